/*
 * Wraps a list of DashboardOrderStockDifference entries; the list starts empty, and the setter can
 * swap in another list instance or null.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class DashboardOrderStockDifferenceStatistics
    {
        private List<DashboardOrderStockDifference> _orderStockDifferences = new List<DashboardOrderStockDifference>();

        public List<DashboardOrderStockDifference> OrderStockDifferences { get => _orderStockDifferences; set => _orderStockDifferences = value;}
    }
}
