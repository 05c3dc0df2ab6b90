/*
 * Shows warehouse locations as a DevExpress tree, loaded from the service's location/search
 * endpoint with a query built from the filter panel and nested by ChildId and ParentId. The rows
 * live in _locationsList, which is also the tree's data source. Each successful search replaces
 * it, and the type, usage, status and delete actions change or remove its rows only after the
 * service answers true, then refresh the tree. Rows are edited in the EditLocation dialog or
 * changed in bulk from a rebuilt context menu, and an Excel import posts new rows to
 * location/importRange.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.ExcelReader;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Warehouse
{
    public partial class ViewLocations : XtraForm
    {
        /// <summary>
        /// Passed with the tree's name plus ".xml" both when InitGrid restores the layout and when
        /// FormClosing saves it, so the two calls find the same stored layout only while they share
        /// this value and the tree keeps its name.
        /// </summary>
        private const string FormName = "ViewLocations";
        /// <summary>
        /// Created once in the constructor with the warehouse service path. Every GET and POST on
        /// this form goes through its Client and so shares the ten-minute timeout set there.
        /// </summary>
        private ApiService apiService = null;
        /// <summary>
        /// Supplies the culture for ls, the settings for apiService, and the worker group
        /// permissions checked before status changes and deletes. It is also handed on to the
        /// EditLocation and SearchLocation dialogs.
        /// </summary>
        private WmsSettings _settings = null;
        /// <summary>
        /// Stays null until the first successful search, and each later successful search replaces
        /// it as a whole. The tree is bound to this same list, so the update and delete methods
        /// change or remove its rows in place and then only refresh the tree.
        /// </summary>
        private List<ResponseLocation> _locationsList = null;
        /// <summary>
        /// Used only to show the row count, both after each load and whenever this form is
        /// activated.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Filled once by SetHiddenColumns and never cleared. The names are upper-case forms of
        /// ResponseLocation property names.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps upper-case field names to captions. Dictionary.Add throws on a repeated key, so
        /// SetColumnCaptions, and with it LocaliseFormControls, must run only once per form
        /// instance.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Order matters here. ls must exist before any text is read, the designer controls must
        /// exist before they are localised or filled, and the status combo must hold its entries
        /// before ParseFilterQueryForUrl reads it. The first search is started without awaiting, so
        /// the constructor returns while the request is still running and the tree stays empty
        /// until the answer arrives.
        /// </summary>
        public ViewLocations(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            // Created before InitializeComponent because every later step of the constructor calls
            // its GetString.
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            // A long timeout lets large searches and imports finish before the request is
            // cancelled.
            apiService.Client.Timeout = TimeSpan.FromMinutes(10);
            // Besides control texts, this fills the caption and hidden-column collections that
            // getLocationData applies after every load.
            LocaliseFormControls();
            FillControls();
            // Runs before the first data request, so the empty typed list and the saved layout are
            // in place when real data is bound.
            InitGrid();
            // The first load runs with the default filters: status "show all" and no codes or
            // warehouse.
            getLocationData(ParseFilterQueryForUrl());
            // This is a static DevExpress default, set on the LayoutControl type rather than on
            // any control of this form.
            DevExpress.XtraLayout.LayoutControl.AllowCustomizationDefaultValue = false;
        }

        /// <summary>
        /// The status combo box is the only filter control filled from code. The text boxes start
        /// empty.
        /// </summary>
        private void FillControls()
        {
            FillNumberOfRows();
        }

        /// <summary>
        /// Despite its name, this fills the status combo box. ParseFilterQueryForUrl later matches
        /// the combo's Text against these same three strings, not its index, so changing a key here
        /// needs the same change there.
        /// </summary>
        private void FillNumberOfRows()
        {
            // Fill List with status
            cbLocationStatus.Properties.Items.BeginUpdate();
            // EndUpdate sits in finally so the item list leaves update mode even if a lookup
            // throws.
            try
            {
                cbLocationStatus.Properties.Items.Add(ls.GetString("FilterData_ShowAll"));
                cbLocationStatus.Properties.Items.Add(ls.GetString("FilterData_Location_status_active"));
                cbLocationStatus.Properties.Items.Add(ls.GetString("FilterData_Location_status_inactive"));
            }
            finally
            {
                cbLocationStatus.Properties.Items.EndUpdate();
            }
            // Index 0 is the "show all" entry added first, so the initial search is unfiltered by
            // status.
            cbLocationStatus.SelectedIndex = 0;
        }

        private void InitGrid()
        {

            // Binds an empty typed list first, so the columns exist when the saved grid layout is
            // restored.
            treeListLocations.DataSource = new List<ResponseLocation>();
            // Restores the layout that SaveGrid stores on closing, keyed by FormName and the
            // tree's name plus ".xml".
            new GridLocalisation().InitGrid(treeListLocations, FormName, treeListLocations.Name + ".xml");
        }

        /// <summary>
        /// Called only after a successful search. Binding the list and setting ParentFieldName and
        /// KeyFieldName turns the flat rows into a hierarchy: a row whose ParentId equals another
        /// row's ChildId is shown under that row. AllNodesCount counts collapsed nodes as well, so
        /// the ribbon shows every loaded row.
        /// </summary>
        private void fillTree()
        {
            // Fill grid with list
            treeListLocations.DataSource = _locationsList;
            // Build tree
            treeListLocations.ParentFieldName = "ParentId";
            // ChildId is the key used everywhere else too. Double-click passes it as the location
            // id to edit, and the type, usage, status and delete requests identify the location by
            // it.
            treeListLocations.KeyFieldName = "ChildId";
            // Expand or collapse locations
            if (ceExpandLocations.Checked)
                treeListLocations.ExpandAll();
            else
                treeListLocations.CollapseAll();
            // Update number of rows on ribbon control function
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, treeListLocations.AllNodesCount);
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Re-reads every filter control on each click, so a search always uses the values
            // currently on screen, never a cached query.
            getLocationData(ParseFilterQueryForUrl());
        }
        /// <summary>
        /// Builds the search query from the filter panel. Blank text boxes add nothing and text is
        /// trimmed. The status entry is always added, with an empty value for "show all". Example:
        /// a code-from box holding " A1 " with the active status selected gives the pairs
        /// locationCodeFrom= A1 and locationStatus= 801.
        /// </summary>
        private String ParseFilterQueryForUrl()
        {
            // The keys already end in "=", so each entry is the parameter name with its separator.
            // Each key is added at most once per call, so Add cannot throw here.
            Dictionary<string, string> filterParameters = new Dictionary<string, string>();
            // LocationCodeFrom
            if (!string.IsNullOrEmpty(txtLocationCodeFrom.Text.Trim()))
                filterParameters.Add("locationCodeFrom=", txtLocationCodeFrom.Text.Trim());
            // LocationCodeTo
            if (!string.IsNullOrEmpty(txtLocationCodeTo.Text.Trim()))
                filterParameters.Add("locationCodeTo=", txtLocationCodeTo.Text.Trim());
            // LocationName
            if (!string.IsNullOrEmpty(txtLocationName.Text.Trim()))
                filterParameters.Add("locationName=", txtLocationName.Text.Trim());
            // Status
            if (cbLocationStatus.Text.Equals(ls.GetString("FilterData_Location_status_active")))
            {
                // Status filter codes: 801 is sent for the localised "active" entry and 809 for
                // "inactive". The same pair marks active and inactive rows everywhere else in this
                // form.
                filterParameters.Add("locationStatus=", "801");
            }
            else if (cbLocationStatus.Text.Equals(ls.GetString("FilterData_Location_status_inactive")))
            {
                filterParameters.Add("locationStatus=", "809");
            }
            else
                filterParameters.Add("locationStatus=", "");

            // Warehouse
            if (txtWarehouseCode.Tag != null)
                filterParameters.Add("warehouseId=", ((Location)txtWarehouseCode.Tag).location_id.ToString());
           
            // The warehouse filter above reads only the Location object in the Tag, which the
            // picker dialog sets, and sends its location_id. The string returned here is appended
            // as it is to location/search by getLocationData.
            return UriFriendly.getParameterString(filterParameters);
        }

        /// <summary>
        /// This is async void, so callers cannot await it. They return at once and the tree changes
        /// when the answer arrives, so every exception is caught here and shown in a message box.
        /// The steps are: GET the search, deserialize the list, rewrite the status and type texts,
        /// bind the tree, then apply captions and hidden columns.
        /// </summary>
        private async void getLocationData(string parametersUrl)
        {
            try
            {
                // The busy cursor is reset on every path below: success, HTTP error and exception.
                this.Cursor = Cursors.AppStarting;
                // The query string follows location/search directly, with nothing added between
                // them.
                HttpResponseMessage response = await apiService.Client.GetAsync("location/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // DeserializeObject returns null for an empty body or a JSON null. The next
                    // check turns that into an empty list, so the tree is cleared rather than left
                    // stale.
                    ResponseLocationList locationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    if (locationList != null)
                        _locationsList = locationList.LocationsList;
                    else
                        _locationsList = new List<ResponseLocation>();
                    // LocationsList from the response can itself be null, so this guard stays even
                    // though the null response case was replaced above.
                    if(_locationsList!=null)
                    {
                        // Each row is changed in place before binding, and the service's display
                        // texts are replaced only for known codes. Example: a row with Id_status
                        // EnumStatus.INACTIVE_LOCATION and Id_location_type 2 gets the inactive
                        // status text and the ground type text, while a row of type 3 keeps the
                        // Location_description sent by the service.
                        for (int i = 0; i < _locationsList.Count; i++)
                        {
                            // Maps status codes to display text. Codes other than 801 and 809 keep
                            // whatever Localised_status came from the service.
                            if (_locationsList[i].Id_status == EnumStatus.ACTIVE_LOCATION)
                                _locationsList[i].Localised_status = ls.GetString("Status_ACTIVE_LOCATION");
                            else
                            if (_locationsList[i].Id_status == EnumStatus.INACTIVE_LOCATION)
                                _locationsList[i].Localised_status = ls.GetString("Status_INACTIVE_LOCATION");

                            // Type 1 is shown as the rack text and type 2 as the ground text. The
                            // context menu sends the same numbers when the type is changed.
                            if (_locationsList[i].Id_location_type == 1)
                                _locationsList[i].Location_description = ls.GetString("LocationType_REGAL");
                            else
                            if (_locationsList[i].Id_location_type == 2)
                                _locationsList[i].Location_description = ls.GetString("LocationType_GROUND");

                        }
                    }
                    // The tree is filled before column captions and visibility are applied,
                    // because the columns only exist after binding.
                    fillTree();

                    // The folder part repeats the text of FormName instead of using the constant,
                    // so renaming either needs the other changed too.
                    string xmlFilePath = "ViewLocations\\" + treeListLocations.Name + ".xml";
                    // Applies the captions and hidden columns collected once in the constructor.
                    // This runs after every successful load, not only the first.
                    new GridLocalisation().RenameAndHideColumns(this.treeListLocations, columnCaptions, hiddenColumns, xmlFilePath);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // On a non-success status the tree keeps its previous contents, and only the
                    // eCode of the parsed error is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                // The cursor is reset before the message box so it does not stay busy while the
                // box is open. Network failures, a request exceeding the ten-minute limit and JSON
                // errors all end here.
                this.Cursor = Cursors.Default;
                CustomCatchError cE = new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "getLocationData");
                DevExpress.XtraEditors.XtraMessageBox.Show(cE);
            }

        }

        #region localisation
        /// <summary>
        /// Called once from the constructor, after InitializeComponent, since it writes to designer
        /// controls.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewLocations_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");
            groupFilterLocation.Caption = ls.GetString("ViewLocations_groupFilterLocation");
            lblLocationCodeFrom.Text = ls.GetString("ViewLocations_lblLocationCodeFrom");
            lblLocationCodeTo.Text = ls.GetString("ViewLocations_lblLocationCodeTo");
            lblLocationName.Text = ls.GetString("ViewLocations_lblLocationName");
            lblWarehouseCode.Text = ls.GetString("ViewLocations_lblWarehouseCode");
            ceExpandLocations.Text= ls.GetString("ViewLocations_ceExpandLocations");
            btnNewLocation.Text = ls.GetString("ViewLocations_btnNewLocation");
            btnImportLocations.Text = ls.GetString("ViewLocations_btnImportLocations");
            lblLocationStatus.Text= ls.GetString("ViewLocations_lblLocationStatus");

            // Captions and hidden columns are collected here and applied after each data load in
            // getLocationData.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Three of the captions read keys with the Column_ prefix instead of ResponseLocation_, so
        /// both key families must be available to GetString.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("NAME", ls.GetString("ResponseLocation_NAME"));
            columnCaptions.Add("WEIGHT", ls.GetString("ResponseLocation_WEIGHT"));
            columnCaptions.Add("BARCODE", ls.GetString("ResponseLocation_BARCODE"));
            columnCaptions.Add("ALTERNATE_CODE", ls.GetString("ResponseLocation_ALTERNATE_CODE"));
            columnCaptions.Add("CODE", ls.GetString("ResponseLocation_CODE"));
            columnCaptions.Add("LOCATION_DESCRIPTION", ls.GetString("ResponseLocation_LOCATION_DESCRIPTION"));
            columnCaptions.Add("SYNC_WITH_ERP", ls.GetString("ResponseLocation_SYNC_WITH_ERP"));
            columnCaptions.Add("ID_LOCATION_TYPE", ls.GetString("ResponseLocation_ID_LOCATION_TYPE"));
            columnCaptions.Add("CHILDID", ls.GetString("ResponseLocation_CHILDID"));
            columnCaptions.Add("PARENTID", ls.GetString("ResponseLocation_PARENTID"));
            columnCaptions.Add("LOCALISED_STATUS", ls.GetString("ResponseLocation_LOCALISED_STATUS"));
            columnCaptions.Add("ID_STATUS", ls.GetString("ResponseLocation_ID_STATUS"));
            columnCaptions.Add("BLOCKADE", ls.GetString("ResponseLocation_BLOCKADE"));
            columnCaptions.Add("ID_LOCATION_GROUP", ls.GetString("Column_ID_LOCATION_GROUP"));
            columnCaptions.Add("LOCATION_GROUP_NAME", ls.GetString("Column_LOCATION_GROUP_NAME"));
            columnCaptions.Add("USAGE_TYPE", ls.GetString("Column_USAGE_TYPE"));

        }

        /// <summary>
        /// Called once from LocaliseFormControls. The list is never cleared, so a second call would
        /// add each name twice.
        /// </summary>
        private void SetHiddenColumns()
        {
            // Key, parent, alternate code, status id and group id columns are hidden. The tree
            // still uses ChildId and ParentId for its structure.
            hiddenColumns.Add("CHILDID");
            hiddenColumns.Add("PARENTID");
            hiddenColumns.Add("ALTERNATE_CODE");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("ID_LOCATION_GROUP");
        }
        #endregion localisation

        /// <summary>
        /// The dialog gets no location to edit. Its result is not checked and the tree is not
        /// reloaded, so a newly saved location appears only after the next search.
        /// </summary>
        private void btnNewLocation_Click(object sender, EventArgs e)
        {
            EditLocation editLocation = new EditLocation(_settings, null);
            editLocation.ShowDialog();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the filter controls are cleared, and the tree keeps its rows until Filter is
            // pressed again. If this empties txtWarehouseCode, its EditValueChanged handler also
            // drops the selected warehouse.
            SearchFilterControls.Clear(navBarFilter);
        }

        /// <summary>
        /// The 1000-node limit uses AllNodesCount, so collapsed nodes count towards it too.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Large views ask for confirmation before preview. Anything except Yes, including
            // Cancel, aborts the export.
            if (treeListLocations.AllNodesCount > 1000)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"),
                                                                                 ls.GetString("Question"),
                                                                                 MessageBoxButtons.YesNoCancel);
                if (result != DialogResult.Yes)
                    return;
            }

            GridExporter gridExporter = new GridExporter();
            // The preview receives the tree as it is now, with its current expansion, captions and
            // hidden columns, together with this form's Name.
            gridExporter.ShowPreviewTree(treeListLocations, this.Name);
        }

        /// <summary>
        /// Reads the first sheet of a chosen Excel file into ImportLocation objects and posts them
        /// all in one request. Being async void, the handler returns at the first await, and the
        /// button stays disabled until ImportLocationRange finishes. The tree is not reloaded
        /// afterwards, so imported rows appear only after the next search.
        /// </summary>
        private async void btnImportLocations_Click(object sender, EventArgs e)
        {
            OpenFileDialog openLocationsFile = new OpenFileDialog();
            openLocationsFile.InitialDirectory = "c:\\";
            openLocationsFile.Filter = "Excel Files (*.xlsx)|*.xlsx;*.xls";
            // With only one filter entry, this FilterIndex points past the list, so the dialog
            // falls back to the first entry.
            openLocationsFile.FilterIndex = 2;
            openLocationsFile.RestoreDirectory = false;
            // Cancelling the dialog leaves everything as it was, with the button still enabled.
            if (openLocationsFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Disabled before reading so a second import cannot start while this one is in
                    // progress.
                    btnImportLocations.Enabled = false;
                    ExcelReadData re = new ExcelReadData();
                    // The whole workbook is read into a DataSet, and only its first table is used
                    // below.
                    DataSet locations = re.ReturnData(openLocationsFile.FileName);
                    if (locations.Tables.Count > 0)
                    {
                        DataTable workerTable = locations.Tables[0];
                        if (workerTable.Rows.Count > 0)
                        {
                            List<ImportLocation> locationList = new List<ImportLocation>();
                            // Each cell is read by its column heading, so the sheet's headings
                            // must match the names below exactly as written.
                            for (int i = 0; i < workerTable.Rows.Count; i++)
                            {
                                // Missing type and status fall back to defaults, and weight stays
                                // nullable. Example: a row with LOKACIJA A-01, SKLADISCE W1 and
                                // empty TIP, STATUS and UTEZ becomes type 1, status
                                // EnumStatus.ACTIVE_LOCATION and weight null. TIP and STATUS are
                                // each read twice: once as nullable to test for a value, then as
                                // int.
                                ImportLocation importLocation = new ImportLocation()
                                {
                                    LocationCode = DataRowHelper.GetStringFromDataRow(workerTable.Rows[i], "LOKACIJA"),
                                    ParentCode = DataRowHelper.GetStringFromDataRow(workerTable.Rows[i], "SKLADISCE"),
                                    Name = DataRowHelper.GetStringFromDataRow(workerTable.Rows[i], "NAZIV"),
                                    Barcode = DataRowHelper.GetStringFromDataRow(workerTable.Rows[i], "KODA"),
                                    Alternate_code = DataRowHelper.GetStringFromDataRow(workerTable.Rows[i], "KODA2"),
                                    Id_location_type = DataRowHelper.GetIntNullableFromDataRow(workerTable.Rows[i], "TIP") == null ? 1 : DataRowHelper.GetIntFromDataRow(workerTable.Rows[i], "TIP"),
                                    Id_status = DataRowHelper.GetIntNullableFromDataRow(workerTable.Rows[i], "STATUS") == null ? EnumStatus.ACTIVE_LOCATION : DataRowHelper.GetIntFromDataRow(workerTable.Rows[i], "STATUS"),
                                    Weight = DataRowHelper.GetIntNullableFromDataRow(workerTable.Rows[i], "UTEZ")
                                };
                                // Rows without a location code are skipped, so blank spreadsheet
                                // rows are not sent.
                                if (!string.IsNullOrEmpty(importLocation.LocationCode))
                                    locationList.Add(importLocation);
                            }
                            // The import button is re-enabled by ImportLocationRange on both
                            // success and failure. If the file has no tables or rows, that call
                            // never happens and the button stays disabled.
                            await ImportLocationRange(locationList);
                        }
                    }
                }
                catch (Exception ex)
                {
                    btnImportLocations.Enabled = true;
                    // Read errors from ExcelReadData and anything else thrown before the post land
                    // here. The button is re-enabled so another file can be tried.
                    XtraMessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns Task so the import handler can await it. All rows go in one POST, so large files
        /// rely on the ten-minute timeout. An empty list, when every row lacked a code, is still
        /// posted.
        /// </summary>
        private async Task ImportLocationRange(List<ImportLocation> importLocationList)
        {
            // The loading panel covers the tree for the whole request and is hidden on every path
            // below.
            treeListLocations.ShowLoadingPanel();
            try
            {
                this.Cursor = Cursors.AppStarting;
                // Posts the list object directly, so the body is a JSON array, unlike the update
                // methods below, which post an already serialised string.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location/importRange", importLocationList);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // A body of JSON null gives a null list. Count then throws, and the catch
                    // below shows the error and re-enables the button.
                    List<string> errorList = JsonConvert.DeserializeObject<List<string>>(responseData);
                    // The service answers with a list of messages. An empty list means every row
                    // was imported.
                    if (errorList.Count > 0)
                        XtraMessageBox.Show(string.Join(Environment.NewLine, errorList.ToArray()));
                    else
                        XtraMessageBox.Show(ls.GetString("ViewLocations_ImportLocationRage_import_complete"));
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // On an HTTP error no rows are reported one by one. Only the eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
                // The loading panel and button are reset on both the success path and the error
                // path, because the catch below handles only exceptions.
                treeListLocations.HideLoadingPanel();
                btnImportLocations.Enabled = true;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                treeListLocations.HideLoadingPanel();
                btnImportLocations.Enabled = true;
                CustomCatchError cE = new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "ImportLocationRange");
                DevExpress.XtraEditors.XtraMessageBox.Show(cE);
            }
        }

        /// <summary>
        /// Another form may have set the ribbon count while this one was in the background, so the
        /// count is taken again from this tree on activation.
        /// </summary>
        private void ViewLocations_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, treeListLocations.AllNodesCount);
        }

        /// <summary>
        /// Edits the double-clicked location in EditLocation and, on OK, copies the edited fields
        /// back onto the same row object. Parent_location_id and location_id go to the dialog but
        /// are not copied back, so the node keeps its place in the tree until the next search.
        /// </summary>
        private void treeListLocations_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                TreeList tree = sender as TreeList;
                // The mouse position is converted to tree coordinates when the event fires. A
                // double-click on a header or empty space yields no node and does nothing.
                TreeListHitInfo info = tree.CalcHitInfo(tree.PointToClient(Control.MousePosition));
                if (info.Node != null)
                {
                    // The record is the ResponseLocation object held in _locationsList, so the
                    // assignments below change that list directly.
                    ResponseLocation selectedLocation = (ResponseLocation)tree.GetDataRecordByNode(info.Node);
                    // EditLocation receives this object, and the OK branch reads the edited values
                    // back from it. Location_description is the exception and comes from the
                    // dialog's own field.
                    Location locationToEdit = new Location()
                    {
                        location_id = selectedLocation.ChildId,
                        name = selectedLocation.Name,
                        code = selectedLocation.Code,
                        barcode = selectedLocation.Barcode,
                        Weight = selectedLocation.Weight,
                        sync_with_erp = selectedLocation.Sync_with_erp,
                        Id_location_type = selectedLocation.Id_location_type,
                        Parent_location_id = selectedLocation.ParentId,
                        blockade = selectedLocation.Blockade,
                        id_status = selectedLocation.Id_status,
                        usage_type = selectedLocation.Usage_type
                    };
                    EditLocation editLocation = new EditLocation(_settings, locationToEdit);
                    // Any result other than OK leaves the row unchanged.
                    if (editLocation.ShowDialog() == DialogResult.OK)
                    {
                        selectedLocation.Name = locationToEdit.name;
                        selectedLocation.Code = locationToEdit.code;
                        selectedLocation.Barcode = locationToEdit.barcode;
                        selectedLocation.Weight = locationToEdit.Weight;
                        selectedLocation.Sync_with_erp = locationToEdit.sync_with_erp;
                        selectedLocation.Id_location_type = locationToEdit.Id_location_type;
                        // Taken from the dialog rather than recomputed from Id_location_type as
                        // getLocationData does.
                        selectedLocation.Location_description = editLocation._locationDescription;
                        selectedLocation.Blockade = locationToEdit.blockade;
                        selectedLocation.Id_status = locationToEdit.id_status;
                        // Usage_type is read with .Value, so a null usage type from the edit
                        // dialog throws here and is reported by the catch below.
                        selectedLocation.Usage_type = locationToEdit.usage_type.Value;
                        // Mirrors the status mapping in getLocationData. Other status codes keep
                        // the previous text.
                        if (locationToEdit.id_status == EnumStatus.ACTIVE_LOCATION)
                            selectedLocation.Localised_status = ls.GetString("Status_ACTIVE_LOCATION");
                        else
                        if (locationToEdit.id_status == EnumStatus.INACTIVE_LOCATION)
                            selectedLocation.Localised_status = ls.GetString("Status_INACTIVE_LOCATION");
                        // Only the edited node is repainted, and the list is not reloaded.
                        // Children under it keep their old data.
                        treeListLocations.RefreshNode(info.Node);
                    }
                }
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Saves the layout under the same FormName and file name that InitGrid restores.
        /// </summary>
        private void ViewLocations_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before saving, so the next open does not start with a
            // hidden filtered view.
            treeListLocations.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(treeListLocations, FormName, treeListLocations.Name + ".xml");
        }

        /// <summary>
        /// fillTree applies the same check after every load, so the setting also holds for later
        /// searches.
        /// </summary>
        private void ceExpandLocations_EditValueChanged(object sender, EventArgs e)
        {
            bool expand = ceExpandLocations.Checked;
            // The toggle can fire before the first data load. The null checks skip expand and
            // collapse until a source is bound.
            if (treeListLocations != null && treeListLocations.DataSource != null)
            {
                if (expand)
                    treeListLocations.ExpandAll();
                else
                    treeListLocations.CollapseAll();
            }
        }

        #region Filter Controls functions
        /// <summary>
        /// Opens the location search dialog and keeps the picked Location object in Tag, where
        /// ParseFilterQueryForUrl reads its id. The using block disposes the dialog once the result
        /// has been copied.
        /// </summary>
        private void txtWarehouseCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchLocation searchLocation = new SearchLocation(_settings, string.Empty, true, null, null, string.Empty, string.Empty))
            {
                if (searchLocation.ShowDialog() == DialogResult.OK)
                {
                    // Tag is set before Text. Setting Text can raise EditValueChanged, and that
                    // handler clears Tag only when the text is empty.
                    txtWarehouseCode.Tag = searchLocation._selectedLocation;
                    txtWarehouseCode.Text = searchLocation._selectedLocation.name;
                }
            }
        }

        private void txtWarehouseCode_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the text also drops the selected Location object. Typed text alone never
            // sets a Tag, so only a dialog pick filters by warehouse.
            if (txtWarehouseCode.Text == null || txtWarehouseCode.Text.ToString().Equals(""))
            {
                txtWarehouseCode.Tag = null;
            }
        }
        #endregion

        /// <summary>
        /// Replaces the tree's context menu. Any selection adds bulk submenus for location type,
        /// usage type and blockade. Exactly one selected row adds status change and delete items.
        /// Those two capture that row when the menu opens, so they act on it even if the selection
        /// changes before a click.
        /// </summary>
        private void treeListLocations_PopupMenuShowing(object sender, PopupMenuShowingEventArgs arg)
        {
            TreeList treeList = (TreeList)sender;
            // arg.Point is already in tree coordinates, so no conversion is needed here, unlike in
            // the double-click handler.
            TreeListHitInfo hitInfo = treeList.CalcHitInfo(arg.Point);

            // Right-clicking empty space keeps the default menu. Otherwise the menu is rebuilt
            // from scratch.
            if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.EmptyRow)
                return;
            TreeListMenu menu = arg.Menu;
            // Clearing here drops the default items for any hit other than an empty row.
            menu.Items.Clear();
            if (treeList.Selection.Count > 0)
            {

                DevExpress.Utils.Menu.DXSubMenuItem menuChangeType = new DevExpress.Utils.Menu.DXSubMenuItem(ls.GetString("ViewStock_PopUpMenu_Change_Location_Type"));
                // A Tag of -1 marks items that carry no value. Only the blockade items use Tag,
                // with 1 to block and 0 to unblock.
                menuChangeType.Tag = (int)-1;
                menuChangeType.BeginGroup = true;
                // Both type items share one handler, which tells them apart by caption.
                DevExpress.Utils.Menu.DXMenuItem menuChangeType_ChangeToGround = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewStock_PopUpMenu_Ground_Location"), new EventHandler(ChangeLocationType_Click));
                menuChangeType_ChangeToGround.Tag = (int)-1;
                menuChangeType.Items.Add(menuChangeType_ChangeToGround);
                DevExpress.Utils.Menu.DXMenuItem menuChangeType_ChangeToNormal = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewStock_PopUpMenu_Normal_Location"), new EventHandler(ChangeLocationType_Click));
                menuChangeType_ChangeToNormal.Tag = (int)-1;
                menuChangeType.Items.Add(menuChangeType_ChangeToNormal);
                menu.Items.Add(menuChangeType);

                DevExpress.Utils.Menu.DXSubMenuItem menuChangeUsageType = new DevExpress.Utils.Menu.DXSubMenuItem(ls.GetString("ViewStock_PopUpMenu_Change_Usage_Type"));
                menuChangeUsageType.Tag = (int)-1;
                menuChangeUsageType.BeginGroup = true;
                DevExpress.Utils.Menu.DXMenuItem menuChangeUsageType_ChangeCommisionUsageType = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewStock_PopUpMenu_Commission_Location"), new EventHandler(ChangeUsageType_Click));
                menuChangeUsageType_ChangeCommisionUsageType.Tag = (int)-1;
                menuChangeUsageType.Items.Add(menuChangeUsageType_ChangeCommisionUsageType);
                DevExpress.Utils.Menu.DXMenuItem menuChangeUsageType_Silo = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewStock_PopUpMenu_Silo_Location"), new EventHandler(ChangeUsageType_Click));
                menuChangeUsageType_Silo.Tag = (int)-1;
                menuChangeUsageType.Items.Add(menuChangeUsageType_Silo);
                menu.Items.Add(menuChangeUsageType);

                DevExpress.Utils.Menu.DXSubMenuItem menuChangeLocationBlockadePlace = new DevExpress.Utils.Menu.DXSubMenuItem(ls.GetString("ViewStock_PopUpMenu_Change_Location_Blockade"));
                menuChangeLocationBlockadePlace.Tag = (int)-1;
                menuChangeLocationBlockadePlace.BeginGroup = true;
                // ChangeLocationBlockade_Click unboxes this Tag as int, so it must stay an int.
                DevExpress.Utils.Menu.DXMenuItem menuBlockLocalPlace = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewStock_PopUpMenu_Block_Location"), new EventHandler(ChangeLocationBlockade_Click));
                menuBlockLocalPlace.Tag = (int)1;
                menuChangeLocationBlockadePlace.Items.Add(menuBlockLocalPlace);
                DevExpress.Utils.Menu.DXMenuItem menuUnblockLocalPlace = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewStock_PopUpMenu_Unblock_Location"), new EventHandler(ChangeLocationBlockade_Click));
                menuUnblockLocalPlace.Tag = (int)0;
                menuChangeLocationBlockadePlace.Items.Add(menuUnblockLocalPlace);
                menu.Items.Add(menuChangeLocationBlockadePlace);
                
            }

            // Changing the status and deleting apply to exactly one selected location. Bulk type,
            // usage and blockade changes accept any selection.
            if (treeList.Selection.Count == 1)
            {
                // Looks up the record by the selected node's Id. This is the object later passed
                // to the status change or delete.
                ResponseLocation selectedLocation = (ResponseLocation)treeList.GetRow(treeList.Selection[0].Id);

                DevExpress.Utils.Menu.DXMenuItem menuUpdateLocationStatus = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewLocation_PopUpMenu_Change_Location_Status"), (o, e) => ChangeLocationStatus_Click(o, e, treeList, selectedLocation));
                menuUpdateLocationStatus.Tag = -1;
                menu.Items.Add(menuUpdateLocationStatus);

                DevExpress.Utils.Menu.DXMenuItem menuDeleteLocation = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewLocation_PopUpMenu_Delete_Location"), (o, e) => DeleteLocation_Click(o, e, treeList, selectedLocation));
                menuDeleteLocation.Tag = -1;
                menu.Items.Add(menuDeleteLocation);
            }

        }

        /// <summary>
        /// Sends one type-change request per selected row. Each updateLocationType call is async
        /// void and not awaited, so the requests run side by side and each row is refreshed when
        /// its own answer comes back. Example: three rows selected with the ground item chosen give
        /// three posts, each asking for type 2.
        /// </summary>
        private void ChangeLocationType_Click(object sender, EventArgs e)
        {
            List<ResponseLocation> rl = new List<ResponseLocation>();
            TreeListMultiSelection selectedLocations = treeListLocations.Selection;
            foreach (TreeListNode node in selectedLocations)
            {
                rl.Add((ResponseLocation)node.TreeList.GetDataRecordByNode(node));
            }

            foreach (ResponseLocation dataRow in rl)
            {
                // A caption that matches neither key leaves the row untouched and sends nothing.
                DevExpress.Utils.Menu.DXMenuItem menuItem = (DevExpress.Utils.Menu.DXMenuItem)sender;
                // The chosen action is identified by comparing the caption with the localised
                // text, so the menu captions and these keys must stay the same.
                if (menuItem.Caption == ls.GetString("ViewStock_PopUpMenu_Ground_Location"))
                {
                        updateLocationType(dataRow, 2, ls.GetString("LocationType_GROUND"));
                }
                else if (menuItem.Caption == ls.GetString("ViewStock_PopUpMenu_Normal_Location"))
                {
                        updateLocationType(dataRow, 1, ls.GetString("LocationType_REGAL"));
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as ChangeLocationType_Click for usage type: one unawaited
        /// request per selected row, with the item identified by its caption.
        /// </summary>
        private void ChangeUsageType_Click(object sender, EventArgs e)
        {
            List<ResponseLocation> rl = new List<ResponseLocation>();
            TreeListMultiSelection selectedLocations = treeListLocations.Selection;
            foreach (TreeListNode node in selectedLocations)
            {
                rl.Add((ResponseLocation)node.TreeList.GetDataRecordByNode(node));
            }

            foreach (ResponseLocation dataRow in rl)
            {
                DevExpress.Utils.Menu.DXMenuItem menuItem = (DevExpress.Utils.Menu.DXMenuItem)sender;
                // The commission entry sends usage type 1 and the silo entry sends 2, matching the
                // display mapping in CustomColumnDisplayText.
                if (menuItem.Caption == ls.GetString("ViewStock_PopUpMenu_Commission_Location"))
                {
                    updateUsageType(dataRow, 1);
                }
                else if (menuItem.Caption == ls.GetString("ViewStock_PopUpMenu_Silo_Location"))
                {
                    updateUsageType(dataRow, 2);
                }
            }
        }

        /// <summary>
        /// Unlike type and usage changes, blockade changes go in a single request for the whole
        /// selection. When the reload succeeds it replaces _locationsList, so the flags set locally
        /// here are overwritten by whatever the service returns.
        /// </summary>
        private async void ChangeLocationBlockade_Click(object sender, EventArgs e)
        {
            List<ResponseLocation> rl = new List<ResponseLocation>();
            TreeListMultiSelection selectedLocations = treeListLocations.Selection;
            foreach (TreeListNode node in selectedLocations)
            {
                rl.Add((ResponseLocation)node.TreeList.GetDataRecordByNode(node));
            }

            foreach (ResponseLocation dataRow in rl)
            {
                // The Tag is unboxed as int: 1 sets Blockade to true and 0 sets it to false.
                DevExpress.Utils.Menu.DXMenuItem block = (DevExpress.Utils.Menu.DXMenuItem)sender;
                // Every selected location gets its Blockade flag changed locally before the list
                // is sent to the service.
                dataRow.Blockade = (int)block.Tag == 1;
            }
            // The blockade request is awaited before the reload, so the refreshed tree shows the
            // state after the update rather than before it.
            await updateLocationBlockade(rl);
            // Reloads the whole list from the service instead of patching rows locally, because
            // the blockade state of other rows may differ from what was set here.
            getLocationData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Posts one location's type change and, on a true answer, updates the matching rows in
        /// _locationsList. Example: a row with ChildId 42 and type 1, given newLocationId 2, sends
        /// Id_Product 42, Old_Location_Id 1, New_Location_Id 2. After true, rows with ChildId 42
        /// and type 1 get type 2 and newCaption. A false answer changes nothing and shows no
        /// message.
        /// </summary>
        private async void updateLocationType(ResponseLocation selectedLocation, int newLocationId, string newCaption)
        {
            // A null row is skipped without sending a request.
            if (selectedLocation == null)
                return;
            try
            {
                WarehouseChangedLocationType productLocationType = new WarehouseChangedLocationType()
                {
                    Id_Product = selectedLocation.ChildId,
                    Old_Location_Id = (int)selectedLocation.Id_location_type,
                    New_Location_Id = newLocationId
                };

                this.Cursor = Cursors.AppStarting;
                // The payload is serialised to a JSON string first and then posted as JSON, so the
                // body is a JSON string literal.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location/location_type/update",
                                               JsonConvert.SerializeObject(productLocationType));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // Matches on both ChildId and the old type. The filter runs before the
                        // loop changes anything, so rows already on the new type are left alone.
                        List<ResponseLocation> filteredLocations = new List<ResponseLocation>(_locationsList.FindAll(location => location.ChildId == selectedLocation.ChildId && location.Id_location_type == selectedLocation.Id_location_type));
                        for (int i = 0; i < filteredLocations.Count; i++)
                        {
                            filteredLocations[i].Id_location_type = newLocationId;
                            filteredLocations[i].Location_description = newCaption;
                        }
                        // RefreshDataSource makes the tree reread the changed rows.
                        treeListLocations.RefreshDataSource();
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                CustomCatchError cE = new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "updateSerialLot");
                DevExpress.XtraEditors.XtraMessageBox.Show(cE);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns Task so ChangeLocationBlockade_Click can await it before reloading. The whole
        /// list of ResponseLocation objects, with their new Blockade values, is serialised and
        /// posted in one request. The rows are not changed here after the answer, because the
        /// caller's reload shows the result.
        /// </summary>
        private async Task updateLocationBlockade(List<ResponseLocation> selectedLocationList)
        {
            if (selectedLocationList == null)
                return;
            try
            {
                this.Cursor = Cursors.AppStarting;
                // Serialised first, so the body is a JSON string that contains the array.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location/blockade/update",
                                               JsonConvert.SerializeObject(selectedLocationList));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                CustomCatchError cE = new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "updateLocationBlockade");
                DevExpress.XtraEditors.XtraMessageBox.Show(cE);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow as updateLocationType but for usage type. It reuses
        /// WarehouseChangedLocationType, so Old_Location_Id and New_Location_Id carry the old and
        /// new usage types. Example: a change from 1 to 2 sends Old 1 and New 2, and on true the
        /// matching rows get usage type 2 and show the silo text.
        /// </summary>
        private async void updateUsageType(ResponseLocation selectedLocation, int newUsageTypeId)
        {
            if (selectedLocation == null)
                return;
            try
            {
                WarehouseChangedLocationType productLocationType = new WarehouseChangedLocationType()
                {
                    Id_Product = selectedLocation.ChildId,
                    Old_Location_Id = selectedLocation.Usage_type,
                    New_Location_Id = newUsageTypeId
                };

                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location/usage_type/update",
                                               JsonConvert.SerializeObject(productLocationType));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // Matches rows by ChildId and the current usage type, read before any row
                        // is changed, so only rows that still hold the old value are updated.
                        List<ResponseLocation> filteredLocations = new List<ResponseLocation>(_locationsList.FindAll(location => location.ChildId == selectedLocation.ChildId && location.Usage_type == selectedLocation.Usage_type));
                        for (int i = 0; i < filteredLocations.Count; i++)
                        {
                            filteredLocations[i].Usage_type = newUsageTypeId;
                        }
                        treeListLocations.RefreshDataSource();
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                CustomCatchError cE = new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "updateUsageType");
                DevExpress.XtraEditors.XtraMessageBox.Show(cE);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs only when permission entry 18 exists and its bit is set, and otherwise shows a
        /// refusal message. After a Yes confirmation it passes the opposite status to
        /// updateLocationStatus, which updates the row only after the service agrees.
        /// </summary>
        private void ChangeLocationStatus_Click(object sender, EventArgs e, TreeList treeList, ResponseLocation location)
        {
            // Permission index 18 gates both status changes and deletes. The Count > 18 check
            // keeps the index in range.
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 18
               && _settings.WorkerGroupPermissions[18].Bit_value.Value)
            {
                // Only Yes and No are offered, and any answer other than Yes returns without a
                // request.
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("location_CHANGE_LOCATION_STATUS_WARNING");
                args.Buttons = new DialogResult[] { DialogResult.Yes,
                                                    DialogResult.No};
                if (XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    // Toggles between active and inactive. Any status other than 801 becomes 801.
                    if (location.Id_status == EnumStatus.ACTIVE_LOCATION)
                    {
                        updateLocationStatus(treeList, location, EnumStatus.INACTIVE_LOCATION);
                    }
                    else
                    {
                        updateLocationStatus(treeList, location, EnumStatus.ACTIVE_LOCATION);
                    }
                }
                else
                    return;
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_LOCATION_STATUS"));
            }
        }

        /// <summary>
        /// Posts the new status for one location by ChildId and, on a true answer, stores it on the
        /// row with its display text. Example: an active row sent EnumStatus.INACTIVE_LOCATION gets
        /// that Id_status and the inactive text. Because the row object is changed in place,
        /// Refresh is used rather than rebinding the data source.
        /// </summary>
        private async void updateLocationStatus(TreeList treeList, ResponseLocation selectedLocation, int newStatusId)
        {
            if (selectedLocation == null)
                return;
            try
            {
                WarehouseChangedLocationStatus locationStatus = new WarehouseChangedLocationStatus()
                {
                    Id_Location = selectedLocation.ChildId,
                    New_Location_Status_Id = newStatusId
                };

                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location/location-status/update",
                                               JsonConvert.SerializeObject(locationStatus));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // Any value other than ACTIVE_LOCATION is stored as INACTIVE_LOCATION.
                        // ChangeLocationStatus_Click only passes these two.
                        if (newStatusId == EnumStatus.ACTIVE_LOCATION)
                        {
                            selectedLocation.Id_status = EnumStatus.ACTIVE_LOCATION;
                            selectedLocation.Localised_status = ls.GetString("Status_ACTIVE_LOCATION");
                        }
                        else
                        {
                            selectedLocation.Id_status = EnumStatus.INACTIVE_LOCATION;
                            selectedLocation.Localised_status = ls.GetString("Status_INACTIVE_LOCATION");
                        }
                        treeListLocations.Refresh();
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                CustomCatchError cE = new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "updateSerialLot");
                DevExpress.XtraEditors.XtraMessageBox.Show(cE);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses the same permission entry 18 and the same refusal text key as status changes. A Yes
        /// confirmation passes the row to deleteLocation.
        /// </summary>
        private void DeleteLocation_Click(object sender, EventArgs e, TreeList treeList, ResponseLocation location)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 18
               && (_settings.WorkerGroupPermissions[18]?.Bit_value).Value)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("location_DELETE_LOCATION_WARNING");
                args.Buttons = new DialogResult[] { DialogResult.Yes,
                                                    DialogResult.No};
                if (XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    deleteLocation(treeList, location);
                }
                else
                    return;
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_LOCATION_STATUS"));
            }
        }

        /// <summary>
        /// Posts the whole serialised ResponseLocation, not just its id. On a true answer the row
        /// leaves _locationsList. A false answer and a foreign-key error from the service both show
        /// the same "not possible" message, and the row stays.
        /// </summary>
        private async void deleteLocation(TreeList treeList, ResponseLocation selectedLocation)
        {
            if (selectedLocation == null)
                return;
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location/location/delete",
                                               JsonConvert.SerializeObject(selectedLocation));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // Removing the row from the backing list keeps it out of the tree without
                        // a reload, and RefreshDataSource rebinds the tree.
                        _locationsList.Remove(selectedLocation);
                        treeListLocations.RefreshDataSource();
                    }
                    else
                    {
                        // A false answer leaves the row in both the list and the tree.
                        XtraMessageBox.Show(ls.GetString("LocationDeleteNotPossibleMessage"));
                    }

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    // A foreign-key error from the service is matched by its text prefix and shown
                    // as a friendly "cannot delete" message instead.
                    var deleteNotPossibleMessageBeginning = "The DELETE statement conflicted with the REFERENCE constraint";

                    if (errorDetail.eCode.StartsWith(deleteNotPossibleMessageBeginning))
                    {
                        XtraMessageBox.Show(ls.GetString("LocationDeleteNotPossibleMessage"));
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    }

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                CustomCatchError cE = new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "deleteLocation");
                DevExpress.XtraEditors.XtraMessageBox.Show(cE);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only the usage type column is reformatted, and its field name is compared in upper case,
        /// so a field named Usage_type matches. Example: a value of 2 shows the UsageType_SILOS
        /// text and a value of 1 shows the UsageType_COMMISSION text.
        /// </summary>
        private void treeListLocations_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "USAGE_TYPE")
            {
                // The value must be a boxed int. Other values, or a null value, show as empty
                // text.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == (int)1)
                    e.DisplayText = ls.GetString("UsageType_COMMISSION");
                else
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == (int)2)
                    e.DisplayText = ls.GetString("UsageType_SILOS");
                else
                    e.DisplayText = "";
            }
        }
    }
}
