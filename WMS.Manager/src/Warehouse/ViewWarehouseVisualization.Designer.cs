namespace WMS.Manager.Warehouse
{
    partial class ViewWarehouseVisualization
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewWarehouseVisualization));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.enableLocationLabelsCe = new DevExpress.XtraEditors.CheckEdit();
            this.pcFilters = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterLocation = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.enableStockLabelsCe = new DevExpress.XtraEditors.CheckEdit();
            this.teSearchLocation = new DevExpress.XtraEditors.TextEdit();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.cbeStockLocationSearchType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblStockLocationSearchType = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.beProductCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.groupFilterProduct = new DevExpress.XtraNavBar.NavBarGroup();
            this.ddbLoadLayout = new DevExpress.XtraEditors.DropDownButton();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.btnEditMode = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportLayout = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportLayout = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.mapControl1 = new DevExpress.XtraMap.MapControl();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableLocationLabelsCe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFilters)).BeginInit();
            this.pcFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enableStockLabelsCe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchLocation.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStockLocationSearchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem2.Location = new System.Drawing.Point(424, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(287, 26);
            emptySpaceItem2.Text = "emptySpaceItem1";
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1019, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 587);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1019, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 587);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1019, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 587);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "edittask_16x16.png");
            this.imageCollection.Images.SetKeyName(1, "formatnumbertext_16x16.png");
            this.imageCollection.Images.SetKeyName(2, "pagecolor_16x16.png");
            this.imageCollection.Images.SetKeyName(3, "apply_16x16.png");
            this.imageCollection.Images.SetKeyName(4, "cancel_16x16.png");
            this.imageCollection.Images.SetKeyName(5, "stackedlayout_16x16.png");
            this.imageCollection.Images.SetKeyName(6, "boproductgroup_16x16.png");
            // 
            // enableLocationLabelsCe
            // 
            this.enableLocationLabelsCe.Dock = System.Windows.Forms.DockStyle.Top;
            this.enableLocationLabelsCe.EditValue = true;
            this.enableLocationLabelsCe.Location = new System.Drawing.Point(2, 45);
            this.enableLocationLabelsCe.MenuManager = this.barManager1;
            this.enableLocationLabelsCe.Name = "enableLocationLabelsCe";
            this.enableLocationLabelsCe.Properties.Caption = "Prikaži oznake lokacij";
            this.enableLocationLabelsCe.Size = new System.Drawing.Size(185, 20);
            this.enableLocationLabelsCe.TabIndex = 4;
            this.enableLocationLabelsCe.CheckedChanged += new System.EventHandler(this.enableLocationLabelsCe_CheckedChanged);
            // 
            // pcFilters
            // 
            this.pcFilters.Controls.Add(this.btnClear);
            this.pcFilters.Controls.Add(this.btnFilter);
            this.pcFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcFilters.Location = new System.Drawing.Point(2, 2);
            this.pcFilters.Name = "pcFilters";
            this.pcFilters.Size = new System.Drawing.Size(189, 96);
            this.pcFilters.TabIndex = 6;
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Options.UseTextOptions = true;
            this.btnClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnClear.Location = new System.Drawing.Point(13, 53);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(81, 36);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Odstrani vse filtre";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(10, 11);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(168, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.navBarFilter);
            this.panelControl4.Controls.Add(this.pcFilters);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(193, 587);
            this.panelControl4.TabIndex = 3;
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterLocation;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterLocation,
            this.groupFilterProduct});
            this.navBarFilter.Location = new System.Drawing.Point(2, 98);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 189;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(189, 487);
            this.navBarFilter.TabIndex = 8;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterLocation
            // 
            this.groupFilterLocation.Caption = "Filter lokacij";
            this.groupFilterLocation.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterLocation.Expanded = true;
            this.groupFilterLocation.GroupClientHeight = 93;
            this.groupFilterLocation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterLocation.Name = "groupFilterLocation";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(189, 93);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.enableStockLabelsCe);
            this.panelControl1.Controls.Add(this.enableLocationLabelsCe);
            this.panelControl1.Controls.Add(this.teSearchLocation);
            this.panelControl1.Controls.Add(this.lblLocation);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(189, 93);
            this.panelControl1.TabIndex = 0;
            // 
            // enableStockLabelsCe
            // 
            this.enableStockLabelsCe.Dock = System.Windows.Forms.DockStyle.Top;
            this.enableStockLabelsCe.Location = new System.Drawing.Point(2, 65);
            this.enableStockLabelsCe.MenuManager = this.barManager1;
            this.enableStockLabelsCe.Name = "enableStockLabelsCe";
            this.enableStockLabelsCe.Properties.Caption = "Prikaži oznake zaloge";
            this.enableStockLabelsCe.Size = new System.Drawing.Size(185, 20);
            this.enableStockLabelsCe.TabIndex = 12;
            this.enableStockLabelsCe.CheckedChanged += new System.EventHandler(this.enableStockLabelsCe_CheckedChanged);
            // 
            // teSearchLocation
            // 
            this.teSearchLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.teSearchLocation.Location = new System.Drawing.Point(2, 25);
            this.teSearchLocation.Name = "teSearchLocation";
            this.teSearchLocation.Size = new System.Drawing.Size(185, 20);
            this.teSearchLocation.TabIndex = 0;
            // 
            // lblLocation
            // 
            this.lblLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocation.Location = new System.Drawing.Point(2, 2);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Padding = new System.Windows.Forms.Padding(5);
            this.lblLocation.Size = new System.Drawing.Size(96, 23);
            this.lblLocation.TabIndex = 11;
            this.lblLocation.Text = "Skladišče/lokacija:";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.panelControl3);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(189, 144);
            this.navBarGroupControlContainer3.TabIndex = 3;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.cbeStockLocationSearchType);
            this.panelControl3.Controls.Add(this.lblStockLocationSearchType);
            this.panelControl3.Controls.Add(this.txtProductName);
            this.panelControl3.Controls.Add(this.lblProductName);
            this.panelControl3.Controls.Add(this.beProductCode);
            this.panelControl3.Controls.Add(this.lblProductCode);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(189, 144);
            this.panelControl3.TabIndex = 1;
            // 
            // cbeStockLocationSearchType
            // 
            this.cbeStockLocationSearchType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbeStockLocationSearchType.Location = new System.Drawing.Point(2, 111);
            this.cbeStockLocationSearchType.MenuManager = this.barManager1;
            this.cbeStockLocationSearchType.Name = "cbeStockLocationSearchType";
            this.cbeStockLocationSearchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeStockLocationSearchType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeStockLocationSearchType.Size = new System.Drawing.Size(185, 20);
            this.cbeStockLocationSearchType.TabIndex = 16;
            // 
            // lblStockLocationSearchType
            // 
            this.lblStockLocationSearchType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStockLocationSearchType.Location = new System.Drawing.Point(2, 88);
            this.lblStockLocationSearchType.Name = "lblStockLocationSearchType";
            this.lblStockLocationSearchType.Padding = new System.Windows.Forms.Padding(5);
            this.lblStockLocationSearchType.Size = new System.Drawing.Size(159, 23);
            this.lblStockLocationSearchType.TabIndex = 17;
            this.lblStockLocationSearchType.Text = "Način iskanja zaloge po lokaciji:";
            // 
            // txtProductName
            // 
            this.txtProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductName.Location = new System.Drawing.Point(2, 68);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Properties.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(185, 20);
            this.txtProductName.TabIndex = 13;
            // 
            // lblProductName
            // 
            this.lblProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductName.Location = new System.Drawing.Point(2, 45);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductName.Size = new System.Drawing.Size(67, 23);
            this.lblProductName.TabIndex = 12;
            this.lblProductName.Text = "Ime izdelka:";
            // 
            // beProductCode
            // 
            this.beProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.beProductCode.Location = new System.Drawing.Point(2, 25);
            this.beProductCode.Name = "beProductCode";
            this.beProductCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beProductCode.Size = new System.Drawing.Size(185, 20);
            this.beProductCode.TabIndex = 14;
            this.beProductCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beProductCode_ButtonClick);
            // 
            // lblProductCode
            // 
            this.lblProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductCode.Location = new System.Drawing.Point(2, 2);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductCode.Size = new System.Drawing.Size(68, 23);
            this.lblProductCode.TabIndex = 10;
            this.lblProductCode.Text = "Šifra artikla:";
            // 
            // groupFilterProduct
            // 
            this.groupFilterProduct.Caption = "Filter artiklov";
            this.groupFilterProduct.ControlContainer = this.navBarGroupControlContainer3;
            this.groupFilterProduct.Expanded = true;
            this.groupFilterProduct.GroupClientHeight = 144;
            this.groupFilterProduct.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterProduct.Name = "groupFilterProduct";
            // 
            // ddbLoadLayout
            // 
            this.ddbLoadLayout.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.ddbLoadLayout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ddbLoadLayout.ImageOptions.Image")));
            this.ddbLoadLayout.Location = new System.Drawing.Point(142, 12);
            this.ddbLoadLayout.Margin = new System.Windows.Forms.Padding(2);
            this.ddbLoadLayout.MenuManager = this.barManager1;
            this.ddbLoadLayout.Name = "ddbLoadLayout";
            this.ddbLoadLayout.Size = new System.Drawing.Size(153, 22);
            this.ddbLoadLayout.StyleController = this.layoutControl2;
            this.ddbLoadLayout.TabIndex = 6;
            this.ddbLoadLayout.Text = "Naloži obstoječo shemo";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.btnEditMode);
            this.layoutControl2.Controls.Add(this.btnExportLayout);
            this.layoutControl2.Controls.Add(this.ddbLoadLayout);
            this.layoutControl2.Controls.Add(this.btnImportLayout);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl2.Location = new System.Drawing.Point(193, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(826, 46);
            this.layoutControl2.TabIndex = 19;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // btnEditMode
            // 
            this.btnEditMode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditMode.ImageOptions.Image")));
            this.btnEditMode.Location = new System.Drawing.Point(309, 12);
            this.btnEditMode.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnEditMode.Name = "btnEditMode";
            this.btnEditMode.Size = new System.Drawing.Size(123, 22);
            this.btnEditMode.StyleController = this.layoutControl2;
            this.btnEditMode.TabIndex = 7;
            this.btnEditMode.Text = "Način za urejanje";
            this.btnEditMode.Click += new System.EventHandler(this.btnEditMode_Click);
            // 
            // btnExportLayout
            // 
            this.btnExportLayout.Enabled = false;
            this.btnExportLayout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportLayout.ImageOptions.Image")));
            this.btnExportLayout.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnExportLayout.Location = new System.Drawing.Point(723, 12);
            this.btnExportLayout.Name = "btnExportLayout";
            this.btnExportLayout.Size = new System.Drawing.Size(91, 22);
            this.btnExportLayout.StyleController = this.layoutControl2;
            this.btnExportLayout.TabIndex = 4;
            this.btnExportLayout.Text = "Izvozi shemo";
            this.btnExportLayout.Click += new System.EventHandler(this.btnExportLayout_Click);
            // 
            // btnImportLayout
            // 
            this.btnImportLayout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImportLayout.ImageOptions.Image")));
            this.btnImportLayout.Location = new System.Drawing.Point(12, 12);
            this.btnImportLayout.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnImportLayout.Name = "btnImportLayout";
            this.btnImportLayout.Size = new System.Drawing.Size(126, 22);
            this.btnImportLayout.StyleController = this.layoutControl2;
            this.btnImportLayout.TabIndex = 1;
            this.btnImportLayout.Text = "Uvozi novo shemo";
            this.btnImportLayout.Click += new System.EventHandler(this.btnImportLayout_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            emptySpaceItem2,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem4});
            this.layoutControlGroup1.Name = "lcgSettingsToolbar";
            this.layoutControlGroup1.Size = new System.Drawing.Size(826, 46);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(287, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem1";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnImportLayout;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ddbLoadLayout;
            this.layoutControlItem3.Location = new System.Drawing.Point(130, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(157, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnExportLayout;
            this.layoutControlItem2.Location = new System.Drawing.Point(711, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(95, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnEditMode;
            this.layoutControlItem4.Location = new System.Drawing.Point(297, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(127, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.mapControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(193, 46);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(826, 541);
            this.panelControl2.TabIndex = 20;
            // 
            // mapControl1
            // 
            this.mapControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapControl1.EnableRotation = false;
            this.mapControl1.Location = new System.Drawing.Point(2, 2);
            this.mapControl1.Name = "mapControl1";
            this.mapControl1.NavigationPanelOptions.Visible = false;
            this.mapControl1.Size = new System.Drawing.Size(822, 537);
            this.mapControl1.TabIndex = 8;
            // 
            // ViewWarehouseVisualization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 587);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.layoutControl2);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("ViewWarehouseVisualization.IconOptions.Image")));
            this.Name = "ViewWarehouseVisualization";
            this.Text = " ";
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableLocationLabelsCe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFilters)).EndInit();
            this.pcFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enableStockLabelsCe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchLocation.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStockLocationSearchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mapControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterLocation;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit teSearchLocation;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.ButtonEdit beProductCode;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProduct;
        private DevExpress.XtraEditors.PanelControl pcFilters;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.CheckEdit enableLocationLabelsCe;
        private DevExpress.XtraEditors.SimpleButton btnExportLayout;
        private DevExpress.XtraEditors.SimpleButton btnImportLayout;
        private DevExpress.XtraEditors.DropDownButton ddbLoadLayout;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraMap.MapControl mapControl1;
        private DevExpress.XtraEditors.SimpleButton btnEditMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit enableStockLabelsCe;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraEditors.LabelControl lblStockLocationSearchType;
        private DevExpress.XtraEditors.ComboBoxEdit cbeStockLocationSearchType;
    }
}
