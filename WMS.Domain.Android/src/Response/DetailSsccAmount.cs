namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One document position detail read for building an SSCC: its stock, product and serial, the
    /// amount booked and the part of it already on the SSCC.
    /// </summary>
    public class DetailSsccAmount
    {
        public decimal amount;
        public int id_document_position;
        public int id_document_position_detail;
        public int? id_document_position_detail_original;
        public int id_location;
        public int id_product;
        public int? id_product_serial;
        public int id_product_type;
        public int id_sscc;
        public int id_stock;
        public int? id_stock_original;
        public string serial;
        public decimal sscc_detail_amount;

        /// <summary>
        /// Part of the detail's amount that is not on the SSCC yet, e.g. amount 10 with 4 on the
        /// SSCC gives 6.
        /// </summary>
        public decimal amountNotOnSscc()
        {
            return amount - sscc_detail_amount;
        }
    }
}
