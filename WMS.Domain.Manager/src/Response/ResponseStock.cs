/*
 * One stock row: product identity and pack sizes, location, amount, serial and due date, product
 * classification, warehouse, default location, SSCC data and a list of StockSscc entries. Most
 * properties pass straight to their fields; Amount_in_pack and Amount_in_pack2 are read-only and
 * derive a pack count from Amount and the matching pack size.
 */
using System;
using System.ComponentModel;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Manager.Response
{ 
	public class ResponseStock
	{
		private int _stock_id;

		private int _product_id;
		private string _product_name;
		private string _product_code;
		private string _product_default_barcode;

		/// <summary>
		/// Pack sizes act as divisors for Amount_in_pack and Amount_in_pack2; a size of 0 makes the
		/// matching getter return 0.
		/// </summary>
		private decimal _product_amount_in_pack;
		private decimal _product_amount_in_pack2;


		private int _location_id;
		private string _location_name;
		private string _location_barcode;

		private decimal _amount;

		private string _serial;

		/// <summary>
		/// Nullable, so stock without a due date keeps null.
		/// </summary>
		private DateTime? _serial_due_date;

		private int _product_type_id;

		private string _productCategory1;

		private string _productCategory2;


		private string _warehouse_code;
		private string _warehouse_name;
		/// <summary>
		/// Warehouse status is a string here, while ResponseStockCompare keeps it as int?.
		/// </summary>
		private string _warehouse_status;

		private int _product_status;

		private string _measurement_unit;

		private bool _do_not_print_by_default;

		private int _usage_type;

        private string _search_name;

        private int?  _default_location_id;

        private string _default_location_code;

        /// <summary>
        /// Nullable int that is stored as given; nothing here computes it from Serial_due_date.
        /// </summary>
        private int? _due_date_percentage;

		/// <summary>
		/// The single SSCC fields sit alongside the StockSscc list, and the class does not keep the
		/// two in step.
		/// </summary>
		private int? _sscc_id;

		private string _sscc_code;

		private DateTime? _sscc_insert_date;

        private int _sscc_status;

		private string comparison_code;

		/// <summary>
		/// BindingList raises ListChanged when items are added or removed, which data-bound views
		/// rely on; the field starts null until set.
		/// </summary>
		private BindingList<StockSscc> _stockSsccList;

		public int Stock_id
		{
			get { return _stock_id; }
			set { _stock_id = value; }
		}

		public int Product_id
		{
			get { return _product_id; }
			set { _product_id = value; }
		}

		public string Product_name
		{
			get { return _product_name; }
			set { _product_name = value; }
		}

		public string Product_code
		{
			get { return _product_code; }
			set { _product_code = value; }
		}

		public int Location_id
		{
			get { return _location_id; }
			set { _location_id = value; }
		}

		public string Location_name
		{
			get { return _location_name; }
			set { _location_name = value; }
		}

		public string Location_barcode
		{
			get { return _location_barcode; }
			set { _location_barcode = value; }
		}

		public decimal Amount
		{
			get { return _amount; }
			set { _amount = value; }
		}

		public string Measurement_unit
		{
			get { return _measurement_unit; }
			set { _measurement_unit = value; }
		}


		public string Serial
		{
			get { return _serial; }
			set { _serial = value; }
		}

		public DateTime? Serial_due_date
		{
			get { return _serial_due_date; }
			set { _serial_due_date = value; }
		}

		public int Product_type_id
		{
			get { return _product_type_id; }
			set { _product_type_id = value; }
		}

		public string ProductCategory1
		{
			get { return _productCategory1; }
			set { _productCategory1 = value; }
		}

		public string ProductCategory2
		{
			get { return _productCategory2; }
			set { _productCategory2 = value; }
		}

		public string Product_default_barcode
		{
			get
			{
				return _product_default_barcode;
			}

			set
			{
				_product_default_barcode = value;
			}
		}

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


		public string Warehouse_status
		{
			get
			{
				return _warehouse_status;
			}

			set
			{
				_warehouse_status = value;
			}
		}

        public int? Due_date_percentage
        {
            get { return _due_date_percentage; }
            set { _due_date_percentage = value; }
        }

        public int Product_status
		{
			get { return _product_status; }
			set { _product_status = value; }
		}


		public decimal Product_amount_in_pack
		{
			get { return _product_amount_in_pack; }
			set { _product_amount_in_pack = value; }
		}

		public decimal Product_amount_in_pack2
		{
			get { return _product_amount_in_pack2; }
			set { _product_amount_in_pack2 = value; }
		}

			

		public decimal Amount_in_pack
		{
			get
			{
				// Returning 0 when either the pack size or the amount is 0 avoids a
				// DivideByZeroException.
				if (_product_amount_in_pack == 0 || _amount == 0) return 0;
				// Divides and rounds to 4 decimals with decimal's default banker's rounding:
				// Amount 10 with a pack size of 3 gives 3.3333, and Amount 12 with 3 gives 4.
				return Decimal.Round(_amount / _product_amount_in_pack, 4);
			}
		}

		public decimal Amount_in_pack2
		{
			get
			{
				// Same guard and rounding as Amount_in_pack, but against the second pack size:
				// Amount 5 with a second pack size of 2 gives 2.5.
				if (_product_amount_in_pack2 == 0 || _amount == 0) return 0;
				return Decimal.Round(_amount / _product_amount_in_pack2, 4);
			}
		}

		public bool Do_not_print_by_default
		{
			get { return _do_not_print_by_default; }
			set { _do_not_print_by_default = value; }
		}

		public int Usage_type
		{
			get { return _usage_type; }
			set { _usage_type = value; }
		}

        public string Search_name
        {
            get { return _search_name; }
            set { _search_name = value; }
        }

        public string Default_location_code
        {
            get { return _default_location_code; }
            set { _default_location_code = value; }
        }

        public int? Default_location_id
        {
            get { return _default_location_id; }
            set { _default_location_id = value; }
        }

		/// <summary>
		/// The setter replaces the whole list reference, so views bound to the old list get no
		/// notice.
		/// </summary>
		public BindingList<StockSscc> StockSsccList
		{
			get { return _stockSsccList; }
			set { _stockSsccList = value; }
		}

	
		public int? Sscc_id
		{
			get { return _sscc_id; }
			set { _sscc_id = value; }
		}

		public string Sscc_code
		{
			get { return _sscc_code; }
			set { _sscc_code = value; }
		}

		public DateTime? Sscc_insert_date
		{
			get { return _sscc_insert_date; }
			set { _sscc_insert_date = value; }
		}

		public int Sscc_status
		{
			get { return _sscc_status; }
			set { _sscc_status = value; }
		}

		/// <summary>
		/// Expression-bodied accessors with the same pass-through behaviour as the others.
		/// </summary>
		public string Comparison_code { get => comparison_code; set => comparison_code = value; }
	}
}
