/*
 * Links a composed product to one component and its amount, with codes and names of both;
 * child_product_component points to another ProductComponent, so components can form a chain that
 * ends where it is null.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Component of a composed product and its amount.
    /// </summary>
    public class ProductComponent
    {
        public int id_component { get; set; }
        public int id_product { get; set; }
        public int? id_product_component { get; set; }
        public decimal amount { get; set; }
        public string product_code { get; set; }
        public string product_name { get; set; }
        public string component_code { get; set; }
        public string component_name { get; set; }
        public ProductComponent child_product_component { get; set; }
    }
}
