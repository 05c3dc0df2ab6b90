/*
 * One inventory position for a location and product; its details list starts null.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Internal
{
    public class InventoryDocumentContent
    {
        public int id_inventory_position;
        public int id_location;
        public int id_product;

        public List<InventoryDocumentContentDetail> details;
    }
}
