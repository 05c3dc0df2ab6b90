namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Order document types as the Manager's order-setting searches ask for them: an outgoing
    /// goods order is a picking order of the issue kind.
    /// </summary>
    public enum EnumDocumentTypes
    {
        OUTGOING_GOODS_ORDER = EnumDocumentType.PICKING_ORDER_ISSUE
    }
}
