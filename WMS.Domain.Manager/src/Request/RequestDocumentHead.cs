/*
 * Carries the fields of a request to create or change a document head: head, picking head, ERP
 * setting and worker ids, locations, customer, payer and department, delivery method, package
 * count, status, print flags, custom fields, notes and courier numbers.
 */
namespace WMS.Domain.Manager.Request
{
    /// <summary>
    /// Request to create or change a document head.
    /// </summary>
    public class RequestDocumentHead
    {
        /// <summary>
        /// This id, worker_id, document_erp_setting_id and picking_head_id are non-nullable, so
        /// unset ones read 0; the other ids are nullable and stay null.
        /// </summary>
        public int document_head_id { get; set; }
        public int? id_location_from { get; set; }
        public int? id_location_to { get; set; }
        public int? id_final_location { get; set; }
        public int worker_id { get; set; }
        public int document_erp_setting_id { get; set; }
        public int picking_head_id { get; set; }
        public int? customer_department_id { get; set; }
        public int? customer_id { get; set; }
        public int? customer_payer_id { get; set; }
        public int? id_delivery_method { get; set; }
        public int? number_of_packages { get; set; }
        public int? id_status { get; set; }
        public int? id_device_licence { get; set; }
        public int? print_wms { get; set; }
        public int? print_erp { get; set; }
        public string custom_field_1 { get; set; }
        /// <summary>
        /// Both custom date fields are strings, so their format is up to whoever fills them.
        /// </summary>
        public string custom_field_1_date { get; set; }
        public string custom_field_2 { get; set; }
        public string custom_field_2_date { get; set; }
        public string note { get; set; }
        public string internal_note { get; set; }
        public string gls_spain_uid { get; set; }
        public string gls_spain_codexp { get; set; }
        public string courier_package_number { get; set; }
    }
}
