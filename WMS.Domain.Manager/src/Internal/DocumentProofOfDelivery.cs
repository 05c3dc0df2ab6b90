/*
 * Flattens one proof-of-delivery row: the route plan, the document head and an optional picking
 * head, the ERP number, and the workers who are assigned, created and closed it, each as an id
 * plus a display name, with times, the expected delivery date and time, and a delivery order.
 * Names sit beside their ids and are not kept in step with them.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class DocumentProofOfDelivery
    {
        private int _id_route_plan;
        private string _route_plan_name;
        private DateTime? _route_plan_date_time;
        private int _id_document_head;
        /// <summary>
        /// Nullable, so a row without a picking head holds null rather than 0.
        /// </summary>
        private int? _id_picking_head;
        private string _erp_number;
        private int _id_worker_assignee;
        private string _worker_assignee_name;
        private int _id_worker_create;
        private string _worker_create_name;
        private DateTime? _created_date_time;
        /// <summary>
        /// The closing worker id is nullable while the assignee and creator ids are plain integers,
        /// so those two read 0 when unset.
        /// </summary>
        private int? _id_worker_close;
        private string _worker_close_name;
        private DateTime? _closed_date_time;
        private DateTime? _expected_delivery_date;
        /// <summary>
        /// Date and time are separate nullable DateTime values; nothing here combines them or
        /// checks that they agree.
        /// </summary>
        private DateTime? _expected_delivery_time;
        /// <summary>
        /// A plain integer position with no uniqueness or ordering rule enforced.
        /// </summary>
        private int _delivery_order;

        public int Id_route_plan{ get => _id_route_plan; set => _id_route_plan = value; }
        public string Route_plan_name{ get => _route_plan_name; set => _route_plan_name = value; }
        public DateTime? Route_plan_date_time{ get => _route_plan_date_time; set => _route_plan_date_time = value; }
        public int Id_document_head{ get => _id_document_head; set => _id_document_head = value; }
        public int? Id_picking_head{ get => _id_picking_head; set => _id_picking_head = value; }
        public string Erp_number{ get => _erp_number; set => _erp_number = value; }
        public int Id_worker_assignee{ get => _id_worker_assignee; set => _id_worker_assignee = value; }
        public string Worker_assignee_name{ get => _worker_assignee_name; set => _worker_assignee_name = value; }
        public int Id_worker_create{ get => _id_worker_create; set => _id_worker_create = value; }
        public string Worker_create_name{ get => _worker_create_name; set => _worker_create_name = value; }
        public DateTime? Created_date_time{ get => _created_date_time; set => _created_date_time = value; }
        public int? Id_worker_close{ get => _id_worker_close; set => _id_worker_close = value; }
        public string Worker_close_name{ get => _worker_close_name; set => _worker_close_name = value; }
        public DateTime? Closed_date_time{ get => _closed_date_time; set => _closed_date_time = value; }
        public DateTime? Expected_delivery_date{ get => _expected_delivery_date; set => _expected_delivery_date = value; }
        public DateTime? Expected_delivery_time{ get => _expected_delivery_time; set => _expected_delivery_time = value; }
        public int Delivery_order{ get => _delivery_order; set => _delivery_order = value; }
    }
}
