/*
 * Serves warehouse stock, location, location-group, zone, layout, SSCC and transport-route
 * operations behind IManagerWarehouseApi. GetFullStock queries SQL Server directly; every other
 * method delegates to the static WarehouseStockMethods or WarehouseLocationMethods classes. Every
 * public method first constructs an AuthHeader from the shared header field. It then reads
 * header.connectionString, and often header.user_id, and converts string inputs to ints, bools or
 * Newtonsoft-deserialized objects before the business call. Nearly every method logs failures
 * through CommonFunctions.LogException with a method label and rethrows them. UpdateLocation and
 * GetLocationTypeList skip that wrapper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Description;
using WMS.Domain.Manager.Response;
using WMS.WebService.Manager.BusinessLogic;
using WMS.WebService.SupportClasses;
using Serilog;
using System.Security.Principal;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Exceptions;
using WMS.Domain.Enumerators;
using Newtonsoft.Json;


namespace WMS.WebService
{
	/// <summary>
	/// Each instance carries one header and one ShowAllMessages value that all of its methods read.
	/// Callers that share an instance therefore share that authentication context and logging
	/// setting.
	/// </summary>
	public class ManagerWarehouseApi : Interfaces.IManagerWarehouseApi
	{
        /// <summary>
        /// Passed unchanged as the last argument of every CommonFunctions.LogException call in this
        /// class; what it changes in the logged output is decided there. It is public and starts as
        /// true.
        /// </summary>
        public bool ShowAllMessages = true;

		/// <summary>
		/// Shared authentication context. Every method hands it to a new AuthHeader before doing
		/// work and then reads connectionString from it, and many calls also read user_id. The
		/// AuthHeader object itself is never used afterwards, so whatever these fields hold must be
		/// settled by that constructor or by whoever assigns this public field.
		/// </summary>
		public AuthHeaderDomain header = new AuthHeaderDomain();

		/// <summary>
		/// Loads one stock row by id together with its location by querying the database directly,
		/// instead of going through WarehouseStockMethods. It returns null when no stock row
		/// matches.
		/// </summary>
		public Stock GetFullStock(string id)
		{
			try
			{
				// The AuthHeader constructor runs before the connection is built, so
				// header.connectionString is read only after it. If the constructor throws, no
				// connection is opened and the catch logs and rethrows.
				new AuthHeader(header);
				// The LEFT JOIN keeps a stock row even when its id_location matches no location
				// row. In that case the location columns come back as database nulls instead of
				// the row being dropped.
				using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(header.connectionString))
				using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("SELECT stock.id, location.id location_id, location.code, location.name, location.barcode FROM stock LEFT JOIN location ON location.id = stock.id_location WHERE stock.id = @id", conn))
				{
					// The connection opens before the id is converted. An invalid id therefore
					// still opens a connection, which the enclosing using blocks close when the
					// exception leaves them.
					conn.Open();
					// Convert.ToInt32 turns a null id into 0, so the query runs for id 0. Text
					// such as "abc" throws FormatException, and "99999999999" throws
					// OverflowException, and both reach the catch. The value is bound as the @id
					// parameter rather than built into the SQL text.
					command.Parameters.AddWithValue("@id", Convert.ToInt32(id));
					using (System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader())
					{
						// Only the first row is read. An unknown id returns null rather than
						// throwing, so callers must test the result for null.
						if (!reader.Read()) return null;
						// A Location object is created on every hit, even when the join found no
						// location. Its field values in that case depend on how DbCommHelper reads
						// database nulls.
						return new Stock { Stock_id = DbCommHelper.GetIntFromReader(reader, "id"), Location = new Location { location_id = DbCommHelper.GetIntFromReader(reader, "location_id"), code = DbCommHelper.GetStringFromReader(reader, "code"), name = DbCommHelper.GetStringFromReader(reader, "name"), barcode = DbCommHelper.GetStringFromReader(reader, "barcode") } };
					}
				}
			}
			catch (Exception ex)
			{
				// Conversion, connection, query and read failures all end here. They are logged
				// under this label and the same exception object is rethrown to the caller.
				CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetFullStock", header, ShowAllMessages);
				throw ex;
			}
		}
		// GET STOCK LIST FROM VIEW FILTERED


		public ResponseStockList GetFilteredStockList(string productCode, string productId, string productName, string productSerial, string barcode, string productType, string locationCodeFrom, string locationCodeTo, string locationName, string productCategory1, string productCategory2, string includeAmountZero, string includeInactiveArticles, string includeInactiveWarehouses, string rowCount, string warehouseId, string productDefaultLocationCode, string ignoreLotOrSerial, string ignoreLocation, string ignoreWarehouse, string ssccCode, string ssccInsertDateFrom, string ssccInsertDateTo, string ssccId, string comparisonCode)
		{
			// All 25 filter strings are forwarded unparsed, plus the connection string. Nothing
			// here checks or converts them, so any meaning given to values such as "1" or empty
			// text is decided inside WarehouseStockMethods.
			try
			{
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Writes only the locationName filter to Serilog at Verbose level. It appears only
                // if the configured minimum level lets Verbose events through.
                Log.Verbose(locationName);

				// This is a positional call with 25 string arguments. Because every argument has
				// the same type, swapping two still compiles, so the order must be kept identical
				// to the callee's parameters when either side changes.
				return WarehouseStockMethods.GetFilteredStockList(productCode, productId, productName, productSerial, barcode, productType, locationCodeFrom, locationCodeTo, locationName, productCategory1, productCategory2, includeAmountZero, includeInactiveArticles, includeInactiveWarehouses, rowCount, warehouseId, productDefaultLocationCode, ignoreLotOrSerial, ignoreLocation, ignoreWarehouse, ssccCode, ssccInsertDateFrom, ssccInsertDateTo, ssccId, comparisonCode, header.connectionString);
			}
			catch (Exception ex)
			{

				// Logging is guarded by its own try. If LogException throws, that second exception
				// leaves the method instead and the original failure is never rethrown.
				try
				{
					CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetFilteredStockList", header, ShowAllMessages);
				}
				catch (Exception ex2)
				{
					throw ex2;
				}
				// Reached only when logging succeeded; it sends the original exception on to the
				// caller.
				throw ex;
			}
		}

        /// <summary>
        /// Works the same way as GetFilteredStockList but returns SSCC rows. Nineteen string
        /// filters are forwarded in declared order with the connection string: SSCC code, id, date
        /// range and the inactive flag first, then the product and location filters.
        /// </summary>
        public List<ResponseSscc> GetFilteredSsccList(string ssccCode, string ssccId, string ssccFromDt, string ssccToDt, string includeInactiveSscc, string productCode, string productId, string productName, string productSerial, string barcode, string productType, string locationCodeFrom, string locationCodeTo, string locationName, string productCategory1, string productCategory2, string rowCount, string warehouseId, string productDefaultLocationCode)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // As in the stock list, only the locationName filter is traced, at Verbose level.
                Log.Verbose(locationName);

                return WarehouseStockMethods.GetFilteredSsccList(ssccCode, ssccId, ssccFromDt, ssccToDt, includeInactiveSscc,  productCode,  productId,  productName,  productSerial,  barcode,  productType,  locationCodeFrom,  locationCodeTo,  locationName,  productCategory1,  productCategory2,  rowCount,  warehouseId,  productDefaultLocationCode, header.connectionString);
            }
            catch (Exception ex)
            {

                // If LogException fails, its exception replaces the original; otherwise the
                // original is rethrown below.
                try
                {
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetFilteredSsccList", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }

        /// <summary>
        /// Returns the SSCC entries for one stock id as a BindingList. The id string is passed
        /// through without conversion, so interpreting it is left to WarehouseStockMethods.
        /// </summary>
        public BindingList<StockSscc> GetStockSsccForStockId(string id_stock)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                return WarehouseStockMethods.GetStockSsccForStockId(id_stock, header.connectionString);
            }
            catch (Exception ex)
            {

                try
                {
                    // This method logs under the GetFilteredStockList label, so its failures
                    // appear in the log under that name rather than its own.
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetFilteredStockList", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }

		// GET LOCATIONS LIST From View FILTERED

		public ResponseLocationList GetFilteredLocationsList(string locationCodeFrom, string locationName, string parentCode, string parentId, string locationCodeTo, string childId, string searchText, string floorLocationOnly, string locationStatus, string rowCount, string warehouseId)
		{
			// Forwards eleven location filters unchanged to WarehouseLocationMethods: code range,
			// name, parent and child ids, search text, floor-only, status, row count and warehouse
			// id.
			try
			{
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

				// The arguments follow this method's own parameter order, with locationCodeTo
				// after parentId rather than next to locationCodeFrom. Reordering either signature
				// requires updating this call to match.
				return WarehouseLocationMethods.GetFilteredLocationsList(locationCodeFrom, locationName, parentCode, parentId, locationCodeTo, childId, searchText, floorLocationOnly, locationStatus, rowCount, warehouseId, header.connectionString);
			}
			catch (Exception ex)
			{
				try
				{
					CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetFilteredLocationsList", header, ShowAllMessages);
				}
				catch (Exception ex2)
				{
					throw ex2;
				}
				throw ex;
			}
		}

        /// <summary>
        /// Variant of the location search that adds product and lot/serial filters. It takes three
        /// flags as strings and converts them to bools before forwarding.
        /// </summary>
        public List<Location> GetFilteredLocationsList_v2(string locationCode, string locationName, string parentCode, string parentId,
                                                       string childId, string searchText, string floorLocationOnly, string productCode,
                                                       string serialOrLot, string emptyStockOnly, string locationWithStock, string hideWarehouses, string rowCount)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Only the exact string "1" sets a flag, and null, "0", "true" and " 1" all leave
                // it false. For example, emptyStockOnly="1" with locationWithStock=null yields
                // true and false.
                bool boolEmptyStockOnly = false;
                if (emptyStockOnly != null && emptyStockOnly == "1")
                    boolEmptyStockOnly = true;

                bool boolLocationWithStock = false;
                if (locationWithStock != null && locationWithStock == "1")
                    boolLocationWithStock = true;

                bool boolhideWarehouses = false;
                if (hideWarehouses != null && hideWarehouses == "1")
                    boolhideWarehouses = true;
                
                // floorLocationOnly and rowCount stay raw strings here, unlike the three converted
                // flags. The callee therefore receives a mix of bools and strings in positional
                // order.
                return WarehouseLocationMethods.GetFilteredLocationsList_v2(locationCode,locationName, parentCode, parentId,
                                                                            childId, searchText, floorLocationOnly, productCode,
                                                                            serialOrLot, boolEmptyStockOnly, boolLocationWithStock, boolhideWarehouses, rowCount, header.connectionString);
            }
            catch (Exception ex)
            {
                try
                {
                    // Logged under the GetFilteredLocationsList label, the same one used by the
                    // first version, so failures of both variants share one name in the log.
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetFilteredLocationsList", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }

		// ADD, EDIT, IMPORT AND DELETE LOCATIONS

		public bool AddLocation(Location location)
		{
			// Creates a location through WarehouseLocationMethods.NewLocation, passing
			// header.user_id with it. The bool result is returned as is.
			try
			{
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

				return WarehouseLocationMethods.NewLocation(location, header.user_id, header.connectionString);
			}
			catch (Exception ex)
			{
				try
				{
					CommonFunctions.LogException(ex, "ManagerWarehouseApi->AddLocation", header, ShowAllMessages);
				}
				catch (Exception ex2)
				{
					throw ex2;
				}
				throw ex;
			}
		}

		/// <summary>
		/// Same shape as AddLocation but calls EditLocation. The location object is forwarded
		/// without any check here, so a null argument reaches the business layer.
		/// </summary>
		public bool EditLocation(Location location)
		{
			try
			{
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

				return WarehouseLocationMethods.EditLocation(location, header.user_id, header.connectionString);
			}
			catch (Exception ex)
			{
				try
				{
					CommonFunctions.LogException(ex, "ManagerWarehouseApi->EditLocation", header, ShowAllMessages);
				}
				catch (Exception ex2)
				{
					throw ex2;
				}
				throw ex;
			}
		}

		/// <summary>
		/// Imports a batch of location definitions in one call and returns the list of strings
		/// produced by ImportLocationRange. What each string holds is decided there.
		/// </summary>
		public List<string> ImportLocationRange(List<ImportLocation> locationList)
		{
			try
			{
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

				return WarehouseLocationMethods.ImportLocationRange(locationList, header.user_id, header.connectionString);
			}
			catch (Exception ex)
			{
				try
				{
					CommonFunctions.LogException(ex, "ManagerWarehouseApi->ImportLocationRange", header, ShowAllMessages);
				}
				catch (Exception ex2)
				{
					throw ex2;
				}
				throw ex;
			}
		}

        //UPDATE LOCATION

        public bool UpdateLocation(Location location)
        {
            //AuthHeader
            AuthHeader authHeader = new AuthHeader(header);
            // This method and GetLocationTypeList have no try/catch. An exception from AuthHeader
            // or the business call therefore propagates without passing through LogException. No
            // user id is sent here, unlike EditLocation.
            return WarehouseLocationMethods.UpdateLocation(location, header.connectionString);
        }

        public List<LocationType> GetLocationTypeList()
        {
            //AuthHeader
            AuthHeader authHeader = new AuthHeader(header);
            // Returns the location type list using only the connection string. As with
            // UpdateLocation, failures are not logged by this class.
            return WarehouseLocationMethods.GetLocationTypeList(header.connectionString);
        }


        // LOCATION GROUPS

        public ResponseLocationList GetFilteredLocationGroupsList(string locationGroupName)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Filters location groups by name only and returns the same ResponseLocationList
                // type as the plain location searches.
                return WarehouseLocationMethods.GetFilteredLocationGroupsList(locationGroupName, header.connectionString);
            }
            catch (Exception ex)
            {
                try
                {
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetFilteredLocationGroupsList", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }
        /// <summary>
        /// Lists the locations of one group. groupId stays a string and is passed through as given.
        /// </summary>
        public ResponseLocationList GetLocationsForGroup(string groupId)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);
                return WarehouseLocationMethods.GetLocationsForGroup(groupId, header.connectionString);
            }
            catch (Exception ex)
            {
                try
                {
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetLocationsForGroup", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }
        /// <summary>
        /// Group edits take a list of ResponseLocationGroup rows and, unlike the location edits,
        /// send no user id.
        /// </summary>
        public bool UpdateLocationGroup(List<ResponseLocationGroup> group)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                return WarehouseLocationMethods.UpdateLocationGroup(group, header.connectionString);
            }
            catch (Exception ex)
            {
                try
                {
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateLocationGroup", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }

        /// <summary>
        /// Adds locations to a group from the supplied rows. It shares the input type, log wrapper
        /// and lack of user id with the update and delete calls.
        /// </summary>
        public bool InsertNewLocationToGroup(List<ResponseLocationGroup> group)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                return WarehouseLocationMethods.InsertNewLocationToGroup(group, header.connectionString);
            }
            catch (Exception ex)
            {
                try
                {
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->InsertNewLocationToGroup", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }
        /// <summary>
        /// Deletes using the same row-list shape. The bool result comes straight from
        /// WarehouseLocationMethods.
        /// </summary>
        public bool DeleteLocationGroup(List<ResponseLocationGroup> group)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                return WarehouseLocationMethods.DeleteLocationGroup(group, header.connectionString);
            }
            catch (Exception ex)
            {
                try
                {
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->DeleteLocationGroup", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }

        //stock movement
        public List<ResponseStockProductLog> GetStockProductLogList(
            string productCode, string productName, string productSerial, string barcode,
            string sourceLocationCodeFrom, string sourceLocationCodeTo, string sourceLocationName,
            string destinationLocationCodeFrom, string destinationLocationCodeTo, string destinationLocationName,
            string sourceWarehouseCodeFrom, string sourceWarehouseCodeTo,  string sourceWarehouseName,
            string destinationWarehouseCodeFrom, string destinationWarehouseCodeTo, string destinationWarehouseName,
            string dateFrom, string dateTo, string moveType,
            string rowCount)
        {
            // Returns stock movement history filtered by product, by separate source and
            // destination location and warehouse ranges, and by dates, move type and row count,
            // all as strings.
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Twenty strings precede the connection string, grouped as in the signature: four
                // product fields, then source location, destination location, source warehouse and
                // destination warehouse in groups of three, then dates, move type and row count.
                return WarehouseStockMethods.GetStockProductLogList(productCode, productName, productSerial, barcode,
                    sourceLocationCodeFrom, sourceLocationCodeTo, sourceLocationName,
                    destinationLocationCodeFrom, destinationLocationCodeTo, destinationLocationName,
                    sourceWarehouseCodeFrom, sourceWarehouseCodeTo, sourceWarehouseName,
                    destinationWarehouseCodeFrom, destinationWarehouseCodeTo, destinationWarehouseName,
                    dateFrom, dateTo, moveType,
                    rowCount, header.connectionString);
            }
            catch (Exception ex)
            {
                try
                {
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetStockProductLogList", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }

        /// <summary>
        /// Calls WarehouseStockMethods.GetErpStock for one warehouse code and returns its bool
        /// result.
        /// </summary>
        public bool GetErpStock(string warehouseCode)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Here the connection string is the first argument and warehouseCode the second,
                // the reverse of the order used by the other calls in this class.
                return WarehouseStockMethods.GetErpStock(header.connectionString, warehouseCode);
            }
            catch (Exception ex)
            {
                try
                {
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetErpStock", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }

        public List<ResponseStockCompare> StockCompare(string productCode, string productName, string productSerial, string barcode,
                                                       string locationCodeFrom, string locationCodeTo, string locationName, 
                                                       string warehouseCode, string warehouseName,
                                                       string ignoreLocation, string ignoreProductSerials, string showBothZero, string showInactiveWarehouses, string showOnlyDifferences,
                                                       string rowCount)
        {
            // Compares stock using product, location and warehouse filters plus five option
            // strings. It refuses to run while transfer requests are pending.
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);
                
                // The pending-transfer count is read before the comparison, and this check must
                // stay ahead of the StockCompare call so that no comparison is produced while
                // those rows exist.
                int ct_pending_sync_rows = WarehouseStockMethods.TransferRequestCount(header.connectionString);
                if (ct_pending_sync_rows > 0)
                {
                    // Any positive count, for example 3 pending rows, throws
                    // BusinessLogicException with the synchronization-in-progress code. That
                    // exception passes through the catch below, so it is logged and rethrown like
                    // any other failure. A count of 0 proceeds to the comparison.
                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SYNCHRONIZATION_IN_PROGRESS, null);
                }

                return WarehouseStockMethods.StockCompare(productCode, productName, productSerial, barcode,
                                                          locationCodeFrom, locationCodeTo, locationName,
                                                          warehouseCode, warehouseName,
                                                          ignoreLocation, ignoreProductSerials, showBothZero, showInactiveWarehouses, showOnlyDifferences, 
                                                          rowCount, header.connectionString);
            }

            catch (Exception ex)
            {
                try
                {
                    CommonFunctions.LogException(ex, "ManagerWarehouseApi->StockCompare", header, ShowAllMessages);
                }
                catch (Exception ex2)
                {
                    throw ex2;
                }
                throw ex;
            }
        }

        //WAREHOUSE LIST

        public List<Location> GetWarehouseList(string searchText, string warehouseOnly, string floorLocationOnly,  string hideWarehouses, string productCode, string serialOrLot, string emptyStockOnly, string locationWithStock, string rowCount)
        {
            // Converts five "1"-style flags to bools, then runs AuthHeader and delegates.
            // searchText, productCode, serialOrLot and rowCount stay strings.
            try
            {
                // The flags are evaluated before AuthHeader is constructed. String comparison
                // against "1" cannot throw, so this order does not change which failures occur.
                bool boolWarehouseOnly = false;
                if (warehouseOnly != null && warehouseOnly == "1")
                    boolWarehouseOnly = true;
                bool boolFloorLocationOnly = false;
                if (floorLocationOnly != null && floorLocationOnly == "1")
                    boolFloorLocationOnly = true;
                bool boolHideWarehouses = false;
                if (hideWarehouses != null && hideWarehouses == "1")
                    boolHideWarehouses = true;
                bool boolEmptyStockOnly= false;
                if (emptyStockOnly != null && emptyStockOnly == "1")
                    boolEmptyStockOnly = true;
                bool boolLocationWithStock = false;
                if (locationWithStock != null && locationWithStock == "1")
                    boolLocationWithStock = true;

                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                return WarehouseLocationMethods.GetWarehouseList(searchText, boolWarehouseOnly, boolFloorLocationOnly, boolHideWarehouses, productCode, serialOrLot, boolEmptyStockOnly, boolLocationWithStock,  rowCount, header.connectionString);
            }
            catch (Exception ex)
            {
                // Single-level handler: if LogException itself throws, its exception leaves the
                // method and the original is not rethrown.
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetWarehouseList", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Lists WarehouseProductDefaultLocation entries for one product id, filtered by search
        /// text, lot/serial and two stock flags.
        /// </summary>
        public List<WarehouseProductDefaultLocation> GetWarehouseWithProductDefaulLocationList(string searchText, string productId, string serialOrLot, string emptyStockOnly, string locationWithStock, string rowCount)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);
                // Same "1"-only flag rule, written as single expressions: null or any other text
                // gives false.
                bool boolEmptyStockOnly = (emptyStockOnly != null && emptyStockOnly == "1");
                bool boolLocationWithStock = (locationWithStock != null && locationWithStock == "1");
                // productId and rowCount are converted here, unlike most methods. A null becomes
                // 0, while an empty string or "10a" throws FormatException into the catch.
                return WarehouseLocationMethods.GetWarehouseWithProductDefaulLocationList(searchText, Convert.ToInt32(productId), serialOrLot, boolEmptyStockOnly, boolLocationWithStock, Convert.ToInt32(rowCount), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetWarehouseWithProductDefaulLocationList", header, ShowAllMessages);
                throw ex;
            }
        }

        //Clone stock actions

        public bool CloneSourceWarehouseToTargetWarehouses(List<ResponseLocationGroup> group)
        {
            // Forwards the group rows and header.user_id to CloneSourceWarehouseToTargetWarehouses
            // and returns its bool result. The rows are not examined here.
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                return WarehouseLocationMethods.CloneSourceWarehouseToTargetWarehouses(group, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->CloneSourceWarehouseToTargetWarehouses", header, ShowAllMessages);
                throw ex;
            }
        }

        //Change Serial

        public bool UpdateProductSerialDueDate(string productSerialString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Newtonsoft deserializes the JSON only after AuthHeader has run. Malformed text
                // throws a JsonReaderException or JsonSerializationException that is logged and
                // rethrown, a null string throws ArgumentNullException, and the JSON literal null
                // yields a null object that is still forwarded.
                ProductSerial productSerial = JsonConvert.DeserializeObject<ProductSerial>(productSerialString);

                return WarehouseLocationMethods.UpdateProductSerialDueDate(productSerial, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateProductSerialDueDate", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateProductSerialNumber(string productSerialString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Serial-number changes use the ProductChangedSerial payload, a separate type from
                // the ProductSerial used for due-date changes.
                ProductChangedSerial productChangedSerial = JsonConvert.DeserializeObject<ProductChangedSerial>(productSerialString);

                return WarehouseLocationMethods.UpdateProductSerialNumber(productChangedSerial, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateProductSerialNumber", header, ShowAllMessages);
                throw ex;
            }
        }


        public bool UpdateWarehouseLocationType(string warehouseLocationString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // WarehouseChangedLocationType is the payload both here and in
                // UpdateWarehouseUsageType; only the business method called differs.
                WarehouseChangedLocationType warehouseChangedLocationType = JsonConvert.DeserializeObject<WarehouseChangedLocationType>(warehouseLocationString);

                return WarehouseLocationMethods.UpdateWarehouseLocationType(warehouseChangedLocationType, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateWarehouseLocationType", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateWarehouseUsageType(string warehouseLocationString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Reuses the location-type payload for the usage-type change, so one JSON shape
                // serves both calls.
                WarehouseChangedLocationType warehouseChangedLocationType = JsonConvert.DeserializeObject<WarehouseChangedLocationType>(warehouseLocationString);

                return WarehouseLocationMethods.UpdateWarehouseUsageType(warehouseChangedLocationType, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateWarehouseUsageType", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateLocationBlockade(string warehouseLocationString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Accepts a JSON array of ResponseLocation, so several locations change in one
                // call. The next two methods take the same array shape.
                List<ResponseLocation> warehouseLocations = JsonConvert.DeserializeObject<List<ResponseLocation>>(warehouseLocationString);

                return WarehouseLocationMethods.UpdateLocationBlockade(warehouseLocations, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateLocationBlockade", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateAllowUseOfDifferentLotsForEachProduct(string warehouseLocationString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Same array payload as the blockade update. Only the WarehouseLocationMethods
                // target differs.
                List<ResponseLocation> warehouseLocations = JsonConvert.DeserializeObject<List<ResponseLocation>>(warehouseLocationString);

                return WarehouseLocationMethods.UpdateAllowUseOfDifferentLotsForEachProduct(warehouseLocations, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                // The log label begins with a lower-case "update", so searches for the method name
                // must ignore case.
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->updateAllowUseOfDifferentLotsForEachProduct", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateBlockManualSelectionForLocation(string warehouseLocationString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Same array payload again, forwarded with header.user_id.
                List<ResponseLocation> warehouseLocations = JsonConvert.DeserializeObject<List<ResponseLocation>>(warehouseLocationString);

                return WarehouseLocationMethods.UpdateBlockManualSelectionForLocation(warehouseLocations, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->updateBlockManualSelectionForLocation", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateWarehouseLocationStatus(string warehouseLocationString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Status changes use the WarehouseChangedLocationStatus payload, distinct from the
                // location-type one.
                WarehouseChangedLocationStatus warehouseChangedLocationStatus = JsonConvert.DeserializeObject<WarehouseChangedLocationStatus>(warehouseLocationString);

                return WarehouseLocationMethods.UpdateWarehouseLocationStatus(warehouseChangedLocationStatus, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                // Failures here are logged under the UpdateWarehouseLocationType label, as are
                // failures of DeleteWarehouseLocation.
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateWarehouseLocationType", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteWarehouseLocation(string warehouseLocationString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Deletion takes a single ResponseLocation object rather than an array, so only
                // one location goes per call.
                ResponseLocation warehouseDeletedLocation = JsonConvert.DeserializeObject<ResponseLocation>(warehouseLocationString);

                return WarehouseLocationMethods.DeleteWarehouseLocation(warehouseDeletedLocation, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateWarehouseLocationType", header, ShowAllMessages);
                throw ex;
            }
        }

        //update outbound serial
        public bool UpdateDocumentPositionDetailSerialNumber(string documentPositionDetailSerialString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Changes a serial on a document position detail rather than on stock, using its
                // own payload type and header.user_id.
                DocumentPositionDetailChangedSerial documentPositionDetailChangedSerial = JsonConvert.DeserializeObject<DocumentPositionDetailChangedSerial>(documentPositionDetailSerialString);

                return WarehouseLocationMethods.UpdateDocumentPositionDetailSerialNumber(documentPositionDetailChangedSerial, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateDocumentPositionDetailSerialNumber", header, ShowAllMessages);
                throw ex;
            }
        }


        public bool SetDefaultLocationForProduct(string id_product, string id_location)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Both ids are converted inside the try and after AuthHeader. A non-numeric id is
                // logged and rethrown, and a null id becomes 0.
                return WarehouseLocationMethods.SetDefaultLocationForProduct(Convert.ToInt32(id_product), Convert.ToInt32(id_location), header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->SetDefaultLocationForProduct", header, ShowAllMessages);
                throw ex;
            }
        }

        //SET DEFAULT LOCATION ZONE FOR PRODUCT

        public bool SetDefaultLocationZoneForProduct(string id_product,  string id_location_root, string id_location_zone_1, string id_location_zone_2)
        {
            try
            {
                // All four ids are converted before AuthHeader is constructed, so a bad number
                // fails before the header is processed; the catch still logs it.
                int idProduct = Convert.ToInt32(id_product);
                int idLocationRoot = Convert.ToInt32(id_location_root);
                int idLocationZone1 = Convert.ToInt32(id_location_zone_1);
                int idLocationZone2 = Convert.ToInt32(id_location_zone_2);

                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Zone ids of 0 or below, including a null string converted to 0, become null. For
                // example, zone 1 "0" and zone 2 "12" pass null and 12. The root id is passed
                // unchanged, even when it is 0.
                return WarehouseLocationMethods.SetDefaultLocationZoneForProduct(idProduct, idLocationRoot, 
                    (idLocationZone1 <= 0 ? null : (int?)idLocationZone1), (idLocationZone2 <= 0 ? null : (int?)idLocationZone2),
                    header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->SetDefaultLocationZoneForProduct", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteDefaultLocationZoneForProduct(string id)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // The single id is converted with Convert.ToInt32, so a null becomes 0 and
                // non-numeric text throws into the catch.
                return WarehouseLocationMethods.DeleteDefaultLocationZoneForProduct(Convert.ToInt32(id), header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->DeleteDefaultLocationZoneForProduct", header, ShowAllMessages);
                throw ex;
            }
        }

        //WAREHOUSELAYOUT

        public byte[] GetWarehouseLayout(string layoutId)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Returns the layout as a raw byte array. layoutId is converted to int first, so a
                // null becomes 0.
                return WarehouseLocationMethods.GetWarehouseLayout(Convert.ToInt32(layoutId), header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetWarehouseLayout", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<WarehouseLayout> GetWarehouseLayouts()
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Lists all layouts. It takes no filter, only header.user_id and the connection
                // string.
                return WarehouseLocationMethods.GetWarehouseLayouts(header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetWarehouseLayouts", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<WarehouseLayoutStock> GetWarehouseLayoutStock(int warehouseId)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // warehouseId already arrives as an int, so no conversion step can fail here.
                return WarehouseLocationMethods.GetWarehouseLayoutStock(warehouseId, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetWarehouseLayoutStock", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<WarehouseLayoutStock> GetWarehouseLayoutGroupStock(int warehouseGroupId)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Same as GetWarehouseLayoutStock but keyed by a warehouse group id.
                return WarehouseLocationMethods.GetWarehouseLayoutGroupStock(warehouseGroupId, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetWarehouseLayoutGroupStock", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateWarehouseLayout(string warehouseLayout)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Update and create share the WarehouseLayout JSON shape. This call returns a bool
                // from the business layer.
                WarehouseLayout warehouseLayoutObject = JsonConvert.DeserializeObject<WarehouseLayout>(warehouseLayout);

                return WarehouseLocationMethods.UpdateWarehouseLayout(warehouseLayoutObject, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateWarehouseLayout", header, ShowAllMessages);
                throw ex;
            }
        }

        public int CreateWarehouseLayout(string warehouseLayout)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                WarehouseLayout warehouseLayoutObject = JsonConvert.DeserializeObject<WarehouseLayout>(warehouseLayout);

                // Create returns an int from WarehouseLocationMethods rather than a bool. What
                // that number identifies is decided there.
                return WarehouseLocationMethods.CreateWarehouseLayout(warehouseLayoutObject, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->CreateWarehouseLayout", header, ShowAllMessages);
                throw ex;
            }
        }

        //SSCC

        public List<ResponseSsccHistory> GetResponseViewSsccHistory(string ssccCode, string ssccId, string dateFrom, string dateTo, string numberOfRows, string includeTransferStockRowsString)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Boolean.Parse accepts only "true" or "false", ignoring case and surrounding
                // whitespace. "1" therefore throws FormatException and null throws
                // ArgumentNullException, unlike the "1"-style flags elsewhere in this class.
                bool includeTransferStockRows = Boolean.Parse(includeTransferStockRowsString);

                // numberOfRows, the dates and both SSCC keys are forwarded as strings; only the
                // transfer flag is converted.
                return WarehouseStockMethods.GetResponseViewSsccHistory(ssccCode, ssccId, dateFrom, dateTo, numberOfRows, includeTransferStockRows, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetResponseViewSsccHistory", header, ShowAllMessages);
                throw ex;
            }
        }

        //LOCATION import
        public List<ResponseLocation> GetLocationRegistry(string warehouseId, string locationCodeFrom, string locationCodeTo)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);
                // Returns ResponseLocation rows for one warehouse and code range, with all three
                // values passed through as strings.
                return WarehouseLocationMethods.GetLocationRegistry(warehouseId, locationCodeFrom, locationCodeTo, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetLocationRegistry", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateLocationRegistry(string locationJson)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Updates one location from a JSON ResponseLocation, the same object type returned
                // by GetLocationRegistry.
                ResponseLocation locationObject = JsonConvert.DeserializeObject<ResponseLocation>(locationJson);

                return WarehouseLocationMethods.UpdateLocationRegistry(locationObject, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateLocationRegistry", header, ShowAllMessages);
                throw ex;
            }
        }

        //LOCATION TRANSPORT POINT route editing

        public List<ResponseLocationTransportPoint> GetLocationTransportPointRegistry(string warehouseId)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);
                // Lists transport points for one warehouse; the id stays a string.
                return WarehouseLocationMethods.GetLocationTransportPointRegistry(warehouseId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetLocationTransportPointRegistry", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseLocationTransportPoint UpdateLocationTransportPointRegistry(string locationTransportPointJson)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                ResponseLocationTransportPoint locationTransportPointObject = JsonConvert.DeserializeObject<ResponseLocationTransportPoint>(locationTransportPointJson);

                // Returns the ResponseLocationTransportPoint produced by the business layer rather
                // than a bool, so callers receive the stored object back.
                return WarehouseLocationMethods.UpdateLocationTransportPointRegistry(locationTransportPointObject, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateLocationTransportPointRegistry", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteLocationTransportPointRegistry(string locationTransportPointJson)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                ResponseLocationTransportPoint locationTransportPointObject = JsonConvert.DeserializeObject<ResponseLocationTransportPoint>(locationTransportPointJson);

                // Deletion takes the same JSON object shape as the update, with header.user_id.
                return WarehouseLocationMethods.DeleteLocationTransportPointRegistry(locationTransportPointObject, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->DeleteLocationTransportPointRegistry", header, ShowAllMessages);
                throw ex;
            }
        }

        //LOCATION TRANSPORT CONNECTION route editing

        public List<ResponseLocationTransportConnection> GetLocationTransportConnectionRegistry(string warehouseId)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);
                // Lists transport connections for one warehouse, mirroring the transport point
                // registry.
                return WarehouseLocationMethods.GetLocationTransportConnectionRegistry(warehouseId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetLocationTransportConnectionRegistry", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateLocationTransportConnectionRegistry(string locationTransportConnectionJson)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                ResponseLocationTransportConnection locationTransportConnectionObject = JsonConvert.DeserializeObject<ResponseLocationTransportConnection>(locationTransportConnectionJson);

                // Connection updates return only a bool, unlike transport point updates, which
                // return the object.
                return WarehouseLocationMethods.UpdateLocationTransportConnectionRegistry(locationTransportConnectionObject, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateLocationTransportConnectionRegistry", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteLocationTransportConnectionRegistry(string locationTransportConnectionJson)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                ResponseLocationTransportConnection locationTransportConnectionObject = JsonConvert.DeserializeObject<ResponseLocationTransportConnection>(locationTransportConnectionJson);

                // Deletion uses the same connection JSON shape as the update.
                return WarehouseLocationMethods.DeleteLocationTransportConnectionRegistry(locationTransportConnectionObject, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->DeleteLocationTransportConnectionRegistry", header, ShowAllMessages);
                throw ex;
            }
        }

        // location stock

        public List<ResponseLocationStock> GetLocationStockRegistry(int warehouseId)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // warehouseId arrives as an int and is forwarded with header.user_id.
                return WarehouseLocationMethods.GetLocationStockRegistry(warehouseId, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetLocationStockRegistry", header, ShowAllMessages);
                throw ex;
            }
        }

        //LOCATION ZONE

        public List<ResponseLocationZone> GetLocationZoneList()
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                // Lists all location zones. It takes no filter, only header.user_id and the
                // connection string.
                return WarehouseLocationMethods.GetLocationZoneList(header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->GetLocationZoneList", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseLocationZone UpdateLocationZone(string locationZoneJson)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                ResponseLocationZone locationZoneObject = JsonConvert.DeserializeObject<ResponseLocationZone>(locationZoneJson);

                // Returns the ResponseLocationZone produced by the business layer after the
                // update.
                return WarehouseLocationMethods.UpdateLocationZone(locationZoneObject, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateLocationZone", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteLocationZone(string locationZoneJson)
        {
            try
            {
                //AuthHeader
                AuthHeader authHeader = new AuthHeader(header);

                ResponseLocationZone locationZoneObject = JsonConvert.DeserializeObject<ResponseLocationZone>(locationZoneJson);

                // Deletion takes the same zone JSON shape as the update.
                return WarehouseLocationMethods.DeleteLocationZone(locationZoneObject, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                // Failures here are logged under the UpdateLocationZone label, so deletion errors
                // share that name in the log.
                CommonFunctions.LogException(ex, "ManagerWarehouseApi->UpdateLocationZone", header, ShowAllMessages);
                throw ex;
            }
        }



    }
}
