/*
 * Declares the WCF REST contract for issue picking. It lists a document head's picking positions,
 * navigates between them, deletes details and resolves the placeholder document position for a
 * picking position. Several operations come in pairs, where the _refactored route returns
 * DocumentPositionViewLine in place of the Response wrapper types. Every value arrives as string
 * text from the path, the query or a bare JSON body.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Interfaces
{
    [ServiceContract]
    public interface IAndroidIssuePickingApi
    {
        /// <summary>
        /// merge_by_product is a path segment and must always be given, while product_id and
        /// package_date are optional query variables. For example,
        /// picking_document_head/5/true/document_positions?product_id=9 binds "5", "true" and "9"
        /// and leaves package_date null.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "picking_document_head/{document_head_id}/{merge_by_product}/document_positions?product_id={product_id}&package_date={package_date}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetPickingIssueDocumentPositionList(string document_head_id, string merge_by_product, string product_id, string package_date);

        /// <summary>
        /// Takes no merge_by_product segment and returns a plain list of view lines instead of a
        /// ResponseDocumentPositionList.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "picking_document_head/{document_head_id}/document_positions_refactored?product_id={product_id}&package_date={package_date}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<DocumentPositionViewLine> GetPickingIssueDocumentPositionListRefactored(string document_head_id, string product_id, string package_date);

        /// <summary>
        /// The four last_navigated_* segments carry the client's current location, product, picking
        /// position and document position, which are used together with move_by. All seven path
        /// values are needed for the route to match; only package_date may be omitted.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "picking_document_position/{head_id}/{last_navigated_location_id}/{last_navigated_product_id}/{last_navigated_picking_position_id}/{last_navigated_document_position_id}/{move_by}/{worker_id}/navigated_position?package_date={package_date}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPosition GetNavigatedIssuePickingDocumentPosition(string head_id, string last_navigated_location_id, string last_navigated_product_id, string last_navigated_picking_position_id, string last_navigated_document_position_id, string move_by, string worker_id, string package_date);

        /// <summary>
        /// Takes the same inputs as the route above but returns a single DocumentPositionViewLine.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "picking_document_position/{head_id}/{last_navigated_location_id}/{last_navigated_product_id}/{last_navigated_picking_position_id}/{last_navigated_document_position_id}/{move_by}/{worker_id}/navigated_position_refactored?package_date={package_date}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        DocumentPositionViewLine GetNavigatedIssuePickingDocumentPositionRefactored(string head_id, string last_navigated_location_id, string last_navigated_product_id, string last_navigated_picking_position_id, string last_navigated_document_position_id, string move_by, string worker_id, string package_date);

        /// <summary>
        /// The route text matches the receive picking contract's delete route, so each contract's
        /// hosting address keeps the two apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "picking_document_position_details/detail_id_list", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetail DeletePickingPositionDetail(RequestDocumentPositionDetailIds detail_id_list);

        /// <summary>
        /// The placeholder id that is found comes back wrapped in ResponseInteger.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "picking_position/{head_id}/{picking_position_id}/{virtual_picking_position}/{worker_id}/picking_position_placeholder", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInteger GetPlaceholderDocumentPositionId(string head_id, string picking_position_id, string virtual_picking_position, string worker_id);

        /// <summary>
        /// The POST body carries the lookup data instead of path segments. The result is a
        /// ResponseNavigationPositionDetailList rather than a single id.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "picking_position/get_placeholder", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseNavigationPositionDetailList GetPlaceholderDocumentPositionIdIssue(RequestPickingPositionPlaceholder palceholderInfo);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "picking_position/get_placeholder_refactored", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        DocumentPositionViewLine GetPlaceholderDocumentPositionIdIssueRefactored(RequestPickingPositionPlaceholder palceholderInfo);
    }
}
