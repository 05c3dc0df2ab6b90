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

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Finds an inventory of a warehouse (inventory-search/list) and loads the one chosen
    /// (inventory/search) as _selectedDocument.
    /// </summary>
    public partial class SearchWarehouseInventory : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private Location _warehouse = null;
        public InventoryHead _selectedDocument { get; internal set; }

        public SearchWarehouseInventory(WmsSettings settings, Location warehouse)
        {
            InitializeComponent();
            _settings = settings;
            _warehouse = warehouse;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            this.Text = ls.GetString("SearchWarehouseInventory_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnSelect.Text = ls.GetString("SearchWarehouseInventory_btnSelect");
            gcInventories.DataSource = new List<SearchInventoryHead>();
            getInventoriesAsync();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            getInventoriesAsync();
        }

        private async void getInventoriesAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                Dictionary<string, string> uriParams = new Dictionary<string, string>
                {
                    {"row_count=", "-1"},
                    {"action=", "0"}
                };
                if (!string.IsNullOrEmpty(teSearchText.Text.Trim())) uriParams.Add("search_text=", teSearchText.Text.Trim());
                if (_warehouse != null && _warehouse.location_id > 0) uriParams.Add("id_location=", _warehouse.location_id.ToString());
                HttpResponseMessage response = await apiService.Client.GetAsync("inventory-search/list" + UriFriendly.getParameterString(uriParams));
                if (response.IsSuccessStatusCode)
                {
                    gcInventories.DataSource = JsonConvert.DeserializeObject<List<SearchInventoryHead>>(response.Content.ReadAsStringAsync().Result);
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getInventoriesAsync"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            btnSelect_Click(sender, e);
        }

        private async void btnSelect_Click(object sender, EventArgs e)
        {
            SearchInventoryHead selected = gvInventories.GetFocusedRow() as SearchInventoryHead;
            if (selected == null)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.GetAsync("inventory/search?inventoryHeadId=" + selected.Id);
                if (response.IsSuccessStatusCode)
                {
                    _selectedDocument = JsonConvert.DeserializeObject<InventoryHead>(response.Content.ReadAsStringAsync().Result);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnSelect_Click"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
