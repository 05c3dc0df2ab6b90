/*
 * Issues or receives the contents of an SSCC pallet onto a document, reverses such an issue, and
 * checks whether an issue fits the order. The issue path opens a transaction on the caller's
 * connection and sets the SSCC status. For each stock row it then picks an order line and an
 * existing document position to merge into, writes the row through insertOrUpdatePosition, and
 * reports throttled progress. The reverse path zeroes the given positions in its own transaction
 * and removes orphans. Every method reuses the caller's SqlCommand, overwriting its Transaction,
 * CommandText or parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using WMS.WebService.Android.BusinessLogic;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.WebService.SupportClasses;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
//using WMS.WebService.Android.DatabaseModel;
using Serilog;
//using WMS.WebService.AutoPickingProduction.BusinessLogic;
//using WMS.WebService.AutoPickingProduction.Interfaces;
//using WMS.WebService.Parameters;
//using WMS.WebService.Android.Support;
using WMS.Domain.Android.Internal;
using WMS.Domain.Manager;
using System.Runtime.ConstrainedExecution;
using WMS.Domain.Android;
using WMS.WebService.Android;
//using Microsoft.SqlServer.Dac;
//using WMS.WebService.Android.Constants;
//using WMS.WebService.OrderBuilders;
using System.Security.Cryptography;
using System.Security.Policy;
//using static WMS.WebService.Services.ProductModifyWithWindow;
//using WMS.WebService.AutoPickingProduction.Model;
using System.Web;
//using WMS.Domain.Model;
using WMS.Domain.Response;
using WMS.Domain.Exceptions;
using WMS.Domain.Enumerators;
using ResponseDocumentSetting = WMS.Domain.Response.ResponseDocumentSetting;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        #region Ddl doc-position

        /// <summary>
        /// Returns Success plus the id of the last position written, or -1 if no stock row was
        /// processed. A BusinessLogicException leaves the transaction uncommitted, and disposing it
        /// rolls the work back. Any other failure is logged, rolled back and reported as (false,
        /// id) rather than thrown, so callers must check Success.
        /// </summary>
        private (bool Success, int InsertedPositionId) ExecuteIssueOfSSCCRefactored(List<StockContentForSSCC> stockConntentForSSCC, List<DocumentPositionViewLine> positionList, int idDocumentHead, int? idPickingPosition, int userId, string ssccCode, int? idLocationTo, bool allow_more_than_ordered, int documentTypeId, SqlCommand command, JobProgressCallback progressCallback)
        {
            int insertedPositionId = -1;
            // Every later statement on this command, including those inside helpers that receive
            // it, runs in this transaction until the commit after the loop.
            using (SqlTransaction sqlTransaction = command.Connection.BeginTransaction())
            {
                command.Transaction = sqlTransaction;
                try
                {
                    // One transaction id is fetched here and passed to every
                    // insertOrUpdatePosition call, so all position changes from this pallet share
                    // it.
                    long transactionId = CommonFunctions.GetTransactionId(userId, command);

                    DbCommPosition dbCommPosition = new DbCommPosition();
                    // Status is taken from the first stock row's SSCC, so all rows are expected to
                    // belong to one SSCC. With a destination location the pallet is marked
                    // RECEIVED, otherwise ISSUED. An empty list makes First throw, which lands in
                    // the generic catch and returns (false, -1).
                    if (idLocationTo != null)
                        updateSsccStatus(stockConntentForSSCC.First().id_sscc, (int)EnumProductSerialStatus.RECEIVED, false, false, userId, idDocumentHead, documentTypeId, command);
                    else
                        updateSsccStatus(stockConntentForSSCC.First().id_sscc, (int)EnumProductSerialStatus.ISSUED, false, false, userId, idDocumentHead, documentTypeId, command);

                    // Maps (product, source location) to the first document position seen for that
                    // pair; later lines with the same pair are ignored. For example, lines for
                    // product 5 at location 12 with positions 100 and 101 map to 100.
                    Dictionary<(int ProductId, int LocationId), int> mergablePositions = new Dictionary<(int ProductId, int LocationId), int>();
                    foreach (DocumentPositionViewLine position in positionList)
                    {
                        if (position.Id_Document_Position != null && position.Id_Product != null && position.Source_Id_Location_From != null)
                        {
                            int productId = position.Id_Product.Value;
                            int locationId = position.Source_Id_Location_From.Value;
                            if (!mergablePositions.ContainsKey((productId, locationId)))
                            {
                                mergablePositions.Add((productId, locationId), position.Id_Document_Position.Value);
                            }
                        }
                    }

                    // Validation is skipped when no line has delegated picks. Otherwise it is
                    // skipped only if every stock row that has a serial uses a serial among the
                    // delegated picks. Rows without a serial are not checked, and if none have a
                    // serial, All returns true.
                    List<DocumentPositionViewLine> linesWithDelegatedPicks = positionList.Where(l => l.Picks != null && l.Picks.Any(p => p.Is_Delegated)).ToList();
                    bool skipDelegatedSerialValidation = true;
                    if (linesWithDelegatedPicks.Count > 0)
                    {
                        var delegatedSerials = linesWithDelegatedPicks.SelectMany(l => l.Picks).Where(p => p.Is_Delegated && p.Delegated_Id_Product_Serial != null).Select(p => p.Delegated_Id_Product_Serial.Value).Distinct().ToHashSet();
                        skipDelegatedSerialValidation = stockConntentForSSCC.Where(s => s.id_product_serial != null).All(s => delegatedSerials.Contains(s.id_product_serial.Value));
                    }

                    if (!skipDelegatedSerialValidation)
                    {
                        // Rejects the pallet only when the setting exists and its value is exactly
                        // 0; a missing setting lets the issue continue.
                        ResponseDocumentSetting settingAllowProductDifferentDelegated = CommonFunctions.GetDocumentSetting(command, null, id_document_head: idDocumentHead, id_setting_type: (int)EnumDocumentSetting.SSCC_ISSUE_ALLOW_DIFFERENT_DELEGATED);
                        if (settingAllowProductDifferentDelegated?.Int_value == 0)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.SSCC_ISSUE_SSCC_CONTENT_NOT_SAME_AS_DELEGATED);
                        }
                    }

                    // Sends an initial 0-of-total callback so the caller knows the total before
                    // any row is written.
                    int totalStocks = stockConntentForSSCC?.Count ?? 0;
                    int processedStocks = 0;
                    if (totalStocks > 0)
                        progressCallback?.Invoke(0, totalStocks);
                    DateTime lastProgressUtc = DateTime.UtcNow;
                    int lastPct = -1;

                    foreach (StockContentForSSCC currentStock in stockConntentForSSCC)
                    {
                        // Groups this product's document lines by order position. Ordered and
                        // already-on-document amounts are summed as absolute values, so signed
                        // quantities compare as magnitudes, and Remaining is their difference.
                        // HasPreferredLocation marks order lines sourced from the stock row's
                        // location. The first pick needs an order line without delegated details
                        // whose Remaining covers the whole row. It prefers a location match, then
                        // the largest Remaining, then the lowest id.
                        var linesOrderingByRemaining = positionList
                        .Where(l => l != null
                                    && l.Id_Product.HasValue
                                    && l.Id_Product.Value == currentStock.id_product
                                    && l.Id_Order_Position.HasValue)
                        .GroupBy(l => l.Id_Order_Position.Value)
                        .Select(g => new
                        {
                            Id_Order_Position = g.Key,

                            Ordered = g.Sum(x => Math.Abs(x.Qty_Ordered_Normalized)),

                            Already = g.Sum(x => Math.Abs(x.Qty_Already_OnDoc)),

                            HasPreferredLocation = g.Any(x =>
                                x.Source_Id_Location_From.HasValue &&
                                x.Source_Id_Location_From.Value == currentStock.id_location),

                            HasDelegatedDetails = g.Any(x => IsDelegatedLinePositionView(x))
                        })
                        .Select(x => new
                        {
                            x.Id_Order_Position,
                            x.HasPreferredLocation,
                            x.HasDelegatedDetails,
                            Remaining = x.Ordered - x.Already
                        })
                        .ToList();
                        // Selecionamos a orderline com mais quantidade que seja igual ou menor que a curretQuantity, com pref. na location
                        int? available_ORC_id_order_position =
                        linesOrderingByRemaining
                        .Where(x => !x.HasDelegatedDetails)
                        .Where(x => x.Remaining > 0 && x.Remaining >= currentStock.amount_on_sscc)
                        .OrderByDescending(x => x.HasPreferredLocation)   // location match first
                        .ThenByDescending(x => x.Remaining)               // biggest remaining
                        .ThenBy(x => x.Id_Order_Position)                 // tie-break deterministic
                        .Select(x => (int?)x.Id_Order_Position)
                        .FirstOrDefault();



                        // se nao tivermos nenhuma OC com quantidade e alowamos mais que a quantidade da OC entao selecionamos uma pela mesma logica de antes
                        if (available_ORC_id_order_position == null && allow_more_than_ordered)
                        {

                            // The fallback drops the full-coverage rule, so a row can overfill an
                            // order line. For example, a row of 30 against Remainings of 20 and 10
                            // finds nothing first, then takes the 20 line when neither matches the
                            // location. If this also yields null, the request carries no order
                            // line unless the caller passed idPickingPosition, which always wins
                            // over the chosen one.
                            available_ORC_id_order_position =
                             linesOrderingByRemaining
                             .Where(x => !x.HasDelegatedDetails)
                             .Where(x => x.Remaining > 0)
                             .OrderByDescending(x => x.HasPreferredLocation)   // location match first
                             .ThenByDescending(x => x.Remaining)               // biggest remaining
                             .ThenBy(x => x.Id_Order_Position)                 // tie-break deterministic
                             .Select(x => (int?)x.Id_Order_Position)
                             .FirstOrDefault();
                        }

                        // A merge target is found only when an earlier line or stock row had the
                        // same product and source location.
                        int? idDocumentPosition = null;
                        (int ProductId, int LocationId) key = (currentStock.id_product, currentStock.id_location);
                        if (mergablePositions.ContainsKey(key))
                            idDocumentPosition = mergablePositions[key];

                        // Caso em que a posicao exista mas com linha diferente da actual
                        if (idDocumentPosition.HasValue
                            && idLocationTo != null
                            && positionList.Any(p => p.Id_Document_Position == idDocumentPosition
                                               && (p.Destination_Id_Location_To == null
                                                   || p.Destination_Id_Location_To.Value != idLocationTo.Value)))
                        {
                            // When moving to a destination, the merge is dropped if any line of
                            // that position has no destination or a different one. This keeps
                            // stock bound for another location out of that position.
                            idDocumentPosition = null;
                        }

                        //Se existir alguma orderposition a seguir
                        RequestDocumentPosition request = new RequestDocumentPosition
                        {
                            id = idDocumentPosition,
                            id_document_head = idDocumentHead,
                            id_picking_position = idPickingPosition ?? available_ORC_id_order_position,
                            id_product = currentStock.id_product,
                            new_amount = currentStock.amount_on_sscc,
                            serial = currentStock.serial,
                            serial_lot = currentStock.serial_lot,
                            serial_due_date_dt = currentStock.serial_due_date,
                            id_location_from = currentStock.id_location,
                            id_location_to = idLocationTo,
                            id_worker = userId,
                            sscc_code = ssccCode
                        };

                        // insertedPositionId is overwritten on each row, so the returned id
                        // belongs to the last stock row written.
                        ResponseDocumentPositionDetail positionDetail = dbCommPosition.insertOrUpdatePosition(command, transactionId, request);
                        insertedPositionId = positionDetail.id_document_position;

                        // garante consistencia quando a posicao existente e nova sao insert
                        key = (positionDetail.id_product, currentStock.id_location);
                        // Registers the position that was just written under the product id the
                        // write returned. A later stock row with the same product and location
                        // then merges into it, even when it was newly created in this loop.
                        if (!mergablePositions.ContainsKey(key))
                            mergablePositions.Add(key, positionDetail.id_document_position);

                        // Progresso (por produto inserido/atualizado no documento)
                        processedStocks++;
                        // Progress is capped at 99 so that 100 percent is only sent by the final
                        // callback after the loop. A value is sent only when the percentage
                        // changed and either every tenth row has been processed or a second has
                        // passed. For example, with 25 rows, row 10 (40%) is sent at once, while
                        // row 11 (44%) waits for the one-second gap.
                        if (progressCallback != null && totalStocks > 0)
                        {
                            int pct = (int)(processedStocks * 100L / totalStocks);
                            if (pct > 99) pct = 99;
                            bool shouldSend =
                                pct != lastPct &&
                                (processedStocks % 10 == 0 || (DateTime.UtcNow - lastProgressUtc).TotalMilliseconds >= 1000);
                            if (shouldSend)
                            {
                                lastPct = pct;
                                lastProgressUtc = DateTime.UtcNow;
                                progressCallback(processedStocks, totalStocks);
                            }
                        }
                    }

                    // Updates sscc status again to change the dates
                    if (idLocationTo != null)
                        updateSsccStatus(stockConntentForSSCC.First().id_sscc, (int)EnumProductSerialStatus.RECEIVED, false, false, userId, idDocumentHead, documentTypeId, command);

                    // Progresso final
                    if (progressCallback != null && totalStocks > 0)
                        progressCallback(totalStocks, totalStocks);
                }
                catch (BusinessLogicException)
                {
                    // Rethrown without an explicit rollback; the using block disposes the
                    // uncommitted transaction.
                    throw;
                }
                catch (Exception e)
                {
                    // Only the message is logged, and the failure becomes a false result instead
                    // of an exception.
                    Log.Fatal("ExecuteIssueOfSSCC -> error: " + e.Message);
                    sqlTransaction.Rollback();
                    return (false, insertedPositionId);
                }
                // Reached only when the whole loop finished without an exception, so either all
                // positions for the pallet are saved or none are.
                sqlTransaction.Commit();
                return (true, insertedPositionId);
            }
        }

        /// <summary>
        /// Undoes an SSCC issue or receipt inside its own transaction. Returns true only after
        /// commit; a missing SSCC or any other error is thrown, with non-business errors rolled
        /// back first.
        /// </summary>
        private bool ExecuteReverseIssueOfSSCC(List<RequestDocumentPosition> positionList, int userId, string ssccCode, int documentHeadId, SqlCommand command)
        {
            using (SqlTransaction sqlTransaction = command.Connection.BeginTransaction())
            {
                command.Transaction = sqlTransaction;
                try
                {
                    long transactionId = CommonFunctions.GetTransactionId(userId, command);
                    DbCommPosition dbCommPosition = new DbCommPosition();
                    // The first request's destination decides which status the SSCC must currently
                    // have: no destination means ISSUED, otherwise RECEIVED. An empty list makes
                    // First throw, which rolls back and rethrows.
                    int? idLocationTo = positionList.First().id_location_to;
                    int? idSSCC =
                            checkIfSsccExistsWithStatus(ssccCode,
                                                        idLocationTo == null ? (int)EnumProductSerialStatus.ISSUED :
                                                                                (int)EnumProductSerialStatus.RECEIVED,
                                                        command);
                    // The document type is looked up because updateSsccStatus needs it alongside
                    // the document head.
                    int documetnTypeId = DocumentHeadMethods.GetDocumentType(command, documentHeadId);
                    if (idSSCC.HasValue)
                    {
                        // The SSCC goes back to RECEIVED in both cases before its positions are
                        // cleared.
                        updateSsccStatus(idSSCC.Value, (int)EnumProductSerialStatus.RECEIVED, false, false, userId, documentHeadId, documetnTypeId, command);

                        foreach (RequestDocumentPosition item in positionList)
                        {
                            // The caller's request objects are changed in place: each amount
                            // becomes 0 before it is written back through the same method used for
                            // issue.
                            item.new_amount = 0;
                            ResponseDocumentPositionDetail positionDetail = dbCommPosition.insertOrUpdatePosition(command, transactionId, item);
                        }
                        // Runs after every position is zeroed, for the same document head, inside
                        // the same transaction.
                        dbCommPosition.deleteOrphanPositions(command, documentHeadId);
                    }
                    else
                    {
                        // An SSCC not found with the expected status cannot be reversed; nothing
                        // has been changed at this point.
                        throw new BusinessLogicException(EnumErrorMsg.SSCC_REVERSE_ISSUE_STATUS_NOT_OK);
                    }
                }
                catch (BusinessLogicException ex)
                {
                    throw ex;
                }
                catch (Exception e)
                {
                    Log.Fatal("ExecuteReverseIssueOfSSCC -> error: " + e.Message);
                    sqlTransaction.Rollback();
                    throw e;
                }

                sqlTransaction.Commit();
                return true;
            }
        }

        /// <summary>
        /// Deletes one detail row by id within whatever transaction the command currently carries.
        /// Parameters are cleared first because the command is shared. Returns false when no row
        /// matched.
        /// </summary>
        private bool deleteDocumentPositionDetail(int documentPositionDetailId, SqlCommand command)
        {
            command.CommandText = "DELETE FROM document_position_detail where id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", documentPositionDetailId);
            int result = command.ExecuteNonQuery();
            if (result == 0) return false;
            else return true;
        }

        #endregion Ddl doc-position

        #region Client Order Issue
        /// <summary>
        /// Checks pallet content against the document lines and throws a BusinessLogicException on
        /// failure; it returns true whenever it does not throw. Quantity checks run only when
        /// over-ordering is not allowed. The product check runs only when adding positions is
        /// disabled.
        /// </summary>
        private bool checkIfIssueExecutionIsAllowed(List<StockContentForSSCC> stockConntentForSSCC, List<ResponseDocumentPosition> positionList, bool allow_more_than_ordered, bool enable_add_position, bool allowProductQuantityDeviation)
        {
            //Check Quantities
            if (!allow_more_than_ordered)
            {
                // Totals per product on the pallet and per product still open on the order. Open
                // means expected minus amount already done, with nulls counted as 0.
                var groupedBySSCC = stockConntentForSSCC
                    .GroupBy(stock => stock.id_product)
                    .Select(group => new
                    {
                        ProductId = group.Key,
                        AmountOnStock = group.Sum(stock => stock.amount_on_sscc)
                    });

                var groupedByProduct = positionList
                    .GroupBy(position => position.product_id)
                    .Select(group => new
                    {
                        ProductId = group.Key,
                        Amount = group.Sum(position => position.expected_amount.GetValueOrDefault() - position.sum_amount.GetValueOrDefault())
                    });

                // Only products present both on the pallet and on the order are compared; products
                // missing from the order are handled by the product check below.
                var comparedProducts = groupedBySSCC
                    .Where(stockContent => groupedByProduct.Any(position => position.ProductId == stockContent.ProductId))
                    .Select(stockContent => stockContent.ProductId)
                    .Distinct()
                    .ToList();

                bool isQuantityWithinDeviation = false;

                if (allowProductQuantityDeviation)
                {
                    foreach (var id in comparedProducts)
                    {
                        // Each compared product uses the deviation of its first order line. The
                        // check throws only when the amount falls outside the deviation and the
                        // pallet holds more than is open, so a shortfall never fails here. The
                        // product code is carried in the inner exception.
                        decimal productExpectAmount = groupedByProduct.First(x => x.ProductId == id).Amount;
                        decimal stockContentAmount = groupedBySSCC.First(x => x.ProductId == id).AmountOnStock;
                        int productQuantityDeviation = positionList.First(x => x.product_id == id).product_allowed_quantity_deviation;

                        isQuantityWithinDeviation = CommonFunctions.isQuantityWithinAllowedDeviation(productExpectAmount, stockContentAmount, productQuantityDeviation);

                        if (!isQuantityWithinDeviation && stockContentAmount > productExpectAmount)
                        {
                            string productDescription = positionList.First(x => x.product_id == id).product_code;
                            throw new BusinessLogicException(EnumErrorMsg.SSCC_CONTAINS_AMOUNTS_GREATER_THAN_ORDERED, new Exception(productDescription ?? ""));

                        }
                    }
                }


                // When deviation is off, any compared product whose pallet amount exceeds the
                // remaining ordered amount throws here.
                if (!allowProductQuantityDeviation && comparedProducts.Any(id => groupedBySSCC.First(x => x.ProductId == id).AmountOnStock > groupedByProduct.First(x => x.ProductId == id).Amount))
                {
                    // For example, 110 units on the pallet against 100 still open fails here when
                    // deviation is off.
                    throw new BusinessLogicException(EnumErrorMsg.SSCC_CONTAINS_AMOUNTS_GREATER_THAN_ORDERED);
                }
            }

            if (!enable_add_position)
            {
                // Except yields the distinct pallet products that appear on no order line; any
                // such product blocks the issue.
                List<int> positionsNotOnOrder = stockConntentForSSCC
                    .Select(stockContent => stockContent.id_product)
                    .Except(positionList.Select(position => position.product_id))
                    .ToList();
                if (positionsNotOnOrder.Count > 0)
                {
                    throw new BusinessLogicException(EnumErrorMsg.SSCC_CONTAINS_PRODUCTS_NOT_ON_ORDERED);
                }

            }

            return true;
        }
        #endregion
    }
}
