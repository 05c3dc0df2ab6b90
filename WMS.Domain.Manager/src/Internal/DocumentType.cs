/*
 * Describes one document type by id and description, with five flags saying whether a source
 * location, target location, customer, truck or delivery worker is required. A new instance has Id
 * 0, a null Description and every flag false.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DocumentType
    {

        ///////////////////////////////////////
        // Privatni promene
        ///////////////////////////////////////
        private int _id;
        private string _description;
        private bool _location_from_required;
        private bool _location_to_required;
        private bool _customer_required;
        private bool _truck_required;
        private bool _delivery_worker_required;

		///////////////////////////////////////
		// Gettery a Settery
		///////////////////////////////////////
		public int Id { get => _id; set => _id = value; }
		public string Description { get => _description; set => _description = value; }
		/// <summary>
		/// Properties here use capitalised names such as Location_from_required, while Document
		/// uses lowercase location_from_required, so code mapping by name has to use each class's
		/// own spelling.
		/// </summary>
		public bool Location_from_required { get => _location_from_required; set => _location_from_required = value; }
		public bool Location_to_required { get => _location_to_required; set => _location_to_required = value; }
		public bool Customer_required { get => _customer_required; set => _customer_required = value; }
		public bool Truck_required { get => _truck_required; set => _truck_required = value; }
		public bool Delivery_worker_required { get => _delivery_worker_required; set => _delivery_worker_required = value; }
	}
}
