/*
 * Describes one position of an order picking. It holds ERP document and position numbers, the
 * owning picking head, a Product, nullable amounts, a serial with due date, source and target
 * locations, and an optional SSCC. Product_code, Product_name, Comparison_code and
 * Product_default_barcode are read-only views into Product that return null when no product is
 * attached. Id and Id_picking_position share one field. Location data appears twice: Location_from
 * and Location_to as bare ids, and the id_/code_/name_location_* properties as separate fields,
 * with no link kept between the two sets.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class OrderPickingPosition
    {
        
        #region Stored fields
        private int _id;
        private string _erp_document_number;
        private int? _erp_position_number;
        private int _id_picking_head;
        /// <summary>
        /// May be null; the four derived properties check for that and return null instead of
        /// throwing.
        /// </summary>
        private Product _product;
        private decimal? _expected_amount;
        private string _import_code;
        private bool _allow_partial;
        private bool _confirmed;
        private string _note;
        private string _internal_note;
        private int? _location_from;
        private int? _location_to;
        /// <summary>
        /// Plain int, so it reads 0 when unset, unlike the nullable ids around it.
        /// </summary>
        private int _id_picking_position_detail;
        string serial;
        DateTime? _serial_due_date;
        /// <summary>
        /// Available, processed and ordered amounts are independent nullable decimals; no rule here
        /// relates them to each other or to the expected amount.
        /// </summary>
        decimal? available_amount;
        decimal? processed_amount;
        decimal? ordered_amount;
        int? _id_location_from;
        string _code_location_from;
        string _name_location_from;
        int? _id_location_to;
        string _code_location_to;
        string _name_location_to;
        decimal? _hard_reservation;
        int? _id_sscc;
        string _sscc_code;
        #endregion
        #region Getters/Setters
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The same value as Id, under the name PickingPosition uses; not written to JSON twice.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int Id_picking_position
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Id_picking_head
        {
            get { return _id_picking_head; }
            set { _id_picking_head = value; }
        }
        public Product Product
        {
            get { return _product; }
            set { _product = value; }
        }
        public int? Erp_position_number
        {
            get { return _erp_position_number; }
            set { _erp_position_number = value; }
        }
        public string Import_code
        {
            get { return _import_code; }
            set { _import_code = value; }
        }
        /// <summary>
        /// Has no setter and reads through Product each time. With no Product it gives null; with a
        /// Product whose code is "A1" it gives "A1". It can only change by changing Product.
        /// </summary>
        public string Product_code
        {
            get
            {
                return this.Product != null ? this.Product.code : null;
            }
        }
        public string Product_name
        {
            get
            {
                return this.Product != null ? this.Product.name : null;
            }
        }
        public string Comparison_code
        {
            get
            {
                return this.Product != null ? this.Product.comparison_code : null;
            }
        }
        public string Product_default_barcode
        {
            get
            {
                // Reads product_barcode_barcode at call time, so it follows whatever Product holds
                // now, not a value captured when Product was assigned.
                return this.Product != null ? this.Product.product_barcode_barcode : null;
            }
        }
        public bool Allow_partial
        {
            get { return _allow_partial; }
            set { _allow_partial = value; }
        }
        public bool Confirmed
        {
            get { return _confirmed; }
            set { _confirmed = value; }
        }
        public string Erp_document_number { get => _erp_document_number; set => _erp_document_number = value; }
        public string Note { get => _note; set => _note = value; }
        public string Internal_note { get => _internal_note; set => _internal_note = value; }
        /// <summary>
        /// These bare ids are separate from id_location_from and id_location_to below; setting one
        /// pair leaves the other untouched.
        /// </summary>
        public int? Location_from { get => _location_from; set => _location_from = value; }
        public int? Location_to { get => _location_to; set => _location_to = value; }
        public int Id_picking_position_detail
        {
            get { return _id_picking_position_detail; }
            set { _id_picking_position_detail = value; }
        }
        /// <summary>
        /// Nullable, so null is distinct from 0. C# lifted arithmetic on these amounts yields null
        /// if either operand is null.
        /// </summary>
        public decimal? Expected_amount
        {
            get { return _expected_amount; }
            set { _expected_amount = value; }
        }
        public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }
        public DateTime? Serial_due_date
        {
            get { return _serial_due_date; }
            set { _serial_due_date = value; }
        }
        public decimal? Available_amount
        {
            get { return available_amount; }
            set { available_amount = value; }
        }
        public decimal? Processed_amount
        {
            get { return processed_amount; }
            set { processed_amount = value; }
        }
        public decimal? Ordered_amount
        {
            get { return ordered_amount; }
            set { ordered_amount = value; }
        }

        public int? id_location_from { get => _id_location_from; set => _id_location_from = value; }
        public string code_location_from { get => _code_location_from; set => _code_location_from = value; }
        public string name_location_from { get => _name_location_from; set => _name_location_from = value; }
        public int? id_location_to { get => _id_location_to; set => _id_location_to = value; }
        public string code_location_to { get => _code_location_to; set => _code_location_to = value; }
        public string name_location_to { get => _name_location_to; set => _name_location_to = value; }
        /// <summary>
        /// Nullable decimal like the other amounts; no check keeps it within Available_amount or
        /// Ordered_amount.
        /// </summary>
        public decimal? hard_reservation { get => _hard_reservation; set => _hard_reservation = value; }
        /// <summary>
        /// id_sscc and sscc_code are set independently; nothing keeps the code matching the id.
        /// </summary>
        public int? id_sscc { get => _id_sscc; set => _id_sscc = value; }
        public string sscc_code { get => _sscc_code; set => _sscc_code = value; }
        #endregion


    }

}
