/*
 * Exposes issue-picking navigation, position listing, detail deletion and placeholder lookup to an
 * Android client. Every method follows one pattern: construct AuthHeader on the shared header,
 * parse the string arguments, call DocumentPositionMethods or DocumentPositionDetailMethods with
 * header.connectionString, and on any exception log it and rethrow. The Refactored variants return
 * DocumentPositionViewLine values rather than the Response wrapper types. Package dates arrive as
 * yyyy-MM-dd text and become null when empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using WMS.Domain;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.WebService.SupportClasses;
using WMS.WebService.Android.BusinessLogic;
using WMS.Domain.Enumerators;
using WMS.WebService.Interfaces;

namespace WMS.WebService
{
    public class AndroidIssuePickingApi : IAndroidIssuePickingApi
    {
        #region Variables
        /// <summary>
        /// Shared header: it goes through AuthHeader at the start of each call and then supplies
        /// the connection string and the logging context.
        /// </summary>
        public AuthHeaderDomain header = new();
        /// <summary>
        /// Passed to each LogException call; starts as true.
        /// </summary>
        public bool ShowAllMessages = true;
        #endregion

        #region Methods
        public ResponseDocumentPosition GetNavigatedIssuePickingDocumentPosition(string head_id, string last_navigated_location_id, string last_navigated_product_id, string last_navigated_picking_position_id, string last_navigated_document_position_id, string move_by, string worker_id, string package_date)
        {
            try
            {
                // AuthHeader's result is discarded, so only its effect on header counts; it runs
                // before any argument is parsed, so header has passed through it before a parsing
                // error is logged.
                new AuthHeader(header);
                // An empty or null package_date gives null. Otherwise ParseExact with the
                // invariant culture accepts only a four-digit year, two-digit month and two-digit
                // day joined by dashes; time parts or other separators throw FormatException,
                // which is logged and rethrown.
                DateTime? packageDate = string.IsNullOrEmpty(package_date) ? null : DateTime.ParseExact(package_date, "yyyy-MM-dd",CultureInfo.InvariantCulture);
                // Each navigation id goes through Convert.ToInt32, so a missing value arrives as 0
                // rather than null; move_by is converted the same way, so text such as -1 becomes
                // the int -1.
                return DocumentPositionMethods.GetNavigatedIssuePickingDocumentPosition(Convert.ToInt32(head_id), Convert.ToInt32(last_navigated_location_id), Convert.ToInt32(last_navigated_product_id), Convert.ToInt32(last_navigated_picking_position_id), Convert.ToInt32(last_navigated_document_position_id), Convert.ToInt32(move_by), Convert.ToInt32(worker_id), packageDate, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetNavigatedPickingDocumentPosition", header, ShowAllMessages);
                throw ex;
            }
        }
        public DocumentPositionViewLine GetNavigatedIssuePickingDocumentPositionRefactored(string head_id, string last_navigated_location_id, string last_navigated_product_id, string last_navigated_picking_position_id, string last_navigated_document_position_id, string move_by, string worker_id, string package_date)
        {
            try
            {
                new AuthHeader(header);
                DateTime? packageDate = string.IsNullOrEmpty(package_date) ? null : DateTime.ParseExact(package_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Same conversions as the method above; only the business call and the return type
                // differ.
                return DocumentPositionMethods.GetNavigatedIssuePickingDocumentPositionRefactored(Convert.ToInt32(head_id), Convert.ToInt32(last_navigated_location_id), Convert.ToInt32(last_navigated_product_id), Convert.ToInt32(last_navigated_picking_position_id), Convert.ToInt32(last_navigated_document_position_id), Convert.ToInt32(move_by), Convert.ToInt32(worker_id), packageDate, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetNavigatedPickingDocumentPositionRefactored", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPositionList GetPickingIssueDocumentPositionList(string document_head_id, string merge_by_product, string product_id, string package_date)
        {
            try
            {
                new AuthHeader(header);
                DateTime? packageDate = string.IsNullOrEmpty(package_date) ? null : DateTime.ParseExact(package_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Convert.ToBoolean accepts "true" or "false" in any letter case and turns null
                // into false; other text such as "1" throws FormatException. The document type is
                // always EnumDocumentType.PickingIssue here, not taken from the caller.
                return DocumentPositionMethods.GetIssuePickingDocumentPositionList(Convert.ToInt32(document_head_id), Convert.ToBoolean(merge_by_product), string.IsNullOrEmpty(product_id) ? null : Convert.ToInt32(product_id), EnumDocumentType.PickingIssue,packageDate, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetPickingIssueDocumentPositionList", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<DocumentPositionViewLine> GetPickingIssueDocumentPositionListRefactored(string document_head_id, string product_id, string package_date)
        {
            try
            {
                new AuthHeader(header);
                DateTime? packageDate = string.IsNullOrEmpty(package_date) ? null : DateTime.ParseExact(package_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Unlike the list method above there is no merge flag; product_id and package_date
                // are made nullable the same way.
                return DocumentPositionMethods.GetIssuePickingDocumentPositionListRefactored(Convert.ToInt32(document_head_id), string.IsNullOrEmpty(product_id) ? null : Convert.ToInt32(product_id), EnumDocumentType.PickingIssue, packageDate, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetPickingIssueDocumentPositionListRefactored", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPositionDetail DeletePickingPositionDetail(RequestDocumentPositionDetailIds detail_id_list)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.DeletePickingDetails(detail_id_list, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "DeletePickingPositionDetail", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseInteger GetPlaceholderDocumentPositionId(string head_id, string picking_position_id, string virtual_picking_position, string worker_id)
        {
            try
            {
                new AuthHeader(header);
                // virtual_picking_position goes through Convert.ToBoolean, so only true/false text
                // is accepted and null yields false.
                return DocumentPositionDetailMethods.GetPlaceholderDocumentPositionId(Convert.ToInt32(head_id), Convert.ToInt32(picking_position_id), Convert.ToBoolean(virtual_picking_position), Convert.ToInt32(worker_id), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetPlaceholderDocumentPositionId", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseNavigationPositionDetailList GetPlaceholderDocumentPositionIdIssue(RequestPickingPositionPlaceholder placeholderInfo)
        {
            try
            {
                new AuthHeader(header);
                // The request object is forwarded unchanged; no argument parsing happens in this
                // method.
                return DocumentPositionDetailMethods.GetPlaceholderDocumentPositionIdIssue(placeholderInfo, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetPlaceholderDocumentPositionIdIssue", header, ShowAllMessages);
                throw ex;
            }
        }

        public DocumentPositionViewLine GetPlaceholderDocumentPositionIdIssueRefactored(RequestPickingPositionPlaceholder placeholderInfo)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetPlaceholderDocumentPositionIdIssueRefactored(placeholderInfo, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ResponseNavigationPositionDetailListRefactored", header, ShowAllMessages);
                throw ex;
            }
        }
        #endregion
    }
}
