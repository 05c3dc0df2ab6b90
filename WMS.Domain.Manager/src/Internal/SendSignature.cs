/*
 * Carries a signature string for one document with its head id, API client id, document type code,
 * entity code, and WMS and ERP head values.
 */
namespace WMS.Domain.Manager.Internal
{
    public class SendSignature
    {
        public int documentHeadId { get; set; }
        public string apiClientId { get; set; }
        public string documentTypeCode { get; set; }
        public string entityCode { get; set; }
        public string wmsHead { get; set; }
        public string erpHead { get; set; }
        public string signature { get; set; }
    }
}
