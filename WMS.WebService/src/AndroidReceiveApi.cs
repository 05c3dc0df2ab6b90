/*
 * Exposes document position and position detail operations for the Android receive client as thin
 * wrappers over DocumentPositionMethods and DocumentPositionDetailMethods. Each method builds an
 * AuthHeader from the shared header field, converts its string arguments to integers, and returns
 * the result of the business call, which also receives header.connectionString. Any exception,
 * including a failed number conversion, is logged through CommonFunctions.LogException under the
 * method's own name and then thrown again to the caller.
 */
using System;
using WMS.Domain;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Interfaces;
//using WMS.WebService.Model.ReceiveAppErrorLog;
//using WMS.WebService.Model.Shared;
//using WMS.WebService.ServiceUtil;
//using WMS.WebService.SharedModel;
using WMS.WebService.SupportClasses;
//using WMS.WebService.WebServiceClasses;

namespace WMS.WebService
{
    public class AndroidReceiveApi : IAndroidReceiveApi
    {
        public ResponseDocumentPosition GetNavigatedDocumentPosition(string head_id, string document_position_id, string move_by)
        {
            try
            {
                AuthHeader authHeader = new AuthHeader(header);
                // All three strings go through Convert.ToInt32: a null string becomes 0, while
                // non-numeric text throws a FormatException that is logged and rethrown below.
                return DocumentPositionMethods.GetNavigatedDocumentPosition(Convert.ToInt32(head_id), Convert.ToInt32(document_position_id), Convert.ToInt32(move_by), header.connectionString);
            }
            catch (Exception e)
            {
                // The log call gets the method name as a literal, so renaming the method does not
                // change what is logged.
                CommonFunctions.LogException(e, "GetNavigatedDocumentPosition", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseDocumentPositionList GetDocumentPositionList(string document_head_id, string query)
        {
            try
            {
                AuthHeader authHeader = new AuthHeader(header);
                return DocumentPositionMethods.GetDocumentPositionList(Convert.ToInt32(document_head_id), query, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentPositionList", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseDocumentPositionList GetDocumentPositionListByProductId(string document_head_id, string product_id)
        {
            try
            {
                AuthHeader authHeader = new AuthHeader(header);
                

                // A null or empty product_id is passed on as null rather than 0. Any other text
                // must parse as an integer, or the call fails before reaching the business method.
                return DocumentPositionMethods.GetDocumentPositionListByProductId(Convert.ToInt32(document_head_id), string.IsNullOrEmpty(product_id) ? (int?)null : Convert.ToInt32(product_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentPositionListByProductId", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseDocumentPositionList GetDocumentPositionListActivityHistoryByProductId(string document_head_id, string product_id)
        {
            try
            {
                AuthHeader authHeader = new AuthHeader(header);
                             
                // Same product_id rule as the plain list query: empty text becomes null.
                return DocumentPositionMethods.GetDocumentPositionListActivityHistoryByProductId(Convert.ToInt32(document_head_id), string.IsNullOrEmpty(product_id) ? (int?)null : Convert.ToInt32(product_id), header.connectionString);
              
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentPositionListActivityHistoryByProductId", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseDocumentPositionDetailList GetDocumentPositionDetailList(string document_position_id, string location_id)
        {
            try
            {
                AuthHeader authHeader = new AuthHeader(header);
                // -1 is the fallback when location_id is null or empty. Any value below 1 is sent
                // as null on the call below. For example, "" gives -1 and then null, "0" gives 0
                // and then null, and "7" passes 7 through.
                int? READ_ALL_LOCATIONS = -1;
                if (!string.IsNullOrEmpty(location_id))
                    READ_ALL_LOCATIONS = Convert.ToInt32(location_id);

                return DocumentPositionDetailMethods.GetDocumentPositionDetailList(Convert.ToInt32(document_position_id), READ_ALL_LOCATIONS < 1 ? (int?)null : READ_ALL_LOCATIONS, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentPositionDetailList", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseDocumentPositionDetail DeletePositionDetail(RequestDocumentPositionDetailIds detail_id_list)
        {
            try
            {
                AuthHeader authHeader = new AuthHeader(header);
                // The request object is handed over as received, with no id conversion here.
                return DocumentPositionDetailMethods.DeleteDetails(detail_id_list, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "DeletePositionDetail", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Shared by every method in this class. It is passed to AuthHeader and to each exception
        /// log, and its connectionString goes to each business call.
        /// </summary>
        public AuthHeaderDomain header = new AuthHeaderDomain();

        /// <summary>
        /// Passed to every LogException call. It starts true, and nothing in this class changes it.
        /// </summary>
        public bool ShowAllMessages = true;
    }
}
