namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One printer.
    /// </summary>
    public class ResponsePrinter
    {
        public int id;
        public string name;
    }
}
