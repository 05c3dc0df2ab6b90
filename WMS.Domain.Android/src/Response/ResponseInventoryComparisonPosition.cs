namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One inventory position compared with stock: counted and expected amount and whether the
    /// amount was accepted.
    /// </summary>
    public class ResponseInventoryComparisonPosition
    {
        public decimal amount;
        public decimal expected_amount;
        public bool is_amount_accepted;
        public string location_barcode;
        public int position_id;
        public string product_category_1_name;
        public string product_category_2_name;
        public string product_code;
        public string product_default_barcode;
        public int product_id;
        public string product_name;
        public string product_serial;
        public int product_type_id;
        public string product_type_short_code;
    }
}
