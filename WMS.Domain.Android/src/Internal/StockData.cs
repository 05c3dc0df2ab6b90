/*
 * Pairs an optional id with an amount through pass-through properties.
 */
namespace WMS.Domain.Android.Internal
{
    public class StockData
    {
        private int? id;
        private decimal amount;

        public int? Id { get => id; set => id = value; }
        public decimal Amount { get => amount; set => amount = value; }
    }
}
