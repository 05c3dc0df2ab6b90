namespace WMS.Manager.Documents
{
    partial class ViewProductHistory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcViewProductHistory = new DevExpress.XtraGrid.GridControl();
            this.gvViewProductHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.documentHeadBindingSource = new System.Windows.Forms.BindingSource();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilter = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.dateToPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.dateFromPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.txtWarehouseCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblWarehouseCode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductSerial = new DevExpress.XtraEditors.TextEdit();
            this.lblProductSerial = new DevExpress.XtraEditors.LabelControl();
            this.txtProductComparisonCode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductComparisonCode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductDefaultBarcode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductDefaultBarcode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewProductHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewProductHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentHeadBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductComparisonCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductDefaultBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcViewProductHistory;
            this.gridView1.Name = "gridView1";
            // 
            // gcViewProductHistory
            // 
            this.gcViewProductHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewProductHistory.Location = new System.Drawing.Point(0, 0);
            this.gcViewProductHistory.MainView = this.gvViewProductHistory;
            this.gcViewProductHistory.Name = "gcViewProductHistory";
            this.gcViewProductHistory.Size = new System.Drawing.Size(880, 698);
            this.gcViewProductHistory.TabIndex = 0;
            this.gcViewProductHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewProductHistory,
            this.gridView1});
            // 
            // gvViewProductHistory
            // 
            this.gvViewProductHistory.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            gridFormatRule1.Name = "Format0";
            gridFormatRule1.Rule = null;
            this.gvViewProductHistory.FormatRules.Add(gridFormatRule1);
            this.gvViewProductHistory.GridControl = this.gcViewProductHistory;
            this.gvViewProductHistory.Name = "gvViewProductHistory";
            this.gvViewProductHistory.OptionsBehavior.Editable = false;
            this.gvViewProductHistory.OptionsBehavior.ReadOnly = true;
            this.gvViewProductHistory.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewProductHistory.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewProductHistory.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gvViewProductHistory.OptionsSelection.MultiSelect = true;
            this.gvViewProductHistory.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvViewProductHistory.OptionsView.EnableAppearanceOddRow = true;
            this.gvViewProductHistory.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvViewDocuments_RowStyle);
            this.gvViewProductHistory.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvViewDocuments_CustomColumnDisplayText);
            this.gvViewProductHistory.DoubleClick += new System.EventHandler(this.gvViewDocuments_DoubleClick);
            // 
            // documentHeadBindingSource
            // 
            this.documentHeadBindingSource.DataSource = typeof(WMS.Domain.Manager.Internal.DocumentHead);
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
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl5);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewProductHistory);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1090, 710);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 1;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilter;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilter});
            this.navBarFilter.Location = new System.Drawing.Point(0, 151);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 547);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilter
            // 
            this.groupFilter.Caption = "Filter";
            this.groupFilter.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilter.Expanded = true;
            this.groupFilter.GroupClientHeight = 360;
            this.groupFilter.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilter.Name = "groupFilter";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(185, 356);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.dateToPicker);
            this.panelControl1.Controls.Add(this.lblDateTo);
            this.panelControl1.Controls.Add(this.dateFromPicker);
            this.panelControl1.Controls.Add(this.lblDateFrom);
            this.panelControl1.Controls.Add(this.txtWarehouseCode);
            this.panelControl1.Controls.Add(this.lblWarehouseCode);
            this.panelControl1.Controls.Add(this.txtProductSerial);
            this.panelControl1.Controls.Add(this.lblProductSerial);
            this.panelControl1.Controls.Add(this.txtProductComparisonCode);
            this.panelControl1.Controls.Add(this.lblProductComparisonCode);
            this.panelControl1.Controls.Add(this.txtProductDefaultBarcode);
            this.panelControl1.Controls.Add(this.lblProductDefaultBarcode);
            this.panelControl1.Controls.Add(this.txtProductName);
            this.panelControl1.Controls.Add(this.lblProductName);
            this.panelControl1.Controls.Add(this.txtProductCode);
            this.panelControl1.Controls.Add(this.lblProductCode);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(185, 356);
            this.panelControl1.TabIndex = 0;
            // 
            // dateToPicker
            // 
            this.dateToPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateToPicker.EditValue = null;
            this.dateToPicker.Location = new System.Drawing.Point(2, 326);
            this.dateToPicker.Name = "dateToPicker";
            this.dateToPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateToPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateToPicker.Size = new System.Drawing.Size(181, 20);
            this.dateToPicker.TabIndex = 14;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateTo.Location = new System.Drawing.Point(2, 303);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateTo.Size = new System.Drawing.Size(121, 23);
            this.lblDateTo.TabIndex = 13;
            this.lblDateTo.Text = "Dokumenti narejeni od:";
            // 
            // dateFromPicker
            // 
            this.dateFromPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateFromPicker.EditValue = null;
            this.dateFromPicker.Location = new System.Drawing.Point(2, 283);
            this.dateFromPicker.Name = "dateFromPicker";
            this.dateFromPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFromPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFromPicker.Size = new System.Drawing.Size(181, 20);
            this.dateFromPicker.TabIndex = 12;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateFrom.Location = new System.Drawing.Point(2, 260);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateFrom.Size = new System.Drawing.Size(121, 23);
            this.lblDateFrom.TabIndex = 11;
            this.lblDateFrom.Text = "Dokumenti narejeni od:";
            // 
            // txtWarehouseCode
            // 
            this.txtWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseCode.Location = new System.Drawing.Point(2, 240);
            this.txtWarehouseCode.Name = "txtWarehouseCode";
            this.txtWarehouseCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.txtWarehouseCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtWarehouseCode.Size = new System.Drawing.Size(181, 20);
            this.txtWarehouseCode.TabIndex = 9;
            this.txtWarehouseCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWarehouseSearch_ButtonClick);
            // 
            // lblWarehouseCode
            // 
            this.lblWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseCode.Location = new System.Drawing.Point(2, 217);
            this.lblWarehouseCode.Name = "lblWarehouseCode";
            this.lblWarehouseCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseCode.Size = new System.Drawing.Size(57, 23);
            this.lblWarehouseCode.TabIndex = 10;
            this.lblWarehouseCode.Text = "Skladišče:";
            // 
            // txtProductSerial
            // 
            this.txtProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductSerial.Location = new System.Drawing.Point(2, 197);
            this.txtProductSerial.Name = "txtProductSerial";
            this.txtProductSerial.Size = new System.Drawing.Size(181, 20);
            this.txtProductSerial.TabIndex = 1;
            // 
            // lblProductSerial
            // 
            this.lblProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductSerial.Location = new System.Drawing.Point(2, 174);
            this.lblProductSerial.Name = "lblProductSerial";
            this.lblProductSerial.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductSerial.Size = new System.Drawing.Size(79, 23);
            this.lblProductSerial.TabIndex = 4;
            this.lblProductSerial.Text = "Serijska ali lot:";
            // 
            // txtProductComparisonCode
            // 
            this.txtProductComparisonCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductComparisonCode.Location = new System.Drawing.Point(2, 154);
            this.txtProductComparisonCode.Name = "txtProductComparisonCode";
            this.txtProductComparisonCode.Properties.ReadOnly = true;
            this.txtProductComparisonCode.Size = new System.Drawing.Size(181, 20);
            this.txtProductComparisonCode.TabIndex = 18;
            // 
            // lblProductComparisonCode
            // 
            this.lblProductComparisonCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductComparisonCode.Location = new System.Drawing.Point(2, 131);
            this.lblProductComparisonCode.Name = "lblProductComparisonCode";
            this.lblProductComparisonCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductComparisonCode.Size = new System.Drawing.Size(106, 23);
            this.lblProductComparisonCode.TabIndex = 17;
            this.lblProductComparisonCode.Text = "Koda za primerjavo:";
            // 
            // txtProductDefaultBarcode
            // 
            this.txtProductDefaultBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductDefaultBarcode.Location = new System.Drawing.Point(2, 111);
            this.txtProductDefaultBarcode.Name = "txtProductDefaultBarcode";
            this.txtProductDefaultBarcode.Properties.ReadOnly = true;
            this.txtProductDefaultBarcode.Size = new System.Drawing.Size(181, 20);
            this.txtProductDefaultBarcode.TabIndex = 16;
            // 
            // lblProductDefaultBarcode
            // 
            this.lblProductDefaultBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductDefaultBarcode.Location = new System.Drawing.Point(2, 88);
            this.lblProductDefaultBarcode.Name = "lblProductDefaultBarcode";
            this.lblProductDefaultBarcode.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductDefaultBarcode.Size = new System.Drawing.Size(67, 23);
            this.lblProductDefaultBarcode.TabIndex = 15;
            this.lblProductDefaultBarcode.Text = "Črtna koda:";
            // 
            // txtProductName
            // 
            this.txtProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductName.Location = new System.Drawing.Point(2, 68);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Properties.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(181, 20);
            this.txtProductName.TabIndex = 2;
            // 
            // lblProductName
            // 
            this.lblProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductName.Location = new System.Drawing.Point(2, 45);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductName.Size = new System.Drawing.Size(72, 23);
            this.lblProductName.TabIndex = 2;
            this.lblProductName.Text = "Naziv artikla:";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductCode.Location = new System.Drawing.Point(2, 25);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.txtProductCode.Size = new System.Drawing.Size(181, 20);
            this.txtProductCode.TabIndex = 19;
            this.txtProductCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtProductCode_ButtonClick);
            // 
            // lblProductCode
            // 
            this.lblProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductCode.Location = new System.Drawing.Point(2, 2);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductCode.Size = new System.Drawing.Size(68, 23);
            this.lblProductCode.TabIndex = 0;
            this.lblProductCode.Text = "Šifra artikla:";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl5.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 102);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(193, 49);
            this.panelControl5.TabIndex = 4;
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
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnClear);
            this.panelControl4.Controls.Add(this.btnExport);
            this.panelControl4.Controls.Add(this.btnFilter);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(193, 102);
            this.panelControl4.TabIndex = 2;
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Options.UseTextOptions = true;
            this.btnClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClear.Location = new System.Drawing.Point(13, 53);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(81, 36);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Odstrani vse filtre";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Options.UseTextOptions = true;
            this.btnExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExport.Location = new System.Drawing.Point(100, 53);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(81, 36);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Izvozi trenutni pogled";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(168, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // ViewProductHistory
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 710);
            this.Controls.Add(this.splitContainerControl);
            this.Name = FormName;
            this.Text = FormName;
            this.Activated += new System.EventHandler(this.ViewDocuments_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewDocuments_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewProductHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewProductHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentHeadBindingSource)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.dateFromPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductComparisonCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductDefaultBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraGrid.GridControl gcViewProductHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewProductHistory;
        private System.Windows.Forms.BindingSource documentHeadBindingSource;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilter;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtProductSerial;
        private DevExpress.XtraEditors.LabelControl lblProductSerial;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.ButtonEdit txtWarehouseCode;
        private DevExpress.XtraEditors.LabelControl lblWarehouseCode;
        private DevExpress.XtraEditors.DateEdit dateToPicker;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.DateEdit dateFromPicker;
        private DevExpress.XtraEditors.LabelControl lblDateFrom;
        private DevExpress.XtraEditors.TextEdit txtProductDefaultBarcode;
        private DevExpress.XtraEditors.LabelControl lblProductDefaultBarcode;
        private DevExpress.XtraEditors.TextEdit txtProductComparisonCode;
        private DevExpress.XtraEditors.LabelControl lblProductComparisonCode;
        private DevExpress.XtraEditors.ButtonEdit txtProductCode;
    }
}
