/*
 * Loads one document head with its related customer, location, delivery, carrier and custom-field
 * data, and gathers the lists attached to a head: notes, additional carrier services, SSCC codes,
 * carrier errors and signatures. It can also switch a head's delivery method. Every method takes a
 * caller-supplied SqlCommand and reuses it, overwriting its CommandText and clearing its
 * Parameters before each statement. Because of that, a method runs any follow-up query only after
 * the previous reader is disposed, since the connection cannot serve a second command while a
 * reader is still open. The command's connection and any transaction belong to the caller.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Web;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;
using WMS.Domain;

namespace WMS.WebService.Manager.DatabaseClasses {
    public partial class DbCommDocumentHead {

        /// <summary>
        /// Returns null when no document_head row has the given id; otherwise returns a fully
        /// populated head. It works in two phases: first one wide joined SELECT fills scalar fields
        /// and id-only placeholder objects, then, after the reader is closed, further lookups on
        /// the same command replace those placeholders with full objects.
        /// </summary>
        public DocumentHead GetDocumentHead(SqlCommand command, int document_head_id) {
            DocumentHead documentHead = null;
            // Every join is a LEFT JOIN, so a head with no transactions, workers, picking head,
            // delivery data or carrier settings still returns a row, and the missing columns come
            // back as DBNull for the reader helpers. The three sys_transaction aliases serve
            // different events: insert_idt supplies creator and insert time, idt supplies the
            // closing worker and time, and marked_exported_idt supplies the export worker and
            // time.
            command.CommandText = @"SELECT wms_head_number, erp_head_number, document_head.id_document_erp_setting, document_head.id_customer, document_head.id_customer_department, document_head.id_customer_payer,
                                    document_head.id_status, document_head.id_location_from, document_head.id_location_to, document_head.custom_field_1, document_head.gls_spain_uid, document_head.gls_spain_codexp,
                                    create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt, close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt, 
                                    document_head.id_delivery_method, document_head.number_of_packages, document_head.courier_package_number, document_head.custom_field_1_date, 
                                    document_head.custom_field_2, document_head.custom_field_2_date, marked_exported, stMarkedExported.event_time as marked_exported_date, 
                                    delivery_method.name AS delivery_method_name, payment_method.name AS payment_name, export_worker.full_name AS marked_exported_by, 
                                    document_export_note.message AS export_message, picking_head_delivery.name, picking_head_delivery.address, picking_head_delivery.city, 
                                    picking_head_delivery.postal_code, picking_head_delivery.country, picking_head_delivery.country_code, picking_head_delivery.contact, picking_head_delivery.parcel_locker_code, 
                                    picking_head_delivery.phone, picking_head_delivery.email, delivery_carrier_setting.id id_delivery_carrier_setting, document_head.canceled_courier_package_number,
                                    picking_head_delivery.delivery_note, picking_head_delivery.region AS delivery_region, document_head.id_device_licence, document_head.print_erp, document_head.print_wms,
                                    delivery_carrier_package_types.id_package_type, payment_method.cash_on_delivery, document_head.consignment_payer, document_head.services, 
                                    delivery_carrier_setting.id_delivery_carrier, picking_head.contact_person, picking_head.contact_person_payer, document_head.note, document_head.internal_note, document_head.delivery_weight,
                                    int_value_custom, int_value_custom_2, int_value_custom_3, decimal_value_custom, decimal_value_custom_2, decimal_value_custom_3, string_value_custom, string_value_custom_2, string_value_custom_3, datetime_value_custom, datetime_value_custom_2, datetime_value_custom_3
                                    FROM document_head 
                                    LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                    LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                    LEFT JOIN sys_transaction stMarkedExported ON document_head.marked_exported_idt = stMarkedExported.id 
                                    LEFT JOIN worker create_worker ON create_worker.id = stInsert.id_worker 
                                    LEFT JOIN worker close_worker ON close_worker.id = stIdt.id_worker 
                                    LEFT JOIN worker export_worker on export_worker.id = stMarkedExported.id_worker 
                                    LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                    LEFT JOIN picking_head_link ON document_head.id = picking_head_link.id_document_head
                                    LEFT JOIN picking_head ON picking_head_link.id_picking_head = picking_head.id 
                                    LEFT JOIN payment_method ON payment_method.id = picking_head.id_payment_method 
                                    LEFT JOIN document_export_note ON document_export_note.id_document_head = document_head.id 
                                    LEFT JOIN picking_head_delivery ON picking_head_delivery.id_picking_head = picking_head.id 
                                    LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                    LEFT JOIN delivery_carrier_package_types ON delivery_carrier_package_types.id_package_type = document_head.package_type
                                    WHERE document_head.id = @id";

            // Clearing is required because the command may still hold parameters from whatever
            // statement last used it.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", document_head_id);
            using (SqlDataReader reader = command.ExecuteReader()) {
                // Only the first row is read. If the picking or delivery joins match several rows
                // for the same head, the remaining rows are ignored.
                if (reader.Read()) {
                    documentHead = new DocumentHead();
                    // The id is taken from the argument rather than from the row, because the
                    // SELECT list does not return document_head.id.
                    documentHead.document_head_id = document_head_id;
                    documentHead.wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                    documentHead.erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                    documentHead.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting");

                    documentHead.Status = DbCommHelper.GetIntFromReader(reader, "id_status");

                    // Only the customer id is known at this point; this placeholder is replaced by
                    // a full customer record after the reader closes.
                    documentHead.customer_receiver = new Customer() { customer_id = DbCommHelper.GetIntFromReader(reader, "id_customer") };
                    // This nullable payer id comes straight from document_head. The customer_payer
                    // object loaded later is instead found through the receiver customer's own
                    // payer id, so the two can differ.
                    documentHead.id_customer_payer = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_payer");

                    // A department placeholder is created only when the column has a value, so a
                    // null department stays null and is skipped during the later lookup phase.
                    int? id_customer_department = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_department");
                    if (id_customer_department.HasValue) {
                        documentHead.customer_department = new Customer() { customer_id = id_customer_department.Value };
                    }

                    documentHead.insertWorkerName = DbCommHelper.GetStringFromReader(reader, "insert_worker_name");
                    documentHead.insertDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_dt");

                    documentHead.closeWorkerName = DbCommHelper.GetStringFromReader(reader, "close_worker_name");
                    documentHead.closeDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "close_dt");

                    // Both location placeholders are always created here, even when the column
                    // holds nothing, and are swapped for full records later by getLocation.
                    documentHead.location_from = new Location() { location_id = DbCommHelper.GetIntFromReader(reader, "id_location_from") };
                    documentHead.location_to = new Location() { location_id = DbCommHelper.GetIntFromReader(reader, "id_location_to") };

                    documentHead.delivery_method_id = DbCommHelper.GetIntFromReader(reader, "id_delivery_method");
                    documentHead.number_of_packages = DbCommHelper.GetIntNullableFromReader(reader, "number_of_packages");
                    documentHead.courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number");
                    documentHead.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
                    documentHead.custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date");
                    documentHead.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
                    documentHead.custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date");
                    documentHead.marked_exported = DbCommHelper.GetBooleanFromReader(reader, "marked_exported");
                    documentHead.marked_exported_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "marked_exported_date");
                    documentHead.delivery_method = DbCommHelper.GetStringFromReader(reader, "delivery_method_name");
                    documentHead.payment_method = DbCommHelper.GetStringFromReader(reader, "payment_name");
                    documentHead.cash_on_delivery = DbCommHelper.GetBooleanFromReader(reader, "cash_on_delivery");
                    documentHead.marked_exported_by = DbCommHelper.GetStringFromReader(reader, "marked_exported_by");
                    documentHead.export_note = DbCommHelper.GetStringFromReader(reader, "export_message");

                    // These carrier ids come from delivery_carrier_setting through
                    // delivery_method, so they are null when the head has no delivery method or
                    // the method has no carrier setting.
                    documentHead.id_delivery_carrier_setting = DbCommHelper.GetIntNullableFromReader(reader, "id_delivery_carrier_setting");
                    documentHead.id_delivery_carrier = DbCommHelper.GetIntNullableFromReader(reader, "id_delivery_carrier");
                    documentHead.canceled_courier_package_number = DbCommHelper.GetStringFromReader(reader, "canceled_courier_package_number");
                    documentHead.id_package_type = DbCommHelper.GetIntNullableFromReader(reader, "id_package_type");
                    // consignment_payer is read as a plain int, unlike most of the nullable ids
                    // around it.
                    documentHead.consignment_payer = DbCommHelper.GetIntFromReader(reader, "consignment_payer");
                    documentHead.services = DbCommHelper.GetStringFromReader(reader, "services");
                    documentHead.contact_person = DbCommHelper.GetStringFromReader(reader, "contact_person");
                    documentHead.contact_person_payer = DbCommHelper.GetStringFromReader(reader, "contact_person_payer");
                    documentHead.note = DbCommHelper.GetStringFromReader(reader, "note");
                    documentHead.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                    documentHead.delivery_weight = DbCommHelper.GetDecimalNullableFromReader(reader, "delivery_weight");
                    // The stored cancelled package number carries one leading character that is
                    // removed before use. For example, a stored value of "X123" becomes "123".
                    // Null and empty values are left as they are, which also keeps Substring from
                    // running on an empty string.
                    if (!string.IsNullOrEmpty(documentHead.canceled_courier_package_number)) {
                        documentHead.canceled_courier_package_number = documentHead.canceled_courier_package_number.Substring(1);
                    }
                    documentHead.id_device_licence = DbCommHelper.GetIntNullableFromReader(reader, "id_device_licence");
                    documentHead.print_erp = DbCommHelper.GetIntNullableFromReader(reader, "print_erp");
                    documentHead.print_wms = DbCommHelper.GetIntNullableFromReader(reader, "print_wms");
                    documentHead.gls_spain_uid = DbCommHelper.GetStringFromReader(reader, "gls_spain_uid");
                    documentHead.gls_spain_codexp = DbCommHelper.GetStringFromReader(reader, "gls_spain_codexp");

                    // The delivery address is always created, even when the head has no linked
                    // picking head. In that case every field is filled from DBNull by the string
                    // helper.
                    documentHead.picking_head_delivery = new PickingHeadDelivery() {
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Address = DbCommHelper.GetStringFromReader(reader, "address"),
                        City = DbCommHelper.GetStringFromReader(reader, "city"),
                        Postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code"),
                        Country = DbCommHelper.GetStringFromReader(reader, "country"),
                        Country_code = DbCommHelper.GetStringFromReader(reader, "country_code"),
                        Contact = DbCommHelper.GetStringFromReader(reader, "contact"),
                        Phone = DbCommHelper.GetStringFromReader(reader, "phone"),
                        Email = DbCommHelper.GetStringFromReader(reader, "email"),
                        Note = DbCommHelper.GetStringFromReader(reader, "delivery_note"),
                        Region = DbCommHelper.GetStringFromReader(reader, "delivery_region"),
                        Parcel_locker_code = DbCommHelper.GetStringFromReader(reader, "parcel_locker_code")
                    };

                    documentHead.Int_value_custom = DbCommHelper.GetIntNullableFromReader(reader, "int_value_custom");
                    documentHead.Int_value_custom_2 = DbCommHelper.GetIntNullableFromReader(reader, "int_value_custom_2");
                    documentHead.Int_value_custom_3 = DbCommHelper.GetIntNullableFromReader(reader, "int_value_custom_3");
                    documentHead.Decimal_value_custom = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value_custom");
                    documentHead.Decimal_value_custom_2 = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value_custom_2");
                    documentHead.Decimal_value_custom_3 = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value_custom_3");
                    documentHead.String_value_custom = DbCommHelper.GetStringFromReader(reader, "string_value_custom");
                    documentHead.String_value_custom_2 = DbCommHelper.GetStringFromReader(reader, "string_value_custom_2");
                    documentHead.String_value_custom_3 = DbCommHelper.GetStringFromReader(reader, "string_value_custom_3");
                    documentHead.Datetime_value_custom = DbCommHelper.GetDateTimeNullableFromReader(reader, "datetime_value_custom");
                    documentHead.Datetime_value_custom_2 = DbCommHelper.GetDateTimeNullableFromReader(reader, "datetime_value_custom_2");
                    documentHead.Datetime_value_custom_3 = DbCommHelper.GetDateTimeNullableFromReader(reader, "datetime_value_custom_3");
                }
            }
            // The second phase runs only after the using block has disposed the reader. This
            // matters because every call below reuses the same command on the same connection.
            if (documentHead != null) {
                // The id-only receiver is replaced by the full customer record. The payer lookup
                // below then depends on that record's id_customer_payer.
                documentHead.customer_receiver = new DbCommCustomer().GetCustomer(command, documentHead.customer_receiver.customer_id);
                // The null-conditional operator covers two cases: a receiver lookup that returned
                // null, and a receiver that has no payer. In either case customer_payer stays
                // unset.
                if (documentHead.customer_receiver?.id_customer_payer != null) {
                    documentHead.customer_payer = new DbCommCustomer().GetCustomer(command, documentHead.customer_receiver.id_customer_payer.Value);
                }
                if (documentHead.customer_department != null) {
                    documentHead.customer_department = new DbCommCustomer().GetCustomer(command, documentHead.customer_department.customer_id);
                }

                // Each location placeholder is replaced by the full location that getLocation
                // loads for the stored id.
                if (documentHead.location_from != null) documentHead.location_from = getLocation(command, documentHead.location_from.location_id);
                if (documentHead.location_to != null) documentHead.location_to = getLocation(command, documentHead.location_to.location_id);

                // The document type is resolved from the head id. If none is found,
                // document_type_id keeps its default value.
                DocumentType documentType = new DbCommDocumentSetting().GetDocumentType(command, document_head_id);
                if (documentType != null) {
                    documentHead.document_type_id = documentType.Id;
                }
                // The display names for the two free custom fields come from document settings
                // tied to the head's ERP setting id. When no such setting exists, the
                // null-conditional access sets the name to null instead of throwing.
                documentHead.custom_field_1_name = CommonFunctions.GetDocumentSetting(command, null, documentHead.document_erp_setting_id, null, false, IFC.DOCUMENT_SETTING.CUSTOM_FIELD_1_NAME)?.String_value;
                documentHead.custom_field_2_name = CommonFunctions.GetDocumentSetting(command, null, documentHead.document_erp_setting_id, null, false, IFC.DOCUMENT_SETTING.CUSTOM_FIELD_2_NAME)?.String_value;
            }
            return documentHead;
        }

        /// <summary>
        /// Builds on GetDocumentHead and then adds the position lists, notes, services, carrier
        /// errors and signatures. Each call runs one after another on the same command, so each
        /// loader's reader is closed before the next one starts.
        /// </summary>
        public DocumentHead GetDocumentHeadWithPositions(SqlCommand command, int document_head_id) {
            DocumentHead documentHead = GetDocumentHead(command, document_head_id);
            // Positions and position-to-document links are loaded through the head's own id, which
            // equals the document_head_id argument.
            documentHead.documentPositionList = new DbCommDocumentPosition().GetDocumentPositionList(command, documentHead.document_head_id);
            documentHead.positionDocumentLinkList = new DbCommDocumentPosition().GetPositionDocumentLinkList(command, documentHead.document_head_id);

            // The note list uses the v2 variant, which yields at most one note built from the
            // head's own note column, not the rows of document_note.
            documentHead.documentNoteList = new DbCommDocumentHead().GetDocumentNotes_v2(command, document_head_id);
            documentHead.documentServices = new DbCommDocumentHead().GetDocumentServices(command, document_head_id);
            documentHead.deliveryCarrierErrors = new DbCommDocumentHead().GetDeliveryCarrierErrors(command, document_head_id);
            // The flag is true only when the error list has at least one entry. A null list gives
            // a null comparison, which evaluates to false.
            documentHead.delivery_carrier_error = documentHead.deliveryCarrierErrors?.Count > 0;
            // GetSignatures returns the head object, so its result is assigned back to the
            // variable.
            documentHead = new DbCommDocumentHead().GetSignatures(command, documentHead);

            return documentHead;
        }

        /// <summary>
        /// Returns every document_note row for the head in chronological order, oldest first, and
        /// an empty list when there are none.
        /// </summary>
        public List<DocumentNote> GetDocumentNotes(SqlCommand command, int document_head_id) {
            List<DocumentNote> documentNoteList = new List<DocumentNote>();
            // The LEFT JOIN keeps a note even when its worker row is missing. In that case
            // full_name reaches the reader helper as DBNull.
            command.CommandText = @"SELECT id_document_head, id_worker, full_name, modify_datetime, message 
                                    FROM document_note 
                                    LEFT JOIN worker ON id_worker = worker.id 
                                    WHERE id_document_head = @id_document_head 
                                    ORDER BY modify_datetime ASC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);
            using (SqlDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    DocumentNote documentNote = new DocumentNote() {
                        id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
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
        /// Builds a single note from document_head itself: the message is the head's note column,
        /// and the worker and time come from the transaction referenced by idt. The list is empty
        /// when the head id does not exist, and holds exactly one entry otherwise.
        /// </summary>
        public List<DocumentNote> GetDocumentNotes_v2(SqlCommand command, int document_head_id) {
            List<DocumentNote> documentNoteList = new List<DocumentNote>();
            // Because both joins are LEFT JOINs, a head without an idt transaction still yields a
            // note, with a null time and the helper's value for a missing worker.
            command.CommandText = @"SELECT document_head.id, worker.id id_worker, worker.full_name, sys_transaction.event_time, document_head.note 
                                    FROM document_head 
                                    LEFT JOIN sys_transaction ON sys_transaction.id = document_head.idt
                                    LEFT JOIN worker ON sys_transaction.id_worker = worker.id 
                                    WHERE document_head.id = @id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);
            using (SqlDataReader reader = command.ExecuteReader()) {
                if (reader.Read()) {
                    DocumentNote documentNote = new DocumentNote() {
                        id_document_head = DbCommHelper.GetIntFromReader(reader, "id"),
                        id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                        worker_full_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                        modify_datetime = DbCommHelper.GetDateTimeNullableFromReader(reader, "event_time"),
                        message = DbCommHelper.GetStringFromReader(reader, "note")
                    };
                    documentNoteList.Add(documentNote);
                }
            }
            return documentNoteList;
        }

        /// <summary>
        /// Loads the additional carrier services linked to a head in two steps. First it collects
        /// the service ids and the carrier id from the link table, then it looks up each service's
        /// details one query at a time. It returns an empty list when the head has no linked
        /// services.
        /// </summary>
        public BindingList<AdditionalServices> GetDocumentServices(SqlCommand command, int document_head_id) {
            List<string> unparsed_services = new List<string>();
            // -1 marks "no link rows read". Carrier ids read from the table replace it.
            int id_delivery_carrier = -1;
            BindingList<AdditionalServices> documentServices = new BindingList<AdditionalServices>();
            command.CommandText = @"SELECT id_delivery_carrier_service, id_delivery_carrier FROM document_head_delivery_carrier_service WHERE id_document_head = @id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);
            using (SqlDataReader reader = command.ExecuteReader()) {
                // Each row adds its service id, while id_delivery_carrier is overwritten every
                // time, so after the loop it holds the carrier of the last row read. For example,
                // link rows (S1, 3) and (S2, 5) leave the list [S1, S2] and a carrier id of 5.
                while (reader.Read()) {
                    unparsed_services.Add(DbCommHelper.GetStringFromReader(reader, "id_delivery_carrier_service"));
                    id_delivery_carrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier");
                }
            }
            // Without any link rows there are no services to expand, and the empty list is
            // returned.
            if (id_delivery_carrier != -1) { 
                foreach (string service in unparsed_services) {
                    // Each service id is sent as one parameter, so the IN clause holds a single
                    // value and acts as an equality test. The carrier name comes from a subquery
                    // on the carrier id gathered above, so every returned row carries that same
                    // name, while IdDeliveryCarrier is read from each service row.
                    command.CommandText = @"SELECT service_id, id_delivery_carrier, description, is_enabled, is_default, (SELECT name FROM delivery_carrier WHERE id = @id_delivery_carrier) AS delivery_carrier_name FROM delivery_carrier_service WHERE service_id IN (@id_delivery_carrier_services)";
                    command.Parameters.Clear();
                    // The parameters must be cleared and re-added on every pass, because each
                    // iteration reuses the same command.
                    command.Parameters.AddWithValue("@id_delivery_carrier_services", service);
                    command.Parameters.AddWithValue("@id_delivery_carrier", id_delivery_carrier);
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            AdditionalServices output = new AdditionalServices() {
                                ServiceId = DbCommHelper.GetStringFromReader(reader, "service_id"),
                                IdDeliveryCarrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier"),
                                DeliveryCarrierName = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_name"),
                                Description = DbCommHelper.GetStringFromReader(reader, "description"),
                                IsEnabled = DbCommHelper.GetBooleanFromReader(reader, "is_enabled"),
                                IsDefault = DbCommHelper.GetBooleanFromReader(reader, "is_default")
                            };
                            documentServices.Add(output);
                        }
                    }
                }
            }
            return documentServices;
        }

        /// <summary>
        /// Collects the distinct SSCC codes tied to stock moved by the head's positions. Any
        /// exception is logged, not rethrown, and the method then returns whatever was gathered
        /// before the failure, which may be an empty list.
        /// </summary>
        public BindingList<Sscc> GetDocumentSsccList(SqlCommand command, int document_head_id) {
            BindingList<Sscc> resultList = new BindingList<Sscc>();
            try {
                // A detail row's stock is taken from id_stock_from, or from id_stock_to when the
                // first is null. DISTINCT makes an SSCC reached through several details appear
                // once. Rows without a linked SSCC are dropped by the final condition. The NOLOCK
                // hints read these tables without waiting for shared locks.
                command.CommandText = @"SELECT DISTINCT sscc.id, sscc.code, sscc.id_status, sscc.insert_date FROM document_position with (nolock)
                                        LEFT JOIN document_position_detail with (nolock) ON document_position_detail.id_document_position = document_position.id
                                        LEFT JOIN stock on COALESCE(id_stock_from, id_stock_to) = stock.id 
                                        LEFT JOIN sscc on sscc.id = stock.id_sscc
                                        WHERE document_position.id_document_head = @id_document_head AND sscc.id is not null";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", document_head_id);
                using (SqlDataReader reader = command.ExecuteReader()) {
                    while (reader.Read()) {
                        Sscc output = new Sscc() {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            Code = DbCommHelper.GetStringFromReader(reader, "code"),
                            Id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                            Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date")
                        };
                        resultList.Add(output);
                    }
                }
            }
            catch (Exception ex) {
                // The failure is logged at Fatal level with only the exception message, and
                // execution then falls through to return the list.
                Log.Fatal("GetDocumentSsccList -> error: " + ex.Message);
            }
            return resultList;
        }
        /// <summary>
        /// Changes a head's delivery method and the carrier setting held in its custom delivery
        /// data. It returns true when all statements run, and false after logging an exception.
        /// Statements that completed before the exception are not undone by this method.
        /// </summary>
        public bool UpdateDocumentHeadDeliveryMethod(SqlCommand command, DocumentHeadDeliveryMethodUpdate documentHeadDeliveryMethodUpdate, int userId) {
            try {
                Log.Information($"UpdateDocumentHeadDeliveryMethod - User ID: {userId}, DocumentHead ID: {documentHeadDeliveryMethodUpdate.documentHead.document_head_id}, DeliveryMethod ID (star): {documentHeadDeliveryMethodUpdate.documentHead.delivery_method_id} -> DeliveryMethod ID (nov): {documentHeadDeliveryMethodUpdate.id_delivery_method_new}");
                // The carrier setting is copied from the new delivery method. If that method id
                // does not exist, the subquery yields NULL and the column is set to NULL. If the
                // head has no delivery_custom_delivery_data row, the update changes nothing.
                command.CommandText = @"UPDATE delivery_custom_delivery_data SET id_delivery_carrier_setting = 
                                        (
                                            SELECT id_delivery_carrier_setting 
                                            FROM delivery_method 
                                            WHERE id = @id_delivery_method
                                        ) WHERE delivery_custom_delivery_data.id_document_head = @document_head_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@document_head_id", documentHeadDeliveryMethodUpdate.documentHead.document_head_id);
                command.Parameters.AddWithValue("@id_delivery_method", documentHeadDeliveryMethodUpdate.id_delivery_method_new);
                command.ExecuteNonQuery();

                // The current status is captured first so that it can be restored after the
                // temporary switch below.
                int currentHeadStatus = getHeadStatus(command, documentHeadDeliveryMethodUpdate.documentHead.document_head_id);
                // The head is put into ACTIVE_DOCUMENT status before the delivery method column is
                // written.
                updateHeadStatus(command, documentHeadDeliveryMethodUpdate.documentHead.document_head_id, EnumStatus.ACTIVE_DOCUMENT);

                // Only id_delivery_method changes here. Joined names such as the method and
                // carrier in GetDocumentHead reflect the new value on the next load.
                command.CommandText = @"UPDATE document_head SET id_delivery_method = @id_delivery_method WHERE id = @document_head_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@document_head_id", documentHeadDeliveryMethodUpdate.documentHead.document_head_id);
                command.Parameters.AddWithValue("@id_delivery_method", documentHeadDeliveryMethodUpdate.id_delivery_method_new);
                command.ExecuteNonQuery();

                // Writes back the status captured before the switch. The net status change is
                // none, provided nothing fails between these calls.
                updateHeadStatus(command, documentHeadDeliveryMethodUpdate.documentHead.document_head_id, currentHeadStatus);
                return true;
            }
            catch (Exception ex) {
                // After logging, control falls through to return false. The exception is not
                // passed on to the caller.
                Log.Error("UpdateDocumentHeadDeliveryMethod -> error: " + ex.Message);
            }

            return false;
        }
    }
}
