using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Delivery time of a stop of an optimized route.
    /// </summary>
    public class OptimizedDeliveryTime
    {
        public int? _id_customer { get; set; }
        public string _picking_head_delivery_address { get; set; }
        public DateTime? _arrival_time { get; set; }
        public int _id_route_plan { get; set; }
        public int? _id_picking_head_proof_of_delivery { get; set; }
    }
}
