/*
 * Request for a picking head: worker, ERP setting and document type, with optional customer,
 * payer, department and location ids.
 */
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Request
{
    public class RequestPickingHead
    {
        public int worker_id;
        public int document_erp_setting_id;
        public int document_type_id;
        public int? customer_id;
        public int? customer_payer_id;
        public int? customer_department_id;

        public int? id_location_from;
        public int? id_location_to;
    }
}
