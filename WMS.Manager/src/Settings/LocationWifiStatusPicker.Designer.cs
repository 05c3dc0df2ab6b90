namespace WMS.Manager.Settings
{
    partial class LocationWifiStatusPicker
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
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterWifiStatusa = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.dateToPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.dateCreatedPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateCreated = new DevExpress.XtraEditors.LabelControl();
            this.txtIdDeviceLicence = new DevExpress.XtraEditors.TextEdit();
            this.lblIdDeviceLicence = new DevExpress.XtraEditors.LabelControl();
            this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarcode = new DevExpress.XtraEditors.LabelControl();
            this.txtWarehouseCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblWarehouseCode = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterWifiStatus = new DevExpress.XtraEditors.SimpleButton();
            this.gcViewLocationWifiStatusPicker = new DevExpress.XtraGrid.GridControl();
            this.gvViewLocationWifiStatusPicker = new DevExpress.XtraGrid.Views.Card.CardView();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtIdDeviceLicence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewLocationWifiStatusPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewLocationWifiStatusPicker)).BeginInit();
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
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewLocationWifiStatusPicker);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1100, 700);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 2;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterWifiStatusa;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterWifiStatusa});
            this.navBarFilter.Location = new System.Drawing.Point(0, 152);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 536);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // groupFilterWifiStatusa
            // 
            this.groupFilterWifiStatusa.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupFilterWifiStatusa.Appearance.Options.UseFont = true;
            this.groupFilterWifiStatusa.Caption = "Filter statusa wifi lokacije";
            this.groupFilterWifiStatusa.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterWifiStatusa.Expanded = true;
            this.groupFilterWifiStatusa.GroupClientHeight = 227;
            this.groupFilterWifiStatusa.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterWifiStatusa.Name = "groupFilterWifiStatusa";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(193, 227);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.dateToPicker);
            this.panelControl1.Controls.Add(this.lblDateTo);
            this.panelControl1.Controls.Add(this.dateCreatedPicker);
            this.panelControl1.Controls.Add(this.lblDateCreated);
            this.panelControl1.Controls.Add(this.txtIdDeviceLicence);
            this.panelControl1.Controls.Add(this.lblIdDeviceLicence);
            this.panelControl1.Controls.Add(this.txtBarcode);
            this.panelControl1.Controls.Add(this.lblBarcode);
            this.panelControl1.Controls.Add(this.txtWarehouseCode);
            this.panelControl1.Controls.Add(this.lblWarehouseCode);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(193, 227);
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
            this.dateToPicker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            this.lblDateTo.TabIndex = 3;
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
            this.dateCreatedPicker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dateCreatedPicker.Size = new System.Drawing.Size(189, 20);
            this.dateCreatedPicker.TabIndex = 129;
            // 
            // lblDateCreated
            // 
            this.lblDateCreated.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateCreated.Location = new System.Drawing.Point(2, 131);
            this.lblDateCreated.Name = "lblDateCreated";
            this.lblDateCreated.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateCreated.Size = new System.Drawing.Size(60, 23);
            this.lblDateCreated.TabIndex = 128;
            this.lblDateCreated.Text = "Datum od:";
            // 
            // txtIdDeviceLicence
            // 
            this.txtIdDeviceLicence.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtIdDeviceLicence.Location = new System.Drawing.Point(2, 111);
            this.txtIdDeviceLicence.Name = "txtIdDeviceLicence";
            this.txtIdDeviceLicence.Size = new System.Drawing.Size(189, 20);
            this.txtIdDeviceLicence.TabIndex = 2;
            // 
            // lblIdDeviceLicence
            // 
            this.lblIdDeviceLicence.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIdDeviceLicence.Location = new System.Drawing.Point(2, 88);
            this.lblIdDeviceLicence.Name = "lblIdDeviceLicence";
            this.lblIdDeviceLicence.Padding = new System.Windows.Forms.Padding(5);
            this.lblIdDeviceLicence.Size = new System.Drawing.Size(102, 23);
            this.lblIdDeviceLicence.TabIndex = 2;
            this.lblIdDeviceLicence.Text = "Id licence naprave:";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBarcode.Location = new System.Drawing.Point(2, 68);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(189, 20);
            this.txtBarcode.TabIndex = 0;
            // 
            // lblBarcode
            // 
            this.lblBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBarcode.Location = new System.Drawing.Point(2, 45);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Padding = new System.Windows.Forms.Padding(5);
            this.lblBarcode.Size = new System.Drawing.Size(70, 23);
            this.lblBarcode.TabIndex = 0;
            this.lblBarcode.Text = "Ime lokacije:";
            // 
            // txtWarehouseCode
            // 
            this.txtWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseCode.Location = new System.Drawing.Point(2, 25);
            this.txtWarehouseCode.Name = "txtWarehouseCode";
            this.txtWarehouseCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)9)});
            this.txtWarehouseCode.Size = new System.Drawing.Size(189, 20);
            this.txtWarehouseCode.TabIndex = 130;
            // 
            // lblWarehouseCode
            // 
            this.lblWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseCode.Location = new System.Drawing.Point(2, 2);
            this.lblWarehouseCode.Name = "lblWarehouseCode";
            this.lblWarehouseCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseCode.Size = new System.Drawing.Size(57, 23);
            this.lblWarehouseCode.TabIndex = 131;
            this.lblWarehouseCode.Text = "Skladišče:";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl7.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 102);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(193, 50);
            this.panelControl7.TabIndex = 6;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            this.panelControl3.Controls.Add(this.btnFilterWifiStatus);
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
            // btnFilterWifiStatus
            // 
            this.btnFilterWifiStatus.Location = new System.Drawing.Point(13, 10);
            this.btnFilterWifiStatus.Name = "btnFilterWifiStatus";
            this.btnFilterWifiStatus.Size = new System.Drawing.Size(168, 36);
            this.btnFilterWifiStatus.TabIndex = 1;
            this.btnFilterWifiStatus.Text = "Filtriraj rezultate";
            // 
            // gcViewLocationWifiStatusPicker
            // 
            this.gcViewLocationWifiStatusPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewLocationWifiStatusPicker.Location = new System.Drawing.Point(0, 0);
            this.gcViewLocationWifiStatusPicker.MainView = this.gvViewLocationWifiStatusPicker;
            this.gcViewLocationWifiStatusPicker.Name = "gcViewLocationWifiStatusPicker";
            this.gcViewLocationWifiStatusPicker.Size = new System.Drawing.Size(885, 688);
            this.gcViewLocationWifiStatusPicker.TabIndex = 1;
            this.gcViewLocationWifiStatusPicker.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewLocationWifiStatusPicker});
            // 
            // gvViewLocationWifiStatusPicker
            // 
            this.gvViewLocationWifiStatusPicker.Appearance.FieldCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gvViewLocationWifiStatusPicker.CardCaptionFormat = "{barcode}";
            this.gvViewLocationWifiStatusPicker.GridControl = this.gcViewLocationWifiStatusPicker;
            this.gvViewLocationWifiStatusPicker.Name = "gvViewLocationWifiStatusPicker";
            this.gvViewLocationWifiStatusPicker.OptionsBehavior.Editable = false;
            this.gvViewLocationWifiStatusPicker.OptionsSelection.MultiSelect = true;
            this.gvViewLocationWifiStatusPicker.DoubleClick += new System.EventHandler(this.gvViewLocationWifiStatusPicker_DoubleClick);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navBarGroup1.Appearance.Options.UseFont = true;
            this.navBarGroup1.Caption = "Filter statusa wifi lokacije";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // LocationWifiStatusPicker
            // 
            this.AcceptButton = this.btnFilterWifiStatus;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "LocationWifiStatusPicker";
            this.Text = "ViewLocationWifiStatus";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewLocationWifiStatus_FormClosing);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtIdDeviceLicence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcViewLocationWifiStatusPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewLocationWifiStatusPicker)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterWifiStatusa;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtIdDeviceLicence;
        private DevExpress.XtraEditors.LabelControl lblIdDeviceLicence;
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private DevExpress.XtraEditors.LabelControl lblBarcode;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilterWifiStatus;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.DateEdit dateToPicker;
        private DevExpress.XtraEditors.DateEdit dateCreatedPicker;
        private DevExpress.XtraEditors.LabelControl lblDateCreated;
        private DevExpress.XtraEditors.ButtonEdit txtWarehouseCode;
        private DevExpress.XtraEditors.LabelControl lblWarehouseCode;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraGrid.GridControl gcViewLocationWifiStatusPicker;
        private DevExpress.XtraGrid.Views.Card.CardView gvViewLocationWifiStatusPicker;
    }
}
