namespace WMS.Manager.MasterData
{
    partial class EditProduct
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditProduct));
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tabPnlContent = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.PnlContent = new DevExpress.XtraEditors.PanelControl();
            this.lblVisibleOnTerminal = new DevExpress.XtraEditors.LabelControl();
            this.ceVisibleOnTerminal = new DevExpress.XtraEditors.CheckEdit();
            this.lblBookkeepingType = new DevExpress.XtraEditors.LabelControl();
            this.txtBookkeepingType = new DevExpress.XtraEditors.TextEdit();
            this.lblDoNotPrintByDefault = new DevExpress.XtraEditors.LabelControl();
            this.ceDoNotPrintByDefault = new DevExpress.XtraEditors.CheckEdit();
            this.lblIgnoreDueDate = new DevExpress.XtraEditors.LabelControl();
            this.ceIgnoreDueDate = new DevExpress.XtraEditors.CheckEdit();
            this.lblDueDateExpirationLengthIssue = new DevExpress.XtraEditors.LabelControl();
            this.lblDueDateExpirationLengthReceive = new DevExpress.XtraEditors.LabelControl();
            this.txtDueDateExpirationLengthIssue = new DevExpress.XtraEditors.TextEdit();
            this.txtDueDateExpirationLengthReceive = new DevExpress.XtraEditors.TextEdit();
            this.lblPack2 = new DevExpress.XtraEditors.LabelControl();
            this.txtPack2 = new DevExpress.XtraEditors.TextEdit();
            this.txtCategory2 = new DevExpress.XtraEditors.ButtonEdit();
            this.txtCategory1 = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCategory1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCategory2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDueDateExpirationLength = new DevExpress.XtraEditors.LabelControl();
            this.txtDueDateExpirationLength = new DevExpress.XtraEditors.TextEdit();
            this.cbUnitOfMeasurement = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblUnitOfMeasurement = new DevExpress.XtraEditors.LabelControl();
            this.cbProductType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPack = new DevExpress.XtraEditors.LabelControl();
            this.txtPack = new DevExpress.XtraEditors.TextEdit();
            this.lblProductType = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.cbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblBarcode = new DevExpress.XtraEditors.LabelControl();
            this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.tabSerialLot = new DevExpress.XtraTab.XtraTabPage();
            this.gcViewSerial = new DevExpress.XtraGrid.GridControl();
            this.gvViewSerial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.ceOnlyInStock = new DevExpress.XtraEditors.CheckEdit();
            this.tabBarcode = new DevExpress.XtraTab.XtraTabPage();
            this.pnlBarcodeGridAndCode = new DevExpress.XtraEditors.PanelControl();
            this.gcViewBarCodeSerial = new DevExpress.XtraGrid.GridControl();
            this.gvViewBarCodeSerial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pcBarcodeValues = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lblMissingCodeForGS1 = new DevExpress.XtraEditors.LabelControl();
            this.barCodeControl = new DevExpress.XtraEditors.BarCodeControl();
            this.pnlBarcodeValuesAmount = new DevExpress.XtraEditors.PanelControl();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.teAmount = new DevExpress.XtraEditors.TextEdit();
            this.rgBarcodeSymbology = new DevExpress.XtraEditors.RadioGroup();
            this.tabDefaultLocation = new DevExpress.XtraTab.XtraTabPage();
            this.gcDefaultLocation = new DevExpress.XtraGrid.GridControl();
            this.gvDefaultLocation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveDefaulLocation = new DevExpress.XtraEditors.SimpleButton();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblDefaultLocation = new DevExpress.XtraEditors.LabelControl();
            this.txtDefaultLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.txtWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.tabAlternativeBarcodes = new DevExpress.XtraTab.XtraTabPage();
            this.gcAlternativeBarcodes = new DevExpress.XtraGrid.GridControl();
            this.gvAlternativeBarcodes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabDescription = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.ceCertificatIsRequired = new DevExpress.XtraEditors.CheckEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtEditNote = new DevExpress.XtraEditors.MemoEdit();
            this.lblTechnicalDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtEditTechnicalDecription = new DevExpress.XtraEditors.MemoEdit();
            this.lblCertificat = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.tabDimensions = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.txtWidth = new DevExpress.XtraEditors.TextEdit();
            this.lblWeight = new DevExpress.XtraEditors.LabelControl();
            this.txtWeight = new DevExpress.XtraEditors.TextEdit();
            this.lblVolume = new DevExpress.XtraEditors.LabelControl();
            this.txtVolume = new DevExpress.XtraEditors.TextEdit();
            this.lblHeight = new DevExpress.XtraEditors.LabelControl();
            this.txtHeight = new DevExpress.XtraEditors.TextEdit();
            this.lblWidth = new DevExpress.XtraEditors.LabelControl();
            this.lblLength = new DevExpress.XtraEditors.LabelControl();
            this.txtLength = new DevExpress.XtraEditors.TextEdit();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPnlContent)).BeginInit();
            this.tabPnlContent.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PnlContent)).BeginInit();
            this.PnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceVisibleOnTerminal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBookkeepingType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDoNotPrintByDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIgnoreDueDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDueDateExpirationLengthIssue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDueDateExpirationLengthReceive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPack2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDueDateExpirationLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUnitOfMeasurement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            this.tabSerialLot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOnlyInStock.Properties)).BeginInit();
            this.tabBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBarcodeGridAndCode)).BeginInit();
            this.pnlBarcodeGridAndCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewBarCodeSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewBarCodeSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBarcodeValues)).BeginInit();
            this.pcBarcodeValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBarcodeValuesAmount)).BeginInit();
            this.pnlBarcodeValuesAmount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgBarcodeSymbology.Properties)).BeginInit();
            this.tabDefaultLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDefaultLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDefaultLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).BeginInit();
            this.tabAlternativeBarcodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAlternativeBarcodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAlternativeBarcodes)).BeginInit();
            this.tabDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceCertificatIsRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditTechnicalDecription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditDescription.Properties)).BeginInit();
            this.tabDimensions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.ContentImage = ((System.Drawing.Image)(resources.GetObject("panelControl1.ContentImage")));
            this.panelControl1.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(112, 363);
            this.panelControl1.TabIndex = 71;
            // 
            // tabPnlContent
            // 
            this.tabPnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPnlContent.Location = new System.Drawing.Point(2, 2);
            this.tabPnlContent.Name = "tabPnlContent";
            this.tabPnlContent.SelectedTabPage = this.tabGeneral;
            this.tabPnlContent.Size = new System.Drawing.Size(631, 305);
            this.tabPnlContent.TabIndex = 91;
            this.tabPnlContent.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabSerialLot,
            this.tabBarcode,
            this.tabDefaultLocation,
            this.tabAlternativeBarcodes,
            this.tabDescription,
            this.tabDimensions});
            this.tabPnlContent.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabPnlContent_SelectedPageChanging_1);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.PnlContent);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(629, 280);
            this.tabGeneral.Text = "Osnovni podatki";
            // 
            // PnlContent
            // 
            this.PnlContent.Controls.Add(this.lblVisibleOnTerminal);
            this.PnlContent.Controls.Add(this.ceVisibleOnTerminal);
            this.PnlContent.Controls.Add(this.lblBookkeepingType);
            this.PnlContent.Controls.Add(this.txtBookkeepingType);
            this.PnlContent.Controls.Add(this.lblDoNotPrintByDefault);
            this.PnlContent.Controls.Add(this.ceDoNotPrintByDefault);
            this.PnlContent.Controls.Add(this.lblIgnoreDueDate);
            this.PnlContent.Controls.Add(this.ceIgnoreDueDate);
            this.PnlContent.Controls.Add(this.lblDueDateExpirationLengthIssue);
            this.PnlContent.Controls.Add(this.lblDueDateExpirationLengthReceive);
            this.PnlContent.Controls.Add(this.txtDueDateExpirationLengthIssue);
            this.PnlContent.Controls.Add(this.txtDueDateExpirationLengthReceive);
            this.PnlContent.Controls.Add(this.lblPack2);
            this.PnlContent.Controls.Add(this.txtPack2);
            this.PnlContent.Controls.Add(this.txtCategory2);
            this.PnlContent.Controls.Add(this.txtCategory1);
            this.PnlContent.Controls.Add(this.lblCategory1);
            this.PnlContent.Controls.Add(this.lblCategory2);
            this.PnlContent.Controls.Add(this.lblDueDateExpirationLength);
            this.PnlContent.Controls.Add(this.txtDueDateExpirationLength);
            this.PnlContent.Controls.Add(this.cbUnitOfMeasurement);
            this.PnlContent.Controls.Add(this.lblUnitOfMeasurement);
            this.PnlContent.Controls.Add(this.cbProductType);
            this.PnlContent.Controls.Add(this.lblPack);
            this.PnlContent.Controls.Add(this.txtPack);
            this.PnlContent.Controls.Add(this.lblProductType);
            this.PnlContent.Controls.Add(this.lblStatus);
            this.PnlContent.Controls.Add(this.cbStatus);
            this.PnlContent.Controls.Add(this.lblName);
            this.PnlContent.Controls.Add(this.txtName);
            this.PnlContent.Controls.Add(this.lblBarcode);
            this.PnlContent.Controls.Add(this.txtBarcode);
            this.PnlContent.Controls.Add(this.lblCode);
            this.PnlContent.Controls.Add(this.txtCode);
            this.PnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlContent.Location = new System.Drawing.Point(0, 0);
            this.PnlContent.Name = "PnlContent";
            this.PnlContent.Size = new System.Drawing.Size(629, 280);
            this.PnlContent.TabIndex = 3;
            // 
            // lblVisibleOnTerminal
            // 
            this.lblVisibleOnTerminal.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblVisibleOnTerminal.Appearance.Options.UseFont = true;
            this.lblVisibleOnTerminal.Appearance.Options.UseTextOptions = true;
            this.lblVisibleOnTerminal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVisibleOnTerminal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVisibleOnTerminal.Location = new System.Drawing.Point(317, 239);
            this.lblVisibleOnTerminal.Name = "lblVisibleOnTerminal";
            this.lblVisibleOnTerminal.Size = new System.Drawing.Size(163, 23);
            this.lblVisibleOnTerminal.TabIndex = 111;
            this.lblVisibleOnTerminal.Text = "Prikaži na terminalu:";
            // 
            // ceVisibleOnTerminal
            // 
            this.ceVisibleOnTerminal.Location = new System.Drawing.Point(487, 242);
            this.ceVisibleOnTerminal.Name = "ceVisibleOnTerminal";
            this.ceVisibleOnTerminal.Properties.Caption = "";
            this.ceVisibleOnTerminal.Size = new System.Drawing.Size(24, 20);
            this.ceVisibleOnTerminal.TabIndex = 110;
            // 
            // lblBookkeepingType
            // 
            this.lblBookkeepingType.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblBookkeepingType.Appearance.Options.UseFont = true;
            this.lblBookkeepingType.Appearance.Options.UseTextOptions = true;
            this.lblBookkeepingType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBookkeepingType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBookkeepingType.Location = new System.Drawing.Point(1, 219);
            this.lblBookkeepingType.Name = "lblBookkeepingType";
            this.lblBookkeepingType.Size = new System.Drawing.Size(173, 14);
            this.lblBookkeepingType.TabIndex = 109;
            this.lblBookkeepingType.Text = "Vrsta artikla:";
            // 
            // txtBookkeepingType
            // 
            this.txtBookkeepingType.Location = new System.Drawing.Point(180, 217);
            this.txtBookkeepingType.Name = "txtBookkeepingType";
            this.txtBookkeepingType.Properties.MaxLength = 250;
            this.txtBookkeepingType.Size = new System.Drawing.Size(130, 20);
            this.txtBookkeepingType.TabIndex = 108;
            // 
            // lblDoNotPrintByDefault
            // 
            this.lblDoNotPrintByDefault.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDoNotPrintByDefault.Appearance.Options.UseFont = true;
            this.lblDoNotPrintByDefault.Appearance.Options.UseTextOptions = true;
            this.lblDoNotPrintByDefault.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDoNotPrintByDefault.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDoNotPrintByDefault.Location = new System.Drawing.Point(11, 239);
            this.lblDoNotPrintByDefault.Name = "lblDoNotPrintByDefault";
            this.lblDoNotPrintByDefault.Size = new System.Drawing.Size(163, 23);
            this.lblDoNotPrintByDefault.TabIndex = 107;
            this.lblDoNotPrintByDefault.Text = "Privzeto ne tiskaj:";
            // 
            // ceDoNotPrintByDefault
            // 
            this.ceDoNotPrintByDefault.Location = new System.Drawing.Point(181, 242);
            this.ceDoNotPrintByDefault.Name = "ceDoNotPrintByDefault";
            this.ceDoNotPrintByDefault.Properties.Caption = "";
            this.ceDoNotPrintByDefault.Size = new System.Drawing.Size(24, 20);
            this.ceDoNotPrintByDefault.TabIndex = 106;
            // 
            // lblIgnoreDueDate
            // 
            this.lblIgnoreDueDate.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblIgnoreDueDate.Appearance.Options.UseFont = true;
            this.lblIgnoreDueDate.Appearance.Options.UseTextOptions = true;
            this.lblIgnoreDueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblIgnoreDueDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblIgnoreDueDate.Location = new System.Drawing.Point(317, 159);
            this.lblIgnoreDueDate.Name = "lblIgnoreDueDate";
            this.lblIgnoreDueDate.Size = new System.Drawing.Size(163, 23);
            this.lblIgnoreDueDate.TabIndex = 105;
            this.lblIgnoreDueDate.Text = "Ne upoštevaj roka uporabe:";
            // 
            // ceIgnoreDueDate
            // 
            this.ceIgnoreDueDate.Location = new System.Drawing.Point(486, 162);
            this.ceIgnoreDueDate.Name = "ceIgnoreDueDate";
            this.ceIgnoreDueDate.Properties.Caption = "";
            this.ceIgnoreDueDate.Size = new System.Drawing.Size(24, 20);
            this.ceIgnoreDueDate.TabIndex = 104;
            // 
            // lblDueDateExpirationLengthIssue
            // 
            this.lblDueDateExpirationLengthIssue.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDueDateExpirationLengthIssue.Appearance.Options.UseFont = true;
            this.lblDueDateExpirationLengthIssue.Appearance.Options.UseTextOptions = true;
            this.lblDueDateExpirationLengthIssue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDueDateExpirationLengthIssue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDueDateExpirationLengthIssue.Location = new System.Drawing.Point(317, 193);
            this.lblDueDateExpirationLengthIssue.Name = "lblDueDateExpirationLengthIssue";
            this.lblDueDateExpirationLengthIssue.Size = new System.Drawing.Size(163, 14);
            this.lblDueDateExpirationLengthIssue.TabIndex = 93;
            this.lblDueDateExpirationLengthIssue.Text = "Število dni uporabe (izdaja):";
            // 
            // lblDueDateExpirationLengthReceive
            // 
            this.lblDueDateExpirationLengthReceive.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDueDateExpirationLengthReceive.Appearance.Options.UseFont = true;
            this.lblDueDateExpirationLengthReceive.Appearance.Options.UseTextOptions = true;
            this.lblDueDateExpirationLengthReceive.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDueDateExpirationLengthReceive.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDueDateExpirationLengthReceive.Location = new System.Drawing.Point(2, 193);
            this.lblDueDateExpirationLengthReceive.Name = "lblDueDateExpirationLengthReceive";
            this.lblDueDateExpirationLengthReceive.Size = new System.Drawing.Size(173, 14);
            this.lblDueDateExpirationLengthReceive.TabIndex = 103;
            this.lblDueDateExpirationLengthReceive.Text = "Število dni uporabe (prevzem):";
            // 
            // txtDueDateExpirationLengthIssue
            // 
            this.txtDueDateExpirationLengthIssue.Location = new System.Drawing.Point(486, 191);
            this.txtDueDateExpirationLengthIssue.Name = "txtDueDateExpirationLengthIssue";
            this.txtDueDateExpirationLengthIssue.Properties.MaxLength = 250;
            this.txtDueDateExpirationLengthIssue.Size = new System.Drawing.Size(130, 20);
            this.txtDueDateExpirationLengthIssue.TabIndex = 92;
            // 
            // txtDueDateExpirationLengthReceive
            // 
            this.txtDueDateExpirationLengthReceive.Location = new System.Drawing.Point(181, 191);
            this.txtDueDateExpirationLengthReceive.Name = "txtDueDateExpirationLengthReceive";
            this.txtDueDateExpirationLengthReceive.Properties.MaxLength = 250;
            this.txtDueDateExpirationLengthReceive.Size = new System.Drawing.Size(130, 20);
            this.txtDueDateExpirationLengthReceive.TabIndex = 102;
            // 
            // lblPack2
            // 
            this.lblPack2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPack2.Appearance.Options.UseFont = true;
            this.lblPack2.Appearance.Options.UseTextOptions = true;
            this.lblPack2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPack2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPack2.Location = new System.Drawing.Point(361, 138);
            this.lblPack2.Name = "lblPack2";
            this.lblPack2.Size = new System.Drawing.Size(119, 14);
            this.lblPack2.TabIndex = 101;
            this.lblPack2.Text = "Kosov v pakiranju 2:";
            // 
            // txtPack2
            // 
            this.txtPack2.Location = new System.Drawing.Point(486, 136);
            this.txtPack2.Name = "txtPack2";
            this.txtPack2.Properties.MaxLength = 250;
            this.txtPack2.Size = new System.Drawing.Size(130, 20);
            this.txtPack2.TabIndex = 100;
            // 
            // txtCategory2
            // 
            this.txtCategory2.Location = new System.Drawing.Point(486, 110);
            this.txtCategory2.Name = "txtCategory2";
            this.txtCategory2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtCategory2.Size = new System.Drawing.Size(130, 20);
            this.txtCategory2.TabIndex = 99;
            this.txtCategory2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtCategory_ButtonClick);
            // 
            // txtCategory1
            // 
            this.txtCategory1.Location = new System.Drawing.Point(180, 110);
            this.txtCategory1.Name = "txtCategory1";
            this.txtCategory1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtCategory1.Size = new System.Drawing.Size(130, 20);
            this.txtCategory1.TabIndex = 98;
            this.txtCategory1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtCategory_ButtonClick);
            // 
            // lblCategory1
            // 
            this.lblCategory1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCategory1.Appearance.Options.UseFont = true;
            this.lblCategory1.Appearance.Options.UseTextOptions = true;
            this.lblCategory1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCategory1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCategory1.Location = new System.Drawing.Point(55, 112);
            this.lblCategory1.Name = "lblCategory1";
            this.lblCategory1.Size = new System.Drawing.Size(119, 14);
            this.lblCategory1.TabIndex = 97;
            this.lblCategory1.Text = "Kategorija 1:";
            // 
            // lblCategory2
            // 
            this.lblCategory2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCategory2.Appearance.Options.UseFont = true;
            this.lblCategory2.Appearance.Options.UseTextOptions = true;
            this.lblCategory2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCategory2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCategory2.Location = new System.Drawing.Point(361, 112);
            this.lblCategory2.Name = "lblCategory2";
            this.lblCategory2.Size = new System.Drawing.Size(119, 14);
            this.lblCategory2.TabIndex = 96;
            this.lblCategory2.Text = "Kategorija 2:";
            // 
            // lblDueDateExpirationLength
            // 
            this.lblDueDateExpirationLength.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDueDateExpirationLength.Appearance.Options.UseFont = true;
            this.lblDueDateExpirationLength.Appearance.Options.UseTextOptions = true;
            this.lblDueDateExpirationLength.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDueDateExpirationLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDueDateExpirationLength.Location = new System.Drawing.Point(55, 164);
            this.lblDueDateExpirationLength.Name = "lblDueDateExpirationLength";
            this.lblDueDateExpirationLength.Size = new System.Drawing.Size(119, 14);
            this.lblDueDateExpirationLength.TabIndex = 91;
            this.lblDueDateExpirationLength.Text = "Število dni uporabe:";
            // 
            // txtDueDateExpirationLength
            // 
            this.txtDueDateExpirationLength.Location = new System.Drawing.Point(180, 162);
            this.txtDueDateExpirationLength.Name = "txtDueDateExpirationLength";
            this.txtDueDateExpirationLength.Properties.MaxLength = 250;
            this.txtDueDateExpirationLength.Size = new System.Drawing.Size(130, 20);
            this.txtDueDateExpirationLength.TabIndex = 6;
            // 
            // cbUnitOfMeasurement
            // 
            this.cbUnitOfMeasurement.Location = new System.Drawing.Point(486, 84);
            this.cbUnitOfMeasurement.Name = "cbUnitOfMeasurement";
            this.cbUnitOfMeasurement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUnitOfMeasurement.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbUnitOfMeasurement.Size = new System.Drawing.Size(130, 20);
            this.cbUnitOfMeasurement.TabIndex = 5;
            this.cbUnitOfMeasurement.Visible = false;
            // 
            // lblUnitOfMeasurement
            // 
            this.lblUnitOfMeasurement.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblUnitOfMeasurement.Appearance.Options.UseFont = true;
            this.lblUnitOfMeasurement.Appearance.Options.UseTextOptions = true;
            this.lblUnitOfMeasurement.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUnitOfMeasurement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUnitOfMeasurement.Location = new System.Drawing.Point(355, 86);
            this.lblUnitOfMeasurement.Name = "lblUnitOfMeasurement";
            this.lblUnitOfMeasurement.Size = new System.Drawing.Size(125, 14);
            this.lblUnitOfMeasurement.TabIndex = 88;
            this.lblUnitOfMeasurement.Text = "Enota mere:";
            this.lblUnitOfMeasurement.Visible = false;
            // 
            // cbProductType
            // 
            this.cbProductType.Location = new System.Drawing.Point(180, 84);
            this.cbProductType.Name = "cbProductType";
            this.cbProductType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProductType.Size = new System.Drawing.Size(130, 20);
            this.cbProductType.TabIndex = 4;
            // 
            // lblPack
            // 
            this.lblPack.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPack.Appearance.Options.UseFont = true;
            this.lblPack.Appearance.Options.UseTextOptions = true;
            this.lblPack.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPack.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPack.Location = new System.Drawing.Point(55, 138);
            this.lblPack.Name = "lblPack";
            this.lblPack.Size = new System.Drawing.Size(119, 14);
            this.lblPack.TabIndex = 86;
            this.lblPack.Text = "Kosov v pakiranju:";
            // 
            // txtPack
            // 
            this.txtPack.Location = new System.Drawing.Point(180, 136);
            this.txtPack.Name = "txtPack";
            this.txtPack.Properties.MaxLength = 250;
            this.txtPack.Size = new System.Drawing.Size(130, 20);
            this.txtPack.TabIndex = 7;
            // 
            // lblProductType
            // 
            this.lblProductType.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblProductType.Appearance.Options.UseFont = true;
            this.lblProductType.Appearance.Options.UseTextOptions = true;
            this.lblProductType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProductType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProductType.Location = new System.Drawing.Point(49, 86);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(125, 14);
            this.lblProductType.TabIndex = 71;
            this.lblProductType.Text = "Tip vodenja:";
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(49, 8);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(125, 14);
            this.lblStatus.TabIndex = 68;
            this.lblStatus.Text = "Status:";
            // 
            // cbStatus
            // 
            this.cbStatus.Location = new System.Drawing.Point(180, 6);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbStatus.Size = new System.Drawing.Size(130, 20);
            this.cbStatus.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblName.Appearance.Options.UseFont = true;
            this.lblName.Appearance.Options.UseTextOptions = true;
            this.lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblName.Location = new System.Drawing.Point(49, 60);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(125, 14);
            this.lblName.TabIndex = 46;
            this.lblName.Text = "Naziv:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(180, 58);
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 250;
            this.txtName.Size = new System.Drawing.Size(436, 20);
            this.txtName.TabIndex = 3;
            // 
            // lblBarcode
            // 
            this.lblBarcode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblBarcode.Appearance.Options.UseFont = true;
            this.lblBarcode.Appearance.Options.UseTextOptions = true;
            this.lblBarcode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBarcode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBarcode.Location = new System.Drawing.Point(355, 34);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(125, 14);
            this.lblBarcode.TabIndex = 44;
            this.lblBarcode.Text = "Črtna koda:";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(486, 32);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(130, 20);
            this.txtBarcode.TabIndex = 2;
            // 
            // lblCode
            // 
            this.lblCode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCode.Appearance.Options.UseFont = true;
            this.lblCode.Appearance.Options.UseTextOptions = true;
            this.lblCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCode.Location = new System.Drawing.Point(49, 34);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(125, 14);
            this.lblCode.TabIndex = 42;
            this.lblCode.Text = "Šifra:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(180, 32);
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(130, 20);
            this.txtCode.TabIndex = 1;
            // 
            // tabSerialLot
            // 
            this.tabSerialLot.Controls.Add(this.gcViewSerial);
            this.tabSerialLot.Controls.Add(this.panelControl2);
            this.tabSerialLot.Name = "tabSerialLot";
            this.tabSerialLot.Size = new System.Drawing.Size(629, 280);
            this.tabSerialLot.Text = "Serijska/Lot";
            // 
            // gcViewSerial
            // 
            this.gcViewSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewSerial.Location = new System.Drawing.Point(0, 33);
            this.gcViewSerial.MainView = this.gvViewSerial;
            this.gcViewSerial.Name = "gcViewSerial";
            this.gcViewSerial.Size = new System.Drawing.Size(629, 247);
            this.gcViewSerial.TabIndex = 1;
            this.gcViewSerial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewSerial});
            this.gcViewSerial.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcViewSerial_ProcessGridKey);
            // 
            // gvViewSerial
            // 
            this.gvViewSerial.GridControl = this.gcViewSerial;
            this.gvViewSerial.Name = "gvViewSerial";
            this.gvViewSerial.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewSerial.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewSerial.OptionsSelection.MultiSelect = true;
            this.gvViewSerial.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvViewSerial.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvViewSerial.OptionsView.ShowGroupPanel = false;
            this.gvViewSerial.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvViewSerial_FocusedRowChanged);
            this.gvViewSerial.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvViewSerial_CellValueChanged);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.ceOnlyInStock);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(629, 33);
            this.panelControl2.TabIndex = 0;
            // 
            // ceOnlyInStock
            // 
            this.ceOnlyInStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceOnlyInStock.Location = new System.Drawing.Point(2, 2);
            this.ceOnlyInStock.Name = "ceOnlyInStock";
            this.ceOnlyInStock.Properties.Caption = "Samo na zalogi";
            this.ceOnlyInStock.Size = new System.Drawing.Size(625, 20);
            this.ceOnlyInStock.TabIndex = 0;
            this.ceOnlyInStock.CheckedChanged += new System.EventHandler(this.ceOnlyInStock_CheckedChanged);
            // 
            // tabBarcode
            // 
            this.tabBarcode.Controls.Add(this.pnlBarcodeGridAndCode);
            this.tabBarcode.Controls.Add(this.pcBarcodeValues);
            this.tabBarcode.Name = "tabBarcode";
            this.tabBarcode.Size = new System.Drawing.Size(629, 280);
            this.tabBarcode.Text = "Črtna koda";
            // 
            // pnlBarcodeGridAndCode
            // 
            this.pnlBarcodeGridAndCode.Controls.Add(this.gcViewBarCodeSerial);
            this.pnlBarcodeGridAndCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBarcodeGridAndCode.Location = new System.Drawing.Point(205, 0);
            this.pnlBarcodeGridAndCode.Name = "pnlBarcodeGridAndCode";
            this.pnlBarcodeGridAndCode.Size = new System.Drawing.Size(424, 280);
            this.pnlBarcodeGridAndCode.TabIndex = 5;
            // 
            // gcViewBarCodeSerial
            // 
            this.gcViewBarCodeSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewBarCodeSerial.Location = new System.Drawing.Point(2, 2);
            this.gcViewBarCodeSerial.MainView = this.gvViewBarCodeSerial;
            this.gcViewBarCodeSerial.Name = "gcViewBarCodeSerial";
            this.gcViewBarCodeSerial.Size = new System.Drawing.Size(420, 276);
            this.gcViewBarCodeSerial.TabIndex = 3;
            this.gcViewBarCodeSerial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewBarCodeSerial});
            // 
            // gvViewBarCodeSerial
            // 
            this.gvViewBarCodeSerial.GridControl = this.gcViewBarCodeSerial;
            this.gvViewBarCodeSerial.Name = "gvViewBarCodeSerial";
            this.gvViewBarCodeSerial.OptionsView.ShowGroupPanel = false;
            this.gvViewBarCodeSerial.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvViewBarCodeSerial_FocusedRowChanged);
            // 
            // pcBarcodeValues
            // 
            this.pcBarcodeValues.Controls.Add(this.panelControl4);
            this.pcBarcodeValues.Controls.Add(this.pnlBarcodeValuesAmount);
            this.pcBarcodeValues.Controls.Add(this.rgBarcodeSymbology);
            this.pcBarcodeValues.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcBarcodeValues.Location = new System.Drawing.Point(0, 0);
            this.pcBarcodeValues.Name = "pcBarcodeValues";
            this.pcBarcodeValues.Size = new System.Drawing.Size(205, 280);
            this.pcBarcodeValues.TabIndex = 0;
            // 
            // panelControl4
            // 
            this.panelControl4.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.Controls.Add(this.lblMissingCodeForGS1);
            this.panelControl4.Controls.Add(this.barCodeControl);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(201, 144);
            this.panelControl4.TabIndex = 1;
            // 
            // lblMissingCodeForGS1
            // 
            this.lblMissingCodeForGS1.Appearance.BackColor = System.Drawing.Color.White;
            this.lblMissingCodeForGS1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblMissingCodeForGS1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMissingCodeForGS1.Appearance.Options.UseBackColor = true;
            this.lblMissingCodeForGS1.Appearance.Options.UseFont = true;
            this.lblMissingCodeForGS1.Appearance.Options.UseForeColor = true;
            this.lblMissingCodeForGS1.Appearance.Options.UseTextOptions = true;
            this.lblMissingCodeForGS1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMissingCodeForGS1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMissingCodeForGS1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMissingCodeForGS1.Location = new System.Drawing.Point(2, 126);
            this.lblMissingCodeForGS1.Name = "lblMissingCodeForGS1";
            this.lblMissingCodeForGS1.Size = new System.Drawing.Size(197, 16);
            this.lblMissingCodeForGS1.TabIndex = 4;
            this.lblMissingCodeForGS1.Text = "Koda artikla za GS1 ni ustrezna";
            // 
            // barCodeControl
            // 
            this.barCodeControl.Appearance.BackColor = System.Drawing.Color.White;
            this.barCodeControl.Appearance.Options.UseBackColor = true;
            this.barCodeControl.AutoModule = true;
            this.barCodeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barCodeControl.HorizontalAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.barCodeControl.Location = new System.Drawing.Point(2, 2);
            this.barCodeControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.barCodeControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barCodeControl.Name = "barCodeControl";
            this.barCodeControl.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.barCodeControl.Size = new System.Drawing.Size(197, 140);
            qrCodeGenerator1.Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version1;
            this.barCodeControl.Symbology = qrCodeGenerator1;
            this.barCodeControl.TabIndex = 0;
            // 
            // pnlBarcodeValuesAmount
            // 
            this.pnlBarcodeValuesAmount.Controls.Add(this.lblAmount);
            this.pnlBarcodeValuesAmount.Controls.Add(this.teAmount);
            this.pnlBarcodeValuesAmount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBarcodeValuesAmount.Location = new System.Drawing.Point(2, 228);
            this.pnlBarcodeValuesAmount.Name = "pnlBarcodeValuesAmount";
            this.pnlBarcodeValuesAmount.Size = new System.Drawing.Size(201, 24);
            this.pnlBarcodeValuesAmount.TabIndex = 3;
            // 
            // lblAmount
            // 
            this.lblAmount.Appearance.Options.UseTextOptions = true;
            this.lblAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmount.Location = new System.Drawing.Point(2, 2);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(97, 20);
            this.lblAmount.TabIndex = 4;
            this.lblAmount.Text = "Količina:";
            // 
            // teAmount
            // 
            this.teAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.teAmount.Location = new System.Drawing.Point(99, 2);
            this.teAmount.Name = "teAmount";
            this.teAmount.Size = new System.Drawing.Size(100, 20);
            this.teAmount.TabIndex = 0;
            this.teAmount.TextChanged += new System.EventHandler(this.teAmount_TextChanged);
            // 
            // rgBarcodeSymbology
            // 
            this.rgBarcodeSymbology.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rgBarcodeSymbology.Location = new System.Drawing.Point(2, 252);
            this.rgBarcodeSymbology.Name = "rgBarcodeSymbology";
            this.rgBarcodeSymbology.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Code128", "Code128"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("GS1", "GS1")});
            this.rgBarcodeSymbology.Size = new System.Drawing.Size(201, 26);
            this.rgBarcodeSymbology.TabIndex = 2;
            this.rgBarcodeSymbology.SelectedIndexChanged += new System.EventHandler(this.rgBarcodeSymbology_SelectedIndexChanged);
            // 
            // tabDefaultLocation
            // 
            this.tabDefaultLocation.Controls.Add(this.gcDefaultLocation);
            this.tabDefaultLocation.Controls.Add(this.panelControl3);
            this.tabDefaultLocation.Name = "tabDefaultLocation";
            this.tabDefaultLocation.Size = new System.Drawing.Size(629, 280);
            this.tabDefaultLocation.Text = "Privzeta lokacija";
            // 
            // gcDefaultLocation
            // 
            this.gcDefaultLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDefaultLocation.Location = new System.Drawing.Point(0, 0);
            this.gcDefaultLocation.MainView = this.gvDefaultLocation;
            this.gcDefaultLocation.Name = "gcDefaultLocation";
            this.gcDefaultLocation.Size = new System.Drawing.Size(629, 280);
            this.gcDefaultLocation.TabIndex = 4;
            this.gcDefaultLocation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDefaultLocation});
            this.gcDefaultLocation.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcDefaultLocation_ProcessGridKey_1);
            // 
            // gvDefaultLocation
            // 
            this.gvDefaultLocation.GridControl = this.gcDefaultLocation;
            this.gvDefaultLocation.Name = "gvDefaultLocation";
            this.gvDefaultLocation.OptionsBehavior.Editable = false;
            this.gvDefaultLocation.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvDefaultLocation.OptionsView.ShowGroupPanel = false;
            this.gvDefaultLocation.DoubleClick += new System.EventHandler(this.gvDefaultLocation_DoubleClick);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.simpleButton2);
            this.panelControl3.Controls.Add(this.btnSaveDefaulLocation);
            this.panelControl3.Controls.Add(this.lblWarehouse);
            this.panelControl3.Controls.Add(this.lblDefaultLocation);
            this.panelControl3.Controls.Add(this.txtDefaultLocation);
            this.panelControl3.Controls.Add(this.txtWarehouse);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(629, 280);
            this.panelControl3.TabIndex = 0;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Appearance.Options.UseTextOptions = true;
            this.simpleButton2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton2.ImageOptions.Image")));
            this.simpleButton2.Location = new System.Drawing.Point(137, 265);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 40);
            this.simpleButton2.TabIndex = 72;
            this.simpleButton2.Text = "Prekliči";
            // 
            // btnSaveDefaulLocation
            // 
            this.btnSaveDefaulLocation.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnSaveDefaulLocation.Appearance.Options.UseFont = true;
            this.btnSaveDefaulLocation.Appearance.Options.UseTextOptions = true;
            this.btnSaveDefaulLocation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSaveDefaulLocation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveDefaulLocation.ImageOptions.Image")));
            this.btnSaveDefaulLocation.Location = new System.Drawing.Point(349, 265);
            this.btnSaveDefaulLocation.Name = "btnSaveDefaulLocation";
            this.btnSaveDefaulLocation.Size = new System.Drawing.Size(100, 40);
            this.btnSaveDefaulLocation.TabIndex = 71;
            this.btnSaveDefaulLocation.Text = "Shrani";
            this.btnSaveDefaulLocation.Click += new System.EventHandler(this.btnSaveDefaulLocation_Click);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWarehouse.Appearance.Options.UseFont = true;
            this.lblWarehouse.Appearance.Options.UseTextOptions = true;
            this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarehouse.Location = new System.Drawing.Point(5, 29);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(125, 14);
            this.lblWarehouse.TabIndex = 70;
            this.lblWarehouse.Text = "Skladišče:";
            // 
            // lblDefaultLocation
            // 
            this.lblDefaultLocation.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDefaultLocation.Appearance.Options.UseFont = true;
            this.lblDefaultLocation.Appearance.Options.UseTextOptions = true;
            this.lblDefaultLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDefaultLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDefaultLocation.Location = new System.Drawing.Point(5, 66);
            this.lblDefaultLocation.Name = "lblDefaultLocation";
            this.lblDefaultLocation.Size = new System.Drawing.Size(125, 14);
            this.lblDefaultLocation.TabIndex = 69;
            this.lblDefaultLocation.Text = "Lokacija:";
            // 
            // txtDefaultLocation
            // 
            this.txtDefaultLocation.Location = new System.Drawing.Point(136, 64);
            this.txtDefaultLocation.Name = "txtDefaultLocation";
            this.txtDefaultLocation.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtDefaultLocation.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDefaultLocation.Properties.AutoHeight = false;
            this.txtDefaultLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtDefaultLocation.Properties.ReadOnly = true;
            this.txtDefaultLocation.Size = new System.Drawing.Size(399, 20);
            this.txtDefaultLocation.TabIndex = 8;
            this.txtDefaultLocation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDefaultLocation_ButtonClick);
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.Location = new System.Drawing.Point(136, 27);
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtWarehouse.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtWarehouse.Properties.AutoHeight = false;
            this.txtWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtWarehouse.Properties.ReadOnly = true;
            this.txtWarehouse.Size = new System.Drawing.Size(399, 20);
            this.txtWarehouse.TabIndex = 7;
            this.txtWarehouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWarehouse_ButtonClick);
            // 
            // tabAlternativeBarcodes
            // 
            this.tabAlternativeBarcodes.Controls.Add(this.gcAlternativeBarcodes);
            this.tabAlternativeBarcodes.Name = "tabAlternativeBarcodes";
            this.tabAlternativeBarcodes.Size = new System.Drawing.Size(629, 280);
            this.tabAlternativeBarcodes.Text = "Alternativne črtne kode";
            // 
            // gcAlternativeBarcodes
            // 
            this.gcAlternativeBarcodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAlternativeBarcodes.Location = new System.Drawing.Point(0, 0);
            this.gcAlternativeBarcodes.MainView = this.gvAlternativeBarcodes;
            this.gcAlternativeBarcodes.Name = "gcAlternativeBarcodes";
            this.gcAlternativeBarcodes.Size = new System.Drawing.Size(629, 280);
            this.gcAlternativeBarcodes.TabIndex = 4;
            this.gcAlternativeBarcodes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAlternativeBarcodes});
            // 
            // gvAlternativeBarcodes
            // 
            this.gvAlternativeBarcodes.GridControl = this.gcAlternativeBarcodes;
            this.gvAlternativeBarcodes.Name = "gvAlternativeBarcodes";
            this.gvAlternativeBarcodes.OptionsBehavior.Editable = false;
            this.gvAlternativeBarcodes.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvAlternativeBarcodes.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvAlternativeBarcodes.OptionsSelection.MultiSelect = true;
            this.gvAlternativeBarcodes.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvAlternativeBarcodes.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvAlternativeBarcodes.OptionsView.ShowGroupPanel = false;
            // 
            // tabDescription
            // 
            this.tabDescription.Controls.Add(this.panelControl5);
            this.tabDescription.Name = "tabDescription";
            this.tabDescription.Size = new System.Drawing.Size(629, 280);
            this.tabDescription.Text = "Opis";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.ceCertificatIsRequired);
            this.panelControl5.Controls.Add(this.lblNote);
            this.panelControl5.Controls.Add(this.txtEditNote);
            this.panelControl5.Controls.Add(this.lblTechnicalDescription);
            this.panelControl5.Controls.Add(this.txtEditTechnicalDecription);
            this.panelControl5.Controls.Add(this.lblCertificat);
            this.panelControl5.Controls.Add(this.lblDescription);
            this.panelControl5.Controls.Add(this.txtEditDescription);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(629, 280);
            this.panelControl5.TabIndex = 3;
            // 
            // ceCertificatIsRequired
            // 
            this.ceCertificatIsRequired.Location = new System.Drawing.Point(182, 6);
            this.ceCertificatIsRequired.Name = "ceCertificatIsRequired";
            this.ceCertificatIsRequired.Properties.Caption = "";
            this.ceCertificatIsRequired.Size = new System.Drawing.Size(24, 20);
            this.ceCertificatIsRequired.TabIndex = 108;
            // 
            // lblNote
            // 
            this.lblNote.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblNote.Appearance.Options.UseFont = true;
            this.lblNote.Appearance.Options.UseTextOptions = true;
            this.lblNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNote.Location = new System.Drawing.Point(51, 171);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(125, 14);
            this.lblNote.TabIndex = 107;
            this.lblNote.Text = "Opomba:";
            // 
            // txtEditNote
            // 
            this.txtEditNote.Location = new System.Drawing.Point(180, 175);
            this.txtEditNote.Name = "txtEditNote";
            this.txtEditNote.Properties.MaxLength = 250;
            this.txtEditNote.Properties.UseReadOnlyAppearance = false;
            this.txtEditNote.Size = new System.Drawing.Size(436, 66);
            this.txtEditNote.TabIndex = 106;
            // 
            // lblTechnicalDescription
            // 
            this.lblTechnicalDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblTechnicalDescription.Appearance.Options.UseFont = true;
            this.lblTechnicalDescription.Appearance.Options.UseTextOptions = true;
            this.lblTechnicalDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTechnicalDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTechnicalDescription.Location = new System.Drawing.Point(51, 99);
            this.lblTechnicalDescription.Name = "lblTechnicalDescription";
            this.lblTechnicalDescription.Size = new System.Drawing.Size(125, 14);
            this.lblTechnicalDescription.TabIndex = 105;
            this.lblTechnicalDescription.Text = "Tehnični opis:";
            // 
            // txtEditTechnicalDecription
            // 
            this.txtEditTechnicalDecription.Location = new System.Drawing.Point(180, 103);
            this.txtEditTechnicalDecription.Name = "txtEditTechnicalDecription";
            this.txtEditTechnicalDecription.Properties.MaxLength = 250;
            this.txtEditTechnicalDecription.Properties.UseReadOnlyAppearance = false;
            this.txtEditTechnicalDecription.Size = new System.Drawing.Size(436, 66);
            this.txtEditTechnicalDecription.TabIndex = 104;
            // 
            // lblCertificat
            // 
            this.lblCertificat.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCertificat.Appearance.Options.UseFont = true;
            this.lblCertificat.Appearance.Options.UseTextOptions = true;
            this.lblCertificat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCertificat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCertificat.Location = new System.Drawing.Point(3, 7);
            this.lblCertificat.Name = "lblCertificat";
            this.lblCertificat.Size = new System.Drawing.Size(173, 14);
            this.lblCertificat.TabIndex = 103;
            this.lblCertificat.Text = "Certifikat:";
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDescription.Appearance.Options.UseFont = true;
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDescription.Location = new System.Drawing.Point(51, 27);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(125, 14);
            this.lblDescription.TabIndex = 93;
            this.lblDescription.Text = "Opis:";
            // 
            // txtEditDescription
            // 
            this.txtEditDescription.Location = new System.Drawing.Point(180, 31);
            this.txtEditDescription.Name = "txtEditDescription";
            this.txtEditDescription.Properties.MaxLength = 250;
            this.txtEditDescription.Properties.UseReadOnlyAppearance = false;
            this.txtEditDescription.Size = new System.Drawing.Size(436, 66);
            this.txtEditDescription.TabIndex = 92;
            // 
            // tabDimensions
            // 
            this.tabDimensions.Controls.Add(this.panelControl6);
            this.tabDimensions.Name = "tabDimensions";
            this.tabDimensions.Size = new System.Drawing.Size(629, 280);
            this.tabDimensions.Text = "Dimenzije";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.txtWidth);
            this.panelControl6.Controls.Add(this.lblWeight);
            this.panelControl6.Controls.Add(this.txtWeight);
            this.panelControl6.Controls.Add(this.lblVolume);
            this.panelControl6.Controls.Add(this.txtVolume);
            this.panelControl6.Controls.Add(this.lblHeight);
            this.panelControl6.Controls.Add(this.txtHeight);
            this.panelControl6.Controls.Add(this.lblWidth);
            this.panelControl6.Controls.Add(this.lblLength);
            this.panelControl6.Controls.Add(this.txtLength);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(629, 280);
            this.panelControl6.TabIndex = 3;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(394, 15);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtWidth.Properties.Mask.EditMask = "\\d{1,6}[\\,]\\d{1,4}";
            this.txtWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWidth.Properties.Mask.ShowPlaceHolders = false;
            this.txtWidth.Properties.MaxLength = 11;
            this.txtWidth.Size = new System.Drawing.Size(121, 20);
            this.txtWidth.TabIndex = 70;
            // 
            // lblWeight
            // 
            this.lblWeight.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWeight.Appearance.Options.UseFont = true;
            this.lblWeight.Appearance.Options.UseTextOptions = true;
            this.lblWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWeight.Location = new System.Drawing.Point(263, 43);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(125, 14);
            this.lblWeight.TabIndex = 77;
            this.lblWeight.Text = "Teža(kg):";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(394, 41);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Properties.Mask.EditMask = "\\d{1,6}[\\,]\\d{1,4}";
            this.txtWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWeight.Properties.Mask.ShowPlaceHolders = false;
            this.txtWeight.Properties.MaxLength = 11;
            this.txtWeight.Size = new System.Drawing.Size(121, 20);
            this.txtWeight.TabIndex = 76;
            // 
            // lblVolume
            // 
            this.lblVolume.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblVolume.Appearance.Options.UseFont = true;
            this.lblVolume.Appearance.Options.UseTextOptions = true;
            this.lblVolume.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVolume.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVolume.Location = new System.Drawing.Point(5, 69);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(125, 14);
            this.lblVolume.TabIndex = 75;
            this.lblVolume.Text = "Prostornina(m³):";
            // 
            // txtVolume
            // 
            this.txtVolume.Location = new System.Drawing.Point(136, 67);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVolume.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVolume.Properties.Mask.EditMask = "\\d{1,6}[\\,]\\d{1,9}";
            this.txtVolume.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVolume.Properties.Mask.ShowPlaceHolders = false;
            this.txtVolume.Properties.MaxLength = 16;
            this.txtVolume.Size = new System.Drawing.Size(121, 20);
            this.txtVolume.TabIndex = 74;
            // 
            // lblHeight
            // 
            this.lblHeight.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblHeight.Appearance.Options.UseFont = true;
            this.lblHeight.Appearance.Options.UseTextOptions = true;
            this.lblHeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHeight.Location = new System.Drawing.Point(5, 43);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(125, 14);
            this.lblHeight.TabIndex = 73;
            this.lblHeight.Text = "Višina(m):";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(136, 41);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHeight.Properties.Mask.EditMask = "\\d{1,6}[\\,]\\d{1,4}";
            this.txtHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHeight.Properties.Mask.ShowPlaceHolders = false;
            this.txtHeight.Properties.MaxLength = 11;
            this.txtHeight.Size = new System.Drawing.Size(121, 20);
            this.txtHeight.TabIndex = 72;
            // 
            // lblWidth
            // 
            this.lblWidth.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWidth.Appearance.Options.UseFont = true;
            this.lblWidth.Appearance.Options.UseTextOptions = true;
            this.lblWidth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWidth.Location = new System.Drawing.Point(263, 17);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(125, 14);
            this.lblWidth.TabIndex = 71;
            this.lblWidth.Text = "Širina(m):";
            // 
            // lblLength
            // 
            this.lblLength.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblLength.Appearance.Options.UseFont = true;
            this.lblLength.Appearance.Options.UseTextOptions = true;
            this.lblLength.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLength.Location = new System.Drawing.Point(5, 18);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(125, 14);
            this.lblLength.TabIndex = 48;
            this.lblLength.Text = "Dolžina(m):";
            // 
            // txtLength
            // 
            this.txtLength.Location = new System.Drawing.Point(136, 15);
            this.txtLength.Name = "txtLength";
            this.txtLength.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLength.Properties.Mask.EditMask = "\\d{1,6}[\\,]\\d{1,4}";
            this.txtLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLength.Properties.Mask.ShowPlaceHolders = false;
            this.txtLength.Properties.MaxLength = 11;
            this.txtLength.Size = new System.Drawing.Size(121, 20);
            this.txtLength.TabIndex = 47;
            // 
            // btnPrint
            // 
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Location = new System.Drawing.Point(267, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 40);
            this.btnPrint.TabIndex = 69;
            this.btnPrint.Text = "Natisni";
            this.btnPrint.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Appearance.Options.UseTextOptions = true;
            this.btnCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnCancel.Location = new System.Drawing.Point(161, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Prekliči";
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Appearance.Options.UseTextOptions = true;
            this.btnSave.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(373, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 40);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabPnlContent);
            this.pnlMain.Controls.Add(this.panelControl7);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(112, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(635, 363);
            this.pnlMain.TabIndex = 0;
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.btnPrint);
            this.panelControl7.Controls.Add(this.btnCancel);
            this.panelControl7.Controls.Add(this.btnSave);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl7.Location = new System.Drawing.Point(2, 307);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(631, 54);
            this.panelControl7.TabIndex = 112;
            // 
            // EditProduct
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(747, 363);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EditProduct.IconOptions.Icon")));
            this.Name = "EditProduct";
            this.Text = "Artikel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditProduct_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPnlContent)).EndInit();
            this.tabPnlContent.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PnlContent)).EndInit();
            this.PnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceVisibleOnTerminal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBookkeepingType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDoNotPrintByDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIgnoreDueDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDueDateExpirationLengthIssue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDueDateExpirationLengthReceive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPack2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDueDateExpirationLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUnitOfMeasurement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProductType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            this.tabSerialLot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcViewSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceOnlyInStock.Properties)).EndInit();
            this.tabBarcode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBarcodeGridAndCode)).EndInit();
            this.pnlBarcodeGridAndCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcViewBarCodeSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewBarCodeSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBarcodeValues)).EndInit();
            this.pcBarcodeValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBarcodeValuesAmount)).EndInit();
            this.pnlBarcodeValuesAmount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgBarcodeSymbology.Properties)).EndInit();
            this.tabDefaultLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDefaultLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDefaultLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).EndInit();
            this.tabAlternativeBarcodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAlternativeBarcodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAlternativeBarcodes)).EndInit();
            this.tabDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceCertificatIsRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditTechnicalDecription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditDescription.Properties)).EndInit();
            this.tabDimensions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraTab.XtraTabControl tabPnlContent;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraEditors.PanelControl PnlContent;
        private DevExpress.XtraEditors.ComboBoxEdit cbUnitOfMeasurement;
        private DevExpress.XtraEditors.LabelControl lblUnitOfMeasurement;
        private DevExpress.XtraEditors.ComboBoxEdit cbProductType;
        private DevExpress.XtraEditors.LabelControl lblPack;
        private DevExpress.XtraEditors.TextEdit txtPack;
        private DevExpress.XtraEditors.LabelControl lblProductType;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cbStatus;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblBarcode;
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblDueDateExpirationLength;
        private DevExpress.XtraEditors.TextEdit txtDueDateExpirationLength;
        private DevExpress.XtraEditors.LabelControl lblCategory1;
        private DevExpress.XtraEditors.LabelControl lblCategory2;
        private DevExpress.XtraEditors.ButtonEdit txtCategory1;
        private DevExpress.XtraEditors.ButtonEdit txtCategory2;
        private DevExpress.XtraTab.XtraTabPage tabSerialLot;
        private DevExpress.XtraGrid.GridControl gcViewSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewSerial;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit ceOnlyInStock;
        private DevExpress.XtraTab.XtraTabPage tabBarcode;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.BarCodeControl barCodeControl;
        private DevExpress.XtraEditors.PanelControl pcBarcodeValues;
        private DevExpress.XtraEditors.RadioGroup rgBarcodeSymbology;
        private DevExpress.XtraEditors.TextEdit teAmount;
        private DevExpress.XtraGrid.GridControl gcViewBarCodeSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewBarCodeSerial;
        private DevExpress.XtraEditors.LabelControl lblMissingCodeForGS1;
        private DevExpress.XtraEditors.LabelControl lblPack2;
        private DevExpress.XtraEditors.TextEdit txtPack2;
        private DevExpress.XtraTab.XtraTabPage tabDefaultLocation;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.ButtonEdit txtDefaultLocation;
        private DevExpress.XtraEditors.ButtonEdit txtWarehouse;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblDefaultLocation;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton btnSaveDefaulLocation;
        private DevExpress.XtraGrid.GridControl gcDefaultLocation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDefaultLocation;
        private DevExpress.XtraTab.XtraTabPage tabAlternativeBarcodes;
        private DevExpress.XtraGrid.GridControl gcAlternativeBarcodes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAlternativeBarcodes;
        private DevExpress.XtraEditors.LabelControl lblDueDateExpirationLengthIssue;
        private DevExpress.XtraEditors.LabelControl lblDueDateExpirationLengthReceive;
        private DevExpress.XtraEditors.TextEdit txtDueDateExpirationLengthIssue;
        private DevExpress.XtraEditors.TextEdit txtDueDateExpirationLengthReceive;
        private DevExpress.XtraEditors.CheckEdit ceIgnoreDueDate;
        private DevExpress.XtraEditors.LabelControl lblIgnoreDueDate;
        private DevExpress.XtraTab.XtraTabPage tabDescription;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.MemoEdit txtEditNote;
        private DevExpress.XtraEditors.LabelControl lblTechnicalDescription;
        private DevExpress.XtraEditors.MemoEdit txtEditTechnicalDecription;
        private DevExpress.XtraEditors.LabelControl lblCertificat;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.MemoEdit txtEditDescription;
        private DevExpress.XtraEditors.CheckEdit ceCertificatIsRequired;
        private DevExpress.XtraEditors.LabelControl lblDoNotPrintByDefault;
        private DevExpress.XtraEditors.CheckEdit ceDoNotPrintByDefault;
        private DevExpress.XtraEditors.LabelControl lblBookkeepingType;
        private DevExpress.XtraEditors.TextEdit txtBookkeepingType;
        private DevExpress.XtraEditors.LabelControl lblVisibleOnTerminal;
        private DevExpress.XtraEditors.CheckEdit ceVisibleOnTerminal;
        private DevExpress.XtraTab.XtraTabPage tabDimensions;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl lblWeight;
        private DevExpress.XtraEditors.TextEdit txtWeight;
        private DevExpress.XtraEditors.LabelControl lblVolume;
        private DevExpress.XtraEditors.TextEdit txtVolume;
        private DevExpress.XtraEditors.LabelControl lblHeight;
        private DevExpress.XtraEditors.TextEdit txtHeight;
        private DevExpress.XtraEditors.LabelControl lblWidth;
        private DevExpress.XtraEditors.TextEdit txtWidth;
        private DevExpress.XtraEditors.LabelControl lblLength;
        private DevExpress.XtraEditors.TextEdit txtLength;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.PanelControl pnlBarcodeGridAndCode;
        private DevExpress.XtraEditors.PanelControl pnlBarcodeValuesAmount;
        private DevExpress.XtraEditors.LabelControl lblAmount;
    }
}
