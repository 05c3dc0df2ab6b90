/*
 * Pairs the boolval flag with a job id string.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseIssueSsccJob
    {
        public bool boolval;
        public string jobId;
    }
}
