/*
 * Returns picking document heads for an Android client, turning the string arguments into typed
 * values and passing them with header.connectionString to
 * DocumentHeadMethods.GetPickingDocumentHeads. Failures are logged through
 * CommonFunctions.LogException and rethrown, as in the other Android API classes.
 */
using System;
using WMS.Domain;
using WMS.Domain.Manager;
using WMS.WebService.SupportClasses;
using WMS.WebService.Interfaces;
using WMS.Domain.Android.Response;
using WMS.WebService.Android.BusinessLogic;

namespace WMS.WebService
{
    public class AndroidIssuePickingBatchApi : IAndroidIssuePickingBatchApi
    {
        public AuthHeaderDomain header = new AuthHeaderDomain();
        public bool ShowAllMessages = true;

        
        public ResponsePickingDocumentList GetIssuePickingDocumentHeads(string worker_id, string id_document_erp_setting, string picking_head, string product_id, string package_date)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                DateTime pdate;
                pdate = new DateTime();
                // A missing date means the current moment, time of day included; otherwise the
                // text must match yyyy-MM-dd exactly under the invariant culture, and any other
                // shape throws FormatException.
                if (package_date == null || String.IsNullOrEmpty(package_date))
                {
                    pdate = DateTime.Now;
                }
                else
                {
                    pdate = DateTime.ParseExact(package_date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                }
                    
                    

                
                int workerId = Convert.ToInt32(worker_id);
                int idDocumentErpSetting = Convert.ToInt32(id_document_erp_setting);
                string searchText = picking_head;
                // An empty product_id gives null, so no product id is passed on, while a
                // non-numeric one throws.
                int? productId = !String.IsNullOrEmpty(product_id) ? (int?)Convert.ToInt32(product_id) : (int?)null;


                return DocumentHeadMethods.GetPickingDocumentHeads(workerId, idDocumentErpSetting, searchText, productId, pdate, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetIssuePickingDocumentHeads", header, ShowAllMessages);
                throw ex;
            }
        }
    }
}
