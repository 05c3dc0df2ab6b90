/*
 * Turns a picking order into a new internal document inside one SQL transaction, and also reads,
 * saves and searches picking import settings. ProcessOrderAutomatically checks that the picking
 * head has no linked document yet, then inserts and numbers a new head and links it to the picking
 * head. It sets the head's status, validates the picking details and copies the picking positions
 * onto the head. Only if the document then closes does it commit and decide between ERP export and
 * an export note. The helpers all share the caller's SqlCommand and each one replaces its
 * CommandText and Parameters, so calls must run one after another, with any earlier reader already
 * closed. Handled failures come back as a CustomError code, while exceptions are rethrown after a
 * rollback.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using WMS.Domain;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Domain.Response;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;
using RequestDocumentHead = WMS.Domain.Manager.Request.RequestDocumentHead;
using RequestDocumentPosition = WMS.Domain.Android.Request.RequestDocumentPosition;
using ResponseDocumentHead = WMS.Domain.Manager.Response.ResponseDocumentHead;
using ResponseDocumentPositionDetail = WMS.Domain.Android.Response.ResponseDocumentPositionDetail;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public class DbCommOrder
    {
        /// <summary>
        /// Returns a CustomError whose Code is an empty string when the order was processed and
        /// committed; otherwise Code holds an EnumErrorMsg value and the transaction has been
        /// rolled back. Params carries whatever the detail validation returned, which may be null.
        /// BusinessLogicException and any database error are not turned into a code: they leave the
        /// method after a rollback.
        /// </summary>
        public CustomError ProcessOrderAutomatically(RequestDocumentHead request, string connectionString, AuthHeaderDomain header)
        {
            // Stays null when the method stops before the insert, which is why the closing log
            // reads head?.id.
            ResponseDocumentHead head = null;
            Log.Information($"ProcessOrderAutomatically -> userId: {header.user_id}, pickingHead: {JsonConvert.SerializeObject(request)}, začetek");
            // detailInfo becomes the returned Code, so leaving it empty is what signals success to
            // the caller.
            string detailInfo = "", exceptionMessage = "";
            // Replaced by the validation result at the details check, so on that path it can
            // become null.
            List<ParamItem> paramItems = new List<ParamItem>();

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // The connection must be open before BeginTransaction can start the transaction
                // that every step below shares.
                connection.Open();

                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        // One command is handed to every helper in turn, and each helper
                        // overwrites its text and parameters before running.
                        using (SqlCommand command = new SqlCommand())
                        {
                            // Init parameters
                            command.Connection = connection;
                            // SqlClient refuses to execute a command on a connection with a
                            // pending local transaction unless the command is enlisted in it, so
                            // this assignment must precede the first helper call.
                            command.Transaction = transaction;

                            // getOrderStatus returns true only when no document head is linked to
                            // this picking head yet; otherwise the method ends with
                            // PICKING_DOCUMENT_ALREADY_LINKED.
                            if (getOrderStatus(request.picking_head_id, command))
                            {
                                // The picking head is read only to fill customer ids the request
                                // left empty; values the caller supplied are kept.
                                ResponsePickingDocument rpd = MasterData.getPickingDocumentById(command, request.picking_head_id); // get head
                                if (rpd != null)
                                {
                                    if(!request.customer_id.HasValue) request.customer_id = rpd.customer_id;
                                    if(!request.customer_payer_id.HasValue) request.customer_payer_id = rpd.customer_payer_id;
                                    // The department id is taken from the department's
                                    // customer_id, and only when the picking document has a
                                    // department.
                                    if (!request.customer_department_id.HasValue && rpd.department != null) request.customer_department_id = rpd.department.customer_id;
                                }

                                // The transaction id idt is passed to every write that follows:
                                // the head insert, the status update, each position and the close.
                                long idt = WMS.WebService.SupportClasses.CommonFunctions.GetTransactionId(request.worker_id, command);
                                // The number is read here but the counter is advanced only after
                                // the insert succeeds; both steps are inside the transaction, so a
                                // rollback leaves the counter unchanged.
                                string documentNumber = DbCommDocumentHead.getNextWmsHeadNumber(request.document_erp_setting_id, command);

                                head = DbCommDocumentHead.insertDocument(request, documentNumber, idt, command); // insert new head

                                // A null head or a negative id means the insert did not produce a
                                // row, which is reported as
                                // BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED.
                                if (head != null && head.id >= 0)
                                {
                                    DbCommDocumentHead.updateLastWmsHeadNumber(request.document_erp_setting_id, command);

                                    // Links the new document head to the picking head; a false
                                    // boolVal rolls back with ORDER_UPDATE_ERROR.
                                    ResponseBoolean res = MasterData.updateDocumentHeadLink(header, command, head.id, request.picking_head_id, true);
                                    if (res.boolVal)
                                    {
                                        // Moves the new head to ZACASNO_POTRJEN; if the update
                                        // reports false, the method rolls back with
                                        // CLOSE_DOCUMENT_ERROR.
                                        bool closeDocument = DbCommDocumentHead.updateDocumentHeadStatus(command, idt, head.id, (int)EnumDocumentHeadStatuses.ZACASNO_POTRJEN);

                                        if (closeDocument)
                                        {
                                            // A null or empty result means every picking detail
                                            // passed. Otherwise the single item names the first
                                            // failing product and is returned as Params with
                                            // DOCUMENT_POSITION_DATA_NOT_COMPLETE.
                                            paramItems = allOrderPositionsDetailsExists(request.picking_head_id, command);
                                            if (paramItems == null || paramItems.Count == 0)
                                            {
                                                // ==== PRESELI POZICIJE PRIMANJA IN DODAJ IH NA NOTRANJI DOKUMENT ==== 
                                                DbCommPosition dbCommPosition = new DbCommPosition();
                                                DbCommStock dbCommStock = new DbCommStock();

                                                // request.id_final_location.Value throws
                                                // InvalidOperationException when the request has no
                                                // final location; the catch then rolls back and
                                                // rethrows.
                                                List<RequestDocumentPosition> pickingPositions = dbCommPosition.getPickingPositionsWithDetails(command, request.picking_head_id, request.id_final_location.Value, request.worker_id, head.id);
                                                // With no picking positions, the order is rolled
                                                // back and an error code is returned.
                                                if (pickingPositions != null && pickingPositions.Count > 0)
                                                {
                                                    foreach (RequestDocumentPosition pickingPosition in pickingPositions)
                                                    {
                                                        // Stays false unless the position is a serial
                                                        // product on a known location, so the lot check
                                                        // below is skipped for every other case.
                                                        bool checkUniqueLot = false;
                                                        // The target location is preferred. If the position
                                                        // has only a source location, that location is used
                                                        // instead. With neither location set, the id is 0
                                                        // and the lot check is skipped.
                                                        int locationId = pickingPosition.id_location_to.HasValue ? pickingPosition.id_location_to.Value : (pickingPosition.id_location_from.HasValue ? pickingPosition.id_location_from.Value : 0);

                                                        // Only IS_SERIALS products with a location id above
                                                        // 0 consult the location setting, whose result
                                                        // decides whether the stock lot check runs.
                                                        if (pickingPosition.id_product_type == (int)EnumProductType.IS_SERIALS && locationId > 0)
                                                        {
                                                            DbCommLocation dbCommLocation = new DbCommLocation();
                                                            checkUniqueLot = dbCommLocation.CheckIfLocationAllowsMultipleLotsForProduct(locationId, command);
                                                        }

                                                        // When the check applies and the stock check returns
                                                        // false, the whole order is rolled back and a
                                                        // business exception is thrown. After this Rollback
                                                        // the catch finds the transaction's Connection null
                                                        // and does not roll back again.
                                                        if (checkUniqueLot && !dbCommStock.checkIfUniqueLotOnLocation(pickingPosition.serial, locationId, pickingPosition.id_product, command))
                                                        {
                                                            transaction.Rollback();
                                                            throw new BusinessLogicException(EnumErrorMsg.LOCATION_SETTING_PREVENTS_DIFFERENT_LOTS_FOR_PRODUCT, null);
                                                        }

                                                        // Positions without an expected amount are skipped
                                                        // rather than inserted, and the loop moves on to the
                                                        // next one.
                                                        if (pickingPosition.expected_amount.HasValue)
                                                        {
                                                            ResponseDocumentPositionDetail rdpd = dbCommPosition.insertOrUpdatePosition(transaction, command, idt, pickingPosition);
                                                            // An id of -1 means the insert or update touched no
                                                            // row, and the order is abandoned with an exception
                                                            // rather than an error code.
                                                            if (rdpd.id == -1)
                                                            {
                                                                transaction.Rollback();
                                                                throw new BusinessLogicException(EnumErrorMsg.PICKING_DOCUMENT_AUTOMATIC_ORDER_PROCESSING_ERROR, new Exception("Affected 0 rows!"));
                                                            }
                                                        }
                                                    }


                                                    // ==== ZAKLJUČI NOTRANJI DOKUMENT ====
                                                    bool closeInternalDocument = WMS.WebService.Android.BusinessLogic.DocumentHeadMethods.DatabaseAccess.closeDocument(command, idt, request.worker_id, head.id, header.user_id).Result;

                                                    // The close call's Task is awaited synchronously
                                                    // through .Result. Its outcome alone decides between
                                                    // committing and rolling back with
                                                    // CLOSE_DOCUMENT_ERROR.
                                                    if (closeInternalDocument)
                                                    {
                                                        // Everything after the commit is outside the
                                                        // transaction's reach. Export or note failures below
                                                        // cannot undo the new document, its link or its
                                                        // positions.
                                                        transaction.Commit();

                                                        // Blokiran izvoz v ERP
                                                        if ((WMS.WebService.SupportClasses.CommonFunctions.GetDocumentSetting(command, null, null, request.picking_head_id, false, (int)EnumDocumentSettings.ODLOZI_IZVOZ_DOKUMENTA_TASK_WORKER)?.Int_value ?? 0) != 1)
                                                        {
                                                            // Both settings count as set only when Int_value is
                                                            // exactly 1; a missing setting or a null value falls
                                                            // back to 0. For example, with neither setting
                                                            // present the document is exported; with the first
                                                            // one at 1 an export note is written instead and the
                                                            // second setting is never read.
                                                            if ((WMS.WebService.SupportClasses.CommonFunctions.GetDocumentSetting(command, null, request.document_erp_setting_id, null, false, (int)EnumDocumentClass1Settings.WMS_ORDER)?.Int_value ?? 0) != 1)
                                                            {
                                                                Log.Verbose("ProcessOrderAutomatically -> tik pred klicem za exportDocument");
                                                                // The export is given the connection string and the
                                                                // new head id, not the shared command.
                                                                WMS.WebService.Komunikator.ExportDocument exportDocument = new WMS.WebService.Komunikator.ExportDocument();
                                                                exportDocument.exportDocument(connectionString, head.id, header.user_id);
                                                            }
                                                            else
                                                            {
                                                                WMS.WebService.Komunikator.ExportDocument exportDocument = new WMS.WebService.Komunikator.ExportDocument();
                                                                // Instead of exporting, a note is stored against the
                                                                // picking head, and the reason is logged.
                                                                exportDocument.insertToDocumentExportNote(command, request.picking_head_id, "Naročilo ni izvoženo zaradi vezave na WMS Naročilo");
                                                                Log.Information($"ProcessOrderAutomatically -> Naročilo je WMS naročilo. Naročilo (Picking head ID: {request.picking_head_id}) ne bo izvoženo v ERP");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The export block leaves the committed document in
                                                            // place and records a note against the picking head.
                                                            WMS.WebService.Komunikator.ExportDocument exportDocument = new WMS.WebService.Komunikator.ExportDocument();
                                                            exportDocument.insertToDocumentExportNote(command, request.picking_head_id, "Naročilo ni izvoženo zaradi blokade izvoza v ERP");

                                                            Log.Information($"ProcessOrderAutomatically -> Vklopljena je blokada dokumenta. Naročilo (Picking head ID: {request.picking_head_id}) ne bo izvoženo v ERP");
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // The internal document could not be closed, so
                                                        // nothing created in this call is kept.
                                                        transaction.Rollback();
                                                        detailInfo = EnumErrorMsg.CLOSE_DOCUMENT_ERROR;
                                                    }
                                                }
                                                else
                                                {
                                                    // A null or empty list of picking positions leaves
                                                    // nothing to copy, so the new head is discarded.
                                                    transaction.Rollback();
                                                    detailInfo = EnumErrorMsg.PICKING_DOCUMENT_AUTOMATIC_ORDER_PROCESSING_ERROR;
                                                }
                                            }
                                            else
                                            {
                                                // paramItems still holds the failing product from
                                                // the validation, so the caller receives both the
                                                // code and the product code.
                                                transaction.Rollback();
                                                detailInfo = EnumErrorMsg.DOCUMENT_POSITION_DATA_NOT_COMPLETE;
                                            }
                                        }
                                        else
                                        {
                                            // The status update on the new head failed.
                                            transaction.Rollback();
                                            detailInfo = EnumErrorMsg.CLOSE_DOCUMENT_ERROR;
                                        }
                                    }
                                    else
                                    {
                                        // The link between the new head and the picking head was
                                        // not stored.
                                        transaction.Rollback();
                                        detailInfo = EnumErrorMsg.ORDER_UPDATE_ERROR;
                                    }
                                }
                                else
                                {
                                    // The head insert returned null or a negative id.
                                    transaction.Rollback();
                                    detailInfo = EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED;
                                }

                            }
                            else
                            {
                                // A document head is already linked to this picking head, so a
                                // second one is not created.
                                transaction.Rollback();
                                detailInfo = EnumErrorMsg.PICKING_DOCUMENT_ALREADY_LINKED;                                
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // After an explicit Commit or Rollback the transaction's Connection is
                        // null, so only a still-open transaction is rolled back here.
                        if (transaction.Connection != null) transaction.Rollback();
                        // The exception leaves the method, so the closing log and the CustomError
                        // return are reached only on handled paths.
                        throw ex;
                    }
                }
            }

            // head?.id logs an empty value whenever processing stopped before a head was inserted.
            Log.Information($"ProcessOrderAutomatically -> userId: {header.user_id}, pickingHeadId: {request.picking_head_id}, documentHeadId: {head?.id}, konec");

            // An empty Code together with Params from the validation step describes the outcome to
            // the caller.
            return new CustomError()
            {
                Code = detailInfo,
                Message = exceptionMessage,
                Params = paramItems
            };
        }

        /// <summary>
        /// Runs the custom stored procedure for one document head on the shared command. Any
        /// exception is logged and swallowed, so the result is true on success and false on error.
        /// </summary>
        private bool callCustomProcedureAfterCreateDocument(SqlCommand command, int documentHeadId)
        {
            try
            {
                command.CommandText = "EXEC quanevel_custom_AfterCreateDocument @id_document_head";

                // Parameters left from an earlier call on the shared command are removed before
                // the procedure's own is added.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);

                // The procedure's result is not read; only the absence of an exception counts as
                // success.
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("ProcessOrderAutomatically -> callCustomProcedureAfterCreateDocument - error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Checks every picking detail of the picking head and returns a one-item list for the
        /// first row that fails, or null when all pass or there are no rows. Per row the checks run
        /// in order: expected amount null, then missing serial for IS_SERIALS or IZ_SERIALS_LOTS
        /// products, then product status other than PRODUCT_ACTIVE. For example, a row with an
        /// amount, type IS_SERIALS and no id_product_serial yields the serial-or-lot key with that
        /// product's code.
        /// </summary>
        public List<ParamItem> allOrderPositionsDetailsExists(int pickingHeadId, SqlCommand command)
        {
            // The WHERE on pp keeps only details that have a picking position, so those LEFT JOINs
            // behave like inner joins for the position.
            command.CommandText = @"SELECT d.expected_amount, p.id_status, p.id_product_type, d.id_product_serial, p.code AS product_code
                                    FROM picking_position_detail d
                                    LEFT JOIN picking_position pp ON d.id_picking_position = pp.id
                                    LEFT JOIN product p ON pp.id_product = p.id
                                    WHERE pp.id_picking_head = @id_picking_head";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("id_picking_head", pickingHeadId);
            // The using block disposes the reader even when a failing row returns early, leaving
            // the shared command free for the next helper.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    bool expectedAmountIsNull = DbCommHelper.IsNull(reader, "expected_amount");
                    int productType = DbCommHelper.GetIntFromReader(reader, "id_product_type");
                    bool idProductSerialIsNull = DbCommHelper.IsNull(reader, "id_product_serial");
                    int productStatus = DbCommHelper.GetIntFromReader(reader, "id_status");
                    string productCode = DbCommHelper.GetStringFromReader(reader, "product_code");

                    // The first failing check ends the scan, so later rows are not examined and
                    // only one product is reported.
                    if (expectedAmountIsNull)
                    {
                        return new List<ParamItem> { new ParamItem { Key = "PROCESS_ORDER_AUTOMATICALLY_ERROR_EXPECTED_AMOUNT_IS_NULL", Value = productCode } };
                    }
                    if ((productType == (int)EnumProductType.IS_SERIALS || productType == (int)EnumProductType.IZ_SERIALS_LOTS) && idProductSerialIsNull)
                    {
                        return new List<ParamItem> { new ParamItem { Key = "PROCESS_ORDER_AUTOMATICALLY_ERROR_SERIAL_OR_LOT_IS_MISSING", Value = productCode } };
                    }
                    if (productStatus != EnumStatus.PRODUCT_ACTIVE)
                    {
                        return new List<ParamItem> { new ParamItem { Key = "PROCESS_ORDER_AUTOMATICALLY_ERROR_PRODUCT_IS_INACTIVE", Value = productCode } };
                    }
                }
            }
            // Null rather than an empty list signals success, and the caller accepts both.
            return null;
        }

        /// <summary>
        /// Returns true when no document head is linked to the picking head and false as soon as
        /// one row exists. The filter on hl drops heads without a link, so only linked heads can
        /// match.
        /// </summary>
        public bool getOrderStatus(int pickingHeadId, SqlCommand command)
        {
            command.CommandText = "SELECT * FROM document_head h " +
                " LEFT JOIN picking_head_link hl ON h.id = hl.id_document_head " +
                " WHERE hl.id_picking_head = @id_picking_head";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("id_picking_head", pickingHeadId);

            // Only the presence of a first row matters; its columns are never read.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Tests the link table directly and returns true when at least one link row exists for the
        /// picking head.
        /// </summary>
        public bool pickingLinkExists(SqlCommand command, int pickingHeadId)
        {
            // The IF EXISTS ... SELECT 1 ELSE SELECT 0 form always yields one scalar, so
            // ExecuteScalar never returns null here.
            command.CommandText = @" IF EXISTS (SELECT * FROM picking_head_link WHERE id_picking_head = @id_picking_head) 
                                        SELECT 1  
                                        ELSE SELECT 0";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("id_picking_head", pickingHeadId);
            return Convert.ToInt32(command.ExecuteScalar()) == 1;
        }

        /// <summary>
        /// Reads one import setting by id and maps its columns, including the enum-typed ones, into
        /// a PickingImportSetting. It returns the first row read, or null when no row has that id.
        /// </summary>
        public PickingImportSetting getPickingImportSetting(SqlCommand command, int picking_import_setting_id)
        {
            command.CommandText = @"SELECT id, name, id_document_erp_setting, id_location, id_customer, id_customer_department, import_file_type, 
                                            start_with_row, delimiter, fixed_field_mask, ignore_text, date_format, 
                                            bind_column_list_json, decimalDelimiter, xml_table, encoding,
                                            erp_document_number_in_format, erp_document_number_out_format,
                                            save_file_name_in_custom_field_1, save_file_name_in_custom_field_2, erp_order_link_type
                                            FROM picking_import_setting WHERE id = @id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", picking_import_setting_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    PickingImportSetting pickingImportSetting = new PickingImportSetting
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        name = DbCommHelper.GetStringFromReader(reader, "name"),
                        documentErpSettingId = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                        locationId = DbCommHelper.GetIntFromReader(reader, "id_location"),
                        customerId = DbCommHelper.GetIntFromReader(reader, "id_customer"),
                        customerDepartmentId = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_department"),
                        importFileType = (PickingImportSetting.IMPORT_FILE_TYPES)DbCommHelper.GetIntFromReader(reader, "import_file_type"),
                        startWithRow = DbCommHelper.GetIntFromReader(reader, "start_with_row"),
                        delimiter = DbCommHelper.GetStringFromReader(reader, "delimiter"),
                        fixedFieldMask = DbCommHelper.GetStringFromReader(reader, "fixed_field_mask"),
                        ignoreText = DbCommHelper.GetStringFromReader(reader, "ignore_text"),
                        dateFormat = DbCommHelper.GetStringFromReader(reader, "date_format"),
                        decimalDelimiter = DbCommHelper.GetStringFromReader(reader, "decimalDelimiter"),
                        xmlTable = DbCommHelper.GetStringFromReader(reader, "xml_table"),
                        encoding = (PickingImportSetting.IMPORT_FILE_ENCODING)DbCommHelper.GetIntFromReader(reader, "encoding"),
                        erpDocumentNumberInFormat = DbCommHelper.GetStringFromReader(reader, "erp_document_number_in_format"),
                        erpDocumentNumberOutFormat = DbCommHelper.GetStringFromReader(reader, "erp_document_number_out_format"),
                        saveFileNameInCustomField1 = DbCommHelper.GetBooleanFromReader(reader, "save_file_name_in_custom_field_1"),
                        saveFileNameInCustomField2 = DbCommHelper.GetBooleanFromReader(reader, "save_file_name_in_custom_field_2"),
                        erpOrderLinkType = (WMS.Domain.IFC.CARGO_ERP_ORDER_LINK_TYPE)DbCommHelper.GetIntFromReader(reader, "erp_order_link_type")
                    };

                    // The column binding list is stored as JSON text; it is deserialized only when
                    // the column is not null, otherwise bindColumnList keeps its default.
                    string bindColumnListJSON = DbCommHelper.GetStringFromReader(reader, "bind_column_list_json");
                    if (bindColumnListJSON != null)
                    {
                        pickingImportSetting.bindColumnList = JsonConvert.DeserializeObject<List<PickingImportSetting.ColumnBindPair>>(bindColumnListJSON);
                    }

                    return pickingImportSetting;
                }
            }

            return null;
        }

        /// <summary>
        /// Saves an import setting with a single MERGE. When pis.id matches an existing row, every
        /// column is updated; otherwise a new row is inserted and the database assigns its id.
        /// OUTPUT INSERTED.id returns the id of the affected row in both cases, so the caller
        /// always gets the stored id back.
        /// </summary>
        public int mergePickingImportSetting(SqlCommand command, PickingImportSetting pis, long idt)
        {
            command.CommandText = @" MERGE picking_import_setting AS target 
                 USING (VALUES (@id, @name, @id_document_erp_setting, @id_location, @id_customer, @id_customer_department, @import_file_type, 
                   @start_with_row, @delimiter, @fixed_field_mask, @ignore_text, @date_format, @bind_column_list_json, 
                    @decimalDelimiter, @xml_table, @encoding, @idt, @erp_document_number_in_format, @erp_document_number_out_format,
                    @save_file_name_in_custom_field_1, @save_file_name_in_custom_field_2, @erp_order_link_type)) 
                 AS source (id, name, id_document_erp_setting, id_location, id_customer, id_customer_department, import_file_type, 
                   start_with_row, delimiter, fixed_field_mask, ignore_text, date_format, bind_column_list_json,
                    decimalDelimiter, xml_table, encoding, idt, erp_document_number_in_format, erp_document_number_out_format,
                    save_file_name_in_custom_field_1, save_file_name_in_custom_field_2, erp_order_link_type) 
                 ON target.id = source.id 
                 WHEN MATCHED THEN 
                   UPDATE SET name = source.name, id_document_erp_setting = source.id_document_erp_setting, id_location = source.id_location, id_customer = source.id_customer, id_customer_department = source.id_customer_department, import_file_type = source.import_file_type, 
                       start_with_row = source.start_with_row, delimiter = source.delimiter, fixed_field_mask = source.fixed_field_mask,
                        ignore_text = source.ignore_text, decimalDelimiter = source.decimalDelimiter, date_format = source.date_format, 
                        bind_column_list_json = source.bind_column_list_json, xml_table = source.xml_table, encoding = source.encoding,
                        idt = source.idt, erp_document_number_in_format = source.erp_document_number_in_format, erp_document_number_out_format = source.erp_document_number_out_format,
                        save_file_name_in_custom_field_1 = source.save_file_name_in_custom_field_1, save_file_name_in_custom_field_2 = source.save_file_name_in_custom_field_2, erp_order_link_type = source.erp_order_link_type
                 WHEN NOT MATCHED THEN 
                   INSERT (name, id_document_erp_setting, id_location, id_customer, id_customer_department, import_file_type, 
                       start_with_row, delimiter, fixed_field_mask, ignore_text, date_format, bind_column_list_json,
                        decimalDelimiter, xml_table, encoding, idt, erp_document_number_in_format, erp_document_number_out_format,
                        save_file_name_in_custom_field_1, save_file_name_in_custom_field_2, erp_order_link_type) 
                   VALUES (source.name, source.id_document_erp_setting, source.id_location, source.id_customer, source.id_customer_department,
                        source.import_file_type, source.start_with_row, source.delimiter, source.fixed_field_mask, 
                        source.ignore_text, source.date_format, source.bind_column_list_json, source.decimalDelimiter,
                        source.xml_table, source.encoding, source.idt, source.erp_document_number_in_format, source.erp_document_number_out_format,
                        source.save_file_name_in_custom_field_1, source.save_file_name_in_custom_field_2, source.erp_order_link_type) 
                 OUTPUT INSERTED.id; ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", pis.id);
            command.Parameters.AddWithValue("@name", pis.name);
            command.Parameters.AddWithValue("@id_document_erp_setting", pis.documentErpSettingId);
            command.Parameters.AddWithValue("@id_location", pis.locationId);
            command.Parameters.AddWithValue("@id_customer", pis.customerId);
            // A null C# value passed to AddWithValue leaves the parameter unsent and the statement
            // fails, so every nullable field is mapped to DBNull.Value.
            command.Parameters.AddWithValue("@id_customer_department", pis.customerDepartmentId != null ? (object)pis.customerDepartmentId : System.DBNull.Value);
            command.Parameters.AddWithValue("@import_file_type", pis.importFileType);
            // Values below 1 are raised to 1 before saving, and the change is also written back
            // into pis; for example, 0 or -3 becomes 1.
            if (pis.startWithRow < 1) pis.startWithRow = 1;
            command.Parameters.AddWithValue("@start_with_row", pis.startWithRow);
            command.Parameters.AddWithValue("@delimiter", (object)pis.delimiter ?? System.DBNull.Value);
            command.Parameters.AddWithValue("@fixed_field_mask", (object)pis.fixedFieldMask ?? System.DBNull.Value);
            command.Parameters.AddWithValue("@ignore_text", (object)pis.ignoreText ?? System.DBNull.Value);
            command.Parameters.AddWithValue("@date_format", (object)pis.dateFormat ?? System.DBNull.Value);
            // The binding list is saved as JSON, the form getPickingImportSetting deserializes
            // when reading it back.
            command.Parameters.AddWithValue("@bind_column_list_json", pis.bindColumnList == null ? System.DBNull.Value : (object)JsonConvert.SerializeObject(pis.bindColumnList));
            command.Parameters.AddWithValue("@decimalDelimiter", (object)pis.decimalDelimiter ?? System.DBNull.Value);
            command.Parameters.AddWithValue("@xml_table", (object)pis.xmlTable ?? System.DBNull.Value);
            command.Parameters.AddWithValue("@encoding", pis.encoding);
            // idt records the transaction under which this setting was saved.
            command.Parameters.AddWithValue("@idt", idt);
            command.Parameters.AddWithValue("@erp_document_number_in_format", (object)pis.erpDocumentNumberInFormat ?? System.DBNull.Value);
            command.Parameters.AddWithValue("@erp_document_number_out_format", (object)pis.erpDocumentNumberOutFormat ?? System.DBNull.Value);
            command.Parameters.AddWithValue("@save_file_name_in_custom_field_1", pis.saveFileNameInCustomField1);
            command.Parameters.AddWithValue("@save_file_name_in_custom_field_2", pis.saveFileNameInCustomField2);
            command.Parameters.AddWithValue("@erp_order_link_type", pis.erpOrderLinkType);
            // The single value produced by the OUTPUT clause is the row id.
            return Convert.ToInt32(command.ExecuteScalar());
        }



        /// <summary>
        /// Builds a paged search over import settings with optional text and document-type filters,
        /// joined with AND. The rows are sorted by name. It returns null, not an empty list, when
        /// no row matches.
        /// </summary>
        public List<ResponsePickingImportSettingSearch> getSearchPickingImportSetting(SqlCommand command, int? offset, int? limit, int? documentTypeId, string searchText)
        {
            List<ResponsePickingImportSettingSearch> rPickingImportSettings = null;

            StringBuilder sb = new StringBuilder();
            List<string> conditions = new List<string>();

            // Parameters are added while the SQL is being built, so the old ones must be cleared
            // first, before any condition is appended.
            command.Parameters.Clear();

            sb.Append(@"SELECT picking_import_setting.id, picking_import_setting.name name, picking_import_setting.import_file_type, 
                         supplier.name supplierName, department.name departmentName, location.name warehouseName, document_erp_setting.title documentName
                 FROM picking_import_setting 
                 LEFT JOIN customer supplier ON picking_import_setting.id_customer = supplier.id 
                 LEFT JOIN customer department ON picking_import_setting.id_customer_department = department.id 
                 LEFT JOIN location ON picking_import_setting.id_location = location.id
                 LEFT JOIN document_erp_setting ON picking_import_setting.id_document_erp_setting = document_erp_setting.id ");

            if (!string.IsNullOrEmpty(searchText))
            {
                conditions.Add(" (picking_import_setting.name like @searchText OR supplier.name like @searchText OR department.name like @searchText OR location.name like @searchText) ");

                // The search is a prefix match, so "ab" becomes "ab%" and matches names starting
                // with "ab"; % or _ inside the text act as LIKE wildcards.
                command.Parameters.AddWithValue("@searchText", $"{searchText}%");
            }

            if (documentTypeId.HasValue)
            {
                // The filter reads a column of the joined document_erp_setting, so settings
                // without a linked row never match when a type is given.
                conditions.Add(" document_erp_setting.id_document_type = @document_type_id ");

                command.Parameters.AddWithValue("@document_type_id", documentTypeId.Value);
            }

            // WHERE is added only when at least one filter applies.
            if (conditions.Count > 0)
            {
                sb.Append(" WHERE ").Append(string.Join(" AND ", conditions));
            }

            // SQL Server accepts OFFSET only after ORDER BY. A missing offset becomes 0, and
            // without FETCH every remaining row is returned.
            sb.Append(" ORDER BY picking_import_setting.name ASC OFFSET @offset ROWS ");
            command.Parameters.AddWithValue("@offset", offset ?? 0);

            // Without a limit the query has no FETCH clause, so all rows from the offset onward
            // come back.
            if (limit.HasValue)
            {
                sb.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit.Value);
            }

            command.CommandText = sb.ToString();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The list is created on the first row only, which is why a search with no
                    // matches returns null.
                    if (rPickingImportSettings == null) rPickingImportSettings = new List<ResponsePickingImportSettingSearch>();

                    ResponsePickingImportSettingSearch rPickingImportSetting = new ResponsePickingImportSettingSearch
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        SupplierName = DbCommHelper.GetStringFromReader(reader, "supplierName"),
                        DepartmentName = DbCommHelper.GetStringFromReader(reader, "departmentName"),
                        WarehouseName = DbCommHelper.GetStringFromReader(reader, "warehouseName"),
                        DocumentName = DbCommHelper.GetStringFromReader(reader, "documentName"),
                        ImportFileType = DbCommHelper.GetIntFromReader(reader, "import_file_type")
                    };

                    rPickingImportSettings.Add(rPickingImportSetting);
                }
            }

            return rPickingImportSettings;
        }
    }
}
