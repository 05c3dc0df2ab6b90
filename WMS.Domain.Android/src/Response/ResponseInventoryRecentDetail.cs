/*
 * Holds one recently counted inventory detail, with product, serial and SSCC data flattened into
 * plain fields.
 */
namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One recently counted inventory detail.
    /// </summary>
    public class ResponseInventoryRecentDetail
    {
        /// <summary>
        /// amount defaults to 0, while expected_amount is nullable, so a missing expectation stays
        /// distinct from zero.
        /// </summary>
        public decimal amount;
        public decimal? expected_amount;
        public string location_barcode;
        public int position_id;
        public string product_category_1_name;
        public string product_category_2_name;
        public string product_code;
        public string product_comparison_code;
        public string product_default_barcode;
        public string product_name;
        public string product_serial;
        public string product_serial_description;
        public string product_serial_note;
        public int product_type_id;
        public string product_type_short_code;
        public string sscc_code;
    }
}
