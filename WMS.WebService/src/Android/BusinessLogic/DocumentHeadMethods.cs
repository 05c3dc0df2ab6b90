/*
 * Serves the Android client's document-header requests by passing each call on to DatabaseAccess,
 * MasterData, DbCommPosition, CommonFunctions or AndroidCommonApi and returning what the callee
 * produces. Most methods open their own SqlConnection from the given connection string and create
 * a command bound to it. Read paths run that command with no transaction. Inserting, closing,
 * confirming and deleting a document head begin a transaction on the connection and enlist the
 * command in it, and most of these commit or roll back based on the callee's boolean or id result.
 * Several write paths first fetch a transaction id through CommonFunctions.GetTransactionId on the
 * same command and hand it to the data layer. Asynchronous data-layer calls are waited on with
 * .Result, and GetDocumentType and GetDocumentTypeFromPosition instead run on a command the caller
 * supplies.
 */
using WMS.Domain.Exceptions;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Document;
using WMS.Domain.Enumerators;
//using WMS.Domain.Static;
using WMS.WebService.Android.DatabaseClasses;
//using WMS.WebService.Repositories;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        /// <summary>
        /// refund defaults to false, so existing callers get the non-refund list; a null
        /// document_head_id is passed through unchanged to the data layer.
        /// </summary>
        public static ResponseDocumentHeadList GetDocumentHeads(int worker_id, int document_erp_setting_id, int? document_head_id, string connectionString, bool refund = false)
        {
            // The empty list is only a placeholder, because it is replaced by the data-layer
            // result. If getAllDocumentHead throws, the exception propagates unwrapped and the
            // placeholder is never returned.
            ResponseDocumentHeadList responseDocumentHeads = new ResponseDocumentHeadList();
            // Each call opens and disposes its own connection at the end of the using block, so no
            // connection or command outlives the request.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // The command starts with empty text and no transaction, so whatever the callee
                // executes through it is not grouped by any transaction opened here.
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    // Open comes after the command is built but before the data-layer call,
                    // because the command can only execute on an open connection.
                    conn.Open();
                    // worker_id and document_erp_setting_id scope the list. With the default
                    // refund of false, callers that omit the argument get the same list as before
                    // the flag existed.
                    responseDocumentHeads = DatabaseAccess.getAllDocumentHead(worker_id, document_erp_setting_id, document_head_id, command, refund);
                }
            }

            // The return follows the using blocks, so the connection is already closed when the
            // caller receives the list.
            return responseDocumentHeads;
        }

        /// <summary>
        /// Same open, call and dispose shape as GetDocumentHeads, but it returns the
        /// picking-document list type. A null pickingHeadId is forwarded as is.
        /// </summary>
        public static ResponsePickingDocumentList getOrderDocumentList(int workerId, int idDocumentErpSetting, int? pickingHeadId, string connectionString)
        {
            ResponsePickingDocumentList responsePickingDocumentHeads = new ResponsePickingDocumentList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    // The result of getOrderDocumentList replaces the placeholder list created
                    // above.
                    responsePickingDocumentHeads = DatabaseAccess.getOrderDocumentList(workerId, idDocumentErpSetting, pickingHeadId, command);
                }
            }

            return responsePickingDocumentHeads;
        }

        /// <summary>
        /// Takes no document head id, so the data layer receives only the worker and ERP setting to
        /// select outer production headers.
        /// </summary>
        public static ResponseDocumentHeadList getAllOuterProductionDocumentHeads(int worker_id, int document_erp_setting_id, string connectionString)
        {
            ResponseDocumentHeadList responseDocumentHeads = new ResponseDocumentHeadList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    // No transaction and no exception wrapping here, so a data-layer error reaches
                    // the caller with its original type.
                    responseDocumentHeads = DatabaseAccess.getAllOuterProductionDocumentHeads(worker_id, document_erp_setting_id, command);
                }
            }

            return responseDocumentHeads;
        }

        /// <summary>
        /// Looks up production headers by a single document id, with no worker scoping passed down.
        /// </summary>
        public static ResponseDocumentHeadList GetProductionDocumentHeads(int document_id, string connectionString)
        {
            ResponseDocumentHeadList responseDocumentHeads = new ResponseDocumentHeadList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    responseDocumentHeads = DatabaseAccess.getProductionDocumentHeads(document_id, command);
                }
            }

            return responseDocumentHeads;
        }

        /// <summary>
        /// Returns proof-of-delivery headers for one route plan, and the result variable is
        /// replaced by the data-layer list.
        /// </summary>
        public static ResponseDocumentHeadList GetProofOfDeliveryDocumentHeads(int routePlanId, string connectionString)
        {
            ResponseDocumentHeadList rdhl = new ResponseDocumentHeadList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    // null is passed as the second argument, so the lookup relies on the route
                    // plan id alone.
                    rdhl = DatabaseAccess.getProofOfDeliveryDocumentHeads(routePlanId, null, command);
                }
            }

            // The result is returned after the connection has been disposed.
            return rdhl;
        }

        /// <summary>
        /// filterData is forwarded without a null check, so any validation of the filter happens in
        /// getFilteredDocumentHeads.
        /// </summary>
        public static ResponsePickingDocumentList GetFilteredDocuments(RequestPickingSearchFilter filterData, int workerId, string connectionString)
        {
            ResponsePickingDocumentList responsePickingDocumentHeads = new ResponsePickingDocumentList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    // workerId is passed beside the filter, so the data layer can scope the search
                    // to that worker.
                    responsePickingDocumentHeads = DatabaseAccess.getFilteredDocumentHeads(filterData, workerId, command);
                }
            }

            return responsePickingDocumentHeads;
        }

        /// <summary>
        /// workerId and documentErpSettingId arrive as strings and are forwarded unparsed.
        /// Returning from inside both using blocks still disposes the command and the connection.
        /// </summary>
        public static RequestPickingSearchFilter GetFilterData(string workerId, string documentErpSettingId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    return DatabaseAccess.getFilterData(workerId, documentErpSettingId, command);
                }
            }
        }

        /// <summary>
        /// The saved filter is written through a command with no transaction, so each statement the
        /// callee runs stands on its own unless the callee groups them.
        /// </summary>
        public static bool SaveFilterDataForWorker(RequestPickingSearchFilter filterData, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    return DatabaseAccess.saveFilterDataForWorker(filterData, command);
                }
            }
        }

        /// <summary>
        /// content and workerId are forwarded as received to look up preset titles for proof of
        /// delivery.
        /// </summary>
        public static List<ResponsePODPresetTitle> GetPresetTitleData(string content, int workerId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    return DatabaseAccess.getPresetTitleData(content, workerId, command);
                }
            }
        }

        /// <summary>
        /// userId is accepted but each linked head is closed through AndroidCommonApi using
        /// worker_id and the connection string.
        /// </summary>
        public static ResponseBoolean CloseSimpleProductionDocumentHead(int worker_id, int document_head_id, int userId, string connectionString)
        {
            // This empty list is overwritten on the next statement by the linked-head lookup.
            List<int> linked_document_heads = new List<int>();
            //find all wave head and pick head linked to this simple production document
            linked_document_heads = DatabaseAccess.getAllDocumentsConnectedToSimpleProductionDocument(document_head_id, connectionString, null);

            // The result starts true, so a production document with no linked wave or pick heads
            // returns true without closing anything.
            bool response = true;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // The linked heads were fetched before this connection opened, by a separate call
                // that takes the connection string, so the list is not read inside any of the
                // transactions below.
                conn.Open();
                // Each linked wave or pick head gets its own transaction, so a head closed earlier
                // stays closed even if a later one fails or is rolled back.
                for (int i = 0; i < linked_document_heads.Count; i++)
                {
                    // BeginTransaction is called again on each pass, which works because the
                    // previous transaction has ended, either committed, rolled back or disposed at
                    // the end of the last iteration.
                    using (SqlTransaction sql_transaction = conn.BeginTransaction())
                    {
                        using (SqlCommand command = new SqlCommand("", conn, sql_transaction))
                        {
                            // Both the transaction-id fetch and the close call sit inside this
                            // try, so a status-reject failure in either one is handled the same
                            // way.
                            try
                            {
                                //get transaction id
                                long transactionId = CommonFunctions.GetTransactionId(worker_id, command);
                                // close all for all wave heads and pick heads
                                AndroidCommonApi androidCommonApi = new AndroidCommonApi();
                                // The result is combined on every pass, so the returned value
                                // is false if any linked head fails to close. For
                                // example, heads [10, 11] where 10 fails and 11 succeeds return
                                // false.
                                bool closed = androidCommonApi.CloseDocumentHead(worker_id.ToString(), linked_document_heads[i].ToString(), null, true, null, connectionString).boolVal;
                                response &= closed;
                                // The commit or rollback applies to the work done through this
                                // command, which includes the GetTransactionId call above.
                                if (closed)
                                {
                                    sql_transaction.Commit();
                                }
                                else
                                {
                                    sql_transaction.Rollback();
                                }

                            }
                            catch (Exception e)
                            {
                                // Errors carrying the status-reject marker in the message or inner
                                // exception are swallowed, so the loop carries on with the next
                                // linked head; other errors abort the loop with the method name
                                // prefixed.
                                if (!e.Message.Contains(EnumErrorMsg.SQL_DOCUMENT_HEAD_STATUS_REJECT_CHANGES) && (e.InnerException == null || !e.InnerException.ToString().Contains(EnumErrorMsg.SQL_DOCUMENT_HEAD_STATUS_REJECT_CHANGES)))
                                {
                                    // A swallowed status-reject error never reaches the &= line,
                                    // so a head skipped that way does not turn the overall result
                                    // false. On a rethrow, the current transaction is disposed
                                    // uncommitted and rolls back, and heads later in the list are
                                    // not attempted.
                                    throw new Exception("CloseSimpleProductionDocumentHead: " + e.Message);
                                }
                            }
                        }
                    }
                }
                // Built inside the connection's using block, but it only carries the combined flag
                // computed above.
                ResponseBoolean response_boolval = new ResponseBoolean()
                {
                    boolVal = response
                };
                return response_boolval;
            }
        }

        /// <summary>
        /// pickingHeadId is optional. routePlanDate stays a string, and userId and
        /// addToPickingTable travel with the insert, so the data layer decides how they are stored.
        /// </summary>
        public static ResponseLinkDocumentHeadToRoutePlan LinkDocumentHeadToRoutePlan(int routePlanId, int documentHeadId, int deliveryWorkerId, int createWorkerId, string scannedContent, int? pickingHeadId, string routePlanDate, bool addToPickingTable, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // The connection is opened before the command is built, and both the lookup and
                // the insert below share this one command.
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    try
                    {
                        // The picking head is looked up from the document only when the caller did
                        // not supply one; the lookup may still return null.
                        if (!pickingHeadId.HasValue)
                            pickingHeadId = DatabaseAccess.getPickingHeadFromDocumentHeadId(command, documentHeadId, userId);

                        // Inserting the proof-of-delivery link and, when addToPickingTable is set,
                        // the picking entry both go through this one call without an explicit
                        // transaction.
                        return DatabaseAccess.insertDocumentHeadToProofOfDelivery(command, routePlanId, documentHeadId, deliveryWorkerId, createWorkerId, scannedContent, pickingHeadId, routePlanDate, addToPickingTable, userId);
                    }
                    catch (Exception e)
                    {
                        // Rethrown with the method name prefixed; the original exception type and
                        // stack are not kept.
                        throw new Exception("LinkDocumentHeadToRoutePlan: " + e.Message);
                    }
                }
            }
        }

        public static ResponseBoolean DeleteDocumentHeadProofOfDelivery(int routePlanId, int documentHeadId, int userId, string connectionString)
        {
            // The initial true is never returned as is, because the call either assigns a result
            // or throws into the rethrow below.
            bool responseBoolean = true;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    // No transaction is opened, so any rows the delete touches are committed by
                    // the database as each statement runs.
                    try { 
                        // A failure is rethrown with the method name prefixed; a normal false
                        // result is passed back to the caller unchanged.
                        responseBoolean = DatabaseAccess.deleteDocumentHeadProofOfDelivery(command, routePlanId, documentHeadId, userId);
                    }
                    catch (Exception e)
                    {
                        // Only the message survives the rewrap, so callers cannot tell a
                        // SqlException from any other failure by type.
                        throw new Exception("DeleteDocumentHeadProofOfDelivery: " + e.Message);
                    }
                }

                // The returned value mirrors the data layer's result.
                return new ResponseBoolean()
                {
                    boolVal = responseBoolean
                };
            }
        }

        public static ResponseBoolean DeleteRoutePlan(int routePlanId, string connectionString)
        {
            // As in DeleteDocumentHeadProofOfDelivery, the initial true is always overwritten or
            // bypassed by an exception.
            bool responseBoolean = true;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    try
                    {
                        // Same handling as DeleteDocumentHeadProofOfDelivery: exceptions are
                        // wrapped, and the boolean result is returned as is.
                        responseBoolean = DatabaseAccess.deleteRoutePlan(command, routePlanId);
                    }
                    catch (Exception e)
                    {
                        // Same rewrap pattern, with the method name prefixed to the original
                        // message.
                        throw new Exception("DeleteRoutePlan: " + e.Message);
                    }
                }

                return new ResponseBoolean()
                {
                    boolVal = responseBoolean
                };
            }
        }
        /// <summary>
        /// Reads the scale devices through a plain command, and any failure is rewrapped with the
        /// method name.
        /// </summary>
        public static List<ResponseScaleDevice> GetScales(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    try
                    {
                        // Returning inside try still disposes the command and connection as the
                        // using blocks unwind.
                        return DatabaseAccess.GetScales(command);
                    }
                    catch (Exception e)
                    {
                        throw new Exception("GetScales: " + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The new Worker is replaced by the data layer's result, which describes the lock setting
        /// tied to this document head.
        /// </summary>
        public static Worker GetUserLockSetting(int document_head_id, string connectionString)
        {
            Worker workerResponse = new Worker();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    // No transaction is opened, so the read sees committed data as of the query.
                    workerResponse = DatabaseAccess.GetUserLockSetting(document_head_id, command);
                }
            }

            return workerResponse;
        }
        /// <summary>
        /// Same shape as GetUserLockSetting, but keyed by an inventory head id and answered by a
        /// separate data-layer method.
        /// </summary>
        public static Worker GetUserLockSettingForInventory(int inventoryHeadId, string connectionString)
        {
            Worker workerResponse = new Worker();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    workerResponse = DatabaseAccess.GetUserLockSettingForInventory(inventoryHeadId, command);
                }
            }

            return workerResponse;
        }

        /// <summary>
        /// Opens no connection of its own. The command must already be on an open connection, and
        /// if that connection has a pending transaction, the command must be enlisted in it or
        /// execution throws.
        /// </summary>
        public static int GetDocumentType(SqlCommand command, int id_document_head)
        {
            // The type comes from the ERP setting row, not the head. For example, head 42 pointing
            // at ERP setting 7 whose id_document_type is 3 returns 3.
            command.CommandText = @"SELECT ds.id_document_type FROM document_head dh " +
                "JOIN document_erp_setting ds ON ds.id = dh.id_document_erp_setting" +
                " WHERE dh.id = @id_document_head";
            // Parameters are cleared first because the command is supplied by the caller and may
            // still hold parameters from an earlier query.
            command.Parameters.Clear();
            // AddWithValue infers the SQL type from the CLR int, so the parameter is sent as an
            // int.
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            // ExecuteScalar returns null when no row matches, and Convert.ToInt32(null) yields 0,
            // so an unknown document head gives type 0 instead of an error. A NULL column value
            // (DBNull) would throw instead.
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Like GetDocumentType, it runs on the caller's command and connection and overwrites the
        /// command's text and parameters.
        /// </summary>
        public static int GetDocumentTypeFromPosition(SqlCommand command, int id_position)
        {
            // The query starts from document_position_detail but filters on the position id. A
            // position with several detail rows yields several identical rows, and ExecuteScalar
            // takes the first, so the type returned is the same.
            command.CommandText = "SELECT ds.id_document_type FROM document_position_detail dpd " +
                "JOIN document_position dp ON dp.id = dpd.id_document_position " +
                "JOIN document_head dh ON dh.id = dp.id_document_head " +
                "JOIN document_erp_setting ds ON ds.id = dh.id_document_erp_setting" +
                " WHERE dp.id = @id_position";
            // Clearing first keeps a parameter left by an earlier query on the shared command from
            // being sent again.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_position", id_position);
            // As with GetDocumentType, a position with no matching row returns 0. The join through
            // document_position_detail also means a position with no detail rows returns 0.
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Internal helper that returns batch-picking headers. picking_head is a string, and
        /// product_id may be null when no product filter applies.
        /// </summary>
        internal static ResponsePickingDocumentList GetPickingDocumentHeads(int worker_id, int id_document_erp_setting, string picking_head, int? product_id, DateTime package_date, string connectionString)
        {
            ResponsePickingDocumentList responsedocumenthead = new ResponsePickingDocumentList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    // This is the same data-layer call that CloseCompletedPickingDocuments makes
                    // with null picking head and product and the current time.
                    responsedocumenthead =
                        DatabaseAccess.GetBatchPickingDocumentHeads(worker_id, id_document_erp_setting,
                        picking_head, product_id, package_date, command);
                }
            }
            return responsedocumenthead;
        }

        /// <summary>
        /// includeRejectedDocuments is forwarded so the data layer decides whether rejected headers
        /// appear in the search results.
        /// </summary>
        public static ResponseDocumentHeadList GetDocumentHeadsByFilter(string search_string, bool includeRejectedDocuments, string connectionString)
        {
            ResponseDocumentHeadList responseDocumentHeads = new ResponseDocumentHeadList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    // search_string is passed unchanged, so trimming or empty-string handling is
                    // left to getDocumentHeadsByFilter.
                    responseDocumentHeads = DatabaseAccess.getDocumentHeadsByFilter(search_string, includeRejectedDocuments, command);
                }
            }

            return responseDocumentHeads;
        }

        /// <summary>
        /// Returns a single header by id. The placeholder object is replaced by whatever
        /// getDocumentHeadById returns.
        /// </summary>
        public static ResponseDocumentHead GetDocumentHeadById(int id_document_head, string connectionString)
        {
            ResponseDocumentHead responseDocumentHead = new ResponseDocumentHead();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    responseDocumentHead = DatabaseAccess.getDocumentHeadById(id_document_head, command);
                }
            }

            return responseDocumentHead;
        }

        /// <summary>
        /// Same lookup shape as GetDocumentHeadById, but answered by the picking-search variant in
        /// the data layer.
        /// </summary>
        public static ResponseDocumentHead GetPickingSearchDocumentHeadById(int id_document_head, string connectionString)
        {
            ResponseDocumentHead responseDocumentHead = new ResponseDocumentHead();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    responseDocumentHead = DatabaseAccess.getPickingSearchDocumentHeadById(id_document_head, command);
                }
            }

            return responseDocumentHead;
        }

        /// <summary>
        /// The transaction id, the next WMS head number, the insert and the counter update all
        /// share one transaction, so they commit or roll back together.
        /// </summary>
        public static ResponseDocumentHead InsertDocumentHead(RequestDocumentHead request, string deviceId, string connectionString)
        {
            // The response stays null until the insert returns, and it is handed back only on the
            // commit path, because every other path throws.
            ResponseDocumentHead response = null;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        // The command is built without arguments and then given the connection and
                        // transaction. Setting Transaction is required because this connection
                        // already has a pending transaction.
                        using (SqlCommand command = new SqlCommand())
                        {
                            command.Connection = conn;
                            command.Transaction = transaction;

                            //get transaction id
                            long transactionId = CommonFunctions.GetTransactionId(request.worker_id, command);

                            //get wms head number
                            string wms_head_number = CommonFunctions.getNextWmsHeadNumber(request.document_erp_setting_id, command);

                            // The header is inserted with the number read above and the
                            // transaction id. The last-number counter has not yet moved at this
                            // point.
                            response = DatabaseAccess.insertDocument(request, wms_head_number, transactionId, deviceId, command);
                            // A null response or a negative id counts as a failed insert, and
                            // neither the header nor the counter update is kept.
                            if (!(response is null) && response.id >= 0)
                            {
                                // The counter is advanced only after a successful insert. If the
                                // insert fails, both are rolled back and the same number is
                                // offered to the next insert for this ERP setting.
                                CommonFunctions.updateLastWmsHeadNumber(request.document_erp_setting_id, command);
                                transaction.Commit();
                            }
                            else
                            {
                                transaction.Rollback();
                                // This exception is caught by the catch below, which sees the
                                // connection already cleared and only rethrows.
                                throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED, null);
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        // After Commit or Rollback the transaction's Connection becomes null. This
                        // guard keeps the failure branch above, which has already rolled back,
                        // from rolling back a second time.
                        if (transaction.Connection != null)
                            transaction.Rollback();
                        // Only the message is carried over, so callers see a plain Exception even
                        // when a BusinessLogicException was thrown inside.
                        throw new Exception(e.Message);
                    }
                }
            }

            // Only reached after Commit, so a non-null response here always has an id of zero or
            // more.
            return response;
        }

        /// <summary>
        /// userId and connectionString are both handed to DbCommPosition along with the
        /// transactional command, so the callee can use this transaction or reach the database on
        /// its own.
        /// </summary>
        public static ResponseAutomaticallyConfirmDocument AutomaticallyConfirmDocumentHead(int documentHeadId, int documentErpSettingsId,
            int documentHeadIdStatus, bool manuallyConfirmed, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    // Both position arguments are null on this path, unlike the two Position
                    // methods below, which forward a picking position and a navigated location.
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        // The transaction is never committed here; disposing an uncommitted
                        // SqlTransaction rolls it back, so any change that must persist has to be
                        // committed inside the callee. .Result blocks this thread until the task
                        // finishes.
                        return new DbCommPosition().AutomaticallyConfirmDocumentHead(documentHeadId, documentErpSettingsId,
                            documentHeadIdStatus, manuallyConfirmed, null, null, userId, command, connectionString).Result;
                    }
                }
            }
        }

        /// <summary>
        /// Differs from AutomaticallyConfirmDocumentHead only in the DbCommPosition method called
        /// and the response type returned.
        /// </summary>
        public static ResponseAutomaticallyConfirmDocumentRefactored AutomaticallyConfirmDocumentHeadRefactored(int documentHeadId, int documentErpSettingsId,
            int documentHeadIdStatus, bool manuallyConfirmed, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        // Same transaction handling as the non-refactored variant: nothing is
                        // committed here, and the call is waited on synchronously.
                        return new DbCommPosition().AutomaticallyConfirmDocumentHeadRefactored(documentHeadId, documentErpSettingsId,
                            documentHeadIdStatus, manuallyConfirmed, null, null, userId, command, connectionString).Result;
                    }
                }
            }
        }

        /// <summary>
        /// documentHeadIdStatus and the position arguments go straight to DbCommPosition, with no
        /// check here that they belong to the same document.
        /// </summary>
        public static ResponseAutomaticallyConfirmDocument AutomaticallyConfirmDocumentPosition(int documentHeadId, int documentErpSettingsId,
           int documentHeadIdStatus, int? pickingPositionId, int? idLocationNavigated, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        // manuallyConfirmed is always false on this path; the picking position and
                        // navigated location narrow the confirmation to one position.
                        return new DbCommPosition().AutomaticallyConfirmDocumentHead(documentHeadId, documentErpSettingsId,
                            documentHeadIdStatus, false, pickingPositionId, idLocationNavigated, userId, command, connectionString).Result;
                    }
                }
            }
        }


        /// <summary>
        /// Position-level counterpart of the refactored head confirmation, with the same
        /// transaction handling.
        /// </summary>
        public static ResponseAutomaticallyConfirmDocumentRefactored AutomaticallyConfirmDocumentPositionRefactored(int documentHeadId, int documentErpSettingsId,
           int documentHeadIdStatus, int? pickingPositionId, int? idLocationNavigated, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        // Same as above, routed through the refactored confirmation with
                        // manuallyConfirmed fixed to false.
                        return new DbCommPosition().AutomaticallyConfirmDocumentHeadRefactored(documentHeadId, documentErpSettingsId,
                            documentHeadIdStatus, false, pickingPositionId, idLocationNavigated, userId, command, connectionString).Result;
                    }
                }
            }
        }

        /// <summary>
        /// Goes through MasterData rather than DatabaseAccess, with no transaction and no exception
        /// wrapping, so errors surface with their original type.
        /// </summary>
        public static ResponseBoolean DeleteFromPickingHeadNextOrder(int idPickingHead, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    return MasterData.deleteFromPickingHeadNextOrder(idPickingHead, command);
                }
            }
        }

        /// <summary>
        /// An exception from deleteDocument leaves the transaction uncommitted, so it rolls back on
        /// dispose and the exception reaches the caller unwrapped.
        /// </summary>
        internal static ResponseBoolean DeleteDocumentHead(int user_id, int document_head_id, int id_document_erp_setting, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        // The header is removed only if deleteDocument reports success; a false
                        // result rolls back any partial changes made in the transaction.
                        if (DatabaseAccess.deleteDocument(command, document_head_id, id_document_erp_setting))
                        {
                            // Commit comes before building the response, so a true result is only
                            // returned once the delete is durable.
                            transaction.Commit();
                            return new ResponseBoolean() { boolVal = true };
                        }

                        // The explicit rollback ends the transaction before dispose, and the
                        // caller gets false rather than an exception.
                        transaction.Rollback();
                        return new ResponseBoolean() { boolVal = false };
                    }
                }
            }
        }

        public static ResponseBoolean CloseDocumentHead(int worker_id, int document_head_id, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    // Because closeDocument's task is waited on with .Result, a failure inside it
                    // arrives as an AggregateException that wraps the original error.
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        //get transaction id
                        long transactionId = CommonFunctions.GetTransactionId(worker_id, command);
                        // Commit or rollback follows the boolean result; an exception leaves the
                        // transaction uncommitted, and it is rolled back on dispose.
                        bool response = DatabaseAccess.closeDocument(command, transactionId, worker_id, document_head_id, userId).Result;
                        if (response)
                        {
                            transaction.Commit();
                        }
                        else
                        {
                            transaction.Rollback();
                        }

                        // The response mirrors the data layer's result after the transaction has
                        // been committed or rolled back.
                        return new ResponseBoolean()
                        {
                            boolVal = response
                        };

                    }
                }
            }
        }

        /// <summary>
        /// Confirms a picking head rather than a document head, using the same transaction-id, call
        /// and commit-on-true sequence as CloseDocumentHead.
        /// </summary>
        public static ResponseBoolean ConfirmPickingHead(int workerId, int pickingHeadId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        //get transaction id
                        long transactionId = CommonFunctions.GetTransactionId(workerId, command);
                        // Same pattern as CloseDocumentHead: a false result rolls back, and an
                        // exception falls through to the rollback on dispose.
                        bool response = DatabaseAccess.confirmPickingHead(command, transactionId, workerId, pickingHeadId).Result;
                        if (response)
                        {
                            transaction.Commit();
                        }
                        else
                        {
                            transaction.Rollback();
                        }

                        // false means the confirmation was rolled back, and no exception is raised
                        // for that case.
                        return new ResponseBoolean()
                        {
                            boolVal = response
                        };
                    }
                }
            }
        }


        /// <summary>
        /// A null packageDate is forwarded unchanged, so the data layer decides whether the fill
        /// check ignores package dates.
        /// </summary>
        public static ResponseBoolean CheckIfDocumentOneHundredPercentFilled(int document_head_id, DateTime? packageDate, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // The check runs inside a transaction that is never committed, so anything it
                // writes is rolled back on dispose.
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        // The flag is wrapped as is, and no commit follows before the using blocks
                        // dispose the transaction.
                        bool response = DatabaseAccess.checkIfDocumentOneHundredPercentFilled(command, document_head_id, packageDate);
                        return new ResponseBoolean()
                        {
                            boolVal = response
                        };
                    }
                }
            }
        }

        /// <summary>
        /// A plain read with no transaction, answering whether the worker has an ERP setting for
        /// the given document type id.
        /// </summary>
        public static ResponseBoolean CheckIfWorkerHasDocumentErpSetting(int workerId, int idDocumentType, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    // The result is wrapped without change, and any exception propagates with its
                    // original type.
                    bool response = DatabaseAccess.checkIfWorkerHasDocumentErpSetting(command, workerId, idDocumentType);
                    return new ResponseBoolean()
                    {
                        boolVal = response
                    };
                }
            }
        }

        /// <summary>
        /// Collects closed and failed documents separately, by id and by head number, so the caller
        /// can report both outcomes.
        /// </summary>
        internal static ResponseCloseCompletedPickingDocuments CloseCompletedPickingDocuments(int worker_id, int document_erp_setting_id, int userId, string connectionString)
        {
            // Starts with the four result lists as the response type provides them, and only the
            // loop below adds entries.
            ResponseCloseCompletedPickingDocuments response = new ResponseCloseCompletedPickingDocuments();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    // The batch query and the transaction-id fetch below run on this command
                    // before any transaction exists, so they are not part of any per-document
                    // transaction.
                    conn.Open();

                    // DateTime.Now is passed as the package date, so the candidate list depends on
                    // the time of the call.
                    ResponsePickingDocumentList documents_to_close = DatabaseAccess.GetBatchPickingDocumentHeads(worker_id, document_erp_setting_id, null, null, DateTime.Now, command);

                    //get transaction id
                    long transactionId = CommonFunctions.GetTransactionId(worker_id, command);
                    // One transaction id, fetched once before the loop, is shared by every close
                    // in this run. For example, rows A (active, 0 incomplete), B (active, 2
                    // incomplete) and C (no linked head) close only A.
                    foreach (ResponsePickingDocument document in documents_to_close.responsePickingDocumentList)
                    {
                        // Only linked documents that are ACTIVE and have zero incomplete positions
                        // are closed; all others are left out of both result lists.
                        if (document.id_document_head != null && document.linked_document_id_status == WMS.Domain.Enumerators.DocumentStatusEnum.StatusType.ACTIVE)
                        {
                            // Documents that still have incomplete positions are skipped silently,
                            // so they appear in neither the success lists nor the fail lists.
                            if (document.incomplete_positions_count == 0)
                            {
                                // Each document is closed in its own transaction, so one failure
                                // does not undo documents already committed.
                                using (SqlTransaction transaction = conn.BeginTransaction())
                                {
                                    // A command on a connection with a pending transaction must be
                                    // enlisted in it, so the shared command is reassigned to each
                                    // new transaction.
                                    command.Transaction = transaction;

                                    // An exception here ends the loop and leaves the method. The
                                    // current transaction rolls back on dispose, while documents
                                    // committed earlier stay closed.
                                    if (DatabaseAccess.closeDocument(command, transactionId, worker_id, document.id_document_head.Value, userId).Result)
                                    {
                                        // Committing per document means a later failure cannot
                                        // undo this close.
                                        transaction.Commit();
                                        // The Contains checks keep an id or head number from being
                                        // listed twice when several picking rows point to the same
                                        // document.
                                        if (!response.successDocumentHeadIdList.Contains(document.id_document_head.Value))
                                            response.successDocumentHeadIdList.Add(document.id_document_head.Value);
                                        if (!response.successDocumentHeadList.Contains(document.wms_head_number))
                                            response.successDocumentHeadList.Add(document.wms_head_number);
                                    }
                                    else
                                    {
                                        // A false result rolls back only this document's changes,
                                        // and the loop moves on to the next candidate.
                                        transaction.Rollback();
                                        if (!response.failDocumentHeadIdList.Contains(document.id_document_head.Value))
                                            response.failDocumentHeadIdList.Add(document.id_document_head.Value);
                                        if (!response.failDocumentHeadList.Contains(document.wms_head_number))
                                            response.failDocumentHeadList.Add(document.wms_head_number);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when no close threw, and the response then holds de-duplicated success
            // and fail entries.
            return response;
        }

        /// <summary>
        /// Returns the extra data needed to add a document for this worker and ERP setting, read
        /// through a plain command.
        /// </summary>
        public static ResponseDocumentAddInfo GetDocumentAddInfo(int worker_id, int document_erp_setting_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    return DatabaseAccess.getDocumentAddInfo(command, worker_id, document_erp_setting_id);
                }
            }
        }


        /// <summary>
        /// Despite taking a warehouse code, it returns the data layer's string result as is, with
        /// no parsing or null handling here.
        /// </summary>
        public static string GetWarehouseFromId(string warehouse_from_code, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    return DatabaseAccess.GetWarehouseFromId(command, warehouse_from_code);
                }
            }
        }

        /// <summary>
        /// offset and limit may be null and are passed to MasterData, which decides the paging.
        /// departmentOnly narrows the customers returned.
        /// </summary>
        public static ResponseCustomerList GetCustomerList(string content, int? offset, int? limit, bool departmentOnly, int workerId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    return MasterData.getCustomerList(command, content, offset, limit, departmentOnly, workerId);
                }
            }
        }

        /// <summary>
        /// warehouse_type and id_document_erp_setting are optional filters passed straight to
        /// MasterData together with the paging values.
        /// </summary>
        public static ResponseLocationList GetWarehouseList(string content, int? offset, int? limit, int? warehouse_type, int? id_document_erp_setting, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    return MasterData.getWarehouseList(command, content, offset, limit, warehouse_type, id_document_erp_setting);
                }
            }
        }

        /// <summary>
        /// Same paging and filter pass-through as GetWarehouseList, returning trucks instead of
        /// locations.
        /// </summary>
        public static ResponseTruckList GetTruckList(string content, int? offset, int? limit, int? id_document_erp_setting, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    return MasterData.getTruckList(command, content, offset, limit, id_document_erp_setting);
                }
            }
        }
    }
}
