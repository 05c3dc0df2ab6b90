using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Note written on a document head by a worker.
    /// </summary>
    public class DocumentNote
    {
        public string message { get; set; }
        public int id_document_head { get; set; }
        public int id_worker { get; set; }
        public DateTime? modify_datetime { get; set; }
        public string worker_full_name { get; set; }
        public string resolve_hint_message { get; set; }
    }
}
