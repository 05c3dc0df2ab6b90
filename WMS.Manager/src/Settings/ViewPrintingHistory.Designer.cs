namespace WMS.Manager.Settings
{
    partial class ViewPrintingHistory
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
            this.sccContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterPrintingHistory = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer6 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.txtProductSerial = new DevExpress.XtraEditors.TextEdit();
            this.lblProductSerial = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.dateToPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.dateCreatedPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateCreated = new DevExpress.XtraEditors.LabelControl();
            this.txtErpNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblErpNumber = new DevExpress.XtraEditors.LabelControl();
            this.pc1 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.gcPrintingHistory = new DevExpress.XtraGrid.GridControl();
            this.gvPrintingHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupFilterDocumentType = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer.Panel1)).BeginInit();
            this.sccContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer.Panel2)).BeginInit();
            this.sccContainer.Panel2.SuspendLayout();
            this.sccContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).BeginInit();
            this.pc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintingHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintingHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // sccContainer
            // 
            this.sccContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccContainer.IsSplitterFixed = true;
            this.sccContainer.Location = new System.Drawing.Point(0, 0);
            this.sccContainer.Name = "sccContainer";
            // 
            // sccContainer.Panel1
            // 
            this.sccContainer.Panel1.Controls.Add(this.navBarFilter);
            this.sccContainer.Panel1.Controls.Add(this.pc1);
            this.sccContainer.Panel1.Text = "Panel1";
            // 
            // sccContainer.Panel2
            // 
            this.sccContainer.Panel2.Controls.Add(this.gcPrintingHistory);
            this.sccContainer.Panel2.Text = "Panel2";
            this.sccContainer.Size = new System.Drawing.Size(921, 547);
            this.sccContainer.SplitterPosition = 200;
            this.sccContainer.TabIndex = 6;
            this.sccContainer.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterPrintingHistory;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer6);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterPrintingHistory});
            this.navBarFilter.Location = new System.Drawing.Point(0, 102);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 200;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(200, 445);
            this.navBarFilter.TabIndex = 9;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterPrintingHistory
            // 
            this.groupFilterPrintingHistory.Caption = "Filter zgodovine tiskanja";
            this.groupFilterPrintingHistory.ControlContainer = this.navBarGroupControlContainer6;
            this.groupFilterPrintingHistory.Expanded = true;
            this.groupFilterPrintingHistory.GroupClientHeight = 269;
            this.groupFilterPrintingHistory.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterPrintingHistory.Name = "groupFilterPrintingHistory";
            // 
            // navBarGroupControlContainer6
            // 
            this.navBarGroupControlContainer6.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer6.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer6.Controls.Add(this.panelControl8);
            this.navBarGroupControlContainer6.Name = "navBarGroupControlContainer6";
            this.navBarGroupControlContainer6.Size = new System.Drawing.Size(200, 269);
            this.navBarGroupControlContainer6.TabIndex = 8;
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.txtProductSerial);
            this.panelControl8.Controls.Add(this.lblProductSerial);
            this.panelControl8.Controls.Add(this.txtProductName);
            this.panelControl8.Controls.Add(this.lblProductName);
            this.panelControl8.Controls.Add(this.txtProductCode);
            this.panelControl8.Controls.Add(this.lblProductCode);
            this.panelControl8.Controls.Add(this.dateToPicker);
            this.panelControl8.Controls.Add(this.lblDateTo);
            this.panelControl8.Controls.Add(this.dateCreatedPicker);
            this.panelControl8.Controls.Add(this.lblDateCreated);
            this.panelControl8.Controls.Add(this.txtErpNumber);
            this.panelControl8.Controls.Add(this.lblErpNumber);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(200, 269);
            this.panelControl8.TabIndex = 5;
            // 
            // txtProductSerial
            // 
            this.txtProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductSerial.Location = new System.Drawing.Point(2, 240);
            this.txtProductSerial.Name = "txtProductSerial";
            this.txtProductSerial.Size = new System.Drawing.Size(196, 20);
            this.txtProductSerial.TabIndex = 40;
            this.txtProductSerial.Visible = false;
            // 
            // lblProductSerial
            // 
            this.lblProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductSerial.Location = new System.Drawing.Point(2, 217);
            this.lblProductSerial.Name = "lblProductSerial";
            this.lblProductSerial.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductSerial.Size = new System.Drawing.Size(79, 23);
            this.lblProductSerial.TabIndex = 43;
            this.lblProductSerial.Text = "Serijska ali lot:";
            this.lblProductSerial.Visible = false;
            // 
            // txtProductName
            // 
            this.txtProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductName.Location = new System.Drawing.Point(2, 197);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(196, 20);
            this.txtProductName.TabIndex = 41;
            // 
            // lblProductName
            // 
            this.lblProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductName.Location = new System.Drawing.Point(2, 174);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductName.Size = new System.Drawing.Size(72, 23);
            this.lblProductName.TabIndex = 42;
            this.lblProductName.Text = "Naziv artikla:";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductCode.Location = new System.Drawing.Point(2, 154);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(196, 20);
            this.txtProductCode.TabIndex = 38;
            // 
            // lblProductCode
            // 
            this.lblProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductCode.Location = new System.Drawing.Point(2, 131);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductCode.Size = new System.Drawing.Size(68, 23);
            this.lblProductCode.TabIndex = 39;
            this.lblProductCode.Text = "Šifra artikla:";
            // 
            // dateToPicker
            // 
            this.dateToPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateToPicker.EditValue = null;
            this.dateToPicker.Location = new System.Drawing.Point(2, 111);
            this.dateToPicker.Name = "dateToPicker";
            this.dateToPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateToPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateToPicker.Size = new System.Drawing.Size(196, 20);
            this.dateToPicker.TabIndex = 33;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateTo.Location = new System.Drawing.Point(2, 88);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateTo.Size = new System.Drawing.Size(128, 23);
            this.lblDateTo.TabIndex = 32;
            this.lblDateTo.Text = "Dokumenti natisnjeni do:";
            // 
            // dateCreatedPicker
            // 
            this.dateCreatedPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateCreatedPicker.EditValue = null;
            this.dateCreatedPicker.Location = new System.Drawing.Point(2, 68);
            this.dateCreatedPicker.Name = "dateCreatedPicker";
            this.dateCreatedPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Size = new System.Drawing.Size(196, 20);
            this.dateCreatedPicker.TabIndex = 6;
            // 
            // lblDateCreated
            // 
            this.lblDateCreated.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateCreated.Location = new System.Drawing.Point(2, 45);
            this.lblDateCreated.Name = "lblDateCreated";
            this.lblDateCreated.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateCreated.Size = new System.Drawing.Size(128, 23);
            this.lblDateCreated.TabIndex = 0;
            this.lblDateCreated.Text = "Dokumenti natisnjeni od:";
            // 
            // txtErpNumber
            // 
            this.txtErpNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtErpNumber.Location = new System.Drawing.Point(2, 25);
            this.txtErpNumber.Name = "txtErpNumber";
            this.txtErpNumber.Size = new System.Drawing.Size(196, 20);
            this.txtErpNumber.TabIndex = 37;
            // 
            // lblErpNumber
            // 
            this.lblErpNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblErpNumber.Location = new System.Drawing.Point(2, 2);
            this.lblErpNumber.Name = "lblErpNumber";
            this.lblErpNumber.Padding = new System.Windows.Forms.Padding(5);
            this.lblErpNumber.Size = new System.Drawing.Size(72, 23);
            this.lblErpNumber.TabIndex = 34;
            this.lblErpNumber.Text = "ERP številka:";
            // 
            // pc1
            // 
            this.pc1.Controls.Add(this.btnFilterClear);
            this.pc1.Controls.Add(this.btnExportView);
            this.pc1.Controls.Add(this.btnFilter);
            this.pc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pc1.Location = new System.Drawing.Point(0, 0);
            this.pc1.Name = "pc1";
            this.pc1.Size = new System.Drawing.Size(200, 102);
            this.pc1.TabIndex = 8;
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFilterClear.Location = new System.Drawing.Point(13, 53);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 2;
            this.btnFilterClear.Text = "Odstrani vse filtre";
            this.btnFilterClear.Click += new System.EventHandler(this.btnFilterClear_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportView.Location = new System.Drawing.Point(107, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 3;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.Location = new System.Drawing.Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(175, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // gcPrintingHistory
            // 
            this.gcPrintingHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPrintingHistory.Location = new System.Drawing.Point(0, 0);
            this.gcPrintingHistory.MainView = this.gvPrintingHistory;
            this.gcPrintingHistory.Name = "gcPrintingHistory";
            this.gcPrintingHistory.Size = new System.Drawing.Size(711, 547);
            this.gcPrintingHistory.TabIndex = 0;
            this.gcPrintingHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrintingHistory});
            // 
            // gvPrintingHistory
            // 
            this.gvPrintingHistory.GridControl = this.gcPrintingHistory;
            this.gvPrintingHistory.Name = "gvPrintingHistory";
            this.gvPrintingHistory.OptionsBehavior.Editable = false;
            this.gvPrintingHistory.OptionsBehavior.ReadOnly = true;
            this.gvPrintingHistory.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPrintingHistory.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPrintingHistory.OptionsSelection.MultiSelect = true;
            this.gvPrintingHistory.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPrintingHistory.OptionsView.ShowAutoFilterRow = true;
            this.gvPrintingHistory.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvPrintingHistory_RowStyle);
            this.gvPrintingHistory.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvPrintingHistory_PopupMenuShowing);
            this.gvPrintingHistory.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvPrintingHistory_CustomColumnDisplayText);
            // 
            // groupFilterDocumentType
            // 
            this.groupFilterDocumentType.Caption = "Filter tipa dokumentov";
            this.groupFilterDocumentType.Expanded = true;
            this.groupFilterDocumentType.GroupClientHeight = 438;
            this.groupFilterDocumentType.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterDocumentType.Name = "groupFilterDocumentType";
            // 
            // ViewPrintingHistory
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 547);
            this.Controls.Add(this.sccContainer);
            this.Name = "ViewPrintingHistory";
            this.Text = "Printing history";
            this.Activated += new System.EventHandler(this.Printers_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Printers_FormClosing);
            this.Load += new System.EventHandler(this.Printers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer.Panel1)).EndInit();
            this.sccContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer.Panel2)).EndInit();
            this.sccContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).EndInit();
            this.sccContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).EndInit();
            this.pc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintingHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintingHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl sccContainer;
        private DevExpress.XtraEditors.PanelControl pc1;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.GridControl gcPrintingHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrintingHistory;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterDocumentType;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterPrintingHistory;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.DateEdit dateToPicker;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.DateEdit dateCreatedPicker;
        private DevExpress.XtraEditors.LabelControl lblDateCreated;
        private DevExpress.XtraEditors.TextEdit txtErpNumber;
        private DevExpress.XtraEditors.LabelControl lblErpNumber;
        private DevExpress.XtraEditors.TextEdit txtProductCode;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.TextEdit txtProductSerial;
        private DevExpress.XtraEditors.LabelControl lblProductSerial;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblProductName;
    }
}
