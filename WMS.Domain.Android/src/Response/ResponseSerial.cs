namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One serial of a product with its due date.
    /// </summary>
    public class ResponseSerial
    {
        public int id;
        public string product_code;
        public int product_id;
        public string product_name;
        public string serial;
        public string serial_due_date;
    }
}
