/*
 * Describes one link between a picking head, a document position and its detail, carrying product
 * code and name, amounts, serial data and the WMS and ERP head link texts, all as settable
 * properties with no logic.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Link of a position to the document it came from or went to.
    /// </summary>
    public class PositionDocumentLink
    {
        public int id_document_erp_setting { get; set; }
        public int picking_head_id { get; set; }
        public bool bookmark { get; set; }
        public int document_position_id { get; set; }
        public string bookmark_note { get; set; }
        public int document_position_detail_id { get; set; }
        public string product_code { get; set; }
        public string product_name { get; set; }
        /// <summary>
        /// Both amounts are nullable, so a missing amount stays null instead of 0.
        /// </summary>
        public decimal? expected_amount { get; set; }
        public decimal? amount { get; set; }
        public string wms_head_link { get; set; }
        public string erp_head_link { get; set; }
        public string serial { get; set; }
        public string serial_lot { get; set; }
        public DateTime? serial_due_date { get; set; }
    }
}
