/*
 * Exposes the manager application's master-data, route-planning, transfer, settings and dashboard
 * operations as an IManagerMasterDataApi implementation. Each public method is a thin wrapper
 * around a static call into MasterDataMethods, or into the Android DocumentHeadMethods for the two
 * document proof-of-delivery operations. Every public operation follows one pattern: build an
 * AuthHeader from the shared header field, turn JSON text or string arguments into the types the
 * business layer expects, pass header.connectionString and, where needed, header.user_id, and
 * return the result, mostly unchanged. Any exception is logged through
 * CommonFunctions.LogException under a method label and then rethrown. Nothing here sets the
 * header's members, and the three methods that call PantheonConnString take their connection
 * string from the Conn-String request header instead.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using WMS.Domain;
using System.Net.Http;
using WMS.Domain.Manager.Request;
using WMS.WebService.Manager.BusinessLogic;
using WMS.WebService.SupportClasses;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Interfaces;
using System.ComponentModel;
using WMS.Domain.Manager.Internal;
using DocumentHeadMethods = WMS.WebService.Android.BusinessLogic.DocumentHeadMethods;

namespace WMS.WebService
{
    public class ManagerMasterDataApi : IManagerMasterDataApi
    {
        /// <summary>
        /// Passed as the last argument of every CommonFunctions.LogException call. Its value
        /// therefore governs that logging for every method of this instance. It is true unless
        /// changed from outside, and nothing in this class changes it.
        /// </summary>
        public bool ShowAllMessages = true;
        /// <summary>
        /// Per-instance context read by every operation. connectionString selects the database for
        /// the business calls, and user_id goes to the calls that take a user. It starts as an
        /// empty AuthHeaderDomain and no code in this class fills it, so it must be populated
        /// before an operation runs. The same object is also handed to LogException on failure.
        /// </summary>
        public AuthHeaderDomain header = new AuthHeaderDomain();

        /// <summary>
        /// Method for getting list of everything for use in DataGridView
        /// </summary>
        public List<Product> GetFilteredProductList(string productCode, string productName, string productSerial, string barcode, string product_type, string rowCount, string searchText, string id_status, string showInactiveProducts)
        {
            // All nine filters, including rowCount and showInactiveProducts, arrive as strings and
            // are forwarded without parsing, so any conversion or handling of empty values happens
            // in MasterDataMethods. Like the other read queries, this passes no user_id.
            try
            {
                // The AuthHeader is built inside the try and before the business call. If its
                // construction throws, the business call is skipped and the exception is logged
                // under this method's label like any other failure. Every public method below
                // repeats this step.
                AuthHeader authh = new AuthHeader(this.header);

                return MasterDataMethods.GetFilteredProductList(productCode, productName, productSerial, barcode, product_type, rowCount, searchText, id_status, showInactiveProducts, this.header.connectionString);

            }
            catch (Exception ex)
            {
                // The label pairs the class and method name so a log entry can be matched to the
                // operation that failed; the header object is logged with it.
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetFilteredProductList", header, this.ShowAllMessages);
                // Rethrowing after logging means the service caller still receives the failure.
                // The method never substitutes a fallback value, so an empty list is never
                // returned because of an error.
                throw ex;
            }
        }

        public Product MergeProduct(string productJson)
        {
            try
            {
                // The request body is deserialized into ProductSerialCombined while the method
                // returns a Product, so request and response shapes differ. Malformed JSON makes
                // Json.NET throw here, before the AuthHeader is built. The literal text null
                // yields a null object that is passed on as is.
                ProductSerialCombined product = JsonConvert.DeserializeObject<ProductSerialCombined>(productJson);

                AuthHeader authh = new AuthHeader(this.header);

                // user_id travels with the connection string. Whatever Product MergeProduct
                // returns goes back to the caller unchanged, with no check for null.
                Product prod = MasterDataMethods.MergeProduct(product, this.header.user_id, this.header.connectionString);

                return prod;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->MergeProduct", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteAlternativeCodes(string productAlternativeBarcodeListString)
        {
            try
            {
                // A JSON array is expected. An empty array gives an empty list that is still
                // passed to the business layer, and the text null gives a null list; both cases
                // are left to MasterDataMethods.
                List<ProductAlternativeBarcode> productAlternativeBarcodeList = JsonConvert.DeserializeObject<List<ProductAlternativeBarcode>>(productAlternativeBarcodeListString); 

                AuthHeader authh = new AuthHeader(this.header);

                // The bool from MasterDataMethods is the whole result. A false return is not
                // logged; only thrown exceptions reach LogException.
                bool succsess = MasterDataMethods.DeleteAlternativeCodes(productAlternativeBarcodeList, this.header.user_id, this.header.connectionString);

                return succsess;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->DeleteAlternativeCodes", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<ProductComponent> GetProductComponents(string productId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // int.Parse runs inside the try. A null productId throws ArgumentNullException and
                // text such as 12a throws FormatException, and both are logged and rethrown. The
                // text 42 becomes the int 42 and is passed on with the user id.
                return MasterDataMethods.GetProductComponents(int.Parse(productId), this.header.user_id, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetProductComponents", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool AddProductComponent(string productComponentString)
        {
            try
            {
                // A single ProductComponent object is expected, not an array. A JSON array here
                // makes Json.NET throw a serialization exception, which is logged and rethrown.
                ProductComponent productComponent = JsonConvert.DeserializeObject<ProductComponent>(productComponentString);

                AuthHeader authh = new AuthHeader(this.header);

                bool succsess = MasterDataMethods.AddProductComponent(productComponent, this.header.user_id, this.header.connectionString);

                return succsess;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->AddProductComponent", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteProductComponent(string productComponentString)
        {
            try
            {
                // Deletion takes the same full ProductComponent JSON shape that
                // AddProductComponent accepts, not a bare id. Which of its fields select the row
                // to remove is decided in MasterDataMethods.
                ProductComponent productComponent = JsonConvert.DeserializeObject<ProductComponent>(productComponentString);

                AuthHeader authh = new AuthHeader(this.header);

                bool succsess = MasterDataMethods.DeleteProductComponent(productComponent, this.header.user_id, this.header.connectionString);

                return succsess;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->DeleteProductComponent", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public Customer MergeCustomer(string customerJson)
        {
            try
            {
                // Same flow as MergeProduct: the JSON is read first, then the AuthHeader is built.
                // Here the request and the response share the Customer type.
                Customer customer = JsonConvert.DeserializeObject<Customer>(customerJson);

                AuthHeader authh = new AuthHeader(this.header);

                Customer cust = MasterDataMethods.MergeCustomer(customer, this.header.user_id, this.header.connectionString);

                return cust;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->MergeCustomer", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<Customer> GetFilteredCustomerList(string customerCode, string customerName, string customerTaxNumber, string isSupplier, string isBuyer, string isDepartment, string rowCount, string searchText, string id_status)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // The role flags isSupplier, isBuyer and isDepartment are strings like the other
                // filters and are forwarded unparsed, with rowCount, searchText and id_status
                // following in that positional order.
                return MasterDataMethods.GetFilteredCustomerList(customerCode, customerName, customerTaxNumber, isSupplier, isBuyer, isDepartment, rowCount, searchText, id_status, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetFilteredCustomerList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<string> ImportCustomerRange(List<ImportCustomer> customerList)
        {
            try
            {
                // Takes a typed list rather than JSON text, so the service framework binds the
                // input before this method runs. A binding failure never enters this try block and
                // is not logged here.
                AuthHeader authh = new AuthHeader(this.header);

                // Returns the list of strings MasterDataMethods produces for the batch. This layer
                // adds nothing to it and does not compare its length with the input list.
                return MasterDataMethods.ImportCustomerRange(customerList, this.header.user_id, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->ImportCustomerRange", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<string> ImportProductRange(List<ImportProduct> productList)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Mirrors ImportCustomerRange for products, with the same typed-list input, user
                // id and string-list result.
                return MasterDataMethods.ImportProductRange(productList, this.header.user_id, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->ImportProductRange", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<FileData> GetPrintHistoryFiles(string searchText, string deliveryCarrierSettingId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // deliveryCarrierSettingId stays a string here. No user id is passed, so the
                // result depends only on the search text, that id and the database.
                List<FileData> files = MasterDataMethods.GetPrintHistoryFiles(searchText, deliveryCarrierSettingId, this.header.connectionString);
       
                return files;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetPrintHistoryFiles", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string GetPdfData(string fileName, string deliveryCarrierSettingId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Returns whatever string MasterDataMethods builds for the named file. The file
                // name is not checked or altered here.
                return MasterDataMethods.GetPdfData(fileName, deliveryCarrierSettingId, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetPdfData", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<string> GetPdfDataDocumentHead(string documentHeadId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Convert.ToInt32 behaves differently from the int.Parse used elsewhere in this
                // class. A null documentHeadId becomes 0 instead of throwing, while non-numeric
                // text still throws FormatException.
                return MasterDataMethods.GetPdfDataDocumentHead(Convert.ToInt32(documentHeadId), this.header.user_id, this.header.connectionString);
            }
            catch (Exception ex)
            {
                // This failure is logged under the GetPdfData label, so a log search for this
                // method has to use that text.
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetPdfData", header, this.ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Method for getting list of everything for use in DataGridView
        /// </summary>
        public List<Analytics> GetFilteredAnalyticsList(string code, string name, string rowCount)
        {
            // Only code, name and a row count are forwarded as filters, all as unparsed strings,
            // with the connection string last.
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                return MasterDataMethods.GetFilteredAnalyticsList(code, name, rowCount, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetFilteredAnalyticsList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<LocationWifiChart> GetFilteredLocationWifiStatus(string id, string barcode, string idLocation, string rssi, string maxRssi, string minRssi, string fromDate, string toDate, string idDeviceLicence, string deviceType, string warehouseId, string rowCount)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Twelve string filters are passed in declaration order, among them rssi, maxRssi,
                // minRssi and the fromDate to toDate window. The business method takes them by
                // position, so adding or reordering a parameter must be matched on both sides.
                return MasterDataMethods.GetFilteredLocationWifiStatus(id, barcode, idLocation, rssi, maxRssi, minRssi, fromDate, toDate, idDeviceLicence, deviceType, warehouseId, rowCount, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetFilteredLocationWifiStatus", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<LocationWifiChart> GetPositionListForLocationWifiStatus(string barcode, string fromDate, string toDate)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Returns the same LocationWifiChart type as GetFilteredLocationWifiStatus,
                // narrowed by barcode and a date window only. The dates stay strings here.
                return MasterDataMethods.GetPositionListForLocationWifiStatus(barcode, fromDate, toDate, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetPositionListForLocationWifiStatus", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<LocationWifiPicker> GetLocationWifiStatusPicker()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Takes no input beyond the connection string and returns the LocationWifiPicker
                // list as MasterDataMethods builds it.
                return MasterDataMethods.GetLocationWifiStatusPicker(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetLocationWifiStatusPicker", header, this.ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Method for getting list of everything for use in DataGridView
        /// </summary>
        public List<Truck> GetFilteredTruckList(string truckName, string registryNumber, string searchText)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // The three filters are forwarded as given; only the connection string is added,
                // and no user id.
                return MasterDataMethods.GetFilteredTruckList(truckName, registryNumber, searchText, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetFilteredTruckList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string InsertToTruck(Truck truck)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // The Truck arrives already bound by the service framework. The string from
                // MasterDataMethods is returned as the outcome, and this layer does not inspect
                // it.
                return MasterDataMethods.InsertToTruck(truck, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->InsertToTruck", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string EditTruck(Truck truck)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Truck edits, like inserts and deletes, pass no user id, unlike the product and
                // customer writers above.
                return MasterDataMethods.EditTruck(truck, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->EditTruck", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string DeleteTruck(Truck truck)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // The whole Truck is sent even for deletion. Which of its fields selects the row
                // is left to MasterDataMethods.
                return MasterDataMethods.DeleteTruck(truck, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->DeleteTruck", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public Route AddRoute(string routeString)
        {
            try
            {
                // The AuthHeader is built before the JSON is read here, the reverse of the product
                // and customer methods. A header failure is therefore raised before any parsing
                // takes place.
                AuthHeader authh = new AuthHeader(this.header);

                Route route = JsonConvert.DeserializeObject<Route>(routeString);
                // AddRoute returns a Route object while EditRoute returns a string, so callers of
                // the two read different result types.
                return MasterDataMethods.AddRoute(route, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->AddRoute", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string EditRoute(string routeString)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                Route route = JsonConvert.DeserializeObject<Route>(routeString);
                // Uses the same Route JSON shape as AddRoute. No user id is passed.
                return MasterDataMethods.EditRoute(route, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->EditRoute", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string InsertToPickingProofOfDelivery(string pickingProofOfDeliveryListJson)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);         
                List<PickingProofOfDelivery> pickingProofOfDeliveryList = JsonConvert.DeserializeObject<List<PickingProofOfDelivery>>(pickingProofOfDeliveryListJson);
                // Expects a JSON array of PickingProofOfDelivery entries. The whole list goes to
                // the business layer in one call with the user id, rather than item by item as
                // InsertToDocumentProofOfDelivery does.
                return MasterDataMethods.InsertToPickingProofOfDelivery(pickingProofOfDeliveryList, this.header.user_id, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->InsertToPickingProofOfDelivery", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string UpdatePickingProofOfDelivery(string routeDataJson)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                RouteData route = JsonConvert.DeserializeObject<RouteData>(routeDataJson);
                // The parameter holds RouteData JSON, not a PickingProofOfDelivery list, so this
                // update works from the route's data. No user id is passed.
                return MasterDataMethods.UpdatePickingProofOfDelivery(route, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UpdatePickingProofOfDelivery", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string DeleteFromPickingProofOfDelivery(string pickingProofOfDeliveryListJson)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                List<PickingProofOfDelivery> pickingProofOfDeliveryList = JsonConvert.DeserializeObject<List<PickingProofOfDelivery>>(pickingProofOfDeliveryListJson);
                // Takes the same array shape as InsertToPickingProofOfDelivery and hands the whole
                // list, with the user id, to a single call.
                return MasterDataMethods.DeleteFromPickingProofOfDelivery(pickingProofOfDeliveryList, this.header.user_id, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->DeleteFromPickingProofOfDelivery", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertToDocumentProofOfDelivery(string documentProofOfDeliveryListJson)
        {
            // result starts true and is only ever set to false. One failing item makes the whole
            // call report false, while the other items are still processed.
            var result = true;
            // Holds only the id list from the most recent link call and is not returned.
            List<int> orderIdList = new List<int>();

            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                List<DocumentProofOfDelivery> documentProofOfDeliveryList = JsonConvert.DeserializeObject<List<DocumentProofOfDelivery>>(documentProofOfDeliveryListJson);
                // Each entry is linked separately. With an empty array the loop does not run and
                // true is returned. The JSON text null leaves the list null, so the foreach
                // throws, and that exception is logged and rethrown.
                foreach(DocumentProofOfDelivery item in documentProofOfDeliveryList)
                {
                    // Calls the Android DocumentHeadMethods imported by the alias above, not
                    // MasterDataMethods. Arguments go by position: route plan, document head,
                    // assignee, creator, null, picking head, the route plan time turned to text by
                    // ToString, true, then user id and connection string.
                    orderIdList = DocumentHeadMethods.LinkDocumentHeadToRoutePlan(item.Id_route_plan,item.Id_document_head, item.Id_worker_assignee, item.Id_worker_create, null, item.Id_picking_head, item.Route_plan_date_time.ToString(), true, this.header.user_id,this.header.connectionString).documentHeadIdList;

                    // A null or empty id list counts as failure. Example: three entries whose
                    // calls return [5], [] and [7] leave result false after the second, and the
                    // third is still linked.
                    if (orderIdList == null || orderIdList.Count==0)
                        result = false;
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop at the failing item. Links already made for earlier
                // items are not reversed by this method.
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->InsertToDocumentProofOfDelivery", header, this.ShowAllMessages);
                throw ex;
            }

            // Reached only when no exception occurred, so false here always means a call returned
            // no ids.
            return result;
        }

        public bool DeleteFromDocumentProofOfDelivery(string documentProofOfDeliveryListJson)
        {
            // Unlike the insert, result is overwritten by each item, so the return value reflects
            // only the last item. Example: item outcomes true, false, true give true.
            var result = true;

            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                List<DocumentProofOfDelivery> documentProofOfDeliveryList = JsonConvert.DeserializeObject<List<DocumentProofOfDelivery>>(documentProofOfDeliveryListJson);
                // An empty array returns true without any call. Each entry is identified only by
                // its route plan id and document head id.
                foreach (DocumentProofOfDelivery item in documentProofOfDeliveryList)
                {
                    // boolVal of the returned object carries each item's success. The user id and
                    // connection string follow the two ids.
                    result = DocumentHeadMethods.DeleteDocumentHeadProofOfDelivery(item.Id_route_plan, item.Id_document_head, this.header.user_id, this.header.connectionString).boolVal;
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->DeleteFromDocumentProofOfDelivery", header, this.ShowAllMessages);
                throw ex;
            }

            return result;
        }

        public string UpdateRoutePlanStatus(string routePlanJson)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                Route route = JsonConvert.DeserializeObject<Route>(routePlanJson);
                // Reads Route JSON like AddRoute. The status change itself, and the string that
                // reports it, come from MasterDataMethods.
                return MasterDataMethods.UpdateRoutePlanStatus(route, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UpdateRoutePlanStatus", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool CheckIfAllPickingHeadsForRoutePlanAreClosed(string idRoutePlan)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // idRoutePlan stays a string and no user id is passed; the bool answer is returned
                // directly.
                return MasterDataMethods.CheckIfAllPickingHeadsForRoutePlanAreClosed(idRoutePlan, this.header.connectionString);
            }
            catch (Exception ex)
            {
                // This label starts with this method's name followed by UpdateRoutePlanStatus, not
                // the ManagerMasterDataApi prefix used elsewhere, which matters when searching
                // logs.
                CommonFunctions.LogException(ex, "CheckIfAllPickingHeadsForRoutePlanAreClosed->UpdateRoutePlanStatus", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<Route> GetFilteredRoutePlanList(string idRoutePlan, string searchText, string routeUser, string meansOfTransportName, string dateFromRoutePlan, string dateToRoutePlan, string dateFromPreparationOfGoods, string dateToPreparationOfGoods, string status)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Two separate date windows are forwarded, one for the route plan and one for
                // preparation of goods, each as from and to strings, along with the status and
                // free-text filters.
                return MasterDataMethods.GetFilteredRoutePlanList(idRoutePlan, searchText, routeUser, meansOfTransportName, dateFromRoutePlan, dateToRoutePlan, dateFromPreparationOfGoods, dateToPreparationOfGoods, status, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetFilteredRoutePlanList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string SendExpectedDeliveryDateToErp(string idRoutePlan)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Works from the route plan id alone. What is sent and the string reported back
                // are both determined by MasterDataMethods.
                return MasterDataMethods.SendExpectedDeliveryDateToErp(idRoutePlan, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->SendExpectedDeliveryDateToErp", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string DeleteExpectedDeliveryDateFromErp(string idRoutePlan)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Counterpart of SendExpectedDeliveryDateToErp, taking the same route plan id as a
                // string and no user id.
                return MasterDataMethods.DeleteExpectedDeliveryDateFromErp(idRoutePlan, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->DeleteExpectedDeliveryDateFromErp", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string LockDocumentInErp(string idRoutePlan, string lockDocument)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // lockDocument is passed through as a string without parsing, so the values it
                // accepts are defined by MasterDataMethods.
                return MasterDataMethods.LockDocumentInErp(idRoutePlan, lockDocument, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->LockDocumentInErp", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public RouteData GetPickingRoutePlan(string idRoutePlan)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Returns the RouteData for one plan id. This is the same type that
                // UpdatePickingProofOfDelivery accepts as JSON.
                return MasterDataMethods.GetPickingRoutePlan(idRoutePlan, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetPickingRoutePlan", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool OptimizeRoutePlan(RequestRoutePlan requestRoutePlan)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // The bool comes from the Result property of what the business call returns. If
                // that is a Task, reading Result blocks this request until the task completes, and
                // a failure arrives wrapped in an AggregateException before being logged.
                return MasterDataMethods.OptimizeRoutePlan(requestRoutePlan, this.header.connectionString).Result;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->OptimizeRoutePlan", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool UseOptimizedRoutePlan(RequestRoutePlan requestRoutePlan)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Takes the same RequestRoutePlan as OptimizeRoutePlan, but the business call
                // returns its bool directly.
                return MasterDataMethods.UseOptimizedRoutePlan(requestRoutePlan, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UseOptimizedRoutePlan", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public Domain.Manager.Response.ResponseOptimizeRoutePolyline GetRoutePlanPolyline(string idRoutePlan)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // int.Parse converts the plan id to an int and throws on null or non-numeric text;
                // either exception is logged and rethrown.
                return MasterDataMethods.GetRoutePlanPolyline(int.Parse(idRoutePlan), this.header.connectionString);
            }
            catch (Exception ex)
            {
                // Failures here are logged under the UseOptimizedRoutePlan label, not this
                // method's name.
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UseOptimizedRoutePlan", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public BindingList<PickingProofOfDelivery> GetPickingDocumentsForRoutePlan(string pickingHeadId, string status, string documentType, string pickingErpHead, string insertDtFrom, string insertDtTo, string customerCodeOrName, string warehouseCodeOrName, string analyticsCodeOrName, string documentErpSettingsId, string searchText, string numberOfRows, string forRoutePlan)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Returns a BindingList rather than a List. Thirteen string filters, ending with
                // numberOfRows and forRoutePlan, are passed by position, with the connection
                // string last.
                return MasterDataMethods.GetPickingDocumentsForRoutePlan(pickingHeadId, status, documentType, pickingErpHead, insertDtFrom, insertDtTo, customerCodeOrName, warehouseCodeOrName, analyticsCodeOrName, documentErpSettingsId, searchText, numberOfRows, forRoutePlan, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetPickingDocumentsForRoutePlan", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<RouteData> GetRoutePlanCalendarData(string routePlanName, string status, string dateFrom, string dateTo, string deliveryManName, string truckName, string erpHead, string wmsHead)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Eight string filters, including ERP and WMS head values and a date window,
                // select the RouteData list. No user id is involved.
                return MasterDataMethods.GetRoutePlanCalendarData(routePlanName, status, dateFrom, dateTo, deliveryManName, truckName, erpHead, wmsHead, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetRoutePlanCalendarData", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateRouteDate(string routeString)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Only the Route JSON is read. Which of its fields carry the new date is decided
                // by MasterDataMethods, which also receives the user id.
                Route route = JsonConvert.DeserializeObject<Route>(routeString);

                return MasterDataMethods.UpdateRouteDate(route, this.header.user_id, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UpdateRouteDate", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool CloseRoute(string routeListString)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // The JSON must be an array of Route objects. The whole list is handed over in one
                // call, and a single bool answers for the batch.
                List<Route> routeList = JsonConvert.DeserializeObject<List<Route>>(routeListString);

                return MasterDataMethods.CloseRoute(routeList, this.header.user_id, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->CloseRoute", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public Customer GetCustomerById(string customerId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // The id stays a string here, unlike GetProductComponents, so any parsing happens
                // downstream.
                return MasterDataMethods.GetCustomerById(customerId, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetCustomerById", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<ProductType> GetProductTypeList()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Fixed lookup lists such as product types and statuses take no filters and need
                // only the connection string.
                return MasterDataMethods.GetProductTypeList(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetProductTypeList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<ProductStatus> GetProductStatusList()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                return MasterDataMethods.GetProductStatusList(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetProductStatusList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<ProductCategory> GetProductCategoryList(string searchText)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // searchText is the only filter applied to the category list.
                return MasterDataMethods.GetProductCategoryList(searchText, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetProductCategoryList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<ProductSerial> GetProductSerialOrLotList(string productId, bool onlyInStock, string searchText, string idLocationRoot)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // onlyInStock is the one true bool among these filters; productId, searchText and
                // idLocationRoot stay strings.
                return MasterDataMethods.GetProductSerialOrLotList(productId, onlyInStock, searchText, idLocationRoot, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetProductSerialOrLotList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<ProductAlternativeBarcode> GetAlternativeBarcodesList(string productId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Returns ProductAlternativeBarcode items, the same type DeleteAlternativeCodes
                // reads from its JSON input.
                return MasterDataMethods.GetAlternativeBarcodesList(productId, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetAlternativeBarcodesList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<DefaultLocationItem> GetDefaultLocationList(string productId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Default locations are listed by product id alone, passed as a string.
                return MasterDataMethods.GetDefaultLocationList(productId, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetDefaultLocationList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteDefaultLocationList(string productId, string warehouseCode, string locationCode)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // A default location entry is picked by product id plus warehouse and location
                // codes, all strings, and no user id is passed.
                return MasterDataMethods.DeleteDefaultLocationList(productId, warehouseCode, locationCode, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->DeleteDefaultLocationList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<ProductDefaultZone> GetProductDefaultZoneList(string productId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Default zones are looked up by product id alone, in parallel with
                // GetDefaultLocationList.
                return MasterDataMethods.GetProductDefaultZoneList(productId, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetProductDefaultZoneList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateProductSerialDueDate(string productSerialJson)
        {
            try
            {
                // One ProductSerial JSON object is read before the AuthHeader is built, so
                // malformed input fails first. The serial and its due date both come from that
                // object.
                ProductSerial productSerial = JsonConvert.DeserializeObject<ProductSerial>(productSerialJson);

                AuthHeader authh = new AuthHeader(this.header);

                bool succsess = MasterDataMethods.UpdateProductSerialDueDate(productSerial, this.header.user_id, this.header.connectionString);

                return succsess;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UpdateProductSerialDueDate", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<TransferTablesData> GetTransferList(string transferType, string fromDt, string toDt, string transferId, string srch)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // transferType, the date window, an optional transfer id and a search string are
                // forwarded unchanged as strings.
                return MasterDataMethods.GetTransferList(transferType, fromDt, toDt, transferId, srch, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetTransferList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<TransferTablesDataSaop> GetTransferSaopList(string fromDt, string toDt, string head, string srch)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Uses its own row type, TransferTablesDataSaop, and a head filter in place of a
                // transfer type and transfer id.
                return MasterDataMethods.GetTransferSaopList(fromDt, toDt, head, srch, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetTransferSaopList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public TransferTablesAmountData GetTransferAmount()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Takes no filters and returns a single TransferTablesAmountData rather than a
                // list.
                return MasterDataMethods.GetTransferAmount(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetTransferAmount", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertToTransferInOrOut(TransferTablesData edit)
        {
            try
            {
                // Starts false so that only a true return from the business call sets it. The net
                // result is the same bool MasterDataMethods returns.
                bool succsess = false;
                AuthHeader authh = new AuthHeader(this.header);
                if (MasterDataMethods.InsertToTransferInOrOut(edit, this.header.connectionString))
                    succsess = true;
                else
                    succsess = false;

                return succsess;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->InsertToTransferInOrOut", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<SystemLog> GetFilteredSystemLogsList(string rowCount, string fromDt, string toDt, string courier, string search)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // rowCount comes first here, unlike the product and customer queries, where it
                // follows the other filters.
                return MasterDataMethods.GetFilteredSystemLogsList(rowCount, fromDt, toDt, courier, search, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetFilteredSystemLogsList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<SysEventLog> GetSysEventLog(string rowCount, string fromDt, string toDt, string eventType, string search)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Same parameter layout as GetFilteredSystemLogsList, with eventType in place of
                // courier.
                return MasterDataMethods.GetSysEventLog(rowCount, fromDt, toDt, eventType, search, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetSysEventLog", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public BindingList<HiddenSetting> GetHiddenSettingsList()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Returns a BindingList of the hidden settings stored in the current database.
                return MasterDataMethods.GetHiddenSettingsList(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetHiddenSettingsList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertNewHiddenSetting(HiddenSetting hiddenSetting)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Insert and update of hidden settings take the bound HiddenSetting directly and
                // pass no user id.
                return MasterDataMethods.InsertNewHiddenSetting(hiddenSetting, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->InsertNewHiddenSetting", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateHiddenSetting(HiddenSetting hiddenSetting)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                return MasterDataMethods.UpdateHiddenSetting(hiddenSetting, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UpdateHiddenSetting", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public string GetPantheonDatabaseConnsectionString()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Looks the string up through header.connectionString and returns it without
                // change.
                return MasterDataMethods.GetPantheonDatabaseConnsectionString(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetPantheonDatabaseConnsectionString", header, this.ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// The Pantheon connection string holds its login, so the Manager sends it in the Conn-String
        /// header, escaped as a URI data string, and not in the URL.
        /// </summary>
        private static string PantheonConnString()
        {
            // A missing header becomes an empty string through the null-coalescing operator, and
            // unescaping an empty string returns it unchanged. This line needs a current WCF web
            // operation context to read the request headers.
            return Uri.UnescapeDataString(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest.Headers["Conn-String"] ?? "");
        }

        public PantheonSetting GetPantheonSettings()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Uses the connection string from the request header, not header.connectionString,
                // so the caller chooses this database on each request. An absent header passes an
                // empty string on.
                return MasterDataMethods.GetPantheonSettings(PantheonConnString());              
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetPantheonSetting", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdatePantheonSettings(PantheonSetting pantheonSetting)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // The connection string comes first here and the settings object second, the
                // reverse of most MasterDataMethods calls in this class.
                return MasterDataMethods.UpdatePantheonSettings(PantheonConnString(), pantheonSetting);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UpdatePantheonSettings", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool SyncDatabaseInsert(DatabaseSync dbSyncObject)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Also reads the Conn-String request header for its connection, and adds the user
                // id as the last argument.
                return MasterDataMethods.SyncDatabaseInsert(PantheonConnString(), dbSyncObject, this.header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->SyncDatabaseInsert", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool DocumentUpdateAmount(DocumentChangedAmount documentChangedAmount)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // The argument order is object, then connection string, then user id, unlike the
                // earlier writers that pass the user id before the connection string.
                return MasterDataMethods.DocumentUpdateAmount(documentChangedAmount, this.header.connectionString, this.header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->DocumentUpdateAmount", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool StockUpdateAmount(StockChangedAmount stockChangedAmount)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Same argument order as DocumentUpdateAmount: the change object, then the
                // connection string, then the user id.
                return MasterDataMethods.StockUpdateAmount(stockChangedAmount, this.header.connectionString, this.header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->StockUpdateAmount", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<LocationRoute> GetFilteredLocationInventoryList(string routeTitle, string weightFrom, string weightTo, string routeId, string unfinishedRoutesCheck)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Returns LocationRoute rows. weightFrom, weightTo and unfinishedRoutesCheck stay
                // strings here.
                return MasterDataMethods.GetFilteredLocationInventoryList(routeTitle, weightFrom, weightTo, routeId, unfinishedRoutesCheck, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetFilteredLocationInventoryList", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public List<LocationRoutePathSelector> GetFilteredLocationRoutePathsList(string warehouse)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // The warehouse string is the only filter.
                return MasterDataMethods.GetFilteredLocationRoutePathsList(warehouse, this.header.connectionString);
            }
            catch (Exception ex)
            {
                // Logged under the GetFilteredLocationRoutePathSelector label, which differs from
                // the method name.
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetFilteredLocationRoutePathSelector", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public int CreateNewRoute(LocationRoute locationRoute)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // The connection string comes first, then the LocationRoute. The int returned is
                // passed back as is.
                return MasterDataMethods.CreateNewRoute(this.header.connectionString, locationRoute);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->CreateNewRoute", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateRoute(LocationRoute locationRoute)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // These LocationRoute writers work on a different type from the delivery Route
                // used by AddRoute and EditRoute, and they pass no user id.
                return MasterDataMethods.UpdateRoute(this.header.connectionString, locationRoute);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UpdateRoute", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateRouteWeight(LocationRoute locationRoute)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Same call shape as UpdateRoute: connection string first, then the LocationRoute.
                return MasterDataMethods.UpdateRouteWeight(this.header.connectionString, locationRoute);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UpdateRouteWeight", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardDocumentStatistics GetDocumentStatistics()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Takes no arguments; the statistics object is built entirely by MasterDataMethods
                // from the current database.
                return MasterDataMethods.GetDocumentStatistics(this.header.connectionString);
            }
            catch (Exception ex)
            {
                // The dashboard statistics methods log under a ManagerApi prefix rather than
                // ManagerMasterDataApi.
                CommonFunctions.LogException(ex, "ManagerApi->GetDocumentStatistics", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardStockExpirationStatistics GetStockExpirationStatistics(int minimumDueDatePercent)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // Zero is replaced by 30 before the call. Example: 0 is sent on as 30, 45 stays
                // 45, and a negative number passes through unchanged.
                if (minimumDueDatePercent == 0)
                    minimumDueDatePercent = 30;

                return MasterDataMethods.GetStockExpirationStatistics(this.header.connectionString, minimumDueDatePercent);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetStockExpirationStatistics", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardSalesStatistics GetSalesStatistics()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                return MasterDataMethods.GetSalesStatistics(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetSalesStatistics", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardWarehouseGroupStatistics GetWarehouseGroupStatistics(int locationGroupId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // locationGroupId arrives as an int already bound by the framework, so no parsing
                // happens here; it follows the connection string.
                return MasterDataMethods.GetWarehouseGroupStatistics(this.header.connectionString, locationGroupId);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetWarehouseGroupStatistics", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardWarehouseStatistics GetWarehouseStatistics(int locationRootId)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // locationRootId is likewise an int bound by the framework and follows the
                // connection string.
                return MasterDataMethods.GetWarehouseStatistics(this.header.connectionString, locationRootId);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetWarehouseStatistics", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardDocumentNumberStatistics GetDocumentNumberStatistics()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                return MasterDataMethods.GetDocumentNumberStatistics(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDocumentNumberStatistics", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardDocumentNumberStatisticsNew GetDocumentNumberStatisticsNew()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // A separate call from GetDocumentNumberStatistics with its own result type; the
                // two share no result.
                return MasterDataMethods.GetDocumentNumberStatisticsNew(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDocumentNumberStatisticsNew", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardOrderStockDifferenceStatistics GetOrderStockDifferenceStatistics()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                return MasterDataMethods.GetOrderStockDifferenceStatistics(this.header.connectionString);
            }
            catch (Exception ex)
            {
                // Logged under the GetDocumentOrderStockDifferenceStatistics label, not this
                // method's exact name.
                CommonFunctions.LogException(ex, "ManagerApi->GetDocumentOrderStockDifferenceStatistics", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardDocumentIntervalStatistics GetDocumentIntervalStatistics()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                return MasterDataMethods.GetDocumentIntervalStatistics(this.header.connectionString);
            }
            catch (Exception ex)
            {
                // Logged under a DashboardDocumentIntervalStatistics label, which is the result
                // type's name rather than the method's.
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->DashboardDocumentIntervalStatistics", header, this.ShowAllMessages);
                throw ex;
            }
        }           

        public bool SetDefaultDashboardSettings()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Takes no settings object; the bool comes straight from MasterDataMethods.
                return MasterDataMethods.SetDefaultDashboardSettings(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->SetDefaultDashboardSettings", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public DashboardSetting GetDashboardSettings()
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);
                // Reads the DashboardSetting for the current database.
                return MasterDataMethods.GetDashboardSettings(this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->GetDashboardSettings", header, this.ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateDashboardSettings(DashboardSetting dashboardSetting)
        {
            try
            {
                AuthHeader authh = new AuthHeader(this.header);

                // The settings object comes first, then the connection string, and no user id is
                // passed.
                return MasterDataMethods.UpdateDashboardSettings(dashboardSetting, this.header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerMasterDataApi->UpdateDashboardSettings", header, this.ShowAllMessages);
                throw ex;
            }
        }
    }
}
