/*
 * One sales entry: a product name and a product code as separate, unvalidated strings, plus a
 * decimal sales amount.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DashboardSale
    {
        private string _productName;
        private decimal _salesAmount;
        private string _productCode;

        public string ProductName { get => _productName; set => _productName = value;}
        public decimal SalesAmount { get => _salesAmount; set => _salesAmount = value;}
        public string ProductCode { get => _productCode; set => _productCode = value;}
    }
}
