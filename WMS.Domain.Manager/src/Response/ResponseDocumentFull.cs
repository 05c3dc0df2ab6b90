/*
 * Pairs a DocumentHead with a PickingHead in one response object; both references start null and
 * are set independently, so either may be absent.
 */
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Manager.Response
{
    public class ResponseDocumentFull
    {
        private DocumentHead _head;
        private PickingHead _pickingHead;



        public DocumentHead Head { get => _head; set => _head = value; }
        public PickingHead pickingHead { get => _pickingHead; set => _pickingHead = value; }
    }
}
