// Stand-in for DevExpress.XtraScheduler (DevExpress WinForms suite): the types and members this
// project's files use. SchedulerControl keeps the appointments added to its data storage and shows them
// plainly by day in the month of its Start (each day's number and its appointments' subjects); a click
// on a day selects it and its appointments, and a right click (with SelectOnRightClick) selects it too,
// raises PopupMenuShowing and shows the menu's items. The other types keep what the code sets and give
// it back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067
using System.Drawing;

namespace DevExpress.XtraScheduler
{
    public partial class Appointment
    {
        public DevExpress.XtraScheduler.AppointmentCustomFieldCollection CustomFields { get; } = new DevExpress.XtraScheduler.AppointmentCustomFieldCollection();
        public string Description { get; set; }
        public System.DateTime End { get; set; }
        public int LabelKey { get; set; }
        public System.DateTime Start { get; set; }
        public string Subject { get; set; }
    }

    public partial class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping() { }
        public AppointmentCustomFieldMapping(string a0, string a1) { }
    }

    public partial class AppointmentDisplayTextEventArgs : System.EventArgs
    {
        public DevExpress.XtraScheduler.AppointmentDisplayTextEventArgsAppointment Appointment { get; } = new DevExpress.XtraScheduler.AppointmentDisplayTextEventArgsAppointment();
        public string Description { get; set; }
        public object Text { get; set; }
    }

    public partial class AppointmentDisplayTextEventArgsAppointment
    {
        public object Subject { get; set; }
    }

    public delegate void AppointmentDisplayTextEventHandler(object sender, DevExpress.XtraScheduler.AppointmentDisplayTextEventArgs e);

    public partial class AppointmentDragEventArgs : System.EventArgs
    {
        public DevExpress.XtraScheduler.AppointmentDragEventArgsHitInterval HitInterval { get; } = new DevExpress.XtraScheduler.AppointmentDragEventArgsHitInterval();
    }

    public partial class AppointmentDragEventArgsHitInterval
    {
        public System.DateTime Start { get; set; }
    }

    public delegate void AppointmentDragEventHandler(object sender, DevExpress.XtraScheduler.AppointmentDragEventArgs e);

    public partial class AppointmentFormEventArgs : System.EventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void AppointmentFormEventHandler(object sender, DevExpress.XtraScheduler.AppointmentFormEventArgs e);

    public partial class MonthView { }

    public partial class PopupMenuShowingEventArgs : System.EventArgs
    {
        public DevExpress.XtraScheduler.PopupMenuShowingEventArgsMenu Menu { get; } = new DevExpress.XtraScheduler.PopupMenuShowingEventArgsMenu();
    }

    /// <summary>The pop-up menu, with no built-in items: it shows the items the screen puts in.</summary>
    public partial class PopupMenuShowingEventArgsMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public void RemoveMenuItem(DevExpress.XtraScheduler.SchedulerMenuItemId a0) { }
        public DevExpress.XtraScheduler.SchedulerMenuItemId Id { get; set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, DevExpress.XtraScheduler.PopupMenuShowingEventArgs e);

    public partial class SchedulerControl : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
    {
        public SchedulerControl() { DoubleBuffered = true; ResizeRedraw = true; BackColor = Color.White; DataStorage = new DevExpress.XtraScheduler.SchedulerDataStorage(); }
        public event System.EventHandler ActiveViewChanged;
        public event DevExpress.XtraScheduler.AppointmentDragEventHandler AppointmentDrop;
        public event DevExpress.XtraScheduler.AppointmentFormEventHandler EditAppointmentFormShowing;
        public event DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event DevExpress.XtraScheduler.PopupMenuShowingEventHandler PopupMenuShowing;
        public void GoToToday() { }
        public object ActiveView { get; set; }
        public DevExpress.XtraScheduler.SchedulerViewType ActiveViewType { get; set; }
        DevExpress.XtraScheduler.SchedulerDataStorage dataStorage;
        public DevExpress.XtraScheduler.SchedulerDataStorage DataStorage
        {
            get => dataStorage;
            set { dataStorage = value; value.Appointments.Changed += (s, e) => Invalidate(); Invalidate(); }
        }
        public DevExpress.XtraScheduler.SchedulerControlMonthView MonthView { get; } = new DevExpress.XtraScheduler.SchedulerControlMonthView();
        public DevExpress.XtraScheduler.SchedulerControlOptionsBehavior OptionsBehavior { get; } = new DevExpress.XtraScheduler.SchedulerControlOptionsBehavior();
        public DevExpress.XtraScheduler.SchedulerControlOptionsCustomization OptionsCustomization { get; } = new DevExpress.XtraScheduler.SchedulerControlOptionsCustomization();
        public System.Collections.Generic.List<DevExpress.XtraScheduler.Appointment> SelectedAppointments { get; } = new System.Collections.Generic.List<DevExpress.XtraScheduler.Appointment>();
        public DevExpress.XtraScheduler.SchedulerControlSelectedInterval SelectedInterval { get; } = new DevExpress.XtraScheduler.SchedulerControlSelectedInterval();
        System.DateTime start;
        public System.DateTime Start { get => start; set { start = value; Invalidate(); } }
        public DevExpress.XtraScheduler.SchedulerControlViews Views { get; } = new DevExpress.XtraScheduler.SchedulerControlViews();
        public void BeginInit() { }
        public void EndInit() { }

        // The month of Start in week rows, Monday first.
        System.DateTime First => new System.DateTime(Start.Year, Start.Month, 1);
        int Days => System.DateTime.DaysInMonth(Start.Year, Start.Month);
        int Offset => ((int)First.DayOfWeek + 6) % 7;
        int Weeks => (Offset + Days + 6) / 7;
        Rectangle DayCell(int day) => new Rectangle((Offset + day) % 7 * Width / 7, (Offset + day) / 7 * Height / Weeks, Width / 7, Height / Weeks);
        System.Collections.Generic.List<DevExpress.XtraScheduler.Appointment> On(System.DateTime day) => DataStorage.Appointments.Items.FindAll(a => a.Start.Date == day);
        int DayAt(Point p)
        {
            int day = p.Y * Weeks / System.Math.Max(Height, 1) * 7 + p.X * 7 / System.Math.Max(Width, 1) - Offset;
            return day < Days ? day : -1;
        }

        /// <summary>Each day's cell with its number and its appointments' subjects, a line each.</summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int day = 0; day < Days; day++)
            {
                Rectangle cell = DayCell(day);
                e.Graphics.DrawRectangle(Pens.Gray, cell);
                e.Graphics.DrawString((day + 1).ToString(), Font, Brushes.Black, cell.X + 2, cell.Y + 2);
                int line = 1;
                foreach (var a in On(First.AddDays(day)))
                    e.Graphics.DrawString(a.Subject, Font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y + 2 + line++ * Font.Height, cell.Width - 4, Font.Height));
            }
        }

        /// <summary>A click selects the day under the mouse and its appointments; a right click too, with SelectOnRightClick.</summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            int day = DayAt(e.Location);
            if (day >= 0 && (e.Button == System.Windows.Forms.MouseButtons.Left || e.Button == System.Windows.Forms.MouseButtons.Right && OptionsBehavior.SelectOnRightClick))
            {
                SelectedInterval.Start = First.AddDays(day);
                SelectedAppointments.Clear();
                SelectedAppointments.AddRange(On(SelectedInterval.Start));
            }
            base.OnMouseDown(e);
        }

        /// <summary>A right click on a day raises PopupMenuShowing, with the appointment menu on an appointment's line, and shows the menu's items.</summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int day = DayAt(e.Location);
            if (e.Button != System.Windows.Forms.MouseButtons.Right || day < 0) return;
            int line = (e.Y - DayCell(day).Y - 2) / Font.Height - 1;
            var args = new DevExpress.XtraScheduler.PopupMenuShowingEventArgs();
            args.Menu.Id = line >= 0 && line < On(First.AddDays(day)).Count ? DevExpress.XtraScheduler.SchedulerMenuItemId.AppointmentMenu : DevExpress.XtraScheduler.SchedulerMenuItemId.DefaultMenu;
            PopupMenuShowing?.Invoke(this, args);
            args.Menu.ShowPopup(this, e.Location);
        }
    }

    public partial class SchedulerControlMonthView
    {
        public bool ShowWeekend { get; set; }
        public int WeekCount { get; set; }
    }

    public partial class SchedulerControlOptionsBehavior
    {
        public DevExpress.XtraScheduler.RecurrentAppointmentAction RecurrentAppointmentDeleteAction { get; set; }
        public bool SelectOnRightClick { get; set; }
    }

    public partial class SchedulerControlOptionsCustomization
    {
        public DevExpress.XtraScheduler.UsedAppointmentType AllowAppointmentDelete { get; set; }
    }

    public partial class SchedulerControlSelectedInterval
    {
        public System.DateTime Start { get; set; }
    }

    public partial class SchedulerControlViews
    {
        public DevExpress.XtraScheduler.SchedulerControlViewsDayView DayView { get; } = new DevExpress.XtraScheduler.SchedulerControlViewsDayView();
        public DevExpress.XtraScheduler.SchedulerControlViewsFullWeekView FullWeekView { get; } = new DevExpress.XtraScheduler.SchedulerControlViewsFullWeekView();
        public DevExpress.XtraScheduler.SchedulerControlViewsMonthView MonthView { get; } = new DevExpress.XtraScheduler.SchedulerControlViewsMonthView();
        public DevExpress.XtraScheduler.SchedulerControlViewsWorkWeekView WorkWeekView { get; } = new DevExpress.XtraScheduler.SchedulerControlViewsWorkWeekView();
        public DevExpress.XtraScheduler.SchedulerControlViewsYearView YearView { get; } = new DevExpress.XtraScheduler.SchedulerControlViewsYearView();
    }

    public partial class SchedulerControlViewsDayView
    {
        public System.Collections.Generic.List<DevExpress.XtraScheduler.TimeRuler> TimeRulers { get; } = new System.Collections.Generic.List<DevExpress.XtraScheduler.TimeRuler>();
    }

    public partial class SchedulerControlViewsFullWeekView
    {
        public bool Enabled { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraScheduler.TimeRuler> TimeRulers { get; } = new System.Collections.Generic.List<DevExpress.XtraScheduler.TimeRuler>();
    }

    public partial class SchedulerControlViewsMonthView
    {
        public DevExpress.XtraScheduler.SchedulerControlViewsMonthViewAppointmentDisplayOptions AppointmentDisplayOptions { get; } = new DevExpress.XtraScheduler.SchedulerControlViewsMonthViewAppointmentDisplayOptions();
        public bool CompressWeekend { get; set; }
        public int ResourcesPerPage { get; set; }
        public int WeekCount { get; set; }
    }

    public partial class SchedulerControlViewsMonthViewAppointmentDisplayOptions
    {
        public bool AppointmentAutoHeight { get; set; }
        public DevExpress.XtraScheduler.AppointmentTimeVisibility EndTimeVisibility { get; set; }
        public DevExpress.XtraScheduler.AppointmentTimeVisibility StartTimeVisibility { get; set; }
    }

    public partial class SchedulerControlViewsWorkWeekView
    {
        public System.Collections.Generic.List<DevExpress.XtraScheduler.TimeRuler> TimeRulers { get; } = new System.Collections.Generic.List<DevExpress.XtraScheduler.TimeRuler>();
    }

    public partial class SchedulerControlViewsYearView
    {
        public bool UseOptimizedScrolling { get; set; }
    }

    public partial class SchedulerDataStorage : System.ComponentModel.ISupportInitialize
    {
        public SchedulerDataStorage() { }
        public SchedulerDataStorage(System.ComponentModel.IContainer a0) { }
        public DevExpress.XtraScheduler.Appointment CreateAppointment(DevExpress.XtraScheduler.AppointmentType a0) => new DevExpress.XtraScheduler.Appointment();
        public DevExpress.XtraScheduler.SchedulerDataStorageAppointmentDependencies AppointmentDependencies { get; } = new DevExpress.XtraScheduler.SchedulerDataStorageAppointmentDependencies();
        public DevExpress.XtraScheduler.SchedulerDataStorageAppointments Appointments { get; } = new DevExpress.XtraScheduler.SchedulerDataStorageAppointments();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SchedulerDataStorageAppointmentDependencies
    {
        public bool AutoReload { get; set; }
    }

    public partial class SchedulerDataStorageAppointments
    {
        internal System.Collections.Generic.List<DevExpress.XtraScheduler.Appointment> Items { get; } = new System.Collections.Generic.List<DevExpress.XtraScheduler.Appointment>();
        internal event System.EventHandler Changed;
        public void Add(DevExpress.XtraScheduler.Appointment a0) { Items.Add(a0); Changed?.Invoke(this, System.EventArgs.Empty); }
        public void Clear() { Items.Clear(); Changed?.Invoke(this, System.EventArgs.Empty); }
        public System.Collections.Generic.List<DevExpress.XtraScheduler.AppointmentCustomFieldMapping> CustomFieldMappings { get; } = new System.Collections.Generic.List<DevExpress.XtraScheduler.AppointmentCustomFieldMapping>();
        public DevExpress.XtraScheduler.SchedulerDataStorageAppointmentsLabels Labels { get; } = new DevExpress.XtraScheduler.SchedulerDataStorageAppointmentsLabels();
    }

    public partial class SchedulerDataStorageAppointmentsLabels
    {
        public void CreateNewLabel(int a0, string a1, string a2, System.Drawing.Color a3) { }
    }

    public partial class TimeRuler
    {
        public TimeRuler() { }
    }
}

