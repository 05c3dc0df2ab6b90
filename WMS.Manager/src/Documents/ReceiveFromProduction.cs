using DevExpress.XtraBars.Ribbon;
using WMS.Domain.Enumerators;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Receipts from production: the receive screen working on the receive-from-production
    /// documents (their document settings, new documents of that type).
    /// </summary>
    public class ReceiveFromProduction : Receive
    {
        public ReceiveFromProduction(WmsSettings settings, RibbonControl ribbonControl)
            : base(settings, ribbonControl, EnumDocumentType.RECEIVE_FROM_PRODUCTION, EnumDocumentTypeSelector.RECEIVE_FROM_PRODUCTION)
        {
            this.Text = new LocalisedString(settings.CInfo).GetString("ReceiveFromProduction_FormTitle");
        }
    }
}
