/*
 * Gathers the data about one picking head's delivery on a route plan: the route plan, the picking
 * head and its ERP number, the workers who were assigned to it, created it and closed it, the
 * ordering customer and a separate delivery customer, several expected delivery dates and times,
 * the stop order, the picked positions, weight, volume, analytic and custom fields, the payment
 * amount, and the statuses of the picking head and any linked document head. All fields are
 * declared together first and exposed through plain get/set properties, mostly in the same order.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class PickingProofOfDelivery
    {
        /// <summary>
        /// Fields without an access modifier are private, so only the properties below expose them.
        /// </summary>
        int _id_route_plan;
        string _route_plan_name;
        DateTime? _route_plan_date_time;
        /// <summary>
        /// The picking head, assignee, creator and customer ids are non-nullable ints, so a missing
        /// one reads as 0, whereas the closing worker id is nullable and stays null until it is
        /// set.
        /// </summary>
        int _id_picking_head;
        string _erp_number;
        int _id_worker_assignee;
        string _worker_assignee_name;
        int _id_worker_create;
        string _worker_create_name;
        /// <summary>
        /// The created and closed timestamps are both nullable, so either can be absent without a
        /// placeholder date.
        /// </summary>
        DateTime? _created_date_time;
        int? _id_worker_close;
        string _worker_close_name;
        DateTime? _closed_date_time;
        /// <summary>
        /// The ordering customer and the delivery customer are two independent sets of fields, so
        /// the delivery contact can differ from the ordering one; nothing here copies one set into
        /// the other, and only the ordering customer has a region.
        /// </summary>
        int _id_customer;
        string _customer_name;
        string _customer_phone;
        string _customer_email;
        string _customer_address;
        string _customer_city;
        string _customer_region;
        string _delivery_customer_name;
        string _delivery_customer_phone;
        string _delivery_customer_email;
        string _delivery_customer_address;
        string _delivery_customer_city;
        /// <summary>
        /// Four nullable delivery values sit side by side: the expected date, the picking head's
        /// own expected date, an expected time and an optimised expected time. None is derived from
        /// another here, so whoever builds the object must fill each one it needs.
        /// </summary>
        DateTime? _expected_delivery_date;
        DateTime? _picking_head_expected_delivery_date;
        DateTime? _expected_delivery_time;
        DateTime? _expected_delivery_time_optimized;
        /// <summary>
        /// Delivery_order is a plain int with no range check, so nothing here prevents duplicates
        /// or gaps among entries of the same route plan.
        /// </summary>
        int _delivery_order;
        /// <summary>
        /// The positions list starts as null, not empty, so readers must check for null before
        /// iterating; being a BindingList, it raises ListChanged when items are added or removed.
        /// </summary>
        System.ComponentModel.BindingList<PickingPosition> _picking_positions = null;
        /// <summary>
        /// Weight, volume and the payment amount are nullable decimals, so an unknown value is null
        /// rather than zero.
        /// </summary>
        decimal? _weight;
        decimal? _volume;
        string _analytic_code;
        string _analytic_name;
        /// <summary>
        /// The custom field dates are strings, not DateTime, so they keep whatever text was
        /// supplied and are neither parsed nor validated.
        /// </summary>
        string _custom_field_1;
        string _custom_field_1_date;
        string _custom_field_2;
        string _custom_field_2_date;
        decimal? _payment_amount;
        /// <summary>
        /// The picking head status is always present as an int, while the document head id and its
        /// status are nullable, so a picking head with no linked document head carries nulls for
        /// both.
        /// </summary>
        int _picking_head_status;
        int? _id_document_head;
        int? _document_head_status;
        DateTime? _picking_head_insert_date;

        public int Id_route_plan
        {
            get { return _id_route_plan; }
            set { _id_route_plan = value; }
        }

        public string Route_plan_name
        {
            get {return _route_plan_name;}
            set { _route_plan_name = value;}
        }

        public DateTime? Route_plan_date_time
        {
            get { return _route_plan_date_time; }
            set { _route_plan_date_time = value; }
        }

        public int Id_picking_head
        {
            get { return _id_picking_head; }
            set { _id_picking_head = value; }
        }

        public string Erp_number
        {
            get { return _erp_number; }
            set { _erp_number = value; }
        }

        public int Id_worker_assignee
        {
            get { return _id_worker_assignee; }
            set { _id_worker_assignee = value; }
        }

        public string Worker_assignee_name
        {
            get { return _worker_assignee_name; }
            set { _worker_assignee_name = value; }
        }

        public int Id_worker_create
        {
            get { return _id_worker_create; }
            set { _id_worker_create = value; }
        }

        public string Worker_create_name
        {
            get { return _worker_create_name; }
            set { _worker_create_name = value; }
        }

        public DateTime? Created_date_time
        {
            get { return _created_date_time; }
            set { _created_date_time = value; }
        }

        public int? Id_worker_close
        {
            get { return _id_worker_close; }
            set { _id_worker_close = value; }
        }
        public string Worker_close_name
        {
            get { return _worker_close_name; }
            set { _worker_close_name = value; }
        }

        public DateTime? Closed_date_time
        {
            get { return _closed_date_time; }
            set { _closed_date_time = value; }
        }

        public int Id_customer
        {
            get { return _id_customer; }
            set { _id_customer = value; }
        }

        public string Customer_name
        {
            get { return _customer_name; }
            set { _customer_name = value; }
        }

        public string Customer_phone
        {
            get { return _customer_phone; }
            set { _customer_phone = value; }
        }

        public string Customer_email
        {
            get { return _customer_email; }
            set { _customer_email = value; }
        }

        public string Customer_address
        {
            get { return _customer_address; }
            set { _customer_address = value; }
        }

        public string Customer_city
        {
            get { return _customer_city; }
            set { _customer_city = value; }
        }

        public string Delivery_customer_name
        {
            get { return _delivery_customer_name; }
            set { _delivery_customer_name = value; }
        }

        public string Delivery_customer_phone
        {
            get { return _delivery_customer_phone; }
            set { _delivery_customer_phone = value; }
        }

        public string Delivery_customer_email
        {
            get { return _delivery_customer_email; }
            set { _delivery_customer_email = value; }
        }

        public string Delivery_customer_address
        {
            get { return _delivery_customer_address; }
            set { _delivery_customer_address = value; }
        }

        public string Delivery_customer_city
        {
            get { return _delivery_customer_city; }
            set { _delivery_customer_city = value; }
        }

        public DateTime? Expected_delivery_date
        {
            get { return _expected_delivery_date; }
            set { _expected_delivery_date = value; }
        }

        public DateTime? Picking_head_expected_delivery_date
        {
            get { return _picking_head_expected_delivery_date; }
            set { _picking_head_expected_delivery_date = value; }
        }

        public DateTime? Expected_delivery_time
        {
            get { return _expected_delivery_time; }
            set { _expected_delivery_time = value; }
        }

        public DateTime? Expected_delivery_time_optimized
        {
            get { return _expected_delivery_time_optimized; }
            set { _expected_delivery_time_optimized = value; }
        }

        public int Delivery_order
        {
            get { return _delivery_order; }
            set { _delivery_order = value; }
        }
        /// <summary>
        /// The setter stores the given list reference rather than copying its items, so the caller
        /// and this object share the same list and see each other's changes.
        /// </summary>
        public System.ComponentModel.BindingList<PickingPosition> Picking_positions
        {
            get { return _picking_positions; }
            set { _picking_positions = value; }
        }
        public decimal? Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        public decimal? Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }
        public string Analytic_code
        {
            get { return _analytic_code; }
            set { _analytic_code = value; }
        }
        public string Analytic_name
        {
            get { return _analytic_name; }
            set { _analytic_name = value; }
        }
        public string Custom_field_1
        {
            get { return _custom_field_1; }
            set { _custom_field_1 = value; }
        }
        public string Custom_field_1_date
        {
            get { return _custom_field_1_date; }
            set { _custom_field_1_date = value; }
        }
        public string Custom_field_2
        {
            get { return _custom_field_2; }
            set { _custom_field_2 = value; }
        }
        public string Custom_field_2_date
        {
            get { return _custom_field_2_date; }
            set { _custom_field_2_date = value; }
        }
        public decimal? Payment_amount
        {
            get { return _payment_amount; }
            set { _payment_amount = value; }
        }

        public string Customer_region
        {
            get { return _customer_region; }
            set { _customer_region = value; }
        }

        public int Picking_head_status
        {
            get { return _picking_head_status; }
            set { _picking_head_status = value; }
        }

        public int? Id_document_head
        {
            get { return _id_document_head; }
            set { _id_document_head = value; }
        }

        public int? Document_head_status
        {
            get { return _document_head_status; }
            set { _document_head_status = value; }
        }
   
        /// <summary>
        /// The insert date is nullable like the other timestamps and independent of
        /// Created_date_time; neither is set from the other.
        /// </summary>
        public DateTime? Picking_head_insert_date
        {
          get { return _picking_head_insert_date; }
          set { _picking_head_insert_date = value; }
        }

    }
}
