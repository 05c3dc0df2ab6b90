using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// Shows a PDF the web service sent (base64 text), for example a carrier's close-work-day
    /// report. The PDF is written to a temporary file for the viewer and removed when the form
    /// closes.
    /// </summary>
    public partial class PdfViewerForm : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private string _pdfFilePath = null;

        public PdfViewerForm(WmsSettings settings, string pdfData)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            this.Text = ls.GetString("PdfViewerForm_FormTitle");
            if (!string.IsNullOrEmpty(pdfData))
            {
                _pdfFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");
                File.WriteAllBytes(_pdfFilePath, Convert.FromBase64String(pdfData));
                wbPdf.Navigate(_pdfFilePath);
            }
        }

        private void PdfViewerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_pdfFilePath != null && File.Exists(_pdfFilePath)) File.Delete(_pdfFilePath);
            }
            catch (IOException)
            {
                // The viewer may still hold the file; it stays in the temporary folder.
            }
        }
    }
}
