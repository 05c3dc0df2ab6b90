/*
 * Runs the search and picklist queries that the Android client uses for products, locations,
 * warehouses, trucks, workers and document types, all through one SqlCommand supplied by the
 * caller. Each method sets its own command text and clears the parameters before its first query,
 * and each reader is disposed before the command runs again, so calls can follow one another on
 * the same command. Most list methods follow one pattern: a base SELECT, an optional LIKE filter
 * that wraps the search text in %…%, ORDER BY with OFFSET (a null offset becomes 0), FETCH NEXT
 * when a limit is given, and rows mapped through DbCommHelper into response objects. Product
 * lookups try barcode rows first and then product codes, and pass the loading of each product to
 * getProductByBarcodeId or getProductByProductId. Location queries walk the location tree through
 * id_location_root and the hierarchyid GetLevel and GetAncestor functions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class MasterData
    {
        /// <summary>
        /// Finds every product that matches a scanned value. It first looks for exact barcode
        /// matches, then for products whose code or comparison_code equals the value, and returns
        /// them in that order. A null query returns an empty list without touching the command.
        /// </summary>
        internal static ResponseProductList getProductsForQuery(SqlCommand command, string query, int? warehouseId)
        {
            var productList = new ResponseProductList();

            if (query == null)
            {
                return productList;
            }

            //barkód = id_product
            command.CommandText = " SELECT id FROM product_barcode WHERE barcode = @barcode ORDER BY id_status ASC ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@barcode", query);
            // The ids are read into a list before any product is loaded. This lets the reader be
            // disposed before getProductByBarcodeId reuses the same command. These are
            // product_barcode row ids, not product ids, and the ORDER BY id_status puts rows with
            // a lower status first.
            var productIdList = new List<int>();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    productIdList.Add(Convert.ToInt32(reader["id"]));
                }
            }

            if (productIdList.Count > 0)
            {
                foreach (var productId in productIdList)
                {
                    // Each barcode row is resolved by getProductByBarcodeId, and null results are
                    // skipped.
                    var product = getProductByBarcodeId(command, productId, warehouseId);
                    if (product != null)
                    {
                        productList.productList.Add(product);
                    }
                }
            }

            //barkód = code alebo comparison_code
            command.CommandText = " SELECT id FROM product WHERE code = @barcode OR comparison_code = @barcode";
            // The clear is needed because the first query's @barcode, and anything the helper
            // calls added, still sit on the shared command. Adding @barcode again would give a
            // duplicate parameter name.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@barcode", query);
            var codeList = new List<int>();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    codeList.Add(Convert.ToInt32(reader["id"]));
                }
            }

            if (codeList.Count > 0)
            {
                foreach (var productId in codeList)
                {
                    // Here the ids are product ids, so the other helper, getProductByProductId, is
                    // used.
                    var product = getProductByProductId(command, productId, warehouseId);
                    if (product != null)
                    {
                        // The check compares product ids against everything collected so far,
                        // including the barcode hits. Example: product 5 found by barcode and
                        // again by comparison_code is listed once, at its barcode position.
                        if (!productList.productList.Any(prod => prod.id == product.id)) //pri pouziti comparison code moze vyhodit kolizie s kodom nejakeho this produktu
                            productList.productList.Add(product);
                    }
                }
            }
            return productList;
        }

        /// <summary>
        /// Lists the active locations under the root of the given location, with paging and
        /// optional filters. Filters cover movable/non-movable usage type (from document setting
        /// 1059), empty stock, leaves only, text search and manual-select blocking. The root's
        /// blockade state is returned on every row and also changes which rows are selected.
        /// </summary>
        public static ResponseLocationList getLocationList(SqlCommand command, int warehouse_id, string content, int? offset, int? limit, bool showOnlyLeaves, bool showOnlyEmpty, bool ignore_blockade, int? documentHeadId, bool hideScanOnlyLocations)
        {
            // 0 = movable; 1 = only non movable; 2 = all;
            int workWithMovableLocations = 2;
            // The usage-type setting is read only when a positive document head id is given.
            // Otherwise all usage types stay allowed.
            if (documentHeadId != null && documentHeadId > 0)
            {
                //ziska atribut 1059 (selectovanie lokacii - identifikacia aj balenej tovaru)
                command.CommandText = @"SELECT document_setting.int_value
                                        FROM document_head
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting
                                        LEFT JOIN document_setting ON document_Setting.id_document_erp_setting = document_erp_setting.id
                                        WHERE id_setting_type = @id_setting_type AND document_head.id = @document_head_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_setting_type", 1059);
                command.Parameters.AddWithValue("@document_head_id", documentHeadId);

                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // If the document has no setting 1059 row, the reader returns nothing and
                        // the value stays at 2, so no usage filter is added.
                        workWithMovableLocations = DbCommHelper.GetIntFromReader(reader, "int_value");
                    }
                }
            }
            //nastavil id_sklad na id otceku
            command.CommandText = @"SELECT id_location_root FROM location
                                    WHERE id = @id_location";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_location", warehouse_id);
            // warehouse_id is replaced by the root of the location passed in, and every later
            // query uses that root. If no row exists, ExecuteScalar returns null and
            // Convert.ToInt32 turns it into 0.
            warehouse_id = Convert.ToInt32(command.ExecuteScalar());


            var locationList = new List<ResponseLocation>();

            var sb1 = new StringBuilder();

            //zistenie,ci je parent blokovany
            command.CommandText = @"SELECT blockade FROM location
                                    WHERE id = @id_location";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_location", warehouse_id); //servers root id
            // -1 means the root's blockade could not be read. ignore_blockade forces 0, so the
            // root is treated as not blocked without any query.
            int blockadeParent = -1;
            if (ignore_blockade)
            {
                blockadeParent = 0;
            }
            else
            {
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        blockadeParent = DbCommHelper.GetIntFromReader(reader, "blockade");
                    }
                }
            }


            // The base query keeps only active locations whose id_location_root is the resolved
            // root. The other conditions are appended after it, each starting with AND.
            sb1.Append(@"SELECT A.id, A.code, A.name, A.barcode, A.id_location_type, A.blockade, id_location_usage_type FROM location AS A
                            WHERE 
                            A.id_status = @id_status AND 
                            A.id_location_root = @parentId ");
            // Only the values 0 and 1 add a filter, so 2 or any other value lists every usage
            // type. Example: setting 0 appends "AND A.id_location_usage_type = 1".
            switch (workWithMovableLocations)
            {
                case 0:
                    sb1.Append($"AND A.id_location_usage_type = {1}");
                    break;
                case 1:
                    sb1.Append($"AND A.id_location_usage_type = {2}");
                    break;
            }


            // The clear drops the parameters of the setting, root and blockade queries before the
            // list query's own parameters are added.
            command.Parameters.Clear();
            if (showOnlyEmpty)
            {
                // Keeps locations whose barcode has zero or no stock in total. Stock is summed per
                // barcode over locations under roots in the same location group as the resolved
                // root or, when the root has no group, under the root itself. @parentId is added
                // further down, which is enough because parameters are bound only at execution.
                sb1.Append(@" AND A.barcode IN (
                                    SELECT distinct location.barcode
                                    FROM location
                                    LEFT JOIN stock ON stock.id_location = location.id
                                    LEFT JOIN location l1 ON l1.id = location.id_location_root
                                    WHERE(l1.id_location_group = (SELECT id_location_group FROM location where id = @parentId) 
                                    OR (l1.id_location_group IS NULL AND l1.id_location_root = @parentId))
                                    GROUP BY location.barcode
                                    HAVING SUM(stock.amount) = 0 OR SUM(stock.amount) IS NULL
                                )  ");
            }

            // A blocked root (blockade 1) overrides showOnlyLeaves. Only the root's own row, where
            // id equals id_location_root, is returned. Otherwise, a leaf search drops the root row
            // and keeps its children. A blockade of -1 or 0 counts as not blocked.
            if (showOnlyLeaves && blockadeParent != 1)
            {
                sb1.Append(" AND A.id != a.id_location_root "); //odrotne by toto odfiltrovalo napr owh/ZAKAZAZKA, pretoze root je ZAKAZ moment je ze potrebujes dostat azaras v zaskaze
            }
            else if (blockadeParent == 1)
            {
                sb1.Append(" AND A.id = a.id_location_root "); //rootID = locationID
            }

           
            if (!string.IsNullOrEmpty(content))
            {
                sb1.Append(" AND (A.code LIKE @content OR A.name LIKE @content OR A.barcode LIKE @content OR A.alternate_code LIKE @content) ");
                // The search text matches anywhere inside code, name, barcode or alternate_code.
                // Example: "A1" matches the codes "A1-01" and "BA12".
                command.Parameters.AddWithValue("@content", $"%{content}%");
            }
            if (hideScanOnlyLocations)
            {
                // Locations flagged with block_manual_select are left out of the picklist when
                // hideScanOnlyLocations is set.
                sb1.Append(" AND A.block_manual_select = 0 ");
            }

            command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_LOCATION);
            command.Parameters.AddWithValue("@parentId", warehouse_id);

            // SQL Server allows OFFSET only after an ORDER BY. Without FETCH NEXT, all rows after
            // the offset are returned, so a null limit means no upper bound.
            sb1.Append(" ORDER BY A.code OFFSET @offset ROWS ");
            command.Parameters.AddWithValue("@offset", (offset == null) ? 0 : offset);
            if (limit != null)
            {
                sb1.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }

            command.CommandText = sb1.ToString();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var location = new ResponseLocation();
                    location.id = DbCommHelper.GetIntFromReader(reader, "id");
                    location.code = DbCommHelper.GetStringFromReader(reader, "code");
                    location.name = DbCommHelper.GetStringFromReader(reader, "name");
                    location.barcode = DbCommHelper.GetStringFromReader(reader, "barcode");
                    location.id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type");
                    location.blockade = DbCommHelper.GetIntFromReader(reader, "blockade");
                    // Every row gets the same root blockade value and root id, taken from the
                    // earlier queries rather than from the row itself.
                    location.root_blockade = blockadeParent;
                    location.id_location_root = warehouse_id;
                    location.id_location_usage_type = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type");
                    locationList.Add(location);
                }
            }

            return new ResponseLocationList() { locationList = locationList };
        }

        //nova verzia
        public static ResponseLocationList getLocationList(SqlCommand command, string content, int? offset, int? limit, bool showOnlyLeaves, bool hideScanOnlyLocations)
        {
            var locationList = new List<ResponseLocation>();

            var whereClause = new StringBuilder();

            // A location counts as a leaf when the left join finds no row B whose hierarchy parent
            // (GetAncestor(1)) is A, meaning B.hierarchy stays null.
            if (showOnlyLeaves)
            {
                whereClause.Append(" SELECT A.id, A.code, A.name, A.barcode, A.id_location_type, A.id_location_usage_type FROM dbo.location AS A " +
                                "LEFT OUTER JOIN dbo.location AS B ON A.hierarchy = B.hierarchy.GetAncestor(1) " +
                                "WHERE B.hierarchy IS NULL " +
                                "AND A.id_status = @id_status ");
            }
            else
            {
                whereClause.Append(" SELECT A.id, A.code, A.name, A.barcode, A.id_location_type, A.id_location_usage_type FROM location AS A " +
                            "WHERE A.id_status = @id_status ");
            }

            command.Parameters.Clear();
            // @id_status is added right after the clear because both base queries already
            // reference it.
            command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_LOCATION);
            if (!string.IsNullOrEmpty(content))
            {
                whereClause.Append(" AND (A.code LIKE @content OR A.name LIKE @content OR A.barcode LIKE @content OR A.alternate_code LIKE @content) ");
                command.Parameters.AddWithValue("@content", $"%{content}%");
            }
            
            if (hideScanOnlyLocations)
            {
                whereClause.Append(" AND A.block_manual_select = 0 ");
            }

            // Paging works as in the root-scoped overload: offset defaults to 0, and the fetch is
            // added only for a non-null limit.
            whereClause.Append(" ORDER BY A.code OFFSET @offset ROWS ");
            command.Parameters.AddWithValue("@offset", (offset == null) ? 0 : offset);
            if (limit != null)
            {
                whereClause.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }

            command.CommandText = whereClause.ToString();

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var location = new ResponseLocation();
                    location.id = DbCommHelper.GetIntFromReader(reader, "id");
                    location.code = DbCommHelper.GetStringFromReader(reader, "code");
                    location.name = DbCommHelper.GetStringFromReader(reader, "name");
                    location.barcode = DbCommHelper.GetStringFromReader(reader, "barcode");
                    location.id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type");
                    location.id_location_usage_type = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type");
                    locationList.Add(location);
                }
            }

            return new ResponseLocationList() { locationList = locationList };
        }

        /// <summary>
        /// Returns the level-1 locations of the hierarchy that are the id_location_root of a
        /// location whose barcode or alternate_code equals the given value exactly. Both locations
        /// must have status 801.
        /// </summary>
        public static ResponseLocationList getWarehouseOfLocation(SqlCommand command, string content)
        {
            var warehouse = new List<ResponseLocation>();

            // The WHERE conditions on the joined location rows discard any warehouse without a
            // match, so the left join acts like an inner join. DISTINCT applies to all selected
            // columns, which all come from the warehouse, so each warehouse appears once.
            command.CommandText = @"SELECT DISTINCT(warehouse.id), warehouse.code, warehouse.name, warehouse.barcode, warehouse.id_location_type, warehouse.hierarchy.GetLevel() AS warehouse FROM location warehouse
                                        LEFT JOIN location ON  location.id_location_root = warehouse.id 
                                        WHERE (location.barcode = @content OR location.alternate_code = @content) AND warehouse.hierarchy.GetLevel() = @hierarchy
                                        AND location.id_status = @id_status AND warehouse.id_status = @id_status ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@content", content);
            command.Parameters.AddWithValue("@hierarchy", 1);
            command.Parameters.AddWithValue("@id_status", 801);

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var location = new ResponseLocation();
                    location.id = DbCommHelper.GetIntFromReader(reader, "id");
                    location.code = DbCommHelper.GetStringFromReader(reader, "code");
                    location.name = DbCommHelper.GetStringFromReader(reader, "name");
                    location.barcode = DbCommHelper.GetStringFromReader(reader, "barcode");
                    location.id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type");

                    warehouse.Add(location);
                }
            }

            return new ResponseLocationList() { locationList = warehouse };
        }

        //nova verzia
        public static ResponseLocationList getWarehouseList(SqlCommand command, string content, int? offset, int? limit, int? warehouse_type, int? id_document_erp_setting)
        {
            var warehouseList = new List<ResponseLocation>();
            var sb1 = new StringBuilder();

            var sb2 = new StringBuilder();
            // The -1 start value sends any warehouse_type other than 1 or 2 straight to the
            // fallback, because -1 <= 0.
            object first = -1;
            if (warehouse_type != null && warehouse_type == 1)
            {
                sb1.Append(@"SELECT COUNT(l.id) FROM location l " +
                                $" LEFT JOIN document_setting ds ON l.id = ds.int_value " +
                                $" WHERE l.id_status = @id_status AND l.hierarchy.GetLevel() = @hierarchy " +
                                $" AND ds.id_document_erp_setting = @id_document_erp_setting AND ds.id_setting_type IN (@id_setting_type_default_wh, @id_setting_type_optional_wh)");

                command.Parameters.Clear();
                // A null erp setting is sent as DBNull. Under default null handling, "= NULL"
                // matches no row, so the count is 0 and the fallback runs.
                command.Parameters.AddWithValue("@id_document_erp_setting", id_document_erp_setting != null ? id_document_erp_setting : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_setting_type_default_wh", 1003);
                command.Parameters.AddWithValue("@id_setting_type_optional_wh", 1001);
                command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_LOCATION);
                command.Parameters.AddWithValue("@hierarchy", 1); //root=0, == warehouse = 1
                
                //FIRST
                command.CommandText = sb1.ToString();
                // This counts the level-1 locations named by the two setting rows for the erp
                // setting. Only a positive count swaps sb1 for the row query over the same join,
                // which keeps the parameters already added.
                first = command.ExecuteScalar();
                if (first != null && Convert.ToInt16(first) > 0)
                {
                    sb1.Clear();
                    sb1.Append(@"SELECT DISTINCT(l.id), l.code, l.name, l.barcode, l.id_location_type, l.weight FROM location l " +
                                $" LEFT JOIN document_setting ds ON l.id = ds.int_value " +
                                $" WHERE l.id_status = @id_status AND l.hierarchy.GetLevel() = @hierarchy "+
                                $" AND ds.id_document_erp_setting = @id_document_erp_setting AND ds.id_setting_type IN (@id_setting_type_default_wh, @id_setting_type_optional_wh)");
                }
            }
            else if (warehouse_type != null && warehouse_type == 2)
            {
                sb1.Append(@"SELECT COUNT(l.id) FROM location l " +
                                $" LEFT JOIN document_setting ds ON l.id = ds.int_value " +
                                $" WHERE l.id_status = @id_status AND l.hierarchy.GetLevel() = @hierarchy " +
                                $" AND ds.id_document_erp_setting = @id_document_erp_setting AND ds.id_setting_type IN (@id_setting_type_default_wh, @id_setting_type_optional_wh)");

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", id_document_erp_setting != null ? id_document_erp_setting : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_setting_type_default_wh", 1004);
                command.Parameters.AddWithValue("@id_setting_type_optional_wh", 1002);
                command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_LOCATION);
                command.Parameters.AddWithValue("@hierarchy", 1); //root=0, == warehouse = 1

                //FIRST
                command.CommandText = sb1.ToString();
                first = command.ExecuteScalar();
                if (first != null && Convert.ToInt16(first) > 0)
                {
                    sb1.Clear();
                    sb1.Append(@"SELECT DISTINCT(l.id), l.code, l.name, l.barcode, l.id_location_type, l.weight FROM location l " +
                                $" LEFT JOIN document_setting ds ON l.id = ds.int_value " +
                                $" WHERE l.id_status = @id_status AND l.hierarchy.GetLevel() = @hierarchy " +
                                $" AND ds.id_document_erp_setting = @id_document_erp_setting AND ds.id_setting_type IN (@id_setting_type_default_wh, @id_setting_type_optional_wh)");
                }
            }

            // Example: warehouse_type 1 with no 1003/1001 settings gives a count of 0, so sb1
            // becomes the plain list of all active level-1 locations, with fresh parameters.
            if (first != null && Convert.ToInt16(first) <= 0) //ak nieco vratil zvyctajnym sposobom, ak nie musis ist dalej (FALL BACK)
            {
                //SECOND
                sb1.Clear();
                // Like the linked row queries, this query selects weight.
                sb1.Append("SELECT id, code, name, barcode, id_location_type, weight FROM location " +
                    " WHERE id_status = @id_status AND hierarchy.GetLevel() = @hierarchy ");

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_LOCATION);
                command.Parameters.AddWithValue("@hierarchy", 1); //root=0, == warehouse = 1
            }

            // sb2 begins with AND, which works because both possible sb1 queries end in a WHERE
            // clause. Its parameters are added after the branch-specific ones, so they survive the
            // fallback's clear.
            if (!string.IsNullOrEmpty(content))
            {
                sb2.Append(" AND (code LIKE @content OR name LIKE @content OR barcode LIKE @content OR alternate_code LIKE @content) ");
                command.Parameters.AddWithValue("@content", "%" + content + "%");
            }
            sb2.Append(" ORDER BY code OFFSET @offset ROWS ");
            command.Parameters.AddWithValue("@offset", (offset == null) ? 0 : offset);
            // Here a limit of 0 or less also means no FETCH clause, so all remaining rows are
            // returned.
            if (limit != null && limit > 0)
            {
                sb2.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }

            command.CommandText = sb1.Append(sb2.ToString()).ToString();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var location = new ResponseLocation();
                    location.id = DbCommHelper.GetIntFromReader(reader, "id");
                    location.code = DbCommHelper.GetStringFromReader(reader, "code");
                    location.name = DbCommHelper.GetStringFromReader(reader, "name");
                    location.barcode = DbCommHelper.GetStringFromReader(reader, "barcode");
                    location.id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type");
                    location.weight = DbCommHelper.GetIntFromReader(reader, "weight"); //pridane 21.9.2023
                    warehouseList.Add(location);
                }
            }

            return new ResponseLocationList() { locationList = warehouseList };
        }

        /// <summary>
        /// Lists trucks by name, optionally filtered by name or registry number, with the same
        /// offset and limit paging. Maximal weight and volume are read as nullable decimals.
        /// </summary>
        public static ResponseTruckList getTruckList(SqlCommand command, string content, int? offset, int? limit, int? id_document_erp_setting)
        {
            var truckList = new List<ResponseTruck>();

            var sb1 = new StringBuilder();
            sb1.Append(@"SELECT T.id, T.name, T.registry_number, T.description, T.maximal_weight, T.maximal_volume 
                            FROM truck AS T");

            command.Parameters.Clear();

            if (!string.IsNullOrEmpty(content))
            {
                // WHERE is written directly because this is the only condition the query can have.
                sb1.Append(" WHERE (T.name LIKE @content OR T.registry_number LIKE @content) ");
                command.Parameters.AddWithValue("@content", $"%{content}%");
            }

            sb1.Append(" ORDER BY T.name OFFSET @offset ROWS ");
            command.Parameters.AddWithValue("@offset", (offset == null) ? 0 : offset);
            if (limit != null)
            {
                sb1.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }

            command.CommandText = sb1.ToString();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var truck = new ResponseTruck();
                    truck.id_truck = DbCommHelper.GetIntFromReader(reader, "id");
                    truck.name = DbCommHelper.GetStringFromReader(reader, "name");
                    truck.registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number");
                    truck.description = DbCommHelper.GetStringFromReader(reader, "description");
                    truck.maximal_volume = DbCommHelper.GetDecimalNullableFromReader(reader, "maximal_volume");
                    truck.maximal_weight = DbCommHelper.GetDecimalNullableFromReader(reader, "maximal_weight");

                    truckList.Add(truck);
                }
            }

            return new ResponseTruckList() { truckList = truckList };
        }

        /// <summary>
        /// Counts all locations that share the root of the given location. The count is compared
        /// with 1, so the root's own row (its id equals its id_location_root) does not count on its
        /// own. Example: a root with two children gives 3 and returns true. A missing location
        /// gives 0 and returns false.
        /// </summary>
        public static bool isWarehouseHasDescendants(SqlCommand command, int location_id)
        {
            command.CommandText = "SELECT COUNT(*) FROM location WHERE id_location_root = (SELECT id_location_root FROM location WHERE id = @location_id)";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@location_id", location_id);

            return Convert.ToInt32(command.ExecuteScalar()) > 1;
        }

        /// <summary>
        /// Lists workers with their group name, filtered by name or group text and, when the flag
        /// is set, limited to groups that have permission type 20 with bit value 1. Results are
        /// paged in full_name order.
        /// </summary>
        public static ResponseWorkerList getWorkerList(SqlCommand command, string content, int? offset, int? limit, int? id_document_erp_setting, bool useWorkerGroupPermission20)
        {
            var workerList = new List<ResponseWorker>();

            var sb1 = new StringBuilder();
            var whereClause = new List<string>(2);
            // The permission table is joined only when its filter is used. Because the filter sits
            // in WHERE, workers without that permission row are removed.
            sb1.Append(@"SELECT W.id, W.full_name, W.pin, W.is_disabled, WG.name worker_group_name
                            FROM worker AS W
                            LEFT JOIN worker_group WG ON WG.id = W.id_worker_group"
                           + (useWorkerGroupPermission20 ?
                               " LEFT JOIN worker_group_permission WGP ON WGP.id_worker_group = WG.id " : ""));

            command.Parameters.Clear();

            if (!string.IsNullOrEmpty(content))
            {
                whereClause.Add(" (W.full_name LIKE @content OR WG.name LIKE @content) ");
                command.Parameters.AddWithValue("@content", $"%{content}%");
            }

            if (useWorkerGroupPermission20)
            {
                whereClause.Add(" (WGP.id_permission_type = @id_permission_type AND WGP.bit_value = @bit_value) ");
                command.Parameters.AddWithValue("@id_permission_type", 20);
                command.Parameters.AddWithValue("@bit_value", 1);
            }

            if (whereClause.Count > 0)
            {
                // The collected conditions are joined with AND, so text search and permission
                // filtering both have to hold.
                sb1.Append(" WHERE ").Append(string.Join(" AND ", whereClause));
            }

            sb1.Append(" ORDER BY W.full_name OFFSET @offset ROWS ");
            command.Parameters.AddWithValue("@offset", (offset == null) ? 0 : offset);
            if (limit != null)
            {
                sb1.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }

            command.CommandText = sb1.ToString();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var worker = new ResponseWorker();
                    worker.id_user = DbCommHelper.GetIntFromReader(reader, "id");
                    worker.full_name = DbCommHelper.GetStringFromReader(reader, "full_name");
                    worker.worker_group_name = DbCommHelper.GetStringFromReader(reader, "worker_group_name");
                    worker.pin = DbCommHelper.GetStringFromReader(reader, "pin");
                    worker.is_disabled = DbCommHelper.GetIntFromReader(reader, "is_disabled");

                    workerList.Add(worker);
                }
            }

            return new ResponseWorkerList() { workerList = workerList };
        }

        /// <summary>
        /// Lists document ERP settings by id, filtered by title or ERP document type text and, when
        /// a positive id is given, by document type. Paging works the same way as in the other
        /// lists.
        /// </summary>
        public static ResponseDocumentTypeList getDocumentTypeList(SqlCommand command, string content, int? offset, int? limit, int? idDocumentType)
        {
            var workerList = new List<ResponseDocumentType>();

            var sb1 = new StringBuilder();
            var whereClause = new List<string>(2);
            sb1.Append(@"SELECT document_erp_setting.id, document_erp_setting.erp_document_type, document_erp_setting.title
                            FROM document_erp_setting");

            command.Parameters.Clear();

            if (!string.IsNullOrEmpty(content))
            {
                whereClause.Add(" (document_erp_setting.title LIKE @content OR document_erp_setting.erp_document_type LIKE @content) ");
                command.Parameters.AddWithValue("@content", $"%{content}%");
            }

            // A null or non-positive idDocumentType leaves the document-type condition out
            // entirely.
            if (idDocumentType != null && idDocumentType > 0)
            {
                whereClause.Add(" (document_erp_setting.id_document_type = @id_document_type) ");
                command.Parameters.AddWithValue("@id_document_type", idDocumentType);
            }

            if (whereClause.Count > 0)
            {
                sb1.Append(" WHERE ").Append(string.Join(" AND ", whereClause));
            }

            sb1.Append(" ORDER BY document_erp_setting.id OFFSET @offset ROWS ");
            command.Parameters.AddWithValue("@offset", (offset == null) ? 0 : offset);
            if (limit != null)
            {
                sb1.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }

            command.CommandText = sb1.ToString();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseDocumentType documentType = new ResponseDocumentType()
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type"),
                        title = DbCommHelper.GetStringFromReader(reader, "title")
                    };

                    workerList.Add(documentType);
                }
            }

            return new ResponseDocumentTypeList() { documentTypeList = workerList };
        }

        /// <summary>
        /// Resolves a scanned value to a single product id. It tries a barcode row first and falls
        /// back to a product code, returning null when neither matches or the input is null.
        /// </summary>
        public static int? getProductIdForBarcode(SqlCommand command, string barcode)
        {
            if (barcode == null)
            {
                return null;
            }

            //barkód = id_product
            command.CommandText = " SELECT id_product FROM product_barcode WHERE barcode = @barcode ORDER BY id_status ASC ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@barcode", barcode);
            // ExecuteScalar reads only the first row, so with several barcode rows the one with
            // the lowest id_status wins. It returns null when no row matches, which leads on to
            // the code lookup.
            var result = command.ExecuteScalar();
            if (result != null && result != DBNull.Value)
            {
                return (int)result;
            }

            //barkód = code
            command.CommandText = " SELECT id FROM product WHERE code = @barcode ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@barcode", barcode);
            result = command.ExecuteScalar();
            if (result != null && result != DBNull.Value)
            {
                return (int)result;
            }

            return null;
        }

        /// <summary>
        /// Like getProductsForQuery, but it collects product ids from both the barcode rows and the
        /// code match first, and loads every product through getProductByProductId only.
        /// </summary>
        public static ResponseProductList getProductIdsForQuery(SqlCommand command, string query, int? warehouseId = null)
        {
            var productList = new ResponseProductList();

            if (query == null)
            {
                return productList;
            }

            //barkód = id_product
            command.CommandText = " SELECT id_product FROM product_barcode WHERE barcode = @barcode ORDER BY id_status ASC ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@barcode", query);
            var productIdList = new List<int>();
            // Both result sets are fully read and their readers disposed before any product is
            // loaded, because the loader reuses this command.
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    productIdList.Add(Convert.ToInt32(reader["id_product"]));
                }
            }

            //barkód = code
            command.CommandText = " SELECT id FROM product WHERE code = @barcode ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@barcode", query);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    int id = Convert.ToInt32(reader["id"]);
                    // A code hit already found through a barcode is skipped, so a product matched
                    // both ways is loaded once, at its barcode position.
                    if(!productIdList.Contains(id))
                        productIdList.Add(id);
                }
            }

            if (productIdList.Count > 0)
            {
                foreach (var productId in productIdList)
                {
                    var product = getProductByProductId(command, productId, warehouseId);
                    if (product != null)
                    {
                        productList.productList.Add(product);
                    }
                }
            }

            return productList;
        }

    }
}
