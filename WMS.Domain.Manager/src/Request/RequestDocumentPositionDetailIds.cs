/*
 * Request payload pairing a worker with document position detail ids and an optional head id.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Request
{
    public class RequestDocumentPositionDetailIds
    {
        public int id_worker;

        public int? id_document_head;

        public List<int> documentPositionDetailIds;
    }
}
