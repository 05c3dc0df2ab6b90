namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Link between a document head and a picking head.
    /// </summary>
    public class DocumentPickingLink
    {
        public int Erp_setting_id { get; set; }
        public int Head_id { get; set; }
        public int Type_id { get; set; }
        public string Erp_document_number { get; set; }
        public string Wms_document_number { get; set; }
        public string Creation_date { get; set; }
        public string Last_change_date { get; set; }
    }
}
