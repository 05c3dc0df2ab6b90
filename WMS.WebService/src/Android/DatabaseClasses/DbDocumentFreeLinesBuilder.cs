/*
 * Builds the view lines for a document's free positions, meaning positions of one document head
 * that have no picking position, optionally narrowed to one product. It then attaches to each line
 * the picks already booked on it. Two queries run in order on the same caller-supplied command.
 * The first yields one line per position, with its total quantity and its main source location and
 * warehouse. The second yields one pick per document position detail. The picks are grouped by
 * position id and merged into the lines from the first pass, so the returned list keeps the first
 * query's order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Android.Internal;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses {
    /// <summary>
    /// Stateless helper. All database access goes through the command passed in, so its connection
    /// and any transaction belong to the caller.
    /// </summary>
    public static class DbDocumentFreeLinesBuilder {
        /// <summary>
        /// Returns the lines ordered by document position id. A null productId means every product
        /// on the document head.
        /// </summary>
        public static List<DocumentPositionViewLine> Build(SqlCommand command, int documentHeadId, int? productId)
        {
            // doc_pos picks the positions. pos_sums totals the detail amounts per position; its
            // LEFT JOIN gives a position without details a NULL sum, which the outer ISNULL turns
            // into 0. pos_src totals amounts per position and source location, then ranks the
            // locations by largest total, breaking ties by lowest location id. Example: 3 from
            // location 5 and 8 from location 7 makes 7 rank 1; 4 and 4 makes 5 rank 1. Only rank 1
            // is joined, so each position yields at most one row. Its inner joins drop details
            // without source stock, leaving the source columns NULL.
            const string sql = @"
            SET NOCOUNT ON;

            WITH doc_pos AS (
                SELECT dp.id AS doc_position_id, dp.id_product
                FROM document_position dp
                WHERE dp.id_document_head = @id_document_head
                  AND dp.id_picking_position IS NULL
                  AND (@product_id IS NULL OR dp.id_product = @product_id)
            ),
            pos_sums AS (
                SELECT dp.id               AS doc_position_id,
                       SUM(dpd.amount)     AS qty_on_doc
                FROM document_position dp
                LEFT JOIN document_position_detail dpd
                       ON dpd.id_document_position = dp.id
                WHERE dp.id_document_head = @id_document_head
                  AND dp.id_picking_position IS NULL
                  AND (@product_id IS NULL OR dp.id_product = @product_id)
                GROUP BY dp.id
            ),
            pos_src AS (
                SELECT dp.id                        AS doc_position_id,
                       sf.id_location               AS source_id_location_from,
                       loc.id_location_root         AS id_warehouse,
                       wh.code                      AS warehouse_code,
                       wh.name                      AS warehouse_name,
                       SUM(dpd.amount)              AS qty_sum,
                       ROW_NUMBER() OVER (
                           PARTITION BY dp.id
                           ORDER BY SUM(dpd.amount) DESC, sf.id_location ASC
                       ) AS rn
                FROM document_position dp
                JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                JOIN stock sf ON sf.id = dpd.id_stock_from
                JOIN location loc ON loc.id = sf.id_location
                LEFT JOIN location wh ON wh.id = loc.id_location_root
                WHERE dp.id_document_head = @id_document_head
                  AND dp.id_picking_position IS NULL
                  AND (@product_id IS NULL OR dp.id_product = @product_id)
                GROUP BY dp.id,
                         sf.id_location,
                         loc.id_location_root,
                         wh.code,
                         wh.name
            )
            SELECT
                dp.doc_position_id,
                p.id                        AS product_id,
                p.code                      AS product_code,
                p.amount_in_pack            AS amount_in_pack_1,
                p.amount_in_pack_2          AS amount_in_pack_2,
                p.name                      AS product_name,
                p.id_product_type           AS product_type,
                p.id_bookkeeping_type       AS id_bookkeeping_type,
                p.visible_on_terminal       AS product_visible_on_terminal,
                COALESCE(p.allowed_qty_deviation,0)     AS product_allowed_quantity_deviation,
                ISNULL(ps.qty_on_doc, 0)    AS qty_on_doc,
                src.source_id_location_from AS source_id_location_from,
                src.id_warehouse            AS id_warehouse,
                src.warehouse_code          AS warehouse_code,
                src.warehouse_name          AS warehouse_name
            FROM doc_pos dp
            JOIN product p        ON p.id = dp.id_product
            LEFT JOIN pos_sums ps ON ps.doc_position_id = dp.doc_position_id
            LEFT JOIN pos_src src ON src.doc_position_id = dp.doc_position_id AND src.rn = 1
            ORDER BY dp.doc_position_id;";

            // The command is shared, so parameters from any earlier use are cleared. Afterwards
            // the two added below are the only ones sent.
            command.Parameters.Clear();
            command.CommandText = sql;
            command.CommandType = CommandType.Text;
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            // A C# null would leave the parameter without a value, so DBNull is sent instead. That
            // makes "@product_id IS NULL" true and disables the product filter.
            command.Parameters.AddWithValue("@product_id", (object)productId ?? DBNull.Value);

            var list = new List<DocumentPositionViewLine>();

            using (var reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    // The query already turns a missing sum into 0, so this column is never NULL.
                    var qtyOnDoc = reader.GetDecimalFromReader("qty_on_doc");
                    var amountInPack1 = reader.GetDecimalNullableFromReader("amount_in_pack_1");
                    var amountInPack2 = reader.GetDecimalNullableFromReader("amount_in_pack_2");
                    // The query already coalesces this to 0, so the nullable read gets a value for
                    // every row that has a product.
                    var prodDeviation = reader.GetIntNullableFromReader("product_allowed_quantity_deviation");
                    var prodVisible = reader.GetBooleanFromReader("product_visible_on_terminal");

                    // A free position has no order position or picking detail, so those ids are
                    // null. The expected sum is set equal to what is on the document, so expected
                    // and actual match. A negative total marks the line as a receipt, e.g. -5
                    // gives Is_Receive = true and 5 gives false.
                    var request = new AllocationRequest {
                        Id_Order_Position = null,
                        Picking_Position_Detail_Id = null,
                        Id_Document_Position = reader.GetIntFromReader("doc_position_id"),
                        Id_Product = reader.GetIntFromReader("product_id"),
                        Product_Type = reader.GetIntFromReader("product_type"),
                        Product_Code = reader.GetStringFromReader("product_code"),
                        Product_Name = reader.GetStringFromReader("product_name"),
                        Id_Bookkeeping_Type = reader.GetIntFromReader("id_bookkeeping_type"),
                        Visible_On_Terminal = prodVisible,
                        Product_Component_Amount = 0m,
                        Qty_Expected_Per_Line = 0m,
                        Qty_Already_On_Doc = qtyOnDoc,
                        Is_Receive = qtyOnDoc < 0,
                        Qty_Expected_Per_Position_Sum = qtyOnDoc,
                        Is_Delegated = false,
                        Hard_Reservation = 0m,
                        Amount_In_Pack_1 = amountInPack1,
                        Amount_In_Pack_2 = amountInPack2,
                        Product_Allowed_Quantity_Deviation = prodDeviation
                    };                

                    // Free positions are not allocated from stock, so BuildLine gets an allocation
                    // result with every quantity at zero.
                    var dummyAlloc = new StockToOrderAlocator.AllocationResult { QtyNeed = 0m, QtyAllocated = 0m, QtyMissing = 0m };

                    // Reuses the shared line builder so free lines have the same shape as
                    // order-driven lines. Product code and name travel inside the request, and the
                    // optional inputs are passed as null.
                    var line = DocumentViewBuilder.BuildLine(
                        req: request,
                        alloc: dummyAlloc,
                        productCode: null,
                        productName: null,
                        onDocPicks: null,
                        productIdsWithReservationCap: null);

                    // These assignments come after BuildLine, so they override whatever it set for
                    // these fields. The source and warehouse values come from the top-ranked
                    // source row of pos_src.
                    line.Qty_OnDoc_After = 0m;
                    line.Source_Id_Location_From = reader.GetIntNullableFromReader("source_id_location_from");
                    line.Product_Type_Short_Code = IFC.MapProductTypeShortCode(reader.GetIntFromReader("product_type"));
                    line.Id_Warehouse = reader.GetIntFromReader("id_warehouse");
                    line.Warehouse_Code = reader.GetStringFromReader("warehouse_code");
                    line.Warehouse_Name = reader.GetStringFromReader("warehouse_name");

                    list.Add(line);
                }
            }

            // The first reader's using block has closed it, which is required before the same
            // command can execute again. Parameters are cleared again because the command text is
            // being replaced.
            command.Parameters.Clear();
            // Uses the same head, picking-position and product filters as the first query, so
            // every pick belongs to a line built above. Grouping by dpd.id gives one row per
            // document position detail, and SUM(dpd.amount) is that detail's amount. The LEFT
            // JOINs keep a detail even when its stock, location, SSCC or serial row is missing.
            command.CommandText = @"
                SELECT 
                    sf.id                           AS source_id_stock_from,                    
                    dp.id                           AS doc_position_id,
                    dpd.id                          AS id_document_position_detail, 
                    sf.id_location                  AS id_location_from,
                    loc.code                        AS location_code,
                    loc.name                        AS location_name,
                    loc.id_location_usage_type      AS location_usage_type,
                    loc.id_location_type            AS location_type,
                    loc.id_location_root            AS id_warehouse,      -- still selected, used only if you ever need it later
                    wh.code                         AS warehouse_code,    -- not mapped to ProductPick
                    wh.name                         AS warehouse_name,    -- not mapped to ProductPick
                    dpd.id_product_serial           AS id_product_serial,
                    ps.serial                       AS serial,
                    ps.serial_due_date              AS serial_due_date,
                    ps.serial_lot                   AS serial_lot,
                    ps.is_sample                    AS is_sample,
                    ps.production_line              AS production_line,
                    ps.insert_dt                    AS insert_dt,
                    ps.description                  AS description,
                    ps.note                         AS note,
                    ps.quarantine                   AS quarantine,
                    ps.cleanliness                  AS cleanliness,
                    ps.manufacture_date             AS manufacture_date,
                    dpd.bad_serial_due_date         AS bad_serial_due_date,
                    sf.id_sscc                      AS id_sscc,
                    scc.code                        AS sscc_code,
                    p.fragile                       AS fragile,
                    SUM(dpd.amount)                 AS qty
                FROM document_position dp
                JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                LEFT JOIN stock sf                     ON sf.id = dpd.id_stock_from 
                LEFT JOIN sscc scc                ON scc.id = sf.id_sscc
                LEFT JOIN location loc                 ON loc.id = sf.id_location
                LEFT JOIN location wh             ON wh.id = loc.id_location_root
                LEFT JOIN product_serial ps       ON ps.id = dpd.id_product_serial
                JOIN product p                    ON p.id = dp.id_product
                WHERE dp.id_document_head = @id_document_head
                  AND dp.id_picking_position IS NULL
                  AND (@product_id IS NULL OR dp.id_product = @product_id)
                GROUP BY
                         dp.id,
                         dpd.id, 
                         sf.id_location,
                         loc.code,
                         loc.name,
                         loc.id_location_root,
                         wh.code,
                         wh.name,
                         dpd.id_product_serial,
                         sf.id_sscc,
                         scc.code,
                         loc.id_location_usage_type,
                         loc.id_location_type,
                         p.fragile,
                         ps.serial,
                         ps.serial_due_date,
                         ps.serial_lot,
                         ps.is_sample,
                         ps.production_line,
                         ps.insert_dt,
                         ps.description,
                         ps.note,
                         ps.quarantine,
                         ps.cleanliness,
                         ps.manufacture_date,
                         dpd.bad_serial_due_date,
                         sf.id
                ORDER BY dp.id;";
            command.CommandType = CommandType.Text;
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            command.Parameters.AddWithValue("@product_id", (object)productId ?? DBNull.Value);

            // Maps a document position id to the picks read for it, in reader order.
            var byDoc = new Dictionary<int, List<DocumentPositionViewLine.ProductPick>>();

            using (var reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    // Picks are keyed only by document position id, matching Id_Document_Position
                    // on the lines.
                    var keyId = reader.GetIntFromReader("doc_position_id"); // take only by doc

                    // Qty_Filled is the booked amount of the detail. Nothing remains to fill on a
                    // free position, so Qty_Still_To_Fill is 0.
                    var item = new DocumentPositionViewLine.ProductPick {
                        Source_Id_Stock_From = reader.GetIntNullableFromReader("source_id_stock_from"),
                        Id_Picking_Position_Detail = null,
                        Id_Document_Position_Detail = reader.GetIntNullableFromReader("id_document_position_detail"),
                        Id_Location = reader.GetIntFromReader("id_location_from"),
                        Location_Code = reader.GetStringFromReader("location_code"),
                        Location_Name = reader.GetStringFromReader("location_name"),
                        Location_Usage_Type = reader.GetIntFromReader("location_usage_type"),
                        Location_Type = reader.GetIntFromReader("location_type"),
                        Id_Warehouse = reader.GetIntNullableFromReader("id_warehouse"),
                        Warehouse_Code = reader.GetStringFromReader("warehouse_code"),
                        Warehouse_Name = reader.GetStringFromReader("warehouse_name"),
                        Fragile = reader.GetBooleanFromReader("fragile"),
                        Id_Product_Serial = reader.GetIntNullableFromReader("id_product_serial"),
                        Serial = reader.GetStringFromReader("serial"),
                        Serial_Due_Date = reader.GetDateTimeNullableFromReader("serial_due_date"),
                        Serial_Lot = reader.GetStringFromReader("serial_lot"),
                        Id_Sscc = reader.GetIntNullableFromReader("id_sscc"),
                        Sscc_Code = reader.GetStringFromReader("sscc_code"),
                        Qty_Filled = reader.GetDecimalFromReader("qty"),
                        Qty_Still_To_Fill = 0m,
                        Is_Sample = reader.GetBooleanFromReader("is_sample"),
                        Production_Line = reader.GetStringFromReader("production_line"),
                        Insert_Dt = reader.GetDateTimeNullableFromReader("insert_dt"),
                        Description = reader.GetStringFromReader("description"),
                        Note = reader.GetStringFromReader("note"),
                        Quarantine = reader.GetBooleanFromReader("quarantine"),
                        Cleanliness = reader.GetDecimalNullableFromReader("cleanliness"),
                        Manufacture_Date = reader.GetDateTimeNullableFromReader("manufacture_date"),
                        Bad_Serial_Due_Date = reader.GetBooleanFromReader("bad_serial_due_date")
                    };

                    // Creates the list the first time a position id appears, then appends to it.
                    if (!byDoc.TryGetValue(keyId, out var picks)) byDoc[keyId] = picks = new List<DocumentPositionViewLine.ProductPick>();
                    picks.Add(item);
                }
            }

            // Merges the grouped picks into the lines, which are still in the first query's order.
            foreach (var line in list) {                
                // KEEP ALL THE PICKS WE HAVE (by document position)
                var docPosId = line.Id_Document_Position ?? -1;                                
                // A line without a document position id maps to -1. The docPosId > 0 check then
                // skips the lookup, and that line keeps only what BuildLine placed in Picks.
                if (docPosId > 0 && byDoc.TryGetValue(docPosId, out var byDocPositions)) 
                    line.Picks.AddRange(byDocPositions);

                // SKIP THE DUPLICATES IN THE CASE THEY EXISTS
                if (line.Picks.Count > 1) {
                    // remove the by-document pick (Id_Document_Position_Detail == null)
                    var byDocPick = line.Picks.Find(p => p.Id_Document_Position_Detail == null);
                    // Runs only when the line has more than one pick. List.Remove drops at most
                    // the first matching occurrence, so any other picks stay.
                    line.Picks.Remove(byDocPick);
                }
            }

            // Lines come back in ascending document position id, the order set by the first query.
            return list;
        }
    }
}
