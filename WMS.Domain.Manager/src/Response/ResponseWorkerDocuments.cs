/*
 * Data holder describing a document for a worker: an optional worker id, an assigned flag, an
 * optional position number, and the ERP document id, type, title and type description. Properties
 * use lowercase names matching their fields and pass values straight through.
 */
namespace WMS.Domain.Manager.Response
{
    public class ResponseWorkerDocuments
    {
        /// <summary>
        /// Nullable, so a document with no worker keeps null rather than 0.
        /// </summary>
        private int? _id_worker;
        /// <summary>
        /// Defaults to false; it is stored separately and not derived from the worker id.
        /// </summary>
        private bool _assigned;
        private int? _document_position;
        private string _id_document_erp;
        private string _erp_document_type;
        private string _erp_document_title;
        private string _erp_document_type_description;

        public int? id_worker
        {
            get { return _id_worker; }
            set { _id_worker = value; }
        }

        public bool assigned
        {
            get { return _assigned; }
            set { _assigned = value; }
        }

        public int? document_position
        {
            get { return _document_position; }
            set { _document_position = value; }
        }

        public string id_document_erp
        {
            get { return _id_document_erp; }
            set { _id_document_erp = value; }
        }

        public string erp_document_type
        {
            get { return _erp_document_type; }
            set { _erp_document_type = value; }
        }

        public string erp_document_title
        {
            get { return _erp_document_title; }
            set { _erp_document_title = value; }
        }

        public string erp_document_type_description
        {
            get { return _erp_document_type_description; }
            set { _erp_document_type_description = value; }
        }
    }
}
