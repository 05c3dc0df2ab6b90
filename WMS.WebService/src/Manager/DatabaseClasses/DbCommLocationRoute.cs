/*
 * Reads and writes warehouse picking routes and their per-location weights in SQL Server. The two
 * read methods reuse a caller-supplied SqlCommand: they clear its parameters, replace its text,
 * and map each row into response or domain objects. The write methods take an open SqlConnection
 * and start their own transaction on it. Each runs one statement, commits, and returns a success
 * value; if a step inside the try throws, they return a failure value instead. Routes are rows of
 * warehouse_picking_route, and status 0 marks the routes both reads treat as open. Weights are
 * rows of warehouse_picking_route_weight, keyed by route and location. BeginTransaction sits
 * outside every try, so an error there propagates to the caller.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public class DbCommLocationRoute
    {
        /// <summary>
        /// Optional filters for getFilteredLocationInventoryList; each non-null property adds one
        /// condition, and the conditions are combined with AND. All values are strings, so SQL
        /// Server converts them when they are compared against the columns.
        /// </summary>
        public class FilterParameters
        {
            private string locationRouteTitleTitle;
            private string weightFrom;
            private string weightTo;
            private string locationRouteTitleId;
            /// <summary>
            /// Only whether this is null matters; any non-null value, even "false", restricts the
            /// result to status 0.
            /// </summary>
            private string unfinishedRoutesCheck;

            public string LocationRouteTitleTitle { get => locationRouteTitleTitle; set => locationRouteTitleTitle = value; }
            public string WeightFrom { get => weightFrom; set => weightFrom = value; }
            public string WeightTo { get => weightTo; set => weightTo = value; }
            public string LocationRouteTitleId { get => locationRouteTitleId; set => locationRouteTitleId = value; }
            public string UnfinishedRoutesCheck { get => unfinishedRoutesCheck; set => unfinishedRoutesCheck = value; }
        }


        /// <summary>
        /// Returns one page of status-0 routes whose lowercased title contains search_string,
        /// highest id first. For example, offset 20 and limit 10 returns the 21st to 30th matching
        /// routes. A null or empty search_string becomes "%%", which matches every title.
        /// </summary>
        internal List<ResponseLocationSearchRoute> getLocationSearchRouteList(int offset, int limit, string search_string, SqlCommand command)
        {
            List<ResponseLocationSearchRoute> list = new List<ResponseLocationSearchRoute>();
            command.Parameters.Clear();
            // The subquery takes each route's largest stored weight, and COALESCE turns "no weight
            // rows" into 0. The location joined here is the one whose id equals the route's
            // id_warehouse, and it supplies the warehouse name.
            command.CommandText = @"SELECT warehouse_picking_route.id picking_route_title_id, warehouse_picking_route.title picking_route_title, location.id location_id, location.name location_name, COALESCE((SELECT MAX(weight) FROM warehouse_picking_route_weight WHERE id_warehouse_picking_route=warehouse_picking_route.id), 0) picking_route_max_weight, warehouse_picking_route.weight_step picking_route_weight_step
                                    FROM warehouse_picking_route 
	                                    LEFT JOIN location on location.id = warehouse_picking_route.id_warehouse
	                                    LEFT JOIN warehouse_picking_route_weight on warehouse_picking_route_weight.id_location = location.id AND warehouse_picking_route_weight.id_warehouse_picking_route = warehouse_picking_route.id
                                    WHERE warehouse_picking_route.status = 0 AND (lower(title) LIKE @search_string)
                                    ORDER BY warehouse_picking_route.id DESC OFFSET @offset ROWS FETCH NEXT @limit ROWS ONLY";

            command.Parameters.Clear();
            // OFFSET/FETCH paging needs the ORDER BY above; without a stable order, pages could
            // overlap or skip rows.
            command.Parameters.AddWithValue("@offset", offset);
            command.Parameters.AddWithValue("@limit", limit);
            // The wildcards are added on the C# side, so the search text stays a bound parameter
            // rather than part of the SQL string.
            command.Parameters.AddWithValue("@search_string", "%" + search_string + "%");
            using (SqlDataReader dataReader = command.ExecuteReader())
            {
                while (dataReader.Read())
                {
                    // A -1 from the nullable-int helper is turned into null, so a stored value of
                    // -1 would also reach the client as null. Each column is read twice, once for
                    // the test and once for the value.
                    list.Add(new ResponseLocationSearchRoute { 
                        picking_route_id = DbCommHelper.GetIntNullableFromReader(dataReader, "picking_route_title_id") == -1 ? null : DbCommHelper.GetIntNullableFromReader(dataReader, "picking_route_title_id"),
                        picking_route_title = DbCommHelper.GetStringFromReader(dataReader, "picking_route_title"),
                        picking_location_root_id = DbCommHelper.GetIntNullableFromReader(dataReader, "location_id") == -1 ? null : DbCommHelper.GetIntNullableFromReader(dataReader, "location_id"),
                        picking_route_warehouse_name = DbCommHelper.GetStringFromReader(dataReader, "location_name"),
                        picking_route_max_weight = DbCommHelper.GetIntNullableFromReader(dataReader, "picking_route_max_weight") == -1 ? null : DbCommHelper.GetIntNullableFromReader(dataReader, "picking_route_max_weight"),
                        picking_route_weight_step = DbCommHelper.GetIntNullableFromReader(dataReader, "picking_route_weight_step") == -1 ? null : DbCommHelper.GetIntNullableFromReader(dataReader, "picking_route_weight_step"),
                    });
                }
            }
            return list;
        }
        
        /// <summary>
        /// Lists routes joined to every location under the route's warehouse, together with that
        /// location's weight, if any. Example: a route whose warehouse has three child locations,
        /// only one of which has a weight row, yields three rows, and two of them have a null
        /// LocationRouteWeight.
        /// </summary>
        internal List<LocationRoute> getFilteredLocationInventoryList(FilterParameters filterParameters, SqlCommand command)
        {
            List<LocationRoute> locationRouteResult = new List<LocationRoute>();
            List<string> sqlFilter = new List<string>();
            string sqlFilterString = "";

            // Parameters are cleared before the filters add theirs, so values left over from the
            // command's previous use cannot collide with them.
            command.Parameters.Clear();

            // A null filter object, or one with all properties null, leaves the query without a
            // WHERE clause and returns every joined row.
            if (filterParameters != null)
            {
                if (filterParameters.LocationRouteTitleTitle != null)
                {
                    sqlFilter.Add(" warehouse_picking_route.title = @locationRouteTitleTitle ");
                    command.Parameters.AddWithValue("@locationRouteTitleTitle", filterParameters.LocationRouteTitleTitle);
                }
                if (filterParameters.WeightFrom != null)
                {
                    // The comparison is strict. With WeightFrom "10" and WeightTo "20", weights 10
                    // and 20 are excluded and 11 to 19 are kept. While either bound is set,
                    // locations with no weight row drop out, because NULL comparisons are never
                    // true.
                    sqlFilter.Add(" warehouse_picking_route_weight.weight > @weightfrom ");
                    command.Parameters.AddWithValue("@weightfrom", filterParameters.WeightFrom);
                }
                if (filterParameters.WeightTo != null)
                {
                    sqlFilter.Add(" warehouse_picking_route_weight.weight < @weightto ");
                    command.Parameters.AddWithValue("@weightto", filterParameters.WeightTo);
                }
                if (filterParameters.LocationRouteTitleId != null)
                {
                    sqlFilter.Add(" warehouse_picking_route.id = @locationRouteTitleId ");
                    command.Parameters.AddWithValue("@locationRouteTitleId", filterParameters.LocationRouteTitleId);
                }
                if (filterParameters.UnfinishedRoutesCheck != null)
                {
                    sqlFilter.Add(" warehouse_picking_route.status = @locationRouteTitleStatus ");
                    // The status is bound as the constant "0" and ignores the flag's own value.
                    command.Parameters.AddWithValue("@locationRouteTitleStatus", "0");
                }

            }

            // Example: a title filter and an id filter produce " WHERE
            // warehouse_picking_route.title = @locationRouteTitleTitle  AND
            // warehouse_picking_route.id = @locationRouteTitleId ". User input is only ever bound
            // as a parameter, never spliced into the text.
            if (sqlFilter.Count > 0)
                sqlFilterString = " WHERE " + string.Join(" AND ", sqlFilter);

            // The second join on location, aliased warehouse, resolves each location's root so
            // that its name can be shown. With no ORDER BY, the row order is left to SQL Server.
            command.CommandText = @"SELECT warehouse_picking_route.id warehouse_picking_route_id, warehouse_picking_route.title warehouse_picking_route_title, warehouse_picking_route_weight.id warehouse_picking_route_weight_id, location.id location_id, 
                                    location.barcode location_barcode, warehouse.name warehouse_name, warehouse_picking_route_weight.weight warehouse_picking_route_weight_weight, warehouse_picking_route.weight_step warehouse_picking_route_weight_step, 
                                    warehouse_picking_route.status warehouse_picking_route_status
                                    FROM warehouse_picking_route
	                                    LEFT JOIN location on location.id_location_root = warehouse_picking_route.id_warehouse
	                                    LEFT JOIN warehouse_picking_route_weight on warehouse_picking_route_weight.id_location = location.id AND warehouse_picking_route_weight.id_warehouse_picking_route = warehouse_picking_route.id
	                                    LEFT JOIN location warehouse on warehouse.id = location.id_location_root" + sqlFilterString;

            using (SqlDataReader dataReader = command.ExecuteReader())
            {
                while (dataReader.Read())
                {
                    locationRouteResult.Add(new LocationRoute
                    {
                        LocationRouteTitleId = DbCommHelper.GetIntFromReader(dataReader, "warehouse_picking_route_id"),
                        LocationRouteTitleTitle = DbCommHelper.GetStringFromReader(dataReader, "warehouse_picking_route_title"),
                        LocationRouteId = DbCommHelper.GetIntFromReader(dataReader, "warehouse_picking_route_weight_id"),
                        LocationRouteWeight = DbCommHelper.GetIntNullableFromReader(dataReader, "warehouse_picking_route_weight_weight") == -1 ? null : DbCommHelper.GetIntNullableFromReader(dataReader, "warehouse_picking_route_weight_weight"),
                        LocationRouteWeightStep = DbCommHelper.GetIntNullableFromReader(dataReader, "warehouse_picking_route_weight_step") == -1 ? null : DbCommHelper.GetIntNullableFromReader(dataReader, "warehouse_picking_route_weight_step"),
                        LocationId = DbCommHelper.GetIntFromReader(dataReader, "location_id"),
                        Barcode = DbCommHelper.GetStringFromReader(dataReader, "location_barcode"),
                        WarehouseName = DbCommHelper.GetStringFromReader(dataReader, "warehouse_name"),
                        Status = DbCommHelper.GetIntFromReader(dataReader, "warehouse_picking_route_status"),

                    });
                }
            }
            return locationRouteResult;
        }

        /// <summary>
        /// Inserts a new route with status 0 and returns its id from OUTPUT INSERTED.id, or -1 if
        /// an error is caught. The warehouse is not passed in directly; it is looked up as the
        /// id_location_root of LocationId.
        /// </summary>
        internal int createNewRoute(LocationRoute locationRoute, SqlConnection connection)
        {
            int lastId = -1;

            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    // Exceptions thrown while the command is being built land in the outer catch,
                    // which returns -1 without an explicit rollback. Disposing the uncommitted
                    // transaction at the end of the using block rolls it back.
                    using (SqlCommand command = new SqlCommand("", connection, transaction))
                    {
                        command.CommandText = @"INSERT INTO warehouse_picking_route (id_warehouse, title, weight_step, status)
                                                OUTPUT INSERTED.id
                                                VALUES
                                                (
	                                                (SELECT id_location_root FROM location WHERE id=@locationId),
	                                                @routeTitle,
                                                    @weightStep,
	                                                0
                                                )";

                        command.Parameters.Clear();

                        command.Parameters.AddWithValue("@locationId", locationRoute.LocationId);
                        command.Parameters.AddWithValue("@routeTitle", locationRoute.LocationRouteTitleTitle);
                        // A C# null passed straight to AddWithValue would leave the parameter
                        // without a value, so DBNull is substituted to store SQL NULL for a
                        // missing weight step.
                        command.Parameters.AddWithValue("@weightStep", (object)locationRoute.LocationRouteWeightStep ?? System.DBNull.Value);

                        try
                        {
                            // ExecuteScalar returns the single OUTPUT column of the one inserted
                            // row, and the commit happens only after that value has been read.
                            lastId = System.Convert.ToInt32(command.ExecuteScalar());
                            transaction.Commit();
                            return lastId;
                        }
                        catch (System.Exception)
                        {
                            transaction.Rollback();
                            return lastId;
                        }
                    }
                }
                catch (System.Exception)
                {
                    return lastId;
                }
            }
        }

        /// <summary>
        /// Overwrites the warehouse, title, weight step and status of route LocationRouteTitleId.
        /// It returns true even when no row has that id, because the affected-row count is not
        /// checked. Any exception rolls back and returns false.
        /// </summary>
        internal bool updateRoute(LocationRoute locationRoute, SqlConnection connection)
        {
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    using (SqlCommand command = new SqlCommand("", connection, transaction))
                    {
                        // The warehouse is again derived from the given location's
                        // id_location_root. So LocationId must be a location under the intended
                        // warehouse, not the warehouse's own id.
                        command.CommandText = @"UPDATE warehouse_picking_route SET id_warehouse=(SELECT id_location_root FROM location WHERE id=@locationId), title=@locationRouteTitleTitle, weight_step=@weightStep, status=@status
                                                WHERE id=@locationRouteTitleId";

                        command.Parameters.Clear();

                        command.Parameters.AddWithValue("@locationId", locationRoute.LocationId);
                        command.Parameters.AddWithValue("@weightStep", (object)locationRoute.LocationRouteWeightStep ?? System.DBNull.Value);
                        command.Parameters.AddWithValue("@locationRouteTitleId", locationRoute.LocationRouteTitleId);
                        command.Parameters.AddWithValue("@locationRouteTitleTitle", locationRoute.LocationRouteTitleTitle);
                        command.Parameters.AddWithValue("@status", locationRoute.Status);

                        command.ExecuteNonQuery();
                        transaction.Commit();

                        return true;
                    }
                }
                catch (System.Exception)
                {
                    transaction.Rollback();
                    return false;
                }
            }
        }
        /// <summary>
        /// Stores one location's weight on a route, inserting a row when no weight row exists yet
        /// for that route and location. When a row does exist, the UPDATE picks it by
        /// LocationRouteId, so the caller must pass that same row's id. If no row has that id,
        /// nothing changes but the method still returns true.
        /// </summary>
        internal bool updateRouteWeight(LocationRoute locationRoute, SqlConnection connection)
        {
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    using (SqlCommand command = new SqlCommand("", connection, transaction))
                    {
                        command.CommandText = @"IF((SELECT COUNT(*) from warehouse_picking_route_weight WHERE id_warehouse_picking_route=@locationRouteTitleId AND id_location=@locationId) = 0)
	                                                INSERT INTO warehouse_picking_route_weight (id_warehouse_picking_route, id_location, weight)
	                                                VALUES (@locationRouteTitleId, @locationId, @weight)
                                                ELSE
	                                                UPDATE warehouse_picking_route_weight SET weight=@weight
	                                                WHERE id=@locationRouteId";

                        command.Parameters.Clear();

                        command.Parameters.AddWithValue("@locationId", locationRoute.LocationId);
                        command.Parameters.AddWithValue("@locationRouteTitleId", locationRoute.LocationRouteTitleId);
                        command.Parameters.AddWithValue("@locationRouteId", locationRoute.LocationRouteId);
                        // A null weight is stored as SQL NULL, which later reads map back to null.
                        command.Parameters.AddWithValue("@weight", (object)locationRoute.LocationRouteWeight ?? System.DBNull.Value);

                        command.ExecuteNonQuery();
                        transaction.Commit();

                        return true;
                    }
                }
                catch (System.Exception)
                {
                    transaction.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// Deletes the warehouse_picking_route_weight row whose id equals the argument, so the
        /// value expected is a LocationRouteId. The location row itself is left in place.
        /// </summary>
        internal bool deleteLocation(int locationId, SqlConnection connection)
        {
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    using (SqlCommand command = new SqlCommand("", connection, transaction))
                    {
                        command.CommandText = @"DELETE FROM warehouse_picking_route_weight WHERE warehouse_picking_route_weight.id = @locationId;";

                        command.Parameters.Clear();

                        command.Parameters.AddWithValue("@locationId", locationId);

                        command.ExecuteNonQuery();
                        transaction.Commit();

                        return true;
                    }
                }
                catch (System.Exception)
                {
                    transaction.Rollback();
                    return false;
                }
            }

        }

        /// <summary>
        /// Sets a route's status; 0 keeps the route in the search list and in the unfinished-routes
        /// filter. Like the other updates, it returns true whether or not a row matched.
        /// </summary>
        internal bool updateRouteStatus(int pickingRouteid, int status, SqlConnection connection)
        {
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    using (SqlCommand command = new SqlCommand("", connection, transaction))
                    {
                        command.CommandText = @"UPDATE warehouse_picking_route SET status=@status
                                                WHERE id=@pickingRouteId";

                        command.Parameters.Clear();

                        command.Parameters.AddWithValue("@status", status);
                        command.Parameters.AddWithValue("@pickingRouteId", pickingRouteid);

                        command.ExecuteNonQuery();
                        transaction.Commit();

                        return true;
                    }
                }
                catch (System.Exception)
                {
                    transaction.Rollback();
                    return false;
                }
            }

        }
    }
}
