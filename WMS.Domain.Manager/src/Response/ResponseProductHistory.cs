/*
 * Flat row for a product's history: the head it came from (document, inventory or location move),
 * WMS and ERP numbers, customer receiver and payer, header locations, insert and close audit data,
 * position and detail ids, product and serial data, stock locations on the from and to side with
 * their warehouses, and export flags. The private fields hold the values and the public properties
 * read and write them with no checks or derived values, so any combination of nulls a data source
 * supplies is kept as given.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseProductHistory
    {
        #region Private properties

        /// <summary>
        /// The three head ids are nullable, so a row can leave any of them unset; nothing here
        /// makes them exclusive.
        /// </summary>
        private Nullable<int> _document_head_id;

        private Nullable<int> _inventory_head_id;
        private Nullable<int> _location_move_id;

        /// <summary>
        /// WMS and ERP numbers are separate strings; neither is derived from the other.
        /// </summary>
        private string _wms_head_number;

        private string _erp_head_number;

        private string _document_erp_title;

        /// <summary>
        /// Plain int ids default to 0 when a row does not set them, unlike the nullable ids, which
        /// stay null.
        /// </summary>
        private int _document_erp_setting_id;

        private int _document_type_id;

        private int _document_head_id_status;

        /// <summary>
        /// The receiver id is a plain int while the payer id is nullable, so a missing payer reads
        /// as null but a missing receiver reads as 0.
        /// </summary>
        private int _document_head_id_customer;
        private string _customer_receiver_name;
        private string _customer_receiver_erp_code;
        private Nullable<int> _customer_payer_id;
        private string _customer_payer_name;
        private string _customer_payer_erp_code;

        /// <summary>
        /// Header-level from and to locations come as name, code and nullable id; they are separate
        /// from the stock locations further down.
        /// </summary>
        private string _document_head_lFrom_name;

        private string _document_head_lTo_name;

        private string _document_head_locFrom_code;
        private string _document_head_locTo_code;

        private Nullable<int> _document_head_lFrom_id;

        private Nullable<int> _document_head_lTo_id;


        /// <summary>
        /// Insert and close audit pairs are a worker name plus a nullable time, so a row can carry
        /// a null close time and name.
        /// </summary>
        private string _insert_worker_name;

        private Nullable<DateTime> _insert_dt;

        private string _close_worker_name;

        private Nullable<DateTime> _close_dt;


        /// <summary>
        /// Position and detail ids are plain ints defaulting to 0.
        /// </summary>
        private int _document_position_id;

        private int _document_position_detail_id;

        /// <summary>
        /// The expected amount is nullable while the actual detail amount is not, so a row can have
        /// a quantity with no expectation but never a null quantity.
        /// </summary>
        private Nullable<decimal> _detail_expected_amount;

        private int _product_id;

        private string _product_code;

        private string _product_name;

        private decimal _detail_amount;

        private string _serial;

        /// <summary>
        /// Nullable, so a serial without a due date stays null instead of taking a default date.
        /// </summary>
        private Nullable<DateTime> _serial_due_date;

        private string _document_position_note;




        /// <summary>
        /// From-side stock location, then its warehouse, each as nullable id, code and name.
        /// </summary>
        private Nullable<int> _locStockFrom_id;

        private string _locStockFrom_code;

        private string _locStockFrom_name;

        private Nullable<int> _locWarehouseStockFrom_id;

        private string _locWarehouseStockFrom_code;

        private string _locWarehouseStockFrom_name;


        /// <summary>
        /// To-side stock location and warehouse mirror the from side field for field.
        /// </summary>
        private Nullable<int> _locStockTo_id;


        private string _locStockTo_code;

        private string _locStockTo_name;

        private Nullable<int> _locWarehouseStockTo_id;

        private string _locWarehouseStockTo_code;

        private string _locWarehouseStockTo_name;



        /// <summary>
        /// Export flag with a nullable date; the two are set independently, so nothing here keeps
        /// them in step.
        /// </summary>
        private bool _marked_exported;

        private Nullable<DateTime> _marked_exported_date;

        private string _default_barcode;

        /// <summary>
        /// Held as a plain string with no format check.
        /// </summary>
        private string _comparison_code;

        #endregion


        #region Public properties

        /// <summary>
        /// Public accessors below pass values straight through to the fields above, in the same
        /// groups.
        /// </summary>
        public Nullable<int> Document_head_id
        {
            get { return _document_head_id; }
            set { _document_head_id = value; }
        }

        public Nullable<int> Inventory_head_id
        {
            get { return _inventory_head_id; }
            set { _inventory_head_id = value; }
        }

        public Nullable<int> Location_move_id
        {
            get { return _location_move_id; }
            set { _location_move_id = value; }
        }

        public string Wms_head_number
        {
            get { return _wms_head_number; }
            set { _wms_head_number = value; }
        }


        public string Erp_head_number
        {
            get { return _erp_head_number; }
            set { _erp_head_number = value; }
        }


        public string Document_erp_title
        {
            get { return _document_erp_title; }
            set { _document_erp_title = value; }
        }


        public int Document_erp_setting_id
        {
            get { return _document_erp_setting_id; }
            set { _document_erp_setting_id = value; }
        }


        public int Document_type_id
        {
            get { return _document_type_id; }
            set { _document_type_id = value; }
        }


        public int Document_head_id_status
        {
            get { return _document_head_id_status; }
            set { _document_head_id_status = value; }
        }


        public int Document_head_id_customer
        {
            get { return _document_head_id_customer; }
            set { _document_head_id_customer = value; }
        }


        public string Customer_receiver_name
        {
            get { return _customer_receiver_name; }
            set { _customer_receiver_name = value; }
        }


        public string Customer_receiver_erp_code
        {
            get { return _customer_receiver_erp_code; }
            set { _customer_receiver_erp_code = value; }
        }

        /// <summary>
        /// Nullable counterpart of Document_head_id_customer on the payer side.
        /// </summary>
        public Nullable<int> Customer_payer_id
        {
            get { return _customer_payer_id; }
            set { _customer_payer_id = value; }
        }


        public string Customer_payer_name
        {
            get { return _customer_payer_name; }
            set { _customer_payer_name = value; }
        }

        public string Customer_payer_erp_code
        {
            get { return _customer_payer_erp_code; }
            set { _customer_payer_erp_code = value; }
        }


        public string Document_head_lFrom_name
        {
            get { return _document_head_lFrom_name; }
            set { _document_head_lFrom_name = value; }
        }


        public string Document_head_lTo_name
        {
            get { return _document_head_lTo_name; }
            set { _document_head_lTo_name = value; }
        }


        public string Document_head_locFrom_code
        {
            get { return _document_head_locFrom_code; }
            set { _document_head_locFrom_code = value; }
        }

        public string Document_head_locTo_code
        {
            get { return _document_head_locTo_code; }
            set { _document_head_locTo_code = value; }
        }


        /// <summary>
        /// Header location ids stay null when the row supplies none.
        /// </summary>
        public Nullable<int> Document_head_lFrom_id
        {
            get { return _document_head_lFrom_id; }
            set { _document_head_lFrom_id = value; }
        }

        public Nullable<int> Document_head_lTo_id
        {
            get { return _document_head_lTo_id; }
            set { _document_head_lTo_id = value; }
        }

        public string Insert_worker_name
        {
            get { return _insert_worker_name; }
            set { _insert_worker_name = value; }
        }

        public Nullable<DateTime> Insert_dt
        {
            get { return _insert_dt; }
            set { _insert_dt = value; }
        }

        public string Close_worker_name
        {
            get { return _close_worker_name; }
            set { _close_worker_name = value; }
        }

        public Nullable<DateTime> Close_dt
        {
            get { return _close_dt; }
            set { _close_dt = value; }
        }


        public int Document_position_id
        {
            get { return _document_position_id; }
            set { _document_position_id = value; }
        }


        public int Document_position_detail_id
        {
            get { return _document_position_detail_id; }
            set { _document_position_detail_id = value; }
        }


        /// <summary>
        /// Null here means no expected amount was supplied, which differs from an expected amount
        /// of zero.
        /// </summary>
        public Nullable<decimal> Detail_expected_amount
        {
            get { return _detail_expected_amount; }
            set { _detail_expected_amount = value; }
        }

        public int Product_id
        {
            get { return _product_id; }
            set { _product_id = value; }
        }


        public string Product_code
        {
            get { return _product_code; }
            set { _product_code = value; }
        }

        public string Product_name
        {
            get { return _product_name; }
            set { _product_name = value; }
        }


        /// <summary>
        /// Non-nullable, so a row with no amount reads as 0.
        /// </summary>
        public decimal Detail_amount
        {
            get { return _detail_amount; }
            set { _detail_amount = value; }
        }

        public string Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        public Nullable<DateTime> Serial_due_date
        {
            get { return _serial_due_date; }
            set { _serial_due_date = value; }
        }

        public string Document_position_note
        {
            get { return _document_position_note; }
            set { _document_position_note = value; }
        }


        public Nullable<int> LocStockFrom_id
        {
            get { return _locStockFrom_id; }
            set { _locStockFrom_id = value; }
        }

        public string LocStockFrom_code
        {
            get { return _locStockFrom_code; }
            set { _locStockFrom_code = value; }
        }

        public string LocStockFrom_name
        {
            get { return _locStockFrom_name; }
            set { _locStockFrom_name = value; }
        }

        public Nullable<int> LocWarehouseStockFrom_id
        {
            get { return _locWarehouseStockFrom_id; }
            set { _locWarehouseStockFrom_id = value; }
        }

        public string LocWarehouseStockFrom_code
        {
            get { return _locWarehouseStockFrom_code; }
            set { _locWarehouseStockFrom_code = value; }
        }

        public string LocWarehouseStockFrom_name
        {
            get { return _locWarehouseStockFrom_name; }
            set { _locWarehouseStockFrom_name = value; }
        }

        public Nullable<int> LocStockTo_id
        {
            get { return _locStockTo_id; }
            set { _locStockTo_id = value; }
        }

        public string LocStockTo_code
        {
            get { return _locStockTo_code; }
            set { _locStockTo_code = value; }
        }

        public string LocStockTo_name
        {
            get { return _locStockTo_name; }
            set { _locStockTo_name = value; }
        }

        public Nullable<int> LocWarehouseStockTo_id
        {
            get { return _locWarehouseStockTo_id; }
            set { _locWarehouseStockTo_id = value; }
        }

        public string LocWarehouseStockTo_code
        {
            get { return _locWarehouseStockTo_code; }
            set { _locWarehouseStockTo_code = value; }
        }

        public string LocWarehouseStockTo_name
        {
            get { return _locWarehouseStockTo_name; }
            set { _locWarehouseStockTo_name = value; }
        }

        /// <summary>
        /// Defaults to false when not set, while its date defaults to null.
        /// </summary>
        public bool Marked_exported
        {
            get { return _marked_exported; }
            set { _marked_exported = value; }
        }

        public Nullable<DateTime> Marked_exported_date
        {
            get { return _marked_exported_date; }
            set { _marked_exported_date = value; }
        }

        public string Default_barcode
        {
            get { return _default_barcode; }
            set { _default_barcode = value; }
        }

        public string Comparison_code
        {
            get { return _comparison_code; }
            set { _comparison_code = value; }
        }

        #endregion
    }
}
