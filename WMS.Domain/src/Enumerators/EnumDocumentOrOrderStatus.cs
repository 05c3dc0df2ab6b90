namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Open and finished status of a document head or picking head, the active and closed codes
    /// of EnumStatus.
    /// </summary>
    public class EnumDocumentOrOrderStatus
    {
        public const int DOCUMENT_STATUS_OPEN = EnumStatus.ACTIVE_DOCUMENT;
        public const int DOCUMENT_STATUS_FINISHED = EnumStatus.CLOSED_DOCUMENT;
    }
}
