using DevExpress.XtraEditors;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// A new picking route of a warehouse: EditLocationRoute with no route, which inserts it and
    /// makes it the route chosen on ViewLocationRoute.
    /// </summary>
    public class CreateLocationRoute : EditLocationRoute
    {
        public CreateLocationRoute(ButtonEdit beRouteTitle, WmsSettings settings)
            : base(null, beRouteTitle, settings)
        {
        }
    }
}
