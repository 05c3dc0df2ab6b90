/*
 * Exposes issue-document operations to an Android client as thin wrappers over
 * DocumentPositionMethods and DocumentPositionDetailMethods. Each method constructs AuthHeader on
 * the shared header, converts its string arguments to the integer or nullable values the business
 * layer takes, and forwards them with header.connectionString. Any failure, including a conversion
 * error, is logged through CommonFunctions.LogException under a fixed name and then rethrown.
 */
using System;
using WMS.Domain;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.WebService.SupportClasses;
using WMS.WebService.Android.BusinessLogic;
using WMS.Domain.Enumerators;
using WMS.WebService.Interfaces;

namespace WMS.WebService
{
    public class AndroidIssueApi : IAndroidIssueApi
    {
        #region Variables
        /// <summary>
        /// Shared by every method: passed to AuthHeader first, then read for connectionString and
        /// handed to the exception logger on failure.
        /// </summary>
        public AuthHeaderDomain header = new ();
        /// <summary>
        /// Passed to each LogException call; starts as true.
        /// </summary>
        public bool ShowAllMessages = true;
        #endregion

        #region Methods
        public ResponseDocumentPosition GetNavigatedDocumentPosition(string head_id, string document_position_id, string move_by)
        {
            try
            {
                // The constructed AuthHeader object is discarded, so only its effect on the header
                // instance it receives matters; it runs before header.connectionString is read.
                new AuthHeader(header);
                // Convert.ToInt32 turns a null string into 0 and throws FormatException on
                // non-numeric text, which reaches the catch below.
                return DocumentPositionMethods.GetNavigatedDocumentPosition(Convert.ToInt32(head_id), Convert.ToInt32(document_position_id), Convert.ToInt32(move_by), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetNavigatedDocumentPosition", header, ShowAllMessages);
                // Rethrows the same exception object, so callers still receive the failure after
                // it is logged.
                throw ex;
            }
        }

        public ResponseDocumentPositionList GetDocumentPositionList(string document_head_id, string query)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionMethods.GetDocumentPositionList(Convert.ToInt32(document_head_id), query, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetDocumentPositionList", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPositionList GetDocumentPositionListByProductId(string document_head_id, string product_id)
        {
            try
            {
                new AuthHeader(header);
                // An empty or null product_id becomes a null int? rather than 0, so the business
                // method receives null instead of product 0.
                return DocumentPositionMethods.GetDocumentPositionListByProductId(Convert.ToInt32(document_head_id), string.IsNullOrEmpty(product_id) ? null : Convert.ToInt32(product_id), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetDocumentPositionListByProductId", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPositionDetailList GetDocumentPositionDetailList(string document_position_id, string customer_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetDocumentPositionDetailList(Convert.ToInt32(document_position_id), default, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetDocumentPositionDetailList", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPositionDetail DeletePositionDetail(RequestDocumentPositionDetailIds detail_id_list)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.DeleteDetails(detail_id_list, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "DeletePositionDetail", header, ShowAllMessages);
                throw ex;
            }
        }
        #endregion
    }
}
