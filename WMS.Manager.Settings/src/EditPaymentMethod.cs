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
    /// Marks a payment method as cash on delivery and sets the carrier's additional services for
    /// it (paymentMethod/update). The method passed in is changed in place.
    /// </summary>
    public partial class EditPaymentMethod : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private PaymentMethod _paymentMethod = null;

        public EditPaymentMethod(PaymentMethod paymentMethod, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _paymentMethod = paymentMethod;
            this.Text = ls.GetString("EditPaymentMethod_FormTitle");
            lci_id.Text = ls.GetString("EditPaymentMethod_lci_id");
            lci_code.Text = ls.GetString("EditPaymentMethod_lci_code");
            lci_name.Text = ls.GetString("EditPaymentMethod_lci_name");
            ceCashOnDelivery.Text = ls.GetString("EditPaymentMethod_ceCashOnDelivery");
            lci_additionalServices.Text = ls.GetString("EditPaymentMethod_lci_additionalServices");
            btnSave.Text = ls.GetString("EditPaymentMethod_btnSave");
            btnCancel.Text = ls.GetString("EditPaymentMethod_btnCancel");
            teId.Text = _paymentMethod.Id.ToString();
            teCode.Text = _paymentMethod.Code;
            teName.Text = _paymentMethod.Name;
            ceCashOnDelivery.Checked = _paymentMethod.Cash_on_delivery;
            teAdditionalServices.Text = _paymentMethod.Additional_services;
        }

        public PaymentMethod GetPaymentMethod()
        {
            return _paymentMethod;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            _paymentMethod.Cash_on_delivery = ceCashOnDelivery.Checked;
            _paymentMethod.Additional_services = teAdditionalServices.Text.Trim();
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("paymentMethod/update", _paymentMethod);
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
                        XtraMessageBox.Show(ls.GetString("EditPaymentMethod_update_unsuccessful"));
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
