/*
 * Web routes for warehouse-move documents on the scanner, addressed by resource paths. They cover
 * positions of a document head (filtered by free text or by product), their details, deletion of
 * chosen details, and stepping to a neighbouring position.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Interfaces
{
    /// <summary>
    /// Contract for warehouse-move documents on the scanner (AndroidWarehouseMoveApi). Its routes
    /// are those of the same operations in the receive and issue contracts, so it must be hosted
    /// at its own base address.
    /// </summary>
    [ServiceContract]
    public interface IAndroidWarehouseMoveApi
    {
        /// <summary>
        /// Path variables in a WCF UriTemplate bind only to string parameters, so ids arrive as
        /// text here and in the other routes.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "document_head/{document_head_id}/document_positions?query={query}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetDocumentPositionList(string document_head_id, string query);

        [OperationContract]
        [WebGet(UriTemplate = "document_head/{document_head_id}/document_positions_by_product_id?productId={product_id}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetDocumentPositionListByProductId(string document_head_id, string product_id);

        /// <summary>
        /// This is the only POST. The id list is the bare JSON body, and detail_id_list is a
        /// literal part of the path, not a variable.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "document_position_details/detail_id_list", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetail DeletePositionDetail(RequestDocumentPositionDetailIds detail_id_list);

        [OperationContract]
        [WebGet(UriTemplate = "document_position/{document_position_id}/document_position_details", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetailList GetDocumentPositionDetailList(string document_position_id);

        /// <summary>
        /// All three values are path segments, so each must be non-empty for the route to match.
        /// move_by reaches the method as text.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "document_position/{head_id}/{document_position_id}/{move_by}/navigated_position", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPosition GetNavigatedDocumentPosition(string head_id, string document_position_id, string move_by);
    }
}
