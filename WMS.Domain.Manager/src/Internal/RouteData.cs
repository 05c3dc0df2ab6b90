/*
 * Bundles one route with its truck, its worker and a list of proof-of-delivery records. Every
 * reference starts as null and the setters store references without copying, so a caller must fill
 * each part and check for null before use.
 */
namespace WMS.Domain.Manager.Internal
{
    public class RouteData
    {
        Route _route = null;
        Truck _truck = null;
        Worker _worker = null;
        System.ComponentModel.BindingList<PickingProofOfDelivery> _picking_head_proof_of_delivery_list = null;

        public Route route
        {
            get { return _route; }
            set { _route = value; }
        }

        public Truck truck
        {
            get { return _truck; }
            set { _truck = value; }
        }

        public Worker worker
        {
            get { return _worker; }
            set { _worker = value; }
        }

        public System.ComponentModel.BindingList<PickingProofOfDelivery> picking_head_proof_of_delivery_list
        {
            get { return _picking_head_proof_of_delivery_list; }
            set { _picking_head_proof_of_delivery_list = value; }
        }
    }
}
