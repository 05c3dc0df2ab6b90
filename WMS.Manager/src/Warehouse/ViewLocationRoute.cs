/*
 * Shows location routes in a read-only grid, filtered by a weight range, an unfinished-routes
 * check box and an optionally selected route. The constructor localises the controls, creates two
 * API clients and starts the first load. Each filter, create, edit and route-selection action
 * rebuilds a query string with ParseFilterQueryForUrl and passes it to getLocationRouteData, which
 * fetches and binds the rows. The selected route lives in beRouteTitle.Tag and is shared between
 * the query builder and the route dialogs. Column captions and hidden columns are filled once
 * during localisation and applied again on every load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraPrinting;

using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

using WMS.Domain.Manager;
using DevExpress.XtraBars.Ribbon;
using WMS.Domain.Manager.Internal;
using DevExpress.Utils;
using DevExpress.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using WMS.Manager.Common;
using CustomHTTPErrorDetail = WMS.Manager.Common.SupportClasses.CustomHTTPErrorDetail;

namespace WMS.Manager.Warehouse
{
    public partial class ViewLocationRoute : XtraForm
    {
        /// <summary>
        /// Used as the layout key passed to GridLocalisation.InitGrid on every load.
        /// </summary>
        private const string FormName = "ViewLocationRoute";
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProduct;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupLocationRouteFilterLocation;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtRouteWeightTo;
        private DevExpress.XtraEditors.LabelControl lblRouteWeightTo;
        private DevExpress.XtraEditors.TextEdit txtRouteWeightFrom;
        private DevExpress.XtraEditors.LabelControl lblRouteWeightFrom;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ceLocationRouteShowUnfinishedRoutes;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClearLocationRoute;
        private DevExpress.XtraEditors.SimpleButton btnExportLocationRoute;
        private DevExpress.XtraEditors.SimpleButton btnFilterLocationRoute;
        private DevExpress.XtraGrid.GridControl gcLocationRouteViewLocations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLocationRouteViewLocations;
        private DevExpress.XtraEditors.GroupControl gcToolbar;
        private DevExpress.XtraEditors.SimpleButton btnNewPickingRoute;
        private DevExpress.XtraEditors.ButtonEdit beRouteTitle;
        private DevExpress.XtraEditors.SimpleButton btnEditPickingRoute;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Replaced on each successful load; after a success it is never null, because a null
        /// deserialisation result becomes an empty list.
        /// </summary>
        private BindingList<WMS.Domain.Manager.Internal.LocationRoute> _locationList = null;
        private WMS.Manager.Common.Settings.WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private WMS.Manager.Common.Settings.LocalisedString ls = null;
        ApiService apiService = null;
        ApiService apiServiceManager = null;
        /// <summary>
        /// Filled once by SetHiddenColumns and read on every load; the keys are upper-case field
        /// names, matching columnCaptions.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// The order matters: controls must exist before they are localised, and the caption and
        /// hidden-column lists must be filled before InitGrid triggers the first load that uses
        /// them.
        /// </summary>
        public ViewLocationRoute(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");

            // Must run before InitGrid, because the first load renames and hides columns from the
            // lists built here.
            LocaliseFormControls();
            FillControls();
            InitGrid();
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewLocationRoute_FormTitle");

            btnFilterLocationRoute.Text = ls.GetString("Button_btnFilter");
            btnClearLocationRoute.Text = ls.GetString("Button_btnClear");
            btnExportLocationRoute.Text = ls.GetString("Button_btnExport");

            groupLocationRouteFilterLocation.Caption = ls.GetString("ViewLocationRoute_groupFilter");
            lblRouteWeightFrom.Text = ls.GetString("ViewLocationRoute_lblWeightFrom");
            lblRouteWeightTo.Text = ls.GetString("ViewLocationRoute_lblWeightTo");
            ceLocationRouteShowUnfinishedRoutes.Text = ls.GetString("ViewLocationRoute_ceLocationRouteExpandLocations");
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void FillControls()
        {

        }
        private void InitGrid()
        {
            // Binds an empty list so the grid has a source at once. getLocationRouteData returns
            // at its first await, so the constructor finishes before any rows arrive.
            gcLocationRouteViewLocations.DataSource = new List<LocationRoute>();
            getLocationRouteData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Query keys carry their own "=" suffix. The weight texts are trimmed and sent
        /// unvalidated. For example, weight from " 10 " with the box checked and no route yields
        /// weightFrom=10 and unfinishedRoutesCheck=true.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();


            if (!string.IsNullOrEmpty(txtRouteWeightFrom.Text.Trim()))
                parameters.Add("weightFrom=", txtRouteWeightFrom.Text.Trim());
            if (!string.IsNullOrEmpty(txtRouteWeightTo.Text.Trim()))
                parameters.Add("weightTo=", txtRouteWeightTo.Text.Trim());

            if (ceLocationRouteShowUnfinishedRoutes.Checked)
                parameters.Add("unfinishedRoutesCheck=", "true");

            // Tag must be null or a LocationRoutePathSelector; any other type makes this cast
            // throw.
            LocationRoutePathSelector selectedPath = (LocationRoutePathSelector)beRouteTitle.Tag;
            if (selectedPath != null)
            {
                // The route parameter is skipped only when the id's string form is empty.
                if (!string.IsNullOrEmpty(selectedPath.LocationRouteTitleId.ToString()))
                    parameters.Add("routeId=", selectedPath.LocationRouteTitleId.ToString());
            }

            return UriFriendly.getParameterString(parameters);
        }
        /// <summary>
        /// Because this is async void, callers cannot await it and exceptions never reach them.
        /// When it is called from the UI thread, the code after the await resumes there, so the
        /// grid updates are made on the UI thread.
        /// </summary>
        private async void getLocationRouteData(string parametersUrl)
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("locationRoute/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<LocationRoute> locationList = JsonConvert.DeserializeObject<List<LocationRoute>>(responseData);
                    // A body of JSON null deserialises to null; the empty BindingList fallback
                    // keeps the grid and the ribbon row count working with zero rows.
                    BindingList<LocationRoute> bindinglocationList = locationList != null ? new BindingList<LocationRoute>(locationList) : null;
                    if (locationList != null)
                        _locationList = bindinglocationList;
                    else
                        _locationList = new BindingList<LocationRoute>();
                    gcLocationRouteViewLocations.DataSource = _locationList;
                    // Pushes the view's row count into the main ribbon after each rebind.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvLocationRouteViewLocations);
                    // The column setup runs after every rebind, so the captions, hidden ID columns
                    // and saved layout hold even if the new data source regenerates the columns.
                    string xmlFilePath = "ViewLocationRouteViewLocations\\" + gvLocationRouteViewLocations.Name + ".xml";
                    new GridLocalisation().RenameAndHideColumns(gvLocationRouteViewLocations, columnCaptions, hiddenColumns, xmlFilePath);
                    new GridLocalisation().InitGrid(gcLocationRouteViewLocations, FormName, gcLocationRouteViewLocations.Name + ".xml");
                    // Each exit path, whether success, HTTP error or exception, resets the cursor
                    // and hides the loading panel.
                    Cursor = Cursors.Default;
                    gvLocationRouteViewLocations.HideLoadingPanel();
                }
                else
                {
                    // For a non-success status, only the error code taken from the response body
                    // is shown; the grid keeps its previous rows.
                    CustomHTTPErrorDetail eDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(eDetail.eCode);
                    Cursor = Cursors.Default;
                    gvLocationRouteViewLocations.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvLocationRouteViewLocations.HideLoadingPanel();
                // Network failures, JSON errors and failures during grid setup all end here.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getProductData"));
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once per form instance.
        /// </summary>
        private void SetColumnCaptions()
        {

            columnCaptions.Add("LOCATIONROUTEID", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_ID"));
            columnCaptions.Add("LOCATIONROUTETITLETITLE", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_TITLE_TITLE"));
            columnCaptions.Add("LOCATIONROUTETITLEID", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_TITLE_ID"));

            columnCaptions.Add("LOCATIONROUTEWEIGHT", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_WEIGHT"));
            columnCaptions.Add("LOCATIONROUTEWEIGHTSTEP", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_WEIGHT_STEP"));

            columnCaptions.Add("LOCATIONID", ls.GetString("ResponseLocationRoute_LOCATION_ID"));
            columnCaptions.Add("BARCODE", ls.GetString("ResponseLocationRoute_BARCODE"));
            columnCaptions.Add("WAREHOUSENAME", ls.GetString("ResponseLocationRoute_WAREHOUSE_NAME"));
            columnCaptions.Add("STATUS", ls.GetString("ResponseLocationRoute_STATUS"));

        }
        /// <summary>
        /// Hidden columns stay in the row objects; only their grid columns are hidden.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("LOCATIONROUTEID");
            hiddenColumns.Add("LOCATIONROUTETITLEID");
        }

        /// <summary>
        /// Reloads using the current filter controls and the selected route.
        /// </summary>
        private void btnLocationRouteFilter_Click(object sender, EventArgs e)
        {
            this.getLocationRouteData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Clears only the filter controls. The grid is not reloaded, and beRouteTitle.Tag is not
        /// cleared, so the next filter still sends the selected route id.
        /// </summary>
        private void btnClearLocationRoute_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(navBarFilter);
            SearchFilterControls.Clear(ceLocationRouteShowUnfinishedRoutes);
        }

        /// <summary>
        /// Above 1000 rows the user must confirm; both No and Cancel abort the export.
        /// </summary>
        private void btnExportLocationRoute_Click(object sender, EventArgs e)
        {
            if (gvLocationRouteViewLocations.DataRowCount > 1000)
            {
                DialogResult r = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (r != System.Windows.Forms.DialogResult.Yes)
                    return;
            }
            GridExporter ge = new GridExporter();
            ge.ShowPreview(gcLocationRouteViewLocations, gvLocationRouteViewLocations, this.Name);
        }

        /// <summary>
        /// Runs for every cell that is drawn. Negative row handles are special rows such as the
        /// auto-filter row and have no LocationRoute, so they are skipped; rows whose weight is
        /// null are tinted pink.
        /// </summary>
        private void gvLocationRouteViewLocations_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    LocationRoute dr = (LocationRoute)gvLocationRouteViewLocations.GetRow(e.RowHandle);
                    if (!dr.LocationRouteWeight.HasValue)
                    {
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCCCC");
                    }
                }
            }
            catch (Exception err)
            {
                XtraMessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Mouse coordinates are converted to grid client space for the hit test, so clicks on
        /// headers or empty space are ignored.
        /// </summary>
        private void gvLocationRouteViewLocations_DoubleClick(object sender, EventArgs e)
        {
            var pt = gcLocationRouteViewLocations.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvLocationRouteViewLocations.CalcHitInfo(pt);

            if (info.InRowCell)
            {
                int selectedRowHandle = info.RowHandle;
                // The auto-filter row counts as a row cell, so it is excluded here to avoid
                // casting a non-data row.
                if (selectedRowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    var locationRoute = (WMS.Domain.Manager.Internal.LocationRoute)gvLocationRouteViewLocations.GetRow(selectedRowHandle);
                    // The weight editor gets the bound row object; this form does not reload
                    // afterwards.
                    using (EditLocationRouteWeight frm = new EditLocationRouteWeight(locationRoute, _settings))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a LocationRoute from the selected path rather than from a grid row. LocationId is
        /// filled from the path's WarehouseId. beRouteTitle is passed to the dialog together with
        /// the route.
        /// </summary>
        private void btnEditPickingRoute_Click(object sender, EventArgs e)
        {
            if(beRouteTitle.Tag != null)
            {
                LocationRoutePathSelector path = (LocationRoutePathSelector)beRouteTitle.Tag;
                using (EditLocationRoute frm = new EditLocationRoute(new WMS.Domain.Manager.Internal.LocationRoute()
                {
                    LocationId = path.WarehouseId,
                    LocationRouteWeightStep = path.WeightStep,
                    LocationRouteTitleId = path.LocationRouteTitleId,
                    LocationRouteTitleTitle = path.Title,
                    Status = path.Status,
                    WarehouseName = path.WarehouseName
                }, beRouteTitle, _settings))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                }
                // Reloads whatever the dialog result was, so any change made in the dialog shows
                // up in the grid.
                getLocationRouteData(ParseFilterQueryForUrl());
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("ViewLocationRoute_must_select_route"));
            }
        }

        /// <summary>
        /// The create dialog receives beRouteTitle. Afterwards the grid reloads and editing is
        /// enabled whatever the dialog result; if Tag is still null, the edit button only shows the
        /// must-select message.
        /// </summary>
        private void btnNewPickingRoute_Click(object sender, EventArgs e)
        {
            using (CreateLocationRoute frm = new CreateLocationRoute(beRouteTitle, _settings))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
            getLocationRouteData(ParseFilterQueryForUrl());
            btnEditPickingRoute.Enabled = true;
        }

        /// <summary>
        /// Only an OK result stores the chosen path in Tag and its title in the box, then reloads
        /// filtered by that route and enables editing.
        /// </summary>
        private void beRouteTitle_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchLocationRoutePath frm = new SearchLocationRoutePath(_settings, _mainRibbonControl))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    beRouteTitle.Tag = frm._selectedPath;
                    beRouteTitle.Text = frm._selectedPath.Title;
                    getLocationRouteData(ParseFilterQueryForUrl());
                    btnEditPickingRoute.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Field names are compared in upper case, so any casing of Status matches. A boxed int 0
        /// shows the active text and 1 shows the inactive text; null, any other number and any
        /// non-int type, such as a boxed long 0, show as blank.
        /// </summary>
        private void gvLocationRouteViewLocations_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "STATUS")
            {
                if(e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 0)
                    e.DisplayText = ls.GetString("ViewLocationRoute_route_active");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1)
                    e.DisplayText = ls.GetString("ViewLocationRoute_route_inactive");
                else e.DisplayText = ""; 
            }
        }
    }
}
