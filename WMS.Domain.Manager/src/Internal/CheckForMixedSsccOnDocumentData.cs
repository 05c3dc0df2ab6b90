/*
 * Holds one row of detail data used to check a document for SSCCs with mixed content, as settable
 * properties covering the amount, product, serial, both locations and the SSCC.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Row read to check a document for SSCCs with mixed content.
    /// </summary>
    public class CheckForMixedSsccOnDocumentData
    {
        public int Id_document_head { get; set; }
        public int Id_document_position { get; set; }
        public int Id_document_position_detail { get; set; }
        public decimal? Expected_amount { get; set; }
        public decimal? Amount { get; set; }
        public int Id_product { get; set; }
        public string Product_code { get; set; }
        public string Product_name { get; set; }
        public int Id_product_type { get; set; }
        public int? Id_product_serial { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// Non-nullable, unlike most optional fields here, so a row without a due date holds
        /// DateTime's default value.
        /// </summary>
        public DateTime Serial_due_date { get; set; }
        public string Serial_lot { get; set; }
        public int? Id_location_to { get; set; }
        public string Location_to_code { get; set; }
        public string Location_to_name { get; set; }
        public int? Id_location_from { get; set; }
        public string Location_from_code { get; set; }
        public string Location_from_name { get; set; }
        /// <summary>
        /// Id_sscc and both location ids are nullable, so rows without an SSCC or location keep
        /// null.
        /// </summary>
        public int? Id_sscc { get; set; }
        public string Sscc_code { get; set; }
    }
}
