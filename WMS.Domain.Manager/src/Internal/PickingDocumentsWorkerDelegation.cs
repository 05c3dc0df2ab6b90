using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Delegation of picking documents to workers.
    /// </summary>
    public class PickingDocumentsWorkerDelegation
    {
        public List<int> DocumentIdList { get; set; }
        public List<int> RemoveLinkWorkerList { get; set; }
        public List<int> AddLinkWorkerList { get; set; }
    }
}
