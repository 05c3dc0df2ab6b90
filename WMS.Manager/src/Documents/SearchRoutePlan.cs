/*
 * Searches route plans and lets the user pick one or more of them. The filter controls in the side
 * panel are turned into a query string, sent to the route-plan search endpoint, and the returned
 * list fills a read-only grid. The constructor localises the form, creates two API clients,
 * prepares the grid and the status list, and then starts FillControls. FillControls reads the
 * default start-date setting, presets the "from" date and runs the first search. Double-click,
 * Enter or the select handler store the chosen rows in Route and close with DialogResult.OK. The
 * row context menu closes the selected routes through a POST and then repeats the search.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WMS.Domain.Manager.Internal;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain;
using static WMS.Domain.IFC;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;

namespace WMS.Manager.Documents
{
    public partial class SearchRoutePlan : XtraForm
    {
        /// <summary>
        /// Client for the master-data service base path; it is used for route-plan search and
        /// close-route calls.
        /// </summary>
        ApiService apiService = null;
        /// <summary>
        /// Client for the manager service base path; it is used only to read the default_date_start
        /// general setting.
        /// </summary>
        ApiService apiServiceManager = null;

        WmsSettings _settings = null;

        /// <summary>
        /// Filled once by SetHiddenColumns and SetColumnCaptions during LocaliseFormControls. It is
        /// handed to GridLocalisation every time the grid's data source is set.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Keys are uppercase column field names and values are localised captions. Dictionary.Add
        /// throws on a repeated key, so SetColumnCaptions must run only once per form instance.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        LocalisedString ls = null;

        /// <summary>
        /// Holds the latest successful search result and is bound as the grid's data source. A null
        /// response is replaced by an empty list.
        /// </summary>
        List<Route> _routeList = new List<Route>();        

        /// <summary>
        /// Keeps -1 until getGeneralSetting parses a server value. SetDefaultFilterDates maps 0, 1
        /// and 2 to today, the first of the month and the first of the year. -1 and any other value
        /// fall to today.
        /// </summary>
        int defaultDateStart = -1;

        // Only the response to the most recent search request is shown in the grid.
        int _searchRequestId = 0;

        /// <summary>
        /// Key under which GridLocalisation loads the grid layout in the constructor and saves it
        /// in FormClosing.
        /// </summary>
        private const string FormName = "SearchRoutePlan";

        private string _routePlanText;
        /// <summary>
        /// Stays null until a row is chosen by double-click, by Enter in the grid or by
        /// btnSelect_Click. Callers should read it only after DialogResult.OK.
        /// </summary>
        public List<Route> Route { get { return _route; } }
        private List<Route> _route;        

        public SearchRoutePlan(WmsSettings settings, string routePlanText, ROW_SELECTION_MODE rowSelection) {            
            
            InitializeComponent();

            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);

            // Must run before RenameAndHideColumns below, because it fills columnCaptions and
            // hiddenColumns, which that call applies.
            LocaliseFormControls();

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");

            this._routePlanText = routePlanText;
            // Pre-fills the route name filter, so the first search sends this text as searchText.
            this.txtRoutePlanName.Text = this._routePlanText;

            /** izdelava gridcontrola in gridviewa **/
            gcSearchRoutePlan.DataSource = new List<Route>();
            // The layout file is built from the grid control's name, and InitGrid loads the saved
            // layout under FormName.
            string xmlFilePath = @"SearchRoutePlan\" + this.gcSearchRoutePlan.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gvSearchRoutePlan, columnCaptions, hiddenColumns, xmlFilePath);
            new GridLocalisation().InitGrid(gcSearchRoutePlan, FormName, this.gcSearchRoutePlan.Name + ".xml");
            // Setting SelectedIndex here raises cbeStatus_SelectedIndexChanged, which writes the
            // index straight back into _settings.RoutePlanStatus.
            fillRoutePlanStatus();
            // Not awaited, so the constructor returns at FillControls' first await. The Load event
            // also starts a search, and _searchRequestId makes sure that whichever of the two
            // searches starts last is the one shown.
            FillControls();
        }

        /// <summary>
        /// Rebuilds the status combo. Index 0 is the "all" entry and indices 1 to 4 follow
        /// productStatusList. It then restores the index saved in settings.
        /// </summary>
        private async void fillRoutePlanStatus() {
            try
            {
                this.cbeStatus.Properties.Items.Clear();

                // Id -1 marks "all statuses". ParseFilterQueryForUrl leaves the status parameter
                // out for it.
                this.cbeStatus.Properties.Items.Add(new ProductStatus()
                {
                    Id = -1,
                    LocalisedName = ls.GetString("Status_ALL_DOCUMENTS")
                });

                List<ProductStatus> productStatusList = new List<ProductStatus>()
                {
                    new ProductStatus
                    {
                        // These Ids must match the values decoded in
                        // gvSearchRoutePlan_CustomColumnDisplayText. With the "all" entry first,
                        // 1101 sits at index 1, 1102 at 2, 1105 at 3 and 1109 at 4.
                        Id = 1101,
                        Name = "Active document",
                        LocalisedName= ls.GetString("Status_ACTIVE_ROUTE_PLAN")
                    },
                    new ProductStatus
                    {
                        Id = 1102,
                        Name = "Closed document",
                        LocalisedName= ls.GetString("Status_PREPARED_ROUTE_PLAN")
                    },
                    new ProductStatus
                    {
                        Id = 1105,
                        Name = "Onhold document",
                        LocalisedName= ls.GetString("Status_IN_MAKING_ROUTE_PLAN")
                    },
                    new ProductStatus
                    {
                        Id = 1109,
                        Name = "Onhold document",
                        LocalisedName= ls.GetString("Status_CLOSED_ROUTE_PLAN")
                    }
                };

                this.cbeStatus.Properties.Items.AddRange(productStatusList);

                string settingsSavedRoutePlanStatus = _settings.RoutePlanStatus;
                if (settingsSavedRoutePlanStatus != null)
                {
                    try
                    {
                        // The setting stores a combo index, not a status Id. Text that
                        // Convert.ToInt16 cannot parse lands in the catch below.
                        this.cbeStatus.SelectedIndex = Convert.ToInt16(settingsSavedRoutePlanStatus);
                    }
                    catch
                    {
                        // Index 3 selects the entry with Id 1105.
                        this.cbeStatus.SelectedIndex = 3;
                    }
                }
                else
                {
                    this.cbeStatus.SelectedIndex = 3;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        private async void FillControls()
        {
            // Awaited so that defaultDateStart is known before SetDefaultFilterDates reads it. The
            // boolean result is not checked, so a failed read still leads to a date of today.
            await getGeneralSetting();

            this.SetDefaultFilterDates();

            this.getRouteData(this.ParseFilterQueryForUrl());
        }

        private async Task<bool> getGeneralSetting()
        {
            try
            {
                // The setting is read through the manager API client, not the master-data one.
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("general-setting/get/default_date_start");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is a JSON string, so for example "\"1\"" becomes "1", which
                    // int.Parse turns into 1. Non-numeric text makes int.Parse throw, the catch
                    // shows the error, and defaultDateStart stays -1.
                    string tmpDefaultDateStart = JsonConvert.DeserializeObject<string>(responseData);

                    if (tmpDefaultDateStart != null)
                        defaultDateStart = int.Parse(tmpDefaultDateStart);                    

                    return true;
                }
            }
            catch (Exception e)
            {
                // The cursor is reset here because the error box appears before any search has
                // reset it.
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e));
            }

            return false;
        }

        private void SetDefaultFilterDates() {

            try
            {                
                // Clearing first and then setting a date in every branch means the "from" date is
                // always filled after this method, even for unknown setting values.
                this.dateRoutePlanFromDate.EditValue = null;                

                switch (defaultDateStart)
                {
                    case 0:
                        // DateTime.Now keeps the time of day, but ParseFilterQueryForUrl cuts it
                        // to 00:00:00 before sending.
                        this.dateRoutePlanFromDate.DateTime = DateTime.Now;
                        break;
                    case 1:
                        // For example, on the 15th of a month this gives the 1st of that same
                        // month.
                        this.dateRoutePlanFromDate.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        break;
                    case 2:
                        this.dateRoutePlanFromDate.DateTime = new DateTime(DateTime.Now.Year, 1, 1);                        
                        break;
                    default:
                        this.dateRoutePlanFromDate.DateTime = DateTime.Now;
                        break;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Escape closes the form without touching Route or setting DialogResult to OK.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData) {
            // ESCAPE ... close without doing anything
            if (keyData == Keys.Escape) {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void teSearchRoutePlan_ButtonClick(object sender, ButtonPressedEventArgs e) {
            this.getRouteData(ParseFilterQueryForUrl());
        }

        private void teSearchRoutePlan_KeyPress_1(object sender, KeyPressEventArgs e) {
            // Only the Return key triggers a search; any other key is left to the editor.
            if (e.KeyChar != (char)Keys.Return) {
                return;
            }
            this.getRouteData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Runs one search with the given query string, binds the result to the grid, and shows a
        /// loading panel and busy cursor while the request is pending.
        /// </summary>
        private async void getRouteData(string parametersUrl)
        {
            try
            {
                // The id is taken before the await, so a later call bumps _searchRequestId and
                // makes this response stale.
                int requestId = ++_searchRequestId;
                this.Cursor = Cursors.AppStarting;
                this.gvSearchRoutePlan.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client
                    .GetAsync("route-plan/search" + parametersUrl);

                // A newer search was started meanwhile; it will fill the grid and reset the cursor.
                if (requestId != _searchRequestId)
                    return;

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // A body of "null" deserializes to null, which the check below turns into an
                    // empty list so the grid simply shows no rows.
                    List<Route> truckList = JsonConvert.DeserializeObject<List<Route>>(responseData);

                    if (truckList != null)
                        _routeList = truckList;
                    else
                       _routeList = new List<Route>();
                    
                    gcSearchRoutePlan.DataSource = _routeList;

                    string xmlFilePath = @"SearchRoutePlan\" + this.gvSearchRoutePlan.Name + ".xml";
                    // Captions and hidden columns are applied again after every data source
                    // change, using a layout path built from the view's name.
                    new GridLocalisation().RenameAndHideColumns(gvSearchRoutePlan, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;
                    this.gvSearchRoutePlan.HideLoadingPanel();
                }
                else
                {
                    // For a non-success status the error code from the response is shown, and the
                    // grid keeps its previous rows.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    this.gvSearchRoutePlan.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.gvSearchRoutePlan.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Builds the query string for route-plan/search from every non-empty filter control. The
        /// keys already carry their trailing "=", and joining them is left to
        /// UriFriendly.getParameterString, whose result is appended directly to the endpoint path.
        /// </summary>
        private String ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            string dateTimeFormat = "yyyy-MM-dd HH:mm:ss";

            // Text that is empty or only whitespace is skipped; otherwise the value is sent
            // trimmed.
            if (!string.IsNullOrEmpty(this.txtRouteId.Text.Trim()))
            {
                parameters.Add("idRoutePlan=", this.txtRouteId.Text.Trim());
            }
            if (!string.IsNullOrEmpty(this.txtRoutePlanName.Text.Trim()))
            {
                parameters.Add("searchText=", this.txtRoutePlanName.Text.Trim());                
            }
            if (!string.IsNullOrEmpty(this.txtRouteUserName.Text.Trim()))
            {
                parameters.Add("routeUser=", this.txtRouteUserName.Text.Trim());                
            }
            if (!string.IsNullOrEmpty(this.txtMeansOfTransportName.Text.Trim()))
            {
                parameters.Add("meansOfTransportName=", this.txtMeansOfTransportName.Text.Trim());                
            }
            if (this.dateRoutePlanFromDate.EditValue != null)
            {
                DateTime routePlanFromDate = (DateTime)this.dateRoutePlanFromDate.EditValue;
                // Truncating to 00:00:00 makes the range start at the beginning of the chosen day.
                // For example, a value of 14:30 is sent as that day at 00:00:00.
                routePlanFromDate = new DateTime(routePlanFromDate.Year, routePlanFromDate.Month, routePlanFromDate.Day, 0, 0, 0);
                parameters.Add("dateFromRoutePlan=", routePlanFromDate.ToString(dateTimeFormat));
            }
            if (this.dateRoutePlanToDate.EditValue != null)
            {
                DateTime routePlanFromDate = (DateTime)this.dateRoutePlanToDate.EditValue;
                // The "to" bound is pushed to 23:59:59 so the whole chosen day is included.
                routePlanFromDate = new DateTime(routePlanFromDate.Year, routePlanFromDate.Month, routePlanFromDate.Day, 23, 59, 59);
                parameters.Add("dateToRoutePlan=", routePlanFromDate.ToString(dateTimeFormat));
            }
            // Besides the null check, the preparation-date filters are also skipped when the edit
            // value prints as empty text. The cast below expects a DateTime.
            if (this.dateDateFromPreparationOfGoods.EditValue != null && !string.IsNullOrEmpty(this.dateDateFromPreparationOfGoods.EditValue.ToString()))
            {
                DateTime dateFromPreparationOfGoods = (DateTime)this.dateDateFromPreparationOfGoods.EditValue;
                dateFromPreparationOfGoods = new DateTime(dateFromPreparationOfGoods.Year, dateFromPreparationOfGoods.Month, dateFromPreparationOfGoods.Day, 0, 0, 0);
                parameters.Add("dateFromPreparationOfGoods=", dateFromPreparationOfGoods.ToString(dateTimeFormat));
            }
            if (this.dateDateToPreparationOfGoods.EditValue != null && !string.IsNullOrEmpty(this.dateDateToPreparationOfGoods.EditValue.ToString()))
            {
                DateTime dateToPreparationOfGoods = (DateTime)this.dateDateToPreparationOfGoods.EditValue;
                dateToPreparationOfGoods = new DateTime(dateToPreparationOfGoods.Year, dateToPreparationOfGoods.Month, dateToPreparationOfGoods.Day, 23, 59, 59);
                parameters.Add("dateToPreparationOfGoods=", dateToPreparationOfGoods.ToString(dateTimeFormat));
            }

            // No selection, or the "all" entry with Id -1, adds no status parameter, so routes of
            // every status are returned.
            if (this.cbeStatus.SelectedItem != null)
            {
                if (((ProductStatus)this.cbeStatus.SelectedItem).Id != -1)
                {
                    parameters.Add("status=", ((ProductStatus)this.cbeStatus.SelectedItem).Id.ToString());
                }
            }

            return UriFriendly.getParameterString(parameters);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            GetAllSelectedRows();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Replaces Route with the row objects at the grid's selected row handles, in the order
        /// GetSelectedRows returns them.
        /// </summary>
        private void GetAllSelectedRows() {

            int[] selectedRows = gvSearchRoutePlan.GetSelectedRows();
            _route = new List<Route>();

            foreach (int selectedRowHandle in selectedRows) {
                _route.Add((Route)gvSearchRoutePlan.GetRow(selectedRowHandle));
            }
        }

        private void gvSearchRoutePlan_DoubleClick(object sender, EventArgs e) {

            // The screen mouse position is converted to grid coordinates. Only a hit inside a row
            // cell selects, so double-clicks on headers or empty space do nothing.
            Point pt = gcSearchRoutePlan.PointToClient(Control.MousePosition);
            GridHitInfo hi = gvSearchRoutePlan.CalcHitInfo(pt);

            if (hi.InRowCell) {
                int rowHandle = hi.RowHandle;
                // The auto-filter row is not a data row and is ignored.
                if (rowHandle != GridControl.AutoFilterRowHandle) {

                    // A double-click picks just the clicked row, whatever other cells are
                    // selected.
                    _route = new List<Route>() { (Route)gvSearchRoutePlan.GetRow(rowHandle) };

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Overrides the designer texts with localised strings, then prepares the column captions
        /// and hidden columns used by the grid.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchRoutePlan_FormTitle");
            this.btnFilterProducts.Text = ls.GetString("SearchRoutePlan_btnFilterProducts");
            this.btnExportView.Text = ls.GetString("SearchRoutePlan_btnExportView");
            this.btnFilterClear.Text = ls.GetString("SearchRoutePlan_btnFilterClear");
            this.lblRouteId.Text = ls.GetString("SearchRoutePlan_lblRouteId");
            this.lblRoutePlanName.Text = ls.GetString("SearchRoutePlan_lblRoutePlanName");
            this.lblRouteUserName.Text = ls.GetString("SearchRoutePlan_lblRouteUserName");
            this.lblMeansOfTransportName.Text = ls.GetString("SearchRoutePlan_lblMeansOfTransportName");
            this.lblRoutePlanFromDate.Text = ls.GetString("SearchRoutePlan_lblRoutePlanFromDate");
            this.lblRoutePlanToDate.Text = ls.GetString("SearchRoutePlan_lblRoutePlanToDate");
            this.lblDateFromPreparationOfGoods.Text = ls.GetString("SearchRoutePlan_lblDateFromPreparationOfGoods");
            this.lblDateToPreparationOfGoods.Text = ls.GetString("SearchRoutePlan_lblDateToPreparationOfGoods");
            this.lblRoutePlanStatus.Text = ls.GetString("SearchRoutePlan_lblRoutePlanStatus");
            this.groupFilterRoutePlan.Caption = ls.GetString("SearchRoutePlan_groupFilterRoutePlan");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            this.columnCaptions.Add("ID", ls.GetString("Column_ID"));
            this.columnCaptions.Add("NAME", ls.GetString("Column_NAME"));
            this.columnCaptions.Add("ID_WORKER", ls.GetString("Column_ID_WORKER"));
            this.columnCaptions.Add("WORKER_NAME", ls.GetString("Column_WORKER_NAME"));
            this.columnCaptions.Add("ID_TRUCK", ls.GetString("Column_ID_TRUCK"));
            this.columnCaptions.Add("TRUCK_NAME", ls.GetString("Column_TRUCK_NAME"));
            this.columnCaptions.Add("ROUTE_DATE", ls.GetString("Column_ROUTE_DATE"));            
            this.columnCaptions.Add("STATUS", ls.GetString("Column_STATUS"));
            this.columnCaptions.Add("PREPARATION_DATE", ls.GetString("Column_PREPARATION_DATE"));
            this.columnCaptions.Add("TOTAL_WEIGHT", ls.GetString("Column_TOTAL_WEIGHT"));
            this.columnCaptions.Add("TOTAL_VOLUME", ls.GetString("Column_TOTAL_VOLUME"));
        }

        private void SetHiddenColumns()
        {
            // These names are also caption keys, so the columns get captions but start out hidden.
            this.hiddenColumns.Add("ID_WORKER");
            this.hiddenColumns.Add("ID_TRUCK");
            this.hiddenColumns.Add("TOTAL_WEIGHT");
            this.hiddenColumns.Add("TOTAL_VOLUME");            
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            // The path is built from the view's name, the same way getRouteData builds it.
            string xmlFilePath = @"SearchRoutePlan\" + gridView.Name + ".xml";

            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void SearchRoutePlan_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Column filters are cleared before SaveGrid stores the layout under the same FormName
            // and file name that InitGrid loaded in the constructor.
            this.gvSearchRoutePlan.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcSearchRoutePlan, FormName, this.gcSearchRoutePlan.Name + ".xml");
        }

        private void gcSearchRoutePlan_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;
            if(grid == null || grid.FocusedView == null ) {
                return;
            }
            GridView view = grid.FocusedView as GridView;
            // Enter in the grid confirms every selected row. Setting Handled stops the grid from
            // also processing the key.
            if(e.KeyData == Keys.Return) {
                GetAllSelectedRows();

                this.DialogResult = DialogResult.OK;
                e.Handled = true;
                this.Close();
            }
        }

        private void SearchRoutePlan_Load(object sender, EventArgs e) {
            // Runs a search with the filters as they stand when the form loads. A later search
            // started by FillControls replaces this result.
            this.getRouteData(ParseFilterQueryForUrl());
        }

        private void gvSearchRoutePlan_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            //Status
            if (e.Column.FieldName.ToUpper() == "STATUS")
            {
                // Only boxed int values are translated. Null, other numeric types and unknown
                // codes are shown as empty text.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1101)
                    e.DisplayText = ls.GetString("Status_ACTIVE_ROUTE_PLAN");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1102)
                    e.DisplayText = ls.GetString("Status_PREPARED_ROUTE_PLAN");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1105)
                    e.DisplayText = ls.GetString("Status_IN_MAKING_ROUTE_PLAN");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1109)
                    e.DisplayText = ls.GetString("Status_CLOSED_ROUTE_PLAN");
                else
                    e.DisplayText = "";
            }
        }

        private void btnFilterProducts_Click(object sender, EventArgs e)
        {
            this.getRouteData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Clearing is delegated to SearchFilterControls for everything under the filter nav bar,
        /// and no new search is started.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(this.navBarFilter);
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {

            // Above 1000 rows the user is asked first; only Yes goes on, while No, Cancel or
            // closing the box return without exporting.
            if (gvSearchRoutePlan.DataRowCount > 1000)
            {
                DialogResult result = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                switch (result)
                {
                    case DialogResult.Yes:
                        //nothing
                        break;
                    default:
                        return;
                }
            }

            GridExporter gridExporter = new GridExporter();
            // Opens a preview of the current view, so filtering, sorting and hidden columns shown
            // in the grid apply to the export.
            gridExporter.ShowPreview(this.gcSearchRoutePlan, this.gvSearchRoutePlan, this.Name);
        }

        private void gvSearchRoutePlan_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the row menu is replaced, and it holds a single close-route item; other grid
            // menus keep their default items.
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();

                int[] selectedRows = gvSearchRoutePlan.GetSelectedRows();

                List<Route> selHeadList = new List<Route>();

                for (int i = 0; i < selectedRows.Length; i++)
                {
                    // The selected rows are captured when the menu opens and travel to the click
                    // handler in the menu item's Tag.
                    selHeadList.Add((Route)gvSearchRoutePlan.GetRow(selectedRows[i]));
                }

                menu.Items.Add(CreateSubMenuCloseRoute(selHeadList));
            }
        }

        private DXMenuItem CreateSubMenuCloseRoute(List<Route> selHeadList)
        {
            DXMenuItem menu = new DXMenuItem(ls.GetString("SearchRoute_CloseRoute"), CloseRoute_Click);
            menu.Tag = selHeadList;

            return menu;
        }

        private async void CloseRoute_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            // Reads the list that gvSearchRoutePlan_PopupMenuShowing stored in the Tag. An empty
            // selection sends no request.
            List<Route> routeList = (List<Route>)item.Tag;

            if (routeList != null && routeList.Count > 0)
            {
                closeRoute(routeList);
            }
        }

        private async void closeRoute(List<Route> routeList)
        {
            try
            {
                // The list is first serialized with Newtonsoft.Json. PostAsJsonAsync then sends
                // that string itself as a JSON string value.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("route-plan/close-route", JsonConvert.SerializeObject(routeList));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The service answers with a boolean. Only true reruns the search with the
                    // current filters, and false leaves the grid unchanged with no message.
                    Boolean success = JsonConvert.DeserializeObject<Boolean>(responseData);

                    if (success)
                    {
                        this.getRouteData(ParseFilterQueryForUrl());
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        private void cbeStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbeStatus.SelectedIndex != -1)
            {
                // Saves the combo index, not the status Id, which fillRoutePlanStatus reads back
                // on the next open. A cleared selection stores null, which defaults to index 3.
                _settings.RoutePlanStatus = this.cbeStatus.SelectedIndex.ToString();
            }
            else
            {
                _settings.RoutePlanStatus = null;
            }
        }
    }
}
