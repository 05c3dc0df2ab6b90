/*
 * Splits a requested quantity greedily across candidate stock rows, in the order the candidates
 * are given. The result is a set of allocation lines, each copying a row's location, serial, SSCC
 * and warehouse details plus the quantity taken. Run only reads the candidates.
 * ApplyConsumptionToSlice then subtracts the allocated quantities from the matching rows of a
 * DbStockSlice and drops rows that reach zero or less. The candidate order alone decides which
 * rows are drawn first, so a list ordered by StockSortStrategy.Run sets the picking priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMS.WebService.Android.DatabaseClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// Greedy alocator: rozdělí Qty_Need mezi Stock řádky zvolené dle strategie.
    /// </summary>
    public static class StockToOrderAlocator
    {
        /// <summary>
        /// Snapshot of one candidate row plus the quantity drawn from it. DueDateAcceptable is true
        /// only when both the customer and the product flags are true.
        /// </summary>
        public sealed class Allocation
        {
            public int Id_Stock { get; set; }
            public int Id_Location { get; set; }
            public string Location_Code { get; set; }
            public string Location_Name { get; set; }
            public int? Location_Usage_Type { get; set; }
            public int? Location_Type { get; set; }

            public int? Id_Product_Serial { get; set; }
            public string Serial { get; set; }
            public DateTime? Serial_Due_Date { get; set; }
            public string Serial_Lot { get; set; }
            public int? Id_Sscc { get; set; }
            public string Sscc_Code { get; set; }

            /// <summary>Množství rozdělené z tohoto Stock řádku.</summary>
            public decimal Qty { get; set; }

            public int Id_Warehouse { get; set; }
            public string Warehouse_Code { get; set; }
            public string Warehouse_Name { get; set; }

            public bool Fragile { get; set; }
            public bool Is_Sample { get; set; }
            public string Production_Line { get; set; }
            public DateTime? Insert_Dt { get; set; }
            public string Description { get; set; }
            public string Note { get; set; }
            public bool Quarantine { get; set; }
            public decimal? Cleanliness { get; set; }
            public DateTime? Manufacture_Date { get; set; }

            public bool Customer_DueDate_Acceptable { get; set; }
            public bool Product_DueDate_Acceptable { get; set; }
            public bool DueDateAcceptable => Customer_DueDate_Acceptable && Product_DueDate_Acceptable;
        }

        /// <summary>
        /// For any positive need, QtyAllocated plus QtyMissing equals QtyNeed, because every amount
        /// taken is subtracted from the remaining need.
        /// </summary>
        public sealed class AllocationResult
        {
            public decimal QtyNeed { get; set; }
            public decimal QtyAllocated { get; set; }
            public decimal QtyMissing { get; set; }
            public List<Allocation> Lines { get; } = new List<Allocation>();
        }

        public static AllocationResult Run(AllocationRequest req, List<DbStockSlice.StockRow> candidates)
        {
            var result = new AllocationResult();
            // A null request gives an all-zero result with no lines.
            if (req == null) return result;

            decimal need = req.Qty_Need();
            result.QtyNeed = need;

            // Bookkeeping type 2 reports the whole positive need as allocated without reading the
            // candidates or adding lines. As a result, ApplyConsumptionToSlice has nothing to
            // subtract for it.
            if (req.Id_Bookkeeping_Type == 2)
            {
                if (need > 0) result.QtyAllocated = need; // fiktivně plně
                result.QtyMissing = 0;
                return result;
            }

            // With a zero or negative need, QtyMissing copies that value and can be negative here.
            // At the end of the method it is clamped to zero instead.
            if (need <= 0 || candidates == null || candidates.Count == 0)
            {
                result.QtyMissing = need;
                return result;
            }

            foreach (var s in candidates)
            {
                if (need <= 0) break;
                // Stops once the need is covered, and skips rows whose amount is zero or negative.
                if (s.Amount <= 0) continue;

                decimal take;
                // For product type 3, rows without a serial are skipped and each remaining row
                // gives at most one unit. When less than one whole unit is still needed, for
                // example 0.5, the loop stops and that 0.5 becomes QtyMissing.
                if (req.Product_Type == 3) // serial
                {
                    if (!s.Id_Product_Serial.HasValue) continue;
                    if (Math.Floor((double)need) < 1d) break;
                    take = Math.Min(1m, s.Amount);
                }
                else
                {
                    // Other product types take the smaller of the row amount and the remaining
                    // need. For example, a need of 10 against rows of 4 and 8 yields lines of 4
                    // and 6, and QtyMissing is 0.
                    take = s.Amount < need ? s.Amount : need;
                }
                if (take <= 0) continue;

                result.Lines.Add(new Allocation
                {
                    Id_Stock = s.Id_Stock,
                    Id_Location = s.Id_Location,
                    Location_Code = s.Location_Code,
                    Location_Name = s.Location_Name,
                    Location_Usage_Type = s.Location_Usage_Type,
                    Location_Type = s.Location_Type,
                    Id_Product_Serial = s.Id_Product_Serial,
                    Serial = s.Serial,
                    Serial_Due_Date = s.Serial_Due_Date,
                    Serial_Lot = s.Serial_Lot,
                    Id_Sscc = s.Id_Sscc,
                    Sscc_Code = s.Sscc_Code,
                    Qty = take,
                    Id_Warehouse = s.Id_Warehouse,
                    Warehouse_Code = s.Warehouse_Code,
                    Warehouse_Name = s.Warehouse_Name,
                    Fragile = s.Fragile,
                    Is_Sample = s.Is_Sample,
                    Production_Line = s.Production_Line,
                    Insert_Dt = s.Insert_Dt,
                    Description = s.Description,
                    Note = s.Note,
                    Quarantine = s.Quarantine,
                    Cleanliness = s.Cleanliness,
                    Manufacture_Date = s.Manufacture_Date,
                    Customer_DueDate_Acceptable = s.Customer_DueDate_Acceptable,
                    Product_DueDate_Acceptable  = s.Product_DueDate_Acceptable
                });
                need -= take;
                result.QtyAllocated += take;
            }

            result.QtyMissing = need > 0 ? need : 0;
            return result;
        }

        /// <summary>
        /// Zmenší Amount ve slice o alokovaná množství; vyčerpané řádky odebere.
        /// </summary>
        public static void ApplyConsumptionToSlice(
            DbStockSlice slice,
            AllocationResult allocation)
        {
            if (slice == null || slice.Stock == null) return;
            if (allocation == null || allocation.Lines == null || allocation.Lines.Count == 0) return;

            foreach (var alloc in allocation.Lines)
            {
                // Each line is matched to the first slice row with the same Id_Stock. Lines whose
                // row is no longer in the slice are ignored.
                var row = slice.Stock.FirstOrDefault(s => s.Id_Stock == alloc.Id_Stock);
                if (row == null) continue;
                row.Amount -= alloc.Qty;
                // Removing the row does not disturb the loop, which enumerates allocation.Lines
                // rather than slice.Stock.
                if (row.Amount <= 0) slice.Stock.Remove(row);
            }
        }
    }
}
