/*
 * Splits each outbound view line that is partly filled and partly short into two lines: the
 * original keeps only what was picked, allocated or already on the document, and a new line
 * carries just the missing quantity. The input list is changed in place and the same instance is
 * returned. New lines are collected during the loop and appended after all original lines, in the
 * order of the lines they came from. Lines that are null, receive lines, bookkeeping type 2, lines
 * with no shortfall and lines with nothing filled are left untouched.
 */
using System.Collections.Generic;
using System.Linq;
using WMS.Domain.Android.Internal;
using WMS.Domain;

namespace WMS.WebService.Android.BusinessLogic {
    public static class DocumentMissingLinesExpander {
        public static List<DocumentPositionViewLine> AppendMissingLines(List<DocumentPositionViewLine> viewLines) {
            // A null list comes back as null and an empty list comes back unchanged, so callers
            // get back whatever they passed in.
            if (viewLines == null || viewLines.Count == 0) return viewLines;
            // New lines go into a separate list because adding to viewLines while the foreach runs
            // over it would throw InvalidOperationException.
            List<DocumentPositionViewLine> missingLines = new List<DocumentPositionViewLine>();
            foreach (DocumentPositionViewLine line in viewLines) {
                if (line == null) continue;
                if (line.Is_Receive) continue;
                // Lines with Id_Bookkeeping_Type 2 are never split and keep their Qty_Missing as
                // it is.
                if (line.Id_Bookkeeping_Type == 2) continue;
                decimal qtyMissing = line.Qty_Missing;
                if (qtyMissing <= 0m) continue;
                // Without picks, the line counts as filled if anything is allocated now or already
                // on the document; with picks, it counts if any pick has filled plus still-to-fill
                // above zero. A line that is entirely missing stays as a single line with its full
                // Qty_Missing.
                bool hasSomethingFilled =
                    (line.Qty_Allocated_Now > 0) ||
                    ((line.Picks == null || line.Picks.Count == 0) && line.Qty_Already_OnDoc > 0) ||
                    (line.Picks != null && line.Picks.Any(p => (p.Qty_Filled + p.Qty_Still_To_Fill) > 0));
                if (!hasSomethingFilled) continue;
                // Example: picks (filled 3, still 2) and (filled 1, still 0) give 6, so with
                // Qty_Missing 4 the original line becomes ordered 6 and the new line ordered 4.
                decimal originalOrderedFromPicks = 0m;
                if (line.Picks != null && line.Picks.Count > 0) {
                    originalOrderedFromPicks = line.Picks.Sum(p => (p.Qty_Filled + p.Qty_Still_To_Fill));
                } else {
                    originalOrderedFromPicks = line.Qty_Already_OnDoc + line.Qty_Allocated_Now;
                }
                // A negative sum is clamped to 0 so the original line is never given a negative
                // ordered quantity.
                if (originalOrderedFromPicks < 0m) originalOrderedFromPicks = 0m;
                // The new line copies identity, product and note fields, but every on-document and
                // allocated quantity is zero, no source location is set and Picks is not copied,
                // so nothing can be picked against it.
                var missingLine = new DocumentPositionViewLine {
                    Picking_Head                  = line.Picking_Head,
                    Id_Order_Position             = line.Id_Order_Position,
                    Id_Document_Position          = line.Id_Document_Position,
                    Id_Product                    = line.Id_Product,
                    Product_Code                  = line.Product_Code,
                    Product_Name                  = line.Product_Name,
                    Product_Type                  = line.Product_Type,
                    Id_Bookkeeping_Type           = line.Id_Bookkeeping_Type,
                    Visible_On_Terminal           = line.Visible_On_Terminal,
                    Id_Product_Original           = line.Id_Product_Original,
                    Product_Code_Original         = line.Product_Code_Original,
                    Product_Name_Original         = line.Product_Name_Original,
                    Product_Type_Original         = line.Product_Type_Original,
                    Qty_Ordered_Normalized        = qtyMissing,
                    Qty_Already_OnDoc             = 0m,
                    Qty_Allocated_Now             = 0m,
                    Qty_OnDoc_After               = 0m,
                    Qty_Missing                   = qtyMissing,
                    Document_Position_Sum_All_Locations = line.Document_Position_Sum_All_Locations,
                    Source_Id_Location_From       = null,
                    Product_Type_Short_Code       = IFC.MapProductTypeShortCode(line.Product_Type),
                    LineText                      = $"{line.Product_Code} | no stock {qtyMissing}",
                    Is_Receive                    = false,
                    Note                          = line.Note,
                    Internal_Note                 = line.Internal_Note,
                    Product_Allowed_Quantity_Deviation = line.Product_Allowed_Quantity_Deviation,
                    Product_Is_Within_Allowed_Quantity_Deviation = line.Product_Is_Within_Allowed_Quantity_Deviation
                };
                // The shortfall is zeroed here because it now lives only on the new line; leaving
                // it would count the same missing quantity twice.
                line.Qty_Missing            = 0m;
                line.Qty_Ordered_Normalized = originalOrderedFromPicks;
                if (line.Picks != null) {
                    // Each pick's ordered quantity is reset to its own filled plus still-to-fill,
                    // so the picks add up to the new Qty_Ordered_Normalized set just above.
                    foreach (DocumentPositionViewLine.ProductPick p in line.Picks) p.Qty_Ordered_On_Pick = p.Qty_Filled + p.Qty_Still_To_Fill;
                }
                missingLines.Add(missingLine);
            }
            // Appending only after the loop keeps the new lines out of the iteration, so they are
            // never split again.
            viewLines.AddRange(missingLines);
            return viewLines;
        }
    }
}
