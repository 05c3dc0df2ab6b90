/*
 * Reads and writes document head data through a caller-supplied SqlCommand: delivery method
 * export, head status, notes, customer, signatures, carrier errors, ERP notes, package types,
 * locations, search results and stepping between head ids. Every method reuses that one command
 * object and replaces its CommandText before each statement, and most also clear its parameters
 * first. Calls on the same command must therefore run one after another, and each reader is closed
 * by a using block before the next statement runs. A delivery method change is serialized to XML
 * by serializeToXml and queued through ExportDocument.insertToTransferOut on the same command.
 * Some methods catch and log exceptions and return a flag, -1 or a partial result, while others
 * let exceptions reach the caller.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Komunikator;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;
using DocumentHead = WMS.Domain.Manager.Internal.DocumentHead;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommDocumentHead
    {
        /// <summary>
        /// Queues a delivery method change for the ERP side as an XML message. There are two paths,
        /// depending on whether the head already carries an ERP number. Returns an empty string on
        /// success, including when nothing was queued because a code or ERP number was missing.
        /// Returns the exception message on failure.
        /// </summary>
        public string updateDocumentHeadDeliveryMethodInSAOP(DocumentHeadDeliveryMethodUpdate documentHeadDeliveryMethodUpdate, SqlCommand command)
        {
            string errorMessage = "";
            try
            {
                // Path one: the head already has an ERP number, so only the delivery method code
                // has to be looked up.
                if (!string.IsNullOrEmpty(documentHeadDeliveryMethodUpdate.documentHead.erp_head_number))
                {
                    command.CommandText = @"SELECT code
                                            FROM delivery_method
                                            WHERE id = @idDeliveryMethod";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@idDeliveryMethod", documentHeadDeliveryMethodUpdate.id_delivery_method_new);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // When no delivery_method row matches the new id, delivery_method_code
                        // keeps whatever value the caller passed in, and that value decides the
                        // check below.
                        if (reader.Read())
                        {
                            documentHeadDeliveryMethodUpdate.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "code");
                        }
                    }
                    // The whole update object is logged as JSON after the lookup, so the log shows
                    // the resolved code.
                    Log.Information("updateDocumentHeadDeliveryMethodInSAOP - poslani podatki: " + JsonConvert.SerializeObject(documentHeadDeliveryMethodUpdate));
                    // Nothing is queued without a code, and the method still returns an empty
                    // string in that case.
                    if (!string.IsNullOrEmpty(documentHeadDeliveryMethodUpdate.delivery_method_code))
                    {
                        DocumentHeadDeliveryMethodUpdateSendToSAOP documentHeadDeliveryMethodUpdateSendToSAOP = new DocumentHeadDeliveryMethodUpdateSendToSAOP()
                        {
                            id_document_head = documentHeadDeliveryMethodUpdate.documentHead.document_head_id,
                            erp_head = documentHeadDeliveryMethodUpdate.documentHead.erp_head_number,
                            id_delivery_method = documentHeadDeliveryMethodUpdate.id_delivery_method_new,
                            delivery_method_code = documentHeadDeliveryMethodUpdate.delivery_method_code
                        };
                        // serializeToXml turns the message into UTF-8 XML bytes.
                        // insertToTransferOut then receives them on the same command, so it runs
                        // on the same connection as the lookups above.
                        ExportDocument exportDocument = new ExportDocument();
                        byte[] docXML = this.serializeToXml(documentHeadDeliveryMethodUpdateSendToSAOP);
                        exportDocument.insertToTransferOut(command, docXML, null);
                    }
                }
                else
                {
                    // Path two: the head has no ERP number, so it is taken from the picking head
                    // linked to this document head. Only the first row returned is read, so if
                    // several picking heads are linked, which one is used depends on the row order
                    // the server returns.
                    command.CommandText = @"SELECT picking_head.erp_head
                                            FROM picking_head_link 
                                            LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                                            WHERE picking_head_link.id_document_head = @idDocumentHead";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@idDocumentHead", documentHeadDeliveryMethodUpdate.documentHead.document_head_id);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // This writes the found number back into the caller's DocumentHead, so
                            // the caller sees it after the method returns.
                            documentHeadDeliveryMethodUpdate.documentHead.erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head");
                        }
                    }
                    command.CommandText = @"SELECT code
                                            FROM delivery_method
                                            WHERE id = @idDeliveryMethod";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@idDeliveryMethod", documentHeadDeliveryMethodUpdate.id_delivery_method_new);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            documentHeadDeliveryMethodUpdate.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "code");
                        }
                    }
                    Log.Information("updateDocumentHeadDeliveryMethodInSAOP - poslani podatki: " + JsonConvert.SerializeObject(documentHeadDeliveryMethodUpdate));
                    // Here both the code and the ERP number from the picking head must be
                    // non-empty before anything is queued. If no picking link exists, the method
                    // returns an empty string without sending.
                    if (!string.IsNullOrEmpty(documentHeadDeliveryMethodUpdate.delivery_method_code) && !string.IsNullOrEmpty(documentHeadDeliveryMethodUpdate.documentHead.erp_head_number))
                    {
                        DocumentHeadDeliveryMethodUpdateSendToSAOP documentHeadDeliveryMethodUpdateSendToSAOP = new DocumentHeadDeliveryMethodUpdateSendToSAOP()
                        {
                            id_document_head = documentHeadDeliveryMethodUpdate.documentHead.document_head_id,
                            erp_head = documentHeadDeliveryMethodUpdate.documentHead.erp_head_number,
                            id_delivery_method = documentHeadDeliveryMethodUpdate.id_delivery_method_new,
                            delivery_method_code = documentHeadDeliveryMethodUpdate.delivery_method_code
                        };
                        ExportDocument exportDocument = new ExportDocument();
                        byte[] docXML = this.serializeToXml(documentHeadDeliveryMethodUpdateSendToSAOP);
                        exportDocument.insertToTransferOut(command, docXML, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in either path ends up here and is logged at Fatal level. Its
                // message becomes the return value, so callers test for a non-empty string rather
                // than catching.
                Log.Fatal("updateDocumentHeadDeliveryMethodInSAOP - exception: " + ex.Message);
                errorMessage = ex.Message;
            }
            return errorMessage;
        }
        /// <summary>
        /// Serializes any object with XmlSerializer and returns the bytes. The serializer is built
        /// for the compile-time type T, not the runtime type of source. For example, a subclass
        /// passed as its base type is serialized as the base.
        /// </summary>
        public byte[] serializeToXml<T>(T source)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // UTF-8 without a byte order mark, so the returned bytes start directly with the XML
            // declaration.
            settings.Encoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false);
            // The declaration is kept, so consumers see the encoding named inside the payload.
            settings.OmitXmlDeclaration = false;
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(writer, source);
                    // Flush and Close push all buffered output into the MemoryStream before
                    // ToArray copies it. Without them the array could be cut short.
                    writer.Flush();
                    writer.Close();
                    return stream.ToArray();
                }
            }

        }
        /// <summary>
        /// Sets document_head.id_status for one head. Returns true once the statement runs, even if
        /// no row has that id. Returns false only when an exception was caught and logged.
        /// </summary>
        public bool updateHeadStatus(SqlCommand command, int document_head_id, int status)
        {
            try
            {
                command.CommandText = "UPDATE document_head SET id_status = @id_status WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status", status);
                command.Parameters.AddWithValue("@id", document_head_id);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("updateHeadStatus -> exception" + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// Returns the head's id_status, or -1 when no head has that id or the query throws.
        /// Callers cannot tell these two cases apart from the result.
        /// </summary>
        public int getHeadStatus(SqlCommand command, int document_head_id)
        {
            int status = -1;
            try
            {
                command.CommandText = "SELECT id_status FROM document_head WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", document_head_id);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        status = DbCommHelper.GetIntFromReader(reader, "id_status");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("getHeadStatus -> exception" + ex.Message);
            }
            return status;
        }
        /// <summary>
        /// Returns the carrier error log rows for one head, newest first, as an empty list when
        /// there are none. Database errors are not caught here.
        /// </summary>
        public List<DeliveryCarrierErrors> GetDeliveryCarrierErrors(SqlCommand command, int document_head_id)
        {
            List<DeliveryCarrierErrors> result = new List<DeliveryCarrierErrors>();
            command.CommandText = @"SELECT id, id_document_head, error_message, level, event_datetime 
                                    FROM delivery_carrier_errors_log 
                                    WHERE id_document_head = @id_document_head
                                    ORDER BY event_datetime DESC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    DeliveryCarrierErrors delivery_carrier_errors = new DeliveryCarrierErrors()
                    {
                        ErrorId = DbCommHelper.GetIntFromReader(reader, "id"),
                        DocumentHeadId = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
                        ErrorMessage = DbCommHelper.GetStringFromReader(reader, "error_message"),
                        Level = DbCommHelper.GetStringFromReader(reader, "level"),
                        EventDatetime = DbCommHelper.GetDateTimeFromReader(reader, "event_datetime")
                    };
                    result.Add(delivery_carrier_errors);
                }
            }
            return result;
        }
        /// <summary>
        /// Fills the three signature slots of the given head from document_signature and returns
        /// the same object. Rows of any signature type other than 1, 2 or 3 are ignored.
        /// </summary>
        public DocumentHead GetSignatures(SqlCommand command, DocumentHead documentHead)
        {
            // Newest first, so that the first row of each type read is the most recent one.
            command.CommandText = @"SELECT signature_text, signature_data, id_signature_type, insert_date
                                    FROM document_signature 
                                    WHERE id_document_head = @id_document_head
                                    ORDER BY insert_date DESC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", documentHead.document_head_id);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    int id_signature_type = DbCommHelper.GetIntFromReader(reader, "id_signature_type");
                    switch (id_signature_type)
                    {
                        case 1:
                            // A slot is filled only while both its text and image fields are still
                            // null, so normally only the newest row of each type is kept. Example:
                            // type 1 rows dated 3 May and 1 May fill from 3 May only. If the 3 May
                            // row has neither text nor image, the slot stays empty and the 1 May
                            // row fills it. Values already set on the object when it is passed in
                            // are never overwritten.
                            if (documentHead.signature_warehouse_worker_text == null && documentHead.signature_warehouse_worker == null)
                            {
                                // The image bytes are stored on the head as a Base64 string, and
                                // the date is kept nullable.
                                if (DbCommHelper.GetStringFromReader(reader, "signature_data") != null)
                                    documentHead.signature_warehouse_worker = Convert.ToBase64String((byte[])reader["signature_data"]);
                                documentHead.signature_warehouse_worker_text = DbCommHelper.GetStringFromReader(reader, "signature_text");
                                documentHead.signature_warehouse_worker_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_date");
                            }
                            break;
                        case 2:
                            if (documentHead.signature_delivery_worker_text == null && documentHead.signature_delivery_worker == null)
                            {
                                if (DbCommHelper.GetStringFromReader(reader, "signature_data") != null)
                                    documentHead.signature_delivery_worker = Convert.ToBase64String((byte[])reader["signature_data"]);
                                documentHead.signature_delivery_worker_text = DbCommHelper.GetStringFromReader(reader, "signature_text");
                                documentHead.signature_delivery_worker_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_date");
                            }
                            break;
                        case 3:
                            if (documentHead.signature_customer_text == null && documentHead.signature_customer == null)
                            {
                                if (DbCommHelper.GetStringFromReader(reader, "signature_data") != null)
                                    documentHead.signature_customer = Convert.ToBase64String((byte[])reader["signature_data"]);
                                documentHead.signature_customer_text = DbCommHelper.GetStringFromReader(reader, "signature_text");
                                documentHead.signature_customer_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_date");
                            }
                            break;
                    }
                }
            }
            return documentHead;
        }
        /// <summary>
        /// Maintains one note row per head and worker pair. Always returns true, and database
        /// exceptions go to the caller.
        /// </summary>
        internal bool mergeDocumentNote(SqlCommand command, DocumentNote documentNote)
        {
            // An empty or null message deletes that worker's note for the head instead of storing
            // an empty note.
            if (string.IsNullOrEmpty(documentNote.message))
            {
                command.CommandText = @" DELETE FROM document_note WHERE id_document_head = @id_document_head AND id_worker = @id_worker ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentNote.id_document_head);
                command.Parameters.AddWithValue("@id_worker", documentNote.id_worker);
                command.ExecuteNonQuery();
            }
            else
            {
                // An existing note gets the new text appended after a "; " separator, and
                // modify_datetime is refreshed. For example, "late" followed by "box damaged"
                // becomes "late; box damaged". A missing note is inserted as a new row.
                command.CommandText = @" MERGE document_note AS target " +
                " USING (VALUES (@id_document_head, @id_worker, @message)) " +
                "   AS source (id_document_head, id_worker, message) " +
                " ON target.id_document_head = source.id_document_head AND target.id_worker = source.id_worker " +
                " WHEN MATCHED THEN " +
                "   UPDATE SET modify_datetime = GETDATE(), message += '; ' + source.message " +
                " WHEN NOT MATCHED THEN " +
                "   INSERT (id_document_head, id_worker, message) " +
                "   VALUES (source.id_document_head, source.id_worker, source.message); ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentNote.id_document_head);
                command.Parameters.AddWithValue("@id_worker", documentNote.id_worker);
                command.Parameters.AddWithValue("@message", documentNote.message ?? (object)DBNull.Value);
                command.ExecuteNonQuery();
            }
            return true;
        }
        /// <summary>
        /// Overwrites the head's note column (or internal_note when docSettingSaveTo is 1) with the
        /// message. A null message clears the column. Returns true on success, and any error is
        /// logged and gives false.
        /// </summary>
        internal bool mergeDocumentNote_v2(SqlCommand command, DocumentNote documentNote, int docSettingSaveTo)
        {
            int status = -1;
            try
            {
                status = getHeadStatus(command, documentNote.id_document_head);
                // The head is put into status 101 for the duration of the note write and then
                // returned to its previous status. If the note update throws, the previous status
                // is restored in the catch below.
                updateHeadStatus(command, documentNote.id_document_head, EnumStatus.ACTIVE_DOCUMENT);
                if (docSettingSaveTo == 1)
                    command.CommandText = @"UPDATE document_head SET internal_note = @note WHERE id = @id_document_head";
                else
                    command.CommandText = @"UPDATE document_head SET note = @note WHERE id = @id_document_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentNote.id_document_head);
                command.Parameters.AddWithValue("@note", documentNote.message ?? (object)DBNull.Value);
                command.ExecuteNonQuery();
                updateHeadStatus(command, documentNote.id_document_head, status);
            }
            catch (Exception ex)
            {
                Log.Error("mergeDocumentNote_v2 -> napaka: " + ex.Message);
                updateHeadStatus(command, documentNote.id_document_head, status);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Assigns the head a new customer in two separate statements. The first sets the status to
        /// ACTIVE_DOCUMENT only. The second writes the customer and sets REJECTED_DOCUMENT. The
        /// head therefore ends in REJECTED_DOCUMENT whatever its status was before.
        /// </summary>
        internal bool changeDocumentHeadCustomer(SqlCommand command, DocumentHead documentHead)
        {
            try
            {
                command.CommandText = @" UPDATE document_head SET id_status = @status WHERE id = @id_document_head ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHead.document_head_id);
                command.Parameters.AddWithValue("@status", EnumStatus.ACTIVE_DOCUMENT);
                command.ExecuteNonQuery();
                // customer_receiver must be non-null. Otherwise the resulting exception is caught
                // below, and by then the first status update has already run and is not undone
                // here.
                command.CommandText = @" UPDATE document_head SET id_customer = @id_customer, id_status = @status WHERE id = @id_document_head ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHead.document_head_id);
                command.Parameters.AddWithValue("@id_customer", documentHead.customer_receiver.customer_id);
                command.Parameters.AddWithValue("@status", EnumStatus.REJECTED_DOCUMENT);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // The whole exception, including the stack trace, is logged, and the method
                // returns false.
                Log.Error("changeDocumentHeadCustomer -> exception: " + ex);
            }
            return false;
        }
        /// <summary>
        /// Returns the ERP export notes of a head, oldest first, as an empty list when there are
        /// none. Exceptions are not caught.
        /// </summary>
        public List<DocumentNote> GetDocumentERPNotes(SqlCommand command, int document_head_id)
        {
            List<DocumentNote> result = new List<DocumentNote>();
            command.CommandText = "SELECT id_document_head, modify_datetime, message FROM document_export_note WHERE id_document_head = @id_document_head ORDER BY modify_datetime ASC ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    DocumentNote documentNote = new DocumentNote()
                    {
                        id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
                        modify_datetime = DbCommHelper.GetDateTimeFromReader(reader, "modify_datetime"),
                        message = DbCommHelper.GetStringFromReader(reader, "message")
                    };
                    result.Add(documentNote);
                }
            }
            return result;
        }
        /// <summary>
        /// Loads the first or last head of one ERP document setting, with positions, through
        /// GetDocumentHeadWithPositions.
        /// </summary>
        public DocumentHead GetDocumentHeadByType(SqlCommand command, int document_type, int order)
        {
            // An order of -1 picks the lowest id and 1 picks the highest id. For example, heads 4,
            // 9 and 15 of the type give 4 or 15.
            if (order == -1)
            {
                command.CommandText = "SELECT MIN(id) FROM document_head WHERE id_document_erp_setting = @document_type";
            }
            else if (order == 1)
            {
                command.CommandText = "SELECT MAX(id) FROM document_head WHERE id_document_erp_setting = @document_type";
            }
            command.Parameters.Clear();
            command.Parameters.AddWithValue("document_type", document_type);
            object document_head_id = command.ExecuteScalar();
            // MIN and MAX return NULL when the type has no heads, which arrives as DBNull. In that
            // case the method returns null.
            if (document_head_id != null && document_head_id != DBNull.Value)
            {
                return GetDocumentHeadWithPositions(command, Convert.ToInt32(document_head_id));
            }
            return null;
        }
        /// <summary>
        /// Static, so it can be called without an instance. Returns null when no location has that
        /// id.
        /// </summary>
        public static Location getLocation(SqlCommand command, int location_id)
        {
            command.CommandText = " SELECT id, code, name, barcode, id_location_type FROM location WHERE id = @id; ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", location_id);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    Location location = new Location();
                    location.location_id = DbCommHelper.GetIntFromReader(reader, "id");
                    location.code = DbCommHelper.GetStringFromReader(reader, "code");
                    location.name = DbCommHelper.GetStringFromReader(reader, "name");
                    location.barcode = DbCommHelper.GetStringFromReader(reader, "barcode");
                    location.Id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type");
                    return location;
                }
            }
            return null;
        }
        /// <summary>
        /// Steps through all document heads by id for a browse selector. Returns the target id, or
        /// -1 when there is no such head or move_id is unknown.
        /// </summary>
        internal int GetDocumentHeadIdForSelector(SqlCommand command, int document_head_id, int move_id)
        {
            // With heads 5, 8 and 12 and a current id of 8: move 1 gives 12 (newest), move 2 gives
            // 5 (oldest), move 3 gives 12 (next) and move 4 gives 5 (previous). From 12, move 3
            // gives -1.
            switch (move_id)
            {
                case 1:
                    command.CommandText = "SELECT TOP 1 Id FROM document_head ORDER BY id DESC";
                    break;
                case 2:
                    command.CommandText = "SELECT TOP 1 Id FROM document_head ORDER BY id ASC";
                    break;
                // Only moves 3 and 4 use the current id. The parameters are not cleared first in
                // this method, so the command must arrive without an @id parameter already set.
                case 3:
                    command.CommandText = "SELECT TOP 1 Id FROM document_head WHERE id > @id ORDER BY id ASC";
                    command.Parameters.AddWithValue("@id", document_head_id);
                    break;
                case 4:
                    command.CommandText = "SELECT TOP 1 Id FROM document_head WHERE id < @id ORDER BY id DESC";
                    command.Parameters.AddWithValue("@id", document_head_id);
                    break;
                // Unknown move ids return -1 without touching the database.
                default: return -1;
            }
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // A NULL Id is treated like a missing row.
                    if (DbCommHelper.IsNull(reader, "Id")) return -1;
                    return DbCommHelper.GetIntFromReader(reader, "Id");
                }
            }
            return -1;
        }
        /// <summary>
        /// Lists the package types available for a head's delivery method, with a single fallback
        /// entry. Errors are logged, and whatever was collected before the error is returned,
        /// possibly an empty list.
        /// </summary>
        internal List<ResponsePackageType> getPackageTypes(SqlCommand command, string document_head_id)
        {
            List<ResponsePackageType> packageTypes = new List<ResponsePackageType>();
            try
            {
                // The WHERE clause on the link table's ivalue drops the rows where the left joins
                // found no link. So this returns only package types linked to the carrier setting
                // of the head's delivery method with ivalue 1.
                command.CommandText = @"SELECT delivery_carrier_package_types.id, delivery_carrier_package_types.id_package_type, delivery_carrier_package_types.name, 
                                        delivery_carrier_package_types.maximum_weight_in_grams, delivery_carrier_package_types.code, delivery_method.code DeliveryMethodCode 
                                        FROM document_head 
                                        LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                        LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting 
                                        LEFT JOIN delivery_carrier_setting_package_types_link_v2 on delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_setting = delivery_carrier_setting.id 
                                        LEFT JOIN delivery_carrier_package_types on delivery_carrier_package_types.id = delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_package_types
                                        WHERE delivery_carrier_setting_package_types_link_v2.ivalue = @ivalue AND document_head.id = @id ";
                command.Parameters.Clear();
                // The head id arrives as a string and is sent as a string parameter, so SQL Server
                // converts it when comparing with document_head.id.
                command.Parameters.AddWithValue("@id", document_head_id);
                command.Parameters.AddWithValue("@ivalue", 1);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ResponsePackageType rpt = new ResponsePackageType();
                        rpt.Id = DbCommHelper.GetIntFromReader(reader, "id");
                        rpt.Id_package_type = DbCommHelper.GetStringFromReader(reader, "id_package_type");
                        rpt.Name = DbCommHelper.GetStringFromReader(reader, "name");
                        rpt.Weight = DbCommHelper.GetStringFromReader(reader, "maximum_weight_in_grams");
                        rpt.DeliveryMethodCode = DbCommHelper.GetStringFromReader(reader, "DeliveryMethodCode");
                        rpt.DeliveryCarrierPackageTypesCode = DbCommHelper.GetStringFromReader(reader, "code");
                        packageTypes.Add(rpt);
                    }
                }
                // Fallback when nothing is linked: the package type whose code equals the delivery
                // method code.
                if (packageTypes.Count == 0)
                {
                    // Only the first row is read, so the fallback adds at most one entry.
                    command.CommandText = @"SELECT delivery_carrier_package_types.id_package_type, delivery_carrier_package_types.name, delivery_carrier_package_types.code, 
                                                delivery_method.code DeliveryMethodCode
                                                FROM document_head 
                                                LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                                LEFT JOIN delivery_carrier_package_types on delivery_carrier_package_types.code = delivery_method.code
                                                WHERE document_head.id = @id ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", document_head_id);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            ResponsePackageType rpt = new ResponsePackageType();
                            // In the fallback, Id is filled from id_package_type rather than from
                            // the row id, and Weight and Id_package_type are left unset.
                            rpt.Id = DbCommHelper.GetIntFromReader(reader, "id_package_type");
                            rpt.Name = DbCommHelper.GetStringFromReader(reader, "name");
                            rpt.DeliveryMethodCode = DbCommHelper.GetStringFromReader(reader, "DeliveryMethodCode");
                            rpt.DeliveryCarrierPackageTypesCode = DbCommHelper.GetStringFromReader(reader, "code");
                            packageTypes.Add(rpt);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("getPackageTypes - napaka: " + ex.Message);
            }
            return packageTypes;
        }
        /// <summary>
        /// Works like GetDocumentHeadIdForSelector but only among heads of one ERP document
        /// setting. For example, with type heads 3, 10 and 20 and a current id of 10, move 3 gives
        /// 20 even if head 11 exists under another type.
        /// </summary>
        internal int GetDocumentHeadIdByTypeForSelector(SqlCommand command, int document_head_id, int document_erp_setting_id, int move_id)
        {
            // All four moves add @id_document_erp_setting without clearing parameters first, so
            // the command must arrive without these names already set.
            switch (move_id)
            {
                case 1:
                    command.CommandText = "SELECT TOP 1 Id FROM document_head WHERE id_document_erp_setting = @id_document_erp_setting ORDER BY id DESC";
                    command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
                    break;
                case 2:
                    command.CommandText = "SELECT TOP 1 Id FROM document_head WHERE id_document_erp_setting = @id_document_erp_setting ORDER BY id ASC";
                    command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
                    break;
                case 3:
                    command.CommandText = "SELECT TOP 1 Id FROM document_head WHERE id > @id AND id_document_erp_setting = @id_document_erp_setting ORDER BY id ASC";
                    command.Parameters.AddWithValue("@id", document_head_id);
                    command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
                    break;
                case 4:
                    command.CommandText = "SELECT TOP 1 Id FROM document_head WHERE id < @id AND id_document_erp_setting = @id_document_erp_setting ORDER BY id DESC";
                    command.Parameters.AddWithValue("@id", document_head_id);
                    command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
                    break;
                // Unknown move ids return -1 before any query runs.
                default: return -1;
            }
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    if (DbCommHelper.IsNull(reader, "Id")) return -1;
                    return DbCommHelper.GetIntFromReader(reader, "Id");
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns heads with customer and from/to location data for a search list. Returns null
        /// rather than an empty list when no row matches.
        /// </summary>
        public List<ResponseDocument> GetResponseDocumentList(SqlCommand command, int document_type, string searchText)
        {
            List<ResponseDocument> responseDocuments = null;
            string whereText = "";
            List<string> searchList = new List<string>();
            command.Parameters.Clear();
            // Search text that is only whitespace is treated like no search text.
            if (searchText != null && searchText.Trim().Length > 0)
            {
                searchList.Add(" document_head.wms_head_number LIKE @document_head_number ");
                // Each field is matched as a substring. The text itself is not trimmed, so " ab"
                // searches for "%" followed by " ab" followed by "%". Any % or _ in the text acts
                // as a LIKE wildcard.
                command.Parameters.AddWithValue("@document_head_number", String.Format("%{0}%", searchText));
                searchList.Add(" customer.erp_code LIKE @customer_erp_code ");
                command.Parameters.AddWithValue("@customer_erp_code", String.Format("%{0}%", searchText));
                searchList.Add(" customer.name LIKE @customer_name ");
                command.Parameters.AddWithValue("@customer_name", String.Format("%{0}%", searchText));
                searchList.Add(" customer.address LIKE @customer_address ");
                command.Parameters.AddWithValue("@customer_address", String.Format("%{0}%", searchText));
                searchList.Add(" customer.city LIKE @customer_city ");
                command.Parameters.AddWithValue("@customer_city", String.Format("%{0}%", searchText));
                if (searchList.Count > 0)
                {
                    if (document_type > 0)
                    {
                        // A document_type greater than 0 restricts the search to that ERP setting.
                        // The bracketed OR keeps the type filter applied to every alternative.
                        // Zero or a negative value searches all types.
                        whereText = " WHERE document_head.id_document_erp_setting = @id_document_erp_setting AND (" + string.Join(" OR ", searchList) + ")";
                        command.Parameters.AddWithValue("@id_document_erp_setting", document_type);
                    }
                    else
                    {
                        whereText = " WHERE " + string.Join(" OR ", searchList);
                    }
                }
                // Text searches have no row limit, so a short term can return many heads.
                command.CommandText = "SELECT document_head.id document_head_id, document_head.wms_head_number document_head_number, customer.erp_code customer_erp_code, customer.name customer_name, customer.address customer_address, customer.city customer_city, " +
                    " l1.code location_from_code, l1.name location_from_name, l2.code location_to_code, l2.name location_to_name " +
                    " FROM document_head " +
                    " LEFT JOIN customer ON customer.id = document_head.id_customer " +
                    " LEFT JOIN location l1 ON document_head.id_location_from = l1.id " +
                    " LEFT JOIN location l2 ON document_head.id_location_to = l2.id" +
                    whereText;
            }
            else
            {
                // Without search text, at most 20 rows come back. There is no ORDER BY, so which
                // 20 is up to the server.
                command.CommandText = "SELECT TOP 20 document_head.id document_head_id, document_head.wms_head_number document_head_number, customer.erp_code customer_erp_code, customer.name customer_name, customer.address customer_address, customer.city customer_city, " +
                    " l1.code location_from_code, l1.name location_from_name, l2.code location_to_code, l2.name location_to_name " +
                    " FROM document_head " +
                    " LEFT JOIN customer ON customer.id = document_head.id_customer " +
                    " LEFT JOIN location l1 ON document_head.id_location_from = l1.id " +
                    " LEFT JOIN location l2 ON document_head.id_location_to = l2.id";
                if (document_type > 0)
                {
                    command.CommandText += " WHERE document_head.id_document_erp_setting = @id_document_erp_setting ";
                    command.Parameters.AddWithValue("@id_document_erp_setting", document_type);
                }
            }
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The list is created only when the first row arrives, which is why the result
                    // is null for no rows.
                    if (responseDocuments == null)
                        responseDocuments = new List<ResponseDocument>();
                    ResponseDocument responseDocument = new ResponseDocument()
                    {
                        Document_head_id = DbCommHelper.GetIntFromReader(reader, "document_head_id"),
                        Document_wms_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_number"),
                        Customer_erp_code = DbCommHelper.GetStringFromReader(reader, "customer_erp_code"),
                        Customer_name = DbCommHelper.GetStringFromReader(reader, "customer_name"),
                        Customer_address = DbCommHelper.GetStringFromReader(reader, "customer_address"),
                        Customer_city = DbCommHelper.GetStringFromReader(reader, "customer_city"),
                        Location_from_code = DbCommHelper.GetStringFromReader(reader, "location_from_code"),
                        Location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name"),
                        Location_to_code = DbCommHelper.GetStringFromReader(reader, "location_to_code"),
                        Location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name")
                    };
                    responseDocuments.Add(responseDocument);
                }
            }
            return responseDocuments;
        }
    }
}
