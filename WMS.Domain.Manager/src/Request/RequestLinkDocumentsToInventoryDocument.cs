/*
 * Groups a list of document heads with one inventory head in a single request object; both backing
 * fields start null until a caller or deserializer sets them.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Manager.Request
{
    public class RequestLinkDocumentsToInventoryDocument
    {
        private List<DocumentHead> documentHeadList;

        private InventoryHead inventoryHead;

        public List<DocumentHead> DocumentHeadList { get => documentHeadList; set => documentHeadList = value; }
        public InventoryHead InventoryHead { get => inventoryHead; set => inventoryHead = value; }
    }
}
