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
    /// Edits one e-mail event: whether it is sent, to whom, after what delay, and the subject with
    /// the document or picking number (emailEventSetting/update, which takes the setting as JSON
    /// text).
    /// </summary>
    public partial class EditEmailEventSetting : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private EmailEventSetting _emailEventSetting = null;

        public EditEmailEventSetting(EmailEventSetting emailEventSetting, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _emailEventSetting = emailEventSetting ?? new EmailEventSetting();
            LocaliseFormControls();
            teEvent.Text = _emailEventSetting.Event;
            ceEnabled.Checked = _emailEventSetting.Enabled;
            meEmail.Text = _emailEventSetting.Email;
            seDelay.EditValue = _emailEventSetting.Delay;
            teSubject.Text = _emailEventSetting.Subject;
            rgDocNumber.EditValue = _emailEventSetting.Subject_number_type;
        }

        public EmailEventSetting GetEmailEventSetting()
        {
            return _emailEventSetting;
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditEmailEventSetting_FormTitle");
            lciEvent.Text = ls.GetString("EditEmailEventSetting_lciEvent");
            ceEnabled.Text = ls.GetString("EditEmailEventSetting_ceEnabled");
            lciEmail.Text = ls.GetString("EditEmailEventSetting_lciEmail");
            meEmail.ToolTip = ls.GetString("EditEmailEventSetting_meEmail_toolTip");
            lciDelay.Text = ls.GetString("EditEmailEventSetting_lciDelay");
            lcSubject.Text = ls.GetString("EditEmailEventSetting_lcSubject");
            lcDocNumber.Text = ls.GetString("EditEmailEventSetting_lcDocNumber");
            rgDocNumber.Properties.Items.Add(new RadioGroupItem(0, ls.GetString("EditEmailEventSetting_rgDocNumber_document")));
            rgDocNumber.Properties.Items.Add(new RadioGroupItem(1, ls.GetString("EditEmailEventSetting_rgDocNumber_picking")));
            btnSave.Text = ls.GetString("EditEmailEventSetting_btnSave");
            btnCancel.Text = ls.GetString("EditEmailEventSetting_btnCancel");
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            _emailEventSetting.Enabled = ceEnabled.Checked;
            _emailEventSetting.Email = meEmail.Text.Trim();
            _emailEventSetting.Delay = Convert.ToInt32(seDelay.EditValue);
            _emailEventSetting.Subject = teSubject.Text;
            _emailEventSetting.Subject_number_type = Convert.ToInt32(rgDocNumber.EditValue);
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("emailEventSetting/update", JsonConvert.SerializeObject(_emailEventSetting));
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
