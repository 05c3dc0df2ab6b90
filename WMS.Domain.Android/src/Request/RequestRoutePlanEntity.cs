using System;
using System.Collections.Generic;

namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// Route plan sent from the device, with the truck, the worker and the document and picking
    /// heads it carries.
    /// </summary>
    public class RequestRoutePlanEntity
    {
        public List<RequestDocumentHeadEntity> documentHeadList;
        public string name;
        public List<RequestPickingHeadEntity> pickingHeadList;
        public DateTime routeDate;
        public int routePlanId;
        public int truckId;
        public int workerId;
    }
}
