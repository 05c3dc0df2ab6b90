/*
 * Records one label print job. It holds the printer, optional document head, picking head and
 * product ids, and the product name, code, barcode and serial as text. It also holds a serial due
 * date, the amount in pack, the number of labels, a printed flag, the print time and the worker.
 * The product text values sit beside id_product with nothing here keeping them in step with it.
 * All properties are lower-case pass-throughs to private fields.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class PrintingHistory
    {
        #region Stored fields
        private int _id;
        private int _id_printer;
        private string _printer_name;
        /// <summary>
        /// Nullable ids, so a record need not point at a document head, picking head or product;
        /// null is kept distinct from 0.
        /// </summary>
        private int? _id_document_head;
        private int? _id_picking_head;
        private string _erp_head;
        private int? _id_product;
        private string _product_name;
        private string _product_code;
        private string _product_barcode;
        private string _product_serial;
        private DateTime? _serial_due_date;
        /// <summary>
        /// Nullable, so a missing pack amount stays null rather than reading 0.
        /// </summary>
        private decimal? _amount_in_pack;
        /// <summary>
        /// Plain int with no lower bound; 0 or negative label counts are accepted.
        /// </summary>
        private int _label_amount;
        /// <summary>
        /// An int rather than a bool, with no range enforced, so it is not limited to 0 and 1.
        /// </summary>
        private int _is_printed;
        /// <summary>
        /// Not nullable, so an unset print time reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _printed_date_time;
        private int _id_worker;
        private string _worker_name;
        #endregion
        #region Getters/Setters
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int id_printer
        {
            get { return _id_printer; }
            set { _id_printer = value; }
        }
        public string printer_name
        {
            get { return _printer_name; }
            set { _printer_name = value; }
        }
        public int? id_document_head
        {
            get { return _id_document_head; }
            set { _id_document_head = value; }
        }
        public int? id_picking_head
        {
            get { return _id_picking_head; }
            set { _id_picking_head = value; }
        }
        public string erp_head
        {
            get { return _erp_head; }
            set { _erp_head = value; }
        }
        public int? id_product
        {
            get { return _id_product; }
            set { _id_product = value; }
        }
        public string product_name
        {
            get { return _product_name; }
            set { _product_name = value; }
        }
        public string product_code
        {
            get { return _product_code; }
            set { _product_code = value; }
        }
        public string product_barcode
        {
            get { return _product_barcode; }
            set { _product_barcode = value; }
        }
        public string product_serial
        {
            get { return _product_serial; }
            set { _product_serial = value; }
        }
        public DateTime? serial_due_date
        {
            get { return _serial_due_date; }
            set { _serial_due_date = value; }
        }
        public decimal? amount_in_pack
        {
            get { return _amount_in_pack; }
            set { _amount_in_pack = value; }
        }
        public int label_amount
        {
            get { return _label_amount; }
            set { _label_amount = value; }
        }
        public int is_printed
        {
            get { return _is_printed; }
            set { _is_printed = value; }
        }
        public DateTime printed_date_time
        {
            get { return _printed_date_time; }
            set { _printed_date_time = value; }
        }
        public int id_worker
        {
            get { return _id_worker; }
            set { _id_worker = value; }
        }
        public string worker_name
        {
            get { return _worker_name; }
            set { _worker_name = value; }
        }
        #endregion

    }
}
