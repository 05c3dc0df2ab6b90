namespace WMS.Manager.Documents
{
    partial class SearchRoutePlan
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchRoutePlan));
            this.gcSearchRoutePlan = new DevExpress.XtraGrid.GridControl();
            this.gvSearchRoutePlan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterRoutePlan = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.cbeStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRoutePlanStatus = new DevExpress.XtraEditors.LabelControl();
            this.dateDateToPreparationOfGoods = new DevExpress.XtraEditors.DateEdit();
            this.lblDateToPreparationOfGoods = new DevExpress.XtraEditors.LabelControl();
            this.dateDateFromPreparationOfGoods = new DevExpress.XtraEditors.DateEdit();
            this.lblDateFromPreparationOfGoods = new DevExpress.XtraEditors.LabelControl();
            this.dateRoutePlanToDate = new DevExpress.XtraEditors.DateEdit();
            this.lblRoutePlanToDate = new DevExpress.XtraEditors.LabelControl();
            this.dateRoutePlanFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblRoutePlanFromDate = new DevExpress.XtraEditors.LabelControl();
            this.txtMeansOfTransportName = new DevExpress.XtraEditors.TextEdit();
            this.lblMeansOfTransportName = new DevExpress.XtraEditors.LabelControl();
            this.txtRouteUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblRouteUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtRoutePlanName = new DevExpress.XtraEditors.TextEdit();
            this.lblRoutePlanName = new DevExpress.XtraEditors.LabelControl();
            this.txtRouteId = new DevExpress.XtraEditors.TextEdit();
            this.lblRouteId = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterProducts = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchRoutePlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchRoutePlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateToPreparationOfGoods.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateToPreparationOfGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateFromPreparationOfGoods.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateFromPreparationOfGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanFromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeansOfTransportName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRouteUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutePlanName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRouteId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcSearchRoutePlan
            // 
            this.gcSearchRoutePlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchRoutePlan.Location = new System.Drawing.Point(0, 0);
            this.gcSearchRoutePlan.MainView = this.gvSearchRoutePlan;
            this.gcSearchRoutePlan.Name = "gcSearchRoutePlan";
            this.gcSearchRoutePlan.Size = new System.Drawing.Size(745, 560);
            this.gcSearchRoutePlan.TabIndex = 2;
            this.gcSearchRoutePlan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchRoutePlan});
            this.gcSearchRoutePlan.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchRoutePlan_ProcessGridKey);
            // 
            // gvSearchRoutePlan
            // 
            this.gvSearchRoutePlan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvSearchRoutePlan.GridControl = this.gcSearchRoutePlan;
            this.gvSearchRoutePlan.Name = "gvSearchRoutePlan";
            this.gvSearchRoutePlan.OptionsBehavior.Editable = false;
            this.gvSearchRoutePlan.OptionsBehavior.ReadOnly = true;
            this.gvSearchRoutePlan.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchRoutePlan.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchRoutePlan.OptionsSelection.MultiSelect = true;
            this.gvSearchRoutePlan.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSearchRoutePlan.OptionsView.ShowGroupPanel = false;
            this.gvSearchRoutePlan.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvSearchRoutePlan_PopupMenuShowing);
            this.gvSearchRoutePlan.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvSearchRoutePlan_CustomColumnDisplayText);
            this.gvSearchRoutePlan.DoubleClick += new System.EventHandler(this.gvSearchRoutePlan_DoubleClick);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl3);
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.gcSearchRoutePlan);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(960, 572);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 6;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterRoutePlan;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterRoutePlan});
            this.navBarFilter.Location = new System.Drawing.Point(0, 102);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 458);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // groupFilterRoutePlan
            // 
            this.groupFilterRoutePlan.Caption = "Filter rut";
            this.groupFilterRoutePlan.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterRoutePlan.Expanded = true;
            this.groupFilterRoutePlan.GroupClientHeight = 399;
            this.groupFilterRoutePlan.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterRoutePlan.Name = "groupFilterRoutePlan";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(193, 399);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.cbeStatus);
            this.panelControl2.Controls.Add(this.lblRoutePlanStatus);
            this.panelControl2.Controls.Add(this.dateDateToPreparationOfGoods);
            this.panelControl2.Controls.Add(this.lblDateToPreparationOfGoods);
            this.panelControl2.Controls.Add(this.dateDateFromPreparationOfGoods);
            this.panelControl2.Controls.Add(this.lblDateFromPreparationOfGoods);
            this.panelControl2.Controls.Add(this.dateRoutePlanToDate);
            this.panelControl2.Controls.Add(this.lblRoutePlanToDate);
            this.panelControl2.Controls.Add(this.dateRoutePlanFromDate);
            this.panelControl2.Controls.Add(this.lblRoutePlanFromDate);
            this.panelControl2.Controls.Add(this.txtMeansOfTransportName);
            this.panelControl2.Controls.Add(this.lblMeansOfTransportName);
            this.panelControl2.Controls.Add(this.txtRouteUserName);
            this.panelControl2.Controls.Add(this.lblRouteUserName);
            this.panelControl2.Controls.Add(this.txtRoutePlanName);
            this.panelControl2.Controls.Add(this.lblRoutePlanName);
            this.panelControl2.Controls.Add(this.txtRouteId);
            this.panelControl2.Controls.Add(this.lblRouteId);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(193, 399);
            this.panelControl2.TabIndex = 0;
            // 
            // cbeStatus
            // 
            this.cbeStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbeStatus.Location = new System.Drawing.Point(2, 369);
            this.cbeStatus.Name = "cbeStatus";
            this.cbeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeStatus.Size = new System.Drawing.Size(189, 20);
            this.cbeStatus.TabIndex = 7;
            this.cbeStatus.SelectedIndexChanged += new System.EventHandler(this.cbeStatus_SelectedIndexChanged);
            // 
            // lblRoutePlanStatus
            // 
            this.lblRoutePlanStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoutePlanStatus.Location = new System.Drawing.Point(2, 346);
            this.lblRoutePlanStatus.Name = "lblRoutePlanStatus";
            this.lblRoutePlanStatus.Padding = new System.Windows.Forms.Padding(5);
            this.lblRoutePlanStatus.Size = new System.Drawing.Size(45, 23);
            this.lblRoutePlanStatus.TabIndex = 6;
            this.lblRoutePlanStatus.Text = "Status:";
            // 
            // dateDateToPreparationOfGoods
            // 
            this.dateDateToPreparationOfGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateDateToPreparationOfGoods.EditValue = null;
            this.dateDateToPreparationOfGoods.Location = new System.Drawing.Point(2, 326);
            this.dateDateToPreparationOfGoods.Name = "dateDateToPreparationOfGoods";
            this.dateDateToPreparationOfGoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateDateToPreparationOfGoods.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateDateToPreparationOfGoods.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dateDateToPreparationOfGoods.Size = new System.Drawing.Size(189, 20);
            this.dateDateToPreparationOfGoods.TabIndex = 20;
            // 
            // lblDateToPreparationOfGoods
            // 
            this.lblDateToPreparationOfGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateToPreparationOfGoods.Location = new System.Drawing.Point(2, 303);
            this.lblDateToPreparationOfGoods.Name = "lblDateToPreparationOfGoods";
            this.lblDateToPreparationOfGoods.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateToPreparationOfGoods.Size = new System.Drawing.Size(132, 23);
            this.lblDateToPreparationOfGoods.TabIndex = 17;
            this.lblDateToPreparationOfGoods.Text = "Datum priprave blaga do:";
            // 
            // dateDateFromPreparationOfGoods
            // 
            this.dateDateFromPreparationOfGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateDateFromPreparationOfGoods.EditValue = null;
            this.dateDateFromPreparationOfGoods.Location = new System.Drawing.Point(2, 283);
            this.dateDateFromPreparationOfGoods.Name = "dateDateFromPreparationOfGoods";
            this.dateDateFromPreparationOfGoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateDateFromPreparationOfGoods.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateDateFromPreparationOfGoods.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dateDateFromPreparationOfGoods.Size = new System.Drawing.Size(189, 20);
            this.dateDateFromPreparationOfGoods.TabIndex = 19;
            // 
            // lblDateFromPreparationOfGoods
            // 
            this.lblDateFromPreparationOfGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateFromPreparationOfGoods.Location = new System.Drawing.Point(2, 260);
            this.lblDateFromPreparationOfGoods.Name = "lblDateFromPreparationOfGoods";
            this.lblDateFromPreparationOfGoods.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateFromPreparationOfGoods.Size = new System.Drawing.Size(132, 23);
            this.lblDateFromPreparationOfGoods.TabIndex = 18;
            this.lblDateFromPreparationOfGoods.Text = "Datum priprave blaga od:";
            // 
            // dateRoutePlanToDate
            // 
            this.dateRoutePlanToDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateRoutePlanToDate.EditValue = null;
            this.dateRoutePlanToDate.Location = new System.Drawing.Point(2, 240);
            this.dateRoutePlanToDate.Name = "dateRoutePlanToDate";
            this.dateRoutePlanToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRoutePlanToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRoutePlanToDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dateRoutePlanToDate.Size = new System.Drawing.Size(189, 20);
            this.dateRoutePlanToDate.TabIndex = 8;
            // 
            // lblRoutePlanToDate
            // 
            this.lblRoutePlanToDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoutePlanToDate.Location = new System.Drawing.Point(2, 217);
            this.lblRoutePlanToDate.Name = "lblRoutePlanToDate";
            this.lblRoutePlanToDate.Padding = new System.Windows.Forms.Padding(5);
            this.lblRoutePlanToDate.Size = new System.Drawing.Size(83, 23);
            this.lblRoutePlanToDate.TabIndex = 2;
            this.lblRoutePlanToDate.Text = "Datum rute do:";
            // 
            // dateRoutePlanFromDate
            // 
            this.dateRoutePlanFromDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateRoutePlanFromDate.EditValue = null;
            this.dateRoutePlanFromDate.Location = new System.Drawing.Point(2, 197);
            this.dateRoutePlanFromDate.Name = "dateRoutePlanFromDate";
            this.dateRoutePlanFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRoutePlanFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRoutePlanFromDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dateRoutePlanFromDate.Size = new System.Drawing.Size(189, 20);
            this.dateRoutePlanFromDate.TabIndex = 12;
            // 
            // lblRoutePlanFromDate
            // 
            this.lblRoutePlanFromDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoutePlanFromDate.Location = new System.Drawing.Point(2, 174);
            this.lblRoutePlanFromDate.Name = "lblRoutePlanFromDate";
            this.lblRoutePlanFromDate.Padding = new System.Windows.Forms.Padding(5);
            this.lblRoutePlanFromDate.Size = new System.Drawing.Size(83, 23);
            this.lblRoutePlanFromDate.TabIndex = 11;
            this.lblRoutePlanFromDate.Text = "Datum rute od:";
            // 
            // txtMeansOfTransportName
            // 
            this.txtMeansOfTransportName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtMeansOfTransportName.Location = new System.Drawing.Point(2, 154);
            this.txtMeansOfTransportName.Name = "txtMeansOfTransportName";
            this.txtMeansOfTransportName.Size = new System.Drawing.Size(189, 20);
            this.txtMeansOfTransportName.TabIndex = 16;
            // 
            // lblMeansOfTransportName
            // 
            this.lblMeansOfTransportName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMeansOfTransportName.Location = new System.Drawing.Point(2, 131);
            this.lblMeansOfTransportName.Name = "lblMeansOfTransportName";
            this.lblMeansOfTransportName.Padding = new System.Windows.Forms.Padding(5);
            this.lblMeansOfTransportName.Size = new System.Drawing.Size(145, 23);
            this.lblMeansOfTransportName.TabIndex = 15;
            this.lblMeansOfTransportName.Text = "Naziv prevoznega sredstva:";
            // 
            // txtRouteUserName
            // 
            this.txtRouteUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRouteUserName.Location = new System.Drawing.Point(2, 111);
            this.txtRouteUserName.Name = "txtRouteUserName";
            this.txtRouteUserName.Size = new System.Drawing.Size(189, 20);
            this.txtRouteUserName.TabIndex = 14;
            // 
            // lblRouteUserName
            // 
            this.lblRouteUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRouteUserName.Location = new System.Drawing.Point(2, 88);
            this.lblRouteUserName.Name = "lblRouteUserName";
            this.lblRouteUserName.Padding = new System.Windows.Forms.Padding(5);
            this.lblRouteUserName.Size = new System.Drawing.Size(96, 23);
            this.lblRouteUserName.TabIndex = 13;
            this.lblRouteUserName.Text = "Naziv uporabnika:";
            // 
            // txtRoutePlanName
            // 
            this.txtRoutePlanName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRoutePlanName.Location = new System.Drawing.Point(2, 68);
            this.txtRoutePlanName.Name = "txtRoutePlanName";
            this.txtRoutePlanName.Size = new System.Drawing.Size(189, 20);
            this.txtRoutePlanName.TabIndex = 0;
            // 
            // lblRoutePlanName
            // 
            this.lblRoutePlanName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoutePlanName.Location = new System.Drawing.Point(2, 45);
            this.lblRoutePlanName.Name = "lblRoutePlanName";
            this.lblRoutePlanName.Padding = new System.Windows.Forms.Padding(5);
            this.lblRoutePlanName.Size = new System.Drawing.Size(63, 23);
            this.lblRoutePlanName.TabIndex = 0;
            this.lblRoutePlanName.Text = "Naziv rute:";
            // 
            // txtRouteId
            // 
            this.txtRouteId.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRouteId.Location = new System.Drawing.Point(2, 25);
            this.txtRouteId.Name = "txtRouteId";
            this.txtRouteId.Size = new System.Drawing.Size(189, 20);
            this.txtRouteId.TabIndex = 10;
            // 
            // lblRouteId
            // 
            this.lblRouteId.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRouteId.Location = new System.Drawing.Point(2, 2);
            this.lblRouteId.Name = "lblRouteId";
            this.lblRouteId.Padding = new System.Windows.Forms.Padding(5);
            this.lblRouteId.Size = new System.Drawing.Size(47, 23);
            this.lblRouteId.TabIndex = 9;
            this.lblRouteId.Text = "Id rute:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnFilterClear);
            this.panelControl3.Controls.Add(this.btnExportView);
            this.panelControl3.Controls.Add(this.btnFilterProducts);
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
            this.btnExportView.Location = new System.Drawing.Point(100, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 2;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilterProducts
            // 
            this.btnFilterProducts.Location = new System.Drawing.Point(13, 10);
            this.btnFilterProducts.Name = "btnFilterProducts";
            this.btnFilterProducts.Size = new System.Drawing.Size(168, 36);
            this.btnFilterProducts.TabIndex = 1;
            this.btnFilterProducts.Text = "Filtriraj rezultate";
            this.btnFilterProducts.Click += new System.EventHandler(this.btnFilterProducts_Click);
            // 
            // SearchRoutePlan
            // 
            this.AcceptButton = this.btnFilterProducts;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 572);
            this.Controls.Add(this.splitContainerControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SearchRoutePlan.IconOptions.Icon")));
            this.Name = "SearchRoutePlan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči ruto";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchRoutePlan_FormClosing);
            this.Load += new System.EventHandler(this.SearchRoutePlan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchRoutePlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchRoutePlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateToPreparationOfGoods.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateToPreparationOfGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateFromPreparationOfGoods.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDateFromPreparationOfGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanFromDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRoutePlanFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeansOfTransportName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRouteUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutePlanName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRouteId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gcSearchRoutePlan;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchRoutePlan;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterRoutePlan;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbeStatus;
        private DevExpress.XtraEditors.LabelControl lblRoutePlanStatus;
        private DevExpress.XtraEditors.LabelControl lblRoutePlanToDate;
        private DevExpress.XtraEditors.TextEdit txtRoutePlanName;
        private DevExpress.XtraEditors.LabelControl lblRoutePlanName;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilterProducts;
        private DevExpress.XtraEditors.DateEdit dateRoutePlanToDate;
        private DevExpress.XtraEditors.DateEdit dateDateToPreparationOfGoods;
        private DevExpress.XtraEditors.LabelControl lblDateToPreparationOfGoods;
        private DevExpress.XtraEditors.DateEdit dateDateFromPreparationOfGoods;
        private DevExpress.XtraEditors.LabelControl lblDateFromPreparationOfGoods;
        private DevExpress.XtraEditors.DateEdit dateRoutePlanFromDate;
        private DevExpress.XtraEditors.LabelControl lblRoutePlanFromDate;
        private DevExpress.XtraEditors.TextEdit txtMeansOfTransportName;
        private DevExpress.XtraEditors.LabelControl lblMeansOfTransportName;
        private DevExpress.XtraEditors.TextEdit txtRouteUserName;
        private DevExpress.XtraEditors.LabelControl lblRouteUserName;
        private DevExpress.XtraEditors.TextEdit txtRouteId;
        private DevExpress.XtraEditors.LabelControl lblRouteId;
    }
}
