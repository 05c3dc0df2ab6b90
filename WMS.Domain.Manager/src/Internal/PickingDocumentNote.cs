namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Note written on a picking head by a worker.
    /// </summary>
    public class PickingDocumentNote
    {
        public int document_id { get; set; }
        public string note { get; set; }
        public string internal_note { get; set; }
    }
}
