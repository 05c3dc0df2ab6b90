namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One handling-unit row of a warehouse order with its picking head.
    /// </summary>
    public class ResponsePickingOrderDetailsHU
    {
        public int id_warehouse_order_head;
        public ResponsePickingOrderDetails pickingHead;
    }
}
