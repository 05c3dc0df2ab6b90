/*
 * Holds the input for one new line, to be added either to a document or to a picking order as set
 * by the Use_document flag. The line names a product and a location, each by name and by code or
 * barcode, and carries an amount and an optional serial with its due date.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class CreateNewDocumentOrPickingOrder
    {
        private bool _use_document;

        public bool Use_document
        {
            get { return _use_document; }
            set { _use_document = value; }
        }
        private string _product_name;

        public string Product_name
        {
            get { return _product_name; }
            set { _product_name = value; }
        }
        private string _product_code;

        public string Product_code
        {
            get { return _product_code; }
            set { _product_code = value; }
        }
        private string _location_name;

        public string Location_name
        {
            get { return _location_name; }
            set { _location_name = value; }
        }
        private string _location_barcode;

        public string Location_barcode
        {
            get { return _location_barcode; }
            set { _location_barcode = value; }
        }
        /// <summary>
        /// Decimal, so fractional amounts are kept exactly; it is 0 on a new instance.
        /// </summary>
        private decimal _amount;

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private string _serial;

        public string Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }
        /// <summary>
        /// Nullable, so null means no due date was given, which differs from any real date.
        /// </summary>
        private DateTime? _serial_due_date;

        public DateTime? Serial_due_date
        {
            get { return _serial_due_date; }
            set { _serial_due_date = value; }
        }




        public CreateNewDocumentOrPickingOrder()
        {

        }
    }
}
