/*
 * Plain data classes describe a document position, its details, scanned barcodes, SSCC entries and
 * document-type flags, with XmlSerializer attributes setting the XML names. DocumentPosition is
 * the main record. It holds a ScannedBarcodeFullList and a list of StockSsccExport items. The
 * classes contain no logic.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;

namespace WMS.WebService.Komunikator
{
    /// <summary>
    /// Position, product, detail, serial, location and picking fields sit side by side in one flat
    /// object, so each instance carries a single detail_id next to its position_id.
    /// </summary>
    public class DocumentPosition
    {
        public int position_id { get; set; }
        public string product_code { get; set; }
        public string product_default_barcode { get; set; }
        public string product_unit_of_measure_code { get; set; }
        public decimal? position_sum_amount { get; set; }
        public string position_note { get; set; }
        public int detail_id { get; set; }
        public decimal? detail_amount { get; set; }
        public decimal? detail_expected_amount { get; set; }
        public string detail_serial { get; set; }
        public DateTime? detail_serial_due_date { get; set; }
        public string detail_serial_lot { get; set; }
        public string detail_serial_production_line { get; set; }
        public string detail_serial_description { get; set; }
        public string detail_serial_note { get; set; }
        /// <summary>
        /// This is a non-nullable bool, unlike the nullable serial fields around it, so it reads
        /// false when it is never set.
        /// </summary>
        public bool detail_serial_quarantine { get; set; }
        public decimal? detail_serial_cleanliness { get; set; }
        public DateTime? detail_serial_manufacture_date { get; set; }
        public string location_from_code { get; set; }
        public string location_to_code { get; set; }
        public string warehouse_from_code { get; set; }
        public string warehouse_to_code { get; set; }
        public string picking_erp_head { get; set; }
        public int? picking_position_id { get; set; }
        public int? picking_erp_position_number { get; set; }
        public string picking_erp_position_document_number { get; set; }
        public int id_product_type { get; set; }
        public int? id_product_type_from_erp { get; set; }
        public string scanned_product_code { get; set; }
        public int? id_production_document_type { get; set; }
        /// <summary>
        /// The barcodes go in a wrapper object so they serialize under one
        /// scanned_barcode_full_list element.
        /// </summary>
        public ScannedBarcodeFullList scanned_barcode_full_list { get; set; }
        /// <summary>
        /// With XmlSerializer, this becomes an sscc_list element holding one sscc element per item,
        /// a name that comes from XmlType on StockSsccExport.
        /// </summary>
        public List<StockSsccExport> sscc_list { get; set; }
    }

    [XmlRoot("scanned_barcode_full_list")]
    public class ScannedBarcodeFullList
    {
        /// <summary>
        /// XmlElement writes each string as its own repeated scanned_barcode_full element straight
        /// inside the parent, with no extra array wrapper element.
        /// </summary>
        [XmlElement("scanned_barcode_full")]
        public List<string> ScannedBarcodes { get; set; }
    }

    [XmlType("sscc")]  // Ez lesz a tömbelem neve
    public class StockSsccExport
    {
        public int id { get; set; }
        public string code { get; set; }
        public decimal amount { get; set; }
        public DateTime insert_date { get; set; }
        public int id_status { get; set; }
    }

    /// <summary>
    /// The stock ids are nullable, so a detail can have a source stock, a target stock, both or
    /// neither.
    /// </summary>
    public class DocumentPositionDetail
    {
        public int id { get; set; }
        public decimal? amount { get; set; }
        public decimal? expected_amount { get; set; }
        public string serial { get; set; }
        public DateTime? serial_due_date { get; set; }
        public int? id_stock_from { get; set; }
        public int? id_stock_to { get; set; }
    }

    /// <summary>
    /// These three flags start out false unless they are set.
    /// </summary>
    public class Document_type
    {
        public bool customer_required { get; set; }
        public bool location_from_required { get; set; }
        public bool location_to_required { get; set; }

    }

}
