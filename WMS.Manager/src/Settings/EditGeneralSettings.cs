/*
 * Loads the general settings from the manager API over HTTP, shows them in DevExpress editors and
 * localises every caption. The constructor builds and localises the controls, fills two combo
 * boxes with fixed entries, creates the ApiService and then starts the request without waiting for
 * it. When the request succeeds, GetGeneralSettingsAsync deserializes the JSON body into
 * _generalSettings and calls fillControls to copy each value into its editor. The order of calls
 * matters: ls must exist before any caption or combo entry is read, and the combo boxes must
 * already hold items, or fillControls leaves their selection alone.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class EditGeneralSettings : DevExpress.XtraEditors.XtraForm
    {
        private PanelControl panelControl1;
        private LabelControl lblHelpCaption;
        private SimpleButton btnUndoSettingsChanges;
        private SimpleButton btnSaveSettings;
        private GroupControl gcErpConnectionSettings;
        private PanelControl panelControl6;
        private TextEdit teErpStockCompareTableName;
        private LabelControl lblErpStockCompareTableName;
        private PanelControl panelControl5;
        private TextEdit teErpSqlPassword;
        private LabelControl lblErpSqlPassword;
        private PanelControl panelControl4;
        private TextEdit teErpSqlUser;
        private LabelControl lblErpSqlUser;
        private PanelControl pnlErpSqlConnection;
        private TextEdit teErpSqlConnection;
        private LabelControl lblErpSqlConnection;
        private PanelControl panelControl2;
        private GroupControl gcTerminalSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PanelControl panelControl3;
        private GroupControl gcLog;
        private GroupControl gcBarcodeParserSettings;
        private PanelControl panelControl7;
        private TextEdit teClosedDocumentsStillVisibleMinutes;
        private LabelControl lblClosedDocumentsStillVisibleMinutes;
        private CheckEdit ceBarcodeParserIntersterInternational;
        private CheckEdit ceBarcodeParserDach;
        private CheckEdit ceBarcodeParserBorerChemie;
        private System.Windows.Forms.Label lblBarcodeParserSettings;
        private CheckEdit ceBarcodeParserCarloErba;
        private CheckEdit ceBarcodeParserGS1;
        private PanelControl panelControl8;
        private CheckEdit ceShowOnlyAssignedDocuments;
        private CheckEdit ceBarcodeParserJohnsonJohnson;
        private GroupControl gcConnectorApiSetting;
        private PanelControl panelControl9;
        private TextEdit teErpApiOgranisationId;
        private LabelControl lcErpApiOrganisationId;
        private PanelControl panelControl10;
        private TextEdit teErpApiPassword;
        private LabelControl lcErpApiPassword;
        private PanelControl panelControl11;
        private TextEdit teErpApiUsername;
        private LabelControl lcErpApiUsername;
        private PanelControl panelControl12;
        private TextEdit teErpApiUrl;
        private LabelControl lcErpApiUrl;
        private PanelControl panelControl13;
        private TextEdit teOrderImportStatus;
        private LabelControl lcOrderImportStatus;
        private PanelControl panelControl15;
        private ComboBoxEdit cbLogEventLevel;
        private LabelControl lcLogEventLevel;
        private PanelControl panelControl14;
        private CheckEdit ceLogEnabled;
        private GroupControl gcOther;
        private CheckEdit ceAllowExportRejectedDocumentWithErpNumber;
        private PanelControl panelControl16;
        private TextEdit teNotifyIfSerialDueDateDaysLessThan;
        private LabelControl lblNotifyIfSerialDueDateDaysLessThan;
        private CheckEdit ceBarcodeSettingUseSerialAsLot;
        private GroupControl gcSaopPrintReport;
        private PanelControl panelControl19;
        private TextEdit tePdfToPrinterProgramPath;
        private LabelControl lcPdfToPrinterProgramPath;
        private PanelControl panelControl18;
        private TextEdit teSaopSavePdfReportPath;
        private LabelControl lcSaopSavePdfReportPath;
        private PanelControl panelControl17;
        private TextEdit teSaopPdfReportApiClientId;
        private LabelControl lcSaopPdfReportApiClientId;
        private PanelControl panelControl21;
        private CheckEdit ceSendEmpty;
        private GroupControl gcWebserviceSettings;
        private PanelControl panelControl28;
        private TextEdit teWebservicePath;
        private LabelControl lblWebservicePath;
        private PanelControl panelControl31;
        private TextEdit teWebserviceAddress;
        private LabelControl lblWebserviceAddress;
        private PanelControl panelControl32;
        private TextEdit teWebservicePassword;
        private LabelControl lblWebservicePassword;
        private PanelControl panelControl33;
        private TextEdit teWebserviceUsername;
        private LabelControl lblWebserviceUsername;
        private PanelControl panelControl29;
        private LabelControl lblCompanyName;
        private TextEdit teCompanyName;
        private GroupControl gcEmail;
        private PanelControl panelControl38;
        private TextEdit teEmailSmtpPort;
        private LabelControl lblEmailSmtpPort;
        private PanelControl panelControl37;
        private TextEdit teEmailSmtpPassword;
        private LabelControl lblEmailSmtpPassword;
        private PanelControl panelControl36;
        private TextEdit teEmailSmtpUsername;
        private LabelControl lblEmailSmtpUsername;
        private PanelControl panelControl30;
        private TextEdit teEmailSmtpServer;
        private LabelControl lblEmailSmtpServer;
        private PanelControl panelControl34;
        private TextEdit teEmailReceiverAddress;
        private LabelControl lblEmailReceiverAddress;
        private PanelControl panelControl35;
        private TextEdit teEmailSenderAddress;
        private LabelControl lblEmailSenderAddress;
        private CheckEdit ceBarcodeSettingUseSSCCAsSerial;
        private CheckEdit ceBarcodeParserHIBC;
        private CheckEdit ceBarcodeParserSiemens;
        private CheckEdit ceBarcodeParserKeuneAdria;
        private CheckEdit ceBarcodeSettingUseGS1Standard;
        private CheckEdit ceIssuePickingUseHardReservations;
        private PanelControl panelControl20;
        private CheckEdit ceDontBlockOrderInErp;
        private CheckEdit ceUseScaleForAmount;
        private CheckEdit ceBarcodeParserKlaut;
        private CheckEdit ceBarcodeParserWmsOrderNumber;
        private PanelControl panelControl22;
        private ComboBoxEdit cbDefaultDateStart;
        private LabelControl lblDefaultDateStart;
        private CheckEdit ceAuthenticateUser;
        private CheckEdit ceAddInfoToRouteAfterClosing;
        private PanelControl panelControl23;
        private TextEdit teDeleteCourierLabelsOlderThanNoDays;
        private LabelControl lblDeleteCourierLabelsOlderThanNoDays;
        private SimpleButton btnDeleteCourierLabelsOlderThanNoDays;
        private SimpleButton btnGS1Parser;
        private CheckEdit ceBarcodeParserLiofilchem;
        /// <summary>
        /// Settings object passed to the constructor. Its CInfo chooses the language for ls, and it
        /// is handed to the ApiService that all HTTP calls go through.
        /// </summary>
        private WmsSettings _settings = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Created in the constructor with the "/ManagerApi.svc/" segment. GetGeneralSettingsAsync
        /// sends its GET through this object's Client using the relative path
        /// "settings/generalSettings".
        /// </summary>
        private ApiService apiService = null;
        /// <summary>
        /// Built from _settings.CInfo before anything else reads it. It supplies every caption, the
        /// help text for clicked controls and the exception deserializers used to turn failures
        /// into messages.
        /// </summary>
        private LocalisedString ls = null;
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private Dictionary<string, string> helpCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Stays null until a GET succeeds and its body deserializes. While it is null,
        /// fillControls does nothing. A body that is the JSON literal null also leaves it null,
        /// because JsonConvert returns null for that input.
        /// </summary>
        private GeneralSettings _generalSettings = null;
        private ConnectorSetting connectorSetting = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs setup in a fixed order: controls, captions, values, combo items, API client, then
        /// the asynchronous load. Each step relies on the ones before it.
        /// </summary>
        public EditGeneralSettings(WmsSettings settings)
        {
            // This must come first, because every later step writes to controls that
            // InitializeComponent creates.
            InitializeComponent();
            _settings = settings;
            // Created before LocaliseFormControls and FillDefaultDateStartComboBox, since both
            // read localised strings through it.
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            // At this point _generalSettings is still null, so this call leaves the editors at
            // their designer defaults. The real fill happens once GetGeneralSettingsAsync has
            // data.
            fillControls();
            // Both combos are filled here with index 0 selected. A later fillControls call can
            // then map stored numeric values onto their entries.
            FillLogLevelComboBox();
            FillDefaultDateStartComboBox();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            // The call is not awaited, so the constructor returns and the form can appear with
            // default values before the response arrives. Failures are handled inside the method
            // and shown as message boxes.
            GetGeneralSettingsAsync();
            GetConnectorSettingAsync();
        }

        /// <summary>
        /// Sets every visible caption from the localised strings. Each key must match a resource
        /// entry exactly. Most keys are "EditGeneralSettings_" plus the control name, but some
        /// differ (for example the courier label caption and the KeuneAdria and Klaut check boxes).
        /// Renaming a control therefore does not rename its key.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditGeneralSettings_FormTitle");
            lblErpSqlConnection.Text = ls.GetString("EditGeneralSettings_lblErpSqlConnection");
            lblErpSqlUser.Text = ls.GetString("EditGeneralSettings_lblErpSqlUser");
            lblErpSqlPassword.Text = ls.GetString("EditGeneralSettings_lblErpSqlPassword");
            lblErpStockCompareTableName.Text = ls.GetString("EditGeneralSettings_lblErpStockCompareTableName");
            lblClosedDocumentsStillVisibleMinutes.Text = ls.GetString("EditGeneralSettings_lblClosedDocumentsStillVisibleMinutes");
            lblBarcodeParserSettings.Text = ls.GetString("EditGeneralSettings_lblBarcodeParserSettings");
            lblDefaultDateStart.Text = ls.GetString("EditGeneralSettings_lblDefaultDateStart");
            lcOrderImportStatus.Text = ls.GetString("EditGeneralSettings_lcOrderImportStatus");
            gcConnectorApiSetting.Text = ls.GetString("EditGeneralSettings_gcConnectorApiSetting");
            lcErpApiUrl.Text = ls.GetString("EditGeneralSettings_lcErpApiUrl");
            lcErpApiOrganisationId.Text = ls.GetString("EditGeneralSettings_lcErpApiOrganisationId");
            lcErpApiUsername.Text = ls.GetString("EditGeneralSettings_lcErpApiUsername");
            lcErpApiPassword.Text = ls.GetString("EditGeneralSettings_lcErpApiPassword");
            lcLogEventLevel.Text = ls.GetString("EditGeneralSettings_lcLogEventLevel");
            ceLogEnabled.Text = ls.GetString("EditGeneralSettings_ceLogEnabled");
            ceAllowExportRejectedDocumentWithErpNumber.Text = ls.GetString("EditGeneralSettings_ceAllowExportRejectedDocumentWithErpNumber");
            ceBarcodeSettingUseSerialAsLot.Text = ls.GetString("EditGeneralSettings_ceBarcodeSettingUseSerialAsLot");
            ceBarcodeSettingUseGS1Standard.Text = ls.GetString("EditGeneralSettings_ceBarcodeSettingUseGS1Standard");
            lcSaopPdfReportApiClientId.Text = ls.GetString("EditGeneralSettings_lcSaopPdfReportApiClientId");
            lcSaopSavePdfReportPath.Text = ls.GetString("EditGeneralSettings_lcSaopSavePdfReportPath");
            lcPdfToPrinterProgramPath.Text = ls.GetString("EditGeneralSettings_lcPdfToPrinterProgramPath");
            lblDeleteCourierLabelsOlderThanNoDays.Text = ls.GetString("EditGeneralSettings_lblDeleteCourierLabelsOlderThan");
            btnDeleteCourierLabelsOlderThanNoDays.Text = ls.GetString("EditGeneralSettings_btnDeleteCourierLabelsOlderThanNoDays");
            gcErpConnectionSettings.Text = ls.GetString("EditGeneralSettings_gcErpConnectionSettings");
            gcTerminalSettings.Text = ls.GetString("EditGeneralSettings_gcTerminalSettings");
            gcBarcodeParserSettings.Text = ls.GetString("EditGeneralSettings_gcBarcodeParserSettings");
            gcLog.Text = ls.GetString("EditGeneralSettings_gcLog");
            gcOther.Text = ls.GetString("EditGeneralSettings_gcOther");
            gcSaopPrintReport.Text = ls.GetString("EditGeneralSettings_gcSaopPrintReport");
            btnSaveSettings.Text = ls.GetString("EditGeneralSettings_btnSaveSettings");
            btnUndoSettingsChanges.Text = ls.GetString("EditGeneralSettings_btnUndoSettingsChanges");
            ceShowOnlyAssignedDocuments.Text = ls.GetString("EditGeneralSettings_ceShowOnlyAssignedDocuments");
            ceBarcodeParserGS1.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserGS1");
            ceBarcodeParserCarloErba.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserCarloErba");
            ceBarcodeParserBorerChemie.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserBorerChemie");
            ceBarcodeParserDach.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserDach");
            ceBarcodeParserIntersterInternational.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserIntersterInternational");
            ceBarcodeParserJohnsonJohnson.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserJohnsonJohnson");
            ceBarcodeSettingUseSSCCAsSerial.Text = ls.GetString("EditGeneralSettings_ceBarcodeSettingUseSSCCAsSerial");
            ceBarcodeParserHIBC.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserHIBC");
            ceBarcodeParserSiemens.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserSiemens");
            ceBarcodeParserKeuneAdria.Text = ls.GetString("EditGeneralSettings_ceBarcodeKeuneAdria");
            ceBarcodeParserKlaut.Text = ls.GetString("EditGeneralSettings_ceBarcodeKlaut");
            ceBarcodeParserWmsOrderNumber.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserWmsOrderNumber");
            ceBarcodeParserLiofilchem.Text = ls.GetString("EditGeneralSettings_ceBarcodeParserLiofilchem");
            // The help caption starts with a localised default text. OnControl_Click later passes
            // this label to ls.GetHelp.
            lblHelpCaption.Text = ls.GetString("EditGeneralSettings_lblHelpCaption");
            ceSendEmpty.Text = ls.GetString("EditGeneralSettings_ceSendEmpty");
            ceDontBlockOrderInErp.Text = ls.GetString("EditGeneralSettings_ceDontBlockOrderInErp");
            ceIssuePickingUseHardReservations.Text = ls.GetString("EditGeneralSettings_ceIssuePickingUseHardReservations");
            ceUseScaleForAmount.Text = ls.GetString("EditGeneralSettings_ceUseScaleForAmount");
            ceAddInfoToRouteAfterClosing.Text = ls.GetString("EditGeneralSettings_ceAddInfoToRouteAfterClosing");
            lblWebserviceUsername.Text = ls.GetString("EditGeneralSettings_lblWebserviceUsername");
            lblWebservicePassword.Text = ls.GetString("EditGeneralSettings_lblWebservicePassword");
            lblWebserviceAddress.Text = ls.GetString("EditGeneralSettings_lblWebserviceAddress");
            lblWebservicePath.Text = ls.GetString("EditGeneralSettings_lblWebservicePath");
            lblCompanyName.Text = ls.GetString("EditGeneralSettings_lblCompanyName");
            lblEmailReceiverAddress.Text = ls.GetString("EditGeneralSettings_lblEmailReceiverAddress");
            lblEmailSenderAddress.Text = ls.GetString("EditGeneralSettings_lblEmailSenderAddress");
            lblEmailSmtpServer.Text = ls.GetString("EditGeneralSettings_lblEmailSmtpServer");
            lblEmailSmtpUsername.Text = ls.GetString("EditGeneralSettings_lblEmailSmtpUsername");
            lblEmailSmtpPassword.Text = ls.GetString("EditGeneralSettings_lblEmailSmtpPassword");
            lblEmailSmtpPort.Text = ls.GetString("EditGeneralSettings_lblEmailSmtpPort");
            ceAuthenticateUser.Text = ls.GetString("EditGeneralSettings_ceAuthenticateUser");
        }
        /// <summary>
        /// Shared click handler. It passes the clicked control, together with lblHelpCaption, to
        /// ls.GetHelp, so every control bound to this handler shows its help in that one label.
        /// </summary>
        private void OnControl_Click(object sender, EventArgs e)
        {
            ls.GetHelp(sender, lblHelpCaption);
        }
        /// <summary>
        /// An async void loader, so callers cannot await it or observe its exceptions. It shows the
        /// AppStarting cursor during the request, replaces _generalSettings on success and
        /// refreshes the editors. On a non-success status or an exception it shows an error message
        /// instead.
        /// </summary>
        private async void GetGeneralSettingsAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;

                // The await resumes on the UI thread's synchronization context, so fillControls
                // below can write to the controls directly. Connection failures throw here and
                // land in the outer catch.
                HttpResponseMessage response = await apiService.Client.GetAsync("settings/generalSettings");
                // Only 2xx responses are parsed. Any other status goes to the error branch, and
                // _generalSettings keeps whatever value it had before.
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // Reads the whole response body as a string, which is expected to be the
                        // JSON form of GeneralSettings.
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // Replaces the cached object wholesale rather than merging into it. Fields
                        // missing from the JSON take the GeneralSettings defaults chosen by
                        // Json.NET.
                        _generalSettings = JsonConvert.DeserializeObject<GeneralSettings>(responseData);
                        // A failure inside fillControls, such as a null parser name, is caught by
                        // the inner catch below. Only the exception message is shown.
                        fillControls();

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Builds a CustomHTTPErrorDetail from the failed response, and only its eCode
                    // is displayed. The cursor is reset after the message box is closed.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box appears, so it does not stay in the
                // waiting state while the user reads the error.
                Cursor = Cursors.Default;
                // getCatchErrorDetail turns the exception into the displayed text. This covers
                // transport errors thrown by GetAsync and anything thrown outside the inner try.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Copies every field of _generalSettings into its editor. Text fields are assigned
        /// directly, numbers are converted with ToString, and flags go to Checked. Nothing happens
        /// while no settings have been loaded.
        /// </summary>
        private void fillControls()
        {
            if (_generalSettings != null)
            {
                teErpSqlConnection.Text = _generalSettings.ErpSqlConnection;
                teErpSqlPassword.Text = _generalSettings.ErpSqlPassword;
                teErpSqlUser.Text = _generalSettings.ErpSqlUser;
                teErpStockCompareTableName.Text = _generalSettings.ErpCompareTableName;
                // The value is numeric and shown as plain text. For example, 30 becomes "30" in
                // the current culture's format.
                teClosedDocumentsStillVisibleMinutes.Text = _generalSettings.ClosedDocumentsStilLvisibleMinutes.ToString();
                ceShowOnlyAssignedDocuments.Checked = _generalSettings.ShowOnlyWokerAssignedDocuments;
                ceLogEnabled.Checked = _generalSettings.LogEnable;
                ceSendEmpty.Checked = _generalSettings.SendEmpty;
                ceDontBlockOrderInErp.Checked = _generalSettings.DontBlockOrderInErp;
                ceAllowExportRejectedDocumentWithErpNumber.Checked = _generalSettings.AllowExportRejectedDocumentWithErpNumber;
                teSaopPdfReportApiClientId.Text = _generalSettings.SaopPdfReportApiClientId;
                teSaopSavePdfReportPath.Text = _generalSettings.SaopSavePdfReportPpath;
                tePdfToPrinterProgramPath.Text = _generalSettings.PdfToPrinterProgramPath;
                teWebserviceUsername.Text = _generalSettings.WebserviceUsername;
                teWebservicePassword.Text = _generalSettings.WebservicePassword;
                teWebserviceAddress.Text = _generalSettings.WebserviceAddress;
                teWebservicePath.Text = _generalSettings.WebservicePath;
                teCompanyName.Text = _generalSettings.CompanyName;
                teEmailSenderAddress.Text = _generalSettings.EmailSenderAddress;
                teEmailReceiverAddress.Text = _generalSettings.EmailReceiverAddress;
                teEmailSmtpServer.Text = _generalSettings.EmailSmtpServer;
                teEmailSmtpUsername.Text = _generalSettings.EmailSmtpUsername;
                teEmailSmtpPassword.Text = _generalSettings.EmailSmtpPassword;
                // The port is numeric and shown as text. For example, 587 appears as "587".
                teEmailSmtpPort.Text = _generalSettings.EmailSmtpPort.ToString();
                ceIssuePickingUseHardReservations.Checked = _generalSettings.IssuePickingUseHardReservations;
                ceUseScaleForAmount.Checked = _generalSettings.UseScaleForAmount;
                ceAuthenticateUser.Checked = _generalSettings.AuthenticateUser;
                ceAddInfoToRouteAfterClosing.Checked = _generalSettings.AddInfoToRoute;
                // The null-conditional operator means a missing day count produces a null Text
                // instead of throwing. A value of 14 shows as "14".
                teDeleteCourierLabelsOlderThanNoDays.Text = _generalSettings.DeleteCourierLabelsOlderThanNoDays?.ToString();
                // The Items.Count guard skips the selection while the combo is still empty. The
                // value is used as a position in the list built by FillLogLevelComboBox: 0 is
                // Fatal, 1 Error, 2 Warning, 3 Information, 4 Debug and 5 Verbose. A stored 3
                // therefore selects Information.
                if (_generalSettings != null && cbLogEventLevel.Properties.Items.Count > 0)
                {
                    cbLogEventLevel.SelectedIndex = _generalSettings.LogEventLevel;
                }
                // Same position mapping for the date combo as built by
                // FillDefaultDateStartComboBox: 0 is today, 1 the first of the month and 2 the
                // first of the year. A stored 1 selects the first-of-month entry.
                if (_generalSettings != null && cbDefaultDateStart.Properties.Items.Count > 0)
                {
                    cbDefaultDateStart.SelectedIndex = _generalSettings.DefaultDateStart;
                }
                // The list holds named on/off entries. It mixes barcode parsers with barcode
                // behaviour flags such as UseSerialAsLot, UseSSCCAsSerial and UseGS1Standard. If
                // the list is null, every check box keeps its current state.
                if (_generalSettings.BarcodeParserSettingsList != null)
                {
                    // Each entry is matched by an exact, case-sensitive string comparison. Unknown
                    // names are ignored. A name missing from the list leaves its check box
                    // unchanged. If a name appears twice, the later entry wins because it is
                    // applied last. A null Parser_name throws, and that exception is caught in
                    // GetGeneralSettingsAsync.
                    foreach (var item in _generalSettings.BarcodeParserSettingsList)
                    {
                        if (item.Parser_name.Equals("GS1"))
                        {
                            ceBarcodeParserGS1.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("CarloErba"))
                        {
                            ceBarcodeParserCarloErba.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("BorerChemie"))
                        {
                            ceBarcodeParserBorerChemie.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("Dach"))
                        {
                            ceBarcodeParserDach.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("IntersterInternational"))
                        {
                            ceBarcodeParserIntersterInternational.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("JohnsonJohnson"))
                        {
                            ceBarcodeParserJohnsonJohnson.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("UseSerialAsLot"))
                        {
                            ceBarcodeSettingUseSerialAsLot.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("UseSSCCAsSerial"))
                        {
                            ceBarcodeSettingUseSSCCAsSerial.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("HIBC"))
                        {
                            ceBarcodeParserHIBC.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("SiemensHealthcareDiagnostic"))
                        {
                            ceBarcodeParserSiemens.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("KeuneAdria"))
                        {
                            ceBarcodeParserKeuneAdria.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("UseGS1Standard"))
                        {
                            ceBarcodeSettingUseGS1Standard.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("Klaut"))
                        {
                            ceBarcodeParserKlaut.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("WmsOrderNumber"))
                        {
                            ceBarcodeParserWmsOrderNumber.Checked = item.Enabled;
                        }
                        else if (item.Parser_name.Equals("Liofilchem"))
                        {
                            ceBarcodeParserLiofilchem.Checked = item.Enabled;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the log level combo with the enum values themselves rather than localised text.
        /// The order of the calls fixes the index-to-level mapping that fillControls relies on, so
        /// reordering them changes which level a stored number selects.
        /// </summary>
        private void FillLogLevelComboBox()
        {
            ComboBoxItemCollection items = cbLogEventLevel.Properties.Items;
            // BeginUpdate and EndUpdate batch the additions into one refresh. The finally block
            // makes sure the update lock is released even if an Add throws.
            items.BeginUpdate();
            try
            {
                items.Add(LogEventLevel.Fatal);
                items.Add(LogEventLevel.Error);
                items.Add(LogEventLevel.Warning);
                items.Add(LogEventLevel.Information);
                items.Add(LogEventLevel.Debug);
                items.Add(LogEventLevel.Verbose);
            }
            finally
            {
                items.EndUpdate();
            }
            // Fatal is the starting selection until loaded settings replace it.
            cbLogEventLevel.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills the date start combo with three localised texts. Their order (today, first of the
        /// month, first of the year) defines the positions that DefaultDateStart is matched against
        /// in fillControls.
        /// </summary>
        private void FillDefaultDateStartComboBox()
        {
            ComboBoxItemCollection items = cbDefaultDateStart.Properties.Items;
            // Uses the same batched update as the log level combo, with EndUpdate in a finally
            // block so the lock is always released.
            items.BeginUpdate();
            try
            {
                items.Add(ls.GetString("EditGeneralSettings_FillDefaultDateStartComboBox_today"));
                items.Add(ls.GetString("EditGeneralSettings_FillDefaultDateStartComboBox_firstInMonth"));
                items.Add(ls.GetString("EditGeneralSettings_FillDefaultDateStartComboBox_firstInYear"));
            }
            finally
            {
                items.EndUpdate();
            }
            // "Today" is the starting selection until loaded settings replace it.
            cbDefaultDateStart.SelectedIndex = 0;
        }
    }
}
