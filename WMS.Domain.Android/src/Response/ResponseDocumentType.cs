/*
 * Document type record with a numeric id, an ERP type string and a title.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseDocumentType
    {
        public int id;
        public string erp_document_type;
        public string title;
    }
}
