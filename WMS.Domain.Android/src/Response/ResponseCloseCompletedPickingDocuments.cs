using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Outcome of closing completed picking documents: ids and head numbers of the documents that
    /// closed and of those that failed.
    /// </summary>
    public class ResponseCloseCompletedPickingDocuments
    {
        public List<int> failDocumentHeadIdList;
        public List<string> failDocumentHeadList;
        public List<int> successDocumentHeadIdList;
        public List<string> successDocumentHeadList;

        /// <summary>
        /// Starts with empty lists so callers can add without a null check.
        /// </summary>
        public ResponseCloseCompletedPickingDocuments()
        {
            failDocumentHeadIdList = new List<int>();
            failDocumentHeadList = new List<string>();
            successDocumentHeadIdList = new List<int>();
            successDocumentHeadList = new List<string>();
        }
    }
}
