using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Data for adding a document: customer and locations to preset, which of them are required,
    /// and the custom fields.
    /// </summary>
    public class ResponseDocumentAddInfo
    {
        public List<CustomField> custom_field_list;
        public string customer_address;
        public string customer_code;
        public int? customer_id;
        public string customer_name;
        public string customer_postal_code;
        public string customer_postal_code_city;
        public bool customer_required;
        public bool department_required;
        public int document_erp_setting_id;
        public int document_type_id;
        public string location_from_code;
        public int? location_from_id;
        public string location_from_name;
        public bool location_from_required;
        public string location_to_code;
        public int? location_to_id;
        public string location_to_name;
        public bool location_to_required;
    }
}
