/*
 * Reads product history rows from two sources, closed inventory documents and the location move
 * log, and maps a joined document head row into a DocumentHead. Both history methods follow the
 * same path. They clear and refill the parameters of a caller-supplied SqlCommand, collect filter
 * fragments that are joined with AND into a WHERE clause, optionally add a TOP limit parsed from
 * text, run the query and map each row into a ResponseProductHistory. The command, its connection
 * and any transaction belong to the caller; because parameters are cleared on entry, the same
 * command can be passed to each method in turn. On an exception the methods log the message and
 * return the rows gathered so far, so an empty list can mean either no match or a failed query.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommDocumentHead
    {
        /// <summary>
        /// Returns closed inventory document rows for a product, one per distinct combination of
        /// head, position, detail, serial and location data, filtered by whichever text arguments
        /// are non-empty. Null or empty filter arguments add no condition, and dates that do not
        /// parse are dropped silently. So a call with every filter empty still returns every closed
        /// inventory row that has the required log entry, limited only by numberOfRows.
        /// </summary>
        public List<ResponseProductHistory> GetProductHistoryFromInventory(string productCode, string warehouseId, string serial, string dateFrom, string dateTo, string numberOfRows, SqlCommand command)
        {
            // The list is created before the try so that it can be returned even when building or
            // running the query throws.
            List<ResponseProductHistory> history = new List<ResponseProductHistory>();
            string whereCommand = "";
            List<string> commandList = new List<string>();
            try
            {
                // The command is shared with other calls, so parameters from an earlier query are
                // removed before the new ones are added; otherwise an earlier name could be sent
                // twice.
                command.Parameters.Clear();
                // Bound in the second barcode join so that the default_barcode column is filled
                // only from barcodes flagged as default, not from every barcode of the product.
                command.Parameters.AddWithValue("@is_default", 1);
                // Bound in the join to inventory_head_log; the WHERE clause built below keeps only
                // heads for which a log row of this event type exists.
                command.Parameters.AddWithValue("@event_type", 15);

                if (!string.IsNullOrEmpty(productCode))
                {
                    // The value may be either the product code or any of its barcodes. The plain
                    // product_barcode join exists only for this test and yields one row per
                    // barcode. DISTINCT then collapses those rows, because no product_barcode
                    // column is selected.
                    commandList.Add(" (product.code = @product_code OR product_barcode.barcode = @product_code) ");
                    command.Parameters.AddWithValue("@product_code", productCode);
                }

                if (!string.IsNullOrEmpty(warehouseId))
                {
                    // Matches a detail whose stock location has the given id, or whose location's
                    // root location has it. Passing a root id therefore returns rows from every
                    // location whose id_location_root points to it. Only the source stock location
                    // is checked.
                    commandList.Add(" (locStockFrom.id = @warehouseId OR locWarehouseStockFrom.id = @warehouseId) ");
                    command.Parameters.AddWithValue("@warehouseId", warehouseId);
                }
                if (!string.IsNullOrEmpty(serial))
                {
                    // Compared against the serial reached through the detail's product serial, so
                    // details without a serial drop out whenever this filter is set.
                    commandList.Add(" product_serial.serial = @serial ");
                    command.Parameters.AddWithValue("@serial", serial);
                }

                if (!string.IsNullOrEmpty(dateTo))
                {
                    DateTime dateToDT;
                    // TryParse uses the current culture; text that does not parse adds no date
                    // condition rather than failing the call.
                    if (DateTime.TryParse(dateTo, out dateToDT))
                    {
                        // The date bounds compare the time of the transaction linked through
                        // inventory_head.idt, which is also returned as close_dt. Both bounds are
                        // strict, so a head whose time equals the given value exactly is left out.
                        commandList.Add(" stIdt.event_time < @dateTo ");
                        command.Parameters.AddWithValue("@dateTo", dateToDT);
                    }
                }

                if (!string.IsNullOrEmpty(dateFrom))
                {
                    DateTime dateFromDT;
                    if (DateTime.TryParse(dateFrom, out dateFromDT))
                    {
                        // Either bound can be given alone: only dateFrom gives an open-ended
                        // "after" range, only dateTo an open-ended "before" range.
                        commandList.Add(" stIdt.event_time > @dateFrom ");
                        command.Parameters.AddWithValue("@dateFrom", dateFromDT);
                    }
                }

                //not canceled
                commandList.Add(" (inventory_head_log.id IS NOT NULL AND inventory_head.id_status = @status) ");
                // Added unconditionally, so this query always carries at least this condition in
                // its WHERE clause.
                command.Parameters.AddWithValue("@status", EnumStatus.CLOSED_DOCUMENT);

                // In this method the list always holds the status condition, so a WHERE clause is
                // always produced here.
                if (commandList != null && commandList.Count > 0)
                {
                    whereCommand = " WHERE " + string.Join(" AND ", commandList);
                }

                int rowLimit;
                // A numberOfRows that is null, empty or not an integer leaves the result
                // unlimited, while "50" yields TOP 50 and "0" returns no rows. The value is parsed
                // to int before it is written into the SQL text, so only a number can appear
                // there.
                bool hasRowLimit = int.TryParse(numberOfRows, out rowLimit);

                // TOP follows DISTINCT, so the limit counts distinct rows. Every join is a LEFT
                // join, so a head without positions or details still yields a row with null
                // position fields unless a filter on those columns removes it. No ORDER BY is
                // given, so which rows TOP keeps is not fixed.
                command.CommandText = @"SELECT DISTINCT " + (hasRowLimit ? $" TOP {rowLimit} " : "") + @" inventory_head.id inventory_head_id, inventory_head.wms_head_number, inventory_head.erp_head_number, inventory_head.id_status, 
                                        document_erp_setting.title document_erp_title, document_erp_setting.id Document_erp_setting_id, document_erp_setting.id_document_type Document_type_id,
                                        create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt, close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt,
                                        inventory_position.id document_position_id, inventory_position_detail.id document_position_detail_id, 
                                        product.id product_id, product.code product_code, product.name product_name, product_barcode_default.barcode default_barcode, product.comparison_code,
                                        inventory_position_detail.amount detail_amount, product_serial.serial, product_serial.serial_due_date, document_position_note.note document_position_note,
                                        locStockFrom.id locStockFrom_id, locStockFrom.code locStockFrom_code, locStockFrom.name locStockFrom_name,
                                        locWarehouseStockFrom.id locWarehouseStockFrom_id, locWarehouseStockFrom.code locWarehouseStockFrom_code, locWarehouseStockFrom.name locWarehouseStockFrom_name
                                        FROM inventory_head   
                                        LEFT JOIN inventory_head_log ON inventory_head_log.id_inventory_head = inventory_head.id AND inventory_head_log.id_event_type = @event_type
                                        LEFT JOIN sys_transaction stIdt ON inventory_head.idt = stIdt.id 
                                        LEFT JOIN sys_transaction stInsert ON inventory_head.insert_idt = stInsert.id 
                                        LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                        LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker 
                                        LEFT JOIN inventory_position ON inventory_position.id_inventory_head = inventory_head.id 
                                        LEFT JOIN inventory_position_detail ON inventory_position_detail.id_inventory_position = inventory_position.id 
                                        LEFT JOIN product_serial ON inventory_position_detail.id_product_serial = product_serial.id 
                                        LEFT JOIN product ON inventory_position.id_product = product.id 
                                        LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id
                                        LEFT JOIN document_position_note ON document_position_note.id_document_position = inventory_position.id
                                        LEFT JOIN stock stockFrom ON inventory_position_detail.id_stock = stockFrom.id
                                        LEFT JOIN location locStockFrom ON stockFrom.id_location = locStockFrom.id
                                        LEFT JOIN location locWarehouseStockFrom ON locStockFrom.id_location_root = locWarehouseStockFrom.id 
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = inventory_head.id_document_erp_setting
                                        LEFT JOIN product_barcode ON product_barcode.id_product = inventory_position.id_product
                                        LEFT JOIN product_barcode product_barcode_default ON product_barcode_default.id_product = inventory_position.id_product AND product_barcode_default.is_default = @is_default
                                        " + whereCommand;

                // The using block closes the reader even if mapping a row throws. A later command
                // on the same connection needs this, since a SqlConnection allows only one open
                // reader unless multiple active result sets are enabled.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each string names an alias from the select list above, sometimes with
                        // different capitalization, such as Product_id for product_id. Renaming an
                        // alias in the SQL needs the matching string changed here. The location
                        // move id and the target location fields are not set and keep their
                        // defaults.
                        ResponseProductHistory history_i = new ResponseProductHistory
                        {
                            Inventory_head_id = DbCommHelper.GetIntFromReader(reader, "inventory_head_id"),
                            Wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
                            Erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
                            Document_erp_title = DbCommHelper.GetStringFromReader(reader, "Document_erp_title"),
                            Document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "Document_erp_setting_id"),
                            Document_type_id = DbCommHelper.GetIntFromReader(reader, "Document_type_id"),
                            Document_head_id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),

                            Insert_worker_name = DbCommHelper.GetStringFromReader(reader, "insert_worker_name"),
                            Insert_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "Insert_dt"),
                            Close_worker_name = DbCommHelper.GetStringFromReader(reader, "Close_worker_name"),
                            Close_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "Close_dt"),

                            Document_position_id = DbCommHelper.GetIntFromReader(reader, "Document_position_id"),
                            Document_position_detail_id = DbCommHelper.GetIntFromReader(reader, "Document_position_detail_id"),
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
                            Default_barcode = DbCommHelper.GetStringFromReader(reader, "default_barcode"),
                            Comparison_code = DbCommHelper.GetStringFromReader(reader, "comparison_code")
                        };

                        history.Add(history_i);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, without the stack trace, and the exception is not
                // rethrown; the caller receives whatever rows were added before the failure.
                Log.Error("GetProductHistoryFromInventory -> exception: " + ex.Message);
            }

            return history;
        }

        /// <summary>
        /// Returns rows from the location move log, one per distinct move row with both source and
        /// target locations, filtered by the same kind of arguments as the inventory method. Unlike
        /// that method it adds no condition of its own. With every filter empty and no row limit,
        /// it returns the entire log.
        /// </summary>
        public List<ResponseProductHistory> GetProductHistoryFromLocationMove(string productCode, string warehouseId, string serial, string dateFrom, string dateTo, string numberOfRows, SqlCommand command)
        {
            List<ResponseProductHistory> history = new List<ResponseProductHistory>();
            // Stays empty when no filter applies and is appended verbatim to the SQL text.
            string whereCommand = "";
            List<string> commandList = new List<string>();
            try
            {
                // Cleared for the same reason as in the inventory method. Only the default barcode
                // flag is bound up front, since this query has no event type or status condition.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@is_default", 1);

                if (!string.IsNullOrEmpty(productCode))
                {
                    commandList.Add(" (product.code = @product_code OR product_barcode.barcode = @product_code) ");
                    command.Parameters.AddWithValue("@product_code", productCode);
                }

                if (!string.IsNullOrEmpty(warehouseId))
                {
                    // The warehouse filter checks only the source location and its root, so a move
                    // into the given warehouse from elsewhere is not returned.
                    commandList.Add(" (locStockFrom.id = @warehouseId OR locWarehouseStockFrom.id = @warehouseId) ");
                    command.Parameters.AddWithValue("@warehouseId", warehouseId);
                }
                if (!string.IsNullOrEmpty(serial))
                {
                    commandList.Add(" product_serial.serial = @serial ");
                    command.Parameters.AddWithValue("@serial", serial);
                }

                if (!string.IsNullOrEmpty(dateTo))
                {
                    DateTime dateToDT;
                    if (DateTime.TryParse(dateTo, out dateToDT))
                    {
                        // Date bounds here use move_date of the log row itself, again strict on
                        // both sides, and parsed the same way as in the inventory method.
                        commandList.Add(" location_move_log.move_date < @dateTo ");
                        command.Parameters.AddWithValue("@dateTo", dateToDT);
                    }
                }

                if (!string.IsNullOrEmpty(dateFrom))
                {
                    DateTime dateFromDT;
                    if (DateTime.TryParse(dateFrom, out dateFromDT))
                    {
                        commandList.Add(" location_move_log.move_date > @dateFrom ");
                        command.Parameters.AddWithValue("@dateFrom", dateFromDT);
                    }
                }

                // Unlike in the inventory query, this list can be empty, in which case no WHERE
                // clause is appended at all.
                if (commandList != null && commandList.Count > 0)
                {
                    whereCommand = " WHERE " + string.Join(" AND ", commandList);
                }

                int rowLimit;
                // Same parsing as in the inventory method: a missing or non-integer value means no
                // TOP in the query.
                bool hasRowLimit = int.TryParse(numberOfRows, out rowLimit);

                // The serial comes straight from the log row as text. product_serial is joined on
                // that text together with the product id only to fetch the due date, so a logged
                // serial with no matching product_serial row still appears, with a null due date.
                // The plain product_barcode join again serves only the code-or-barcode filter, and
                // DISTINCT absorbs the extra rows it creates.
                command.CommandText = @"SELECT DISTINCT " + (hasRowLimit ? $" TOP {rowLimit} " : "") + @" 
                                        location_move_log.id location_move_log_id, worker.full_name, location_move_log.move_date, location_move_log.id_product, product.code product_code, 
                                        product.name product_name, location_move_log.amount, location_move_log.product_serial, product_serial.serial_due_date, product_barcode_default.barcode default_barcode, 
                                        product.comparison_code, locStockFrom.id locStockFrom_id, locStockFrom.code locStockFrom_code, locStockFrom.name locStockFrom_name,locWarehouseStockFrom.id locWarehouseStockFrom_id, 
                                        locWarehouseStockFrom.code locWarehouseStockFrom_code, locWarehouseStockFrom.name locWarehouseStockFrom_name,
                                        locStockTo.id locStockTo_id, locStockTo.code locStockTo_code, locStockTo.name locStockTo_name,
									    locWarehouseStockTo.id locWarehouseStockTo_id, locWarehouseStockTo.code locWarehouseStockTo_code, locWarehouseStockTo.name locWarehouseStockTo_name
                                        FROM location_move_log
                                        LEFT JOIN worker on worker.id = location_move_log.id_worker 
                                        LEFT JOIN product ON location_move_log.id_product = product.id 
                                        LEFT JOIN location locStockFrom ON location_move_log.id_location_from = locStockFrom.id
                                        LEFT JOIN location locWarehouseStockFrom ON locStockFrom.id_location_root = locWarehouseStockFrom.id 
                                        LEFT JOIN location locStockTo ON location_move_log.id_location_to = locStockTo.id
                                        LEFT JOIN location locWarehouseStockTo ON locStockTo.id_location_root = locWarehouseStockTo.id 
                                        LEFT JOIN product_barcode ON product_barcode.id_product = location_move_log.id_product
                                        LEFT JOIN product_barcode product_barcode_default ON product_barcode_default.id_product = location_move_log.id_product AND product_barcode_default.is_default = @is_default
                                        LEFT JOIN product_serial ON product_serial.serial = location_move_log.product_serial AND product_serial.id_product = location_move_log.id_product
                                        " + whereCommand;

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A move has a single worker and a single time, so full_name and move_date
                        // fill both the insert and the close fields. Location_move_id is set
                        // instead of the inventory head, position and detail ids, which keep their
                        // defaults, and the target location fields are filled only here.
                        ResponseProductHistory history_i = new ResponseProductHistory
                        {
                            Location_move_id = DbCommHelper.GetIntFromReader(reader, "location_move_log_id"),
                            Insert_worker_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                            Insert_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "move_date"),
                            Close_worker_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                            Close_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "move_date"),
                            Product_id = DbCommHelper.GetIntFromReader(reader, "id_product"),
                            Product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                            Product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                            Detail_amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                            Serial = DbCommHelper.GetStringFromReader(reader, "product_serial"),
                            Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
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
                            Default_barcode = DbCommHelper.GetStringFromReader(reader, "default_barcode"),
                            Comparison_code = DbCommHelper.GetStringFromReader(reader, "comparison_code")
                        };

                        history.Add(history_i);
                    }
                }
            }
            catch (Exception ex)
            {
                // Handled as in the inventory method: the message is logged, the exception is
                // swallowed and the rows mapped so far are returned.
                Log.Error("GetProductHistoryFromLocationMove -> exception: " + ex.Message);
            }

            return history;
        }

        /// <summary>
        /// zaplni novy document head na zaklade dat z readera
        /// </summary>
        DocumentHead GetDocumentHeadFromReader(SqlDataReader reader)
        {
            //document, customer, internal user
            if (!DbCommHelper.IsNull(reader, "document_head_id"))
            {
                // Expects the reader to be on a row already, with the select list supplying every
                // alias named below. Each nested customer is created only when its id column is
                // not null, and each location only when its name column is not null; otherwise
                // that property stays null. The department customer reads department_id,
                // department_erp_code and department_name, but customer_department_* for its other
                // fields, so a query feeding this method must supply both alias styles. insert_dt
                // goes through the non-nullable getter, while close_dt is nullable.
                DocumentHead document = new DocumentHead
                {
                    document_head_id = DbCommHelper.GetIntFromReader(reader, "document_head_id"),
                    wms_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_wms_head_number"),
                    erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
                    document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                    document_type_id = DbCommHelper.GetIntFromReader(reader, "document_type_id"),
                    customer_payer = (DbCommHelper.IsNull(reader, "customer_payer_id")) ?
                    null :
                    new Customer
                    {
                        customer_id = DbCommHelper.GetIntFromReader(reader, "customer_payer_id"),
                        erp_code = DbCommHelper.GetStringFromReader(reader, "customer_payer_erp_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "customer_payer_name"),
                        address = DbCommHelper.GetStringFromReader(reader, "customer_payer_address"),
                        city = DbCommHelper.GetStringFromReader(reader, "customer_payer_city"),
                        country = DbCommHelper.GetStringFromReader(reader, "customer_payer_country"),
                        email = DbCommHelper.GetStringFromReader(reader, "customer_payer_email"),
                        tax_number = DbCommHelper.GetStringFromReader(reader, "customer_payer_tax_number"),
                    },
                    customer_receiver = (DbCommHelper.IsNull(reader, "document_head_id_customer")) ?
                    null :
                    new Customer
                    {
                        customer_id = DbCommHelper.GetIntFromReader(reader, "document_head_id_customer"),
                        erp_code = DbCommHelper.GetStringFromReader(reader, "customer_receiver_erp_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "customer_receiver_name"),
                        address = DbCommHelper.GetStringFromReader(reader, "customer_receiver_address"),
                        city = DbCommHelper.GetStringFromReader(reader, "customer_receiver_city"),
                        country = DbCommHelper.GetStringFromReader(reader, "customer_receiver_country"),
                        email = DbCommHelper.GetStringFromReader(reader, "customer_receiver_email"),
                        tax_number = DbCommHelper.GetStringFromReader(reader, "customer_receiver_tax_number"),
                    },

                    customer_department = (DbCommHelper.IsNull(reader, "department_id")) ?
                    null :
                    new Customer
                    {
                        customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                        erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                        address = DbCommHelper.GetStringFromReader(reader, "customer_department_address"),
                        city = DbCommHelper.GetStringFromReader(reader, "customer_department_city"),
                        country = DbCommHelper.GetStringFromReader(reader, "customer_department_country"),
                        email = DbCommHelper.GetStringFromReader(reader, "customer_department_email"),
                        tax_number = DbCommHelper.GetStringFromReader(reader, "customer_department_tax_number"),
                    },

                    location_from = (DbCommHelper.IsNull(reader, "document_head_lFrom_name")) ?
                    null :
                    new Location
                    {
                        code = DbCommHelper.GetStringFromReader(reader, "document_head_lFrom_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "document_head_lFrom_name")
                    },

                    location_to = (DbCommHelper.IsNull(reader, "document_head_lTo_name")) ?
                    null :
                    new Location
                    {
                        code = DbCommHelper.GetStringFromReader(reader, "document_head_lTo_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "document_head_lTo_name")
                    },
                    Status = DbCommHelper.GetIntFromReader(reader, "document_head_id_status"),

                    insertWorkerName = DbCommHelper.GetStringFromReader(reader, "insert_worker_name"),
                    insertDt = DbCommHelper.GetDateTimeFromReader(reader, "insert_dt"),
                    closeWorkerName = DbCommHelper.GetStringFromReader(reader, "close_worker_name"),
                    closeDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "close_dt"),

                    delivery_method_id = DbCommHelper.GetIntFromReader(reader, "document_head_id_delivery_method"),
                    number_of_packages = DbCommHelper.GetIntNullableFromReader(reader, "number_of_packages"),
                    courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number"),
                     
                    marked_exported = DbCommHelper.GetBooleanFromReader(reader, "marked_exported"),
                    marked_exported_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "marked_exported_dt"),

                    documentPositionList = new System.ComponentModel.BindingList<DocumentPosition>(),
                    delivery_method = DbCommHelper.GetStringFromReader(reader, "delivery_method_name"),
                    delivery_carrier_error = DbCommHelper.GetBooleanFromReader(reader, "delivery_carrier_error"),
                    canceled_courier_package_number = DbCommHelper.GetStringFromReader(reader, "canceled_courier_package_number"),

                    custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1"),
                    custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date"),
                    custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2"),
                    custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date"),
                    note = DbCommHelper.GetStringFromReader(reader, "note"),
                    internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note"),
                    delivery_weight = DbCommHelper.GetDecimalNullableFromReader(reader, "delivery_weight"),

                    id_route_plan = DbCommHelper.GetIntNullableFromReader(reader, "id_route_plan"),

                    Int_value_custom = DbCommHelper.GetIntNullableFromReader(reader, "int_value_custom"),
                    Int_value_custom_2 = DbCommHelper.GetIntNullableFromReader(reader, "int_value_custom_2"),
                    Int_value_custom_3 = DbCommHelper.GetIntNullableFromReader(reader, "int_value_custom_3"),

                    Decimal_value_custom = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value_custom"),
                    Decimal_value_custom_2 = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value_custom_2"),
                    Decimal_value_custom_3 = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value_custom_3"),

                    String_value_custom = DbCommHelper.GetStringFromReader(reader, "string_value_custom"),
                    String_value_custom_2 = DbCommHelper.GetStringFromReader(reader, "string_value_custom_2"),
                    String_value_custom_3 = DbCommHelper.GetStringFromReader(reader, "string_value_custom_3"),

                    Datetime_value_custom = DbCommHelper.GetDateTimeNullableFromReader(reader, "datetime_value_custom"),
                    Datetime_value_custom_2 = DbCommHelper.GetDateTimeNullableFromReader(reader, "datetime_value_custom_2"),
                    Datetime_value_custom_3 = DbCommHelper.GetDateTimeNullableFromReader(reader, "datetime_value_custom_3"),

                    total_volume = DbCommHelper.GetDecimalNullableFromReader(reader, "total_volume"),
                    total_weight = DbCommHelper.GetDecimalNullableFromReader(reader, "total_weight"),
                };

                // Every call creates a separate instance with an empty position list; this method
                // adds no positions, so filling them is left to the caller.
                return document;
            }
            else
            {
                // A null result tells the caller that the current row carries no document head,
                // for example a row produced by an outer join without a matching head.
                return null;
            }
        }
    }
}
