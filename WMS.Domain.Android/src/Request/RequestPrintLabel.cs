/*
 * Print request for labels: serial, due date, label count and an optional amount. The due date is
 * kept as a yyyy-MM-dd string in serial_due_date, and serial_due_date_dt converts it to and from
 * DateTime.
 */
using System;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Request
{
    public class RequestPrintLabel
    {
        public String serial;
        [Obsolete("Uporabi serial_due_date_dt")]
        public string serial_due_date;

        public int label_amount;
        public Nullable<decimal> amount;

        [System.Runtime.Serialization.IgnoreDataMember]
        public Nullable<DateTime> serial_due_date_dt
        {
            get
            {
                // Null or empty gives null; anything else must match yyyy-MM-dd exactly, so a
                // value carrying a time part throws FormatException here.
                if (String.IsNullOrEmpty(serial_due_date))
                {
                    return null;
                }
                else
                    return DateTime.ParseExact(serial_due_date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                if (!value.HasValue)
                {
                    serial_due_date = null;
                }
                else
                {
                    // The stored string uses the same pattern the getter parses, and the time of
                    // day is dropped.
                    serial_due_date = value.Value.ToString("yyyy-MM-dd");
                }
            }
        }
    }
}
