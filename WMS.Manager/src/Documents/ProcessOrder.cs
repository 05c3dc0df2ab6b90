/*
 * A modal dialog that turns one picking document into an ERP document through the manager API. On
 * load it fetches the ERP document types allowed for the picking head, then the warehouse list for
 * source and destination, pre-fills those from the picking document, and finally loads floor
 * locations under the chosen destination. Choosing a document type enables or clears the location
 * editors. The EditValueChanged handlers keep the _selected* fields in step with the editors. The
 * process button posts a request built from those fields to the automatic processing endpoint and
 * closes the form when the server returns an empty string.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class ProcessOrder : XtraForm
    {
        /// <summary>
        /// Built after InitializeComponent with the service path; every request below passes only a
        /// relative endpoint name to its client.
        /// </summary>
        ApiService apiService = null;
        /// <summary>
        /// Row objects behind the three location editors. The handlers, init methods and
        /// loadControlsWithValues refresh them, and the request and query builders read ChildId and
        /// ParentId from them.
        /// </summary>
        private ResponseLocation _selectedSourceLocation;
        private ResponseLocation _selectedDestinationLocation;
        private ResponseLocation _selectedFinalLocation;
        /// <summary>
        /// First of the documents passed in. It stays null if the list was empty, because the
        /// constructor catches that exception and only shows its message.
        /// </summary>
        private PickingHead _pickingDocument;
        /// <summary>
        /// The ERP document row picked in lueProcessOrderAs; its required flags decide which
        /// location editors are enabled.
        /// </summary>
        private Document _processDocumentAs;
        private WmsSettings _settings = null;
        /// <summary>
        /// Shared by getAllWarehouses and getAllFloorLocations, so it holds whichever list was
        /// loaded last.
        /// </summary>
        private List<ResponseLocation> _warehouseList = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Filled only by the localisation helpers. SetColumnCaptions uses Dictionary.Add, so
        /// calling it a second time would throw for the duplicate "TITLE" key.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        public ProcessOrder(WmsSettings settings, List<PickingHead> selectedDocument)
        {
            _settings = settings;
            try
            {
                // Only the first selected document is processed; any further entries in the list
                // are ignored.
                _pickingDocument = selectedDocument[0];
            }
            catch(Exception exc)
            {
                XtraMessageBox.Show(exc.Message);
            }
            // Created before InitializeComponent and LocaliseFormControls, because localisation
            // and every later caption lookup depend on it.
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            // Created after InitializeComponent; the API is not called until ProcessOrder_Load.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();

            // Until a document type is chosen, all three location editors stay disabled.
            // lueProcessOrderAs_EditValueChanged enables them again only as the chosen type
            // requires.
            if(lueProcessOrderAs.EditValue==null)
            {
                disableEnableControls(false);
            }
        }

        private void LocaliseFormControls()
        {
            // Localise texts in form
            Text = ls.GetString("ProcessOrder_FormTitle");
            // Overwrites the designer's fixed layout captions with texts from the resource set for
            // the configured culture.
            lciProcessOrderAs.Text = ls.GetString("ProcessOrder_lciProcessOrderAs");
            lciCustomer.Text = ls.GetString("ProcessOrder_lciCustomer");
            lciSourceWh.Text = ls.GetString("ProcessOrder_lciSourceWh");
            lciDestinationWh.Text = ls.GetString("ProcessOrder_lciDestinationWh");
            lciFinalLocation.Text = ls.GetString("ProcessOrder_lciFinalLocation");
            btnProcess.Text = ls.GetString("ProcessOrder_btnProcess");
            SetColumnCaptions();
            SetHiddenColumns();
        }
        private void SetColumnCaptions()
        {
            columnCaptions.Add("TITLE", ls.GetString("ProcessOrder_TITLE"));
        }
        private void SetHiddenColumns()
        {
        }

        /// <summary>
        /// Must run after InitiWarehouseGrids. GetRowByKeyValue looks the id up in the editor's
        /// DataSource, so with no data loaded the _selected* fields would stay null. Setting
        /// EditValue also raises the EditValueChanged handlers, and for the destination that
        /// reloads the final location list.
        /// </summary>
        private void loadControlsWithValues()
        {
            if(_pickingDocument!=null)
            {
                // Each null test guards the next member access, so the text box stays empty when
                // the receiver or its name is missing.
                if (_pickingDocument != null) if (_pickingDocument.customer_receiver != null) if (_pickingDocument.customer_receiver.name != null)  teCustomer.Text = _pickingDocument.customer_receiver.name;
                if(_pickingDocument.location_from_id.HasValue)
                {
                    // The warehouse editors use ChildId as ValueMember, so the picking document's
                    // location id is matched against ChildId. An id of 7 selects the warehouse row
                    // whose ChildId is 7.
                    glueSourceWh.EditValue = _pickingDocument.location_from_id;
                    _selectedSourceLocation = glueSourceWh.Properties.GetRowByKeyValue(glueSourceWh.EditValue) as ResponseLocation;
                }
                if(_pickingDocument.location_to_id.HasValue)
                {
                    glueDestinationWh.EditValue = _pickingDocument.location_to_id;
                    _selectedDestinationLocation = glueDestinationWh.Properties.GetRowByKeyValue(glueDestinationWh.EditValue) as ResponseLocation;
                }
            }
        }

        /// <summary>
        /// Call to set items initially disabled. They are enabled only after selecting right type of document
        /// which requires them to be enabled
        /// </summary>
        private void disableEnableControls(bool enable)
        {
            // Only enables or disables the editors; their values and the _selected* fields are
            // left as they are.
            glueSourceWh.Enabled = enable;
            glueDestinationWh.Enabled = enable;
            glueFinalLocation.Enabled = enable;
        }
        /// <summary>
        /// Both wrappers await their steps one after another, so the source list is bound before
        /// the destination list is requested.
        /// </summary>
        private async Task InitProcessOrderDocuments()
        {
            await InitProcessOrderDocumentsLookUp();
        }

        private async Task InitiWarehouseGrids()
        {
            await InitSourceWhLookUp();
            await InitDestinationWhLookUp();
        }

        private async Task InitProcessOrderDocumentsLookUp()
        {
            await initLookUpEdit(lueProcessOrderAs);    
        }

        private async Task InitSourceWhLookUp()
        {
            await initGridLookUpEdit(glueSourceWh);
            // Re-reads the row for the current EditValue, because the DataSource has just been
            // replaced.
            _selectedSourceLocation = glueSourceWh.Properties.GetRowByKeyValue(glueSourceWh.EditValue) as ResponseLocation;
        }

        private async Task InitDestinationWhLookUp()
        {
            await initGridLookUpEdit(glueDestinationWh);
            _selectedDestinationLocation = glueDestinationWh.Properties.GetRowByKeyValue(glueDestinationWh.EditValue) as ResponseLocation;
        }

        private async Task InitFinalLocationLookUp()
        {
            await initGridLookUpEdit(glueFinalLocation);
        }
        /// <summary>
        /// Populates columns from the Document properties returned by the server, then hides all
        /// but title and erp_document_type. EditValue holds erp_setting_id, and the text shown is
        /// title.
        /// </summary>
        private async Task initLookUpEdit(LookUpEdit grid)
        {
            await getAvailableProcessOrderErpDocuments(grid, ParseFilterQueryForErpDocumentsUrl());
            grid.Properties.PopulateColumns();
            grid.Properties.DisplayMember = "title";
            grid.Properties.ValueMember = "erp_setting_id";
            // Columns["title"] and Columns["erp_document_type"] exist only if the server rows have
            // those properties. The caller's catch receives any failure here.
            grid.Properties.Columns["title"].Caption = ls.GetString("ProcessOrder_TITLE");
            grid.Properties.Columns["erp_document_type"].Caption = ls.GetString("Documents_ERP_DOCUMENT_TYPE");
            foreach (LookUpColumnInfo column in grid.Properties.Columns)
            {
                if (column.FieldName != "title" && column.FieldName != "erp_document_type")
                    column.Visible = false;
            }
            grid.Properties.PopupFormWidth = 300;
        }
        /// <summary>
        /// Shared by all three location editors. Only the final location editor queries floor
        /// locations, filtered by the destination's parent; the other two load the whole warehouse
        /// list with an empty filter.
        /// </summary>
        private async Task initGridLookUpEdit(GridLookUpEdit grid)
        {
            try
            {
                // Turning auto-population off keeps only the three columns added below, whatever
                // properties ResponseLocation has.
                grid.Properties.View.OptionsBehavior.AutoPopulateColumns = false;

                if (grid == glueFinalLocation) await getAllFloorLocations(grid, ParseFilterQueryForUrl());
                else await getAllWarehouses(grid, "");

                grid.Properties.DisplayMember = "Name";
                // EditValue therefore holds a ChildId. btnProcess_Click and loadControlsWithValues
                // rely on this.
                grid.Properties.ValueMember = "ChildId";
                grid.Properties.View.Columns.Clear();
                GridColumn col1 = grid.Properties.View.Columns.AddField("Code");
                col1.VisibleIndex = 0;
                col1.Caption = ls.GetString("ResponseLocation_CODE");
                col1.Name = "Code";

                GridColumn col2 = grid.Properties.View.Columns.AddField("Name");
                col2.VisibleIndex = 1;
                col2.Caption = ls.GetString("ResponseLocation_NAME");
                col2.Name = "Name";

                GridColumn col3 = grid.Properties.View.Columns.AddField("ChildId");
                col3.VisibleIndex = 2;
                col3.Caption = ls.GetString("ResponseLocation_CHILDID");
                col3.Name = "ChildId";

                grid.Properties.View.BestFitColumns();
                grid.Properties.PopupFormWidth = 300;
                grid.Properties.View.OptionsView.ShowAutoFilterRow = true;
            }
            catch (Exception exc)
            {
                // Exceptions whose message contains the null-reference text are not shown; every
                // other message appears in a message box.
                if (!exc.Message.Contains("Object reference not set to an instance of an object."))
                    XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Builds the floor location filter from the destination's ParentId. A destination with
        /// ParentId 12 gives "?parentId=12"; with no destination the result is "" and the search
        /// has no filter. It reads _selectedDestinationLocation, so that field must match the
        /// editor's value.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            List<string> list = new List<string>();
            if (glueDestinationWh.EditValue != null && !string.IsNullOrEmpty(glueDestinationWh.EditValue.ToString().Trim()))
                list.Add("parentId=" + _selectedDestinationLocation.ParentId.ToString());

            if (list.Count > 0) return "?" + string.Join("&", list);
            else return "";
        }
        /// <summary>
        /// Produces "?pickingHeadId=42" for picking head 42. It dereferences _pickingDocument, so
        /// it requires a picking document to have been selected.
        /// </summary>
        private string ParseFilterQueryForErpDocumentsUrl()
        {
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(_pickingDocument.picking_head_id.ToString().Trim()))
                list.Add("pickingHeadId=" + _pickingDocument.picking_head_id.ToString());

            if (list.Count > 0) return "?" + string.Join("&", list);
            else return "";
        }
        /// <summary>
        /// Same "?key=value&amp;key=value" format as the other builders. It dereferences the
        /// document type and all three selected locations, so each of them must be set before it is
        /// called.
        /// </summary>
        private string ParseFilterQueryForProcessOrderUrl()
        {
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(_pickingDocument.picking_head_id.ToString().Trim()))
                list.Add("pickingHeadId=" + _pickingDocument.picking_head_id.ToString().Trim());
            if (!string.IsNullOrEmpty(_processDocumentAs.erp_setting_id.ToString().Trim()))
                list.Add("erpDocumentId="+ _processDocumentAs.erp_setting_id.ToString().Trim());
            if (!string.IsNullOrEmpty(_selectedSourceLocation.ChildId.ToString().Trim()))
                list.Add("sourceLocationId=" + _selectedSourceLocation.ChildId.ToString().Trim());
            if (!string.IsNullOrEmpty(_selectedDestinationLocation.ChildId.ToString().Trim()))
                list.Add("destinationLocationId=" + _selectedDestinationLocation.ChildId.ToString().Trim());
            if (!string.IsNullOrEmpty(_selectedFinalLocation.ChildId.ToString().Trim()))
                list.Add("floorLocationId=" + _selectedFinalLocation.ChildId.ToString().Trim());

            if (list.Count > 0) return "?" + string.Join("&", list);
            else return "";
        }
        /// <summary>
        /// Gets all Erp documents which are applicable as processed order
        /// </summary>
        /// <param name="parametersUrl"> filtering url</param>
        private async Task getAvailableProcessOrderErpDocuments(LookUpEdit grid, string parametersUrl)
        {
            // The cursor is set back to Default on each of the three exits: success, HTTP error
            // and exception.
            Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("geterpdocumentsfororderdocument" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The server returns a bare JSON array of documents. The warehouse endpoints
                    // instead wrap their list in ResponseLocationList.
                    List<Document> responseLocationsList = JsonConvert.DeserializeObject<List<Document>>(responseData);
                    grid.Properties.DataSource = responseLocationsList;
                    Cursor = Cursors.Default;
                }
                else
                {
                    // On a non-success status, only the error code from the deserialised detail is
                    // shown, and the lookup keeps its previous DataSource.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getAvailableProcessOrderErpDocuments"));
            }
        }
        private async Task getAllWarehouses(GridLookUpEdit grid, string parametersUrl)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("warehouse/all"+parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseLocationList responseLocationsList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    // A null deserialisation result becomes an empty list, so the grid is bound to
                    // an empty source instead of null.
                    if (responseLocationsList != null) _warehouseList = responseLocationsList.LocationsList;
                    else _warehouseList = new List<ResponseLocation>();

                    grid.Properties.DataSource = _warehouseList;
                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getAllWarehouses"));
            }
        }

        private async Task getAllFloorLocations(GridLookUpEdit grid, string parametersUrl)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                // The parametersUrl comes from ParseFilterQueryForUrl: either "" or
                // "?parentId=...".
                HttpResponseMessage response = await apiService.Client.GetAsync("floorlocation/search"+ parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseLocationList responseLocationsList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    if (responseLocationsList != null) _warehouseList = responseLocationsList.LocationsList;
                    else _warehouseList = new List<ResponseLocation>();
                    grid.Properties.DataSource = _warehouseList;
                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getAllFloorLocations"));
            }
        }

        /// <summary>
        /// Posts the request as JSON. The response body is a JSON string: an empty string means
        /// success, shows the localised success message and closes the form; any other text is
        /// shown as the server's message and the form stays open.
        /// </summary>
        private async Task processOrder(RequestDocumentHead request)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("processorderautomatically",request);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    string _processOrderResponse = JsonConvert.DeserializeObject<string>(responseData);
                   if(_processOrderResponse==string.Empty)
                    {
                        XtraMessageBox.Show(ls.GetString("ProcessOrder_success_message"));
                        this.Close();
                    }
                   else
                      XtraMessageBox.Show(_processOrderResponse);

                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    // Unlike the lookup loaders, a processing failure shows both the code and the
                    // detail, on two lines.
                    XtraMessageBox.Show(string.Format("{0}\n{1}", errorDetail.eCode, errorDetail.eDetail));
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "processOrder"));
            }

        }

        private void glueSourceWh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // GetSelectedDataRow returns the bound ResponseLocation, so the field holds the
                // whole row and not just the ChildId stored in EditValue.
                _selectedSourceLocation = glueSourceWh.GetSelectedDataRow() as ResponseLocation;
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// After the destination changes, the final location list is reloaded, because its filter
        /// uses the new destination's ParentId. This runs even if reading the row failed.
        /// </summary>
        private async void glueDestinationWh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                _selectedDestinationLocation = glueDestinationWh.GetSelectedDataRow() as ResponseLocation;
            }
            catch(Exception exc)
            {
                XtraMessageBox.Show(exc.Message);
            }

            await initGridLookUpEdit(glueFinalLocation);
        }

        private void glueFinalLocation_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                _selectedFinalLocation = glueFinalLocation.GetSelectedDataRow() as ResponseLocation;
            }
            catch(Exception exc)
            {
                XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Source is enabled only when the type needs a source location, and destination only when
        /// it needs one; an editor that is not needed is cleared and disabled. The final location
        /// is enabled and loaded only for types that need a destination but no source. Every other
        /// combination shows the localised onlyReceiveWorks message and disables it.
        /// </summary>
        private async void lueProcessOrderAs_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                _processDocumentAs = lueProcessOrderAs.GetSelectedDataRow() as Document;
                // If the edit value has no matching row, the cast gives null, the flag access
                // throws, and the catch below shows its message.
                if (_processDocumentAs.location_from_required)
                    glueSourceWh.Enabled = true;
                else
                {
                    // Clearing EditValue raises glueSourceWh_EditValueChanged, which resets
                    // _selectedSourceLocation from the now-empty selection.
                    glueSourceWh.EditValue = null;
                    glueSourceWh.Enabled = false;
                }

                if (_processDocumentAs.location_to_required)
                    glueDestinationWh.Enabled = true;
                else
                {
                    // Clearing the destination also raises its handler, which reloads the final
                    // location list without a parent filter.
                    glueDestinationWh.EditValue = null;
                    glueDestinationWh.Enabled = false;
                }
                if(!_processDocumentAs.location_from_required && _processDocumentAs.location_to_required)
                {
                    glueFinalLocation.Enabled = true;
                    await InitFinalLocationLookUp();
                }
                else
                {
                    XtraMessageBox.Show(ls.GetString("ProcessOrder_onlyReceiveWorks"));
                    glueFinalLocation.Enabled = false;
                }
            }
            catch(Exception exc)
            {
                XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Only two checks are made: a document type and a final location must be chosen. Source
        /// and destination may be empty, and they are sent as null through the null-conditional
        /// accesses below.
        /// </summary>
        private async void btnProcess_Click(object sender, EventArgs e)
        {
            if(lueProcessOrderAs.EditValue==null)
            {
                XtraMessageBox.Show(ls.GetString("ProcessOrder_DocumentMustBeChosen"));
                return;
            }
            if(glueFinalLocation.EditValue==null)
            {
                XtraMessageBox.Show(ls.GetString("ProcessOrder_SourceWarehouseMustBeChosen"));
                return;
            }

            // worker_id comes from the logged-in user in the settings. The ids are ChildId values,
            // matching the ValueMember set in initGridLookUpEdit.
            RequestDocumentHead request = new RequestDocumentHead()
            {
                picking_head_id = _pickingDocument.picking_head_id,
                worker_id = _settings.UserIdx,
                document_erp_setting_id = _processDocumentAs.erp_setting_id,
                id_location_from = _selectedSourceLocation?.ChildId,
                id_location_to = _selectedDestinationLocation?.ChildId,
                id_final_location=_selectedFinalLocation?.ChildId
            };
            await processOrder(request);
        }

        /// <summary>
        /// The order matters. Document types first, since their filter needs the picking head id.
        /// Then the warehouse lists, so loadControlsWithValues can find rows by id. The final
        /// location list comes last, so its filter sees the pre-filled destination.
        /// </summary>
        private async void ProcessOrder_Load(object sender, EventArgs e)
        {
            try
            {
                await InitProcessOrderDocuments();
                await InitiWarehouseGrids();
                loadControlsWithValues();
                await InitFinalLocationLookUp();
            }
            catch(Exception exc)
            {
                // The same null-reference message filter as initGridLookUpEdit applies to any step
                // of loading.
                if (!exc.Message.Contains("Object reference not set to an instance of an object."))
                    XtraMessageBox.Show(exc.Message);
            }
        }
    }
}
