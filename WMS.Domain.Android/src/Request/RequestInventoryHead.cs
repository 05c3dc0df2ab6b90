/*
 * Request for an inventory head: worker, ERP setting, optional department and location, and
 * whether to prefill the document.
 */
using System;

namespace WMS.Domain.Android.Request
{
    public class RequestInventoryHead
    {
        public int document_head_id;
        public int worker_id;
        public int document_erp_setting_id;
        public Nullable<int> customer_department_id;
        public Nullable<int> id_location;
        public bool prefill_document;
    }
}
