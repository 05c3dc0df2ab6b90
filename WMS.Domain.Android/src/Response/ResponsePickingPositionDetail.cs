/*
 * Defines the picking detail list wrapper and the detail record it holds; the wrapper's
 * constructor creates the list empty. Each detail carries amounts, serial and lot data, source and
 * target stock and locations, scan and SSCC lists, and a due date. The due date is stored as a
 * yyyy-MM-dd string and read or written as a DateTime through a converting property.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using WMS.Domain.Android.Request;

namespace WMS.Domain.Android.Response
{
    public class ResponsePickingPositionDetailList
    {
        public List<ResponsePickingPositionDetail> pickingPositionDetailList;

        public ResponsePickingPositionDetailList()
        {
            pickingPositionDetailList = new List<ResponsePickingPositionDetail>();
        }
    }

    public class ResponsePickingPositionDetail
    {
        public int? id;
        public int id_picking_position;
        public string product_code;
        public decimal? detail_amount;
        public decimal? detail_expected_amount;
        public decimal? position_sum_amount;
        public decimal? complete_position_sum_amount;
        public decimal? position_expected_amount;

        public decimal? amount_in_pack;

        [Obsolete("Uporabi serial_due_date_dt")]
        public string serial_due_date;
        /// <summary>
        /// Marked IgnoreDataMember, so serializers that honor the attribute pass only the string
        /// field. The getter returns null for a null or empty string and otherwise parses it
        /// exactly as yyyy-MM-dd with the invariant culture, throwing FormatException on any other
        /// layout, for example a value that has a time part.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? serial_due_date_dt
        {
            get
            {
                if (string.IsNullOrEmpty(serial_due_date))
                {
                    return null;
                }

                return DateTime.ParseExact(serial_due_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            set
            {
                if (value == null)
                {
                    serial_due_date = null; 
                    return;
                }

                // Keeps only the date part, so any time of day on the assigned value is dropped.
                serial_due_date = value.Value.ToString("yyyy-MM-dd");
            }
        }
        public bool dueDateAcceptable = true;

        public string serial;
        public string serial_lot;
        public bool unchangeable_serial_or_lot;
        public string serial_description;
        public string serial_note;
        public int? id_stock_from;
        public string location_from_barcode;
        public int? location_from_id;
        public int? id_stock_to;
        public string location_to_barcode;
        public int? location_to_id;
        public int id_worker;
        public int id_product;
        public int id_product_type;
        public decimal positionSumAmount;
        public int affectedRows;
        public bool parentPositionDeleted;
        public int? idDetailDeleted;
        public List<ResponsePositionDetailScan> scanList;
        public List<RequestSsccData> ssccList;
        public string sscc;
        public int? id_product_serial;
    }
}
