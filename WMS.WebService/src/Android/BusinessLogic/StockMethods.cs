/*
 * Handles stock requests from the Android client: each method opens its own connection, builds one
 * SqlCommand and passes it to DbCommStock or shared helpers that run the SQL. Write operations run
 * in a transaction that is committed only after every check passes; any exception leaves it
 * uncommitted, and disposal rolls it back. Some read paths also open a transaction but never
 * commit it, so it is rolled back on disposal. Some lookups take string arguments from the client
 * and parse them into nullable values before querying.
 */
using System;
using System.Collections.Generic;
using WMS.Domain.Exceptions;
using System.Data.SqlClient;
using WMS.WebService.SupportClasses;
using WMS.Domain.Android;
using WMS.Domain.Android.Response;
using WMS.Domain.Android.Request;
using WMS.WebService.Android.DatabaseClasses;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Android.BusinessLogic
{
    public class StockMethods
    {
        /// <summary>
        /// Looks up one stock record by product, location and serial. A scanned code that resolves
        /// to a location is rejected before any stock lookup. When no stock exists for a given
        /// serial, the method returns a response with id -1, zero amount and create_new_stock true
        /// instead of an error; with no serial it throws.
        /// </summary>
        internal static ResponseStock getStockData(int product_id, int location_id, string serial, int? optional_document_head_id, String connectionString)
        {
            ResponseStock result = new ResponseStock();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction sqlTran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, sqlTran))
                    {
                        var barcode_location = WMS.WebService.Android.DatabaseClasses.MasterData.CheckIfBarcodeIsLocation(command, serial);
                        if (barcode_location != null)
                            throw new WMS.Domain.Exceptions.BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_PRODUCT_BUT_IT_IS_LOCATION);

                        DbCommStock dbCommStock = new DbCommStock();

                        var stockData = dbCommStock.getStockData(command, product_id, location_id, serial, null, false);

                        var production_type = CommonFunctions.GetProductType(product_id, command);

                        // Fixed to true, so a missing stock record with a serial always takes the
                        // branch that returns id -1.
                        bool create_new_stock = true;

                        if (stockData.Id == null)
                        {
                            if (serial != null)
                            {
                                if (create_new_stock)
                                {
                                    result.id = -1;
                                    result.detail_amount = 0;
                                    result.dt_serial_due_date = null;
                                    result.serial_lot = null;
                                    result.create_new_stock = create_new_stock;

                                    return result;
                                }
                                else
                                {
                                    throw new WMS.Domain.Exceptions.BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_SERIAL);
                                }
                            }
                            else
                            {
                                throw new WMS.Domain.Exceptions.BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT);
                            }
                        }

                        // From here stockData.Id has a value; the serial details, due date and lot
                        // are each read by stock id and merged into one response.
                        var serialInformation = new WMS.WebService.Manager.DatabaseClasses.DbCommProduct().GetProductSerialInformationFromStock(stockData.Id.Value, command);
                        DateTime? dtSerialDueDate = dbCommStock.getStockDueDate(command, stockData.Id.Value);
                        string serial_lot = dbCommStock.getStockSerialLot(command, stockData.Id.Value);

                        result.id = stockData.Id.Value;
                        result.detail_amount = stockData.Amount;
                        result.dt_serial_due_date = dtSerialDueDate;
                        result.dt_serial_insert_date = serialInformation.SerialInsertDate;
                        result.serial_lot = serial_lot;
                        result.create_new_stock = create_new_stock;

                        result.description = serialInformation.Description;
                        result.note = serialInformation.Note;
                        result.quarantine = serialInformation.Quarantine;
                        result.cleanliness = serialInformation.Cleanliness;
                        result.manufacture_date = serialInformation.ManufactureDate;
                        // The due date is written to both dt_serial_due_date and
                        // serial_due_date_dt, so clients reading either field get the same value.
                        result.serial_due_date_dt = dtSerialDueDate;

                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Lists every serial of a product at a location through DbCommStock; the transaction is
        /// never committed and is rolled back when disposed.
        /// </summary>
        internal static List<ResponseStockAllSerials> getStockDataAllSerials(int product_id, int location_id, int? optional_document_head_id, String connectionString)
        {
            List<ResponseStockAllSerials> result = new List<ResponseStockAllSerials>();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction sqlTran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, sqlTran))
                    {
                        DbCommStock dbCommStock = new DbCommStock();

                        return dbCommStock.getStockDataAllSerials(command, product_id, location_id, false);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts or updates one stock transfer under a transaction id obtained for the worker. A
        /// null result and an id of -1 both raise the serial-already-exists error, which skips
        /// Commit, so disposal rolls back whatever DbCommStock wrote.
        /// </summary>
        internal static ResponseStockTransfer InsertOrUpdateStockTransfer(RequestStockTransfer requestStockTransfer, String connectionString)
        {

            ResponseStockTransfer result = new ResponseStockTransfer();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction sqlTran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, sqlTran))
                    {
                        // Rejects a serial that is really a location barcode before anything is
                        // written.
                        var barcode_location = WMS.WebService.Android.DatabaseClasses.MasterData.CheckIfBarcodeIsLocation(command, requestStockTransfer.serial);
                        if (barcode_location != null)
                            throw new WMS.Domain.Exceptions.BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_PRODUCT_BUT_IT_IS_LOCATION);

                        long transaction_id = CommonFunctions.GetTransactionId(requestStockTransfer.id_worker, command);

                        DbCommStock dbCommStock = new DbCommStock();
                        result = dbCommStock.insertOrUpdateStockTransfer(command, transaction_id, requestStockTransfer);

                        if (result != null)
                        {
                            if (result.id == -1)
                            {
                                throw new WMS.Domain.Exceptions.BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                            }
                            // Reached only when DbCommStock returned a result with an id other
                            // than -1.
                            sqlTran.Commit();
                        }
                        else
                        {
                            throw new WMS.Domain.Exceptions.BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Applies a list of transfers as one unit: all items share one transaction id, and the
        /// first failing item throws, rolling back every item already written. This path makes no
        /// location-barcode check on the serials. An empty list writes and commits nothing, and
        /// boolVal is never set to true.
        /// </summary>
        internal static ResponseBoolean BatchInsertOrUpdateStockTransfer(RequestStockTransferList requestStockTransferList, String connectionString)
        {
            ResponseBoolean result = new ResponseBoolean();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction sqlTran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, sqlTran))
                    {
                        long transaction_id = -1;
                        if (requestStockTransferList.requestStockTransferList.Count > 0)
                        {
                            // The first item's worker decides the transaction id for the whole
                            // batch, whatever workers the later items name.
                            transaction_id = CommonFunctions.GetTransactionId(requestStockTransferList.requestStockTransferList[0].id_worker, command);
                            DbCommStock dbCommStock = new DbCommStock();

                            foreach (RequestStockTransfer requestStockTransfer in requestStockTransferList.requestStockTransferList)
                            {
                                ResponseStockTransfer transferResult = new ResponseStockTransfer();
                                transferResult = dbCommStock.insertOrUpdateStockTransfer(command, transaction_id, requestStockTransfer);

                                if (transferResult != null)
                                {
                                    if (transferResult.id == -1)
                                    {
                                        throw new WMS.Domain.Exceptions.BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                                    }
                                }
                                else
                                {
                                    throw new WMS.Domain.Exceptions.BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                                }
                            }
                            // Reached only when every item succeeded; boolVal true tells the
                            // client the whole batch was stored.
                            sqlTran.Commit();
                            result.boolVal = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the client's string arguments into nullable values: text that does not parse
        /// becomes null, so warehouse_id "12" gives 12 while "" or null gives null. show_error
        /// accepts only "true" or "false", in any letter case, so "1" becomes null. The filters
        /// then go unchanged to DbCommStock.
        /// </summary>
        internal static ResponseStockForProductList GetStockForProduct(string warehouse_id, string location_id, string product_id, string content, string show_error, String connectionString)
        {
            ResponseStock result = new ResponseStock();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    int warehouse_id_out;
                    int? warehouse_id_in = int.TryParse(warehouse_id, out warehouse_id_out) ? (int?)warehouse_id_out : null;

                    int location_id_out;
                    int? location_id_in = int.TryParse(location_id, out location_id_out) ? (int?)location_id_out : null;

                    bool bool_out_1 = false;
                    bool? show_error_bool = bool.TryParse(show_error, out bool_out_1) ? (bool?)bool_out_1 : null; ;

                    DbCommStock dbCommStock = new DbCommStock();
                    return dbCommStock.GetStockForProduct(command, warehouse_id_in, location_id_in, product_id, content, show_error_bool);
                }
            }
        }

        /// <summary>
        /// Parses the arguments the same way as GetStockForProduct but calls the scan-helper
        /// variant of the stock query.
        /// </summary>
        internal static ResponseStockForProductList GetStockForProductScanHelper(string warehouse_id, string location_id, string product_id, string content, string show_error, String connectionString)
        {
            ResponseStock result = new ResponseStock();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    int warehouse_id_out;
                    int? warehouse_id_in = int.TryParse(warehouse_id, out warehouse_id_out) ? (int?)warehouse_id_out : null;

                    int location_id_out;
                    int? location_id_in = int.TryParse(location_id, out location_id_out) ? (int?)location_id_out : null;

                    bool bool_out_1 = false;
                    bool? show_error_bool = bool.TryParse(show_error, out bool_out_1) ? (bool?)bool_out_1 : null; ;

                    DbCommStock dbCommStock = new DbCommStock();
                    return dbCommStock.GetStockForProductScanHelper(command, warehouse_id_in, location_id_in, product_id, content, show_error_bool);
                }
            }
        }

        /// <summary>
        /// Passes paging and filter values straight through, leaving null filters for DbCommStock
        /// to interpret; this read uses no transaction.
        /// </summary>
        internal static ResponseStockOverviewList GetStockOverview(int offset, int limit, int? warehouse_id, string location_barcode, int? product_id, int? customer_id, int? document_type_id, int? sscc_id, int? product_serial_id, String connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    return new DbCommStock().getStockOverview(command, offset, limit, warehouse_id, location_barcode, product_id, customer_id, document_type_id, sscc_id, product_serial_id);
                }
            }
        }

        /// <summary>
        /// Deletes the selected transfer details in a transaction that is committed right after
        /// DbCommStock returns. An exception from the delete skips Commit, so nothing is removed.
        /// </summary>
        internal static ResponseStockTransferDeleteResult DeleteSelectedStockTransfer(RequestStockTransferIds detail_id_list, String connectionString)
        {
            ResponseStockTransferDeleteResult result = new ResponseStockTransferDeleteResult();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction sqlTran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, sqlTran))
                    {
                        long transaction_id = CommonFunctions.GetTransactionId(detail_id_list.id_worker, command);
                        DbCommStock dbCommStock = new DbCommStock();

                        result = dbCommStock.deleteSelectedStockTransfer(command, detail_id_list);
                        sqlTran.Commit();
                        return result;
                    }
                }
            }
        }
    }
}
