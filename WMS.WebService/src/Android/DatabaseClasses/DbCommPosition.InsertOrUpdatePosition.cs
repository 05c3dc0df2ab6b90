//using AndroidDocBodyType = WMS.Domain.Android.DocumentConfigHandler.AndroidDocBodyType;
//using AndroidDocBodyTypeDataType = WMS.Domain.Android.DocumentConfigHandler.AndroidDocBodyTypeDataType;
//using AndroidDocConfigData = WMS.Domain.Android.DocumentConfigHandler.AndroidDocConfigData;
//using AndroidDocumentHeadLabelConstants = WMS.Domain.Android.DocumentConfigHandler.AndroidDocumentHeadLabelConstants;
//using AndroidMenuConstants = WMS.Domain.Android.DocumentConfigHandler.AndroidMenuConstants;
//using AndroidPositionConfigConstants = WMS.Domain.Android.DocumentConfigHandler.AndroidPositionConfigConstants;
//using AndroidPositionConfigConstantsDataType = WMS.Domain.Android.DocumentConfigHandler.AndroidPositionConfigConstantsDataType;
//using AndroidProductConfigData = WMS.Domain.Android.DocumentConfigHandler.AndroidProductConfigData;
//using DocumentConfigHandler = WMS.Domain.Android.DocumentConfigHandler.DocumentConfigHandler;
//using HandlingUnit = WMS.Domain.Android.HandlingUnit;
//using LotPickerItem = WMS.Domain.Android.Internal.LotPickerItem;
//using MenuDocumentBody = WMS.Domain.Android.DocumentConfigHandler.MenuDocumentBody;
//using MenuDocumentBodyAdditionalFooter = WMS.Domain.Android.DocumentConfigHandler.MenuDocumentBodyAdditionalFooter;
//using MenuDocumentConfigDataResponse = WMS.Domain.Android.DocumentConfigHandler.MenuDocumentConfigDataResponse;
//using MenuDocumentFooter = WMS.Domain.Android.DocumentConfigHandler.MenuDocumentFooter;
//using MenuDocumentHead = WMS.Domain.Android.DocumentConfigHandler.MenuDocumentHead;
//using PositionConfigValuesJson = WMS.Domain.Android.DocumentConfigHandler.PositionConfigValuesJson;
//using ProductSerialMasterData = WMS.Domain.Android.MasterProduct.ProductSerialMasterData;
//using RequestCalendarSelectionData = WMS.Domain.Android.Request.RequestCalendarSelectionData;
//using RequestDocHeadDetail = WMS.Domain.Android.Request.RequestDocHeadDetail;
//using RequestDocHeadDetailLabeled = WMS.Domain.Android.Request.RequestDocHeadDetailLabeled;
//using RequestDocHeadDetailString = WMS.Domain.Android.Request.RequestDocHeadDetailString;
//using RequestDocumentData = WMS.Domain.Android.Request.RequestDocumentData;
using RequestDocumentHead = WMS.Domain.Android.Request.RequestDocumentHead;
using RequestDocumentPosition = WMS.Domain.Android.Request.RequestDocumentPosition;
using RequestLocation = WMS.Domain.Android.Request.RequestLocation;
//using RequestPositionDestinationLocation = WMS.Domain.Android.Request.RequestPositionDestinationLocation;
//using RequestProductSerial = WMS.Domain.Android.Request.RequestProductSerial;
//using ResponseCommandParameters = WMS.Domain.Android.Response.ResponseCommandParameters;
//using ResponseDocumentBody = WMS.Domain.Android.Response.ResponseDocumentBody;
//using ResponseDocumentBodyLabeled = WMS.Domain.Android.Response.ResponseDocumentBodyLabeled;
using ResponseDocumentHead = WMS.Domain.Android.Response.ResponseDocumentHead;
//using ResponseDocumentHeadQuery = WMS.Domain.Android.Response.ResponseDocumentHeadQuery;
//using ResponseDocumentHeadQuery2 = WMS.Domain.Android.Response.ResponseDocumentHeadQuery2;
using ResponseDocumentPositionDetail = WMS.Domain.Android.Response.ResponseDocumentPositionDetail;
//using ResponseDocumentPositionDetailLabeled = WMS.Domain.Android.Response.ResponseDocumentPositionDetailLabeled;
//using ResponseDocumentPositions = WMS.Domain.Android.Response.ResponseDocumentPositions;
//using ResponseDocumentPositionsLabeled = WMS.Domain.Android.Response.ResponseDocumentPositionsLabeled;
//using ResponseEmptyResult = WMS.Domain.Android.Response.ResponseEmptyResult;
//using ResponseEmptyResultMsgBox = WMS.Domain.Android.Response.ResponseEmptyResultMsgBox;
//using ResponseLocationSearch = WMS.Domain.Android.Response.ResponseLocationSearch;
//using ResponseRedirectionMessage = WMS.Domain.Android.Response.ResponseRedirectionMessage;
//using ResponseStockSearchPositionDetail = WMS.Domain.Android.Response.ResponseStockSearchPositionDetail;
//using SscccString = WMS.Domain.Android.Internal.SscccString;
using StockData = WMS.Domain.Android.Internal.StockData;

namespace WMS.WebService.Android.DatabaseClasses
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using WMS.Domain.Android;
//    using WMS.Domain.Android.DocumentConfigHandler;
    using WMS.Domain.Android.Internal;
//    using WMS.Domain.Android.MasterProduct;
    using WMS.Domain.Android.Request;
    using WMS.Domain.Android.Response;
    using WMS.Domain.Enumerators;
    using WMS.Domain.Exceptions;
//    using WMS.Domain.Interfaces;
    using WMS.WebService.Android.BusinessLogic;
    using WMS.WebService.SupportClasses;
    public partial class DbCommPosition
    {
        /// <summary>
        /// Stock edited secondary 
        /// </summary>
        /// <param name="command">DB command</param>
        /// <param name="transactionId">Transaction ID</param>
        /// <param name="position">Document positions from Android</param>
        /// <returns>Return document position detail response or exception</returns>
        public ResponseDocumentPositionDetail insertOrUpdatePositionWithoutTransaction(SqlCommand command, long transactionId, RequestDocumentPosition position)
        {
            // A null request returns null rather than throwing. Otherwise the method works on the
            // caller's command and whatever transaction that command carries. It changes stock at
            // the source and/or destination by the difference between the requested amount and the
            // stored detail amount. It then inserts or updates the document_position and
            // document_position_detail rows and returns the detail read back. A result id of -1
            // means a stock update reported -1. An id of -2 means updatePositionDetail reported -1
            // and orphan positions were removed, and -3 means it reported -2. Nothing is rolled
            // back in this variant.
            if (position == null)
                return null;

            // Splošen postopek

            // 1. document_position (1 POST na document_position in 0 POST-ov na document_position_detail) -> GET document_position.id
            // 2. stock (0 ali 2 POST-a (-ta) na stock)
            // 3. document_position_detail (1 POST na document_position_detail)

            // Linked document_position step 0) check if there already is a position linked to that position for the same product

            if (position.id_picking_position.HasValue)
                position.id = checkForExistingLinkedPosition(position, command);

            // When id_picking_position was set, position.id may now hold an existing position for
            // the same head, product and picking position, so the code below updates that row
            // instead of inserting a new one. The product type read here decides whether the
            // Pharma lot-regeneration path further down can be taken.
            int product_type = CommonFunctions.GetProductType(position.id_product, command);

            // Step 1) insert or update document position and put its key in ResponseDocumentPositionDetail
            if (position.document_position_detail_id == null)
            {
                // Without an explicit detail id, an existing detail that matches the position id,
                // both locations, the serial and the SSCC code is reused. Its id is adopted and
                // its amount is added to new_amount, so the request acts as an increment on top of
                // that detail.
                ResponseDocumentPositionDetail matchingDPD2 = getPotentialExistingPositionDetail(command, position.id, position.id_location_from, position.id_location_to, position.serial, position.sscc_code);
                if (matchingDPD2 != null)
                {
                    position.document_position_detail_id = matchingDPD2.id;
                    if (matchingDPD2.detail_amount != null)
                    {
                        // Example: a matched detail holding 4 and a request of 3 make new_amount
                        // 7. If oldAmount below reads the same 4, the stock steps move 7 - 4 = 3
                        // and the detail itself is later written as 7.
                        position.new_amount += matchingDPD2.detail_amount.Value;
                    }
                }
            }
            // oldAmount stays 0 for a brand-new detail, so every stock delta below reduces to the
            // full new_amount.
            decimal oldAmount = 0M;
            if (position.document_position_detail_id != null)
                oldAmount = getPositionDetailAmount(command, position.document_position_detail_id);

            // Step 2) create and update stock step by step
            DbCommStock dbCommStock = new DbCommStock();
            // stockFrom and stockTo receive the ids of the stock rows touched at each location,
            // and both are handed to insertPositionDetail. Each one stays null when its location
            // is absent from the request.
            int? stockFrom = null;
            int? stockTo = null;
            // Both location ids go to every updateOrInsertStock call, so each stock write is given
            // both ends of the movement.
            int? stockFromLocation = position.id_location_from == null ? null : position.id_location_from;
            int? stockToLocation = position.id_location_to == null ? null : position.id_location_to;
            // stockPositionId starts at -1 and is replaced by the detail id returned from
            // insertPositionDetail or updatePositionDetail. It is the key that
            // getDocumentPositionDetail reads at the end.
            int stockPositionId = -1;
            if (position.id_location_from != null)
            {
                // Source stock is matched by product, location and serial only. No SSCC is passed
                // for the source.
                StockData stock = dbCommStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial, null, true);
                // With no stock row at the source, the request continues only if the Pharma
                // setting allows lot regeneration or new_amount is negative. Any other request
                // fails with a serial-specific or product-specific error.
                if (stock.Id == null)
                {
                    // Because && short-circuits, the document setting is only read for Pharma
                    // products, and both conditions must hold.
                    var checkIfAllowsNegativeStocks = (product_type == (int)ProductType.Pharma && MenuMethods.getDocumentSpecificSettingForDocument(command, position.id_document_head, (int)DocumentSettingsField.DontCreateStockLineIfNoStockWithSameLotAndSerialOnSourceLocation).intValue == 1);
                    // negative amount signifies to not take away from stock that were entered wrongly or can exist just in position_detail
                    if (checkIfAllowsNegativeStocks || position.new_amount < 0M) // product doesn't exist at location
                    {
                        if (checkIfAllowsNegativeStocks)
                        {
                            // GenerateNewLOTStock takes new_amount - oldAmount from this lot's row
                            // and from other lots of the product. It returns the id of this
                            // serial's stock row at the source, which it leaves at amount 0.
                            stockFrom = GenerateNewLOTStock(command, position.id_product, position.id_location_from, position.serial, position.serial_due_date_dt, position.new_amount - oldAmount, transactionId, position.is_sample, position.production_line, true);
                        }
                        else
                        {
                            // Here stock.Id is null and new_amount is negative, so oldAmount -
                            // new_amount is positive. For example, new_amount -2 with oldAmount 0
                            // writes +2 at the source.
                            stockFrom = dbCommStock.updateOrInsertStock(command, stock.Id, position.id_product, position.id_location_from.Value, (oldAmount - position.new_amount), position.serial, position.serial_due_date_dt, position.serial_lot, product_type, transactionId, stockFromLocation, stockToLocation, position.is_sample, position.production_line, position.id_sscc); // amount - old_amount because database had a wrong amount - new amount because of this transaction
                        }
                        stock = dbCommStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial, null, true);
                    }
                    else // criterias (including amounts) for from location are not set correctly exception
                        if (position.serial != null)
                        throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_SERIAL);
                    else
                        throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT);
                }
                else // product exists
                {
                    // Existing source stock must cover the delta. Stock 10 with oldAmount 2 and
                    // new_amount 5 gives 10 + (2 - 5) = 7, which passes. Stock 2 with oldAmount 0
                    // and new_amount 5 gives -3, which leads to lot regeneration or an error.
                    if ((stock.Amount + (oldAmount - position.new_amount)) < 0M)
                    {
                        // This is the same Pharma-plus-setting rule used for a missing row,
                        // evaluated only after a shortfall is found.
                        var checkIfAllowsNegativeStocks = (product_type == (int)ProductType.Pharma && MenuMethods.getDocumentSpecificSettingForDocument(command, position.id_document_head, (int)DocumentSettingsField.DontCreateStockLineIfNoStockWithSameLotAndSerialOnSourceLocation).intValue == 1);
                        if (checkIfAllowsNegativeStocks)
                        {
                            // stockFrom becomes the regenerated row's id. No updateOrInsertStock
                            // call runs for the source on this path, because GenerateNewLOTStock
                            // has already taken the quantity from the lots.
                            stockFrom = GenerateNewLOTStock(command, position.id_product, position.id_location_from, position.serial, position.serial_due_date_dt, position.new_amount - oldAmount, transactionId, position.is_sample, position.production_line, true);
                            stock = dbCommStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial, null, true);
                        }
                        else
                        {
                            // The inner exception's message is the stock amount that was found, so
                            // the available quantity travels with the error.
                            throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT, new Exception(stock.Amount.ToString()));
                        }
                    }
                    else 
                    { 
                        // Source stock changes by oldAmount - new_amount. Editing a detail from 2
                        // to 5 removes 3, and editing it from 5 to 2 puts 3 back.
                        stockFrom = dbCommStock.updateOrInsertStock(command, stock.Id, position.id_product, position.id_location_from.Value, (oldAmount - position.new_amount), position.serial, position.serial_due_date_dt, position.serial_lot, product_type, transactionId, stockFromLocation, stockToLocation, position.is_sample, position.production_line, position.id_sscc); // amount - old_amount because database had a wrong amount - new amount because of this transaction
                        // A -1 from updateOrInsertStock ends the method before the destination or
                        // any document row is written, and the caller receives a detail with id
                        // -1.
                        if (stockFrom.Value == -1)
                        {
                            ResponseDocumentPositionDetail returnable = new ResponseDocumentPositionDetail
                            {
                                id = -1
                            };
                            return returnable;
                        }
                    }
                }
            }

            // This destination step runs independently of the source step. A transfer with both
            // locations writes two stock rows, while a request with only id_location_to writes
            // one.
            if (position.id_location_to != null)
            {
                // Unlike the source lookup, the destination lookup also filters by id_sscc.
                StockData stock = dbCommStock.getStockData(command, position.id_product, position.id_location_to.Value, position.serial, position.id_sscc, true);
                // Availability is checked only when new_amount is negative. A non-negative
                // new_amount goes straight to the stock update.
                if (position.new_amount < 0M) // when new_amount is negative check if there is enough stock
                {
                    if (stock.Id == null) // when product is not already at the location you are trying to remove from that location should be invalid
                    {
                        if (position.serial != null)
                            throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_SERIAL);
                        else
                            throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT);
                    }
                    else if ((stock.Amount + (position.new_amount - oldAmount)) < 0M) // negative new amount needs to factor already removed stock in desktop operations
                    {
                        // Example: stock 4 with oldAmount 0 and new_amount -6 gives 4 + (-6 - 0) =
                        // -2 and throws, while new_amount -3 leaves 1 and passes.
                        throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT, new Exception(stock.Amount.ToString()));
                    }
                }
                // The destination changes by new_amount - oldAmount, the opposite sign of the
                // source delta. This way both ends of a transfer move by the same quantity.
                stockTo = dbCommStock.updateOrInsertStock(command, stock.Id, position.id_product, position.id_location_to.Value, position.new_amount - oldAmount, position.serial, position.serial_due_date_dt, position.serial_lot, product_type, transactionId, stockFromLocation, stockToLocation, position.is_sample, position.production_line, position.id_sscc); // new_amount - oldAmount to auto calculate the difference - is not absolute
                // Same -1 handling as at the source. A source write made earlier in this call
                // remains on the command's connection, because this variant does not roll back.
                if (stockTo.Value == -1)
                {
                    ResponseDocumentPositionDetail returnable = new ResponseDocumentPositionDetail
                    {
                        id = -1
                    };
                    return returnable;
                }
            }

            // osnovni podatki vrstice dokumenta
            if (position.id == null)
            {
                // A new position row is inserted first so that position.id is filled before the
                // position is passed to insertPositionDetail. The new detail stores stockFrom and
                // stockTo, and its id becomes stockPositionId.
                position.id = insertPosition(command, transactionId, position);
                stockPositionId = insertPositionDetail(command, transactionId, position, stockFrom, stockTo);
            }
            else // update
            {
                // For an existing position, this check, called with true, decides between two
                // paths. Either an existing or newly inserted detail is updated, or the else
                // branch appends one more detail row.
                if (checkIfProductSerialExistsOnDocumentPositionDetails(command, position, true))
                {
                    // update document position detail amount
                    if (position.document_position_detail_id == null)
                        position.document_position_detail_id = insertPositionDetail(command, transactionId, position, stockFrom, stockTo);

                    // updatePositionDetail receives the absolute new_amount rather than the stock
                    // delta. That is why a matched detail's amount was folded into new_amount
                    // earlier.
                    stockPositionId = updatePositionDetail(command, transactionId, position.document_position_detail_id.Value, position.new_amount, position.serial_due_date_dt, product_type, position.product_code, position.barcode_full, position.id_document_head, position.product_serial_manufacture_date);

                    // The results -1 and -2 from updatePositionDetail are returned as -2 and -3,
                    // which keeps them distinct from the -1 of a failed stock update.
                    if (stockPositionId == -1) // it deleted document position (last position item was -position.new_amount)
                    {
                        // Orphan cleanup for the document head runs only on this path, not when -2
                        // is reported.
                        deleteOrphanPositions(command, position.id_document_head);
                        ResponseDocumentPositionDetail returnable = new ResponseDocumentPositionDetail
                        {
                            id = -2
                        };
                        return returnable;
                    }
                    else if (stockPositionId == -2) // it deleted document position (last position item was -position.new_amount)
                    {
                        ResponseDocumentPositionDetail returnable = new ResponseDocumentPositionDetail
                        {
                            id = -3
                        };
                        return returnable;
                    } // neobstoječa roba na aplikaciji
                }
                else // insert document position detail amount (NOTE: OLD CODE)
                    stockPositionId = insertPositionDetail(command, transactionId, position, stockFrom, stockTo);
            }

            // The expiry check runs after all stock and detail writes. An exception here leaves
            // those writes on the command's connection for the caller's transaction handling.
            int? onDocumentSerialDueDate = MenuMethods.getDocumentSpecificSettingForDocument(command, position.id_document_head, WMS.Domain.IFC.DOCUMENT_SETTING.CHECK_IF_SERIAL_DUE_DATE_EXPIRED).intValue;
            // A null setting or any value other than 1 skips the expiry check.
            if (onDocumentSerialDueDate != null && onDocumentSerialDueDate.Value == 1)
            {
                if (!String.IsNullOrEmpty(position.serial))
                {
                    // With a serial, the due date stored in master data is checked instead of the
                    // one in the request. A missing master record gives null and passes.
                    DateTime? serialDueDate = MasterData.getProductSerialDueDate(command, position.id_product, position.serial)?.serial_due_date_dt;
                    // Dates on or before 1900-01-01 are ignored, and only dates strictly before
                    // today fail. A due date equal to today is still accepted.
                    if (serialDueDate != null && serialDueDate.Value > new DateTime(1900, 1, 1) && serialDueDate.Value < DateTime.Now.Date)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.SERIAL_DUE_DATE_EXPIRED);
                    }
                }
                else
                {
                    // Without a serial, the request's own serial_due_date_dt is checked by the
                    // same rule.
                    if (position.serial_due_date_dt != null && position.serial_due_date_dt.Value > new DateTime(1900, 1, 1) && position.serial_due_date_dt.Value < DateTime.Now.Date)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.SERIAL_DUE_DATE_EXPIRED);
                    }
                }
            }

            ResponseDocumentPositionDetail newDetailItem = null;
            // The document type decides how the result is read back. Types 11 and 16 pass
            // id_location_from to getDocumentPositionDetail, and all other types pass null.
            int docType = DocumentHeadMethods.GetDocumentType(command, position.id_document_head);
            if (docType == 11 || docType == 16)
            {
                newDetailItem = getDocumentPositionDetail(command, stockPositionId, position.id_location_from, position.expected_amount);
            }
            else
            {
                newDetailItem = getDocumentPositionDetail(command, stockPositionId, null, position.expected_amount);
            }
           
            // The result is whatever getDocumentPositionDetail returns for stockPositionId, with
            // the request's expected_amount passed through.
            return newDetailItem;
        }

        /// <summary>
        /// Check if this position should be linked to existing position without link
        /// </summary>
        /// <param name="position">position to check</param>
        /// <param name="command"></param>
        /// <returns>Returns id of the position that matches and null if none found</returns>
        private int? checkForExistingLinkedPosition(RequestDocumentPosition position, SqlCommand command)
        {
            // NOLOCK reads rows without waiting on other transactions' locks. ExecuteScalar takes
            // the first column of the first row, so with several matches the returned id depends
            // on row order, since there is no ORDER BY.
            command.CommandText = @"SELECT id 
                                    FROM document_position WITH (NOLOCK)
                                    WHERE 
                                    id_document_head = @id_document_head AND	
                                    id_product = @id_product AND
                                    id_picking_position = @id_picking_position";

            // The shared command is reused by the caller, so parameters left from an earlier
            // statement are cleared before new ones are added.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", position.id_document_head);
            command.Parameters.AddWithValue("@id_product", position.id_product);
            command.Parameters.AddWithValue("@id_picking_position", position.id_picking_position);

            // No match (null) or a NULL id falls back to position.id. A request without an id
            // therefore keeps null and goes on to insert a new position.
            object dbObject = command.ExecuteScalar();
            if (dbObject != null && dbObject != DBNull.Value)
                return Convert.ToInt32(dbObject);
            else
                return position.id;
        }

        /// <summary>
        /// Stock edited
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="command">DB command</param>
        /// <param name="transactionId">Transaction ID</param>
        /// <param name="position">Document positions from Android</param>
        /// <returns>Return document position detail response or exception</returns>
        public ResponseDocumentPositionDetail insertOrUpdatePosition(SqlTransaction transaction, SqlCommand command, long transactionId, RequestDocumentPosition position)
        {
            // This follows the same flow as insertOrUpdatePositionWithoutTransaction, with four
            // differences. There is no lookup by id_picking_position. A missing source row with a
            // negative new_amount is rejected rather than written. The destination lookup ignores
            // id_sscc. The two -1 stock paths call transaction.Rollback() before returning.
            // Exceptions and the -2 and -3 results leave the transaction to the caller.
            if (position == null)
                return null;

            // Splošen postopek

            // 1. document_position (1 POST na document_position in 0 POST-ov na document_position_detail) -> GET document_position.id
            // 2. stock (0 ali 2 POST-a (-ta) na stock)
            // 3. document_position_detail (1 POST na document_position_detail)

            int product_type = CommonFunctions.GetProductType(position.id_product, command);

            // Step 1) insert or update document position and put its key in ResponseDocumentPositionDetail
            if (position.document_position_detail_id == null)
            {
                // As in the other variant, a matched detail's amount is added to new_amount, so
                // stock moves only by the requested increment.
                ResponseDocumentPositionDetail matchingDPD2 = getPotentialExistingPositionDetail(command, position.id, position.id_location_from, position.id_location_to, position.serial, position.sscc_code);
                if (matchingDPD2 != null)
                {
                    position.document_position_detail_id = matchingDPD2.id;
                    if (matchingDPD2.detail_amount != null)
                    {
                        position.new_amount += matchingDPD2.detail_amount.Value;
                    }
                }
            }
            // With no detail yet, oldAmount remains 0 and the deltas below use the full
            // new_amount.
            decimal oldAmount = 0M;
            if (position.document_position_detail_id != null)
                oldAmount = getPositionDetailAmount(command, position.document_position_detail_id);

            // Step 2) create and update stock step by step
            DbCommStock dbCommStock = new DbCommStock();
            int? stockFrom = null;
            int? stockTo = null;
            int? stockFromLocation = position.id_location_from == null ? null : position.id_location_from;
            int? stockToLocation = position.id_location_to == null ? null : position.id_location_to;
            int stockPositionId = -1;
            if (position.id_location_from != null)
            {
                // Source stock is matched by product, location and serial.
                StockData stock = dbCommStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial, null, true);
                if (stock.Id == null)
                {
                    var checkIfAllowsNegativeStocks = (product_type == (int)ProductType.Pharma && MenuMethods.getDocumentSpecificSettingForDocument(command, position.id_document_head, (int)DocumentSettingsField.DontCreateStockLineIfNoStockWithSameLotAndSerialOnSourceLocation).intValue == 1);
                    // negative amount signifies to not take away from stock that were entered wrongly or can exist just in position_detail
                    if (checkIfAllowsNegativeStocks || position.new_amount < 0M) // product doesn't exist at location
                    {
                        // In this variant a missing source row is accepted only on the Pharma
                        // regeneration path. A negative new_amount without a row reaches the
                        // serial-specific or product-specific error.
                        if (checkIfAllowsNegativeStocks) 
                        {
                            // stockFrom takes the id of the zero-amount row that
                            // GenerateNewLOTStock leaves for this serial at the source.
                            stockFrom = GenerateNewLOTStock(command, position.id_product, position.id_location_from, position.serial, position.serial_due_date_dt, position.new_amount - oldAmount, transactionId, position.is_sample, position.production_line, true);
                            stock = dbCommStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial, null, true);
                        }
                        else
                        {
                            if (position.serial != null)
                                throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_SERIAL);
                            else
                                throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT);
                        }
                    }
                    else // criterias (including amounts) for from location are not set correctly exception
                        if (position.serial != null)
                        throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_SERIAL);
                    else
                        throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT);
                }
                else // product exists
                {
                    // Same coverage rule: stock.Amount + (oldAmount - new_amount) must not drop
                    // below zero unless lot regeneration is allowed.
                    if ((stock.Amount + (oldAmount - position.new_amount)) < 0M)
                    {
                        var checkIfAllowsNegativeStocks = (product_type == (int)ProductType.Pharma && MenuMethods.getDocumentSpecificSettingForDocument(command, position.id_document_head, (int)DocumentSettingsField.DontCreateStockLineIfNoStockWithSameLotAndSerialOnSourceLocation).intValue == 1);
                        // negative amount signifies to not take away from stock that were entered wrongly or can exist just in position_detail
                        if (checkIfAllowsNegativeStocks)
                        {
                            stockFrom = GenerateNewLOTStock(command, position.id_product, position.id_location_from, position.serial, position.serial_due_date_dt, position.new_amount - oldAmount, transactionId, position.is_sample, position.production_line,true);
                            stock = dbCommStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial, null, true);
                        }
                        else
                        {
                            // The inner exception carries the stock amount found at the source.
                            throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT, new Exception(stock.Amount.ToString()));
                        }
                    }
                    else
                    {
                        // Source stock changes by oldAmount - new_amount, the reverse of the
                        // destination delta.
                        stockFrom = dbCommStock.updateOrInsertStock(command, stock.Id, position.id_product, position.id_location_from.Value, (oldAmount - position.new_amount), position.serial, position.serial_due_date_dt, position.serial_lot, product_type, transactionId, stockFromLocation, stockToLocation, position.is_sample, position.production_line, position.id_sscc); // amount - old_amount because database had a wrong amount - new amount because of this transaction
                        if (stockFrom.Value == -1)
                        {
                            ResponseDocumentPositionDetail returnable = new ResponseDocumentPositionDetail
                            {
                                id = -1
                            };
                            // After Rollback the transaction is complete and cannot be committed.
                            // An id of -1 tells the caller that the work is already undone.
                            transaction.Rollback();
                            return returnable;
                        }
                    }
                }
            }

            if (position.id_location_to != null)
            {
                // This lookup passes null where the other variant passes id_sscc, so destination
                // stock is matched without SSCC.
                StockData stock = dbCommStock.getStockData(command, position.id_product, position.id_location_to.Value, position.serial, null, true);
                // Only negative requests are checked against destination stock before the update.
                if (position.new_amount < 0M) // when new_amount is negative check if there is enough stock
                {
                    if (stock.Id == null) // when product is not already at the location you are trying to remove from that location should be invalid
                    {
                        if (position.serial != null)
                            throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_SERIAL);
                        else
                            throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT);
                    }
                    else if ((stock.Amount + (position.new_amount - oldAmount)) < 0M) // negative new amount needs to factor already removed stock in desktop operations
                    {
                        // Example: stock 4, oldAmount 1 and new_amount -4 give 4 + (-4 - 1) = -1,
                        // so the request is rejected.
                        throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT, new Exception(stock.Amount.ToString()));
                    }
                }
                // The destination changes by new_amount - oldAmount. Editing a detail from 3 to 5
                // adds 2.
                stockTo = dbCommStock.updateOrInsertStock(command, stock.Id, position.id_product, position.id_location_to.Value, position.new_amount - oldAmount, position.serial, position.serial_due_date_dt, position.serial_lot, product_type, transactionId, stockFromLocation, stockToLocation, position.is_sample, position.production_line, position.id_sscc); // new_amount - oldAmount to auto calculate the difference - is not absolute
                if (stockTo.Value == -1)
                {
                    ResponseDocumentPositionDetail returnable = new ResponseDocumentPositionDetail
                    {
                        id = -1
                    };
                    // This rollback also undoes a source stock write made earlier in the same
                    // call, because both ran on the same transaction.
                    transaction.Rollback();
                    return returnable;
                }
            }

            // osnovni podatki vrstice dokumenta
            if (position.id == null)
            {
                // The position row is inserted before its detail so that position.id is set when
                // the position is passed on.
                position.id = insertPosition(command, transactionId, position);
                stockPositionId = insertPositionDetail(command, transactionId, position, stockFrom, stockTo);
            }
            else // update
            {
                if (checkIfProductSerialExistsOnDocumentPositionDetails(command, position, true))
                {
                    // update document position detail amount
                    if (position.document_position_detail_id == null)
                        position.document_position_detail_id = insertPositionDetail(command, transactionId, position, stockFrom, stockTo);

                    // The detail is set to the absolute new_amount, while stock was changed only
                    // by the delta.
                    stockPositionId = updatePositionDetail(command, transactionId, position.document_position_detail_id.Value, position.new_amount, position.serial_due_date_dt, product_type, position.product_code, position.barcode_full, position.id_document_head, position.product_serial_manufacture_date);

                    // These results are returned as -2 and -3 without a rollback, so the deletion
                    // performed by updatePositionDetail stays in the caller's transaction.
                    if (stockPositionId == -1) // it deleted document position (last position item was -position.new_amount)
                    {
                        deleteOrphanPositions(command, position.id_document_head);
                        ResponseDocumentPositionDetail returnable = new ResponseDocumentPositionDetail
                        {
                            id = -2
                        };
                        return returnable;
                    }
                    else if (stockPositionId == -2) // it deleted document position (last position item was -position.new_amount)
                    {
                        ResponseDocumentPositionDetail returnable = new ResponseDocumentPositionDetail
                        {
                            id = -3
                        };
                        return returnable;
                    } // neobstoječa roba na aplikaciji
                }
                else // insert document position detail amount (NOTE: OLD CODE)
                    stockPositionId = insertPositionDetail(command, transactionId, position, stockFrom, stockTo);
            }

            // The expiry check follows all writes. If it throws, the method does not roll back,
            // and the caller's handler decides.
            int? onDocumentSerialDueDate = MenuMethods.getDocumentSpecificSettingForDocument(command, position.id_document_head, WMS.Domain.IFC.DOCUMENT_SETTING.CHECK_IF_SERIAL_DUE_DATE_EXPIRED).intValue;
            if (onDocumentSerialDueDate != null && onDocumentSerialDueDate.Value == 1)
            {
                if (!String.IsNullOrEmpty(position.serial))
                {
                    DateTime? serialDueDate = MasterData.getProductSerialDueDate(command, position.id_product, position.serial)?.serial_due_date_dt;
                    // Only real dates after 1900-01-01 that lie before today's date fail.
                    if (serialDueDate != null && serialDueDate.Value > new DateTime(1900, 1, 1) && serialDueDate.Value < DateTime.Now.Date)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.SERIAL_DUE_DATE_EXPIRED);
                    }
                }
                else
                {
                    if (position.serial_due_date_dt != null && position.serial_due_date_dt.Value > new DateTime(1900, 1, 1) && position.serial_due_date_dt.Value < DateTime.Now.Date)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.SERIAL_DUE_DATE_EXPIRED);
                    }
                }
            }

            ResponseDocumentPositionDetail newDetailItem = null;
            int docType = DocumentHeadMethods.GetDocumentType(command, position.id_document_head);
            // Types 11 and 16 read the result with the source location, and every other type reads
            // it without a location.
            if (docType == 11 || docType == 16)
            {
                newDetailItem = getDocumentPositionDetail(command, stockPositionId, position.id_location_from, position.expected_amount);
            }
            else
            {
                newDetailItem = getDocumentPositionDetail(command, stockPositionId, null, position.expected_amount);
            }

            // The returned detail comes from getDocumentPositionDetail for the detail id collected
            // above.
            return newDetailItem;
        }

        /// <summary>
        /// Method that generates new lot for product, based on the requested product_serial
        /// </summary>
        /// <param name="command">Pass the same command, so new connection doesn't need to be created to WMS database</param>
        /// <param name="id_product">Product id</param>
        /// <param name="id_location_from">Location from</param>
        /// <param name="serial">Serial</param>
        /// <param name="serial_due_date">Serial due date</param>
        /// <param name="new_amount">New amount of stock to be taken out of the LOT</param>
        /// <param name="idt">Stock transaction id</param>
        /// <returns>Retruns the new stock for the old selected LOT/serial with the newly generated one</returns>
        private int GenerateNewLOTStock(SqlCommand command, int id_product, int? id_location_from, string serial, DateTime? serial_due_date, decimal new_amount, long idt, bool is_sample, string production_line, bool useUpdlock = false)
        {
            // The method takes the requested quantity first from this lot's existing row at the
            // source location, then from other lots of the product in order of due date. It leaves
            // this lot's row at the source at amount 0 and returns that row's id.
            // id_product_serial is assigned on both branches before use. exsistingStockTransfer
            // stays -1 unless the lot already has a stock row at the source location.
            int id_product_serial;
            int exsistingStockTransfer = -1;

            // check if new lot (product_serial) for the chosen product already exists, if it does set id to that variable, if not it creates a new one
            command.CommandText = @"SELECT id FROM product_serial 
                                    WHERE id_product = @id_product 
                                    AND serial = @serial";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@serial", serial);
            // ExecuteScalar returns null when no product_serial row matches, and dbObject then
            // serves as the lot-exists test for the rest of the method.
            object dbObject = command.ExecuteScalar();
            
            if (dbObject != null)
            {
                id_product_serial = Convert.ToInt32(dbObject);

                decimal stockTransferAmount = 0;

                command.CommandText = @"SELECT id, amount FROM Stock 
                                    WHERE id_product = @id_product
                                    AND id_location = @id_location
                                    AND id_product_serial = @id_product_serial";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_product", id_product);
                command.Parameters.AddWithValue("@id_location", id_location_from);
                command.Parameters.AddWithValue("@id_product_serial", id_product_serial);

                // Only the first matching stock row is read. Its amount already counts toward the
                // request.
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        exsistingStockTransfer = Convert.ToInt32(reader["id"]);

                        stockTransferAmount = Convert.ToDecimal(reader["amount"]);
                    }
                }

                // Example: a request of 10 with 4 already on this lot's row at the source leaves 6
                // to take from other lots.
                new_amount = new_amount - stockTransferAmount;
            }

            // check if there is enough stock to create new lot
            decimal total_amount = 0;

            // The sum covers every location. When the lot exists it is excluded, so only other
            // lots of the product count as available.
            command.CommandText = @"SELECT SUM(stock.amount) FROM stock 
                                    WHERE 
                                    stock.id_product = @id_product";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            if(dbObject != null)
            {
                // The filter text and its parameter are added together, and only when the lot
                // exists, so the SQL and the parameter list stay in step.
                command.CommandText += " AND id_product_serial != @id_product_serial";
                command.Parameters.AddWithValue("@id_product_serial", Convert.ToInt32(dbObject));
            }

            object sumObject = command.ExecuteScalar();
            // SUM over no rows returns NULL, which leaves total_amount at 0.
            if (sumObject != null && sumObject != DBNull.Value)
            {
                total_amount = Convert.ToDecimal(sumObject);
            }

            // Example: with 6 still needed and 5 held in other lots, this throws before any stock
            // row has been changed.
            if (total_amount < new_amount) // if there is not enough stock to create new lot, throw error, this shoudn't happen
            {
                throw new BusinessLogicException(EnumErrorMsg.NOT_ENOUGH_STOCK_TO_CREATE_NEW_LOT);
            }

            // Candidate rows must hold a positive amount and are ordered earliest due date first,
            // across all locations.
            command.CommandText = @"SELECT stock.id, stock.amount, product_serial.serial, product_serial.serial_due_date FROM stock 
                                    JOIN product_serial on stock.id_product_serial = product_serial.id
                                    WHERE stock.id_product = @id_product
                                    AND stock.amount > @zero
                                    " + (dbObject != null ? "AND id_product_serial != @id_product_serial" : "") + @"
                                    ORDER BY serial_due_date ASC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@zero", 0);
            if (dbObject != null)
            {
                command.Parameters.AddWithValue("@id_product_serial", Convert.ToInt32(dbObject));
            }
            // Filling a DataTable reads the whole result first. No reader is then open on the
            // connection when the same command runs the UPDATEs in the loop.
            DataTable awaitingStockToPair = new DataTable("StockForProduct");
            using (SqlDataAdapter da = new SqlDataAdapter(command))
            {
                da.Fill(awaitingStockToPair);
            }

            decimal new_amount_searcher = new_amount;
            // Example: with 6 needed and lots of 3 and 5 in due-date order, the first lot is set
            // to 0 leaving 3, the second becomes 5 - 3 = 2, and the loop stops.
            foreach (DataRow row in awaitingStockToPair.Rows)
            {
                // A row that the remaining need fully covers is emptied and the remainder shrinks.
                // Otherwise the remainder is subtracted from the row and the loop ends.
                if (Convert.ToDecimal(row["amount"]) <= new_amount_searcher)
                {
                    command.CommandText = "UPDATE stock SET amount = @zero WHERE id = @id_stock";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@zero", 0);
                    command.Parameters.AddWithValue("@id_stock", row["id"]);
                    command.ExecuteNonQuery();

                    new_amount_searcher -= Convert.ToDecimal(row["amount"]);
                }
                else
                {
                    command.CommandText = "UPDATE stock SET amount = amount - @remainingQuantity WHERE id = @id_stock";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@remainingQuantity", new_amount_searcher);
                    command.Parameters.AddWithValue("@id_stock", row["id"]);
                    command.ExecuteNonQuery();
                    break;
                }
            }
                // A new lot gets a product_serial row with the request's serial, due date, sample
                // flag and production line, and no serial_lot. OUTPUT INSERTED.id returns its key.
                if (dbObject == null)
            {
                command.CommandText = @"INSERT INTO product_serial (id_product, serial, serial_due_date, serial_lot, idt, is_sample, production_line)
                                    OUTPUT INSERTED.id
                                    VALUES (@id_product, @serial, @serial_due_date, @serial_lot, @idt, @is_sample, @production_line) ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_product", id_product);
                command.Parameters.AddWithValue("@serial", serial);
                // Null values are sent as DBNull.Value, because AddWithValue with a plain null
                // leaves the parameter without a value.
                command.Parameters.AddWithValue("@serial_due_date", serial_due_date ?? (object) DBNull.Value);
                command.Parameters.AddWithValue("@serial_lot", DBNull.Value);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@is_sample", is_sample);
                command.Parameters.AddWithValue("@production_line", production_line ?? (object) DBNull.Value);
                id_product_serial = Convert.ToInt32(command.ExecuteScalar());
            }
            else
            {
                id_product_serial = Convert.ToInt32(dbObject);
                // COALESCE keeps the stored due date when none is supplied, while idt is
                // overwritten with this transaction's id.
                command.CommandText = @"UPDATE product_serial SET serial_due_date = COALESCE(@serial_due_date, serial_due_date), idt = @idt WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@serial_due_date", serial_due_date ?? (object) DBNull.Value);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@id", id_product_serial);
                command.ExecuteNonQuery();
                Serilog.Log.Verbose("GenerateNewLOTStock - Spremenjen datum na product_serial: IDT " + idt);
            }

            // The lot's existing row at the source is zeroed, since its amount was counted against
            // the request above. Without one, a zero-amount row is inserted so this lot has a
            // stock row at that location.
            if (exsistingStockTransfer != -1)
            {
                command.CommandText = @"UPDATE stock set amount = @zero WHERE id = @existingStockId";

                command.Parameters.AddWithValue("@zero", 0);
                command.Parameters.AddWithValue("@existingStockId", exsistingStockTransfer);

                command.ExecuteNonQuery();
            }
            else
            {
                command.CommandText = @"INSERT INTO stock(id_product, id_location, id_product_serial, amount, insert_datetime, idt)
                                    VALUES (@id_product, @id_location, @id_product_serial, @amount, @insert_datetime, @idt)";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_product", id_product);
                command.Parameters.AddWithValue("@id_location", id_location_from);
                command.Parameters.AddWithValue("@id_product_serial", id_product_serial);
                command.Parameters.AddWithValue("@amount", 0);
                command.Parameters.AddWithValue("@insert_datetime", DateTime.Now);
                command.Parameters.AddWithValue("@idt", idt);

                command.ExecuteNonQuery();
            }


            // The id is read back by product, location and lot, which finds either the zeroed row
            // or the newly inserted one. ExecuteScalar takes the first match.
            command.CommandText = @"SELECT id FROM stock 
                                    WHERE 
                                    id_product = @id_product
                                    AND id_location = @id_location
                                    AND id_product_serial = @id_product_serial";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@id_location", id_location_from);
            command.Parameters.AddWithValue("@id_product_serial", id_product_serial);

            // This stock id is what the callers store as stockFrom.
            return Convert.ToInt32(command.ExecuteScalar());
        }
    }
}
