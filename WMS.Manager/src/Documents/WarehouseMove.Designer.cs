
namespace WMS.Manager.Documents
{
    partial class WarehouseMove
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarehouseMove));
            gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            gcPosition = new DevExpress.XtraGrid.GridControl();
            gvPosition = new DevExpress.XtraGrid.Views.Grid.GridView();
            navbarImageCollectionLarge = new DevExpress.Utils.ImageCollection(components);
            navbarImageCollection = new DevExpress.Utils.ImageCollection(components);
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            xtcPayerAndReceiver = new DevExpress.XtraTab.XtraTabControl();
            xtpReceiver = new DevExpress.XtraTab.XtraTabPage();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            teReceiverEmail = new DevExpress.XtraEditors.TextEdit();
            teReceiverPost = new DevExpress.XtraEditors.TextEdit();
            teReceiverCode = new DevExpress.XtraEditors.TextEdit();
            teReceiverName = new DevExpress.XtraEditors.TextEdit();
            teReceiverAddress = new DevExpress.XtraEditors.TextEdit();
            teReceiverCity = new DevExpress.XtraEditors.TextEdit();
            teReceiverTax = new DevExpress.XtraEditors.TextEdit();
            teReceiverPhone = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            xtpPayer = new DevExpress.XtraTab.XtraTabPage();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            tePayerEmail = new DevExpress.XtraEditors.TextEdit();
            tePayerPost = new DevExpress.XtraEditors.TextEdit();
            tePayerCode = new DevExpress.XtraEditors.TextEdit();
            tePayerName = new DevExpress.XtraEditors.TextEdit();
            tePayerAddress = new DevExpress.XtraEditors.TextEdit();
            tePayerCity = new DevExpress.XtraEditors.TextEdit();
            tePayerTax = new DevExpress.XtraEditors.TextEdit();
            tePayerPhone = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            xtpWarehouse = new DevExpress.XtraTab.XtraTabPage();
            pnlWarehouses = new DevExpress.XtraEditors.PanelControl();
            grpPnlWarehousePicking = new DevExpress.XtraEditors.GroupControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            tePickingWarehouseName = new DevExpress.XtraEditors.TextEdit();
            tePickingWarehouseCode = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lciPickingWarehouseCode = new DevExpress.XtraLayout.LayoutControlItem();
            lciPickingWarehouseName = new DevExpress.XtraLayout.LayoutControlItem();
            grpPnlWarehouse = new DevExpress.XtraEditors.GroupControl();
            layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            teReceiveWarehouseName = new DevExpress.XtraEditors.TextEdit();
            teReceiveWarehouseCode = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            xtcInfo = new DevExpress.XtraTab.XtraTabControl();
            xtpBasicInfo = new DevExpress.XtraTab.XtraTabPage();
            pnlBasicInfo = new DevExpress.XtraEditors.PanelControl();
            lcBasicInfo = new DevExpress.XtraLayout.LayoutControl();
            dtCustomFieldDate2 = new DevExpress.XtraEditors.DateEdit();
            teCustomField2 = new DevExpress.XtraEditors.TextEdit();
            dtCustomFieldDate1 = new DevExpress.XtraEditors.DateEdit();
            teCustomField1 = new DevExpress.XtraEditors.TextEdit();
            lueDocumentErpSetting = new DevExpress.XtraEditors.LookUpEdit();
            dtCreationDate = new DevExpress.XtraEditors.DateEdit();
            lueStatus = new DevExpress.XtraEditors.LookUpEdit();
            dtMarkedExport = new DevExpress.XtraEditors.DateEdit();
            teMarkedExportBy = new DevExpress.XtraEditors.TextEdit();
            dtClosed = new DevExpress.XtraEditors.DateEdit();
            teClosedBy = new DevExpress.XtraEditors.TextEdit();
            teCreatedBy = new DevExpress.XtraEditors.TextEdit();
            teErpNumber = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            lciCreatedBy = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciClosedBy = new DevExpress.XtraLayout.LayoutControlItem();
            lciMarkedExportBy = new DevExpress.XtraLayout.LayoutControlItem();
            lciMarkedExportDt = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            lciClosedDt = new DevExpress.XtraLayout.LayoutControlItem();
            lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            lciCustomField1 = new DevExpress.XtraLayout.LayoutControlItem();
            lciCustomField2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            lciDocumentErpSetting = new DevExpress.XtraLayout.LayoutControlItem();
            lciErpNumber = new DevExpress.XtraLayout.LayoutControlItem();
            xtpPaymentAndDelivery = new DevExpress.XtraTab.XtraTabPage();
            pnlPaymentAndDelivery = new DevExpress.XtraEditors.PanelControl();
            lcPaymentAndDelivery = new DevExpress.XtraLayout.LayoutControl();
            meCourierPackageNumber = new DevExpress.XtraEditors.MemoEdit();
            teNumberOfPackages = new DevExpress.XtraEditors.TextEdit();
            teDeliveryMethod = new DevExpress.XtraEditors.TextEdit();
            tePaymentMethod = new DevExpress.XtraEditors.TextEdit();
            meDeliveryCarrierErrors = new DevExpress.XtraEditors.MemoEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            lciPaymentMethod = new DevExpress.XtraLayout.LayoutControlItem();
            lciDeliveryMethod = new DevExpress.XtraLayout.LayoutControlItem();
            lciNumberOfPackages = new DevExpress.XtraLayout.LayoutControlItem();
            lciCourierPackageNumber = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciDeliveryCarrierErrors = new DevExpress.XtraLayout.LayoutControlItem();
            xtpNote = new DevExpress.XtraTab.XtraTabPage();
            pnlNote = new DevExpress.XtraEditors.PanelControl();
            lcNote = new DevExpress.XtraLayout.LayoutControl();
            meExportNote = new DevExpress.XtraEditors.MemoEdit();
            meNote = new DevExpress.XtraEditors.MemoEdit();
            meInternalNote = new DevExpress.XtraEditors.MemoEdit();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            lciNote = new DevExpress.XtraLayout.LayoutControlItem();
            lciExportNote = new DevExpress.XtraLayout.LayoutControlItem();
            lciInternalNote = new DevExpress.XtraLayout.LayoutControlItem();
            xtpProofOfDelivery = new DevExpress.XtraTab.XtraTabPage();
            gcProofOfDelivery = new DevExpress.XtraGrid.GridControl();
            gvProofOfDelivery = new DevExpress.XtraGrid.Views.Grid.GridView();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            btnNewDocument = new DevExpress.XtraEditors.SimpleButton();
            btnNextHead = new DevExpress.XtraEditors.SimpleButton();
            btnPreviousHead = new DevExpress.XtraEditors.SimpleButton();
            btnFirstHead = new DevExpress.XtraEditors.SimpleButton();
            btnLastHead = new DevExpress.XtraEditors.SimpleButton();
            teDocumentHead = new DevExpress.XtraEditors.ButtonEdit();
            textEdit4 = new DevExpress.XtraEditors.TextEdit();
            tcDocument = new DevExpress.XtraTab.XtraTabControl();
            tpPosition = new DevExpress.XtraTab.XtraTabPage();
            tpPositionDocumentLink = new DevExpress.XtraTab.XtraTabPage();
            gcPositionDocumentLink = new DevExpress.XtraGrid.GridControl();
            gvPositionDocumentLink = new DevExpress.XtraGrid.Views.Grid.GridView();
            tpDeliveryCarrierServices = new DevExpress.XtraTab.XtraTabPage();
            gcDeliveryCarrierServices = new DevExpress.XtraGrid.GridControl();
            gvDeliveryCarrierServices = new DevExpress.XtraGrid.Views.Grid.GridView();
            btnReversal = new DevExpress.XtraEditors.SimpleButton();
            gcToolbar = new DevExpress.XtraEditors.GroupControl();
            btnPrintLabel = new DevExpress.XtraEditors.DropDownButton();
            panelControl4 = new DevExpress.XtraEditors.PanelControl();
            btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            btnEditNote = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(gvDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(navbarImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(navbarImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1.Panel1)).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1.Panel2)).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(xtcPayerAndReceiver)).BeginInit();
            xtcPayerAndReceiver.SuspendLayout();
            xtpReceiver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl3)).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(teReceiverEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            xtpPayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tePayerEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            xtpWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlWarehouses)).BeginInit();
            pnlWarehouses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grpPnlWarehousePicking)).BeginInit();
            grpPnlWarehousePicking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tePickingWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tePickingWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciPickingWarehouseCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciPickingWarehouseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpPnlWarehouse)).BeginInit();
            grpPnlWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl5)).BeginInit();
            layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(teReceiveWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiveWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtcInfo)).BeginInit();
            xtcInfo.SuspendLayout();
            xtpBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlBasicInfo)).BeginInit();
            pnlBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lcBasicInfo)).BeginInit();
            lcBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dtCustomFieldDate2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtCustomFieldDate2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teCustomField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtCustomFieldDate1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtCustomFieldDate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teCustomField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lueDocumentErpSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtCreationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtCreationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lueStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtMarkedExport.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtMarkedExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teMarkedExportBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtClosed.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtClosed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teClosedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teErpNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciClosedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciMarkedExportBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciMarkedExportDt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciClosedDt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciCustomField1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciCustomField2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciDocumentErpSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciErpNumber)).BeginInit();
            xtpPaymentAndDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlPaymentAndDelivery)).BeginInit();
            pnlPaymentAndDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lcPaymentAndDelivery)).BeginInit();
            lcPaymentAndDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(meCourierPackageNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teNumberOfPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teDeliveryMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tePaymentMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(meDeliveryCarrierErrors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciDeliveryMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciNumberOfPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciCourierPackageNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciDeliveryCarrierErrors)).BeginInit();
            xtpNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlNote)).BeginInit();
            pnlNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lcNote)).BeginInit();
            lcNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(meExportNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(meInternalNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciExportNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciInternalNote)).BeginInit();
            xtpProofOfDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gcProofOfDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvProofOfDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teDocumentHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tcDocument)).BeginInit();
            tcDocument.SuspendLayout();
            tpPosition.SuspendLayout();
            tpPositionDocumentLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gcPositionDocumentLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvPositionDocumentLink)).BeginInit();
            tpDeliveryCarrierServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gcDeliveryCarrierServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvDeliveryCarrierServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcToolbar)).BeginInit();
            gcToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl4)).BeginInit();
            panelControl4.SuspendLayout();
            SuspendLayout();
            // 
            // gvDetails
            // 
            gvDetails.GridControl = gcPosition;
            gvDetails.Name = "gvDetails";
            gvDetails.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            gvDetails.OptionsView.ShowGroupPanel = false;
            // 
            // gcPosition
            // 
            gcPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode2.LevelTemplate = gvDetails;
            gridLevelNode2.RelationName = "gvDetails";
            gcPosition.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode2 });
            gcPosition.Location = new System.Drawing.Point(0, 0);
            gcPosition.MainView = gvPosition;
            gcPosition.Name = "gcPosition";
            gcPosition.Size = new System.Drawing.Size(1265, 384);
            gcPosition.TabIndex = 0;
            gcPosition.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvPosition, gvDetails });
            gcPosition.ProcessGridKey += gcPosition_ProcessGridKey;
            // 
            // gvPosition
            // 
            gvPosition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            gvPosition.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvPosition.GridControl = gcPosition;
            gvPosition.Name = "gvPosition";
            gvPosition.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            gvPosition.OptionsBehavior.Editable = false;
            gvPosition.OptionsBehavior.ReadOnly = true;
            gvPosition.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            gvPosition.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            gvPosition.OptionsSelection.MultiSelect = true;
            gvPosition.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            gvPosition.OptionsView.ColumnAutoWidth = false;
            gvPosition.OptionsView.EnableAppearanceEvenRow = true;
            gvPosition.OptionsView.ShowGroupPanel = false;
            gvPosition.MasterRowGetRelationDisplayCaption += gvPosition_MasterRowGetRelationDisplayCaption;
            gvPosition.PopupMenuShowing += gvPosition_PopupMenuShowing;
            gvPosition.DoubleClick += gvPosition_DoubleClick;
            // 
            // navbarImageCollectionLarge
            // 
            navbarImageCollectionLarge.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("navbarImageCollectionLarge.ImageStream");
            navbarImageCollectionLarge.TransparentColor = System.Drawing.Color.Transparent;
            navbarImageCollectionLarge.Images.SetKeyName(0, "Mail_16x16.png");
            navbarImageCollectionLarge.Images.SetKeyName(1, "Organizer_16x16.png");
            // 
            // navbarImageCollection
            // 
            navbarImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("navbarImageCollection.ImageStream");
            navbarImageCollection.TransparentColor = System.Drawing.Color.Transparent;
            navbarImageCollection.Images.SetKeyName(0, "Inbox_16x16.png");
            navbarImageCollection.Images.SetKeyName(1, "Outbox_16x16.png");
            navbarImageCollection.Images.SetKeyName(2, "Drafts_16x16.png");
            navbarImageCollection.Images.SetKeyName(3, "Trash_16x16.png");
            navbarImageCollection.Images.SetKeyName(4, "Calendar_16x16.png");
            navbarImageCollection.Images.SetKeyName(5, "Tasks_16x16.png");
            navbarImageCollection.Images.SetKeyName(6, "warning_16x16.png");
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(splitContainerControl1);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 50);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1267, 241);
            panelControl1.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            splitContainerControl1.Location = new System.Drawing.Point(2, 2);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(xtcPayerAndReceiver);
            splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(xtcInfo);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(1263, 237);
            splitContainerControl1.SplitterPosition = 494;
            splitContainerControl1.TabIndex = 1;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // xtcPayerAndReceiver
            // 
            xtcPayerAndReceiver.AppearancePage.PageClient.BackColor = System.Drawing.Color.Transparent;
            xtcPayerAndReceiver.AppearancePage.PageClient.Options.UseBackColor = true;
            xtcPayerAndReceiver.Dock = System.Windows.Forms.DockStyle.Fill;
            xtcPayerAndReceiver.Location = new System.Drawing.Point(0, 0);
            xtcPayerAndReceiver.Name = "xtcPayerAndReceiver";
            xtcPayerAndReceiver.SelectedTabPage = xtpReceiver;
            xtcPayerAndReceiver.Size = new System.Drawing.Size(494, 237);
            xtcPayerAndReceiver.TabIndex = 2;
            xtcPayerAndReceiver.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtpReceiver, xtpPayer, xtpWarehouse });
            // 
            // xtpReceiver
            // 
            xtpReceiver.Appearance.PageClient.BackColor = System.Drawing.Color.Transparent;
            xtpReceiver.Appearance.PageClient.Options.UseBackColor = true;
            xtpReceiver.Controls.Add(panelControl2);
            xtpReceiver.Name = "xtpReceiver";
            xtpReceiver.Size = new System.Drawing.Size(492, 212);
            xtpReceiver.Text = "Prevoznik";
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(layoutControl3);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl2.Location = new System.Drawing.Point(0, 0);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(492, 212);
            panelControl2.TabIndex = 13;
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(teReceiverEmail);
            layoutControl3.Controls.Add(teReceiverPost);
            layoutControl3.Controls.Add(teReceiverCode);
            layoutControl3.Controls.Add(teReceiverName);
            layoutControl3.Controls.Add(teReceiverAddress);
            layoutControl3.Controls.Add(teReceiverCity);
            layoutControl3.Controls.Add(teReceiverTax);
            layoutControl3.Controls.Add(teReceiverPhone);
            layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl3.Location = new System.Drawing.Point(2, 2);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup3;
            layoutControl3.Size = new System.Drawing.Size(488, 208);
            layoutControl3.TabIndex = 5;
            layoutControl3.Text = "layoutControl3";
            // 
            // teReceiverEmail
            // 
            teReceiverEmail.Location = new System.Drawing.Point(67, 151);
            teReceiverEmail.Name = "teReceiverEmail";
            teReceiverEmail.Size = new System.Drawing.Size(414, 20);
            teReceiverEmail.StyleController = layoutControl3;
            teReceiverEmail.TabIndex = 12;
            // 
            // teReceiverPost
            // 
            teReceiverPost.Location = new System.Drawing.Point(67, 79);
            teReceiverPost.Name = "teReceiverPost";
            teReceiverPost.Size = new System.Drawing.Size(142, 20);
            teReceiverPost.StyleController = layoutControl3;
            teReceiverPost.TabIndex = 4;
            // 
            // teReceiverCode
            // 
            teReceiverCode.Location = new System.Drawing.Point(67, 7);
            teReceiverCode.Name = "teReceiverCode";
            teReceiverCode.Size = new System.Drawing.Size(414, 20);
            teReceiverCode.StyleController = layoutControl3;
            teReceiverCode.TabIndex = 5;
            // 
            // teReceiverName
            // 
            teReceiverName.Location = new System.Drawing.Point(67, 31);
            teReceiverName.Name = "teReceiverName";
            teReceiverName.Size = new System.Drawing.Size(414, 20);
            teReceiverName.StyleController = layoutControl3;
            teReceiverName.TabIndex = 6;
            // 
            // teReceiverAddress
            // 
            teReceiverAddress.Location = new System.Drawing.Point(67, 55);
            teReceiverAddress.Name = "teReceiverAddress";
            teReceiverAddress.Size = new System.Drawing.Size(414, 20);
            teReceiverAddress.StyleController = layoutControl3;
            teReceiverAddress.TabIndex = 7;
            // 
            // teReceiverCity
            // 
            teReceiverCity.Location = new System.Drawing.Point(213, 79);
            teReceiverCity.Name = "teReceiverCity";
            teReceiverCity.Size = new System.Drawing.Size(268, 20);
            teReceiverCity.StyleController = layoutControl3;
            teReceiverCity.TabIndex = 9;
            // 
            // teReceiverTax
            // 
            teReceiverTax.Location = new System.Drawing.Point(67, 103);
            teReceiverTax.Name = "teReceiverTax";
            teReceiverTax.Size = new System.Drawing.Size(414, 20);
            teReceiverTax.StyleController = layoutControl3;
            teReceiverTax.TabIndex = 10;
            // 
            // teReceiverPhone
            // 
            teReceiverPhone.Location = new System.Drawing.Point(67, 127);
            teReceiverPhone.Name = "teReceiverPhone";
            teReceiverPhone.Size = new System.Drawing.Size(414, 20);
            teReceiverPhone.StyleController = layoutControl3;
            teReceiverPhone.TabIndex = 11;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem9, layoutControlItem10, layoutControlItem11, layoutControlItem12, layoutControlItem13, layoutControlItem14, layoutControlItem16, layoutControlItem15 });
            layoutControlGroup3.Name = "layoutControlGroup2";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlGroup3.Size = new System.Drawing.Size(488, 208);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = teReceiverPost;
            layoutControlItem9.Location = new System.Drawing.Point(0, 72);
            layoutControlItem9.MinSize = new System.Drawing.Size(105, 24);
            layoutControlItem9.Name = "layoutControlItem2";
            layoutControlItem9.Size = new System.Drawing.Size(206, 24);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.Text = "Pošta";
            layoutControlItem9.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = teReceiverCode;
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem3";
            layoutControlItem10.Size = new System.Drawing.Size(478, 24);
            layoutControlItem10.Text = "Šifra";
            layoutControlItem10.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = teReceiverName;
            layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            layoutControlItem11.Name = "layoutControlItem4";
            layoutControlItem11.Size = new System.Drawing.Size(478, 24);
            layoutControlItem11.Text = "Naziv";
            layoutControlItem11.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = teReceiverAddress;
            layoutControlItem12.Location = new System.Drawing.Point(0, 48);
            layoutControlItem12.Name = "layoutControlItem5";
            layoutControlItem12.Size = new System.Drawing.Size(478, 24);
            layoutControlItem12.Text = "Naslov";
            layoutControlItem12.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = teReceiverCity;
            layoutControlItem13.Location = new System.Drawing.Point(206, 72);
            layoutControlItem13.Name = "layoutControlItem7";
            layoutControlItem13.Size = new System.Drawing.Size(272, 24);
            layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = teReceiverTax;
            layoutControlItem14.Location = new System.Drawing.Point(0, 96);
            layoutControlItem14.Name = "layoutControlItem6";
            layoutControlItem14.Size = new System.Drawing.Size(478, 24);
            layoutControlItem14.Text = "ID za DDV";
            layoutControlItem14.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = teReceiverEmail;
            layoutControlItem16.Location = new System.Drawing.Point(0, 144);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(478, 54);
            layoutControlItem16.Text = "Email";
            layoutControlItem16.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = teReceiverPhone;
            layoutControlItem15.Location = new System.Drawing.Point(0, 120);
            layoutControlItem15.Name = "layoutControlItem8";
            layoutControlItem15.Size = new System.Drawing.Size(478, 24);
            layoutControlItem15.Text = "Telefon";
            layoutControlItem15.TextSize = new System.Drawing.Size(48, 13);
            // 
            // xtpPayer
            // 
            xtpPayer.Controls.Add(panelControl3);
            xtpPayer.Name = "xtpPayer";
            xtpPayer.Size = new System.Drawing.Size(492, 212);
            xtpPayer.Text = "Dobavitelj";
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(layoutControl2);
            panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl3.Location = new System.Drawing.Point(0, 0);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new System.Drawing.Size(492, 212);
            panelControl3.TabIndex = 13;
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(tePayerEmail);
            layoutControl2.Controls.Add(tePayerPost);
            layoutControl2.Controls.Add(tePayerCode);
            layoutControl2.Controls.Add(tePayerName);
            layoutControl2.Controls.Add(tePayerAddress);
            layoutControl2.Controls.Add(tePayerCity);
            layoutControl2.Controls.Add(tePayerTax);
            layoutControl2.Controls.Add(tePayerPhone);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(2, 2);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new System.Drawing.Size(488, 208);
            layoutControl2.TabIndex = 5;
            layoutControl2.Text = "layoutControl2";
            // 
            // tePayerEmail
            // 
            tePayerEmail.Location = new System.Drawing.Point(67, 151);
            tePayerEmail.Name = "tePayerEmail";
            tePayerEmail.Size = new System.Drawing.Size(414, 20);
            tePayerEmail.StyleController = layoutControl2;
            tePayerEmail.TabIndex = 12;
            // 
            // tePayerPost
            // 
            tePayerPost.Location = new System.Drawing.Point(67, 79);
            tePayerPost.Name = "tePayerPost";
            tePayerPost.Size = new System.Drawing.Size(142, 20);
            tePayerPost.StyleController = layoutControl2;
            tePayerPost.TabIndex = 4;
            // 
            // tePayerCode
            // 
            tePayerCode.Location = new System.Drawing.Point(67, 7);
            tePayerCode.Name = "tePayerCode";
            tePayerCode.Size = new System.Drawing.Size(414, 20);
            tePayerCode.StyleController = layoutControl2;
            tePayerCode.TabIndex = 5;
            // 
            // tePayerName
            // 
            tePayerName.Location = new System.Drawing.Point(67, 31);
            tePayerName.Name = "tePayerName";
            tePayerName.Size = new System.Drawing.Size(414, 20);
            tePayerName.StyleController = layoutControl2;
            tePayerName.TabIndex = 6;
            // 
            // tePayerAddress
            // 
            tePayerAddress.Location = new System.Drawing.Point(67, 55);
            tePayerAddress.Name = "tePayerAddress";
            tePayerAddress.Size = new System.Drawing.Size(414, 20);
            tePayerAddress.StyleController = layoutControl2;
            tePayerAddress.TabIndex = 7;
            // 
            // tePayerCity
            // 
            tePayerCity.Location = new System.Drawing.Point(213, 79);
            tePayerCity.Name = "tePayerCity";
            tePayerCity.Size = new System.Drawing.Size(268, 20);
            tePayerCity.StyleController = layoutControl2;
            tePayerCity.TabIndex = 9;
            // 
            // tePayerTax
            // 
            tePayerTax.Location = new System.Drawing.Point(67, 103);
            tePayerTax.Name = "tePayerTax";
            tePayerTax.Size = new System.Drawing.Size(414, 20);
            tePayerTax.StyleController = layoutControl2;
            tePayerTax.TabIndex = 10;
            // 
            // tePayerPhone
            // 
            tePayerPhone.Location = new System.Drawing.Point(67, 127);
            tePayerPhone.Name = "tePayerPhone";
            tePayerPhone.Size = new System.Drawing.Size(414, 20);
            tePayerPhone.StyleController = layoutControl2;
            tePayerPhone.TabIndex = 11;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem7, layoutControlItem6, layoutControlItem8, layoutControlItem17 });
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlGroup2.Size = new System.Drawing.Size(488, 208);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = tePayerPost;
            layoutControlItem2.Location = new System.Drawing.Point(0, 72);
            layoutControlItem2.MinSize = new System.Drawing.Size(105, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(206, 24);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "Pošta";
            layoutControlItem2.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = tePayerCode;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(478, 24);
            layoutControlItem3.Text = "Šifra";
            layoutControlItem3.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = tePayerName;
            layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(478, 24);
            layoutControlItem4.Text = "Naziv";
            layoutControlItem4.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = tePayerAddress;
            layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(478, 24);
            layoutControlItem5.Text = "Naslov";
            layoutControlItem5.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = tePayerCity;
            layoutControlItem7.Location = new System.Drawing.Point(206, 72);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(272, 24);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = tePayerTax;
            layoutControlItem6.Location = new System.Drawing.Point(0, 96);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(478, 24);
            layoutControlItem6.Text = "ID za DDV";
            layoutControlItem6.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = tePayerPhone;
            layoutControlItem8.Location = new System.Drawing.Point(0, 120);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(478, 24);
            layoutControlItem8.Text = "Telefon";
            layoutControlItem8.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = tePayerEmail;
            layoutControlItem17.Location = new System.Drawing.Point(0, 144);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(478, 54);
            layoutControlItem17.Text = "Email";
            layoutControlItem17.TextSize = new System.Drawing.Size(48, 13);
            // 
            // xtpWarehouse
            // 
            xtpWarehouse.Controls.Add(pnlWarehouses);
            xtpWarehouse.Name = "xtpWarehouse";
            xtpWarehouse.Size = new System.Drawing.Size(492, 212);
            xtpWarehouse.Text = "Skladišče";
            // 
            // pnlWarehouses
            // 
            pnlWarehouses.Controls.Add(grpPnlWarehousePicking);
            pnlWarehouses.Controls.Add(grpPnlWarehouse);
            pnlWarehouses.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlWarehouses.Location = new System.Drawing.Point(0, 0);
            pnlWarehouses.Name = "pnlWarehouses";
            pnlWarehouses.Size = new System.Drawing.Size(492, 212);
            pnlWarehouses.TabIndex = 0;
            // 
            // grpPnlWarehousePicking
            // 
            grpPnlWarehousePicking.AppearanceCaption.Options.UseTextOptions = true;
            grpPnlWarehousePicking.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            grpPnlWarehousePicking.Controls.Add(layoutControl1);
            grpPnlWarehousePicking.Dock = System.Windows.Forms.DockStyle.Top;
            grpPnlWarehousePicking.Location = new System.Drawing.Point(2, 81);
            grpPnlWarehousePicking.Name = "grpPnlWarehousePicking";
            grpPnlWarehousePicking.Size = new System.Drawing.Size(488, 79);
            grpPnlWarehousePicking.TabIndex = 5;
            grpPnlWarehousePicking.Text = "Izdajno skladišče";
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(tePickingWarehouseName);
            layoutControl1.Controls.Add(tePickingWarehouseCode);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(2, 23);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(484, 54);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // tePickingWarehouseName
            // 
            tePickingWarehouseName.Location = new System.Drawing.Point(45, 27);
            tePickingWarehouseName.Name = "tePickingWarehouseName";
            tePickingWarehouseName.Size = new System.Drawing.Size(432, 20);
            tePickingWarehouseName.StyleController = layoutControl1;
            tePickingWarehouseName.TabIndex = 5;
            // 
            // tePickingWarehouseCode
            // 
            tePickingWarehouseCode.Location = new System.Drawing.Point(45, 3);
            tePickingWarehouseCode.Name = "tePickingWarehouseCode";
            tePickingWarehouseCode.Size = new System.Drawing.Size(432, 20);
            tePickingWarehouseCode.StyleController = layoutControl1;
            tePickingWarehouseCode.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciPickingWarehouseCode, lciPickingWarehouseName });
            layoutControlGroup1.Name = "layoutControlGroup5";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            layoutControlGroup1.Size = new System.Drawing.Size(484, 54);
            layoutControlGroup1.TextVisible = false;
            // 
            // lciPickingWarehouseCode
            // 
            lciPickingWarehouseCode.Control = tePickingWarehouseCode;
            lciPickingWarehouseCode.Location = new System.Drawing.Point(0, 0);
            lciPickingWarehouseCode.Name = "lciPickingWarehouseCode";
            lciPickingWarehouseCode.Size = new System.Drawing.Size(474, 24);
            lciPickingWarehouseCode.Text = "Šifra";
            lciPickingWarehouseCode.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lciPickingWarehouseName
            // 
            lciPickingWarehouseName.Control = tePickingWarehouseName;
            lciPickingWarehouseName.Location = new System.Drawing.Point(0, 24);
            lciPickingWarehouseName.Name = "lciPickingWarehouseName";
            lciPickingWarehouseName.Size = new System.Drawing.Size(474, 28);
            lciPickingWarehouseName.Text = "Naziv";
            lciPickingWarehouseName.TextSize = new System.Drawing.Size(26, 13);
            // 
            // grpPnlWarehouse
            // 
            grpPnlWarehouse.AppearanceCaption.Options.UseTextOptions = true;
            grpPnlWarehouse.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            grpPnlWarehouse.Controls.Add(layoutControl5);
            grpPnlWarehouse.Dock = System.Windows.Forms.DockStyle.Top;
            grpPnlWarehouse.Location = new System.Drawing.Point(2, 2);
            grpPnlWarehouse.Name = "grpPnlWarehouse";
            grpPnlWarehouse.Size = new System.Drawing.Size(488, 79);
            grpPnlWarehouse.TabIndex = 4;
            grpPnlWarehouse.Text = "Prevzemno skladišče";
            // 
            // layoutControl5
            // 
            layoutControl5.Controls.Add(teReceiveWarehouseName);
            layoutControl5.Controls.Add(teReceiveWarehouseCode);
            layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl5.Location = new System.Drawing.Point(2, 23);
            layoutControl5.Name = "layoutControl5";
            layoutControl5.Root = layoutControlGroup5;
            layoutControl5.Size = new System.Drawing.Size(484, 54);
            layoutControl5.TabIndex = 0;
            layoutControl5.Text = "layoutControl5";
            // 
            // teReceiveWarehouseName
            // 
            teReceiveWarehouseName.Location = new System.Drawing.Point(45, 27);
            teReceiveWarehouseName.Name = "teReceiveWarehouseName";
            teReceiveWarehouseName.Size = new System.Drawing.Size(432, 20);
            teReceiveWarehouseName.StyleController = layoutControl5;
            teReceiveWarehouseName.TabIndex = 5;
            // 
            // teReceiveWarehouseCode
            // 
            teReceiveWarehouseCode.Location = new System.Drawing.Point(45, 3);
            teReceiveWarehouseCode.Name = "teReceiveWarehouseCode";
            teReceiveWarehouseCode.Size = new System.Drawing.Size(432, 20);
            teReceiveWarehouseCode.StyleController = layoutControl5;
            teReceiveWarehouseCode.TabIndex = 4;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup5.GroupBordersVisible = false;
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem25, layoutControlItem26 });
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            layoutControlGroup5.Size = new System.Drawing.Size(484, 54);
            layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = teReceiveWarehouseCode;
            layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(474, 24);
            layoutControlItem25.Text = "Šifra";
            layoutControlItem25.TextSize = new System.Drawing.Size(26, 13);
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = teReceiveWarehouseName;
            layoutControlItem26.Location = new System.Drawing.Point(0, 24);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(474, 28);
            layoutControlItem26.Text = "Naziv";
            layoutControlItem26.TextSize = new System.Drawing.Size(26, 13);
            // 
            // xtcInfo
            // 
            xtcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            xtcInfo.Location = new System.Drawing.Point(0, 0);
            xtcInfo.Name = "xtcInfo";
            xtcInfo.SelectedTabPage = xtpBasicInfo;
            xtcInfo.Size = new System.Drawing.Size(759, 237);
            xtcInfo.TabIndex = 0;
            xtcInfo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtpBasicInfo, xtpPaymentAndDelivery, xtpNote, xtpProofOfDelivery });
            // 
            // xtpBasicInfo
            // 
            xtpBasicInfo.Appearance.PageClient.BackColor = System.Drawing.Color.Maroon;
            xtpBasicInfo.Appearance.PageClient.Options.UseBackColor = true;
            xtpBasicInfo.Controls.Add(pnlBasicInfo);
            xtpBasicInfo.Name = "xtpBasicInfo";
            xtpBasicInfo.Size = new System.Drawing.Size(757, 212);
            xtpBasicInfo.Text = "Osnovne informacije";
            // 
            // pnlBasicInfo
            // 
            pnlBasicInfo.Controls.Add(lcBasicInfo);
            pnlBasicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBasicInfo.Location = new System.Drawing.Point(0, 0);
            pnlBasicInfo.Name = "pnlBasicInfo";
            pnlBasicInfo.Size = new System.Drawing.Size(757, 212);
            pnlBasicInfo.TabIndex = 1;
            // 
            // lcBasicInfo
            // 
            lcBasicInfo.Controls.Add(dtCustomFieldDate2);
            lcBasicInfo.Controls.Add(teCustomField2);
            lcBasicInfo.Controls.Add(dtCustomFieldDate1);
            lcBasicInfo.Controls.Add(teCustomField1);
            lcBasicInfo.Controls.Add(lueDocumentErpSetting);
            lcBasicInfo.Controls.Add(dtCreationDate);
            lcBasicInfo.Controls.Add(lueStatus);
            lcBasicInfo.Controls.Add(dtMarkedExport);
            lcBasicInfo.Controls.Add(teMarkedExportBy);
            lcBasicInfo.Controls.Add(dtClosed);
            lcBasicInfo.Controls.Add(teClosedBy);
            lcBasicInfo.Controls.Add(teCreatedBy);
            lcBasicInfo.Controls.Add(teErpNumber);
            lcBasicInfo.Dock = System.Windows.Forms.DockStyle.Left;
            lcBasicInfo.Location = new System.Drawing.Point(2, 2);
            lcBasicInfo.Name = "lcBasicInfo";
            lcBasicInfo.Root = layoutControlGroup6;
            lcBasicInfo.Size = new System.Drawing.Size(450, 208);
            lcBasicInfo.TabIndex = 0;
            lcBasicInfo.Text = "layoutControl7";
            // 
            // dtCustomFieldDate2
            // 
            dtCustomFieldDate2.EditValue = null;
            dtCustomFieldDate2.Location = new System.Drawing.Point(212, 186);
            dtCustomFieldDate2.Name = "dtCustomFieldDate2";
            dtCustomFieldDate2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtCustomFieldDate2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtCustomFieldDate2.Size = new System.Drawing.Size(235, 20);
            dtCustomFieldDate2.StyleController = lcBasicInfo;
            dtCustomFieldDate2.TabIndex = 8;
            // 
            // teCustomField2
            // 
            teCustomField2.Location = new System.Drawing.Point(94, 186);
            teCustomField2.Name = "teCustomField2";
            teCustomField2.Size = new System.Drawing.Size(114, 20);
            teCustomField2.StyleController = lcBasicInfo;
            teCustomField2.TabIndex = 5;
            // 
            // dtCustomFieldDate1
            // 
            dtCustomFieldDate1.EditValue = null;
            dtCustomFieldDate1.Location = new System.Drawing.Point(212, 162);
            dtCustomFieldDate1.Name = "dtCustomFieldDate1";
            dtCustomFieldDate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtCustomFieldDate1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtCustomFieldDate1.Size = new System.Drawing.Size(235, 20);
            dtCustomFieldDate1.StyleController = lcBasicInfo;
            dtCustomFieldDate1.TabIndex = 9;
            // 
            // teCustomField1
            // 
            teCustomField1.Location = new System.Drawing.Point(94, 162);
            teCustomField1.Name = "teCustomField1";
            teCustomField1.Properties.Mask.EditMask = "d8";
            teCustomField1.Size = new System.Drawing.Size(114, 20);
            teCustomField1.StyleController = lcBasicInfo;
            teCustomField1.TabIndex = 4;
            // 
            // lueDocumentErpSetting
            // 
            lueDocumentErpSetting.Location = new System.Drawing.Point(94, 26);
            lueDocumentErpSetting.Name = "lueDocumentErpSetting";
            lueDocumentErpSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueDocumentErpSetting.Properties.NullText = "";
            lueDocumentErpSetting.Size = new System.Drawing.Size(353, 20);
            lueDocumentErpSetting.StyleController = lcBasicInfo;
            lueDocumentErpSetting.TabIndex = 7;
            lueDocumentErpSetting.EditValueChanged += lueDocumentErpSetting_EditValueChanged;
            // 
            // dtCreationDate
            // 
            dtCreationDate.EditValue = null;
            dtCreationDate.Location = new System.Drawing.Point(212, 74);
            dtCreationDate.Name = "dtCreationDate";
            dtCreationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtCreationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtCreationDate.Properties.Mask.EditMask = "G";
            dtCreationDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            dtCreationDate.Size = new System.Drawing.Size(235, 20);
            dtCreationDate.StyleController = lcBasicInfo;
            dtCreationDate.TabIndex = 10;
            // 
            // lueStatus
            // 
            lueStatus.Location = new System.Drawing.Point(94, 50);
            lueStatus.Name = "lueStatus";
            lueStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueStatus.Properties.DisplayFormat.FormatString = "d";
            lueStatus.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            lueStatus.Properties.DisplayMember = "Value";
            lueStatus.Properties.EditFormat.FormatString = "d";
            lueStatus.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            lueStatus.Properties.NullText = "";
            lueStatus.Properties.PopupSizeable = false;
            lueStatus.Properties.ValueMember = "Key";
            lueStatus.Size = new System.Drawing.Size(353, 20);
            lueStatus.StyleController = lcBasicInfo;
            lueStatus.TabIndex = 6;
            lueStatus.EditValueChanged += lueStatus_EditValueChanged;
            // 
            // dtMarkedExport
            // 
            dtMarkedExport.EditValue = null;
            dtMarkedExport.Location = new System.Drawing.Point(212, 122);
            dtMarkedExport.Name = "dtMarkedExport";
            dtMarkedExport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtMarkedExport.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtMarkedExport.Properties.Mask.EditMask = "G";
            dtMarkedExport.Properties.Mask.UseMaskAsDisplayFormat = true;
            dtMarkedExport.Size = new System.Drawing.Size(235, 20);
            dtMarkedExport.StyleController = lcBasicInfo;
            dtMarkedExport.TabIndex = 9;
            // 
            // teMarkedExportBy
            // 
            teMarkedExportBy.Location = new System.Drawing.Point(94, 122);
            teMarkedExportBy.Name = "teMarkedExportBy";
            teMarkedExportBy.Size = new System.Drawing.Size(114, 20);
            teMarkedExportBy.StyleController = lcBasicInfo;
            teMarkedExportBy.TabIndex = 8;
            // 
            // dtClosed
            // 
            dtClosed.EditValue = null;
            dtClosed.Location = new System.Drawing.Point(212, 98);
            dtClosed.Name = "dtClosed";
            dtClosed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtClosed.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtClosed.Properties.Mask.EditMask = "G";
            dtClosed.Properties.Mask.UseMaskAsDisplayFormat = true;
            dtClosed.Size = new System.Drawing.Size(235, 20);
            dtClosed.StyleController = lcBasicInfo;
            dtClosed.TabIndex = 6;
            // 
            // teClosedBy
            // 
            teClosedBy.Location = new System.Drawing.Point(94, 98);
            teClosedBy.Name = "teClosedBy";
            teClosedBy.Size = new System.Drawing.Size(114, 20);
            teClosedBy.StyleController = lcBasicInfo;
            teClosedBy.TabIndex = 5;
            // 
            // teCreatedBy
            // 
            teCreatedBy.Location = new System.Drawing.Point(94, 74);
            teCreatedBy.Name = "teCreatedBy";
            teCreatedBy.Size = new System.Drawing.Size(114, 20);
            teCreatedBy.StyleController = lcBasicInfo;
            teCreatedBy.TabIndex = 4;
            // 
            // teErpNumber
            // 
            teErpNumber.Location = new System.Drawing.Point(94, 2);
            teErpNumber.Name = "teErpNumber";
            teErpNumber.Size = new System.Drawing.Size(353, 20);
            teErpNumber.StyleController = lcBasicInfo;
            teErpNumber.TabIndex = 8;
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup6.GroupBordersVisible = false;
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciCreatedBy, emptySpaceItem6, lciClosedBy, lciMarkedExportBy, lciMarkedExportDt, layoutControlItem19, lciClosedDt, lciStatus, lciCustomField1, lciCustomField2, layoutControlItem20, layoutControlItem23, lciDocumentErpSetting, lciErpNumber });
            layoutControlGroup6.Name = "Root";
            layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 0, 0);
            layoutControlGroup6.Size = new System.Drawing.Size(450, 208);
            layoutControlGroup6.TextVisible = false;
            // 
            // lciCreatedBy
            // 
            lciCreatedBy.Control = teCreatedBy;
            lciCreatedBy.Location = new System.Drawing.Point(0, 72);
            lciCreatedBy.Name = "lciCreatedBy";
            lciCreatedBy.Size = new System.Drawing.Size(209, 24);
            lciCreatedBy.Text = "Ustvaril";
            lciCreatedBy.TextSize = new System.Drawing.Size(79, 13);
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.Location = new System.Drawing.Point(0, 144);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(448, 16);
            emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciClosedBy
            // 
            lciClosedBy.Control = teClosedBy;
            lciClosedBy.Location = new System.Drawing.Point(0, 96);
            lciClosedBy.Name = "lciClosedBy";
            lciClosedBy.Size = new System.Drawing.Size(209, 24);
            lciClosedBy.Text = "Zaključil";
            lciClosedBy.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciMarkedExportBy
            // 
            lciMarkedExportBy.Control = teMarkedExportBy;
            lciMarkedExportBy.Location = new System.Drawing.Point(0, 120);
            lciMarkedExportBy.Name = "lciMarkedExportBy";
            lciMarkedExportBy.Size = new System.Drawing.Size(209, 24);
            lciMarkedExportBy.Text = "Označil izvoženo";
            lciMarkedExportBy.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciMarkedExportDt
            // 
            lciMarkedExportDt.Control = dtMarkedExport;
            lciMarkedExportDt.Location = new System.Drawing.Point(209, 120);
            lciMarkedExportDt.Name = "lciMarkedExportDt";
            lciMarkedExportDt.Size = new System.Drawing.Size(239, 24);
            lciMarkedExportDt.Text = "Označeno izvoženo";
            lciMarkedExportDt.TextSize = new System.Drawing.Size(0, 0);
            lciMarkedExportDt.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = dtCreationDate;
            layoutControlItem19.Location = new System.Drawing.Point(209, 72);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(239, 24);
            layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem19.TextVisible = false;
            // 
            // lciClosedDt
            // 
            lciClosedDt.Control = dtClosed;
            lciClosedDt.Location = new System.Drawing.Point(209, 96);
            lciClosedDt.Name = "lciClosedDt";
            lciClosedDt.Size = new System.Drawing.Size(239, 24);
            lciClosedDt.Text = "Zaključeno";
            lciClosedDt.TextSize = new System.Drawing.Size(0, 0);
            lciClosedDt.TextVisible = false;
            // 
            // lciStatus
            // 
            lciStatus.Control = lueStatus;
            lciStatus.Location = new System.Drawing.Point(0, 48);
            lciStatus.Name = "lciStatus";
            lciStatus.Size = new System.Drawing.Size(448, 24);
            lciStatus.Text = "Status";
            lciStatus.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciCustomField1
            // 
            lciCustomField1.Control = teCustomField1;
            lciCustomField1.Location = new System.Drawing.Point(0, 160);
            lciCustomField1.Name = "lciCustomField1";
            lciCustomField1.Size = new System.Drawing.Size(209, 24);
            lciCustomField1.Text = "Prosto polje 1";
            lciCustomField1.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciCustomField2
            // 
            lciCustomField2.Control = teCustomField2;
            lciCustomField2.Location = new System.Drawing.Point(0, 184);
            lciCustomField2.Name = "lciCustomField2";
            lciCustomField2.Size = new System.Drawing.Size(209, 24);
            lciCustomField2.Text = "Prosto polje 2";
            lciCustomField2.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = dtCustomFieldDate1;
            layoutControlItem20.Location = new System.Drawing.Point(209, 160);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(239, 24);
            layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = dtCustomFieldDate2;
            layoutControlItem23.Location = new System.Drawing.Point(209, 184);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(239, 24);
            layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem23.TextVisible = false;
            // 
            // lciDocumentErpSetting
            // 
            lciDocumentErpSetting.Control = lueDocumentErpSetting;
            lciDocumentErpSetting.Location = new System.Drawing.Point(0, 24);
            lciDocumentErpSetting.Name = "lciDocumentErpSetting";
            lciDocumentErpSetting.Size = new System.Drawing.Size(448, 24);
            lciDocumentErpSetting.Text = "Tip dokumenta";
            lciDocumentErpSetting.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lciErpNumber
            // 
            lciErpNumber.Control = teErpNumber;
            lciErpNumber.CustomizationFormText = "Označil izvoženo";
            lciErpNumber.Location = new System.Drawing.Point(0, 0);
            lciErpNumber.Name = "lciErpNumber";
            lciErpNumber.Size = new System.Drawing.Size(448, 24);
            lciErpNumber.Text = "ERP številka";
            lciErpNumber.TextSize = new System.Drawing.Size(79, 13);
            // 
            // xtpPaymentAndDelivery
            // 
            xtpPaymentAndDelivery.Controls.Add(pnlPaymentAndDelivery);
            xtpPaymentAndDelivery.Name = "xtpPaymentAndDelivery";
            xtpPaymentAndDelivery.Size = new System.Drawing.Size(757, 212);
            xtpPaymentAndDelivery.Text = "Plačilo in dostava";
            // 
            // pnlPaymentAndDelivery
            // 
            pnlPaymentAndDelivery.Controls.Add(lcPaymentAndDelivery);
            pnlPaymentAndDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlPaymentAndDelivery.Location = new System.Drawing.Point(0, 0);
            pnlPaymentAndDelivery.Name = "pnlPaymentAndDelivery";
            pnlPaymentAndDelivery.Size = new System.Drawing.Size(757, 212);
            pnlPaymentAndDelivery.TabIndex = 0;
            // 
            // lcPaymentAndDelivery
            // 
            lcPaymentAndDelivery.Controls.Add(meCourierPackageNumber);
            lcPaymentAndDelivery.Controls.Add(teNumberOfPackages);
            lcPaymentAndDelivery.Controls.Add(teDeliveryMethod);
            lcPaymentAndDelivery.Controls.Add(tePaymentMethod);
            lcPaymentAndDelivery.Controls.Add(meDeliveryCarrierErrors);
            lcPaymentAndDelivery.Dock = System.Windows.Forms.DockStyle.Left;
            lcPaymentAndDelivery.Location = new System.Drawing.Point(2, 2);
            lcPaymentAndDelivery.Name = "lcPaymentAndDelivery";
            lcPaymentAndDelivery.Padding = new System.Windows.Forms.Padding(1);
            lcPaymentAndDelivery.Root = Root;
            lcPaymentAndDelivery.Size = new System.Drawing.Size(450, 208);
            lcPaymentAndDelivery.TabIndex = 0;
            lcPaymentAndDelivery.Text = "layoutControl6";
            // 
            // meCourierPackageNumber
            // 
            meCourierPackageNumber.Location = new System.Drawing.Point(132, 84);
            meCourierPackageNumber.Name = "meCourierPackageNumber";
            meCourierPackageNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            meCourierPackageNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            meCourierPackageNumber.Properties.ReadOnly = true;
            meCourierPackageNumber.Size = new System.Drawing.Size(315, 60);
            meCourierPackageNumber.StyleController = lcPaymentAndDelivery;
            meCourierPackageNumber.TabIndex = 5;
            // 
            // teNumberOfPackages
            // 
            teNumberOfPackages.Location = new System.Drawing.Point(132, 60);
            teNumberOfPackages.Name = "teNumberOfPackages";
            teNumberOfPackages.Size = new System.Drawing.Size(315, 20);
            teNumberOfPackages.StyleController = lcPaymentAndDelivery;
            teNumberOfPackages.TabIndex = 13;
            // 
            // teDeliveryMethod
            // 
            teDeliveryMethod.Location = new System.Drawing.Point(132, 36);
            teDeliveryMethod.Name = "teDeliveryMethod";
            teDeliveryMethod.Size = new System.Drawing.Size(315, 20);
            teDeliveryMethod.StyleController = lcPaymentAndDelivery;
            teDeliveryMethod.TabIndex = 12;
            // 
            // tePaymentMethod
            // 
            tePaymentMethod.Location = new System.Drawing.Point(132, 2);
            tePaymentMethod.Name = "tePaymentMethod";
            tePaymentMethod.Size = new System.Drawing.Size(315, 20);
            tePaymentMethod.StyleController = lcPaymentAndDelivery;
            tePaymentMethod.TabIndex = 11;
            // 
            // meDeliveryCarrierErrors
            // 
            meDeliveryCarrierErrors.Location = new System.Drawing.Point(132, 148);
            meDeliveryCarrierErrors.Name = "meDeliveryCarrierErrors";
            meDeliveryCarrierErrors.Size = new System.Drawing.Size(315, 58);
            meDeliveryCarrierErrors.StyleController = lcPaymentAndDelivery;
            meDeliveryCarrierErrors.TabIndex = 14;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciPaymentMethod, lciDeliveryMethod, lciNumberOfPackages, lciCourierPackageNumber, emptySpaceItem5, lciDeliveryCarrierErrors });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(450, 208);
            Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 0, 0);
            Root.TextVisible = false;
            // 
            // lciPaymentMethod
            // 
            lciPaymentMethod.Control = tePaymentMethod;
            lciPaymentMethod.Location = new System.Drawing.Point(0, 0);
            lciPaymentMethod.Name = "lciPaymentMethod";
            lciPaymentMethod.Size = new System.Drawing.Size(448, 24);
            lciPaymentMethod.Text = "Plačilo";
            lciPaymentMethod.TextSize = new System.Drawing.Size(117, 13);
            // 
            // lciDeliveryMethod
            // 
            lciDeliveryMethod.Control = teDeliveryMethod;
            lciDeliveryMethod.Location = new System.Drawing.Point(0, 34);
            lciDeliveryMethod.Name = "lciDeliveryMethod";
            lciDeliveryMethod.Size = new System.Drawing.Size(448, 24);
            lciDeliveryMethod.Text = "Dostava";
            lciDeliveryMethod.TextSize = new System.Drawing.Size(117, 13);
            // 
            // lciNumberOfPackages
            // 
            lciNumberOfPackages.Control = teNumberOfPackages;
            lciNumberOfPackages.Location = new System.Drawing.Point(0, 58);
            lciNumberOfPackages.Name = "lciNumberOfPackages";
            lciNumberOfPackages.Size = new System.Drawing.Size(448, 24);
            lciNumberOfPackages.Text = "Št. paketov";
            lciNumberOfPackages.TextSize = new System.Drawing.Size(117, 13);
            // 
            // lciCourierPackageNumber
            // 
            lciCourierPackageNumber.Control = meCourierPackageNumber;
            lciCourierPackageNumber.Location = new System.Drawing.Point(0, 82);
            lciCourierPackageNumber.Name = "lciCourierPackageNumber";
            lciCourierPackageNumber.Size = new System.Drawing.Size(448, 64);
            lciCourierPackageNumber.Text = "Kurirska št. paketa";
            lciCourierPackageNumber.TextSize = new System.Drawing.Size(117, 13);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new System.Drawing.Point(0, 24);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(448, 10);
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciDeliveryCarrierErrors
            // 
            lciDeliveryCarrierErrors.Control = meDeliveryCarrierErrors;
            lciDeliveryCarrierErrors.Location = new System.Drawing.Point(0, 146);
            lciDeliveryCarrierErrors.Name = "lciDeliveryCarrierErrors";
            lciDeliveryCarrierErrors.Size = new System.Drawing.Size(448, 62);
            lciDeliveryCarrierErrors.Text = "Napake dostavne službe";
            lciDeliveryCarrierErrors.TextSize = new System.Drawing.Size(117, 13);
            // 
            // xtpNote
            // 
            xtpNote.Controls.Add(pnlNote);
            xtpNote.Name = "xtpNote";
            xtpNote.Size = new System.Drawing.Size(757, 212);
            xtpNote.Text = "Opombe na dokumentu";
            // 
            // pnlNote
            // 
            pnlNote.Controls.Add(lcNote);
            pnlNote.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlNote.Location = new System.Drawing.Point(0, 0);
            pnlNote.Name = "pnlNote";
            pnlNote.Size = new System.Drawing.Size(757, 212);
            pnlNote.TabIndex = 0;
            // 
            // lcNote
            // 
            lcNote.Controls.Add(meExportNote);
            lcNote.Controls.Add(meNote);
            lcNote.Controls.Add(meInternalNote);
            lcNote.Dock = System.Windows.Forms.DockStyle.Fill;
            lcNote.Location = new System.Drawing.Point(2, 2);
            lcNote.Name = "lcNote";
            lcNote.Root = layoutControlGroup4;
            lcNote.Size = new System.Drawing.Size(753, 208);
            lcNote.TabIndex = 6;
            lcNote.Text = "layoutControl4";
            // 
            // meExportNote
            // 
            meExportNote.Location = new System.Drawing.Point(107, 96);
            meExportNote.Name = "meExportNote";
            meExportNote.Properties.ReadOnly = true;
            meExportNote.Size = new System.Drawing.Size(639, 105);
            meExportNote.StyleController = lcNote;
            meExportNote.TabIndex = 5;
            // 
            // meNote
            // 
            meNote.Location = new System.Drawing.Point(107, 7);
            meNote.Name = "meNote";
            meNote.Properties.ReadOnly = true;
            meNote.Size = new System.Drawing.Size(267, 85);
            meNote.StyleController = lcNote;
            meNote.TabIndex = 4;
            // 
            // meInternalNote
            // 
            meInternalNote.Location = new System.Drawing.Point(478, 7);
            meInternalNote.Name = "meInternalNote";
            meInternalNote.Properties.ReadOnly = true;
            meInternalNote.Size = new System.Drawing.Size(268, 85);
            meInternalNote.StyleController = lcNote;
            meInternalNote.TabIndex = 4;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciNote, lciExportNote, lciInternalNote });
            layoutControlGroup4.Name = "Root";
            layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlGroup4.Size = new System.Drawing.Size(753, 208);
            layoutControlGroup4.TextVisible = false;
            // 
            // lciNote
            // 
            lciNote.Control = meNote;
            lciNote.Location = new System.Drawing.Point(0, 0);
            lciNote.Name = "lciNote";
            lciNote.Size = new System.Drawing.Size(371, 89);
            lciNote.Text = "Opomba";
            lciNote.TextSize = new System.Drawing.Size(88, 13);
            // 
            // lciExportNote
            // 
            lciExportNote.Control = meExportNote;
            lciExportNote.Location = new System.Drawing.Point(0, 89);
            lciExportNote.Name = "lciExportNote";
            lciExportNote.Size = new System.Drawing.Size(743, 109);
            lciExportNote.Text = "Opomba pri izvozu";
            lciExportNote.TextSize = new System.Drawing.Size(88, 13);
            // 
            // lciInternalNote
            // 
            lciInternalNote.Control = meInternalNote;
            lciInternalNote.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            lciInternalNote.CustomizationFormText = "Opomba";
            lciInternalNote.Location = new System.Drawing.Point(371, 0);
            lciInternalNote.Name = "lciInternalNote";
            lciInternalNote.Size = new System.Drawing.Size(372, 89);
            lciInternalNote.Text = "Interna opomba";
            lciInternalNote.TextSize = new System.Drawing.Size(88, 13);
            // 
            // xtpProofOfDelivery
            // 
            xtpProofOfDelivery.Controls.Add(gcProofOfDelivery);
            xtpProofOfDelivery.Name = "xtpProofOfDelivery";
            xtpProofOfDelivery.PageVisible = false;
            xtpProofOfDelivery.Size = new System.Drawing.Size(757, 212);
            xtpProofOfDelivery.Text = "Potrdilo o dostavi";
            // 
            // gcProofOfDelivery
            // 
            gcProofOfDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            gcProofOfDelivery.Location = new System.Drawing.Point(0, 0);
            gcProofOfDelivery.MainView = gvProofOfDelivery;
            gcProofOfDelivery.Name = "gcProofOfDelivery";
            gcProofOfDelivery.Size = new System.Drawing.Size(757, 212);
            gcProofOfDelivery.TabIndex = 2;
            gcProofOfDelivery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvProofOfDelivery });
            // 
            // gvProofOfDelivery
            // 
            gvProofOfDelivery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            gvProofOfDelivery.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvProofOfDelivery.GridControl = gcProofOfDelivery;
            gvProofOfDelivery.Name = "gvProofOfDelivery";
            gvProofOfDelivery.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gvProofOfDelivery.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gvProofOfDelivery.OptionsBehavior.Editable = false;
            gvProofOfDelivery.OptionsBehavior.ReadOnly = true;
            gvProofOfDelivery.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            gvProofOfDelivery.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            gvProofOfDelivery.OptionsSelection.MultiSelect = true;
            gvProofOfDelivery.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            gvProofOfDelivery.OptionsView.ColumnAutoWidth = false;
            gvProofOfDelivery.OptionsView.ShowGroupPanel = false;
            gvProofOfDelivery.RowStyle += gvProofOfDelivery_RowStyle;
            gvProofOfDelivery.PopupMenuShowing += gvProofOfDelivery_PopupMenuShowing;
            gvProofOfDelivery.CustomColumnDisplayText += gvProofOfDelivery_CustomColumnDisplayText;
            // 
            // btnSave
            // 
            btnSave.Enabled = false;
            btnSave.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSave.ImageOptions.Image");
            btnSave.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnSave.Location = new System.Drawing.Point(553, 0);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(40, 40);
            btnSave.TabIndex = 9;
            btnSave.Click += btnSave_Click;
            // 
            // btnNewDocument
            // 
            btnNewDocument.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnNewDocument.ImageOptions.Image");
            btnNewDocument.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnNewDocument.Location = new System.Drawing.Point(504, 0);
            btnNewDocument.Name = "btnNewDocument";
            btnNewDocument.Size = new System.Drawing.Size(40, 40);
            btnNewDocument.TabIndex = 8;
            btnNewDocument.Click += btnNewDocument_Click;
            // 
            // btnNextHead
            // 
            btnNextHead.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnNextHead.ImageOptions.Image");
            btnNextHead.Location = new System.Drawing.Point(406, 0);
            btnNextHead.Name = "btnNextHead";
            btnNextHead.Size = new System.Drawing.Size(40, 40);
            btnNextHead.TabIndex = 3;
            btnNextHead.Click += btnNextHead_Click;
            // 
            // btnPreviousHead
            // 
            btnPreviousHead.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPreviousHead.ImageOptions.Image");
            btnPreviousHead.Location = new System.Drawing.Point(49, 0);
            btnPreviousHead.Name = "btnPreviousHead";
            btnPreviousHead.Size = new System.Drawing.Size(40, 40);
            btnPreviousHead.TabIndex = 1;
            btnPreviousHead.Click += btnPreviousHead_Click;
            // 
            // btnFirstHead
            // 
            btnFirstHead.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnFirstHead.ImageOptions.Image");
            btnFirstHead.Location = new System.Drawing.Point(3, 0);
            btnFirstHead.Name = "btnFirstHead";
            btnFirstHead.Size = new System.Drawing.Size(40, 40);
            btnFirstHead.TabIndex = 4;
            btnFirstHead.Click += btnFirstHead_Click;
            // 
            // btnLastHead
            // 
            btnLastHead.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnLastHead.ImageOptions.Image");
            btnLastHead.Location = new System.Drawing.Point(455, 0);
            btnLastHead.Name = "btnLastHead";
            btnLastHead.Size = new System.Drawing.Size(40, 40);
            btnLastHead.TabIndex = 2;
            btnLastHead.Click += btnLastHead_Click;
            // 
            // teDocumentHead
            // 
            teDocumentHead.Location = new System.Drawing.Point(95, 6);
            teDocumentHead.Name = "teDocumentHead";
            teDocumentHead.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            teDocumentHead.Properties.Appearance.Options.UseFont = true;
            teDocumentHead.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) });
            teDocumentHead.Size = new System.Drawing.Size(302, 30);
            teDocumentHead.TabIndex = 0;
            teDocumentHead.ButtonClick += teDocumentHead_ButtonClick;
            // 
            // textEdit4
            // 
            textEdit4.Location = new System.Drawing.Point(59, 151);
            textEdit4.Name = "textEdit4";
            textEdit4.Size = new System.Drawing.Size(183, 20);
            textEdit4.StyleController = layoutControl2;
            textEdit4.TabIndex = 12;
            // 
            // tcDocument
            // 
            tcDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            tcDocument.Location = new System.Drawing.Point(0, 291);
            tcDocument.Name = "tcDocument";
            tcDocument.SelectedTabPage = tpPosition;
            tcDocument.Size = new System.Drawing.Size(1267, 409);
            tcDocument.TabIndex = 1;
            tcDocument.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tpPosition, tpPositionDocumentLink, tpDeliveryCarrierServices });
            // 
            // tpPosition
            // 
            tpPosition.Controls.Add(gcPosition);
            tpPosition.Name = "tpPosition";
            tpPosition.Size = new System.Drawing.Size(1265, 384);
            tpPosition.Text = "Pozicije";
            // 
            // tpPositionDocumentLink
            // 
            tpPositionDocumentLink.Controls.Add(gcPositionDocumentLink);
            tpPositionDocumentLink.Name = "tpPositionDocumentLink";
            tpPositionDocumentLink.Size = new System.Drawing.Size(1265, 384);
            tpPositionDocumentLink.Text = "Povezave";
            // 
            // gcPositionDocumentLink
            // 
            gcPositionDocumentLink.Dock = System.Windows.Forms.DockStyle.Fill;
            gcPositionDocumentLink.Location = new System.Drawing.Point(0, 0);
            gcPositionDocumentLink.MainView = gvPositionDocumentLink;
            gcPositionDocumentLink.Name = "gcPositionDocumentLink";
            gcPositionDocumentLink.Size = new System.Drawing.Size(1265, 384);
            gcPositionDocumentLink.TabIndex = 1;
            gcPositionDocumentLink.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvPositionDocumentLink });
            // 
            // gvPositionDocumentLink
            // 
            gvPositionDocumentLink.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            gvPositionDocumentLink.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvPositionDocumentLink.GridControl = gcPositionDocumentLink;
            gvPositionDocumentLink.Name = "gvPositionDocumentLink";
            gvPositionDocumentLink.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gvPositionDocumentLink.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gvPositionDocumentLink.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            gvPositionDocumentLink.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            gvPositionDocumentLink.OptionsSelection.MultiSelect = true;
            gvPositionDocumentLink.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            gvPositionDocumentLink.OptionsView.ColumnAutoWidth = false;
            gvPositionDocumentLink.OptionsView.ShowGroupPanel = false;
            gvPositionDocumentLink.CellValueChanged += gvPositionDocumentLink_CellValueChanged;
            gvPositionDocumentLink.DoubleClick += gvPositionDocumentLink_DoubleClick;
            // 
            // tpDeliveryCarrierServices
            // 
            tpDeliveryCarrierServices.Controls.Add(gcDeliveryCarrierServices);
            tpDeliveryCarrierServices.Name = "tpDeliveryCarrierServices";
            tpDeliveryCarrierServices.PageVisible = false;
            tpDeliveryCarrierServices.Size = new System.Drawing.Size(1265, 384);
            tpDeliveryCarrierServices.Text = "Storitve dostave";
            // 
            // gcDeliveryCarrierServices
            // 
            gcDeliveryCarrierServices.Dock = System.Windows.Forms.DockStyle.Fill;
            gcDeliveryCarrierServices.Location = new System.Drawing.Point(0, 0);
            gcDeliveryCarrierServices.MainView = gvDeliveryCarrierServices;
            gcDeliveryCarrierServices.Name = "gcDeliveryCarrierServices";
            gcDeliveryCarrierServices.Size = new System.Drawing.Size(1265, 384);
            gcDeliveryCarrierServices.TabIndex = 1;
            gcDeliveryCarrierServices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvDeliveryCarrierServices });
            // 
            // gvDeliveryCarrierServices
            // 
            gvDeliveryCarrierServices.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            gvDeliveryCarrierServices.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gvDeliveryCarrierServices.GridControl = gcDeliveryCarrierServices;
            gvDeliveryCarrierServices.Name = "gvDeliveryCarrierServices";
            gvDeliveryCarrierServices.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gvDeliveryCarrierServices.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gvDeliveryCarrierServices.OptionsBehavior.Editable = false;
            gvDeliveryCarrierServices.OptionsBehavior.ReadOnly = true;
            gvDeliveryCarrierServices.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            gvDeliveryCarrierServices.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            gvDeliveryCarrierServices.OptionsSelection.MultiSelect = true;
            gvDeliveryCarrierServices.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            gvDeliveryCarrierServices.OptionsView.ColumnAutoWidth = false;
            gvDeliveryCarrierServices.OptionsView.ShowGroupPanel = false;
            // 
            // btnReversal
            // 
            btnReversal.AutoSize = true;
            btnReversal.Dock = System.Windows.Forms.DockStyle.Right;
            btnReversal.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnReversal.ImageOptions.Image");
            btnReversal.Location = new System.Drawing.Point(1224, 5);
            btnReversal.Name = "btnReversal";
            btnReversal.Size = new System.Drawing.Size(38, 40);
            btnReversal.TabIndex = 0;
            btnReversal.ToolTip = "Storno";
            btnReversal.Visible = false;
            btnReversal.Click += btnReversal_Click;
            // 
            // gcToolbar
            // 
            gcToolbar.Controls.Add(btnPrintLabel);
            gcToolbar.Controls.Add(panelControl4);
            gcToolbar.Controls.Add(btnEditNote);
            gcToolbar.Controls.Add(btnReversal);
            gcToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            gcToolbar.Location = new System.Drawing.Point(0, 0);
            gcToolbar.Name = "gcToolbar";
            gcToolbar.Padding = new System.Windows.Forms.Padding(3);
            gcToolbar.ShowCaption = false;
            gcToolbar.Size = new System.Drawing.Size(1267, 50);
            gcToolbar.TabIndex = 2;
            gcToolbar.Text = "groupControl6";
            // 
            // btnPrintLabel
            // 
            btnPrintLabel.Dock = System.Windows.Forms.DockStyle.Right;
            btnPrintLabel.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrintLabel.ImageOptions.Image");
            btnPrintLabel.Location = new System.Drawing.Point(1131, 5);
            btnPrintLabel.Name = "btnPrintLabel";
            btnPrintLabel.Size = new System.Drawing.Size(55, 40);
            btnPrintLabel.TabIndex = 15;
            btnPrintLabel.ToolTip = "Ponovno kreiraj dostavno etiketo";
            btnPrintLabel.Click += btnPrintLabel_Click;
            // 
            // panelControl4
            // 
            panelControl4.Controls.Add(btnNewDocument);
            panelControl4.Controls.Add(btnFirstHead);
            panelControl4.Controls.Add(btnLastHead);
            panelControl4.Controls.Add(btnNextHead);
            panelControl4.Controls.Add(teDocumentHead);
            panelControl4.Controls.Add(btnPreviousHead);
            panelControl4.Controls.Add(btnSave);
            panelControl4.Controls.Add(btnRefresh);
            panelControl4.Dock = System.Windows.Forms.DockStyle.Left;
            panelControl4.Location = new System.Drawing.Point(5, 5);
            panelControl4.Name = "panelControl4";
            panelControl4.Size = new System.Drawing.Size(645, 40);
            panelControl4.TabIndex = 10;
            // 
            // btnRefresh
            // 
            btnRefresh.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRefresh.ImageOptions.Image");
            btnRefresh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnRefresh.Location = new System.Drawing.Point(602, 0);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(40, 40);
            btnRefresh.TabIndex = 11;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // btnEditNote
            // 
            btnEditNote.AutoSize = true;
            btnEditNote.Dock = System.Windows.Forms.DockStyle.Right;
            btnEditNote.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnEditNote.ImageOptions.Image");
            btnEditNote.Location = new System.Drawing.Point(1186, 5);
            btnEditNote.Name = "btnEditNote";
            btnEditNote.Size = new System.Drawing.Size(38, 40);
            btnEditNote.TabIndex = 2;
            btnEditNote.ToolTip = "Uredi opombo";
            btnEditNote.Visible = false;
            btnEditNote.Click += btnEditNote_Click;
            // 
            // WarehouseMove
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1267, 700);
            Controls.Add(tcDocument);
            Controls.Add(panelControl1);
            Controls.Add(gcToolbar);
            Name = FormName;
            Text = "Prevzem";
            Activated += WarehouseMove_Activated;
            FormClosing += WarehouseMove_FormClosing;
            Load += WarehouseMove_Load;
            ((System.ComponentModel.ISupportInitialize)(gvDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(navbarImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(navbarImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1.Panel1)).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1.Panel2)).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xtcPayerAndReceiver)).EndInit();
            xtcPayerAndReceiver.ResumeLayout(false);
            xtpReceiver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl3)).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(teReceiverEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiverPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            xtpPayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).EndInit();
            panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tePayerEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tePayerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            xtpWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pnlWarehouses)).EndInit();
            pnlWarehouses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grpPnlWarehousePicking)).EndInit();
            grpPnlWarehousePicking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tePickingWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tePickingWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciPickingWarehouseCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciPickingWarehouseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpPnlWarehouse)).EndInit();
            grpPnlWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl5)).EndInit();
            layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(teReceiveWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teReceiveWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtcInfo)).EndInit();
            xtcInfo.ResumeLayout(false);
            xtpBasicInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pnlBasicInfo)).EndInit();
            pnlBasicInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(lcBasicInfo)).EndInit();
            lcBasicInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dtCustomFieldDate2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtCustomFieldDate2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teCustomField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtCustomFieldDate1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtCustomFieldDate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teCustomField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lueDocumentErpSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtCreationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtCreationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lueStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtMarkedExport.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtMarkedExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teMarkedExportBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtClosed.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtClosed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teClosedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teErpNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciClosedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciMarkedExportBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciMarkedExportDt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciClosedDt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciCustomField1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciCustomField2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciDocumentErpSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciErpNumber)).EndInit();
            xtpPaymentAndDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pnlPaymentAndDelivery)).EndInit();
            pnlPaymentAndDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(lcPaymentAndDelivery)).EndInit();
            lcPaymentAndDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(meCourierPackageNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teNumberOfPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teDeliveryMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tePaymentMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(meDeliveryCarrierErrors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciDeliveryMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciNumberOfPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciCourierPackageNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciDeliveryCarrierErrors)).EndInit();
            xtpNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pnlNote)).EndInit();
            pnlNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(lcNote)).EndInit();
            lcNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(meExportNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(meNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(meInternalNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciExportNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciInternalNote)).EndInit();
            xtpProofOfDelivery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gcProofOfDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvProofOfDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teDocumentHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tcDocument)).EndInit();
            tcDocument.ResumeLayout(false);
            tpPosition.ResumeLayout(false);
            tpPositionDocumentLink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gcPositionDocumentLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvPositionDocumentLink)).EndInit();
            tpDeliveryCarrierServices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gcDeliveryCarrierServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvDeliveryCarrierServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcToolbar)).EndInit();
            gcToolbar.ResumeLayout(false);
            gcToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl4)).EndInit();
            panelControl4.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
