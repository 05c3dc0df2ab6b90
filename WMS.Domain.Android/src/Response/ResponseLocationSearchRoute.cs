namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One picking route that a location search can follow.
    /// </summary>
    public class ResponseLocationSearchRoute
    {
        public int? picking_location_root_id;
        public int? picking_route_id;
        public int? picking_route_max_weight;
        public string picking_route_title;
        public string picking_route_warehouse_name;
        public int? picking_route_weight_step;
    }
}
