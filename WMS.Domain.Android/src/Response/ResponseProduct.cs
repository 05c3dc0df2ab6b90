/*
 * Holds one product for the handheld as public fields covering codes, barcodes, categories, units,
 * pack sizes, dimensions and handling flags. Alternate barcodes, default zones and scans arrive as
 * lists that stay null until assigned.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Product as the handheld sees it: codes, barcodes, categories, units, pack sizes, dimensions
    /// and handling flags.
    /// </summary>
    public class ResponseProduct
    {
        public string adr_packing_group;
        public string adr_un_number;
        /// <summary>
        /// allow_decimal is a short rather than a bool, so it is tested numerically.
        /// </summary>
        public short allow_decimal;
        public int allowed_quantity_deviation;
        public List<string> alternateBarcodeList;
        /// <summary>
        /// Three pack amounts are kept apart: one tied to the barcode and two to the product.
        /// </summary>
        public decimal amount_in_pack_for_barcode;
        public decimal amount_in_pack_for_product;
        public decimal amount_in_pack_for_product_2;
        public string barcode;
        public string category_1_code;
        public string category_1_name;
        public string category_2_code;
        public string category_2_name;
        public bool certificate_is_required;
        public string code;
        public string comparison_code;
        public string default_barcode;
        public string default_location_barcode;
        public string default_location_name;
        public string description;
        public bool fragile;
        /// <summary>
        /// Dimensions and weights are non-nullable decimals, so an unknown value reads as 0.
        /// </summary>
        public decimal height;
        public int id;
        public int id_bookkeeping_type;
        public int id_product_type;
        public int id_status;
        public bool ignore_due_date;
        public bool is_lot_equal_to_due_date;
        public decimal length;
        public string name;
        public string note;
        public List<ResponseProductDefaultZone> productDefaultZoneList;
        public List<ResponsePositionDetailScan> scanList;
        public string technical_description;
        /// <summary>
        /// The three unit_of_measure fields and unit_of_measurement are separate strings; nothing
        /// here ties them together.
        /// </summary>
        public string unit_of_measure;
        public string unit_of_measure_2;
        public string unit_of_measure_3;
        public string unit_of_measurement;
        public decimal weight;
        public decimal weight_net;
        public decimal width;
    }
}
