/*
 * Holds one counted position of an inventory document as settable properties, combining count,
 * product, location, serial, SSCC, worker and category data. Sum_amount, Amount,
 * First_cycle_amount, Expected_amount and Amount_difference sit side by side, and nothing here
 * computes one from another, so whoever fills the row keeps them consistent. Twelve custom slots
 * repeat the int, decimal, string and DateTime sets on DocumentPosition.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Counted position of an inventory (stock-taking) document.
    /// </summary>
    public class InventoryPosition
    {
        public int Position_id { get; set; }
        public int Position_detail_id { get; set; }
        public decimal Sum_amount { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// The only nullable amount, so a row with no first-cycle count holds null instead of 0.
        /// </summary>
        public decimal? First_cycle_amount { get; set; }
        public decimal Expected_amount { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public int Product_id { get; set; }
        /// <summary>
        /// Location_id and Root_location_id are plain ints, so an unset location reads as 0.
        /// </summary>
        public int Location_id { get; set; }
        public int Root_location_id { get; set; }
        public string LocationCode { get; set; }
        public string LocationName { get; set; }
        public string Serial { get; set; }
        public DateTime? SerialDueDate { get; set; }
        public string SerialLot { get; set; }
        public int? Stock_id { get; set; }
        public string Worker_full_name { get; set; }
        public string Product_default_barcode { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Warehouse_count and Has_stock_on_warehouse are separate values, and neither is derived
        /// from the other.
        /// </summary>
        public int Warehouse_count { get; set; }
        public string History_note { get; set; }
        public bool Is_amount_accepted { get; set; }
        public string Product_supplier_erp_code { get; set; }
        public string Search_name { get; set; }
        public int Id_inventory_head { get; set; }
        public string Inventory_head_wms_number { get; set; }
        public int? Id_product_category_1 { get; set; }
        public string Product_category_1_name { get; set; }
        public int? Id_product_category_2 { get; set; }
        public string Product_category_2_name { get; set; }
        public string Product_type_short_code { get; set; }
        public int Product_type { get; set; }
        public int Id_bookkeeping_type { get; set; }
        public int? Int_value_custom { get; set; }
        public int? Int_value_custom_2 { get; set; }
        public int? Int_value_custom_3 { get; set; }
        public decimal? Decimal_value_custom { get; set; }
        public decimal? Decimal_value_custom_2 { get; set; }
        public decimal? Decimal_value_custom_3 { get; set; }
        public string String_value_custom { get; set; }
        public string String_value_custom_2 { get; set; }
        public string String_value_custom_3 { get; set; }
        public DateTime? Datetime_value_custom { get; set; }
        public DateTime? Datetime_value_custom_2 { get; set; }
        public DateTime? Datetime_value_custom_3 { get; set; }
        public int? Sscc_id { get; set; }
        public string Sscc_code { get; set; }
        public string Comparison_code { get; set; }
        public bool Has_stock_on_warehouse { get; set; }
        public int? Serial_id { get; set; }
        /// <summary>
        /// Stored, not derived: if Amount changes, this keeps its old value until it is set again.
        /// </summary>
        public decimal Amount_difference { get; set; }
        public int Worker_id { get; set; }
        /// <summary>
        /// An int rather than a bool, so it is compared numerically.
        /// </summary>
        public int Needs_editing { get; set; }
    }
}
