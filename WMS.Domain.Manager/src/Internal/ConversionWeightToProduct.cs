/*
 * Describes one weight-to-product conversion row. It holds a product (id, name, code), a Weight_to
 * value, an Amount, and a scale (id, name). All are expression-bodied accessors over private
 * fields.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ConversionWeightToProduct
    {

        #region Stored fields
        /// <summary>
        /// Starts at -1 rather than the default 0, so an object whose Id was never set can be told
        /// apart from one given any other id.
        /// </summary>
        private int _id = -1;
        private int _id_product;
        private string _product_name;
        private string _product_code;
        private decimal _weight_to;
        private decimal _amount;
        private int _id_scale;
        private string _scale_name;
        #endregion

        #region Getters/Setters
        public int Id { get => _id; set => _id = value; }
        public int Id_product { get => _id_product; set => _id_product = value; }
        public string Product_name { get => _product_name; set => _product_name = value; }
        public string Product_code { get => _product_code; set => _product_code = value; }
        public decimal Weight_to { get => _weight_to; set => _weight_to = value; }
        public decimal Amount { get => _amount; set => _amount = value; }
        public int Id_scale { get => _id_scale; set => _id_scale = value; }
        public string Scale_name { get => _scale_name; set => _scale_name = value; }
        #endregion
    }
}
