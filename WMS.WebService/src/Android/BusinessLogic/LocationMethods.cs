/*
 * Handles location and picking-route operations for handheld clients. Each method opens its own
 * connection. Most hand a SqlCommand to MasterData or DbCommLocationRoute. Route creation, status
 * update and location deletion instead hand the open SqlConnection itself to DbCommLocationRoute.
 * Numeric request values that arrive as strings (offset, limit, location id, weight step, status)
 * are converted with int.Parse, so malformed input throws before the database call. Only setting a
 * product's default location runs inside a transaction.
 */
using WMS.WebService.Android.DatabaseClasses;
using WMS.Domain.Android.Request;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Response;
//using WMS.Domain.Entities;
using System;
using WMS.WebService.SupportClasses;
using WMS.Domain.Exceptions;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Android.BusinessLogic
{
	public class LocationMethods
	{
		public static ResponseLocationList GetWarehousesOfLocation( string barcode, string connectionString )
		{
			using( SqlConnection connection = new SqlConnection( connectionString ) )
			{
				using( SqlCommand command = new SqlCommand( "", connection ) )
				{
					connection.Open();
					return MasterData.getWarehouseOfLocation( command, barcode );
				}
			}
		}

		/// <summary>
		/// Builds a ResponseLocation that carries only the id and asks MasterData for its parent
		/// warehouse. A null answer becomes PARENT_WAREHOUSE_NOT_FOUND.
		/// </summary>
		internal static ResponseInteger GetWarehouseIdByLocationId( int location_id, string connectionString )
		{
			using( SqlConnection connection = new SqlConnection( connectionString ) )
			{
				using( SqlCommand command = new SqlCommand( "", connection ) )
				{
					connection.Open();
					ResponseLocation responseLocation = new ResponseLocation()
					{
						id = location_id
					};
					if( responseLocation != null )
					{
						ResponseInteger warehouse = MasterData.getParentWarehouse( command, responseLocation );
						if( warehouse != null ) //returns null if location not found
						{
							return warehouse;
						}
						else
						{
							throw new BusinessLogicException( EnumErrorMsg.PARENT_WAREHOUSE_NOT_FOUND );
						}
					}
					else
					{
						throw new BusinessLogicException( EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_LOCATION );
					}
				}
			}
		}

		/// <summary>
		/// Stores a product's default location for an inventory head in one transaction. The
		/// activity stamp is taken from id_user on the same command.
		/// </summary>
		internal static bool SetDefaultLocationForProduct( int id_product, int id_location, int id_inventory_head, int id_user, string connectionString )
		{
			using( SqlConnection connection = new SqlConnection( connectionString ) )
			{
				using( SqlCommand command = new SqlCommand( "", connection ) )
				{
					connection.Open();
					using( SqlTransaction transaction = connection.BeginTransaction() )
					{
						try
						{
							// The command was created without a transaction, so it has to be
							// attached here before the first execution. Otherwise SqlClient
							// rejects it on a connection with a pending transaction.
							command.Transaction = transaction;

							//define transaction log
							long activityStampId = CommonFunctions.GetTransactionId( id_user, command );

							bool iszvrseno = MasterData.insertOrUpdateDefaultLocation( command, id_product, id_location, id_inventory_head, activityStampId, id_user );
							transaction.Commit();
							return iszvrseno;
						}
						catch( Exception ex ) 
						{
							// Connection becomes null once the transaction has completed, so
							// Rollback is attempted only while it is still pending. The rethrown
							// Exception keeps only the message, not the original type or stack.
							if( transaction.Connection != null ) transaction.Rollback();
							throw new Exception( ex.Message );
						}
					}
				}
			}
		}
		internal static void StoreLocationInventory( string connectionString, RequestLocationInventory location_inventory )
		{
			using( SqlConnection connection = new SqlConnection( connectionString ) )
			{
				using( SqlCommand command = new SqlCommand( "", connection ) )
				{
					connection.Open();
					// Runs without a transaction; whatever MasterData writes is committed
					// statement by statement.
					MasterData.storeLocationInventory( command, location_inventory );
				}
			}
		}

		internal static List<ResponseLastScannedLocation> GetLocationInventory( string connectionString, int offset, int limit, int pickingRouteId)
		{
			using( SqlConnection connection = new SqlConnection( connectionString ) )
			{
				using( SqlCommand command = new SqlCommand( "", connection ) )
				{
					connection.Open();
					// MasterData takes the arguments in a different order from this method:
					// pickingRouteId first, then offset and limit.
					return MasterData.getLocationInventory(pickingRouteId, offset, limit, command );
				}
			}
		}		
		

        public static List<ResponseLocationSearchRoute> GetLocationSearchRouteList(string connectionString, string offset, string limit, string search_string)
        {
            List<ResponseLocationSearchRoute> locationRoutes = null;
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", connection))
            {
                connection.Open();

                DbCommLocationRoute dbCommInventory = new DbCommLocationRoute();
                // offset and limit are parsed with int.Parse, while search_string is passed
                // unchanged to the query.
                locationRoutes = dbCommInventory.getLocationSearchRouteList(int.Parse(offset), int.Parse(limit), search_string, command);
            }
            return locationRoutes;
        }

        /// <summary>
        /// Builds a LocationRoute from the parsed location id and weight step and creates it.
        /// Success depends only on the returned id differing from -1: for example, 57 gives true
        /// and -1 gives false.
        /// </summary>
        public static bool CreateNewRoute(string connectionString, string locationId, string pickingRouteTitle, string weightStep)
        {
            int idPickingRoute = -1;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                DbCommLocationRoute dbCommInventory = new DbCommLocationRoute();
                LocationRoute locationRoute = new LocationRoute()
                {
                    LocationId = int.Parse(locationId),
                    LocationRouteTitleTitle = pickingRouteTitle,
                    LocationRouteWeightStep = int.Parse(weightStep),
                };
                idPickingRoute = dbCommInventory.createNewRoute(locationRoute, connection);
            }
            return idPickingRoute != -1;
        }

        public static bool UpdateRouteStatus(string connectionString, int pickingRouteid, string status)
        {
            bool isUpdated = false;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                DbCommLocationRoute dbCommInventory = new DbCommLocationRoute();
                // status is parsed to an int before the update, and the bool from
                // DbCommLocationRoute is returned as is.
                isUpdated = dbCommInventory.updateRouteStatus(pickingRouteid, int.Parse(status), connection);
            }
            return isUpdated;
        }

        public static bool DeleteLocation(string connectionString, int locationId)
        {
            bool isUpdated = false;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                DbCommLocationRoute dbCommInventory = new DbCommLocationRoute();
                // Removes the location through DbCommLocationRoute on a plain open connection and
                // returns its bool result.
                isUpdated = dbCommInventory.deleteLocation(locationId, connection);
            }
            return isUpdated;
        }
    }
}
