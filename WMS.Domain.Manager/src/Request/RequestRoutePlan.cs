/*
 * Pairs a worker id with a route plan id; both public fields default to 0.
 */
namespace WMS.Domain.Manager.Request
{
    public class RequestRoutePlan
    {
        public int workerId;
        public int idRoutePlan;
    }
}
