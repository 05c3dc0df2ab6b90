/*
 * Static entry points for picking documents (picking heads) that sit between the service layer and
 * the data classes. Each method opens its own SqlConnection from the connection string it is given
 * and creates one SqlCommand on it. It passes that command to DbCommPickingHead or a related data
 * class, so no connection, command or state is shared between calls. Reads, note, close, cancel,
 * sort-order and delivery calls run without a transaction. Insert, delete, status, update and
 * import calls start a transaction, get a stamp from CommonFunctions.GetTransactionId on the same
 * command, and commit only when the data step reports success; otherwise they roll back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Threading.Tasks;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager;
//using WMS.Domain.Manager.Base;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Domain.Response;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using ResponseLocation = WMS.Domain.Android.Response.ResponseLocation;

namespace WMS.WebService.Manager.BusinessLogic
{
    /// <summary>
    /// Stateless holder of static methods. Every call builds and disposes its own connection, so
    /// the methods can be called in any order and from several threads without coordinating.
    /// </summary>
    public class PickingHeadMethods
    {
        /// <summary>
        /// Loads one picking head together with its positions through GetPickingHeadWithPositions.
        /// The result is returned as the data layer gives it, so a missing head reaches the caller
        /// as whatever that method yields, possibly null.
        /// </summary>
        public static PickingHead GetFullPickingData(int id_picking_head, string connectionString)
        {
            PickingHead stockMoveHead = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // The command is created with empty text. The data method called below has to set
                // the SQL and parameters itself before executing anything on it.
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    // The connection must be open before the data call, because the data method
                    // executes directly on this command and SqlClient throws
                    // InvalidOperationException on a closed connection.
                    conn.Open();
                    DbCommPickingHead dbStockMove = new DbCommPickingHead();
                    stockMoveHead = dbStockMove.GetPickingHeadWithPositions(command, id_picking_head);
                }
            }

            return stockMoveHead;
        }

        /// <summary>
        /// Looks up a general setting for a picking document from the ERP document setting id and a
        /// setting type, both passed as strings. The bool from the data layer is returned from
        /// inside the using blocks, so the connection is disposed only after the value has been
        /// produced.
        /// </summary>
        public static bool GetGeneralSettingForPickingDocument(string idDocumentErpSetting, string idSettingType, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    return dbCommPickingHead.GetGeneralSettingForPickingDocument(idDocumentErpSetting, idSettingType, command);
                }
            }
        }

        /// <summary>
        /// Fetches a full picking head selected by document type and an order argument. The command
        /// is the first argument to the data method here, unlike the string-keyed readers further
        /// down, which take it last.
        /// </summary>
        public static PickingHead GetFullPickingHeadByType(int document_type, int order, string connectionString)
        {
            PickingHead takingOverHead = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    takingOverHead = dbCommPickingHead.GetFullPickingHeadByType(command, document_type, order);
                }
            }
            return takingOverHead;
        }

        /// <summary>
        /// Saves a document note on a picking head with a single data call and no transaction.
        /// Whatever the data method writes is committed statement by statement under SQL Server's
        /// autocommit.
        /// </summary>
        public static bool UpdatePickingNote(DocumentNote documentNote, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    return dbCommPickingHead.updatePickingNote(command, documentNote);
                }
            }
        }

        /// <summary>
        /// This method takes move_id before document_type, but the data call receives document_type
        /// before move_id. Keep that mapping if either signature changes, or the two int values
        /// will silently swap.
        /// </summary>
        public static int GetPickingHeadIdSelectorByType(int picking_head_id, int move_id, int document_type, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    return dbCommPickingHead.GetPickingHeadIdSelectorByType(command, picking_head_id, document_type, move_id);
                }
            }
        }

        /// <summary>
        /// Builds the list of picking documents for the manager screen. Every filter arrives as a
        /// string and is copied into a PickingFilterParameters object. Text filters go in
        /// unchanged, while ids, status, dates, row count, the route-plan flag and product type go
        /// through the parse helpers. The filled object is then handed to
        /// GetResponsePickingDocumentList_v3.
        /// </summary>
        public static List<WMS.Domain.Manager.Response.ResponseDocumentFull> GetResponsePickingDocumentList(
                                                string pickingHeadId,
                                                string status,
                                                string documentType,
                                                string pickingErpHead,
                                                string insertDtFrom,
                                                string insertDtTo,
                                                string pickingCustomerCodeOrName,
                                                string pickingWarehouseCodeOrName,
                                                string pickingAnalyticsCodeOrName,
                                                string documentErpSettingsId,
                                                string searchText,
                                                string numberOfRows,
                                                string forRoutePlan,
                                                string customField1,
                                                string customField2,
                                                string productCode,
                                                string productName,
                                                string productSerialOrLot,
                                                string productBarcode,
                                                string productType,
                                                string orderType,
                                                string connectionString)
        {
            // Starts as null and stays null when the data layer returns null. Unlike the position
            // and link readers below, this method can hand null to its caller, who must check for
            // it.
            List<WMS.Domain.Manager.Response.ResponseDocumentFull> responseDocumentFullList = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    // The filter object is filled only after the connection is open. Parsing needs
                    // no database, but it all happens inside the same scope as the query.
                    conn.Open();
                    //parameters initialized
                    DbCommPickingHead.PickingFilterParameters pickingFilterParameters = new DbCommPickingHead.PickingFilterParameters();
                    // The picking head id is parsed into a nullable int, with null passed as the
                    // helper's second argument.
                    pickingFilterParameters.picking_head_id = DbCommPickingHead.PickingFilterParameters.getIntNullableValue(pickingHeadId, null);

                    //status
                    pickingFilterParameters.documentStatus = DbCommPickingHead.PickingFilterParameters.getIntValue(status, EnumStatus.UnClosedDoc);
                    pickingFilterParameters.documentType = DbCommPickingHead.PickingFilterParameters.getIntNullableValue(documentType, null);
                    // Passed through as raw text, together with the customer, warehouse, search,
                    // analytics and custom-field filters. Matching for these is left entirely to
                    // the data layer.
                    pickingFilterParameters.pickingErpHead = pickingErpHead;
                    // The lower date bound is paired with DateTime.MinValue and the upper bound on
                    // the next line with DateTime.MaxValue, so the two ends of the insert-date
                    // range take opposite extremes.
                    pickingFilterParameters.insertDtFrom = DbCommPickingHead.PickingFilterParameters.getDateTimeValue(insertDtFrom, DateTime.MinValue);
                    pickingFilterParameters.insertDtTo = DbCommPickingHead.PickingFilterParameters.getDateTimeValue(insertDtTo, DateTime.MaxValue);
                    pickingFilterParameters.customerCodeOrName = pickingCustomerCodeOrName;
                    pickingFilterParameters.warehouseCodeOrName = pickingWarehouseCodeOrName;
                    pickingFilterParameters.document_erp_settings_id = DbCommPickingHead.PickingFilterParameters.getIntNullableValue(documentErpSettingsId, null);
                    pickingFilterParameters.searchText = searchText;
                    // The row count is parsed as a nullable int with null as the second argument.
                    // How a null row limit is treated is up to GetResponsePickingDocumentList_v3.
                    pickingFilterParameters.numberOfRows = DbCommPickingHead.PickingFilterParameters.getIntNullableValue(numberOfRows, null);
                    // The route-plan flag is the only boolean filter, parsed with false passed as
                    // the helper's second argument.
                    pickingFilterParameters.forRoutePlan = DbCommPickingHead.PickingFilterParameters.getBoolValue(forRoutePlan, false);
                    pickingFilterParameters.analyticsCodeOrName = pickingAnalyticsCodeOrName;
                    pickingFilterParameters.customField1 = customField1;
                    pickingFilterParameters.customField2 = customField2;

                    // Product filters are plain strings apart from productType, which is parsed on
                    // the line below.
                    pickingFilterParameters.productCode = productCode;
                    pickingFilterParameters.productName = productName;
                    pickingFilterParameters.productSerialOrLot = productSerialOrLot;
                    pickingFilterParameters.productBarcode = productBarcode;
                    // Product type is parsed with
                    // DbCommDocumentHead.DocumentFilterParameters.getIntNullableValue rather than
                    // the picking filter's helper. Changes to PickingFilterParameters parsing do
                    // not reach this field.
                    pickingFilterParameters.productType = DbCommDocumentHead.DocumentFilterParameters.getIntNullableValue(productType, null);
                    pickingFilterParameters.orderType = orderType;

                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    // The whole filter object and the open command go to the _v3 list query. The
                    // command's text and parameters are set there.
                    List <WMS.Domain.Manager.Response.ResponseDocumentFull> responseDocumentFullTempList = dbCommPickingHead.GetResponsePickingDocumentList_v3(pickingFilterParameters, command);

                    // The result is copied only when not null. A null result therefore leaves
                    // responseDocumentFullList at its initial null.
                    if (responseDocumentFullTempList != null)
                        responseDocumentFullList = responseDocumentFullTempList;
                }
            }

            return responseDocumentFullList;
        }

        /// <summary>
        /// Returns the positions of a picking document. The id stays a string and is handed to the
        /// data layer unparsed.
        /// </summary>
        public static BindingList<PickingPosition> GetResponsePickingPositionsForDocument(string pickingHeadId, string connectionString)
        {
            // Pre-filled with an empty BindingList so a null result from the data layer reaches
            // the caller as an empty list rather than null.
            BindingList<PickingPosition> responsePickingPositionList = new BindingList<PickingPosition>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    //in case of couldn't return any list
                    BindingList<PickingPosition> responsePickingPositionTempList = new DbCommPickingHead().GetResponsePickingPositionsForDocument(pickingHeadId, command);

                    // Swaps in the data layer's list only when one came back; otherwise the empty
                    // list created above is returned.
                    if (responsePickingPositionTempList != null)
                        responsePickingPositionList = responsePickingPositionTempList;
                }
            }
            return responsePickingPositionList;
        }

        /// <summary>
        /// Same shape as GetResponsePickingPositionsForDocument but calls
        /// GetResponsePickingPositionsForOrder. It also returns an empty list instead of null.
        /// </summary>
        public static BindingList<PickingPosition> GetResponsePickingPositionsForOrder(string pickingHeadId, string connectionString)
        {
            BindingList<PickingPosition> responsePickingPositionList = new BindingList<PickingPosition>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    //in case of couldn't return any list
                    BindingList<PickingPosition> responsePickingPositionTempList = new DbCommPickingHead().GetResponsePickingPositionsForOrder(pickingHeadId, command);

                    if (responsePickingPositionTempList != null)
                        responsePickingPositionList = responsePickingPositionTempList;
                }
            }
            return responsePickingPositionList;
        }

        /// <summary>
        /// Reads the links from one picking head to documents. It keeps the empty-list fallback
        /// when the data layer returns null.
        /// </summary>
        public static BindingList<DocumentPickingLink> GetResponsePickingLinkToDocument(string pickingHeadId, string connectionString)
        {
            BindingList<DocumentPickingLink> responseLinkToDocumentList = new BindingList<DocumentPickingLink>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    //in case of couldn't return any list
                    BindingList<DocumentPickingLink> responseLinkToDocumentTempList = new DbCommPickingHead().GetResponsePickingLinkToDocument(pickingHeadId, command);

                    if (responseLinkToDocumentTempList != null)
                        responseLinkToDocumentList = responseLinkToDocumentTempList;
                }
            }
            return responseLinkToDocumentList;
        }

        /// <summary>
        /// Reverse direction of GetResponsePickingLinkToDocument: the key here is a document head
        /// id, and the result lists the picking documents linked to it. It uses the same empty-list
        /// fallback.
        /// </summary>
        public static BindingList<DocumentPickingLink> GetResponseDocumentLinkToPicking(string documentHeadId, string connectionString)
        {
            BindingList<DocumentPickingLink> responsePickingLinksList = new BindingList<DocumentPickingLink>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    //in case of couldn't return any list
                    BindingList<DocumentPickingLink> responseLinkToDocumentHeadTempList = new DbCommPickingHead().GetResponseDocumentLinkToPicking(documentHeadId, command);

                    if (responseLinkToDocumentHeadTempList != null)
                        responsePickingLinksList = responseLinkToDocumentHeadTempList;
                }
            }
            return responsePickingLinksList;
        }

        /// <summary>
        /// Reads the workers delegated for a picking document link, keyed by the picking head id as
        /// a string. A null result is turned into an empty list.
        /// </summary>
        public static BindingList<Worker> getWorkersDelegationForPickingDocumentLink(string pickingHeadId, string connectionString)
        {
            BindingList<Worker> responseWorkerList = new BindingList<Worker>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    //in case of couldn't return any list
                    BindingList<Worker> responseWorkerTempList = new DbCommPickingHead().getWorkersDelegationForPickingDocumentLink(pickingHeadId, command);

                    if (responseWorkerTempList != null)
                        responseWorkerList = responseWorkerTempList;
                }
            }
            return responseWorkerList;
        }

        /// <summary>
        /// Connection string comes first here, unlike the other methods. The data layer's list is
        /// returned as is, with no empty-list fallback, so null can reach the caller.
        /// </summary>
        public static List<ResponsePickingOrderType> GetPickingOrderType(string connectionString, int workerId) 
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    return dbCommPickingHead.GetPickingOrderType(command, workerId);
                }
            }
        }

        /// <summary>
        /// Updates a picking document note on behalf of userId without a transaction. The data
        /// method's bool result decides the return value.
        /// </summary>
        public static bool UpdatePickingDocumentNote(PickingDocumentNote document, int userId, string connectionString)
        {
            bool isSuccessful;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    isSuccessful = dbCommPickingHead.UpdatePickingDocumentNote(document, userId, command);
                }
            }

            return isSuccessful;
        }

        /// <summary>
        /// Closes a picking document in one data call without an explicit transaction. It returns
        /// whatever success flag the data layer reports.
        /// </summary>
        public static bool ClosePickingDocument(int documentId, int userId, string connectionString)
        {
            bool isSuccessful;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    isSuccessful = dbCommPickingHead.ClosePickingDocument(documentId, userId, command);
                }
            }

            return isSuccessful;
        }

        /// <summary>
        /// Cancels a picking document through CancelPickingDocument_v2. The caller-supplied
        /// elapsedTime string and userId are forwarded with the id, and no local transaction is
        /// started.
        /// </summary>
        public static bool CancelPickingDocument(int pickingDocumentId, string connectionString, int userId, string elapsedTime)
        {
            bool isSuccessful;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    isSuccessful = dbCommPickingHead.CancelPickingDocument_v2(pickingDocumentId, command, userId, elapsedTime);
                }
            }

            return isSuccessful;
        }

        /// <summary>
        /// Swaps or reassigns the sort positions of two picking heads. Both ids and both target
        /// sort orders go to one data call, which receives the open connection as well as the
        /// command.
        /// </summary>
        public static bool ChangePickingHeadSortOrder(
                                                    int pickingDoc1Id,
                                                    int pickingDoc1SortOrder,
                                                    int pickingDoc2Id,
                                                    int pickingDoc2SortOrder,
                                                    string connectionString)
        {
            bool isSuccessful;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbString = new DbCommPickingHead();
                    isSuccessful = dbString.ChangePickingHeadSortOrder(pickingDoc1Id, pickingDoc1SortOrder, pickingDoc2Id, pickingDoc2SortOrder, conn, command);
                }
            }

            return isSuccessful;
        }

        /// <summary>
        /// Moves one picking head to the top of the sort order starting from its current sort
        /// value. The connection and command are handed to the data layer together.
        /// </summary>
        public static bool MovePickingHeadSortOrderOnTop(
                                                int pickingDocId,
                                                int pickingDocSortOrder,
                                                string connectionString)
        {
            bool isSuccessful;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbString = new DbCommPickingHead();
                    isSuccessful = dbString.MovePickingHeadSortOrderOnTop(pickingDocId, pickingDocSortOrder, conn, command);
                }
            }
            return isSuccessful;
        }

        /// <summary>
        /// Mirror of MovePickingHeadSortOrderOnTop that moves the picking head to the bottom. It
        /// uses the same connection and command hand-off.
        /// </summary>
        public static bool MovePickingHeadSortOrderOnBottom(
                                        int pickingDocId,
                                        int pickingDocSortOrder,
                                        string connectionString)
        {
            bool isSuccessful;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbString = new DbCommPickingHead();
                    isSuccessful = dbString.MovePickingHeadSortOrderOnBottom(pickingDocId, pickingDocSortOrder, conn, command);
                }
            }
            return isSuccessful;
        }
        /// <summary>
        /// Applies a complete new ordering from an ObjectSortOrderList in one data call, again
        /// passing both connection and command.
        /// </summary>
        public static bool SetPickingDocumentsOrder(
                                        ObjectSortOrderList newOrderTable,
                                        string connectionString)
        {
            bool isSuccessful;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbString = new DbCommPickingHead();
                    isSuccessful = dbString.SetPickingDocumentsOrder(newOrderTable, conn, command);
                }
            }
            return isSuccessful;
        }

        /// <summary>
        /// Writes delivery data for a picking head from a DocumentHead object. It is stamped with
        /// userId and runs without a transaction.
        /// </summary>
        public static bool UpdatePickingHeadDelivery(DocumentHead document_head, int userId, string connectionString)
        {
            bool isSuccessful;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                    isSuccessful = dbCommPickingHead.UpdatePickingHeadDelivery(document_head, userId, command);
                }
            }

            return isSuccessful;
        }

        /// <summary>
        /// Creates a picking head from a RequestInsertPickingHead and returns the stored row read
        /// back after commit. It returns null when the insert reports failure.
        /// </summary>
        public static PickingHead InsertPickingHead(RequestInsertPickingHead insertPickingHead, string connectionString)
        {
            PickingHead newData = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // The connection has to be open before BeginTransaction, which throws on a closed
                // connection.
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    // The command is bound to the transaction. SqlClient refuses to execute a
                    // command on a connection with a pending local transaction unless the
                    // command's Transaction is set.
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        //get transaction now
                        long now = CommonFunctions.GetTransactionId(insertPickingHead.Id_worker, command);

                        // The data layer signals a failed insert with -1 rather than an exception.
                        // The branch below keys on that sentinel.
                        int id_picking_head = new DbCommPickingHead().InsertPickingHead(command, now, insertPickingHead);
                        Serilog.Log.Information($"InsertPickingHead -> naročilo ustvarjeno z ID: {id_picking_head}, uporabnik ID: {insertPickingHead.Id_worker}");

                        // Commit comes before the read-back, so GetPickingHead sees the committed
                        // row on the same command and connection.
                        if (id_picking_head != -1)
                        {
                            command.Transaction.Commit();
                            Serilog.Log.Information($"InsertPickingHead -> Transaction Commit - ID: {id_picking_head}, uporabnik ID: {insertPickingHead.Id_worker}");
                            // newData is set only on this branch, which is why the next log line
                            // uses ?. and why the method returns null after a rollback.
                            newData = new DbCommPickingHead().GetPickingHead(command, id_picking_head);
                            Serilog.Log.Information($"InsertPickingHead -> ERP Head: {newData?.erp_head}, uporabnik ID: {insertPickingHead.Id_worker}");
                        }
                        else
                        {
                            command.Transaction.Rollback();
                            Serilog.Log.Information($"InsertPickingHead -> Transaction Rollback - ID: {id_picking_head}, uporabnik ID: {insertPickingHead.Id_worker}");
                        }
                    }
                }
            }

            return newData;
        }

        /// <summary>
        /// Overload for the Android request type. It inserts the head the same way, then builds a
        /// ResponsePickingDocument from the stored row plus the document type of its ERP document
        /// setting.
        /// </summary>
        public static ResponsePickingDocument InsertPickingHead(RequestPickingHead insertPickingHead, string connectionString)
        {
            ResponsePickingDocument newData = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        //get transaction now
                        long now = CommonFunctions.GetTransactionId(insertPickingHead.worker_id, command);

                        int id_picking_head = new DbCommPickingHead().InsertPickingHead(command, now, insertPickingHead);
                        Serilog.Log.Information($"InsertPickingHead -> naročilo ustvarjeno z ID: {id_picking_head}, uporabnik ID: {insertPickingHead.worker_id}");

                        if (id_picking_head != -1)
                        {
                            command.Transaction.Commit();
                            Serilog.Log.Information($"InsertPickingHead -> Transaction Commit - ID: {id_picking_head}, uporabnik ID: {insertPickingHead.worker_id}");
                            // The stored head is re-read after commit. Its Id_document_erp_setting
                            // drives the follow-up query, and its fields fill the response.
                            PickingHead dbPickingHead = new DbCommPickingHead().GetPickingHead(command, id_picking_head);

                            // The same command is reused for an ad-hoc query that resolves the
                            // document type id of the head's ERP document setting.
                            command.CommandText = @"SELECT id_document_type 
                                                    FROM document_erp_setting
                                                    WHERE id = @document_erp_setting_id";

                            // Clearing the parameters is needed because the command still carries
                            // whatever the earlier data calls added. A leftover or duplicate
                            // parameter would otherwise be sent with this query.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@document_erp_setting_id", dbPickingHead.Id_document_erp_setting);

                            var result = command.ExecuteScalar();
                            // ExecuteScalar returns null when no row matches, and that case
                            // becomes 0. For example, a setting id with no row in
                            // document_erp_setting yields document_type_id 0 in the response.
                            int documentType = result != null ? Convert.ToInt32(result) : 0;

                            // Response mapping: both wms_head_number and erp_head are taken from
                            // erp_head. has_positions is 0 because the head was just created.
                            newData = new ResponsePickingDocument()
                            {
                                id = dbPickingHead.picking_head_id,
                                wms_head_number = dbPickingHead.erp_head,
                                erp_head = dbPickingHead.erp_head,
                                customer_id = dbPickingHead.Customer_receiver_id,
                                customer_name = dbPickingHead.Customer_receiver_name,
                                location_from = new ResponseLocation()
                                {
                                    id = (dbPickingHead.location_from_id != null ? dbPickingHead.location_from_id.Value : -1),
                                    name = dbPickingHead.location_from_name
                                },
                                location_to = new ResponseLocation()
                                {
                                    id = (dbPickingHead.location_to_id != null ? dbPickingHead.location_to_id.Value : -1),
                                    name = dbPickingHead.location_to_name
                                },
                                document_erp_setting_id = dbPickingHead.Id_document_erp_setting,
                                document_type_id = documentType,
                                has_positions = 0,
                                id_status = dbPickingHead.id_status,
                                insert_worker_name = dbPickingHead.insertWorkerName,
                                insert_date = dbPickingHead.insertDt != null ? dbPickingHead.insertDt.ToString() : null
                            };

                            Serilog.Log.Information($"InsertPickingHead -> ERP Head: {dbPickingHead?.erp_head}, uporabnik ID: {insertPickingHead.worker_id}");
                        }
                        else
                        {
                            command.Transaction.Rollback();
                            Serilog.Log.Information($"InsertPickingHead -> Transaction Rollback - ID: {id_picking_head}, uporabnik ID: {insertPickingHead.worker_id}");
                        }
                    }
                }
            }

            return newData;
        }

        /// <summary>
        /// Deletes one picking head inside a transaction and wraps the outcome in a
        /// ResponseBoolean. It commits when the delete step reports true and rolls back otherwise.
        /// </summary>
        public static ResponseBoolean DeletePickingHead(int pickingHeadId, int documentErpSettingId, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        // deletePickingHead contains no await, so it runs to completion on this
                        // thread and .Result only unwraps the bool already produced. The command
                        // carries the transaction, so the DELETE is part of it.
                        bool success = deletePickingHead(command, pickingHeadId, documentErpSettingId, userId).Result;

                        if (success)
                        {
                            tran.Commit();
                        }
                        else
                        {
                            tran.Rollback();
                        }
                        // Commit or rollback has already happened by this point. The return inside
                        // the using blocks still disposes the command, transaction and connection.
                        return new ResponseBoolean() { boolVal = success };
                    }
                }
            }
        }

        /// <summary>
        /// Runs a parameterized DELETE of the picking_head row with the given id on the caller's
        /// command, which already holds the transaction. Any exception, such as a SqlException from
        /// a constraint, is caught and logged as Fatal with its nested exceptions. The method then
        /// returns false, so DeletePickingHead rolls back.
        /// </summary>
        public static async Task<bool> deletePickingHead(SqlCommand command, int pickingHeadId, int documentErpSettingId, int userId)
        {
            bool success = false;

            try
            {
                Serilog.Log.Information($"deletePickingHead -> ID naročila: {pickingHeadId}, ID uporabnika: {userId}");

                command.CommandText = @"DELETE FROM picking_head WHERE id = @pickingHeadId";
                // The command may arrive with parameters from earlier use, so they are cleared
                // before @pickingHeadId is added.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@pickingHeadId", pickingHeadId);

                command.ExecuteScalar();

                // Reached only if ExecuteScalar did not throw. The returned scalar is ignored, and
                // success rests solely on the absence of an exception.
                success = true;
            }
            catch (Exception ex)
            {
                string errorContext = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("deletePickingHead -> error: " + errorContext);
            }

            return success;
        }

        /// <summary>
        /// Changes the status of a picking head after checks that depend on its current stored
        /// status, not on the requested one. A head still in NotClosedDoc must have the customer,
        /// locations and department its document type and settings demand. Any other head must have
        /// no picking link. A failed check throws BusinessLogicException out of the using blocks,
        /// and disposing the uncommitted transaction rolls it back.
        /// </summary>
        public static bool UpdatePickingHeadStatus(RequestUpdatePickingHeadStatus updatePickingHead, string connectionString, int worker_id)
        {

            bool statusUpdated = false;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        //GET PICKING HEAD
                        PickingHead dbPicking = new DbCommPickingHead().GetPickingHead(command, updatePickingHead.picking_head);

                        /*
                        * Opravljeno: Validacija dokumenta pri prehodu iz statusa "Priprava" v "Zaprt"
                        * Manjkajoča polja pri izdelavi dokumenta: komitent, lokacija od, lokacija v, oddelek, status dokumenta
                        * V primeru neizpolnjenih polj na dokumentu se ne dovoli zaključek dokumenta
                        */
                        if (dbPicking.id_status == EnumStatus.NotClosedDoc)
                        {

                            // The document type attached to this picking head supplies the
                            // Customer_required, Location_from_required and Location_to_required
                            // flags checked next.
                            DbCommDocumentSetting dbCommDocumentSetting = new DbCommDocumentSetting();
                            DocumentType dbResponseDocumentSettingList = dbCommDocumentSetting.GetPickingDocumentType(command, dbPicking.picking_head_id);

                            //CUSTOMER
                            if (dbResponseDocumentSettingList.Customer_required && (dbPicking.customer_receiver == null || dbPicking.customer_receiver.customer_id <= 0))
                                throw new BusinessLogicException(EnumErrorMsg.DOCUMENT_CUSTOMER_REQUIRED);

                            //Sifrant lokacij / Od lokacije
                            if (dbResponseDocumentSettingList.Location_from_required && (dbPicking.location_from_id == null))
                                throw new BusinessLogicException(EnumErrorMsg.DOCUMENT_WAREHOUSE_FROM_REQUIRED);

                            //Sifrant lokacij / Do lokacije
                            if (dbResponseDocumentSettingList.Location_to_required && (dbPicking.location_to_id == null))
                                throw new BusinessLogicException(EnumErrorMsg.DOCUMENT_WAREHOUSE_TO_REQUIRED);


                            // Per-document settings are loaded by the head's ERP document setting
                            // id. They drive the department requirement below.
                            List<DocumentSetting> documentSettings = dbCommDocumentSetting.getDocumentSettings(command, dbPicking.Id_document_erp_setting);

                            //Oddelek
                            WMS.Domain.Manager.Internal.DocumentSetting depatmentRequiredSetting = documentSettings.Find(s => s.id_setting_type == (int)EnumSetting.HAS_CUSTOMER_DEPARTMENTS);
                            // A department is required only when the HAS_CUSTOMER_DEPARTMENTS
                            // setting exists, has an int value, and that value equals
                            // EnumSetting.Active. A missing setting or a null value skips the
                            // check.
                            if (
                                depatmentRequiredSetting != null && depatmentRequiredSetting.int_value.HasValue && depatmentRequiredSetting.int_value.Value == (int)EnumSetting.Active &&
                                (dbPicking.customer_department == null || dbPicking.customer_department.customer_id <= 0)
                                )
                                throw new BusinessLogicException(EnumErrorMsg.DOCUMENT_CUSTOMER_DEPARTMENT_REQUIRED);

                        }
                        //ko prehaja iz statusa "zaprt", v status "za realizacijo"
                        else
                        {
                            //validate if status change is posible
                            if (new DbCommOrder().pickingLinkExists(command, dbPicking.picking_head_id))
                                throw new BusinessLogicException(EnumErrorMsg.PICKING_DOCUMENT_STATUS_CHANGE_FAILED_REASON_IS_LINKED);
                        }

                        //get transaction now
                        long now = CommonFunctions.GetTransactionId(worker_id, command);

                        // The requested status from the request is written through a static data
                        // method using the stamp. The bool it returns decides commit or rollback.
                        statusUpdated = DbCommPickingHead.UpdatePickingDocumentHeadStatus(command, now, updatePickingHead.picking_head, updatePickingHead.id_status);


                        if (statusUpdated)
                        {
                            command.Transaction.Commit();
                            // The early return after commit and the final return after rollback
                            // give the same value as statusUpdated. Both paths leave the using
                            // blocks and dispose the transaction.
                            return statusUpdated;
                        }
                        else
                        {
                            command.Transaction.Rollback();
                        }
                    }
                }
            }
            return statusUpdated;
        }
        /// <summary>
        /// Updates a picking head's fields in a transaction stamped with user_id. It commits only
        /// when UpdatePickingDocumentHead reports success and otherwise rolls back and returns
        /// false.
        /// </summary>
        internal static bool UpdatePickingHead(PickingHead updatePickingHead, int user_id, string connectionString)
        {
            bool isSuccessful = false;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        //get transaction now
                        long now = CommonFunctions.GetTransactionId(user_id, command);

                        //for manual insert and not for picking pda.
                        isSuccessful = new DbCommPickingHead().UpdatePickingDocumentHead(command, now, updatePickingHead);

                        if (isSuccessful)
                        {
                            command.Transaction.Commit();
                            return isSuccessful;
                        }
                        else
                        {
                            command.Transaction.Rollback();
                        }
                    }
                }
            }
            return isSuccessful;
        }

        /// <summary>
        /// Checks whether a picking document is linked by calling the data layer inside a stamped
        /// transaction. True commits whatever that call wrote, and false rolls it back, so the bool
        /// is both the answer and the commit decision.
        /// </summary>
        internal static bool CheckPickingDocumentLinked(int id_picking_head, int user_id, string connectionString)
        {
            bool isSuccessful = false;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        //get transaction now
                        long now = CommonFunctions.GetTransactionId(user_id, command);

                        isSuccessful = new DbCommPickingHead().CheckPickingDocumentLinked(command, now, id_picking_head);

                        if (isSuccessful)
                        {
                            command.Transaction.Commit();
                            return isSuccessful;
                        }
                        else
                        {
                            command.Transaction.Rollback();
                        }
                    }
                }
            }
            return isSuccessful;
        }

        /// <summary>
        /// Updates the delivery method of a picking head in a stamped transaction. user_id is used
        /// both for the stamp and as an argument to the data call.
        /// </summary>
        internal static bool UpdatePickingHeadDeliveryMethod(PickingHead updatePickingHead, int user_id, string connectionString)
        {
            bool isSuccessful = false;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        //get transaction now
                        long now = CommonFunctions.GetTransactionId(user_id, command);

                        // Success commits and returns true. A false result rolls back everything
                        // done on this command, including the stamp call.
                        isSuccessful = new DbCommPickingHead().UpdatePickingHeadDeliveryMethod(command, now, user_id, updatePickingHead);

                        if (isSuccessful)
                        {
                            command.Transaction.Commit();
                            return isSuccessful;
                        }
                        else
                        {
                            command.Transaction.Rollback();
                        }
                    }
                }
            }
            return isSuccessful;
        }

        /// <summary>
        /// Despite taking a PickingHead, this writes picking positions through
        /// UpdatePickingDocumentPosition. It runs in a stamped transaction that is committed only
        /// on success.
        /// </summary>
        internal static bool UpdatePickingPosition(PickingHead updatePickingHead, int user_id, string connectionString)
        {
            bool isSuccessful = false;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        //get transaction now
                        long now = CommonFunctions.GetTransactionId(user_id, command);

                        isSuccessful = new DbCommPickingHead().UpdatePickingDocumentPosition(command, now, updatePickingHead);

                        if (isSuccessful)
                        {
                            command.Transaction.Commit();
                            return isSuccessful;
                        }
                        else
                        {
                            command.Transaction.Rollback();
                        }
                    }
                }
            }
            return isSuccessful;
        }
        /// <summary>
        /// Reads the cargo list product overship for one picking head through CommonFunctions with
        /// a plain command, without a transaction. user_id does not reach the query.
        /// </summary>
        internal static ResponseCargoListProductOvership GetCargoListProductOvership(int id_picking_head, int user_id, string connectionString)
        {
            ResponseCargoListProductOvership responseCargoList = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (SqlCommand command = new SqlCommand("", conn))
                {
                    responseCargoList = CommonFunctions.GetCargoListProductOvership(command, id_picking_head);
                }
            }
            return responseCargoList;
        }
        /// <summary>
        /// Imports a picking head in two steps within one transaction. It first inserts a bare head
        /// carrying only the ERP document setting and the worker, then overwrites it with the
        /// imported values. A failed update rolls back the insert too, so no half-built head
        /// remains. It returns the new id on success and -1 otherwise.
        /// </summary>
        internal static int ImportPickingHead(PickingHead importPickingHead, int user_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        //get transaction now
                        long now = CommonFunctions.GetTransactionId(user_id, command);

                        //for manual insert and not for picking pda.
                        int picking_head_id = new DbCommPickingHead().InsertPickingHead(command, now, new RequestInsertPickingHead { Id_document_erp_setting = importPickingHead.Id_document_erp_setting,Id_worker= user_id });

                        //update document with the wanted values
                        //if the id is not -1, so it executed correctly
                        if (picking_head_id != -1)
                        {
                            // The freshly inserted row is read back so the generated insert date,
                            // id and WMS head number can be copied into the caller's object. This
                            // mutates importPickingHead, which the update below then writes in
                            // full.
                            PickingHead newPickingHead = new DbCommPickingHead().GetPickingHead(command, picking_head_id);
                            importPickingHead.insert_date = newPickingHead.insert_date;
                            importPickingHead.picking_head_id = newPickingHead.picking_head_id;
                            importPickingHead.document_wms_head_number = newPickingHead.document_wms_head_number;

                            // The update runs with the same stamp as the insert, so both steps
                            // share one transaction id.
                            bool isSuccessful = new DbCommPickingHead().UpdatePickingDocumentHead(command, now, importPickingHead);

                            if (isSuccessful)
                            {
                                command.Transaction.Commit();
                                return picking_head_id;
                            }
                            else
                            {
                                command.Transaction.Rollback();
                            }
                        }
                        else
                            //if something went wrong, do rollback
                            command.Transaction.Rollback();
                    }
                }
            }
            // Reached after either rollback branch. -1 matches the failure sentinel that
            // InsertPickingHead itself uses.
            return -1;
        }

        /// <summary>
        /// Same insert-then-update import as ImportPickingHead, but it reports through an
        /// ImpExchangeProduct filled by UpdatePickingDocumentHead_v2 instead of a bare id. The
        /// result starts with Success false, so a failed insert returns it unchanged.
        /// </summary>
        internal static ImpExchangeProduct ImportPickingHead_v2(PickingHead importPickingHead, int user_id, string connectionString)
        {
            //result to be sent to service
            ImpExchangeProduct result = new ImpExchangeProduct()
            {
                Success = false
            };

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using (var tran = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, tran))
                    {
                        //get transaction now
                        long now = CommonFunctions.GetTransactionId(user_id, command);

                        //for manual insert and not for picking pda.
                        int picking_head_id = new DbCommPickingHead().InsertPickingHead(command, now, new RequestInsertPickingHead { Id_document_erp_setting = importPickingHead.Id_document_erp_setting, Id_worker = user_id });

                        //update document with the wanted values
                        //if the id is not -1, so it executed correctly
                        if (picking_head_id != -1)
                        {
                            PickingHead newPickingHead = new DbCommPickingHead().GetPickingHead(command, picking_head_id);
                            importPickingHead.insert_date = newPickingHead.insert_date;
                            importPickingHead.picking_head_id = newPickingHead.picking_head_id;
                            importPickingHead.document_wms_head_number = newPickingHead.document_wms_head_number;

                            // The result object is passed into the data method and replaced by
                            // what comes back. Success and any other fields are decided there.
                            result = new DbCommPickingHead().UpdatePickingDocumentHead_v2(command, now, importPickingHead, result, user_id);
                            //refresh the id because its created the document first and updated after.
                            result.Id_picking_head = picking_head_id;

                            if (result.Success)
                            {
                                command.Transaction.Commit();
                                return result;
                            }
                            else
                            {
                                command.Transaction.Rollback();
                            }
                        }
                        else
                            //if something went wrong, do rollback
                            command.Transaction.Rollback();
                    }
                }
            }
            // Reached only after a rollback. It returns the result with Success false, or whatever
            // the update step put into it.
            return result;
        }
    }

}
