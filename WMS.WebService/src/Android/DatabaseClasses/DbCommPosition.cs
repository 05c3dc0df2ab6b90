/*
 * Writes warehouse document positions and picking-order positions together with the stock
 * movements they cause, and looks up, reuses or inserts SSCC pallet codes, all through one shared
 * SqlCommand. insertOrUpdatePosition checks the product and lot rules, opens a transaction only
 * when the command has none, moves stock off the source location and onto the destination, inserts
 * or updates the position and its detail, optionally creates SSCCs, commits, and reads back the
 * resulting detail. insertOrUpdateOrderPosition follows the same transaction and lock handling
 * without touching stock. The SSCC methods resolve codes by status and reuse period and log each
 * inserted SSCC. Each query overwrites CommandText and clears Parameters on the shared command, so
 * calls run one after another and each reader is closed by its using block before the next
 * statement.
 */
using WMS.WebService.SupportClasses;
//using WMS.WebService.Manager.SupportClasses;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Serilog;
using WMS.Domain.Android;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Cache;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.WebService.Android.BusinessLogic;
//using WMS.WebService.Cache;
//using WMS.WebService.Cache.BusinessLogic;
using WMS.WebService.Manager.DatabaseClasses;
//using WMS.Domain.Models;
//using WMS.WebService.Android.BusinessLogic.Pathway;
using System.Linq;
using WMS.WebService.Manager.BusinessLogic;
//using WMS.WebService.Android.SupportClasses;
using DocumentHeadMethods = WMS.WebService.Android.BusinessLogic.DocumentHeadMethods;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        #region Methods

        /// <summary>
        /// Result codes for this class. A negative id coming back from the stock or detail helpers
        /// is compared against POSITION_LOCKED and DOCUMENT_CLOSED and handled as a signal, not as
        /// a row id.
        /// </summary>
        public const int DOCUMENT_CLOSED = -2;
        public const int POSITION_LOCKED = -1;
        public const int POSITION_INSERTED = 0;
        public const int POSITION_UPDATED = 1;

        /// <summary>
        /// Saves one scanned document position and books its stock movement. It returns null for a
        /// null request, a signal detail with id -1, -2 or -3 when stock or the document is locked
        /// or closed, and otherwise the freshly read detail with any created SSCCs attached. The
        /// request object is changed in place: id, document_position_detail_id and new_amount may
        /// all be rewritten here.
        /// </summary>
        public ResponseDocumentPositionDetail insertOrUpdatePosition(
            SqlCommand command,
            long transactionId,
            RequestDocumentPosition position)
        {
            if (position == null) return null;

            // Used only for the stock lookup on the source location. It stays null when no SSCC
            // code was sent or when no SSCC matches.
            int? id_sscc_from = null;
            if (!string.IsNullOrEmpty(position.sscc_code))
            {
                id_sscc_from = checkIfSsccExists(position.sscc_code, command);
            }

            // For a position that comes from picking, the id is replaced by the result of
            // checkForExistingLinkedPosition. That value decides below whether a new position is
            // inserted.
            if (position.id_picking_position.HasValue) position.id = checkForExistingLinkedPosition(position, command);

            // Product type drives the lot check, the order of the stock updates and the detail
            // update below.
            int productType = CommonFunctions.GetProductType(position.id_product, command);

            // Without an explicit detail id, a detail with the same position, locations, serial
            // and SSCC is merged into. Its id is adopted and its amount is added. For example, an
            // existing 5 plus a newly scanned 3 makes new_amount 8, so the request then carries
            // the total rather than the increment.
            if (!position.document_position_detail_id.HasValue)
            {
                ResponseDocumentPositionDetail existingDetail = getPotentialExistingPositionDetail(command, position.id, position.id_location_from, position.id_location_to, position.serial, position.sscc_code);
                if (existingDetail != null)
                {
                    position.document_position_detail_id = existingDetail.id;
                    if (existingDetail.detail_amount.HasValue)
                    {
                        position.new_amount = position.new_amount + existingDetail.detail_amount.Value;
                    }
                }
            }

            decimal currPosAmount = default;
            // This is the amount already booked on the detail, and stock moves only by new_amount
            // - currPosAmount. If it returned 5 in the merged example above, 8 - 5 = 3 units move.
            // It stays 0 when there is no detail id.
            if (position.document_position_detail_id.HasValue) currPosAmount = getPositionDetailAmount(command, position.document_position_detail_id);
            DbCommStock dbCommStock = new DbCommStock();

            int? id_stock_from = null;
            int? id_stock_to = null;
            // Starts as the locked code and is only overwritten by an insert or update of the
            // detail.
            int id_document_position_detail = POSITION_LOCKED;

            bool pharmaStoreReceptionInput = false;

            // For product type 2 going to a location, the location's multiple-lots check runs
            // first. When it returns true, the lot must also pass checkIfUniqueLotOnLocation, or
            // the call fails before any transaction is opened.
            if (
                productType == 2 &&
                position.id_location_to.HasValue)
            {
                DbCommLocation dbCommLocation = new DbCommLocation();
                pharmaStoreReceptionInput = dbCommLocation.CheckIfLocationAllowsMultipleLotsForProduct(position.id_location_to.Value, command);
            }

            if (pharmaStoreReceptionInput &&
                dbCommStock.checkIfUniqueLotOnLocation(position.serial, position.id_location_to.Value, position.id_product, command) == false)
            {
                throw new BusinessLogicException(EnumErrorMsg.LOCATION_SETTING_PREVENTS_DIFFERENT_LOTS_FOR_PRODUCT);
            }

            // A transaction is opened only when the caller supplied none. isTransactionInternal
            // then decides whether this method commits or rolls back, so a caller's transaction is
            // never committed or rolled back here.
            SqlTransaction transaction = null;
            bool isTransactionInternal;
            if (command.Transaction == null)
            {
                transaction = command.Connection.BeginTransaction();
                command.Transaction = transaction;
                isTransactionInternal = true;
            }
            else
            {
                transaction = command.Transaction;
                isTransactionInternal = false;
            }

            try
            {
            // The update order depends on the case. For product type 3 moved between two locations
            // with a zero new amount, the destination is updated before the source; in every other
            // case the source is handled first. A helper returns a non-null detail only when stock
            // is locked, after rolling back an internal transaction, and that detail is returned
            // at once.
            if (productType == 3 && position.id_location_from.HasValue && position.id_location_to.HasValue && position.new_amount == decimal.Zero)
            {
                ResponseDocumentPositionDetail responseDestination = updateStockOnDestinationLocation(position, productType, currPosAmount, ref id_stock_to, position.id_location_from, position.id_location_to, isTransactionInternal, transaction, transactionId, dbCommStock, command);
                if (responseDestination != null) { return responseDestination; }

                ResponseDocumentPositionDetail responseSource = updateStockOnSourceLocation(position, productType, currPosAmount, ref id_stock_from, position.id_location_from, position.id_location_to, id_sscc_from, isTransactionInternal, transaction, transactionId, dbCommStock, command);
                if (responseSource != null) { return responseSource; }
            }
            else
            {
                ResponseDocumentPositionDetail responseSource = updateStockOnSourceLocation(position, productType, currPosAmount, ref id_stock_from, position.id_location_from, position.id_location_to, id_sscc_from, isTransactionInternal, transaction, transactionId, dbCommStock, command);
                if (responseSource != null) { return responseSource; }

                ResponseDocumentPositionDetail responseDestination = updateStockOnDestinationLocation(position, productType, currPosAmount, ref id_stock_to, position.id_location_from, position.id_location_to, isTransactionInternal, transaction, transactionId, dbCommStock, command);
                if (responseDestination != null) { return responseDestination; }
            }

            // With no position id, a new position row and its first detail are inserted, using the
            // stock ids booked above.
            if (!position.id.HasValue)
            {
                position.id = insertPosition(command, transactionId, position);
                id_document_position_detail = insertPositionDetail(command, transactionId, position, id_stock_from, id_stock_to);
            }
            else
            {
                // An existing position with a matching product serial gets its detail updated to
                // the new total, inserting the detail first if no id is known. Otherwise a fresh
                // detail is added to the position.
                if (checkIfProductSerialExistsOnDocumentPositionDetails(command, position, true))
                {
                    if (!position.document_position_detail_id.HasValue)
                    {
                        position.document_position_detail_id = insertPositionDetail(command, transactionId, position, id_stock_from, id_stock_to);
                    }

                    id_document_position_detail = updatePositionDetail(command, transactionId, position.document_position_detail_id.Value, position.new_amount, position.serial_due_date_dt, productType, position.product_code, position.barcode_full, position.id_document_head, position.product_serial_manufacture_date);

                    // Note the mapping of results. POSITION_LOCKED from updatePositionDetail is
                    // reported as id DOCUMENT_CLOSED (-2) after the document's orphan positions
                    // are deleted. DOCUMENT_CLOSED is reported as -3. An internal transaction is
                    // committed in both cases, so the stock movements above are kept.
                    if (id_document_position_detail == POSITION_LOCKED)
                    {
                        deleteOrphanPositions(command, position.id_document_head);
                        ResponseDocumentPositionDetail lockedDetail = new ResponseDocumentPositionDetail
                        {
                            id_stock_from = id_stock_from,
                            id_stock_to = id_stock_to,
                            idDetailDeleted = position.document_position_detail_id,
                            id = DOCUMENT_CLOSED
                        };

                        if (isTransactionInternal)
                        {
                            transaction.Commit();
                        }

                        return lockedDetail;
                    }
                    else if (id_document_position_detail == DOCUMENT_CLOSED)
                    {
                        ResponseDocumentPositionDetail closedDetail = new ResponseDocumentPositionDetail
                        {
                            idDetailDeleted = position.document_position_detail_id,
                            id = -3,
                            id_stock_from = id_stock_from,
                            id_stock_to = id_stock_to
                        };

                        if (isTransactionInternal)
                        {
                            transaction.Commit();
                        }

                        return closedDetail;
                    }
                }
                else
                {
                    id_document_position_detail = insertPositionDetail(command, transactionId, position, id_stock_from, id_stock_to);
                }
            }

            // The expiry check runs after all writes but before the commit, so a throw here
            // reaches the catch below and rolls back an internal transaction. It applies only when
            // the document setting equals 1. A sent serial uses its master-data due date;
            // otherwise the request's own due date is used. A date counts as expired only if it is
            // after 1 January 1900 and before today, so 1900-01-01 and today's date both pass.
            int? settingSaveExpeditionPalletWithExpirationDate = MenuMethods.getDocumentSpecificSettingForDocument(command, position.id_document_head, (int)DocumentSettingsField.SaveExpeditionPalletWithExpirationDate).intValue;
            if (settingSaveExpeditionPalletWithExpirationDate.HasValue && settingSaveExpeditionPalletWithExpirationDate.Value == 1)
            {
                if (!string.IsNullOrEmpty(position.serial))
                {
                    DateTime? serialExpirationDate = MasterData.getProductSerialDueDate(command, position.id_product, position.serial)?.serial_due_date_dt;
                    if (serialExpirationDate.HasValue && serialExpirationDate.Value > new DateTime(1900, 01, 01) && serialExpirationDate.Value < DateTime.Now.Date)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.SERIAL_DUE_DATE_EXPIRED);
                    }
                }
                else if (position.serial_due_date_dt.HasValue && position.serial_due_date_dt.Value > new DateTime(1900, 01, 01) && position.serial_due_date_dt.Value < DateTime.Now.Date)
                {
                    throw new BusinessLogicException(EnumErrorMsg.SERIAL_DUE_DATE_EXPIRED);
                }
            }

            // Starts empty so that a response without SSCC creation still carries a non-null list.
            var ssccList = new List<RequestSsccData>();
            // When SSCC creation is requested, this position's id is added to the covered-position
            // list once. CreateSsccFromReceive may rewrite id_document_position_detail through its
            // ref argument, which changes which detail is read back below. A null or empty SSCC
            // list aborts the whole call.
            if (position.requestReceiveCreateSscc != null)
            {
                if (position.id.HasValue)
                {
                    if (position.requestReceiveCreateSscc.id_document_position_list == null)
                        position.requestReceiveCreateSscc.id_document_position_list = new List<int>();

                    if (!position.requestReceiveCreateSscc.id_document_position_list.Contains(position.id.Value))
                        position.requestReceiveCreateSscc.id_document_position_list.Add(position.id.Value);
                }

                ssccList = CreateSsccFromReceive(position.requestReceiveCreateSscc, position.id_worker, ref id_document_position_detail, command)?.ssccList;
                if (ssccList == null || ssccList.Count == 0) {
                    throw new BusinessLogicException(EnumErrorMsg.SSCC_UPDATE_ON_POSITION_FAILED);
                }
            }

            // The commit happens before the read-back, so the returned detail reflects what was
            // committed. With a caller's transaction, nothing is committed here.
            if (isTransactionInternal)
            {
                transaction.Commit();
            }

            ResponseDocumentPositionDetail detail = new ResponseDocumentPositionDetail();

            // Production and StocktakingPlus documents pass the source location to the detail
            // query; all other document types pass null.
            int documentType = DocumentHeadMethods.GetDocumentType(command, position.id_document_head);
            if (documentType == (int)DocumentsTypesUtilizator.Production || documentType == (int)DocumentsTypesUtilizator.StocktakingPlus)
            {
                detail = getDocumentPositionDetail(command, id_document_position_detail, position.id_location_from, position.expected_amount);
            }
            else
            {
                detail = getDocumentPositionDetail(command, id_document_position_detail, null, position.expected_amount);
            }

            detail.ssccList = ssccList;
            return detail;
            }
            catch
            {
                // Only an internally opened transaction is undone here. It is rolled back unless
                // it has already completed (its Connection is then null), disposed, and detached
                // from the shared command so later statements on that command do not use it. A
                // caller's transaction is left alone, and the exception is rethrown unchanged.
                if (isTransactionInternal)
                {
                    if (transaction.Connection != null) transaction.Rollback();
                    transaction.Dispose();
                    command.Transaction = null;
                }
                throw;
            }
        }

        /// <summary>
        /// Order-position counterpart of insertOrUpdatePosition. It inserts or updates the picking
        /// position and its detail without moving stock, so id_stock_from and id_stock_to stay null
        /// in every response. There is no try/catch here, so exceptions propagate to the caller as
        /// they are.
        /// </summary>
        public ResponsePickingPositionDetail insertOrUpdateOrderPosition(
            SqlCommand command,
            long transactionId,
            RequestDocumentPosition position)
        {
            if (position == null) return null;

            int productType = CommonFunctions.GetProductType(position.id_product, command);
            int? id_stock_from = null;
            int? id_stock_to = null;
            int id_picking_position_detail = POSITION_LOCKED;
            int? id_location_from = position.id_location_from;
            int? id_location_to = position.id_location_to;
            SqlTransaction transaction = null;
            bool isTransactionInternal;

            if (command.Transaction == null)
            {
                transaction = command.Connection.BeginTransaction();
                command.Transaction = transaction;
                isTransactionInternal = true;
            }
            else
            {
                transaction = command.Transaction;
                isTransactionInternal = false;
            }

            // A missing id means a new order position plus its first detail. Otherwise the known
            // detail, inserted first if absent, is updated to new_amount.
            if (!position.id.HasValue)
            {
                position.id = insertOrderPosition(command, transactionId, position);
                id_picking_position_detail = insertOrderPositionDetail(command, transactionId, position, id_stock_from, id_stock_to);
            }
            else
            {
                if (!position.document_position_detail_id.HasValue)
                {
                    position.document_position_detail_id = insertOrderPositionDetail(command, transactionId, position, id_stock_from, id_stock_to);
                }
                id_picking_position_detail = updateOrderPositionDetail(command, transactionId, position.document_position_detail_id.Value, position.new_amount, position.serial_due_date_dt, productType, position.product_code, position.barcode_full, position.id_document_head);
                // Same result mapping as the document path. A locked update is reported as
                // DOCUMENT_CLOSED (-2) after orphan order positions are removed, and a closed
                // document as -3, each after an internal transaction is committed.
                if (id_picking_position_detail == POSITION_LOCKED)
                {
                    deleteOrphanOrderPositions(command, position.id_document_head);
                    ResponsePickingPositionDetail lockedDetail = new ResponsePickingPositionDetail
                    {
                        id_stock_from = id_stock_from,
                        id_stock_to = id_stock_to,
                        idDetailDeleted = position.document_position_detail_id,
                        id = DOCUMENT_CLOSED
                    };

                    if (isTransactionInternal)
                    {
                        transaction.Commit();
                    }

                    return lockedDetail;
                }
                else if (id_picking_position_detail == DOCUMENT_CLOSED)
                {
                    ResponsePickingPositionDetail closedDetail = new ResponsePickingPositionDetail
                    {
                        idDetailDeleted = position.document_position_detail_id,
                        id = -3,
                        id_stock_from = id_stock_from,
                        id_stock_to = id_stock_to
                    };

                    if (isTransactionInternal)
                    {
                        transaction.Commit();
                    }

                    return closedDetail;
                }
            }

            if (isTransactionInternal)
            {
                transaction.Commit();
            }

            ResponsePickingPositionDetail detail;
            // Read back after the commit. The location argument is always null for order
            // positions.
            detail = getOrderPositionDetail(command, id_picking_position_detail, null, position.expected_amount);

            return detail;
        }

        /// <summary>
        /// Returns the id of the most recently inserted SSCC whose code matches, or null. The
        /// status condition is commented out in the query, so an SSCC of any status can be
        /// returned. LIKE is used, so % or _ in the code act as wildcards.
        /// </summary>
        private int? checkIfSsccExists(string sscc_code, SqlCommand command)
        {
            command.CommandText = @"
                SELECT id
                FROM sscc WITH(NOLOCK)
                WHERE code LIKE @sscc_code
                -- AND id_status = @id_status_active
                ORDER BY insert_date DESC
            ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@sscc_code", sscc_code);
            command.Parameters.AddWithValue("@id_status_active", EnumStatus.ACTIVE);

            using (SqlDataReader dataReader = command.ExecuteReader())
            {
                if (dataReader.Read())
                {
                    return DbCommHelper.GetIntFromReader(dataReader, "id");
                }
            }

            return null;
        }

        /// <summary>
        /// Books new_amount - currPosAmount onto the destination stock row, matched by product,
        /// location and serial, and stores the resulting stock id in id_stock_to. It returns null
        /// when there is no destination or the update went through, and a detail with id
        /// POSITION_LOCKED when the stock row is locked.
        /// </summary>
        private ResponseDocumentPositionDetail updateStockOnDestinationLocation(
            RequestDocumentPosition position,
            int productType,
            decimal currPosAmount,
            ref int? id_stock_to,
            int? id_location_from,
            int? id_location_to,
            bool isTransactionInternal,
            SqlTransaction transaction,
            long transactionId,
            DbCommStock dbCommStock,
            SqlCommand command)
        {
            if (position.id_location_to.HasValue)
            {
                StockData stockDataDestination = dbCommStock.getStockData(command, position.id_product, position.id_location_to.Value, position.serial, null, true);

                // A negative amount takes stock off the destination, so a stock row must exist and
                // must not go below zero. With 4 in stock, new_amount -6 and currPosAmount 0, the
                // result is 4 + (-6 - 0) = -2, which fails; the stock amount is passed as the
                // inner exception message.
                if (position.new_amount < 0)
                {
                    if (stockDataDestination.Id == null)
                    {
                        if (position.serial != null) throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_SERIAL);
                        else throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT);
                    }

                    if (stockDataDestination.Amount + (position.new_amount - currPosAmount) < 0)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT, new Exception(stockDataDestination.Amount.ToString()));
                    }
                }

                id_stock_to = dbCommStock.updateOrInsertStock(command, stockDataDestination.Id, position.id_product, position.id_location_to.Value, position.new_amount - currPosAmount, position.serial, position.serial_due_date_dt, position.serial_lot, productType, transactionId, id_location_from, id_location_to, position.is_sample, position.production_line, position.id_sscc);

                // An internal transaction is rolled back before returning, which undoes every
                // earlier write of this call. With a caller's transaction, the rollback is left to
                // the caller.
                if (id_stock_to == POSITION_LOCKED)
                {
                    ResponseDocumentPositionDetail detail = new ResponseDocumentPositionDetail();
                    detail.id = POSITION_LOCKED;

                    if (isTransactionInternal)
                    {
                        transaction.Rollback();
                    }

                    return detail;
                }
            }
            return null;
        }

        /// <summary>
        /// Handles the source location the same way as the destination. The stock row, matched also
        /// by the resolved SSCC id, changes by currPosAmount - new_amount, so a positive new_amount
        /// debits it. Missing or insufficient stock throws, unless the product is Pharma and the
        /// setting DontCreateStockLineIfNoStockWithSameLotAndSerialOnSourceLocation equals 1; then
        /// GenerateNewLOTStock is called with new_amount - currPosAmount instead.
        /// </summary>
        private ResponseDocumentPositionDetail updateStockOnSourceLocation(
            RequestDocumentPosition position,
            int productType,
            decimal currPosAmount,
            ref int? id_stock_from,
            int? id_location_from,
            int? id_location_to,
            int? id_sscc,
            bool isTransactionInternal,
            SqlTransaction transaction,
            long transactionId,
            DbCommStock dbCommStock,
            SqlCommand command)
        {
            if (position.id_location_from.HasValue)
            {
                var stockData = dbCommStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial, id_sscc, true);

                if (stockData.Id == null)
                {
                    bool checkIfAllowsNegativeStocks = productType == (int)ProductType.Pharma && MenuMethods.getDocumentSpecificSettingForDocument(command, position.id_document_head, (int)DocumentSettingsField.DontCreateStockLineIfNoStockWithSameLotAndSerialOnSourceLocation).intValue == 1;

                    // With no stock row, only two cases go on: the Pharma setting, or a negative
                    // new_amount. A negative new_amount makes currPosAmount - new_amount positive,
                    // and that amount is passed to updateOrInsertStock with a null stock id. For
                    // example, new_amount -2 and currPosAmount 0 books +2.
                    if (checkIfAllowsNegativeStocks || position.new_amount < 0)
                    {
                        if (checkIfAllowsNegativeStocks)
                        {
                            id_stock_from = GenerateNewLOTStock(command, position.id_product, position.id_location_from, position.serial, position.serial_due_date_dt, position.new_amount - currPosAmount, transactionId, position.is_sample, position.production_line, true);
                        }
                        else
                        {
                            id_stock_from = dbCommStock.updateOrInsertStock(command, stockData.Id, position.id_product, position.id_location_from.Value, currPosAmount - position.new_amount, position.serial, position.serial_due_date_dt, position.serial_lot, productType, transactionId, id_location_from, id_location_to, position.is_sample, position.production_line, position.id_sscc);
                        }

                        // The stock row is read again after it has been written.
                        stockData = dbCommStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial, id_sscc, true);
                    }
                    else
                    {
                        if (position.serial != null) throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_SERIAL);
                        else throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT);
                    }
                }
                else
                {
                    // This is the debit check. With 10 in stock, currPosAmount 0 and new_amount
                    // 12, the result is 10 + (0 - 12) = -2, which is short. Only the Pharma
                    // setting lets the call continue.
                    if (stockData.Amount + (currPosAmount - position.new_amount) < 0)
                    {
                        bool checkIfAllowsNegativeStocks = productType == (int)ProductType.Pharma && MenuMethods.getDocumentSpecificSettingForDocument(command, position.id_document_head, (int)DocumentSettingsField.DontCreateStockLineIfNoStockWithSameLotAndSerialOnSourceLocation).intValue == 1;

                        if (checkIfAllowsNegativeStocks)
                        {
                            id_stock_from = GenerateNewLOTStock(command, position.id_product, position.id_location_from, position.serial, position.serial_due_date_dt, position.new_amount - currPosAmount, transactionId, position.is_sample, position.production_line, true);

                            stockData = dbCommStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial, null, true);
                        }
                        else
                        {
                            throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT, new Exception(stockData.Amount.ToString()));
                        }
                    }
                    else
                    {
                        id_stock_from = dbCommStock.updateOrInsertStock(command, stockData.Id, position.id_product, position.id_location_from.Value, currPosAmount - position.new_amount, position.serial, position.serial_due_date_dt, position.serial_lot, productType, transactionId, id_location_from, id_location_to, position.is_sample, position.production_line, position.id_sscc);
                        // As on the destination side, a locked stock row rolls back an internal
                        // transaction and returns the POSITION_LOCKED signal.
                        if (id_stock_from == POSITION_LOCKED)
                        {
                            ResponseDocumentPositionDetail detail = new ResponseDocumentPositionDetail();
                            detail.id = POSITION_LOCKED;

                            if (isTransactionInternal)
                            {
                                transaction.Rollback();
                            }

                            return detail;
                        }
                    }
                }
            }
            return null;
        }



        #region NEW EXPEDITION SSCC METHODS

        /// <summary>
        /// Returns true when the SSCC code is active, not broken down, and linked to a position on
        /// a document other than the given one. The link runs through a detail's source stock, or
        /// its destination stock when there is no source. Any database error is logged and reported
        /// as false, the same as not found.
        /// </summary>
        public bool checkIfSsccOnAnotherDocument(RequestCreateSscc requestCreateSscc, SqlCommand command)
        {
            try
            {
                command.CommandText = @"SELECT dp.id_document_head 
                                        FROM document_position dp
                                        LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                                        LEFT JOIN stock ON COALESCE(dpd.id_stock_from, dpd.id_stock_to) = stock.id
                                        LEFT JOIN sscc ON sscc.id = stock.id_sscc
                                        WHERE 
                                        sscc.code = @sscc AND 
                                        dp.id_document_head != @document_head_id AND
                                        sscc.id_status = @sscc_status_active AND 
                                        sscc.breakdown = @break_down_false";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@sscc", requestCreateSscc.sscc);
                command.Parameters.AddWithValue("@document_head_id", requestCreateSscc.id_document_head);
                command.Parameters.AddWithValue("@sscc_status_active", (int)EnumSsccStatus.Active);
                command.Parameters.AddWithValue("@break_down_false", false);
                
                using (SqlDataReader myDataReader = command.ExecuteReader())
                {
                    if (myDataReader.Read())
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("checkIfSsccOnAnotherDocument -> error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Resolves an SSCC code to (id, status, editable, breakdown) from the newest row by id.
        /// With insert set and no row at all, a new SSCC is inserted. Otherwise, a code in use on
        /// another document yields status -2 with editable false and the existing id. An active row
        /// is returned as stored.
        /// </summary>
        public (int? id, int? id_status, bool editable, bool breakdown) getOrCreateSSCC(RequestCreateSscc requestCreateSscc, bool insert, int workerId, SqlCommand command)
        {
            int? id = null;
            int? id_status = null;
            var editable = true;
            var breakdown = false;
            DateTime? insert_date = null;

            try
            {
                // The reuse period in days comes from general settings and is parsed with
                // int.Parse, so a missing or non-numeric setting throws and ends in the catch
                // below.
                int sscc_reuse_time_period = int.Parse(LoginMethods.getGeneralSetting("sscc_reuse_time_period", null, command));

                command.CommandText = @"SELECT TOP 1 id, id_status, editable, breakdown, insert_date 
                                        FROM sscc 
                                        WHERE code = @sscc_code
                                        ORDER BY id DESC";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@sscc_code", requestCreateSscc.sscc);
                command.Parameters.AddWithValue("@day", sscc_reuse_time_period);

                using (SqlDataReader myDataReader = command.ExecuteReader())
                {
                    if (myDataReader.Read())
                    {
                        id_status = DbCommHelper.GetIntFromReader(myDataReader, "id_status");

                        editable = DbCommHelper.GetBooleanFromReader(myDataReader, "editable");
                        breakdown = DbCommHelper.GetBooleanFromReader(myDataReader, "breakdown");
                        id = DbCommHelper.GetIntFromReader(myDataReader, "id");
                        insert_date = DbCommHelper.GetDateTimeNullableFromReader(myDataReader, "insert_date");
                    }
                }

                if (insert && id == null)
                {
                    return insertSscc(requestCreateSscc, workerId, null, command);
                }
                else
                {
                    // This check also runs when insert is false or no row was found, before the
                    // status is looked at.
                    bool checkIfOnAnotherDocument = checkIfSsccOnAnotherDocument(requestCreateSscc, command);
                    if (checkIfOnAnotherDocument)
                    {
                        return (id, -2, false, false);
                    }

                    if (id_status == (int)EnumSsccStatus.Active)
                    {
                        return (id, id_status, editable, breakdown);
                    }
                    else if (id_status == (int)EnumSsccStatus.Inactive)
                    {
                        // An inactive code is replaced by a new SSCC only after the reuse period
                        // has passed. With 30 days and a row inserted 40 days ago, a new SSCC is
                        // inserted; a row 10 days old gives (null, null, false, false). A missing
                        // insert_date makes .Value throw, which the catch also handles.
                        if (insert_date.Value.AddDays(sscc_reuse_time_period) < DateTime.Now)
                        {
                            return insertSscc(requestCreateSscc, workerId, null, command);
                        }
                        else return (null, null, false, false);
                    }
                    else
                    {
                        // Reached for any other status, including null when no row was found and
                        // insert is false. The catch turns it into (null, null, false, false).
                        throw new Exception("Error retrieving getOrCreateSSCC");

                    }
                }

            }
            catch (Exception ex)
            {
                // Every failure is logged at Fatal level and returns the same tuple as an inactive
                // code still within its reuse period.
                Log.Fatal("getOrCreateSSCC -> error: " + ex.Message);
                return (null, null, false, false);
            }

        }

        /// <summary>
        /// Returns the newest SSCC id (the highest id) with the given code and status, or null when
        /// none matches or the query fails. Failures are only logged.
        /// </summary>
        public int? checkIfSsccExistsWithStatus(string ssccCode, int status, SqlCommand command)
        {
            int? id = null;

            try
            {
                command.CommandText = @"SELECT TOP 1 id 
                                        FROM sscc 
                                        WHERE code = @sscc_code AND id_status = @status
                                        ORDER BY ID DESC";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@sscc_code", ssccCode);
                command.Parameters.AddWithValue("@status", status);

                using (SqlDataReader myDataReader = command.ExecuteReader())
                {
                    if (myDataReader.Read())
                    {
                        id = DbCommHelper.GetIntFromReader(myDataReader, "id");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("checkIfSsccExistsWithStatus -> error: " + ex.Message);
            }

            return id;
        }

        /// <summary>
        /// Inserts an active SSCC with the server's current time and the optional supplier pallet
        /// code (NULL when absent), reads its new id through SCOPE_IDENTITY, and logs a Receive
        /// entry for it. The tuple always reports editable true and breakdown false; on failure, id
        /// and status are null.
        /// </summary>
        public (int? id, int? id_status, bool editable, bool breakdown) insertSscc(RequestCreateSscc requestCreateSscc, int workerId, int? pickingHeadId, SqlCommand command)
        {
            int? id = null;
            int? id_status = null;

            try
            {
                command.CommandText = @"INSERT INTO sscc (code, insert_date, id_status, supplier_palette_code) VALUES (@sscc_code, GETDATE(), @status, @supplier_palette_code);
                                        SELECT SCOPE_IDENTITY() AS sscc_id;";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@sscc_code", requestCreateSscc.sscc);
                command.Parameters.AddWithValue("@supplier_palette_code", requestCreateSscc.supplier_palette_code ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@status", (int)EnumSsccStatus.Active);

                using (SqlDataReader myDataReader = command.ExecuteReader())
                {
                    if (myDataReader.Read())
                    {
                        id = DbCommHelper.GetIntFromReader(myDataReader, "sscc_id");
                        id_status = (int)EnumSsccStatus.Active;
                    }
                }

                if (id.HasValue)
                {
                    insertSsccLog(id, workerId, (int)EnumSsccLogType.Receive, null, null, pickingHeadId, command);
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("insertSscc -> error: " + ex.Message);
            }
            return (id, id_status, true, false);
        }

        /// <summary>
        /// Appends one sscc_log row. The VALUES list has no column names, so it relies on the
        /// table's column order: SSCC, worker, current time, log type, source location, destination
        /// location, picking head. Returns the affected row count, or null when ssccId is null
        /// (nothing is executed) or the insert fails.
        /// </summary>
        public int? insertSsccLog(int? ssccId, int workerId, int ssccLogTypeId, int? locationFromId, int? locationToId, int? pickingHeadId, SqlCommand command)
        {
            int? insertResult = null;

            try
            {
                if (!ssccId.HasValue) return insertResult;

                command.CommandText = @"INSERT INTO sscc_log VALUES (
	                            @ssccId, @workerId, GETDATE(), @ssccLogTypeId, @locationFromId, @locationToId, @pickingHeadId
                            )";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@ssccId", ssccId);
                command.Parameters.AddWithValue("@workerId", workerId);
                command.Parameters.AddWithValue("@ssccLogTypeId", ssccLogTypeId);
                command.Parameters.AddWithValue("@locationFromId", locationFromId.HasValue ? (object)locationFromId : DBNull.Value);
                command.Parameters.AddWithValue("@locationToId", locationToId.HasValue ? (object)locationToId : DBNull.Value);
                command.Parameters.AddWithValue("@pickingHeadId", (pickingHeadId.HasValue) ? (object)pickingHeadId : DBNull.Value);
                
                insertResult = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Log.Fatal("insertSsccLog -> error: " + ex.Message);
            }

            return insertResult;
        }

        /// <summary>
        /// Overload for callers that need no detail id. It passes a local -1 through the ref
        /// parameter and discards whatever value comes back.
        /// </summary>
        public RequestSsccResult CreateSsccFromReceive(RequestCreateSscc requestCreateSscc, int workerId, SqlCommand command)
        {
            int id_document_position_detail = -1;
            return CreateSsccFromReceive(requestCreateSscc, workerId, ref id_document_position_detail, command);
        }

        #endregion NEW EXPEDITION SSCC METHODS

        #endregion Methods
    }
}
