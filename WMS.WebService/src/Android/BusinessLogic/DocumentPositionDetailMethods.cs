using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Android.Internal;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.External;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using Newtonsoft.Json;
using System.Globalization;
using Serilog;
using WMS.Domain;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Internal;
using System.Diagnostics;
using DocumentSetting = WMS.Domain.Manager.Internal.DocumentSetting;
using ResponseDocumentPositionDetail = WMS.Domain.Android.Response.ResponseDocumentPositionDetail;
using ResponseDocumentPositionDetailList = WMS.Domain.Android.Response.ResponseDocumentPositionDetailList;
using ResponseGeneralSettingHidden = WMS.Domain.Manager.Response.ResponseGeneralSettingHidden;
using ResponseLocation = WMS.Domain.Android.Response.ResponseLocation;
using ResponseLocationList = WMS.Domain.Android.Response.ResponseLocationList;
using ResponseProduct = WMS.Domain.Android.Response.ResponseProduct;
using ResponseProductList = WMS.Domain.Android.Response.ResponseProductList;
using ResponseSscc = WMS.Domain.Android.Response.ResponseSscc;

namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// Has no fields and only static members, so state moves between calls only through the
    /// database. Most members open and dispose their own connection, so no command is shared
    /// between separate calls.
    /// </summary>
    public class DocumentPositionDetailMethods
    {
        /// <summary>
        /// Turns a scan into a location. The barcode is looked up, scoped by the warehouse when one
        /// is given; without a barcode, the location is loaded by id. A signal-strength sample may
        /// be logged, and the result is then checked against the warehouse root. Throws
        /// BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_LOCATION when nothing was found and
        /// LOCATION_NOT_DESCENDANT_OF_WAREHOUSE when the location lies outside the warehouse.
        /// </summary>
        public static ResponseLocation GetLocation(string barcode, int? warehouse_id, int? location_id, string connectionString, int? rssiLevel = null, string deviceId = null)
        {
            ResponseLocation location = new ResponseLocation();
            // A single connection and a single command serve every statement in this method. Each
            // step replaces CommandText and clears the parameters before adding its own, so no
            // step may rely on what an earlier step left on the command.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                // warehouse_id arrives as any location and is replaced by its root, so the
                // descendant check below compares against the warehouse root.
                if (warehouse_id != null)
                {
                    command.CommandText = @"SELECT id_location_root FROM location
                                    WHERE id = @id_location";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_location", warehouse_id);
                    // ExecuteScalar returns null when no location row has this id, and
                    // Convert.ToInt32 turns null into 0. An unknown warehouse id therefore
                    // continues as 0 into both the barcode lookup and the descendant check.
                    warehouse_id = Convert.ToInt32(command.ExecuteScalar());
                }

                // The lookup by id is used only when no barcode was given. A barcode takes
                // precedence over location_id.
                if (string.IsNullOrEmpty(barcode) && location_id != null)
                {
                    // warehouse_id takes no part in the lookup by id. It only matters for the
                    // descendant check further down.
                    location = MasterData.getLocationById(command, location_id);
                }
                else
                {
                    // This branch also runs when both barcode and location_id are missing. The
                    // barcode lookup then receives a null or empty barcode together with the
                    // warehouse root.
                    location = MasterData.getLocation(command, warehouse_id, barcode);
                }

                // A signal-strength sample is stored for each successful lookup, together with the
                // device's licence row id when the device is known, and NULL otherwise.
                if (rssiLevel != null && location != null)
                {
                    int? deviceIdBd = null;
                    if (deviceId != null)
                    {
                        command.CommandText = @"SELECT id FROM device_licence WHERE device_id = @id_device_licence";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_device_licence", deviceId);
                        object idBd = command.ExecuteScalar();
                        // The null check keeps an unknown device from being stored as licence id
                        // 0, since Convert.ToInt32 would turn a null result into 0.
                        if (idBd != null) deviceIdBd = Convert.ToInt32(idBd);
                    }

                    // GETDATE() stamps the sample with the database server's local time. The
                    // insert reuses the same command, which is why the licence lookup's parameter
                    // is cleared first.
                    command.CommandText = @"INSERT INTO location_wifi_status (id_location, rssi, insert_dt, id_device_licence) VALUES(@id_location, @rssi, GETDATE(), @id_device_licence)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_location", location.id);
                    command.Parameters.AddWithValue("@rssi", rssiLevel);
                    // A missing licence id is sent as DBNull.Value because an ADO.NET parameter
                    // whose value is a plain null counts as not supplied, and the statement would
                    // fail.
                    if (deviceIdBd != null) command.Parameters.AddWithValue("@id_device_licence", (int)deviceIdBd); else command.Parameters.AddWithValue("@id_device_licence", DBNull.Value);

                    command.ExecuteNonQuery();
                }

                if (location != null)
                {
                    // The wifi sample is written before the warehouse check, so it is recorded
                    // even when the location is then rejected.
                    if (warehouse_id != null)
                    {
                        // The cast relies on the enclosing null check. The warehouse id here is
                        // already the root resolved at the start, so any location in the warehouse
                        // tree passes.
                        if (!MasterData.isLocationDescendantOf(command, location.id, (int)warehouse_id))
                        {
                            throw new BusinessLogicException(EnumErrorMsg.LOCATION_NOT_DESCENDANT_OF_WAREHOUSE, null);
                        }
                    }
                    return location;
                }
                else
                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_LOCATION);

            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Fires external device actions for a location. It resolves the location's root and
        /// decides whether the flash and search-tag values are handed to the handler. It then lets
        /// ExternalSystemsRequestsHandler.TriggerExternalActions run with the document setting, the
        /// root, the location, the product and the pick-to-light amount.
        /// </summary>
        public static bool TriggerExternalDevices(
            int locationId,
            string pricerSearchTag,
            bool? pricerFlashLed,
            int documentErpSettingId,
            int? productId,
            int? pickToLightAmount,
            string connectionString)
        {

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {

                conn.Open();
                command.CommandText = @"SELECT id_location_root FROM location
                                        WHERE id = @id_location";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_location", locationId);
                // As in GetLocation, an unknown location id yields null from ExecuteScalar and
                // becomes root 0 here.
                int id_location_root = Convert.ToInt32(command.ExecuteScalar());
                // A new handler is created per call. The optional setters below configure this
                // instance before TriggerExternalActions runs on it.
                ExternalSystemsRequestsHandler _externalSystemsRequestsHandler = new ExternalSystemsRequestsHandler();


                // Both settings are read on this method's open command before any device is
                // called, so the flash decision reflects the database state at this moment.
                ResponseDocumentSetting supportSetting = MenuMethods.getDocumentSpecificSetting(command, documentErpSettingId, (int)EnumSettingTypeTerminals.ParametersSetting);
                ResponseGeneralSettingHidden generalSettingHidden = CommonFunctions.GetGeneralSettingHiddenEntry(command, "PRICER_FLASH_LED");

                // The flash is enabled by either the document setting or the hidden general
                // setting.
                bool useFlash = (supportSetting?.intValue == 1 || generalSettingHidden.Int_value == 1);

                if (useFlash)
                {
                    // pricerFlashLed is forwarded as received, including null. When flash is off,
                    // neither the flash value nor the search tag is set on the handler.
                    _externalSystemsRequestsHandler.setPricerFlash(pricerFlashLed);
                    _externalSystemsRequestsHandler.setPricerSearchTag(pricerSearchTag);
                }

                // The connection string is passed on, not the open command or its connection.
                _externalSystemsRequestsHandler.TriggerExternalActions(
                    connectionString,
                    documentErpSettingId,
                    id_location_root,
                    locationId,
                    productId,
                    pickToLightAmount);

                // Returns true whenever TriggerExternalActions returns. Any failure arrives as an
                // exception instead of false.
                return true;
            }
        }

        /// <summary>
        /// Lists locations with paging and a text filter, choosing the MasterData overload by
        /// whether a warehouse is given.
        /// </summary>
        public static ResponseLocationList GetLocationList(int? offset, int? limit, int? warehouse_id, string content, bool showOnlyLeaves, bool showOnlyEmpty, bool ignore_blockade, int? documentHeadId, bool hideScanOnlyLocations, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                if (warehouse_id != null)
                {
                    return MasterData.getLocationList(command, (int)warehouse_id, content, offset, limit, showOnlyLeaves, showOnlyEmpty, ignore_blockade, documentHeadId, hideScanOnlyLocations);
                }
                else
                {
                    // Without a warehouse, showOnlyEmpty, ignore_blockade and documentHeadId are
                    // not passed on. Only content, paging, showOnlyLeaves and
                    // hideScanOnlyLocations reach this lookup.
                    return MasterData.getLocationList(command, content, offset, limit, showOnlyLeaves, hideScanOnlyLocations);
                }
            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Finds products by id or by barcode, optionally attaches the scans already made on a
        /// document, keeps active products only and fills in their alternate barcodes. An empty
        /// result ends either as a returned empty list or as one of three errors, depending on
        /// whether the code is a location, whether inactive matches existed and
        /// returnErrorIfNoProductFound. The quick-scan methods pass true for that flag, so for them
        /// an empty list never comes back.
        /// </summary>
        public static ResponseProductList GetProducts(int? productId, string barcode, int? warehouseId, bool returnErrorIfNoProductFound, int? idDocumentHead, string connectionString)
        {
            // At least one of productId and barcode is required. productId wins when both are
            // given.
            if (productId == null && barcode == null)
            {
                throw new ArgumentNullException("No payload");
            }
            ResponseProductList productResponse = new ResponseProductList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                if (productId != null)
                {
                    // An id that matches nothing leaves the list empty, which then falls through
                    // to the not-found handling below, just like an unknown barcode.
                    ResponseProduct product = MasterData.getProductByProductId(command, (int)productId, warehouseId);
                    if (product != null)
                    {
                        productResponse.productList.Add(product);
                    }
                }
                else
                {
                    // The list is replaced by the query result, so the empty instance created
                    // above is used only on the id path.
                    productResponse = MasterData.getProductsForQuery(command, barcode, warehouseId);
                }



                if (idDocumentHead != null)
                {
                    // Scans are read with the shared command, one query per product in the list,
                    // before any product is filtered out.
                    foreach (ResponseProduct product in productResponse.productList)
                    {
                        DbCommPosition dbCommPosition = new DbCommPosition();
                        product.scanList = dbCommPosition.getScansForProduct(product.id, (int)idDocumentHead, command);
                    }
                }

                var productsCount = productResponse.productList.Count;
                // Inactive products are dropped after the scans are attached. The count taken
                // before filtering distinguishes an inactive product from an unknown code.
                productResponse.productList = productResponse.productList.Where(element => element.id_status == (int)EnumDefaultDBValues.status_active).ToList();

                if (productResponse.productList.Count > 0)
                {
                    foreach (ResponseProduct item in productResponse.productList)
                    {
                        // A null list is replaced so that barcodes can be appended. A list the
                        // lookup already filled is kept, and the alternates are added after its
                        // entries.
                        if (item.alternateBarcodeList == null) item.alternateBarcodeList = new List<string>();
                        var dbCommProduct = new DbCommProduct();
                        // The product id is passed as a string. Each active product costs one more
                        // query on the same command.
                        var barcodesAlternative = dbCommProduct.GetAlternativeBarcodesList(item.id.ToString(), command);
                        foreach (var barcodeAlternative in barcodesAlternative)
                        {
                            item.alternateBarcodeList.Add(barcodeAlternative.Barcode);
                        }
                    }
                    return productResponse;
                }
                else
                {
                    // When nothing active is found and the code is a location, this error is
                    // raised even when returnErrorIfNoProductFound is false.
                    ResponseLocation location = MasterData.CheckIfBarcodeIsLocation(command, barcode);
                    if (location != null)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_PRODUCT_BUT_IT_IS_LOCATION);
                    }
                    if (returnErrorIfNoProductFound)
                    {
                        if (productsCount > 0)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.PRODUCT_INACTIVE);
                        }
                        // Reached when no product of any status matched and the code is not a
                        // location either.
                        throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_PRODUCT, new Exception());
                    }
                    else
                        return productResponse;
                }
            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Returns one SSCC, found by id or, when no id is given, by barcode. It throws
        /// NO_SSCC_FOUND rather than returning nothing.
        /// </summary>
        public static ResponseSscc GetSsccSearch(int? ssccId, string barcode, bool returnErrorIfNoProductFound, string connectionString)
        {
            if (ssccId == null && barcode == null)
            {
                throw new ArgumentNullException("No payload");
            }
            ResponseSscc ssccResponse = null;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                if (ssccId != null)
                {
                    ssccResponse = MasterData.getSsccBySsccId(command, (int)ssccId);
                }
                else
                {
                    ssccResponse = MasterData.getSscccByBarcode(command, barcode);
                }
                // An id of 0 is treated the same as not found.
                if (ssccResponse != null && ssccResponse.Id != 0)
                {
                    return ssccResponse;
                }
                else
                {
                    throw new BusinessLogicException(EnumErrorMsg.NO_SSCC_FOUND);
                }
            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Pages through SSCCs matching a barcode. Whatever list the lookup returns, an empty one
        /// included, goes back unchanged; unlike GetSsccSearch, there is no not-found error.
        /// </summary>
        public static List<ResponseSscc> GetSsccSearchList(int? offset, int? limit, string barcode, bool returnErrorIfNoProductFound, string connectionString)
        {
            if (barcode == null)
            {
                throw new ArgumentNullException("No payload");
            }
            List<ResponseSscc> ssccResponse = null;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                ssccResponse = MasterData.getSsccSearchList(command, offset, limit, barcode);
                return ssccResponse;
            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Asks DbCommPosition for the document positions that match an issue placeholder request,
        /// on a command with no transaction.
        /// </summary>
        internal static ResponseNavigationPositionDetailList GetPlaceholderDocumentPositionIdIssue(RequestPickingPositionPlaceholder placeholderInfo, string connectionString)
        {
            ResponseNavigationPositionDetailList responseNavigationPositionDetails;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    long transactionId = CommonFunctions.GetTransactionId(placeholderInfo.id_worker, command);
                    DbCommPosition dbCommPosition = new DbCommPosition();
                    responseNavigationPositionDetails = dbCommPosition.getPlaceholderDocumentPositionIdIssue(command,placeholderInfo);
                    return responseNavigationPositionDetails;
                }
            }
        }

        /// <summary>
        /// Same steps as GetPlaceholderDocumentPositionIdIssue, but the data call returns a single
        /// DocumentPositionViewLine instead of a list.
        /// </summary>
        internal static DocumentPositionViewLine GetPlaceholderDocumentPositionIdIssueRefactored(RequestPickingPositionPlaceholder placeholderInfo, string connectionString)
        {
            DocumentPositionViewLine responseNavigationPositionDetails;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    long transactionId = CommonFunctions.GetTransactionId(placeholderInfo.id_worker, command);
                    DbCommPosition dbCommPosition = new DbCommPosition();
                    responseNavigationPositionDetails = dbCommPosition.getPlaceholderDocumentPositionIdIssueRefactored(command, placeholderInfo);
                    return responseNavigationPositionDetails;
                }
            }
        }

        /// <summary>
        /// Reads the receive allocations linked to one picking position. The command is bound to
        /// the transaction opened here.
        /// </summary>
        internal static List<ResponseProductReceiveAllocation> GetAllocatedPickingReceiveDetails(int picking_position_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // The transaction is never committed, so it is rolled back on dispose. These calls
                // only read.
                using (SqlTransaction transaction = conn.BeginTransaction())
                { 
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        DbCommPosition dbCommPosition = new DbCommPosition();
                        return dbCommPosition.getAllocatedPickingReceiveDetails(command, picking_position_id);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the picking variant's transaction pattern, keyed by a document position id
        /// instead of a picking position id.
        /// </summary>
        internal static List<ResponseProductReceiveAllocation> GetAllocatedReceiveDetailsWithoutOrder(int position_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        DbCommPosition dbCommPosition = new DbCommPosition();
                        return dbCommPosition.GetAllocatedReceiveDetailsWithoutOrder(command, position_id);
                    }
                }
            }
        }

        /// <summary>
        /// Identical to GetAllocatedReceiveDetailsWithoutOrder, except that it calls the data
        /// layer's ForSscc variant for the same position id.
        /// </summary>
        internal static List<ResponseProductReceiveAllocation> GetAllocatedReceiveDetailsWithoutOrderForSscc(int position_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        DbCommPosition dbCommPosition = new DbCommPosition();
                        return dbCommPosition.GetAllocatedReceiveDetailsWithoutOrderForSscc(command, position_id);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the placeholder document position for a picking position. The product is read
        /// from the picking position, and the head, product and picking position go to
        /// getPlaceholderDocumentPositionId together with the worker id.
        /// </summary>
        internal static ResponseInteger GetPlaceholderDocumentPositionId(int head_document_id, int picking_position_id, bool virtual_picking_position, int worker_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                // The transaction id is requested before the lookup, even though it is not used
                // afterwards.
                long transactionId = CommonFunctions.GetTransactionId(worker_id, command);
                DbCommPosition dbCommPosition = new DbCommPosition();
                RequestDocumentPosition placeholderInfo = new RequestDocumentPosition();
                placeholderInfo.id_document_head = head_document_id;
                placeholderInfo.id_product = dbCommPosition.getProductIdForPickingPosition(command, picking_position_id);
                placeholderInfo.id_picking_position = picking_position_id;
                return dbCommPosition.getPlaceholderDocumentPositionId(command, placeholderInfo, worker_id);
            }
        }

        /// <summary>
        /// Passes paging, text filter, location barcode, warehouse and the services-only switch
        /// straight to MasterData.getProductList on a connection opened for this call.
        /// </summary>
        public static ResponseProductList GetProductList(int? offset, int? limit, string content, string location_barcode, int? warehouse_id, bool servicesOnly, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getProductList(command, offset, limit, content, location_barcode, warehouse_id, servicesOnly);
            }
        }

        /// <summary>
        /// Returns whatever MasterData loads as barcodes for the product id, on a connection opened
        /// for this call.
        /// </summary>
        public static List<ResponseProductAlternativeBarcode> GetBarcodesForProduct(int productId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getBarcodesForProduct(command, productId);
            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Updates the pack quantity of one barcode row. Unlike ProductAddBarcode, no worker and no
        /// transaction id are passed to the data layer.
        /// </summary>
        public static ResponseBoolean ProductBarcodeSetAmountInPack(int productBarcodeId, decimal amountInPack, string connectionString)
        {

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.productBarcodeSetAmountInPack(command, productBarcodeId, amountInPack);
            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Adds a barcode to a product. A transaction id is taken for the worker first, then passed
        /// with the worker and three fixed true arguments to MasterData.productAddBarcode.
        /// </summary>
        public static ResponseBoolean ProductAddBarcode(int productId, string barcode, string code, int workerId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                long transactionId = CommonFunctions.GetTransactionId(workerId, command);
                return MasterData.productAddBarcode(command, productId, barcode, code, workerId, true, true, true, transactionId);

            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Forwards paging, text filter, product, sort flag and stock flag unchanged to
        /// MasterData.getSerialList.
        /// </summary>
        public static List<ResponseSerial> GetSerialList(int? offset, int? limit, string content, int? product_id, bool sort_by_id_desc, bool only_in_stock, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getSerialList(command, offset, limit, content, product_id, sort_by_id_desc, only_in_stock);
            }
        }

        /// <summary>
        /// Loads the product information for one id on a connection opened for this call.
        /// </summary>
        public static ResponseProductInfo GetProductInfo(int product_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getProductInfo(command, product_id);
            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Returns the product's barcode rows from MasterData.getProductBarcodeList.
        /// </summary>
        public static List<ResponseProductBarcode> GetProductBarcodeList(int product_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getProductBarcodeList(command, product_id);
            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Runs the same product query that GetProducts uses for barcodes, but without its active
        /// filter, scan attachment, alternate barcodes or not-found errors.
        /// </summary>
        internal static ResponseProductList GetProductForQuery(string query, int? warehouse_id, string connectionString)
        {
            // An empty or null query returns an empty list without opening a connection.
            if (query == null || query.Length == 0)
                return new ResponseProductList();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getProductsForQuery(command, query, warehouse_id);
            }// using (SqlConnection conn = new SqlConnection(connectionString))
        }

        /// <summary>
        /// Returns the stored due-date data for one product and serial. The quick-scan methods read
        /// the same data to fill a missing due date.
        /// </summary>
        public static ResponseProductSerial GetProductSerialDueDate(int product_id, string serial, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getProductSerialDueDate(command, product_id, serial);
            }
        }

        /// <summary>
        /// Deletes the requested position details and, for deletes tied to a head, writes a log
        /// entry. Everything runs on one transaction that is committed at the end.
        /// </summary>
        internal static ResponseDocumentPositionDetail DeleteDetails(RequestDocumentPositionDetailIds requestPositionDetails, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        // GetTransactionId runs on the command bound to the transaction, so its
                        // database work belongs to the same transaction as the delete.
                        long transactionId = CommonFunctions.GetTransactionId(requestPositionDetails.id_worker, command);

                        DbCommPosition dbCommPosition = new DbCommPosition();
                        // .Result blocks on the asynchronous delete inside the open transaction.
                        // Nothing is committed if it throws.
                        ResponseDocumentPositionDetail responsePositionDetail = dbCommPosition.deletePositionDetails(command, requestPositionDetails, transactionId).Result;

                        // Only deletes tied to a document head are logged, together with the
                        // detail ids.
                        if (requestPositionDetails.id_document_head != null && (int)requestPositionDetails.id_document_head > 0)
                        {
                            // The entry is written before Commit, with the ids joined by commas
                            // into one message.
                            Serilog.Log.Information($@"DeleteDetails - id_document_head: {requestPositionDetails.id_document_head}, 
                                        id_worker: {requestPositionDetails.id_worker}, document_position_detail_ids: {string.Join(", ", requestPositionDetails.documentPositionDetailIds)}");
                        }

                        // Commit is reached only after the delete task finished and the log call
                        // returned. An exception before this point leaves the transaction
                        // uncommitted, and disposing it rolls the transaction back.
                        transaction.Commit();

                        return responsePositionDetail;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same transaction, transaction id and delete call as DeleteDetails, but writes
        /// no log entry.
        /// </summary>
        internal static ResponseDocumentPositionDetail DeletePickingDetails(RequestDocumentPositionDetailIds requestPositionDetails, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {                
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    using (SqlCommand command = new SqlCommand("", conn, transaction))
                    {
                        long transactionId = CommonFunctions.GetTransactionId(requestPositionDetails.id_worker, command);

                        DbCommPosition dbCommPosition = new DbCommPosition();
                        // .Result waits for the delete task. If the task faults, the error
                        // surfaces wrapped in an AggregateException and Commit is skipped.
                        ResponseDocumentPositionDetail responsePositionDetail = dbCommPosition.deletePositionDetails(command, requestPositionDetails, transactionId).Result;

                        transaction.Commit();

                        return responsePositionDetail;
                    }
                }
            }
        }

        /// <summary>
        /// Books one document position detail. It rejects location barcodes, takes a transaction
        /// id, calls DbCommPosition.insertOrUpdatePosition and maps its sentinel ids into flags. It
        /// runs on its own connection with a command that has no explicit transaction, and
        /// ProcessQuickScan calls it once for each position it books.
        /// </summary>
        public static ResponseDocumentPositionDetail InsertOrUpdatePosition(RequestDocumentPosition requestPosition, string connectionString)
        {
            // Overwritten by the data call's result below, so it is never returned as created.
            ResponseDocumentPositionDetail responsePositionDetail = new ResponseDocumentPositionDetail();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    // A location barcode is never booked as a product.
                    ResponseLocation location = MasterData.CheckIfBarcodeIsLocation(command, requestPosition.barcode);
                    if (location != null)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.BARCODE_IS_LOCATION);
                    }

                    // The transaction id is requested only once the barcode is known not to be a
                    // location.
                    long transactionId = CommonFunctions.GetTransactionId(requestPosition.id_worker, command);
                    
                    DbCommPosition dbCommPosition = new DbCommPosition();
                    responsePositionDetail = dbCommPosition.insertOrUpdatePosition(command, transactionId, requestPosition);
                    if (responsePositionDetail != null)
                    {
                        // The data layer reports outcomes through sentinel ids. They are turned
                        // into flags, and id is reset to null so the sentinel never reaches the
                        // client.
                        if (responsePositionDetail.id == (int)EnumResponsePositionDetail.position_detail_already_used_in_other_order)
                        {
                            // This sentinel is checked first and always throws, so it never
                            // reaches the flag mapping below.
                            throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                        }
                        if (responsePositionDetail.id == (int)EnumResponsePositionDetail.parent_position_has_been_deleted_out_of_lot_amount) // parent document position has been deleted
                        {
                            responsePositionDetail.id = null;
                            responsePositionDetail.parentPositionDeleted = true;
                            responsePositionDetail.positionSumAmount = 0;
                            // affectedRows is set to 1 whatever the data call reported.
                            responsePositionDetail.affectedRows = 1;
                        }
                        else if (responsePositionDetail.id == (int)EnumResponsePositionDetail.position_has_been_updated_out_of_lot_amount) // document position has been updated(from placeholder position)
                        {
                            responsePositionDetail.id = null;
                            responsePositionDetail.parentPositionDeleted = false;
                            // After a placeholder position is converted, the client receives the
                            // new position total.
                            responsePositionDetail.positionSumAmount = dbCommPosition.getPositionSumAmount(command, (int)requestPosition.id);
                            responsePositionDetail.affectedRows = 1;
                        }
                    }
                    else
                    {
                        // A null result is reported as a duplicate serial.
                        throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                    }
                }
            }
            // Any other id, such as a real detail id, comes back unchanged together with the rest
            // of the data call's result.
            return responsePositionDetail;
        }// public static ResponseDocumentPositionDetail InsertOrUpdatePosition(RequestDocumentPosition requestPosition, string connectionString)

        /// <summary>
        /// Same steps as the connection-string overload, but on a command the caller supplies. The
        /// location check, transaction id and write therefore run on the caller's connection, and
        /// on its transaction if the command has one. The method contains no await, so all work
        /// runs before the returned task completes, and exceptions are delivered through the task.
        /// </summary>
        public static async Task<ResponseDocumentPositionDetail> InsertOrUpdatePosition(RequestDocumentPosition requestPosition, SqlCommand command)
        {
            ResponseDocumentPositionDetail responsePositionDetail = new ResponseDocumentPositionDetail();
          
            
            ResponseLocation location = MasterData.CheckIfBarcodeIsLocation(command, requestPosition.barcode);
            if (location != null)
            {
                throw new BusinessLogicException(EnumErrorMsg.BARCODE_IS_LOCATION);
            }

            long transactionId = CommonFunctions.GetTransactionId(requestPosition.id_worker, command);

            DbCommPosition dbCommPosition = new DbCommPosition();
            responsePositionDetail = dbCommPosition.insertOrUpdatePosition(command, transactionId, requestPosition);
            if (responsePositionDetail != null)
            {
                if (responsePositionDetail.id == (int)EnumResponsePositionDetail.position_detail_already_used_in_other_order)
                {
                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                }
                if (responsePositionDetail.id == (int)EnumResponsePositionDetail.parent_position_has_been_deleted_out_of_lot_amount) // parent document position has been deleted
                {
                    responsePositionDetail.id = null;
                    responsePositionDetail.parentPositionDeleted = true;
                    responsePositionDetail.positionSumAmount = 0;
                    responsePositionDetail.affectedRows = 1;
                }
                else if (responsePositionDetail.id == (int)EnumResponsePositionDetail.position_has_been_updated_out_of_lot_amount) // document position has been updated(from placeholder position)
                {
                    responsePositionDetail.id = null;
                    responsePositionDetail.parentPositionDeleted = false;
                    responsePositionDetail.positionSumAmount = dbCommPosition.getPositionSumAmount(command, (int)requestPosition.id);
                    responsePositionDetail.affectedRows = 1;
                }
            }
            else
            {
                throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
            }
            return responsePositionDetail;
        }// public static ResponseDocumentPositionDetail InsertOrUpdatePosition(RequestDocumentPosition requestPosition, SqlCommand command)

        /// <summary>
        /// Reads the details of one document position, optionally filtered by location.
        /// </summary>
        public static ResponseDocumentPositionDetailList GetDocumentPositionDetailList(int document_position_id, int? location_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommPosition dbCommPosition = new DbCommPosition();
                return dbCommPosition.getDocumentPositionDetails(command, document_position_id, location_id);
            }
        }

        /// <summary>
        /// Reads the details of one picking position, optionally filtered by location.
        /// ProcessOrderQuickScan uses the same data call to find the detail it adds to.
        /// </summary>
        public static ResponsePickingPositionDetailList GetPickingPositionDetailList(int pickingPositionId, int? locationId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommPosition dbCommPosition = new DbCommPosition();
                return dbCommPosition.getPickingPositionDetails(command, pickingPositionId, locationId);
            }
        }

        /// <summary>
        /// Books a picking position detail. It rejects location barcodes, fills in a missing
        /// position id, optionally turns the requested amount into a running total, writes through
        /// insertOrUpdateOrderPosition and maps the sentinel ids. The flag tells whether new_amount
        /// already is the total.
        /// </summary>
        public static ResponsePickingPositionDetail InsertOrUpdateOrderPosition(RequestDocumentPosition requestPosition, bool currentPositionAmountIsAlreadyUpdated, string connectionString)
        {
            ResponsePickingPositionDetail responsePositionDetail = new ResponsePickingPositionDetail();
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    ResponseLocation location = MasterData.CheckIfBarcodeIsLocation(command, requestPosition.barcode);
                    if (location != null)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.BARCODE_IS_LOCATION);
                    }

                    // The tuple assignment below overwrites both ids at once, so a detail id sent
                    // without a position id is replaced by the looked-up one.
                    DbCommPosition dbCommPosition = new DbCommPosition();
                    // When no position id is supplied, the position and detail are resolved from
                    // head, product and locations.
                    if (requestPosition.id == null)
                    {
                        (requestPosition.id, requestPosition.document_position_detail_id) = dbCommPosition.getPickingPositionId(requestPosition.id_document_head, requestPosition.id_product, requestPosition.id_location_from, requestPosition.id_location_to, command);
                    }

                    // The transaction id is requested after any missing ids are resolved and
                    // before the stored amount is read.
                    long transactionId = CommonFunctions.GetTransactionId(requestPosition.id_worker, command);

                    decimal oldPickingPositionDetailAmount = 0;
                    // With no detail id there is nothing to read, so the 0 default is added and
                    // new_amount is written as sent, even when the flag is false.
                    if (!currentPositionAmountIsAlreadyUpdated && requestPosition.document_position_detail_id != null)
                        oldPickingPositionDetailAmount = getOrderPositionDetailAmount(command, requestPosition.document_position_detail_id);

                    // Without the flag, the stored detail amount is added to the requested one, so
                    // new_amount becomes the running total. For example, 3 stored plus 2 requested
                    // gives 5.
                    requestPosition.new_amount += oldPickingPositionDetailAmount;
                    
                    responsePositionDetail = dbCommPosition.insertOrUpdateOrderPosition(command, transactionId, requestPosition);
                    if (responsePositionDetail != null)
                    {
                        if (responsePositionDetail.id == (int)EnumResponsePositionDetail.position_detail_already_used_in_other_order)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                        }
                        if (responsePositionDetail.id == (int)EnumResponsePositionDetail.parent_position_has_been_deleted_out_of_lot_amount) // parent document position has been deleted
                        {
                            responsePositionDetail.id = null;
                            responsePositionDetail.parentPositionDeleted = true;
                            responsePositionDetail.positionSumAmount = 0;
                            responsePositionDetail.affectedRows = 1;
                        }
                        else if (responsePositionDetail.id == (int)EnumResponsePositionDetail.position_has_been_updated_out_of_lot_amount) // document position has been updated(from placeholder position)
                        {
                            responsePositionDetail.id = null;
                            responsePositionDetail.parentPositionDeleted = false;
                            // Unlike the document variant, the order variant reports 0 as the
                            // total after a placeholder update.
                            responsePositionDetail.positionSumAmount = 0;
                            responsePositionDetail.affectedRows = 1;
                        }
                    }
                    else
                    {
                        throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                    }
                }
            }
            return responsePositionDetail;
        }// public static ResponsePickingPositionDetail InsertOrUpdateOrderPosition(RequestDocumentPosition requestPosition, bool currentPositionAmountIsAlreadyUpdated, string connectionString)

        /// <summary>
        /// Returns expected_amount of one picking position detail, with NULL read as 0, on the
        /// caller's command.
        /// </summary>
        private static decimal getOrderPositionDetailAmount(SqlCommand command, int? id)
        {
            try
            {
                // UPDLOCK is requested on the detail row, but this command has no explicit
                // transaction here, so the lock lasts only for the statement.
                command.CommandText = @"SELECT COALESCE(expected_amount, 0) FROM picking_position_detail WITH(UPDLOCK) WHERE id = @id ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", id);
                object amount = command.ExecuteScalar();
                // Errors are logged and rethrown. A missing row counts as 0, which makes the
                // write set the amount instead of adding to it.
                if (amount != null) return Convert.ToDecimal(amount);
            }
            catch (Exception ex)
            {
                // Only the message is logged, at Fatal level. The bare throw rethrows with the
                // original stack trace.
                Log.Fatal($"getOrderPositionDetailAmount -> error: {ex.Message}");
                throw;
            }
            return 0;
        }

        /// <summary>
        /// Reads the picking-side details of a document position, filtered by optional source and
        /// target locations.
        /// </summary>
        public static ResponseDocumentPositionDetailList GetPickingDocumentPositionDetailList(int document_position_id, int? location_from_id, int? location_to_id, string connectionString)
        {
            List<ResponseDocumentPositionDetail> pickings = new List<ResponseDocumentPositionDetail>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommPosition dbCommPosition = new DbCommPosition();
                return dbCommPosition.getPickingDocumentPositionDetails(command, document_position_id, location_from_id, location_to_id);
            }
        }

        /// <summary>
        /// Classifies free text as product or location through MasterData's instance method
        /// CheckIfProductOrLocation_v2.
        /// </summary>
        public static ResponseProductOrLocation CheckIfProductOrLocation(string content, string connectionString)
        {
            ResponseProductOrLocation response = new ResponseProductOrLocation();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                MasterData masterData = new MasterData();
                return masterData.CheckIfProductOrLocation_v2(command, content);
            }
        }

        /// <summary>
        /// Lists picking documents for a head and ERP setting, with paging, text and location
        /// filters and the two search switches.
        /// </summary>
        public static ResponsePickingDocumentList GetPickingDocumentList(int id_document_head, int id_document_erp_setting, string content, int? offset, int? limit, int? id_location_from, int? id_location_to, int id_user, bool searchAlsoByItem, bool nextOrderButtonPressed, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                // The two arguments after the location ids are fixed to null and false for every
                // call from here.
                return MasterData.getPickingDocumentList(command, id_document_head, id_document_erp_setting, id_user, content, offset, limit, id_location_from, id_location_to, null, false, searchAlsoByItem, nextOrderButtonPressed);
            }

        }

        /// <summary>
        /// Lists the picking documents of a route plan for a user, with paging and a text filter.
        /// </summary>
        public static ResponsePickingDocumentList GetPickingDocumentListForRoutePlan(int? offset, int? limit, int idRoutePlan, string content, int idUser, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                return MasterData.getPickingDocumentListForRoutePlan(command, offset, limit, idRoutePlan, content, idUser);
            }

        }

        /// <summary>
        /// Returns the picking ERP settings available to a user for a given setting id.
        /// </summary>
        public static List<ResponseDocumentErpSetting> GetPickingDocumentErpSettingList(int documentErpSettingId, int idUser, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                return MasterData.getPickingDocumentErpSettingList(command, documentErpSettingId, idUser);
            }
        }

        /// <summary>
        /// Lists documents for proof of delivery, passing the head, the list of head ids, the
        /// setting, the user, the text and the paging unchanged.
        /// </summary>
        public static ResponsePickingDocumentList GetDocumentListForProofOfDelivery(int id_document_head, List<int> documentHeadIds, int id_document_erp_setting, string content, int? offset, int? limit, int id_user, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getDocumentListForProofOfDelivery(command, id_document_head, documentHeadIds, id_document_erp_setting, id_user, content, offset, limit);
            }
        }

        /// <summary>
        /// Returns information for one document head through the picking document list type.
        /// </summary>
        public static ResponsePickingDocumentList getPickingDocumentListInformation(int id_document_head, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getPickingDocumentListInformation(command, id_document_head);
            }
        }

        /// <summary>
        /// Sets or removes the link between a document head and a picking document, as link says.
        /// The data call is asynchronous and is waited on with .Result, so a fault surfaces as an
        /// AggregateException.
        /// </summary>
        public static ResponseBoolean UpdateDocumentHeadLink(int document_head_id, int picking_document_id, bool link, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.updateDocumentHeadLink(command, document_head_id, picking_document_id,link).Result;
            }
        }

        /// <summary>
        /// Asks MasterData whether the head and the picking document may be unlinked. Nothing is
        /// changed here.
        /// </summary>
        public static ResponseBoolean IsUnlinkAllowed(int document_head_id, int pickingDocumentId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.isUnlinkAllowed(command, document_head_id, pickingDocumentId);
            }
        }

        /// <summary>
        /// Returns only the Id of the picking document type. ProcessOrderQuickScan compares the
        /// same Id against EnumDocumentTypes.
        /// </summary>
        internal static int GetPickingDocumentType(int picking_head_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommDocumentSetting dbCommDocumentSetting = new DbCommDocumentSetting();
                return dbCommDocumentSetting.GetPickingDocumentType(command, picking_head_id).Id;
            }
        }

        /// <summary>
        /// Processes one quick scan on a document. The scan is returned as a location when it lies
        /// in the document's target warehouse, and rejected when it is another location. Otherwise
        /// it is treated as a product: missing serial, due date, expiry confirmation or lot are
        /// requested from the client one at a time. The quantity is then computed and spread over
        /// the matching positions, or booked as a new position.
        /// </summary>
        internal static ResponseQuickScan ProcessQuickScan(
            string connectionString,
            int workerId,
            RequestQuickScan request
        )
        {
            // All four flags start false, so a missing settings list, or a setting type absent
            // from it, counts as disabled.
            bool addDocumentPositionEnabled = false;
            bool allowMoreThanOrderedAmount = false;
            bool allowMoreThanOrderedAmountOnAddPositionDisabled = false;
            bool confirmSerialDueDateExpired = false;
            // For GS1 scans the GTIN is used as the lookup content, and the raw scan is used
            // otherwise. For example, a GS1 scan with an empty GTIN still falls back to Content.
            string content = (request.IsGs1 && !string.IsNullOrEmpty(request.Gtin)) ? request.Gtin : request.Content;

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                RequestDocumentPosition requestDocumentPosition;
                
                DbCommDocumentHead dbCommDocumentHead = new DbCommDocumentHead();
                // The head provides the target warehouse for the location checks, the ERP setting
                // id for the settings and the document type that can force the flags on.
                DocumentHead documentHead = dbCommDocumentHead.GetDocumentHead(command,request.DocumentHeadId);

                // A scan that resolves to a location inside the document's target warehouse is
                // returned as a location, and no quantity is booked.
                ResponseLocation location = MasterData.getLocation(command, documentHead.location_to?.location_id, content);
                
                if (null != location)
                {
                    return new ResponseQuickScan { Location = location };
                }

                // Any other location barcode is one outside this warehouse, so it is rejected
                // rather than looked up as a product.
                location = MasterData.CheckIfBarcodeIsLocation(command, content);

                if (null != location)
                    throw new BusinessLogicException(EnumErrorMsg.LOCATION_NOT_DESCENDANT_OF_WAREHOUSE);

                // Products are only booked once the client has a working location set. Otherwise
                // the client is asked to set it first.
                if (!request.QuickModeLocationIsSet)
                {
                    return new ResponseQuickScan { QuickModeLocationIsNotSet = true };
                }

                if (request.LocationToId != null)
                {
                    // -1 is passed as the warehouse when the head has no target location.
                    if (!MasterData.isLocationDescendantOf(command, (int)request.LocationToId, documentHead.location_to?.location_id ?? -1))
                    {
                        throw new BusinessLogicException(EnumErrorMsg.LOCATION_NOT_DESCENDANT_OF_WAREHOUSE);
                    }
                }

                DbCommDocumentSetting dbCommDocumentSetting = new DbCommDocumentSetting();
                // Find returns the first setting of each type, so when a type appears twice only
                // its first entry counts.
                List<DocumentSetting> documentModeSettings = dbCommDocumentSetting.getDocumentSettings(command, documentHead.document_erp_setting_id);

                if (documentModeSettings != null && documentModeSettings.Count > 0)
                {
                    // A flag is true only when its setting exists and int_value is exactly 1. Any
                    // other value, or a missing entry, gives false.
                    addDocumentPositionEnabled = documentModeSettings
                        .Find(s => s.id_setting_type == (int)EnumSettingTypeTerminals.AddDocumentPosition)?.int_value == 1;

                    allowMoreThanOrderedAmount = documentModeSettings
                        .Find(s => s.id_setting_type == (int)EnumSettingTypeTerminals.AllowMoreThanOrderedAmount)?.int_value == 1;

                    allowMoreThanOrderedAmountOnAddPositionDisabled = documentModeSettings
                        .Find(s => s.id_setting_type == (int)EnumSettingTypeGeneralSettings.AllowMoreThanOrderedAmountIfAddPositionIsDisabled)?.int_value == 1;

                    // The expiry flag is on only when the ProofOfDeliverySettings entry holds the
                    // EnableExpiredEWarranty value.
                    confirmSerialDueDateExpired = documentModeSettings
                        .Find(s => s.id_setting_type == (int)EnumSettingTypeTerminals.ProofOfDeliverySettings)?.int_value == (int)EnumProofOfDeliverySetting.EnableExpiredEWarranty;
                }

                // Product orders, returns and bin-fill documents always allow both added positions
                // and over-quantity, whatever the document settings say.
                if (new List<int> { (int)EnumDocumentTypes.ProductOrder, (int)EnumDocumentTypes.Return, (int)EnumDocumentTypes.BinFill }
                    .Contains(documentHead.document_type_id))
                {
                    addDocumentPositionEnabled = true;
                    allowMoreThanOrderedAmount = true;
                }

                // With returnErrorIfNoProductFound set to true, GetProducts throws when nothing
                // active matches, so index 0 exists here. GetProducts opens a second connection of
                // its own.
                ResponseProductList productResponse = GetProducts(null, content, null, true, request.DocumentHeadId, connectionString);
                // Only the first active match is used when a barcode matches several products.
                ResponseProduct product = productResponse.productList[0];

                // Normal, serial and serial-with-due-date products go through the serial prompts.
                // Every other type, services included, has its serial cleared instead.
                if (new List<int> { (int)EnumDefaultDBValues.PRODUCT_TYPE_NORMAL, (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS, (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE }
                   .Contains(product.id_product_type))
                {
                    // When the lot equals the due date, whichever of the two was scanned fills the
                    // other one.
                    if (product.is_lot_equal_to_due_date)
                    {
                        if (string.IsNullOrEmpty(request.Serial))
                        {
                            // When both values are empty, nothing changes and the serial prompt
                            // below fires.
                            request.Serial = request.SerialDueDate;
                        }
                        else if (string.IsNullOrEmpty(request.SerialDueDate))
                        {
                            request.SerialDueDate = request.Serial;
                        }
                    }

                    // Each Require* return stops the scan and asks the client for more data. The
                    // client resends the full request with the value filled in.
                    if (string.IsNullOrEmpty(request.Serial))
                    {
                        // The prompt response is built from the request and the found product,
                        // with RequireSerial set. These prompt returns all happen before this
                        // method writes any position.
                        return new ResponseQuickScan(true, request, product) { RequireSerial = true };
                    }

                    ResponseProductSerial productSerial = MasterData.getProductSerialDueDate(command, product.id, request.Serial);

                    // A due date already stored for this serial is used when none was scanned.
                    if (string.IsNullOrEmpty(request.SerialDueDate) && productSerial.serial_due_date_dt != null)
                    {
                        request.SerialDueDate = productSerial.serial_due_date;
                    }
                    else if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS)
                    {
                        if (string.IsNullOrEmpty(request.SerialDueDate))
                        {
                            // A serial product with no due date gets the minimum SQL date as a
                            // placeholder. The check below treats that placeholder the same as a
                            // missing date.
                            request.SerialDueDate = IFC.MIN_SQL_DATE_TIME.ToString("yyyy-MM-dd");
                        }
                    }

                    // A serial product scanned without a date, and with none stored, arrives here
                    // holding the placeholder date and is prompted unless ignore_due_date is set.
                    // Serial-and-due-date products with no date are prompted under the same
                    // exemption.
                    if ((product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS
                        || product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE)
                        && ((string.IsNullOrEmpty(request.SerialDueDate) || request.SerialDueDate.Equals(IFC.MIN_SQL_DATE_TIME.ToString("yyyy-MM-dd")))
                        && !product.ignore_due_date))
                    {
                        return new ResponseQuickScan(true, request, product) { RequireSerialDueDate = true };
                    }

                    // Products that ignore due dates get the placeholder date even when one was
                    // scanned.
                    if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE &&
                        product.ignore_due_date)
                    {
                        request.SerialDueDate = IFC.MIN_SQL_DATE_TIME.ToString("yyyy-MM-dd");
                    }

                    // The expiry confirmation is asked only when the setting enables it and the
                    // client has not already confirmed. Past dates need confirmation, except the
                    // placeholder minimum date. Dates that fail to parse skip the check.
                    if (!string.IsNullOrEmpty(request.SerialDueDate) && (confirmSerialDueDateExpired && !request.IgnoreDueDateExpired))
                    {
                        bool isNonInitialSerialDate = false;
                        // The format is fixed to yyyy-MM-dd with the invariant culture, so other
                        // date layouts do not parse.
                        if (DateTime.TryParseExact(request.SerialDueDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsedDate))
                        {
                            // Choose the date part of the parsed date
                            DateTime dateOnly = parsedDate.Date;

                            // The date is compared with the web server's local date, so a due date
                            // equal to today is not expired. Only strictly earlier days ask for
                            // confirmation.
                            if (dateOnly.CompareTo(DateTime.Now.Date) < 0)
                            {
                                isNonInitialSerialDate = !(request.SerialDueDate).Equals(IFC.MIN_SQL_DATE_TIME.ToString("yyyy-MM-dd"));
                            }
                        }

                        
                        if (isNonInitialSerialDate)
                        {
                            return new ResponseQuickScan(true, request, product) { RequireSerialDueDateExpiredConfirmation = true };
                        }
                    }

                    // The lot is asked for last, after serial and due date are settled.
                    if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE &&
                        string.IsNullOrEmpty(request.SerialLot))
                    {
                        return new ResponseQuickScan(true, request, product) { RequireSerialLot = true };
                    }
                }
                else
                {
                    // For other product types, any scanned serial is dropped before booking.
                    request.Serial = null;
                }

                // Quantity rules: FillExpectedAmount ignores this value, services always count as
                // 1, pack mode uses the barcode pack size when it is above 1 and otherwise the
                // product pack size, and a GS1 quantity is used when present. Every other case
                // counts 1.
                decimal amount = 1;
                if (!request.FillExpectedAmount)
                {
                    if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERVICE)
                    {
                        amount = 1;
                    }
                    else
                    {
                        if (request.AddAmountInPack)
                        {
                            // For example, a barcode pack of 12 gives 12, while a barcode pack of
                            // 1 with a product pack of 6 gives 6.
                            amount = product.amount_in_pack_for_barcode > 1 ? product.amount_in_pack_for_barcode : product.amount_in_pack_for_product;
                        }
                        else
                        {
                            if (request.IsGs1 && request.Gs1Amount != null)
                            {
                                amount = (decimal)request.Gs1Amount;
                            }
                        }
                    }
                }

                DbCommPosition dbCommPosition = new DbCommPosition();
                // Loads this document's receive positions for the product. The two false arguments
                // are fixed here.
                List<ResponseDocumentPosition> requestBase = dbCommPosition.getPickingPositionListReceive(command, product.id, false, request.DocumentHeadId, false);
                List<ResponseDocumentPosition> requests = new List<ResponseDocumentPosition>();

                // Position matching runs in order: first positions whose current serial equals the
                // scan, ignoring case, then positions with no serial yet, and last positions with
                // a detail whose lot equals the scanned serial.
                if (!string.IsNullOrEmpty(request.Serial))
                {
                    requests.AddRange(requestBase.Where(position => request.Serial.Equals(position.current_position_detail_serial, StringComparison.OrdinalIgnoreCase)));

                    if (requests.Count == 0)
                    {
                        requests.AddRange(requestBase.Where(position => string.IsNullOrEmpty(position.current_position_detail_serial)));
                    }

                    if (requests.Count == 0)
                    {
                        foreach (var requestDocumentPositionDetail in requestBase)
                        {
                            foreach (var positionDetail in requestDocumentPositionDetail.details.responseNavigationPositionDetailList)
                            {
                                if (positionDetail.serial_lot.Equals(request.Serial, StringComparison.OrdinalIgnoreCase))
                                {
                                    requests.Add(requestDocumentPositionDetail);
                                    // break leaves only the inner loop, so a position is added
                                    // once even when several of its details carry the scanned lot.
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    requests.AddRange(requestBase);
                }

                // amountRemaining shrinks by each position's share until it reaches zero or the
                // list ends.
                decimal amountRemaining = amount;

                // Set once any position is written, and checked at the end together with the
                // leftover quantity.
                bool positionHasBeenProcessed = false;

                string positionNote = "";
                string positionInternalNote = "";

                List<RequestSsccData> ssccList = new List<RequestSsccData>();

                // Remove virutal picking position from the list:
                requests.RemoveAll(x => x.is_original_product_with_components);

                // Matching positions are filled in list order. Only when none match is a new
                // position added, and only if addDocumentPositionEnabled is on.
                if (requests.Count > 0)
                {
                    for (int index = 0; index < requests.Count; index++)
                    {
                        // Stays false unless the deviation check below runs. Without that setting,
                        // the last position absorbs a remainder only when over-quantity is
                        // allowed.
                        bool positionHasDeviationFromRequested = false;

                        ResponseDocumentPosition docPos = requests[index];

                        // Notes are concatenated without a separator, and a position skipped later
                        // as full still contributes its notes.
                        positionNote = string.Concat(positionNote, !string.IsNullOrWhiteSpace(docPos.note) ? docPos.note : "");
                        positionInternalNote = string.Concat(positionInternalNote, !string.IsNullOrWhiteSpace(docPos.internal_note) ? docPos.internal_note : "");

                        // The amount already booked is the current detail amount when there is
                        // one, and the position total otherwise.
                        decimal positionAmount = (docPos.current_position_detail_amount != null) ? ((decimal)docPos.current_position_detail_amount) : Convert.ToDecimal(docPos.sum_amount ?? 0);

                        decimal docPosAmount = 0;
                        // Only an existing detail, one with id above 0, carries its previous
                        // amount forward. A new detail starts from zero.
                        if (docPos.current_position_detail_id > 0)
                        {
                            docPosAmount = positionAmount;
                        }

                        // Over-quantity is checked per position only when this setting is on.
                        // Quantities within the product's allowed deviation pass even when
                        // over-quantity is disabled.
                        if (allowMoreThanOrderedAmountOnAddPositionDisabled)
                        {
                            // The check uses what is booked plus the whole remaining scan, not
                            // only this position's share. For example, 8 booked plus 5 remaining
                            // against 10 expected gives 13, which throws unless over-quantity is
                            // allowed or 13 lies within the product's allowed deviation from 10.
                            decimal positionAmountRemainingWithAmountRemaining = positionAmount + amountRemaining;

                            positionHasDeviationFromRequested = CommonFunctions.isQuantityWithinAllowedDeviation(Convert.ToDecimal(docPos.expected_amount ?? 0), positionAmountRemainingWithAmountRemaining, docPos.product_allowed_quantity_deviation);

                            if (!allowMoreThanOrderedAmount && !positionHasDeviationFromRequested && positionAmountRemainingWithAmountRemaining > (docPos.expected_amount ?? 0))
                            {
                                throw new BusinessLogicException(EnumErrorMsg.ALLOW_MORE_THAN_ORDERED_AMOUNT_DISABLED, new Exception($"{product.name ?? ""}"));
                            }
                        }

                        // The open quantity is expected minus already booked. For example, 10
                        // expected and 7 booked leaves 3, so a scan of 5 books 3 here and carries
                        // 2 to the next position.
                        decimal amountBeingPacked = (docPos.expected_amount ?? 0) - positionAmount;

                        if (request.FillExpectedAmount)
                        {
                            // In this mode only the open quantity is sent as new_amount, not added
                            // to the detail's previous amount; for example, 10 expected and 7
                            // booked sends 3. No position is skipped, and since amountRemaining
                            // starts at 1, the loop stops once the open quantities written add up
                            // to at least 1.
                            docPosAmount = amountBeingPacked;
                        }
                        else
                        {
                            if (docPos.expected_amount == null)
                            {
                                // Without an expected amount there is no cap, so the position
                                // takes everything still left.
                                amountBeingPacked = amountRemaining;
                            }

                            // The last matching position absorbs all of the remainder when
                            // over-quantity or a deviation allows it. Earlier positions take at
                            // most their open quantity, and full positions are skipped.
                            if (index == (requests.Count - 1) && (allowMoreThanOrderedAmount || positionHasDeviationFromRequested))
                            {
                                amountBeingPacked = amountRemaining;
                            }
                            else
                            {
                                if (amountBeingPacked <= 0)
                                {
                                    // continue skips the write and leaves amountRemaining
                                    // unchanged for the next position.
                                    continue;
                                }
                                else if (amountBeingPacked > amountRemaining)
                                {
                                    amountBeingPacked = amountRemaining;
                                }
                            }

                            // new_amount is a total, not a delta. For example, 7 already on the
                            // detail plus a share of 3 sends 10.
                            docPosAmount = docPosAmount + amountBeingPacked;
                        }

                        // Positions with a negative expected amount are booked with a negated
                        // quantity.
                        if (docPos.expected_amount < (decimal)0) docPosAmount *= -1;

                        // The request is rebuilt for every position, and a current detail id of 0
                        // or less is sent as null.
                        requestDocumentPosition = new RequestDocumentPosition
                        {
                            id_worker = workerId,
                            id = docPos.id,
                            id_document_head = request.DocumentHeadId,
                            id_location_from = request.LocationFromId,
                            id_location_to = request.LocationToId,
                            document_position_detail_id = docPos.current_position_detail_id <= 0
                                                          ? null
                                                          : (int?)docPos.current_position_detail_id,
                            id_picking_position = docPos.id_picking_position,
                            id_product = product.id,
                            barcode = content,
                            serial = request.Serial,
                            serial_due_date = request.SerialDueDate,
                            product_serial_manufacture_date = request.ManufactureDate,
                            serial_lot = request.SerialLot,
                            new_amount = docPosAmount,
                            barcode_full = request.BarcodeFull,
                            product_code = request.ProductCode,
                            requestReceiveCreateSscc = request.RequestReceiveCreateSscc
                        };

                        // For serial-number products, a scanned lot replaces the serial and is
                        // also stored as the lot.
                        if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS && request.SerialLot != null && request.Serial != null)
                        {
                            requestDocumentPosition.serial_lot = request.SerialLot;
                            requestDocumentPosition.serial = request.SerialLot;
                        }

                        // Only serial-and-due-date products keep a lot. For every other type it is
                        // cleared.
                        if (product.id_product_type != (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE && !string.IsNullOrEmpty(request.SerialLot))
                        {
                            requestDocumentPosition.serial_lot = null;
                        }

                        // Each position is written through the connection-string overload, so
                        // every write runs on its own connection outside this method's command.
                        // Earlier writes stay in place if a later one throws.
                        ResponseDocumentPositionDetail documentPositionDetail = InsertOrUpdatePosition(requestDocumentPosition, connectionString);
                        // Only the pallet list from the last written position is returned.
                        ssccList = documentPositionDetail.ssccList;

                        positionHasBeenProcessed = true;
                        // The remainder falls by this position's share, not by the total written.
                        // For example, writing 10 from 7 plus 3 lowers it by 3.
                        amountRemaining -= amountBeingPacked;
                        if (amountRemaining <= 0)
                        {
                            break;
                        }
                    }
                }
                else if (addDocumentPositionEnabled)
                {
                    // A new position takes the whole scanned quantity as new_amount, with no
                    // position, detail or picking position id.
                    requestDocumentPosition = new RequestDocumentPosition
                    {
                        id_worker = workerId,
                        id = null,
                        id_document_head = request.DocumentHeadId,
                        id_location_from = request.LocationFromId,
                        id_location_to = request.LocationToId,
                        document_position_detail_id = null,
                        id_picking_position = null,
                        id_product = product.id,
                        barcode = content,
                        serial = request.Serial,
                        serial_due_date = request.SerialDueDate,
                        product_serial_manufacture_date = request.ManufactureDate,
                        serial_lot = request.SerialLot,
                        new_amount = amountRemaining,
                        barcode_full = request.BarcodeFull,
                        product_code = request.ProductCode,
                        requestReceiveCreateSscc = request.RequestReceiveCreateSscc
                    };

                    if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS && request.SerialLot != null && request.Serial != null)
                    {
                        requestDocumentPosition.serial_lot = request.SerialLot;
                        requestDocumentPosition.serial = request.SerialLot;
                    }

                    if (product.id_product_type != (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE && !string.IsNullOrEmpty(request.SerialLot))
                    {
                        requestDocumentPosition.serial_lot = null;
                    }

                    ResponseDocumentPositionDetail documentPositionDetail = InsertOrUpdatePosition(requestDocumentPosition, connectionString);
                    ssccList = documentPositionDetail.ssccList;

                    positionHasBeenProcessed = true;
                    // Cleared so that the over-quantity check below never fires on this path.
                    amountRemaining = 0;
                }
                else
                {
                    // Reached when no position matches and adding positions is off. The product
                    // name travels in the inner exception.
                    throw new BusinessLogicException(EnumErrorMsg.ADD_POSITION_DISABLED, new Exception($"{product.name ?? ""}"));
                }

                // Quantity left after all matching positions is an error unless over-quantity is
                // allowed.
                if (amountRemaining > (decimal)0 && !allowMoreThanOrderedAmount)
                {
                    // The inner message carries the product name, the leftover amount and the
                    // unit. Any positions already written above stay written.
                    throw new BusinessLogicException(EnumErrorMsg.ALLOW_MORE_THAN_ORDERED_AMOUNT_DISABLED, new Exception($"{product.name}: {amountRemaining} {product.unit_of_measure}"));
                }
                // This flag can only be false when amountRemaining is no longer positive, for
                // example a zero GS1 quantity where every matching position was skipped as full. A
                // positive leftover either reaches the last position or fails the check above
                // first.
                if (!positionHasBeenProcessed)
                {
                    throw new Exception("Nobena pozicija ni bila obdelana");
                }

                // The response carries the head id, the collected notes and the pallet list of the
                // last write, with no request for more data.
                return new ResponseQuickScan
                {
                    DocumentHeadId = request.DocumentHeadId,
                    RequestAdditionalData = false,
                    PickingPositionNote = positionNote,
                    PickingPositionInternalNote = positionInternalNote,
                    SsccList = ssccList
                };
            }
        }

        /// <summary>
        /// Processes one quick scan on a picking or receipt order. A location scan is returned or
        /// rejected against the order's source warehouse for picking orders, or its target
        /// warehouse for receipt orders. A product scan finds the picking position for the working
        /// location and writes a single detail whose amount is the scan either added to or
        /// replacing the booked amount.
        /// </summary>
        internal static ResponseQuickScan ProcessOrderQuickScan(
            string connectionString,
            int workerId,
            RequestQuickScan request
        )
        {
            bool addPickingPositionEnabled = false;
            bool allowMoreThanOrderedAmount = false;
            bool confirmSerialDueDateExpired = false;
            string content = (request.IsGs1 && !string.IsNullOrEmpty(request.Gtin)) ? request.Gtin : request.Content;

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                DbCommPickingHead dbCommPickingHead = new DbCommPickingHead();
                PickingHead pickingHead = dbCommPickingHead.GetPickingHead(command, request.PickingHeadId);

                DbCommDocumentSetting dbCommDocumentSetting = new DbCommDocumentSetting();
                var pickingDocumentType = dbCommDocumentSetting.GetPickingDocumentType(command, request.PickingHeadId);
                // Starts as an empty object, not null. For order types other than picking and
                // receipt orders it stays so, and its unset id goes to the position lookup.
                ResponseLocation location = new ResponseLocation();

                if (pickingDocumentType.Id == (int)EnumDocumentTypes.PickingOrder)
                {
                    // Picking orders resolve locations against the source warehouse, and receipt
                    // orders resolve them against the target warehouse.
                    location = MasterData.getLocation(command, pickingHead.location_from_id, content);

                    if (null != location)
                    {
                        return new ResponseQuickScan { Location = location };
                    }

                    // Reached only when the scan is not a location under the source warehouse. Any
                    // other location is refused just below.
                    location = MasterData.CheckIfBarcodeIsLocation(command, content);

                    if (null != location)
                        throw new BusinessLogicException(EnumErrorMsg.LOCATION_NOT_DESCENDANT_OF_WAREHOUSE);

                    // Without a client location, location is null here, because a non-null result
                    // above has already thrown. The position lookup below then receives a null
                    // location id.
                    if (request.LocationFromId != null)
                    {
                        if(location == null)
                        {
                            location = new ResponseLocation();
                        }

                        // location is a fresh object holding only the client's working location
                        // id, which the position and detail lookups below use.
                        location.id = (int)request.LocationFromId;

                        if (!MasterData.isLocationDescendantOf(command, (int)request.LocationFromId, pickingHead.location_from_id ?? -1))
                        {
                            throw new BusinessLogicException(EnumErrorMsg.LOCATION_NOT_DESCENDANT_OF_WAREHOUSE);
                        }
                    }
                }
                else if (pickingDocumentType.Id == (int)EnumDocumentTypes.ReceiptOrder)
                {
                    location = MasterData.getLocation(command, pickingHead.location_to_id, content);

                    if (null != location)
                    {
                        return new ResponseQuickScan { Location = location };
                    }

                    location = MasterData.CheckIfBarcodeIsLocation(command, content);

                    if (null != location)
                        throw new BusinessLogicException(EnumErrorMsg.LOCATION_NOT_DESCENDANT_OF_WAREHOUSE);

                    if (request.LocationToId != null)
                    {
                        if (location == null)
                        {
                            location = new ResponseLocation();
                        }

                        location.id = (int)request.LocationToId;

                        if (!MasterData.isLocationDescendantOf(command, (int)request.LocationToId, pickingHead.location_to_id ?? -1))
                        {
                            throw new BusinessLogicException(EnumErrorMsg.LOCATION_NOT_DESCENDANT_OF_WAREHOUSE);
                        }
                    }
                }

                // Settings come from the picking head's ERP setting id.
                List<DocumentSetting> documentModeSettings = dbCommDocumentSetting.getDocumentSettings(command, pickingHead.Id_document_erp_setting);

                if (documentModeSettings != null && documentModeSettings.Count > 0)
                {
                    addPickingPositionEnabled = documentModeSettings
                        .Find(s => s.id_setting_type == (int)EnumSettingTypeTerminals.AddDocumentPosition)?.int_value == 1;

                    allowMoreThanOrderedAmount = documentModeSettings
                        .Find(s => s.id_setting_type == (int)EnumSettingTypeTerminals.AllowMoreThanOrderedAmount)?.int_value == 1;

                    confirmSerialDueDateExpired = documentModeSettings
                        .Find(s => s.id_setting_type == (int)EnumSettingTypeTerminals.ProofOfDeliverySettings)?.int_value == (int)EnumProofOfDeliverySetting.EnableExpiredEWarranty;
                }

                // Picking, receipt and bin-fill orders always allow added positions and
                // over-quantity, whatever the settings say.
                if (new List<int> { (int)EnumDocumentTypes.PickingOrder, (int)EnumDocumentTypes.ReceiptOrder, (int)EnumDocumentTypes.BinFillOrder }
                    .Contains(pickingDocumentType.Id))
                {
                    addPickingPositionEnabled = true;
                    allowMoreThanOrderedAmount = true;
                }

                // The product lookup receives request.DocumentHeadId for attaching scans, not the
                // picking head id.
                ResponseProductList productResponse = GetProducts(null, content, null, true, request.DocumentHeadId, connectionString);
                ResponseProduct product = productResponse.productList[0];

                // Order quick scans never carry a serial, whatever the client sent.
                request.Serial = null;

                // A null position id leaves the detail lookup out, and the write below is then
                // sent without a position or detail id.
                int? pickingPositionId = DbCommPickingHead.getPickingPositionId(
                    request.PickingHeadId,
                    product.id,
                    location == null ? null : (int?)location.id,
                    command
                );

                ResponsePickingPositionDetail responseDocumentPositionDetail = null;
                if (pickingPositionId != null)
                {
                    DbCommPosition dbCommPosition = new DbCommPosition();
                    // Details are filtered by the same working location used for the position
                    // lookup.
                    ResponsePickingPositionDetailList pickingPositionDetailList = dbCommPosition.getPickingPositionDetails(command, (int)pickingPositionId, location == null ? null : (int?)location.id);

                    if (pickingPositionDetailList != null && pickingPositionDetailList.pickingPositionDetailList != null && pickingPositionDetailList.pickingPositionDetailList.Count > 0)
                    {
                        // When several details exist, only the first one returned is added to.
                        responseDocumentPositionDetail = pickingPositionDetailList.pickingPositionDetailList[0];
                    }
                }

                // Unlike the document quick scan, services get no special case, and a client
                // Amount is used when there is no GS1 quantity. With FillExpectedAmount the amount
                // stays 1.
                decimal amount = 1;
                if (!request.FillExpectedAmount)
                {
                    if (request.AddAmountInPack)
                    {
                        amount = product.amount_in_pack_for_barcode > 1 ? product.amount_in_pack_for_barcode : product.amount_in_pack_for_product;
                    }
                    else
                    {
                        if (request.IsGs1 && request.Gs1Amount != null)
                        {
                            amount = (decimal)request.Gs1Amount;
                        }
                        else if (request.Amount != null)
                        {
                            amount = (decimal)request.Amount;
                        }
                    }
                }

                // SetAmount replaces the booked quantity. Otherwise the scanned amount is added to
                // the first existing detail's amount, for example 4 booked plus 1 scanned gives 5.
                decimal docPosAmount = request.SetAmount ? amount : amount + (responseDocumentPositionDetail != null ? (decimal)responseDocumentPositionDetail.detail_amount : 0);

                // Set only after the write returns, so a write that throws skips the checks below.
                bool pickingPositionHasBeenAdded = false;

                if (addPickingPositionEnabled)
                {
                    // id and id_picking_position both carry the found picking position, and
                    // id_document_head carries the picking head id.
                    var requestDocumentPosition = new RequestDocumentPosition
                    {
                        id_worker = workerId,
                        id = pickingPositionId,
                        id_document_head = request.PickingHeadId,
                        id_location_from = request.LocationFromId,
                        id_location_to = request.LocationToId,
                        document_position_detail_id = responseDocumentPositionDetail == null
                                                      ? null
                                                      : responseDocumentPositionDetail.id,
                        id_picking_position = pickingPositionId,
                        id_product = product.id,
                        barcode = content,
                        serial = request.Serial,
                        serial_due_date = request.SerialDueDate,
                        serial_lot = request.SerialLot,
                        new_amount = docPosAmount,
                        barcode_full = request.BarcodeFull,
                        product_code = request.ProductCode,
                        requestReceiveCreateSscc = request.RequestReceiveCreateSscc

                    };

                    // Passing true tells InsertOrUpdateOrderPosition that the amount is already
                    // the new total, so the stored amount is not added a second time.
                    ResponsePickingPositionDetail pickingPositionDetail = InsertOrUpdateOrderPosition(requestDocumentPosition, true, connectionString);
                    
                    pickingPositionHasBeenAdded = true;
                    // docPosAmount is cleared after the write, so the over-quantity check that
                    // follows can never fire on this path.
                    docPosAmount = 0;
                }
                else
                {
                    // Reached only for order types that were not forced on above and whose setting
                    // is off.
                    throw new BusinessLogicException(EnumErrorMsg.ADD_POSITION_DISABLED, new Exception($"{product.name ?? ""}"));
                }

                if(docPosAmount > 0 && !allowMoreThanOrderedAmount)
                {
                    throw new BusinessLogicException(EnumErrorMsg.ALLOW_MORE_THAN_ORDERED_AMOUNT_DISABLED, new Exception($"{product.name}: {docPosAmount} {product.unit_of_measure}"));
                }

                if (!pickingPositionHasBeenAdded)
                {
                    throw new Exception("Nobena pozicija ni bila obdelana");
                }

                // Order scans return empty notes and no pallet list.
                return new ResponseQuickScan
                {
                    DocumentHeadId = request.DocumentHeadId,
                    RequestAdditionalData = false,
                    PickingPositionNote = "",
                    PickingPositionInternalNote = ""
                };
            }
        }

        /// <summary>
        /// Processes one quick scan on an inventory document. A location scan is returned or
        /// rejected as in the other quick scans, and a pallet code books every stock line of the
        /// pallet. Otherwise the product path asks for missing serial data and adds one inventory
        /// detail through DbCommInventory. The writes run on this method's command without a
        /// transaction.
        /// </summary>
        internal static ResponseQuickScan ProcessInventoryQuickScan(
            string connectionString,
            int workerId,
            RequestQuickScan request
        )
        {
            // Debug.WriteLine timing is emitted only in debug builds. The finally block reports
            // the total time on both return and throw.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            Debug.WriteLine($"Začetek: {stopwatch.ElapsedMilliseconds} ms");

            try {
                
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand("", conn))
                {
                
                    Debug.WriteLine($"1: {stopwatch.ElapsedMilliseconds} ms");
                    conn.Open();

                    Debug.WriteLine($"2.4: {stopwatch.ElapsedMilliseconds} ms");
                    string content = (request.IsGs1 && !string.IsNullOrEmpty(request.Gtin)) ? request.Gtin : request.Content;

                    DbCommWarehouseInventory dbCommWarehouseInventory = new DbCommWarehouseInventory();
                    // The basic head data gives the inventory's location and its ERP setting, and
                    // the worker id is passed to the lookup.
                    var inventoryHead = dbCommWarehouseInventory.GetInventoryQuickScanBasicInfo(command, workerId, request.DocumentHeadId);

                    Debug.WriteLine($"2.5: {stopwatch.ElapsedMilliseconds} ms");
                    // The inventory's location serves as the warehouse for both this lookup and
                    // the descendant check below.
                    var location = MasterData.getLocation(command, inventoryHead.Id_location, content);

                    Debug.WriteLine($"3: {stopwatch.ElapsedMilliseconds} ms");
                    if (null != location)
                    {
                        return new ResponseQuickScan { Location = location };
                    }

                    location = MasterData.CheckIfBarcodeIsLocation(command, content);

                    Debug.WriteLine($"4: {stopwatch.ElapsedMilliseconds} ms");
                    if (null != location)
                        throw new BusinessLogicException(EnumErrorMsg.LOCATION_NOT_DESCENDANT_OF_WAREHOUSE);

                    if (request.LocationToId != null)
                    {
                        // The client's working location has to lie under the inventory's location.
                        if (!MasterData.isLocationDescendantOf(command, (int)request.LocationToId, inventoryHead.Id_location))
                        {
                            throw new BusinessLogicException(EnumErrorMsg.LOCATION_NOT_DESCENDANT_OF_WAREHOUSE);
                        }
                    }

                    Debug.WriteLine($"5: {stopwatch.ElapsedMilliseconds} ms");
                    bool addInventoryPositionEnabled = false;
                    bool allowMoreThanOrderedAmount = false;
                    bool confirmSerialDueDateExpired = false;

                    DbCommDocumentSetting dbCommDocumentSetting = new DbCommDocumentSetting();
                    // Settings come from the inventory head's ERP setting id.
                    List<DocumentSetting> documentModeSettings = dbCommDocumentSetting.getDocumentSettings(command, inventoryHead.Document_erp_setting_id);

                    if (documentModeSettings != null && documentModeSettings.Count > 0)
                    {
                        addInventoryPositionEnabled = documentModeSettings
                            .Find(s => s.id_setting_type == (int)EnumSettingTypeTerminals.AddDocumentPosition)?.int_value == 1;

                        allowMoreThanOrderedAmount = documentModeSettings
                            .Find(s => s.id_setting_type == (int)EnumSettingTypeTerminals.AllowMoreThanOrderedAmount)?.int_value == 1;

                        // Of the three settings, only this one still affects the outcome after the
                        // two flags are forced below.
                        confirmSerialDueDateExpired = documentModeSettings
                            .Find(s => s.id_setting_type == (int)EnumSettingTypeTerminals.ProofOfDeliverySettings)?.int_value == (int)EnumProofOfDeliverySetting.EnableExpiredEWarranty;
                    }

                    // These two flags are forced to true unconditionally, so the settings read
                    // above do not change the outcome here. The ADD_POSITION_DISABLED branch below
                    // is therefore never reached.
                    addInventoryPositionEnabled = true;
                    allowMoreThanOrderedAmount = true;

                    // Records whether the product path wrote a detail.
                    bool inserted = false;

                    Debug.WriteLine($"6: {stopwatch.ElapsedMilliseconds} ms");
                    ResponseProductList productResponse = new ResponseProductList();

                    // A non-empty SSCC code in the request selects the pallet path. The scanned
                    // content is then only stored as the barcode on each line.
                    if (!string.IsNullOrEmpty(request.RequestReceiveCreateSscc?.sscc))
                    {

                        Debug.WriteLine($"7: {stopwatch.ElapsedMilliseconds} ms");
                        // When the scan carries a pallet code, every stock line on the pallet is
                        // counted in a single scan, and the product lookup is skipped entirely.
                        if (AlowInventoryOfSSCC(request.RequestReceiveCreateSscc.sscc, request.DocumentHeadId, command))
                        {
                            Debug.WriteLine($"8: {stopwatch.ElapsedMilliseconds} ms");
                            DbCommPosition dbCommPosition = new DbCommPosition();
                            // The pallet and its stock lines are loaded on the same command.
                            ResponseSscc response = dbCommPosition.GetSscc(request.RequestReceiveCreateSscc.sscc, command);
                            Debug.WriteLine($"9: {stopwatch.ElapsedMilliseconds} ms");

                            // Each stock line becomes its own inventory detail with the line's
                            // product, serial, due date and amount. It is placed at
                            // request.LocationToId and linked to the pallet id.
                            foreach (ResponseStockProduct responseStockProduct in response.ResponseStockList)
                            {
                                RequestInventoryPosition requestInventoryPosition = new RequestInventoryPosition
                                {
                                    id_worker = workerId,
                                    id = null,
                                    id_inventory_head = request.DocumentHeadId,
                                    id_location = request.LocationToId,
                                    document_position_detail_id = null,
                                    id_product = responseStockProduct.Product_id,
                                    barcode = content,
                                    serial = responseStockProduct.Serial,
                                    serial_due_date = responseStockProduct.Serial_due_date,
                                    new_amount = responseStockProduct.Amount,
                                    id_sscc = response.Id
                                };

                                // Here the product type comes from the stock line, but the serial
                                // and lot are taken from the request.
                                if (responseStockProduct.Product_type_id == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS && request.SerialLot != null && request.Serial != null)
                                {
                                    requestInventoryPosition.serial_lot = request.SerialLot;
                                    requestInventoryPosition.serial = request.SerialLot;
                                }

                                if (responseStockProduct.Product_type_id != (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE && !string.IsNullOrEmpty(request.SerialLot))
                                {
                                    requestInventoryPosition.serial_lot = null;
                                }

                                Debug.WriteLine($"10: {stopwatch.ElapsedMilliseconds} ms");
                                DbCommInventory dbCommInventory = new DbCommInventory();
                                // A new transaction id is taken for each stock line on the pallet.
                                long transactionId = CommonFunctions.GetTransactionId(requestInventoryPosition.id_worker, command);
                                // The product gets its inventory positions added to the document
                                // the first time it is counted, before the detail is inserted or
                                // updated.
                                if (!dbCommInventory.checkIfProductOnInventoryDocument(request.DocumentHeadId, responseStockProduct.Product_id, command))
                                {
                                    dbCommInventory.insertInventoryDocumentPositionsForProduct(request.DocumentHeadId, responseStockProduct.Product_id, transactionId, command);
                                }
                                Debug.WriteLine($"11: {stopwatch.ElapsedMilliseconds} ms");

                                // No transaction is opened around this loop in this method.
                                ResponseInventoryPositionDetail responsePositionDetail = dbCommInventory.insertOrUpdateInventoryPosition(command, transactionId, workerId, requestInventoryPosition);
                                Debug.WriteLine($"12: {stopwatch.ElapsedMilliseconds} ms");

                                if (responsePositionDetail != null)
                                {
                                    // The log is written before the sentinel checks, so a detail
                                    // that is rejected below is still logged.
                                    CommonFunctions.inventoryPositionLog(responsePositionDetail, requestInventoryPosition, workerId, command);

                                    if (responsePositionDetail.id == (int)EnumResponsePositionDetail.position_detail_already_used_in_other_order)
                                    {
                                        throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                                    }
                                    if (responsePositionDetail.id == (int)EnumResponsePositionDetail.parent_position_has_been_deleted_out_of_lot_amount) // parent document position has been deleted
                                    {
                                        responsePositionDetail.parentPositionDeleted = true;
                                        responsePositionDetail.positionSumAmount = 0;
                                        responsePositionDetail.affectedRows = 1;
                                    }
                                }
                                else
                                {
                                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                                }
                                Debug.WriteLine($"13: {stopwatch.ElapsedMilliseconds} ms");
                            }

                        }
                        else
                        {
                            // Refused when AlowInventoryOfSSCC finds a zero difference, which
                            // includes a pallet with no rows on this document. The pallet code
                            // goes in the inner exception.
                            throw new BusinessLogicException(EnumErrorMsg.SSCC_INVENTORY_NOT_ALLOWED, new Exception(request.RequestReceiveCreateSscc.sscc ?? ""));
                        }

                    }
                    else
                    {
                        Debug.WriteLine($"14: {stopwatch.ElapsedMilliseconds} ms");
                        // GetProducts opens its own connection and throws when no active product
                        // matches the code.
                        productResponse = GetProducts(null, content, null, true, request.DocumentHeadId, connectionString);
                        Debug.WriteLine($"15: {stopwatch.ElapsedMilliseconds} ms");
                        ResponseProduct product = productResponse.productList[0];

                        if (new List<int> { (int)EnumDefaultDBValues.PRODUCT_TYPE_NORMAL, (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS, (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE }
                            .Contains(product.id_product_type))
                        {
                            if (product.is_lot_equal_to_due_date)
                            {
                                if (string.IsNullOrEmpty(request.Serial))
                                {
                                    request.Serial = request.SerialDueDate;
                                }
                                else if (string.IsNullOrEmpty(request.SerialDueDate))
                                {
                                    request.SerialDueDate = request.Serial;
                                }
                            }

                            if (string.IsNullOrEmpty(request.Serial))
                            {
                                return new ResponseQuickScan(true, request, product) { RequireSerial = true };
                            }

                            Debug.WriteLine($"16: {stopwatch.ElapsedMilliseconds} ms");
                            ResponseProductSerial productSerial = MasterData.getProductSerialDueDate(command, product.id, request.Serial);
                            Debug.WriteLine($"17: {stopwatch.ElapsedMilliseconds} ms");

                            // As in ProcessQuickScan, a due date already stored for this serial
                            // fills a missing one, and serial-number products otherwise get the
                            // placeholder date.
                            if (string.IsNullOrEmpty(request.SerialDueDate) && productSerial.serial_due_date_dt != null)
                            {
                                request.SerialDueDate = productSerial.serial_due_date;
                            }
                            else if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS)
                            {
                                if (string.IsNullOrEmpty(request.SerialDueDate))
                                {
                                    request.SerialDueDate = IFC.MIN_SQL_DATE_TIME.ToString("yyyy-MM-dd");
                                }
                            }

                            Debug.WriteLine($"18: {stopwatch.ElapsedMilliseconds} ms");
                            // Unlike ProcessQuickScan, this check covers only serial-number
                            // products. The serial-and-due-date type is handled further down.
                            if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS
                                && ((string.IsNullOrEmpty(request.SerialDueDate) || request.SerialDueDate.Equals(IFC.MIN_SQL_DATE_TIME.ToString("yyyy-MM-dd")))
                                && !product.ignore_due_date))
                            {
                                return new ResponseQuickScan(true, request, product) { RequireSerialDueDate = true };
                            }

                            Debug.WriteLine($"19: {stopwatch.ElapsedMilliseconds} ms");
                            // With the flag off, past due dates are accepted without confirmation.
                            if (!string.IsNullOrEmpty(request.SerialDueDate) && confirmSerialDueDateExpired && !request.IgnoreDueDateExpired)
                            {
                                bool isNonInitialSerialDate = false;
                                if (DateTime.TryParseExact(request.SerialDueDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsedDate))
                                {
                                    // Choose the date part of the parsed date
                                    DateTime dateOnly = parsedDate.Date;

                                    if (dateOnly.CompareTo(DateTime.Now.Date) < 0)
                                    {
                                        isNonInitialSerialDate = !(request.SerialDueDate).Equals(IFC.MIN_SQL_DATE_TIME.ToString("yyyy-MM-dd"));
                                    }
                                }

                                if (isNonInitialSerialDate)
                                {
                                    return new ResponseQuickScan(true, request, product) { RequireSerialDueDateExpiredConfirmation = true };
                                }
                            }

                            Debug.WriteLine($"20: {stopwatch.ElapsedMilliseconds} ms");
                            if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE &&
                                string.IsNullOrEmpty(request.SerialLot))
                            {
                                return new ResponseQuickScan(true, request, product) { RequireSerialLot = true };
                            }
                            // Reached only when the due date is still empty after the checks
                            // above, which can happen because the earlier due-date check here
                            // covers serial-number products only.
                            if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE &&
                                string.IsNullOrEmpty(request.SerialDueDate))
                            {
                                return new ResponseQuickScan(true, request, product) { RequireSerialDueDate = true };
                            }
                        }
                        else
                        {
                            request.Serial = null;
                        }

                        Debug.WriteLine($"21: {stopwatch.ElapsedMilliseconds} ms");
                        // FillExpectedAmount is not consulted here, so the amount always follows
                        // the service, pack or GS1 rules.
                        decimal amount = 1;
                        if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERVICE)
                        {
                            amount = 1;
                        }
                        else
                        {
                            if (request.AddAmountInPack)
                            {
                                amount = product.amount_in_pack_for_barcode > 1 ? product.amount_in_pack_for_barcode : product.amount_in_pack_for_product;
                            }
                            else
                            {
                                if (request.IsGs1 && request.Gs1Amount != null)
                                {
                                    amount = (decimal)request.Gs1Amount;
                                }
                            }
                        }

                        Debug.WriteLine($"22: {stopwatch.ElapsedMilliseconds} ms");
                        decimal amountRemaining = amount;

                        if (addInventoryPositionEnabled)
                        {
                            // new_amount and change_amount both hold the scanned amount, because
                            // amountRemaining still equals amount at this point.
                            RequestInventoryPosition requestInventoryPosition = new RequestInventoryPosition
                            {
                                id_worker = workerId,
                                id = null,
                                id_inventory_head = request.DocumentHeadId,
                                id_location = request.LocationToId,
                                document_position_detail_id = null,
                                id_product = product.id,
                                barcode = content,
                                serial = request.Serial,
                                serial_due_date = request.SerialDueDate,
                                serial_lot = request.SerialLot,
                                new_amount = amountRemaining,
                                change_amount = amount
                            };

                            if (product.id_product_type == (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBERS && request.SerialLot != null && request.Serial != null)
                            {
                                requestInventoryPosition.serial_lot = request.SerialLot;
                                requestInventoryPosition.serial = request.SerialLot;
                            }

                            if (product.id_product_type != (int)EnumDefaultDBValues.PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE && !string.IsNullOrEmpty(request.SerialLot))
                            {
                                requestInventoryPosition.serial_lot = null;
                            }

                            DbCommInventory dbCommInventory = new DbCommInventory();

                            Debug.WriteLine($"23: {stopwatch.ElapsedMilliseconds} ms");
                            // One transaction id is taken per product scan and used both for
                            // adding the document positions and for the detail write.
                            long transactionId = CommonFunctions.GetTransactionId(requestInventoryPosition.id_worker, command);
                            if (!dbCommInventory.checkIfProductOnInventoryDocument(request.DocumentHeadId, product.id, command))
                            {
                                dbCommInventory.insertInventoryDocumentPositionsForProduct(request.DocumentHeadId, product.id, transactionId, command);
                            }

                            ResponseInventoryPositionDetail responsePositionDetail = dbCommInventory.insertOrUpdateInventoryPosition(command, transactionId, workerId, requestInventoryPosition);
                            Debug.WriteLine($"24: {stopwatch.ElapsedMilliseconds} ms");

                            if (responsePositionDetail != null)
                            {
                                CommonFunctions.inventoryPositionLog(responsePositionDetail, requestInventoryPosition, workerId, command);

                                if (responsePositionDetail.id == (int)EnumResponsePositionDetail.position_detail_already_used_in_other_order)
                                {
                                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                                }
                                if (responsePositionDetail.id == (int)EnumResponsePositionDetail.parent_position_has_been_deleted_out_of_lot_amount) // parent document position has been deleted
                                {
                                    responsePositionDetail.parentPositionDeleted = true;
                                    responsePositionDetail.positionSumAmount = 0;
                                    responsePositionDetail.affectedRows = 1;
                                }
                            }
                            else
                            {
                                throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                            }

                            inserted = true;
                            amountRemaining = 0;
                            Debug.WriteLine($"25: {stopwatch.ElapsedMilliseconds} ms");
                        }
                        else
                        {
                            throw new BusinessLogicException(EnumErrorMsg.ADD_POSITION_DISABLED, new Exception($"{product.name ?? ""}"));
                        }

                        if (amountRemaining > (decimal)0 && !allowMoreThanOrderedAmount)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.ALLOW_MORE_THAN_ORDERED_AMOUNT_DISABLED, new Exception($"{product.name}: {amountRemaining} {product.unit_of_measure}"));
                        }
                        if (!inserted)
                        {
                            throw new Exception("Nobena pozicija ni bila obdelana");
                        }
                    }

                    Debug.WriteLine($"26: {stopwatch.ElapsedMilliseconds} ms");
                    // Inventory scans, whether by pallet or by product, return only the head id.
                    return new ResponseQuickScan
                    {
                        DocumentHeadId = request.DocumentHeadId,
                        RequestAdditionalData = false
                    };
                }
            } finally {
                Debug.WriteLine($"27: {stopwatch.ElapsedMilliseconds} ms");
                stopwatch.Stop();
                Debug.WriteLine($"KONEC: {stopwatch.ElapsedMilliseconds} ms");
            }
        }

        private static bool AlowInventoryOfSSCC(string ssccCode, int documentHeadId, SqlCommand command)
        {
            // This returns expected minus counted amount for the active pallet on this inventory
            // document. Inventory of the pallet is allowed only while that difference is non-zero.
            // For example, 10 expected and 10 counted gives 0, which refuses the pallet; no
            // matching rows also gives 0.
            command.CommandText = @"SELECT COALESCE(SUM(expected_amount), 0) - COALESCE(SUM(amount), 0)
                                    FROM inventory_position
                                    JOIN inventory_position_detail ON inventory_position.id = inventory_position_detail.id_inventory_position
                                    JOIN sscc ON sscc.id = inventory_position_detail.id_sscc
                                    WHERE sscc.code = @sscc_code
	                                    AND inventory_position.id_inventory_head = @document_head_id
	                                    AND sscc.id_status = @id_status_active
                                   ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@sscc_code", ssccCode);
            command.Parameters.AddWithValue("@document_head_id", documentHeadId);
            command.Parameters.AddWithValue("@id_status_active", (int)EnumDefaultDBValues.sscc_status_active);

            // Any non-zero difference allows inventory, including a negative one from
            // over-counting.
            if (Convert.ToInt32(command.ExecuteScalar()) == 0) return false;

            // A fractional difference is rounded by Convert.ToInt32 before the comparison. For
            // example, 0.4 becomes 0 and refuses the pallet, while 0.6 becomes 1 and reaches this
            // line.
            return true;
        }

        /// <summary>
        /// Stores a note on a document position through DbCommPosition's static method, on a
        /// connection opened for this call.
        /// </summary>
        internal static bool InsertDocumentPositionNote(int document_position_id, string document_position_note, int worker_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return Android.DatabaseClasses.DbCommPosition.InsertDocumentPositionNote(command, document_position_id, document_position_note);
            }
        }

        /// <summary>
        /// Reads the note of one document position through DbCommPosition's static method.
        /// </summary>
        internal static string GetDocumentPositionNote(int document_position_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return Android.DatabaseClasses.DbCommPosition.GetDocumentPositionNote(command, document_position_id);
            }
        }

        /// <summary>
        /// Asks the data layer whether every position of the head has an amount.
        /// </summary>
        internal static ResponseBoolean CheckIfAllPositionsHaveAmount(int documentHeadId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return Android.DatabaseClasses.DbCommPosition.CheckIfAllPositionsHaveAmount(command, documentHeadId);
            }
        }

        /// <summary>
        /// Asks the data layer whether at least one position of the head has an amount.
        /// </summary>
        internal static ResponseBoolean checkIfAnyPositionHasAmount(int documentHeadId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return Android.DatabaseClasses.DbCommPosition.checkIfAnyPositionHasAmount(command, documentHeadId);
            }
        }

        /// <summary>
        /// Stores a note on an inventory position through DbCommPosition's static method.
        /// </summary>
        internal static bool InsertInventoryPositionNote(int inventory_position_id, string inventory_position_note, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return Android.DatabaseClasses.DbCommPosition.InsertInventoryPositionNote(command, inventory_position_id, inventory_position_note);
            }
        }

        /// <summary>
        /// Reads the note of one inventory position.
        /// </summary>
        internal static string GetInventoryPositionNote(int inventory_position_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return Android.DatabaseClasses.DbCommPosition.GetInventoryPositionNote(command, inventory_position_id);
            }
        }


        /// <summary>
        /// Loads the statistics for one document head from MasterData.
        /// </summary>
        internal static ResponseDocumentStatistic GetDocumentStatistic(int document_head_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.GetDocumentStatistic(command, document_head_id);
            }
        }

        /// <summary>
        /// Passes a fixed empty string as the last argument of the lot note call.
        /// </summary>
        internal static ResponseBoolean SetLotNoteOnPositionDetail(string connectionString, int id_document_erp_settings, int id_document_position_detail)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return DbCommPosition.SetLotNoteOnPositionDetail(command, id_document_erp_settings, id_document_position_detail, "");
            }
        }

        /// <summary>
        /// Passes a fixed empty string as the last argument of the lot date note call.
        /// </summary>
        internal static ResponseBoolean SetLotDateNoteOnPositionDetail(string connectionString, int id_document_erp_settings, int id_document_position_detail)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return DbCommPosition.SetLotDateNoteOnPositionDetail(command, id_document_erp_settings, id_document_position_detail, "");
            }
        }

        /// <summary>
        /// Returns the stock amount of one product at one location, as computed by the data layer.
        /// </summary>
        internal static decimal GetStockAmount(string connectionString, int productId, int locationId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return DbCommPosition.getStockAmount(command, productId, locationId);
            }
        }

        /// <summary>
        /// Lists closed and rejected documents for a head and setting, with paging and a text
        /// filter.
        /// </summary>
        public static ResponsePickingDocumentList GetClosedAndRejectedDocuments(int id_document_head, int id_document_erp_setting, string content, int? offset, int? limit, int id_user, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getClosedAndRejectedDocuments(command, id_document_head, id_document_erp_setting, id_user, content, offset, limit);
            }
        }

        /// <summary>
        /// Creates an SSCC from a receive request for the given user, on a command without a
        /// transaction.
        /// </summary>
        public static RequestSsccResult CreateSsccFromReceive(RequestCreateSscc requestCreateSscc, int id_user, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommPosition dbCommPosition = new DbCommPosition();
                return dbCommPosition.CreateSsccFromReceive(requestCreateSscc, id_user, command);
            }
        }

        /// <summary>
        /// Updates an SSCC's status with the given edit and breakdown switches, and wraps the data
        /// call's bool in a ResponseBoolean.
        /// </summary>
        public static ResponseBoolean UpdateSsccStatus(int ssccId, int statusId, bool editable, bool breakdown, int id_user, int idDocumentHead, int documentTypeId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommPosition dbCommPosition = new DbCommPosition();                
                var response = dbCommPosition.updateSsccStatus(ssccId, statusId, editable, breakdown, id_user, idDocumentHead, documentTypeId, command);
                return new ResponseBoolean { boolVal = response };
            }
        }

        /// <summary>
        /// Issues an SSCC synchronously through DbCommPosition.IssueSscc.
        /// </summary>
        internal static ResponseIssueSscc IssueSscc(RequestIssueSscc requestIssueSscc, int user_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommPosition dbCommPosition = new DbCommPosition();
                return dbCommPosition.IssueSscc(requestIssueSscc, user_id, command);
            }
        }
        /// <summary>
        /// Synchronous form of the refactored issue. IssueSsccRefactoredAsync runs the same data
        /// method in the background with a progress callback.
        /// </summary>
        internal static ResponseIssueSscc IssueSsccRefactored(RequestIssueSscc requestIssueSscc,int user_id,string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommPosition dbCommPosition = new DbCommPosition();
                return dbCommPosition.IssueSsccRefactored(requestIssueSscc, user_id, command);
            }
        }
        /// <summary>
        /// Starts an SSCC issue as a background job and returns at once. The request is stored as
        /// JSON in a new sscc_issue_job row, ProcessIssueSsccJob is started on the thread pool, and
        /// the caller gets the job id to poll.
        /// </summary>
        internal static ResponseIssueSsccJob IssueSsccRefactoredAsync(RequestIssueSscc request, int userId, string connectionString)
        {
            // The job id is generated here and returned at once, so the caller can poll
            // GetIssueSsccJobStatus while the work runs.
            Guid jobId = Guid.NewGuid();

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                // The job row is inserted with status 0 and 0 percent before the background task
                // starts, so a poll can never miss the row.
                command.CommandText = @"
                    INSERT INTO dbo.sscc_issue_job
                    (job_id, created_by_user_id, request_json, status_code, progress_percent)
                    VALUES
                    (@job_id, @user_id, @request_json, 0, 0)";

                command.Parameters.AddWithValue("@job_id", jobId);
                command.Parameters.AddWithValue("@user_id", userId);
                // The whole request is serialized so the background job can rebuild it from the
                // row alone.
                command.Parameters.AddWithValue("@request_json", Newtonsoft.Json.JsonConvert.SerializeObject(request));
                command.ExecuteNonQuery();
            }

            // The job runs fire-and-forget on the thread pool and the returned Task is not
            // awaited. Its outcome is seen only through the sscc_issue_job row, which
            // ProcessIssueSsccJob writes in its own catch blocks.
            Task.Run(() => ProcessIssueSsccJob(jobId, connectionString));

            // boolval true only says that the job was queued. The outcome of the issue is read
            // later through GetIssueSsccJobStatus.
            return new ResponseIssueSsccJob
            {
                boolval = true,
                jobId = jobId.ToString()
            };
        }
        /// <summary>
        /// Reports one job's state. INVALID_JOB_ID and JOB_NOT_FOUND come back with boolval false,
        /// and a queued or running job without recent updates comes back as JOB_STALE. Any other
        /// job returns its status, progress, result position and error fields, where status 2 marks
        /// success and 3 failure, as written by ProcessIssueSsccJob.
        /// </summary>
        internal static ResponseIssueSsccJobStatus GetIssueSsccJobStatus(string jobId, int userId, string connectionString)
        {
            // A malformed id is answered with INVALID_JOB_ID, without touching the database.
            if (!Guid.TryParse(jobId, out Guid id))
                return new ResponseIssueSsccJobStatus { boolval = false, error = "INVALID_JOB_ID" };

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                command.CommandText = @"
                        SELECT 
                            status_code,
                            progress_percent,
                            result_document_position_id,
                            error_code,
                            error_message,
                            created_dt,
                            started_dt,
                            last_update_dt
                        FROM dbo.sscc_issue_job
                        WHERE job_id = @job_id";

                // The id is passed as a Guid, the same type IssueSsccRefactoredAsync stored.
                command.Parameters.AddWithValue("@job_id", id);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        return new ResponseIssueSsccJobStatus { boolval = false, error = "JOB_NOT_FOUND" };

                    // status_code and progress_percent are read with direct casts, which need
                    // non-null int values, while started_dt and last_update_dt may be NULL.
                    int statusCode = (int)reader["status_code"];
                    int progressPercent = (int)reader["progress_percent"];

                    DateTime createdDt = (DateTime)reader["created_dt"];
                    DateTime? startedDt = reader["started_dt"] == DBNull.Value ? (DateTime?)null : (DateTime)reader["started_dt"];
                    DateTime? lastUpdateDt = reader["last_update_dt"] == DBNull.Value ? (DateTime?)null : (DateTime)reader["last_update_dt"];

                    // The newest known timestamp wins. A job that was never started or updated
                    // falls back to its creation time.
                    DateTime lastProgressAt = lastUpdateDt ?? startedDt ?? createdDt;

                    // A job still queued (0) or running (1) whose newest timestamp is more than
                    // 180 seconds old is reported as stale instead of in progress. The cutoff is
                    // measured against DateTime.UtcNow, so it only holds if the stored timestamps
                    // are UTC; UpdateJob and UpdateJobProgress write them with SYSUTCDATETIME.
                    if ((statusCode == 0 || statusCode == 1) && (DateTime.UtcNow - lastProgressAt).TotalSeconds > 180)
                    {
                        return new ResponseIssueSsccJobStatus
                        {
                            boolval = false,
                            statusCode = statusCode,
                            progressPercent = progressPercent,
                            error = "JOB_STALE",
                            errorCode = "STALE_180S",
                            errorMessage = "Job has not updated for more than 180 seconds."
                        };
                    }

                    // Finished jobs, with status 2 or 3, are never reported as stale, however old.
                    // A NULL result id comes back as null, and NULL error fields become null
                    // through as string.
                    return new ResponseIssueSsccJobStatus
                    {
                        boolval = true,
                        statusCode = statusCode,
                        progressPercent = progressPercent,
                        resultDocumentPositionId = reader["result_document_position_id"] == DBNull.Value ? null : (int?)reader["result_document_position_id"],
                        errorCode = reader["error_code"] as string,
                        errorMessage = reader["error_message"] as string
                    };
                }
            }
        }

        /// <summary>
        /// Runs one SSCC issue job. It marks the job running, reads the stored request and its
        /// user, runs IssueSsccRefactored with progress reporting, and writes either status 2 with
        /// the result or status 3 with an error.
        /// </summary>
        private static void ProcessIssueSsccJob(Guid jobId, string connectionString)
        {
            // Every update opens its own connection, so job status writes do not join the work
            // connection or its transaction.
            void UpdateJob(int status, int percent, int? resultId = null, string errCode = null, string errMsg = null)
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    // started_dt is set only on the first status-1 write, and finished_dt on
                    // status 2, 3 or 4. The result id keeps its old value when @res is NULL. The
                    // error fields are written on every call, so the running updates leave them
                    // NULL.
                    command.CommandText = @"
                        UPDATE dbo.sscc_issue_job
                        SET status_code=@st,
                            progress_percent=@pc,
                            last_update_dt = SYSUTCDATETIME(),
                            started_dt = CASE WHEN @st=1 AND started_dt IS NULL THEN SYSUTCDATETIME() ELSE started_dt END,
                            finished_dt = CASE WHEN @st IN (2,3,4) THEN SYSUTCDATETIME() ELSE finished_dt END,
                            result_document_position_id = COALESCE(@res, result_document_position_id),
                            error_code = @ec,
                            error_message = @em
                        WHERE job_id=@id";

                    command.Parameters.AddWithValue("@st", status);
                    command.Parameters.AddWithValue("@pc", percent);
                    command.Parameters.AddWithValue("@res", (object)resultId ?? DBNull.Value);
                    command.Parameters.AddWithValue("@ec", (object)errCode ?? DBNull.Value);
                    command.Parameters.AddWithValue("@em", (object)errMsg ?? DBNull.Value);
                    command.Parameters.AddWithValue("@id", jobId);

                    command.ExecuteNonQuery();
                }
            }

            // Changes only the progress and the update time, moving a queued job (0) to running
            // (1). Any other status is kept, so a late progress write cannot undo a terminal
            // status.
            void UpdateJobProgress(int percent)
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    command.CommandText = @"
                        UPDATE dbo.sscc_issue_job
                        SET progress_percent = @pc,
                            last_update_dt = SYSUTCDATETIME(),
                            status_code = CASE WHEN status_code = 0 THEN 1 ELSE status_code END
                        WHERE job_id = @id";

                    command.Parameters.AddWithValue("@pc", percent);
                    command.Parameters.AddWithValue("@id", jobId);

                    command.ExecuteNonQuery();
                }
            }

            void ReportProgress(int processed, int total)
            {
                // With zero or a negative total no progress is written, which also avoids a
                // division by zero.
                if (total <= 0) return;
                // The multiplication is done in long so that processed * 100 cannot overflow int
                // on large counts. For example, 37 of 120 processed gives 3700 / 120 = 30 percent.
                int percent = (int)((processed * 100L) / total);
                // Progress is capped at 99, so 100 is only ever written together with a terminal
                // status (2 or 3).
                if (percent > 99) percent = 99; // terminal ostane do konca na 100 ali fail
                UpdateJobProgress(percent);
            }

            try
            {
                DbCommPosition dbCommPosition = new DbCommPosition();
                // ReportProgress is handed to the data layer as its JobProgressCallback, so a
                // progress write happens each time IssueSsccRefactored invokes it, each on a new
                // connection.
                DbCommPosition.JobProgressCallback progressCallback = ReportProgress;

                // The job is marked running before the request is loaded, so a failure while
                // reading or deserializing still ends in status 3 through the catch blocks.
                UpdateJob(status: 1, percent: 0);

                RequestIssueSscc request;
                int userId;
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    // The request is reloaded from the job row instead of being passed in memory.
                    command.CommandText = "SELECT request_json, created_by_user_id FROM dbo.sscc_issue_job WHERE job_id=@id";
                    command.Parameters.AddWithValue("@id", jobId);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // If the row is gone, the job ends silently and keeps the status written
                        // just above.
                        if (!reader.Read()) return;
                        // The user stored with the job becomes the acting user for the issue.
                        request = Newtonsoft.Json.JsonConvert.DeserializeObject<RequestIssueSscc>((string)reader["request_json"]);
                        userId = (int)reader["created_by_user_id"];
                    }
                }

                // Moving to 1 percent signals that the request was loaded, before the long-running
                // issue starts.
                UpdateJob(status: 1, percent: 1);

                ResponseIssueSscc response;
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    // No transaction is opened around the issue in this method.
                    response = dbCommPosition.IssueSsccRefactored(request, userId, command, progressCallback);
                }

                // Status 2 is success. The document position id returned by the issue is stored as
                // the result.
                UpdateJob(status: 2, percent: 100, resultId: response.idDocumentPosition);
            }
            catch (BusinessLogicException ex)
            {
                // Business errors and unexpected errors both end as status 3. Only the error code
                // tells them apart.
                UpdateJob(status: 3, percent: 100, errCode: "BUSINESS_LOGIC", errMsg: ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception ends the job with code UNHANDLED and the exception's
                // message.
                UpdateJob(status: 3, percent: 100, errCode: "UNHANDLED", errMsg: ex.Message);
            }
        }

        /// <summary>
        /// Runs the pallet inventory on one transaction, committing on success and rolling back on
        /// any exception before the error leaves the method.
        /// </summary>
        internal static ResponseInventorySscc InventorySscc(RequestInventorySscc requestInventorySscc, int user_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                using(SqlTransaction transaction = conn.BeginTransaction())
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    try {
                        // The command has to be enlisted in the transaction explicitly because it
                        // was created without it.
                        command.Transaction = transaction;
                        DbCommPosition dbCommPosition = new DbCommPosition();
                        ResponseInventorySscc response = dbCommPosition.InventorySscc(requestInventorySscc, user_id, command);
                        transaction.Commit();
                        return response;
                    } catch (BusinessLogicException ex)
                    {
                        transaction.Rollback();
                        // Business errors are rethrown after rollback. Any other error is replaced
                        // by a generic pallet-inventory error.
                        throw ex;
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        throw new BusinessLogicException(EnumErrorMsg.ERROR_ON_SSCC_INVENTORY);
                    }
                }
            }
        }


        /// <summary>
        /// Moves a pallet through DbCommPosition.MoveSscc, on a command without a transaction.
        /// </summary>
        internal static ResponseBoolean MoveSscc(RequestMoveSscc requestMoveSscc, int user_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommPosition dbCommPosition = new DbCommPosition();
                return dbCommPosition.MoveSscc(requestMoveSscc, user_id, command);
            }
        }

        /// <summary>
        /// Creates a pallet during issue through DbCommPosition.CreateSsccOnIssue, on a command
        /// without a transaction.
        /// </summary>
        internal static ResponseBoolean CreateSsccOnIssue(RequestCreateSscc requestCreateSscc, int user_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                DbCommPosition dbCommPosition = new DbCommPosition();
                return dbCommPosition.CreateSsccOnIssue(requestCreateSscc, user_id, command);
            }
        }
    }
}
