using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One preset title for proof of delivery notes.
    /// </summary>
    public class ResponsePODPresetTitle
    {
        public int id;
        public DateTime insert_datetime;
        public string title;
    }
}
