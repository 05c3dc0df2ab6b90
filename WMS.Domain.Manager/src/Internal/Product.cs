/*
 * Holds a product master record as plain settable properties: identity and codes, type and status,
 * descriptions, due-date lengths, pack amounts, two categories by id and name, measures, unit of
 * measure and supplier data. Nothing is computed or checked here; non-nullable ints, decimals and
 * bools start at 0 or false, while nullable members stay null until set.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Product master record: codes, type, status, categories, packing and measures.
    /// </summary>
    public class Product
    {
        public int product_id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string comparison_code { get; set; }
        public string product_barcode_barcode { get; set; }
        public int product_type_id { get; set; }
        public int id_status { get; set; }
        /// <summary>
        /// Three due-date lengths exist side by side, a general one and separate issue and receive
        /// values, all nullable and independent of each other.
        /// </summary>
        public int? due_date_expiration_length { get; set; }
        public string description { get; set; }
        public string technical_description { get; set; }
        public string note { get; set; }
        public int? certificat_is_required { get; set; }
        /// <summary>
        /// Both pack amounts are non-nullable, so a product without pack data reads 0, not null;
        /// anything dividing by them must handle 0.
        /// </summary>
        public decimal amount_in_pack { get; set; }
        public decimal amount_in_pack_2 { get; set; }
        public int? due_date_expiration_length_issue { get; set; }
        public int? due_date_expiration_length_receive { get; set; }
        public int id_bookkeeping_type { get; set; }
        public int? id_product_category_1 { get; set; }
        public string product_category_1_name { get; set; }
        public int? id_product_category_2 { get; set; }
        public string product_category_2_name { get; set; }
        public bool ignore_due_date { get; set; }
        public bool do_not_print_by_default { get; set; }
        public bool visible_on_terminal { get; set; }
        public decimal? weight { get; set; }
        public decimal? width { get; set; }
        public decimal? length { get; set; }
        public decimal? height { get; set; }
        public decimal? volume { get; set; }
        public string unit_of_measure_short_code { get; set; }
        /// <summary>
        /// This flag sits beside the unit's short code; nothing in this class rounds or checks
        /// amounts by it.
        /// </summary>
        public bool unit_of_measure_allow_decimal { get; set; }
        public string product_type_short_code { get; set; }
        public int? fragile { get; set; }
        public string unit_of_measurement { get; set; }
        public decimal? weight_net { get; set; }
        public string supplier_erp_code { get; set; }
        public string search_name { get; set; }
        public int? components_count { get; set; }
        public string customer_supplier_code { get; set; }
        public string customer_supplier_name { get; set; }
        public bool is_lot_equal_to_due_date { get; set; }
        public int? allowed_qty_deviation { get; set; }
        public int? id_unit_of_measurement { get; set; }
    }
}
