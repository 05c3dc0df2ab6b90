/*
 * Holds one signature given on a document, with the document's numbers, the signature type and the
 * signature data.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Signature given on a document.
    /// </summary>
    public class DocumentSignature
    {
        public int Id_document_head { get; set; }
        public int Id_document_signature { get; set; }
        public int Id_signature_type { get; set; }
        public string Wms_head_number { get; set; }
        public string Erp_head_number { get; set; }
        public string Signature_text { get; set; }
        public string Signature_type { get; set; }
        public DateTime? Insert_Date { get; set; }
        /// <summary>
        /// Stored as Base64 text, so the bytes must be decoded before use.
        /// </summary>
        public string Signature_data_base64 { get; set; }
    }
}
