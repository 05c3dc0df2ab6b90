/*
 * Lists warehouse picking routes with their warehouse name and id, optionally limited to one
 * warehouse by exact name. The filter becomes a parameterized WHERE clause on the caller's
 * SqlCommand, whose parameters are cleared first. Each result row is mapped to a
 * LocationRoutePathSelector.
 */
using System.Data.SqlClient;
using WMS.WebService.SupportClasses;
using System.Linq;
using WMS.Domain.Manager.Internal;
//using WMS.Domain.Android.Enumerators;
//using WMS.Domain.Manager.Internal.BarcodeSpecification;
using System.Collections.Generic;
//using WMS.Domain.Manager.Enumerators;
//using WMS.Domain.Manager.Ribbon;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public class DbCommSearchLocationRoutePath
    {
        public class FilterParameters
        {
            private string warehouse;

            public string Warehouse { get => warehouse; set => warehouse = value; }
        }

        /// <summary>
        /// Returns an empty list, not null, when no route matches.
        /// </summary>
        internal List<LocationRoutePathSelector> getFilteredLocationRoutePathsList(FilterParameters filterParameters, SqlCommand command)
        {
            List<LocationRoutePathSelector> retVal = new List<LocationRoutePathSelector>();

            List<string> queryConditions = new List<string>();
            string queryWhere = "";

            command.Parameters.Clear();

            if (filterParameters != null)
            {
                if (filterParameters.Warehouse != null)
                {
                    // This compares the warehouse name for equality, unlike a LIKE filter, so a
                    // partial name matches nothing.
                    queryConditions.Add(" location.name = @warehouse ");
                    command.Parameters.AddWithValue("@warehouse", filterParameters.Warehouse);
                }
            }

            if (queryConditions.Count > 0)
                queryWhere = " WHERE " + string.Join(" AND ", queryConditions);

            // The LEFT JOIN keeps routes whose id_warehouse has no location row, and their
            // warehouse columns are null. Once the name filter is set, the WHERE on location.name
            // drops those routes.
            command.CommandText = @"SELECT warehouse_picking_route.id warehouse_picking_route_id, location.name warehouse_name, location.id warehouse_id, warehouse_picking_route.title warehouse_picking_route_title,
                                    warehouse_picking_route.status warehouse_picking_route_status, warehouse_picking_route.weight_step weight_step
                                    FROM warehouse_picking_route 
	                                    LEFT JOIN location on location.id = warehouse_picking_route.id_warehouse " + queryWhere;

            using (SqlDataReader DbReader = command.ExecuteReader())
            {
                while (DbReader.Read())
                {

                    LocationRoutePathSelector selector = new LocationRoutePathSelector()
                    {
                        LocationRouteTitleId        = DbCommHelper.GetIntFromReader(DbReader, "warehouse_picking_route_id"),
                        WarehouseName               = DbCommHelper.GetStringFromReader(DbReader, "warehouse_name"),
                        WarehouseId                 = DbCommHelper.GetIntFromReader(DbReader, "warehouse_id"),
                        Title                       = DbCommHelper.GetStringFromReader(DbReader, "warehouse_picking_route_title"),
                        Status                      = DbCommHelper.GetIntFromReader(DbReader, "warehouse_picking_route_status"),
                        WeightStep                  = DbCommHelper.GetIntFromReader(DbReader, "weight_step")
                    };

                    retVal.Add(selector);
                }

            }

            return retVal;
        }
    }
}
