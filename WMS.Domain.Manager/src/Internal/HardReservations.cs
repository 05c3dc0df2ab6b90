/*
 * Flattens one reservation line: picking head and erp_head fields, the customer and source
 * location, payment and delivery details, an ERP position number, several amounts, and product
 * data such as code, pack sizes, name, description and a fragile value, plus location and customer
 * names. Each member is a plain get and set with no checks, so the object holds whatever a reader
 * fills in, and values from different sources are not checked against each other.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class HardReservations
    {
        private int _id_picking_head;
        private string _erp_head;
        private int? _id_location_from;
        private int? _id_customer;
        /// <summary>
        /// Decimal and nullable, unlike the integer amounts below, so a missing reservation stays
        /// null and fractional values survive.
        /// </summary>
        private decimal? _hard_reservation;
        /// <summary>
        /// Both dates are non-nullable, so an unassigned one reads DateTime.MinValue rather than
        /// null; check for that before display or comparison.
        /// </summary>
        private DateTime _erp_insert_date;
        private DateTime _insert_date;
        private int? _days_for_payment;
        private string _note;
        private string _internal_note;
        private string _contact_person;
        private string _contact_person_payer;
        private DateTime? _expected_delivery_date;
        private decimal? _payment_sum_amount;
        private int _erp_position_number;
        /// <summary>
        /// The four amounts are nullable integers, so null marks a missing value distinct from 0,
        /// and fractional quantities cannot be held.
        /// </summary>
        private int? _expected_amount;
        private int? _available_amount;
        private int? _processed_amount;
        private int? _ordered_amount;
        private string _code;
        /// <summary>
        /// Pack sizes are plain integers that read 0 when unset, so an integer division by either
        /// one throws on an unset value.
        /// </summary>
        private int _amount_in_pack;
        private int _amount_in_pack_2;
        private string _name;
        private string _description;
        /// <summary>
        /// An integer rather than a bool, so it can hold values other than 0 and 1; no mapping of
        /// those values is defined here.
        /// </summary>
        private int _fragile;
        private string _supplier_erp_code;
        private string _location_name;
        private string _customer_name;

        public int Id_picking_head { get => _id_picking_head; set => _id_picking_head = value; }
        public string Erp_head { get => _erp_head; set => _erp_head = value; }
        public int? Id_location_from { get => _id_location_from; set => _id_location_from = value; }
        public int? Id_customer { get => _id_customer; set => _id_customer = value; }
        public decimal? Hard_reservation { get => _hard_reservation; set => _hard_reservation = value; }
        public DateTime Erp_insert_date { get => _erp_insert_date; set => _erp_insert_date = value; }
        public DateTime Insert_date { get => _insert_date; set => _insert_date = value; }
        public int? Days_for_payment { get => _days_for_payment; set => _days_for_payment = value; }
        public string Note { get => _note; set => _note = value; }
        public string Internal_note { get => _internal_note; set => _internal_note = value; }
        public string Contact_person { get => _contact_person; set => _contact_person = value; }
        public string Contact_person_payer { get => _contact_person_payer; set => _contact_person_payer = value; }
        public DateTime? Expected_delivery_date { get => _expected_delivery_date; set => _expected_delivery_date = value; }
        public decimal? Payment_sum_amount { get => _payment_sum_amount; set => _payment_sum_amount = value; }
        public int Erp_position_number { get => _erp_position_number; set => _erp_position_number = value; }
        public int? Expected_amount { get => _expected_amount; set => _expected_amount = value; }
        public int? Available_amount { get => _available_amount; set => _available_amount = value; }
        public int? Processed_amount { get => _processed_amount; set => _processed_amount = value; }
        public int? Ordered_amount { get => _ordered_amount; set => _ordered_amount = value; }
        public string Code { get => _code; set => _code = value; }
        public int Amount_in_pack { get => _amount_in_pack; set => _amount_in_pack = value; }
        public int Amount_in_pack_2 { get => _amount_in_pack_2; set => _amount_in_pack_2 = value; }
        public string Name { get => _name; set => _name = value; }
        public string Description { get => _description; set => _description = value; }
        public int Fragile { get => _fragile; set => _fragile = value; }
        public string Supplier_erp_code { get => _supplier_erp_code; set => _supplier_erp_code = value; }
        public string Location_name { get => _location_name; set => _location_name = value; }
        public string Customer_name { get => _customer_name; set => _customer_name = value; }
    }
}
