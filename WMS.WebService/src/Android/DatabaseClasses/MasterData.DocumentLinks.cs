/*
 * Database helpers on the MasterData partial class for the split and link features. They tie
 * document heads to picking heads, track which document heads were split from an original, copy
 * the delivery method and tagged notes from a linked picking head onto a document head and strip
 * those notes again, check and remove links, read one picking document, and store device logs.
 * Every helper except the connection-string overload of uploadLogs takes a caller-owned SqlCommand
 * and rewrites its text and parameters, so several calls can run in sequence on one connection or
 * transaction. The reads that go through picking_head_link find nothing until addPickingHeadLink
 * has written a row for that document. Error handling differs per method: some log and return
 * false or a partial result, while others let SQL errors reach the caller.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Enums;
//using WMS.Domain.Manager.LabelDesing;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class MasterData
    {

        /**** Split functions ****/
        public static bool addPickingHeadLink(int documentHeadId, int pickingHeadId, SqlCommand command)
        {
            try
            {
                // Writes one row joining the document head to the picking head.
                // updateDocumentHeadDeliveryMethod, isUnlinkAllowed's callers,
                // getPickingDocumentById and deleteDocumentHeadLinks read or remove rows of this
                // table by one of these two ids.
                command.CommandText = "INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (@id_document_head, @id_picking_head)";
                // The command is shared with the caller and with earlier helpers, so parameters
                // left from a previous statement are cleared before this statement's own are
                // added; otherwise they would be sent along with it.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                command.Parameters.AddWithValue("@id_picking_head", pickingHeadId);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged and turned into false instead of being thrown, so only the
                // return value tells the caller that the link row was not written.
                string message = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("addPickingHeadLink -> error: " + message);
                return false;
            }
        }

        public static bool updateDocumentHeadSplitFromIdDocumentHeadColumn(int originalDocumentHeadId, int newDocumentHeadId, SqlCommand command)
        {
            try
            {
                // update document_head
                command.CommandText = "UPDATE document_head SET split_from_id_document_head = @originalDocumentHeadId WHERE id = @newDocumentHeadId";
                // This column is what getOriginalDocumentAndSplitDocuments and
                // getOriginalDocumentIdFromSplitDocumentId follow. Both read it one step only, so
                // a head split from head 5 is found from 5 only when this column holds 5 itself.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@originalDocumentHeadId", originalDocumentHeadId);
                command.Parameters.AddWithValue("@newDocumentHeadId", newDocumentHeadId);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                string message = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("updateDocumentHeadSplitFromIdDocumentHeadColumn -> error: " + message);
                // Same contract as addPickingHeadLink: false means the update failed and was
                // logged, not that no row matched; a missing id still returns true.
                return false;
            }
        }

        public static bool updateIdDocumentHeadForDocumentPosition(int documentPositionId, int newDocumentHeadId, SqlCommand command)
        {
            try
            {
                // Moves a single position to the new head by its id. Detail rows reference the
                // position through id_document_position, as the queries below show, so they move
                // with it without a separate update.
                command.CommandText = "UPDATE document_position SET id_document_head = @newDocumentHeadId WHERE id = @documentPositionId";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@newDocumentHeadId", newDocumentHeadId);
                command.Parameters.AddWithValue("@documentPositionId", documentPositionId);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                string message = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("updateIdDocumentHeadForDocumentPosition -> error: " + message);
                return false;
            }
        }

        // Metoda za pridobitev vseh dokumentov z enakim začetnim dokumentom
        public static List<int> getOriginalDocumentAndSplitDocuments(int documentHeadId, SqlCommand command)
        {
            List<int> documents = new List<int>();
            try
            {
                // The CTE resolves the root of the given head: its split_from_id_document_head, or
                // its own id when that is null. Example: head 12 split from 5 gives root 5, and
                // the outer query returns 5 plus every head whose split_from_id_document_head is
                // 5, for instance 12 and 13. An unknown id yields an empty CTE and therefore an
                // empty list.
                command.CommandText = @"WITH root AS (
                                            SELECT COALESCE(split_from_id_document_head, id) AS root_id
                                            FROM document_head
                                            WHERE id = @documentHeadId
                                        )
                                        SELECT id
                                        FROM document_head, root
                                        WHERE id = root.root_id
                                           OR split_from_id_document_head = root.root_id;";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                // The reader must be disposed before the shared command runs another statement,
                // which the using block guarantees even when reading throws.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        documents.Add(DbCommHelper.GetIntFromReader(reader, "id"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller gets whatever ids were read before the
                // failure, possibly an empty list, and cannot tell it apart from a real result.
                string message = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("getOriginalDocumentAndSplitDocuments -> error: " + message);
            }

            return documents;
        }

        public static int getOriginalDocumentIdFromSplitDocumentId(int documentHeadId, SqlCommand command)
        {
            // Starts from the given id, so the method returns it unchanged when the setting is
            // off, when the head was not split, or when the query fails.
            int returnId = documentHeadId;
            // Split lookup runs only when the document's DocumentDelivery setting has Int_value 1;
            // a missing setting makes the null-conditional produce null, which is not 1, so the
            // lookup is skipped.
            if (CommonFunctions.GetDocumentSetting(command, null, id_document_head: documentHeadId, id_setting_type: WMSApplication.DocumentDelivery)?.Int_value == 1)
            {
                try
                {
                    // The IS NOT NULL filter returns no row for a head that was never split,
                    // leaving returnId as the input id.
                    command.CommandText = @"SELECT split_from_id_document_head FROM document_head WHERE id = @documentHeadId AND split_from_id_document_head IS NOT NULL";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            returnId = DbCommHelper.GetIntFromReader(reader, "split_from_id_document_head");
                        }
                    }
                }
                catch (Exception ex)
                {
                    string message = CommonFunctions.getAllExceptions(ex);
                    Serilog.Log.Fatal($"getOriginalDocumentIdFromSplitDocumentId -> error: {message}");
                }
            }
            return returnId;
        }

        /// <summary>
        /// There is no try/catch here, so SQL errors propagate to the caller, unlike the split
        /// helpers above.
        /// </summary>
        public static void updateDocumentHeadDeliveryMethod(int id_document_head, SqlCommand command)
        {
            // Takes the delivery method of one picking head linked to the document. When several
            // are linked, TOP 1 without ORDER BY leaves the choice to the server.
            command.CommandText = @"SELECT id_delivery_method 
                                    FROM picking_head 
                                    WHERE id IN 
                                    (
                                        SELECT TOP 1 id_picking_head 
                                        FROM picking_head_link 
                                        WHERE id_document_head = @id_document_head
                                    )";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            // ExecuteScalar gives null when no link or picking head row exists and DBNull when the
            // column is null; in both cases the document head is left unchanged.
            object result = command.ExecuteScalar();
            if (result != null && result != DBNull.Value)
            {
                int idDeliveryMethod = Convert.ToInt32(result);
                // Only a positive id overwrites the document head's method, so a stored 0 on the
                // picking head never clears an existing value.
                if (idDeliveryMethod > 0)
                {
                    command.CommandText = @"UPDATE document_head 
                                            SET id_delivery_method = @id_delivery_method 
                                            WHERE id = @id_document_head";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_delivery_method", idDeliveryMethod);
                    command.Parameters.AddWithValue("@id_document_head", id_document_head);
                    command.ExecuteNonQuery();
                }
            }
        }

        public static void updateDocumentHeadNotes(int id_document_head, int picking_document_id, SqlCommand command)
        {
            string erpHead = "";
            string note = "";
            string internalnote = "";
            try
            {
                // When the picking head is not found, all three values stay empty and neither
                // update below runs.
                command.CommandText = @"SELECT erp_head, note, internal_note 
                                        FROM picking_head 
                                        WHERE id = @picking_document_id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@picking_document_id", picking_document_id);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        erpHead = DbCommHelper.GetStringFromReader(reader, "erp_head");
                        note = DbCommHelper.GetStringFromReader(reader, "note");
                        internalnote = DbCommHelper.GetStringFromReader(reader, "internal_note");
                    }
                }

                if (!String.IsNullOrEmpty(note))
                {
                    // Appends instead of replacing, so notes from several linked picking heads
                    // accumulate. Example: an empty head note plus picking head P1 with note "x"
                    // becomes ";!P1!:x", because ISNULL turns a null note into "" before the
                    // separator is added.
                    command.CommandText = @"UPDATE document_head 
                                            SET note = ISNULL(note,'') + ';' + @linkedNote 
                                            WHERE id = @id_document_head";

                    command.Parameters.Clear();
                    // The "!erp_head!:" prefix tags each appended segment with its picking head;
                    // deleteDocumentHeadNotes looks for this tag to remove the segment again.
                    command.Parameters.AddWithValue("@linkedNote", $"!{erpHead}!:{note}");
                    command.Parameters.AddWithValue("@id_document_head", id_document_head);
                    command.ExecuteNonQuery();
                }

                // The internal note is handled independently and is only written when the picking
                // head has internal text, so either note can change without the other.
                if (!String.IsNullOrEmpty(internalnote))
                {
                    command.CommandText = @"UPDATE document_head 
                                            SET internal_note = ISNULL(internal_note,'') + ';' + @linkedInternalNote 
                                            WHERE id = @id_document_head";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@linkedInternalNote", $"!{erpHead}!:{internalnote}");
                    command.Parameters.AddWithValue("@id_document_head", id_document_head);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged and the error is swallowed. If the note update
                // succeeded and the internal-note update failed, the first one stays written
                // unless the caller's transaction rolls back.
                Serilog.Log.Error("updateDocumentHeadNotes -> napaka: " + ex.Message);
            }
        }

        public static async Task deleteDocumentHeadNotes(int id_document_head, int picking_document_id, SqlCommand command)
        {
            string erpHead = "";
            string note = "";
            string internalnote = "";
            List<string> noteList = new List<string>();
            List<string> internalNoteList = new List<string>();
            string newNote = "";
            string newInternalNote = "";
            try
            {
                // Reads the document head's current notes, which updateDocumentHeadNotes built as
                // a first segment followed by ";"-separated tagged segments.
                command.CommandText = @"SELECT note, internal_note
                                        FROM document_head
                                        WHERE id = @id_document_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", id_document_head);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        note = DbCommHelper.GetStringFromReader(reader, "note");
                        internalnote = DbCommHelper.GetStringFromReader(reader, "internal_note");
                    }
                }
                // Splitting on ';' gives at least one element, e.g. "abc;!P1!:x;!P2!:y" becomes
                // ["abc", "!P1!:x", "!P2!:y"].
                noteList = note.Split(';').ToList();
                internalNoteList = internalnote.Split(';').ToList();

                command.CommandText = @"SELECT erp_head
                                        FROM picking_head
                                        WHERE id = @picking_document_id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@picking_document_id", picking_document_id);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Builds the same "!erp_head!" tag that updateDocumentHeadNotes writes, so
                        // matching segments can be recognised.
                        erpHead = "!" + DbCommHelper.GetStringFromReader(reader, "erp_head") + "!";
                    }
                }
                // The first segment is always kept, because it holds the head's own note text that
                // came before any appended segment. Later segments are kept only when they lack
                // the tag. Example with tag "!P1!": "abc;!P1!:x;!P2!:y" becomes "abc;!P2!:y".
                for (int i = 0; i < noteList.Count; i++)
                {
                    if (i == 0)
                    {
                        newNote = noteList[i];
                    }
                    else if (!noteList[i].Contains(erpHead))
                    {
                        newNote = newNote + ";" + noteList[i];
                    }
                }
                // Same rule for the internal note: keep segment 0 and drop every later segment
                // containing the tag.
                for (int i = 0; i < internalNoteList.Count; i++)
                {
                    if (i == 0)
                    {
                        newInternalNote = internalNoteList[i];
                    }
                    else if (!internalNoteList[i].Contains(erpHead))
                    {
                        newInternalNote = newInternalNote + ";" + internalNoteList[i];
                    }
                }
                // Both columns are rewritten even when nothing was removed; a note that was null
                // in the table is written back as the rebuilt string.
                command.CommandText = @"UPDATE document_head 
                                        SET note = @newNote, internal_note = @newInternalNote
                                        WHERE id = @id_document_head";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@newNote", newNote);
                command.Parameters.AddWithValue("@newInternalNote", newInternalNote);
                command.Parameters.AddWithValue("@id_document_head", id_document_head);
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // As in updateDocumentHeadNotes, failures are only logged and the caller receives
                // no signal.
                Serilog.Log.Error("deleteDocumentHeadNotes -> napaka: " + ex.Message);
            }
        }

        /// <summary>
        /// Unlinking is refused when the document already holds quantities that came from the given
        /// picking head. The query walks document head → positions → their picking positions →
        /// picking head and keeps only rows whose detail has an amount.
        /// </summary>
        internal static ResponseBoolean isUnlinkAllowed(SqlCommand command, int document_head_id, int pickingDocumentId)
        {
            command.CommandText = @"SELECT picking_head.id 
                                    FROM document_head
                                    LEFT JOIN document_position on document_position.id_document_head = document_head.id 
                                    LEFT JOIN document_position_detail on document_position_detail.id_document_position = document_position.id
                                    LEFT JOIN picking_position on picking_position.id = document_position.id_picking_position
                                    LEFT JOIN picking_head ON picking_head.id = picking_position.id_picking_head
                                    WHERE document_head.id = @id_document_head AND picking_head.id = @pickingDocumentId 
                                    AND (document_position_detail.amount IS NOT NULL OR document_position_detail.AMOUNT > 0)";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);
            command.Parameters.AddWithValue("@pickingDocumentId", pickingDocumentId);

            object result = command.ExecuteScalar();
            // Any matching row, even one, means quantities exist for that picking head, so boolVal
            // is false; no row means the unlink may proceed.
            if (result != null && result != DBNull.Value)
            {
                return (new ResponseBoolean() { boolVal = false });
            }

            return (new ResponseBoolean() { boolVal = true });
        }
        private static bool isDocumentEmpty(SqlCommand command, int document_head_id)
        {
            // COALESCE turns a head with no positions or no detail rows into a sum of 0, so such a
            // head counts as empty.
            command.CommandText = @"SELECT COALESCE(SUM(dpd.amount), 0) as SumAmount
                                    FROM document_position dp 
                                    LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id 
                                    WHERE dp.id_document_head = @document_head_id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_head_id", document_head_id);

            // ExecuteScalar always returns one row here because of the aggregate, so the
            // conversion does not see null for a valid query.
            decimal result = Convert.ToDecimal(command.ExecuteScalar());
            if (result == 0)
            {
                return true;
            }

            return false;
        }
        internal static int deleteDocumentHeadLinks(SqlCommand command, int document_head_id)
        {

            // Removes every link of the document head, whichever picking heads they point to, and
            // returns the affected row count, which is 0 when there were no links.
            command.CommandText = @"DELETE FROM picking_head_link WHERE id_document_head = @id_document_head";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);

            return command.ExecuteNonQuery();

        }

        internal static ResponsePickingDocument getPickingDocumentById(SqlCommand command, int picking_head_id)
        {
            StringBuilder selsb = new StringBuilder();
            // LEFT JOINs keep the picking head row even without a customer, department, payer,
            // location, link or delivery method. linked is 1 when a picking_head_link row exists
            // for it, and id_document_head comes through that link.
            selsb.Append(@" SELECT ph.id, ph.erp_head, ph.predetermined_document_erp_head, ph.insert_date, c.id as customer_id, c.name, c.erp_code, c.address, 
                            department.id AS department_id, department.name AS department_name, department.erp_code AS department_erp_code, department.address AS department_address, 
                            pickingPayer.id AS pickingPayer_id, pickingPayer.name AS pickingPayer_name, pickingPayer.erp_code AS pickingPayer_erp_code, pickingPayer.address AS pickingPayer_address, pickingPayer.postal_code pickingPayer_postal_code, pickingPayer.city pickingPayer_city, 
                            wFrom.id AS wFrom_id, wFrom.code AS wFrom_code, wFrom.name AS wFrom_name, 
                            wTo.id AS wTo_id, wTo.code AS wTo_code, wTo.name AS wTo_name, 
                            dm.name AS delivery_method_code, ph.expected_delivery_date, ph.note, ph.internal_note, 
                            (CASE WHEN phl.id IS NULL THEN 0 ELSE 1 END) AS linked, 
                            dh.id AS id_document_head
                            FROM picking_head ph 
                            LEFT JOIN customer c WITH (nolock) on c.id = ph.id_customer 
                            LEFT JOIN customer department WITH (nolock) ON ph.id_customer_department = department.id 
                            LEFT JOIN customer pickingPayer WITH (nolock) ON ph.id_customer_payer = pickingPayer.id 
                            LEFT JOIN location wFrom ON ph.id_location_from = wFrom.id 
                            LEFT JOIN location wTo WITH (nolock) ON ph.id_location_to = wTo.id 
                            LEFT JOIN picking_head_link phl WITH (nolock) on phl.id_picking_head = ph.id 
                            LEFT JOIN document_head dh on phl.id_document_head = dh.id 
                            LEFT JOIN delivery_method dm ON ph.id_delivery_method = dm.id 
                            WHERE ph.id = @picking_head_id ");


            // Parameters are set before CommandText, which is fine because ADO.NET binds them only
            // when the command executes.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_head_id", picking_head_id);
            command.CommandText = selsb.ToString();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // A picking head with several links yields several rows, one per linked document;
                // the return inside the loop maps only the first row.
                while (reader.Read())
                {
                    ResponsePickingDocument responsePickingDocument = new ResponsePickingDocument();
                    responsePickingDocument.id = DbCommHelper.GetIntFromReader(reader, "id");
                    responsePickingDocument.erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head");
                    responsePickingDocument.predetermined_document_erp_head = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head");
                    // Nested location and department objects are created only when the joined id
                    // is not null, so callers get null objects rather than empty ones for missing
                    // joins.
                    if (DbCommHelper.GetIntNullableFromReader(reader, "wFrom_id") != null)
                    {
                        responsePickingDocument.location_from = new ResponseLocation()
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "wFrom_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "wFrom_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "wFrom_name")
                        };

                    }
                    if (DbCommHelper.GetIntNullableFromReader(reader, "wTo_id") != null)
                    {
                        responsePickingDocument.location_to = new ResponseLocation()
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "wTo_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "wTo_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "wTo_name")
                        };
                    }
                    responsePickingDocument.customer_id = DbCommHelper.GetIntFromReader(reader, "customer_id");
                    responsePickingDocument.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                    responsePickingDocument.customer_code = DbCommHelper.GetStringFromReader(reader, "erp_code");
                    responsePickingDocument.customer_address = DbCommHelper.GetStringFromReader(reader, "address");
                    if (DbCommHelper.GetIntNullableFromReader(reader, "department_id") != null)
                    {
                        responsePickingDocument.department = new ResponseCustomer()
                        {
                            customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                            customer_name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                            customer_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                            customer_address = DbCommHelper.GetStringFromReader(reader, "department_address")
                        };
                    }
                    // The payer id is read as nullable and kept as null when the picking head has
                    // no payer, while the other payer fields are read as strings.
                    responsePickingDocument.customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "pickingPayer_id");
                    responsePickingDocument.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "pickingPayer_name");
                    responsePickingDocument.customer_payer_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_erp_code");
                    responsePickingDocument.customer_payer_address = DbCommHelper.GetStringFromReader(reader, "pickingPayer_address");
                    responsePickingDocument.customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_postal_code");
                    responsePickingDocument.customer_payer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "pickingPayer_city");
                    responsePickingDocument.insert_date = DbCommHelper.GetStringFromReader(reader, "insert_date");
                    responsePickingDocument.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code");
                    responsePickingDocument.expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date");
                    responsePickingDocument.note = DbCommHelper.GetStringFromReader(reader, "note");
                    responsePickingDocument.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                    // Derived from the CASE above: true when at least one link row was joined.
                    responsePickingDocument.linked = DbCommHelper.GetBooleanFromReader(reader, "linked");
                    responsePickingDocument.id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head");

                    return (responsePickingDocument);
                }
            }
            // Reached only when no picking head has the given id.
            return null;
        }

        internal static ResponseBoolean uploadLogs(RequestLogUpload requestLogUpload, string connectionString)
        {
            // This overload owns its connection: it opens one, delegates to the command overload,
            // and disposes both when that returns.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    return uploadLogs(requestLogUpload, command);
                }
            }
        }

        internal static ResponseBoolean uploadLogs(RequestLogUpload requestLogUpload, SqlCommand command)
        {
            ResponseBoolean responseBoolean = new ResponseBoolean()
            {
                boolVal = false
            };
            try
            {
                string logs = requestLogUpload.logs;
                // Logs longer than 1,000,000 characters are cut to their first 1,000,000; shorter
                // or empty logs pass unchanged.
                if (!string.IsNullOrEmpty(logs) && logs.Length > 1000000)
                {
                    logs = logs.Substring(0, 1000000);
                }

                // Acts as an upsert keyed by route_plan_id: a log for a route plan that already
                // has one overwrites it and stamps change_datetime. A null route plan never
                // matches, both because of the IS NOT NULL test and because "= NULL" is never
                // true, so it always inserts a new row.
                command.CommandText = @"IF EXISTS (SELECT 1 FROM android_log WHERE route_plan_id = @route_plan_id AND route_plan_id IS NOT NULL)
                                        BEGIN
                                            UPDATE android_log 
                                            SET document_head_id = @document_head_id,
                                                picking_head_id = @picking_head_id,
                                                inventory_head_id = @inventory_head_id,
                                                worker_id = @worker_id,
                                                log = @log,
                                                change_datetime = GETDATE()
                                            WHERE route_plan_id = @route_plan_id
                                        END
                                        ELSE
                                        BEGIN
                                            INSERT INTO android_log (document_head_id, picking_head_id, inventory_head_id, route_plan_id, worker_id, log) 
                                            VALUES (@document_head_id, @picking_head_id, @inventory_head_id, @route_plan_id, @worker_id, @log)
                                        END";

                command.Parameters.Clear();
                // Each optional id is sent as DBNull when absent, because AddWithValue with a C#
                // null would leave the parameter without a value.
                command.Parameters.AddWithValue("@document_head_id", requestLogUpload.documentHeadId ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@picking_head_id", requestLogUpload.pickingHeadId ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@inventory_head_id", requestLogUpload.inventoryHeadId ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@route_plan_id", requestLogUpload.routePlanId ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@worker_id", requestLogUpload.workerId ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@log", logs);
                command.ExecuteNonQuery();

                // Set only after ExecuteNonQuery returns; any failure leaves boolVal false and is
                // logged instead of thrown.
                responseBoolean.boolVal = true;
            }
            catch (Exception ex)
            {
                string message = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("uploadLogs - error: " + message);
            }

            return responseBoolean;
        }
    }
}
