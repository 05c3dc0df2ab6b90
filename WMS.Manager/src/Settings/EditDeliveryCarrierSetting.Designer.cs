namespace WMS.Manager.Settings
{
    partial class EditDeliveryCarrierSetting
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDeliveryCarrierSetting));
            this.tabPnlContent = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.luePackageTypeInternationalMultiple = new DevExpress.XtraEditors.LookUpEdit();
            this.luePackageTypeInternationalSingle = new DevExpress.XtraEditors.LookUpEdit();
            this.luePackageTypeDomesticMultiple = new DevExpress.XtraEditors.LookUpEdit();
            this.luePackageTypeDomesticSingle = new DevExpress.XtraEditors.LookUpEdit();
            this.teCollectionTimeFrom = new DevExpress.XtraEditors.TimeEdit();
            this.teUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblUserData = new DevExpress.XtraEditors.LabelControl();
            this.lueDeliveryCarrier = new DevExpress.XtraEditors.LookUpEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.teUsername = new DevExpress.XtraEditors.TextEdit();
            this.tePassword = new DevExpress.XtraEditors.TextEdit();
            this.teSenderId = new DevExpress.XtraEditors.TextEdit();
            this.teAddress = new DevExpress.XtraEditors.TextEdit();
            this.teCity = new DevExpress.XtraEditors.TextEdit();
            this.tePostalCode = new DevExpress.XtraEditors.TextEdit();
            this.teCountry = new DevExpress.XtraEditors.TextEdit();
            this.teContact = new DevExpress.XtraEditors.TextEdit();
            this.teEmail = new DevExpress.XtraEditors.TextEdit();
            this.tePhone = new DevExpress.XtraEditors.TextEdit();
            this.teSenderName = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryCarrierHeadquarters = new DevExpress.XtraEditors.TextEdit();
            this.teContractId = new DevExpress.XtraEditors.TextEdit();
            this.teBranchId = new DevExpress.XtraEditors.TextEdit();
            this.teMailId = new DevExpress.XtraEditors.TextEdit();
            this.teMinPackageNumber = new DevExpress.XtraEditors.TextEdit();
            this.teMaxPackageNumber = new DevExpress.XtraEditors.TextEdit();
            this.teCurrentPackageNumber = new DevExpress.XtraEditors.TextEdit();
            this.teAccessoryServices = new DevExpress.XtraEditors.TextEdit();
            this.teTypeOfShipment = new DevExpress.XtraEditors.TextEdit();
            this.teCollectionTimeTo = new DevExpress.XtraEditors.TimeEdit();
            this.teAlternateCollectionTimeFrom = new DevExpress.XtraEditors.TimeEdit();
            this.teAlternateCollectionTimeTo = new DevExpress.XtraEditors.TimeEdit();
            this.ceChoosePackagePayerOnAndroid = new DevExpress.XtraEditors.CheckEdit();
            this.cbeChoosePackagePayer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeUpnByDefault = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbePplCzPackageType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPackageTypeDefaultSetting = new DevExpress.XtraEditors.LabelControl();
            this.teUsernameForAuthentication = new DevExpress.XtraEditors.TextEdit();
            this.tePasswordForAuthentication = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryCarrierHeadquartersId = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciUsername = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSenderId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUserData = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPostalCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciContact = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSenderName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeliveryCarrierHeadquarters = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciContractId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBranchId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMailId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMinPackageNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMaxPackageNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCurrentPackageNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAccessoryServices = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeliveryCarrier = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTypeOfShipment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCollectionTimeFrom = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCollectionTimeTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAlternateCollectionTimeFrom = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAlternateCollectionTimeTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciChoosePackagePayerOnAndroid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChoosePackagePayer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpnByDefault = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPplCzPackageType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageTypeDomesticSingle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageTypeDomesticMultiple = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageTypeInternationalSingle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageTypeInternationalMultiple = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageTypeDefaultSetting = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciUsernameForAuthentication = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPasswordForAuthentication = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeliveryCarrierHeadquartersId = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabServices = new DevExpress.XtraTab.XtraTabPage();
            this.gcAdditionalServices = new DevExpress.XtraGrid.GridControl();
            this.gvAdditionalServices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPackageTypes = new DevExpress.XtraTab.XtraTabPage();
            this.gcPackageTypes = new DevExpress.XtraGrid.GridControl();
            this.gvPackageTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.lciUrl1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lciTypeOfShipment1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.teSsccCompanyCode = new DevExpress.XtraEditors.TextEdit();
            this.lciSsccCompanyCode = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.tabPnlContent)).BeginInit();
            this.tabPnlContent.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luePackageTypeInternationalMultiple.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePackageTypeInternationalSingle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePackageTypeDomesticMultiple.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePackageTypeDomesticSingle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCollectionTimeFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDeliveryCarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSenderId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSenderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCarrierHeadquarters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teContractId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBranchId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMinPackageNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMaxPackageNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCurrentPackageNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAccessoryServices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTypeOfShipment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCollectionTimeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAlternateCollectionTimeFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAlternateCollectionTimeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChoosePackagePayerOnAndroid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeChoosePackagePayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeUpnByDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbePplCzPackageType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUsernameForAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePasswordForAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCarrierHeadquartersId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSenderId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSenderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryCarrierHeadquarters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContractId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBranchId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMailId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinPackageNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxPackageNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentPackageNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAccessoryServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypeOfShipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCollectionTimeFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCollectionTimeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlternateCollectionTimeFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlternateCollectionTimeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChoosePackagePayerOnAndroid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChoosePackagePayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpnByDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPplCzPackageType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeDomesticSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeDomesticMultiple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeInternationalSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeInternationalMultiple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeDefaultSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUsernameForAuthentication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordForAuthentication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryCarrierHeadquartersId)).BeginInit();
            this.tabServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAdditionalServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdditionalServices)).BeginInit();
            this.tabPackageTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPackageTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPackageTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUrl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypeOfShipment1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSsccCompanyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSsccCompanyCode)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPnlContent
            // 
            this.tabPnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPnlContent.Location = new System.Drawing.Point(0, 0);
            this.tabPnlContent.Name = "tabPnlContent";
            this.tabPnlContent.SelectedTabPage = this.tabGeneral;
            this.tabPnlContent.Size = new System.Drawing.Size(768, 674);
            this.tabPnlContent.TabIndex = 92;
            this.tabPnlContent.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabServices,
            this.tabPackageTypes});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.layoutControl1);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(766, 649);
            this.tabGeneral.Text = "Osnovni podatki";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.luePackageTypeInternationalMultiple);
            this.layoutControl1.Controls.Add(this.luePackageTypeInternationalSingle);
            this.layoutControl1.Controls.Add(this.luePackageTypeDomesticMultiple);
            this.layoutControl1.Controls.Add(this.luePackageTypeDomesticSingle);
            this.layoutControl1.Controls.Add(this.teCollectionTimeFrom);
            this.layoutControl1.Controls.Add(this.teUrl);
            this.layoutControl1.Controls.Add(this.lblUserData);
            this.layoutControl1.Controls.Add(this.lueDeliveryCarrier);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.teName);
            this.layoutControl1.Controls.Add(this.teUsername);
            this.layoutControl1.Controls.Add(this.tePassword);
            this.layoutControl1.Controls.Add(this.teSenderId);
            this.layoutControl1.Controls.Add(this.teAddress);
            this.layoutControl1.Controls.Add(this.teCity);
            this.layoutControl1.Controls.Add(this.tePostalCode);
            this.layoutControl1.Controls.Add(this.teCountry);
            this.layoutControl1.Controls.Add(this.teContact);
            this.layoutControl1.Controls.Add(this.teEmail);
            this.layoutControl1.Controls.Add(this.tePhone);
            this.layoutControl1.Controls.Add(this.teSenderName);
            this.layoutControl1.Controls.Add(this.teDeliveryCarrierHeadquarters);
            this.layoutControl1.Controls.Add(this.teContractId);
            this.layoutControl1.Controls.Add(this.teBranchId);
            this.layoutControl1.Controls.Add(this.teMailId);
            this.layoutControl1.Controls.Add(this.teMinPackageNumber);
            this.layoutControl1.Controls.Add(this.teMaxPackageNumber);
            this.layoutControl1.Controls.Add(this.teCurrentPackageNumber);
            this.layoutControl1.Controls.Add(this.teAccessoryServices);
            this.layoutControl1.Controls.Add(this.teTypeOfShipment);
            this.layoutControl1.Controls.Add(this.teCollectionTimeTo);
            this.layoutControl1.Controls.Add(this.teAlternateCollectionTimeFrom);
            this.layoutControl1.Controls.Add(this.teAlternateCollectionTimeTo);
            this.layoutControl1.Controls.Add(this.ceChoosePackagePayerOnAndroid);
            this.layoutControl1.Controls.Add(this.cbeChoosePackagePayer);
            this.layoutControl1.Controls.Add(this.cbeUpnByDefault);
            this.layoutControl1.Controls.Add(this.cbePplCzPackageType);
            this.layoutControl1.Controls.Add(this.lblPackageTypeDefaultSetting);
            this.layoutControl1.Controls.Add(this.teUsernameForAuthentication);
            this.layoutControl1.Controls.Add(this.tePasswordForAuthentication);
            this.layoutControl1.Controls.Add(this.teDeliveryCarrierHeadquartersId);
            this.layoutControl1.Controls.Add(this.teSsccCompanyCode);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(55, 147, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(766, 649);
            this.layoutControl1.TabIndex = 9;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // luePackageTypeInternationalMultiple
            // 
            this.luePackageTypeInternationalMultiple.Location = new System.Drawing.Point(186, 821);
            this.luePackageTypeInternationalMultiple.Name = "luePackageTypeInternationalMultiple";
            this.luePackageTypeInternationalMultiple.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePackageTypeInternationalMultiple.Size = new System.Drawing.Size(551, 20);
            this.luePackageTypeInternationalMultiple.StyleController = this.layoutControl1;
            this.luePackageTypeInternationalMultiple.TabIndex = 21;
            // 
            // luePackageTypeInternationalSingle
            // 
            this.luePackageTypeInternationalSingle.Location = new System.Drawing.Point(186, 797);
            this.luePackageTypeInternationalSingle.Name = "luePackageTypeInternationalSingle";
            this.luePackageTypeInternationalSingle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePackageTypeInternationalSingle.Size = new System.Drawing.Size(551, 20);
            this.luePackageTypeInternationalSingle.StyleController = this.layoutControl1;
            this.luePackageTypeInternationalSingle.TabIndex = 20;
            // 
            // luePackageTypeDomesticMultiple
            // 
            this.luePackageTypeDomesticMultiple.Location = new System.Drawing.Point(186, 773);
            this.luePackageTypeDomesticMultiple.Name = "luePackageTypeDomesticMultiple";
            this.luePackageTypeDomesticMultiple.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePackageTypeDomesticMultiple.Size = new System.Drawing.Size(551, 20);
            this.luePackageTypeDomesticMultiple.StyleController = this.layoutControl1;
            this.luePackageTypeDomesticMultiple.TabIndex = 19;
            // 
            // luePackageTypeDomesticSingle
            // 
            this.luePackageTypeDomesticSingle.Location = new System.Drawing.Point(186, 749);
            this.luePackageTypeDomesticSingle.Name = "luePackageTypeDomesticSingle";
            this.luePackageTypeDomesticSingle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePackageTypeDomesticSingle.Size = new System.Drawing.Size(551, 20);
            this.luePackageTypeDomesticSingle.StyleController = this.layoutControl1;
            this.luePackageTypeDomesticSingle.TabIndex = 18;
            // 
            // teCollectionTimeFrom
            // 
            this.teCollectionTimeFrom.EditValue = new System.DateTime(2021, 9, 7, 0, 0, 0, 0);
            this.teCollectionTimeFrom.Location = new System.Drawing.Point(186, 329);
            this.teCollectionTimeFrom.Name = "teCollectionTimeFrom";
            this.teCollectionTimeFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teCollectionTimeFrom.Size = new System.Drawing.Size(551, 20);
            this.teCollectionTimeFrom.StyleController = this.layoutControl1;
            this.teCollectionTimeFrom.TabIndex = 11;
            // 
            // teUrl
            // 
            this.teUrl.Location = new System.Drawing.Point(186, 185);
            this.teUrl.Name = "teUrl";
            this.teUrl.Size = new System.Drawing.Size(551, 20);
            this.teUrl.StyleController = this.layoutControl1;
            this.teUrl.TabIndex = 10;
            // 
            // lblUserData
            // 
            this.lblUserData.Location = new System.Drawing.Point(12, 450);
            this.lblUserData.Name = "lblUserData";
            this.lblUserData.Size = new System.Drawing.Size(95, 13);
            this.lblUserData.StyleController = this.layoutControl1;
            this.lblUserData.TabIndex = 9;
            this.lblUserData.Text = "Podatki uporabnika:";
            // 
            // lueDeliveryCarrier
            // 
            this.lueDeliveryCarrier.Location = new System.Drawing.Point(186, -127);
            this.lueDeliveryCarrier.Name = "lueDeliveryCarrier";
            this.lueDeliveryCarrier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDeliveryCarrier.Properties.NullText = "";
            this.lueDeliveryCarrier.Size = new System.Drawing.Size(551, 20);
            this.lueDeliveryCarrier.StyleController = this.layoutControl1;
            this.lueDeliveryCarrier.TabIndex = 8;
            this.lueDeliveryCarrier.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lueDeliveryCarrier_EditValueChanging);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 855);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(371, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(387, 855);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(350, 22);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(186, -79);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(551, 20);
            this.teName.StyleController = this.layoutControl1;
            this.teName.TabIndex = 1;
            // 
            // teUsername
            // 
            this.teUsername.Location = new System.Drawing.Point(186, -55);
            this.teUsername.Name = "teUsername";
            this.teUsername.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teUsername.Properties.Appearance.Options.UseFont = true;
            this.teUsername.Size = new System.Drawing.Size(551, 20);
            this.teUsername.StyleController = this.layoutControl1;
            this.teUsername.TabIndex = 1;
            // 
            // tePassword
            // 
            this.tePassword.Location = new System.Drawing.Point(186, -31);
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tePassword.Properties.Appearance.Options.UseFont = true;
            this.tePassword.Size = new System.Drawing.Size(551, 20);
            this.tePassword.StyleController = this.layoutControl1;
            this.tePassword.TabIndex = 1;
            // 
            // teSenderId
            // 
            this.teSenderId.Location = new System.Drawing.Point(186, 41);
            this.teSenderId.Name = "teSenderId";
            this.teSenderId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teSenderId.Properties.Appearance.Options.UseFont = true;
            this.teSenderId.Size = new System.Drawing.Size(551, 20);
            this.teSenderId.StyleController = this.layoutControl1;
            this.teSenderId.TabIndex = 1;
            // 
            // teAddress
            // 
            this.teAddress.Location = new System.Drawing.Point(186, 491);
            this.teAddress.Name = "teAddress";
            this.teAddress.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teAddress.Properties.Appearance.Options.UseFont = true;
            this.teAddress.Size = new System.Drawing.Size(551, 20);
            this.teAddress.StyleController = this.layoutControl1;
            this.teAddress.TabIndex = 1;
            // 
            // teCity
            // 
            this.teCity.Location = new System.Drawing.Point(186, 515);
            this.teCity.Name = "teCity";
            this.teCity.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teCity.Properties.Appearance.Options.UseFont = true;
            this.teCity.Size = new System.Drawing.Size(551, 20);
            this.teCity.StyleController = this.layoutControl1;
            this.teCity.TabIndex = 1;
            // 
            // tePostalCode
            // 
            this.tePostalCode.Location = new System.Drawing.Point(186, 539);
            this.tePostalCode.Name = "tePostalCode";
            this.tePostalCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tePostalCode.Properties.Appearance.Options.UseFont = true;
            this.tePostalCode.Size = new System.Drawing.Size(551, 20);
            this.tePostalCode.StyleController = this.layoutControl1;
            this.tePostalCode.TabIndex = 1;
            // 
            // teCountry
            // 
            this.teCountry.Location = new System.Drawing.Point(186, 563);
            this.teCountry.Name = "teCountry";
            this.teCountry.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teCountry.Properties.Appearance.Options.UseFont = true;
            this.teCountry.Properties.NullText = "SI, HR, AT,...";
            this.teCountry.Size = new System.Drawing.Size(551, 20);
            this.teCountry.StyleController = this.layoutControl1;
            this.teCountry.TabIndex = 1;
            // 
            // teContact
            // 
            this.teContact.Location = new System.Drawing.Point(186, 587);
            this.teContact.Name = "teContact";
            this.teContact.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teContact.Properties.Appearance.Options.UseFont = true;
            this.teContact.Size = new System.Drawing.Size(551, 20);
            this.teContact.StyleController = this.layoutControl1;
            this.teContact.TabIndex = 1;
            // 
            // teEmail
            // 
            this.teEmail.Location = new System.Drawing.Point(186, 611);
            this.teEmail.Name = "teEmail";
            this.teEmail.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teEmail.Properties.Appearance.Options.UseFont = true;
            this.teEmail.Size = new System.Drawing.Size(551, 20);
            this.teEmail.StyleController = this.layoutControl1;
            this.teEmail.TabIndex = 1;
            // 
            // tePhone
            // 
            this.tePhone.Location = new System.Drawing.Point(186, 635);
            this.tePhone.Name = "tePhone";
            this.tePhone.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tePhone.Properties.Appearance.Options.UseFont = true;
            this.tePhone.Size = new System.Drawing.Size(551, 20);
            this.tePhone.StyleController = this.layoutControl1;
            this.tePhone.TabIndex = 1;
            // 
            // teSenderName
            // 
            this.teSenderName.Location = new System.Drawing.Point(186, 467);
            this.teSenderName.Name = "teSenderName";
            this.teSenderName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teSenderName.Properties.Appearance.Options.UseFont = true;
            this.teSenderName.Size = new System.Drawing.Size(551, 20);
            this.teSenderName.StyleController = this.layoutControl1;
            this.teSenderName.TabIndex = 1;
            // 
            // teDeliveryCarrierHeadquarters
            // 
            this.teDeliveryCarrierHeadquarters.Location = new System.Drawing.Point(186, 161);
            this.teDeliveryCarrierHeadquarters.Name = "teDeliveryCarrierHeadquarters";
            this.teDeliveryCarrierHeadquarters.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teDeliveryCarrierHeadquarters.Properties.Appearance.Options.UseFont = true;
            this.teDeliveryCarrierHeadquarters.Size = new System.Drawing.Size(551, 20);
            this.teDeliveryCarrierHeadquarters.StyleController = this.layoutControl1;
            this.teDeliveryCarrierHeadquarters.TabIndex = 1;
            // 
            // teContractId
            // 
            this.teContractId.Location = new System.Drawing.Point(186, 65);
            this.teContractId.Name = "teContractId";
            this.teContractId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teContractId.Properties.Appearance.Options.UseFont = true;
            this.teContractId.Size = new System.Drawing.Size(551, 20);
            this.teContractId.StyleController = this.layoutControl1;
            this.teContractId.TabIndex = 1;
            // 
            // teBranchId
            // 
            this.teBranchId.Location = new System.Drawing.Point(186, 89);
            this.teBranchId.Name = "teBranchId";
            this.teBranchId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teBranchId.Properties.Appearance.Options.UseFont = true;
            this.teBranchId.Size = new System.Drawing.Size(551, 20);
            this.teBranchId.StyleController = this.layoutControl1;
            this.teBranchId.TabIndex = 1;
            // 
            // teMailId
            // 
            this.teMailId.Location = new System.Drawing.Point(186, 113);
            this.teMailId.Name = "teMailId";
            this.teMailId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teMailId.Properties.Appearance.Options.UseFont = true;
            this.teMailId.Size = new System.Drawing.Size(551, 20);
            this.teMailId.StyleController = this.layoutControl1;
            this.teMailId.TabIndex = 1;
            // 
            // teMinPackageNumber
            // 
            this.teMinPackageNumber.Location = new System.Drawing.Point(186, 209);
            this.teMinPackageNumber.Name = "teMinPackageNumber";
            this.teMinPackageNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teMinPackageNumber.Properties.Appearance.Options.UseFont = true;
            this.teMinPackageNumber.Size = new System.Drawing.Size(551, 20);
            this.teMinPackageNumber.StyleController = this.layoutControl1;
            this.teMinPackageNumber.TabIndex = 1;
            // 
            // teMaxPackageNumber
            // 
            this.teMaxPackageNumber.Location = new System.Drawing.Point(186, 233);
            this.teMaxPackageNumber.Name = "teMaxPackageNumber";
            this.teMaxPackageNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teMaxPackageNumber.Properties.Appearance.Options.UseFont = true;
            this.teMaxPackageNumber.Size = new System.Drawing.Size(551, 20);
            this.teMaxPackageNumber.StyleController = this.layoutControl1;
            this.teMaxPackageNumber.TabIndex = 1;
            // 
            // teCurrentPackageNumber
            // 
            this.teCurrentPackageNumber.Location = new System.Drawing.Point(186, 257);
            this.teCurrentPackageNumber.Name = "teCurrentPackageNumber";
            this.teCurrentPackageNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teCurrentPackageNumber.Properties.Appearance.Options.UseFont = true;
            this.teCurrentPackageNumber.Properties.ReadOnly = true;
            this.teCurrentPackageNumber.Size = new System.Drawing.Size(551, 20);
            this.teCurrentPackageNumber.StyleController = this.layoutControl1;
            this.teCurrentPackageNumber.TabIndex = 1;
            // 
            // teAccessoryServices
            // 
            this.teAccessoryServices.Location = new System.Drawing.Point(186, 281);
            this.teAccessoryServices.Name = "teAccessoryServices";
            this.teAccessoryServices.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teAccessoryServices.Properties.Appearance.Options.UseFont = true;
            this.teAccessoryServices.Size = new System.Drawing.Size(551, 20);
            this.teAccessoryServices.StyleController = this.layoutControl1;
            this.teAccessoryServices.TabIndex = 1;
            // 
            // teTypeOfShipment
            // 
            this.teTypeOfShipment.Location = new System.Drawing.Point(186, 305);
            this.teTypeOfShipment.Name = "teTypeOfShipment";
            this.teTypeOfShipment.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teTypeOfShipment.Properties.Appearance.Options.UseFont = true;
            this.teTypeOfShipment.Size = new System.Drawing.Size(551, 20);
            this.teTypeOfShipment.StyleController = this.layoutControl1;
            this.teTypeOfShipment.TabIndex = 1;
            // 
            // teCollectionTimeTo
            // 
            this.teCollectionTimeTo.EditValue = new System.DateTime(2021, 9, 7, 0, 0, 0, 0);
            this.teCollectionTimeTo.Location = new System.Drawing.Point(186, 353);
            this.teCollectionTimeTo.Name = "teCollectionTimeTo";
            this.teCollectionTimeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teCollectionTimeTo.Size = new System.Drawing.Size(551, 20);
            this.teCollectionTimeTo.StyleController = this.layoutControl1;
            this.teCollectionTimeTo.TabIndex = 11;
            // 
            // teAlternateCollectionTimeFrom
            // 
            this.teAlternateCollectionTimeFrom.EditValue = new System.DateTime(2021, 9, 7, 0, 0, 0, 0);
            this.teAlternateCollectionTimeFrom.Location = new System.Drawing.Point(186, 377);
            this.teAlternateCollectionTimeFrom.Name = "teAlternateCollectionTimeFrom";
            this.teAlternateCollectionTimeFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teAlternateCollectionTimeFrom.Size = new System.Drawing.Size(551, 20);
            this.teAlternateCollectionTimeFrom.StyleController = this.layoutControl1;
            this.teAlternateCollectionTimeFrom.TabIndex = 11;
            // 
            // teAlternateCollectionTimeTo
            // 
            this.teAlternateCollectionTimeTo.EditValue = new System.DateTime(2021, 9, 7, 0, 0, 0, 0);
            this.teAlternateCollectionTimeTo.Location = new System.Drawing.Point(186, 401);
            this.teAlternateCollectionTimeTo.Name = "teAlternateCollectionTimeTo";
            this.teAlternateCollectionTimeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teAlternateCollectionTimeTo.Size = new System.Drawing.Size(551, 20);
            this.teAlternateCollectionTimeTo.StyleController = this.layoutControl1;
            this.teAlternateCollectionTimeTo.TabIndex = 11;
            // 
            // ceChoosePackagePayerOnAndroid
            // 
            this.ceChoosePackagePayerOnAndroid.EditValue = true;
            this.ceChoosePackagePayerOnAndroid.Location = new System.Drawing.Point(12, 707);
            this.ceChoosePackagePayerOnAndroid.Name = "ceChoosePackagePayerOnAndroid";
            this.ceChoosePackagePayerOnAndroid.Properties.Caption = "Določi plačnika pošiljke na dlančniku";
            this.ceChoosePackagePayerOnAndroid.Size = new System.Drawing.Size(725, 20);
            this.ceChoosePackagePayerOnAndroid.StyleController = this.layoutControl1;
            this.ceChoosePackagePayerOnAndroid.TabIndex = 12;
            // 
            // cbeChoosePackagePayer
            // 
            this.cbeChoosePackagePayer.Location = new System.Drawing.Point(186, 659);
            this.cbeChoosePackagePayer.Name = "cbeChoosePackagePayer";
            this.cbeChoosePackagePayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeChoosePackagePayer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeChoosePackagePayer.Size = new System.Drawing.Size(551, 20);
            this.cbeChoosePackagePayer.StyleController = this.layoutControl1;
            this.cbeChoosePackagePayer.TabIndex = 13;
            // 
            // cbeUpnByDefault
            // 
            this.cbeUpnByDefault.Location = new System.Drawing.Point(186, 683);
            this.cbeUpnByDefault.Name = "cbeUpnByDefault";
            this.cbeUpnByDefault.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeUpnByDefault.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeUpnByDefault.Size = new System.Drawing.Size(551, 20);
            this.cbeUpnByDefault.StyleController = this.layoutControl1;
            this.cbeUpnByDefault.TabIndex = 13;
            // 
            // cbePplCzPackageType
            // 
            this.cbePplCzPackageType.Location = new System.Drawing.Point(186, -103);
            this.cbePplCzPackageType.Name = "cbePplCzPackageType";
            this.cbePplCzPackageType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePplCzPackageType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbePplCzPackageType.Size = new System.Drawing.Size(551, 20);
            this.cbePplCzPackageType.StyleController = this.layoutControl1;
            this.cbePplCzPackageType.TabIndex = 13;
            // 
            // lblPackageTypeDefaultSetting
            // 
            this.lblPackageTypeDefaultSetting.Location = new System.Drawing.Point(12, 732);
            this.lblPackageTypeDefaultSetting.Name = "lblPackageTypeDefaultSetting";
            this.lblPackageTypeDefaultSetting.Size = new System.Drawing.Size(81, 13);
            this.lblPackageTypeDefaultSetting.StyleController = this.layoutControl1;
            this.lblPackageTypeDefaultSetting.TabIndex = 9;
            this.lblPackageTypeDefaultSetting.Text = "Vrsta pošiljke za:";
            // 
            // teUsernameForAuthentication
            // 
            this.teUsernameForAuthentication.Location = new System.Drawing.Point(186, -7);
            this.teUsernameForAuthentication.Name = "teUsernameForAuthentication";
            this.teUsernameForAuthentication.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teUsernameForAuthentication.Properties.Appearance.Options.UseFont = true;
            this.teUsernameForAuthentication.Size = new System.Drawing.Size(551, 20);
            this.teUsernameForAuthentication.StyleController = this.layoutControl1;
            this.teUsernameForAuthentication.TabIndex = 1;
            // 
            // tePasswordForAuthentication
            // 
            this.tePasswordForAuthentication.Location = new System.Drawing.Point(186, 17);
            this.tePasswordForAuthentication.Name = "tePasswordForAuthentication";
            this.tePasswordForAuthentication.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tePasswordForAuthentication.Properties.Appearance.Options.UseFont = true;
            this.tePasswordForAuthentication.Size = new System.Drawing.Size(551, 20);
            this.tePasswordForAuthentication.StyleController = this.layoutControl1;
            this.tePasswordForAuthentication.TabIndex = 1;
            // 
            // teDeliveryCarrierHeadquartersId
            // 
            this.teDeliveryCarrierHeadquartersId.Location = new System.Drawing.Point(186, 137);
            this.teDeliveryCarrierHeadquartersId.Name = "teDeliveryCarrierHeadquartersId";
            this.teDeliveryCarrierHeadquartersId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teDeliveryCarrierHeadquartersId.Properties.Appearance.Options.UseFont = true;
            this.teDeliveryCarrierHeadquartersId.Size = new System.Drawing.Size(551, 20);
            this.teDeliveryCarrierHeadquartersId.StyleController = this.layoutControl1;
            this.teDeliveryCarrierHeadquartersId.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciName,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.lciUsername,
            this.lciPassword,
            this.lciSenderId,
            this.lciUserData,
            this.lciAddress,
            this.lciCity,
            this.lciPostalCode,
            this.lciCountry,
            this.lciContact,
            this.lciEmail,
            this.lciPhone,
            this.lciSenderName,
            this.lciDeliveryCarrierHeadquarters,
            this.lciContractId,
            this.lciBranchId,
            this.lciMailId,
            this.lciMinPackageNumber,
            this.lciMaxPackageNumber,
            this.lciCurrentPackageNumber,
            this.lciAccessoryServices,
            this.lciDeliveryCarrier,
            this.lciTypeOfShipment,
            this.lciUrl,
            this.lciCollectionTimeFrom,
            this.lciCollectionTimeTo,
            this.lciAlternateCollectionTimeFrom,
            this.lciAlternateCollectionTimeTo,
            this.simpleSeparator1,
            this.lciChoosePackagePayerOnAndroid,
            this.lciChoosePackagePayer,
            this.lciUpnByDefault,
            this.lciPplCzPackageType,
            this.lciPackageTypeDomesticSingle,
            this.lciPackageTypeDomesticMultiple,
            this.lciPackageTypeInternationalSingle,
            this.lciPackageTypeInternationalMultiple,
            this.lciPackageTypeDefaultSetting,
            this.simpleSeparator2,
            this.lciUsernameForAuthentication,
            this.lciPasswordForAuthentication,
            this.lciDeliveryCarrierHeadquartersId,
            this.lciSsccCompanyCode});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(749, 1028);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciName
            // 
            this.lciName.Control = this.teName;
            this.lciName.Location = new System.Drawing.Point(0, 48);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(729, 24);
            this.lciName.Text = "Naziv";
            this.lciName.TextSize = new System.Drawing.Size(162, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnCancel;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 982);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(375, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnSave;
            this.layoutControlItem7.Location = new System.Drawing.Point(375, 982);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(354, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 972);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(729, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciUsername
            // 
            this.lciUsername.Control = this.teUsername;
            this.lciUsername.CustomizationFormText = "Tiskalnik";
            this.lciUsername.Location = new System.Drawing.Point(0, 72);
            this.lciUsername.Name = "lciUsername";
            this.lciUsername.Size = new System.Drawing.Size(729, 24);
            this.lciUsername.Text = "Uporabnik";
            this.lciUsername.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciPassword
            // 
            this.lciPassword.Control = this.tePassword;
            this.lciPassword.CustomizationFormText = "Tiskalnik";
            this.lciPassword.Location = new System.Drawing.Point(0, 96);
            this.lciPassword.Name = "lciPassword";
            this.lciPassword.Size = new System.Drawing.Size(729, 24);
            this.lciPassword.Text = "Geslo";
            this.lciPassword.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciSenderId
            // 
            this.lciSenderId.Control = this.teSenderId;
            this.lciSenderId.CustomizationFormText = "Tiskalnik";
            this.lciSenderId.Location = new System.Drawing.Point(0, 168);
            this.lciSenderId.Name = "lciSenderId";
            this.lciSenderId.Size = new System.Drawing.Size(729, 24);
            this.lciSenderId.Text = "ID pošiljatelja";
            this.lciSenderId.TextSize = new System.Drawing.Size(162, 13);
            this.lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciUserData
            // 
            this.lciUserData.Control = this.lblUserData;
            this.lciUserData.Location = new System.Drawing.Point(0, 577);
            this.lciUserData.Name = "lciUserData";
            this.lciUserData.Size = new System.Drawing.Size(729, 17);
            this.lciUserData.Text = "Podatki uporabnika:";
            this.lciUserData.TextSize = new System.Drawing.Size(0, 0);
            this.lciUserData.TextVisible = false;
            // 
            // lciAddress
            // 
            this.lciAddress.Control = this.teAddress;
            this.lciAddress.CustomizationFormText = "Tiskalnik";
            this.lciAddress.Location = new System.Drawing.Point(0, 618);
            this.lciAddress.Name = "lciAddress";
            this.lciAddress.Size = new System.Drawing.Size(729, 24);
            this.lciAddress.Text = "Naslov";
            this.lciAddress.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciCity
            // 
            this.lciCity.Control = this.teCity;
            this.lciCity.CustomizationFormText = "Tiskalnik";
            this.lciCity.Location = new System.Drawing.Point(0, 642);
            this.lciCity.Name = "lciCity";
            this.lciCity.Size = new System.Drawing.Size(729, 24);
            this.lciCity.Text = "Mesto";
            this.lciCity.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciPostalCode
            // 
            this.lciPostalCode.Control = this.tePostalCode;
            this.lciPostalCode.CustomizationFormText = "Tiskalnik";
            this.lciPostalCode.Location = new System.Drawing.Point(0, 666);
            this.lciPostalCode.Name = "lciPostalCode";
            this.lciPostalCode.Size = new System.Drawing.Size(729, 24);
            this.lciPostalCode.Text = "Poštna št.";
            this.lciPostalCode.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciCountry
            // 
            this.lciCountry.Control = this.teCountry;
            this.lciCountry.CustomizationFormText = "Tiskalnik";
            this.lciCountry.Location = new System.Drawing.Point(0, 690);
            this.lciCountry.Name = "lciCountry";
            this.lciCountry.Size = new System.Drawing.Size(729, 24);
            this.lciCountry.Text = "Država";
            this.lciCountry.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciContact
            // 
            this.lciContact.Control = this.teContact;
            this.lciContact.CustomizationFormText = "Tiskalnik";
            this.lciContact.Location = new System.Drawing.Point(0, 714);
            this.lciContact.Name = "lciContact";
            this.lciContact.Size = new System.Drawing.Size(729, 24);
            this.lciContact.Text = "Kontakt";
            this.lciContact.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciEmail
            // 
            this.lciEmail.Control = this.teEmail;
            this.lciEmail.CustomizationFormText = "Tiskalnik";
            this.lciEmail.Location = new System.Drawing.Point(0, 738);
            this.lciEmail.Name = "lciEmail";
            this.lciEmail.Size = new System.Drawing.Size(729, 24);
            this.lciEmail.Text = "E-mail";
            this.lciEmail.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciPhone
            // 
            this.lciPhone.Control = this.tePhone;
            this.lciPhone.CustomizationFormText = "Tiskalnik";
            this.lciPhone.Location = new System.Drawing.Point(0, 762);
            this.lciPhone.Name = "lciPhone";
            this.lciPhone.Size = new System.Drawing.Size(729, 24);
            this.lciPhone.Text = "Telefon";
            this.lciPhone.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciSenderName
            // 
            this.lciSenderName.Control = this.teSenderName;
            this.lciSenderName.CustomizationFormText = "Tiskalnik";
            this.lciSenderName.Location = new System.Drawing.Point(0, 594);
            this.lciSenderName.Name = "lciSenderName";
            this.lciSenderName.Size = new System.Drawing.Size(729, 24);
            this.lciSenderName.Text = "Naziv pošiljatelja";
            this.lciSenderName.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciDeliveryCarrierHeadquarters
            // 
            this.lciDeliveryCarrierHeadquarters.Control = this.teDeliveryCarrierHeadquarters;
            this.lciDeliveryCarrierHeadquarters.CustomizationFormText = "Tiskalnik";
            this.lciDeliveryCarrierHeadquarters.Location = new System.Drawing.Point(0, 288);
            this.lciDeliveryCarrierHeadquarters.Name = "lciDeliveryCarrierHeadquarters";
            this.lciDeliveryCarrierHeadquarters.Size = new System.Drawing.Size(729, 24);
            this.lciDeliveryCarrierHeadquarters.Text = "Sedež dost. sl.";
            this.lciDeliveryCarrierHeadquarters.TextSize = new System.Drawing.Size(162, 13);
            this.lciDeliveryCarrierHeadquarters.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciContractId
            // 
            this.lciContractId.Control = this.teContractId;
            this.lciContractId.CustomizationFormText = "Tiskalnik";
            this.lciContractId.Location = new System.Drawing.Point(0, 192);
            this.lciContractId.Name = "lciContractId";
            this.lciContractId.Size = new System.Drawing.Size(729, 24);
            this.lciContractId.Text = "ID pogodbe";
            this.lciContractId.TextSize = new System.Drawing.Size(162, 13);
            this.lciContractId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciBranchId
            // 
            this.lciBranchId.Control = this.teBranchId;
            this.lciBranchId.CustomizationFormText = "Tiskalnik";
            this.lciBranchId.Location = new System.Drawing.Point(0, 216);
            this.lciBranchId.Name = "lciBranchId";
            this.lciBranchId.Size = new System.Drawing.Size(729, 24);
            this.lciBranchId.Text = "ID podružnice";
            this.lciBranchId.TextSize = new System.Drawing.Size(162, 13);
            this.lciBranchId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciMailId
            // 
            this.lciMailId.Control = this.teMailId;
            this.lciMailId.CustomizationFormText = "Tiskalnik";
            this.lciMailId.Location = new System.Drawing.Point(0, 240);
            this.lciMailId.Name = "lciMailId";
            this.lciMailId.Size = new System.Drawing.Size(729, 24);
            this.lciMailId.Text = "ID pošte";
            this.lciMailId.TextSize = new System.Drawing.Size(162, 13);
            this.lciMailId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciMinPackageNumber
            // 
            this.lciMinPackageNumber.Control = this.teMinPackageNumber;
            this.lciMinPackageNumber.CustomizationFormText = "Tiskalnik";
            this.lciMinPackageNumber.Location = new System.Drawing.Point(0, 336);
            this.lciMinPackageNumber.Name = "lciMinPackageNumber";
            this.lciMinPackageNumber.Size = new System.Drawing.Size(729, 24);
            this.lciMinPackageNumber.Text = "Min št. paketa";
            this.lciMinPackageNumber.TextSize = new System.Drawing.Size(162, 13);
            this.lciMinPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciMaxPackageNumber
            // 
            this.lciMaxPackageNumber.Control = this.teMaxPackageNumber;
            this.lciMaxPackageNumber.CustomizationFormText = "Tiskalnik";
            this.lciMaxPackageNumber.Location = new System.Drawing.Point(0, 360);
            this.lciMaxPackageNumber.Name = "lciMaxPackageNumber";
            this.lciMaxPackageNumber.Size = new System.Drawing.Size(729, 24);
            this.lciMaxPackageNumber.Text = "Max št. paketa";
            this.lciMaxPackageNumber.TextSize = new System.Drawing.Size(162, 13);
            this.lciMaxPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciCurrentPackageNumber
            // 
            this.lciCurrentPackageNumber.Control = this.teCurrentPackageNumber;
            this.lciCurrentPackageNumber.CustomizationFormText = "Tiskalnik";
            this.lciCurrentPackageNumber.Location = new System.Drawing.Point(0, 384);
            this.lciCurrentPackageNumber.Name = "lciCurrentPackageNumber";
            this.lciCurrentPackageNumber.Size = new System.Drawing.Size(729, 24);
            this.lciCurrentPackageNumber.Text = "Trenutna št. paketa";
            this.lciCurrentPackageNumber.TextSize = new System.Drawing.Size(162, 13);
            this.lciCurrentPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciAccessoryServices
            // 
            this.lciAccessoryServices.Control = this.teAccessoryServices;
            this.lciAccessoryServices.CustomizationFormText = "Tiskalnik";
            this.lciAccessoryServices.Location = new System.Drawing.Point(0, 408);
            this.lciAccessoryServices.Name = "lciAccessoryServices";
            this.lciAccessoryServices.Size = new System.Drawing.Size(729, 24);
            this.lciAccessoryServices.Text = "Dodatne storitve";
            this.lciAccessoryServices.TextSize = new System.Drawing.Size(162, 13);
            this.lciAccessoryServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciDeliveryCarrier
            // 
            this.lciDeliveryCarrier.Control = this.lueDeliveryCarrier;
            this.lciDeliveryCarrier.CustomizationFormText = "lciDeliveryCarrier";
            this.lciDeliveryCarrier.Location = new System.Drawing.Point(0, 0);
            this.lciDeliveryCarrier.Name = "lciDeliveryCarrier";
            this.lciDeliveryCarrier.Size = new System.Drawing.Size(729, 24);
            this.lciDeliveryCarrier.Text = "Dostavna služba";
            this.lciDeliveryCarrier.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciTypeOfShipment
            // 
            this.lciTypeOfShipment.Control = this.teTypeOfShipment;
            this.lciTypeOfShipment.CustomizationFormText = "Tiskalnik";
            this.lciTypeOfShipment.Location = new System.Drawing.Point(0, 432);
            this.lciTypeOfShipment.Name = "lciTypeOfShipment";
            this.lciTypeOfShipment.Size = new System.Drawing.Size(729, 24);
            this.lciTypeOfShipment.Text = "Vrsta pošiljke";
            this.lciTypeOfShipment.TextSize = new System.Drawing.Size(162, 13);
            this.lciTypeOfShipment.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciUrl
            // 
            this.lciUrl.Control = this.teUrl;
            this.lciUrl.Location = new System.Drawing.Point(0, 312);
            this.lciUrl.Name = "lciUrl";
            this.lciUrl.Size = new System.Drawing.Size(729, 24);
            this.lciUrl.Text = "API URL";
            this.lciUrl.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciCollectionTimeFrom
            // 
            this.lciCollectionTimeFrom.Control = this.teCollectionTimeFrom;
            this.lciCollectionTimeFrom.Location = new System.Drawing.Point(0, 456);
            this.lciCollectionTimeFrom.Name = "lciCollectionTimeFrom";
            this.lciCollectionTimeFrom.Size = new System.Drawing.Size(729, 24);
            this.lciCollectionTimeFrom.Text = "Čas prevzema od";
            this.lciCollectionTimeFrom.TextSize = new System.Drawing.Size(162, 13);
            this.lciCollectionTimeFrom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciCollectionTimeTo
            // 
            this.lciCollectionTimeTo.Control = this.teCollectionTimeTo;
            this.lciCollectionTimeTo.CustomizationFormText = "Čas prevzema pošiljke od";
            this.lciCollectionTimeTo.Location = new System.Drawing.Point(0, 480);
            this.lciCollectionTimeTo.Name = "lciCollectionTimeTo";
            this.lciCollectionTimeTo.Size = new System.Drawing.Size(729, 24);
            this.lciCollectionTimeTo.Text = "Čas prevzema do";
            this.lciCollectionTimeTo.TextSize = new System.Drawing.Size(162, 13);
            this.lciCollectionTimeTo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciAlternateCollectionTimeFrom
            // 
            this.lciAlternateCollectionTimeFrom.Control = this.teAlternateCollectionTimeFrom;
            this.lciAlternateCollectionTimeFrom.CustomizationFormText = "Čas prevzema od";
            this.lciAlternateCollectionTimeFrom.Location = new System.Drawing.Point(0, 504);
            this.lciAlternateCollectionTimeFrom.Name = "lciAlternateCollectionTimeFrom";
            this.lciAlternateCollectionTimeFrom.Size = new System.Drawing.Size(729, 24);
            this.lciAlternateCollectionTimeFrom.Text = "Alternativni čas prevzema od";
            this.lciAlternateCollectionTimeFrom.TextSize = new System.Drawing.Size(162, 13);
            this.lciAlternateCollectionTimeFrom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciAlternateCollectionTimeTo
            // 
            this.lciAlternateCollectionTimeTo.Control = this.teAlternateCollectionTimeTo;
            this.lciAlternateCollectionTimeTo.CustomizationFormText = "Čas prevzema pošiljke od";
            this.lciAlternateCollectionTimeTo.Location = new System.Drawing.Point(0, 528);
            this.lciAlternateCollectionTimeTo.Name = "lciAlternateCollectionTimeTo";
            this.lciAlternateCollectionTimeTo.Size = new System.Drawing.Size(729, 24);
            this.lciAlternateCollectionTimeTo.Text = "Alternativni čas prevzema do";
            this.lciAlternateCollectionTimeTo.TextSize = new System.Drawing.Size(162, 13);
            this.lciAlternateCollectionTimeTo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 576);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(729, 1);
            // 
            // lciChoosePackagePayerOnAndroid
            // 
            this.lciChoosePackagePayerOnAndroid.Control = this.ceChoosePackagePayerOnAndroid;
            this.lciChoosePackagePayerOnAndroid.Location = new System.Drawing.Point(0, 834);
            this.lciChoosePackagePayerOnAndroid.Name = "lciChoosePackagePayerOnAndroid";
            this.lciChoosePackagePayerOnAndroid.Size = new System.Drawing.Size(729, 24);
            this.lciChoosePackagePayerOnAndroid.TextSize = new System.Drawing.Size(0, 0);
            this.lciChoosePackagePayerOnAndroid.TextVisible = false;
            this.lciChoosePackagePayerOnAndroid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciChoosePackagePayer
            // 
            this.lciChoosePackagePayer.Control = this.cbeChoosePackagePayer;
            this.lciChoosePackagePayer.Location = new System.Drawing.Point(0, 786);
            this.lciChoosePackagePayer.Name = "lciChoosePackagePayer";
            this.lciChoosePackagePayer.Size = new System.Drawing.Size(729, 24);
            this.lciChoosePackagePayer.Text = "Izberite plačnika pošiljke";
            this.lciChoosePackagePayer.TextSize = new System.Drawing.Size(162, 13);
            this.lciChoosePackagePayer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciUpnByDefault
            // 
            this.lciUpnByDefault.Control = this.cbeUpnByDefault;
            this.lciUpnByDefault.CustomizationFormText = "Izberite plačnika pošiljke";
            this.lciUpnByDefault.Location = new System.Drawing.Point(0, 810);
            this.lciUpnByDefault.Name = "lciUpnByDefault";
            this.lciUpnByDefault.Size = new System.Drawing.Size(729, 24);
            this.lciUpnByDefault.Text = "Privzeta vrednost plačila z UPN: ";
            this.lciUpnByDefault.TextSize = new System.Drawing.Size(162, 13);
            this.lciUpnByDefault.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciPplCzPackageType
            // 
            this.lciPplCzPackageType.Control = this.cbePplCzPackageType;
            this.lciPplCzPackageType.CustomizationFormText = "Izberite plačnika pošiljke";
            this.lciPplCzPackageType.Location = new System.Drawing.Point(0, 24);
            this.lciPplCzPackageType.Name = "lciPplCzPackageType";
            this.lciPplCzPackageType.Size = new System.Drawing.Size(729, 24);
            this.lciPplCzPackageType.Text = "Vrsta pošiljke:";
            this.lciPplCzPackageType.TextSize = new System.Drawing.Size(162, 13);
            this.lciPplCzPackageType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciPackageTypeDomesticSingle
            // 
            this.lciPackageTypeDomesticSingle.Control = this.luePackageTypeDomesticSingle;
            this.lciPackageTypeDomesticSingle.Location = new System.Drawing.Point(0, 876);
            this.lciPackageTypeDomesticSingle.Name = "lciPackageTypeDomesticSingle";
            this.lciPackageTypeDomesticSingle.Size = new System.Drawing.Size(729, 24);
            this.lciPackageTypeDomesticSingle.Text = "Vrsta po. za 1 domači paket";
            this.lciPackageTypeDomesticSingle.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciPackageTypeDomesticMultiple
            // 
            this.lciPackageTypeDomesticMultiple.Control = this.luePackageTypeDomesticMultiple;
            this.lciPackageTypeDomesticMultiple.Location = new System.Drawing.Point(0, 900);
            this.lciPackageTypeDomesticMultiple.Name = "lciPackageTypeDomesticMultiple";
            this.lciPackageTypeDomesticMultiple.Size = new System.Drawing.Size(729, 24);
            this.lciPackageTypeDomesticMultiple.Text = "Vrsta po. za več domačih paketov";
            this.lciPackageTypeDomesticMultiple.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciPackageTypeInternationalSingle
            // 
            this.lciPackageTypeInternationalSingle.Control = this.luePackageTypeInternationalSingle;
            this.lciPackageTypeInternationalSingle.Location = new System.Drawing.Point(0, 924);
            this.lciPackageTypeInternationalSingle.Name = "lciPackageTypeInternationalSingle";
            this.lciPackageTypeInternationalSingle.Size = new System.Drawing.Size(729, 24);
            this.lciPackageTypeInternationalSingle.Text = "Vrsta po. za 1 int. paket";
            this.lciPackageTypeInternationalSingle.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciPackageTypeInternationalMultiple
            // 
            this.lciPackageTypeInternationalMultiple.Control = this.luePackageTypeInternationalMultiple;
            this.lciPackageTypeInternationalMultiple.Location = new System.Drawing.Point(0, 948);
            this.lciPackageTypeInternationalMultiple.Name = "lciPackageTypeInternationalMultiple";
            this.lciPackageTypeInternationalMultiple.Size = new System.Drawing.Size(729, 24);
            this.lciPackageTypeInternationalMultiple.Text = "Vrsta po. za več int. paketov";
            this.lciPackageTypeInternationalMultiple.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciPackageTypeDefaultSetting
            // 
            this.lciPackageTypeDefaultSetting.Control = this.lblPackageTypeDefaultSetting;
            this.lciPackageTypeDefaultSetting.CustomizationFormText = "Podatki uporabnika:";
            this.lciPackageTypeDefaultSetting.Location = new System.Drawing.Point(0, 859);
            this.lciPackageTypeDefaultSetting.Name = "lciPackageTypeDefaultSetting";
            this.lciPackageTypeDefaultSetting.Size = new System.Drawing.Size(729, 17);
            this.lciPackageTypeDefaultSetting.TextSize = new System.Drawing.Size(0, 0);
            this.lciPackageTypeDefaultSetting.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 858);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(729, 1);
            this.simpleSeparator2.Text = "simpleSeparator1";
            // 
            // lciUsernameForAuthentication
            // 
            this.lciUsernameForAuthentication.Control = this.teUsernameForAuthentication;
            this.lciUsernameForAuthentication.CustomizationFormText = "Tiskalnik";
            this.lciUsernameForAuthentication.Location = new System.Drawing.Point(0, 120);
            this.lciUsernameForAuthentication.Name = "lciUsernameForAuthentication";
            this.lciUsernameForAuthentication.Size = new System.Drawing.Size(729, 24);
            this.lciUsernameForAuthentication.Text = "Uporabnik za avtentikacijo";
            this.lciUsernameForAuthentication.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciPasswordForAuthentication
            // 
            this.lciPasswordForAuthentication.Control = this.tePasswordForAuthentication;
            this.lciPasswordForAuthentication.CustomizationFormText = "Tiskalnik";
            this.lciPasswordForAuthentication.Location = new System.Drawing.Point(0, 144);
            this.lciPasswordForAuthentication.Name = "lciPasswordForAuthentication";
            this.lciPasswordForAuthentication.Size = new System.Drawing.Size(729, 24);
            this.lciPasswordForAuthentication.Text = "Geslo za avtentikacijo";
            this.lciPasswordForAuthentication.TextSize = new System.Drawing.Size(162, 13);
            // 
            // lciDeliveryCarrierHeadquartersId
            // 
            this.lciDeliveryCarrierHeadquartersId.Control = this.teDeliveryCarrierHeadquartersId;
            this.lciDeliveryCarrierHeadquartersId.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lciDeliveryCarrierHeadquartersId.CustomizationFormText = "Tiskalnik";
            this.lciDeliveryCarrierHeadquartersId.Location = new System.Drawing.Point(0, 264);
            this.lciDeliveryCarrierHeadquartersId.Name = "lciDeliveryCarrierHeadquartersId";
            this.lciDeliveryCarrierHeadquartersId.Size = new System.Drawing.Size(729, 24);
            this.lciDeliveryCarrierHeadquartersId.Text = "ID dostavne službe";
            this.lciDeliveryCarrierHeadquartersId.TextSize = new System.Drawing.Size(162, 13);
            this.lciDeliveryCarrierHeadquartersId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // tabServices
            // 
            this.tabServices.Controls.Add(this.gcAdditionalServices);
            this.tabServices.Name = "tabServices";
            this.tabServices.PageVisible = false;
            this.tabServices.Size = new System.Drawing.Size(766, 649);
            this.tabServices.Text = "Dodatne storitve";
            // 
            // gcAdditionalServices
            // 
            this.gcAdditionalServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAdditionalServices.Location = new System.Drawing.Point(0, 0);
            this.gcAdditionalServices.MainView = this.gvAdditionalServices;
            this.gcAdditionalServices.Name = "gcAdditionalServices";
            this.gcAdditionalServices.Size = new System.Drawing.Size(766, 649);
            this.gcAdditionalServices.TabIndex = 1;
            this.gcAdditionalServices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAdditionalServices});
            // 
            // gvAdditionalServices
            // 
            this.gvAdditionalServices.GridControl = this.gcAdditionalServices;
            this.gvAdditionalServices.Name = "gvAdditionalServices";
            this.gvAdditionalServices.OptionsBehavior.Editable = false;
            this.gvAdditionalServices.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvAdditionalServices.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvAdditionalServices.OptionsSelection.MultiSelect = true;
            this.gvAdditionalServices.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvAdditionalServices.OptionsView.ShowGroupPanel = false;
            this.gvAdditionalServices.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvAdditionalServices_RowCellClick);
            this.gvAdditionalServices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvAdditionalServices_KeyDown);
            // 
            // tabPackageTypes
            // 
            this.tabPackageTypes.Controls.Add(this.gcPackageTypes);
            this.tabPackageTypes.Name = "tabPackageTypes";
            this.tabPackageTypes.PageVisible = false;
            this.tabPackageTypes.Size = new System.Drawing.Size(766, 649);
            this.tabPackageTypes.Text = "Vrste pošiljk";
            // 
            // gcPackageTypes
            // 
            this.gcPackageTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPackageTypes.Location = new System.Drawing.Point(0, 0);
            this.gcPackageTypes.MainView = this.gvPackageTypes;
            this.gcPackageTypes.Name = "gcPackageTypes";
            this.gcPackageTypes.Size = new System.Drawing.Size(766, 649);
            this.gcPackageTypes.TabIndex = 1;
            this.gcPackageTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPackageTypes});
            // 
            // gvPackageTypes
            // 
            this.gvPackageTypes.GridControl = this.gcPackageTypes;
            this.gvPackageTypes.Name = "gvPackageTypes";
            this.gvPackageTypes.OptionsBehavior.Editable = false;
            this.gvPackageTypes.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPackageTypes.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPackageTypes.OptionsSelection.MultiSelect = true;
            this.gvPackageTypes.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPackageTypes.OptionsView.ShowGroupPanel = false;
            this.gvPackageTypes.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPackageTypes_RowCellClick);
            this.gvPackageTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPackageTypes_KeyDown);
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.MdiParent = this;
            // 
            // lciUrl1
            // 
            this.lciUrl1.CustomizationFormText = "Url";
            this.lciUrl1.Location = new System.Drawing.Point(0, 545);
            this.lciUrl1.Name = "lciUrl1";
            this.lciUrl1.Size = new System.Drawing.Size(742, 24);
            this.lciUrl1.Text = "Url";
            this.lciUrl1.TextSize = new System.Drawing.Size(96, 13);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 360);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(113, 24);
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(139, 13);
            // 
            // lciTypeOfShipment1
            // 
            this.lciTypeOfShipment1.AllowHotTrack = false;
            this.lciTypeOfShipment1.Location = new System.Drawing.Point(0, 360);
            this.lciTypeOfShipment1.Name = "lciTypeOfShipment1";
            this.lciTypeOfShipment1.Size = new System.Drawing.Size(124, 24);
            this.lciTypeOfShipment1.TextSize = new System.Drawing.Size(139, 13);
            // 
            // teSsccCompanyCode
            // 
            this.teSsccCompanyCode.Location = new System.Drawing.Point(186, 425);
            this.teSsccCompanyCode.Name = "teSsccCompanyCode";
            this.teSsccCompanyCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.teSsccCompanyCode.Properties.Appearance.Options.UseFont = true;
            this.teSsccCompanyCode.Size = new System.Drawing.Size(551, 20);
            this.teSsccCompanyCode.StyleController = this.layoutControl1;
            this.teSsccCompanyCode.TabIndex = 1;
            // 
            // lciSsccCompanyCode
            // 
            this.lciSsccCompanyCode.Control = this.teSsccCompanyCode;
            this.lciSsccCompanyCode.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lciSsccCompanyCode.CustomizationFormText = "Tiskalnik";
            this.lciSsccCompanyCode.Location = new System.Drawing.Point(0, 552);
            this.lciSsccCompanyCode.Name = "lciSsccCompanyCode";
            this.lciSsccCompanyCode.Size = new System.Drawing.Size(729, 24);
            this.lciSsccCompanyCode.Text = "SSCC koda podjetja";
            this.lciSsccCompanyCode.TextSize = new System.Drawing.Size(162, 13);
            this.lciSsccCompanyCode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // EditDeliveryCarrierSetting
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(768, 674);
            this.Controls.Add(this.tabPnlContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EditDeliveryCarrierSetting.IconOptions.Icon")));
            this.IsMdiContainer = true;
            this.Name = FormName;
            this.Text = "Nastavitve dostavne službe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditDeliveryCarrierSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tabPnlContent)).EndInit();
            this.tabPnlContent.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.luePackageTypeInternationalMultiple.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePackageTypeInternationalSingle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePackageTypeDomesticMultiple.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePackageTypeDomesticSingle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCollectionTimeFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDeliveryCarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSenderId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSenderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCarrierHeadquarters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teContractId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBranchId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMinPackageNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMaxPackageNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCurrentPackageNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAccessoryServices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTypeOfShipment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCollectionTimeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAlternateCollectionTimeFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAlternateCollectionTimeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceChoosePackagePayerOnAndroid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeChoosePackagePayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeUpnByDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbePplCzPackageType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUsernameForAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePasswordForAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryCarrierHeadquartersId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSenderId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSenderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryCarrierHeadquarters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContractId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBranchId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMailId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinPackageNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxPackageNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentPackageNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAccessoryServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypeOfShipment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCollectionTimeFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCollectionTimeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlternateCollectionTimeFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlternateCollectionTimeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChoosePackagePayerOnAndroid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChoosePackagePayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpnByDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPplCzPackageType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeDomesticSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeDomesticMultiple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeInternationalSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeInternationalMultiple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageTypeDefaultSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUsernameForAuthentication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordForAuthentication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeliveryCarrierHeadquartersId)).EndInit();
            this.tabServices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAdditionalServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdditionalServices)).EndInit();
            this.tabPackageTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPackageTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPackageTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUrl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypeOfShipment1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSsccCompanyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSsccCompanyCode)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
