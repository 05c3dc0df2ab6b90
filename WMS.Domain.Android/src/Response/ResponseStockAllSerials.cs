using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One stock line of a product on a location.
    /// </summary>
    public class ResponseStockAllSerials
    {
        public int id;
        public string serial;
        public decimal detail_amount;
        public DateTime? serial_due_date_dt;
        public string serial_lot;
    }
}
