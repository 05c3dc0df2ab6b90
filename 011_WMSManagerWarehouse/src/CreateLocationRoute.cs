using System;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// A new picking route of a warehouse (location-route/insert, which answers with the new
    /// route's id); it becomes the route chosen on ViewLocationRoute.
    /// </summary>
    public partial class CreateLocationRoute : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private LocationRoute _locationRoute = null;
        private ButtonEdit _beRouteTitle = null;

        public CreateLocationRoute(ButtonEdit beRouteTitle, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            _beRouteTitle = beRouteTitle;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            _locationRoute = new LocationRoute { Status = EnumStatus.ACTIVE_LOCATION };
            this.Text = ls.GetString("EditLocationRoute_create_route");
            lblWarehouse.Text = ls.GetString("Column_WAREHOUSE_NAME");
            lblTitle.Text = ls.GetString("Column_TITLE");
            lblWeightStep.Text = ls.GetString("COLUMN_Warehouse_WEIGHT");
            ceActive.Text = ls.GetString("Status_ACTIVE_LOCATION");
            btnSave.Text = ls.GetString("EditWorker_btnSave");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            beWarehouse.Text = _locationRoute.WarehouseName;
            teTitle.Text = _locationRoute.LocationRouteTitleTitle;
            seWeightStep.EditValue = _locationRoute.LocationRouteWeightStep;
            ceActive.Checked = _locationRoute.Status != EnumStatus.INACTIVE_LOCATION;
            beWarehouse.ButtonClick += beWarehouse_ButtonClick;
        }

        private void beWarehouse_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchLocation searchLocation = new SearchLocation(_settings, beWarehouse.Text, true))
            {
                if (searchLocation.ShowDialog(this) == DialogResult.OK && searchLocation._selectedLocation != null)
                {
                    _locationRoute.LocationId = searchLocation._selectedLocation.location_id;
                    _locationRoute.WarehouseName = searchLocation._selectedLocation.name;
                    beWarehouse.Text = _locationRoute.WarehouseName;
                }
            }
        }

        /// <summary>
        /// The route chosen on ViewLocationRoute follows the saved values.
        /// </summary>
        private void SetRouteTitle()
        {
            _beRouteTitle.Text = _locationRoute.LocationRouteTitleTitle;
            _beRouteTitle.Tag = new LocationRoutePathSelector
            {
                LocationRouteTitleId = _locationRoute.LocationRouteTitleId,
                Title = _locationRoute.LocationRouteTitleTitle,
                WarehouseId = _locationRoute.LocationId,
                WarehouseName = _locationRoute.WarehouseName,
                WeightStep = _locationRoute.LocationRouteWeightStep ?? 0,
                Status = _locationRoute.Status
            };
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(teTitle.Text) || _locationRoute.LocationId <= 0)
                return;
            _locationRoute.LocationRouteTitleTitle = teTitle.Text.Trim();
            _locationRoute.LocationRouteWeightStep = seWeightStep.EditValue == null ? (int?)null : Convert.ToInt32(seWeightStep.EditValue);
            _locationRoute.Status = ceActive.Checked ? EnumStatus.ACTIVE_LOCATION : EnumStatus.INACTIVE_LOCATION;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location-route/insert", _locationRoute);
                if (response.IsSuccessStatusCode)
                {
                    int routeId = JsonConvert.DeserializeObject<int>(response.Content.ReadAsStringAsync().Result);
                    if (routeId > 0)
                    {
                        _locationRoute.LocationRouteTitleId = routeId;
                        SetRouteTitle();
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("EditLocationRoute_insert_unsuccessful"));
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnSave_Click"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
