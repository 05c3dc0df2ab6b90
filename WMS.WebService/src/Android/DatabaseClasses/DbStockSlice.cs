/*
 * Loads the stock rows a document can draw from. One SQL batch finds the document's products and
 * source roots, then returns positive stock with its serial, SSCC, location, warehouse and product
 * details, minus rows that fail the due-date checks. Load first uses the caller's SqlCommand to
 * read the document type, the customer and the customer's minimum due-date percent, then builds
 * and runs the batch and reads two result sets into a DbStockSlice. It then reuses the same
 * command for document settings and trims the list in memory by location usage type, due-date
 * window and refund status. The command's text and parameters are overwritten along the way.
 * StockRow is the flat record each result row maps into.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using WMS.Domain.Android.Response;
using static WMS.Domain.IFC;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    /// <summary>
    /// Result of Load: the document head id, the head's source location and the stock rows left
    /// after both the SQL and the in-memory filters.
    /// </summary>
    public sealed class DbStockSlice
    {
        public int Id_Document_Head { get; set; }
        /// <summary>
        /// Comes from the first result set (document_head.id_location_from); null when the head row
        /// is missing or its value is NULL.
        /// </summary>
        public int? Root_Location_From { get; set; }
        /// <summary>
        /// Rows arrive in the batch's ORDER BY order (location, product, due date, insert time,
        /// stock id), and the later RemoveAll calls keep that relative order.
        /// </summary>
        public List<StockRow> Stock { get; } = new List<StockRow>();

        /// <summary>
        /// A null productId means every product on the document's positions or its linked picking
        /// positions; a value narrows the slice to that product. The command needs a usable
        /// connection, because it runs several queries before and after the main batch.
        /// </summary>
        public static DbStockSlice Load(SqlCommand command, int documentHeadId, int? productId)
        {
            var documentType = DocumentHeadMethods.GetDocumentType(command, documentHeadId);
            // The returned column name is spliced into SQL as an identifier, so it must name a
            // real product column; null or empty turns the product due-date check into a constant
            // 1.
            var productDueDateColumn = CommonFunctions.getObservedProductExpirationColumn(documentType);
            var customerId = DocumentHeadMethods.GetDocumentCustomerIdFromHeadId(command, documentHeadId);

            // Stays null when the document has no customer, the customer row is missing, or the
            // stored value is NULL or not positive; null turns off both due-date checks in the
            // batch.
            int? minCustomerDueDatePercent = null;
            if (customerId.HasValue)
            {
                command.CommandText = @"
                    SELECT customer.min_serial_due_date_percent
                    FROM customer
                    WHERE customer.id = @customer_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@customer_id", customerId.Value);
                // ExecuteScalar returns null when no customer row matches; null passes the DBNull
                // test and Convert.ToInt32(null) gives 0, which then maps to null below.
                var customerResult = command.ExecuteScalar();
                if (customerResult != DBNull.Value)
                {
                    int tmp = Convert.ToInt32(customerResult);
                    minCustomerDueDatePercent = tmp > 0 ? tmp : (int?)null; // 0 = not active
                }

            }

            // Customer due-date expression
            string customerDueDateExpr =
                minCustomerDueDatePercent == null
                    ? "1 AS customer_due_date_acceptable"
                    : "CASE\r\n" +
                      "                WHEN (\r\n" +
                      "                        (ps.serial_due_date IS NOT NULL\r\n" +
                      "                         AND DATEDIFF(DAY, GETDATE(), ps.serial_due_date)\r\n" +
                      "                             >= COALESCE(p.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100)\r\n" +
                      "                        OR ps.serial_due_date = @ignore_date\r\n" +
                      "                     )\r\n" +
                      "                     OR ps.serial_due_date IS NULL\r\n" +
                      "                THEN 1\r\n" +
                      "                ELSE 0\r\n" +
                      "                END AS customer_due_date_acceptable";

            // Product due-date expression
            // We interpolate the *literal column name* because you can’t parameterize identifiers.
            string productDueDateExpr =
                string.IsNullOrEmpty(productDueDateColumn) || minCustomerDueDatePercent == null
                    ? "1 AS product_due_date_acceptable"
                    : $"CASE\r\n                WHEN (\r\n                        (ps.serial_due_date IS NOT NULL\r\n                         AND DATEDIFF(DAY, GETDATE(), ps.serial_due_date)\r\n                             >= COALESCE(p.{productDueDateColumn}, 0))\r\n                        OR ps.serial_due_date = @ignore_date\r\n                     )\r\n                     OR ps.serial_due_date IS NULL\r\n                THEN 1\r\n                ELSE 0\r\n                END AS product_due_date_acceptable";

            // Both due-date expressions become columns of the slice CTE. A row passes the customer
            // check when its serial due date is NULL, equals @ignore_date, or lies at least
            // due_date_expiration_length * percent / 100 days ahead; with a length of 200 and a
            // percent of 25 it needs 50 days, so a serial due in 49 days scores 0 and the outer
            // WHERE drops it. The product check instead needs the full day count stored in the
            // chosen product column.
            string sql = $@"
            SET NOCOUNT ON;

            DECLARE @ignore_date DATE = '1900-01-01';
            DECLARE @primary_root_location INT;

            SELECT @primary_root_location = dh.id_location_from
            FROM document_head dh
            WHERE dh.id = @id_document_head;

            -- result set 1: primary root location (document head)
            SELECT @primary_root_location AS root_location_from;

            -- result set 2: stock slice (optionally narrowed by product)
            WITH products AS (
                SELECT DISTINCT dp.id_product
                FROM document_position dp
                WHERE dp.id_document_head = @id_document_head

                UNION

                SELECT DISTINCT pp.id_product
                FROM picking_head_link l
                JOIN picking_head ph       ON ph.id = l.id_picking_head
                JOIN picking_position pp   ON pp.id_picking_head = ph.id
                WHERE l.id_document_head = @id_document_head
            ),
            roots AS (
                -- primary warehouse root from document head
                SELECT @primary_root_location AS id_root

                UNION

                -- per-position override: picking_position.id_location_from already stores warehouse root
                SELECT DISTINCT pp.id_location_from AS id_root
                FROM picking_head_link l
                JOIN picking_head ph       ON ph.id = l.id_picking_head
                JOIN picking_position pp   ON pp.id_picking_head = ph.id
                WHERE l.id_document_head = @id_document_head
                  AND pp.id_location_from IS NOT NULL
            ),
            locs AS (
                -- include the root locations themselves
                SELECT id_root AS id_location
                FROM roots

                UNION

                -- include all locations that belong to any of the roots
                SELECT loc.id
                FROM location loc
                JOIN roots r ON r.id_root = loc.id_location_root
            ),
            slice AS (
                    SELECT
                    s.id                AS id_stock,
                    s.id_product        AS id_product,
                    s.id_location       AS id_location,
                    l.code              AS location_code,
                    l.name              AS location_name,
                    l.id_location_type  AS location_type,
                    s.id_product_serial AS id_product_serial,
                    s.id_sscc           AS id_sscc,
                    sscc.code           AS sscc_code,                
                    s.amount            AS amount,
                    s.insert_datetime   AS insert_datetime,
                    ps.serial           AS serial,
                    ps.serial_lot       AS serial_lot,
                    CASE
                        WHEN ps.serial_due_date IS NULL OR ps.serial_due_date <= @ignore_date THEN NULL
                        ELSE ps.serial_due_date
                    END AS serial_due_date,
                    ps.idt              AS serial_idt,
                    {customerDueDateExpr},
                    {productDueDateExpr},
                    ps.is_sample        AS is_sample,
                    ps.production_line  AS production_line,
                    ps.insert_dt        AS insert_dt,
                    ps.description      AS description,
                    ps.note             AS note,
                    ps.quarantine       AS quarantine,
                    ps.cleanliness      AS cleanliness,
                    ps.manufacture_date AS manufacture_date,
                    l.weight            AS location_weight,
                    p.due_date_expiration_length AS due_date_expiration_length,
                    p.due_date_expiration_length_issue AS due_date_expiration_length_issue,
                    l.id_location_usage_type AS location_usage_type,
                    l.id_location_root  AS id_warehouse,
                    wh.code             AS warehouse_code,
                    wh.name             AS warehouse_name,
                    p.fragile           AS fragile
                FROM stock s
                JOIN products pr ON pr.id_product = s.id_product
                JOIN locs lc     ON lc.id_location = s.id_location
                LEFT JOIN product_serial ps ON ps.id = s.id_product_serial
                LEFT JOIN location l        ON l.id = s.id_location
                LEFT JOIN location wh ON wh.id = l.id_location_root
                LEFT JOIN product p         ON p.id = s.id_product  
                LEFT JOIN sscc ON sscc.id = s.id_sscc
                WHERE s.amount > 0
                  AND s.id_product = ISNULL(@product_id, s.id_product)
                  AND (sscc.id_status = @sscc_active_status OR sscc.id_status IS NULL)
            )
            SELECT *
            FROM slice
            WHERE customer_due_date_acceptable = @acceptable
              AND product_due_date_acceptable = @acceptable
            ORDER BY id_location, id_product, serial_due_date, insert_datetime, id_stock;";


            // Clearing is needed because the command still holds @customer_id, or other
            // parameters, from the earlier lookups.
            command.Parameters.Clear();
            // The batch returns two result sets. The first is the head's id_location_from. The
            // second is the stock rows: products joins the document's positions with those of
            // linked picking heads; roots joins the head's source location with the picking
            // positions' source locations; locs adds every location whose id_location_root is one
            // of those roots.
            command.CommandText = sql;
            command.CommandType = CommandType.Text;

            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            // Set to 1, so the outer WHERE keeps only rows where both due-date flags are 1.
            command.Parameters.AddWithValue("@acceptable", 1);
            // A stock row on an SSCC passes only if that SSCC has this status; rows with no SSCC
            // pass through the NULL branch of the condition.
            command.Parameters.AddWithValue("@sscc_active_status", EnumStatus.SSCC_ACTIVE);

            {
                // Typed explicitly as Int so that a DBNull value still carries a SQL type;
                // ISNULL(@product_id, s.id_product) then compares each row with itself, so NULL
                // applies no product filter.
                var p = command.Parameters.Add("@product_id", SqlDbType.Int);
                p.Value = (object)productId ?? DBNull.Value;
            }
            // Only the customer due-date expression refers to this parameter, and that expression
            // appears in the batch only when the percent is set.
            if (minCustomerDueDatePercent != null)
                command.Parameters.AddWithValue("@min_serial_due_date_percent", minCustomerDueDatePercent);

            var fs = new DbStockSlice { Id_Document_Head = documentHeadId };

            // The reader is disposed before the setting lookups below reuse command, since by
            // default a connection cannot run another command while a reader on it is still open.
            using (var reader = command.ExecuteReader())
            {
                // SELECT of a variable yields exactly one row even when no head matches, so this
                // Read succeeds and the value may be NULL.
                if (reader.Read())
                    fs.Root_Location_From = DbCommHelper.GetIntNullableFromReader(reader, "root_location_from");

                // Moves to the stock slice; if there is no second result set, Stock stays empty.
                if (reader.NextResult())
                {
                    while (reader.Read())
                    {
                        // Each property is read by column alias, so any alias renamed in the batch
                        // must be renamed here too.
                        var row = new StockRow
                        {
                            Id_Stock = DbCommHelper.GetIntFromReader(reader, "id_stock"),
                            Id_Product = DbCommHelper.GetIntFromReader(reader, "id_product"),

                            Id_Location = DbCommHelper.GetIntFromReader(reader, "id_location"),
                            Location_Code = DbCommHelper.GetStringFromReader(reader, "location_code"),
                            Location_Name = DbCommHelper.GetStringFromReader(reader, "location_name"),
                            Location_Type = DbCommHelper.GetIntNullableFromReader(reader, "location_type"),
                            Location_Usage_Type = DbCommHelper.GetIntNullableFromReader(reader, "location_usage_type"),

                            Id_Warehouse = DbCommHelper.GetIntFromReader(reader, "id_warehouse"),
                            Warehouse_Code = DbCommHelper.GetStringFromReader(reader, "warehouse_code"),
                            Warehouse_Name = DbCommHelper.GetStringFromReader(reader, "warehouse_name"),

                            Id_Product_Serial = DbCommHelper.GetIntNullableFromReader(reader, "id_product_serial"),
                            Serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                            Serial_Lot = DbCommHelper.GetStringFromReader(reader, "serial_lot"),

                            Id_Sscc = DbCommHelper.GetIntNullableFromReader(reader, "id_sscc"),
                            Sscc_Code = DbCommHelper.GetStringFromReader(reader, "sscc_code"),

                            Amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                            Insert_Datetime = DbCommHelper.GetDateTimeFromReader(reader, "insert_datetime"),

                            Serial_Due_Date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                            Serial_Idt = DbCommHelper.GetIntNullableFromReader(reader, "serial_idt"),

                            Is_Sample = DbCommHelper.GetBooleanFromReader(reader, "is_sample"),
                            Production_Line = DbCommHelper.GetStringFromReader(reader, "production_line"),
                            Insert_Dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_dt"),
                            Description = DbCommHelper.GetStringFromReader(reader, "description"),
                            Note = DbCommHelper.GetStringFromReader(reader, "note"),
                            Quarantine = DbCommHelper.GetBooleanFromReader(reader, "quarantine"),
                            Cleanliness = DbCommHelper.GetDecimalNullableFromReader(reader, "cleanliness"),
                            Manufacture_Date = DbCommHelper.GetDateTimeNullableFromReader(reader, "manufacture_date"),
                            Location_Weight = DbCommHelper.GetIntNullableFromReader(reader, "location_weight"),
                            Due_Date_Expiration_Length = DbCommHelper.GetIntNullableFromReader(reader, "due_date_expiration_length"),
                            Due_Date_Expiration_Length_Issue = DbCommHelper.GetIntNullableFromReader(reader, "due_date_expiration_length_issue"),

                            Fragile = DbCommHelper.GetBooleanFromReader(reader, "fragile"),

                            Customer_DueDate_Acceptable = DbCommHelper.GetBooleanFromReader(reader, "customer_due_date_acceptable"),
                            Product_DueDate_Acceptable = DbCommHelper.GetBooleanFromReader(reader, "product_due_date_acceptable"),
                        };

                        fs.Stock.Add(row);
                    }
                }
            }

            // Apply business filters in C# (location usage type, document setting, refund logic)
            bool prioritizeCloserToDueDateExpirate = false;
            // The in-memory expiry filter turns on only when this setting exists and its int value
            // is exactly 1.
            ResponseDocumentSetting serialDueDateSetting = MenuMethods.getDocumentSpecificSettingForDocument(command, documentHeadId, WMS.Domain.IFC.DOCUMENT_SETTING.CHECK_IF_SERIAL_DUE_DATE_EXPIRED);
            if (serialDueDateSetting != null && serialDueDateSetting.intValue.HasValue)
            {

                prioritizeCloserToDueDateExpirate = serialDueDateSetting.intValue.GetValueOrDefault() == 1;
            }

            // Waits synchronously for the refund check; its result is used only to decide whether
            // rows with zero or negative amounts are dropped.
            bool isItemRefund = DbCommPosition.checkIfRefund(documentHeadId, command).Result;
            // A missing LOCATION_USAGE_TYPE setting, or one with no int value, leaves this null.
            int? allowedLocationUsageType = CommonFunctions.GetDocumentSetting(command, null, null, documentHeadId, false, WMS.Domain.IFC.DOCUMENT_SETTING.LOCATION_USAGE_TYPE)?.Int_value;

            int allowedLocationUsageValue;
            if (allowedLocationUsageType == null)
            {
                // With no setting, the widest option applies, so locations of usage type 1 and 2
                // are both allowed.
                allowedLocationUsageValue = (int)ALLOW_LOCATION_USAGE_TYPE.STORAGE_SUBJECT_TO_MARKING_AND_ISSUES_AND_MATERIAL_HANDLING;
            }
            else
            {
                allowedLocationUsageValue = allowedLocationUsageType.Value;
            }

            // location usage type gating
            fs.Stock.RemoveAll(r =>
            {
                // Rows with no usage type are always removed, including stock whose location row
                // was not found by the LEFT JOIN.
                if (r.Location_Usage_Type == null) return true;
                int u = r.Location_Usage_Type.Value;

                // ISSUES keeps only usage type 1, MATERIAL_HANDLING keeps only 2, and the combined
                // value keeps both; any other setting value removes every row.
                switch ((ALLOW_LOCATION_USAGE_TYPE)allowedLocationUsageValue)
                {
                    case ALLOW_LOCATION_USAGE_TYPE.STORAGE_SUBJECT_TO_MARKING_AND_ISSUES:
                        return u != 1;
                    case ALLOW_LOCATION_USAGE_TYPE.STORAGE_SUBJECT_TO_MARKING_AND_MATERIAL_HANDLING:
                        return u != 2;
                    case ALLOW_LOCATION_USAGE_TYPE.STORAGE_SUBJECT_TO_MARKING_AND_ISSUES_AND_MATERIAL_HANDLING:
                        return !(u == 1 || u == 2);
                    default:
                        return true;
                }
            });

            // document setting 2006: prioritize closer to due date expirate
            if (prioritizeCloserToDueDateExpirate && fs.Stock.Count > 0)
            {
                // Compares by date only: a row is dropped when its serial due date falls before
                // today plus the product's due_date_expiration_length days. For example, a length
                // of 30 keeps a serial due in 40 days and drops one due in 20; rows without a due
                // date or without a positive length stay.
                var today = DateTime.Today;

                fs.Stock.RemoveAll(r =>
                    r.Serial_Due_Date.HasValue
                    && r.Due_Date_Expiration_Length != null
                    && r.Due_Date_Expiration_Length > 0
                    && r.Serial_Due_Date.Value.Date < today.AddDays(r.Due_Date_Expiration_Length.Value)
                );
            }

            // refund logic: if NOT refund → only positive stock
            if (!isItemRefund)
            {
                // For documents that are not refunds, rows with zero or negative amounts are
                // removed.
                fs.Stock.RemoveAll(s => s.Amount <= 0M);
            }

            return fs;
        }

        /// <summary>
        /// One stock row of the slice; nullable properties match columns that can come back NULL
        /// through the batch's LEFT JOINs.
        /// </summary>
        public sealed class StockRow
        {
            public int Id_Stock { get; set; }
            public int Id_Product { get; set; }

            public bool Fragile { get; set; }

            public int Id_Location { get; set; }
            public string Location_Code { get; set; }
            public string Location_Name { get; set; }
            public int? Location_Type { get; set; }

            /// <summary>
            /// Read from the location's id_location_root, the same root link that the locs CTE uses
            /// to gather locations.
            /// </summary>
            public int Id_Warehouse { get; set; }
            public string Warehouse_Code { get; set; }
            public string Warehouse_Name { get; set; }

            public int? Id_Product_Serial { get; set; }
            public int? Id_Sscc { get; set; }
            public string Sscc_Code { get; internal set; }

            public decimal Amount { get; set; }
            public DateTime Insert_Datetime { get; set; }

            public string Serial { get; set; }
            public string Serial_Lot { get; set; }

            public DateTime? Serial_Due_Date { get; set; }
            public int? Serial_Idt { get; set; }

            public int? Location_Weight { get; set; }
            /// <summary>
            /// The product's day count: the customer SQL check scales it by the percent, while the
            /// in-memory expiry filter uses it as a whole number of days.
            /// </summary>
            public int? Due_Date_Expiration_Length { get; internal set; }
            public int? Due_Date_Expiration_Length_Issue { get; internal set; }

            public int? Location_Usage_Type { get; set; }

            public bool Is_Sample { get; set; }
            public string Production_Line { get; set; }
            public DateTime? Insert_Dt { get; set; }
            public string Description { get; set; }
            public string Note { get; set; }
            public bool Quarantine { get; set; }
            public decimal? Cleanliness { get; set; }
            public DateTime? Manufacture_Date { get; set; }

            public bool Customer_DueDate_Acceptable { get; set; }
            public bool Product_DueDate_Acceptable { get; set; }
        }
    }
}
