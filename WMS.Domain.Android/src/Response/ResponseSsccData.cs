/*
 * Serial string with an optional decimal amount.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseSsccData
    {
        public string serial;
        public decimal? amount;
    }
}
