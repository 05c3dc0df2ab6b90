/*
 * Declares the WCF REST contract for receiving documents. It lists a document head's positions by
 * query, by product or as activity history, reads a position's details at a location, deletes
 * details and fetches a navigated position. Path and query values reach the methods as strings,
 * and bodies travel as bare JSON.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Interfaces
{
    [ServiceContract]
    public interface IAndroidReceiveApi
    {
		/// <summary>
		/// The route text is shared with the issue contract's GetDocumentPositionList; which one
		/// answers depends on where each contract is hosted.
		/// </summary>
		[OperationContract]
        [WebGet(UriTemplate = "document_head/{document_head_id}/document_positions?query={query}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetDocumentPositionList(string document_head_id, string query);

        [OperationContract]
        [WebGet(UriTemplate = "document_head/{document_head_id}/document_positions_by_product_id?productId={productId}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetDocumentPositionListByProductId(string document_head_id, string productId);

		/// <summary>
		/// This differs from the by-product route only in its final literal segment and returns the
		/// same list type.
		/// </summary>
		[OperationContract]
        [WebGet(UriTemplate = "document_head/{document_head_id}/document_positions_activity_history_by_product_id?productId={productId}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetDocumentPositionListActivityHistoryByProductId(string document_head_id, string productId);

        /// <summary>
        /// Unlike the issue contract, details here are narrowed by a location_id path segment
        /// rather than a customer_id query variable, so a location must always be supplied.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "document_position/{document_position_id}/{location_id}/document_position_details", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetailList GetDocumentPositionDetailList(string document_position_id, string location_id);

		[OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "document_position_details/detail_id_list", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetail DeletePositionDetail(RequestDocumentPositionDetailIds detail_id_list);

        /// <summary>
        /// move_by arrives as path text and is interpreted by the implementation.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "document_position/{head_id}/{document_position_id}/{move_by}/navigated_position", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPosition GetNavigatedDocumentPosition(string head_id, string document_position_id, string move_by);        
    }
}
