/*
 * Reads and writes warehouse master data over a caller-supplied SqlCommand, and each method resets
 * the command's text and parameters before every query. The command is shared state, so the
 * methods run one after another on the same object, and each reader is disposed before the next
 * query starts. Location lookups by barcode or id first search active locations. When nothing is
 * found, they run a second query against inactive locations so that a deactivated location raises
 * a business error instead of looking like a plain miss. The other methods store and page scanned
 * picking-route weights, spread a product's default location across a location group, map a scale
 * weight to a product, test hierarchy ancestry, page product serials and resolve pack amounts for
 * barcodes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.WebService.SupportClasses;
//using WMS.WebService.System_admin.DatabaseClases;
using System.Linq;
using System.Text;
using WMS.Domain.Android.Request;
using Serilog;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class MasterData
    {
        /// <summary>
        /// Passes a null warehouse to getLocation, so the barcode is matched in every warehouse
        /// rather than in one location root.
        /// </summary>
        public static ResponseLocation CheckIfBarcodeIsLocation(SqlCommand command, String barcode)
        {
            return MasterData.getLocation(command, null, barcode);
        }

        /// <summary>
        /// Returns the active location whose barcode or alternate code equals the scanned value,
        /// optionally restricted to one root. It returns null for an empty barcode or when no
        /// location matches. It throws BusinessLogicException when the only match is inactive.
        /// </summary>
        public static ResponseLocation getLocation(SqlCommand command, int? warehouse_id, String barcode)
        {
            //JE PO BARKODI LOKACIJA                

            if (String.IsNullOrEmpty(barcode)) return null;

            // The same command object is reused across calls, so stale parameters are dropped
            // first. Adding @barcode a second time to the collection would make the next execution
            // fail.
            command.Parameters.Clear();
            command.CommandText = @"SELECT location.id, location.code, location.name, location.barcode, location.id_location_type, 
                                    location.weight, location_setting.sync_with_erp, location.blockade, location.id_location_root, loc2.blockade root_blockade,
                                    location.block_code, location.aisle, location.id_location_usage_type, location.block_manual_select,
                                    lz1.id id_location_zone_1, lz1.name location_zone_1_name, lz1.color_argb location_zone_1_color_argb,
                                    lz2.id id_location_zone_2, lz2.name location_zone_2_name, lz2.color_argb location_zone_2_color_argb
                                    FROM location WITH (NOLOCK)
                                    LEFT JOIN location_setting WITH (NOLOCK) ON id_location = location.id 
                                    LEFT JOIN location loc2 WITH (NOLOCK) ON location.id_location_root = loc2.id
                                    LEFT JOIN location_zone AS lz1 WITH (NOLOCK) ON lz1.id = location.id_location_zone_1
                                    LEFT JOIN location_zone AS lz2 WITH (NOLOCK) ON lz2.id = location.id_location_zone_2
                                    WHERE (location.barcode = @barcode OR location.alternate_code = @barcode) AND location.id_status = @id_status ";
            // One parameter serves both the barcode and the alternate_code comparison, so a scan
            // matches on either column.
            command.Parameters.AddWithValue("@barcode", barcode);
            command.Parameters.AddWithValue("@id_status", (int)enum_location_status.Active);

            // The root filter is appended to the text only when a warehouse is given. In that case
            // a location under another root is treated as not found and falls through to the
            // inactive check.
            if (warehouse_id != null)
            {
                command.CommandText += " AND location.id_location_root = @id_location_root ";
                command.Parameters.AddWithValue("@id_location_root", warehouse_id.Value);
            }

            // The reader must be disposed before the fallback query runs on the same command,
            // because a connection cannot open a second reader while one is still open.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Only the first row read is used. The self join loc2 supplies the root location's
                // blockade as root_blockade, and the zone joins leave the zone fields null when no
                // zone is assigned.
                if (reader.Read())
                {
                    var responseLocation = new ResponseLocation();
                    responseLocation.id = DbCommHelper.GetIntFromReader(reader, "id");
                    responseLocation.code = DbCommHelper.GetStringFromReader(reader, "code");
                    responseLocation.name = DbCommHelper.GetStringFromReader(reader, "name");
                    responseLocation.barcode = DbCommHelper.GetStringFromReader(reader, "barcode");
                    responseLocation.weight = DbCommHelper.GetIntNullableFromReader(reader, "weight");
                    responseLocation.id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type");
                    responseLocation.sync_with_erp = DbCommHelper.GetBooleanFromReader(reader, "sync_with_erp");
                    responseLocation.blockade = DbCommHelper.GetIntFromReader(reader, "blockade");
                    responseLocation.id_location_root = DbCommHelper.GetIntFromReader(reader, "id_location_root");
                    responseLocation.root_blockade = DbCommHelper.GetIntFromReader(reader, "root_blockade");
                    responseLocation.block_code = DbCommHelper.GetStringFromReader(reader, "block_code");
                    responseLocation.aisle = DbCommHelper.GetStringFromReader(reader, "aisle");
                    responseLocation.id_location_usage_type = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type");
                    responseLocation.block_manual_select = DbCommHelper.GetBooleanFromReader(reader, "block_manual_select");
                    responseLocation.id_location_zone_1 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_1");
                    responseLocation.location_zone_1_name = DbCommHelper.GetStringFromReader(reader, "location_zone_1_name");
                    responseLocation.location_zone_1_color = DbCommHelper.GetIntNullableFromReader(reader, "location_zone_1_color_argb");
                    responseLocation.id_location_zone_2 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_2");
                    responseLocation.location_zone_2_name = DbCommHelper.GetStringFromReader(reader, "location_zone_2_name");
                    responseLocation.location_zone_2_color = DbCommHelper.GetIntNullableFromReader(reader, "location_zone_2_color_argb");

                    return responseLocation;
                }   //if reader
            }

            //ali je lokacija neaktivna, da se poslje ustrezno sporocilo?
            command.Parameters.Clear();
            // This fallback runs only when no active row matched. It repeats the same barcode and
            // root filters with the inactive status, and it exists solely to decide whether an
            // error should be raised.
            command.CommandText = @"SELECT location.id, location.code, location.name, location.barcode, location.id_location_type, location_setting.sync_with_erp 
                                    FROM location WITH (NOLOCK)
                                    LEFT JOIN location_setting WITH (NOLOCK) ON id_location = location.id 
                                    WHERE (location.barcode = @barcode OR location.alternate_code = @barcode) AND location.id_status = @id_status ";
            command.Parameters.AddWithValue("@barcode", barcode);
            command.Parameters.AddWithValue("@id_status", (int)enum_location_status.Inactive);

            if (warehouse_id != null)
            {
                command.CommandText += " AND location.id_location_root = @id_location_root ";
                command.Parameters.AddWithValue("@id_location_root", warehouse_id.Value);
            }

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // A deactivated match is reported as an error rather than returned, so callers
                    // cannot treat an inactive location as usable.
                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_LOCATION_CODE_DEACTIVATED);
                }   //if reader
            }

            // Reached when the barcode matches neither an active nor an inactive location within
            // the given root.
            return null; //v kolikor ne najdemo se od tu naprej
        }

        /// <summary>
        /// Resolves the scanned barcode to a location id within the given root and then inserts one
        /// weight row for the picking route. This query matches only the barcode column and applies
        /// no status filter, unlike getLocation.
        /// </summary>
        internal static void storeLocationInventory(SqlCommand command, RequestLocationInventory location_inventory)
        {
            // Serves as the sentinel for location not resolved. It stays -1 when the select
            // returns no row, and the catch block uses it to choose the error code.
            int idLocation = -1;

            try
            {
                command.CommandText = @"SELECT loc.id id
                                        FROM location loc
                                        WHERE loc.barcode = @id_barcode AND loc.id_location_root = @id_location_root";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_barcode", location_inventory.Barcode);
                command.Parameters.AddWithValue("@id_location_root", location_inventory.IdLocationRoot);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        idLocation = DbCommHelper.GetIntFromReader(reader, "id");
                    }   //if reader
                }

                // The insert runs even when idLocation is still -1. Any resulting failure is then
                // reported by the catch block as a missing barcode.
                command.CommandText = @"INSERT INTO warehouse_picking_route_weight(id_warehouse_picking_route, id_location, weight) VALUES (@id_warehouse_picking_route, @id_location, @weight)";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_warehouse_picking_route", location_inventory.IdWarehousePickingRoute);
                command.Parameters.AddWithValue("@id_location", idLocation);
                command.Parameters.AddWithValue("@weight", location_inventory.Weight);

                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {

                // Any exception thrown while idLocation is still -1, including one from the select
                // itself, is reported as the barcode not existing in the warehouse, with the
                // barcode as the inner message. A failure after the location was resolved is
                // wrapped as an insert failure instead.
                if (idLocation == -1) 
                {
                    throw new BusinessLogicException(EnumErrorMsg.LOCATION_INVENTORY_BARCODE_MISSING_IN_WAREHOUSE, new Exception(location_inventory.Barcode));
                }
                throw new BusinessLogicException(EnumErrorMsg.LOCATION_INVENTORY_INSERT_FAILED, e);
            }
        }

        /// <summary>
        /// Returns one page of weight rows for a picking route, heaviest first. For example, offset
        /// 20 with limit 10 returns rows 21 to 30 of that ordering. SQL Server rejects a negative
        /// offset and a non-positive fetch count.
        /// </summary>
        internal static List<ResponseLastScannedLocation> getLocationInventory(int pickingRouteId, int offset, int limit, SqlCommand command)
        {
            var scannedLocations = new List<ResponseLastScannedLocation>();

            try
            {
                // The location join is a LEFT JOIN, so a weight row whose location no longer
                // exists still comes back, with a null barcode.
                command.CommandText = @"SELECT warehouse_picking_route_weight.id, barcode, warehouse_picking_route_weight.weight FROM warehouse_picking_route_weight
	                                        LEFT JOIN warehouse_picking_route ON warehouse_picking_route.id = warehouse_picking_route_weight.id_warehouse_picking_route
	                                        LEFT JOIN location ON location.id=warehouse_picking_route_weight.id_location
                                        WHERE warehouse_picking_route.id=@pickingRouteId
                                        ORDER BY warehouse_picking_route_weight.weight DESC OFFSET @offset ROWS FETCH NEXT @limit ROWS ONLY";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@offset", offset);
                command.Parameters.AddWithValue("@limit", limit);
                command.Parameters.AddWithValue("@pickingRouteId", pickingRouteId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // LocationId receives the id of the warehouse_picking_route_weight row,
                        // not the id of the location.
                        var weight = new ResponseLastScannedLocation
                        {
                            LocationId = DbCommHelper.GetIntFromReader(reader, "id"),
                            Barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                            Weight = DbCommHelper.GetIntFromReader(reader, "weight")
                        };

                        scannedLocations.Add(weight);
                    }
                }
                return scannedLocations;
            }
            catch (Exception e)
            {
                // Any database or mapping error is wrapped in a single business error code, and
                // the original exception is kept as the inner exception.
                throw new BusinessLogicException(EnumErrorMsg.LOCATION_INVENTORY_DATABASE_GET_ERROR, e);
            }
        }

        /// <summary>
        /// Writes the product's default location for every location in the group of id_location,
        /// using one row per product and warehouse root. It returns true when every write succeeds.
        /// Exceptions thrown by GetLocationsInGroup happen before the try block and propagate to
        /// the caller. Exceptions raised inside the loop are logged and turned into false, and this
        /// method does not undo rows already written by earlier iterations.
        /// </summary>
        internal static bool insertOrUpdateDefaultLocation(SqlCommand command, int id_product, int id_location, int id_inventory_head, long idt, int workerId)
        {
            /// poiščemo vse lokacije v skupini ///
            List<int> allLocationIdsInGroup = GetLocationsInGroup(command, id_location);

            try
            {
                CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)enum_InventoryHeadLog.DefaultLocation, workerId,
                      $"insertOrUpdateDefaultLocation -> User ID: {workerId}, začetek nastavljanja privzete lokacije");

                Log.Information($"insertOrUpdateDefaultLocation -> User ID: {workerId}, začetek nastavljanja privzete lokacije");

                // For a group such as code A-01 present in three grouped warehouses, the loop runs
                // three times. Each pass inserts or updates the default location for that
                // warehouse's own root.
                foreach (int locationId in allLocationIdsInGroup)
                {

                    /// poiščem nastavitev privzete lokacije za konkreten izdelek ///
                    command.CommandText = "SELECT dbo.quanevel_f_get_location_root(@id_location) as location_root";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_location", locationId);

                    
                    // The scalar function resolves the warehouse root of the current location.
                    // This root, together with the product, is the key used to find an existing
                    // default location row.
                    Int32 id_location_root = Convert.ToInt32(command.ExecuteScalar()); //konkretno skladišče od lokacije (v katerem se nahaja izbrana lokacija)


                    command.CommandText = @" SELECT id FROM product_default_location 
                                                                         WHERE id_location_root = @id_location_root 
                                                                         AND id_product = @id_product ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_location_root", id_location_root);
                    command.Parameters.AddWithValue("@id_product", id_product);

                    int id_product_default_location = -1;
                    bool newRecord = false;

                    //če je že vpisana privzeta lokacija, dobimo njen id
                    object rObj = command.ExecuteScalar();
                    // ExecuteScalar returns null when no row exists. A row found here means the
                    // product already has a default in this root and will be updated rather than
                    // duplicated.
                    if (rObj != null)
                    {
                        id_product_default_location = Convert.ToInt32(rObj);
                        newRecord = false;
                    }
                    else newRecord = true;

                    int affectedRows = -1;
                    // Both branches require exactly one affected row. Any other count is raised as
                    // an exception, which the catch block turns into a logged false result.
                    if (newRecord)
                    {
                        command.CommandText = @" INSERT INTO product_default_location
                                             (id_product, id_location, id_location_root, idt)
                                             VALUES (@id_product, @id_location, @id_location_root, @idt) ";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_product", id_product);
                        command.Parameters.AddWithValue("@id_location", locationId);
                        command.Parameters.AddWithValue("@id_location_root", id_location_root);
                        command.Parameters.AddWithValue("@idt", idt);

                        if ((affectedRows = command.ExecuteNonQuery()) != 1)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.PRODUCT_DEFAULT_LOCATION_INSERT_OR_UPDATE_FAILED, new Exception("Affected rows:" + affectedRows));
                        }

                        CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)enum_InventoryHeadLog.DefaultLocation, workerId,
                        $"insertOrUpdateDefaultLocation -> ID product: {id_product}, ID location: {id_location}, INSERT uspešen");

                        Log.Information($"insertOrUpdateDefaultLocation -> User ID: {workerId}, ID product: {id_product}, ID location: {id_location}, INSERT uspešen");

                    }
                    else
                    {
                        // The update moves the existing row to the current location and also
                        // rewrites its root and idt. The product is left unchanged.
                        command.CommandText = @"UPDATE product_default_location 
                                                        SET id_location = @id_location, 
                                                        id_location_root = @id_location_root, 
                                                        idt = @idt
                                                        where id = @id ";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_location", locationId);
                        command.Parameters.AddWithValue("@id_location_root", id_location_root);
                        command.Parameters.AddWithValue("@idt", idt);
                        command.Parameters.AddWithValue("@id", id_product_default_location);

                        if ((affectedRows = command.ExecuteNonQuery()) != 1)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.PRODUCT_DEFAULT_LOCATION_INSERT_OR_UPDATE_FAILED, new Exception("Affected rows:" + affectedRows));
                        }

                        CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)enum_InventoryHeadLog.DefaultLocation, workerId,
                        $"insertOrUpdateDefaultLocation -> ID product: {id_product}, ID location: {id_location}, UPDATE uspešen");

                        Log.Information($"insertOrUpdateDefaultLocation -> User ID: {workerId}, ID product: {id_product}, ID location: {id_location}, UPDATE uspešen");

                    }//check if default product location exists
                }
            }
            catch (Exception ex)
            {
                // The failure is recorded both in the inventory head log, marked with the ERROR
                // result type, and in Serilog before false is returned.
                CommonFunctions.InventoryHeadLog(null, command, id_inventory_head, (int)enum_InventoryHeadLog.DefaultLocation, workerId,
                      $"insertOrUpdateDefaultLocation -> ID product: {id_product}, ID location: {id_location}, napaka: {ex.Message}", (int)enum_InventoryHeadLogResultType.ERROR);

                Log.Error($"insertOrUpdateDefaultLocation -> User ID: {workerId}, ID product: {id_product}, ID location: {id_location}, napaka: {ex.Message}");
                return false;
            }
            return true;
            
        }


        /// <summary>
        /// če ima skladišče lokacije skupino, select vse id lokacij iz skladišč z istim id_location_group in z isto kodo lokacije
        /// če ne, vrnemo samo vhodno lokacijo
        /// </summary>
        internal static List<int> GetLocationsInGroup(System.Data.SqlClient.SqlCommand command, int id_location)
        {
            // Returns the ids of all locations that have the same code in every warehouse
            // belonging to the input location's root group. It falls back to a list holding only
            // the input id.
            List<int> idLocations = new List<int>();

            int id_location_group = -1;
            string location_code = "";

            // Reads the location's code together with the location group of its root in one row.
            // The LEFT JOIN keeps the row even when the root is missing.
            command.CommandText = @"SELECT loc.code, loc2.id_location_group
                                    FROM location loc
                                    LEFT JOIN location loc2 ON loc.id_location_root = loc2.id
                                    WHERE loc.id = @id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id_location);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    id_location_group = DbCommHelper.GetIntFromReader(reader, "id_location_group");
                    // A null code is normalised to an empty string so that the later Equals check
                    // cannot fail on null.
                    location_code = DbCommHelper.GetStringFromReader(reader, "code") != null ? DbCommHelper.GetStringFromReader(reader, "code") : "";
                }   //if reader
            }
            // Both a group and a non-empty code are needed. When the first query finds no row, the
            // values stay -1 and empty, and the input id alone is returned.
            if (id_location_group > -1 && !location_code.Equals(""))
            {
                // The result includes the input location itself, because its root belongs to the
                // same group and the code matches.
                command.CommandText = @"SELECT loc.id 
                                        FROM location loc
                                        LEFT JOIN location loc2 ON loc.id_location_root = loc2.id
                                        WHERE loc2.id_location_group = @id_location_group AND loc.code = @code";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_location_group", id_location_group);
                command.Parameters.AddWithValue("@code", location_code);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        idLocations.Add(DbCommHelper.GetIntFromReader(reader, "id"));
                    }
                }
            }
            // vrnemo samo prvotno vhodno lokacijo
            else idLocations.Add(id_location);

            return idLocations;
        }

        /// <summary>
        /// Maps a weight measured on a scale to the product and amount configured for the smallest
        /// weight band that still covers it. It then loads that product for the given warehouse.
        /// </summary>
        internal static ResponseConversionWeightToProduct getConversionProductForWeight(ResponseScaleWeight weight, int scaleId, int warehouse_id, SqlCommand command)
        {
            //dodemo do produkta
            var responseConversion = new ResponseConversionWeightToProduct();
            responseConversion.weight = weight;

            // The query picks the band with the lowest weight_to that is at least the weight. With
            // bands ending at 5, 10 and 20, a weight of 7 qualifies for 10 and 20, and the
            // ascending order selects 10. A null weight_to counts as 0, so such a band covers only
            // weights of 0 or less.
            command.CommandText = @"SELECT TOP 1 id_product, amount FROM conversion_weight_to_product 
                                    WHERE 
                                    id_scale = @scaleId AND
                                    @weight <= COALESCE(weight_to, 0)
                                    ORDER BY weight_to ASC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@scaleId", scaleId);
            command.Parameters.AddWithValue("@weight", weight.weight);

            // A productId of -1 means no band was read. Amount keeps its default of zero in that
            // case, but it is never used because the method throws.
            int productId = -1;
            decimal amount = default(decimal);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    productId = DbCommHelper.GetIntFromReader(reader, "id_product");
                    amount = DbCommHelper.GetDecimalFromReader(reader, "amount");
                }   //if reader
            }

            if (productId != -1)
            {
                responseConversion.product = getProductByProductId(command, productId, warehouse_id);
                responseConversion.amount = amount;
            }
            else
            {
                // A weight above every band's upper bound ends here. The error message carries the
                // weight and its unit.
                throw new BusinessLogicException(EnumErrorMsg.NO_WEIGHT_TO_PRODUCT_CONVERSION_AVAILABLE, new Exception(Convert.ToString(weight.weight) + " " + weight.unitOfWeight));
            }
            return responseConversion;
        }

        //funkcija, ki poišče lokacijo po njenem id-ju
        public static ResponseLocation getLocationById(SqlCommand command, int? location_id)
        {
            // A null id returns null without querying the database, whereas an id that matches
            // nothing runs both queries.
            if (!location_id.HasValue) return null;

            // This query takes the same columns as the barcode lookup except root_blockade, so
            // that field keeps its default on the returned object. It uses no NOLOCK hints.
            command.CommandText = @"SELECT location.id, location.code, location.name, location.barcode, location.id_location_type, 
                                    location.weight, location_setting.sync_with_erp, location.id_location_root, location.blockade, 
                                    location.block_code, location.aisle,   --Podatki za Jungheinrich kontroller
                                    location.id_location_usage_type, location.block_manual_select,
                                    lz1.id id_location_zone_1, lz1.name location_zone_1_name, lz1.color_argb location_zone_1_color_argb,
                                    lz2.id id_location_zone_2, lz2.name location_zone_2_name, lz2.color_argb location_zone_2_color_argb
                                    FROM location  
                                    LEFT JOIN location_setting ON id_location = location.id 
                                    LEFT JOIN location_zone AS lz1 ON lz1.id = location.id_location_zone_1
                                    LEFT JOIN location_zone AS lz2 ON lz2.id = location.id_location_zone_2
                                    WHERE location.id = @id_location AND location.id_status = @id_status; ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_location", location_id);
            command.Parameters.AddWithValue("@id_status", (int)enum_location_status.Active); //da je lokacija aktivna in na njo lahko naslavljamo reze

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    var responseLocation = new ResponseLocation();
                    responseLocation.id = DbCommHelper.GetIntFromReader(reader, "id");
                    responseLocation.code = DbCommHelper.GetStringFromReader(reader, "code");
                    responseLocation.name = DbCommHelper.GetStringFromReader(reader, "name");
                    responseLocation.barcode = DbCommHelper.GetStringFromReader(reader, "barcode");
                    responseLocation.weight = DbCommHelper.GetIntNullableFromReader(reader, "weight");
                    responseLocation.id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type");
                    responseLocation.sync_with_erp = DbCommHelper.GetBooleanFromReader(reader, "sync_with_erp");
                    responseLocation.id_location_root = DbCommHelper.GetIntFromReader(reader, "id_location_root");
                    responseLocation.blockade = DbCommHelper.GetIntFromReader(reader, "blockade");
                    responseLocation.block_code = DbCommHelper.GetStringFromReader(reader, "block_code");
                    responseLocation.aisle = DbCommHelper.GetStringFromReader(reader, "aisle");
                    responseLocation.id_location_usage_type = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type");
                    responseLocation.block_manual_select = DbCommHelper.GetBooleanFromReader(reader, "block_manual_select");
                    responseLocation.id_location_zone_1 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_1");
                    responseLocation.location_zone_1_name = DbCommHelper.GetStringFromReader(reader, "location_zone_1_name");
                    responseLocation.location_zone_1_color = DbCommHelper.GetIntNullableFromReader(reader, "location_zone_1_color_argb");
                    responseLocation.id_location_zone_2 = DbCommHelper.GetIntNullableFromReader(reader, "id_location_zone_2");
                    responseLocation.location_zone_2_name = DbCommHelper.GetStringFromReader(reader, "location_zone_2_name");
                    responseLocation.location_zone_2_color = DbCommHelper.GetIntNullableFromReader(reader, "location_zone_2_color_argb");

                    return responseLocation;

                }   //if reader
            }

            //ali je lokacija neaktivna, ker v kolikor je neaktivna mora vrniti sporocilo
            command.CommandText = @" SELECT id, code, name, barcode, id_location_type FROM location  WHERE (id = @id_location) AND id_status = @id_status; ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_location", location_id);
            command.Parameters.AddWithValue("@id_status", (int)enum_location_status.Inactive);

            // This runs only after the active lookup failed. An inactive location raises the
            // deactivated error, while a missing one falls through to null.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_LOCATION_CODE_DEACTIVATED);
                }   //if reader
            }
            return null; //v koliko ne najdemo se od tu naprej
        }

        //funkcija, ki vrne blokado lokacije po njenem id-ju
        public static int getLocationBlockadeById(SqlCommand command, int? location_id)
        {
            // Returns 0 both for a null id and, at the end of the method, for an id with no
            // location at all, so the caller cannot tell these cases apart from an unblocked
            // location.
            if (!location_id.HasValue) return 0;

            // The status filter means only an active location's blockade is returned. An inactive
            // location goes on to the check below, which throws.
            command.CommandText = @" SELECT blockade  FROM location   WHERE location.id = @id_location AND location.id_status = @id_status; ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_location", location_id);
            command.Parameters.AddWithValue("@id_status", (int)enum_location_status.Active); //da je lokacija aktivna in na njo lahko naslavljamo reze

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    return DbCommHelper.GetIntFromReader(reader, "blockade");
                }   //if reader
            }

            //ali je lokacija neaktivna, ker v kolikor je neaktivna mora vrniti sporocilo
            command.CommandText = @" SELECT id, code, name, barcode, id_location_type FROM location  WHERE (id = @id_location) AND id_status = @id_status; ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_location", location_id);
            command.Parameters.AddWithValue("@id_status", (int)enum_location_status.Inactive);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_LOCATION_CODE_DEACTIVATED);
                }   //if reader
            }
            return 0; //v koliko ne najdemo se od tu naprej
        }

        /// <summary>
        /// Returns the id of the top-level ancestor of the given location in the hierarchy tree, or
        /// null when no row matches. responseLocation must not be null, because its id is read
        /// directly.
        /// </summary>
        internal static ResponseInteger getParentWarehouse(SqlCommand command, ResponseLocation responseLocation)
        {
            // GetAncestor(GetLevel() - 1) climbs to the node one level below the tree root. For
            // example, /3/7/12/ is at level 3, and GetAncestor(2) gives /3/. A level-1 node is its
            // own result, because GetAncestor(0) returns the node itself.
            command.CommandText = @" SELECT id FROM location 
                                     WHERE[hierarchy] in (
                                        SELECT[hierarchy].GetAncestor([hierarchy].GetLevel() - 1).ToString()
                                        FROM location
                                        WHERE id = @id_location
                                    )";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_location", responseLocation.id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    var response = new ResponseInteger();
                    response.intVal = Convert.ToInt32(reader["id"]);
                    return response;
                }   //if reader
                // Also reached when the location id does not exist, because the inner select is
                // then empty.
                return null;
            }   //using
        }

        /// <summary>
        /// Tests whether childId lies under parentId in the location hierarchy tree. IsDescendantOf
        /// counts a node as its own descendant, so equal ids return true.
        /// </summary>
        public static bool isLocationDescendantOf(SqlCommand command, int childId, int parentId)
        {
            // When parentId does not exist, the inner select yields NULL. IsDescendantOf(NULL) is
            // not 1, so no ids qualify and the script selects 0.
            command.CommandText = @" IF (@childId IN (SELECT id FROM location WHERE hierarchy.IsDescendantOf((SELECT hierarchy FROM location WHERE id = @parentId)) = 1)) 
                                        SELECT 1 ELSE SELECT 0 ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@childId", childId);
            command.Parameters.AddWithValue("@parentId", parentId);

            // The IF/ELSE always selects exactly one value, so ExecuteScalar returns 0 or 1 here
            // and never null.
            return Convert.ToInt32(command.ExecuteScalar()) == 1;
        }

        /// <summary>
        /// Builds a paged search over the serials of active products, optionally filtered by serial
        /// text and product and limited to serials with positive stock. The SQL text is assembled
        /// piece by piece, and every parameter it names is added to the same command alongside it.
        /// </summary>
        internal static List<ResponseSerial> getSerialList(SqlCommand command, int? offset, int? limit, string content, int? product_id, bool sort_by_id_desc, bool only_in_stock)
        {
            var serialList = new List<ResponseSerial>();
            StringBuilder cmdSB = new StringBuilder();

            var filters = new List<string>(2);
            // With a search text, serials that start with it get TempOrder 1 and all other matches
            // get 3, so prefix matches sort first. TempOrder sits in the select list because SQL
            // Server requires ORDER BY items to appear there when SELECT DISTINCT is used.
            // DISTINCT also collapses the duplicates produced when one serial has several stock
            // rows.
            cmdSB.Append(@" SELECT DISTINCT product_serial.id, 
	product_serial.serial, 
	product_serial.serial_due_date, 
	product.id AS product_id, 
	product.code AS product_code, 
	product.name AS product_name, " +
                (!String.IsNullOrEmpty(content) ? " CASE WHEN product_serial.serial LIKE @startMatch THEN 1 WHEN product_serial.serial LIKE @startMatch THEN 2 ELSE 3 END AS TempOrder " : " 1 as TempOrder")
            + @" FROM product_serial 
JOIN product ON product_serial.id_product = product.id " + (only_in_stock ? " JOIN stock WITH (NOLOCK) ON stock.id_product_serial = product_serial.id AND stock.amount > 0" : "") +
@" WHERE product.id_status = @product_active_status ");

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@product_active_status", (int)enum_product_status.Active);

            //Dodatni filterji
            if (!String.IsNullOrEmpty(content))
            {
                filters.Add(" AND product_serial.serial LIKE @content ");
                // For content "AB", @startMatch becomes AB% for the prefix ranking, and @content
                // becomes %AB% so that matches anywhere in the serial are included.
                command.Parameters.AddWithValue("@startMatch", String.Format("{0}%", String.IsNullOrEmpty(content) ? "" : content));
                command.Parameters.AddWithValue("@content", String.Format("%{0}%", content));
            }
            if (product_id != null) //dodamo filter glede na id izdelka
            {
                filters.Add(" AND product.id = @id_product");
                command.Parameters.AddWithValue("@id_product", product_id);
            }
            if (filters.Count > 0)
            {
                cmdSB.Append(String.Join(" ", filters));
            }

            // Sort by start match, then optionally by id, then by serial
            cmdSB.Append(" ORDER BY TempOrder ASC, " + (sort_by_id_desc ? "product_serial.id DESC," : "") + " product_serial.serial ASC");

            //dodamo paging
            cmdSB.Append(" OFFSET @offset ROWS ");
            // SQL Server accepts OFFSET only after an ORDER BY, which is why paging is appended
            // after the sort. A null offset becomes 0.
            command.Parameters.AddWithValue("@offset", offset == null ? 0 : offset);

            // Without a limit, no FETCH clause is added, and every row after the offset is
            // returned.
            if (limit != null)
            {
                cmdSB.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }

            command.CommandText = cmdSB.ToString();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var product = new ResponseSerial();
                    product.id = DbCommHelper.GetIntFromReader(reader, "id");
                    product.serial = DbCommHelper.GetStringFromReader(reader, "serial");
                    product.product_code = DbCommHelper.GetStringFromReader(reader, "product_code");
                    product.product_name = DbCommHelper.GetStringFromReader(reader, "product_name");
                    product.product_id = DbCommHelper.GetIntFromReader(reader, "product_id");

                    serialList.Add(product);
                }
            }
            return serialList;
        }

        /// <summary>
        /// Returns the pack amount for a product barcode, or null when the barcode is null, unknown
        /// or has no amount at either level.
        /// </summary>
        internal static decimal? getAmountInPackForBarcode(SqlCommand command, string barcode)
        {
            if (barcode == null) return null;

            // COALESCE prefers the barcode's own amount and falls back to the product's. For
            // example, with a barcode amount of NULL and a product amount of 12, the result is 12.
            // When several rows match the barcode, ExecuteScalar uses the first.
            command.CommandText = @" SELECT COALESCE(pb.amount_in_pack, p.amount_in_pack) as amount_in_pack FROM product p 
                                     JOIN product_barcode pb on p.id = pb.id_product 
                                     WHERE pb.barcode = @barcode ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@barcode", barcode);

            var obj = command.ExecuteScalar();

            // ExecuteScalar returns null when no row matches and DBNull when both amounts are
            // null. The direct cast requires the column to come back as a decimal value.
            if (obj != null && !(obj == DBNull.Value)) return (decimal)obj;

            return null;
        }
    }
}
