namespace WMS.Manager.Settings
{
    partial class EditGeneralSettings
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblHelpCaption = new DevExpress.XtraEditors.LabelControl();
            this.btnUndoSettingsChanges = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveSettings = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gcWebserviceSettings = new DevExpress.XtraEditors.GroupControl();
            this.lblWebservicePath = new DevExpress.XtraEditors.LabelControl();
            this.teWebservicePath = new DevExpress.XtraEditors.TextEdit();
            this.lblWebserviceAddress = new DevExpress.XtraEditors.LabelControl();
            this.teWebserviceAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblWebservicePassword = new DevExpress.XtraEditors.LabelControl();
            this.teWebservicePassword = new DevExpress.XtraEditors.TextEdit();
            this.lblWebserviceUsername = new DevExpress.XtraEditors.LabelControl();
            this.teWebserviceUsername = new DevExpress.XtraEditors.TextEdit();
            this.lblCompanyName = new DevExpress.XtraEditors.LabelControl();
            this.teCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.gcErpConnectionSettings = new DevExpress.XtraEditors.GroupControl();
            this.lblErpStockCompareTableName = new DevExpress.XtraEditors.LabelControl();
            this.teErpStockCompareTableName = new DevExpress.XtraEditors.TextEdit();
            this.lblErpSqlPassword = new DevExpress.XtraEditors.LabelControl();
            this.teErpSqlPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblErpSqlUser = new DevExpress.XtraEditors.LabelControl();
            this.teErpSqlUser = new DevExpress.XtraEditors.TextEdit();
            this.lblErpSqlConnection = new DevExpress.XtraEditors.LabelControl();
            this.teErpSqlConnection = new DevExpress.XtraEditors.TextEdit();
            this.gcConnectorApiSetting = new DevExpress.XtraEditors.GroupControl();
            this.lcErpApiOrganisationId = new DevExpress.XtraEditors.LabelControl();
            this.teErpApiOgranisationId = new DevExpress.XtraEditors.TextEdit();
            this.lcErpApiPassword = new DevExpress.XtraEditors.LabelControl();
            this.teErpApiPassword = new DevExpress.XtraEditors.TextEdit();
            this.lcErpApiUsername = new DevExpress.XtraEditors.LabelControl();
            this.teErpApiUsername = new DevExpress.XtraEditors.TextEdit();
            this.lcErpApiUrl = new DevExpress.XtraEditors.LabelControl();
            this.teErpApiUrl = new DevExpress.XtraEditors.TextEdit();
            this.lcOrderImportStatus = new DevExpress.XtraEditors.LabelControl();
            this.teOrderImportStatus = new DevExpress.XtraEditors.TextEdit();
            this.ceDontBlockOrderInErp = new DevExpress.XtraEditors.CheckEdit();
            this.gcTerminalSettings = new DevExpress.XtraEditors.GroupControl();
            this.lblClosedDocumentsStillVisibleMinutes = new DevExpress.XtraEditors.LabelControl();
            this.teClosedDocumentsStillVisibleMinutes = new DevExpress.XtraEditors.TextEdit();
            this.ceShowOnlyAssignedDocuments = new DevExpress.XtraEditors.CheckEdit();
            this.ceIssuePickingUseHardReservations = new DevExpress.XtraEditors.CheckEdit();
            this.ceUseScaleForAmount = new DevExpress.XtraEditors.CheckEdit();
            this.lblDefaultDateStart = new DevExpress.XtraEditors.LabelControl();
            this.cbDefaultDateStart = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceAuthenticateUser = new DevExpress.XtraEditors.CheckEdit();
            this.ceAddInfoToRouteAfterClosing = new DevExpress.XtraEditors.CheckEdit();
            this.gcBarcodeParserSettings = new DevExpress.XtraEditors.GroupControl();
            this.lblBarcodeParserSettings = new System.Windows.Forms.Label();
            this.ceBarcodeParserIntersterInternational = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserDach = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserBorerChemie = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserCarloErba = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserGS1 = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserJohnsonJohnson = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeSettingUseSerialAsLot = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeSettingUseSSCCAsSerial = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserHIBC = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserSiemens = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserKeuneAdria = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeSettingUseGS1Standard = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserKlaut = new DevExpress.XtraEditors.CheckEdit();
            this.ceBarcodeParserWmsOrderNumber = new DevExpress.XtraEditors.CheckEdit();
            this.btnGS1Parser = new DevExpress.XtraEditors.SimpleButton();
            this.ceBarcodeParserLiofilchem = new DevExpress.XtraEditors.CheckEdit();
            this.gcLog = new DevExpress.XtraEditors.GroupControl();
            this.lcLogEventLevel = new DevExpress.XtraEditors.LabelControl();
            this.cbLogEventLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceLogEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.gcEmail = new DevExpress.XtraEditors.GroupControl();
            this.ceSendEmpty = new DevExpress.XtraEditors.CheckEdit();
            this.lblEmailSmtpPort = new DevExpress.XtraEditors.LabelControl();
            this.teEmailSmtpPort = new DevExpress.XtraEditors.TextEdit();
            this.lblEmailSmtpPassword = new DevExpress.XtraEditors.LabelControl();
            this.teEmailSmtpPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblEmailSmtpUsername = new DevExpress.XtraEditors.LabelControl();
            this.teEmailSmtpUsername = new DevExpress.XtraEditors.TextEdit();
            this.lblEmailSmtpServer = new DevExpress.XtraEditors.LabelControl();
            this.teEmailSmtpServer = new DevExpress.XtraEditors.TextEdit();
            this.lblEmailReceiverAddress = new DevExpress.XtraEditors.LabelControl();
            this.teEmailReceiverAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblEmailSenderAddress = new DevExpress.XtraEditors.LabelControl();
            this.teEmailSenderAddress = new DevExpress.XtraEditors.TextEdit();
            this.gcSaopPrintReport = new DevExpress.XtraEditors.GroupControl();
            this.lcPdfToPrinterProgramPath = new DevExpress.XtraEditors.LabelControl();
            this.tePdfToPrinterProgramPath = new DevExpress.XtraEditors.TextEdit();
            this.lcSaopSavePdfReportPath = new DevExpress.XtraEditors.LabelControl();
            this.teSaopSavePdfReportPath = new DevExpress.XtraEditors.TextEdit();
            this.lcSaopPdfReportApiClientId = new DevExpress.XtraEditors.LabelControl();
            this.teSaopPdfReportApiClientId = new DevExpress.XtraEditors.TextEdit();
            this.gcOther = new DevExpress.XtraEditors.GroupControl();
            this.ceAllowExportRejectedDocumentWithErpNumber = new DevExpress.XtraEditors.CheckEdit();
            this.lblNotifyIfSerialDueDateDaysLessThan = new DevExpress.XtraEditors.LabelControl();
            this.teNotifyIfSerialDueDateDaysLessThan = new DevExpress.XtraEditors.TextEdit();
            this.lblDeleteCourierLabelsOlderThanNoDays = new DevExpress.XtraEditors.LabelControl();
            this.teDeleteCourierLabelsOlderThanNoDays = new DevExpress.XtraEditors.TextEdit();
            this.btnDeleteCourierLabelsOlderThanNoDays = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1.SuspendLayout();
            this.gcWebserviceSettings.SuspendLayout();
            this.gcErpConnectionSettings.SuspendLayout();
            this.gcConnectorApiSetting.SuspendLayout();
            this.gcTerminalSettings.SuspendLayout();
            this.gcBarcodeParserSettings.SuspendLayout();
            this.gcLog.SuspendLayout();
            this.gcEmail.SuspendLayout();
            this.gcSaopPrintReport.SuspendLayout();
            this.gcOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblHelpCaption);
            this.panelControl1.Controls.Add(this.btnUndoSettingsChanges);
            this.panelControl1.Controls.Add(this.btnSaveSettings);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(760, 48);
            this.panelControl1.TabIndex = 0;
            // 
            // lblHelpCaption
            // 
            this.lblHelpCaption.Location = new System.Drawing.Point(12, 8);
            this.lblHelpCaption.Name = "lblHelpCaption";
            this.lblHelpCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHelpCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblHelpCaption.Size = new System.Drawing.Size(480, 32);
            this.lblHelpCaption.TabIndex = 1;
            // 
            // btnUndoSettingsChanges
            // 
            this.btnUndoSettingsChanges.Location = new System.Drawing.Point(560, 12);
            this.btnUndoSettingsChanges.Name = "btnUndoSettingsChanges";
            this.btnUndoSettingsChanges.Size = new System.Drawing.Size(90, 24);
            this.btnUndoSettingsChanges.TabIndex = 2;
            this.btnUndoSettingsChanges.Text = "btnUndoSettingsChanges";
            this.btnUndoSettingsChanges.Click += new System.EventHandler(this.btnUndoSettingsChanges_Click);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Location = new System.Drawing.Point(658, 12);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(90, 24);
            this.btnSaveSettings.TabIndex = 3;
            this.btnSaveSettings.Text = "btnSaveSettings";
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.gcWebserviceSettings);
            this.tableLayoutPanel1.Controls.Add(this.gcErpConnectionSettings);
            this.tableLayoutPanel1.Controls.Add(this.gcConnectorApiSetting);
            this.tableLayoutPanel1.Controls.Add(this.gcTerminalSettings);
            this.tableLayoutPanel1.Controls.Add(this.gcBarcodeParserSettings);
            this.tableLayoutPanel1.Controls.Add(this.gcLog);
            this.tableLayoutPanel1.Controls.Add(this.gcEmail);
            this.tableLayoutPanel1.Controls.Add(this.gcSaopPrintReport);
            this.tableLayoutPanel1.Controls.Add(this.gcOther);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // gcWebserviceSettings
            // 
            this.gcWebserviceSettings.Controls.Add(this.lblWebservicePath);
            this.gcWebserviceSettings.Controls.Add(this.teWebservicePath);
            this.gcWebserviceSettings.Controls.Add(this.lblWebserviceAddress);
            this.gcWebserviceSettings.Controls.Add(this.teWebserviceAddress);
            this.gcWebserviceSettings.Controls.Add(this.lblWebservicePassword);
            this.gcWebserviceSettings.Controls.Add(this.teWebservicePassword);
            this.gcWebserviceSettings.Controls.Add(this.lblWebserviceUsername);
            this.gcWebserviceSettings.Controls.Add(this.teWebserviceUsername);
            this.gcWebserviceSettings.Controls.Add(this.lblCompanyName);
            this.gcWebserviceSettings.Controls.Add(this.teCompanyName);
            this.gcWebserviceSettings.Name = "gcWebserviceSettings";
            this.gcWebserviceSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcWebserviceSettings.Size = new System.Drawing.Size(720, 174);
            this.gcWebserviceSettings.TabIndex = 5;
            this.gcWebserviceSettings.Text = "gcWebserviceSettings";
            // 
            // lblWebservicePath
            // 
            this.lblWebservicePath.Location = new System.Drawing.Point(10, 29);
            this.lblWebservicePath.Name = "lblWebservicePath";
            this.lblWebservicePath.Tag = "webservice_path";
            this.lblWebservicePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWebservicePath.Size = new System.Drawing.Size(300, 13);
            this.lblWebservicePath.TabIndex = 6;
            this.lblWebservicePath.Text = "lblWebservicePath";
            this.lblWebservicePath.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teWebservicePath
            // 
            this.teWebservicePath.Location = new System.Drawing.Point(320, 26);
            this.teWebservicePath.Name = "teWebservicePath";
            this.teWebservicePath.Tag = "webservice_path";
            this.teWebservicePath.Size = new System.Drawing.Size(400, 20);
            this.teWebservicePath.TabIndex = 7;
            this.teWebservicePath.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblWebserviceAddress
            // 
            this.lblWebserviceAddress.Location = new System.Drawing.Point(10, 57);
            this.lblWebserviceAddress.Name = "lblWebserviceAddress";
            this.lblWebserviceAddress.Tag = "webservice_address";
            this.lblWebserviceAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWebserviceAddress.Size = new System.Drawing.Size(300, 13);
            this.lblWebserviceAddress.TabIndex = 8;
            this.lblWebserviceAddress.Text = "lblWebserviceAddress";
            this.lblWebserviceAddress.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teWebserviceAddress
            // 
            this.teWebserviceAddress.Location = new System.Drawing.Point(320, 54);
            this.teWebserviceAddress.Name = "teWebserviceAddress";
            this.teWebserviceAddress.Tag = "webservice_address";
            this.teWebserviceAddress.Size = new System.Drawing.Size(400, 20);
            this.teWebserviceAddress.TabIndex = 9;
            this.teWebserviceAddress.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblWebservicePassword
            // 
            this.lblWebservicePassword.Location = new System.Drawing.Point(10, 85);
            this.lblWebservicePassword.Name = "lblWebservicePassword";
            this.lblWebservicePassword.Tag = "webservice_password";
            this.lblWebservicePassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWebservicePassword.Size = new System.Drawing.Size(300, 13);
            this.lblWebservicePassword.TabIndex = 10;
            this.lblWebservicePassword.Text = "lblWebservicePassword";
            this.lblWebservicePassword.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teWebservicePassword
            // 
            this.teWebservicePassword.Location = new System.Drawing.Point(320, 82);
            this.teWebservicePassword.Name = "teWebservicePassword";
            this.teWebservicePassword.Tag = "webservice_password";
            this.teWebservicePassword.Size = new System.Drawing.Size(400, 20);
            this.teWebservicePassword.TabIndex = 11;
            this.teWebservicePassword.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblWebserviceUsername
            // 
            this.lblWebserviceUsername.Location = new System.Drawing.Point(10, 113);
            this.lblWebserviceUsername.Name = "lblWebserviceUsername";
            this.lblWebserviceUsername.Tag = "webservice_username";
            this.lblWebserviceUsername.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWebserviceUsername.Size = new System.Drawing.Size(300, 13);
            this.lblWebserviceUsername.TabIndex = 12;
            this.lblWebserviceUsername.Text = "lblWebserviceUsername";
            this.lblWebserviceUsername.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teWebserviceUsername
            // 
            this.teWebserviceUsername.Location = new System.Drawing.Point(320, 110);
            this.teWebserviceUsername.Name = "teWebserviceUsername";
            this.teWebserviceUsername.Tag = "webservice_username";
            this.teWebserviceUsername.Size = new System.Drawing.Size(400, 20);
            this.teWebserviceUsername.TabIndex = 13;
            this.teWebserviceUsername.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(10, 141);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Tag = "company_name";
            this.lblCompanyName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompanyName.Size = new System.Drawing.Size(300, 13);
            this.lblCompanyName.TabIndex = 14;
            this.lblCompanyName.Text = "lblCompanyName";
            this.lblCompanyName.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teCompanyName
            // 
            this.teCompanyName.Location = new System.Drawing.Point(320, 138);
            this.teCompanyName.Name = "teCompanyName";
            this.teCompanyName.Tag = "company_name";
            this.teCompanyName.Size = new System.Drawing.Size(400, 20);
            this.teCompanyName.TabIndex = 15;
            this.teCompanyName.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // gcErpConnectionSettings
            // 
            this.gcErpConnectionSettings.Controls.Add(this.lblErpStockCompareTableName);
            this.gcErpConnectionSettings.Controls.Add(this.teErpStockCompareTableName);
            this.gcErpConnectionSettings.Controls.Add(this.lblErpSqlPassword);
            this.gcErpConnectionSettings.Controls.Add(this.teErpSqlPassword);
            this.gcErpConnectionSettings.Controls.Add(this.lblErpSqlUser);
            this.gcErpConnectionSettings.Controls.Add(this.teErpSqlUser);
            this.gcErpConnectionSettings.Controls.Add(this.lblErpSqlConnection);
            this.gcErpConnectionSettings.Controls.Add(this.teErpSqlConnection);
            this.gcErpConnectionSettings.Name = "gcErpConnectionSettings";
            this.gcErpConnectionSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcErpConnectionSettings.Size = new System.Drawing.Size(720, 146);
            this.gcErpConnectionSettings.TabIndex = 16;
            this.gcErpConnectionSettings.Text = "gcErpConnectionSettings";
            // 
            // lblErpStockCompareTableName
            // 
            this.lblErpStockCompareTableName.Location = new System.Drawing.Point(10, 29);
            this.lblErpStockCompareTableName.Name = "lblErpStockCompareTableName";
            this.lblErpStockCompareTableName.Tag = "erp_stock_compare_table_name";
            this.lblErpStockCompareTableName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblErpStockCompareTableName.Size = new System.Drawing.Size(300, 13);
            this.lblErpStockCompareTableName.TabIndex = 17;
            this.lblErpStockCompareTableName.Text = "lblErpStockCompareTableName";
            this.lblErpStockCompareTableName.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teErpStockCompareTableName
            // 
            this.teErpStockCompareTableName.Location = new System.Drawing.Point(320, 26);
            this.teErpStockCompareTableName.Name = "teErpStockCompareTableName";
            this.teErpStockCompareTableName.Tag = "erp_stock_compare_table_name";
            this.teErpStockCompareTableName.Size = new System.Drawing.Size(400, 20);
            this.teErpStockCompareTableName.TabIndex = 18;
            this.teErpStockCompareTableName.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblErpSqlPassword
            // 
            this.lblErpSqlPassword.Location = new System.Drawing.Point(10, 57);
            this.lblErpSqlPassword.Name = "lblErpSqlPassword";
            this.lblErpSqlPassword.Tag = "erp_sql_password";
            this.lblErpSqlPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblErpSqlPassword.Size = new System.Drawing.Size(300, 13);
            this.lblErpSqlPassword.TabIndex = 19;
            this.lblErpSqlPassword.Text = "lblErpSqlPassword";
            this.lblErpSqlPassword.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teErpSqlPassword
            // 
            this.teErpSqlPassword.Location = new System.Drawing.Point(320, 54);
            this.teErpSqlPassword.Name = "teErpSqlPassword";
            this.teErpSqlPassword.Tag = "erp_sql_password";
            this.teErpSqlPassword.Size = new System.Drawing.Size(400, 20);
            this.teErpSqlPassword.TabIndex = 20;
            this.teErpSqlPassword.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblErpSqlUser
            // 
            this.lblErpSqlUser.Location = new System.Drawing.Point(10, 85);
            this.lblErpSqlUser.Name = "lblErpSqlUser";
            this.lblErpSqlUser.Tag = "erp_sql_user";
            this.lblErpSqlUser.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblErpSqlUser.Size = new System.Drawing.Size(300, 13);
            this.lblErpSqlUser.TabIndex = 21;
            this.lblErpSqlUser.Text = "lblErpSqlUser";
            this.lblErpSqlUser.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teErpSqlUser
            // 
            this.teErpSqlUser.Location = new System.Drawing.Point(320, 82);
            this.teErpSqlUser.Name = "teErpSqlUser";
            this.teErpSqlUser.Tag = "erp_sql_user";
            this.teErpSqlUser.Size = new System.Drawing.Size(400, 20);
            this.teErpSqlUser.TabIndex = 22;
            this.teErpSqlUser.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblErpSqlConnection
            // 
            this.lblErpSqlConnection.Location = new System.Drawing.Point(10, 113);
            this.lblErpSqlConnection.Name = "lblErpSqlConnection";
            this.lblErpSqlConnection.Tag = "erp_sql_connection";
            this.lblErpSqlConnection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblErpSqlConnection.Size = new System.Drawing.Size(300, 13);
            this.lblErpSqlConnection.TabIndex = 23;
            this.lblErpSqlConnection.Text = "lblErpSqlConnection";
            this.lblErpSqlConnection.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teErpSqlConnection
            // 
            this.teErpSqlConnection.Location = new System.Drawing.Point(320, 110);
            this.teErpSqlConnection.Name = "teErpSqlConnection";
            this.teErpSqlConnection.Tag = "erp_sql_connection";
            this.teErpSqlConnection.Size = new System.Drawing.Size(400, 20);
            this.teErpSqlConnection.TabIndex = 24;
            this.teErpSqlConnection.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // gcConnectorApiSetting
            // 
            this.gcConnectorApiSetting.Controls.Add(this.lcErpApiOrganisationId);
            this.gcConnectorApiSetting.Controls.Add(this.teErpApiOgranisationId);
            this.gcConnectorApiSetting.Controls.Add(this.lcErpApiPassword);
            this.gcConnectorApiSetting.Controls.Add(this.teErpApiPassword);
            this.gcConnectorApiSetting.Controls.Add(this.lcErpApiUsername);
            this.gcConnectorApiSetting.Controls.Add(this.teErpApiUsername);
            this.gcConnectorApiSetting.Controls.Add(this.lcErpApiUrl);
            this.gcConnectorApiSetting.Controls.Add(this.teErpApiUrl);
            this.gcConnectorApiSetting.Controls.Add(this.lcOrderImportStatus);
            this.gcConnectorApiSetting.Controls.Add(this.teOrderImportStatus);
            this.gcConnectorApiSetting.Controls.Add(this.ceDontBlockOrderInErp);
            this.gcConnectorApiSetting.Name = "gcConnectorApiSetting";
            this.gcConnectorApiSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcConnectorApiSetting.Size = new System.Drawing.Size(720, 200);
            this.gcConnectorApiSetting.TabIndex = 25;
            this.gcConnectorApiSetting.Text = "gcConnectorApiSetting";
            // 
            // lcErpApiOrganisationId
            // 
            this.lcErpApiOrganisationId.Location = new System.Drawing.Point(10, 29);
            this.lcErpApiOrganisationId.Name = "lcErpApiOrganisationId";
            this.lcErpApiOrganisationId.Tag = "erp_api_ogranisation_id";
            this.lcErpApiOrganisationId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcErpApiOrganisationId.Size = new System.Drawing.Size(300, 13);
            this.lcErpApiOrganisationId.TabIndex = 26;
            this.lcErpApiOrganisationId.Text = "lcErpApiOrganisationId";
            this.lcErpApiOrganisationId.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teErpApiOgranisationId
            // 
            this.teErpApiOgranisationId.Location = new System.Drawing.Point(320, 26);
            this.teErpApiOgranisationId.Name = "teErpApiOgranisationId";
            this.teErpApiOgranisationId.Tag = "erp_api_ogranisation_id";
            this.teErpApiOgranisationId.Size = new System.Drawing.Size(400, 20);
            this.teErpApiOgranisationId.TabIndex = 27;
            this.teErpApiOgranisationId.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lcErpApiPassword
            // 
            this.lcErpApiPassword.Location = new System.Drawing.Point(10, 57);
            this.lcErpApiPassword.Name = "lcErpApiPassword";
            this.lcErpApiPassword.Tag = "erp_api_password";
            this.lcErpApiPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcErpApiPassword.Size = new System.Drawing.Size(300, 13);
            this.lcErpApiPassword.TabIndex = 28;
            this.lcErpApiPassword.Text = "lcErpApiPassword";
            this.lcErpApiPassword.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teErpApiPassword
            // 
            this.teErpApiPassword.Location = new System.Drawing.Point(320, 54);
            this.teErpApiPassword.Name = "teErpApiPassword";
            this.teErpApiPassword.Tag = "erp_api_password";
            this.teErpApiPassword.Size = new System.Drawing.Size(400, 20);
            this.teErpApiPassword.TabIndex = 29;
            this.teErpApiPassword.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lcErpApiUsername
            // 
            this.lcErpApiUsername.Location = new System.Drawing.Point(10, 85);
            this.lcErpApiUsername.Name = "lcErpApiUsername";
            this.lcErpApiUsername.Tag = "erp_api_username";
            this.lcErpApiUsername.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcErpApiUsername.Size = new System.Drawing.Size(300, 13);
            this.lcErpApiUsername.TabIndex = 30;
            this.lcErpApiUsername.Text = "lcErpApiUsername";
            this.lcErpApiUsername.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teErpApiUsername
            // 
            this.teErpApiUsername.Location = new System.Drawing.Point(320, 82);
            this.teErpApiUsername.Name = "teErpApiUsername";
            this.teErpApiUsername.Tag = "erp_api_username";
            this.teErpApiUsername.Size = new System.Drawing.Size(400, 20);
            this.teErpApiUsername.TabIndex = 31;
            this.teErpApiUsername.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lcErpApiUrl
            // 
            this.lcErpApiUrl.Location = new System.Drawing.Point(10, 113);
            this.lcErpApiUrl.Name = "lcErpApiUrl";
            this.lcErpApiUrl.Tag = "erp_api_url";
            this.lcErpApiUrl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcErpApiUrl.Size = new System.Drawing.Size(300, 13);
            this.lcErpApiUrl.TabIndex = 32;
            this.lcErpApiUrl.Text = "lcErpApiUrl";
            this.lcErpApiUrl.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teErpApiUrl
            // 
            this.teErpApiUrl.Location = new System.Drawing.Point(320, 110);
            this.teErpApiUrl.Name = "teErpApiUrl";
            this.teErpApiUrl.Tag = "erp_api_url";
            this.teErpApiUrl.Size = new System.Drawing.Size(400, 20);
            this.teErpApiUrl.TabIndex = 33;
            this.teErpApiUrl.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lcOrderImportStatus
            // 
            this.lcOrderImportStatus.Location = new System.Drawing.Point(10, 141);
            this.lcOrderImportStatus.Name = "lcOrderImportStatus";
            this.lcOrderImportStatus.Tag = "order_import_status";
            this.lcOrderImportStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcOrderImportStatus.Size = new System.Drawing.Size(300, 13);
            this.lcOrderImportStatus.TabIndex = 34;
            this.lcOrderImportStatus.Text = "lcOrderImportStatus";
            this.lcOrderImportStatus.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teOrderImportStatus
            // 
            this.teOrderImportStatus.Location = new System.Drawing.Point(320, 138);
            this.teOrderImportStatus.Name = "teOrderImportStatus";
            this.teOrderImportStatus.Tag = "order_import_status";
            this.teOrderImportStatus.Size = new System.Drawing.Size(400, 20);
            this.teOrderImportStatus.TabIndex = 35;
            this.teOrderImportStatus.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // ceDontBlockOrderInErp
            // 
            this.ceDontBlockOrderInErp.Location = new System.Drawing.Point(10, 166);
            this.ceDontBlockOrderInErp.Name = "ceDontBlockOrderInErp";
            this.ceDontBlockOrderInErp.Tag = "dont_block_order_in_erp";
            this.ceDontBlockOrderInErp.Properties.Caption = "ceDontBlockOrderInErp";
            this.ceDontBlockOrderInErp.Size = new System.Drawing.Size(710, 20);
            this.ceDontBlockOrderInErp.TabIndex = 36;
            this.ceDontBlockOrderInErp.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // gcTerminalSettings
            // 
            this.gcTerminalSettings.Controls.Add(this.lblClosedDocumentsStillVisibleMinutes);
            this.gcTerminalSettings.Controls.Add(this.teClosedDocumentsStillVisibleMinutes);
            this.gcTerminalSettings.Controls.Add(this.ceShowOnlyAssignedDocuments);
            this.gcTerminalSettings.Controls.Add(this.ceIssuePickingUseHardReservations);
            this.gcTerminalSettings.Controls.Add(this.ceUseScaleForAmount);
            this.gcTerminalSettings.Controls.Add(this.lblDefaultDateStart);
            this.gcTerminalSettings.Controls.Add(this.cbDefaultDateStart);
            this.gcTerminalSettings.Controls.Add(this.ceAuthenticateUser);
            this.gcTerminalSettings.Controls.Add(this.ceAddInfoToRouteAfterClosing);
            this.gcTerminalSettings.Name = "gcTerminalSettings";
            this.gcTerminalSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcTerminalSettings.Size = new System.Drawing.Size(720, 220);
            this.gcTerminalSettings.TabIndex = 37;
            this.gcTerminalSettings.Text = "gcTerminalSettings";
            // 
            // lblClosedDocumentsStillVisibleMinutes
            // 
            this.lblClosedDocumentsStillVisibleMinutes.Location = new System.Drawing.Point(10, 29);
            this.lblClosedDocumentsStillVisibleMinutes.Name = "lblClosedDocumentsStillVisibleMinutes";
            this.lblClosedDocumentsStillVisibleMinutes.Tag = "closed_documents_still_visible_minutes";
            this.lblClosedDocumentsStillVisibleMinutes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblClosedDocumentsStillVisibleMinutes.Size = new System.Drawing.Size(300, 13);
            this.lblClosedDocumentsStillVisibleMinutes.TabIndex = 38;
            this.lblClosedDocumentsStillVisibleMinutes.Text = "lblClosedDocumentsStillVisibleMinutes";
            this.lblClosedDocumentsStillVisibleMinutes.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teClosedDocumentsStillVisibleMinutes
            // 
            this.teClosedDocumentsStillVisibleMinutes.Location = new System.Drawing.Point(320, 26);
            this.teClosedDocumentsStillVisibleMinutes.Name = "teClosedDocumentsStillVisibleMinutes";
            this.teClosedDocumentsStillVisibleMinutes.Tag = "closed_documents_still_visible_minutes";
            this.teClosedDocumentsStillVisibleMinutes.Size = new System.Drawing.Size(400, 20);
            this.teClosedDocumentsStillVisibleMinutes.TabIndex = 39;
            this.teClosedDocumentsStillVisibleMinutes.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // ceShowOnlyAssignedDocuments
            // 
            this.ceShowOnlyAssignedDocuments.Location = new System.Drawing.Point(10, 54);
            this.ceShowOnlyAssignedDocuments.Name = "ceShowOnlyAssignedDocuments";
            this.ceShowOnlyAssignedDocuments.Tag = "show_only_assigned_documents";
            this.ceShowOnlyAssignedDocuments.Properties.Caption = "ceShowOnlyAssignedDocuments";
            this.ceShowOnlyAssignedDocuments.Size = new System.Drawing.Size(710, 20);
            this.ceShowOnlyAssignedDocuments.TabIndex = 40;
            this.ceShowOnlyAssignedDocuments.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // ceIssuePickingUseHardReservations
            // 
            this.ceIssuePickingUseHardReservations.Location = new System.Drawing.Point(10, 80);
            this.ceIssuePickingUseHardReservations.Name = "ceIssuePickingUseHardReservations";
            this.ceIssuePickingUseHardReservations.Tag = "issue_picking_use_hard_reservations";
            this.ceIssuePickingUseHardReservations.Properties.Caption = "ceIssuePickingUseHardReservations";
            this.ceIssuePickingUseHardReservations.Size = new System.Drawing.Size(710, 20);
            this.ceIssuePickingUseHardReservations.TabIndex = 41;
            this.ceIssuePickingUseHardReservations.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // ceUseScaleForAmount
            // 
            this.ceUseScaleForAmount.Location = new System.Drawing.Point(10, 106);
            this.ceUseScaleForAmount.Name = "ceUseScaleForAmount";
            this.ceUseScaleForAmount.Tag = "use_scale_for_amount";
            this.ceUseScaleForAmount.Properties.Caption = "ceUseScaleForAmount";
            this.ceUseScaleForAmount.Size = new System.Drawing.Size(710, 20);
            this.ceUseScaleForAmount.TabIndex = 42;
            this.ceUseScaleForAmount.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblDefaultDateStart
            // 
            this.lblDefaultDateStart.Location = new System.Drawing.Point(10, 135);
            this.lblDefaultDateStart.Name = "lblDefaultDateStart";
            this.lblDefaultDateStart.Tag = "default_date_start";
            this.lblDefaultDateStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDefaultDateStart.Size = new System.Drawing.Size(300, 13);
            this.lblDefaultDateStart.TabIndex = 43;
            this.lblDefaultDateStart.Text = "lblDefaultDateStart";
            this.lblDefaultDateStart.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // cbDefaultDateStart
            // 
            this.cbDefaultDateStart.Location = new System.Drawing.Point(320, 132);
            this.cbDefaultDateStart.Name = "cbDefaultDateStart";
            this.cbDefaultDateStart.Tag = "default_date_start";
            this.cbDefaultDateStart.Size = new System.Drawing.Size(400, 20);
            this.cbDefaultDateStart.TabIndex = 44;
            this.cbDefaultDateStart.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // ceAuthenticateUser
            // 
            this.ceAuthenticateUser.Location = new System.Drawing.Point(10, 160);
            this.ceAuthenticateUser.Name = "ceAuthenticateUser";
            this.ceAuthenticateUser.Tag = "authenticate_user";
            this.ceAuthenticateUser.Properties.Caption = "ceAuthenticateUser";
            this.ceAuthenticateUser.Size = new System.Drawing.Size(710, 20);
            this.ceAuthenticateUser.TabIndex = 45;
            this.ceAuthenticateUser.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // ceAddInfoToRouteAfterClosing
            // 
            this.ceAddInfoToRouteAfterClosing.Location = new System.Drawing.Point(10, 186);
            this.ceAddInfoToRouteAfterClosing.Name = "ceAddInfoToRouteAfterClosing";
            this.ceAddInfoToRouteAfterClosing.Tag = "add_info_to_route_after_closing";
            this.ceAddInfoToRouteAfterClosing.Properties.Caption = "ceAddInfoToRouteAfterClosing";
            this.ceAddInfoToRouteAfterClosing.Size = new System.Drawing.Size(710, 20);
            this.ceAddInfoToRouteAfterClosing.TabIndex = 46;
            this.ceAddInfoToRouteAfterClosing.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // gcBarcodeParserSettings
            // 
            this.gcBarcodeParserSettings.Controls.Add(this.lblBarcodeParserSettings);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserIntersterInternational);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserDach);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserBorerChemie);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserCarloErba);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserGS1);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserJohnsonJohnson);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeSettingUseSerialAsLot);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeSettingUseSSCCAsSerial);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserHIBC);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserSiemens);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserKeuneAdria);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeSettingUseGS1Standard);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserKlaut);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserWmsOrderNumber);
            this.gcBarcodeParserSettings.Controls.Add(this.btnGS1Parser);
            this.gcBarcodeParserSettings.Controls.Add(this.ceBarcodeParserLiofilchem);
            this.gcBarcodeParserSettings.Name = "gcBarcodeParserSettings";
            this.gcBarcodeParserSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcBarcodeParserSettings.Size = new System.Drawing.Size(720, 476);
            this.gcBarcodeParserSettings.TabIndex = 47;
            this.gcBarcodeParserSettings.Text = "gcBarcodeParserSettings";
            // 
            // lblBarcodeParserSettings
            // 
            this.lblBarcodeParserSettings.Location = new System.Drawing.Point(10, 26);
            this.lblBarcodeParserSettings.Name = "lblBarcodeParserSettings";
            this.lblBarcodeParserSettings.Size = new System.Drawing.Size(710, 16);
            this.lblBarcodeParserSettings.TabIndex = 48;
            this.lblBarcodeParserSettings.Text = "lblBarcodeParserSettings";
            // 
            // ceBarcodeParserIntersterInternational
            // 
            this.ceBarcodeParserIntersterInternational.Location = new System.Drawing.Point(10, 48);
            this.ceBarcodeParserIntersterInternational.Name = "ceBarcodeParserIntersterInternational";
            this.ceBarcodeParserIntersterInternational.Tag = "barcode_parser_interster_international";
            this.ceBarcodeParserIntersterInternational.Properties.Caption = "ceBarcodeParserIntersterInternational";
            this.ceBarcodeParserIntersterInternational.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserIntersterInternational.TabIndex = 49;
            this.ceBarcodeParserIntersterInternational.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserIntersterInternational.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserDach
            // 
            this.ceBarcodeParserDach.Location = new System.Drawing.Point(10, 74);
            this.ceBarcodeParserDach.Name = "ceBarcodeParserDach";
            this.ceBarcodeParserDach.Tag = "barcode_parser_dach";
            this.ceBarcodeParserDach.Properties.Caption = "ceBarcodeParserDach";
            this.ceBarcodeParserDach.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserDach.TabIndex = 50;
            this.ceBarcodeParserDach.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserDach.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserBorerChemie
            // 
            this.ceBarcodeParserBorerChemie.Location = new System.Drawing.Point(10, 100);
            this.ceBarcodeParserBorerChemie.Name = "ceBarcodeParserBorerChemie";
            this.ceBarcodeParserBorerChemie.Tag = "barcode_parser_borer_chemie";
            this.ceBarcodeParserBorerChemie.Properties.Caption = "ceBarcodeParserBorerChemie";
            this.ceBarcodeParserBorerChemie.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserBorerChemie.TabIndex = 51;
            this.ceBarcodeParserBorerChemie.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserBorerChemie.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserCarloErba
            // 
            this.ceBarcodeParserCarloErba.Location = new System.Drawing.Point(10, 126);
            this.ceBarcodeParserCarloErba.Name = "ceBarcodeParserCarloErba";
            this.ceBarcodeParserCarloErba.Tag = "barcode_parser_carlo_erba";
            this.ceBarcodeParserCarloErba.Properties.Caption = "ceBarcodeParserCarloErba";
            this.ceBarcodeParserCarloErba.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserCarloErba.TabIndex = 52;
            this.ceBarcodeParserCarloErba.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserCarloErba.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserGS1
            // 
            this.ceBarcodeParserGS1.Location = new System.Drawing.Point(10, 152);
            this.ceBarcodeParserGS1.Name = "ceBarcodeParserGS1";
            this.ceBarcodeParserGS1.Tag = "barcode_parser_g_s1";
            this.ceBarcodeParserGS1.Properties.Caption = "ceBarcodeParserGS1";
            this.ceBarcodeParserGS1.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserGS1.TabIndex = 53;
            this.ceBarcodeParserGS1.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserGS1.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserJohnsonJohnson
            // 
            this.ceBarcodeParserJohnsonJohnson.Location = new System.Drawing.Point(10, 178);
            this.ceBarcodeParserJohnsonJohnson.Name = "ceBarcodeParserJohnsonJohnson";
            this.ceBarcodeParserJohnsonJohnson.Tag = "barcode_parser_johnson_johnson";
            this.ceBarcodeParserJohnsonJohnson.Properties.Caption = "ceBarcodeParserJohnsonJohnson";
            this.ceBarcodeParserJohnsonJohnson.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserJohnsonJohnson.TabIndex = 54;
            this.ceBarcodeParserJohnsonJohnson.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserJohnsonJohnson.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeSettingUseSerialAsLot
            // 
            this.ceBarcodeSettingUseSerialAsLot.Location = new System.Drawing.Point(10, 204);
            this.ceBarcodeSettingUseSerialAsLot.Name = "ceBarcodeSettingUseSerialAsLot";
            this.ceBarcodeSettingUseSerialAsLot.Tag = "barcode_setting_use_serial_as_lot";
            this.ceBarcodeSettingUseSerialAsLot.Properties.Caption = "ceBarcodeSettingUseSerialAsLot";
            this.ceBarcodeSettingUseSerialAsLot.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeSettingUseSerialAsLot.TabIndex = 55;
            this.ceBarcodeSettingUseSerialAsLot.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeSettingUseSerialAsLot.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeSettingUseSSCCAsSerial
            // 
            this.ceBarcodeSettingUseSSCCAsSerial.Location = new System.Drawing.Point(10, 230);
            this.ceBarcodeSettingUseSSCCAsSerial.Name = "ceBarcodeSettingUseSSCCAsSerial";
            this.ceBarcodeSettingUseSSCCAsSerial.Tag = "barcode_setting_use_s_s_c_c_as_serial";
            this.ceBarcodeSettingUseSSCCAsSerial.Properties.Caption = "ceBarcodeSettingUseSSCCAsSerial";
            this.ceBarcodeSettingUseSSCCAsSerial.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeSettingUseSSCCAsSerial.TabIndex = 56;
            this.ceBarcodeSettingUseSSCCAsSerial.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeSettingUseSSCCAsSerial.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserHIBC
            // 
            this.ceBarcodeParserHIBC.Location = new System.Drawing.Point(10, 256);
            this.ceBarcodeParserHIBC.Name = "ceBarcodeParserHIBC";
            this.ceBarcodeParserHIBC.Tag = "barcode_parser_h_i_b_c";
            this.ceBarcodeParserHIBC.Properties.Caption = "ceBarcodeParserHIBC";
            this.ceBarcodeParserHIBC.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserHIBC.TabIndex = 57;
            this.ceBarcodeParserHIBC.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserHIBC.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserSiemens
            // 
            this.ceBarcodeParserSiemens.Location = new System.Drawing.Point(10, 282);
            this.ceBarcodeParserSiemens.Name = "ceBarcodeParserSiemens";
            this.ceBarcodeParserSiemens.Tag = "barcode_parser_siemens";
            this.ceBarcodeParserSiemens.Properties.Caption = "ceBarcodeParserSiemens";
            this.ceBarcodeParserSiemens.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserSiemens.TabIndex = 58;
            this.ceBarcodeParserSiemens.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserSiemens.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserKeuneAdria
            // 
            this.ceBarcodeParserKeuneAdria.Location = new System.Drawing.Point(10, 308);
            this.ceBarcodeParserKeuneAdria.Name = "ceBarcodeParserKeuneAdria";
            this.ceBarcodeParserKeuneAdria.Tag = "barcode_parser_keune_adria";
            this.ceBarcodeParserKeuneAdria.Properties.Caption = "ceBarcodeParserKeuneAdria";
            this.ceBarcodeParserKeuneAdria.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserKeuneAdria.TabIndex = 59;
            this.ceBarcodeParserKeuneAdria.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserKeuneAdria.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeSettingUseGS1Standard
            // 
            this.ceBarcodeSettingUseGS1Standard.Location = new System.Drawing.Point(10, 334);
            this.ceBarcodeSettingUseGS1Standard.Name = "ceBarcodeSettingUseGS1Standard";
            this.ceBarcodeSettingUseGS1Standard.Tag = "barcode_setting_use_g_s1_standard";
            this.ceBarcodeSettingUseGS1Standard.Properties.Caption = "ceBarcodeSettingUseGS1Standard";
            this.ceBarcodeSettingUseGS1Standard.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeSettingUseGS1Standard.TabIndex = 60;
            this.ceBarcodeSettingUseGS1Standard.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeSettingUseGS1Standard.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserKlaut
            // 
            this.ceBarcodeParserKlaut.Location = new System.Drawing.Point(10, 360);
            this.ceBarcodeParserKlaut.Name = "ceBarcodeParserKlaut";
            this.ceBarcodeParserKlaut.Tag = "barcode_parser_klaut";
            this.ceBarcodeParserKlaut.Properties.Caption = "ceBarcodeParserKlaut";
            this.ceBarcodeParserKlaut.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserKlaut.TabIndex = 61;
            this.ceBarcodeParserKlaut.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserKlaut.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // ceBarcodeParserWmsOrderNumber
            // 
            this.ceBarcodeParserWmsOrderNumber.Location = new System.Drawing.Point(10, 386);
            this.ceBarcodeParserWmsOrderNumber.Name = "ceBarcodeParserWmsOrderNumber";
            this.ceBarcodeParserWmsOrderNumber.Tag = "barcode_parser_wms_order_number";
            this.ceBarcodeParserWmsOrderNumber.Properties.Caption = "ceBarcodeParserWmsOrderNumber";
            this.ceBarcodeParserWmsOrderNumber.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserWmsOrderNumber.TabIndex = 62;
            this.ceBarcodeParserWmsOrderNumber.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserWmsOrderNumber.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // btnGS1Parser
            // 
            this.btnGS1Parser.Location = new System.Drawing.Point(320, 412);
            this.btnGS1Parser.Name = "btnGS1Parser";
            this.btnGS1Parser.Size = new System.Drawing.Size(200, 24);
            this.btnGS1Parser.TabIndex = 63;
            this.btnGS1Parser.Text = "btnGS1Parser";
            this.btnGS1Parser.Click += new System.EventHandler(this.btnGS1Parser_Click);
            // 
            // ceBarcodeParserLiofilchem
            // 
            this.ceBarcodeParserLiofilchem.Location = new System.Drawing.Point(10, 442);
            this.ceBarcodeParserLiofilchem.Name = "ceBarcodeParserLiofilchem";
            this.ceBarcodeParserLiofilchem.Tag = "barcode_parser_liofilchem";
            this.ceBarcodeParserLiofilchem.Properties.Caption = "ceBarcodeParserLiofilchem";
            this.ceBarcodeParserLiofilchem.Size = new System.Drawing.Size(710, 20);
            this.ceBarcodeParserLiofilchem.TabIndex = 64;
            this.ceBarcodeParserLiofilchem.Click += new System.EventHandler(this.OnControl_Click);
            this.ceBarcodeParserLiofilchem.MouseHover += new System.EventHandler(this.ceBarcodeParser_MouseHover);
            // 
            // gcLog
            // 
            this.gcLog.Controls.Add(this.lcLogEventLevel);
            this.gcLog.Controls.Add(this.cbLogEventLevel);
            this.gcLog.Controls.Add(this.ceLogEnabled);
            this.gcLog.Name = "gcLog";
            this.gcLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcLog.Size = new System.Drawing.Size(720, 88);
            this.gcLog.TabIndex = 65;
            this.gcLog.Text = "gcLog";
            // 
            // lcLogEventLevel
            // 
            this.lcLogEventLevel.Location = new System.Drawing.Point(10, 29);
            this.lcLogEventLevel.Name = "lcLogEventLevel";
            this.lcLogEventLevel.Tag = "log_event_level";
            this.lcLogEventLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcLogEventLevel.Size = new System.Drawing.Size(300, 13);
            this.lcLogEventLevel.TabIndex = 66;
            this.lcLogEventLevel.Text = "lcLogEventLevel";
            this.lcLogEventLevel.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // cbLogEventLevel
            // 
            this.cbLogEventLevel.Location = new System.Drawing.Point(320, 26);
            this.cbLogEventLevel.Name = "cbLogEventLevel";
            this.cbLogEventLevel.Tag = "log_event_level";
            this.cbLogEventLevel.Size = new System.Drawing.Size(400, 20);
            this.cbLogEventLevel.TabIndex = 67;
            this.cbLogEventLevel.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // ceLogEnabled
            // 
            this.ceLogEnabled.Location = new System.Drawing.Point(10, 54);
            this.ceLogEnabled.Name = "ceLogEnabled";
            this.ceLogEnabled.Tag = "log_enabled";
            this.ceLogEnabled.Properties.Caption = "ceLogEnabled";
            this.ceLogEnabled.Size = new System.Drawing.Size(710, 20);
            this.ceLogEnabled.TabIndex = 68;
            this.ceLogEnabled.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // gcEmail
            // 
            this.gcEmail.Controls.Add(this.ceSendEmpty);
            this.gcEmail.Controls.Add(this.lblEmailSmtpPort);
            this.gcEmail.Controls.Add(this.teEmailSmtpPort);
            this.gcEmail.Controls.Add(this.lblEmailSmtpPassword);
            this.gcEmail.Controls.Add(this.teEmailSmtpPassword);
            this.gcEmail.Controls.Add(this.lblEmailSmtpUsername);
            this.gcEmail.Controls.Add(this.teEmailSmtpUsername);
            this.gcEmail.Controls.Add(this.lblEmailSmtpServer);
            this.gcEmail.Controls.Add(this.teEmailSmtpServer);
            this.gcEmail.Controls.Add(this.lblEmailReceiverAddress);
            this.gcEmail.Controls.Add(this.teEmailReceiverAddress);
            this.gcEmail.Controls.Add(this.lblEmailSenderAddress);
            this.gcEmail.Controls.Add(this.teEmailSenderAddress);
            this.gcEmail.Name = "gcEmail";
            this.gcEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcEmail.Size = new System.Drawing.Size(720, 228);
            this.gcEmail.TabIndex = 69;
            this.gcEmail.Text = "gcEmail";
            // 
            // ceSendEmpty
            // 
            this.ceSendEmpty.Location = new System.Drawing.Point(10, 26);
            this.ceSendEmpty.Name = "ceSendEmpty";
            this.ceSendEmpty.Tag = "send_empty";
            this.ceSendEmpty.Properties.Caption = "ceSendEmpty";
            this.ceSendEmpty.Size = new System.Drawing.Size(710, 20);
            this.ceSendEmpty.TabIndex = 70;
            this.ceSendEmpty.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblEmailSmtpPort
            // 
            this.lblEmailSmtpPort.Location = new System.Drawing.Point(10, 55);
            this.lblEmailSmtpPort.Name = "lblEmailSmtpPort";
            this.lblEmailSmtpPort.Tag = "email_smtp_port";
            this.lblEmailSmtpPort.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmailSmtpPort.Size = new System.Drawing.Size(300, 13);
            this.lblEmailSmtpPort.TabIndex = 71;
            this.lblEmailSmtpPort.Text = "lblEmailSmtpPort";
            this.lblEmailSmtpPort.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teEmailSmtpPort
            // 
            this.teEmailSmtpPort.Location = new System.Drawing.Point(320, 52);
            this.teEmailSmtpPort.Name = "teEmailSmtpPort";
            this.teEmailSmtpPort.Tag = "email_smtp_port";
            this.teEmailSmtpPort.Size = new System.Drawing.Size(400, 20);
            this.teEmailSmtpPort.TabIndex = 72;
            this.teEmailSmtpPort.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblEmailSmtpPassword
            // 
            this.lblEmailSmtpPassword.Location = new System.Drawing.Point(10, 83);
            this.lblEmailSmtpPassword.Name = "lblEmailSmtpPassword";
            this.lblEmailSmtpPassword.Tag = "email_smtp_password";
            this.lblEmailSmtpPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmailSmtpPassword.Size = new System.Drawing.Size(300, 13);
            this.lblEmailSmtpPassword.TabIndex = 73;
            this.lblEmailSmtpPassword.Text = "lblEmailSmtpPassword";
            this.lblEmailSmtpPassword.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teEmailSmtpPassword
            // 
            this.teEmailSmtpPassword.Location = new System.Drawing.Point(320, 80);
            this.teEmailSmtpPassword.Name = "teEmailSmtpPassword";
            this.teEmailSmtpPassword.Tag = "email_smtp_password";
            this.teEmailSmtpPassword.Size = new System.Drawing.Size(400, 20);
            this.teEmailSmtpPassword.TabIndex = 74;
            this.teEmailSmtpPassword.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblEmailSmtpUsername
            // 
            this.lblEmailSmtpUsername.Location = new System.Drawing.Point(10, 111);
            this.lblEmailSmtpUsername.Name = "lblEmailSmtpUsername";
            this.lblEmailSmtpUsername.Tag = "email_smtp_username";
            this.lblEmailSmtpUsername.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmailSmtpUsername.Size = new System.Drawing.Size(300, 13);
            this.lblEmailSmtpUsername.TabIndex = 75;
            this.lblEmailSmtpUsername.Text = "lblEmailSmtpUsername";
            this.lblEmailSmtpUsername.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teEmailSmtpUsername
            // 
            this.teEmailSmtpUsername.Location = new System.Drawing.Point(320, 108);
            this.teEmailSmtpUsername.Name = "teEmailSmtpUsername";
            this.teEmailSmtpUsername.Tag = "email_smtp_username";
            this.teEmailSmtpUsername.Size = new System.Drawing.Size(400, 20);
            this.teEmailSmtpUsername.TabIndex = 76;
            this.teEmailSmtpUsername.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblEmailSmtpServer
            // 
            this.lblEmailSmtpServer.Location = new System.Drawing.Point(10, 139);
            this.lblEmailSmtpServer.Name = "lblEmailSmtpServer";
            this.lblEmailSmtpServer.Tag = "email_smtp_server";
            this.lblEmailSmtpServer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmailSmtpServer.Size = new System.Drawing.Size(300, 13);
            this.lblEmailSmtpServer.TabIndex = 77;
            this.lblEmailSmtpServer.Text = "lblEmailSmtpServer";
            this.lblEmailSmtpServer.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teEmailSmtpServer
            // 
            this.teEmailSmtpServer.Location = new System.Drawing.Point(320, 136);
            this.teEmailSmtpServer.Name = "teEmailSmtpServer";
            this.teEmailSmtpServer.Tag = "email_smtp_server";
            this.teEmailSmtpServer.Size = new System.Drawing.Size(400, 20);
            this.teEmailSmtpServer.TabIndex = 78;
            this.teEmailSmtpServer.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblEmailReceiverAddress
            // 
            this.lblEmailReceiverAddress.Location = new System.Drawing.Point(10, 167);
            this.lblEmailReceiverAddress.Name = "lblEmailReceiverAddress";
            this.lblEmailReceiverAddress.Tag = "email_receiver_address";
            this.lblEmailReceiverAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmailReceiverAddress.Size = new System.Drawing.Size(300, 13);
            this.lblEmailReceiverAddress.TabIndex = 79;
            this.lblEmailReceiverAddress.Text = "lblEmailReceiverAddress";
            this.lblEmailReceiverAddress.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teEmailReceiverAddress
            // 
            this.teEmailReceiverAddress.Location = new System.Drawing.Point(320, 164);
            this.teEmailReceiverAddress.Name = "teEmailReceiverAddress";
            this.teEmailReceiverAddress.Tag = "email_receiver_address";
            this.teEmailReceiverAddress.Size = new System.Drawing.Size(400, 20);
            this.teEmailReceiverAddress.TabIndex = 80;
            this.teEmailReceiverAddress.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblEmailSenderAddress
            // 
            this.lblEmailSenderAddress.Location = new System.Drawing.Point(10, 195);
            this.lblEmailSenderAddress.Name = "lblEmailSenderAddress";
            this.lblEmailSenderAddress.Tag = "email_sender_address";
            this.lblEmailSenderAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmailSenderAddress.Size = new System.Drawing.Size(300, 13);
            this.lblEmailSenderAddress.TabIndex = 81;
            this.lblEmailSenderAddress.Text = "lblEmailSenderAddress";
            this.lblEmailSenderAddress.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teEmailSenderAddress
            // 
            this.teEmailSenderAddress.Location = new System.Drawing.Point(320, 192);
            this.teEmailSenderAddress.Name = "teEmailSenderAddress";
            this.teEmailSenderAddress.Tag = "email_sender_address";
            this.teEmailSenderAddress.Size = new System.Drawing.Size(400, 20);
            this.teEmailSenderAddress.TabIndex = 82;
            this.teEmailSenderAddress.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // gcSaopPrintReport
            // 
            this.gcSaopPrintReport.Controls.Add(this.lcPdfToPrinterProgramPath);
            this.gcSaopPrintReport.Controls.Add(this.tePdfToPrinterProgramPath);
            this.gcSaopPrintReport.Controls.Add(this.lcSaopSavePdfReportPath);
            this.gcSaopPrintReport.Controls.Add(this.teSaopSavePdfReportPath);
            this.gcSaopPrintReport.Controls.Add(this.lcSaopPdfReportApiClientId);
            this.gcSaopPrintReport.Controls.Add(this.teSaopPdfReportApiClientId);
            this.gcSaopPrintReport.Name = "gcSaopPrintReport";
            this.gcSaopPrintReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcSaopPrintReport.Size = new System.Drawing.Size(720, 118);
            this.gcSaopPrintReport.TabIndex = 83;
            this.gcSaopPrintReport.Text = "gcSaopPrintReport";
            // 
            // lcPdfToPrinterProgramPath
            // 
            this.lcPdfToPrinterProgramPath.Location = new System.Drawing.Point(10, 29);
            this.lcPdfToPrinterProgramPath.Name = "lcPdfToPrinterProgramPath";
            this.lcPdfToPrinterProgramPath.Tag = "pdf_to_printer_program_path";
            this.lcPdfToPrinterProgramPath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcPdfToPrinterProgramPath.Size = new System.Drawing.Size(300, 13);
            this.lcPdfToPrinterProgramPath.TabIndex = 84;
            this.lcPdfToPrinterProgramPath.Text = "lcPdfToPrinterProgramPath";
            this.lcPdfToPrinterProgramPath.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // tePdfToPrinterProgramPath
            // 
            this.tePdfToPrinterProgramPath.Location = new System.Drawing.Point(320, 26);
            this.tePdfToPrinterProgramPath.Name = "tePdfToPrinterProgramPath";
            this.tePdfToPrinterProgramPath.Tag = "pdf_to_printer_program_path";
            this.tePdfToPrinterProgramPath.Size = new System.Drawing.Size(400, 20);
            this.tePdfToPrinterProgramPath.TabIndex = 85;
            this.tePdfToPrinterProgramPath.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lcSaopSavePdfReportPath
            // 
            this.lcSaopSavePdfReportPath.Location = new System.Drawing.Point(10, 57);
            this.lcSaopSavePdfReportPath.Name = "lcSaopSavePdfReportPath";
            this.lcSaopSavePdfReportPath.Tag = "saop_save_pdf_report_path";
            this.lcSaopSavePdfReportPath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcSaopSavePdfReportPath.Size = new System.Drawing.Size(300, 13);
            this.lcSaopSavePdfReportPath.TabIndex = 86;
            this.lcSaopSavePdfReportPath.Text = "lcSaopSavePdfReportPath";
            this.lcSaopSavePdfReportPath.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teSaopSavePdfReportPath
            // 
            this.teSaopSavePdfReportPath.Location = new System.Drawing.Point(320, 54);
            this.teSaopSavePdfReportPath.Name = "teSaopSavePdfReportPath";
            this.teSaopSavePdfReportPath.Tag = "saop_save_pdf_report_path";
            this.teSaopSavePdfReportPath.Size = new System.Drawing.Size(400, 20);
            this.teSaopSavePdfReportPath.TabIndex = 87;
            this.teSaopSavePdfReportPath.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lcSaopPdfReportApiClientId
            // 
            this.lcSaopPdfReportApiClientId.Location = new System.Drawing.Point(10, 85);
            this.lcSaopPdfReportApiClientId.Name = "lcSaopPdfReportApiClientId";
            this.lcSaopPdfReportApiClientId.Tag = "saop_pdf_report_api_client_id";
            this.lcSaopPdfReportApiClientId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcSaopPdfReportApiClientId.Size = new System.Drawing.Size(300, 13);
            this.lcSaopPdfReportApiClientId.TabIndex = 88;
            this.lcSaopPdfReportApiClientId.Text = "lcSaopPdfReportApiClientId";
            this.lcSaopPdfReportApiClientId.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teSaopPdfReportApiClientId
            // 
            this.teSaopPdfReportApiClientId.Location = new System.Drawing.Point(320, 82);
            this.teSaopPdfReportApiClientId.Name = "teSaopPdfReportApiClientId";
            this.teSaopPdfReportApiClientId.Tag = "saop_pdf_report_api_client_id";
            this.teSaopPdfReportApiClientId.Size = new System.Drawing.Size(400, 20);
            this.teSaopPdfReportApiClientId.TabIndex = 89;
            this.teSaopPdfReportApiClientId.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // gcOther
            // 
            this.gcOther.Controls.Add(this.ceAllowExportRejectedDocumentWithErpNumber);
            this.gcOther.Controls.Add(this.lblNotifyIfSerialDueDateDaysLessThan);
            this.gcOther.Controls.Add(this.teNotifyIfSerialDueDateDaysLessThan);
            this.gcOther.Controls.Add(this.lblDeleteCourierLabelsOlderThanNoDays);
            this.gcOther.Controls.Add(this.teDeleteCourierLabelsOlderThanNoDays);
            this.gcOther.Controls.Add(this.btnDeleteCourierLabelsOlderThanNoDays);
            this.gcOther.Name = "gcOther";
            this.gcOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcOther.Size = new System.Drawing.Size(720, 146);
            this.gcOther.TabIndex = 90;
            this.gcOther.Text = "gcOther";
            // 
            // ceAllowExportRejectedDocumentWithErpNumber
            // 
            this.ceAllowExportRejectedDocumentWithErpNumber.Location = new System.Drawing.Point(10, 26);
            this.ceAllowExportRejectedDocumentWithErpNumber.Name = "ceAllowExportRejectedDocumentWithErpNumber";
            this.ceAllowExportRejectedDocumentWithErpNumber.Tag = "allow_export_rejected_document_with_erp_number";
            this.ceAllowExportRejectedDocumentWithErpNumber.Properties.Caption = "ceAllowExportRejectedDocumentWithErpNumber";
            this.ceAllowExportRejectedDocumentWithErpNumber.Size = new System.Drawing.Size(710, 20);
            this.ceAllowExportRejectedDocumentWithErpNumber.TabIndex = 91;
            this.ceAllowExportRejectedDocumentWithErpNumber.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblNotifyIfSerialDueDateDaysLessThan
            // 
            this.lblNotifyIfSerialDueDateDaysLessThan.Location = new System.Drawing.Point(10, 55);
            this.lblNotifyIfSerialDueDateDaysLessThan.Name = "lblNotifyIfSerialDueDateDaysLessThan";
            this.lblNotifyIfSerialDueDateDaysLessThan.Tag = "notify_if_serial_due_date_days_less_than";
            this.lblNotifyIfSerialDueDateDaysLessThan.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNotifyIfSerialDueDateDaysLessThan.Size = new System.Drawing.Size(300, 13);
            this.lblNotifyIfSerialDueDateDaysLessThan.TabIndex = 92;
            this.lblNotifyIfSerialDueDateDaysLessThan.Text = "lblNotifyIfSerialDueDateDaysLessThan";
            this.lblNotifyIfSerialDueDateDaysLessThan.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teNotifyIfSerialDueDateDaysLessThan
            // 
            this.teNotifyIfSerialDueDateDaysLessThan.Location = new System.Drawing.Point(320, 52);
            this.teNotifyIfSerialDueDateDaysLessThan.Name = "teNotifyIfSerialDueDateDaysLessThan";
            this.teNotifyIfSerialDueDateDaysLessThan.Tag = "notify_if_serial_due_date_days_less_than";
            this.teNotifyIfSerialDueDateDaysLessThan.Size = new System.Drawing.Size(400, 20);
            this.teNotifyIfSerialDueDateDaysLessThan.TabIndex = 93;
            this.teNotifyIfSerialDueDateDaysLessThan.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // lblDeleteCourierLabelsOlderThanNoDays
            // 
            this.lblDeleteCourierLabelsOlderThanNoDays.Location = new System.Drawing.Point(10, 83);
            this.lblDeleteCourierLabelsOlderThanNoDays.Name = "lblDeleteCourierLabelsOlderThanNoDays";
            this.lblDeleteCourierLabelsOlderThanNoDays.Tag = "delete_courier_labels_older_than_no_days";
            this.lblDeleteCourierLabelsOlderThanNoDays.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeleteCourierLabelsOlderThanNoDays.Size = new System.Drawing.Size(300, 13);
            this.lblDeleteCourierLabelsOlderThanNoDays.TabIndex = 94;
            this.lblDeleteCourierLabelsOlderThanNoDays.Text = "lblDeleteCourierLabelsOlderThanNoDays";
            this.lblDeleteCourierLabelsOlderThanNoDays.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // teDeleteCourierLabelsOlderThanNoDays
            // 
            this.teDeleteCourierLabelsOlderThanNoDays.Location = new System.Drawing.Point(320, 80);
            this.teDeleteCourierLabelsOlderThanNoDays.Name = "teDeleteCourierLabelsOlderThanNoDays";
            this.teDeleteCourierLabelsOlderThanNoDays.Tag = "delete_courier_labels_older_than_no_days";
            this.teDeleteCourierLabelsOlderThanNoDays.Size = new System.Drawing.Size(400, 20);
            this.teDeleteCourierLabelsOlderThanNoDays.TabIndex = 95;
            this.teDeleteCourierLabelsOlderThanNoDays.Click += new System.EventHandler(this.OnControl_Click);
            // 
            // btnDeleteCourierLabelsOlderThanNoDays
            // 
            this.btnDeleteCourierLabelsOlderThanNoDays.Location = new System.Drawing.Point(320, 108);
            this.btnDeleteCourierLabelsOlderThanNoDays.Name = "btnDeleteCourierLabelsOlderThanNoDays";
            this.btnDeleteCourierLabelsOlderThanNoDays.Size = new System.Drawing.Size(200, 24);
            this.btnDeleteCourierLabelsOlderThanNoDays.TabIndex = 96;
            this.btnDeleteCourierLabelsOlderThanNoDays.Text = "btnDeleteCourierLabelsOlderThanNoDays";
            this.btnDeleteCourierLabelsOlderThanNoDays.Click += new System.EventHandler(this.btnDeleteCourierLabelsOlderThanNoDays_Click);
            // 
            // EditGeneralSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelControl1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "EditGeneralSettings";
            this.Text = "EditGeneralSettings";
            this.panelControl1.ResumeLayout(false);
            this.gcWebserviceSettings.ResumeLayout(false);
            this.gcErpConnectionSettings.ResumeLayout(false);
            this.gcConnectorApiSetting.ResumeLayout(false);
            this.gcTerminalSettings.ResumeLayout(false);
            this.gcBarcodeParserSettings.ResumeLayout(false);
            this.gcLog.ResumeLayout(false);
            this.gcEmail.ResumeLayout(false);
            this.gcSaopPrintReport.ResumeLayout(false);
            this.gcOther.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
