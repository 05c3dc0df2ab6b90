namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// One contact person of a customer, as sent with a document head entity.
    /// </summary>
    public class RequestCustomerContactEntity
    {
        public string contactEmail;
        public string contactFax;
        public string contactFunction;
        public string contactLastName;
        public string contactName;
        public string contactNote;
        public string contactPhone;
        public string contactTitle;
        public int customerContactId;
        public string customerErpCode;
    }
}
