namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Status codes of picking documents, the document codes of EnumStatus.
    /// </summary>
    public class EnumPickingDocumentStatus
    {
        public const int Active = EnumStatus.ACTIVE_DOCUMENT;
        public const int PICKING_DOCUMENT_ACTIVE = EnumStatus.ACTIVE_DOCUMENT;
        public const int PICKING_DOCUMENT_CLOSED = EnumStatus.CLOSED_DOCUMENT;
    }
}
