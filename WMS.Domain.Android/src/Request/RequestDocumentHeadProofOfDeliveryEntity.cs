namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// Proof of delivery for one document head: receiver, signature image, GPS position, delivery
    /// note and the confirmed package count.
    /// </summary>
    public class RequestDocumentHeadProofOfDeliveryEntity
    {
        public string closedDateTime;
        public string contactEmail;
        public string contactName;
        public string deliveredDateTime;
        public string deliveryNote;
        public int documentHeadId;
        public string gpsLatitude;
        public string gpsLongitude;
        public int? packagesConfirmed;
        public string receiverName;
        public byte[] receiverSignature;
        public int routePlanId;
        public int signatureStatus;
        public int workercloseId;
    }
}
