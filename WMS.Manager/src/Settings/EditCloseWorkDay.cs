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

namespace WMS.Manager.Settings
{
    /// <summary>
    /// Closes the work day at a delivery carrier (package-delivery-methods/close-work-day): the
    /// carrier is told that the day's packages are ready. When no package was sent since the last
    /// close, the user is asked first whether to close anyway.
    /// </summary>
    public partial class EditCloseWorkDay : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private DeliveryCarrierSetting _deliveryCarrierSetting = null;

        public EditCloseWorkDay(DeliveryCarrierSetting deliveryCarrierSetting, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _deliveryCarrierSetting = deliveryCarrierSetting ?? new DeliveryCarrierSetting();
            this.Text = ls.GetString("CloseWorkDay_FormTitle");
            lblDeliveryService.Text = ls.GetString("COLUMN_CloseWorkDay_DELIVERY_SERVICE");
            lblDeliverySetting.Text = ls.GetString("COLUMN_CloseWorkDay_DELIVERY_SETTING");
            lblCloseWorkDay.Text = ls.GetString("CloseWorkDay_closeWorkDay");
            btnCloseWorkDay.Text = ls.GetString("CloseWorkDay_closeWorkDay");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            teDeliveryService.Text = _deliveryCarrierSetting.Delivery_carrier;
            teDeliverySetting.Text = _deliveryCarrierSetting.Name;
            teCloseWorkDay.Text = _deliveryCarrierSetting.Close_work_day;
        }

        public DeliveryCarrierSetting getDeliveryCarrierSetting()
        {
            return _deliveryCarrierSetting;
        }

        private async void btnCloseWorkDay_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(ls.GetString("EditCloseWorkDay_closingQuestion"), ls.GetString("Question"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.GetAsync("PackageDeliveryMethods/closeWorkDay/getIfPackageSentSinceLastCloseWorkDay/" + _deliveryCarrierSetting.Id);
                if (response.IsSuccessStatusCode)
                {
                    bool noPackagesSent = JsonConvert.DeserializeObject<bool>(response.Content.ReadAsStringAsync().Result);
                    if (noPackagesSent && XtraMessageBox.Show(ls.GetString("EditCloseWorkDay_CloseWorkDayEvenIfNoPackkagesWereSentSinceLastCloseWorkDay"), ls.GetString("Question"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        XtraMessageBox.Show(ls.GetString("EditCloseWorkDay_GLSPoland_no_packages_to_be_closed"));
                        return;
                    }
                    response = await apiService.Client.PostAsJsonAsync("package-delivery-methods/close-work-day", JsonConvert.SerializeObject(_deliveryCarrierSetting));
                    if (response.IsSuccessStatusCode)
                    {
                        // The service answers with its message for the closed day, shown under the
                        // success line.
                        string result = JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result);
                        XtraMessageBox.Show(ls.GetString("CloseWorkDay_Success") + (string.IsNullOrEmpty(result) ? "" : Environment.NewLine + result));
                        DialogResult = DialogResult.OK;
                        Close();
                        return;
                    }
                }
                CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                XtraMessageBox.Show(ls.GetString("CloseWorkDay_Failure") + Environment.NewLine + errorDetail.eCode);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnCloseWorkDay_Click"));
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
