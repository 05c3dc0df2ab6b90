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
    /// Links a delivery method to a delivery carrier setting. The method passed in is changed in
    /// place and saved with deliveryMethod/update.
    /// </summary>
    public partial class EditDeliveryMethod : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private DeliveryMethod _deliveryMethod = null;

        public EditDeliveryMethod(DeliveryMethod deliveryMethod, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _deliveryMethod = deliveryMethod ?? new DeliveryMethod();
            LocaliseFormControls();
            teCode.Text = _deliveryMethod.Code;
            teName.Text = _deliveryMethod.Name;
            getDeliveryCarrierSettingsAsync();
        }

        public DeliveryMethod GetDeliveryMethod()
        {
            return _deliveryMethod;
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditDeliveryMethod_FormTitle");
            lblCode.Text = ls.GetString("ViewDeliveryMethods_CODE");
            lblName.Text = ls.GetString("ViewDeliveryMethods_NAME");
            lblDeliveryCarrierSetting.Text = ls.GetString("EditDeliveryMethod_lblDeliveryCarrierSetting");
            btnSave.Text = ls.GetString("EditDeliveryMethod_btnSave");
            btnCancel.Text = ls.GetString("EditDeliveryMethod_btnCancel");
        }

        private async void getDeliveryCarrierSettingsAsync()
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/list");
                if (response.IsSuccessStatusCode)
                {
                    List<DeliveryCarrierSetting> carrierSettings = JsonConvert.DeserializeObject<List<DeliveryCarrierSetting>>(response.Content.ReadAsStringAsync().Result);
                    lueDeliveryCarrierSetting.Properties.DataSource = carrierSettings;
                    lueDeliveryCarrierSetting.Properties.ValueMember = "Id";
                    lueDeliveryCarrierSetting.Properties.DisplayMember = "Name";
                    lueDeliveryCarrierSetting.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", ls.GetString("EditDeliveryMethod_DESCRIPTION")));
                    lueDeliveryCarrierSetting.EditValue = _deliveryMethod.Id_delivery_carrier_setting;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDeliveryCarrierSettingsAsync"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            DeliveryCarrierSetting carrierSetting = lueDeliveryCarrierSetting.GetSelectedDataRow() as DeliveryCarrierSetting;
            _deliveryMethod.Id_delivery_carrier_setting = carrierSetting?.Id;
            _deliveryMethod.Id_delivery_carrier = carrierSetting?.Id_delivery_carrier;
            _deliveryMethod.Delivery_carrier_setting_name = carrierSetting?.Name;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("deliveryMethod/update", _deliveryMethod);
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
                        XtraMessageBox.Show(ls.GetString("EditDeliveryMethod_update_unsuccessful"));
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
