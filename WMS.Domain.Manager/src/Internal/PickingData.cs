/*
 * Describes one product line for picking: the product's id, code, name and type, an optional
 * serial with its due date, the expected amount, and the source and target warehouses by both id
 * and code. It also carries a bookkeeping type id, a status id, and a public and an internal note.
 * Properties only read and write their backing fields, with no checks between them.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class PickingData
    {
        private int _product_id;
        public int Product_id
        {
            get { return _product_id; }
            set { _product_id = value; }
        }

        private string _product_code;
        public string Product_code
        {
            get { return _product_code; }
            set { _product_code = value; }
        }

        private string _product_name;
        public string Product_name
        {
            get { return _product_name; }
            set { _product_name = value; }
        }

        private string _product_serial;
        public string Product_serial
        {
            get { return _product_serial; }
            set { _product_serial = value; }
        }

        /// <summary>
        /// The due date is nullable and independent of Product_serial, so a serial can be present
        /// without a date and neither value is checked against the other.
        /// </summary>
        private DateTime? _serial_due_date;
        public DateTime? Serial_due_date
        {
            get { return _serial_due_date; }
            set { _serial_due_date = value; }
        }

        /// <summary>
        /// A null expected amount is distinct from zero, so code reading it must decide how to
        /// treat a missing value instead of assuming 0.
        /// </summary>
        private decimal? _expected_amount;
        public decimal? Expected_amount
        {
            get { return _expected_amount; }
            set { _expected_amount = value; }
        }

        /// <summary>
        /// Each warehouse is kept both as a nullable id and as a code string; the two are set
        /// separately and nothing here keeps them consistent.
        /// </summary>
        private int? _id_warehouse_from;
        public int? Id_warehouse_from
        {
            get { return _id_warehouse_from; }
            set { _id_warehouse_from = value; }
        }

        private string _code_warehouse_from;
        public string Code_warehouse_from
        {
            get { return _code_warehouse_from; }
            set { _code_warehouse_from = value; }
        }

        private int? _id_warehouse_to;
        public int? Id_warehouse_to
        {
            get { return _id_warehouse_to; }
            set { _id_warehouse_to = value; }
        }

        private string _code_warehouse_to;
        public string Code_warehouse_to
        {
            get { return _code_warehouse_to; }
            set { _code_warehouse_to = value; }
        }

        private int _product_type_id;
        public int Product_type_id
        {
            get { return _product_type_id; }
            set { _product_type_id = value; }
        }

        private int _id_bookkeeping_type;
        public int Id_bookkeeping_type
        {
            get { return _id_bookkeeping_type; }
            set { _id_bookkeeping_type = value; }
        }

        private string _note;

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        private string _internal_note;

        public string Internal_note
        {
            get { return _internal_note; }
            set { _internal_note = value; }
        }
        private int _id_status;

        public int Id_status
        {
            get { return _id_status; }
            set { _id_status = value; }
        }
    }
}
