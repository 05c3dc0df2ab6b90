using WMS.WebService.Android.DatabaseClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// Rows are kept in stock order. Each check below only removes rows and never changes them.
    /// </summary>
    public static class FilterStockCandidates
    {
        /// <summary>
        /// PURE: Filters stock rows to remove obviously invalid candidates.
        /// Eliminates rows with zero/negative amounts, mismatched product/warehouse/location/serial.
        /// No DB or side effects.
        /// </summary>
        /// <param name="req">Allocation request context</param>
        /// <param name="stockSlice">Stock snapshot</param>
        /// <returns>Filtered list of valid stock candidates</returns>
        public static System.Collections.Generic.List<WMS.WebService.Android.DatabaseClasses.DbStockSlice.StockRow> Run(
            AllocationRequest req,
            WMS.WebService.Android.DatabaseClasses.DbStockSlice stockSlice)
        {
            var result = new System.Collections.Generic.List<WMS.WebService.Android.DatabaseClasses.DbStockSlice.StockRow>();

            if (req == null || stockSlice == null || stockSlice.Stock == null) return result;

            foreach (var s in stockSlice.Stock)
            {
                // Basic guards
                if (s.Amount <= 0) continue;
                // A request for a receive skips the warehouse check, so stock from any warehouse
                // can match.
                if (s.Id_Product != req.Id_Product) continue;

                // Warehouse scope (skip when receiving)
                if (!req.Is_Receive && req.Id_Warehouse.HasValue &&
                     s.Id_Warehouse != req.Id_Warehouse.Value)
                    continue;

                // Optional delegated from location
                if (req.Delegated_Id_Location_From.HasValue &&
                    s.Id_Location != req.Delegated_Id_Location_From.Value)
                    continue;

                // Optional delegated product serial
                if (req.Delegated_Id_Product_Serial.HasValue)
                {
                    // Once a serial is delegated, rows without a serial can never match it.
                    if (!s.Id_Product_Serial.HasValue)
                        continue;
                    if (s.Id_Product_Serial.Value != req.Delegated_Id_Product_Serial.Value)
                        continue;
                }

                // Product types 2 and 3 require serial to allocate
                if (req.Product_Type == 2 || req.Product_Type == 3)
                {
                    if (!s.Id_Product_Serial.HasValue)
                        continue;
                }

                result.Add(s);
            }

            return result;
        }
    }
}
