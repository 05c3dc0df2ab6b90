/*
 * Setting row for a document, with an id, a setting type and three value slots for int, string and
 * decimal. The properties only pass values through to their backing fields, with no checks or
 * conversion.
 */
namespace WMS.Domain.Response
{
    public class ResponseDocumentSetting
    {
        private int _id_document_erp_setting;
        private int _id_setting_type;
        /// <summary>
        /// Nullable, so a missing integer stays distinct from zero.
        /// </summary>
        private int? _int_value;
        private string _string_value;
        /// <summary>
        /// Not nullable: an unset decimal reads as 0 and cannot be told apart from a stored zero.
        /// </summary>
        private decimal _decimal_value;

        public int Id_document_erp_setting
        {
            get { return _id_document_erp_setting; }
            set { _id_document_erp_setting = value; }
        }
        public int Id_setting_type
        {
            get { return _id_setting_type; }
            set { _id_setting_type = value; }
        }
        public int? Int_value
        {
            get { return _int_value; }
            set { _int_value = value; }
        }
        public string String_value
        {
            get { return _string_value; }
            set { _string_value = value; }
        }
        public decimal Decimal_value
        {
            get { return _decimal_value; }
            set { _decimal_value = value; }
        }
    }
}
