using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Dashboard statistics of document counts by day.
    /// </summary>
    public class DashboardDocumentNumberStatisticsNew
    {
        public List<DashboardDocumentCountByDay> DocumentsTest { get; set; }
    }
}
