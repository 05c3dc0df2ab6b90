/*
 * Request bodies for document heads. RequestDocumentHead carries the fields for one head, from
 * worker and ERP setting ids to customer, locations, custom fields, production, route and picking
 * links. RequestDocumentHeadList carries only the worker and ERP setting ids. Nullable ints mark
 * optional references that may be null, while plain ints are sent as 0 when unset, and custom
 * field and route dates travel as strings whose format the sender decides.
 */
using System;
namespace WMS.Domain.Android.Request
{
    public class RequestDocumentHead
    {
        public int document_head_id;
        public int worker_id;
        public int document_erp_setting_id;
        public int document_type_id;
        public Nullable<int> customer_id;
        public Nullable<int> customer_payer_id; // Id plačnika
        public Nullable<int> customer_department_id; // Id partnerjevega oddelka
        public Nullable<int> id_location_from;
        public Nullable<int> id_location_to;
        public string custom_field_1;
        public string custom_field_1_date;
        public string custom_field_2;
        public string custom_field_2_date;

        public Nullable<int> production_document_head_id;
        public Nullable<int> production_type;
        public Nullable<int> is_production_document;

        public int truck_id;
        public int delivery_worker_id;

        public string route_name;
        public string route_date;

        public Nullable<int> picking_head_id;

        public string metakocka_document_id;

        public Nullable<int> erp_color;

        public Nullable<int> vasco_internal_document;
    }

    public class RequestDocumentHeadList
    {
        public int worker_id;
        public int document_erp_setting_id;
    }
}
