/*
 * Links a document head to a route plan with delivery and creating workers, scanned content, an
 * optional picking head and the plan date as a string.
 */
using System;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Request
{
    public class RequestLinkDocumentHeadToRoutePlan
    {
        public int routePlanId;
        public int documentHeadId;
        public int deliveryWorkerId;
        public int createWorkerId;
        public String scannedContent;
        public Nullable<int> pickingHeadId;
        public String routePlanDate;
    }
}
