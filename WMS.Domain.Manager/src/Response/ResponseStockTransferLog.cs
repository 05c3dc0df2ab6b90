/*
 * Holds one stock-movement record as a plain mutable data carrier. It records the product and
 * quantity moved, the source and destination location and warehouse (each with id, name and
 * barcode), the worker, the time and a numeric movement kind. Each property reads and writes its
 * own private backing field with no checks, so values arrive unvalidated.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseStockTransferLog
    {
        private int _id;
        private int _id_product;
        private string _product_name;
        private string _product_barcode;
        private string _product_serial;
        /// <summary>
        /// Decimal keeps fractional quantities exact, free of floating-point rounding.
        /// </summary>
        private decimal _amount;
        /// <summary>
        /// The from and to sides mirror each other. Ids and display text are separate fields, so
        /// nothing here keeps a name or barcode in step with its id.
        /// </summary>
        private int _id_location_from;
        private string _location_from_name;
        private string _location_from_barcode;
        private int _id_warehouse_from;
        private string _warehouse_from_name;
        private string _warehouse_from_barcode;
        private int _id_location_to;
        private string _location_to_name;
        private string _location_to_barcode;
        private int _id_warehouse_to;
        private string _warehouse_to_name;
        private string _warehouse_to_barcode;
        private int _id_worker;
        private string _worker_name;
        private DateTime _move_date;
        /// <summary>
        /// Stored as a bare int; this class gives it no meaning or allowed range.
        /// </summary>
        private int _move_type;

        public int Id { get => _id; set => _id = value; }
        public int Id_product { get => _id_product; set => _id_product = value; }
        public string Product_name { get => _product_name; set => _product_name = value; }
        public string Product_barcode { get => _product_barcode; set => _product_barcode = value; }
        public string Product_serial { get => _product_serial; set => _product_serial = value; }
        public decimal Amount { get => _amount; set => _amount = value; }
        public int Id_location_from { get => _id_location_from; set => _id_location_from = value; }
        public string Location_from_name { get => _location_from_name; set => _location_from_name = value; }
        public string Location_from_barcode { get => _location_from_barcode; set => _location_from_barcode = value; }
        public int Id_warehouse_from { get => _id_warehouse_from; set => _id_warehouse_from = value; }
        public string Warehouse_from_name { get => _warehouse_from_name; set => _warehouse_from_name = value; }
        public string Warehouse_from_barcode { get => _warehouse_from_barcode; set => _warehouse_from_barcode = value; }
        public int Id_location_to { get => _id_location_to; set => _id_location_to = value; }
        public string Location_to_name { get => _location_to_name; set => _location_to_name = value; }
        public string Location_to_barcode { get => _location_to_barcode; set => _location_to_barcode = value; }
        public int Id_warehouse_to { get => _id_warehouse_to; set => _id_warehouse_to = value; }
        public string Warehouse_to_name { get => _warehouse_to_name; set => _warehouse_to_name = value; }
        public string Warehouse_to_barcode { get => _warehouse_to_barcode; set => _warehouse_to_barcode = value; }
        public int Id_worker { get => _id_worker; set => _id_worker = value; }
        public string Worker_name { get => _worker_name; set => _worker_name = value; }
        public DateTime Move_date { get => _move_date; set => _move_date = value; }
        public int Move_type { get => _move_type; set => _move_type = value; }

        /// <summary>
        /// The parameterless constructor lets the object be created empty and then filled property
        /// by property. Until set, ints and Amount stay 0, Move_date is DateTime.MinValue and every
        /// string is null.
        /// </summary>
        public ResponseStockTransferLog() { }
    }
}
