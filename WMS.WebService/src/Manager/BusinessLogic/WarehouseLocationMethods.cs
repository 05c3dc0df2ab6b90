/*
 * Exposes warehouse-location operations as static methods. Each one opens a fresh SQL Server
 * connection, hands a blank SqlCommand (or, for location deletion, the connection itself) to a
 * DbCommLocation or DbCommProduct instance, and returns that call's result, sometimes wrapped in a
 * ResponseLocationList. The list queries turn their raw string arguments into a
 * DbCommLocation.LocationFilterParameters through one shared private builder, so the position of
 * each argument decides which filter it sets. No state is kept between calls: connections,
 * commands and transactions live only for one method call. The layout, registry, zone and
 * default-location methods open a SqlTransaction, bind it to the command, mostly fetch a
 * transaction id for the user, and commit only after the data call returns. On any failure they
 * roll back and rethrow a plain Exception carrying the original message.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using WMS.Domain;                  //Entities
using WMS.Domain.Manager;          
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    public partial class WarehouseLocationMethods
    {
        /// <summary>
        /// Returns locations filtered by code range, name, parent, child, search text, floor flag,
        /// status, warehouse and row count, wrapped in a ResponseLocationList. A null list from the
        /// data layer gives a null result rather than an empty wrapper, while an empty list is
        /// still wrapped.
        /// </summary>
        public static ResponseLocationList GetFilteredLocationsList(string locationCodeFrom, string locationName, string parentCode, string parentId, string locationCodeTo, string childId, string searchText,
                                                                    string floorLocationOnly, string locationStatus, string rowCount, string warehouseId, string connectionString)
        {
            // Stays null unless the data layer returns a list. In the filter built below, the
            // single-code slot (ninth) and the group-name slot (eleventh) are null, while
            // locationStatus fills the tenth position and warehouseId the thirteenth.
            ResponseLocationList returnList = null;
            
            // The using blocks dispose the command and then the connection when the block exits,
            // including when the data call throws, so the connection is closed on every path.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // The command is built with empty text and bound to the connection; the
                // DbCommLocation method receives it and runs its own statements through it.
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    // The connection has to be open before the command is handed on, because the
                    // data layer executes on it directly.
                    connection.Open();

                    //Ectract location list
                    List<ResponseLocation> locationsListUnfiltered = new DbCommLocation().getLocationsList(command, getFilterParameters(locationCodeFrom, locationName, parentCode, parentId, locationCodeTo, childId, searchText,
                                                                                                                                        floorLocationOnly, null, locationStatus, null,rowCount, warehouseId));
                    if (locationsListUnfiltered != null)
                    {
                        returnList = new ResponseLocationList();
                        returnList.LocationsList = locationsListUnfiltered;
                    }
                }
            }
            
            return returnList;
        }
        /// <summary>
        /// Returns plain Location entities instead of a response wrapper. It adds product code,
        /// serial or lot, empty-stock, with-stock and hide-warehouses filters, which go straight to
        /// getLocationsList_v2 rather than into the filter object. Here locationCode fills the
        /// exact-code slot, and both range bounds, status, group name and warehouse id are null.
        /// The data layer's result is returned unchanged, null included.
        /// </summary>
        public static List<Location> GetFilteredLocationsList_v2(string locationCode, string locationName, string parentCode, string parentId, string childId, string searchText,
                                                               string floorLocationOnly, string productCode, string serialOrLot, bool emptyStockOnly, bool locationWithStock, bool hideWarehouses, string rowCount, string connectionString)
        {
            List<Location> locationsListUnfiltered = null;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    //Ectract location list
                    locationsListUnfiltered = new DbCommLocation().getLocationsList_v2(command, getFilterParameters(null, locationName, parentCode, parentId, null, 
                                                                                                                    childId, searchText, floorLocationOnly, locationCode, null, null, rowCount, null), 
                                                                                                                    productCode, serialOrLot, emptyStockOnly, locationWithStock, hideWarehouses);
                }
            }

            return locationsListUnfiltered;
        }
        /// <summary>
        /// Fetches locations under one parent through getFloorLocationsList. Only the parentId slot
        /// of the filter is set, and floorLocationOnly is passed as null, so the filter's
        /// FloorLocationOnly flag is false here. A null list from the data layer again yields a
        /// null ResponseLocationList.
        /// </summary>
        public static ResponseLocationList GetFilteredFloorLocationsList(string parentId, string connectionString)
        {
            ResponseLocationList returnList = null;
            
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    //Ectract location list
                    List<ResponseLocation> locationsListUnfiltered = new DbCommLocation().getFloorLocationsList(command, getFilterParameters(null, null, null, parentId, null, null, null, null,
                                                                                                                                        null, null, null, null, null));

                    if (locationsListUnfiltered != null)
                    {
                        returnList = new ResponseLocationList();
                        returnList.LocationsList = locationsListUnfiltered;
                    }
                }
            }
            
            return returnList;
        }
        /// <summary>
        /// Builds the filter object shared by the list and registry queries; callers pass null for
        /// the slots they leave unused. Every string slot goes through
        /// CommonFunctions.getStringOrNullIfEmpty. floorLocationOnly is the only argument turned
        /// into another type, and rowCount and warehouseId stay strings rather than being parsed
        /// here.
        /// </summary>
        private static DbCommLocation.LocationFilterParameters getFilterParameters(string locationCodeFrom, string locationName, string parentCode, string parentId, string locationCodeTo,
                                                                                   string childId, string searchText, string floorLocationOnly, string locationCode, string locationStatus, string locationGroupName, string rowCount, string warehouseId)
        {
            DbCommLocation.LocationFilterParameters locationFilterParameters = new DbCommLocation.LocationFilterParameters();

            locationFilterParameters.LocationCodeFrom = CommonFunctions.getStringOrNullIfEmpty(locationCodeFrom);
            locationFilterParameters.LocationName = CommonFunctions.getStringOrNullIfEmpty(locationName);
            locationFilterParameters.ParentCode = CommonFunctions.getStringOrNullIfEmpty(parentCode);
            locationFilterParameters.ParentId = CommonFunctions.getStringOrNullIfEmpty(parentId);
            locationFilterParameters.LocationCodeTo = CommonFunctions.getStringOrNullIfEmpty(locationCodeTo);
            locationFilterParameters.ChildId = CommonFunctions.getStringOrNullIfEmpty(childId);
            locationFilterParameters.SearchText = CommonFunctions.getStringOrNullIfEmpty(searchText);
            // True only for the exact text "1", so null, "0", "true" or " 1" all give false. A
            // null argument yields false without reaching the string comparison.
            locationFilterParameters.FloorLocationOnly = floorLocationOnly != null && floorLocationOnly == "1";
            locationFilterParameters.LocationCode = CommonFunctions.getStringOrNullIfEmpty(locationCode);
            locationFilterParameters.LocationStatus = CommonFunctions.getStringOrNullIfEmpty(locationStatus);
            locationFilterParameters.LocationGroupName = CommonFunctions.getStringOrNullIfEmpty(locationGroupName);
            locationFilterParameters.RowCount = CommonFunctions.getStringOrNullIfEmpty(rowCount);
            locationFilterParameters.WarehouseId = CommonFunctions.getStringOrNullIfEmpty(warehouseId);

            return locationFilterParameters;
        }
        /// <summary>
        /// Returns the location types and never returns null. A null result from the data layer is
        /// replaced by an empty list, so callers can iterate without a null check.
        /// </summary>
        internal static List<LocationType> GetLocationTypeList(string connectionString)
        {
            List<LocationType> returnList = null;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    returnList = new DbCommLocation().getLocationTypeList(command);
                    if(returnList == null)
                    {
                        returnList = new List<LocationType>();
                    }

                }
            }

            return returnList;
        }
        /// <summary>
        /// Inserts a location through DbCommLocation.NewLocation and returns its flag directly.
        /// worker_id is passed on unchanged, and no transaction is opened at this level.
        /// </summary>
        public static bool NewLocation(Location location, int worker_id, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    // Returning from inside the using blocks still disposes the command and
                    // connection before the caller receives the value.
                    return new DbCommLocation().NewLocation(command, location, worker_id);
                    
                }
            }
        }
        /// <summary>
        /// Updates an existing location in the same way as NewLocation: open the connection,
        /// delegate to DbCommLocation.EditLocation with the worker id, and return its flag.
        /// </summary>
        public static bool EditLocation(Location location, int worker_id, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    return new DbCommLocation().EditLocation(command, location, worker_id);

                }
            }
        }
        /// <summary>
        /// Imports a batch of locations and returns the entries the data layer reports as failed. A
        /// null batch returns an empty list at once without opening a connection. An empty but
        /// non-null batch still opens a connection and calls the data layer.
        /// </summary>
        public static List<string> ImportLocationRange(List<ImportLocation> locationList, int user_id, string connectionString)
        {
            List<string> failedLocationsList = new List<string>();
            
            if (locationList == null ) return failedLocationsList;
             
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    // The list created above is replaced by the data layer's own list, so the
                    // return value is exactly what ImportLocationRange yields.
                    failedLocationsList = new DbCommLocation().ImportLocationRange(command, locationList, user_id);
                }
            }

            return failedLocationsList;
        }
        /// <summary>
        /// Looks up location groups by name and returns them in the LocationGroupsList property of
        /// a ResponseLocationList, leaving LocationsList unset. The name is passed raw, without the
        /// getFilterParameters normalisation. A null list from the data layer gives a null wrapper.
        /// </summary>
        public static ResponseLocationList GetFilteredLocationGroupsList(string locationGroupName, string connectionString)
        {
            ResponseLocationList returnList = null;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    //Ectract location list
                    List<ResponseLocationGroup> locationsGroupListUnfiltered = new DbCommLocation().
                                                                        getLocationGroupsList(command, locationGroupName);
                    if (locationsGroupListUnfiltered != null)
                    {
                        returnList = new ResponseLocationList();
                        returnList.LocationGroupsList = locationsGroupListUnfiltered;
                    }
                }
            }

            return returnList;
        }
        /// <summary>
        /// Returns the members of one location group, wrapped the same way as
        /// GetFilteredLocationGroupsList. groupId arrives as a string and is parsed with int.Parse
        /// after the connection opens but before the data call. Null throws ArgumentNullException,
        /// text such as "abc" throws FormatException, and values beyond the Int32 range throw
        /// OverflowException.
        /// </summary>
        public static ResponseLocationList GetLocationsForGroup(string groupId, string connectionString)
        {
            ResponseLocationList returnList = null;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    //Ectract location list
                    List<ResponseLocationGroup> locationsGroupListUnfiltered = new DbCommLocation().
                                                                        getLocationsForGroup(command, int.Parse(groupId));
                    if (locationsGroupListUnfiltered != null)
                    {
                        returnList = new ResponseLocationList();
                        returnList.LocationGroupsList = locationsGroupListUnfiltered;
                    }
                }
            }

            return returnList;
        }
        /// <summary>
        /// Updates location groups from the supplied list in a single call to
        /// DbCommLocation.updateLocationGroup and returns its flag, with no transaction at this
        /// level.
        /// </summary>
        public static bool UpdateLocationGroup(List<ResponseLocationGroup> group, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();
                    return new DbCommLocation().updateLocationGroup(command, group);
                }
            }
        }
        /// <summary>
        /// Adds locations to groups through insertNewLocationToGroup, following the same open,
        /// delegate and return pattern as UpdateLocationGroup.
        /// </summary>
        public static bool InsertNewLocationToGroup(List<ResponseLocationGroup> group, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();
                    return new DbCommLocation().insertNewLocationToGroup(command, group);
                }
            }
        }
        /// <summary>
        /// Removes groups through deleteLocationGroup, again without a transaction here, and
        /// returns the data layer's flag.
        /// </summary>
        public static bool DeleteLocationGroup(List<ResponseLocationGroup> group, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();
                    return new DbCommLocation().deleteLocationGroup(command, group);
                }
            }
        }
        /// <summary>
        /// Searches warehouses and locations with flags for warehouse-only, floor-only, hidden
        /// warehouses and stock presence, plus a product and serial or lot filter. It bypasses
        /// getFilterParameters: the raw arguments, with rowCount still a string, go to
        /// DbCommLocation.GetWarehouseList, and the command is passed last.
        /// </summary>
        public static List<Location> GetWarehouseList(string searchText, bool warehouseOnly, bool floorLocationOnly, bool hideWarehouses, string productCode, string serialOrLot, bool emptyStockOnly, bool locationWithStock, string rowCount, string connectionString)
        {
            List<Location> returnList = null;


            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    returnList = new DbCommLocation().GetWarehouseList(searchText, warehouseOnly, floorLocationOnly, hideWarehouses, productCode, serialOrLot, emptyStockOnly, locationWithStock, rowCount, command);
                }
            }

            return returnList;
        }
        /// <summary>
        /// Returns warehouses combined with default-location data for one product. productId and
        /// rowCount are already integers, so nothing is parsed in this layer. The command is again
        /// the final argument.
        /// </summary>
        public static List<WarehouseProductDefaultLocation> GetWarehouseWithProductDefaulLocationList(string searchText, int productId, string serialOrLot, bool emptyStockOnly, bool locationWithStock, int rowCount, string connectionString)
        {
            List<WarehouseProductDefaultLocation> returnList = null;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    returnList = new DbCommLocation().GetWarehouseWithProductDefaulLocationList(searchText, productId, serialOrLot, emptyStockOnly, locationWithStock, rowCount, command);
                }
            }

            return returnList;
        }
        /// <summary>
        /// Passes the group list and worker id to
        /// DbCommLocation.CloneSourceWarehouseToTargetWarehouses, which returns a Task. Reading
        /// .Result blocks this thread until the task finishes. If the task faults, the exception
        /// reaches the caller wrapped in an AggregateException, and the command and connection are
        /// disposed only after the wait ends.
        /// </summary>
        public static bool CloneSourceWarehouseToTargetWarehouses(List<ResponseLocationGroup> group, int workerId, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();
                    return new DbCommLocation().CloneSourceWarehouseToTargetWarehouses(group, workerId, command).Result;
                }
            }
        }
        /// <summary>
        /// Updates a product serial's due date through DbCommProduct rather than DbCommLocation.
        /// The initial false is always overwritten, because a failure in the data call throws out
        /// of the method instead of returning.
        /// </summary>
        internal static bool UpdateProductSerialDueDate(ProductSerial productSerial, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    success = new DbCommProduct().UpdateProductSerialDueDate(productSerial, userId, command);

                }
            }

            return success;
        }
        /// <summary>
        /// Changes a product serial number through DbCommProduct.UpdateProductSerialNumber, passing
        /// the user id, with no transaction opened at this level.
        /// </summary>
        internal static bool UpdateProductSerialNumber(ProductChangedSerial productSerial, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    success = new DbCommProduct().UpdateProductSerialNumber(productSerial, userId, command);

                }
            }

            return success;
        }
        /// <summary>
        /// Changes a location type through DbCommProduct, following the same connection-per-call
        /// pattern as UpdateProductSerialDueDate and returning the data layer's flag.
        /// </summary>
        internal static bool UpdateWarehouseLocationType(WarehouseChangedLocationType locationType, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    success = new DbCommProduct().UpdateWarehouseLocationType(locationType, userId, command);

                }
            }

            return success;
        }
        /// <summary>
        /// Takes the same WarehouseChangedLocationType request as UpdateWarehouseLocationType but
        /// calls DbCommProduct.UpdateWarehouseUsageType. The same object therefore feeds a
        /// different update depending on which entry point is used.
        /// </summary>
        internal static bool UpdateWarehouseUsageType(WarehouseChangedLocationType locationType, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    success = new DbCommProduct().UpdateWarehouseUsageType(locationType, userId, command);

                }
            }

            return success;
        }
        /// <summary>
        /// Applies a blockade change to a list of locations in one data call. The whole list goes
        /// to DbCommProduct at once, so this layer does no per-item looping and reports only the
        /// single flag.
        /// </summary>
        internal static bool UpdateLocationBlockade(List<ResponseLocation> locationList, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    success = new DbCommProduct().UpdateLocationBlockade(locationList, userId, command);

                }
            }

            return success;
        }
        /// <summary>
        /// Updates the different-lots setting for a list of locations, using the same single-call
        /// pattern as UpdateLocationBlockade.
        /// </summary>
        internal static bool UpdateAllowUseOfDifferentLotsForEachProduct(List<ResponseLocation> locationList, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    success = new DbCommProduct().UpdateAllowUseOfDifferentLotsForEachProduct(locationList, userId, command);

                }
            }

            return success;
        }
        /// <summary>
        /// Updates the manual-selection block for a list of locations, using the same single-call
        /// pattern as UpdateLocationBlockade.
        /// </summary>
        internal static bool UpdateBlockManualSelectionForLocation(List<ResponseLocation> locationList, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    success = new DbCommProduct().UpdateBlockManualSelectionForLocation(locationList, userId, command);

                }
            }

            return success;
        }
        /// <summary>
        /// Changes a location status through DbCommProduct.UpdateWarehouseLocationStatus, using the
        /// connection-per-call pattern with no transaction at this level.
        /// </summary>
        internal static bool UpdateWarehouseLocationStatus(WarehouseChangedLocationStatus locationStatus, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    success = new DbCommProduct().UpdateWarehouseLocationStatus(locationStatus, userId, command);

                }
            }

            return success;
        }
        /// <summary>
        /// Deletes a location. Unlike its neighbours it creates no SqlCommand and instead passes
        /// the open connection itself to DbCommProduct.DeleteWarehouseLocation. The using block
        /// still closes the connection when that call returns or throws.
        /// </summary>
        internal static bool DeleteWarehouseLocation(ResponseLocation location, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {       
                connection.Open();

                success = new DbCommProduct().DeleteWarehouseLocation(location, userId, connection);
            }

            return success;
        }
        /// <summary>
        /// Changes a serial number on a document position detail through DbCommProduct, with one
        /// connection per call and no transaction at this level.
        /// </summary>
        internal static bool UpdateDocumentPositionDetailSerialNumber(DocumentPositionDetailChangedSerial documentPositionDetailChangedSerial, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    success = new DbCommProduct().UpdateDocumentPositionDetailSerialNumber(documentPositionDetailChangedSerial, userId, command);

                }
            }

            return success;
        }
        /// <summary>
        /// Sets a product's default location inside one SqlTransaction. The user's transaction id
        /// is fetched first on the same command, so that lookup and the insert-or-update commit or
        /// roll back together. The result flag is returned only after Commit succeeds.
        /// </summary>
        internal static bool SetDefaultLocationForProduct(int id_product, int id_location, int id_user, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    // The using disposes the transaction on exit, and a SqlTransaction disposed
                    // without Commit is rolled back, which backs up the explicit Rollback below.
                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            // The command has to be enlisted before anything runs on it: SqlClient
                            // rejects commands on a connection with a pending local transaction
                            // unless their Transaction property is set.
                            command.Transaction = transaction;
                            // GetTransactionId runs on the enlisted command, so whatever it
                            // executes belongs to this same transaction.
                            long transactionId = CommonFunctions.GetTransactionId(id_user, command);


                            bool result = new DbCommLocation().InsertOrUpdateDefaultLocation(command, id_product, id_location, transactionId);

                            // Commit comes after the data call and before the return, so a failure
                            // anywhere above leaves nothing committed.
                            transaction.Commit();
                            return result;
                        }
                        catch (Exception ex)
                        {
                            // SqlTransaction.Connection becomes null once the transaction has
                            // completed, for example after a commit or a server-side rollback, and
                            // Rollback on a completed transaction throws. The check skips the
                            // rollback in that case, so the original error is the one rethrown.
                            if (transaction.Connection != null) transaction.Rollback();

                            // Callers receive a plain Exception carrying only the original
                            // message. The original exception type and inner exception are not
                            // kept, so upstream handlers cannot catch SqlException specifically.
                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Sets a product's default zones under a root location in one transaction. Both zone ids
        /// are nullable and passed on unchanged, so either may be null. No transaction id is
        /// fetched here: id_user itself goes to InsertOrUpdateProductDefaultZone.
        /// </summary>
        internal static bool SetDefaultLocationZoneForProduct(int id_product, int id_location_root, int? id_location_zone_1, int? id_location_zone_2, int id_user, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            // Enlisted before the data call for the same reason as in
                            // SetDefaultLocationForProduct; otherwise the command could not run on
                            // this connection.
                            command.Transaction = transaction;

                            bool result = new DbCommLocation().InsertOrUpdateProductDefaultZone(command, id_product, id_location_root, id_location_zone_1, id_location_zone_2, id_user);

                            transaction.Commit();
                            return result;
                        }
                        catch (Exception ex)
                        {
                            // Uses the same completed-transaction guard and plain-Exception
                            // rethrow as SetDefaultLocationForProduct.
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Deletes a product default-zone entry by its id inside a transaction, again passing
        /// id_user rather than a fetched transaction id.
        /// </summary>
        internal static bool DeleteDefaultLocationZoneForProduct(int id, int id_user, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;

                            bool result = new DbCommLocation().DeleteProductDefaultZone(command, id, id_user);

                            transaction.Commit();
                            return result;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Reads one layout's image bytes inside a transaction, because a transaction id is fetched
        /// for the user and passed with the read. The bytes are returned only after Commit.
        /// </summary>
        internal static byte[] GetWarehouseLayout(int layoutId, int id_user, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(id_user, command);

                            var layoutImage = new DbCommLocation().GetWarehouseLayout(command, layoutId, transactionId);

                            transaction.Commit();
                            return layoutImage;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Lists the layouts returned by DbCommLocation.GetWarehouseLayouts, using the same
        /// transaction-and-transaction-id pattern as GetWarehouseLayout, and returns the list after
        /// Commit.
        /// </summary>
        internal static List<WarehouseLayout> GetWarehouseLayouts(int id_user, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(id_user, command);

                            List<WarehouseLayout> layoutList = new DbCommLocation().GetWarehouseLayouts(command, transactionId);

                            transaction.Commit();
                            return layoutList;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Gets layout stock for one location inside a transaction. The data method takes
        /// locationId before the command, the reverse of GetWarehouseLayout, where the command
        /// comes first.
        /// </summary>
        internal static List<WarehouseLayoutStock> GetWarehouseLayoutStock(int locationId, int id_user, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(id_user, command);

                            List<WarehouseLayoutStock> layoutList = new DbCommLocation().GetWarehouseLayoutStock(locationId, command, transactionId);

                            transaction.Commit();
                            return layoutList;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Follows the same pattern as GetWarehouseLayoutStock but is keyed by a warehouse group
        /// id, which is passed ahead of the command.
        /// </summary>
        internal static List<WarehouseLayoutStock> GetWarehouseLayoutGroupStock(int warehouseGroupId, int id_user, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(id_user, command);

                            List<WarehouseLayoutStock> stockList = new DbCommLocation().GetWarehouseLayoutGroupStock(warehouseGroupId, command, transactionId);

                            transaction.Commit();
                            return stockList;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Saves changes to a layout in a transaction with a freshly fetched transaction id. The
        /// result is whatever the data call returns, handed back once Commit has succeeded.
        /// </summary>
        internal static bool UpdateWarehouseLayout(WarehouseLayout layout, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(userId, command);

                            success = new DbCommLocation().UpdateWarehouseLayout(layout, command, transactionId);

                            transaction.Commit();
                            return success;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Creates a layout and returns the new id reported by the data layer. The -1 start value
        /// never reaches the caller, because every path either returns the data call's id after
        /// Commit or throws.
        /// </summary>
        internal static int CreateWarehouseLayout(WarehouseLayout layout, int userId, string connectionString)
        {
            int layoutId = -1;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(userId, command);

                            layoutId = new DbCommLocation().CreateWarehouseLayout(layout, command, transactionId);

                            transaction.Commit();
                            return layoutId;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Reads the location registry for a code range, with no transaction. warehouseId goes into
        /// the parentId slot of the filter (fourth position), the code bounds fill the first and
        /// fifth positions, and every other slot is null.
        /// </summary>
        internal static List<ResponseLocation> GetLocationRegistry(string warehouseId, string locationCodeFrom, string locationCodeTo, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    return new DbCommLocation().GetLocationRegistry(command, getFilterParameters(locationCodeFrom, null, null, warehouseId, locationCodeTo, null, null, null, null, null, null, null, null));

                }
            }
        }
        /// <summary>
        /// Updates one location registry entry in a transaction with a fetched transaction id,
        /// following the same pattern as UpdateWarehouseLayout.
        /// </summary>
        internal static bool UpdateLocationRegistry(ResponseLocation location, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(userId, command);

                            success = new DbCommLocation().UpdateLocationRegistry(location, command, transactionId);

                            transaction.Commit();
                            return success;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lists transport points for a warehouse. warehouseId is parsed with Int32.Parse after the
        /// connection opens, so a null string throws ArgumentNullException and non-numeric text
        /// throws FormatException before the data call.
        /// </summary>
        internal static List<ResponseLocationTransportPoint> GetLocationTransportPointRegistry(string warehouseId, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    return new DbCommLocation().GetLocationTransportPointRegistry(command, Int32.Parse(warehouseId));

                }
            }
        }
        /// <summary>
        /// Saves a transport point and returns the object the data layer hands back. It opens no
        /// transaction and fetches no transaction id.
        /// </summary>
        internal static ResponseLocationTransportPoint UpdateLocationTransportPointRegistry(ResponseLocationTransportPoint locationTransportPoint, int userId, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    return new DbCommLocation().UpdateLocationTransportPointRegistry(locationTransportPoint, command);
                }
            }
        }
        /// <summary>
        /// Deletes a transport point in a transaction with a fetched transaction id, unlike the
        /// update above, which runs without one.
        /// </summary>
        internal static bool DeleteLocationTransportPointRegistry(ResponseLocationTransportPoint locationTransportPoint, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(userId, command);

                            success = new DbCommLocation().DeleteLocationTransportPointRegistry(locationTransportPoint, command, transactionId);

                            transaction.Commit();
                            return success;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lists transport connections for a warehouse, parsing warehouseId the same way, and with
        /// the same exceptions, as GetLocationTransportPointRegistry.
        /// </summary>
        internal static List<ResponseLocationTransportConnection> GetLocationTransportConnectionRegistry(string warehouseId, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    return new DbCommLocation().GetLocationTransportConnectionRegistry(command, Int32.Parse(warehouseId));

                }
            }
        }
        /// <summary>
        /// Saves a transport connection in a transaction with a transaction id. Unlike the
        /// transport-point update, it returns a flag rather than the saved object.
        /// </summary>
        internal static bool UpdateLocationTransportConnectionRegistry(ResponseLocationTransportConnection locationTransportConnection, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(userId, command);

                            success = new DbCommLocation().UpdateLocationTransportConnectionRegistry(locationTransportConnection, command, transactionId);

                            transaction.Commit();
                            return success;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Deletes a transport connection using the transaction-and-transaction-id pattern,
        /// returning the data layer's flag after Commit.
        /// </summary>
        internal static bool DeleteLocationTransportConnectionRegistry(ResponseLocationTransportConnection locationTransportConnection, int userId, string connectionString)
        {
            bool success = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(userId, command);

                            success = new DbCommLocation().DeleteLocationTransportConnectionRegistry(locationTransportConnection, command, transactionId);

                            transaction.Commit();
                            return success;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns stock per location for a warehouse id that is already an int, so no parsing is
        /// needed. The call runs without a transaction.
        /// </summary>
        internal static List<ResponseLocationStock> GetLocationStockRegistry(int warehouseId, int id_user, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    return new DbCommLocation().GetLocationStockRegistry(warehouseId, command);

                }
            }
        }
        /// <summary>
        /// Lists location zones through a single unfiltered data call on a fresh connection.
        /// </summary>
        internal static List<ResponseLocationZone> GetLocationZoneList(int id_user, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    return new DbCommLocation().GetLocationZoneList(command);

                }
            }
        }
        /// <summary>
        /// Saves a zone in a transaction and returns the zone object from the data layer. The false
        /// literal is a fixed argument of DbCommLocation.UpdateLocationZone, so this entry point
        /// always passes that flag as false.
        /// </summary>
        internal static ResponseLocationZone UpdateLocationZone(ResponseLocationZone locationZone, int userId, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(userId, command);

                            ResponseLocationZone _locationZone = new DbCommLocation().UpdateLocationZone(locationZone, false, command, transactionId);

                            transaction.Commit();
                            return _locationZone;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Deletes a zone in a transaction with a fetched transaction id and returns the data
        /// call's flag after Commit.
        /// </summary>
        internal static bool DeleteLocationZone(ResponseLocationZone locationZone, int userId, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            long transactionId = CommonFunctions.GetTransactionId(userId, command);

                            bool success = new DbCommLocation().DeleteLocationZone(locationZone, command, transactionId);

                            transaction.Commit();
                            return success;
                        }
                        catch (Exception ex)
                        {
                            if (transaction.Connection != null) transaction.Rollback();

                            throw new Exception(ex.Message);
                        }
                    }

                }
            }
        }
    }
}
