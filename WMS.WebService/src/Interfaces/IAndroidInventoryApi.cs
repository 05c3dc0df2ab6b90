/*
 * Declares the WCF REST contract for inventory counting. It lists, closes and deletes inventory
 * heads, and it reads, navigates and creates inventory positions. It also deletes position details
 * and reports history, recent entries, statistics and counted-versus-expected comparisons. WCF
 * binds each URL path segment and query variable to the string parameter of the same name, so the
 * implementation must parse ids, counts and flags itself. Request and response objects travel as
 * unwrapped JSON because every operation uses the Bare body style.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Interfaces
{
    [ServiceContract]
	public interface IAndroidInventoryApi
	{
        [OperationContract]
        [WebGet(UriTemplate = "inventory_heads/{worker_id}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInventoryHeadList GetInventoryHeads(string worker_id);

        [OperationContract]
        [WebGet(UriTemplate = "inventory_head/{inventory_head_id}/inventory_positions_by_product_id?productId={productId}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInventoryPositionList GetInventoryPositionListByProductId(string inventory_head_id, string productId);

        /// <summary>
        /// The ids come as the JSON body of a POST rather than as path segments, so one call can
        /// name any number of details.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "inventory_position_details/detail_id_list", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInventoryPositionDetail DeleteInventoryPositionDetail(RequestInventoryPositionDetailIds detail_id_list);

        /// <summary>
        /// This route shares the inventory_position/position prefix with the history GET below. The
        /// HTTP verb and the extra history/{inventoryPositionId} segments tell them apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "inventory_position/position", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInventoryPositionDetail CreateNewInventoryPosition(RequestInventoryPosition position);
                
        [OperationContract]
        [WebGet(UriTemplate = "inventory_position/position/history/{inventoryPositionId}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<ResponseInventoryPositionHistory> GetInventoryPositionHistory(string inventoryPositionId);

        /// <summary>
        /// This route has the same prefix and segment count as navigated_position. Only the
        /// trailing literal separates them, so renaming either literal can change which operation a
        /// URL reaches. The int result is written as a bare JSON number.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "inventory_position/{inventory_head_id}/{product_id}/{location_id}/inventory_position_id", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        int GetInventoryPositionId(string inventory_head_id, string product_id, string location_id);

        /// <summary>
        /// This four-segment route is told apart from recent_details only by its final literal.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "inventory_position/{inventory_position_id}/{location_id}/inventory_position_details", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInventoryPositionDetailList GetInventoryPositionDetailList(string inventory_position_id, string location_id);

        [OperationContract]
        [WebGet(UriTemplate = "inventory_position/{head_id}/{inventory_position_id}/{move_by}/navigated_position", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInventoryPosition GetNavigatedInventoryPosition(string head_id, string inventory_position_id, string move_by);

        /// <summary>
        /// For example, GET inventory_position/12/20/recent_details?my_history_only=true binds
        /// head_id "12", number_of_records "20" and my_history_only "true", all as strings.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "inventory_position/{head_id}/{number_of_records}/recent_details?my_history_only={my_history_only}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<ResponseInventoryRecentDetail> GetInventoryRecentDetails(string head_id, string number_of_records, string my_history_only);

        [OperationContract]
        [WebGet(UriTemplate = "inventory_position/{head_id}/inventory_statistics", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInventoryStatistics GetInventoryStatistics(string head_id);

        /// <summary>
        /// PATCH with no body: both ids come from the path, and the outcome is wrapped in
        /// ResponseBoolean.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", UriTemplate = "inventory_head/{worker_id}/{inventory_head_id}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseBoolean CloseInventoryHead(string worker_id, string inventory_head_id);

        [OperationContract]
        [WebGet(UriTemplate = "inventory_head_search/{search_string}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInventoryHeadList GetInventoryHeadsByFilter(string search_string);

        /// <summary>
        /// Also PATCH with no body. The literal "delete" segment gives this route one more segment
        /// than inventory_heads/{worker_id}, which keeps them apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PATCH", UriTemplate = "inventory_heads/delete/{inventory_head_id}/{id_document_erp_setting}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseBoolean DeleteInventoryHead(string inventory_head_id, string id_document_erp_setting);

        /// <summary>
        /// Paging comes from the path and filters from the query. For example,
        /// inventory_position_comparison/7/0/50?id_product=3&amp;changed_only=true binds
        /// id_inventory_head "7", offset "0", limit "50", id_product "3" and changed_only "true".
        /// Query variables left out of the URL arrive as null.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "inventory_position_comparison/{id_inventory_head}/{offset}/{limit}?id_product={id_product}&id_serial={id_serial}&id_location={id_location}&id_filter={id_filter}&changed_only={changed_only}&group_by_product={group_by_product}&group_by_location={group_by_location}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<ResponseInventoryComparisonPosition> GetInventoryComparisonPositions(string id_inventory_head, string offset, string limit, string id_product, string id_serial, string id_location, string id_filter, string changed_only, string group_by_product, string group_by_location);

        /// <summary>
        /// is_amount_accepted arrives as path text, and the bool result is written as a bare JSON
        /// true or false.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "inventory-position-comparison/{inventory_head_id}/{product_id}/{is_amount_accepted}/set-accept-amount-flag", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        bool SetAcceptAmountFlag(string inventory_head_id, string product_id, string is_amount_accepted);
    }
}
