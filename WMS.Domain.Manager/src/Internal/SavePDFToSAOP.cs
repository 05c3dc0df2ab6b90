/*
 * Carries a PDF for one document, along with a document head id, a route plan id, an API client
 * id, WMS and ERP head values, a document type code, an entity type and an entity code. The PDF is
 * held as a string, so binary content has to be encoded as text before it is assigned.
 */
namespace WMS.Domain.Manager.Internal
{
    public class SavePDFToSAOP
    {
        private int _documentHeadId;
        public int documentHeadId { get => _documentHeadId; set => _documentHeadId = value; }

        private int _idRoutePlan;
        public int idRoutePlan { get => _idRoutePlan; set => _idRoutePlan = value; }
        private string _apiClientId;
        public string apiClientId { get => _apiClientId; set => _apiClientId = value; }

        private string _wmsHead;
        public string wmsHead { get => _wmsHead; set => _wmsHead = value; }

        private string _erpHead;
        public string erpHead { get => _erpHead; set => _erpHead = value; }

        private string _pdf;
        public string pdf { get => _pdf; set => _pdf = value; }

        private string _documentTypeCode;
        public string documentTypeCode { get => _documentTypeCode; set => _documentTypeCode = value; }

        private string _entityType;
        public string entityType { get => _entityType; set => _entityType = value; }

        private string _entityCode;
        public string entityCode { get => _entityCode; set => _entityCode = value; }
    }
}
