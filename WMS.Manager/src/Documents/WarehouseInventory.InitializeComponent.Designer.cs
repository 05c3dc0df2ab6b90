namespace WMS.Manager.Documents
{
    partial class WarehouseInventory
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarehouseInventory));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.pnlExportMessage = new DevExpress.XtraEditors.PanelControl();
            this.gcInventoryLog = new DevExpress.XtraGrid.GridControl();
            this.gvInventoryLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.ceShowDifferencesOnly = new DevExpress.XtraEditors.CheckEdit();
            this.ceGroupByLocation = new DevExpress.XtraEditors.CheckEdit();
            this.ceGroupByLotOrSerial = new DevExpress.XtraEditors.CheckEdit();
            this.lblInventoryIsMergedToAnother = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnGoToMergedInventoryHead = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnmergeInventories = new DevExpress.XtraEditors.SimpleButton();
            this.btnMergeInventories = new DevExpress.XtraEditors.SimpleButton();
            this.btnSetDefautLocation = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnRemoveErpHead = new DevExpress.XtraEditors.SimpleButton();
            this.lblErpHeadNumberHistory = new DevExpress.XtraEditors.LabelControl();
            this.lblErpHeadNumber = new DevExpress.XtraEditors.LabelControl();
            this.teErpHeadNumberHistory = new DevExpress.XtraEditors.TextEdit();
            this.teErpHeadNumber = new DevExpress.XtraEditors.TextEdit();
            this.ceDataFromActualState = new DevExpress.XtraEditors.CheckEdit();
            this.lblInventoryDate = new DevExpress.XtraEditors.LabelControl();
            this.lblInventoryDocument = new DevExpress.XtraEditors.LabelControl();
            this.teStatus = new DevExpress.XtraEditors.TextEdit();
            this.btnInventoryCycle = new DevExpress.XtraEditors.SimpleButton();
            this.txtBtnInventoryDocument = new DevExpress.XtraEditors.ButtonEdit();
            this.teInventoryCycle = new DevExpress.XtraEditors.TextEdit();
            this.teWarehouse = new DevExpress.XtraEditors.TextEdit();
            this.lblInventoryCycle = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblInventoryType = new DevExpress.XtraEditors.LabelControl();
            this.lblWorkerCreated = new DevExpress.XtraEditors.LabelControl();
            this.teInventoryType = new DevExpress.XtraEditors.TextEdit();
            this.teUserCreated = new DevExpress.XtraEditors.TextEdit();
            this.teDateClosed = new DevExpress.XtraEditors.TextEdit();
            this.teDateCreated = new DevExpress.XtraEditors.TextEdit();
            this.teUserClosed = new DevExpress.XtraEditors.TextEdit();
            this.lblWorkerClosed = new DevExpress.XtraEditors.LabelControl();
            this.teInventoryDate = new DevExpress.XtraEditors.DateEdit();
            this.gcInventoryDocument = new DevExpress.XtraGrid.GridControl();
            this.gvInventoryDocument = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintLabel = new DevExpress.XtraEditors.DropDownButton();
            this.lblSendToERPLastUse = new DevExpress.XtraEditors.LabelControl();
            this.lblTransferToStockLastUse = new DevExpress.XtraEditors.LabelControl();
            this.btnExportToExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCloseInventory = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirmInventory = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.lblFiller1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tcDocument = new DevExpress.XtraTab.XtraTabControl();
            this.tpInventoryDocument = new DevExpress.XtraTab.XtraTabPage();
            this.tpLinkedDocuments = new DevExpress.XtraTab.XtraTabPage();
            this.gcLinkedDocuments = new DevExpress.XtraGrid.GridControl();
            this.gvLinkedDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tpLinkedInventories = new DevExpress.XtraTab.XtraTabPage();
            this.gcLinkedInventories = new DevExpress.XtraGrid.GridControl();
            this.gvLinkedInventories = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlExportMessage)).BeginInit();
            this.pnlExportMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceShowDifferencesOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGroupByLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGroupByLotOrSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teErpHeadNumberHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpHeadNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDataFromActualState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnInventoryDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryCycle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserCreated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDateClosed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDateCreated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserClosed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcDocument)).BeginInit();
            this.tcDocument.SuspendLayout();
            this.tpInventoryDocument.SuspendLayout();
            this.tpLinkedDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLinkedDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLinkedDocuments)).BeginInit();
            this.tpLinkedInventories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLinkedInventories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLinkedInventories)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl6);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1151, 266);
            this.panelControl1.TabIndex = 0;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.pnlExportMessage);
            this.panelControl6.Controls.Add(this.panelControl7);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Location = new System.Drawing.Point(643, 2);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(318, 262);
            this.panelControl6.TabIndex = 32;
            // 
            // pnlExportMessage
            // 
            this.pnlExportMessage.Controls.Add(this.gcInventoryLog);
            this.pnlExportMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExportMessage.Location = new System.Drawing.Point(2, 101);
            this.pnlExportMessage.Name = "pnlExportMessage";
            this.pnlExportMessage.Size = new System.Drawing.Size(314, 159);
            this.pnlExportMessage.TabIndex = 32;
            // 
            // gcInventoryLog
            // 
            this.gcInventoryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInventoryLog.Location = new System.Drawing.Point(2, 2);
            this.gcInventoryLog.MainView = this.gvInventoryLog;
            this.gcInventoryLog.Name = "gcInventoryLog";
            this.gcInventoryLog.Size = new System.Drawing.Size(310, 155);
            this.gcInventoryLog.TabIndex = 9;
            this.gcInventoryLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInventoryLog});
            // 
            // gvInventoryLog
            // 
            this.gvInventoryLog.GridControl = this.gcInventoryLog;
            this.gvInventoryLog.Name = "gvInventoryLog";
            this.gvInventoryLog.OptionsBehavior.Editable = false;
            this.gvInventoryLog.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvInventoryLog.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvInventoryLog.OptionsSelection.MultiSelect = true;
            this.gvInventoryLog.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvInventoryLog.OptionsView.ShowGroupPanel = false;
            this.gvInventoryLog.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvInventoryLog_CustomColumnDisplayText);
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.ceShowDifferencesOnly);
            this.panelControl7.Controls.Add(this.ceGroupByLocation);
            this.panelControl7.Controls.Add(this.ceGroupByLotOrSerial);
            this.panelControl7.Controls.Add(this.lblInventoryIsMergedToAnother);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(2, 2);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(314, 99);
            this.panelControl7.TabIndex = 33;
            // 
            // ceShowDifferencesOnly
            // 
            this.ceShowDifferencesOnly.Location = new System.Drawing.Point(5, 65);
            this.ceShowDifferencesOnly.Name = "ceShowDifferencesOnly";
            this.ceShowDifferencesOnly.Properties.Caption = "Prikaži le nepotrjene razlike";
            this.ceShowDifferencesOnly.Size = new System.Drawing.Size(231, 20);
            this.ceShowDifferencesOnly.TabIndex = 2;
            this.ceShowDifferencesOnly.CheckedChanged += new System.EventHandler(this.ceShowDifferencesOnly_CheckedChanged);
            // 
            // ceGroupByLocation
            // 
            this.ceGroupByLocation.EditValue = true;
            this.ceGroupByLocation.Location = new System.Drawing.Point(5, 13);
            this.ceGroupByLocation.Name = "ceGroupByLocation";
            this.ceGroupByLocation.Properties.Caption = "Ignoriraj lokacijo";
            this.ceGroupByLocation.Size = new System.Drawing.Size(231, 20);
            this.ceGroupByLocation.TabIndex = 1;
            this.ceGroupByLocation.CheckedChanged += new System.EventHandler(this.ceGroupByLotOrSerial_CheckedChanged);
            // 
            // ceGroupByLotOrSerial
            // 
            this.ceGroupByLotOrSerial.Location = new System.Drawing.Point(5, 39);
            this.ceGroupByLotOrSerial.Name = "ceGroupByLotOrSerial";
            this.ceGroupByLotOrSerial.Properties.Caption = "Ignoriraj lot/serijsko";
            this.ceGroupByLotOrSerial.Size = new System.Drawing.Size(231, 20);
            this.ceGroupByLotOrSerial.TabIndex = 0;
            this.ceGroupByLotOrSerial.CheckedChanged += new System.EventHandler(this.ceGroupByLocation_CheckedChanged);
            // 
            // lblInventoryIsMergedToAnother
            // 
            this.lblInventoryIsMergedToAnother.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblInventoryIsMergedToAnother.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblInventoryIsMergedToAnother.Appearance.Options.UseFont = true;
            this.lblInventoryIsMergedToAnother.Appearance.Options.UseForeColor = true;
            this.lblInventoryIsMergedToAnother.Appearance.Options.UseTextOptions = true;
            this.lblInventoryIsMergedToAnother.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInventoryIsMergedToAnother.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInventoryIsMergedToAnother.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInventoryIsMergedToAnother.Location = new System.Drawing.Point(2, 2);
            this.lblInventoryIsMergedToAnother.Name = "lblInventoryIsMergedToAnother";
            this.lblInventoryIsMergedToAnother.Size = new System.Drawing.Size(310, 95);
            this.lblInventoryIsMergedToAnother.TabIndex = 6;
            this.lblInventoryIsMergedToAnother.Text = "Inventura je povezana na: ";
            this.lblInventoryIsMergedToAnother.Visible = false;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnGoToMergedInventoryHead);
            this.panelControl4.Controls.Add(this.btnUnmergeInventories);
            this.panelControl4.Controls.Add(this.btnMergeInventories);
            this.panelControl4.Controls.Add(this.btnSetDefautLocation);
            this.panelControl4.Controls.Add(this.btnRefresh);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl4.Location = new System.Drawing.Point(961, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(188, 262);
            this.panelControl4.TabIndex = 30;
            // 
            // btnGoToMergedInventoryHead
            // 
            this.btnGoToMergedInventoryHead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGoToMergedInventoryHead.Appearance.Options.UseTextOptions = true;
            this.btnGoToMergedInventoryHead.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGoToMergedInventoryHead.Enabled = false;
            this.btnGoToMergedInventoryHead.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGoToMergedInventoryHead.ImageOptions.Image")));
            this.btnGoToMergedInventoryHead.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnGoToMergedInventoryHead.Location = new System.Drawing.Point(8, 209);
            this.btnGoToMergedInventoryHead.Name = "btnGoToMergedInventoryHead";
            this.btnGoToMergedInventoryHead.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnGoToMergedInventoryHead.Size = new System.Drawing.Size(175, 45);
            this.btnGoToMergedInventoryHead.TabIndex = 32;
            this.btnGoToMergedInventoryHead.Text = "Pojdi na združeno inventuro";
            this.btnGoToMergedInventoryHead.Click += new System.EventHandler(this.btnGoToMergedInventoryHead_Click);
            // 
            // btnUnmergeInventories
            // 
            this.btnUnmergeInventories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnmergeInventories.Appearance.Options.UseTextOptions = true;
            this.btnUnmergeInventories.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnUnmergeInventories.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUnmergeInventories.ImageOptions.Image")));
            this.btnUnmergeInventories.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnUnmergeInventories.Location = new System.Drawing.Point(8, 158);
            this.btnUnmergeInventories.Name = "btnUnmergeInventories";
            this.btnUnmergeInventories.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnUnmergeInventories.Size = new System.Drawing.Size(175, 45);
            this.btnUnmergeInventories.TabIndex = 31;
            this.btnUnmergeInventories.Text = "Razdruži inventure";
            this.btnUnmergeInventories.Click += new System.EventHandler(this.btnUnmergeInventories_Click);
            // 
            // btnMergeInventories
            // 
            this.btnMergeInventories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMergeInventories.Appearance.Options.UseTextOptions = true;
            this.btnMergeInventories.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnMergeInventories.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMergeInventories.ImageOptions.Image")));
            this.btnMergeInventories.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnMergeInventories.Location = new System.Drawing.Point(8, 107);
            this.btnMergeInventories.Name = "btnMergeInventories";
            this.btnMergeInventories.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnMergeInventories.Size = new System.Drawing.Size(175, 45);
            this.btnMergeInventories.TabIndex = 30;
            this.btnMergeInventories.Text = "Združi inventure";
            this.btnMergeInventories.Click += new System.EventHandler(this.btnCombineInventories_Click);
            // 
            // btnSetDefautLocation
            // 
            this.btnSetDefautLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDefautLocation.Appearance.Options.UseTextOptions = true;
            this.btnSetDefautLocation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSetDefautLocation.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSetDefautLocation.Location = new System.Drawing.Point(8, 56);
            this.btnSetDefautLocation.Name = "btnSetDefautLocation";
            this.btnSetDefautLocation.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnSetDefautLocation.Size = new System.Drawing.Size(175, 45);
            this.btnSetDefautLocation.TabIndex = 29;
            this.btnSetDefautLocation.Text = "Nastavi privzeto lokacijo";
            this.btnSetDefautLocation.Click += new System.EventHandler(this.btnSetDefautLocation_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Appearance.Options.UseTextOptions = true;
            this.btnRefresh.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(8, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnRefresh.Size = new System.Drawing.Size(175, 45);
            this.btnRefresh.TabIndex = 28;
            this.btnRefresh.Text = "Osveži podatke";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnRemoveErpHead);
            this.panelControl3.Controls.Add(this.lblErpHeadNumberHistory);
            this.panelControl3.Controls.Add(this.lblErpHeadNumber);
            this.panelControl3.Controls.Add(this.teErpHeadNumberHistory);
            this.panelControl3.Controls.Add(this.teErpHeadNumber);
            this.panelControl3.Controls.Add(this.ceDataFromActualState);
            this.panelControl3.Controls.Add(this.lblInventoryDate);
            this.panelControl3.Controls.Add(this.lblInventoryDocument);
            this.panelControl3.Controls.Add(this.teStatus);
            this.panelControl3.Controls.Add(this.btnInventoryCycle);
            this.panelControl3.Controls.Add(this.txtBtnInventoryDocument);
            this.panelControl3.Controls.Add(this.teInventoryCycle);
            this.panelControl3.Controls.Add(this.teWarehouse);
            this.panelControl3.Controls.Add(this.lblInventoryCycle);
            this.panelControl3.Controls.Add(this.lblWarehouse);
            this.panelControl3.Controls.Add(this.lblInventoryType);
            this.panelControl3.Controls.Add(this.lblWorkerCreated);
            this.panelControl3.Controls.Add(this.teInventoryType);
            this.panelControl3.Controls.Add(this.teUserCreated);
            this.panelControl3.Controls.Add(this.teDateClosed);
            this.panelControl3.Controls.Add(this.teDateCreated);
            this.panelControl3.Controls.Add(this.teUserClosed);
            this.panelControl3.Controls.Add(this.lblWorkerClosed);
            this.panelControl3.Controls.Add(this.teInventoryDate);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(641, 262);
            this.panelControl3.TabIndex = 29;
            // 
            // btnRemoveErpHead
            // 
            this.btnRemoveErpHead.Enabled = false;
            this.btnRemoveErpHead.Location = new System.Drawing.Point(470, 209);
            this.btnRemoveErpHead.Name = "btnRemoveErpHead";
            this.btnRemoveErpHead.Size = new System.Drawing.Size(167, 22);
            this.btnRemoveErpHead.TabIndex = 36;
            this.btnRemoveErpHead.Text = "Naslednjič izvozi nov dokument";
            this.btnRemoveErpHead.Click += new System.EventHandler(this.btnRemoveErpHead_Click);
            // 
            // lblErpHeadNumberHistory
            // 
            this.lblErpHeadNumberHistory.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblErpHeadNumberHistory.Appearance.Options.UseFont = true;
            this.lblErpHeadNumberHistory.Appearance.Options.UseTextOptions = true;
            this.lblErpHeadNumberHistory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblErpHeadNumberHistory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblErpHeadNumberHistory.Location = new System.Drawing.Point(2, 235);
            this.lblErpHeadNumberHistory.Name = "lblErpHeadNumberHistory";
            this.lblErpHeadNumberHistory.Size = new System.Drawing.Size(257, 22);
            this.lblErpHeadNumberHistory.TabIndex = 35;
            this.lblErpHeadNumberHistory.Text = "Zgodovina številk v računovodskem programu:";
            // 
            // lblErpHeadNumber
            // 
            this.lblErpHeadNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblErpHeadNumber.Appearance.Options.UseFont = true;
            this.lblErpHeadNumber.Appearance.Options.UseTextOptions = true;
            this.lblErpHeadNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblErpHeadNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblErpHeadNumber.Location = new System.Drawing.Point(37, 209);
            this.lblErpHeadNumber.Name = "lblErpHeadNumber";
            this.lblErpHeadNumber.Size = new System.Drawing.Size(222, 22);
            this.lblErpHeadNumber.TabIndex = 34;
            this.lblErpHeadNumber.Text = "Številka v računovodskem programu:";
            // 
            // teErpHeadNumberHistory
            // 
            this.teErpHeadNumberHistory.EditValue = "";
            this.teErpHeadNumberHistory.Location = new System.Drawing.Point(265, 237);
            this.teErpHeadNumberHistory.Name = "teErpHeadNumberHistory";
            this.teErpHeadNumberHistory.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teErpHeadNumberHistory.Properties.Appearance.Options.UseFont = true;
            this.teErpHeadNumberHistory.Properties.ReadOnly = true;
            this.teErpHeadNumberHistory.Size = new System.Drawing.Size(372, 22);
            this.teErpHeadNumberHistory.TabIndex = 32;
            // 
            // teErpHeadNumber
            // 
            this.teErpHeadNumber.EditValue = "";
            this.teErpHeadNumber.Location = new System.Drawing.Point(265, 209);
            this.teErpHeadNumber.Name = "teErpHeadNumber";
            this.teErpHeadNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teErpHeadNumber.Properties.Appearance.Options.UseFont = true;
            this.teErpHeadNumber.Properties.ReadOnly = true;
            this.teErpHeadNumber.Size = new System.Drawing.Size(199, 22);
            this.teErpHeadNumber.TabIndex = 31;
            // 
            // ceDataFromActualState
            // 
            this.ceDataFromActualState.Location = new System.Drawing.Point(470, 155);
            this.ceDataFromActualState.Name = "ceDataFromActualState";
            this.ceDataFromActualState.Properties.Caption = "Stanje iz prometa";
            this.ceDataFromActualState.Size = new System.Drawing.Size(162, 20);
            this.ceDataFromActualState.TabIndex = 30;
            this.ceDataFromActualState.CheckedChanged += new System.EventHandler(this.ceDataFromActualState_CheckedChanged);
            // 
            // lblInventoryDate
            // 
            this.lblInventoryDate.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblInventoryDate.Appearance.Options.UseFont = true;
            this.lblInventoryDate.Appearance.Options.UseTextOptions = true;
            this.lblInventoryDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInventoryDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInventoryDate.Location = new System.Drawing.Point(82, 153);
            this.lblInventoryDate.Name = "lblInventoryDate";
            this.lblInventoryDate.Size = new System.Drawing.Size(179, 22);
            this.lblInventoryDate.TabIndex = 28;
            this.lblInventoryDate.Text = "Datum inventure: ";
            // 
            // lblInventoryDocument
            // 
            this.lblInventoryDocument.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblInventoryDocument.Appearance.Options.UseFont = true;
            this.lblInventoryDocument.Appearance.Options.UseTextOptions = true;
            this.lblInventoryDocument.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInventoryDocument.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInventoryDocument.Location = new System.Drawing.Point(80, 13);
            this.lblInventoryDocument.Name = "lblInventoryDocument";
            this.lblInventoryDocument.Size = new System.Drawing.Size(179, 22);
            this.lblInventoryDocument.TabIndex = 5;
            this.lblInventoryDocument.Text = "Dokument:";
            // 
            // teStatus
            // 
            this.teStatus.EditValue = "";
            this.teStatus.Location = new System.Drawing.Point(470, 13);
            this.teStatus.Name = "teStatus";
            this.teStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teStatus.Properties.Appearance.Options.UseFont = true;
            this.teStatus.Properties.ReadOnly = true;
            this.teStatus.Size = new System.Drawing.Size(167, 22);
            this.teStatus.TabIndex = 22;
            // 
            // btnInventoryCycle
            // 
            this.btnInventoryCycle.Enabled = false;
            this.btnInventoryCycle.Location = new System.Drawing.Point(470, 181);
            this.btnInventoryCycle.Name = "btnInventoryCycle";
            this.btnInventoryCycle.Size = new System.Drawing.Size(167, 22);
            this.btnInventoryCycle.TabIndex = 27;
            this.btnInventoryCycle.Text = "Začni drugi krog";
            this.btnInventoryCycle.Click += new System.EventHandler(this.btnInventoryCycle_Click);
            // 
            // txtBtnInventoryDocument
            // 
            this.txtBtnInventoryDocument.EditValue = "";
            this.txtBtnInventoryDocument.Location = new System.Drawing.Point(265, 13);
            this.txtBtnInventoryDocument.Name = "txtBtnInventoryDocument";
            this.txtBtnInventoryDocument.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtBtnInventoryDocument.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.txtBtnInventoryDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", ((short)(1)), null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", ((short)(2)), null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtBtnInventoryDocument.Properties.ReadOnly = true;
            this.txtBtnInventoryDocument.Size = new System.Drawing.Size(199, 22);
            this.txtBtnInventoryDocument.TabIndex = 6;
            this.txtBtnInventoryDocument.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnInventoryDocument_ButtonClick);
            // 
            // teInventoryCycle
            // 
            this.teInventoryCycle.EditValue = "";
            this.teInventoryCycle.Location = new System.Drawing.Point(265, 181);
            this.teInventoryCycle.Name = "teInventoryCycle";
            this.teInventoryCycle.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teInventoryCycle.Properties.Appearance.Options.UseFont = true;
            this.teInventoryCycle.Properties.ReadOnly = true;
            this.teInventoryCycle.Size = new System.Drawing.Size(199, 22);
            this.teInventoryCycle.TabIndex = 26;
            // 
            // teWarehouse
            // 
            this.teWarehouse.EditValue = "";
            this.teWarehouse.Location = new System.Drawing.Point(265, 41);
            this.teWarehouse.Name = "teWarehouse";
            this.teWarehouse.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teWarehouse.Properties.Appearance.Options.UseFont = true;
            this.teWarehouse.Properties.ReadOnly = true;
            this.teWarehouse.Size = new System.Drawing.Size(372, 22);
            this.teWarehouse.TabIndex = 4;
            // 
            // lblInventoryCycle
            // 
            this.lblInventoryCycle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblInventoryCycle.Appearance.Options.UseFont = true;
            this.lblInventoryCycle.Appearance.Options.UseTextOptions = true;
            this.lblInventoryCycle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInventoryCycle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInventoryCycle.Location = new System.Drawing.Point(80, 181);
            this.lblInventoryCycle.Name = "lblInventoryCycle";
            this.lblInventoryCycle.Size = new System.Drawing.Size(179, 22);
            this.lblInventoryCycle.TabIndex = 25;
            this.lblInventoryCycle.Text = "Prvi / Drugi krog:";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblWarehouse.Appearance.Options.UseFont = true;
            this.lblWarehouse.Appearance.Options.UseTextOptions = true;
            this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarehouse.Location = new System.Drawing.Point(80, 41);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(179, 22);
            this.lblWarehouse.TabIndex = 3;
            this.lblWarehouse.Text = "Skladišče:";
            // 
            // lblInventoryType
            // 
            this.lblInventoryType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblInventoryType.Appearance.Options.UseFont = true;
            this.lblInventoryType.Appearance.Options.UseTextOptions = true;
            this.lblInventoryType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInventoryType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInventoryType.Location = new System.Drawing.Point(80, 125);
            this.lblInventoryType.Name = "lblInventoryType";
            this.lblInventoryType.Size = new System.Drawing.Size(179, 22);
            this.lblInventoryType.TabIndex = 23;
            this.lblInventoryType.Text = "Tip inventure:";
            // 
            // lblWorkerCreated
            // 
            this.lblWorkerCreated.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblWorkerCreated.Appearance.Options.UseFont = true;
            this.lblWorkerCreated.Appearance.Options.UseTextOptions = true;
            this.lblWorkerCreated.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWorkerCreated.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWorkerCreated.Location = new System.Drawing.Point(80, 69);
            this.lblWorkerCreated.Name = "lblWorkerCreated";
            this.lblWorkerCreated.Size = new System.Drawing.Size(179, 22);
            this.lblWorkerCreated.TabIndex = 9;
            this.lblWorkerCreated.Text = "Ustvaril:";
            // 
            // teInventoryType
            // 
            this.teInventoryType.EditValue = "";
            this.teInventoryType.Location = new System.Drawing.Point(265, 125);
            this.teInventoryType.Name = "teInventoryType";
            this.teInventoryType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teInventoryType.Properties.Appearance.Options.UseFont = true;
            this.teInventoryType.Properties.ReadOnly = true;
            this.teInventoryType.Size = new System.Drawing.Size(372, 22);
            this.teInventoryType.TabIndex = 24;
            // 
            // teUserCreated
            // 
            this.teUserCreated.EditValue = "";
            this.teUserCreated.Location = new System.Drawing.Point(265, 69);
            this.teUserCreated.Name = "teUserCreated";
            this.teUserCreated.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teUserCreated.Properties.Appearance.Options.UseFont = true;
            this.teUserCreated.Properties.ReadOnly = true;
            this.teUserCreated.Size = new System.Drawing.Size(199, 22);
            this.teUserCreated.TabIndex = 10;
            // 
            // teDateClosed
            // 
            this.teDateClosed.Location = new System.Drawing.Point(470, 97);
            this.teDateClosed.Name = "teDateClosed";
            this.teDateClosed.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teDateClosed.Properties.Appearance.Options.UseFont = true;
            this.teDateClosed.Properties.ReadOnly = true;
            this.teDateClosed.Size = new System.Drawing.Size(167, 22);
            this.teDateClosed.TabIndex = 15;
            // 
            // teDateCreated
            // 
            this.teDateCreated.EditValue = "30.12.2017 08:33";
            this.teDateCreated.Location = new System.Drawing.Point(470, 69);
            this.teDateCreated.Name = "teDateCreated";
            this.teDateCreated.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teDateCreated.Properties.Appearance.Options.UseFont = true;
            this.teDateCreated.Properties.ReadOnly = true;
            this.teDateCreated.Size = new System.Drawing.Size(167, 22);
            this.teDateCreated.TabIndex = 12;
            // 
            // teUserClosed
            // 
            this.teUserClosed.EditValue = "";
            this.teUserClosed.Location = new System.Drawing.Point(265, 97);
            this.teUserClosed.Name = "teUserClosed";
            this.teUserClosed.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teUserClosed.Properties.Appearance.Options.UseFont = true;
            this.teUserClosed.Properties.ReadOnly = true;
            this.teUserClosed.Size = new System.Drawing.Size(199, 22);
            this.teUserClosed.TabIndex = 14;
            // 
            // lblWorkerClosed
            // 
            this.lblWorkerClosed.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblWorkerClosed.Appearance.Options.UseFont = true;
            this.lblWorkerClosed.Appearance.Options.UseTextOptions = true;
            this.lblWorkerClosed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWorkerClosed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWorkerClosed.Location = new System.Drawing.Point(80, 97);
            this.lblWorkerClosed.Name = "lblWorkerClosed";
            this.lblWorkerClosed.Size = new System.Drawing.Size(179, 22);
            this.lblWorkerClosed.TabIndex = 13;
            this.lblWorkerClosed.Text = "Zaključil:";
            // 
            // teInventoryDate
            // 
            this.teInventoryDate.EditValue = new System.DateTime(2017, 12, 30, 0, 0, 0, 0);
            this.teInventoryDate.Location = new System.Drawing.Point(265, 153);
            this.teInventoryDate.Name = "teInventoryDate";
            this.teInventoryDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.teInventoryDate.Properties.Appearance.Options.UseFont = true;
            this.teInventoryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teInventoryDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teInventoryDate.Properties.DisplayFormat.FormatString = "";
            this.teInventoryDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.teInventoryDate.Properties.EditFormat.FormatString = "";
            this.teInventoryDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.teInventoryDate.Properties.MaskSettings.Set("mask", "");
            this.teInventoryDate.Size = new System.Drawing.Size(199, 22);
            this.teInventoryDate.TabIndex = 29;
            this.teInventoryDate.EditValueChanged += new System.EventHandler(this.teInventoryDate_EditValueChanged);
            // 
            // gcInventoryDocument
            // 
            this.gcInventoryDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInventoryDocument.Location = new System.Drawing.Point(0, 0);
            this.gcInventoryDocument.MainView = this.gvInventoryDocument;
            this.gcInventoryDocument.Name = "gcInventoryDocument";
            this.gcInventoryDocument.Size = new System.Drawing.Size(1149, 331);
            this.gcInventoryDocument.TabIndex = 1;
            this.gcInventoryDocument.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInventoryDocument});
            // 
            // gvInventoryDocument
            // 
            this.gvInventoryDocument.GridControl = this.gcInventoryDocument;
            this.gvInventoryDocument.Name = "gvInventoryDocument";
            this.gvInventoryDocument.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvInventoryDocument.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvInventoryDocument.OptionsBehavior.ReadOnly = true;
            this.gvInventoryDocument.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvInventoryDocument.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvInventoryDocument.OptionsSelection.MultiSelect = true;
            this.gvInventoryDocument.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvInventoryDocument.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvInventoryDocument_RowCellStyle);
            this.gvInventoryDocument.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gvInventoryDocument_CustomDrawEmptyForeground);
            this.gvInventoryDocument.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvInventoryDocument_CustomColumnDisplayText);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPrintLabel);
            this.panelControl2.Controls.Add(this.lblSendToERPLastUse);
            this.panelControl2.Controls.Add(this.lblTransferToStockLastUse);
            this.panelControl2.Controls.Add(this.btnExportToExcel);
            this.panelControl2.Controls.Add(this.btnCloseInventory);
            this.panelControl2.Controls.Add(this.btnConfirmInventory);
            this.panelControl2.Controls.Add(this.btnExport);
            this.panelControl2.Controls.Add(this.lblFiller1);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 622);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1151, 78);
            this.panelControl2.TabIndex = 1;
            // 
            // btnPrintLabel
            // 
            this.btnPrintLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintLabel.ImageOptions.Image")));
            this.btnPrintLabel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnPrintLabel.Location = new System.Drawing.Point(194, 8);
            this.btnPrintLabel.Name = "btnPrintLabel";
            this.btnPrintLabel.Size = new System.Drawing.Size(175, 45);
            this.btnPrintLabel.TabIndex = 35;
            this.btnPrintLabel.Text = "Poročilo inventure";
            this.btnPrintLabel.Click += new System.EventHandler(this.btnPrintLabel_Click);
            // 
            // lblSendToERPLastUse
            // 
            this.lblSendToERPLastUse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSendToERPLastUse.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblSendToERPLastUse.Appearance.Options.UseFont = true;
            this.lblSendToERPLastUse.Appearance.Options.UseTextOptions = true;
            this.lblSendToERPLastUse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSendToERPLastUse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSendToERPLastUse.Location = new System.Drawing.Point(963, 56);
            this.lblSendToERPLastUse.Name = "lblSendToERPLastUse";
            this.lblSendToERPLastUse.Size = new System.Drawing.Size(175, 22);
            this.lblSendToERPLastUse.TabIndex = 34;
            this.lblSendToERPLastUse.Text = "Datum zadnje uporabe zgornjega gumba";
            this.lblSendToERPLastUse.Visible = false;
            // 
            // lblTransferToStockLastUse
            // 
            this.lblTransferToStockLastUse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransferToStockLastUse.Appearance.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.lblTransferToStockLastUse.Appearance.Options.UseFont = true;
            this.lblTransferToStockLastUse.Appearance.Options.UseTextOptions = true;
            this.lblTransferToStockLastUse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTransferToStockLastUse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransferToStockLastUse.Location = new System.Drawing.Point(783, 56);
            this.lblTransferToStockLastUse.Name = "lblTransferToStockLastUse";
            this.lblTransferToStockLastUse.Size = new System.Drawing.Size(175, 22);
            this.lblTransferToStockLastUse.TabIndex = 33;
            this.lblTransferToStockLastUse.Text = "Datum zadnje uporabe zgornjega gumba";
            this.lblTransferToStockLastUse.Visible = false;
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportToExcel.Appearance.Options.UseTextOptions = true;
            this.btnExportToExcel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportToExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.ImageOptions.Image")));
            this.btnExportToExcel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnExportToExcel.Location = new System.Drawing.Point(602, 8);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnExportToExcel.Size = new System.Drawing.Size(175, 45);
            this.btnExportToExcel.TabIndex = 30;
            this.btnExportToExcel.Text = "Izvozi v Excel";
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnCloseInventory
            // 
            this.btnCloseInventory.Appearance.Options.UseTextOptions = true;
            this.btnCloseInventory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCloseInventory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseInventory.ImageOptions.Image")));
            this.btnCloseInventory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCloseInventory.Location = new System.Drawing.Point(13, 8);
            this.btnCloseInventory.Name = "btnCloseInventory";
            this.btnCloseInventory.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnCloseInventory.Size = new System.Drawing.Size(175, 45);
            this.btnCloseInventory.TabIndex = 8;
            this.btnCloseInventory.Text = "Zakleni inventuro";
            this.btnCloseInventory.Click += new System.EventHandler(this.btnCloseInventory_Click);
            // 
            // btnConfirmInventory
            // 
            this.btnConfirmInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirmInventory.Appearance.Options.UseTextOptions = true;
            this.btnConfirmInventory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnConfirmInventory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirmInventory.ImageOptions.Image")));
            this.btnConfirmInventory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnConfirmInventory.Location = new System.Drawing.Point(783, 8);
            this.btnConfirmInventory.Name = "btnConfirmInventory";
            this.btnConfirmInventory.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnConfirmInventory.Size = new System.Drawing.Size(175, 45);
            this.btnConfirmInventory.TabIndex = 4;
            this.btnConfirmInventory.Text = "Prenos inventure na zalogo";
            this.btnConfirmInventory.Click += new System.EventHandler(this.btnConfirmInventory_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Appearance.Options.UseTextOptions = true;
            this.btnExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.ImageOptions.Image")));
            this.btnExport.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(963, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnExport.Size = new System.Drawing.Size(175, 45);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "Pošlji v računovodski program";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblFiller1
            // 
            this.lblFiller1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFiller1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFiller1.Location = new System.Drawing.Point(2, 2);
            this.lblFiller1.Name = "lblFiller1";
            this.lblFiller1.Size = new System.Drawing.Size(5, 74);
            this.lblFiller1.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl3.Location = new System.Drawing.Point(1144, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(5, 74);
            this.labelControl3.TabIndex = 6;
            // 
            // tcDocument
            // 
            this.tcDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDocument.Location = new System.Drawing.Point(0, 266);
            this.tcDocument.Name = "tcDocument";
            this.tcDocument.SelectedTabPage = this.tpInventoryDocument;
            this.tcDocument.Size = new System.Drawing.Size(1151, 356);
            this.tcDocument.TabIndex = 2;
            this.tcDocument.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpInventoryDocument,
            this.tpLinkedDocuments,
            this.tpLinkedInventories});
            // 
            // tpInventoryDocument
            // 
            this.tpInventoryDocument.Controls.Add(this.gcInventoryDocument);
            this.tpInventoryDocument.Name = "tpInventoryDocument";
            this.tpInventoryDocument.Size = new System.Drawing.Size(1149, 331);
            this.tpInventoryDocument.Text = "Pozicije";
            // 
            // tpLinkedDocuments
            // 
            this.tpLinkedDocuments.Controls.Add(this.gcLinkedDocuments);
            this.tpLinkedDocuments.Name = "tpLinkedDocuments";
            this.tpLinkedDocuments.Size = new System.Drawing.Size(1149, 331);
            this.tpLinkedDocuments.Text = "Povezani dokumenti";
            // 
            // gcLinkedDocuments
            // 
            this.gcLinkedDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLinkedDocuments.Location = new System.Drawing.Point(0, 0);
            this.gcLinkedDocuments.MainView = this.gvLinkedDocuments;
            this.gcLinkedDocuments.Name = "gcLinkedDocuments";
            this.gcLinkedDocuments.Size = new System.Drawing.Size(1149, 331);
            this.gcLinkedDocuments.TabIndex = 1;
            this.gcLinkedDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLinkedDocuments});
            // 
            // gvLinkedDocuments
            // 
            this.gvLinkedDocuments.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvLinkedDocuments.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvLinkedDocuments.GridControl = this.gcLinkedDocuments;
            this.gvLinkedDocuments.Name = "gvLinkedDocuments";
            this.gvLinkedDocuments.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvLinkedDocuments.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvLinkedDocuments.OptionsBehavior.Editable = false;
            this.gvLinkedDocuments.OptionsBehavior.ReadOnly = true;
            this.gvLinkedDocuments.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvLinkedDocuments.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvLinkedDocuments.OptionsSelection.MultiSelect = true;
            this.gvLinkedDocuments.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvLinkedDocuments.OptionsView.ColumnAutoWidth = false;
            this.gvLinkedDocuments.OptionsView.ShowGroupPanel = false;
            this.gvLinkedDocuments.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvLinkedDocuments_PopupMenuShowing);
            // 
            // tpLinkedInventories
            // 
            this.tpLinkedInventories.Controls.Add(this.gcLinkedInventories);
            this.tpLinkedInventories.Name = "tpLinkedInventories";
            this.tpLinkedInventories.Size = new System.Drawing.Size(1149, 331);
            this.tpLinkedInventories.Text = "Povezane inventure";
            // 
            // gcLinkedInventories
            // 
            this.gcLinkedInventories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLinkedInventories.Location = new System.Drawing.Point(0, 0);
            this.gcLinkedInventories.MainView = this.gvLinkedInventories;
            this.gcLinkedInventories.Name = "gcLinkedInventories";
            this.gcLinkedInventories.Size = new System.Drawing.Size(1149, 331);
            this.gcLinkedInventories.TabIndex = 1;
            this.gcLinkedInventories.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLinkedInventories});
            // 
            // gvLinkedInventories
            // 
            this.gvLinkedInventories.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvLinkedInventories.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvLinkedInventories.GridControl = this.gcLinkedInventories;
            this.gvLinkedInventories.Name = "gvLinkedInventories";
            this.gvLinkedInventories.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvLinkedInventories.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvLinkedInventories.OptionsBehavior.Editable = false;
            this.gvLinkedInventories.OptionsBehavior.ReadOnly = true;
            this.gvLinkedInventories.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvLinkedInventories.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvLinkedInventories.OptionsSelection.MultiSelect = true;
            this.gvLinkedInventories.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvLinkedInventories.OptionsView.ColumnAutoWidth = false;
            this.gvLinkedInventories.OptionsView.ShowGroupPanel = false;
            this.gvLinkedInventories.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvLinkedInventories_PopupMenuShowing);
            this.gvLinkedInventories.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvLinkedInventories_CustomColumnDisplayText);
            this.gvLinkedInventories.DoubleClick += new System.EventHandler(this.gvLinkedInventories_DoubleClick);
            // 
            // WarehouseInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 700);
            this.Controls.Add(this.tcDocument);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("WarehouseInventory.IconOptions.Image")));
            this.Name = FormName;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = FormName;
            this.Activated += new System.EventHandler(this.WarehouseInventory_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WarehouseInventory_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlExportMessage)).EndInit();
            this.pnlExportMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceShowDifferencesOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGroupByLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGroupByLotOrSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teErpHeadNumberHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpHeadNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDataFromActualState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnInventoryDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryCycle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserCreated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDateClosed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDateCreated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserClosed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcDocument)).EndInit();
            this.tcDocument.ResumeLayout(false);
            this.tpInventoryDocument.ResumeLayout(false);
            this.tpLinkedDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLinkedDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLinkedDocuments)).EndInit();
            this.tpLinkedInventories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLinkedInventories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLinkedInventories)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraTab.XtraTabControl tcDocument;
        private DevExpress.XtraTab.XtraTabPage tpInventoryDocument;
        private DevExpress.XtraGrid.GridControl gcInventoryDocument;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryDocument;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.LabelControl lblFiller1;
        private DevExpress.XtraEditors.TextEdit teUserClosed;
        private DevExpress.XtraEditors.LabelControl lblWorkerClosed;
        private DevExpress.XtraEditors.TextEdit teUserCreated;
        private DevExpress.XtraEditors.LabelControl lblWorkerCreated;
        private DevExpress.XtraEditors.TextEdit teDateClosed;
        private DevExpress.XtraEditors.TextEdit teDateCreated;
        private DevExpress.XtraEditors.SimpleButton btnConfirmInventory;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage tpLinkedDocuments;
        private DevExpress.XtraGrid.GridControl gcLinkedDocuments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLinkedDocuments;
        private DevExpress.XtraTab.XtraTabPage tpLinkedInventories;
        private DevExpress.XtraGrid.GridControl gcLinkedInventories;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLinkedInventories;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.TextEdit teStatus;
        private DevExpress.XtraEditors.LabelControl lblInventoryDocument;
        private DevExpress.XtraEditors.TextEdit teWarehouse;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblInventoryType;
        private DevExpress.XtraEditors.TextEdit teInventoryType;
        private DevExpress.XtraEditors.LabelControl lblInventoryDate;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnSetDefautLocation;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.CheckEdit ceDataFromActualState;
        private DevExpress.XtraEditors.SimpleButton btnInventoryCycle;
        private DevExpress.XtraEditors.ButtonEdit txtBtnInventoryDocument;
        private DevExpress.XtraEditors.TextEdit teInventoryCycle;
        private DevExpress.XtraEditors.LabelControl lblInventoryCycle;
        private DevExpress.XtraEditors.SimpleButton btnCloseInventory;
        private DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        private DevExpress.XtraEditors.SimpleButton btnMergeInventories;
        private DevExpress.XtraEditors.SimpleButton btnUnmergeInventories;
        private DevExpress.XtraEditors.LabelControl lblInventoryIsMergedToAnother;
        private DevExpress.XtraEditors.SimpleButton btnGoToMergedInventoryHead;
        private DevExpress.XtraEditors.DateEdit teInventoryDate;
        private DevExpress.XtraEditors.TextEdit teErpHeadNumberHistory;
        private DevExpress.XtraEditors.TextEdit teErpHeadNumber;
        private DevExpress.XtraEditors.LabelControl lblErpHeadNumberHistory;
        private DevExpress.XtraEditors.LabelControl lblErpHeadNumber;
        private DevExpress.XtraEditors.DropDownButton btnPrintLabel;
        private DevExpress.XtraEditors.LabelControl lblTransferToStockLastUse;
        private DevExpress.XtraEditors.LabelControl lblSendToERPLastUse;
        private DevExpress.XtraEditors.SimpleButton btnRemoveErpHead;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraGrid.GridControl gcInventoryLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryLog;
        private DevExpress.XtraEditors.PanelControl pnlExportMessage;
        private DevExpress.XtraEditors.CheckEdit ceGroupByLocation;
        private DevExpress.XtraEditors.CheckEdit ceGroupByLotOrSerial;
        private DevExpress.XtraEditors.CheckEdit ceShowDifferencesOnly;
    }
}
