namespace WMS.Domain.Manager
{
    /// <summary>
    /// Bookkeeping type of a product (id_bookkeeping_type): 1 = warehouse product, 2 = without
    /// bookkeeping (ordered only).
    /// </summary>
    public enum EnumBookkeepingType
    {
        WAREHOUSE_PRODUCT = 1,
        ORDER = 2
    }
}
