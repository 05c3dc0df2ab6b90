/*
 * Describes one document position as the handheld receives it, using public fields plus Clone. The
 * [Serializable] attribute means runtime serialization takes every field, including the nested
 * details, scans and ProductComponent list. Clone relies on MemberwiseClone, so any code that
 * edits a clone's lists or details object also changes what the original sees. Everything else is
 * data with no checks, so ranges and consistency between amounts depend on the code that fills it.
 */
using System;
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One document position with product, amounts, source and navigated locations, reservation and
    /// component data.
    /// </summary>
    [Serializable]
    public class ResponseDocumentPosition : ICloneable
    {
        public bool agregated;
        public List<int> all_id_document_positions;
        public bool allow_partial;
        public decimal? complete_position_sum_amount;
        public bool contains_delegated_details;
        public decimal? current_position_detail_amount;
        /// <summary>
        /// current_position_detail_id and document_position_detail_id are plain ints that default
        /// to 0, while document_position_detail_idt is nullable.
        /// </summary>
        public int current_position_detail_id;
        public string current_position_detail_serial;
        public List<int> delegatedSerials;
        public int? destination_location_id;
        public ResponseNavigationPositionDetailList details;
        public int document_head_id;
        public int document_position_detail_id;
        public int? document_position_detail_idt;
        public decimal? expected_amount;
        public bool? fragile;
        public decimal? hard_reservation;
        /// <summary>
        /// id is nullable while document_head_id is not, so a position can carry its head with no
        /// id of its own.
        /// </summary>
        public int? id;
        public int? id_location_best_by_fefo;
        public int? id_location_navigated;
        public int? id_location_navigated_to;
        public int? id_location_usage_type;
        public int? id_picking_detail;
        public int? id_picking_position;
        public int? id_product_serial;
        public int id_status;
        public string internal_note;
        public bool is_component;
        public bool is_normal_product;
        public bool is_original_product_with_components;
        public bool location_navigation_disabled;
        public int? navigated_location_weight;
        public string note;
        public decimal? orders_product_sum_expected_amount;
        public decimal? orders_product_sum_realised_amount;
        public int? original_erp_position_number;
        public int? original_product_id;
        public decimal? original_sum_amount;
        public string picking_head;
        /// <summary>
        /// Plain int, so an unset deviation reads as 0.
        /// </summary>
        public int product_allowed_quantity_deviation;
        public decimal product_amount_in_pack_1;
        public decimal product_amount_in_pack_2;
        public int product_bookkeeping_type_id;
        public string product_category_1_name;
        public string product_category_2_name;
        public string product_code;
        public string product_comparison_code;
        public List<ProductComponent> product_component;
        public string product_default_barcode;
        public int? product_default_location_weight;
        public int product_id;
        public int product_id_status;
        public string product_name;
        public int product_type_id;
        public string product_type_short_code;
        public List<ResponsePositionDetailScan> scanList;
        public string source_location_code;
        public int? source_location_id;
        public string source_location_name;
        public string source_warehouse_code;
        public int? source_warehouse_id;
        public string source_warehouse_name;
        /// <summary>
        /// This flag and the overshoot amount are both non-nullable, so unset values read as false
        /// and 0.
        /// </summary>
        public bool stock_is_reservation_capped;
        public decimal stock_reservation_allowed_overshoot_amount;
        public decimal? sum_amount;
        public decimal? unbinded_sum_amount;
        public bool virtual_picking_position;

        /// <summary>
        /// Shallow copy: lists and nested objects stay shared with the original.
        /// </summary>
        public object Clone()
        {
            // Value fields such as the nullable amounts and ids become independent copies, while
            // details, scanList, product_component, delegatedSerials and all_id_document_positions
            // point to the same instances as before.
            return MemberwiseClone();
        }
    }
}
