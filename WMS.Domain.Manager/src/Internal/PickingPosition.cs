/*
 * Carries one position of a picking order as plain settable properties with no logic of its own:
 * ERP document and position numbers, the owning picking head, source and target locations by id,
 * code and name, the product both as a Product object and as flat name and barcode fields,
 * quantities, prices and its serial or lot details. Nullable members stay null until set, while
 * non-nullable ones such as Document_quantity, Confirmed and Allow_partial start at 0 or false.
 */
using System;
using System.ComponentModel;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// One position of a picking order with its product, locations and position details.
    /// </summary>
    public class PickingPosition
    {
        public UnitOfMeasure selectedUnitOfMeasureConstructor { get; set; }
        public string Erp_document_number { get; set; }
        public int? Erp_position_number { get; set; }
        public int Id_picking_head { get; set; }
        public int? Location_from_id { get; set; }
        public int? Location_to_id { get; set; }
        public Product Product { get; set; }
        /// <summary>
        /// A BindingList raises ListChanged when items are added, removed or reset, so controls
        /// bound to it follow the details; it is null until assigned, as no initializer is set.
        /// </summary>
        public BindingList<PickingPositionDetail> PositionDetailsDataList { get; set; }
        public bool Confirmed { get; set; }
        public bool Allow_partial { get; set; }
        public int Id_picking_position { get; set; }
        public string Import_code { get; set; }
        public decimal? Expected_amount { get; set; }
        public string Note { get; set; }
        public string Internal_note { get; set; }
        public int? Location_from { get; set; }
        public int? Location_to { get; set; }
        public string Location_to_name { get; set; }
        public string Location_to_code { get; set; }
        public string Location_from_name { get; set; }
        public string Location_from_code { get; set; }
        public int? document_position_num { get; set; }
        public string erp_code { get; set; }
        public decimal Document_quantity { get; set; }
        public decimal? qty_confirmed { get; set; }
        public string lot { get; set; }
        public string Lot_erp_head { get; set; }
        public decimal? Processing_quantity { get; set; }
        public decimal? qty_confirmed_partially { get; set; }
        public string Pallet_type_type { get; set; }
        public string Business_partner_product_code { get; set; }
        public decimal? retail_price { get; set; }
        public decimal? retail_price_without_vat { get; set; }
        public decimal? retail_price_withPDV { get; set; }
        public string Product_name { get; set; }
        public string Product_default_barcode { get; set; }
        public DateTime? Prepare_package_date_position { get; set; }
        public int? Original_erp_position_number { get; set; }
        public int? Id_original_product { get; set; }
        public decimal? Original_amount { get; set; }
        public int? Id_document_position_for_refund { get; set; }
    }
}
