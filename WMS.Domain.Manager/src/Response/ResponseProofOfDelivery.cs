/*
 * Collects proof-of-delivery data for one document on a route plan: the document's ERP and WMS
 * numbers, the assigned, creating and closing workers, the receiver's name and signature, delivery
 * time and GPS position, package counts, and customer and contact details. Every property is a
 * direct getter and setter on its own field, so the class holds values and computes nothing.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseProofOfDelivery
    {
        private int _id_route_plan;
        private string _route_plan_name;
        private DateTime? _route_plan_date_time;
        private int _id_document_head;
        private string _erp_number;
        private string _wms_number;
        /// <summary>
        /// Assignee and creator ids are non-nullable ints that read 0 when unset, while the closing
        /// worker id below is nullable so it can stay null.
        /// </summary>
        private int _id_worker_assignee;
        private string _worker_assignee_name;
        private int _id_worker_create;
        private string _worker_create_name;
        /// <summary>
        /// Creation time is non-nullable and defaults to DateTime.MinValue; the route plan, close
        /// and delivery times are nullable and stay null until set.
        /// </summary>
        private DateTime _created_date_time;
        private int? _id_worker_close;
        private string _worker_close_name;
        private DateTime? _closed_date_time;
        private string _receiver_name;
        /// <summary>
        /// The signature is held as a string, so any image data has to be encoded as text before it
        /// is stored here.
        /// </summary>
        private string _receiver_signature;
        private DateTime? _delivered_date_time;
        /// <summary>
        /// GPS coordinates are strings, not numbers, so they are kept exactly as received and any
        /// numeric use needs parsing first.
        /// </summary>
        private string _gps_latitude;
        private string _gps_longitude;
        private string _delivery_note;
        /// <summary>
        /// A plain int code; an unset value reads 0.
        /// </summary>
        private int _signature_status;

        /// <summary>
        /// Package counts and the courier number are strings, so a count such as 3 arrives as the
        /// text "3" and comparing confirmed against total packages needs parsing first.
        /// </summary>
        private string _number_of_packages;
        private string _number_of_confirmed_packages;
        private string _courier_package_number;

        private int _id_customer;

        private string _customer_name;

        /// <summary>
        /// Contact name and email are free text with no format check.
        /// </summary>
        private string _contact_name;
        private string _contact_email;

        public int Id_route_plan { get => _id_route_plan; set => _id_route_plan = value; }
        public string Route_plan_name { get => _route_plan_name; set => _route_plan_name = value; }
        public DateTime? Route_plan_date_time { get => _route_plan_date_time; set => _route_plan_date_time = value; }
        public int Id_document_head { get => _id_document_head; set => _id_document_head = value; }
        public string Erp_number { get => _erp_number; set => _erp_number = value; }
        public string Wms_number { get => _wms_number; set => _wms_number = value; }
        public int Id_worker_assignee { get => _id_worker_assignee; set => _id_worker_assignee = value; }
        public string Worker_assignee_name { get => _worker_assignee_name; set => _worker_assignee_name = value; }
        public int Id_worker_create { get => _id_worker_create; set => _id_worker_create = value; }
        public string Worker_create_name { get => _worker_create_name; set => _worker_create_name = value; }
        public DateTime Created_date_time { get => _created_date_time; set => _created_date_time = value; }
        public int? Id_worker_close { get => _id_worker_close; set => _id_worker_close = value; }
        public string Worker_close_name { get => _worker_close_name; set => _worker_close_name = value; }
        public DateTime? Closed_date_time { get => _closed_date_time; set => _closed_date_time = value; }
        public string Receiver_name { get => _receiver_name; set => _receiver_name = value; }
        public string Receiver_signature { get => _receiver_signature; set => _receiver_signature = value; }
        public DateTime? Delivered_date_time { get => _delivered_date_time; set => _delivered_date_time = value; }
        public string Gps_latitude { get => _gps_latitude; set => _gps_latitude = value; }
        public string Gps_longitude { get => _gps_longitude; set => _gps_longitude = value; }
        public string Delivery_note { get => _delivery_note; set => _delivery_note = value; }
        public int Signature_status { get => _signature_status; set => _signature_status = value; }
        public string Number_of_packages { get => _number_of_packages; set => _number_of_packages = value; }
        public string Number_of_confirmed_packages { get => _number_of_confirmed_packages; set => _number_of_confirmed_packages = value; }
        public string Courier_package_number { get => _courier_package_number; set => _courier_package_number = value; }
        public int Id_customer { get => _id_customer; set => _id_customer = value; }
        public string Customer_name { get => _customer_name; set => _customer_name = value; }
        public string Contact_name { get => _contact_name; set => _contact_name = value; }
        public string Contact_email { get => _contact_email; set => _contact_email = value; }
    }
}
