namespace WMS.Manager.Settings {
    public partial class EditDocument : DevExpress.XtraEditors.XtraForm {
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tpDocumentSettings = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabGeneral = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ceShowRoutePlanSearch = new DevExpress.XtraEditors.CheckEdit();
            this.ceWmsOrder = new DevExpress.XtraEditors.CheckEdit();
            this.ceAllowIssueLotNotOnStock = new DevExpress.XtraEditors.CheckEdit();
            this.ceSetNumberOfPackages = new DevExpress.XtraEditors.CheckEdit();
            this.ceFEFOIssueMandatory = new DevExpress.XtraEditors.CheckEdit();
            this.cbeCheckExpiredSerialDueDate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lueWMSTypes = new DevExpress.XtraEditors.LookUpEdit();
            this.ceDepartment = new DevExpress.XtraEditors.CheckEdit();
            this.ceLocTo = new DevExpress.XtraEditors.CheckEdit();
            this.ceLocFrom = new DevExpress.XtraEditors.CheckEdit();
            this.etWmsMask = new DevExpress.XtraEditors.TextEdit();
            this.etTitle = new DevExpress.XtraEditors.TextEdit();
            this.etLastWmsNum = new DevExpress.XtraEditors.TextEdit();
            this.etLastErpNum = new DevExpress.XtraEditors.TextEdit();
            this.etErpDocType = new DevExpress.XtraEditors.TextEdit();
            this.cbeUserLockDocument = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeGenerateLabel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cErpDocType = new DevExpress.XtraLayout.LayoutControlItem();
            this.cLastErpNum = new DevExpress.XtraLayout.LayoutControlItem();
            this.cLastWmsNum = new DevExpress.XtraLayout.LayoutControlItem();
            this.cTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.cWmsMask = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWMSTypes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGenerateLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabWarehouseSettings = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcWarehouses = new DevExpress.XtraGrid.GridControl();
            this.documentWarehousesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvWarehouses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPicking = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.pnlPicking = new DevExpress.XtraEditors.PanelControl();
            this.cbeAllowSelectedLocationUsageTypes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcAllowSelectedLocationUsageTypes = new DevExpress.XtraEditors.LabelControl();
            this.cbeNavigatedRouteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcNavigateRouteType = new DevExpress.XtraEditors.LabelControl();
            this.ceSerialNumberIsOptional = new DevExpress.XtraEditors.CheckEdit();
            this.ceAllowConnectingMultipleDocuments = new DevExpress.XtraEditors.CheckEdit();
            this.ceAutomaticallyConfirmAllLocationsOnDocument = new DevExpress.XtraEditors.CheckEdit();
            this.ceDocumentAddInfoAutomaticConfirm = new DevExpress.XtraEditors.CheckEdit();
            this.ceUseConfirmedColumn = new DevExpress.XtraEditors.CheckEdit();
            this.ceBlockDocumentCloseIfNot100Completed = new DevExpress.XtraEditors.CheckEdit();
            this.ceAllowMTOAInput = new DevExpress.XtraEditors.CheckEdit();
            this.ceEnableAddPosition = new DevExpress.XtraEditors.CheckEdit();
            this.tabPickingLink = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcPickingLink = new DevExpress.XtraGrid.GridControl();
            this.pickingErpSettingLinkBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvPickingLink = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLinked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdPickingErpSetting = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErpDocumentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutputIdDocumentErpSetting = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabCargoList = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.cbeCargoListCheckProductOvership = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCheckExceededAmountsCargoList = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabOrderImportExport = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.ceOverwriteSAOPDocumentWithPOD = new DevExpress.XtraEditors.CheckEdit();
            this.teNextWarehouseMove = new DevExpress.XtraEditors.TextEdit();
            this.ceExportDocumentAsIssueWithConsignmentWarehouse = new DevExpress.XtraEditors.CheckEdit();
            this.ceExportPositionNoteToSaopWorkOrder = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lblExportPositionOrder = new DevExpress.XtraEditors.LabelControl();
            this.cbeExportPositionOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceChangeLinkedWorkOrderStatus = new DevExpress.XtraEditors.CheckEdit();
            this.ceDisableAutomaticPostingInErp = new DevExpress.XtraEditors.CheckEdit();
            this.ceCloseErpDocumentOnExport = new DevExpress.XtraEditors.CheckEdit();
            this.ceBlockExport = new DevExpress.XtraEditors.CheckEdit();
            this.ceDefaultOrderConfirmStatus = new DevExpress.XtraEditors.CheckEdit();
            this.ceConvertReceiveToSaleOnExport = new DevExpress.XtraEditors.CheckEdit();
            this.ceSaopShipping = new DevExpress.XtraEditors.CheckEdit();
            this.ceImportEmptyDocument = new DevExpress.XtraEditors.CheckEdit();
            this.ceExportDocumentNoteToSaopWorkOrder = new DevExpress.XtraEditors.CheckEdit();
            this.teAddWarehouseReceipt = new DevExpress.XtraEditors.TextEdit();
            this.teDocumentTypeForAddDocument = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.groupExport = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSaopShipping = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNextWarehouseMove = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddWarehouseReceipt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDocumentTypeForAddDocument = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupImport = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabCustomFields = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.ceCF1DateSelectionObligatory = new DevExpress.XtraEditors.CheckEdit();
            this.ceCF2DateSelection = new DevExpress.XtraEditors.CheckEdit();
            this.ceCF2DateSelectionObligatory = new DevExpress.XtraEditors.CheckEdit();
            this.ceCF1DateSelection = new DevExpress.XtraEditors.CheckEdit();
            this.ceCF2Obligatory = new DevExpress.XtraEditors.CheckEdit();
            this.ceCF2Editable = new DevExpress.XtraEditors.CheckEdit();
            this.ceCF2Visible = new DevExpress.XtraEditors.CheckEdit();
            this.etCF2Name = new DevExpress.XtraEditors.TextEdit();
            this.ceCF1Editable = new DevExpress.XtraEditors.CheckEdit();
            this.ceCF1Obligatory = new DevExpress.XtraEditors.CheckEdit();
            this.ceCF1Visible = new DevExpress.XtraEditors.CheckEdit();
            this.etCF1Name = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCustomField1Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomField2Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabCustomView = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcCustomViewProduct = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.ceProductCustomField3Enabled = new DevExpress.XtraEditors.CheckEdit();
            this.ceProductCustomField2Enabled = new DevExpress.XtraEditors.CheckEdit();
            this.ceProductCustomField1Enabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbProductCustomField1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbProductCustomField2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbProductCustomField3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciProductCustomField1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProductCustomField2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProductCustomField3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabScanSettings_obsolete = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.pcScanning = new DevExpress.XtraEditors.PanelControl();
            this.gcWhenScannedAddAmount = new DevExpress.XtraEditors.GroupControl();
            this.ceAddAmountInPackingWhenScannedObsolete = new DevExpress.XtraEditors.CheckEdit();
            this.ceAddAmountInGs1WhenScannedObsolete = new DevExpress.XtraEditors.CheckEdit();
            this.gcScannedCodeReflection = new DevExpress.XtraEditors.GroupControl();
            this.rgScannedCodeReflection = new DevExpress.XtraEditors.RadioGroup();
            this.ceAddPackAmountToPosition = new DevExpress.XtraEditors.CheckEdit();
            this.tabScanSettings = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.pcScanTab1 = new DevExpress.XtraEditors.PanelControl();
            this.cbLimitAmountByPackages = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcLimitAmountByPackages = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gcScanCode = new DevExpress.XtraEditors.GroupControl();
            this.ceAddOnePiece = new DevExpress.XtraEditors.CheckEdit();
            this.ceAddAmountInPackingWhenScanned = new DevExpress.XtraEditors.CheckEdit();
            this.ceAddAmountInGs1WhenScanned = new DevExpress.XtraEditors.CheckEdit();
            this.ceFillToTheExpectedQuantity = new DevExpress.XtraEditors.CheckEdit();
            this.tabPrinting = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gcPrintFromWMS = new DevExpress.XtraEditors.GroupControl();
            this.cbePrinter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeReportTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblReportTemplate = new DevExpress.XtraEditors.LabelControl();
            this.lblPrinter = new DevExpress.XtraEditors.LabelControl();
            this.ceWmsGetPdf = new DevExpress.XtraEditors.CheckEdit();
            this.gcPrintFromSAOP = new DevExpress.XtraEditors.GroupControl();
            this.teSaopReportId = new DevExpress.XtraEditors.TextEdit();
            this.ceSaopGetPdf = new DevExpress.XtraEditors.CheckEdit();
            this.lcSaopReportId = new DevExpress.XtraEditors.LabelControl();
            this.lblNumberOfCopies = new DevExpress.XtraEditors.LabelControl();
            this.teNumberOfCopies = new DevExpress.XtraEditors.TextEdit();
            this.gcPrintPostLabels = new DevExpress.XtraEditors.GroupControl();
            this.lcPrinterOnDocument = new DevExpress.XtraEditors.LabelControl();
            this.cbePrinterOnDocument = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnClearPrinterOnDocument = new DevExpress.XtraEditors.SimpleButton();
            this.tabMiscellaneous = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.pcMiscellaneous = new DevExpress.XtraEditors.PanelControl();
            this.gcOther = new DevExpress.XtraEditors.GroupControl();
            this.teDefaultCustomer = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDefaultCustomer = new DevExpress.XtraEditors.LabelControl();
            this.ceJungheinrichAPIEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cePricerEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.ceAllowNegativeAmountOnPosition = new DevExpress.XtraEditors.CheckEdit();
            this.ceAutomaticProductConfirm = new DevExpress.XtraEditors.CheckEdit();
            this.gcNotes = new DevExpress.XtraEditors.GroupControl();
            this.ceWeightWarning = new DevExpress.XtraEditors.CheckEdit();
            this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists = new DevExpress.XtraEditors.TextEdit();
            this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceDescriptionWarning = new DevExpress.XtraEditors.CheckEdit();
            this.lblSetDocumentNoteIfPositionNoteForSerialOrDateExists = new DevExpress.XtraEditors.LabelControl();
            this.ceCertificateWarning = new DevExpress.XtraEditors.CheckEdit();
            this.ceTechnicalDescriptionWarning = new DevExpress.XtraEditors.CheckEdit();
            this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer = new DevExpress.XtraEditors.TextEdit();
            this.ceNoteWarning = new DevExpress.XtraEditors.CheckEdit();
            this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer = new DevExpress.XtraEditors.CheckEdit();
            this.teSetPositionNoteIfSerialOrDateNotAsExpected = new DevExpress.XtraEditors.TextEdit();
            this.ceSetPositionNoteIfSerialOrDateNotAsExpected = new DevExpress.XtraEditors.CheckEdit();
            this.ceHidePositionInternalNote = new DevExpress.XtraEditors.CheckEdit();
            this.ceHidePositionNote = new DevExpress.XtraEditors.CheckEdit();
            this.ceHideDocumentInternalNote = new DevExpress.XtraEditors.CheckEdit();
            this.ceHideDocumentNote = new DevExpress.XtraEditors.CheckEdit();
            this.tabReports = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcPrintTemplate = new DevExpress.XtraGrid.GridControl();
            this.gvPrintTemplate = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabFinalScreenSetting = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.middlePanel = new DevExpress.XtraEditors.GroupControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.gcFinalScreenSettingsLinkedToDocument = new DevExpress.XtraGrid.GridControl();
            this.gvFinalScreenSettingsLinkedToDocument = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.btnMoveDownTheOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveUpTheOrder = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.btnMoveSettingFromDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveSettingToDocument = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.gcFinalScreenSettings = new DevExpress.XtraGrid.GridControl();
            this.gvFinalScreenSettings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabFilter = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gcFilter = new DevExpress.XtraEditors.GroupControl();
            this.ceOrderDateFrom = new DevExpress.XtraEditors.CheckEdit();
            this.ceStatus = new DevExpress.XtraEditors.CheckEdit();
            this.ceDocumentBook = new DevExpress.XtraEditors.CheckEdit();
            this.ceCustomerName = new DevExpress.XtraEditors.CheckEdit();
            this.ceErpHead = new DevExpress.XtraEditors.CheckEdit();
            this.ceWmsHead = new DevExpress.XtraEditors.CheckEdit();
            this.ceCustomField1 = new DevExpress.XtraEditors.CheckEdit();
            this.ceCustomField2 = new DevExpress.XtraEditors.CheckEdit();
            this.ceDeliveryMethod = new DevExpress.XtraEditors.CheckEdit();
            this.cePaymentMethod = new DevExpress.XtraEditors.CheckEdit();
            this.cePickingBook = new DevExpress.XtraEditors.CheckEdit();
            this.ceDocumentType = new DevExpress.XtraEditors.CheckEdit();
            this.ceRoute = new DevExpress.XtraEditors.CheckEdit();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.navbarImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteDocument = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tpDocumentSettings)).BeginInit();
            this.tpDocumentSettings.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowRoutePlanSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWmsOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowIssueLotNotOnStock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSetNumberOfPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFEFOIssueMandatory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCheckExpiredSerialDueDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWMSTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLocTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLocFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etWmsMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etLastWmsNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etLastErpNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etErpDocType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeUserLockDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeGenerateLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cErpDocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cLastErpNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cLastWmsNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cWmsMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWMSTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGenerateLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            this.tabWarehouseSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWarehouses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentWarehousesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWarehouses)).BeginInit();
            this.tabPicking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPicking)).BeginInit();
            this.pnlPicking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAllowSelectedLocationUsageTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeNavigatedRouteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSerialNumberIsOptional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowConnectingMultipleDocuments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutomaticallyConfirmAllLocationsOnDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDocumentAddInfoAutomaticConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUseConfirmedColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBlockDocumentCloseIfNot100Completed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowMTOAInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableAddPosition.Properties)).BeginInit();
            this.tabPickingLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPickingLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickingErpSettingLinkBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingLink)).BeginInit();
            this.tabCargoList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCargoListCheckProductOvership.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckExceededAmountsCargoList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.tabOrderImportExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOverwriteSAOPDocumentWithPOD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNextWarehouseMove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportDocumentAsIssueWithConsignmentWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportPositionNoteToSaopWorkOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeExportPositionOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChangeLinkedWorkOrderStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDisableAutomaticPostingInErp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCloseErpDocumentOnExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBlockExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDefaultOrderConfirmStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceConvertReceiveToSaleOnExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSaopShipping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceImportEmptyDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportDocumentNoteToSaopWorkOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAddWarehouseReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocumentTypeForAddDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaopShipping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNextWarehouseMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddWarehouseReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocumentTypeForAddDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.tabCustomFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1DateSelectionObligatory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2DateSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2DateSelectionObligatory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1DateSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2Obligatory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2Editable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF2Visible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etCF2Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1Editable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1Obligatory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCF1Visible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etCF1Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomField1Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomField2Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            this.tabCustomView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCustomViewProduct)).BeginInit();
            this.gcCustomViewProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            this.layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceProductCustomField3Enabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProductCustomField2Enabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProductCustomField1Enabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductCustomField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductCustomField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductCustomField3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductCustomField1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductCustomField2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductCustomField3)).BeginInit();
            this.tabScanSettings_obsolete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcScanning)).BeginInit();
            this.pcScanning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWhenScannedAddAmount)).BeginInit();
            this.gcWhenScannedAddAmount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddAmountInPackingWhenScannedObsolete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddAmountInGs1WhenScannedObsolete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScannedCodeReflection)).BeginInit();
            this.gcScannedCodeReflection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgScannedCodeReflection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddPackAmountToPosition.Properties)).BeginInit();
            this.tabScanSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcScanTab1)).BeginInit();
            this.pcScanTab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLimitAmountByPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanCode)).BeginInit();
            this.gcScanCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddOnePiece.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddAmountInPackingWhenScanned.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAddAmountInGs1WhenScanned.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFillToTheExpectedQuantity.Properties)).BeginInit();
            this.tabPrinting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintFromWMS)).BeginInit();
            this.gcPrintFromWMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeReportTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWmsGetPdf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintFromSAOP)).BeginInit();
            this.gcPrintFromSAOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teSaopReportId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSaopGetPdf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNumberOfCopies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintPostLabels)).BeginInit();
            this.gcPrintPostLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePrinterOnDocument.Properties)).BeginInit();
            this.tabMiscellaneous.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcMiscellaneous)).BeginInit();
            this.pcMiscellaneous.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcOther)).BeginInit();
            this.gcOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDefaultCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceJungheinrichAPIEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePricerEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowNegativeAmountOnPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutomaticProductConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcNotes)).BeginInit();
            this.gcNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceWeightWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDescriptionWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCertificateWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTechnicalDescriptionWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNoteWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSetPositionNoteIfSerialOrDateNotAsExpected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSetPositionNoteIfSerialOrDateNotAsExpected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHidePositionInternalNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHidePositionNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideDocumentInternalNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideDocumentNote.Properties)).BeginInit();
            this.tabReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintTemplate)).BeginInit();
            this.tabFinalScreenSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.middlePanel)).BeginInit();
            this.middlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFinalScreenSettingsLinkedToDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFinalScreenSettingsLinkedToDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFinalScreenSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFinalScreenSettings)).BeginInit();
            this.tabFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFilter)).BeginInit();
            this.gcFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOrderDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDocumentBook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceErpHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceWmsHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCustomField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCustomField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeliveryMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePaymentMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePickingBook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRoute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpDocumentSettings
            // 
            this.tpDocumentSettings.Controls.Add(this.tabGeneral);
            this.tpDocumentSettings.Controls.Add(this.tabWarehouseSettings);
            this.tpDocumentSettings.Controls.Add(this.tabPicking);
            this.tpDocumentSettings.Controls.Add(this.tabPickingLink);
            this.tpDocumentSettings.Controls.Add(this.tabCargoList);
            this.tpDocumentSettings.Controls.Add(this.tabOrderImportExport);
            this.tpDocumentSettings.Controls.Add(this.tabCustomFields);
            this.tpDocumentSettings.Controls.Add(this.tabCustomView);
            this.tpDocumentSettings.Controls.Add(this.tabScanSettings_obsolete);
            this.tpDocumentSettings.Controls.Add(this.tabScanSettings);
            this.tpDocumentSettings.Controls.Add(this.tabPrinting);
            this.tpDocumentSettings.Controls.Add(this.tabMiscellaneous);
            this.tpDocumentSettings.Controls.Add(this.tabReports);
            this.tpDocumentSettings.Controls.Add(this.tabFinalScreenSetting);
            this.tpDocumentSettings.Controls.Add(this.tabFilter);
            this.tpDocumentSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpDocumentSettings.Location = new System.Drawing.Point(0, 0);
            this.tpDocumentSettings.Name = "tpDocumentSettings";
            this.tpDocumentSettings.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabGeneral,
            this.tabWarehouseSettings,
            this.tabPickingLink,
            this.tabPicking,
            this.tabOrderImportExport,
            this.tabCargoList,
            this.tabCustomFields,
            this.tabCustomView,
            this.tabScanSettings_obsolete,
            this.tabScanSettings,
            this.tabPrinting,
            this.tabMiscellaneous,
            this.tabReports,
            this.tabFinalScreenSetting,
            this.tabFilter});
            this.tpDocumentSettings.RegularSize = new System.Drawing.Size(1195, 563);
            this.tpDocumentSettings.SelectedPage = this.tabGeneral;
            this.tpDocumentSettings.Size = new System.Drawing.Size(1195, 563);
            this.tpDocumentSettings.TabIndex = 0;
            this.tpDocumentSettings.Text = "Nastavitve dokumenta";
            // 
            // tabGeneral
            // 
            this.tabGeneral.Caption = "Splošno";
            this.tabGeneral.Controls.Add(this.layoutControl1);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(1195, 530);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ceShowRoutePlanSearch);
            this.layoutControl1.Controls.Add(this.ceWmsOrder);
            this.layoutControl1.Controls.Add(this.ceAllowIssueLotNotOnStock);
            this.layoutControl1.Controls.Add(this.ceSetNumberOfPackages);
            this.layoutControl1.Controls.Add(this.ceFEFOIssueMandatory);
            this.layoutControl1.Controls.Add(this.cbeCheckExpiredSerialDueDate);
            this.layoutControl1.Controls.Add(this.lueWMSTypes);
            this.layoutControl1.Controls.Add(this.ceDepartment);
            this.layoutControl1.Controls.Add(this.ceLocTo);
            this.layoutControl1.Controls.Add(this.ceLocFrom);
            this.layoutControl1.Controls.Add(this.etWmsMask);
            this.layoutControl1.Controls.Add(this.etTitle);
            this.layoutControl1.Controls.Add(this.etLastWmsNum);
            this.layoutControl1.Controls.Add(this.etLastErpNum);
            this.layoutControl1.Controls.Add(this.etErpDocType);
            this.layoutControl1.Controls.Add(this.cbeUserLockDocument);
            this.layoutControl1.Controls.Add(this.cbeGenerateLabel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2163, 264, 1211, 665);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1195, 530);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ceShowRoutePlanSearch
            // 
            this.ceShowRoutePlanSearch.Location = new System.Drawing.Point(12, 276);
            this.ceShowRoutePlanSearch.Name = "ceShowRoutePlanSearch";
            this.ceShowRoutePlanSearch.Properties.Caption = "Prikaži izbor rute";
            this.ceShowRoutePlanSearch.Size = new System.Drawing.Size(1171, 20);
            this.ceShowRoutePlanSearch.StyleController = this.layoutControl1;
            this.ceShowRoutePlanSearch.TabIndex = 26;
            this.ceShowRoutePlanSearch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceShowRoutePlanSearch_EditValueChanging);
            // 
            // ceWmsOrder
            // 
            this.ceWmsOrder.Location = new System.Drawing.Point(12, 156);
            this.ceWmsOrder.Name = "ceWmsOrder";
            this.ceWmsOrder.Properties.Caption = "WMS naročilo";
            this.ceWmsOrder.Size = new System.Drawing.Size(1171, 20);
            this.ceWmsOrder.StyleController = this.layoutControl1;
            this.ceWmsOrder.TabIndex = 25;
            this.ceWmsOrder.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceWmsOrder_EditValueChanging);
            // 
            // ceAllowIssueLotNotOnStock
            // 
            this.ceAllowIssueLotNotOnStock.Location = new System.Drawing.Point(12, 396);
            this.ceAllowIssueLotNotOnStock.Name = "ceAllowIssueLotNotOnStock";
            this.ceAllowIssueLotNotOnStock.Properties.Caption = "Izdaja lotov, ki niso na zalogi (prešaržiranje)";
            this.ceAllowIssueLotNotOnStock.Size = new System.Drawing.Size(1171, 20);
            this.ceAllowIssueLotNotOnStock.StyleController = this.layoutControl1;
            this.ceAllowIssueLotNotOnStock.TabIndex = 22;
            this.ceAllowIssueLotNotOnStock.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAllowIssueLotNotOnStock_EditValueChanging);
            // 
            // ceSetNumberOfPackages
            // 
            this.ceSetNumberOfPackages.Location = new System.Drawing.Point(12, 252);
            this.ceSetNumberOfPackages.Name = "ceSetNumberOfPackages";
            this.ceSetNumberOfPackages.Properties.Caption = "Vnesi število paketov";
            this.ceSetNumberOfPackages.Size = new System.Drawing.Size(1171, 20);
            this.ceSetNumberOfPackages.StyleController = this.layoutControl1;
            this.ceSetNumberOfPackages.TabIndex = 20;
            this.ceSetNumberOfPackages.CheckedChanged += new System.EventHandler(this.ceSetNumberOfPackages_CheckedChanged);
            this.ceSetNumberOfPackages.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceSetNumberOfPackages_EditValueChanging);
            // 
            // ceFEFOIssueMandatory
            // 
            this.ceFEFOIssueMandatory.Location = new System.Drawing.Point(12, 372);
            this.ceFEFOIssueMandatory.Name = "ceFEFOIssueMandatory";
            this.ceFEFOIssueMandatory.Properties.Caption = "Predlagaj FEFO";
            this.ceFEFOIssueMandatory.Size = new System.Drawing.Size(1171, 20);
            this.ceFEFOIssueMandatory.StyleController = this.layoutControl1;
            this.ceFEFOIssueMandatory.TabIndex = 21;
            this.ceFEFOIssueMandatory.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceFEFOIssueMandatory_EditValueChanging);
            // 
            // cbeCheckExpiredSerialDueDate
            // 
            this.cbeCheckExpiredSerialDueDate.EditValue = 0;
            this.cbeCheckExpiredSerialDueDate.Location = new System.Drawing.Point(289, 324);
            this.cbeCheckExpiredSerialDueDate.Name = "cbeCheckExpiredSerialDueDate";
            this.cbeCheckExpiredSerialDueDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeCheckExpiredSerialDueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeCheckExpiredSerialDueDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeCheckExpiredSerialDueDate.Size = new System.Drawing.Size(894, 20);
            this.cbeCheckExpiredSerialDueDate.StyleController = this.layoutControl1;
            this.cbeCheckExpiredSerialDueDate.TabIndex = 19;
            this.cbeCheckExpiredSerialDueDate.SelectedIndexChanged += new System.EventHandler(this.cbeCheckExpiredSerialDueDate_SelectedIndexChanged);
            this.cbeCheckExpiredSerialDueDate.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeCheckExpiredSerialDueDate_EditValueChanging);
            // 
            // lueWMSTypes
            // 
            this.lueWMSTypes.Location = new System.Drawing.Point(289, 36);
            this.lueWMSTypes.Name = "lueWMSTypes";
            this.lueWMSTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueWMSTypes.Properties.NullText = "";
            this.lueWMSTypes.Size = new System.Drawing.Size(894, 20);
            this.lueWMSTypes.StyleController = this.layoutControl1;
            this.lueWMSTypes.TabIndex = 17;
            this.lueWMSTypes.EditValueChanged += new System.EventHandler(this.lueWMSTypes_EditValueChanged);
            // 
            // ceDepartment
            // 
            this.ceDepartment.Location = new System.Drawing.Point(12, 228);
            this.ceDepartment.Name = "ceDepartment";
            this.ceDepartment.Properties.Caption = "Obvezen oddelek";
            this.ceDepartment.Size = new System.Drawing.Size(1171, 20);
            this.ceDepartment.StyleController = this.layoutControl1;
            this.ceDepartment.TabIndex = 12;
            this.ceDepartment.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDepartment_EditValueChanging);
            // 
            // ceLocTo
            // 
            this.ceLocTo.Location = new System.Drawing.Point(12, 204);
            this.ceLocTo.Name = "ceLocTo";
            this.ceLocTo.Properties.Caption = "Obvezna ciljna lokacija";
            this.ceLocTo.Properties.ReadOnly = true;
            this.ceLocTo.Size = new System.Drawing.Size(1171, 20);
            this.ceLocTo.StyleController = this.layoutControl1;
            this.ceLocTo.TabIndex = 11;
            // 
            // ceLocFrom
            // 
            this.ceLocFrom.Location = new System.Drawing.Point(12, 180);
            this.ceLocFrom.Name = "ceLocFrom";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

        #endregion
    }
}
