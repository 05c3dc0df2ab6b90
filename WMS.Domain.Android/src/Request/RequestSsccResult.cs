/*
 * Lists removed position ids and SSCC data; both lists start null.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Request
{
    public class RequestSsccResult
    {
        public List<int> removedPositions { get; set; }
        public List<RequestSsccData> ssccList { get; set; }

    }
}
