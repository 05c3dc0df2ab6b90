namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One document setting; the value sits in one of three fields according to idSettingType.
    /// </summary>
    public class ResponseDocumentSetting
    {
        public decimal? decimalValue;
        public int idSettingType;
        public int? intValue;
        public string stringValue;
    }
}
