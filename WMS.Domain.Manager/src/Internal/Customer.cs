/*
 * Plain customer record holding ids, address and contact strings, a status, and nullable int links
 * such as a paying customer, supplier, buyer and department. All values are set and read through
 * unchecked lower-case properties.
 */
namespace WMS.Domain.Manager.Internal
{
    public class Customer
    {
        private int _customer_id;
        private string _erp_code;
        private string _name;
        private string _address;
        private string _city;
        private string _country;
        private string _email;
        private string _tax_number;
        /// <summary>
        /// Nullable paying-customer id, null when none is set; customer_payer_name is stored beside
        /// it and is not derived from it here.
        /// </summary>
        private int? _id_customer_payer;
        private string _customer_payer_name;
        /// <summary>
        /// Status id is a plain int, 0 on a new instance until set.
        /// </summary>
        private int _id_status;
        /// <summary>
        /// supplier, buyer and department are nullable ints, so null means unset rather than 0.
        /// </summary>
        private int? _supplier;
        private int? _buyer;
        private int? _department;
        /// <summary>
        /// Nullable int, so null means not set rather than 0; nothing here limits it to a percent
        /// range.
        /// </summary>
        private int? _min_serial_due_date_percent;



        /// <summary>
        /// The text form is the name alone, so turning a Customer into a string shows only its
        /// name, and null if name was never set.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        public int customer_id
        {
            get { return _customer_id; }
            set { _customer_id = value; }
        }
        public string erp_code
        {
            get { return _erp_code; }
            set { _erp_code = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        public string country
        {
            get { return _country; }
            set { _country = value; }
        }
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string tax_number
        {
            get { return _tax_number; }
            set { _tax_number = value; }
        }
        public int? id_customer_payer
        {
            get { return _id_customer_payer; }
            set { _id_customer_payer = value; }
        }
        public int id_status
        {
            get { return _id_status; }
            set { _id_status = value; }
        }
        public int? supplier
        {
            get { return _supplier; }
            set { _supplier = value; }
        }
        public int? buyer
        {
            get { return _buyer; }
            set { _buyer = value; }
        }

        public int? department
        {
            get { return _department; }
            set { _department = value; }
        }
        public string customer_payer_name
        {
            get { return _customer_payer_name; }
            set { _customer_payer_name = value; }
        }
        public int? min_serial_due_date_percent
        {
            get { return _min_serial_due_date_percent; }
            set { _min_serial_due_date_percent = value; }
        }

        /// <summary>
        /// These extra address and contact strings, and country_code below, are stored beside
        /// country; none of them is checked or kept in step with another.
        /// </summary>
        private string _postal_code;
        private string _phone;
        private string _region;
        private string _contact;
        public string postal_code { get => _postal_code; set => _postal_code = value; }
        public string phone { get => _phone; set => _phone = value; }
        public string region { get => _region; set => _region = value; }
        public string contact { get => _contact; set => _contact = value; }

        private string _country_code;
        public string country_code { get => _country_code; set => _country_code = value; }
    }
}
