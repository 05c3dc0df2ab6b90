/*
 * Flattens a document header, its customer and its source and target locations into one row of
 * text values plus the header id. Each property only stores and returns its field, so string
 * members stay null and Document_head_id reads 0 until assigned.
 */
namespace WMS.Domain.Manager.Response
{
    public class ResponseDocument
    {
        private int _document_head_id;
        private string _document_wms_head_number;
        private string _customer_erp_code;
        private string _customer_name;
        private string _customer_address;
        private string _customer_city;
        /// <summary>
        /// Each location side is kept only as a code and a name; no location id is held, so a
        /// caller needing the location record has to find it from the code.
        /// </summary>
        private string _location_from_code;
        private string _location_from_name;
        private string _location_to_code;
        private string _location_to_name;

        public string Document_wms_head_number { get => _document_wms_head_number; set => _document_wms_head_number = value; }
        public string Customer_erp_code { get => _customer_erp_code; set => _customer_erp_code = value; }
        public string Customer_name { get => _customer_name; set => _customer_name = value; }
        public string Customer_address { get => _customer_address; set => _customer_address = value; }
        public string Customer_city { get => _customer_city; set => _customer_city = value; }
        /// <summary>
        /// Declared after the customer properties but backed by _document_head_id; property order
        /// here does not change which field each one stores.
        /// </summary>
        public int Document_head_id { get => _document_head_id; set => _document_head_id = value; }
        public string Location_from_code { get => _location_from_code; set => _location_from_code = value; }
        public string Location_from_name { get => _location_from_name; set => _location_from_name = value; }
        public string Location_to_code { get => _location_to_code; set => _location_to_code = value; }
        public string Location_to_name { get => _location_to_name; set => _location_to_name = value; }
    }
}
