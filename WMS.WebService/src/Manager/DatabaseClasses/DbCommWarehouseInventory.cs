/*
 * Reads and writes inventory counts (heads, their positions and details, links between heads, and
 * links to issue and receive documents) through a SqlCommand that the caller supplies and keeps
 * open. Each method that queries replaces the command's text and parameters and closes its reader
 * before running the next statement, so the caller's connection and any transaction stay in its
 * hands. InsertInventoryHead gets a transaction id and a WMS number, inserts the head through
 * NewInventoryHead, then turns current stock into detail rows through InsertInventoryPosition.
 * GetInventoryHead loads one head, the positions of it and its linked heads, and a stock flag per
 * position. Depending on the method, errors are logged and turned into a default result, rethrown
 * wrapped, or left to reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
//using WMS.Domain.Manager.MobileApp;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// The class holds no fields, so nothing carries over from one call to the next. All state
    /// lives in the database and in the SqlCommand passed to each method, whose CommandText and
    /// Parameters each call replaces. A caller that runs several of these methods in a row needs
    /// only the one command, as long as it does not expect the command to keep an earlier query.
    /// </summary>
    public class DbCommWarehouseInventory
    {
        /// <summary>
        /// Pridobitev osnovnih podatkov inventure (lokacija in nastavitev ERP dokumenta) iz tabele inventory_head v skladu s podanim id_inventory_head
        /// </summary>
        /// <param name="command"></param>
        /// <param name="inventoryHeadId"></param>
        /// <returns></returns>
        public InventoryHead GetInventoryQuickScanBasicInfo(SqlCommand command, int workerId, int inventoryHeadId, bool linkedInventory = false)
        {
            // workerId is read only by the error log call in the catch. The returned head never
            // carries positions, workers, numbers or names, only the two ids this query selects. A
            // caller that needs more must use GetInventoryHead instead.
            InventoryHead inventoryHead = new InventoryHead(); // Kreiramo nov objekt InventoryHead, ki ga bomo polnili z podatki iz baze

            // The query is executed inside the try, so a failing statement (for example one run on
            // a closed connection) is caught and logged here instead of reaching the caller. The
            // command is also handed to the inventory log call in the catch.
            try
            {
                // SQL poizvedba za pridobitev osnovnih informacij inventure
                command.CommandText = @"SELECT 
                                            id_location, id_document_erp_setting
                                        FROM inventory_head
                                            WHERE id = @inventoryHeadId";

                command.Parameters.Clear(); // Počistimo parametre, da izključimo morebitne prejšnje vrednosti
                command.Parameters.AddWithValue("@inventoryHeadId", inventoryHeadId); // Dodamo parameter, ki omejuje poizvedbo samo na izbrano inventuro (WHERE id = ?)

                // Returns a new InventoryHead even when the id does not exist, with Id_location
                // and Document_erp_setting_id left at 0. An empty result and an error cannot be
                // told apart from the return value.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Read is called once. The lookup is by id, so only the first row the server
                    // returns is used, and any further row with the same id would be skipped.
                    if (reader.Read())
                    {
                        // Each column is tested for NULL on its own. For example, a head with
                        // location 12 and no ERP setting returns Id_location 12 and
                        // Document_erp_setting_id 0, while a head with neither returns 0 for both.
                        if (!reader.IsDBNull(reader.GetOrdinal("id_location")))
                        {
                            inventoryHead.Id_location = reader.GetInt32(reader.GetOrdinal("id_location")); // Pridobimo ID lokacije skladišča
                        }
                        
                        if (!reader.IsDBNull(reader.GetOrdinal("id_document_erp_setting")))
                        {
                            inventoryHead.Document_erp_setting_id = reader.GetInt32(reader.GetOrdinal("id_document_erp_setting")); // Pridobimo ID ERP nastavitve dokumenta
                        }
                    }
                    else
                    {
                        // A missing head is reported only on the console. It is not written to
                        // Serilog or the inventory log and is not treated as an error, so the
                        // caller gets the empty head back silently.
                        Console.WriteLine("Poizvedba ni vrnila nobenih rezultatov."); // V primeru, da glava inventure ne obstaja, izpišemo opozorilo v konzolo
                    }
                }
            }
            catch (Exception x)
            {
                // Errors are logged to the inventory log and Serilog and not rethrown, so the
                // caller receives the object in whatever state it reached.
                CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_ERROR, workerId, "GetInventoryQuickScanBasicInfo -> napaka: " + x.Message);
                Serilog.Log.Error($"GetInventoryQuickScanBasicInfo -> Inventory head ID: {inventoryHeadId}, napaka: " + x.Message); // V primeru napake izpišemo podrobnosti v log datoteko
            }

            return inventoryHead; // Vrne objekt InventoryHead, ki vsebuje osnovne informacije o inventuri
        }



        /// <summary>
        /// Pridobitev statusa inventure in vseh njenih podatkov iz tabele inventory_head v skladu s podanim id_inventory_head
        /// </summary>
        /// <param name="command"></param>
        /// <param name="inventoryHeadId"></param>
        /// <returns></returns>
        public InventoryHead GetInventoryHead(SqlCommand command, int workerId, int inventoryHeadId, bool linkedInventory)
        {
            // Stays null when the head row is missing or the head query throws. The position
            // loading below runs only once this has been set, so a missing head never triggers the
            // position or stock queries.
            InventoryHead inventoryHead = null;
            try
            {
                // The parameters of the caller's earlier query are removed before this one is
                // prepared. Only @id is added afterwards, and this is the only parameter the head
                // query uses.
                command.Parameters.Clear();

                // sys_transaction is joined twice: insert_idt gives the worker and time that
                // opened the count, close_idt the worker and time that closed it.
                // inventory_head_link is joined on its linked column, so linked_inventory_head is
                // the main count this head has been attached to, if there is one.
                // document_erp_setting and customer supply the setting id and the supplier's ERP
                // code and name.
                command.CommandText = @"SELECT inventory_head.id, inventory_head.wms_head_number, inventory_head.erp_head_number, inventory_head.erp_head_number_history, inventory_head.id_status, 
                                        inventory_head.id_inventory_phase, inventory_head.is_full_inventory, inventory_head.inventory_date, inventory_head.data_from_actual_state,
                                        openWorker.id openWorker_id, openWorker.full_name openWorker_full_name, openWorkerSys.event_time openWorkerSys_event_time, 
                                        closeWorker.id closeWorker_id, closeWorker.full_name closeWorker_full_name, closeWorkerSys.event_time closeWorkerSys_event_time, 
                                        inventory_balance_link.id_document_head_issue, document_head_issue.wms_head_number wms_head_number_issue, 
                                        inventory_balance_link.id_document_head_receive, document_head_receive.wms_head_number wms_head_number_receive, 
                                        location.id location_id, location.name location_name, inventory_export_note.message export_message, inventory_head_link.id_inventory_head, 
                                        linked_inventory_head.wms_head_number linked_inventory_head_wms_number, inventory_head.id_customer_supplier,
                                        inventory_head.id_location, document_erp_setting.id Document_erp_setting_id, customer.erp_code customer_supplier_code, customer.name customer_supplier_name
                                        FROM inventory_head 
                                        LEFT JOIN sys_transaction openWorkerSys ON openWorkerSys.id = inventory_head.insert_idt 
                                        LEFT JOIN worker openWorker ON openWorker.id = openWorkerSys.id_worker 
                                        LEFT JOIN sys_transaction closeWorkerSys ON closeWorkerSys.id = inventory_head.close_idt 
                                        LEFT JOIN worker closeWorker ON closeWorker.id = closeWorkerSys.id_worker 
                                        LEFT JOIN inventory_balance_link ON inventory_balance_link.id_inventory_head = inventory_head.id 
                                        LEFT JOIN document_head document_head_issue ON document_head_issue.id = inventory_balance_link.id_document_head_issue 
                                        LEFT JOIN document_head document_head_receive ON document_head_receive.id = inventory_balance_link.id_document_head_receive 
                                        LEFT JOIN location ON location.id = inventory_head.id_location 
                                        LEFT JOIN inventory_export_note on inventory_export_note.id_inventory_head = inventory_head.id
                                        LEFT JOIN inventory_head_link on inventory_head_link.id_inventory_head_link = inventory_head.id
                                        LEFT JOIN inventory_head linked_inventory_head on linked_inventory_head.id = inventory_head_link.id_inventory_head
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = inventory_head.id_document_erp_setting
                                        LEFT JOIN customer ON customer.id = inventory_head.id_customer_supplier
                                        WHERE inventory_head.id = @id";
                command.Parameters.AddWithValue("@id", inventoryHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is read. The left joins to inventory_balance_link,
                    // inventory_export_note and inventory_head_link can produce more than one row
                    // for a head; any further rows are ignored.
                    if (reader.Read())
                    {
                        // Warehouse is always created, even when the location join finds nothing,
                        // while OpenWorker and CloseWorker stay null when no worker id came back.
                        // Is_connected_to_another_inventory and Linked_inventory_head_id are read
                        // from the same column, so the flag is true exactly when that id is set.
                        inventoryHead = new InventoryHead
                        {
                            Id = reader.GetIntFromReader("id"),
                            Wms_head_number = reader.GetStringFromReader("wms_head_number"),
                            Erp_head_number = reader.GetStringFromReader("erp_head_number"),
                            Erp_head_number_history = reader.GetStringFromReader("erp_head_number_history"),
                            Id_status = reader.GetIntFromReader("id_status"),
                            Inventory_phase = reader.GetIntFromReader("id_inventory_phase"),
                            Id_document_head_issue = reader.GetIntNullableFromReader("id_document_head_issue"),
                            Wms_head_number_issue = reader.GetStringFromReader("wms_head_number_issue"),
                            Id_document_head_receive = reader.GetIntNullableFromReader("id_document_head_receive"),
                            Wms_head_number_receive = reader.GetStringFromReader("wms_head_number_receive"),
                            OpenWorker = reader.IsNull("openWorker_id") ? null : new Worker() { worker_id = reader.GetIntFromReader("openWorker_id"), full_name = reader.GetStringFromReader("openWorker_full_name") },
                            OpenWorkerDateTime = reader.GetDateTimeNullableFromReader("openWorkerSys_event_time"),
                            CloseWorker = reader.IsNull("closeWorker_id") ? null : new Worker() { worker_id = reader.GetIntFromReader("closeWorker_id"), full_name = reader.GetStringFromReader("closeWorker_full_name") },
                            CloseWorkerDateTime = reader.GetDateTimeNullableFromReader("closeWorkerSys_event_time"),
                            Warehouse = new Location { location_id = reader.GetIntFromReader("location_id"), name = reader.GetStringFromReader("location_name") },
                            Is_full_inventory = reader.GetBooleanFromReader("is_full_inventory"),
                            Inventory_date = reader.GetDateTimeNullableFromReader("inventory_date"),
                            Data_from_actual_state = reader.GetBooleanFromReader("data_from_actual_state"),
                            Export_message = reader.GetStringFromReader("export_message"),
                            Is_connected_to_another_inventory = reader.GetIntNullableFromReader("id_inventory_head") != null ? true : false,
                            Linked_inventory_head_id = reader.GetIntNullableFromReader("id_inventory_head"),
                            Linked_inventory_head = reader.GetStringFromReader("linked_inventory_head_wms_number"),
                            Id_location = reader.GetIntFromReader("id_location"),
                            Document_erp_setting_id = reader.GetIntFromReader("Document_erp_setting_id"),
                            Id_customer_supplier = reader.GetIntNullableFromReader("id_customer_supplier"),
                            Customer_supplier_erp_code = reader.GetStringFromReader("customer_supplier_code"),
                            Customer_supplier_name = reader.GetStringFromReader("customer_supplier_name")
                        };
                    }
                }
                // Head not found, or an exception before the positions load: the method returns
                // null, or a head without positions. Callers must check both.
                if (inventoryHead != null)
                {
                    // Holds the ids whose positions are loaded, in the order they are loaded. The
                    // same list is stored on the head as LinkedInventoryHeadList after the loop.
                    List<int> inventoryHeadIdList = new List<int>();
                    // Linking is read only on request; without linkedInventory, positions of
                    // attached heads are not loaded, even when this head is the main one of a
                    // link.
                    if (linkedInventory)
                    {
                        // The linked ids come from inventory_head_link rows where this head is the
                        // main one. The head itself is appended last, so positions of linked heads
                        // come first in InventoryPositionList.
                        inventoryHeadIdList = GetLinkedInventoryHeadIdList(command, inventoryHeadId);
                    }
                    // Without linkedInventory the list holds only this head's id.
                    // LinkedInventoryHeadList always contains the head's own id as well.
                    inventoryHeadIdList.Add(inventoryHeadId);
                    // One position query runs per id. Example: for main head 10 with linked heads
                    // returned as 11 and 12, three queries run in the order 11, 12, 10, and their
                    // rows are appended in that order.
                    foreach (int id in inventoryHeadIdList)
                    {
                        // The same SqlCommand is reused for every query, so each reader is closed
                        // (by using) before the next command runs. That is why the stock check
                        // runs in a separate loop after all readers are finished, not inside the
                        // read loop.
                        command.CommandText = @"SELECT DISTINCT inventory_position.id position_id, inventory_position_detail.id position_detail_id, v_inventory_position_sum_amount.sum_amount, 
                                                inventory_position_detail.amount, inventory_position_detail.first_cycle_amount, inventory_position_detail.expected_amount, inventory_position_detail.id_stock, 
                                                product.code productCode, product.name productName, product.id product_id, product.supplier_erp_code product_supplier_erp_code, product.id_product_type, product.comparison_code product_comparison_code,
                                                product_serial.serial, product_serial.serial_due_date, product_serial.serial_lot, inventory_head.id inventory_head_id, inventory_head.wms_head_number,
                                                COALESCE(location.code, location.barcode) locationCode, location.name locationName, location.id location_id, product_type.short_code,
                                                product_serial.serial, product_serial.serial_due_date, product_serial.serial_lot, product.id_product_category_1, product.id_product_category_2,
                                                dbo.quanevel_f_get_worker_full_name(sys_transaction.id_worker) AS worker_full_name, product_category_1.name product_category_1_name, product.id_bookkeeping_type,
                                                product_category_2.name product_category_2_name, product_barcode.barcode product_default_barcode, inventory_position_note.note inventory_position_note,
                                                inventory_position_detail.warehouse_count, inventory_position_detail.history_note, inventory_position_detail.is_amount_accepted, product.search_name,
                                                inventory_position_detail.int_value_custom, inventory_position_detail.int_value_custom_2, inventory_position_detail.int_value_custom_3, inventory_position_detail.decimal_value_custom, 
                                                inventory_position_detail.decimal_value_custom_2, inventory_position_detail.decimal_value_custom_3, inventory_position_detail.string_value_custom, inventory_position_detail.string_value_custom_2, 
                                                inventory_position_detail.string_value_custom_3, inventory_position_detail.datetime_value_custom, inventory_position_detail.datetime_value_custom_2, 
                                                inventory_position_detail.datetime_value_custom_3, location.id_location_root,
                                                sscc.id sscc_id, sscc.code sscc_code
                                                FROM inventory_position 
                                                LEFT JOIN inventory_head ON inventory_head.id = inventory_position.id_inventory_head 
                                                LEFT JOIN v_inventory_position_sum_amount ON v_inventory_position_sum_amount.id_inventory_position = inventory_position.id 
                                                LEFT JOIN inventory_position_detail ON inventory_position_detail.id_inventory_position = inventory_position.id 
                                                LEFT JOIN product ON product.id = inventory_position.id_product 
                                                LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default
                                                LEFT JOIN product_category product_category_1 ON product_category_1.id = product.id_product_category_1
                                                LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2
                                                LEFT JOIN product_type ON product_type.id = product.id_product_type
                                                LEFT JOIN location ON location.id = inventory_position_detail.id_location 
                                                LEFT JOIN product_serial ON product_serial.id = inventory_position_detail.id_product_serial 
                                                LEFT JOIN inventory_position_note ON inventory_position_note.id_inventory_position = inventory_position.id
                                                LEFT JOIN sys_transaction ON sys_transaction.id = inventory_position_detail.idt 
                                                LEFT JOIN sscc on sscc.id = inventory_position_detail.id_sscc
                                                WHERE inventory_position.id_inventory_head = @id";
                        // Cleared on every pass, since the previous pass or
                        // GetLinkedInventoryHeadIdList left its own parameters on the command;
                        // only @id and @is_default are sent with this query.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", id);
                        // @is_default 1 limits the barcode join to rows flagged as the product's
                        // default barcode. A product with no such row gets a NULL
                        // product_default_barcode column.
                        command.Parameters.AddWithValue("@is_default", 1);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // Each row stands for one detail of a position. A position with
                            // several details gives several entries with the same Position_id and
                            // different Position_detail_id values, and Sum_amount comes from the
                            // view for the whole position.
                            while (reader.Read())
                            {
                                // The list stays null when none of the heads has any position.
                                if (inventoryHead.InventoryPositionList == null)
                                    inventoryHead.InventoryPositionList = new List<InventoryPosition>();

                                // A warehouse_count of -1 is shown as 0. Any other value passes
                                // through unchanged.
                                int amountNewStock = reader.GetIntFromReader("warehouse_count");
                                // A NULL expected_amount becomes 0 here, while first_cycle_amount
                                // keeps its NULL. For example NULL and NULL give Expected_amount 0
                                // and First_cycle_amount null, so only the first-cycle value tells
                                // "not yet recorded" apart.
                                decimal expectedAmount = reader.GetDecimalNullableFromReader("expected_amount").GetValueOrDefault();

                                // Id_inventory_head and Inventory_head_wms_number come from the
                                // row, so in a linked load every position still shows which head
                                // it belongs to.
                                inventoryHead.InventoryPositionList.Add(new InventoryPosition
                                {
                                    Position_id = reader.GetIntFromReader("position_id"),
                                    Position_detail_id = reader.GetIntFromReader("position_detail_id"),
                                    Sum_amount = reader.GetDecimalFromReader("sum_amount"),
                                    Amount = reader.GetDecimalFromReader("amount"),
                                    First_cycle_amount = reader.GetDecimalNullableFromReader("first_cycle_amount"),
                                    Expected_amount = expectedAmount,
                                    ProductCode = reader.GetStringFromReader("productCode"),
                                    ProductName = reader.GetStringFromReader("productName"),
                                    Product_id = reader.GetIntFromReader("product_id"),
                                    Location_id = reader.GetIntFromReader("location_id"),
                                    Root_location_id = reader.GetIntFromReader("id_location_root"),
                                    LocationCode = reader.GetStringFromReader("locationCode"),
                                    LocationName = reader.GetStringFromReader("locationName"),
                                    Serial = reader.GetStringFromReader("serial"),
                                    SerialDueDate = reader.GetDateTimeNullableFromReader("serial_due_date"),
                                    SerialLot = reader.GetStringFromReader("serial_lot"),
                                    Stock_id = reader.GetIntNullableFromReader("id_stock"),
                                    Worker_full_name = reader.GetStringFromReader("worker_full_name"),
                                    Product_default_barcode = reader.GetStringFromReader("product_default_barcode"),
                                    Note = reader.GetStringFromReader("inventory_position_note"),
                                    Warehouse_count = amountNewStock == -1 ? 0 : amountNewStock,
                                    History_note = reader.GetStringFromReader("history_note"),
                                    Is_amount_accepted = reader.GetBooleanFromReader("is_amount_accepted"),
                                    Product_supplier_erp_code = reader.GetStringFromReader("product_supplier_erp_code"),
                                    Search_name = reader.GetStringFromReader("search_name"),
                                    Id_inventory_head = reader.GetIntFromReader("inventory_head_id"),
                                    Inventory_head_wms_number = reader.GetStringFromReader("wms_head_number"),
                                    Id_product_category_1 = reader.GetIntNullableFromReader("id_product_category_1"),
                                    Product_category_1_name = reader.GetStringFromReader("product_category_1_name"),
                                    Id_product_category_2 = reader.GetIntNullableFromReader("id_product_category_2"),
                                    Product_category_2_name = reader.GetStringFromReader("product_category_2_name"),
                                    Product_type_short_code = reader.GetStringFromReader("short_code"),
                                    Product_type = reader.GetIntFromReader("id_product_type"),
                                    Id_bookkeeping_type = reader.GetIntFromReader("id_bookkeeping_type"),
                                    Int_value_custom = reader.GetIntNullableFromReader("int_value_custom"),
                                    Int_value_custom_2 = reader.GetIntNullableFromReader("int_value_custom_2"),
                                    Int_value_custom_3 = reader.GetIntNullableFromReader("int_value_custom_3"),
                                    Decimal_value_custom = reader.GetDecimalNullableFromReader("decimal_value_custom"),
                                    Decimal_value_custom_2 = reader.GetDecimalNullableFromReader("decimal_value_custom_2"),
                                    Decimal_value_custom_3 = reader.GetDecimalNullableFromReader("decimal_value_custom_3"),
                                    String_value_custom = reader.GetStringFromReader("string_value_custom"),
                                    String_value_custom_2 = reader.GetStringFromReader("string_value_custom_2"),
                                    String_value_custom_3 = reader.GetStringFromReader("string_value_custom_3"),
                                    Datetime_value_custom = reader.GetDateTimeNullableFromReader("datetime_value_custom"),
                                    Datetime_value_custom_2 = reader.GetDateTimeNullableFromReader("datetime_value_custom_2"),
                                    Datetime_value_custom_3 = reader.GetDateTimeNullableFromReader("datetime_value_custom_3"),
                                    Sscc_id = reader.GetIntNullableFromReader("sscc_id"),
                                    Sscc_code = reader.GetStringFromReader("sscc_code"),
                                    Comparison_code = reader.GetStringFromReader("product_comparison_code")
                                }); ;
                            }
                        }
                    }

                    // Assigned after the loop, so it holds exactly the ids whose positions were
                    // read, with this head's own id last. It is set even when no position was
                    // found, while InventoryPositionList may still be null.
                    inventoryHead.LinkedInventoryHeadList = inventoryHeadIdList;

                    // Needed because the list stays null when no head had any position; the stock
                    // checks then do not run at all.
                    if (inventoryHead.InventoryPositionList != null)
                    {
                        // Runs only after every position reader has been closed.
                        // Has_stock_on_warehouse is false both for a product with no positive
                        // stock under the position's root location and for a check that failed and
                        // was logged.
                        foreach (InventoryPosition inventoryPosition in inventoryHead.InventoryPositionList)
                        {
                            // One extra query runs per position, so the cost grows with the number
                            // of positions. inventoryHeadId is passed only for logging.
                            inventoryPosition.Has_stock_on_warehouse = CheckIfProductHasStockOnWarehouse(inventoryPosition.Product_id, inventoryPosition.Root_location_id, inventoryHeadId, command);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // When the head was already built, it is still returned after this entry with
                // whatever positions and stock flags were filled before the error.
                CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_ERROR, workerId, "GetInventoryHead -> napaka: " + x.Message);
                Serilog.Log.Error($"GetInventoryHead -> Inventory head ID: {inventoryHeadId}, napaka: " + x.Message);
            }
            return inventoryHead;
        }

        /// <summary>
        /// Returns true when any stock row with amount &gt; 0 for the product exists anywhere under
        /// the given root location. Query errors are logged and give false, the same as "no stock".
        /// </summary>
        public bool CheckIfProductHasStockOnWarehouse(int productId, int rootLocationId, int inventoryHeadId, SqlCommand command)
        {
            // The try covers only this one query; any exception is logged to Serilog with the
            // count's id and hidden from the caller.
            try
            {
                // The join matches every location whose id_location_root is the given root, so
                // stock anywhere in that warehouse counts, not only on the position's own
                // location. Only amounts above zero count: 0 or -3 give no row, 0.5 gives one.
                command.CommandText = @"SELECT stock.id
                                        FROM stock
                                        JOIN location ON stock.id_location = location.id
                                        WHERE stock.id_product = @id_product AND location.id_location_root = @id_location AND stock.amount > 0;";
                // Cleared because the command still holds the parameters of the caller's previous
                // query, such as the position query's @id and @is_default.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_product", productId);
                command.Parameters.AddWithValue("@id_location", rootLocationId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // One row is enough. The reader is not read further and is closed by the using
                    // block when the method returns from inside it.
                    if (reader.Read())
                    {
                        return true;
                    }
                }
            }
            catch (Exception x)
            {
                Serilog.Log.Error($"CheckIfProductHasStockOnwarehouse - Inventory head ID: {inventoryHeadId}, napaka: {x.Message}");
            }
            // Reached both when no row matched and after a logged error; the caller cannot tell
            // these apart.
            return false;
        }

        /// <summary>
        /// Returns the ids of counts attached to the given main count; the list is empty when there
        /// are none or on error.
        /// </summary>
        internal List<int> GetLinkedInventoryHeadIdList(SqlCommand command, int inventoryHeadId)
        {
            // Created before the try, so the caller gets an empty list, never null, whatever the
            // query does.
            List<int> linkedInventoryHeadIdList = new List<int>();
            try
            {
                // id_inventory_head holds the main count and id_inventory_head_link the attached
                // one, the same roles MergeMultipleInventoryHeads writes. No ORDER BY is given, so
                // the order of the ids is whatever the server returns.
                command.CommandText = $@"SELECT id_inventory_head_link FROM inventory_head_link WHERE id_inventory_head = @id_inventory_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_inventory_head", inventoryHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each link row adds one id; two link rows for the same pair would add the
                        // same id twice, and its positions would then be loaded twice.
                        linkedInventoryHeadIdList.Add(reader.GetIntFromReader("id_inventory_head_link"));
                    }
                }
            }
            catch (Exception x)
            {
                Serilog.Log.Error("MergeMultipleInventoryHeads - napaka: " + x.Message);
            }
            return linkedInventoryHeadIdList;
        }

        /// <summary>
        /// For each head in the request, one link row is written with the request's
        /// Id_inventory_head as main and the listed head as linked. There is no check for existing
        /// rows here. If a later insert fails, the earlier ones are not undone in this method and
        /// false is returned.
        /// </summary>
        internal bool MergeMultipleInventoryHeads(SqlCommand command, RequestMergeInventoryHead mergeInventoryHead, int workerId)
        {
            // All inserts run inside one try, so the first failing insert stops the loop; heads
            // later in the request list are not linked, and links already written stay.
            try
            {
                // A null InventoryHeadList throws on this foreach inside the try, so it ends as a
                // logged error and false. An empty list inserts nothing and still logs success and
                // returns true.
                foreach (SearchInventoryHead inventoryHead in mergeInventoryHead.InventoryHeadList)
                {
                    // Each pair is written with the request's head in id_inventory_head and the
                    // listed head in id_inventory_head_link, the roles
                    // GetLinkedInventoryHeadIdList and GetInventoryHead read back.
                    command.CommandText = $@"INSERT INTO inventory_head_link (id_inventory_head, id_inventory_head_link) VALUES (@id_inventory_head, @id_inventory_head_link)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_inventory_head", mergeInventoryHead.Id_inventory_head);
                    command.Parameters.AddWithValue("@id_inventory_head_link", inventoryHead.Id);
                    // The affected row count is not read; a failed insert shows up only as an
                    // exception.
                    command.ExecuteNonQuery();

                    // One log entry per linked head is written to the log of the main head, not to
                    // the log of the head being attached.
                    CommonFunctions.InventoryHeadLog(null, command, mergeInventoryHead.Id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CONNECT_INVENTORIES, workerId, $"MergeMultipleInventoryHeads -> INSERT uspešen - id_inventory_head: {mergeInventoryHead.Id_inventory_head}, id_inventory_head_link: {inventoryHead.Id}");
                    Serilog.Log.Information($"MergeMultipleInventoryHeads - INSERT uspešen - id_inventory_head: {mergeInventoryHead.Id_inventory_head}, id_inventory_head_link: {inventoryHead.Id}");
                }
                // The closing entry carries the merge success status and is written only after
                // every insert and every per-head log call has succeeded.
                CommonFunctions.InventoryHeadLog(null, command, mergeInventoryHead.Id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CONNECT_INVENTORIES, workerId, $"MergeMultipleInventoryHeads -> id_inventory_head: {mergeInventoryHead.Id_inventory_head}, konec", (int)Domain.Manager.EnumInventoryStatus.MERGE_MULTIPLE_INVENTORY_HEAD_SUCCESSFULLY);
                return true;
            }
            catch (Exception x)
            {
                // The failure entry is also written against the main head, with the merge error
                // status and the exception message.
                CommonFunctions.InventoryHeadLog(null, command, mergeInventoryHead.Id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CONNECT_INVENTORIES, workerId, $"MergeMultipleInventoryHeads -> napaka: " + x.Message, (int)Domain.Manager.EnumInventoryStatus.MERGE_MULTIPLE_INVENTORY_HEAD_ERROR);
                Serilog.Log.Error("MergeMultipleInventoryHeads - napaka: " + x.Message);
            }
            return false;
        }

        /// <summary>
        /// Removes only the link rows between the main count and the listed heads. A pair that is
        /// not linked deletes nothing and still counts as success.
        /// </summary>
        internal bool UnmergeMultipleInventoryHeads(SqlCommand command, RequestMergeInventoryHead unmergeInventoryHead, int workerId)
        {
            // Same structure as merging: one statement per listed head, all inside one try, so an
            // error stops at that head and the deletes already run stay done.
            try
            {
                foreach (SearchInventoryHead inventoryHead in unmergeInventoryHead.InventoryHeadList)
                {
                    // Both ids must match, so only the link between this main head and the listed
                    // head is removed; links between the listed head and other main heads are left
                    // as they are.
                    command.CommandText = $@"DELETE FROM inventory_head_link WHERE id_inventory_head = @id_inventory_head AND id_inventory_head_link = @id_inventory_head_link";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_inventory_head", unmergeInventoryHead.Id_inventory_head);
                    command.Parameters.AddWithValue("@id_inventory_head_link", inventoryHead.Id);
                    command.ExecuteNonQuery();

                    // A DELETE entry is logged for every listed head, also when the statement
                    // deleted nothing.
                    CommonFunctions.InventoryHeadLog(null, command, unmergeInventoryHead.Id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_UNCONNECT_INVENTORIES, workerId, $"UnmergeMultipleInventoryHeads -> DELETE uspešen - id_inventory_head: {unmergeInventoryHead.Id_inventory_head}, id_inventory_head_link: {inventoryHead.Id}");
                    Serilog.Log.Information($"UnmergeMultipleInventoryHeads - DELETE uspešen - id_inventory_head: {unmergeInventoryHead.Id_inventory_head}, id_inventory_head_link: {inventoryHead.Id}");
                }
                // Written once after the loop with the unmerge success status; a null list ends in
                // the catch instead, an empty list reaches this entry.
                CommonFunctions.InventoryHeadLog(null, command, unmergeInventoryHead.Id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_UNCONNECT_INVENTORIES, workerId, $"UnmergeMultipleInventoryHeads -> id_inventory_head: {unmergeInventoryHead.Id_inventory_head}, konec", (int)Domain.Manager.EnumInventoryStatus.UNMERGE_MULTIPLE_INVENTORY_HEAD_SUCCESSFULLY);
                return true;
            }
            catch (Exception x)
            {
                CommonFunctions.InventoryHeadLog(null, command, unmergeInventoryHead.Id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_UNCONNECT_INVENTORIES, workerId, $"UnmergeMultipleInventoryHeads -> napaka: " + x.Message, (int)Domain.Manager.EnumInventoryStatus.UNMERGE_MULTIPLE_INVENTORY_HEAD_ERROR);
                Serilog.Log.Error("UnmergeMultipleInventoryHeads - napaka: " + x.Message);
            }
            return false;
        }

        /// <summary>
        /// The id and the old ERP number are read first only so the log can record them. If the WMS
        /// number is not found, the id stays -1 and the log entry is written against -1.
        /// </summary>
        internal bool UpdateErpHeadNumber(SqlCommand command, int workerId, string wmsHeadNumber)
        {
            int inventoryHeadId = -1;
            // Starts empty, so when no row is found the log shows an empty old ERP number.
            string ErpHeadNumber = "";

            try
            {
                // The head is looked up by WMS number, not by id; every statement in this method
                // filters on that same number.
                command.CommandText = @"SELECT id FROM inventory_head WHERE wms_head_number = @wms_head_number";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@wms_head_number", wmsHeadNumber);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        inventoryHeadId = reader.GetIntFromReader("id");
                    }
                }

                // Read in a separate query on the same filter; the value is used only in the log
                // text below and plays no part in the update.
                command.CommandText = @"SELECT erp_head_number FROM inventory_head WHERE wms_head_number = @wms_head_number";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@wms_head_number", wmsHeadNumber);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        ErpHeadNumber = reader.GetStringFromReader("erp_head_number");
                    }
                }

                // This entry records the old ERP number before the update moves it into the
                // history, so the log keeps the value even if the update fails.
                CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_INVENTORY_ENTRY, workerId, $"UpdateErpHeadNumber -> WMS številka: {wmsHeadNumber}, stara ERP številka: {ErpHeadNumber}");

                // The current ERP number is appended to the history and then cleared. Example:
                // history "A" and number "B" become history "A, B" and number null. Null history
                // and number "B" become history "B".
                command.CommandText = @"UPDATE inventory_head 
                                        SET erp_head_number_history = IsNull(erp_head_number_history + ', ' + erp_head_number, erp_head_number), erp_head_number = null 
                                        WHERE wms_head_number = @wms_head_number";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@wms_head_number", wmsHeadNumber);
                // ExecuteNonQuery gives the number of rows the UPDATE changed. Those rows are
                // already changed when the count is checked; a count other than 1 only alters the
                // log status and the return value.
                int numDocumentItemsWasUpdated = command.ExecuteNonQuery();

                // Success requires exactly one updated row. 0 means the WMS number was not found;
                // more than 1 means the number is not unique.
                if (numDocumentItemsWasUpdated == 1)
                {
                    // Logged with the success status before true is returned.
                    CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_INVENTORY_ENTRY, workerId, $"UpdateErpHeadNumber -> WMS številka: ({wmsHeadNumber}), ERP številka inventure je bila uspešno posodobljena", (int)Domain.Manager.EnumInventoryStatus.INVENTORY_ENTRY_SUCCESSFULLY);
                    return true;
                }
                // Reached for 0 or for several updated rows; the actual count is written into the
                // message so the log shows which case happened.
                CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_INVENTORY_ENTRY, workerId, $"UpdateErpHeadNumber -> WMS številka ({wmsHeadNumber}), ERP številka inventure ni bila uspešno posodobljena. Število posodobljenih vrstic: {numDocumentItemsWasUpdated} (mora biti natanko 1)", (int)Domain.Manager.EnumInventoryStatus.INVENTORY_ENTRY_UNSUCCESSFULLY);
            }
            catch (Exception e)
            {
                // Exceptions are written only to the inventory log, not to Serilog, and the method
                // then returns false.
                CommonFunctions.InventoryHeadLog(null, command, inventoryHeadId, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_INVENTORY_ENTRY, workerId, "UpdateErpHeadNumber -> WMS številka: " + wmsHeadNumber + ", napaka: " + e.Message, (int)Domain.Manager.EnumInventoryStatus.INVENTORY_ENTRY_UNSUCCESSFULLY);
            }
            return false;
        }

        /// <summary>
        /// Only inventory_date, data_from_actual_state and idt are written. A null Inventory_date
        /// is stored as NULL, and 0 affected rows returns false without a log entry.
        /// </summary>
        internal bool UpdateInventoryHead(SqlCommand command, long idt, InventoryHead invHead, int id_worker)
        {
            // One try covers the log calls and the update, so a failing log call also ends in the
            // error entry and false.
            try
            {
                // Written before the update runs, so this entry appears even when the update
                // changes no row.
                CommonFunctions.InventoryHeadLog(null, command, invHead.Id, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_EDIT, id_worker, $"UpdateInventoryHead -> User ID: {id_worker}, posodobitev inventure");
                // The whole head is serialized to JSON for Serilog, so any positions the caller
                // left on it are logged too.
                Serilog.Log.Information($"UpdateInventoryHead -> User ID: {id_worker}, posodobitev inventure: {Newtonsoft.Json.JsonConvert.SerializeObject(invHead)}");

                command.Parameters.Clear();
                // Only these three columns change; other head fields the caller sends, such as the
                // status, phase or ERP number, are not written.
                command.CommandText = "UPDATE inventory_head SET inventory_date = @inventory_date, data_from_actual_state = @data_from_actual_state, idt = @idt WHERE id = @id_inventory_head";
                // AddWithValue with a plain null would leave the parameter without a value, so a
                // missing date is passed as DBNull and the column is set to NULL.
                command.Parameters.AddWithValue("@inventory_date", invHead.Inventory_date != null ? invHead.Inventory_date : DBNull.Value);
                command.Parameters.AddWithValue("@data_from_actual_state", invHead.Data_from_actual_state);
                // idt is replaced with the caller's transaction id; insert_idt, which the list
                // queries use to show who opened the count, is left as it was.
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@id_inventory_head", invHead.Id);
                if (command.ExecuteNonQuery() == 1)
                {
                    CommonFunctions.InventoryHeadLog(null, command, invHead.Id, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_EDIT, id_worker, $"UpdateInventoryHead -> User ID: {id_worker}, posodobitev inventure je bila uspešna", (int)Domain.Manager.EnumInventoryStatus.INVENTORY_UPDATED_SUCCESSFULLY);
                    return true;
                }
                // Reached when the count is not 1; the inventory log then holds only the entry
                // written before the update, with no success or error status.
                return false;
            }
            catch (Exception e)
            {
                // Errors get the updating-error status in the inventory log plus a Serilog entry,
                // and nothing is rethrown.
                CommonFunctions.InventoryHeadLog(null, command, invHead.Id, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_EDIT, id_worker, $"UpdateInventoryHead -> User ID: {id_worker}, napaka: {e.Message}", (int)Domain.Manager.EnumInventoryStatus.INVENTORY_UPDATING_ERROR);
                Serilog.Log.Error($"UpdateInventoryHead -> User ID: {id_worker}, napaka: {e.Message}");
            }
            return false;
        }

        /// <summary>
        /// Builds the log list from optional filters. Each given argument adds one condition and
        /// its parameter, and all conditions are joined with AND. Every argument arrives as text.
        /// Rows come back newest first. Errors go to Serilog and give the list read so far, which
        /// is empty when the query itself failed.
        /// </summary>
        internal List<ResponseInventoryLog> GetInventoryLog(SqlCommand command, string fromDt, string toDt, string search, string rowCount, string evenType, string wmsNumber)
        {
            List<ResponseInventoryLog> inventoryLogList = new List<ResponseInventoryLog>();
            // Collects the condition texts; they are joined into one WHERE clause only after every
            // filter has been checked.
            List<string> conditions = new List<string>();
            string whereClause = "";

            try
            {
                // Cleared first, since each parameter below is added in the same step as its
                // condition.
                command.Parameters.Clear();
                // This condition is always added, so the WHERE clause is never empty. Each
                // condition text ends with a space, which separates the clause from the ORDER BY
                // that follows it directly.
                conditions.Add(" (inventory_head_log.customer_message IS NOT NULL) ");

                // fromDt and toDt are both inclusive, and either may be given alone for an open
                // range.
                if (fromDt != null)
                {
                    conditions.Add(" (inventory_head_log.date_time >= @fromDt) ");
                    // fromDt and toDt are passed as strings, so SQL Server converts them to the
                    // date_time column type.
                    command.Parameters.AddWithValue("@fromDt", fromDt);
                }

                if (toDt != null)
                {
                    conditions.Add(" (inventory_head_log.date_time <= @toDt) ");
                    command.Parameters.AddWithValue("@toDt", toDt);
                }

                // search is matched anywhere in message. An empty string is skipped like null,
                // while fromDt, toDt and evenType are skipped only when null.
                if (!string.IsNullOrEmpty(search))
                {
                    conditions.Add(" (inventory_head_log.message LIKE @search) ");
                    // The value is wrapped in % on both sides, and any % or _ inside search also
                    // acts as a LIKE wildcard.
                    command.Parameters.AddWithValue("@search", $"%{search}%");
                }

                if (evenType != null)
                {
                    // Matches one event type exactly; the text is passed as given and compared
                    // with id_event_type.
                    conditions.Add(" (inventory_head_log.id_event_type = @evenType) ");
                    command.Parameters.AddWithValue("@evenType", evenType);
                }

                if (!string.IsNullOrEmpty(wmsNumber))
                {
                    // inventory_head is a left join, so log rows whose head is missing have a NULL
                    // WMS number and never pass this filter.
                    conditions.Add(" (inventory_head.wms_head_number LIKE @wmsNumber) ");
                    command.Parameters.AddWithValue("@wmsNumber", $"%{wmsNumber}%");
                }

                // conditions is never null and already holds the customer_message condition, so
                // this branch runs on every call.
                if (conditions != null && conditions.Count > 0)
                {
                    whereClause = " WHERE " + String.Join(" AND ", conditions);
                }

                // Stays empty when rowCount is null, which returns every matching row.
                string rowCountClause = "";
                if (rowCount != null)
                {
                    // int.Parse makes sure rowCount is numeric before its text goes into the SQL;
                    // a non-number throws and the method returns an empty list. -1 or any negative
                    // value means no row limit.
                    rowCountClause = int.Parse(rowCount) > -1 ? "TOP " + rowCount : "";
                }

                // TOP is taken in ORDER BY order, so a limit keeps the newest entries. Example:
                // rowCount "50" gives SELECT TOP 50, and "0" passes the check and gives TOP 0,
                // which returns no rows.
                command.CommandText = $@"SELECT {rowCountClause} inventory_head_log.id, inventory_head_log.id_inventory_head, inventory_head_log.id_event_type, 
                                        inventory_head_log.date_time, inventory_head_log.id_worker, inventory_head_log.message, inventory_head.wms_head_number, worker.full_name, inventory_head_log.customer_message
                                        FROM inventory_head_log
                                        LEFT JOIN inventory_head ON inventory_head.id = inventory_head_log.id_inventory_head
                                        LEFT JOIN worker ON worker.id = inventory_head_log.id_worker{whereClause}ORDER BY inventory_head_log.date_time DESC";

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The head and worker are left joins, so wms_head_number and full_name
                        // come back NULL in the row when the head or worker row is missing.
                        ResponseInventoryLog inventoryLog = new ResponseInventoryLog
                        {
                            Id = reader.GetIntFromReader("id"),
                            Id_inventory_head = reader.GetIntFromReader("id_inventory_head"),
                            Wms_head_number = reader.GetStringFromReader("wms_head_number"),
                            Id_event_type = reader.GetIntFromReader("id_event_type"),
                            Event_datetime = reader.GetDateTimeFromReader("date_time"),
                            Id_worker = reader.GetIntFromReader("id_worker"),
                            Worker_name = reader.GetStringFromReader("full_name"),
                            Message = reader.GetStringFromReader("message"),
                            Customer_message = reader.GetStringFromReader("customer_message")
                        };

                        inventoryLogList.Add(inventoryLog);
                    }
                }
            }
            catch (Exception e)
            {
                // Only Serilog gets this error; the caller cannot tell a failed query from a
                // search with no hits.
                Serilog.Log.Error("GetInventoryLog -> napaka: " + e.Message);
            }
            return inventoryLogList;
        }

        /// <summary>
        /// Returns the highest inventory_head id in the table; the passed id comes back only when
        /// the table is empty. The result does not depend on inventoryHeadId otherwise.
        /// </summary>
        internal int GetLastInventoryId(SqlCommand command, int inventoryHeadId)
        {
            // There is no try here, so a failing query throws straight to the caller.
            command.CommandText = @"SELECT MAX(id) FROM inventory_head";

            // ExecuteScalar returns the first column of the first row. MAX over an empty table
            // still gives one row holding NULL, which arrives as DBNull and leads to the fallback.
            object result = command.ExecuteScalar();
            if (result != null && result != DBNull.Value)
                return Convert.ToInt32(result);

            return inventoryHeadId;
        }

        /// <summary>
        /// True only when exactly one head row was updated.
        /// </summary>
        internal bool UpdateInventoryCycle(SqlCommand command, int id_inventory_head, int phase, long idt)
        {
            command.Parameters.Clear();
            // Any phase value is written as given, and idt is set to the caller's transaction id.
            command.CommandText = "UPDATE inventory_head SET id_inventory_phase = @id_inventory_phase, idt = @idt WHERE id = @id_inventory_head";
            command.Parameters.AddWithValue("@id_inventory_phase", phase);
            command.Parameters.AddWithValue("@idt", idt);
            command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
            // No try or logging here: exceptions reach the caller, and a count other than 1, such
            // as 0 for an unknown id, gives false.
            return command.ExecuteNonQuery() == 1;
        }



        /// <summary>
        /// Copies the current counted amount into first_cycle_amount for every detail of the head,
        /// with a null amount stored as 0. It always returns true, whatever number of rows was
        /// updated.
        /// </summary>
        internal bool UpdateInventoryFirstCycleAmount(SqlCommand command, int id_inventory_head)
        {
            // No try here either; exceptions reach the caller.
            command.Parameters.Clear();
            // The LEFT JOIN is filtered in WHERE on inventory_position, so only details whose
            // position belongs to this head change. Running it again overwrites the earlier
            // snapshot: amount 7 gives 7, NULL gives 0.
            command.CommandText = @"UPDATE inventory_position_detail 
                                    SET first_cycle_amount = COALESCE(amount, 0)
                                    FROM inventory_position_detail 
                                    LEFT JOIN inventory_position ON inventory_position_detail.id_inventory_position = inventory_position.id
                                    WHERE inventory_position.id_inventory_head = @id_inventory_head";

            command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Metoda za vstavljanje glave inventure in generiranja pozicij inventure
        /// </summary>
        /// <param name="command"></param>
        /// <param name="insertInventoryHead"></param>
        /// <returns></returns>
        public int InsertInventoryHead(SqlCommand command, RequestInsertInventoryHead insertInventoryHead)
        {
            // Pridobimo transakcijski ID v skladu z ID uporabnika
            long transactionId = CommonFunctions.GetTransactionId(insertInventoryHead.Id_worker, command);
            // Pridobimo naslednjo WMS številko invetnure
            string wms_head_number = CommonFunctions.getNextWmsHeadNumber(insertInventoryHead.Id_document_erp_setting, command);

            // Vnesemo novo inventuro
            int id_inventory_head = NewInventoryHead(transactionId, wms_head_number, insertInventoryHead, command);
            // Reached even when NewInventoryHead returned -1, so this creation entry is then
            // logged against -1. The transaction id and WMS number calls above run outside the
            // try, so their exceptions reach the caller unwrapped and without this method's error
            // entry.
            CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "InsertInventoryHead -> JSON nove inventure: " + Newtonsoft.Json.JsonConvert.SerializeObject(insertInventoryHead));

            // Steps run in this order: transaction id, next WMS number, head insert, number
            // update, positions. The WMS number counter advances only after the head row exists,
            // so a failed insert does not use up a number.
            try
            {
                // NewInventoryHead returns -1 when its insert failed; that case throws
                // BusinessLogicException below. The catch then logs it again and rethrows it
                // wrapped.
                if (id_inventory_head >= 0)
                {
                    // posodobimo številko dokumenta
                    CommonFunctions.updateLastWmsHeadNumber(insertInventoryHead.Id_document_erp_setting, command);

                    // A full inventory takes its positions from current stock of one warehouse.
                    // The multiple-warehouse variant is checked only when Is_full_inventory is
                    // false. A partial inventory creates the head only, with no positions.
                    if (insertInventoryHead.Is_full_inventory)
                    {
                        // Stays empty unless the request names a supplier.
                        string supplierCode = "";
                        if (insertInventoryHead.Id_customer_supplier != null)
                        {
                            // The supplier code is used only in the log text; an empty result just
                            // drops the supplier part of the message.
                            supplierCode = getCustomerCode((int) insertInventoryHead.Id_customer_supplier, command);
                        }
                        // The start entry is written before any stock is read, so an error in the
                        // stock query or in the inserts leaves a start entry without a matching
                        // end entry.
                        CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "InsertInventoryHead -> Začetek polne inventure" + (!string.IsNullOrEmpty(supplierCode) ? " za dobavitelja: " + supplierCode : ""));
                        // Returns null when no stock matches the filters; the head is then kept
                        // with no positions and is still logged as a full inventory.
                        List<InventoryPosition> inventoryPositionList = GetActiveStockForWarehouse(command, insertInventoryHead);
                        // The return value is not used: the call either returns true or throws,
                        // and a throw lands in the catch below, which logs it and wraps it.
                        InsertInventoryPosition(command, insertInventoryHead, id_inventory_head, inventoryPositionList, transactionId);
                        CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "InsertInventoryHead -> Konec polne inventure" + (!string.IsNullOrEmpty(supplierCode) ? " za dobavitelja: " + supplierCode : ""), (int)Domain.Manager.EnumInventoryStatus.INVENTORY_HEAD_CREATED_FULL);
                    }
                    else if (insertInventoryHead.Is_multiple_warehouse_inventory)
                    {
                        // Category and department filters from the request apply here too, but
                        // stock is read per group's ParentId rather than from the request's own
                        // Id_location.
                        CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "InsertInventoryHead -> Začetek polne inventure večih skladišč");
                        
                        // Collects stock from every root warehouse in LocationsList into one list
                        // before merging. GetActiveStockForWarehouseMultipleWarehouses returns an
                        // empty list, not null, so AddRange is safe when a warehouse has no stock.
                        List<InventoryPosition> inventoryPositionListAll = new List<InventoryPosition>();
                        
                        //pojdi po vseh lokacijah znotraj ene inventure in dodaj v glavno inventario iste artikle
                        foreach (ResponseLocationGroup locationGroup in insertInventoryHead.LocationsList)
                        {
                            // Each group's ParentId is turned into text and used as the root
                            // location of one stock query, and the rows are appended warehouse by
                            // warehouse in LocationsList order. A null LocationsList throws here
                            // and ends in the catch below.
                            inventoryPositionListAll.AddRange(GetActiveStockForWarehouseMultipleWarehouses(command, insertInventoryHead, locationGroup.ParentId.ToString()));
                        }
                        
                        // Receives the kept rows; rows that fold into an earlier one are never
                        // added and are never inserted on their own.
                        List<InventoryPosition> inventoryPositionList = new List<InventoryPosition>();
                        
                        // Merge rule: each stock row either folds into an earlier kept position or
                        // becomes a new one. When it folds in, Expected_amount is summed,
                        // Warehouse_count counts the source rows and History_note lists
                        // "locationCode:amount;" per row. Example: 5 on A and 3 on B give
                        // Expected_amount 8, Warehouse_count 2 and note "A:5;B:3;".
                        bool isNew = true;
                        // The kept objects are the same instances read from stock, so
                        // History_note, Warehouse_count and Expected_amount are changed on them
                        // directly. A kept row keeps its own Location_id, Stock_id and Sscc_id,
                        // not those of rows folded into it.
                        foreach (InventoryPosition inventoryPosition in inventoryPositionListAll) {
                            
                            // Reset for every row; only a match in the inner loop sets it to
                            // false.
                            isNew = true;
                            // The first row is always kept as is; it only starts its own note and
                            // count.
                            if (inventoryPositionList.Count == 0)
                            {
                                // The first row's note holds only its own location and amount, for
                                // example "A:5;".
                                inventoryPosition.History_note = $"{inventoryPosition.LocationCode}:{inventoryPosition.Expected_amount};";
                                inventoryPosition.Warehouse_count++;
                                inventoryPositionList.Add(inventoryPosition);
                                // continue skips the match search, which would find nothing in the
                                // still empty list.
                                continue;
                            } else {
                                //Preveri če je artikel že vključen v dokument
                                foreach (InventoryPosition currentInventoryPosition in inventoryPositionList)
                                {
                                    // A row stored on the root location itself carries no bin
                                    // location, so it matches on product alone (and serial for
                                    // type 2). Rows in sub-locations must also match on
                                    // LocationCode.
                                    if (inventoryPosition.Location_id == inventoryPosition.Root_location_id) //če gre za artikle z lokacije root -> Skladiščar ne vnaša lokacije
                                    {
                                        // Type 1 products merge by product id. Type 2 products
                                        // merge only when both rows have the same non-null serial.
                                        // Rows of any other product type, or of type 2 without a
                                        // serial, are never merged and each stays a separate
                                        // position.
                                        if (inventoryPosition.Product_type == 1 && inventoryPosition.Product_id == currentInventoryPosition.Product_id)
                                        {
                                            // Only the kept row changes here; the folded row's own
                                            // Location_id, Stock_id and Sscc_id are dropped, since
                                            // the merged detail is written with the kept row's
                                            // values.
                                            currentInventoryPosition.History_note += $"{inventoryPosition.LocationCode}:{inventoryPosition.Expected_amount};";
                                            currentInventoryPosition.Warehouse_count++;
                                            // Amounts are added as stored, so a negative stock row
                                            // lowers the sum: 5 and -2 give 3.
                                            currentInventoryPosition.Expected_amount =
                                                currentInventoryPosition.Expected_amount + inventoryPosition.Expected_amount;
                                            isNew = false;
                                            // break stops at the first matching kept row, so each
                                            // row folds into at most one position.
                                            break;
                                        }
                                        else if (inventoryPosition.Product_type == 2 && inventoryPosition.Serial_id != null && currentInventoryPosition.Serial_id != null && inventoryPosition.Serial_id == currentInventoryPosition.Serial_id && inventoryPosition.Product_id == currentInventoryPosition.Product_id)
                                        {
                                            // The serial test compares Serial_id, the id of the
                                            // product_serial row, not the serial text, so two
                                            // serial rows with equal text but different ids stay
                                            // apart.
                                            currentInventoryPosition.History_note += $"{inventoryPosition.LocationCode}:{inventoryPosition.Expected_amount};";
                                            currentInventoryPosition.Warehouse_count++;
                                            currentInventoryPosition.Expected_amount =
                                                currentInventoryPosition.Expected_amount + inventoryPosition.Expected_amount;
                                            isNew = false;
                                            break;
                                        }
                                    } else { //v ostalih primerih gledamo še lokacijo artikla
                                        // LocationCode comes from location.code and may be null.
                                        // Codes are compared with string.Equals, so a null code matches only another null code.
                                        if (inventoryPosition.Product_type == 1 && string.Equals(inventoryPosition.LocationCode, currentInventoryPosition.LocationCode) && inventoryPosition.Product_id == currentInventoryPosition.Product_id)
                                        {
                                            // The location is compared by code only, not by
                                            // Location_id or root, so rows on locations with the
                                            // same code in different warehouses fold together.
                                            currentInventoryPosition.History_note += $"{inventoryPosition.LocationCode}:{inventoryPosition.Expected_amount};";
                                            currentInventoryPosition.Warehouse_count++;

                                            currentInventoryPosition.Expected_amount =
                                                currentInventoryPosition.Expected_amount + inventoryPosition.Expected_amount;
                                            isNew = false; 
                                            break;
                                        }
                                        else if (inventoryPosition.Product_type == 2 && inventoryPosition.Serial_id != null && currentInventoryPosition.Serial_id != null && inventoryPosition.Serial_id == currentInventoryPosition.Serial_id && string.Equals(inventoryPosition.LocationCode, currentInventoryPosition.LocationCode) && inventoryPosition.Product_id == currentInventoryPosition.Product_id)
                                        {
                                            // Type 2 rows in sub-locations need the same product,
                                            // the same non-null Serial_id and the same location
                                            // code.
                                            currentInventoryPosition.History_note += $"{inventoryPosition.LocationCode}:{inventoryPosition.Expected_amount};";
                                            currentInventoryPosition.Warehouse_count++;

                                            currentInventoryPosition.Expected_amount =
                                                currentInventoryPosition.Expected_amount + inventoryPosition.Expected_amount;
                                            isNew = false;
                                            break;
                                        }
                                    }
                                }
                                
                                // nov artikel na dokument
                                if (isNew)
                                {
                                    // A row that matched nothing is kept as a new position with
                                    // its own note and count.
                                    inventoryPosition.History_note = $"{inventoryPosition.LocationCode}:{inventoryPosition.Expected_amount};";
                                    inventoryPosition.Warehouse_count++;
                                    inventoryPositionList.Add(inventoryPosition);
                                }
                            }

                        }
                        
                        // The merged list keeps the order of first appearance, warehouse by
                        // warehouse. InsertInventoryPosition groups only adjacent rows with the
                        // same product and location, so that order decides how positions are
                        // formed.
                        InsertInventoryPosition(command, insertInventoryHead, id_inventory_head, inventoryPositionList, transactionId);
                        // Logged with the multiple-warehouse status only after
                        // InsertInventoryPosition has returned.
                        CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "InsertInventoryHead -> Konec polne inventure večih skladišč", (int)Domain.Manager.EnumInventoryStatus.INVENTORY_HEAD_CREATED_FULL_MULTIPLE_WAREHOUSES);
                    }
                    else
                    {
                        // A partial inventory reads no stock and uses none of the request's stock
                        // filters; only the head row is written here.
                        CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "InsertInventoryHead -> Konec delne inventure", (int)Domain.Manager.EnumInventoryStatus.INVENTORY_HEAD_CREATED_PARTIAL);
                    }
                }
                else
                {
                    // The head-not-inserted message is logged here before the exception is thrown.
                    CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "InsertInventoryHead -> BusinessLogicException: " + Domain.Enumerators.EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED, (int)Domain.Manager.EnumInventoryStatus.ERROR_HEAD_CREATED);
                    throw new Domain.Exceptions.BusinessLogicException(Domain.Enumerators.EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED);
                }
            }
            catch (Exception e)
            {
                // Writes the message of whatever failed, with the id reached so far, which is -1
                // when the head insert failed.
                CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "InsertInventoryHead -> napaka: " + e.Message, (int)Domain.Manager.EnumInventoryStatus.ERROR_HEAD_CREATED);
                // The original exception is kept as InnerException; only the message is copied to
                // the outer exception.
                throw new Exception(e.Message, e);
            }
            
            // Reached only when the head was inserted and its branch finished without an
            // exception.
            return id_inventory_head;
        }


        /// <summary>
        /// Pridobitev ERP šifre storitvenega dobavitelja
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        private string getCustomerCode(int customerId, SqlCommand command)
        {
            // Any exception is logged and swallowed; the caller loses only the supplier part of
            // its log text.
            try
            {
                // Looks the customer up by id; erp_code is the only column read.
                command.CommandText = $@"SELECT erp_code 
                                        FROM customer 
                                        WHERE id = @id_customer ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_customer", customerId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // When the id has no customer row, Read is false and the method falls through
                    // to the empty string.
                    if (reader.Read())
                    {
                        // Returning inside the using block still disposes the reader before the
                        // value reaches the caller.
                        return reader.GetStringFromReader("erp_code");
                    }
                }
            }
            catch (Exception x)
            {
                // The text built by getAllExceptions goes to Serilog only; no inventory log entry
                // is written here.
                string err = CommonFunctions.getAllExceptions(x);
                Serilog.Log.Error("getCustomerCode - napaka: " + err);
            }
            // An empty string stands for both a missing customer and an error.
            return "";
        }

        /// <summary>
        /// Pridobitev zaloge artiklov (eno ali vač skladišč)
        /// </summary>
        /// <param name="command"></param>
        /// <param name="insertInventoryHead"></param>
        /// <returns></returns>
        private List<InventoryPosition> GetActiveStockForWarehouse(SqlCommand command, RequestInsertInventoryHead insertInventoryHead)
        {
            // The ORDER BY on product code, then location, then serial keeps all rows of one
            // product on one location next to each other. InsertInventoryPosition relies on that
            // order to open one inventory_position per product and location.
            command.CommandText = @"SELECT 
                                        stock.id_product
                                        ,stock.amount
                                        , product.code
                                        ,stock.id_product_serial
                                        , stock.id_location
                                        , stock.id id_stock
                                        , product_serial.serial								
                                        ,stock.id_sscc
                                    FROM stock 
                                    LEFT JOIN location ON location.id = id_location 
                                    LEFT JOIN product ON product.id = id_product 
                                    LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial 
                                    LEFT JOIN sscc ON sscc.id = stock.id_sscc AND sscc.id_status = @id_sscc_status_active
                                        WHERE location.id_location_root = @id_location_root AND product.id_status = @id_status AND stock.amount <> @Amount 
                                            AND product.id_bookkeeping_type = @id_bookkeeping_type
                                            " + (insertInventoryHead.Id_category1.HasValue
                    ? " AND product.id_product_category_1 = @id_product_category_1"
                    : "")
                                              + (insertInventoryHead.Id_category2.HasValue
                                                  ? " AND product.id_product_category_2 = @id_product_category_2"
                                                  : "")
                                              + (insertInventoryHead.Id_department.HasValue
                                                  ? " AND product.id_department = @id_department"
                                                  : "")
                                              + (insertInventoryHead.Id_customer_supplier.HasValue
                                                  ? " AND product.id_customer_supplier = @id_customer_supplier"
                                                  : "")
                                              + @"
                                        ORDER BY product.code, stock.id_location, product_serial.serial ASC
                            ";
            // Cleared after the text is built; the parameters below match the fixed and optional
            // conditions in the query.
            command.Parameters.Clear();
            // The request's Id_location acts as the root location: stock on any location whose
            // id_location_root equals it is included.
            command.Parameters.AddWithValue("@id_location_root", insertInventoryHead.Id_location);
            // Only products with the active master status are taken into the count.
            command.Parameters.AddWithValue("@id_status", (int)EnumMasterStatus.STATUS_MASTER_ACTIVE);
            command.Parameters.AddWithValue("@id_bookkeeping_type", (int)Domain.Manager.EnumBookkeepingType.WAREHOUSE_PRODUCT); //2 = brez knjigovodstva, 1 = skladiščnica
            command.Parameters.AddWithValue("@id_sscc_status_active", (int)EnumSSCCStatus.SSCC_STATUS_ACTIVE);

            if (insertInventoryHead.Id_category1.HasValue)
            {
                command.Parameters.AddWithValue("@id_product_category_1", insertInventoryHead.Id_category1);
            }

            if (insertInventoryHead.Id_category2.HasValue)
            {
                command.Parameters.AddWithValue("@id_product_category_2", insertInventoryHead.Id_category2);
            }

            if (insertInventoryHead.Id_department.HasValue)
            {
                command.Parameters.AddWithValue("@id_department", insertInventoryHead.Id_department);
            }

            if (insertInventoryHead.Id_customer_supplier.HasValue)
            {
                command.Parameters.AddWithValue("@id_customer_supplier", insertInventoryHead.Id_customer_supplier);
            }

            // Each optional filter adds its SQL condition and its parameter under the same
            // HasValue test, so the two always match. A parameter without its condition, or the
            // reverse, would fail the query.
            command.Parameters.AddWithValue("@Amount", 0);
            // Stays null when the query returns no row; InsertInventoryPosition accepts null as
            // nothing to insert.
            List<InventoryPosition> InventoryPositionList = null;
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // The amount filter is <> 0, so negative stock rows are read too; a row of -2
                // becomes a detail expecting -2.
                while (reader.Read())
                {
                    if (InventoryPositionList == null) InventoryPositionList = new List<InventoryPosition>();
                    // Only ids, the amount and the SSCC are read; LocationCode, Root_location_id
                    // and Product_type keep their defaults, which the single-warehouse path does
                    // not read.
                    InventoryPositionList.Add(new InventoryPosition
                    {
                        Product_id = reader.GetIntFromReader("id_product"),
                        Expected_amount = reader.GetDecimalFromReader("amount"),
                        Serial_id = reader.GetIntNullableFromReader("id_product_serial"),
                        Location_id = reader.GetIntFromReader("id_location"),
                        Stock_id = reader.GetIntFromReader("id_stock"),
                        Sscc_id = reader.GetIntNullableFromReader("id_sscc")
                    });
                }
            }

            return InventoryPositionList;
        }

        /// <summary>
        /// Pridobitev zaloge artiklov (eno ali vač skladišč)
        /// </summary>
        /// <param name="command"></param>
        /// <param name="insertInventoryHead"></param>
        /// <returns></returns>
        private List<InventoryPosition> GetActiveStockForWarehouseMultipleWarehouses(SqlCommand command, RequestInsertInventoryHead insertInventoryHead, string id_location)
        {
            // Same stock query as the single-warehouse one, plus the location code, product type
            // and root location that the merge in InsertInventoryHead compares. There is no
            // supplier condition, so Id_customer_supplier in the request does not narrow this
            // list.
            command.CommandText = @"SELECT 
	                                    stock.id_product
	                                    ,product.code
	                                    ,stock.amount
	                                    ,stock.id_product_serial
	                                    ,stock.id_location
	                                    ,stock.id id_stock
	                                    ,product_serial.serial
	                                    ,location.code location_code
	                                    ,product.id_product_type
	                                    ,location.id_location_root
	                                    ,stock.id_sscc 
                                    FROM stock 
                                    LEFT JOIN location ON location.id = id_location 
                                    LEFT JOIN product ON product.id = id_product 
                                    LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial 
                                    LEFT JOIN sscc ON sscc.id = stock.id_sscc AND sscc.id_status = @id_sscc_status_active
                                    WHERE location.id_location_root = @id_location_root AND product.id_status = @id_status AND stock.amount <> @Amount 
                                        AND product.id_bookkeeping_type = @id_bookkeeping_type -- and sscc.id IS NOT NULL AND sscc.id_status IN (@id_sscc_status_active, @id_sscc_status_locked, @id_sscc_status_move)
                                        " + (insertInventoryHead.Id_category1.HasValue
                    ? " AND product.id_product_category_1 = @id_product_category_1"
                    : "")
                                              + (insertInventoryHead.Id_category2.HasValue
                                                  ? " AND product.id_product_category_2 = @id_product_category_2"
                                                  : "")
                                              + (insertInventoryHead.Id_department.HasValue
                                                  ? " AND product.id_department = @id_department"
                                                  : "")
                                              + @"
                                    ORDER BY product.code, stock.id_location, product_serial.serial ASC";
            // Cleared, then filled to match the text above: the fixed conditions always, the
            // optional ones under the same HasValue tests.
            command.Parameters.Clear();
            // The root id arrives as text from ParentId.ToString() and is sent as a string
            // parameter, so SQL Server converts it for the comparison.
            command.Parameters.AddWithValue("@id_location_root", id_location);
            command.Parameters.AddWithValue("@id_status", (int)EnumMasterStatus.STATUS_MASTER_ACTIVE);
            command.Parameters.AddWithValue("@id_bookkeeping_type", (int)Domain.Manager.EnumBookkeepingType.WAREHOUSE_PRODUCT); //2 = brez knjigovodstva, 1 = skladiščnica
            command.Parameters.AddWithValue("@id_sscc_status_active", (int)EnumSSCCStatus.SSCC_STATUS_ACTIVE);

            if (insertInventoryHead.Id_category1.HasValue)
            {
                command.Parameters.AddWithValue("@id_product_category_1", insertInventoryHead.Id_category1);
            }

            if (insertInventoryHead.Id_category2.HasValue)
            {
                command.Parameters.AddWithValue("@id_product_category_2", insertInventoryHead.Id_category2);
            }

            if (insertInventoryHead.Id_department.HasValue)
            {
                command.Parameters.AddWithValue("@id_department", insertInventoryHead.Id_department);
            }

            // The zero amount that leaves out empty stock rows; negative amounts still pass.
            command.Parameters.AddWithValue("@Amount", 0);
            List<InventoryPosition> InventoryPositionList = new List<InventoryPosition>();
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (InventoryPositionList == null) InventoryPositionList = new List<InventoryPosition>();
                    // Root_location_id here is the stock location's root, which equals the queried
                    // id; the merge compares it with Location_id to spot stock held on the root
                    // itself.
                    InventoryPositionList.Add(new InventoryPosition
                    {
                        Product_id = reader.GetIntFromReader("id_product"),
                        Expected_amount = reader.GetDecimalFromReader("amount"),
                        Serial_id = reader.GetIntNullableFromReader("id_product_serial"),
                        Location_id = reader.GetIntFromReader("id_location"),
                        Root_location_id = reader.GetIntFromReader("id_location_root"),
                        LocationCode = reader.GetStringFromReader("location_code"),
                        Stock_id = reader.GetIntFromReader("id_stock"),
                        Product_type = reader.GetIntFromReader("id_product_type"),
                        Sscc_id = reader.GetIntNullableFromReader("id_sscc")
                    });
                }
            }

            return InventoryPositionList;
        }

        /// <summary>
        /// Vstavljanje pozicij inventure
        /// </summary>
        /// <param name="command"></param>
        /// <param name="insertInventoryHead"></param>
        /// <param name="id_inventory_head"></param>
        /// <param name="inventoryPositionList"></param>
        /// <returns></returns>
        private bool InsertInventoryPosition(SqlCommand command, RequestInsertInventoryHead insertInventoryHead,
            int id_inventory_head, List<InventoryPosition> inventoryPositionList, long idt)
        {
            // Null or empty list means nothing to insert and counts as success, as for a partial
            // inventory with no stock.
            if (inventoryPositionList == null || inventoryPositionList.Count == 0) return true;

            // The -1 starting values match no real id, so the first row always opens a position.
            int lastInsertedInventoryPositionProductID = -1;
            // Together with the product id, the location of the open position decides when the
            // next row needs a new position.
            int lastInsertedInventoryPositionLocationID = -1;
            // Reset per row; true only when the product or the location differs from the previous
            // row.
            bool insertedNewPosition = false;
            // Holds the id of the position that the following details belong to; the first row
            // always opens a position, so no detail is written with -1.
            int last_id_inventory_position = -1;

            // One try around all rows; the first failing statement stops the loop.
            try
            {
                // Rows are handled in list order. Example: P1/L1, P1/L1, P1/L2, P2/L2 give three
                // positions with two, one and one details, while P1/L1, P2/L1, P1/L1 give three
                // positions, since only adjacent rows are grouped.
                for (int i = 0; i < inventoryPositionList.Count; i++)
                {
                    insertedNewPosition = false;

                    //Zadnji vnesen artikel oz. njegova lokacija je različna od trenutne artikla oz. njegove lokacije
                    if (inventoryPositionList[i].Product_id != lastInsertedInventoryPositionProductID || inventoryPositionList[i].Location_id != lastInsertedInventoryPositionLocationID)
                    {
                        // The pair is remembered so that later rows with the same product and
                        // location join this position.
                        lastInsertedInventoryPositionProductID = inventoryPositionList[i].Product_id;
                        lastInsertedInventoryPositionLocationID = inventoryPositionList[i].Location_id;

                        insertedNewPosition = true;
                    }

                    //če se je pojavil nov artikel dodaj na glavo
                    if (insertedNewPosition)
                    {
                        // A position carries only head, product, status and transaction; amounts,
                        // serial, location, stock and SSCC go on its detail rows.
                        command.CommandText = @"INSERT INTO inventory_position (id_inventory_head, id_product, id_status, idt) VALUES (@id_inventory_head, @id_product, @id_status, @idt); SELECT SCOPE_IDENTITY();";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
                        command.Parameters.AddWithValue("@id_product", inventoryPositionList[i].Product_id);
                        command.Parameters.AddWithValue("@id_status", EnumDocumentStatus.POSITION_ACTIVE);
                        // The same transaction id is stamped on the head, every position and every
                        // detail created in one InsertInventoryHead call.
                        command.Parameters.AddWithValue("@idt", idt);
                        // SCOPE_IDENTITY returns the id from this batch, not from inserts made
                        // elsewhere. It comes back as decimal, so it is converted to int.
                        last_id_inventory_position = Convert.ToInt32(command.ExecuteScalar());
                    }

                    // dodaj v novo pozicija
                    command.CommandText =
                        @"INSERT INTO inventory_position_detail (id_inventory_position, expected_amount, id_product_serial, id_location, id_stock, idt, history_note, warehouse_count, id_sscc) 
                                        VALUES (@id_inventory_position, @expected_amount, @id_product_serial, @id_location, @id_stock, @idt, @history_note, @warehouse_count, @id_sscc)";
                    // Cleared because the position insert above left its own parameters on the
                    // command.
                    command.Parameters.Clear();
                    // Every detail is written under the position opened most recently. This is why
                    // the sort order of the input list matters.
                    command.Parameters.AddWithValue("@id_inventory_position", last_id_inventory_position);
                    // The expected amount is the stock amount, or the merged sum on the
                    // multiple-warehouse path.
                    command.Parameters.AddWithValue("@expected_amount", inventoryPositionList[i].Expected_amount);
                    // AddWithValue with a plain null would leave the parameter without a value, so
                    // missing ids are passed as DBNull.
                    command.Parameters.AddWithValue("@id_product_serial",
                        inventoryPositionList[i].Serial_id is null
                            ? DBNull.Value
                            : inventoryPositionList[i].Serial_id);
                    // Location_id is the row's own stock location, or the kept row's location
                    // after a merge.
                    command.Parameters.AddWithValue("@id_location", inventoryPositionList[i].Location_id);
                    command.Parameters.AddWithValue("@id_stock",
                        inventoryPositionList[i].Stock_id is null
                            ? DBNull.Value
                            : inventoryPositionList[i].Stock_id);
                    command.Parameters.AddWithValue("@idt", idt);
                    // History_note and Warehouse_count are set only by the multiple-warehouse
                    // merge. For a single warehouse, History_note stays null and Warehouse_count
                    // keeps its default.
                    command.Parameters.AddWithValue("@history_note", inventoryPositionList[i].History_note ?? (object) DBNull.Value);
                    // Written as it stands; after a merge it is the number of stock rows folded
                    // into this detail.
                    command.Parameters.AddWithValue("@warehouse_count", inventoryPositionList[i].Warehouse_count);
                    command.Parameters.AddWithValue("@id_sscc", inventoryPositionList[i].Sscc_id is null ? DBNull.Value : inventoryPositionList[i].Sscc_id);

                    // Affected rows are not checked; only an exception stops the loop.
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // Errors are written to the inventory log with ERROR_NEW_POSITION and
                // rethrown, so the caller does not report success. Positions inserted before the
                // failing row remain.
                CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "InsertInventoryPosition -> napaka: " + e.Message, (int)Domain.Manager.EnumInventoryStatus.ERROR_NEW_POSITION);
                // throw; keeps the original stack trace; InsertInventoryHead's catch then logs it
                // again and wraps it.
                throw;

            }

            // Returned only after every row has its detail row.
            return true;
        }

        /// <summary>
        /// Nova inventura
        /// </summary>
        /// <param name="transactionId"></param>
        /// <param name="wms_head_number"></param>
        /// <param name="insertInventoryHead"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        private int NewInventoryHead(long transactionId, string wms_head_number, RequestInsertInventoryHead insertInventoryHead, SqlCommand command)
        {
            // -1 is the failure value that InsertInventoryHead checks for; exceptions here are
            // logged and not rethrown.
            int id_inventory_head = -1;
            // The try also covers the success log, so if that log call throws after the insert,
            // the real id is still returned and the head counts as created.
            try
            {
                // insert_idt and idt both get the same transaction id. insert_idt is what the list
                // queries join to show who opened the count and when.
                command.CommandText = @"INSERT INTO inventory_head (wms_head_number, id_inventory_phase, id_document_erp_setting,  id_location, id_customer_department, id_status, is_full_inventory, data_from_actual_state, id_customer_supplier, insert_idt, idt) VALUES (@wms_head_number, @id_inventory_phase, @id_document_erp_setting, @id_location, @id_customer_department, @id_status, @is_full_inventory, @data_from_actual_state, @id_customer_supplier, @idt, @idt); SELECT SCOPE_IDENTITY(); ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@wms_head_number", wms_head_number);
                // Every new count starts in the first cycle, regardless of the request.
                command.Parameters.AddWithValue("@id_inventory_phase", (int)EnumInventoryStatus.INVENTORY_CYCLE_ONE); // üvodna faza inventure, prva inventura
                // The ERP document setting stored here is the one GetInventoryQuickScanBasicInfo
                // reads back as Document_erp_setting_id.
                command.Parameters.AddWithValue("@id_document_erp_setting", insertInventoryHead.Id_document_erp_setting);
                // Stored as the head's warehouse; for a single-warehouse full inventory the same
                // value is the root used for the stock query.
                command.Parameters.AddWithValue("@id_location", insertInventoryHead.Id_location);
                // The request's department goes into id_customer_department, or NULL when none is
                // given.
                command.Parameters.AddWithValue("@id_customer_department", insertInventoryHead.Id_department.HasValue ? insertInventoryHead.Id_department.Value: DBNull.Value);
                command.Parameters.AddWithValue("@id_status", EnumDocumentStatus.HEAD_ACTIVE);
                // The bool is stored as 1 or 0.
                command.Parameters.AddWithValue("@is_full_inventory", insertInventoryHead.Is_full_inventory ? 1 : 0);
                // One parameter feeds both insert_idt and idt in the statement.
                command.Parameters.AddWithValue("@idt", transactionId);
                // New heads always start with data_from_actual_state = 1; UpdateInventoryHead can
                // change it later.
                command.Parameters.AddWithValue("@data_from_actual_state", 1);
                // A missing supplier is stored as NULL; GetInventoryHead later joins customer on
                // this column for the supplier's code and name.
                command.Parameters.AddWithValue("@id_customer_supplier", insertInventoryHead.Id_customer_supplier.HasValue ? insertInventoryHead.Id_customer_supplier.Value: DBNull.Value);
                // If ExecuteScalar throws, id_inventory_head is still -1 when the catch logs it.
                id_inventory_head = Convert.ToInt32(command.ExecuteScalar());

                CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, $"NewInventoryHead -> ID inventory head: {id_inventory_head}, uspešno dodano", (int)Domain.Manager.EnumInventoryStatus.INVENTORY_HEAD_CREATED_SUCCESSFULLY);

            }
            catch (Exception e)
            {
                CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)Domain.Manager.EnumInventoryStatus.EVENT_TYPE_CREATE, insertInventoryHead.Id_worker, "NewInventoryHead -> napaka: " + e.Message, (int)Domain.Manager.EnumInventoryStatus.ERROR_HEAD_CREATION_UNSUCCESSFUL);
            }

            return id_inventory_head;
        }

        /// <summary>
        /// Pridobitev seznama inventur v skladu s statusom inventure
        /// </summary>
        /// <param name="command"></param>
        /// <param name="id_status"></param>
        /// <param name="wms_head_number"></param>
        /// <returns></returns>
        internal List<InventoryHead> GetInventoryHeadListForWarehouseOrderByStatus(SqlCommand command, string id_status, string wms_head_number)
        {
            // Returns null, not an empty list, when no head matches.
            List<InventoryHead> inventoryHeadList = null;
            List<string> conditions = new List<string>();
            string whereClause = "";

            // No try in this method: query errors reach the caller unwrapped and unlogged.
            command.Parameters.Clear();
            // Status is always a filter here; a null id_status matches no rows. Results are capped
            // at the 100 newest heads.
            conditions.Add(" (inventory_head.id_status = @id_status) ");
            // id_status is sent as text and compared with the status column.
            command.Parameters.AddWithValue("@id_status", id_status);

            // The WMS number filter is optional and matches anywhere in the number.
            if (!String.IsNullOrEmpty(wms_head_number))
            {
                conditions.Add($" (inventory_head.wms_head_number LIKE @wms_head_number) ");
                command.Parameters.AddWithValue("@wms_head_number", $"%{wms_head_number}%");
            }

            // Always true here, since the status condition is added first.
            if (conditions != null && conditions.Count > 0)
            {
                whereClause = " WHERE " + String.Join(" AND ", conditions);
            }

            // No location filter is used: heads of every warehouse with that status are listed,
            // newest id first.
            command.CommandText = $@"SELECT TOP 100 inventory_head.id, inventory_head.wms_head_number, inventory_head.erp_head_number, inventory_head.id_status, inventory_head.id_inventory_phase, inventory_head.is_full_inventory, 
                                    openWorker.id openWorker_id, openWorker.full_name openWorker_full_name, openWorkerSys.event_time openWorkerSys_event_time, 
                                    closeWorker.id closeWorker_id, closeWorker.full_name closeWorker_full_name, closeWorkerSys.event_time closeWorkerSys_event_time, 
                                    inventory_balance_link.id_document_head_issue, document_head_issue.wms_head_number wms_head_number_issue, 
                                    inventory_balance_link.id_document_head_receive, document_head_receive.wms_head_number wms_head_number_receive, 
                                    location.id location_id, location.name location_name
                                    FROM inventory_head 
                                    left join sys_transaction openWorkerSys ON openWorkerSys.id = inventory_head.insert_idt 
                                    left join worker openWorker ON openWorker.id = openWorkerSys.id_worker 
                                    left join sys_transaction closeWorkerSys ON closeWorkerSys.id = inventory_head.close_idt 
                                    left join worker closeWorker ON closeWorker.id = closeWorkerSys.id_worker 
                                    left join inventory_balance_link ON inventory_balance_link.id_inventory_head = inventory_head.id 
                                    left join document_head document_head_issue ON document_head_issue.id = inventory_balance_link.id_document_head_issue 
                                    left join document_head document_head_receive ON document_head_receive.id = inventory_balance_link.id_document_head_receive 
                                    left join location ON location.id = inventory_head.id_location  
                                    {whereClause}
                                    ORDER BY inventory_head.id DESC";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (inventoryHeadList == null) inventoryHeadList = new List<InventoryHead>();
                    // Only list fields are filled; positions, ERP setting and supplier stay unset.
                    inventoryHeadList.Add(new InventoryHead
                    {
                        Id = reader.GetIntFromReader("id"),
                        Wms_head_number = reader.GetStringFromReader("wms_head_number"),
                        Erp_head_number = reader.GetStringFromReader("erp_head_number"),
                        Id_status = reader.GetIntFromReader("id_status"),
                        Inventory_phase = reader.GetIntFromReader("id_inventory_phase"),
                        Id_document_head_issue = reader.GetIntNullableFromReader("id_document_head_issue"),
                        Wms_head_number_issue = reader.GetStringFromReader("wms_head_number_issue"),
                        Id_document_head_receive = reader.GetIntNullableFromReader("id_document_head_receive"),
                        Wms_head_number_receive = reader.GetStringFromReader("wms_head_number_receive"),
                        OpenWorker = reader.IsNull("openWorker_id") ? null : new Worker()
                        {
                            worker_id = reader.GetIntFromReader("openWorker_id"),
                            full_name = reader.GetStringFromReader("openWorker_full_name")
                        },
                        OpenWorkerDateTime = reader.GetDateTimeNullableFromReader("openWorkerSys_event_time"),
                        CloseWorker = reader.IsNull("closeWorker_id") ? null : new Worker()
                        {
                            worker_id = reader.GetIntFromReader("closeWorker_id"),
                            full_name = reader.GetStringFromReader("closeWorker_full_name")
                        },
                        Warehouse = new Location
                        {
                            location_id = reader.GetIntFromReader("location_id"),
                            name = reader.GetStringFromReader("location_name")
                        },
                        CloseWorkerDateTime =
                            reader.GetDateTimeNullableFromReader("closeWorkerSys_event_time"),
                        Is_full_inventory = reader.GetBooleanFromReader("is_full_inventory"),
                    });
                }
            }

            return inventoryHeadList;
        }

        /// <summary>
        /// Pridobitev seznama povezanih izdajnic in prevzemnic v povezavi z eno inventura (lahko jih je več)
        /// </summary>
        /// <param name="command"></param>
        /// <param name="inventory_head_id"></param>
        /// <returns></returns>
        internal List<DocumentHead> GetLinkedDocuments(SqlCommand command, string inventory_head_id)
        {
            // The WHERE on inventory_document_link turns its LEFT JOIN into an inner join, so only
            // linked documents are returned. NOLOCK reads may include uncommitted data. The result
            // is null when there are no documents.
            List<DocumentHead> documentHeadList = null;
            // Returns full document heads for the issue and receive documents linked to this
            // count. delivery_carrier_error is 1 when the error log has a row for the document.
            // close_dt is the time of the document's idt transaction; SQL Server sorts NULL
            // lowest, so documents without it come last.
            command.CommandText = @"SELECT document_head.id document_head_id, document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number erp_head_number, 
                                                document_head.id_document_erp_setting id_document_erp_setting, document_head.id_delivery_method document_head_id_delivery_method,  
                                                delivery_method.name delivery_method_name, document_head.id_customer document_head_id_customer,  
                                                document_head.id_status document_head_id_status, document_head.courier_package_number,  document_head.number_of_packages,
                                                document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, document_head.id_status document_head_id_status,  
                                                receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number,  
                                                payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, payer.email customer_payer_email, payer.tax_number customer_payer_tax_number,  
                                                department.name department_name, department.id department_id, department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number, 
                                                locFrom.name document_head_lFrom_name, locTo.name document_head_lTo_name, locFrom.code document_head_lFrom_code, locTo.code document_head_lTo_code, document_head.id_location_from document_head_lFrom_id, document_head.id_location_to document_head_lTo_id,  
                                                document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type,
                                                create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt,
                                                close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt,
                                                document_type.id document_type_id, document_head.marked_exported, stMarkedExported.event_time AS marked_exported_dt,
                                                CASE WHEN delivery_carrier_errors_log.id_document_head IS NULL THEN 0 ELSE 1 END AS delivery_carrier_error
                                    FROM document_head WITH (NOLOCK)  
                                    LEFT JOIN document_erp_setting document_head_erp_settings WITH (NOLOCK) ON document_head.id_document_erp_setting = document_head_erp_settings.id  
                                    LEFT JOIN document_type WITH (NOLOCK) ON document_head_erp_settings.id_document_type = document_type.id
                                    LEFT JOIN location locFrom WITH (NOLOCK) ON document_head.id_location_from = locFrom.id  
                                    LEFT JOIN location locTo WITH (NOLOCK) ON document_head.id_location_to = locTo.id  
                                    LEFT JOIN customer receiver WITH (NOLOCK) ON receiver.id = document_head.id_customer  
                                    LEFT JOIN customer payer WITH (NOLOCK) ON payer.id = receiver.id_customer_payer  
                                    LEFT JOIN customer department WITH (NOLOCK) ON document_head.id_customer_department = department.id  
                                    LEFT JOIN document_erp_setting WITH (NOLOCK) ON document_erp_setting.id = document_head.id_document_erp_setting  
                                    LEFT JOIN delivery_method WITH (NOLOCK)  ON delivery_method.id = document_head.id_delivery_method 
                                    LEFT JOIN sys_transaction stIdt WITH (NOLOCK) ON document_head.idt = stIdt.id 
                                    LEFT JOIN sys_transaction stInsert WITH (NOLOCK) ON document_head.insert_idt = stInsert.id 
                                    LEFT JOIN sys_transaction stMarkedExported WITH (NOLOCK) ON document_head.marked_exported_idt = stMarkedExported.id 
                                    LEFT JOIN worker create_worker WITH (NOLOCK) ON create_worker.id = stInsert.id_worker 
                                    LEFT JOIN worker close_worker WITH (NOLOCK) ON close_worker.id = stIdt.id_worker 
                                    LEFT JOIN delivery_carrier_errors_log ON delivery_carrier_errors_log.id_document_head = document_head.id 
                                    LEFT JOIN inventory_document_link WITH (NOLOCK) ON inventory_document_link.id_document_head = document_head.id
                                    WHERE inventory_document_link.id_inventory_head = @id_inventory_head
                                    ORDER BY close_dt DESC";
            command.Parameters.Clear();
            // The head id arrives as text and is sent as a string parameter.
            command.Parameters.AddWithValue("@id_inventory_head", inventory_head_id);

            // No try: query errors reach the caller.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (documentHeadList == null) documentHeadList = new List<DocumentHead>();
                    DocumentHead documentHead = GetDocumentHeadFromReader(reader);

                    documentHeadList.Add(documentHead);
                }
            }

            return documentHeadList;
        }

        /// <summary>
        /// Pridobitev data document head iz baze
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public DocumentHead GetDocumentHeadFromReader(SqlDataReader reader)
        {
            // A row without document_head_id gives null. The reader must use the column aliases of
            // the query above.
            if (!reader.IsNull("document_head_id"))
            {
                // Nested objects are built only when their key column is present. The payer comes
                // from the receiver customer's payer link, not from the document, and the from and
                // to locations are keyed on their names and get no id. documentPositionList starts
                // empty; positions are not read here.
                DocumentHead documentHead = new DocumentHead()
                {
                    document_head_id = reader.GetIntFromReader("document_head_id"),
                    wms_head_number = reader.GetStringFromReader("document_head_wms_head_number"),
                    erp_head_number = reader.GetStringFromReader("erp_head_number"),
                    document_erp_setting_id = reader.GetIntFromReader("id_document_erp_setting"),
                    document_type_id = reader.GetIntFromReader("document_type_id"),
                    customer_payer = reader.IsNull("customer_payer_id") ? null : new Customer()
                    {
                        customer_id = reader.GetIntFromReader("customer_payer_id"),
                        erp_code = reader.GetStringFromReader("customer_payer_erp_code"),
                        name = reader.GetStringFromReader("customer_payer_name"),
                        address = reader.GetStringFromReader("customer_payer_address"),
                        city = reader.GetStringFromReader("customer_payer_city"),
                        country = reader.GetStringFromReader("customer_payer_country"),
                        email = reader.GetStringFromReader("customer_payer_email"),
                        tax_number = reader.GetStringFromReader("customer_payer_tax_number"),
                    },
                    customer_receiver = reader.IsNull("document_head_id_customer") ? null : new Customer()
                    {
                        customer_id = reader.GetIntFromReader("document_head_id_customer"),
                        erp_code = reader.GetStringFromReader("customer_receiver_erp_code"),
                        name = reader.GetStringFromReader("customer_receiver_name"),
                        address = reader.GetStringFromReader("customer_receiver_address"),
                        city = reader.GetStringFromReader("customer_receiver_city"),
                        country = reader.GetStringFromReader("customer_receiver_country"),
                        email = reader.GetStringFromReader("customer_receiver_email"),
                        tax_number = reader.GetStringFromReader("customer_receiver_tax_number"),
                    },
                    customer_department = reader.IsNull("department_id") ? null : new Customer()
                    {
                        customer_id = reader.GetIntFromReader("department_id"),
                        erp_code = reader.GetStringFromReader("department_erp_code"),
                        name = reader.GetStringFromReader("department_name"),
                        address = reader.GetStringFromReader("customer_department_address"),
                        city = reader.GetStringFromReader("customer_department_city"),
                        country = reader.GetStringFromReader("customer_department_country"),
                        email = reader.GetStringFromReader("customer_department_email"),
                        tax_number = reader.GetStringFromReader("customer_department_tax_number"),
                    },
                    location_from = reader.IsNull("document_head_lFrom_name") ? null : new Location()
                    {
                        code = reader.GetStringFromReader("document_head_lFrom_code"),
                        name = reader.GetStringFromReader("document_head_lFrom_name"),
                    },
                    location_to = reader.IsNull("document_head_lTo_name") ? null : new Location()
                    {
                        code = reader.GetStringFromReader("document_head_lTo_code"),
                        name = reader.GetStringFromReader("document_head_lTo_name"),
                    },
                    Status = reader.GetIntFromReader("document_head_id_status"),
                    insertWorkerName = reader.GetStringFromReader("insert_worker_name"),
                    insertDt = reader.GetDateTimeFromReader("insert_dt"),
                    closeWorkerName = reader.GetStringFromReader("close_worker_name"),
                    closeDt = reader.GetDateTimeFromReader("close_dt"),
                    delivery_method_id = reader.GetIntFromReader("document_head_id_delivery_method"),
                    number_of_packages = reader.GetIntNullableFromReader("number_of_packages"),
                    courier_package_number = reader.GetStringFromReader("courier_package_number"),
                    marked_exported = reader.GetBooleanFromReader("marked_exported"),
                    marked_exported_date = reader.GetDateTimeNullableFromReader("marked_exported_dt"),
                    documentPositionList = new System.ComponentModel.BindingList<DocumentPosition>(),
                    delivery_method = reader.GetStringFromReader("delivery_method_name"),
                    delivery_carrier_error = reader.GetBooleanFromReader("delivery_carrier_error"),
                };

                return documentHead;
            }
            else return null;
        }

        /// <summary>
        /// Odstranitev povezanih dokumentov z inventurnim dokumentom
        /// </summary>
        /// <param name="command"></param>
        /// <param name="link"></param>
        /// <returns></returns>
        internal bool RemoveLinkedDocument(SqlCommand command, RequestLinkDocumentsToInventoryDocument link)
        {
            // Errors are not logged; they are rethrown wrapped, with the original as
            // InnerException.
            try
            {
                // One DELETE per document in the request, all against link.InventoryHead.Id; a
                // null list or a null head throws and is wrapped.
                foreach (DocumentHead docHead in link.DocumentHeadList)
                {
                    // Deleting a link that does not exist changes nothing and is not reported.
                    command.CommandText = $@"DELETE FROM inventory_document_link WHERE id_document_head = @id_document_head AND id_inventory_head = @id_inventory_head";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", docHead.document_head_id);
                    command.Parameters.AddWithValue("@id_inventory_head", link.InventoryHead.Id);
                    // The DELETE returns no result set, so the value of ExecuteScalar is ignored.
                    command.ExecuteScalar();
                }
                // true is returned once every document has been processed; false is never
                // returned.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Povezava izdajnic in prevzemnic z inventurnim dokumentom
        /// </summary>
        /// <param name="command"></param>
        /// <param name="link"></param>
        /// <returns></returns>
        internal bool LinkDocumentsToInventoryDocument(SqlCommand command, RequestLinkDocumentsToInventoryDocument link)
        {
            // Each document runs its own MERGE; an error on one stops the loop, and links made for
            // earlier documents are not undone here.
            try
            {
                foreach (DocumentHead docHead in link.DocumentHeadList)
                {
                    // MERGE inserts a link only when that document/head pair is missing, so
                    // sending an already linked document again adds no duplicate.
                    command.CommandText = $@"MERGE inventory_document_link AS target 
                                        USING (VALUES (@id_document_head, @id_inventory_head)) 
                                          AS source (id_document_head, id_inventory_head) 
                                        ON target.id_document_head = source.id_document_head AND target.id_inventory_head = source.id_inventory_head 
                                        WHEN NOT MATCHED THEN 
                                          INSERT (id_document_head, id_inventory_head) 
                                          VALUES (source.id_document_head, source.id_inventory_head); ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", docHead.document_head_id);
                    command.Parameters.AddWithValue("@id_inventory_head", link.InventoryHead.Id);

                    // MERGE returns no result set here, so the ExecuteScalar value is not used;
                    // SQL Server requires the closing semicolon on a MERGE statement.
                    command.ExecuteScalar();
                }
                // As with removal, success is true, and failures come out only as a wrapped
                // exception.
                return true;
            } catch (Exception ex) {
                throw new Exception(ex.Message, ex);
            }
        }

        #region Inventory start screen

        /// <summary>
        /// Pridobitev seznama inventur v skladu z id lokacije (skladišče)
        /// </summary>
        /// <param name="command"></param>
        /// <param name="id_location"></param>
        /// <returns></returns>
        internal List<InventoryHead> GetInventoryHeadListForWarehouse(SqlCommand command, string id_location, string search_text)
        {
            // Null, not an empty list, when no head matches.
            List<InventoryHead> inventoryHeadList = null;
            List<string> conditions = new List<string>();
            string whereClause = "";

            // Parameters are added while conditions are chosen, so the command is cleared before
            // either.
            command.Parameters.Clear();
            // Both filters are optional; with neither given, the newest 100 heads of all
            // warehouses are returned.
            if (!String.IsNullOrEmpty(id_location))
            {
                // id_location is compared with the head's own location, not mapped to a root as
                // GetInventoryHeadList does.
                conditions.Add(" (inventory_head.id_location = @id_location) ");
                command.Parameters.AddWithValue("@id_location", id_location);
            }

            if (!String.IsNullOrEmpty(search_text))
            {
                // @search_text appears twice in the SQL but is added once; the same value is
                // matched against both the WMS and the ERP number.
                conditions.Add(" (inventory_head.wms_head_number LIKE @search_text OR inventory_head.erp_head_number LIKE @search_text) ");
                command.Parameters.AddWithValue("@search_text", $"%{search_text}%");
            }

            if (conditions != null && conditions.Count > 0)
            {
                whereClause = " WHERE " + String.Join(" AND ", conditions);
            }

            // Only the query sits inside the try; its errors are rethrown wrapped with no log
            // entry.
            try
            {
                // Lists at most the 100 newest heads by id, with the supplier id but not its name.
                command.CommandText = $@"SELECT TOP 100 inventory_head.id, inventory_head.wms_head_number, inventory_head.erp_head_number, inventory_head.id_status, 
                                        inventory_head.id_inventory_phase, inventory_head.is_full_inventory, inventory_head.id_customer_supplier,
                                        openWorker.id openWorker_id, openWorker.full_name openWorker_full_name, openWorkerSys.event_time openWorkerSys_event_time, 
                                        closeWorker.id closeWorker_id, closeWorker.full_name closeWorker_full_name, closeWorkerSys.event_time closeWorkerSys_event_time, 
                                        inventory_balance_link.id_document_head_issue, document_head_issue.wms_head_number wms_head_number_issue, 
                                        inventory_balance_link.id_document_head_receive, document_head_receive.wms_head_number wms_head_number_receive, 
                                        location.id location_id, location.name location_name
                                        FROM inventory_head 
                                        left join sys_transaction openWorkerSys ON openWorkerSys.id = inventory_head.insert_idt 
                                        left join worker openWorker ON openWorker.id = openWorkerSys.id_worker 
                                        left join sys_transaction closeWorkerSys ON closeWorkerSys.id = inventory_head.close_idt 
                                        left join worker closeWorker ON closeWorker.id = closeWorkerSys.id_worker 
                                        left join inventory_balance_link ON inventory_balance_link.id_inventory_head = inventory_head.id 
                                        left join document_head document_head_issue ON document_head_issue.id = inventory_balance_link.id_document_head_issue 
                                        left join document_head document_head_receive ON document_head_receive.id = inventory_balance_link.id_document_head_receive 
                                        left join location ON location.id = inventory_head.id_location 
                                        {whereClause} 
                                        ORDER BY inventory_head.id DESC";
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (inventoryHeadList == null) inventoryHeadList = new List<InventoryHead>();
                        inventoryHeadList.Add(new InventoryHead
                        {
                            Id = reader.GetIntFromReader("id"),
                            Wms_head_number = reader.GetStringFromReader("wms_head_number"),
                            Erp_head_number = reader.GetStringFromReader("erp_head_number"),
                            Id_status = reader.GetIntFromReader("id_status"),
                            Inventory_phase = reader.GetIntFromReader("id_inventory_phase"),
                            Id_document_head_issue = reader.GetIntNullableFromReader("id_document_head_issue"),
                            Wms_head_number_issue = reader.GetStringFromReader("wms_head_number_issue"),
                            Id_document_head_receive = reader.GetIntNullableFromReader("id_document_head_receive"),
                            Wms_head_number_receive = reader.GetStringFromReader("wms_head_number_receive"),
                            OpenWorker = reader.IsNull("openWorker_id") ? null : new Worker()
                            {
                                worker_id = reader.GetIntFromReader("openWorker_id"),
                                full_name = reader.GetStringFromReader("openWorker_full_name")
                            },
                            OpenWorkerDateTime = reader.GetDateTimeNullableFromReader("openWorkerSys_event_time"),
                            CloseWorker = reader.IsNull("closeWorker_id") ? null : new Worker()
                            {
                                worker_id = reader.GetIntFromReader("closeWorker_id"),
                                full_name = reader.GetStringFromReader("closeWorker_full_name")
                            },
                            Warehouse = new Location()
                            {
                                location_id = reader.GetIntFromReader("location_id"),
                                name = reader.GetStringFromReader("location_name")
                            },
                            CloseWorkerDateTime = reader.GetDateTimeNullableFromReader("closeWorkerSys_event_time"),
                            Is_full_inventory = reader.GetBooleanFromReader("is_full_inventory"),
                            Id_customer_supplier = reader.GetIntNullableFromReader("id_customer_supplier"),
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            return inventoryHeadList;
        }

        /// <summary>
        /// Pridobitev seznama inventur v skladu id-ja lokacije (skladišče), ID, action 1 = odprti dokumenti ki še niso povezani, 2 = dokumenti ki so povezani
        /// </summary>
        /// <param name="command"></param>
        /// <param name="id_inventory_head"></param>
        /// <returns></returns>
        internal List<SearchInventoryHead> GetInventoryHeadList(SqlCommand command, string id_inventory_head, string rowCount, string searchText, int action, string idLocation)
        {
            // Null, not an empty list, when nothing matches. The result type is
            // SearchInventoryHead, the same type MergeMultipleInventoryHeads receives in its
            // request list.
            List<SearchInventoryHead> inventoryHeadList = null;
            List<string> conditions = new List<string>();
            string whereClause = "";

            command.Parameters.Clear();

            // The text search applies for every action value.
            if (!String.IsNullOrEmpty(searchText))
            {
                conditions.Add(" (inventory_head.wms_head_number LIKE @search_text OR inventory_head.erp_head_number LIKE @search_text) ");
                command.Parameters.AddWithValue("@search_text", $"%{searchText}%");
            }

            // action 1 lists candidates for linking: not the head itself, not a head that is
            // already main of a link, and not a head already linked to another. An idLocation is
            // first mapped to its root location. action 2 lists heads linked to the given main
            // count. Any other action value applies only the text search.
            if (action == 1)
            {
                // Without an id, the candidate list keeps heads that are main of a link and only
                // drops heads already linked under another.
                if (!String.IsNullOrEmpty(id_inventory_head))
                {
                    // NOT IN drops every head that appears as main in inventory_head_link, so a
                    // main count is not offered for linking under another.
                    conditions.Add(" (inventory_head.id != @id_inventory_head AND inventory_head.id NOT IN (SELECT id_inventory_head FROM inventory_head_link)) ");
                    command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
                }

                if (!String.IsNullOrEmpty(idLocation))
                {
                    // The given location is mapped to its root. Example: a bin whose root is
                    // warehouse 5 lists heads of warehouse 5; an unknown location id gives no
                    // heads.
                    conditions.Add("(inventory_head.id_location IN (SELECT id_location_root FROM location WHERE id = @id_location)) ");
                    command.Parameters.AddWithValue("@id_location", idLocation);
                }

                // Relies on the LEFT JOIN to inventory_head_link in the query below: a head
                // already sitting on the linked side of any link is dropped.
                conditions.Add(" inventory_head_link.id_inventory_head_link IS NULL ");
            }
            else if (action == 2)
            {
                if (!String.IsNullOrEmpty(id_inventory_head))
                {
                    // Lists heads whose link row names the given head as main, that is the ones
                    // merged into it. Without an id, action 2 adds no link condition.
                    conditions.Add(" (inventory_head_link.id_inventory_head = @id_inventory_head) ");
                    command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
                }
            }

            if (conditions != null && conditions.Count > 0)
            {
                whereClause = " WHERE " + String.Join(" AND ", conditions);
            }

            // int.Parse runs inside the try, so a non-numeric or null rowCount ends in the wrapped
            // exception below.
            try
            {

                // rowCount must be a number or int.Parse throws. Values above 0 add TOP; 0 or less
                // returns all rows.
                command.CommandText = $@"SELECT {(int.Parse(rowCount) > 0 ? $"TOP {rowCount} " : "")}inventory_head.id, inventory_head.wms_head_number, inventory_head.erp_head_number, inventory_head.id_status, 
                                        inventory_head.id_inventory_phase, inventory_head.is_full_inventory, 
                                        openWorker.id openWorker_id, openWorker.full_name openWorker_full_name, openWorkerSys.event_time openWorkerSys_event_time, 
                                        closeWorker.id closeWorker_id, closeWorker.full_name closeWorker_full_name, closeWorkerSys.event_time closeWorkerSys_event_time, 
                                        inventory_balance_link.id_document_head_issue, document_head_issue.wms_head_number wms_head_number_issue, 
                                        inventory_balance_link.id_document_head_receive, document_head_receive.wms_head_number wms_head_number_receive, 
                                        location.id location_id, location.name location_name
                                        FROM inventory_head 
                                        LEFT JOIN sys_transaction openWorkerSys WITH(NOLOCK) ON openWorkerSys.id = inventory_head.insert_idt 
                                        LEFT JOIN worker openWorker WITH(NOLOCK) ON openWorker.id = openWorkerSys.id_worker 
                                        LEFT JOIN sys_transaction closeWorkerSys WITH(NOLOCK) ON closeWorkerSys.id = inventory_head.close_idt 
                                        LEFT JOIN worker closeWorker WITH(NOLOCK) ON closeWorker.id = closeWorkerSys.id_worker 
                                        LEFT JOIN inventory_balance_link WITH(NOLOCK) ON inventory_balance_link.id_inventory_head = inventory_head.id 
                                        LEFT JOIN document_head document_head_issue ON document_head_issue.id = inventory_balance_link.id_document_head_issue 
                                        LEFT JOIN document_head document_head_receive ON document_head_receive.id = inventory_balance_link.id_document_head_receive 
                                        LEFT JOIN location ON location.id = inventory_head.id_location 
                                        LEFT JOIN inventory_head_link WITH(NOLOCK) ON inventory_head_link.id_inventory_head_link = inventory_head.id
                                        {whereClause} 
                                        ORDER BY inventory_head.id DESC";

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (inventoryHeadList == null) inventoryHeadList = new List<SearchInventoryHead>();
                        // Fields match the other list methods; the supplier is not read here.
                        inventoryHeadList.Add(new SearchInventoryHead
                        {
                            Id = reader.GetIntFromReader("id"),
                            Wms_head_number = reader.GetStringFromReader("wms_head_number"),
                            Erp_head_number = reader.GetStringFromReader("erp_head_number"),
                            Id_status = reader.GetIntFromReader("id_status"),
                            Inventory_phase = reader.GetIntFromReader("id_inventory_phase"),
                            Id_document_head_issue = reader.GetIntNullableFromReader("id_document_head_issue"),
                            Wms_head_number_issue = reader.GetStringFromReader("wms_head_number_issue"),
                            Id_document_head_receive = reader.GetIntNullableFromReader("id_document_head_receive"),
                            Wms_head_number_receive = reader.GetStringFromReader("wms_head_number_receive"),
                            OpenWorker = reader.IsNull("openWorker_id") ? null : new Worker()
                            {
                                worker_id = reader.GetIntFromReader("openWorker_id"),
                                full_name = reader.GetStringFromReader("openWorker_full_name")
                            },
                            OpenWorkerDateTime = reader.GetDateTimeNullableFromReader("openWorkerSys_event_time"),
                            CloseWorker = reader.IsNull("closeWorker_id") ? null : new Worker()
                            {
                                worker_id = reader.GetIntFromReader("closeWorker_id"),
                                full_name = reader.GetStringFromReader("closeWorker_full_name")
                            },
                            Warehouse = new Location()
                            {
                                location_id = reader.GetIntFromReader("location_id"),
                                name = reader.GetStringFromReader("location_name")
                            },
                            CloseWorkerDateTime = reader.GetDateTimeNullableFromReader("closeWorkerSys_event_time"),
                            Is_full_inventory = reader.GetBooleanFromReader("is_full_inventory"),
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            return inventoryHeadList;
        }
        #endregion
    }
}
