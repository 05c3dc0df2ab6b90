namespace WMS.Manager.Settings
{
    partial class ViewSystemEventLog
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
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterLogs = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.searchTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.lueCouriers = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCouriers = new DevExpress.XtraEditors.LabelControl();
            this.dateToPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.dateCreatedPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateCreated = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterProducts = new DevExpress.XtraEditors.SimpleButton();
            this.gcViewLogs = new DevExpress.XtraGrid.GridControl();
            this.gvViewLogs = new DevExpress.XtraGrid.Views.Grid.GridView();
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
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCouriers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl7);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewLogs);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1072, 604);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 2;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterLogs;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterLogs});
            this.navBarFilter.Location = new System.Drawing.Point(0, 152);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 440);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // groupFilterLogs
            // 
            this.groupFilterLogs.Caption = "Filter dnevnika dogodkov";
            this.groupFilterLogs.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterLogs.Expanded = true;
            this.groupFilterLogs.GroupClientHeight = 246;
            this.groupFilterLogs.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterLogs.Name = "groupFilterLogs";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(193, 246);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.searchTextEdit);
            this.panelControl1.Controls.Add(this.lblSearch);
            this.panelControl1.Controls.Add(this.lueCouriers);
            this.panelControl1.Controls.Add(this.lblCouriers);
            this.panelControl1.Controls.Add(this.dateToPicker);
            this.panelControl1.Controls.Add(this.lblDateTo);
            this.panelControl1.Controls.Add(this.dateCreatedPicker);
            this.panelControl1.Controls.Add(this.lblDateCreated);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(193, 246);
            this.panelControl1.TabIndex = 0;
            // 
            // searchTextEdit
            // 
            this.searchTextEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchTextEdit.Location = new System.Drawing.Point(2, 154);
            this.searchTextEdit.Name = "searchTextEdit";
            this.searchTextEdit.Size = new System.Drawing.Size(189, 20);
            this.searchTextEdit.TabIndex = 8;
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Location = new System.Drawing.Point(2, 131);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Padding = new System.Windows.Forms.Padding(5);
            this.lblSearch.Size = new System.Drawing.Size(49, 23);
            this.lblSearch.TabIndex = 7;
            this.lblSearch.Text = "Iskanje:";
            // 
            // lueCouriers
            // 
            this.lueCouriers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lueCouriers.Location = new System.Drawing.Point(2, 111);
            this.lueCouriers.Name = "lueCouriers";
            this.lueCouriers.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lueCouriers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCouriers.Properties.NullText = "";
            this.lueCouriers.Properties.PopupSizeable = false;
            this.lueCouriers.Properties.ShowHeader = false;
            this.lueCouriers.Size = new System.Drawing.Size(189, 20);
            this.lueCouriers.TabIndex = 12;
            // 
            // lblCouriers
            // 
            this.lblCouriers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCouriers.Location = new System.Drawing.Point(2, 88);
            this.lblCouriers.Name = "lblCouriers";
            this.lblCouriers.Padding = new System.Windows.Forms.Padding(5);
            this.lblCouriers.Size = new System.Drawing.Size(93, 23);
            this.lblCouriers.TabIndex = 9;
            this.lblCouriers.Text = "Dostavne službe:";
            // 
            // dateToPicker
            // 
            this.dateToPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateToPicker.EditValue = null;
            this.dateToPicker.Location = new System.Drawing.Point(2, 68);
            this.dateToPicker.Name = "dateToPicker";
            this.dateToPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateToPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateToPicker.Size = new System.Drawing.Size(189, 20);
            this.dateToPicker.TabIndex = 6;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateTo.Location = new System.Drawing.Point(2, 45);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateTo.Size = new System.Drawing.Size(67, 23);
            this.lblDateTo.TabIndex = 2;
            this.lblDateTo.Text = "Dogodki do:";
            // 
            // dateCreatedPicker
            // 
            this.dateCreatedPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateCreatedPicker.EditValue = null;
            this.dateCreatedPicker.Location = new System.Drawing.Point(2, 25);
            this.dateCreatedPicker.Name = "dateCreatedPicker";
            this.dateCreatedPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Size = new System.Drawing.Size(189, 20);
            this.dateCreatedPicker.TabIndex = 5;
            // 
            // lblDateCreated
            // 
            this.lblDateCreated.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateCreated.Location = new System.Drawing.Point(2, 2);
            this.lblDateCreated.Name = "lblDateCreated";
            this.lblDateCreated.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateCreated.Size = new System.Drawing.Size(67, 23);
            this.lblDateCreated.TabIndex = 0;
            this.lblDateCreated.Text = "Dogodki od:";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl7.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 102);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(193, 50);
            this.panelControl7.TabIndex = 7;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbShowNumberOfRows.Size = new System.Drawing.Size(189, 20);
            this.cbShowNumberOfRows.TabIndex = 21;
            // 
            // lblShowNumberOfRows
            // 
            this.lblShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblShowNumberOfRows.Location = new System.Drawing.Point(2, 2);
            this.lblShowNumberOfRows.Name = "lblShowNumberOfRows";
            this.lblShowNumberOfRows.Padding = new System.Windows.Forms.Padding(5);
            this.lblShowNumberOfRows.Size = new System.Drawing.Size(108, 23);
            this.lblShowNumberOfRows.TabIndex = 20;
            this.lblShowNumberOfRows.Text = "Št. prikazanih vrstic:";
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
            // gcViewLogs
            // 
            this.gcViewLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewLogs.Location = new System.Drawing.Point(0, 0);
            this.gcViewLogs.MainView = this.gvViewLogs;
            this.gcViewLogs.Name = "gcViewLogs";
            this.gcViewLogs.Size = new System.Drawing.Size(857, 592);
            this.gcViewLogs.TabIndex = 0;
            this.gcViewLogs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewLogs});
            // 
            // gvViewLogs
            // 
            this.gvViewLogs.GridControl = this.gcViewLogs;
            this.gvViewLogs.Name = "gvViewLogs";
            this.gvViewLogs.OptionsBehavior.Editable = false;
            this.gvViewLogs.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewLogs.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewLogs.OptionsSelection.MultiSelect = true;
            this.gvViewLogs.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            // 
            // ViewSystemEventLog
            // 
            this.AcceptButton = this.btnFilterProducts;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1072, 604);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "ViewSystemEventLog";
            this.Text = "System Event Log";
            this.Activated += new System.EventHandler(this.ViewSystemEventLog_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewSystemEventLog_FormClosing);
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
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCouriers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcViewLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewLogs)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterLogs;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilterProducts;
        private DevExpress.XtraGrid.GridControl gcViewLogs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewLogs;
        private DevExpress.XtraEditors.DateEdit dateCreatedPicker;
        private DevExpress.XtraEditors.LabelControl lblDateCreated;
        private DevExpress.XtraEditors.DateEdit dateToPicker;
        private DevExpress.XtraEditors.LabelControl lblSearch;
        private DevExpress.XtraEditors.TextEdit searchTextEdit;
        private DevExpress.XtraEditors.LabelControl lblCouriers;
        private DevExpress.XtraEditors.LookUpEdit lueCouriers;
    }
}
