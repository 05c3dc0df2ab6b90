/*
 * Declares the WCF REST contract that the Android client calls, one operation per warehouse task:
 * sign-in and settings, SSCC handling, locations, products and stock, document and picking heads,
 * notes, route plans, delivery services, quick scans and uploads. Each operation gets its route
 * from a UriTemplate and an HTTP verb. Plain values travel in the URI and at most one complex
 * value travels as a bare JSON body. Identifiers that sit in path segments are typed string
 * because UriTemplate path variables must be strings, so parsing and validation happen in the
 * implementing service. The interface holds no state and enforces no call order; each request is
 * matched by verb plus template and bound independently.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Internal;
using Request = WMS.Domain.Android.Request;
using Response = WMS.Domain.Android.Response;
using Worker = WMS.Domain.Android.Worker;

namespace WMS.WebService.Interfaces
{
    /// <summary>
    /// A new member needs [OperationContract] to be exposed at all, and WebGet or WebInvoke to get
    /// a REST route; without the latter, webHttp falls back to a POST at the method name, which the
    /// Android client would not call.
    /// </summary>
    [ServiceContract]
    public interface IAndroidCommonApi
    {
        /// <summary>
        /// GET "ping" with no inputs; Bare style sends the result as a lone JSON true or false
        /// literal rather than an object wrapping it.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ping")]
        bool Ping();

        /// <summary>
        /// The PIN is one path segment, so a raw "/" in it would add a segment and the template
        /// would no longer match; other reserved characters must be percent-encoded by the caller.
        /// The result type is the Worker alias declared in the using directives.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "worker/{pin}")]
        Worker CheckPin(string pin);

        /// <summary>
        /// Takes no input even though the route ends in "search"; the string result is serialized
        /// as a quoted JSON string, so the client must decode it instead of reading raw text.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "general_setting/search")]
        string getCompanyId();

        /// <summary>
        /// The setting key arrives as one path segment and the value returns JSON-encoded, quotes
        /// and escapes included.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "general_setting/get/{setting}")]
        string getGeneralSetting(string setting);

        /// <summary>
        /// worker_id stays a string because it is a path variable; a JSON array of WorkerMenu comes
        /// back, [] when empty.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "menus/{worker_id}")]
        List<WorkerMenu> GetMenuForWorker(string worker_id);

        /// <summary>
        /// With Bare responses the JSON body is the ResponseDocumentSettingList object itself, not
        /// wrapped in a member named after the operation.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_settings/{document_erp_setting_id}")]
        Response.ResponseDocumentSettingList GetDocumentSettings(string document_erp_setting_id);

        /// <summary>
        /// Same key as the document settings route, but the result is a plain list, so an empty
        /// result is [] and a null list is sent as null.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "barcode_parser_settings/{document_erp_setting_id}")]
        List<Response.ResponseBarcodeParserSetting> GetBarcodeParserSettings(string document_erp_setting_id);

        /// <summary>
        /// POST whose entire JSON body is the RequestDocumentPosition; Bare style allows exactly
        /// one body parameter, so any further input would have to go into the URI.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_position/position")]
        Response.ResponseDocumentPositionDetail CreateNewDocumentPosition(Request.RequestDocumentPosition position);

        /// <summary>
        /// product_id and location_id are mandatory path segments; serial and
        /// optional_document_head_id are query variables, and an omitted one binds as null instead
        /// of failing the match. Example: ".../7/3/search" with no query arrives as serial = null.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "get_stock_data/{product_id}/{location_id}/search?serial={serial}&optional_document_head_id={optional_document_head_id}")]
        Response.ResponseStock GetStockData(string product_id, string location_id, string serial, string optional_document_head_id);

        /// <summary>
        /// Same binding as GetStockData minus serial; only the document head id is optional.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "get_stock_data_all_serials/{product_id}/{location_id}/search?optional_document_head_id={optional_document_head_id}")]
        List<Response.ResponseStockAllSerials> GetStockDataAllSerials(string product_id, string location_id, string optional_document_head_id);

        /// <summary>
        /// POST with RequestCreateSscc as the body; the result type comes from the Request
        /// namespace alias even though it is sent back to the client.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/create/receive")]
        Request.RequestSsccResult CreateSsccFromReceive(Request.RequestCreateSscc requestCreateSscc);

        /// <summary>
        /// Takes the same body type as the receive route but answers only with a ResponseBoolean.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/create/on-issue")]
        Response.ResponseBoolean CreateSsccOnIssue(Request.RequestCreateSscc requestCreateSscc);

        /// <summary>
        /// PATCH with no body; all six values are separate path segments, so none of them can be
        /// left out without changing the segment count and missing the route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/update-status/{ssccId}/{idStatus}/{editable}/{breakdown}/{idDocumentHead}/{documentTypeId}")]
        Response.ResponseBoolean UpdateSsccStatus(string ssccId, string idStatus, string editable, string breakdown, string idDocumentHead, string documentTypeId);

        /// <summary>
        /// documentHeadId is required in the path while the three filters are query variables that
        /// bind as null when absent.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/get/all/{documentHeadId}?ssccStatusId={ssccStatusId}&editable={editable}&breakdown={breakdown}")]
        List<Request.RequestSsccData> GetSsccList(string documentHeadId, string ssccStatusId ,string editable, string breakdown);

        /// <summary>
        /// The literal "inventory" segment gives this route one more segment than the document-head
        /// list, so the two never match the same URL.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/get/all/inventory/{inventoryHeadId}")]
        List<Request.RequestSsccData> GetSsccInventoryList(string inventoryHeadId);

        /// <summary>
        /// Unlike GetSsccList, status, editable and breakdown are path segments here and therefore
        /// mandatory.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/get/data/{ssccCode}/{ssccStatusId}/{editable}/{breakdown}")]
        List<Request.RequestSsccData> GetSsccData(string ssccCode, string ssccStatusId, string editable, string breakdown);

        /// <summary>
        /// POST taking one RequestIssueSscc body and returning a ResponseIssueSscc.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/issue")]
        Response.ResponseIssueSscc IssueSscc(Request.RequestIssueSscc requestIssueSscc);

        /// <summary>
        /// Same request and response types as IssueSscc on a different route, so callers choose
        /// between them purely by URL.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/issue-refactored")]
        Response.ResponseIssueSscc IssueSsccRefactored(Request.RequestIssueSscc requestIssueSscc);
        
        /// <summary>
        /// Same request body again, but answers with a ResponseIssueSsccJob instead of the issue
        /// result itself.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/issue-refactored-async")]
        Response.ResponseIssueSsccJob IssueSsccRefactoredAsync(Request.RequestIssueSscc requestIssueSscc);
        
        /// <summary>
        /// Takes a jobId path segment; ResponseIssueSsccJob from the async issue route is the only
        /// job-related type this contract returns to supply one.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/issue-job-status/{jobId}")]
        ResponseIssueSsccJobStatus GetIssueSsccJobStatus(string jobId);

        /// <summary>
        /// POST with RequestInventorySscc as the sole body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/inventory")]
        Response.ResponseInventorySscc InventorySscc(Request.RequestInventorySscc requestInventorySscc);

        /// <summary>
        /// POST with RequestMoveSscc as the sole body; only a ResponseBoolean comes back.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/move")]
        Response.ResponseBoolean MoveSscc(Request.RequestMoveSscc requestMoveSscc);

        /// <summary>
        /// Looks up by code in a three-segment route; the "id", "all", "data" and "get-details"
        /// variants carry extra segments so they stay distinct from it.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/get/{ssccCode}")]
        Response.ResponseSscc GetSscc(string ssccCode);

        /// <summary>
        /// The literal "id" segment gives this lookup one more segment than the code lookup, so a
        /// value is never read as both.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/get/id/{ssccId}")]
        Response.ResponseSscc GetSsccById(string ssccId);

        /// <summary>
        /// Both SSCC code and location are required path segments; the result is a JSON array of
        /// numbers.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/get-product-ids/{ssccCode}/{locationId}")]
        List<int> GetProductIdsOnSscc(string ssccCode, string locationId);

        /// <summary>
        /// Single path variable; returns a list of ResponseDocumentPositionDetail, [] when empty.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/receive/get-unassigned-details/{documentHeadId}")]
        List<Response.ResponseDocumentPositionDetail> getSSCCUnassignedDetails(string documentHeadId);

        /// <summary>
        /// Keyed by SSCC code in the path, returning ResponseSsccData items.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/get-details/{ssccCode}")]
        List<Response.ResponseSsccData> GetSSCCDetails(string ssccCode);
        
        /// <summary>
        /// documentHeadId and ssccCode are required path segments; documentPositionId is an
        /// optional query variable bound as null when absent.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document/check/unbound-details/{documentHeadId}/{ssccCode}?documentPositionId={documentPositionId}")]
        Response.ResponseDocumentSSCCUnboundDetailsInfo GetDocumentSSCCUnboundDetails(string documentHeadId, string ssccCode, string documentPositionId);
        
        /// <summary>
        /// Position, location and SSCC are all mandatory path segments, and the result type matches
        /// the document-level check.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "position/check/unbound-details/{documentPositionId}/{locationId}/{ssccCode}")]
        Response.ResponseDocumentSSCCUnboundDetailsInfo GetPositionSSCCUnboundDetails(string documentPositionId, string locationId, string ssccCode);
        
        /// <summary>
        /// Returns a bare JSON boolean rather than a ResponseBoolean wrapper.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document/check/all_amount_on_sscc/{documentHeadId}")]
        bool GetIsAllAmountOnSsccForDocuments(string documentHeadId);

        /// <summary>
        /// Every input is an optional query variable, so "location/search" alone still matches and
        /// all four arrive as null; rssi is passed as text.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/search?warehouse_id={warehouse_id}&barcode={barcode}&location_id={location_id}&rssi={rssi}")]
        Response.ResponseLocation GetLocation(string warehouse_id, string barcode, string location_id, string rssi);

        /// <summary>
        /// offset and limit are path strings; the seven filters are optional query strings, so
        /// flag-like values such as leaves or empty arrive as raw text whose accepted spellings
        /// depend on the implementation.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "locations/{offset}/{limit}/search?warehouse_id={warehouse_id}&content={content}&leaves={leaves}&empty={empty}&ignore_blockade={ignore_blockade}&document_head_id={document_head_id}&hide_scan_only_locations={hide_scan_only_locations}")]
        Response.ResponseLocationList GetLocationList(string offset, string limit, string warehouse_id, string content, string leaves, string empty, string ignore_blockade, string document_head_id, string hide_scan_only_locations);

        /// <summary>
        /// The query key document_head_id feeds the parameter id_document_head, since binding uses
        /// the braced name; renaming the parameter means changing the braced name, not the key the
        /// client sends.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product/search?id={id}&warehouse_id={warehouse_id}&barcode={barcode}&document_head_id={id_document_head}")]
        Response.ResponseProductList GetProducts(string id, string warehouse_id, string barcode, string id_document_head);

        /// <summary>
        /// Adds the literal "allow_empty" segment after "product/search" and takes no document head
        /// filter.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product/search/allow_empty?id={id}&warehouse_id={warehouse_id}&barcode={barcode}")]
        Response.ResponseProductList GetProductsAllowEmptyResult(string id, string warehouse_id, string barcode);

        /// <summary>
        /// The parameter order differs from the template order (warehouse_id and location_barcode
        /// are swapped), which is harmless because query variables bind by name.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "products/{offset}/{limit}/search?content={content}&warehouse_id={warehouse_id}&location_barcode={location_barcode}&services_only={services_only}")]
        Response.ResponseProductList GetProductList(string offset, string limit, string content, string location_barcode, string warehouse_id, string services_only);

        /// <summary>
        /// Both id and barcode are optional query strings, so either alone, or neither, still
        /// matches.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/search?id={id}&barcode={barcode}")]
        Response.ResponseSscc GetSsccSearch(string id, string barcode);

        /// <summary>
        /// Paging goes in the path and barcode in the query; the result is an unwrapped list.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/{offset}/{limit}/search?barcode={barcode}")]
        List<Response.ResponseSscc> GetSsccSearchList(string offset, string limit, string barcode);

        /// <summary>
        /// product_id comes from the query, so omitting it still matches and binds null.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "products/barcodes?product_id={product_id}")]
        List<Response.ResponseProductAlternativeBarcode> GetBarcodesForProduct(string product_id);

        /// <summary>
        /// PATCH with no body; the amount travels as path text, so its number format is whatever
        /// the implementation parses.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "products/barcodes/set/amount_in_pack/{product_barcode_id}/{amount_in_pack}")]
        Response.ResponseBoolean ProductBarcodeSetAmountInPack(string product_barcode_id, string amount_in_pack);

        /// <summary>
        /// PATCH with four path segments; a barcode containing "/" would split into an extra
        /// segment and miss this route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "products/barcodes/add/{product_id}/{barcode}/{code}/{worker_id}")]
        Response.ResponseBoolean ProductAddBarcode(string product_id, string barcode, string code, string worker_id);

        /// <summary>
        /// Paging in the path, four optional query filters; sort_by_id_desc and only_in_stock
        /// arrive as strings.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "serials/{offset}/{limit}/search?content={content}&product_id={product_id}&sort_by_id_desc={sort_by_id_desc}&only_in_stock={only_in_stock}")]
        List<Response.ResponseSerial> GetSerialList(string offset, string limit, string content, string product_id, string sort_by_id_desc, string only_in_stock);

        /// <summary>
        /// The single input is an optional query variable.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product_info/search?product_id={product_id}")]
        Response.ResponseProductInfo GetProductInfo(string product_id);

        /// <summary>
        /// department is a required path segment between paging and the literal "search"; content
        /// is optional.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "customers/{offset}/{limit}/{department}/search?content={content}")]
        Response.ResponseCustomerList GetCustomerList(string offset, string limit, string department, string content);

        /// <summary>
        /// Returns the same ResponseLocationList type as the location searches; warehouse_type and
        /// the ERP setting id are required path segments.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "warehouses/{offset}/{limit}/{warehouse_type}/{id_document_erp_setting}/search?content={content}")]
        Response.ResponseLocationList GetWarehouseList(string offset, string limit, string warehouse_type, string id_document_erp_setting, string content);

        /// <summary>
        /// Same paging-plus-setting shape as the warehouse list, returning ResponseTruckList.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "truck/{offset}/{limit}/{id_document_erp_setting}/search?content={content}")]
        Response.ResponseTruckList GetTruckList(string offset, string limit, string id_document_erp_setting, string content);

        /// <summary>
        /// Five segments keep this apart from the one-segment PIN route under "worker";
        /// useWorkerGroupPermission20 is an optional query string.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "worker/{offset}/{limit}/{id_document_erp_setting}/search?content={content}&useWorkerGroupPermission20={useWorkerGroupPermission20}")]
        Response.ResponseWorkerList GetWorkerList(string offset, string limit, string id_document_erp_setting, string content, string useWorkerGroupPermission20);

        /// <summary>
        /// Paging plus a required document type path segment, content optional.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-type/{offset}/{limit}/{id_document_type}/search?content={content}")]
        Response.ResponseDocumentTypeList GetDocumentTypeList(string offset, string limit, string id_document_type, string content);

        /// <summary>
        /// barcode is a query variable, so a missing one binds as null rather than failing.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "warehouses/location/search?barcode={barcode}")]
        Response.ResponseLocationList GetWarehousesOfLocation(string barcode);

        /// <summary>
        /// GET with six optional query strings and a bare boolean result.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "trigger_external_devices?location_id={location_id}&document_erpsetting_id={document_erpsetting_id}&pricer_search_tag={pricer_search_tag}&pricer_flash_led={pricer_flash_led}&productId={productId}&pickToLightAmount={pickToLightAmount}")]
        bool TriggerExternalDevices(string location_id, string document_erpsetting_id, string pricer_search_tag, string pricer_flash_led, string productId, string pickToLightAmount);

        /// <summary>
        /// Worker and ERP setting are required path segments; document_head_id is an optional query
        /// filter.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_heads/{worker_id}/{document_erp_setting_id}?document_head_id={document_head_id}")]
        Response.ResponseDocumentHeadList GetDocumentHeads(string worker_id, string document_erp_setting_id, string document_head_id);

        /// <summary>
        /// Returns the Worker alias type, keyed by a document head path segment.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_heads/user_lock_setting/{document_head_id}")]
        Worker GetUserLockSetting(string document_head_id);
        
        /// <summary>
        /// Same result type as the document-head lock lookup, keyed by inventory head id on a
        /// separate route.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "inventory-heads/user-lock-setting/{inventoryHeadId}")]
        Worker GetUserLockSettingForInventory(string inventoryHeadId);

        /// <summary>
        /// Both inputs are optional query strings; includeRejectedDocuments arrives as text, not a
        /// bool.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_heads/document_filter?search_string={search_string}&includeRejectedDocuments={includeRejectedDocuments}")]
        Response.ResponseDocumentHeadList GetDocumentHeadsByFilter(string search_string, string includeRejectedDocuments);

        /// <summary>
        /// The id sits between the "document_heads" prefix and the literal "id" suffix.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_heads/{id_document_head}/id")]
        Response.ResponseDocumentHead GetDocumentHeadById(string id_document_head);

        /// <summary>
        /// Same id-between-literals shape as GetDocumentHeadById under a "picking-search" prefix,
        /// returning the same type.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking-search/document-heads/{id_document_head}/id")]
        Response.ResponseDocumentHead GetPickingSearchDocumentHeadById(string id_document_head);

        /// <summary>
        /// Two required path segments, returning ResponseDocumentAddInfo.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_add_info/{worker_id}/{document_erp_setting_id}")]
        Response.ResponseDocumentAddInfo GetDocumentAddInfo(string worker_id, string document_erp_setting_id);

        /// <summary>
        /// POST whose entire body is a RequestDocumentHead; the created head comes back as
        /// ResponseDocumentHead.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/request")]
        Response.ResponseDocumentHead InsertDocumentHead(Request.RequestDocumentHead request);
        
        /// <summary>
        /// POST with RequestPickingHead as body, answering with a ResponsePickingDocument.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking-head/insert")]
        Response.ResponsePickingDocument InsertPickingHead(Request.RequestPickingHead request);

        /// <summary>
        /// PATCH with both ids in the path and no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking-head/delete/{pickingHeadId}/{idDocumentErpSetting}")]
        Response.ResponseBoolean DeletePickingHead(string pickingHeadId, string idDocumentErpSetting);

        /// <summary>
        /// WebInvoke with Method "GET" behaves like WebGet, so no body is read; all four inputs,
        /// manuallyConfirmed included, are mandatory path strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-head/automatically-confirm/{documentHeadId}/{documentErpSettingsId}/{documentHeadIdStatus}/{manuallyConfirmed}")]
        Response.ResponseAutomaticallyConfirmDocument AutomaticallyConfirmDocumentHead(string documentHeadId, string documentErpSettingsId, string documentHeadIdStatus, string manuallyConfirmed);

        /// <summary>
        /// Same four path inputs as AutomaticallyConfirmDocumentHead under a "-refactored" prefix,
        /// returning the Refactored response type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-head/automatically-confirm-refactored/{documentHeadId}/{documentErpSettingsId}/{documentHeadIdStatus}/{manuallyConfirmed}")]
        Response.ResponseAutomaticallyConfirmDocumentRefactored AutomaticallyConfirmDocumentHeadRefactored(string documentHeadId, string documentErpSettingsId, string documentHeadIdStatus, string manuallyConfirmed);
        
        /// <summary>
        /// Adds pickingPositionId and idLocationNavigated as further mandatory segments after the
        /// head-level inputs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-head/automatically-confirm/position/{documentHeadId}/{documentErpSettingsId}/{documentHeadIdStatus}/{pickingPositionId}/{idLocationNavigated}")]
        Response.ResponseAutomaticallyConfirmDocument AutomaticallyConfirmDocumentPosition(string documentHeadId, string documentErpSettingsId, string documentHeadIdStatus, string pickingPositionId, string idLocationNavigated);

        /// <summary>
        /// Position-level counterpart of AutomaticallyConfirmDocumentPosition returning the
        /// Refactored response type; the path shape is otherwise identical.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-head/automatically-confirm-refactored/position/{documentHeadId}/{documentErpSettingsId}/{documentHeadIdStatus}/{pickingPositionId}/{idLocationNavigated}")]
        Response.ResponseAutomaticallyConfirmDocumentRefactored AutomaticallyConfirmDocumentPositionRefactored(string documentHeadId, string documentErpSettingsId, string documentHeadIdStatus, string pickingPositionId, string idLocationNavigated);

        /// <summary>
        /// Declared with WebGet, so it is reached by a GET request despite the "delete" segment.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-head/next-order/delete/{idPickingHead}")]
        Response.ResponseBoolean DeleteFromPickingHeadNextOrder(string idPickingHead);

        /// <summary>
        /// PATCH with worker and head in the path; defaultNumberOfPackages is an optional query
        /// string bound as null when absent.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/close/{worker_id}/{document_head_id}?defaultNumberOfPackages={defaultNumberOfPackages}")]
        Response.ResponseBoolean CloseDocumentHead(string worker_id, string document_head_id, string defaultNumberOfPackages);

        /// <summary>
        /// package_date is an optional query string; the date format it must use is set by the
        /// implementation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/check_if_one_hundred_percent_filled/{document_head_id}?package_date={package_date}")]
        Response.ResponseBoolean CheckIfDocumentOneHundredPercentFilled(string document_head_id, string package_date);

        /// <summary>
        /// GET with both ids as path segments; answers with a ResponseBoolean.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-erp-setting/worker/search/{worker_id}/{id_document_type}")]
        Response.ResponseBoolean CheckIfWorkerHasDocumentErpSetting(string worker_id, string id_document_type);

        /// <summary>
        /// GET on a two-segment "document_head" path; the POST "document_head/request" route does
        /// not collide because the verb differs.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/{warehouse_from_code}")]
        string GetWarehouseFromId(string warehouse_from_code);
        
        /// <summary>
        /// PATCH with no body; worker and ERP setting id come from the path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking_document/close_completed/{worker_id}/{document_erp_setting_id}")]
        Response.ResponseCloseCompletedPickingDocuments CloseCompletedPickingDocuments(string worker_id, string document_erp_setting_id);

        /// <summary>
        /// PATCH, not DELETE, with both ids in the path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_heads/delete/{document_head_id}/{id_document_erp_setting}")]
        Response.ResponseBoolean DeleteDocumentHead(string document_head_id, string id_document_erp_setting);

        /// <summary>
        /// link is the third path segment, so it must be non-empty and slash-free to match.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking_document/{document_head_id}/{picking_document_id}/{link}")]
        Response.ResponseBoolean UpdateDocumentHeadLink(string document_head_id, string picking_document_id, string link);

        /// <summary>
        /// Declared as PATCH although it returns only a ResponseBoolean; both ids are path
        /// segments.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking_document/allow_unlink/{document_head_id}/{pickingDocumentId}")]
        Response.ResponseBoolean IsUnlinkAllowed(string document_head_id, string pickingDocumentId);

        /// <summary>
        /// Path prefix "pickingdocument" without a hyphen; paging in the path and seven optional
        /// query filters, including flag-like strings.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "pickingdocument/{offset}/{limit}/search?content={content}&id_document_head={id_document_head}&id_document_erp_setting={id_document_erp_setting}&id_location_from={id_location_from}&id_location_to={id_location_to}&search_also_by_item={search_also_by_item}&next_order_button_pressed={next_order_button_pressed}")]
        Response.ResponsePickingDocumentList GetPickingDocumentList(string offset, string limit, string content, string id_document_head, string id_document_erp_setting, string id_location_from, string id_location_to, string search_also_by_item, string next_order_button_pressed);

        /// <summary>
        /// Hyphenated "picking-document" prefix, kept apart from the unhyphenated family;
        /// idRoutePlan and content are optional query strings.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking-document/{offset}/{limit}/search?idRoutePlan={idRoutePlan}&content={content}")]
        Response.ResponsePickingDocumentList GetPickingDocumentListForRoutePlan(string offset, string limit, string idRoutePlan, string content);

        /// <summary>
        /// documentErpSettingId is optional in the query; returns a plain list.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking-document/erp-setting?documentErpSettingId={documentErpSettingId}")]
        List<Response.ResponseDocumentErpSetting> GetPickingDocumentErpSettingList(string documentErpSettingId);

        /// <summary>
        /// Single head id between the prefix and the literal "information".
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "pickingdocument/{document_head_id}/information")]
        Response.ResponsePickingDocumentList getPickingDocumentListInformation(string document_head_id);

        /// <summary>
        /// Head and worker are both required path segments.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_note/{head_id}/{worker_id}")]
        Response.ResponseHeadNote GetDocumentNote(string head_id, string worker_id);

        /// <summary>
        /// One id path segment; returns a ResponseNote.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_note_popup/{id}")]
        Response.ResponseNote GetDocumentNotePopup(string id);

        /// <summary>
        /// Same shape as the note popup route but on its own "internal" path.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_internal_note_popup/{id}")]
        Response.ResponseNote GetDocumentInternalNotePopup(string id);

        /// <summary>
        /// The message travels in the query string, so note text is percent-encoded in the URL and
        /// bounded by the host's URL length limits rather than by a body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "merge_document_note/{head_id}/{worker_id}/content?message={message}")]
        Response.ResponseNote MergeDocumentNote(string head_id, string worker_id, string message);

        /// <summary>
        /// PATCH with no body, keyed by head and worker.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "delete_document_note/{head_id}/{worker_id}")]
        Response.ResponseBoolean DeleteDocumentNote(string head_id, string worker_id);

        /// <summary>
        /// GET on "order/{a}/{b}"; ConfirmPickingHead uses the same path shape with PATCH, so the
        /// verb alone routes between them. pickingHeadId is optional in the query.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "order/{workerId}/{idDocumentErpSetting}?pickingHeadId={pickingHeadId}")]
        Response.ResponsePickingDocumentList getOrderDocumentList(string workerId, string idDocumentErpSetting, string pickingHeadId);

        /// <summary>
        /// productId is an optional query variable after the literal segment.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "order/{pickingHeadId}/document-positions-by-product-id?productId={productId}")]
        Response.ResponsePickingPositionList GetOrderPositionListByProductId(string pickingHeadId, string productId);

        /// <summary>
        /// Same RequestDocumentPosition body as CreateNewDocumentPosition, but the result is a
        /// picking position detail.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "order/position/insert")]
        Response.ResponsePickingPositionDetail CreateNewOrderPosition(Request.RequestDocumentPosition position);

        /// <summary>
        /// PATCH on the same two-segment "order" shape as getOrderDocumentList; sending GET here
        /// would reach that list route instead.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "order/{workerId}/{pickingHeadId}")]
        Response.ResponseBoolean ConfirmPickingHead(string workerId, string pickingHeadId);

        /// <summary>
        /// Both ids are mandatory path segments before the literal suffix.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "order/{pickingPositionId}/{locationId}/picking-position-details")]
        Response.ResponsePickingPositionDetailList GetPickingPositionDetailList(string pickingPositionId, string locationId);

        /// <summary>
        /// Takes the same RequestQuickScan body and returns the same type as the document and
        /// inventory quick-scan routes; only the URL differs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "order-quick-scan/request")]
        Response.ResponseQuickScan ProcessOrderQuickScan(Request.RequestQuickScan request);

        /// <summary>
        /// Worker and ERP setting are path segments, returning a ResponseDocumentHeadList.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "production/outer_document_heads/{worker_id}/{document_erp_setting_id}")]
        Response.ResponseDocumentHeadList getAllOuterProductionDocumentHeads(string worker_id, string document_erp_setting_id);

        /// <summary>
        /// One document id path segment.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "production/document_heads/{document_id}")]
        Response.ResponseDocumentHeadList GetProductionDocumentHeads(string document_id);

        /// <summary>
        /// PATCH with worker and head in the path, no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "production/close/document_head/{worker_id}/{document_head_id}")]
        Response.ResponseBoolean CloseSimpleProductionDocumentHead(string worker_id, string document_head_id);

        /// <summary>
        /// All five inputs are optional query strings; show_error arrives as text.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "stock/product/search?warehouse_id={warehouse_id}&location_id={location_id}&product_id={product_id}&content={content}&show_error={show_error}")]
        Response.ResponseStockForProductList GetStockForProduct(string warehouse_id, string location_id, string product_id, string content, string show_error);

        /// <summary>
        /// Identical parameters to GetStockForProduct, routed by the extra "scanhelper" segment.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "stock/product/search/scanhelper?warehouse_id={warehouse_id}&location_id={location_id}&product_id={product_id}&content={content}&show_error={show_error}")]
        Response.ResponseStockForProductList GetStockForProductScanHelper(string warehouse_id, string location_id, string product_id, string content, string show_error);

        /// <summary>
        /// Paging in the path plus seven optional query filters, all strings.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "stock/{offset}/{limit}/search?warehouse_id={warehouse_id}&location_barcode={location_barcode}&product_id={product_id}&customer_id={customer_id}&document_type_id={document_type_id}&sscc_id={sscc_id}&product_serial_id={product_serial_id}")]
        Response.ResponseStockOverviewList GetStockOverview(string offset, string limit, string warehouse_id, string location_barcode, string product_id, string customer_id, string document_type_id, string sscc_id, string product_serial_id);
        
        /// <summary>
        /// content is optional in the query.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "scann/product_or_location/search?content={content}")]
        Response.ResponseProductOrLocation CheckIfProductOrLocation(string content);

        /// <summary>
        /// Returns RequestWorkerEntity items from the Request namespace; all three inputs are
        /// optional query strings.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/get/worker-table?eventType={eventType}&deviceName={deviceName}&workerId={workerId}")]
        List<RequestWorkerEntity> GetWorkerTable(string eventType, string deviceName, string workerId);

        /// <summary>
        /// Same inputs as the worker table, returning truck entities.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/get/truck-table?eventType={eventType}&deviceName={deviceName}&workerId={workerId}")]
        List<RequestTruckEntity> GetTruckTable(string eventType, string deviceName, string workerId);

        /// <summary>
        /// workerId is mandatory in the path; the string result is JSON-encoded.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/get/database-data/{workerId}?eventType={eventType}&deviceName={deviceName}")]
        string GetDatabaseDataForWorker(string workerId, string eventType, string deviceName);

        /// <summary>
        /// No inputs; returns one list wrapper.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/get/route-plan")]
        Response.ResponseRoutePlanList GetRoutePlans();

        /// <summary>
        /// Declared with WebGet, so a GET request reaches this route.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "route-plan/close/{workerId}/{routePlanId}")]
        Response.ResponseBoolean CloseRoutePlan(string workerId, string routePlanId);
        
        /// <summary>
        /// With a Bare JSON body and a string parameter, the body must be a single JSON string
        /// literal: the client serializes its payload, then sends that text quoted and escaped.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/upload")]
        bool UploadProofOfDelivery(string documentHeadProofOfDelivery);
        
        /// <summary>
        /// Both ids are required path segments; the result is a bare boolean.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/upload/check/{idDocumentHead}/{idRoutePlan}")]
        bool CheckIfUploadIsSuccessful(string idDocumentHead, string idRoutePlan);

        /// <summary>
        /// Same string-literal body rule as UploadProofOfDelivery.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/close-route")]
        bool CloseRouteProofOfDelivery(string documentHeadProofOfDelivery);

        /// <summary>
        /// The image payload is likewise sent as one JSON string literal.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/image/upload")]
        bool UploadImageProofOfDelivery(string imageProofOfDelivery);

        /// <summary>
        /// id_document_head_list is one optional query string, so any list encoding inside it is up
        /// to the implementation.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/{offset}/{limit}/search?content={content}&id_document_head={id_document_head}&id_document_erp_setting={id_document_erp_setting}&id_document_head_list={id_document_head_list}")]
        Response.ResponsePickingDocumentList GetDocumentListForProofOfDelivery(string offset, string limit, string content, string id_document_head, string id_document_erp_setting, string id_document_head_list);

        /// <summary>
        /// POST with RequestLinkDocumentHeadToRoutePlan as the sole body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/link")]
        Response.ResponseLinkDocumentHeadToRoutePlan LinkDocumentHeadToRoutePlan(Request.RequestLinkDocumentHeadToRoutePlan link);

        /// <summary>
        /// Route plan id in the path.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/document-heads/{routePlanId}")]
        Response.ResponseDocumentHeadList GetProofOfDeliveryDocumentHeads(string routePlanId);

        /// <summary>
        /// PATCH with both ids in the path, no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/delete/document/{routePlanId}/{documentHeadId}")]
        Response.ResponseBoolean DeleteDocumentHeadProofOfDelivery(string routePlanId, string documentHeadId);

        /// <summary>
        /// PATCH with a single route plan path segment.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/delete/route/{routePlanId}")]
        Response.ResponseBoolean DeleteRoutePlan(string routePlanId);

        /// <summary>
        /// No inputs; returns a plain list.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "scale/list")]
        List<Response.ResponseScaleDevice> GetScales();

        /// <summary>
        /// Paging in the path; content and routeStatus are optional query strings.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "route-plan/search/{offset}/{limit}?content={content}&routeStatus={routeStatus}")]
        List<Response.ResponseRoutePlan> GetAllRoutePlans(string offset, string limit, string content, string routeStatus);

        /// <summary>
        /// Single path id returning one ResponseRoutePlan.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "route-plan/get/{routePlanId}")]
        Response.ResponseRoutePlan GetRoutePlan(string routePlanId);

        /// <summary>
        /// Head and product ids are both required path segments.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "print_labels/{head_id}/{product_id}")]
        List<Response.ResponsePrintLabel> GetPrintLabelList(string head_id, string product_id);

        /// <summary>
        /// No inputs; returns a plain list.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "print_labels_printers")]
        List<Response.ResponsePrinter> GetPrinterList();

        /// <summary>
        /// POST with RequestPrintLabelList as the sole body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "merge_print_labels/labels")]
        Response.ResponseBoolean MergePrintLabelList(Request.RequestPrintLabelList labels);

        /// <summary>
        /// No inputs; returns a list of ResponseMultiDbConn.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "multiple_db_connection/getData")]
        List<Response.ResponseMultiDbConn> GetMultipleDbConnectionData();

        /// <summary>
        /// The PIN is one path segment, under the same single-segment rule as CheckPin.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "multiple_db_connection/getData/each_database/{pin}")]
        Response.ResponseMultiDbConn GetEachDatabaseData(string pin);

        /// <summary>
        /// PATCH with three path segments; the package count arrives as text.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/number_of_packages/{document_head_id}/{number_of_packages}/{worker_id}")]
        Response.ResponseBoolean SetNumberOfPackagesOnDocumentHead(string document_head_id, string number_of_packages, string worker_id);
        
        /// <summary>
        /// Declared as PATCH with no body; the element type is fully qualified to the
        /// Manager.Internal namespace.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/{document_head_id}")]
        List<WMS.Domain.Manager.Internal.AdditionalServices> getDeliveryServices(string document_head_id);

        /// <summary>
        /// PATCH with head id and carrier id as path segments.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-head/delivery-services/default-package-types/{documentHeadId}/{idDeliveryCarrier}")]
        Response.ResponseDefaultPackageTypes getDefaultPackageTypes(string documentHeadId, string idDeliveryCarrier);

        /// <summary>
        /// Returns WMS.Domain.Android.Internal.DocumentDeliveryServices, whereas the update routes
        /// take WMS.Domain.Manager.Internal.DocumentDeliveryServices, two types that share only
        /// their simple name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/checked_services/{document_head_id}")]
        WMS.Domain.Android.Internal.DocumentDeliveryServices getCheckedDeliveryServices(string document_head_id);

        /// <summary>
        /// Package type and carrier id are path segments; the result is a JSON array of strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/supported_services/{package_type}/{delivery_carrier_id}")]
        List<string> getSupportedServices(string package_type, string delivery_carrier_id);

        /// <summary>
        /// Returns a bare JSON number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/delivery_carrier_id/{document_head_id}")]
        int getDeliveryCarrierId(string document_head_id);

        /// <summary>
        /// DeliveryMethod is unqualified, so it resolves through the using directives at the top.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "deliveryMethod/list")]
        List<DeliveryMethod> getDeliveryMethods();

        /// <summary>
        /// No inputs; PaymentMethod also resolves through the using directives.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "paymentMethod/list")]
        List<PaymentMethod> GetPaymentMethods();

        /// <summary>
        /// No inputs; Document is unqualified like the other method lists.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "documents/list")]
        List<Document> GetDocuments();

        /// <summary>
        /// Element type is fully qualified to WMS.Domain.Manager.Response.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "pickingdocuments/ordertypes")]
        List<WMS.Domain.Manager.Response.ResponsePickingOrderType> GetPickingOrderType();

        /// <summary>
        /// WebInvoke GET, equivalent to WebGet; head id in the path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/delivery_carrier/{document_head_id}")]
        Response.ResponseDeliveryCarrier getDeliveryCarrier(string document_head_id);

        /// <summary>
        /// The result is a JSON-encoded string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-head/courier-package-number/{documentHeadId}")]
        string getDocumentCourierPackageNumber(string documentHeadId);

        /// <summary>
        /// PATCH returning a bare JSON number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/upn_default_setting/{document_head_id}")]
        int getUpnDefaultSetting(string document_head_id);

        /// <summary>
        /// PATCH returning a bare JSON boolean.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/cash_on_delivery/{document_head_id}")]
        bool getCashOnDelivery(string document_head_id);

        /// <summary>
        /// PATCH returning a bare JSON number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/delivery_carrier/consignment_payer_setting/{document_head_id}")]
        int getConsignmentPayerSetting(string document_head_id);

        /// <summary>
        /// POST whose body is a Manager.Internal ConsignmentPayer.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/delivery_carrier/update_consignment_payer")]
        Response.ResponseBoolean updateConsignmentPayer(WMS.Domain.Manager.Internal.ConsignmentPayer consignment_payer);

        /// <summary>
        /// Body type is the Manager.Internal DocumentDeliveryServices, not the Android.Internal
        /// type returned by getCheckedDeliveryServices.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/delivery_services/update_document_services")]
        Response.ResponseBoolean updateDocumentDeliveryServices(WMS.Domain.Manager.Internal.DocumentDeliveryServices document_delivery_services);

        /// <summary>
        /// PATCH with no body, returning a plain list.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/package_types/{document_head_id}")]
        List<Response.ResponsePackageType> getPackageTypes(string document_head_id);

        /// <summary>
        /// Same body type as updateDocumentDeliveryServices on a separate route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/package_types/set_package_type")]
        Response.ResponseBoolean setPackageType(WMS.Domain.Manager.Internal.DocumentDeliveryServices document_delivery_services);

        /// <summary>
        /// Both inputs are optional query strings.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product_serial/due_date/search?product_id={product_id}&serial={serial}")]
        Response.ResponseProductSerial GetProductSerialDueDate(string product_id, string serial);

        /// <summary>
        /// The whole query text is one query variable, so it must be percent-encoded.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_position/product_filter_query?query={query}")]
        Response.ResponseProductList GetProductsByFilterQuery(string query);

        /// <summary>
        /// Returns a bare JSON number.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking_document_type/{picking_head_id}")]
        int GetPickingDocumentType(string picking_head_id);

        /// <summary>
        /// The "document" prefix separates this from the SSCC variant, which has the same shape and
        /// result type.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document/{position_id}/allocated_without_order")]
        List<Response.ResponseProductReceiveAllocation> GetAllocatedReceiveDetailsWithoutOrder(string position_id);
        
        /// <summary>
        /// Mirror of the document route under "sscc".
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/{position_id}/allocated_without_order")]
        List<Response.ResponseProductReceiveAllocation> GetAllocatedReceiveDetailsWithoutOrderForSscc(string position_id);
        
        /// <summary>
        /// Returns a JSON-encoded string.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_position_note/{document_position_id}")]
        string GetDocumentPositionNote(string document_position_id);

        /// <summary>
        /// The literal "all-positions" segment separates this from the "one-position" check, which
        /// has the same shape.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/check_position_amount/all-positions/{documentHeadId}")]
        Response.ResponseBoolean CheckIfAllPositionsHaveAmount(string documentHeadId);

        /// <summary>
        /// Same shape and result type as the all-positions check.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_head/check_position_amount/one-position/{documentHeadId}")]
        Response.ResponseBoolean checkIfAnyPositionHasAmount(string documentHeadId);

        /// <summary>
        /// POST with RequestPositionNote as body, returning a bare boolean.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_position_note/insert")]
        bool InsertDocumentPositionNote(Request.RequestPositionNote request);
        
        /// <summary>
        /// Returns a JSON-encoded string.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "inventory_position_note/{inventory_position_id}")]
        string GetInventoryPositionNote(string inventory_position_id);
        
        /// <summary>
        /// Takes the same RequestPositionNote body as the document position note route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "inventory_position_note/insert")]
        bool InsertInventoryPositionNote(Request.RequestPositionNote request);

        /// <summary>
        /// Declared with WebGet, so a GET request reaches this route; both ids are path segments.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location/set_default/{id_product}/{id_location}")]
        bool SetDefaultLocationForProduct(string id_product, string id_location);
        
        /// <summary>
        /// Same body and result types as the order and inventory quick-scan routes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_quick_scan/request")]
        Response.ResponseQuickScan ProcessQuickScan(Request.RequestQuickScan request);

        /// <summary>
        /// Inventory counterpart on its own route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_inventory_quick_scan/request")]
        Response.ResponseQuickScan ProcessInventoryQuickScan(Request.RequestQuickScan request);

        /// <summary>
        /// Head id in the path.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document/request_statistic/{document_head_id}")]
        Response.ResponseDocumentStatistic GetDocumentStatistic(string document_head_id);

        /// <summary>
        /// Head id in the path, returning a ResponseBoolean.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document/is_exactly_processed/{document_head_id}")]
        Response.ResponseBoolean IsDocumentExactlyProcessed(string document_head_id);

        /// <summary>
        /// A Stream parameter receives the raw request body unparsed; WCF requires it to be the
        /// only body parameter, and this template has no variables.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "upload_file", ResponseFormat = WebMessageFormat.Json)]
        Response.ResponseBoolean UploadFile(Stream stream);

        /// <summary>
        /// Sets no request format or body style, unlike the JSON routes; the single string
        /// parameter is the body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "log/upload", ResponseFormat = WebMessageFormat.Json)]
        Response.ResponseBoolean UploadLogs(string requestLogUpload);

        /// <summary>
        /// One position id path segment.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "get_document_position/{document_position_id}")]
        Response.ResponseDocumentPosition GetDocumentPosition(string document_position_id);

        /// <summary>
        /// Both ids in the path under WebGet.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "set_lot_note_on_position_detail/{id_document_erp_settings}/{document_position_detail_id}")]
        Response.ResponseBoolean SetLotNoteOnPositionDetail(string id_document_erp_settings, string document_position_detail_id);

        /// <summary>
        /// Same shape as SetLotNoteOnPositionDetail on its own route.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "set_lot_date_note_on_position_detail/{id_document_erp_settings}/{document_position_detail_id}")]
        Response.ResponseBoolean SetLotDateNoteOnPositionDetail(string id_document_erp_settings, string document_position_detail_id);
        
        /// <summary>
        /// POST with RequestLocationInventory as body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location-inventory/send-data")]
        Response.ResponseBoolean StoreLocationInventory(Request.RequestLocationInventory location_inventory);
        
        /// <summary>
        /// Typed int query variables: an omitted value binds as 0, and a value that is not a valid
        /// integer fails the request before the method runs.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location-inventory/get-data?offset={offset}&limit={limit}&pickingRouteId={pickingRouteId}")]
        List<Response.ResponseLastScannedLocation> GetLocationInventory(int offset , int limit, int pickingRouteId);
        
        /// <summary>
        /// All three inputs are optional query strings, including the paging values.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location-search-route/search?offset={offset}&limit={limit}&search_string={search_string}")]
        List<Response.ResponseLocationSearchRoute> GetLocationSearchRouteList(string offset, string limit, string search_string);
        
        /// <summary>
        /// POST, but all three inputs come from the query string and no body parameter is declared.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location-search-route/create-route?locationId={locationId}&pickingRouteTitle={pickingRouteTitle}&weightStep={weightStep}")]
        bool CreateNewRoute(string locationId, string pickingRouteTitle, string weightStep);
        
        /// <summary>
        /// pickingRouteId is an int query variable, so the integer binding rules of
        /// GetLocationInventory apply; status is text.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location-search-route/update-route-status?pickingRouteId={pickingRouteId}&status={status}")]
        bool UpdateRouteStatus(int pickingRouteId, string status);

        /// <summary>
        /// WebInvoke GET with an int query variable; an omitted locationId binds as 0.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "location-search-route/delete-location?locationId={locationId}")]
        bool DeleteLocation(int locationId);

        /// <summary>
        /// Both ids are int query variables; the result is a bare JSON number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "get-stock-amount?productId={productId}&locationId={locationId}")]
        Decimal GetStockAmount(int productId, int locationId);

        /// <summary>
        /// POST with RequestPickingSearchFilter as body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "search-documents/get")]
        Response.ResponsePickingDocumentList GetFilteredDocuments(Request.RequestPickingSearchFilter filterData);

        /// <summary>
        /// Returns a RequestPickingSearchFilter, the same type that SaveFilterDataForWorker and
        /// GetFilteredDocuments accept.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "filter-data/get/{workerId}/{documentErpSettingId}")]
        Request.RequestPickingSearchFilter GetFilterData(string workerId, string documentErpSettingId);
        
        /// <summary>
        /// POST with the filter object as the sole body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "filter-data/worker/save")]
        bool SaveFilterDataForWorker(Request.RequestPickingSearchFilter filterData);
        
        /// <summary>
        /// jsonString is the one parameter not named in the template, so it is the body and must be
        /// sent as a JSON string literal; carrierid is an optional query variable.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "final-edit/send-data/{documentId}/{workerId}/?carrierid={carrierid}")]
        bool SendFinalEditData(string documentId, string workerId, string carrierid, string jsonString);
        
        /// <summary>
        /// jsonString is again the unnamed body parameter, a JSON string literal; product and
        /// worker ids are path segments.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product-edit/send-data/{productId}/{workerId}")]
        bool SendProductEditData(string productId, string workerId, string jsonString);
        
        /// <summary>
        /// WebInvoke GET returning a JSON-encoded string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "final-edit/get-data/{documentId}/{documentErpSettingId}")]
        string GetFinalEditData(string documentId, string documentErpSettingId);
     
        /// <summary>
        /// WebInvoke GET with one path id; the result is a JSON-encoded string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "autocomplete/picking-issue-document/{pickingDocumentId}")]
        string AutocompletePickingIssueDocument(string pickingDocumentId);
        
        /// <summary>
        /// content is optional in the query.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "preset-title/search?content={content}")]
        List<Response.ResponsePODPresetTitle> GetPresetTitleData(string content);
        
        /// <summary>
        /// jsonString is the body, sent as a JSON string literal; document and worker ids come from
        /// the path.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-signature/send-data/{documentId}/{workerId}")]
        Response.ResponseBoolean SignDocumentHead(string documentId, string workerId, string jsonString);
        
        /// <summary>
        /// Paging in the path; content and both ids are optional query strings.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document-head/closed-document/{offset}/{limit}/search?content={content}&id_document_head={id_document_head}&id_document_erp_setting={id_document_erp_setting}")]
        Response.ResponsePickingDocumentList GetClosedAndRejectedDocuments(string offset, string limit, string content, string id_document_head, string id_document_erp_setting);
        
        /// <summary>
        /// The document head arrives as a single JSON string literal body, not as an object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "refund/create-picking-head")]
        Response.ResponsePickingDocument CreatePickingHeadForRefund(string documentHead);
        
        /// <summary>
        /// WebInvoke GET with one path id.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "refund/check-if-refund/{idDocumentHead}")]
        Response.ResponseBoolean checkIfRefund(string idDocumentHead);
        
        /// <summary>
        /// Takes the same RequestDocumentPosition body used for creating positions.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product/serial-information/update")]
        Response.ResponseBoolean updateProductSerialInformation(Request.RequestDocumentPosition documentPosition);
        
        /// <summary>
        /// Location and product ids are path segments; returns one ResponseSerial.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "product/lot-or-serial-on-location/{idLocation}/{idProduct}")]
        Response.ResponseSerial checkIfOnlyOneLotOrSerialOnLocation(string idLocation, string idProduct);
        
        /// <summary>
        /// Both inputs are optional query strings; bare boolean result.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/is-mixed?sscc_code={sscc_code}&id_document_head={id_document_head}")]
        bool isMixedSsccOnDocumentHead(string sscc_code, string id_document_head);
        
        /// <summary>
        /// Head id in the path; id_document_position is an optional query string.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/run-custom-script/{id_document_head}?id_document_position={id_document_position}")]
        bool executeCustomScriptForSSCC(string id_document_head, string id_document_position);
        
        /// <summary>
        /// jsonString is the sole body, sent as a JSON string literal.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare , RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "proof-of-delivery/export-db")]
        bool ExportDbProofOfDelivery(string jsonString);

        /// <summary>
        /// SSCC id in the path under WebGet; bare boolean result.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "sscc/print/{id_sscc}")]
        bool PrintSsccLabel(string id_sscc);
    }  
}
