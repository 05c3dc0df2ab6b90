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
    }
}
