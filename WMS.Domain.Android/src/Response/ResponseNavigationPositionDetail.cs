/*
 * Holds one stock line offered while navigating a position as public fields.
 */
using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One stock line offered while navigating a position: serial data, amounts and reservation
    /// limits.
    /// </summary>
    public class ResponseNavigationPositionDetail
    {
        public decimal? detail_amount;
        public decimal? detail_expected_amount;
        public bool dueDateAcceptable;
        /// <summary>
        /// id is nullable while id_serial is a plain int, so a line without its own id still has
        /// id_serial, which is 0 when unset.
        /// </summary>
        public int? id;
        public int id_serial;
        public int id_worker;
        public string serial;
        public decimal? serial_cleanliness;
        public string serial_description;
        public DateTime? serial_due_date_dt;
        public string serial_lot;
        public DateTime? serial_manufacture_date_dt;
        public string serial_note;
        public bool serial_quarantine;
        public string sscc;
        /// <summary>
        /// This reservation pair repeats the pair on ResponseDocumentPosition and defaults to false
        /// and 0 in the same way.
        /// </summary>
        public bool stock_is_reservation_capped;
        public decimal stock_reservation_allowed_overshoot_amount;
        public bool unchangeable_serial_or_lot;
    }
}
