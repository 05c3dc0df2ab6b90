/*
 * Edits an existing route or creates one. The constructor fills the controls from the route passed
 * in, or from a fresh active route, and fixes once whether saving inserts or updates. The
 * warehouse button opens SearchLocation and copies the chosen location into the route. Saving
 * writes the title, weight step and active flag into that same route object and posts it to the
 * master data service. On success it pushes the saved values into the caller's ButtonEdit and
 * closes with OK; otherwise it shows a message and keeps the dialog open.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// A picking route's title, warehouse, weight step and whether it is in use
    /// (location-route/update); with no route given, a new route (location-route/insert).
    /// </summary>
    public partial class EditLocationRoute : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private LocationRoute _locationRoute = null;
        /// <summary>
        /// Control owned by the calling form; only SetRouteTitle writes to it, and only after a
        /// successful save.
        /// </summary>
        private ButtonEdit _beRouteTitle = null;
        /// <summary>
        /// Set only in the constructor; it picks the form title, the endpoint, the failure message
        /// and how the response body is read.
        /// </summary>
        private readonly bool _create;

        public EditLocationRoute(LocationRoute locationRoute, ButtonEdit beRouteTitle, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            _beRouteTitle = beRouteTitle;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            _create = locationRoute == null;
            // A new route starts as ACTIVE_LOCATION, so its checkbox opens ticked.
            _locationRoute = locationRoute ?? new LocationRoute { Status = EnumStatus.ACTIVE_LOCATION };
            this.Text = ls.GetString(_create ? "EditLocationRoute_create_route" : "EditLocationRoute_edit_route");
            lblWarehouse.Text = ls.GetString("Column_WAREHOUSE_NAME");
            lblTitle.Text = ls.GetString("Column_TITLE");
            lblWeightStep.Text = ls.GetString("COLUMN_Warehouse_WEIGHT");
            ceActive.Text = ls.GetString("Status_ACTIVE_LOCATION");
            btnSave.Text = ls.GetString("EditWorker_btnSave");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            beWarehouse.Text = _locationRoute.WarehouseName;
            teTitle.Text = _locationRoute.LocationRouteTitleTitle;
            seWeightStep.EditValue = _locationRoute.LocationRouteWeightStep;
            // Any status other than INACTIVE_LOCATION shows as ticked. Saving maps the box back to
            // just the two values, so any other status is replaced.
            ceActive.Checked = _locationRoute.Status != EnumStatus.INACTIVE_LOCATION;
            beWarehouse.ButtonClick += beWarehouse_ButtonClick;
        }

        private void beWarehouse_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchLocation searchLocation = new SearchLocation(_settings, beWarehouse.Text, true))
            {
                // Cancelling, or closing the search with no selection, leaves the route and the
                // warehouse text unchanged.
                if (searchLocation.ShowDialog(this) == DialogResult.OK && searchLocation._selectedLocation != null)
                {
                    _locationRoute.LocationId = searchLocation._selectedLocation.location_id;
                    _locationRoute.WarehouseName = searchLocation._selectedLocation.name;
                    beWarehouse.Text = _locationRoute.WarehouseName;
                }
            }
        }

        /// <summary>
        /// The route chosen on ViewLocationRoute follows the saved values.
        /// </summary>
        private void SetRouteTitle()
        {
            _beRouteTitle.Text = _locationRoute.LocationRouteTitleTitle;
            // The Tag carries the whole saved route for the caller; a null weight step becomes 0
            // here.
            _beRouteTitle.Tag = new LocationRoutePathSelector
            {
                LocationRouteTitleId = _locationRoute.LocationRouteTitleId,
                Title = _locationRoute.LocationRouteTitleTitle,
                WarehouseId = _locationRoute.LocationId,
                WarehouseName = _locationRoute.WarehouseName,
                WeightStep = _locationRoute.LocationRouteWeightStep ?? 0,
                Status = _locationRoute.Status
            };
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Returns without any message when the title is blank or no warehouse with an id above
            // zero has been picked.
            if (string.IsNullOrWhiteSpace(teTitle.Text) || _locationRoute.LocationId <= 0)
                return;
            _locationRoute.LocationRouteTitleTitle = teTitle.Text.Trim();
            // An empty spinner becomes null. Convert.ToInt32 rounds fractions to the nearest whole
            // number, and halves go to the even one, so 12.5 becomes 12.
            _locationRoute.LocationRouteWeightStep = seWeightStep.EditValue == null ? (int?)null : Convert.ToInt32(seWeightStep.EditValue);
            _locationRoute.Status = ceActive.Checked ? EnumStatus.ACTIVE_LOCATION : EnumStatus.INACTIVE_LOCATION;
            try
            {
                Cursor = Cursors.WaitCursor;
                // The route fields were already overwritten above, so after a failed post they
                // keep the typed values and the next click resends them.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(_create ? "location-route/insert" : "location-route/update", _locationRoute);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // insert answers with the new route's id, update with a JSON boolean; a failure
                    // keeps the dialog open.
                    bool saved;
                    if (_create)
                    {
                        _locationRoute.LocationRouteTitleId = JsonConvert.DeserializeObject<int>(responseData);
                        // An id of zero or below counts as a failed insert.
                        saved = _locationRoute.LocationRouteTitleId > 0;
                    }
                    else
                        saved = JsonConvert.DeserializeObject<bool>(responseData);
                    if (saved)
                    {
                        // Runs before Close, so the caller sees the new text and Tag as soon as
                        // ShowDialog returns OK.
                        SetRouteTitle();
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString(_create ? "EditLocationRoute_insert_unsuccessful" : "EditLocationRoute_update_unsuccessful"));
                    }
                }
                else
                {
                    // A non-success status shows only the error code taken from the response.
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
                // Runs on every path, including after Close, so the wait cursor is never left
                // behind.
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
