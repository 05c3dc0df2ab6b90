/*
 * Splits stock into three expiration counts: not expiring soon, close to expiring, and expired.
 * The three are independent integers, so any total has to be summed by the reader, and an unset
 * count reads 0.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DashboardStockExpirationStatistics
    {
        private int _numOfStockNotExpiringSoon;
        private int _numOfStockCloseToExpiring;
        private int _numOfStockExpired;

        public int NumOfStockNotExpiringSoon { get => _numOfStockNotExpiringSoon; set => _numOfStockNotExpiringSoon = value;}
        public int NumOfStockCloseToExpiring { get => _numOfStockCloseToExpiring; set => _numOfStockCloseToExpiring = value;}
        public int NumOfStockExpired { get => _numOfStockExpired; set => _numOfStockExpired = value;}
    }
}
