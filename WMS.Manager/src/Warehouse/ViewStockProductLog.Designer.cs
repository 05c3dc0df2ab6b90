namespace WMS.Manager.Warehouse
{
    partial class ViewStockProductLog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewStockProductLog));
            this.navbarImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.navbarImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.gcViewStock = new DevExpress.XtraGrid.GridControl();
            this.gvViewStock = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterProduct = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarcode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductSerial = new DevExpress.XtraEditors.TextEdit();
            this.lblProductSerial = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txtDestinationLocationName = new DevExpress.XtraEditors.TextEdit();
            this.lblDestinationLocationName = new DevExpress.XtraEditors.LabelControl();
            this.txtDestinationLocationCodeTo = new DevExpress.XtraEditors.TextEdit();
            this.lblDestinationLocationCodeTo = new DevExpress.XtraEditors.LabelControl();
            this.txtDestinationLocationCodeFrom = new DevExpress.XtraEditors.TextEdit();
            this.lblDestinationLocationCodeFrom = new DevExpress.XtraEditors.LabelControl();
            this.txtSourceLocationName = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceLocationName = new DevExpress.XtraEditors.LabelControl();
            this.txtSourceLocationCodeTo = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceLocationCodeTo = new DevExpress.XtraEditors.LabelControl();
            this.txtSourceLocationCodeFrom = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceLocationCodeFrom = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.rgMoveType = new DevExpress.XtraEditors.RadioGroup();
            this.lblMoveType = new DevExpress.XtraEditors.LabelControl();
            this.deDateTo = new DevExpress.XtraEditors.DateEdit();
            this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
            this.deDateFrom = new DevExpress.XtraEditors.DateEdit();
            this.lblDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.txtDestinationWarehouseName = new DevExpress.XtraEditors.TextEdit();
            this.lblDestinationWarehouseName = new DevExpress.XtraEditors.LabelControl();
            this.txtDestinationWarehouseCodeTo = new DevExpress.XtraEditors.TextEdit();
            this.lblDestinationWarehouseCodeTo = new DevExpress.XtraEditors.LabelControl();
            this.txtDestinationWarehouseCodeFrom = new DevExpress.XtraEditors.TextEdit();
            this.lblDestinationWarehouseCodeFrom = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.txtWarehouseName = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouseName = new DevExpress.XtraEditors.LabelControl();
            this.txtWarehouseCodeTo = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouseCodeTo = new DevExpress.XtraEditors.LabelControl();
            this.txtWarehouseCodeFrom = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouseCodeFrom = new DevExpress.XtraEditors.LabelControl();
            this.groupFilterGeneral = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupFilterLocation = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupFilterWarehouse = new DevExpress.XtraNavBar.NavBarGroup();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewStock)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationLocationName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationLocationCodeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationLocationCodeFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceLocationName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceLocationCodeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceLocationCodeFrom.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgMoveType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateFrom.Properties)).BeginInit();
            this.navBarGroupControlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationWarehouseCodeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationWarehouseCodeFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCodeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCodeFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // navbarImageCollectionLarge
            // 
            this.navbarImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollectionLarge.ImageStream")));
            this.navbarImageCollectionLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.navbarImageCollectionLarge.Images.SetKeyName(0, "Mail_16x16.png");
            this.navbarImageCollectionLarge.Images.SetKeyName(1, "Organizer_16x16.png");
            // 
            // navbarImageCollection
            // 
            this.navbarImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollection.ImageStream")));
            this.navbarImageCollection.TransparentColor = System.Drawing.Color.Transparent;
            this.navbarImageCollection.Images.SetKeyName(0, "Inbox_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(1, "Outbox_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(2, "Drafts_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(3, "Trash_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(4, "Calendar_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(5, "Tasks_16x16.png");
            // 
            // gcViewStock
            // 
            this.gcViewStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewStock.Location = new System.Drawing.Point(0, 0);
            this.gcViewStock.MainView = this.gvViewStock;
            this.gcViewStock.Name = "gcViewStock";
            this.gcViewStock.Size = new System.Drawing.Size(828, 846);
            this.gcViewStock.TabIndex = 0;
            this.gcViewStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewStock,
            this.gridView1});
            // 
            // gvViewStock
            // 
            this.gvViewStock.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvViewStock.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gvViewStock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvViewStock.GridControl = this.gcViewStock;
            this.gvViewStock.Name = "gvViewStock";
            this.gvViewStock.OptionsBehavior.Editable = false;
            this.gvViewStock.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewStock.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewStock.OptionsSelection.MultiSelect = true;
            this.gvViewStock.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvViewStock.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewStock.OptionsView.EnableAppearanceOddRow = true;
            this.gvViewStock.OptionsView.ShowAutoFilterRow = true;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcViewStock;
            this.gridView1.Name = "gridView1";
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl7);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewStock);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1043, 858);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 0;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterProduct;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterGeneral,
            this.groupFilterProduct,
            this.groupFilterLocation,
            this.groupFilterWarehouse});
            this.navBarFilter.Location = new System.Drawing.Point(0, 152);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 694);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterProduct
            // 
            this.groupFilterProduct.Caption = "Filter artiklov";
            this.groupFilterProduct.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterProduct.Expanded = true;
            this.groupFilterProduct.GroupClientHeight = 185;
            this.groupFilterProduct.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterProduct.Name = "groupFilterProduct";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(193, 185);
            this.navBarGroupControlContainer1.TabIndex = 5;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txtBarcode);
            this.panelControl1.Controls.Add(this.lblBarcode);
            this.panelControl1.Controls.Add(this.txtProductSerial);
            this.panelControl1.Controls.Add(this.lblProductSerial);
            this.panelControl1.Controls.Add(this.txtProductName);
            this.panelControl1.Controls.Add(this.lblProductName);
            this.panelControl1.Controls.Add(this.txtProductCode);
            this.panelControl1.Controls.Add(this.lblProductCode);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(193, 185);
            this.panelControl1.TabIndex = 1;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBarcode.Location = new System.Drawing.Point(2, 154);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(189, 20);
            this.txtBarcode.TabIndex = 13;
            // 
            // lblBarcode
            // 
            this.lblBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBarcode.Location = new System.Drawing.Point(2, 131);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Padding = new System.Windows.Forms.Padding(5);
            this.lblBarcode.Size = new System.Drawing.Size(67, 23);
            this.lblBarcode.TabIndex = 12;
            this.lblBarcode.Text = "Črtna koda:";
            // 
            // txtProductSerial
            // 
            this.txtProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductSerial.Location = new System.Drawing.Point(2, 111);
            this.txtProductSerial.Name = "txtProductSerial";
            this.txtProductSerial.Size = new System.Drawing.Size(189, 20);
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
            this.txtProductName.Size = new System.Drawing.Size(189, 20);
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
            this.txtProductCode.Size = new System.Drawing.Size(189, 20);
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
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(185, 266);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.txtDestinationLocationName);
            this.panelControl2.Controls.Add(this.lblDestinationLocationName);
            this.panelControl2.Controls.Add(this.txtDestinationLocationCodeTo);
            this.panelControl2.Controls.Add(this.lblDestinationLocationCodeTo);
            this.panelControl2.Controls.Add(this.txtDestinationLocationCodeFrom);
            this.panelControl2.Controls.Add(this.lblDestinationLocationCodeFrom);
            this.panelControl2.Controls.Add(this.txtSourceLocationName);
            this.panelControl2.Controls.Add(this.lblSourceLocationName);
            this.panelControl2.Controls.Add(this.txtSourceLocationCodeTo);
            this.panelControl2.Controls.Add(this.lblSourceLocationCodeTo);
            this.panelControl2.Controls.Add(this.txtSourceLocationCodeFrom);
            this.panelControl2.Controls.Add(this.lblSourceLocationCodeFrom);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(185, 266);
            this.panelControl2.TabIndex = 0;
            // 
            // txtDestinationLocationName
            // 
            this.txtDestinationLocationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDestinationLocationName.Location = new System.Drawing.Point(2, 240);
            this.txtDestinationLocationName.Name = "txtDestinationLocationName";
            this.txtDestinationLocationName.Size = new System.Drawing.Size(181, 20);
            this.txtDestinationLocationName.TabIndex = 8;
            // 
            // lblDestinationLocationName
            // 
            this.lblDestinationLocationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDestinationLocationName.Location = new System.Drawing.Point(2, 217);
            this.lblDestinationLocationName.Name = "lblDestinationLocationName";
            this.lblDestinationLocationName.Padding = new System.Windows.Forms.Padding(5);
            this.lblDestinationLocationName.Size = new System.Drawing.Size(105, 23);
            this.lblDestinationLocationName.TabIndex = 10;
            this.lblDestinationLocationName.Text = "Naziv ciljne lokacije:";
            // 
            // txtDestinationLocationCodeTo
            // 
            this.txtDestinationLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDestinationLocationCodeTo.Location = new System.Drawing.Point(2, 197);
            this.txtDestinationLocationCodeTo.Name = "txtDestinationLocationCodeTo";
            this.txtDestinationLocationCodeTo.Size = new System.Drawing.Size(181, 20);
            this.txtDestinationLocationCodeTo.TabIndex = 7;
            // 
            // lblDestinationLocationCodeTo
            // 
            this.lblDestinationLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDestinationLocationCodeTo.Location = new System.Drawing.Point(2, 174);
            this.lblDestinationLocationCodeTo.Name = "lblDestinationLocationCodeTo";
            this.lblDestinationLocationCodeTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblDestinationLocationCodeTo.Size = new System.Drawing.Size(124, 23);
            this.lblDestinationLocationCodeTo.TabIndex = 9;
            this.lblDestinationLocationCodeTo.Text = "Šifra ciljne lokacije (do):";
            // 
            // txtDestinationLocationCodeFrom
            // 
            this.txtDestinationLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDestinationLocationCodeFrom.Location = new System.Drawing.Point(2, 154);
            this.txtDestinationLocationCodeFrom.Name = "txtDestinationLocationCodeFrom";
            this.txtDestinationLocationCodeFrom.Size = new System.Drawing.Size(181, 20);
            this.txtDestinationLocationCodeFrom.TabIndex = 5;
            // 
            // lblDestinationLocationCodeFrom
            // 
            this.lblDestinationLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDestinationLocationCodeFrom.Location = new System.Drawing.Point(2, 131);
            this.lblDestinationLocationCodeFrom.Name = "lblDestinationLocationCodeFrom";
            this.lblDestinationLocationCodeFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblDestinationLocationCodeFrom.Size = new System.Drawing.Size(124, 23);
            this.lblDestinationLocationCodeFrom.TabIndex = 6;
            this.lblDestinationLocationCodeFrom.Text = "Šifra ciljne lokacije (od):";
            // 
            // txtSourceLocationName
            // 
            this.txtSourceLocationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSourceLocationName.Location = new System.Drawing.Point(2, 111);
            this.txtSourceLocationName.Name = "txtSourceLocationName";
            this.txtSourceLocationName.Size = new System.Drawing.Size(181, 20);
            this.txtSourceLocationName.TabIndex = 2;
            this.txtSourceLocationName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // lblSourceLocationName
            // 
            this.lblSourceLocationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSourceLocationName.Location = new System.Drawing.Point(2, 88);
            this.lblSourceLocationName.Name = "lblSourceLocationName";
            this.lblSourceLocationName.Padding = new System.Windows.Forms.Padding(5);
            this.lblSourceLocationName.Size = new System.Drawing.Size(116, 23);
            this.lblSourceLocationName.TabIndex = 4;
            this.lblSourceLocationName.Text = "Naziv izvorne lokacije:";
            // 
            // txtSourceLocationCodeTo
            // 
            this.txtSourceLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSourceLocationCodeTo.Location = new System.Drawing.Point(2, 68);
            this.txtSourceLocationCodeTo.Name = "txtSourceLocationCodeTo";
            this.txtSourceLocationCodeTo.Size = new System.Drawing.Size(181, 20);
            this.txtSourceLocationCodeTo.TabIndex = 1;
            this.txtSourceLocationCodeTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // lblSourceLocationCodeTo
            // 
            this.lblSourceLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSourceLocationCodeTo.Location = new System.Drawing.Point(2, 45);
            this.lblSourceLocationCodeTo.Name = "lblSourceLocationCodeTo";
            this.lblSourceLocationCodeTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblSourceLocationCodeTo.Size = new System.Drawing.Size(135, 23);
            this.lblSourceLocationCodeTo.TabIndex = 2;
            this.lblSourceLocationCodeTo.Text = "Šifra izvorne lokacije (do):";
            // 
            // txtSourceLocationCodeFrom
            // 
            this.txtSourceLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSourceLocationCodeFrom.Location = new System.Drawing.Point(2, 25);
            this.txtSourceLocationCodeFrom.Name = "txtSourceLocationCodeFrom";
            this.txtSourceLocationCodeFrom.Size = new System.Drawing.Size(181, 20);
            this.txtSourceLocationCodeFrom.TabIndex = 0;
            this.txtSourceLocationCodeFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // lblSourceLocationCodeFrom
            // 
            this.lblSourceLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSourceLocationCodeFrom.Location = new System.Drawing.Point(2, 2);
            this.lblSourceLocationCodeFrom.Name = "lblSourceLocationCodeFrom";
            this.lblSourceLocationCodeFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblSourceLocationCodeFrom.Size = new System.Drawing.Size(135, 23);
            this.lblSourceLocationCodeFrom.TabIndex = 0;
            this.lblSourceLocationCodeFrom.Text = "Šifra izvorne lokacije (od):";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.panelControl3);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(193, 218);
            this.navBarGroupControlContainer3.TabIndex = 4;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.rgMoveType);
            this.panelControl3.Controls.Add(this.lblMoveType);
            this.panelControl3.Controls.Add(this.deDateTo);
            this.panelControl3.Controls.Add(this.lblDateTo);
            this.panelControl3.Controls.Add(this.deDateFrom);
            this.panelControl3.Controls.Add(this.lblDateFrom);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(193, 218);
            this.panelControl3.TabIndex = 1;
            // 
            // rgMoveType
            // 
            this.rgMoveType.Dock = System.Windows.Forms.DockStyle.Top;
            this.rgMoveType.Location = new System.Drawing.Point(2, 111);
            this.rgMoveType.Name = "rgMoveType";
            this.rgMoveType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Vsi"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Prevzemi"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "Izdaje"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(3)), "Medlokacijski premiki"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(4)), "Medskladiščni premik")});
            this.rgMoveType.Size = new System.Drawing.Size(189, 92);
            this.rgMoveType.TabIndex = 1;
            this.rgMoveType.EditValueChanged += new System.EventHandler(this.rgMoveType_EditValueChanged);
            // 
            // lblMoveType
            // 
            this.lblMoveType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMoveType.Location = new System.Drawing.Point(2, 88);
            this.lblMoveType.Name = "lblMoveType";
            this.lblMoveType.Padding = new System.Windows.Forms.Padding(5);
            this.lblMoveType.Size = new System.Drawing.Size(97, 23);
            this.lblMoveType.TabIndex = 4;
            this.lblMoveType.Text = "Vrsta spremembe:";
            // 
            // deDateTo
            // 
            this.deDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.deDateTo.EditValue = null;
            this.deDateTo.Location = new System.Drawing.Point(2, 68);
            this.deDateTo.Name = "deDateTo";
            this.deDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateTo.Properties.DisplayFormat.FormatString = "";
            this.deDateTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateTo.Properties.EditFormat.FormatString = "";
            this.deDateTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateTo.Properties.Mask.BeepOnError = true;
            this.deDateTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deDateTo.Size = new System.Drawing.Size(189, 20);
            this.deDateTo.TabIndex = 2;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateTo.Location = new System.Drawing.Point(2, 45);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateTo.Size = new System.Drawing.Size(60, 23);
            this.lblDateTo.TabIndex = 2;
            this.lblDateTo.Text = "Datum do:";
            // 
            // deDateFrom
            // 
            this.deDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.deDateFrom.EditValue = null;
            this.deDateFrom.Location = new System.Drawing.Point(2, 25);
            this.deDateFrom.Name = "deDateFrom";
            this.deDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateFrom.Properties.DisplayFormat.FormatString = "";
            this.deDateFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateFrom.Properties.EditFormat.FormatString = "";
            this.deDateFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateFrom.Properties.Mask.BeepOnError = true;
            this.deDateFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deDateFrom.Size = new System.Drawing.Size(189, 20);
            this.deDateFrom.TabIndex = 0;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDateFrom.Location = new System.Drawing.Point(2, 2);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblDateFrom.Size = new System.Drawing.Size(60, 23);
            this.lblDateFrom.TabIndex = 0;
            this.lblDateFrom.Text = "Datum od:";
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer4.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer4.Controls.Add(this.panelControl6);
            this.navBarGroupControlContainer4.Controls.Add(this.panelControl5);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(193, 285);
            this.navBarGroupControlContainer4.TabIndex = 6;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.txtDestinationWarehouseName);
            this.panelControl6.Controls.Add(this.lblDestinationWarehouseName);
            this.panelControl6.Controls.Add(this.txtDestinationWarehouseCodeTo);
            this.panelControl6.Controls.Add(this.lblDestinationWarehouseCodeTo);
            this.panelControl6.Controls.Add(this.txtDestinationWarehouseCodeFrom);
            this.panelControl6.Controls.Add(this.lblDestinationWarehouseCodeFrom);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(0, 140);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(193, 138);
            this.panelControl6.TabIndex = 17;
            // 
            // txtDestinationWarehouseName
            // 
            this.txtDestinationWarehouseName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDestinationWarehouseName.Location = new System.Drawing.Point(2, 111);
            this.txtDestinationWarehouseName.Name = "txtDestinationWarehouseName";
            this.txtDestinationWarehouseName.Size = new System.Drawing.Size(189, 20);
            this.txtDestinationWarehouseName.TabIndex = 13;
            // 
            // lblDestinationWarehouseName
            // 
            this.lblDestinationWarehouseName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDestinationWarehouseName.Location = new System.Drawing.Point(2, 88);
            this.lblDestinationWarehouseName.Name = "lblDestinationWarehouseName";
            this.lblDestinationWarehouseName.Padding = new System.Windows.Forms.Padding(5);
            this.lblDestinationWarehouseName.Size = new System.Drawing.Size(124, 23);
            this.lblDestinationWarehouseName.TabIndex = 16;
            this.lblDestinationWarehouseName.Text = "Naziv ciljnega skladišča:";
            // 
            // txtDestinationWarehouseCodeTo
            // 
            this.txtDestinationWarehouseCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDestinationWarehouseCodeTo.Location = new System.Drawing.Point(2, 68);
            this.txtDestinationWarehouseCodeTo.Name = "txtDestinationWarehouseCodeTo";
            this.txtDestinationWarehouseCodeTo.Size = new System.Drawing.Size(189, 20);
            this.txtDestinationWarehouseCodeTo.TabIndex = 14;
            // 
            // lblDestinationWarehouseCodeTo
            // 
            this.lblDestinationWarehouseCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDestinationWarehouseCodeTo.Location = new System.Drawing.Point(2, 45);
            this.lblDestinationWarehouseCodeTo.Name = "lblDestinationWarehouseCodeTo";
            this.lblDestinationWarehouseCodeTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblDestinationWarehouseCodeTo.Size = new System.Drawing.Size(143, 23);
            this.lblDestinationWarehouseCodeTo.TabIndex = 15;
            this.lblDestinationWarehouseCodeTo.Text = "Šifra ciljnega skladišča (do):";
            // 
            // txtDestinationWarehouseCodeFrom
            // 
            this.txtDestinationWarehouseCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDestinationWarehouseCodeFrom.Location = new System.Drawing.Point(2, 25);
            this.txtDestinationWarehouseCodeFrom.Name = "txtDestinationWarehouseCodeFrom";
            this.txtDestinationWarehouseCodeFrom.Size = new System.Drawing.Size(189, 20);
            this.txtDestinationWarehouseCodeFrom.TabIndex = 11;
            // 
            // lblDestinationWarehouseCodeFrom
            // 
            this.lblDestinationWarehouseCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDestinationWarehouseCodeFrom.Location = new System.Drawing.Point(2, 2);
            this.lblDestinationWarehouseCodeFrom.Name = "lblDestinationWarehouseCodeFrom";
            this.lblDestinationWarehouseCodeFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblDestinationWarehouseCodeFrom.Size = new System.Drawing.Size(143, 23);
            this.lblDestinationWarehouseCodeFrom.TabIndex = 12;
            this.lblDestinationWarehouseCodeFrom.Text = "Šifra ciljnega skladišča (od):";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.txtWarehouseName);
            this.panelControl5.Controls.Add(this.lblWarehouseName);
            this.panelControl5.Controls.Add(this.txtWarehouseCodeTo);
            this.panelControl5.Controls.Add(this.lblWarehouseCodeTo);
            this.panelControl5.Controls.Add(this.txtWarehouseCodeFrom);
            this.panelControl5.Controls.Add(this.lblWarehouseCodeFrom);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(193, 140);
            this.panelControl5.TabIndex = 0;
            // 
            // txtWarehouseName
            // 
            this.txtWarehouseName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseName.Location = new System.Drawing.Point(2, 111);
            this.txtWarehouseName.Name = "txtWarehouseName";
            this.txtWarehouseName.Size = new System.Drawing.Size(189, 20);
            this.txtWarehouseName.TabIndex = 7;
            // 
            // lblWarehouseName
            // 
            this.lblWarehouseName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseName.Location = new System.Drawing.Point(2, 88);
            this.lblWarehouseName.Name = "lblWarehouseName";
            this.lblWarehouseName.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseName.Size = new System.Drawing.Size(85, 23);
            this.lblWarehouseName.TabIndex = 10;
            this.lblWarehouseName.Text = "Naziv skladišča:";
            // 
            // txtWarehouseCodeTo
            // 
            this.txtWarehouseCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseCodeTo.Location = new System.Drawing.Point(2, 68);
            this.txtWarehouseCodeTo.Name = "txtWarehouseCodeTo";
            this.txtWarehouseCodeTo.Size = new System.Drawing.Size(189, 20);
            this.txtWarehouseCodeTo.TabIndex = 8;
            // 
            // lblWarehouseCodeTo
            // 
            this.lblWarehouseCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseCodeTo.Location = new System.Drawing.Point(2, 45);
            this.lblWarehouseCodeTo.Name = "lblWarehouseCodeTo";
            this.lblWarehouseCodeTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseCodeTo.Size = new System.Drawing.Size(104, 23);
            this.lblWarehouseCodeTo.TabIndex = 9;
            this.lblWarehouseCodeTo.Text = "Šifra skladišča (do):";
            // 
            // txtWarehouseCodeFrom
            // 
            this.txtWarehouseCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseCodeFrom.Location = new System.Drawing.Point(2, 25);
            this.txtWarehouseCodeFrom.Name = "txtWarehouseCodeFrom";
            this.txtWarehouseCodeFrom.Size = new System.Drawing.Size(189, 20);
            this.txtWarehouseCodeFrom.TabIndex = 5;
            // 
            // lblWarehouseCodeFrom
            // 
            this.lblWarehouseCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseCodeFrom.Location = new System.Drawing.Point(2, 2);
            this.lblWarehouseCodeFrom.Name = "lblWarehouseCodeFrom";
            this.lblWarehouseCodeFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseCodeFrom.Size = new System.Drawing.Size(104, 23);
            this.lblWarehouseCodeFrom.TabIndex = 6;
            this.lblWarehouseCodeFrom.Text = "Šifra skladišča (od):";
            // 
            // groupFilterGeneral
            // 
            this.groupFilterGeneral.Caption = "Filter lastnosti";
            this.groupFilterGeneral.ControlContainer = this.navBarGroupControlContainer3;
            this.groupFilterGeneral.Expanded = true;
            this.groupFilterGeneral.GroupClientHeight = 218;
            this.groupFilterGeneral.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterGeneral.Name = "groupFilterGeneral";
            // 
            // groupFilterLocation
            // 
            this.groupFilterLocation.Caption = "Filter lokacij";
            this.groupFilterLocation.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterLocation.GroupClientHeight = 270;
            this.groupFilterLocation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterLocation.Name = "groupFilterLocation";
            // 
            // groupFilterWarehouse
            // 
            this.groupFilterWarehouse.Caption = "Filter skladišč";
            this.groupFilterWarehouse.ControlContainer = this.navBarGroupControlContainer4;
            this.groupFilterWarehouse.Expanded = true;
            this.groupFilterWarehouse.GroupClientHeight = 285;
            this.groupFilterWarehouse.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterWarehouse.Name = "groupFilterWarehouse";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl7.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 102);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(193, 50);
            this.panelControl7.TabIndex = 5;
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
            this.btnFilter.Click += new System.EventHandler(this.confirmSQLFilterBtn_Click);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Filter artiklov";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 148;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // ViewStockProductLog
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1043, 858);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "ViewStockProductLog";
            this.Text = "Zaloga";
            this.Activated += new System.EventHandler(this.ViewStockProductLog_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewStockProductLog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewStock)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationLocationName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationLocationCodeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationLocationCodeFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceLocationName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceLocationCodeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceLocationCodeFrom.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgMoveType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateFrom.Properties)).EndInit();
            this.navBarGroupControlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationWarehouseCodeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationWarehouseCodeFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCodeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCodeFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gcViewStock;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewStock;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProduct;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtSourceLocationName;
        private DevExpress.XtraEditors.LabelControl lblSourceLocationName;
        private DevExpress.XtraEditors.TextEdit txtSourceLocationCodeTo;
        private DevExpress.XtraEditors.LabelControl lblSourceLocationCodeTo;
        private DevExpress.XtraEditors.TextEdit txtSourceLocationCodeFrom;
        private DevExpress.XtraEditors.LabelControl lblSourceLocationCodeFrom;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterLocation;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterGeneral;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.RadioGroup rgMoveType;
        private DevExpress.XtraEditors.LabelControl lblMoveType;
        private DevExpress.XtraEditors.DateEdit deDateTo;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.DateEdit deDateFrom;
        private DevExpress.XtraEditors.LabelControl lblDateFrom;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtProductSerial;
        private DevExpress.XtraEditors.LabelControl lblProductSerial;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.TextEdit txtProductCode;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.TextEdit txtDestinationLocationName;
        private DevExpress.XtraEditors.LabelControl lblDestinationLocationName;
        private DevExpress.XtraEditors.TextEdit txtDestinationLocationCodeTo;
        private DevExpress.XtraEditors.LabelControl lblDestinationLocationCodeTo;
        private DevExpress.XtraEditors.TextEdit txtDestinationLocationCodeFrom;
        private DevExpress.XtraEditors.LabelControl lblDestinationLocationCodeFrom;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.TextEdit txtWarehouseName;
        private DevExpress.XtraEditors.LabelControl lblWarehouseName;
        private DevExpress.XtraEditors.TextEdit txtWarehouseCodeTo;
        private DevExpress.XtraEditors.LabelControl lblWarehouseCodeTo;
        private DevExpress.XtraEditors.TextEdit txtWarehouseCodeFrom;
        private DevExpress.XtraEditors.LabelControl lblWarehouseCodeFrom;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterWarehouse;
        private DevExpress.XtraEditors.TextEdit txtDestinationWarehouseName;
        private DevExpress.XtraEditors.LabelControl lblDestinationWarehouseName;
        private DevExpress.XtraEditors.TextEdit txtDestinationWarehouseCodeTo;
        private DevExpress.XtraEditors.LabelControl lblDestinationWarehouseCodeTo;
        private DevExpress.XtraEditors.TextEdit txtDestinationWarehouseCodeFrom;
        private DevExpress.XtraEditors.LabelControl lblDestinationWarehouseCodeFrom;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private DevExpress.XtraEditors.LabelControl lblBarcode;
    }
}
