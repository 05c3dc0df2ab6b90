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
    /// Renames a device licence, turns it on or off (deviceLicence/update) or removes it
    /// (deviceLicence/delete); _isDeleted tells the caller to drop the row.
    /// </summary>
    public partial class EditDeviceLicence : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private DeviceLicence _deviceLicence = null;
        public bool _isDeleted = false;

        public EditDeviceLicence(DeviceLicence deviceLicence, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _deviceLicence = deviceLicence;
            LocaliseFormControls();
            teDeviceLicenceName.Text = _deviceLicence.Name;
            teDeviceId.Text = _deviceLicence.Device_id;
            ceDeviceLicenceIsActive.Checked = _deviceLicence.Is_active;
        }

        public DeviceLicence GetDeviceLicence()
        {
            return _deviceLicence;
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditDeviceLicence_FormTitle");
            lblDeviceLicenceName.Text = ls.GetString("EditDeviceLicence_lblDeviceLicenceName");
            lblDeviceId.Text = ls.GetString("COLUMN_DeviceLicence_DEVICE_ID");
            lblDeviceLicenceIsActive.Text = ls.GetString("EditDeviceLicence_lblDeviceLicenceIsActive");
            ceDeviceLicenceIsActive.Text = "";
            btnDelete.Text = ls.GetString("EditDeviceLicence_btnDelete");
            btnSave.Text = ls.GetString("EditDeviceLicence_btnSave");
            btnCancel.Text = ls.GetString("EditDeviceLicence_btnCancel");
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            _deviceLicence.Name = teDeviceLicenceName.Text.Trim();
            _deviceLicence.Is_active = ceDeviceLicenceIsActive.Checked;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("deviceLicence/update", _deviceLicence);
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
                        XtraMessageBox.Show(ls.GetString("EditDeviceLicence_update_unsuccessful"));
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

        private async void btnDelete_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(ls.GetString("EditDeviceLicence_delete_notification"), ls.GetString("Question"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("deviceLicence/delete", _deviceLicence);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The service answers with a JSON boolean; false keeps the dialog open.
                    if (JsonConvert.DeserializeObject<bool>(responseData))
                    {
                        _isDeleted = true;
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("EditDeviceLicence_delete_unsuccessful"));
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnDelete_Click"));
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
