using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Output document setting offered for a picking document setting.
    /// </summary>
    public class PickingOutputLink
    {


        // Field names, for grid columns and lookups bound to PickingOutputLink and PickingErpSettingLink.
        public const string ERP_SETTING_ID = "erp_setting_id";
        public const string ERP_DOCUMENT_TYPE = "erp_document_type";
        public const string TITLE = "title";
        public const string OUTPUT_ID_DOCUMENT_ERP_SETTING = "output_id_document_erp_setting";
        public const string LINKED = "linked";

        public int erp_setting_id { get; set; }
        public string erp_document_type { get; set; }
        public string title { get; set; }

        /// <summary>
        /// One output link per document setting; an empty list for null.
        /// </summary>
        public static List<PickingOutputLink> getList(List<Document> documents)
        {
            List<PickingOutputLink> list = new List<PickingOutputLink>();
            if (documents != null)
            {
                foreach (Document document in documents)
                {
                    list.Add(new PickingOutputLink
                    {
                        erp_setting_id = document.erp_setting_id,
                        erp_document_type = document.erp_document_type,
                        title = document.title
                    });
                }
            }
            return list;
        }
    }
}
