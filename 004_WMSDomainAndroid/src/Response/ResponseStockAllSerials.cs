namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One stock line of a product on a location.
    /// </summary>
    public class ResponseStockAllSerials
    {

    }
}
