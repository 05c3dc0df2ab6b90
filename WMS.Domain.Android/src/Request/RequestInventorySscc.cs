/*
 * Request to book an SSCC for a document head and warehouse, with an optional location and a
 * reverse_action flag.
 */
namespace WMS.Domain.Android.Request
{
    public class RequestInventorySscc
    {
        public bool reverse_action { get; set; }
        public string sscc { get; set; }
        public int id_document_head { get; set; }
        public int id_warehouse { get; set; }
        public int? id_location { get; set; }
    }
}
