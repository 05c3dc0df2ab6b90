/*
 * Request payload describing one document position change: product, amounts, serial data, source
 * and target locations, worker and status. Its public fields carry the values as they stand, with
 * no checks or conversions between them.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace WMS.Domain.Manager.Request
{
    public class RequestDocumentPosition
    {
        public int? id;

        public int? document_position_detail_id;

        public int id_document_head;

        public int id_product;

        public decimal new_amount;

        public string serial;

        /// <summary>
        /// The Obsolete attribute steers callers to serial_due_date_dt, but the two members are not
        /// linked here, so setting one leaves the other unchanged.
        /// </summary>
        [Obsolete("Uporabi serial_due_date_dt")]
        public string serial_due_date;

        /// <summary>
        /// Marked IgnoreDataMember, so data-contract serialization skips it.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? serial_due_date_dt { get; set; }

        public string serial_lot;


        public int? id_location_from;

        public int? id_location_to;

        public int id_worker;

        public decimal? expected_amount;

        public int? id_picking_position;

        public int id_status;

        public string barcode;

        public bool virtual_picking_position;

        public bool is_sample;

        public string production_line;
    }
}
