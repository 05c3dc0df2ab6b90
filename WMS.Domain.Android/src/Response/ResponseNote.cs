using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One note with its author and time of change.
    /// </summary>
    public class ResponseNote
    {
        public int id;
        public string message;
        public DateTime modify_datetime;
        public string worker_full_name;
    }
}
