// Stand-in for DevExpress.XtraScheduler (DevExpress WinForms suite): the types and members this
// project's files use. SchedulerControl keeps the appointments added to its data storage and shows them
// plainly by day in the month of its Start (each day's number and its appointments' texts, each as
// InitAppointmentDisplayText gives it, on as many lines as it holds); a click on a day selects it and its
// appointments (on an appointment's text, that one), and a right click (with SelectOnRightClick) selects
// it too, raises PopupMenuShowing and shows the menu's items. An appointment pressed on and let go on
// another day raises AppointmentDrop with that day and moves there. ActiveView is a MonthView while
// ActiveViewType is Month; GoToToday shows today's month. The other types keep what the code sets and
// give it back; a method does nothing or returns an empty value. Members listed from the callers.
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
        /// <summary>
        /// The name and member passed here are dropped, since this stub keeps no mapping fields;
        /// DevExpress sets the mapping's Name and Member from them.
        /// </summary>
        public AppointmentCustomFieldMapping(string name, string member) { }
    }

    /// <summary>The appointment drawn, with its text (first its subject) and description.</summary>
    public partial class AppointmentDisplayTextEventArgs : System.EventArgs
    {
        public AppointmentDisplayTextEventArgs(DevExpress.XtraScheduler.Appointment appointment) { Appointment = appointment; Text = appointment.Subject; Description = appointment.Description; }
        public DevExpress.XtraScheduler.Appointment Appointment { get; }
        public string Description { get; set; }
        public string Text { get; set; }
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
        /// <summary>
        /// Does nothing here, as this stub's menu holds no built-in items; DevExpress removes the
        /// item with that id from the menu.
        /// </summary>
        public void RemoveMenuItem(DevExpress.XtraScheduler.SchedulerMenuItemId id) { }
        public DevExpress.XtraScheduler.SchedulerMenuItemId Id { get; set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, DevExpress.XtraScheduler.PopupMenuShowingEventArgs e);

    public partial class SchedulerControl : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
    {
        public SchedulerControl() { DoubleBuffered = true; ResizeRedraw = true; BackColor = Color.White; DataStorage = new DevExpress.XtraScheduler.SchedulerDataStorage(); }
        /// <summary>
        /// Neither this event nor EditAppointmentFormShowing is ever raised in this stub, not when
        /// ActiveViewType changes and not when an appointment is double-clicked; DevExpress raises
        /// them when the active view changes and before it opens an appointment's edit form.
        /// </summary>
        public event System.EventHandler ActiveViewChanged;
        public event DevExpress.XtraScheduler.AppointmentDragEventHandler AppointmentDrop;
        public event DevExpress.XtraScheduler.AppointmentFormEventHandler EditAppointmentFormShowing;
        public event DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event DevExpress.XtraScheduler.PopupMenuShowingEventHandler PopupMenuShowing;
        public void GoToToday() { Start = System.DateTime.Today; }
        /// <summary>
        /// Null for every view type but Month, and a new empty object on each read; DevExpress
        /// gives the active view object, whatever its type.
        /// </summary>
        public object ActiveView => ActiveViewType == DevExpress.XtraScheduler.SchedulerViewType.Month ? new DevExpress.XtraScheduler.MonthView() : null;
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

        // A day's appointments, each with its text as InitAppointmentDisplayText gives it and its box below the
        // day's number, as high as the text's lines.
        System.Collections.Generic.List<System.Tuple<DevExpress.XtraScheduler.Appointment, string, Rectangle>> Shown(int day)
        {
            var shown = new System.Collections.Generic.List<System.Tuple<DevExpress.XtraScheduler.Appointment, string, Rectangle>>();
            Rectangle cell = DayCell(day);
            int y = cell.Y + 2 + Font.Height;
            foreach (var a in On(First.AddDays(day)))
            {
                var args = new DevExpress.XtraScheduler.AppointmentDisplayTextEventArgs(a);
                InitAppointmentDisplayText?.Invoke(this, args);
                int height = System.Windows.Forms.TextRenderer.MeasureText(args.Text ?? "", Font, new Size(cell.Width - 4, 0), System.Windows.Forms.TextFormatFlags.WordBreak).Height;
                shown.Add(System.Tuple.Create(a, args.Text, new Rectangle(cell.X + 2, y, cell.Width - 4, height)));
                y += height;
            }
            return shown;
        }
        DevExpress.XtraScheduler.Appointment At(Point p) => DayAt(p) < 0 ? null : Shown(DayAt(p)).Find(s => s.Item3.Contains(p))?.Item1;
        DevExpress.XtraScheduler.Appointment dragged;

        /// <summary>Each day's cell with its number and its appointments' texts.</summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int day = 0; day < Days; day++)
            {
                Rectangle cell = DayCell(day);
                e.Graphics.DrawRectangle(Pens.Gray, cell);
                e.Graphics.DrawString((day + 1).ToString(), Font, Brushes.Black, cell.X + 2, cell.Y + 2);
                foreach (var a in Shown(day))
                    System.Windows.Forms.TextRenderer.DrawText(e.Graphics, a.Item2, Font, Rectangle.Intersect(a.Item3, cell), Color.Black, System.Windows.Forms.TextFormatFlags.WordBreak);
            }
        }

        /// <summary>A click selects the day under the mouse and its appointments, or the appointment whose text it is on, which a left button then drags; a right click too, with SelectOnRightClick.</summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            int day = DayAt(e.Location);
            if (day >= 0 && (e.Button == System.Windows.Forms.MouseButtons.Left || e.Button == System.Windows.Forms.MouseButtons.Right && OptionsBehavior.SelectOnRightClick))
            {
                var hit = At(e.Location);
                SelectedInterval.Start = First.AddDays(day);
                SelectedAppointments.Clear();
                SelectedAppointments.AddRange(hit != null ? new[] { hit } : On(SelectedInterval.Start).ToArray());
                dragged = e.Button == System.Windows.Forms.MouseButtons.Left ? hit : null;
            }
            base.OnMouseDown(e);
        }

        /// <summary>A dragged appointment let go on another day raises AppointmentDrop with that day and moves there; a right click on a day raises PopupMenuShowing, with the appointment menu on an appointment's text, and shows the menu's items.</summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int day = DayAt(e.Location);
            var dropped = dragged;
            dragged = null;
            if (e.Button == System.Windows.Forms.MouseButtons.Left && dropped != null && day >= 0 && First.AddDays(day) != dropped.Start.Date)
            {
                var drop = new DevExpress.XtraScheduler.AppointmentDragEventArgs();
                drop.HitInterval.Start = First.AddDays(day);
                AppointmentDrop?.Invoke(this, drop);
                var shift = drop.HitInterval.Start - dropped.Start.Date;
                dropped.Start += shift;
                dropped.End += shift;
                Invalidate();
            }
            if (e.Button != System.Windows.Forms.MouseButtons.Right || day < 0) return;
            var args = new DevExpress.XtraScheduler.PopupMenuShowingEventArgs();
            args.Menu.Id = At(e.Location) != null ? DevExpress.XtraScheduler.SchedulerMenuItemId.AppointmentMenu : DevExpress.XtraScheduler.SchedulerMenuItemId.DefaultMenu;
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
        public SchedulerDataStorage(System.ComponentModel.IContainer container) { }
        /// <summary>
        /// The appointment type is ignored, so every appointment made here is a plain one;
        /// DevExpress creates an appointment of the type passed.
        /// </summary>
        public DevExpress.XtraScheduler.Appointment CreateAppointment(DevExpress.XtraScheduler.AppointmentType type) => new DevExpress.XtraScheduler.Appointment();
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
        public void Add(DevExpress.XtraScheduler.Appointment appointment) { Items.Add(appointment); Changed?.Invoke(this, System.EventArgs.Empty); }
        public void Clear() { Items.Clear(); Changed?.Invoke(this, System.EventArgs.Empty); }
        public System.Collections.Generic.List<DevExpress.XtraScheduler.AppointmentCustomFieldMapping> CustomFieldMappings { get; } = new System.Collections.Generic.List<DevExpress.XtraScheduler.AppointmentCustomFieldMapping>();
        public DevExpress.XtraScheduler.SchedulerDataStorageAppointmentsLabels Labels { get; } = new DevExpress.XtraScheduler.SchedulerDataStorageAppointmentsLabels();
    }

    public partial class SchedulerDataStorageAppointmentsLabels
    {
        public void CreateNewLabel(int id, string displayName, string menuCaption, System.Drawing.Color color) { }
    }

    public partial class TimeRuler
    {
        public TimeRuler() { }
    }
}

