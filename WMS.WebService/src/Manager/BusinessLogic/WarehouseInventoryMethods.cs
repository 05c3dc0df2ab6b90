/*
 * Exposes inventory, stock and linked-document operations as static calls that each open their own
 * SqlConnection from the given connection string. Each call wraps that connection in a SqlCommand
 * with empty text and hands the command to a DbCommWarehouseInventory or DbCommStock object, which
 * runs the SQL. Only InsertInventoryHead and StartNextInventoryCycle open a transaction and decide
 * whether to commit or roll back from the data layer's result. The other methods run without one,
 * so each statement commits on its own. Connections and commands are disposed by using blocks on
 * every return path.
 */
using System;
using System.Collections.Generic;
using System.Web;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Request;
using WMS.WebService.Manager.DatabaseClasses;
//using WMS.WebService.Manager.Models;
using Serilog;
using WMS.Domain;
using System.Data.SqlClient;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    /// <summary>
    /// The class holds no fields, and every member is static. A new data-access object is created
    /// inside each call, so calls share nothing but the database.
    /// </summary>
    public class WarehouseInventoryMethods
    {
        /// <summary>
        /// An id of -1 means the latest inventory document, which is looked up before it is loaded.
        /// </summary>
        public static InventoryHead GetInventoryHead(int inventoryHeadId, int workerId,  string connectionString)
        {
            InventoryHead inventoryHead = null;

            // The connection is created per call and disposed when the using block ends, including
            // when the lookup or the read throws.
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    // Opening after the command is built is fine, because the command only needs
                    // an open connection when it executes.
                    SQLconnection.Open();

                    // Only -1 triggers the lookup, and that -1 is also passed to
                    // GetLastInventoryId. Whatever it returns becomes the id for the head read,
                    // which runs on the same command and connection.
                    if (inventoryHeadId == -1)
                        inventoryHeadId = new DbCommWarehouseInventory().GetLastInventoryId(command, inventoryHeadId);

                    inventoryHead = new DbCommWarehouseInventory().GetInventoryHead(command, workerId, inventoryHeadId, true);
                }
            }

            // Nothing is caught here, so a database error reaches the caller instead of producing
            // a null result.
            return inventoryHead;
        }
        /// <summary>
        /// The nullable ids are forwarded unchanged to getStockOverview, and what a null filter
        /// means is decided there.
        /// </summary>
        public static ResponseStockOverviewList GetStockOverview(int? warehouse_id, int? location_id, int? product_id, int? customer_id, string connectionString)
        {
            
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                SQLconnection.Open();
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                   // Returning from inside both using blocks still disposes the command and then
                   // the connection once the result has been produced.
                   return new DbCommStock().getStockOverview(command, warehouse_id, location_id, product_id, customer_id);
                }
            }
        }
        /// <summary>
        /// The arguments are forwarded as workerId then wmsHeadNumber, the reverse of this method's
        /// own parameter order, to match the data layer's signature.
        /// </summary>
        public static bool UpdateErpHeadNumber(string wmsHeadNumber, int workerId, string connectionString)
        {
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    SQLconnection.Open();

                    return new DbCommWarehouseInventory().UpdateErpHeadNumber(command, workerId, wmsHeadNumber);
                }
            }
        }

        /// <summary>
        /// Both filters stay strings and are forwarded without any conversion here.
        /// </summary>
        internal static List<InventoryHead> GetInventoryHeadListForWarehouseOrderByStatus(string id_status, string wms_head_number, string connectionString)
        {
            List<InventoryHead> retList = null;
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    SQLconnection.Open();

                    retList = new DbCommWarehouseInventory().GetInventoryHeadListForWarehouseOrderByStatus(command, id_status, wms_head_number);
                }
            }

            return retList;
        }

        /// <summary>
        /// The head id is forwarded as a string, and no parsing happens at this level.
        /// </summary>
        internal static List<DocumentHead> GetLinkedDocuments(string inventory_head_id, string connectionString)
        {
            List<DocumentHead> retList = null;
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    SQLconnection.Open();

                    retList = new DbCommWarehouseInventory().GetLinkedDocuments(command, inventory_head_id);
                }
            }

            return retList;
        }

        /// <summary>
        /// This method takes the same request type as LinkDocumentsToInventoryDocument, so one
        /// payload shape describes both linking and unlinking.
        /// </summary>
        internal static bool RemoveLinkedDocument(RequestLinkDocumentsToInventoryDocument link, string connectionString)
        { 
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    SQLconnection.Open();

                    return new DbCommWarehouseInventory().RemoveLinkedDocument(command, link);
                }
            }            
        }

        /// <summary>
        /// No transaction is opened, so any statements the data layer issues run in autocommit mode
        /// and each one persists independently.
        /// </summary>
        internal static bool LinkDocumentsToInventoryDocument(RequestLinkDocumentsToInventoryDocument link, string connectionString)
        {
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    SQLconnection.Open();
                    return new DbCommWarehouseInventory().LinkDocumentsToInventoryDocument(command, link);
                }
            }
        }


        /// <summary>
        /// The location id and search text are forwarded unchanged. retList stays null only if the
        /// data layer returns null.
        /// </summary>
        internal static List<InventoryHead> GetInventoryHeadListForWarehouse(string id_location, string search_text, string connectionString)
        {
            List<InventoryHead> retList = null;
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    SQLconnection.Open();

                    retList = new DbCommWarehouseInventory().GetInventoryHeadListForWarehouse(command, id_location, search_text);
                }
            }

            return retList;
        }
      
        /// <summary>
        /// Every argument except action is forwarded as a string, in the same order as it arrives.
        /// </summary>
        internal static List<SearchInventoryHead> GetInventoryHeadList(string id_inventory_head, string rowCount, string searchText,string action, string idLocation, string connectionString)
        {
            List<SearchInventoryHead> retList = null;
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    SQLconnection.Open();

                    // action must be an integer string, otherwise int.Parse throws before any
                    // query runs.
                    retList = new DbCommWarehouseInventory().GetInventoryHeadList(command, id_inventory_head, rowCount, searchText, int.Parse(action), idLocation);
                }
            }

            return retList;
        }

        /// <summary>
        /// Inserts the document inside a transaction. The returned head is read only after the
        /// commit, so it reflects committed data. Null is returned when the insert reports -1 and
        /// everything is rolled back.
        /// </summary>
        public static InventoryHead InsertInventoryHead(RequestInsertInventoryHead insertInventoryHead, string connectionString)
        {
            InventoryHead inventoryHead = null;

            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                SQLconnection.Open();
                // If an exception leaves the transaction neither committed nor rolled back,
                // disposing it at the end of this using block rolls it back.
                using (SqlTransaction SQLtransaction = SQLconnection.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", SQLconnection, SQLtransaction))
                    {
                        // A failed insert is signalled by the return value -1 rather than by an
                        // exception, and that value picks the branch below.
                        int newInventoryHeadId = new DbCommWarehouseInventory().InsertInventoryHead(command, insertInventoryHead);
                        if (newInventoryHeadId != -1)
                        {
                            // command.Transaction refers to the same SqlTransaction as
                            // SQLtransaction, so this commits the insert.
                            command.Transaction.Commit();
                            // The worker id taken from the request is passed as the worker for the
                            // read, together with the new id returned by the insert.
                            inventoryHead = new DbCommWarehouseInventory().GetInventoryHead(command, insertInventoryHead.Id_worker, newInventoryHeadId, true);
                        }
                        else
                        {
                            // After the rollback, inventoryHead stays null, and that null is what
                            // the caller receives.
                            command.Transaction.Rollback();
                        }
                    }
                }
            }

            return inventoryHead;
        }


        /// <summary>
        /// The merge runs without a transaction at this level, and the data layer's boolean result
        /// is returned as is.
        /// </summary>
        internal static bool MergeMultipleInventoryHeads(RequestMergeInventoryHead mergeInventoryHead, int workerId, string connectionString)
        {
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    SQLconnection.Open();

                    return new DbCommWarehouseInventory().MergeMultipleInventoryHeads(command, mergeInventoryHead, workerId); 
                }
            }
        }

        /// <summary>
        /// This method uses the same request type as the merge, so one payload names the heads to
        /// merge or to separate.
        /// </summary>
        internal static bool UnmergeMultipleInventoryHeads(RequestMergeInventoryHead unmergeInventoryHead, int workerId, string connectionString)
        {
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    SQLconnection.Open();

                    return new DbCommWarehouseInventory().UnmergeMultipleInventoryHeads(command, unmergeInventoryHead, workerId);
                }
            }
        }

        /// <summary>
        /// Moves a document to the next counting cycle. The cycle update and the first-cycle amount
        /// update run in one transaction, so either both persist or neither does. Null is returned
        /// on any failure.
        /// </summary>
        public static InventoryHead StartNextInventoryCycle(string inventoryHeadId, int id_worker, string connectionString)
        {
            InventoryHead inventoryHead = null;

            int DN_ID = -1;
            // An unparsable id leaves 0 rather than -1 because TryParse resets the out value, so
            // the -1 guard only catches a literal "-1".
            int.TryParse(inventoryHeadId, out DN_ID);

            try
            {
                // Only a literal "-1" skips all work, returning null without writing any log
                // entry.
                if (DN_ID != -1)
                {
                    using (SqlConnection SQLconnection = new SqlConnection(connectionString))
                    {
                        SQLconnection.Open();
                        using (SqlTransaction SQLtransaction = SQLconnection.BeginTransaction())
                        {
                            using (SqlCommand command = new SqlCommand("", SQLconnection, SQLtransaction))
                            {
                                // The transaction id is obtained on the transactional command, so
                                // it is rolled back together with the updates.
                                long idTransaction = CommonFunctions.GetTransactionId(id_worker, command);

                                // A false result is treated as failure: the transaction is rolled
                                // back and the failure is logged in the else branch.
                                if (new DbCommWarehouseInventory().UpdateInventoryCycle(command, DN_ID, 2, idTransaction))
                                {
                                    // This log entry is written inside the open transaction, so a
                                    // later rollback also discards it.
                                    CommonFunctions.InventoryHeadLog(null, command, DN_ID, (int)enInventoryLogAction.StartNextCycle, id_worker, "StartNextInventoryCycle -> UpdateInventoryCycle - uspešen");
                                    // Both updates must report success before the commit is
                                    // reached. A false result from either one rolls back both
                                    // updates and the first log entry.
                                    if (new DbCommWarehouseInventory().UpdateInventoryFirstCycleAmount(command, DN_ID))
                                    {
                                        SQLtransaction.Commit();
                                        // After the commit the command still points at the
                                        // completed transaction. The later log and read depend on
                                        // that continuing to work, and if they throw, the catch
                                        // reports an error for a cycle that was already committed.
                                        CommonFunctions.InventoryHeadLog(null, command, DN_ID, (int)enInventoryLogAction.StartNextCycle, id_worker, "StartNextInventoryCycle -> UpdateInventoryFirstCycleAmount - uspešen", 12);
                                        inventoryHead = new DbCommWarehouseInventory().GetInventoryHead(command, id_worker, DN_ID, true);
                                    }
                                    else
                                    {
                                        SQLtransaction.Rollback();
                                        // This entry is written after the rollback on the same
                                        // command. It passes the trailing argument 13, the same
                                        // one the catch block uses, whereas the success entry
                                        // passes 12.
                                        CommonFunctions.InventoryHeadLog(null, command, DN_ID, (int)enInventoryLogAction.StartNextCycle, id_worker, "StartNextInventoryCycle -> UpdateInventoryFirstCycleAmount - neuspešen", 13);
                                    }
                                }
                                else
                                {
                                    SQLtransaction.Rollback();
                                    // Like the first success entry, this log call passes no
                                    // trailing argument.
                                    CommonFunctions.InventoryHeadLog(null, command, DN_ID, (int)enInventoryLogAction.StartNextCycle, id_worker, "StartNextInventoryCycle -> UpdateInventoryCycle - neuspešen");
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // The command may be unusable here, so the connection string is passed instead,
                // letting the log open its own connection.
                CommonFunctions.InventoryHeadLog(connectionString, null, DN_ID, (int)enInventoryLogAction.StartNextCycle, id_worker, "StartNextInventoryCycle -> napaka: " + e.Message, 13);
            }

            // Null is returned when the id was -1, when either update failed, or when an exception
            // was caught, and the caller cannot tell these cases apart.
            return inventoryHead;
        }

        /// <summary>
        /// Unlike StartNextInventoryCycle, this method catches nothing, so a database error
        /// propagates to the caller.
        /// </summary>
        public static bool UpdateInventoryHead (InventoryHead invHead, int id_worker, string connectionString)
        {
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                SQLconnection.Open();

                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    // With no transaction, the transaction id and the head update are separate,
                    // independent writes.
                    long idTransaction = CommonFunctions.GetTransactionId(id_worker, command);
                    // The data layer's boolean result is returned unchanged. The transaction id
                    // has already been written, whatever the result of the update.
                    return new DbCommWarehouseInventory().UpdateInventoryHead(command, idTransaction, invHead, id_worker);
                }
            }
        }

        /// <summary>
        /// Every filter, including the two dates and rowCount, stays a string and is forwarded
        /// unparsed in the order it was received.
        /// </summary>
        public static List<ResponseInventoryLog> GetInventoryLog(string fromDt, string toDt, string search, string rowCount, string evenType, string wmsNumber, string connectionString)
        {
            using (SqlConnection SQLconnection = new SqlConnection(connectionString))
            {
                SQLconnection.Open();

                using (SqlCommand command = new SqlCommand("", SQLconnection))
                {
                    return new DbCommWarehouseInventory().GetInventoryLog(command, fromDt, toDt, search, rowCount, evenType, wmsNumber);
                }
            }
        }
    }
}
