namespace WMS.Manager
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.menuMain = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnLogOut = new DevExpress.XtraBars.BarButtonItem();
            this.btnStock = new DevExpress.XtraBars.BarButtonItem();
            this.skinGallery = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.textVersion = new DevExpress.XtraBars.BarStaticItem();
            this.btnLocation = new DevExpress.XtraBars.BarButtonItem();
            this.btnUnlockAdminPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnDocumentsReceive = new DevExpress.XtraBars.BarButtonItem();
            this.btnDocumentsSale = new DevExpress.XtraBars.BarButtonItem();
            this.btnDocumentsInventory = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorkers1 = new DevExpress.XtraBars.BarButtonItem();
            this.textUser = new DevExpress.XtraBars.BarStaticItem();
            this.btnProducts = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomers = new DevExpress.XtraBars.BarButtonItem();
            this.btnStockProductLog = new DevExpress.XtraBars.BarButtonItem();
            this.btnPickingDocuments = new DevExpress.XtraBars.BarButtonItem();
            this.btnDocumentExportError = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorkersDocuments = new DevExpress.XtraBars.BarButtonItem();
            this.btnDocumentSettings = new DevExpress.XtraBars.BarButtonItem();
            this.textRowCount = new DevExpress.XtraBars.BarStaticItem();
            this.btnDocumentsWarehouseMove = new DevExpress.XtraBars.BarButtonItem();
            this.btnEvents = new DevExpress.XtraBars.BarButtonItem();
            this.barHeaderItem1 = new DevExpress.XtraBars.BarHeaderItem();
            this.bartxtDocumentExportError = new DevExpress.XtraBars.BarStaticItem();
            this.bartxtLogEvents = new DevExpress.XtraBars.BarStaticItem();
            this.btnTransferLog = new DevExpress.XtraBars.BarButtonItem();
            this.btnStockCompare = new DevExpress.XtraBars.BarButtonItem();
            this.btnProgramGeneralSettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrinters = new DevExpress.XtraBars.BarButtonItem();
            this.btnTerminalConnection = new DevExpress.XtraBars.BarButtonItem();
            this.btnCargoList = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportPickingPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnShippingList = new DevExpress.XtraBars.BarButtonItem();
            this.btnShippingImportPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnUnlockAdmin = new DevExpress.XtraBars.BarButtonItem();
            this.btnLockAdmin = new DevExpress.XtraBars.BarButtonItem();
            this.btnDatabaseList = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeliverCarrierSetting = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeliveryMethods = new DevExpress.XtraBars.BarButtonItem();
            this.lblDomainUser = new DevExpress.XtraBars.BarStaticItem();
            this.btnDocumentsReceiveFromProduction = new DevExpress.XtraBars.BarButtonItem();
            this.btnApiImportSyncTimer = new DevExpress.XtraBars.BarButtonItem();
            this.btnPaymentMethods = new DevExpress.XtraBars.BarButtonItem();
            this.btnDocuments = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeviceLicence = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonGalleryBarItem1 = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
            this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            this.btnCloseWorkDay = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewProductHistory = new DevExpress.XtraBars.BarButtonItem();
            this.btnAdministration = new DevExpress.XtraBars.BarButtonItem();
            this.btnScaleSerialPortSettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrinterSerialPortSettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomProcedureView = new DevExpress.XtraBars.BarButtonItem();
            this.btnSimpleProduction = new DevExpress.XtraBars.BarButtonItem();
            this.btnEmail = new DevExpress.XtraBars.BarButtonItem();
            this.btnScales = new DevExpress.XtraBars.BarButtonItem();
            this.btnConversionFromWeightToProduct = new DevExpress.XtraBars.BarButtonItem();
            this.btnEmailMessaging = new DevExpress.XtraBars.BarButtonItem();
            this.btnLocationGroup = new DevExpress.XtraBars.BarButtonItem();
            this.btnAnalytics = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintingHistory = new DevExpress.XtraBars.BarButtonItem();
            this.btnDatabaseBackup = new DevExpress.XtraBars.BarButtonItem();
            this.btnOrder = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorkerGroups = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelpBrowser = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorkerGroupPermissions = new DevExpress.XtraBars.BarButtonItem();
            this.btnTrucks = new DevExpress.XtraBars.BarButtonItem();
            this.btnProofOfDelivery = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditRoutes = new DevExpress.XtraBars.BarButtonItem();
            this.barWorkers = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorkers = new DevExpress.XtraBars.BarButtonItem();
            this.btnSystemEventLog = new DevExpress.XtraBars.BarButtonItem();
            this.btnPantheonSettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnDatabaseSynchronisation = new DevExpress.XtraBars.BarButtonItem();
            this.btnLocationWeight = new DevExpress.XtraBars.BarButtonItem();
            this.btnDashboard = new DevExpress.XtraBars.BarButtonItem();
            this.btnDashboardSettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnReportDesigner = new DevExpress.XtraBars.BarButtonItem();
            this.btnHardReservations = new DevExpress.XtraBars.BarButtonItem();
            this.btnWifiIndicator = new DevExpress.XtraBars.BarButtonItem();
            this.btnRoutePlanCalendar = new DevExpress.XtraBars.BarButtonItem();
            this.btnWifiIndicatorLocationPicker = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseVizualization = new DevExpress.XtraBars.BarButtonItem();
            this.btnTransferTable = new DevExpress.XtraBars.BarButtonItem();
            this.btnInventoryHeadLog = new DevExpress.XtraBars.BarButtonItem();
            this.btnPresetTitle = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.ribbonSettingsPanel = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.ribbonPageGeneralSettings = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.grpDocumentSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpPrinting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpTerminalConnection = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnMandatoryVersion = new DevExpress.XtraBars.BarButtonItem();
            this.grpDeliveryCarrier = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpScales = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonAdminPanel = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.rpSystemSettings = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgProgramGeneralSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgAdministration = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSynchronisation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgLog = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgVata = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgMessaging = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDatabaseBackup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSecuritySystem = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpWorkers = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpWifiIndicator = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageDocuments = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.grpDocuments = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpPickingDocuments = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpDocumentExportError = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpEvents = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpCloseWorkDay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpProofOfDelivery = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDashboard = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageMasterData = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.grpProducts = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpCustomers = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpAnalytics = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpTrucks = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageWarehouse = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.grpStock = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpLocation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPagePreferences = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.grpSettingsSkins = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.ribbonProgramSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.niNotifications = new System.Windows.Forms.NotifyIcon(this.components);
            this.RPGLockAdmin = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RPGTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.grpTransferLog = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.menuMain;
            this.ribbon.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon.ApplicationButtonImageOptions.Image")));
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.btnStock,
            this.skinGallery,
            this.btnHelp,
            this.btnAbout,
            this.btnLogOut,
            this.textVersion,
            this.btnLocation,
            this.btnUnlockAdminPanel,
            this.btnDocumentsReceive,
            this.btnDocumentsSale,
            this.btnDocumentsInventory,
            this.btnWorkers1,
            this.textUser,
            this.btnProducts,
            this.btnCustomers,
            this.btnStockProductLog,
            this.btnPickingDocuments,
            this.btnDocumentExportError,
            this.btnWorkersDocuments,
            this.btnDocumentSettings,
            this.textRowCount,
            this.btnDocumentsWarehouseMove,
            this.btnEvents,
            this.barHeaderItem1,
            this.bartxtDocumentExportError,
            this.bartxtLogEvents,
            this.btnTransferLog,
            this.btnStockCompare,
            this.btnProgramGeneralSettings,
            this.btnPrinters,
            this.btnTerminalConnection,
            this.btnCargoList,
            this.btnImportPickingPreview,
            this.btnShippingList,
            this.btnShippingImportPreview,
            this.btnUnlockAdmin,
            this.btnLockAdmin,
            this.btnDatabaseList,
            this.btnDeliverCarrierSetting,
            this.btnDeliveryMethods,
            this.lblDomainUser,
            this.btnDocumentsReceiveFromProduction,
            this.btnApiImportSyncTimer,
            this.btnPaymentMethods,
            this.btnDocuments,
            this.btnDeviceLicence,
            this.ribbonGalleryBarItem1,
            this.barButtonGroup1,
            this.barEditItem1,
            this.barEditItem2,
            this.barEditItem3,
            this.barButtonGroup2,
            this.btnCloseWorkDay,
            this.btnViewProductHistory,
            this.btnAdministration,
            this.btnScaleSerialPortSettings,
            this.btnPrinterSerialPortSettings,
            this.btnCustomProcedureView,
            this.btnSimpleProduction,
            this.btnEmail,
            this.btnScales,
            this.btnConversionFromWeightToProduct,
            this.btnEmailMessaging,
            this.btnLocationGroup,
            this.btnAnalytics,
            this.btnPrintingHistory,
            this.btnDatabaseBackup,
            this.btnOrder,
            this.btnWorkerGroups,
            this.btnHelpBrowser,
            this.btnWorkerGroupPermissions,
            this.btnTrucks,
            this.btnProofOfDelivery,
            this.btnEditRoutes,
            this.barWorkers,
            this.btnWorkers,
            this.btnSystemEventLog,
            this.btnPantheonSettings,
            this.btnDatabaseSynchronisation,
            this.btnLocationWeight,
            this.btnDashboard,
            this.btnDashboardSettings,
            this.btnReportDesigner,
            this.btnHardReservations,
            this.btnWifiIndicator,
            this.btnRoutePlanCalendar,
            this.btnWifiIndicatorLocationPicker,
            this.btnWarehouseVizualization,
            this.btnTransferTable,
            this.btnInventoryHeadLog,
            this.btnPresetTitle});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 80;
            this.ribbon.MiniToolbars.Add(this.ribbonMiniToolbar1);
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsCustomizationForm.FormIcon = ((System.Drawing.Icon)(resources.GetObject("resource.FormIcon")));
            this.ribbon.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.ribbonSettingsPanel,
            this.ribbonAdminPanel});
            this.ribbon.PageHeaderItemLinks.Add(this.bartxtDocumentExportError);
            this.ribbon.PageHeaderItemLinks.Add(this.bartxtLogEvents);
            this.ribbon.PageHeaderItemLinks.Add(this.btnUnlockAdmin);
            this.ribbon.PageHeaderItemLinks.Add(this.btnHelp);
            this.ribbon.PageHeaderItemLinks.Add(this.btnAbout);
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageDocuments,
            this.ribbonPageMasterData,
            this.ribbonPageWarehouse,
            this.ribbonPagePreferences});
            this.ribbon.QuickToolbarItemLinks.Add(this.btnLogOut);
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1142, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // menuMain
            // 
            this.menuMain.ItemLinks.Add(this.btnLogOut);
            this.menuMain.Name = "menuMain";
            this.menuMain.Ribbon = this.ribbon;
            // 
            // btnLogOut
            // 
            this.btnLogOut.Caption = "Zakleni";
            this.btnLogOut.Id = 4;
            this.btnLogOut.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLogOut.ImageOptions.Image")));
            this.btnLogOut.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnLogOut.ImageOptions.LargeImage")));
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLogOut_ItemClick);
            // 
            // btnStock
            // 
            this.btnStock.Caption = "Zaloga";
            this.btnStock.Id = 1;
            this.btnStock.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStock.ImageOptions.Image")));
            this.btnStock.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnStock.ImageOptions.LargeImage")));
            this.btnStock.Name = "btnStock";
            this.btnStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStock_ItemClick);
            // 
            // skinGallery
            // 
            this.skinGallery.Caption = "Preobleke";
            this.skinGallery.Id = 1;
            this.skinGallery.Name = "skinGallery";
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "Pomoč";
            this.btnHelp.Id = 2;
            this.btnHelp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.ImageOptions.Image")));
            this.btnHelp.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.ImageOptions.LargeImage")));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelp_ItemClick);
            // 
            // btnAbout
            // 
            this.btnAbout.Caption = "O programu";
            this.btnAbout.Id = 3;
            this.btnAbout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAbout.ImageOptions.Image")));
            this.btnAbout.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnAbout.ImageOptions.LargeImage")));
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbout_ItemClick);
            // 
            // textVersion
            // 
            this.textVersion.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.textVersion.Caption = "Version: 1.0";
            this.textVersion.Id = 5;
            this.textVersion.Name = "textVersion";
            // 
            // btnLocation
            // 
            this.btnLocation.Caption = "Lokacije";
            this.btnLocation.Id = 6;
            this.btnLocation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLocation.ImageOptions.Image")));
            this.btnLocation.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnLocation.ImageOptions.LargeImage")));
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLocation_ItemClick);
            // 
            // btnUnlockAdminPanel
            // 
            this.btnUnlockAdminPanel.Caption = "Prijava Administratorja";
            this.btnUnlockAdminPanel.Id = 1;
            this.btnUnlockAdminPanel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUnlockAdminPanel.ImageOptions.Image")));
            this.btnUnlockAdminPanel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnUnlockAdminPanel.ImageOptions.LargeImage")));
            this.btnUnlockAdminPanel.Name = "btnUnlockAdminPanel";
            this.btnUnlockAdminPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnlockAdminPanel_ItemClick);
            // 
            // btnDocumentsReceive
            // 
            this.btnDocumentsReceive.Caption = "Prevzem";
            this.btnDocumentsReceive.Id = 2;
            this.btnDocumentsReceive.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentsReceive.ImageOptions.Image")));
            this.btnDocumentsReceive.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDocumentsReceive.ImageOptions.LargeImage")));
            this.btnDocumentsReceive.Name = "btnDocumentsReceive";
            this.btnDocumentsReceive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDocumentsReceive_ItemClick);
            // 
            // btnDocumentsSale
            // 
            this.btnDocumentsSale.Caption = "Izdaja";
            this.btnDocumentsSale.Id = 3;
            this.btnDocumentsSale.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentsSale.ImageOptions.Image")));
            this.btnDocumentsSale.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDocumentsSale.ImageOptions.LargeImage")));
            this.btnDocumentsSale.Name = "btnDocumentsSale";
            this.btnDocumentsSale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDocumentsSale_ItemClick);
            // 
            // btnDocumentsInventory
            // 
            this.btnDocumentsInventory.Caption = "Inventura";
            this.btnDocumentsInventory.Id = 4;
            this.btnDocumentsInventory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentsInventory.ImageOptions.Image")));
            this.btnDocumentsInventory.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDocumentsInventory.ImageOptions.LargeImage")));
            this.btnDocumentsInventory.Name = "btnDocumentsInventory";
            this.btnDocumentsInventory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDocumentsInventory_ItemClick);
            // 
            // btnWorkers1
            // 
            this.btnWorkers1.Caption = "Uporabniki";
            this.btnWorkers1.Id = 9;
            this.btnWorkers1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkers1.ImageOptions.Image")));
            this.btnWorkers1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnWorkers1.ImageOptions.LargeImage")));
            this.btnWorkers1.Name = "btnWorkers1";
            this.btnWorkers1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkers_ItemClick);
            // 
            // textUser
            // 
            this.textUser.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.textUser.Caption = "Prijavljen:";
            this.textUser.Id = 10;
            this.textUser.Name = "textUser";
            // 
            // btnProducts
            // 
            this.btnProducts.Caption = "Artikli";
            this.btnProducts.Id = 11;
            this.btnProducts.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnProducts.ImageOptions.Image")));
            this.btnProducts.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnProducts.ImageOptions.LargeImage")));
            this.btnProducts.Name = "btnProducts";
            this.btnProducts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProducts_ItemClick);
            // 
            // btnCustomers
            // 
            this.btnCustomers.Caption = "Stranke";
            this.btnCustomers.Id = 12;
            this.btnCustomers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomers.ImageOptions.Image")));
            this.btnCustomers.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCustomers.ImageOptions.LargeImage")));
            this.btnCustomers.Name = "btnCustomers";
            this.btnCustomers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomers_ItemClick);
            // 
            // btnStockProductLog
            // 
            this.btnStockProductLog.Caption = "Zgodovina zaloge";
            this.btnStockProductLog.Id = 13;
            this.btnStockProductLog.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStockProductLog.ImageOptions.Image")));
            this.btnStockProductLog.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnStockProductLog.ImageOptions.LargeImage")));
            this.btnStockProductLog.Name = "btnStockProductLog";
            this.btnStockProductLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStockProductLog_ItemClick);
            // 
            // btnPickingDocuments
            // 
            this.btnPickingDocuments.Caption = "Pregled naročil";
            this.btnPickingDocuments.Id = 15;
            this.btnPickingDocuments.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPickingDocuments.ImageOptions.Image")));
            this.btnPickingDocuments.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPickingDocuments.ImageOptions.LargeImage")));
            this.btnPickingDocuments.Name = "btnPickingDocuments";
            this.btnPickingDocuments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPickingDocuments_ItemClick);
            // 
            // btnDocumentExportError
            // 
            this.btnDocumentExportError.Caption = "Čakalnica dokumentov";
            this.btnDocumentExportError.Id = 16;
            this.btnDocumentExportError.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentExportError.ImageOptions.Image")));
            this.btnDocumentExportError.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDocumentExportError.ImageOptions.LargeImage")));
            this.btnDocumentExportError.Name = "btnDocumentExportError";
            this.btnDocumentExportError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDocumentExportError_ItemClick);
            // 
            // btnWorkersDocuments
            // 
            this.btnWorkersDocuments.Caption = "Dokumenti delavcev";
            this.btnWorkersDocuments.Id = 17;
            this.btnWorkersDocuments.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkersDocuments.ImageOptions.Image")));
            this.btnWorkersDocuments.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnWorkersDocuments.ImageOptions.LargeImage")));
            this.btnWorkersDocuments.Name = "btnWorkersDocuments";
            this.btnWorkersDocuments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkersDocuments_ItemClick);
            // 
            // btnDocumentSettings
            // 
            this.btnDocumentSettings.Caption = "Dokumenti";
            this.btnDocumentSettings.Id = 18;
            this.btnDocumentSettings.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentSettings.ImageOptions.Image")));
            this.btnDocumentSettings.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDocumentSettings.ImageOptions.LargeImage")));
            this.btnDocumentSettings.Name = "btnDocumentSettings";
            this.btnDocumentSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDocumentSettings_ItemClick);
            // 
            // textRowCount
            // 
            this.textRowCount.Caption = "Število vrstic:";
            this.textRowCount.Id = 20;
            this.textRowCount.Name = "textRowCount";
            // 
            // btnDocumentsWarehouseMove
            // 
            this.btnDocumentsWarehouseMove.Caption = "Medskladiščnica";
            this.btnDocumentsWarehouseMove.Id = 21;
            this.btnDocumentsWarehouseMove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentsWarehouseMove.ImageOptions.Image")));
            this.btnDocumentsWarehouseMove.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDocumentsWarehouseMove.ImageOptions.LargeImage")));
            this.btnDocumentsWarehouseMove.Name = "btnDocumentsWarehouseMove";
            this.btnDocumentsWarehouseMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDocumentsWarehouseMove_ItemClick);
            // 
            // btnEvents
            // 
            this.btnEvents.Caption = "Obvestila";
            this.btnEvents.Id = 22;
            this.btnEvents.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEvents.ImageOptions.Image")));
            this.btnEvents.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnEvents.ImageOptions.LargeImage")));
            this.btnEvents.Name = "btnEvents";
            this.btnEvents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEvents_ItemClick);
            // 
            // barHeaderItem1
            // 
            this.barHeaderItem1.Caption = "barHeaderItem1";
            this.barHeaderItem1.Id = 23;
            this.barHeaderItem1.Name = "barHeaderItem1";
            // 
            // bartxtDocumentExportError
            // 
            this.bartxtDocumentExportError.Caption = "Dokumenti v čakalnici";
            this.bartxtDocumentExportError.Id = 24;
            this.bartxtDocumentExportError.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bartxtDocumentExportError.ImageOptions.Image")));
            this.bartxtDocumentExportError.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bartxtDocumentExportError.ImageOptions.LargeImage")));
            this.bartxtDocumentExportError.Name = "bartxtDocumentExportError";
            this.bartxtDocumentExportError.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bartxtDocumentExportError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bartxtDocumentExportError_ItemClick);
            // 
            // bartxtLogEvents
            // 
            this.bartxtLogEvents.Caption = "Neobdelana obvestila";
            this.bartxtLogEvents.Id = 25;
            this.bartxtLogEvents.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bartxtLogEvents.ImageOptions.Image")));
            this.bartxtLogEvents.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bartxtLogEvents.ImageOptions.LargeImage")));
            this.bartxtLogEvents.Name = "bartxtLogEvents";
            this.bartxtLogEvents.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bartxtLogEvents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bartxtLogEvents_ItemClick);
            // 
            // btnTransferLog
            // 
            this.btnTransferLog.Caption = "Dnevnik prenosov";
            this.btnTransferLog.Id = 26;
            this.btnTransferLog.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTransferLog.ImageOptions.Image")));
            this.btnTransferLog.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnTransferLog.ImageOptions.LargeImage")));
            this.btnTransferLog.Name = "btnTransferLog";
            this.btnTransferLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTransferLog_ItemClick);
            // 
            // btnStockCompare
            // 
            this.btnStockCompare.Caption = "Primerjava zaloge";
            this.btnStockCompare.Id = 27;
            this.btnStockCompare.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStockCompare.ImageOptions.Image")));
            this.btnStockCompare.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnStockCompare.ImageOptions.LargeImage")));
            this.btnStockCompare.Name = "btnStockCompare";
            this.btnStockCompare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStockCompare_ItemClick);
            // 
            // btnProgramGeneralSettings
            // 
            this.btnProgramGeneralSettings.Caption = "Sistemske nastavitve";
            this.btnProgramGeneralSettings.Id = 28;
            this.btnProgramGeneralSettings.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnProgramGeneralSettings.ImageOptions.Image")));
            this.btnProgramGeneralSettings.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnProgramGeneralSettings.ImageOptions.LargeImage")));
            this.btnProgramGeneralSettings.Name = "btnProgramGeneralSettings";
            this.btnProgramGeneralSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProgramGeneralSettings_ItemClick);
            // 
            // btnPrinters
            // 
            this.btnPrinters.Caption = "Tiskalniki";
            this.btnPrinters.Id = 29;
            this.btnPrinters.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrinters.ImageOptions.Image")));
            this.btnPrinters.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPrinters.ImageOptions.LargeImage")));
            this.btnPrinters.Name = "btnPrinters";
            this.btnPrinters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrinters_ItemClick);
            // 
            // btnTerminalConnection
            // 
            this.btnTerminalConnection.Caption = "Povezava terminalov";
            this.btnTerminalConnection.Id = 30;
            this.btnTerminalConnection.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTerminalConnection.ImageOptions.Image")));
            this.btnTerminalConnection.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnTerminalConnection.ImageOptions.LargeImage")));
            this.btnTerminalConnection.Name = "btnTerminalConnection";
            this.btnTerminalConnection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTerminalConnection_ItemClick);
            // 
            // btnCargoList
            // 
            this.btnCargoList.Caption = "Tovorni list";
            this.btnCargoList.Id = 31;
            this.btnCargoList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCargoList.ImageOptions.Image")));
            this.btnCargoList.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCargoList.ImageOptions.LargeImage")));
            this.btnCargoList.Name = "btnCargoList";
            this.btnCargoList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCargoList_ItemClick);
            // 
            // btnImportPickingPreview
            // 
            this.btnImportPickingPreview.Caption = "Uvoz naročil";
            this.btnImportPickingPreview.Id = 32;
            this.btnImportPickingPreview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImportPickingPreview.ImageOptions.Image")));
            this.btnImportPickingPreview.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnImportPickingPreview.ImageOptions.LargeImage")));
            this.btnImportPickingPreview.Name = "btnImportPickingPreview";
            this.btnImportPickingPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImportPickingPreview_ItemClick);
            // 
            // btnShippingList
            // 
            this.btnShippingList.Caption = "Shipping list";
            this.btnShippingList.Id = 32;
            this.btnShippingList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnShippingList.ImageOptions.Image")));
            this.btnShippingList.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnShippingList.ImageOptions.LargeImage")));
            this.btnShippingList.Name = "btnShippingList";
            this.btnShippingList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShippingList_ItemClick);
            // 
            // btnShippingImportPreview
            // 
            this.btnShippingImportPreview.Caption = "Uvoz naročil (izdaja)";
            this.btnShippingImportPreview.Id = 33;
            this.btnShippingImportPreview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnShippingImportPreview.ImageOptions.Image")));
            this.btnShippingImportPreview.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnShippingImportPreview.ImageOptions.LargeImage")));
            this.btnShippingImportPreview.Name = "btnShippingImportPreview";
            this.btnShippingImportPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShippingImportPreview_ItemClick);
            // 
            // btnUnlockAdmin
            // 
            this.btnUnlockAdmin.Caption = "Admin";
            this.btnUnlockAdmin.Id = 34;
            this.btnUnlockAdmin.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUnlockAdmin.ImageOptions.Image")));
            this.btnUnlockAdmin.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnUnlockAdmin.ImageOptions.LargeImage")));
            this.btnUnlockAdmin.Name = "btnUnlockAdmin";
            this.btnUnlockAdmin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnlockAdmin_ItemClick);
            // 
            // btnLockAdmin
            // 
            this.btnLockAdmin.Caption = "Lock Admin Console";
            this.btnLockAdmin.Id = 37;
            this.btnLockAdmin.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLockAdmin.ImageOptions.Image")));
            this.btnLockAdmin.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnLockAdmin.ImageOptions.LargeImage")));
            this.btnLockAdmin.Name = "btnLockAdmin";
            this.btnLockAdmin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLockAdmin_ItemClick);
            // 
            // btnDatabaseList
            // 
            this.btnDatabaseList.Caption = "Database List";
            this.btnDatabaseList.Id = 38;
            this.btnDatabaseList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDatabaseList.ImageOptions.Image")));
            this.btnDatabaseList.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDatabaseList.ImageOptions.LargeImage")));
            this.btnDatabaseList.Name = "btnDatabaseList";
            this.btnDatabaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDatabaseList_ItemClick);
            // 
            // btnDeliverCarrierSetting
            // 
            this.btnDeliverCarrierSetting.Caption = "Nastavitve dostave";
            this.btnDeliverCarrierSetting.Id = 1;
            this.btnDeliverCarrierSetting.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeliverCarrierSetting.ImageOptions.Image")));
            this.btnDeliverCarrierSetting.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDeliverCarrierSetting.ImageOptions.LargeImage")));
            this.btnDeliverCarrierSetting.Name = "btnDeliverCarrierSetting";
            this.btnDeliverCarrierSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeliverCarrierSetting_ItemClick);
            // 
            // btnDeliveryMethods
            // 
            this.btnDeliveryMethods.Caption = "Način dostave";
            this.btnDeliveryMethods.Id = 2;
            this.btnDeliveryMethods.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeliveryMethods.ImageOptions.Image")));
            this.btnDeliveryMethods.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDeliveryMethods.ImageOptions.LargeImage")));
            this.btnDeliveryMethods.Name = "btnDeliveryMethods";
            this.btnDeliveryMethods.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeliveryMethods_ItemClick);
            // 
            // lblDomainUser
            // 
            this.lblDomainUser.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.lblDomainUser.Caption = "(domain\\user)";
            this.lblDomainUser.Id = 3;
            this.lblDomainUser.Name = "lblDomainUser";
            // 
            // btnDocumentsReceiveFromProduction
            // 
            this.btnDocumentsReceiveFromProduction.Caption = "Prevzem iz proizvodnje";
            this.btnDocumentsReceiveFromProduction.Id = 4;
            this.btnDocumentsReceiveFromProduction.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocumentsReceiveFromProduction.ImageOptions.Image")));
            this.btnDocumentsReceiveFromProduction.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDocumentsReceiveFromProduction.ImageOptions.LargeImage")));
            this.btnDocumentsReceiveFromProduction.Name = "btnDocumentsReceiveFromProduction";
            this.btnDocumentsReceiveFromProduction.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDocumentsReceiveFromProduction_ItemClick);
            // 
            // btnApiImportSyncTimer
            // 
            this.btnApiImportSyncTimer.Caption = "Sinhronizacija API";
            this.btnApiImportSyncTimer.Id = 5;
            this.btnApiImportSyncTimer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnApiImportSyncTimer.ImageOptions.Image")));
            this.btnApiImportSyncTimer.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnApiImportSyncTimer.ImageOptions.LargeImage")));
            this.btnApiImportSyncTimer.Name = "btnApiImportSyncTimer";
            this.btnApiImportSyncTimer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnApiImportSyncTimer_ItemClick);
            // 
            // btnPaymentMethods
            // 
            this.btnPaymentMethods.Caption = "Način plačila";
            this.btnPaymentMethods.Id = 6;
            this.btnPaymentMethods.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPaymentMethods.ImageOptions.Image")));
            this.btnPaymentMethods.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPaymentMethods.ImageOptions.LargeImage")));
            this.btnPaymentMethods.Name = "btnPaymentMethods";
            this.btnPaymentMethods.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaymentMethods_ItemClick);
            // 
            // btnDocuments
            // 
            this.btnDocuments.Caption = "Dokumenti";
            this.btnDocuments.Id = 7;
            this.btnDocuments.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocuments.ImageOptions.Image")));
            this.btnDocuments.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDocuments.ImageOptions.LargeImage")));
            this.btnDocuments.Name = "btnDocuments";
            this.btnDocuments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDocuments_ItemClick);
            // 
            // btnDeviceLicence
            // 
            this.btnDeviceLicence.Caption = "Licence naprav";
            this.btnDeviceLicence.Id = 8;
            this.btnDeviceLicence.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeviceLicence.ImageOptions.Image")));
            this.btnDeviceLicence.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDeviceLicence.ImageOptions.LargeImage")));
            this.btnDeviceLicence.Name = "btnDeviceLicence";
            this.btnDeviceLicence.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeviceLicence_ItemClick);
            // 
            // ribbonGalleryBarItem1
            // 
            this.ribbonGalleryBarItem1.Caption = "ribbonGalleryBarItem1";
            this.ribbonGalleryBarItem1.Id = 9;
            this.ribbonGalleryBarItem1.Name = "ribbonGalleryBarItem1";
            // 
            // barButtonGroup1
            // 
            this.barButtonGroup1.Caption = "Zaključi delovni dan";
            this.barButtonGroup1.Id = 20;
            this.barButtonGroup1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonGroup1.ImageOptions.Image")));
            this.barButtonGroup1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonGroup1.ImageOptions.LargeImage")));
            this.barButtonGroup1.Name = "barButtonGroup1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemComboBox1;
            this.barEditItem1.Id = 21;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // barEditItem2
            // 
            this.barEditItem2.Caption = "barEditItem2";
            this.barEditItem2.Edit = this.repositoryItemImageComboBox1;
            this.barEditItem2.Id = 22;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // barEditItem3
            // 
            this.barEditItem3.Caption = "barEditItem3";
            this.barEditItem3.Edit = this.repositoryItemPopupContainerEdit1;
            this.barEditItem3.Id = 23;
            this.barEditItem3.Name = "barEditItem3";
            // 
            // barButtonGroup2
            // 
            this.barButtonGroup2.Caption = "Zaključi delovni dan";
            this.barButtonGroup2.Id = 24;
            this.barButtonGroup2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonGroup2.ImageOptions.Image")));
            this.barButtonGroup2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonGroup2.ImageOptions.LargeImage")));
            this.barButtonGroup2.Name = "barButtonGroup2";
            // 
            // btnCloseWorkDay
            // 
            this.btnCloseWorkDay.Caption = "Zaključi delovni dan";
            this.btnCloseWorkDay.Id = 25;
            this.btnCloseWorkDay.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseWorkDay.ImageOptions.Image")));
            this.btnCloseWorkDay.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCloseWorkDay.ImageOptions.LargeImage")));
            this.btnCloseWorkDay.Name = "btnCloseWorkDay";
            this.btnCloseWorkDay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloseWorkDay_ItemClick);
            // 
            // btnViewProductHistory
            // 
            this.btnViewProductHistory.Caption = "Zgodovina artikla";
            this.btnViewProductHistory.Id = 31;
            this.btnViewProductHistory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnViewProductHistory.ImageOptions.Image")));
            this.btnViewProductHistory.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnViewProductHistory.ImageOptions.LargeImage")));
            this.btnViewProductHistory.Name = "btnViewProductHistory";
            this.btnViewProductHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnViewProductHistory_ItemClick);
            // 
            // btnAdministration
            // 
            this.btnAdministration.Caption = "Administracija";
            this.btnAdministration.Id = 33;
            this.btnAdministration.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdministration.ImageOptions.Image")));
            this.btnAdministration.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnAdministration.ImageOptions.LargeImage")));
            this.btnAdministration.Name = "btnAdministration";
            this.btnAdministration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAdministration_ItemClick);
            // 
            // btnScaleSerialPortSettings
            // 
            this.btnScaleSerialPortSettings.Caption = "Nastavitve tehtnice";
            this.btnScaleSerialPortSettings.Id = 35;
            this.btnScaleSerialPortSettings.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnScaleSerialPortSettings.ImageOptions.Image")));
            this.btnScaleSerialPortSettings.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnScaleSerialPortSettings.ImageOptions.LargeImage")));
            this.btnScaleSerialPortSettings.Name = "btnScaleSerialPortSettings";
            this.btnScaleSerialPortSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScaleSerialPortSettings_ItemClick);
            // 
            // btnPrinterSerialPortSettings
            // 
            this.btnPrinterSerialPortSettings.Caption = "Nastavitve tiskalnika";
            this.btnPrinterSerialPortSettings.Id = 36;
            this.btnPrinterSerialPortSettings.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrinterSerialPortSettings.ImageOptions.Image")));
            this.btnPrinterSerialPortSettings.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPrinterSerialPortSettings.ImageOptions.LargeImage")));
            this.btnPrinterSerialPortSettings.Name = "btnPrinterSerialPortSettings";
            this.btnPrinterSerialPortSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrinterSerialPortSettings_ItemClick);
            // 
            // btnCustomProcedureView
            // 
            this.btnCustomProcedureView.Caption = "Vpogledi in procedure";
            this.btnCustomProcedureView.Id = 37;
            this.btnCustomProcedureView.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomProcedureView.ImageOptions.Image")));
            this.btnCustomProcedureView.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCustomProcedureView.ImageOptions.LargeImage")));
            this.btnCustomProcedureView.Name = "btnCustomProcedureView";
            this.btnCustomProcedureView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomProcedureView_ItemClick);
            // 
            // btnSimpleProduction
            // 
            this.btnSimpleProduction.Caption = "Enostavna proizvodnja";
            this.btnSimpleProduction.Id = 38;
            this.btnSimpleProduction.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSimpleProduction.ImageOptions.Image")));
            this.btnSimpleProduction.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSimpleProduction.ImageOptions.LargeImage")));
            this.btnSimpleProduction.Name = "btnSimpleProduction";
            this.btnSimpleProduction.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSimpleProduction_ItemClick);
            // 
            // btnEmail
            // 
            this.btnEmail.Caption = "Email";
            this.btnEmail.Id = 39;
            this.btnEmail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.ImageOptions.Image")));
            this.btnEmail.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnEmail.ImageOptions.LargeImage")));
            this.btnEmail.Name = "btnEmail";
            // 
            // btnScales
            // 
            this.btnScales.Caption = "Tehtnice";
            this.btnScales.Id = 40;
            this.btnScales.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnScales.ImageOptions.Image")));
            this.btnScales.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnScales.ImageOptions.LargeImage")));
            this.btnScales.Name = "btnScales";
            this.btnScales.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScales_ItemClick);
            // 
            // btnConversionFromWeightToProduct
            // 
            this.btnConversionFromWeightToProduct.Caption = "Pretvorba teže v izdelek";
            this.btnConversionFromWeightToProduct.Id = 41;
            this.btnConversionFromWeightToProduct.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConversionFromWeightToProduct.ImageOptions.Image")));
            this.btnConversionFromWeightToProduct.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnConversionFromWeightToProduct.ImageOptions.LargeImage")));
            this.btnConversionFromWeightToProduct.Name = "btnConversionFromWeightToProduct";
            this.btnConversionFromWeightToProduct.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnConversionFromWeightToProduct_ItemClick);
            // 
            // btnEmailMessaging
            // 
            this.btnEmailMessaging.Caption = "Sporočanje na email";
            this.btnEmailMessaging.Id = 42;
            this.btnEmailMessaging.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailMessaging.ImageOptions.Image")));
            this.btnEmailMessaging.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnEmailMessaging.ImageOptions.LargeImage")));
            this.btnEmailMessaging.Name = "btnEmailMessaging";
            this.btnEmailMessaging.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEmailMessaging_ItemClick);
            // 
            // btnLocationGroup
            // 
            this.btnLocationGroup.Caption = "Skupine lokacij";
            this.btnLocationGroup.Id = 43;
            this.btnLocationGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLocationGroup.ImageOptions.Image")));
            this.btnLocationGroup.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnLocationGroup.ImageOptions.LargeImage")));
            this.btnLocationGroup.Name = "btnLocationGroup";
            this.btnLocationGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLocationGroup_ItemClick);
            // 
            // btnAnalytics
            // 
            this.btnAnalytics.Caption = "Analitike";
            this.btnAnalytics.Id = 44;
            this.btnAnalytics.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAnalytics.ImageOptions.Image")));
            this.btnAnalytics.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnAnalytics.ImageOptions.LargeImage")));
            this.btnAnalytics.Name = "btnAnalytics";
            this.btnAnalytics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAnalytics_ItemClick);
            // 
            // btnPrintingHistory
            // 
            this.btnPrintingHistory.Caption = "Zgodovina tiskanja";
            this.btnPrintingHistory.Id = 45;
            this.btnPrintingHistory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintingHistory.ImageOptions.Image")));
            this.btnPrintingHistory.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPrintingHistory.ImageOptions.LargeImage")));
            this.btnPrintingHistory.Name = "btnPrintingHistory";
            this.btnPrintingHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintingHistory_ItemClick);
            // 
            // btnDatabaseBackup
            // 
            this.btnDatabaseBackup.Caption = "Varnostna kopija podatkovne baze";
            this.btnDatabaseBackup.Id = 46;
            this.btnDatabaseBackup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDatabaseBackup.ImageOptions.Image")));
            this.btnDatabaseBackup.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDatabaseBackup.ImageOptions.LargeImage")));
            this.btnDatabaseBackup.Name = "btnDatabaseBackup";
            this.btnDatabaseBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDatabaseBackup_ItemClick);
            // 
            // btnOrder
            // 
            this.btnOrder.Caption = "Naročilo";
            this.btnOrder.Id = 47;
            this.btnOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOrder.ImageOptions.Image")));
            this.btnOrder.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOrder.ImageOptions.LargeImage")));
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrder_ItemClick);
            // 
            // btnWorkerGroups
            // 
            this.btnWorkerGroups.Caption = "Skupine uporabnikov";
            this.btnWorkerGroups.Id = 49;
            this.btnWorkerGroups.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkerGroups.ImageOptions.Image")));
            this.btnWorkerGroups.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnWorkerGroups.ImageOptions.LargeImage")));
            this.btnWorkerGroups.Name = "btnWorkerGroups";
            this.btnWorkerGroups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkerGroups_ItemClick);
            // 
            // btnHelpBrowser
            // 
            this.btnHelpBrowser.Caption = "Baza znanja";
            this.btnHelpBrowser.Id = 50;
            this.btnHelpBrowser.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpBrowser.ImageOptions.Image")));
            this.btnHelpBrowser.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnHelpBrowser.ImageOptions.LargeImage")));
            this.btnHelpBrowser.Name = "btnHelpBrowser";
            this.btnHelpBrowser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelpBrowser_ItemClick);
            // 
            // btnWorkerGroupPermissions
            // 
            this.btnWorkerGroupPermissions.Caption = "Dovoljenja skupin uporabnikov";
            this.btnWorkerGroupPermissions.Id = 51;
            this.btnWorkerGroupPermissions.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkerGroupPermissions.ImageOptions.Image")));
            this.btnWorkerGroupPermissions.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnWorkerGroupPermissions.ImageOptions.LargeImage")));
            this.btnWorkerGroupPermissions.Name = "btnWorkerGroupPermissions";
            this.btnWorkerGroupPermissions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkerGroupPermissions_ItemClick);
            // 
            // btnTrucks
            // 
            this.btnTrucks.Caption = "Tovornjaki";
            this.btnTrucks.Id = 52;
            this.btnTrucks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTrucks.ImageOptions.Image")));
            this.btnTrucks.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnTrucks.ImageOptions.LargeImage")));
            this.btnTrucks.Name = "btnTrucks";
            this.btnTrucks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTrucks_ItemClick);
            // 
            // btnProofOfDelivery
            // 
            this.btnProofOfDelivery.Caption = "Potrdilo o dostavi";
            this.btnProofOfDelivery.Id = 53;
            this.btnProofOfDelivery.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnProofOfDelivery.ImageOptions.Image")));
            this.btnProofOfDelivery.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnProofOfDelivery.ImageOptions.LargeImage")));
            this.btnProofOfDelivery.Name = "btnProofOfDelivery";
            this.btnProofOfDelivery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProofOfDelivery_ItemClick);
            // 
            // btnEditRoutes
            // 
            this.btnEditRoutes.Caption = "Urejanje rut";
            this.btnEditRoutes.Id = 54;
            this.btnEditRoutes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditRoutes.ImageOptions.SvgImage")));
            this.btnEditRoutes.Name = "btnEditRoutes";
            this.btnEditRoutes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditRoutes_ItemClick);
            // 
            // barWorkers
            // 
            this.barWorkers.Caption = "barButtonItem3";
            this.barWorkers.Id = 55;
            this.barWorkers.Name = "barWorkers";
            // 
            // btnWorkers
            // 
            this.btnWorkers.Caption = "Uporabniki";
            this.btnWorkers.Id = 56;
            this.btnWorkers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkers.ImageOptions.Image")));
            this.btnWorkers.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnWorkers.ImageOptions.LargeImage")));
            this.btnWorkers.Name = "btnWorkers";
            this.btnWorkers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorkers_ItemClick);
            // 
            // btnSystemEventLog
            // 
            this.btnSystemEventLog.Caption = "Sistemski dnevnik dogodkov";
            this.btnSystemEventLog.Id = 58;
            this.btnSystemEventLog.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSystemEventLog.ImageOptions.Image")));
            this.btnSystemEventLog.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSystemEventLog.ImageOptions.LargeImage")));
            this.btnSystemEventLog.Name = "btnSystemEventLog";
            this.btnSystemEventLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSystemEventLog_ItemClick);
            // 
            // btnPantheonSettings
            // 
            this.btnPantheonSettings.Caption = "Pantheon nastavitve";
            this.btnPantheonSettings.Id = 60;
            this.btnPantheonSettings.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPantheonSettings.ImageOptions.Image")));
            this.btnPantheonSettings.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPantheonSettings.ImageOptions.LargeImage")));
            this.btnPantheonSettings.Name = "btnPantheonSettings";
            this.btnPantheonSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPantheonSettings_ItemClick);
            // 
            // btnDatabaseSynchronisation
            // 
            this.btnDatabaseSynchronisation.Caption = "Sinhronizacija baze";
            this.btnDatabaseSynchronisation.Id = 61;
            this.btnDatabaseSynchronisation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDatabaseSynchronisation.ImageOptions.Image")));
            this.btnDatabaseSynchronisation.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDatabaseSynchronisation.ImageOptions.LargeImage")));
            this.btnDatabaseSynchronisation.Name = "btnDatabaseSynchronisation";
            this.btnDatabaseSynchronisation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDatabaseSynchronisation_ItemClick);
            // 
            // btnLocationWeight
            // 
            this.btnLocationWeight.Caption = "Obhodna pot";
            this.btnLocationWeight.Id = 57;
            this.btnLocationWeight.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLocationWeight.ImageOptions.Image")));
            this.btnLocationWeight.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnLocationWeight.ImageOptions.LargeImage")));
            this.btnLocationWeight.Name = "btnLocationWeight";
            this.btnLocationWeight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLocationWeight_ItemClick);
            // 
            // btnDashboard
            // 
            this.btnDashboard.Caption = "Nadzorna plošča";
            this.btnDashboard.Id = 62;
            this.btnDashboard.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDashboard.ImageOptions.Image")));
            this.btnDashboard.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDashboard.ImageOptions.LargeImage")));
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDashboard_ItemClick);
            // 
            // btnDashboardSettings
            // 
            this.btnDashboardSettings.Caption = "Nastavitve nadzorne plošče";
            this.btnDashboardSettings.Id = 63;
            this.btnDashboardSettings.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDashboardSettings.ImageOptions.Image")));
            this.btnDashboardSettings.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDashboardSettings.ImageOptions.LargeImage")));
            this.btnDashboardSettings.Name = "btnDashboardSettings";
            this.btnDashboardSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDashboardSettings_ItemClick);
            // 
            // btnReportDesigner
            // 
            this.btnReportDesigner.Caption = "Poročila";
            this.btnReportDesigner.Id = 64;
            this.btnReportDesigner.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReportDesigner.ImageOptions.Image")));
            this.btnReportDesigner.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnReportDesigner.ImageOptions.LargeImage")));
            this.btnReportDesigner.Name = "btnReportDesigner";
            this.btnReportDesigner.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReportDesigner_ItemClick);
            // 
            // btnHardReservations
            // 
            this.btnHardReservations.Caption = "Rezervirana zaloga";
            this.btnHardReservations.Id = 66;
            this.btnHardReservations.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnHardReservations.ImageOptions.Image")));
            this.btnHardReservations.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnHardReservations.ImageOptions.LargeImage")));
            this.btnHardReservations.Name = "btnHardReservations";
            this.btnHardReservations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHardReservations_ItemClick);
            // 
            // btnWifiIndicator
            // 
            this.btnWifiIndicator.Caption = "Wifi status lokacije";
            this.btnWifiIndicator.Id = 74;
            this.btnWifiIndicator.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWifiIndicator.ImageOptions.Image")));
            this.btnWifiIndicator.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnWifiIndicator.ImageOptions.LargeImage")));
            this.btnWifiIndicator.Name = "btnWifiIndicator";
            this.btnWifiIndicator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWifiIndicator_ItemClick);
            // 
            // btnRoutePlanCalendar
            // 
            this.btnRoutePlanCalendar.Caption = "Koledar dostav";
            this.btnRoutePlanCalendar.Id = 75;
            this.btnRoutePlanCalendar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRoutePlanCalendar.ImageOptions.Image")));
            this.btnRoutePlanCalendar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnRoutePlanCalendar.ImageOptions.LargeImage")));
            this.btnRoutePlanCalendar.Name = "btnRoutePlanCalendar";
            this.btnRoutePlanCalendar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRoutePlanCalendar_ItemClick);
            // 
            // btnWifiIndicatorLocationPicker
            // 
            this.btnWifiIndicatorLocationPicker.Caption = "Wifi Indicator Location Picker";
            this.btnWifiIndicatorLocationPicker.Id = 76;
            this.btnWifiIndicatorLocationPicker.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWifiIndicatorLocationPicker.ImageOptions.Image")));
            this.btnWifiIndicatorLocationPicker.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnWifiIndicatorLocationPicker.ImageOptions.LargeImage")));
            this.btnWifiIndicatorLocationPicker.Name = "btnWifiIndicatorLocationPicker";
            this.btnWifiIndicatorLocationPicker.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnWifiIndicatorLocationPicker.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWifiIndicatorLocationPicker_ItemClick);
            // 
            // btnWarehouseVizualization
            // 
            this.btnWarehouseVizualization.Caption = "Vizualizacija skladišča";
            this.btnWarehouseVizualization.Id = 77;
            this.btnWarehouseVizualization.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWarehouseVizualization.ImageOptions.Image")));
            this.btnWarehouseVizualization.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnWarehouseVizualization.ImageOptions.LargeImage")));
            this.btnWarehouseVizualization.Name = "btnWarehouseVizualization";
            this.btnWarehouseVizualization.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.warehouseVizualization_ItemClick);
            // 
            // btnTransferTable
            // 
            this.btnTransferTable.Caption = "Tabela prenosov";
            this.btnTransferTable.Id = 34;
            this.btnTransferTable.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTransferTable.ImageOptions.Image")));
            this.btnTransferTable.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnTransferTable.ImageOptions.LargeImage")));
            this.btnTransferTable.Name = "btnTransferTable";
            this.btnTransferTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTransferTable_ItemClick);
            // 
            // btnInventoryHeadLog
            // 
            this.btnInventoryHeadLog.Caption = "Dnevnik inventure";
            this.btnInventoryHeadLog.Id = 78;
            this.btnInventoryHeadLog.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnInventoryHeadLog.ImageOptions.Image")));
            this.btnInventoryHeadLog.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnInventoryHeadLog.ImageOptions.LargeImage")));
            this.btnInventoryHeadLog.Name = "btnInventoryHeadLog";
            this.btnInventoryHeadLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInventoryHeadLog_ItemClick);
            // 
            // btnPresetTitle
            // 
            this.btnPresetTitle.Caption = "Prednastavljen naziv";
            this.btnPresetTitle.Id = 79;
            this.btnPresetTitle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPresetTitle.ImageOptions.Image")));
            this.btnPresetTitle.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPresetTitle.ImageOptions.LargeImage")));
            this.btnPresetTitle.Name = "btnPresetTitle";
            this.btnPresetTitle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPresetTitle_ItemClick);
            // 
            // ribbonSettingsPanel
            // 
            this.ribbonSettingsPanel.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            this.ribbonSettingsPanel.Appearance.Options.UseBackColor = true;
            this.ribbonSettingsPanel.Name = "ribbonSettingsPanel";
            this.ribbonSettingsPanel.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageGeneralSettings});
            this.ribbonSettingsPanel.Text = "Nastavitve";
            this.ribbonSettingsPanel.Visible = false;
            // 
            // ribbonPageGeneralSettings
            // 
            this.ribbonPageGeneralSettings.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.grpDocumentSettings,
            this.grpPrinting,
            this.grpTerminalConnection,
            this.grpDeliveryCarrier,
            this.grpScales});
            this.ribbonPageGeneralSettings.Name = "ribbonPageGeneralSettings";
            this.ribbonPageGeneralSettings.Text = "Nastavitve";
            this.ribbonPageGeneralSettings.Visible = false;
            // 
            // grpDocumentSettings
            // 
            this.grpDocumentSettings.ItemLinks.Add(this.btnDocumentSettings);
            this.grpDocumentSettings.ItemLinks.Add(this.btnWorkersDocuments);
            this.grpDocumentSettings.ItemLinks.Add(this.btnImportPickingPreview);
            this.grpDocumentSettings.ItemLinks.Add(this.btnShippingImportPreview);
            this.grpDocumentSettings.Name = "grpDocumentSettings";
            this.grpDocumentSettings.Text = "Dokumenti";
            // 
            // grpPrinting
            // 
            this.grpPrinting.ItemLinks.Add(this.btnPrinters);
            this.grpPrinting.ItemLinks.Add(this.btnPrintingHistory);
            this.grpPrinting.ItemLinks.Add(this.btnReportDesigner);
            this.grpPrinting.Name = "grpPrinting";
            this.grpPrinting.Text = "Tiskanje";
            // 
            // grpTerminalConnection
            // 
            this.grpTerminalConnection.ItemLinks.Add(this.btnTerminalConnection);
            this.grpTerminalConnection.ItemLinks.Add(this.btnDeviceLicence);
            this.grpTerminalConnection.ItemLinks.Add(this.btnMandatoryVersion);
            this.grpTerminalConnection.Name = "grpTerminalConnection";
            this.grpTerminalConnection.Text = "Terminali";
            // 
            // btnMandatoryVersion
            // 
            this.btnMandatoryVersion.Caption = "Različica sistema";
            this.btnMandatoryVersion.Id = 32;
            this.btnMandatoryVersion.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMandatoryVersion.ImageOptions.Image")));
            this.btnMandatoryVersion.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnMandatoryVersion.ImageOptions.LargeImage")));
            this.btnMandatoryVersion.Name = "btnMandatoryVersion";
            this.btnMandatoryVersion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMandatoryVersion_ItemClick);
            // 
            // grpDeliveryCarrier
            // 
            this.grpDeliveryCarrier.ItemLinks.Add(this.btnDeliveryMethods);
            this.grpDeliveryCarrier.ItemLinks.Add(this.btnDeliverCarrierSetting);
            this.grpDeliveryCarrier.ItemLinks.Add(this.btnPaymentMethods);
            this.grpDeliveryCarrier.Name = "grpDeliveryCarrier";
            this.grpDeliveryCarrier.Text = "Dostava in plačila";
            // 
            // grpScales
            // 
            this.grpScales.ItemLinks.Add(this.btnScales);
            this.grpScales.ItemLinks.Add(this.btnConversionFromWeightToProduct);
            this.grpScales.Name = "grpScales";
            this.grpScales.Text = "Tehtnice";
            // 
            // ribbonAdminPanel
            // 
            this.ribbonAdminPanel.Appearance.BackColor = System.Drawing.Color.Red;
            this.ribbonAdminPanel.Appearance.Options.UseBackColor = true;
            this.ribbonAdminPanel.Name = "ribbonAdminPanel";
            this.ribbonAdminPanel.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpSystemSettings});
            this.ribbonAdminPanel.Text = "Sistemske nastavitve";
            this.ribbonAdminPanel.Visible = false;
            // 
            // rpSystemSettings
            // 
            this.rpSystemSettings.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgProgramGeneralSettings,
            this.rpgAdministration,
            this.rpgSynchronisation,
            this.rpgLog,
            this.rpgVata,
            this.rpgMessaging,
            this.rpgDatabaseBackup,
            this.rpgSecuritySystem,
            this.grpWorkers,
            this.grpWifiIndicator});
            this.rpSystemSettings.Name = "rpSystemSettings";
            this.rpSystemSettings.Text = "Sistemske nastavitve";
            this.rpSystemSettings.Visible = false;
            // 
            // rpgProgramGeneralSettings
            // 
            this.rpgProgramGeneralSettings.ItemLinks.Add(this.btnProgramGeneralSettings);
            this.rpgProgramGeneralSettings.ItemLinks.Add(this.btnPantheonSettings);
            this.rpgProgramGeneralSettings.ItemLinks.Add(this.btnDatabaseList);
            this.rpgProgramGeneralSettings.ItemLinks.Add(this.btnDashboardSettings);
            this.rpgProgramGeneralSettings.Name = "rpgProgramGeneralSettings";
            this.rpgProgramGeneralSettings.Text = "Nastavitve programa";
            // 
            // rpgAdministration
            // 
            this.rpgAdministration.ItemLinks.Add(this.btnAdministration);
            this.rpgAdministration.Name = "rpgAdministration";
            this.rpgAdministration.Text = "Administracija";
            // 
            // rpgSynchronisation
            // 
            this.rpgSynchronisation.ItemLinks.Add(this.btnApiImportSyncTimer);
            this.rpgSynchronisation.ItemLinks.Add(this.btnDatabaseSynchronisation);
            this.rpgSynchronisation.Name = "rpgSynchronisation";
            this.rpgSynchronisation.Text = "Sinhronizacija";
            // 
            // rpgLog
            // 
            this.rpgLog.ItemLinks.Add(this.btnTransferTable);
            this.rpgLog.ItemLinks.Add(this.btnTransferLog);
            this.rpgLog.ItemLinks.Add(this.btnSystemEventLog);
            this.rpgLog.ItemLinks.Add(this.btnInventoryHeadLog);
            this.rpgLog.Name = "rpgLog";
            this.rpgLog.Text = "Dnevnik";
            // 
            // rpgVata
            // 
            this.rpgVata.ItemLinks.Add(this.btnScaleSerialPortSettings);
            this.rpgVata.ItemLinks.Add(this.btnPrinterSerialPortSettings);
            this.rpgVata.Name = "rpgVata";
            this.rpgVata.Text = "Nastavitve RS232 naprav";
            // 
            // rpgMessaging
            // 
            this.rpgMessaging.ItemLinks.Add(this.btnEmailMessaging);
            this.rpgMessaging.Name = "rpgMessaging";
            this.rpgMessaging.Text = "Sporočanje";
            // 
            // rpgDatabaseBackup
            // 
            this.rpgDatabaseBackup.ItemLinks.Add(this.btnDatabaseBackup);
            this.rpgDatabaseBackup.Name = "rpgDatabaseBackup";
            this.rpgDatabaseBackup.Text = "Podatkovna baza";
            // 
            // rpgSecuritySystem
            // 
            this.rpgSecuritySystem.ItemLinks.Add(this.btnWorkerGroups);
            this.rpgSecuritySystem.ItemLinks.Add(this.btnWorkerGroupPermissions);
            this.rpgSecuritySystem.Name = "rpgSecuritySystem";
            this.rpgSecuritySystem.Text = "Varnostni sistem";
            // 
            // grpWorkers
            // 
            this.grpWorkers.ItemLinks.Add(this.btnWorkers);
            this.grpWorkers.Name = "grpWorkers";
            this.grpWorkers.Text = "Uporabniki";
            // 
            // grpWifiIndicator
            // 
            this.grpWifiIndicator.ItemLinks.Add(this.btnWifiIndicator);
            this.grpWifiIndicator.ItemLinks.Add(this.btnWifiIndicatorLocationPicker);
            this.grpWifiIndicator.Name = "grpWifiIndicator";
            this.grpWifiIndicator.Text = "Wifi indikator";
            // 
            // ribbonPageDocuments
            // 
            this.ribbonPageDocuments.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.grpDocuments,
            this.grpPickingDocuments,
            this.grpDocumentExportError,
            this.grpEvents,
            this.grpCloseWorkDay,
            this.grpProofOfDelivery,
            this.rpgDashboard});
            this.ribbonPageDocuments.Name = "ribbonPageDocuments";
            this.ribbonPageDocuments.Text = "Dokumenti";
            // 
            // grpDocuments
            // 
            this.grpDocuments.AllowTextClipping = false;
            this.grpDocuments.ItemLinks.Add(this.btnDocuments);
            this.grpDocuments.ItemLinks.Add(this.btnDocumentsReceive);
            this.grpDocuments.ItemLinks.Add(this.btnDocumentsSale);
            this.grpDocuments.ItemLinks.Add(this.btnDocumentsWarehouseMove);
            this.grpDocuments.ItemLinks.Add(this.btnDocumentsInventory);
            this.grpDocuments.ItemLinks.Add(this.btnDocumentsReceiveFromProduction);
            this.grpDocuments.ItemLinks.Add(this.btnViewProductHistory);
            this.grpDocuments.ItemLinks.Add(this.btnSimpleProduction);
            this.grpDocuments.Name = "grpDocuments";
            this.grpDocuments.Text = "Izdelani dokumenti";
            // 
            // grpPickingDocuments
            // 
            this.grpPickingDocuments.ItemLinks.Add(this.btnPickingDocuments);
            this.grpPickingDocuments.ItemLinks.Add(this.btnOrder);
            this.grpPickingDocuments.ItemLinks.Add(this.btnCargoList);
            this.grpPickingDocuments.ItemLinks.Add(this.btnShippingList);
            this.grpPickingDocuments.Name = "grpPickingDocuments";
            this.grpPickingDocuments.Text = "Naročila";
            // 
            // grpDocumentExportError
            // 
            this.grpDocumentExportError.ItemLinks.Add(this.btnDocumentExportError);
            this.grpDocumentExportError.Name = "grpDocumentExportError";
            this.grpDocumentExportError.Text = "Čakalnica dokumentov";
            // 
            // grpEvents
            // 
            this.grpEvents.ItemLinks.Add(this.btnEvents);
            this.grpEvents.Name = "grpEvents";
            this.grpEvents.Text = "Obvestila";
            // 
            // grpCloseWorkDay
            // 
            this.grpCloseWorkDay.ItemLinks.Add(this.btnCloseWorkDay);
            this.grpCloseWorkDay.Name = "grpCloseWorkDay";
            this.grpCloseWorkDay.Text = "Zaključi delovni dan";
            // 
            // grpProofOfDelivery
            // 
            this.grpProofOfDelivery.ItemLinks.Add(this.btnProofOfDelivery);
            this.grpProofOfDelivery.ItemLinks.Add(this.btnEditRoutes);
            this.grpProofOfDelivery.ItemLinks.Add(this.btnRoutePlanCalendar);
            this.grpProofOfDelivery.ItemLinks.Add(this.btnPresetTitle);
            this.grpProofOfDelivery.Name = "grpProofOfDelivery";
            this.grpProofOfDelivery.Text = "Potrdilo o dostavi";
            // 
            // rpgDashboard
            // 
            this.rpgDashboard.ItemLinks.Add(this.btnDashboard);
            this.rpgDashboard.Name = "rpgDashboard";
            this.rpgDashboard.Text = "Nadzorna plošča";
            // 
            // ribbonPageMasterData
            // 
            this.ribbonPageMasterData.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.grpProducts,
            this.grpCustomers,
            this.grpAnalytics,
            this.grpTrucks});
            this.ribbonPageMasterData.Name = "ribbonPageMasterData";
            this.ribbonPageMasterData.Text = "Šifrant";
            // 
            // grpProducts
            // 
            this.grpProducts.AllowTextClipping = false;
            this.grpProducts.ItemLinks.Add(this.btnProducts);
            this.grpProducts.Name = "grpProducts";
            this.grpProducts.Text = "Artikli";
            // 
            // grpCustomers
            // 
            this.grpCustomers.AllowTextClipping = false;
            this.grpCustomers.ItemLinks.Add(this.btnCustomers);
            this.grpCustomers.Name = "grpCustomers";
            this.grpCustomers.Text = "Stranke";
            // 
            // grpAnalytics
            // 
            this.grpAnalytics.ItemLinks.Add(this.btnAnalytics);
            this.grpAnalytics.Name = "grpAnalytics";
            this.grpAnalytics.Text = "Analitike";
            // 
            // grpTrucks
            // 
            this.grpTrucks.ItemLinks.Add(this.btnTrucks);
            this.grpTrucks.Name = "grpTrucks";
            this.grpTrucks.Text = "Tovornjaki";
            // 
            // ribbonPageWarehouse
            // 
            this.ribbonPageWarehouse.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.grpStock,
            this.grpLocation});
            this.ribbonPageWarehouse.Name = "ribbonPageWarehouse";
            this.ribbonPageWarehouse.Text = "Skladišče";
            // 
            // grpStock
            // 
            this.grpStock.AllowTextClipping = false;
            this.grpStock.ItemLinks.Add(this.btnStock);
            this.grpStock.ItemLinks.Add(this.btnStockProductLog);
            this.grpStock.ItemLinks.Add(this.btnStockCompare);
            this.grpStock.ItemLinks.Add(this.btnHardReservations);
            this.grpStock.Name = "grpStock";
            this.grpStock.Text = "Zaloga";
            // 
            // grpLocation
            // 
            this.grpLocation.AllowTextClipping = false;
            this.grpLocation.ItemLinks.Add(this.btnLocation);
            this.grpLocation.ItemLinks.Add(this.btnLocationWeight);
            this.grpLocation.ItemLinks.Add(this.barButtonItem3);
            this.grpLocation.ItemLinks.Add(this.btnLocationGroup);
            this.grpLocation.ItemLinks.Add(this.btnWarehouseVizualization);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Text = "Lokacije";
            // 
            // ribbonPagePreferences
            // 
            this.ribbonPagePreferences.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.grpSettingsSkins,
            this.grpTools});
            this.ribbonPagePreferences.Name = "ribbonPagePreferences";
            this.ribbonPagePreferences.Text = "Lastnosti";
            // 
            // grpSettingsSkins
            // 
            this.grpSettingsSkins.AllowTextClipping = false;
            this.grpSettingsSkins.ItemLinks.Add(this.skinGallery);
            this.grpSettingsSkins.Name = "grpSettingsSkins";
            this.grpSettingsSkins.Text = "Preobleke";
            // 
            // grpTools
            // 
            this.grpTools.ItemLinks.Add(this.btnCustomProcedureView);
            this.grpTools.ItemLinks.Add(this.btnHelpBrowser);
            this.grpTools.Name = "grpTools";
            this.grpTools.Text = "Orodja";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.textUser);
            this.ribbonStatusBar.ItemLinks.Add(this.textRowCount);
            this.ribbonStatusBar.ItemLinks.Add(this.lblDomainUser);
            this.ribbonStatusBar.ItemLinks.Add(this.textVersion, true);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 597);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1142, 24);
            // 
            // documentManager1
            // 
            this.documentManager1.MdiParent = this;
            this.documentManager1.MenuManager = this.ribbon;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            // 
            // tabbedView1
            // 
            this.tabbedView1.DocumentProperties.AllowFloat = false;
            // 
            // ribbonProgramSettings
            // 
            this.ribbonProgramSettings.Name = "ribbonProgramSettings";
            this.ribbonProgramSettings.Text = "Nastavitve programa";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Nastavitve programa";
            // 
            // niNotifications
            // 
            this.niNotifications.Text = "Obvestila";
            this.niNotifications.Visible = true;
            this.niNotifications.MouseClick += new System.Windows.Forms.MouseEventHandler(this.niNotifications_MouseClick);
            // 
            // RPGLockAdmin
            // 
            this.RPGLockAdmin.ItemLinks.Add(this.btnLockAdmin);
            this.RPGLockAdmin.Name = "RPGLockAdmin";
            this.RPGLockAdmin.Text = "Lock";
            // 
            // RPGTools
            // 
            this.RPGTools.ItemLinks.Add(this.btnDatabaseList);
            this.RPGTools.Name = "RPGTools";
            this.RPGTools.Text = "Tools";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Obvestila";
            this.barButtonItem1.Id = 22;
            this.barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.barButtonItem1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.LargeImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Obvestila";
            this.barButtonItem2.Id = 22;
            this.barButtonItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.Image")));
            this.barButtonItem2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.LargeImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.btnWorkers1);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Uporabniki";
            // 
            // grpTransferLog
            // 
            this.grpTransferLog.Name = "grpTransferLog";
            this.grpTransferLog.Text = "Dnevnik prenosov";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.btnAnalytics);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Analitike";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.btnAnalytics);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Analitike";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.btnEvents);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Obvestila";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.btnEvents);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.Text = "Obvestila";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Pricer";
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPricer_ItemClick);
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.AllowTextClipping = false;
            this.ribbonPageGroup9.ItemLinks.Add(this.btnDocuments);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnDocumentsReceive);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnDocumentsSale);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnDocumentsWarehouseMove);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnDocumentsInventory);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnDocumentsReceiveFromProduction);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnViewProductHistory);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnSimpleProduction);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.Text = "Izdelani dokumenti";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1142, 621);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "WMS Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
