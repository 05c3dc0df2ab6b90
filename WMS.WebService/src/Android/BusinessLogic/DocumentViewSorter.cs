/*
 * Orders the position lines of one document for picking, choosing one of three orderings from a
 * document-level routing setting. Run reads that setting, loads only the lookup tables its branch
 * needs through the private loaders, and then sorts in memory. The three orderings are by location
 * weight, by the weight of each product's default location, or by picking-position sequence. Every
 * branch puts lines with missing quantity last, and anything without a known weight or rank gets
 * int.MaxValue so it sorts after known entries. All queries share the caller's SqlCommand: each
 * loader clears its parameters and replaces the text before executing, so the loaders run one
 * after another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Internal;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// Holds no state of its own; the only shared object is the SqlCommand passed in, and every
    /// loader calls ExecuteReader on it directly, so its connection must already be open.
    /// </summary>
    public static class DocumentViewSorter
    {
        /// <summary>
        /// Sorts document position rows by picking route setting.
        /// Rows with Qty_Missing > 0 last, then by route weight or document order.
        /// </summary>
        public static List<DocumentPositionViewLine> Run(
            SqlCommand command,
            int documentHeadId,
            List<DocumentPositionViewLine> lines)
        {
            // Read settings at DocumentHead level only (no Id_Document_Setting on this view model).
            int routing = CommonFunctions
                .GetDocumentSetting(
                    command,
                    null,
                    null,
                    documentHeadId,
                    false,
                    1011)
                ?.Int_value ?? 0;

            // Null or empty input returns a fresh empty list rather than the input instance; the
            // routing query above has already run by this point.
            if (lines == null || lines.Count == 0)
                return new List<DocumentPositionViewLine>();

            // A missing setting counts as 0, and any value other than 0 and 2 falls to document
            // order. Each branch leads with the key Qty_Missing > 0 ? 1 : 0, so lines with a
            // shortfall sort after all complete lines. LINQ OrderBy is stable, so fully tied lines
            // keep their input order.
            switch (routing)
            {
                case 0: // Alternate location weights (warehouse_picking_route_weight), falling back to location weights
                {
                    // The document's id_location_from is used as the root only when no line
                    // carries an Id_Warehouse.
                    var rootId = GetRootLocation(command, documentHeadId);
                    var rootIds = GetWarehouseRootsFromLines(lines, rootId);

                    // Route weights replace plain weights outright whenever any exist for any
                    // root, with no per-location mixing. Example: with route weights {10:1, 11:2},
                    // a line from location 12 gets int.MaxValue and sorts after 10 and 11, even if
                    // location 12 has a plain weight of 5.
                    var altLocWeight = LoadAlternateLocationWeightsForRoots(command, rootIds, documentHeadId);
                    var locWeight = (altLocWeight != null && altLocWeight.Count > 0)
                        ? altLocWeight
                        : LoadLocationWeightsForRoots(command, rootIds);

                    // Example: lines from locations weighted 5 and 2, plus a line with Qty_Missing
                    // 3, come out as the weight-2 line, the weight-5 line, then the missing one.
                    // Lines of equal weight are ordered by Id_Product, with nulls first.
                    return lines
                        .OrderBy(x => x.Qty_Missing > 0 ? 1 : 0)
                        .ThenBy(l => WeightFor(l.Source_Id_Location_From, locWeight))
                        .ThenBy(l => l.Id_Product)
                        .ToList();
                }
                case 2: // Product default location
                {
                    var primaryRootId = GetRootLocation(command, documentHeadId);
                    var rootIds = GetWarehouseRootsFromLines(lines, primaryRootId);
                    var locWeight = LoadLocationWeightsForRoots(command, rootIds);
                    var prodDefaultLoc = LoadProductDefaultLocationsForRoots(command, rootIds);

                    // Weights a line by the location its product defaults to in the line's
                    // warehouse, or in the document root when the line has none. A missing root,
                    // an unmapped product or a null default location all yield int.MaxValue, and a
                    // null Id_Product is looked up as product -1.
                    int WeightFor2(DocumentPositionViewLine l)
                    {
                        int? rootForLine = l.Id_Warehouse ?? primaryRootId;
                        if (rootForLine == null) return int.MaxValue;
                        // On a miss TryGetValue leaves prodLoc null, which WeightFor maps to
                        // int.MaxValue.
                        prodDefaultLoc.TryGetValue((rootForLine.Value, l.Id_Product ?? -1), out var prodLoc);
                        return WeightFor(prodLoc, locWeight);
                    }

                    return lines
                        .OrderBy(x => x.Qty_Missing > 0 ? 1 : 0)
                        .ThenBy(l => WeightFor2(l))
                        .ThenBy(l => l.Id_Product)
                        .ToList();
                }
                default: // document order (picking_head_link by picking_position.id ascending)
                {
                    // Lines are matched by Id_Order_Position against picking_position ids. A null
                    // id becomes -1 and, like any id not in the sequence, ranks last. No
                    // tie-breaker follows, so lines of equal rank keep their input order.
                    var orderSeq = LoadOrderSequence(command, documentHeadId);
                    return lines
                        .OrderBy(x => x.Qty_Missing > 0 ? 1 : 0)
                        .ThenBy(l => RankFor(l.Id_Order_Position ?? -1, orderSeq))
                        .ToList();
                }
            }
        }

        // ---------- helpers ----------
        private static List<int> GetWarehouseRootsFromLines(
            List<DocumentPositionViewLine> lines,
            int? fallbackRoot)
        {
            // The set removes duplicate warehouses so each root is queried once; e.g. warehouses
            // 7, 7, 9 give roots 7 and 9, and the fallback is ignored.
            HashSet<int> roots = new HashSet<int>();
            if (lines != null)
            {
                foreach (var line in lines)
                {
                    if (line != null && line.Id_Warehouse.HasValue)
                        roots.Add(line.Id_Warehouse.Value);
                }
            }

            // When no line has a warehouse and the fallback is null, the list is empty and every
            // loader then returns an empty map.
            if (roots.Count == 0 && fallbackRoot.HasValue)
                roots.Add(fallbackRoot.Value);

            return roots.ToList();
        }

        private static Dictionary<int, int> LoadLocationWeightsForRoots(
            SqlCommand command,
            List<int> rootIds)
        {
            Dictionary<int, int> map = new Dictionary<int, int>();
            if (rootIds == null || rootIds.Count == 0)
                return map;

            // One query runs per root; when a location id appears under several roots, the weight
            // from the root enumerated first is kept.
            foreach (int rootId in rootIds)
            {
                Dictionary<int, int> rootMap = LoadLocationWeights(command, rootId);
                foreach (KeyValuePair<int, int> pair in rootMap)
                {
                    if (!map.ContainsKey(pair.Key))
                        map.Add(pair.Key, pair.Value);
                }
            }

            return map;
        }

        private static Dictionary<int, int> LoadAlternateLocationWeightsForRoots(
            SqlCommand command,
            List<int> rootIds,
            int documentHeadId)
        {
            Dictionary<int, int> map = new Dictionary<int, int>();
            if (rootIds == null || rootIds.Count == 0)
                return map;

            // The ERP setting id is fetched once and reused for every root's query.
            int documentErpSettingId = DbCommDocumentHead.GetDocumentErpSettingId(command, documentHeadId);
            foreach (int rootId in rootIds)
            {
                Dictionary<int, int> rootMap = LoadAlternateLocationWeights(command, rootId, documentHeadId, documentErpSettingId);
                foreach (KeyValuePair<int, int> pair in rootMap)
                {
                    if (!map.ContainsKey(pair.Key))
                        map.Add(pair.Key, pair.Value);
                }
            }

            return map;
        }

        private static Dictionary<(int rootId, int productId), int?> LoadProductDefaultLocationsForRoots(
            SqlCommand command,
            List<int> rootIds)
        {
            Dictionary<(int rootId, int productId), int?> map = new Dictionary<(int rootId, int productId), int?>();
            if (rootIds == null || rootIds.Count == 0)
                return map;

            foreach (int rootId in rootIds)
            {
                Dictionary<int, int?> rootMap = LoadProductDefaultLocations(command, rootId);
                foreach (KeyValuePair<int, int?> pair in rootMap)
                {
                    (int rootId, int productId) key = (rootId, pair.Key);
                    if (!map.ContainsKey(key))
                        map.Add(key, pair.Value);
                }
            }

            return map;
        }

        private static int? GetRootLocation(SqlCommand command, int documentHeadId)
        {
            // The command is shared, so the previous query's parameters are cleared first; a
            // document with no matching row returns null.
            command.Parameters.Clear();
            command.CommandText = @"
            SELECT dh.id_location_from AS root_location
            FROM document_head dh
            WHERE dh.id = @id_document_head;";
            command.CommandType = CommandType.Text;
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);

            using (SqlDataReader r = command.ExecuteReader())
            {
                if (r.Read())
                    return DbCommHelper.GetIntNullableFromReader(r, "root_location");
            }
            return null;
        }

        /// <summary>Returns map: id_location -> weight (+ infinity for others)</summary>
        private static Dictionary<int, int> LoadLocationWeights(SqlCommand command, int? rootId)
        {
            var map = new Dictionary<int, int>();
            if (!rootId.HasValue)
                return map;

            command.Parameters.Clear();
            // Covers the root location and every location whose id_location_root is the root. A
            // NULL weight becomes int.MaxValue, which ties it with locations that have no entry at
            // all.
            command.CommandText = @"
SELECT l.id, ISNULL(l.weight, 2147483647) AS weight
FROM location l
WHERE l.id = @root OR l.id_location_root = @root;";
            command.CommandType = CommandType.Text;
            command.Parameters.AddWithValue("@root", rootId.Value);

            using (SqlDataReader r = command.ExecuteReader())
            {
                while (r.Read())
                {
                    int id = DbCommHelper.GetIntFromReader(r, "id");
                    int w = DbCommHelper.GetIntFromReader(r, "weight");
                    // A location id seen again keeps its first weight.
                    if (!map.ContainsKey(id))
                        map.Add(id, w);
                }
            }
            return map;
        }

        /// <summary>Returns map: id_location -> weight from warehouse_picking_route_weight (+ infinity for others)</summary>
        /// <param name="command">SQLCommand</param>
        /// <param name="rootId">Warehouse root id used by picking route</param>
        /// <param name="documentHeadId">Current document head</param>
        /// <param name="documentErpSettingId">Current document ERP setting</param>
        /// <returns>Location weights for alternate routing</returns>
        private static Dictionary<int, int> LoadAlternateLocationWeights(
            SqlCommand command,
            int? rootId,
            int documentHeadId,
            int documentErpSettingId)
        {
            Dictionary<int, int> map = new Dictionary<int, int>();
            if (!rootId.HasValue)
                return map;

            command.Parameters.Clear();
            // Finds routes linked to document settings of this document's ERP setting whose
            // setting type is the one bound below and whose int_value equals the root, then
            // returns the weights of those routes' locations.
            command.CommandText = @"
SELECT wprw.id_location, wprw.weight
FROM warehouse_picking_route_weight wprw
JOIN document_setting_warehouse_picking_route_link dswprl
    ON dswprl.id_warehouse_picking_route = wprw.id_warehouse_picking_route
JOIN document_setting ds
    ON ds.id = dswprl.id_document_setting
WHERE ds.id_document_erp_setting = @id_document_erp_setting
    AND ds.id_setting_type = @id_setting_type
    AND ds.int_value = @root;";
            command.CommandType = CommandType.Text;
            command.Parameters.AddWithValue("@id_document_erp_setting", documentErpSettingId);
            command.Parameters.AddWithValue("@id_setting_type", 1112);
            command.Parameters.AddWithValue("@root", rootId.Value);

            using (SqlDataReader r = command.ExecuteReader())
            {
                while (r.Read())
                {
                    int id = DbCommHelper.GetIntFromReader(r, "id_location");
                    int w = DbCommHelper.GetIntFromReader(r, "weight");
                    // The query has no ORDER BY, so when a location appears in several linked
                    // routes, the weight kept is whichever row the server returns first.
                    if (!map.ContainsKey(id))
                        map.Add(id, w);
                }
            }
            return map;
        }

        /// <summary>Returns map: id_product -> id_location (default)</summary>
        private static Dictionary<int, int?> LoadProductDefaultLocations(SqlCommand command, int? rootId)
        {
            var map = new Dictionary<int, int?>();
            if (!rootId.HasValue)
                return map;

            command.Parameters.Clear();
            command.CommandText = @"
SELECT pdl.id_product, pdl.id_location
FROM product_default_location pdl
WHERE pdl.id_location_root = @root;";
            command.CommandType = CommandType.Text;
            command.Parameters.AddWithValue("@root", rootId.Value);

            using (SqlDataReader r = command.ExecuteReader())
            {
                while (r.Read())
                {
                    int pid = DbCommHelper.GetIntFromReader(r, "id_product");
                    int? loc = DbCommHelper.GetIntNullableFromReader(r, "id_location");
                    // The default location may be NULL, and only the first row per product is
                    // kept.
                    if (!map.ContainsKey(pid))
                        map.Add(pid, loc);
                }
            }
            return map;
        }

        /// <summary>Returns map: picking_position.id -> order sequence (0..n-1). Uses only document head.</summary>
        private static Dictionary<int, int> LoadOrderSequence(SqlCommand command, int documentHeadId)
        {
            var rank = new Dictionary<int, int>();
            command.Parameters.Clear();
            // Returns the positions of all picking heads linked to the document; the ascending
            // ORDER BY is what makes each rank follow position id order.
            command.CommandText = @"
SELECT pp.id
FROM picking_head_link l
JOIN picking_head ph  ON ph.id = l.id_picking_head
JOIN picking_position pp ON pp.id_picking_head = ph.id
WHERE l.id_document_head = @id_document_head
ORDER BY pp.id ASC;";
            command.CommandType = CommandType.Text;
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);

            int i = 0;
            using (SqlDataReader r = command.ExecuteReader())
            {
                while (r.Read())
                {
                    int posId = DbCommHelper.GetIntFromReader(r, "id");
                    // A position reached through more than one link is ranked once and i does not
                    // advance, so ranks stay gap-free; e.g. ids 12, 33, 33, 40 give 12→0, 33→1,
                    // 40→2.
                    if (!rank.ContainsKey(posId))
                        rank.Add(posId, i++);
                }
            }
            return rank;
        }

        private static int WeightFor(int? locationId, Dictionary<int, int> weights)
        {
            if (locationId.HasValue && weights.TryGetValue(locationId.Value, out int w))
                return w;
            return int.MaxValue; // unspecified/unknown locations go last
        }

        private static int RankFor(int orderPositionId, Dictionary<int, int> ranks)
        {
            // Uses the same int.MaxValue sentinel as WeightFor, so unranked lines trail ranked
            // ones.
            return ranks.TryGetValue(orderPositionId, out int r) ? r : int.MaxValue;
        }
    }
}
