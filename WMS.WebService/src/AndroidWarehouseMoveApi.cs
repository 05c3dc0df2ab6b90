/*
 * Exposes warehouse-move document operations to an Android client by forwarding to the same
 * DocumentPositionMethods and DocumentPositionDetailMethods calls the issue API uses. Each method
 * runs AuthHeader on the shared header, converts its string arguments, delegates with
 * header.connectionString, and logs then rethrows any exception.
 */
using System;
using WMS.Domain;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Interfaces;
using WMS.WebService.SupportClasses;

namespace WMS.WebService
{
    public class AndroidWarehouseMoveApi: IAndroidWarehouseMoveApi
    {
        #region Variables

        /// <summary>
        /// Shared across calls: passed to AuthHeader, read for connectionString, and given to the
        /// logger on failure.
        /// </summary>
        public AuthHeaderDomain header = new();
        public bool ShowAllMessages = true;

        #endregion

        #region Methods

        public ResponseDocumentPositionList GetDocumentPositionList(string document_head_id, string query)
        {
            try
            {
                // The AuthHeader instance is discarded; only its effect on header matters before
                // connectionString is read.
                new AuthHeader(header);
                return DocumentPositionMethods.GetDocumentPositionList(Convert.ToInt32(document_head_id), query, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetDocumentPositionList", header, ShowAllMessages);
                // Rethrows the same exception object after logging, so the caller still sees the
                // failure.
                throw ex;
            }
        }

        public ResponseDocumentPositionList GetDocumentPositionListByProductId(string document_head_id, string product_id)
        {
            try
            {
                new AuthHeader(header);
                // A null or empty product_id is passed as a null int? instead of being converted
                // to 0.
                return DocumentPositionMethods.GetDocumentPositionListByProductId(Convert.ToInt32(document_head_id), string.IsNullOrEmpty(product_id) ? null : Convert.ToInt32(product_id), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetDocumentPositionListByProductId", header, ShowAllMessages);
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

        public ResponseDocumentPositionDetailList GetDocumentPositionDetailList(string document_position_id)
        {
            try
            {
                new AuthHeader(header);
                // The second argument is the default of its parameter type, so only the converted
                // position id comes from the caller.
                return DocumentPositionDetailMethods.GetDocumentPositionDetailList(Convert.ToInt32(document_position_id), default, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetDocumentPositionDetailList", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPosition GetNavigatedDocumentPosition(string head_id, string document_position_id, string move_by)
        {
            try
            {
                new AuthHeader(header);
                // move_by is converted like the ids, so a null string becomes 0 and non-numeric
                // text throws into the catch below.
                return DocumentPositionMethods.GetNavigatedDocumentPosition(Convert.ToInt32(head_id), Convert.ToInt32(document_position_id), Convert.ToInt32(move_by), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetNavigatedDocumentPosition", header, ShowAllMessages);
                throw ex;
            }
        }
        #endregion
    }
}
