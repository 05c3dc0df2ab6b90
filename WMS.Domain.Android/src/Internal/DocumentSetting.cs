/*
 * Holds one setting value tied to an ERP document setting and a setting type. It has slots for an
 * int, a bool, a string and a decimal, exposed through expression-bodied properties that pass
 * straight through to private fields.
 */
namespace WMS.Domain.Android.Internal
{
    public class DocumentSetting
    {
        private int? _id;
        private int _id_document_erp_setting;
        private int _id_setting_type;
        private int? _int_value;
        private bool _int_value_bool;
        private string _string_value;
        private decimal? _decimal_value;

        public int? id { get => _id; set => _id = value; }
        public int id_document_erp_setting { get => _id_document_erp_setting; set => _id_document_erp_setting = value; }
        public int id_setting_type { get => _id_setting_type; set => _id_setting_type = value; }
        public int? int_value { get => _int_value; set => _int_value = value; }
        public string string_value { get => _string_value; set => _string_value = value; }
        public decimal? decimal_value { get => _decimal_value; set => _decimal_value = value; }
        /// <summary>
        /// Kept in its own field and not derived from int_value, so the two can differ unless the
        /// caller keeps them in step.
        /// </summary>
        public bool int_value_bool { get => _int_value_bool; set => _int_value_bool = value; }
    }
}
