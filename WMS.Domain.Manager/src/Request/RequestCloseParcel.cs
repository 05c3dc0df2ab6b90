/*
 * Request payload naming a document head, its parcel numbers and an optional delivery method.
 */
namespace WMS.Domain.Manager.Request
{
    public class RequestCloseParcel
    {
        public int document_head_id;

        public string parcelNumbers;

        public int? deliveryMethodId;
    }
}
