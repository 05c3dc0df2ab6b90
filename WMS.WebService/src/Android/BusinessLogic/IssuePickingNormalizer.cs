/*
 * Turns the orders of a picking document into a flat list of allocation requests: one per detail
 * row, or one per position when a position has no details. Each position goes through up to three
 * stages: delegated details (those carrying a serial, a from-location or a to-location), then
 * plain details, then a position-level fallback. Negative expected quantities become receive
 * requests with absolute quantities and no allocation. Positive ones become issue requests whose
 * allocatable quantity is capped by stock from SumAvailable when the product qualifies. Every
 * request gets its warehouse fields from NormalizeWarehouse right after it is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMS.WebService.Android.DatabaseClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// Stateless; all bookkeeping lives in locals of Build, so concurrent calls share nothing but
    /// the inputs they are given.
    /// </summary>
    public static class IssuePickingNormalizer    {

        /// <summary>
        /// Wraps an order head so NormalizeWarehouse can reach the head's Id_Location_From as the
        /// last warehouse fallback for issue requests.
        /// </summary>
        private sealed class OrdersStockContext        {
            public DbOrdersForDocument.OrderHead head;
        }
        /// <summary>
        /// Wraps the current position so NormalizeWarehouse can read its receive and issue
        /// warehouse seeds and overrides.
        /// </summary>
        private sealed class OrderPositionStockContext        {
            public DbOrdersForDocument.OrderPos pos;
        }

        /// <summary>
        /// Walks heads, then positions, then details, appending requests in that order, so the
        /// output order follows the document. Stock tracking is reset for each position. Two
        /// positions of the same product therefore each start from the full stock in stockSlice. A
        /// null stockSlice turns off all stock capping, and Qty_To_Allocate stays null on every
        /// request.
        /// </summary>
        public static List<AllocationRequest> Build(DbOrdersForDocument doc, DbStockSlice stockSlice)
        {
            var results = new List<AllocationRequest>();

            // A null document yields an empty list rather than an exception.
            if (doc == null)
                return results;

            foreach (var head in doc.Orders)
            {
                var headCtx = new OrdersStockContext { head = head };

                foreach (var pos in head.Positions)
                {
                    var posCtx = new OrderPositionStockContext { pos = pos };

                    // pos.Product is dereferenced directly here and in every request, so each
                    // position must carry a product even though some later reads use the
                    // null-conditional operator.
                    Nullable<Int32> idProduct = pos.Product.Id;
                    Int32 productType = pos.Product.Id_Product_Type;
                    // Bookkeeping type 2 excludes the product from stock capping below. On
                    // requests it also makes Visible_On_Terminal follow the product's own flag
                    // instead of being forced true.
                    Boolean isProductMatreial = (pos.Product.Id_Bookkeeping_Type == 2);

                    // Running total of everything allocated to this position's delegated issue
                    // rows, regardless of location. Plain details and the position fallback
                    // subtract it from the product-wide stock so the same units are not offered
                    // twice.
                    Decimal remainingLocationBucket = 0m;
                    // Per from-location share of the same allocations, so a delegated row with a
                    // location only competes with earlier rows from that location.
                    var allocatedPerLocation = new Dictionary<Int32, Decimal>();

                    foreach (var detail in pos.Details)
                    {
                        // Only delegated details are handled in this loop. A detail with none of
                        // the three delegated ids is left for the plain-detail stage. Delegated
                        // details with zero expected quantity are not skipped and still produce an
                        // issue request.
                        if (!detail.Delegated_Id_Product_Serial.HasValue && !detail.Delegated_Id_Location_From.HasValue && !detail.Delegated_Id_Location_To.HasValue)
                            continue;
                        Decimal qtyExp = detail.Expected;
                        Decimal qtyOnDoc = detail.QtyAlreadyOnDoc_Detail;

                        Nullable<Decimal> qtyToAllocateForRow = null;

                        // A negative expected quantity marks a return into stock. It is emitted as
                        // a receive request and never touches the stock counters.
                        if (qtyExp < 0m)
                        {
                            qtyToAllocateForRow = null;

                            // Quantities are made positive with Math.Abs. The source location seed
                            // prefers the detail's receive target and falls back to the
                            // position's.
                            results.Add(new AllocationRequest
                            {
                                Picking_Head = headCtx.head.Picking_Head,

                                Id_Order_Position = pos.Id,
                                Id_Document_Position = pos.Document_Position_Id,
                                Picking_Position_Detail_Id = detail.Id,

                                Id_Product = idProduct,

                                Product_Code = pos.Product?.Code,
                                Product_Name = pos.Product?.Name,
                                Product_Type = productType,

                                Product_Allowed_Quantity_Deviation = pos.Product.Allowed_Quantity_Deviation,
                                Id_Bookkeeping_Type = pos.Product.Id_Bookkeeping_Type,
                                Visible_On_Terminal = (pos.Product.Id_Bookkeeping_Type != 2) || pos.Product.Visible_On_Terminal,

                                Id_Product_Original = pos.Product_Original?.Id,
                                Product_Code_Original = pos.Product_Original?.Code,
                                Product_Name_Original = pos.Product_Original?.Name,
                                Product_Type_Original = pos.Product_Original?.Id_Product_Type,

                                Product_Component_Amount = pos.Product.Product_Component_Amount,
                                Due_Date_Expiration_Length_Issue = pos.Product?.Due_Date_Expiration_Length_Issue,

                                Qty_Expected_Per_Line = Math.Abs(qtyExp),
                                Qty_Already_On_Doc = Math.Abs(qtyOnDoc),

                                Qty_To_Allocate = qtyToAllocateForRow,

                                Qty_Expected_Per_Position_Sum = pos.QtyExpectedSum_Position,

                                Delegated_Id_Product_Serial = detail.Delegated_Id_Product_Serial,
                                Delegated_Id_Location_From = detail.Delegated_Id_Location_From,
                                Delegated_Id_Location_To = detail.Delegated_Id_Location_To,

                                Is_Delegated = true,

                                Source_Id_Location_From_Seed = (detail.Receive_Target_Id_Location_Seed_Detail ?? pos.Receive_Target_Id_Location_Seed_Position),
                                Hard_Reservation = detail.Hard_Reservation,

                                Location_Usage_Type = detail.Issued_Source_Location_Usage_Type,

                                Is_Receive = true,

                                Amount_In_Pack_1 = pos.Product.Amount_In_Pack_1,
                                Amount_In_Pack_2 = pos.Product.Amount_In_Pack_2,
                                Note = pos.Note,
                                Internal_Note = pos.Internal_Note
                            });

                            // Receive requests take their warehouse from the position's receive
                            // seed and defaults.
                            NormalizeWarehouse(isReceive: true, request: results.Last(), context: ref headCtx, posCtx: ref posCtx);

                            continue;
                        }

                        // Stock capping applies only to products that are not bookkeeping type 2,
                        // have product type 1, and have a stock slice. Otherwise Qty_To_Allocate
                        // stays null and the expected quantity is passed through unchanged.
                        if (!isProductMatreial && productType == 1 && stockSlice != null)
                        {
                            // Sums positive stock of the product at the delegated from-location,
                            // or across all locations when none is set. The delegated serial is
                            // not passed, so serial rows are capped by product-and-location stock.
                            Decimal availableLocation = SumAvailable(stockSlice, idProduct, detail.Delegated_Id_Location_From, null);
                            // Stock already handed to earlier delegated rows of this position from
                            // the same location, or from the whole product when no location is set,
                            // is not offered again.
                            Decimal alreadyAllocated;
                            if (detail.Delegated_Id_Location_From.HasValue)
                                allocatedPerLocation.TryGetValue(detail.Delegated_Id_Location_From.Value, out alreadyAllocated);
                            else
                                alreadyAllocated = remainingLocationBucket;
                            // Floored at zero so that over-allocation from earlier rows never
                            // produces a negative offer.
                            availableLocation = Math.Max(0m, availableLocation - alreadyAllocated);

                            // Only the part not yet on the document is requested. If more is
                            // already on the document than expected, nothing more is allocated.
                            Decimal lineRemaining = qtyExp - qtyOnDoc;
                            if (lineRemaining < 0m)
                                lineRemaining = 0m;

                            // Example: expected 10, already on document 3, available 4 after
                            // earlier rows. lineRemaining is 7, allocator is 4.
                            Decimal allocator = Math.Min(lineRemaining, availableLocation);

                            qtyToAllocateForRow = allocator;

                            // Rewrites the expected quantity of the emitted row to what can
                            // actually be covered. In the example above 3 + 4 gives 7 instead of
                            // 10. Uncapped rows keep their original expected quantity.
                            qtyExp = qtyOnDoc + allocator;

                            // The bucket grows for every capped delegated row, with or without a
                            // location. Later location-less rows and the plain-detail stage see
                            // the combined total.
                            remainingLocationBucket += allocator;
                            // TryGetValue leaves alreadyAllocated at zero for a location not seen
                            // before, so the first row from a location stores just its own
                            // allocation.
                            if (detail.Delegated_Id_Location_From.HasValue)
                                allocatedPerLocation[detail.Delegated_Id_Location_From.Value] = alreadyAllocated + allocator;
                        }

                        // Issue request for a delegated detail. The source seed comes only from
                        // the detail's issue source, with no position fallback, unlike plain
                        // details.
                        results.Add(new AllocationRequest
                        {
                            Picking_Head = headCtx.head.Picking_Head,

                            Id_Order_Position = pos.Id,
                            Id_Document_Position = pos.Document_Position_Id,
                            Picking_Position_Detail_Id = detail.Id,

                            Id_Product = idProduct,

                            Product_Code = pos.Product?.Code,
                            Product_Name = pos.Product?.Name,
                            Product_Type = productType,

                            Product_Allowed_Quantity_Deviation = pos.Product.Allowed_Quantity_Deviation,
                            Id_Bookkeeping_Type = pos.Product.Id_Bookkeeping_Type,
                            Visible_On_Terminal = (pos.Product.Id_Bookkeeping_Type != 2) || pos.Product.Visible_On_Terminal,

                            Id_Product_Original = pos.Product_Original?.Id,
                            Product_Code_Original = pos.Product_Original?.Code,
                            Product_Name_Original = pos.Product_Original?.Name,
                            Product_Type_Original = pos.Product_Original?.Id_Product_Type,

                            Product_Component_Amount = pos.Product.Product_Component_Amount,
                            Due_Date_Expiration_Length_Issue = pos.Product?.Due_Date_Expiration_Length_Issue,

                            Qty_Expected_Per_Line = qtyExp,
                            Qty_Already_On_Doc = qtyOnDoc,

                            Qty_To_Allocate = qtyToAllocateForRow,

                            Qty_Expected_Per_Position_Sum = pos.QtyExpectedSum_Position,

                            Delegated_Id_Product_Serial = detail.Delegated_Id_Product_Serial,
                            Delegated_Id_Location_From = detail.Delegated_Id_Location_From,
                            Delegated_Id_Location_To = detail.Delegated_Id_Location_To,

                            Is_Delegated = true,

                            Source_Id_Location_From_Seed = detail.Issued_Source_Id_Location_From_Detail,
                            Location_Usage_Type = detail.Issued_Source_Location_Usage_Type,
                            Hard_Reservation = detail.Hard_Reservation,

                            Is_Receive = false,

                            Amount_In_Pack_1 = pos.Product.Amount_In_Pack_1,
                            Amount_In_Pack_2 = pos.Product.Amount_In_Pack_2,
                            Note = pos.Note,
                            Internal_Note = pos.Internal_Note
                        });

                        // Issue requests resolve their warehouse through the position's issue
                        // source, then its override, then the head.
                        NormalizeWarehouse(isReceive: false, request: results.Last(), context: ref headCtx, posCtx: ref posCtx);
                    }

                    // Plain details are those with none of the delegated ids: exactly the ones
                    // skipped in the loop above.
                    var lineDetailsOnly = pos.Details.Where(d =>
                        !d.Delegated_Id_Product_Serial.HasValue &&
                        !d.Delegated_Id_Location_From.HasValue &&
                        !d.Delegated_Id_Location_To.HasValue
                        ).ToList();

                    // True whenever the position has any detail, delegated or not. The
                    // position-level fallback below therefore runs only for positions with no
                    // details at all.
                    Boolean hadAnyDelegatedRows = pos.Details.Count > 0;

                    // When plain details exist, they are emitted and the position-level fallback
                    // is skipped by the continue at the end of this block.
                    if (lineDetailsOnly.Count > 0)
                    {
                        // Null means no stock capping for this position's plain details. A value
                        // is a pool shared by those details and drained in order.
                        Nullable<Decimal> stockRemainingLine = null;
                        if (!isProductMatreial && productType == 1 && stockSlice != null)
                        {
                            // Product-wide stock with no location filter, reduced by what the
                            // delegated rows already took. Example: 20 available, 5 allocated to
                            // delegated rows, 15 left for plain details.
                            Decimal availableLine = SumAvailable(stockSlice, idProduct, null /* no loc */, null);
                            Decimal lineRemaining = availableLine - remainingLocationBucket;
                            if (lineRemaining < 0m) lineRemaining = 0m;

                            stockRemainingLine = lineRemaining;
                        }

                        // Details are drained in list order, so earlier details get stock first.
                        // With a pool of 15, details needing 10 and 8 receive 10 and 5.
                        foreach (var ld in lineDetailsOnly)
                        {
                            Decimal qtyExp = ld.Expected;
                            Decimal qtyOnDoc = ld.QtyAlreadyOnDoc_Detail;

                            // Plain details with nothing expected and nothing on the document
                            // produce no request at all.
                            if (qtyExp == 0m && qtyOnDoc == 0m)
                                continue;

                            // Negative expected quantity on a plain detail is a receive request.
                            // It does not draw from stockRemainingLine.
                            if (qtyExp < 0m)
                            {
                                // Same shape as the delegated receive request, but all delegated
                                // ids are null and Is_Delegated is false.
                                results.Add(new AllocationRequest
                                {
                                    Picking_Head = headCtx.head.Picking_Head,

                                    Id_Order_Position = pos.Id,
                                    Id_Document_Position = pos.Document_Position_Id,
                                    Picking_Position_Detail_Id = ld.Id,

                                    Id_Product = idProduct,

                                    Product_Code = pos.Product?.Code,
                                    Product_Name = pos.Product?.Name,
                                    Product_Type = productType,

                                    Product_Allowed_Quantity_Deviation = pos.Product.Allowed_Quantity_Deviation,
                                    Id_Bookkeeping_Type = pos.Product.Id_Bookkeeping_Type,
                                    Visible_On_Terminal = (pos.Product.Id_Bookkeeping_Type != 2) || pos.Product.Visible_On_Terminal,

                                    Id_Product_Original = pos.Product_Original?.Id,
                                    Product_Code_Original = pos.Product_Original?.Code,
                                    Product_Name_Original = pos.Product_Original?.Name,
                                    Product_Type_Original = pos.Product_Original?.Id_Product_Type,

                                    Product_Component_Amount = pos.Product.Product_Component_Amount,
                                    Due_Date_Expiration_Length_Issue = pos.Product?.Due_Date_Expiration_Length_Issue,

                                    Qty_Expected_Per_Line = Math.Abs(qtyExp),
                                    Qty_Already_On_Doc = Math.Abs(qtyOnDoc),

                                    Qty_To_Allocate = null,

                                    Qty_Expected_Per_Position_Sum = pos.QtyExpectedSum_Position,

                                    Delegated_Id_Product_Serial = null,
                                    Delegated_Id_Location_From = null,
                                    Delegated_Id_Location_To = null,

                                    Is_Delegated = false,

                                    Source_Id_Location_From_Seed = (ld.Receive_Target_Id_Location_Seed_Detail ?? pos.Receive_Target_Id_Location_Seed_Position),

                                    Hard_Reservation = ld.Hard_Reservation,

                                    Location_Usage_Type = ld.Issued_Source_Location_Usage_Type,

                                    Is_Receive = true,

                                    Amount_In_Pack_1 = pos.Product.Amount_In_Pack_1,
                                    Amount_In_Pack_2 = pos.Product.Amount_In_Pack_2,
                                    Note = pos.Note,
                                    Internal_Note = pos.Internal_Note
                                });

                                NormalizeWarehouse(isReceive: true, request: results.Last(), context: ref headCtx, posCtx: ref posCtx);

                                continue;
                            }

                            // A zero expected quantity with a non-zero amount on the document
                            // matches neither branch and falls through to the continue below
                            // without emitting anything.
                            if (qtyExp > 0m)
                            {
                                Nullable<Decimal> allocatorForRow = null;

                                // Checking stockRemainingLine.HasValue makes this follow the
                                // eligibility decided once for the position above.
                                if (!isProductMatreial && productType == 1 && stockSlice != null && stockRemainingLine.HasValue)
                                {
                                    Decimal lineRemaining = qtyExp - qtyOnDoc;
                                    if (lineRemaining < 0m) lineRemaining = 0m;

                                    // The row takes what it still needs, up to what is left in the
                                    // pool. Unlike delegated rows, the expected quantity itself is
                                    // not rewritten.
                                    Decimal allocator = Math.Min(lineRemaining, stockRemainingLine.Value);
                                    allocatorForRow = allocator;

                                    // Shrinks the shared pool, so later details of the position
                                    // see only the remainder. The pool never goes negative because
                                    // allocator never exceeds it.
                                    stockRemainingLine = stockRemainingLine.Value - allocator;
                                }

                                // Issue request for a plain detail. The source seed prefers the
                                // detail's issue source and falls back to the position's.
                                results.Add(new AllocationRequest
                                {
                                    Picking_Head = headCtx.head.Picking_Head,

                                    Id_Order_Position = pos.Id,
                                    Id_Document_Position = pos.Document_Position_Id,
                                    Picking_Position_Detail_Id = ld.Id,

                                    Id_Product = idProduct,

                                    Product_Code = pos.Product?.Code,
                                    Product_Name = pos.Product?.Name,
                                    Product_Type = productType,

                                    Product_Allowed_Quantity_Deviation = pos.Product.Allowed_Quantity_Deviation,
                                    Id_Bookkeeping_Type = pos.Product.Id_Bookkeeping_Type,
                                    Visible_On_Terminal = (pos.Product.Id_Bookkeeping_Type != 2) || pos.Product.Visible_On_Terminal,

                                    Id_Product_Original = pos.Product_Original?.Id,
                                    Product_Code_Original = pos.Product_Original?.Code,
                                    Product_Name_Original = pos.Product_Original?.Name,
                                    Product_Type_Original = pos.Product_Original?.Id_Product_Type,

                                    Product_Component_Amount = pos.Product.Product_Component_Amount,
                                    Due_Date_Expiration_Length_Issue = pos.Product?.Due_Date_Expiration_Length_Issue,

                                    Qty_Expected_Per_Line = qtyExp,
                                    Qty_Already_On_Doc = qtyOnDoc,

                                    Qty_To_Allocate = allocatorForRow,

                                    Qty_Expected_Per_Position_Sum = pos.QtyExpectedSum_Position,

                                    Delegated_Id_Product_Serial = null,
                                    Delegated_Id_Location_From = null,
                                    Delegated_Id_Location_To = null,

                                    Is_Delegated = false,

                                    Source_Id_Location_From_Seed = (ld.Issued_Source_Id_Location_From_Detail ?? pos.Issued_Source_Id_Location_From_Position),

                                    Hard_Reservation = ld.Hard_Reservation,

                                    Location_Usage_Type = ld.Issued_Source_Location_Usage_Type,

                                    Is_Receive = false,

                                    Amount_In_Pack_1 = pos.Product.Amount_In_Pack_1,
                                    Amount_In_Pack_2 = pos.Product.Amount_In_Pack_2,
                                    Note = pos.Note,
                                    Internal_Note = pos.Internal_Note
                                });

                                NormalizeWarehouse(isReceive: false, request: results.Last(), context: ref headCtx, posCtx: ref posCtx);

                                continue;
                            }

                            // Reached for zero-expected details that had a quantity on the
                            // document.
                            continue;
                        }

                        // Skips the position-level fallback because the position's plain details
                        // were already emitted.
                        continue;
                    }

                    // Reached only when the position has no details, so no detail request exists
                    // for it yet. Positions whose details are all delegated skip this block.
                    if (!hadAnyDelegatedRows)
                    {
                        Decimal qtyExpPos = pos.QtyExpectedSum_Position;
                        Decimal qtyOnDocPos = pos.QtyAlreadyOnDoc_Position;

                        // The two checks are exclusive by value. A position total of exactly zero
                        // emits nothing.
                        if (qtyExpPos < 0m)
                        {
                            // Position-level receive request: no detail id, zero hard reservation
                            // and no location usage type, since there is no detail to take them
                            // from.
                            results.Add(new AllocationRequest
                            {
                                Picking_Head = headCtx.head.Picking_Head,
                                Id_Order_Position = pos.Id,
                                Id_Document_Position = pos.Document_Position_Id,
                                Picking_Position_Detail_Id = null,

                                Id_Product = idProduct,

                                Product_Code = pos.Product?.Code,
                                Product_Name = pos.Product?.Name,
                                Product_Type = productType,

                                Product_Allowed_Quantity_Deviation = pos.Product.Allowed_Quantity_Deviation,
                                Id_Bookkeeping_Type = pos.Product.Id_Bookkeeping_Type,
                                Visible_On_Terminal = (pos.Product.Id_Bookkeeping_Type != 2) || pos.Product.Visible_On_Terminal,

                                Id_Product_Original = pos.Product_Original?.Id,
                                Product_Code_Original = pos.Product_Original?.Code,
                                Product_Name_Original = pos.Product_Original?.Name,
                                Product_Type_Original = pos.Product_Original?.Id_Product_Type,

                                Product_Component_Amount = pos.Product.Product_Component_Amount,
                                Due_Date_Expiration_Length_Issue = pos.Product?.Due_Date_Expiration_Length_Issue,

                                Qty_Expected_Per_Line = Math.Abs(qtyExpPos),
                                Qty_Already_On_Doc = Math.Abs(qtyOnDocPos),

                                Qty_To_Allocate = null,

                                Qty_Expected_Per_Position_Sum = pos.QtyExpectedSum_Position,

                                Delegated_Id_Product_Serial = null,
                                Delegated_Id_Location_From = null,
                                Delegated_Id_Location_To = null,
                                Is_Delegated = false,

                                Source_Id_Location_From_Seed = pos.Receive_Target_Id_Location_Seed_Position,
                                Hard_Reservation = 0m,
                                Location_Usage_Type = null,

                                Is_Receive = true,

                                Amount_In_Pack_1 = pos.Product.Amount_In_Pack_1,
                                Amount_In_Pack_2 = pos.Product.Amount_In_Pack_2,
                                Note = pos.Note,
                                Internal_Note = pos.Internal_Note
                            });

                            NormalizeWarehouse(isReceive: true, request: results.Last(), context: ref headCtx, posCtx: ref posCtx);
                        }

                        // Position-level issue request, using the position totals in place of
                        // detail quantities.
                        if (qtyExpPos > 0m)
                        {
                            Nullable<Decimal> qtyToAllocate = null;

                            // Same eligibility test as for details.
                            if (!isProductMatreial && productType == 1 && stockSlice != null)
                            {
                                Decimal availablePosLevel = SumAvailable(stockSlice, idProduct, null/* no loc */, null);

                                // remainingLocationBucket is always zero here, because this block
                                // runs only when the position has no details, so the full product
                                // stock is offered.
                                Decimal posRemaining = availablePosLevel - remainingLocationBucket;
                                if (posRemaining < 0m) posRemaining = 0m;

                                Decimal posNeed = qtyExpPos - qtyOnDocPos;
                                if (posNeed < 0m) posNeed = 0m;

                                // Example: position expects 12, has 2 on the document, stock is 6.
                                // posNeed is 10 and the request allocates 6.
                                Decimal allocator = Math.Min(posNeed, posRemaining);
                                qtyToAllocate = allocator;
                            }

                            // The source seed comes from the position's issue source only.
                            results.Add(new AllocationRequest
                            {
                                Picking_Head = headCtx.head.Picking_Head,
                                Id_Order_Position = pos.Id,
                                Id_Document_Position = pos.Document_Position_Id,
                                Picking_Position_Detail_Id = null,
                                Id_Product = idProduct,

                                Product_Code = pos.Product?.Code,
                                Product_Name = pos.Product?.Name,
                                Product_Type = productType,

                                Product_Allowed_Quantity_Deviation = pos.Product.Allowed_Quantity_Deviation,
                                Id_Bookkeeping_Type = pos.Product.Id_Bookkeeping_Type,
                                Visible_On_Terminal = (pos.Product.Id_Bookkeeping_Type != 2) || pos.Product.Visible_On_Terminal,

                                Id_Product_Original = pos.Product_Original?.Id,
                                Product_Code_Original = pos.Product_Original?.Code,
                                Product_Name_Original = pos.Product_Original?.Name,
                                Product_Type_Original = pos.Product_Original?.Id_Product_Type,

                                Product_Component_Amount = pos.Product.Product_Component_Amount,
                                Due_Date_Expiration_Length_Issue = pos.Product?.Due_Date_Expiration_Length_Issue,

                                Qty_Expected_Per_Line = qtyExpPos,
                                Qty_Already_On_Doc = qtyOnDocPos,

                                Qty_To_Allocate = qtyToAllocate,

                                Qty_Expected_Per_Position_Sum = pos.QtyExpectedSum_Position,

                                Delegated_Id_Product_Serial = null,
                                Delegated_Id_Location_From = null,
                                Delegated_Id_Location_To = null,
                                Is_Delegated = false,

                                Source_Id_Location_From_Seed = pos.Issued_Source_Id_Location_From_Position,
                                Hard_Reservation = 0m,
                                Location_Usage_Type = null,

                                Is_Receive = false,

                                Amount_In_Pack_1 = pos.Product.Amount_In_Pack_1,
                                Amount_In_Pack_2 = pos.Product.Amount_In_Pack_2,
                                Note = pos.Note,
                                Internal_Note = pos.Internal_Note
                            });

                            NormalizeWarehouse(isReceive: false, request: results.Last(), context: ref headCtx, posCtx: ref posCtx);
                        }

                        // Both fallback branches end here; the position is finished.
                        continue;
                    }

                    continue;
                }
            }

            // One entry per emitted detail or position, in document order.
            return results;
        }
        /// <summary>
        /// Totals the positive stock amounts of one product, optionally narrowed to one location
        /// and one serial. A null filter means that dimension is not filtered.
        /// </summary>
        private static Decimal SumAvailable(
            DbStockSlice slice,
            Nullable<Int32> idProduct,
            Nullable<Int32> idLocation,
            Nullable<Int32> idSerial)        {
            // Missing slice or stock list counts as no stock, which caps every eligible row at
            // zero.
            if (slice?.Stock == null)
                return 0m;

            // Rows with zero or negative amounts are dropped, so they never reduce the total.
            var q = slice.Stock.Where(s => s.Id_Product == idProduct && s.Amount > 0m);
            if (idLocation.HasValue) q = q.Where(s => s.Id_Location == idLocation.Value);
            // A serial filter excludes stock rows that have no serial.
            if (idSerial.HasValue) q = q.Where(s => s.Id_Product_Serial.HasValue && s.Id_Product_Serial.Value == idSerial.Value);

            // Summing an empty selection returns zero.
            return q.Sum(s => s.Amount);
        }
        /// <summary>
        /// Sets the warehouse id, code and name on a request that was just added, choosing receive
        /// or issue sources by isReceive. Each call site passes results.Last() right after the Add,
        /// so it always targets the newest request.
        /// </summary>
        private static void NormalizeWarehouse(Boolean isReceive, AllocationRequest request, ref OrdersStockContext context, ref OrderPositionStockContext posCtx)
        {
            // Receive requests use the position's receive seed and default receive warehouse, with
            // no fallback chain.
            if (isReceive)
            {
                request.Id_Warehouse = posCtx.pos.Receive_Target_Id_Warehouse_Seed_Position;
                request.Warehouse_Code = posCtx.pos.Default_Receive_Warehouse_Code;
                request.Warehouse_Name = posCtx.pos.Default_Receive_Warehouse_Name;
            }
            else
            {
                // The first non-null of the issue source, the requested override and the head's
                // Id_Location_From. The head value is only a last resort.
                request.Id_Warehouse = posCtx.pos.Issued_Source_Id_Warehouse_From_Position ?? posCtx.pos.Requested_Issue_Id_Warehouse_Override ?? context.head.Id_Location_From;

                // Code and name fall back only to the override, so when the id comes from the head
                // they stay null if both position values are null.
                request.Warehouse_Code = posCtx.pos.Issued_Source_Warehouse_Code_Position ?? posCtx.pos.Requested_Issue_Warehouse_Code_Override;
                request.Warehouse_Name = posCtx.pos.Issued_Source_Warehouse_Name_Position ?? posCtx.pos.Requested_Issue_Warehouse_Name_Override;
            }
        }
    }
}
