namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Document head and position status codes under the names the callers use, each one of the
    /// codes of EnumStatus. Loaded on a vehicle is a proof-of-delivery code; delivered is the
    /// closed status the issue screen offers and closes with.
    /// </summary>
    public class EnumDocumentStatus
    {
        public const int ACTIVE = EnumStatus.ACTIVE_DOCUMENT;
        public const int HEAD_ACTIVE = EnumStatus.ACTIVE_DOCUMENT;
        public const int created = EnumStatus.ACTIVE_DOCUMENT;
        public const int ZAHTEV_KREIRAN = EnumStatus.ACTIVE_DOCUMENT;
        public const int WMSNalozVKosu = EnumStatus.ACTIVE_DOCUMENT;
        public const int POSITION_ACTIVE = EnumStatus.ACTIVE_POSITION;
        public const int REJECTED = EnumStatus.REJECTED_DOCUMENT;
        public const int documentRejectedFromERP = EnumStatus.REJECTED_DOCUMENT;
        public const int DOCUMENT_STATUS_CLOSED = EnumStatus.CLOSED_DOCUMENT;
        public const int closed = EnumStatus.CLOSED_DOCUMENT;
        public const int HISTORY = EnumStatus.HISTORY_DOCUMENT;
        public const int historyRecord = EnumStatus.HISTORY_DOCUMENT;
        public const int waiting = EnumStatus.ONHOLD_DOCUMENT;
        public const int WMSNalozNaVozilo = EnumStatus.POD_PACKAGES_ON_TRUCK;
        public const int Delivered = EnumStatus.CLOSED_DOCUMENT;
    }
}
