/*
 * Holds one serial or lot detail of a document position: amount, serial data, source and target
 * locations, SSCCs and the worker. stock_from, stock_to and worker hold whole Stock and Worker
 * objects, so one detail can carry full records as well as ids.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Serial/lot detail of a document position: amount, serial, due date and locations.
    /// </summary>
    public class DocumentPositionDetail
    {
        public string serial { get; set; }
        public bool is_sample { get; set; }
        public decimal? amount { get; set; }
        public DateTime? serial_due_date { get; set; }
        public string production_line { get; set; }
        public int? document_position_detail_id { get; set; }
        public decimal? expected_amount { get; set; }
        public int? id_location_from { get; set; }
        public string code_location_from { get; set; }
        public string name_location_from { get; set; }
        public int? id_warehouse_from { get; set; }
        public string code_warehouse_from { get; set; }
        public string name_warehouse_from { get; set; }
        public DateTime? last_change { get; set; }
        public string lot_note { get; set; }
        public string lot_date_note { get; set; }
        public string scanned_product_code { get; set; }
        public string scanned_barcode_full { get; set; }
        public Stock stock_from { get; set; }
        public Stock stock_to { get; set; }
        public string serial_lot { get; set; }
        public int? id_document_position { get; set; }
        public Worker worker { get; set; }
        /// <summary>
        /// idt_document_position_detail is a nullable DateTime, like last_change.
        /// </summary>
        public DateTime? idt_document_position_detail { get; set; }
        /// <summary>
        /// Source and target SSCCs each have a nullable id and a code string, kept as separate
        /// values.
        /// </summary>
        public int? id_sscc_from { get; set; }
        public string sscc_code_from { get; set; }
        public int? id_sscc_to { get; set; }
        public string sscc_code_to { get; set; }
        public int? id_product_serial { get; set; }
        public int? id_location_to { get; set; }
    }
}
