/*
 * Turns allocation requests and stock-allocation results into DocumentPositionViewLine rows with
 * signed quantities, a chosen source location, merged ProductPick entries and a readable LineText.
 * BuildLine builds one row. It uses GetOrCreatePick to fold on-document picks and allocation
 * fragments into picks keyed by detail, stock, location, serial and SSCC, and ComposeLineText to
 * render the summary. The list-level methods then work on rows already built:
 * RecalculateQtyOrderedOnParentPosition reconciles ordered totals across rows of one order
 * position, and calculateAllowedQuantityDeviations reads those totals to set a tolerance flag.
 * SplitByPickLocation and GroupDelegatedLinesByLocation reshape rows by location. Receipts carry
 * negative row quantities and issues positive ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Android.Internal;
//using WMS.WebService.Model;

namespace WMS.WebService.Android.BusinessLogic
{

    /// <summary>
    /// Holds no state of its own. Each method works only on its arguments and the rows and picks
    /// they hold, and several methods change those rows or picks in place.
    /// </summary>
    public static class DocumentViewBuilder
    {

        /// <summary>
        /// Builds one view row for a request and its optional allocation. Row quantities are stored
        /// signed: for receipts the absolute values are multiplied by -1, for issues by 1. So a
        /// receipt ordering 10, with 4 already on the document and 3 allocated, stores -10, -4, -3
        /// and -7 after. Picks come from onDocPicks first and from allocation lines second, merged
        /// wherever their keys match. A given productCode or productName overrides both the current
        /// and the original product names.
        /// </summary>
        public static DocumentPositionViewLine BuildLine(
            AllocationRequest req,
            StockToOrderAlocator.AllocationResult alloc,
            string productCode = null,
            string productName = null,
            IEnumerable<DocumentPositionViewLine.ProductPick> onDocPicks = null,
            Dictionary<int,decimal> productIdsWithReservationCap = null)
        {
            // Absolute values are taken before the sign is applied, so the stored sign depends
            // only on Is_Receive and not on the sign the caller used.
            decimal sign = req.Is_Receive ? -1m : 1m;
            decimal expected = Math.Abs(req.Qty_Expected_Per_Line);
            decimal onDocAbs = Math.Abs(req.Qty_Already_On_Doc);
            // A null allocation counts as zero allocated, and later steps that read alloc.Lines
            // check for null first.
            decimal allocAbs = alloc != null ? Math.Abs(alloc.QtyAllocated) : 0m;

            decimal qtyExpectedSigned = expected * sign;
            decimal qtyOnDocSigned = onDocAbs * sign;
            decimal qtyAllocSigned = allocAbs * sign;

            // This is the quantity the document will hold once the allocation is added. For an
            // issue with 4 on the document and 3 allocated, it is 7.
            decimal onDocAfter = qtyOnDocSigned + qtyAllocSigned;

            decimal missing;
            missing = 0m;
            // Only issues can report missing stock; for a receipt, missing stays zero. Example: an
            // issue of 10 with 7 after gives 3 missing, while 12 after gives -2, which is clamped
            // to 0.
            if (!req.Is_Receive)
            {
                missing = qtyExpectedSigned - onDocAfter;
                if (missing < 0) missing = 0m;
            }

            // Rows with bookkeeping type 2 never report missing stock, whatever their direction,
            // and this overrides the value computed above.
            if (req.Id_Bookkeeping_Type == 2) missing = 0m;

            // The source location is chosen in this order: the delegated from-location (only for
            // delegated requests), then the first allocation line's location, then the on-document
            // location holding the most quantity, then the request's seed value.
            int? sourceIdLocationFrom = null;
            if (req.Is_Delegated && req.Delegated_Id_Location_From.HasValue)
                sourceIdLocationFrom = req.Delegated_Id_Location_From;
            if (!sourceIdLocationFrom.HasValue && alloc != null && alloc.Lines.Count > 0)
                sourceIdLocationFrom = alloc.Lines[0].Id_Location;
            if (!sourceIdLocationFrom.HasValue && onDocPicks != null)
            {
                // Picks are summed per location as filled plus still-to-fill. The largest total
                // wins and ties go to the lower location id. Example: location 4 with 5 and
                // location 2 with 5 selects location 2.
                var fromPicks = onDocPicks
                    .GroupBy(p => p.Id_Location)
                    .Select(g => new { Loc = g.Key, Qty = g.Sum(x => x.Qty_Filled + x.Qty_Still_To_Fill) })
                    .OrderByDescending(x => x.Qty)
                    .ThenBy(x => x.Loc)
                    .FirstOrDefault();
                if (fromPicks != null) sourceIdLocationFrom = fromPicks.Loc;
            }
            // The seed itself may be null, in which case the row has no source location.
            if (!sourceIdLocationFrom.HasValue)
                sourceIdLocationFrom = req.Source_Id_Location_From_Seed;

            // Visible_On_Terminal is forced true unless the bookkeeping type is 2, where the
            // request's own flag decides. Qty_Ordered_Total_For_Position is the signed absolute
            // position sum, and Document_Position_Sum_All_Locations starts at zero.
            // RecalculateQtyOrderedOnParentPosition can replace both later.
            var v = new DocumentPositionViewLine
            {
                Picking_Head = req.Picking_Head,
                Id_Order_Position = req.Id_Order_Position,
                Id_Document_Position = req.Id_Document_Position,
                Id_Product = req.Id_Product,
                Product_Code = productCode ?? req.Product_Code,
                Product_Name = productName ?? req.Product_Name,
                Product_Type = req.Product_Type,
                Due_Date_Expiration_Length_Issue = req.Due_Date_Expiration_Length_Issue,
                Id_Bookkeeping_Type = req.Id_Bookkeeping_Type,
                Visible_On_Terminal = req.Id_Bookkeeping_Type != 2 || req.Visible_On_Terminal,
                Product_Component_Amount = req.Product_Component_Amount,
                Id_Product_Original = req.Id_Product_Original,
                Product_Code_Original = productCode ?? req.Product_Code_Original,
                Product_Name_Original = productName ?? req.Product_Name_Original,
                Product_Type_Original = req.Product_Type_Original,

                Qty_Ordered_Normalized = qtyExpectedSigned,
                Qty_Ordered_Abs = expected,
                Qty_Ordered_Total_For_Position = Math.Abs(req.Qty_Expected_Per_Position_Sum) * sign,
                Qty_Already_OnDoc = qtyOnDocSigned,
                Qty_Allocated_Now = qtyAllocSigned,
                Qty_OnDoc_After = onDocAfter,
                Qty_Missing = missing,

                Source_Id_Location_From = sourceIdLocationFrom,
                Product_Type_Short_Code = IFC.MapProductTypeShortCode(req.Product_Type),
                Hard_Reservation = req.Hard_Reservation,

                Is_Receive = req.Is_Receive,
                Amount_In_Pack_1 = req.Amount_In_Pack_1,
                Amount_In_Pack_2 = req.Amount_In_Pack_2,

                Note = req.Note,
                Internal_Note = req.Internal_Note,
                Document_Position_Sum_All_Locations = 0m,
                Product_Allowed_Quantity_Deviation = req.Product_Allowed_Quantity_Deviation
            };

            // The warehouse comes from the first pick on the row if that pick names one, else from
            // the first allocation line, else from the request.
            var headPick = v.Picks != null && v.Picks.Count > 0 ? v.Picks[0] : null;
            if (headPick?.Id_Warehouse != null)
            {
                v.Id_Warehouse = headPick.Id_Warehouse;
                v.Warehouse_Code = headPick.Warehouse_Code;
                v.Warehouse_Name = headPick.Warehouse_Name;
            }
            else if (alloc != null && alloc.Lines != null && alloc.Lines.Count > 0)
            {
                var fallback = alloc.Lines[0];
                v.Id_Warehouse = fallback.Id_Warehouse;
                v.Warehouse_Code = fallback.Warehouse_Code;
                v.Warehouse_Name = fallback.Warehouse_Name;
            }
            else
            {
                v.Id_Warehouse = req.Id_Warehouse;
                v.Warehouse_Code = req.Warehouse_Code;
                v.Warehouse_Name = req.Warehouse_Name;
            }

            // For receipts, if the chain above left the warehouse empty, the request's warehouse
            // is used when it has one.
            if (v.Id_Warehouse == null && req.Is_Receive && req.Id_Warehouse.HasValue)
            {
                v.Id_Warehouse = req.Id_Warehouse;
                v.Warehouse_Code = req.Warehouse_Code;
                v.Warehouse_Name = req.Warehouse_Name;
            }

            // On-document picks are merged before allocation fragments, so a fragment with the
            // same key adds to the pick created here rather than creating a new one.
            if (onDocPicks != null)
            {
                var picksToProcess = onDocPicks;
                // When the request targets one picking detail, only picks of that detail are kept.
                // Picks of other details of the same position are therefore not folded into this
                // row.
                if (req.Picking_Position_Detail_Id.HasValue)
                {
                    var detailId = req.Picking_Position_Detail_Id.Value;
                    picksToProcess = picksToProcess.Where(p => p.Id_Picking_Position_Detail.HasValue &&
                        p.Id_Picking_Position_Detail.Value == detailId);
                }
                
                foreach (var p in picksToProcess)
                {
                    // A pick counts as delegated only when the request is delegated, names both a
                    // delegated serial and a detail, and the pick matches both. Otherwise the
                    // three delegated ids passed on below are null.
                    bool isDelegated = req.Is_Delegated &&
                        req.Delegated_Id_Product_Serial != null && req.Delegated_Id_Product_Serial.HasValue &&
                        req.Picking_Position_Detail_Id.HasValue &&
                        p.Id_Picking_Position_Detail.HasValue && p.Id_Picking_Position_Detail.Value == req.Picking_Position_Detail_Id.Value &&
                        p.Id_Product_Serial.HasValue && p.Id_Product_Serial.Value == req.Delegated_Id_Product_Serial.Value;
                    int? delegatedIdProductSerial =  isDelegated ? req.Delegated_Id_Product_Serial : null ;
                    int? delegatedIdLocationFrom =  isDelegated ? req.Delegated_Id_Location_From : null ;
                    int? delegatedIdLocationTo = isDelegated ? req.Delegated_Id_Location_To : null ;

                    // A pick with no detail id of its own takes the request's detail id, which
                    // lets it share a key with allocation picks created further down.
                    var pick = GetOrCreatePick(
                        v,
                        p.Id_Picking_Position_Detail ?? req.Picking_Position_Detail_Id,
                        p.Id_Document_Position_Detail,
                        p.Source_Id_Stock_From,
                        p.Id_Location,
                        p.Id_Product_Serial,
                        p.Id_Sscc,
                        p.Location_Code,
                        p.Location_Name,
                        p.Location_Usage_Type,
                        p.Location_Type,
                        p.Fragile,
                        p.Serial,
                        p.Serial_Due_Date,
                        p.Serial_Lot,
                        delegatedIdProductSerial,
                        delegatedIdLocationFrom,
                        delegatedIdLocationTo,
                        isDelegated);
                    // Serial data only fills gaps: the first non-empty serial, due date and lot
                    // seen for a merged pick are kept.
                    if (!string.IsNullOrEmpty(p.Serial) && string.IsNullOrEmpty(pick.Serial)) pick.Serial = p.Serial;
                    if (p.Serial_Due_Date.HasValue && !pick.Serial_Due_Date.HasValue) pick.Serial_Due_Date = p.Serial_Due_Date;
                    if (!string.IsNullOrEmpty(p.Serial_Lot) && string.IsNullOrEmpty(pick.Serial_Lot)) pick.Serial_Lot = p.Serial_Lot;

                    // These attributes are overwritten on every merge, so when several source
                    // picks fold into one pick, the last one's values remain.
                    pick.Is_Sample = p.Is_Sample;
                    pick.Production_Line = p.Production_Line;
                    pick.Insert_Dt = p.Insert_Dt;
                    pick.Description = p.Description;
                    pick.Note = p.Note;
                    pick.Quarantine = p.Quarantine;
                    pick.Cleanliness = p.Cleanliness;
                    pick.Manufacture_Date = p.Manufacture_Date;
                    pick.Customer_DueDate_Acceptable = p.Customer_DueDate_Acceptable;
                    pick.Product_DueDate_Acceptable = p.Product_DueDate_Acceptable;

                    if (p.Id_Sscc.HasValue) pick.Id_Sscc = p.Id_Sscc;
                    if (!string.IsNullOrEmpty(p.Sscc_Code)) pick.Sscc_Code = p.Sscc_Code ?? pick.Sscc_Code;
                    // Quantities accumulate, so two on-document records with the same key become
                    // one pick whose filled and still-to-fill amounts are the sums of both.
                    pick.Qty_Filled += p.Qty_Filled;
                    pick.Qty_Still_To_Fill += p.Qty_Still_To_Fill;
                }
            }

            // Each allocation fragment becomes, or adds to, a pick keyed by the request's detail
            // id, the fragment's stock id, location, serial and SSCC.
            if (alloc != null && alloc.Lines != null && alloc.Lines.Count > 0)
            {
                foreach (var frag in alloc.Lines)
                {
                    // For fragments, delegation depends only on the fragment's serial matching the
                    // request's delegated serial; no detail comparison is made.
                    bool isDelegated = req.Is_Delegated &&
                        req.Delegated_Id_Product_Serial != null && req.Delegated_Id_Product_Serial.HasValue &&
                        frag.Id_Product_Serial.HasValue && frag.Id_Product_Serial.Value == req.Delegated_Id_Product_Serial.Value;
                    int? delegatedIdProductSerial = isDelegated ? req.Delegated_Id_Product_Serial : null ;
                    int? delegatedIdLocationFrom =  isDelegated ? req.Delegated_Id_Location_From : null ;
                    int? delegatedIdLocationTo = isDelegated ? req.Delegated_Id_Location_To : null;

                    // Fragments get the request's detail id and no document-position detail id,
                    // and their Id_Stock is used as the stock key for the lookup.
                    var pick = GetOrCreatePick(
                        v,
                        req.Picking_Position_Detail_Id,
                        null,
                        frag.Id_Stock,
                        frag.Id_Location,
                        frag.Id_Product_Serial,
                        frag.Id_Sscc,
                        frag.Location_Code,
                        frag.Location_Name,
                        frag.Location_Usage_Type,
                        frag.Location_Type,
                        frag.Fragile,
                        frag.Serial,
                        frag.Serial_Due_Date,
                        frag.Serial_Lot,
                        delegatedIdProductSerial,
                        delegatedIdLocationFrom,
                        delegatedIdLocationTo,
                        isDelegated);
                    // Gap-fill rules are the same as for on-document picks: existing serial, due
                    // date and lot values are kept.
                    if (!string.IsNullOrEmpty(frag.Serial) && string.IsNullOrEmpty(pick.Serial)) pick.Serial = frag.Serial;
                    if (frag.Serial_Due_Date.HasValue && !pick.Serial_Due_Date.HasValue) pick.Serial_Due_Date = frag.Serial_Due_Date;
                    if (!string.IsNullOrEmpty(frag.Serial_Lot) && string.IsNullOrEmpty(pick.Serial_Lot)) pick.Serial_Lot = frag.Serial_Lot;

                    pick.Is_Sample = frag.Is_Sample;
                    pick.Production_Line = frag.Production_Line;
                    pick.Insert_Dt = frag.Insert_Dt;
                    pick.Description = frag.Description;
                    pick.Note = frag.Note;
                    pick.Quarantine = frag.Quarantine;
                    pick.Cleanliness = frag.Cleanliness;
                    pick.Manufacture_Date = frag.Manufacture_Date;
                    pick.Customer_DueDate_Acceptable = frag.Customer_DueDate_Acceptable;
                    pick.Product_DueDate_Acceptable = frag.Product_DueDate_Acceptable;

                    if (frag.Id_Sscc.HasValue) pick.Id_Sscc = frag.Id_Sscc;
                    if (!string.IsNullOrEmpty(frag.Sscc_Code)) pick.Sscc_Code = frag.Sscc_Code;
                    // Allocated quantity is not on the document yet, so it only adds to
                    // still-to-fill and never to filled.
                    pick.Qty_Still_To_Fill += frag.Qty;
                }
            }

            if (req.Is_Receive && v.Source_Id_Location_From.HasValue && missing > 0m)
            {
                var syntheticPick = GetOrCreatePick(
                    v,
                    req.Picking_Position_Detail_Id,
                    null,
                    null,
                    v.Source_Id_Location_From.Value,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    false,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    false);
                syntheticPick.Qty_Still_To_Fill += missing;
            }

            // A bookkeeping type 2 row that ended with no picks, but has quantity on the document
            // or allocated, gets one placeholder pick at location -1 marked IsServicePick. This
            // keeps its quantities visible per pick.
            if (req.Id_Bookkeeping_Type == 2
                && (v.Picks == null || v.Picks.Count == 0)
                && (onDocAbs > 0 || allocAbs > 0))
            {
                int? docPosDetailId = null;
                if (onDocPicks != null)
                {
                    // The placeholder uses the first non-null document-position detail among the
                    // on-document picks, or null if there is none.
                    docPosDetailId = onDocPicks
                        .Select(p => p.Id_Document_Position_Detail)
                        .FirstOrDefault(x => x.HasValue);
                }

                // The placeholder's quantities are absolute, unlike the signed row quantities. A
                // receipt with 4 on the document gets Qty_Filled 4, while the row's
                // Qty_Already_OnDoc is -4.
                var servicePick = new DocumentPositionViewLine.ProductPick
                {
                    Id_Picking_Position_Detail = req.Picking_Position_Detail_Id,
                    Id_Document_Position_Detail = docPosDetailId,
                    Source_Id_Stock_From = null,
                    Id_Location = -1,
                    Location_Code = null,
                    Location_Name = null,
                    Location_Usage_Type = null,
                    Location_Type = null,
                    Id_Product_Serial = null,
                    Serial = null,
                    Serial_Due_Date = null,
                    Serial_Lot = null,
                    Id_Sscc = null,
                    Sscc_Code = null,
                    Fragile = false,
                    Qty_Filled = onDocAbs,
                    Qty_Still_To_Fill = allocAbs,
                    IsServicePick = true
                };

                v.Picks ??= new List<DocumentPositionViewLine.ProductPick>();
                v.Picks.Add(servicePick);
            }

            // Each pick records the row's signed ordered quantity as its detail figure, and its
            // own size as filled plus still-to-fill. Example: 2 filled and 3 to fill gives 5.
            // RecalculateQtyOrderedOnParentPosition may later replace the detail figure.
            if (v.Picks != null)
            {
                foreach (var pick in v.Picks)
                {
                    pick.Qty_Ordered_On_Detail = v.Qty_Ordered_Normalized;
                    pick.Qty_Ordered_On_Pick = pick.Qty_Filled + pick.Qty_Still_To_Fill;
                }
            }

            // The text is composed last so that it reflects every pick added above.
            v.LineText = ComposeLineText(v);
            return v;
        }

        /// <summary>
        /// Builds one row per tuple, in input order; a null sequence gives an empty list. No
        /// on-document picks are passed, so a row's picks come only from its allocation lines or a
        /// service placeholder.
        /// </summary>
        public static List<DocumentPositionViewLine> Build(
            IEnumerable<(AllocationRequest req, StockToOrderAlocator.AllocationResult alloc, string productCode, string productName)> items)
        {
            var list = new List<DocumentPositionViewLine>();
            if (items == null) return list;
            foreach (var (req, alloc, productCode, productName) in items)
                list.Add(BuildLine(req, alloc, null, null, null, null));
            return list;
        }


        /// <summary>
        /// Renders a one-line summary using the invariant culture, so decimals always use a dot.
        /// Example: product A1 ordering 10, with 4 on the document and 3 allocated, starts "Item A1
        /// | ordered 10, on-doc 4, alloc 3 → after 7 | no stock 3". The delegated and pick parts
        /// follow.
        /// </summary>
        private static string ComposeLineText(DocumentPositionViewLine v)
        {
            var nf = System.Globalization.CultureInfo.InvariantCulture;

            // Without a product code, the id is shown as PID:<id>, or PID:? when there is no id
            // either.
            string code = !string.IsNullOrEmpty(v.Product_Code) ? v.Product_Code
                          : (v.Id_Product.HasValue ? "PID:" + v.Id_Product.Value : "PID:?");

            string qOrd = v.Qty_Ordered_Normalized.ToString(nf);      // normalized (signed)
            string qOnDoc = v.Qty_Already_OnDoc.ToString(nf);          // already on doc (signed)
            string qAlloc = v.Qty_Allocated_Now.ToString(nf);          // allocated now (signed)
            string qAfter = v.Qty_OnDoc_After.ToString(nf);             // after this doc

            string s = $"Item {code} | ordered {qOrd}, on-doc {qOnDoc}, alloc {qAlloc} → after {qAfter}";

            // The missing part appears only for a positive amount, so receipts and bookkeeping
            // type 2 rows never show it.
            if (v.Qty_Missing > 0)
            {
                string qMiss = v.Qty_Missing.ToString(nf);
                s += $" | no stock {qMiss}";
            }

            if (v.Picks != null && v.Picks.Count > 0)
            {
                // Delegated serials and locations are each listed once, even when several picks
                // share them. Each list is left out when it is empty.
                var delegatedPicks = v.Picks.Where(p => p.Is_Delegated).ToList();
                if (delegatedPicks.Count > 0)
                {
                    var parts = new List<string>();
                    var serials = delegatedPicks
                        .Where(p => p.Delegated_Id_Product_Serial.HasValue)
                        .Select(p => p.Delegated_Id_Product_Serial.Value)
                        .Distinct()
                        .ToList();
                    var fromLocations = delegatedPicks
                        .Where(p => p.Delegated_Id_Location_From.HasValue)
                        .Select(p => p.Delegated_Id_Location_From.Value)
                        .Distinct()
                        .ToList();
                    var toLocations = delegatedPicks
                        .Where(p => p.Delegated_Id_Location_To.HasValue)
                        .Select(p => p.Delegated_Id_Location_To.Value)
                        .Distinct()
                        .ToList();

                    if (serials.Count > 0) parts.Add("serial " + string.Join(",", serials));
                    if (fromLocations.Count > 0) parts.Add("from loc " + string.Join(",", fromLocations));
                    if (toLocations.Count > 0) parts.Add("to loc " + string.Join(",", toLocations));
                    if (parts.Count > 0) s += " | delegated: " + string.Join(", ", parts);
                }
            }

            if (v.Picks != null && v.Picks.Count > 0)
            {
                // Picks are listed by location id, then by serial id, with null serials sorting
                // before any value.
                var fragment = v.Picks.OrderBy(p => p.Id_Location).ThenBy(p => p.Id_Product_Serial).Select(p =>
                {
                    string filled = p.Qty_Filled.ToString(nf);
                    string rem = p.Qty_Still_To_Fill.ToString(nf);
                    // The quantity shows "filled+remaining" when both are positive, else the
                    // remaining amount if positive, else the filled amount. Example: 2 filled and
                    // 3 remaining at location 7 with serial 15 renders "serial 15 x 2+3 @ loc 7".
                    string qtyPart = (p.Qty_Filled > 0 && p.Qty_Still_To_Fill > 0)
                        ? $"{filled}+{rem}"
                        : (p.Qty_Still_To_Fill > 0 ? $"{rem}" : $"{filled}");
                    string serialPart = p.Id_Product_Serial.HasValue
                        ? $"serial {p.Id_Product_Serial.Value} x {qtyPart} @ loc {p.Id_Location}"
                        : $"x {qtyPart} @ loc {p.Id_Location}";
                    if (p.Is_Delegated) serialPart += " [delegated]";
                    return serialPart;
                });
                s += " | picks: " + string.Join("; ", fragment);
            }

            return s;
        }

        /// <summary>
        /// Splits a row into one row per distinct location among its picks and its source location.
        /// It is lazy because of yield, so nothing runs until the result is enumerated. Each
        /// split's on-document quantity is that location's filled sum and its allocated quantity
        /// the still-to-fill sum. Its ordered and after quantities are both the total of the two.
        /// These come from the picks, not from the row's own signed totals.
        /// </summary>
        public static IEnumerable<DocumentPositionViewLine> SplitByPickLocation(DocumentPositionViewLine line)
        {
            // A null pick list counts as empty here, and picks are grouped by Id_Location.
            var picksByLoc = (line.Picks ?? new List<DocumentPositionViewLine.ProductPick>())
                .GroupBy(p => p.Id_Location)
                .ToDictionary(g => g.Key, g => g.ToList());

            // Pick locations plus the line's source location
            var locationIds = new HashSet<int>();
            foreach (var locId in picksByLoc.Keys)
                locationIds.Add(locId);
            // The source location is included even when no pick sits there; that split gets zero
            // quantities and no picks.
            if (line.Source_Id_Location_From.HasValue)
                locationIds.Add(line.Source_Id_Location_From.Value);

            // With at most one location, the same row instance is returned, not a copy.
            if (locationIds.Count <= 1)
            {
                yield return line; // single location: return unchanged
                yield break;
            }

            // The whole missing amount goes to the first split only.
            var missingTotal = line.Qty_Missing;

            // Splits are ordered by still-to-fill descending, then by location id, so the location
            // with most left to pick comes first and receives the missing amount. Example:
            // location 9 with 6, location 5 with 4 and source location 3 with none yields 9, 5, 3.
            var allocations = locationIds
                .Select(loc => new
                {
                    Loc = loc,
                    AllocQty = picksByLoc.TryGetValue(loc, out var ps) ? ps.Sum(x => x.Qty_Still_To_Fill) : 0m
                })
                .OrderByDescending(x => x.AllocQty)
                .ThenBy(x => x.Loc)
                .ToList();

            bool missingApplied = false;

            foreach (var alloc in allocations)
            {
                var loc = alloc.Loc;
                var allocQty = alloc.AllocQty;

                // The filled quantity at this location is treated as already on the document for
                // this split.
                var qtyOrderedOn = picksByLoc.TryGetValue(loc, out var onLoc)
                    ? onLoc.Sum(p => p.Qty_Filled)
                    : 0m;

                var splitLine = new DocumentPositionViewLine
                {
                    Picking_Head = line.Picking_Head,
                    Id_Order_Position = line.Id_Order_Position,
                    Id_Document_Position = line.Id_Document_Position,
                    Id_Product = line.Id_Product,
                    Product_Code = line.Product_Code,
                    Product_Name = line.Product_Name,
                    Product_Type = line.Product_Type,
                    Id_Bookkeeping_Type = line.Id_Bookkeeping_Type,
                    Visible_On_Terminal = line.Visible_On_Terminal,
                    Is_Receive = line.Is_Receive,
                    Product_Component_Amount = line.Product_Component_Amount,
                    Id_Product_Original = line.Id_Product_Original,
                    Product_Code_Original = line.Product_Code_Original,
                    Product_Name_Original = line.Product_Name_Original,
                    Product_Type_Original = line.Product_Type_Original,
                    Product_Allowed_Quantity_Deviation = line.Product_Allowed_Quantity_Deviation,
                    Due_Date_Expiration_Length_Issue = line.Due_Date_Expiration_Length_Issue,
                    Qty_Ordered_Normalized = qtyOrderedOn + allocQty,
                    Qty_Already_OnDoc = qtyOrderedOn,
                    Qty_Allocated_Now = allocQty,
                    Qty_OnDoc_After = qtyOrderedOn + allocQty,
                    Qty_Missing = missingApplied ? 0m : missingTotal,
                    Document_Position_Sum_All_Locations = line.Document_Position_Sum_All_Locations,
                    Id_Warehouse = line.Id_Warehouse,
                    Warehouse_Code = line.Warehouse_Code,
                    Warehouse_Name = line.Warehouse_Name,
                    Source_Id_Location_From = loc,
                    Product_Type_Short_Code = line.Product_Type_Short_Code,
                    Hard_Reservation = line.Hard_Reservation,
                    Amount_In_Pack_1 = line.Amount_In_Pack_1,
                    Amount_In_Pack_2 = line.Amount_In_Pack_2,
                    Note = line.Note,
                    Internal_Note = line.Internal_Note,
                };

                // copy picks for this location
                if (picksByLoc.TryGetValue(loc, out var picksForLoc))
                {
                    foreach (var p in picksForLoc)
                    {
                        // Picks are copied into new objects, so later changes to a split's picks
                        // leave the original row's picks untouched. Qty_Ordered_On_Parent_Position
                        // becomes this split's ordered quantity, while Qty_Ordered_On_Detail keeps
                        // the source pick's value.
                        splitLine.Picks.Add(new DocumentPositionViewLine.ProductPick
                        {
                            Source_Id_Stock_From = p.Source_Id_Stock_From,
                            Id_Picking_Position_Detail = p.Id_Picking_Position_Detail,
                            Id_Document_Position_Detail = p.Id_Document_Position_Detail,
                            Id_Product_Serial = p.Id_Product_Serial,
                            Serial = p.Serial,
                            Serial_Due_Date = p.Serial_Due_Date,
                            Serial_Lot = p.Serial_Lot,
                            Id_Location = p.Id_Location,
                            Location_Code = p.Location_Code,
                            Location_Name = p.Location_Name,
                            Location_Type = p.Location_Type,
                            Location_Usage_Type = p.Location_Usage_Type,
                            Id_Sscc = p.Id_Sscc,
                            Sscc_Code = p.Sscc_Code,
                            Is_Sample = p.Is_Sample,
                            Production_Line = p.Production_Line,
                            Insert_Dt = p.Insert_Dt,
                            Description = p.Description,
                            Note = p.Note,
                            Quarantine = p.Quarantine,
                            Cleanliness = p.Cleanliness,
                            Manufacture_Date = p.Manufacture_Date,
                            Bad_Serial_Due_Date = p.Bad_Serial_Due_Date,
                            Customer_DueDate_Acceptable = p.Customer_DueDate_Acceptable,
                            Product_DueDate_Acceptable = p.Product_DueDate_Acceptable,
                            Qty_Filled = p.Qty_Filled,
                            Qty_Still_To_Fill = p.Qty_Still_To_Fill,
                            Qty_Ordered_On_Parent_Position = splitLine.Qty_Ordered_Normalized,
                            Qty_Ordered_On_Detail = p.Qty_Ordered_On_Detail,
                            Qty_Ordered_On_Pick = p.Qty_Filled + p.Qty_Still_To_Fill,
                            Fragile = p.Fragile,
                            Delegated_Id_Product_Serial = p.Delegated_Id_Product_Serial,
                            Delegated_Id_Location_From = p.Delegated_Id_Location_From,
                            Delegated_Id_Location_To = p.Delegated_Id_Location_To,
                            Is_Delegated = p.Is_Delegated,
                        });
                    }
                }

                // The first split yielded gets the full missing quantity and every later split
                // gets zero, matching the value set in the initializer.
                if (missingApplied)
                    splitLine.Qty_Missing = 0m;
                else
                {
                    splitLine.Qty_Missing = missingTotal;
                    missingApplied = true;
                }

                // The text is rebuilt from the split's own quantities and picks.
                splitLine.LineText = ComposeLineText(splitLine);

                yield return splitLine;
            }
        }

        /// <summary>
        /// Finds a pick on the row matching the given key, or appends a new one. With a stock id,
        /// it first looks for an exact match that includes stock. Failing that, or without a stock
        /// id, it matches on detail, location, serial and SSCC only, where two nulls compare equal.
        /// A found pick keeps its own location details and delegation fields. line.Picks must not
        /// be null.
        /// </summary>
        private static DocumentPositionViewLine.ProductPick GetOrCreatePick(
            DocumentPositionViewLine line,
            int? pickingPositionDetailId,
            int? documentPositionDetailId,
            int? sourceIdStockFrom,
            int idLocation,
            int? idProductSerial,
            int? idSscc,
            string locationCode,
            string locationName,
            int? locationUsageType,
            int? locationType,
            bool fragile,
            string serial,
            DateTime? serialDueDate,
            string serialLot,
            int? delegatedIdProductSerial,
            int? delegatedIdLocationFrom,
            int? delegatedIdLocationTo,
            bool isDelegated)
        {
            DocumentPositionViewLine.ProductPick pick = null;
            if (sourceIdStockFrom.HasValue)
            {
                pick = line.Picks.FirstOrDefault(p =>
                    p.Id_Picking_Position_Detail == pickingPositionDetailId &&
                    p.Source_Id_Stock_From == sourceIdStockFrom &&
                    p.Id_Location == idLocation &&
                    p.Id_Product_Serial == idProductSerial &&
                    p.Id_Sscc == idSscc);
            }
            if (pick == null)
            {
                // This looser match ignores stock, so picks with different stock ids but otherwise
                // equal keys merge into one pick.
                pick = line.Picks.FirstOrDefault(p =>
                    p.Id_Picking_Position_Detail == pickingPositionDetailId &&
                    p.Id_Location == idLocation &&
                    p.Id_Product_Serial == idProductSerial &&
                    p.Id_Sscc == idSscc);
            }
            if (pick != null)
            {
                // A stock id already on the pick is never replaced; only a missing one is filled
                // in.
                if (sourceIdStockFrom.HasValue && !pick.Source_Id_Stock_From.HasValue)
                    pick.Source_Id_Stock_From = sourceIdStockFrom;
                return pick;
            }

            // Sscc_Code starts null and callers set it afterwards. Both due-date acceptance flags
            // start true until a caller copies the source values. A pick is delegated if either a
            // delegated serial or the flag is given.
            pick = new DocumentPositionViewLine.ProductPick
            {
                Id_Picking_Position_Detail = pickingPositionDetailId,
                Id_Document_Position_Detail = documentPositionDetailId,
                Id_Location = idLocation,
                Location_Code = locationCode,
                Location_Name = locationName,
                Location_Usage_Type = locationUsageType,
                Location_Type = locationType,
                Id_Product_Serial = idProductSerial,
                Serial = serial,
                Serial_Due_Date = serialDueDate,
                Serial_Lot = serialLot,
                Id_Sscc = idSscc,
                Sscc_Code = null,
                Fragile = fragile,
                Delegated_Id_Product_Serial = delegatedIdProductSerial,
                Delegated_Id_Location_From = delegatedIdLocationFrom,
                Delegated_Id_Location_To = delegatedIdLocationTo,
                Is_Delegated = delegatedIdProductSerial.HasValue || isDelegated,
                Customer_DueDate_Acceptable = true,
                Product_DueDate_Acceptable = true
            };

            line.Picks.Add(pick);
            return pick;
        }

        /// <summary>
        /// Reconciles ordered quantities across all rows of each order position, then fills
        /// document-wide filled sums and component header quantities. The step order matters:
        /// pick-based totals are read from Qty_Ordered_On_Detail before the second pass rewrites
        /// that field, and component headers are summed after rows are trimmed. Rows with a null or
        /// non-positive order position take no part in the position steps.
        /// </summary>
        public static void RecalculateQtyOrderedOnParentPosition(List<DocumentPositionViewLine> viewLines)
        {
            if (viewLines == null || viewLines.Count == 0) return;

            // Only picks carrying a detail id take part, and only from rows with a positive order
            // position and at least one pick.
            var pickToParentPosition = viewLines
                .Where(l => l.Id_Order_Position.HasValue && l.Id_Order_Position.Value > 0 && l.Picks != null && l.Picks.Count > 0)
                .SelectMany(l => l.Picks.Select(p => new { Line = l, Pick = p }))
                .Where(x => x.Pick.Id_Picking_Position_Detail.HasValue)
                .ToList();

            var positionToTotalQty = new Dictionary<int, decimal>();

            if (pickToParentPosition.Count > 0)
            {
                var byParentPosition = pickToParentPosition.GroupBy(x => x.Line.Id_Order_Position.Value);
                foreach (var parentGroup in byParentPosition)
                {
                    // Each detail counts once, using its first pick's Qty_Ordered_On_Detail, so
                    // picks at several locations for the same detail are not added twice. Example:
                    // detail 100 with 5 on two picks plus detail 101 with 3 gives a total of 8.
                    var totalQty = parentGroup
                        .GroupBy(x => x.Pick.Id_Picking_Position_Detail.Value)
                        .Sum(detailGroup =>
                        {
                            var first = detailGroup.First();
                            return first.Pick.Qty_Ordered_On_Detail;
                        });

                    positionToTotalQty[parentGroup.Key] = totalQty;
                }
            }

            // Component header rows are left out here and handled in the following steps.
            foreach (var group in viewLines
                .Where(l => !l.Product_Header_View_For_Components && l.Id_Order_Position.HasValue && l.Id_Order_Position.Value > 0)
                .GroupBy(l => l.Id_Order_Position.Value))
            {
                var parentPositionId = group.Key;

                // Without a pick-based total, the rows' own ordered quantities are summed instead,
                // which can never exceed themselves, so no trimming follows.
                if (!positionToTotalQty.TryGetValue(parentPositionId, out var total))
                    total = group.Sum(l => l.Qty_Ordered_Normalized);

                var fallbackSum = group.Sum(l => l.Qty_Ordered_Normalized);

                // When the rows together order more than a positive total, the excess is taken off
                // the largest rows first, with ties going to the lower document position id (null
                // counts as 0). Example: total 8 and rows of 6 and 5 give an excess of 3, so the 6
                // becomes 3. Negative totals skip this step.
                if (total > 0 && fallbackSum > total)
                {
                    var excess = fallbackSum - total;
                    foreach (var line in group.OrderByDescending(l => l.Qty_Ordered_Normalized).ThenBy(l => l.Id_Document_Position ?? 0))
                    {
                        if (excess <= 0)
                            break;
                        // Rows with zero or negative quantity are never reduced; the loop moves on
                        // to the next row.
                        if (line.Qty_Ordered_Normalized <= 0)
                            continue;

                        var adjust = line.Qty_Ordered_Normalized > excess ? excess : line.Qty_Ordered_Normalized;
                        line.Qty_Ordered_Normalized -= adjust;
                        excess -= adjust;
                    }
                }

                // Every row and pick of the position gets the same total. Each pick's detail
                // figure is reset to its row's possibly trimmed quantity.
                foreach (var line in group)
                {
                    line.Qty_Ordered_Total_For_Position = total;
                    if (line.Picks != null && line.Picks.Count > 0)
                    {
                        foreach (var pick in line.Picks)
                        {
                            pick.Qty_Ordered_On_Parent_Position = total;
                            pick.Qty_Ordered_On_Detail = line.Qty_Ordered_Normalized;
                        }
                    }
                }
            }

            // Header rows get a total only when one was derived from picks; otherwise they keep
            // their current value.
            foreach (var l in viewLines.Where(l => l.Product_Header_View_For_Components && l.Id_Order_Position.HasValue && l.Id_Order_Position.Value > 0))
            {
                if (positionToTotalQty.TryGetValue(l.Id_Order_Position.Value, out var total))
                {
                    l.Qty_Ordered_Total_For_Position = total;
                }
            }

            // Filled quantities are summed over all picks of all rows sharing a document position,
            // so every split of one position shows the same all-locations figure.
            foreach (var docGroup in viewLines.Where(x => x.Id_Document_Position.HasValue && x.Id_Document_Position.Value > 0).GroupBy(x => x.Id_Document_Position.Value))
            {
                decimal sum = 0;
                foreach (var l in docGroup)
                {
                    if (l.Picks == null) continue;
                    foreach (var pp in l.Picks)
                        sum += pp.Qty_Filled;
                }
                foreach (var l in docGroup)
                    l.Document_Position_Sum_All_Locations = sum;
            }
            // Rows without a positive document position always get zero.
            foreach (var l in viewLines.Where(x => !x.Id_Document_Position.HasValue || x.Id_Document_Position.Value <= 0))
                l.Document_Position_Sum_All_Locations = 0m;

            // Each component header's ordered quantity becomes the sum of the non-header rows
            // whose original product is the header's product. Headers with no such rows keep their
            // value.
            var componentViewLines = viewLines.Where(l => l.Product_Header_View_For_Components && l.Id_Product.HasValue).ToList();
            if (componentViewLines.Count > 0)
            {
                foreach (var compLine in componentViewLines)
                {
                    var originalProductId = compLine.Id_Product.Value;

                    var productLinesForOriginal = viewLines
                        .Where(l => !l.Product_Header_View_For_Components && l.Id_Product_Original.HasValue && l.Id_Product_Original.Value == originalProductId)
                        .ToList();

                    if (productLinesForOriginal.Count == 0)
                    {
                        continue;
                    }

                    var sumProductQty = productLinesForOriginal.Sum(l => l.Qty_Ordered_Normalized);

                    compLine.Qty_Ordered_Normalized = sumProductQty;
                }
            }
        }

        /// <summary>
        /// Flags each row as inside or outside its product's allowed quantity deviation, with
        /// totals taken per order position. The ordered total comes from the first row's
        /// Qty_Ordered_Total_For_Position, and the on-document total is the sum over the position's
        /// rows. The result therefore depends on that field as set beforehand, for example by
        /// RecalculateQtyOrderedOnParentPosition. Rows without an order position are flagged false.
        /// </summary>
        public static void calculateAllowedQuantityDeviations(List<DocumentPositionViewLine> lines)
        {
            if (lines == null || lines.Count == 0)
                return;

            var allDetailsForDocument = lines
                .Where(l => l.Id_Order_Position.HasValue)
                .GroupBy(l => l.Id_Order_Position.Value)
                .ToDictionary(g => g.Key, g => (
                    TotalOrdered: g.First().Qty_Ordered_Total_For_Position,
                    TotalAlready: g.Sum(x => x.Qty_Already_OnDoc)));

            foreach (var line in lines)
            {
                if (!line.Id_Order_Position.HasValue)
                {
                    line.Product_Is_Within_Allowed_Quantity_Deviation = false;
                    continue;
                }

                if (!allDetailsForDocument.TryGetValue(line.Id_Order_Position.Value, out var decument))
                {
                    line.Product_Is_Within_Allowed_Quantity_Deviation = false;
                    continue;
                }

                var deviation = line.Product_Allowed_Quantity_Deviation;
                var orderedTotal = decument.TotalOrdered;
                var receivedTotal = decument.TotalAlready;

                // Without a configured deviation, only an exact match of the on-document and
                // ordered totals counts as within.
                if (!deviation.HasValue)
                {
                    line.Product_Is_Within_Allowed_Quantity_Deviation = receivedTotal == orderedTotal;
                    continue;
                }

                var percent = deviation.Value;

                // A negative percentage never passes.
                if (percent < 0)
                {
                    line.Product_Is_Within_Allowed_Quantity_Deviation = false;
                    continue;
                }

                // A zero ordered total is never within the allowed range. Receipt totals are
                // stored as negatives, so the allowed amount uses the absolute ordered total.
                if (orderedTotal == 0)
                {
                    line.Product_Is_Within_Allowed_Quantity_Deviation = false;
                    continue;
                }

                // Example: ordered -100, 5 percent and -97 already on the document give an allowed
                // deviation of 5 and an actual one of 3, so the row is within.
                var allowedDeviation = Math.Abs(orderedTotal) * percent / 100m;
                var actualDeviation = Math.Abs(receivedTotal - orderedTotal);
                line.Product_Is_Within_Allowed_Quantity_Deviation = actualDeviation <= allowedDeviation;
            }

        }

        /// <summary>
        /// Merges rows that hold any delegated pick and share order position, document position,
        /// product, direction and source location into one row. Rows without delegated picks pass
        /// through unchanged and come first, in their original order. Merged rows follow, in order
        /// of each group's first row. A null input gives a new empty list, and an empty list is
        /// returned as it is.
        /// </summary>
        public static List<DocumentPositionViewLine> GroupDelegatedLinesByLocation(List<DocumentPositionViewLine> lines)
        {
            if (lines == null || lines.Count == 0)
                return lines ?? new List<DocumentPositionViewLine>();

            static bool hasDelegatedPick(DocumentPositionViewLine l) =>
                l != null && l.Picks != null && l.Picks.Any(p => p != null && p.Is_Delegated);

            var nonDelegated = lines.Where(l => !hasDelegatedPick(l)).ToList();

            var delegated = lines.Where(hasDelegatedPick).ToList();
            var mergedDelegated = delegated
                .GroupBy(l => new
                {
                    l.Id_Order_Position,
                    l.Id_Document_Position,
                    l.Id_Product,
                    l.Is_Receive,
                    l.Source_Id_Location_From
                })
                .Select(g =>
                {
                    var first = g.First();
                    // Quantities, missing amounts and hard reservation are summed over the group,
                    // and the descriptive fields come from the group's first row.
                    var mergedView = new DocumentPositionViewLine
                    {
                        Picking_Head = first.Picking_Head,
                        Id_Order_Position = first.Id_Order_Position,
                        Id_Document_Position = first.Id_Document_Position,
                        Id_Product = first.Id_Product,
                        Product_Code = first.Product_Code,
                        Product_Name = first.Product_Name,
                        Product_Type = first.Product_Type,
                        Id_Bookkeeping_Type = first.Id_Bookkeeping_Type,
                        Due_Date_Expiration_Length_Issue = first.Due_Date_Expiration_Length_Issue,
                        Visible_On_Terminal = first.Visible_On_Terminal,
                        Product_Component_Amount = first.Product_Component_Amount,
                        Id_Product_Original = first.Id_Product_Original,
                        Product_Code_Original = first.Product_Code_Original,
                        Product_Name_Original = first.Product_Name_Original,
                        Product_Type_Original = first.Product_Type_Original,
                        Qty_Ordered_Total_For_Position = first.Qty_Ordered_Total_For_Position,
                        Qty_Ordered_Normalized = g.Sum(x => x.Qty_Ordered_Normalized),
                        Qty_Already_OnDoc = g.Sum(x => x.Qty_Already_OnDoc),
                        Qty_Allocated_Now = g.Sum(x => x.Qty_Allocated_Now),
                        Qty_OnDoc_After = g.Sum(x => x.Qty_OnDoc_After),
                        Qty_Missing = g.Sum(x => x.Qty_Missing),
                        Source_Id_Location_From = first.Source_Id_Location_From,
                        Product_Type_Short_Code = first.Product_Type_Short_Code,
                        Hard_Reservation = g.Sum(x => x.Hard_Reservation),
                        Is_Receive = first.Is_Receive,
                        Amount_In_Pack_1 = first.Amount_In_Pack_1,
                        Amount_In_Pack_2 = first.Amount_In_Pack_2,
                        Id_Warehouse = first.Id_Warehouse,
                        Warehouse_Code = first.Warehouse_Code,
                        Warehouse_Name = first.Warehouse_Name,
                        Note = first.Note,
                        Internal_Note = first.Internal_Note,
                        Document_Position_Sum_All_Locations = first.Document_Position_Sum_All_Locations,
                        Product_Allowed_Quantity_Deviation = first.Product_Allowed_Quantity_Deviation
                    };

                    foreach (var line in g)
                    {
                        if (line.Picks == null) continue;

                        foreach (var p in line.Picks)
                        {
                            // Picks with the same detail, stock, location, serial and SSCC are
                            // combined into one, with filled and still-to-fill added together.
                            var existing = mergedView.Picks.FirstOrDefault(x =>
                                x.Id_Picking_Position_Detail == p.Id_Picking_Position_Detail &&
                                x.Source_Id_Stock_From == p.Source_Id_Stock_From &&
                                x.Id_Location == p.Id_Location &&
                                x.Id_Product_Serial == p.Id_Product_Serial &&
                                x.Id_Sscc == p.Id_Sscc);

                            if (existing == null)
                            {
                                // The pick object itself is added, not a copy. Later additions to
                                // it and the updates below therefore also change the pick as seen
                                // through the input row.
                                mergedView.Picks.Add(p);
                            }
                            else
                            {
                                existing.Qty_Filled += p.Qty_Filled;
                                existing.Qty_Still_To_Fill += p.Qty_Still_To_Fill;
                                existing.Qty_Ordered_On_Pick = existing.Qty_Filled + existing.Qty_Still_To_Fill;
                            }
                        }
                    }

                    // Each pick's parent-position figure becomes the merged row's total ordered
                    // quantity, and its own size is recomputed from its summed amounts.
                    foreach (var p in mergedView.Picks)
                    {
                        p.Qty_Ordered_On_Parent_Position = mergedView.Qty_Ordered_Normalized;
                        p.Qty_Ordered_On_Pick = p.Qty_Filled + p.Qty_Still_To_Fill;
                    }

                    mergedView.LineText = DocumentViewBuilder.ComposeLineText(mergedView);

                    return mergedView;
                })
                .ToList();

            // The result list holds the non-delegated rows first, then the merged delegated rows.
            var result = new List<DocumentPositionViewLine>(nonDelegated.Count + mergedDelegated.Count);
            result.AddRange(nonDelegated);
            result.AddRange(mergedDelegated);
            return result;
        }
    }
}
