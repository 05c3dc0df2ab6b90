/*
 * Loads the dashboard settings from the master-data API, shows them in editors, and posts edited
 * values back when Save is clicked. The constructor sets up localisation and the API client, then
 * starts a fetch that fills the editors once the response arrives. Save turns the two id fields
 * into optional integers, the checkbox into 1 or 0 and the percent into a required integer. It
 * then posts the result, and a true reply closes the form. During each request the cursor shows
 * AppStarting, and failures appear in message boxes.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class EditDashboardSettings : XtraForm
    {
        /// <summary>
        /// Caller-supplied settings; CInfo drives localisation and the whole object configures
        /// ApiService.
        /// </summary>
        private WmsSettings _settings = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private ApiService apiService = null;
        private LocalisedString ls = null;
        /// <summary>
        /// The last loaded setting is never null after construction, because a null deserialisation
        /// is replaced by an empty object.
        /// </summary>
        private DashboardSetting _dashboardSetting = null;
        /// <summary>
        /// Rebuilt from scratch on every Save click, so values from an earlier failed attempt do
        /// not carry over.
        /// </summary>
        private DashboardSetting _newDashboardSetting = null;

        public EditDashboardSettings(WmsSettings settings)
        {
            // Must run before LocaliseFormControls and fillControls, which write to controls
            // created here.
            InitializeComponent();
            this._settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            if (_dashboardSetting == null)
                _dashboardSetting = new DashboardSetting();
            LocaliseFormControls();
            // Request paths such as "dashboard-settings/get" are relative to this service path.
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            // This is async void, so the constructor returns before the response arrives and the
            // editors keep their empty designer values until fillControls runs.
            getDashboardSettingAsync();
        }
        /// <summary>
        /// A null setting leaves the editors untouched. Only ViewWarehouseWarehouseGroup == 1
        /// checks the box, so 0 or 2 both leave it unchecked.
        /// </summary>
        public void fillControls(DashboardSetting setting)
        {
            if (setting != null)
            {
                selectedWarehouseIdTe.EditValue = setting.SelectedWarehouseId;
                selectedWarehouseGroupIdTe.EditValue = setting.SelectedWarehouseGroupId;
                viewWarehouseWarehouseGroupCb.Checked = setting.ViewWarehouseWarehouseGroup == 1;
                productExpiringPercentTe.EditValue = setting.ProductExpiringPercent;
            }
        }

        private async void getDashboardSettingAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // The await resumes on the WinForms UI context, which lets the code below update
                // controls directly.
                HttpResponseMessage response = await apiService.Client.GetAsync($"dashboard-settings/get");
                if (response.IsSuccessStatusCode)
                {
                    //success
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    DashboardSetting dashboardSetting = JsonConvert.DeserializeObject<DashboardSetting>(responseData);
                    // A JSON body of "null" deserialises to null, and the code falls back to a
                    // default object.
                    if (dashboardSetting != null)
                        _dashboardSetting = dashboardSetting;
                    else
                        _dashboardSetting = new DashboardSetting();
                    fillControls(_dashboardSetting);

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    //not success
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    // Only the error code from the parsed error response is shown.
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Network and deserialisation exceptions are reported with the method name passed
                // along.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDashboardSettingAsync"));
            }
        }

        private async void updateDashboardSettingAsync(DashboardSetting dashboardSetting)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                bool success = false;
                // The setting is sent as a JSON body.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync($"dashboard-settings/update", dashboardSetting);
                if (response.IsSuccessStatusCode)
                {
                    //success
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The server replies with a JSON boolean. "false" keeps the form open,
                        // while a non-boolean body throws and is reported by the inner catch with
                        // the exception message.
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditDashboardSetting_update_unsuccessful"));
                            this.Cursor = Cursors.Default;
                        }
                        else
                        {
                            // The reload is not awaited, so Close runs straight after it is
                            // started.
                            getDashboardSettingAsync();
                            this.Cursor = Cursors.Default;
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        //non-json not success
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The response body is not read on a failure status; only the generic message
                    // appears.
                    XtraMessageBox.Show(ls.GetString("EditDashboardSetting_update_unsuccessful"));
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDashboardSettingAsync"));
            }
        }

        private void LocaliseFormControls()
        {
            // Localised strings replace the designer's default captions.
            this.Text = ls.GetString("EditDashboardSettings_FormTitle");

            selectedWarehouseGroupIdLci.Text = ls.GetString("EditDashboardSettings_selectedWarehouseGroupId");
            selectedWarehouseGroupIdLci.OptionsToolTip.ToolTip = ls.GetString("EditDashboardSettings_selectedWarehouseGroupId_ToolTip");
            selectedWarehouseIdLci.Text = ls.GetString("EditDashboardSettings_selectedWarehouseId");
            selectedWarehouseIdLci.OptionsToolTip.ToolTip = ls.GetString("EditDashboardSettings_selectedWarehouseId_ToolTip");
            viewWarehouseWarehouseGroupCb.Text = ls.GetString("EditDashboardSettings_viewWarehouseWarehouseGroup");
            viewWarehouseWarehouseGroupLci.OptionsToolTip.ToolTip = ls.GetString("EditDashboardSettings_viewWarehouseWarehouseGroup_ToolTip");
            productExpiringPercentLci.Text = ls.GetString("EditDashboardSettings_productExpiringPercent");
            productExpiringPercentLci.OptionsToolTip.ToolTip = ls.GetString("EditDashboardSettings_productExpiringPercent_ToolTip");
            // The button captions reuse resource keys from the printer dialog.
            btnSave.Text = ls.GetString("EditPrinter_btnSave");
            btnCancel.Text = ls.GetString("EditPrinter_btnCancel");
        }
        /// <summary>
        /// Fields are checked in order, and the first invalid one shows a message and returns
        /// without sending anything. For example, an empty warehouse id becomes null and group "12"
        /// becomes 12. A checked box becomes 1, and a percent of "abc" stops at the percent
        /// message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _newDashboardSetting = new DashboardSetting();

            // One variable is reused by each TryParse.
            int num;
            //selectedWarehouseId
            if (selectedWarehouseIdTe.EditValue == null || string.IsNullOrWhiteSpace(selectedWarehouseIdTe.EditValue.ToString()))
                _newDashboardSetting.SelectedWarehouseId = null;
            else if (int.TryParse(selectedWarehouseIdTe.EditValue?.ToString(), out num))
                _newDashboardSetting.SelectedWarehouseId = num;
            else
            {
                // The "must be a number" text comes from a Pantheon-settings resource key.
                XtraMessageBox.Show(ls.GetString("EditDashboardSettings_selectedWarehouseId") + " " + ls.GetString("EditPantheonSettings_must_be_number"));
                return;
            }

            //selectedWarehouseGroupId
            if (selectedWarehouseGroupIdTe.EditValue == null || string.IsNullOrWhiteSpace(selectedWarehouseGroupIdTe.EditValue.ToString()))
                _newDashboardSetting.SelectedWarehouseGroupId = null;
            else if (int.TryParse(selectedWarehouseGroupIdTe.EditValue.ToString(), out num))
                _newDashboardSetting.SelectedWarehouseGroupId = num;
            else
            {
                XtraMessageBox.Show(ls.GetString("EditDashboardSettings_selectedWarehouseGroupId") + " " + ls.GetString("EditPantheonSettings_must_be_number"));
                return;
            }

            //viewWarehouseWarehouseGroup
            _newDashboardSetting.ViewWarehouseWarehouseGroup = viewWarehouseWarehouseGroupCb.Checked ? 1 : 0;

            //productExpiringPercent
            if (productExpiringPercentTe.EditValue != null && productExpiringPercentTe.EditValue.ToString() != "")
            {
                if (int.TryParse(productExpiringPercentTe.EditValue.ToString(), out num))
                    _newDashboardSetting.ProductExpiringPercent = num;
                else
                {
                    XtraMessageBox.Show(ls.GetString("EditDashboardSettings_productExpiringPercent") + " " + ls.GetString("EditPantheonSettings_must_be_number"));
                    return;
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("EditDashboardSettings_productExpiringPercent") + " " + ls.GetString("EditPantheonSettings_cannot_be_null"));
                return;
            }

            // Reached only when every field is valid. The click handler returns before the request
            // finishes.
            updateDashboardSettingAsync(_newDashboardSetting);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets this button as CancelButton with DialogResult.Cancel, so Esc
            // closes the form too.
            this.Close();
        }

    }
}
