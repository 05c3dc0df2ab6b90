/*
 * Defines the request shapes for stock transfers and document positions, plus small wrappers for
 * id lists, a location barcode and a transfer list. RequestStockTransfer and
 * RequestDocumentPosition store their dates as yyyy-MM-dd strings. They expose DateTime?
 * properties that convert on every get and set, so the string field is the only stored state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// Bundles a worker id with stock transfer ids; the list starts null.
    /// </summary>
    public class RequestStockTransferIds
    {
        public int id_worker;
        public List<int> stockTransferIds;
    }
    public class RequestStockTransfer
    {
        public int? id;
        public int id_product;
        public int id_location;
        public decimal new_amount;
        public string serial;
        /// <summary>
        /// Marked Obsolete in favour of serial_due_date_dt, but it is still the stored value that
        /// the property reads and writes.
        /// </summary>
        [Obsolete("Uporabi serial_due_date_dt")]
        public string serial_due_date;
        public int? id_sscc;
        public int id_worker;
        public string barcode;

        /// <summary>
        /// Carries IgnoreDataMember, so a serializer that honours that attribute sends only the
        /// string, and this property rebuilds the date from it on each get.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? serial_due_date_dt
        {
            get
            {
                // A null or empty string returns null. Any other text must match yyyy-MM-dd
                // exactly, or ParseExact throws a FormatException; a month written without its
                // leading zero, for example, fails.
                if (string.IsNullOrEmpty(serial_due_date))
                {
                    return null;
                }
                else
                    return DateTime.ParseExact(serial_due_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            set
            {
                // Setting null clears the string. Any other value is written as yyyy-MM-dd and its
                // time of day is dropped, so a get after the set returns midnight of that day.
                if (!value.HasValue)
                {
                    serial_due_date = null;
                }
                else
                {
                    serial_due_date = value.Value.ToString("yyyy-MM-dd");
                }
            }
        }
    }

    /// <summary>
    /// Describes one document position request. It carries the product, serial and lot, optional
    /// from and to locations, picking links, a status, barcodes, SSCC data and serial attributes.
    /// </summary>
    public class RequestDocumentPosition
    {
        public int? id;
        public int? document_position_detail_id;
        public int id_document_head;
        public int id_product;
        public int id_product_type;
        public decimal new_amount;
        public string serial;
        [Obsolete("Uporabi serial_due_date_dt")]
        public string serial_due_date;
        public string serial_lot;
        public int? id_location_from;
        public int? id_location_to;
        public int id_worker;
        public decimal? expected_amount;
        public int? id_picking_position;
        public int? id_picking_position_detail;
        public int id_status;
        public string barcode;
        public string barcode_full;
        public string product_code;
        public RequestCreateSscc requestReceiveCreateSscc;
        public bool virtual_picking_position;

        /// <summary>
        /// Uses the same conversion as RequestStockTransfer: an empty string gives null, and any
        /// other text must be exactly yyyy-MM-dd.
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
                else
                    return DateTime.ParseExact(serial_due_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            set
            {
                if (!value.HasValue)
                {
                    serial_due_date = null;
                }
                else
                {
                    serial_due_date = value.Value.ToString("yyyy-MM-dd");
                }
            }
        }

        public bool is_sample;
        public string production_line;
        public string sscc_code;
        public int? id_sscc;

        public string product_serial_description;
        public string product_serial_note;
        public string product_serial_manufacture_date;
        public decimal? product_serial_cleanliness;
        public bool product_serial_quarantine;

        /// <summary>
        /// Converts product_serial_manufacture_date the same way: null or empty gives null, a
        /// non-matching string throws on get, and set keeps only the date part.
        /// </summary>
        public DateTime? product_serial_manufacture_date_dt
        {
            get
            {
                if (string.IsNullOrEmpty(product_serial_manufacture_date))
                {
                    return null;
                }
                else
                    return DateTime.ParseExact(product_serial_manufacture_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            set
            {
                if (!value.HasValue)
                {
                    product_serial_manufacture_date = null;
                }
                else
                {
                    product_serial_manufacture_date = value.Value.ToString("yyyy-MM-dd");
                }
            }
        }
    }

    /// <summary>
    /// Carries a worker, an optional document head, detail ids and scan results; both lists start
    /// null.
    /// </summary>
    public class RequestDocumentPositionDetailIds
    {
        public int id_worker;

        public int? id_document_head;
        public List<int> documentPositionDetailIds;
        public List<WMS.Domain.Android.Response.ResponsePositionDetailScan> scanList; // iz mobitela dobis stvari

    }

    public class RequestLocation
    {
        public string barcode;
    }

    /// <summary>
    /// Wraps a list of stock transfer requests; the list starts null.
    /// </summary>
    public class RequestStockTransferList
    {
        public List<RequestStockTransfer> requestStockTransferList;
    }
}
