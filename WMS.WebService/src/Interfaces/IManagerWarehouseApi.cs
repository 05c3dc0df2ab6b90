/*
 * Declares the REST contract of the warehouse manager web service. Each operation is a WCF
 * operation bound to a relative URI through WebGet or WebInvoke, with JSON replies and bare,
 * unwrapped bodies. GET operations bind query-string values named in the UriTemplate to method
 * parameters by name. POST operations deserialize their single body into their one parameter.
 * Nearly every input arrives as a string, so turning flags, counts, ids and dates into typed
 * values is left to the implementing class.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;

namespace WMS.WebService.Interfaces
{
    /// <summary>
    /// ServiceContract has no Name or Namespace set, so WCF derives the contract name from the
    /// interface. The interface has no access modifier and is therefore internal to this assembly.
    /// </summary>
    [ServiceContract]
    interface IManagerWarehouseApi
    {
        /// <summary>
        /// The id comes from a path segment rather than the query string. UriTemplate path
        /// variables bind only to string parameters, so any numeric parsing happens in the
        /// implementation. RequestFormat has no effect on a GET, which carries no body, and this
        /// holds for every WebGet below.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "stock/id/{id}")]
        Stock GetFullStock(string id);

        /// <summary>
        /// Each of the 25 query keys may be left out of the URL, and a missing key binds its string
        /// parameter as null. The key ssccID maps to the template variable ssccId, and the braced
        /// variable, not the key, pairs with the parameter. Example:
        /// stock/search?productCode=A1&amp;rowCount=50 sets productCode to A1 and rowCount to the
        /// text 50, leaving the other 23 null.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "stock/search?productCode={productCode}&productId={productId}&productName={productName}&productSerial={productSerial}&barcode={barcode}&productType={productType}&locationCodeFrom={locationCodeFrom}&locationCodeTo={locationCodeTo}&locationName={locationName}&productCategory1={productCategory1}&productCategory2={productCategory2}&includeAmountZero={includeAmountZero}&includeInactiveArticles={includeInactiveArticles}&includeInactiveWarehouses={includeInactiveWarehouses}&rowCount={rowCount}&warehouseId={warehouseId}&productDefaultLocationCode={productDefaultLocationCode}&ignoreLotOrSerial={ignoreLotOrSerial}&ignoreLocation={ignoreLocation}&ignoreWarehouse={ignoreWarehouse}&ssccCode={ssccCode}&ssccInsertDateFrom={ssccInsertDateFrom}&ssccInsertDateTo={ssccInsertDateTo}&ssccID={ssccId}&comparisonCode={comparisonCode}")]
        ResponseStockList GetFilteredStockList(string productCode, string productId, string productName, string productSerial, string barcode, string productType, string locationCodeFrom, string locationCodeTo, string locationName, string productCategory1, string productCategory2, string includeAmountZero, string includeInactiveArticles, string includeInactiveWarehouses, string rowCount, string warehouseId, string productDefaultLocationCode, string ignoreLotOrSerial, string ignoreLocation, string ignoreWarehouse, string ssccCode, string ssccInsertDateFrom, string ssccInsertDateTo, string ssccId, string comparisonCode);

        //*** SSCC ***/

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/search?ssccCode={ssccCode}&ssccId={ssccId}&ssccFromDt={ssccFromDt}&ssccToDt={ssccToDt}&includeInactiveSscc={includeInactiveSscc}&productCode={productCode}&productId={productId}&productName={productName}&productSerial={productSerial}&barcode={barcode}&productType={productType}&locationCodeFrom={locationCodeFrom}&locationCodeTo={locationCodeTo}&locationName={locationName}&productCategory1={productCategory1}&productCategory2={productCategory2}&rowCount={rowCount}&warehouseId={warehouseId}&productDefaultLocationCode={productDefaultLocationCode}")]
        List<ResponseSscc> GetFilteredSsccList(string ssccCode, string ssccId, string ssccFromDt, string ssccToDt, string includeInactiveSscc, string productCode, string productId, string productName, string productSerial, string barcode, string productType, string locationCodeFrom, string locationCodeTo, string locationName, string productCategory1, string productCategory2, string rowCount, string warehouseId, string productDefaultLocationCode);

        /// <summary>
        /// The dates, the row limit and the include flag all arrive as raw text. The accepted date
        /// format is whatever the implementation parses, so clients must match it.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/history?ssccCode={ssccCode}&ssccId={ssccId}&dateFrom={dateFrom}&dateTo={dateTo}&numberOfRows={numberOfRows}&includeTransferStockRows={includeTransferStockRows}")]
        List<ResponseSsccHistory> GetResponseViewSsccHistory(string ssccCode, string ssccId, string dateFrom, string dateTo, string numberOfRows, string includeTransferStockRows);

        /// <summary>
        /// The query key id_stock is also the parameter name. The result is a BindingList rather
        /// than a List, but the JSON serializer writes either one as a plain array.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "stock/sscc?id_stock={id_stock}")]
        BindingList<StockSscc> GetStockSsccForStockId(string id_stock);

        //*** LOCATION ***/

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/search?locationCodeFrom={locationCodeFrom}&locationName={locationName}&parentCode={parentCode}&parentName={parentName}&locationCodeTo={locationCodeTo}&childId={childId}&searchText={searchText}&floorLocationOnly={floorLocationOnly}&locationStatus={locationStatus}&rowCount={rowCount}&warehouseId={warehouseId}")]
        ResponseLocationList GetFilteredLocationsList(string locationCodeFrom, string locationName, string parentCode, string parentName, string locationCodeTo, string childId, string searchText, string floorLocationOnly, string locationStatus, string rowCount, string warehouseId);

        /// <summary>
        /// This differs from location/search just above. It takes a single locationCode instead of
        /// a from/to range, a parentId, and stock filters such as productCode, serialOrLot,
        /// emptyStockOnly and locationWithStock. It returns a plain List&lt;Location&gt; rather
        /// than the ResponseLocationList wrapper.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/search_v2?locationCode={locationCode}&locationName={locationName}&parentCode={parentCode}&parentId={parentId}&childId={childId}&searchText={searchText}&floorLocationOnly={floorLocationOnly}&productCode={productCode}&serialOrLot={serialOrLot}&emptyStockOnly={emptyStockOnly}&locationWithStock={locationWithStock}&hideWarehouses={hideWarehouses}&rowCount={rowCount}")]
        List<Location> GetFilteredLocationsList_v2(string locationCode, string locationName, string parentCode, string parentId, string childId, string searchText, string floorLocationOnly, string productCode, string serialOrLot, string emptyStockOnly, string locationWithStock, string hideWarehouses, string rowCount);

        /// <summary>
        /// With a bare body style, the whole JSON body is deserialized straight into the Location
        /// parameter. The body is the Location object itself, not an outer object with a location
        /// property. A bare POST can carry only this one body parameter.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/add")]
        bool AddLocation(Location location);

        /// <summary>
        /// Same body shape as AddLocation. Add, edit and update are three separate URIs that each
        /// take a full Location and return a bool.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/edit")]
        bool EditLocation(Location location);

        /// <summary>
        /// Takes the whole batch as one bare JSON array of ImportLocation objects. It answers with
        /// a JSON array of strings rather than a single flag.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/importRange")]
        List<string> ImportLocationRange(List<ImportLocation> locationList);

        /// <summary>
        /// This third Location POST returns only a bool, so the caller learns whether the call
        /// succeeded but gets no Location back.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/update")]
        bool UpdateLocation(Location location);

        /// <summary>
        /// The template has no query string, so any query values a client appends bind to nothing.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/type_list")]
        List<LocationType> GetLocationTypeList();

        /// <summary>
        /// The flags warehouseOnly, floorLocationOnly, hideWarehouses, emptyStockOnly and
        /// locationWithStock arrive as text, as does rowCount. Values such as true or 100 are
        /// therefore interpreted by the implementation, not by WCF.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/warehouse/search?searchText={searchText}&warehouseOnly={warehouseOnly}&floorLocationOnly={floorLocationOnly}&hideWarehouses={hideWarehouses}&productCode={productCode}&serialOrLot={serialOrLot}&emptyStockOnly={emptyStockOnly}&locationWithStock={locationWithStock}&rowCount={rowCount}")]
        List<Location> GetWarehouseList(string searchText, string warehouseOnly, string floorLocationOnly, string hideWarehouses, string productCode, string serialOrLot, string emptyStockOnly, string locationWithStock, string rowCount);

        /// <summary>
        /// Takes productId plus the same stock filters as the warehouse search above. It returns
        /// WarehouseProductDefaultLocation rows instead of plain Location objects.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/warehouse/product/default_location/search?searchText={searchText}&productId={productId}&serialOrLot={serialOrLot}&emptyStockOnly={emptyStockOnly}&locationWithStock={locationWithStock}&rowCount={rowCount}")]
        List<WarehouseProductDefaultLocation> GetWarehouseWithProductDefaulLocationList(string searchText, string productId, string serialOrLot, string emptyStockOnly, string locationWithStock, string rowCount);

        /// <summary>
        /// The POST body is a JSON array of ResponseLocationGroup. The route speaks of a source
        /// warehouse and target warehouses, but the contract itself does not mark which elements
        /// play which role.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/warehouse/clone")]
        bool CloneSourceWarehouseToTargetWarehouses(List<ResponseLocationGroup> group);

        /// <summary>
        /// The only filter is locationGroupName. The result reuses the ResponseLocationList wrapper
        /// type of the first location search.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location_group/search?locationGroupName={locationGroupName}")]
        ResponseLocationList GetFilteredLocationGroupsList(string locationGroupName);

        /// <summary>
        /// groupId arrives as text from the query string, and leaving the key out binds it as null.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location_group/search/locations?groupId={groupId}")]
        ResponseLocationList GetLocationsForGroup(string groupId);

        /// <summary>
        /// Edit, add and delete for location groups all take the same bare array of
        /// ResponseLocationGroup. Each returns one bool for the whole array, so the reply cannot
        /// show which element was affected.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location_group/edit")]
        bool UpdateLocationGroup(List<ResponseLocationGroup> group);

        /// <summary>
        /// Posted rows go to location_group/add, with the same body shape as UpdateLocationGroup.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location_group/add")]
        bool InsertNewLocationToGroup(List<ResponseLocationGroup> group);

        /// <summary>
        /// Delete uses POST with a body rather than HTTP DELETE. The rows are sent as the same JSON
        /// array used for edit and add.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location_group/delete")]
        bool DeleteLocationGroup(List<ResponseLocationGroup> group);

        /// <summary>
        /// This movement-log search has separate from/to code ranges and a name for source
        /// location, destination location, source warehouse and destination warehouse. It also
        /// takes a date window, moveType and rowCount: 20 string parameters in all.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "stock/product_log/search?productCode={productCode}&productName={productName}&productSerial={productSerial}&barcode={barcode}&sourceLocationCodeFrom={sourceLocationCodeFrom}&sourceLocationCodeTo={sourceLocationCodeTo}&sourceLocationName={sourceLocationName}&destinationLocationCodeFrom={destinationLocationCodeFrom}&destinationLocationCodeTo={destinationLocationCodeTo}&destinationLocationName={destinationLocationName}&sourceWarehouseCodeFrom={sourceWarehouseCodeFrom}&sourceWarehouseCodeTo={sourceWarehouseCodeTo}&sourceWarehouseName={sourceWarehouseName}&destinationWarehouseCodeFrom={destinationWarehouseCodeFrom}&destinationWarehouseCodeTo={destinationWarehouseCodeTo}&destinationWarehouseName={destinationWarehouseName}&dateFrom={dateFrom}&dateTo={dateTo}&moveType={moveType}&rowCount={rowCount}")]
        List<ResponseStockProductLog> GetStockProductLogList(string productCode, string productName, string productSerial, string barcode, string sourceLocationCodeFrom, string sourceLocationCodeTo, string sourceLocationName, string destinationLocationCodeFrom, string destinationLocationCodeTo, string destinationLocationName, string sourceWarehouseCodeFrom, string sourceWarehouseCodeTo, string sourceWarehouseName, string destinationWarehouseCodeFrom, string destinationWarehouseCodeTo, string destinationWarehouseName, string dateFrom, string dateTo, string moveType, string rowCount);

        //*** ERP ***/

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "stock/erp_stock?warehouseCode={warehouseCode}")]
        bool GetErpStock(string warehouseCode);

        /// <summary>
        /// Stock comparison: warehouseCode and warehouseName select the warehouse, and the ignore
        /// and show flags arrive as text. It sits in the ERP group next to stock/erp_stock, which
        /// answers a GET with only a bool.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "stock/stock_compare?productCode={productCode}&productName={productName}&productSerial={productSerial}&barcode={barcode}&locationCodeFrom={locationCodeFrom}&locationCodeTo={locationCodeTo}&locationName={locationName}&warehouseCode={warehouseCode}&warehouseName={warehouseName}&ignoreLocation={ignoreLocation}&ignoreProductSerials={ignoreProductSerials}&showBothZero={showBothZero}&showInactiveWarehouses={showInactiveWarehouses}&showOnlyDifferences={showOnlyDifferences}&rowCount={rowCount}")]
        List<ResponseStockCompare> StockCompare(string productCode, string productName, string productSerial, string barcode, string locationCodeFrom, string locationCodeTo, string locationName, string warehouseCode, string warehouseName, string ignoreLocation, string ignoreProductSerials, string showBothZero, string showInactiveWarehouses, string showOnlyDifferences, string rowCount);

        //*** PRODUCT SERIAL ***/

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product_serial/serial_due_date/update")]
        bool UpdateProductSerialDueDate(string productSerial);

        /// <summary>
        /// The POST body binds to a string under the bare JSON format, so it must be a JSON string
        /// literal (quoted text), not a JSON object. The same holds for the due-date update above
        /// and for every later POST in this contract.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product_serial/serial_number/update")]
        bool UpdateProductSerialNumber(string changedProductSerialJson);

        /// <summary>
        /// Posts to location/location_type/update. The parameter is the changed location type,
        /// carried as text.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/location_type/update")]
        bool UpdateWarehouseLocationType(string changedWarehouseLocationTypeJson);

        /// <summary>
        /// Same parameter name as UpdateWarehouseLocationType, but routed to the separate
        /// usage_type path, so only the URI tells the two apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/usage_type/update")]
        bool UpdateWarehouseUsageType(string changedWarehouseLocationTypeJson);

        /// <summary>
        /// The location arrives as string text in the body, not as a typed Location as in
        /// location/edit.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/blockade/update")]
        bool UpdateLocationBlockade(string locationJson);

        /// <summary>
        /// This route uses hyphens, unlike the underscores of neighbouring routes. UriTemplate
        /// matches literal segments, so clients must send the path exactly as written.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/allow-use-of-different-lots-for-each-product/update")]
        bool UpdateAllowUseOfDifferentLotsForEachProduct(string locationJson);

        /// <summary>
        /// Another per-location flag update, with the same string body shape as the blockade and
        /// lots updates.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/block-manual-selection-for-location/update")]
        bool UpdateBlockManualSelectionForLocation(string locationJson);

        /// <summary>
        /// Reached on location/location-status/update. locationStatus is also one of the filters of
        /// the first location search.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/location-status/update")]
        bool UpdateWarehouseLocationStatus(string changedWarehouseLocationStatusJson);

        /// <summary>
        /// Deletion via POST. The doubled location segment is part of the literal path and must be
        /// sent as written.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/location/delete")]
        bool DeleteWarehouseLocation(string warehouseLocationJson);

        /// <summary>
        /// The route sits outside the location and product_serial prefixes, and the changed serial
        /// is carried as a string body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-position-detail/serial-number/update")]
        bool UpdateDocumentPositionDetailSerialNumber(string changedDocumentPositionDetailSerialJson);

        /// <summary>
        /// Reached by GET with no body. Both ids come from the query string, so
        /// location/set_default?productId=7&amp;locationId=12 binds the texts 7 and 12.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/set_default?productId={productId}&locationId={locationId}")]
        bool SetDefaultLocationForProduct(string productId, string locationId);

        /// <summary>
        /// Query keys differ from parameter names here. productId binds id_product,
        /// location_root_id binds id_location_root, and location_zone_id_1 and location_zone_id_2
        /// bind id_location_zone_1 and id_location_zone_2. Renaming a parameter means changing the
        /// braced variable, not the key clients send.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product/set_default_zones?productId={id_product}&location_root_id={id_location_root}&location_zone_id_1={id_location_zone_1}&location_zone_id_2={id_location_zone_2}")]
        bool SetDefaultLocationZoneForProduct(string id_product, string id_location_root, string id_location_zone_1, string id_location_zone_2);

        /// <summary>
        /// The key id is both query key and parameter. Like the two calls above, this one is
        /// reached by GET.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product/delete_default_zones?id={id}")]
        bool DeleteDefaultLocationZoneForProduct(string id);

        /// <summary>
        /// Returns the layout as raw bytes. With the JSON response format, the serializer writes a
        /// byte array as a JSON array of numbers, not a base64 string.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "warehouselayout/getFromId?layoutId={layoutId}")]
        byte[] GetWarehouseLayout(string layoutId);

        /// <summary>
        /// Lists layouts on warehouselayouts/get, with a plural prefix, while single-layout routes
        /// use warehouselayout. The two prefixes differ by one letter.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "warehouselayouts/get")]
        List<WarehouseLayout> GetWarehouseLayouts();

        /// <summary>
        /// One of three operations with an int parameter. WCF converts the warehouseId query text
        /// to int before the call, so a value such as abc fails conversion and never reaches the
        /// implementation.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "warehouselayout/getstock?warehouseId={warehouseId}")]
        List<WarehouseLayoutStock> GetWarehouseLayoutStock(int warehouseId);

        /// <summary>
        /// Same element type as GetWarehouseLayoutStock, but keyed by warehouseGroupId on the
        /// getGroupstock route. It is also converted to int by WCF.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "warehouselayout/getGroupstock?warehouseGroupId={warehouseGroupId}")]
        List<WarehouseLayoutStock> GetWarehouseLayoutGroupStock(int warehouseGroupId);

        /// <summary>
        /// Update returns a bool, while CreateWarehouseLayout below returns an int. Both take the
        /// layout as a string body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "warehouselayouts/update")]
        bool UpdateWarehouseLayout(string warehouseLayout);

        /// <summary>
        /// Returns an int, the only int result in this contract.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "warehouselayouts/create")]
        int CreateWarehouseLayout(string warehouseLayout);

        /// <summary>
        /// Registry read filtered by warehouseId and a locationCodeFrom/locationCodeTo range, all
        /// passed as strings. It returns ResponseLocation rows.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationRegistry/get?warehouseId={warehouseId}&locationCodeFrom={locationCodeFrom}&locationCodeTo={locationCodeTo}")]
        List<ResponseLocation> GetLocationRegistry(string warehouseId, string locationCodeFrom, string locationCodeTo);

        /// <summary>
        /// Writes registry changes posted as a string body, and pairs with locationRegistry/get
        /// above.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationRegistry/update")]
        bool UpdateLocationRegistry(string locationJson);

        /// <summary>
        /// warehouseId is a string here, unlike GetLocationStockRegistry, which takes an int.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationTransportPointRegistry/get?warehouseId={warehouseId}")]
        List<ResponseLocationTransportPoint> GetLocationTransportPointRegistry(string warehouseId);

        /// <summary>
        /// Returns a ResponseLocationTransportPoint rather than a bool, so the caller receives an
        /// object back from the write.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationTransportPointRegistry/update")]
        ResponseLocationTransportPoint UpdateLocationTransportPointRegistry(string locationTransportPointJson);

        /// <summary>
        /// Takes the same kind of string body as the update, but answers only with a bool.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationTransportPointRegistry/delete")]
        bool DeleteLocationTransportPointRegistry(string locationTransportPointJson);

        /// <summary>
        /// Reads transport connections for one warehouse, with warehouseId passed as text.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationTransportConnectionRegistry/get?warehouseId={warehouseId}")]
        List<ResponseLocationTransportConnection> GetLocationTransportConnectionRegistry(string warehouseId);

        /// <summary>
        /// Connection update and delete both return a bool, unlike the transport point update,
        /// which returns the object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationTransportConnectionRegistry/update")]
        bool UpdateLocationTransportConnectionRegistry(string locationTransportConnectionJson);

        /// <summary>
        /// Deletes a connection sent as a string body on its own delete route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationTransportConnectionRegistry/delete")]
        bool DeleteLocationTransportConnectionRegistry(string locationTransportConnectionJson);

        /// <summary>
        /// warehouseId is converted to int by WCF before the call, as in the two layout stock
        /// reads.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationStockRegistry/get?warehouseId={warehouseId}")]
        List<ResponseLocationStock> GetLocationStockRegistry(int warehouseId);

        /// <summary>
        /// Parameterless read on locationZone/get, returning ResponseLocationZone rows.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationZone/get")]
        List<ResponseLocationZone> GetLocationZoneList();

        /// <summary>
        /// Returns the ResponseLocationZone after the update, like the transport point update.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationZone/update")]
        ResponseLocationZone UpdateLocationZone(string locationZoneJson);

        /// <summary>
        /// Deletes a zone by POST with a string body and returns only a bool.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locationZone/delete")]
        bool DeleteLocationZone(string locationZoneJson);
    }
}
