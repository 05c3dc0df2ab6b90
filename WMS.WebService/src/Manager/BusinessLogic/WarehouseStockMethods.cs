/*
 * Serves stock queries for the web service. Each method opens a fresh SQL Server connection from
 * the given connection string, and most bind an SqlCommand with empty text to it and hand that
 * command to a DbCommStock or DbCommHardReservations object that runs the query. Callers pass raw
 * string filters, and the private get...FilterParameters helpers pack them into the typed filter
 * objects DbCommStock expects, routing text, flag and date inputs through CommonFunctions
 * converters. The using blocks dispose command and connection when each call returns or throws, so
 * no connection outlives a call and the static methods share no state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Dynamic;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    public class WarehouseStockMethods
    {

        /// <summary>
        /// Returns the stock rows matching the filter arguments, or null when DbCommStock.getStock
        /// yields a null list, so callers must check for null and not only for an empty StockList.
        /// All filter arguments arrive as strings and getStockFilterParameters converts them before
        /// the query runs.
        /// </summary>
        public static ResponseStockList GetFilteredStockList(string productCode, string productId, string productName, string productSerial, string barcode, string productType, string locationCodeFrom, string locationCodeTo, string locationName, string productCategory1, string productCategory2, 
            string includeAmountZero, string includeInactiveArticles, string includeInactiveWarehouses, string rowCount, string warehouseId, string productDefaultLocationCode, string ignoreLotOrSerial, string ignoreLocation, string ignoreWarehouse,
            string ssccCode, string ssccInsertDateFrom, string ssccInsertDateTo, string ssccId, string comparisonCode, string connectionString)
        {
            ResponseStockList returnObject = null;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(String.Empty, conn)) //command vytvorim dole
            {
                // The connection is opened before the command is passed on, so DbCommStock sets
                // the command text and runs it on this open connection. If Open throws, the
                // exception propagates and no response object is created.
                conn.Open();
                returnObject = new ResponseStockList();
                returnObject.StockList = new DbCommStock().getStock(command, getStockFilterParameters(productCode, productId, productName, productSerial, barcode, productType,
                    locationCodeFrom, locationCodeTo, locationName, productCategory1, productCategory2,
                    includeAmountZero, includeInactiveArticles, includeInactiveWarehouses, rowCount, warehouseId, productDefaultLocationCode,
                    ignoreLotOrSerial, ignoreLocation, ignoreWarehouse, 
                    ssccCode, ssccInsertDateFrom, ssccInsertDateTo, ssccId, comparisonCode));

                // A null list collapses the whole response to null. An empty but non-null list is
                // still returned wrapped in a ResponseStockList.
                if (returnObject.StockList == null)
                    returnObject = null;
            }

            return returnObject;
        }

        /// <summary>
        /// Lists SSCC records. The five SSCC-specific arguments go to getSscc directly as raw
        /// strings, while the product and location arguments reuse the shared stock filter built by
        /// getStockFilterParameters.
        /// </summary>
        public static List<ResponseSscc> GetFilteredSsccList(string ssccCode, string ssccId, string ssccFromDt, string ssccToDt, string includeInactiveSscc,
            string productCode, string productId, string productName, string productSerial, string barcode, string productType, string locationCodeFrom, string locationCodeTo, string locationName, string productCategory1, string productCategory2, 
            string rowCount, string warehouseId, string productDefaultLocationCode, 
            string connectionString)
        {
            
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(String.Empty, conn)) //command vytvorim dole
            {
                conn.Open();
                // Eight nulls fill the stock-only slots of the shared filter: the three include
                // flags, the three ignore flags, and the SSCC code, both SSCC insert dates, SSCC
                // id and comparison code. These are null because the SSCC criteria are already
                // passed separately. The list is built before the return leaves the using blocks,
                // which then dispose the command and connection.
                return new DbCommStock().getSscc(command,
                    ssccCode, ssccId, ssccFromDt, ssccToDt, includeInactiveSscc,
                    getStockFilterParameters(productCode, productId, productName, productSerial, barcode, productType, locationCodeFrom, locationCodeTo, locationName, productCategory1, productCategory2,
                   null, null , null , rowCount, warehouseId, productDefaultLocationCode,
                   null, null, null,null,null,null,null,null));
            }
        }

        /// <summary>
        /// Returns movement log entries filtered by product, by source and destination location and
        /// warehouse (each with from/to code bounds and a name), by date range and by move type.
        /// The result is whatever DbCommStock.GetStockProductLog returns, including null.
        /// </summary>
        internal static List<ResponseStockProductLog> GetStockProductLogList(string productCode, string productName, string productSerial, string barcode, 
            string sourceLocationCodeFrom, string sourceLocationCodeTo, string sourceLocationName,
            string destinationLocationCodeFrom, string destinationLocationCodeTo, string destinationLocationName,
            string sourceWarehouseCodeFrom, string sourceWarehouseCodeTo, string sourceWarehouseName,
            string destinationWarehouseCodeFrom, string destinationWarehouseCodeTo, string destinationWarehouseName,
            string dateFrom, string dateTo, string moveType,
            string rowCount, string connectionString)
        {
            List<ResponseStockProductLog> returnObject = null;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(String.Empty, conn)) //command vytvorim dole
            {
                // The log result is stored and returned only after the using blocks have closed
                // the connection, so it is fully built by the time the caller gets it.
                conn.Open();
                returnObject = new DbCommStock().GetStockProductLog(command, 
                    getStockProductLogFilterParameters(productCode, productName, productSerial, barcode, 
                    sourceLocationCodeFrom, sourceLocationCodeTo, sourceLocationName,
                    destinationLocationCodeFrom, destinationLocationCodeTo, destinationLocationName,
                    sourceWarehouseCodeFrom, sourceWarehouseCodeTo, sourceWarehouseName,
                    destinationWarehouseCodeFrom, destinationWarehouseCodeTo, destinationWarehouseName,
                    dateFrom , dateTo , moveType, 
                    rowCount));
            }

            return returnObject;
        }

      
        /// <summary>
        /// Compares stock by product, location and warehouse. The ignoreLocation argument becomes
        /// the IgnoreLocations flag of the compare filter, and the show switches are converted to
        /// booleans in getStockCompareFilterParameters.
        /// </summary>
        internal static List<ResponseStockCompare> StockCompare(string productCode, string productName, string productSerial, string barcode,
            string locationCodeFrom, string locationCodeTo, string locationName,
            string warehouseCode, string warehouseName, string ignoreLocation, string ignoreProductSerials,
            string showBothZero, string showInactiveWarehouses,
            string showOnlyDifferences, string rowCount, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(String.Empty, conn)) //command vytvorim dole
            {
                conn.Open();
                return new DbCommStock().StockCompare(command, getStockCompareFilterParameters(productCode, productName, productSerial, barcode,
                    locationCodeFrom, locationCodeTo, locationName,
                    warehouseCode, warehouseName, ignoreLocation, ignoreProductSerials,
                    showBothZero, showInactiveWarehouses,
                    showOnlyDifferences, rowCount));
            }
        }

        /// <summary>
        /// Packs the stock filter strings into a DbCommStock.StockFilterParameters. Text criteria
        /// go through getStringOrNullIfEmpty, the include and ignore switches through getBoolean,
        /// and the two SSCC insert dates through getDateTimeOrNullIfEmpty. RowCount stays a string,
        /// so any numeric check is left to DbCommStock. The argument named productDefaultLocationId
        /// fills ProductDefaultLocationCode, and GetFilteredStockList passes its
        /// productDefaultLocationCode into that slot.
        /// </summary>
        private static DbCommStock.StockFilterParameters getStockFilterParameters(string productCode, string productId, string productName, string productSerial, string barcode, string productType,
            string locationCodeFrom, string locationCodeTo, string locationName, string productCategory1, string productCategory2,
             string includeAmountZero, string includeInactiveArticles, string includeInactiveWarehouses, string rowCount, string warehouseId, string productDefaultLocationId,
             string ignoreLotOrSerial, string ignoreLocation, string ignoreWarehouse,
             string ssccCode, string ssccInsertDateFrom, string ssccInsertDateTo, string ssccId, string comparisonCode)
        {
            DbCommStock.StockFilterParameters filterParameters = new DbCommStock.StockFilterParameters
            {
                ProductCode = CommonFunctions.getStringOrNullIfEmpty(productCode),
                ProductId = CommonFunctions.getStringOrNullIfEmpty(productId),
                ProductName = CommonFunctions.getStringOrNullIfEmpty(productName),
                ProductSerial = CommonFunctions.getStringOrNullIfEmpty(productSerial),
                Barcode = CommonFunctions.getStringOrNullIfEmpty(barcode),
                 LocationCodeFrom = CommonFunctions.getStringOrNullIfEmpty(locationCodeFrom),
                LocationCodeTo = CommonFunctions.getStringOrNullIfEmpty(locationCodeTo),
                LocationName = CommonFunctions.getStringOrNullIfEmpty(locationName),
               
                ProductCategory1 = CommonFunctions.getStringOrNullIfEmpty(productCategory1),
                ProductCategory2 = CommonFunctions.getStringOrNullIfEmpty(productCategory2),
                ProductType = CommonFunctions.getStringOrNullIfEmpty(productType),
                IncludeAmountZero = CommonFunctions.getBoolean(includeAmountZero),
                IncludeInactiveArticles = CommonFunctions.getBoolean(includeInactiveArticles),
                IncludeInactiveWarehouses = CommonFunctions.getBoolean(includeInactiveWarehouses),
                RowCount = CommonFunctions.getStringOrNullIfEmpty(rowCount),
                WarehouseId = CommonFunctions.getStringOrNullIfEmpty(warehouseId),
                ProductDefaultLocationCode = CommonFunctions.getStringOrNullIfEmpty(productDefaultLocationId),
                IgnoreLotOrSerial = CommonFunctions.getBoolean(ignoreLotOrSerial),
                IgnoreLocation = CommonFunctions.getBoolean(ignoreLocation),
                IgnoreWarehouse = CommonFunctions.getBoolean(ignoreWarehouse),
                SsccCode = CommonFunctions.getStringOrNullIfEmpty(ssccCode),
                SsccInsertDateFrom = CommonFunctions.getDateTimeOrNullIfEmpty(ssccInsertDateFrom),
                SsccInsertDateTo = CommonFunctions.getDateTimeOrNullIfEmpty(ssccInsertDateTo),
                SsccId = CommonFunctions.getStringOrNullIfEmpty(ssccId),
                ComparisonCode = CommonFunctions.getStringOrNullIfEmpty(comparisonCode)
            };

            return filterParameters;
        }

        /// <summary>
        /// Builds the movement-log filter the same way: every text field goes through
        /// getStringOrNullIfEmpty and the two date bounds through getDateTimeOrNullIfEmpty.
        /// MoveType and RowCount are kept as strings, and no value here goes through getBoolean.
        /// </summary>
        private static DbCommStock.StockProductLogFilterParameters getStockProductLogFilterParameters(string productCode, string productName, string productSerial, string barcode,
            string sourceLocationCodeFrom, string sourceLocationCodeTo, string sourceLocationName,
            string destinationLocationCodeFrom, string destinationLocationCodeTo, string destinationLocationName,
            string sourceWarehouseCodeFrom, string sourceWarehouseCodeTo, string sourceWarehouseName,
            string destinationWarehouseCodeFrom, string destinationWarehouseCodeTo, string destinationWarehouseName,
            string dateFrom, string dateTo, string moveType,
            string rowCount)
        {
            DbCommStock.StockProductLogFilterParameters filterParameters = new DbCommStock.StockProductLogFilterParameters
            {
                ProductCode = CommonFunctions.getStringOrNullIfEmpty(productCode),
                ProductName = CommonFunctions.getStringOrNullIfEmpty(productName),
                ProductSerial = CommonFunctions.getStringOrNullIfEmpty(productSerial),
                Barcode = CommonFunctions.getStringOrNullIfEmpty(barcode),

                SourceLocationCodeFrom = CommonFunctions.getStringOrNullIfEmpty(sourceLocationCodeFrom),

                SourceLocationCodeTo = CommonFunctions.getStringOrNullIfEmpty(sourceLocationCodeTo),
               
                SourceLocationName = CommonFunctions.getStringOrNullIfEmpty(sourceLocationName),
                DestinationLocationCodeFrom = CommonFunctions.getStringOrNullIfEmpty(destinationLocationCodeFrom),
                DestinationLocationCodeTo = CommonFunctions.getStringOrNullIfEmpty(destinationLocationCodeTo),
               
                DestinationLocationName = CommonFunctions.getStringOrNullIfEmpty(destinationLocationName),

                SourceWarehouseCodeFrom = CommonFunctions.getStringOrNullIfEmpty(sourceWarehouseCodeFrom),
                SourceWarehouseCodeTo = CommonFunctions.getStringOrNullIfEmpty(sourceWarehouseCodeTo),
                
                SourceWarehouseName = CommonFunctions.getStringOrNullIfEmpty(sourceWarehouseName),
                DestinationWarehouseCodeFrom = CommonFunctions.getStringOrNullIfEmpty(destinationWarehouseCodeFrom),
                DestinationWarehouseCodeTo = CommonFunctions.getStringOrNullIfEmpty(destinationWarehouseCodeTo),
              
                DestinationWarehouseName = CommonFunctions.getStringOrNullIfEmpty(destinationWarehouseName),

                DateFrom = CommonFunctions.getDateTimeOrNullIfEmpty(dateFrom),
                DateTo = CommonFunctions.getDateTimeOrNullIfEmpty(dateTo),
                
                MoveType = CommonFunctions.getStringOrNullIfEmpty(moveType),

                RowCount = CommonFunctions.getStringOrNullIfEmpty(rowCount)
            };

            return filterParameters;
        }


        /// <summary>
        /// Builds the compare filter. Codes and names go through getStringOrNullIfEmpty, and the
        /// five switches (ignore locations, ignore product serials, show both zero, show inactive
        /// warehouses, show only differences) go through getBoolean. RowCount is left as a string.
        /// </summary>
        private static DbCommStock.StockCompareFilterParameters getStockCompareFilterParameters(string productCode, string productName, string productSerial, string barcode,
            string locationCodeFrom, string locationCodeTo, string locationName,
            string warehouseCode, string warehouseName,
            string ignoreLocations, string ignoreProductSerials,
            string showBothZero, string showInactiveWarehouses,
            string showOnlyDifferences, string rowCount)
        {
            DbCommStock.StockCompareFilterParameters filterParameters = new DbCommStock.StockCompareFilterParameters
            {
                ProductCode = CommonFunctions.getStringOrNullIfEmpty(productCode),
                ProductName = CommonFunctions.getStringOrNullIfEmpty(productName),
                ProductSerial = CommonFunctions.getStringOrNullIfEmpty(productSerial),
                Barcode = CommonFunctions.getStringOrNullIfEmpty(barcode),
                LocationCodeFrom = CommonFunctions.getStringOrNullIfEmpty(locationCodeFrom),
                LocationCodeTo = CommonFunctions.getStringOrNullIfEmpty(locationCodeTo),
                LocationName = CommonFunctions.getStringOrNullIfEmpty(locationName),
                WarehouseCode = CommonFunctions.getStringOrNullIfEmpty(warehouseCode),
                WarehouseName = CommonFunctions.getStringOrNullIfEmpty(warehouseName),
                IgnoreLocations = CommonFunctions.getBoolean(ignoreLocations),
                IgnoreProductSerials = CommonFunctions.getBoolean(ignoreProductSerials),
                ShowBothZero = CommonFunctions.getBoolean(showBothZero),
                ShowInactiveWarehouses = CommonFunctions.getBoolean(showInactiveWarehouses),
                ShowOnlyDifferences = CommonFunctions.getBoolean(showOnlyDifferences),
                RowCount = CommonFunctions.getStringOrNullIfEmpty(rowCount)
            };

            return filterParameters;
        }

        /// <summary>
        /// Hands both the open command and the raw connection string to DbCommStock.GetErpStock for
        /// the given warehouse code and returns its boolean. The starting false is replaced by that
        /// result, and an exception from Open or the call propagates instead of returning false.
        /// </summary>
        internal static bool GetErpStock(string connectionString, string warehouseCode)
        {
            bool returnResult = false;

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(String.Empty, conn)) //command vytvorim dole
            {
                conn.Open();
                returnResult = new DbCommStock().GetErpStock(command, connectionString, warehouseCode);
            }

            return returnResult;
        }

        /// <summary>
        /// Returns the transfer request count from DbCommOther.GetTransferRequestCount, which
        /// receives only the connection string. The starting value -1 is overwritten by that
        /// result, and a failure in Open or in the call surfaces as an exception, not as -1.
        /// </summary>
        internal static int TransferRequestCount(string connectionString)
        {
            int returnResult = -1;

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(String.Empty, conn))
            {
                conn.Open();
                returnResult = new DbCommOther().GetTransferRequestCount(connectionString);
            }

            return returnResult;
        }

        /// <summary>
        /// Fetches hard reservations for a product and warehouse. productCode, warehouseId and
        /// numberOfRows are passed on unconverted as strings, with the command last, matching the
        /// argument order of DbCommHardReservations.GetHardReservations.
        /// </summary>
        internal static List<HardReservations> GetHardReservations(string productCode, string warehouseId, string numberOfRows, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(String.Empty, conn)) //command vytvorim dole
            {
                conn.Open();
                return new DbCommHardReservations().GetHardReservations(productCode, warehouseId, numberOfRows, command);
            }
        }


        /// <summary>
        /// Returns the stock transfer log. The text filters and date bounds go through as strings,
        /// while rowCount and moveType are parsed to int here. Unlike the other methods, this one
        /// opens the connection before creating the command; the command is still bound to it
        /// before it runs.
        /// </summary>
        public static List<ResponseStockTransferLog> GetStockTransferLog(string productCode, string productName, string productSerial, string locationFrom, string locationTo, string fromDt, string toDt, string rowCount, string moveType, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand(String.Empty, conn))
                {
                    // Int32.Parse runs after the connection is already open and throws on null,
                    // non-numeric or out-of-range input. For example, rowCount "50" becomes 50,
                    // but "" or "abc" throws, so callers must supply both values as integer text.
                    // The using blocks still close the connection when parsing throws.
                    return new DbCommStock().GetStockTransferLog(command, productCode, productName, productSerial, locationFrom, locationTo, fromDt, toDt, Int32.Parse(rowCount), Int32.Parse(moveType));
                }
            }
        }

        /// <summary>
        /// Returns the SSCC entries attached to one stock record. id_stock is passed on as a
        /// string, and the result comes back as a BindingList, not a List.
        /// </summary>
        internal static BindingList<StockSscc> GetStockSsccForStockId(string id_stock, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(String.Empty, conn)) //command vytvorim dole
            {
                conn.Open();
                return new DbCommStock().GetStockSsccForStockId(id_stock, command);
            }
        }

        /// <summary>
        /// Returns SSCC history rows for an SSCC code or id within a date range.
        /// includeTransferStockRows is already a bool, and DbCommStock.GetResponseViewSsccHistory
        /// receives both the command and the open connection itself.
        /// </summary>
        internal static List<ResponseSsccHistory> GetResponseViewSsccHistory(string ssccCode, string ssccId, string dateFrom, string dateTo, string numberOfRows, bool includeTransferStockRows, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(String.Empty, conn)) //command vytvorim dole
            {
                conn.Open();

                return new DbCommStock().GetResponseViewSsccHistory(ssccCode, ssccId, dateFrom, dateTo, numberOfRows, includeTransferStockRows , command, conn);
               
            }
            
        }
    }
}
