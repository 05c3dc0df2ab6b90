/*
 * Drives the Manager's route plan calendar against a host with its own seeded database, through
 * the shared UI thread and Run of ManagerWebService. The first test advances a step counter inside
 * Run's done check, which is polled every 100 ms on the UI thread: each step waits for the state
 * the last one produced, acts, then bumps the counter. Steps run in a fixed order: open a plan,
 * add one on another day, then drag one. Mouse turns a day into calendar pixels, so the tests
 * click where a user would. Results are checked both on the screen and with SQL on the host's
 * database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;
using WMS.Manager.MasterData;
using WMS.Manager.Warehouse;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The host on a database of its own with two trucks, a driver (a worker of a group with
    // permission 20) and a route plan for today, as Warehouse > Routes stores one.
    public class RoutePlanCalendarWebService : ManagerWebService
    {
        /// <summary>
        /// A database of its own, so these seeded rows never reach the ManagerTests fixture's
        /// lists.
        /// </summary>
        public RoutePlanCalendarWebService() : base("wms_route_calendar_test")
        {
            // Trucks 1 and 2 and worker 2 are the ids the tests later put in the editor's tags and
            // query for. The plan on CURRENT_DATE is the one the first test expects to find on
            // today's cell.
            Scalar(@"INSERT INTO truck (id, name, registry_number, maximal_weight, maximal_volume) VALUES (1, 'Kamion 1', 'LJ-AB-123', 1000, 20), (2, 'Kamion 2', 'LJ-CD-456', 2000, 30);
                INSERT INTO worker_group_permission (id_worker_group, id_permission_type, int_value, string_value, decimal_value, bit_value) VALUES (3, 20, 0, '', 0, true);
                INSERT INTO worker (id, full_name, pin, id_worker_group, is_disabled) VALUES (2, 'Janez Voznik', '5555', 3, 0);
                INSERT INTO route_plan (name, id_truck, id_worker, route_date) VALUES ('Ruta Ljubljana', 1, 2, CURRENT_DATE)");
        }
    }

    /// <summary>
    /// Same xUnit collection as ManagerTests, so these classes never run in parallel on the one UI
    /// thread they share.
    /// </summary>
    [Collection("Manager forms")]
    public class RoutePlanCalendarTests : IClassFixture<RoutePlanCalendarWebService>
    {
        private readonly RoutePlanCalendarWebService service;
        public RoutePlanCalendarTests(RoutePlanCalendarWebService service) { this.service = service; }

        // A mouse button pressed or let go in a day's cell (by its number, or a line below it) of the
        // calendar, which shows the month in week rows, Monday first.
        private static void Mouse(SchedulerControl calendar, string press, MouseButtons button, DateTime day, int line = 0)
        {
            // start is the weekday column of the month's first day, with Monday as 0. For example,
            // if the first is a Wednesday, DayOfWeek 3 gives (3+6)%7 = 2, and the 15th gets cell i
            // = 2+15-1 = 16.
            int start = ((int)day.AddDays(1 - day.Day).DayOfWeek + 6) % 7, i = start + day.Day - 1;
            // The number of week rows, rounded up: with start 2 and 31 days, (2+31+6)/7 = 5.
            int weeks = (start + DateTime.DaysInMonth(day.Year, day.Month) + 6) / 7;
            // Cell 16 lands in column 16%7 = 2 and row 16/7 = 2, offset 5 px inside the cell. Each
            // extra line moves one font height further down.
            var at = new Point(i % 7 * calendar.Width / 7 + 5, i / 7 * calendar.Height / weeks + 5 + line * calendar.Font.Height);
            // Calls the protected handler directly, so the scheduler reacts as it would to a real
            // press.
            typeof(Control).GetMethod(press, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calendar, new object[] { new MouseEventArgs(button, 1, at.X, at.Y, 0) });
        }

        // The calendar as MainForm opens it shows today's plan on its day and a double click opens it
        // in ViewRoutes; a right click on another day offers "Add new route plan", whose EditRoute
        // stores a plan for that day, shown after the calendar reloads. Today's plan, shown with its load,
        // dragged by its text to the next day is stored and shown there.
        [Fact]
        public void Calendar_PlanDoubleClickedAndAnotherDayAdded_OpensThePlanAndShowsTheNewOne()
        {
            // Captions are looked up in the settings' culture, so the menu item and the status
            // match in any language.
            var ls = new LocalisedString(service.Settings.CInfo);
            // other is the month's first day, or its second when today is the first, so it never
            // equals today and is always in the shown month.
            DateTime today = DateTime.Today, month = today.AddDays(1 - today.Day), other = today.Day == 1 ? month.AddDays(1) : month;
            // next is tomorrow, or yesterday on the month's last day, so the drag target stays
            // inside the shown month.
            DateTime next = today.AddDays(today.AddDays(1).Month == today.Month ? 1 : -1);
            string text = null, description = null;
            int step = 0;
            string status = null;
            int? opened = null;
            DateTime? editing = null;
            List<string> first = null, added = null, moved = null;
            // The from-date must be set before the form loads, so its first load already covers
            // the other day.
            ManagerWebService.Run(() =>
            {
                var calendar = new RoutePlanCalendar(service.Settings, new RibbonControl());
                // The from-date (today, as it opens) set to the month's first, so the reload shows the other day.
                Field<DateEdit>(calendar, "dateRoutePlanDateFrom").DateTime = month;
                return calendar;
            }, f =>
            {
                var sc = Field<SchedulerControl>(f, "scRoutePlanCalendar");
                var loaded = Field<List<RouteData>>(f, "_routeData");
                var view = Application.OpenForms.OfType<ViewRoutes>().FirstOrDefault();
                var edit = Application.OpenForms.OfType<EditRoute>().FirstOrDefault();
                // Any other open form is a message box, and it is closed before any step acts.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != f && o != view && o != edit);
                if (box != null) box.Close();
                else if (step == 0 && loaded?.Count == 1)
                {
                    step++;
                    status = Field<ComboBoxEdit>(f, "cbeRoutePlanStatus").Text;
                    // Pressing on today's cell selects its appointment, which is read straight
                    // back.
                    Mouse(sc, "OnMouseDown", MouseButtons.Left, today);
                    first = sc.SelectedAppointments.Select(a => a.Subject).ToList();
                    // Deferred so the modal ViewRoutes it opens runs after this check returns, not
                    // inside it.
                    f.BeginInvoke((Action)(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sc, new object[] { EventArgs.Empty })));
                }
                else if (step == 1 && view != null)
                {
                    step++;
                    // The opened plan's id should be 1, the seeded plan.
                    opened = Field<RouteData>(view, "_routeData")?.route?.id;
                    view.Close();
                    f.BeginInvoke((Action)(() =>
                    {
                        DXMenuItem add = null;
                        // The handler is hooked before the right click, so it catches the item
                        // while the menu is being built.
                        sc.PopupMenuShowing += (s, e) => add = e.Menu.Items.SingleOrDefault(i => i.Caption == ls.GetString("RoutePlanCalendar_AddNewRoutePlan"));
                        Mouse(sc, "OnMouseDown", MouseButtons.Right, other);
                        Mouse(sc, "OnMouseUp", MouseButtons.Right, other);
                        if (add != null) PerformClick(add);
                    }));
                }
                else if (step == 2 && edit != null)
                {
                    // Truck and driver as their searches set them.
                    step++;
                    // The editor's date shows which day the right click handed it.
                    editing = Field<DateEdit>(edit, "deRouteDate").DateTime;
                    Field<ComboBoxEdit>(edit, "txtName").Text = "Ruta Maribor";
                    var truck = Field<ButtonEdit>(edit, "beTruck");
                    truck.Text = "Kamion 2";
                    // The Tag carries the chosen entity, as a search would leave it. Text alone is
                    // only what the user sees.
                    truck.Tag = new Truck { id = 2, name = "Kamion 2" };
                    var driver = Field<ButtonEdit>(edit, "beDeliveryWorker");
                    driver.Text = "Janez Voznik";
                    driver.Tag = new Worker { worker_id = 2, full_name = "Janez Voznik" };
                    // Confirm is deferred for the same reason as the double click.
                    edit.BeginInvoke((Action)(() => Field<SimpleButton>(edit, "btnConfirm").PerformClick()));
                }
                else if (step == 3 && edit == null && loaded?.Count == 2)
                {
                    step++;
                    Mouse(sc, "OnMouseDown", MouseButtons.Left, other);
                    added = sc.SelectedAppointments.Select(a => a.Subject).ToList();
                    // Captures the text the scheduler builds for today's plan when it is next
                    // drawn.
                    sc.InitAppointmentDisplayText += (s, e) => { if (e.Appointment.Subject == "Ruta Ljubljana") { text = e.Text; description = e.Appointment.Description; } };
                    Mouse(sc, "OnMouseDown", MouseButtons.Left, today, 1);
                    Mouse(sc, "OnMouseUp", MouseButtons.Left, next);
                    Mouse(sc, "OnMouseDown", MouseButtons.Left, next);
                    moved = sc.SelectedAppointments.Select(a => a.Subject).ToList();
                }
                // Step 4 ends the run, and Run then closes the calendar.
                return step == 4;
            }, f => f.ShowDialog());

            Assert.Equal(ls.GetString("Status_ALL_DOCUMENTS"), status);
            Assert.Equal(new[] { "Ruta Ljubljana" }, first);
            Assert.Equal(1, opened);
            Assert.Equal(other, editing);
            Assert.Equal(new[] { "Ruta Maribor" }, added);
            // The new plan must be stored with the day, truck and driver set in the editor.
            Assert.Equal(1, Convert.ToInt32(service.Scalar("SELECT COUNT(*) FROM route_plan WHERE name = 'Ruta Maribor' AND route_date = '" + other.ToString("yyyy-MM-dd") + "' AND id_truck = 2 AND id_worker = 2")));
            Assert.Contains("Ruta Ljubljana", moved);
            Assert.Equal(next, Convert.ToDateTime(service.Scalar("SELECT route_date FROM route_plan WHERE name = 'Ruta Ljubljana'")));
            // The shown text is the subject, a separator line, then the load description.
            Assert.Equal("Ruta Ljubljana\r\n---\r\n" + description, text);
            Assert.Matches(@"^Teža [\d.,]+%; Volumen [\d.,]+%$", description);
        }

        // A route two months back with one order of 10 kg, issued in two documents: the calendar, filtered
        // to that day, shows the route's weight as 10 kg.
        [Fact]
        public void Calendar_OrderIssuedInTwoDocuments_CountsItsWeightOnce()
        {
            // The first day of the month two months back, outside the calendar's opening range.
            DateTime day = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-2);
            // Weight 2 times expected amount 5 gives 10 kg. Two document heads link the same
            // picking head, so counting per document would give 20.
            service.Scalar(@"INSERT INTO product (id, code, name, id_product_type, id_status, id_bookkeeping_type, weight) VALUES (1, 'P-1', 'Vijak', 1, 701, 1, 2);
                INSERT INTO picking_head (id, erp_head, id_status) VALUES (1, 'NAR-1', 101);
                INSERT INTO picking_position (id, id_picking_head, id_product) VALUES (1, 1, 1);
                INSERT INTO picking_position_detail (id_picking_position, expected_amount) VALUES (1, 5);
                INSERT INTO document_head (id, id_status) VALUES (1, 101), (2, 101);
                INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (1, 1), (2, 1);
                INSERT INTO route_plan (name, id_truck, id_worker, route_date) VALUES ('Ruta Koper', 1, 2, '" + day.ToString("yyyy-MM-dd") + @"');
                INSERT INTO picking_head_proof_of_delivery (id_picking_head, id_route_plan) SELECT 1, id FROM route_plan WHERE name = 'Ruta Koper'");
            RouteData shown = null;
            bool filtered = false;
            ManagerWebService.Run(() => new RoutePlanCalendar(service.Settings, new RibbonControl()), f =>
            {
                // Once the first load is in, filtered to that day.
                var routes = Field<List<RouteData>>(f, "_routeData");
                // The filter is applied only once, after the first load has filled the list.
                if (!filtered && routes != null)
                {
                    filtered = true;
                    Field<DateEdit>(f, "dateRoutePlanDateFrom").DateTime = day;
                    Field<DateEdit>(f, "dateRoutePlanDateTo").DateTime = day;
                    Field<SimpleButton>(f, "btnFilterAnalytics").PerformClick();
                }
                // The field is read again on each tick, so the list loaded after filtering is the
                // one searched.
                shown = routes?.SingleOrDefault(r => r.route.name == "Ruta Koper");
                return shown != null;
            }, f => f.ShowDialog());
            // The route's weight is 10 and not 20, so the order was counted once.
            Assert.Equal(10m, shown.route.total_weight);
        }
    }
}
