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
        // The status lists (ComboBoxEdit items) show an item by its text.
        public override string ToString() => LocalisedName;

        public const int PRODUCT_ACTIVE = Enumerators.EnumStatus.ACTIVE_PRODUCT;
        public const int PRODUCT_INACTIVE = Enumerators.EnumStatus.INACTIVE_PRODUCT;
    }
}
