/*
 * Per-product row comparing the amount on a cargo list with the amount ordered, keyed by
 * id_product.
 */
namespace WMS.Domain.Response
{
    public class CargoListProductOvership
    {
        public int id_product { get; set; }
        public string product_code { get; set; }
        public string product_name { get; set; }
        public decimal cargo_list_amount { get; set; }
        public decimal ordered_amount { get; set; }
    }
}
