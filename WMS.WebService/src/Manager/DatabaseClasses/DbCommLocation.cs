/*
 * Reads and writes warehouse locations and their related rows in SQL Server. It covers filtered
 * location lists, creating and editing locations with a per-location settings row, bulk import,
 * location groups, and cloning one warehouse's locations and product default locations into
 * others. It also handles product default zones, warehouse layouts, coordinate and transport-graph
 * registries, and location zones. Every method works on a SqlCommand supplied by the caller, and
 * most begin by clearing its parameters and replacing its CommandText, so the command is shared
 * state and calls on it must run one after another. Several methods chain on that command, such as
 * NewLocation, which checks duplicates, runs the add procedure, reads back the new id and then
 * writes settings. A warehouse is a location whose id equals its own id_location_root, and most
 * filters and joins rely on that rule.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Holds no fields of its own, so one instance can serve any number of calls; everything that
    /// carries from one call to the next lives in the SqlCommand and in the database.
    /// </summary>
    public class DbCommLocation
    {
        /// <summary>
        /// Carries the optional filters for the list queries; a null property means that filter is
        /// skipped. Each method reads only some of them: LocationCode only in getLocationsList_v2,
        /// LocationStatus and WarehouseId only in getLocationsList, and GetLocationRegistry reads
        /// just ParentId and the code bounds. No setter validates its value, so numeric ids travel
        /// as text and reach the database as string parameters.
        /// </summary>
        public class LocationFilterParameters
        {
            private string locationCodeFrom;
            private string locationName;
            private string parentCode;
            private string parentId;
            private string locationCodeTo;
            private string childId;
            private string searchText;
            private bool floorLocationOnly;
            private string locationCode;
            private string locationStatus;
            private string locationGroupName;
            /// <summary>
            /// Row limit kept as text; a null value means no TOP clause at all, and each method
            /// that reads it turns other values into a limit in its own way.
            /// </summary>
            private string rowCount;
            private string warehouseId;

            
            /// <summary>
            /// Lower bound of a code range when LocationCodeTo is also set. On its own,
            /// getLocationsList treats it as a contains pattern, while GetLocationRegistry treats
            /// it as an open lower bound on barcode.
            /// </summary>
            public string LocationCodeFrom { get => locationCodeFrom; set => locationCodeFrom = value; }
            public string LocationName { get => locationName; set => locationName = value; }
            public string ParentCode { get => parentCode; set => parentCode = value; }
            /// <summary>
            /// Matched against the direct hierarchy parent's id in getLocationsList, but against
            /// the warehouse root in getLocationsList_v2, getFloorLocationsList and
            /// GetLocationRegistry.
            /// </summary>
            public string ParentId { get => parentId; set => parentId = value; }
            public string LocationCodeTo { get => locationCodeTo; set => locationCodeTo = value; }
            public string ChildId { get => childId; set => childId = value; }
            public string SearchText { get => searchText; set => searchText = value; }
            /// <summary>
            /// A plain bool defaults to false, so an unset filter adds no location-type condition;
            /// only true restricts the result to FLOOR locations.
            /// </summary>
            public bool FloorLocationOnly { get => floorLocationOnly; set => floorLocationOnly = value; } 
            public string LocationCode { get => locationCode; set => locationCode = value; }
            public string LocationStatus { get => locationStatus; set => locationStatus = value; }
            public string LocationGroupName { get => locationGroupName; set => locationGroupName = value; }
            public string RowCount { get => rowCount; set => rowCount = value; }
            /// <summary>
            /// Compared with id_location_root, so it selects every location of one warehouse, the
            /// warehouse row itself included.
            /// </summary>
            public string WarehouseId { get => warehouseId; set => warehouseId = value; }
        }

        /// <summary>
        /// Get list of Locations
        /// </summary>
        /// <param name="command"></param>
        /// <param name="filterParameters"></param>
        /// <returns></returns>
        public List<ResponseLocation> getLocationsList(SqlCommand command, LocationFilterParameters filterParameters)
        {
            // Stays null until the first row is read, so a query that matches nothing returns null
            // rather than an empty list; callers must check for null.
            List<ResponseLocation> list = null;

            // parentLocation gets the parent location ID of the child location
            // it means that if we say 'returning childId', it will also return parentId for the childLocation ID
            // example: select t1.id, t2.id from A "t1" left join B "t2" on t1.Id_parentLocation = t2.id
            // A - child location table, B - parent location table
            string sqlConditionPart = "";
            // Each filter adds one SQL fragment here and its own parameter to the command; the
            // fragments are later joined with AND, so every given filter must hold at once.
            List<string> sqlConditions = new List<string>();
            // -1 marks no limit; only a RowCount that is present changes it, and any positive
            // value ends up in the TOP clause.
            int rowCount = -1;

            // The command is reused across calls, so parameters left from an earlier statement are
            // removed before new ones are added; otherwise they would be sent along with this
            // query.
            command.Parameters.Clear();

            // With a null filter object no condition is added, and the status check below is
            // skipped by its null-conditional test, so the query returns every location with no
            // row limit.
            if (filterParameters != null)
            {
                // LocationCodeTo is read only inside this branch, so an upper bound given without
                // LocationCodeFrom is ignored and no code filter applies.
                if (filterParameters.LocationCodeFrom != null)
                {
                    if (filterParameters.LocationCodeTo != null)
                    {
                        // Both bounds are inclusive and compared as strings against either barcode
                        // or code, so "A10" falls between "A1" and "A2".
                        sqlConditions.Add(" ((childLocation.barcode >= @LocationCodeFrom AND childLocation.barcode <= @LocationCodeTo) OR (childLocation.code >= @LocationCodeFrom AND childLocation.code <= @LocationCodeTo)) ");
                        command.Parameters.AddWithValue("@LocationCodeFrom", filterParameters.LocationCodeFrom);
                        command.Parameters.AddWithValue("@LocationCodeTo", filterParameters.LocationCodeTo);
                    }
                    else
                    {
                        sqlConditions.Add(" (childLocation.barcode LIKE @LocationCodeFrom OR childLocation.code LIKE @LocationCodeFrom) ");
                        // Without an upper bound the value is a contains match on barcode or code,
                        // e.g. "A1" becomes "%A1%".
                        command.Parameters.AddWithValue("@LocationCodeFrom", string.Format("%{0}%", filterParameters.LocationCodeFrom));
                    }
                }
                // Contains match on name. An empty string is not null, so it yields the pattern
                // "%%", which matches any non-null name.
                if (filterParameters.LocationName != null)
                {
                    sqlConditions.Add(" childLocation.name LIKE @LocationName ");
                    command.Parameters.AddWithValue("@LocationName", string.Format("%{0}%", filterParameters.LocationName));
                }
                // The parent is matched by its barcode, not its code, and by contains, so "B"
                // picks locations under any parent whose barcode includes B anywhere.
                if (filterParameters.ParentCode != null)
                {
                    sqlConditions.Add(" parentLocation.barcode LIKE @ParentCode ");
                    command.Parameters.AddWithValue("@ParentCode", string.Format("%{0}%", filterParameters.ParentCode));
                }
                // ParentId is sent as text and compared with the parent row's id, which in this
                // query is the direct hierarchy parent, not the warehouse root.
                if (filterParameters.ParentId != null)
                {
                    sqlConditions.Add(" parentLocation.id = @ParentId ");
                    command.Parameters.AddWithValue("@ParentId", filterParameters.ParentId);
                }
                // Selects a single location by its own id; combined with other filters it comes
                // back only if they hold for that row too.
                if (filterParameters.ChildId != null)
                {
                    sqlConditions.Add(" childLocation.id = @ChildId ");
                    command.Parameters.AddWithValue("@ChildId", filterParameters.ChildId);
                }
                if (filterParameters.FloorLocationOnly)
                {
                    sqlConditions.Add(" childLocation.id_location_type = @floorLocationType ");
                    command.Parameters.AddWithValue("@floorLocationType", (int)Location.LocationType.FLOOR);
                }
                // IsNullOrWhiteSpace, unlike the null checks above, means a blank or space-only
                // search text adds no condition at all.
                if (!string.IsNullOrWhiteSpace(filterParameters.SearchText))
                {
                    sqlConditions.Add(" (childLocation.name LIKE @searchText OR childLocation.barcode like @searchText) ");
                    // SearchText is a prefix match only, e.g. "R3" becomes "R3%", unlike the
                    // contains matches above.
                    command.Parameters.AddWithValue("@searchText", string.Format("{0}%", filterParameters.SearchText));
                }
                // RowCount is read only when present; a null RowCount leaves rowCount at -1 and
                // the query unlimited.
                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        // TryParse reports failure by writing 0, which overwrites the -1 default,
                        // so a present but non-numeric value is then caught by the check below.
                        int.TryParse(filterParameters.RowCount, out rowCount);
                    }
                    catch
                    {
                        rowCount = 1000;
                    }

                    if (rowCount <= 0)
                        rowCount = 1000;
                }
                // Formatting with "{0}" passes the text through unchanged; the value is compared
                // with each location's warehouse root, so one warehouse id selects all its
                // locations.
                if (!string.IsNullOrWhiteSpace(filterParameters.WarehouseId))
                {
                    sqlConditions.Add(" childLocation.id_location_root = @warehouseId ");
                    command.Parameters.AddWithValue("@warehouseId", string.Format("{0}", filterParameters.WarehouseId));
                }
            }

            // A status filter is added only when LocationStatus is exactly the numeric text of
            // AVAILABLE or BLOCKED; any other value leaves status unfiltered.
            if(filterParameters?.LocationStatus != null && filterParameters.LocationStatus.Equals(((int)EnumLocationStatus.AVAILABLE).ToString()))
            {
                sqlConditions.Add(" childLocation.id_status = @id_status ");
                command.Parameters.AddWithValue("@id_status", (int)EnumLocationStatus.AVAILABLE);
            }
            else if(filterParameters?.LocationStatus != null && filterParameters.LocationStatus.Equals(((int)EnumLocationStatus.BLOCKED).ToString()))
            {
                // Both status branches use the same @id_status name; only one branch can run, so
                // the parameter is added at most once.
                sqlConditions.Add(" childLocation.id_status = @id_status ");
                command.Parameters.AddWithValue("@id_status", (int)EnumLocationStatus.BLOCKED);
            }
            

            // With no conditions, sqlConditionPart stays empty and no WHERE keyword is written, so
            // the statement stays valid SQL.
            if (sqlConditions.Count > 0)
                sqlConditionPart = " WHERE " + string.Join(" AND ", sqlConditions);

            // TOP is emitted only for a positive row count. With no RowCount, rowCount stays -1
            // and the query has no limit; "50" gives TOP 50, while "abc", "0" or "-5" parse to 0
            // or less and become TOP 1000.
            command.CommandText = "SELECT " + (rowCount > 0 ? " TOP " + rowCount.ToString() : "") + " childLocation.id childId, childLocation.weight, childLocation.name, childLocation.id_location_type, \r\n" +
                                        "childLocation.barcode, childLocation.alternate_code, childLocation.code, location_type.description,  \r\n" +
                                        "COALESCE(parentLocation.id, childLocation.id) parentId, location_setting.sync_with_erp, childLocation.id_status, childLocation.blockade,\r\n" +
                                        "location_group.id location_group_id, location_group.name location_group_name, childLocation.id_location_usage_type,\r\n" +
                                        "childLocation.note, childLocation.bad_label, childLocation.id_location_zone_1, childLocation.id_location_zone_2, z1.name AS name_location_zone_1, z2.name AS name_location_zone_2,\r\n" + 
                                        "childLocation.block_use_of_different_lots_for_each_product, childLocation.block_manual_select\r\n" +
                                        "FROM location childLocation\r\n" +
                                        "LEFT JOIN location_type ON location_type.id = childLocation.id_location_type \r\n" +
                                        "LEFT JOIN location parentLocation ON childLocation.hierarchy.GetAncestor(1) = parentLocation.hierarchy \r\n" +
                                        "LEFT JOIN location_setting ON childLocation.id = location_setting.id_location \r\n" +
                                        "LEFT JOIN location_group ON childLocation.id_location_group = location_group.id\r\n" +
                                        "LEFT JOIN location_zone z1 ON childLocation.id_location_zone_1 = z1.id \r\n" +
                                        "LEFT JOIN location_zone z2 ON childLocation.id_location_zone_2 = z2.id " + sqlConditionPart;

            // The query above finds the direct parent by hierarchyid: the child's GetAncestor(1)
            // must equal the parent's hierarchy value. When the join finds no parent row, COALESCE
            // returns the location's own id as parentId, so for a location 7 without a parent row,
            // childId and parentId are both 7. The reader is disposed at the end of this block,
            // which lets the same command run the next statement.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (list == null)
                        list = new List<ResponseLocation>();

                    // The integer flag columns sync_with_erp, blockade, bad_label and
                    // block_use_of_different_lots_for_each_product become bool by comparing with
                    // 1, so any other stored value, 2 for example, reads as false.
                    // block_manual_select goes through the boolean helper instead.
                    ResponseLocation responseLocation = new ResponseLocation
                    {
                        ChildId = DbCommHelper.GetIntFromReader(reader, "childId"),
                        ParentId = DbCommHelper.GetIntFromReader(reader, "parentId"),
                        Weight = DbCommHelper.GetIntNullableFromReader(reader, "weight"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        Alternate_code = DbCommHelper.GetStringFromReader(reader, "alternate_code"),
                        Location_description = DbCommHelper.GetStringFromReader(reader, "description"),
                        Code = DbCommHelper.GetStringFromReader(reader, "code"),
                        Id_location_type = DbCommHelper.GetIntNullableFromReader(reader, "id_location_type"),
                        Sync_with_erp = DbCommHelper.GetIntFromReader(reader, "sync_with_erp") == 1 ? true : false,
                        Id_status = DbCommHelper.GetIntNullableFromReader(reader, "id_status"),
                        Blockade = DbCommHelper.GetIntFromReader(reader, "blockade") == 1 ? true : false,
                        Id_location_group = DbCommHelper.GetIntNullableFromReader(reader, "location_group_id"),
                        Location_group_name = DbCommHelper.GetStringFromReader(reader, "location_group_name"),
                        Usage_type = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type"),
                        Note = DbCommHelper.GetStringFromReader(reader, "note"),
                        Bad_label = DbCommHelper.GetIntFromReader(reader, "bad_label") == 1 ? true : false,
                        Id_location_zone_1 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_1"),
                        Name_location_zone_1 = DbCommHelper.GetStringFromReader(reader, "name_location_zone_1"),
                        Id_location_zone_2 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_2"),
                        Name_location_zone_2 = DbCommHelper.GetStringFromReader(reader, "name_location_zone_2"),
                        Block_use_of_different_lots_for_each_product = DbCommHelper.GetIntFromReader(reader, "block_use_of_different_lots_for_each_product") == 1 ? true : false,
                        Block_manual_select = DbCommHelper.GetBooleanFromReader(reader, "block_manual_select")
                    };

                    list.Add(responseLocation);
                }
            }
            return list;
        }

        /// <summary>
        /// Variant that returns domain Location objects with summed stock and group data, and also
        /// takes product, serial or lot, and stock-state filters. Text filters here are skipped
        /// when blank, not only when null, and parentLocation is joined through id_location_root,
        /// so parentId is the warehouse root rather than the direct hierarchy parent.
        /// </summary>
        public List<Domain.Manager.Internal.Location> getLocationsList_v2(SqlCommand command, LocationFilterParameters filterParameters, string productCode,
            string serialOrLot, bool emptyStockOnly, bool locationWithStock, bool hideWarehouses)
        {
            // Null until the first row arrives, as in getLocationsList, so no match gives null.
            List<Domain.Manager.Internal.Location> list = null;

            // parentLocation gets the parent location ID of the child location
            // it means that if we say 'returning childId', it will also return parentId for the childLocation ID
            // example: select t1.id, t2.id from A "t1" left join B "t2" on t1.Id_parentLocation = t2.id
            // A - child location table, B - parent location table
            string sqlConditionPart = "";
            List<string> sqlConditions = new List<string>();

            command.Parameters.Clear();

            // A null filter object skips only this block; the product, serial, stock and warehouse
            // arguments and the fixed status condition below still apply.
            if (filterParameters != null)
            {
                // LocationCode is a contains match on code alone, without the barcode alternative
                // that LocationCodeFrom gets in getLocationsList.
                if (!string.IsNullOrWhiteSpace(filterParameters.LocationCode))
                {
                    sqlConditions.Add(" childLocation.code LIKE @LocationCode ");
                    command.Parameters.AddWithValue("@LocationCode", string.Format("%{0}%", filterParameters.LocationCode));
                }

                if (!string.IsNullOrWhiteSpace(filterParameters.LocationName))
                {
                    sqlConditions.Add(" childLocation.name LIKE @LocationName ");
                    command.Parameters.AddWithValue("@LocationName", string.Format("%{0}%", filterParameters.LocationName));
                }
                 
                // parentLocation is the warehouse root here, so this contains match runs against
                // the warehouse's barcode.
                if (!string.IsNullOrWhiteSpace(filterParameters.ParentCode))
                {
                    sqlConditions.Add(" parentLocation.barcode LIKE @ParentCode ");
                    command.Parameters.AddWithValue("@ParentCode", string.Format("%{0}%", filterParameters.ParentCode));
                }
                // Because parentLocation is the root, ParentId 7 returns every location whose root
                // is 7, including warehouse 7 itself, whose root is its own id.
                if (!string.IsNullOrWhiteSpace(filterParameters.ParentId))
                {
                    sqlConditions.Add(" parentLocation.id = @ParentId ");
                    command.Parameters.AddWithValue("@ParentId", filterParameters.ParentId);
                }
                if (!string.IsNullOrWhiteSpace(filterParameters.ChildId))
                {
                    sqlConditions.Add(" childLocation.id = @ChildId ");
                    command.Parameters.AddWithValue("@ChildId", filterParameters.ChildId);
                }
                if (filterParameters.FloorLocationOnly)
                {
                    sqlConditions.Add(" childLocation.id_location_type = @floorLocationType ");
                    command.Parameters.AddWithValue("@floorLocationType", (int)Location.LocationType.FLOOR);
                }
                if (!string.IsNullOrWhiteSpace(filterParameters.SearchText))
                {
                    sqlConditions.Add(" (childLocation.name LIKE @searchText OR childLocation.barcode like @searchText) ");
                    command.Parameters.AddWithValue("@searchText", string.Format("{0}%", filterParameters.SearchText));
                }
            }

            // The product is reached through product_default_location on the warehouse root, and
            // those joins are added only when productCode or serialOrLot is given. So this keeps
            // locations in warehouses that have a default location for a product whose code starts
            // with the text, not locations that hold that product.
            if (!string.IsNullOrWhiteSpace(productCode))
            {
                sqlConditions.Add(" (product.code LIKE @productCode) ");
                command.Parameters.AddWithValue("@productCode", string.Format("{0}%", productCode));
            }
            // Prefix match on serials of products reached through the same default-location join;
            // product_serial is read WITH(NOLOCK).
            if (!string.IsNullOrWhiteSpace(serialOrLot))
            {
                sqlConditions.Add(" (product_serial.serial LIKE @serialOrLot) ");
                command.Parameters.AddWithValue("@serialOrLot", string.Format("{0}%", serialOrLot));
            }
            // Drops warehouse rows, which are the locations whose id equals their own root.
            if (hideWarehouses)
            {
                sqlConditions.Add(" (childLocation.id != childLocation.id_location_root) ");
            }
            if (emptyStockOnly)
            {
                // Empty means no stock or zero stock here, and also that the code is not held with
                // positive stock at any location whose warehouse belongs to a group, so codes are
                // compared across grouped warehouses.
                sqlConditions.Add(" (stock.amount = 0 OR stock.amount IS NULL) \r\n " +
                                    "AND childLocation.code NOT IN \r\n" +
                                    "(\r\n\t" +
                                    "SELECT DISTINCT location.code \r\n\t" +
                                    "FROM location\r\n\t" +
                                    "LEFT JOIN location warehouse ON warehouse.id = location.id_location_root\r\n\t" +
                                    "JOIN STOCK ON stock.id_location = location.id AND stock.amount > 0\r\n\t" +
                                    "WHERE stock.amount > 0 AND warehouse.id_location_group IS NOT NULL\r\n" +
                                    ") ");
            }

            if (locationWithStock)
            {
                // Matching is by location code across all grouped warehouses, so a location
                // qualifies when any same-code location in a grouped warehouse holds stock.
                sqlConditions.Add(" childLocation.code IN \r\n" +
                                    "(\r\n" +
                                    "SELECT DISTINCT location.code\r\n" +
                                    "FROM location\r\n" +
                                    "LEFT JOIN location warehouse ON warehouse.id = location.id_location_root\r\n" +
                                    "JOIN STOCK ON stock.id_location = location.id AND stock.amount > 0\r\n" +
                                    "WHERE stock.amount > 0 AND warehouse.id_location_group IS NOT NULL\r\n" +
                                    ") ");
            }

            // This method always returns AVAILABLE locations only, whatever the filter says.
            sqlConditions.Add(" (childLocation.id_status = @id_status) ");
            command.Parameters.AddWithValue("@id_status", (int)EnumLocationStatus.AVAILABLE);

            // The status condition is always added above, so this test always passes and the query
            // always has a WHERE clause.
            if (sqlConditions.Count > 0)
                sqlConditionPart = " WHERE " + string.Join(" AND ", sqlConditions);

            // Convert.ToInt32 throws FormatException on non-numeric RowCount here, unlike
            // getLocationsList, which falls back to 1000.
            command.CommandText = "SELECT " + (!(filterParameters?.RowCount == null || Convert.ToInt32(filterParameters.RowCount) <= 0) ? "TOP " + Convert.ToInt32(filterParameters.RowCount).ToString() : "") + " childLocation.id childId, childLocation.weight, childLocation.name, childLocation.id_location_type, \r\n" +
                                        "childLocation.barcode, childLocation.alternate_code, childLocation.code, location_type.description,  \r\n" +
                                        "COALESCE(parentLocation.id, childLocation.id) parentId, location_setting.sync_with_erp, SUM(stock.amount) stock_amount, \r\n" +
                                        "location_group.name group_name, location_group.id group_id\r\n" +
                                        "FROM location childLocation\r\n" +
                                        "LEFT JOIN location_group ON location_group.id = childLocation.id_location_group\r\n" +
                                        "LEFT JOIN location_type ON location_type.id = childLocation.id_location_type \r\n" +
                                        "LEFT JOIN location parentLocation ON childLocation.id_location_root = parentLocation.id \r\n" +
                                        "LEFT JOIN location_setting ON childLocation.id = location_setting.id_location\r\n" +
                                        "LEFT JOIN stock ON stock.id_location = childLocation.id" +
                                        (!string.IsNullOrWhiteSpace(productCode) || !string.IsNullOrWhiteSpace(serialOrLot) ? 
                                        " LEFT JOIN product_default_location on product_default_location.id_location_root = parentLocation.id\r\n" +
                                        "LEFT JOIN product ON product.id = product_default_location.id_product\r\n" +
                                        "LEFT JOIN product_serial WITH(NOLOCK) ON product_serial.id_product = product.id " : "") + sqlConditionPart +
                                        " GROUP BY childLocation.id, childLocation.weight, childLocation.name, childLocation.id_location_type, \r\n" +
                                        "childLocation.barcode, childLocation.alternate_code, childLocation.code, location_type.description, COALESCE(parentLocation.id, childLocation.id), \r\n" +
                                        "location_setting.sync_with_erp, location_group.name, location_group.id";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (list == null)
                        list = new List<Domain.Manager.Internal.Location>();

                    // stock_amount is the SUM of the stock rows joined to each location after
                    // GROUP BY; SUM over no rows is NULL, so a location with no stock comes back
                    // with a null amount rather than zero.
                    Domain.Manager.Internal.Location responseLocation = new Domain.Manager.Internal.Location
                    {
                        location_id = DbCommHelper.GetIntFromReader(reader, "childId"),
                        Parent_location_id = DbCommHelper.GetIntFromReader(reader, "parentId"),
                        Weight = DbCommHelper.GetIntNullableFromReader(reader, "weight"),
                        name = DbCommHelper.GetStringFromReader(reader, "name"),
                        barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        alternate_code = DbCommHelper.GetStringFromReader(reader, "alternate_code"),
                        code = DbCommHelper.GetStringFromReader(reader, "code"),
                        Id_location_type = DbCommHelper.GetIntNullableFromReader(reader, "id_location_type"),
                        sync_with_erp = DbCommHelper.GetIntFromReader(reader, "sync_with_erp") == 1 ? true : false,
                        stock_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "stock_amount"),
                        group_id = DbCommHelper.GetStringFromReader(reader, "code") != null ? DbCommHelper.GetStringFromReader(reader, "group_id") : "",
                        group_name = DbCommHelper.GetStringFromReader(reader, "code") != null ? DbCommHelper.GetStringFromReader(reader, "group_name") : ""
                    };

                    list.Add(responseLocation);
                }
            }
            return list;
        }

        /// <summary>
        /// Lists AVAILABLE floor locations, optionally limited to one warehouse, without any parent
        /// join; ParentId in each result is the location's warehouse root.
        /// </summary>
        public List<ResponseLocation> getFloorLocationsList(SqlCommand command, LocationFilterParameters filterParameters)
        {
            // Null until the first row, so a warehouse with no matching floor location gives null.
            List<ResponseLocation> list = null;

            // parentLocation gets the parent location ID of the child location
            // it means that if we say 'returning childId', it will also return parentId for the childLocation ID
            // example: select t1.id, t2.id from A "t1" left join B "t2" on t1.Id_parentLocation = t2.id
            // A - child location table, B - parent location table
            string sqlConditionPart = "";
            List<string> sqlConditions = new List<string>();
            // -1 means no TOP clause unless a RowCount is present.
            int rowCount = -1;

            command.Parameters.Clear();

            if (filterParameters != null)
            {
                // ParentId is compared with id_location_root here, so it selects floor locations
                // of that warehouse at any depth, not only its direct children.
                if (filterParameters.ParentId != null)
                {
                    sqlConditions.Add(" l.id_location_root = @id_location_root ");
                    command.Parameters.AddWithValue("@id_location_root", filterParameters.ParentId);
                }
                // RowCount handling matches getLocationsList: "25" gives TOP 25, while "x", "0" or
                // "-3" give TOP 1000.
                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        int.TryParse(filterParameters.RowCount, out rowCount);
                    }
                    catch
                    {
                        rowCount = 1000;
                    }

                    if (rowCount <= 0)
                        rowCount = 1000;
                }
            }

            // Floor listing is always restricted to AVAILABLE floor locations; ParentId filters by
            // warehouse root, not by direct parent.
            sqlConditions.Add(" l.id_status = @id_status ");
            command.Parameters.AddWithValue("@id_status", (int)EnumLocationStatus.AVAILABLE);
            sqlConditions.Add(" l.id_location_type = @id_location_type ");
            command.Parameters.AddWithValue("@id_location_type", (int)Location.LocationType.FLOOR);if (sqlConditions.Count > 0)
                sqlConditionPart = " WHERE " + string.Join(" AND ", sqlConditions);

            // SELECT * returns every column of location and of the two joined tables; the mapping
            // below picks its columns by name.
            command.CommandText = "SELECT " + (rowCount > 0 ? " TOP " + rowCount.ToString() : "") + " * FROM location l " +
                                        " LEFT JOIN location_setting ON l.id = location_setting.id_location " +
                                        " LEFT JOIN location_type ON location_type.id = l.id_location_type " + sqlConditionPart;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (list == null)
                        list = new List<ResponseLocation>();

                    // ParentId is taken from id_location_root, so for a floor location inside
                    // warehouse 7 it is 7 whatever its direct parent is.
                    ResponseLocation responseLocation = new ResponseLocation
                    {
                        ChildId = DbCommHelper.GetIntFromReader(reader, "id"),
                        ParentId = DbCommHelper.GetIntFromReader(reader, "id_location_root"),
                        Weight = DbCommHelper.GetIntNullableFromReader(reader, "weight"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        Alternate_code = DbCommHelper.GetStringFromReader(reader, "alternate_code"),
                        Location_description = DbCommHelper.GetStringFromReader(reader, "description"),
                        Code = DbCommHelper.GetStringFromReader(reader, "code"),
                        Id_location_type = DbCommHelper.GetIntNullableFromReader(reader, "id_location_type"),
                        Sync_with_erp = DbCommHelper.GetIntFromReader(reader, "sync_with_erp") == 1 ? true : false

                    };

                    list.Add(responseLocation);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns every location type as id and description; the query has no WHERE clause and
        /// uses no parameters.
        /// </summary>
        internal List<Domain.Manager.Internal.LocationType> getLocationTypeList(SqlCommand command)
        {
            // Null when location_type has no rows; otherwise one entry per row, in the order the
            // database returns them.
            List<Domain.Manager.Internal.LocationType> list = null;
            command.CommandText = "SELECT Id, Description FROM location_type";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (list == null)
                        list = new List<Domain.Manager.Internal.LocationType>();

                    Domain.Manager.Internal.LocationType locationType = new Domain.Manager.Internal.LocationType
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "Id"),
                        Description = DbCommHelper.GetStringFromReader(reader, "Description")
                    };

                    list.Add(locationType);
                }
            }
            return list;
        }

        /// <summary>
        /// Creates new location
        /// </summary>
        /// <param name="command"></param>
        /// <param name="location"></param>
        /// <param name="worker_id"></param>
        /// <returns>TRUE if location is created, FALSE if location exists</returns>
        public bool NewLocation(SqlCommand command, Domain.Manager.Internal.Location location, int worker_id)
        {
            // A root location (no parent) with an existing root code throws; a duplicate code
            // under the same parent returns false without inserting.
            if (!RootLocationWithCodeExists(command, location))
            {
                // Failures from the per-parent duplicate check, the add procedure, the id
                // read-back and the settings write all land in the catch below, which turns
                // barcode and alternate-code unique violations into business errors.
                try
                {
                    // Parent_location_id is checked for null before the cast, so root locations
                    // skip the per-parent duplicate check.
                    if (!(location.Parent_location_id != null && location.Parent_location_id != null && LocationWithCodeOnParentExists(command, location.code, (int)location.Parent_location_id)))
                    {
                        // One transaction id is taken for this location; it is passed as @idt to
                        // the add procedure and then used to find the row that procedure created.
                        long transactionId = CommonFunctions.GetTransactionId(worker_id, command);

                        // EXEC passes these arguments by position, so their order must follow the
                        // procedure's own parameter list; the @ names only bind them to this
                        // command's parameters.
                        command.CommandText = "EXEC quanevel_location_add @parentLocationId, @weight, @code, @name, @barcode, @alternate_code, @id_location_type, @id_status, @idt, @blockade, @id_location_usage_type, \r\n" +
                                                "@x, @y, @z, @width, @depth, @height, @orientation, @capacity, @id_zone_1, @id_zone_2, @note, @bad_label, @block_use_of_different_lots_for_each_product";

                        // The duplicate checks ran on this same command, so their @code and
                        // @id_location_root parameters are cleared before the procedure's set is
                        // built.
                        command.Parameters.Clear();
                        // Nullable values become DBNull.Value so the procedure receives SQL NULL;
                        // a null Parent_location_id is the root case that
                        // RootLocationWithCodeExists checked.
                        command.Parameters.AddWithValue("@parentLocationId", location.Parent_location_id ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@weight", location.Weight ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@code", location.code ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@name", location.name ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@barcode", location.barcode);
                        command.Parameters.AddWithValue("@alternate_code", location.alternate_code ?? (object)DBNull.Value);
                        // Missing type and status default to NORMAL and AVAILABLE; usage type 0 or
                        // null becomes NormalLocation.
                        command.Parameters.AddWithValue("@id_location_type", location.Id_location_type ?? (int)Location.LocationType.NORMAL);
                        command.Parameters.AddWithValue("@id_status", location.id_status ?? (int)EnumLocationStatus.AVAILABLE);
                        command.Parameters.AddWithValue("@idt", transactionId);
                        command.Parameters.AddWithValue("@blockade", location.blockade);
                        command.Parameters.AddWithValue("@id_location_usage_type", (location.usage_type ?? 0) != 0 ? location.usage_type : (int)Location.LocationUsageType.NormalLocation);
                        command.Parameters.AddWithValue("@x", location.Location_x ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@y", location.Location_y ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@z", location.Location_z ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@width", location.Width ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@depth", location.Depth ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@height", location.Height ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@orientation", location.Orientation ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@capacity", location.Load_capacity ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@id_zone_1", location.Id_location_zone_1 ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@id_zone_2", location.Id_location_zone_2 ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@note", location.note ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@bad_label", location.bad_label ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@block_use_of_different_lots_for_each_product", location.block_use_of_different_lots_for_each_product ?? (object)DBNull.Value);

                        command.ExecuteNonQuery();

                        Serilog.Log.Information(string.Format("NewLocation - Nova lokacija. ID lokacije: {0}, UserId: {1}, weight: {2}, location type: {3},\r\n" +
                        "blockade: {4}, status: {5}, usage type: {6}, zone 1: {7}, zone 2: {8}, parentLocationId: {9}",
                        location.location_id, worker_id, location.Weight, location.Id_location_type, location.blockade, location.id_status, location.usage_type,
                        location.Id_location_zone_1, location.Id_location_zone_2, location.Parent_location_id));

                        // The new id is read back by this call's own transaction id;
                        // updateLocationSettings below needs location_id to be set first.
                        command.CommandText = "SELECT MAX(id) FROM Location WHERE idt = @idt";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@idt", transactionId);
                        // If no row carries this idt, MAX gives NULL, Convert.ToInt32 throws, and
                        // the catch below rethrows it.
                        location.location_id = Convert.ToInt32(command.ExecuteScalar());

                        // Writes the sync_with_erp flag for the id just read back, using the same
                        // command.
                        updateLocationSettings(command, location);
                    }
                    else
                    {
                        // A duplicate code under the same parent returns false here without
                        // calling the procedure.
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Unique-key violations are recognised by constraint name in the message and
                    // turned into business errors; anything else is rethrown.
                    if (ex.Message.Contains("AK_location_barcode_unique"))
                        throw new BusinessLogicException(Domain.Enumerators.EnumErrorMsg.SQL_LOCATION_BARCODE_UNIQUE);
                    else if (ex.Message.Contains("AK_location_alternate_code_unique"))
                        throw new BusinessLogicException(Domain.Enumerators.EnumErrorMsg.SQL_LOCATION_ALTERNATE_CODE_UNIQUE);
                    else throw ex;
                }
                // Reached only after the insert, the id read-back and the settings write all
                // completed without an exception.
                return true;
            }else
                return false;
            
        }

        /// <summary>
        /// Returns false when the location has a parent or when no root shares its code. A shared
        /// root code does not produce true; it throws ROOT_LOCATION_WITH_SAME_CODE_EXISTS instead.
        /// </summary>
        private bool RootLocationWithCodeExists(SqlCommand command, Domain.Manager.Internal.Location location)
        {
            try
            {
                // Only root locations are checked here; for any location with a parent this
                // returns false.
                if(location.Parent_location_id == null)
                {
                    // A root is a row whose id equals its id_location_root, so only other
                    // warehouses' codes are compared here.
                    command.CommandText = "SELECT id FROM location WHERE code = @code AND id = id_location_root ";
                        
                    command.Parameters.Clear();
                    // A null code is sent as NULL, and code = NULL matches no row in SQL, so a
                    // root without a code never counts as a duplicate.
                    command.Parameters.AddWithValue("@code", location.code ?? (object)DBNull.Value);
                    object result = command.ExecuteScalar();
                    if (result != null)
                    {
                        // Thrown inside the try; the catch rethrows it, so callers see the
                        // business error rather than a false result.
                        throw new BusinessLogicException(Domain.Enumerators.EnumErrorMsg.ROOT_LOCATION_WITH_SAME_CODE_EXISTS);
                    }
                    else
                        return false;
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// Reports whether some location whose warehouse root is parentLocationId already uses
        /// locationCode; the match is on id_location_root, not on a direct parent link.
        /// </summary>
        private bool LocationWithCodeOnParentExists(SqlCommand command, String locationCode, int parentLocationId)
        {
            try
            {
                // A negative parent id skips the lookup and reports no duplicate.
                if (parentLocationId > -1)
                {
                    command.CommandText = "SELECT id FROM location WHERE code = @code AND id_location_root = @id_location_root ";
                        
                    command.Parameters.Clear();
                    // As in the root check, a null code is sent as NULL and cannot match any row.
                    command.Parameters.AddWithValue("@code", locationCode ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@id_location_root", parentLocationId);
                    // ExecuteScalar returns null when the query yields no row, so any row found
                    // means the code is already taken in that warehouse.
                    object result = command.ExecuteScalar();
                    if (result != null)
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// Static lookup of a location's warehouse root and the root's name. The inner join to the
        /// root row means a missing location gives no result row. For a warehouse itself the root
        /// is the same row, so its own id and name come back.
        /// </summary>
        public static (int parentLocationId, string parentLocationName) GetParentLocationInfo(SqlCommand command, int locationId)
        {
            command.CommandText = "\r\n" +
        "SELECT r.id AS id_location_root, r.name\r\n" +
        "FROM location l\r\n" +
        "INNER JOIN location r ON l.id_location_root = r.id\r\n" +
        "WHERE l.id = @id_location;";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_location", locationId);

            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // Returns (-1, "") when the location does not exist or has no root row.
                    int id = reader["id_location_root"] != DBNull.Value ? Convert.ToInt32(reader["id_location_root"]) : -1;
                    string name = reader["name"] != DBNull.Value ? reader["name"].ToString() : string.Empty;
                    return (id, name);
                }
            }

            return (-1, string.Empty);
        }

        /// <summary>
        /// Overwrites a location's editable columns in one UPDATE and then writes its settings row.
        /// Unlike NewLocation there is no duplicate-code check and no defaulting: a null
        /// Id_location_type is stored as NULL.
        /// </summary>
        public bool EditLocation(SqlCommand command, Domain.Manager.Internal.Location location, int worker_id)
        {
            try
            {
                // The transaction id is taken before the UPDATE and written into the row's idt
                // column.
                long transactionId = CommonFunctions.GetTransactionId(worker_id, command);

                // id_location_root is recomputed by the database function from the row's own id on
                // every edit, so it is never taken from the caller.
                command.CommandText = "UPDATE location" +
                                        " SET code = @code" +
                                            ",name = @name" +
                                            ",barcode = @barcode" +
                                            ",alternate_code = @alternate_code" +
                                            ",weight = @weight" +
                                            ",id_location_type = @id_location_type" +
                                            ",id_location_root = dbo.quanevel_f_get_location_root(id)" +
                                            ",idt = @idt" +
                                            ",blockade = @blockade" +
                                            ",id_status = @id_status" +
                                            ",id_location_usage_type = @id_location_usage_type" +
                                            ",note = @note" +
                                            ",bad_label = @bad_label" +
                                            ",id_location_zone_1 = @Id_location_zone_1" +
                                            ",id_location_zone_2 = @Id_location_zone_2" +
                                            ",block_use_of_different_lots_for_each_product = @block_use_of_different_lots_for_each_product" +
                                            ",block_manual_select = @block_manual_select" +
                                        " WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@code", location.code ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@name", location.name ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@barcode", location.barcode);
                command.Parameters.AddWithValue("@alternate_code", location.alternate_code ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@weight", location.Weight ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_location_type", location.Id_location_type ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@idt", transactionId);
                command.Parameters.AddWithValue("@blockade", location.blockade);
                command.Parameters.AddWithValue("@id_status", location.id_status);
                command.Parameters.AddWithValue("@id", location.location_id);
                command.Parameters.AddWithValue("@id_location_usage_type", location.usage_type);
                command.Parameters.AddWithValue("@note", location.note ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@bad_label", location.bad_label);
                command.Parameters.AddWithValue("@Id_location_zone_1", location.Id_location_zone_1 ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@Id_location_zone_2", location.Id_location_zone_2 ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@block_use_of_different_lots_for_each_product", location.block_use_of_different_lots_for_each_product);
                command.Parameters.AddWithValue("@block_manual_select", location.block_manual_select);
                // The row count from ExecuteNonQuery is not read, so the method's result does not
                // depend on whether a row with that id existed.
                command.ExecuteNonQuery();

                Serilog.Log.Information(string.Format("EditLocation - Urejanje lokacije. ID lokacije: {0}, UserId: {1}, weight: {2}, location type: {3},\r\n" +
                "blockade: {4}, status: {5}, usage type: {6}, zone 1: {7}, zone 2: {8}",
                location.location_id, worker_id, location.Weight, location.Id_location_type, location.blockade, location.id_status, location.usage_type,
                location.Id_location_zone_1, location.Id_location_zone_2));

                // Settings are written after the location row, with the same location_id; an error
                // there reaches the catch below like one from the UPDATE.
                updateLocationSettings(command, location);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("AK_location_barcode_unique"))
                    throw new BusinessLogicException(Domain.Enumerators.EnumErrorMsg.SQL_LOCATION_BARCODE_UNIQUE);
                else if (ex.Message.Contains("AK_location_alternate_code_unique"))
                    throw new BusinessLogicException(Domain.Enumerators.EnumErrorMsg.SQL_LOCATION_ALTERNATE_CODE_UNIQUE);
                else throw ex;
            }
            return true;
        }

        /// <summary>
        /// Updates location settings
        /// </summary>
        /// <param name="command"></param>
        /// <param name="location"></param>
        public void updateLocationSettings(SqlCommand command, Domain.Manager.Internal.Location location)
        {
            // location.location_id must already hold the real id; NewLocation reads it back before
            // calling here, and EditLocation takes it from the caller.
            try
            {
                // Existence is checked first so each location keeps one location_setting row:
                // update when present, insert otherwise.
                bool exists = false;
                // SELECT * is used only to test whether a row exists; no column values are read.
                command.CommandText = "SELECT * FROM location_setting WHERE id_location = @id_location";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_location", location.location_id);
                // The reader is closed before the UPDATE or INSERT runs, since a connection serves
                // one open reader at a time unless multiple active result sets are enabled.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        exists = true;
                    }
                }

                // Parameters are cleared once for both branches; the UPDATE and the INSERT use the
                // same two parameter names, so one set serves either statement.
                command.Parameters.Clear();
                if (exists)
                {
                    command.CommandText = "UPDATE location_setting SET sync_with_erp = @sync_with_erp WHERE id_location = @id_location";
                }
                else
                {
                    command.CommandText = "INSERT INTO location_setting (id_location, sync_with_erp) VALUES (@id_location, @sync_with_erp)";
                }

                // The flag is stored as "1" or "0"; the list queries read it back by comparing to
                // 1.
                command.Parameters.AddWithValue("@sync_with_erp", location.sync_with_erp ? "1" : "0");
                command.Parameters.AddWithValue("@id_location", location.location_id);

                command.ExecuteNonQuery();

                Serilog.Log.Information(string.Format(
                    "updateLocationSettings - Urejanje nastavitev lokacije. ID lokacije: {0}, Sinhronizacija: {1}",
                    location.location_id, location.sync_with_erp));
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("AK_location_barcode_unique"))
                    throw new BusinessLogicException(Domain.Enumerators.EnumErrorMsg.SQL_LOCATION_BARCODE_UNIQUE);
                else if (ex.Message.Contains("AK_location_alternate_code_unique"))
                    throw new BusinessLogicException(Domain.Enumerators.EnumErrorMsg.SQL_LOCATION_ALTERNATE_CODE_UNIQUE);
                else throw ex;
            }
        }

        /// <summary>
        /// Imports locations
        /// </summary>
        /// <param name="command"></param>
        /// <param name="locationList"></param>
        /// <param name="worker_id"></param>
        /// <returns>Error if any occured</returns>
        public List<string> ImportLocationRange(SqlCommand command, List<ImportLocation> locationList, int worker_id)
        {
            // Collects one line per row that failed in a known way, each shaped
            // "error;value;value;". An empty result means every row was either inserted or skipped
            // because its code already existed.
            List<string> errors = new List<string>();

            try
            {
                // Parent ids are cached per call by ParentCode, so each parent code is looked up
                // at most once per import.
                Dictionary<string, int> parentDictionary = new Dictionary<string, int>();

                // One transaction id serves the whole import: every inserted location and every
                // zone created for it share it.
                long transactionId = CommonFunctions.GetTransactionId(worker_id, command);
                // Zones are loaded once before the loop, and the name lookups below search this
                // list.
                var existingLocationZones = GetLocationZoneList(command);

                for (int i = 0; i < locationList.Count; i++)
                {
                    ImportLocation importLocation = locationList[i];
                    try
                    {
                        // Holds either a boxed int parent id or DBNull.Value, so it can go
                        // straight into the @parentLocationId parameter.
                        object parentLocationId;
                        // A null ParentCode makes the row a root location; a non-null one must
                        // match an existing location code or the row is skipped.
                        if (importLocation.ParentCode != null)
                        {
                            if (parentDictionary.ContainsKey(importLocation.ParentCode))
                            {
                                parentLocationId = parentDictionary[importLocation.ParentCode];
                            }
                            else
                            {
                                // The parent is looked up by code among all locations, not just
                                // roots; if several share the code, ExecuteScalar returns the id
                                // from the first row returned.
                                command.CommandText = "SELECT id FROM Location WHERE Code = @Code";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@Code", importLocation.ParentCode);
                                object result = command.ExecuteScalar();

                                // A missing parent adds "error;parentCode;locationCode;" and skips
                                // the row; the import carries on.
                                if (result == null)
                                {
                                    errors.Add(string.Format("{0};{1};{2};",
                                        EnumErrorMsg.PARENT_WAREHOUSE_NOT_FOUND, importLocation.ParentCode, importLocation.LocationCode));

                                    continue;
                                }

                                // Caching after a successful lookup lets later rows with the same
                                // ParentCode skip the query. Missing parents are not cached, so
                                // each row naming one queries again and adds its own error line.
                                parentDictionary.Add(importLocation.ParentCode, (int)result);

                                parentLocationId = (int)result;
                            }
                        }
                        else
                            parentLocationId = DBNull.Value;

                        // Zone names match case-insensitively; an unknown non-blank name creates a
                        // zone through the Id -1 insert branch of UpdateLocationZone.
                        var zone1 = existingLocationZones.Find(lz => lz.Name != null && importLocation.NameZone1 != null && lz.Name.ToLower() == importLocation.NameZone1.ToLower());

                        if (zone1 == null && !string.IsNullOrWhiteSpace(importLocation.NameZone1))
                        {
                            // Id -1 sends UpdateLocationZone into its generated-id insert branch
                            // before explicitCreate is looked at, and the returned zone carries
                            // the new id.
                            zone1 = UpdateLocationZone(new ResponseLocationZone { Id = -1, Name = importLocation.NameZone1 }, true, command, transactionId);
                        }

                        var zone2 = existingLocationZones.Find(lz => lz.Name != null && importLocation.NameZone2 != null && lz.Name.ToLower() == importLocation.NameZone2.ToLower());

                        if (zone2 == null && !string.IsNullOrWhiteSpace(importLocation.NameZone2))
                        {
                            zone2 = UpdateLocationZone(new ResponseLocationZone { Id = -1, Name = importLocation.NameZone2 }, true, command, transactionId);
                        }
                        
                        // A code that already exists under the parent is skipped silently, with no
                        // error line.
                        if (!LocationWithCodeOnParentExists(command, importLocation.LocationCode, parentLocationId == DBNull.Value ? -1 : Convert.ToInt32(parentLocationId)))
                        {
                            // The inner try separates insert errors from the earlier lookups;
                            // known unique violations here become error lines and the loop moves
                            // on to the next row.
                            try
                            {
                                // Same positional procedure call as NewLocation, so its argument
                                // order must match the procedure's parameters in the same way.
                                command.CommandText = "EXEC quanevel_location_add @parentLocationId, @weight, @code, @name, @barcode, @alternate_code, @id_location_type, @id_status, @idt, @blockade, @id_location_usage_type, @x, @y, @z, @width, @depth, @height, @orientation, @capacity, @id_zone_1, @id_zone_2, @note, @bad_label, @block_use_of_different_lots_for_each_product";

                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@parentLocationId", parentLocationId);
                                command.Parameters.AddWithValue("@weight", importLocation.Weight ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@code", importLocation.LocationCode ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@name", importLocation.Name ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@barcode", importLocation.Barcode ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@alternate_code", importLocation.Alternate_code ?? (object)DBNull.Value);
                                // Type and status are passed as given, without the NORMAL and
                                // AVAILABLE defaults that NewLocation applies.
                                command.Parameters.AddWithValue("@id_location_type", importLocation.Id_location_type);
                                command.Parameters.AddWithValue("@id_status", importLocation.Id_status);
                                command.Parameters.AddWithValue("idt", transactionId);
                                // A missing blockade becomes 0 and a missing usage type becomes
                                // NormalLocation; the lot-blocking flag below likewise defaults to
                                // 0.
                                command.Parameters.AddWithValue("@blockade", importLocation.Blockade ?? 0);
                                command.Parameters.AddWithValue("@id_location_usage_type", importLocation.Usage_type ?? (int)Location.LocationUsageType.NormalLocation);
                                command.Parameters.AddWithValue("@x", importLocation.X ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@y", importLocation.Y ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@z", importLocation.Z ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@width", importLocation.Width ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@depth", importLocation.Depth ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@height", importLocation.Height ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@orientation", importLocation.Orientation ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@capacity", importLocation.Capacity ?? (object)DBNull.Value);
                                // No zone name means no zone object, so the zone is sent as NULL.
                                command.Parameters.AddWithValue("@id_zone_1", zone1?.Id ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@id_zone_2", zone2?.Id ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@note", importLocation.Note ?? (object)DBNull.Value);
                                command.Parameters.AddWithValue("@bad_label", importLocation.BadLabel);
                                command.Parameters.AddWithValue("@block_use_of_different_lots_for_each_product", importLocation.BlockUseOfDifferentLotsForEachProduct ?? (object)0);

                                // Unlike NewLocation, the import does not read back the new id or
                                // write a location_setting row.
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                // Logged before the message is checked, so every failed insert
                                // leaves a log entry even when it becomes an error line.
                                Serilog.Log.Error(string.Format("ImportLocationRange - Napaka pri dodajanju lokacije. ParentID: {0}, Code: {1}", parentLocationId, importLocation.LocationCode));
                                // Known unique violations become "error;code;name;" lines so one
                                // bad row does not stop the import; other errors propagate.
                                if (ex.Message.Contains("AK_location_barcode_unique"))
                                    errors.Add(string.Format("{0};{1};{2};",
                                        EnumErrorMsg.SQL_LOCATION_BARCODE_UNIQUE, importLocation.LocationCode, importLocation.Name));
                                else if (ex.Message.Contains("AK_location_alternate_code_unique"))
                                    errors.Add(string.Format("{0};{1};{2};",
                                        EnumErrorMsg.SQL_LOCATION_ALTERNATE_CODE_UNIQUE, importLocation.LocationCode, importLocation.Name));
                                else if (ex.Message.Contains("AK_location_code_unique"))
                                    errors.Add(string.Format("{0};{1};{2};",
                                        EnumErrorMsg.SQL_LOCATION_ALTERNATE_CODE_UNIQUE, importLocation.LocationCode, importLocation.Name));
                                else throw ex;
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch covers the parent lookup, zone creation and duplicate check
                        // for the row. Known unique violations add an error line and the loop
                        // continues; anything else leaves the loop and ends the import at this
                        // row.
                        if (ex.Message.Contains("AK_location_barcode_unique"))
                            errors.Add(string.Format("{0};{1};{2};",
                                EnumErrorMsg.SQL_LOCATION_BARCODE_UNIQUE, importLocation.LocationCode, importLocation.Name));
                        else if (ex.Message.Contains("AK_location_alternate_code_unique"))
                            errors.Add(string.Format("{0};{1};{2};",
                                EnumErrorMsg.SQL_LOCATION_ALTERNATE_CODE_UNIQUE, importLocation.LocationCode, importLocation.Name));
                        else if (ex.Message.Contains("AK_location_code_unique"))
                            errors.Add(string.Format("{0};{1};{2};",
                                EnumErrorMsg.SQL_LOCATION_ALTERNATE_CODE_UNIQUE, importLocation.LocationCode, importLocation.Name));
                        else throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return errors;
        }

        /// <summary>
        /// Lists location groups as id and name, optionally filtered by a contains match on name.
        /// Unlike the location lists, an empty result is an empty list, not null.
        /// </summary>
        public List<ResponseLocationGroup> getLocationGroupsList(SqlCommand command, String locationGroupName)
        { 
            List<ResponseLocationGroup> list = new List<ResponseLocationGroup>();

            string sqlConditionPart = "";
            List<string> sqlConditions = new List<string>();

            command.Parameters.Clear();

            // A null name lists every group; an empty string becomes "%%" and lists every group
            // with a non-null name.
            if (locationGroupName != null)
            {
                sqlConditions.Add(" location_group.name LIKE @LocationGroupName ");
                command.Parameters.AddWithValue("@LocationGroupName", string.Format("%{0}%", locationGroupName));
            }

            if (sqlConditions.Count > 0)
                sqlConditionPart = " WHERE " + string.Join(" AND ", sqlConditions);

            command.CommandText = " SELECT id, name FROM location_group " + sqlConditionPart;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // GroupId is read as a string even though it comes from the id column.
                    ResponseLocationGroup toAdd = new ResponseLocationGroup
                    {
                        GroupId = DbCommHelper.GetStringFromReader(reader, "id"),
                        GroupName = DbCommHelper.GetStringFromReader(reader, "name")
                    };
                    list.Add(toAdd);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the top-level locations, those whose parent join found no row, with their group
        /// id and name, optionally limited to one group; the list is never null.
        /// </summary>
        public List<ResponseLocationGroup> getLocationsForGroup(SqlCommand command, int groupId)
        {
            List<ResponseLocationGroup> list = new List<ResponseLocationGroup>();

            string sqlConditionPart = "";
            List<string> sqlConditions = new List<string>();

            command.Parameters.Clear();

            // A groupId of 0 or less adds no filter, so every such top-level location is returned.
            if (groupId > 0)
            {
                sqlConditions.Add(" childLocation.id_location_group   = @groupId ");
                command.Parameters.AddWithValue("@groupId", groupId);
            }

            if (sqlConditions.Count > 0)
                sqlConditionPart = " WHERE " + string.Join(" AND ", sqlConditions);

            // The parent join uses hierarchyid as getLocationsList does. All matching rows are
            // fetched, and the top-level test is made while reading rather than in SQL.
            command.CommandText = "SELECT childLocation.id childId, childLocation.weight, childLocation.name, childLocation.id_location_type, \r\n" +
                                        "childLocation.barcode, childLocation.alternate_code, childLocation.code, location_type.description,  \r\n" +
                                        "COALESCE(parentLocation.id, childLocation.id) parentId, location_setting.sync_with_erp, childLocation.id_status, childLocation.blockade, childLocation.id_location_group, location_group.name group_name\r\n" +
                                        "FROM location childLocation\r\n" +
                                        "LEFT JOIN location_type ON location_type.id = childLocation.id_location_type \r\n" +
                                        "LEFT JOIN location parentLocation ON childLocation.hierarchy.GetAncestor(1) = parentLocation.hierarchy \r\n" +
                                        "LEFT JOIN location_setting ON childLocation.id = location_setting.id_location\r\n" +
                                        "LEFT JOIN location_group ON childLocation.id_location_group = location_group.id" + sqlConditionPart;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (list == null)
                        list = new List<ResponseLocationGroup>();

                    // Only rows whose parentId equals their own id are returned, i.e. locations
                    // with no hierarchy ancestor.
                    if (DbCommHelper.GetIntFromReader(reader, "childId") == DbCommHelper.GetIntFromReader(reader, "parentId"))
                    {
                        ResponseLocationGroup responseLocation = new ResponseLocationGroup
                        {
                            GroupId = DbCommHelper.GetStringFromReader(reader, "id_location_group") != null ? DbCommHelper.GetStringFromReader(reader, "id_location_group") : "",
                            GroupName = DbCommHelper.GetStringFromReader(reader, "group_name") != null ? DbCommHelper.GetStringFromReader(reader, "group_name") : "",
                            ChildId = DbCommHelper.GetIntFromReader(reader, "childId"),
                            ParentId = DbCommHelper.GetIntFromReader(reader, "parentId"),
                            Weight = DbCommHelper.GetIntNullableFromReader(reader, "weight"),
                            Name = DbCommHelper.GetStringFromReader(reader, "name"),
                            Barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                            Alternate_code = DbCommHelper.GetStringFromReader(reader, "alternate_code"),
                            Location_description = DbCommHelper.GetStringFromReader(reader, "description"),
                            Code = DbCommHelper.GetStringFromReader(reader, "code"),
                            Id_location_type = DbCommHelper.GetIntNullableFromReader(reader, "id_location_type"),
                            Sync_with_erp = DbCommHelper.GetIntFromReader(reader, "sync_with_erp") == 1 ? true : false,
                            Id_status = DbCommHelper.GetIntNullableFromReader(reader, "id_status"),
                            Blockade = DbCommHelper.GetIntFromReader(reader, "blockade") == 1 ? true : false
                        };

                        list.Add(responseLocation);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Renames a group and replaces its membership with the locations in the list. Example:
        /// with group 4 holding locations 10 and 11 and a list naming 11 and 12, location 10 leaves
        /// the group, and 11 and 12 end up in it.
        /// </summary>
        public bool updateLocationGroup(SqlCommand command, List<ResponseLocationGroup> group)
        {
            try
            {
                // group[0] supplies the group id and name; an empty list throws before anything is
                // written.
                command.CommandText = "UPDATE location_group SET name = @name WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", group[0].GroupName);
                command.Parameters.AddWithValue("@id", group[0].GroupId);
                command.ExecuteNonQuery();

                // All members are cleared first, so locations missing from the list leave the
                // group.
                command.CommandText = "UPDATE location SET id_location_group = NULL WHERE id_location_group = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", group[0].GroupId);
                command.ExecuteNonQuery();

                // Each entry writes its own GroupId, so entries are expected to carry the same id
                // as group[0]; an entry with a different id moves its location into that other
                // group.
                foreach (ResponseLocationGroup loc in group)
                {
                    command.CommandText = "UPDATE location SET id_location_group = @id_location_group WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_location_group", loc.GroupId);
                    command.Parameters.AddWithValue("@id", loc.ChildId);
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For each entry, detaches the members of its group and deletes that group row. An empty
        /// list does nothing and still returns true; repeated GroupIds repeat statements that then
        /// touch no rows.
        /// </summary>
        public bool deleteLocationGroup(SqlCommand command, List<ResponseLocationGroup> group)
        {
            try
            {
                foreach (ResponseLocationGroup loc in group)
                {
                    // Members are detached before the group row is deleted, so no location keeps a
                    // reference to a removed group.
                    command.CommandText = "UPDATE location SET id_location_group = NULL WHERE id_location_group = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", loc.GroupId);
                    command.ExecuteNonQuery();

                    command.CommandText = "DELETE FROM location_group WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", loc.GroupId);
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a group named after group[0] and puts every listed ChildId into it; the GroupId
        /// values in the list are not read.
        /// </summary>
        public bool insertNewLocationToGroup(SqlCommand command, List<ResponseLocationGroup> group)
        {
            try
            {
                command.CommandText = "INSERT INTO location_group (name) VALUES (@name)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", group[0].GroupName);
                command.ExecuteNonQuery();

                // The new group id is taken as the highest id after the insert; members are
                // assigned only if an id was found.
                command.CommandText = "SELECT TOP 1 id FROM location_group ORDER BY id DESC";
                command.Parameters.Clear();
                // -1 stays if the read finds no group row, and then no location is assigned.
                int location_group_id = -1;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // The query returns at most one row, so this loop runs once or not at all.
                    while (reader.Read())
                    {
                        location_group_id = DbCommHelper.GetIntFromReader(reader, "id");
                    }
                }

                if (location_group_id > 0)
                {
                    foreach (ResponseLocationGroup loc in group)
                    {
                        command.CommandText = "UPDATE location SET id_location_group = @id_location_group WHERE id = @id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_location_group", location_group_id);
                        command.Parameters.AddWithValue("@id", loc.ChildId);
                        command.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Flat list of locations with summed stock, filtered by warehouse role, type, text,
        /// product, serial and stock state. Here product and serial are reached through the stock
        /// rows themselves, unlike getLocationsList_v2, where they come through default locations.
        /// </summary>
        public List<Domain.Manager.Internal.Location> GetWarehouseList(
            String searchText, 
            bool warehouseOnly, 
            bool floorLocationOnly, 
            bool hideWarehouses, 
            string productCode,
            String serialOrLot, 
            bool emptyStockOnly, 
            bool locationWithStock, 
            String rowCount, 
            SqlCommand command)
        {
            // Starts as an empty list, so no match returns an empty list rather than null.
            List<Domain.Manager.Internal.Location> list = new List<Domain.Manager.Internal.Location>();
            List<string> sqlConditions = new List<string>();
            string sqlConditionPart = "";

            command.Parameters.Clear();

            // The status condition is always present, so the query always has a WHERE clause; this
            // list uses EnumStatus.ACTIVE_LOCATION, not the EnumLocationStatus.AVAILABLE used by
            // the other lists.
            sqlConditions.Add("location.id_status = @id_status");
            command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_LOCATION);

            if (warehouseOnly)
            {
                // warehouseOnly wins over hideWarehouses; warehouses are rows that are their own
                // root.
                sqlConditions.Add("location.id = id_location_root");
            } else if (hideWarehouses)
            {
                sqlConditions.Add("location.id != id_location_root ");
            }

            if (floorLocationOnly)
            {
                sqlConditions.Add("location.id_location_type = @floorLocationType ");
                command.Parameters.AddWithValue("@floorLocationType", (int)Location.LocationType.FLOOR);
            }

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                sqlConditions.Add("(location.name LIKE @searchText OR location.barcode like @searchText)");
                command.Parameters.AddWithValue("@searchText", string.Format("{0}%", searchText));
            }

            // Product code prefix; the product join follows stock.id_product, so only locations
            // holding stock of a matching product qualify.
            if (!string.IsNullOrWhiteSpace(productCode))
            {
                sqlConditions.Add("product.code LIKE @productCode");
                command.Parameters.AddWithValue("@productCode", string.Format("{0}%", productCode));
            }
            // Serial prefix through the serial on each stock row; product_serial is joined only
            // when this filter is given.
            if (!string.IsNullOrWhiteSpace(serialOrLot))
            {
                sqlConditions.Add("product_serial.serial LIKE @serialOrLot");
                command.Parameters.AddWithValue("@serialOrLot", string.Format("{0}%", serialOrLot));
            }
            if (emptyStockOnly)
            {
                sqlConditions.Add(" (stock.amount = 0 OR stock.amount IS NULL) \r\n " +
                                    "AND location.code NOT IN \r\n" +
                                    "(\r\n\t" +
                                    "SELECT DISTINCT location.code \r\n\t" +
                                    "FROM location\r\n\t" +
                                    "LEFT JOIN location warehouse ON warehouse.id = location.id_location_root\r\n\t" +
                                    "JOIN STOCK ON stock.id_location = location.id AND stock.amount > 0\r\n\t" +
                                    "WHERE stock.amount > 0 AND warehouse.id_location_group IS NOT NULL\r\n" +
                                    ") ");
            }

            if (locationWithStock)
            {
                sqlConditions.Add(" location.code IN \r\n" +
                                    "(\r\n" +
                                    "SELECT DISTINCT location.code\r\n" +
                                    "FROM location\r\n" +
                                    "LEFT JOIN location warehouse ON warehouse.id = location.id_location_root\r\n" +
                                    "JOIN STOCK ON stock.id_location = location.id AND stock.amount > 0\r\n" +
                                    "WHERE stock.amount > 0 AND warehouse.id_location_group IS NOT NULL\r\n" +
                                    ") ");
            }

            if (sqlConditions.Count > 0)
                sqlConditionPart = " WHERE " + string.Join(" AND ", sqlConditions);

            // rowCount null or "0" gives no TOP, and "30" gives TOP 30; non-numeric text makes
            // Convert.ToInt32 throw before the query runs.
            command.CommandText = "SELECT " + (!(rowCount == null || Convert.ToInt32(rowCount) <= 0) ? "TOP " + Convert.ToInt32(rowCount).ToString() : "") + " location.id, location.code, location.name, location.barcode, location.id_location_type, location_group.name group_name, \r\n" +
                                    "location_group.id group_id, SUM(stock.amount) stock_amount\r\n" +
                                    "FROM location \r\n" +
                                    "LEFT JOIN location_group ON location_group.id = location.id_location_group\r\n" +
                                    "LEFT JOIN stock ON stock.id_location = location.id " +
                                    (!string.IsNullOrWhiteSpace(productCode) ? "LEFT JOIN product ON product.id = stock.id_product" : "") +
                                    (!string.IsNullOrWhiteSpace(serialOrLot) ? " LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial" : "") + sqlConditionPart +
                                    " GROUP BY location.id, location.code, location.name, location.barcode, location.id_location_type, location_group.name, location_group.id ";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // stock_amount is the per-location SUM from the GROUP BY, read as a nullable
                    // decimal, so a location with no stock rows has a null amount.
                    Domain.Manager.Internal.Location toAdd = new Domain.Manager.Internal.Location
                    {
                        location_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        code = DbCommHelper.GetStringFromReader(reader, "code"),
                        name = DbCommHelper.GetStringFromReader(reader, "name"),
                        barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        Id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type"),
                        group_id = DbCommHelper.GetStringFromReader(reader, "code") != null ? DbCommHelper.GetStringFromReader(reader, "group_id") : "",
                        group_name = DbCommHelper.GetStringFromReader(reader, "code") != null ? DbCommHelper.GetStringFromReader(reader, "group_name") : "",
                        stock_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "stock_amount")
                    };
                    list.Add(toAdd);
                }
            }
            return list;
        }

        /// <summary>
        /// Lists warehouse rows, those whose id equals their root, each paired with the default
        /// location a given product has in that warehouse, if any. When the product has no default
        /// there, the l2 and product columns come back null.
        /// </summary>
        public List<WarehouseProductDefaultLocation> GetWarehouseWithProductDefaulLocationList(
            String searchText, 
            int productId, 
            String serialOrLot, 
            bool emptyStockOnly, 
            bool locationWithStock, 
            int rowCount, 
            SqlCommand command)
        {
            List<WarehouseProductDefaultLocation> list = new List<WarehouseProductDefaultLocation>();
            string sqlConditionPart = "";

            command.Parameters.Clear();

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                // Conditions are appended with a leading AND because the fixed WHERE below already
                // holds the status and root conditions.
                sqlConditionPart = " AND (l1.name LIKE @searchText OR l1.barcode like @searchText) ";
                command.Parameters.AddWithValue("@searchText", string.Format("{0}%", searchText));
            }

            if (!string.IsNullOrWhiteSpace(serialOrLot))
            {
                sqlConditionPart += " AND (product_serial.serial LIKE @serialOrLot) ";
                command.Parameters.AddWithValue("@serialOrLot", string.Format("{0}%", serialOrLot));
            }

            if (emptyStockOnly)
            {
                sqlConditionPart += " AND (stock.amount = 0 OR stock.amount IS NULL) \r\n " +
                                        "AND l1.code NOT IN \r\n" +
                                        "(\r\n\t" +
                                        "SELECT DISTINCT location.code \r\n\t" +
                                        "FROM location\r\n\t" +
                                        "LEFT JOIN location warehouse ON warehouse.id = location.id_location_root\r\n\t" +
                                        "JOIN STOCK ON stock.id_location = location.id AND stock.amount > 0\r\n\t" +
                                        "WHERE stock.amount > 0 AND warehouse.id_location_group IS NOT NULL\r\n" +
                                        ") ";
            }

            if (locationWithStock)
            {
                sqlConditionPart += " AND l1.code IN \r\n" +
                                        "(\r\n" +
                                        "SELECT DISTINCT location.code\r\n" +
                                        "FROM location\r\n" +
                                        "LEFT JOIN location warehouse ON warehouse.id = location.id_location_root\r\n" +
                                        "JOIN STOCK ON stock.id_location = location.id AND stock.amount > 0\r\n" +
                                        "WHERE stock.amount > 0 AND warehouse.id_location_group IS NOT NULL\r\n" +
                                        ") ";
            }
            // rowCount is an int here, so only a positive value adds TOP; the results are ordered
            // by warehouse code.
            command.CommandText = "SELECT " + (rowCount > 0 ? string.Format("TOP {0}", rowCount) : "") + " l1.id, l1.code, l1.name, l1.barcode, l1.id_location_type, l2.id l2_id, l2.code l2_code, l2.name l2_name, l2.barcode l2_barcode, " +
            "l2.id_location_type l2_id_location_type, product.code product_code, SUM(stock.amount) stock_amount\r\n" +
            "FROM location l1 \r\n" +
            "LEFT JOIN product_default_location p on p.id_location_root = l1.id and p.id_product = @id_product \r\n" +
            "LEFT JOIN location l2 on p.id_location = l2.id \r\n" +
            "LEFT JOIN product ON product.id = p.id_product\r\n" +
            "LEFT JOIN stock ON stock.id_location = l1.id_location_root\r\n" +
            "LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial\r\n" +
            "WHERE l1.id_status = @id_status AND l1.id = l1.id_location_root " + sqlConditionPart +
            " GROUP BY l1.id, l1.code, l1.name, l1.barcode, l1.id_location_type, l2.id, l2.code, l2.name, l2.barcode, l2.id_location_type, product.code\r\n" +
            "ORDER BY l1.code";

            // These two parameters are added after CommandText is set; that order does not matter,
            // because SqlClient binds parameters by name when the command executes.
            command.Parameters.AddWithValue("@id_product", productId);
            command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_LOCATION);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Warehouse fields come from l1, and the location fields come from l2, the
                    // product's default location in that warehouse.
                    WarehouseProductDefaultLocation toAdd = new WarehouseProductDefaultLocation
                    {
                        warehouse_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        warehouse_code = DbCommHelper.GetStringFromReader(reader, "code"),
                        warehouse_name = DbCommHelper.GetStringFromReader(reader, "name"),
                        warehouse_barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        id_warehouse_type = DbCommHelper.GetIntFromReader(reader, "id_location_type"),
                        location_id = DbCommHelper.GetIntFromReader(reader, "l2_id"),
                        location_code = DbCommHelper.GetStringFromReader(reader, "l2_code"),
                        location_name = DbCommHelper.GetStringFromReader(reader, "l2_name"),
                        location_barcode = DbCommHelper.GetStringFromReader(reader, "l2_barcode"),
                        id_location_type = DbCommHelper.GetIntFromReader(reader, "l2_id_location_type"),
                        product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                        stock_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "stock_amount")
                    };
                    list.Add(toAdd);
                }
            }
            return list;
        }

        /// <summary>
        /// Copies the locations of the source warehouse into each target warehouse in the list,
        /// then copies the source's product default locations onto the matching new locations. The
        /// first entry flagged Source_warehouse is the source, and every entry flagged
        /// Target_warehouse receives copies.
        /// </summary>
        public async Task<bool> CloneSourceWarehouseToTargetWarehouses(List<ResponseLocationGroup> group, int workerId, SqlCommand command)
        {
            ResponseLocationGroup sourceWarehouse = new ResponseLocationGroup();
            List<ProductDefaultLocation> productDefaultLocationList = new List<ProductDefaultLocation>();

            try
            {
                // The first location flagged as source is used; with none, a blank source object
                // is used.
                foreach (ResponseLocationGroup location in group)
                {
                    if (location.Source_warehouse == true)
                    {
                        sourceWarehouse = location; //Ponastavljanje source warehouse-a
                        break;
                    }
                }

                // Defaults are fetched by the source entry's ParentId, while its locations are
                // read by ChildId below; for an entry listed by getLocationsForGroup both hold the
                // same id, since that method keeps only rows whose parentId equals childId.
                productDefaultLocationList = getProductDefaultLocation(sourceWarehouse.ParentId, command);

                foreach (ResponseLocationGroup location in group)
                {
                    if (location.Target_warehouse == true)
                    {
                        // A fresh list per target, so only the locations missing from this target
                        // are inserted and matched to defaults.
                        List<Domain.Manager.Internal.Location> locations = new List<Domain.Manager.Internal.Location>();

                        // Source locations whose code already exists in the target (except the
                        // target root) are left out, so a repeat clone adds only what is missing.
                        command.CommandText = "SELECT weight, code, name, barcode, alternate_code, id_location_type, id_status, idt, blockade, id, id_location_root, id_location_usage_type\r\n" +
                                                "FROM location \r\n" +
                                                "WHERE id_location_root = @sourceId\r\n" +
                                                "AND code NOT IN (SELECT code FROM location WHERE id_location_root = @targetId AND id != id_location_root )";
                        // The target root is left out of the NOT IN list above, so the source root
                        // row is not blocked by the target root's code. That row is never
                        // inserted, but it carries source-root defaults onto the target root
                        // further down.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@sourceId", sourceWarehouse.ChildId);
                        command.Parameters.AddWithValue("@targetId", location.ChildId); //Dobivanje vseh lokacij source warehouse-a
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Parent_location_id points at the target entry's ChildId, so
                                // NewLocation creates the copy under the target; the source id and
                                // source root id are kept to tell the source root row apart.
                                Domain.Manager.Internal.Location locationToBeInserted = new Domain.Manager.Internal.Location
                                {
                                    Parent_location_id = location.ChildId,
                                    code = DbCommHelper.GetStringFromReader(reader, "code"),
                                    name = DbCommHelper.GetStringFromReader(reader, "name"),
                                    Weight = DbCommHelper.GetIntFromReader(reader, "weight"),
                                    barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                                    alternate_code = DbCommHelper.GetStringFromReader(reader, "alternate_code"),
                                    Id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type"),
                                    id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                                    blockade = DbCommHelper.GetBooleanFromReader(reader, "blockade"),
                                    id_location_source_warehouse = DbCommHelper.GetIntFromReader(reader, "id"),
                                    id_location_root_source_warehouse = DbCommHelper.GetIntFromReader(reader, "id_location_root"),
                                    usage_type = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type"),
                                }; //Priprava lokacij, ki se bodo dodale v Target warehouse(e)

                                locations.Add(locationToBeInserted);
                            }
                        }

                        if (locations.Count > 0)
                        {
                            foreach (Domain.Manager.Internal.Location locationToBeInserted in locations)
                            {
                                try
                                {
                                    // The source root row itself is never created as a new
                                    // location in the target.
                                    if (locationToBeInserted.id_location_source_warehouse != locationToBeInserted.id_location_root_source_warehouse) //Preprečevanje dodajanja lokacij source warehouse-a
                                    {
                                        // NewLocation runs its duplicate checks, the insert and
                                        // the settings write, and on success fills
                                        // locationToBeInserted.location_id, which the
                                        // default-location step below uses.
                                        await CallNewLocation(command, locationToBeInserted, workerId);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Per-warehouse barcode clashes are ignored so the remaining
                                    // locations are still cloned.
                                    if (!ex.Message.Contains("CK_location_barcode_unique_on_warehouse")) throw ex;
                                }
                            }
                            // Default locations are copied after the inserts because they use
                            // location_id, which NewLocation fills in.
                            if (productDefaultLocationList.Count > 0)
                            { //Če v Source warehouse-u obstajajo default lokacije, se le te kopirajo v vse targete
                                // Each source default is matched against this target's list by
                                // location code.
                                foreach (ProductDefaultLocation productDefaultLocation in productDefaultLocationList)
                                {
                                    try
                                    {
                                        foreach (Domain.Manager.Internal.Location locationToBeInserted in locations)
                                        {
                                            // Source defaults are matched to the new locations by
                                            // location code; the first match wins.
                                            if (productDefaultLocation.code == locationToBeInserted.code)  //Location in Product Default Location se ujemata po parameetru "code" (Code lokacije)
                                            {
                                                // A new transaction id is taken for each default
                                                // that is written.
                                                long transactionId = CommonFunctions.GetTransactionId(workerId, command);
                                                if (locationToBeInserted.id_location_source_warehouse != locationToBeInserted.id_location_root_source_warehouse) //Preprečevanje dodajanja default lokacije source warehouse-a v target
                                                {
                                                    // The copy's new location_id becomes the product's
                                                    // default location in the target warehouse.
                                                    MasterData.insertOrUpdateDefaultLocation(command, productDefaultLocation.id_product, locationToBeInserted.location_id, -1, transactionId, workerId);
                                                }
                                                else //Dodajanje default lokacij source warehouse-a na roote vseh target warehouse-ov
                                                {
                                                    // A default on the source root is placed on the
                                                    // target root.
                                                    MasterData.insertOrUpdateDefaultLocation(command, productDefaultLocation.id_product, (int)locationToBeInserted.Parent_location_id, -1, transactionId, workerId);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        if (!ex.Message.Contains("CK_location_barcode_unique_on_warehouse")) throw ex;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex; }
        }

        /// <summary>
        /// Lists the product default location rows of one warehouse root, each with its location's
        /// code, which the clone step uses to match defaults by code; the result is never null.
        /// </summary>
        public List<ProductDefaultLocation> getProductDefaultLocation(int idLocationRoot, SqlCommand command)
        {
            List<ProductDefaultLocation> productDefaulLocations = new List<ProductDefaultLocation>();

            command.Parameters.Clear();

            // The LEFT JOIN keeps a default row whose location row is missing, with a null code.
            command.CommandText = "SELECT product_default_location.id_product, product_default_location.id_location, product_default_location.id_location_root, location.code \r\n" +
                                  "FROM product_default_location\r\n" +
                                  "LEFT JOIN location ON location.id = product_default_location.id_location\r\n" +
                                  "WHERE product_default_location.id_location_root = @id_location_root";
            command.Parameters.AddWithValue("@id_location_root", idLocationRoot);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ProductDefaultLocation toAdd = new ProductDefaultLocation
                    {
                        id_product = DbCommHelper.GetIntFromReader(reader, "id_product"),
                        id_location = DbCommHelper.GetIntFromReader(reader, "id_location"),
                        id_location_root = DbCommHelper.GetIntFromReader(reader, "id_location_root"),
                        code = DbCommHelper.GetStringFromReader(reader, "code")
                    };
                    productDefaulLocations.Add(toAdd);
                }
            }
            return productDefaulLocations;
        }

        /// <summary>
        /// Runs NewLocation synchronously and hands back its result as a completed task; there is
        /// no await inside.
        /// </summary>
        public async Task<bool> CallNewLocation(SqlCommand command, WMS.Domain.Manager.Internal.Location location, int workerId)
        {
            return NewLocation(command, location, workerId);
        }

        public bool InsertOrUpdateDefaultLocation(SqlCommand command, int id_product, int id_location, long idt)
        {
            // The default is applied to every same-code location in the warehouse group, or only
            // to this location when the warehouse has no group.
            List<int> locationIds = GetLocationsInGroup(command, id_location);

            // Example: if location 15 has code A-01 in warehouse W1, and W1 shares a group with
            // W2, which also has an A-01, the loop runs for both locations and each warehouse gets
            // its own default row.
            foreach (int location_id in locationIds)
            {
                // The warehouse root of each location is computed by the database function, so
                // every default row is keyed to its own warehouse.
                command.CommandText = "SELECT dbo.quanevel_f_get_location_root(@id_location) as location_root";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_location", location_id);
                // ExecuteScalar yields the function's result; Convert.ToInt32 throws if that
                // result is NULL.
                int id_location_root = Convert.ToInt32(command.ExecuteScalar());


                // One default row per product and warehouse root: update it if present, insert
                // otherwise.
                command.CommandText = " SELECT id " +
                                    "FROM product_default_location " +
                                    " WHERE id_location_root = @id_location_root " +
                                    " AND id_product = @id_product ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_location_root", id_location_root);
                command.Parameters.AddWithValue("@id_product", id_product);
                int id = -1;
                bool needsInsert = false;
                object result = command.ExecuteScalar();
                if (result != null)
                {
                    id = Convert.ToInt32(result);
                    needsInsert = false;
                }
                else
                {
                    needsInsert = true;
                }

                int affectedRows = -1;

                if (needsInsert)
                {
                    command.CommandText = "INSERT INTO product_default_location(id_product, id_location, id_location_root, idt) VALUES (@id_product, @id_location, @id_location_root, @idt)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_product", id_product);
                    command.Parameters.AddWithValue("@id_location", location_id);
                    command.Parameters.AddWithValue("@id_location_root", id_location_root);
                    command.Parameters.AddWithValue("@idt", idt);

                    // Exactly one row must change; any other count throws.
                    if ((affectedRows = command.ExecuteNonQuery()) != 1) throw new BusinessLogicException(EnumErrorMsg.PRODUCT_DEFAULT_LOCATION_INSERT_OR_UPDATE_FAILED, new Exception("Affected rows:" + affectedRows));
                }
                else
                {
                    // The update moves the existing default to this location and records the new
                    // idt; the product and the row id stay as they were.
                    command.CommandText = "UPDATE product_default_location SET id_location = @id_location, id_location_root = @id_location_root, idt = @idt where id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_location", location_id);
                    command.Parameters.AddWithValue("@id_location_root", id_location_root);
                    command.Parameters.AddWithValue("@idt", idt);
                    command.Parameters.AddWithValue("@id", id);

                    if ((affectedRows = command.ExecuteNonQuery()) != 1) throw new BusinessLogicException(EnumErrorMsg.PRODUCT_DEFAULT_LOCATION_INSERT_OR_UPDATE_FAILED, new Exception("Affected rows:" + affectedRows));
                }
            }


            return true;
        }

        /// <summary>
        /// Sets or replaces the default zones of one product in one warehouse root with a single
        /// MERGE keyed on product and root.
        /// </summary>
        public bool InsertOrUpdateProductDefaultZone(SqlCommand command, int id_product, int id_location_root, int? id_location_zone_1, int? id_location_zone_2, int id_worker)
        {

            //MSSQL MERGE syntax to either INSERT new or UPDATE existing product default zone
            command.CommandText = @"
                    MERGE dbo.product_default_zone AS target
                    USING
                    (
                        SELECT
                            @id_product        AS id_product,
                            @id_location_root  AS id_location_root,
                            @id_location_zone_1         AS id_location_zone_1,
                            @id_location_zone_2         AS id_location_zone_2,
                            @id_worker         AS id_worker
                    ) AS source
                    ON
                        target.id_product = source.id_product
                        AND target.id_location_root = source.id_location_root

                    WHEN MATCHED THEN
                        UPDATE SET
                            target.id_location_zone_1 = source.id_location_zone_1,
                            target.id_location_zone_2 = source.id_location_zone_2
                            

                    WHEN NOT MATCHED THEN
                        INSERT
                        (
                            id_product,
                            id_location_root,
                            id_location_zone_1,
                            id_location_zone_2,
                            insert_datetime,
                            id_worker
                        )
                        VALUES
                        (
                            source.id_product,
                            source.id_location_root,
                            source.id_location_zone_1,
                            source.id_location_zone_2,
                            GETDATE(),
                            source.id_worker
                        );
            ";

            int affectedRows = -1;

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@id_location_root", id_location_root);
            // A null zone is sent as NULL, so on update it clears the stored zone rather than
            // keeping it.
            command.Parameters.AddWithValue("@id_location_zone_1", id_location_zone_1 ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_location_zone_2", id_location_zone_2 ?? (object)DBNull.Value);
            // id_worker and insert_datetime are written only by the insert branch; an update keeps
            // the values from when the row was created.
            command.Parameters.AddWithValue("@id_worker", id_worker);

            // MERGE keyed on product and warehouse root touches exactly one row; any other count
            // throws.
            if ((affectedRows = command.ExecuteNonQuery()) != 1) throw new BusinessLogicException(EnumErrorMsg.PRODUCT_DEFAULT_ZONE_MERGE_FAILED, new Exception("Affected rows:" + affectedRows));

            Serilog.Log.Information(string.Format("InsertOrUpdateProductDefaultZone -> Product default zone set to ID_LOCATION_ZONE_1 = {0}, ID_LOCATION_ZONE_2 = {1} for ID_PRODUCT = {2}, ID_WAREHOUSE = {3} by ID_WORKER = {4} ",
                    id_location_zone_1, id_location_zone_2, id_product, id_location_root, id_worker));

            return true;
        }

        /// <summary>
        /// Deletes one product default zone by id, reading the row first so the log entry can
        /// record what was removed.
        /// </summary>
        public bool DeleteProductDefaultZone(SqlCommand command, int id, int id_worker)
        {
            //retrieve current product default zone info before deleting
            command.CommandText = " SELECT * " +
                                " FROM product_default_zone " +
                                " WHERE id = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id);

            Domain.Manager.Internal.ProductDefaultZone productDefaultZoneInfo = new Domain.Manager.Internal.ProductDefaultZone();

            using (var reader = command.ExecuteReader())
            {
                // If no row has this id, the object keeps its initial values and the delete below
                // throws, because it affects 0 rows.
                if (reader.Read())
                {
                    productDefaultZoneInfo.id = DbCommHelper.GetIntFromReader(reader, "id");
                    productDefaultZoneInfo.id_product = DbCommHelper.GetIntFromReader(reader, "id_product");
                    productDefaultZoneInfo.id_location_root = DbCommHelper.GetIntFromReader(reader, "id_location_root");
                    productDefaultZoneInfo.id_location_zone_1 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_1");
                    productDefaultZoneInfo.id_location_zone_2 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_2");
                    productDefaultZoneInfo.insert_datetime = DbCommHelper.GetDateTimeFromReader(reader, "insert_datetime");
                }
            }

            command.CommandText = @"
                    DELETE FROM product_default_zone WHERE id = @id ";

            int affectedRows = -1;

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id);

            // Exactly one row must be deleted; a missing id gives 0 and throws
            // PRODUCT_DEFAULT_ZONE_DELETE_FAILED.
            if ((affectedRows = command.ExecuteNonQuery()) != 1) throw new BusinessLogicException(EnumErrorMsg.PRODUCT_DEFAULT_ZONE_DELETE_FAILED, new Exception("Affected rows:" + affectedRows));

            // The log entry is written only when the read produced an id above -1.
            if(productDefaultZoneInfo != null && productDefaultZoneInfo.id > -1)
                Serilog.Log.Information(string.Format("InsertOrUpdateProductDefaultZone -> Product default zone DELETED: ID = {0}, ID_PRODUCT = {1}, ID_WAREHOUSE = {2}, ID_LOCATION_ZONE_1 = {3}, ID_LOCATION_ZONE_2 = {4}, INSERT_DATETIME = {5} by ID_WORKER = {6} ",
                    productDefaultZoneInfo.id, productDefaultZoneInfo.id_product, productDefaultZoneInfo.id_location_root, productDefaultZoneInfo.id_location_zone_1, productDefaultZoneInfo.id_location_zone_2, productDefaultZoneInfo.insert_datetime, id_worker));

            return true;
        }

        /// <summary>
        /// Returns the SVG bytes of one layout, or null when no layout has the id; a row whose
        /// layout_svg is NULL makes the byte[] cast throw.
        /// </summary>
        public byte[] GetWarehouseLayout(SqlCommand command, int layoutId, long idt)
        {
            command.CommandText = "SELECT layout_svg FROM warehouse_layout WHERE id = @layoutId";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@layoutId", layoutId);

            using (var reader = command.ExecuteReader())
            {
                byte[] layout = null;
                if (reader.Read())
                {
                    layout = (byte[])reader["layout_svg"];
                }
                
                return layout;
            }
        }

        public List<WarehouseLayout> GetWarehouseLayouts(SqlCommand command, long idt)
        {
            // KML is preferred over SVG when both exist; fileType says which one was returned.
            command.CommandText = "SELECT id AS layoutId, name AS layoutName, id_location as locationId, id_location_group as warehouseGroupId, CASE WHEN layout_kml IS NOT NULL THEN layout_kml ELSE layout_svg END AS fileBytes, CASE WHEN layout_kml IS NOT NULL THEN 'kml' ELSE 'svg' END AS fileType FROM warehouse_layout;";

            command.Parameters.Clear();

            List<WarehouseLayout> toReturn = new List<WarehouseLayout>();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // fileType "svg" maps to 0 and any other value, here only "kml", maps to 1,
                    // matching the FileType test in UpdateWarehouseLayout.
                    WarehouseLayout toAdd = new WarehouseLayout
                    {
                        LayoutId = DbCommHelper.GetIntFromReader(reader, "layoutId"),
                        LayoutName = DbCommHelper.GetStringFromReader(reader, "layoutName"),
                        FileBytes = (byte[])reader["fileBytes"],
                        FileType = DbCommHelper.GetStringFromReader(reader, "fileType") == "svg" ? 0 : (Domain.Manager.Internal.LayoutFileType)1,
                        LocationId = DbCommHelper.GetIntFromReader(reader, "locationId"),
                        WarehouseGroupId = DbCommHelper.GetIntFromReader(reader, "warehouseGroupId")
                    };

                    toReturn.Add(toAdd);
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Sums positive stock for one warehouse per product, location code and the product's
        /// default location code in that warehouse. The same product in two locations gives two
        /// rows, and only products with id_status 701 are counted.
        /// </summary>
        public List<WarehouseLayoutStock> GetWarehouseLayoutStock(int warehouseId, SqlCommand command, long idt)
        {
            command.CommandText = "SELECT product.name AS productName, product.code AS productCode, SUM(stock.amount) AS stockAmount, location.code AS locationCode, loc.code as defaultLocationCode FROM stock\r\n" +
                                    "JOIN product ON product.id = stock.id_product\r\n" +
                                    "JOIN location ON location.id = stock.id_location\r\n" +
									"LEFT JOIN product_default_location ON product_default_location.id_product = product.id AND product_default_location.id_location_root = location.id_location_root\r\n" +
									"LEFT JOIN location loc ON loc.id = product_default_location.id_location\r\n" +
                                    "WHERE stock.amount > 0 AND location.id_location_root = @warehouseId AND product.id_status = 701\r\n" +
									"GROUP BY product.name, product.code, location.code, loc.code";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@warehouseId", warehouseId);

            List<WarehouseLayoutStock> toReturn = new List<WarehouseLayoutStock>();

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    WarehouseLayoutStock toAdd = new WarehouseLayoutStock
                    {
                        ProductName = DbCommHelper.GetStringFromReader(reader, "productName"),
                        ProductCode = DbCommHelper.GetStringFromReader(reader, "productCode"),
                        StockAmount = DbCommHelper.GetIntFromReader(reader, "stockAmount"),
                        LocationCode = DbCommHelper.GetStringFromReader(reader, "locationCode"),
                        DefaultLocationCode = DbCommHelper.GetStringFromReader(reader, "defaultLocationCode"),
                    };

                    toReturn.Add(toAdd);
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Same as GetWarehouseLayoutStock but for every warehouse whose row carries the group id.
        /// Grouping is by location code, not location id, so stock under code A-01 in two grouped
        /// warehouses is summed into one row.
        /// </summary>
        public List<WarehouseLayoutStock> GetWarehouseLayoutGroupStock(int warehouseGroupId, SqlCommand command, long idt)
        {
            command.CommandText = "SELECT product.name AS productName, product.code AS productCode, SUM(stock.amount) AS stockAmount, location.code AS locationCode, loc.code as defaultLocationCode FROM stock\r\n" +
                                    "JOIN product ON product.id = stock.id_product\r\n" +
                                    "JOIN location ON location.id = stock.id_location\r\n" +
									"LEFT JOIN product_default_location ON product_default_location.id_product = product.id AND product_default_location.id_location_root = location.id_location_root\r\n" +
									"LEFT JOIN location loc ON loc.id = product_default_location.id_location\r\n" +
                                    "WHERE stock.amount > 0 AND location.id_location_root IN (SELECT id FROM location WHERE location.id_location_group = @warehouseGroupId) AND product.id_status = 701\r\n" +
                                    "GROUP BY product.name, product.code, location.code, loc.code";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@warehouseGroupId", warehouseGroupId);

            List<WarehouseLayoutStock> toReturn = new List<WarehouseLayoutStock>();

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    WarehouseLayoutStock toAdd = new WarehouseLayoutStock
                    {
                        ProductName = DbCommHelper.GetStringFromReader(reader, "productName"),
                        ProductCode = DbCommHelper.GetStringFromReader(reader, "productCode"),
                        StockAmount = DbCommHelper.GetIntFromReader(reader, "stockAmount"),
                        LocationCode = DbCommHelper.GetStringFromReader(reader, "locationCode"),
                        DefaultLocationCode = DbCommHelper.GetStringFromReader(reader, "defaultLocationCode"),
                    };

                    toReturn.Add(toAdd);
                }
            }

            return toReturn;
        }

        public bool UpdateWarehouseLayout(WarehouseLayout layout, SqlCommand command, long idt) 
        {
            // FileType 0 writes the SVG column; any other value writes KML.
            if (layout.FileType == 0)
            {
                command.CommandText = "UPDATE warehouse_layout SET layout_svg = @fileBytes WHERE id = @layoutId;";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@fileBytes", layout.FileBytes);
                command.Parameters.AddWithValue("@layoutId", layout.LayoutId);
            }
            else
            {
                command.CommandText = "UPDATE warehouse_layout SET layout_kml = @fileBytes WHERE id = @layoutId;";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@fileBytes", layout.FileBytes);
                command.Parameters.AddWithValue("@layoutId", layout.LayoutId);
            }
            
            // Only the chosen column is overwritten and the other keeps its value;
            // GetWarehouseLayouts returns KML whenever layout_kml is set.
            command.ExecuteNonQuery();  

            return true;
        }

        /// <summary>
        /// Inserts a layout tied either to a location or to a warehouse group and returns its id.
        /// The bytes always go into layout_svg, whatever FileType says.
        /// </summary>
        public int CreateWarehouseLayout(WarehouseLayout layout, SqlCommand command, long idt)
        {
            // LocationId takes precedence over WarehouseGroupId; -1 means not set.
            if (layout.LocationId != -1)
            {
                command.CommandText = "INSERT INTO warehouse_layout (layout_svg, id_location, name) VALUES (@fileBytes, @idLocation, @name);";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@fileBytes", layout.FileBytes);
                command.Parameters.AddWithValue("@idLocation", layout.LocationId);
                command.Parameters.AddWithValue("@name", layout.LayoutName);
            }
            else if (layout.WarehouseGroupId != -1)
            {
                command.CommandText = "INSERT INTO warehouse_layout (layout_svg, id_location_group, name) VALUES (@fileBytes, @idLocationGroup, @name);";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@fileBytes", layout.FileBytes);
                command.Parameters.AddWithValue("@idLocationGroup", layout.WarehouseGroupId);
                command.Parameters.AddWithValue("@name", layout.LayoutName);
            }

            command.ExecuteNonQuery();

            // The new layout id is taken as the highest id after the insert.
            command.CommandText = "SELECT MAX(id) FROM warehouse_layout";
            command.Parameters.Clear();
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Returns the ids of every location sharing this location's code across the warehouses of
        /// its warehouse's group, the location itself included; without a group the list holds only
        /// the given id.
        /// </summary>
        public List<int> GetLocationsInGroup(SqlCommand command, int id_location)
        {
            List<int> toReturn = new List<int>();
            // -1 and an empty code are the not-found values; if either remains, the fallback
            // branch returns just id_location.
            int id_location_group = -1;
            string code = "";
            //Dobivanje location_group id-ja iz warehouse-a v katerega se pozicionira lokacija, ki se kopira
            command.CommandText = "SELECT loc.code, loc2.id_location_group\r\n" +
                                    "FROM location loc\r\n" +
                                    "LEFT JOIN location loc2 ON loc.id_location_root = loc2.id\r\n" +
                                    "WHERE loc.id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id_location);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    id_location_group = DbCommHelper.GetIntFromReader(reader, "id_location_group");
                    code = DbCommHelper.GetStringFromReader(reader, "code");
                }
            }
            //Dobivanje id-jev lokacij, ki so združene v location groupe v katero se kopira lokacija
            if (id_location_group > -1 && !code.Equals(""))
            {
                command.CommandText = "SELECT loc.id \r\n" +
                                        "FROM location loc\r\n" +
                                        "LEFT JOIN location loc2 ON loc.id_location_root = loc2.id\r\n" +
                                        "WHERE loc2.id_location_group = @id_location_group AND loc.code = @code";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_location_group", id_location_group);
                command.Parameters.AddWithValue("@code", code);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        toReturn.Add(DbCommHelper.GetIntFromReader(reader, "id"));
                    }
                }
            }
            else
            {
                // Example: a location in a warehouse without a group, or an id with no row,
                // returns a list holding only that id.
                toReturn.Add(id_location);
            }

            return toReturn;
        }

        /// <summary>
        /// Lists full location rows with zone names, optionally limited to one warehouse and to a
        /// barcode range; the result is never null.
        /// </summary>
        public List<ResponseLocation> GetLocationRegistry(SqlCommand command, DbCommLocation.LocationFilterParameters filterParameters)
        {
            command.Parameters.Clear();
            string sqlConditionPart = "";
            List<string> sqlConditions = new List<string>();
            // filterParameters must not be null here.
            if (filterParameters.ParentId != null)
            {
                sqlConditions.Add(" id_location_root = @ParentId ");
                command.Parameters.AddWithValue("@ParentId", filterParameters.ParentId);
            }
            // Barcode range is inclusive and open-ended when only one bound is given.
            if (filterParameters.LocationCodeTo != null && filterParameters.LocationCodeFrom != null)
            {
                sqlConditions.Add(" (barcode >= @LocationCodeFrom AND barcode <= @LocationCodeTo) ");
                command.Parameters.AddWithValue("@LocationCodeFrom", filterParameters.LocationCodeFrom);
                command.Parameters.AddWithValue("@LocationCodeTo", filterParameters.LocationCodeTo);
            }
            else if (filterParameters.LocationCodeFrom != null)
            {
                // Example: From "B" alone keeps barcodes from B upward in string order, so "C1" is
                // kept and "A9" is not.
                sqlConditions.Add(" barcode >= @LocationCodeFrom");
                command.Parameters.AddWithValue("@LocationCodeFrom", filterParameters.LocationCodeFrom);
            }
            else if (filterParameters.LocationCodeTo != null)
            {
                sqlConditions.Add(" barcode <= @LocationCodeTo");
                command.Parameters.AddWithValue("@LocationCodeTo", filterParameters.LocationCodeTo);
            }

            // Each condition starts with a space, so " WHERE" needs no trailing space of its own.
            if (sqlConditions.Count > 0)
                sqlConditionPart = " WHERE" + string.Join(" AND ", sqlConditions);

            command.CommandText = "SELECT location.*, z1.name AS name_location_zone_1, z2.name AS name_location_zone_2 FROM location\r\n" +
	                                    "LEFT JOIN location_zone z1 ON location.id_location_zone_1 = z1.id\r\n" +
	                                    "LEFT JOIN location_zone z2 ON location.id_location_zone_2 = z2.id" + sqlConditionPart;

            List<ResponseLocation> list = new List<ResponseLocation>();
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Blockade and bad_label become true only when stored as 1; coordinate and
                    // size columns stay nullable.
                    ResponseLocation toAdd = new ResponseLocation
                    {
                        ChildId = DbCommHelper.GetIntFromReader(reader, "id"),
                        Barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        Location_x = DbCommHelper.GetDecimalNullableFromReader(reader, "location_x"),
                        Location_y = DbCommHelper.GetDecimalNullableFromReader(reader, "location_y"),
                        Location_z = DbCommHelper.GetDecimalNullableFromReader(reader, "location_z"),
                        Width = DbCommHelper.GetDecimalNullableFromReader(reader, "width"),
                        Depth = DbCommHelper.GetDecimalNullableFromReader(reader, "depth"),
                        Height = DbCommHelper.GetDecimalNullableFromReader(reader, "height"),
                        Orientation = DbCommHelper.GetDecimalNullableFromReader(reader, "orientation"),
                        Load_capacity = DbCommHelper.GetDecimalNullableFromReader(reader, "load_capacity"),
                        Change_datetime = DbCommHelper.GetDateTimeNullableFromReader(reader, "change_datetime"),
                        Note = DbCommHelper.GetStringFromReader(reader, "note"),
                        Bad_label = DbCommHelper.GetIntFromReader(reader, "bad_label") == 1 ? true : false,
                        Id_location_zone_1 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_1"),
                        Name_location_zone_1 = DbCommHelper.GetStringFromReader(reader, "name_location_zone_1"),
                        Id_location_zone_2 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_2"),
                        Name_location_zone_2 = DbCommHelper.GetStringFromReader(reader, "name_location_zone_2"),
                        ParentId = DbCommHelper.GetIntFromReader(reader, "id_location_root"),
                        Weight = DbCommHelper.GetIntNullableFromReader(reader, "weight"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Alternate_code = DbCommHelper.GetStringFromReader(reader, "alternate_code"),
                        Code = DbCommHelper.GetStringFromReader(reader, "code"),
                        Id_location_type = DbCommHelper.GetIntNullableFromReader(reader, "id_location_type"),
                        Id_status = DbCommHelper.GetIntNullableFromReader(reader, "id_status"),
                        Blockade = DbCommHelper.GetIntFromReader(reader, "blockade") == 1 ? true : false,
                        Id_location_group = DbCommHelper.GetIntNullableFromReader(reader, "id_location_group"),
                        Usage_type = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type")
                    };
                    list.Add(toAdd);
                }
            }
            return list;
        }

        /// <summary>
        /// Writes only the registry columns: coordinates, size, orientation, load capacity, change
        /// time, note, bad label and zones. Code, name, status and the other location columns are
        /// left untouched.
        /// </summary>
        public bool UpdateLocationRegistry(ResponseLocation location, SqlCommand command, long idt)
        {
            string part = " SET location_x = @Location_x,\r\n" +
                                    "location_y = @Location_y,\r\n" +
                                    "location_z = @Location_z,\r\n" +
                                    "width = @Width,\r\n" +
                                    "depth = @Depth,\r\n" +
                                    "height = @Height,\r\n" +
                                    "orientation = @Orientation,\r\n" +
                                    "load_capacity = @Load_capacity,\r\n" +
                                    "change_datetime = @Change_datetime,\r\n" +
                                    "note = @Note,\r\n" +
                                    "bad_label = @Bad_label,\r\n" +
                                    "id_location_zone_1 = @Id_location_zone_1,\r\n" +
                                    "id_location_zone_2 = @Id_location_zone_2\r\n";
               
            // Every registry field is overwritten; null inputs clear the stored value.
            command.CommandText = "UPDATE location" + part + " WHERE id = @id;";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", location.ChildId);
            command.Parameters.AddWithValue("@Location_x", location.Location_x.HasValue ? location.Location_x : (object)DBNull.Value);
            command.Parameters.AddWithValue("@Location_y", location.Location_y.HasValue ? location.Location_y : (object)DBNull.Value);
            command.Parameters.AddWithValue("@Location_z", location.Location_z.HasValue ? location.Location_z : (object)DBNull.Value);
            command.Parameters.AddWithValue("@Width", location.Width.HasValue ? location.Width : (object)DBNull.Value);
            command.Parameters.AddWithValue("@Depth", location.Depth.HasValue ? location.Depth : (object)DBNull.Value);
            command.Parameters.AddWithValue("@Height", location.Height.HasValue ? location.Height : (object)DBNull.Value);
            command.Parameters.AddWithValue("@Orientation", location.Orientation.HasValue ? location.Orientation : (object)DBNull.Value);
            command.Parameters.AddWithValue("@Load_capacity", location.Load_capacity.HasValue ? location.Load_capacity : (object)DBNull.Value);
            // Change_datetime comes from the caller; the database's own time is not used.
            command.Parameters.AddWithValue("@Change_datetime", location.Change_datetime.HasValue ? location.Change_datetime : (object)DBNull.Value);
            command.Parameters.AddWithValue("@Note", location.Note != null ? location.Note : (object)DBNull.Value);
            // bad_label is sent as "1" or "0", and GetLocationRegistry reads it back by comparing
            // with 1.
            command.Parameters.AddWithValue("@Bad_label", location.Bad_label ? "1" : "0");
            command.Parameters.AddWithValue("@Id_location_zone_1", location.Id_location_zone_1.HasValue ? location.Id_location_zone_1 : (object)DBNull.Value);
            command.Parameters.AddWithValue("@Id_location_zone_2", location.Id_location_zone_2.HasValue ? location.Id_location_zone_2 : (object)DBNull.Value);
            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Lists every transport point of one warehouse root; returns an empty list when there are
        /// none.
        /// </summary>
        public List<ResponseLocationTransportPoint> GetLocationTransportPointRegistry(
            SqlCommand command,
            int warehouseId
            )
        {
            List<ResponseLocationTransportPoint> toReturn = new List<ResponseLocationTransportPoint>();

            command.CommandText = "SELECT * FROM location_transport_point\r\n" +
	                                "WHERE id_location_root = @warehouseId";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@warehouseId", warehouseId);

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseLocationTransportPoint toAdd = new ResponseLocationTransportPoint
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        IdWarehouse = DbCommHelper.GetIntFromReader(reader, "id_location_root"),
                        Location_x = DbCommHelper.GetDecimalNullableFromReader(reader, "location_x"),
                        Location_y = DbCommHelper.GetDecimalNullableFromReader(reader, "location_y"),
                        Location_z = DbCommHelper.GetDecimalNullableFromReader(reader, "location_z")
                    };

                    toReturn.Add(toAdd);
                }
            }

            return toReturn;
        }

        public ResponseLocationTransportPoint UpdateLocationTransportPointRegistry(
            ResponseLocationTransportPoint locationTransportPoint, 
            SqlCommand command
            )
        {
            // Id -1 means a new point; the identity generated by the insert is read back into Id.
            if (locationTransportPoint.Id == -1)
            {
                command.CommandText = "INSERT INTO location_transport_point (id_location_root, location_x, location_y, location_z)\r\n" +
                                        "VALUES (@warehouseId, @location_x, @location_y, @location_z)";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@warehouseId", locationTransportPoint.IdWarehouse);
                command.Parameters.AddWithValue("@Location_x", locationTransportPoint.Location_x.HasValue ? locationTransportPoint.Location_x : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Location_y", locationTransportPoint.Location_y.HasValue ? locationTransportPoint.Location_y : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Location_z", locationTransportPoint.Location_z.HasValue ? locationTransportPoint.Location_z : (object)DBNull.Value);
                command.ExecuteNonQuery();

                // @@IDENTITY gives the last identity value generated in the session, read right
                // after the insert on the same command.
                command.CommandText = "SELECT @@IDENTITY as id";
                command.Parameters.Clear();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        locationTransportPoint.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    }
                }
            }
            else
            {
                // An update changes only the coordinates; the point stays in its warehouse.
                command.CommandText = "UPDATE location_transport_point SET location_x = @Location_x, location_y = @Location_y, location_z = @Location_z WHERE id=@locationTransportPointId";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@locationTransportPointId", locationTransportPoint.Id);
                command.Parameters.AddWithValue("@Location_x", locationTransportPoint.Location_x.HasValue ? locationTransportPoint.Location_x : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Location_y", locationTransportPoint.Location_y.HasValue ? locationTransportPoint.Location_y : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Location_z", locationTransportPoint.Location_z.HasValue ? locationTransportPoint.Location_z : (object)DBNull.Value);
                command.ExecuteNonQuery();
            }
            
            return locationTransportPoint;
        }

        /// <summary>
        /// Deletes one transport point by id; an id with no row deletes nothing and still returns
        /// true.
        /// </summary>
        public bool DeleteLocationTransportPointRegistry(
            ResponseLocationTransportPoint locationTransportPoint,
            SqlCommand command,
            long idt
            )
        {
            command.CommandText = "DELETE FROM location_transport_point WHERE id=@id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", locationTransportPoint.Id);
            command.ExecuteNonQuery();

            return true;
        }

        public List<ResponseLocationTransportConnection> GetLocationTransportConnectionRegistry(
            SqlCommand command,
            int warehouseId
            )
        {
            List<ResponseLocationTransportConnection> toReturn = new List<ResponseLocationTransportConnection>();

            // Connections are found through their first point's warehouse only.
            command.CommandText = "SELECT * FROM location_transport_connection c\r\n" +
	                                "LEFT JOIN location_transport_point p1 ON c.id_location_transport_point_1=p1.id\r\n" +
	                                "WHERE p1.id_location_root = @warehouseId";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@warehouseId", warehouseId);

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Connections carry no id of their own; the two point ids identify them, as in
                    // the update and delete methods.
                    ResponseLocationTransportConnection toAdd = new ResponseLocationTransportConnection
                    {
                        IdLocationTransportPoint1 = DbCommHelper.GetIntFromReader(reader, "id_location_transport_point_1"),
                        IdLocationTransportPoint2 = DbCommHelper.GetIntFromReader(reader, "id_location_transport_point_2"),
                        Width = DbCommHelper.GetDecimalNullableFromReader(reader, "width"),
                        Height = DbCommHelper.GetDecimalNullableFromReader(reader, "height")
                    };

                    toReturn.Add(toAdd);
                }
            }

            return toReturn;
        }

        public bool UpdateLocationTransportConnectionRegistry(
            ResponseLocationTransportConnection locationTransportConnection,
            SqlCommand command,
            long idt
            )
        {
            // The ordered pair (point 1, point 2) is the key: update if present, insert otherwise.
            command.CommandText = "IF EXISTS (SELECT * FROM location_transport_connection WHERE id_location_transport_point_1 = @idLocationTransportPoint1\r\n" +
                                            "AND id_location_transport_point_2 = @idLocationTransportPoint2)\r\n" +
                                            "BEGIN\r\n" +
                                                "UPDATE location_transport_connection SET width = @width, height = @height\r\n" +
                                                "WHERE id_location_transport_point_1 = @idLocationTransportPoint1 AND id_location_transport_point_2 = @idLocationTransportPoint2\r\n" +
                                            "END\r\n" +
                                           "ELSE\r\n" +
                                            "BEGIN\r\n" +
                                                "INSERT INTO location_transport_connection (id_location_transport_point_1, id_location_transport_point_2, width, height)\r\n" +
                                                "VALUES (@idLocationTransportPoint1, @idLocationTransportPoint2, @width, @height)\r\n" +
                                            "END";

            command.Parameters.Clear();
            // The pair is ordered: a connection from point 3 to point 5 and one from 5 to 3 are
            // separate rows.
            command.Parameters.AddWithValue("@idLocationTransportPoint1", locationTransportConnection.IdLocationTransportPoint1);
            command.Parameters.AddWithValue("@idLocationTransportPoint2", locationTransportConnection.IdLocationTransportPoint2);
            command.Parameters.AddWithValue("@width", locationTransportConnection.Width.HasValue ? locationTransportConnection.Width : (object)DBNull.Value);
            command.Parameters.AddWithValue("@height", locationTransportConnection.Height.HasValue ? locationTransportConnection.Height : (object)DBNull.Value);

            command.ExecuteNonQuery();

            return true;
        }

        public bool DeleteLocationTransportConnectionRegistry(
            ResponseLocationTransportConnection locationTransportConnection,
            SqlCommand command,
            long idt
            )
        {
            // Deletes only the exact ordered pair, so removing 3 to 5 leaves 5 to 3 in place.
            command.CommandText = "DELETE FROM location_transport_connection WHERE id_location_transport_point_1 = @idLocationTransportPoint1\r\n" +
                                            "AND id_location_transport_point_2 = @idLocationTransportPoint2";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idLocationTransportPoint1", locationTransportConnection.IdLocationTransportPoint1);
            command.Parameters.AddWithValue("@idLocationTransportPoint2", locationTransportConnection.IdLocationTransportPoint2);

            command.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Like GetWarehouseLayoutStock but keyed by barcodes and split by serial: each combination
        /// of product, serial, location barcode and default-location barcode is one row, with
        /// product weight and dimensions added. Stock without a serial forms its own row with a
        /// null serial.
        /// </summary>
        public List<ResponseLocationStock> GetLocationStockRegistry(int warehouseId, SqlCommand command)
        {
            command.CommandText = "SELECT product.name AS productName, product.code AS productCode, product.id AS productId, product.weight AS productWeight, product.length AS productLength, product.height AS productHeight, product.width AS productWidth, product_serial.serial as productSerial, SUM(stock.amount) AS stockAmount, location.barcode AS locationCode, loc.barcode as defaultLocationCode FROM stock\r\n" +
                                    "JOIN product ON product.id = stock.id_product\r\n" +
                                    "LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial\r\n" +
                                    "JOIN location ON location.id = stock.id_location\r\n" +
									"LEFT JOIN product_default_location ON product_default_location.id_product = product.id AND product_default_location.id_location_root = location.id_location_root\r\n" +
									"LEFT JOIN location loc ON loc.id = product_default_location.id_location\r\n" +
                                    "WHERE stock.amount > 0 AND location.id_location_root = @warehouseId AND product.id_status = 701\r\n" +
									"GROUP BY product.name, product.code, product.id, product.weight, product.length, product.height, product.width, product_serial.serial, location.barcode, loc.barcode";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@warehouseId", warehouseId);

            List<ResponseLocationStock> toReturn = new List<ResponseLocationStock>();

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseLocationStock toAdd = new ResponseLocationStock
                    {
                        ProductName = DbCommHelper.GetStringFromReader(reader, "productName"),
                        ProductCode = DbCommHelper.GetStringFromReader(reader, "productCode"),
                        ProductId = DbCommHelper.GetIntFromReader(reader, "productId"),
                        ProductWeight = DbCommHelper.GetDecimalNullableFromReader(reader, "productWeight"),
                        ProductLength = DbCommHelper.GetDecimalNullableFromReader(reader, "productLength"),
                        ProductHeight = DbCommHelper.GetDecimalNullableFromReader(reader, "productHeight"),
                        ProductWidth = DbCommHelper.GetDecimalNullableFromReader(reader, "productWidth"),
                        ProductSerial = DbCommHelper.GetStringFromReader(reader, "productSerial"),
                        StockAmount = DbCommHelper.GetIntFromReader(reader, "stockAmount"),
                        LocationCode = DbCommHelper.GetStringFromReader(reader, "locationCode"),
                        DefaultLocationCode = DbCommHelper.GetStringFromReader(reader, "defaultLocationCode")
                    };

                    toReturn.Add(toAdd);
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Returns every zone; Color is always null here and only the ARGB integer is read.
        /// </summary>
        public List<ResponseLocationZone> GetLocationZoneList(SqlCommand command)
        {
            command.CommandText = "SELECT * FROM location_zone";
            command.Parameters.Clear();

            List<ResponseLocationZone> toReturn = new List<ResponseLocationZone>();

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseLocationZone locationZone = new ResponseLocationZone
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Color_argb = DbCommHelper.GetIntNullableFromReader(reader, "color_argb"),
                        Color = null,
                        Location_x = DbCommHelper.GetDecimalNullableFromReader(reader, "location_x"),
                        Location_y = DbCommHelper.GetDecimalNullableFromReader(reader, "location_y"),
                        Location_z = DbCommHelper.GetDecimalNullableFromReader(reader, "location_z")
                    };

                    toReturn.Add(locationZone);
                }

                return toReturn;
            }
        }

        public ResponseLocationZone UpdateLocationZone(ResponseLocationZone locationZone, bool explicitCreate, SqlCommand command, long idt)
        {
            // Id -1 inserts with a generated id; explicitCreate inserts with the given id;
            // otherwise the existing row is updated.
            if (locationZone.Id == -1)
            {
                command.CommandText = "INSERT INTO location_zone (name, color_argb) VALUES (@Name, @Color_argb)";

                command.Parameters.Clear();
                // A new zone gets only a name and a colour; its coordinates stay unset until an
                // update writes them.
                command.Parameters.AddWithValue("@Name", locationZone.Name != null ? locationZone.Name : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Color_argb", locationZone.Color_argb.HasValue ? locationZone.Color_argb : (object)DBNull.Value);
                command.ExecuteNonQuery();

                command.CommandText = "SELECT @@IDENTITY as id";
                command.Parameters.Clear();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        locationZone.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    }
                }
            }
            else if (explicitCreate)
            {
                command.CommandText = "SET IDENTITY_INSERT location_zone ON"; //Pri Edit_syncu se mora ID location_zone-a vnaprej vpisati, to je razlog za vnaprejšnji INSERT te zone v to tabelo (Edit_synca vnaprej vpiše vse location zone in kliče UpdateLocationZone skupaj z explicitCreate=true)
                command.Parameters.Clear();
                command.ExecuteNonQuery();

                command.CommandText = "INSERT INTO location_zone (id, name, color_argb) VALUES (@Id, @Name, @Color_argb)";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Id", locationZone.Id);
                command.Parameters.AddWithValue("@Name", locationZone.Name != null ? locationZone.Name : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Color_argb", locationZone.Color_argb.HasValue ? locationZone.Color_argb : (object)DBNull.Value);
                command.ExecuteNonQuery();

                // IDENTITY_INSERT is switched off straight away, since only one table per session
                // may have it on.
                command.CommandText = "SET IDENTITY_INSERT location_zone OFF";
                command.Parameters.Clear();
                command.ExecuteNonQuery();
            }
            else
            {
                // The update writes name, colour and coordinates together, so null coordinates
                // clear the stored ones.
                command.CommandText = "UPDATE location_zone SET name = @Name, color_argb = @Color_argb, location_x = @Location_x, location_y = @Location_y, location_z = @Location_z WHERE id = @Id";

                command.Parameters.Clear();

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Name", locationZone.Name);
                command.Parameters.AddWithValue("@Color_argb", locationZone.Color_argb.HasValue ? locationZone.Color_argb : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Location_x", locationZone.Location_x.HasValue ? locationZone.Location_x : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Location_y", locationZone.Location_y.HasValue ? locationZone.Location_y : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Location_z", locationZone.Location_z.HasValue ? locationZone.Location_z : (object)DBNull.Value);
                command.Parameters.AddWithValue("@Id", locationZone.Id);
                command.ExecuteNonQuery();
            }

            return locationZone;
        }

        /// <summary>
        /// Deletes a zone only when no location uses it as zone 1 or zone 2; true means the delete
        /// ran.
        /// </summary>
        public bool DeleteLocationZone(ResponseLocationZone locationZone, SqlCommand command, long idt)
        {
            // A zone still used as zone 1 or zone 2 by any location is not deleted, and false is
            // returned.
            command.CommandText = "SELECT COUNT(*) FROM location WHERE id_location_zone_1 = @Id OR id_location_zone_2 = @Id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Id", locationZone.Id);

            int numOfLocations = Convert.ToInt32(command.ExecuteScalar());

            if (numOfLocations != 0)
                return false;

            command.CommandText = "DELETE FROM location_zone WHERE id=@Id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Id", locationZone.Id); 
            command.ExecuteNonQuery();

            return true;
        }


        /// <summary>
        /// Returns true when either the location or its warehouse root blocks mixing lots of one
        /// product. Example: location flag NULL and root flag 1 give 0 | 1 = 1, so true.
        /// </summary>
        public bool CheckIfLocationAllowsMultipleLotsForProduct(int locationId, SqlCommand command)
        {
            bool blockUse = false;
            try
            {
                // The flag is set when either the location or its warehouse root has it set.
                command.CommandText = "SELECT COALESCE(location.block_use_of_different_lots_for_each_product, 0) | COALESCE(location_root.block_use_of_different_lots_for_each_product, 0) AS block_use\r\n" +
                                        "FROM location\r\n" +
                                        "LEFT JOIN location location_root ON location.id_location_root = location_root.id\r\n" +
                                        "WHERE location.id = @Id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@Id", locationId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // A location id with no row returns nothing to read and leaves the result
                    // false.
                    if(reader.Read())
                    {
                        blockUse = DbCommHelper.GetBooleanFromReader(reader, "block_use");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed query also returns false.
                string msg = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("CheckIfLocationAllowsMultipleLotsForProduct -> error: " + msg);
            }
            return blockUse;
        }

    }
}
