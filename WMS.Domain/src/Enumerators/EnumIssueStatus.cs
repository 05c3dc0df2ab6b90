namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Status codes of issue and cargo picking documents, the document codes of EnumStatus.
    /// FULL_CARGO_DOCUMENT is a cargo document closed in full, so it is the closed code.
    /// </summary>
    public class EnumIssueStatus
    {
        public const int ACTIVE_DOCUMENT = EnumStatus.ACTIVE_DOCUMENT;
        public const int IN_MAKING_DOCUMENT = EnumStatus.IN_MAKING_DOCUMENT;
        public const int CLOSED_DOCUMENT = EnumStatus.CLOSED_DOCUMENT;
        public const int FULL_CARGO_DOCUMENT = EnumStatus.CLOSED_DOCUMENT;
    }
}
