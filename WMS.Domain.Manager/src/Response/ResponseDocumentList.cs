/*
 * Wraps two document lists, one of flat rows and one of head-plus-picking pairs; both start null,
 * so callers must check before iterating.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Response
{
    public class ResponseDocumentList
    {
        private List<ResponseDocument> documentList;
        private List<ResponseDocumentFull> documentFullList;

        public List<ResponseDocument> DocumentList { get => documentList; set => documentList = value; }
        public List<ResponseDocumentFull> DocumentFullList { get => documentFullList; set => documentFullList = value; }
    }
}
