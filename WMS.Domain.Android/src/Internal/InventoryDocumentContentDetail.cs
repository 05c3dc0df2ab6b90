/*
 * One counted detail: its id, an amount and an optional product serial id.
 */
namespace WMS.Domain.Android.Internal
{
    public class InventoryDocumentContentDetail
    {
        public int id_inventory_position_detail;
        public decimal amount;
        public int? id_product_serial;
    }
}
