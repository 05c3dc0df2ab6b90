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
using DevExpress.XtraEditors.Controls;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// A rule of a scale: up to the given weight, the weighed goods become the given amount of a
    /// product. Saved with convertWeightToProduct/update, new and changed rules alike.
    /// </summary>
    public partial class EditConvertWeightToProduct : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private ConversionWeightToProduct _conversion = null;
        private List<ConversionWeightToProduct> _conversionList = null;

        public EditConvertWeightToProduct(ConversionWeightToProduct conversion, List<ConversionWeightToProduct> conversionList, int scaleId, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _conversionList = conversionList;
            _conversion = conversion ?? new ConversionWeightToProduct { Id = -1, Id_scale = scaleId };
            LocaliseFormControls();
            teScaleId.Text = _conversion.Id_scale.ToString();
            beProduct.Text = _conversion.Product_code;
            teProductId.Text = _conversion.Id_product > 0 ? _conversion.Id_product.ToString() : "";
            seWeightTo.EditValue = _conversion.Weight_to;
            seAmount.EditValue = _conversion.Amount;
            beProduct.ButtonClick += beProduct_ButtonClick;
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditConvertWeightToProduct_FormTitle");
            lci_scaleId.Text = ls.GetString("EditConvertWeightToProduct_lci_scaleId");
            lci_product.Text = ls.GetString("EditConvertWeightToProduct_lci_product");
            lci_productId.Text = ls.GetString("EditConvertWeightToProduct_lci_productId");
            lci_weightTo.Text = ls.GetString("EditConvertWeightToProduct_lci_weightTo");
            lci_amount.Text = ls.GetString("EditConvertWeightToProduct_lci_amount");
            btnSave.Text = ls.GetString("EditWorker_btnSave");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
        }

        private void beProduct_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchProduct searchProduct = new SearchProduct(_settings))
            {
                if (searchProduct.ShowDialog(this) == DialogResult.OK && searchProduct._selectedProduct != null)
                {
                    _conversion.Id_product = searchProduct._selectedProduct.product_id;
                    _conversion.Product_code = searchProduct._selectedProduct.code;
                    _conversion.Product_name = searchProduct._selectedProduct.name;
                    beProduct.Text = _conversion.Product_code;
                    teProductId.Text = _conversion.Id_product.ToString();
                }
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (_conversion.Id_product <= 0)
                return;
            _conversion.Weight_to = Convert.ToDecimal(seWeightTo.EditValue);
            _conversion.Amount = Convert.ToDecimal(seAmount.EditValue);
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("convertWeightToProduct/update", _conversion);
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
                        XtraMessageBox.Show(ls.GetString("EditWorker_update_unsuccessful"));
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
