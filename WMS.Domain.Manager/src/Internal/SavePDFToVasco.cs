/*
 * Carries a PDF for one document with its head id, WMS and ERP head values and an integer WMS
 * document type. Unlike SavePDFToSAOP it has no route plan, client or entity fields, and its PDF
 * is also a string.
 */
namespace WMS.Domain.Manager.Internal
{
    public class SavePDFToVasco
    {
        private int _documentHeadId;
        public int documentHeadId { get => _documentHeadId; set => _documentHeadId = value; }

        private string _wmsHead;
        public string wmsHead { get => _wmsHead; set => _wmsHead = value; }

        private string _erpHead;
        public string erpHead { get => _erpHead; set => _erpHead = value; }

        private string _pdf;
        public string pdf { get => _pdf; set => _pdf = value; }

        private int _wmsDocumentType;
        public int wmsDocumentType { get => _wmsDocumentType; set => _wmsDocumentType = value; }
    }
}
