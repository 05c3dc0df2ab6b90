/*
 * Books the open quantities of an issue document's picking positions as document position details,
 * all in one SQL transaction on the caller's command. The main method loads the document's
 * positions. It then decides, from the document status, the filled quantities and the caller's
 * flags, whether anything is booked. If so, it walks each relevant line's picks by product type
 * and checks stock with the helpers below before each InsertOrUpdatePosition call. Every helper
 * reuses the caller's SqlCommand and replaces its text and parameters, so the queries run one
 * after another on one connection and transaction. After commit, two follow-up jobs start in the
 * background without being awaited.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using WMS.Domain.Android;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.BusinessLogic;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Returns boolval true when it exits early or commits, and false with the message in error
        /// after a rollback. An idLocationNavigated of -1 is treated as no location. When
        /// pickingPositionId is given, only that position is processed, and positionSumAmount
        /// totals what was booked for it.
        /// </summary>
        internal async Task<ResponseAutomaticallyConfirmDocumentRefactored>
            AutomaticallyConfirmDocumentHeadRefactored(
                int documentHeadId,
                int documentErpSettingsId,
                int documentHeadIdStatus,
                bool manuallyConfirmed,
                int? pickingPositionId,
                int? idLocationNavigated,
                int userId,
                SqlCommand command,
                string connectionString)
        {
            // These locals fill the response on every return path. The first early exit returns
            // all of them at their initial values; the second already carries deliveryCarrierId.
            var error = "";
            var success = false;
            // Never changed here, so the label job always receives true.
            var printLabel = true;
            int? deliveryCarrierId = null;
            // Set when a booking fails, when a non-serial pick has no free stock, or when a line
            // raises the no-stock error. It goes only to the label job, not into the response.
            var positionIsOutOfStock = false;
            // Set when stock lies on SSCC pallets and the free remainder is below what a pick
            // needs; once set, it stays set for the rest of the call.
            var stockIsOnSSCC = false;
            var positionSumAmount = 0.0M;
            var dbCommStock = new DbCommStock();
            var documentPositionDetailList = new List<DocumentPositionViewLine>();

            try
            {
                var con = command;
                // Setting 0 admits only picks whose location usage type is 1, and setting 1 only
                // type 2. Setting 2 or no value turns the check off. Any other value turns the
                // check on but filters nothing, because neither test below matches.
                var locationUsageTypeSetting = CommonFunctions
                    .GetDocumentSetting(con, null, null, documentHeadId, false, EnumDocumentSettingType.Id_Location_Usage_Type_Automatic_Document)
                    ?.Int_value;

                // Looked up once, before -1 is mapped to null, and reused for every pick. The
                // lookup rewrites the command's text and parameters. A result of 0 (no location,
                // no row or a failed query) is never written onto picks.
                var cachedLocationUsageType = idLocationNavigated.HasValue
                    ? getLocationUsageType(idLocationNavigated.Value, command)
                    : 0;

                // A missing setting leaves every pick eligible as far as location usage goes.
                bool checkLocationUsage = locationUsageTypeSetting.HasValue && locationUsageTypeSetting.Value != 2;

                // Only documents still in status ZAHTEV_KREIRAN are confirmed. Any other status
                // reports success before a transaction is opened or positions are loaded.
                if (documentHeadIdStatus != EnumDocumentStatus.ZAHTEV_KREIRAN)
                {
                    success = true;
                    return new ResponseAutomaticallyConfirmDocumentRefactored
                    {
                        boolval = success,
                        error = error,
                        deliveryCarrierId = deliveryCarrierId,
                        stockIsOnSSCC = stockIsOnSSCC,
                        positionSumAmount = positionSumAmount,
                        documentPositionDetailList = documentPositionDetailList
                    };
                }

                // From here on, -1 counts as absent: the source-location fallback applies and the
                // pick usage override is skipped, even if the lookup above returned a type.
                if (idLocationNavigated == -1) idLocationNavigated = null;

                var dbCommPosition = new DbCommPosition();
                // The numeric type is cast to the enum that selects which positions the issue
                // query returns.
                var docTypeInt = DocumentHeadMethods.GetDocumentType(command, documentHeadId);
                var docType = (EnumDocumentType)docTypeInt;

                var documentPositionList = dbCommPosition.getPickingPositionsIssueRefactored(command, null, documentHeadId, docType);

                // Awaited before any transaction exists, so the carrier is known even when the
                // second early exit is taken.
                deliveryCarrierId = await getDeliveryCarrierId(documentHeadId, command);

                // A line's filled amount is the sum of its picks' Qty_Filled when it has picks,
                // otherwise Qty_Already_OnDoc; a null line counts 0. For picks filled 3 and 2, the
                // line counts 5 whatever Qty_Already_OnDoc holds.
                Func<DocumentPositionViewLine, decimal> getFilledOnDoc = (DocumentPositionViewLine l) =>
                {
                    if (l == null) return 0.0M;
                    if (l.Picks != null && l.Picks.Count > 0)
                        return l.Picks.Sum(p => p.Qty_Filled);

                    return l.Qty_Already_OnDoc;
                };

                // New means no line has anything filled yet; an empty position list also counts as
                // new.
                var documentIsNew = !documentPositionList.Any(x => getFilledOnDoc(x) > 0);

                // A partly filled document is booked again only when the caller names a picking
                // position or confirms manually; otherwise success is reported and nothing
                // changes.
                if (!(documentIsNew || pickingPositionId.HasValue || manuallyConfirmed))
                {
                    success = true;
                    return new ResponseAutomaticallyConfirmDocumentRefactored
                    {
                        boolval = success,
                        error = error,
                        deliveryCarrierId = deliveryCarrierId,
                        stockIsOnSSCC = stockIsOnSSCC,
                        positionSumAmount = positionSumAmount,
                        documentPositionDetailList = documentPositionDetailList
                    };
                }

                // A transaction already on the command is reused. The commit below ends it and
                // clears it either way, so a caller's own transaction is finished here too.
                if (command.Transaction == null)
                    command.Transaction = command.Connection.BeginTransaction();

                // When no line matches the requested Id_Order_Position, nothing is booked. The
                // empty transaction is still committed and the background jobs still start.
                var positionsToProcess = pickingPositionId.HasValue
                    ? documentPositionList.Where(pos => pos.Id_Order_Position == pickingPositionId.Value).ToList()
                    : documentPositionList;

                foreach (var line in positionsToProcess)
                {
                    if (line == null) continue;

                    // Only lines that belong to a picking head or are output bookings are
                    // processed.
                    var isRelevant = !string.IsNullOrEmpty(line.Picking_Head) || line.Id_Bookkeeping_Type == (int)EnumBookkeepingType.OUTPUT;
                    if (!isRelevant) {
                        continue;
                    }

                    // remaining is the line's open amount and drops after each successful booking.
                    // For example, ordered 10 with 5 filled gives 5; a line filled or overfilled
                    // is skipped.
                    var expected = line.Qty_Ordered_Normalized;
                    var already = getFilledOnDoc(line);
                    var remaining = expected - already;

                    if (remaining <= 0)
                    {
                        continue;
                    }

                    // This is the starting source location: the navigated location when given,
                    // else the line's source. The serial branches replace it with each pick's
                    // location; the non-serial branch keeps it for every pick.
                    var effectiveLocationFrom = idLocationNavigated ?? line.Source_Id_Location_From;

                    // Per-line handler: BLX_31 and no-stock errors skip only this line, while any
                    // other error leaves the loop and rolls everything back.
                    try
                    {
                        // Serial and weight products check free stock at serial level, and each
                        // booking is capped at both the line's and the pick's open amount.
                        if ((line.Product_Type == (int)EnumProductType.SERIAL || line.Product_Type == (int)EnumProductType.WEIGHT) && line.Picks != null && line.Picks.Count > 0)
                        {
                            foreach (var pk in line.Picks)
                            {
                                if (pk == null) continue;
                                // The navigated location's usage type overrides the pick's own, so
                                // the filter judges the navigated location rather than the planned
                                // one.
                                if (idLocationNavigated.HasValue && cachedLocationUsageType > 0)
                                {
                                    pk.Location_Usage_Type = cachedLocationUsageType;
                                }

                                // Order bookings bypass the usage filter; they also book with no
                                // source location.
                                if (checkLocationUsage && line.Id_Bookkeeping_Type != (int)EnumBookkeepingType.ORDER)
                                {
                                    if (locationUsageTypeSetting == 0 && pk.Location_Usage_Type != 1)
                                    {
                                        Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of COMMISSION type (Product: {line.Id_Product}, DocumentId: {documentHeadId})");
                                        continue;
                                    }

                                    if (locationUsageTypeSetting == 1 && pk.Location_Usage_Type != 2)
                                    {
                                        Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of SILOS type (Product: {line.Id_Product}, DocumentId: {documentHeadId})");
                                        continue;
                                    }
                                }

                                ResponseStockForProductList responseStockForProductList = new ResponseStockForProductList();

                                var pickExpected = pk.Qty_Ordered_On_Pick;
                                var pickAlready = pk.Qty_Filled;
                                var pickRemaining = pickExpected - pickAlready;

                                // toAdd = min(remaining, pickRemaining); for example, remaining 5
                                // with 3 open on the pick gives 3.
                                var toAdd = remaining < pickRemaining ? remaining : pickRemaining;
                                // A line exhausted by earlier picks stops here, before any stock
                                // query for this pick.
                                if (remaining <= 0) break;
                                if (pickRemaining <= 0) {
                                    continue;
                                }
                                if (toAdd <= 0) {
                                    continue;
                                }

                                // From here the pick's own location is used, and it stays in
                                // effectiveLocationFrom for the later picks of this line.
                                effectiveLocationFrom = pk.Id_Location;

                                // Serials at the pick location that sit on SSCC pallets; only
                                // their count and membership are used below.
                                var serialSSCCAmountDictionary = getAmountOnSSCCForS(line.Id_Product.Value, pk.Id_Location, documentHeadId, command);
                                var ssccStock = serialSSCCAmountDictionary.Count;
                                decimal stock = 0.0M;
                                try
                                {
                                    // BLX_12 from the stock lookup skips only this pick. Any other
                                    // failure is rethrown as a new Exception that carries only the
                                    // message, which the per-line handler matches by text.
                                    responseStockForProductList = dbCommStock.GetStockForProduct(command, pk.Id_Location, null, line.Id_Product.Value.ToString(), line.Product_Code);
                                }
                                catch (Exception e)
                                {
                                    if (e.Message.Equals("BLX_12"))
                                    {
                                        continue;
                                    }

                                    throw new Exception(e.Message);
                                }

                                // This compares against the whole line's remaining amount, not
                                // this pick's toAdd.
                                var amountForSerialOnDocument = remaining;

                                // Free stock adds up the stock entries whose serial is not among
                                // the pallet serials.
                                foreach (var responseStockForProduct in responseStockForProductList.stockList)
                                {
                                    if (!serialSSCCAmountDictionary.Contains(responseStockForProduct.serial))
                                        stock += responseStockForProduct.amount;
                                }

                                // Free stock already leaves out the serials on pallets, so they
                                // are not subtracted again.
                                var availableStock = stock;
                                if (ssccStock > 0 && availableStock < amountForSerialOnDocument)
                                    stockIsOnSSCC = true;

                                // The pick is booked only when free stock does not exceed the
                                // line's remaining amount. With remaining 5, free stock of 5 is
                                // booked, while free stock of 8 skips the pick.
                                if (availableStock > amountForSerialOnDocument)
                                {
                                    continue;
                                }

                                // Order bookings send a null source location, and every booking
                                // sends a null target location.
                                var fulfilledPosition = new RequestDocumentPosition
                                {
                                    id_worker = userId,
                                    id_document_head = documentHeadId,
                                    id_picking_position = line.Id_Order_Position,
                                    id_product = line.Id_Product.Value,
                                    product_code = line.Product_Code,
                                    expected_amount = expected,
                                    id_location_from = (line.Id_Bookkeeping_Type == (int)EnumBookkeepingType.ORDER ? null : effectiveLocationFrom),
                                    id_location_to = null,
                                    new_amount = toAdd,
                                    serial = pk.Serial
                                };

                                // A pick with its own serial keeps it; a pick without one takes
                                // the serial and due date of the first stock entry. The stock list
                                // is rebuilt for every pick, so removals do not carry over to the
                                // next pick.
                                if (!string.IsNullOrEmpty(pk.Serial))
                                {
                                    responseStockForProductList.stockList.RemoveAll(x => x.serial == pk.Serial);
                                }
                                else if (responseStockForProductList.stockList.Count > 0)
                                {
                                    var firstStock = responseStockForProductList.stockList[0];
                                    fulfilledPosition.serial = firstStock.serial;
                                    fulfilledPosition.serial_due_date_dt = firstStock.serial_due_date_dt;
                                    responseStockForProductList.stockList.RemoveAt(0);
                                }
                                // Passes the line's existing document position id, which is null
                                // when the line has none.
                                fulfilledPosition.id = line.Id_Document_Position;

                                // A null response or an id of -1 counts as out of stock and leaves
                                // remaining unchanged, so a later pick can still book that amount.
                                var responseDetail = await DocumentPositionDetailMethods.InsertOrUpdatePosition(fulfilledPosition, command);
                                if (responseDetail == null || responseDetail.id == -1)
                                {
                                    positionIsOutOfStock = true;
                                }
                                else
                                {
                                    // positionSumAmount grows only when a single picking position
                                    // was requested.
                                    if (pickingPositionId.HasValue)
                                        positionSumAmount += fulfilledPosition.new_amount;

                                    remaining -= toAdd;

                                    // The placeholder lookup uses the detail id just returned, and
                                    // sends -1 when the line has no order position. Each non-null
                                    // view line is collected for the response.
                                    var placeholderReq = new RequestPickingPositionPlaceholder
                                    {
                                        id_worker = userId,
                                        id_document_head = documentHeadId,
                                        id_document_position = responseDetail.id,
                                        id_picking_position = line.Id_Order_Position ?? -1,
                                        id_product = line.Id_Product.Value,
                                        id_product_type = line.Product_Type,
                                        id_location_navigated = effectiveLocationFrom
                                    };
                                    var viewLine = dbCommPosition.getPlaceholderDocumentPositionIdIssueRefactored(command, placeholderReq, true);
                                    if (viewLine != null) documentPositionDetailList.Add(viewLine);
                                }
                            }
                            // Keeps serial and weight lines out of the other product-type
                            // branches.
                            continue;
                        }

                        // Serial-tracked products book one serial per pick; free stock is that
                        // serial's stock minus its part on prepared pallets.
                        if (line.Product_Type == (int)EnumProductType.BY_SERIAL && line.Picks != null && line.Picks.Count > 0)
                        {
                            foreach (var pk in line.Picks)
                            {
                                effectiveLocationFrom = pk.Id_Location;
                                // A line completed by earlier picks stops here.
                                if (remaining <= 0) break;
                                if (pk == null) continue;
                                if (idLocationNavigated.HasValue && cachedLocationUsageType > 0)
                                {
                                    pk.Location_Usage_Type = cachedLocationUsageType;
                                }

                                if (checkLocationUsage && line.Id_Bookkeeping_Type != (int)EnumBookkeepingType.ORDER)
                                {
                                    if (locationUsageTypeSetting == 0 && pk.Location_Usage_Type != 1)
                                    {
                                        Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of COMMISSION type (Product: {line.Id_Product}, DocumentId: {documentHeadId})");
                                        continue;
                                    }

                                    if (locationUsageTypeSetting == 1 && pk.Location_Usage_Type != 2)
                                    {
                                        Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of SILOS type (Product: {line.Id_Product}, DocumentId: {documentHeadId})");
                                        continue;
                                    }
                                }

                                var pickExpected = pk.Qty_Ordered_On_Pick;
                                var pickAlready = pk.Qty_Filled;
                                var pickRemaining = pickExpected - pickAlready;

                                // Here a fully filled pick is skipped before toAdd is computed,
                                // unlike in the serial and weight branch.
                                if (pickRemaining <= 0) {
                                    continue;
                                }

                                var toAdd = remaining < pickRemaining ? remaining : pickRemaining;
                                if (toAdd <= 0) {
                                    continue;
                                }

                                // Pallet amounts per serial at the pick location; a serial missing
                                // from the map counts 0.
                                var serialSSCCAmountDictionary = getAmountOnSSCCForK(line.Id_Product.Value, pk.Id_Location, documentHeadId, command);
                                var ssccStock = serialSSCCAmountDictionary.TryGetValue(pk.Serial, out var v) ? v : 0m;

                                // Total stock of this pick's serial at the pick location.
                                var stock = getStockAmount(command, line.Id_Product.Value, pk.Id_Location, pk.Serial);

                                // Example: stock 10 with 6 on pallets leaves 4 free. With toAdd 5,
                                // stockIsOnSSCC is set and the booking below is cut to 4.
                                var availableStock = stock - ssccStock;
                                if (ssccStock > 0 && availableStock < toAdd)
                                    stockIsOnSSCC = true;

                                // No free stock of this serial means the pick is logged and
                                // skipped; with stock on pallets, free stock below toAdd books
                                // only the free amount.
                                if (availableStock <= 0 && pickExpected > 0)
                                {
                                    Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because availableStock = {availableStock} and expected amount = {pickExpected} (Product: {line.Id_Product} DocumentId: {documentHeadId}, AmountToBeAdded:{toAdd})");
                                }
                                else
                                {
                                    // Without any stock on pallets, toAdd is not cut: stock 3 with
                                    // toAdd 5 still books 5.
                                    if (ssccStock > 0 && availableStock < toAdd) toAdd = availableStock;
                                    var fulfilledPosition = new RequestDocumentPosition
                                    {
                                        id_worker = userId,
                                        id_document_head = documentHeadId,
                                        id_picking_position = line.Id_Order_Position,
                                        id_product = line.Id_Product.Value,
                                        product_code = line.Product_Code,
                                        expected_amount = expected,
                                        id_location_from = (line.Id_Bookkeeping_Type == (int)EnumBookkeepingType.ORDER ? null : effectiveLocationFrom),
                                        id_location_to = null,
                                        new_amount = toAdd,
                                        serial = pk.Serial
                                    };

                                    // Same id handling as in the serial and weight branch.
                                    fulfilledPosition.id = line.Id_Document_Position;

                                    // On success, remaining drops by the possibly reduced toAdd.
                                    // With stock 10, 6 on pallets and toAdd 5, the line keeps 1
                                    // open for the next pick.
                                    var responseDetail = await DocumentPositionDetailMethods.InsertOrUpdatePosition(fulfilledPosition, command);
                                    if (responseDetail == null || responseDetail.id == -1)
                                    {
                                        positionIsOutOfStock = true;
                                    }
                                    else
                                    {
                                        if (pickingPositionId.HasValue)
                                            positionSumAmount += fulfilledPosition.new_amount;

                                        remaining -= toAdd;

                                        var placeholderReq = new RequestPickingPositionPlaceholder
                                        {
                                            id_worker = userId,
                                            id_document_head = documentHeadId,
                                            id_document_position = responseDetail.id,
                                            id_picking_position = line.Id_Order_Position ?? -1,
                                            id_product = line.Id_Product.Value,
                                            id_product_type = line.Product_Type,
                                            id_location_navigated = effectiveLocationFrom
                                        };
                                        var viewLine = dbCommPosition.getPlaceholderDocumentPositionIdIssueRefactored(command, placeholderReq, true);
                                        if (viewLine != null) documentPositionDetailList.Add(viewLine);
                                    }
                                }
                            }
                            // Keeps serial-tracked lines out of the non-serial branch below.
                            continue;
                        }

                        // Plain products book the remaining line amount per pick, limited only
                        // by stock not on prepared pallets; each booking reduces remaining for
                        // the next pick.
                        if (line.Product_Type == (int)EnumProductType.NOT_BY_SERIAL && line.Picks != null && line.Picks.Count > 0)
                        {
                            foreach (var pk in line.Picks)
                            {
                                if (pk == null) continue;

                                if (idLocationNavigated.HasValue && cachedLocationUsageType > 0)
                                {
                                    pk.Location_Usage_Type = cachedLocationUsageType;
                                }

                                if (checkLocationUsage && line.Id_Bookkeeping_Type != (int)EnumBookkeepingType.ORDER)
                                {
                                    if (locationUsageTypeSetting == 0 && pk.Location_Usage_Type != 1)
                                    {
                                        Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of COMMISSION type (Product: {line.Id_Product}, DocumentId: {documentHeadId})");
                                        continue;
                                    }

                                    if (locationUsageTypeSetting == 1 && pk.Location_Usage_Type != 2)
                                    {
                                        Log.Information($"AutomaticallyConfirmDocumentHead -> Item is skipped because location is of SILOS type (Product: {line.Id_Product}, DocumentId: {documentHeadId})");
                                        continue;
                                    }
                                }

                                // The usage filter runs before this test, so a filtered pick is
                                // still logged even when the line is already complete.
                                if (remaining <= 0) break;
                                // Requests the whole remaining amount rather than the pick's
                                // quantity; the stock check below may reduce it.
                                var fulfilledPositionNonSerial = new RequestDocumentPosition
                                {
                                    id_worker = userId,
                                    id_document_head = documentHeadId,
                                    id_picking_position = line.Id_Order_Position,
                                    id_product = line.Id_Product.Value,
                                    product_code = line.Product_Code,
                                    expected_amount = expected,
                                    id_location_from = (line.Id_Bookkeeping_Type == (int)EnumBookkeepingType.ORDER ? null : effectiveLocationFrom),
                                    id_location_to = null,
                                    new_amount = remaining
                                };

                                // An id is set only when the line already has a document position.
                                if (line.Id_Document_Position != null)
                                {
                                    fulfilledPositionNonSerial.id = line.Id_Document_Position.Value;
                                }

                                // Queried at effectiveLocationFrom, which this branch never moves
                                // to the pick's location, so every pick of the line checks the
                                // same place. A null location yields (0, 0), and then the full
                                // remaining amount is booked.
                                var amountOnSSCC = getAmountOnSSCCForN(line.Id_Product.Value, effectiveLocationFrom, documentHeadId, command);

                                var ssccStock = amountOnSSCC.Item1;
                                var stock = amountOnSSCC.Item2;
                                var availableStock = stock - ssccStock;

                                // Example: remaining 7, with total stock 10 and 5 of it on
                                // pallets, leaves 5 free. stockIsOnSSCC is set, 5 is booked and 2
                                // stays open.
                                if (ssccStock > 0 && availableStock < fulfilledPositionNonSerial.new_amount)
                                    stockIsOnSSCC = true;

                                var amountToAdd = fulfilledPositionNonSerial.new_amount;
                                var newAmount = (ssccStock > 0 && availableStock < amountToAdd) ? availableStock : amountToAdd;

                                // Non-positive only when stock lies on pallets and none is free,
                                // since remaining is positive here. The pick is flagged and
                                // nothing is booked.
                                if (newAmount <= 0)
                                {
                                    positionIsOutOfStock = true;
                                }
                                else
                                {
                                    fulfilledPositionNonSerial.new_amount = newAmount;

                                    var responseDetailNonSerial = await DocumentPositionDetailMethods.InsertOrUpdatePosition(fulfilledPositionNonSerial, command);
                                    if (responseDetailNonSerial == null || responseDetailNonSerial.id == -1)
                                    {
                                        positionIsOutOfStock = true;
                                    }
                                    else
                                    {
                                        if (pickingPositionId.HasValue)
                                            positionSumAmount += fulfilledPositionNonSerial.new_amount;

                                        // remaining drops by the amount actually booked, so a
                                        // reduced booking leaves the rest for the next pick.
                                        remaining -= fulfilledPositionNonSerial.new_amount;

                                        var placeholderReqNonSerial = new RequestPickingPositionPlaceholder
                                        {
                                            id_worker = userId,
                                            id_document_head = documentHeadId,
                                            id_document_position = responseDetailNonSerial.id,
                                            id_picking_position = line.Id_Order_Position ?? -1,
                                            id_product = line.Id_Product.Value,
                                            id_product_type = line.Product_Type,
                                            id_location_navigated = effectiveLocationFrom
                                        };
                                        var viewLineNonSerial = dbCommPosition.getPlaceholderDocumentPositionIdIssueRefactored(command, placeholderReqNonSerial, true);
                                        if (viewLineNonSerial != null) documentPositionDetailList.Add(viewLineNonSerial);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // BLX_31 is appended to error with no separator and the line is skipped.
                        // The commit still follows, so boolval can be true while error is
                        // non-empty.
                        if (ex.Message == "BLX_31")
                        {
                            error += ex.Message;
                            continue;
                        }
                        else if (ex.Message == EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT)
                        {
                            // No stock for the product flags the position and moves on to the next
                            // line.
                            positionIsOutOfStock = true;
                            continue;
                        }

                        // Any other error reaches the outer handler, which rolls back every
                        // booking of this call.
                        throw;
                    }
                }

                // Clearing in finally means a failed commit leaves no transaction on the command,
                // so the outer rollback is skipped by its null check.
                try
                {
                    command.Transaction.Commit();
                }
                finally
                {
                    command.Transaction = null;
                }

                // Not awaited, so its outcome and exceptions never reach this response; it
                // receives the same SqlCommand plus the connection string.
                Task.Run(() => { AutomaticallyConfirmEmptyDocumentPositionRefactored(null, null, command, connectionString, Convert.ToByte(true), null); });
                // Setting 1099: the carrier's labels of a document now filled to 100 %, in the background too.
                Task.Run(new Action(new RefactoredLabelJob { connectionString = connectionString, documentHeadId = documentHeadId, positionIsOutOfStock = positionIsOutOfStock, printLabel = printLabel, deliveryCarrierId = deliveryCarrierId, userId = userId, owner = this }.Run));

                // Reached only after a successful commit and after both jobs have been started.
                success = true;
            }
            catch (Exception ex)
            {
                try
                {
                    // Rollback errors are swallowed so that the original exception's message is
                    // what ends up in error.
                    command.Transaction?.Rollback();
                }
                catch
                {
                    // ignored
                }

                // Cleared so the caller's command carries no finished transaction.
                command.Transaction = null;

                // A message containing BLX_SQL_11 is reduced to that code; otherwise the full
                // message is used. Either way this replaces any BLX_31 codes gathered earlier, and
                // inner exception text is appended afterwards.
                if (ex.Message != null && ex.Message.Contains("BLX_SQL_11"))
                    error = "BLX_SQL_11";
                else
                    error = ex.Message;

                error += CommonFunctions.getInnerExceptions(ex);
                // A failed single-position run reports 0 booked, because its bookings were rolled
                // back.
                if (pickingPositionId != null) positionSumAmount = 0;
            }

            return new ResponseAutomaticallyConfirmDocumentRefactored
            {
                boolval = success,
                error = error,
                deliveryCarrierId = deliveryCarrierId,
                stockIsOnSSCC = stockIsOnSSCC,
                positionSumAmount = positionSumAmount,
                documentPositionDetailList = documentPositionDetailList
            };
        }

        /// <summary>
        /// Reads a location's usage type on the shared command. It returns 0 when no row is read or
        /// the query fails; the failure is logged. The caller treats 0 as no override.
        /// </summary>
        private int getLocationUsageType(int locationId, SqlCommand command)
        {
            int locationUsageType = 0;
            try
            {

                command.CommandText =
                    @"SELECT location.id_location_usage_type
                                        FROM location 
                                        WHERE location.id = @id_location";

                // Removes parameters left on the shared command by the previous statement, which
                // would otherwise stay attached alongside @id_location.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_location", locationId);

                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        locationUsageType = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal($"getLocationUsageType -> Location ID: {locationId}, error: {ex.Message}");
            }


            return locationUsageType;

        }

        /// <summary>
        /// Returns a pair: the amount on SSCC pallets in prepared status, and the total amount, for
        /// a product at a location. Both are 0 when the location is null, no row is read or the
        /// query fails. The caller subtracts the first from the second to get free stock.
        /// </summary>
        private Tuple<decimal, decimal> getAmountOnSSCCForN(int productId, int? locationId, int documentHeadId, SqlCommand command)
        {
            var result = new Tuple<decimal, decimal>(0.0M, 0.0M);
            if (locationId != null)
            {
                try
                {
                    // The LEFT JOIN keeps stock without a pallet in the total. Stock on a pallet
                    // in any other status counts only in the total, so it is treated as free.
                    // NOLOCK reads pallet status without taking shared locks.
                    command.CommandText =
                        @"SELECT 
                                                SUM(CASE WHEN stock.id_sscc IS NOT NULL AND sscc.id_status = @id_status THEN stock.amount ELSE 0 END) AS total_stock_sscc_amount, 
                                                SUM(stock.amount) AS total_stock_amount
                                            FROM stock 
                                            LEFT JOIN sscc WITH (NOLOCK) ON sscc.id = stock.id_sscc
                                            WHERE stock.id_product = @id_product 
                                            AND stock.id_location = @id_location";

                    // Same clearing as in getLocationUsageType, since the command still holds the
                    // previous statement's parameters.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_product", productId);
                    command.Parameters.AddWithValue("@id_location", locationId);
                    command.Parameters.AddWithValue("@id_status", (int)EnumSSCCStatus.SSCC_PREPARED);

                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            var stockSsccAmount = DbCommHelper.GetDecimalFromReader(reader, "total_stock_sscc_amount");
                            var stockAmount = DbCommHelper.GetDecimalFromReader(reader, "total_stock_amount");
                            result = new Tuple<decimal, decimal>(stockSsccAmount, stockAmount);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and the zero pair is returned. The caller then sees no
                    // pallet stock and books the full remaining amount.
                    Log.Fatal($"getAmountOnSSCCForN -> Document ID: {documentHeadId}, Product ID: {productId}, error: {ex.Message}");
                }
            }

            return result;
        }
    }
}
