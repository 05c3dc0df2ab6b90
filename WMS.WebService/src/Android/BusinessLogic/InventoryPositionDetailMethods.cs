/*
 * Serves inventory-count requests from handheld clients. Each static method opens its own SQL
 * connection from the given connection string and creates one empty SqlCommand. It then hands that
 * command to a DbCommInventory or MasterData routine, which supplies the SQL text. Deleting
 * details and inserting or updating a counted position run inside a single transaction. Both fetch
 * an activity stamp id from CommonFunctions.GetTransactionId first and pass it into the write.
 * Nothing is shared between calls, and the using blocks dispose every connection when a method
 * returns or throws.
 */
using WMS.WebService.Android.DatabaseClasses;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Response;
using WMS.WebService.SupportClasses;
using WMS.Domain.Android.Request;
using WMS.Domain.Exceptions;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Android.BusinessLogic
{
    public class InventoryPositionDetailMethods
    {
        /// <summary>
        /// Deletes the requested detail rows in one transaction. The activity stamp is taken on the
        /// same transactional command, so if the delete throws, the transaction is disposed
        /// uncommitted. Whatever GetTransactionId and the delete wrote is then rolled back
        /// together.
        /// </summary>
        internal static ResponseInventoryPositionDetail DeleteInventoryDetails(RequestInventoryPositionDetailIds requestPositionDetails, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    // The transaction is attached when the command is built, because SqlClient
                    // refuses to run a command on a connection with a pending transaction unless
                    // the command carries it.
                    using (SqlCommand command = new SqlCommand("", connection, transaction))
                    {
                        long activityStampId = CommonFunctions.GetTransactionId(requestPositionDetails.id_worker, command);
                        DbCommInventory dbCommInventory = new DbCommInventory();
                        ResponseInventoryPositionDetail inventoryPositionDetail = dbCommInventory.deleteInventoryPositionDetails(command, requestPositionDetails, activityStampId);
                        transaction.Commit();
                        return inventoryPositionDetail;
                    }
                }
            }
        }

        /// <summary>
        /// Records a counted amount for a position. The inventory head must have status 101, and
        /// the scanned barcode must not resolve to a location. Either failure throws
        /// BusinessLogicException before anything is written. The activity stamp is built from
        /// requestPosition.id_worker, while the insert and the log receive the separate worker_id
        /// argument.
        /// </summary>
        public static ResponseInventoryPositionDetail InsertOrUpdateInventoryPosition(RequestInventoryPosition requestPosition, int worker_id, string connectionString)
        {
            ResponseInventoryPositionDetail inventoryPositionDetail = new ResponseInventoryPositionDetail();
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", connection, transaction))
                    {
                        DbCommInventory dbCommInventory = new DbCommInventory();
                        if (dbCommInventory.getInventoryHeadStatus(requestPosition.id_inventory_head, command) != 101)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.INVENTORY_DOCUMENT_STATUS_IS_NOT_ACTIVE);
                        }

                        ResponseLocation responseLocation = MasterData.CheckIfBarcodeIsLocation(command, requestPosition.barcode);
                        if (responseLocation != null)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.BARCODE_IS_LOCATION);
                        }
                        long activityStampId = CommonFunctions.GetTransactionId(requestPosition.id_worker, command);
                        inventoryPositionDetail = dbCommInventory.insertOrUpdateInventoryPosition(command, activityStampId, worker_id, requestPosition);

                        // A null result skips both the log and the commit, so disposing the
                        // transaction rolls it back and the caller receives null.
                        if (inventoryPositionDetail != null)
                        {
                            CommonFunctions.inventoryPositionLog(inventoryPositionDetail, requestPosition, worker_id, command);

                            // When the insert returns id -2, the response is rewritten to report
                            // the parent position as deleted, with a sum of 0 and one affected
                            // row. The log call above has already received the result before these
                            // fields are overwritten.
                            if (inventoryPositionDetail.id == -2)
                            {
                                inventoryPositionDetail.parentPositionDeleted = true;
                                inventoryPositionDetail.positionSumAmount = 0;
                                inventoryPositionDetail.affectedRows = 1;
                            }
                            transaction.Commit();
                        }
                    }
                }
            }
            return inventoryPositionDetail;
        }

        /// <summary>
        /// Read-only lookup of the detail rows for one position. location_id may be null and is
        /// passed through unchanged to the query layer.
        /// </summary>
        public static ResponseInventoryPositionDetailList GetInventoryPositionDetailList(int inventory_position_id, int? location_id, int id_worker, string connectionString)
        {
            List<ResponseInventoryPositionDetail> positionDetailsActiveInCurrrentDocument = new List<ResponseInventoryPositionDetail>();
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();
                    DbCommInventory dbCommInventory = new DbCommInventory();
                    return dbCommInventory.getInventoryPositionDetails(command, inventory_position_id, location_id, id_worker);
                }
            }
        }

        /// <summary>
        /// Returns the position id for a product on an inventory document. When the product is not
        /// yet on the document, its positions are created first. No transaction is attached, so the
        /// insert takes effect on its own even if the following lookup fails.
        /// </summary>
        internal static int GetInventoryPositionId(int inventory_head_id, int product_id, int location_id, int id_worker, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();
                    DbCommInventory dbCommInventory = new DbCommInventory();
                    bool success = true;
                    long activityStampId = CommonFunctions.GetTransactionId(id_worker, command);
                    if (!dbCommInventory.checkIfProductOnInventoryDocument(inventory_head_id, product_id, command))
                    {
                        success = dbCommInventory.insertInventoryDocumentPositionsForProduct(inventory_head_id, product_id, activityStampId, command);
                    }

                    if (success)
                    {
                        return dbCommInventory.getInventoryPosition(command, inventory_head_id, product_id, location_id);
                    }
                    else
                    {
                        // A false result from the insert ends the call with a plain Exception
                        // rather than a BusinessLogicException.
                        throw new System.Exception("Failed to insert positions for product");
                    }
                }
            }
        }

        /// <summary>
        /// Steps from the current position by move_by within head_id and loads the position it
        /// lands on. When the query layer finds no position in that direction it returns null. In
        /// that case the caller gets a placeholder whose id is -1 instead of null.
        /// </summary>
        public static ResponseInventoryPosition GetNavigatedInventoryPosition(int head_id, int inventory_position_id, int move_by, int worker_id, string connectionString)
        {
            using( SqlConnection connection = new SqlConnection( connectionString ) )
            {
                using( SqlCommand command = new SqlCommand( "", connection ) )
                {
                    connection.Open();

                    DbCommInventory dbCommInventory = new DbCommInventory();
                    int? inventory_position_id_navigatedPosition = dbCommInventory.getNavigatedInventoryPositionId( command, head_id, inventory_position_id, move_by );

                    if( inventory_position_id_navigatedPosition != null )
                    {
                        ResponseInventoryPosition position = dbCommInventory.getInventoryPosition( command, inventory_position_id_navigatedPosition, head_id, worker_id );

                        if( position.product_id_status == 702 )//702 ID produkta koji je neaktivan
                        {
                            // The product code is carried as the message of the inner exception.
                            throw new BusinessLogicException( EnumErrorMsg.PRODUCT_INACTIVE, new System.Exception( position.product_code ) );
                        }

                        return position;
                    }
                    else
                    {
                        ResponseInventoryPosition responseInventoryPositionEmpty = new ResponseInventoryPosition()
                        {
                            id = -1
                        };
                        return responseInventoryPositionEmpty;
                    }
                }
            }
        }

        /// <summary>
        /// Pass-through that reads the statistics for head_id on a fresh connection without a
        /// transaction.
        /// </summary>
        internal static ResponseInventoryStatistics GetInventoryStatistics(int head_id, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    DbCommInventory dbCommInventory = new DbCommInventory();
                    var positions = dbCommInventory.getInventoryStatistics(command, head_id);

                    return positions;
                }
            }
        }

        /// <summary>
        /// number_of_records, worker_id and myHistoryOnly are passed unchanged to the query layer,
        /// which applies them to select the recent entries.
        /// </summary>
        public static List<ResponseInventoryRecentDetail> GetInventoryRecentDetails(int head_id, int number_of_records, int worker_id, bool myHistoryOnly, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    DbCommInventory dbCommInventory = new DbCommInventory();
                    var recordsList = dbCommInventory.getInventoryRecentDetailsPosition(command, head_id, number_of_records, worker_id, myHistoryOnly);

                    return recordsList;
                }
            }
        }

        /// <summary>
        /// Sets the amount-accepted flag for a product on a document without a transaction and
        /// returns the query layer's bool result unchanged.
        /// </summary>
        internal static bool UpdateAmountAcceptedFlagStatus(int inventory_head_id, int product_id, bool is_amount_accepted, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    DbCommInventory dbCommInventory = new DbCommInventory();
                    return dbCommInventory.updateAmountAcceptedFlagStatus(command, inventory_head_id, product_id, is_amount_accepted);
                }
            }
        }
    }
}
