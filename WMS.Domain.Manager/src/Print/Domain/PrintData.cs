using System.Collections.Generic;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;

namespace WMS.Domain.Manager.Print.Domain
{
    /// <summary>
    /// Data source of the default document report: the document with its positions and the picking
    /// heads linked to it (null when none are linked).
    /// </summary>
    public class DocumentPrintData
    {
        public DocumentHead _documentHead { get; set; }
        public List<PickingHead> _pickingHeadList { get; set; }
    }

    /// <summary>
    /// Data source of the default proof-of-delivery report.
    /// </summary>
    public class ProofOfDeliveryPrintData
    {
        public ResponseRoutePlan _routePlan { get; set; }
        public DocumentHead _documentHead { get; set; }
        public ResponseProofOfDelivery _proofOfDelivery { get; set; }
    }

    /// <summary>
    /// Data source of the default inventory report.
    /// </summary>
    public class InventoryPrintData
    {
        public InventoryHead _inventoryHead { get; set; }
    }
}
