/*
 * Shows the terminal connection settings from WmsSettings in three forms: as read-only fields, as
 * four separate Code128 barcodes and as one QR code. A terminal can then be set up by typing or
 * scanning. The constructor runs a fixed sequence: build controls, create the localiser, translate
 * texts, copy settings into a ConnectionSettings object, then fill fields and barcodes from that
 * object. Each barcode payload is one value behind its tag, and the QR code joins the same four
 * tagged segments. Printing passes both settings objects to a report shown in a preview dialog.
 */
using DevExpress.XtraBars;
using System;
using System.Windows.Forms;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Internal;

namespace WMS.Manager.Settings
{
    public partial class TerminalConnection : DevExpress.XtraEditors.XtraForm
    {
        #region Class data
        private WmsSettings _settings = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private WMS.Manager.Common.Settings.LocalisedString ls = null;
        /// <summary>
        /// Built by LoadSettingsValues, then read by FillBarcodeObjects and the print report; it
        /// stays null until the constructor has run LoadSettingsValues.
        /// </summary>
        private ConnectionSettings _connectionSettings = null;

        #endregion
        public TerminalConnection(WmsSettings settings)
        {
            // Controls must exist before localisation writes their texts, and ls must exist before
            // LocaliseFormControls runs. LoadSettingsValues must come before FillBarcodeObjects,
            // which reads _connectionSettings.
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            this.LocaliseFormControls();
            this.LoadSettingsValues();
            this.FillBarcodeObjects();
        }

        private void FillBarcodeObjects()
        {
            teWebServiceAddress.Text = _connectionSettings.WebServiceAddress;
            teWebServicePath.Text = _connectionSettings.WebServicePath;
            teUserName.Text = _settProtect.DecryptString(_connectionSettings.UserName);
            tePassword.Text = _settProtect.DecryptString(_connectionSettings.Password);
            if (_connectionSettings != null)
            {
                // Tagged segments are joined with no separator between them; for example, address
                // A, path P, user U and password W give "$002$A$003$P$007$U$008$W".
                qrCode.Text = string.Format("$002${0}$003${1}$007${2}$008${3}", _connectionSettings.WebServiceAddress,
                                                                          _connectionSettings.WebServicePath,
                                                                          _settProtect.DecryptString(_connectionSettings.UserName),
                                                                          _settProtect.DecryptString(_connectionSettings.Password)); 
                // Each single barcode carries exactly one of the QR segments, so scanning all four
                // yields the same tags and values as the QR code.
                barCodeWebServiceAddress.Text = string.Format("$002${0}", _connectionSettings.WebServiceAddress);
                barCodeWebServicePath.Text = string.Format("$003${0}", _connectionSettings.WebServicePath);
                barCodeUserName.Text = string.Format("$007${0}", _settProtect.DecryptString(_connectionSettings.UserName));
                barCodePassword.Text = string.Format("$008${0}", _settProtect.DecryptString(_connectionSettings.Password));
            }
        }

        private void LoadSettingsValues()
        {
            // Address and path are copied as stored, while user ID and password first pass through
            // the protector's DecryptString.
            string serviceAddress = _settings.WebServiceAddress;
            string servicePath = _settings.WebServicePath;
            string userName = _settProtect.DecryptString(_settings.WebserviceUID);
            string password = _settProtect.DecryptString(_settings.WebservicePWD);

            this._connectionSettings = new ConnectionSettings()
            {
                WebServiceAddress = serviceAddress,
                WebServicePath = servicePath,
                UserName = userName,
                Password = password
            };
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("TerminalConnection_FormTitle");

            lblWebServiceAddress.Text = ls.GetString("TerminalConnection_lblWebServiceAddress");
            lblWebServicePath.Text = ls.GetString("TerminalConnection_lblWebServicePath");
            lblUserName.Text = ls.GetString("TerminalConnection_lblUserName");
            lblPassword.Text = ls.GetString("TerminalConnection_lblPassword");
            btnShowPassword.Text = ls.GetString("TerminalConnection_btnShowPassword_show");

            // Barcode captions reuse the field labels with colons removed, so a text such as
            // "Geslo:" becomes "Geslo". Replace removes every colon, not only a trailing one.
            lblBarcodeWebServiceAddress.Text = ls.GetString("TerminalConnection_lblWebServiceAddress").Replace(":", "");
            lblBarcodeWebServicePath.Text = ls.GetString("TerminalConnection_lblWebServicePath").Replace(":", "");
            lblBarcodeUserName.Text = ls.GetString("TerminalConnection_lblUserName").Replace(":", "");
            lblBarcodePassword.Text = ls.GetString("TerminalConnection_lblPassword").Replace(":", "");

            labelControl1.Text = ls.GetString("TerminalConnection_pnlHeader");
            labelControl2.Text = ls.GetString("TerminalConnection_labelControl2");
            btnPrint.Text= ls.GetString("TerminalConnection_btnPrint");
            tabPageBarcode.Text = ls.GetString("TerminalConnection_tabPageBarcode");
            tabPageQrCode.Text = ls.GetString("TerminalConnection_tabPageQrCode");
        }

        private void btnShowPassword_Click(object sender, EventArgs e)
        {
            // The link text names the next action: while the field is masked it offers to show the
            // password, and once unmasked it offers to hide it.
            tePassword.Properties.UseSystemPasswordChar = !tePassword.Properties.UseSystemPasswordChar;
            if (tePassword.Properties.UseSystemPasswordChar)
                btnShowPassword.Text = ls.GetString("TerminalConnection_btnShowPassword_show");
            else
                btnShowPassword.Text = ls.GetString("TerminalConnection_btnShowPassword_hide");
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            var report = new TerminalConnectionBarcodeReport(_settings,_connectionSettings);
            // The using block disposes the print tool once the preview dialog returns.
            using (var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(report))
            {
                printTool.ShowRibbonPreviewDialog();    
            }            
        }
    }
}
