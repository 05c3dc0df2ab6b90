using System.Collections.Generic;
using WMS.Domain.Android.Request;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Result of a quick scan: the document, the location and what the device must ask for next.
    /// </summary>
    public class ResponseQuickScan
    {
        public int DocumentHeadId;
        public ResponseLocation Location;
        public string PickingPositionInternalNote;
        public string PickingPositionNote;
        public bool QuickModeLocationIsNotSet;
        public bool RequestAdditionalData;
        public bool RequireSerial;
        public bool RequireSerialDueDate;
        public bool RequireSerialDueDateExpiredConfirmation;
        public bool RequireSerialLot;
        public List<RequestSsccData> SsccList;
        public RequestQuickScan Request;
        public ResponseProduct Product;

        public ResponseQuickScan()
        {
        }

        /// <summary>
        /// A response that asks the device for more data: it carries the request back with the
        /// product that was found, so that the device can resend it with the value filled in.
        /// </summary>
        public ResponseQuickScan(bool requestAdditionalData, RequestQuickScan request, ResponseProduct product)
        {
            RequestAdditionalData = requestAdditionalData;
            DocumentHeadId = request.DocumentHeadId;
            Request = request;
            Product = product;
        }
    }
}
