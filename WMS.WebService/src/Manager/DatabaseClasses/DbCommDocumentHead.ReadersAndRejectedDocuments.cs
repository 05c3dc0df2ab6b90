/*
 * Turns SQL Server result rows into document, position, detail and product-history objects, and
 * runs three queries on rejected document heads and picking-worker links. The private mappers each
 * work on the row the caller has already moved to with Read and never advance the reader. They
 * copy named columns through DbCommHelper into a new object, and two of them return null when the
 * row's key column is null. The public methods take a caller-supplied SqlCommand and replace its
 * text, so it must already be bound to an open connection. GetRejectedDocumentList reads every
 * rejected head first and only after its reader is closed reuses that command for per-document
 * note lookups. UpdateWorkerDocumentDelegation deletes links through the command and then
 * bulk-inserts new ones through the separate connection argument.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommDocumentHead
    {
        /// <summary>
        /// Maps the current head row into a SimpleProductionDocumentHead. It returns null when
        /// document_head_id is null, so a row with no head, such as one from an outer join, yields
        /// no object rather than one filled with defaults.
        /// </summary>
        private Domain.Manager.Internal.SimpleProductionDocumentHead GetSimpleProductionDocumentHeadFromReader(SqlDataReader reader)
        {
            if (!DbCommHelper.IsNull(reader, "document_head_id"))
            {
                // Each nested Customer is built only when its own id column is non-null, and each
                // Location only when its name column is non-null. For example, a head with a
                // receiver but no payer or department gets customer_payer and customer_department
                // set to null. The receiver id is read from document_head_id_customer and the
                // department id from department_id, while their other fields use different column
                // prefixes, so renaming columns has to touch both.
                return new Domain.Manager.Internal.SimpleProductionDocumentHead
                {
                    document_head_id = DbCommHelper.GetIntFromReader(reader, "document_head_id"),
                    wms_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_wms_head_number"),
                    erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
                    document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                    document_type_id = DbCommHelper.GetIntFromReader(reader, "document_type_id"),
                    customer_payer = !DbCommHelper.IsNull(reader, "customer_payer_id") ? new Customer()
                    {
                        customer_id = DbCommHelper.GetIntFromReader(reader, "customer_payer_id"),
                        erp_code = DbCommHelper.GetStringFromReader(reader, "customer_payer_erp_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "customer_payer_name"),
                        address = DbCommHelper.GetStringFromReader(reader, "customer_payer_address"),
                        city = DbCommHelper.GetStringFromReader(reader, "customer_payer_city"),
                        country = DbCommHelper.GetStringFromReader(reader, "customer_payer_country"),
                        email = DbCommHelper.GetStringFromReader(reader, "customer_payer_email"),
                        tax_number = DbCommHelper.GetStringFromReader(reader, "customer_payer_tax_number")
                    } : null,
                    customer_receiver = !DbCommHelper.IsNull(reader, "document_head_id_customer") ? new Customer()
                    {
                        customer_id = DbCommHelper.GetIntFromReader(reader, "document_head_id_customer"),
                        erp_code = DbCommHelper.GetStringFromReader(reader, "customer_receiver_erp_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "customer_receiver_name"),
                        address = DbCommHelper.GetStringFromReader(reader, "customer_receiver_address"),
                        city = DbCommHelper.GetStringFromReader(reader, "customer_receiver_city"),
                        country = DbCommHelper.GetStringFromReader(reader, "customer_receiver_country"),
                        email = DbCommHelper.GetStringFromReader(reader, "customer_receiver_email"),
                        tax_number = DbCommHelper.GetStringFromReader(reader, "customer_receiver_tax_number")
                    } : null,
                    customer_department = !DbCommHelper.IsNull(reader, "department_id") ? new Customer()
                    {
                        customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                        erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                        address = DbCommHelper.GetStringFromReader(reader, "customer_department_address"),
                        city = DbCommHelper.GetStringFromReader(reader, "customer_department_city"),
                        country = DbCommHelper.GetStringFromReader(reader, "customer_department_country"),
                        email = DbCommHelper.GetStringFromReader(reader, "customer_department_email"),
                        tax_number = DbCommHelper.GetStringFromReader(reader, "customer_department_tax_number")
                    } : null,
                    location_from = !DbCommHelper.IsNull(reader, "document_head_lFrom_name") ? new Location()
                    {
                        code = DbCommHelper.GetStringFromReader(reader, "document_head_lFrom_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "document_head_lFrom_name"),
                    } : null,
                    location_to = !DbCommHelper.IsNull(reader, "document_head_lTo_name") ? new Location()
                    {
                        code = DbCommHelper.GetStringFromReader(reader, "document_head_lTo_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "document_head_lTo_name"),
                    } : null,
                    Status = DbCommHelper.GetIntFromReader(reader, "document_head_id_status"),
                    insertWorkerName = DbCommHelper.GetStringFromReader(reader, "insert_worker_name"),
                    insertDt = DbCommHelper.GetDateTimeFromReader(reader, "insert_dt"),
                    closeWorkerName = DbCommHelper.GetStringFromReader(reader, "close_worker_name"),
                    closeDt = DbCommHelper.GetDateTimeFromReader(reader, "close_dt"),
                    delivery_method_id = DbCommHelper.GetIntFromReader(reader, "document_head_id_delivery_method"),
                    number_of_packages = DbCommHelper.GetIntNullableFromReader(reader, "number_of_packages"),
                    courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number"),
                    marked_exported = DbCommHelper.GetBooleanFromReader(reader, "marked_exported"),
                    marked_exported_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "marked_exported_dt"),
                    delivery_method = DbCommHelper.GetStringFromReader(reader, "delivery_method_name")
                };
            }
            // Reached only when document_head_id is null.
            return null;
        }

        /// <summary>
        /// Maps the current row to a DocumentPosition with its Product. Once the position id is
        /// present the Product is always created, even if its own columns are null. The int,
        /// decimal and datetime custom slots use the nullable getters, so an unset slot stays null
        /// instead of turning into zero or a default date.
        /// </summary>
        private DocumentPosition GetDocumentPositionFromReader(SqlDataReader reader)
        {
            // A null document_position_id means the row carries no position, and the method falls
            // through to return null.
            if (!DbCommHelper.IsNull(reader, "document_position_id"))
            {
                return new DocumentPosition
                {
                    position_id = DbCommHelper.GetIntFromReader(reader, "document_position_id"),
                    product = new Product
                    {
                        product_id = DbCommHelper.GetIntFromReader(reader, "product_id"),
                        code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                        description = DbCommHelper.GetStringFromReader(reader, "product_description"),
                        amount_in_pack = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack"),
                        amount_in_pack_2 = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_2"),
                        unit_of_measure_short_code = DbCommHelper.GetStringFromReader(reader, "unit_of_measure_short_code"),
                        unit_of_measure_allow_decimal = DbCommHelper.GetBooleanFromReader(reader, "unit_of_measure_allow_decimal"),
                        product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type_id"),
                        product_type_short_code = DbCommHelper.GetStringFromReader(reader, "product_type_short_code"),
                        product_barcode_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                        do_not_print_by_default = DbCommHelper.GetBooleanFromReader(reader, "do_not_print_by_default"),
                        comparison_code = DbCommHelper.GetStringFromReader(reader, "product_comparison_code")
                    },
                    note = DbCommHelper.GetStringFromReader(reader, "document_position_note"),
                    Int_value_custom = DbCommHelper.GetIntNullableFromReader(reader, "document_position_int_value_custom"),
                    Int_value_custom_2 = DbCommHelper.GetIntNullableFromReader(reader, "document_position_int_value_custom_2"),
                    Int_value_custom_3 = DbCommHelper.GetIntNullableFromReader(reader, "document_position_int_value_custom_3"),
                    Decimal_value_custom = DbCommHelper.GetDecimalNullableFromReader(reader, "document_position_decimal_value_custom"),
                    Decimal_value_custom_2 = DbCommHelper.GetDecimalNullableFromReader(reader, "document_position_decimal_value_custom_2"),
                    Decimal_value_custom_3 = DbCommHelper.GetDecimalNullableFromReader(reader, "document_position_decimal_value_custom_3"),
                    String_value_custom = DbCommHelper.GetStringFromReader(reader, "document_position_string_value_custom"),
                    String_value_custom_2 = DbCommHelper.GetStringFromReader(reader, "document_position_string_value_custom_2"),
                    String_value_custom_3 = DbCommHelper.GetStringFromReader(reader, "document_position_string_value_custom_3"),
                    Datetime_value_custom = DbCommHelper.GetDateTimeNullableFromReader(reader, "document_position_datetime_value_custom"),
                    Datetime_value_custom_2 = DbCommHelper.GetDateTimeNullableFromReader(reader, "document_position_datetime_value_custom_2"),
                    Datetime_value_custom_3 = DbCommHelper.GetDateTimeNullableFromReader(reader, "document_position_datetime_value_custom_3")
                };
            }
            return null;
        }

        /// <summary>
        /// Flattens one history row into a ResponseProductHistory, mixing head, customer, position,
        /// detail and stock-location columns in a single object, so each row read becomes exactly
        /// one object. There is no null-key guard here. Only the payer id, expected amount, dates
        /// and due date use nullable getters. The other ids and Detail_amount use the plain
        /// getters, so whatever those return for a NULL column is what the response carries.
        /// </summary>
        private ResponseProductHistory GetProductHistoryFromReader(SqlDataReader reader)
        {
            return new ResponseProductHistory
            {
                Document_head_id = DbCommHelper.GetIntFromReader(reader, "Document_head_id"),
                Wms_head_number = DbCommHelper.GetStringFromReader(reader, "Document_head_wms_head_number"),
                Erp_head_number = DbCommHelper.GetStringFromReader(reader, "Erp_head_number"),
                Document_erp_title = DbCommHelper.GetStringFromReader(reader, "Document_erp_title"),
                Document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "Document_erp_setting_id"),
                Document_type_id = DbCommHelper.GetIntFromReader(reader, "Document_type_id"),
                Document_head_id_status = DbCommHelper.GetIntFromReader(reader, "Document_head_id_status"),
                Document_head_id_customer = DbCommHelper.GetIntFromReader(reader, "Document_head_id_customer"),
                Customer_receiver_name = DbCommHelper.GetStringFromReader(reader, "Customer_receiver_name"),
                Customer_receiver_erp_code = DbCommHelper.GetStringFromReader(reader, "Customer_receiver_erp_code"),
                Customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "Customer_payer_id"),
                Customer_payer_name = DbCommHelper.GetStringFromReader(reader, "Customer_payer_name"),
                Customer_payer_erp_code = DbCommHelper.GetStringFromReader(reader, "Customer_payer_erp_code"),
                Document_head_lFrom_name = DbCommHelper.GetStringFromReader(reader, "Document_head_lFrom_name"),
                Document_head_lTo_name = DbCommHelper.GetStringFromReader(reader, "Document_head_lTo_name"),
                Document_head_locFrom_code = DbCommHelper.GetStringFromReader(reader, "Document_head_locFrom_code"),
                Document_head_locTo_code = DbCommHelper.GetStringFromReader(reader, "Document_head_locTo_code"),
                Document_head_lFrom_id = DbCommHelper.GetIntFromReader(reader, "Document_head_lFrom_id"),
                Document_head_lTo_id = DbCommHelper.GetIntFromReader(reader, "Document_head_lTo_id"),
                Insert_worker_name = DbCommHelper.GetStringFromReader(reader, "insert_worker_name"),
                Insert_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "Insert_dt"),
                Close_worker_name = DbCommHelper.GetStringFromReader(reader, "Close_worker_name"),
                Close_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "Close_dt"),

                Document_position_id = DbCommHelper.GetIntFromReader(reader, "Document_position_id"),
                Document_position_detail_id = DbCommHelper.GetIntFromReader(reader, "Document_position_detail_id"),
                Detail_expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "Detail_expected_amount"),
                Product_id = DbCommHelper.GetIntFromReader(reader, "Product_id"),
                Product_code = DbCommHelper.GetStringFromReader(reader, "Product_code"),
                Product_name = DbCommHelper.GetStringFromReader(reader, "Product_name"),
                Detail_amount = DbCommHelper.GetDecimalFromReader(reader, "Detail_amount"),
                Serial = DbCommHelper.GetStringFromReader(reader, "Serial"),
                Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "Serial_due_date"),
                Document_position_note = DbCommHelper.GetStringFromReader(reader, "Document_position_note"),

                LocStockFrom_id = DbCommHelper.GetIntFromReader(reader, "LocStockFrom_id"),
                LocStockFrom_code = DbCommHelper.GetStringFromReader(reader, "LocStockFrom_code"),
                LocStockFrom_name = DbCommHelper.GetStringFromReader(reader, "LocStockFrom_name"),
                LocWarehouseStockFrom_id = DbCommHelper.GetIntFromReader(reader, "LocWarehouseStockFrom_id"),
                LocWarehouseStockFrom_code = DbCommHelper.GetStringFromReader(reader, "LocWarehouseStockFrom_code"),
                LocWarehouseStockFrom_name = DbCommHelper.GetStringFromReader(reader, "LocWarehouseStockFrom_name"),

                LocStockTo_id = DbCommHelper.GetIntFromReader(reader, "LocStockTo_id"),
                LocStockTo_code = DbCommHelper.GetStringFromReader(reader, "LocStockTo_code"),
                LocStockTo_name = DbCommHelper.GetStringFromReader(reader, "LocStockTo_name"),
                LocWarehouseStockTo_id = DbCommHelper.GetIntFromReader(reader, "LocWarehouseStockTo_id"),
                LocWarehouseStockTo_code = DbCommHelper.GetStringFromReader(reader, "LocWarehouseStockTo_code"),
                LocWarehouseStockTo_name = DbCommHelper.GetStringFromReader(reader, "LocWarehouseStockTo_name"),
                
                Marked_exported = DbCommHelper.GetBooleanFromReader(reader, "marked_exported"),
                Marked_exported_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "marked_exported_dt"),
                Default_barcode = DbCommHelper.GetStringFromReader(reader, "default_barcode"),
                Comparison_code = DbCommHelper.GetStringFromReader(reader, "comparison_code")
            };
        }

        /// <summary>
        /// Builds a DocumentPositionDetail from the current row and, unlike the other mappers, is
        /// static. expected_amount is read with the plain decimal getter while amount uses the
        /// nullable one, so a detail with no recorded amount keeps amount null. Only the source
        /// stock location and warehouse are read, and last_change is taken from the event_time
        /// column.
        /// </summary>
        private static DocumentPositionDetail GetDocumentPositionDetail(SqlDataReader reader)
        {
            DocumentPositionDetail docPosDetail = new DocumentPositionDetail
            {
                expected_amount = DbCommHelper.GetDecimalFromReader(reader, "detail_expected_amount"),
                document_position_detail_id = DbCommHelper.GetIntFromReader(reader, "document_position_detail_id"),
                serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                amount = DbCommHelper.GetDecimalNullableFromReader(reader, "detail_amount"),
                
                id_location_from = DbCommHelper.GetIntNullableFromReader(reader, "locStockFrom_id"),
                code_location_from = DbCommHelper.GetStringFromReader(reader, "locStockFrom_code"),
                name_location_from = DbCommHelper.GetStringFromReader(reader, "locStockFrom_name"),

                id_warehouse_from = DbCommHelper.GetIntNullableFromReader(reader, "locWarehouseStockFrom_id"),
                code_warehouse_from = DbCommHelper.GetStringFromReader(reader, "locWarehouseStockFrom_code"),
                name_warehouse_from = DbCommHelper.GetStringFromReader(reader, "locWarehouseStockFrom_name"),

                last_change = DbCommHelper.GetDateTimeNullableFromReader(reader, "event_time"),
                lot_note = DbCommHelper.GetStringFromReader(reader, "lot_note"),
                lot_date_note = DbCommHelper.GetStringFromReader(reader, "lot_date_note"),
                scanned_product_code = DbCommHelper.GetStringFromReader(reader, "scanned_product_code"),
                scanned_barcode_full = DbCommHelper.GetStringFromReader(reader, "scanned_barcode_full")
            };
            return docPosDetail;
        }

        /// <summary>
        /// Returns every document head in REJECTED_DOCUMENT status, each wrapped in a
        /// ResponseDocumentFull with head data, an optional picking head and its ERP notes. The
        /// result is null, not an empty list, when nothing matches, so callers must check for null.
        /// Because picking_head_link is outer-joined, a head linked to two picking heads comes back
        /// as two entries with the same document_head_id. A head with no link comes back once.
        /// </summary>
        public List<ResponseDocumentFull> GetRejectedDocumentList(SqlCommand command)
        {
            // Stays null until the first row arrives, which is why the empty case returns null.
            List<ResponseDocumentFull> documentList = null;

            // The same command is reused by GetDocumentERPNotes below and may carry parameters
            // from the caller's earlier query, so they are cleared before the new text is set.
            command.Parameters.Clear();
            // All joins are LEFT JOINs, so a head missing its setting, type, locations, customer,
            // transaction, worker or picking link still appears, with those columns NULL. Close
            // time and worker come from the sys_transaction row that dh.idt points to and the
            // worker recorded on it.
            command.CommandText = @"SELECT dh.id dh_id, dh.wms_head_number wms_head_number, dh.id_document_erp_setting dh_id_document_erp_setting,
                                            dt.id dt_id, dt.description document_description, dh.erp_head_number erp_head_number, l1.name location_from_name,
                                            l1.code location_from_code, l2.name location_to_name, l2.code location_to_code, c.name customer_name,
                                            c.erp_code customer_erp_code, w.full_name worker_full_name, w.id worker_id, 
                                            st.event_time, ph.erp_head, ph.note picking_note, ph.internal_note picking_internal_note,
                                            ph.insert_date picking_insert_date, ph.erp_insert_date picking_erp_insert_date
                                 FROM document_head dh 
                                 LEFT JOIN document_erp_setting des ON dh.id_document_erp_setting = des.id 
                                 LEFT JOIN document_type dt ON des.id_document_type = dt.id 
                                 LEFT JOIN location l1 ON id_location_from = l1.id 
                                 LEFT JOIN location l2 ON id_location_to = l2.id 
                                 LEFT JOIN customer c ON id_customer = c.id 
								 LEFT JOIN sys_transaction st ON st.id = dh.idt
								 LEFT JOIN worker w ON w.id = st.id_worker
								 LEFT JOIN picking_head_link phl ON phl.id_document_head = dh.id
								 LEFT JOIN picking_head ph ON ph.id = phl.id_picking_head
                                 WHERE dh.id_status = @id_status";
            // Only the status filter is parameterised, and AddWithValue infers the parameter type
            // from the enum value passed.
            command.Parameters.AddWithValue("@id_status", EnumStatus.REJECTED_DOCUMENT);

            // The reader is disposed at the end of this block, and that must happen before the
            // note lookups reuse the command, because a connection ordinarily cannot run a second
            // command while a reader on it is still open.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (documentList == null)
                        documentList = new List<ResponseDocumentFull>();
                        // One response object per row, and rows are never merged by head id.
                        ResponseDocumentFull document = new ResponseDocumentFull();

                        document.Head = new DocumentHead();
                        document.Head.document_head_id = DbCommHelper.GetIntFromReader(reader, "dh_id");
                        document.Head.wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                        document.Head.erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                        document.Head.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "dh_id_document_erp_setting");
                        document.Head.document_type_id = DbCommHelper.GetIntFromReader(reader, "dt_id");
                        // The receiver and both locations are always created here, even when the
                        // outer join found nothing, in which case their fields are read from NULL
                        // columns. GetSimpleProductionDocumentHeadFromReader instead leaves them
                        // null. Only name and erp_code are set and customer_id is not.
                        document.Head.customer_receiver = new Customer();
                        document.Head.customer_receiver.name = DbCommHelper.GetStringFromReader(reader, "customer_name");
                        document.Head.customer_receiver.erp_code = DbCommHelper.GetStringFromReader(reader, "customer_erp_code");
                        document.Head.location_from = new Location();
                        document.Head.location_from.name = DbCommHelper.GetStringFromReader(reader, "location_from_name");
                        document.Head.location_from.code = DbCommHelper.GetStringFromReader(reader, "location_from_code");
                        document.Head.location_to = new Location();
                        document.Head.location_to.name = DbCommHelper.GetStringFromReader(reader, "location_to_name");
                        document.Head.location_to.code = DbCommHelper.GetStringFromReader(reader, "location_to_code");
                        document.Head.document_description = DbCommHelper.GetStringFromReader(reader, "document_description");
                        // Read as nullable, so a head with no matching sys_transaction row keeps
                        // closeDt null.
                        document.Head.closeDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "event_time");
                        document.Head.closeWorkerName = DbCommHelper.GetStringFromReader(reader, "worker_full_name");
                        // A PickingHead is attached only when the string read for erp_head is
                        // neither null nor empty. Otherwise pickingHead is not assigned for this
                        // entry.
                        if (!String.IsNullOrEmpty(DbCommHelper.GetStringFromReader(reader, "erp_head")))
                        {
                            document.pickingHead = new PickingHead();
                            document.pickingHead.erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head");
                            document.pickingHead.internal_note = DbCommHelper.GetStringFromReader(reader, "picking_internal_note");
                            document.pickingHead.note = DbCommHelper.GetStringFromReader(reader, "picking_note");
                            // The two picking dates use the non-nullable DateTime getter, unlike
                            // closeDt above.
                            document.pickingHead.erp_insert_date = DbCommHelper.GetDateTimeFromReader(reader, "picking_erp_insert_date");
                            document.pickingHead.insert_date = DbCommHelper.GetDateTimeFromReader(reader, "picking_insert_date");
                        }
                        documentList.Add(document);
                }
            }

            if (documentList != null && documentList.Count > 0)
            {
                //Dodajanje Document ERP Note-ov
                for (int i = 0; i < documentList.Count; i++)
                {
                    // One note lookup per entry on the same command after the main reader has
                    // closed. Three rejected heads mean three extra round trips, and a head
                    // duplicated by two picking links has its notes loaded twice.
                    documentList[i].Head.documentNoteList = GetDocumentERPNotes(command, documentList[i].Head.document_head_id);
                }
            }

            // null when no row matched, otherwise a list with at least one entry.
            return documentList;
        }

        /// <summary>
        /// Counts heads in REJECTED_DOCUMENT status with the same filter as
        /// GetRejectedDocumentList, whose list can be longer than this count when a head has
        /// several picking links. Any exception, including a connection or SQL error, is caught and
        /// reported as 0, so a 0 does not by itself prove there are no rejected documents.
        /// </summary>
        public int GetRejectedDocumentCount(SqlCommand command)
        {
            try
            {
                command.Parameters.Clear();
                command.CommandText = @"SELECT COUNT(id) FROM document_head 
                                 WHERE id_status = @id_status";
                command.Parameters.AddWithValue("@id_status", EnumStatus.REJECTED_DOCUMENT);

                // COUNT returns one row even with no matches, giving 0. The null and DBNull checks
                // cover ExecuteScalar yielding no row or a NULL value.
                object value = command.ExecuteScalar();
                if (value != null && value != DBNull.Value)
                    return Convert.ToInt32(value);

                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Applies a delegator's change to worker links for a set of picking heads. First it
        /// removes links to every worker in RemoveLinkWorkerList for each id in DocumentIdList.
        /// Then it inserts one link per pair of an id in DocumentIdList and a worker in
        /// AddLinkWorkerList. Returns true when both steps finish and false after logging if
        /// anything throws, including a null list hitting Any or Count. If the bulk copy fails, the
        /// DELETE has still already run as far as this method is concerned.
        /// </summary>
        public bool UpdateWorkerDocumentDelegation(PickingDocumentsWorkerDelegation documentWorkerDelegation, int userId, SqlCommand command, SqlConnection connection)
        {
            try
            {
                // The whole request is serialised to JSON in the start log entry, recording
                // exactly which heads and workers were sent.
                Serilog.Log.Information($"UpdateWorkerDocumentDelegation -> userId: {userId}, začetek: {JsonConvert.SerializeObject(documentWorkerDelegation)}");

                // The DataTable only stages rows for SqlBulkCopy. Its column names must match the
                // mappings added before WriteToServer.
                using (var idsTable = new DataTable("picking_worker_link"))
                {
                    // Create the column definitions
                    idsTable.Columns.Add("id_picking_head", typeof(int));
                    idsTable.Columns.Add("id_worker", typeof(int));

                    // Clear the table
                    idsTable.Clear();

                    //najprej pobrišemo vse povezave, ki jih delegator odstranjuje pri izbranih dokumentih
                    if (documentWorkerDelegation.RemoveLinkWorkerList.Any() && documentWorkerDelegation.DocumentIdList.Any())
                    {
                        // Both lists are joined with commas into the IN clauses: heads [10, 11]
                        // and workers [3] give id_picking_head IN (10,11) AND id_worker IN (3).
                        // The DELETE is skipped when either list is empty, since an empty IN () is
                        // invalid SQL.
                        command.CommandText = $@"DELETE FROM picking_worker_link WHERE id_picking_head IN ({string.Join(",", documentWorkerDelegation.DocumentIdList)})
                                            AND id_worker IN ({string.Join(",", documentWorkerDelegation.RemoveLinkWorkerList)} )";

                        // Runs before any insert, so a worker present in both the remove and add
                        // lists ends up linked: the old link is deleted and a fresh one is
                        // written.
                        command.ExecuteNonQuery();
                        Serilog.Log.Information($"UpdateWorkerDocumentDelegation -> userId: {userId}, delete za Picking head ID-je ({string.Join(",", documentWorkerDelegation.DocumentIdList)}) je uspešen");
                    }


                    //nato še napolnimo tabelo s podatki, ki jih bomo dodali - to pa je seznam ID-jev selektiranih dokumentov * ID-ji vseh delavcev, ki jih je delegator izbral
                    for (int i = 0; i < documentWorkerDelegation.DocumentIdList.Count; i++)
                    {
                        // Cross product of heads and workers: heads [10, 11] with workers [3, 4,
                        // 5] give six rows, (10,3) through (11,5). An empty list on either side
                        // gives no rows, and duplicate ids in either list give duplicate rows.
                        for (int j = 0; j < documentWorkerDelegation.AddLinkWorkerList.Count; j++)
                        {
                            DataRow row = idsTable.NewRow();

                            row["id_picking_head"] = documentWorkerDelegation.DocumentIdList[i];
                            row["id_worker"] = documentWorkerDelegation.AddLinkWorkerList[j];

                            idsTable.Rows.Add(row);
                        }
                    }

                    // With no staged rows the bulk copy is skipped, so a request that only removes
                    // links performs just the DELETE.
                    if (idsTable.Rows.Count > 0)
                    {
                        using (SqlBulkCopy copy = new SqlBulkCopy(connection))
                        {
                            // Only these two columns are mapped by name, so any other column of
                            // picking_worker_link receives its default or NULL on insert.
                            copy.ColumnMappings.Add("id_picking_head", "id_picking_head");
                            copy.ColumnMappings.Add("id_worker", "id_worker");

                            copy.DestinationTableName = "picking_worker_link";
                            // Sends every staged row to picking_worker_link in one bulk operation
                            // on the connection argument rather than through command.
                            copy.WriteToServer(idsTable);
                        }
                        Serilog.Log.Information($"UpdateWorkerDocumentDelegation -> userId: {userId}, bulkCopy za Picking head ID-je ({string.Join(",", documentWorkerDelegation.DocumentIdList)}) je uspešen");
                    }
                }

            }
            catch (Exception e)
            {
                // The exception is logged at Error level and the method reports failure.
                Serilog.Log.Error(e, $"UpdateWorkerDocumentDelegation -> userId: {userId}, error: {e.Message}");
                return false;
            }

            // Reached only when nothing threw. A request whose lists are all empty does no
            // database work, still logs this line and returns true.
            Serilog.Log.Information($"UpdateWorkerDocumentDelegation -> userId: {userId}, konec");

            // The result is true only when no error was caught above.
            return true;
        }
    }
}
