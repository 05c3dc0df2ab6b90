/*
 * Wraps one dashboard template, which stays null until a caller sets the property.
 */
namespace WMS.Domain.Manager.Request
{
    public class RequestSaveDashboardTemplate
    {
        Internal.DashboardTemplate _dashboardTemplate = null;

        public Internal.DashboardTemplate DashboardTemplate { get => _dashboardTemplate; set => _dashboardTemplate = value; }
    }
}
