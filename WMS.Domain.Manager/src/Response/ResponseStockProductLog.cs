/*
 * One stock movement log row for a product: product identity and unit, serial and due date, old,
 * new and changed amounts on the source and destination side with their locations and warehouses,
 * the worker and the event time. Each property reads and writes its backing field without checks,
 * and nothing here computes the changed amount from the old and new ones.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseStockProductLog
    {
        private int _product_id;
        private string _product_name;
        private string _product_code;
        private string _product_default_barcode;
        /// <summary>
        /// Unit of measure short code, held as text only.
        /// </summary>
        private string _unit_of_measure_short_code;

        private string _serial;
        /// <summary>
        /// Nullable, so a movement without a due date carries null.
        /// </summary>
        private DateTime? _serial_due_date;


        /// <summary>
        /// Source-side amounts are nullable, so a side that was not touched can report null rather
        /// than 0.
        /// </summary>
        private decimal? _source_oldAmount;
        private decimal? _source_newAmount;
        /// <summary>
        /// Stored as given: old 10 and new 7 would suggest a change of -3, but this class neither
        /// computes nor checks that.
        /// </summary>
        private decimal? _source_changed_amount;
        /// <summary>
        /// Location ids are plain ints defaulting to 0, so a missing location reads as 0 while its
        /// barcode and name read as null.
        /// </summary>
        private int _source_location_id;
        private string _source_location_barcode;
        private string _source_location_name;

        /// <summary>
        /// Destination amounts mirror the source ones field for field.
        /// </summary>
        private decimal? _destination_oldAmount;
        private decimal? _destination_newAmount;
        private decimal? _destination_changed_amount;
        private int _destination_location_id;
        private string _destination_location_barcode;
        private string _destination_location_name;

        /// <summary>
        /// Warehouses are kept per side apart from locations, so a row can name a different
        /// warehouse on each side.
        /// </summary>
        private int _source_warehouse_id;
        private string _source_warehouse_barcode;
        private string _source_warehouse_name;

        private int _destination_warehouse_id;
        private string _destination_warehouse_barcode;
        private string _destination_warehouse_name;

        /// <summary>
        /// Worker id defaults to 0 and name to null when unset.
        /// </summary>
        private string _worker_name;
        private int _worker_id;

        /// <summary>
        /// Non-nullable, so an unset event time reads as DateTime.MinValue.
        /// </summary>
        private DateTime _event_time;


        public int Product_id
        {
            get
            {
                return _product_id;
            }

            set
            {
                _product_id = value;
            }
        }

        public string Product_name
        {
            get
            {
                return _product_name;
            }

            set
            {
                _product_name = value;
            }
        }

        public string Product_code
        {
            get
            {
                return _product_code;
            }

            set
            {
                _product_code = value;
            }
        }

        public string Unit_of_measure_short_code
        {
            get
            {
                return _unit_of_measure_short_code;
            }

            set
            {
                _unit_of_measure_short_code = value;
            }
        }

        /// <summary>
        /// Property accessors below pass straight through, in a different order from the fields.
        /// </summary>
        public decimal? Source_oldAmount
        {
            get
            {
                return _source_oldAmount;
            }

            set
            {
                _source_oldAmount = value;
            }
        }

        public decimal? Source_newAmount
        {
            get
            {
                return _source_newAmount;
            }

            set
            {
                _source_newAmount = value;
            }
        }

        /// <summary>
        /// A null change amount stays null; it is not filled from the old and new amounts.
        /// </summary>
        public decimal? Source_changed_amount
        {
            get
            {
                return _source_changed_amount;
            }

            set
            {
                _source_changed_amount = value;
            }
        }

        /// <summary>
        /// The getter returns 0 when no location id was set.
        /// </summary>
        public int Source_location_id
        {
            get
            {
                return _source_location_id;
            }

            set
            {
                _source_location_id = value;
            }
        }

        public string Source_location_barcode
        {
            get
            {
                return _source_location_barcode;
            }

            set
            {
                _source_location_barcode = value;
            }
        }

        public string Source_location_name
        {
            get
            {
                return _source_location_name;
            }

            set
            {
                _source_location_name = value;
            }
        }

        public decimal? Destination_oldAmount
        {
            get
            {
                return _destination_oldAmount;
            }

            set
            {
                _destination_oldAmount = value;
            }
        }

        public decimal? Destination_newAmount
        {
            get
            {
                return _destination_newAmount;
            }

            set
            {
                _destination_newAmount = value;
            }
        }

        public decimal? Destination_changed_amount
        {
            get
            {
                return _destination_changed_amount;
            }

            set
            {
                _destination_changed_amount = value;
            }
        }

        public int Destination_location_id
        {
            get
            {
                return _destination_location_id;
            }

            set
            {
                _destination_location_id = value;
            }
        }

        public string Destination_location_barcode
        {
            get
            {
                return _destination_location_barcode;
            }

            set
            {
                _destination_location_barcode = value;
            }
        }

        public string Destination_location_name
        {
            get
            {
                return _destination_location_name;
            }

            set
            {
                _destination_location_name = value;
            }
        }
        
        public string Worker_name
        {
            get
            {
                return _worker_name;
            }

            set
            {
                _worker_name = value;
            }
        }

        public int Worker_id
        {
            get
            {
                return _worker_id;
            }

            set
            {
                _worker_id = value;
            }
        }

        /// <summary>
        /// The value is stored as given, with no time zone conversion.
        /// </summary>
        public DateTime Event_time
        {
            get
            {
                return _event_time;
            }

            set
            {
                _event_time = value;
            }
        }

        public string Serial
        {
            get
            {
                return _serial;
            }

            set
            {
                _serial = value;
            }
        }

        /// <summary>
        /// Null when the serial has no due date.
        /// </summary>
        public DateTime? Serial_due_date
        {
            get
            {
                return _serial_due_date;
            }

            set
            {
                _serial_due_date = value;
            }
        }

        public int Source_warehouse_id
        {
            get
            {
                return _source_warehouse_id;
            }

            set
            {
                _source_warehouse_id = value;
            }
        }

        public string Source_warehouse_barcode
        {
            get
            {
                return _source_warehouse_barcode;
            }

            set
            {
                _source_warehouse_barcode = value;
            }
        }

        public string Source_warehouse_name
        {
            get
            {
                return _source_warehouse_name;
            }

            set
            {
                _source_warehouse_name = value;
            }
        }

        public int Destination_warehouse_id
        {
            get
            {
                return _destination_warehouse_id;
            }

            set
            {
                _destination_warehouse_id = value;
            }
        }

        public string Destination_warehouse_barcode
        {
            get
            {
                return _destination_warehouse_barcode;
            }

            set
            {
                _destination_warehouse_barcode = value;
            }
        }

        public string Destination_warehouse_name
        {
            get
            {
                return _destination_warehouse_name;
            }

            set
            {
                _destination_warehouse_name = value;
            }
        }

        /// <summary>
        /// Compact accessor that behaves the same as the longer ones above.
        /// </summary>
        public string Product_default_barcode
        {
            get { return _product_default_barcode; }
            set { _product_default_barcode = value; }
        }
    }
}
