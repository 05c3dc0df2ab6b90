/*
 * Request to move an SSCC for a document head from a source to a destination warehouse, with
 * optional target location, document type, reverse_action, and the allow_more_than_ordered and
 * enable_add_position flags.
 */
namespace WMS.Domain.Android.Request
{
    public class RequestMoveSscc
    {
        public string sscc { get; set; }
        public int id_document_head { get; set; }
        public int? id_location_to { get; set; }
        public int id_doc_type { get; set; }
        public bool reverse_action { get; set; }
        public int id_source_warehouse { get; set; }
        public int id_destination_warehouse { get; set; }
        public bool allow_more_than_ordered { get; set; }
        public bool enable_add_position { get; set; }
    }
}
