/*
 * Carries a received status for one document: its head id, WMS and ERP head values and an integer
 * WMS document type. These are the same keys SavePDFToVasco uses, but without the PDF.
 */
using System.Data.SqlClient;

namespace WMS.Domain.Manager.Internal
{
    public class SendStatusReceived
    {
        private int _documentHeadId;
        public int documentHeadId { get => _documentHeadId; set => _documentHeadId = value; }

        private string _wmsHead;
        public string wmsHead { get => _wmsHead; set => _wmsHead = value; }

        private string _erpHead;
        public string erpHead { get => _erpHead; set => _erpHead = value; }

        private int _wmsDocumentType;
        public int wmsDocumentType { get => _wmsDocumentType; set => _wmsDocumentType = value; }
    }
}
