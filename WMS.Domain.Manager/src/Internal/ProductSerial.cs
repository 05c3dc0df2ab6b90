/*
 * Holds one serial or lot of a product with its due, insert and manufacture dates, description,
 * note, quarantine flag and cleanliness value; the dates and cleanliness are nullable, while
 * Quarantine defaults to false.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Serial or lot of a product with its due date.
    /// </summary>
    public class ProductSerial
    {
        public int Id_product { get; set; }
        public string Serial { get; set; }
        public DateTime? SerialDueDate { get; set; }
        public int Id { get; set; }
        public DateTime? SerialInsertDate { get; set; }
        public string Description { get; set; }
        public string Note { get; set; }
        public bool Quarantine { get; set; }
        public decimal? Cleanliness { get; set; }
        public DateTime? ManufactureDate { get; set; }
        public string SerialLot { get; set; }
    }
}
