/*
 * Web routes for stock transfer from the scanner. Each template is the operation's own name, and
 * requests and replies are JSON with bare bodies. A POST's single parameter is therefore the whole
 * body, and a GET takes its values from the query string.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Interfaces
{
    /// <summary>
    /// Contract for stock transfer on the scanner (AndroidStockTransferApi). No client of it is in
    /// the project, so every operation keeps WCF's default address: the operation name, with the
    /// parameters of a GET in the query string and the one parameter of a POST as its body.
    /// </summary>
    [ServiceContract]
    public interface IAndroidStockTransferApi
    {
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ExecuteMove")]
        ResponseBoolean ExecuteMove(RequestStockTransferMoveData move_data);

        /// <summary>
        /// With a bare JSON body and a string parameter, the body is a single JSON string, such as
        /// "15" with its quotes. It is not a raw number or an object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "FillStockTransferLocationData")]
        ResponseBoolean FillStockTransferLocationData(string locationId);

        /// <summary>
        /// Both values come as query text. A missing one binds as null rather than stopping the
        /// route from matching.
        /// </summary>
        [OperationContract]
        [WebGet(BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetStockTransferData?id_worker={id_worker}&id_product={id_product}")]
        ResponseStockTransferList GetStockTransferData(string id_worker, string id_product);

        /// <summary>
        /// The single request object is the whole body, and the reply carries the created transfer
        /// rather than a flag.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CreateNewStockTransfer")]
        ResponseStockTransfer CreateNewStockTransfer(RequestStockTransfer position);

        /// <summary>
        /// The whole list is the body, and the reply is one boolean for the batch, not one per
        /// entry.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CreateNewBatchStockTransfer")]
        ResponseBoolean CreateNewBatchStockTransfer(RequestStockTransferList responseStockTransferList);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "DeleteSelectedStockTransfer")]
        ResponseStockTransferDeleteResult DeleteSelectedStockTransfer(RequestStockTransferIds detail_id_list);

        /// <summary>
        /// As with FillStockTransferLocationData, the worker id is sent as a JSON string body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "PurgeStockTransferDataForWorker")]
        ResponseBoolean PurgeStockTransferDataForWorker(string id_worker);
    }
}
