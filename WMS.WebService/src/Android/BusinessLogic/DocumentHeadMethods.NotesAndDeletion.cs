/*
 * Reads, updates and deletes document-head data for the Android-facing service, using a SqlCommand
 * that the caller passes in. Each method overwrites the command's CommandText and clears its
 * Parameters before it runs, and every reader it opens is closed by a using block before the next
 * statement reuses the command. The note methods read a head's note or internal note, and upsert
 * or delete one worker's row in document_note. deleteDocument is the central path: it checks
 * positions and status, resolves picking links, clears dependent tables through helpers in this
 * file and in MasterData, then deletes the head and requires exactly one affected row. The
 * remaining methods read routing entries, open-picking counts, last change times, delivery
 * services and default package types, and one sets the package count while the head is temporarily
 * forced to open.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.ServiceModel.Security;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
//using WMS.Domain.Helpers;
using WMS.WebService.Android.DatabaseClasses;
//using WMS.WebService.Android.ObjectClasses;
using WMS.WebService.SupportClasses;
using static WMS.WebService.Android.BusinessLogic.DocumentHeadMethods.DatabaseAccess;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {

            /// <summary>
            /// Looks up a location id by its code and returns it as a string, or null when no
            /// location row has that code.
            /// </summary>
            public static string GetWarehouseFromId(SqlCommand command, string warehouse_from_code)
            {
                string warehouse_from_id = null;
                command.CommandText = " SELECT id FROM location WHERE code = @warehouse_from_code";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@warehouse_from_code", warehouse_from_code);

                using (SqlDataReader dr_head = command.ExecuteReader())
                {
                    // Only the first matching row is used, so if the code is duplicated the choice
                    // depends on the order the database returns.
                    if (dr_head.Read())
                    {
                        warehouse_from_id = DbCommHelper.GetStringFromReader(dr_head, "id");
                    }
                }
                return warehouse_from_id;
            }

            /// <summary>
            /// Returns the head's from and to location ids as a pair, with Key as the from id and
            /// Value as the to id.
            /// </summary>
            public static KeyValuePair<int?, int?> getDocumentLocation(SqlCommand command, int document_head_id)
            {
                command.CommandText = @" SELECT id_location_from, id_location_to FROM document_head
                                        WHERE id = @inventory_head_id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@inventory_head_id", document_head_id);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        int? id_location_from = null;
                        int? id_location_to = null;
                        // The to id is read only when the from id is present. A head with a NULL
                        // from location therefore yields (null, null) even if its to location is
                        // set, and so does a missing head. For example, from=3 and to=NULL gives
                        // (3, null).
                        if (dr["id_location_from"] != System.DBNull.Value)
                        {
                            id_location_from = Convert.ToInt32(dr["id_location_from"]);
                            if (dr["id_location_to"] != System.DBNull.Value)
                                id_location_to = Convert.ToInt32(dr["id_location_to"]);
                            return new KeyValuePair<int?, int?>(id_location_from, id_location_to);
                        }
                    }
                }
                return new KeyValuePair<int?, int?>(null, null);
            }
            /// <summary>
            /// Builds the note view for one document head. The head's note goes into workerNote
            /// when the worker who made the head's last transaction is the requesting worker, and
            /// into otherNoteList otherwise.
            /// </summary>
            public static ResponseHeadNote getDocumentNote(SqlCommand command, int head_id, int worker_id)
            {
                // otherNoteList is created up front, so callers get an empty list rather than null
                // when the head does not exist or when the note belongs to the requester.
                ResponseHeadNote responseHeadNote = new ResponseHeadNote { otherNoteList = new List<ResponseNote>() };

                // The LEFT JOINs keep the head row when it has no transaction or no worker. In
                // that case full_name and event_time come back as DBNull and go through the reader
                // helpers.
                command.CommandText = @"SELECT document_head.id, worker.id worker_id, worker.full_name, sys_transaction.event_time, document_head.note 
                                        FROM document_head 
                                        LEFT JOIN sys_transaction ON sys_transaction.id = document_head.idt
                                        LEFT JOIN worker ON sys_transaction.id_worker = worker.id 
                                        WHERE document_head.id = @id_document_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", head_id);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ResponseNote responseNote = new ResponseNote();

                        responseNote.id = Convert.ToInt32(reader["id"]);
                        responseNote.worker_full_name = reader["full_name"].ToString();
                        responseNote.modify_datetime = DbCommHelper.GetDateTimeFromReader(reader, "event_time");
                        responseNote.message = reader["note"].ToString();
                        int id_worker = DbCommHelper.GetIntFromReader(reader, "worker_id");
                        // For example, if worker 7 asks and the head's transaction was made by
                        // worker 7, the note becomes workerNote. If it was made by worker 9, it is
                        // added to otherNoteList.
                        if (worker_id == id_worker)
                        {
                            responseHeadNote.workerNote = responseNote;
                        }
                        else
                        {
                            responseHeadNote.otherNoteList.Add(responseNote);
                        }
                    }
                }

                return responseHeadNote;
            }

            /// <summary>
            /// Returns the head's public note for a popup. When no head matches the id, an empty
            /// ResponseNote is returned with none of its fields set.
            /// </summary>
            public static ResponseNote getDocumentNotePopup(SqlCommand command, string id)
            {
                ResponseNote note = new ResponseNote();

                command.CommandText = @"SELECT note 
                                        FROM document_head
                                        WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", id);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The id is parsed only after a row is found. The id string must still be
                        // numeric, or Convert.ToInt32 throws.
                        note.id = Convert.ToInt32(id);
                        note.worker_full_name = "";
                        // The timestamp is the server's current time at the moment of reading, not
                        // a stored modification time, and the worker name is left blank.
                        note.modify_datetime = DateTime.Now;
                        note.message = reader["note"].ToString();
                    }
                }
                return note;
            }

            /// <summary>
            /// Same shape as getDocumentNotePopup but reads internal_note. It shares the same
            /// rules: the id is parsed only on a hit, and the timestamp is the current time.
            /// </summary>
            public static ResponseNote getDocumentInternalNotePopup(SqlCommand command, string id)
            {
                ResponseNote note = new ResponseNote();

                command.CommandText = @"SELECT internal_note
                                        FROM document_head
                                        WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", id);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        note.id = Convert.ToInt32(id);
                        note.worker_full_name = "";
                        note.modify_datetime = DateTime.Now;
                        note.message = reader["internal_note"].ToString();
                    }
                }
                return note;
            }

            /// <summary>
            /// Upserts the single document_note row for a (head, worker) pair and returns its id,
            /// time and message as stored, or null if the statement outputs no row.
            /// </summary>
            public static ResponseNote mergeDocumentNote(SqlCommand command, int head_id, int worker_id, string message)
            {
                // The match key is the pair of head id and worker id, so each worker keeps at most
                // one note per head through this path. An update stamps GETDATE(). An insert
                // supplies no modify_datetime, so the output value is whatever the table assigns.
                command.CommandText = @"MERGE document_note AS target
                                        USING (VALUES (@id_document_head, @id_worker, @message)) 
                                          AS source (id_document_head, id_worker, message) 
                                        ON target.id_document_head = source.id_document_head AND target.id_worker = source.id_worker 
                                        WHEN MATCHED THEN 
                                          UPDATE SET modify_datetime = GETDATE(), message = source.message 
                                        WHEN NOT MATCHED THEN 
                                          INSERT (id_document_head, id_worker, message) 
                                          VALUES (source.id_document_head, source.id_worker, source.message) 
                                        OUTPUT INSERTED.id, INSERTED.modify_datetime, INSERTED.message; ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", head_id);
                command.Parameters.AddWithValue("@id_worker", worker_id);
                // A null message is sent as DBNull so the column is set to NULL. AddWithValue
                // cannot take a plain null here.
                command.Parameters.AddWithValue("@message", message != null ? (object)message : System.DBNull.Value);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // OUTPUT returns the row as it stands after the insert or update, so the
                    // caller sees the values that were actually saved.
                    if (reader.Read())
                    {
                        ResponseNote responseNote = new ResponseNote();

                        responseNote.id = Convert.ToInt32(reader["id"]);
                        responseNote.modify_datetime = DbCommHelper.GetDateTimeFromReader(reader, "modify_datetime");
                        responseNote.message = reader["message"].ToString();
                        return responseNote;
                    }
                }

                return null;
            }

            /// <summary>
            /// Removes the worker's own note for the head. A missing row is not an error, because
            /// ExecuteNonQuery simply affects zero rows.
            /// </summary>
            public static void deleteDocumentNote(SqlCommand command, int head_id, int worker_id)
            {
                command.CommandText = @" DELETE FROM document_note WHERE id_document_head = @id_document_head AND id_worker = @id_worker ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", head_id);
                command.Parameters.AddWithValue("@id_worker", worker_id);
                command.ExecuteNonQuery();
            }

            /// <summary>
            /// Deletes every export note row linked to the head. The affected count is captured but
            /// not checked, so zero rows is accepted.
            /// </summary>
            public static void deleteDocumentExportNote(SqlCommand command, int documentHeadId)
            {
                command.CommandText = " DELETE FROM document_export_note WHERE id_document_head = @id_document_head ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                int deleteCount = command.ExecuteNonQuery();
            }

            /// <summary>
            /// Deletes the rows whose id_document_head_production_link column equals the given id.
            /// The IF EXISTS guard means the DELETE statement runs only when such a row is present.
            /// </summary>
            public static void deleteDocumentProductionLink(SqlCommand command, int documentHeadId)
            {
                command.CommandText = @"IF EXISTS (SELECT * FROM document_head_production_link WHERE id_document_head_production_link = @id_document_head_production_link)
                                        BEGIN
                                            DELETE FROM document_head_production_link WHERE id_document_head_production_link = @id_document_head_production_link 
                                        END";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head_production_link", documentHeadId);
                int deleteCount = command.ExecuteNonQuery();
            }

            /// <summary>
            /// Finds the route plan attached to the head through document_head_proof_of_delivery
            /// and deletes that plan. Any exception is logged at Fatal level and swallowed, so
            /// deleteDocument carries on after a failure here.
            /// </summary>
            public static void deleteDocumentRoutePlan(SqlCommand command, int documentHeadId)
            {
                int routePlanId = -1;

                try
                {
                    // Only the first proof-of-delivery row is read. If a head is linked to several
                    // route plans, only one of them is handled.
                    command.CommandText = @"SELECT id_route_plan FROM document_head_proof_of_delivery WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", documentHeadId);

                    using (SqlDataReader route_plan_link_dr = command.ExecuteReader())
                    {
                        if (route_plan_link_dr.Read())
                        {
                            routePlanId = DbCommHelper.GetIntFromReader(route_plan_link_dr, "id_route_plan");
                        }
                    }

                    // routePlanId starts at -1, so only a positive id read from the row triggers
                    // the deletes. No row, or an id of 0 or less, leaves the data untouched.
                    if (routePlanId > 0)
                    {
                        // This deletes by route plan, not by head, so proof-of-delivery rows of
                        // every document on that plan are removed. They go before the route_plan
                        // row they point at.
                        command.CommandText = @"DELETE FROM document_head_proof_of_delivery WHERE id_route_plan = @id_route_plan";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_route_plan", routePlanId);
                        command.ExecuteNonQuery();

                        command.CommandText = @"DELETE FROM route_plan WHERE id = @id_route_plan";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_route_plan", routePlanId);
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Serilog.Log.Fatal($"deleteDocumentRoutePlan -> error: {ex.Message}");
                }
            }

            /// <summary>
            /// Deletes a document head together with its dependent rows, and returns true only when
            /// exactly one head row was removed. Business-rule failures throw
            /// BusinessLogicException. A SQL foreign-key violation is turned into a
            /// BusinessLogicException, other SQL errors are rethrown, and false is returned only
            /// for a SqlException that carries no errors.
            /// </summary>
            internal static bool deleteDocument(SqlCommand command, int document_head_id, int id_document_erp_setting)
            {
                // deleteFinishedFlag is raised after each completed step, from 1 through 18.
                int deleteFinishedFlag = 0;
                try
                {
                    deleteFinishedFlag = 1; //Označi v primeru, da je prišlo do napake

                    DbCommPosition dbCommPosition = new DbCommPosition();
                    // Orphan positions are removed first, so the has_positions check that follows
                    // looks only at what is left.
                    dbCommPosition.deleteOrphanPositions(command, document_head_id);
                    // has_positions comes from the v_document_head_empty view through a LEFT JOIN.
                    // A head with no row in the view gives DBNull, which is treated as having no
                    // positions.
                    command.CommandText = @"SELECT v_de.has_positions
                FROM document_head
                LEFT JOIN v_document_head_empty v_de ON v_de.id_document_head = document_head.id
                WHERE document_head.id = @inventory_head_id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);

                    object scalarValue = command.ExecuteScalar();

                    // A true value stops the deletion before anything else is changed.
                    if (scalarValue != null && scalarValue != System.DBNull.Value && Convert.ToBoolean(scalarValue))
                        throw new BusinessLogicException(EnumErrorMsg.DBCOMMCOMMON_HEAD_HAS_POSITIONS);                 

                    //Preveri status glave
                    command.CommandText = @"SELECT id_status FROM document_head WHERE id = @inventory_head_id ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    int status_document = -1;
                    // Only an open head may be deleted. A NULL status skips the check. Any other
                    // status throws, with the status number included in the inner exception's
                    // message.
                    if (command.ExecuteScalar() != System.DBNull.Value && (status_document = Convert.ToInt32(command.ExecuteScalar())) != WMS.Domain.Enumerators.EnumDocumentOrOrderStatus.DOCUMENT_STATUS_OPEN)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.DBCOMMCOMMON_HEAD_STATUS_NOT_ALLOWING_DELETE, new Exception("Status:" + status_document + ")"));
                    }

                    // The picking head ids are collected before the links are deleted, because the
                    // loop at the end still needs them after deleteDocumentHeadLinks has removed
                    // the link rows.
                    List<int> picking_head_id_list = new List<int>();

                    command.CommandText = @"SELECT id_picking_head FROM picking_head_link WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    using (SqlDataReader link_dr = command.ExecuteReader())
                    {
                        while (link_dr.Read())
                        {
                            picking_head_id_list.Add(Convert.ToInt32(link_dr["id_picking_head"]));
                        }
                    }
                    // The picking status processing and link removal run only when the head is
                    // linked to at least one picking head.
                    if (picking_head_id_list.Count > 0)
                    {
                        deleteFinishedFlag = 2; //Neke povezave sploh je

                        // Picking status is reprocessed only when checkIfDocumentOrOrderOnRoute
                        // returns false. When it returns true, this step is skipped but the links
                        // are still deleted.
                        if (!checkIfDocumentOrOrderOnRoute(command, document_head_id))
                        {
                            WMS.Domain.AuthHeaderDomain authHeader = new WMS.Domain.AuthHeaderDomain();
                            var ah = new AuthHeader(authHeader);
                            WMS.WebService.Komunikator.ExportDocument ws_export = new WMS.WebService.Komunikator.ExportDocument();
                            // The export web-service object is called with the connection string
                            // of a freshly built AuthHeaderDomain, not through the passed command.
                            // The final false argument is passed through as given.
                            ws_export.processPickingStatus(authHeader.connectionString, document_head_id, picking_head_id_list, false);
                        }

                        deleteFinishedFlag = 3;
                        // Link rows are removed here, so the later head delete does not run into
                        // them.
                        MasterData.deleteDocumentHeadLinks(command, document_head_id);
                        deleteFinishedFlag = 4; //Dosežena metoda v MasterData
                    }

                    //Oprosti tiskalnika
                    command.CommandText = @"UPDATE print_label SET id_document_head = @null_value WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@null_value", System.DBNull.Value);
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.ExecuteNonQuery();
                    deleteFinishedFlag = 5; //Tudi če je binding nesmiseln, je narejen - referenca je NULL
                                            //Ostala brisanja binding-ov iz drugih tabel
                    command.CommandText = @"DELETE FROM document_note WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.ExecuteNonQuery();
                    deleteFinishedFlag = 6;

                    command.CommandText = @"DELETE FROM document_signature WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.ExecuteNonQuery();
                    deleteFinishedFlag = 7;

                    command.CommandText = @"DELETE FROM document_head_delivery_carrier_service WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.ExecuteNonQuery();
                    deleteFinishedFlag = 8;

                    command.CommandText = @"DELETE FROM delivery_carrier_errors_log WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.ExecuteNonQuery();
                    deleteFinishedFlag = 9;

                    command.CommandText = @"DELETE FROM delivery_custom_posta_slovenije WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.ExecuteNonQuery();
                    deleteFinishedFlag = 10;

                    command.CommandText = @"DELETE FROM delivery_custom_delivery_data WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.ExecuteNonQuery();
                    deleteFinishedFlag = 11;

                    command.CommandText = @"DELETE FROM print_pdf WHERE id_document_head = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.ExecuteNonQuery();
                    deleteFinishedFlag = 12;

                    // These two helpers reuse the same command, so its text and parameters are
                    // replaced again. The production-link helper is called with the head id.
                    deleteDocumentExportNote(command, document_head_id);
                    deleteFinishedFlag = 13;

                    deleteDocumentProductionLink(command, document_head_id);
                    deleteFinishedFlag = 14;

                    // Both statements run in one batch with a single parameter. Position details
                    // are deleted only where their amount is 0. If any detail with a non-zero
                    // amount remains, deleting its position can raise a foreign-key violation,
                    // which is caught below and reported as BusinessLogicException.
                    command.CommandText = @"--Delete from document_position_detail
                                            DELETE FROM document_position_detail
                                            WHERE id_document_position IN (
                                                SELECT id
                                                FROM document_position
                                                WHERE id_document_head IN (
                                                    SELECT id
                                                    FROM document_head
                                                    WHERE id = @inventory_head_id
                                                ) AND document_position_detail.amount = 0 --zagotovimo, da slučajno ne brišemo detajlov s količinami!
                                            );

                                            --Delete from document_position
                                            DELETE FROM document_position
                                            WHERE id_document_head IN (
                                                SELECT id
                                                FROM document_head
                                                WHERE id = @inventory_head_id
                                            );";

                    //Vse lahko skočimo skozi v eni SQL string
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.ExecuteNonQuery();
                    deleteFinishedFlag = 15;

                    // A failure in the route plan step is only logged inside the helper, so it
                    // never stops the head delete.
                    deleteDocumentRoutePlan(command, document_head_id);
                    deleteFinishedFlag = 16;

                    // affectedRecords is normally 1. It is 0 if the head vanished after the checks
                    // above, and the result is judged only after the picking-head cleanup.
                    command.CommandText = @"--Delete from document_head
                                            DELETE FROM document_head 
                                            WHERE 
                                                id = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    int affectedRecords = command.ExecuteNonQuery();
                    deleteFinishedFlag = 17;

                    // The next-order entries are cleared for every picking head collected earlier,
                    // after the head itself is already gone.
                    foreach (int id_picking_head in picking_head_id_list)
                    {
                        MasterData.deleteFromPickingHeadNextOrder(id_picking_head, command);
                    }
                    deleteFinishedFlag = 18;

                    // Any count other than 1 throws with the count in the inner exception. For
                    // example, 0 gives the message "Affected:0".
                    if (affectedRecords == 1) return true;
                    else throw new BusinessLogicException(EnumErrorMsg.DBCOMMCOMMON_DELETE_AFFECTED_ILLEGAL_RECORD_NUMBER, new Exception("Affected:" + affectedRecords));
                }
                catch (SqlException ex)
                {
                    // Only the first SQL error number is examined.
                    if (ex.Errors.Count > 0)
                    {
                        switch (ex.Errors[0].Number)
                        {
                            // A foreign-key violation usually means another table still references
                            // the head or its positions. It is reported as a business error that
                            // wraps the original exception.
                            case ((Int32)WMS.GenericException.GenericDatabaseErrorConstants.MsSqlForeignKeyViolation):
                                throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_DELETE_HEAD_FOREIGN_KEY_EXCEPTION, ex);
                            default:

                                // Any other SQL error is rethrown unchanged, keeping its stack
                                // trace.
                                throw;
                        }
                    }
                    // Reached only when the SqlException has no error entries.
                    return false;
                }
            }

            /// <summary>
            /// Returns whatever MasterData.getBatchPickingDocumentList produces for the ERP
            /// setting, picking head, product and package date. The local response object and
            /// worker_id are not used.
            /// </summary>
            internal static ResponsePickingDocumentList GetBatchPickingDocumentHeads(int worker_id, int id_document_erp_setting, string picking_head, int? product_id, DateTime package_date, SqlCommand command)
            {
                ResponsePickingDocumentList response = new ResponsePickingDocumentList();

                return MasterData.getBatchPickingDocumentList(command, id_document_erp_setting, picking_head, product_id, package_date);

            }

            /// <summary>
            /// Lists the routing-database connections whose route matches the given username and
            /// stored password hash. It queries MasterRoutingDB across databases through the same
            /// connection.
            /// </summary>
            internal static List<ResponseMultiDbConn> GetMultipleDbConnectionData(SqlCommand command, string username, string passwordMD5)
            {
                List<ResponseMultiDbConn> listToReturn = new List<ResponseMultiDbConn>();
                command.CommandText = @"SELECT MultipleDbConnection.Id, MultipleDbConnection.RouteId, MultipleDbConnection.Name FROM MasterRoutingDB.dbo.MultipleDbConnection
                                        LEFT JOIN MasterRoutingDB.dbo.RoutingTable ON MultipleDbConnection.RouteId = RoutingTable.RouteId
                                        WHERE RoutingTable.Username = @username AND RoutingTable.PasswordHash = @passwordHash ";
                // The password value is compared as given against RoutingTable.PasswordHash, so
                // the caller must pass it already hashed in the form the table stores.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@username", username);
                command.Parameters.AddWithValue("@passwordHash", passwordMD5);
                command.ExecuteNonQuery();
                // Each row becomes one entry with Id, RouteId and Name read as strings. No match
                // returns an empty list.
                using (SqlDataReader dr_head = command.ExecuteReader())
                {
                    while (dr_head.Read())
                    {
                        ResponseMultiDbConn partialEntry = new ResponseMultiDbConn
                        {
                            Id = DbCommHelper.GetStringFromReader(dr_head, "Id"),
                            RouteId = DbCommHelper.GetStringFromReader(dr_head, "RouteId"),
                            Name = DbCommHelper.GetStringFromReader(dr_head, "Name"),
                        };
                        listToReturn.Add(partialEntry);
                    }
                }                
                return listToReturn;
            }

            /// <summary>
            /// Counts picking heads whose status is anything other than finished, and returns the
            /// count as a string, for example "12".
            /// </summary>
            internal static string GetEachDatabaseDataNumOfOpenDocuments(SqlCommand command)
            {
                string numOfOpenDocuments = "";
                command.CommandText = "SELECT COUNT(*) AS NumberOfOpenDocuments FROM picking_head WHERE id_status != @status";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@status", WMS.Domain.Enumerators.EnumDocumentOrOrderStatus.DOCUMENT_STATUS_FINISHED);
                command.ExecuteNonQuery();
                // COUNT(*) always returns one row, so the value is always filled in. An empty
                // string would be returned only if no row were read.
                using (SqlDataReader dr_head = command.ExecuteReader())
                {
                    while (dr_head.Read())
                    {                     
                        numOfOpenDocuments = DbCommHelper.GetStringFromReader(dr_head, "NumberOfOpenDocuments");
                    }
                }
                return numOfOpenDocuments;
            }

            /// <summary>
            /// Returns, as a string, the event time of the most recent transaction on any picking
            /// head belonging to the worker who has this PIN, or an empty string when there is
            /// none.
            /// </summary>
            internal static string GetEachDatabaseDataLastChangeTime(string pin, SqlCommand command)
            {           
                // The worker is resolved first on the same command, and the query below replaces
                // that command text. Its id_user is what gets matched against id_worker.
                WMS.Domain.Android.Worker worker = LoginMethods.GetWorkerForPin(command, pin);
                string ev_time = "";

                // TOP 1 with a descending order yields at most one row. The LEFT JOIN means a
                // picking head without a transaction can supply a NULL event time.
                command.CommandText = @"SELECT TOP 1 sys_transaction.event_time FROM picking_head 
                                        LEFT JOIN sys_transaction ON sys_transaction.id = picking_head.idt
                                        WHERE id_worker = @id_worker ORDER BY sys_transaction.event_time desc";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_worker", worker.id_user);
                command.ExecuteNonQuery();
                using (SqlDataReader dr_head = command.ExecuteReader())
                {
                    while (dr_head.Read())
                    {
                        ev_time = DbCommHelper.GetStringFromReader(dr_head, "event_time");
                    }
                }

                return ev_time;
            }

            /// <summary>
            /// Sets number_of_packages and the transaction id on a head while its status is
            /// temporarily forced to open, then puts the original status back. Returns true on
            /// success.
            /// </summary>
            internal static bool setNumberOfPackagesOnDocumentHead(SqlCommand command, long transactionId, int documentHeadId, int numberOfPackages)
            {
                try
                {
                    WMS.WebService.External.PackageDeliveryMethods packageDeliveryMethods = new External.PackageDeliveryMethods();
                    // The current status is saved so it can be restored after the update. Only a
                    // head that is not already open is switched.
                    int oldStatus = packageDeliveryMethods.getHeadStatus(command, documentHeadId);
                    bool statusWasChanged = false;

                    if (oldStatus != WMS.Domain.Enumerators.EnumDocumentOrOrderStatus.DOCUMENT_STATUS_OPEN)
                    {
                        packageDeliveryMethods.updateHeadStatus(command, documentHeadId, EnumDocumentOrOrderStatus.DOCUMENT_STATUS_OPEN);
                        statusWasChanged = true;
                    }

                    // idt is overwritten with the caller's transaction id, which ties this change
                    // to that transaction.
                    command.CommandText = @"UPDATE document_head 
                                            SET number_of_packages = @number_of_packages, idt = @idt 
                                            WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@number_of_packages", numberOfPackages);
                    command.Parameters.AddWithValue("@idt", transactionId);
                    command.Parameters.AddWithValue("@id", documentHeadId);
                    command.ExecuteNonQuery();

                    // The restore runs only when the status was actually changed. For example, a
                    // head with a non-open status goes to open, gets updated, and returns to its
                    // old status.
                    if (statusWasChanged)
                    {
                        packageDeliveryMethods.updateHeadStatus(command, documentHeadId, oldStatus);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception is logged with the head id and the method returns false. Steps
                    // after the failing one, including the status restore, do not run.
                    Serilog.Log.Error($"setNumberOfPackagesOnDocumentHead - Document head ID: {documentHeadId} - napaka: {ex.Message}");
                    return false;
                }
            }

            /// <summary>
            /// Lists the carrier services available for the head's delivery method. When a default
            /// one of four specific service ids is present, all four of those ids are dropped.
            /// Errors are logged, and whatever was collected so far is returned.
            /// </summary>
            internal static List<WMS.Domain.Manager.Internal.AdditionalServices> getDeliveryServices(SqlCommand command, string document_head_id)
            {
                List<WMS.Domain.Manager.Internal.AdditionalServices> latestServices = new List<WMS.Domain.Manager.Internal.AdditionalServices>();

                try
                {
                    // The LEFT JOIN chain still yields one row with a NULL service when the head
                    // has no method, setting or services. Such rows are removed by the empty
                    // ServiceId check below.
                    command.CommandText = @"SELECT delivery_carrier_service.service_id, delivery_carrier_service.id_delivery_carrier, 
                                            delivery_carrier_setting.name, delivery_carrier_service.description, delivery_carrier_service.is_enabled, 
                                            delivery_carrier_service.is_default
                                            FROM document_head 
                                            LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                            LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting 
                                            LEFT JOIN delivery_carrier_service ON delivery_carrier_service.id_delivery_carrier = delivery_carrier_setting.id_delivery_carrier 
                                            WHERE document_head.id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", document_head_id);

                    using (SqlDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            WMS.Domain.Manager.Internal.AdditionalServices newService = new WMS.Domain.Manager.Internal.AdditionalServices();
                            newService.ServiceId = WMS.WebService.SupportClasses.DbCommHelper.GetStringFromReader(dr, "service_id");
                            newService.IdDeliveryCarrier = WMS.WebService.SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_delivery_carrier");
                            newService.DeliveryCarrierName = WMS.WebService.SupportClasses.DbCommHelper.GetStringFromReader(dr, "name");
                            newService.Description = WMS.WebService.SupportClasses.DbCommHelper.GetStringFromReader(dr, "description");
                            newService.IsEnabled = WMS.WebService.SupportClasses.DbCommHelper.GetBooleanFromReader(dr, "is_enabled");
                            newService.IsDefault = WMS.WebService.SupportClasses.DbCommHelper.GetBooleanFromReader(dr, "is_default");
                            // Only rows with a non-empty service id are kept.
                            if (!string.IsNullOrEmpty(newService.ServiceId))
                                latestServices.Add(newService);
                        }
                    }

                    int specialServiceFound = 0;

                    // The loops run over a copy because removing items from a List while
                    // enumerating that same list throws InvalidOperationException.
                    var listCopy = new List<WMS.Domain.Manager.Internal.AdditionalServices>(latestServices);
                    foreach (var service in listCopy)
                    {
                        // The four ids form a group. The group is pruned only if at least one of
                        // its members is marked as the default.
                        if (service.IsDefault && (service.ServiceId.Equals("PNP") || service.ServiceId.Equals("DO10.URE") || service.ServiceId.Equals("PO16.URI") || service.ServiceId.Equals("D.18-20.U")))
                        {
                            specialServiceFound = 1;
                            break;
                        }
                    }

                    if (specialServiceFound == 1)
                    {
                        foreach (var service in listCopy)
                        {
                            // Every group member is removed, the default one included. For
                            // example, {A, PNP (default), DO10.URE} becomes {A}. If PNP were
                            // present but not the default, nothing would be removed.
                            if (service.ServiceId.Equals("PNP") || service.ServiceId.Equals("DO10.URE") || service.ServiceId.Equals("PO16.URI") || service.ServiceId.Equals("D.18-20.U"))
                            {
                                latestServices.Remove(service);
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Serilog.Log.Error("getDeliveryServices - napaka: " + ex.Message);
                }

                return latestServices;
            }

            /// <summary>
            /// Returns the four default package type ids that the head's delivery carrier setting
            /// holds for domestic and international shipments, each for single and multiple
            /// packages.
            /// </summary>
            internal static ResponseDefaultPackageTypes getDefaultPackageTypes(SqlCommand command, string document_head_id, string id_delivery_carrier)
            {
                ResponseDefaultPackageTypes response = new ResponseDefaultPackageTypes();

                try
                {
                    // The WHERE condition on delivery_carrier_setting means a row is returned only
                    // when the head's delivery method points at a setting for the requested
                    // carrier. Otherwise the response keeps its default values.
                    command.CommandText = @"SELECT delivery_carrier_setting.id_package_type_domestic_single, delivery_carrier_setting.id_package_type_domestic_multiple, 
                                            delivery_carrier_setting.id_package_type_international_single, delivery_carrier_setting.id_package_type_international_multiple
                                            FROM document_head
                                            LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method
                                            LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                            WHERE delivery_carrier_setting.id_delivery_carrier = @id_delivery_carrier AND document_head.id = @inventory_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                    command.Parameters.AddWithValue("@id_delivery_carrier", id_delivery_carrier);

                    using (SqlDataReader dr = command.ExecuteReader())
                    {
                        // Only the first row is read, and each id goes through GetIntFromReader,
                        // so NULL columns are handled by that helper.
                        if (dr.Read())
                        {                            
                            response.DomesticSingle = WMS.WebService.SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_package_type_domestic_single");
                            response.DomesticMultiple = WMS.WebService.SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_package_type_domestic_multiple");
                            response.InternationalSingle = WMS.WebService.SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_package_type_international_single");
                            response.InternationalMultiple = WMS.WebService.SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_package_type_international_multiple");
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Errors are only logged. The caller still receives the response object with
                    // whatever fields were set before the failure.
                    Serilog.Log.Error("getDefaultPackageTypes - napaka: " + ex.Message);
                }
                return response;
            }
        }
    }
}
