using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of picking documents, with the filter that was applied.
    /// </summary>
    public class ResponsePickingDocumentList
    {
        public bool filteredByDocument;
        public bool filteredByProduct;
        public string filteredProductCode;
        public List<ResponsePickingDocument> responsePickingDocumentList = new List<ResponsePickingDocument>();
    }
}
