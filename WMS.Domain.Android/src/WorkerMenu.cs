namespace WMS.Domain.Android
{
    /// <summary>
    /// One menu entry shown to a worker on the device, with its document type and counters.
    /// </summary>
    public class WorkerMenu
    {
        public int active_orders_count;
        public string erpDocumentType;
        public int files_in_waiting_room;
        public int id_document_type;
        public int? id_picking_erp_setting;
        public int id_worker_menu;
        public string title;
    }
}
