namespace WMS.Manager
{
    partial class Login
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.tePin = new DevExpress.XtraEditors.TextEdit();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.lblUser = new DevExpress.XtraEditors.LabelControl();
            this.lblPass = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtpLogin = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ceSavePinLogin = new DevExpress.XtraEditors.CheckEdit();
            this.teDomainUser = new DevExpress.XtraEditors.TextEdit();
            this.lblDomainUser = new DevExpress.XtraEditors.LabelControl();
            this.btnDomainUserLogin = new DevExpress.XtraEditors.SimpleButton();
            this.xtpSettings = new DevExpress.XtraTab.XtraTabPage();
            this.btnOpenSource = new DevExpress.XtraEditors.SimpleButton();
            this.cbSavedSettings = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LblSavedSettings = new DevExpress.XtraEditors.LabelControl();
            this.TEWebServicePath = new DevExpress.XtraEditors.TextEdit();
            this.lblWebServicePath = new DevExpress.XtraEditors.LabelControl();
            this.TEWebServiceAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblWebServiceAddress = new DevExpress.XtraEditors.LabelControl();
            this.BTNSettingsConnTest = new DevExpress.XtraEditors.SimpleButton();
            this.BTNSettingsSave = new DevExpress.XtraEditors.SimpleButton();
            this.LblLocalisation = new DevExpress.XtraEditors.LabelControl();
            this.CBELocalisation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TEServerPassword = new DevExpress.XtraEditors.TextEdit();
            this.LblServerPassword = new DevExpress.XtraEditors.LabelControl();
            this.TEServerUser = new DevExpress.XtraEditors.TextEdit();
            this.LblServerUser = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtpLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceSavePinLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDomainUser.Properties)).BeginInit();
            this.xtpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSavedSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEWebServicePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEWebServiceAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBELocalisation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEServerPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEServerUser.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teName
            // 
            this.teName.Dock = System.Windows.Forms.DockStyle.Top;
            this.teName.Location = new System.Drawing.Point(10, 53);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(209, 20);
            this.teName.TabIndex = 0;
            // 
            // tePin
            // 
            this.tePin.Dock = System.Windows.Forms.DockStyle.Top;
            this.tePin.Location = new System.Drawing.Point(10, 96);
            this.tePin.Name = "tePin";
            this.tePin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.tePin.Properties.Appearance.Options.UseFont = true;
            this.tePin.Properties.PasswordChar = '*';
            this.tePin.Size = new System.Drawing.Size(209, 20);
            this.tePin.TabIndex = 1;
            this.tePin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TEPassword_KeyDown);
            // 
            // btnLogin
            // 
            this.btnLogin.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.btnLogin.Appearance.Options.UseFont = true;
            this.btnLogin.Appearance.Options.UseTextOptions = true;
            this.btnLogin.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnLogin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnLogin.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLogin.ImageOptions.SvgImage")));
            this.btnLogin.Location = new System.Drawing.Point(10, 190);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(209, 50);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "Prijava z uporabnikom in geslom";
            this.btnLogin.Click += new System.EventHandler(this.SBLogin_Click);
            // 
            // lblUser
            // 
            this.lblUser.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.lblUser.Appearance.Options.UseFont = true;
            this.lblUser.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUser.Location = new System.Drawing.Point(10, 30);
            this.lblUser.Name = "lblUser";
            this.lblUser.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.lblUser.Size = new System.Drawing.Size(209, 23);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "Uporabnik:";
            // 
            // lblPass
            // 
            this.lblPass.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.lblPass.Appearance.Options.UseFont = true;
            this.lblPass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPass.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPass.Location = new System.Drawing.Point(10, 73);
            this.lblPass.Name = "lblPass";
            this.lblPass.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.lblPass.Size = new System.Drawing.Size(209, 23);
            this.lblPass.TabIndex = 0;
            this.lblPass.Text = "Geslo:";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtpLogin;
            this.xtraTabControl1.Size = new System.Drawing.Size(470, 298);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpLogin,
            this.xtpSettings});
            // 
            // xtpLogin
            // 
            this.xtpLogin.Controls.Add(this.splitContainerControl1);
            this.xtpLogin.Name = "xtpLogin";
            this.xtpLogin.Size = new System.Drawing.Size(464, 270);
            this.xtpLogin.Text = "Prijava";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.ceSavePinLogin);
            this.splitContainerControl1.Panel1.Controls.Add(this.tePin);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblPass);
            this.splitContainerControl1.Panel1.Controls.Add(this.teName);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnLogin);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblUser);
            this.splitContainerControl1.Panel1.Padding = new System.Windows.Forms.Padding(10, 30, 10, 30);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl1.Panel2.Controls.Add(this.teDomainUser);
            this.splitContainerControl1.Panel2.Controls.Add(this.lblDomainUser);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnDomainUserLogin);
            this.splitContainerControl1.Panel2.Padding = new System.Windows.Forms.Padding(10, 30, 10, 30);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.ShowSplitGlyph = DevExpress.Utils.DefaultBoolean.False;
            this.splitContainerControl1.Size = new System.Drawing.Size(464, 270);
            this.splitContainerControl1.SplitterPosition = 229;
            this.splitContainerControl1.TabIndex = 7;
            // 
            // ceSavePinLogin
            // 
            this.ceSavePinLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceSavePinLogin.Location = new System.Drawing.Point(10, 116);
            this.ceSavePinLogin.Name = "ceSavePinLogin";
            this.ceSavePinLogin.Properties.Caption = "Shrani pin";
            this.ceSavePinLogin.Size = new System.Drawing.Size(209, 19);
            this.ceSavePinLogin.TabIndex = 2;
            // 
            // teDomainUser
            // 
            this.teDomainUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.teDomainUser.Location = new System.Drawing.Point(10, 53);
            this.teDomainUser.Name = "teDomainUser";
            this.teDomainUser.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.teDomainUser.Properties.Appearance.Options.UseFont = true;
            this.teDomainUser.Properties.ReadOnly = true;
            this.teDomainUser.Size = new System.Drawing.Size(206, 20);
            this.teDomainUser.TabIndex = 5;
            // 
            // lblDomainUser
            // 
            this.lblDomainUser.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.lblDomainUser.Appearance.Options.UseFont = true;
            this.lblDomainUser.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDomainUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDomainUser.Location = new System.Drawing.Point(10, 30);
            this.lblDomainUser.Name = "lblDomainUser";
            this.lblDomainUser.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.lblDomainUser.Size = new System.Drawing.Size(206, 23);
            this.lblDomainUser.TabIndex = 4;
            this.lblDomainUser.Text = "Domenski uporabnik:";
            // 
            // btnDomainUserLogin
            // 
            this.btnDomainUserLogin.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.btnDomainUserLogin.Appearance.Options.UseFont = true;
            this.btnDomainUserLogin.Appearance.Options.UseTextOptions = true;
            this.btnDomainUserLogin.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnDomainUserLogin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnDomainUserLogin.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDomainUserLogin.ImageOptions.SvgImage")));
            this.btnDomainUserLogin.Location = new System.Drawing.Point(10, 186);
            this.btnDomainUserLogin.Name = "btnDomainUserLogin";
            this.btnDomainUserLogin.Size = new System.Drawing.Size(206, 50);
            this.btnDomainUserLogin.TabIndex = 6;
            this.btnDomainUserLogin.Text = "Prijava z domenskim uporabnikom";
            this.btnDomainUserLogin.Click += new System.EventHandler(this.btnDomainUserLogin_Click);
            // 
            // xtpSettings
            // 
            this.xtpSettings.Controls.Add(this.btnOpenSource);
            this.xtpSettings.Controls.Add(this.cbSavedSettings);
            this.xtpSettings.Controls.Add(this.LblSavedSettings);
            this.xtpSettings.Controls.Add(this.TEWebServicePath);
            this.xtpSettings.Controls.Add(this.lblWebServicePath);
            this.xtpSettings.Controls.Add(this.TEWebServiceAddress);
            this.xtpSettings.Controls.Add(this.lblWebServiceAddress);
            this.xtpSettings.Controls.Add(this.BTNSettingsConnTest);
            this.xtpSettings.Controls.Add(this.BTNSettingsSave);
            this.xtpSettings.Controls.Add(this.LblLocalisation);
            this.xtpSettings.Controls.Add(this.CBELocalisation);
            this.xtpSettings.Controls.Add(this.TEServerPassword);
            this.xtpSettings.Controls.Add(this.LblServerPassword);
            this.xtpSettings.Controls.Add(this.TEServerUser);
            this.xtpSettings.Controls.Add(this.LblServerUser);
            this.xtpSettings.Name = "xtpSettings";
            this.xtpSettings.Size = new System.Drawing.Size(464, 270);
            this.xtpSettings.Text = "Nastavitve";
            // 
            // btnOpenSource
            // 
            this.btnOpenSource.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.btnOpenSource.Appearance.Options.UseFont = true;
            this.btnOpenSource.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenSource.ImageOptions.Image")));
            this.btnOpenSource.Location = new System.Drawing.Point(431, 11);
            this.btnOpenSource.Name = "btnOpenSource";
            this.btnOpenSource.Size = new System.Drawing.Size(20, 20);
            this.btnOpenSource.TabIndex = 28;
            this.btnOpenSource.Click += new System.EventHandler(this.btnOpenSource_Click);
            // 
            // cbSavedSettings
            // 
            this.cbSavedSettings.Location = new System.Drawing.Point(153, 11);
            this.cbSavedSettings.Name = "cbSavedSettings";
            this.cbSavedSettings.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.cbSavedSettings.Properties.Appearance.Options.UseFont = true;
            this.cbSavedSettings.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSavedSettings.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSavedSettings.Size = new System.Drawing.Size(272, 20);
            this.cbSavedSettings.TabIndex = 27;
            this.cbSavedSettings.SelectedIndexChanged += new System.EventHandler(this.cbSavedSettings_SelectedIndexChanged);
            // 
            // LblSavedSettings
            // 
            this.LblSavedSettings.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.LblSavedSettings.Appearance.Options.UseFont = true;
            this.LblSavedSettings.Appearance.Options.UseTextOptions = true;
            this.LblSavedSettings.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.LblSavedSettings.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblSavedSettings.Location = new System.Drawing.Point(45, 15);
            this.LblSavedSettings.Name = "LblSavedSettings";
            this.LblSavedSettings.Size = new System.Drawing.Size(102, 16);
            this.LblSavedSettings.TabIndex = 26;
            this.LblSavedSettings.Text = "Nastavitev:";
            // 
            // TEWebServicePath
            // 
            this.TEWebServicePath.Location = new System.Drawing.Point(153, 115);
            this.TEWebServicePath.Name = "TEWebServicePath";
            this.TEWebServicePath.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.TEWebServicePath.Properties.Appearance.Options.UseFont = true;
            this.TEWebServicePath.Size = new System.Drawing.Size(298, 20);
            this.TEWebServicePath.TabIndex = 3;
            // 
            // lblWebServicePath
            // 
            this.lblWebServicePath.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.lblWebServicePath.Appearance.Options.UseFont = true;
            this.lblWebServicePath.Appearance.Options.UseTextOptions = true;
            this.lblWebServicePath.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWebServicePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWebServicePath.Location = new System.Drawing.Point(5, 116);
            this.lblWebServicePath.Name = "lblWebServicePath";
            this.lblWebServicePath.Size = new System.Drawing.Size(142, 16);
            this.lblWebServicePath.TabIndex = 24;
            this.lblWebServicePath.Text = "Pot spletne storitve";
            // 
            // TEWebServiceAddress
            // 
            this.TEWebServiceAddress.Location = new System.Drawing.Point(153, 89);
            this.TEWebServiceAddress.Name = "TEWebServiceAddress";
            this.TEWebServiceAddress.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.TEWebServiceAddress.Properties.Appearance.Options.UseFont = true;
            this.TEWebServiceAddress.Size = new System.Drawing.Size(298, 20);
            this.TEWebServiceAddress.TabIndex = 2;
            // 
            // lblWebServiceAddress
            // 
            this.lblWebServiceAddress.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.lblWebServiceAddress.Appearance.Options.UseFont = true;
            this.lblWebServiceAddress.Appearance.Options.UseTextOptions = true;
            this.lblWebServiceAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWebServiceAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWebServiceAddress.Location = new System.Drawing.Point(5, 90);
            this.lblWebServiceAddress.Name = "lblWebServiceAddress";
            this.lblWebServiceAddress.Size = new System.Drawing.Size(142, 16);
            this.lblWebServiceAddress.TabIndex = 23;
            this.lblWebServiceAddress.Text = "Naslov spletne storitve:";
            // 
            // BTNSettingsConnTest
            // 
            this.BTNSettingsConnTest.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.BTNSettingsConnTest.Appearance.Options.UseFont = true;
            this.BTNSettingsConnTest.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BTNSettingsConnTest.ImageOptions.SvgImage")));
            this.BTNSettingsConnTest.Location = new System.Drawing.Point(153, 218);
            this.BTNSettingsConnTest.Name = "BTNSettingsConnTest";
            this.BTNSettingsConnTest.Size = new System.Drawing.Size(120, 45);
            this.BTNSettingsConnTest.TabIndex = 5;
            this.BTNSettingsConnTest.Text = "Test povezave";
            this.BTNSettingsConnTest.Click += new System.EventHandler(this.BTNSettingsConnTest_Click);
            // 
            // BTNSettingsSave
            // 
            this.BTNSettingsSave.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.BTNSettingsSave.Appearance.Options.UseFont = true;
            this.BTNSettingsSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BTNSettingsSave.ImageOptions.SvgImage")));
            this.BTNSettingsSave.Location = new System.Drawing.Point(331, 218);
            this.BTNSettingsSave.Name = "BTNSettingsSave";
            this.BTNSettingsSave.Size = new System.Drawing.Size(120, 45);
            this.BTNSettingsSave.TabIndex = 6;
            this.BTNSettingsSave.Text = "Shrani";
            this.BTNSettingsSave.Click += new System.EventHandler(this.BTNSettingsSave_Click);
            // 
            // LblLocalisation
            // 
            this.LblLocalisation.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.LblLocalisation.Appearance.Options.UseFont = true;
            this.LblLocalisation.Appearance.Options.UseTextOptions = true;
            this.LblLocalisation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.LblLocalisation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblLocalisation.Location = new System.Drawing.Point(45, 146);
            this.LblLocalisation.Name = "LblLocalisation";
            this.LblLocalisation.Size = new System.Drawing.Size(102, 16);
            this.LblLocalisation.TabIndex = 10;
            this.LblLocalisation.Text = "Jezik:";
            // 
            // CBELocalisation
            // 
            this.CBELocalisation.Location = new System.Drawing.Point(153, 145);
            this.CBELocalisation.Name = "CBELocalisation";
            this.CBELocalisation.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.CBELocalisation.Properties.Appearance.Options.UseFont = true;
            this.CBELocalisation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CBELocalisation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CBELocalisation.Size = new System.Drawing.Size(298, 20);
            this.CBELocalisation.TabIndex = 4;
            // 
            // TEServerPassword
            // 
            this.TEServerPassword.Location = new System.Drawing.Point(153, 63);
            this.TEServerPassword.Name = "TEServerPassword";
            this.TEServerPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.TEServerPassword.Properties.Appearance.Options.UseFont = true;
            this.TEServerPassword.Properties.PasswordChar = '*';
            this.TEServerPassword.Size = new System.Drawing.Size(298, 20);
            this.TEServerPassword.TabIndex = 1;
            this.TEServerPassword.EditValueChanged += new System.EventHandler(this.TEServerPassword_EditValueChanged);
            // 
            // LblServerPassword
            // 
            this.LblServerPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.LblServerPassword.Appearance.Options.UseFont = true;
            this.LblServerPassword.Appearance.Options.UseTextOptions = true;
            this.LblServerPassword.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.LblServerPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblServerPassword.Location = new System.Drawing.Point(45, 64);
            this.LblServerPassword.Name = "LblServerPassword";
            this.LblServerPassword.Size = new System.Drawing.Size(102, 16);
            this.LblServerPassword.TabIndex = 11;
            this.LblServerPassword.Text = "Geslo:";
            // 
            // TEServerUser
            // 
            this.TEServerUser.Location = new System.Drawing.Point(153, 37);
            this.TEServerUser.Name = "TEServerUser";
            this.TEServerUser.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.TEServerUser.Properties.Appearance.Options.UseFont = true;
            this.TEServerUser.Size = new System.Drawing.Size(298, 20);
            this.TEServerUser.TabIndex = 0;
            // 
            // LblServerUser
            // 
            this.LblServerUser.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.LblServerUser.Appearance.Options.UseFont = true;
            this.LblServerUser.Appearance.Options.UseTextOptions = true;
            this.LblServerUser.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.LblServerUser.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblServerUser.Location = new System.Drawing.Point(45, 39);
            this.LblServerUser.Name = "LblServerUser";
            this.LblServerUser.Size = new System.Drawing.Size(102, 16);
            this.LblServerUser.TabIndex = 12;
            this.LblServerUser.Text = "Uporabnik:";
            // 
            // Login
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 298);
            this.Controls.Add(this.xtraTabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.Text = "Prijava";
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtpLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceSavePinLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDomainUser.Properties)).EndInit();
            this.xtpSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbSavedSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEWebServicePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEWebServiceAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBELocalisation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEServerPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEServerUser.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.TextEdit tePin;
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        private DevExpress.XtraEditors.LabelControl lblUser;
        private DevExpress.XtraEditors.LabelControl lblPass;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtpLogin;
        private DevExpress.XtraTab.XtraTabPage xtpSettings;
        private DevExpress.XtraEditors.TextEdit TEWebServiceAddress;
        private DevExpress.XtraEditors.LabelControl lblWebServiceAddress;
        private DevExpress.XtraEditors.SimpleButton BTNSettingsConnTest;
        private DevExpress.XtraEditors.SimpleButton BTNSettingsSave;
        private DevExpress.XtraEditors.LabelControl LblLocalisation;
        private DevExpress.XtraEditors.ComboBoxEdit CBELocalisation;
        private DevExpress.XtraEditors.TextEdit TEServerPassword;
        private DevExpress.XtraEditors.LabelControl LblServerPassword;
        private DevExpress.XtraEditors.TextEdit TEServerUser;
        private DevExpress.XtraEditors.LabelControl LblServerUser;
        private DevExpress.XtraEditors.CheckEdit ceSavePinLogin;
        private DevExpress.XtraEditors.TextEdit TEWebServicePath;
        private DevExpress.XtraEditors.LabelControl lblWebServicePath;
        private DevExpress.XtraEditors.ComboBoxEdit cbSavedSettings;
        private DevExpress.XtraEditors.LabelControl LblSavedSettings;
        private DevExpress.XtraEditors.SimpleButton btnDomainUserLogin;
        private DevExpress.XtraEditors.TextEdit teDomainUser;
        private DevExpress.XtraEditors.LabelControl lblDomainUser;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton btnOpenSource;
    }
}
