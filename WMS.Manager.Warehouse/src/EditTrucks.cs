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

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// Adds a truck (truck/add) or edits the one passed in (truck/edit). Name and registry number
    /// are required; the service answers with a message code that says whether it worked.
    /// </summary>
    public partial class EditTrucks : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private Truck _truck = null;
        private bool _newTruck = false;

        public EditTrucks(WmsSettings settings, Truck truck)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            _newTruck = truck == null;
            _truck = truck ?? new Truck();
            LocaliseFormControls();
            fillControls();
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditTrucks_FormTitle");
            lciId.Text = ls.GetString("EditTrucks_lciId");
            lciName.Text = ls.GetString("EditTrucks_lciName");
            lciRegistryNumber.Text = ls.GetString("EditTrucks_lciRegistryNumber");
            lciMaximalWeight.Text = ls.GetString("EditTrucks_lciMaximalWeight");
            lciMaximalVolume.Text = ls.GetString("EditTrucks_lciMaximalVolume");
            lciDescription.Text = ls.GetString("EditTrucks_lciDescription");
            btnConfirm.Text = ls.GetString(_newTruck ? "EditTrucks_btnConfirm_add" : "EditTrucks_btnConfirm_edit");
            btnCancel.Text = ls.GetString("EditTrucks_btnCancel");
        }

        private void fillControls()
        {
            teId.Text = _newTruck ? "" : _truck.id.ToString();
            teName.Text = _truck.name;
            teRegistryNumber.Text = _truck.registry_number;
            seMaximalWeight.EditValue = _truck.maximal_weight;
            seMaximalVolume.EditValue = _truck.maximal_volume;
            meDescription.Text = _truck.description;
        }

        private async void btnConfirm_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(teName.Text))
            {
                XtraMessageBox.Show(ls.GetString("EditTrucks_name_missing"));
                return;
            }
            if (string.IsNullOrWhiteSpace(teRegistryNumber.Text))
            {
                XtraMessageBox.Show(ls.GetString("EditTrucks_registryNumber_missing"));
                return;
            }
            _truck.name = teName.Text.Trim();
            _truck.registry_number = teRegistryNumber.Text.Trim();
            _truck.maximal_weight = seMaximalWeight.EditValue == null ? (decimal?)null : Convert.ToDecimal(seMaximalWeight.EditValue);
            _truck.maximal_volume = seMaximalVolume.EditValue == null ? (decimal?)null : Convert.ToDecimal(seMaximalVolume.EditValue);
            _truck.description = meDescription.Text;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(_newTruck ? "truck/add" : "truck/edit", _truck);
                if (response.IsSuccessStatusCode)
                {
                    // The service answers with an empty text when the truck was saved, otherwise
                    // with the database's message; a unique key violation means the registry
                    // number is already taken.
                    string result = JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result);
                    if (string.IsNullOrEmpty(result))
                    {
                        XtraMessageBox.Show(ls.GetString("EditTrucks_add_success"));
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else if (result.IndexOf("unique", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        XtraMessageBox.Show(ls.GetString("EditTrucks_failure_violation_of_unique_key_constraint"));
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString(_newTruck ? "EditTrucks_add_failure" : "EditTrucks_edit_failure") + Environment.NewLine + result);
                    }
                }
                else
                {
                    XtraMessageBox.Show(ls.GetString(_newTruck ? "EditTrucks_add_failure" : "EditTrucks_edit_failure"));
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnConfirm_Click"));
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
