/*
 * Row comparing stock between the WMS side and the ERP side for one warehouse, location, product
 * and serial. Amounts and serial due dates come in _wms and _erp pairs, and the class only holds
 * them, so any difference has to be worked out by the caller. Each property reads and writes its
 * field directly.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseStockCompare
    {
        private string _warehouse_code;
        private string _warehouse_name;
        /// <summary>
        /// Nullable int status, unlike the string status in ResponseStock.
        /// </summary>
        private int? _warehouse_status;
        private string _location_code;
        private string _location_name;
        private string _product_code;
        private string _product_name;
        private string _product_default_barcode;
        private string _serial;
        /// <summary>
        /// Both due dates are nullable, so either side can lack a date independently.
        /// </summary>
        private DateTime? _serial_due_date_wms;
        private DateTime? _serial_due_date_erp;
        /// <summary>
        /// Amounts are non-nullable and default to 0, so a side with no value reads the same as a
        /// side holding zero: WMS 5 with ERP unset gives 5 against 0.
        /// </summary>
        private decimal _amount_wms;
        private decimal _amount_erp;
        /// <summary>
        /// Product type and id default to 0 when not set.
        /// </summary>
        private int _product_type_id;
        private int _product_id;


        public string Warehouse_code
        {
            get
            {
                return _warehouse_code;
            }

            set
            {
                _warehouse_code = value;
            }
        }

        public string Warehouse_name
        {
            get
            {
                return _warehouse_name;
            }

            set
            {
                _warehouse_name = value;
            }
        }

        public string Location_code
        {
            get
            {
                return _location_code;
            }

            set
            {
                _location_code = value;
            }
        }

        public string Location_name
        {
            get
            {
                return _location_name;
            }

            set
            {
                _location_name = value;
            }
        }

        public string Product_code
        {
            get
            {
                return _product_code;
            }

            set
            {
                _product_code = value;
            }
        }

        public string Product_name
        {
            get
            {
                return _product_name;
            }

            set
            {
                _product_name = value;
            }
        }

        public string Serial
        {
            get
            {
                return _serial;
            }

            set
            {
                _serial = value;
            }
        }

        /// <summary>
        /// No conversion happens in either accessor; the value is stored as given, time part
        /// included.
        /// </summary>
        public DateTime? Serial_due_date_wms
        {
            get
            {
                return _serial_due_date_wms;
            }

            set
            {
                _serial_due_date_wms = value;
            }
        }

        public DateTime? Serial_due_date_erp
        {
            get
            {
                return _serial_due_date_erp;
            }

            set
            {
                _serial_due_date_erp = value;
            }
        }

        /// <summary>
        /// Amount_wms and Amount_erp are independent fields, so setting one never touches the
        /// other.
        /// </summary>
        public decimal Amount_wms
        {
            get
            {
                return _amount_wms;
            }

            set
            {
                _amount_wms = value;
            }
        }

        public decimal Amount_erp
        {
            get
            {
                return _amount_erp;
            }

            set
            {
                _amount_erp = value;
            }
        }

        public string Product_default_barcode
        {
            get { return _product_default_barcode; }
            set { _product_default_barcode = value; }
        }

        public int Product_type_id
        {
            get { return _product_type_id; }
            set { _product_type_id = value; }
        }

        public int Product_id
        {
            get { return _product_id; }
            set { _product_id = value; }
        }

        public int? Warehouse_status
        {
            get { return _warehouse_status; }
            set { _warehouse_status = value; }
        }
    }
}
