/*
 * Describes one delivery method by id, code, name and status, with optional links to a delivery
 * carrier setting and to a carrier. The setting's name is stored as its own string beside that id.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DeliveryMethod
    {
        private int _id;
        private string _code;
        private string _name;
        /// <summary>
        /// Both links are nullable, so a method can exist with no carrier setting and no carrier;
        /// null is kept distinct from id 0.
        /// </summary>
        private int? _id_delivery_carrier_setting;
        private int? _id_delivery_carrier;
        private string _delivery_carrier_setting_name;
        private int _id_status;

        public DeliveryMethod()
        {

        }

        public int Id { get => _id; set => _id = value; }
        public string Code { get => _code; set => _code = value; }
        public string Name { get => _name; set => _name = value; }
        public int? Id_delivery_carrier_setting { get => _id_delivery_carrier_setting; set => _id_delivery_carrier_setting = value; }
        public int? Id_delivery_carrier { get => _id_delivery_carrier; set => _id_delivery_carrier = value; }
        public string Delivery_carrier_setting_name { get => _delivery_carrier_setting_name; set => _delivery_carrier_setting_name = value; }
        public int Id_status { get => _id_status; set => _id_status = value; }
    }
}
