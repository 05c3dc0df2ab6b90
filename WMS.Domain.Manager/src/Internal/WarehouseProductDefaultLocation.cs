/*
 * Names one default location of a product: the warehouse and the location, each by id, code, name,
 * barcode and type id, plus the product code and the stock amount there, which is nullable so an
 * unknown stock stays null rather than 0.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Default location of a product in a warehouse.
    /// </summary>
    public class WarehouseProductDefaultLocation
    {
        public int warehouse_id { get; set; }
        public string warehouse_barcode { get; set; }
        public string warehouse_code { get; set; }
        public string warehouse_name { get; set; }
        public int id_warehouse_type { get; set; }
        public int location_id { get; set; }
        public string location_code { get; set; }
        public string location_name { get; set; }
        public string location_barcode { get; set; }
        public int id_location_type { get; set; }
        public string product_code { get; set; }
        public decimal? stock_amount { get; set; }
    }
}
