namespace WMS.Manager.Warehouse
{
    partial class ViewStock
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewStock));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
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
            this.cbProductType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProductType = new DevExpress.XtraEditors.LabelControl();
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
            this.txtWarehouseCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblWarehouseCode = new DevExpress.XtraEditors.LabelControl();
            this.txtLocationName = new DevExpress.XtraEditors.TextEdit();
            this.lblLocationName = new DevExpress.XtraEditors.LabelControl();
            this.txtLocationCodeTo = new DevExpress.XtraEditors.ButtonEdit();
            this.lblLocationCodeTo = new DevExpress.XtraEditors.LabelControl();
            this.txtLocationCodeFrom = new DevExpress.XtraEditors.ButtonEdit();
            this.lblLocationCodeFrom = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.txtCategory2 = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCategory2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCategory1 = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCategory1 = new DevExpress.XtraEditors.LabelControl();
            this.groupFilterLocation = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupFilterCategory = new DevExpress.XtraNavBar.NavBarGroup();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.showInactiveArticles = new DevExpress.XtraEditors.CheckEdit();
            this.ceShowWithZeroAmount = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeFrom.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showInactiveArticles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowWithZeroAmount.Properties)).BeginInit();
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
            this.navbarImageCollection.InsertGalleryImage("adateoccurring_16x16.png", "images/conditional%20formatting/adateoccurring_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/conditional%20formatting/adateoccurring_16x16.png"), 6);
            this.navbarImageCollection.Images.SetKeyName(6, "adateoccurring_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(7, "edittask_16x16.png");
            // 
            // gcViewStock
            // 
            this.gcViewStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewStock.Location = new System.Drawing.Point(0, 0);
            this.gcViewStock.MainView = this.gvViewStock;
            this.gcViewStock.Name = "gcViewStock";
            this.gcViewStock.Size = new System.Drawing.Size(890, 688);
            this.gcViewStock.TabIndex = 0;
            this.gcViewStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewStock,
            this.gridView1});
            // 
            // gvViewStock
            // 
            this.gvViewStock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            gridFormatRule1.Name = "Format0";
            gridFormatRule1.Rule = null;
            this.gvViewStock.FormatRules.Add(gridFormatRule1);
            this.gvViewStock.GridControl = this.gcViewStock;
            this.gvViewStock.Name = "gvViewStock";
            this.gvViewStock.OptionsBehavior.Editable = false;
            this.gvViewStock.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewStock.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewStock.OptionsSelection.MultiSelect = true;
            this.gvViewStock.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvViewStock.OptionsView.EnableAppearanceOddRow = true;
            this.gvViewStock.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvViewStock_PopupMenuShowing);
            this.gvViewStock.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvViewDocuments_CustomColumnDisplayText);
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
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl5);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewStock);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1100, 700);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 0;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterProduct;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterProduct,
            this.groupFilterLocation,
            this.groupFilterCategory});
            this.navBarFilter.Location = new System.Drawing.Point(0, 188);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 500);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterProduct
            // 
            this.groupFilterProduct.Caption = "Filter artiklov";
            this.groupFilterProduct.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterProduct.Expanded = true;
            this.groupFilterProduct.GroupClientHeight = 227;
            this.groupFilterProduct.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterProduct.Name = "groupFilterProduct";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(185, 223);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.cbProductType);
            this.panelControl1.Controls.Add(this.lblProductType);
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
            this.panelControl1.Size = new System.Drawing.Size(185, 223);
            this.panelControl1.TabIndex = 0;
            // 
            // cbProductType
            // 
            this.cbProductType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbProductType.Location = new System.Drawing.Point(2, 197);
            this.cbProductType.Name = "cbProductType";
            this.cbProductType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            // txtBarcode
            // 
            this.txtBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBarcode.Location = new System.Drawing.Point(2, 154);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(181, 20);
            this.txtBarcode.TabIndex = 11;
            // 
            // lblBarcode
            // 
            this.lblBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBarcode.Location = new System.Drawing.Point(2, 131);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Padding = new System.Windows.Forms.Padding(5);
            this.lblBarcode.Size = new System.Drawing.Size(67, 23);
            this.lblBarcode.TabIndex = 10;
            this.lblBarcode.Text = "Črtna koda:";
            // 
            // txtProductSerial
            // 
            this.txtProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductSerial.Location = new System.Drawing.Point(2, 111);
            this.txtProductSerial.Name = "txtProductSerial";
            this.txtProductSerial.Size = new System.Drawing.Size(181, 20);
            this.txtProductSerial.TabIndex = 1;
            this.txtProductSerial.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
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
            this.txtProductName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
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
            this.txtProductCode.Size = new System.Drawing.Size(181, 20);
            this.txtProductCode.TabIndex = 0;
            this.txtProductCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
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
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(185, 184);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.txtWarehouseCode);
            this.panelControl2.Controls.Add(this.lblWarehouseCode);
            this.panelControl2.Controls.Add(this.txtLocationName);
            this.panelControl2.Controls.Add(this.lblLocationName);
            this.panelControl2.Controls.Add(this.txtLocationCodeTo);
            this.panelControl2.Controls.Add(this.lblLocationCodeTo);
            this.panelControl2.Controls.Add(this.txtLocationCodeFrom);
            this.panelControl2.Controls.Add(this.lblLocationCodeFrom);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(185, 184);
            this.panelControl2.TabIndex = 0;
            // 
            // txtWarehouseCode
            // 
            this.txtWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseCode.Location = new System.Drawing.Point(2, 154);
            this.txtWarehouseCode.Name = "txtWarehouseCode";
            this.txtWarehouseCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtWarehouseCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.txtWarehouseCode.Size = new System.Drawing.Size(181, 20);
            this.txtWarehouseCode.TabIndex = 5;
            this.txtWarehouseCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWarehouseSearch_ButtonClick);
            // 
            // lblWarehouseCode
            // 
            this.lblWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseCode.Location = new System.Drawing.Point(2, 131);
            this.lblWarehouseCode.Name = "lblWarehouseCode";
            this.lblWarehouseCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseCode.Size = new System.Drawing.Size(57, 23);
            this.lblWarehouseCode.TabIndex = 6;
            this.lblWarehouseCode.Text = "Skladišče:";
            // 
            // txtLocationName
            // 
            this.txtLocationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLocationName.Location = new System.Drawing.Point(2, 111);
            this.txtLocationName.Name = "txtLocationName";
            this.txtLocationName.Size = new System.Drawing.Size(181, 20);
            this.txtLocationName.TabIndex = 2;
            this.txtLocationName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // lblLocationName
            // 
            this.lblLocationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocationName.Location = new System.Drawing.Point(2, 88);
            this.lblLocationName.Name = "lblLocationName";
            this.lblLocationName.Padding = new System.Windows.Forms.Padding(5);
            this.lblLocationName.Size = new System.Drawing.Size(78, 23);
            this.lblLocationName.TabIndex = 4;
            this.lblLocationName.Text = "Naziv lokacije:";
            // 
            // txtLocationCodeTo
            // 
            this.txtLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLocationCodeTo.Location = new System.Drawing.Point(2, 68);
            this.txtLocationCodeTo.Name = "txtLocationCodeTo";
            this.txtLocationCodeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtLocationCodeTo.Size = new System.Drawing.Size(181, 20);
            this.txtLocationCodeTo.TabIndex = 1;
            this.txtLocationCodeTo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtLocationCodeTo_ButtonClick);
            this.txtLocationCodeTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // lblLocationCodeTo
            // 
            this.lblLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocationCodeTo.Location = new System.Drawing.Point(2, 45);
            this.lblLocationCodeTo.Name = "lblLocationCodeTo";
            this.lblLocationCodeTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblLocationCodeTo.Size = new System.Drawing.Size(97, 23);
            this.lblLocationCodeTo.TabIndex = 2;
            this.lblLocationCodeTo.Text = "Šifra lokacije (do):";
            // 
            // txtLocationCodeFrom
            // 
            this.txtLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLocationCodeFrom.Location = new System.Drawing.Point(2, 25);
            this.txtLocationCodeFrom.Name = "txtLocationCodeFrom";
            this.txtLocationCodeFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtLocationCodeFrom.Size = new System.Drawing.Size(181, 20);
            this.txtLocationCodeFrom.TabIndex = 0;
            this.txtLocationCodeFrom.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtLocationCodeFrom_ButtonClick);
            this.txtLocationCodeFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // lblLocationCodeFrom
            // 
            this.lblLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocationCodeFrom.Location = new System.Drawing.Point(2, 2);
            this.lblLocationCodeFrom.Name = "lblLocationCodeFrom";
            this.lblLocationCodeFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblLocationCodeFrom.Size = new System.Drawing.Size(97, 23);
            this.lblLocationCodeFrom.TabIndex = 0;
            this.lblLocationCodeFrom.Text = "Šifra lokacije (od):";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.panelControl3);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(185, 99);
            this.navBarGroupControlContainer3.TabIndex = 4;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.txtCategory2);
            this.panelControl3.Controls.Add(this.lblCategory2);
            this.panelControl3.Controls.Add(this.txtCategory1);
            this.panelControl3.Controls.Add(this.lblCategory1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(185, 99);
            this.panelControl3.TabIndex = 1;
            // 
            // txtCategory2
            // 
            this.txtCategory2.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCategory2.Location = new System.Drawing.Point(2, 68);
            this.txtCategory2.Name = "txtCategory2";
            this.txtCategory2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtCategory2.Size = new System.Drawing.Size(181, 20);
            this.txtCategory2.TabIndex = 1;
            this.txtCategory2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtCategory_ButtonClick);
            this.txtCategory2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // lblCategory2
            // 
            this.lblCategory2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCategory2.Location = new System.Drawing.Point(2, 45);
            this.lblCategory2.Name = "lblCategory2";
            this.lblCategory2.Padding = new System.Windows.Forms.Padding(5);
            this.lblCategory2.Size = new System.Drawing.Size(72, 23);
            this.lblCategory2.TabIndex = 2;
            this.lblCategory2.Text = "Kategorija 2:";
            // 
            // txtCategory1
            // 
            this.txtCategory1.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCategory1.Location = new System.Drawing.Point(2, 25);
            this.txtCategory1.Name = "txtCategory1";
            this.txtCategory1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtCategory1.Size = new System.Drawing.Size(181, 20);
            this.txtCategory1.TabIndex = 0;
            this.txtCategory1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtCategory_ButtonClick);
            this.txtCategory1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // lblCategory1
            // 
            this.lblCategory1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCategory1.Location = new System.Drawing.Point(2, 2);
            this.lblCategory1.Name = "lblCategory1";
            this.lblCategory1.Padding = new System.Windows.Forms.Padding(5);
            this.lblCategory1.Size = new System.Drawing.Size(72, 23);
            this.lblCategory1.TabIndex = 0;
            this.lblCategory1.Text = "Kategorija 1:";
            // 
            // groupFilterLocation
            // 
            this.groupFilterLocation.Caption = "Filter lokacij";
            this.groupFilterLocation.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterLocation.Expanded = true;
            this.groupFilterLocation.GroupClientHeight = 188;
            this.groupFilterLocation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterLocation.Name = "groupFilterLocation";
            // 
            // groupFilterCategory
            // 
            this.groupFilterCategory.Caption = "Filter kategorij";
            this.groupFilterCategory.ControlContainer = this.navBarGroupControlContainer3;
            this.groupFilterCategory.Expanded = true;
            this.groupFilterCategory.GroupClientHeight = 103;
            this.groupFilterCategory.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterCategory.Name = "groupFilterCategory";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl5.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl5.Controls.Add(this.showInactiveArticles);
            this.panelControl5.Controls.Add(this.ceShowWithZeroAmount);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 102);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(193, 86);
            this.panelControl5.TabIndex = 4;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 63);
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
            this.lblShowNumberOfRows.Location = new System.Drawing.Point(2, 40);
            this.lblShowNumberOfRows.Name = "lblShowNumberOfRows";
            this.lblShowNumberOfRows.Padding = new System.Windows.Forms.Padding(5);
            this.lblShowNumberOfRows.Size = new System.Drawing.Size(108, 23);
            this.lblShowNumberOfRows.TabIndex = 20;
            this.lblShowNumberOfRows.Text = "Št. prikazanih vrstic:";
            // 
            // showInactiveArticles
            // 
            this.showInactiveArticles.Dock = System.Windows.Forms.DockStyle.Top;
            this.showInactiveArticles.Location = new System.Drawing.Point(2, 21);
            this.showInactiveArticles.Name = "showInactiveArticles";
            this.showInactiveArticles.Properties.Caption = "Prikaži neaktivne artikle";
            this.showInactiveArticles.Size = new System.Drawing.Size(189, 19);
            this.showInactiveArticles.TabIndex = 22;
            // 
            // ceShowWithZeroAmount
            // 
            this.ceShowWithZeroAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceShowWithZeroAmount.Location = new System.Drawing.Point(2, 2);
            this.ceShowWithZeroAmount.Name = "ceShowWithZeroAmount";
            this.ceShowWithZeroAmount.Properties.Caption = "Prikaži s količino 0";
            this.ceShowWithZeroAmount.Size = new System.Drawing.Size(189, 19);
            this.ceShowWithZeroAmount.TabIndex = 0;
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
            // ViewStock
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "ViewStock";
            this.Text = "Zaloga";
            this.Activated += new System.EventHandler(this.ViewStock_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewStock_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeFrom.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showInactiveArticles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowWithZeroAmount.Properties)).EndInit();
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
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.TextEdit txtProductSerial;
        private DevExpress.XtraEditors.LabelControl lblProductSerial;
        private DevExpress.XtraEditors.TextEdit txtProductCode;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtLocationName;
        private DevExpress.XtraEditors.LabelControl lblLocationName;
        private DevExpress.XtraEditors.LabelControl lblLocationCodeTo;
        private DevExpress.XtraEditors.LabelControl lblLocationCodeFrom;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterLocation;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.ButtonEdit txtLocationCodeTo;
        private DevExpress.XtraEditors.ButtonEdit txtLocationCodeFrom;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.ButtonEdit txtCategory2;
        private DevExpress.XtraEditors.LabelControl lblCategory2;
        private DevExpress.XtraEditors.ButtonEdit txtCategory1;
        private DevExpress.XtraEditors.LabelControl lblCategory1;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cbProductType;
        private DevExpress.XtraEditors.LabelControl lblProductType;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.CheckEdit ceShowWithZeroAmount;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private DevExpress.XtraEditors.LabelControl lblBarcode;
        private DevExpress.XtraEditors.ButtonEdit txtWarehouseCode;
        private DevExpress.XtraEditors.LabelControl lblWarehouseCode;
        private DevExpress.XtraEditors.CheckEdit showInactiveArticles;
    }
}
