using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// File sent to or from the web service.
    /// </summary>
    public class FileData
    {
        public string file_name { get; set; }
        public DateTime last_access { get; set; }
    }
}
