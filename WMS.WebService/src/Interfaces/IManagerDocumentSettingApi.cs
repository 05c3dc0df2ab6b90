/*
 * Web routes the Manager uses to configure document types. They list and search documents and
 * picking heads, link documents to warehouses, and merge document settings and picking links. They
 * also create and delete ERP settings and manage GS1 parser entries and refund documents. Reads
 * are GET routes with path or query values, and writes are POST routes whose single parameter is
 * the bare JSON body. Replies are JSON, so bool and int? come back as true/false, a number or
 * null, and the list types come back as JSON arrays.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Interfaces
{
    /// <summary>
    /// Contract for the document-type configuration (ManagerDocumentSettingApi). The templates are
    /// the routes the Manager calls; operations it does not call keep WCF's default address.
    /// </summary>
    [ServiceContract]
    public interface IManagerDocumentSettingApi
    {
        /// <summary>
        /// This takes no filter; the search route below narrows the same kind of list.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "documents/list")]
        List<Document> GetDocuments();

        /// <summary>
        /// All four filters are query values bound as strings, including showOnlyPickingOrders,
        /// which is sent as text such as true. Any omitted filter binds as null.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "documents/list/search?documentTypeId={documentTypeId}&documentTypeSelector={documentTypeSelector}&searchText={searchText}&showOnlyPickingOrders={showOnlyPickingOrders}")]
        List<Document> GetDocumentsBySearch(string documentTypeId, string documentTypeSelector, string searchText, string showOnlyPickingOrders);

        /// <summary>
        /// The query key is documentTypeSelector, but the template variable is
        /// documentTypeSelectorString. The variable in braces, not the key, must match the
        /// parameter name, so renaming the parameter needs the same change inside the braces.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking_head/list/search?documentTypeId={documentTypeId}&documentTypeSelector={documentTypeSelectorString}&searchText={searchText}")]
        List<Document> GetPickingBySearch(string documentTypeId, string documentTypeSelectorString, string searchText);

        /// <summary>
        /// documentId is a path segment, so it binds only as a string, and an empty id matches no
        /// route.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "warehouses/document/{documentId}")]
        List<DocumentWarehouses> GetWarehousesForDocument(string documentId);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "update_document_warehouses")]
        bool UpdateDocumentWarehouses(DocumentWarehouses documentWarehouses);

        /// <summary>
        /// The parameter is named documentWarehouses, but its type is PositionDocumentLink. A bare
        /// body is read by type, so the name plays no part in binding. The reply is an int? and may
        /// be null.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_position/bookmark/update")]
        int? UpdateDocumentPositionBookmarkAsync(PositionDocumentLink documentWarehouses);

        /// <summary>
        /// The insert and delete routes take the same list type as a JSON array body. Each replies
        /// with a single boolean for the whole list.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "insert_all_optional_document_warehouses")]
        bool InsertAllOptionalDocumentWarehouses(List<DocumentWarehouses> filteredList);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "delete_all_optional_document_warehouses")]
        bool DeleteAllOptionalDocumentWarehouses(List<DocumentWarehouses> filteredList);

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "document_settings/{documentErpSettingId}")]
        List<DocumentSetting> GetDocumentSettings(string documentErpSettingId);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "merge_document_setting")]
        int? MergeDocumentSetting(DocumentSetting documentSetting);

        /// <summary>
        /// The three EspressoTest merge routes take a single setting, a list of settings and a
        /// whole Document respectively. Each replies with an int?, as merge_document_setting does.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "MergeDocumentSettingEspressoTest")]
        int? MergeDocumentSettingEspressoTest(DocumentSetting documentSetting);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "MergeDocumentSettingListEspressoTest")]
        int? MergeDocumentSettingListEspressoTest(List<DocumentSetting> documentSettingList);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "MergeWholeDocumentSettingEspressoTest")]
        int? MergeWholeDocumentSettingEspressoTest(Document document);

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "picking_erp_setting_id/{documentErpSettingId}")]
        List<PickingErpSettingLink> GetDocumentPickingLink(string documentErpSettingId);

        /// <summary>
        /// This merges one link and replies with a list of links rather than a count or flag.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "merge_picking_erp_setting_id")]
        List<PickingErpSettingLink> MergeDocumentPickingLink(PickingErpSettingLink pickingErpSettingLink);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "updateWmsDocumentSetting")]
        bool UpdateWmsDocumentSetting(Document document);

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "getdocumenttypes")]
        List<DocumentType> GetDocumentTypes();

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "createNewWmsDocument")]
        Document CreateNewWmsDocument(Document document);

        /// <summary>
        /// Deletion is a POST whose body is the id as a JSON string. The check at
        /// isallowedtodeleteorderdocumenterpsetting takes an id as a path segment instead.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "deletedocumenterpsetting")]
        bool DeleteDocumentErpSetting(string erp_setting_id);

        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "isallowedtodeleteorderdocumenterpsetting/{erp_setting_id}")]
        bool IsAllowedToDeleteOrderDocumentErpSetting(string erp_setting_id);

        /// <summary>
        /// Both GS1 parser routes share the gs1-parser-ai prefix. The list is typed as a
        /// BindingList but still comes back as a JSON array.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "gs1-parser-ai/get")]
        BindingList<GS1ParserAiSetting> GetGS1ParserAiList();

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "gs1-parser-ai/update")]
        bool UpdateGS1ParserAi(GS1ParserAiSetting gs1ParserAi);

        /// <summary>
        /// The query key idDocumentErpSetting matches the parameter name. SaveDocumentsForRefund
        /// takes a list of the same item type as a plain JSON array body.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDocumentsForRefund?idDocumentErpSetting={idDocumentErpSetting}")]
        BindingList<DocumentForRefund> GetDocumentsForRefund(string idDocumentErpSetting);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "SaveDocumentsForRefund")]
        bool SaveDocumentsForRefund(List<DocumentForRefund> documentsForRefundList);
    }
}
