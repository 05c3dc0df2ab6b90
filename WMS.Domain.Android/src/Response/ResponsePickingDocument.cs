/*
 * Holds one picking document for the handheld as public fields. Customer and payer are flattened
 * into strings and nullable ids, while the department is a nested ResponseCustomer and both
 * locations are nested ResponseLocation objects, so one document carries whole location records.
 * The ERP setting links arrive as a list that stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Picking document as the handheld sees it: customer, payer, department, locations, progress
    /// and linked ERP settings.
    /// </summary>
    public class ResponsePickingDocument
    {
        public string custom_field_1;
        public string custom_field_2;
        public string customer_address;
        public string customer_code;
        public int? customer_id;
        public string customer_name;
        public string customer_payer_address;
        public string customer_payer_code;
        public int? customer_payer_id;
        public string customer_payer_name;
        public string customer_payer_postal_code;
        public string customer_payer_postal_code_city;
        public string customer_postal_code;
        public string customer_postal_code_city;
        public string delivery_method_code;
        /// <summary>
        /// A nested object rather than flattened fields, so it is null unless the sender fills it.
        /// </summary>
        public ResponseCustomer department;
        public int document_details_max_idt;
        public int document_erp_setting_id;
        public int document_type_id;
        public string erp_head;
        public int? erp_head_color;
        public string erp_head_reference;
        /// <summary>
        /// expected_delivery_date is a nullable DateTime while insert_date is a string, so the two
        /// dates are read differently.
        /// </summary>
        public DateTime? expected_delivery_date;
        public int has_positions;
        public int id;
        public int? id_document_head;
        public int id_status;
        public int incomplete_positions_count;
        public string insert_date;
        public string insert_worker_name;
        public string internal_note;
        /// <summary>
        /// linked is a bool while linked_document_id_status is a plain int that defaults to 0 when
        /// unset.
        /// </summary>
        public bool linked;
        public int linked_document_id_status;
        public ResponseLocation location_from;
        public ResponseLocation location_to;
        public string metakocka_document_id;
        public string note;
        public string payment_method_name;
        /// <summary>
        /// An int, so any fraction is gone before the value is stored here.
        /// </summary>
        public int percent_complete;
        public List<ResponsePickingErpSettingLink> pickingErpSettingList;
        public string predetermined_document_erp_head;
        public string wms_head_number;
    }
}
