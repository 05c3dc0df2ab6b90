/*
 * Carries the data for executing one stock move: source stock, optional destination stock,
 * product, location, amount, serial details, product type and SSCC state. All properties are
 * expression-bodied pass-throughs to private fields, with no checks and no links between them.
 */
using System;

namespace WMS.Domain.Android.Internal
{
    public class StockTransferExecuteMoveData
    {
        private int id_stock;
        /// <summary>
        /// Nullable while id_stock is not, so a missing destination reads null but an unset source
        /// stock reads 0.
        /// </summary>
        private int? destination_stock_id;
        private int id_product;
        private int id_location;
        private decimal amount;
        private string serial;
        private DateTime? serial_due_date;
        private string serial_lot;
        private int id_product_type;
        private int? id_sscc;
        /// <summary>
        /// The SSCC status, editable and breakdown values each have an Original_ counterpart stored
        /// in a separate field. The setters do not link a value to its counterpart, so changing one
        /// leaves the other unchanged, and both must be set explicitly.
        /// </summary>
        private int? sscc_status;
        private bool sscc_editable;
        private bool sscc_breakdown;
        private int? original_sscc_status;
        private bool original_sscc_editable;
        private bool original_sscc_breakdown;

        public int Id_stock { get => id_stock; set => id_stock = value; }
        public int Id_product { get => id_product; set => id_product = value; }
        public int Id_location { get => id_location; set => id_location = value; }
        public decimal Amount { get => amount; set => amount = value; }
        public string Serial { get => serial; set => serial = value; }
        /// <summary>
        /// Held as DateTime? here, unlike the yyyy-MM-dd strings that the request classes store.
        /// </summary>
        public DateTime? Serial_due_date { get => serial_due_date; set => serial_due_date = value; }
        public int Id_product_type { get => id_product_type; set => id_product_type = value; }
        public int? Destination_stock_id { get => destination_stock_id; set => destination_stock_id = value; }
        public string Serial_lot { get => serial_lot; set => serial_lot = value; }
        public int? Id_sscc { get => id_sscc; set => id_sscc = value; }
        public int? Sscc_status { get => sscc_status; set => sscc_status = value; }
        public int? Original_sscc_status { get => original_sscc_status; set => original_sscc_status = value; }
        public bool Sscc_editable { get => sscc_editable; set => sscc_editable = value; }
        public bool Sscc_breakdown { get => sscc_breakdown; set => sscc_breakdown = value; }
        public bool Original_sscc_editable { get => original_sscc_editable; set => original_sscc_editable = value; }
        public bool Original_sscc_breakdown { get => original_sscc_breakdown; set => original_sscc_breakdown = value; }
    }
}
