/*
 * Describes a truck by id, name, registry number and description, with an optional maximum weight
 * and volume.
 */
namespace WMS.Domain.Manager.Internal
{
    public class Truck
    {
        int _id;
        string _name;
        string _registry_number;
        string _description;

        /// <summary>
        /// Both limits are nullable, so a truck can have no stated maximum, which reads as null
        /// rather than zero; this class compares them with nothing.
        /// </summary>
        decimal? _maximal_weight;
        decimal? _maximal_volume;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string registry_number
        {
            get { return _registry_number; }
            set { _registry_number = value; }
        }

        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        public decimal? maximal_weight
        {
            get { return _maximal_weight; }
            set { _maximal_weight = value; }
        }

        public decimal? maximal_volume
        {
            get { return _maximal_volume; }
            set { _maximal_volume = value; }
        }

    }
}
