/*
 * Bundles a document head with a new delivery method id and a delivery method code for one change
 * of delivery method. The id and the code are not checked against each other.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DocumentHeadDeliveryMethodUpdate
    {
        private DocumentHead _documentHead;
        private int _id_delivery_method_new;
        private string _delivery_method_code;

        public DocumentHead documentHead { get => _documentHead; set => _documentHead = value; }
        public int id_delivery_method_new { get => _id_delivery_method_new; set => _id_delivery_method_new = value; }
        public string delivery_method_code { get => _delivery_method_code; set => _delivery_method_code = value; }
    }
}
