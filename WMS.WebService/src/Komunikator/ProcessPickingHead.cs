/*
 * Data holder linking a document head to its picking head, with the ERP numbers, document types
 * and settings key that go with them.
 */
namespace WMS.WebService.Komunikator
{
    public class ProcessPickingHead
    {
        public int id_document_head;
        public int id_picking_head;
        public string erp_picking_number;
        public string erp_head_number;
        public int wms_document_type;
        public bool is_picking_linked_in_wms;
        public int id_document_erp_setting;
        public int vasco_internal_document;
        public string erp_document_type;
    }
}
