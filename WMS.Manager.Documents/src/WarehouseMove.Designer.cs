namespace WMS.Manager.Documents
{
    partial class WarehouseMove
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarehouseMove));
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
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
            this.teReceiverCode = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverName = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverAddress = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverCity = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverTax = new DevExpress.XtraEditors.TextEdit();
            this.teReceiverPhone = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpPayer = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.tePayerEmail = new DevExpress.XtraEditors.TextEdit();
            this.tePayerPost = new DevExpress.XtraEditors.TextEdit();
            this.tePayerCode = new DevExpress.XtraEditors.TextEdit();
            this.tePayerName = new DevExpress.XtraEditors.TextEdit();
            this.tePayerAddress = new DevExpress.XtraEditors.TextEdit();
            this.tePayerCity = new DevExpress.XtraEditors.TextEdit();
            this.tePayerTax = new DevExpress.XtraEditors.TextEdit();
            this.tePayerPhone = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpWarehouse = new DevExpress.XtraTab.XtraTabPage();
            this.pnlWarehouses = new DevExpress.XtraEditors.PanelControl();
            this.grpPnlWarehousePicking = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.tePickingWarehouseName = new DevExpress.XtraEditors.TextEdit();
            this.tePickingWarehouseCode = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPickingWarehouseCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPickingWarehouseName = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpPnlWarehouse = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.teReceiveWarehouseName = new DevExpress.XtraEditors.TextEdit();
            this.teReceiveWarehouseCode = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtcInfo = new DevExpress.XtraTab.XtraTabControl();
            this.xtpBasicInfo = new DevExpress.XtraTab.XtraTabPage();
            this.pnlBasicInfo = new DevExpress.XtraEditors.PanelControl();
            this.lcBasicInfo = new DevExpress.XtraLayout.LayoutControl();
            this.dtCustomFieldDate2 = new DevExpress.XtraEditors.DateEdit();
            this.teCustomField2 = new DevExpress.XtraEditors.TextEdit();
            this.dtCustomFieldDate1 = new DevExpress.XtraEditors.DateEdit();
            this.teCustomField1 = new DevExpress.XtraEditors.TextEdit();
            this.lueDocumentErpSetting = new DevExpress.XtraEditors.LookUpEdit();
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
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDocumentErpSetting = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciErpNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpPaymentAndDelivery = new DevExpress.XtraTab.XtraTabPage();
            this.pnlPaymentAndDelivery = new DevExpress.XtraEditors.PanelControl();
            this.lcPaymentAndDelivery = new DevExpress.XtraLayout.LayoutControl();
            this.meCourierPackageNumber = new DevExpress.XtraEditors.MemoEdit();
            this.teNumberOfPackages = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryMethod = new DevExpress.XtraEditors.TextEdit();
            this.tePaymentMethod = new DevExpress.XtraEditors.TextEdit();
            this.meDeliveryCarrierErrors = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPaymentMethod = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeliveryMethod = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNumberOfPackages = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCourierPackageNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciDeliveryCarrierErrors = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpNote = new DevExpress.XtraTab.XtraTabPage();
            this.pnlNote = new DevExpress.XtraEditors.PanelControl();
            this.lcNote = new DevExpress.XtraLayout.LayoutControl();
            this.meExportNote = new DevExpress.XtraEditors.MemoEdit();
            this.meNote = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciExportNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpProofOfDelivery = new DevExpress.XtraTab.XtraTabPage();
            this.gcProofOfDelivery = new DevExpress.XtraGrid.GridControl();
            this.gvProofOfDelivery = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextHead = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousHead = new DevExpress.XtraEditors.SimpleButton();
            this.btnFirstHead = new DevExpress.XtraEditors.SimpleButton();
            this.btnLastHead = new DevExpress.XtraEditors.SimpleButton();
            this.teDocumentHead = new DevExpress.XtraEditors.ButtonEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.tcDocument = new DevExpress.XtraTab.XtraTabControl();
            this.tpPosition = new DevExpress.XtraTab.XtraTabPage();
            this.tpPositionDocumentLink = new DevExpress.XtraTab.XtraTabPage();
            this.gcPositionDocumentLink = new DevExpress.XtraGrid.GridControl();
            this.gvPositionDocumentLink = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tpDeliveryCarrierServices = new DevExpress.XtraTab.XtraTabPage();
            this.gcDeliveryCarrierServices = new DevExpress.XtraGrid.GridControl();
            this.gvDeliveryCarrierServices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnReversal = new DevExpress.XtraEditors.SimpleButton();
            this.gcToolbar = new DevExpress.XtraEditors.GroupControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnEditNote = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            this.xtpPayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            this.xtpWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarehouses)).BeginInit();
            this.pnlWarehouses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPnlWarehousePicking)).BeginInit();
            this.grpPnlWarehousePicking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePickingWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePickingWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPickingWarehouseCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPickingWarehouseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPnlWarehouse)).BeginInit();
            this.grpPnlWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiveWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiveWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.lueDocumentErpSetting.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocumentErpSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciErpNumber)).BeginInit();
            this.xtpPaymentAndDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPaymentAndDelivery)).BeginInit();
            this.pnlPaymentAndDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcPaymentAndDelivery)).BeginInit();
            this.lcPaymentAndDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meCourierPackageNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNumberOfPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePaymentMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meDeliveryCarrierErrors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNumberOfPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCourierPackageNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryCarrierErrors)).BeginInit();
            this.xtpNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNote)).BeginInit();
            this.pnlNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcNote)).BeginInit();
            this.lcNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meExportNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExportNote)).BeginInit();
            this.xtpProofOfDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProofOfDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProofOfDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocumentHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDocument)).BeginInit();
            this.tcDocument.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.tpPositionDocumentLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPositionDocumentLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionDocumentLink)).BeginInit();
            this.tpDeliveryCarrierServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDeliveryCarrierServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeliveryCarrierServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcToolbar)).BeginInit();
            this.gcToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gvDetails
            // 
            this.gvDetails.GridControl = this.gcPosition;
            this.gvDetails.Name = "gvDetails";
            this.gvDetails.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            // 
            // gcPosition
            // 
            this.gcPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gvDetails;
            gridLevelNode1.RelationName = "gvDetails";
            this.gcPosition.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcPosition.Location = new System.Drawing.Point(0, 0);
            this.gcPosition.MainView = this.gvPosition;
            this.gcPosition.Name = "gcPosition";
            this.gcPosition.Size = new System.Drawing.Size(1261, 381);
            this.gcPosition.TabIndex = 0;
            this.gcPosition.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPosition,
            this.gvDetails});
            this.gcPosition.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcPosition_ProcessGridKey);
            // 
            // gvPosition
            // 
            this.gvPosition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvPosition.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvPosition.GridControl = this.gcPosition;
            this.gvPosition.Name = "gvPosition";
            this.gvPosition.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvPosition.OptionsBehavior.Editable = false;
            this.gvPosition.OptionsBehavior.ReadOnly = true;
            this.gvPosition.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPosition.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPosition.OptionsSelection.MultiSelect = true;
            this.gvPosition.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPosition.OptionsView.ColumnAutoWidth = false;
            this.gvPosition.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPosition.OptionsView.ShowGroupPanel = false;
            this.gvPosition.MasterRowGetRelationDisplayCaption += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.gvPosition_MasterRowGetRelationDisplayCaption);
            this.gvPosition.DoubleClick += new System.EventHandler(this.gvPosition_DoubleClick);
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
            this.panelControl1.Location = new System.Drawing.Point(0, 50);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1267, 241);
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
            this.splitContainerControl1.Size = new System.Drawing.Size(1263, 237);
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
            this.xtcPayerAndReceiver.Size = new System.Drawing.Size(494, 237);
            this.xtcPayerAndReceiver.TabIndex = 2;
            this.xtcPayerAndReceiver.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpReceiver,
            this.xtpPayer,
            this.xtpWarehouse});
            // 
            // xtpReceiver
            // 
            this.xtpReceiver.Appearance.PageClient.BackColor = System.Drawing.Color.Transparent;
            this.xtpReceiver.Appearance.PageClient.Options.UseBackColor = true;
            this.xtpReceiver.Controls.Add(this.panelControl2);
            this.xtpReceiver.Name = "xtpReceiver";
            this.xtpReceiver.Size = new System.Drawing.Size(488, 209);
            this.xtpReceiver.Text = "Prevoznik";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.layoutControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(488, 209);
            this.panelControl2.TabIndex = 13;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.teReceiverEmail);
            this.layoutControl3.Controls.Add(this.teReceiverPost);
            this.layoutControl3.Controls.Add(this.teReceiverCode);
            this.layoutControl3.Controls.Add(this.teReceiverName);
            this.layoutControl3.Controls.Add(this.teReceiverAddress);
            this.layoutControl3.Controls.Add(this.teReceiverCity);
            this.layoutControl3.Controls.Add(this.teReceiverTax);
            this.layoutControl3.Controls.Add(this.teReceiverPhone);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 2);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(484, 205);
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
            // teReceiverCode
            // 
            this.teReceiverCode.Location = new System.Drawing.Point(58, 7);
            this.teReceiverCode.Name = "teReceiverCode";
            this.teReceiverCode.Size = new System.Drawing.Size(419, 20);
            this.teReceiverCode.StyleController = this.layoutControl3;
            this.teReceiverCode.TabIndex = 5;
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
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem15});
            this.layoutControlGroup3.Name = "layoutControlGroup2";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup3.Size = new System.Drawing.Size(484, 205);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.teReceiverPost;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(105, 24);
            this.layoutControlItem9.Name = "layoutControlItem2";
            this.layoutControlItem9.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Pošta";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.teReceiverCode;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem3";
            this.layoutControlItem10.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem10.Text = "Šifra";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.teReceiverName;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.Name = "layoutControlItem4";
            this.layoutControlItem11.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem11.Text = "Naziv";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.teReceiverAddress;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem12.Name = "layoutControlItem5";
            this.layoutControlItem12.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem12.Text = "Naslov";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(48, 13);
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
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.teReceiverTax;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem14.Name = "layoutControlItem6";
            this.layoutControlItem14.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem14.Text = "ID za DDV";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.teReceiverEmail;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(474, 51);
            this.layoutControlItem16.Text = "Email";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.teReceiverPhone;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem15.Name = "layoutControlItem8";
            this.layoutControlItem15.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem15.Text = "Telefon";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(48, 13);
            // 
            // xtpPayer
            // 
            this.xtpPayer.Controls.Add(this.panelControl3);
            this.xtpPayer.Name = "xtpPayer";
            this.xtpPayer.Size = new System.Drawing.Size(488, 209);
            this.xtpPayer.Text = "Dobavitelj";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.layoutControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(488, 209);
            this.panelControl3.TabIndex = 13;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.tePayerEmail);
            this.layoutControl2.Controls.Add(this.tePayerPost);
            this.layoutControl2.Controls.Add(this.tePayerCode);
            this.layoutControl2.Controls.Add(this.tePayerName);
            this.layoutControl2.Controls.Add(this.tePayerAddress);
            this.layoutControl2.Controls.Add(this.tePayerCity);
            this.layoutControl2.Controls.Add(this.tePayerTax);
            this.layoutControl2.Controls.Add(this.tePayerPhone);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(484, 205);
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
            // tePayerCode
            // 
            this.tePayerCode.Location = new System.Drawing.Point(58, 7);
            this.tePayerCode.Name = "tePayerCode";
            this.tePayerCode.Size = new System.Drawing.Size(419, 20);
            this.tePayerCode.StyleController = this.layoutControl2;
            this.tePayerCode.TabIndex = 5;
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
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem17});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(484, 205);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tePayerPost;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(105, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Pošta";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.tePayerCode;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem3.Text = "Šifra";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.tePayerName;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem4.Text = "Naziv";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.tePayerAddress;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem5.Text = "Naslov";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(48, 13);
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
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.tePayerTax;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem6.Text = "ID za DDV";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.tePayerPhone;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(474, 24);
            this.layoutControlItem8.Text = "Telefon";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.tePayerEmail;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(474, 51);
            this.layoutControlItem17.Text = "Email";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(48, 13);
            // 
            // xtpWarehouse
            // 
            this.xtpWarehouse.Controls.Add(this.pnlWarehouses);
            this.xtpWarehouse.Name = "xtpWarehouse";
            this.xtpWarehouse.Size = new System.Drawing.Size(488, 209);
            this.xtpWarehouse.Text = "Skladišče";
            // 
            // pnlWarehouses
            // 
            this.pnlWarehouses.Controls.Add(this.grpPnlWarehousePicking);
            this.pnlWarehouses.Controls.Add(this.grpPnlWarehouse);
            this.pnlWarehouses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWarehouses.Location = new System.Drawing.Point(0, 0);
            this.pnlWarehouses.Name = "pnlWarehouses";
            this.pnlWarehouses.Size = new System.Drawing.Size(488, 209);
            this.pnlWarehouses.TabIndex = 0;
            // 
            // grpPnlWarehousePicking
            // 
            this.grpPnlWarehousePicking.AppearanceCaption.Options.UseTextOptions = true;
            this.grpPnlWarehousePicking.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpPnlWarehousePicking.Controls.Add(this.layoutControl1);
            this.grpPnlWarehousePicking.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPnlWarehousePicking.Location = new System.Drawing.Point(2, 81);
            this.grpPnlWarehousePicking.Name = "grpPnlWarehousePicking";
            this.grpPnlWarehousePicking.Size = new System.Drawing.Size(484, 79);
            this.grpPnlWarehousePicking.TabIndex = 5;
            this.grpPnlWarehousePicking.Text = "Izdajno skladišče";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.tePickingWarehouseName);
            this.layoutControl1.Controls.Add(this.tePickingWarehouseCode);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(480, 57);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tePickingWarehouseName
            // 
            this.tePickingWarehouseName.Location = new System.Drawing.Point(36, 27);
            this.tePickingWarehouseName.Name = "tePickingWarehouseName";
            this.tePickingWarehouseName.Size = new System.Drawing.Size(437, 20);
            this.tePickingWarehouseName.StyleController = this.layoutControl1;
            this.tePickingWarehouseName.TabIndex = 5;
            // 
            // tePickingWarehouseCode
            // 
            this.tePickingWarehouseCode.Location = new System.Drawing.Point(36, 3);
            this.tePickingWarehouseCode.Name = "tePickingWarehouseCode";
            this.tePickingWarehouseCode.Size = new System.Drawing.Size(437, 20);
            this.tePickingWarehouseCode.StyleController = this.layoutControl1;
            this.tePickingWarehouseCode.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPickingWarehouseCode,
            this.lciPickingWarehouseName});
            this.layoutControlGroup1.Name = "layoutControlGroup5";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(480, 57);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciPickingWarehouseCode
            // 
            this.lciPickingWarehouseCode.Control = this.tePickingWarehouseCode;
            this.lciPickingWarehouseCode.Location = new System.Drawing.Point(0, 0);
            this.lciPickingWarehouseCode.Name = "lciPickingWarehouseCode";
            this.lciPickingWarehouseCode.Size = new System.Drawing.Size(470, 24);
            this.lciPickingWarehouseCode.Text = "Šifra";
            this.lciPickingWarehouseCode.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lciPickingWarehouseName
            // 
            this.lciPickingWarehouseName.Control = this.tePickingWarehouseName;
            this.lciPickingWarehouseName.Location = new System.Drawing.Point(0, 24);
            this.lciPickingWarehouseName.Name = "lciPickingWarehouseName";
            this.lciPickingWarehouseName.Size = new System.Drawing.Size(470, 31);
            this.lciPickingWarehouseName.Text = "Naziv";
            this.lciPickingWarehouseName.TextSize = new System.Drawing.Size(26, 13);
            // 
            // grpPnlWarehouse
            // 
            this.grpPnlWarehouse.AppearanceCaption.Options.UseTextOptions = true;
            this.grpPnlWarehouse.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpPnlWarehouse.Controls.Add(this.layoutControl5);
            this.grpPnlWarehouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPnlWarehouse.Location = new System.Drawing.Point(2, 2);
            this.grpPnlWarehouse.Name = "grpPnlWarehouse";
            this.grpPnlWarehouse.Size = new System.Drawing.Size(484, 79);
            this.grpPnlWarehouse.TabIndex = 4;
            this.grpPnlWarehouse.Text = "Prevzemno skladišče";
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.teReceiveWarehouseName);
            this.layoutControl5.Controls.Add(this.teReceiveWarehouseCode);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(2, 20);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(480, 57);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // teReceiveWarehouseName
            // 
            this.teReceiveWarehouseName.Location = new System.Drawing.Point(36, 27);
            this.teReceiveWarehouseName.Name = "teReceiveWarehouseName";
            this.teReceiveWarehouseName.Size = new System.Drawing.Size(437, 20);
            this.teReceiveWarehouseName.StyleController = this.layoutControl5;
            this.teReceiveWarehouseName.TabIndex = 5;
            // 
            // teReceiveWarehouseCode
            // 
            this.teReceiveWarehouseCode.Location = new System.Drawing.Point(36, 3);
            this.teReceiveWarehouseCode.Name = "teReceiveWarehouseCode";
            this.teReceiveWarehouseCode.Size = new System.Drawing.Size(437, 20);
            this.teReceiveWarehouseCode.StyleController = this.layoutControl5;
            this.teReceiveWarehouseCode.TabIndex = 4;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem26});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.layoutControlGroup5.Size = new System.Drawing.Size(480, 57);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.teReceiveWarehouseCode;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(470, 24);
            this.layoutControlItem25.Text = "Šifra";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(26, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.teReceiveWarehouseName;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(470, 31);
            this.layoutControlItem26.Text = "Naziv";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(26, 13);
            // 
            // xtcInfo
            // 
            this.xtcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcInfo.Location = new System.Drawing.Point(0, 0);
            this.xtcInfo.Name = "xtcInfo";
            this.xtcInfo.SelectedTabPage = this.xtpBasicInfo;
            this.xtcInfo.Size = new System.Drawing.Size(764, 237);
            this.xtcInfo.TabIndex = 0;
            this.xtcInfo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpBasicInfo,
            this.xtpPaymentAndDelivery,
            this.xtpNote,
            this.xtpProofOfDelivery});
            // 
            // xtpBasicInfo
            // 
            this.xtpBasicInfo.Appearance.PageClient.BackColor = System.Drawing.Color.Maroon;
            this.xtpBasicInfo.Appearance.PageClient.Options.UseBackColor = true;
            this.xtpBasicInfo.Controls.Add(this.pnlBasicInfo);
            this.xtpBasicInfo.Name = "xtpBasicInfo";
            this.xtpBasicInfo.Size = new System.Drawing.Size(758, 209);
            this.xtpBasicInfo.Text = "Osnovne informacije";
            // 
            // pnlBasicInfo
            // 
            this.pnlBasicInfo.Controls.Add(this.lcBasicInfo);
            this.pnlBasicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBasicInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlBasicInfo.Name = "pnlBasicInfo";
            this.pnlBasicInfo.Size = new System.Drawing.Size(758, 209);
            this.pnlBasicInfo.TabIndex = 1;
            // 
            // lcBasicInfo
            // 
            this.lcBasicInfo.Controls.Add(this.dtCustomFieldDate2);
            this.lcBasicInfo.Controls.Add(this.teCustomField2);
            this.lcBasicInfo.Controls.Add(this.dtCustomFieldDate1);
            this.lcBasicInfo.Controls.Add(this.teCustomField1);
            this.lcBasicInfo.Controls.Add(this.lueDocumentErpSetting);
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
            this.lcBasicInfo.Size = new System.Drawing.Size(450, 205);
            this.lcBasicInfo.TabIndex = 0;
            this.lcBasicInfo.Text = "layoutControl7";
            // 
            // dtCustomFieldDate2
            // 
            this.dtCustomFieldDate2.EditValue = null;
            this.dtCustomFieldDate2.Location = new System.Drawing.Point(212, 183);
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
            this.teCustomField2.Location = new System.Drawing.Point(85, 183);
            this.teCustomField2.Name = "teCustomField2";
            this.teCustomField2.Size = new System.Drawing.Size(123, 20);
            this.teCustomField2.StyleController = this.lcBasicInfo;
            this.teCustomField2.TabIndex = 5;
            // 
            // dtCustomFieldDate1
            // 
            this.dtCustomFieldDate1.EditValue = null;
            this.dtCustomFieldDate1.Location = new System.Drawing.Point(212, 159);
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
            this.teCustomField1.Location = new System.Drawing.Point(85, 159);
            this.teCustomField1.Name = "teCustomField1";
            this.teCustomField1.Properties.Mask.EditMask = "d8";
            this.teCustomField1.Size = new System.Drawing.Size(123, 20);
            this.teCustomField1.StyleController = this.lcBasicInfo;
            this.teCustomField1.TabIndex = 4;
            // 
            // lueDocumentErpSetting
            // 
            this.lueDocumentErpSetting.Location = new System.Drawing.Point(85, 26);
            this.lueDocumentErpSetting.Name = "lueDocumentErpSetting";
            this.lueDocumentErpSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDocumentErpSetting.Properties.NullText = "";
            this.lueDocumentErpSetting.Size = new System.Drawing.Size(362, 20);
            this.lueDocumentErpSetting.StyleController = this.lcBasicInfo;
            this.lueDocumentErpSetting.TabIndex = 7;
            this.lueDocumentErpSetting.EditValueChanged += new System.EventHandler(this.lueDocumentErpSetting_EditValueChanged);
            // 
            // dtCreationDate
            // 
            this.dtCreationDate.EditValue = null;
            this.dtCreationDate.Location = new System.Drawing.Point(212, 74);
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
            this.lueStatus.Location = new System.Drawing.Point(85, 50);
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
            this.dtMarkedExport.Location = new System.Drawing.Point(212, 122);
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
            this.teMarkedExportBy.Location = new System.Drawing.Point(85, 122);
            this.teMarkedExportBy.Name = "teMarkedExportBy";
            this.teMarkedExportBy.Size = new System.Drawing.Size(123, 20);
            this.teMarkedExportBy.StyleController = this.lcBasicInfo;
            this.teMarkedExportBy.TabIndex = 8;
            // 
            // dtClosed
            // 
            this.dtClosed.EditValue = null;
            this.dtClosed.Location = new System.Drawing.Point(212, 98);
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
            this.teClosedBy.Location = new System.Drawing.Point(85, 98);
            this.teClosedBy.Name = "teClosedBy";
            this.teClosedBy.Size = new System.Drawing.Size(123, 20);
            this.teClosedBy.StyleController = this.lcBasicInfo;
            this.teClosedBy.TabIndex = 5;
            // 
            // teCreatedBy
            // 
            this.teCreatedBy.Location = new System.Drawing.Point(85, 74);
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
            this.layoutControlItem23,
            this.lciDocumentErpSetting,
            this.lciErpNumber});
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(450, 205);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // lciCreatedBy
            // 
            this.lciCreatedBy.Control = this.teCreatedBy;
            this.lciCreatedBy.Location = new System.Drawing.Point(0, 72);
            this.lciCreatedBy.Name = "lciCreatedBy";
            this.lciCreatedBy.Size = new System.Drawing.Size(209, 24);
            this.lciCreatedBy.Text = "Ustvaril";
            this.lciCreatedBy.TextSize = new System.Drawing.Size(79, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(448, 13);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciClosedBy
            // 
            this.lciClosedBy.Control = this.teClosedBy;
            this.lciClosedBy.Location = new System.Drawing.Point(0, 96);
            this.lciClosedBy.Name = "lciClosedBy";
            this.lciClosedBy.Size = new System.Drawing.Size(209, 24);
            this.lciClosedBy.Text = "Zaključil";
            this.lciClosedBy.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciMarkedExportBy
            // 
            this.lciMarkedExportBy.Control = this.teMarkedExportBy;
            this.lciMarkedExportBy.Location = new System.Drawing.Point(0, 120);
            this.lciMarkedExportBy.Name = "lciMarkedExportBy";
            this.lciMarkedExportBy.Size = new System.Drawing.Size(209, 24);
            this.lciMarkedExportBy.Text = "Označil izvoženo";
            this.lciMarkedExportBy.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciMarkedExportDt
            // 
            this.lciMarkedExportDt.Control = this.dtMarkedExport;
            this.lciMarkedExportDt.Location = new System.Drawing.Point(209, 120);
            this.lciMarkedExportDt.Name = "lciMarkedExportDt";
            this.lciMarkedExportDt.Size = new System.Drawing.Size(239, 24);
            this.lciMarkedExportDt.Text = "Označeno izvoženo";
            this.lciMarkedExportDt.TextSize = new System.Drawing.Size(0, 0);
            this.lciMarkedExportDt.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.dtCreationDate;
            this.layoutControlItem19.Location = new System.Drawing.Point(209, 72);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // lciClosedDt
            // 
            this.lciClosedDt.Control = this.dtClosed;
            this.lciClosedDt.Location = new System.Drawing.Point(209, 96);
            this.lciClosedDt.Name = "lciClosedDt";
            this.lciClosedDt.Size = new System.Drawing.Size(239, 24);
            this.lciClosedDt.Text = "Zaključeno";
            this.lciClosedDt.TextSize = new System.Drawing.Size(0, 0);
            this.lciClosedDt.TextVisible = false;
            // 
            // lciStatus
            // 
            this.lciStatus.Control = this.lueStatus;
            this.lciStatus.Location = new System.Drawing.Point(0, 48);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Size = new System.Drawing.Size(448, 24);
            this.lciStatus.Text = "Status";
            this.lciStatus.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciCustomField1
            // 
            this.lciCustomField1.Control = this.teCustomField1;
            this.lciCustomField1.Location = new System.Drawing.Point(0, 157);
            this.lciCustomField1.Name = "lciCustomField1";
            this.lciCustomField1.Size = new System.Drawing.Size(209, 24);
            this.lciCustomField1.Text = "Prosto polje 1";
            this.lciCustomField1.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciCustomField2
            // 
            this.lciCustomField2.Control = this.teCustomField2;
            this.lciCustomField2.Location = new System.Drawing.Point(0, 181);
            this.lciCustomField2.Name = "lciCustomField2";
            this.lciCustomField2.Size = new System.Drawing.Size(209, 24);
            this.lciCustomField2.Text = "Prosto polje 2";
            this.lciCustomField2.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.dtCustomFieldDate1;
            this.layoutControlItem20.Location = new System.Drawing.Point(209, 157);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.dtCustomFieldDate2;
            this.layoutControlItem23.Location = new System.Drawing.Point(209, 181);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // lciDocumentErpSetting
            // 
            this.lciDocumentErpSetting.Control = this.lueDocumentErpSetting;
            this.lciDocumentErpSetting.Location = new System.Drawing.Point(0, 24);
            this.lciDocumentErpSetting.Name = "lciDocumentErpSetting";
            this.lciDocumentErpSetting.Size = new System.Drawing.Size(448, 24);
            this.lciDocumentErpSetting.Text = "Tip dokumenta";
            this.lciDocumentErpSetting.TextSize = new System.Drawing.Size(79, 13);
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
            this.xtpPaymentAndDelivery.Size = new System.Drawing.Size(758, 209);
            this.xtpPaymentAndDelivery.Text = "Plačilo in dostava";
            // 
            // pnlPaymentAndDelivery
            // 
            this.pnlPaymentAndDelivery.Controls.Add(this.lcPaymentAndDelivery);
            this.pnlPaymentAndDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaymentAndDelivery.Location = new System.Drawing.Point(0, 0);
            this.pnlPaymentAndDelivery.Name = "pnlPaymentAndDelivery";
            this.pnlPaymentAndDelivery.Size = new System.Drawing.Size(758, 209);
            this.pnlPaymentAndDelivery.TabIndex = 0;
            // 
            // lcPaymentAndDelivery
            // 
            this.lcPaymentAndDelivery.Controls.Add(this.meCourierPackageNumber);
            this.lcPaymentAndDelivery.Controls.Add(this.teNumberOfPackages);
            this.lcPaymentAndDelivery.Controls.Add(this.teDeliveryMethod);
            this.lcPaymentAndDelivery.Controls.Add(this.tePaymentMethod);
            this.lcPaymentAndDelivery.Controls.Add(this.meDeliveryCarrierErrors);
            this.lcPaymentAndDelivery.Dock = System.Windows.Forms.DockStyle.Left;
            this.lcPaymentAndDelivery.Location = new System.Drawing.Point(2, 2);
            this.lcPaymentAndDelivery.Name = "lcPaymentAndDelivery";
            this.lcPaymentAndDelivery.Padding = new System.Windows.Forms.Padding(1);
            this.lcPaymentAndDelivery.Root = this.Root;
            this.lcPaymentAndDelivery.Size = new System.Drawing.Size(450, 205);
            this.lcPaymentAndDelivery.TabIndex = 0;
            this.lcPaymentAndDelivery.Text = "layoutControl6";
            // 
            // meCourierPackageNumber
            // 
            this.meCourierPackageNumber.Location = new System.Drawing.Point(123, 84);
            this.meCourierPackageNumber.Name = "meCourierPackageNumber";
            this.meCourierPackageNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.meCourierPackageNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.meCourierPackageNumber.Properties.ReadOnly = true;
            this.meCourierPackageNumber.Size = new System.Drawing.Size(324, 58);
            this.meCourierPackageNumber.StyleController = this.lcPaymentAndDelivery;
            this.meCourierPackageNumber.TabIndex = 5;
            // 
            // teNumberOfPackages
            // 
            this.teNumberOfPackages.Location = new System.Drawing.Point(123, 60);
            this.teNumberOfPackages.Name = "teNumberOfPackages";
            this.teNumberOfPackages.Size = new System.Drawing.Size(324, 20);
            this.teNumberOfPackages.StyleController = this.lcPaymentAndDelivery;
            this.teNumberOfPackages.TabIndex = 13;
            // 
            // teDeliveryMethod
            // 
            this.teDeliveryMethod.Location = new System.Drawing.Point(123, 36);
            this.teDeliveryMethod.Name = "teDeliveryMethod";
            this.teDeliveryMethod.Size = new System.Drawing.Size(324, 20);
            this.teDeliveryMethod.StyleController = this.lcPaymentAndDelivery;
            this.teDeliveryMethod.TabIndex = 12;
            // 
            // tePaymentMethod
            // 
            this.tePaymentMethod.Location = new System.Drawing.Point(123, 2);
            this.tePaymentMethod.Name = "tePaymentMethod";
            this.tePaymentMethod.Size = new System.Drawing.Size(324, 20);
            this.tePaymentMethod.StyleController = this.lcPaymentAndDelivery;
            this.tePaymentMethod.TabIndex = 11;
            // 
            // meDeliveryCarrierErrors
            // 
            this.meDeliveryCarrierErrors.Location = new System.Drawing.Point(123, 146);
            this.meDeliveryCarrierErrors.Name = "meDeliveryCarrierErrors";
            this.meDeliveryCarrierErrors.Size = new System.Drawing.Size(324, 57);
            this.meDeliveryCarrierErrors.StyleController = this.lcPaymentAndDelivery;
            this.meDeliveryCarrierErrors.TabIndex = 14;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPaymentMethod,
            this.lciDeliveryMethod,
            this.lciNumberOfPackages,
            this.lciCourierPackageNumber,
            this.emptySpaceItem5,
            this.lciDeliveryCarrierErrors});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(450, 205);
            this.Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 0, 0);
            this.Root.TextVisible = false;
            // 
            // lciPaymentMethod
            // 
            this.lciPaymentMethod.Control = this.tePaymentMethod;
            this.lciPaymentMethod.Location = new System.Drawing.Point(0, 0);
            this.lciPaymentMethod.Name = "lciPaymentMethod";
            this.lciPaymentMethod.Size = new System.Drawing.Size(448, 24);
            this.lciPaymentMethod.Text = "Plačilo";
            this.lciPaymentMethod.TextSize = new System.Drawing.Size(117, 13);
            // 
            // lciDeliveryMethod
            // 
            this.lciDeliveryMethod.Control = this.teDeliveryMethod;
            this.lciDeliveryMethod.Location = new System.Drawing.Point(0, 34);
            this.lciDeliveryMethod.Name = "lciDeliveryMethod";
            this.lciDeliveryMethod.Size = new System.Drawing.Size(448, 24);
            this.lciDeliveryMethod.Text = "Dostava";
            this.lciDeliveryMethod.TextSize = new System.Drawing.Size(117, 13);
            // 
            // lciNumberOfPackages
            // 
            this.lciNumberOfPackages.Control = this.teNumberOfPackages;
            this.lciNumberOfPackages.Location = new System.Drawing.Point(0, 58);
            this.lciNumberOfPackages.Name = "lciNumberOfPackages";
            this.lciNumberOfPackages.Size = new System.Drawing.Size(448, 24);
            this.lciNumberOfPackages.Text = "Št. paketov";
            this.lciNumberOfPackages.TextSize = new System.Drawing.Size(117, 13);
            // 
            // lciCourierPackageNumber
            // 
            this.lciCourierPackageNumber.Control = this.meCourierPackageNumber;
            this.lciCourierPackageNumber.Location = new System.Drawing.Point(0, 82);
            this.lciCourierPackageNumber.Name = "lciCourierPackageNumber";
            this.lciCourierPackageNumber.Size = new System.Drawing.Size(448, 62);
            this.lciCourierPackageNumber.Text = "Kurirska št. paketa";
            this.lciCourierPackageNumber.TextSize = new System.Drawing.Size(117, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(448, 10);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciDeliveryCarrierErrors
            // 
            this.lciDeliveryCarrierErrors.Control = this.meDeliveryCarrierErrors;
            this.lciDeliveryCarrierErrors.Location = new System.Drawing.Point(0, 144);
            this.lciDeliveryCarrierErrors.Name = "lciDeliveryCarrierErrors";
            this.lciDeliveryCarrierErrors.Size = new System.Drawing.Size(448, 61);
            this.lciDeliveryCarrierErrors.Text = "Napake dostavne službe";
            this.lciDeliveryCarrierErrors.TextSize = new System.Drawing.Size(117, 13);
            // 
            // xtpNote
            // 
            this.xtpNote.Controls.Add(this.pnlNote);
            this.xtpNote.Name = "xtpNote";
            this.xtpNote.Size = new System.Drawing.Size(758, 209);
            this.xtpNote.Text = "Opombe na dokumentu";
            // 
            // pnlNote
            // 
            this.pnlNote.Controls.Add(this.lcNote);
            this.pnlNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNote.Location = new System.Drawing.Point(0, 0);
            this.pnlNote.Name = "pnlNote";
            this.pnlNote.Size = new System.Drawing.Size(758, 209);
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
            this.lcNote.Size = new System.Drawing.Size(754, 205);
            this.lcNote.TabIndex = 6;
            this.lcNote.Text = "layoutControl4";
            // 
            // meExportNote
            // 
            this.meExportNote.Location = new System.Drawing.Point(87, 104);
            this.meExportNote.Name = "meExportNote";
            this.meExportNote.Properties.ReadOnly = true;
            this.meExportNote.Size = new System.Drawing.Size(660, 94);
            this.meExportNote.StyleController = this.lcNote;
            this.meExportNote.TabIndex = 5;
            // 
            // meNote
            // 
            this.meNote.Location = new System.Drawing.Point(87, 7);
            this.meNote.Name = "meNote";
            this.meNote.Properties.ReadOnly = true;
            this.meNote.Size = new System.Drawing.Size(660, 93);
            this.meNote.StyleController = this.lcNote;
            this.meNote.TabIndex = 4;
            this.meNote.DoubleClick += new System.EventHandler(this.btnEditNote_Click);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem24,
            this.lciExportNote});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup4.Size = new System.Drawing.Size(754, 205);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.meNote;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(744, 97);
            this.layoutControlItem24.Text = "Opomba";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(77, 13);
            // 
            // lciExportNote
            // 
            this.lciExportNote.Control = this.meExportNote;
            this.lciExportNote.Location = new System.Drawing.Point(0, 97);
            this.lciExportNote.Name = "lciExportNote";
            this.lciExportNote.Size = new System.Drawing.Size(744, 98);
            this.lciExportNote.Text = "Interna opomba";
            this.lciExportNote.TextSize = new System.Drawing.Size(77, 13);
            // 
            // xtpProofOfDelivery
            // 
            this.xtpProofOfDelivery.Controls.Add(this.gcProofOfDelivery);
            this.xtpProofOfDelivery.Name = "xtpProofOfDelivery";
            this.xtpProofOfDelivery.Size = new System.Drawing.Size(758, 209);
            this.xtpProofOfDelivery.Text = "Potrdilo o dostavi";
            // 
            // gcProofOfDelivery
            // 
            this.gcProofOfDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProofOfDelivery.Location = new System.Drawing.Point(0, 0);
            this.gcProofOfDelivery.MainView = this.gvProofOfDelivery;
            this.gcProofOfDelivery.Name = "gcProofOfDelivery";
            this.gcProofOfDelivery.Size = new System.Drawing.Size(758, 209);
            this.gcProofOfDelivery.TabIndex = 2;
            this.gcProofOfDelivery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProofOfDelivery});
            // 
            // gvProofOfDelivery
            // 
            this.gvProofOfDelivery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvProofOfDelivery.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvProofOfDelivery.GridControl = this.gcProofOfDelivery;
            this.gvProofOfDelivery.Name = "gvProofOfDelivery";
            this.gvProofOfDelivery.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvProofOfDelivery.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvProofOfDelivery.OptionsBehavior.Editable = false;
            this.gvProofOfDelivery.OptionsBehavior.ReadOnly = true;
            this.gvProofOfDelivery.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvProofOfDelivery.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvProofOfDelivery.OptionsSelection.MultiSelect = true;
            this.gvProofOfDelivery.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvProofOfDelivery.OptionsView.ColumnAutoWidth = false;
            this.gvProofOfDelivery.OptionsView.ShowGroupPanel = false;
            this.gvProofOfDelivery.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvProofOfDelivery_RowStyle);
            this.gvProofOfDelivery.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvProofOfDelivery_PopupMenuShowing);
            this.gvProofOfDelivery.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvProofOfDelivery_CustomColumnDisplayText);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSave.Location = new System.Drawing.Point(553, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 40);
            this.btnSave.TabIndex = 9;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNewDocument
            // 
            this.btnNewDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewDocument.ImageOptions.Image")));
            this.btnNewDocument.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnNewDocument.Location = new System.Drawing.Point(504, 0);
            this.btnNewDocument.Name = "btnNewDocument";
            this.btnNewDocument.Size = new System.Drawing.Size(40, 40);
            this.btnNewDocument.TabIndex = 8;
            this.btnNewDocument.Click += new System.EventHandler(this.btnNewDocument_Click);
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
            this.btnLastHead.Location = new System.Drawing.Point(455, 0);
            this.btnLastHead.Name = "btnLastHead";
            this.btnLastHead.Size = new System.Drawing.Size(40, 40);
            this.btnLastHead.TabIndex = 2;
            this.btnLastHead.Click += new System.EventHandler(this.btnLastHead_Click);
            // 
            // teDocumentHead
            // 
            this.teDocumentHead.Location = new System.Drawing.Point(95, 6);
            this.teDocumentHead.Name = "teDocumentHead";
            this.teDocumentHead.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.teDocumentHead.Properties.Appearance.Options.UseFont = true;
            this.teDocumentHead.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.teDocumentHead.Size = new System.Drawing.Size(302, 30);
            this.teDocumentHead.TabIndex = 0;
            this.teDocumentHead.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teDocumentHead_ButtonClick);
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
            this.tcDocument.Location = new System.Drawing.Point(0, 291);
            this.tcDocument.Name = "tcDocument";
            this.tcDocument.SelectedTabPage = this.tpPosition;
            this.tcDocument.Size = new System.Drawing.Size(1267, 409);
            this.tcDocument.TabIndex = 1;
            this.tcDocument.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpPosition,
            this.tpPositionDocumentLink,
            this.tpDeliveryCarrierServices});
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.gcPosition);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(1261, 381);
            this.tpPosition.Text = "Pozicije";
            // 
            // tpPositionDocumentLink
            // 
            this.tpPositionDocumentLink.Controls.Add(this.gcPositionDocumentLink);
            this.tpPositionDocumentLink.Name = "tpPositionDocumentLink";
            this.tpPositionDocumentLink.Size = new System.Drawing.Size(1261, 381);
            this.tpPositionDocumentLink.Text = "Povezave";
            // 
            // gcPositionDocumentLink
            // 
            this.gcPositionDocumentLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPositionDocumentLink.Location = new System.Drawing.Point(0, 0);
            this.gcPositionDocumentLink.MainView = this.gvPositionDocumentLink;
            this.gcPositionDocumentLink.Name = "gcPositionDocumentLink";
            this.gcPositionDocumentLink.Size = new System.Drawing.Size(1261, 381);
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
            this.gvPositionDocumentLink.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPositionDocumentLink.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPositionDocumentLink.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPositionDocumentLink.OptionsView.ColumnAutoWidth = false;
            this.gvPositionDocumentLink.OptionsView.ShowGroupPanel = false;
            this.gvPositionDocumentLink.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPositionDocumentLink_CellValueChanged);
            this.gvPositionDocumentLink.DoubleClick += new System.EventHandler(this.gvPositionDocumentLink_DoubleClick);
            // 
            // tpDeliveryCarrierServices
            // 
            this.tpDeliveryCarrierServices.Controls.Add(this.gcDeliveryCarrierServices);
            this.tpDeliveryCarrierServices.Name = "tpDeliveryCarrierServices";
            this.tpDeliveryCarrierServices.Size = new System.Drawing.Size(1261, 381);
            this.tpDeliveryCarrierServices.Text = "Storitve dostave";
            // 
            // gcDeliveryCarrierServices
            // 
            this.gcDeliveryCarrierServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDeliveryCarrierServices.Location = new System.Drawing.Point(0, 0);
            this.gcDeliveryCarrierServices.MainView = this.gvDeliveryCarrierServices;
            this.gcDeliveryCarrierServices.Name = "gcDeliveryCarrierServices";
            this.gcDeliveryCarrierServices.Size = new System.Drawing.Size(1261, 381);
            this.gcDeliveryCarrierServices.TabIndex = 1;
            this.gcDeliveryCarrierServices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDeliveryCarrierServices});
            // 
            // gvDeliveryCarrierServices
            // 
            this.gvDeliveryCarrierServices.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvDeliveryCarrierServices.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvDeliveryCarrierServices.GridControl = this.gcDeliveryCarrierServices;
            this.gvDeliveryCarrierServices.Name = "gvDeliveryCarrierServices";
            this.gvDeliveryCarrierServices.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDeliveryCarrierServices.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDeliveryCarrierServices.OptionsBehavior.Editable = false;
            this.gvDeliveryCarrierServices.OptionsBehavior.ReadOnly = true;
            this.gvDeliveryCarrierServices.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvDeliveryCarrierServices.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvDeliveryCarrierServices.OptionsSelection.MultiSelect = true;
            this.gvDeliveryCarrierServices.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvDeliveryCarrierServices.OptionsView.ColumnAutoWidth = false;
            this.gvDeliveryCarrierServices.OptionsView.ShowGroupPanel = false;
            // 
            // btnReversal
            // 
            this.btnReversal.AutoSize = true;
            this.btnReversal.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReversal.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReversal.ImageOptions.Image")));
            this.btnReversal.Location = new System.Drawing.Point(1222, 5);
            this.btnReversal.Name = "btnReversal";
            this.btnReversal.Size = new System.Drawing.Size(40, 40);
            this.btnReversal.TabIndex = 0;
            this.btnReversal.ToolTip = "Storno";
            this.btnReversal.Click += new System.EventHandler(this.btnReversal_Click);
            // 
            // gcToolbar
            // 
            this.gcToolbar.Controls.Add(this.panelControl4);
            this.gcToolbar.Controls.Add(this.btnEditNote);
            this.gcToolbar.Controls.Add(this.btnReversal);
            this.gcToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcToolbar.Location = new System.Drawing.Point(0, 0);
            this.gcToolbar.Name = "gcToolbar";
            this.gcToolbar.Padding = new System.Windows.Forms.Padding(3);
            this.gcToolbar.ShowCaption = false;
            this.gcToolbar.Size = new System.Drawing.Size(1267, 50);
            this.gcToolbar.TabIndex = 2;
            this.gcToolbar.Text = "groupControl6";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnNewDocument);
            this.panelControl4.Controls.Add(this.btnFirstHead);
            this.panelControl4.Controls.Add(this.btnLastHead);
            this.panelControl4.Controls.Add(this.btnNextHead);
            this.panelControl4.Controls.Add(this.teDocumentHead);
            this.panelControl4.Controls.Add(this.btnPreviousHead);
            this.panelControl4.Controls.Add(this.btnSave);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl4.Location = new System.Drawing.Point(5, 5);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(598, 40);
            this.panelControl4.TabIndex = 10;
            // 
            // btnEditNote
            // 
            this.btnEditNote.AutoSize = true;
            this.btnEditNote.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditNote.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditNote.ImageOptions.Image")));
            this.btnEditNote.Location = new System.Drawing.Point(1182, 5);
            this.btnEditNote.Name = "btnEditNote";
            this.btnEditNote.Size = new System.Drawing.Size(40, 40);
            this.btnEditNote.TabIndex = 2;
            this.btnEditNote.ToolTip = "Uredi opombo";
            this.btnEditNote.Click += new System.EventHandler(this.btnEditNote_Click);
            // 
            // WarehouseMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1267, 700);
            this.Controls.Add(this.tcDocument);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.gcToolbar);
            this.Name = FormName;
            this.Text = "Prevzem";
            this.Activated += new System.EventHandler(this.WarehouseMove_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WarehouseMove_FormClosing);
            this.Load += new System.EventHandler(this.WarehouseMove_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiverPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.xtpPayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tePayerEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePayerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            this.xtpWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarehouses)).EndInit();
            this.pnlWarehouses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPnlWarehousePicking)).EndInit();
            this.grpPnlWarehousePicking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tePickingWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePickingWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPickingWarehouseCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPickingWarehouseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPnlWarehouse)).EndInit();
            this.grpPnlWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teReceiveWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiveWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.lueDocumentErpSetting.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocumentErpSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciErpNumber)).EndInit();
            this.xtpPaymentAndDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPaymentAndDelivery)).EndInit();
            this.pnlPaymentAndDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcPaymentAndDelivery)).EndInit();
            this.lcPaymentAndDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meCourierPackageNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNumberOfPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePaymentMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meDeliveryCarrierErrors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNumberOfPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCourierPackageNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryCarrierErrors)).EndInit();
            this.xtpNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlNote)).EndInit();
            this.pnlNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcNote)).EndInit();
            this.lcNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meExportNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExportNote)).EndInit();
            this.xtpProofOfDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcProofOfDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProofOfDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocumentHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDocument)).EndInit();
            this.tcDocument.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.tpPositionDocumentLink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPositionDocumentLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionDocumentLink)).EndInit();
            this.tpDeliveryCarrierServices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDeliveryCarrierServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeliveryCarrierServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcToolbar)).EndInit();
            this.gcToolbar.ResumeLayout(false);
            this.gcToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
