/*
 * Holds the top-sales list of DashboardSale entries, which starts as an empty list.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class DashboardSalesStatistics
    {
        private List<DashboardSale> _topSales = new List<DashboardSale>();

        public List<DashboardSale> TopSales { get => _topSales; set => _topSales = value;}
    }
}
