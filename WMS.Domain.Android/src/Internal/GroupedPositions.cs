/*
 * Pairs an optional picking position id with a summed amount.
 */
namespace WMS.Domain.Android.Internal
{
    public class GroupedPositions
    {
        public int? id_picking_position;
        public decimal complete_position_sum_amount;
    }
}
