/*
 * Flat stock row: product id and code, location, optional serial and SSCC, amount and product
 * type.
 */
namespace WMS.Domain.Android.Internal
{
    public class InventoryStockMergeDetail
    {
        public int id_product;
        public string product_code;
        public int id_location;
        public int? id_product_serial;
        public string product_serial;
        public int? id_sscc;
        public decimal amount;
        public int id_product_type;

    }
}
