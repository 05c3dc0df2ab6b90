using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of inventory heads.
    /// </summary>
    public class ResponseInventoryHeadList
    {
        public List<ResponseInventoryHead> inventoryHeadList;

        /// <summary>
        /// Starts with an empty list so callers can add without a null check.
        /// </summary>
        public ResponseInventoryHeadList()
        {
            inventoryHeadList = new List<ResponseInventoryHead>();
        }
    }
}
