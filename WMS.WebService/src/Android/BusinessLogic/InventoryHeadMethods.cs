/*
 * Serves inventory-count documents to the Android side of the warehouse service: listing and
 * searching inventory heads, deleting empty ones, opening or closing them, exporting one to the
 * ERP, and posting a finished count into the live stock table. Each public entry point opens its
 * own SqlConnection from the passed connection string and hands one SqlCommand down to the nested
 * DatabaseAccess helpers or to shared functions. Those helpers reuse the command by rewriting
 * CommandText and clearing Parameters before every statement. Methods that change several rows run
 * inside one SqlTransaction on that connection and first take a transaction id from
 * CommonFunctions.GetTransactionId, which they write into the idt columns they touch. Failures
 * surface as exceptions, and every boolean result shown here is true whenever the method returns
 * normally.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.WebService.Komunikator;

namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// Static entry points for inventory heads; none keeps state between calls, so each call
    /// depends only on its arguments and on what is already in the database.
    /// </summary>
    public class InventoryHeadMethods
    {
        /// <summary>
        /// Returns the heads the device list shows. The command is created with empty text and
        /// bound to the connection before it is opened; getAllInventoryHead fills in the statement.
        /// </summary>
        public static ResponseInventoryHeadList GetInventoryHeads(int worker_id, string connectionString)
        {
            ResponseInventoryHeadList response = new ResponseInventoryHeadList();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    response = DatabaseAccess.getAllInventoryHead(worker_id, command);
                }
            }

            return response;
        }

        /// <summary>
        /// Closes a head in one transaction, so getting the transaction id, deleting positions
        /// without an amount and setting the closed status are committed together.
        /// closeInventoryDocument returns true or throws. When it throws, the using block disposes
        /// the uncommitted SqlTransaction, which rolls the work back, and the exception reaches the
        /// caller.
        /// </summary>
        public static ResponseBoolean CloseInventoryDocumentHead(int worker_id,int document_head_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, trans))
                    {
                        // Called on the transactional command, so the id is obtained inside the
                        // same transaction as the close.
                        long transaction_id = CommonFunctions.GetTransactionId(worker_id, command);
                        bool isOk =  DatabaseAccess.closeInventoryDocument(command, transaction_id, worker_id, document_head_id);
                        if (isOk)
                        {
                            trans.Commit();
                        }
                        else
                        {
                            trans.Rollback();
                        }
                        return new ResponseBoolean() { boolVal = isOk };
                    }
                }
            }
        }

        /// <summary>
        /// Hands the head id and the ERP setting id to deleteDocument on a plain command with no
        /// transaction. The result is true when exactly one head row was deleted; every refusal
        /// arrives as a BusinessLogicException.
        /// </summary>
        internal static ResponseBoolean DeleteInventoryHead(int user_id, int inventory_head_id, int id_document_erp_setting, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    return new ResponseBoolean() { boolVal = DatabaseAccess.deleteDocument(command, inventory_head_id, id_document_erp_setting) };
                }
            }
        }

        /// <summary>
        /// Searches heads by document number. An empty search_string returns an empty list before
        /// any query runs, and a null one throws in getDocumentHeadsByFilter when its Length is
        /// read.
        /// </summary>
        public static ResponseInventoryHeadList GetInventoryHeadsByFilter(string search_string, string connectionString)
        {
            ResponseInventoryHeadList response = new ResponseInventoryHeadList();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    response = DatabaseAccess.getDocumentHeadsByFilter(search_string, command);
                }
            }

            return response;
        }

        /// <summary>
        /// Looks up the head that owns an inventory position, using the caller's command and
        /// therefore its transaction. It overwrites CommandText and clears Parameters, so the
        /// caller must set both again before reusing the command.
        /// </summary>
        public static int GetDocumentHeadFromInventoryPosition(SqlCommand command, int id_position)
        {
            command.CommandText = " SELECT id_inventory_head " +
                                  "   FROM inventory_position " +
                                  "  WHERE inventory_position.id = @id_position";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_position", id_position);

            // ExecuteScalar returns null when no position has that id, and Convert.ToInt32(null)
            // yields 0, so a missing position gives 0 rather than an error. A NULL
            // id_inventory_head comes back as DBNull, which Convert.ToInt32 rejects with an
            // InvalidCastException.
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Posts a finished count into stock in one transaction. It logs the current positive
        /// amounts, zeroes the counted products in the counted location subtree, and writes counted
        /// amounts back to existing stock rows. It then merges counted rows that have no stock row
        /// yet and closes the head together with any linked heads. It returns true after commit.
        /// Every failure rolls back, is logged and is rethrown as a plain Exception that carries
        /// only the original message.
        /// </summary>
        public static bool TransferInventoryDocumentToActiveStock(int id_inventory_head, int worker_id, string connectionString)
        {
            bool result = false;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // The command is bound to both the connection and the transaction because
                        // SqlClient refuses to run a command on a connection with a pending local
                        // transaction unless the command carries that transaction.
                        using (SqlCommand command = new SqlCommand())
                        {
                            command.Connection = conn;
                            command.Transaction = trans;

                            // Taken inside the transaction before any statement, because the
                            // updates and inserts below stamp this id into idt.
                            long transaction_id = CommonFunctions.GetTransactionId(worker_id, command);

                            Serilog.Log.Information($"TransferInventoryDocumentToActiveStock -> Inventory head ID: {id_inventory_head}, Worker ID: {worker_id}, Potrditev popisa");

                            // Copies the pre-count stock rows into stock_log, tagged with this
                            // head id. The location filter takes every location whose
                            // id_location_root equals the head's id_location, and the product
                            // filter takes the products of the head's own positions. Only rows
                            // with amount > 0 are logged, while the next statement zeroes rows of
                            // any amount in the same set. Both statements use only this head id,
                            // not the linked heads collected further down.
                            command.CommandText = @"
                                INSERT INTO stock_log (id, id_product, id_location, id_product_serial, id_sscc, amount, insert_datetime, id_inventory_head)
                                    SELECT stock.id, stock.id_product, stock.id_location, stock.id_product_serial, stock.id_sscc, stock.amount, stock.insert_datetime, @id_inventory_head 
                                    FROM stock
                                    WHERE stock.id_location IN (
                                        SELECT location.id
                                        FROM inventory_head
                                        LEFT JOIN location ON location.id_location_root = inventory_head.id_location
                                        WHERE inventory_head.id = @id_inventory_head
                                    ) 
                                    AND stock.id_product IN (
                                        SELECT inventory_position.id_product 
                                        FROM inventory_head
                                        LEFT JOIN inventory_position ON inventory_position.id_inventory_head = inventory_head.id
                                        WHERE inventory_head.id = @id_inventory_head
                                    )
                                    AND stock.amount > 0
                            ";

                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
                            command.ExecuteNonQuery();

                            //nastavljanje količine na 0 za delno inventuro
                            command.CommandText = @"UPDATE stock 
                                                    SET stock.amount = @zero, idt = @idt
                                                    WHERE stock.id_location IN (
                                                        SELECT location.id
                                                        FROM inventory_head
                                                        LEFT JOIN location ON location.id_location_root = inventory_head.id_location
                                                        WHERE inventory_head.id = @id_inventory_head
                                                    ) 
                                                    AND stock.id_product IN (
                                                        SELECT inventory_position.id_product 
                                                        FROM inventory_head
                                                        LEFT JOIN inventory_position ON inventory_position.id_inventory_head = inventory_head.id
                                                        WHERE inventory_head.id = @id_inventory_head
                                                    )";
                            // Zeroes every matching stock row and stamps it with the transaction
                            // id before counted amounts are written back. Uncounted stock
                            // therefore ends at 0: if product P has stock 10 on L1 and 4 on L2
                            // under the root, and the count records 8 only against L1's stock row,
                            // L1 becomes 8 and L2 stays 0.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@zero", 0);
                            command.Parameters.AddWithValue("@idt", transaction_id);
                            command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head); 
                            command.ExecuteNonQuery();

                            Serilog.Log.Information($"TransferInventoryDocumentToActiveStock - Inventory head ID: {id_inventory_head}, Worker ID: {worker_id}, Nastavljanje količine na 0 za delno inventuro");
                            CommonFunctions.InventoryHeadLog(connectionString, null, id_inventory_head, 15, worker_id, $"TransferInventoryDocumentToActiveStock -> Inventory head ID: {id_inventory_head}, Worker ID: {worker_id}, Nastavljanje količine na 0 za delno inventuro");

                            // Linked heads are read through the transactional command and the head
                            // itself is appended, so the list has at least one id. A count above
                            // one means there are linked heads whose counts must be combined.
                            List<int> childListIds = new DbCommWarehouseInventory().GetLinkedInventoryHeadIdList(command, id_inventory_head);
                            childListIds.Add(id_inventory_head);

                            if (childListIds.Count > 1)
                            
                            {
                                // Builds one OR term per head with an indexed parameter name, so
                                // the ids are bound as parameters and not pasted into the SQL. For
                                // ids [41, 57, 12] the condition reads ip.id_inventory_head =
                                // @inventory_head_id_0 OR ... @inventory_head_id_1 OR ...
                                // @inventory_head_id_2, and the loop below binds 41, 57 and 12 to
                                // those names in the same order.
                                string condition = string.Join(" OR ", childListIds.Select((id, index) => $"ip.id_inventory_head = @inventory_head_id_{index}"));

                                // Sums detail amounts per stock row and serial across all linked
                                // heads and writes each sum to its stock row. COALESCE turns a sum
                                // over only NULL amounts into 0. Details with no id_stock form a
                                // group whose id_stock is NULL; it matches no stock.id and is left
                                // to the MERGE step below.
                                command.CommandText = @"UPDATE stock 
                                                        SET stock.amount = ipd.combined_amount, stock.idt = @idt 
                                                        FROM (
                                                            SELECT ipd.id_stock, COALESCE(SUM(ipd.amount), @zero) as combined_amount
                                                            FROM inventory_position ip
                                                            LEFT JOIN inventory_position_detail ipd ON ipd.id_inventory_position = ip.id
	                                                        LEFT JOIN product_serial on product_serial.id = ipd.id_product_serial
                                                            WHERE " + condition + @"
                                                            GROUP BY ipd.id_stock, product_serial.serial
                                                        ) AS ipd
                                                        WHERE stock.id = ipd.id_stock;";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@zero", 0);
                                command.Parameters.AddWithValue("@idt", transaction_id);
                                for (int i = 0; i < childListIds.Count; i++)
                                {
                                    command.Parameters.AddWithValue($"@inventory_head_id_{i}", childListIds[i]);
                                }
                                command.ExecuteNonQuery();
                            }

                            else
                            {
                                // With a single head, each detail that points at a stock row
                                // overwrites that row's amount directly, with no summing. The
                                // inner JOIN skips positions without details, so their stock rows
                                // keep the 0 set above.
                                command.CommandText = @"UPDATE stock 
                                                        SET stock.amount = COALESCE(inventory_position_detail.amount, @zero), idt = @idt 
                                                        FROM inventory_position 
                                                        JOIN inventory_position_detail ON inventory_position_detail.id_inventory_position = inventory_position.id 
                                                        WHERE id_inventory_head = @id_inventory_head AND stock.id = inventory_position_detail.id_stock ";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@zero", 0);
                                command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
                                command.Parameters.AddWithValue("@idt", transaction_id);
                                command.ExecuteNonQuery();
                            }


                            //Vnos novih record iz detailov inventure, ki imajo null ID stocka(=NULL) v tabelo Stock, hkrati pa 
                            //se preveri, da isci record po dolocenih paramertrih že ne obstaja v tabeli stock
                            List<InventoryStockMergeDetail> details = new List<InventoryStockMergeDetail>();

                            // Reads the details that have no stock row, head by head. In the
                            // single-head case the list holds only this head, so the loop runs
                            // once.
                            foreach (var id in childListIds)
                            {
                                command.CommandText = @"SELECT inventory_position.id_product, inventory_position_detail.id_location, inventory_position_detail.id_product_serial, inventory_position_detail.amount, 
                                                        product.code, product_serial.serial, product.id_product_type, inventory_position_detail.id_sscc
                                                        FROM inventory_position 
                                                        JOIN inventory_position_detail ON inventory_position_detail.id_inventory_position = inventory_position.id 
                                                        LEFT JOIN product ON product.id = inventory_position.id_product
                                                        LEFT JOIN product_serial ON product_serial.id = inventory_position_detail.id_product_serial
                                                        WHERE id_inventory_head = @id_inventory_head AND inventory_position_detail.id_stock IS NULL ";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@id_inventory_head", id);

                                var dt = new DataTable("DetailsWithNullStockId");
                                // The adapter fills the table through the same command, so the
                                // select runs inside the open transaction.
                                using (var da = new SqlDataAdapter(command))
                                {
                                    da.Fill(dt);
                                }

                                // The branch depends only on childListIds, which is fixed before
                                // the loop, so every pass takes the same branch.
                                if (childListIds != null && childListIds.Count > 1)                                    
                                {
                                    // Each pass appends this head's rows and then regroups the
                                    // whole list, so after the last pass rows from all linked
                                    // heads are folded together. A NULL amount becomes 0.
                                    // id_product, id_location and id_product_type are read as
                                    // non-nullable int, so a NULL in any of them throws
                                    // InvalidCastException.
                                    details.AddRange(dt.AsEnumerable().Select(row => new InventoryStockMergeDetail
                                    {
                                        id_product = row.Field<int>("id_product"),
                                        id_location = row.Field<int>("id_location"),
                                        id_product_serial = row.Field<int?>("id_product_serial"),
                                        amount = row.Field<decimal?>("amount") ?? 0,
                                        product_code = row.Field<string>("code"),
                                        product_serial = row.Field<string>("serial"),
                                        id_product_type = row.Field<int>("id_product_type"),
                                        id_sscc = row.Field<int?>("id_sscc"),
                                    }));
                                    // Rows with the same product, location, serial, product type
                                    // and sscc are folded into one. For example, amounts 2 and 5 give
                                    // 7, except for product type 3, where the first row's amount
                                    // is taken instead of the sum. The folded rows carry no
                                    // product code or serial text.
                                    details = details
                                        .GroupBy(detail => new { detail.id_product, detail.id_location, detail.id_product_serial, detail.id_product_type, detail.id_sscc })
                                        .Select(group => new InventoryStockMergeDetail
                                        {
                                            id_product = group.Key.id_product,
                                            id_location = group.Key.id_location,
                                            id_product_serial = group.Key.id_product_serial,
                                            id_product_type = group.Key.id_product_type,
                                            id_sscc = group.Key.id_sscc,
                                            amount = group.Key.id_product_type == 3
                                                ? group.First().amount
                                                : group.Sum(detail => detail.amount),
                                        })
                                        .ToList();
                                }
                                else
                                {
                                    // The single-head path keeps the product code and serial text
                                    // for the error message below and does not read
                                    // id_product_type. A NULL amount becomes 0.
                                    details = dt.AsEnumerable().Select(row => new InventoryStockMergeDetail
                                    {
                                        id_product = row.Field<int>("id_product"),
                                        id_location = row.Field<int>("id_location"),
                                        id_product_serial = row.Field<int?>("id_product_serial"),
                                        amount = row.Field<decimal?>("amount") ?? 0,
                                        product_code = row.Field<string>("code"),
                                        product_serial = row.Field<string>("serial"),
                                        id_sscc = row.Field<int?>("id_sscc"),
                                    }).ToList();
                                }
                            }

                            // Each detail is merged by its own statement. One failing row stops
                            // the loop and rolls back everything done so far, including the stock
                            // updates above.
                            foreach (var detail in details)
                            {
                                try
                                {
                                    // Matches on product, location, serial and SSCC, treating two
                                    // NULL serials or two NULL SSCCs as equal, since a plain =
                                    // comparison with NULL never matches. A match overwrites the
                                    // stock amount with the counted amount and leaves idt
                                    // untouched. A miss inserts a new stock row stamped with
                                    // GETDATE() and this transaction id.
                                    command.CommandText = @"MERGE Stock AS target 
                                                                USING ( 
                                                      	        VALUES (@id_product, @id_location, @id_product_serial, @amount, @id_sscc, @idt) 
                                                      	        ) AS source(id_product, id_location, id_product_serial, amount, id_sscc, idt) 
                                                      	        ON target.id_product = source.id_product 
                                                      		        AND target.id_location = source.id_location 
                                                      		        AND ( 
                                                      			        target.id_product_serial = source.id_product_serial 
                                                      			        OR ( 
                                                      				        target.id_product_serial IS NULL 
                                                      				        AND source.id_product_serial IS NULL 
                                                      				        ) 
                                                      			        )
                                                                    AND (target.id_sscc = source.id_sscc OR (target.id_sscc IS NULL AND source.id_sscc IS NULL))
                                                                WHEN MATCHED 
                                                      	        THEN 
                                                      		        UPDATE 
                                                      		        SET amount = source.amount 
                                                                WHEN NOT MATCHED 
                                                      	        THEN 
                                                      		        INSERT (id_product, id_location, id_product_serial, amount, insert_datetime, id_sscc, idt) 
                                                      		        VALUES (source.id_product, source.id_location, source.id_product_serial, source.amount, GETDATE(), source.id_sscc, source.idt); ";
                                    command.Parameters.Clear();
                                    command.Parameters.AddWithValue("@id_product", detail.id_product);
                                    command.Parameters.AddWithValue("@id_location", detail.id_location);
                                    // Nullable ids go in as DBNull.Value when they have no value.
                                    // AddWithValue with a null object leaves the parameter unsent,
                                    // and the statement then fails because that parameter is not
                                    // supplied.
                                    command.Parameters.AddWithValue("@id_product_serial", (object)detail.id_product_serial ?? DBNull.Value);
                                    command.Parameters.AddWithValue("@amount", detail.amount);
                                    command.Parameters.AddWithValue("@id_sscc", (object)detail.id_sscc ?? DBNull.Value);
                                    command.Parameters.AddWithValue("@idt", transaction_id);

                                    command.ExecuteNonQuery();
                                }
                                catch (Exception exceptionin)
                                {
                                    // After Rollback the transaction's Connection becomes null.
                                    // The outer catch, which this rethrow reaches, therefore does
                                    // not roll back a second time, but it does log the failure
                                    // again.
                                    if (trans.Connection != null) trans.Rollback();
                                    CommonFunctions.InventoryHeadLog(connectionString, null, id_inventory_head, 15, worker_id, "TransferInventoryDocumentToActiveStock -> MERGE količin na stock tabeli z vrednostmi iz dokumenta (INSERT/UPDATE) - napaka: " + exceptionin.Message);

                                    // A violation of CK_stock_unique_serial_on_stock becomes the
                                    // error code followed by product code and serial, separated by
                                    // semicolons. In the multi-head path those two values are
                                    // null, so the text ends with two empty fields. Any other
                                    // error keeps only its message.
                                    if (exceptionin.Message.Contains("The MERGE statement conflicted with the CHECK constraint \"CK_stock_unique_serial_on_stock\"."))
                                    {
                                        throw new Exception(EnumErrorMsg.SQL_STOCK_UNIQUE_SERIAL_ON_STOCK + ";" + detail.product_code + ";" + detail.product_serial);
                                    }
                                    else
                                    {
                                        throw new Exception(exceptionin.Message);
                                    }
                                }
                            }

                            // Every head in the list, linked ones included, is closed with the
                            // same transaction id, so all of them commit or roll back together
                            // with the stock changes.
                            foreach (var id in childListIds)
                            {
                                command.CommandText = "UPDATE inventory_head SET id_status = @id_status, close_idt = @idt, idt = @idt WHERE id = @id";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@id_status", EnumStatus.CLOSED_DOCUMENT);
                                command.Parameters.AddWithValue("@idt", transaction_id);
                                command.Parameters.AddWithValue("@id", id);

                                command.ExecuteNonQuery();
                            }

                            // Logging below runs after commit. If it throws, the outer catch finds
                            // trans.Connection null, skips the rollback, logs and rethrows, even
                            // though the stock changes are already committed.
                            trans.Commit();
       
                            result = true;

                            CommonFunctions.InventoryHeadLog(connectionString, null, id_inventory_head, 15, worker_id, $"TransferInventoryDocumentToActiveStock -> Inventory head ID: {id_inventory_head}, Worker ID: {worker_id}, Zaključeno", 6);
                            Serilog.Log.Information($"TransferInventoryDocumentToActiveStock -> Inventory head ID: {id_inventory_head}, Worker ID: {worker_id}, Zaključeno");
                        }
                    }
                    catch (Exception e)
                    {
                        // Reached by direct failures and by the rethrow from the merge loop. It
                        // logs with its own event value before rethrowing.
                        if (trans.Connection != null) trans.Rollback();
                        CommonFunctions.InventoryHeadLog(connectionString, null, id_inventory_head, 15, worker_id, "TransferInventoryDocumentToActiveStock -> napaka: " + e.Message, 7);
                        throw new Exception(e.Message);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sets a head's status to whatever id_status the caller passes and stamps close_idt and
        /// idt with a new transaction id. It logs the outcome with one of two event kinds, chosen
        /// by whether the status equals EnumStatus.CLOSED_DOCUMENT.
        /// </summary>
        public static bool OpenCloseInventoryDocument(int id_inventory_head, int worker_id, int id_status, string connectionString)
        {
            bool result = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            command.Connection = conn;
                            command.Transaction = trans;

                            long transaction_id = CommonFunctions.GetTransactionId(worker_id, command);

                            command.CommandText = "UPDATE inventory_head SET id_status = @id_status, close_idt = @idt, idt = @idt WHERE id = @id";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_status", id_status);
                            command.Parameters.AddWithValue("@idt", transaction_id);
                            command.Parameters.AddWithValue("@id", id_inventory_head);

                            command.ExecuteNonQuery();
                            // The commit comes before the log call that receives the command. If
                            // that call fails, the catch sees trans.Connection already null, so
                            // the status change stays committed while the failure is logged and
                            // rethrown.
                            trans.Commit();
                            result = true;

                            if (id_status == EnumStatus.CLOSED_DOCUMENT)
                                CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, 12, worker_id, "OpenCloseInventoryDocument -> Uspešno zaklepanja dokumenta", 10);
                            else
                                CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, 13, worker_id, "OpenCloseInventoryDocument -> Uspešno odklepanja dokumenta", 8);
                        }
                    }
                    catch (Exception e)
                    {
                        // The guard skips Rollback once the transaction has already been committed
                        // or rolled back. Calling it again there would throw
                        // InvalidOperationException in place of the original error.
                        if (trans.Connection != null) trans.Rollback();
                        if (id_status == EnumStatus.CLOSED_DOCUMENT) CommonFunctions.InventoryHeadLog(connectionString, null, id_inventory_head, 12, worker_id, "OpenCloseInventoryDocument -> napaka: " + e.Message, 11);
                        else CommonFunctions.InventoryHeadLog(connectionString, null, id_inventory_head, 13, worker_id, "OpenCloseInventoryDocument -> napaka: " + e.Message, 9);
                        throw new Exception(e.Message);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the id text with Convert.ToInt32, so null becomes 0 and non-numeric text throws
        /// FormatException before any export starts. The result is true whenever exportInventory
        /// returns, so export failures reach the caller only as exceptions.
        /// </summary>
        public static bool ExportInventoryToErp(string inventory_head_id, int workerId, string connectionString)
        {
            ExportDocument exportDocument = new ExportDocument();
            exportDocument.exportInventory(connectionString, workerId, Convert.ToInt32(inventory_head_id));

            return true;
        }

        /// <summary>
        /// Statement helpers that run on a command the caller has already bound to an open
        /// connection, with or without a transaction. Each overwrites CommandText and clears
        /// Parameters before its statement, so nothing from the command's previous use carries
        /// over, and the caller keeps ownership of the connection and transaction.
        /// </summary>
        public class DatabaseAccess
        {
            public static ResponseInventoryHeadList getAllInventoryHead(int worker_id, SqlCommand command)
            {
                // Settings are read through the same command before CommandText is set for the
                // list query, because that call also uses the command. The setting supplies how
                // many minutes heads with the rejected or closed status stay listed.
                GeneralSettings generalSettings = new DbCommSettings().GetGeneralSettings(command);
                ResponseInventoryHeadList inventory = new ResponseInventoryHeadList();


                // The NOT EXISTS over a self-INTERSECT yields a row only when the inner WHERE
                // holds, so it drops heads whose status is @status_rejected or @status_closed and
                // whose last idt event is older than the setting. With a setting of 60, a head
                // closed 90 minutes ago is hidden and one closed 30 minutes ago is still listed. A
                // head with no matching sys_transaction row has a NULL event_time; the comparison
                // is then unknown, so the head stays listed.
                command.CommandText = "SELECT inventory_head.id, inventory_head.id_inventory_phase, inventory_head.id_document_erp_setting, wms_head_number, erp_head_number, " +
                                      "       inventory_head.id_location, v_ie.has_positions, inventory_head.id_status, v_ln.location_name, v_ln.location_barcode, v_ln.descendants_count, " +
                                      "       dbo.quanevel_f_get_worker_full_name(stInsert.id_worker) AS insert_worker_name, stInsert.event_time AS insert_dt, " +
                                      "       dbo.quanevel_f_get_worker_full_name(stIdt.id_worker) AS close_worker_name, stIdt.event_time AS close_dt, location_to.blockade" +
                                      "  FROM inventory_head " +
                                      "  LEFT JOIN document_erp_setting ON document_erp_setting.id = inventory_head.id_document_erp_setting " +
                                      "  LEFT JOIN v_inventory_head_location_names v_ln ON v_ln.id_inventory_head = inventory_head.id " +
                                      "  LEFT JOIN v_inventory_head_empty v_ie ON v_ie.id_inventory_head = inventory_head.id " +
                                      "  LEFT JOIN sys_transaction stIdt ON inventory_head.idt = stIdt.id " +
                                      "  LEFT JOIN sys_transaction stInsert ON inventory_head.insert_idt = stInsert.id " +
                                      "  LEFT JOIN location location_to on location_to.id = inventory_head.id_location " +
                                      " WHERE NOT EXISTS " +
                                      "    (SELECT inventory_head.id " +
                                      "      INTERSECT " +
                                      "     SELECT inventory_head.id " +
                                      "      WHERE inventory_head.id_status IN (@status_rejected, @status_closed) AND stIdt.event_time < DATEADD(MINUTE, -@timeInMinutes, GETDATE())) " +
                                      " ORDER BY inventory_head.idt DESC ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@status_rejected", 108);
                command.Parameters.AddWithValue("@status_closed", 109);
                command.Parameters.AddWithValue("@timeInMinutes", generalSettings.ClosedDocumentsStilLvisibleMinutes);
                using (SqlDataReader results = command.ExecuteReader())
                {
                    while (results.Read())
                    {
                        ResponseInventoryHead item = new ResponseInventoryHead();

                        item.id = DbCommHelper.GetIntFromReader(results, "id");
                        item.id_inventory_phase = DbCommHelper.GetIntFromReader(results, "id_inventory_phase");
                        item.document_wms_head = DbCommHelper.GetStringFromReader(results, "wms_head_number");
                        item.erp_head_number = DbCommHelper.GetStringFromReader(results, "erp_head_number");
                        item.document_erp_setting_id = DbCommHelper.GetIntFromReader(results, "id_document_erp_setting");
                        item.has_positions = DbCommHelper.GetIntFromReader(results, "has_positions", 0);
                        item.location_id = DbCommHelper.GetIntNullableFromReader(results, "id_location");
                        item.location_name = DbCommHelper.GetStringFromReader(results, "location_name");
                        item.location_barcode = DbCommHelper.GetStringFromReader(results, "location_barcode");
                        // descendants_count must exceed 1 to count as having descendants, and NULL
                        // reads as 0. A count of 0, 1 or NULL gives false, and 2 gives true.
                        item.location_has_descendants = DbCommHelper.GetIntNullableFromReader(results, "descendants_count").GetValueOrDefault(0) > 1 ? true : false;
                        item.id_status = DbCommHelper.GetIntFromReader(results, "id_status");
                        item.insertWorkerName = DbCommHelper.GetStringFromReader(results, "insert_worker_name");
                        item.insertDt = DbCommHelper.GetDateTimeNullableFromReader(results, "insert_dt");
                        item.closeWorkerName = DbCommHelper.GetStringFromReader(results, "close_worker_name");
                        item.closeDt = DbCommHelper.GetDateTimeNullableFromReader(results, "close_dt");
                        item.location_to_blockade = DbCommHelper.GetIntNullableFromReader(results, "blockade");

                        inventory.inventoryHeadList.Add(item);
                    }
                }

                return inventory;
            }

            /// <summary>
            /// Runs inside the caller's transaction. It never returns false: success is true and
            /// any failure is an exception.
            /// </summary>
            public static bool closeInventoryDocument(SqlCommand command, long transactionId, int worker_id, int inventory_head_id)
            {
                try
                {
                    // Deletes the head's positions for which v_inventory_position_sum_amount gives
                    // no sum. This includes positions with no row in that view at all, since the
                    // LEFT JOIN leaves sum_amount NULL for them.
                    command.CommandText = " DELETE ip" +
                                          "   FROM inventory_position ip" +
                                          "  LEFT JOIN v_inventory_position_sum_amount v_ip on v_ip.id_inventory_position = ip.id" +
                                          "  WHERE id_inventory_head = @id AND sum_amount IS NULL";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", inventory_head_id);

                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // A failed delete is rethrown as a BusinessLogicException with its own error
                    // code and the original error as inner exception. The status update below is
                    // not wrapped and throws as is.
                    throw new BusinessLogicException(EnumErrorMsg.DBCOMMPOSITION_CANNOT_DELETE_ORPHAN_DOCUMENT_POSITION, e);
                }

                command.CommandText = "UPDATE inventory_head SET id_status = @id_status, close_idt = @idt, idt = @idt WHERE id = @id";
                command.Parameters.Clear();
                // 109 is the value the list query passes as @status_closed. Because idt is also
                // set to this transaction, a head closed here drops out of getAllInventoryHead
                // once this event is older than the visibility setting.
                command.Parameters.AddWithValue("@id_status", 109);
                command.Parameters.AddWithValue("@idt", transactionId);
                command.Parameters.AddWithValue("@id", inventory_head_id);

                command.ExecuteNonQuery();

                return true;
            }

            public static ResponseInventoryHeadList getDocumentHeadsByFilter(string search_string, SqlCommand command)
            {
                ResponseInventoryHeadList inventory = new ResponseInventoryHeadList();
                // A null search_string throws NullReferenceException here. An empty one returns
                // the empty list without touching the database, so an empty search never lists
                // every head.
                if (search_string.Length == 0)
                    return inventory;

                // Matches the text anywhere in either document number and leaves out only
                // @status_rejected heads, with no time window, so closed heads stay findable
                // regardless of age. id_inventory_phase and blockade are not selected, so those
                // fields keep their defaults in the items built below.
                command.CommandText = " SELECT inventory_head.id, inventory_head.id_document_erp_setting, wms_head_number, erp_head_number, inventory_head.id_location, v_ie.has_positions, " +
                                      "        inventory_head.id_status, inventory_head.id_location, v_ln.location_name, v_ln.location_barcode, v_ln.descendants_count, " +
                                      "        dbo.quanevel_f_get_worker_full_name(stInsert.id_worker) AS insert_worker_name, stInsert.event_time AS insert_dt, dbo.quanevel_f_get_worker_full_name(stIdt.id_worker) AS close_worker_name, stIdt.event_time AS close_dt " +
                                      "   FROM inventory_head " +
                                      "   LEFT JOIN document_erp_setting ON document_erp_setting.id = inventory_head.id_document_erp_setting " +
                                      "   LEFT JOIN v_inventory_head_location_names v_ln ON v_ln.id_inventory_head = inventory_head.id " +
                                      "   LEFT JOIN v_inventory_head_empty v_ie ON v_ie.id_inventory_head = inventory_head.id " +
                                      "   LEFT JOIN sys_transaction stIdt ON inventory_head.idt = stIdt.id " +
                                      "   LEFT JOIN sys_transaction stInsert ON inventory_head.insert_idt = stInsert.id " +
                                      "  WHERE (inventory_head.wms_head_number like @search_string OR " +
                                      "        inventory_head.erp_head_number like @search_string) " +
                                      "    AND NOT EXISTS " +
                                      "     (SELECT inventory_head.id " +
                                      "       INTERSECT " +
                                      "      SELECT inventory_head.id " +
                                      "       WHERE inventory_head.id_status = @status_rejected) " +
                                      "  ORDER BY inventory_head.idt DESC ";
                command.Parameters.Clear();
                command.Parameters.Clear();
                // Percent signs on both sides give a contains match. Any % or _ typed into
                // search_string also acts as a LIKE wildcard.
                command.Parameters.AddWithValue("@search_string", "%" + search_string + "%");
                command.Parameters.AddWithValue("@status_rejected", 108);
                using (SqlDataReader results = command.ExecuteReader())
                {
                    while (results.Read())
                    {
                        ResponseInventoryHead item = new ResponseInventoryHead();

                        item.id = DbCommHelper.GetIntFromReader(results, "id");
                        item.document_wms_head = DbCommHelper.GetStringFromReader(results, "wms_head_number");
                        item.erp_head_number = DbCommHelper.GetStringFromReader(results, "erp_head_number");
                        item.document_erp_setting_id = DbCommHelper.GetIntFromReader(results, "id_document_erp_setting");
                        item.has_positions = DbCommHelper.GetIntFromReader(results, "has_positions", 0);
                        item.location_id = DbCommHelper.GetIntNullableFromReader(results, "id_location");
                        item.location_name = DbCommHelper.GetStringFromReader(results, "location_name");
                        item.location_barcode = DbCommHelper.GetStringFromReader(results, "location_barcode");
                        item.location_has_descendants = DbCommHelper.GetIntNullableFromReader(results, "descendants_count").GetValueOrDefault(0) > 1 ? true : false;
                        item.id_status = DbCommHelper.GetIntFromReader(results, "id_status");
                        item.insertWorkerName = DbCommHelper.GetStringFromReader(results, "insert_worker_name");
                        item.insertDt = DbCommHelper.GetDateTimeNullableFromReader(results, "insert_dt");
                        item.closeWorkerName = DbCommHelper.GetStringFromReader(results, "close_worker_name");
                        item.closeDt = DbCommHelper.GetDateTimeNullableFromReader(results, "close_dt");

                        inventory.inventoryHeadList.Add(item);
                    }
                }

                return inventory;
            }

            /// <summary>
            /// Runs in order: orphan cleanup, the positions check, the status check, then the
            /// delete, and the first check that fails throws a BusinessLogicException. No
            /// transaction is involved, so whatever the orphan cleanup changed stays applied when a
            /// later check refuses the delete.
            /// </summary>
            public static bool deleteDocument(SqlCommand command, int inventory_head_id, int id_document_erp_setting)
            {
                new DbCommInventory().deleteOrphanPositions(command, inventory_head_id);

                //check if document head is empty - has not positions
                command.CommandText = "SELECT v_de.has_positions FROM inventory_head LEFT JOIN v_inventory_head_empty v_de ON v_de.id_inventory_head = inventory_head.id WHERE inventory_head.id = @inventory_head_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);
                object scalar = command.ExecuteScalar();

                // ExecuteScalar gives null when no head has this id and DBNull when the view has
                // no row for the head; both pass this check. A has_positions of 1 converts to true
                // and blocks the delete.
                if (scalar != null && scalar != DBNull.Value && Convert.ToBoolean(scalar))
                    throw new BusinessLogicException(EnumErrorMsg.DBCOMMCOMMON_HEAD_HAS_POSITIONS);

                //check if document head has status other that 101
                command.CommandText = "SELECT id_status FROM inventory_head WHERE id = @inventory_head_id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);

                int id_status = -1;

                // If no head has this id, ExecuteScalar returns null, which is not DBNull.
                // Convert.ToInt32(null) is then 0, and the delete is refused with the text
                // Status:0). Status 101 passes, any other status is reported in the inner
                // exception text, and a NULL status skips the check.
                if (command.ExecuteScalar() != DBNull.Value && (id_status = Convert.ToInt32(command.ExecuteScalar())) != 101)
                {
                    throw new BusinessLogicException(EnumErrorMsg.DBCOMMCOMMON_HEAD_STATUS_NOT_ALLOWING_DELETE, new Exception("Status:" + id_status + ")"));
                }


                command.CommandText = "DELETE FROM inventory_head WHERE id = @inventory_head_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);

                int count = command.ExecuteNonQuery();
                // Exactly one deleted row counts as success; a count of 0 or more than one throws
                // with the affected count in the inner exception.
                if (count == 1)
                    return true;
                else
                    throw new BusinessLogicException(EnumErrorMsg.DBCOMMCOMMON_DELETE_AFFECTED_ILLEGAL_RECORD_NUMBER, new Exception("Affected:" + count));
            }
        }
    }
}
