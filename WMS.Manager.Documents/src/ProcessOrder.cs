/*
 * Turns one selected picking order into an ERP document by posting a request to the manager API
 * from a small dialog. The constructor keeps the first picking order and builds the editors. The
 * Load handler then fills the document-type lookup, the two warehouse lookups, the order's own
 * values and the floor locations, awaiting each step in turn. Each EditValueChanged handler stores
 * its selected row in a field. Choosing a document type enables or clears the location editors
 * according to that type's flags, and choosing a destination reloads the floor locations.
 * btnProcess_Click builds the request from the stored rows and closes the form only when the
 * server reports success.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// The form gives its caller no return value. Its result is the server call made from
    /// btnProcess_Click, reported to the user by message box, with Close on success.
    /// </summary>
    public class ProcessOrder : DevExpress.XtraEditors.XtraForm
    {

        #region Class Variables
        /// <summary>
        /// Created in the constructor with the API base path. Every HTTP helper appends a relative
        /// endpoint and query string to its Client.
        /// </summary>
        ApiService apiService = null;
        /// <summary>
        /// Supplies the culture for LocalisedString and the UserIdx sent as worker_id in the
        /// request.
        /// </summary>
        WmsSettings _settings = null;
        /// <summary>
        /// Holds whichever location list was loaded last, by either getAllWarehouses or
        /// getAllFloorLocations.
        /// </summary>
        List<ResponseLocation> _warehouseList = null;
        LocalisedString ls = null;
        /// <summary>
        /// Rows cached by the EditValueChanged handlers and the init methods and read by
        /// btnProcess_Click. A null field means nothing is chosen and is sent as a null id.
        /// </summary>
        ResponseLocation _selectedSourceLocation, _selectedDestinationLocation, _selectedFinalLocation;
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so SetColumnCaptions must run only once per
        /// instance, as the constructor does.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Only the first element of the constructor's list. It is null when that list is empty or
        /// null, and ProcessOrder_Load then does nothing.
        /// </summary>
        private PickingHead _pickingDocument;
        /// <summary>
        /// Row of lueProcessOrderAs. Its location_from_required and location_to_required flags
        /// drive which editors are enabled, and its erp_setting_id is sent as
        /// document_erp_setting_id.
        /// </summary>
        private Document _processDocumentAs;
        #endregion

        #region Form Controls
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GridLookUpEdit glueFinalLocation;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GridLookUpEdit glueDestinationWh;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit2View;
        private DevExpress.XtraEditors.GridLookUpEdit glueSourceWh;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.TextEdit teCustomer;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomer;
        private DevExpress.XtraLayout.LayoutControlItem lciSourceWh;
        private DevExpress.XtraLayout.LayoutControlItem lciDestinationWh;
        private DevExpress.XtraLayout.LayoutControlItem lciFinalLocation;
        private DevExpress.XtraEditors.LookUpEdit lueProcessOrderAs;
        private DevExpress.XtraLayout.LayoutControlItem lciProcessOrderAs;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnProcess;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Only selectedDocument[0] is used. Any further elements of the list are ignored.
        /// </summary>
        public ProcessOrder(WmsSettings settings, List<PickingHead> selectedDocument)
        {
            _settings = settings;

            // An empty list makes the indexer throw; the message is shown and _pickingDocument
            // stays null, which loadControlsWithValues checks for.
            try
            {
                // A null list also throws here, with a NullReferenceException, which the same
                // catch shows.
                _pickingDocument = selectedDocument[0];
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

            // ls must exist before LocaliseFormControls reads resource strings.
            ls = new LocalisedString(_settings.CInfo);
            // Runs before LocaliseFormControls, so the localised title overwrites the designer's
            // Text rather than the other way round.
            InitializeComponent();
            // No request is sent here. All loading waits for the Load event.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            // Nothing has been chosen yet when the form is built, so the location editors start
            // disabled; choosing a document type re-enables them as that type requires.
            if (lueProcessOrderAs.EditValue == null) { disableEnableControls(false); }
        }
        #endregion

        #region Form Control Methods
        /// <summary>
        /// Sets the window title from the resource key and prepares the caption and hidden-column
        /// collections.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ProcessOrder_FormTitle");
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            // The same key supplies the caption for the title column in initLookUpEdit.
            columnCaptions.Add("TITLE", ls.GetString("ProcessOrder_TITLE"));
        }

        private void SetHiddenColumns()
        {
        }
        #endregion

        #region Load Form
        /// <summary>
        /// Copies the customer name and the order's source and destination into the editors, and
        /// caches the matching location rows for the request.
        /// </summary>
        private void loadControlsWithValues()
        {
            if (_pickingDocument != null)
            {
                if (_pickingDocument != null)
                {
                    // A missing customer or name leaves teCustomer blank. The designer disables
                    // teCustomer, so it is display only.
                    if (_pickingDocument.customer_receiver != null)
                    {
                        if (_pickingDocument.customer_receiver.name != null) teCustomer.Text = _pickingDocument.customer_receiver.name;
                    }

                    // location_from_id is nullable. With no value, the editor keeps the value it
                    // already holds.
                    if (_pickingDocument.location_from_id.HasValue)
                    {
                        // Assigning EditValue raises glueSourceWh_EditValueChanged, which also
                        // stores the row. The next line sets the same field from the key value.
                        this.glueSourceWh.EditValue = _pickingDocument.location_from_id;
                        // GetRowByKeyValue finds a row only if the warehouse list is already
                        // bound, which is why this runs after InitiWarehouseGrids in the Load
                        // handler.
                        this._selectedSourceLocation = this.glueSourceWh.Properties.GetRowByKeyValue(this.glueSourceWh.EditValue) as WMS.Domain.Manager.Response.ResponseLocation;
                    }
                    // When location_to_id has no value, the destination stays as loaded and no
                    // floor location reload is triggered from here.
                    if (_pickingDocument.location_to_id.HasValue)
                    {
                        // This assignment raises glueDestinationWh_EditValueChanged, which starts
                        // its own floor location reload. That reload runs alongside the one the
                        // Load handler awaits next.
                        glueDestinationWh.EditValue = _pickingDocument.location_to_id;
                        this._selectedDestinationLocation = this.glueDestinationWh.Properties.GetRowByKeyValue(this.glueDestinationWh.EditValue) as WMS.Domain.Manager.Response.ResponseLocation;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the three location editors together; the document type lookup stays enabled so
        /// a type can always be chosen.
        /// </summary>
        private void disableEnableControls(bool enable)
        {
            // Called with false from the constructor. lueProcessOrderAs_EditValueChanged later
            // sets each editor on its own.
            glueSourceWh.Enabled = enable;
            glueDestinationWh.Enabled = enable;
            glueFinalLocation.Enabled = enable;
        }

        #endregion

        #region Init Methods
        /// <summary>
        /// Wrapper methods keep the Load handler's steps in a readable, fixed order.
        /// </summary>
        private async Task InitProcessOrderDocuments()
        {
            await InitProcessOrderDocumentsLookUp();
        }

        /// <summary>
        /// Source before destination; each awaits its own request so the editors are filled one at
        /// a time.
        /// </summary>
        private async Task InitiWarehouseGrids()
        {
            await InitSourceWhLookUp();
            await InitDestinationWhLookUp();
        }

        private async Task InitProcessOrderDocumentsLookUp()
        {
            // The lookup is bound to the ERP documents allowed for this picking order, so
            // _pickingDocument must be non-null here.
            await initLookUpEdit(lueProcessOrderAs);
        }

        private async Task InitSourceWhLookUp()
        {
            await initGridLookUpEdit(glueSourceWh);
            // Resolves the editor's current EditValue against the newly bound list. A value with
            // no matching ChildId yields null.
            _selectedSourceLocation = ((glueSourceWh).Properties.GetRowByKeyValue((glueSourceWh).EditValue) as ResponseLocation);
        }

        private async Task InitDestinationWhLookUp()
        {
            await initGridLookUpEdit(glueDestinationWh);
            // Keeps the stored destination in step with the new data source.
            // ParseFilterQueryForUrl reads this field for the floor location filter.
            _selectedDestinationLocation = ((glueDestinationWh).Properties.GetRowByKeyValue((glueDestinationWh).EditValue) as ResponseLocation);

        }

        /// <summary>
        /// Called from Load, from lueProcessOrderAs_EditValueChanged and, through
        /// initGridLookUpEdit, on each destination change. Its filter uses
        /// _selectedDestinationLocation as it stands at the moment of the call.
        /// </summary>
        private async Task InitFinalLocationLookUp()
        {
            await initGridLookUpEdit(glueFinalLocation);

        }
        #endregion

        #region Support Grid/Lookup methods

        /// <summary>
        /// Fills the document type lookup with the ERP documents the server allows for this picking
        /// order, shows only the title column and uses erp_document_type as the value.
        /// </summary>
        private async Task initLookUpEdit(LookUpEdit grid)
        {
            // The data source must be bound before PopulateColumns, which creates one column per
            // property of the bound Document type. The hide list below relies on those columns.
            await getAvailableProcessOrderErpDocuments(grid, ParseFilterQueryForErpDocumentsUrl());
            grid.Properties.PopulateColumns();
            grid.Properties.DisplayMember = "title";
            grid.Properties.ValueMember = "erp_document_type";
            // Each name must match a property of Document; the Columns indexer yields null for a
            // missing name and the next property access then throws.
            grid.Properties.Columns["erp_setting_id"].Visible = false;
            grid.Properties.Columns["wms_mask"].Visible = false;
            grid.Properties.Columns["last_used_wms_num"].Visible = false;
            grid.Properties.Columns["last_used_erp_num"].Visible = false;
            grid.Properties.Columns["id_status"].Visible = false;
            grid.Properties.Columns["location_from_required"].Visible = false;
            grid.Properties.Columns["location_to_required"].Visible = false;
            grid.Properties.Columns["department_required"].Visible = false;
            grid.Properties.Columns["description"].Visible = false;
            grid.Properties.Columns["document_type_id"].Visible = false;
            grid.Properties.Columns["erp_document_type"].Visible = false;
            // After the hide list, title is the only visible column. It shows the same localised
            // caption stored in columnCaptions.
            grid.Properties.Columns["title"].Caption = ls.GetString("ProcessOrder_TITLE");
            grid.Properties.Columns["worker_id"].Visible = false;
            grid.Properties.Columns["add_pack_amount_on_position"].Visible = false;
            grid.Properties.Columns["default_order_confirm_status"].Visible = false;
            grid.Properties.Columns["number_of_packages"].Visible = false;
            grid.Properties.Columns["block_export"].Visible = false;
            grid.Properties.Columns["convert_receive_to_sale_on_export"].Visible = false;
            grid.Properties.Columns["close_erp_document_on_export"].Visible = false;
            grid.Properties.Columns["disable_automatic_posting_in_erp"].Visible = false;
            grid.Properties.Columns["fefo_issue_mandatory"].Visible = false;
            grid.Properties.Columns["scanned_code_reflection"].Visible = false;
            grid.Properties.Columns["add_amount_in_gs1_when_scanned"].Visible = false;
            grid.Properties.Columns["add_amount_in_packing_when_scanned"].Visible = false;
            grid.Properties.Columns["fill_to_the_expected_quantity_when_scanned"].Visible = false;
            grid.Properties.Columns["add_one_piece_when_scanned"].Visible = false;
            grid.Properties.Columns["allow_issue_lot_not_on_stock"].Visible = false;
            grid.Properties.Columns["saop_get_pdf_for_document"].Visible = false;
            grid.Properties.Columns["saop_report_id_for_document"].Visible = false;
            grid.Properties.Columns["custom_field_1_name"].Visible = false;
            grid.Properties.Columns["custom_field_2_name"].Visible = false;
            grid.Properties.Columns["generate_label"].Visible = false;
            grid.Properties.Columns["allow_connecting_multiple_documents"].Visible = false;
            // Same popup width as the grid lookup editors, so all four popups match.
            grid.Properties.PopupFormWidth = 300;
        }

        /// <summary>
        /// Shared by the three location editors. The reference check against glueFinalLocation
        /// picks the endpoint.
        /// </summary>
        private async Task initGridLookUpEdit(GridLookUpEdit grid)
        {
            // Columns are added by hand below, so auto-population is switched off to stop the view
            // creating a column for every ResponseLocation property.
            grid.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
            // The floor location editor gets floor locations filtered by the destination's parent;
            // the warehouse editors always get the full warehouse list.
            if (grid == glueFinalLocation)
                await getAllFloorLocations(grid, ParseFilterQueryForUrl());
            else
                await getAllWarehouses(grid, "");
            grid.Properties.DisplayMember = "Name";
            // ChildId is the key for every location editor; the same value is sent as
            // id_location_from, id_location_to and id_final_location.
            grid.Properties.ValueMember = "ChildId";

            // Clearing first keeps columns from doubling, since this runs again each time the
            // destination changes.
            grid.Properties.View.Columns.Clear();
            // The field names must match the ResponseLocation properties Code, Name and ChildId.
            // The captions are literal text and are not localised.
            GridColumn col1 = grid.Properties.View.Columns.AddField("Code");
            col1.VisibleIndex = 0;
            col1.Caption = "Code";
            col1.Name = "Code";

            GridColumn col2 = grid.Properties.View.Columns.AddField("Name");
            col2.VisibleIndex = 1;
            col2.Caption = "Name";
            col2.Name = "Name";

            GridColumn col3 = grid.Properties.View.Columns.AddField("ChildId");
            col3.VisibleIndex = 2;
            col3.Caption = "ChildId";
            col3.Name = "ChildId";

            // Runs after the columns are added and the data awaited, so the widths fit the loaded
            // rows.
            grid.Properties.View.BestFitColumns();
            grid.Properties.PopupFormWidth = 300;
            // The filter row lets a user type into the popup to narrow long location lists.
            grid.Properties.View.OptionsView.ShowAutoFilterRow = true;
        }
        #endregion

        #region Support Methods
        /// <summary>
        /// Gives "?parentId=&lt;n&gt;" when a destination is chosen, for example "?parentId=7", and
        /// "" otherwise, which returns floor locations without a parent filter.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            List<string> filterQuery = new List<string>();
            // All three checks are needed. EditValue can be set while no row matched, which leaves
            // the stored row null, and ParentId would then be read from null. With no destination,
            // the request is plain "floorlocation/search".
            if (this.glueDestinationWh.EditValue != null && this.glueDestinationWh.EditValue.ToString().Trim() != string.Empty && _selectedDestinationLocation != null)
                filterQuery.Add("parentId=" + _selectedDestinationLocation.ParentId.ToString());
            if (filterQuery.Count > 0)
                return "?" + string.Join("&", filterQuery);
            else return "";
        }

        /// <summary>
        /// Builds "?pickingHeadId=&lt;id&gt;"; for example id 42 gives "?pickingHeadId=42".
        /// </summary>
        private string ParseFilterQueryForErpDocumentsUrl()
        {
            List<string> filterQuery = new List<string>();
            // Needs _pickingDocument to be non-null. ProcessOrder_Load returns before any loading
            // when it is null.
            if (_pickingDocument.picking_head_id.ToString().Trim() != string.Empty)
                filterQuery.Add("pickingHeadId=" + _pickingDocument.picking_head_id.ToString());
            if (filterQuery.Count > 0)
                return "?" + string.Join("&", filterQuery);
            else return "";
        }

        /// <summary>
        /// Builds the query from all five selections; each ToString needs a non-null object, so
        /// every selection must be set before this is called.
        /// </summary>
        private string ParseFilterQueryForProcessOrderUrl()
        {
            // Parameters go in a fixed order. For example, ids 42, 3, 5, 6 and 9 give
            // "?pickingHeadId=42&erpDocumentId=3&sourceLocationId=5&destinationLocationId=6&floorLocationId=9".
            // The value named erpDocumentId comes from erp_setting_id.
            List<string> filterQuery = new List<string>();
            if (_pickingDocument.picking_head_id.ToString().Trim() != string.Empty)
                filterQuery.Add("pickingHeadId=" + _pickingDocument.picking_head_id.ToString().Trim());
            if (_processDocumentAs.erp_setting_id.ToString().Trim() != string.Empty)
                filterQuery.Add("erpDocumentId=" + _processDocumentAs.erp_setting_id.ToString().Trim());
            if (_selectedSourceLocation.ChildId.ToString().Trim() != string.Empty)
                filterQuery.Add("sourceLocationId=" + _selectedSourceLocation.ChildId.ToString().Trim());
            if (_selectedDestinationLocation.ChildId.ToString().Trim() != string.Empty)
                filterQuery.Add("destinationLocationId=" + _selectedDestinationLocation.ChildId.ToString().Trim());
            if (_selectedFinalLocation.ChildId.ToString().Trim() != string.Empty)
                filterQuery.Add("floorLocationId=" + _selectedFinalLocation.ChildId.ToString().Trim());
            // Each value's ToString is trimmed before use, so padding never reaches the query.
            if (filterQuery.Count > 0)
                return "?" + string.Join("&", filterQuery);
            else return "";
        }

        #endregion

        #region HTTP Methods
        private async Task getAvailableProcessOrderErpDocuments(LookUpEdit grid, string parametersUrl)
        {
            // The busy cursor is reset on every exit path: success, HTTP error and exception.
            this.Cursor = Cursors.AppStarting;
            try
            {
                // The endpoint is relative to the base path given to ApiService. parametersUrl
                // carries the "?pickingHeadId=" query.
                HttpResponseMessage response = await apiService.Client.GetAsync("geterpdocumentsfororderdocument" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    // Result blocks on the already-received body; the request itself was awaited
                    // above.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // Unlike the location loaders, this result is bound as it is, even when it is
                    // null.
                    List<Document> responseLocationsList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Document>>(responseData);
                    grid.Properties.DataSource = responseLocationsList;
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // For a non-success status, ExceptionDeserializer reads the error body and
                    // only its eCode is shown. The lookup then keeps any earlier data source.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Network failures and JSON errors land here. The method name is passed so the
                // shown detail can name its origin.
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getAvailableProcessOrderErpDocuments)));
            }
        }

        private async Task getAllWarehouses(GridLookUpEdit grid, string parametersUrl)
        {
            try
            {
                // The busy cursor is set inside the try here. Each exit path below resets it, as
                // in the ERP loader.
                this.Cursor = Cursors.AppStarting;
                // initGridLookUpEdit always passes an empty string, so this always asks for the
                // full warehouse list.
                HttpResponseMessage response = await apiService.Client.GetAsync("warehouse/all" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseLocationList responseLocationsList = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    // A null body, such as the JSON literal null, becomes an empty list so the
                    // editor still has a non-null data source.
                    if (responseLocationsList != null)
                        this._warehouseList = responseLocationsList.LocationsList;
                    else
                        this._warehouseList = new List<ResponseLocation>();
                    // The source and destination editors get separate lists because each call
                    // deserialises a new one.
                    grid.Properties.DataSource = this._warehouseList;
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getAllWarehouses)));
            }
        }

        private async Task getAllFloorLocations(GridLookUpEdit grid, string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // parametersUrl is either "" or "?parentId=<n>" from ParseFilterQueryForUrl.
                HttpResponseMessage response = await apiService.Client.GetAsync("floorlocation/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // A null result falls back to an empty list below, so the floor location
                    // editor is cleared rather than left with the old rows.
                    ResponseLocationList responseLocationsList = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    // Both loaders write to the same _warehouseList field; each editor keeps its
                    // own DataSource reference, so an earlier editor's list is not changed by the
                    // later reassignment.
                    if (responseLocationsList != null)
                        this._warehouseList = responseLocationsList.LocationsList;
                    else
                        this._warehouseList = new List<ResponseLocation>();
                    grid.Properties.DataSource = this._warehouseList;
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getAllFloorLocations)));
            }
        }

        private async Task processOrder(RequestDocumentHead request)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // PostAsJsonAsync serialises the request object as the JSON body.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("processorderautomatically", request);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // If the body deserialises to null, reading Code below throws, and the catch
                    // block shows that exception.
                    CustomError _processOrderResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<CustomError>(responseData);

                    // The server answers a CustomError whose Code is empty on success; any other
                    // code is shown while the dialog stays open so the user can change the input
                    // and retry.
                    if (string.IsNullOrEmpty(_processOrderResponse.Code))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("ProcessOrder_success_message"));
                        // Closing happens only on success, so after a failure the user's choices
                        // are still there.
                        this.Close();
                    }
                    else
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString(_processOrderResponse.Code) ?? _processOrderResponse.Code);

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // A non-success status leaves the form open with all selections kept.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    // For a failed request, eDetail is shown as well as eCode, unlike the lookup
                    // loads, which show only eCode.
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode + "\n" + errorDetail.eDetail);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Exceptions here include failed connections as well as unreadable response
                // bodies.
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(processOrder)));
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// GetSelectedDataRow yields null when the editor is cleared, so the cached source becomes
        /// null too.
        /// </summary>
        private void glueSourceWh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The stored row, not EditValue, is what btnProcess_Click sends as
                // id_location_from.
                this._selectedSourceLocation = (glueSourceWh.GetSelectedDataRow() as ResponseLocation);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        private async void glueDestinationWh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The row is stored first, so the floor location reload below filters by the new
                // destination's ParentId.
                this._selectedDestinationLocation = (glueDestinationWh.GetSelectedDataRow() as ResponseLocation);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            // The floor location list is reloaded on every destination change, since its query
            // filters by the ParentId of the newly selected destination.
            await initGridLookUpEdit(glueFinalLocation);

        }

        private void glueFinalLocation_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // btnProcess_Click checks the editor's EditValue but sends this stored row's
                // ChildId.
                this._selectedFinalLocation = (glueFinalLocation.GetSelectedDataRow() as ResponseLocation);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// async void is needed to await the floor location load from an event; exceptions are
        /// caught here because an async void handler has no caller to pass them to.
        /// </summary>
        private async void lueProcessOrderAs_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // With no row selected, this is null. The flag read below then throws, and the
                // catch shows the message, leaving the editors as they were.
                _processDocumentAs = (lueProcessOrderAs.GetSelectedDataRow() as Document);

                // A location the document type does not need is cleared as well as disabled, so
                // its EditValueChanged handler resets the cached selection.
                if (_processDocumentAs.location_from_required)
                    glueSourceWh.Enabled = true;
                else
                {
                    // Setting EditValue to null raises glueSourceWh_EditValueChanged, and
                    // GetSelectedDataRow then yields null for _selectedSourceLocation.
                    glueSourceWh.EditValue = null;
                    // Disabling after clearing keeps the user from choosing a location the type
                    // does not need.
                    glueSourceWh.Enabled = false;
                }

                // Checked independently of the source, so each editor follows only its own flag.
                if (_processDocumentAs.location_to_required)
                    glueDestinationWh.Enabled = true;
                else
                {
                    // Clearing the destination also raises its handler, which reloads the floor
                    // locations without a parent filter.
                    glueDestinationWh.EditValue = null;
                    glueDestinationWh.Enabled = false;
                }

                // Only the combination "no source required, destination required" enables the
                // floor location; every other document type shows a message and disables it,
                // because only goods receipt is handled so far.
                if (!_processDocumentAs.location_from_required && _processDocumentAs.location_to_required) // zaenkrat samo prevzem
                {
                    // The editor is enabled before the awaited load, so it appears active while
                    // the list is still being fetched.
                    glueFinalLocation.Enabled = true;
                    await InitFinalLocationLookUp();
                }
                else
                {
                    // Shown for every type outside the supported combination. The source and
                    // destination were already set by their flags above.
                    DevExpress.XtraEditors.XtraMessageBox.Show("Zaenkrat deluje le prevzem");
                    // Disabling this editor does not clear its value, so an earlier floor location
                    // selection can remain set.
                    glueFinalLocation.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The form's AcceptButton, so Enter also runs this check and submission.
        /// </summary>
        private async void btnProcess_Click(object sender, EventArgs e)
        {
            // Only the document type and the floor location are required here; source and
            // destination go into the request as null when not selected, through the ?. operators.
            if (lueProcessOrderAs.EditValue == null)
            {
                // Checked first, so a missing document type is reported even when the floor
                // location is also empty.
                DevExpress.XtraEditors.XtraMessageBox.Show("Dokument mora bit izbran");
            }
            else if (glueFinalLocation.EditValue == null)
            {
                // Only reached when a document type is chosen. It blocks the request until a floor
                // location is picked.
                DevExpress.XtraEditors.XtraMessageBox.Show("Talna lokacija mora bit izbrana");
            }
            else
            {
                // picking_head_id names the order: the server turns this picking order into a
                // document of the chosen ERP setting.
                RequestDocumentHead request = new RequestDocumentHead
                {
                    picking_head_id = _pickingDocument.picking_head_id,
                    id_location_from = _selectedSourceLocation?.ChildId,
                    id_location_to = _selectedDestinationLocation?.ChildId,
                    id_final_location = _selectedFinalLocation?.ChildId,
                    worker_id = _settings.UserIdx,
                    document_erp_setting_id = _processDocumentAs.erp_setting_id,
                };
                // Success, failure messages and closing are all handled inside processOrder.
                await processOrder(request);
            }
        }
        #endregion

        /// <summary>
        /// Order matters: document types first, then warehouses, so the EditValue set in
        /// loadControlsWithValues has rows to resolve against, and only then the floor locations,
        /// whose filter depends on the destination.
        /// </summary>
        private async void ProcessOrder_Load(object sender, EventArgs e)
        {
            // Without a picking order, nothing is requested and the editors stay empty and, except
            // for the type lookup, disabled.
            if (_pickingDocument == null) return;
            // Binds the type lookup before the warehouses, so a type can be chosen as soon as the
            // dialog becomes usable.
            await InitProcessOrderDocuments();
            await InitiWarehouseGrids();
            // Runs only after both warehouse lists are bound, so the order's location ids can be
            // resolved to rows.
            loadControlsWithValues();
            // Uses the destination set by loadControlsWithValues to filter the floor locations.
            await InitFinalLocationLookUp();
        }

        #region Designer
        /// <summary>
        /// Standard designer disposal of components created by InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only set when the designer adds container-owned parts. The controls
            // themselves are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed single-border dialog. The document type sits on the first row, then
        /// customer, source, destination and final location, with the process button in a panel
        /// below. It wires every EditValueChanged handler, the Load handler and btnProcess as
        /// AcceptButton, so it must run before any editor is touched.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessOrder));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnProcess = new DevExpress.XtraEditors.SimpleButton();
            this.lueProcessOrderAs = new DevExpress.XtraEditors.LookUpEdit();
            this.glueFinalLocation = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.glueDestinationWh = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.glueSourceWh = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.teCustomer = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCustomer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSourceWh = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDestinationWh = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFinalLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProcessOrderAs = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueProcessOrderAs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueFinalLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueDestinationWh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueSourceWh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSourceWh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDestinationWh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFinalLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProcessOrderAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.lueProcessOrderAs);
            this.layoutControl1.Controls.Add(this.glueFinalLocation);
            this.layoutControl1.Controls.Add(this.glueDestinationWh);
            this.layoutControl1.Controls.Add(this.glueSourceWh);
            this.layoutControl1.Controls.Add(this.teCustomer);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(367, 262);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnProcess);
            this.panelControl1.Location = new System.Drawing.Point(7, 127);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(353, 128);
            this.panelControl1.TabIndex = 11;
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(235, 86);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(113, 37);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "Obdelaj";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // lueProcessOrderAs
            // 
            this.lueProcessOrderAs.Location = new System.Drawing.Point(119, 7);
            this.lueProcessOrderAs.Name = "lueProcessOrderAs";
            this.lueProcessOrderAs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProcessOrderAs.Properties.NullText = "";
            this.lueProcessOrderAs.Size = new System.Drawing.Size(241, 20);
            this.lueProcessOrderAs.StyleController = this.layoutControl1;
            this.lueProcessOrderAs.TabIndex = 10;
            this.lueProcessOrderAs.EditValueChanged += new System.EventHandler(this.lueProcessOrderAs_EditValueChanged);
            // 
            // glueFinalLocation
            // 
            this.glueFinalLocation.Location = new System.Drawing.Point(119, 103);
            this.glueFinalLocation.Name = "glueFinalLocation";
            this.glueFinalLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glueFinalLocation.Properties.NullText = "";
            this.glueFinalLocation.Properties.PopupView = this.gridView1;
            this.glueFinalLocation.Size = new System.Drawing.Size(241, 20);
            this.glueFinalLocation.StyleController = this.layoutControl1;
            this.glueFinalLocation.TabIndex = 9;
            this.glueFinalLocation.EditValueChanged += new System.EventHandler(this.glueFinalLocation_EditValueChanged);
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // glueDestinationWh
            // 
            this.glueDestinationWh.Location = new System.Drawing.Point(119, 79);
            this.glueDestinationWh.Name = "glueDestinationWh";
            this.glueDestinationWh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glueDestinationWh.Properties.NullText = "";
            this.glueDestinationWh.Properties.PopupView = this.gridLookUpEdit2View;
            this.glueDestinationWh.Size = new System.Drawing.Size(241, 20);
            this.glueDestinationWh.StyleController = this.layoutControl1;
            this.glueDestinationWh.TabIndex = 8;
            this.glueDestinationWh.EditValueChanged += new System.EventHandler(this.glueDestinationWh_EditValueChanged);
            // 
            // gridLookUpEdit2View
            // 
            this.gridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit2View.Name = "gridLookUpEdit2View";
            this.gridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // glueSourceWh
            // 
            this.glueSourceWh.EditValue = "[EditValuep islp null]";
            this.glueSourceWh.Location = new System.Drawing.Point(119, 55);
            this.glueSourceWh.Name = "glueSourceWh";
            this.glueSourceWh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glueSourceWh.Properties.NullText = "";
            this.glueSourceWh.Properties.PopupView = this.gridLookUpEdit1View;
            this.glueSourceWh.Size = new System.Drawing.Size(241, 20);
            this.glueSourceWh.StyleController = this.layoutControl1;
            this.glueSourceWh.TabIndex = 7;
            this.glueSourceWh.EditValueChanged += new System.EventHandler(this.glueSourceWh_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // teCustomer
            // 
            this.teCustomer.Enabled = false;
            this.teCustomer.Location = new System.Drawing.Point(119, 31);
            this.teCustomer.Name = "teCustomer";
            this.teCustomer.Size = new System.Drawing.Size(241, 20);
            this.teCustomer.StyleController = this.layoutControl1;
            this.teCustomer.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCustomer,
            this.lciSourceWh,
            this.lciDestinationWh,
            this.lciFinalLocation,
            this.lciProcessOrderAs,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(367, 262);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciCustomer
            // 
            this.lciCustomer.Control = this.teCustomer;
            this.lciCustomer.Location = new System.Drawing.Point(0, 24);
            this.lciCustomer.Name = "lciCustomer";
            this.lciCustomer.Size = new System.Drawing.Size(357, 24);
            this.lciCustomer.Text = "Stranka";
            this.lciCustomer.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lciSourceWh
            // 
            this.lciSourceWh.Control = this.glueSourceWh;
            this.lciSourceWh.Location = new System.Drawing.Point(0, 48);
            this.lciSourceWh.Name = "lciSourceWh";
            this.lciSourceWh.Size = new System.Drawing.Size(357, 24);
            this.lciSourceWh.Text = "Izdajno skladišče";
            this.lciSourceWh.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lciDestinationWh
            // 
            this.lciDestinationWh.Control = this.glueDestinationWh;
            this.lciDestinationWh.Location = new System.Drawing.Point(0, 72);
            this.lciDestinationWh.Name = "lciDestinationWh";
            this.lciDestinationWh.Size = new System.Drawing.Size(357, 24);
            this.lciDestinationWh.Text = "Prevzemno skladišče";
            this.lciDestinationWh.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lciFinalLocation
            // 
            this.lciFinalLocation.Control = this.glueFinalLocation;
            this.lciFinalLocation.Location = new System.Drawing.Point(0, 96);
            this.lciFinalLocation.Name = "lciFinalLocation";
            this.lciFinalLocation.Size = new System.Drawing.Size(357, 24);
            this.lciFinalLocation.Text = "Ciljna lokacija";
            this.lciFinalLocation.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lciProcessOrderAs
            // 
            this.lciProcessOrderAs.Control = this.lueProcessOrderAs;
            this.lciProcessOrderAs.Location = new System.Drawing.Point(0, 0);
            this.lciProcessOrderAs.Name = "lciProcessOrderAs";
            this.lciProcessOrderAs.Size = new System.Drawing.Size(357, 24);
            this.lciProcessOrderAs.Text = "Obdelaj dokument kot:";
            this.lciProcessOrderAs.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(357, 132);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ProcessOrder
            // 
            this.AcceptButton = this.btnProcess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 262);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProcessOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProcessOrder";
            this.Load += new System.EventHandler(this.ProcessOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueProcessOrderAs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueFinalLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueDestinationWh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueSourceWh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSourceWh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDestinationWh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFinalLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProcessOrderAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
