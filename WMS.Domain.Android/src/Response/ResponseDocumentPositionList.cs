using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of document positions.
    /// </summary>
    public class ResponseDocumentPositionList
    {
        public List<ResponseDocumentPosition> documentPositionList;
    }
}
