using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One product serial with its due date.
    /// </summary>
    public class ResponseProductSerial
    {
        public int id;
        public string serial;
        public string serial_due_date;
        public DateTime? serial_due_date_dt;
    }
}
