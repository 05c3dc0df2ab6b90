namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Result of deleting stock transfer lines.
    /// </summary>
    public class ResponseStockTransferDeleteResult
    {

    }
}
