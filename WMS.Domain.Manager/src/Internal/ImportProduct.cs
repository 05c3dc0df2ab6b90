/*
 * Holds one product row of an import as settable properties. Codes, names and flags are required,
 * while dimensions, weight, volume, category ids and expiry lengths are nullable. id is nullable
 * too, so a row can carry no product id.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Product row of a product import.
    /// </summary>
    public class ImportProduct
    {
        public int id_unit_of_measurement { get; set; }
        public string code { get; set; }
        public decimal amount_in_pack { get; set; }
        public decimal amount_in_pack_2 { get; set; }
        public int product_type_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public int id_bookkeeping_type { get; set; }
        public int id_status { get; set; }
        public string comparison_code { get; set; }
        public bool ignore_due_date { get; set; }
        public string technical_description { get; set; }
        public string note { get; set; }
        public bool certificate_is_required { get; set; }
        public bool do_not_print_by_default { get; set; }
        public bool fragile { get; set; }
        public bool visible_on_terminal { get; set; }
        public decimal? weight { get; set; }
        public decimal? length { get; set; }
        public decimal? height { get; set; }
        public decimal? width { get; set; }
        public decimal? volume { get; set; }
        public string unit_of_measurement { get; set; }
        public string supplier_erp_code { get; set; }
        public bool is_lot_equal_to_due_date { get; set; }
        /// <summary>
        /// Three due-date expiration lengths are kept: a general one and separate ones for issue
        /// and receive, all nullable.
        /// </summary>
        public int? due_date_expiration_length { get; set; }
        public int? due_date_expiration_length_issue { get; set; }
        public int? due_date_expiration_length_receive { get; set; }
        public int? id_product_category_1 { get; set; }
        public int? id_product_category_2 { get; set; }
        public int? id { get; set; }
        /// <summary>
        /// barcode and alternative_barcode are single strings, unlike the alternate barcode list on
        /// ResponseProduct.
        /// </summary>
        public string barcode { get; set; }
        public string alternative_barcode { get; set; }
    }
}
