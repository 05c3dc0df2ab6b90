/*
 * Stock line record that joins a stock id with product, location, warehouse, serial and
 * default-location data, exposed as get/set properties over private fields. Two read-only
 * properties derive the amount in pack units by dividing Amount by each pack size; nothing else is
 * computed or checked. Serial_due_date stays a raw string here, unlike the parsed date property on
 * ResponsePickingPositionDetail.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseStockProduct
    {
        /// <summary>
        /// Backing fields: every public property except the two derived pack amounts reads and
        /// writes one of these directly.
        /// </summary>
        private int _stock_id;

        private int _product_id;

        private string _product_name;

        private string _product_code;

        private string _product_default_barcode;

        /// <summary>
        /// Both pack sizes are divisors for the derived pack amounts, and a zero pack size makes
        /// the matching derived value read 0.
        /// </summary>
        private decimal _product_amount_in_pack;

        private decimal _product_amount_in_pack2;

        private int _location_id;

        private string _location_name;

        private string _location_barcode;

        /// <summary>
        /// Amount is the dividend in both derived pack amounts.
        /// </summary>
        private decimal _amount;

        private string _serial;

        /// <summary>
        /// Kept as raw text; no format is enforced or parsed here.
        /// </summary>
        private string _serial_due_date;

        private int _product_type_id;

        private string _productCategory1;

        private string _productCategory2;

        private int _warehouse_id;

        private string _warehouse_code;

        private string _warehouse_name;

        /// <summary>
        /// Warehouse status is a string, while product status is an int.
        /// </summary>
        private string _warehouse_status;
        
        private int _product_status;

        private string _measurement_unit;

        private bool _do_not_print_by_default;

        private int _usage_type;

        private string _search_name;

        private int? _default_location_id;

        private string _default_location_code;

        /// <summary>
        /// Nullable, so an unset value reads as null rather than 0.
        /// </summary>
        private int? _due_date_percentage;
        
        public int Stock_id
        {
            get => _stock_id;
            set => _stock_id = value;
        }

        public int Product_id
        {
            get => _product_id;
            set => _product_id = value;
        }

        public string Product_name
        {
            get => _product_name;
            set => _product_name = value;
        }

        public string Product_code
        {
            get => _product_code;
            set => _product_code = value;
        }

        public int Location_id
        {
            get => _location_id;
            set => _location_id = value;
        }

        public string Location_name
        {
            get => _location_name;
            set => _location_name = value;
        }

        public string Location_barcode
        {
            get => _location_barcode;
            set => _location_barcode = value;
        }

        /// <summary>
        /// Setting Amount changes both derived pack amounts the next time they are read.
        /// </summary>
        public decimal Amount
        {
            get => _amount;
            set => _amount = value;
        }
        public string Measurement_unit
        {
            get => _measurement_unit;
            set => _measurement_unit = value;
        }

        public string Serial
        {
            get => _serial;
            set => _serial = value;
        }

        public string Serial_due_date
        {
            get => _serial_due_date;
            set => _serial_due_date = value;
        }

        public int Product_type_id
        {
            get => _product_type_id;
            set => _product_type_id = value;
        }

        public string ProductCategory1
        {
            get => _productCategory1;
            set => _productCategory1 = value;
        }

        public string ProductCategory2
        {
            get => _productCategory2;
            set => _productCategory2 = value;
        }

        public string Product_default_barcode
        {
            get => _product_default_barcode;
            set => _product_default_barcode = value;
        }

        public int Warehouse_id
        {
            get => _warehouse_id;
            set => _warehouse_id = value;
        }

        public string Warehouse_code
        {
            get => _warehouse_code;
            set => _warehouse_code = value;
        }

        public string Warehouse_name
        {
            get => _warehouse_name;
            set => _warehouse_name = value;
        }

        public string Warehouse_status
        {
            get => _warehouse_status;
            set => _warehouse_status = value;
        }

        public int? Due_date_percentage
        {
            get => _due_date_percentage;
            set => _due_date_percentage = value;
        }


        public int Product_status
        {
            get => _product_status;
            set => _product_status = value;
        }

        /// <summary>
        /// Changing this changes Amount_in_pack the next time it is read.
        /// </summary>
        public decimal Product_amount_in_pack
        {
            get => _product_amount_in_pack;
            set => _product_amount_in_pack = value;
        }

        public decimal Product_amount_in_pack2
        {
            get => _product_amount_in_pack2;
            set => _product_amount_in_pack2 = value;
        }

        /// <summary>
        /// Amount divided by the first pack size and rounded to 4 decimals. It returns 0 when
        /// either value is 0, which also avoids dividing by zero. Example: Amount 10 with pack 3
        /// gives 3.3333, and Amount 10 with pack 0 gives 0. decimal.Round with a decimals count
        /// uses banker's rounding (MidpointRounding.ToEven), and negative amounts keep their sign.
        /// </summary>
        public decimal Amount_in_pack
        {
            get => _product_amount_in_pack == decimal.Zero || _amount == decimal.Zero ? decimal.Zero : decimal.Round(_amount / _product_amount_in_pack, 4);
        }

        /// <summary>
        /// Same rule against Product_amount_in_pack2; for example, Amount 12 with pack2 8 gives
        /// 1.5. Neither derived property has a setter, so each read recomputes the value from the
        /// current fields.
        /// </summary>
        public decimal Amount_in_pack2
        {
            get => _product_amount_in_pack2 == decimal.Zero || _amount == decimal.Zero ? decimal.Zero : decimal.Round(_amount / _product_amount_in_pack2, 4);
        }

        public bool Do_not_print_by_default
        {
            get => _do_not_print_by_default;
            set => _do_not_print_by_default = value;
        }

        public int Usage_type
        {
            get => _usage_type;
            set => _usage_type = value;
        }

        public string Search_name
        {
            get => _search_name;
            set => _search_name = value;
        }

        public string Default_location_code
        {
            get => _default_location_code;
            set => _default_location_code = value;
        }

        public int? Default_location_id
        {
            get => _default_location_id;
            set => _default_location_id = value;
        }
    }
}
