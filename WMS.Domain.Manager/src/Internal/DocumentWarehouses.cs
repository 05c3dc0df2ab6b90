/*
 * Carries one warehouse entry of a document ERP setting: a Location object with its code and
 * location group, the setting type, generic int, bool, string and decimal values, and four flags
 * marking it as a default or optional source or destination. Properties only store and return
 * values, so related fields are never derived from each other.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DocumentWarehouses
    {

        ///////////////////////////////////////
        // Privatni promene
        ///////////////////////////////////////
        private Location _location;
        /// <summary>
        /// This is kept separately from location. Setting location does not update location_code,
        /// so the two can refer to different places if they are set inconsistently.
        /// </summary>
        private string _location_code;
        private int _id;
        private int _id_document_erp_setting;
        private int _id_setting_type;
        private int? _int_value;
        private bool _int_value_bool; 
        /// <summary>
        /// The four flags are independent bools, so one entry can be marked both default and
        /// optional, or both source and destination; nothing here prevents it.
        /// </summary>
        private bool _default_source_wh;
        private bool _default_destination_wh;
        private bool _optional_source_wh;
        private bool _optional_destination_wh;
        private string _string_value;
        private decimal? _decimal_value;
        private string _location_group_id;
        private string _location_group_name;
        private string _erp_document_type; // kod typu dokumentu v ERP (napr. PDK)
        /// <summary>
        /// This is nullable, so an entry with no route type holds null rather than 0.
        /// </summary>
        private int? _warehouse_route_type;

		///////////////////////////////////////
		// Gettery a Settery
		///////////////////////////////////////
		public Location location { get => _location; set => _location = value; }
		public string location_code { get => _location_code; set => _location_code = value; }
		public int id { get => _id; set => _id = value; }
		public string location_group_id { get => _location_group_id; set => _location_group_id = value; }
		public string location_group_name { get => _location_group_name; set => _location_group_name = value; }
		public int id_document_erp_setting { get => _id_document_erp_setting; set => _id_document_erp_setting = value; }
		public int id_setting_type { get => _id_setting_type; set => _id_setting_type = value; }
		public int? int_value { get => _int_value; set => _int_value = value; }
		public bool int_value_bool { get => _int_value_bool; set => _int_value_bool = value; }
		public bool default_source_wh { get => _default_source_wh; set => _default_source_wh = value; }
		public bool default_destination_wh { get => _default_destination_wh; set => _default_destination_wh = value; }
		public bool optional_source_wh { get => _optional_source_wh; set => _optional_source_wh = value; }
		public bool optional_destination_wh { get => _optional_destination_wh; set => _optional_destination_wh = value; }
		public decimal? decimal_value { get => _decimal_value; set => _decimal_value = value; }
		public string string_value { get => _string_value; set => _string_value = value; }
		public string erp_document_type { get => _erp_document_type; set => _erp_document_type = value; }
		public int? warehouse_route_type { get => _warehouse_route_type; set => _warehouse_route_type = value; }

	}
}
