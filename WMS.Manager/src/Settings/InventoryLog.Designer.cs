namespace WMS.Manager.Settings
{
    partial class InventoryLog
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
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterTransferLogs = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.dateToPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.dateCreatedPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateCreated = new DevExpress.XtraEditors.LabelControl();
            this.cbEventType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblEventType = new DevExpress.XtraEditors.LabelControl();
            this.teWmsNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblWmsNumber = new DevExpress.XtraEditors.LabelControl();
            this.searchTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterInventoryLog = new DevExpress.XtraEditors.SimpleButton();
            this.gcInventoryLog = new DevExpress.XtraGrid.GridControl();
            this.gvInventoryLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEventType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWmsNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryLog)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "navBarGroup1";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.Name = "navBarGroup1";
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
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl7);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl2);
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.gcInventoryLog);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1151, 700);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 5;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterTransferLogs;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterTransferLogs});
            this.navBarFilter.Location = new System.Drawing.Point(0, 152);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 536);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // groupFilterTransferLogs
            // 
            this.groupFilterTransferLogs.Caption = "Filter prenosov";
            this.groupFilterTransferLogs.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterTransferLogs.Expanded = true;
            this.groupFilterTransferLogs.GroupClientHeight = 228;
            this.groupFilterTransferLogs.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterTransferLogs.Name = "groupFilterTransferLogs";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(193, 228);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.dateToPicker);
            this.panelControl1.Controls.Add(this.lblDateTo);
            this.panelControl1.Controls.Add(this.dateCreatedPicker);
            this.panelControl1.Controls.Add(this.lblDateCreated);
            this.panelControl1.Controls.Add(this.cbEventType);
            this.panelControl1.Controls.Add(this.lblEventType);
            this.panelControl1.Controls.Add(this.teWmsNumber);
            this.panelControl1.Controls.Add(this.lblWmsNumber);
            this.panelControl1.Controls.Add(this.searchTextEdit);
            this.panelControl1.Controls.Add(this.lblSearch);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(193, 228);
            this.panelControl1.TabIndex = 0;
            // 
            // dateToPicker
            // 
            this.dateToPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateToPicker.EditValue = null;
            this.dateToPicker.Location = new System.Drawing.Point(2, 197);
            this.dateToPicker.Name = "dateToPicker";
            this.dateToPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateToPicker.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dateToPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateToPicker.Properties.DisplayFormat.FormatString = "";
            this.dateToPicker.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateToPicker.Properties.EditFormat.FormatString = "";
            this.dateToPicker.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateToPicker.Properties.MaskSettings.Set("mask", "g");
            this.dateToPicker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateToPicker.Size = new System.Drawing.Size(189, 20);
            this.dateToPicker.TabIndex = 127;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateTo.Location = new System.Drawing.Point(2, 174);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateTo.Size = new System.Drawing.Size(60, 23);
            this.lblDateTo.TabIndex = 7;
            this.lblDateTo.Text = "Datum do:";
            // 
            // dateCreatedPicker
            // 
            this.dateCreatedPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateCreatedPicker.EditValue = null;
            this.dateCreatedPicker.Location = new System.Drawing.Point(2, 154);
            this.dateCreatedPicker.Name = "dateCreatedPicker";
            this.dateCreatedPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dateCreatedPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Properties.DisplayFormat.FormatString = "";
            this.dateCreatedPicker.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateCreatedPicker.Properties.EditFormat.FormatString = "";
            this.dateCreatedPicker.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateCreatedPicker.Properties.MaskSettings.Set("mask", "g");
            this.dateCreatedPicker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateCreatedPicker.Size = new System.Drawing.Size(189, 20);
            this.dateCreatedPicker.TabIndex = 126;
            // 
            // lblDateCreated
            // 
            this.lblDateCreated.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateCreated.Location = new System.Drawing.Point(2, 131);
            this.lblDateCreated.Name = "lblDateCreated";
            this.lblDateCreated.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateCreated.Size = new System.Drawing.Size(63, 23);
            this.lblDateCreated.TabIndex = 5;
            this.lblDateCreated.Text = "Datum od: ";
            // 
            // cbEventType
            // 
            this.cbEventType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEventType.Location = new System.Drawing.Point(2, 111);
            this.cbEventType.Name = "cbEventType";
            this.cbEventType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbEventType.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.cbEventType.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.cbEventType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbEventType.Size = new System.Drawing.Size(189, 20);
            this.cbEventType.TabIndex = 131;
            // 
            // lblEventType
            // 
            this.lblEventType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEventType.Location = new System.Drawing.Point(2, 88);
            this.lblEventType.Name = "lblEventType";
            this.lblEventType.Padding = new System.Windows.Forms.Padding(5);
            this.lblEventType.Size = new System.Drawing.Size(83, 23);
            this.lblEventType.TabIndex = 130;
            this.lblEventType.Text = "Vrsta dogodka:";
            // 
            // teWmsNumber
            // 
            this.teWmsNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.teWmsNumber.Location = new System.Drawing.Point(2, 68);
            this.teWmsNumber.Name = "teWmsNumber";
            this.teWmsNumber.Size = new System.Drawing.Size(189, 20);
            this.teWmsNumber.TabIndex = 129;
            // 
            // lblWmsNumber
            // 
            this.lblWmsNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWmsNumber.Location = new System.Drawing.Point(2, 45);
            this.lblWmsNumber.Name = "lblWmsNumber";
            this.lblWmsNumber.Padding = new System.Windows.Forms.Padding(5);
            this.lblWmsNumber.Size = new System.Drawing.Size(77, 23);
            this.lblWmsNumber.TabIndex = 128;
            this.lblWmsNumber.Text = "WMS številka:";
            // 
            // searchTextEdit
            // 
            this.searchTextEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchTextEdit.Location = new System.Drawing.Point(2, 25);
            this.searchTextEdit.Name = "searchTextEdit";
            this.searchTextEdit.Size = new System.Drawing.Size(189, 20);
            this.searchTextEdit.TabIndex = 10;
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Location = new System.Drawing.Point(2, 2);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Padding = new System.Windows.Forms.Padding(5);
            this.lblSearch.Size = new System.Drawing.Size(49, 23);
            this.lblSearch.TabIndex = 9;
            this.lblSearch.Text = "Iskanje:";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl7.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 102);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(193, 50);
            this.panelControl7.TabIndex = 10;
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
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnFilterClear);
            this.panelControl2.Controls.Add(this.btnExportView);
            this.panelControl2.Controls.Add(this.btnFilterInventoryLog);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(193, 102);
            this.panelControl2.TabIndex = 6;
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
            // btnFilterInventoryLog
            // 
            this.btnFilterInventoryLog.Location = new System.Drawing.Point(13, 10);
            this.btnFilterInventoryLog.Name = "btnFilterInventoryLog";
            this.btnFilterInventoryLog.Size = new System.Drawing.Size(168, 36);
            this.btnFilterInventoryLog.TabIndex = 1;
            this.btnFilterInventoryLog.Text = "Filtriraj rezultate";
            this.btnFilterInventoryLog.Click += new System.EventHandler(this.btnFilterInventoryLog_Click);
            // 
            // gcInventoryLog
            // 
            this.gcInventoryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInventoryLog.Location = new System.Drawing.Point(0, 0);
            this.gcInventoryLog.MainView = this.gvInventoryLog;
            this.gcInventoryLog.Name = "gcInventoryLog";
            this.gcInventoryLog.Size = new System.Drawing.Size(936, 688);
            this.gcInventoryLog.TabIndex = 0;
            this.gcInventoryLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInventoryLog});
            // 
            // gvInventoryLog
            // 
            this.gvInventoryLog.GridControl = this.gcInventoryLog;
            this.gvInventoryLog.Name = "gvInventoryLog";
            this.gvInventoryLog.OptionsBehavior.Editable = false;
            this.gvInventoryLog.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvInventoryLog.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvInventoryLog.OptionsSelection.MultiSelect = true;
            this.gvInventoryLog.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvInventoryLog.OptionsView.ShowGroupPanel = false;
            this.gvInventoryLog.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvInventoryLog_CustomColumnDisplayText);
            // 
            // InventoryLog
            // 
            this.AcceptButton = this.btnFilterInventoryLog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 700);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "InventoryLog";
            this.Text = "Dnevnik inventure";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InventoryLog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEventType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWmsNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryLog)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterTransferLogs;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilterInventoryLog;
        private DevExpress.XtraGrid.GridControl gcInventoryLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryLog;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblDateCreated;
        private DevExpress.XtraEditors.LabelControl lblSearch;
        private DevExpress.XtraEditors.TextEdit searchTextEdit;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.DateEdit dateCreatedPicker;
        private DevExpress.XtraEditors.DateEdit dateToPicker;
        private DevExpress.XtraEditors.ComboBoxEdit cbEventType;
        private DevExpress.XtraEditors.LabelControl lblEventType;
        private DevExpress.XtraEditors.TextEdit teWmsNumber;
        private DevExpress.XtraEditors.LabelControl lblWmsNumber;
    }
}
