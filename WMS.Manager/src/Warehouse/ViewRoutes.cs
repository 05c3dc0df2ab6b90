using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// The route plans (delivery routes): a route list filtered by text, and the picking documents
    /// the selected route delivers, with the truck's capacity against the route's load. Routes are
    /// added and changed in EditRoute, and closed or opened again here.
    /// </summary>
    public partial class ViewRoutes : XtraForm
    {
        private const string FormName = "ViewRoutes";
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private RibbonControl _mainRibbonControl = null;
        private RouteData _routeData = null;
        private RouteData _selectedRouteData = null;

        public ViewRoutes(WmsSettings settings, RibbonControl ribbonControl, RouteData routeData)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            _routeData = routeData;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            LocaliseFormControls();
            gcRoutes.ForceInitialize();
            gcRoutes.DataSource = new List<Route>();
            gcPickings.ForceInitialize();
            gcPickings.DataSource = new List<PickingProofOfDelivery>();
            new GridLocalisation().InitGrid(gcRoutes, FormName, gcRoutes.Name + ".xml");
            new GridLocalisation().InitGrid(gcPickings, FormName, gcPickings.Name + ".xml");
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewRoutes_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnNewRoute.Text = ls.GetString("Button_ADD");
            btnEditRoute.Text = ls.GetString("EditRoute_FormTitle");
            btnConfirmRoute.Text = ls.GetString("ViewRoutes_btnConfirmRoute");
            lblMaxWeight.Text = ls.GetString("ViewRoutes_lblMaxWeight");
            lblMaxVolume.Text = ls.GetString("ViewRoutes_lblMaxVolume");
            lblSumValue.Text = ls.GetString("ViewRoutes_lblSumValue");
        }

        private void ViewRoutes_Load(object sender, EventArgs e)
        {
            // Opened for one route (from the route calendar), the list shows that route only.
            getRoutesAsync(_routeData?.route?.id);
        }

        private void ViewRoutes_FormClosing(object sender, FormClosingEventArgs e)
        {
            new GridLocalisation().SaveGrid(gcRoutes, FormName, gcRoutes.Name + ".xml");
            new GridLocalisation().SaveGrid(gcPickings, FormName, gcPickings.Name + ".xml");
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            getRoutesAsync(null);
        }

        private async void getRoutesAsync(int? idRoutePlan)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                Dictionary<string, string> urlParams = new Dictionary<string, string>();
                if (idRoutePlan.HasValue) urlParams.Add("idRoutePlan=", idRoutePlan.Value.ToString());
                if (!string.IsNullOrEmpty(teSearch.Text.Trim())) urlParams.Add("searchText=", teSearch.Text.Trim());
                HttpResponseMessage response = await apiService.Client.GetAsync("route-plan/search" + UriFriendly.getParameterString(urlParams));
                if (response.IsSuccessStatusCode)
                {
                    List<Route> routes = JsonConvert.DeserializeObject<List<Route>>(response.Content.ReadAsStringAsync().Result);
                    gcRoutes.DataSource = routes;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvRoutes);
                    if (routes == null || routes.Count == 0)
                        ShowRoutePickings(null);
                    else
                        getRoutePickingsAsync(gvRoutes.GetFocusedRow() as Route ?? routes[0]);
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getRoutesAsync"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void gvRoutes_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            Route route = gvRoutes.GetRow(e.FocusedRowHandle) as Route;
            if (route != null)
                getRoutePickingsAsync(route);
        }

        /// <summary>
        /// The route's picking documents, truck and worker (route-plan/picking/get).
        /// </summary>
        private async void getRoutePickingsAsync(Route route)
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("route-plan/picking/get/" + route.id);
                if (response.IsSuccessStatusCode)
                {
                    RouteData routeData = JsonConvert.DeserializeObject<RouteData>(response.Content.ReadAsStringAsync().Result) ?? new RouteData();
                    routeData.route = route;
                    ShowRoutePickings(routeData);
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getRoutePickingsAsync"));
            }
        }

        /// <summary>
        /// Shows the pickings and the load against the truck: weight and volume of the pickings
        /// over the truck's maximum, and the amount to collect on delivery.
        /// </summary>
        private void ShowRoutePickings(RouteData routeData)
        {
            _selectedRouteData = routeData;
            List<PickingProofOfDelivery> pickings = routeData?.picking_head_proof_of_delivery_list != null
                ? new List<PickingProofOfDelivery>(routeData.picking_head_proof_of_delivery_list) : new List<PickingProofOfDelivery>();
            gcPickings.DataSource = pickings;
            decimal weight = 0, volume = 0, value = 0;
            foreach (PickingProofOfDelivery picking in pickings)
            {
                weight += picking.Weight ?? 0;
                volume += picking.Volume ?? 0;
                value += picking.Payment_amount ?? 0;
            }
            lblMaxWeight.Text = ls.GetString("ViewRoutes_lblMaxWeight") + " " + weight + " / " + (routeData?.truck?.maximal_weight?.ToString() ?? "-");
            lblMaxVolume.Text = ls.GetString("ViewRoutes_lblMaxVolume") + " " + volume + " / " + (routeData?.truck?.maximal_volume?.ToString() ?? "-");
            lblSumValue.Text = ls.GetString("ViewRoutes_lblSumValue") + " " + value;
            bool closed = routeData?.route != null && routeData.route.status == EnumStatus.CLOSED_ROUTE_PLAN;
            btnConfirmRoute.Text = ls.GetString(closed ? "ViewRoutes_openRoute" : "ViewRoutes_closeRoute");
            btnConfirmRoute.Enabled = btnEditRoute.Enabled = routeData?.route != null;
        }

        private void btnNewRoute_Click(object sender, EventArgs e)
        {
            using (EditRoute editRoute = new EditRoute(_settings, null, DateTime.Today))
            {
                editRoute.StartPosition = FormStartPosition.CenterParent;
                if (editRoute.ShowDialog(this) == DialogResult.OK)
                    getRoutesAsync(null);
            }
        }

        private void btnEditRoute_Click(object sender, EventArgs e)
        {
            if (_selectedRouteData?.route == null)
                return;
            using (EditRoute editRoute = new EditRoute(_settings, _selectedRouteData, _selectedRouteData.route.route_date))
            {
                editRoute.StartPosition = FormStartPosition.CenterParent;
                if (editRoute.ShowDialog(this) == DialogResult.OK)
                    getRoutesAsync(null);
            }
        }

        /// <summary>
        /// Closes an open route (route-plan/close-route) or opens a closed one again
        /// (route-plan/status/update with the active status).
        /// </summary>
        private async void btnConfirmRoute_Click(object sender, EventArgs e)
        {
            Route route = _selectedRouteData?.route;
            if (route == null)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response;
                if (route.status == EnumStatus.CLOSED_ROUTE_PLAN)
                {
                    route.status = EnumStatus.ACTIVE_ROUTE_PLAN;
                    response = await apiService.Client.PostAsJsonAsync("route-plan/status/update", JsonConvert.SerializeObject(route));
                }
                else
                {
                    response = await apiService.Client.PostAsJsonAsync("route-plan/close-route", JsonConvert.SerializeObject(new List<Route> { route }));
                }
                if (response.IsSuccessStatusCode)
                {
                    getRoutesAsync(null);
                }
                else
                {
                    XtraMessageBox.Show(ls.GetString("ViewRoutes_update_failure"));
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnConfirmRoute_Click"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
