/*
 * WCF REST contract that lists issue picking document heads for a worker and
 * id_document_erp_setting, with optional query filters.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using WMS.Domain.Android.Response;

namespace WMS.WebService.Interfaces
{
    [ServiceContract]
    public interface IAndroidIssuePickingBatchApi
    {
        /// <summary>
        /// The path matches the receive batch route, so the hosting address decides which contract
        /// answers. package_date is an extra optional filter here.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "pickingdocument/{worker_id}/{id_document_erp_setting}/filter?picking_head={picking_head}&product_id={product_id}&package_date={package_date}", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ResponsePickingDocumentList GetIssuePickingDocumentHeads(string worker_id, string id_document_erp_setting, string picking_head, string product_id, string package_date);
    }
}
