/*
 * Holds one document position with its product, detail rows and custom values as settable
 * properties. The details sit in a BindingList from System.ComponentModel, which raises change
 * events, so bound views follow rows added or removed. Twelve custom fields give three slots each
 * for int, decimal, string and DateTime values.
 */
using System;
using System.ComponentModel;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// One position of a document with its product and serial/lot details.
    /// </summary>
    public class DocumentPosition
    {
        public int? id_picking_head { get; set; }
        public int? position_id { get; set; }
        public int id_status { get; set; }
        public Product product { get; set; }
        /// <summary>
        /// A BindingList rather than a List, so changes raise ListChanged for anything bound to it.
        /// </summary>
        public BindingList<DocumentPositionDetail> positionDetailsDataList { get; set; }
        public decimal? sum_amount { get; set; }
        public string Product_name { get; set; }
        public string product_default_barcode { get; set; }
        public int id_document_head { get; set; }
        public int? id_picking_position { get; set; }
        public string note { get; set; }
        /// <summary>
        /// The custom slots are all nullable, so unused ones stay null.
        /// </summary>
        public int? Int_value_custom { get; set; }
        public int? Int_value_custom_2 { get; set; }
        public int? Int_value_custom_3 { get; set; }
        public decimal? Decimal_value_custom { get; set; }
        public decimal? Decimal_value_custom_2 { get; set; }
        public decimal? Decimal_value_custom_3 { get; set; }
        public string String_value_custom { get; set; }
        public string String_value_custom_2 { get; set; }
        public string String_value_custom_3 { get; set; }
        public DateTime? Datetime_value_custom { get; set; }
        public DateTime? Datetime_value_custom_2 { get; set; }
        public DateTime? Datetime_value_custom_3 { get; set; }
        public string Product_code { get; set; }
        public decimal? expected_amount { get; set; }

        /// <summary>
        /// Product kinds as stored in product_type_id that carry a serial or lot.
        /// </summary>
        public enum ProductType
        {
            /// <summary>
            /// Only 2, 3 and 4 have names, so casting any other product_type_id gives an unnamed
            /// value.
            /// </summary>
            lot = 2,
            serial = 3,
            serialAndDate = 4
        }
    }
}
