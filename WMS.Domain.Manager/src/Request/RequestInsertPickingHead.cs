namespace WMS.Domain.Manager.Request
{
    /// <summary>
    /// Request to create a picking head.
    /// </summary>
    public class RequestInsertPickingHead
    {
        public int Id_worker { get; set; }
        public int Id_document_erp_setting { get; set; }
    }
}
