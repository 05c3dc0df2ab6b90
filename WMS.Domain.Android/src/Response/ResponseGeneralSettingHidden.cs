/*
 * Named setting record with an id and value fields for a nullable int, a string and a nullable
 * decimal.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseGeneralSettingHidden
    {
        public int id;
        public string name;
        public int? intValue;
        public string stringValue;
        public decimal? decimalValue;
    }
}
