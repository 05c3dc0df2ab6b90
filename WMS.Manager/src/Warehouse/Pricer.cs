/*
 * Shows warehouse locations as an editable tree, and also sends a flash request to an external
 * label service whose address and credentials come from settings. The constructor builds the
 * localised strings, column captions and hidden-column list before the first load. It then creates
 * the service client, applies the saved grid layout and starts an unfiltered search.
 * getLocationData fetches locations from "location/search", localises their status, binds them as
 * a parent/child tree and renames or hides columns. Double-clicking a row opens EditLocation and
 * copies the accepted values back into the bound record. On closing, the grid layout is saved.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using WMS.Manager.Common;
using WMS.Manager.Common.ExcelReader;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Warehouse;
using DevExpress.XtraCharts.Native;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Net.Http.Formatting;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Internal;
using System.Data;
using static DevExpress.XtraPrinting.ExportOptions;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Warehouse
{
    public partial class Pricer : DevExpress.XtraEditors.XtraForm
    {
        #region Constants

        /// <summary>
        /// Key for the saved grid layout in InitGrid and SaveGrid; getLocationData builds its
        /// layout path from the literal "Pricer\\", so the two must be kept in step by hand.
        /// </summary>
        private const string FormName = "Pricer";

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// Created in the constructor with the warehouse service path; the "location/search" and
        /// "location/importRange" requests are relative to it.
        /// </summary>
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Stays null until the first successful search, then each search replaces it whole; it is
        /// the tree's data source, so double-click edits change these same objects.
        /// </summary>
        private List<ResponseLocation> _locationsList = null;
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Built from _settings.CInfo before any control exists, because every caption, status text
        /// and message on the form is looked up through it.
        /// </summary>
        private LocalisedString ls = null;
        /// <summary>
        /// Upper-case column keys filled once by SetHiddenColumns and handed to
        /// RenameAndHideColumns after every load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Filled once by SetColumnCaptions; Dictionary.Add throws on a duplicate key, so filling
        /// it a second time would fail.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// The order matters: ls must exist before LocaliseFormControls, InitializeComponent must
        /// run before controls are touched, and InitGrid must bind a list before getLocationData
        /// replaces it.
        /// </summary>
        public Pricer(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            LocaliseFormControls();
            // Both ConnectToAPI and getLocationData are async void, so the constructor returns as
            // soon as each reaches its first await, and the form can show before either request
            // finishes.
            ConnectToAPI();
            FillControls();
            InitGrid();
            getLocationData(ParseFilterQueryForUrl());
        }

        #endregion Constructors

        #region Private Methods (Functions)
        void FillControls()
        {
        }

    /// <summary>
    /// Request body for the flash call; the lower-case property names are serialized as written and
    /// form the JSON field names.
    /// </summary>
    public class ApiPublicCoreV1FlashItems
        {
            public ApiPublicCoreV1FlashConfiguration configuration { get; set; } = null;
            public System.Collections.Generic.List<string> itemIds { get; set; } = null;
        }

        /// <summary>
        /// Reads the address and credentials, builds a client with Basic authentication and posts a
        /// fixed flash configuration for a fixed list of item ids. A new HttpClient is made on
        /// every call.
        /// </summary>
        private async void ConnectToAPI()
        {            
            // The Pricer's address and login are in Settings.config.
            string url = _settings.GetSettings("PricerAddress");
            string username = _settings.GetProtectedSetting("PricerUsername");
            string password = _settings.GetProtectedSetting("PricerPassword");

            // SecurityProtocol is a static setting, so every later connection in the process uses
            // TLS 1.2, including those made through apiService.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpClient pricerClient = new HttpClient();
            pricerClient.BaseAddress = new Uri(url);
            // Basic credentials are "username:password" in ASCII, Base64-encoded; for example
            // "a:b" becomes "YTpi". Characters outside ASCII turn into '?'.
            byte[] byteArray = Encoding.ASCII.GetBytes(username + ":" + password);
            pricerClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));
            // The Date header is fixed once, at the local time this client is created.
            pricerClient.DefaultRequestHeaders.Date = DateTime.Now;
            pricerClient.DefaultRequestHeaders.Accept.Clear();
            pricerClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // These values are sent exactly as written, with no check here.
            ApiPublicCoreV1FlashConfiguration config = new ApiPublicCoreV1FlashConfiguration { duration=4, flashType=10, realTime=true };
            // Sixteen item ids, sent in the order they are added.
            List<string> items = new List<string>();
            items.Add("Krog1");
            items.Add("Krog2");
            items.Add("Krog3");
            items.Add("Krog4");
            items.Add("Krog5");
            items.Add("Krog6");
            items.Add("Krog7");
            items.Add("Krog8");
            items.Add("Krog9");
            items.Add("Krog10");
            items.Add("Krog11");
            items.Add("Krog12");
            items.Add("Krog13");
            items.Add("Krog14");
            items.Add("Krog15");
            items.Add("Vrh");

            ApiPublicCoreV1FlashItems flash = new ApiPublicCoreV1FlashItems
            {
                configuration = config,
                itemIds = items
            };
            // The relative path is joined to BaseAddress by Uri rules: unless the configured
            // address ends with a slash, its last path segment is replaced instead of extended.
            HttpResponseMessage response = await pricerClient.PostAsJsonAsync("core/v1/flash/items", flash);
            // A response that is not a success is dropped without any message to the user.
            if (response.IsSuccessStatusCode)
            {
                string responseData = response.Content.ReadAsStringAsync().Result;
                ApiPublicCoreV1LabelResponse requestId = JsonConvert.DeserializeObject<ApiPublicCoreV1LabelResponse>(responseData);
                int r = requestId.requestId;
            }

        }

        private void InitGrid()
        {
            // Binding an empty list first lets the columns exist, so the saved layout in
            // FormName/treeListLocations.xml can be applied to them.
            treeListLocations.DataSource = new List<ResponseLocation>();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(treeListLocations, FormName, treeListLocations.Name + ".xml");
        }

        private void fillTree()
        {
            treeListLocations.DataSource = _locationsList;
            // Rows are linked by matching a row's ParentId to another row's ChildId. A ParentId
            // that matches no ChildId puts that row at root level.
            treeListLocations.ParentFieldName = "ParentId";
            treeListLocations.KeyFieldName = "ChildId";
            treeListLocations.ExpandAll();
            // AllNodesCount counts every node, including those under collapsed parents; it is
            // shown as the ribbon's row count.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, treeListLocations.AllNodesCount);
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            getLocationData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Always returns an empty string, so the search path is just "location/search" and the
        /// filter panel has no effect on the request.
        /// </summary>
        string ParseFilterQueryForUrl()
        {
            string queryParameters = "";


            return queryParameters;
        }

        /// <summary>
        /// Sets the busy cursor, gets and deserializes the list, and localises statuses. It then
        /// binds the tree and applies captions and hidden columns. Every branch, including the
        /// exception path, puts the cursor back to Default.
        /// </summary>
        private async void getLocationData(string parametersUrl)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("location/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseLocationList responseLocationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    // A null body gives an empty list, but a response whose LocationsList is null
                    // still leaves _locationsList null, which the next check covers.
                    if (responseLocationList != null)
                        _locationsList = responseLocationList.LocationsList;
                    else
                        _locationsList = new List<ResponseLocation>();
                    if (_locationsList != null)
                    {
                        for (int i = 0; i < _locationsList.Count; i++)
                        {
                            // Only the active and inactive location statuses get a text; rows with
                            // any other status keep the Localised_status they arrived with.
                            if (_locationsList[i].Id_status == EnumStatus.ACTIVE_LOCATION)
                                _locationsList[i].Localised_status = ls.GetString("Status_ACTIVE_LOCATION");
                            else if (_locationsList[i].Id_status == EnumStatus.INACTIVE_LOCATION)
                                _locationsList[i].Localised_status = ls.GetString("Status_INACTIVE_LOCATION");
                        }
                    }
                    fillTree();
                    string xmlFilePath = "Pricer\\" + treeListLocations.Name + ".xml";
                        GridLocalisation gridLocalisation = new GridLocalisation();
                        // Runs after fillTree because binding recreates columns, which would undo
                        // earlier renaming and hiding.
                        gridLocalisation.RenameAndHideColumns(treeListLocations, columnCaptions, hiddenColumns, xmlFilePath);
                    Cursor = Cursors.Default;
                }
                else
                {
                    // For an HTTP failure, only the error code from the deserialized detail is
                    // shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationData"));
            }
        }

        #endregion Private Methods (Functions)

        void LocaliseFormControls()
        {
            this.Text = ls.GetString("Pricer_FormTitle");
            btnFilter.Text = ls.GetString("Pricer_btnFilter");
            btnClear.Text = ls.GetString("Pricer_btnClear");
            btnExport.Text = ls.GetString("Pricer_btnExport");
            btnNewLocation.Text = ls.GetString("Pricer_btnNewLocation");

            // Fills the caption and hidden-column collections that getLocationData applies after
            // each load, so it must run before the first search.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        void SetColumnCaptions()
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
        }

        void SetHiddenColumns()
        {
            // The key columns are hidden though the tree still needs them; ParentFieldName and
            // KeyFieldName use them to build the hierarchy.
            hiddenColumns.Add("CHILDID");
            hiddenColumns.Add("PARENTID");
            hiddenColumns.Add("ALTERNATE_CODE");
            hiddenColumns.Add("ID_LOCATION_TYPE");
            hiddenColumns.Add("ID_STATUS");
        }

        private void btnNewLocation_Click(object sender, EventArgs e)
        {
            // Each click posts the same flash request again through a newly built client.
            ConnectToAPI();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only clears the filter controls; the tree keeps its rows until Filter is clicked.
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Above 1000 nodes the user must answer Yes; No or Cancel stops the export. At exactly
            // 1000 nodes there is no prompt.
            if (treeListLocations.AllNodesCount > 1000)
            {
                const string message = "TooManyRowsToPrint";
                DialogResult dialogResult = XtraMessageBox.Show(ls.GetString(message), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dialogResult != DialogResult.Yes)
                    return;    
            }
            
            var gridExporter = new GridExporter();
            gridExporter.ShowPreviewTree(treeListLocations, this.Name);
        }

        private void btnImportLocations_Click(object sender, EventArgs e)
        {
            // Asks for an Excel file, maps each row of the first table to an ImportLocation by
            // column name, and sends the list to the server.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            Cursor = Cursors.WaitCursor;
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx;*.xls";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet dataSet = new ExcelReadData().ReturnData(openFileDialog.FileName);
                    // A workbook with no tables or no rows sends nothing and shows no message.
                    if (dataSet.Tables.Count > 0)
                    {
                        DataTable dataTable = dataSet.Tables[0];
                        if (dataTable.Rows.Count > 0)
                        {
                            List<ImportLocation> importLocationList = new List<ImportLocation>();
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                ImportLocation existing = new ImportLocation();
                                existing.LocationCode = DataRowHelper.GetStringFromDataRow(dataTable.Rows[i], "LOKACIJA");
                                existing.ParentCode = DataRowHelper.GetStringFromDataRow(dataTable.Rows[i], "SKLADISCE");
                                existing.Name = DataRowHelper.GetStringFromDataRow(dataTable.Rows[i], "NAZIV");
                                existing.Barcode = DataRowHelper.GetStringFromDataRow(dataTable.Rows[i], "KODA");
                                existing.Alternate_code = DataRowHelper.GetStringFromDataRow(dataTable.Rows[i], "KODA2");
                                // A missing TIP defaults to type 1 and a missing STATUS defaults
                                // to an active location. UTEZ stays null when absent.
                                existing.Id_location_type = !DataRowHelper.GetIntNullableFromDataRow(dataTable.Rows[i], "TIP").HasValue ? 1 : DataRowHelper.GetIntFromDataRow(dataTable.Rows[i], "TIP");
                                existing.Id_status = !DataRowHelper.GetIntNullableFromDataRow(dataTable.Rows[i], "STATUS").HasValue ? EnumStatus.ACTIVE_LOCATION : DataRowHelper.GetIntFromDataRow(dataTable.Rows[i], "STATUS");
                                existing.Weight = DataRowHelper.GetIntNullableFromDataRow(dataTable.Rows[i], "UTEZ");
                                // Rows with no LOKACIJA value are skipped, so the list may end up
                                // empty and is still posted.
                                if (!string.IsNullOrEmpty(existing.LocationCode))
                                    importLocationList.Add(existing);
                            }
                            ImportLocationRange(importLocationList);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from reading the file, and from mapping its rows, are shown here with
                    // the exception text.
                    XtraMessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The server answers with a list of messages. An empty list means the import completed
        /// with nothing to report; otherwise the messages are shown one per line. The tree is not
        /// reloaded afterwards.
        /// </summary>
        private async void ImportLocationRange(List<ImportLocation> importLocationList)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location/importRange", importLocationList);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var errorList = JsonConvert.DeserializeObject<List<string>>(responseData);
                    if (errorList.Count > 0)
                        XtraMessageBox.Show(String.Join(Environment.NewLine, errorList.ToArray()));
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "ImportLocationRange"));
            }
        }

        private void Pricer_Activated(object sender, EventArgs e)
        {
            // The ribbon is shared with other forms, so each activation writes this form's node
            // count back into it.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, treeListLocations.AllNodesCount);
        }

        private void treeListLocations_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                TreeList tl = sender as TreeList;
                // The hit test uses the current mouse position. A double-click on a header, blank
                // area or filter row has no node and is ignored.
                TreeListHitInfo info = tl.CalcHitInfo(tl.PointToClient(MousePosition));
                if (info.Node != null)
                {
                    ResponseLocation result = (ResponseLocation)tl.GetDataRecordByNode(info.Node);
                    // ChildId and ParentId map to location_id and Parent_location_id, so the edit
                    // dialog gets the same key that links the tree.
                    Domain.Manager.Internal.Location selectedEntry = new Domain.Manager.Internal.Location
                    {
                        location_id = result.ChildId,
                        name = result.Name,
                        code = result.Code,
                        barcode = result.Barcode,
                        Weight = result.Weight,
                        sync_with_erp = result.Sync_with_erp,
                        Id_location_type = result.Id_location_type,
                        Parent_location_id = result.ParentId
                    };

                    EditLocation editLocation = new EditLocation(_settings, selectedEntry);
                    // On OK, the fields are read back from selectedEntry, plus the dialog's
                    // description, into the bound record, and only that node is redrawn. ParentId
                    // and status are not copied back, so a parent change shows only after the next
                    // search. Cancel leaves the row as it was.
                    if (editLocation.ShowDialog() == DialogResult.OK)
                    {
                        result.Name = selectedEntry.name;
                        result.Code = selectedEntry.code;
                        result.Barcode = selectedEntry.barcode;
                        result.Weight = selectedEntry.Weight;
                        result.Sync_with_erp = selectedEntry.sync_with_erp;
                        result.Id_location_type = selectedEntry.Id_location_type;
                        result.Location_description = editLocation._locationDescription;
                        treeListLocations.RefreshNode(info.Node);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void Pricer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before saving, so the stored layout does not bring back
            // the user's auto-filter values next time.
            treeListLocations.ClearColumnsFilter();
            var gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(treeListLocations, FormName, treeListLocations.Name + ".xml");
        }
    }
}
