namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Payment method of a document.
    /// </summary>
    public class PaymentMethod
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public string Code { get; set; }
        public bool Cash_on_delivery { get; set; }
        public string Additional_services { get; set; }
    }
}
