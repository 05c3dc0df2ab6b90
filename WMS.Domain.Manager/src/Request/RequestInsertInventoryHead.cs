/*
 * Carries a request to create an inventory head: worker and ERP setting ids, full and
 * multi-warehouse flags, and optional customer-supplier, category, department and location ids;
 * LocationsList uses ResponseLocationGroup from the Response namespace, hence that using.
 */
using System.Collections.Generic;
using WMS.Domain.Manager.Response;

namespace WMS.Domain.Manager.Request
{
    /// <summary>
    /// Request to create an inventory head.
    /// </summary>
    public class RequestInsertInventoryHead
    {
        public int Id_worker { get; set; }
        public int Id_document_erp_setting { get; set; }
        public bool Is_full_inventory { get; set; }
        public int? Id_customer_supplier { get; set; }
        public bool Is_multiple_warehouse_inventory { get; set; }
        public List<ResponseLocationGroup> LocationsList { get; set; }
        public int? Id_category1 { get; set; }
        public int? Id_category2 { get; set; }
        public int? Id_department { get; set; }
        public int? Id_location { get; set; }
    }
}
