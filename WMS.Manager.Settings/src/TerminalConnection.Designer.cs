namespace WMS.Manager.Settings
{
    partial class TerminalConnection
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
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator1 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator2 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator3 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator4 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalConnection));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tabPnlBarcode = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabPageBarcode = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.barCodePassword = new DevExpress.XtraEditors.BarCodeControl();
            this.lblBarcodePassword = new DevExpress.XtraEditors.LabelControl();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.barCodeUserName = new DevExpress.XtraEditors.BarCodeControl();
            this.lblBarcodeUserName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.barCodeWebServicePath = new DevExpress.XtraEditors.BarCodeControl();
            this.lblBarcodeWebServicePath = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.barCodeWebServiceAddress = new DevExpress.XtraEditors.BarCodeControl();
            this.lblBarcodeWebServiceAddress = new DevExpress.XtraEditors.LabelControl();
            this.tabPageQrCode = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.qrCode = new DevExpress.XtraEditors.BarCodeControl();
            this.pnlSettingsData = new DevExpress.XtraEditors.PanelControl();
            this.pnlPassword = new DevExpress.XtraEditors.PanelControl();
            this.tePassword = new DevExpress.XtraEditors.TextEdit();
            this.btnShowPassword = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.teUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.teWebServicePath = new DevExpress.XtraEditors.TextEdit();
            this.lblWebServicePath = new DevExpress.XtraEditors.LabelControl();
            this.teWebServiceAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblWebServiceAddress = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pnlPrint = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPnlBarcode)).BeginInit();
            this.tabPnlBarcode.SuspendLayout();
            this.tabPageBarcode.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            this.tabPageQrCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSettingsData)).BeginInit();
            this.pnlSettingsData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPassword)).BeginInit();
            this.pnlPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWebServicePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWebServiceAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPrint)).BeginInit();
            this.pnlPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tabPnlBarcode);
            this.panelControl1.Controls.Add(this.pnlSettingsData);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 58);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(951, 536);
            this.panelControl1.TabIndex = 2;
            // 
            // tabPnlBarcode
            // 
            this.tabPnlBarcode.Controls.Add(this.tabPageBarcode);
            this.tabPnlBarcode.Controls.Add(this.tabPageQrCode);
            this.tabPnlBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPnlBarcode.Location = new System.Drawing.Point(300, 2);
            this.tabPnlBarcode.Name = "tabPnlBarcode";
            this.tabPnlBarcode.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabPageBarcode,
            this.tabPageQrCode});
            this.tabPnlBarcode.RegularSize = new System.Drawing.Size(649, 532);
            this.tabPnlBarcode.SelectedPage = this.tabPageQrCode;
            this.tabPnlBarcode.Size = new System.Drawing.Size(649, 532);
            this.tabPnlBarcode.TabIndex = 0;
            this.tabPnlBarcode.Text = "tabPane1";
            // 
            // tabPageBarcode
            // 
            this.tabPageBarcode.Caption = "Črtne kode";
            this.tabPageBarcode.Controls.Add(this.tableLayoutPanel1);
            this.tabPageBarcode.Name = "tabPageBarcode";
            this.tabPageBarcode.Size = new System.Drawing.Size(649, 505);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelControl11, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelControl10, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelControl7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelControl6, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.99999F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(649, 505);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.barCodePassword);
            this.panelControl11.Controls.Add(this.lblBarcodePassword);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Location = new System.Drawing.Point(3, 381);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(643, 121);
            this.panelControl11.TabIndex = 7;
            // 
            // barCodePassword
            // 
            this.barCodePassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barCodePassword.Location = new System.Drawing.Point(2, 2);
            this.barCodePassword.Module = 1D;
            this.barCodePassword.Name = "barCodePassword";
            this.barCodePassword.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.barCodePassword.ShowText = false;
            this.barCodePassword.Size = new System.Drawing.Size(461, 117);
            code128Generator1.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            this.barCodePassword.Symbology = code128Generator1;
            this.barCodePassword.TabIndex = 1;
            // 
            // lblBarcodePassword
            // 
            this.lblBarcodePassword.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBarcodePassword.Appearance.Options.UseFont = true;
            this.lblBarcodePassword.Appearance.Options.UseTextOptions = true;
            this.lblBarcodePassword.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblBarcodePassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBarcodePassword.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblBarcodePassword.Location = new System.Drawing.Point(463, 2);
            this.lblBarcodePassword.Name = "lblBarcodePassword";
            this.lblBarcodePassword.Size = new System.Drawing.Size(178, 117);
            this.lblBarcodePassword.TabIndex = 0;
            this.lblBarcodePassword.Text = "Geslo";
            // 
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.barCodeUserName);
            this.panelControl10.Controls.Add(this.lblBarcodeUserName);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl10.Location = new System.Drawing.Point(3, 255);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(643, 120);
            this.panelControl10.TabIndex = 6;
            // 
            // barCodeUserName
            // 
            this.barCodeUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barCodeUserName.HorizontalAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barCodeUserName.Location = new System.Drawing.Point(180, 2);
            this.barCodeUserName.Module = 1D;
            this.barCodeUserName.Name = "barCodeUserName";
            this.barCodeUserName.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.barCodeUserName.ShowText = false;
            this.barCodeUserName.Size = new System.Drawing.Size(461, 116);
            code128Generator2.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            this.barCodeUserName.Symbology = code128Generator2;
            this.barCodeUserName.TabIndex = 1;
            // 
            // lblBarcodeUserName
            // 
            this.lblBarcodeUserName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBarcodeUserName.Appearance.Options.UseFont = true;
            this.lblBarcodeUserName.Appearance.Options.UseTextOptions = true;
            this.lblBarcodeUserName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblBarcodeUserName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBarcodeUserName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBarcodeUserName.Location = new System.Drawing.Point(2, 2);
            this.lblBarcodeUserName.Name = "lblBarcodeUserName";
            this.lblBarcodeUserName.Size = new System.Drawing.Size(178, 116);
            this.lblBarcodeUserName.TabIndex = 0;
            this.lblBarcodeUserName.Text = "Uporabniško ime";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.barCodeWebServicePath);
            this.panelControl7.Controls.Add(this.lblBarcodeWebServicePath);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Location = new System.Drawing.Point(3, 129);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(643, 120);
            this.panelControl7.TabIndex = 3;
            // 
            // barCodeWebServicePath
            // 
            this.barCodeWebServicePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barCodeWebServicePath.Location = new System.Drawing.Point(2, 2);
            this.barCodeWebServicePath.Module = 1D;
            this.barCodeWebServicePath.Name = "barCodeWebServicePath";
            this.barCodeWebServicePath.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.barCodeWebServicePath.ShowText = false;
            this.barCodeWebServicePath.Size = new System.Drawing.Size(461, 116);
            code128Generator3.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            this.barCodeWebServicePath.Symbology = code128Generator3;
            this.barCodeWebServicePath.TabIndex = 1;
            // 
            // lblBarcodeWebServicePath
            // 
            this.lblBarcodeWebServicePath.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBarcodeWebServicePath.Appearance.Options.UseFont = true;
            this.lblBarcodeWebServicePath.Appearance.Options.UseTextOptions = true;
            this.lblBarcodeWebServicePath.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblBarcodeWebServicePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBarcodeWebServicePath.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblBarcodeWebServicePath.Location = new System.Drawing.Point(463, 2);
            this.lblBarcodeWebServicePath.Name = "lblBarcodeWebServicePath";
            this.lblBarcodeWebServicePath.Size = new System.Drawing.Size(178, 116);
            this.lblBarcodeWebServicePath.TabIndex = 0;
            this.lblBarcodeWebServicePath.Text = "Ime spletnega servisa";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.barCodeWebServiceAddress);
            this.panelControl6.Controls.Add(this.lblBarcodeWebServiceAddress);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Location = new System.Drawing.Point(3, 3);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(643, 120);
            this.panelControl6.TabIndex = 2;
            // 
            // barCodeWebServiceAddress
            // 
            this.barCodeWebServiceAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barCodeWebServiceAddress.HorizontalAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barCodeWebServiceAddress.Location = new System.Drawing.Point(180, 2);
            this.barCodeWebServiceAddress.Module = 1D;
            this.barCodeWebServiceAddress.Name = "barCodeWebServiceAddress";
            this.barCodeWebServiceAddress.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.barCodeWebServiceAddress.ShowText = false;
            this.barCodeWebServiceAddress.Size = new System.Drawing.Size(461, 116);
            code128Generator4.CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetAuto;
            this.barCodeWebServiceAddress.Symbology = code128Generator4;
            this.barCodeWebServiceAddress.TabIndex = 1;
            // 
            // lblBarcodeWebServiceAddress
            // 
            this.lblBarcodeWebServiceAddress.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBarcodeWebServiceAddress.Appearance.Options.UseFont = true;
            this.lblBarcodeWebServiceAddress.Appearance.Options.UseTextOptions = true;
            this.lblBarcodeWebServiceAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblBarcodeWebServiceAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBarcodeWebServiceAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBarcodeWebServiceAddress.Location = new System.Drawing.Point(2, 2);
            this.lblBarcodeWebServiceAddress.Name = "lblBarcodeWebServiceAddress";
            this.lblBarcodeWebServiceAddress.Size = new System.Drawing.Size(178, 116);
            this.lblBarcodeWebServiceAddress.TabIndex = 0;
            this.lblBarcodeWebServiceAddress.Text = "Pot strežnika";
            // 
            // tabPageQrCode
            // 
            this.tabPageQrCode.Caption = "QR koda";
            this.tabPageQrCode.Controls.Add(this.qrCode);
            this.tabPageQrCode.Name = "tabPageQrCode";
            this.tabPageQrCode.Size = new System.Drawing.Size(649, 505);
            // 
            // qrCode
            // 
            this.qrCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qrCode.HorizontalAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qrCode.Location = new System.Drawing.Point(0, 0);
            this.qrCode.Module = 6D;
            this.qrCode.Name = "qrCode";
            this.qrCode.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.qrCode.ShowText = false;
            this.qrCode.Size = new System.Drawing.Size(649, 505);
            qrCodeGenerator1.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            qrCodeGenerator1.Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version5;
            this.qrCode.Symbology = qrCodeGenerator1;
            this.qrCode.TabIndex = 0;
            this.qrCode.Text = "$001$0$002$203.0.113.10$003$android/mobos$004$moboswebservice.asmx$005$20000$006$1$007$terminaluser$008$<password>";
            this.qrCode.VerticalAlignment = DevExpress.Utils.VertAlignment.Center;
            // 
            // pnlSettingsData
            // 
            this.pnlSettingsData.Controls.Add(this.pnlPassword);
            this.pnlSettingsData.Controls.Add(this.lblPassword);
            this.pnlSettingsData.Controls.Add(this.teUserName);
            this.pnlSettingsData.Controls.Add(this.lblUserName);
            this.pnlSettingsData.Controls.Add(this.teWebServicePath);
            this.pnlSettingsData.Controls.Add(this.lblWebServicePath);
            this.pnlSettingsData.Controls.Add(this.teWebServiceAddress);
            this.pnlSettingsData.Controls.Add(this.lblWebServiceAddress);
            this.pnlSettingsData.Controls.Add(this.panelControl2);
            this.pnlSettingsData.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSettingsData.Location = new System.Drawing.Point(2, 2);
            this.pnlSettingsData.Name = "pnlSettingsData";
            this.pnlSettingsData.Size = new System.Drawing.Size(298, 532);
            this.pnlSettingsData.TabIndex = 2;
            // 
            // pnlPassword
            // 
            this.pnlPassword.Controls.Add(this.tePassword);
            this.pnlPassword.Controls.Add(this.btnShowPassword);
            this.pnlPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPassword.Location = new System.Drawing.Point(2, 194);
            this.pnlPassword.Name = "pnlPassword";
            this.pnlPassword.Size = new System.Drawing.Size(294, 26);
            this.pnlPassword.TabIndex = 117;
            // 
            // tePassword
            // 
            this.tePassword.Dock = System.Windows.Forms.DockStyle.Left;
            this.tePassword.EditValue = "";
            this.tePassword.Location = new System.Drawing.Point(2, 2);
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.ReadOnly = true;
            this.tePassword.Properties.UseReadOnlyAppearance = false;
            this.tePassword.Properties.UseSystemPasswordChar = true;
            this.tePassword.Size = new System.Drawing.Size(194, 20);
            this.tePassword.TabIndex = 110;
            // 
            // btnShowPassword
            // 
            this.btnShowPassword.Appearance.Options.UseTextOptions = true;
            this.btnShowPassword.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnShowPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnShowPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowPassword.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShowPassword.Location = new System.Drawing.Point(207, 2);
            this.btnShowPassword.Name = "btnShowPassword";
            this.btnShowPassword.Size = new System.Drawing.Size(85, 22);
            this.btnShowPassword.TabIndex = 111;
            this.btnShowPassword.Text = "prikaži geslo";
            this.btnShowPassword.Click += new System.EventHandler(this.btnShowPassword_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPassword.Location = new System.Drawing.Point(2, 171);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Padding = new System.Windows.Forms.Padding(5);
            this.lblPassword.Size = new System.Drawing.Size(40, 23);
            this.lblPassword.TabIndex = 111;
            this.lblPassword.Text = "Geslo:";
            // 
            // teUserName
            // 
            this.teUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.teUserName.Location = new System.Drawing.Point(2, 151);
            this.teUserName.Name = "teUserName";
            this.teUserName.Properties.ReadOnly = true;
            this.teUserName.Properties.UseReadOnlyAppearance = false;
            this.teUserName.Size = new System.Drawing.Size(294, 20);
            this.teUserName.TabIndex = 108;
            // 
            // lblUserName
            // 
            this.lblUserName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUserName.Location = new System.Drawing.Point(2, 128);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Padding = new System.Windows.Forms.Padding(5);
            this.lblUserName.Size = new System.Drawing.Size(92, 23);
            this.lblUserName.TabIndex = 109;
            this.lblUserName.Text = "Uporabniško ime:";
            // 
            // teWebServicePath
            // 
            this.teWebServicePath.Dock = System.Windows.Forms.DockStyle.Top;
            this.teWebServicePath.Location = new System.Drawing.Point(2, 108);
            this.teWebServicePath.Name = "teWebServicePath";
            this.teWebServicePath.Properties.ReadOnly = true;
            this.teWebServicePath.Properties.UseReadOnlyAppearance = false;
            this.teWebServicePath.Size = new System.Drawing.Size(294, 20);
            this.teWebServicePath.TabIndex = 104;
            // 
            // lblWebServicePath
            // 
            this.lblWebServicePath.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWebServicePath.Location = new System.Drawing.Point(2, 85);
            this.lblWebServicePath.Name = "lblWebServicePath";
            this.lblWebServicePath.Padding = new System.Windows.Forms.Padding(5);
            this.lblWebServicePath.Size = new System.Drawing.Size(119, 23);
            this.lblWebServicePath.TabIndex = 105;
            this.lblWebServicePath.Text = "Ime spletnega servisa:";
            // 
            // teWebServiceAddress
            // 
            this.teWebServiceAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.teWebServiceAddress.Location = new System.Drawing.Point(2, 65);
            this.teWebServiceAddress.Name = "teWebServiceAddress";
            this.teWebServiceAddress.Properties.ReadOnly = true;
            this.teWebServiceAddress.Properties.UseReadOnlyAppearance = false;
            this.teWebServiceAddress.Size = new System.Drawing.Size(294, 20);
            this.teWebServiceAddress.TabIndex = 102;
            // 
            // lblWebServiceAddress
            // 
            this.lblWebServiceAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWebServiceAddress.Location = new System.Drawing.Point(2, 42);
            this.lblWebServiceAddress.Name = "lblWebServiceAddress";
            this.lblWebServiceAddress.Padding = new System.Windows.Forms.Padding(5);
            this.lblWebServiceAddress.Size = new System.Drawing.Size(76, 23);
            this.lblWebServiceAddress.TabIndex = 103;
            this.lblWebServiceAddress.Text = "Pot strežnika:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(294, 40);
            this.panelControl2.TabIndex = 118;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(2, 36);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.panelControl3.Size = new System.Drawing.Size(290, 2);
            this.panelControl3.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(5);
            this.labelControl2.Size = new System.Drawing.Size(152, 29);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Nastavitve povezave";
            // 
            // pnlPrint
            // 
            this.pnlPrint.Controls.Add(this.btnPrint);
            this.pnlPrint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrint.Location = new System.Drawing.Point(0, 594);
            this.pnlPrint.Name = "pnlPrint";
            this.pnlPrint.Size = new System.Drawing.Size(951, 40);
            this.pnlPrint.TabIndex = 3;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Location = new System.Drawing.Point(801, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(148, 36);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Natisni črtne kode";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.labelControl1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(951, 58);
            this.pnlHeader.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(601, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Prepišite spodnje podatke v nastavitve na terminalu ali skenirajte črtno kodo za samodejni vnos podatkov";
            // 
            // TerminalConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 634);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlPrint);
            this.Name = "TerminalConnection";
            this.Text = "TerminalConnection";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPnlBarcode)).EndInit();
            this.tabPnlBarcode.ResumeLayout(false);
            this.tabPageBarcode.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.tabPageQrCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSettingsData)).EndInit();
            this.pnlSettingsData.ResumeLayout(false);
            this.pnlSettingsData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPassword)).EndInit();
            this.pnlPassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWebServicePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWebServiceAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPrint)).EndInit();
            this.pnlPrint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.Navigation.TabPane tabPnlBarcode;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabPageBarcode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.BarCodeControl barCodePassword;
        private DevExpress.XtraEditors.LabelControl lblBarcodePassword;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.BarCodeControl barCodeUserName;
        private DevExpress.XtraEditors.LabelControl lblBarcodeUserName;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.BarCodeControl barCodeWebServicePath;
        private DevExpress.XtraEditors.LabelControl lblBarcodeWebServicePath;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.BarCodeControl barCodeWebServiceAddress;
        private DevExpress.XtraEditors.LabelControl lblBarcodeWebServiceAddress;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabPageQrCode;
        private DevExpress.XtraEditors.BarCodeControl qrCode;
        private DevExpress.XtraEditors.PanelControl pnlSettingsData;
        private DevExpress.XtraEditors.PanelControl pnlPassword;
        private DevExpress.XtraEditors.HyperlinkLabelControl btnShowPassword;
        private DevExpress.XtraEditors.TextEdit tePassword;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit teUserName;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit teWebServicePath;
        private DevExpress.XtraEditors.LabelControl lblWebServicePath;
        private DevExpress.XtraEditors.TextEdit teWebServiceAddress;
        private DevExpress.XtraEditors.LabelControl lblWebServiceAddress;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl pnlPrint;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
