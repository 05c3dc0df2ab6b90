/*
 * Data model of a document sent to external systems: a head, its positions and optional PDF data
 * for two targets. Head properties use lowercase underscore names, and values that other systems
 * know by their own keys are carried as erp codes.
 */
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Komunikator
{
    public class Document
    {
        public DocumentHead head { get; set; }
        /// <summary>
        /// The external order export groups these positions by product code.
        /// </summary>
        public List<DocumentPosition> positionList { get; set; }
        public SavePDFToSAOP documentPdfDataForSAOP { get; set; }
        public SavePDFToVasco documentPdfDataForVasco { get; set; }
    }

    public class DocumentHead
    {
        public int id { get; set; }
        public string wms_head_number { get; set; }
        public string erp_head_number { get; set; }
        /// <summary>
        /// The external order export runs only for documents whose type is 11.
        /// </summary>
        public int wms_document_type { get; set; }
        public string erp_document_type { get; set; }

        public string warehouse_from_erp_code { get; set; }
        public string warehouse_to_erp_code { get; set; }
        public string customer_erp_code { get; set; }
        public string payer_erp_code { get; set; }
        public string department_erp_code { get; set; }
        /// <summary>
        /// Always set, unlike the nullable created date below.
        /// </summary>
        public System.DateTime closed_datetime { get; set; }
        public System.DateTime? created_datetime { get; set; }
        public string worker_erp_id { get; set; }
        public int? worker_id { get; set; }
        public string erp_order_link { get; set; }
        public System.DateTime? erp_order_link_date { get; set; }
        public string custom_field_1 { get; set; }
        /// <summary>
        /// First choice for the external order date, before created_datetime and then the current
        /// time.
        /// </summary>
        public System.DateTime? custom_field_1_date { get; set; }
        public string custom_field_2 { get; set; }
        public System.DateTime? custom_field_2_date { get; set; }
        public string contact_person { get; set; }
        public string contact_person_payer { get; set; }
        public string document_note { get; set; }
        public string document_internal_note { get; set; }
        public string delivery_method_code { get; set; }
        public string payment_method_code { get; set; }
        public int? days_for_payment { get; set; }
        public string courier_package_number { get; set; }
        public System.DateTime? inventory_date { get; set; }
        public bool data_from_actual_state { get; set; }
        public int vasco_internal_document { get; set; }
    }
}
