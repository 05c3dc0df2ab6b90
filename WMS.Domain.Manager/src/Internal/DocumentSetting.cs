/*
 * Holds one stored setting for a document ERP setting. id_setting_type identifies the setting,
 * separate int, bool, string and decimal slots carry values, and output_id_document_erp_setting is
 * a further nullable link. Properties pass values straight through without checks, and the nested
 * SETTINGS_TYPE enum names setting-type numbers.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DocumentSetting
    {

        ///////////////////////////////////////
        // Privatni promene
        ///////////////////////////////////////
        private int? _id;
        private int _id_document_erp_setting; 
        private int _id_setting_type; 
        private string _erp_document_type; 
        private int? _int_value; 
        /// <summary>
        /// int_value_bool is a separate field, not computed from int_value, so the two can disagree
        /// unless the caller sets both.
        /// </summary>
        private bool _int_value_bool;
        private string _string_value; 
        private decimal? _decimal_value;
        private int? _output_id_document_erp_setting;

		///////////////////////////////////////
		// Gettery a Settery
		///////////////////////////////////////
		public int? id { get => _id; set => _id = value; }
		public int id_document_erp_setting { get => _id_document_erp_setting; set => _id_document_erp_setting = value; }
		public int id_setting_type { get => _id_setting_type; set => _id_setting_type = value; }
		public string erp_document_type { get => _erp_document_type; set => _erp_document_type = value; }
		public int? int_value { get => _int_value; set => _int_value = value; }
		public string string_value { get => _string_value; set => _string_value = value; }
		public decimal? decimal_value { get => _decimal_value; set => _decimal_value = value; }
		public bool int_value_bool { get => _int_value_bool; set => _int_value_bool = value; }
		public int? output_id_document_erp_setting { get => _output_id_document_erp_setting; set => _output_id_document_erp_setting = value; }

		/// <summary>
		/// The setting types EditDocument writes under these names (id_setting_type), as
		/// IFC.DOCUMENT_SETTING numbers them.
		/// </summary>
		public enum SETTINGS_TYPE
		{
			/// <summary>
			/// Each member copies a compile-time constant from IFC.DOCUMENT_SETTING, so settings
			/// should be matched by number. For example, MTOA_INPUT_NOT_ALLOWED carries the number
			/// of ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT.
			/// </summary>
			BLOCK_EXPORT = IFC.DOCUMENT_SETTING.BLOCK_EXPORT,
			ENABLE_ADD_POSITION = IFC.DOCUMENT_SETTING.ENABLE_ADD_POSITION,
			MTOA_INPUT_NOT_ALLOWED = IFC.DOCUMENT_SETTING.ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT,
			ORDER_REQUIRED_CONFIRMATION = IFC.DOCUMENT_SETTING.DEFAULT_ORDER_CONFIRM_STATUS,
			RECEIPT_CONFIRMED_COLUMN = IFC.DOCUMENT_SETTING.USE_CONFIRMED_COLUMN,
			CONVERT_RECEIPT_TO_SALE_ON_EXPORT = IFC.DOCUMENT_SETTING.CONVERT_RECEIVE_TO_SALE_ON_EXPORT
		}
	}
}
