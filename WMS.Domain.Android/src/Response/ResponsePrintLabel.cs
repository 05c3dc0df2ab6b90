namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One label and whether it is printed.
    /// </summary>
    public class ResponsePrintLabel
    {
        public int id;
        public bool is_printed;
        public string serial;
    }
}
