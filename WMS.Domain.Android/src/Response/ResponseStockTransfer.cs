/*
 * Holds one stock transfer line as public fields.
 */
using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One stock transfer line.
    /// </summary>
    public class ResponseStockTransfer
    {
        public decimal amount;
        /// <summary>
        /// changeDt is required while serial_due_date_dt is nullable, so a line can have no due
        /// date.
        /// </summary>
        public DateTime changeDt;
        public int id;
        public int id_location;
        public string product_code;
        public string serial;
        public DateTime? serial_due_date_dt;
        public string serial_lot;
        public int warehouse_id;
    }
}
