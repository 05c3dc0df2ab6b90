/*
 * Carries one inventory count line and a list of detail ids. The due date is held as a yyyy-MM-dd
 * string in serial_due_date, the field that is serialized. serial_due_date_dt converts that string
 * to and from DateTime and is marked IgnoreDataMember, so serializers that honor that attribute
 * leave it out. RequestInventoryPositionDetailIds pairs a list of position detail ids with the
 * worker sending them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using WMS.Domain.Manager;

namespace WMS.Domain.Android.Request
{
    public class RequestInventoryPosition
    {
        public Nullable<int> id; // Id popisovalne pozicije ali null, če gre za urejanje obstoječe popisovalne pozicije
        public Nullable<int> document_position_detail_id; // Sklic na document_position_detail
        public int id_inventory_head;
        public int id_product;
        public decimal new_amount;
        public decimal change_amount;
        public string serial;
        /// <summary>
        /// Datum v formatu "YYYY-MM-DD" ali null
        /// </summary>
        [Obsolete("Uporabi serial_due_date_dt")]
        public string serial_due_date;
        public string serial_lot;
        public Nullable<int> id_location;
        public int id_worker;
        /// <summary>
        /// Predvidena količina ali null
        /// </summary>
        public Nullable<decimal> expected_amount;
        public int id_status;
        public string barcode;
        /// <summary>
        /// Id SSCC kode, ki hrani ta artikel
        /// </summary>
        public int? id_sscc;

        [IgnoreDataMember]
        public Nullable<DateTime> serial_due_date_dt
        {
            get
            {
                // Null or empty strings read as no date rather than failing to parse.
                if (String.IsNullOrEmpty(serial_due_date))
                {
                    return null;
                }
                else
                {
                    // A value with a time part after a space is cut to the text before the first
                    // space, and the getter stores that shortened string back into
                    // serial_due_date.
                    int idx = serial_due_date.IndexOf(' ');
                    if (idx != -1)
                    {
                        serial_due_date = serial_due_date.Substring(0, idx);
                    }
                    // ParseExact accepts only the yyyy-MM-dd layout under invariant culture, so
                    // any other layout throws FormatException.
                    return DateTime.ParseExact(serial_due_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                }
            }
            set
            {
                if (!value.HasValue)
                {
                    serial_due_date = null;
                }
                else
                {
                    // Written with the same pattern the getter parses; any time of day in the
                    // DateTime is dropped.
                    serial_due_date = value.Value.ToString("yyyy-MM-dd");
                }
            }
        }
    }

    public class RequestInventoryPositionDetailIds
    {
        public int id_worker;
        public List<int> inventoryPositionDetailIds;

    }

}
