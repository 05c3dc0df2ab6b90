using System;
using System.Drawing;
using System.IO;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// The receiver's signature of a proof of delivery (the picture the terminal sent, as base64
    /// text), with who signed and when.
    /// </summary>
    public partial class ViewSignature : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private RibbonControl _mainRibbonControl = null;

        public ViewSignature(WmsSettings settings, RibbonControl ribbonControl, ResponseProofOfDelivery proofOfDelivery)
        {
            InitializeComponent();
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            this.Text = ls.GetString("ViewSignature_FormTitle");
            lblReceiver.Text = proofOfDelivery?.Receiver_name;
            lblDelivered.Text = proofOfDelivery?.Delivered_date_time?.ToString();
            if (!string.IsNullOrEmpty(proofOfDelivery?.Receiver_signature))
            {
                using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(proofOfDelivery.Receiver_signature)))
                {
                    peSignature.Image = new Bitmap(Image.FromStream(stream));
                }
            }
        }
    }
}
