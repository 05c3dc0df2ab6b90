/*
 * Builds refund picking documents from an existing document and its picking head, and reads the
 * carrier services, picking positions and position details that step needs.
 * createPickingHeadForRefund drives the work: it loads the source picking head, opens a
 * transaction, and inserts a new head, one picking position per document position, and one negated
 * detail row per position detail. Every method shares one SqlCommand, resetting its CommandText
 * and parameters before each query, so calls must run one after another with each reader closed
 * before the next. A transaction assigned to the command covers every later call that uses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Web;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Common;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Android.DatabaseClasses;
//using WMS.WebService.Android.Model;
using WMS.WebService.Manager.BusinessLogic;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;
//using static WMS.Domain.Manager.Enums.EnumerationsDocumentHeadHelper;
//using static WMS.Domain.Manager.Enums.EnumerationsMovementCommon;
using DocumentHeadMethods = WMS.WebService.Android.BusinessLogic.DocumentHeadMethods;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommPickingHead
    {
        /// <summary>
        /// Collects the carrier services attached to the documents linked to a picking head. A
        /// first query gathers the service ids and the carrier id, then one query per id loads that
        /// service's details. It returns an empty list when nothing matches.
        /// </summary>
        public BindingList<AdditionalServices> GetPickingServices(SqlCommand command, int id_picking_head)
        {
            // Service ids read in the first pass. They are buffered because the reader must be
            // closed before the same command can run the per-service queries.
            List<string> id_delivery_carrier_services = new List<string>();
            // Stays -1 when the first query returns no rows, which skips the second phase. With
            // several rows, it keeps the carrier id from the last row read.
            int id_delivery_carrier = -1;

            BindingList<AdditionalServices> pickingServices = new BindingList<AdditionalServices>();

            // The LEFT JOIN has its match moved into the WHERE clause, so only service rows of
            // documents linked to this picking head are returned.
            command.CommandText = @"SELECT id_delivery_carrier_service, id_delivery_carrier 
                                    FROM document_head_delivery_carrier_service 
                                    LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = @id_picking_head 
                                    WHERE document_head_delivery_carrier_service.id_document_head = picking_head_link.id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_picking_head", id_picking_head);

            AdditionalServices pickingService;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    id_delivery_carrier_services.Add(DbCommHelper.GetStringFromReader(reader, "id_delivery_carrier_service"));
                    id_delivery_carrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier");
                }
            }

            // -1 here means the first query returned no rows.
            if (id_delivery_carrier != -1)
            {
                foreach (string id_delivery_carrier_service in id_delivery_carrier_services)
                {
                    // Each pass binds a single id to the IN list, so each query matches at most
                    // the rows for that one service id. The carrier name comes from a subquery on
                    // the carrier id found in the first pass.
                    command.CommandText = @"SELECT service_id, id_delivery_carrier, description, is_enabled, 
                                            is_default, (SELECT name FROM delivery_carrier WHERE id = @id_delivery_carrier) AS delivery_carrier_name 
                                            FROM delivery_carrier_service 
                                            WHERE service_id IN (@id_delivery_carrier_services)";
                    // Parameters are cleared on each pass because the command object is reused. A
                    // leftover parameter with the same name would make the next AddWithValue fail.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_delivery_carrier_services", id_delivery_carrier_service);
                    command.Parameters.AddWithValue("@id_delivery_carrier", id_delivery_carrier);

                    using SqlDataReader reader = command.ExecuteReader();
                    // The reader declared just above is disposed at the end of each loop pass,
                    // before the next ExecuteReader on the same command.
                    while (reader.Read())
                    {
                        pickingService = new AdditionalServices
                        {
                            ServiceId = DbCommHelper.GetStringFromReader(reader, "service_id"),
                            IdDeliveryCarrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier"),
                            DeliveryCarrierName = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_name"),
                            Description = DbCommHelper.GetStringFromReader(reader, "description"),
                            IsEnabled = DbCommHelper.GetBooleanFromReader(reader, "is_enabled"),
                            IsDefault = DbCommHelper.GetBooleanFromReader(reader, "is_default")
                        };

                        pickingServices.Add(pickingService);
                    }
                }
            }

            return pickingServices;
        }

        /// <summary>
        /// Creates a refund picking document for one document head and returns it as read back
        /// after commit. It returns null when the head is not in the list, when any step throws, or
        /// when the transaction is rolled back. Errors are logged, not rethrown.
        /// </summary>
        internal ResponsePickingDocument createPickingHeadForRefund(ResponseDocumentHeadList responseDocumentHeadList, int documentHeadId, int userId, int id_refund_document_erp_setting, SqlConnection connection, SqlCommand command)
        {
            ResponsePickingDocument responsePickingDocument = null;

            try
            {
                // A missing list, a missing inner list or an unmatched id all give null here,
                // which later skips the refund work.
                ResponseDocumentHead? documentHead = responseDocumentHeadList?.documentHeadList?.FirstOrDefault(x => x.id == documentHeadId);

                // If no picking head is found and the result is null, .Value on the next line
                // throws. The outer catch logs that, and the method returns null.
                int? pickingHeadId = DocumentHeadMethods.DatabaseAccess.getPickingHeadFromDocumentHeadId(command, documentHeadId, userId);
                // The source picking head supplies payment, contact, confirmation and cost fields
                // that are copied into the new head.
                PickingHead pickingHead = new DbCommPickingHead().GetPickingHead(command, pickingHeadId.Value);

                if (documentHead != null)
                {
                    Serilog.Log.Information($"createPickingHeadForRefund -> ID document head: {documentHead.id}, user ID: {userId}, začetek vračila dokumenta");

                    using SqlTransaction transaction = connection.BeginTransaction();
                    // The command must point at the transaction, because SqlCommand refuses to
                    // execute on a connection with an open transaction unless that transaction is
                    // set on it. Every insert below then joins the same unit of work.
                    command.Transaction = transaction;

                    try
                    {
                        // One transaction id per refund is stamped into the idt column of every
                        // head, position and detail row inserted below.
                        long transactionId = CommonFunctions.GetTransactionId(userId, command);

                        // The new head id is taken from the INSERT's OUTPUT clause and becomes the
                        // parent of all positions created in this loop.
                        int newPickingHeadId = createPickingHeadFromDocumentHead(documentHead, pickingHead, transactionId, id_refund_document_erp_setting, command);

                        List<ResponseDocumentPosition> positionList = getPositionList(command, documentHead.id);
                        // Counts positions in list order and is bumped for every position. The
                        // fallback number therefore equals the position's 1-based index: with
                        // three positions where only the third has no picking position, that one
                        // gets ERP number 3.
                        int startErpPositionNumber = 1;

                        foreach (ResponseDocumentPosition responseDocumentPosition in positionList)
                        {
                            // Check for picking position
                            if (responseDocumentPosition.id_picking_position != null)
                            {
                                // If the picking position row no longer exists this returns null,
                                // and the insert then takes the shorter branch, just as an
                                // unlinked position would.
                                PickingPosition pickingPosition = getPickingPosition(command, responseDocumentPosition.id_picking_position.Value);

                                int newPickingPositionId = createPickingPositionFromDocumentPosition(newPickingHeadId, pickingPosition, responseDocumentPosition, null, transactionId, command);

                                // Each document detail row becomes one picking detail row with a
                                // negated amount.
                                List<DocumentPositionDetail> documentPositionDetails = getDocumentPositionDetails(command, responseDocumentPosition.id.Value);

                                foreach (DocumentPositionDetail documentPositionDetail in documentPositionDetails)
                                {
                                    createPickingPositionDetailFromDocumentPositionDetail(newPickingPositionId, documentPositionDetail, transactionId, command);
                                }
                            }
                            else
                            {
                                int newPickingPositionId = createPickingPositionFromDocumentPosition(newPickingHeadId, null, responseDocumentPosition, startErpPositionNumber, transactionId, command);

                                List<DocumentPositionDetail> documentPositionDetails = getDocumentPositionDetails(command, responseDocumentPosition.id.Value);

                                foreach (DocumentPositionDetail documentPositionDetail in documentPositionDetails)
                                {
                                    createPickingPositionDetailFromDocumentPositionDetail(newPickingPositionId, documentPositionDetail, transactionId, command);
                                }
                            }

                            startErpPositionNumber++;
                        }

                        // Commit happens before the read-back, so the new rows are persisted even
                        // if the lookup below finds nothing.
                        transaction.Commit();

                        // Get picking document
                        ResponsePickingDocumentList responsePickingDocumentList = MasterData.getPickingDocumentList(command, documentHead.id, documentHead.document_erp_setting_id, userId, "", 0, 20, null, null, newPickingHeadId, true, false, false);
                        responsePickingDocument = responsePickingDocumentList.responsePickingDocumentList.FirstOrDefault(x => x.id == newPickingHeadId);

                        Serilog.Log.Information($"createPickingHeadForRefund -> ID document head: {documentHead.id}, user ID: {userId}, konec vračila dokumenta");
                    }
                    catch (Exception ex)
                    {
                        // Undoes every insert made under this transaction. The error is logged and
                        // the method still returns null.
                        transaction.Rollback();

                        Serilog.Log.Fatal($"createPickingHeadForRefund -> ID document head: {documentHead.id}, user ID: {userId},  transaction error: {ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal($"createPickingHeadForRefund -> ID document head: {documentHeadId}, user ID: {userId}, error: {ex.Message}");
            }

            return responsePickingDocument;
        }

        /// <summary>
        /// Inserts one picking_head row for the refund and returns its new id. Identity, customer,
        /// notes and custom fields come from the document head. Payment, contact, confirmation,
        /// analytic and cost fields come from the original picking head. The command must already
        /// carry the open transaction.
        /// </summary>
        public int createPickingHeadFromDocumentHead(ResponseDocumentHead documentHead, PickingHead pickingHead, long transactionId, int id_refund_document_erp_setting, SqlCommand command)
        {
            command.CommandText = @"INSERT INTO picking_head (predetermined_document_erp_head, id_document_erp_setting, id_location_from, id_location_to, id_customer, id_customer_department, 
                                        erp_insert_date, insert_date, id_delivery_method, id_payment_method, payment_sum_amount, note, internal_note, custom_field_1, custom_field_1_date, 
                                        custom_field_2, custom_field_2_date, contact_person, contact_person_payer, confirmed, allow_partial, id_status, idt, analytic_id, blocked_in_erp, cost_center_id, 
                                        cost_unit_id, id_customer_payer, id_document_head_for_refund, id_refund_document_erp_setting, erp_head
                                    ) 
                                    OUTPUT INSERTED.id
                                    VALUES (@predetermined_document_erp_head, @id_document_erp_setting, @id_location_from, @id_location_to, @id_customer, @id_customer_department, @erp_insert_date, 
                                        @insert_date, @id_delivery_method, @id_payment_method, @payment_sum_amount, @note, @internal_note, @custom_field_1, @custom_field_1_date, 
                                        @custom_field_2, @custom_field_2_date, @contact_person, @contact_person_payer, @confirmed, @allow_partial, @id_status, @idt, @analytic_id, @blocked_in_erp, 
                                        @cost_center_id, @cost_unit_id, @id_customer_payer, @id_document_head_for_refund, @id_refund_document_erp_setting, @erp_head
                                    )";

            command.Parameters.Clear();
            // The refund marker prefixes the WMS document number: a head numbered 1234 yields
            // "-R-1234". The same value is written to erp_head below.
            command.Parameters.AddWithValue("@predetermined_document_erp_head", "-R-" + documentHead.document_wms_head);
            command.Parameters.AddWithValue("@id_document_erp_setting", documentHead.document_erp_setting_id);
            command.Parameters.AddWithValue("@id_location_from", documentHead.location_from_id ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_location_to", documentHead.location_to_id ?? (object)DBNull.Value);
            // A customer id of 0 is stored as NULL rather than as a reference to id 0.
            command.Parameters.AddWithValue("@id_customer", (documentHead.customer_id == 0 ? (object)DBNull.Value : documentHead.customer_id));
            command.Parameters.AddWithValue("@id_customer_department", documentHead.id_customer_department ?? (object)DBNull.Value);
            // Both dates use the server's local time at the moment of the insert, not dates from
            // the source documents.
            command.Parameters.AddWithValue("@erp_insert_date", DateTime.Now);
            command.Parameters.AddWithValue("@insert_date", DateTime.Now);
            // A refund head never gets a delivery method.
            command.Parameters.AddWithValue("@id_delivery_method", DBNull.Value);
            // Zero or negative payment method ids are stored as NULL. For example, 0 becomes NULL
            // and 3 stays 3.
            command.Parameters.AddWithValue("@id_payment_method", (pickingHead.id_payment_method > 0 ? pickingHead.id_payment_method : (object)DBNull.Value));
            command.Parameters.AddWithValue("@payment_sum_amount", pickingHead.payment_sum_amount ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@note", documentHead.note ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@internal_note", documentHead.internal_note ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@custom_field_1", documentHead.custom_field_1 ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@custom_field_1_date", documentHead.custom_field_1_date ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@custom_field_2", documentHead.custom_field_2 ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@custom_field_2_date", documentHead.custom_field_2_date ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@contact_person", pickingHead.contact_person ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@contact_person_payer", pickingHead.contact_person_payer ?? (object)DBNull.Value);
            // The bit columns receive 1 or 0 from the booleans.
            command.Parameters.AddWithValue("@confirmed", (pickingHead.confirmed) ? 1 : 0);
            command.Parameters.AddWithValue("@allow_partial", (pickingHead.allow_partial) ? 1 : 0);
            // New refund heads always start in the active status.
            command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_DOCUMENT);
            command.Parameters.AddWithValue("@idt", transactionId);
            command.Parameters.AddWithValue("@analytic_id", pickingHead.analytic_id ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@blocked_in_erp", pickingHead.blocked_in_erp ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@cost_center_id", pickingHead.cost_center_id ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@cost_unit_id", pickingHead.cost_unit_id ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_customer_payer", documentHead.customer_payer_id ?? (object)DBNull.Value);
            // Links back to the document being refunded. id_refund_document_erp_setting records
            // the ERP setting chosen for the refund.
            command.Parameters.AddWithValue("@id_document_head_for_refund", documentHead.id);
            command.Parameters.AddWithValue("@id_refund_document_erp_setting", id_refund_document_erp_setting);
            command.Parameters.AddWithValue("@erp_head", "-R-" + documentHead.document_wms_head);

            // OUTPUT INSERTED.id makes ExecuteScalar return the generated key, which is converted
            // to int for the callers.
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Inserts one refund picking_position under the new head and returns its id. With a source
        /// picking position, its ERP number, flags, locations, notes and original values are copied
        /// and erpPositionNumber is ignored. Without one, only erpPositionNumber, the product and
        /// the refund links are written. In both cases the product comes from the document
        /// position, not from the picking position.
        /// </summary>
        public int createPickingPositionFromDocumentPosition(int newPickingHeadId, PickingPosition? pickingPosition, ResponseDocumentPosition responseDocumentPosition, int? erpPositionNumber, long transactionId, SqlCommand command)
        {
            if (pickingPosition != null)
            {
                command.CommandText = @"INSERT INTO picking_position (erp_position_number, id_picking_head, id_product, note, confirmed, allow_partial, id_location_to, id_location_from, internal_note,
                                            original_erp_position_number, id_original_product, original_amount, id_document_position_for_refund, idt) 
                                        OUTPUT INSERTED.id
                                        VALUES (@erp_position_number, @id_picking_head, @id_product, @note, @confirmed, @allow_partial, @id_location_to, @id_location_from, @internal_note, 
                                            @original_erp_position_number, @id_original_product, @original_amount, @id_document_position_for_refund, @idt)";

                command.Parameters.Clear();
                // Keeps the source position's ERP number, which may be null, instead of the
                // running counter.
                command.Parameters.AddWithValue("@erp_position_number", pickingPosition.Erp_position_number);
                command.Parameters.AddWithValue("@id_picking_head", newPickingHeadId);
                command.Parameters.AddWithValue("@id_product", responseDocumentPosition.product_id);
                command.Parameters.AddWithValue("@note", pickingPosition.Note ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@confirmed", (pickingPosition.Confirmed) ? 1 : 0);
                command.Parameters.AddWithValue("@allow_partial", (pickingPosition.Allow_partial) ? 1 : 0);
                command.Parameters.AddWithValue("@id_location_to", pickingPosition.Location_to_id ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_location_from", pickingPosition.Location_from_id ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@internal_note", pickingPosition.Internal_note ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@original_erp_position_number", pickingPosition.Original_erp_position_number ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_original_product", pickingPosition.Id_original_product ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@original_amount", pickingPosition.Original_amount ?? (object)DBNull.Value);
                // Each refund position points back to the document position it reverses.
                command.Parameters.AddWithValue("@id_document_position_for_refund", responseDocumentPosition.id);
                command.Parameters.AddWithValue("@idt", transactionId);

                return Convert.ToInt32(command.ExecuteScalar());
            }
            else
            {
                // Columns left out of this insert get their table defaults.
                command.CommandText = @"INSERT INTO picking_position (erp_position_number, id_picking_head, id_product, id_document_position_for_refund, idt) 
                                        OUTPUT INSERTED.id
                                        VALUES (@erp_position_number, @id_picking_head, @id_product, @id_document_position_for_refund, @idt)";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@erp_position_number", erpPositionNumber);
                command.Parameters.AddWithValue("@id_picking_head", newPickingHeadId);
                command.Parameters.AddWithValue("@id_product", responseDocumentPosition.product_id);
                command.Parameters.AddWithValue("@id_document_position_for_refund", responseDocumentPosition.id);
                command.Parameters.AddWithValue("@idt", transactionId);

                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Inserts one picking_position_detail row for the refund, with nothing processed yet.
        /// Locations are left empty and the source detail id is stored as the refund link.
        /// </summary>
        public void createPickingPositionDetailFromDocumentPositionDetail(int newPickingPositionId, DocumentPositionDetail pickingPositionDetail, long transactionId, SqlCommand command)
        {
            // Refund quantities are stored as the negative of the document amount.
            int signum = -1;

            command.CommandText = @"INSERT INTO picking_position_detail 
                                        (id_picking_position, expected_amount, processed_amount, ordered_amount, id_product_serial, idt, id_location_to, id_location_from, 
                                        id_document_position_detail_for_refund) 
                                    VALUES 
                                        (@id_picking_position, @expected_amount, @processed_amount, @ordered_amount, @id_product_serial, @idt, @id_location_to, @id_location_from, @id_document_position_detail_for_refund)";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_picking_position", newPickingPositionId);
            // Expected and ordered amounts are both the negated amount: a detail with amount 5
            // gives -5 for each, and processed starts at 0.
            command.Parameters.AddWithValue("@expected_amount", pickingPositionDetail.amount * signum);
            command.Parameters.AddWithValue("@processed_amount", 0);
            command.Parameters.AddWithValue("@ordered_amount", pickingPositionDetail.amount * signum);
            // A serial number is carried over when the source detail has one.
            command.Parameters.AddWithValue("@id_product_serial", pickingPositionDetail.id_product_serial ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@idt", transactionId);
            // Locations are cleared on refund details even though the source details expose from
            // and to locations.
            command.Parameters.AddWithValue("@id_location_to", DBNull.Value);
            command.Parameters.AddWithValue("@id_location_from", DBNull.Value);
            command.Parameters.AddWithValue("@id_document_position_detail_for_refund", pickingPositionDetail.document_position_detail_id);

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Loads one picking_position row by id into a PickingPosition, or returns null when no row
        /// matches. Only the product id is filled in on the nested Product.
        /// </summary>
        public PickingPosition? getPickingPosition(SqlCommand command, int idPickingPosition)
        {
            PickingPosition pickingPosition = null;

            command.CommandText = @"SELECT erp_position_number, id_picking_head, id_product, confirmed, allow_partial, note, import_code, erp_document_number, id_location_to, id_location_from,
                                    internal_note, original_erp_position_number, id_original_product, original_amount, id_document_position_for_refund
                                    FROM picking_position
                                    WHERE id = @idPickingPosition";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idPickingPosition", idPickingPosition);

            using (SqlDataReader reader = command.ExecuteReader()) // SqlDataReader to read database row data  
            {
                // The id is the key, so at most one row is expected and only the first is read.
                if (reader.Read()) // if SQL row is not null  
                {
                    pickingPosition = new PickingPosition
                    {
                        Erp_position_number = DbCommHelper.GetIntNullableFromReader(reader, "erp_position_number"),
                        Id_picking_head = DbCommHelper.GetIntFromReader(reader, "id_picking_head"),
                        Product = new Product
                        {
                            product_id = DbCommHelper.GetIntFromReader(reader, "id_product")
                        },
                        Confirmed = DbCommHelper.GetBooleanFromReader(reader, "confirmed"),
                        Allow_partial = DbCommHelper.GetBooleanFromReader(reader, "allow_partial"),
                        Note = DbCommHelper.GetStringFromReader(reader, "note"),
                        Import_code = DbCommHelper.GetStringFromReader(reader, "import_code"),
                        Erp_document_number = DbCommHelper.GetStringFromReader(reader, "erp_document_number"),
                        Location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to"),
                        Location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from"),
                        Internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note"),
                        Original_erp_position_number = DbCommHelper.GetIntNullableFromReader(reader, "original_erp_position_number"),
                        Id_original_product = DbCommHelper.GetIntNullableFromReader(reader, "id_original_product"),
                        Original_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "original_amount"),
                        Id_document_position_for_refund = DbCommHelper.GetIntNullableFromReader(reader, "id_document_position_for_refund")
                    };
                }
            }

            return pickingPosition;
        }

        /// <summary>
        /// Returns every detail row of one document position, in the order the server returns them,
        /// or an empty list. The from and to locations are read through the stock rows the detail
        /// points to.
        /// </summary>
        public List<DocumentPositionDetail> getDocumentPositionDetails(SqlCommand command, int idDocumentPosition)
        {
            List<DocumentPositionDetail> positionDetailList = new List<DocumentPositionDetail>();

            // The LEFT JOINs keep details whose stock references are null or unmatched. Their
            // location ids then come back as NULL.
            command.CommandText = @"SELECT document_position_detail.id, document_position_detail.id_document_position, document_position_detail.amount, document_position_detail.expected_amount, 
                                    stock_from.id_location id_location_from, stock_to.id_location id_location_to, document_position_detail.id_product_serial
                                    FROM document_position_detail
									LEFT JOIN stock stock_from ON stock_from.id = document_position_detail.id_stock_from
									LEFT JOIN stock stock_to ON stock_to.id = document_position_detail.id_stock_to
                                    WHERE document_position_detail.id_document_position = @idDocumentPosition";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idDocumentPosition", idDocumentPosition);

            using (SqlDataReader reader = command.ExecuteReader()) // SqlDataReader to read database row data  
            {
                while (reader.Read())
                {
                    DocumentPositionDetail documentPositionDetail = new DocumentPositionDetail
                    {
                        document_position_detail_id = new int?(DbCommHelper.GetIntFromReader(reader, "id")),
                        id_document_position = new int?(DbCommHelper.GetIntFromReader(reader, "id_document_position")),
                        amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount"),
                        expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "expected_amount"),
                        id_location_from = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from"),
                        id_location_to = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to"),
                        id_product_serial = DbCommHelper.GetIntNullableFromReader(reader, "id_product_serial")
                    };

                    positionDetailList.Add(documentPositionDetail);
                }
            }

            return positionDetailList;
        }

        /// <summary>
        /// Finds the id of the first picking position on a head for a product at a location, or
        /// returns null. With a location, either the from or the to column may match it. Without a
        /// location, both columns must be NULL. Database errors are logged and also give null, so a
        /// null result does not tell a missing row apart from a failure.
        /// </summary>
        public static int? getPickingPositionId(int pickingHeadId, int productId, int? locationId, SqlCommand command)
        {
            int? pickingPositionId = null;

            try
            {
                // The location clause is chosen in code, so @id_location is only added when the
                // clause that uses it is present. For example, locationId 7 matches rows whose to
                // or from location is 7, while null matches only rows with no locations.
                command.CommandText = @"SELECT id
                                        FROM picking_position
                                        WHERE id_picking_head = @id_picking_head AND id_product = @id_product " + (locationId != null ? "AND (id_location_to = @id_location OR id_location_from = @id_location)" : "AND (id_location_to IS NULL AND id_location_from IS NULL)");

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_head", pickingHeadId);
                command.Parameters.AddWithValue("@id_product", productId);

                if (locationId != null)
                {
                    command.Parameters.AddWithValue("@id_location", locationId);
                }

                using (SqlDataReader reader = command.ExecuteReader()) // SqlDataReader to read database row data  
                {
                    // When several positions match, only the first row returned is used. No ORDER
                    // BY is given, so which one comes first is not fixed.
                    if (reader.Read()) // if SQL row is not null  
                    {
                        pickingPositionId = DbCommHelper.GetIntFromReader(reader, "id");
                    }
                }
            }
            catch (Exception ex)
            {
                // Collects the message of the exception together with its inner exceptions into a
                // single log line.
                string allExceptions = CommonFunctions.getAllExceptions(ex);

                Serilog.Log.Fatal("getPickingPositionId -> error: " + allExceptions);
            }

            return pickingPositionId;
        }
    }
}
