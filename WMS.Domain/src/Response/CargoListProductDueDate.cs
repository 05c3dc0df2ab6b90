/*
 * Product code and name paired with a serial and its due date, which is nullable and may be
 * absent.
 */
using System;

namespace WMS.Domain.Response
{
    public class CargoListProductDueDate
    {
        public string product_code { get; set; }
        public string product_name { get; set; }
        public DateTime? serial_due_date { get; set; }
        public string serial { get; set; }
    }
}
