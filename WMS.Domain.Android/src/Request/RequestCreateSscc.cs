/*
 * Request body for creating an SSCC: the code, a document head, a list of position ids, an
 * optional location and supplier_palette_code.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Request
{   
    public class RequestCreateSscc
    {
        public string sscc { get; set; }
        public int id_document_head { get; set; }
        public List<int> id_document_position_list { get; set; }
        public int? id_location { get; set; }
        public string supplier_palette_code { get; set; }
    }
}
