/*
 * Request payload pairing a worker id with inventory position detail ids.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Request
{
    public class RequestInventoryPositionDetailIds
    {
        public int id_worker;

        public List<int> inventoryPositionDetailIds;
    }
}
