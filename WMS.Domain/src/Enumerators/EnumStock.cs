namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Kinds of record a stock or SSCC list is read for.
    /// </summary>
    public class EnumStock
    {
        public const int DOCUMENT_HEAD = 1;
    }
}
