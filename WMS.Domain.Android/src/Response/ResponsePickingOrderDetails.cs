namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Picking head data of a warehouse order.
    /// </summary>
    public class ResponsePickingOrderDetails
    {

    }
}
