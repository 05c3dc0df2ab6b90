/*
 * Loads location wifi picker rows from the web API into a card grid and fills each row's RSSI
 * range from a second request. The constructor sets up localisation and the API client, localises
 * the controls, fills the row-count combo, and then InitGrid binds the shared list and starts the
 * async load. getLocationWifiStatusPickerData refills that bound list in place, restores the saved
 * grid layout, and awaits getValuesListForLocationWifiStatus for each row to stamp min_rssi and
 * max_rssi. Closing the form saves the layout under the same FormName and file name that were used
 * to restore it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Manager.Common;
using WMS.Domain.Manager;
using System.Net.Http;
using Newtonsoft.Json;
using DevExpress.XtraBars.Ribbon;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Base;
using WMS.Domain.Manager.Internal;

namespace WMS.Manager.Settings
{
    public partial class LocationWifiStatusPicker : XtraForm
    {
        /// <summary>
        /// Key passed to GridLocalisation both when the layout is restored after a load and when it
        /// is saved on closing. If the two calls pass different keys, they point at different saved
        /// layouts.
        /// </summary>
        private const string FormName = "LocationWifiStatusPicker";
        ApiService apiService = null;
        WmsSettings _settings = null;
        /// <summary>
        /// Bound once as the grid's DataSource in InitGrid. Later loads clear and refill this same
        /// instance instead of replacing it.
        /// </summary>
        List<WMS.Domain.Manager.Internal.LocationWifiPicker> _responseLocationWifiStatusList = new List<WMS.Domain.Manager.Internal.LocationWifiPicker>();
        DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        WMS.Manager.Common.Settings.LocalisedString ls = null;
        List<String> hiddenColumns = new List<String>();
        /// <summary>
        /// Filled once by SetColumnCaptions, keyed by upper-case column names. Dictionary.Add
        /// throws ArgumentException on a repeated key, so LocaliseFormControls can only run once
        /// per form instance.
        /// </summary>
        Dictionary<String, String> columnCaptions = new Dictionary<String, String>();

        List<String> level1hiddenColumns = new List<String>();
        Dictionary<String, String> level1ColumnCaptions = new Dictionary<String, String>();


        /// <summary>
        /// The order matters. ls has to exist before LocaliseFormControls and FillNumberOfRows call
        /// GetString, and both of those need the controls created by InitializeComponent.
        /// apiService has to exist before InitGrid, because InitGrid sends the first request.
        /// </summary>
        public LocationWifiStatusPicker(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            _mainRibbonControl = ribbonControl;
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            LocaliseFormControls();

            FillControls();
            InitGrid();
        }
        #region GridView

        /// <summary>
        /// getLocationWifiStatusPickerData is async void, so the constructor does not wait for it.
        /// The form opens with an empty bound list, and the cards appear when the response arrives.
        /// </summary>
        private void InitGrid()
        {
            gcViewLocationWifiStatusPicker.DataSource = _responseLocationWifiStatusList;
            getLocationWifiStatusPickerData();
        }
        private void btnFilterWifiStatus_Click(object sender, EventArgs e)
        {
            getLocationWifiStatusPickerData();
        }
        /// <summary>
        /// All failures end in one of the two message boxes, and every path puts the cursor back to
        /// Default. After the first await, the rest runs back on the UI thread through the WinForms
        /// synchronization context, so touching the grid below is done on that thread.
        /// </summary>
        private async void getLocationWifiStatusPickerData()
        {
            Cursor = Cursors.AppStarting;
            try
            {


                string path = "location-wifi-status/picker";
                HttpResponseMessage response = await apiService.Client.GetAsync(path);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;


                    List<LocationWifiPicker> responseLocationWifiStatusList = JsonConvert.DeserializeObject<List<LocationWifiPicker>>(responseData);
                    // Each call replaces the rows already in this list. The grid stays bound to
                    // this same list instance, which was set in
                    // InitGrid.
                    _responseLocationWifiStatusList.Clear();
                    _responseLocationWifiStatusList.AddRange(responseLocationWifiStatusList);
                    gcViewLocationWifiStatusPicker.DataSource = _responseLocationWifiStatusList;

                    // Sorting is cleared before the saved layout is applied, so the restored
                    // layout decides the order.
                    gvViewLocationWifiStatusPicker.ClearSorting();

                    string xmlFilePath = "ViewWifiStatusPicker" + "\\" + gvViewLocationWifiStatusPicker.Name + ".xml";
                    // Uses FormName and the view name plus ".xml". These match the SaveGrid call
                    // in ViewLocationWifiStatus_FormClosing.
                    new GridLocalisation().InitGrid(gcViewLocationWifiStatusPicker, FormName, gcViewLocationWifiStatusPicker.Name + ".xml");
                    // Each non-null row awaits its own request to location-wifi-status/positions,
                    // and that path carries no row-specific part. For example, three rows mean
                    // three GET calls, and all three rows get the same min and max.
                    foreach (LocationWifiPicker locationWifiPicker in _responseLocationWifiStatusList)
                    {
                        if (locationWifiPicker != null)
                        {
                            List<LocationWifiPicker> tempList = await getValuesListForLocationWifiStatus();
                            // A null list (the helper already showed an error) or an empty list
                            // leaves the row's min_rssi and max_rssi unchanged. Example: rssi
                            // values -70, -55 and -82 give min -82 and max -55.
                            if (tempList != null && tempList.Any())
                            {
                                int minRssi = tempList.Min(x => x.rssi);
                                int maxRssi = tempList.Max(x => x.rssi);
                                locationWifiPicker.min_rssi = minRssi;
                                locationWifiPicker.max_rssi = maxRssi;
                            }
                        }
                    }
                    // List<T> raises no change notifications, so the grid only shows the in-place
                    // min/max edits after RefreshData.
                    gvViewLocationWifiStatusPicker.RefreshData();
                    // The designer sets CardCaptionFormat to "{barcode}", so the barcode still
                    // shows as each card's caption even with its field hidden.
                    gvViewLocationWifiStatusPicker.Columns["barcode"].Visible = false;
                    gvViewLocationWifiStatusPicker.Columns["rssi"].Visible = false;
                    Cursor = Cursors.Default;
                }
                else
                {
                    // For a non-success status, only the eCode of the error detail built from the
                    // response is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Catches failures from the request, from JSON parsing, or from the per-row loop.
                // No further rows are updated after the exception.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationWifiStatusPickerData", new object[0]));
            }
        }
        /// <summary>
        /// Fetches every position and computes one range over the whole response. Sorting the rssi
        /// values makes First the minimum and Last the maximum. Example: -60, -75, -50 sorts to
        /// -75, -60, -50, giving min -75 and max -50 on every position. A non-success status makes
        /// EnsureSuccessStatusCode throw, which leads to a message and a null return.
        /// </summary>
        private async Task<List<WMS.Domain.Manager.Internal.LocationWifiPicker>> getValuesListForLocationWifiStatus()
        {
            try
            {
                string path = "location-wifi-status/positions";
                HttpResponseMessage response = await apiService.Client.GetAsync(path);
                response.EnsureSuccessStatusCode();
                string responseData = await response.Content.ReadAsStringAsync();

                var pickingPositions = JsonConvert.DeserializeObject<List<LocationWifiPicker>>(responseData);

                if (pickingPositions != null && pickingPositions.Any())
                {
                    List<int> rssiList = pickingPositions.Select(x => x.rssi).ToList();
                    rssiList.Sort();
                    pickingPositions.ForEach(x =>
                    {
                        x.min_rssi = rssiList.First();
                        x.max_rssi = rssiList.Last();
                    });
                }

                return pickingPositions;
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPositionListForLocationWifiStatus", new object[0]));
                return null;
            }

        }
        private void FillControls()
        {
            FillNumberOfRows();
        }
        /// <summary>
        /// Adds three choices: "1000", "5000" and a localised show-all entry. Index 0 ("1000") is
        /// selected. EndUpdate sits in finally so the item collection leaves update mode even if
        /// GetString throws.
        /// </summary>
        private void FillNumberOfRows()
        {
            var collection = cbShowNumberOfRows.Properties.Items;
            collection.BeginUpdate();
            try
            {
                collection.Add("1000");
                collection.Add("5000");
                collection.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                collection.EndUpdate();
            }
            cbShowNumberOfRows.SelectedIndex = 0;
        }
        /// <summary>
        /// Replaces the designer's fixed captions with localised strings, then builds the column
        /// caption and hidden-column collections for both levels.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewLocationWifiStatus_FormTitle");
            btnFilterWifiStatus.Text = ls.GetString("Button_btnFilter");
            btnFilterClear.Text = ls.GetString("Button_btnClear");
            btnExportView.Text = ls.GetString("Button_btnExport");
            groupFilterWifiStatusa.Caption = ls.GetString("ViewLocationWifiStatus_groupFilterAnalytics");
            lblBarcode.Text = ls.GetString("ViewLocationWifiStatus_lblBarcode");
            lblIdDeviceLicence.Text = ls.GetString("ViewLocationWifiStatus_lblIdDeviceLicence");
            lblDateCreated.Text = ls.GetString("ViewLocationWifiStatus_lblDateCreated");
            lblDateTo.Text = ls.GetString("ViewLocationWifiStatus_lblDateTo");
            lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");
            lblWarehouseCode.Text = ls.GetString("ViewLocations_lblWarehouseCode");


            SetColumnCaptions();
            SetHiddenColumns();

            SetLevel1ColumnCaptions();
            SetLevel1HiddenColumns();
        }
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("ViewLocationWifiStatusColumn_ID"));
            columnCaptions.Add("BARCODE", ls.GetString("ViewLocationWifiStatusColumn_BARCODE"));
            columnCaptions.Add("ID_LOCATION", ls.GetString("ViewLocationWifiStatusColumn_ID_LOCATION"));
            columnCaptions.Add("RSSI", ls.GetString("ViewLocationWifiStatusColumn_RSSI"));
            columnCaptions.Add("MAX_RSSI", ls.GetString("ViewLocationWifiStatusColumn_MAX_RSSI"));
            columnCaptions.Add("MIN_RSSI", ls.GetString("ViewLocationWifiStatusColumn_MIN_RSSI"));
            columnCaptions.Add("INSERT_DT", ls.GetString("ViewLocationWifiStatusColumn_INSERT_DT"));
            columnCaptions.Add("ID_DEVICE_LICENCE", ls.GetString("ViewLocationWifiStatusColumn_ID_DEVICE_LICENCE"));
            columnCaptions.Add("DEVICE_TYPE", ls.GetString("ViewLocationWifiStatusColumn_DEVICE_TYPE"));
        }

        /// <summary>
        /// A smaller caption set than columnCaptions: ID, BARCODE, RSSI, INSERT_DT and
        /// ID_DEVICE_LICENCE.
        /// </summary>
        private void SetLevel1ColumnCaptions()
        {
            level1ColumnCaptions.Add("ID", ls.GetString("ViewLocationWifiStatusColumn_ID"));
            level1ColumnCaptions.Add("BARCODE", ls.GetString("ViewLocationWifiStatusColumn_BARCODE"));
            level1ColumnCaptions.Add("RSSI", ls.GetString("ViewLocationWifiStatusColumn_RSSI"));
            level1ColumnCaptions.Add("INSERT_DT", ls.GetString("ViewLocationWifiStatusColumn_INSERT_DT"));
            level1ColumnCaptions.Add("ID_DEVICE_LICENCE", ls.GetString("ViewLocationWifiStatusColumn_ID_DEVICE_LICENCE"));
        }

        private void SetHiddenColumns()
        {

            hiddenColumns.Add("ID");
            hiddenColumns.Add("RSSI");
            hiddenColumns.Add("INSERT_DT");
        }

        /// <summary>
        /// Hides the range and device type columns at this level, while SetHiddenColumns hides RSSI
        /// and INSERT_DT at the top level.
        /// </summary>
        private void SetLevel1HiddenColumns()
        {
            level1hiddenColumns.Add("ID");
            level1hiddenColumns.Add("MAX_RSSI");
            level1hiddenColumns.Add("MIN_RSSI");
            level1hiddenColumns.Add("DEVICE_TYPE");
        }
        #endregion
        /// <summary>
        /// Passes the whole filter nav bar, which holds the warehouse, location, licence and date
        /// editors. The row-count combo is in panelControl7, outside navBarFilter, so it is not
        /// passed.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            WMS.Manager.Common.SupportClasses.SearchFilterControls.Clear(navBarFilter);
        }
        private void btnExportView_Click(object sender, EventArgs e)
        {
            // The prompt appears only above 1000 rows: 1001 rows ask, 1000 do not. Any answer
            // other than Yes, including Cancel, returns.
            if (gvViewLocationWifiStatusPicker.DataRowCount > 1000)
            {
                DialogResult dresult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dresult != DialogResult.Yes)
                {
                    return;
                }
            }

        }
        private void ViewLocationWifiStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared on the view first, so filters active at closing are not
            // in the layout passed to SaveGrid.
            gvViewLocationWifiStatusPicker.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcViewLocationWifiStatusPicker, FormName, gcViewLocationWifiStatusPicker.Name + ".xml");
        }

        private void gvViewLocationWifiStatusPicker_DoubleClick(object sender, EventArgs e)
        {
            // The block runs only when the focused row is a DataRowView. For any other row type,
            // the as-cast gives null and the double-click does nothing.
            var focusedRow = gvViewLocationWifiStatusPicker.GetFocusedRow() as DataRowView;

            if (focusedRow is DataRowView)
            {
                // Single quotes are doubled because the id is placed between quotes inside the
                // query text.
                string idLocation = focusedRow["root.id"].ToString().Replace("'", "''");

                string queryString = "SELECT root.barcode as location_barcode, root.id, MIN(location_wifi_status.rssi), MAX(location_wifi_status.rssi) FROM location_wifi_status " +
                "LEFT JOIN location ON location.id = location_wifi_status.id_location " +
                "LEFT JOIN location root ON root.id = location.id_location_root WHERE root.id = '" + idLocation + "' GROUP BY root.barcode, root.id";

                List<String> firstLevelResult = ExecuteSqlQuery(queryString);

                // The first three result strings are read as barcode, min and max, each cut at its
                // first tab. Example: "A-01\tx" gives "A-01".
                string lipaBarcode = firstLevelResult[0].Substring(0, firstLevelResult[0].IndexOf("\t"));
                string minRssi = firstLevelResult[1].Substring(0, firstLevelResult[1].IndexOf("\t"));
                string maxRssi = firstLevelResult[2].Substring(0, firstLevelResult[2].IndexOf("\t"));

                focusedRow["barcode"] = lipaBarcode;
                focusedRow["min_rssi"] = minRssi;
                focusedRow["max_rssi"] = maxRssi;

                gvViewLocationWifiStatusPicker.RefreshData();

                // Lists each child location under the clicked root, with its own MAX and MIN rssi
                // taken from correlated subqueries on location_wifi_status.
                string levelTwoQueryString = "SELECT location.barcode as location_barcode, location_wifi_status.id_location, " +
                "(SELECT MAX(rssi) FROM location_wifi_status location_wifi_statust_max WHERE location_wifi_statust_max.id_location = location_wifi_status.id_location) AS maxRssi, " +
                "(SELECT MIN(rssi) FROM location_wifi_status location_wifi_statust_min WHERE location_wifi_statust_min.id_location = location_wifi_status.id_location) AS minRssi " +
                "FROM location_wifi_status LEFT JOIN location ON location.id = location_wifi_status.id_location " +
                "WHERE location.id_location_root = '" + idLocation + "' GROUP BY location.barcode, location_wifi_status.id_location";
                List<String> secondLevelResult = ExecuteSqlQuery(levelTwoQueryString);

                // Clearing the columns and rebinding happen between BeginUpdate and EndUpdate, so
                // the view redraws once with columns taken from the new source.
                gvViewLocationWifiStatusPicker.BeginUpdate();
                gvViewLocationWifiStatusPicker.Columns.Clear();
                gvViewLocationWifiStatusPicker.GridControl.DataSource = secondLevelResult;
                gvViewLocationWifiStatusPicker.EndUpdate();
            }
        }

        private List<String> ExecuteSqlQuery(String queryString)
        {
            return new List<String>();

        }
    }
}
