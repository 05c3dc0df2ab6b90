namespace WMS.Manager.MasterData
{
    partial class RoutePlanCalendar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler3 = new DevExpress.XtraScheduler.TimeRuler();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterDeliveries = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtWmsHead = new DevExpress.XtraEditors.TextEdit();
            this.lblWmsHead = new DevExpress.XtraEditors.LabelControl();
            this.txtErpHead = new DevExpress.XtraEditors.TextEdit();
            this.lblErpHead = new DevExpress.XtraEditors.LabelControl();
            this.txtTruckName = new DevExpress.XtraEditors.TextEdit();
            this.lblTruckName = new DevExpress.XtraEditors.LabelControl();
            this.txtDeliveryManName = new DevExpress.XtraEditors.TextEdit();
            this.lblDeliveryManName = new DevExpress.XtraEditors.LabelControl();
            this.dateRoutePlanDateTo = new DevExpress.XtraEditors.DateEdit();
            this.lblRoutePlanDateTo = new DevExpress.XtraEditors.LabelControl();
            this.dateRoutePlanDateFrom = new DevExpress.XtraEditors.DateEdit();
            this.lblRoutePlanDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.cbeRoutePlanStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRoutePlanStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtRoutePlanName = new DevExpress.XtraEditors.TextEdit();
            this.lblRoutePlanName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterAnalytics = new DevExpress.XtraEditors.SimpleButton();
            this.scRoutePlanCalendar = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerDataStorage1 = new DevExpress.XtraScheduler.SchedulerDataStorage(this.components);
            this.gcStockDelegation = new DevExpress.XtraEditors.GroupControl();
            this.pnlStockDelegation = new DevExpress.XtraEditors.PanelControl();
            this.btnJumpToToday = new DevExpress.XtraEditors.SimpleButton();
            this.cbeDisplayType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDisplayType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWmsHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTruckName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryManName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanDateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanDateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRoutePlanStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutePlanName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRoutePlanCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStockDelegation)).BeginInit();
            this.gcStockDelegation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStockDelegation)).BeginInit();
            this.pnlStockDelegation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDisplayType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl.Panel2.Controls.Add(this.scRoutePlanCalendar);
            this.splitContainerControl.Panel2.Controls.Add(this.gcStockDelegation);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1100, 700);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 2;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterDeliveries;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterDeliveries});
            this.navBarFilter.Location = new System.Drawing.Point(0, 102);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 586);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // groupFilterDeliveries
            // 
            this.groupFilterDeliveries.Caption = "Filter dostav";
            this.groupFilterDeliveries.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterDeliveries.Expanded = true;
            this.groupFilterDeliveries.GroupClientHeight = 352;
            this.groupFilterDeliveries.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterDeliveries.Name = "groupFilterDeliveries";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(193, 352);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txtWmsHead);
            this.panelControl1.Controls.Add(this.lblWmsHead);
            this.panelControl1.Controls.Add(this.txtErpHead);
            this.panelControl1.Controls.Add(this.lblErpHead);
            this.panelControl1.Controls.Add(this.txtTruckName);
            this.panelControl1.Controls.Add(this.lblTruckName);
            this.panelControl1.Controls.Add(this.txtDeliveryManName);
            this.panelControl1.Controls.Add(this.lblDeliveryManName);
            this.panelControl1.Controls.Add(this.dateRoutePlanDateTo);
            this.panelControl1.Controls.Add(this.lblRoutePlanDateTo);
            this.panelControl1.Controls.Add(this.dateRoutePlanDateFrom);
            this.panelControl1.Controls.Add(this.lblRoutePlanDateFrom);
            this.panelControl1.Controls.Add(this.cbeRoutePlanStatus);
            this.panelControl1.Controls.Add(this.lblRoutePlanStatus);
            this.panelControl1.Controls.Add(this.txtRoutePlanName);
            this.panelControl1.Controls.Add(this.lblRoutePlanName);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(193, 352);
            this.panelControl1.TabIndex = 0;
            // 
            // txtWmsHead
            // 
            this.txtWmsHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWmsHead.Location = new System.Drawing.Point(2, 326);
            this.txtWmsHead.Name = "txtWmsHead";
            this.txtWmsHead.Size = new System.Drawing.Size(189, 20);
            this.txtWmsHead.TabIndex = 21;
            // 
            // lblWmsHead
            // 
            this.lblWmsHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWmsHead.Location = new System.Drawing.Point(2, 303);
            this.lblWmsHead.Name = "lblWmsHead";
            this.lblWmsHead.Padding = new System.Windows.Forms.Padding(5);
            this.lblWmsHead.Size = new System.Drawing.Size(123, 23);
            this.lblWmsHead.TabIndex = 22;
            this.lblWmsHead.Text = "WMS glava dokumenta:";
            // 
            // txtErpHead
            // 
            this.txtErpHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtErpHead.Location = new System.Drawing.Point(2, 283);
            this.txtErpHead.Name = "txtErpHead";
            this.txtErpHead.Size = new System.Drawing.Size(189, 20);
            this.txtErpHead.TabIndex = 19;
            // 
            // lblErpHead
            // 
            this.lblErpHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblErpHead.Location = new System.Drawing.Point(2, 260);
            this.lblErpHead.Name = "lblErpHead";
            this.lblErpHead.Padding = new System.Windows.Forms.Padding(5);
            this.lblErpHead.Size = new System.Drawing.Size(118, 23);
            this.lblErpHead.TabIndex = 20;
            this.lblErpHead.Text = "ERP glava dokumenta:";
            // 
            // txtTruckName
            // 
            this.txtTruckName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTruckName.Location = new System.Drawing.Point(2, 240);
            this.txtTruckName.Name = "txtTruckName";
            this.txtTruckName.Size = new System.Drawing.Size(189, 20);
            this.txtTruckName.TabIndex = 17;
            // 
            // lblTruckName
            // 
            this.lblTruckName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTruckName.Location = new System.Drawing.Point(2, 217);
            this.lblTruckName.Name = "lblTruckName";
            this.lblTruckName.Padding = new System.Windows.Forms.Padding(5);
            this.lblTruckName.Size = new System.Drawing.Size(145, 23);
            this.lblTruckName.TabIndex = 18;
            this.lblTruckName.Text = "Naziv prevoznega sredstva:";
            // 
            // txtDeliveryManName
            // 
            this.txtDeliveryManName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDeliveryManName.Location = new System.Drawing.Point(2, 197);
            this.txtDeliveryManName.Name = "txtDeliveryManName";
            this.txtDeliveryManName.Size = new System.Drawing.Size(189, 20);
            this.txtDeliveryManName.TabIndex = 15;
            // 
            // lblDeliveryManName
            // 
            this.lblDeliveryManName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDeliveryManName.Location = new System.Drawing.Point(2, 174);
            this.lblDeliveryManName.Name = "lblDeliveryManName";
            this.lblDeliveryManName.Padding = new System.Windows.Forms.Padding(5);
            this.lblDeliveryManName.Size = new System.Drawing.Size(100, 23);
            this.lblDeliveryManName.TabIndex = 16;
            this.lblDeliveryManName.Text = "Naziv dostavljalca:";
            // 
            // dateRoutePlanDateTo
            // 
            this.dateRoutePlanDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateRoutePlanDateTo.EditValue = null;
            this.dateRoutePlanDateTo.Location = new System.Drawing.Point(2, 154);
            this.dateRoutePlanDateTo.Name = "dateRoutePlanDateTo";
            this.dateRoutePlanDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRoutePlanDateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRoutePlanDateTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateRoutePlanDateTo.Size = new System.Drawing.Size(189, 20);
            this.dateRoutePlanDateTo.TabIndex = 14;
            // 
            // lblRoutePlanDateTo
            // 
            this.lblRoutePlanDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoutePlanDateTo.Location = new System.Drawing.Point(2, 131);
            this.lblRoutePlanDateTo.Name = "lblRoutePlanDateTo";
            this.lblRoutePlanDateTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblRoutePlanDateTo.Size = new System.Drawing.Size(83, 23);
            this.lblRoutePlanDateTo.TabIndex = 13;
            this.lblRoutePlanDateTo.Text = "Datum rute do:";
            // 
            // dateRoutePlanDateFrom
            // 
            this.dateRoutePlanDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateRoutePlanDateFrom.EditValue = null;
            this.dateRoutePlanDateFrom.Location = new System.Drawing.Point(2, 111);
            this.dateRoutePlanDateFrom.Name = "dateRoutePlanDateFrom";
            this.dateRoutePlanDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRoutePlanDateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRoutePlanDateFrom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateRoutePlanDateFrom.Size = new System.Drawing.Size(189, 20);
            this.dateRoutePlanDateFrom.TabIndex = 12;
            // 
            // lblRoutePlanDateFrom
            // 
            this.lblRoutePlanDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoutePlanDateFrom.Location = new System.Drawing.Point(2, 88);
            this.lblRoutePlanDateFrom.Name = "lblRoutePlanDateFrom";
            this.lblRoutePlanDateFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblRoutePlanDateFrom.Size = new System.Drawing.Size(83, 23);
            this.lblRoutePlanDateFrom.TabIndex = 9;
            this.lblRoutePlanDateFrom.Text = "Datum rute od:";
            // 
            // cbeRoutePlanStatus
            // 
            this.cbeRoutePlanStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbeRoutePlanStatus.Location = new System.Drawing.Point(2, 68);
            this.cbeRoutePlanStatus.Name = "cbeRoutePlanStatus";
            this.cbeRoutePlanStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeRoutePlanStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeRoutePlanStatus.Size = new System.Drawing.Size(189, 20);
            this.cbeRoutePlanStatus.TabIndex = 11;
            // 
            // lblRoutePlanStatus
            // 
            this.lblRoutePlanStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoutePlanStatus.Location = new System.Drawing.Point(2, 45);
            this.lblRoutePlanStatus.Name = "lblRoutePlanStatus";
            this.lblRoutePlanStatus.Padding = new System.Windows.Forms.Padding(5);
            this.lblRoutePlanStatus.Size = new System.Drawing.Size(45, 23);
            this.lblRoutePlanStatus.TabIndex = 10;
            this.lblRoutePlanStatus.Text = "Status:";
            // 
            // txtRoutePlanName
            // 
            this.txtRoutePlanName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRoutePlanName.Location = new System.Drawing.Point(2, 25);
            this.txtRoutePlanName.Name = "txtRoutePlanName";
            this.txtRoutePlanName.Size = new System.Drawing.Size(189, 20);
            this.txtRoutePlanName.TabIndex = 0;
            // 
            // lblRoutePlanName
            // 
            this.lblRoutePlanName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoutePlanName.Location = new System.Drawing.Point(2, 2);
            this.lblRoutePlanName.Name = "lblRoutePlanName";
            this.lblRoutePlanName.Padding = new System.Windows.Forms.Padding(5);
            this.lblRoutePlanName.Size = new System.Drawing.Size(63, 23);
            this.lblRoutePlanName.TabIndex = 0;
            this.lblRoutePlanName.Text = "Naziv rute:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnFilterClear);
            this.panelControl3.Controls.Add(this.btnExportView);
            this.panelControl3.Controls.Add(this.btnFilterAnalytics);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(193, 102);
            this.panelControl3.TabIndex = 5;
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFilterClear.Location = new System.Drawing.Point(13, 53);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 3;
            this.btnFilterClear.Text = "Odstrani vse filtre";
            this.btnFilterClear.Click += new System.EventHandler(this.btnFilterClear_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportView.Enabled = false;
            this.btnExportView.Location = new System.Drawing.Point(100, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 2;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilterAnalytics
            // 
            this.btnFilterAnalytics.Location = new System.Drawing.Point(13, 10);
            this.btnFilterAnalytics.Name = "btnFilterAnalytics";
            this.btnFilterAnalytics.Size = new System.Drawing.Size(168, 36);
            this.btnFilterAnalytics.TabIndex = 1;
            this.btnFilterAnalytics.Text = "Filtriraj rezultate";
            this.btnFilterAnalytics.Click += new System.EventHandler(this.btnFilterAnalytics_Click);
            // 
            // scRoutePlanCalendar
            // 
            this.scRoutePlanCalendar.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Month;
            this.scRoutePlanCalendar.DataStorage = this.schedulerDataStorage1;
            this.scRoutePlanCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRoutePlanCalendar.Location = new System.Drawing.Point(0, 28);
            this.scRoutePlanCalendar.Name = "scRoutePlanCalendar";
            this.scRoutePlanCalendar.OptionsBehavior.RecurrentAppointmentDeleteAction = DevExpress.XtraScheduler.RecurrentAppointmentAction.Cancel;
            this.scRoutePlanCalendar.OptionsBehavior.SelectOnRightClick = true;
            this.scRoutePlanCalendar.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.scRoutePlanCalendar.Size = new System.Drawing.Size(885, 660);
            this.scRoutePlanCalendar.Start = new System.DateTime(2023, 3, 6, 0, 0, 0, 0);
            this.scRoutePlanCalendar.TabIndex = 0;
            this.scRoutePlanCalendar.Text = "schedulerControl1";
            this.scRoutePlanCalendar.Views.DayView.TimeRulers.Add(timeRuler1);
            this.scRoutePlanCalendar.Views.FullWeekView.Enabled = true;
            this.scRoutePlanCalendar.Views.FullWeekView.TimeRulers.Add(timeRuler2);
            this.scRoutePlanCalendar.Views.WorkWeekView.TimeRulers.Add(timeRuler3);
            this.scRoutePlanCalendar.Views.YearView.UseOptimizedScrolling = false;
            this.scRoutePlanCalendar.ActiveViewChanged += new System.EventHandler(this.scRoutePlanCalendar_ActiveViewChanged);
            this.scRoutePlanCalendar.InitAppointmentDisplayText += new DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler(this.scRoutePlanCalendar_InitAppointmentDisplayText);
            this.scRoutePlanCalendar.AppointmentDrop += new DevExpress.XtraScheduler.AppointmentDragEventHandler(this.scRoutePlanCalendar_AppointmentDrop);
            this.scRoutePlanCalendar.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.scRoutePlanCalendar_PopupMenuShowing);
            this.scRoutePlanCalendar.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.scRoutePlanCalendar_EditAppointmentFormShowing);
            this.scRoutePlanCalendar.DoubleClick += new System.EventHandler(this.scRoutePlanCalendar_DoubleClick);
            // 
            // schedulerDataStorage1
            // 
            this.schedulerDataStorage1.AppointmentDependencies.AutoReload = false;
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(0, "None", "&None", System.Drawing.SystemColors.Window);
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(1, "Important", "&Important", System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(190))))));
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(2, "Business", "&Business", System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(213)))), ((int)(((byte)(255))))));
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(3, "Personal", "&Personal", System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(244)))), ((int)(((byte)(156))))));
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(4, "Vacation", "&Vacation", System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(228)))), ((int)(((byte)(199))))));
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(5, "Must Attend", "Must &Attend", System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(206)))), ((int)(((byte)(147))))));
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(6, "Travel Required", "&Travel Required", System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(244)))), ((int)(((byte)(255))))));
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(7, "Needs Preparation", "&Needs Preparation", System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(219)))), ((int)(((byte)(152))))));
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(8, "Birthday", "&Birthday", System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(207)))), ((int)(((byte)(233))))));
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(9, "Anniversary", "&Anniversary", System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(233)))), ((int)(((byte)(223))))));
            this.schedulerDataStorage1.Appointments.Labels.CreateNewLabel(10, "Phone Call", "Phone &Call", System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(165))))));
            // 
            // gcStockDelegation
            // 
            this.gcStockDelegation.Controls.Add(this.pnlStockDelegation);
            this.gcStockDelegation.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcStockDelegation.Location = new System.Drawing.Point(0, 0);
            this.gcStockDelegation.Name = "gcStockDelegation";
            this.gcStockDelegation.ShowCaption = false;
            this.gcStockDelegation.Size = new System.Drawing.Size(885, 28);
            this.gcStockDelegation.TabIndex = 13;
            // 
            // pnlStockDelegation
            // 
            this.pnlStockDelegation.Controls.Add(this.btnJumpToToday);
            this.pnlStockDelegation.Controls.Add(this.cbeDisplayType);
            this.pnlStockDelegation.Controls.Add(this.lblDisplayType);
            this.pnlStockDelegation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStockDelegation.Location = new System.Drawing.Point(2, 2);
            this.pnlStockDelegation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStockDelegation.Name = "pnlStockDelegation";
            this.pnlStockDelegation.Size = new System.Drawing.Size(881, 24);
            this.pnlStockDelegation.TabIndex = 6;
            // 
            // btnJumpToToday
            // 
            this.btnJumpToToday.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnJumpToToday.Location = new System.Drawing.Point(268, 2);
            this.btnJumpToToday.Name = "btnJumpToToday";
            this.btnJumpToToday.Size = new System.Drawing.Size(90, 20);
            this.btnJumpToToday.TabIndex = 25;
            this.btnJumpToToday.Text = "Pojdi na danes";
            this.btnJumpToToday.Click += new System.EventHandler(this.btnJumpToToday_Click);
            // 
            // cbeDisplayType
            // 
            this.cbeDisplayType.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbeDisplayType.Location = new System.Drawing.Point(79, 2);
            this.cbeDisplayType.Name = "cbeDisplayType";
            this.cbeDisplayType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeDisplayType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeDisplayType.Size = new System.Drawing.Size(189, 20);
            this.cbeDisplayType.TabIndex = 12;
            this.cbeDisplayType.SelectedIndexChanged += new System.EventHandler(this.cbeDisplayType_SelectedIndexChanged);
            // 
            // lblDisplayType
            // 
            this.lblDisplayType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDisplayType.Location = new System.Drawing.Point(2, 2);
            this.lblDisplayType.Name = "lblDisplayType";
            this.lblDisplayType.Padding = new System.Windows.Forms.Padding(5);
            this.lblDisplayType.Size = new System.Drawing.Size(77, 23);
            this.lblDisplayType.TabIndex = 23;
            this.lblDisplayType.Text = "Način prikaza:";
            // 
            // RoutePlanCalendar
            // 
            this.AcceptButton = this.btnFilterAnalytics;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "RoutePlanCalendar";
            this.Text = "RoutePlanCalendar";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWmsHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTruckName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryManName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanDateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanDateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRoutePlanStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutePlanName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scRoutePlanCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStockDelegation)).EndInit();
            this.gcStockDelegation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlStockDelegation)).EndInit();
            this.pnlStockDelegation.ResumeLayout(false);
            this.pnlStockDelegation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDisplayType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterDeliveries;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtRoutePlanName;
        private DevExpress.XtraEditors.LabelControl lblRoutePlanName;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilterAnalytics;
        private DevExpress.XtraScheduler.SchedulerControl scRoutePlanCalendar;
        private DevExpress.XtraScheduler.SchedulerDataStorage schedulerDataStorage1;
        private DevExpress.XtraEditors.TextEdit txtWmsHead;
        private DevExpress.XtraEditors.LabelControl lblWmsHead;
        private DevExpress.XtraEditors.TextEdit txtErpHead;
        private DevExpress.XtraEditors.LabelControl lblErpHead;
        private DevExpress.XtraEditors.TextEdit txtTruckName;
        private DevExpress.XtraEditors.LabelControl lblTruckName;
        private DevExpress.XtraEditors.TextEdit txtDeliveryManName;
        private DevExpress.XtraEditors.LabelControl lblDeliveryManName;
        private DevExpress.XtraEditors.DateEdit dateRoutePlanDateTo;
        private DevExpress.XtraEditors.LabelControl lblRoutePlanDateTo;
        private DevExpress.XtraEditors.DateEdit dateRoutePlanDateFrom;
        private DevExpress.XtraEditors.LabelControl lblRoutePlanDateFrom;
        private DevExpress.XtraEditors.ComboBoxEdit cbeRoutePlanStatus;
        private DevExpress.XtraEditors.LabelControl lblRoutePlanStatus;
        private DevExpress.XtraEditors.GroupControl gcStockDelegation;
        private DevExpress.XtraEditors.PanelControl pnlStockDelegation;
        private DevExpress.XtraEditors.ComboBoxEdit cbeDisplayType;
        private DevExpress.XtraEditors.LabelControl lblDisplayType;
        private DevExpress.XtraEditors.SimpleButton btnJumpToToday;
    }
}
