/*
 * Holds one document that a refund can be made from, with its ERP settings, type, status and a
 * selection flag.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Document that a refund can be made from.
    /// </summary>
    public class DocumentForRefund
    {
        public int id { get; set; }
        public bool is_selected { get; set; }
        public int id_document_erp_setting { get; set; }
        public int id_document_erp_setting_document { get; set; }
        /// <summary>
        /// Only the order setting id is nullable, so a document can have no linked order setting.
        /// </summary>
        public int? id_document_erp_setting_order { get; set; }
        public string erp_document_type { get; set; }
        public string title { get; set; }
        public int document_type_id { get; set; }
        public string description { get; set; }
        public int id_status { get; set; }
    }
}
