/*
 * Holds one configuration of a delivery carrier: account credentials, sender and address data,
 * package numbering, shipment and service options, collection time windows, package type ids, and
 * a token with its expiry time. Each field sits behind a get/set property with no validation, so
 * the values are only as consistent as the code that fills them. Many values that look numeric or
 * like times are kept as strings, and callers must parse them. The constructor sets nothing, so
 * strings and the id list start null, ints start at 0 and bools start false.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class DeliveryCarrierSetting
    {
        /// <summary>
        /// _id identifies this setting. _id_delivery_carrier is a separate number that links it to
        /// a carrier, and _delivery_carrier holds a string name for that carrier.
        /// </summary>
        private int _id;
        private int _id_delivery_carrier;
        private string _name;
        /// <summary>
        /// Two credential pairs are kept, _username with _password and _authentication_username
        /// with _authentication_password; nothing here ties one pair to the other.
        /// </summary>
        private string _username;
        private string _password;
        private string _authentication_username;
        private string _authentication_password;
        /// <summary>
        /// _senderId and the address and contact strings down to _tax_number are free text, stored
        /// as given.
        /// </summary>
        private string _senderId;
        private string _contract_id;
        private string _branch_id;
        private string _mail_id;
        private string _delivery_carrier;
        private string _delivery_carrier_headquarters;
        /// <summary>
        /// The package number range and the current counter are strings, so range checks need
        /// parsing first; compared as strings, "9" sorts after "10".
        /// </summary>
        private string _min_package_number;
        private string _max_package_number;
        private string _current_package_number;
        private string _senderName;
        private string _address;
        private string _city;
        private string _postal_code;
        private string _country;
        private string _contact;
        private string _email;
        private string _phone;
        private string _tax_number;
        /// <summary>
        /// _url and _inbox_location are plain strings whose format is not checked here.
        /// </summary>
        private string _url;
        private string _inbox_location;
        private string close_work_day;
        private string api_key;
        private string _accessory_services;
        private string _type_of_shipment;
        private string _type_of_shipment_for_parcel_locker;
        private string _sscc_company_code;
        /// <summary>
        /// The collection and alternate collection windows are each a from/to pair of strings;
        /// nothing checks that the text is a time or that from comes before to.
        /// </summary>
        private string _collection_time_from;
        private string _collection_time_to;
        private string _alternate_collection_time_from;
        private string _alternate_collection_time_to;
        private int _consignment_payer;
        /// <summary>
        /// Bool kept beside _consignment_payer; it is false on a new instance.
        /// </summary>
        private bool _consignment_payer_pay_on_android;
        /// <summary>
        /// _upn_default_setting and _ppl_cz_package_type are ints that read 0 until set.
        /// </summary>
        private int _upn_default_setting;
        private int _ppl_cz_package_type;
        /// <summary>
        /// Four nullable package type ids, split into domestic or international and single or
        /// multiple. Null means not set, which differs from id 0.
        /// </summary>
        private int? _id_package_type_domestic_single;
        private int? _id_package_type_domestic_multiple;
        private int? _id_package_type_international_single;
        private int? _id_package_type_international_multiple;
        /// <summary>
        /// Unlike _id_delivery_carrier, this headquarters id is a string, stored next to the
        /// _delivery_carrier_headquarters name.
        /// </summary>
        private string _id_delivery_carrier_headquarters;
        /// <summary>
        /// These four fields with the same suffix hold string ids for product, format, service and
        /// option.
        /// </summary>
        private string _id_product_asendia;
        private string _id_format_asendia;
        private string _id_service_asendia;
        private string _id_option_asendia;
        /// <summary>
        /// The token and its expiry time are both strings, so an expiry test must parse
        /// _token_expiration_time first, and a null or empty value cannot be compared.
        /// </summary>
        private string _token_expiration_time;
        private string _token;


        /// <summary>
        /// List of int ids that stays null until assigned. The property returns and replaces the
        /// list object itself, so a caller that adds to it changes this setting.
        /// </summary>
        private List<int> _delivery_custom_delivery_data_id_list;

        public DeliveryCarrierSetting()
        {

        }

        public int Id { get => _id; set => _id = value; }
        public int Id_delivery_carrier { get => _id_delivery_carrier; set => _id_delivery_carrier = value; }
        public string Name { get => _name; set => _name = value; }
        public string Username { get => _username; set => _username = value; }
        public string Password { get => _password; set => _password = value; }
        public string Authentication_username { get => _authentication_username; set => _authentication_username = value; }
        public string Authentication_password { get => _authentication_password; set => _authentication_password = value; }
        public string SenderId { get => _senderId; set => _senderId = value; }
        public string Delivery_carrier { get => _delivery_carrier; set => _delivery_carrier = value; }
        public string Address { get => _address; set => _address = value; }
        public string City { get => _city; set => _city = value; }
        public string Postal_code { get => _postal_code; set => _postal_code = value; }
        public string Country { get => _country; set => _country = value; }
        public string Contact { get => _contact; set => _contact = value; }
        public string Email { get => _email; set => _email = value; }
        public string Phone { get => _phone; set => _phone = value; }
        public string Tax_number { get => _tax_number; set => _tax_number = value; }
        public string SenderName { get => _senderName; set => _senderName = value; }
        public string Url { get => _url; set => _url = value; }
        public string Delivery_carrier_headquarters { get => _delivery_carrier_headquarters; set => _delivery_carrier_headquarters = value; }
        public string Contract_id { get => _contract_id; set => _contract_id = value; }
        public string Branch_id { get => _branch_id; set => _branch_id = value; }
        public string Mail_id { get => _mail_id; set => _mail_id = value; }
        public string Min_package_number { get => _min_package_number; set => _min_package_number = value; }
        public string Max_package_number { get => _max_package_number; set => _max_package_number = value; }
        public string Current_package_number { get => _current_package_number; set => _current_package_number = value; }
        public string Inbox_location { get => _inbox_location; set => _inbox_location = value; }
        public string Close_work_day { get => close_work_day; set => close_work_day = value; }
        public string Api_key { get => api_key; set => api_key = value; }
        public string Accessory_services { get => _accessory_services; set => _accessory_services = value; }
        public string Type_of_shipment { get => _type_of_shipment; set => _type_of_shipment = value; }
        public string Type_of_shipment_for_parcel_locker { get => _type_of_shipment_for_parcel_locker; set => _type_of_shipment_for_parcel_locker = value; }
        public string Sscc_company_code { get => _sscc_company_code; set => _sscc_company_code = value; }
        public string Collection_time_from { get => _collection_time_from; set => _collection_time_from = value; }
        public string Collection_time_to { get => _collection_time_to; set => _collection_time_to = value; }
        public string Alternate_collection_time_from { get => _alternate_collection_time_from; set => _alternate_collection_time_from = value; }
        public string Alternate_collection_time_to { get => _alternate_collection_time_to; set => _alternate_collection_time_to = value; }
        public int Consignment_payer { get => _consignment_payer; set => _consignment_payer = value; }
        public bool Consignment_payer_pay_on_android { get => _consignment_payer_pay_on_android; set => _consignment_payer_pay_on_android = value; }
        public int Upn_default_setting { get => _upn_default_setting; set => _upn_default_setting = value; }
        public int Ppl_cz_package_type { get => _ppl_cz_package_type; set => _ppl_cz_package_type = value; }
        public int? Id_package_type_domestic_single { get => _id_package_type_domestic_single; set => _id_package_type_domestic_single = value; }
        public int? Id_package_type_domestic_multiple { get => _id_package_type_domestic_multiple; set => _id_package_type_domestic_multiple = value; }
        public int? Id_package_type_international_single { get => _id_package_type_international_single; set => _id_package_type_international_single = value; }
        public int? Id_package_type_international_multiple { get => _id_package_type_international_multiple; set => _id_package_type_international_multiple = value; }
        public string Id_delivery_carrier_headquarters { get => _id_delivery_carrier_headquarters; set => _id_delivery_carrier_headquarters = value; }
        public string Id_format_asendia { get => _id_format_asendia; set => _id_format_asendia = value; }
        public string Id_product_asendia { get => _id_product_asendia; set => _id_product_asendia = value; }
        public string Id_service_asendia { get => _id_service_asendia; set => _id_service_asendia = value; }
        public string Id_option_asendia { get => _id_option_asendia; set => _id_option_asendia = value; }
        public string Token_expiration_time { get => _token_expiration_time; set => _token_expiration_time = value; }
        public string Token { get => _token; set => _token = value; }
        public List<int> Delivery_custom_delivery_data_id_list { get => _delivery_custom_delivery_data_id_list; set => _delivery_custom_delivery_data_id_list = value; }

    }
}
