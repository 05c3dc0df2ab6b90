namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One inventory position with product, counted and expected sum.
    /// </summary>
    public class ResponseInventoryPosition
    {
        public decimal? expected_amount;
        public int id;
        public int id_status;
        public int inventory_head_id;
        public string product_code;
        public int product_id;
        public int product_id_status;
        public string product_name;
        public int product_type_id;
        public string product_type_short_code;
        public decimal? sum_amount;
    }
}
