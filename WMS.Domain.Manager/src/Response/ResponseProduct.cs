/*
 * Carries a product summary with its id, name, code, two pack amounts, unit and type short codes
 * and one barcode. All properties are direct field accessors.
 */
namespace WMS.Domain.Manager.Response
{
    public class ResponseProduct
    {
        private int _product_id;
        private string _name;
        private string _code;
        /// <summary>
        /// Pack amounts are decimals, so fractional quantities are kept exactly; both default to 0,
        /// which a caller dividing by them must guard against.
        /// </summary>
        private decimal _amount_in_pack;
        private decimal _amount_in_pack_2;
        private string _unit_of_measure_short_code;
        private string _product_type_short_code;
        /// <summary>
        /// Only one barcode string is held, so a product appears with just the single barcode
        /// placed here.
        /// </summary>
        private string _product_barcode_barcode;

        public int Product_id { get => _product_id; set => _product_id = value; }
        public string Name { get => _name; set => _name = value; }
        public decimal Amount_in_pack { get => _amount_in_pack; set => _amount_in_pack = value; }
        public string Unit_of_measure_short_code { get => _unit_of_measure_short_code; set => _unit_of_measure_short_code = value; }
        public string Product_type_short_code { get => _product_type_short_code; set => _product_type_short_code = value; }
        public string Product_barcode_barcode { get => _product_barcode_barcode; set => _product_barcode_barcode = value; }
        public string Code { get => _code; set => _code = value; }
        public decimal Amount_in_pack_2 { get => _amount_in_pack_2; set => _amount_in_pack_2 = value; }
    }
}
