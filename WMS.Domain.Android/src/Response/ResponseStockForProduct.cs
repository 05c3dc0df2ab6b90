using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One serial in stock for a product.
    /// </summary>
    public class ResponseStockForProduct
    {
        public decimal amount;
        public string serial;
        public DateTime? serial_due_date_dt;
    }
}
