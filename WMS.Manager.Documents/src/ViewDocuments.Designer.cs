namespace WMS.Manager.Documents {
    partial class ViewDocuments {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcViewDocuments = new DevExpress.XtraGrid.GridControl();
            this.gvViewDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.documentHeadBindingSource = new System.Windows.Forms.BindingSource();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.txtProductCategory2 = new DevExpress.XtraEditors.ButtonEdit();
            this.lblProductCategory2 = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCategory1 = new DevExpress.XtraEditors.ButtonEdit();
            this.lblProductCategory1 = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cbProductType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProductType = new DevExpress.XtraEditors.LabelControl();
            this.txtProductBarcode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductBarcode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductSerial = new DevExpress.XtraEditors.TextEdit();
            this.lblProductSerial = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.txtWarehouseName = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouseName = new DevExpress.XtraEditors.LabelControl();
            this.txtWarehouseCode = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouseCode = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer6 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.ceDocumentMarkedAsExported = new DevExpress.XtraEditors.CheckEdit();
            this.dateCreatedPicker = new DevExpress.XtraEditors.DateEdit();
            this.lblDateCreated = new DevExpress.XtraEditors.LabelControl();
            this.cbProductStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProductStatus = new DevExpress.XtraEditors.LabelControl();
            this.ceDeliveryErrorOnly = new DevExpress.XtraEditors.CheckEdit();
            this.txtCourierPackageNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblCourierPackageNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtErpNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblErpNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtWmsNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblWmsNumber = new DevExpress.XtraEditors.LabelControl();
            this.cbDocumentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDocumentType = new DevExpress.XtraEditors.LabelControl();
            this.groupFilterDocumentType = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupFilterProduct = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupFilterCustomer = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupFilterProductCategory = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupFilterWarehouse = new DevExpress.XtraNavBar.NavBarGroup();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentHeadBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCategory2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCategory1.Properties)).BeginInit();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerCode.Properties)).BeginInit();
            this.navBarGroupControlContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).BeginInit();
            this.navBarGroupControlContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceDocumentMarkedAsExported.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeliveryErrorOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCourierPackageNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWmsNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcViewDocuments;
            this.gridView1.Name = "gridView1";
            // 
            // gcViewDocuments
            // 
            this.gcViewDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewDocuments.Location = new System.Drawing.Point(0, 0);
            this.gcViewDocuments.MainView = this.gvViewDocuments;
            this.gcViewDocuments.Name = "gcViewDocuments";
            this.gcViewDocuments.Size = new System.Drawing.Size(880, 698);
            this.gcViewDocuments.TabIndex = 0;
            this.gcViewDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewDocuments,
            this.gridView1});
            // 
            // gvViewDocuments
            // 
            this.gvViewDocuments.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            gridFormatRule1.Name = "Format0";
            gridFormatRule1.Rule = null;
            this.gvViewDocuments.FormatRules.Add(gridFormatRule1);
            this.gvViewDocuments.GridControl = this.gcViewDocuments;
            this.gvViewDocuments.Name = "gvViewDocuments";
            this.gvViewDocuments.OptionsBehavior.Editable = false;
            this.gvViewDocuments.OptionsBehavior.ReadOnly = true;
            this.gvViewDocuments.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewDocuments.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewDocuments.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gvViewDocuments.OptionsSelection.MultiSelect = true;
            this.gvViewDocuments.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvViewDocuments.OptionsView.EnableAppearanceOddRow = true;
            this.gvViewDocuments.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvViewDocuments_RowStyle);
            this.gvViewDocuments.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.gvViewDocuments_MasterRowEmpty);
            this.gvViewDocuments.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.gvViewDocuments_MasterRowGetChildList);
            this.gvViewDocuments.MasterRowGetRelationDisplayCaption += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.gvViewDocuments_MasterRowGetRelationDisplayCaption);
            this.gvViewDocuments.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.gvViewDocuments_MasterRowGetRelationCount);
            this.gvViewDocuments.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvViewDocuments_PopupMenuShowing);
            this.gvViewDocuments.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvViewDocuments_CustomColumnDisplayText);
            this.gvViewDocuments.DoubleClick += new System.EventHandler(this.gvViewDocuments_DoubleClick);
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
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewDocuments);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1090, 710);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 1;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterProduct;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer5);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer6);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterDocumentType,
            this.groupFilterProduct,
            this.groupFilterCustomer,
            this.groupFilterProductCategory,
            this.groupFilterWarehouse});
            this.navBarFilter.Location = new System.Drawing.Point(0, 151);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 547);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.panelControl3);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(185, 96);
            this.navBarGroupControlContainer3.TabIndex = 4;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.txtProductCategory2);
            this.panelControl3.Controls.Add(this.lblProductCategory2);
            this.panelControl3.Controls.Add(this.txtProductCategory1);
            this.panelControl3.Controls.Add(this.lblProductCategory1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(185, 96);
            this.panelControl3.TabIndex = 1;
            // 
            // txtProductCategory2
            // 
            this.txtProductCategory2.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductCategory2.Location = new System.Drawing.Point(2, 68);
            this.txtProductCategory2.Name = "txtProductCategory2";
            this.txtProductCategory2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtProductCategory2.Size = new System.Drawing.Size(181, 20);
            this.txtProductCategory2.TabIndex = 1;
            this.txtProductCategory2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtProductCategory2_ButtonClick);
            // 
            // lblProductCategory2
            // 
            this.lblProductCategory2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductCategory2.Location = new System.Drawing.Point(2, 45);
            this.lblProductCategory2.Name = "lblProductCategory2";
            this.lblProductCategory2.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductCategory2.Size = new System.Drawing.Size(72, 23);
            this.lblProductCategory2.TabIndex = 2;
            this.lblProductCategory2.Text = "Kategorija 2:";
            // 
            // txtProductCategory1
            // 
            this.txtProductCategory1.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductCategory1.Location = new System.Drawing.Point(2, 25);
            this.txtProductCategory1.Name = "txtProductCategory1";
            this.txtProductCategory1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtProductCategory1.Size = new System.Drawing.Size(181, 20);
            this.txtProductCategory1.TabIndex = 0;
            this.txtProductCategory1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtProductCategory1_ButtonClick);
            // 
            // lblProductCategory1
            // 
            this.lblProductCategory1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductCategory1.Location = new System.Drawing.Point(2, 2);
            this.lblProductCategory1.Name = "lblProductCategory1";
            this.lblProductCategory1.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductCategory1.Size = new System.Drawing.Size(72, 23);
            this.lblProductCategory1.TabIndex = 0;
            this.lblProductCategory1.Text = "Kategorija 1:";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(185, 224);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.cbProductType);
            this.panelControl1.Controls.Add(this.lblProductType);
            this.panelControl1.Controls.Add(this.txtProductBarcode);
            this.panelControl1.Controls.Add(this.lblProductBarcode);
            this.panelControl1.Controls.Add(this.txtProductSerial);
            this.panelControl1.Controls.Add(this.lblProductSerial);
            this.panelControl1.Controls.Add(this.txtProductName);
            this.panelControl1.Controls.Add(this.lblProductName);
            this.panelControl1.Controls.Add(this.txtProductCode);
            this.panelControl1.Controls.Add(this.lblProductCode);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(185, 224);
            this.panelControl1.TabIndex = 0;
            // 
            // cbProductType
            // 
            this.cbProductType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbProductType.Location = new System.Drawing.Point(2, 197);
            this.cbProductType.Name = "cbProductType";
            this.cbProductType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProductType.Size = new System.Drawing.Size(181, 20);
            this.cbProductType.TabIndex = 5;
            // 
            // lblProductType
            // 
            this.lblProductType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductType.Location = new System.Drawing.Point(2, 174);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductType.Size = new System.Drawing.Size(70, 23);
            this.lblProductType.TabIndex = 6;
            this.lblProductType.Text = "Tip vodenja:";
            // 
            // txtProductBarcode
            // 
            this.txtProductBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductBarcode.Location = new System.Drawing.Point(2, 154);
            this.txtProductBarcode.Name = "txtProductBarcode";
            this.txtProductBarcode.Size = new System.Drawing.Size(181, 20);
            this.txtProductBarcode.TabIndex = 7;
            // 
            // lblProductBarcode
            // 
            this.lblProductBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductBarcode.Location = new System.Drawing.Point(2, 131);
            this.lblProductBarcode.Name = "lblProductBarcode";
            this.lblProductBarcode.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductBarcode.Size = new System.Drawing.Size(67, 23);
            this.lblProductBarcode.TabIndex = 8;
            this.lblProductBarcode.Text = "Črtna koda:";
            // 
            // txtProductSerial
            // 
            this.txtProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductSerial.Location = new System.Drawing.Point(2, 111);
            this.txtProductSerial.Name = "txtProductSerial";
            this.txtProductSerial.Size = new System.Drawing.Size(181, 20);
            this.txtProductSerial.TabIndex = 1;
            // 
            // lblProductSerial
            // 
            this.lblProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductSerial.Location = new System.Drawing.Point(2, 88);
            this.lblProductSerial.Name = "lblProductSerial";
            this.lblProductSerial.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductSerial.Size = new System.Drawing.Size(79, 23);
            this.lblProductSerial.TabIndex = 4;
            this.lblProductSerial.Text = "Serijska ali lot:";
            // 
            // txtProductName
            // 
            this.txtProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductName.Location = new System.Drawing.Point(2, 68);
            this.txtProductName.Name = "txtProductName";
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
            this.txtProductCode.EditValue = "";
            this.txtProductCode.Location = new System.Drawing.Point(2, 25);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(181, 20);
            this.txtProductCode.TabIndex = 0;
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
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(185, 97);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.txtCustomerName);
            this.panelControl2.Controls.Add(this.lblCustomerName);
            this.panelControl2.Controls.Add(this.txtCustomerCode);
            this.panelControl2.Controls.Add(this.lblCustomerCode);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(185, 97);
            this.panelControl2.TabIndex = 0;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCustomerName.Location = new System.Drawing.Point(2, 68);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(181, 20);
            this.txtCustomerName.TabIndex = 6;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomerName.Location = new System.Drawing.Point(2, 45);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Padding = new System.Windows.Forms.Padding(5);
            this.lblCustomerName.Size = new System.Drawing.Size(79, 23);
            this.lblCustomerName.TabIndex = 4;
            this.lblCustomerName.Text = "Naziv stranke:";
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCustomerCode.Location = new System.Drawing.Point(2, 25);
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Size = new System.Drawing.Size(181, 20);
            this.txtCustomerCode.TabIndex = 5;
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomerCode.Location = new System.Drawing.Point(2, 2);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblCustomerCode.Size = new System.Drawing.Size(75, 23);
            this.lblCustomerCode.TabIndex = 0;
            this.lblCustomerCode.Text = "Šifra stranke:";
            // 
            // navBarGroupControlContainer5
            // 
            this.navBarGroupControlContainer5.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer5.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer5.Controls.Add(this.panelControl6);
            this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
            this.navBarGroupControlContainer5.Size = new System.Drawing.Size(185, 102);
            this.navBarGroupControlContainer5.TabIndex = 6;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.txtWarehouseName);
            this.panelControl6.Controls.Add(this.lblWarehouseName);
            this.panelControl6.Controls.Add(this.txtWarehouseCode);
            this.panelControl6.Controls.Add(this.lblWarehouseCode);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(185, 102);
            this.panelControl6.TabIndex = 1;
            // 
            // txtWarehouseName
            // 
            this.txtWarehouseName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseName.Location = new System.Drawing.Point(2, 68);
            this.txtWarehouseName.Name = "txtWarehouseName";
            this.txtWarehouseName.Size = new System.Drawing.Size(181, 20);
            this.txtWarehouseName.TabIndex = 6;
            // 
            // lblWarehouseName
            // 
            this.lblWarehouseName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseName.Location = new System.Drawing.Point(2, 45);
            this.lblWarehouseName.Name = "lblWarehouseName";
            this.lblWarehouseName.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseName.Size = new System.Drawing.Size(85, 23);
            this.lblWarehouseName.TabIndex = 4;
            this.lblWarehouseName.Text = "Naziv skladišča:";
            // 
            // txtWarehouseCode
            // 
            this.txtWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseCode.Location = new System.Drawing.Point(2, 25);
            this.txtWarehouseCode.Name = "txtWarehouseCode";
            this.txtWarehouseCode.Size = new System.Drawing.Size(181, 20);
            this.txtWarehouseCode.TabIndex = 5;
            // 
            // lblWarehouseCode
            // 
            this.lblWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseCode.Location = new System.Drawing.Point(2, 2);
            this.lblWarehouseCode.Name = "lblWarehouseCode";
            this.lblWarehouseCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseCode.Size = new System.Drawing.Size(81, 23);
            this.lblWarehouseCode.TabIndex = 0;
            this.lblWarehouseCode.Text = "Šifra skladišča:";
            // 
            // navBarGroupControlContainer6
            // 
            this.navBarGroupControlContainer6.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer6.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer6.Controls.Add(this.panelControl8);
            this.navBarGroupControlContainer6.Name = "navBarGroupControlContainer6";
            this.navBarGroupControlContainer6.Size = new System.Drawing.Size(185, 310);
            this.navBarGroupControlContainer6.TabIndex = 8;
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.ceDocumentMarkedAsExported);
            this.panelControl8.Controls.Add(this.dateCreatedPicker);
            this.panelControl8.Controls.Add(this.lblDateCreated);
            this.panelControl8.Controls.Add(this.cbProductStatus);
            this.panelControl8.Controls.Add(this.lblProductStatus);
            this.panelControl8.Controls.Add(this.ceDeliveryErrorOnly);
            this.panelControl8.Controls.Add(this.txtCourierPackageNumber);
            this.panelControl8.Controls.Add(this.lblCourierPackageNumber);
            this.panelControl8.Controls.Add(this.txtErpNumber);
            this.panelControl8.Controls.Add(this.lblErpNumber);
            this.panelControl8.Controls.Add(this.txtWmsNumber);
            this.panelControl8.Controls.Add(this.lblWmsNumber);
            this.panelControl8.Controls.Add(this.cbDocumentType);
            this.panelControl8.Controls.Add(this.lblDocumentType);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(185, 310);
            this.panelControl8.TabIndex = 5;
            // 
            // ceDocumentMarkedAsExported
            // 
            this.ceDocumentMarkedAsExported.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceDocumentMarkedAsExported.Location = new System.Drawing.Point(2, 279);
            this.ceDocumentMarkedAsExported.Name = "ceDocumentMarkedAsExported";
            this.ceDocumentMarkedAsExported.Properties.Caption = "Označen kot izvožen";
            this.ceDocumentMarkedAsExported.Size = new System.Drawing.Size(181, 19);
            this.ceDocumentMarkedAsExported.TabIndex = 30;
            // 
            // dateCreatedPicker
            // 
            this.dateCreatedPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateCreatedPicker.EditValue = null;
            this.dateCreatedPicker.Location = new System.Drawing.Point(2, 259);
            this.dateCreatedPicker.Name = "dateCreatedPicker";
            this.dateCreatedPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateCreatedPicker.Size = new System.Drawing.Size(181, 20);
            this.dateCreatedPicker.TabIndex = 6;
            // 
            // lblDateCreated
            // 
            this.lblDateCreated.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateCreated.Location = new System.Drawing.Point(2, 236);
            this.lblDateCreated.Name = "lblDateCreated";
            this.lblDateCreated.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateCreated.Size = new System.Drawing.Size(121, 23);
            this.lblDateCreated.TabIndex = 0;
            this.lblDateCreated.Text = "Dokumenti narejeni od:";
            // 
            // cbProductStatus
            // 
            this.cbProductStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbProductStatus.Location = new System.Drawing.Point(2, 216);
            this.cbProductStatus.Name = "cbProductStatus";
            this.cbProductStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProductStatus.Size = new System.Drawing.Size(181, 20);
            this.cbProductStatus.TabIndex = 28;
            // 
            // lblProductStatus
            // 
            this.lblProductStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductStatus.Location = new System.Drawing.Point(2, 193);
            this.lblProductStatus.Name = "lblProductStatus";
            this.lblProductStatus.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductStatus.Size = new System.Drawing.Size(70, 23);
            this.lblProductStatus.TabIndex = 29;
            this.lblProductStatus.Text = "Tip vodenja:";
            // 
            // ceDeliveryErrorOnly
            // 
            this.ceDeliveryErrorOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceDeliveryErrorOnly.Location = new System.Drawing.Point(2, 174);
            this.ceDeliveryErrorOnly.Name = "ceDeliveryErrorOnly";
            this.ceDeliveryErrorOnly.Properties.Caption = "Napaka pri kreiranju spremnice";
            this.ceDeliveryErrorOnly.Size = new System.Drawing.Size(181, 19);
            this.ceDeliveryErrorOnly.TabIndex = 31;
            // 
            // txtCourierPackageNumber
            // 
            this.txtCourierPackageNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCourierPackageNumber.Location = new System.Drawing.Point(2, 154);
            this.txtCourierPackageNumber.Name = "txtCourierPackageNumber";
            this.txtCourierPackageNumber.Size = new System.Drawing.Size(181, 20);
            this.txtCourierPackageNumber.TabIndex = 7;
            // 
            // lblCourierPackageNumber
            // 
            this.lblCourierPackageNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCourierPackageNumber.Location = new System.Drawing.Point(2, 131);
            this.lblCourierPackageNumber.Name = "lblCourierPackageNumber";
            this.lblCourierPackageNumber.Padding = new System.Windows.Forms.Padding(5);
            this.lblCourierPackageNumber.Size = new System.Drawing.Size(87, 23);
            this.lblCourierPackageNumber.TabIndex = 6;
            this.lblCourierPackageNumber.Text = "Številka paketa:";
            // 
            // txtErpNumber
            // 
            this.txtErpNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtErpNumber.Location = new System.Drawing.Point(2, 111);
            this.txtErpNumber.Name = "txtErpNumber";
            this.txtErpNumber.Size = new System.Drawing.Size(181, 20);
            this.txtErpNumber.TabIndex = 26;
            // 
            // lblErpNumber
            // 
            this.lblErpNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblErpNumber.Location = new System.Drawing.Point(2, 88);
            this.lblErpNumber.Name = "lblErpNumber";
            this.lblErpNumber.Padding = new System.Windows.Forms.Padding(5);
            this.lblErpNumber.Size = new System.Drawing.Size(69, 23);
            this.lblErpNumber.TabIndex = 24;
            this.lblErpNumber.Text = "Erp številka:";
            // 
            // txtWmsNumber
            // 
            this.txtWmsNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWmsNumber.Location = new System.Drawing.Point(2, 68);
            this.txtWmsNumber.Name = "txtWmsNumber";
            this.txtWmsNumber.Size = new System.Drawing.Size(181, 20);
            this.txtWmsNumber.TabIndex = 27;
            // 
            // lblWmsNumber
            // 
            this.lblWmsNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWmsNumber.Location = new System.Drawing.Point(2, 45);
            this.lblWmsNumber.Name = "lblWmsNumber";
            this.lblWmsNumber.Padding = new System.Windows.Forms.Padding(5);
            this.lblWmsNumber.Size = new System.Drawing.Size(77, 23);
            this.lblWmsNumber.TabIndex = 22;
            this.lblWmsNumber.Text = "WMS številka:";
            // 
            // cbDocumentType
            // 
            this.cbDocumentType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbDocumentType.Location = new System.Drawing.Point(2, 25);
            this.cbDocumentType.Name = "cbDocumentType";
            this.cbDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDocumentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbDocumentType.Size = new System.Drawing.Size(181, 20);
            this.cbDocumentType.TabIndex = 21;
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDocumentType.Location = new System.Drawing.Point(2, 2);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Padding = new System.Windows.Forms.Padding(5);
            this.lblDocumentType.Size = new System.Drawing.Size(62, 23);
            this.lblDocumentType.TabIndex = 20;
            this.lblDocumentType.Text = "Dokument:";
            // 
            // groupFilterDocumentType
            // 
            this.groupFilterDocumentType.ControlContainer = this.navBarGroupControlContainer6;
            this.groupFilterDocumentType.Expanded = true;
            this.groupFilterDocumentType.GroupClientHeight = 314;
            this.groupFilterDocumentType.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterDocumentType.Name = "groupFilterDocumentType";
            this.groupFilterDocumentType.Caption = "Filter tipa dokumentov";
            // 
            // groupFilterProduct
            // 
            this.groupFilterProduct.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterProduct.GroupClientHeight = 228;
            this.groupFilterProduct.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterProduct.Name = "groupFilterProduct";
            this.groupFilterProduct.Caption = "Filter artiklov";
            // 
            // groupFilterCustomer
            // 
            this.groupFilterCustomer.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterCustomer.GroupClientHeight = 101;
            this.groupFilterCustomer.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterCustomer.Name = "groupFilterCustomer";
            this.groupFilterCustomer.Caption = "Filter strank";
            // 
            // groupFilterProductCategory
            // 
            this.groupFilterProductCategory.ControlContainer = this.navBarGroupControlContainer3;
            this.groupFilterProductCategory.GroupClientHeight = 100;
            this.groupFilterProductCategory.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterProductCategory.Name = "groupFilterProductCategory";
            this.groupFilterProductCategory.Caption = "Filter kategorij artikla";
            // 
            // groupFilterWarehouse
            // 
            this.groupFilterWarehouse.ControlContainer = this.navBarGroupControlContainer5;
            this.groupFilterWarehouse.GroupClientHeight = 106;
            this.groupFilterWarehouse.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterWarehouse.Name = "groupFilterWarehouse";
            this.groupFilterWarehouse.Caption = "Filter skladišč";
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
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.comboBoxEdit1);
            this.panelControl10.Controls.Add(this.labelControl1);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl10.Location = new System.Drawing.Point(0, 0);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(185, 55);
            this.panelControl10.TabIndex = 6;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit1.Location = new System.Drawing.Point(2, 25);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(181, 20);
            this.comboBoxEdit1.TabIndex = 21;
            // 
            // labelControl1
            // 
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(5);
            this.labelControl1.Size = new System.Drawing.Size(62, 23);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "Dokument:";
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.comboBoxEdit2);
            this.panelControl11.Controls.Add(this.labelControl2);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Location = new System.Drawing.Point(0, 0);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(185, 55);
            this.panelControl11.TabIndex = 7;
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit2.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit2.Location = new System.Drawing.Point(2, 25);
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit2.Size = new System.Drawing.Size(181, 20);
            this.comboBoxEdit2.TabIndex = 21;
            // 
            // labelControl2
            // 
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.Location = new System.Drawing.Point(2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(5);
            this.labelControl2.Size = new System.Drawing.Size(62, 23);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Dokument:";
            // 
            // ViewDocuments
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 710);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "ViewDocuments";
            this.Text = "ViewDocuments";
            this.Activated += new System.EventHandler(this.ViewDocuments_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewDocuments_FormClosing);
            this.Load += new System.EventHandler(this.ViewDocuments_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentHeadBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCategory2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCategory1.Properties)).EndInit();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerCode.Properties)).EndInit();
            this.navBarGroupControlContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).EndInit();
            this.navBarGroupControlContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceDocumentMarkedAsExported.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCreatedPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeliveryErrorOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCourierPackageNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWmsNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.panelControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProduct;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbProductType;
        private DevExpress.XtraEditors.LabelControl lblProductType;
        private DevExpress.XtraEditors.TextEdit txtProductSerial;
        private DevExpress.XtraEditors.LabelControl lblProductSerial;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.TextEdit txtProductCode;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private DevExpress.XtraEditors.LabelControl lblCustomerCode;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.ButtonEdit txtProductCategory2;
        private DevExpress.XtraEditors.LabelControl lblProductCategory2;
        private DevExpress.XtraEditors.ButtonEdit txtProductCategory1;
        private DevExpress.XtraEditors.LabelControl lblProductCategory1;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterCustomer;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProductCategory;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.GridControl gcViewDocuments;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.TextEdit txtCustomerCode;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterDocumentType;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterWarehouse;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.TextEdit txtWarehouseName;
        private DevExpress.XtraEditors.LabelControl lblWarehouseName;
        private DevExpress.XtraEditors.TextEdit txtWarehouseCode;
        private DevExpress.XtraEditors.LabelControl lblWarehouseCode;
        private DevExpress.XtraEditors.DateEdit dateCreatedPicker;
        private DevExpress.XtraEditors.LabelControl lblDateCreated;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit cbDocumentType;
        private DevExpress.XtraEditors.LabelControl lblDocumentType;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewDocuments;
        private System.Windows.Forms.BindingSource documentHeadBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.TextEdit txtProductBarcode;
        private DevExpress.XtraEditors.LabelControl lblProductBarcode;
        private DevExpress.XtraEditors.TextEdit txtCourierPackageNumber;
        private DevExpress.XtraEditors.LabelControl lblCourierPackageNumber;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtErpNumber;
        private DevExpress.XtraEditors.LabelControl lblErpNumber;
        private DevExpress.XtraEditors.TextEdit txtWmsNumber;
        private DevExpress.XtraEditors.LabelControl lblWmsNumber;
        private DevExpress.XtraEditors.ComboBoxEdit cbProductStatus;
        private DevExpress.XtraEditors.LabelControl lblProductStatus;
        private DevExpress.XtraEditors.CheckEdit ceDocumentMarkedAsExported;
        private DevExpress.XtraEditors.CheckEdit ceDeliveryErrorOnly;
    }
}
