/*
 * Holds one detail line under a picking position: serial and due date, Sscc, the expected,
 * available, ordered and processed amounts, and the from and to warehouses by id, code and name;
 * every amount is nullable, so null means not set rather than zero.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Serial/lot detail of a picking position.
    /// </summary>
    public class PickingPositionDetail
    {
        public decimal? Expected_amount { get; set; }
        public string Serial { get; set; }
        public DateTime? Serial_due_date { get; set; }
        public decimal? Available_amount { get; set; }
        public decimal? Ordered_amount { get; set; }
        /// <summary>
        /// The id is a plain int, so a detail not yet given one reads 0.
        /// </summary>
        public int Id_picking_position_detail { get; set; }
        public int? id_warehouse_from { get; set; }
        public int? id_warehouse_to { get; set; }
        public string Sscc { get; set; }
        public decimal? Processed_amount { get; set; }
        public decimal? hard_reservation { get; set; }
        public string code_warehouse_from { get; set; }
        public string name_warehouse_from { get; set; }
        public string code_warehouse_to { get; set; }
        public string name_warehouse_to { get; set; }
        public int? id_sscc { get; set; }
    }
}
