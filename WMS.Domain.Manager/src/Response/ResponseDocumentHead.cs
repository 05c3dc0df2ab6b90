/*
 * Describes a document header through public fields rather than properties, unlike the sibling
 * response classes.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseDocumentHead
    {
        public int id;
        public string document_wms_head;
        public string erp_head_number;
        public string customer_name;
        /// <summary>
        /// Holds a full Customer object beside the plain customer_id and customer_name, and the
        /// three are filled separately.
        /// </summary>
        public WMS.Domain.Manager.Internal.Customer customer_receiver;
        /// <summary>
        /// Nullable ids and timestamps stay null when there is no customer, location, insert or
        /// close data, so null is distinct from the id 0.
        /// </summary>
        public int? customer_id;
        public int? location_from_id;
        public int? location_to_id;
        public string location_from_name;
        public string location_to_name;
        public int document_erp_setting_id;
        public string document_lock_user;
        public int has_positions;
        public int id_status;
        public string insertWorkerName;
        public DateTime? insertDt;
        public string closeWorkerName;
        public DateTime? closeDt;


        private string custom_field_1;
        private DateTime? custom_field_1_date;
        private string custom_field_2;
        private DateTime? custom_field_2_date;
    }
}
