/*
 * Loads, in one database round trip, every pick booked on a document head's positions that are
 * tied to picking, optionally limited to one product. Each pick is filed into one of two indexes.
 * One is keyed by picking position detail id, for details that carry such an id. The other is
 * keyed by picking position id, for positions that carry one. A detail that has a detail id and
 * also sits on a position with a picking position comes back from both branches, so it lands in
 * both indexes. Load must run first; ResolveForRequest then only reads the returned Result to pick
 * the list matching an allocation request.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Internal;
using WMS.WebService.Android.BusinessLogic;        // for AllocationRequest
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses {
    /// <summary>
    /// Stateless. The query runs on the caller's command, and the lookup state lives entirely in
    /// the returned Result.
    /// </summary>
    public static class DbOnDocPicksBuilder {
        /// <summary>
        /// Holds the two lookup maps filled by Load. Each list keeps the reader order of its rows.
        /// </summary>
        public sealed class Result {
            /// <summary>
            /// Key is the picking position detail id; filled from rows with key_kind 1.
            /// </summary>
            public Dictionary<int, List<DocumentPositionViewLine.ProductPick>> ByDetail { get; } = new Dictionary<int, List<DocumentPositionViewLine.ProductPick>>();
            /// <summary>
            /// Key is the picking position id of the document position; filled from rows with
            /// key_kind 2.
            /// </summary>
            public Dictionary<int, List<DocumentPositionViewLine.ProductPick>> ByPosition { get; } = new Dictionary<int, List<DocumentPositionViewLine.ProductPick>>();
        }

        // Batch: one SQL trip for ALL doc rows (both detail-based and position-based)
        public static Result Load(SqlCommand command, int documentHeadId, int? productId) {
            // Clears parameters from any earlier use of the shared command so the two added below
            // are the only ones sent.
            command.Parameters.Clear();
            // Branch A reaches the product through the detail's picking position detail and its
            // picking position. Branch B reaches it through the document position's own picking
            // position. The product filter therefore applies to the picking position's product.
            // The inner joins drop rows whose picking or product rows are missing. Grouping by
            // dpd.id makes each row one detail, with qty equal to its amount. UNION ALL keeps rows
            // that appear in both branches. The literal key_kind tells the reader which map a row
            // belongs to. Ordering by key_kind, then key_id, returns all rows for one key
            // together.
            command.CommandText = @"
           -- A) by detail
            SELECT 
                sf.id                          AS source_id_stock_from,                
                dpd.id_picking_position_detail AS key_id,
                dpd.id_picking_position_detail AS picking_position_detail_id,
                dpd.id                         AS id_document_position_detail,                
                sf.id_location                 AS id_location_from,
                loc.code                       AS location_code,
                loc.name                       AS location_name,                
                loc.id_location_usage_type     AS location_usage_type,                
                loc.id_location_type           AS location_type,
                loc.id_location_root           AS id_warehouse,
                wh.code                        AS warehouse_code,
                wh.name                        AS warehouse_name,
                dpd.id_product_serial          AS id_product_serial,
                ps.serial                      AS serial,            
                ps.serial_due_date             AS serial_due_date,   
                ps.serial_lot                  AS serial_lot,  
                ps.is_sample                   AS is_sample,
                ps.production_line             AS production_line,
                ps.insert_dt                   AS insert_dt,
                ps.description                 AS description,
                ps.note                        AS note,
                ps.quarantine                  AS quarantine,
                ps.cleanliness                 AS cleanliness,
                ps.manufacture_date            AS manufacture_date,
                sf.id_sscc                     AS id_sscc,
                scc.code                       AS sscc_code,
                SUM(dpd.amount)                AS qty,
                p.fragile                      AS fragile,
                dpd.bad_serial_due_date        AS bad_serial_due_date,
                1                              AS key_kind
            FROM document_position dp
            JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
            LEFT JOIN stock sf ON sf.id = dpd.id_stock_from
            LEFT JOIN sscc scc ON scc.id = sf.id_sscc
            LEFT JOIN location loc     ON loc.id = sf.id_location
            LEFT JOIN location wh ON wh.id = loc.id_location_root
            LEFT JOIN product_serial ps ON ps.id = dpd.id_product_serial
            JOIN picking_position_detail pd ON pd.id = dpd.id_picking_position_detail
            JOIN picking_position pp ON pp.id = pd.id_picking_position
            JOIN product p ON p.id = pp.id_product
            WHERE dp.id_document_head = @id_document_head
                AND dpd.id_picking_position_detail IS NOT NULL
                AND (@product_id IS NULL OR p.id = @product_id)
            GROUP BY dpd.id_picking_position_detail,
                     dpd.id,                     
                     sf.id_location,
                     loc.code,
                     loc.name,
                     dpd.id_product_serial,
                     sf.id_sscc,
                     scc.code,
                     loc.id_location_usage_type,
                     loc.id_location_type,
                     loc.id_location_root,
                     wh.code,
                     wh.name,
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

            UNION ALL

            -- B) by position
            SELECT 
                sf.id                          AS source_id_stock_from,                                
                dp.id_picking_position         AS key_id,
                dpd.id_picking_position_detail AS picking_position_detail_id,
                dpd.id                         AS id_document_position_detail,
                sf.id_location                 AS id_location_from,
                loc.code                       AS location_code,
                loc.name                       AS location_name,                
                loc.id_location_usage_type     AS location_usage_type,
                loc.id_location_type           AS location_type,                
                loc.id_location_root           AS id_warehouse,
                wh.code                        AS warehouse_code,
                wh.name                        AS warehouse_name,
                dpd.id_product_serial          AS id_product_serial,
                ps.serial                      AS serial,            
                ps.serial_due_date             AS serial_due_date,   
                ps.serial_lot                  AS serial_lot,
                ps.is_sample                   AS is_sample,
                ps.production_line             AS production_line,
                ps.insert_dt                   AS insert_dt,
                ps.description                 AS description,
                ps.note                        AS note,
                ps.quarantine                  AS quarantine,
                ps.cleanliness                 AS cleanliness,
                ps.manufacture_date            AS manufacture_date,
                sf.id_sscc                     AS id_sscc,
                scc.code                       AS sscc_code,
                SUM(dpd.amount)                AS qty,
                p.fragile                      AS fragile,
                dpd.bad_serial_due_date        AS bad_serial_due_date,
                2                              AS key_kind
            FROM document_position dp
            JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
            LEFT JOIN stock sf ON sf.id = dpd.id_stock_from
            LEFT JOIN sscc scc ON scc.id = sf.id_sscc
            LEFT JOIN location loc     ON loc.id = sf.id_location
            LEFT JOIN location wh ON wh.id = loc.id_location_root            
            LEFT JOIN product_serial ps ON ps.id = dpd.id_product_serial
            JOIN picking_position pp ON pp.id = dp.id_picking_position
            JOIN product p ON p.id = pp.id_product
            WHERE dp.id_document_head = @id_document_head
                AND dp.id_picking_position IS NOT NULL
                AND (@product_id IS NULL OR p.id = @product_id)
            GROUP BY dp.id_picking_position,
                     dpd.id_picking_position_detail,
                     dpd.id,
                     sf.id_location,
                     loc.code,
                     loc.name,
                     dpd.id_product_serial,
                     sf.id_sscc,
                     scc.code,
                     loc.id_location_usage_type,
                     loc.id_location_type,
                     loc.id_location_root,
                     wh.code,
                     wh.name,                     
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
            ORDER BY key_kind, key_id;
            ";
            command.CommandType = System.Data.CommandType.Text;
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            // DBNull rather than C# null, so "@product_id IS NULL" becomes true and every product
            // is loaded.
            command.Parameters.AddWithValue("@product_id", (object)productId ?? DBNull.Value);

            // A fresh Result per call, so indexes from earlier loads are never mixed in.
            var result = new Result();

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Its meaning depends on key_kind: a picking position detail id for kind 1 and
                    // a picking position id for kind 2.
                    var keyId = reader.GetIntFromReader("key_id");
                    var keyKind = reader.GetIntFromReader("key_kind"); // 1=detail, 2=position

                    // The location columns come from a LEFT JOIN, so usage and type are read as
                    // nullable. Qty_Still_To_Fill starts at 0 because these rows describe amounts
                    // already booked.
                    var pick = new DocumentPositionViewLine.ProductPick
                    {
                        Source_Id_Stock_From = reader.GetIntNullableFromReader("source_id_stock_from"),
                        Id_Picking_Position_Detail = reader.GetIntNullableFromReader("picking_position_detail_id"),
                        Id_Document_Position_Detail = reader.GetIntNullableFromReader("id_document_position_detail"),
                        Id_Location = reader.GetIntFromReader("id_location_from"),
                        Location_Code = reader.GetStringFromReader("location_code"),
                        Location_Name = reader.GetStringFromReader("location_name"),
                        Location_Usage_Type = reader.GetIntNullableFromReader("location_usage_type"),
                        Location_Type = reader.GetIntNullableFromReader("location_type"),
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

                    // Only kind 1 goes to ByDetail; any other value, which the query only produces
                    // as 2, goes to ByPosition.
                    var bucket = keyKind == 1 ? result.ByDetail : result.ByPosition;
                    // Creates the key's list on first sight and reuses it for later rows with the
                    // same key.
                    if (!bucket.TryGetValue(keyId, out var list))
                        bucket[keyId] = list = new List<DocumentPositionViewLine.ProductPick>();

                    list.Add(pick);
                }
            }

            return result;
        }

        // if request has detail use ByDetail; else position -> ByPosition
        public static IEnumerable<DocumentPositionViewLine.ProductPick> ResolveForRequest(AllocationRequest req, Result idx) {

            // The detail match wins. Example: a request with detail id 42 and order position 7
            // gets ByDetail[42] if that key exists, even when ByPosition has key 7. The list
            // returned is the one held in the index, not a copy.
            if (req.Picking_Position_Detail_Id.HasValue && idx.ByDetail.TryGetValue(req.Picking_Position_Detail_Id.Value, out var a)) return a;

            // Reached only when there is no detail id or no picks under it. Id_Order_Position is
            // looked up against keys that hold picking position ids.
            if (req.Id_Order_Position.HasValue && idx.ByPosition.TryGetValue(req.Id_Order_Position.Value, out var b)) return b;
                        
            // Used when neither lookup matches, including when both ids are null. Callers get an
            // empty sequence rather than null.
            return System.Array.Empty<DocumentPositionViewLine.ProductPick>();
        }
    }
}
