/*
 * Shows one summary row per location barcode for Wi-Fi status readings and lets each row expand
 * into the individual position readings for that barcode. The constructor localises captions,
 * fills the row-count combo and sets today's date range, then loads data at once; the filter
 * button, or Enter through AcceptButton, reloads it. ParseFilterQueryForUrl turns the filter
 * controls into a query string for the search endpoint. For each summary row,
 * getPositionListForLocationWifiStatus is called with ParseFilterQueryForMasterRowUrl to fetch its
 * positions. Those positions fill min/max RSSI on the summary and, through the master-row events,
 * feed the detail grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class LocationWifiStatus : XtraForm
    {

        /// <summary>
        /// Built in the constructor with the master-data service path; every request below goes
        /// through its Client with a relative path.
        /// </summary>
        private ApiService apiService = null;
        private WmsSettings _settings = null;

        /// <summary>
        /// Null until the first successful search; it then holds the deduplicated rows that are
        /// bound to the grid.
        /// </summary>
        private List<LocationWifiChart> _responseLocationWifiStatusList = null;

        private RibbonControl _mainRibbonControl = null;

        private LocalisedString ls = null;
        /// <summary>
        /// Caption and hidden-column sets for the top-level grid, and the "level1" sets for the
        /// expanded position grids; all four are filled once by LocaliseFormControls.
        /// </summary>
        List<String> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        List<String> level1hiddenColumns = new List<string>();
        Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();
        private const string FormName = "LocationWifiStatus";
        private const string INSERT_DT = "insert_dt";
        #region Functions - initialization

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before anything touches
        /// them. FillControls must select a row-count item before InitGrid builds a query. SetTime
        /// must seed the date pickers so the first load is limited to today.
        /// </summary>
        public LocationWifiStatus(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            _mainRibbonControl = ribbonControl;

            InitializeComponent();            
            // Created after the settings are stored and before InitGrid, which sends the first
            // request through it.
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");

            LocaliseFormControls();
            FillControls();
            SetTime();
            InitGrid();
        }

        /// <summary>
        /// Seeds the range with the whole current day, e.g. 00:00:00 to 23:59:59 on the same date.
        /// </summary>
        void SetTime()
        {
            DateTime currentTime = DateTime.Now;
            DateTime storageTo = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 23, 59, 59);
            DateTime storageFrom = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 0, 0, 0);
            dateCreatedPicker.DateTime = storageFrom;
            dateToPicker.DateTime = storageTo;
        }

        /// <summary>
        /// Binding the still-null list first gives the grid an empty source;
        /// getLocationWifiStatusData is async void, so the constructor continues as soon as the
        /// request is awaited.
        /// </summary>
        private void InitGrid()
        {
            gcViewLocationWifiStatus.DataSource = _responseLocationWifiStatusList;
            getLocationWifiStatusData(ParseFilterQueryForUrl());
        }

        private void btnFilterWifiStatus_Click(object sender, EventArgs e)
        {
            getLocationWifiStatusData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Builds the search query from whichever filters are filled in; empty or whitespace-only
        /// text boxes add nothing. Each key is added at most once per call, so Dictionary.Add
        /// cannot throw on a duplicate.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            var hasdateTime = "yyyy-MM-dd HH:mm:ss";
            Dictionary<string, string> filterParameters = new Dictionary<string, string>();
            // Tag holds the Location picked in the search dialog; its location_id is sent as the
            // warehouse filter.
            if (txtWarehouseCode.Tag != null) filterParameters.Add("warehouseId=", ((Location)txtWarehouseCode.Tag).location_id.ToString());
            if (!String.IsNullOrEmpty(txtBarcode.Text.Trim())) filterParameters.Add("barcode=", txtBarcode.Text.Trim());
            if (!String.IsNullOrEmpty(txtIdDeviceLicence.Text.Trim())) filterParameters.Add("idLocation=", txtIdDeviceLicence.Text.Trim());
            if (!String.IsNullOrEmpty(txtIdDeviceLicence.Text.Trim())) filterParameters.Add("idDeviceLicence=", txtIdDeviceLicence.Text.Trim());
            
            // The pickers allow a time to be picked, but the query always widens to whole days,
            // e.g. 15 March 14:30 as the "to" value becomes 15 March 23:59:59.
            if (dateToPicker.EditValue != null)
            {
                DateTime storageTo = (DateTime)dateToPicker.EditValue;
                storageTo = new DateTime(storageTo.Year, storageTo.Month, storageTo.Day, 23, 59, 59);
                filterParameters.Add("toDate=", storageTo.ToString(hasdateTime));
            }

            if (dateCreatedPicker.EditValue != null)
            {
                DateTime storageFrom = (DateTime)dateCreatedPicker.EditValue;
                storageFrom = new DateTime(storageFrom.Year, storageFrom.Month, storageFrom.Day, 0, 0, 0);
                filterParameters.Add("fromDate=", storageFrom.ToString(hasdateTime));
            }

            // Items are 1000, 5000 and a localised "show all" entry last; picking the last one
            // (index 2 of 3) sends no rowCount, leaving the server's default in place. This relies
            // on FillNumberOfRows having set SelectedIndex, or SelectedItem would be null.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1) filterParameters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            // The string goes straight onto "location-wifi-status/search" with no separator added
            // here, so getParameterString is what must produce a valid query suffix.
            return UriFriendly.getParameterString(filterParameters);
        }

        /// <summary>
        /// Same date handling as ParseFilterQueryForUrl, but it filters only by one barcode and the
        /// date range; warehouse, licence and row count are left out.
        /// </summary>
        private string ParseFilterQueryForMasterRowUrl(string barcode)
        {
            var hasdateTime = "yyyy-MM-dd HH:mm:ss";
            Dictionary<string, string> filterParameters = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(barcode)) filterParameters.Add("barcode=", barcode);

            if (dateToPicker.EditValue != null)
            {
                DateTime storageTo = (DateTime)dateToPicker.EditValue;
                storageTo = new DateTime(storageTo.Year, storageTo.Month, storageTo.Day, 23, 59, 59);
                filterParameters.Add("toDate=", storageTo.ToString(hasdateTime));
            }

            if (dateCreatedPicker.EditValue != null)
            {
                DateTime storageFrom = (DateTime)dateCreatedPicker.EditValue;
                storageFrom = new DateTime(storageFrom.Year, storageFrom.Month, storageFrom.Day, 0, 0, 0);
                filterParameters.Add("fromDate=", storageFrom.ToString(hasdateTime));
            }

            return UriFriendly.getParameterString(filterParameters);
        }

        /// <summary>
        /// Fetches summary rows, then queries positions once per row to fill min/max RSSI. Every
        /// exit path resets the cursor and hides the loading panel, including the catch.
        /// </summary>
        private async void getLocationWifiStatusData(string parametersUrl)
        {
            Cursor = Cursors.AppStarting;
            gvViewLocationWifiStatus.ShowLoadingPanel();
            try
            {
                var response = await apiService.Client.GetAsync("location-wifi-status/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    
                    List<LocationWifiChart> responseLocationWifiStatusList = JsonConvert.DeserializeObject<List<LocationWifiChart>>(responseData);
                    // Keeps only the first row for each barcode in arrival order, so rows with
                    // barcodes A, B, A become A (the first one) and B.
                    _responseLocationWifiStatusList = responseLocationWifiStatusList.GroupBy(item => item.barcode).Select(group => group.First()).ToList();
                    gcViewLocationWifiStatus.DataSource = _responseLocationWifiStatusList;
                    
                    // Layout, captions and hidden columns are applied again after every load,
                    // because the grid can rebuild its columns when the data source is replaced.
                    gvViewLocationWifiStatus.ClearSorting();
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewLocationWifiStatus);
                    string xmlFilePath = "ViewWifiStatus\\" + gvViewLocationWifiStatus.Name + ".xml";
                    new GridLocalisation().InitGrid(gcViewLocationWifiStatus, FormName, gcViewLocationWifiStatus.Name + ".xml");
                    new GridLocalisation().RenameAndHideColumns(gvViewLocationWifiStatus, columnCaptions, hiddenColumns, xmlFilePath);
                    gvViewLocationWifiStatus.TopRowIndex = 0;
                    // Indexes the column by the field name "insert_dt"; the row type must expose
                    // that field or this lookup fails and the catch shows an error.
                    gvViewLocationWifiStatus.Columns[INSERT_DT].DisplayFormat.FormatType = FormatType.DateTime;
                    gvViewLocationWifiStatus.Columns[INSERT_DT].DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
                    // Requests run one after another, so load time grows with the number of
                    // barcodes; the grid is already bound and is redrawn by RefreshData after the
                    // loop.
                    foreach (LocationWifiChart locationWifiChart in _responseLocationWifiStatusList)
                    {
                        if (locationWifiChart == null)
                        {
                            continue;
                        }
                        var tempList = await getPositionListForLocationWifiStatus(ParseFilterQueryForMasterRowUrl(locationWifiChart.barcode));
                        if (tempList != null && tempList.Any())
                        {
                            // For readings with rssi -70, -55 and -62 this stores min_rssi -70 and
                            // max_rssi -55; rows whose positions come back empty or null keep
                            // their values from the server.
                            int minRssi = tempList.Min(x => x.rssi);
                            int maxRssi = tempList.Max(x => x.rssi);
                            locationWifiChart.min_rssi = minRssi;
                            locationWifiChart.max_rssi = maxRssi;
                        }
                    }
                    gvViewLocationWifiStatus.RefreshData();
                    Cursor = Cursors.Default;
                    gvViewLocationWifiStatus.HideLoadingPanel();
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvViewLocationWifiStatus.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvViewLocationWifiStatus.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationWifiStatusData"));
            }
        }

        /// <summary>
        /// Returns the deserialized positions, or null after showing a message box when the request
        /// fails or returns a non-success status. EnsureSuccessStatusCode turns a bad status into
        /// an exception so that one catch handles both cases, and every caller checks for null.
        /// </summary>
        private async Task<List<LocationWifiChart>> getPositionListForLocationWifiStatus(string parametersUrl)
        {
            try
            {
                var response = await apiService.Client.GetAsync("location-wifi-status/positions" + parametersUrl);
                response.EnsureSuccessStatusCode();

                var responseData = await response.Content.ReadAsStringAsync();
                List<LocationWifiChart> pickingPositions = JsonConvert.DeserializeObject<List<LocationWifiChart>>(responseData);

                return pickingPositions;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPositionListForLocationWifiStatus"));
                return null;
            }
        }

        private void FillControls()
        {           
            FillNumberOfRows();
        }

        /// <summary>
        /// BeginUpdate/EndUpdate batch the three adds, and finally makes sure updates resume even
        /// if a localised string lookup throws.
        /// </summary>
        private void FillNumberOfRows()
        {
            ComboBoxItemCollection ci = cbShowNumberOfRows.Properties.Items;
            ci.BeginUpdate();
            try
            {
                ci.Add("1000");
                ci.Add("5000");
                ci.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                ci.EndUpdate();
            }
            // Index 0 (1000 rows) is the default; ParseFilterQueryForUrl needs a selection here
            // before its first run.
            cbShowNumberOfRows.SelectedIndex = 0;
        }


        /// <summary>
        /// The caption and hidden-column setters use Dictionary.Add and List.Add, so this must run
        /// only once per form instance or the caption dictionaries throw on duplicate keys.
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

        private void SetLevel1ColumnCaptions()
        {
            level1ColumnCaptions.Add("ID", ls.GetString("ViewLocationWifiStatusColumn_ID"));
            level1ColumnCaptions.Add("BARCODE", ls.GetString("ViewLocationWifiStatusColumn_BARCODE"));
            level1ColumnCaptions.Add("ID_LOCATION", ls.GetString("ViewLocationWifiStatusColumn_ID_LOCATION"));
            level1ColumnCaptions.Add("RSSI", ls.GetString("ViewLocationWifiStatusColumn_RSSI"));
            level1ColumnCaptions.Add("INSERT_DT", ls.GetString("ViewLocationWifiStatusColumn_INSERT_DT"));
            level1ColumnCaptions.Add("ID_DEVICE_LICENCE", ls.GetString("ViewLocationWifiStatusColumn_ID_DEVICE_LICENCE"));
        }

        /// <summary>
        /// Top-level grid: the individual reading columns (ID, RSSI, INSERT_DT) are hidden, leaving
        /// the per-barcode summary with min/max RSSI visible.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("RSSI");
            hiddenColumns.Add("INSERT_DT");
            hiddenColumns.Add("MEDIAN_RSSI");
        }

        /// <summary>
        /// Detail grid: the opposite choice, hiding the summary-only MIN/MAX RSSI and DEVICE_TYPE
        /// while showing each reading's RSSI and time.
        /// </summary>
        private void SetLevel1HiddenColumns()
        {
            level1hiddenColumns.Add("ID");
            level1hiddenColumns.Add("MAX_RSSI");
            level1hiddenColumns.Add("MIN_RSSI");
            level1hiddenColumns.Add("MEDIAN_RSSI");
            level1hiddenColumns.Add("DEVICE_TYPE");
        }
        #endregion

        #region Functions - events

        /// <summary>
        /// Clears only the controls inside navBarFilter; the row-count combo sits in a separate
        /// panel and keeps its choice, and no reload is triggered. If clearing empties the
        /// warehouse text, txtWarehouseCode_EditValueChanged also drops its Tag.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // Above 1000 loaded rows the user must answer Yes; No and Cancel both skip the
            // preview.
            if (gvViewLocationWifiStatus.DataRowCount > 1000)
            {                
                var dialogResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dialogResult != DialogResult.Yes)
                    return;
            }
            new GridExporter().ShowPreview(gcViewLocationWifiStatus, gvViewLocationWifiStatus, Name);
        }

        /// <summary>
        /// Column filters are cleared before the layout is saved, so the next opening does not
        /// start with a hidden subset of rows.
        /// </summary>
        private void ViewLocationWifiStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvViewLocationWifiStatus.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcViewLocationWifiStatus, FormName, this.gcViewLocationWifiStatus.Name + ".xml");
        }

        #endregion

        /// <summary>
        /// Both the selected Location (read later through Tag) and its display name are stored; on
        /// Cancel the previous selection stays.
        /// </summary>
        private void txtWarehouseCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchLocation searchLocationItem = new SearchLocation(_settings, ""))
            {
                if (searchLocationItem.ShowDialog() == DialogResult.OK)
                {
                    txtWarehouseCode.Tag = searchLocationItem._selectedLocation;                    
                    txtWarehouseCode.Text = searchLocationItem._selectedLocation.name;
                    
                }
            }
        }
        /// <summary>
        /// Typing a different non-empty text leaves the old Tag, and with it the old warehouse
        /// filter, in place; only an empty text removes it.
        /// </summary>
        private void txtWarehouseCode_EditValueChanged(object sender, EventArgs e)
        {
            if (txtWarehouseCode.Text == null || txtWarehouseCode.Text.ToString().Equals(""))
            {
                txtWarehouseCode.Tag = null;
            }
        }

        /// <summary>
        /// Marking no row as empty, with exactly one relation, gives every summary row an expand
        /// button before its positions are known.
        /// </summary>
        private void gvViewLocationWifiStatus_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            e.IsEmpty = false;
        }

        private void gvViewLocationWifiStatus_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 1;
        }

        /// <summary>
        /// Fetches the same positions again, only to confirm data exists, then styles the detail
        /// view that the grid created for this row. A null result (failed request) leaves the view
        /// unstyled.
        /// </summary>
        private async void gvViewLocationWifiStatus_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            var gridView = sender as GridView;
            LocationWifiChart location = gridView.GetRow(e.RowHandle) as LocationWifiChart;
            string barcode = location.barcode;

            var tempList = await getPositionListForLocationWifiStatus(ParseFilterQueryForMasterRowUrl(barcode));
            if (tempList != null)
            {
                var positionView = (GridView)gvViewLocationWifiStatus.GetDetailView(e.RowHandle, e.RelationIndex);
                if (positionView != null)
                {
                    positionView.OptionsView.ColumnAutoWidth = true;
                    positionView.OptionsView.ShowAutoFilterRow = false;
                    positionView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
                    string xmlFilePath = "LocationWifiStatus\\" + positionView.Name + ".xml";
                    new GridLocalisation().RenameAndHideColumns(positionView, level1ColumnCaptions, level1hiddenColumns, xmlFilePath);
                    // A handler is attached to the detail view each time a row is expanded, so its
                    // captions are localised whenever it shows relations of its own.
                    positionView.MasterRowGetRelationDisplayCaption += new MasterRowGetRelationNameEventHandler(pickingLocationWifiStatusDetails_MasterRowGetRelationDisplayCaption);
                    positionView.Columns[INSERT_DT].DisplayFormat.FormatType = FormatType.DateTime;
                    positionView.Columns[INSERT_DT].DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
                }
            }
        }

        private void pickingLocationWifiStatusDetails_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = ls.GetString("PositionDetail_RelationName");
            GridView v = (GridView)sender;
            var relView = (GridView)v.GetDetailView(e.RowHandle, e.RelationIndex);
            if (relView != null)
            {
                relView.OptionsView.ColumnAutoWidth = true;
                relView.OptionsView.ShowAutoFilterRow = false;
                relView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
                string xmlFilePath = "LocationWifiStatus\\" + relView.Name + ".xml";
                new GridLocalisation().RenameAndHideColumns(relView, level1ColumnCaptions, level1hiddenColumns, xmlFilePath);
            }
        }

        /// <summary>
        /// Looks up a localised caption built from the relation name, e.g. "Wifi positions" gives
        /// key "PickingRelationName_WIFI_POSITIONS"; the default name stays if the lookup returns
        /// null.
        /// </summary>
        private void gvViewLocationWifiStatus_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            string relationCaption = ls.GetString("PickingRelationName_" + e.RelationName.Replace(" ", "_").ToUpper());
            GridView v = (GridView)sender;
            var relView = (GridView)v.GetDetailView(e.RowHandle, e.RelationIndex);
            if (relView != null)
            {
                relView.OptionsView.ColumnAutoWidth = true;
                relView.OptionsView.ShowAutoFilterRow = false;
                relView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
                string xmlFilePath = "LocationWifiStatus\\" + relView.Name + ".xml";
                new GridLocalisation().RenameAndHideColumns(relView, level1ColumnCaptions, level1hiddenColumns, xmlFilePath);
            }
            if (relationCaption != null)
                e.RelationName = relationCaption;
        }

        /// <summary>
        /// Negative handles are not data rows, such as the auto-filter row, so they get no child
        /// list.
        /// </summary>
        private async void gvViewLocationWifiStatus_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            var gridView = sender as GridView;
            object masterRow = gridView.GetRow(e.RowHandle);
            if (masterRow != null)
            {
                LocationWifiChart experiment = (LocationWifiChart)masterRow;
                // A list that already has items is reused, so re-expanding a row sends no new
                // request; an empty one is fetched again.
                if (experiment.locationWifiChartList == null || experiment.locationWifiChartList.Count == 0)
                {
                    experiment.locationWifiChartList = new BindingList<LocationWifiChart>();
                    // The handler is async void, so the grid reads ChildList as soon as the first
                    // await yields. It therefore gets the empty BindingList now, and items added
                    // after the response raise list-change notifications that fill the open detail
                    // view.
                    e.ChildList = experiment.locationWifiChartList;
                    var tempList = await getPositionListForLocationWifiStatus(ParseFilterQueryForMasterRowUrl(experiment.barcode));
                    if (tempList != null)
                    {
                        foreach (var item in tempList)
                            experiment.locationWifiChartList.Add(item);

                    }
                }
                e.ChildList = experiment.locationWifiChartList;
            }
        }
    }
}
