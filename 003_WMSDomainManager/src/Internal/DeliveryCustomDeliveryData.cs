namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Custom delivery data sent to a carrier.
    /// </summary>
    public class DeliveryCustomDeliveryData
    {

    }
}
