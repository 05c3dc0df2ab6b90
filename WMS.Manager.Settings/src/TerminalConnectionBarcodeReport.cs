using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// The printed sheet a terminal scans to connect: one QR code holding the web service address,
    /// path, user name and password in the terminal's $00n$ format, as TerminalConnection shows it.
    /// </summary>
    public class TerminalConnectionBarcodeReport : XtraReport
    {
        public TerminalConnectionBarcodeReport(WmsSettings settings, ConnectionSettings connectionSettings)
        {
            LocalisedString ls = new LocalisedString(settings.CInfo);
            SettingsProtector settProtect = new SettingsProtector();
            DetailBand detail = new DetailBand();
            detail.HeightF = 700F;
            XRLabel lblTitle = new XRLabel();
            lblTitle.Text = ls.GetString("TerminalConnection_FormTitle");
            XRBarCode qrCode = new XRBarCode();
            qrCode.Symbology = new QRCodeGenerator();
            qrCode.Text = string.Format("$002${0}$003${1}$007${2}$008${3}", connectionSettings.WebServiceAddress,
                                                                          connectionSettings.WebServicePath,
                                                                          settProtect.DecryptString(connectionSettings.UserName),
                                                                          settProtect.DecryptString(connectionSettings.Password));
            detail.Controls.AddRange(new XRControl[] { lblTitle, qrCode });
            this.Bands.Add(detail);
            this.DisplayName = ls.GetString("TerminalConnection_FormTitle");
        }
    }
}
