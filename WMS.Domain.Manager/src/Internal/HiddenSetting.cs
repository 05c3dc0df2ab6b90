/*
 * Represents one named setting by id, with three value slots meant for integer, string and decimal
 * forms.
 */
namespace WMS.Domain.Manager.Internal
{
    public class HiddenSetting
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// All three value slots are strings, so the integer and decimal forms stay as unparsed
        /// text and any conversion, along with handling null or malformed values, is left to the
        /// caller.
        /// </summary>
        private string _int_value;
        public string Int_Value
        {
            get { return _int_value; }
            set { _int_value = value; }
        }

        private string _string_value;
        public string String_Value
        {
            get { return _string_value; }
            set { _string_value = value; }
        }

        private string _decimal_value;
        public string Decimal_Value
        {
            get { return _decimal_value; }
            set { _decimal_value = value; }
        }
    }
}
