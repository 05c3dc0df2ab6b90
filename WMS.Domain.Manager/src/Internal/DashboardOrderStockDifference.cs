/*
 * Names a product and a location as free text and carries a decimal amount difference for them;
 * nothing here restricts the sign or scale of that difference.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DashboardOrderStockDifference
    {
        private string _productName;
        private string _locationName;
        private decimal _amountDifference;

        public string ProductName { get => _productName; set => _productName = value;}
        public string LocationName { get => _locationName; set => _locationName = value;}
        public decimal AmountDifference { get => _amountDifference; set => _amountDifference = value;}
    }
}
