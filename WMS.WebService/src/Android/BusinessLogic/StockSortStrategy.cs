/*
 * Sorts stock rows by one of three modes and returns a new list. The input list itself is not
 * reordered, and a null or empty input yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMS.WebService.Android.DatabaseClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    public static class StockSortStrategy
    {
        public enum SortMode { FEFO, FIFO, DATE_FIFO }

        public static List<DbStockSlice.StockRow> Run(List<DbStockSlice.StockRow> source, SortMode mode)
        {
            if (source == null || source.Count == 0) return new List<DbStockSlice.StockRow>();

            IEnumerable<DbStockSlice.StockRow> q;
            switch (mode)
            {
                case SortMode.FEFO:
                    // Earliest serial due date comes first. Rows with no due date or no location
                    // weight sort last, and Id_Stock breaks any remaining tie.
                    q = source
                        .OrderBy(s => s.Serial_Due_Date ?? DateTime.MaxValue)
                        .ThenBy(s => s.Location_Weight ?? int.MaxValue)
                        .ThenBy(s => s.Id_Stock);
                    break;

                case SortMode.DATE_FIFO:
                    // Dated rows come first, compared by the calendar day of Insert_Dt, so the
                    // time of day is ignored. Undated rows follow, ordered by Id_Stock. For
                    // example, two rows inserted on the same day at 08:00 and 17:00 tie on the
                    // date and are separated by Location_Weight.
                    q = source
                        .OrderBy(s => s.Insert_Dt.HasValue ? 0 : 1)
                        .ThenBy(s => s.Insert_Dt.HasValue ? s.Insert_Dt.Value.Date : DateTime.MaxValue)
                        .ThenBy(s => s.Insert_Dt.HasValue ? 0 : s.Id_Stock)
                        .ThenBy(s => s.Location_Weight ?? int.MaxValue)
                        .ThenBy(s => s.Id_Stock);
                    break;

                case SortMode.FIFO:
                default:
                    q = source.OrderBy(s => s.Id_Stock);
                    break;
            }
            return q.ToList();
        }
    }
}
