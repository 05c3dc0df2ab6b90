namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Link between a picking setting and an ERP document setting.
    /// </summary>
    public class ResponsePickingErpSettingLink
    {
        public string erp_document_type;
        public int id_document_erp_setting;
        public int id_document_type;
        public int id_picking_erp_setting;
        public int? output_id_document_erp_setting;
        public string title;
    }
}
