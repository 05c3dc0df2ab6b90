/*
 * Pairs the boolval flag with a document position id.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseIssueSscc
    {
        public bool boolval;
        public int idDocumentPosition;
    }
}
