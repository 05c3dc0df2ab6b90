/*
 * Declares the WCF REST contract for issue documents. It lists a document head's positions by
 * query or by product, reads a position's details for a customer, deletes details by id list and
 * fetches a navigated position. Values bind from path or query text as strings, and bodies travel
 * as bare JSON.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Interfaces
{
    [ServiceContract]
    public interface IAndroidIssueApi
    {
        /// <summary>
        /// The route text matches GetDocumentPositionList in the receive contract, so the address
        /// each contract is exposed at decides which one a request reaches.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "document_head/{document_head_id}/document_positions?query={query}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetDocumentPositionList(string document_head_id, string query);

        [OperationContract]
        [WebGet(UriTemplate = "document_head/{document_head_id}/document_positions_by_product_id?productId={productId}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetDocumentPositionListByProductId(string document_head_id, string productId);

        /// <summary>
        /// customer_id is a query variable, so it may be left off the URL and then arrives as null.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "document_position/{document_position_id}/document_position_details?customer_id={customer_id}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetailList GetDocumentPositionDetailList(string document_position_id, string customer_id);

        /// <summary>
        /// The ids to delete come as the JSON body of a POST.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "document_position_details/detail_id_list", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetail DeletePositionDetail(RequestDocumentPositionDetailIds detail_id_list);

        /// <summary>
        /// All three values arrive as path text; turning move_by into a navigation step is left to
        /// the implementation.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "document_position/{head_id}/{document_position_id}/{move_by}/navigated_position", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPosition GetNavigatedDocumentPosition(string head_id, string document_position_id, string move_by);
    }
}
