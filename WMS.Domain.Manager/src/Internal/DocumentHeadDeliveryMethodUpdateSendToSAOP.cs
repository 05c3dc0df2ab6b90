/*
 * Carries a delivery method change keyed by a document head id and an erp_head value, where
 * DocumentHeadDeliveryMethodUpdate holds the whole document head; both types carry an id and a
 * code for the method.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DocumentHeadDeliveryMethodUpdateSendToSAOP
    {
        private int _id_document_head;
        private string _erp_head;
        private int _id_delivery_method;
        private string _delivery_method_code;

		public int id_document_head { get => _id_document_head; set => _id_document_head = value; }
		public string erp_head { get => _erp_head; set => _erp_head = value; }
		public int id_delivery_method { get => _id_delivery_method; set => _id_delivery_method = value; }
		public string delivery_method_code { get => _delivery_method_code; set => _delivery_method_code = value; }
	}
}
