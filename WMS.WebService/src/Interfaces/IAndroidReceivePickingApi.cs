/*
 * Declares the WCF REST contract for receive picking. It lists a document head's picking
 * positions, optionally merged by product or limited to receive history, and reads details by one
 * location or by a from/to pair. It also navigates, deletes details, resolves placeholder
 * positions, and reports cargo-list overship and allocated receive details. Every input is string
 * text from the path, the query or a bare JSON body.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Response;

namespace WMS.WebService.Interfaces
{
    [ServiceContract]
    public interface IAndroidReceivePickingApi
    {
        /// <summary>
        /// The template places show_receive_history_only before the query while the signature lists
        /// product_id first. Binding is by name, so parameter order does not matter, but a renamed
        /// parameter must be renamed in the template too.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "picking_document_head/{document_head_id}/{merge_by_product}/{show_receive_history_only}/document_positions?product_id={product_id}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetPickingDocumentPositionList(string document_head_id, string merge_by_product, string product_id, string show_receive_history_only);

        [OperationContract]
        [WebGet(UriTemplate = "picking_document_head/{document_head_id}/{merge_by_product}/document_positions_action_history?product_id={product_id}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionList GetPickingDocumentPositionActivityHistoryList(string document_head_id, string merge_by_product, string product_id);

        /// <summary>
        /// This three-variable route has a single location. The next operation adds a second
        /// location segment, and the different segment count keeps the two routes apart.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "picking_document_position/{document_position_id}/{location_id}/document_position_details", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetailList GetPickingReceiveDocumentPositionDetailList(string document_position_id, string location_id);

        [OperationContract]
        [WebGet(UriTemplate = "picking_document_position/{document_position_id}/{location_from_id}/{location_to_id}/document_position_details", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetailList GetPickingDocumentPositionDetailList(string document_position_id, string location_from_id, string location_to_id);

        /// <summary>
        /// Compared with the receive contract's navigation route, this adds a worker_id segment
        /// under the picking_document_position prefix.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "picking_document_position/{head_id}/{document_position_id}/{move_by}/{worker_id}/navigated_position", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPosition GetNavigatedPickingDocumentPosition(string head_id, string document_position_id, string move_by, string worker_id);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "picking_document_position_details/detail_id_list", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseDocumentPositionDetail DeletePickingPositionDetail(RequestDocumentPositionDetailIds detail_id_list);

        [OperationContract]
        [WebGet(UriTemplate = "picking_position/{head_id}/{picking_position_id}/{virtual_picking_position}/{worker_id}/picking_position_placeholder", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseInteger GetPlaceholderDocumentPositionId(string head_id, string picking_position_id, string virtual_picking_position, string worker_id);

        /// <summary>
        /// id_picking_head is a query variable, so a URL without it still matches and the value
        /// arrives as null.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "picking/cargolist/overship?id_picking_head={id_picking_head}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponseCargoListProductOvership GetPickingCargolistOvership(string id_picking_head);

        /// <summary>
        /// Returns a bare JSON array of allocation entries for one picking position.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "pickingdocument/{picking_position_id}/allocated", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        List<ResponseProductReceiveAllocation> GetAllocatedPickingReceiveDetails(string picking_position_id);
    }
}
