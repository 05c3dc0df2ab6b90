namespace WMS.Manager.Warehouse
{
    partial class TransferTables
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
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.pcDocumentHead = new DevExpress.XtraEditors.PanelControl();
            this.txtDocumentHead = new DevExpress.XtraEditors.TextEdit();
            this.lblDocumentHead = new DevExpress.XtraEditors.LabelControl();
            this.pcTransferId = new DevExpress.XtraEditors.PanelControl();
            this.txtTransferId = new DevExpress.XtraEditors.TextEdit();
            this.lblTransferId = new DevExpress.XtraEditors.LabelControl();
            this.pcDate = new DevExpress.XtraEditors.PanelControl();
            this.dateToPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.dateFromPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.pcTransferInOrOut = new DevExpress.XtraEditors.PanelControl();
            this.cbTransferInOrOut = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTransferInOrOut = new DevExpress.XtraEditors.LabelControl();
            this.pcButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.tcViews = new DevExpress.XtraTab.XtraTabControl();
            this.tabTransferTables = new DevExpress.XtraTab.XtraTabPage();
            this.treeListTransferTables = new DevExpress.XtraTreeList.TreeList();
            this.tabTransferOutSaop = new DevExpress.XtraTab.XtraTabPage();
            this.treeListTransferTablesSaop = new DevExpress.XtraTreeList.TreeList();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lblTransferOutAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblTransferInAmount = new DevExpress.XtraEditors.LabelControl();
            this.lcgSettingsToolbar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcDocumentHead)).BeginInit();
            this.pcDocumentHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTransferId)).BeginInit();
            this.pcTransferId.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDate)).BeginInit();
            this.pcDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTransferInOrOut)).BeginInit();
            this.pcTransferInOrOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTransferInOrOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcButtons)).BeginInit();
            this.pcButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcViews)).BeginInit();
            this.tcViews.SuspendLayout();
            this.tabTransferTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListTransferTables)).BeginInit();
            this.tabTransferOutSaop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListTransferTablesSaop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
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
            this.splitContainerControl.Panel1.Controls.Add(this.pcDocumentHead);
            this.splitContainerControl.Panel1.Controls.Add(this.pcTransferId);
            this.splitContainerControl.Panel1.Controls.Add(this.pcDate);
            this.splitContainerControl.Panel1.Controls.Add(this.pcTransferInOrOut);
            this.splitContainerControl.Panel1.Controls.Add(this.pcButtons);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.tcViews);
            this.splitContainerControl.Panel2.Controls.Add(this.layoutControl1);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1094, 598);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 1;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // pcDocumentHead
            // 
            this.pcDocumentHead.Controls.Add(this.txtDocumentHead);
            this.pcDocumentHead.Controls.Add(this.lblDocumentHead);
            this.pcDocumentHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDocumentHead.Location = new System.Drawing.Point(0, 304);
            this.pcDocumentHead.Name = "pcDocumentHead";
            this.pcDocumentHead.Size = new System.Drawing.Size(193, 55);
            this.pcDocumentHead.TabIndex = 10;
            // 
            // txtDocumentHead
            // 
            this.txtDocumentHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDocumentHead.Location = new System.Drawing.Point(2, 25);
            this.txtDocumentHead.Name = "txtDocumentHead";
            this.txtDocumentHead.Size = new System.Drawing.Size(189, 20);
            this.txtDocumentHead.TabIndex = 27;
            // 
            // lblDocumentHead
            // 
            this.lblDocumentHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDocumentHead.Location = new System.Drawing.Point(2, 2);
            this.lblDocumentHead.Name = "lblDocumentHead";
            this.lblDocumentHead.Padding = new System.Windows.Forms.Padding(5);
            this.lblDocumentHead.Size = new System.Drawing.Size(67, 23);
            this.lblDocumentHead.TabIndex = 6;
            this.lblDocumentHead.Text = "ID prenosa:";
            // 
            // pcTransferId
            // 
            this.pcTransferId.Controls.Add(this.txtTransferId);
            this.pcTransferId.Controls.Add(this.lblTransferId);
            this.pcTransferId.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcTransferId.Location = new System.Drawing.Point(0, 249);
            this.pcTransferId.Name = "pcTransferId";
            this.pcTransferId.Size = new System.Drawing.Size(193, 55);
            this.pcTransferId.TabIndex = 9;
            // 
            // txtTransferId
            // 
            this.txtTransferId.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTransferId.Location = new System.Drawing.Point(2, 25);
            this.txtTransferId.Name = "txtTransferId";
            this.txtTransferId.Size = new System.Drawing.Size(189, 20);
            this.txtTransferId.TabIndex = 27;
            // 
            // lblTransferId
            // 
            this.lblTransferId.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTransferId.Location = new System.Drawing.Point(2, 2);
            this.lblTransferId.Name = "lblTransferId";
            this.lblTransferId.Padding = new System.Windows.Forms.Padding(5);
            this.lblTransferId.Size = new System.Drawing.Size(67, 23);
            this.lblTransferId.TabIndex = 6;
            this.lblTransferId.Text = "ID prenosa:";
            // 
            // pcDate
            // 
            this.pcDate.Controls.Add(this.dateToPicker);
            this.pcDate.Controls.Add(this.lblDateTo);
            this.pcDate.Controls.Add(this.dateFromPicker);
            this.pcDate.Controls.Add(this.lblDateFrom);
            this.pcDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDate.Location = new System.Drawing.Point(0, 151);
            this.pcDate.Name = "pcDate";
            this.pcDate.Size = new System.Drawing.Size(193, 98);
            this.pcDate.TabIndex = 8;
            // 
            // dateToPicker
            // 
            this.dateToPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateToPicker.EditValue = null;
            this.dateToPicker.Location = new System.Drawing.Point(2, 68);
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
            this.dateToPicker.TabIndex = 128;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateTo.Location = new System.Drawing.Point(2, 45);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateTo.Size = new System.Drawing.Size(121, 23);
            this.lblDateTo.TabIndex = 8;
            this.lblDateTo.Text = "Dokumenti narejeni do:";
            // 
            // dateFromPicker
            // 
            this.dateFromPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateFromPicker.EditValue = null;
            this.dateFromPicker.Location = new System.Drawing.Point(2, 25);
            this.dateFromPicker.Name = "dateFromPicker";
            this.dateFromPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFromPicker.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dateFromPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFromPicker.Properties.DisplayFormat.FormatString = "";
            this.dateFromPicker.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateFromPicker.Properties.EditFormat.FormatString = "";
            this.dateFromPicker.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateFromPicker.Properties.MaskSettings.Set("mask", "g");
            this.dateFromPicker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateFromPicker.Size = new System.Drawing.Size(189, 20);
            this.dateFromPicker.TabIndex = 127;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateFrom.Location = new System.Drawing.Point(2, 2);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateFrom.Size = new System.Drawing.Size(121, 23);
            this.lblDateFrom.TabIndex = 6;
            this.lblDateFrom.Text = "Dokumenti narejeni od:";
            // 
            // pcTransferInOrOut
            // 
            this.pcTransferInOrOut.Controls.Add(this.cbTransferInOrOut);
            this.pcTransferInOrOut.Controls.Add(this.lblTransferInOrOut);
            this.pcTransferInOrOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcTransferInOrOut.Location = new System.Drawing.Point(0, 102);
            this.pcTransferInOrOut.Name = "pcTransferInOrOut";
            this.pcTransferInOrOut.Size = new System.Drawing.Size(193, 49);
            this.pcTransferInOrOut.TabIndex = 5;
            // 
            // cbTransferInOrOut
            // 
            this.cbTransferInOrOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbTransferInOrOut.Location = new System.Drawing.Point(2, 25);
            this.cbTransferInOrOut.Name = "cbTransferInOrOut";
            this.cbTransferInOrOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTransferInOrOut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbTransferInOrOut.Size = new System.Drawing.Size(189, 20);
            this.cbTransferInOrOut.TabIndex = 21;
            // 
            // lblTransferInOrOut
            // 
            this.lblTransferInOrOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTransferInOrOut.Location = new System.Drawing.Point(2, 2);
            this.lblTransferInOrOut.Name = "lblTransferInOrOut";
            this.lblTransferInOrOut.Padding = new System.Windows.Forms.Padding(5);
            this.lblTransferInOrOut.Size = new System.Drawing.Size(81, 23);
            this.lblTransferInOrOut.TabIndex = 20;
            this.lblTransferInOrOut.Text = "Vrsta prenosa:";
            // 
            // pcButtons
            // 
            this.pcButtons.Controls.Add(this.btnClear);
            this.pcButtons.Controls.Add(this.btnExport);
            this.pcButtons.Controls.Add(this.btnFilter);
            this.pcButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcButtons.Location = new System.Drawing.Point(0, 0);
            this.pcButtons.Name = "pcButtons";
            this.pcButtons.Size = new System.Drawing.Size(193, 102);
            this.pcButtons.TabIndex = 2;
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
            // tcViews
            // 
            this.tcViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcViews.Location = new System.Drawing.Point(0, 46);
            this.tcViews.Name = "tcViews";
            this.tcViews.SelectedTabPage = this.tabTransferTables;
            this.tcViews.Size = new System.Drawing.Size(879, 540);
            this.tcViews.TabIndex = 8;
            this.tcViews.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabTransferTables,
            this.tabTransferOutSaop});
            this.tcViews.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.tcViews_Selected);
            // 
            // tabTransferTables
            // 
            this.tabTransferTables.Controls.Add(this.treeListTransferTables);
            this.tabTransferTables.Name = "tabTransferTables";
            this.tabTransferTables.Size = new System.Drawing.Size(877, 515);
            this.tabTransferTables.Text = "Tabela prenosov";
            // 
            // treeListTransferTables
            // 
            this.treeListTransferTables.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListTransferTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListTransferTables.Location = new System.Drawing.Point(0, 0);
            this.treeListTransferTables.Name = "treeListTransferTables";
            this.treeListTransferTables.OptionsBehavior.Editable = false;
            this.treeListTransferTables.OptionsBehavior.PopulateServiceColumns = true;
            this.treeListTransferTables.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListTransferTables.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.treeListTransferTables.OptionsSelection.MultiSelect = true;
            this.treeListTransferTables.OptionsSelection.MultiSelectMode = DevExpress.XtraTreeList.TreeListMultiSelectMode.CellSelect;
            this.treeListTransferTables.OptionsView.ShowAutoFilterRow = true;
            this.treeListTransferTables.Size = new System.Drawing.Size(877, 515);
            this.treeListTransferTables.TabIndex = 0;
            this.treeListTransferTables.DoubleClick += new System.EventHandler(this.treeListTransferTables_DoubleClick);
            // 
            // tabTransferOutSaop
            // 
            this.tabTransferOutSaop.Controls.Add(this.treeListTransferTablesSaop);
            this.tabTransferOutSaop.Name = "tabTransferOutSaop";
            this.tabTransferOutSaop.Size = new System.Drawing.Size(877, 515);
            this.tabTransferOutSaop.Text = "Tabela prenosov SAOP";
            // 
            // treeListTransferTablesSaop
            // 
            this.treeListTransferTablesSaop.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListTransferTablesSaop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListTransferTablesSaop.Location = new System.Drawing.Point(0, 0);
            this.treeListTransferTablesSaop.Name = "treeListTransferTablesSaop";
            this.treeListTransferTablesSaop.OptionsBehavior.Editable = false;
            this.treeListTransferTablesSaop.OptionsBehavior.PopulateServiceColumns = true;
            this.treeListTransferTablesSaop.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListTransferTablesSaop.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.treeListTransferTablesSaop.OptionsSelection.MultiSelect = true;
            this.treeListTransferTablesSaop.OptionsSelection.MultiSelectMode = DevExpress.XtraTreeList.TreeListMultiSelectMode.CellSelect;
            this.treeListTransferTablesSaop.OptionsView.ShowAutoFilterRow = true;
            this.treeListTransferTablesSaop.Size = new System.Drawing.Size(877, 515);
            this.treeListTransferTablesSaop.TabIndex = 8;
            this.treeListTransferTablesSaop.DoubleClick += new System.EventHandler(this.treeListTransferTablesSaop_DoubleClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lblTransferOutAmount);
            this.layoutControl1.Controls.Add(this.lblTransferInAmount);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgSettingsToolbar;
            this.layoutControl1.Size = new System.Drawing.Size(879, 46);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lblTransferOutAmount
            // 
            this.lblTransferOutAmount.Location = new System.Drawing.Point(168, 12);
            this.lblTransferOutAmount.Name = "lblTransferOutAmount";
            this.lblTransferOutAmount.Padding = new System.Windows.Forms.Padding(5);
            this.lblTransferOutAmount.Size = new System.Drawing.Size(160, 23);
            this.lblTransferOutAmount.StyleController = this.layoutControl1;
            this.lblTransferOutAmount.TabIndex = 6;
            this.lblTransferOutAmount.Text = "Transfer_out število datotek: 0";
            // 
            // lblTransferInAmount
            // 
            this.lblTransferInAmount.Location = new System.Drawing.Point(12, 12);
            this.lblTransferInAmount.Name = "lblTransferInAmount";
            this.lblTransferInAmount.Padding = new System.Windows.Forms.Padding(5);
            this.lblTransferInAmount.Size = new System.Drawing.Size(152, 23);
            this.lblTransferInAmount.StyleController = this.layoutControl1;
            this.lblTransferInAmount.TabIndex = 5;
            this.lblTransferInAmount.Text = "Transfer_in število datotek: 0";
            // 
            // lcgSettingsToolbar
            // 
            this.lcgSettingsToolbar.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgSettingsToolbar.GroupBordersVisible = false;
            this.lcgSettingsToolbar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3});
            this.lcgSettingsToolbar.Name = "Root";
            this.lcgSettingsToolbar.Size = new System.Drawing.Size(862, 47);
            this.lcgSettingsToolbar.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblTransferInAmount;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(156, 27);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblTransferOutAmount;
            this.layoutControlItem3.Location = new System.Drawing.Point(156, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(686, 27);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // TransferTables
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 598);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "TransferTables";
            this.Text = "Lokacije";
            this.Activated += new System.EventHandler(this.ViewLocations_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewLocations_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcDocumentHead)).EndInit();
            this.pcDocumentHead.ResumeLayout(false);
            this.pcDocumentHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTransferId)).EndInit();
            this.pcTransferId.ResumeLayout(false);
            this.pcTransferId.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDate)).EndInit();
            this.pcDate.ResumeLayout(false);
            this.pcDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcTransferInOrOut)).EndInit();
            this.pcTransferInOrOut.ResumeLayout(false);
            this.pcTransferInOrOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTransferInOrOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcButtons)).EndInit();
            this.pcButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcViews)).EndInit();
            this.tcViews.ResumeLayout(false);
            this.tabTransferTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListTransferTables)).EndInit();
            this.tabTransferOutSaop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListTransferTablesSaop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraEditors.PanelControl pcButtons;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettingsToolbar;
        private DevExpress.XtraEditors.LabelControl lblTransferOutAmount;
        private DevExpress.XtraEditors.LabelControl lblTransferInAmount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl pcTransferInOrOut;
        private DevExpress.XtraEditors.ComboBoxEdit cbTransferInOrOut;
        private DevExpress.XtraEditors.LabelControl lblTransferInOrOut;
        private DevExpress.XtraEditors.LabelControl lblDateFrom;
        private DevExpress.XtraEditors.PanelControl pcDate;
        private DevExpress.XtraEditors.PanelControl pcTransferId;
        private DevExpress.XtraEditors.LabelControl lblTransferId;
        private DevExpress.XtraEditors.TextEdit txtTransferId;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.PanelControl pcDocumentHead;
        private DevExpress.XtraEditors.TextEdit txtDocumentHead;
        private DevExpress.XtraEditors.LabelControl lblDocumentHead;
        private DevExpress.XtraTab.XtraTabControl tcViews;
        private DevExpress.XtraTab.XtraTabPage tabTransferTables;
        private DevExpress.XtraTreeList.TreeList treeListTransferTables;
        private DevExpress.XtraTab.XtraTabPage tabTransferOutSaop;
        private DevExpress.XtraTreeList.TreeList treeListTransferTablesSaop;
        private DevExpress.XtraEditors.DateEdit dateFromPicker;
        private DevExpress.XtraEditors.DateEdit dateToPicker;
    }
}
