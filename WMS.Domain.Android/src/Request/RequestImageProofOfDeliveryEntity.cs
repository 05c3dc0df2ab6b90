/*
 * One proof-of-delivery image for a route plan and document head, with its upload status and
 * courier package number.
 */
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Request
{
    public class RequestImageProofOfDeliveryEntity
    {
        public int routePlanId;
        public int documentHeadId;
        public sbyte[] image;
        public int uploadStatus;
        public string courierPackageNumber;
    }
}
