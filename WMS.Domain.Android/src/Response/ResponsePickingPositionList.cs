/*
 * Defines the picking position list wrapper, whose constructor creates the list empty, and the
 * serializable picking position record it holds. The record keeps product, status, location
 * navigation, source and destination warehouse and location, reservation, set-component and SSCC
 * data in public fields. Clone returns a shallow MemberwiseClone, so lists and nested objects such
 * as details, scanList, product_component and sscc are shared between the original and the copy.
 */
using System;
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Response
{
    public class ResponsePickingPositionList
    {
        public List<ResponsePickingPosition> pickingPositionList;

        public ResponsePickingPositionList()
        {
            pickingPositionList = new List<ResponsePickingPosition>();
        }
    }

    [Serializable]
    public class ResponsePickingPosition : ICloneable
    {
        public int? id;
        public int document_head_id;
        public int? document_position_detail_id;
        public int? document_position_detail_idt;
        public int? picking_position_detail_idt;
        public int product_id;
        public string product_code;
        public string product_name;
        public string product_default_barcode;
        public string product_category_1_name;
        public string product_category_2_name;
        public string product_comparison_code;
        public int product_type_id;
        public string product_type_short_code;
        public int product_id_status;
        
        // Obvezno pri naročilu po skladišču (Ne naroča nujno vse materializirano, če delan prej)
        public decimal? sum_amount;

        //Naroča samo tiste, ki nimajo še pripete letve
        public decimal? unbinded_sum_amount;

        // Naroča še skenirane vrednosti za tako imenovano "mixano naročilo"
        public decimal? complete_position_sum_amount;
        
        public decimal? expected_amount;
        public decimal? orders_product_sum_expected_amount;
        public decimal? orders_product_sum_realised_amount;
        public int? id_picking_position;
        /// <summary>
        /// Starts true on a new instance, unlike the other bool fields, which default to false.
        /// </summary>
        public bool allow_partial = true;
        public int? id_picking_detail;
        public string picking_head;
        public int id_status;
        public int? id_location_navigated;
        public int? navigated_location_weight;
        public int? product_default_location_weight;
        public int? id_location_best_by_fefo;
        public int? id_location_navigated_to;
        public string note;
        public string internal_note;
        /// <summary>
        /// Nullable, so it can be true, false or not set.
        /// </summary>
        public bool? confirmed;
        public bool virtual_picking_position;
        public bool agregated;
        /// <summary>
        /// A plain int, so it reads 0 when not set, unlike the nullable ids around it.
        /// </summary>
        public int current_position_detail_id;
        public string current_position_detail_serial;
        public decimal? current_position_detail_amount;
        public int product_bookkeeping_type_id;
        public bool? fragile;
        public int? source_warehouse_id;
        public string source_warehouse_code;
        public string source_warehouse_name;
        public int? source_location_id;
        public string source_location_code;
        public string source_location_name;
        public int? destination_location_id;
        public string destination_location_code;
        public string destination_location_name;
        public bool stock_is_reservation_capped;
        public decimal stock_reservation_allowed_overshoot_amount;
        public decimal? hard_reservation;
        public bool contains_delegated_details;
        public int id_location_usage_type;
        public bool location_navigation_disabled;

        public ResponseNavigationPositionDetailList details;
        public List<ResponsePositionDetailScan> scanList;

        /// <summary>
        /// Dejanska količina v zapakiranju 1
        /// </summary>
        public decimal product_amount_in_pack_1;
        /// <summary>
        /// Dejanska količina v zapakiranju 2
        /// </summary>
        public decimal product_amount_in_pack_2;

        #region SET product

        /// <summary>
        /// ProductComponent comes from the Manager.Internal namespace imported above.
        /// </summary>
        public List<ProductComponent> product_component;

        #endregion

        #region SET original product

        public int? original_product_id;
        public int? original_erp_position_number;
        public int erp_position_number;
        public decimal? original_sum_amount;
        public bool is_component;
        public bool is_original_product_with_components;
        public bool is_normal_product;

        #endregion

        public int? id_product_serial;

        /// <summary>
        /// Holds SSCC codes as a list, unlike the single sscc string on
        /// ResponsePickingPositionDetail.
        /// </summary>
        public List <string> sscc;
        
        /// <summary>
        /// Returns object, so callers must cast to ResponsePickingPosition. Value fields and
        /// strings are independent after cloning. Changing the contents of a list on either copy
        /// shows in both, while assigning a new list to a field of the clone leaves the original as
        /// it was.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
