/*
 * Holds one chart entry: a group label and a decimal product quantity, so fractional amounts are
 * kept.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DashboardExpirationChart
    {
        private string group;
        private decimal numberOfProducts;

        public string Group { get => group; set => group = value;}
        public decimal NumberOfProducts { get => numberOfProducts; set => numberOfProducts = value;}
    }
}
