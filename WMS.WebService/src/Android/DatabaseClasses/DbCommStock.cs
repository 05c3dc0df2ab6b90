/*
 * Reads and changes stock rows, product serials and each worker's stock transfer buffer, all
 * through one SqlCommand that the caller passes in. Every method clears the command's parameters
 * and sets its own text before running. Each reader is closed before the command is reused, so
 * calls can follow one another on the same connection and transaction. updateOrInsertStock either
 * adds to an existing row or, after getOrInsertSerial, inserts a new one;
 * updateStockAmountOnPositionDetailDelete calls it twice to reverse a detail.
 * insertOrUpdateStockTransfer locks the stock line through getStockData, writes the buffer line,
 * then reads it back through getStockTransferList.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;
using ManagerStockOverview = WMS.Domain.Manager.Response.ResponseStockOverview;

namespace WMS.WebService.Android.DatabaseClasses
{
    /// <summary>
    /// Stock as the scanner side books it: one stock row per product, location, serial (product
    /// serial) and SSCC, whose amount the document details change. All methods work on the
    /// caller's command, so they run inside its transaction; their text and parameters are
    /// overwritten. The stock transfer buffer (stock_transfer) holds, per worker, the stock lines
    /// picked up for a move between locations.
    /// </summary>
    public class DbCommStock
    {
        /// <summary>
        /// The stock row of a product on a location with the given serial (null for stock without
        /// a serial) and, when given, on the given SSCC. Id stays null and Amount 0 when no such
        /// row exists. With useUpdlock the row stays locked until the transaction ends.
        /// </summary>
        public StockData getStockData(SqlCommand command, int id_product, int id_location, string serial, int? id_sscc, bool useUpdlock)
        {
            // Id stays null and Amount 0 unless a row is read below; insertOrUpdateStockTransfer
            // tests Id, not Amount, to tell a missing row from an empty one.
            StockData result = new StockData();

            // The serial is matched by its text through the joined product_serial row, so the
            // caller needs no serial id. A null id_sscc adds no SSCC condition, so rows on any
            // SSCC or none match, and TOP 1 with ORDER BY stock.id picks the lowest id. For
            // example, the same product and serial on two pallets of one location yields the row
            // with the smaller id. getStockIdIfExists differs: there a null SSCC matches only rows
            // without one.
            command.CommandText = "SELECT TOP 1 stock.id, stock.amount FROM stock " + (useUpdlock ? "WITH (UPDLOCK) " : "") +
                                  "LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial " +
                                  "WHERE stock.id_product = @id_product AND stock.id_location = @id_location " +
                                  (serial == null ? "AND stock.id_product_serial IS NULL " : "AND product_serial.serial = @serial ") +
                                  (id_sscc == null ? "" : "AND stock.id_sscc = @id_sscc ") +
                                  "ORDER BY stock.id";
            // The command carries parameters from earlier calls, so they are removed first; the
            // optional ones are added only when the text above refers to them.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@id_location", id_location);
            if (serial != null)
                command.Parameters.AddWithValue("@serial", serial);
            if (id_sscc != null)
                command.Parameters.AddWithValue("@id_sscc", id_sscc.Value);

            // The reader is disposed before returning, which leaves the command free for the
            // caller's next statement.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    result.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    result.Amount = DbCommHelper.GetDecimalFromReader(reader, "amount");
                }
            }

            return result;
        }

        /// <summary>
        /// The stock row of a product on a location with the given serial, on any SSCC, without
        /// locking it.
        /// </summary>
        public StockData getStockData(SqlCommand command, int id_product, int id_location, string serial)
        {
            return getStockData(command, id_product, id_location, serial, null, false);
        }

        /// <summary>
        /// Adds amount (negative to take stock away) to the stock row id_stock. Without a row, one
        /// is created with that amount, for the serial (fetched or created first) and the SSCC.
        /// Returns the id of the stock row.
        /// </summary>
        public int updateOrInsertStock(SqlCommand command, int? id_stock, int id_product, int id_location, decimal amount, string serial, DateTime? serial_due_date, string serial_lot, int productType, long idt, int? id_location_from, int? id_location_to, bool is_sample, string production_line, int? id_sscc)
        {
            // A known row only gets its amount changed, and product, location, serial and SSCC are
            // ignored. That is why updateStockAmountOnPositionDetailDelete can pass zeros and
            // nulls for them. The sum is taken in SQL from the row's current value, not from an
            // amount the caller read earlier.
            if (id_stock != null)
            {
                command.CommandText = "UPDATE stock SET amount = amount + @amount, idt = @idt WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@amount", amount);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@id", id_stock.Value);
                command.ExecuteNonQuery();

                // Returning the given id lets callers handle both paths alike.
                return id_stock.Value;
            }

            // The serial is resolved before the INSERT text is set, because getOrInsertSerial
            // rewrites the command's text and parameters. Without a serial, the row is stored with
            // a NULL id_product_serial.
            int? id_product_serial = null;
            if (serial != null)
                id_product_serial = getOrInsertSerial(command, id_product, serial, serial_due_date, serial_lot, idt, is_sample, production_line);

            // OUTPUT INSERTED.id returns the new row's id as the single scalar that ExecuteScalar
            // reads below.
            command.CommandText = "INSERT INTO stock (id_product, id_location, id_product_serial, id_sscc, amount, insert_datetime, idt) " +
                                  "OUTPUT INSERTED.id " +
                                  "VALUES (@id_product, @id_location, @id_product_serial, @id_sscc, @amount, @insert_datetime, @idt)";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@id_location", id_location);
            command.Parameters.AddWithValue("@id_product_serial", id_product_serial != null ? (object)id_product_serial.Value : DBNull.Value);
            command.Parameters.AddWithValue("@id_sscc", id_sscc != null ? (object)id_sscc.Value : DBNull.Value);
            command.Parameters.AddWithValue("@amount", amount);
            // insert_datetime is the web server's local clock, not the database server's.
            command.Parameters.AddWithValue("@insert_datetime", DateTime.Now);
            command.Parameters.AddWithValue("@idt", idt);

            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// The id of the product's serial, created with the given data when the product has no
        /// serial of that name yet. An existing serial is returned as it is.
        /// </summary>
        public int getOrInsertSerial(SqlCommand command, int? id_product, string serial, DateTime? serial_due_date, string serial_lot, long idt, bool is_sample, string production_line = null, string manufacture_date = null)
        {
            // When this product already has a serial with this text, its stored due date, lot,
            // sample flag, line and manufacture date are kept, and the arguments for them are
            // ignored.
            command.CommandText = "SELECT id FROM product_serial WHERE id_product = @id_product AND serial = @serial";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@serial", serial);
            object id = command.ExecuteScalar();
            // No matching row makes ExecuteScalar return null, so the method goes on to create the
            // serial.
            if (id != null && id != DBNull.Value)
                return Convert.ToInt32(id);

            DateTime manufactureDate;
            // manufacture_date arrives as text and is parsed with the server's current culture.
            // Null or unparsable text is stored as NULL rather than rejected; for example, "not a
            // date" yields NULL.
            bool hasManufactureDate = DateTime.TryParse(manufacture_date, out manufactureDate);

            command.CommandText = "INSERT INTO product_serial (id_product, serial, serial_due_date, serial_lot, idt, is_sample, production_line, manufacture_date) " +
                                  "OUTPUT INSERTED.id " +
                                  "VALUES (@id_product, @serial, @serial_due_date, @serial_lot, @idt, @is_sample, @production_line, @manufacture_date)";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@serial", serial);
            // Missing values are sent as DBNull, because a parameter whose value is plain null is
            // not sent as SQL NULL.
            command.Parameters.AddWithValue("@serial_due_date", serial_due_date != null ? (object)serial_due_date.Value : DBNull.Value);
            command.Parameters.AddWithValue("@serial_lot", serial_lot ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@idt", idt);
            command.Parameters.AddWithValue("@is_sample", is_sample);
            command.Parameters.AddWithValue("@production_line", production_line ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@manufacture_date", hasManufactureDate ? (object)manufactureDate : DBNull.Value);

            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// The id of the stock row of the product, serial and SSCC on the location, or null when
        /// there is none.
        /// </summary>
        public static int? getStockIdIfExists(int id_product, int? id_product_serial, int id_location, int? id_sscc, SqlCommand command)
        {
            // Unlike getStockData, a null serial id or SSCC is matched exactly with IS NULL, so a
            // row without an SSCC is never confused with one on a pallet. When several rows match,
            // TOP 1 with ORDER BY id returns the lowest id.
            command.CommandText = "SELECT TOP 1 id FROM stock WHERE id_product = @id_product AND id_location = @id_location " +
                                  (id_product_serial == null ? "AND id_product_serial IS NULL " : "AND id_product_serial = @id_product_serial ") +
                                  (id_sscc == null ? "AND id_sscc IS NULL " : "AND id_sscc = @id_sscc ") +
                                  "ORDER BY id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@id_location", id_location);
            if (id_product_serial != null)
                command.Parameters.AddWithValue("@id_product_serial", id_product_serial.Value);
            if (id_sscc != null)
                command.Parameters.AddWithValue("@id_sscc", id_sscc.Value);

            object id = command.ExecuteScalar();
            // Both no row (null) and a NULL value (DBNull) map to a null result.
            return id == null || id == DBNull.Value ? (int?)null : Convert.ToInt32(id);
        }

        /// <summary>
        /// The due date of the serial that the stock row holds, or null.
        /// </summary>
        public DateTime? getStockDueDate(SqlCommand command, int id_stock)
        {
            // The inner join drops stock rows without a serial, so such a row gives null, the same
            // as a serial without a due date or an unknown stock id.
            command.CommandText = "SELECT product_serial.serial_due_date FROM stock " +
                                  "JOIN product_serial ON product_serial.id = stock.id_product_serial WHERE stock.id = @id_stock";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_stock", id_stock);
            object value = command.ExecuteScalar();
            return value == null || value == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(value);
        }

        /// <summary>
        /// The lot of the serial that the stock row holds, or null.
        /// </summary>
        public string getStockSerialLot(SqlCommand command, int id_stock)
        {
            // As with the due date, no serial, no lot and no stock row all give null.
            command.CommandText = "SELECT product_serial.serial_lot FROM stock " +
                                  "JOIN product_serial ON product_serial.id = stock.id_product_serial WHERE stock.id = @id_stock";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_stock", id_stock);
            object value = command.ExecuteScalar();
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        /// <summary>
        /// Delegates to the Manager side's DbCommStock with the same command, so the check runs
        /// inside the caller's transaction.
        /// </summary>
        public bool checkIfUniqueLotOnLocation(string serial, int locationId, int productId, SqlCommand command)
        {
            return new Manager.DatabaseClasses.DbCommStock().checkIfUniqueLotOnLocation(serial, locationId, productId, command);
        }

        /// <summary>
        /// A due date is bad when fewer days are left until it than the product requires for the
        /// document's type (due_date_expiration_length_receive or _issue). No due date, or a
        /// document type without such a rule, is never bad.
        /// </summary>
        public bool checkIfBadSerialDueDate(int id_product, DateTime? serial_due_date, int id_document_head, SqlCommand command)
        {
            if (serial_due_date == null)
                return false;

            // The document head's type selects the product column that holds the required
            // remaining days. A type that maps to no column means no rule applies.
            string expirationColumn = CommonFunctions.getObservedProductExpirationColumn(DocumentHeadMethods.GetDocumentType(command, id_document_head));
            if (string.IsNullOrEmpty(expirationColumn))
                return false;

            // The column name comes from the fixed list of getObservedProductExpirationColumn.
            command.CommandText = "SELECT " + expirationColumn + " FROM product WHERE id = @id_product";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            // A product with no value in that column has no requirement, so the due date passes.
            object days = command.ExecuteScalar();
            if (days == null || days == DBNull.Value)
                return false;

            // Only the dates are compared, not the time of day. For example, a due date 10 days
            // from today against 30 required days gives 10 < 30, which is bad; exactly 30 days
            // left is enough. A past due date gives a negative difference, which is bad whenever
            // the requirement is zero or more.
            return (serial_due_date.Value.Date - DateTime.Today).TotalDays < Convert.ToInt32(days);
        }

        /// <summary>
        /// Undoes what a document position detail did to stock: its amount goes back to the
        /// source stock row and leaves the destination stock row.
        /// </summary>
        public void updateStockAmountOnPositionDetailDelete(SqlCommand command, int id_document_position_detail, long idt)
        {
            // The detail is read first and its reader closed before any update, because the same
            // command runs both.
            decimal amount = 0;
            int? id_stock_from = null;
            int? id_stock_to = null;

            command.CommandText = "SELECT amount, id_stock_from, id_stock_to FROM document_position_detail WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id_document_position_detail);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // An unknown detail id changes nothing.
                if (!reader.Read())
                    return;

                amount = DbCommHelper.GetDecimalFromReader(reader, "amount");
                id_stock_from = DbCommHelper.GetIntNullableFromReader(reader, "id_stock_from");
                id_stock_to = DbCommHelper.GetIntNullableFromReader(reader, "id_stock_to");
            }

            // The ids are known, so updateOrInsertStock only adds to those rows and the other
            // arguments are placeholders. For example, a detail that moved 5 from row A to row B
            // gives A +5 and B -5. A detail with only one of the two ids changes only that row.
            // The detail row itself is left in place here.
            if (id_stock_from != null)
                updateOrInsertStock(command, id_stock_from, 0, 0, amount, null, null, null, 0, idt, null, null, false, null, null);
            if (id_stock_to != null)
                updateOrInsertStock(command, id_stock_to, 0, 0, -amount, null, null, null, 0, idt, null, null, false, null, null);
        }

        /// <summary>
        /// The product's stock per serial on the warehouse (any location under it) or on one
        /// location, earliest due date first. The product is product_id, or the product whose
        /// code is content. No stock throws DBCOMMSTOCK_STOCK_DOES_NOT_EXIST unless show_error is
        /// false, which gives an empty list.
        /// </summary>
        public ResponseStockForProductList GetStockForProduct(SqlCommand command, int? warehouse_id, int? location_id, string product_id, string content, bool? show_error = null)
        {
            ResponseStockForProductList result = new ResponseStockForProductList();
            result.stockList = new List<ResponseStockForProduct>();

            int productId;
            // product_id wins when it parses as an integer, and content is then ignored; otherwise
            // the product is found by code = content. For example, "17" selects product id 17,
            // while null or "ABC-1" makes the query search by content.
            bool byId = int.TryParse(product_id, out productId);

            // Amounts are summed per serial and due date across all matching locations and SSCCs,
            // and only positive rows count. The warehouse filter uses each location's root. Stock
            // without a serial forms one group with a null serial and date, which SQL Server sorts
            // first in ascending order.
            command.CommandText = "SELECT SUM(stock.amount) AS amount, product_serial.serial, product_serial.serial_due_date FROM stock " +
                                  "JOIN product ON product.id = stock.id_product " +
                                  "JOIN location ON location.id = stock.id_location " +
                                  "LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial " +
                                  "WHERE stock.amount > @zero " +
                                  (byId ? "AND stock.id_product = @id_product " : "AND product.code = @content ") +
                                  (warehouse_id == null ? "" : "AND location.id_location_root = @warehouse_id ") +
                                  (location_id == null ? "" : "AND stock.id_location = @location_id ") +
                                  "GROUP BY product_serial.serial, product_serial.serial_due_date " +
                                  "ORDER BY product_serial.serial_due_date";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@zero", 0);
            if (byId)
                command.Parameters.AddWithValue("@id_product", productId);
            else
                command.Parameters.AddWithValue("@content", content ?? (object)DBNull.Value);
            if (warehouse_id != null)
                command.Parameters.AddWithValue("@warehouse_id", warehouse_id.Value);
            if (location_id != null)
                command.Parameters.AddWithValue("@location_id", location_id.Value);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.stockList.Add(new ResponseStockForProduct
                    {
                        amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                        serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        serial_due_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date")
                    });
                }
            }

            // Only an explicit false suppresses the error; null, the default, behaves like true.
            if (result.stockList.Count == 0 && show_error != false)
                throw new BusinessLogicException(EnumErrorMsg.DBCOMMSTOCK_STOCK_DOES_NOT_EXIST);

            return result;
        }

        /// <summary>
        /// The same lookup as GetStockForProduct, for the scanner's scan helper.
        /// </summary>
        public ResponseStockForProductList GetStockForProductScanHelper(SqlCommand command, int? warehouse_id, int? location_id, string product_id, string content, bool? show_error)
        {
            return GetStockForProduct(command, warehouse_id, location_id, product_id, content, show_error);
        }

        /// <summary>
        /// One entry per stock row of the product on the location that holds stock: its serial,
        /// amount, due date and lot.
        /// </summary>
        public List<ResponseStockAllSerials> getStockDataAllSerials(SqlCommand command, int product_id, int location_id, bool useUpdlock)
        {
            List<ResponseStockAllSerials> result = new List<ResponseStockAllSerials>();

            // Each matching stock row is returned on its own, not grouped, so one serial held on
            // two SSCCs appears twice, each with its own stock id. Only positive amounts are
            // listed. With useUpdlock, the rows read stay locked until the transaction ends.
            command.CommandText = "SELECT stock.id, stock.amount, product_serial.serial, product_serial.serial_due_date, product_serial.serial_lot FROM stock " + (useUpdlock ? "WITH (UPDLOCK) " : "") +
                                  "LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial " +
                                  "WHERE stock.id_product = @id_product AND stock.id_location = @id_location AND stock.amount > @zero ORDER BY stock.id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", product_id);
            command.Parameters.AddWithValue("@id_location", location_id);
            command.Parameters.AddWithValue("@zero", 0);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add(new ResponseStockAllSerials
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        detail_amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                        serial_due_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                        serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot")
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Non-zero stock, one page (offset, limit) ordered by location and product, filtered by
        /// whatever is given: warehouse, location barcode, product, SSCC, serial. With a customer,
        /// dueDateAcceptable says whether the serial still has the customer's share of the
        /// product's shelf life left, as in the Manager's stock overview. The sums cover the page.
        /// </summary>
        public ResponseStockOverviewList getStockOverview(SqlCommand command, int offset, int limit, int? warehouse_id, string location_barcode, int? product_id, int? customer_id, int? document_type_id, int? sscc_id, int? product_serial_id)
        {
            ResponseStockOverviewList result = new ResponseStockOverviewList();
            List<string> conditions = new List<string>();
            // Stays 0 without a customer; with one, the SQL below uses it as a percentage of the
            // product's shelf life.
            int minSerialDueDatePercent = 0;

            if (customer_id != null)
            {
                // This lookup finishes before the main query's parameters are built, because both
                // use the same command. For an unknown customer, ExecuteScalar returns null, and
                // Convert.ToInt32 turns that into 0.
                command.CommandText = "SELECT COALESCE(customer.min_serial_due_date_percent, 0) FROM customer WHERE customer.id = @customer_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@customer_id", customer_id.Value);
                minSerialDueDatePercent = Convert.ToInt32(command.ExecuteScalar());
            }

            // Parameters are added next to their conditions and the text is set afterwards;
            // setting CommandText does not remove them.
            command.Parameters.Clear();
            // The amount condition is always present, so the WHERE clause is never empty. Using !=
            // keeps negative amounts as well as positive ones.
            conditions.Add(" stock.amount != @zero ");
            command.Parameters.AddWithValue("@zero", 0);
            if (warehouse_id != null)
            {
                conditions.Add(" location.id_location_root = @warehouse_id ");
                command.Parameters.AddWithValue("@warehouse_id", warehouse_id.Value);
            }
            // An empty barcode is treated like a missing one and does not filter.
            if (!string.IsNullOrEmpty(location_barcode))
            {
                conditions.Add(" location.barcode = @location_barcode ");
                command.Parameters.AddWithValue("@location_barcode", location_barcode);
            }
            if (product_id != null)
            {
                conditions.Add(" stock.id_product = @id_product ");
                command.Parameters.AddWithValue("@id_product", product_id.Value);
            }
            if (sscc_id != null)
            {
                conditions.Add(" stock.id_sscc = @id_sscc ");
                command.Parameters.AddWithValue("@id_sscc", sscc_id.Value);
            }
            if (product_serial_id != null)
            {
                conditions.Add(" stock.id_product_serial = @id_product_serial ");
                command.Parameters.AddWithValue("@id_product_serial", product_serial_id.Value);
            }
            // Bound in every case, though only the customer branch of the text refers to it.
            command.Parameters.AddWithValue("@min_serial_due_date_percent", minSerialDueDatePercent);
            command.Parameters.AddWithValue("@offset", offset);
            command.Parameters.AddWithValue("@limit", limit);

            // A serial is acceptable when the days left are at least the product's
            // due_date_expiration_length times the customer's percent over 100. For example, 360
            // days at 50 percent need 180 days left. At percent 0, any due date from today on is
            // accepted, and a serial without a due date always is. Without a customer, every row
            // reports 1. OFFSET/FETCH needs the ORDER BY, and stock.id as the last key keeps page
            // boundaries stable between calls.
            command.CommandText = "SELECT warehouse.barcode AS warehouseBarcode, warehouse.name AS warehouseName, location.barcode AS locationBarcode, location.name AS locationName, " +
                                  "product.code AS productCode, product.name AS productName, product_serial.serial, product_serial.serial_due_date, product_serial.serial_lot, stock.amount, " +
                                  "product_default_barcode.barcode AS product_default_barcode, product.amount_in_pack, product.amount_in_pack_2, " +
                                  (customer_id == null ? "1 AS dueDateAcceptable " :
                                  "CASE WHEN product_serial.serial_due_date IS NULL " +
                                  "OR DATEDIFF(DAY, GETDATE(), product_serial.serial_due_date) >= COALESCE(product.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100 " +
                                  "THEN 1 ELSE 0 END AS dueDateAcceptable ") +
                                  "FROM stock " +
                                  "JOIN product ON product.id = stock.id_product " +
                                  "JOIN location ON location.id = stock.id_location " +
                                  "LEFT JOIN location warehouse ON warehouse.id = location.id_location_root " +
                                  "LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial " +
                                  "LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = product.id AND product_default_barcode.is_default = 1 " +
                                  "WHERE " + string.Join(" AND ", conditions) +
                                  " ORDER BY location.barcode, product.code, stock.id OFFSET @offset ROWS FETCH NEXT @limit ROWS ONLY";

            // The sums cover only the rows of this page, not all matching stock.
            decimal sumAmount = 0;
            decimal sumAmountInPack = 0;
            decimal sumAmountInPack2 = 0;
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    decimal amount = DbCommHelper.GetDecimalFromReader(reader, "amount");
                    // Pack sizes are read as decimals for the sums here and again as strings for
                    // the response.
                    decimal amountInPack = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack");
                    decimal amountInPack2 = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_2");

                    result.overviewList.Add(new ManagerStockOverview
                    {
                        warehouseBarcode = DbCommHelper.GetStringFromReader(reader, "warehouseBarcode"),
                        warehouseName = DbCommHelper.GetStringFromReader(reader, "warehouseName"),
                        locationBarcode = DbCommHelper.GetStringFromReader(reader, "locationBarcode"),
                        locationName = DbCommHelper.GetStringFromReader(reader, "locationName"),
                        productCode = DbCommHelper.GetStringFromReader(reader, "productCode"),
                        productName = DbCommHelper.GetStringFromReader(reader, "productName"),
                        product_default_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                        serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        serialDueDateDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                        dueDateAcceptable = DbCommHelper.GetBooleanFromReader(reader, "dueDateAcceptable"),
                        serialLot = DbCommHelper.GetStringFromReader(reader, "serial_lot"),
                        amount = amount,
                        amountInPack = DbCommHelper.GetStringFromReader(reader, "amount_in_pack"),
                        amountInPack2 = DbCommHelper.GetStringFromReader(reader, "amount_in_pack_2")
                    });

                    sumAmount += amount;
                    // Pack counts are the amount divided by the pack size, skipped when the size
                    // is 0; for example, 24 units with 6 per pack add 4.
                    if (amountInPack != 0) sumAmountInPack += amount / amountInPack;
                    if (amountInPack2 != 0) sumAmountInPack2 += amount / amountInPack2;
                }
            }

            result.sumAmount = sumAmount;
            result.sumAmountInPack = sumAmountInPack;
            result.sumAmountInPack2 = sumAmountInPack2;

            return result;
        }

        /// <summary>
        /// Puts a stock line into the worker's transfer buffer, or with request.id changes the
        /// amount of a buffered line. The stock line is the product's serial (or no serial) on the
        /// location. A serial the product does not have, or a line without stock, gives id -1.
        /// The amount may not exceed the stock line's amount; a larger amount gives id -1 too.
        /// </summary>
        public ResponseStockTransfer insertOrUpdateStockTransfer(SqlCommand command, long idt, RequestStockTransfer request)
        {
            ResponseStockTransfer result = new ResponseStockTransfer();

            // The stock line is read with UPDLOCK, so it stays locked against other writers until
            // the caller's transaction ends. A null id_sscc matches the line on any SSCC.
            StockData stock = getStockData(command, request.id_product, request.id_location, request.serial, request.id_sscc, true);
            // The requested amount is compared with the whole stock line. For example, with 10 in
            // stock, a new_amount of 12 gives -1 and writes nothing, while 10 is allowed.
            if (stock.Id == null || request.new_amount > stock.Amount)
            {
                result.id = -1;
                return result;
            }

            // With an id, only amount, change_dt and idt change; the stock line found above serves
            // only the amount check.
            if (request.id != null)
            {
                command.CommandText = "UPDATE stock_transfer SET amount = @amount, change_dt = @change_dt, idt = @idt WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@amount", request.new_amount);
                command.Parameters.AddWithValue("@change_dt", DateTime.Now);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@id", request.id.Value);
                command.ExecuteNonQuery();
                result.id = request.id.Value;
            }
            else
            {
                // The new buffer line points at the stock row found above, so later reads get the
                // product, serial and lot through that row.
                command.CommandText = "INSERT INTO stock_transfer (id_worker, id_stock, id_product, id_location, amount, change_dt, idt) " +
                                      "OUTPUT INSERTED.id " +
                                      "VALUES (@id_worker, @id_stock, @id_product, @id_location, @amount, @change_dt, @idt)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_worker", request.id_worker);
                command.Parameters.AddWithValue("@id_stock", stock.Id.Value);
                command.Parameters.AddWithValue("@id_product", request.id_product);
                command.Parameters.AddWithValue("@id_location", request.id_location);
                command.Parameters.AddWithValue("@amount", request.new_amount);
                command.Parameters.AddWithValue("@change_dt", DateTime.Now);
                command.Parameters.AddWithValue("@idt", idt);
                result.id = Convert.ToInt32(command.ExecuteScalar());
            }

            // The line is read back to fill in product code, serial, due date, lot and warehouse.
            // If the read-back finds nothing, the response carries only the id.
            ResponseStockTransfer saved = getStockTransferList(command, null, result.id).Find(t => t.id == result.id);
            return saved ?? result;
        }

        /// <summary>
        /// Removes the listed lines from the buffer.
        /// </summary>
        public ResponseStockTransferDeleteResult deleteSelectedStockTransfer(SqlCommand command, RequestStockTransferIds request)
        {
            // Each id is deleted separately, and only if it belongs to the requesting worker. Ids
            // of other workers or unknown ids delete nothing and raise no error.
            foreach (int id in request.stockTransferIds)
            {
                command.CommandText = "DELETE FROM stock_transfer WHERE id = @id AND id_worker = @id_worker";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", id);
                command.Parameters.AddWithValue("@id_worker", request.id_worker);
                command.ExecuteNonQuery();
            }

            // The response carries nothing about how many lines were actually removed.
            return new ResponseStockTransferDeleteResult();
        }

        /// <summary>
        /// The buffered lines of a worker, or the one line id_stock_transfer, oldest first.
        /// </summary>
        public List<ResponseStockTransfer> getStockTransferList(SqlCommand command, int? id_worker, int? id_stock_transfer)
        {
            List<ResponseStockTransfer> result = new List<ResponseStockTransfer>();

            // A given id_stock_transfer takes precedence, and the worker is then not checked.
            // Product and serial come through the stock row, while location and warehouse come
            // from the buffer line's own location. The inner joins drop a line whose stock row,
            // product or location is missing.
            command.CommandText = "SELECT stock_transfer.id, stock_transfer.id_stock, stock_transfer.amount, stock_transfer.change_dt, stock_transfer.id_location, " +
                                  "location.id_location_root, product.code AS product_code, product_serial.serial, product_serial.serial_due_date, product_serial.serial_lot " +
                                  "FROM stock_transfer " +
                                  "JOIN stock ON stock.id = stock_transfer.id_stock " +
                                  "JOIN product ON product.id = stock.id_product " +
                                  "JOIN location ON location.id = stock_transfer.id_location " +
                                  "LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial " +
                                  "WHERE " + (id_stock_transfer != null ? "stock_transfer.id = @id" : "stock_transfer.id_worker = @id_worker") +
                                  " ORDER BY stock_transfer.id";
            command.Parameters.Clear();
            if (id_stock_transfer != null)
                command.Parameters.AddWithValue("@id", id_stock_transfer.Value);
            else
                command.Parameters.AddWithValue("@id_worker", id_worker ?? -1);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add(new ResponseStockTransfer
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                        changeDt = DbCommHelper.GetDateTimeFromReader(reader, "change_dt"),
                        id_location = DbCommHelper.GetIntFromReader(reader, "id_location"),
                        warehouse_id = DbCommHelper.GetIntFromReader(reader, "id_location_root"),
                        product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                        serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        serial_due_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                        serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot")
                    });
                }
            }

            return result;
        }
    }
}
