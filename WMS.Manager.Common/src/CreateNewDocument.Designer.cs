namespace WMS.Manager.Common
{
    partial class CreateNewDocument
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
            this.wizardNewDocument = new DevExpress.XtraWizard.WizardControl();
            this.wizPageDocumentsInfo = new DevExpress.XtraWizard.WizardPage();
            this.gcSelectedDocuments = new DevExpress.XtraGrid.GridControl();
            this.gvSelectedDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.wizPageDocumentType = new DevExpress.XtraWizard.WizardPage();
            this.beErpSetting = new DevExpress.XtraEditors.ButtonEdit();
            this.lblErpSetting = new DevExpress.XtraEditors.LabelControl();
            this.cbeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.cbeDocumentOrPickingOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDocumentOrPickingOrder = new DevExpress.XtraEditors.LabelControl();
            this.wizPageDocumentHead = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.beSourceWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.beDestinationWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.beCustomer = new DevExpress.XtraEditors.ButtonEdit();
            this.beDestinationLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.teFreeField1 = new DevExpress.XtraEditors.TextEdit();
            this.teFreeField2 = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSourceWarehouseBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomerBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDestinationWarehouse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDestinationLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblSourceWarehouse = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblDestinationWarehouse = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblClient = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblDestinationLocation = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblFreeField1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblFreeField2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.wizPagePickingHeadPositions = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.gcPickingPosition = new DevExpress.XtraGrid.GridControl();
            this.gvPickingPosition = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ribeLocation = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribeProduct = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizPageCreateDocument = new DevExpress.XtraWizard.WizardPage();
            this.progressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.wizPageFinish = new DevExpress.XtraWizard.CompletionWizardPage();
            this.txtFinish = new System.Windows.Forms.TextBox();
            this.pnlBackground = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.wizardNewDocument)).BeginInit();
            this.wizardNewDocument.SuspendLayout();
            this.wizPageDocumentsInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectedDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectedDocuments)).BeginInit();
            this.wizPageDocumentType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beErpSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDocumentOrPickingOrder.Properties)).BeginInit();
            this.wizPageDocumentHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSourceWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFreeField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFreeField2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSourceWarehouseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDestinationWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDestinationLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSourceWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDestinationWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDestinationLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFreeField1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFreeField2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.wizPagePickingHeadPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPickingPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.wizPageCreateDocument.SuspendLayout();
            this.wizPageFinish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBackground)).BeginInit();
            this.pnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardNewDocument
            // 
            this.wizardNewDocument.CancelText = "Prekliči";
            this.wizardNewDocument.Controls.Add(this.wizPageDocumentsInfo);
            this.wizardNewDocument.Controls.Add(this.wizPageDocumentType);
            this.wizardNewDocument.Controls.Add(this.wizPageDocumentHead);
            this.wizardNewDocument.Controls.Add(this.wizPagePickingHeadPositions);
            this.wizardNewDocument.Controls.Add(this.wizPageCreateDocument);
            this.wizardNewDocument.Controls.Add(this.wizPageFinish);
            this.wizardNewDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardNewDocument.FinishText = "";
            this.wizardNewDocument.Name = "wizardNewDocument";
            this.wizardNewDocument.NextText = "&Naprej >";
            this.wizardNewDocument.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wizPageDocumentsInfo,
            this.wizPageDocumentType,
            this.wizPageDocumentHead,
            this.wizPagePickingHeadPositions,
            this.wizPageCreateDocument,
            this.wizPageFinish});
            this.wizardNewDocument.Size = new System.Drawing.Size(694, 514);
            this.wizardNewDocument.Text = "Registracija novega računa";
            this.wizardNewDocument.UseAcceptButton = false;
            this.wizardNewDocument.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardNewDocument.CancelClick += new System.ComponentModel.CancelEventHandler(this.newWizard_CancelClick);
            this.wizardNewDocument.FinishClick += new System.ComponentModel.CancelEventHandler(this.newWizard_FinishClick);
            // 
            // wizPageDocumentsInfo
            // 
            this.wizPageDocumentsInfo.Controls.Add(this.gcSelectedDocuments);
            this.wizPageDocumentsInfo.DescriptionText = "";
            this.wizPageDocumentsInfo.Name = "wizPageDocumentsInfo";
            this.wizPageDocumentsInfo.Padding = new System.Windows.Forms.Padding(30, 10, 30, 30);
            this.wizPageDocumentsInfo.Size = new System.Drawing.Size(653, 347);
            this.wizPageDocumentsInfo.Text = "Izbrane vrstice zaloge, iz katerih bo ustvarjen nov dokument";
            // 
            // gcSelectedDocuments
            // 
            this.gcSelectedDocuments.Location = new System.Drawing.Point(0, 0);
            this.gcSelectedDocuments.MainView = this.gvSelectedDocuments;
            this.gcSelectedDocuments.Name = "gcSelectedDocuments";
            this.gcSelectedDocuments.Size = new System.Drawing.Size(634, 338);
            this.gcSelectedDocuments.TabIndex = 0;
            this.gcSelectedDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelectedDocuments});
            // 
            // gvSelectedDocuments
            // 
            this.gvSelectedDocuments.GridControl = this.gcSelectedDocuments;
            this.gvSelectedDocuments.Name = "gvSelectedDocuments";
            // 
            // wizPageDocumentType
            // 
            this.wizPageDocumentType.AllowFinish = false;
            this.wizPageDocumentType.Controls.Add(this.beErpSetting);
            this.wizPageDocumentType.Controls.Add(this.lblErpSetting);
            this.wizPageDocumentType.Controls.Add(this.cbeType);
            this.wizPageDocumentType.Controls.Add(this.lblType);
            this.wizPageDocumentType.Controls.Add(this.cbeDocumentOrPickingOrder);
            this.wizPageDocumentType.Controls.Add(this.lblDocumentOrPickingOrder);
            this.wizPageDocumentType.DescriptionText = "";
            this.wizPageDocumentType.Name = "wizPageDocumentType";
            this.wizPageDocumentType.Padding = new System.Windows.Forms.Padding(50);
            this.wizPageDocumentType.Size = new System.Drawing.Size(653, 347);
            this.wizPageDocumentType.Text = "Izbira vrste dokumenta, ki bo ustvarjen";
            this.wizPageDocumentType.PageCommit += new System.EventHandler(this.wizPageDocumentType_PageCommit);
            // 
            // beErpSetting
            // 
            this.beErpSetting.Enabled = false;
            this.beErpSetting.Location = new System.Drawing.Point(24, 159);
            this.beErpSetting.Name = "beErpSetting";
            this.beErpSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beErpSetting.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.beErpSetting.Size = new System.Drawing.Size(237, 20);
            this.beErpSetting.TabIndex = 7;
            this.beErpSetting.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beErpSetting_ButtonPressed);
            // 
            // lblErpSetting
            // 
            this.lblErpSetting.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblErpSetting.Appearance.Options.UseFont = true;
            this.lblErpSetting.Location = new System.Drawing.Point(24, 130);
            this.lblErpSetting.Name = "lblErpSetting";
            this.lblErpSetting.Size = new System.Drawing.Size(129, 23);
            this.lblErpSetting.TabIndex = 5;
            this.lblErpSetting.Text = "ERP nastavitev:";
            // 
            // cbeType
            // 
            this.cbeType.Enabled = false;
            this.cbeType.Location = new System.Drawing.Point(24, 104);
            this.cbeType.Name = "cbeType";
            this.cbeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeType.Size = new System.Drawing.Size(237, 20);
            this.cbeType.TabIndex = 4;
            this.cbeType.SelectedValueChanged += new System.EventHandler(this.cbeType_SelectedValueChanged);
            // 
            // lblType
            // 
            this.lblType.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblType.Appearance.Options.UseFont = true;
            this.lblType.Location = new System.Drawing.Point(24, 75);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(133, 23);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "Tip dokumenta:";
            // 
            // cbeDocumentOrPickingOrder
            // 
            this.cbeDocumentOrPickingOrder.Location = new System.Drawing.Point(24, 53);
            this.cbeDocumentOrPickingOrder.Name = "cbeDocumentOrPickingOrder";
            this.cbeDocumentOrPickingOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeDocumentOrPickingOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeDocumentOrPickingOrder.Size = new System.Drawing.Size(237, 20);
            this.cbeDocumentOrPickingOrder.TabIndex = 2;
            this.cbeDocumentOrPickingOrder.SelectedValueChanged += new System.EventHandler(this.cbeDocumentOrPickingOrder_SelectedValueChanged);
            // 
            // lblDocumentOrPickingOrder
            // 
            this.lblDocumentOrPickingOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblDocumentOrPickingOrder.Appearance.Options.UseFont = true;
            this.lblDocumentOrPickingOrder.Location = new System.Drawing.Point(24, 24);
            this.lblDocumentOrPickingOrder.Name = "lblDocumentOrPickingOrder";
            this.lblDocumentOrPickingOrder.Size = new System.Drawing.Size(188, 23);
            this.lblDocumentOrPickingOrder.TabIndex = 1;
            this.lblDocumentOrPickingOrder.Text = "Dokument ali naročilo:";
            // 
            // wizPageDocumentHead
            // 
            this.wizPageDocumentHead.AllowFinish = false;
            this.wizPageDocumentHead.Controls.Add(this.layoutControl1);
            this.wizPageDocumentHead.Name = "wizPageDocumentHead";
            this.wizPageDocumentHead.Size = new System.Drawing.Size(653, 347);
            this.wizPageDocumentHead.Text = "Podatki o novem dokumentu";
            this.wizPageDocumentHead.PageCommit += new System.EventHandler(this.wizPageDocumentHead_PageCommit);
            this.wizPageDocumentHead.PageInit += new System.EventHandler(this.wizPageDocumentHead_PageInit);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.beSourceWarehouse);
            this.layoutControl1.Controls.Add(this.beDestinationWarehouse);
            this.layoutControl1.Controls.Add(this.beCustomer);
            this.layoutControl1.Controls.Add(this.beDestinationLocation);
            this.layoutControl1.Controls.Add(this.teFreeField1);
            this.layoutControl1.Controls.Add(this.teFreeField2);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(653, 347);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // beSourceWarehouse
            // 
            this.beSourceWarehouse.Location = new System.Drawing.Point(2, 25);
            this.beSourceWarehouse.Name = "beSourceWarehouse";
            this.beSourceWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSourceWarehouse.Size = new System.Drawing.Size(322, 20);
            this.beSourceWarehouse.StyleController = this.layoutControl1;
            this.beSourceWarehouse.TabIndex = 4;
            this.beSourceWarehouse.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beSourceWarehouse_ButtonPressed);
            // 
            // beDestinationWarehouse
            // 
            this.beDestinationWarehouse.Location = new System.Drawing.Point(328, 25);
            this.beDestinationWarehouse.Name = "beDestinationWarehouse";
            this.beDestinationWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationWarehouse.Size = new System.Drawing.Size(323, 20);
            this.beDestinationWarehouse.StyleController = this.layoutControl1;
            this.beDestinationWarehouse.TabIndex = 5;
            this.beDestinationWarehouse.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDestinationWarehouse_ButtonPressed);
            // 
            // beCustomer
            // 
            this.beCustomer.Location = new System.Drawing.Point(2, 72);
            this.beCustomer.Name = "beCustomer";
            this.beCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCustomer.Size = new System.Drawing.Size(322, 20);
            this.beCustomer.StyleController = this.layoutControl1;
            this.beCustomer.TabIndex = 6;
            this.beCustomer.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beCustomer_ButtonPressed);
            // 
            // beDestinationLocation
            // 
            this.beDestinationLocation.Location = new System.Drawing.Point(328, 72);
            this.beDestinationLocation.Name = "beDestinationLocation";
            this.beDestinationLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationLocation.Size = new System.Drawing.Size(323, 20);
            this.beDestinationLocation.StyleController = this.layoutControl1;
            this.beDestinationLocation.TabIndex = 7;
            this.beDestinationLocation.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDestinationLocation_ButtonPressed);
            // 
            // teFreeField1
            // 
            this.teFreeField1.Location = new System.Drawing.Point(2, 119);
            this.teFreeField1.Name = "teFreeField1";
            this.teFreeField1.Size = new System.Drawing.Size(649, 20);
            this.teFreeField1.StyleController = this.layoutControl1;
            this.teFreeField1.TabIndex = 8;
            // 
            // teFreeField2
            // 
            this.teFreeField2.Location = new System.Drawing.Point(2, 166);
            this.teFreeField2.Name = "teFreeField2";
            this.teFreeField2.Size = new System.Drawing.Size(649, 20);
            this.teFreeField2.StyleController = this.layoutControl1;
            this.teFreeField2.TabIndex = 9;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSourceWarehouseBtn,
            this.lciCustomerBtn,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.lciDestinationWarehouse,
            this.lciDestinationLocation,
            this.lblSourceWarehouse,
            this.lblDestinationWarehouse,
            this.lblClient,
            this.lblDestinationLocation,
            this.lblFreeField1,
            this.lblFreeField2,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(653, 347);
            this.Root.TextVisible = false;
            // 
            // lciSourceWarehouseBtn
            // 
            this.lciSourceWarehouseBtn.Control = this.beSourceWarehouse;
            this.lciSourceWarehouseBtn.Location = new System.Drawing.Point(0, 23);
            this.lciSourceWarehouseBtn.Name = "lciSourceWarehouseBtn";
            this.lciSourceWarehouseBtn.Size = new System.Drawing.Size(326, 24);
            this.lciSourceWarehouseBtn.TextSize = new System.Drawing.Size(0, 0);
            this.lciSourceWarehouseBtn.TextVisible = false;
            // 
            // lciCustomerBtn
            // 
            this.lciCustomerBtn.Control = this.beCustomer;
            this.lciCustomerBtn.Location = new System.Drawing.Point(0, 70);
            this.lciCustomerBtn.Name = "lciCustomerBtn";
            this.lciCustomerBtn.Size = new System.Drawing.Size(326, 24);
            this.lciCustomerBtn.TextSize = new System.Drawing.Size(0, 0);
            this.lciCustomerBtn.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.teFreeField1;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(653, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.teFreeField2;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 164);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(653, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // lciDestinationWarehouse
            // 
            this.lciDestinationWarehouse.Control = this.beDestinationWarehouse;
            this.lciDestinationWarehouse.Location = new System.Drawing.Point(326, 23);
            this.lciDestinationWarehouse.Name = "lciDestinationWarehouse";
            this.lciDestinationWarehouse.Size = new System.Drawing.Size(327, 24);
            this.lciDestinationWarehouse.TextSize = new System.Drawing.Size(0, 0);
            this.lciDestinationWarehouse.TextVisible = false;
            // 
            // lciDestinationLocation
            // 
            this.lciDestinationLocation.Control = this.beDestinationLocation;
            this.lciDestinationLocation.Location = new System.Drawing.Point(326, 70);
            this.lciDestinationLocation.Name = "lciDestinationLocation";
            this.lciDestinationLocation.Size = new System.Drawing.Size(327, 24);
            this.lciDestinationLocation.TextSize = new System.Drawing.Size(0, 0);
            this.lciDestinationLocation.TextVisible = false;
            // 
            // lblSourceWarehouse
            // 
            this.lblSourceWarehouse.AllowHotTrack = false;
            this.lblSourceWarehouse.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblSourceWarehouse.AppearanceItemCaption.Options.UseFont = true;
            this.lblSourceWarehouse.Location = new System.Drawing.Point(0, 0);
            this.lblSourceWarehouse.Name = "lblSourceWarehouse";
            this.lblSourceWarehouse.Size = new System.Drawing.Size(326, 23);
            this.lblSourceWarehouse.Text = "Izvorno skladišče:";
            this.lblSourceWarehouse.TextSize = new System.Drawing.Size(147, 19);
            // 
            // lblDestinationWarehouse
            // 
            this.lblDestinationWarehouse.AllowHotTrack = false;
            this.lblDestinationWarehouse.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblDestinationWarehouse.AppearanceItemCaption.Options.UseFont = true;
            this.lblDestinationWarehouse.Location = new System.Drawing.Point(326, 0);
            this.lblDestinationWarehouse.Name = "lblDestinationWarehouse";
            this.lblDestinationWarehouse.Size = new System.Drawing.Size(327, 23);
            this.lblDestinationWarehouse.Text = "Ciljno skladišče:";
            this.lblDestinationWarehouse.TextSize = new System.Drawing.Size(147, 19);
            // 
            // lblClient
            // 
            this.lblClient.AllowHotTrack = false;
            this.lblClient.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblClient.AppearanceItemCaption.Options.UseFont = true;
            this.lblClient.Location = new System.Drawing.Point(0, 47);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(326, 23);
            this.lblClient.Text = "Stranka:";
            this.lblClient.TextSize = new System.Drawing.Size(147, 19);
            // 
            // lblDestinationLocation
            // 
            this.lblDestinationLocation.AllowHotTrack = false;
            this.lblDestinationLocation.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblDestinationLocation.AppearanceItemCaption.Options.UseFont = true;
            this.lblDestinationLocation.Location = new System.Drawing.Point(326, 47);
            this.lblDestinationLocation.Name = "lblDestinationLocation";
            this.lblDestinationLocation.Size = new System.Drawing.Size(327, 23);
            this.lblDestinationLocation.Text = "Ciljna lokacija:";
            this.lblDestinationLocation.TextSize = new System.Drawing.Size(147, 19);
            // 
            // lblFreeField1
            // 
            this.lblFreeField1.AllowHotTrack = false;
            this.lblFreeField1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblFreeField1.AppearanceItemCaption.Options.UseFont = true;
            this.lblFreeField1.Location = new System.Drawing.Point(0, 94);
            this.lblFreeField1.Name = "lblFreeField1";
            this.lblFreeField1.Size = new System.Drawing.Size(653, 23);
            this.lblFreeField1.Text = "Prosto polje 1:";
            this.lblFreeField1.TextSize = new System.Drawing.Size(147, 19);
            // 
            // lblFreeField2
            // 
            this.lblFreeField2.AllowHotTrack = false;
            this.lblFreeField2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblFreeField2.AppearanceItemCaption.Options.UseFont = true;
            this.lblFreeField2.Location = new System.Drawing.Point(0, 141);
            this.lblFreeField2.Name = "lblFreeField2";
            this.lblFreeField2.Size = new System.Drawing.Size(653, 23);
            this.lblFreeField2.Text = "Prosto polje 2:";
            this.lblFreeField2.TextSize = new System.Drawing.Size(147, 19);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 188);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(653, 159);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // wizPagePickingHeadPositions
            // 
            this.wizPagePickingHeadPositions.Controls.Add(this.layoutControl2);
            this.wizPagePickingHeadPositions.Name = "wizPagePickingHeadPositions";
            this.wizPagePickingHeadPositions.Size = new System.Drawing.Size(653, 347);
            this.wizPagePickingHeadPositions.Text = "Urejanje vrstic dokumenta";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.gcPickingPosition);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(653, 347);
            this.layoutControl2.TabIndex = 3;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // gcPickingPosition
            // 
            this.gcPickingPosition.Location = new System.Drawing.Point(12, 12);
            this.gcPickingPosition.MainView = this.gvPickingPosition;
            this.gcPickingPosition.Name = "gcPickingPosition";
            this.gcPickingPosition.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ribeLocation,
            this.ribeProduct});
            this.gcPickingPosition.Size = new System.Drawing.Size(629, 323);
            this.gcPickingPosition.TabIndex = 2;
            this.gcPickingPosition.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickingPosition});
            this.gcPickingPosition.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcPickingPosition_ProcessGridKey);
            // 
            // gvPickingPosition
            // 
            this.gvPickingPosition.GridControl = this.gcPickingPosition;
            this.gvPickingPosition.Name = "gvPickingPosition";
            this.gvPickingPosition.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvPickingPosition.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvPickingPosition.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.EditForm;
            this.gvPickingPosition.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPickingPosition.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingPosition.OptionsSelection.MultiSelect = true;
            this.gvPickingPosition.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPickingPosition.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvPickingPosition.EditFormShowing += new DevExpress.XtraGrid.Views.Grid.EditFormShowingEventHandler(this.gvPickingPosition_EditFormShowing);
            this.gvPickingPosition.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvPickingPosition_PopupMenuShowing);
            this.gvPickingPosition.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvPickingPosition_RowUpdated);
            // 
            // ribeLocation
            // 
            this.ribeLocation.AutoHeight = false;
            this.ribeLocation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribeLocation.Name = "ribeLocation";
            // 
            // ribeProduct
            // 
            this.ribeProduct.AutoHeight = false;
            this.ribeProduct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribeProduct.Name = "ribeProduct";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(653, 347);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcPickingPosition;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(633, 327);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // wizPageCreateDocument
            // 
            this.wizPageCreateDocument.AllowFinish = false;
            this.wizPageCreateDocument.Controls.Add(this.progressPanel);
            this.wizPageCreateDocument.DescriptionText = "";
            this.wizPageCreateDocument.Name = "wizPageCreateDocument";
            this.wizPageCreateDocument.Padding = new System.Windows.Forms.Padding(50);
            this.wizPageCreateDocument.Size = new System.Drawing.Size(653, 347);
            this.wizPageCreateDocument.Text = "Ustvarjanje novega dokumenta";
            this.wizPageCreateDocument.PageInit += new System.EventHandler(this.wizPageCreateDocument_PageInit);
            // 
            // progressPanel
            // 
            this.progressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel.Appearance.Options.UseBackColor = true;
            this.progressPanel.Location = new System.Drawing.Point(53, 53);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(246, 66);
            this.progressPanel.TabIndex = 0;
            this.progressPanel.Text = "progressPanel1";
            // 
            // wizPageFinish
            // 
            this.wizPageFinish.AllowBack = false;
            this.wizPageFinish.AllowCancel = false;
            this.wizPageFinish.AllowNext = false;
            this.wizPageFinish.Controls.Add(this.txtFinish);
            this.wizPageFinish.Name = "wizPageFinish";
            this.wizPageFinish.ProceedText = "";
            this.wizPageFinish.Size = new System.Drawing.Size(653, 347);
            this.wizPageFinish.Tag = "123";
            this.wizPageFinish.Text = "Čestitamo! ";
            this.wizPageFinish.PageCommit += new System.EventHandler(this.wizPageFinish_PageCommit);
            this.wizPageFinish.PageInit += new System.EventHandler(this.wizPageFinish_PageInit);
            // 
            // txtFinish
            // 
            this.txtFinish.Location = new System.Drawing.Point(0, 0);
            this.txtFinish.Multiline = true;
            this.txtFinish.Name = "txtFinish";
            this.txtFinish.Size = new System.Drawing.Size(634, 343);
            this.txtFinish.TabIndex = 0;
            // 
            // pnlBackground
            // 
            this.pnlBackground.Appearance.BackColor = System.Drawing.Color.Black;
            this.pnlBackground.Appearance.Options.UseBackColor = true;
            this.pnlBackground.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlBackground.Controls.Add(this.wizardNewDocument);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBackground.Size = new System.Drawing.Size(700, 520);
            this.pnlBackground.TabIndex = 10;
            // 
            // CreateNewDocument
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 520);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CreateNewDocument";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nova namestitev";
            ((System.ComponentModel.ISupportInitialize)(this.wizardNewDocument)).EndInit();
            this.wizardNewDocument.ResumeLayout(false);
            this.wizPageDocumentsInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectedDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelectedDocuments)).EndInit();
            this.wizPageDocumentType.ResumeLayout(false);
            this.wizPageDocumentType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beErpSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDocumentOrPickingOrder.Properties)).EndInit();
            this.wizPageDocumentHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beSourceWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFreeField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFreeField2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSourceWarehouseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDestinationWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDestinationLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSourceWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDestinationWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDestinationLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFreeField1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFreeField2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.wizPagePickingHeadPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPickingPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.wizPageCreateDocument.ResumeLayout(false);
            this.wizPageFinish.ResumeLayout(false);
            this.wizPageFinish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBackground)).EndInit();
            this.pnlBackground.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardNewDocument;
        private DevExpress.XtraWizard.WizardPage wizPageDocumentsInfo;
        private DevExpress.XtraWizard.CompletionWizardPage wizPageFinish;
        private DevExpress.XtraEditors.PanelControl pnlBackground;
        private DevExpress.XtraGrid.GridControl gcSelectedDocuments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelectedDocuments;
        private DevExpress.XtraEditors.LabelControl lblDocumentOrPickingOrder;
        private DevExpress.XtraEditors.LabelControl lblErpSetting;
        private DevExpress.XtraEditors.ComboBoxEdit cbeType;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.ComboBoxEdit cbeDocumentOrPickingOrder;
        private DevExpress.XtraEditors.ButtonEdit beErpSetting;
        private DevExpress.XtraWizard.WizardPage wizPageDocumentHead;
        private DevExpress.XtraWizard.WizardPage wizPageDocumentType;
        private DevExpress.XtraWizard.WizardPage wizPageCreateDocument;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel;
        private System.Windows.Forms.TextBox txtFinish;
        private DevExpress.XtraWizard.WizardPage wizPagePickingHeadPositions;
        private DevExpress.XtraGrid.GridControl gcPickingPosition;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickingPosition;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribeLocation;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribeProduct;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ButtonEdit beSourceWarehouse;
        private DevExpress.XtraEditors.ButtonEdit beDestinationWarehouse;
        private DevExpress.XtraEditors.ButtonEdit beCustomer;
        private DevExpress.XtraEditors.ButtonEdit beDestinationLocation;
        private DevExpress.XtraEditors.TextEdit teFreeField1;
        private DevExpress.XtraEditors.TextEdit teFreeField2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lciSourceWarehouseBtn;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomerBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem lciDestinationWarehouse;
        private DevExpress.XtraLayout.LayoutControlItem lciDestinationLocation;
        private DevExpress.XtraLayout.SimpleLabelItem lblSourceWarehouse;
        private DevExpress.XtraLayout.SimpleLabelItem lblDestinationWarehouse;
        private DevExpress.XtraLayout.SimpleLabelItem lblClient;
        private DevExpress.XtraLayout.SimpleLabelItem lblDestinationLocation;
        private DevExpress.XtraLayout.SimpleLabelItem lblFreeField1;
        private DevExpress.XtraLayout.SimpleLabelItem lblFreeField2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
