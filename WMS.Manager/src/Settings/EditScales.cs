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
    /// Adds or changes a scale (scales/update): its name, type and the address it is read at.
    /// </summary>
    public partial class EditScales : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private Scale _scale = null;

        public EditScales(Scale scale, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _scale = scale ?? new Scale { Id = -1 };
            LocaliseFormControls();
            teName.Text = _scale.Name;
            teIp.Text = _scale.Ip;
            tePort.Text = _scale.Port;
            getScaleTypesAsync();
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("Scales_FormTitle");
            lblName.Text = ls.GetString("COLUMN_Scales_NAME");
            lblType.Text = ls.GetString("Column_TYPE");
            lblIp.Text = ls.GetString("COLUMN_Scales_IP");
            lblPort.Text = ls.GetString("COLUMN_Scales_PORT");
            btnSave.Text = ls.GetString("EditWorker_btnSave");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
        }

        private async void getScaleTypesAsync()
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("scales/type/list");
                if (response.IsSuccessStatusCode)
                {
                    lueType.Properties.DataSource = JsonConvert.DeserializeObject<List<ScaleType>>(response.Content.ReadAsStringAsync().Result);
                    lueType.Properties.ValueMember = "Id";
                    lueType.Properties.DisplayMember = "Name";
                    lueType.EditValue = _scale.Id_type;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getScaleTypesAsync"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(teName.Text) || lueType.EditValue == null)
            {
                XtraMessageBox.Show(ls.GetString("EditScales_btnSave_Click_missing_fields"));
                return;
            }
            _scale.Name = teName.Text.Trim();
            _scale.Id_type = Convert.ToInt32(lueType.EditValue);
            _scale.Type = lueType.Text;
            _scale.Ip = teIp.Text.Trim();
            _scale.Port = tePort.Text.Trim();
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("scales/update", _scale);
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
                        XtraMessageBox.Show(ls.GetString("EditScales_btnSave_Click_missing_fields"));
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
