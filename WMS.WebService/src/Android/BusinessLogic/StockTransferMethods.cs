/*
 * Keeps a buffer of stock lines for each worker in the stock_transfer table and turns that buffer
 * into real stock moves. Lines reach the buffer one at a time elsewhere, or a whole location at
 * once through the fill method. The move method reads the lines, checks amounts and lot rules,
 * moves each line through DbCommStock and deletes it, all in one transaction. The clear and purge
 * methods remove buffer rows without touching stock. Every method opens its own connection from
 * the connection string it is given.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;
using DbCommLocation = WMS.WebService.Manager.DatabaseClasses.DbCommLocation;

namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// Moves between locations from the scanner. A worker first fills a buffer (stock_transfer)
    /// with the stock lines to take, line by line (StockMethods.InsertOrUpdateStockTransfer) or a
    /// whole location at once, then moves the buffer to one destination location.
    /// </summary>
    public class StockTransferMethods
    {
        /// <summary>
        /// One buffered line joined with its stock row and serial. All of them are read before any
        /// stock is written. amount is the buffered quantity, not the amount on the stock row.
        /// </summary>
        private class BufferedLine
        {
            public int id;
            public int id_stock;
            public int id_product;
            public string serial;
            public DateTime? serial_due_date;
            public string serial_lot;
            public decimal amount;
        }

        /// <summary>
        /// The worker's buffered lines, oldest first.
        /// </summary>
        public static ResponseStockTransferList GetStockTransferDataForWorker(int id_worker, string connectionString)
        {
            // The command is created with empty text and only carries the open connection.
            // getStockTransferList supplies its own SQL. Both the connection and the command are
            // disposed when the method returns.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return new ResponseStockTransferList { stockTransferList = new DbCommStock().getStockTransferList(command, id_worker, null) };
            }
        }

        /// <summary>
        /// Moves the worker's buffered lines (only those of move_data.id_product when it is set)
        /// to move_data.id_location_to in one transaction and empties them from the buffer. Each
        /// line leaves its stock row and is added to the destination's row of the same product
        /// and serial. A destination that allows a single lot per product refuses another lot
        /// with LOCATION_SETTING_PREVENTS_DIFFERENT_LOTS_FOR_PRODUCT, and a line larger than its
        /// stock row fails with NO_STOCK_FOUND_FOR_SELECTED_PRODUCT; either rolls back the move.
        /// </summary>
        public static ResponseBoolean ExecuteMove(RequestStockTransferMoveData move_data, string connectionString)
        {
            // The whole move runs on one connection and one transaction. Any exception, including
            // the two business errors, leaves the using block before Commit. Disposing an
            // uncommitted SqlTransaction rolls back every stock change and buffer delete made so
            // far.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                using (SqlCommand command = new SqlCommand("", conn, transaction))
                {
                    // One transaction id is taken for the whole move and passed to both stock
                    // updates of every line, so the source and destination changes carry the same
                    // id.
                    long transactionId = CommonFunctions.GetTransactionId(move_data.id_worker, command);

                    // All lines are read into this list before anything is written. The same
                    // connection cannot run the stock updates while the data reader is still open.
                    List<BufferedLine> lines = new List<BufferedLine>();
                    // The JOIN to stock drops buffer rows whose stock row no longer exists. The
                    // LEFT JOIN leaves serial, due date and lot null for stock without a serial.
                    // ORDER BY id keeps the lines in the order they were buffered.
                    command.CommandText = "SELECT stock_transfer.id, stock_transfer.id_stock, stock_transfer.amount, stock.id_product, stock.amount AS stock_amount, " +
                                          "product_serial.serial, product_serial.serial_due_date, product_serial.serial_lot " +
                                          "FROM stock_transfer " +
                                          "JOIN stock ON stock.id = stock_transfer.id_stock " +
                                          "LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial " +
                                          "WHERE stock_transfer.id_worker = @id_worker" +
                                          (move_data.id_product > 0 ? " AND stock.id_product = @id_product" : "") +
                                          " ORDER BY stock_transfer.id";
                    // The command is shared with GetTransactionId and with the later stock calls,
                    // so its parameters are reset before each statement here.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_worker", move_data.id_worker);
                    if (move_data.id_product > 0)
                        command.Parameters.AddWithValue("@id_product", move_data.id_product);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            BufferedLine line = new BufferedLine
                            {
                                id = DbCommHelper.GetIntFromReader(reader, "id"),
                                id_stock = DbCommHelper.GetIntFromReader(reader, "id_stock"),
                                id_product = DbCommHelper.GetIntFromReader(reader, "id_product"),
                                serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                                serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                                serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot"),
                                amount = DbCommHelper.GetDecimalFromReader(reader, "amount")
                            };
                            // Each line is checked against its own stock row only. Two buffered
                            // lines on the same stock row are each compared with the full stock
                            // amount, not with what the first line leaves.
                            if (line.amount > DbCommHelper.GetDecimalFromReader(reader, "stock_amount"))
                                throw new BusinessLogicException(EnumErrorMsg.NO_STOCK_FOUND_FOR_SELECTED_PRODUCT);

                            lines.Add(line);
                        }
                    }

                    DbCommStock dbCommStock = new DbCommStock();
                    // The result is stored as singleLotLocation. When it is true, lines that have
                    // a serial are checked against the lots already on the destination. Lines
                    // without a serial are never checked.
                    bool singleLotLocation = new DbCommLocation().CheckIfLocationAllowsMultipleLotsForProduct(move_data.id_location_to, command);

                    foreach (BufferedLine line in lines)
                    {
                        if (singleLotLocation && line.serial != null && !dbCommStock.checkIfUniqueLotOnLocation(line.serial, move_data.id_location_to, line.id_product, command))
                            throw new BusinessLogicException(EnumErrorMsg.LOCATION_SETTING_PREVENTS_DIFFERENT_LOTS_FOR_PRODUCT);

                        // The source row is reduced first, by passing the negative amount with its
                        // own stock id. Example: a line of 4 from a row holding 10 leaves 6 there
                        // and adds 4 at the destination.
                        dbCommStock.updateOrInsertStock(command, line.id_stock, line.id_product, 0, -line.amount, line.serial, line.serial_due_date, line.serial_lot, 0, transactionId, null, null, false, null, null);

                        // The destination row is looked up after the source update, inside the
                        // same transaction, for the line's product and serial. Its Id is then
                        // passed to the second update.
                        StockData destination = dbCommStock.getStockData(command, line.id_product, move_data.id_location_to, line.serial, null, true);
                        dbCommStock.updateOrInsertStock(command, destination.Id, line.id_product, move_data.id_location_to, line.amount, line.serial, line.serial_due_date, line.serial_lot, 0, transactionId, null, move_data.id_location_to, false, null, null);

                        // The buffer row is deleted only after both stock updates. If either
                        // update fails, the rollback keeps the row in the buffer.
                        command.CommandText = "DELETE FROM stock_transfer WHERE id = @id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", line.id);
                        command.ExecuteNonQuery();
                    }

                    // Commit is reached only when every line passed both checks. An empty buffer
                    // still commits and returns true.
                    transaction.Commit();
                    return new ResponseBoolean { boolVal = true };
                }
            }
        }

        /// <summary>
        /// Puts every stock line with stock on the location into the worker's buffer, with its
        /// whole amount.
        /// </summary>
        public static ResponseBoolean FillStockTransferLocationData(int locationId, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                using (SqlCommand command = new SqlCommand("", conn, transaction))
                {
                    // This transaction id is written as idt on every buffer row inserted by this
                    // call.
                    long transactionId = CommonFunctions.GetTransactionId(userId, command);

                    // Each stock row on the location with a positive amount becomes one buffer row
                    // with its whole amount. Buffer rows that already exist are left as they are,
                    // so each call inserts a new set of rows.
                    command.CommandText = "INSERT INTO stock_transfer (id_worker, id_stock, id_product, id_location, amount, change_dt, idt) " +
                                          "SELECT @id_worker, stock.id, stock.id_product, stock.id_location, stock.amount, @change_dt, @idt FROM stock " +
                                          "WHERE stock.id_location = @id_location AND stock.amount > @zero";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_worker", userId);
                    // change_dt is taken from the server's local clock.
                    command.Parameters.AddWithValue("@change_dt", DateTime.Now);
                    command.Parameters.AddWithValue("@idt", transactionId);
                    command.Parameters.AddWithValue("@id_location", locationId);
                    command.Parameters.AddWithValue("@zero", 0);
                    command.ExecuteNonQuery();

                    transaction.Commit();
                    return new ResponseBoolean { boolVal = true };
                }
            }
        }

        /// <summary>
        /// Drops the worker's buffered lines of the product that hold nothing to move (amount 0 or
        /// less).
        /// </summary>
        public static void ClearStockTransferBufferForUser(int id_worker, int id_product, string connectionString)
        {
            // This runs as a single statement without a transaction. Buffered lines of the product
            // with a positive amount are kept.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                command.CommandText = "DELETE FROM stock_transfer WHERE id_worker = @id_worker AND id_product = @id_product AND amount <= @zero";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_worker", id_worker);
                command.Parameters.AddWithValue("@id_product", id_product);
                command.Parameters.AddWithValue("@zero", 0);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Empties the worker's buffer.
        /// </summary>
        public static ResponseBoolean PurgeStockTransferDataForWorker(int id_worker, string connectionString)
        {
            // Removes every buffered line of the worker and leaves stock untouched. It returns
            // true even when there was nothing to delete.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                command.CommandText = "DELETE FROM stock_transfer WHERE id_worker = @id_worker";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_worker", id_worker);
                command.ExecuteNonQuery();
                return new ResponseBoolean { boolVal = true };
            }
        }
    }
}
