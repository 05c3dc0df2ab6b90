/*
 * Holds a product's default warehouse and location, all as strings.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Default location of a product.
    /// </summary>
    public class DefaultLocationItem
    {
        /// <summary>
        /// Ids are strings here, not ints, so callers must convert them before any numeric use.
        /// </summary>
        public string WarehouseId { get; set; }
        public string LocationId { get; set; }
        public string WarehouseName { get; set; }
        public string LocationName { get; set; }
        public string WarehouseCode { get; set; }
        public string WarehouseBarcode { get; set; }
        public string LocationCode { get; set; }
        public string LocationBarcode { get; set; }
    }
}
