/*
 * Lets the user copy one warehouse's setup onto other warehouses: the user picks a single source
 * row in the upper grid and one or more target rows in the lower grid. The constructor fills both
 * grids from the same location-group search, using two independent async loaders, so each grid
 * holds its own list of rows. Cell clicks and the select-all box flip the SelectedLocation and
 * Source_warehouse or Target_warehouse flags on those lists. They also update three fields that
 * decide whether Confirm is enabled. Confirm merges the target flags into the source list by index
 * and posts it to the clone endpoint, closing with DialogResult.OK when the server answers true.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Request;
using System.Net.Http;
using DevExpress.XtraBars.Ribbon;

namespace WMS.Manager.Warehouse
{
    public partial class CloneWarehouse : DevExpress.XtraEditors.XtraForm 
    {
        #region FormConstructor

        private ApiService apiService = null;
        //My settings
        private WmsSettings _settings = null;
        /// <summary>
        /// Backing lists of the two grids. The click handlers edit these objects directly, and the
        /// clone request sends the source list after merging the target flags into it by position.
        /// </summary>
        private List<ResponseLocationGroup> _sourceLocations = null;
        private List<ResponseLocationGroup> _targetLocations = null;
        private ResponseLocationGroup _group;
        public string _locationDescription;
        LocalisedString ls = null;

        /// <summary>
        /// Shared by both loaders when renaming and hiding columns. They are filled once by
        /// LocaliseFormControls; a second run would throw, because Dictionary.Add rejects a
        /// repeated key.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        private const string FormName = "CloneWarehouse";

        /// <summary>
        /// Selection state behind the Confirm button: it is enabled only while a source is selected
        /// and numOfSelectedTargetLocations is above zero.
        /// </summary>
        bool sourceWarehouseSelected = false;
        bool targetWarehouseSelected = false;
        int numOfSelectedTargetLocations = 0;

        DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl;

        public CloneWarehouse(ResponseLocationGroup group, WmsSettings settings, RibbonControl ribbonControl)
        {
            _group = group;
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();

            // Every request in this form goes through this client, so the 10-minute timeout
            // applies to the searches and to the clone POST alike.
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            apiService.Client.Timeout = TimeSpan.FromMinutes(10);


            // InitGrid starts both loaders, which return at their first await. The caption and
            // hidden-column lists they read after that await are filled by LocaliseFormControls on
            // the next line.
            InitGrid();
            LocaliseFormControls();
        }

        #endregion FormConstructor

        #region FormMethods
        /// <summary>
        /// Confirm starts disabled until a source and at least one target are picked. Each grid
        /// gets an empty typed list and its saved layout before the loaders replace the source with
        /// server data.
        /// </summary>
        private void InitGrid()
        {
            btnConfirm.Enabled = false;

            gcSourceLocations.ForceInitialize();
            gcSourceLocations.DataSource = new List<ResponseLocationGroup>();
            new GridLocalisation().InitGrid(gcSourceLocations, "CloneWarehouse", gcSourceLocations.Name + ".xml");

            gcTargetLocations.ForceInitialize();
            gcTargetLocations.DataSource = new List<ResponseLocationGroup>();
            new GridLocalisation().InitGrid(gcTargetLocations, "CloneWarehouse", gcTargetLocations.Name + ".xml");

            // Both grids are filled from the same query with the same parameters. The merge in
            // CloneSourceWarehouseToTargetWarehouses relies on this when it pairs rows by index.
            getSourceLocationData(ParseFilterQueryForUrl());
            getTargetLocationData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Builds the query from a single groupId entry with the value 0; the key already carries
        /// the equals sign. The result of UriFriendly.getParameterString is appended to the search
        /// path by both loaders.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> web_paramsAndValues = new Dictionary<string, string>
            {
                { "groupId=", "0" }
            };

            return UriFriendly.getParameterString(web_paramsAndValues);
        }

        /// <summary>
        /// Loads the upper grid. On success a null body becomes an empty list, so later loops over
        /// _sourceLocations do not hit null. The ribbon row count, fixed column widths, a cleared
        /// selection and the shared captions and hidden columns are then applied. On an HTTP error
        /// the server's eCode is shown; on an exception its detail is shown. The cursor is reset in
        /// every path.
        /// </summary>
        async void getSourceLocationData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("location_group/search/locations" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseLocationList responseLocationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);

                    if (responseLocationList != null)
                        _sourceLocations = responseLocationList.LocationGroupsList;
                    else
                        _sourceLocations = new List<ResponseLocationGroup>();

                    gcSourceLocations.DataSource = _sourceLocations;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvSourceLocations);

                    gvSourceLocations.OptionsView.ColumnAutoWidth = false;

                    gvSourceLocations.ClearSelection();

                    string xmlFilePathSource = "AddLocationsToGroup\\" + gvSourceLocations.Name + ".xml";
                    new GridLocalisation().RenameAndHideColumns(gvSourceLocations, columnCaptions, hiddenColumns, xmlFilePathSource);

                    gcSourceLocations.RefreshDataSource();
                    this.Cursor = Cursors.Default;

                    gvSourceLocations.HideLoadingPanel();
                }
                else 
                {
                    // eCode contains error data.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    // Handle error
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch(Exception ex)
            {
                this.Cursor = Cursors.Default;

                // Handle error
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "getSourceLocationData"));
            }
        }

        /// <summary>
        /// Same steps as getSourceLocationData, but it fills _targetLocations and the lower grid.
        /// It runs independently, so the two lists may arrive in either order.
        /// </summary>
        async void getTargetLocationData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("location_group/search/locations" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseLocationList responseLocationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);

                    if (responseLocationList != null)
                        _targetLocations = responseLocationList.LocationGroupsList;
                    else
                        _targetLocations = new List<ResponseLocationGroup>();

                    gcTargetLocations.DataSource = _targetLocations;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvTargetLocations);

                    gvTargetLocations.OptionsView.ColumnAutoWidth = false;

                    gvTargetLocations.ClearSelection();

                    string xmlFilePathTarget = "AddLocationsToGroup\\" + gvTargetLocations.Name + ".xml";
                    new GridLocalisation().RenameAndHideColumns(gvTargetLocations, columnCaptions, hiddenColumns, xmlFilePathTarget);

                    gcTargetLocations.RefreshDataSource();
                    this.Cursor = Cursors.Default;

                    gvTargetLocations.HideLoadingPanel();
                }
                else 
                {
                    // eCode contains error data.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    // Handle error
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch(Exception ex)
            {
                this.Cursor = Cursors.Default;

                // Handle error
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "getTargetLocationData"));
            }
        }

        private async void CloneSourceWarehouseToTargetWarehouses()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                List<ResponseLocationGroup> tmpLocations = new List<ResponseLocationGroup>();

                // Walks the source list and copies each position's target flag from the target
                // list, so both lists must have the same length and order. A shorter target list
                // throws inside the try and lands in the outer catch.
                for (int i = 0; i < _sourceLocations.Count; i++)
                {
                    // A row is sent as a target only if it was ticked below and is not itself the
                    // chosen source. Example: if row 2 is picked above and also ticked below, true
                    // && !true gives false. If row 3 is ticked below and is not the source, true
                    // && !false gives true.
                    _sourceLocations[i].Target_warehouse = _targetLocations[i].Target_warehouse && !_sourceLocations[i].Source_warehouse;

                    tmpLocations.Add(_sourceLocations[i]);
                }

                // Loading panels cover both grids during the request. Each branch below hides them
                // again and re-enables Confirm, which btnConfirm_Click disabled.
                gvSourceLocations.ShowLoadingPanel();
                gvTargetLocations.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<List<ResponseLocationGroup>>(string.Format("location/warehouse/clone"), tmpLocations);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        gvSourceLocations.HideLoadingPanel();
                        gvTargetLocations.HideLoadingPanel();
                        btnConfirm.Enabled = true;

                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The body is a JSON boolean. Only true sets DialogResult.OK and closes
                        // the form; false leaves the form open with Confirm enabled again.
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        this.Cursor = Cursors.Default;

                        if (!success)
                        {
                        }
                        else
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A body that is not a boolean ends here, showing the raw exception
                        // message rather than the localised detail.
                        gvSourceLocations.HideLoadingPanel();
                        gvTargetLocations.HideLoadingPanel();
                        btnConfirm.Enabled = true;
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    gvSourceLocations.HideLoadingPanel();
                    gvTargetLocations.HideLoadingPanel();
                    btnConfirm.Enabled = true;

                    // eCode contains error data.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    // Handle error
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                gvSourceLocations.HideLoadingPanel();
                gvTargetLocations.HideLoadingPanel();
                btnConfirm.Enabled = true;
                this.Cursor = Cursors.Default;

                // Handle error
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "CloneSourceWarehouseToTargetWarehouses"));
            }
        }
        #endregion FormMethods

        /// <summary>
        /// Replaces the designer texts with strings localised for the culture in settings. It then
        /// fills the caption and hidden-column lists that both loaders read.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("CloneWarehouse_FormTitle");
            btnConfirm.Text = ls.GetString("CloneWarehouse_btnConfirm");
            btnCancel.Text = ls.GetString("EditLocation_btnCancel");

            lblChooseSourceWarehouse.Text = ls.GetString("CloneWarehouse_lblChooseSourceWarehouse");
            lblChooseTargetWarehouse.Text = ls.GetString("CloneWarehouse_lblChooseTargetWarehouse");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Keys are upper-case column names. The set also covers the flag and ID columns, though
        /// SetHiddenColumns hides most of them.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("GROUPID", ls.GetString("ResponseLocation_GROUPID"));
            columnCaptions.Add("GROUPNAME", ls.GetString("ResponseLocation_GROUPNAME"));
            columnCaptions.Add("SELECTEDLOCATION", ls.GetString("ResponseLocation_SELECTEDLOCATION"));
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
            columnCaptions.Add("SOURCE_WAREHOUSE", ls.GetString("ResponseLocation_SOURCE_WAREHOUSE"));
            columnCaptions.Add("TARGET_WAREHOUSE", ls.GetString("ResponseLocation_TARGET_WAREHOUSE"));
        }

        /// <summary>
        /// Hides the ID, code, status and hierarchy columns as well as both warehouse flags. The
        /// flags therefore change only through the click handlers and select-all; SELECTEDLOCATION
        /// is not in this list.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("GROUPID");
            hiddenColumns.Add("WEIGHT");
            hiddenColumns.Add("ALTERNATE_CODE");
            hiddenColumns.Add("BARCODE");
            hiddenColumns.Add("SYNC_WITH_ERP");
            hiddenColumns.Add("LOCALISED_STATUS");
            hiddenColumns.Add("BLOCKADE");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("ID_LOCATION_TYPE");
            hiddenColumns.Add("SOURCE_WAREHOUSE");
            hiddenColumns.Add("TARGET_WAREHOUSE");
            hiddenColumns.Add("CHILDID");
            hiddenColumns.Add("PARENTID");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Disabling the button first keeps a second click from posting another clone while the
            // request runs; every outcome of the request enables it again.
            btnConfirm.Enabled = false;
            CloneSourceWarehouseToTargetWarehouses();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Grid events
        /// <summary>
        /// Acts only on clicks in the SelectedLocation column. The clicked row is found in
        /// _sourceLocations by ChildId, and _counter holds its index for the updates; only the
        /// first match is changed.
        /// </summary>
        private void gvSourceLocations_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName.Equals("SelectedLocation"))
            {
                ResponseLocationGroup row = (ResponseLocationGroup)gvSourceLocations.GetRow(e.RowHandle);

                int _counter = 0;
                foreach (ResponseLocationGroup _row in _sourceLocations)
                {
                    if (row.ChildId == _row.ChildId)
                    {
                        try
                        {
                            // The new state is the inverse of the value shown in the clicked cell.
                            // A null or non-bool value throws here and is reported by the catch.
                            bool selectionStatus = !(bool)e.CellValue;
                            // Picking a second source clears every row's flags first, so at most
                            // one source is marked. Example: if row A is the source, clicking B
                            // clears A and marks B. Clicking B again takes the else branch and
                            // unmarks it, leaving no source.
                            if (selectionStatus && sourceWarehouseSelected)
                            {
                                foreach (ResponseLocationGroup _r in _sourceLocations)
                                {
                                    _r.SelectedLocation = false;
                                    _r.Source_warehouse = false;
                                }

                                _sourceLocations[_counter].SelectedLocation = selectionStatus;
                                _sourceLocations[_counter].Source_warehouse = selectionStatus;

                                sourceWarehouseSelected = selectionStatus;
                            }
                            else
                            {
                                _sourceLocations[_counter].SelectedLocation = selectionStatus;
                                _sourceLocations[_counter].Source_warehouse = selectionStatus;

                                sourceWarehouseSelected = selectionStatus;
                            }

                            // Recomputed after each change from the state of both grids.
                            if (sourceWarehouseSelected && numOfSelectedTargetLocations > 0)
                                btnConfirm.Enabled = true;
                            else
                                btnConfirm.Enabled = false;

                            gvSourceLocations.RefreshData();
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;

                            // Handle error
                            XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "gvSourceLocations_RowCellClick"));
                        }

                        break;
                    }
                    else
                        _counter += 1;
                }
            }
        }

        /// <summary>
        /// Uses the same row lookup as the source handler, but any number of targets may be marked,
        /// so no other rows are cleared.
        /// </summary>
        private void gvTargetLocations_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName.Equals("SelectedLocation"))
            {
                ResponseLocationGroup row = (ResponseLocationGroup)gvTargetLocations.GetRow(e.RowHandle);

                int _counter = 0;
                foreach (ResponseLocationGroup _row in _targetLocations)
                {
                    if (row.ChildId == _row.ChildId)
                    {
                        try
                        {
                            bool selectionStatus = !(bool)e.CellValue;
                            _targetLocations[_counter].SelectedLocation = selectionStatus;
                            _targetLocations[_counter].Target_warehouse = selectionStatus;

                            // targetWarehouseSelected only mirrors the last click; the count
                            // decides Confirm. Example: ticking two rows gives 2 and unticking one
                            // gives 1, so Confirm stays enabled if a source is chosen.
                            targetWarehouseSelected = selectionStatus;

                            if (targetWarehouseSelected)
                                numOfSelectedTargetLocations++;
                            else
                                numOfSelectedTargetLocations--;

                            if (sourceWarehouseSelected && numOfSelectedTargetLocations > 0)
                                btnConfirm.Enabled = true;
                            else
                                btnConfirm.Enabled = false;

                            gvTargetLocations.RefreshData();

                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            // Handle error
                            XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "gvTargetLocations_RowCellClick"));
                        }

                        break;
                    }
                    else
                        _counter += 1;
                }
            }
        }

        /// <summary>
        /// Checking marks every row that passes the grid's current filter and sort. Only rows not
        /// already selected are counted, so the total is not inflated, and rows hidden by the
        /// auto-filter row are left as they are. Confirm is enabled only if a source is also
        /// chosen.
        /// </summary>
        private void ceSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (ceSelectAll.Checked)
            {
                List<object> allData = (List<object>)gvTargetLocations.DataController.GetAllFilteredAndSortedRows();

                foreach (ResponseLocationGroup row in allData)
                {
                    if (!row.SelectedLocation)
                        numOfSelectedTargetLocations += 1;

                    row.SelectedLocation = true;
                    row.Target_warehouse = true;
                }

                targetWarehouseSelected = true;

                if (sourceWarehouseSelected)
                    btnConfirm.Enabled = true;
            }
            else
            {
                // Unchecking clears every row in _targetLocations, including rows hidden by the
                // filter, so the count can be reset to zero outright.
                foreach (var row in _targetLocations)
                {
                    row.SelectedLocation = false;
                    row.Target_warehouse = false;
                }

                numOfSelectedTargetLocations = 0;
                targetWarehouseSelected = false;
                
                btnConfirm.Enabled = false;
            }


            // RefreshData redraws the lower grid from the changed objects in both branches.
            gvTargetLocations.RefreshData();
        }
        #endregion Grid events
    }
}
