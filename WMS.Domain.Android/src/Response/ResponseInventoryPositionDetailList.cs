using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of inventory position details.
    /// </summary>
    public class ResponseInventoryPositionDetailList
    {
        public List<ResponseInventoryPositionDetail> inventoryPositionDetailList;

        /// <summary>
        /// Starts with an empty list so callers can add without a null check.
        /// </summary>
        public ResponseInventoryPositionDetailList()
        {
            inventoryPositionDetailList = new List<ResponseInventoryPositionDetail>();
        }
    }
}
