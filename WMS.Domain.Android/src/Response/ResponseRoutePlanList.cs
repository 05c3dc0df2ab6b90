using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of route plans.
    /// </summary>
    public class ResponseRoutePlanList
    {
        public List<ResponseRoutePlan> routePlanList;

        /// <summary>
        /// Starts with an empty list so callers can add without a null check.
        /// </summary>
        public ResponseRoutePlanList()
        {
            routePlanList = new List<ResponseRoutePlan>();
        }
    }
}
