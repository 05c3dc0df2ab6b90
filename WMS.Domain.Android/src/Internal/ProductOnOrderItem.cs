/*
 * Links a picking head, position and detail id with an expected amount.
 */
namespace WMS.Domain.Android.Internal
{
    public class ProductOnOrderItem
    {
        public int picking_head_id;
        public int picking_position_id;
        public int picking_position_detail_id;

        public decimal expected_amount;
    }
}
