/*
 * Lets the user save the general settings and the ERP connector settings to the web API, reload
 * the connector settings, delete old courier labels and open the GS1 AI parser dialog.
 * btnSaveSettings_Click copies the editor values into the shared _generalSettings object and then
 * into connectorSetting. It then starts two POSTs without awaiting them, one per settings object.
 * Only a successful connector POST closes the form. GetConnectorSettingAsync replaces
 * connectorSetting with the server copy and pushes it into the same controls that the save reads
 * back, so a later save sends the loaded object with the user's edits.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using System.Net.Http;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.SystemSettings;
using System.Security.Cryptography;
using System.Text;

namespace WMS.Manager.Settings
{
    public partial class EditGeneralSettings : XtraForm
    {
        /// <summary>
        /// Writes every editor value into _generalSettings and toggles the known barcode parsers.
        /// It then starts both uploads; neither call is awaited, so the handler returns before
        /// either POST finishes.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            // Creates a fresh object when no settings were loaded, so the assignments below always
            // have a target.
            if (_generalSettings == null)
                _generalSettings = new GeneralSettings();

            // Appends a semicolon to the text box itself, for example "Server=x" becomes
            // "Server=x;", so saveConnectorSetting sees the same value when it reads this control
            // later.
            if (!teErpSqlConnection.Text.EndsWith(";"))
            {
                teErpSqlConnection.Text += ";";
            }

            _generalSettings.ErpSqlConnection = teErpSqlConnection.Text.Trim();
            _generalSettings.ErpSqlUser = teErpSqlUser.Text.Trim();
            _generalSettings.ErpSqlPassword = teErpSqlPassword.Text.Trim();
            _generalSettings.ErpCompareTableName = teErpStockCompareTableName.Text.Trim();
            // Convert.ToInt32 turns a null edit value into 0; a value that cannot be converted
            // throws and ends the save before anything is posted.
            _generalSettings.ClosedDocumentsStilLvisibleMinutes = Convert.ToInt32(teClosedDocumentsStillVisibleMinutes.EditValue);
            _generalSettings.ShowOnlyWokerAssignedDocuments = ceShowOnlyAssignedDocuments.Checked;
            _generalSettings.LogEnable = ceLogEnabled.Checked;
            _generalSettings.AuthenticateUser = ceAuthenticateUser.Checked;
            _generalSettings.SendEmpty = ceSendEmpty.Checked;
            _generalSettings.DontBlockOrderInErp = ceDontBlockOrderInErp.Checked;
            _generalSettings.LogEventLevel = cbLogEventLevel.SelectedIndex;
            _generalSettings.DefaultDateStart = cbDefaultDateStart.SelectedIndex;
            _generalSettings.AllowExportRejectedDocumentWithErpNumber = ceAllowExportRejectedDocumentWithErpNumber.Checked;
            _generalSettings.SaopPdfReportApiClientId = teSaopPdfReportApiClientId.Text.Trim();
            _generalSettings.SaopSavePdfReportPpath = teSaopSavePdfReportPath.Text.Trim();
            _generalSettings.PdfToPrinterProgramPath = tePdfToPrinterProgramPath.Text.Trim();
            _generalSettings.WebserviceUsername = teWebserviceUsername.Text;
            _generalSettings.WebservicePassword = teWebservicePassword.Text;
            // Keeps both the plain password and its lowercase hex MD5 digest, computed by
            // textToMD5Hash below, in the same settings object.
            _generalSettings.WebservicePasswordMd5 = textToMD5Hash(teWebservicePassword.Text);
            _generalSettings.WebserviceAddress = teWebserviceAddress.Text;
            _generalSettings.WebservicePath = teWebservicePath.Text;
            _generalSettings.CompanyName = teCompanyName.Text;
            _generalSettings.EmailSenderAddress = teEmailSenderAddress.Text;
            _generalSettings.EmailReceiverAddress = teEmailReceiverAddress.Text;
            _generalSettings.EmailSmtpServer = teEmailSmtpServer.Text;
            _generalSettings.EmailSmtpUsername = teEmailSmtpUsername.Text;
            _generalSettings.EmailSmtpPassword = teEmailSmtpPassword.Text;
            // An empty or non-numeric port is stored as 0; for example "587" gives 587 and "abc"
            // gives 0.
            _generalSettings.EmailSmtpPort = int.TryParse(teEmailSmtpPort.Text, out int _port) ? int.Parse(teEmailSmtpPort.Text) : 0;
            _generalSettings.IssuePickingUseHardReservations = ceIssuePickingUseHardReservations.Checked;
            _generalSettings.UseScaleForAmount = ceUseScaleForAmount.Checked;
            _generalSettings.AddInfoToRoute = ceAddInfoToRouteAfterClosing.Checked;
            // Empty text stores null; otherwise the trimmed text is converted, for example " 30 "
            // gives 30, and non-numeric text throws out of the handler.
            _generalSettings.DeleteCourierLabelsOlderThanNoDays = string.IsNullOrEmpty(teDeleteCourierLabelsOlderThanNoDays.Text) ? null : (int?)Convert.ToInt32(teDeleteCourierLabelsOlderThanNoDays.Text.Trim());

            // Only parsers already in the loaded list are updated, matched by exact,
            // case-sensitive name. A checkbox whose parser name is not in the list has no effect,
            // and list entries with other names keep their current Enabled value.
            if (_generalSettings.BarcodeParserSettingsList != null)
            {
                foreach (BarcodeParser parser in _generalSettings.BarcodeParserSettingsList)
                {
                    if (parser.Parser_name.Equals("GS1"))
                    {
                        parser.Enabled = ceBarcodeParserGS1.Checked;
                    }
                    else if (parser.Parser_name.Equals("CarloErba"))
                    {
                        parser.Enabled = ceBarcodeParserCarloErba.Checked;
                    }
                    else if (parser.Parser_name.Equals("BorerChemie"))
                    {
                        parser.Enabled = ceBarcodeParserBorerChemie.Checked;
                    }
                    else if (parser.Parser_name.Equals("Dach"))
                    {
                        parser.Enabled = ceBarcodeParserDach.Checked;
                    }
                    else if (parser.Parser_name.Equals("IntersterInternational"))
                    {
                        parser.Enabled = ceBarcodeParserIntersterInternational.Checked;
                    }
                    else if (parser.Parser_name.Equals("JohnsonJohnson"))
                    {
                        parser.Enabled = ceBarcodeParserJohnsonJohnson.Checked;
                    }
                    else if (parser.Parser_name.Equals("UseSerialAsLot"))
                    {
                        parser.Enabled = ceBarcodeSettingUseSerialAsLot.Checked;
                    }
                    else if (parser.Parser_name.Equals("UseSSCCAsSerial"))
                    {
                        parser.Enabled = ceBarcodeSettingUseSSCCAsSerial.Checked;
                    }
                    else if (parser.Parser_name.Equals("HIBC"))
                    {
                        parser.Enabled = ceBarcodeParserHIBC.Checked;
                    }
                    else if (parser.Parser_name.Equals("SiemensHealthcareDiagnostic"))
                    {
                        parser.Enabled = ceBarcodeParserSiemens.Checked;
                    }
                    else if (parser.Parser_name.Equals("KeuneAdria"))
                    {
                        parser.Enabled = ceBarcodeParserKeuneAdria.Checked;
                    }
                    else if (parser.Parser_name.Equals("UseGS1Standard"))
                    {
                        parser.Enabled = ceBarcodeSettingUseGS1Standard.Checked;
                    }
                    else if (parser.Parser_name.Equals("Klaut"))
                    {
                        parser.Enabled = ceBarcodeParserKlaut.Checked;
                    }
                    else if (parser.Parser_name.Equals("WmsOrderNumber"))
                    {
                        parser.Enabled = ceBarcodeParserWmsOrderNumber.Checked;
                    }
                    else if (parser.Parser_name.Equals("Liofilchem"))
                    {
                        parser.Enabled = ceBarcodeParserLiofilchem.Checked;
                    }
                }
            }
            // Starts the general-settings POST and continues at once. The connector POST below
            // runs alongside it, and the form closes on the connector result alone.
            MergeGeneralSettingsAsync();

            saveConnectorSetting();
        }

        /// <summary>
        /// Fills connectorSetting from the form and starts its upload. The SQL fields are read from
        /// the same text boxes as the general settings, so both objects receive identical SQL
        /// values; the API fields are sent untrimmed.
        /// </summary>
        private void saveConnectorSetting()
        {
            if (connectorSetting == null)
                connectorSetting = new ConnectorSetting();
            connectorSetting.SqlConnection = teErpSqlConnection.Text.Trim();
            connectorSetting.SqlUsername = teErpSqlUser.Text.Trim();
            connectorSetting.SqlPassword = teErpSqlPassword.Text.Trim();
            connectorSetting.SqlStockCompareTableName = teErpStockCompareTableName.Text.Trim();
            connectorSetting.OrderImportStatus = teOrderImportStatus.Text.Trim();
            connectorSetting.ApiUrl = teErpApiUrl.Text;
            connectorSetting.ApiOrganisationId = teErpApiOgranisationId.Text;
            connectorSetting.ApiUsername = teErpApiUsername.Text;
            connectorSetting.ApiPassword = teErpApiPassword.Text;

            MergeConnectorSettingAsync();
        }

        /// <summary>
        /// Posts the whole _generalSettings object and expects a JSON boolean in the body. It shows
        /// the failure message on false, the server's error code on a non-success status, and the
        /// exception detail on a transport or serialization error.
        /// </summary>
        private async void MergeGeneralSettingsAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                bool success = false;
                // Holds a reference to the same object, not a copy; the POST below sends
                // _generalSettings itself.
                GeneralSettings wsRequest = _generalSettings;
                var response = await apiService.Client.PostAsJsonAsync("settings/generalSettings/update", _generalSettings);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The body must be a JSON true or false; any other content throws into the
                        // inner catch, which shows the exception message.
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditGeneralSettings_MergeGeneralSettingsAsync_unsuccessful"));
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // For a non-success status the response is handed to ExceptionDeserializer,
                    // and only its eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Closes without posting anything; only btnSaveSettings_Click sends data to the server.
        /// </summary>
        private void btnUndoSettingsChanges_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passes the hovered control and lblHelpCaption to ls.GetHelp, so one handler can serve
        /// every control it is wired to.
        /// </summary>
        private void ceBarcodeParser_MouseHover(object sender, EventArgs e)
        {
            ls.GetHelp(sender, lblHelpCaption);
        }

        /// <summary>
        /// Copies the connector fields into their editors; when connectorSetting is null the
        /// controls keep whatever they already show.
        /// </summary>
        private void fillConnectorControls()
        {
            if (connectorSetting != null)
            {
                teErpSqlConnection.Text = connectorSetting.SqlConnection;
                teErpSqlPassword.Text = connectorSetting.SqlPassword;
                teErpSqlUser.Text = connectorSetting.SqlUsername;
                teErpStockCompareTableName.Text = connectorSetting.SqlStockCompareTableName;
                teOrderImportStatus.Text = connectorSetting.OrderImportStatus;
                teErpApiUrl.Text = connectorSetting.ApiUrl;
                teErpApiOgranisationId.Text = connectorSetting.ApiOrganisationId;
                teErpApiUsername.Text = connectorSetting.ApiUsername;
                teErpApiPassword.Text = connectorSetting.ApiPassword;
            }
        }

        /// <summary>
        /// Fetches the connector settings, replaces the connectorSetting field with the
        /// deserialized result and refreshes the controls. Error handling follows the same three
        /// paths as the merge methods.
        /// </summary>
        private async void GetConnectorSettingAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                
                var response = await apiService.Client.GetAsync("settings/connectorSetting");

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // A JSON null body leaves connectorSetting null, and fillConnectorControls
                        // then changes nothing.
                        connectorSetting = JsonConvert.DeserializeObject<ConnectorSetting>(responseData);

                        fillConnectorControls();

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }

        }

        /// <summary>
        /// Posts connectorSetting and, on a true result, closes the form, which makes this the step
        /// that ends a successful save. It reuses the general-settings failure text when the server
        /// answers false.
        /// </summary>
        private async void MergeConnectorSettingAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                bool success = false;
                // The body is whatever connectorSetting holds at this moment, either the object
                // loaded by GetConnectorSettingAsync with the edits applied or a new one built in
                // saveConnectorSetting.
                var response = await apiService.Client.PostAsJsonAsync("settings/connectorSetting/update", connectorSetting);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditGeneralSettings_MergeGeneralSettingsAsync_unsuccessful"));
                        }
                        else
                        {
                            Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Hashes the ASCII bytes of text with MD5 and returns the 16-byte digest as 32 lowercase
        /// hex characters. ASCII encoding replaces characters outside the ASCII range with '?', so
        /// two texts that differ only in such characters give the same hash.
        /// </summary>
        public string textToMD5Hash(string text)
        {
            MD5 provider = new MD5CryptoServiceProvider();
            // The return value is ignored; the digest is read from provider.Hash, which
            // ComputeHash sets.
            provider.ComputeHash(ASCIIEncoding.ASCII.GetBytes(text));
            byte[] result = provider.Hash;
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                // "x2" pads each byte to two lowercase digits, for example 10 becomes "0a" and 255
                // becomes "ff".
                strBuilder.Append(result[i].ToString("x2"));
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Deletes courier labels older than the number of days typed in the field. It acts only
        /// for a positive value and after the user confirms with Yes, then reports success or
        /// failure from the server's boolean reply.
        /// </summary>
        private async void btnDeleteCourierLabelsOlderThanNoDays_Click(object sender, EventArgs e)
        {
            // Parsed outside any try block: empty text gives null, and non-numeric text throws
            // from the handler.
            var numberOfDays = string.IsNullOrEmpty(teDeleteCourierLabelsOlderThanNoDays.Text) ? null : (int?)Convert.ToInt32(teDeleteCourierLabelsOlderThanNoDays?.Text.Trim());
            // Zero, negative or empty input does nothing and shows no prompt.
            if (numberOfDays.HasValue && numberOfDays > 0)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("EditGeneralSettings_btnDeleteCourierLabelsOlderThanNoDaysNow");
                args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No };

                if (XtraMessageBox.Show(args) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        Cursor = Cursors.AppStarting;
                        bool success = false;
                        // Sends the number of days as the JSON body; the value from the text box
                        // is used, not the saved setting.
                        var response = await apiService.Client.PostAsJsonAsync("package-delivery-methods/delete-package-labels-older-than-no-days", numberOfDays);

                        if (response.IsSuccessStatusCode)
                        {
                            try
                            {
                                string responseData = response.Content.ReadAsStringAsync().Result;
                                success = JsonConvert.DeserializeObject<bool>(responseData);
                                Cursor = Cursors.Default;
                                if (!success)
                                {
                                    XtraMessageBox.Show(ls.GetString("EditGeneralSettings_DeleteCourierLabelsOlderThanNoDaysNow_unsuccessful"));
                                }
                                else
                                {
                                    XtraMessageBox.Show(ls.GetString("EditGeneralSettings_DeleteCourierLabelsOlderThanNoDaysNow_successful"));
                                }
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(ex.Message);
                            }
                        }
                        else
                        {
                            CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                            XtraMessageBox.Show(errorDetail.eCode);

                            Cursor = Cursors.Default;
                        }
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
                    }
                }
            }
        }

        /// <summary>
        /// Opens the GS1 AI parser editor modally, centred on this form, with the _settings object
        /// passed to its constructor.
        /// </summary>
        private void btnGS1Parser_Click(object sender, EventArgs e)
        {
            GS1ParserAi gS1ParserAi = new GS1ParserAi(_settings);
            gS1ParserAi.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            gS1ParserAi.ShowDialog();
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, meaning from
        /// Dispose rather than a finalizer, and always lets the base form release its own resources
        /// afterward.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
