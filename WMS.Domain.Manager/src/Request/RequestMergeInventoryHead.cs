/*
 * Pairs one inventory head id with a list of SearchInventoryHead entries; the id defaults to 0 and
 * the list to null until set, and nothing here checks for duplicates.
 */
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Manager.Request
{
    public class RequestMergeInventoryHead
    {
        private int _id_inventory_head;

        private List<SearchInventoryHead>  _inventoryHeadList;

        public int Id_inventory_head { get => _id_inventory_head; set => _id_inventory_head = value; }

        public List<SearchInventoryHead> InventoryHeadList { get => _inventoryHeadList; set => _inventoryHeadList = value; }
    }
}
