namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Link of a picking document setting to its output document setting.
    /// </summary>
    public class PickingErpSettingLink
    {
        public int id_document_erp_setting { get; set; }
        public bool linked { get; set; }
        public int id_document_type { get; set; }
        public int? output_id_document_erp_setting { get; set; }
        public int id_picking_erp_setting { get; set; }
        public string erp_document_type { get; set; }
        public string title { get; set; }
    }
}
