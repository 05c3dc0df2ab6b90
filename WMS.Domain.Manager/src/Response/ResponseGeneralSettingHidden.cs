/*
 * Holds one named setting value in three typed slots, int, string and decimal, each stored
 * independently; nothing here marks which slot applies.
 */
namespace WMS.Domain.Manager.Response
{
    public class ResponseGeneralSettingHidden
    {
        private string name;
        private int int_value;
        private string string_value;
        private decimal decimal_value;

        public string Name { get => name; set => name = value; }
        public int Int_value { get => int_value; set => int_value = value; }
        public string String_value { get => string_value; set => string_value = value; }
        public decimal Decimal_value { get => decimal_value; set => decimal_value = value; }
    }
}
