/*
 * Uploads a block of log text tied to whichever document, picking, inventory, route plan or worker
 * ids are set; unused ones stay null.
 */
namespace WMS.Domain.Android.Request
{
    public class RequestLogUpload
    {
        /// <summary>
        /// Document head id
        /// </summary>
        public int? documentHeadId;
        public int? pickingHeadId;
        public int? inventoryHeadId;
        public int? routePlanId;
        public int? workerId;
        public string logs;
    }
}
