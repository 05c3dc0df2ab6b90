/*
 * Holds one export message together with the id of the document head it belongs to.
 */
using System.Data.SqlClient;

namespace WMS.WebService.Komunikator
{
    public class DocumentExportNote
    {
        public string id_document_head;
        public string message;
    }
}
