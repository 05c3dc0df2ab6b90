namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Dashboard template assigned to a worker.
    /// </summary>
    public class DashboardTemplateLink
    {
        public int id_dashboard_template { get; set; }
        public int id_worker_group { get; set; }
        public bool default_dashboard_template { get; set; }
    }
}
