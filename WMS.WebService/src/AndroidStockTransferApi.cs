/*
 * Serves stock-transfer actions for an Android client: filling transfer data for a location,
 * reading and clearing it, inserting or deleting entries, and executing the move. Entries are kept
 * per worker in the stock_transfer table, which ExecuteMove empties for that worker when a move
 * fails for any reason other than one location-lot error. After a successful move that is not
 * blocked, the worker's transfer data read before the move is handed to ExportStockTransfer. The
 * other methods follow the authenticate, convert, delegate, log-and-rethrow pattern.
 */
using System;
using System.Data.SqlClient;
using WMS.Domain;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Interfaces;
using WMS.WebService.Komunikator;
using WMS.WebService.SupportClasses;

namespace WMS.WebService
{
    public class AndroidStockTransferApi : IAndroidStockTransferApi
    {
        #region Variables
        /// <summary>
        /// Shared header; its connectionString also serves the cleanup delete in ExecuteMove, and
        /// its user_id identifies the user in FillStockTransferLocationData.
        /// </summary>
        public AuthHeaderDomain header = new();
        public bool ShowAllMessages = true;
        #endregion

        #region Methods
        public ResponseBoolean ExecuteMove(RequestStockTransferMoveData move_data)
        {
            try
            {
                new AuthHeader(header);
                // Read before the move runs and passed to the export afterwards, so the export
                // works from the result of this earlier read rather than re-reading the worker's
                // rows after ExecuteMove.
                ResponseStockTransferList stockTransferData=StockTransferMethods.GetStockTransferDataForWorker(move_data.id_worker, header.connectionString);
                ResponseBoolean result = StockTransferMethods.ExecuteMove(move_data, header.connectionString);
                // A null result or a boolVal of false skips the export; a block_export of 1 also
                // skips it, while any other value, such as 0, lets it run. An exception thrown by
                // the export itself goes to the catch below like any other failure.
                if (result?.boolVal == true && move_data.block_export != 1)
                {
                    ExportStockTransfer exportStockTransfer=new ExportStockTransfer();
                    exportStockTransfer.exportStockTransfer(header.connectionString,move_data.id_worker, stockTransferData, move_data.id_location_to);
                }
                return result;
            }
            catch (Exception ex)
            {
                // When the message matches this location-lot error, the worker's stock_transfer
                // rows are kept and the exception is only logged and rethrown.
                if (ex.Message?.Equals(EnumErrorMsg.LOCATION_SETTING_PREVENTS_DIFFERENT_LOTS_FOR_PRODUCT) == true)
                {
                    CommonFunctions.LogException(ex, "ExecuteMove", header, ShowAllMessages);
                    throw ex;
                }
                else
                {
                    // Any other failure removes every stock_transfer row for the worker on a new
                    // connection before logging, so the worker's pending entries do not survive a
                    // failed move.
                    using (SqlConnection connection = new SqlConnection(header.connectionString))
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            connection.Open();
                            command.CommandText = "DELETE FROM stock_transfer WHERE id_worker = @id_worker";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_worker", move_data.id_worker);
                            command.ExecuteNonQuery();
                        }
                    }
                    CommonFunctions.LogException(ex, "ExecuteMove", header, ShowAllMessages);
                    throw ex;
                }
                
            }
        }

        public ResponseBoolean FillStockTransferLocationData(string locationId)
        {
            try
            {
                new AuthHeader(header);
                // The user id comes from header.user_id, not from the request arguments, so it
                // reflects whatever the header holds after AuthHeader runs.
                return StockTransferMethods.FillStockTransferLocationData(Convert.ToInt32(locationId), header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "FillStockTransferLocationData", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseStockTransferList GetStockTransferData(string id_worker, string id_product)
        {
            try
            {
                new AuthHeader(header);
                // Clearing runs before the read, so the returned list reflects the worker's data
                // after the clear; a null id_product converts to 0.
                StockTransferMethods.ClearStockTransferBufferForUser(Convert.ToInt32(id_worker), Convert.ToInt32(id_product), header.connectionString);
                return StockTransferMethods.GetStockTransferDataForWorker(Convert.ToInt32(id_worker), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetStockTransferData", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseStockTransfer CreateNewStockTransfer(RequestStockTransfer position)
        {
            try
            {
                new AuthHeader(header);
                return StockMethods.InsertOrUpdateStockTransfer(position, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "CreateNewStockTransfer", header, ShowAllMessages);
                throw ex;
            }
        }
        public ResponseBoolean CreateNewBatchStockTransfer(RequestStockTransferList responseStockTransferList)
        {
            try
            {
                new AuthHeader(header);
                // Takes the whole request list in one call, where CreateNewStockTransfer takes one
                // entry per request.
                return StockMethods.BatchInsertOrUpdateStockTransfer(responseStockTransferList, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "CreateNewStockTransfer", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseStockTransferDeleteResult DeleteSelectedStockTransfer(RequestStockTransferIds detail_id_list)
        {
            try
            {
                new AuthHeader(header);
                return StockMethods.DeleteSelectedStockTransfer(detail_id_list, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "DeleteSelectedStockTransfer", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseBoolean PurgeStockTransferDataForWorker(string id_worker)
        {
            try
            {
                new AuthHeader(header);
                return StockTransferMethods.PurgeStockTransferDataForWorker(Convert.ToInt32(id_worker), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "PurgeStockTransferDataForWorker", header, ShowAllMessages);
                throw ex;
            }
        }
        #endregion
    }
}
