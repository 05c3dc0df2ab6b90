/*
 * WCF REST contract that lists receive picking document heads for a worker and
 * id_document_erp_setting, with optional query filters.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Interfaces
{
    [ServiceContract]
    public interface IAndroidReceivePickingBatchApi
    {
        /// <summary>
        /// picking_head and product_id are query variables and may be omitted; worker_id and the
        /// setting id must be in the path.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "pickingdocument/{worker_id}/{id_document_erp_setting}/filter?picking_head={picking_head}&product_id={product_id}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponsePickingDocumentList GetReceivePickingDocumentHeads(string worker_id, string id_document_erp_setting, string picking_head, string product_id);
    }
}
