using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of inventory positions.
    /// </summary>
    public class ResponseInventoryPositionList
    {
        public List<ResponseInventoryPosition> inventoryPositionList;
    }
}
