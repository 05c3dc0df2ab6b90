/*
 * Holds the delivery details of one picking head: recipient name, address, city, postal code,
 * region, country and country code, contact, email, phone, a note and a parcel locker code. It
 * also keeps a package count, an optional package type id and a consignment payer. Courier package
 * numbers are kept as an old value and a new value side by side. Apart from Id_picking_head, every
 * member is an expression-bodied accessor over its private field.
 */
namespace WMS.Domain.Manager.Internal
{
    public class PickingHeadDelivery
    {
        #region Stored fields
        private string _name;
        private string _address;
        private string _city;
        private string _postal_code;
        private string _country;
        private string _country_code;
        private string _contact;
        private string _email;
        private string _phone;
        /// <summary>
        /// A string rather than a number, so callers must parse it; nothing here checks that it
        /// holds digits.
        /// </summary>
        private string _number_of_packages;
        /// <summary>
        /// The old and new values are separate fields. Setting the new one does not move the
        /// previous value into the old one, so callers fill both.
        /// </summary>
        private string _courier_package_numbers_old_value;
        private string _courier_package_numbers_new_value;
        private int? _id_package_type;
        private int _consignment_payer;

        private string _note;
        private string _region;
        private string _parcel_locker_code;
        /// <summary>
        /// Starts at -1 rather than 0, so an object whose head id was never set can be told apart
        /// from one given any other id.
        /// </summary>
        private int _id_picking_head = -1;
        #endregion
        #region Getters/Setters
        public int Id_picking_head
        {
            get { return _id_picking_head; }
            set { _id_picking_head = value; }
        }
        public string Name { get => _name; set => _name = value; }
        public string Address { get => _address; set => _address = value; }
        public string City { get => _city; set => _city = value; }
        public string Postal_code { get => _postal_code; set => _postal_code = value; }
        public string Country { get => _country; set => _country = value; }
        public string Country_code { get => _country_code; set => _country_code = value; }
        public string Contact { get => _contact; set => _contact = value; }
        public string Email { get => _email; set => _email = value; }
        public string Phone { get => _phone; set => _phone = value; }
        public string Number_of_packages { get => _number_of_packages; set => _number_of_packages = value; }
        public string Courier_package_numbers_old_value { get => _courier_package_numbers_old_value; set => _courier_package_numbers_old_value = value; }
        public string Courier_package_numbers_new_value { get => _courier_package_numbers_new_value; set => _courier_package_numbers_new_value = value; }
        public int? Id_package_type { get => _id_package_type; set => _id_package_type = value; }
        /// <summary>
        /// Plain int that reads 0 until set; any value is accepted.
        /// </summary>
        public int Consignment_payer { get => _consignment_payer; set => _consignment_payer = value; }

        public string Note { get => _note; set => _note = value; }
        public string Region { get => _region; set => _region = value; }
        public string Parcel_locker_code { get => _parcel_locker_code; set => _parcel_locker_code = value; }
        #endregion
    }

}
