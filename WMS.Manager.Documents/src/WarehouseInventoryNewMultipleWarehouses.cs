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
using WMS.Domain.Manager.Response;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Chooses the warehouses one inventory covers. The warehouses ticked become _locationsList.
    /// </summary>
    public partial class WarehouseInventoryNewMultipleWarehouses : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        public List<ResponseLocationGroup> _locationsList { get; internal set; }

        public WarehouseInventoryNewMultipleWarehouses(WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            this.Text = ls.GetString("WarehouseInventoryNew_CreateNewMultipleWarehousesInventory");
            btnConfirm.Text = ls.GetString("AddLocationsToGroup_btnConfirm");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            gcWarehouses.DataSource = new List<Location>();
            getWarehousesAsync();
        }

        private async void getWarehousesAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("location/warehouse/search?warehouseOnly=true");
                if (response.IsSuccessStatusCode)
                {
                    gcWarehouses.DataSource = JsonConvert.DeserializeObject<List<Location>>(response.Content.ReadAsStringAsync().Result);
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWarehousesAsync"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            List<ResponseLocationGroup> locations = new List<ResponseLocationGroup>();
            foreach (int rowHandle in gvWarehouses.GetSelectedRows())
            {
                Location warehouse = gvWarehouses.GetRow(rowHandle) as Location;
                if (warehouse != null)
                    locations.Add(new ResponseLocationGroup { ParentId = warehouse.location_id, Name = warehouse.name, Code = warehouse.code, Barcode = warehouse.barcode, SelectedLocation = true });
            }
            if (locations.Count == 0)
                return;
            _locationsList = locations;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
