/*
 * Holds plain data for a picking document exchanged by the web service: a Picking couples one
 * PickingHead with a list of PickingPosition rows. The classes carry only auto-properties with no
 * logic, so any validation or defaults happen in the code that fills or reads them. The nullable
 * DateTime, int and decimal members let a value be absent instead of taking a default.
 */
using System;
using System.Collections.Generic;

namespace WMS.WebService.Komunikator
{
    public class Picking
    {
        /// <summary>
        /// Head and positions are independent settable properties. Nothing ties positionList
        /// entries back to head, and either may be null until assigned.
        /// </summary>
        public PickingHead head { get; set; }
        public List<PickingPosition> positionList { get; set; }
    }

    public class PickingHead
    {
        public int id { get; set; }
        public string erp_head_number { get; set; }
        public string erp_document_type { get; set; }
        public string warehouse_from_erp_code { get; set; }
        public string warehouse_to_erp_code { get; set; }
        public string customer_erp_code { get; set; }
        public string payer_erp_code { get; set; }
        public string department_erp_code { get; set; }
        public DateTime? closed_datetime { get; set; }
        public DateTime? created_datetime { get; set; }
        public string worker_erp_id { get; set; }
        public string erp_order_link { get; set; }
        public DateTime? erp_order_link_date { get; set; }
        public string custom_field_1 { get; set; }
        public DateTime? custom_field_1_date { get; set; }
        public string custom_field_2 { get; set; }
        public DateTime? custom_field_2_date { get; set; }

        public string contact_person { get; set; }
        public string contact_person_payer { get; set; }

        public string document_note { get; set; } //poznamka
        public string document_internal_note { get; set; } //neviditelná poznámka
        public string delivery_method_code { get; set; }
        public string payment_method_code { get; set; }

        /// <summary>
        /// This is nullable, unlike id_document_type below, which always carries an int and reads 0
        /// when never set.
        /// </summary>
        public int? days_for_payment { get; set; }
        public int id_document_type { get; set; }
    }

    public partial class PickingPosition
    {
        public int position_id { get; set; }
        public string product_code { get; set; }
        public string product_default_barcode { get; set; }
        public string product_unit_of_measure_code { get; set; }
        /// <summary>
        /// Nullable so a position can arrive without an expected amount; decimal keeps fractional
        /// quantities exact.
        /// </summary>
        public decimal? position_expected_amount { get; set; }
        public string position_note { get; set; }
        public string location_from_code { get; set; }
        public string location_to_code { get; set; }
        public string warehouse_from_code { get; set; }
        public string warehouse_to_code { get; set; }
        public int? erp_position_number { get; set; }
        public string erp_position_document_number { get; set; }
        public int id_product_type { get; set; }
    }
}
