using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Stock line data for a product, location and serial; id -1 means that no stock line was
    /// found.
    /// </summary>
    public class ResponseStock
    {
        public decimal? cleanliness;
        public bool create_new_stock;
        public string description;
        public decimal detail_amount;
        public DateTime? dt_serial_due_date;
        public DateTime? dt_serial_insert_date;
        public int id;
        public DateTime? manufacture_date;
        public string note;
        public bool quarantine;
        public DateTime? serial_due_date_dt;
        public string serial_lot;
    }
}
