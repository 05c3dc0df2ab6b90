/*
 * All five fields are nullable, so any of them may be absent, including the expected amount sum.
 */
namespace WMS.Domain.Android.Internal
{
    public class NavigatedPositionBasicInfo
    {
        public int? id;
        public int? id_location_navigated;
        public int? navigated_location_weight;
        public int? id_location_navigated_to;
        public decimal? orders_product_sum_expected_amount;
    }
}
