/*
 * Wraps a proof-of-delivery entity with the worker id, event type code and device name that submit
 * it.
 */
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Request
{
    public class RequestProofOfDelivery
    {
        public RequestDocumentHeadProofOfDeliveryEntity proofOfDelivery { get; set; }
        public int workerId { get; set; }
        /// <summary>
        /// POD.EventTypes.SIGN; POD.EventTypes.CODE;
        /// </summary>
        public int eventType { get; set; }
        public string deviceName { get; set; }

    }
    

}
