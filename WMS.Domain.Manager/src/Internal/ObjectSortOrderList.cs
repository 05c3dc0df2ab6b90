using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// List of sort orders to save.
    /// </summary>
    public class ObjectSortOrderList
    {
        public List<ObjectSortOrder> objectList { get; set; }
    }
}
