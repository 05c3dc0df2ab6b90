/*
 * Reports, for document position details and the stock rows they point to, whether those rows sit
 * on one location, whether any stock row has no SSCC, and whether all share one location, product
 * and serial. The two detail methods resolve the SSCC id, and they and the all-on-SSCC check each
 * pick the stock column from the document type. They then run their SQL one after another on the
 * same caller-supplied SqlCommand, clearing its parameters before each query. Smaller helpers run
 * a custom stored procedure, look up a picking position with its detail, and test a position line
 * for delegated picks or a covered quantity.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;
using Serilog;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Fills the three response flags for a whole document head, with positionId narrowing only
        /// the first query. All queries reuse the shared command in sequence, so each one replaces
        /// the CommandText and parameters of the previous one.
        /// </summary>
        internal Domain.Android.Response.ResponseDocumentSSCCUnboundDetailsInfo getDocumentSSCCUnboundDetails(string documentHeadId, int? positionId, string ssccCode, SqlCommand command)
        {
            Domain.Android.Response.ResponseDocumentSSCCUnboundDetailsInfo res = new Domain.Android.Response.ResponseDocumentSSCCUnboundDetailsInfo();

            // Null when the code resolves to no SSCC; the SQL below is then built without the
            // @id_sscc test, so only stock rows with no SSCC match.
            int? id_sscc = getSSCCid(ssccCode, command);

            // documentHeadId must parse as an int, or Convert throws before any query runs.
            int documentType = DocumentHeadMethods.GetDocumentType(command, Convert.ToInt32(documentHeadId));

            // Issue documents take stock from id_stock_from, and receipts (including those from
            // production) put it on id_stock_to. The chosen column name is spliced into the SQL
            // text, so it must stay one of these two fixed literals. Any other document type
            // throws, and no query runs.
            string stockSourceField = "";
            if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(documentType))
            {
                stockSourceField = "id_stock_from";
            }
            else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(documentType) || EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(documentType))
            {
                stockSourceField = "id_stock_to";
            }
            else
            {
                throw new Exception($"Document type id: {documentType} not ISSUE or RECEIVE type");
            }

            // are unbound details on same location (inventura)
            command.CommandText = @"SELECT COUNT(DISTINCT stock.id_location) AS distinct_locations
                                    FROM document_position 
                                    JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id
                                    JOIN stock ON stock.id = document_position_detail." + stockSourceField + $@"
                                    WHERE 
                                        id_document_head = @idDocumentHead 
                                        {(positionId.HasValue ? " AND document_position.id = @documentPositionId" : "")}
                                        AND (id_sscc IS NULL {(!id_sscc.HasValue ? ")" : " OR id_sscc = @id_sscc)")}
                                   ";
            // The query above counts the distinct locations of stock rows with no SSCC or on the
            // given SSCC. The parameters it needs follow the same HasValue checks used to build
            // its text, so text and parameters must change together.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idDocumentHead", documentHeadId);
            if (positionId.HasValue)
            {
                command.Parameters.AddWithValue("@documentPositionId", positionId);
            }

            if (id_sscc.HasValue)
            {
                command.Parameters.AddWithValue("@id_sscc", id_sscc);
            }
            var scalarResult = command.ExecuteScalar();
            int colCount;
            // COUNT always yields a row, so the fallback only guards against an unparsable value.
            // Zero matched rows also counts as one location: counts 0 and 1 give true, and 2 gives
            // false.
            if (scalarResult != null && int.TryParse(scalarResult.ToString(), out colCount))
            {
                res.areDetailsOnSameLocation = (colCount <= 1);
            }
            else
            {
                res.areDetailsOnSameLocation = true;
            }

            // are free details
            command.CommandText = $@"
                SELECT COUNT(document_position_detail.id) AS free_details
                FROM document_position 
                JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id
                JOIN stock ON stock.id = document_position_detail.{stockSourceField}
                WHERE 
                    id_document_head = @idDocumentHead AND
                    id_sscc IS NULL
            ";
            // This second query counts details whose stock has no SSCC across the whole head;
            // positionId is not applied here.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idDocumentHead", documentHeadId);
            if (id_sscc.HasValue)
            {
                command.Parameters.AddWithValue("@id_sscc", id_sscc);
            }
            scalarResult = command.ExecuteScalar();
            int colCount2;
            if (scalarResult != null && int.TryParse(scalarResult.ToString(), out colCount2))
            {
                // Any free detail sets the flag, so a count of 3 gives true, while 0 or an
                // unreadable result leaves it false.
                res.areAnyDetailFree = (colCount2 > 0);
            }
            else
            {
                res.areAnyDetailFree = false;
            }

            // all detail is on same location && and all on same product etc.
            command.CommandText = @"SELECT
                                        MIN(stock.id_location) AS id_location,
                                        MIN(stock.id_product) AS id_product,
                                        MIN(stock.id_product_serial) AS id_product_serial
                                    FROM document_position 
                                    JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id
                                    JOIN stock ON stock.id = document_position_detail." + stockSourceField + $@"
                                    WHERE 
                                        id_document_head = @idDocumentHead AND
                                        (id_sscc IS NULL {(!id_sscc.HasValue ? ")" : " OR id_sscc = @id_sscc)")}
                                    HAVING 
                                        COUNT(DISTINCT stock.id_location) = 1 AND
                                        COUNT(DISTINCT stock.id_product) = 1 AND
                                        COUNT(DISTINCT COALESCE(stock.id_product_serial, -1)) = 1
                                   ";
            // The query above has no GROUP BY, so it yields one aggregate row, and HAVING keeps
            // that row only when the matched stock shares exactly one location, product and
            // serial. COALESCE turns a missing serial into -1 so that it counts as its own value.
            // With no matched rows all counts are 0, and HAVING rejects the row.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idDocumentHead", documentHeadId);
            if (id_sscc.HasValue)
            {
                command.Parameters.AddWithValue("@id_sscc", id_sscc);
            }
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // True when the row survived HAVING. For example, two details on location 5 with
                // product 7 and no serial give true. If one has serial 12 and the other none,
                // there are two distinct serial values and the result is false.
                res.areDetailsMixed = reader.Read();
            }

            return res;
        }

        /// <summary>
        /// Computes the same three flags as the document variant, but scoped to one position and
        /// one location. The position's document type decides the stock column.
        /// </summary>
        internal Domain.Android.Response.ResponseDocumentSSCCUnboundDetailsInfo getPositionSSCCUnboundDetails(string documentPositionId, string locationId, string ssccCode, SqlCommand command)
        {
            Domain.Android.Response.ResponseDocumentSSCCUnboundDetailsInfo res = new Domain.Android.Response.ResponseDocumentSSCCUnboundDetailsInfo();

            int? id_sscc = getSSCCid(ssccCode, command);

            // documentPositionId must parse as an int, or Convert throws before any query runs.
            int documentType = DocumentHeadMethods.GetDocumentTypeFromPosition(command, Convert.ToInt32(documentPositionId));

            string stockSourceField = "";
            if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(documentType))
            {
                stockSourceField = "id_stock_from";
            }
            else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(documentType) || EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(documentType))
            {
                stockSourceField = "id_stock_to";
            }
            else
            {
                throw new Exception($"Document type id: {documentType} not ISSUE or RECEIVE type");
            }

            command.CommandText = $@"
                SELECT COUNT(DISTINCT stock.id_location) AS distinct_locations
                FROM stock 
                LEFT JOIN document_position_detail ON document_position_detail.{stockSourceField} = stock.id
                LEFT JOIN document_position ON document_position.id = document_position_detail.id_document_position
                WHERE
                    -- prosti detajli na delovnem zaslonu in detalji ki so na izbranem ssccju
                    (document_position.id = @idDocumentPosition AND 
                    stock.id_location = @idLocation AND
                    (id_sscc IS NULL {(!id_sscc.HasValue ? "))" : " OR id_sscc = @id_sscc))")}
                    -- stock na izbranem sscc-ju
                    {(!id_sscc.HasValue ? "" : " OR id_sscc = @id_sscc ")}
            ";
            // The query above starts from stock. It counts distinct locations over rows that
            // belong to this position on locationId with no SSCC or the given SSCC. When an SSCC
            // was resolved, it also counts every stock row on that SSCC, wherever it lies; without
            // an SSCC, only the first group counts.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idDocumentPosition", documentPositionId);
            command.Parameters.AddWithValue("@idLocation", locationId);
            if (id_sscc.HasValue)
            {
                command.Parameters.AddWithValue("@id_sscc", id_sscc);
            }
            var scalarResult = command.ExecuteScalar();
            int colCount;
            if (scalarResult != null && int.TryParse(scalarResult.ToString(), out colCount))
            {
                // Exactly one location is required here, so zero rows gives false, unlike the
                // document variant. The areAnyDetailFree value set here is overwritten by the next
                // query in both of its branches.
                res.areDetailsOnSameLocation = (colCount == 1);
                res.areAnyDetailFree = true;
            }
            else
            {
                res.areDetailsOnSameLocation = true;
                res.areAnyDetailFree = false;
            }

            // are free details
            command.CommandText = $@"
                SELECT COUNT(document_position_detail.id) AS free_details
                FROM document_position 
                JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id
                JOIN stock ON stock.id = document_position_detail.{stockSourceField}
                WHERE 
                    document_position.id = @idDocumentPosition AND
                    id_sscc IS NULL
            ";
            // Counts this position's details whose stock has no SSCC, whatever their location.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idDocumentPosition", documentPositionId);
            if (id_sscc.HasValue)
            {
                command.Parameters.AddWithValue("@id_sscc", id_sscc);
            }
            scalarResult = command.ExecuteScalar();
            int colCount2;
            if (scalarResult != null && int.TryParse(scalarResult.ToString(), out colCount2))
            {
                res.areAnyDetailFree = (colCount2 > 0);
            }
            else
            {
                res.areAnyDetailFree = false;
            }

            // Runs the same uniformity check as the document variant, limited to this position.
            // locationId is not applied, so details on other locations of the position make HAVING
            // drop the row.
            command.CommandText = @"SELECT
                                        MIN(stock.id_location) AS id_location,
                                        MIN(stock.id_product) AS id_product,
                                        MIN(stock.id_product_serial) AS id_product_serial
                                    FROM document_position 
                                    JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id
                                    JOIN stock ON stock.id = document_position_detail." + stockSourceField + $@"
                                    WHERE 
                                        document_position.id = @idDocumentPosition AND
                                        (id_sscc IS NULL {(!id_sscc.HasValue ? ")" : " OR id_sscc = @id_sscc)")}
                                    HAVING 
                                        COUNT(DISTINCT stock.id_location) = 1 AND
                                        COUNT(DISTINCT stock.id_product) = 1 AND
                                        COUNT(DISTINCT COALESCE(stock.id_product_serial, -1)) = 1
                                   ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idDocumentPosition", documentPositionId);
            if (id_sscc.HasValue)
            {
                command.Parameters.AddWithValue("@id_sscc", id_sscc);
            }
            // reader.Read() is true only when HAVING kept the aggregate row. The reader is
            // disposed before the method returns, so the command is free for the caller's next
            // query.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                res.areDetailsMixed = reader.Read();
            }

            return res;
        }

        /// <summary>
        /// Answers whether every stock row behind the document's details carries an SSCC by
        /// counting the rows that do not. A head with no details counts 0 and returns true; an
        /// unreadable count returns false.
        /// </summary>
        internal bool getIsAllAmountOnSsccForDocuments(string documentHeadId, SqlCommand command)
        {
            int documentType = DocumentHeadMethods.GetDocumentType(command, Convert.ToInt32(documentHeadId));

            string stockSourceField = "";
            if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(documentType))
            {
                stockSourceField = "id_stock_from";
            }
            else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(documentType) || EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(documentType))
            {
                stockSourceField = "id_stock_to";
            }
            else
            {
                throw new Exception($"Document type id: {documentType} not ISSUE or RECEIVE type");
            }

            // are there any free details
            command.CommandText = $@"
                SELECT COUNT(document_position_detail.id) AS free_details
                FROM document_position 
                JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id
                JOIN stock ON stock.id = document_position_detail.{stockSourceField}
                WHERE 
                    id_document_head = @idDocumentHead AND
                    id_sscc IS NULL
            ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idDocumentHead", documentHeadId);
            var scalarResult = command.ExecuteScalar();
            int freeDetailsCount;
            // Column exists and its not null
            if (scalarResult != null && int.TryParse(scalarResult.ToString(), out freeDetailsCount))
            {
                return freeDetailsCount == 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs a custom stored procedure for the head and optional position, and reports success
        /// instead of throwing. Any failure is logged as fatal and returns false. The command is
        /// left set to StoredProcedure, so a caller that reuses it for SQL text must reset
        /// CommandType.
        /// </summary>
        internal bool executeCustomScriptForSSCC(int id_document_head, int? id_document_position, SqlCommand command)
        {
            try
            {
                command.CommandText = "quanevel_custom_IssueLinkSsccRequest";
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@id_document_head", id_document_head);
                if (id_document_position.HasValue)
                    command.Parameters.AddWithValue("@id_document_position", id_document_position.Value);
                else
                    command.Parameters.AddWithValue("@id_document_position", System.DBNull.Value);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Log.Fatal("executeCustomScriptForSSCC -> error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks up a picking position of the head for the product, together with a detail row that
        /// matches both locations. Because the WHERE clause tests detail columns, only positions
        /// that have such a detail are found. No match, or any error (logged as fatal), returns
        /// both ids as null.
        /// </summary>
        internal (int? id_picking_position, int? id_picking_position_detail) getPickingPositionId(int idPickingHead, int idProduct, int? locationFrom, int? locationTo, SqlCommand command)
        {
            int? id_picking_position = null;
            int? id_picking_position_detail = null;

            try
            {
                command.CommandText = @"SELECT picking_position.id picking_position_id, picking_position_detail.id picking_position_detail_id
                                        FROM picking_position
                                        LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id 
                                        WHERE picking_position.id_picking_head = @id_picking_head AND picking_position.id_product = @id_product 
                                        AND picking_position_detail.id_location_from = @id_location_from
                                        AND picking_position_detail.id_location_to = @id_location_to";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_head", idPickingHead);
                command.Parameters.AddWithValue("@id_product", idProduct);
                command.Parameters.AddWithValue("@id_location_from", (object)locationFrom ?? DBNull.Value);
                command.Parameters.AddWithValue("@id_location_to", (object)locationTo ?? DBNull.Value);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    // Only the first row is read. The query has no ORDER BY, so when there are
                    // several matches, the database decides which one comes first.
                    if (dr.Read())
                    {
                        id_picking_position = DbCommHelper.GetIntNullableFromReader(dr, "picking_position_id");
                        id_picking_position_detail = DbCommHelper.GetIntNullableFromReader(dr, "picking_position_detail_id");
                    }
                }
            }
            catch (Exception ex1)
            {
                string exc = CommonFunctions.getAllExceptions(ex1);
                Log.Fatal("getDocumentPositionId -> error: " + exc);
            }

            return (id_picking_position, id_picking_position_detail);
        }

        /// <summary>
        /// A null line, a null pick list or null pick entries all count as no delegation.
        /// </summary>
        internal static bool hasDelegatedPick(DocumentPositionViewLine line)
        {
            return line != null && line.Picks != null && line.Picks.Any(pick => pick != null && pick.Is_Delegated);
        }

        /// <summary>
        /// A position with no source location is treated as covered. Otherwise the quantity summed
        /// over all locations must reach the ordered total in the direction of its sign.
        /// </summary>
        internal static bool isPositionAmountCovered(DocumentPositionViewLine position)
        {
            if (!position.Source_Id_Location_From.HasValue)
                return true;

            decimal orderedAmount = position.Qty_Ordered_Total_For_Position;
            decimal sumAllLocations = position.Document_Position_Sum_All_Locations;
            // Negative ordered totals are compared the other way. Ordered -5 is covered by a sum
            // of -6 but not by -4; ordered 10 is not covered by 8 but is covered by 10.
            if (orderedAmount < 0m)
                return sumAllLocations <= orderedAmount;
            return sumAllLocations >= orderedAmount;
        }

        /// <summary>
        /// Pairs a stock row id with a document position detail id and holds no logic of its own.
        /// </summary>
        public class StockSSCCMergeResult
        {
            public int idStock { get; set; }
            public int idDocumentPositionDetail { get; set; }
        }

    }
}
