/*
 * One stock entry: optional stock, SSCC and serial ids, plus an amount.
 */
namespace WMS.Domain.Android.Internal
{
    public class InventoryActiveStockDetail
    {
        public int? id_stock;
        public int? id_sscc;
        public decimal amount;
        public int? id_product_serial;
    }
}
