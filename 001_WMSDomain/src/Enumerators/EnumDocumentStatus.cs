namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Document head and position status codes under the names the callers use, each one of the
    /// codes of EnumStatus. Loaded on a vehicle and delivered are the proof-of-delivery codes.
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
        public const int Delivered = EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED;
    }
}
