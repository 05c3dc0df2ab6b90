/*
 * Shows location route rows fetched from a web API, filtered by a weight range, an
 * unfinished-routes check box and a chosen route title. The constructor localises the captions,
 * fills the column caption and hidden-column maps, then InitGrid does the first fetch. The filter
 * button, choosing a route, and closing the create or edit dialog all rebuild the query from the
 * controls with ParseFilterQueryForUrl and call getLocationRouteData, which rebinds the grid and
 * reapplies column names and saved layout. The chosen route lives in beRouteTitle.Tag as a
 * LocationRoutePathSelector, which is read both when building the query and by the edit button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Warehouse
{
    public partial class ViewLocationRoute : XtraForm
    {
        /// <summary>
        /// Passed to GridLocalisation.InitGrid to key the saved grid layout for this form.
        /// </summary>
        private const string FormName = "ViewLocationRoute";
        /// <summary>
        /// Replaced on each successful fetch, and is an empty list rather than null when the
        /// response body deserialises to null.
        /// </summary>
        private BindingList<LocationRoute> _locationList = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// The search call goes through this client, rooted at the master data service path.
        /// </summary>
        private ApiService apiService = null;
        private ApiService apiServiceManager = null;
        /// <summary>
        /// Both collections are filled once in LocaliseFormControls; a second call to
        /// SetColumnCaptions would throw because Dictionary.Add rejects duplicate keys.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// Order matters: ls must exist before LocaliseFormControls, the designer controls before
        /// any caption is set, and apiService before InitGrid, because InitGrid starts a fetch.
        /// </summary>
        public ViewLocationRoute(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            FillControls();
            InitGrid();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localised strings and prepares the caption
        /// and hidden-column maps that are applied to the grid after every fetch.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("ViewLocationRoute_FormTitle");
            btnFilterLocationRoute.Text = ls.GetString("ViewLocationRoute_btnFilter");
            btnClearLocationRoute.Text = ls.GetString("ViewLocationRoute_btnClear");
            btnExportLocationRoute.Text = ls.GetString("ViewLocationRoute_btnExport");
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

        /// <summary>
        /// Initialise grid with blank location list
        /// </summary>
        private void InitGrid()
        {
            // An empty list is bound first so the grid has a data source while the asynchronous
            // fetch is still running.
            gcLocationRouteViewLocations.DataSource = new List<LocationRoute>();
            // With the designer defaults (empty weight boxes, unchecked box, no Tag) the
            // dictionary gets no entries, so the first load has no filter.
            getLocationRouteData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Parse filter options into a query string to pass to api service
        /// </summary>
        /// <returns>Parsed query into a string</returns>
        private string ParseFilterQueryForUrl()
        {
            // Keys carry their own trailing '=' and are joined by UriFriendly.getParameterString;
            // e.g. weight from "10" with the box unchecked gives the single entry "weightFrom=" →
            // "10".
            Dictionary<string, string> paramsDict = new Dictionary<string, string>();

            // Blank or whitespace-only boxes are skipped; other text is sent trimmed but otherwise
            // as typed, with no numeric check.
            if (!string.IsNullOrEmpty(txtRouteWeightFrom.Text.Trim())) paramsDict.Add("weightFrom=", txtRouteWeightFrom.Text.Trim());
            if (!string.IsNullOrEmpty(txtRouteWeightTo.Text.Trim())) paramsDict.Add("weightTo=", txtRouteWeightTo.Text.Trim());
            if (ceLocationRouteShowUnfinishedRoutes.Checked) paramsDict.Add("unfinishedRoutesCheck=", "true");

            // Tag is set in beRouteTitle_ButtonClick and stays null until a route is chosen, so
            // routeId is only added after a choice.
            var tag = (LocationRoutePathSelector)beRouteTitle.Tag;
            if(tag != null)
            {
                if (!string.IsNullOrEmpty(tag.LocationRouteTitleId.ToString())) paramsDict.Add("routeId=", tag.LocationRouteTitleId.ToString());

            }

            string parameters = UriFriendly.getParameterString(paramsDict); //koncni url niz
            return parameters;

        }

        /// <summary>
        /// Call GET api function for querying database and bind the returned collection to the grid. Param - api query in string form
        /// </summary>
        /// <param name="parametersUrl">Filter settings to pass to api service</param>
        private async void getLocationRouteData(string parametersUrl)
        {
            // Callers fire this without awaiting, so every failure must be handled inside; if two
            // calls overlap, whichever response finishes last decides the grid contents.
            try
            {
                // The prepared query string is appended directly to the search resource path.
                HttpResponseMessage response = await apiService.Client.GetAsync("locationRoute/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<LocationRoute> locationList = JsonConvert.DeserializeObject<List<LocationRoute>>(responseData);

                    //set data source
                    BindingList<LocationRoute> bindinglocationList = locationList != null ? new BindingList<LocationRoute>(locationList) : null;

                    if (locationList != null) _locationList = bindinglocationList;
                    else _locationList = new BindingList<LocationRoute>();

                    // Columns are generated from the bound data, so renaming, hiding and layout
                    // restore must follow this assignment.
                    gcLocationRouteViewLocations.DataSource = _locationList;
                    // Updates the row count shown on the main ribbon from the freshly bound view.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvLocationRouteViewLocations); //set count of rows

                    // rename column captions, hide columns and organise grid columns
                    string xmlFilePath = "ViewLocationRouteViewLocations\\" + gvLocationRouteViewLocations.Name + ".xml";
                    new GridLocalisation().RenameAndHideColumns(gvLocationRouteViewLocations, columnCaptions, hiddenColumns, xmlFilePath);

                    //bind settings after columns generated
                    new GridLocalisation().InitGrid(gcLocationRouteViewLocations, FormName, this.gcLocationRouteViewLocations.Name + ".xml");

                    // The cursor and loading panel are reset on all three paths: success, error
                    // response, and exception.
                    this.Cursor = Cursors.Default;
                    this.gvLocationRouteViewLocations.HideLoadingPanel();
                }
                else
                {
                    // On an error status the grid keeps the previous data and only the error code
                    // is shown.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    this.gvLocationRouteViewLocations.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.gvLocationRouteViewLocations.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getProductData"));
            }
        }

        /// <summary>
        /// Keys are upper-case field names of LocationRoute, paired with localised captions for
        /// RenameAndHideColumns.
        /// </summary>
        private void SetColumnCaptions()
        {
            this.columnCaptions.Add("LOCATIONROUTEID", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_ID"));
            this.columnCaptions.Add("LOCATIONROUTETITLETITLE", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_TITLE_TITLE"));
            this.columnCaptions.Add("LOCATIONROUTETITLEID", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_TITLE_ID"));
            this.columnCaptions.Add("LOCATIONROUTEWEIGHT", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_WEIGHT"));
            this.columnCaptions.Add("LOCATIONROUTEWEIGHTSTEP", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_WEIGHT_STEP"));
            this.columnCaptions.Add("LOCATIONID", ls.GetString("ResponseLocationRoute_LOCATION_ID"));
            this.columnCaptions.Add("BARCODE", ls.GetString("ResponseLocationRoute_BARCODE"));
            this.columnCaptions.Add("WAREHOUSENAME", ls.GetString("ResponseLocationRoute_WAREHOUSE_NAME"));
            this.columnCaptions.Add("STATUS", ls.GetString("ResponseLocationRoute_STATUS"));
        }

        /// <summary>
        /// Hidden columns stay in the bound objects, so the ids remain readable from rows even
        /// though users do not see them.
        /// </summary>
        private void SetHiddenColumns()
        {
            this.hiddenColumns.Add("LOCATIONROUTEID");
            this.hiddenColumns.Add("LOCATIONROUTETITLEID");
        }

        private void btnLocationRouteFilter_Click(object sender, System.EventArgs e)
        {
            getLocationRouteData(ParseFilterQueryForUrl());
        }

        private void btnClearLocationRoute_Click(object sender, System.EventArgs e)
        {
            // Only resets the filter inputs; it neither refetches nor clears beRouteTitle, so the
            // grid keeps its rows and the chosen route still applies to the next filter.
            SearchFilterControls.Clear(navBarFilter);
            SearchFilterControls.Clear(ceLocationRouteShowUnfinishedRoutes);
        }

        private void btnExportLocationRoute_Click(object sender, System.EventArgs e)
        {
            // Above 1000 rows the user must confirm; No or Cancel aborts, and exactly 1000 rows
            // exports without asking.
            if (gvLocationRouteViewLocations.DataRowCount > 1000)
            {
                var ask = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"),
                    MessageBoxButtons.YesNoCancel);
                if (ask != DialogResult.Yes) return;
            }
            new GridExporter().ShowPreview(gcLocationRouteViewLocations, gvLocationRouteViewLocations, Name);
        }

        private void gvLocationRouteViewLocations_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles, such as the auto filter row, have no LocationRoute object
                // behind them.
                if (e.RowHandle >= 0)
                {
                    LocationRoute row = (LocationRoute)gvLocationRouteViewLocations.GetRow(e.RowHandle);

                    // Rows without a weight are tinted pink; since this runs per cell, a failure
                    // shows one message box per cell drawn.
                    if (row.LocationRouteWeight == null)
                    {
                        e.Appearance.BackColor = Color.Pink;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void gvLocationRouteViewLocations_DoubleClick(object sender, EventArgs e)
        {
            // The event carries no position, so the hit is recalculated from the current mouse
            // position in grid coordinates.
            Point pt = this.gcLocationRouteViewLocations.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = this.gvLocationRouteViewLocations.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rHandle = info.RowHandle;
                // The auto filter row is a row cell too, but has no data object to edit.
                if (rHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    LocationRoute selectedRow = (LocationRoute)this.gvLocationRouteViewLocations.GetRow(rHandle);

                    // The weight is edited in a modal dialog; the grid is not refetched
                    // afterwards, unlike after the route dialogs.
                    using (var frm = new EditLocationRouteWeight(selectedRow, _settings))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                }
            }   
        }

        private void btnEditPickingRoute_Click(object sender, EventArgs e)
        {

            if (beRouteTitle.Tag != null)
            {
                var tag = (LocationRoutePathSelector)beRouteTitle.Tag;

                // Seeds a LocationRoute from the header fields of the chosen route so the edit
                // dialog starts from that route.
                LocationRoute newLocationRoute = new LocationRoute() {
                    LocationId = tag.WarehouseId,
                    LocationRouteWeightStep = tag.WeightStep,
                    LocationRouteTitleId = tag.LocationRouteTitleId,
                    LocationRouteTitleTitle = tag.Title,
                    Status = tag.Status,
                    WarehouseName = tag.WarehouseName
                };

                // The title editor is handed to the dialog; the grid is refetched after it closes
                // whatever the dialog result.
                using (var frm = new EditLocationRoute(newLocationRoute, beRouteTitle, _settings))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                }

                getLocationRouteData(ParseFilterQueryForUrl());
            }
            else XtraMessageBox.Show(ls.GetString("ViewLocationRoute_must_select_route"));
        }

        private void btnNewPickingRoute_Click(object sender, EventArgs e)
        {

            // The create dialog also receives the title editor and may set its Tag and text.
            using (var frm = new CreateLocationRoute(beRouteTitle, _settings))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }

            getLocationRouteData(ParseFilterQueryForUrl());
            // Enabled even if the dialog was cancelled; with no Tag the edit button then shows the
            // must-select message instead of opening.
            btnEditPickingRoute.Enabled = true;
        }

        private void beRouteTitle_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (var frm = new SearchLocationRoutePath(_settings, _mainRibbonControl))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Tag must be set before the refetch so ParseFilterQueryForUrl adds the
                    // routeId parameter.
                    beRouteTitle.Tag = frm._selectedPath;
                    beRouteTitle.Text = frm._selectedPath.Title;

                    getLocationRouteData(ParseFilterQueryForUrl());
                    btnEditPickingRoute.Enabled = true;
                }

            }
        }

        private void gvLocationRouteViewLocations_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Status is shown as text: int 0 shows the active text, int 1 the inactive text, and
            // null, any other number or a non-int value shows blank.
            if (e.Column.FieldName.ToUpper() == "STATUS")
            {
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 0) e.DisplayText = ls.GetString("ViewLocationRoute_route_active");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1) e.DisplayText = ls.GetString("ViewLocationRoute_route_inactive");
                else e.DisplayText = "";
            }
        }
    }
}
