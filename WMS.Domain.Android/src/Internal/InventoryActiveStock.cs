/*
 * Keys active stock by location, product and optional SSCC; details starts null.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Internal
{
    public class InventoryActiveStock
    {
        public int id_location;
        public int id_product;
        public int? id_sscc;

        public List<InventoryActiveStockDetail> details;
    }

}
