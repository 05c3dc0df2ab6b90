/*
 * Declares the WCF web contract that management clients use to read and change warehouse data over
 * HTTP: stock, document and picking heads, workers and groups, inventory, courier parcels,
 * printers, settings, email, backups, reports and dashboards. Each operation binds a verb and
 * route through WebGet or WebInvoke. Nearly all routes are GET or POST, and one email route uses
 * DELETE, with JSON as the message format. Bare body style deserializes a POST body straight into
 * the single body parameter and writes results without wrappers. The interface keeps no state and
 * requires no order of calls. An implementing class supplies all behaviour.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Domain.Response;

namespace WMS.WebService.Interfaces
{
    /// <summary>
    /// ServiceContract marks the interface as a WCF contract, and only members that carry
    /// OperationContract are exposed. Webhttp routing matches each incoming URL against the
    /// UriTemplates below. If two operations have equivalent templates for the same verb, the
    /// template table is ambiguous and WCF fails when it builds the routes. A new route must
    /// therefore differ from existing ones in a literal segment, the segment count or the query
    /// names. Path variables such as {id} can bind only to string parameters. Query variables may
    /// also bind to int or bool through the query string converter.
    /// </summary>
    [ServiceContract]
    public interface IManagerApi
    {
        /// <summary>
        /// Dohvatanje svih stock zapisa za zadane parametre.
        /// Svi parametri opcionalni, za dohvatiti sve zapise potrebno staviti parametr u null;
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "stock/search?warehouse_id={warehouse_id}&location_id={location_id}&product_id={product_id}&customer_id={customer_id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        ResponseStockOverviewList GetStockOverview(string warehouse_id, string location_id, string product_id, string customer_id);

        /// <summary>
        /// POST that reads its JSON body into the single string parameter document_head. With Bare
        /// style and a string type, the body must be a JSON string value. A client with a
        /// serialized object sends it quoted and escaped, not as a raw JSON object. The route uses
        /// the hyphenated picking-head prefix, which is a different literal from the picking_head
        /// routes that follow, so the two spellings cannot be swapped in client URLs. The bool
        /// result is written as a bare JSON true or false.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "picking-head/delivery/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingHeadDelivery(string document_head);
        /// <summary>
        /// Dohvatanje full zapisa za picking head
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "picking_head/id/{id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        PickingHead GetFullPickingData(string id);

        /// <summary>
        /// GET with two path variables, both strings because WCF binds path segments only to
        /// strings. Any conversion of idDocumentErpSetting and idSettingType to numbers happens in
        /// the implementation, so a non-numeric segment still reaches the method. The reply is a
        /// bool, not the setting's value: a request to picking-head/general-settings/3/7 answers
        /// with a bare true or false. A URL with only one of the two segments matches no template
        /// and never reaches this operation.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "picking-head/general-settings/{idDocumentErpSetting}/{idSettingType}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool GetGeneralSettingForPickingDocument(string idDocumentErpSetting, string idSettingType);

        /// <summary>
        /// Dohvatanje full zapisa za dokument head
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/id/{id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        DocumentHead GetFullDocumentData(string id);
        /// <summary>
        /// GET that takes id from the query string rather than the path. A call to
        /// document/services with no id still matches the template and passes null. The BindingList
        /// result is written as a plain JSON array, so its list-change events stay on the server
        /// side. The sibling document/sscc route has the same query shape and is kept apart only by
        /// its literal last segment.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/services?id={id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        BindingList<AdditionalServices> GetDocumentServices(string id);
        /// <summary>
        /// Same shape as the services lookup above. id comes from the query string as a string and
        /// is null when omitted. The BindingList of Sscc entries is sent as a JSON array.
        /// Converting id to a numeric key is left to the implementation, so a non-numeric id
        /// produces whatever that conversion does, not a routing error.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/sscc?id={id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        BindingList<Sscc> GetDocumentSsccList(string id);
        /// <summary>
        /// POST whose only parameter, documentHeadDeliveryMethodUpdate, is bound from the Bare JSON
        /// body. As a string it expects a JSON string value, and the implementation receives the
        /// text inside that value to deserialize itself. WCF allows only one unwrapped body
        /// parameter per Bare operation. Adding a second non-URI parameter makes WCF reject the
        /// contract when the service opens. The bool reply is the client's only feedback about the
        /// outcome.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "document/delivery-method/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateDocumentHeadDeliveryMethod(string documentHeadDeliveryMethodUpdate);
        /// <summary>
        /// Dohvatanje full zapisa za dokument head po type i order
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/type/{type}/{order}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        DocumentHead GetFullDocumentDataByType(string type, string order);

        /// <summary>
        /// Dohvatanje full zapisa za picking head po type i order
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "picking_head/type/{type}/{order}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        PickingHead GetFullPickingDataByType(string type, string order);

        /// <summary>
        /// Dohvatanje ID document heada zavisno od proslijeđene oznake. 0 - prethodni, 1 - sljedeći
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/selector/{id}/{move}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        int GetHeadIdSelector(string id, string move);
        /// <summary>
        /// Dohvatanje tipova paketa za document head
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document_head/package_types/{document_head_id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponsePackageType> GetPackageTypes(string document_head_id);
        /// <summary>
        /// Dohvatanje ID document heada zavisno od proslijeđene oznake. 0 - prethodni, 1 - sljedeći
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/selector/{id}/{type}/{move}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        int GetHeadIdSelectorByType(string id, string type, string move);
        /// <summary>
        /// Dohvatanje ID picking heada zavisno od proslijeđene oznake. 0 - prethodni, 1 - sljedeći
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "picking_head/selector/{id}/{type}/{move}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        int GetPickingHeadIdSelectorByType(string id, string type, string move);

        /// <summary>
        /// Dohvatanje usera koji ima kod
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "worker/{full_name}/{pin}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        Worker GetLoginWorker(string full_name, string pin);
        /// <summary>
        /// Serijalizacija user objekta s dodatnim podacima za Admin interface
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "worker/user",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        Worker PostLoginWorker(User user);

        /// <summary>
        /// Metoda koja iz ad username-a dohvaća usera iz db.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "worker/domain/search?user={user}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        Worker GetDomainLoginWorker(string user);

        /// <summary>
        /// GET whose three filters all arrive as optional query strings, and each omitted one binds
        /// as null. useWorkerGroupPermission20 and showOnlyActiveWorkers are typed string, not
        /// bool, so WCF does not validate them. Values such as "true", "1" or an empty string reach
        /// the implementation unchanged for it to interpret. Spaces or reserved characters in
        /// searchText must be URL-encoded by the client, and the template decodes them before
        /// binding. The List&lt;Worker&gt; is returned as a JSON array.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "worker/list?searchText={searchText}&useWorkerGroupPermission20={useWorkerGroupPermission20}&showOnlyActiveWorkers={showOnlyActiveWorkers}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<Worker> GetWorkers(string searchText, string useWorkerGroupPermission20, string showOnlyActiveWorkers);
        
        /// <summary>
        /// Parameterless GET on a fixed path. The whole list is serialized in one response, with no
        /// paging or filtering at the contract level. It shares the workergroup prefix with the
        /// update, insert and delete POST routes below, which differ only in their last literal
        /// segment.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "workergroup/list",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<WorkerGroup> GetWorkerGroups();

        /// <summary>
        /// POST whose Bare body is deserialized directly into a WorkerGroup object. The worker
        /// routes, by contrast, take serialized strings. Here the JSON member names must match the
        /// serialized members of WorkerGroup. The parameter is named worker although its type is
        /// WorkerGroup. A bool is the only result, so the updated group is not sent back.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "workergroup/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateWorkerGroup(WorkerGroup worker);

        /// <summary>
        /// Parameterless GET that returns the permission types as WorkerGroupPermissions, the
        /// element type also used by the per-group permission list and the insert route. Entries
        /// from all three therefore share one JSON shape on the client. No filtering is applied at
        /// the contract level, and the full list comes back in one response.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "permission-type/list",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<WorkerGroupPermissions> GetPermissionTypes();

        /// <summary>
        /// GET that takes workerGroupId from the last path segment. Like every path variable it
        /// binds as a string, so only the implementation can reject a non-numeric id. A URL without
        /// the segment matches no template. The group's permissions come back as a JSON array of
        /// WorkerGroupPermissions, in the same shape as the permission-type list.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "worker-group-permission/list/{workerGroupId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<WorkerGroupPermissions> GetWorkerGroupPermissions(string workerGroupId);

        /// <summary>
        /// POST whose Bare body is a JSON array deserialized into
        /// List&lt;WorkerGroupPermissions&gt;, so one request can insert several permissions. An
        /// empty array binds to an empty list and a JSON null binds to null, and the implementation
        /// receives either as is. The update route below takes a WorkerGroup instead of a list.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "worker-group-permission/insert",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool InsertPermissionIntoWorkerGroup(List<WorkerGroupPermissions> workerGroupPermissions);

        /// <summary>
        /// The route sits under worker-group-permission, but the body is a whole WorkerGroup
        /// deserialized from Bare JSON, not a list of permissions. Any permission data for the
        /// update has to travel inside the members of that group object. The bool reply reports
        /// only the outcome, and no updated data is returned.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "worker-group-permission/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateWorkerGroupPermissions(WorkerGroup workerGroup);

        /// <summary>
        /// POST on workergroup/insert whose body binds to a WorkerGroup through Bare JSON. It
        /// returns only a bool, so this call does not give back any id the new group receives. A
        /// client that needs the id has to reload workergroup/list. The parameter is named worker
        /// but holds a group.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "workergroup/insert",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool InsertWorkerGroup(WorkerGroup worker);
        
        /// <summary>
        /// Deletion goes through POST, not the HTTP DELETE verb, and the full WorkerGroup object
        /// travels in the Bare JSON body instead of an id in the URL. The only DELETE route in this
        /// contract is the one for email procedure settings. The implementation decides which
        /// members of the posted group identify the row. A bool reports the outcome.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "workergroup/delete",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool DeleteWorkerGroup(WorkerGroup worker);

        /// <summary>
        /// POST whose body binds to a string, not a Worker. The worker arrives as serialized text
        /// inside a JSON string value and the implementation deserializes it again. A raw JSON
        /// object cannot bind to this string parameter. worker/insert below uses the same form,
        /// whereas the WorkerGroup routes bind a typed object.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "worker/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateWorker(string worker);

        /// <summary>
        /// Zatvaranje dokumenta
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document_head/{worker_id}/{document_head_id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool CloseDocumentHead(string worker_id, string document_head_id);

        /// <summary>
        /// Same string-body form as worker/update: the client sends a JSON string that holds the
        /// serialized worker, and the implementation parses it. Only a bool returns, so this call
        /// does not supply the new worker's id. The worker/ prefix is shared with the login,
        /// domain, list, documents and assignedDocument routes, which differ by the literal
        /// segments that follow it.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "worker/insert",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool InsertWorker(string worker);

        /// <summary>
        /// Test spajanja na web servicu
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "settingsconnectiontest",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        ConnectionTestResponse SettingsConnectionTest();

        /// <summary>
        /// Spremanje postavki iz postavki
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "saveWebserviceData",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool SaveWebserviceData(WebserviceData data);

        /// <summary>
        /// Merge tabele general setting, serializirani prosljeđeni objekt grupne postavke
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "general-setting/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateGeneralSetting(string generalSettingString);

        /// <summary>
        /// Dohvaćanje document heada za prosljeđenu vrstu i seach text
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/search?documentType={documentType}&searchText={searchText}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        ResponseDocumentList GetResponseDocumentList(string documentType, string searchText);
        /// <summary>
        /// Dohvatanje listu simple production dokumenata
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "simple_production/documents?dateCreated={dateCreated}&wmsNumber={wmsNumber}&numberOfRows={numberOfRows}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<SimpleProductionDocumentHead> GetResponseSimpleProductionList(string dateCreated, string wmsNumber, string numberOfRows);

        /// <summary>
        /// Dohvatanje povezanih WMS dokumenata za simple production dokument 
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "simple_production/linked_documents/search?documentHeadId={documentHeadId}&productionType={productionType}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<SimpleProductionDocumentHead> GetLinkedDocumentsForSimpleProductionDocument(string documentHeadId, string productionType);

        /// <summary>
        /// Dohvaćanje head dokumenata za prosljeđene filtere
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "viewdocuments?customerCode={customerCode}&customerName={customerName}&documentType={documentType}&dateCreated={dateCreated}&dateTo={dateTo}&productCode={productCode}&productName={productName}&productSerialOrLot={productSerialOrLot}&productBarcode={productBarcode}&productType={productType}&productCategory1={productCategory1}&productCategory2={productCategory2}&warehouseCode={warehouseCode}&warehouseName={warehouseName}&courierPackageNumber={courierPackageNumber}&createdBy={createdBy}&closedBy={closedBy}&numberOfRows={numberOfRows}&wmsNumber={wmsNumber}&erpNumber={erpNumber}&productStatus={productStatus}&documentMarkedAsExported={documentMarkedAsExported}&deliveryErrorOnly={deliveryErrorOnly}&customField1={customField1}&customField2={customField2}&deliveryMethod={deliveryMethod}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<DocumentHead> GetResponseViewDocumentList(string customerCode, string customerName, string documentType, string dateCreated, string dateTo, string productCode, string productName, string productSerialOrLot, string productBarcode, string productType, string productCategory1, string productCategory2, string warehouseCode, string warehouseName, string courierPackageNumber, string createdBy, string closedBy, string numberOfRows, string wmsNumber, string erpNumber, string productStatus, string documentMarkedAsExported, string deliveryErrorOnly, string customField1, string customField2, string deliveryMethod);

        /// <summary>
        /// Dohvatanje pozicija za dokument prosljeđenog ID-a
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "viewdocuments/positions?documentHeadId={documentHeadId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<DocumentPosition> GetResponsePositionsForDocument(string documentHeadId);

        /// <summary>
        /// Dohvat povjesti proizvoda
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "viewdocuments/productHistory?productCode={productCode}&warehouseId={warehouseId}&serial={serial}&dateFrom={dateFrom}&dateTo={dateTo}&numberOfRows={numberOfRows}&includeTransferStockRows={includeTransferStockRows}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseProductHistory> GetResponseViewProductHistory(string productCode, string warehouseId, string serial, string dateFrom, string dateTo, string numberOfRows, string includeTransferStockRows);

        /// <summary>
        /// Dohvaćanje picking heada za prosljeđene filtere
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "pickingdocuments?pickingHeadId={pickingHeadId}&status={status}&documentType={documentType}&pickingErpHead={pickingErpHead}&insertDtFrom={insertDtFrom}&insertDtTo={insertDtTo}&customerCodeOrName={customerCodeOrName}&warehouseCodeOrName={warehouseCodeOrName}&analyticsCodeOrName={analyticsCodeOrName}&documentErpSettingsId={documentErpSettingsId}&searchText={searchText}&numberOfRows={numberOfRows}&forRoutePlan={forRoutePlan}&customField1={customField1}&customField2={customField2}&productCode={productCode}&productName={productName}&productSerialOrLot={productSerialOrLot}&productBarcode={productBarcode}&productType={productType}&orderType={orderType}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseDocumentFull> GetResponsePickingDocumentList(string pickingHeadId, string status, string documentType, string pickingErpHead, string insertDtFrom, string insertDtTo, string customerCodeOrName, string warehouseCodeOrName, string analyticsCodeOrName, string documentErpSettingsId, string searchText, string numberOfRows, string forRoutePlan, string customField1, string customField2, string productCode, string productName, string productSerialOrLot, string productBarcode, string productType, string orderType);

        /// <summary>
        /// Dohvaćanje listu vrsta picking order dokumenta
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "pickingdocuments/ordertypes",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponsePickingOrderType> GetPickingOrderType();

        /// <summary>
        /// Dohvatanje pozicija za picking head prosljeđenog ID-a
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "pickingdocuments/positions?pickingHeadId={pickingHeadId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        BindingList<PickingPosition> GetResponsePickingPositionsForDocument(string pickingHeadId);
        /// <summary>
        /// Dohvatanje vezanih dokumenata za picking order dokument za prosljeđenog ID-a 
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "order/positions/detail?pickingHeadId={pickingHeadId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        BindingList<PickingPosition> GetResponsePickingPositionsForOrder(string pickingHeadId);

        /// <summary>
        /// Dohvatanje vezanih document headova za prosljeđeni picking head
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "pickingdocuments/documentLink?pickingHeadId={pickingHeadId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        BindingList<DocumentPickingLink> GetResponsePickingLinkToDocument(string pickingHeadId);

        /// <summary>
        /// Dohvatanje vezanih picking headova for prosljeđeni document head
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "pickingdocuments/pickingLink?pickingHeadId={pickingHeadId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        BindingList<DocumentPickingLink> GetResponseDocumentLinkToPicking(string pickingHeadId);

        /// <summary>
        /// GET that takes pickingHeadId from the query string and returns the delegated workers as
        /// a BindingList written as a JSON array. An omitted pickingHeadId binds as null. The
        /// method name begins with a lowercase letter and WCF keeps it as the operation name. HTTP
        /// clients reach the operation only through the pickingdocuments/workers route.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "pickingdocuments/workers?pickingHeadId={pickingHeadId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        BindingList<Worker> getWorkersDelegationForPickingDocumentLink(string pickingHeadId);

        /// <summary>
        /// Dohvatanje dokumenata koji posjeduju raspoloživU zalihu
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "pickingdocuments/foravailablestock?id_warehouse={id_warehouse}&documentErpSettingsId={documentErpSettingsId}&id_department={id_department}&returnUnconfirmed={returnUnconfirmed}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseDocumentFull> GetPickingOrdersForAvailableStock(string id_warehouse, string documentErpSettingsId, string id_department, string returnUnconfirmed);

        /// <summary>
        /// Update dokumenata sa raspoloživom zalihom
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "pickingdocuments/updateavailablestock",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingOrdersWithAvailableStock(string pickingHeadListJson);

        /// <summary>
        /// Update available stock documents with saved value so reason for unfulfilled can be shown on phone.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "pickingdocuments/updateavailablestock/save",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingOrdersWithAvailableStockSave(string pickingHeadListJson);

        /// <summary>
        /// Update available stock documents with reseting available stock and unfulfilled reason.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "pickingdocuments/updateavailablestock/reset",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingOrdersWithAvailableStockReset(string pickingHeadListJson);

        /// <summary>
        /// Update napomene odabranog dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "document/updatenote",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingDocumentNote(PickingDocumentNote document);
        
        /// <summary>
        /// Update worker_note napomene odabranog dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "document/updateWorkerNote",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateDocumentWorkerNote(string documentNoteString);
        
        /// <summary>
        /// Update worker_note napomene odabranog picking dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "picking_head/updateWorkerNote",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingWorkerNote(string documentNoteString);

        /// <summary>
        /// Promijeni primatelja slanja za odabrani dokument
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "document/changeCustomer",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool ChangeDocumentHeadCustomer(DocumentHead documentHead);

        /// <summary>
        /// Dohvat odbijenih document headova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "rejecteddocuments",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        ResponseDocumentList GetRejectedDocumentList();

        /// <summary>
        /// Dohvat broja odbijenih document headova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "rejecteddocumentcount",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        int GetRejectedDocumentCount();

        /// <summary>
        /// Ponovni export document heada u Erp bazu
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "exportDocument?documentId={documentId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool ExportDocument(int documentId);

        /// <summary>
        /// Zatvaranje document heada
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "closeDocument?documentId={documentId}&windowsUser={windowsUser}&markExported={markExported}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool CloseDocument(int documentId, string windowsUser, string markExported);

        /// <summary>
        /// Vraćanje document heada s pogreškom u stanje čekanja
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "moveDocumentToWaitingQueue?documentId={documentId}&windowsUser={windowsUser}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool MoveDocumentToWaitingQueue(int documentId, string windowsUser);

        /// <summary>
        /// Dohvat opcije dozvole zatvaranja dokumenta iz odbijenih u Clientu
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "isExportDocumentAllowed?documentId={documentId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool IsExportDocumentAllowed(int documentId);
        /// <summary>
        /// Otvaranje zatvorenog odbijenog dokumenta
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "openDocument?documentId={documentId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool OpenDocument(int documentId);

        /// <summary>
        /// Closing picking document
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "closePickingDocument?documentId={documentId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool ClosePickingDocument(int documentId);

        /// <summary>
        /// CancelClosed picking document
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "cancelPickingDocument?documentId={documentId}&elapsedTime={elapsedTime}",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool CancelPickingDocument(int documentId, string elapsedTime);

        /// <summary>
        /// GET with typed query values. The query string converter turns worker into an int and
        /// showOrders into a bool before the method runs. Input such as worker=abc or
        /// showOrders=yes fails the request and never reaches the implementation. showOrders takes
        /// the bool text forms true and false. The result is a BindingList of
        /// ResponseWorkerDocuments sent as a JSON array.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "worker/documents?worker={worker}&showOrders={showOrders}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        BindingList<ResponseWorkerDocuments> GetWorkerDocuments(int worker, bool showOrders);

        /// <summary>
        /// GET that carries all three values in the query string, although the method name
        /// describes setting an assignment. Before the call, workerId and documentId are converted
        /// to int and assigned to bool, and malformed values fail that conversion. The same worker
        /// and document pair is addressed for both bool values, as in
        /// workerId=4&amp;documentId=120&amp;assigned=false. The bool reply is the only result.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "worker/assignedDocument?workerId={workerId}&documentId={documentId}&assigned={assigned}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        bool SetWorkerAssignedDocument(int workerId, int documentId, bool assigned);

        /// <summary>
        /// Mijenjanje redoslijeda picking naloga
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "changepickingheadsortorder?pickingDoc1Id={pickingDoc1Id}&pickingDoc1SortOrder={pickingDoc1SortOrder}&pickingDoc2Id={pickingDoc2Id}&pickingDoc2SortOrder={pickingDoc2SortOrder}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool ChangePickingHeadSortOrder(int pickingDoc1Id, int pickingDoc1SortOrder, int pickingDoc2Id, int pickingDoc2SortOrder);

        /// <summary>
        /// Premještanje picking zapisa na vrh po sort orderu
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "movepickingheadsortorderontop?pickingDocId={pickingDocId}&pickingDocSortOrder={pickingDocSortOrder}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool MovePickingHeadSortOrderOnTop(int pickingDocId, int pickingDocSortOrder);

        /// <summary>
        /// Bottom counterpart of the on-top route: a GET whose pickingDocId and pickingDocSortOrder
        /// are int query values, converted before the call, so non-numeric input fails the request.
        /// The document's sort order value is passed with its id:
        /// pickingDocId=15&amp;pickingDocSortOrder=3 hands the implementation both 15 and 3. The
        /// template differs from movepickingheadsortorderontop only in its literal path segment.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "movepickingheadsortorderonbottom?pickingDocId={pickingDocId}&pickingDocSortOrder={pickingDocSortOrder}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool MovePickingHeadSortOrderOnBottom(int pickingDocId, int pickingDocSortOrder);
        /// <summary>
        /// Postavlja redoslijed picking zapisa
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "setpickingdocumentsorder",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool SetPickingDocumentsOrder(ObjectSortOrderList newOrderTable);

        /// <summary>
        /// Dohvat svih lokacija koji nisu obrisani
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "warehouse/all",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        ResponseLocationList GetAllWarehouses();

        /// <summary>
        /// GET with parentId in the query string. It returns the same ResponseLocationList type as
        /// warehouse/all, so both results share one client shape. parentId is a string and is null
        /// when omitted. Converting it to a key, and deciding what a null parent returns, is left
        /// to the implementation.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "floorlocation/search?parentId={parentId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        ResponseLocationList GetFloorLocations(string parentId);

        /// <summary>
        /// GET that takes pickingHeadId as an optional query string, null when absent, and returns
        /// a List&lt;Document&gt; as a JSON array. The route is a single literal segment with no
        /// separators, unlike the slash- and hyphen-separated routes around it.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "geterpdocumentsfororderdocument?pickingHeadId={pickingHeadId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<Document> GetErpDocumentsForOrderDocument(string pickingHeadId);

        /// <summary>
        /// Automatska obrada dokumenta dok printer#00 čeka
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "processorderautomatically",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        CustomError ProcessOrderAutomatically(RequestDocumentHead documentHead);
        /// <summary>
        /// Broj odbijenih dokumenata 
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "rejecteddocumentscount",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        int GetRejectedDocumentsCount();

        /// <summary>
        /// Dohvaćanje broja nepročitanih eventova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "unprocessedeventlogcount",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        int GetUnprocessedEventLogCount();

        /// <summary>
        /// Dohvaćanje broja pročitanih eventova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "unreadeventlogcount?lastReadEventId={lastReadEventId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        int GetUnreadEventLogCount(int lastReadEventId);

        /// <summary>
        /// Dohvaćanje event logova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "getEventLogList?statusUnprocessed={statusUnprocessed}&statusProcessed={statusProcessed}&typeIncomplete={typeIncomplete}&rowCount={rowCount}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        List<ResponseEventLog> GetEventLogList(int statusUnprocessed, int statusProcessed, int typeIncomplete, string rowCount);
        /// <summary>
        /// Obrada event logova za prosljeđene id-eve
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "processEventLog",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool ProcessEventLogs(List<int> list);

        /// <summary>
        /// Dohvaćanje event logova od id-a
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "getEventLogListFromId?lastShownEventLogId={lastShownEventLogId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseEventLog> GetEventLogListFromId(int lastShownEventLogId);
        /// <summary>
        /// Dohvaćanje transfer logova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "getTransferLogList?transferIn={transferIn}&transferOut={transferOut}&fromDt={fromDt}&toDt={toDt}&srch={srch}&rowCount={rowCount}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        List<ResponseTransferLog> GetTransferLogList(int transferIn, int transferOut, string fromDt, string toDt, string srch, string rowCount);

        /// <summary>
        /// Update databaze, vraća rezultat update-a verzije baze
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "updateDatabase",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        ResponseUpdateDbVersion UpdateDatabase();

        /// <summary>
        /// Dohvat general settings vrijednost za prosljeđenu postavku
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "general-setting/get/{setting}",
            BodyStyle = WebMessageBodyStyle.Bare, 
            ResponseFormat = WebMessageFormat.Json, 
            RequestFormat = WebMessageFormat.Json)]
        string getGeneralSetting(string setting);

        /// <summary>
        /// Provjera ukoliko postoji document koji je stariji od 7 dana, prema datumu kreiranja
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "document/get/seven-days-or-older",
            BodyStyle = WebMessageBodyStyle.Bare,
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json)]
        bool checkIfAnyDocumentOlderThanSevenDays();


        /// <summary>
        /// Dohvat povijesti kretanja serialnog broja
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "sscc/history/detail/{id_sscc}/{id_document_head}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        List<SsccHistoryDetail> getSsccHistoryDetails(string id_sscc, string id_document_head);
        /// <summary>
        /// Dohvat general setting podataka
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "settings/generalSettings",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        GeneralSettings GetGeneralSettings();
        /// <summary>
        /// Dohvat imena tvrtke
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "settings/generalSettings/companyName",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        string GetCompanyName();

        /// <summary>
        /// Metoda koja update-a general settings
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "settings/generalSettings/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateGeneralSettings(GeneralSettings generalSettings);
        /// <summary>
        /// Metoda koja update-a general settings
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "settings/generalSettings/updateLicenceCount",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateGeneralSettingsLicenceCount(GeneralSettings generalSettings);

        /// <summary>
        /// Metoda koja dohvaća connector postavke
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "settings/connectorSetting",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        ConnectorSetting GetConnectorSetting();
        /// <summary>
        /// POST on settings/connectorSetting/update whose Bare JSON body binds directly to a
        /// ConnectorSetting. The GET on settings/connectorSetting returns the same type, so an
        /// object read there can be changed and posted back in the same shape. The method name says
        /// merge while the route says update. Only a bool returns, and the stored state is not
        /// echoed.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "settings/connectorSetting/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool MergeConnectorSetting(ConnectorSetting setting);
        /// <summary>
        /// Dohvat guid za tvrtku i heshova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "settings/guid-hash/get",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        CompanyGuid GetGuidAndHash();

        /// <summary>
        /// Metoda koja update-a licence heshove
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "settings/licenses/insert-hash",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool InsertHash(string hash);

        /// <summary>
        /// Metoda koja dohvaća tip okruženja
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "settings/environment-type/get",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        int GetEnvironment();

        /// <summary>
        /// Metoda koja dohvaća podatke o terminal licenci
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "settings/terminal-licenses/get",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        int GetTerminalLicenseCount();

        /// <summary>
        /// Metoda koja dohvaća sve licence
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "settings/licenses/get",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        List<ResponseLicense> GetAllLicenses();

        /// <summary>
        /// Metoda koja delete licence
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "settings/licenses/delete",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool DeleteHash(string hash);

        /// <summary>
        /// Dohvaćanje listu svih printera
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "printer/list",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        List<Printer> GetPrinters();

        /// <summary>
        /// Dohvat liste svih printinga
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "printingHistory/list?dateCreated={dateCreated}&dateTo={dateTo}&erpNumber={erpNumber}&productCode={productCode}&productName={productName}&productSerial={productSerial}",
            BodyStyle = WebMessageBodyStyle.Bare,
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json)]
        List<PrintingHistory> GetPrintingHistory(string dateCreated, string dateTo, string erpNumber, string productCode, string productName, string productSerial);

        /// <summary>
        /// Update postavki printera
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "printer/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePrinter(Printer printer);

        /// <summary>
        /// Printanje labela
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "printer/print_label",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool PrintLabels(List<PrintLabel> printLabelList);

        /// <summary>
        /// Dodavanje printera
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "printer/insert",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool InsertPrinter(Printer printer);

        /// <summary>
        /// Update delegiranja picking dokumenata radnicima
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "pickingdocumentsworkerdelegation/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateWorkerDocumentDelegation(PickingDocumentsWorkerDelegation pickingDocumentsWorkerDelegation);

        #region Inventory

        /// <summary>
        /// Dohvat inventory head plus inventory position lista
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "inventory/search?inventoryHeadId={inventoryHeadId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        InventoryHead GetInventoryHead(int inventoryHeadId);

        /// <summary>
        /// Update ERP broja inventory dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "inventory/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateErpHeadNumber(string wmsHeadNumber);

        /// <summary>
        /// Dohvat inventory head plus inventory position lista za prosljeđeni filter
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "inventory/list/order_by_status?id_status={id_status}&wms_head_number={wms_head_number}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<InventoryHead> GetInventoryHeadListForWarehouseOrderByStatus(string id_status, string wms_head_number);

        /// <summary>
        /// Dohvat dokumenata vezanih za inventory dokument
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "inventory/linked_documents/search?inventory_head_id={inventory_head_id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<DocumentHead> GetLinkedDocuments(string inventory_head_id);

        /// <summary>
        /// Uklanjanje vezanog dokumenta iz inventory dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "inventory/remove/linked_document",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool RemoveLinkedDocument(string link);

        /// <summary>
        /// Link dokumenata u Inventory dokument
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "inventory/link_documents_to_inventory_document",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool LinkDocumentsToInventoryDocument(string link);

        /// <summary>
        /// Dohvat inventory head plus inventory position lista za prosljeđeni filter
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "inventory/list?id_location={id_location}&search_text={search_text}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<InventoryHead> GetInventoryHeadListForWarehouse(string id_location, string search_text);

        /// <summary>
        /// Dohvat inventory head liste za prosljeđeni filter
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "inventory-search/list?id_inventory_head={id_inventory_head}&row_count={row_count}&search_text={search_text}&action={action}&id_location={id_location}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<SearchInventoryHead> GetInventoryHeadList(string id_inventory_head, string row_count, string search_text, string action, string id_location);

        /// <summary>
        /// Kreiranje inventory head i inventory position dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "inventory/new",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        InventoryHead InsertInventoryHead(RequestInsertInventoryHead insertInventoryHead);

        /// <summary>
        /// Spajanje inventry dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
           Method = "POST",
           UriTemplate = "inventory/merge-multiple",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare
       )]
        bool MergeMultipleInventoryHeads(string mergeInventoryHead);

        /// <summary>
        /// Razdvajanje inventry dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
          Method = "POST",
          UriTemplate = "inventory/unmerge-multiple",
          RequestFormat = WebMessageFormat.Json,
          ResponseFormat = WebMessageFormat.Json,
          BodyStyle = WebMessageBodyStyle.Bare
      )]
        bool UnmergeMultipleInventoryHeads(string unmergeInventoryHead);

        /// <summary>
        /// Start next cycle
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "inventory/startnextcycle",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        InventoryHead StartNextInventoryCycle(string inventoryHeadId);

        /// <summary>
        /// Izmjena inventory dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "inventory/modify",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool ModifyInventoryHead(string inventoryHead);

        /// <summary>
        /// Dohvaćanje inventory logova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "inventory-log/search?fromDt={fromDt}&toDt={toDt}&search={search}&rowCount={rowCount}&evenType={evenType}&wmsNumber={wmsNumber}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseInventoryLog> GetInventoryLog(string fromDt, string toDt, string search, string rowCount, string evenType, string wmsNumber);
        /// <summary>
        /// Dohvaćanje stock transfer logova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "stock-transfer-log/search?productCode={productCode}&productName={productName}&productSerial={productSerial}&locationFrom={locationFrom}&locationTo={locationTo}&fromDt={fromDt}&toDt={toDt}&rowCount={rowCount}&moveType={moveType}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseStockTransferLog> GetStockTransferLog(string productCode, string productName, string productSerial,
            string locationFrom, string locationTo, string fromDt, string toDt, string rowCount, string moveType);


        #endregion

        #region Picking
        /// <summary>
        /// Metoda koja insert-a picking head i pozicije u bazu. Vraća dokument. U slučaju defaultNumber polja 
        /// u picking_head tablici metoda vraća grešku.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "picking/new",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        PickingHead InsertPickingHead(RequestInsertPickingHead insertPickingHead);


        /// <summary>
        /// Updejta status picking heada
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "picking/update/status",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingHeadStatus(RequestUpdatePickingHeadStatus updatePickingHead);

        /// <summary>
        /// Updejta picking head sa scale podacima
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "picking/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingHead(string updatePickingHead);

        /// <summary>
        /// Provjera je li picking dokument povezan
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "checkDocumentLinked?id_picking_head={id_picking_head}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool CheckPickingDocumentLinked(string id_picking_head);

        /// <summary>
        /// Updejta picking head delivery method
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "picking/updateDeliveryMethod",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingHeadDeliveryMethod(string updatePickingHead);
        /// <summary>
        /// Updejta picking position sa scale podacima
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "pickingPosition/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePickingPosition(string updatePickingHead);

        /// <summary>
        /// Updejta document head
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "document/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateDocumentHead(string updateDocumentHead);

        /// <summary>
        /// Updejta document position
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "documentPosition/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateDocumentPosition(string updateDocumentHead);
        /// <summary>
        /// Metoda koja insert-a picking head i pozicije u bazu.  Vraća dokument. U slučaju greške vraća exception.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "picking/import",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        ImpExchangeProduct ImportPickingHead_v2(string importPickingHead);
        /// <summary>
        /// GET with worker_id and document_head_id as string path segments, and a template that
        /// ends in a trailing slash. It returns an int, not the bool that most write routes here
        /// use. The implementation decides what that int holds. Both segments must be present for
        /// the URL to match.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "create_document_reversal/{worker_id}/{document_head_id}/",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        int CreateDocumentReversal(string worker_id, string document_head_id);
        #endregion

        /// <summary>
        /// SP za dohvat podataka za transakcije za overship
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "picking/cargolist/overship?id_picking_head={id_picking_head}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        ResponseCargoListProductOvership GetPickingCargolistOvership(string id_picking_head);
        /// <summary>
        /// Prebacivanje inventory dokumenta u active stock
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "inventory_head/{inventory_head_id}/transfer_inventory_to_stock",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool TransferInventoryDocumentToActiveStock(string inventory_head_id);

        /// <summary>
        /// Zatvaranje inventory dokumenta
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "inventory_head/{inventory_head_id}/close_inventory",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool CloseInventoryDocument(string inventory_head_id);

        /// <summary>
        /// Otvaranje inventory dokumenta
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "inventory_head/{inventory_head_id}/open_inventory",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool OpenInventoryDocument(string inventory_head_id);

        /// <summary>
        /// Exportiranje inventory dokumenta
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "inventory/export_to_erp",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool ExportInventoryToErp(string inventory_head_id);

        /// <summary>
        /// Metoda koja zatvara package delivery carrier work day.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/close-work-day",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        string ExecuteCloseWorkDay(string deliveryCarrierSetting);

        /// <summary>
        /// Metoda koja treba povratiti informaciju da li je bilo shipped unit koji nisu operned od zadnjeg close work day-a
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "PackageDeliveryMethods/closeWorkDay/getIfPackageSentSinceLastCloseWorkDay/{delivery_carrier_setting_id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool NoPackagesWereSentSinceLastCloseWorkForSelectedDeliveryCarrier(string delivery_carrier_setting_id);

        #region Document

        /// <summary>
        /// Dovata checked delivery services za document head
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document_head/delivery_services/checked_services/{document_head_id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        DocumentDeliveryServices getCheckedDeliveryServices(string document_head_id);

        /// <summary>
        /// Dovata supported delivery services composite rows
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document_head/delivery_services/supported_services/{package_type}/{delivery_carrier_id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        List<string> getSupportedServices(string package_type, string delivery_carrier_id);

        /// <summary>
        /// Update tablice document_head_connection i document_head_connection_service
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "document_head/delivery_services/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool updateDocumentDeliveryServices(string document_delivery_services);
        /// <summary>
        /// Metoda koja kalkulira težinu pakiranja pakiranja za DPD paket koji je attachran za document head
        /// i šalje print labele za printere koji se nalaze u label_printer_list parametru
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/check-and-send-package-labels",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool CheckAndSendPackageLabels(string document_head_id);

        /// <summary>
        /// Metoda koja automatski printa specifičan document
        /// </summary>
        [OperationContract]
        [WebInvoke(
           Method = "POST",
           UriTemplate = "automatic-printing",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        bool AutomaticPrinting(string document_head_id);

        /// <summary>
        /// POST whose Bare body binds to a GetPdfReportData object. The result is a single string
        /// written as a JSON string value, so the client receives the implementation's text quoted
        /// and JSON-escaped, with a line break arriving as \n. Using POST lets the request carry a
        /// structured object. The report-editor pdf route below uses path variables instead and
        /// returns its string the same way.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "get-pdf-report",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        string GetPdfReport(GetPdfReportData getPdfReportData);
        /// <summary>
        /// Metoda koja ponovno printa labele za specifičan document
        /// </summary>
        [OperationContract]
        [WebInvoke(
           Method = "POST",
           UriTemplate = "package-delivery-methods/reprint-labels",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        bool ReprintLabels(string document_head_id);

        #endregion

        #region Delivery
        /// <summary>
        /// Cancel route with no carrier segment. The body is a string bound from Bare JSON, so the
        /// parcels to cancel arrive as serialized text inside a JSON string value. The
        /// carrier-specific cancel routes that follow use the same string body but add a carrier
        /// segment to the path. One of them returns a list of per-parcel responses instead of a
        /// bool.
        /// </summary>
        [OperationContract]
        [WebInvoke(
           Method = "POST",
           UriTemplate = "package-delivery-methods/cancel-parcels",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        bool CancelParcels(string cancelParcels);
        /// <summary>
        /// Metoda koja cancel-a parcel za DPD kurira
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/DPD/cancel-parcels",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool CancelParcelsDPD(string cancelParcels);

        /// <summary>
        /// Metoda koja cancel-a parcel za GLSAustria kurira
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/GLSAustria/cancel-parcels",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        List<GLSAvstrijaCancelParcelResponse> cancelParcelsGLSAustria(string cancelParcels);

        /// <summary>
        /// Metoda koja cancel-a parcel za FanCourier kurira
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/FanCourier/cancel-parcels",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool cancelParcelsFanCourier(string cancelParcels);

        /// <summary>
        /// Metoda koja cancel-a parcel za PplCz kurira
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/PplCz/cancel-parcels",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool cancelParcelsPplCz(string cancelParcels);

        /// <summary>
        /// Metoda koja cancel-a parcel za DHL kurira
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/DHL/cancel-parcels",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool cancelParcelsDHL(string cancelParcels);

        /// <summary>
        /// Metoda koja cancel-a parcel za Asendia kurira
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/Asendia/cancel-parcels",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool cancelParcelsAsendia(string cancelParcels);

        /// <summary>
        /// Metoda koja cancel-a parcel za PostaSlovenija kurira
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/PostaSlovenija/cancel-parcels",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool cancelParcelsPostaSlovenija(string cancelParcels);

        /// <summary>
        /// Metoda koja cancel-a parcel za Melnenia kurira
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/Melnenia/cancel-parcels",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool cancelParcelsMelnenia(string cancelParcels);

        /// <summary>
        /// Cancel route under its own carrier path segment, with the same shape as its siblings:
        /// POST, Bare JSON, a string body holding the serialized cancel request, and a bool result.
        /// The method name and the route segment differ in letter case, and HTTP clients address
        /// the operation only by the route.
        /// </summary>
        [OperationContract]
        [WebInvoke(
        Method = "POST",
        UriTemplate = "package-delivery-methods/InPost/cancel-parcels",
        RequestFormat = WebMessageFormat.Json,
        ResponseFormat = WebMessageFormat.Json,
        BodyStyle = WebMessageBodyStyle.Bare)]
        bool cancelParcelsInpost(string cancelParcels);

        /// <summary>
        /// Dohvatanje delivery_carrier liste
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "getDeliveryCarriers",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        List<KeyValuePair<int, string>> GetDeliveryCarriers();

        /// <summary>
        /// Dohvatanje delivery_carrier_setting liste
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "deliveryCarrierSetting/list",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        List<DeliveryCarrierSetting> GetDeliveryCarriersSettings();

        /// <summary>
        /// Dohvatanje delivery_carrier_setting liste
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "deliveryCarrierSetting/closeWorkDay/list",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        List<DeliveryCarrierSetting> GetDeliveryCarriersSettingsForCloseWorkDay();

        /// <summary>
        /// Dohvatanje dodatnih servisa za delivery carrier
        /// </summary>
        [OperationContract]
        [WebGet(
          UriTemplate = "deliveryCarrierSetting/additionalServices/{id_delivery_carrier}",
          RequestFormat = WebMessageFormat.Json,
          ResponseFormat = WebMessageFormat.Json,
          BodyStyle = WebMessageBodyStyle.Bare)]
        List<AdditionalServices> GetAdditionalServices(string id_delivery_carrier);

        /// <summary>
        /// Dohvátanje posta slovenije package tipova
        /// </summary>
        [OperationContract]
        [WebGet(
          UriTemplate = "delivery-carrier-setting/package-types/posta-slovenije/{idDeliveryCarrierSetting}/{useOnlyEnabledPackageTypes}",
          RequestFormat = WebMessageFormat.Json,
          ResponseFormat = WebMessageFormat.Json,
          BodyStyle = WebMessageBodyStyle.Bare)]
        List<PackageTypes> GetPackageTypesPostaSlovenije(string idDeliveryCarrierSetting, string useOnlyEnabledPackageTypes);

        /// <summary>
        /// Dohvátanje posta slovenije package tipova
        /// </summary>
        [OperationContract]
        [WebGet(
          UriTemplate = "delivery-carrier-setting/package-types/posta-slovenije/active/{idDeliveryCarrierSetting}",
          RequestFormat = WebMessageFormat.Json,
          ResponseFormat = WebMessageFormat.Json,
          BodyStyle = WebMessageBodyStyle.Bare)]
        List<PackageTypes> GetActivePackageTypesPostaSlovenije(string idDeliveryCarrierSetting);

        /// <summary>
        /// Dohvatanje PPLCZ package tipova
        /// </summary>
        [OperationContract]
        [WebGet(
          UriTemplate = "deliveryCarrierSetting/packageType/pplCz/search",
          RequestFormat = WebMessageFormat.Json,
          ResponseFormat = WebMessageFormat.Json,
          BodyStyle = WebMessageBodyStyle.Bare)]
        List<PackageTypes> GetPackageTypesPPLCZ();

        /// <summary>
        /// Dohvaćanje DPD package tipova
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "deliveryCarrierSetting/packageTypes/dpd/{id_delivery_carrier_setting}",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        List<PackageTypes> GetPackageTypesDPD(string id_delivery_carrier_setting);

        /// <summary>
        /// Dohvaćanje Melnenia package tipova
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "deliveryCarrierSetting/packageTypes/melnenia/{id_delivery_carrier_setting}",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        List<PackageTypes> GetPackageTypesMelnenia(string id_delivery_carrier_setting);
     
        /// <summary>
        /// Spremanje dodatnog servisa za delivery carrier
        /// </summary>
        [OperationContract]
        [WebInvoke(
          Method = "POST",
          UriTemplate = "deliveryCarrierSetting/additionalServices/save",
          RequestFormat = WebMessageFormat.Json,
          ResponseFormat = WebMessageFormat.Json,
          BodyStyle = WebMessageBodyStyle.Bare)]
        bool SaveService(AdditionalServices serviceData);

        /// <summary>
        /// Spremanje tipa paketa kurirske usluge
        /// </summary>
        [OperationContract]
        [WebInvoke(
          Method = "POST",
          UriTemplate = "deliveryCarrierSetting/packageType/save",
          RequestFormat = WebMessageFormat.Json,
          ResponseFormat = WebMessageFormat.Json,
          BodyStyle = WebMessageBodyStyle.Bare)]
        bool SavePackageType(PackageTypes typeData);

        /// <summary>
        /// POST whose Bare JSON body binds to a DeliveryCarrierSetting, the element type that
        /// deliveryCarrierSetting/list returns. A listed entry can therefore be edited and posted
        /// back directly. The insert route below takes the same type, so only the route tells the
        /// two operations apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(
           Method = "POST",
           UriTemplate = "deliveryCarrierSetting/update",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting);

        /// <summary>
        /// Insert counterpart of deliveryCarrierSetting/update, with the same typed body and a bool
        /// result. Because only a bool returns, a client that needs the new setting's id has to
        /// reload deliveryCarrierSetting/list or getDeliveryCarrierSettings.
        /// </summary>
        [OperationContract]
        [WebInvoke(
           Method = "POST",
           UriTemplate = "deliveryCarrierSetting/insert",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool InsertDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting);

        /// <summary>
        /// Dohvatanje delivery method liste
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "deliveryMethod/list",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        List<DeliveryMethod> GetDeliveryMethods();

        /// <summary>
        /// Update delivery method postavki
        /// </summary>
        [OperationContract]
        [WebInvoke(
           Method = "POST",
           UriTemplate = "deliveryMethod/update",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateDeliveryMethod(DeliveryMethod deliveryMethod);

        /// <summary>
        /// Dohvatanje dostupnih delivery carrier-a
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "getDeliveryCarrierSettings",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        List<KeyValuePair<int, string>> GetDeliveryCarrierSettings();

        #endregion

        #region Payment
        /// <summary>
        /// Dohvatanje payment postavki liste
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "paymentMethod/list",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare)]
        List<PaymentMethod> GetPaymentMethods();

        /// <summary>
        /// Update payment postavki
        /// </summary>
        [OperationContract]
        [WebInvoke(
           Method = "POST",
           UriTemplate = "paymentMethod/update",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePaymentMethod(PaymentMethod paymentMethod);
        #endregion

        /// <summary>
        /// Dohvat near max iskorištenosti baze
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "databasespaceused",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List< DatabaseSpaceData> GetDatabaseSpaceUsed();

        /// <summary>
        /// Dohvaćanje last version liste
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "mandatoryVersion/list",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<MandatoryVersion> GetMandatoryVersion();

        /// <summary>
        /// Metoda koja vraća script za generiranje sljedeće work orderice prosljeđenog dokumenta
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/getnextworkorder/{document_erp_setting_id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        string GetNextWorkOrder(string document_erp_setting_id);

        /// <summary>
        /// Dohvaćanje last version liste
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "komunikatorVersion/list",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<KomunikatorLog> GetKomunikatorVersion();

        /// <summary>
        /// Metoda koja vraća script za generiranje work order res serials.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/getnextserialforworkorder/{document_erp_setting_id}/{product_id}/{work_order}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        string GetNextSerialForWorkOrder(string document_erp_setting_id, string product_id, string work_order);

        /// <summary>
        /// Metoda koja vraća script za dohvat proizvoda iz tablice work_order
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/getproductforworkorder/{document_erp_setting_id}/{work_order}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        Product GetProductForWorkOrder(string document_erp_setting_id, string work_order);

        /// <summary>
        /// Metoda koja vraća foreign key stringove iz tablice work_order troškovnika
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document/getdocumentheadsforworkorder/{document_erp_setting_id}/{work_order}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<string> GetDocumentHeadsForWorkOrder(string document_erp_setting_id, string work_order);

        /// <summary>
        /// Metoda koja setira default lokacije
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "location/set_default_location",
            Method = "POST",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool SetDefaultLocationForProduct(string inventoryPositionListString);

        /// <summary>
        /// Dohvat picking import settinga
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "picking_import_setting/{picking_import_setting_id}/",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        PickingImportSetting GetPickingImportSetting(string picking_import_setting_id);

        /// <summary>
        /// Dohvat picking import settinga
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "picking_import_setting/search?offset={offset}&limit={limit}&documentTypeId={documentTypeId}&searchText={searchText}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponsePickingImportSettingSearch> SearchPickingImportSetting(string offset, string limit, string documentTypeId, string searchText);

        /// <summary>
        /// Metoda koja vrši update nad picking_import_setting tablicom
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "picking_import_setting/merge",
            Method = "POST",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        int MergePickingImportSetting(RequestPickingImportSetting picking_import_setting);


        /// <summary>
        /// Dohvaćanje podataka iz tablice api_last_modify_and_timer_delay
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "api_last_modify_and_timer_delay/get",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        WMS.Domain.Internal.ApiLastModifyAndTimerDelay GetApiLastModifyAndTimerDelay();

        /// <summary>
        /// Metoda koja update-a tablicu api_last_modify_and_timer_delay
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "api_last_modify_and_timer_delay/merge",
            Method = "POST",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool MergeApiLastModifyAndTimerDelay(WMS.Domain.Internal.ApiLastModifyAndTimerDelay lastModify);

        /// <summary>
        /// Dohvat devices liste
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "deviceLicence/list?licenseStatus={licenseStatus}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<DeviceLicence> GetDeviceLicences(string licenseStatus);

        /// <summary>
        /// Update device
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "deviceLicence/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateDeviceLicence(DeviceLicence deviceLicence);

        /// <summary>
        /// Brisanje device licence
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "deviceLicence/delete",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool DeleteDeviceLicence(DeviceLicence deviceLicence);

        /// <summary>
        /// Metoda koja vrši shrink database
        /// </summary>

        [OperationContract]
        [WebGet(
            UriTemplate = "shrinkDatabase",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool ShrinkDatabase();

        /// <summary>
        /// Metoda koja vrši rebuild svih indexes u bazi.
        /// </summary>

        [OperationContract]
        [WebGet(
            UriTemplate = "rebuildIndexesInDatabase",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool RebuildIndexesInDatabase();

        /// <summary>
        /// Metoda koja dohvaća procedure liste
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "customProcedure/list",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ProcedureData> GetProceduresList();

        /// <summary>
        /// Metoda koja izvršava specifičnu proceduru
        /// </summary>
        [OperationContract]
        [WebInvoke(
           UriTemplate = "customProcedure/execute",
           Method = "POST",
           RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Bare
           )]
        string ExecuteProcedure(string requestExecuteProcedureJson);

        /// <summary>
        /// Unlike the other operations, this GET returns a System.IO.Stream. WCF writes the
        /// stream's bytes to the response as they are and skips JSON serialization, so
        /// ResponseFormat does not shape the body. Unless the implementation sets a content type on
        /// the outgoing response, WCF labels the body as binary data. procName comes from the query
        /// string as a string and is null when omitted.
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "dashboardProcedure?procName={procName}",
            ResponseFormat = WebMessageFormat.Json
        )]
        System.IO.Stream ExecuteDapperDashboard(string procName);

        /// <summary>
        /// Metoda koja sendaje email nekom od prosljeđenih primatelja
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "email/send",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool SendEmail(SendEmailData sendEmailData);

        /// <summary>
        /// Metoda koja vraća potreban subject za prosljeđeni dokument
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "email/get-email-for-document/{document_id}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        string GetEmailForDocument(string document_id);

        /// <summary>
        /// Dohvat vage iz baze
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "scales/list",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<Scale> GetScales();
        /// <summary>
        /// Dohvat tipova vaga iz baze
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "scales/type/list",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ScaleType> GetScaleTypes();

        /// <summary>
        /// Update vage
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "scales/update",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateScales(Scale scale);

        /// <summary>
        /// Dohvat convert liste
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "convertWeightToProduct/list/{scale_id}",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ConversionWeightToProduct> GetConvertWeightToProduct(string scale_id);

        /// <summary>
        /// Update convert tablice
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "convertWeightToProduct/update",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateConvertWeightToProduct(ConversionWeightToProduct conversionWeightToProduct);
        #region Email settings view

        /// <summary>
        /// Dohvat podataka iz tablice email_event_setting
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "emailEventSetting/list",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<EmailEventSetting> GetEmailEventSetting();

        /// <summary>
        /// Dohvat podataka iz tablice email_procedure_setting
        /// </summary>
        [OperationContract]
        [WebGet(
             UriTemplate = "emailProcedureSetting/list",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<EmailProcedureSetting> GetEmailProcedureSetting();

        /// <summary>
        /// Metoda koja vrši update specifičnog email_procedure_setting-a
        /// </summary>
        [OperationContract]
        [WebInvoke(
             UriTemplate = "emailProcedureSetting/update",
             Method = "POST",
             ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateEmailProcedureSetting(string emailProcedureSetting);

        /// <summary>
        /// Metoda koja vrši delete specifičnog email_procedure_setting-a
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "emailProcedureSetting/delete/{id}",
            Method = "DELETE",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool DeleteEmailProcedureSetting(string id);

        /// <summary>
        /// Metoda koja ručno izvršava specifičan email_procedure_setting-a
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "emailProcedureSetting/execute/{emailProcedureSettingId}",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        bool ExecuteEmailProcedureSettings(string emailProcedureSettingId);

        /// <summary>
        /// Metoda koja vrši update specifičnog email_event_setting-a
        /// </summary>
        [OperationContract]
        [WebInvoke(
             UriTemplate = "emailEventSetting/update",
             Method = "POST",
             ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdateEmailEventSetting(string emailEventSetting);

        #endregion

        #region Database backup
        /// <summary>
        /// Metoda koja dohvaća podatke o database backupu
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "database_backup/search",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseDatabaseBackup> GetDatabaseBackupList();

        /// <summary>
        /// Update database backup parametara su update-a specifičan data backup
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "database_backup/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        bool UpdateDatabaseBackupSetting(string responseDatabaseBackup);

        /// <summary>
        /// Metoda koja dohvaća database backup loga za specifičan id
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "database_backup/log/{id_database_backup_setting}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseDatabaseBackupLog> GetDatabaseBackupLog(string id_database_backup_setting);

        /// <summary>
        /// Metoda koja kreira backup
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "database_backup/create_backup",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        bool CreateDatabaseBackup(string responseDatabaseBackup);

        /// <summary>
        /// POST whose single string body, database_backup_id, is bound from Bare JSON, so even an
        /// id has to be sent as a JSON string value such as "5". The route extends create_backup
        /// with one more literal segment, so the two templates differ in segment count and do not
        /// clash.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "database_backup/create_backup/komunikator",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        bool CreateDatabaseBackupKomunikator(string database_backup_id);

        #endregion

        #region Proof of delivery

        /// <summary>
        /// GET with nine optional query filters, all bound as strings and null when omitted, after
        /// a path that ends in a slash before the query. Date filters such as routeDateFrom and
        /// deliveryDateTo are not typed as DateTime. WCF does no date validation, and the accepted
        /// format is whatever the implementation parses. The rows come back as a JSON array of
        /// ResponseProofOfDelivery.
        /// </summary>
        [OperationContract]
        [WebGet(
             UriTemplate = "proof-of-delivery/get/?routePlan={routePlan}&wmsNumber={wmsNumber}&erpNumber={erpNumber}&workerAssignee={workerAssignee}&routeDateFrom={routeDateFrom}&routeDateTo={routeDateTo}&deliveryDateFrom={deliveryDateFrom}&deliveryDateTo={deliveryDateTo}&signatureStatus={signatureStatus}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseProofOfDelivery> GetProofOfDeliveryData(string routePlan, string wmsNumber, string erpNumber, string workerAssignee, string routeDateFrom, string routeDateTo, string deliveryDateFrom, string deliveryDateTo, string signatureStatus);

        /// <summary>
        /// GET that picks proof-of-delivery rows for one document by a path segment instead of the
        /// query filters above. idDocumentHead is a string because it is a path variable. It
        /// returns the same ResponseProofOfDelivery element type as the filtered search, so both
        /// results share one client shape.
        /// </summary>
        [OperationContract]
        [WebGet(
             UriTemplate = "proof-of-delivery/get/document-head/{idDocumentHead}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponseProofOfDelivery> GetProofOfDeliveryDataListForDocumentHead(string idDocumentHead);
        #endregion

        #region Report editor
        /// <summary>
        /// Dohvat podataka o tipu report-a
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "report-editor/print-template-types/get",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<PrintTemplateTypes> GetPrintTemplateTypes();

        /// <summary>
        /// Dohvat podataka o predlošku za odabrani tip
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "report-editor/print-template-types/get/{printTemplateTypeId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        PrintTemplateTypes GetPrintTemplateType(string printTemplateTypeId);

        /// <summary>
        /// Dohvat default templejta za specifičan template value
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "report-editor/print-template/default/{printTemplateTypeId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        PrintTemplate GetDefaultPrintTemplate(string printTemplateTypeId);

        /// <summary>
        /// Dohvat template za specifični id
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "report-editor/print-template/{printTemplateId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        PrintTemplate GetPrintTemplate(string printTemplateId);

        /// <summary>
        /// Dohvat pdf-a belog dokumenta
        /// </summary>
        [OperationContract]
        [WebGet(
           UriTemplate = "report-editor/print-template/get/pdf/{documentHeadId}/{printTemplateId}/{printTemplateTypeId}/{linkedInventory}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        string GetGeneratedReport(string documentHeadId, string printTemplateId, string printTemplateTypeId, string linkedInventory);

        /// <summary>
        /// Metoda koja merge-a editor report s XtraDesigner-a u bazu
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "report-editor/print-template/save",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        PrintTemplate SavePrintTemplate(string requestSaveReportTemplate);

        #endregion

        /// <summary>
        /// Metoda koja merge-a podatke dashboard settinga u bazu
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "dashboard-editor/dashboard-template/save",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        DashboardTemplate SaveDashboardTemplate(string requestSaveDashboardTemplate);

        /// <summary>
        /// Metoda koja dohvaća podatke o dashboard templejtu za specifičan dashboard_template_id
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "dashboard-editor/dashboard-template/{dashboardTemplateId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        DashboardTemplate GetDashboardTemplate(string dashboardTemplateId);

        /// <summary>
        /// Metoda koja dohvaća podatke o dashboard list-u
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "dashboard-editor/dashboard-template/list",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<DashboardTemplate> GetDashboardList();

        /// <summary>
        /// Metoda koja dohvaća podatke o dashboard template link list-i
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "dashboard-editor/dashboard-template-link/list",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<DashboardTemplateLink> GetDashboardTemplateLinks();

        /// <summary>
        /// Metoda koja sprema podatke o dashboard template link list-i
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "dashboard-editor/dashboard-template-link/save",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        bool SaveDashboardTemplateLinks(string jsonLinks);


        #region Print template document

        /// <summary>
        /// Dohvatanje print templajta za prosljeđeni document erp setting
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "print-template/document/{documentErpSettingId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<DocumentPrintTemplates> GetPrintTemplateForDocument(string documentErpSettingId);

        /// <summary>
        /// Metoda koja vrši merge link-anja document erp setting-a s specifično selektiranim print templateom
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "print-template/document/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        bool UpdateDocumentPrintTemplates(DocumentPrintTemplates documentPrintTemplate);

        /// <summary>
        /// Metoda koja vrši insert link-anja document erp setting-a s specifično selektiranim print templateom
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "print-template/document/insert",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        bool InsertDocumentPrintTemplates(List<DocumentPrintTemplates> documentPrintTemplateList);

        /// <summary>
        /// Metoda koja vrši delete link-anja document erp setting-a s specifično selektiranim print templateom
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "print-template/document/delete",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        bool DeleteDocumentPrintTemplates(List<DocumentPrintTemplates> documentPrintTemplateList);

        #endregion

        /// <summary>
        /// Metoda koja dohvaća podatke tvrdih rezervacija
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "hardReservations/get?productCode={productCode}&warehouseId={warehouseId}&numberOfRows={numberOfRows}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
            )]
        List<HardReservations> GetHardReservations(string productCode, string warehouseId, string numberOfRows);

        #region Final screen setting
        /// <summary>
        /// Metoda koja dohvaća podatke final screen postavki koji nisu linkani s prosljeđenim document erp setting upraviteljom postavki
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "final-screen-setting/get/not-linked-settings/{documentErpSettingId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<FinalScreenSetting> GetUnlinkedFinalScreenSettings(string documentErpSettingId);

        /// <summary>
        /// Metoda koja dohvaća podatke final screen postavki koji su linkani s prosljeđenim document erp setting upraviteljom postavki
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "final-screen-setting/get/linked-settings/{documentErpSettingId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<FinalScreenSetting> GetLinkedFinalScreenSettings(string documentErpSettingId);

        /// <summary>
        /// Metoda koja vrši insert u tablicu document_erp_setting_final_screen_setting_link.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "final-screen-setting/add-setting-to-document",
            Method = "POST",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        int InsertIntoDocumentErpSettingFinalScreenSettingLink(string finalScreenSetting);

        /// <summary>
        /// Metoda koja vrši delete u tablici document_erp_setting_final_screen_setting_link.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "final-screen-setting/remove-setting-from-document",
            Method = "POST",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool DeleteFromDocumentErpSettingFinalScreenSettingLink(string finalScreenSetting);
        #endregion

        /// <summary>
        /// POST under document-erp-setting-final-screen-setting-link/update, separate from the
        /// final-screen-setting routes above. The parameter name suggests a list but its type is
        /// string. The whole list therefore travels as serialized text inside a JSON string value,
        /// and the implementation parses it. A single bool reports the result for the whole batch.
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "document-erp-setting-final-screen-setting-link/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        bool UpdateDocumentErpSettingFinalScreenSettingLink(string finalScreenSettingList);

        /// <summary>
        /// Metoda koja dohvaća barcode
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "barcode-parser/get/{barcodeParserId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        BarcodeParser GetBarcodeParser(string barcodeParserId);

        /// <summary>
        /// Metoda koja briše zapise iz tablice package s labelama koji su arhivirani zbog prosljeđenog broja dana
        /// </summary>
        [OperationContract]
        [WebInvoke(
            Method = "POST",
            UriTemplate = "package-delivery-methods/delete-package-labels-older-than-no-days",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        bool DeleteCourierLabelsOlderThanNoDays(int numberOfDays);

        /// <summary>
        /// Metoda koja dohvaća postavke za filter config
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "filter-setting/get/{documentErpSettingId}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<FilterSetting> GetFilterSettings(string documentErpSettingId);

        /// <summary>
        /// Update filter setting
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "filter-setting/update",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            Method = "POST"
        )]
        bool UpdateFilterSetting(string filterSetting);

        #region Preset title

        /// <summary>
        /// Metoda koja dohvaća podatke presetova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "preset-title/search",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<ResponsePresetTitle> GetPresetTitleData();

        /// <summary>
        /// Metoda koja vrši insert u tablicu preset title
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "preset-title/insert",
            Method = "POST",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool InsertPresetTitle(string presetTitle);

        /// <summary>
        /// Metoda koja vrši update u tablicu preset title
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "preset-title/update",
            Method = "POST",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool UpdatePresetTitle(string presetTitle);

        /// <summary>
        /// Metoda koja vrši delete u tablici preset title
        /// </summary>
        [OperationContract]
        [WebInvoke(
            UriTemplate = "preset-title/delete",
            Method = "POST",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        bool DeletePresetTitle(string presetTitle);

        #endregion

        /// <summary>
        /// Metoda koja dohvaća podatke document_signature tablice
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "document_signature/get/document-head/?idDocumentHead={idDocumentHead}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<DocumentSignature> GetDocumentSignature(int idDocumentHead);


        /// <summary>
        /// Metoda koja dohvaća podatke iz tablice package_image
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "proof-of-delivery/image/?idDocumentHead={idDocumentHead}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<PackageImage> GetPackageImage(int idDocumentHead);

        /// <summary>
        /// Metoda koja dohvaća podatke iz tablice delivery_custom_delivery_data
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "delivery-custom-delivery-data/get/{deliveryCarrierSettingId}/{useDepartments}",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare
        )]
        List<DeliveryCustomDeliveryData> GetDeliveryCustomDeliveryDataForDeliveryCarrierSetting(string deliveryCarrierSettingId, string useDepartments);

        /// <summary>
        /// Dohvatanje listu document event type-ova
        /// </summary>
        [OperationContract]
        [WebGet(
            UriTemplate = "event-type/list",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare)]
        List<EventType> GetEventTypesList();
    }
}
