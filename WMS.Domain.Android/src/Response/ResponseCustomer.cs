namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Customer (or customer department) with code, name and address.
    /// </summary>
    public class ResponseCustomer
    {
        public string customer_address;
        public string customer_erp_code;
        public int customer_id;
        public string customer_name;
        public string customer_postal_code;
        public string customer_postal_code_city;
    }
}
