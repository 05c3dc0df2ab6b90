/*
 * Exposes the warehouse data-access classes as static methods that take a connection string and
 * plain arguments, open a SqlConnection, create a SqlCommand with empty text on it, and pass that
 * command to a DbComm… object, usually in a single call. Product, customer, analytics, location
 * status and location route searches first send their filter strings through private builders.
 * These builders trim each value and turn blank input into null before it lands in a
 * FilterParameters object. List getters differ on a null data-layer result: some swap in an empty
 * collection, others pass null on. Three location route writers receive the open connection
 * instead of a command, and no state is kept between calls.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Threading.Tasks;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.Komunikator;
using WMS.WebService.SupportClasses;
using RequestDocumentPosition = WMS.Domain.Android.Request.RequestDocumentPosition;

namespace WMS.WebService.Manager.BusinessLogic
{
    /// <summary>
    /// Service facade: each public method opens its own SqlConnection, runs one data-access call on
    /// a single command and disposes both at the end of the using blocks, so no connection or
    /// command is shared between calls. Exceptions from Open or from the data-access class are not
    /// caught here and go straight to the caller.
    /// </summary>
    public class MasterDataMethods
    {
        /// <summary>
        /// Returns whatever getProduct gives back, null included; unlike the customer list, there
        /// is no fallback to an empty list here.
        /// </summary>
        public static List<Product> GetFilteredProductList(string productCode, string productName, string productSerial, string barcode, string product_type, string rowCount,
                                                            string searchText, string id_status, string showInactiveProducts, string connectionString)
        {
            List<Product> result = null;

            // Creating the SqlConnection does not contact the server; a malformed connection
            // string is rejected by this constructor with ArgumentException, while an unreachable
            // server only shows up later at Open.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // The command starts with empty text; the data-access class sets CommandText and
                // parameters before executing it.
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    // The connection is opened after the command is created, but before any
                    // data-access call, because those calls execute on this command and need an
                    // open connection.
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    // The nine filter strings are normalised before the data call, e.g.
                    // productCode " P-1 " becomes "P-1" and an empty rowCount becomes null, so
                    // getProduct sees null for every filter the caller left blank.
                    DbCommProduct.FilterParameters filterParameters = getProductFilterParameters(productCode, productName, productSerial, barcode, product_type, rowCount, searchText, id_status, showInactiveProducts);
                    // getProduct receives the open command and the filled filter object; its
                    // return value is held in result until both using blocks have closed.
                    result = dbComm.getProduct(command, filterParameters);
                }
            }

            // Reached after the command and the connection are disposed; the list was already
            // built in memory by the data layer, so disposing them does not empty it.
            return result;
        }

        /// <summary>
        /// Never returns null: a null from the data layer is replaced by an empty list, so callers
        /// can enumerate the result without a null check.
        /// </summary>
        public static List<Customer> GetFilteredCustomerList(string customerCode, string customerName, string customerTaxNumber,
                                                            string isSupplier, string isBuyer, string isDepartment, string rowCount,
                                                            string searchText, string id_status, string connectionString)
        {
            List<Customer> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommCustomer dbComm = new DbCommCustomer();
                    // Text filters are trimmed or nulled, while isSupplier and isBuyer are turned
                    // into bool? values inside the builder, so "True" arrives as true and "yes"
                    // arrives as null.
                    DbCommCustomer.FilterParameters filterParameters = getCustomerFilterParameters(customerCode, customerName, customerTaxNumber, isSupplier, isBuyer,
                                                                                                    isDepartment, rowCount, searchText, id_status);
                    result = dbComm.getCustomer(command, filterParameters);

                    // Replacing null here makes an empty search and a missing result look the same
                    // to the caller: both give a list with Count 0.
                    if (result == null)
                    {
                        result = new List<Customer>();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The returned strings come straight from importCustomerRange, and the connection stays
        /// open for the whole batch. An empty or null list is passed through without any check.
        /// </summary>
        public static List<string> ImportCustomerRange(List<ImportCustomer> customerList, int workerId, string connectionString)
        {
            // Because return sits inside both using blocks, the list is computed first, then the
            // command and the connection are disposed in that order before the caller receives it.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommCustomer dbComm = new DbCommCustomer();
                    // workerId is passed through unchanged; this layer does not check that it is
                    // positive or that customerList holds any items.
                    return dbComm.importCustomerRange(command, workerId, customerList);
                }
            }
        }

        /// <summary>
        /// Product counterpart of ImportCustomerRange: the same connection and command handling,
        /// with the list handed to importProductRange and its strings returned exactly as that
        /// method gives them.
        /// </summary>
        public static List<string> ImportProductRange(List<ImportProduct> productList, int workerId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    return dbComm.importProductRange(command, workerId, productList);
                }
            }
        }

        /// <summary>
        /// The initial empty list is replaced by whatever getPrintHistoryFiles returns, so a null
        /// from the data layer still reaches the caller.
        /// </summary>
        public static List<FileData> GetPrintHistoryFiles(string searchText, string deliveryCarrierSettingId, string connectionString)
        {
            List<FileData> result = new List<FileData>();

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommOther dbComm = new DbCommOther();
                    // searchText and deliveryCarrierSettingId are passed as raw strings; neither
                    // is trimmed or turned into null as the product and customer filters are.
                    result = dbComm.getPrintHistoryFiles(command, searchText, deliveryCarrierSettingId);
                }
            }

            return result;
        }

        /// <summary>
        /// Passes fileName and deliveryCarrierSettingId to getPdfData and returns its string
        /// unchanged; nothing here decodes, checks or shortens the text.
        /// </summary>
        public static string GetPdfData(string fileName, string deliveryCarrierSettingId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommOther dbComm = new DbCommOther();
                    return dbComm.getPdfData(command, fileName, deliveryCarrierSettingId);
                }
            }
        }

        /// <summary>
        /// Both ids arrive already typed as int, so unlike the string-id methods there is no parse
        /// step that could throw before the data call; the string list comes back unchanged.
        /// </summary>
        public static List<string> GetPdfDataDocumentHead(int documentHeadId, int workerId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommOther dbComm = new DbCommOther();
                    return dbComm.getPdfDataForDocumentHead(command, documentHeadId, workerId);
                }
            }
        }

        /// <summary>
        /// Same rule as the customer list: a null from the data layer becomes an empty list.
        /// </summary>
        public static List<Analytics> GetFilteredAnalyticsList(string code, string name, string rowCount, string connectionString)
        {
            List<Analytics> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommAnalytics dbComm = new DbCommAnalytics();
                    // Only code, name and rowCount are filters here; for example code "  A1"
                    // becomes "A1", and a name of only spaces becomes null so no name filter is
                    // applied.
                    DbCommAnalytics.FilterParameters filterParameters = getAnalyticsFilterParameters(code, name, rowCount);
                    result = dbComm.getAnalytics(command, filterParameters);

                    if (result == null)
                    {
                        result = new List<Analytics>();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// All twelve filter strings are normalised to trimmed text or null, dates and RSSI bounds
        /// included; the text is not parsed into dates or numbers here.
        /// </summary>
        public static List<LocationWifiChart> GetFilteredLocationWifiStatus(string id, string barcode, string idLocation, string rssi, string maxRssi, string minRssi, string fromDate, string toDate, string idDeviceLicence, string deviceType, string warehouseId, string rowCount, string connectionString)
        {
            List<LocationWifiChart> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommLocationWifiStatus dbComm = new DbCommLocationWifiStatus();
                    // Arguments reach the builder by position, and all of them are strings, so its
                    // parameter order must match this call exactly: swapping minRssi and maxRssi
                    // here would still compile and would silently swap the bounds.
                    DbCommLocationWifiStatus.FilterParameters filterParameters = getLocationWifiStatusFilterParameters(id, barcode, idLocation, rssi, maxRssi, minRssi, fromDate, toDate, idDeviceLicence, deviceType, warehouseId, rowCount);
                    result = dbComm.getLocationWifiStatus(command, filterParameters);

                    if (result == null)
                    {
                        result = new List<LocationWifiChart>();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Only Barcode, FromDate and ToDate are set on the filter; every other filter field keeps
        /// its default from the parameterless constructor.
        /// </summary>
        public static List<LocationWifiChart> GetPositionListForLocationWifiStatus(string barcode, string fromDate, string toDate, string connectionString)
        {
            List<LocationWifiChart> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommLocationWifiStatus dbComm = new DbCommLocationWifiStatus();
                    DbCommLocationWifiStatus.FilterParameters filterParameters = getLocationWifiStatusPositionParameters(barcode, fromDate, toDate);
                    // A different data-layer method from the filtered list above, although both
                    // take the same FilterParameters type; only the three fields set by the
                    // position builder carry caller input.
                    result = dbComm.getPositionLocationWifiStatus(command, filterParameters);

                    if (result == null)
                    {
                        result = new List<LocationWifiChart>();
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Uses no filter; a null result becomes an empty list.
        /// </summary>
        public static List<LocationWifiPicker> GetLocationWifiStatusPicker(string connectionString)
        {
            List<LocationWifiPicker> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommLocationWifiStatus dbComm = new DbCommLocationWifiStatus();
                    // getLocationWifiStatusPicker receives only the command, so nothing the caller
                    // passes can narrow the query it runs.
                    result = dbComm.getLocationWifiStatusPicker(command);

                    if (result == null)
                    {
                        result = new List<LocationWifiPicker>();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The raw strings go to the data layer without getStringOrNullIfEmpty, so whitespace-only
        /// input is not turned into null here.
        /// </summary>
        public static List<Truck> GetFilteredTruckList(string truckName, string registryNumber, string searchText, string connectionString)
        {
            List<Truck> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommTrucks dbComm = new DbCommTrucks();
                    // The arguments keep the same order as this method's own parameters, with the
                    // command last, which differs from the product calls that take the command
                    // first.
                    result = dbComm.getFilteredTruckList(command, truckName, registryNumber, searchText);

                    if (result == null)
                    {
                        result = new List<Truck>();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the string produced by insertToTruck; this layer neither checks truck for null
        /// nor reads the returned text, and the truck goes before the command in the call.
        /// </summary>
        public static string InsertToTruck(Truck truck, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommTrucks dbComm = new DbCommTrucks();
                    return dbComm.insertToTruck(truck, command);
                }
            }
        }

        /// <summary>
        /// Same shape as InsertToTruck, with editTruck doing the update on the open command; any
        /// text it returns is handed back unchanged.
        /// </summary>
        public static string EditTruck(Truck truck, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommTrucks dbComm = new DbCommTrucks();
                    return dbComm.editTruck(truck, command);
                }
            }
        }

        /// <summary>
        /// Passes the whole Truck object to deleteTruck rather than an id, so the caller must fill
        /// in whatever fields that method reads to find the row.
        /// </summary>
        public static string DeleteTruck(Truck truck, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommTrucks dbComm = new DbCommTrucks();
                    return dbComm.deleteTruck(truck, command);
                }
            }
        }

        /// <summary>
        /// A transaction id is taken for route.id_worker on the same open command before the route
        /// is added, so both calls share one connection. route must not be null, because its
        /// id_worker is read first.
        /// </summary>
        public static Route AddRoute(Route route, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    // Must come before addRoute, which needs this id as an argument.
                    long transactionId = CommonFunctions.GetTransactionId(route.id_worker, command);

                    // If GetTransactionId throws, this line and addRoute are never reached, so no
                    // route is added without a transaction id.
                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    // The Route returned is whatever addRoute gives back; this method does not
                    // copy anything from it into the route argument.
                    return dbComm.addRoute(route, transactionId, command);
                }
            }
        }

        /// <summary>
        /// Unlike AddRoute, no transaction id is fetched first; editRoute gets only the route and
        /// the open command, and its string result is returned unchanged.
        /// </summary>
        public static string EditRoute(Route route, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.editRoute(route, command);
                }
            }
        }

        /// <summary>
        /// The whole list and the user id go to one data call on one connection; an empty or null
        /// list is not caught here and reaches the data layer as given.
        /// </summary>
        public static string InsertToPickingProofOfDelivery(List<PickingProofOfDelivery> pickingProofOfDeliveryList, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.insertToPickingProofOfDelivery(pickingProofOfDeliveryList, userId, command);
                }
            }
        }

        /// <summary>
        /// Takes a RouteData rather than the list used by the insert and delete methods, and no
        /// user id; the string from updatePickingProofOfDelivery is returned as is.
        /// </summary>
        public static string UpdatePickingProofOfDelivery(RouteData routeData, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.updatePickingProofOfDelivery(routeData, command);
                }
            }
        }

        /// <summary>
        /// Mirrors InsertToPickingProofOfDelivery: the same arguments and the same single
        /// connection, with deleteFromPickingProofOfDelivery doing the work.
        /// </summary>
        public static string DeleteFromPickingProofOfDelivery(List<PickingProofOfDelivery> pickingProofOfDeliveryList, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.deleteFromPickingProofOfDelivery(pickingProofOfDeliveryList, userId, command);
                }
            }
        }

        public static string UpdateRoutePlanStatus(Route routePlan, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    // The third argument is fixed to true here, so callers of this method cannot
                    // choose it.
                    return dbComm.updateRoutePlanStatus(routePlan, command, true);
                }
            }
        }

        /// <summary>
        /// Int32.Parse throws FormatException on text that is not a number and
        /// ArgumentNullException on null, before the data layer is reached.
        /// </summary>
        public static bool CheckIfAllPickingHeadsForRoutePlanAreClosed(string idRoutePlan, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    // Int32.Parse accepts surrounding spaces, so " 15 " gives 15, but "15.0"
                    // throws FormatException and "3000000000" throws OverflowException, each after
                    // Open has already succeeded.
                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    // The id is parsed only after the connection has been opened.
                    return dbComm.checkIfAllPickingHeadsForRoutePlanAreClosed(Int32.Parse(idRoutePlan), command);
                }
            }
        }

        /// <summary>
        /// All nine filters, dates included, reach getFilteredRoutePlanList as raw strings; any
        /// parsing or blank handling happens there, and its list is returned with no null
        /// replacement.
        /// </summary>
        public static List<Route> GetFilteredRoutePlanList(string idRoutePlan, string searchText, string routeUser, string meansOfTransportName, 
                                                           string dateFromRoutePlan, string dateToRoutePlan, string dateFromPreparationOfGoods, string dateToPreparationOfGoods,
                                                           string status, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.getFilteredRoutePlanList(idRoutePlan, searchText, routeUser, meansOfTransportName, dateFromRoutePlan, dateToRoutePlan,
                                                           dateFromPreparationOfGoods, dateToPreparationOfGoods, status, command);
                }
            }
        }

        /// <summary>
        /// idRoutePlan stays a string here, unlike CheckIfAllPickingHeadsForRoutePlanAreClosed, so
        /// a non-numeric id is not rejected before the data call.
        /// </summary>
        public static string SendExpectedDeliveryDateToErp(string idRoutePlan, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.sendExpectedDeliveryDateToErp(idRoutePlan, command);
                }
            }
        }

        /// <summary>
        /// Counterpart of SendExpectedDeliveryDateToErp, with the same raw string id, the same
        /// single data call and the string result returned unchanged.
        /// </summary>
        public static string DeleteExpectedDeliveryDateFromErp(string idRoutePlan, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.deleteExpectedDeliveryDateFromErp(idRoutePlan, command);
                }
            }
        }

        /// <summary>
        /// lockDocument is a string and is passed on unparsed, so which values it accepts is
        /// decided entirely by lockDocumentInErp.
        /// </summary>
        public static string LockDocumentInErp(string idRoutePlan, string lockDocument, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    // connectionString is also passed down along with the open command.
                    return dbComm.lockDocumentInErp(idRoutePlan, lockDocument, connectionString, command);
                }
            }
        }

        /// <summary>
        /// Returns the RouteData from getPickingRoutePlan unchanged, null included; the id is again
        /// a raw string and is not trimmed.
        /// </summary>
        public static RouteData GetPickingRoutePlan(string idRoutePlan, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.getPickingRoutePlan(idRoutePlan, command);
                }
            }
        }

        /// <summary>
        /// Only the optimise call is awaited. The connection and command are disposed when that
        /// awaited task finishes, so the work must not keep using the command after it completes.
        /// </summary>
        public static async Task<bool> OptimizeRoutePlan(RequestRoutePlan requestRoutePlan, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    // Open is synchronous, so this method blocks until the connection is ready and
                    // only the optimise call itself is asynchronous.
                    connection.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    // An exception from the awaited task surfaces at this await, and the using
                    // blocks still dispose the command and connection while it propagates to the
                    // caller.
                    return await dbComm.optimizeRoutePlan(requestRoutePlan, command);
                }
            }
        }

        /// <summary>
        /// Synchronous companion of OptimizeRoutePlan: it takes the same RequestRoutePlan type and
        /// returns the bool from useOptimizedRoutePlan directly, with no await.
        /// </summary>
        public static bool UseOptimizedRoutePlan(RequestRoutePlan requestRoutePlan, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.useOptimizedRoutePlan(requestRoutePlan, command);
                }
            }
        }

        /// <summary>
        /// The route plan id is already an int, so nothing is parsed here; the polyline response is
        /// returned exactly as the data layer builds it.
        /// </summary>
        public static ResponseOptimizeRoutePolyline GetRoutePlanPolyline(int idRoutePlan, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.getRoutePlanPolyline(idRoutePlan, command);
                }
            }
        }

        /// <summary>
        /// All filters are passed on as raw strings without normalising, unlike the product and
        /// customer lists.
        /// </summary>
        public static BindingList<PickingProofOfDelivery> GetPickingDocumentsForRoutePlan(string pickingHeadId, string status, string documentType, string pickingErpHead, string insertDtFrom, string insertDtTo,
                                                                                          string customerCodeOrName, string warehouseCodeOrName, string analyticsCodeOrName, string documentErpSettingsId,
                                                                                          string searchText, string numberOfRows, string forRoutePlan, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();

                    // Fourteen arguments are passed by position with the command last; all
                    // thirteen filters are strings, so a swap between any two of them would
                    // compile and quietly change the query.
                    return dbComm.getPickingDocumentsForRoutePlan(pickingHeadId, status, documentType, pickingErpHead, insertDtFrom, insertDtTo,
                                                                    customerCodeOrName, warehouseCodeOrName, analyticsCodeOrName, documentErpSettingsId,
                                                                    searchText, numberOfRows, forRoutePlan, command);
                }
            }
        }

        public static List<RouteData> GetRoutePlanCalendarData(string routePlanName, string status, string dateFrom, string dateTo, string deliveryManName, string truckName, string erpHead, string wmsHead, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();

                    // The eight filters are strings passed without normalising; as with the
                    // picking documents, a swapped argument would still compile, so keep this
                    // order in step with getRoutePlanCalendarData.
                    return dbComm.getRoutePlanCalendarData(routePlanName, status, dateFrom, dateTo, deliveryManName, truckName, erpHead, wmsHead, command);
                }
            }
        }

        /// <summary>
        /// route and userId go to updateRouteDate together; the bool result is returned without a
        /// retry or a second check.
        /// </summary>
        public static bool UpdateRouteDate(Route route, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    return dbComm.updateRouteDate(route, userId, command);
                }
            }
        }

        /// <summary>
        /// The whole route list is handled on one connection by a single closeRoute call.
        /// </summary>
        public static bool CloseRoute(List<Route> routeList, int userId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommRoutePlan dbComm = new DbCommRoutePlan();
                    // An empty or null routeList is not caught here; it reaches closeRoute as
                    // given, together with the user id.
                    return dbComm.closeRoute(routeList, userId, command);
                }
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns a null id into 0 and throws FormatException on non-numeric text.
        /// When no customer is found, an empty Customer object is returned instead of null.
        /// </summary>
        public static Customer GetCustomerById(string customerId, string connectionString)
        {
            Customer result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommCustomer dbComm = new DbCommCustomer();
                    // Convert.ToInt32 runs inside the using block, after Open, so a bad id still
                    // costs one connection open.
                    result = dbComm.GetCustomer(command, Convert.ToInt32(customerId));

                    // Callers that need to tell a missing customer apart must look at the fields
                    // of the returned object, since a test for null never succeeds on this
                    // method's result.
                    if (result == null)
                    {
                        result = new Customer();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lookup list without any filter: only the command reaches getProductTypeList.
        /// </summary>
        public static List<ProductType> GetProductTypeList(string connectionString)
        {
            List<ProductType> productTypeList = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    productTypeList = dbComm.getProductTypeList(command);

                    // A null result becomes an empty list so callers can always enumerate it.
                    if (productTypeList == null) productTypeList = new List<ProductType>();
                }
            }

            return productTypeList;
        }

        public static List<ProductStatus> GetProductStatusList(string connectionString)
        {
            List<ProductStatus> productStatusList = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    productStatusList = dbComm.getProductStatusList(command);

                    // Same fallback as the product type list, so the status list returned to the
                    // caller can be enumerated without a null check.
                    if (productStatusList == null) productStatusList = new List<ProductStatus>();
                }
            }

            return productStatusList;
        }

        /// <summary>
        /// Returns the data-layer result unchanged, so null can reach the caller.
        /// </summary>
        internal static List<ProductCategory> GetProductCategoryList(string searchText, string connectionString)
        {
            List<ProductCategory> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    // searchText is not trimmed, so "  " is sent as is rather than as null; here
                    // the command comes last, unlike getProduct where it comes first.
                    result = dbComm.GetProductCategoryList(searchText, command);
                }
            }

            return result;
        }

        /// <summary>
        /// onlyInStock and the other filters are passed on as given, without normalising.
        /// </summary>
        internal static List<ProductSerial> GetProductSerialOrLotList(string productId, bool onlyInStock, string searchText, string idLocationRoot, string connectionString)
        {
            List<ProductSerial> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    // productId and idLocationRoot stay strings here, so a malformed id is not
                    // caught before the data call, and onlyInStock is the only typed filter.
                    result = dbComm.GetProductSerialOrLotList(productId, onlyInStock, searchText, idLocationRoot, command);
                }
            }

            return result;
        }

        /// <summary>
        /// Internal, like the other per-product lookups, so it can be called only from within this
        /// assembly; the list is returned unchanged, null included.
        /// </summary>
        internal static List<ProductAlternativeBarcode> GetAlternativeBarcodesList(string productId, string connectionString)
        {
            List<ProductAlternativeBarcode> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    result = dbComm.GetAlternativeBarcodesList(productId, command);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the data-layer list unchanged; productId is a raw string and is not trimmed or
        /// converted to a number here.
        /// </summary>
        internal static List<DefaultLocationItem> GetDefaultLocationList(string productId, string connectionString)
        {
            List<DefaultLocationItem> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    result = dbComm.GetDefaultLocationList(productId, command);
                }
            }

            return result;
        }

        /// <summary>
        /// The product id, warehouse code and location code are passed together to the delete call;
        /// none is checked for blank input, so an empty code reaches the data layer as an empty
        /// string.
        /// </summary>
        public static bool DeleteDefaultLocationList(string productId, string warehouseCode, string locationCode, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    return dbComm.DeleteDefaultLocationList(productId, warehouseCode, locationCode, command);
                }
            }
        }

        /// <summary>
        /// Internal lookup with the same shape as GetDefaultLocationList, going through
        /// GetProductDefaultZoneList and returning its list without a null fallback.
        /// </summary>
        internal static List<ProductDefaultZone> GetProductDefaultZoneList(string productId, string connectionString)
        {
            List<ProductDefaultZone> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    result = dbComm.GetProductDefaultZoneList(productId, command);
                }
            }

            return result;
        }

        /// <summary>
        /// The transfer lists pass their filters on unnormalised.
        /// </summary>
        public static List<TransferTablesData> GetTransferList(string transferType, string fromDt, string toDt, string transferId, string srch, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();
                    // transferType, the two dates and transferId go to GetTransferList as raw
                    // strings with the command last; the list is returned without a null fallback.
                    return dbComm.GetTransferList(transferType, fromDt, toDt, transferId, srch, command);
                }
            }
        }

        /// <summary>
        /// Like GetTransferList, but with a head filter instead of a transfer type and id; fromDt
        /// and toDt are still unparsed strings.
        /// </summary>
        public static List<TransferTablesDataSaop> GetTransferSaopList(string fromDt, string toDt, string head, string srch, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();
                    return dbComm.GetTransferSaopList(fromDt, toDt, head, srch, command);
                }
            }
        }

        /// <summary>
        /// No filters: the command alone goes to GetTransferAmount and its object is returned as it
        /// comes.
        /// </summary>
        public static TransferTablesAmountData GetTransferAmount(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();
                    return dbComm.GetTransferAmount(command);
                }
            }
        }

        public static bool InsertToTransferInOrOut(TransferTablesData edit, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    // Unlike the neighbouring methods, this one uses an ImportDocument instance,
                    // not DbCommProduct, for the insert; the command is prepared the same way.
                    ImportDocument dbComm = new ImportDocument();
                    return dbComm.InsertToTransferInOrOut(edit, command);
                }
            }
        }

        public static List<LocationRoute> GetFilteredLocationInventoryList(string routeTitle, string weightFrom, string weightTo, string routeId, string unfinishedRoutesCheck, string connectionString)
        {
            List<LocationRoute> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommLocationRoute dbComm = new DbCommLocationRoute();
                    // The five-argument call resolves to the public overload, which builds
                    // DbCommLocationRoute.FilterParameters; a blank routeTitle, for instance, is
                    // sent as null.
                    DbCommLocationRoute.FilterParameters filterParameters = getLocationRouteFilterParameters(routeTitle, weightFrom, weightTo, routeId, unfinishedRoutesCheck);
                    // Here the filter object comes before the command, and a null result is
                    // returned as null, with no empty-list replacement.
                    result = dbComm.getFilteredLocationInventoryList(filterParameters, command);
                }
            }

            return result;
        }

        public static List<LocationRoutePathSelector> GetFilteredLocationRoutePathsList(string warehouse, string connectionString)
        {
            List<LocationRoutePathSelector> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSearchLocationRoutePath dbComm = new DbCommSearchLocationRoutePath();
                    // warehouse is normalised on the way in, so " W1 " is sent as "W1" and a blank
                    // warehouse as null.
                    DbCommSearchLocationRoutePath.FilterParameters filterParameters = getLocationRouteFilterParameters(warehouse);
                    // No null fallback: whatever getFilteredLocationRoutePathsList returns, null
                    // included, reaches the caller.
                    result = dbComm.getFilteredLocationRoutePathsList(filterParameters, command);
                }
            }

            return result;
        }

        /// <summary>
        /// Three steps run on one connection with no transaction: merge the product, merge the
        /// serials, then delete the serials marked for deletion. A failure in a later step does not
        /// undo the steps already done. A null or empty serial list, or a null or empty deletion
        /// list, skips that step. productSerialCombined itself must not be null.
        /// </summary>
        public static Product MergeProduct(ProductSerialCombined productSerialCombined, int worker_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();

                    // product
                    Product result = dbComm.MergeProduct(command, productSerialCombined.product, worker_id);

                    // serials
                    List<ProductSerial> productSerialList = new List<ProductSerial>();
                    // The null test runs first and && stops there, so Count is never read on a
                    // null list.
                    if (productSerialCombined.productSerialList != null && productSerialCombined.productSerialList.Count > 0)
                        productSerialList = dbComm.MergeProductSerials(command, productSerialCombined.productSerialList, worker_id);

                    // deleted serials
                    bool isDeleted = false;
                    // Deletion runs after the serial merge on the same command, so a serial that
                    // appears in both lists is merged before it is deleted.
                    if (productSerialCombined.deletedProductSerialIdList != null && productSerialCombined.deletedProductSerialIdList.Count > 0)
                        isDeleted = dbComm.DeleteProductSerials(command, productSerialCombined.deletedProductSerialIdList, worker_id);

                    return result;
                }
            }
        }
        
        /// <summary>
        /// The whole barcode list goes to one DeleteAlternativeCodes call with the worker id; the
        /// bool it returns is passed straight back.
        /// </summary>
        public static bool DeleteAlternativeCodes(List<ProductAlternativeBarcode> productAlternativeBarcodeList, int worker_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();

                    return dbComm.DeleteAlternativeCodes(command, productAlternativeBarcodeList, worker_id);
                }
            }
        }

        /// <summary>
        /// productId and worker_id are ints, so nothing is parsed here; the component list is
        /// returned without a null fallback.
        /// </summary>
        public static List<ProductComponent> GetProductComponents(int productId, int worker_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();

                    return dbComm.GetProductComponents(command, productId, worker_id);
                }
            }
        }

        public static bool AddProductComponent(ProductComponent productComponent, int worker_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();

                    // Storing the result in a local and then returning it behaves the same as
                    // returning the call directly: the value is fixed before both using blocks
                    // dispose.
                    bool result = dbComm.AddProductComponent(command, productComponent, worker_id);

                    return result;
                }
            }
        }

        /// <summary>
        /// Mirror of AddProductComponent: the same arguments and order, with DeleteProductComponent
        /// doing the removal and its bool returned.
        /// </summary>
        public static bool DeleteProductComponent(ProductComponent productComponent, int worker_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();

                    bool result = dbComm.DeleteProductComponent(command, productComponent, worker_id);

                    return result;
                }
            }
        }

        public static Customer MergeCustomer(Customer customer, int worker_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommCustomer dbComm = new DbCommCustomer();
                    // Unlike MergeProduct, this is a single step; the Customer returned by
                    // MergeCustomer is handed back unchanged.
                    return dbComm.MergeCustomer(command, customer, worker_id);
                }
            }
        }

        public static bool UpdateProductSerialDueDate(ProductSerial productSerial, int worker_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommProduct dbComm = new DbCommProduct();
                    // Here the command comes last, while the MergeProduct calls put it first; keep
                    // to each data method's own argument order when editing.
                    return dbComm.UpdateProductSerialDueDate(productSerial, worker_id, command);
                }
            }
        }

        /// <summary>
        /// Every filter value is normalised to trimmed text or null; RowCount and
        /// ShowInactiveProducts stay strings, so any parsing of them happens in the data layer.
        /// </summary>
        private static DbCommProduct.FilterParameters getProductFilterParameters(string productCode, string productName, string productSerial, string barcode, string product_type, string rowCount, 
                                                                                string searchText, string id_status, string showInactiveProducts)
        {
            // Starts from the parameterless constructor, so any field not assigned below keeps its
            // default value.
            DbCommProduct.FilterParameters result = new DbCommProduct.FilterParameters();
            result.ProductCode = getStringOrNullIfEmpty(productCode);
            result.ProductName = getStringOrNullIfEmpty(productName);
            result.ProductSerial = getStringOrNullIfEmpty(productSerial);
            // Repeats the previous assignment with the same input, so the result does not change.
            result.ProductSerial = getStringOrNullIfEmpty(productSerial);
            result.Barcode = getStringOrNullIfEmpty(barcode);
            // product_type is stored as ProductType and id_status as ProductStatus, so the
            // parameter names differ from the field names they fill.
            result.ProductType = getStringOrNullIfEmpty(product_type);
            result.ProductStatus = getStringOrNullIfEmpty(id_status);
            result.SearchText = getStringOrNullIfEmpty(searchText);
            // A row count of " 50 " becomes "50" and a blank one becomes null; no numeric check is
            // made.
            result.RowCount = getStringOrNullIfEmpty(rowCount);
            result.ShowInactiveProducts = getStringOrNullIfEmpty(showInactiveProducts);

            return result;
        }
        /// <summary>
        /// Customer filter builder: text fields go through the same normaliser as the product
        /// filter, while the supplier and buyer flags go through bool.TryParse.
        /// </summary>
        private static DbCommCustomer.FilterParameters getCustomerFilterParameters(string customerCode, string customerName, string customerTaxNum, string isSupplier, string isBuyer,
                                                                                    string isDepartment, string rowCount, string searchText, string id_status)
        {
            DbCommCustomer.FilterParameters result = new DbCommCustomer.FilterParameters();
            result.CustomerCode = getStringOrNullIfEmpty(customerCode);
            result.CustomerName = getStringOrNullIfEmpty(customerName);
            result.CustomerTaxNum = getStringOrNullIfEmpty(customerTaxNum);
            // An unset flag, or text bool.TryParse rejects (for example "yes" or "1"), becomes
            // null rather than false, so the filter is skipped instead of matching only
            // non-suppliers; "True" and "false" parse in either case.
            result.IsSupplier = bool.TryParse(getStringOrNullIfEmpty(isSupplier), out bool isSupplierAsBoolean) ? isSupplierAsBoolean : (bool?)null;
            // The buyer flag is parsed the same way as the supplier flag.
            result.IsBuyer = bool.TryParse(getStringOrNullIfEmpty(isBuyer), out bool isBuyerAsBoolean) ? isBuyerAsBoolean : (bool?)null;
            // Passed on as trimmed text or null, unlike the supplier flag above, which is parsed
            // to bool?.
            result.IsDepartment = getStringOrNullIfEmpty(isDepartment);
            result.RowCount = getStringOrNullIfEmpty(rowCount);
            result.SearchText = getStringOrNullIfEmpty(searchText);
            // id_status goes to IdStatus as trimmed text, e.g. " 1 " gives "1".
            result.IdStatus = getStringOrNullIfEmpty(id_status);

            return result;
        }

        /// <summary>
        /// Three-field builder; the same normaliser gives, for instance, Name null when name is "
        /// ".
        /// </summary>
        private static DbCommAnalytics.FilterParameters getAnalyticsFilterParameters(string code, string name, string rowCount)
        {
            DbCommAnalytics.FilterParameters result = new DbCommAnalytics.FilterParameters();
            result.Code = getStringOrNullIfEmpty(code);
            result.Name = getStringOrNullIfEmpty(name);
            result.RowCount = getStringOrNullIfEmpty(rowCount);

            return result;
        }
        /// <summary>
        /// RSSI values and dates stay text, so " -70 " is sent as "-70" and not as a number.
        /// </summary>
        private static DbCommLocationWifiStatus.FilterParameters getLocationWifiStatusFilterParameters(string id, string barcode, string idLocation, string rssi, string maxRssi, string minRssi, string fromDate, string toDate, string idDeviceLicence, string deviceType, string warehouseId, string rowCount)
        {
            DbCommLocationWifiStatus.FilterParameters result = new DbCommLocationWifiStatus.FilterParameters();
            // Id is kept as text like the other ids here, e.g. "0012" stays "0012" rather than
            // becoming 12.
            result.Id = getStringOrNullIfEmpty(id);
            result.IdLocation = getStringOrNullIfEmpty(idLocation);
            result.Barcode = getStringOrNullIfEmpty(barcode);
            result.Rssi = getStringOrNullIfEmpty(rssi);
            result.MaxRssi = getStringOrNullIfEmpty(maxRssi);
            result.MinRssi = getStringOrNullIfEmpty(minRssi);
            result.FromDate = getStringOrNullIfEmpty(fromDate);
            result.ToDate = getStringOrNullIfEmpty(toDate);
            result.IdDeviceLicence = getStringOrNullIfEmpty(idDeviceLicence);
            result.DeviceType = getStringOrNullIfEmpty(deviceType);
            result.RowCount = getStringOrNullIfEmpty(rowCount);
            // This field goes through the CommonFunctions helper instead of the local
            // getStringOrNullIfEmpty, so a change to the local normaliser does not reach
            // WarehouseId.
            result.WarehouseId = CommonFunctions.getStringOrNullIfEmpty(warehouseId);

            return result;
        }

        private static DbCommLocationWifiStatus.FilterParameters getLocationWifiStatusPositionParameters(string barcode, string fromDate, string toDate)
        {
            DbCommLocationWifiStatus.FilterParameters result = new DbCommLocationWifiStatus.FilterParameters();
            // A blank barcode becomes null here, so the position query receives null for the
            // barcode rather than an empty string.
            result.Barcode = getStringOrNullIfEmpty(barcode);
            result.FromDate = getStringOrNullIfEmpty(fromDate);
            result.ToDate = getStringOrNullIfEmpty(toDate);

            return result;
        }

        /// <summary>
        /// Filter normaliser used by every get…FilterParameters builder: null, empty and
        /// whitespace-only input all become null, so the data layer only has to test for null to
        /// treat a filter as "not set"; any other value comes back trimmed, e.g. "  ABC " gives
        /// "ABC" and "   " gives null.
        /// </summary>
        private static string getStringOrNullIfEmpty(string value)
        {
            // Checked before Trim, because calling Trim on a null string would throw
            // NullReferenceException.
            if (value == null)
                return null;

            // Trim runs twice, once for the emptiness test and once for the return value; both
            // calls give the same result, so the value tested is the value returned.
            return !string.IsNullOrEmpty(value.Trim()) ? value.Trim() : null;
        }

        public static List<SystemLog> GetFilteredSystemLogsList(string rowCount, string fromDt, string toDt, string courier, string search, string connectionString)
        {
            List<SystemLog> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    // None of the five filters is normalised; rowCount and the dates go to
                    // getSystemLogs as raw strings, with the command passed first.
                    result = dbComm.getSystemLogs(command, rowCount, fromDt, toDt, courier, search);

                    if (result == null)
                        result = new List<SystemLog>();
                }
            }

            return result;
        }

        /// <summary>
        /// Int32.Parse(eventType) throws on null or non-numeric input, so an event type is always
        /// required; a null log result becomes an empty list.
        /// </summary>
        public static List<SysEventLog> GetSysEventLog(string rowCount, string fromDt, string toDt, string eventType, string search, string connectionString)
        {
            List<SysEventLog> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    // Only eventType is parsed; rowCount, fromDt, toDt and search reach
                    // getSysEventLog as raw strings. For example " 3 " parses to 3, while ""
                    // throws FormatException after the connection has been opened.
                    result = dbComm.getSysEventLog(command, rowCount, fromDt, toDt, Int32.Parse(eventType), search);

                    if (result == null)
                        result = new List<SysEventLog>();
                }
            }

            return result;
        }

        /// <summary>
        /// A null from the data layer becomes an empty BindingList.
        /// </summary>
        public static BindingList<HiddenSetting> GetHiddenSettingsList(string connectionString)
        {
            BindingList<HiddenSetting> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    // The return type is BindingList, so the fallback below must also be a
                    // BindingList and not a List.
                    result = dbComm.getHiddenSettings(command);

                    if (result == null)
                        result = new BindingList<HiddenSetting>();
                }
            }

            return result;
        }

        /// <summary>
        /// The setting object goes first and the command last; the bool from insertNewHiddenSetting
        /// is returned unchanged.
        /// </summary>
        public static bool InsertNewHiddenSetting(HiddenSetting hiddenSetting, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    return dbComm.insertNewHiddenSetting(hiddenSetting, command);
                }
            }
        }

        /// <summary>
        /// Same shape as InsertNewHiddenSetting, with updateHiddenSetting doing the change on the
        /// open command.
        /// </summary>
        public static bool UpdateHiddenSetting(HiddenSetting hiddenSetting, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    return dbComm.updateHiddenSetting(hiddenSetting, command);
                }
            }
        }

        /// <summary>
        /// Returns the stored setting text as the data layer gives it.
        /// </summary>
        public static string GetPantheonDatabaseConnsectionString(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    // Nothing here checks the returned text or uses it to connect anywhere; it is
                    // handed back as a plain string.
                    return dbComm.getPantheonDatabaseConnsectionString(command);
                }
            }
        }

        public static PantheonSetting GetPantheonSettings(string connectionString)
        {
            PantheonSetting result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    // Whatever getPanteonSettings returns, null included, reaches the caller,
                    // since result is not replaced.
                    result = dbComm.getPanteonSettings(command);
                }
            }

            return result;
        }

        /// <summary>
        /// The connection string comes first here, unlike most methods in this class, so callers
        /// must pass the settings object second.
        /// </summary>
        public static bool UpdatePantheonSettings(string connectionString, PantheonSetting pantheonSetting)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    return dbComm.updatePantheonSettings(command, pantheonSetting);
                }
            }
        }

        /// <summary>
        /// Also takes the connection string first; dbSyncObject and workerId go to
        /// syncDatabaseInsert after the command.
        /// </summary>
        public static bool SyncDatabaseInsert(string connectionString, DatabaseSync dbSyncObject, int workerId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    return dbComm.syncDatabaseInsert(command, dbSyncObject, workerId);
                }
            }
        }

        /// <summary>
        /// Here the connection string sits between the object and userId, while the data call
        /// receives the object, then the command, then userId.
        /// </summary>
        public static bool DocumentUpdateAmount(DocumentChangedAmount documentChangedAmount, string connectionString, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    return dbComm.documentUpdateAmount(documentChangedAmount, command, userId);
                }
            }
        }

        /// <summary>
        /// Same argument layout and data class as DocumentUpdateAmount, with a StockChangedAmount
        /// passed to stockUpdateAmount.
        /// </summary>
        public static bool StockUpdateAmount(StockChangedAmount stockChangedAmount, string connectionString, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    return dbComm.stockUpdateAmount(stockChangedAmount, command, userId);
                }
            }
        }

        /// <summary>
        /// Public overload of the location route filter builder; the private overload below takes
        /// only a warehouse and builds a different filter type.
        /// </summary>
        public static DbCommLocationRoute.FilterParameters getLocationRouteFilterParameters(string locationRouteTitleTitle, string weightFrom, string weightTo, string locationRouteTitleId, string unfinishedRoutesCheck)
        {
            DbCommLocationRoute.FilterParameters result = new DbCommLocationRoute.FilterParameters();
            result.LocationRouteTitleTitle = getStringOrNullIfEmpty(locationRouteTitleTitle);
            // Weights stay text, so a WeightFrom of " 10.5 " is sent as "10.5" with no numeric
            // check here.
            result.WeightFrom = getStringOrNullIfEmpty(weightFrom);
            result.WeightTo = getStringOrNullIfEmpty(weightTo);
            result.LocationRouteTitleId = getStringOrNullIfEmpty(locationRouteTitleId);
            // UnfinishedRoutesCheck is text, not a bool; any parsing of it is left to the data
            // layer.
            result.UnfinishedRoutesCheck = getStringOrNullIfEmpty(unfinishedRoutesCheck);

            return result;
        }

        /// <summary>
        /// Overload resolved by argument count: one argument builds the path-search filter.
        /// </summary>
        private static DbCommSearchLocationRoutePath.FilterParameters getLocationRouteFilterParameters(string warehouse)
        {
            DbCommSearchLocationRoutePath.FilterParameters result = new DbCommSearchLocationRoutePath.FilterParameters();
            result.Warehouse = getStringOrNullIfEmpty(warehouse);

            return result;
        }

        /// <summary>
        /// Works on the connection itself rather than a command, so the data-access class creates
        /// its own commands. If that call throws, the exception propagates and -1 is never returned
        /// from here; -1 is only the starting value before the call.
        /// </summary>
        public static int CreateNewRoute(string connectionString, LocationRoute locationRoute)
        {
            int result = -1;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // Opened here, so createNewRoute receives a connection that is already open.
                conn.Open();

                DbCommLocationRoute dbComm = new DbCommLocationRoute();
                // The int returned by createNewRoute replaces -1; no other path changes result
                // before it is returned.
                result = dbComm.createNewRoute(locationRoute, conn);
            }

            return result;
        }

        /// <summary>
        /// Works on the connection rather than a command; false is the starting value.
        /// </summary>
        public static bool UpdateRoute(string connectionString, LocationRoute locationRoute)
        {
            bool result = false;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                DbCommLocationRoute dbComm = new DbCommLocationRoute();
                // The connection is disposed when this using block ends, so updateRoute must
                // finish all its work before returning.
                result = dbComm.updateRoute(locationRoute, conn);
            }

            return result;
        }

        /// <summary>
        /// Same pattern as UpdateRoute: the open connection is handed over, a bool comes back, and
        /// false is only the initial value.
        /// </summary>
        public static bool UpdateRouteWeight(string connectionString, LocationRoute locationRoute)
        {
            bool result = false;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                DbCommLocationRoute dbComm = new DbCommLocationRoute();
                result = dbComm.updateRouteWeight(locationRoute, conn);
            }

            return result;
        }

        /// <summary>
        /// The dashboard getters return the data-layer object unchanged, so a null result reaches
        /// the caller.
        /// </summary>
        public static DashboardDocumentStatistics GetDocumentStatistics(string connectionString)
        {
            DashboardDocumentStatistics result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetDocumentStatistics(command);
                }
            }

            return result;
        }

        /// <summary>
        /// minimumDueDatePercent is passed through without a range check.
        /// </summary>
        public static DashboardStockExpirationStatistics GetStockExpirationStatistics(string connectionString, int minimumDueDatePercent)
        {
            DashboardStockExpirationStatistics result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetStockExpirationStatistics(command, minimumDueDatePercent);
                }
            }

            return result;
        }

        /// <summary>
        /// No arguments beyond the connection string; the statistics object comes back as the data
        /// layer builds it.
        /// </summary>
        public static DashboardSalesStatistics GetSalesStatistics(string connectionString)
        {
            DashboardSalesStatistics result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetSalesStatistics(command);
                }
            }

            return result;
        }

        /// <summary>
        /// Separate from GetDocumentNumberStatistics below; each calls its own data method, and
        /// they share no results.
        /// </summary>
        public static DashboardDocumentNumberStatisticsNew GetDocumentNumberStatisticsNew(string connectionString)
        {
            DashboardDocumentNumberStatisticsNew result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetDocumentNumberStatisticsNew(command);
                }
            }

            return result;
        }

        /// <summary>
        /// locationGroupId is an int passed through unchecked, so a zero or negative id reaches the
        /// data layer as is.
        /// </summary>
        public static DashboardWarehouseGroupStatistics GetWarehouseGroupStatistics(string connectionString, int locationGroupId)
        {
            DashboardWarehouseGroupStatistics result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetWarehouseGroupStatistics(command, locationGroupId);
                }
            }

            return result;
        }

        /// <summary>
        /// Same shape as GetWarehouseGroupStatistics, with locationRootId passed through unchecked
        /// to GetWarehouseStatistics.
        /// </summary>
        public static DashboardWarehouseStatistics GetWarehouseStatistics(string connectionString, int locationRootId)
        {
            DashboardWarehouseStatistics result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetWarehouseStatistics(command, locationRootId);
                }
            }

            return result;
        }

        /// <summary>
        /// Calls GetDocumentNumberStatistics, not the ...New data method used by
        /// GetDocumentNumberStatisticsNew above.
        /// </summary>
        public static DashboardDocumentNumberStatistics GetDocumentNumberStatistics(string connectionString)
        {
            DashboardDocumentNumberStatistics result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetDocumentNumberStatistics(command);
                }
            }

            return result;
        }

        public static DashboardOrderStockDifferenceStatistics GetOrderStockDifferenceStatistics(string connectionString)
        {
            DashboardOrderStockDifferenceStatistics result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetOrderStockDifferenceStatistics(command);
                }
            }

            return result;
        }

        public static DashboardDocumentIntervalStatistics GetDocumentIntervalStatistics(string connectionString)
        {
            DashboardDocumentIntervalStatistics result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetDocumentIntervalStatistics(command);
                }
            }

            return result;
        }

        /// <summary>
        /// Takes no settings object; the data layer chooses the values it writes, and only its bool
        /// result comes back.
        /// </summary>
        public static bool SetDefaultDashboardSettings(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    return dbComm.SetDefaultDashboardSettings(command);
                }
            }
        }

        /// <summary>
        /// Pairs with UpdateDashboardSettings below; the object read here is returned without a
        /// null fallback.
        /// </summary>
        public static DashboardSetting GetDashboardSettings(string connectionString)
        {
            DashboardSetting result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    result = dbComm.GetDashboardSettings(command);
                }
            }

            return result;
        }

        /// <summary>
        /// The data call takes the command first and the settings object second, the reverse of
        /// this method's own parameter order.
        /// </summary>
        public static bool UpdateDashboardSettings(DashboardSetting dashboardSetting, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    DbCommSettings dbComm = new DbCommSettings();
                    return dbComm.UpdateDashboardSettings(command, dashboardSetting);
                }
            }
        }

        /// <summary>
        /// RequestDocumentPosition resolves through the alias at the top of the file to the type in
        /// WMS.Domain.Android.Request.
        /// </summary>
        public static bool UpdateProductSerialInformation(RequestDocumentPosition documentPosition, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();

                    return dbComm.UpdateProductSerialInformation(documentPosition, command);
                }
            }
        }

        /// <summary>
        /// Both ids are ints, so nothing is parsed here; the ResponseSerial comes back unchanged,
        /// null included.
        /// </summary>
        public static ResponseSerial CheckIfOnlyOneLotOrSerialOnLocation(int idLocation, int idProduct, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommProduct dbComm = new DbCommProduct();

                    return dbComm.CheckIfOnlyOneLotOrSerialOnLocation(idLocation, idProduct, command);
                }
            }
        }

        public static bool PrintSsccLabel(string id_sscc, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommOther dbComm = new DbCommOther();

                    // id_sscc is passed as a raw string, and the bool from PrintSsccLabel is
                    // returned as the data layer sets it.
                    return dbComm.PrintSsccLabel(id_sscc, command);
                }
            }
        }


    }
}
