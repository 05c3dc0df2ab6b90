/*
 * Creates or edits a route from a dialog and sends it to the server. The constructor takes an
 * optional RouteData and an optional date, and LoadValues fills the controls and chooses add or
 * edit mode. The truck and worker are picked through search dialogs that leave the chosen object
 * in each editor's Tag, while route names are offered from preset titles loaded in the background.
 * On confirm, the fields are checked and copied into _routeData.route, then posted to the add or
 * edit endpoint. On success the form sets DialogResult.OK and closes, so the caller can read
 * _routeData afterwards.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Documents;

namespace WMS.Manager.Warehouse
{
    public partial class EditRoute : XtraForm
    {
        /// <summary>
        /// Public so the caller can read the result after the dialog closes. It holds the route
        /// plus the chosen truck and worker objects, and after a successful add its route is
        /// replaced by the one the server returns.
        /// </summary>
        public RouteData _routeData = new RouteData();
        /// <summary>
        /// When set, this date overrides the route date shown on load, for existing routes as well
        /// as new ones.
        /// </summary>
        private DateTime? _selectedDate;
        public string _locationDescription;
        /// <summary>
        /// Set only in LoadValues when no route was passed in. btnConfirm_Click uses it to choose
        /// between InsertNewRoute and UpdateRoute.
        /// </summary>
        bool isNewRoute = false;

        /// <summary>
        /// Route add and edit requests go through the master data service; preset titles come from
        /// the manager service held in apiServiceManager.
        /// </summary>
        private ApiService apiService = null;
        ApiService apiServiceManager = null;
        WmsSettings _settings = null;
        private LocalisedString ls = null;

        List<ResponsePresetTitle> _presetTitlesList = new List<ResponsePresetTitle>();



        /// <summary>
        /// The order of steps matters: ls must exist before LoadValues and LocaliseFormControls
        /// call GetString, and InitializeComponent must run before any control is filled.
        /// GetPresetTitles is async void and is not awaited, so the name list may fill after the
        /// form is already shown.
        /// </summary>
        public EditRoute(WmsSettings settings, RouteData route, DateTime? selectedDate)
        {
            if (route != null)
                _routeData = route;

            _selectedDate = selectedDate;
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();

            apiService = new ApiService(_settings, @"/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, @"/ManagerApi.svc/");

            LoadValues();


            LocaliseFormControls();


            GetPresetTitles();
        }

        private void LoadValues()
        {
            // A missing route means add mode. An empty Route is created so that btnConfirm_Click
            // has an object to write its fields into.
            if (_routeData.route == null)
            {
                btnConfirm.Text = ls.GetString("Button_ADD");
                _routeData.route = new Domain.Manager.Internal.Route();
                isNewRoute = true;
            }
            else
            {
                btnConfirm.Text = ls.GetString("Button_EDIT");

                txtId.Text = _routeData.route.id.ToString();
                txtName.Text = _routeData.route.name;
                beTruck.Text = _routeData.route.truck_name;
                beDeliveryWorker.Text = _routeData.route.worker_name;
                deRouteDate.DateTime = (DateTime)_routeData.route.route_date;
                // The preparation date is optional, so the editor stays empty when the stored
                // route has none.
                if (_routeData.route.preparation_date.HasValue)
                    dePreparationDate.DateTime = (DateTime)_routeData.route.preparation_date;

                // The Tags carry the full Truck and Worker objects. btnConfirm_Click reads the ids
                // from them, so a Tag must change together with its editor's text.
                beTruck.Tag = _routeData.truck;
                beDeliveryWorker.Tag = _routeData.worker;
            }

            // Applied after the route is loaded, so a passed date wins over the stored route date.
            if (_selectedDate != null)
            {
                deRouteDate.DateTime = (DateTime)_selectedDate;
            }
        }




        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditRoute_FormTitle");

            lciId.Text = ls.GetString("EditRoute_lciId");
            lciName.Text = ls.GetString("EditRoute_lciName");
            lciDeliveryWorker.Text = ls.GetString("EditRoute_lciDeliveryWorker");
            lciTruck.Text = ls.GetString("EditRoute_lciTruck");
            lciRouteDate.Text = ls.GetString("EditRoute_lciRouteDate");
            lciPreparationDate.Text = ls.GetString("EditRoute_lciPreparationDate");
            btnCancel.Text = ls.GetString("Button_CANCEL");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
        }

        private void SetHiddenColumns()
        {
        }




        /// <summary>
        /// Fetches preset titles with a GET request, sorts them by Title and puts them in the name
        /// combo's item list. Any failure is only shown in a message box, and the form stays
        /// usable.
        /// </summary>
        private async void GetPresetTitles()
        {
            try
            {
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("preset-title/search");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var responsePresetTitleList = JsonConvert.DeserializeObject<List<ResponsePresetTitle>>(responseData);

                        _presetTitlesList = responsePresetTitleList.OrderBy(p => p.Title).ToList();
                        // The items are cleared first so a repeated load does not add duplicate
                        // entries.
                        txtName.Properties.Items.Clear();
                        foreach (var s in _presetTitlesList)
                        {
                            txtName.Properties.Items.Add(s.Title);
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // For a non-success status, ExceptionDeserializer extracts the error detail
                    // from the response, and only its eCode is shown.
                    CustomHTTPErrorDetail cErrer = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(cErrer.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }


        /// <summary>
        /// The route is first serialized to a JSON string, and PostAsJsonAsync then sends that
        /// string as a JSON string value. The server returns the stored route, and a null result
        /// counts as failure.
        /// </summary>
        private async void InsertNewRoute(Domain.Manager.Internal.Route route)
        {
            try {
            HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("route-plan/add"), JsonConvert.SerializeObject(route));
            if (response.IsSuccessStatusCode)
            {
                try
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var newRoute = JsonConvert.DeserializeObject<Domain.Manager.Internal.Route>(responseData);

                    Cursor = Cursors.Default;
                    // On failure the form stays open, so the user can change the values and
                    // confirm again.
                    if (newRoute == null)
                    {
                        XtraMessageBox.Show(ls.GetString("EditRoute_add_failure"));

                    }
                    else
                    {
                        // Replacing the local route with the server copy gives the caller the new
                        // route, including its server-side values such as the id.
                        _routeData.route = newRoute;
                        XtraMessageBox.Show(ls.GetString("EditRoute_add_success"));
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                }
            }
            else
            {
                CustomHTTPErrorDetail cErrer = new ExceptionDeserializer(ls).getErrorDetail(response);
                XtraMessageBox.Show(cErrer.eCode);
                Cursor = Cursors.Default;
            }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }


        /// <summary>
        /// Posts the route to the edit endpoint. The reply is read as a string: null or empty means
        /// success, and any other text is an error message.
        /// </summary>
        private async void UpdateRoute(Domain.Manager.Internal.Route route)
        {
            try {
            HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("route-plan/edit"), JsonConvert.SerializeObject(route));
            if (response.IsSuccessStatusCode)
            {
                try
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var success = JsonConvert.DeserializeObject<string>(responseData);

                    Cursor = Cursors.Default;
                    if (!string.IsNullOrEmpty(success))
                    {
                        // The check ignores case because of ToUpper, so any casing of the unique
                        // key constraint text shows the localized message for that key instead of
                        // the raw text.
                        if (success.ToUpper().Contains("VIOLATION OF UNIQUE KEY CONSTRAINT"))
                        {
                            XtraMessageBox.Show(ls.GetString("EditTrucks_failure_violation_of_unique_key_constraint"));
                        }
                        else
                        {
                            XtraMessageBox.Show(ls.GetString("EditRoute_edit_failure") + " " + success);
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("EditRoute_edit_success"));
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                }
            }
            else
            {
                CustomHTTPErrorDetail cErrer = new ExceptionDeserializer(ls).getErrorDetail(response);
                XtraMessageBox.Show(cErrer.eCode);
                Cursor = Cursors.Default;
            }
            }
            catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }


        /// <summary>
        /// Validates the truck first and then the worker, and shows a message for the first one
        /// that is empty, in which case nothing is sent. Both checks test only the editor text, and
        /// the ids come from the objects held in the Tags.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(beTruck.Text.Trim()))
            {
                _routeData.truck = (Truck)beTruck.Tag;
                _routeData.route.id_truck = ((Truck)beTruck.Tag).id;
                _routeData.route.truck_name = beTruck.Text;

                if (!string.IsNullOrEmpty(beDeliveryWorker.Text.Trim()))
                {
                    _routeData.worker = (Worker)beDeliveryWorker.Tag;
                    _routeData.route.id_worker = (int)((Worker)beDeliveryWorker.Tag).worker_id;
                    _routeData.route.worker_name = beDeliveryWorker.Text;

                    // Dates are parsed from the displayed text with DateTime.Parse under the
                    // current culture. An empty editor leaves the route's existing value
                    // unchanged.
                    if (!string.IsNullOrEmpty(deRouteDate.Text.Trim()))
                        _routeData.route.route_date = DateTime.Parse(deRouteDate.Text);

                    if (!string.IsNullOrEmpty(dePreparationDate.Text.Trim()))
                        _routeData.route.preparation_date = DateTime.Parse(dePreparationDate.Text);

                    if (!string.IsNullOrEmpty(txtName.Text.Trim()))
                    {
                        _routeData.route.name = txtName.Text.Trim();
                    }
                    else
                    {
                        // A blank name is replaced by a localized default name rather than being
                        // rejected.
                        _routeData.route.name = ls.GetString("EditRoute_default_route_name");
                    }



                    // Both calls are async void, so this handler returns before the request
                    // finishes. Closing the form on success happens inside them.
                    if (isNewRoute)
                    {
                        InsertNewRoute(_routeData.route);
                    }
                    else
                    {
                        UpdateRoute(_routeData.route);
                    }
                }
                else
                {
                    XtraMessageBox.Show(ls.GetString("EditRoute_worker_missing"));
                }


            }
            else
            {
                XtraMessageBox.Show(ls.GetString("EditRoute_truck_missing"));
            }


        }

        /// <summary>
        /// btnCancel also has DialogResult.Cancel, so the dialog returns Cancel to the caller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the truck search as a modal single-row picker. Text and Tag change only when the
        /// dialog returns OK with at least one truck, so cancelling keeps the earlier choice.
        /// </summary>
        private void beTruck_Click(object sender, EventArgs e)
        {
            using (SearchTruck SC = new SearchTruck(_settings, "", ROW_SELECTION_MODE.SINGLE_ROW_SELECTION))
            {
                SC.ShowDialog();
                if (SC.DialogResult == DialogResult.OK)
                {
                    if (SC.Truck != null && SC.Truck.Count > 0)
                    {
                        beTruck.Text = SC.Truck[0].name.ToString();
                        beTruck.Tag = SC.Truck[0];
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as beTruck_Click, but uses the worker search and shows the worker's
        /// full_name.
        /// </summary>
        private void beDeliveryWorker_Click(object sender, EventArgs e)
        {
            using (SearchWorker SC = new SearchWorker(_settings, "", ROW_SELECTION_MODE.SINGLE_ROW_SELECTION, true))
            {
                SC.ShowDialog();
                if (SC.DialogResult == DialogResult.OK)
                {
                    if (SC.Worker != null && SC.Worker.Count > 0)
                    {
                        beDeliveryWorker.Text = SC.Worker[0].full_name;
                        beDeliveryWorker.Tag = SC.Worker[0];

                    }
                }
            }
        }
    }
}
