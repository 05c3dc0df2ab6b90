/*
 * Holds one detail row of a document position (product, serial and lot data, source and target
 * stock and location, amounts), plus a list wrapper with a sum across all locations. Most ids and
 * amounts are nullable, so an unset value stays distinct from zero.
 */
using System;
using System.Collections.Generic;

namespace WMS.Domain.Manager.Response
{
    public class ResponseDocumentPositionDetail
    {
        public int? id { get; set; }
        public int id_document_position { get; set; }
        public string product_code { get; set; }
        public decimal? detail_amount { get; set; }
        public decimal? detail_expected_amount { get; set; }
        public decimal? position_sum_amount  { get; set; }
        public decimal? complete_position_sum_amount { get; set; }
        public decimal? position_expected_amount { get; set; }
        public decimal? amount_in_pack { get; set; }

        public string serial { get; set; }

        /// <summary>
        /// The attribute points callers to serial_due_date_dt, which keeps the due date as a
        /// nullable DateTime rather than text.
        /// </summary>
        [Obsolete("Uporabi serial_due_date_dt")]
        public string serial_due_date { get; set; }
        public string serial_lot { get; set; }

        public bool unchangeable_serial_or_lot { get; set; }

        /// <summary>
        /// A public field, not a property, that stays true unless code sets it to false.
        /// </summary>
        public bool dueDateAcceptable = true;
        private DateTime? _serial_due_date_dt;
        public DateTime? serial_due_date_dt
        {
            get => _serial_due_date_dt;
            set { _serial_due_date_dt = value; }
        }

        public int? id_stock_from { get; set; }
        public string location_from_barcode { get; set; }
        public int? location_from_id { get; set; }
        public int? id_stock_to { get; set; }
        public string location_to_barcode { get; set; }
        public int? location_to_id { get; set; }
        public int id_worker { get; set; }
        public int id_product { get; set; }
        /// <summary>
        /// Non-nullable, so it reads 0 when unset, unlike position_sum_amount.
        /// </summary>
        public decimal positionSumAmount { get; set; }

        public int affectedRows { get; set; }

        public bool parentPositionDeleted { get; set; }
    }

    public class ResponseDocumentPositionDetailList
    {
        public decimal? document_position_sum_all_locations;
        public List<ResponseDocumentPositionDetail> documentPositionDetailList;

        /// <summary>
        /// Creates the row list empty so rows can be added at once, while the all-locations sum
        /// stays null until set.
        /// </summary>
        public ResponseDocumentPositionDetailList()
        {
            documentPositionDetailList = new List<ResponseDocumentPositionDetail>();
        }
    }
}
