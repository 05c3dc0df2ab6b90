/*
 * Reads and writes settings rows through a SqlCommand supplied by the caller: dashboard template
 * links for a worker group, one barcode parser record, a row of per-entity delay values,
 * per-entity last-modified dates and values from general_setting. Each method overwrites
 * CommandText on that shared command, and most clear Parameters first, so calls must run one after
 * another and any open reader must be closed before the next call. The two delay methods first run
 * a seed step that inserts one row into transfer_in_timer_delay when the table exists and is
 * empty, so the SELECT or UPDATE that follows has a row to work on. Error handling differs by
 * method. Some catch, log and return a fallback (false, an empty object or 0).
 * MergeTransferInTimerDelay, GetTransferInTimerDelay, GetLeaveSSCCEditable and the main query of
 * GetApiImportLastModify let database exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Internal;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;
using System.Linq;
using Serilog;
using System.Threading.Tasks;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommOther
    {
        /// <summary>
        /// Replaces the stored links for one worker group: it deletes that group's rows, then
        /// inserts one row per link. Returns true only when the delete and every insert finished,
        /// and false for empty input or any exception. Example: two links for group 7 with
        /// templates 3 and 5 remove every group 7 row and then insert exactly those two rows.
        /// </summary>
        public async Task<bool> SaveDashboardTemplateLinks(
            List<DashboardTemplateLink> links, 
            SqlCommand command)
        {
            // Returns before any SQL runs, so a null or empty list never clears an existing group;
            // this path cannot be used to remove all links of a group.
            if (links == null || links.Count == 0)
                return false;

            try 
            {
                // Delete existing links for the group
                int groupId = links.First().id_worker_group;
                // Only the first link's id_worker_group is deleted. Links for other groups in the
                // same list are still inserted, but their old rows stay, so callers are expected
                // to pass links for a single group.
                command.CommandText = "DELETE FROM dashboard_template_link WHERE id_worker_group = @groupId";
                // Parameters are cleared before each statement because the command may hold
                // parameters from an earlier call, and a second AddWithValue with the same name
                // would add a duplicate parameter.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@groupId", groupId);
                await command.ExecuteNonQueryAsync();

                // Insert new links
                foreach (var link in links)
                {
                    // Runs one INSERT per link on the same command. This method starts no
                    // transaction, so if an insert fails part way, the delete and the earlier
                    // inserts have already run unless the caller's command has a transaction.
                    command.CommandText = @"
                INSERT INTO dashboard_template_link 
                    (id_dashboard_template, id_worker_group, default_dashboard_template)
                VALUES 
                    (@templateId, @workerGroupId, @isDefault)";
                    
                    // Clearing on every pass keeps exactly three parameters per INSERT. Without
                    // it, the second link would add a second @templateId and the statement would
                    // fail.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@templateId", link.id_dashboard_template);
                    command.Parameters.AddWithValue("@workerGroupId", link.id_worker_group);
                    command.Parameters.AddWithValue("@isDefault", link.default_dashboard_template);
                    await command.ExecuteNonQueryAsync();
                }

                return true;
            }
            catch (Exception error)
            {
                // The exception is logged and turned into false, so the caller sees only a failed
                // save and not which statement failed.
                Log.Fatal($"SaveDashboardTemplateLinks - exception: {error.Message}");
                return false;
            }
        }

        /// <summary>
        /// Loads one barcode_parser_setting row by id. It never returns null: a missing row or a
        /// failed query yields a new, unfilled BarcodeParser, so callers cannot tell "not found"
        /// from "error" by the result.
        /// </summary>
        public BarcodeParser GetBarcodeParser(string barcodeParserId, SqlCommand command)
        {
            // Acts as the fallback result and is replaced only when a row is read.
            BarcodeParser barcodeParser = new BarcodeParser();
            try
            {
                command.CommandText = @"SELECT id, parser_name, enabled
                                        FROM barcode_parser_setting
                                        WHERE id = @barcodeParserId";
                command.Parameters.Clear();
                // The id is passed as a string, so AddWithValue sends a string parameter and SQL
                // Server converts types to compare it with the id column; a value that cannot be
                // converted raises an exception, which the catch below logs.
                command.Parameters.AddWithValue("@barcodeParserId", barcodeParserId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is read; a second row with the same id would be ignored.
                    if (reader.Read())
                    {
                        barcodeParser = new BarcodeParser()
                        {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            Parser_name = DbCommHelper.GetStringFromReader(reader, "parser_name"),
                            Enabled = DbCommHelper.GetBooleanFromReader(reader, "enabled")
                        };
                    }
                }
            }
            catch (Exception error)
            {
                // Logged at Error level and swallowed, so execution falls through to return the
                // empty fallback object.
                Log.Error($"GetBarcodeParser -> exception: {error.Message}");
            }

            return barcodeParser;
        }

        /// <summary>
        /// Returns the single row of delay values, or null when the SELECT yields no row. The seed
        /// call runs first so that an existing but empty table gets a row before it is read.
        /// </summary>
        public TransferInTimerDelay GetTransferInTimerDelay(SqlCommand command)
        {
            // Leaves its own @table and @lock parameters on the command, which is why Parameters
            // is cleared before the SELECT below.
            generateTransferInTimerDelay(command);

            command.CommandText = @"SELECT subject_delay, item_delay, item_active_only_delay, item_serial_delay, warehouse_delay, stock_delay, 
                                    doc_order_delay, doc_purchase_order_delay, delivery_method_delay, payment_method_delay, project_work_order_delay, analytic_delay, measurement_unit_delay,
                                    customer_contact_delay, work_order_delay, cost_center_delay, cost_unit_delay, dispatch_delay, internal_document_delay, warehouse_move_order_delay, service_order_delay, refund_order_delay,
                                    return_order_delay
                                    FROM transfer_in_timer_delay ";
            command.Parameters.Clear();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // Each of the 23 columns is read through GetIntFromReader with the same third
                    // argument, 15. A new column needs an entry here, in the SELECT list above and
                    // in MergeTransferInTimerDelay to stay consistent.
                    return new TransferInTimerDelay() {
                        subjectDelay = DbCommHelper.GetIntFromReader(reader, "subject_delay", 15),
                        itemDelay = DbCommHelper.GetIntFromReader(reader, "item_delay", 15),
                        itemActiveOnlyDelay = DbCommHelper.GetIntFromReader(reader, "item_active_only_delay", 15),
                        itemSerialDelay = DbCommHelper.GetIntFromReader(reader, "item_serial_delay", 15),
                        warehouseDelay = DbCommHelper.GetIntFromReader(reader, "warehouse_delay", 15),
                        stockDelay = DbCommHelper.GetIntFromReader(reader, "stock_delay", 15),
                        docOrderDelay = DbCommHelper.GetIntFromReader(reader, "doc_order_delay", 15),
                        docPurchaseOrderDelay = DbCommHelper.GetIntFromReader(reader, "doc_purchase_order_delay", 15),
                        deliveryMethodDelay = DbCommHelper.GetIntFromReader(reader, "delivery_method_delay", 15),
                        paymentMethodDelay = DbCommHelper.GetIntFromReader(reader, "payment_method_delay", 15),
                        projectWorkOrderDelay = DbCommHelper.GetIntFromReader(reader, "project_work_order_delay", 15),
                        analyticDelay = DbCommHelper.GetIntFromReader(reader, "analytic_delay", 15),
                        measurementUnitDelay = DbCommHelper.GetIntFromReader(reader, "measurement_unit_delay", 15),

                        customerContactDelay = DbCommHelper.GetIntFromReader(reader, "customer_contact_delay", 15),
                        workOrderDelay = DbCommHelper.GetIntFromReader(reader, "work_order_delay", 15),
                        costCenterDelay = DbCommHelper.GetIntFromReader(reader, "cost_center_delay", 15),
                        costUnitDelay = DbCommHelper.GetIntFromReader(reader, "cost_unit_delay", 15),
                        dispatchDelay = DbCommHelper.GetIntFromReader(reader, "dispatch_delay", 15),
                        internalDocumentDelay = DbCommHelper.GetIntFromReader(reader, "internal_document_delay", 15),
                        warehouseMoveOrderDelay = DbCommHelper.GetIntFromReader(reader, "warehouse_move_order_delay", 15),
                        serviceOrderDelay = DbCommHelper.GetIntFromReader(reader, "service_order_delay", 15),
                        refundOrderDelay = DbCommHelper.GetIntFromReader(reader, "refund_order_delay", 15),
                        returnOrderDelay = DbCommHelper.GetIntFromReader(reader, "return_order_delay", 15),
                    };
                }
            }


            // Reached only when the reader has no row, for example when the seed step inserted
            // nothing; callers must handle null.
            return null;
        }

        public bool MergeTransferInTimerDelay(SqlCommand command, TransferInTimerDelay transferInTimerDelay, int userId)
        { 
            // Seeds the row first so the UPDATE has something to change when the table was empty.
            generateTransferInTimerDelay(command);

            // Drops the seed step's @table and @lock before collecting the update parameters, so
            // only the parameters named in the SET fragments remain.
            command.Parameters.Clear();
            // Holds the SET fragments. Their order follows the if-blocks below, and each
            // fragment's parameter name must match the AddWithValue call next to it.
            List<string> commands = new List<string>();

            if (transferInTimerDelay.subjectDelay > 0)
            {
                commands.Add("subject_delay = @subject_delay");
                command.Parameters.AddWithValue("@subject_delay", transferInTimerDelay.subjectDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Stranke ({transferInTimerDelay.subjectDelay})");
            }

            if (transferInTimerDelay.itemDelay > 0)
            {
                commands.Add("item_delay = @item_delay");
                command.Parameters.AddWithValue("@item_delay", transferInTimerDelay.itemDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Artikli ({transferInTimerDelay.itemDelay})");
            }

            if (transferInTimerDelay.itemActiveOnlyDelay > 0)
            {
                commands.Add("item_active_only_delay = @item_active_only_delay");
                command.Parameters.AddWithValue("@item_active_only_delay", transferInTimerDelay.itemActiveOnlyDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Artikli (aktivni) ({transferInTimerDelay.itemActiveOnlyDelay})");
            }

            if (transferInTimerDelay.itemSerialDelay > 0)
            {
                commands.Add("item_serial_delay = @item_serial_delay");
                command.Parameters.AddWithValue("@item_serial_delay", transferInTimerDelay.itemSerialDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Serije artiklov ({transferInTimerDelay.itemSerialDelay})");
            }

            if (transferInTimerDelay.warehouseDelay > 0)
            {
                commands.Add("warehouse_delay = @warehouse_delay");
                command.Parameters.AddWithValue("@warehouse_delay", transferInTimerDelay.warehouseDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Skladišč ({transferInTimerDelay.warehouseDelay})");
            }

            if (transferInTimerDelay.stockDelay > 0)
            {
                commands.Add("stock_delay = @stock_delay");
                command.Parameters.AddWithValue("@stock_delay", transferInTimerDelay.stockDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Zaloga ({transferInTimerDelay.stockDelay})");
            }

            if (transferInTimerDelay.docOrderDelay > 0)
            {
                commands.Add("doc_order_delay = @doc_order_delay");
                command.Parameters.AddWithValue("@doc_order_delay", transferInTimerDelay.docOrderDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Naročila kupcev ({transferInTimerDelay.docOrderDelay})");
            }

            if (transferInTimerDelay.docPurchaseOrderDelay > 0)
            {
                commands.Add("doc_purchase_order_delay = @doc_purchase_order_delay");
                command.Parameters.AddWithValue("@doc_purchase_order_delay", transferInTimerDelay.docPurchaseOrderDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Naročila dobaviteljev ({transferInTimerDelay.docPurchaseOrderDelay})");
            }

            if (transferInTimerDelay.deliveryMethodDelay > 0)
            {
                commands.Add("delivery_method_delay = @delivery_method_delay");
                command.Parameters.AddWithValue("@delivery_method_delay", transferInTimerDelay.deliveryMethodDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Vrste dostave ({transferInTimerDelay.deliveryMethodDelay})");
            }

            if (transferInTimerDelay.paymentMethodDelay > 0)
            {
                commands.Add("payment_method_delay = @payment_method_delay");
                command.Parameters.AddWithValue("@payment_method_delay", transferInTimerDelay.paymentMethodDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Način plačila ({transferInTimerDelay.paymentMethodDelay})");
            }

            if (transferInTimerDelay.projectWorkOrderDelay > 0)
            {
                commands.Add("project_work_order_delay = @project_work_order_delay");
                command.Parameters.AddWithValue("@project_work_order_delay", transferInTimerDelay.projectWorkOrderDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Delovni nalogi (ProjectWorkOrder) ({transferInTimerDelay.projectWorkOrderDelay})");
            }

            if (transferInTimerDelay.analyticDelay > 0)
            {
                commands.Add("analytic_delay = @analytic_delay");
                command.Parameters.AddWithValue("@analytic_delay", transferInTimerDelay.analyticDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Analitika ({transferInTimerDelay.analyticDelay})");
            }

            if (transferInTimerDelay.measurementUnitDelay > 0)
            {
                commands.Add("measurement_unit_delay = @measurement_unit_delay");
                command.Parameters.AddWithValue("@measurement_unit_delay", transferInTimerDelay.measurementUnitDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Merske enote ({transferInTimerDelay.measurementUnitDelay})");
            }

            if (transferInTimerDelay.customerContactDelay > 0)
            {
                commands.Add("customer_contact_delay = @customer_contact_delay");
                command.Parameters.AddWithValue("@customer_contact_delay", transferInTimerDelay.customerContactDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Kontakti stranke ({transferInTimerDelay.customerContactDelay})");
            }

            if (transferInTimerDelay.workOrderDelay > 0)
            {
                commands.Add("work_order_delay = @work_order_delay");
                command.Parameters.AddWithValue("@work_order_delay", transferInTimerDelay.workOrderDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Delovni nalogi (WorkOrder) ({transferInTimerDelay.workOrderDelay})");
            }

            if (transferInTimerDelay.costCenterDelay > 0)
            {
                commands.Add("cost_center_delay = @cost_center_delay");
                command.Parameters.AddWithValue("@cost_center_delay", transferInTimerDelay.costCenterDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Stroškovna mesta (CostCenter) ({transferInTimerDelay.costCenterDelay})");
            }

            if (transferInTimerDelay.costUnitDelay > 0)
            {
                commands.Add("cost_unit_delay = @cost_unit_delay");
                command.Parameters.AddWithValue("@cost_unit_delay", transferInTimerDelay.costUnitDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Stroškovni nosilci (CostUnit) ({transferInTimerDelay.costUnitDelay})");
            }

            if (transferInTimerDelay.dispatchDelay > 0)
            {
                commands.Add("dispatch_delay = @dispatch_delay");
                command.Parameters.AddWithValue("@dispatch_delay", transferInTimerDelay.dispatchDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Dobavnica (Dispatch) ({transferInTimerDelay.dispatchDelay})");
            }

            if (transferInTimerDelay.internalDocumentDelay > 0)
            {
                commands.Add("internal_document_delay = @internal_document_delay");
                command.Parameters.AddWithValue("@internal_document_delay", transferInTimerDelay.internalDocumentDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Interni dokumenti (InternalDocument) ({transferInTimerDelay.internalDocumentDelay})");
            }

            if (transferInTimerDelay.warehouseMoveOrderDelay > 0)
            {
                commands.Add("warehouse_move_order_delay = @warehouse_move_order_delay");
                command.Parameters.AddWithValue("@warehouse_move_order_delay", transferInTimerDelay.warehouseMoveOrderDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Medskladiščnica (WarehouseMoveOrder) ({transferInTimerDelay.warehouseMoveOrderDelay})");
            }

            if (transferInTimerDelay.serviceOrderDelay > 0)
            {
                commands.Add("service_order_delay = @service_order_delay");
                command.Parameters.AddWithValue("@service_order_delay", transferInTimerDelay.serviceOrderDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Servisni nalog (ServiceOrderDelay) ({transferInTimerDelay.serviceOrderDelay})");
            }

            if (transferInTimerDelay.refundOrderDelay > 0)
            {
                commands.Add("refund_order_delay = @refund_order_delay");
                command.Parameters.AddWithValue("@refund_order_delay", transferInTimerDelay.refundOrderDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Napoved vračila kupca (refundOrderDelay) ({transferInTimerDelay.refundOrderDelay})");
            }

            if (transferInTimerDelay.returnOrderDelay > 0)
            {
                commands.Add("return_order_delay = @return_order_delay");
                command.Parameters.AddWithValue("@return_order_delay", transferInTimerDelay.returnOrderDelay);
                Log.Information($"MergeTransferInTimerDelay - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Napoved vračila kupca (returnOrderDelay) ({transferInTimerDelay.returnOrderDelay})");
            }

            // Nothing greater than zero was supplied, so no statement runs; this still counts as
            // success.
            if (commands.Count == 0)
                return true;

            // The UPDATE has no WHERE clause, so it applies to every row in the table. The column
            // names come from the fixed strings above, and the values travel only as parameters.
            command.CommandText = @" UPDATE transfer_in_timer_delay SET " + string.Join(", ", commands);

            // The affected-row count is ignored, so an UPDATE that matches no rows still returns
            // true.
            command.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Inserts a row into transfer_in_timer_delay only when the table exists and holds no rows,
        /// with lock set to 1. Repeated calls add no further rows, because the NOT EXISTS check
        /// fails once a row is present.
        /// </summary>
        private void generateTransferInTimerDelay(SqlCommand command)
        { 
            // transfer_in_timer_delay - nastavitev zamika za Sync
            command.CommandText = @" IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @table) " +
                                  @" AND NOT EXISTS (SELECT * FROM transfer_in_timer_delay) " +
                                  @" INSERT INTO transfer_in_timer_delay (lock) VALUES (@lock) ";

            // Clears any earlier parameters so that only @table and @lock are sent with this
            // statement.
            command.Parameters.Clear();
            // The table name is passed as a parameter to the INFORMATION_SCHEMA check, so the IF
            // EXISTS test runs as a plain value comparison.
            command.Parameters.AddWithValue("@table", "transfer_in_timer_delay");
            command.Parameters.AddWithValue("@lock", 1);

            // No try/catch here, so a failure propagates out of GetTransferInTimerDelay or
            // MergeTransferInTimerDelay before their main query runs.
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Builds the last-modified values for each entity by reading saop_api_import_last_modify,
        /// formatting each date through ApiLastModifyAndTimerDelay.DateToString and then adding the
        /// erp value from general_setting. When the SELECT yields no row, the default-constructed
        /// object is returned with only Erp filled in.
        /// </summary>
        public ApiLastModifyAndTimerDelay GetApiImportLastModify(SqlCommand command)
        {
            // Starts as the fallback result, so the method returns a non-null object even when the
            // table has no row.
            ApiLastModifyAndTimerDelay apiLastModifyAndTimerDelay = new ApiLastModifyAndTimerDelay();
            // Runs before the SELECT and may set parameters, which is why Parameters is cleared
            // again below.
            generateSaopApiImportLastModify(command);

            command.CommandText = @"SELECT Subject, Item, ItemActiveOnly, ItemSerial, Warehouse, Stock, DocOrder, DocPurchaseOrder, DeliveryMethod, PaymentMethod, ProjectWorkOrder, 
                                    Analytic, MeasurementUnit, CustomerContact, WorkOrder, CostCenter, CostUnit, Dispatch, InternalDocument, WarehouseMoveOrder, ServiceOrder, RefundOrder, ReturnOrder
                                    FROM saop_api_import_last_modify ";
            command.Parameters.Clear();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // Only the first row is read. Each field is a DateTime from the reader
                    // converted to a string by DateToString.
                    apiLastModifyAndTimerDelay = new ApiLastModifyAndTimerDelay()
                    {
                        Subject = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "Subject")),
                        ItemType = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "ItemType")),
                        Item = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "Item")),
                        ItemActiveOnly = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "ItemActiveOnly")),
                        ItemSerial = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "ItemSerial")),
                        Warehouse = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "Warehouse")),
                        Stock = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "Stock")),
                        DocOrder = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "DocOrder")),
                        DocPurchaseOrder = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "DocPurchaseOrder")),
                        DeliveryMethod = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "DeliveryMethod")),
                        PaymentMethod = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "PaymentMethod")),
                        ProjectWorkOrder = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "ProjectWorkOrder")),
                        Analytic = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "Analytic")),
                        MeasurementUnit = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "MeasurementUnit")),

                        CustomerContact = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "CustomerContact")),
                        WorkOrder = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "WorkOrder")),
                        CostCenter = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "CostCenter")),
                        CostUnit = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "CostUnit")),
                        Dispatch = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "Dispatch")),
                        InternalDocument = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "InternalDocument")),
                        WarehouseMoveOrder = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "WarehouseMoveOrder")),
                        ServiceOrder = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "ServiceOrder")),
                        RefundOrder = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "RefundOrder")),
                        ReturnOrder = ApiLastModifyAndTimerDelay.DateToString(DbCommHelper.GetDateTimeFromReader(reader, "ReturnOrder"))
                    };
                }
            }

            // Called after the using block has closed the reader. Opening a second reader on the
            // same connection while one is still open fails unless multiple active result sets are
            // enabled.
            apiLastModifyAndTimerDelay.Erp = getGeneralSettingErp(command);

            return apiLastModifyAndTimerDelay;
        }

        /// <summary>
        /// Reads the erp column from the first general_setting row. Returns 0 when the table is
        /// empty or the query fails, so 0 also stands for "could not read".
        /// </summary>
        public int getGeneralSettingErp(SqlCommand command)
        {
            // Fallback result, kept when no row is read or an exception occurs.
            int erpSystem = 0;

            try
            {
                command.CommandText = "SELECT erp FROM general_setting";
                command.Parameters.Clear();

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        erpSystem = DbCommHelper.GetIntFromReader(reader, "erp");
                    }
                }
            }
            catch (Exception error)
            {
                // Logged at Fatal level but not rethrown, so GetApiImportLastModify still returns
                // its data with Erp set to 0.
                Log.Fatal("getGeneralSettingErp -> error: " + error.Message);
            }

            return erpSystem;
        }

        /// <summary>
        /// Static, so it needs no instance and uses only the command it is given. It reads
        /// leave_sscc_editable from the first general_setting row and lets query exceptions reach
        /// the caller.
        /// </summary>
        internal static bool GetLeaveSSCCEditable(SqlCommand command)
        {
            command.CommandText = "SELECT leave_sscc_editable FROM general_setting";
            // Parameters is not cleared first, so any parameters left on the command by an earlier
            // call are still sent with this statement.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                    return DbCommHelper.GetBooleanFromReader(reader, "leave_sscc_editable");
            }
            // An empty general_setting table yields false.
            return false;
        }

    }
}
