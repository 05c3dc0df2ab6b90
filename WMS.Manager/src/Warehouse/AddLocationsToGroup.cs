using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// Chooses the locations to add to a location group (location/search). The rows ticked come
    /// back in _locationsList as members of the group.
    /// </summary>
    public partial class AddLocationsToGroup : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private RibbonControl _mainRibbonControl = null;
        private ResponseLocationGroup _group = null;
        public List<ResponseLocationGroup> _locationsList { get; internal set; }

        public AddLocationsToGroup(ResponseLocationGroup group, WmsSettings settings, RibbonControl ribbonControl)
        {
            InitializeComponent();
            _group = group;
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            this.Text = ls.GetString("AddLocationsToGroup_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnConfirm.Text = ls.GetString("AddLocationsToGroup_btnConfirm");
            gcLocations.DataSource = new List<ResponseLocation>();
            getLocationsAsync();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            getLocationsAsync();
        }

        private async void getLocationsAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                Dictionary<string, string> urlParams = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(teSearchText.Text.Trim())) urlParams.Add("searchText=", teSearchText.Text.Trim());
                HttpResponseMessage response = await apiService.Client.GetAsync("location/search" + UriFriendly.getParameterString(urlParams));
                if (response.IsSuccessStatusCode)
                {
                    ResponseLocationList locationList = JsonConvert.DeserializeObject<ResponseLocationList>(response.Content.ReadAsStringAsync().Result);
                    gcLocations.DataSource = locationList?.LocationsList ?? new List<ResponseLocation>();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationsAsync"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            List<ResponseLocationGroup> locations = new List<ResponseLocationGroup>();
            foreach (int rowHandle in gvLocations.GetSelectedRows())
            {
                ResponseLocation location = gvLocations.GetRow(rowHandle) as ResponseLocation;
                if (location != null)
                    locations.Add(new ResponseLocationGroup
                    {
                        ChildId = location.ChildId,
                        ParentId = location.ParentId,
                        Name = location.Name,
                        Code = location.Code,
                        Barcode = location.Barcode,
                        Alternate_code = location.Alternate_code,
                        Weight = location.Weight,
                        Location_description = location.Location_description,
                        Id_location_type = location.Id_location_type,
                        Id_status = location.Id_status,
                        GroupId = _group?.GroupId,
                        GroupName = _group?.GroupName
                    });
            }
            _locationsList = locations;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
