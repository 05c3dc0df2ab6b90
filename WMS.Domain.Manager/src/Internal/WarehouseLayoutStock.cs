namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Stock on one location of a warehouse layout.
    /// </summary>
    public class WarehouseLayoutStock
    {
        public string LocationCode { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public int StockAmount { get; set; }
        public string DefaultLocationCode { get; set; }
    }
}
