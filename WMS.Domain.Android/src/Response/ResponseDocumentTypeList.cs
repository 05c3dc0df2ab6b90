/*
 * Holds a list of ResponseDocumentType, which the constructor creates empty so the list is
 * non-null after construction.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    public class ResponseDocumentTypeList
    {
        public List<ResponseDocumentType> documentTypeList;

        public ResponseDocumentTypeList()
        {
            documentTypeList = new List<ResponseDocumentType>();
        }
    }
}
