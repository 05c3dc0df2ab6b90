using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// The worker's note on a head together with the other workers' notes.
    /// </summary>
    public class ResponseHeadNote
    {
        public List<ResponseNote> otherNoteList;
        public ResponseNote workerNote;
    }
}
