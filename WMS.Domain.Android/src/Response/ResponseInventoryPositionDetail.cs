/*
 * Holds one counted inventory detail as public fields, with position-level and detail-level
 * amounts on the same object.
 */
using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One counted detail of an inventory position with serial, location and amounts.
    /// </summary>
    public class ResponseInventoryPositionDetail
    {
        public int affectedRows;
        public decimal? detail_amount;
        public decimal? detail_expected_amount;
        public int id;
        public int id_inventory_position;
        public int? id_location;
        public int id_product;
        public int? id_product_serial;
        public int id_worker;
        public string location_barcode;
        /// <summary>
        /// affectedRows and parentPositionDeleted sit beside the row's data in the same object.
        /// </summary>
        public bool parentPositionDeleted;
        /// <summary>
        /// positionSumAmount is non-nullable and position_sum_amount is nullable; they are separate
        /// fields and nothing here keeps them equal.
        /// </summary>
        public decimal positionSumAmount;
        public decimal? position_expected_amount;
        public decimal? position_sum_amount;
        public string serial;
        public string serial_description;
        public DateTime? serial_due_date_dt;
        public string serial_lot;
        public string serial_note;
        public string sscc_code;
    }
}
