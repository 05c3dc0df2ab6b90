/*
 * Reads and writes picking_head rows: the workers and order types linked to them, notes, status,
 * sort order, cancellation, new heads, and a head with all of its related lists. Every method runs
 * on a SqlCommand passed in by the caller. Each one clears and refills that command's CommandText
 * and Parameters, so calls on one command have to run one after another, and each reader is
 * disposed before its method returns. The sort-order methods also take the connection, open a
 * transaction and attach it to the command. The cancel methods look up the status of the linked
 * document_head and then start a background export task that the method does not wait for. Error
 * handling differs by method: some log and return false or an empty list, the cancel methods log
 * and rethrow, and the rest let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Internal;
using System.Data.SqlClient;
using WMS.WebService.SupportClasses;
using Serilog;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Komunikator;
using WMS.Domain.Exceptions;
using WMS.Domain.Enumerators;
using System.Threading.Tasks;
using System.ComponentModel;
using Newtonsoft.Json;
using PickingHead = WMS.Domain.Manager.Internal.PickingHead;

namespace WMS.WebService.Manager.DatabaseClasses
{
	public partial class DbCommPickingHead
	{
        /// <summary>
        /// Returns the workers linked to one picking head through picking_worker_link, one Worker
        /// for each joined row. The id comes in as a string and is bound as a string parameter, so
        /// SQL Server converts it when it compares it with picking_head.id. If the head is unknown
        /// or has no links, the list is empty. If the same worker is linked twice, that worker
        /// appears twice.
        /// </summary>
        public BindingList<Worker> getWorkersDelegationForPickingDocumentLink(string pickingHead, SqlCommand command)
        {
            BindingList<Worker> workersList = new BindingList<Worker>();
            // The command may still hold parameters from an earlier query on the same connection,
            // so they are cleared before this query's parameter is added.
            command.Parameters.Clear();
            command.CommandText = @" SELECT worker.* FROM picking_head 
 JOIN picking_worker_link ON picking_worker_link.id_picking_head = picking_head.id 
 JOIN worker ON worker.id = picking_worker_link.id_worker 
 WHERE picking_head.id = @id_picking_head ";
            command.Parameters.AddWithValue("@id_picking_head", pickingHead);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {

                    // Only id, erp_id, full_name and id_worker_group are mapped from worker.*; any
                    // other columns are ignored.
                    Worker worker = new Worker
                    {
                        worker_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        erp_id = DbCommHelper.GetStringFromReader(reader, "erp_id"),
                        full_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                        id_worker_group = DbCommHelper.GetIntNullableFromReader(reader, "id_worker_group"),
                    };
                    workersList.Add(worker);
                }
            }
            return workersList;
        }

        /// <summary>
        /// Builds the order-type choices for one worker. It loads document_erp_setting rows for
        /// five document types and keeps only the rows whose id is in that worker's active
        /// picking-document list. Any exception is logged, and the rows collected up to that point
        /// are returned, which may be none.
        /// </summary>
        public List<ResponsePickingOrderType> GetPickingOrderType(SqlCommand command, int workerId)
        {
            List<ResponsePickingOrderType> responses = new List<ResponsePickingOrderType>();
            try
            {
                // This runs first because it uses the same command. It must finish before
                // CommandText and Parameters are replaced for the settings query below.
                List<string> activeDocumentList = DocumentHeadMethods.DatabaseAccess.getPickingDocumentsForWorker(command, workerId);
                command.CommandText = @"SELECT id, erp_document_type, title 
                                        FROM document_erp_setting 
                                        WHERE document_erp_setting.id_document_type IN (@eighteen,@ninteen,@thirtyone,@thirtytwo,@thirtythree)";
                command.Parameters.Clear();
                // Two of the five types are bound as plain integers and the other three through
                // EnumDocumentType casts. Together they make up the IN list of the query.
                command.Parameters.AddWithValue("eighteen", 18);
                command.Parameters.AddWithValue("ninteen", 19);
                command.Parameters.AddWithValue("thirtyone", (int)EnumDocumentType.STORNACIJA_ZALOGE);
                command.Parameters.AddWithValue("thirtytwo", (int)EnumDocumentType.RAZLAGA_ZALOGE);
                command.Parameters.AddWithValue("thirtythree", (int)EnumDocumentType.VRACILO_ZALOGE);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ResponsePickingOrderType response = new ResponsePickingOrderType();
                        int id = DbCommHelper.GetIntFromReader(reader, "id");
                        string erpDocType = DbCommHelper.GetStringFromReader(reader, "erp_document_type");
                        string title = DbCommHelper.GetStringFromReader(reader, "title");
                        response.OrderId = id;
                        // The display text joins the ERP type code and the title with " - ". For
                        // example, erp_document_type "AB" and title "Order" give "AB - Order".
                        response.OrderText = erpDocType + " - " + title;
                        // The match is a string comparison against the worker's list. Id 7 matches
                        // the entry "7" but would not match "07".
                        if (activeDocumentList.Contains(id.ToString()))
                            responses.Add(response);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetPickingOrderType -> error: " + ex.Message);
            }
            return responses;
        }

        /// <summary>
        /// Writes the note and internal_note of one picking head. A null document returns false and
        /// does not touch the database. A null field is written as DBNull, so it clears that
        /// column. The affected-row count is not checked, so an id that matches no row still
        /// returns true. Any exception is logged together with the serialized document and turns
        /// into false.
        /// </summary>
        public bool UpdatePickingDocumentNote(PickingDocumentNote document, int userId, SqlCommand command)
        {
            try
            {
                if (document != null)
                {
                    Log.Information($"UpdatePickingDocumentNote -> userId: {userId}, document: {JsonConvert.SerializeObject(document)}");
                    command.CommandText = "UPDATE picking_head SET note = @note, internal_note = @internal_note WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", document.document_id);
                    command.Parameters.AddWithValue("@note", (object)document.note ?? DBNull.Value);
                    command.Parameters.AddWithValue("@internal_note", (object)document.internal_note ?? DBNull.Value);
                    command.ExecuteNonQuery();
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Log.Error($"UpdatePickingDocumentNote -> userId: {userId}, document: {JsonConvert.SerializeObject(document)}, error: {ex.Message}");
                return false;
            }
        }
        /// <summary>
        /// Sets a picking head's status to ZAKLJUCEN. It returns true only when at least one row
        /// changed, so an unknown id gives false. Exceptions are logged and return false.
        /// </summary>
        public bool ClosePickingDocument(Int32 documentid, Int32 userId, SqlCommand command)
        {
            try
            {
                command.CommandText = "UPDATE picking_head SET id_status = @id_status WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status", (int)EnumMobileDocumentStatus.ZAKLJUCEN);
                command.Parameters.AddWithValue("@id", documentid);
                int readRecords = command.ExecuteNonQuery();
                // This log line is written before the row count is checked, so it also appears
                // when no row was updated.
                Log.Information($"ClosePickingDocument -> userId: {userId}; Dokument pickingHeadId: {documentid} označen kot zaključen.");
                if (readRecords >= 1)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"ClosePickingDocument -> userId: {userId}; Dokument pickingHeadId: {documentid}, error: {ex.Message}");
                return false;
            }

            return false;
        }

        /// <summary>
        /// Cancels a picking head, allowing it only when the linked WMS document_head is ZAKLJUCEN
        /// or when no link exists. A linked status of ZAVRNJEN, POTRJEN or anything else throws a
        /// BusinessLogicException with its own message code. The catch below logs that exception
        /// and rethrows it to the caller. When cancelling is allowed, the ERP status change is
        /// started on a background task and the method returns true without waiting for it.
        /// </summary>
        public bool CancelPickingDocument(int pickingDocumentId, SqlCommand command, int userId)
        {
            try
            {
                bool canCancel = false;
                // The -1 defaults remain when no linked document is read. In that case
                // processPickingStatus receives -1 as the document_head id.
                int id_status = -1;
                int wms_document_head_id = -1;
                string pickingHeadErpHead = "";

                DbCommOrder dbComm = new DbCommOrder();
                // The link check runs on the same command before the status query overwrites it.
                if (dbComm.pickingLinkExists(command, pickingDocumentId))
                {
                    Log.Information($"CancelPickingDocument -> userId: {userId}; pickingDocumentId: {pickingDocumentId} ima povezan dokument.");
                    command.CommandText = @"SELECT document_head.id_status, document_head.id, picking_head.erp_head FROM document_head
                                            LEFT JOIN picking_head_link ON document_head.id = picking_head_link.id_document_head
                                            LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                                            WHERE picking_head_link.id_picking_head = @id_picking_head";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_picking_head", pickingDocumentId);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Only the first row is read. If pickingLinkExists reported a link but
                        // this query returns no row, canCancel stays false and the method returns
                        // true without starting the export.
                        if (reader.Read())
                        {
                            id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                            wms_document_head_id = DbCommHelper.GetIntFromReader(reader, "id");
                            pickingHeadErpHead = DbCommHelper.GetStringFromReader(reader, "erp_head");
                            if(id_status == (int)EnumMobileDocumentStatus.ZAKLJUCEN)//zakljucen
                            {
                                canCancel = true;
                            }
                            else if (id_status == (int)EnumMobileDocumentStatus.ZAVRNJEN)//zavrnjen
                            {
                                throw new BusinessLogicException(EnumErrorMsg.PICKING_LINKED_DOCUMENT_IS_REJCTED, new Exception($"PickingDocumentId: {pickingDocumentId}"));
                            }
                            else if (id_status == (int)EnumMobileDocumentStatus.POTRJEN)//aktiven
                            {
                                throw new BusinessLogicException(EnumErrorMsg.PICKING_LINKED_DOCUMENT_IS_ACTIVE, new Exception($"PickingDocumentId: {pickingDocumentId}"));
                            }
                            else
                            {
                                throw new BusinessLogicException(EnumErrorMsg.PICKING_LINKED_DOCUMENT_OTHER_STATUS, new Exception($"PickingDocumentId: {pickingDocumentId}"));
                            }
                        }
                    }
                }
                else
                {
                    command.CommandText = @"SELECT picking_head.erp_head FROM picking_head
                                            WHERE id = @id_picking_head";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_picking_head", pickingDocumentId);
                    // No link exists, so only erp_head is read. Convert.ToString turns a null
                    // scalar into an empty string.
                    pickingHeadErpHead = Convert.ToString(command.ExecuteScalar());
                    canCancel = true;
                    Log.Information($"CancelPickingDocument -> userId: {userId}; pickingDocumentHead: {pickingHeadErpHead}; pickingDocumentId: {pickingDocumentId} nima povezanega dokumenta. Dovolimo spreminjanje statusa.");
                }

                if(canCancel)
                {
                    // The header object is handed to the AuthHeader constructor, and its
                    // connectionString is then read inside the task. The task gets a connection
                    // string rather than the caller's command, which the caller keeps using after
                    // this method returns.
                    AuthHeaderDomain header = new AuthHeaderDomain();
                    new AuthHeader(header);
                    
                    // The task is not awaited or stored elsewhere. Any exception thrown inside it
                    // does not reach this method's catch block.
                    Task tPickingProcess = Task.Run(() =>
                    {
                        ExportDocument exportDoc = new ExportDocument();
                        exportDoc.processPickingStatus(header.connectionString ,wms_document_head_id, pickingDocumentId, false);
                    });
                    Log.Information($"CancelPickingDocument -> userId: {userId}; documentHeadId: {wms_document_head_id}; pickingDocumentId: {pickingDocumentId} klic za spremembo statusa");
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"CancelPickingDocument -> userId: {userId}; pickingDocumentId: {pickingDocumentId}; exception: {ex.Message}");
                // Business-rule and database errors are logged here and then rethrown, so the
                // caller sees the status-specific exception.
                throw ex;
            }
        }

        /// <summary>
        /// Works like CancelPickingDocument, but the linked document's status is only logged and
        /// never blocks the call. The background status change always starts, including when there
        /// is no link, in which case the document_head id passed is -1. elapsedTime is used only in
        /// the final log line. Errors are logged and rethrown.
        /// </summary>
        public bool CancelPickingDocument_v2(int pickingDocumentId, SqlCommand command, int userId,string elapsedTime)
        {
            try
            {
                int id_status = -1;
                int wms_document_head_id = -1;
                string pickingHeadErpHead = "";

                DbCommOrder dbComm = new DbCommOrder();
                if (dbComm.pickingLinkExists(command, pickingDocumentId))
                {
                    Log.Information($"CancelPickingDocument -> userId: {userId}; pickingDocumentId: {pickingDocumentId} ima povezan dokument.");
                    command.CommandText = @"SELECT document_head.id_status, document_head.id, picking_head.erp_head FROM document_head
                                            LEFT JOIN picking_head_link ON document_head.id = picking_head_link.id_document_head
                                            LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                                            WHERE picking_head_link.id_picking_head = @id_picking_head";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_picking_head", pickingDocumentId);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // A status outside ZAKLJUCEN, ZAVRNJEN and POTRJEN produces no log line
                        // here, and processing carries on as it does for the others.
                        if (reader.Read())
                        {
                            id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                            wms_document_head_id = DbCommHelper.GetIntFromReader(reader, "id");
                            pickingHeadErpHead = DbCommHelper.GetStringFromReader(reader, "erp_head");
                            if (id_status == (int)EnumMobileDocumentStatus.ZAKLJUCEN)//zakljucen
                            {
                                Log.Information($"CancelPickingDocument_v2 -> userId: {userId}; documentHeadId: {wms_document_head_id}; pickingDocumentId: {pickingDocumentId} WMS dokument zaključen.");
                            }
                            else if (id_status == (int)EnumMobileDocumentStatus.ZAVRNJEN)//zavrnjen
                            {
                                Log.Information($"CancelPickingDocument_v2 -> userId: {userId}; documentHeadId: {wms_document_head_id}; pickingDocumentId: {pickingDocumentId} WMS dokument je zavrnjen.");
                            }
                            else if (id_status == (int)EnumMobileDocumentStatus.POTRJEN)//aktiven
                            {
                                Log.Information($"CancelPickingDocument_v2 -> userId: {userId}; documentHeadId: {wms_document_head_id}; pickingDocumentId: {pickingDocumentId} WMS dokument je aktiven.");
                            }
                        }
                    }
                }
                else
                {
                    Log.Information($"CancelPickingDocument_v2 -> userId: {userId}; pickingDocumentId: {pickingDocumentId} Naročilo nima veznega WMS dokumenta.");
                }
                AuthHeaderDomain header = new AuthHeaderDomain();
                new AuthHeader(header);

                // The task is started on every path that reaches this point, whatever status was
                // read above.
                Task tPickingProcess = Task.Run(() =>
                {
                    ExportDocument exportDoc = new ExportDocument();
                    exportDoc.processPickingStatus(header.connectionString, wms_document_head_id, pickingDocumentId, false);
                });
                Log.Information($"CancelPickingDocument_v2 -> userId: {userId}; documentHeadId: {wms_document_head_id}; pickingDocumentId: {pickingDocumentId} klic za spremembo statusa (odkleni v ERP). (elapsedTime: {elapsedTime})");

                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"CancelPickingDocument_v2 -> userId: {userId}; pickingDocumentId: {pickingDocumentId}; exception: {ex.Message}");
                throw ex;
            }
        }

        /// <summary>
        /// Writes two sort_order values in one transaction, so either both rows change or neither
        /// does. To swap two heads, the caller passes each id together with the other head's
        /// current value. For example, heads 10 at 3 and 11 at 4 become (10, 4, 11, 3). Any failure
        /// rolls back, is rethrown to the outer catch and becomes false. Ids that match no row
        /// still return true.
        /// </summary>
        public bool ChangePickingHeadSortOrder(int pickingDoc1Id, int pickingDoc1SortOrder, int pickingDoc2Id, int pickingDoc2SortOrder, SqlConnection connection, SqlCommand command)
        {

            try
            {
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {


                        // SqlClient requires a command on a connection with an open local
                        // transaction to have its Transaction set, otherwise it throws. Both
                        // updates therefore run inside the transaction.
                        command.Transaction = transaction;

                        command.CommandText = "UPDATE picking_head SET sort_order = @sort_order WHERE id = @id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@sort_order", pickingDoc1SortOrder);
                        command.Parameters.AddWithValue("@id", pickingDoc1Id);
                        command.ExecuteNonQuery();

                        command.CommandText = "UPDATE picking_head SET sort_order = @sort_order WHERE id = @id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@sort_order", pickingDoc2SortOrder);
                        command.Parameters.AddWithValue("@id", pickingDoc2Id);
                        command.ExecuteNonQuery();
                        // The commit comes only after both updates have succeeded. An exception
                        // before this point leaves both rows unchanged once the rollback runs.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        throw ex;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Puts one head first and renumbers every other row in picking_head after it, in a single
        /// batch inside a transaction. Any failure rolls back, is rethrown and turns into false.
        /// The pickingDocSortOrder argument does not take part in the SQL.
        /// </summary>
        public bool MovePickingHeadSortOrderOnTop(int pickingDocId, int pickingDocSortOrder, SqlConnection connection, SqlCommand command)
        {
            try
            {
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        command.Transaction = transaction;

                        // The chosen head gets 1. The others are copied into #Temp with null
                        // sort_order sorted last, then numbered 2, 3 and so on by repeatedly
                        // taking the smallest remaining row. Example: A=1, B=2, C=3 with C moved
                        // gives C=1, A=2, B=3. A=null, B=4, C=2 with A moved gives A=1, C=2, B=3.
                        // Rows that share a sort_order are taken in an order the query does not
                        // fix.
                        command.CommandText = @" UPDATE picking_head SET sort_order = 1 WHERE id = @id
                                             Select * Into #Temp From picking_head where id != @id order by case when sort_order is null then 1 else 0 end, sort_order asc
                                             Declare @head int
                                             Declare @sortOrder int
                                             Set @sortOrder = 2
                                             While(Select Count(*) From #Temp) > 0
                                             Begin
                                              Select Top 1 @head = Id From #Temp order by case when sort_order is null then 1 else 0 end, sort_order asc
                                              UPDATE picking_head SET sort_order = @sortOrder WHERE id = @head
                                              set @sortOrder += 1
                                              Delete #Temp Where Id = @head
                                             End";

                        command.Parameters.Clear();
                        // The one @id parameter serves both statements in the batch that refer to
                        // it.
                        command.Parameters.AddWithValue("@id", pickingDocId);
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        // Rethrowing after the rollback sends control to the outer catch, which
                        // reports failure as false.
                        throw;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Moves one head to the end of the sort order by renumbering all the other picking_head
        /// rows, in one transaction. Any failure rolls back, is rethrown and returns false. As in
        /// the on-top method, pickingDocSortOrder does not take part in the SQL.
        /// </summary>
        public bool MovePickingHeadSortOrderOnBottom(int pickingDocId, int pickingDocSortOrder, SqlConnection connection, SqlCommand command)
        {
            try
            {
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        // The command must use this transaction for every statement in the batch,
                        // so a failure partway through rolls back the first UPDATE and the whole
                        // renumbering.
                        command.Transaction = transaction;

                        // The rest are renumbered from 1 upward, with null sort_order last, and
                        // the chosen head then takes the next number. Example: A=1, B=2, C=3 with
                        // A moved to the bottom give A=3, B=1, C=2. Gaps and nulls in other rows
                        // do not change this. Example:
                        // A=1, B=5, C=null with A moved gives A=3, B=1, C=2.
                        command.CommandText = @" UPDATE picking_head SET sort_order = (SELECT MAX(sort_order) FROM picking_head) WHERE id = @id
                                                Select * Into #Temp From picking_head where id != @id order by case when sort_order is null then 1 else 0 end, sort_order asc
                                                Declare @head int
                                                Declare @sortOrder int
                                                Set @sortOrder = 1
                                                While(Select Count(*) From #Temp) > 0
                                                Begin
                                                 Select Top 1 @head = Id From #Temp order by case when sort_order is null then 1 else 0 end, sort_order asc
                                                 UPDATE picking_head SET sort_order = @sortOrder WHERE id = @head
                                                 set @sortOrder += 1
                                                 Delete #Temp Where Id = @head
                                                End
                                                UPDATE picking_head SET sort_order = @sortOrder WHERE id = @id";

                        // @id is used three times in the batch: for the first UPDATE, to keep the
                        // head out of #Temp, and for the final UPDATE that gives it the next
                        // number after the loop.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", pickingDocId);
                        command.ExecuteNonQuery();


                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        throw;
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts a new picking head with status NOV for a manager request and returns its new id.
        /// The from and to locations come from the LOCATION_IN_PICKING and LOCATION_OUT_PICKING
        /// settings of the request's ERP document setting. Exceptions are not caught here and go to
        /// the caller.
        /// </summary>
        private int NewPickingHead(long transactionId, string wms_head_number, RequestInsertPickingHead insertPickingHead, SqlCommand command)
        {
            int? settingLocationInPicking = null;
            int? settingLocationOutPicking = null;
            // The settings are read before the insert because both use the same command.
            List<DocumentSetting> documentSettingList = new DbCommDocumentSetting().getDocumentSettings(command, insertPickingHead.Id_document_erp_setting);
            if (documentSettingList != null && documentSettingList.Count > 0)
            {
                // Find returns the first matching setting. If a setting type is missing, or the
                // settings list is null or empty, the location stays null and is inserted as NULL.
                var settingLocationIn = documentSettingList.Find(s => s.id_setting_type == (int)EnumSetting.LOCATION_IN_PICKING);
                if(settingLocationIn != null)
                    settingLocationInPicking = settingLocationIn.int_value;

                var settingLocationOut = documentSettingList.Find(s => s.id_setting_type == (int)EnumSetting.LOCATION_OUT_PICKING);
                if (settingLocationOut != null)
                    settingLocationOutPicking = settingLocationOut.int_value;
            }

            command.CommandText = @"INSERT INTO picking_head (erp_head, id_document_erp_setting, id_location_from, id_location_to, id_status, insert_date, idt)
                                    VALUES (@erp_head, @id_document_erp_setting, @id_location_from, @id_location_to, @id_status, GETDATE(), @idt); SELECT SCOPE_IDENTITY(); ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@erp_head", wms_head_number);
            command.Parameters.AddWithValue("@id_document_erp_setting", insertPickingHead.Id_document_erp_setting);
            command.Parameters.AddWithValue("@id_status", (int)EnumMobileDocumentStatus.NOV);
            command.Parameters.AddWithValue("@id_location_from", !settingLocationInPicking.HasValue ? (object)DBNull.Value : settingLocationInPicking.GetValueOrDefault());
            command.Parameters.AddWithValue("@id_location_to", !settingLocationOutPicking.HasValue ? (object)DBNull.Value : settingLocationOutPicking.GetValueOrDefault());
            // idt stores the transaction id, which GetPickingNotes_v2 later joins to
            // sys_transaction to find the worker and time.
            command.Parameters.AddWithValue("@idt", transactionId);
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Inserts a picking head from an Android request with status NOV. Unlike the other
        /// overload, the locations and the customer, payer and department ids come straight from
        /// the request, and each null is written as NULL. On any exception it logs all exception
        /// messages at Fatal level and returns 0 instead of throwing, so a result of 0 means the
        /// insert did not produce an id.
        /// </summary>
        private int NewPickingHead(long transactionId, string wms_head_number, WMS.Domain.Android.Request.RequestPickingHead insertPickingHead, SqlCommand command)
        {
            int new_id = 0;
            try
            {
                command.CommandText = @"INSERT INTO picking_head (erp_head, id_document_erp_setting, id_location_from, id_location_to, id_status, insert_date, id_customer, id_customer_payer, id_customer_department, idt)
                                    VALUES (@erp_head, @id_document_erp_setting, @id_location_from, @id_location_to, @id_status, GETDATE(), @id_customer, @id_customer_payer, @id_customer_department, @idt); SELECT SCOPE_IDENTITY(); ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@erp_head", wms_head_number);
                command.Parameters.AddWithValue("@id_document_erp_setting", insertPickingHead.document_erp_setting_id);
                command.Parameters.AddWithValue("@id_status", (int)EnumMobileDocumentStatus.NOV);
                command.Parameters.AddWithValue("@id_location_from", !insertPickingHead.id_location_from.HasValue ? (object)DBNull.Value : insertPickingHead.id_location_from.GetValueOrDefault());
                command.Parameters.AddWithValue("@id_location_to", !insertPickingHead.id_location_to.HasValue ? (object)DBNull.Value : insertPickingHead.id_location_to.GetValueOrDefault());
                command.Parameters.AddWithValue("@id_customer", !insertPickingHead.customer_id.HasValue ? (object)DBNull.Value : insertPickingHead.customer_id.GetValueOrDefault());
                command.Parameters.AddWithValue("@id_customer_payer", !insertPickingHead.customer_payer_id.HasValue ? (object)DBNull.Value : insertPickingHead.customer_payer_id.GetValueOrDefault());
                command.Parameters.AddWithValue("@id_customer_department", !insertPickingHead.customer_department_id.HasValue ? (object)DBNull.Value : insertPickingHead.customer_department_id.GetValueOrDefault());
                command.Parameters.AddWithValue("@idt", transactionId);
                new_id = Convert.ToInt32(command.ExecuteScalar());
            }
            catch (Exception ex)
            {
                string allMessages = CommonFunctions.getAllExceptions(ex);
                Log.Fatal("NewPickingHead -> error: " + allMessages);
            }
            return new_id;
        }
        
        /// <summary>
        /// Sets the status of one picking head and stamps it with the transaction id. It returns
        /// true whether or not a row matched. Exceptions propagate, since nothing is caught here.
        /// </summary>
        public static bool UpdatePickingDocumentHeadStatus(SqlCommand command, long transactionId, int document_head_id, int id_status)
        {
            command.CommandText = "UPDATE picking_head SET id_status = @id_status, idt = @idt WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_status", id_status);
            command.Parameters.AddWithValue("@idt", transactionId);
            command.Parameters.AddWithValue("@id", document_head_id);
            command.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Loads a picking head and then fills in its positions, order positions, position links,
        /// notes, services and carrier errors, one query at a time on the same command.
        /// GetPickingHead has to run first because the later calls read its picking_head_id and
        /// Id_document_erp_setting.
        /// </summary>
        public PickingHead GetPickingHeadWithPositions(SqlCommand command, int id_picking_head)
        {
            PickingHead pickingHead = GetPickingHead(command, id_picking_head);
            pickingHead.documentPositionList = new DbCommDocumentPosition().GetPickingPositionList(command, pickingHead.picking_head_id);
            pickingHead.orderPositionList = new DbCommDocumentPosition().GetOrderPositionList(command, pickingHead.picking_head_id);
            pickingHead.positionDocumentLinkList = new DbCommDocumentPosition().GetPositionPickingLinkList(command, pickingHead.picking_head_id);
            pickingHead.documentNoteList = new DbCommPickingHead().GetPickingNotes_v2(command, id_picking_head);
            pickingHead.documentServices = new DbCommPickingHead().GetPickingServices(command, id_picking_head);
            pickingHead.deliveryCarrierErrors = new DbCommPickingHead().GetDeliveryCarrierErrors(command, id_picking_head);
            // The flag is true only when the error list exists and has at least one item. For
            // example, two errors give true, while zero errors or a null list give false, because
            // a null Count compares as false.
            pickingHead.delivery_carrier_error = pickingHead.deliveryCarrierErrors?.Count > 0;
            pickingHead.is_wms_order = new DbCommPickingHead().CheckIfWmsOrder(command, pickingHead);
            return pickingHead;
        }

        /// <summary>
        /// Reports whether an ERP document setting has the given setting type with int_value 1.
        /// Because the WHERE clause filters on ds.id_setting_type, rows without that setting are
        /// dropped. A missing setting therefore reads as false, and so does any value other than 1.
        /// Only the first row is read.
        /// </summary>
        public bool GetGeneralSettingForPickingDocument(string idDocumentErpSetting, string idSettingType, SqlCommand command)
        {
            bool settingValue = false;
            command.CommandText = @"SELECT ds.int_value
                                    FROM document_erp_setting des
                                    LEFT JOIN document_setting ds ON ds.id_document_erp_setting = des.id
                                    WHERE des.id = @id_document_erp_setting AND ds.id_setting_type = @id_setting_type";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_erp_setting", idDocumentErpSetting);
            command.Parameters.AddWithValue("@id_setting_type", idSettingType);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    settingValue = (DbCommHelper.GetIntFromReader(reader, "int_value") == 1);
                }
            }
            return settingValue;
        }

        /// <summary>
        /// Lists the notes from document_note that belong to the document_head linked to this
        /// picking head, oldest first. The join to picking_head_link uses a constant condition, so
        /// the WHERE clause is what ties each note to a linked document_head. With no link, the
        /// list is empty. id_document_head is filled from the id_picking_head column.
        /// </summary>
        public List<DocumentNote> GetPickingNotes(SqlCommand command, int id_picking_head)
        {
            List<DocumentNote> documentNoteList = new List<DocumentNote>();
            command.CommandText = @"SELECT id_picking_head, id_worker, full_name, modify_datetime, message 
                                    FROM document_note 
                                    LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = @id_picking_head 
                                    LEFT JOIN worker ON id_worker = worker.id 
                                    WHERE document_note.id_document_head = picking_head_link.id_document_head 
                                    ORDER BY modify_datetime ASC ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_picking_head", id_picking_head);
            DocumentNote documentNote;
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    documentNote = new DocumentNote
                    {
                        id_document_head = DbCommHelper.GetIntFromReader(reader, "id_picking_head"),
                        id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                        worker_full_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                        modify_datetime = DbCommHelper.GetDateTimeFromReader(reader, "modify_datetime"),
                        message = DbCommHelper.GetStringFromReader(reader, "message")
                    };
                    documentNoteList.Add(documentNote);
                }
            }
            return documentNoteList;
        }
        
        /// <summary>
        /// Builds notes from picking_head itself: the note column, plus the worker and event_time
        /// of the sys_transaction row referenced by idt. Each matching picking_head row gives one
        /// entry, even when the note is empty. Errors are logged and the list collected so far is
        /// returned.
        /// </summary>
        public List<DocumentNote> GetPickingNotes_v2(SqlCommand command, int id_picking_head)
        {
            List<DocumentNote> documentNoteList = new List<DocumentNote>();
            try
            {
                command.CommandText = @"SELECT picking_head.id, worker.id id_worker, worker.full_name, sys_transaction.event_time, picking_head.note 
                                        FROM picking_head 
                                        LEFT JOIN sys_transaction ON sys_transaction.id = picking_head.idt
                                        LEFT JOIN worker ON sys_transaction.id_worker = worker.id 
                                        WHERE picking_head.id = @id_picking_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_head", id_picking_head);
                DocumentNote documentNote;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        documentNote = new DocumentNote
                        {
                            id_document_head = DbCommHelper.GetIntFromReader(reader, "id"),
                            id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            worker_full_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                            modify_datetime = DbCommHelper.GetDateTimeFromReader(reader, "event_time"),
                            message = DbCommHelper.GetStringFromReader(reader, "note")
                        };
                        documentNoteList.Add(documentNote);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetPickingNotes_v2 -> napaka: " + ex.Message);
            }
            return documentNoteList;
        }

        /// <summary>
        /// Returns the delivery_carrier_errors_log rows recorded against the document_head linked
        /// to this picking head. With no link, the list is empty. Exceptions are not caught here.
        /// </summary>
        public List<DeliveryCarrierErrors> GetDeliveryCarrierErrors(SqlCommand command, int id_picking_head)
        {
            List<DeliveryCarrierErrors> deliveryCarrierErrors = new List<DeliveryCarrierErrors>();
            command.CommandText = @"SELECT delivery_carrier_errors_log.id, delivery_carrier_errors_log.id_document_head, error_message, level, event_datetime 
                                    FROM delivery_carrier_errors_log 
                                    LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = @id_picking_head 
                                    WHERE delivery_carrier_errors_log.id_document_head = picking_head_link.id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_picking_head", id_picking_head);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    DeliveryCarrierErrors item = new DeliveryCarrierErrors
                    {
                        ErrorId = DbCommHelper.GetIntFromReader(reader, "id"),
                        DocumentHeadId = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
                        ErrorMessage = DbCommHelper.GetStringFromReader(reader, "error_message"),
                        Level = DbCommHelper.GetStringFromReader(reader, "level"),
                        EventDatetime = DbCommHelper.GetDateTimeFromReader(reader, "event_datetime")
                    };
                    deliveryCarrierErrors.Add(item);
                }
            }
            return deliveryCarrierErrors;
        }

        /// <summary>
        /// Returns true only when the head's ERP document setting has an IS_WMS_ORDER entry whose
        /// int_value is 1. A missing entry, another value or any exception gives false, and the
        /// exception is logged.
        /// </summary>
        public bool CheckIfWmsOrder(SqlCommand command, PickingHead pickingHead)
        {
            try
            {
                command.CommandText = @"SELECT int_value
                                        FROM document_setting
                                        WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", pickingHead.Id_document_erp_setting);
                command.Parameters.AddWithValue("@id_setting_type", (int)EnumSetting.IS_WMS_ORDER);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Returning from inside the using block still disposes the reader, so the
                        // command is free for the next call.
                        return DbCommHelper.GetIntFromReader(reader, "int_value") == 1;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("CheckIfWmsOrder -> napaka: " + ex.Message);
            }
            return false;
        }
	}
}
