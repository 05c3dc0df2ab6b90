/*
 * Flat record of one inventory position history entry, with product, optional serial, location and
 * worker each given as ids and display strings, plus an amount change, a sum amount and a
 * timestamp.
 */
using System;

namespace WMS.Domain.Android.Response
{
    public class ResponseInventoryPositionHistory
    {
        public int id;
        public int id_inventory_position;
        public int id_product;
        public string product_code;
        public string product_name;
        public int? id_product_serial;
        public string product_serial;
        public int id_location;
        public string location_code;
        public string location_name;
        public decimal amount_change;
        public decimal sum_amount;
        public int id_worker;
        public string worker_name;
        public DateTime date_time;
    }
}
