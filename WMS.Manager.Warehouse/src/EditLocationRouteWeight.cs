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
    /// The weight of one location on a picking route: the order in which the route visits it
    /// (location-route/update-weight). The row passed in is changed in place.
    /// </summary>
    public partial class EditLocationRouteWeight : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private LocationRoute _locationRoute = null;

        public EditLocationRouteWeight(LocationRoute locationRoute, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            _locationRoute = locationRoute;
            this.Text = ls.GetString("EditLocationRoute_edit_route");
            lblBarcode.Text = ls.GetString("COLUMN_Warehouse_BARCODE");
            lblWeight.Text = ls.GetString("COLUMN_Warehouse_WEIGHT");
            btnSave.Text = ls.GetString("EditWorker_btnSave");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            teBarcode.Text = _locationRoute.Barcode;
            seWeight.EditValue = _locationRoute.LocationRouteWeight;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            _locationRoute.LocationRouteWeight = seWeight.EditValue == null ? (int?)null : Convert.ToInt32(seWeight.EditValue);
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location-route/update-weight", _locationRoute);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The service answers with a JSON boolean; false keeps the dialog open.
                    if (JsonConvert.DeserializeObject<bool>(responseData))
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("EditLocationRoute_update_unsuccessful"));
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
