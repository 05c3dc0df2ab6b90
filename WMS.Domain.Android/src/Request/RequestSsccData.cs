/*
 * Describes one SSCC entry with its code, status, document position and detail, product, amounts,
 * serial or lot, location and stock list. Apart from the auto-property
 * Id_document_position_detail_original, every value sits in a private field behind a plain get/set
 * property with no checks. Value-type members start at 0 or false and reference members at null.
 * An unset value therefore looks the same as a real 0 or false, except for the nullable
 * Insert_date, Id_document_position_detail_original and Product_serial_id.
 */
using System;
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Request
{
    public class RequestSsccData
    {
       

        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _code;

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Nullable, so an entry without an insert time stays null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _insert_date;

        public DateTime? Insert_date
        {
            get { return _insert_date; }
            set { _insert_date = value; }
        }

        private int _id_status;

        public int Id_status
        {
            get { return _id_status; }
            set { _id_status = value; }
        }

      
        private bool editable;

        public bool Editable
        {
            get { return editable; }
            set { editable = value; }
        }
        private bool breakdown;

        public bool Breakdown
        {
            get { return breakdown; }
            set { breakdown = value; }
        }
        private int _id_document_position_detail;

        public int Id_document_position_detail
        {
            get { return _id_document_position_detail; }
            set { _id_document_position_detail = value; }
        }

        private int _id_document_position;

        public int Id_document_position
        {
            get { return _id_document_position; }
            set { _id_document_position = value; }
        }

        /// <summary>
        /// Amount and Detail_amount are separate decimals; nothing in this class keeps them in
        /// step.
        /// </summary>
        private decimal _amount;

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private decimal _detail_amount;

        public decimal Detail_amount
        {
            get { return _detail_amount; }
            set { _detail_amount = value; }
        }

        private int _id_product;

        public int Id_product
        {
            get { return _id_product; }
            set { _id_product = value; }
        }
        private string _serial_or_lot;

        public string Serial_or_lot
        {
            get { return _serial_or_lot; }
            set { _serial_or_lot = value; }
        }

         private int _id_location;

        public int Id_location
        {
            get { return _id_location; }
            set { _id_location = value; }
        }

        /// <summary>
        /// Starts as null, not an empty list, so callers must check or assign it before adding
        /// stock.
        /// </summary>
        private List<Stock> _stockList;

        public List<Stock> StockList
        {
            get { return _stockList; }
            set { _stockList = value; }
        }

        /// <summary>
        /// Nullable, so null marks an entry with no original detail id, unlike the int
        /// Id_document_position_detail above, which defaults to 0.
        /// </summary>
        public int? Id_document_position_detail_original { get; set; }
        private int _product_type_id;
        public int Product_type_id
        {
            get { return _product_type_id; }
            set { _product_type_id = value; }
        }
        
        /// <summary>
        /// The explicit null matches the default for int?, so an unset serial id reads as null
        /// rather than 0.
        /// </summary>
        private int? _product_serial_id = null;
        
        public int? Product_serial_id
        {
            get { return _product_serial_id ; }
            set { _product_serial_id = value; }
        }

    }
}
