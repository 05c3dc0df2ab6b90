using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of document heads.
    /// </summary>
    public class ResponseDocumentHeadList
    {
        public List<ResponseDocumentHead> documentHeadList = new List<ResponseDocumentHead>();
    }
}
