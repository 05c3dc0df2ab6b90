/*
 * Request to issue an SSCC against a document head, with optional picking position and target
 * location, a document type, reverse_action, and the allow_more_than_ordered and
 * enable_add_position flags.
 */
namespace WMS.Domain.Android.Request
{
    public class RequestIssueSscc
    {
        public bool reverse_action { get; set; }
        public string sscc { get; set; }
        public int id_document_head { get; set; }
        public int? id_picking_position { get; set; }
        public int? id_location_to { get; set; }
        public int id_doc_type { get; set; }
        public bool allow_more_than_ordered { get; set; }
        public bool enable_add_position { get; set; }
    }
}
