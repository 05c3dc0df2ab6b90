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
    /// Names a new worker group (workergroup/insert) or renames the one passed in
    /// (workergroup/update).
    /// </summary>
    public partial class EditWorkerGroup : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private WorkerGroup _workerGroup = null;
        private bool _newWorkerGroup = false;

        public EditWorkerGroup(WorkerGroup workerGroup, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _newWorkerGroup = workerGroup == null;
            _workerGroup = workerGroup ?? new WorkerGroup();
            LocaliseFormControls();
            teWorkerGroupId.Text = _workerGroup.group_id?.ToString();
            teWorkerGroupName.Text = _workerGroup.name;
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString(_newWorkerGroup ? "EditWorkerGroup_new_FormTitle" : "EditWorkerGroup_FormTitle");
            lciWorkerGroupId.Text = ls.GetString("EditWorkerGroup_lciWorkerGroupId");
            lciWorkerGroupName.Text = ls.GetString("EditWorkerGroup_lciWorkerGroupName");
            btnSave.Text = ls.GetString("EditWorkerGroup_btnSave");
            btnCancel.Text = ls.GetString("EditWorkerGroup_btnCancel");
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            _workerGroup.name = teWorkerGroupName.Text.Trim();
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(_newWorkerGroup ? "workergroup/insert" : "workergroup/update", _workerGroup);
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
                        XtraMessageBox.Show(ls.GetString(_newWorkerGroup ? "EditWorkerGroup_insert_unsuccessful" : "EditWorkerGroup_update_unsuccessful"));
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
