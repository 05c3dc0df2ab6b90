/*
 * Returns receive-side picking document heads for an Android client through the same
 * DocumentHeadMethods.GetPickingDocumentHeads call that the issue batch API uses, after converting
 * the worker, setting and optional product ids. Failures are logged and rethrown.
 */
using System;
using WMS.Domain;
using WMS.Domain.Manager;
using WMS.WebService.SupportClasses;
using WMS.WebService.Interfaces;
using WMS.WebService.Android.BusinessLogic;
using WMS.Domain.Android.Response;
using WMS.Domain.Android.Request;

namespace WMS.WebService
{
    public class AndroidReceivePickingBatchApi : IAndroidReceivePickingBatchApi
    {
        public AuthHeaderDomain header = new AuthHeaderDomain();
        public bool ShowAllMessages = true;
        public ResponsePickingDocumentList GetReceivePickingDocumentHeads(string worker_id, string id_document_erp_setting, string content, string product_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
                int workerId = Convert.ToInt32(worker_id);
                int idDocumentErpSetting = Convert.ToInt32(id_document_erp_setting);
                string searchText = content;
                // An empty product_id becomes null; non-numeric text throws and is logged by the
                // catch.
                int? productId = !String.IsNullOrEmpty(product_id) ? (int?)Convert.ToInt32(product_id) : null;
                // No date argument is accepted here, so DateTime.Now is always passed, unlike the
                // issue batch call, which can take a package date.
                return DocumentHeadMethods.GetPickingDocumentHeads(workerId, idDocumentErpSetting, searchText, productId, DateTime.Now, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetReceivePickingDocumentHeads", header, ShowAllMessages);
                throw ex;
            }
        }
    }
}
