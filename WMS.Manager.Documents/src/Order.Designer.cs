#pragma warning disable 1591

namespace WMS.Manager.Documents
{
    partial class Order
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode9 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Order));
            this.gcPosition = new DevExpress.XtraGrid.GridControl();
            this.gvPosition = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navbarImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.navbarImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.xtcPayerAndReceiver = new DevExpress.XtraTab.XtraTabControl();
            this.xtpReceiver = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.teReceiverEmail = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverPost = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverName = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverAddress = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverCity = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverTax = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverPhone = new DevExpress.XtraEditors.TextEdit();
            this.beReceiverCode = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciReceiverPost = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReceiverName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReceiverAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReceiverTax = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReceiverEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReceiverPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReceiverCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpPayer = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.tePayerEmail = new DevExpress.XtraEditors.TextEdit();
            this.tePayerPost = new DevExpress.XtraEditors.TextEdit();
            this.tePayerName = new DevExpress.XtraEditors.TextEdit();
            this.tePayerAddress = new DevExpress.XtraEditors.TextEdit();
            this.tePayerCity = new DevExpress.XtraEditors.TextEdit();
            this.tePayerTax = new DevExpress.XtraEditors.TextEdit();
            this.tePayerPhone = new DevExpress.XtraEditors.TextEdit();
            this.bePayerCode = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPayerPost = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPayerName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPayerAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPayerTax = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPayerPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPayerEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPayerCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpWarehouse = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
            this.pnlWarehouseIssue = new DevExpress.XtraEditors.PanelControl();
            this.grpPnlWarehouseIssue = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.teIssueWarehouseName = new DevExpress.XtraEditors.TextEdit();
            this.beIssueWarehouseCode = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciIssueWarehouseName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIssueWarehouseCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnlWarehouseReceive = new DevExpress.XtraEditors.PanelControl();
            this.grpPnlWarehouseReceive = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl8 = new DevExpress.XtraLayout.LayoutControl();
            this.teReceiveWarehouseName = new DevExpress.XtraEditors.TextEdit();
            this.beReceiveWarehouseCode = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciReceiveWarehouseName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReceiveWarehouseCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciWarehouseIssue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWarehouseReceive = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpDelivery = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.teDeliveryEmail = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryPost = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryName = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryAddress = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryCity = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryPhone = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryCountry = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryContact = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryCountryCode = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcDeliveryPost = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDeliveryName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDeliveryAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDeliveryPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDeliveryCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDeliveryContact = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDeliveryCountryCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDeliveryEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtcInfo = new DevExpress.XtraTab.XtraTabControl();
            this.xtpBasicInfo = new DevExpress.XtraTab.XtraTabPage();
            this.pnlBasicInfo = new DevExpress.XtraEditors.PanelControl();
            this.lcBasicInfo = new DevExpress.XtraLayout.LayoutControl();
            this.dtCustomFieldDate2 = new DevExpress.XtraEditors.DateEdit();
            this.teCustomField2 = new DevExpress.XtraEditors.TextEdit();
            this.dtCustomFieldDate1 = new DevExpress.XtraEditors.DateEdit();
            this.teCustomField1 = new DevExpress.XtraEditors.TextEdit();
            this.dtCreationDate = new DevExpress.XtraEditors.DateEdit();
            this.lueStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.dtMarkedExport = new DevExpress.XtraEditors.DateEdit();
            this.teMarkedExportBy = new DevExpress.XtraEditors.TextEdit();
            this.dtClosed = new DevExpress.XtraEditors.DateEdit();
            this.teClosedBy = new DevExpress.XtraEditors.TextEdit();
            this.teCreatedBy = new DevExpress.XtraEditors.TextEdit();
            this.teErpNumber = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCreatedBy = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciClosedBy = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMarkedExportBy = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMarkedExportDt = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClosedDt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomField1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomField2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomFieldDate2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciErpNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpPaymentAndDelivery = new DevExpress.XtraTab.XtraTabPage();
            this.pnlPaymentAndDelivery = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcPaymentAndDelivery = new DevExpress.XtraLayout.LayoutControl();
            this.bePaymentMethod = new DevExpress.XtraEditors.ButtonEdit();
            this.beDeliveryMethod = new DevExpress.XtraEditors.ButtonEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPaymentMethod = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciDeliveryMethod = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpNote = new DevExpress.XtraTab.XtraTabPage();
            this.pnlNote = new DevExpress.XtraEditors.PanelControl();
            this.lcNote = new DevExpress.XtraLayout.LayoutControl();
            this.meExportNote = new DevExpress.XtraEditors.MemoEdit();
            this.meNote = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciExportNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextHead = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousHead = new DevExpress.XtraEditors.SimpleButton();
            this.btnFirstHead = new DevExpress.XtraEditors.SimpleButton();
            this.btnLastHead = new DevExpress.XtraEditors.SimpleButton();
            this.tePickingHead = new DevExpress.XtraEditors.ButtonEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.tcDocument = new DevExpress.XtraTab.XtraTabControl();
            this.tpPosition = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.btnFillFromOtherOrders = new DevExpress.XtraEditors.SimpleButton();
            this.tpPositionDocumentLink = new DevExpress.XtraTab.XtraTabPage();
            this.gcPositionDocumentLink = new DevExpress.XtraGrid.GridControl();
            this.gvPositionDocumentLink = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcToolbar = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.lblWmsOrder = new System.Windows.Forms.Label();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnNewDocument = new DevExpress.XtraEditors.SimpleButton();
            this.lueDocumentErpSetting = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDocumentErpSetting = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcPayerAndReceiver)).BeginInit();
            this.xtcPayerAndReceiver.SuspendLayout();
            this.xtpReceiver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beReceiverCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverCode)).BeginInit();
            this.xtpPayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePayerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerCode)).BeginInit();
            this.xtpWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
            this.layoutControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarehouseIssue)).BeginInit();
            this.pnlWarehouseIssue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPnlWarehouseIssue)).BeginInit();
            this.grpPnlWarehouseIssue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teIssueWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beIssueWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIssueWarehouseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIssueWarehouseCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarehouseReceive)).BeginInit();
            this.pnlWarehouseReceive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPnlWarehouseReceive)).BeginInit();
            this.grpPnlWarehouseReceive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).BeginInit();
            this.layoutControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiveWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beReceiveWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiveWarehouseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiveWarehouseCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarehouseIssue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarehouseReceive)).BeginInit();
            this.xtpDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCountryCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryCountryCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcInfo)).BeginInit();
            this.xtcInfo.SuspendLayout();
            this.xtpBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBasicInfo)).BeginInit();
            this.pnlBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcBasicInfo)).BeginInit();
            this.lcBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomFieldDate2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomFieldDate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomFieldDate1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomFieldDate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMarkedExport.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMarkedExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMarkedExportBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtClosed.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtClosed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teClosedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClosedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarkedExportBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarkedExportDt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClosedDt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomField1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomField2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomFieldDate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciErpNumber)).BeginInit();
            this.xtpPaymentAndDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPaymentAndDelivery)).BeginInit();
            this.pnlPaymentAndDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPaymentAndDelivery)).BeginInit();
            this.lcPaymentAndDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bePaymentMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryMethod)).BeginInit();
            this.xtpNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNote)).BeginInit();
            this.pnlNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcNote)).BeginInit();
            this.lcNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meExportNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExportNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePickingHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDocument)).BeginInit();
            this.tcDocument.SuspendLayout();
            this.tpPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            this.tpPositionDocumentLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPositionDocumentLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionDocumentLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcToolbar)).BeginInit();
            this.gcToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            this.layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueDocumentErpSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocumentErpSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcPosition
            // 
            this.gcPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode9.RelationName = "gvDetails";
            this.gcPosition.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode9});
            this.gcPosition.Location = new System.Drawing.Point(0, 32);
            this.gcPosition.MainView = this.gvPosition;
            this.gcPosition.Name = "gcPosition";
            this.gcPosition.Size = new System.Drawing.Size(1261, 322);
            this.gcPosition.TabIndex = 0;
            this.gcPosition.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPosition});
            this.gcPosition.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcPosition_ProcessGridKey);
            // 
            // gvPosition
            // 
            this.gvPosition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvPosition.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvPosition.GridControl = this.gcPosition;
            this.gvPosition.Name = "gvPosition";
            this.gvPosition.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvPosition.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvPosition.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
            this.gvPosition.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPosition.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPosition.OptionsSelection.MultiSelect = true;
            this.gvPosition.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPosition.OptionsView.ColumnAutoWidth = false;
            this.gvPosition.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPosition.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvPosition.OptionsView.ShowGroupPanel = false;
            this.gvPosition.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvPosition_RowClick);
            this.gvPosition.MasterRowGetRelationDisplayCaption += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.gvPosition_MasterRowGetRelationDisplayCaption);
            this.gvPosition.EditFormShowing += new DevExpress.XtraGrid.Views.Grid.EditFormShowingEventHandler(this.gvPosition_EditFormShowing);
            this.gvPosition.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvPosition_PopupMenuShowing);
            this.gvPosition.EndSorting += new System.EventHandler(this.gvPosition_EndSorting);
            this.gvPosition.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvPosition_RowUpdated);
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
            this.navbarImageCollection.Images.SetKeyName(6, "warning_16x16.png");
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.splitContainerControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 80);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1267, 238);
            this.panelControl1.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.xtcPayerAndReceiver);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.xtcInfo);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1263, 234);
            this.splitContainerControl1.SplitterPosition = 494;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // xtcPayerAndReceiver
            // 
            this.xtcPayerAndReceiver.AppearancePage.PageClient.BackColor = System.Drawing.Color.Transparent;
            this.xtcPayerAndReceiver.AppearancePage.PageClient.Options.UseBackColor = true;
            this.xtcPayerAndReceiver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcPayerAndReceiver.Location = new System.Drawing.Point(0, 0);
            this.xtcPayerAndReceiver.Name = "xtcPayerAndReceiver";
            this.xtcPayerAndReceiver.SelectedTabPage = this.xtpReceiver;
            this.xtcPayerAndReceiver.Size = new System.Drawing.Size(494, 234);
            this.xtcPayerAndReceiver.TabIndex = 2;
            this.xtcPayerAndReceiver.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpReceiver,
            this.xtpPayer,
            this.xtpWarehouse,
            this.xtpDelivery});
            // 
            // xtpReceiver
            // 
            this.xtpReceiver.Appearance.PageClient.BackColor = System.Drawing.Color.Transparent;
            this.xtpReceiver.Appearance.PageClient.Options.UseBackColor = true;
            this.xtpReceiver.Controls.Add(this.panelControl2);
            this.xtpReceiver.Name = "xtpReceiver";
            this.xtpReceiver.Size = new System.Drawing.Size(488, 206);
            this.xtpReceiver.Text = "Prevoznik";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.layoutControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(488, 206);
            this.panelControl2.TabIndex = 13;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.teReceiverEmail);
            this.layoutControl3.Controls.Add(this.teReceiverPost);
            this.layoutControl3.Controls.Add(this.teReceiverName);
            this.layoutControl3.Controls.Add(this.teReceiverAddress);
            this.layoutControl3.Controls.Add(this.teReceiverCity);
            this.layoutControl3.Controls.Add(this.teReceiverTax);
            this.layoutControl3.Controls.Add(this.teReceiverPhone);
            this.layoutControl3.Controls.Add(this.beReceiverCode);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 2);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(484, 202);
            this.layoutControl3.TabIndex = 5;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // teReceiverEmail
            // 
            this.teReceiverEmail.Location = new System.Drawing.Point(58, 151);
            this.teReceiverEmail.Name = "teReceiverEmail";
            this.teReceiverEmail.Size = new System.Drawing.Size(419, 20);
            this.teReceiverEmail.StyleController = this.layoutControl3;
            this.teReceiverEmail.TabIndex = 12;
            // 
            // teReceiverPost
            // 
            this.teReceiverPost.Location = new System.Drawing.Point(58, 79);
            this.teReceiverPost.Name = "teReceiverPost";
            this.teReceiverPost.Size = new System.Drawing.Size(149, 20);
            this.teReceiverPost.StyleController = this.layoutControl3;
            this.teReceiverPost.TabIndex = 4;
            // 
            // teReceiverName
            // 
            this.teReceiverName.Location = new System.Drawing.Point(58, 31);
            this.teReceiverName.Name = "teReceiverName";
            this.teReceiverName.Size = new System.Drawing.Size(419, 20);
            this.teReceiverName.StyleController = this.layoutControl3;
            this.teReceiverName.TabIndex = 6;
            // 
            // teReceiverAddress
            // 
            this.teReceiverAddress.Location = new System.Drawing.Point(58, 55);
            this.teReceiverAddress.Name = "teReceiverAddress";
            this.teReceiverAddress.Size = new System.Drawing.Size(419, 20);
            this.teReceiverAddress.StyleController = this.layoutControl3;
            this.teReceiverAddress.TabIndex = 7;
            // 
            // teReceiverCity
            // 
            this.teReceiverCity.Location = new System.Drawing.Point(211, 79);
            this.teReceiverCity.Name = "teReceiverCity";
            this.teReceiverCity.Size = new System.Drawing.Size(266, 20);
            this.teReceiverCity.StyleController = this.layoutControl3;
            this.teReceiverCity.TabIndex = 9;
            // 
            // teReceiverTax
            // 
            this.teReceiverTax.Location = new System.Drawing.Point(58, 103);
            this.teReceiverTax.Name = "teReceiverTax";
            this.teReceiverTax.Size = new System.Drawing.Size(419, 20);
            this.teReceiverTax.StyleController = this.layoutControl3;
            this.teReceiverTax.TabIndex = 10;
            // 
            // teReceiverPhone
            // 
            this.teReceiverPhone.Location = new System.Drawing.Point(58, 127);
            this.teReceiverPhone.Name = "teReceiverPhone";
            this.teReceiverPhone.Size = new System.Drawing.Size(419, 20);
            this.teReceiverPhone.StyleController = this.layoutControl3;
            this.teReceiverPhone.TabIndex = 11;
            // 
            // beReceiverCode
            // 
            this.beReceiverCode.Location = new System.Drawing.Point(58, 7);
            this.beReceiverCode.Name = "beReceiverCode";
            this.beReceiverCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beReceiverCode.Size = new System.Drawing.Size(419, 20);
            this.beReceiverCode.StyleController = this.layoutControl3;
            this.beReceiverCode.TabIndex = 13;
            this.beReceiverCode.Click += new System.EventHandler(this.beReceiverCode_Click);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciReceiverPost,
            this.lciReceiverName,
            this.lciReceiverAddress,
            this.layoutControlItem13,
            this.lciReceiverTax,
            this.lciReceiverEmail,
            this.lciReceiverPhone,
            this.lciReceiverCode});
            this.layoutControlGroup3.Name = "layoutControlGroup2";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup3.Size = new System.Drawing.Size(484, 202);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lciReceiverPost
            // 
            this.lciReceiverPost.Control = this.teReceiverPost;
            this.lciReceiverPost.Location = new System.Drawing.Point(0, 72);
            this.lciReceiverPost.MinSize = new System.Drawing.Size(105, 24);
            this.lciReceiverPost.Name = "lciReceiverPost";
            this.lciReceiverPost.Size = new System.Drawing.Size(204, 24);
            this.lciReceiverPost.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciReceiverPost.Text = "Pošta";
            this.lciReceiverPost.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciReceiverName
            // 
            this.lciReceiverName.Control = this.teReceiverName;
            this.lciReceiverName.Location = new System.Drawing.Point(0, 24);
            this.lciReceiverName.Name = "lciReceiverName";
            this.lciReceiverName.Size = new System.Drawing.Size(474, 24);
            this.lciReceiverName.Text = "Naziv";
            this.lciReceiverName.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciReceiverAddress
            // 
            this.lciReceiverAddress.Control = this.teReceiverAddress;
            this.lciReceiverAddress.Location = new System.Drawing.Point(0, 48);
            this.lciReceiverAddress.Name = "lciReceiverAddress";
            this.lciReceiverAddress.Size = new System.Drawing.Size(474, 24);
            this.lciReceiverAddress.Text = "Naslov";
            this.lciReceiverAddress.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.teReceiverCity;
            this.layoutControlItem13.Location = new System.Drawing.Point(204, 72);
            this.layoutControlItem13.Name = "layoutControlItem7";
            this.layoutControlItem13.Size = new System.Drawing.Size(270, 24);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // lciReceiverTax
            // 
            this.lciReceiverTax.Control = this.teReceiverTax;
            this.lciReceiverTax.Location = new System.Drawing.Point(0, 96);
            this.lciReceiverTax.Name = "lciReceiverTax";
            this.lciReceiverTax.Size = new System.Drawing.Size(474, 24);
            this.lciReceiverTax.Text = "ID za DDV";
            this.lciReceiverTax.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciReceiverEmail
            // 
            this.lciReceiverEmail.Control = this.teReceiverEmail;
            this.lciReceiverEmail.Location = new System.Drawing.Point(0, 144);
            this.lciReceiverEmail.Name = "lciReceiverEmail";
            this.lciReceiverEmail.Size = new System.Drawing.Size(474, 48);
            this.lciReceiverEmail.Text = "Email";
            this.lciReceiverEmail.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciReceiverPhone
            // 
            this.lciReceiverPhone.Control = this.teReceiverPhone;
            this.lciReceiverPhone.Location = new System.Drawing.Point(0, 120);
            this.lciReceiverPhone.Name = "lciReceiverPhone";
            this.lciReceiverPhone.Size = new System.Drawing.Size(474, 24);
            this.lciReceiverPhone.Text = "Telefon";
            this.lciReceiverPhone.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciReceiverCode
            // 
            this.lciReceiverCode.Control = this.beReceiverCode;
            this.lciReceiverCode.Location = new System.Drawing.Point(0, 0);
            this.lciReceiverCode.Name = "lciReceiverCode";
            this.lciReceiverCode.Size = new System.Drawing.Size(474, 24);
            this.lciReceiverCode.Text = "Šifra";
            this.lciReceiverCode.TextSize = new System.Drawing.Size(48, 13);
            // 
            // xtpPayer
            // 
            this.xtpPayer.Controls.Add(this.panelControl3);
            this.xtpPayer.Name = "xtpPayer";
            this.xtpPayer.Size = new System.Drawing.Size(488, 206);
            this.xtpPayer.Text = "Dobavitelj";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.layoutControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(488, 206);
            this.panelControl3.TabIndex = 13;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.tePayerEmail);
            this.layoutControl2.Controls.Add(this.tePayerPost);
            this.layoutControl2.Controls.Add(this.tePayerName);
            this.layoutControl2.Controls.Add(this.tePayerAddress);
            this.layoutControl2.Controls.Add(this.tePayerCity);
            this.layoutControl2.Controls.Add(this.tePayerTax);
            this.layoutControl2.Controls.Add(this.tePayerPhone);
            this.layoutControl2.Controls.Add(this.bePayerCode);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(484, 202);
            this.layoutControl2.TabIndex = 5;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // tePayerEmail
            // 
            this.tePayerEmail.Location = new System.Drawing.Point(58, 151);
            this.tePayerEmail.Name = "tePayerEmail";
            this.tePayerEmail.Size = new System.Drawing.Size(419, 20);
            this.tePayerEmail.StyleController = this.layoutControl2;
            this.tePayerEmail.TabIndex = 12;
            // 
            // tePayerPost
            // 
            this.tePayerPost.Location = new System.Drawing.Point(58, 79);
            this.tePayerPost.Name = "tePayerPost";
            this.tePayerPost.Size = new System.Drawing.Size(149, 20);
            this.tePayerPost.StyleController = this.layoutControl2;
            this.tePayerPost.TabIndex = 4;
            // 
            // tePayerName
            // 
            this.tePayerName.Location = new System.Drawing.Point(58, 31);
            this.tePayerName.Name = "tePayerName";
            this.tePayerName.Size = new System.Drawing.Size(419, 20);
            this.tePayerName.StyleController = this.layoutControl2;
            this.tePayerName.TabIndex = 6;
            // 
            // tePayerAddress
            // 
            this.tePayerAddress.Location = new System.Drawing.Point(58, 55);
            this.tePayerAddress.Name = "tePayerAddress";
            this.tePayerAddress.Size = new System.Drawing.Size(419, 20);
            this.tePayerAddress.StyleController = this.layoutControl2;
            this.tePayerAddress.TabIndex = 7;
            // 
            // tePayerCity
            // 
            this.tePayerCity.Location = new System.Drawing.Point(211, 79);
            this.tePayerCity.Name = "tePayerCity";
            this.tePayerCity.Size = new System.Drawing.Size(266, 20);
            this.tePayerCity.StyleController = this.layoutControl2;
            this.tePayerCity.TabIndex = 9;
            // 
            // tePayerTax
            // 
            this.tePayerTax.Location = new System.Drawing.Point(58, 103);
            this.tePayerTax.Name = "tePayerTax";
            this.tePayerTax.Size = new System.Drawing.Size(419, 20);
            this.tePayerTax.StyleController = this.layoutControl2;
            this.tePayerTax.TabIndex = 10;
            // 
            // tePayerPhone
            // 
            this.tePayerPhone.Location = new System.Drawing.Point(58, 127);
            this.tePayerPhone.Name = "tePayerPhone";
            this.tePayerPhone.Size = new System.Drawing.Size(419, 20);
            this.tePayerPhone.StyleController = this.layoutControl2;
            this.tePayerPhone.TabIndex = 11;
            // 
            // bePayerCode
            // 
            this.bePayerCode.Location = new System.Drawing.Point(58, 7);
            this.bePayerCode.Name = "bePayerCode";
            this.bePayerCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePayerCode.Size = new System.Drawing.Size(419, 20);
            this.bePayerCode.StyleController = this.layoutControl2;
            this.bePayerCode.TabIndex = 13;
            this.bePayerCode.Click += new System.EventHandler(this.bePayerCode_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPayerPost,
            this.lciPayerName,
            this.lciPayerAddress,
            this.layoutControlItem7,
            this.lciPayerTax,
            this.lciPayerPhone,
            this.lciPayerEmail,
            this.lciPayerCode});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(484, 202);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciPayerPost
            // 
            this.lciPayerPost.Control = this.tePayerPost;
            this.lciPayerPost.Location = new System.Drawing.Point(0, 72);
            this.lciPayerPost.MinSize = new System.Drawing.Size(105, 24);
            this.lciPayerPost.Name = "lciPayerPost";
            this.lciPayerPost.Size = new System.Drawing.Size(204, 24);
            this.lciPayerPost.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPayerPost.Text = "Pošta";
            this.lciPayerPost.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciPayerName
            // 
            this.lciPayerName.Control = this.tePayerName;
            this.lciPayerName.Location = new System.Drawing.Point(0, 24);
            this.lciPayerName.Name = "lciPayerName";
            this.lciPayerName.Size = new System.Drawing.Size(474, 24);
            this.lciPayerName.Text = "Naziv";
            this.lciPayerName.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciPayerAddress
            // 
            this.lciPayerAddress.Control = this.tePayerAddress;
            this.lciPayerAddress.Location = new System.Drawing.Point(0, 48);
            this.lciPayerAddress.Name = "lciPayerAddress";
            this.lciPayerAddress.Size = new System.Drawing.Size(474, 24);
            this.lciPayerAddress.Text = "Naslov";
            this.lciPayerAddress.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.tePayerCity;
            this.layoutControlItem7.Location = new System.Drawing.Point(204, 72);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(270, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // lciPayerTax
            // 
            this.lciPayerTax.Control = this.tePayerTax;
            this.lciPayerTax.Location = new System.Drawing.Point(0, 96);
            this.lciPayerTax.Name = "lciPayerTax";
            this.lciPayerTax.Size = new System.Drawing.Size(474, 24);
            this.lciPayerTax.Text = "ID za DDV";
            this.lciPayerTax.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciPayerPhone
            // 
            this.lciPayerPhone.Control = this.tePayerPhone;
            this.lciPayerPhone.Location = new System.Drawing.Point(0, 120);
            this.lciPayerPhone.Name = "lciPayerPhone";
            this.lciPayerPhone.Size = new System.Drawing.Size(474, 24);
            this.lciPayerPhone.Text = "Telefon";
            this.lciPayerPhone.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciPayerEmail
            // 
            this.lciPayerEmail.Control = this.tePayerEmail;
            this.lciPayerEmail.Location = new System.Drawing.Point(0, 144);
            this.lciPayerEmail.Name = "lciPayerEmail";
            this.lciPayerEmail.Size = new System.Drawing.Size(474, 48);
            this.lciPayerEmail.Text = "Email";
            this.lciPayerEmail.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciPayerCode
            // 
            this.lciPayerCode.Control = this.bePayerCode;
            this.lciPayerCode.Location = new System.Drawing.Point(0, 0);
            this.lciPayerCode.Name = "lciPayerCode";
            this.lciPayerCode.Size = new System.Drawing.Size(474, 24);
            this.lciPayerCode.Text = "Šifra";
            this.lciPayerCode.TextSize = new System.Drawing.Size(48, 13);
            // 
            // xtpWarehouse
            // 
            this.xtpWarehouse.Controls.Add(this.layoutControl7);
            this.xtpWarehouse.Name = "xtpWarehouse";
            this.xtpWarehouse.Size = new System.Drawing.Size(488, 206);
            this.xtpWarehouse.Text = "Skladišče";
            // 
            // layoutControl7
            // 
            this.layoutControl7.Controls.Add(this.pnlWarehouseIssue);
            this.layoutControl7.Controls.Add(this.pnlWarehouseReceive);
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.Location = new System.Drawing.Point(0, 0);
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.Root = this.layoutControlGroup9;
            this.layoutControl7.Size = new System.Drawing.Size(488, 206);
            this.layoutControl7.TabIndex = 5;
            this.layoutControl7.Text = "layoutControl7";
            // 
            // pnlWarehouseIssue
            // 
            this.pnlWarehouseIssue.Controls.Add(this.grpPnlWarehouseIssue);
            this.pnlWarehouseIssue.Location = new System.Drawing.Point(0, 0);
            this.pnlWarehouseIssue.Name = "pnlWarehouseIssue";
            this.pnlWarehouseIssue.Size = new System.Drawing.Size(488, 82);
            this.pnlWarehouseIssue.TabIndex = 0;
            // 
            // grpPnlWarehouseIssue
            // 
            this.grpPnlWarehouseIssue.AppearanceCaption.Options.UseTextOptions = true;
            this.grpPnlWarehouseIssue.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpPnlWarehouseIssue.Controls.Add(this.layoutControl5);
            this.grpPnlWarehouseIssue.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPnlWarehouseIssue.Location = new System.Drawing.Point(2, 2);
            this.grpPnlWarehouseIssue.Name = "grpPnlWarehouseIssue";
            this.grpPnlWarehouseIssue.Size = new System.Drawing.Size(484, 79);
            this.grpPnlWarehouseIssue.TabIndex = 4;
            this.grpPnlWarehouseIssue.Text = "Izdajno skladišče";
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.teIssueWarehouseName);
            this.layoutControl5.Controls.Add(this.beIssueWarehouseCode);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(2, 20);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(480, 57);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // teIssueWarehouseName
            // 
            this.teIssueWarehouseName.Location = new System.Drawing.Point(36, 27);
            this.teIssueWarehouseName.Name = "teIssueWarehouseName";
            this.teIssueWarehouseName.Size = new System.Drawing.Size(437, 20);
            this.teIssueWarehouseName.StyleController = this.layoutControl5;
            this.teIssueWarehouseName.TabIndex = 5;
            // 
            // beIssueWarehouseCode
            // 
            this.beIssueWarehouseCode.Location = new System.Drawing.Point(36, 3);
            this.beIssueWarehouseCode.Name = "beIssueWarehouseCode";
            this.beIssueWarehouseCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beIssueWarehouseCode.Size = new System.Drawing.Size(437, 20);
            this.beIssueWarehouseCode.StyleController = this.layoutControl5;
            this.beIssueWarehouseCode.TabIndex = 6;
            this.beIssueWarehouseCode.Click += new System.EventHandler(this.beSaleWarehouseCode_Click);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciIssueWarehouseName,
            this.lciIssueWarehouseCode});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.layoutControlGroup5.Size = new System.Drawing.Size(480, 57);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // lciIssueWarehouseName
            // 
            this.lciIssueWarehouseName.Control = this.teIssueWarehouseName;
            this.lciIssueWarehouseName.Location = new System.Drawing.Point(0, 24);
            this.lciIssueWarehouseName.Name = "lciIssueWarehouseName";
            this.lciIssueWarehouseName.Size = new System.Drawing.Size(470, 31);
            this.lciIssueWarehouseName.Text = "Naziv";
            this.lciIssueWarehouseName.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lciIssueWarehouseCode
            // 
            this.lciIssueWarehouseCode.Control = this.beIssueWarehouseCode;
            this.lciIssueWarehouseCode.Location = new System.Drawing.Point(0, 0);
            this.lciIssueWarehouseCode.Name = "lciIssueWarehouseCode";
            this.lciIssueWarehouseCode.Size = new System.Drawing.Size(470, 24);
            this.lciIssueWarehouseCode.Text = "Šifra";
            this.lciIssueWarehouseCode.TextSize = new System.Drawing.Size(26, 13);
            // 
            // pnlWarehouseReceive
            // 
            this.pnlWarehouseReceive.Controls.Add(this.grpPnlWarehouseReceive);
            this.pnlWarehouseReceive.Location = new System.Drawing.Point(2, 84);
            this.pnlWarehouseReceive.Name = "pnlWarehouseReceive";
            this.pnlWarehouseReceive.Size = new System.Drawing.Size(484, 120);
            this.pnlWarehouseReceive.TabIndex = 4;
            // 
            // grpPnlWarehouseReceive
            // 
            this.grpPnlWarehouseReceive.AppearanceCaption.Options.UseTextOptions = true;
            this.grpPnlWarehouseReceive.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpPnlWarehouseReceive.Controls.Add(this.layoutControl8);
            this.grpPnlWarehouseReceive.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPnlWarehouseReceive.Location = new System.Drawing.Point(2, 2);
            this.grpPnlWarehouseReceive.Name = "grpPnlWarehouseReceive";
            this.grpPnlWarehouseReceive.Size = new System.Drawing.Size(480, 79);
            this.grpPnlWarehouseReceive.TabIndex = 4;
            this.grpPnlWarehouseReceive.Text = "Prevzemno skladišče";
            // 
            // layoutControl8
            // 
            this.layoutControl8.Controls.Add(this.teReceiveWarehouseName);
            this.layoutControl8.Controls.Add(this.beReceiveWarehouseCode);
            this.layoutControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl8.Location = new System.Drawing.Point(2, 20);
            this.layoutControl8.Name = "layoutControl8";
            this.layoutControl8.Root = this.layoutControlGroup10;
            this.layoutControl8.Size = new System.Drawing.Size(476, 57);
            this.layoutControl8.TabIndex = 0;
            this.layoutControl8.Text = "layoutControl8";
            // 
            // teReceiveWarehouseName
            // 
            this.teReceiveWarehouseName.Location = new System.Drawing.Point(36, 27);
            this.teReceiveWarehouseName.Name = "teReceiveWarehouseName";
            this.teReceiveWarehouseName.Size = new System.Drawing.Size(433, 20);
            this.teReceiveWarehouseName.StyleController = this.layoutControl8;
            this.teReceiveWarehouseName.TabIndex = 5;
            // 
            // beReceiveWarehouseCode
            // 
            this.beReceiveWarehouseCode.Location = new System.Drawing.Point(36, 3);
            this.beReceiveWarehouseCode.Name = "beReceiveWarehouseCode";
            this.beReceiveWarehouseCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beReceiveWarehouseCode.Size = new System.Drawing.Size(433, 20);
            this.beReceiveWarehouseCode.StyleController = this.layoutControl8;
            this.beReceiveWarehouseCode.TabIndex = 6;
            this.beReceiveWarehouseCode.Click += new System.EventHandler(this.beReceiveWarehouseCode_Click);
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup10.GroupBordersVisible = false;
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciReceiveWarehouseName,
            this.lciReceiveWarehouseCode});
            this.layoutControlGroup10.Name = "layoutControlGroup5";
            this.layoutControlGroup10.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.layoutControlGroup10.Size = new System.Drawing.Size(476, 57);
            this.layoutControlGroup10.TextVisible = false;
            // 
            // lciReceiveWarehouseName
            // 
            this.lciReceiveWarehouseName.Control = this.teReceiveWarehouseName;
            this.lciReceiveWarehouseName.Location = new System.Drawing.Point(0, 24);
            this.lciReceiveWarehouseName.Name = "lciReceiveWarehouseName";
            this.lciReceiveWarehouseName.Size = new System.Drawing.Size(466, 31);
            this.lciReceiveWarehouseName.Text = "Naziv";
            this.lciReceiveWarehouseName.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lciReceiveWarehouseCode
            // 
            this.lciReceiveWarehouseCode.Control = this.beReceiveWarehouseCode;
            this.lciReceiveWarehouseCode.Location = new System.Drawing.Point(0, 0);
            this.lciReceiveWarehouseCode.Name = "lciReceiveWarehouseCode";
            this.lciReceiveWarehouseCode.Size = new System.Drawing.Size(466, 24);
            this.lciReceiveWarehouseCode.Text = "Šifra";
            this.lciReceiveWarehouseCode.TextSize = new System.Drawing.Size(26, 13);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciWarehouseIssue,
            this.lciWarehouseReceive});
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup9.Size = new System.Drawing.Size(488, 206);
            this.layoutControlGroup9.TextVisible = false;
            // 
            // lciWarehouseIssue
            // 
            this.lciWarehouseIssue.Control = this.pnlWarehouseIssue;
            this.lciWarehouseIssue.Location = new System.Drawing.Point(0, 0);
            this.lciWarehouseIssue.Name = "lciWarehouseIssue";
            this.lciWarehouseIssue.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciWarehouseIssue.Size = new System.Drawing.Size(488, 82);
            this.lciWarehouseIssue.TextSize = new System.Drawing.Size(0, 0);
            this.lciWarehouseIssue.TextVisible = false;
            // 
            // lciWarehouseReceive
            // 
            this.lciWarehouseReceive.Control = this.pnlWarehouseReceive;
            this.lciWarehouseReceive.Location = new System.Drawing.Point(0, 82);
            this.lciWarehouseReceive.Name = "lciWarehouseReceive";
            this.lciWarehouseReceive.Size = new System.Drawing.Size(488, 124);
            this.lciWarehouseReceive.TextSize = new System.Drawing.Size(0, 0);
            this.lciWarehouseReceive.TextVisible = false;
            // 
            // xtpDelivery
            // 
            this.xtpDelivery.Controls.Add(this.panelControl5);
            this.xtpDelivery.Name = "xtpDelivery";
            this.xtpDelivery.Size = new System.Drawing.Size(488, 206);
            this.xtpDelivery.Text = "Naslov za dostavo";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.layoutControl1);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(488, 206);
            this.panelControl5.TabIndex = 14;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.teDeliveryEmail);
            this.layoutControl1.Controls.Add(this.teDeliveryPost);
            this.layoutControl1.Controls.Add(this.teDeliveryName);
            this.layoutControl1.Controls.Add(this.teDeliveryAddress);
            this.layoutControl1.Controls.Add(this.teDeliveryCity);
            this.layoutControl1.Controls.Add(this.teDeliveryPhone);
            this.layoutControl1.Controls.Add(this.teDeliveryCountry);
            this.layoutControl1.Controls.Add(this.teDeliveryContact);
            this.layoutControl1.Controls.Add(this.teDeliveryCountryCode);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(484, 202);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // teDeliveryEmail
            // 
            this.teDeliveryEmail.Location = new System.Drawing.Point(307, 103);
            this.teDeliveryEmail.Name = "teDeliveryEmail";
            this.teDeliveryEmail.Size = new System.Drawing.Size(170, 20);
            this.teDeliveryEmail.StyleController = this.layoutControl1;
            this.teDeliveryEmail.TabIndex = 12;
            // 
            // teDeliveryPost
            // 
            this.teDeliveryPost.Location = new System.Drawing.Point(70, 55);
            this.teDeliveryPost.Name = "teDeliveryPost";
            this.teDeliveryPost.Size = new System.Drawing.Size(67, 20);
            this.teDeliveryPost.StyleController = this.layoutControl1;
            this.teDeliveryPost.TabIndex = 4;
            // 
            // teDeliveryName
            // 
            this.teDeliveryName.Location = new System.Drawing.Point(70, 7);
            this.teDeliveryName.Name = "teDeliveryName";
            this.teDeliveryName.Size = new System.Drawing.Size(407, 20);
            this.teDeliveryName.StyleController = this.layoutControl1;
            this.teDeliveryName.TabIndex = 6;
            // 
            // teDeliveryAddress
            // 
            this.teDeliveryAddress.Location = new System.Drawing.Point(70, 31);
            this.teDeliveryAddress.Name = "teDeliveryAddress";
            this.teDeliveryAddress.Size = new System.Drawing.Size(407, 20);
            this.teDeliveryAddress.StyleController = this.layoutControl1;
            this.teDeliveryAddress.TabIndex = 7;
            // 
            // teDeliveryCity
            // 
            this.teDeliveryCity.Location = new System.Drawing.Point(141, 55);
            this.teDeliveryCity.Name = "teDeliveryCity";
            this.teDeliveryCity.Size = new System.Drawing.Size(336, 20);
            this.teDeliveryCity.StyleController = this.layoutControl1;
            this.teDeliveryCity.TabIndex = 9;
            // 
            // teDeliveryPhone
            // 
            this.teDeliveryPhone.Location = new System.Drawing.Point(70, 103);
            this.teDeliveryPhone.Name = "teDeliveryPhone";
            this.teDeliveryPhone.Size = new System.Drawing.Size(170, 20);
            this.teDeliveryPhone.StyleController = this.layoutControl1;
            this.teDeliveryPhone.TabIndex = 11;
            // 
            // teDeliveryCountry
            // 
            this.teDeliveryCountry.Location = new System.Drawing.Point(204, 79);
            this.teDeliveryCountry.Name = "teDeliveryCountry";
            this.teDeliveryCountry.Size = new System.Drawing.Size(273, 20);
            this.teDeliveryCountry.StyleController = this.layoutControl1;
            this.teDeliveryCountry.TabIndex = 7;
            // 
            // teDeliveryContact
            // 
            this.teDeliveryContact.Location = new System.Drawing.Point(70, 127);
            this.teDeliveryContact.Name = "teDeliveryContact";
            this.teDeliveryContact.Size = new System.Drawing.Size(407, 20);
            this.teDeliveryContact.StyleController = this.layoutControl1;
            this.teDeliveryContact.TabIndex = 12;
            // 
            // teDeliveryCountryCode
            // 
            this.teDeliveryCountryCode.Location = new System.Drawing.Point(70, 79);
            this.teDeliveryCountryCode.Name = "teDeliveryCountryCode";
            this.teDeliveryCountryCode.Size = new System.Drawing.Size(67, 20);
            this.teDeliveryCountryCode.StyleController = this.layoutControl1;
            this.teDeliveryCountryCode.TabIndex = 7;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcDeliveryPost,
            this.lcDeliveryName,
            this.lcDeliveryAddress,
            this.layoutControlItem28,
            this.lcDeliveryPhone,
            this.lcDeliveryCountry,
            this.lcDeliveryContact,
            this.lcDeliveryCountryCode,
            this.lcDeliveryEmail});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(484, 202);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcDeliveryPost
            // 
            this.lcDeliveryPost.Control = this.teDeliveryPost;
            this.lcDeliveryPost.Location = new System.Drawing.Point(0, 48);
            this.lcDeliveryPost.MinSize = new System.Drawing.Size(105, 24);
            this.lcDeliveryPost.Name = "lcDeliveryPost";
            this.lcDeliveryPost.Size = new System.Drawing.Size(134, 24);
            this.lcDeliveryPost.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcDeliveryPost.Text = "Pošta";
            this.lcDeliveryPost.TextSize = new System.Drawing.Size(60, 13);
            // 
            // lcDeliveryName
            // 
            this.lcDeliveryName.Control = this.teDeliveryName;
            this.lcDeliveryName.Location = new System.Drawing.Point(0, 0);
            this.lcDeliveryName.Name = "lcDeliveryName";
            this.lcDeliveryName.Size = new System.Drawing.Size(474, 24);
            this.lcDeliveryName.Text = "Naziv";
            this.lcDeliveryName.TextSize = new System.Drawing.Size(60, 13);
            // 
            // lcDeliveryAddress
            // 
            this.lcDeliveryAddress.Control = this.teDeliveryAddress;
            this.lcDeliveryAddress.Location = new System.Drawing.Point(0, 24);
            this.lcDeliveryAddress.Name = "lcDeliveryAddress";
            this.lcDeliveryAddress.Size = new System.Drawing.Size(474, 24);
            this.lcDeliveryAddress.Text = "Naslov";
            this.lcDeliveryAddress.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.teDeliveryCity;
            this.layoutControlItem28.Location = new System.Drawing.Point(134, 48);
            this.layoutControlItem28.Name = "layoutControlItem7";
            this.layoutControlItem28.Size = new System.Drawing.Size(340, 24);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // lcDeliveryPhone
            // 
            this.lcDeliveryPhone.Control = this.teDeliveryPhone;
            this.lcDeliveryPhone.Location = new System.Drawing.Point(0, 96);
            this.lcDeliveryPhone.Name = "lcDeliveryPhone";
            this.lcDeliveryPhone.Size = new System.Drawing.Size(237, 24);
            this.lcDeliveryPhone.Text = "Telefon";
            this.lcDeliveryPhone.TextSize = new System.Drawing.Size(60, 13);
            // 
            // lcDeliveryCountry
            // 
            this.lcDeliveryCountry.Control = this.teDeliveryCountry;
            this.lcDeliveryCountry.CustomizationFormText = "Naslov";
            this.lcDeliveryCountry.Location = new System.Drawing.Point(134, 72);
            this.lcDeliveryCountry.Name = "lcDeliveryCountry";
            this.lcDeliveryCountry.Size = new System.Drawing.Size(340, 24);
            this.lcDeliveryCountry.Text = "Država";
            this.lcDeliveryCountry.TextSize = new System.Drawing.Size(60, 13);
            // 
            // lcDeliveryContact
            // 
            this.lcDeliveryContact.Control = this.teDeliveryContact;
            this.lcDeliveryContact.CustomizationFormText = "Email";
            this.lcDeliveryContact.Location = new System.Drawing.Point(0, 120);
            this.lcDeliveryContact.Name = "lcDeliveryContact";
            this.lcDeliveryContact.Size = new System.Drawing.Size(474, 72);
            this.lcDeliveryContact.Text = "Kontakt";
            this.lcDeliveryContact.TextSize = new System.Drawing.Size(60, 13);
            // 
            // lcDeliveryCountryCode
            // 
            this.lcDeliveryCountryCode.Control = this.teDeliveryCountryCode;
            this.lcDeliveryCountryCode.CustomizationFormText = "Naslov";
            this.lcDeliveryCountryCode.Location = new System.Drawing.Point(0, 72);
            this.lcDeliveryCountryCode.Name = "lcDeliveryCountryCode";
            this.lcDeliveryCountryCode.Size = new System.Drawing.Size(134, 24);
            this.lcDeliveryCountryCode.Text = "Koda države";
            this.lcDeliveryCountryCode.TextSize = new System.Drawing.Size(60, 13);
            // 
            // lcDeliveryEmail
            // 
            this.lcDeliveryEmail.Control = this.teDeliveryEmail;
            this.lcDeliveryEmail.Location = new System.Drawing.Point(237, 96);
            this.lcDeliveryEmail.Name = "lcDeliveryEmail";
            this.lcDeliveryEmail.Size = new System.Drawing.Size(237, 24);
            this.lcDeliveryEmail.Text = "Email";
            this.lcDeliveryEmail.TextSize = new System.Drawing.Size(60, 13);
            // 
            // xtcInfo
            // 
            this.xtcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcInfo.Location = new System.Drawing.Point(0, 0);
            this.xtcInfo.Name = "xtcInfo";
            this.xtcInfo.SelectedTabPage = this.xtpBasicInfo;
            this.xtcInfo.Size = new System.Drawing.Size(764, 234);
            this.xtcInfo.TabIndex = 0;
            this.xtcInfo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpBasicInfo,
            this.xtpPaymentAndDelivery,
            this.xtpNote});
            // 
            // xtpBasicInfo
            // 
            this.xtpBasicInfo.Appearance.PageClient.BackColor = System.Drawing.Color.Maroon;
            this.xtpBasicInfo.Appearance.PageClient.Options.UseBackColor = true;
            this.xtpBasicInfo.Controls.Add(this.pnlBasicInfo);
            this.xtpBasicInfo.Name = "xtpBasicInfo";
            this.xtpBasicInfo.Size = new System.Drawing.Size(758, 206);
            this.xtpBasicInfo.Text = "Osnovne informacije";
            // 
            // pnlBasicInfo
            // 
            this.pnlBasicInfo.Controls.Add(this.lcBasicInfo);
            this.pnlBasicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBasicInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlBasicInfo.Name = "pnlBasicInfo";
            this.pnlBasicInfo.Size = new System.Drawing.Size(758, 206);
            this.pnlBasicInfo.TabIndex = 1;
            // 
            // lcBasicInfo
            // 
            this.lcBasicInfo.Controls.Add(this.dtCustomFieldDate2);
            this.lcBasicInfo.Controls.Add(this.teCustomField2);
            this.lcBasicInfo.Controls.Add(this.dtCustomFieldDate1);
            this.lcBasicInfo.Controls.Add(this.teCustomField1);
            this.lcBasicInfo.Controls.Add(this.dtCreationDate);
            this.lcBasicInfo.Controls.Add(this.lueStatus);
            this.lcBasicInfo.Controls.Add(this.dtMarkedExport);
            this.lcBasicInfo.Controls.Add(this.teMarkedExportBy);
            this.lcBasicInfo.Controls.Add(this.dtClosed);
            this.lcBasicInfo.Controls.Add(this.teClosedBy);
            this.lcBasicInfo.Controls.Add(this.teCreatedBy);
            this.lcBasicInfo.Controls.Add(this.teErpNumber);
            this.lcBasicInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lcBasicInfo.Location = new System.Drawing.Point(2, 2);
            this.lcBasicInfo.Name = "lcBasicInfo";
            this.lcBasicInfo.Root = this.layoutControlGroup6;
            this.lcBasicInfo.Size = new System.Drawing.Size(450, 202);
            this.lcBasicInfo.TabIndex = 0;
            this.lcBasicInfo.Text = "layoutControl7";
            // 
            // dtCustomFieldDate2
            // 
            this.dtCustomFieldDate2.EditValue = null;
            this.dtCustomFieldDate2.Location = new System.Drawing.Point(212, 180);
            this.dtCustomFieldDate2.Name = "dtCustomFieldDate2";
            this.dtCustomFieldDate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCustomFieldDate2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCustomFieldDate2.Size = new System.Drawing.Size(235, 20);
            this.dtCustomFieldDate2.StyleController = this.lcBasicInfo;
            this.dtCustomFieldDate2.TabIndex = 8;
            // 
            // teCustomField2
            // 
            this.teCustomField2.Location = new System.Drawing.Point(85, 180);
            this.teCustomField2.Name = "teCustomField2";
            this.teCustomField2.Size = new System.Drawing.Size(123, 20);
            this.teCustomField2.StyleController = this.lcBasicInfo;
            this.teCustomField2.TabIndex = 5;
            // 
            // dtCustomFieldDate1
            // 
            this.dtCustomFieldDate1.EditValue = null;
            this.dtCustomFieldDate1.Location = new System.Drawing.Point(212, 156);
            this.dtCustomFieldDate1.Name = "dtCustomFieldDate1";
            this.dtCustomFieldDate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCustomFieldDate1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCustomFieldDate1.Size = new System.Drawing.Size(235, 20);
            this.dtCustomFieldDate1.StyleController = this.lcBasicInfo;
            this.dtCustomFieldDate1.TabIndex = 9;
            // 
            // teCustomField1
            // 
            this.teCustomField1.Location = new System.Drawing.Point(85, 156);
            this.teCustomField1.Name = "teCustomField1";
            this.teCustomField1.Properties.Mask.EditMask = "d8";
            this.teCustomField1.Size = new System.Drawing.Size(123, 20);
            this.teCustomField1.StyleController = this.lcBasicInfo;
            this.teCustomField1.TabIndex = 4;
            // 
            // dtCreationDate
            // 
            this.dtCreationDate.EditValue = null;
            this.dtCreationDate.Location = new System.Drawing.Point(212, 50);
            this.dtCreationDate.Name = "dtCreationDate";
            this.dtCreationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCreationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCreationDate.Properties.Mask.EditMask = "G";
            this.dtCreationDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtCreationDate.Size = new System.Drawing.Size(235, 20);
            this.dtCreationDate.StyleController = this.lcBasicInfo;
            this.dtCreationDate.TabIndex = 10;
            // 
            // lueStatus
            // 
            this.lueStatus.Location = new System.Drawing.Point(85, 26);
            this.lueStatus.Name = "lueStatus";
            this.lueStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueStatus.Properties.DisplayFormat.FormatString = "d";
            this.lueStatus.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.lueStatus.Properties.DisplayMember = "Value";
            this.lueStatus.Properties.EditFormat.FormatString = "d";
            this.lueStatus.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.lueStatus.Properties.NullText = "";
            this.lueStatus.Properties.PopupSizeable = false;
            this.lueStatus.Properties.ValueMember = "Key";
            this.lueStatus.Size = new System.Drawing.Size(362, 20);
            this.lueStatus.StyleController = this.lcBasicInfo;
            this.lueStatus.TabIndex = 6;
            this.lueStatus.EditValueChanged += new System.EventHandler(this.lueStatus_EditValueChanged);
            // 
            // dtMarkedExport
            // 
            this.dtMarkedExport.EditValue = null;
            this.dtMarkedExport.Location = new System.Drawing.Point(212, 98);
            this.dtMarkedExport.Name = "dtMarkedExport";
            this.dtMarkedExport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtMarkedExport.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtMarkedExport.Properties.Mask.EditMask = "G";
            this.dtMarkedExport.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtMarkedExport.Size = new System.Drawing.Size(235, 20);
            this.dtMarkedExport.StyleController = this.lcBasicInfo;
            this.dtMarkedExport.TabIndex = 9;
            // 
            // teMarkedExportBy
            // 
            this.teMarkedExportBy.Location = new System.Drawing.Point(85, 98);
            this.teMarkedExportBy.Name = "teMarkedExportBy";
            this.teMarkedExportBy.Size = new System.Drawing.Size(123, 20);
            this.teMarkedExportBy.StyleController = this.lcBasicInfo;
            this.teMarkedExportBy.TabIndex = 8;
            // 
            // dtClosed
            // 
            this.dtClosed.EditValue = null;
            this.dtClosed.Location = new System.Drawing.Point(212, 74);
            this.dtClosed.Name = "dtClosed";
            this.dtClosed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtClosed.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtClosed.Properties.Mask.EditMask = "G";
            this.dtClosed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtClosed.Size = new System.Drawing.Size(235, 20);
            this.dtClosed.StyleController = this.lcBasicInfo;
            this.dtClosed.TabIndex = 6;
            // 
            // teClosedBy
            // 
            this.teClosedBy.Location = new System.Drawing.Point(85, 74);
            this.teClosedBy.Name = "teClosedBy";
            this.teClosedBy.Size = new System.Drawing.Size(123, 20);
            this.teClosedBy.StyleController = this.lcBasicInfo;
            this.teClosedBy.TabIndex = 5;
            // 
            // teCreatedBy
            // 
            this.teCreatedBy.Location = new System.Drawing.Point(85, 50);
            this.teCreatedBy.Name = "teCreatedBy";
            this.teCreatedBy.Size = new System.Drawing.Size(123, 20);
            this.teCreatedBy.StyleController = this.lcBasicInfo;
            this.teCreatedBy.TabIndex = 4;
            // 
            // teErpNumber
            // 
            this.teErpNumber.Location = new System.Drawing.Point(85, 2);
            this.teErpNumber.Name = "teErpNumber";
            this.teErpNumber.Size = new System.Drawing.Size(362, 20);
            this.teErpNumber.StyleController = this.lcBasicInfo;
            this.teErpNumber.TabIndex = 8;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCreatedBy,
            this.emptySpaceItem6,
            this.lciClosedBy,
            this.lciMarkedExportBy,
            this.lciMarkedExportDt,
            this.layoutControlItem19,
            this.lciClosedDt,
            this.lciStatus,
            this.lciCustomField1,
            this.lciCustomField2,
            this.layoutControlItem20,
            this.lciCustomFieldDate2,
            this.lciErpNumber});
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(450, 202);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // lciCreatedBy
            // 
            this.lciCreatedBy.Control = this.teCreatedBy;
            this.lciCreatedBy.Location = new System.Drawing.Point(0, 48);
            this.lciCreatedBy.Name = "lciCreatedBy";
            this.lciCreatedBy.Size = new System.Drawing.Size(209, 24);
            this.lciCreatedBy.Text = "Ustvaril";
            this.lciCreatedBy.TextSize = new System.Drawing.Size(79, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(448, 34);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciClosedBy
            // 
            this.lciClosedBy.Control = this.teClosedBy;
            this.lciClosedBy.Location = new System.Drawing.Point(0, 72);
            this.lciClosedBy.Name = "lciClosedBy";
            this.lciClosedBy.Size = new System.Drawing.Size(209, 24);
            this.lciClosedBy.Text = "Zaključil";
            this.lciClosedBy.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciMarkedExportBy
            // 
            this.lciMarkedExportBy.Control = this.teMarkedExportBy;
            this.lciMarkedExportBy.Location = new System.Drawing.Point(0, 96);
            this.lciMarkedExportBy.Name = "lciMarkedExportBy";
            this.lciMarkedExportBy.Size = new System.Drawing.Size(209, 24);
            this.lciMarkedExportBy.Text = "Označil izvoženo";
            this.lciMarkedExportBy.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciMarkedExportDt
            // 
            this.lciMarkedExportDt.Control = this.dtMarkedExport;
            this.lciMarkedExportDt.Location = new System.Drawing.Point(209, 96);
            this.lciMarkedExportDt.Name = "lciMarkedExportDt";
            this.lciMarkedExportDt.Size = new System.Drawing.Size(239, 24);
            this.lciMarkedExportDt.Text = "Označeno izvoženo";
            this.lciMarkedExportDt.TextSize = new System.Drawing.Size(0, 0);
            this.lciMarkedExportDt.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.dtCreationDate;
            this.layoutControlItem19.Location = new System.Drawing.Point(209, 48);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // lciClosedDt
            // 
            this.lciClosedDt.Control = this.dtClosed;
            this.lciClosedDt.Location = new System.Drawing.Point(209, 72);
            this.lciClosedDt.Name = "lciClosedDt";
            this.lciClosedDt.Size = new System.Drawing.Size(239, 24);
            this.lciClosedDt.Text = "Zaključeno";
            this.lciClosedDt.TextSize = new System.Drawing.Size(0, 0);
            this.lciClosedDt.TextVisible = false;
            // 
            // lciStatus
            // 
            this.lciStatus.Control = this.lueStatus;
            this.lciStatus.Location = new System.Drawing.Point(0, 24);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Size = new System.Drawing.Size(448, 24);
            this.lciStatus.Text = "Status";
            this.lciStatus.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciCustomField1
            // 
            this.lciCustomField1.Control = this.teCustomField1;
            this.lciCustomField1.Location = new System.Drawing.Point(0, 154);
            this.lciCustomField1.Name = "lciCustomField1";
            this.lciCustomField1.Size = new System.Drawing.Size(209, 24);
            this.lciCustomField1.Text = "Prosto polje 1";
            this.lciCustomField1.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciCustomField2
            // 
            this.lciCustomField2.Control = this.teCustomField2;
            this.lciCustomField2.Location = new System.Drawing.Point(0, 178);
            this.lciCustomField2.Name = "lciCustomField2";
            this.lciCustomField2.Size = new System.Drawing.Size(209, 24);
            this.lciCustomField2.Text = "Prosto polje 2";
            this.lciCustomField2.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.dtCustomFieldDate1;
            this.layoutControlItem20.Location = new System.Drawing.Point(209, 154);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // lciCustomFieldDate2
            // 
            this.lciCustomFieldDate2.Control = this.dtCustomFieldDate2;
            this.lciCustomFieldDate2.Location = new System.Drawing.Point(209, 178);
            this.lciCustomFieldDate2.Name = "lciCustomFieldDate2";
            this.lciCustomFieldDate2.Size = new System.Drawing.Size(239, 24);
            this.lciCustomFieldDate2.TextSize = new System.Drawing.Size(0, 0);
            this.lciCustomFieldDate2.TextVisible = false;
            // 
            // lciErpNumber
            // 
            this.lciErpNumber.Control = this.teErpNumber;
            this.lciErpNumber.CustomizationFormText = "Označil izvoženo";
            this.lciErpNumber.Location = new System.Drawing.Point(0, 0);
            this.lciErpNumber.Name = "lciErpNumber";
            this.lciErpNumber.Size = new System.Drawing.Size(448, 24);
            this.lciErpNumber.Text = "ERP številka";
            this.lciErpNumber.TextSize = new System.Drawing.Size(79, 13);
            // 
            // xtpPaymentAndDelivery
            // 
            this.xtpPaymentAndDelivery.Controls.Add(this.pnlPaymentAndDelivery);
            this.xtpPaymentAndDelivery.Name = "xtpPaymentAndDelivery";
            this.xtpPaymentAndDelivery.Size = new System.Drawing.Size(758, 206);
            this.xtpPaymentAndDelivery.Text = "Plačilo in dostava";
            // 
            // pnlPaymentAndDelivery
            // 
            this.pnlPaymentAndDelivery.Controls.Add(this.layoutControl4);
            this.pnlPaymentAndDelivery.Controls.Add(this.lcPaymentAndDelivery);
            this.pnlPaymentAndDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaymentAndDelivery.Location = new System.Drawing.Point(0, 0);
            this.pnlPaymentAndDelivery.Name = "pnlPaymentAndDelivery";
            this.pnlPaymentAndDelivery.Size = new System.Drawing.Size(758, 206);
            this.pnlPaymentAndDelivery.TabIndex = 0;
            // 
            // layoutControl4
            // 
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.layoutControl4.Location = new System.Drawing.Point(381, 2);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Padding = new System.Windows.Forms.Padding(1);
            this.layoutControl4.Root = this.layoutControlGroup7;
            this.layoutControl4.Size = new System.Drawing.Size(379, 202);
            this.layoutControl4.TabIndex = 1;
            this.layoutControl4.Text = "layoutControl6";
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup7.Size = new System.Drawing.Size(379, 202);
            this.layoutControlGroup7.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 0, 0);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem5";
            this.emptySpaceItem1.Size = new System.Drawing.Size(377, 69);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 69);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(377, 133);
            this.emptySpaceItem2.Text = "emptySpaceItem5";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcPaymentAndDelivery
            // 
            this.lcPaymentAndDelivery.Controls.Add(this.bePaymentMethod);
            this.lcPaymentAndDelivery.Controls.Add(this.beDeliveryMethod);
            this.lcPaymentAndDelivery.Dock = System.Windows.Forms.DockStyle.Left;
            this.lcPaymentAndDelivery.Location = new System.Drawing.Point(2, 2);
            this.lcPaymentAndDelivery.Name = "lcPaymentAndDelivery";
            this.lcPaymentAndDelivery.Padding = new System.Windows.Forms.Padding(1);
            this.lcPaymentAndDelivery.Root = this.Root;
            this.lcPaymentAndDelivery.Size = new System.Drawing.Size(379, 202);
            this.lcPaymentAndDelivery.TabIndex = 0;
            this.lcPaymentAndDelivery.Text = "layoutControl6";
            // 
            // bePaymentMethod
            // 
            this.bePaymentMethod.Location = new System.Drawing.Point(46, 2);
            this.bePaymentMethod.Name = "bePaymentMethod";
            this.bePaymentMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePaymentMethod.Size = new System.Drawing.Size(330, 20);
            this.bePaymentMethod.StyleController = this.lcPaymentAndDelivery;
            this.bePaymentMethod.TabIndex = 13;
            this.bePaymentMethod.Click += new System.EventHandler(this.bePaymentMethod_Click);
            // 
            // beDeliveryMethod
            // 
            this.beDeliveryMethod.Location = new System.Drawing.Point(46, 26);
            this.beDeliveryMethod.Name = "beDeliveryMethod";
            this.beDeliveryMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDeliveryMethod.Size = new System.Drawing.Size(330, 20);
            this.beDeliveryMethod.StyleController = this.lcPaymentAndDelivery;
            this.beDeliveryMethod.TabIndex = 14;
            this.beDeliveryMethod.Click += new System.EventHandler(this.beDeliveryMethod_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPaymentMethod,
            this.emptySpaceItem7,
            this.lciDeliveryMethod});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(379, 202);
            this.Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 0, 0);
            this.Root.TextVisible = false;
            // 
            // lciPaymentMethod
            // 
            this.lciPaymentMethod.Control = this.bePaymentMethod;
            this.lciPaymentMethod.Location = new System.Drawing.Point(0, 0);
            this.lciPaymentMethod.Name = "lciPaymentMethod";
            this.lciPaymentMethod.Size = new System.Drawing.Size(377, 24);
            this.lciPaymentMethod.Text = "Plačilo";
            this.lciPaymentMethod.TextSize = new System.Drawing.Size(40, 13);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(377, 154);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciDeliveryMethod
            // 
            this.lciDeliveryMethod.Control = this.beDeliveryMethod;
            this.lciDeliveryMethod.Location = new System.Drawing.Point(0, 24);
            this.lciDeliveryMethod.Name = "lciDeliveryMethod";
            this.lciDeliveryMethod.Size = new System.Drawing.Size(377, 24);
            this.lciDeliveryMethod.Text = "Dostava";
            this.lciDeliveryMethod.TextSize = new System.Drawing.Size(40, 13);
            // 
            // xtpNote
            // 
            this.xtpNote.Controls.Add(this.pnlNote);
            this.xtpNote.Name = "xtpNote";
            this.xtpNote.Size = new System.Drawing.Size(758, 206);
            this.xtpNote.Text = "Opombe na dokumentu";
            // 
            // pnlNote
            // 
            this.pnlNote.Controls.Add(this.lcNote);
            this.pnlNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNote.Location = new System.Drawing.Point(0, 0);
            this.pnlNote.Name = "pnlNote";
            this.pnlNote.Size = new System.Drawing.Size(758, 206);
            this.pnlNote.TabIndex = 0;
            // 
            // lcNote
            // 
            this.lcNote.Controls.Add(this.meExportNote);
            this.lcNote.Controls.Add(this.meNote);
            this.lcNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcNote.Location = new System.Drawing.Point(2, 2);
            this.lcNote.Name = "lcNote";
            this.lcNote.Root = this.layoutControlGroup4;
            this.lcNote.Size = new System.Drawing.Size(754, 202);
            this.lcNote.TabIndex = 6;
            this.lcNote.Text = "layoutControl4";
            // 
            // meExportNote
            // 
            this.meExportNote.Location = new System.Drawing.Point(87, 102);
            this.meExportNote.Name = "meExportNote";
            this.meExportNote.Properties.ReadOnly = true;
            this.meExportNote.Size = new System.Drawing.Size(660, 93);
            this.meExportNote.StyleController = this.lcNote;
            this.meExportNote.TabIndex = 5;
            // 
            // meNote
            // 
            this.meNote.Location = new System.Drawing.Point(87, 7);
            this.meNote.Name = "meNote";
            this.meNote.Properties.ReadOnly = true;
            this.meNote.Size = new System.Drawing.Size(660, 91);
            this.meNote.StyleController = this.lcNote;
            this.meNote.TabIndex = 4;
            this.meNote.DoubleClick += new System.EventHandler(this.btnEditNote_Click);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNote,
            this.lciExportNote});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup4.Size = new System.Drawing.Size(754, 202);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // lciNote
            // 
            this.lciNote.Control = this.meNote;
            this.lciNote.Location = new System.Drawing.Point(0, 0);
            this.lciNote.Name = "lciNote";
            this.lciNote.Size = new System.Drawing.Size(744, 95);
            this.lciNote.Text = "Opomba";
            this.lciNote.TextSize = new System.Drawing.Size(77, 13);
            // 
            // lciExportNote
            // 
            this.lciExportNote.Control = this.meExportNote;
            this.lciExportNote.Location = new System.Drawing.Point(0, 95);
            this.lciExportNote.Name = "lciExportNote";
            this.lciExportNote.Size = new System.Drawing.Size(744, 97);
            this.lciExportNote.Text = "Interna opomba";
            this.lciExportNote.TextSize = new System.Drawing.Size(77, 13);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(556, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 40);
            this.btnSave.TabIndex = 9;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNextHead
            // 
            this.btnNextHead.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNextHead.ImageOptions.Image")));
            this.btnNextHead.Location = new System.Drawing.Point(406, 0);
            this.btnNextHead.Name = "btnNextHead";
            this.btnNextHead.Size = new System.Drawing.Size(40, 40);
            this.btnNextHead.TabIndex = 3;
            this.btnNextHead.Click += new System.EventHandler(this.btnNextHead_Click);
            // 
            // btnPreviousHead
            // 
            this.btnPreviousHead.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviousHead.ImageOptions.Image")));
            this.btnPreviousHead.Location = new System.Drawing.Point(49, 0);
            this.btnPreviousHead.Name = "btnPreviousHead";
            this.btnPreviousHead.Size = new System.Drawing.Size(40, 40);
            this.btnPreviousHead.TabIndex = 1;
            this.btnPreviousHead.Click += new System.EventHandler(this.btnPreviousHead_Click);
            // 
            // btnFirstHead
            // 
            this.btnFirstHead.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFirstHead.ImageOptions.Image")));
            this.btnFirstHead.Location = new System.Drawing.Point(3, 0);
            this.btnFirstHead.Name = "btnFirstHead";
            this.btnFirstHead.Size = new System.Drawing.Size(40, 40);
            this.btnFirstHead.TabIndex = 4;
            this.btnFirstHead.Click += new System.EventHandler(this.btnFirstHead_Click);
            // 
            // btnLastHead
            // 
            this.btnLastHead.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLastHead.ImageOptions.Image")));
            this.btnLastHead.Location = new System.Drawing.Point(456, 0);
            this.btnLastHead.Name = "btnLastHead";
            this.btnLastHead.Size = new System.Drawing.Size(40, 40);
            this.btnLastHead.TabIndex = 2;
            this.btnLastHead.Click += new System.EventHandler(this.btnLastHead_Click);
            // 
            // tePickingHead
            // 
            this.tePickingHead.Location = new System.Drawing.Point(95, 6);
            this.tePickingHead.Name = "tePickingHead";
            this.tePickingHead.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.tePickingHead.Properties.Appearance.Options.UseFont = true;
            this.tePickingHead.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.tePickingHead.Size = new System.Drawing.Size(302, 30);
            this.tePickingHead.TabIndex = 0;
            this.tePickingHead.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tePickingHead_ButtonClick);
            // 
            // textEdit4
            // 
            this.textEdit4.Location = new System.Drawing.Point(59, 151);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Size = new System.Drawing.Size(183, 20);
            this.textEdit4.StyleController = this.layoutControl2;
            this.textEdit4.TabIndex = 12;
            // 
            // tcDocument
            // 
            this.tcDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDocument.Location = new System.Drawing.Point(0, 318);
            this.tcDocument.Name = "tcDocument";
            this.tcDocument.SelectedTabPage = this.tpPosition;
            this.tcDocument.Size = new System.Drawing.Size(1267, 382);
            this.tcDocument.TabIndex = 1;
            this.tcDocument.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpPosition,
            this.tpPositionDocumentLink});
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.gcPosition);
            this.tpPosition.Controls.Add(this.panelControl6);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(1261, 354);
            this.tpPosition.Text = "Pozicije";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.btnFillFromOtherOrders);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(1261, 32);
            this.panelControl6.TabIndex = 1;
            // 
            // btnFillFromOtherOrders
            // 
            this.btnFillFromOtherOrders.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFillFromOtherOrders.ImageOptions.Image")));
            this.btnFillFromOtherOrders.Location = new System.Drawing.Point(3, 5);
            this.btnFillFromOtherOrders.Name = "btnFillFromOtherOrders";
            this.btnFillFromOtherOrders.Size = new System.Drawing.Size(145, 23);
            this.btnFillFromOtherOrders.TabIndex = 0;
            this.btnFillFromOtherOrders.Text = "Dodaj vrstice iz naročil";
            this.btnFillFromOtherOrders.Click += new System.EventHandler(this.btnFillFromOtherOrders_Click);
            // 
            // tpPositionDocumentLink
            // 
            this.tpPositionDocumentLink.Controls.Add(this.gcPositionDocumentLink);
            this.tpPositionDocumentLink.Name = "tpPositionDocumentLink";
            this.tpPositionDocumentLink.Size = new System.Drawing.Size(1261, 354);
            this.tpPositionDocumentLink.Text = "Povezave";
            // 
            // gcPositionDocumentLink
            // 
            this.gcPositionDocumentLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPositionDocumentLink.Location = new System.Drawing.Point(0, 0);
            this.gcPositionDocumentLink.MainView = this.gvPositionDocumentLink;
            this.gcPositionDocumentLink.Name = "gcPositionDocumentLink";
            this.gcPositionDocumentLink.Size = new System.Drawing.Size(1261, 354);
            this.gcPositionDocumentLink.TabIndex = 1;
            this.gcPositionDocumentLink.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPositionDocumentLink});
            // 
            // gvPositionDocumentLink
            // 
            this.gvPositionDocumentLink.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvPositionDocumentLink.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvPositionDocumentLink.GridControl = this.gcPositionDocumentLink;
            this.gvPositionDocumentLink.Name = "gvPositionDocumentLink";
            this.gvPositionDocumentLink.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPositionDocumentLink.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPositionDocumentLink.OptionsBehavior.Editable = false;
            this.gvPositionDocumentLink.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPositionDocumentLink.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPositionDocumentLink.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPositionDocumentLink.OptionsView.ColumnAutoWidth = false;
            this.gvPositionDocumentLink.OptionsView.ShowGroupPanel = false;
            // 
            // gcToolbar
            // 
            this.gcToolbar.Controls.Add(this.layoutControl6);
            this.gcToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcToolbar.Location = new System.Drawing.Point(0, 0);
            this.gcToolbar.Name = "gcToolbar";
            this.gcToolbar.Padding = new System.Windows.Forms.Padding(3);
            this.gcToolbar.ShowCaption = false;
            this.gcToolbar.Size = new System.Drawing.Size(1267, 80);
            this.gcToolbar.TabIndex = 2;
            this.gcToolbar.Text = "groupControl6";
            // 
            // layoutControl6
            // 
            this.layoutControl6.Controls.Add(this.lblWmsOrder);
            this.layoutControl6.Controls.Add(this.panelControl4);
            this.layoutControl6.Controls.Add(this.lueDocumentErpSetting);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(5, 5);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.Root = this.layoutControlGroup8;
            this.layoutControl6.Size = new System.Drawing.Size(1257, 70);
            this.layoutControl6.TabIndex = 11;
            this.layoutControl6.Text = "layoutControl6";
            // 
            // lblWmsOrder
            // 
            this.lblWmsOrder.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblWmsOrder.ForeColor = System.Drawing.Color.Red;
            this.lblWmsOrder.Location = new System.Drawing.Point(399, 2);
            this.lblWmsOrder.Name = "lblWmsOrder";
            this.lblWmsOrder.Size = new System.Drawing.Size(163, 26);
            this.lblWmsOrder.TabIndex = 12;
            this.lblWmsOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.btnNewDocument);
            this.panelControl4.Controls.Add(this.btnFirstHead);
            this.panelControl4.Controls.Add(this.btnLastHead);
            this.panelControl4.Controls.Add(this.btnNextHead);
            this.panelControl4.Controls.Add(this.tePickingHead);
            this.panelControl4.Controls.Add(this.btnPreviousHead);
            this.panelControl4.Controls.Add(this.btnSave);
            this.panelControl4.Location = new System.Drawing.Point(0, 30);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1257, 40);
            this.panelControl4.TabIndex = 10;
            // 
            // btnNewDocument
            // 
            this.btnNewDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewDocument.ImageOptions.Image")));
            this.btnNewDocument.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnNewDocument.Location = new System.Drawing.Point(506, 0);
            this.btnNewDocument.Name = "btnNewDocument";
            this.btnNewDocument.Size = new System.Drawing.Size(40, 40);
            this.btnNewDocument.TabIndex = 10;
            this.btnNewDocument.Click += new System.EventHandler(this.btnNewDocument_Click);
            // 
            // lueDocumentErpSetting
            // 
            this.lueDocumentErpSetting.Location = new System.Drawing.Point(112, 2);
            this.lueDocumentErpSetting.Name = "lueDocumentErpSetting";
            this.lueDocumentErpSetting.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueDocumentErpSetting.Properties.Appearance.Options.UseFont = true;
            this.lueDocumentErpSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDocumentErpSetting.Properties.NullText = "";
            this.lueDocumentErpSetting.Size = new System.Drawing.Size(283, 26);
            this.lueDocumentErpSetting.StyleController = this.layoutControl6;
            this.lueDocumentErpSetting.TabIndex = 11;
            this.lueDocumentErpSetting.EditValueChanged += new System.EventHandler(this.lueDocumentErpSetting_EditValueChanged);
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.lciDocumentErpSetting,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.layoutControlItem1});
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup8.Size = new System.Drawing.Size(1257, 70);
            this.layoutControlGroup8.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl4;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(1257, 40);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciDocumentErpSetting
            // 
            this.lciDocumentErpSetting.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lciDocumentErpSetting.AppearanceItemCaption.Options.UseFont = true;
            this.lciDocumentErpSetting.Control = this.lueDocumentErpSetting;
            this.lciDocumentErpSetting.Location = new System.Drawing.Point(0, 0);
            this.lciDocumentErpSetting.Name = "lciDocumentErpSetting";
            this.lciDocumentErpSetting.Size = new System.Drawing.Size(397, 30);
            this.lciDocumentErpSetting.Text = "Tip dokumenta";
            this.lciDocumentErpSetting.TextSize = new System.Drawing.Size(107, 19);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(628, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(629, 30);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(564, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(64, 30);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblWmsOrder;
            this.layoutControlItem1.Location = new System.Drawing.Point(397, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(167, 30);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // Order
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1267, 700);
            this.Controls.Add(this.tcDocument);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.gcToolbar);
            this.Name = FormName;
            this.Text = "Naročilo";
            this.Activated += new System.EventHandler(this.Order_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Order_FormClosing);
            this.Load += new System.EventHandler(this.Order_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtcPayerAndReceiver)).EndInit();
            this.xtcPayerAndReceiver.ResumeLayout(false);
            this.xtpReceiver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beReceiverCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiverCode)).EndInit();
            this.xtpPayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tePayerEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePayerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPayerCode)).EndInit();
            this.xtpWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            this.layoutControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarehouseIssue)).EndInit();
            this.pnlWarehouseIssue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPnlWarehouseIssue)).EndInit();
            this.grpPnlWarehouseIssue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teIssueWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beIssueWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIssueWarehouseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIssueWarehouseCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarehouseReceive)).EndInit();
            this.pnlWarehouseReceive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPnlWarehouseReceive)).EndInit();
            this.grpPnlWarehouseReceive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).EndInit();
            this.layoutControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teReceiveWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beReceiveWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiveWarehouseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceiveWarehouseCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarehouseIssue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarehouseReceive)).EndInit();
            this.xtpDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCountryCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryCountryCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcInfo)).EndInit();
            this.xtcInfo.ResumeLayout(false);
            this.xtpBasicInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBasicInfo)).EndInit();
            this.pnlBasicInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcBasicInfo)).EndInit();
            this.lcBasicInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomFieldDate2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomFieldDate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomFieldDate1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomFieldDate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMarkedExport.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMarkedExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMarkedExportBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtClosed.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtClosed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teClosedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClosedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarkedExportBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarkedExportDt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClosedDt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomField1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomField2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomFieldDate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciErpNumber)).EndInit();
            this.xtpPaymentAndDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPaymentAndDelivery)).EndInit();
            this.pnlPaymentAndDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPaymentAndDelivery)).EndInit();
            this.lcPaymentAndDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bePaymentMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryMethod)).EndInit();
            this.xtpNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlNote)).EndInit();
            this.pnlNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcNote)).EndInit();
            this.lcNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meExportNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExportNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePickingHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDocument)).EndInit();
            this.tcDocument.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.tpPositionDocumentLink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPositionDocumentLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionDocumentLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcToolbar)).EndInit();
            this.gcToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            this.layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueDocumentErpSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocumentErpSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore 1591
