/*
 * Shows route plans as appointments on a scheduler calendar, filtered by the fields in the side
 * panel. The constructor fills both combo boxes, sets the start date to today and loads data. Each
 * load goes through ParseFilterQueryForUrl, then getDeliveriesData, and rebuilds every appointment
 * from the server's list. Each appointment stores the whole RouteData as JSON in a custom field.
 * Double-click and drag-and-drop read that JSON back: one opens ViewRoutes, the other posts a new
 * route date. The context menu keeps only an entry for adding a route plan, and the view combo and
 * the scheduler's active view are kept in step through their change events.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraScheduler;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraBars.Ribbon;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager;
using System.Linq;
using WMS.Manager.Warehouse;

namespace WMS.Manager.MasterData
{
    public partial class RoutePlanCalendar : XtraForm
    {
        private const string FormName = "RoutePlanCalendar";
        /// <summary>
        /// Client for the master-data service; both the calendar load and the route-date update go
        /// through it.
        /// </summary>
        ApiService apiService = null;
        ApiService apiServiceManager = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// List from the last successful load; replaced on every successful reload, and set to an
        /// empty list when the response body deserializes to null.
        /// </summary>
        private List<RouteData> _routeData = null;
        /// <summary>
        /// Not used by the calendar itself; only passed on to the ViewRoutes form opened on
        /// double-click.
        /// </summary>
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;

        /// <summary>
        /// Order matters: ls must exist before any localised text is read, and the controls must
        /// exist before LocaliseFormControls and the fill methods touch them. fillRoutePlanStatus
        /// and fillDisplayTypes are async but contain no await, so they finish before the next line
        /// runs. The start date is set before InitGrid, so the first load is already filtered from
        /// today on. getDeliveriesData is not awaited, so GoToToday runs before the appointments
        /// arrive.
        /// </summary>
        public RoutePlanCalendar(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            _mainRibbonControl = ribbonControl;
            InitializeComponent();
            apiService = new ApiService(this._settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(this._settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            fillRoutePlanStatus();
            fillDisplayTypes();
            dateRoutePlanDateFrom.DateTime = DateTime.Today;
            InitGrid();
            scRoutePlanCalendar.GoToToday();
        }
        #region base

        /// <summary>
        /// Starts a load with whatever filters are currently set; returns before the server
        /// answers.
        /// </summary>
        private void InitGrid()
        {
            getDeliveriesData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Rebuilds the status list from scratch, so it can be called again by
        /// btnFilterClear_Click. The first entry, with Id -1, means "all statuses", and
        /// ParseFilterQueryForUrl leaves it out of the query. Selecting index 0 therefore resets
        /// the status filter.
        /// </summary>
        private async void fillRoutePlanStatus()
        {
            try
            {
                this.cbeRoutePlanStatus.Properties.Items.Clear();
                this.cbeRoutePlanStatus.Properties.Items.Add(new ProductStatus() { Id = -1, LocalisedName = ls.GetString("Status_ALL_DOCUMENTS") });
                List<ProductStatus> productStatusList = new List<ProductStatus>();
                productStatusList.Add(new ProductStatus { Id = 1101, Name = "Active document", LocalisedName = ls.GetString("Status_ACTIVE_ROUTE_PLAN") });
                productStatusList.Add(new ProductStatus { Id = 1102, Name = "Closed document", LocalisedName = ls.GetString("Status_PREPARED_ROUTE_PLAN") });
                productStatusList.Add(new ProductStatus { Id = 1105, Name = "Onhold document", LocalisedName = ls.GetString("Status_IN_MAKING_ROUTE_PLAN") });
                productStatusList.Add(new ProductStatus { Id = 1109, Name = "Onhold document", LocalisedName = ls.GetString("Status_CLOSED_ROUTE_PLAN") });
                this.cbeRoutePlanStatus.Properties.Items.AddRange(productStatusList);
                cbeRoutePlanStatus.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "fillRoutePlanStatus"));
            }
        }
        /// <summary>
        /// The order of the entries must match the SelectedIndex cases in
        /// cbeDisplayType_SelectedIndexChanged: 0 Day, 1 Week, 2 Month, 3 Year. Index 2, the Month
        /// entry, is selected to match the Month view the scheduler starts in.
        /// </summary>
        private async void fillDisplayTypes()
        {
            try
            {
                this.cbeDisplayType.Properties.Items.Clear();
                List<ProductStatus> displayTypeList = new List<ProductStatus>();
                displayTypeList.Add(new ProductStatus { Id = 1, Name = "Day", LocalisedName = ls.GetString("RoutePlanCalendar_DisplayType_DAY") });
                displayTypeList.Add(new ProductStatus { Id = 2, Name = "Week", LocalisedName = ls.GetString("RoutePlanCalendar_DisplayType_WEEK") });
                displayTypeList.Add(new ProductStatus { Id = 3, Name = "Month", LocalisedName = ls.GetString("RoutePlanCalendar_DisplayType_MONTH") });
                displayTypeList.Add(new ProductStatus { Id = 4, Name = "Year", LocalisedName = ls.GetString("RoutePlanCalendar_DisplayType_YEAR") });
                this.cbeDisplayType.Properties.Items.AddRange(displayTypeList);
                cbeDisplayType.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "fillRoutePlanStatus"));
            }
        }

        /// <summary>
        /// Collects only the filters that have a value. Keys already end in "=", and the final
        /// string is built by UriFriendly.getParameterString. Texts are trimmed, so " R1 " becomes
        /// routePlanName= "R1", and blank fields add nothing. The Id -1 "all" status adds nothing.
        /// Dates are sent as yyyy-MM-dd, so any time of day is dropped.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            string dateFormat = "yyyy-MM-dd";

            if (!String.IsNullOrEmpty(this.txtRoutePlanName.Text.Trim())) parameters.Add("routePlanName=", this.txtRoutePlanName.Text.Trim());
            if (this.cbeRoutePlanStatus.SelectedItem != null)
            {
                if (!(((ProductStatus)this.cbeRoutePlanStatus.SelectedItem).Id == -1))
                {
                    parameters.Add("status=", ((ProductStatus)this.cbeRoutePlanStatus.SelectedItem).Id.ToString());
                }
            }
            if (this.dateRoutePlanDateFrom.EditValue != null)
            {
                parameters.Add("dateFrom=", ((DateTime)(this.dateRoutePlanDateFrom.EditValue)).ToString(dateFormat));
            }
            if (this.dateRoutePlanDateTo.EditValue != null)
            {
                parameters.Add("dateTo=", ((DateTime)(this.dateRoutePlanDateTo.EditValue)).ToString(dateFormat));
            }
            if (!String.IsNullOrEmpty(this.txtDeliveryManName.Text.Trim())) parameters.Add("deliveryManName=", this.txtDeliveryManName.Text.Trim());
            if (!String.IsNullOrEmpty(this.txtTruckName.Text.Trim())) parameters.Add("truckName=", this.txtTruckName.Text.Trim());
            if (!String.IsNullOrEmpty(this.txtErpHead.Text.Trim())) parameters.Add("erpHead=", this.txtErpHead.Text.Trim());
            if (!String.IsNullOrEmpty(this.txtWmsHead.Text.Trim())) parameters.Add("wmsHead=", this.txtWmsHead.Text.Trim());

            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// Overwritten for each route inside the getDeliveriesData loop; after a load they hold the
        /// totals of the last route processed, with a null total read as 0.
        /// </summary>
        private decimal _currentWeight = 0;
        private decimal _currentVolume = 0;

        /// <summary>
        /// Asynchronous and not awaited by its callers. On success it clears all appointments and
        /// custom-field mappings, so each load fully replaces the calendar. It then sets up the
        /// month view and adds one appointment per distinct route id; later entries with an id
        /// already seen are skipped. On an HTTP error or exception it shows the error detail and
        /// leaves the calendar as it was.
        /// </summary>
        private async void getDeliveriesData(string parametersUrl)
        {
            // Turns the load ratio into a percentage: total weight 750 against a maximal weight of
            // 1000 gives 0.75 × 100, shown as "75.00%".
            var dailyProgressScale = 100;
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await this.apiService.Client.GetAsync($"route-plan/calendar/get{parametersUrl}");
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        List<RouteData> responseRouteData = JsonConvert.DeserializeObject<List<RouteData>>(responseData);
                        if (responseRouteData != null) _routeData = responseRouteData; else _routeData = new List<RouteData>();

                        // Mappings are cleared along with the appointments because one mapping is
                        // added per route id below; without this, they would pile up on every
                        // reload.
                        scRoutePlanCalendar.DataStorage.Appointments.Clear();
                        scRoutePlanCalendar.DataStorage.Appointments.CustomFieldMappings.Clear();
                        scRoutePlanCalendar.Views.MonthView.ResourcesPerPage = 1;
                        scRoutePlanCalendar.Views.MonthView.CompressWeekend = true;
                        scRoutePlanCalendar.Views.MonthView.WeekCount = 5;
                        scRoutePlanCalendar.Views.MonthView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
                        scRoutePlanCalendar.Views.MonthView.AppointmentDisplayOptions.EndTimeVisibility = AppointmentTimeVisibility.Never;
                        scRoutePlanCalendar.Views.MonthView.AppointmentDisplayOptions.StartTimeVisibility = AppointmentTimeVisibility.Never;
                        List<int> tmpRouteIdList = new List<int>();
                        foreach (RouteData routeData in _routeData)
                        {
                            this._currentWeight = routeData.route.total_weight != null ? (decimal)routeData.route.total_weight : 0;
                            this._currentVolume = routeData.route.total_volume != null ? (decimal)routeData.route.total_volume : 0;

                            Appointment apt = scRoutePlanCalendar.DataStorage.CreateAppointment(AppointmentType.Normal);
                            // Start and End are both the route date, so each route shows as a
                            // zero-length entry on its day.
                            apt.Start = routeData.route.route_date;
                            apt.End = routeData.route.route_date;
                            // Sets the colour label by status: 1105 uses label 1, 1101 uses label
                            // 10 and 1102 uses label 3. Any other status, 1109 included, gets no
                            // LabelKey here.
                            switch (routeData.route.status)
                            {
                                case 1105:
                                    apt.LabelKey = 1;
                                    break;
                                case 1101:
                                    apt.LabelKey = 10;
                                    break;
                                case 1102:
                                    apt.LabelKey = 3;
                                    break;
                            }
                            apt.Subject = routeData.route.name;
                            string weightString = "0.00%";
                            // When the truck's maximal weight or volume is 0 or less, the division
                            // is skipped and "0.00%" is shown.
                            if (routeData.truck.maximal_weight > 0) weightString = string.Format("{0:0.00}%", (routeData.route.total_weight / routeData.truck.maximal_weight) * dailyProgressScale);
                            string volumeString = "0.00%";
                            if (routeData.truck.maximal_volume > 0) volumeString = string.Format("{0:0.00}%", (routeData.route.total_volume / routeData.truck.maximal_volume) * dailyProgressScale);
                            apt.Description = string.Format(ls.GetString("RoutePlanCalendar_Weight") + " {0}; " + ls.GetString("RoutePlanCalendar_Volume") + " {1}", weightString, volumeString);

                            // The custom field is named after the route id. It is filled only
                            // after the appointment has been added to storage, and it holds the
                            // whole RouteData as JSON so the double-click and drop handlers can
                            // rebuild it.
                            if (!tmpRouteIdList.Contains(routeData.route.id))
                            {
                                scRoutePlanCalendar.DataStorage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping(routeData.route.id.ToString(), ""));
                                scRoutePlanCalendar.DataStorage.Appointments.Add(apt);
                                apt.CustomFields[routeData.route.id.ToString()] = JsonConvert.SerializeObject(routeData);
                                tmpRouteIdList.Add(routeData.route.id);
                            }
                        }
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDeliveriesData"));
            }
        }

        /// <summary>
        /// Overwrites the captions set by the designer with localised strings; it must run after
        /// InitializeComponent has created the controls.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("RoutePlanCalendar_FormTitle");
            this.btnFilterAnalytics.Text = ls.GetString("Button_btnFilter");
            this.btnFilterClear.Text = ls.GetString("Button_btnClear");
            this.btnExportView.Text = ls.GetString("Button_btnExport");
            groupFilterDeliveries.Caption = ls.GetString("RoutePlanCalendar_groupFilterDeliveries");
            lblRoutePlanName.Text = ls.GetString("RoutePlanCalendar_lblRoutePlanName");
            lblRoutePlanStatus.Text = ls.GetString("RoutePlanCalendar_lblRoutePlanStatus");
            lblRoutePlanDateFrom.Text = ls.GetString("RoutePlanCalendar_lblRoutePlanDateFrom");
            lblRoutePlanDateTo.Text = ls.GetString("RoutePlanCalendar_lblRoutePlanDateTo");
            lblDeliveryManName.Text = ls.GetString("RoutePlanCalendar_lblDeliveryManName");
            lblTruckName.Text = ls.GetString("RoutePlanCalendar_lblTruckName");
            lblErpHead.Text = ls.GetString("RoutePlanCalendar_lblErpHead");
            lblWmsHead.Text = ls.GetString("RoutePlanCalendar_lblWmsHead");
            lblDisplayType.Text = ls.GetString("RoutePlanCalendar_lblDisplayType");
            btnJumpToToday.Text = ls.GetString("RoutePlanCalendar_btnJumpToToday");
        }
        #endregion

        #region actions
        /// <summary>
        /// Also triggered by Enter, since this button is the form's AcceptButton.
        /// </summary>
        private void btnFilterAnalytics_Click(object sender, EventArgs e)
        {
            getDeliveriesData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Resets the filter controls and restores the default status and start date. It does not
        /// reload the calendar; that happens on the next filter click.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(navBarFilter);

            fillRoutePlanStatus();
            dateRoutePlanDateFrom.DateTime = DateTime.Today;
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Acts only when at least one appointment is selected and it has custom fields. It reads
        /// the first custom field as RouteData JSON and opens ViewRoutes as a modeless child of
        /// this form's MDI parent.
        /// </summary>
        private void scRoutePlanCalendar_DoubleClick(object sender, EventArgs e)
        {
            SchedulerControl schedulerControl = (SchedulerControl)sender;
            if (schedulerControl != null && schedulerControl.SelectedAppointments != null && schedulerControl.SelectedAppointments.Count > 0 && schedulerControl.SelectedAppointments[0].CustomFields != null && schedulerControl.SelectedAppointments[0].CustomFields.Count > 0)
            {
                RouteData routeData = JsonConvert.DeserializeObject<RouteData>((string)schedulerControl.SelectedAppointments[0].CustomFields[0]);
                ViewRoutes editRoute = new ViewRoutes(this._settings, this._mainRibbonControl, routeData);
                editRoute.MdiParent = this.MdiParent;
                editRoute.Show();
            }
        }

        /// <summary>
        /// Uses the same selection check and JSON as the double-click handler. It moves the route's
        /// date to the start of the interval under the drop point before sending it to the server.
        /// </summary>
        private void scRoutePlanCalendar_AppointmentDrop(object sender, DevExpress.XtraScheduler.AppointmentDragEventArgs e)
        {
            SchedulerControl schedulerControl = (SchedulerControl)sender;
            if (schedulerControl != null && schedulerControl.SelectedAppointments != null && schedulerControl.SelectedAppointments.Count > 0 && schedulerControl.SelectedAppointments[0].CustomFields != null && schedulerControl.SelectedAppointments[0].CustomFields.Count > 0)
            {
                RouteData routeData = JsonConvert.DeserializeObject<RouteData>((string)schedulerControl.SelectedAppointments[0].CustomFields[0]);
                routeData.route.route_date = e.HitInterval.Start;
                // Not awaited, so the handler returns before the server answers. The calendar is
                // reloaded only when the server refuses the new date.
                updateRouteDate(routeData.route);
            }
        }

        /// <summary>
        /// The route is serialized to text first and that text is then passed to PostAsJsonAsync,
        /// so the request body is a JSON string that contains the route JSON. If the server answers
        /// false, the calendar is reloaded so the dragged appointment returns to the date the
        /// server keeps. On an HTTP error only the error code is shown and no reload happens.
        /// </summary>
        private async Task updateRouteDate(Route route)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await this.apiService.Client.PostAsJsonAsync($"route-plan/calendar/route-date/update", JsonConvert.SerializeObject(route));
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (!success)
                        {
                            getDeliveriesData(ParseFilterQueryForUrl());
                        }
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateRouteDate"));
            }
        }

        /// <summary>
        /// Case 1 switches to the work-week view, not the full week. Month always starts at the
        /// first day of today's month, whatever date is selected. Year starts at 1 January of the
        /// year of the selected interval's start.
        /// </summary>
        private void cbeDisplayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cbeDisplayType.SelectedIndex)
            {
                case 0:
                    scRoutePlanCalendar.ActiveViewType = SchedulerViewType.Day;
                    break;
                case 1:
                    scRoutePlanCalendar.ActiveViewType = SchedulerViewType.WorkWeek;
                    break;
                case 2:
                    scRoutePlanCalendar.MonthView.ShowWeekend = true;
                    scRoutePlanCalendar.MonthView.WeekCount = 5;
                    scRoutePlanCalendar.ActiveViewType = SchedulerViewType.Month;
                    DateTime tmpDate = DateTime.Today;
                    scRoutePlanCalendar.Start = new DateTime(tmpDate.Year, tmpDate.Month, 1);
                    break;
                case 3:
                    scRoutePlanCalendar.ActiveViewType = SchedulerViewType.Year;
                    DateTime tmpDate2 = scRoutePlanCalendar.SelectedInterval.Start;
                    scRoutePlanCalendar.Start = new DateTime(tmpDate2.Year, 1, 1);
                    break;

            }
        }

        /// <summary>
        /// On the default menu, the built-in appointment and view entries are removed and a single
        /// "add route plan" item is added for the selected interval's start. Every other menu, such
        /// as the one for an appointment, is emptied entirely, so no menu appears.
        /// </summary>
        private void scRoutePlanCalendar_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
            {
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.DeleteAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.EditAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.OpenAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.ChangeView);
                // Add a new menu item.
                e.Menu.Items.Add(CreateSubMenuAddNewRoutePlan(scRoutePlanCalendar.SelectedInterval.Start));
            }
            else
            {
                e.Menu.Items.Clear();
            }
        }

        /// <summary>
        /// The selected date travels in Tag and is read back by AddNewRoutePlanItem_Click.
        /// BeginGroup puts a separator above the item.
        /// </summary>
        private DXMenuItem CreateSubMenuAddNewRoutePlan(DateTime selectedDate)
        {
            return new DXMenuItem(ls.GetString("RoutePlanCalendar_AddNewRoutePlan"), new EventHandler(AddNewRoutePlanItem_Click)) { Tag = selectedDate, BeginGroup = true };
        }

        /// <summary>
        /// Opens EditRoute modally with no route and the clicked date. The calendar is reloaded
        /// only when the dialog closes with OK.
        /// </summary>
        private async void AddNewRoutePlanItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            try
            {
                EditRoute editRoute = new EditRoute(this._settings, null, (DateTime)item.Tag);
                editRoute.StartPosition = FormStartPosition.CenterParent;
                editRoute.ShowDialog();
                if (editRoute.DialogResult == DialogResult.OK)
                {
                    getDeliveriesData(ParseFilterQueryForUrl());
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "AddNewRoutePlanItem_Click"));
            }
        }

        #endregion
        /// <summary>
        /// Reverse of cbeDisplayType_SelectedIndexChanged: keeps the combo in step when the view
        /// changes from inside the scheduler. Views not listed here, Year among them, leave the
        /// selection as it is.
        /// </summary>
        private void scRoutePlanCalendar_ActiveViewChanged(object sender, EventArgs e)
        {
            switch ((int)((SchedulerControl)sender).ActiveViewType)
            {
                case (int)SchedulerViewType.Day:
                    this.cbeDisplayType.SelectedIndex = 0;
                    break;
                case (int)SchedulerViewType.Week:
                    this.cbeDisplayType.SelectedIndex = 3;
                    break;
                case (int)SchedulerViewType.Month:
                    this.cbeDisplayType.SelectedIndex = 2;
                    break;
                case (int)SchedulerViewType.WorkWeek:
                    this.cbeDisplayType.SelectedIndex = 1;
                    break;
            }
        }

        /// <summary>
        /// Marking the event handled stops the scheduler's own appointment editor from opening.
        /// Routes are opened through the double-click handler instead.
        /// </summary>
        private void scRoutePlanCalendar_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Only in the month view, the text becomes the route name, a "---" separator line and the
        /// weight/volume description built in getDeliveriesData. Other views keep the scheduler's
        /// default text.
        /// </summary>
        private void scRoutePlanCalendar_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
        {
            SchedulerControl schedulerControl = sender as SchedulerControl;
            if (schedulerControl.ActiveView is MonthView)
            {
                e.Text = e.Appointment.Subject;
                e.Text += "\r\n---";
                e.Text += "\r\n" + e.Description;
            }
        }

        private void btnJumpToToday_Click(object sender, EventArgs e)
        {
            scRoutePlanCalendar.GoToToday();
        }
    }
}
