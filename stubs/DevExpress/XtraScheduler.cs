// Stand-in for DevExpress.XtraScheduler (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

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

    public partial class PopupMenuShowingEventArgsMenu
    {
        public void RemoveMenuItem(DevExpress.XtraScheduler.SchedulerMenuItemId a0) { }
        public DevExpress.XtraScheduler.SchedulerMenuItemId Id { get; set; }
        public System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> Items { get; } = new System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem>();
    }

    public delegate void PopupMenuShowingEventHandler(object sender, DevExpress.XtraScheduler.PopupMenuShowingEventArgs e);

    public partial class SchedulerControl : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
    {
        public SchedulerControl() { }
        public event System.EventHandler ActiveViewChanged;
        public event DevExpress.XtraScheduler.AppointmentDragEventHandler AppointmentDrop;
        public event DevExpress.XtraScheduler.AppointmentFormEventHandler EditAppointmentFormShowing;
        public event DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event DevExpress.XtraScheduler.PopupMenuShowingEventHandler PopupMenuShowing;
        public void GoToToday() { }
        public object ActiveView { get; set; }
        public DevExpress.XtraScheduler.SchedulerViewType ActiveViewType { get; set; }
        public DevExpress.XtraScheduler.SchedulerDataStorage DataStorage { get; set; } = new DevExpress.XtraScheduler.SchedulerDataStorage();
        public DevExpress.XtraScheduler.SchedulerControlMonthView MonthView { get; } = new DevExpress.XtraScheduler.SchedulerControlMonthView();
        public DevExpress.XtraScheduler.SchedulerControlOptionsBehavior OptionsBehavior { get; } = new DevExpress.XtraScheduler.SchedulerControlOptionsBehavior();
        public DevExpress.XtraScheduler.SchedulerControlOptionsCustomization OptionsCustomization { get; } = new DevExpress.XtraScheduler.SchedulerControlOptionsCustomization();
        public System.Collections.Generic.List<DevExpress.XtraScheduler.Appointment> SelectedAppointments { get; } = new System.Collections.Generic.List<DevExpress.XtraScheduler.Appointment>();
        public DevExpress.XtraScheduler.SchedulerControlSelectedInterval SelectedInterval { get; } = new DevExpress.XtraScheduler.SchedulerControlSelectedInterval();
        public System.DateTime Start { get; set; }
        public DevExpress.XtraScheduler.SchedulerControlViews Views { get; } = new DevExpress.XtraScheduler.SchedulerControlViews();
        public void BeginInit() { }
        public void EndInit() { }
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
        public void Add(DevExpress.XtraScheduler.Appointment a0) { }
        public void Clear() { }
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

