namespace WMS.Manager.Warehouse
{
    partial class ViewProofOfDelivery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewProofOfDelivery));
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterProofOfDelivery = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.deliveryDateToPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDeliveryDateTo = new DevExpress.XtraEditors.LabelControl();
            this.deliveryDateFromPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDeliveryDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.routeDateToPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblRouteDateTo = new DevExpress.XtraEditors.LabelControl();
            this.routeDateFromPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblRouteDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.cbSignatureStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSignatureStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtWorkerAssignee = new DevExpress.XtraEditors.TextEdit();
            this.lblWorkerAssignee = new DevExpress.XtraEditors.LabelControl();
            this.txtErpNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblErpNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtWmsNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblWmsNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtRoutePlan = new DevExpress.XtraEditors.TextEdit();
            this.lblRoutePlan = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.gcProofOfDelivery = new DevExpress.XtraGrid.GridControl();
            this.gvProofOfDelivery = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deliveryDateToPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliveryDateToPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliveryDateFromPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliveryDateFromPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeDateToPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeDateToPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeDateFromPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeDateFromPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSignatureStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkerAssignee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWmsNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProofOfDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProofOfDelivery)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.gcProofOfDelivery);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1094, 598);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 1;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterProofOfDelivery;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterProofOfDelivery});
            this.navBarFilter.Location = new System.Drawing.Point(0, 102);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 484);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterProofOfDelivery
            // 
            this.groupFilterProofOfDelivery.Caption = "Filter podpisov o dostavi";
            this.groupFilterProofOfDelivery.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterProofOfDelivery.Expanded = true;
            this.groupFilterProofOfDelivery.GroupClientHeight = 399;
            this.groupFilterProofOfDelivery.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterProofOfDelivery.Name = "groupFilterProofOfDelivery";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(185, 395);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.deliveryDateToPicker);
            this.panelControl2.Controls.Add(this.lblDeliveryDateTo);
            this.panelControl2.Controls.Add(this.deliveryDateFromPicker);
            this.panelControl2.Controls.Add(this.lblDeliveryDateFrom);
            this.panelControl2.Controls.Add(this.routeDateToPicker);
            this.panelControl2.Controls.Add(this.lblRouteDateTo);
            this.panelControl2.Controls.Add(this.routeDateFromPicker);
            this.panelControl2.Controls.Add(this.lblRouteDateFrom);
            this.panelControl2.Controls.Add(this.cbSignatureStatus);
            this.panelControl2.Controls.Add(this.lblSignatureStatus);
            this.panelControl2.Controls.Add(this.txtWorkerAssignee);
            this.panelControl2.Controls.Add(this.lblWorkerAssignee);
            this.panelControl2.Controls.Add(this.txtErpNumber);
            this.panelControl2.Controls.Add(this.lblErpNumber);
            this.panelControl2.Controls.Add(this.txtWmsNumber);
            this.panelControl2.Controls.Add(this.lblWmsNumber);
            this.panelControl2.Controls.Add(this.txtRoutePlan);
            this.panelControl2.Controls.Add(this.lblRoutePlan);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(185, 395);
            this.panelControl2.TabIndex = 0;
            // 
            // deliveryDateToPicker
            // 
            this.deliveryDateToPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.deliveryDateToPicker.EditValue = null;
            this.deliveryDateToPicker.Location = new System.Drawing.Point(2, 369);
            this.deliveryDateToPicker.Name = "deliveryDateToPicker";
            this.deliveryDateToPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deliveryDateToPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deliveryDateToPicker.Size = new System.Drawing.Size(181, 20);
            this.deliveryDateToPicker.TabIndex = 43;
            // 
            // lblDeliveryDateTo
            // 
            this.lblDeliveryDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDeliveryDateTo.Location = new System.Drawing.Point(2, 346);
            this.lblDeliveryDateTo.Name = "lblDeliveryDateTo";
            this.lblDeliveryDateTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblDeliveryDateTo.Size = new System.Drawing.Size(102, 23);
            this.lblDeliveryDateTo.TabIndex = 42;
            this.lblDeliveryDateTo.Text = "Datum dostave do:";
            // 
            // deliveryDateFromPicker
            // 
            this.deliveryDateFromPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.deliveryDateFromPicker.EditValue = null;
            this.deliveryDateFromPicker.Location = new System.Drawing.Point(2, 326);
            this.deliveryDateFromPicker.Name = "deliveryDateFromPicker";
            this.deliveryDateFromPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deliveryDateFromPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deliveryDateFromPicker.Size = new System.Drawing.Size(181, 20);
            this.deliveryDateFromPicker.TabIndex = 41;
            // 
            // lblDeliveryDateFrom
            // 
            this.lblDeliveryDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDeliveryDateFrom.Location = new System.Drawing.Point(2, 303);
            this.lblDeliveryDateFrom.Name = "lblDeliveryDateFrom";
            this.lblDeliveryDateFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblDeliveryDateFrom.Size = new System.Drawing.Size(102, 23);
            this.lblDeliveryDateFrom.TabIndex = 40;
            this.lblDeliveryDateFrom.Text = "Datum dostave od:";
            // 
            // routeDateToPicker
            // 
            this.routeDateToPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.routeDateToPicker.EditValue = null;
            this.routeDateToPicker.Location = new System.Drawing.Point(2, 283);
            this.routeDateToPicker.Name = "routeDateToPicker";
            this.routeDateToPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.routeDateToPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.routeDateToPicker.Size = new System.Drawing.Size(181, 20);
            this.routeDateToPicker.TabIndex = 39;
            // 
            // lblRouteDateTo
            // 
            this.lblRouteDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRouteDateTo.Location = new System.Drawing.Point(2, 260);
            this.lblRouteDateTo.Name = "lblRouteDateTo";
            this.lblRouteDateTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblRouteDateTo.Size = new System.Drawing.Size(83, 23);
            this.lblRouteDateTo.TabIndex = 38;
            this.lblRouteDateTo.Text = "Datum rute do:";
            // 
            // routeDateFromPicker
            // 
            this.routeDateFromPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.routeDateFromPicker.EditValue = null;
            this.routeDateFromPicker.Location = new System.Drawing.Point(2, 240);
            this.routeDateFromPicker.Name = "routeDateFromPicker";
            this.routeDateFromPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.routeDateFromPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.routeDateFromPicker.Size = new System.Drawing.Size(181, 20);
            this.routeDateFromPicker.TabIndex = 37;
            // 
            // lblRouteDateFrom
            // 
            this.lblRouteDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRouteDateFrom.Location = new System.Drawing.Point(2, 217);
            this.lblRouteDateFrom.Name = "lblRouteDateFrom";
            this.lblRouteDateFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblRouteDateFrom.Size = new System.Drawing.Size(83, 23);
            this.lblRouteDateFrom.TabIndex = 36;
            this.lblRouteDateFrom.Text = "Datum rute od:";
            // 
            // cbSignatureStatus
            // 
            this.cbSignatureStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbSignatureStatus.Location = new System.Drawing.Point(2, 197);
            this.cbSignatureStatus.Name = "cbSignatureStatus";
            this.cbSignatureStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSignatureStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSignatureStatus.Size = new System.Drawing.Size(181, 20);
            this.cbSignatureStatus.TabIndex = 35;
            // 
            // lblSignatureStatus
            // 
            this.lblSignatureStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSignatureStatus.Location = new System.Drawing.Point(2, 174);
            this.lblSignatureStatus.Name = "lblSignatureStatus";
            this.lblSignatureStatus.Padding = new System.Windows.Forms.Padding(5);
            this.lblSignatureStatus.Size = new System.Drawing.Size(85, 23);
            this.lblSignatureStatus.TabIndex = 30;
            this.lblSignatureStatus.Text = "Status podpisa:";
            // 
            // txtWorkerAssignee
            // 
            this.txtWorkerAssignee.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWorkerAssignee.Location = new System.Drawing.Point(2, 154);
            this.txtWorkerAssignee.Name = "txtWorkerAssignee";
            this.txtWorkerAssignee.Size = new System.Drawing.Size(181, 20);
            this.txtWorkerAssignee.TabIndex = 27;
            // 
            // lblWorkerAssignee
            // 
            this.lblWorkerAssignee.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWorkerAssignee.Location = new System.Drawing.Point(2, 131);
            this.lblWorkerAssignee.Name = "lblWorkerAssignee";
            this.lblWorkerAssignee.Padding = new System.Windows.Forms.Padding(5);
            this.lblWorkerAssignee.Size = new System.Drawing.Size(72, 23);
            this.lblWorkerAssignee.TabIndex = 28;
            this.lblWorkerAssignee.Text = "Dostavljalec:";
            // 
            // txtErpNumber
            // 
            this.txtErpNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtErpNumber.Location = new System.Drawing.Point(2, 111);
            this.txtErpNumber.Name = "txtErpNumber";
            this.txtErpNumber.Size = new System.Drawing.Size(181, 20);
            this.txtErpNumber.TabIndex = 33;
            // 
            // lblErpNumber
            // 
            this.lblErpNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblErpNumber.Location = new System.Drawing.Point(2, 88);
            this.lblErpNumber.Name = "lblErpNumber";
            this.lblErpNumber.Padding = new System.Windows.Forms.Padding(5);
            this.lblErpNumber.Size = new System.Drawing.Size(72, 23);
            this.lblErpNumber.TabIndex = 34;
            this.lblErpNumber.Text = "ERP številka:";
            // 
            // txtWmsNumber
            // 
            this.txtWmsNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWmsNumber.Location = new System.Drawing.Point(2, 68);
            this.txtWmsNumber.Name = "txtWmsNumber";
            this.txtWmsNumber.Size = new System.Drawing.Size(181, 20);
            this.txtWmsNumber.TabIndex = 25;
            // 
            // lblWmsNumber
            // 
            this.lblWmsNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWmsNumber.Location = new System.Drawing.Point(2, 45);
            this.lblWmsNumber.Name = "lblWmsNumber";
            this.lblWmsNumber.Padding = new System.Windows.Forms.Padding(5);
            this.lblWmsNumber.Size = new System.Drawing.Size(77, 23);
            this.lblWmsNumber.TabIndex = 26;
            this.lblWmsNumber.Text = "WMS številka:";
            // 
            // txtRoutePlan
            // 
            this.txtRoutePlan.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRoutePlan.Location = new System.Drawing.Point(2, 25);
            this.txtRoutePlan.Name = "txtRoutePlan";
            this.txtRoutePlan.Size = new System.Drawing.Size(181, 20);
            this.txtRoutePlan.TabIndex = 31;
            // 
            // lblRoutePlan
            // 
            this.lblRoutePlan.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoutePlan.Location = new System.Drawing.Point(2, 2);
            this.lblRoutePlan.Name = "lblRoutePlan";
            this.lblRoutePlan.Padding = new System.Windows.Forms.Padding(5);
            this.lblRoutePlan.Size = new System.Drawing.Size(37, 23);
            this.lblRoutePlan.TabIndex = 32;
            this.lblRoutePlan.Text = "Ruta:";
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
            // gcProofOfDelivery
            // 
            this.gcProofOfDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProofOfDelivery.Location = new System.Drawing.Point(0, 0);
            this.gcProofOfDelivery.MainView = this.gvProofOfDelivery;
            this.gcProofOfDelivery.Name = "gcProofOfDelivery";
            this.gcProofOfDelivery.Size = new System.Drawing.Size(884, 586);
            this.gcProofOfDelivery.TabIndex = 4;
            this.gcProofOfDelivery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProofOfDelivery});
            // 
            // gvProofOfDelivery
            // 
            this.gvProofOfDelivery.GridControl = this.gcProofOfDelivery;
            this.gvProofOfDelivery.Name = "gvProofOfDelivery";
            this.gvProofOfDelivery.OptionsBehavior.Editable = false;
            this.gvProofOfDelivery.OptionsBehavior.ReadOnly = true;
            this.gvProofOfDelivery.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvProofOfDelivery.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvProofOfDelivery.OptionsSelection.MultiSelect = true;
            this.gvProofOfDelivery.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvProofOfDelivery.OptionsView.ShowAutoFilterRow = true;
            this.gvProofOfDelivery.OptionsView.ShowGroupPanel = false;
            this.gvProofOfDelivery.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvProofOfDelivery_RowStyle);
            this.gvProofOfDelivery.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvProofOfDelivery_PopupMenuShowing);
            this.gvProofOfDelivery.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvProofOfDelivery_CustomColumnDisplayText);
            // 
            // ViewProofOfDelivery
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 598);
            this.Controls.Add(this.splitContainerControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ViewProofOfDelivery";
            this.Text = "Lokacije";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deliveryDateToPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliveryDateToPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliveryDateFromPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliveryDateFromPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeDateToPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeDateToPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeDateFromPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routeDateFromPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSignatureStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkerAssignee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWmsNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcProofOfDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProofOfDelivery)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProofOfDelivery;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.TextEdit txtWmsNumber;
        private DevExpress.XtraEditors.LabelControl lblWmsNumber;
        private DevExpress.XtraGrid.GridControl gcProofOfDelivery;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProofOfDelivery;
        private DevExpress.XtraEditors.TextEdit txtRoutePlan;
        private DevExpress.XtraEditors.LabelControl lblRoutePlan;
        private DevExpress.XtraEditors.LabelControl lblSignatureStatus;
        private DevExpress.XtraEditors.TextEdit txtWorkerAssignee;
        private DevExpress.XtraEditors.LabelControl lblWorkerAssignee;
        private DevExpress.XtraEditors.TextEdit txtErpNumber;
        private DevExpress.XtraEditors.LabelControl lblErpNumber;
        private DevExpress.XtraEditors.ComboBoxEdit cbSignatureStatus;
        private DevExpress.XtraEditors.DateEdit deliveryDateToPicker;
        private DevExpress.XtraEditors.LabelControl lblDeliveryDateTo;
        private DevExpress.XtraEditors.DateEdit deliveryDateFromPicker;
        private DevExpress.XtraEditors.LabelControl lblDeliveryDateFrom;
        private DevExpress.XtraEditors.DateEdit routeDateToPicker;
        private DevExpress.XtraEditors.LabelControl lblRouteDateTo;
        private DevExpress.XtraEditors.DateEdit routeDateFromPicker;
        private DevExpress.XtraEditors.LabelControl lblRouteDateFrom;
    }
}
