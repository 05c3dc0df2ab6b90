/*
 * One stock entry on an SSCC, with its location, the amount on the SSCC and an optional serial,
 * lot and due date.
 */
using System;

namespace WMS.Domain.Android.Internal
{
    public class StockContentForSSCC
    {
        public int id_sscc;
        public int id_stock;
        public int id_product;
        public int? id_product_serial;
        public int id_location;
        public decimal amount_on_sscc;

        public string serial;
        public string serial_lot;
        public DateTime? serial_due_date;
    }
}
