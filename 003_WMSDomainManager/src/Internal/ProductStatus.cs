namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Product status as offered in lists.
    /// </summary>
    public class ProductStatus
    {
        public int Id { get; set; }
        public string LocalisedName { get; set; }
        public string Name { get; set; }

        public const int PRODUCT_ACTIVE = Enumerators.EnumStatus.ACTIVE_PRODUCT;
        public const int PRODUCT_INACTIVE = Enumerators.EnumStatus.INACTIVE_PRODUCT;
    }
}
