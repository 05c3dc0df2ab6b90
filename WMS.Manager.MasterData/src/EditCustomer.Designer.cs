namespace WMS.Manager.MasterData
{
    partial class EditCustomer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCustomer));
            this.tabPnlContent = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.PnlContent = new DevExpress.XtraEditors.PanelControl();
            this.lblContact = new DevExpress.XtraEditors.LabelControl();
            this.txtContact = new DevExpress.XtraEditors.TextEdit();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblPostalCode = new DevExpress.XtraEditors.LabelControl();
            this.txtPostalCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCountryCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCountryCode = new DevExpress.XtraEditors.TextEdit();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.cbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceDepartment = new DevExpress.XtraEditors.CheckEdit();
            this.ceBuyer = new DevExpress.XtraEditors.CheckEdit();
            this.ceSupplier = new DevExpress.XtraEditors.CheckEdit();
            this.lblTaxNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtTaxNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtCountry = new DevExpress.XtraEditors.TextEdit();
            this.txtPayer = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPayer = new DevExpress.XtraEditors.LabelControl();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.txtCity = new DevExpress.XtraEditors.TextEdit();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtErpCode = new DevExpress.XtraEditors.TextEdit();
            this.tabPayer = new DevExpress.XtraTab.XtraTabPage();
            this.PnlPayer = new DevExpress.XtraEditors.PanelControl();
            this.lblPayerContact = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerContact = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerCountryCode = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerCountryCode = new DevExpress.XtraEditors.TextEdit();
            this.txtPayerPostalCode = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerPostalCode = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerStatus = new DevExpress.XtraEditors.TextEdit();
            this.txtPayerPayer = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerStatus = new DevExpress.XtraEditors.LabelControl();
            this.cePayerDepartment = new DevExpress.XtraEditors.CheckEdit();
            this.cePayerBuyer = new DevExpress.XtraEditors.CheckEdit();
            this.cePayerSupplier = new DevExpress.XtraEditors.CheckEdit();
            this.lblPayerTaxNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerTaxNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerCountry = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerPayer = new DevExpress.XtraEditors.LabelControl();
            this.lblPayerAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerCity = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerCity = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerName = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerName = new DevExpress.XtraEditors.TextEdit();
            this.lblPayerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtPayerCode = new DevExpress.XtraEditors.TextEdit();
            this.tabOther = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.seMinSerialDueDatePercent = new DevExpress.XtraEditors.SpinEdit();
            this.lblMinSerialDueDatePercent = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabPnlContent)).BeginInit();
            this.tabPnlContent.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PnlContent)).BeginInit();
            this.PnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBuyer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpCode.Properties)).BeginInit();
            this.tabPayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PnlPayer)).BeginInit();
            this.PnlPayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerCountryCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerPostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerPayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePayerDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePayerBuyer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePayerSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerTaxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerCode.Properties)).BeginInit();
            this.tabOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seMinSerialDueDatePercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPnlContent
            // 
            this.tabPnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPnlContent.Location = new System.Drawing.Point(112, 0);
            this.tabPnlContent.Name = "tabPnlContent";
            this.tabPnlContent.SelectedTabPage = this.tabGeneral;
            this.tabPnlContent.Size = new System.Drawing.Size(572, 340);
            this.tabPnlContent.TabIndex = 93;
            this.tabPnlContent.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabPayer,
            this.tabOther});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.PnlContent);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(566, 312);
            this.tabGeneral.Text = "Osnovni podatki";
            // 
            // PnlContent
            // 
            this.PnlContent.Controls.Add(this.lblContact);
            this.PnlContent.Controls.Add(this.txtContact);
            this.PnlContent.Controls.Add(this.lblPhone);
            this.PnlContent.Controls.Add(this.txtPhone);
            this.PnlContent.Controls.Add(this.lblPostalCode);
            this.PnlContent.Controls.Add(this.txtPostalCode);
            this.PnlContent.Controls.Add(this.lblCountryCode);
            this.PnlContent.Controls.Add(this.txtCountryCode);
            this.PnlContent.Controls.Add(this.lblStatus);
            this.PnlContent.Controls.Add(this.cbStatus);
            this.PnlContent.Controls.Add(this.ceDepartment);
            this.PnlContent.Controls.Add(this.ceBuyer);
            this.PnlContent.Controls.Add(this.ceSupplier);
            this.PnlContent.Controls.Add(this.lblTaxNumber);
            this.PnlContent.Controls.Add(this.txtTaxNumber);
            this.PnlContent.Controls.Add(this.lblEmail);
            this.PnlContent.Controls.Add(this.txtEmail);
            this.PnlContent.Controls.Add(this.lblCountry);
            this.PnlContent.Controls.Add(this.txtCountry);
            this.PnlContent.Controls.Add(this.txtPayer);
            this.PnlContent.Controls.Add(this.lblPayer);
            this.PnlContent.Controls.Add(this.lblAddress);
            this.PnlContent.Controls.Add(this.txtAddress);
            this.PnlContent.Controls.Add(this.lblCity);
            this.PnlContent.Controls.Add(this.txtCity);
            this.PnlContent.Controls.Add(this.btnPrint);
            this.PnlContent.Controls.Add(this.btnCancel);
            this.PnlContent.Controls.Add(this.btnSave);
            this.PnlContent.Controls.Add(this.lblName);
            this.PnlContent.Controls.Add(this.txtName);
            this.PnlContent.Controls.Add(this.lblCode);
            this.PnlContent.Controls.Add(this.txtErpCode);
            this.PnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlContent.Location = new System.Drawing.Point(0, 0);
            this.PnlContent.Name = "PnlContent";
            this.PnlContent.Size = new System.Drawing.Size(566, 312);
            this.PnlContent.TabIndex = 3;
            // 
            // lblContact
            // 
            this.lblContact.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblContact.Appearance.Options.UseFont = true;
            this.lblContact.Appearance.Options.UseTextOptions = true;
            this.lblContact.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblContact.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblContact.Location = new System.Drawing.Point(12, 164);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(119, 14);
            this.lblContact.TabIndex = 118;
            this.lblContact.Text = "Kontakt:";
            // 
            // txtContact
            // 
            this.txtContact.Location = new System.Drawing.Point(137, 162);
            this.txtContact.Name = "txtContact";
            this.txtContact.Properties.MaxLength = 250;
            this.txtContact.Size = new System.Drawing.Size(139, 20);
            this.txtContact.TabIndex = 117;
            // 
            // lblPhone
            // 
            this.lblPhone.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPhone.Appearance.Options.UseFont = true;
            this.lblPhone.Appearance.Options.UseTextOptions = true;
            this.lblPhone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPhone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPhone.Location = new System.Drawing.Point(275, 164);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(100, 14);
            this.lblPhone.TabIndex = 116;
            this.lblPhone.Text = "Telefon:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(381, 162);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Properties.MaxLength = 250;
            this.txtPhone.Size = new System.Drawing.Size(155, 20);
            this.txtPhone.TabIndex = 115;
            // 
            // lblPostalCode
            // 
            this.lblPostalCode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPostalCode.Appearance.Options.UseFont = true;
            this.lblPostalCode.Appearance.Options.UseTextOptions = true;
            this.lblPostalCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPostalCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPostalCode.Location = new System.Drawing.Point(355, 112);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new System.Drawing.Size(100, 14);
            this.lblPostalCode.TabIndex = 114;
            this.lblPostalCode.Text = "Poštna št.:";
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.Location = new System.Drawing.Point(461, 110);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Properties.MaxLength = 250;
            this.txtPostalCode.Size = new System.Drawing.Size(75, 20);
            this.txtPostalCode.TabIndex = 113;
            // 
            // lblCountryCode
            // 
            this.lblCountryCode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCountryCode.Appearance.Options.UseFont = true;
            this.lblCountryCode.Appearance.Options.UseTextOptions = true;
            this.lblCountryCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCountryCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCountryCode.Location = new System.Drawing.Point(355, 138);
            this.lblCountryCode.Name = "lblCountryCode";
            this.lblCountryCode.Size = new System.Drawing.Size(100, 14);
            this.lblCountryCode.TabIndex = 112;
            this.lblCountryCode.Text = "Šifra države:";
            // 
            // txtCountryCode
            // 
            this.txtCountryCode.Location = new System.Drawing.Point(461, 136);
            this.txtCountryCode.Name = "txtCountryCode";
            this.txtCountryCode.Properties.MaxLength = 250;
            this.txtCountryCode.Size = new System.Drawing.Size(75, 20);
            this.txtCountryCode.TabIndex = 111;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(6, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(125, 14);
            this.lblStatus.TabIndex = 110;
            this.lblStatus.Text = "Status:";
            // 
            // cbStatus
            // 
            this.cbStatus.Location = new System.Drawing.Point(137, 6);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbStatus.Size = new System.Drawing.Size(130, 20);
            this.cbStatus.TabIndex = 109;
            // 
            // ceDepartment
            // 
            this.ceDepartment.Location = new System.Drawing.Point(461, 240);
            this.ceDepartment.Name = "ceDepartment";
            this.ceDepartment.Properties.Caption = "Oddelek";
            this.ceDepartment.Size = new System.Drawing.Size(75, 19);
            this.ceDepartment.TabIndex = 108;
            // 
            // ceBuyer
            // 
            this.ceBuyer.Location = new System.Drawing.Point(295, 240);
            this.ceBuyer.Name = "ceBuyer";
            this.ceBuyer.Properties.Caption = "Kupec";
            this.ceBuyer.Size = new System.Drawing.Size(75, 19);
            this.ceBuyer.TabIndex = 107;
            // 
            // ceSupplier
            // 
            this.ceSupplier.Location = new System.Drawing.Point(137, 240);
            this.ceSupplier.Name = "ceSupplier";
            this.ceSupplier.Properties.Caption = "Dobavitelj";
            this.ceSupplier.Size = new System.Drawing.Size(75, 19);
            this.ceSupplier.TabIndex = 106;
            // 
            // lblTaxNumber
            // 
            this.lblTaxNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblTaxNumber.Appearance.Options.UseFont = true;
            this.lblTaxNumber.Appearance.Options.UseTextOptions = true;
            this.lblTaxNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTaxNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTaxNumber.Location = new System.Drawing.Point(12, 190);
            this.lblTaxNumber.Name = "lblTaxNumber";
            this.lblTaxNumber.Size = new System.Drawing.Size(119, 14);
            this.lblTaxNumber.TabIndex = 105;
            this.lblTaxNumber.Text = "Davčna št.:";
            // 
            // txtTaxNumber
            // 
            this.txtTaxNumber.Location = new System.Drawing.Point(137, 188);
            this.txtTaxNumber.Name = "txtTaxNumber";
            this.txtTaxNumber.Properties.MaxLength = 250;
            this.txtTaxNumber.Size = new System.Drawing.Size(139, 20);
            this.txtTaxNumber.TabIndex = 104;
            // 
            // lblEmail
            // 
            this.lblEmail.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblEmail.Appearance.Options.UseFont = true;
            this.lblEmail.Appearance.Options.UseTextOptions = true;
            this.lblEmail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmail.Location = new System.Drawing.Point(282, 190);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(93, 14);
            this.lblEmail.TabIndex = 103;
            this.lblEmail.Text = "E-mail:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(381, 188);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 250;
            this.txtEmail.Size = new System.Drawing.Size(155, 20);
            this.txtEmail.TabIndex = 102;
            // 
            // lblCountry
            // 
            this.lblCountry.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCountry.Appearance.Options.UseFont = true;
            this.lblCountry.Appearance.Options.UseTextOptions = true;
            this.lblCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCountry.Location = new System.Drawing.Point(12, 138);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(119, 14);
            this.lblCountry.TabIndex = 101;
            this.lblCountry.Text = "Država:";
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(137, 136);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Properties.MaxLength = 250;
            this.txtCountry.Size = new System.Drawing.Size(206, 20);
            this.txtCountry.TabIndex = 100;
            // 
            // txtPayer
            // 
            this.txtPayer.Location = new System.Drawing.Point(137, 214);
            this.txtPayer.Name = "txtPayer";
            this.txtPayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtPayer.Size = new System.Drawing.Size(206, 20);
            this.txtPayer.TabIndex = 98;
            this.txtPayer.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPayer_ButtonClick);
            // 
            // lblPayer
            // 
            this.lblPayer.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayer.Appearance.Options.UseFont = true;
            this.lblPayer.Appearance.Options.UseTextOptions = true;
            this.lblPayer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayer.Location = new System.Drawing.Point(12, 216);
            this.lblPayer.Name = "lblPayer";
            this.lblPayer.Size = new System.Drawing.Size(119, 14);
            this.lblPayer.TabIndex = 97;
            this.lblPayer.Text = "Plačnik:";
            // 
            // lblAddress
            // 
            this.lblAddress.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblAddress.Appearance.Options.UseFont = true;
            this.lblAddress.Appearance.Options.UseTextOptions = true;
            this.lblAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAddress.Location = new System.Drawing.Point(12, 86);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(119, 14);
            this.lblAddress.TabIndex = 91;
            this.lblAddress.Text = "Naslov:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(137, 84);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 250;
            this.txtAddress.Size = new System.Drawing.Size(399, 20);
            this.txtAddress.TabIndex = 6;
            // 
            // lblCity
            // 
            this.lblCity.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCity.Appearance.Options.UseFont = true;
            this.lblCity.Appearance.Options.UseTextOptions = true;
            this.lblCity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCity.Location = new System.Drawing.Point(12, 112);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(119, 14);
            this.lblCity.TabIndex = 86;
            this.lblCity.Text = "Mesto:";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(137, 110);
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.MaxLength = 250;
            this.txtCity.Size = new System.Drawing.Size(206, 20);
            this.txtCity.TabIndex = 7;
            // 
            // btnPrint
            // 
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Location = new System.Drawing.Point(243, 265);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 40);
            this.btnPrint.TabIndex = 69;
            this.btnPrint.Text = "Natisni";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Appearance.Options.UseTextOptions = true;
            this.btnCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnCancel.Location = new System.Drawing.Point(137, 265);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Appearance.Options.UseTextOptions = true;
            this.btnSave.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(349, 265);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 40);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblName
            // 
            this.lblName.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblName.Appearance.Options.UseFont = true;
            this.lblName.Appearance.Options.UseTextOptions = true;
            this.lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblName.Location = new System.Drawing.Point(6, 60);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(125, 14);
            this.lblName.TabIndex = 46;
            this.lblName.Text = "Naziv:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(137, 58);
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 250;
            this.txtName.Size = new System.Drawing.Size(399, 20);
            this.txtName.TabIndex = 3;
            // 
            // lblCode
            // 
            this.lblCode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCode.Appearance.Options.UseFont = true;
            this.lblCode.Appearance.Options.UseTextOptions = true;
            this.lblCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCode.Location = new System.Drawing.Point(6, 34);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(125, 14);
            this.lblCode.TabIndex = 42;
            this.lblCode.Text = "Šifra:";
            // 
            // txtErpCode
            // 
            this.txtErpCode.Location = new System.Drawing.Point(137, 32);
            this.txtErpCode.Name = "txtErpCode";
            this.txtErpCode.Properties.ReadOnly = true;
            this.txtErpCode.Size = new System.Drawing.Size(399, 20);
            this.txtErpCode.TabIndex = 1;
            // 
            // tabPayer
            // 
            this.tabPayer.Controls.Add(this.PnlPayer);
            this.tabPayer.Name = "tabPayer";
            this.tabPayer.Size = new System.Drawing.Size(566, 312);
            this.tabPayer.Text = "Plačnik";
            // 
            // PnlPayer
            // 
            this.PnlPayer.Controls.Add(this.lblPayerContact);
            this.PnlPayer.Controls.Add(this.txtPayerContact);
            this.PnlPayer.Controls.Add(this.lblPayerPhone);
            this.PnlPayer.Controls.Add(this.txtPayerPhone);
            this.PnlPayer.Controls.Add(this.lblPayerCountryCode);
            this.PnlPayer.Controls.Add(this.txtPayerCountryCode);
            this.PnlPayer.Controls.Add(this.txtPayerPostalCode);
            this.PnlPayer.Controls.Add(this.lblPayerPostalCode);
            this.PnlPayer.Controls.Add(this.txtPayerStatus);
            this.PnlPayer.Controls.Add(this.txtPayerPayer);
            this.PnlPayer.Controls.Add(this.lblPayerStatus);
            this.PnlPayer.Controls.Add(this.cePayerDepartment);
            this.PnlPayer.Controls.Add(this.cePayerBuyer);
            this.PnlPayer.Controls.Add(this.cePayerSupplier);
            this.PnlPayer.Controls.Add(this.lblPayerTaxNumber);
            this.PnlPayer.Controls.Add(this.txtPayerTaxNumber);
            this.PnlPayer.Controls.Add(this.lblPayerEmail);
            this.PnlPayer.Controls.Add(this.txtPayerEmail);
            this.PnlPayer.Controls.Add(this.lblPayerCountry);
            this.PnlPayer.Controls.Add(this.txtPayerCountry);
            this.PnlPayer.Controls.Add(this.lblPayerPayer);
            this.PnlPayer.Controls.Add(this.lblPayerAddress);
            this.PnlPayer.Controls.Add(this.txtPayerAddress);
            this.PnlPayer.Controls.Add(this.lblPayerCity);
            this.PnlPayer.Controls.Add(this.txtPayerCity);
            this.PnlPayer.Controls.Add(this.lblPayerName);
            this.PnlPayer.Controls.Add(this.txtPayerName);
            this.PnlPayer.Controls.Add(this.lblPayerCode);
            this.PnlPayer.Controls.Add(this.txtPayerCode);
            this.PnlPayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlPayer.Location = new System.Drawing.Point(0, 0);
            this.PnlPayer.Name = "PnlPayer";
            this.PnlPayer.Size = new System.Drawing.Size(566, 312);
            this.PnlPayer.TabIndex = 0;
            // 
            // lblPayerContact
            // 
            this.lblPayerContact.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerContact.Appearance.Options.UseFont = true;
            this.lblPayerContact.Appearance.Options.UseTextOptions = true;
            this.lblPayerContact.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerContact.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerContact.Location = new System.Drawing.Point(12, 164);
            this.lblPayerContact.Name = "lblPayerContact";
            this.lblPayerContact.Size = new System.Drawing.Size(119, 14);
            this.lblPayerContact.TabIndex = 141;
            this.lblPayerContact.Text = "Kontakt:";
            // 
            // txtPayerContact
            // 
            this.txtPayerContact.Location = new System.Drawing.Point(137, 162);
            this.txtPayerContact.Name = "txtPayerContact";
            this.txtPayerContact.Properties.MaxLength = 250;
            this.txtPayerContact.Properties.ReadOnly = true;
            this.txtPayerContact.Size = new System.Drawing.Size(139, 20);
            this.txtPayerContact.TabIndex = 140;
            // 
            // lblPayerPhone
            // 
            this.lblPayerPhone.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerPhone.Appearance.Options.UseFont = true;
            this.lblPayerPhone.Appearance.Options.UseTextOptions = true;
            this.lblPayerPhone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerPhone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerPhone.Location = new System.Drawing.Point(275, 164);
            this.lblPayerPhone.Name = "lblPayerPhone";
            this.lblPayerPhone.Size = new System.Drawing.Size(100, 14);
            this.lblPayerPhone.TabIndex = 139;
            this.lblPayerPhone.Text = "Telefon:";
            // 
            // txtPayerPhone
            // 
            this.txtPayerPhone.Location = new System.Drawing.Point(381, 162);
            this.txtPayerPhone.Name = "txtPayerPhone";
            this.txtPayerPhone.Properties.MaxLength = 250;
            this.txtPayerPhone.Properties.ReadOnly = true;
            this.txtPayerPhone.Size = new System.Drawing.Size(155, 20);
            this.txtPayerPhone.TabIndex = 138;
            // 
            // lblPayerCountryCode
            // 
            this.lblPayerCountryCode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerCountryCode.Appearance.Options.UseFont = true;
            this.lblPayerCountryCode.Appearance.Options.UseTextOptions = true;
            this.lblPayerCountryCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerCountryCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerCountryCode.Location = new System.Drawing.Point(355, 138);
            this.lblPayerCountryCode.Name = "lblPayerCountryCode";
            this.lblPayerCountryCode.Size = new System.Drawing.Size(100, 14);
            this.lblPayerCountryCode.TabIndex = 137;
            this.lblPayerCountryCode.Text = "Šifra države:";
            // 
            // txtPayerCountryCode
            // 
            this.txtPayerCountryCode.Location = new System.Drawing.Point(461, 136);
            this.txtPayerCountryCode.Name = "txtPayerCountryCode";
            this.txtPayerCountryCode.Properties.MaxLength = 250;
            this.txtPayerCountryCode.Properties.ReadOnly = true;
            this.txtPayerCountryCode.Size = new System.Drawing.Size(75, 20);
            this.txtPayerCountryCode.TabIndex = 136;
            // 
            // txtPayerPostalCode
            // 
            this.txtPayerPostalCode.Location = new System.Drawing.Point(461, 110);
            this.txtPayerPostalCode.Name = "txtPayerPostalCode";
            this.txtPayerPostalCode.Properties.MaxLength = 250;
            this.txtPayerPostalCode.Properties.ReadOnly = true;
            this.txtPayerPostalCode.Size = new System.Drawing.Size(75, 20);
            this.txtPayerPostalCode.TabIndex = 135;
            // 
            // lblPayerPostalCode
            // 
            this.lblPayerPostalCode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerPostalCode.Appearance.Options.UseFont = true;
            this.lblPayerPostalCode.Appearance.Options.UseTextOptions = true;
            this.lblPayerPostalCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerPostalCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerPostalCode.Location = new System.Drawing.Point(355, 112);
            this.lblPayerPostalCode.Name = "lblPayerPostalCode";
            this.lblPayerPostalCode.Size = new System.Drawing.Size(100, 14);
            this.lblPayerPostalCode.TabIndex = 134;
            this.lblPayerPostalCode.Text = "Poštna št.:";
            // 
            // txtPayerStatus
            // 
            this.txtPayerStatus.Location = new System.Drawing.Point(137, 7);
            this.txtPayerStatus.Name = "txtPayerStatus";
            this.txtPayerStatus.Properties.MaxLength = 250;
            this.txtPayerStatus.Properties.ReadOnly = true;
            this.txtPayerStatus.Size = new System.Drawing.Size(206, 20);
            this.txtPayerStatus.TabIndex = 133;
            // 
            // txtPayerPayer
            // 
            this.txtPayerPayer.Location = new System.Drawing.Point(137, 214);
            this.txtPayerPayer.Name = "txtPayerPayer";
            this.txtPayerPayer.Properties.MaxLength = 250;
            this.txtPayerPayer.Properties.ReadOnly = true;
            this.txtPayerPayer.Size = new System.Drawing.Size(206, 20);
            this.txtPayerPayer.TabIndex = 132;
            // 
            // lblPayerStatus
            // 
            this.lblPayerStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerStatus.Appearance.Options.UseFont = true;
            this.lblPayerStatus.Appearance.Options.UseTextOptions = true;
            this.lblPayerStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerStatus.Location = new System.Drawing.Point(6, 9);
            this.lblPayerStatus.Name = "lblPayerStatus";
            this.lblPayerStatus.Size = new System.Drawing.Size(125, 14);
            this.lblPayerStatus.TabIndex = 131;
            this.lblPayerStatus.Text = "Status:";
            // 
            // cePayerDepartment
            // 
            this.cePayerDepartment.Location = new System.Drawing.Point(461, 240);
            this.cePayerDepartment.Name = "cePayerDepartment";
            this.cePayerDepartment.Properties.Caption = "Oddelek";
            this.cePayerDepartment.Properties.ReadOnly = true;
            this.cePayerDepartment.Size = new System.Drawing.Size(75, 19);
            this.cePayerDepartment.TabIndex = 129;
            // 
            // cePayerBuyer
            // 
            this.cePayerBuyer.Location = new System.Drawing.Point(295, 240);
            this.cePayerBuyer.Name = "cePayerBuyer";
            this.cePayerBuyer.Properties.Caption = "Kupec";
            this.cePayerBuyer.Properties.ReadOnly = true;
            this.cePayerBuyer.Size = new System.Drawing.Size(75, 19);
            this.cePayerBuyer.TabIndex = 128;
            // 
            // cePayerSupplier
            // 
            this.cePayerSupplier.Location = new System.Drawing.Point(137, 240);
            this.cePayerSupplier.Name = "cePayerSupplier";
            this.cePayerSupplier.Properties.Caption = "Dobavitelj";
            this.cePayerSupplier.Properties.ReadOnly = true;
            this.cePayerSupplier.Size = new System.Drawing.Size(75, 19);
            this.cePayerSupplier.TabIndex = 127;
            // 
            // lblPayerTaxNumber
            // 
            this.lblPayerTaxNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerTaxNumber.Appearance.Options.UseFont = true;
            this.lblPayerTaxNumber.Appearance.Options.UseTextOptions = true;
            this.lblPayerTaxNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerTaxNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerTaxNumber.Location = new System.Drawing.Point(12, 190);
            this.lblPayerTaxNumber.Name = "lblPayerTaxNumber";
            this.lblPayerTaxNumber.Size = new System.Drawing.Size(119, 14);
            this.lblPayerTaxNumber.TabIndex = 126;
            this.lblPayerTaxNumber.Text = "Davčna št.:";
            // 
            // txtPayerTaxNumber
            // 
            this.txtPayerTaxNumber.Location = new System.Drawing.Point(137, 188);
            this.txtPayerTaxNumber.Name = "txtPayerTaxNumber";
            this.txtPayerTaxNumber.Properties.MaxLength = 250;
            this.txtPayerTaxNumber.Properties.ReadOnly = true;
            this.txtPayerTaxNumber.Size = new System.Drawing.Size(139, 20);
            this.txtPayerTaxNumber.TabIndex = 125;
            // 
            // lblPayerEmail
            // 
            this.lblPayerEmail.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerEmail.Appearance.Options.UseFont = true;
            this.lblPayerEmail.Appearance.Options.UseTextOptions = true;
            this.lblPayerEmail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerEmail.Location = new System.Drawing.Point(282, 190);
            this.lblPayerEmail.Name = "lblPayerEmail";
            this.lblPayerEmail.Size = new System.Drawing.Size(93, 14);
            this.lblPayerEmail.TabIndex = 124;
            this.lblPayerEmail.Text = "E-mail:";
            // 
            // txtPayerEmail
            // 
            this.txtPayerEmail.Location = new System.Drawing.Point(381, 188);
            this.txtPayerEmail.Name = "txtPayerEmail";
            this.txtPayerEmail.Properties.MaxLength = 250;
            this.txtPayerEmail.Properties.ReadOnly = true;
            this.txtPayerEmail.Size = new System.Drawing.Size(155, 20);
            this.txtPayerEmail.TabIndex = 123;
            // 
            // lblPayerCountry
            // 
            this.lblPayerCountry.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerCountry.Appearance.Options.UseFont = true;
            this.lblPayerCountry.Appearance.Options.UseTextOptions = true;
            this.lblPayerCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerCountry.Location = new System.Drawing.Point(12, 138);
            this.lblPayerCountry.Name = "lblPayerCountry";
            this.lblPayerCountry.Size = new System.Drawing.Size(119, 14);
            this.lblPayerCountry.TabIndex = 122;
            this.lblPayerCountry.Text = "Država:";
            // 
            // txtPayerCountry
            // 
            this.txtPayerCountry.Location = new System.Drawing.Point(137, 136);
            this.txtPayerCountry.Name = "txtPayerCountry";
            this.txtPayerCountry.Properties.MaxLength = 250;
            this.txtPayerCountry.Properties.ReadOnly = true;
            this.txtPayerCountry.Size = new System.Drawing.Size(206, 20);
            this.txtPayerCountry.TabIndex = 121;
            // 
            // lblPayerPayer
            // 
            this.lblPayerPayer.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerPayer.Appearance.Options.UseFont = true;
            this.lblPayerPayer.Appearance.Options.UseTextOptions = true;
            this.lblPayerPayer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerPayer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerPayer.Location = new System.Drawing.Point(12, 216);
            this.lblPayerPayer.Name = "lblPayerPayer";
            this.lblPayerPayer.Size = new System.Drawing.Size(119, 14);
            this.lblPayerPayer.TabIndex = 119;
            this.lblPayerPayer.Text = "Plačnik:";
            // 
            // lblPayerAddress
            // 
            this.lblPayerAddress.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerAddress.Appearance.Options.UseFont = true;
            this.lblPayerAddress.Appearance.Options.UseTextOptions = true;
            this.lblPayerAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerAddress.Location = new System.Drawing.Point(12, 86);
            this.lblPayerAddress.Name = "lblPayerAddress";
            this.lblPayerAddress.Size = new System.Drawing.Size(119, 14);
            this.lblPayerAddress.TabIndex = 118;
            this.lblPayerAddress.Text = "Naslov:";
            // 
            // txtPayerAddress
            // 
            this.txtPayerAddress.Location = new System.Drawing.Point(137, 84);
            this.txtPayerAddress.Name = "txtPayerAddress";
            this.txtPayerAddress.Properties.MaxLength = 250;
            this.txtPayerAddress.Properties.ReadOnly = true;
            this.txtPayerAddress.Size = new System.Drawing.Size(399, 20);
            this.txtPayerAddress.TabIndex = 113;
            // 
            // lblPayerCity
            // 
            this.lblPayerCity.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerCity.Appearance.Options.UseFont = true;
            this.lblPayerCity.Appearance.Options.UseTextOptions = true;
            this.lblPayerCity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerCity.Location = new System.Drawing.Point(12, 112);
            this.lblPayerCity.Name = "lblPayerCity";
            this.lblPayerCity.Size = new System.Drawing.Size(119, 14);
            this.lblPayerCity.TabIndex = 117;
            this.lblPayerCity.Text = "Mesto:";
            // 
            // txtPayerCity
            // 
            this.txtPayerCity.Location = new System.Drawing.Point(137, 110);
            this.txtPayerCity.Name = "txtPayerCity";
            this.txtPayerCity.Properties.MaxLength = 250;
            this.txtPayerCity.Properties.ReadOnly = true;
            this.txtPayerCity.Size = new System.Drawing.Size(206, 20);
            this.txtPayerCity.TabIndex = 114;
            // 
            // lblPayerName
            // 
            this.lblPayerName.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerName.Appearance.Options.UseFont = true;
            this.lblPayerName.Appearance.Options.UseTextOptions = true;
            this.lblPayerName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerName.Location = new System.Drawing.Point(6, 60);
            this.lblPayerName.Name = "lblPayerName";
            this.lblPayerName.Size = new System.Drawing.Size(125, 14);
            this.lblPayerName.TabIndex = 116;
            this.lblPayerName.Text = "Naziv:";
            // 
            // txtPayerName
            // 
            this.txtPayerName.Location = new System.Drawing.Point(137, 58);
            this.txtPayerName.Name = "txtPayerName";
            this.txtPayerName.Properties.MaxLength = 250;
            this.txtPayerName.Properties.ReadOnly = true;
            this.txtPayerName.Size = new System.Drawing.Size(399, 20);
            this.txtPayerName.TabIndex = 112;
            // 
            // lblPayerCode
            // 
            this.lblPayerCode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPayerCode.Appearance.Options.UseFont = true;
            this.lblPayerCode.Appearance.Options.UseTextOptions = true;
            this.lblPayerCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPayerCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPayerCode.Location = new System.Drawing.Point(6, 34);
            this.lblPayerCode.Name = "lblPayerCode";
            this.lblPayerCode.Size = new System.Drawing.Size(125, 14);
            this.lblPayerCode.TabIndex = 115;
            this.lblPayerCode.Text = "Šifra:";
            // 
            // txtPayerCode
            // 
            this.txtPayerCode.Location = new System.Drawing.Point(137, 32);
            this.txtPayerCode.Name = "txtPayerCode";
            this.txtPayerCode.Properties.ReadOnly = true;
            this.txtPayerCode.Size = new System.Drawing.Size(399, 20);
            this.txtPayerCode.TabIndex = 111;
            // 
            // tabOther
            // 
            this.tabOther.Controls.Add(this.panelControl2);
            this.tabOther.Name = "tabOther";
            this.tabOther.Size = new System.Drawing.Size(566, 312);
            this.tabOther.Text = "Razno";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.seMinSerialDueDatePercent);
            this.panelControl2.Controls.Add(this.lblMinSerialDueDatePercent);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(566, 312);
            this.panelControl2.TabIndex = 0;
            // 
            // seMinSerialDueDatePercent
            // 
            this.seMinSerialDueDatePercent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seMinSerialDueDatePercent.Location = new System.Drawing.Point(176, 7);
            this.seMinSerialDueDatePercent.Name = "seMinSerialDueDatePercent";
            this.seMinSerialDueDatePercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMinSerialDueDatePercent.Properties.Mask.EditMask = "\\d+";
            this.seMinSerialDueDatePercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.seMinSerialDueDatePercent.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seMinSerialDueDatePercent.Size = new System.Drawing.Size(100, 20);
            this.seMinSerialDueDatePercent.TabIndex = 113;
            // 
            // lblMinSerialDueDatePercent
            // 
            this.lblMinSerialDueDatePercent.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblMinSerialDueDatePercent.Appearance.Options.UseFont = true;
            this.lblMinSerialDueDatePercent.Appearance.Options.UseTextOptions = true;
            this.lblMinSerialDueDatePercent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMinSerialDueDatePercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMinSerialDueDatePercent.Location = new System.Drawing.Point(6, 9);
            this.lblMinSerialDueDatePercent.Name = "lblMinSerialDueDatePercent";
            this.lblMinSerialDueDatePercent.Size = new System.Drawing.Size(164, 14);
            this.lblMinSerialDueDatePercent.TabIndex = 111;
            this.lblMinSerialDueDatePercent.Text = "Minimalni rok uporabe:";
            this.lblMinSerialDueDatePercent.ToolTip = "V odstotku (0 - 100)";
            // 
            // panelControl1
            // 
            this.panelControl1.ContentImage = ((System.Drawing.Image)(resources.GetObject("panelControl1.ContentImage")));
            this.panelControl1.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(112, 340);
            this.panelControl1.TabIndex = 92;
            // 
            // EditCustomer
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 340);
            this.Controls.Add(this.tabPnlContent);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditCustomer";
            this.Text = "Stranka";
            ((System.ComponentModel.ISupportInitialize)(this.tabPnlContent)).EndInit();
            this.tabPnlContent.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PnlContent)).EndInit();
            this.PnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBuyer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErpCode.Properties)).EndInit();
            this.tabPayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PnlPayer)).EndInit();
            this.PnlPayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerCountryCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerPostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerPayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePayerDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePayerBuyer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePayerSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerTaxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayerCode.Properties)).EndInit();
            this.tabOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seMinSerialDueDatePercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabPnlContent;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraEditors.PanelControl PnlContent;
        private DevExpress.XtraEditors.ButtonEdit txtPayer;
        private DevExpress.XtraEditors.LabelControl lblPayer;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.TextEdit txtCity;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtErpCode;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblTaxNumber;
        private DevExpress.XtraEditors.TextEdit txtTaxNumber;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private DevExpress.XtraEditors.TextEdit txtCountry;
        private DevExpress.XtraEditors.CheckEdit ceDepartment;
        private DevExpress.XtraEditors.CheckEdit ceBuyer;
        private DevExpress.XtraEditors.CheckEdit ceSupplier;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cbStatus;
        private DevExpress.XtraTab.XtraTabPage tabPayer;
        private DevExpress.XtraEditors.PanelControl PnlPayer;
        private DevExpress.XtraEditors.TextEdit txtPayerStatus;
        private DevExpress.XtraEditors.TextEdit txtPayerPayer;
        private DevExpress.XtraEditors.LabelControl lblPayerStatus;
        private DevExpress.XtraEditors.CheckEdit cePayerDepartment;
        private DevExpress.XtraEditors.CheckEdit cePayerBuyer;
        private DevExpress.XtraEditors.CheckEdit cePayerSupplier;
        private DevExpress.XtraEditors.LabelControl lblPayerTaxNumber;
        private DevExpress.XtraEditors.TextEdit txtPayerTaxNumber;
        private DevExpress.XtraEditors.LabelControl lblPayerEmail;
        private DevExpress.XtraEditors.TextEdit txtPayerEmail;
        private DevExpress.XtraEditors.LabelControl lblPayerCountry;
        private DevExpress.XtraEditors.TextEdit txtPayerCountry;
        private DevExpress.XtraEditors.LabelControl lblPayerPayer;
        private DevExpress.XtraEditors.LabelControl lblPayerAddress;
        private DevExpress.XtraEditors.TextEdit txtPayerAddress;
        private DevExpress.XtraEditors.LabelControl lblPayerCity;
        private DevExpress.XtraEditors.TextEdit txtPayerCity;
        private DevExpress.XtraEditors.LabelControl lblPayerName;
        private DevExpress.XtraEditors.TextEdit txtPayerName;
        private DevExpress.XtraEditors.LabelControl lblPayerCode;
        private DevExpress.XtraEditors.TextEdit txtPayerCode;
        private DevExpress.XtraTab.XtraTabPage tabOther;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblMinSerialDueDatePercent;
        private DevExpress.XtraEditors.SpinEdit seMinSerialDueDatePercent;
        private DevExpress.XtraEditors.LabelControl lblContact;
        private DevExpress.XtraEditors.TextEdit txtContact;
        private DevExpress.XtraEditors.LabelControl lblPhone;
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private DevExpress.XtraEditors.LabelControl lblPostalCode;
        private DevExpress.XtraEditors.TextEdit txtPostalCode;
        private DevExpress.XtraEditors.LabelControl lblCountryCode;
        private DevExpress.XtraEditors.TextEdit txtCountryCode;
        private DevExpress.XtraEditors.LabelControl lblPayerCountryCode;
        private DevExpress.XtraEditors.TextEdit txtPayerCountryCode;
        private DevExpress.XtraEditors.TextEdit txtPayerPostalCode;
        private DevExpress.XtraEditors.LabelControl lblPayerPostalCode;
        private DevExpress.XtraEditors.LabelControl lblPayerPhone;
        private DevExpress.XtraEditors.TextEdit txtPayerPhone;
        private DevExpress.XtraEditors.LabelControl lblPayerContact;
        private DevExpress.XtraEditors.TextEdit txtPayerContact;
    }
}
