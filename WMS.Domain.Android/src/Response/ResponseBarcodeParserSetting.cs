namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One barcode parser and whether it is enabled.
    /// </summary>
    public class ResponseBarcodeParserSetting
    {
        public bool enabled;
        public int id;
        public string parserName;
    }
}
