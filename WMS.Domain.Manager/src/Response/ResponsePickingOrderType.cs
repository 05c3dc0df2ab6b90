/*
 * Pairs a numeric order id with its display text; both are stored without checks.
 */
namespace WMS.Domain.Manager.Response
{
    public class ResponsePickingOrderType
    {
        private int orderId;
        private string orderText;

        public int OrderId { get => orderId; set => orderId = value; }
        public string OrderText { get => orderText; set => orderText = value; }
    }
}
