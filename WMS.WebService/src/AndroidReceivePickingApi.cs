/*
 * Serves receive-picking screens of an Android client. Each method creates an AuthHeader from the
 * shared header, converts string arguments, and forwards them with header.connectionString to
 * DocumentPositionMethods, DocumentPositionDetailMethods or PickingHeadMethods. Location arguments
 * below 1 are treated as absent and become null. The overship and allocation lookups replace a
 * null result with an empty object or list, so clients never get null from them. Exceptions are
 * logged through CommonFunctions.LogException with a method label and then rethrown.
 */
using System;
using WMS.Domain;
using WMS.Domain.Manager;
using WMS.WebService.SupportClasses;
using WMS.WebService.Interfaces;
using WMS.WebService.Android.BusinessLogic;
using WMS.Domain.Android.Response;
using WMS.Domain.Android.Request;
using System.Collections.Generic;
using WMS.WebService.Manager.BusinessLogic;
using WMS.Domain.Response;

namespace WMS.WebService
{
    public class AndroidReceivePickingApi : IAndroidReceivePickingApi
    {
        /// <summary>
        /// Supplies connectionString to every call, plus user_id for the overship lookup, and is
        /// passed to LogException on failure.
        /// </summary>
        public AuthHeaderDomain header = new AuthHeaderDomain();
        public bool ShowAllMessages = true;

        public ResponseDocumentPosition GetNavigatedPickingDocumentPosition(string head_id, string document_position_id, string move_by, string worker_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                // All four arguments are converted strictly, so each must be numeric text, and a
                // null becomes 0.
                return DocumentPositionMethods.GetNavigatedReceivePickingDocumentPosition(Convert.ToInt32(head_id),
                                                                                          Convert.ToInt32(document_position_id),
                                                                                          Convert.ToInt32(move_by),
                                                                                          Convert.ToInt32(worker_id),
                                                                                          header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetNavigatedPickingDocumentPosition", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPositionList GetPickingDocumentPositionList(string document_head_id, string merge_by_product, string product_id, string show_receive_history_only)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                int documentHeadId = Convert.ToInt32(document_head_id);
                // merge_by_product and show_receive_history_only use Convert.ToBoolean, so only
                // true/false text is accepted and null means false.
                bool mergeByProduct = Convert.ToBoolean(merge_by_product);
                int? productId = !String.IsNullOrEmpty(product_id) ? (int?)Convert.ToInt32(product_id) : null;

                return DocumentPositionMethods.GetReceivePickingDocumentPositionList(documentHeadId,
                                                                                     mergeByProduct, productId,
                                                                                     Convert.ToBoolean(show_receive_history_only),
                                                                                     header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetPickingDocumentPositionList", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPositionList GetPickingDocumentPositionActivityHistoryList(string document_head_id, string merge_by_product, string product_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                int documentHeadId = Convert.ToInt32(document_head_id);
                bool mergeByProduct = Convert.ToBoolean(merge_by_product);
                int? productId = !String.IsNullOrEmpty(product_id) ? (int?)Convert.ToInt32(product_id) : null;

                // Uses the same conversions as GetPickingDocumentPositionList, without the
                // history-only flag.
                return DocumentPositionMethods.GetReceivePickingDocumentPositionActivityHistoryList(documentHeadId, mergeByProduct, productId, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetetPickingDocumentPositionActivityHistoryList", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPositionDetailList GetPickingReceiveDocumentPositionDetailList(string document_position_id, string location_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
                // Starts at -1 so that a missing location_id ends up null through the check below:
                // "" gives -1 and then null, "0" gives null, "8" gives 8.
                int? locationId = new int?(-1);
                if (!String.IsNullOrEmpty(location_id)) locationId = new int?(Convert.ToInt32(location_id));

                // Values below 1, including the -1 default, mean no location.
                if (locationId < 1)
                    locationId = null;

                int documentPositionId = Convert.ToInt32(document_position_id);
                // Same business call as GetPickingDocumentPositionDetailList below, with the
                // from-location slot set to null and the location placed in the to-location slot.
                return DocumentPositionDetailMethods.GetPickingDocumentPositionDetailList(documentPositionId, null, locationId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetPickingReceiveDocumentPositionDetailList", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentPositionDetailList GetPickingDocumentPositionDetailList(string document_position_id, string location_from_id, string location_to_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                int? locationFromId = null;
                int tryParseResult;
                // TryParse leaves the filter null for null, empty or non-numeric text instead of
                // throwing.
                if (int.TryParse(location_from_id, out tryParseResult))
                {
                    locationFromId = tryParseResult;
                }
                // This is a lifted comparison: null < 1 is false, so null stays null, while 0 or
                // negative values are reset to null.
                if(locationFromId<1)
                    locationFromId = null;

                int? locationToId = null;
                if (int.TryParse(location_to_id, out tryParseResult))
                {
                    locationToId = tryParseResult;
                }
                // Same rule for the target location: "0" or "-3" become null, "15" stays 15.
                if (locationToId < 1)
                    locationToId = null;

                return DocumentPositionDetailMethods.GetPickingDocumentPositionDetailList(Convert.ToInt32(document_position_id), locationFromId, locationToId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetPickingReceiveDocumentPositionDetailList", header, ShowAllMessages);
                throw ex;
            }
        }


        public ResponseDocumentPositionDetail DeletePickingPositionDetail(RequestDocumentPositionDetailIds detail_id_list)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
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
                AuthHeader auth = new AuthHeader(header);

                // virtual_picking_position goes through Convert.ToBoolean, so it must be
                // true/false text; the ids must be numeric.
                return DocumentPositionDetailMethods.GetPlaceholderDocumentPositionId(Convert.ToInt32(head_id),
                                                                                      Convert.ToInt32(picking_position_id),
                                                                                      Convert.ToBoolean(virtual_picking_position),
                                                                                      Convert.ToInt32(worker_id),
                                                                                      header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetPlaceholderDocumentPositionId", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseCargoListProductOvership GetPickingCargolistOvership(string id_picking_head)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
                
                // This lookup uses header.user_id in addition to the connection string.
                ResponseCargoListProductOvership ret = PickingHeadMethods.GetCargoListProductOvership(Convert.ToInt32(id_picking_head), header.user_id, header.connectionString);

                // A null result is swapped for an empty response object, so the client always gets
                // an object.
                if (ret != null)
                    return ret;
                else
                    return new ResponseCargoListProductOvership();
            }
            catch (Exception ex)
            {
                // The label is prefixed with the class name, unlike most labels in this class.
                CommonFunctions.LogException(ex, "AndroidReceivePickingApi->GetPickingCargolistOvership", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseProductReceiveAllocation> GetAllocatedPickingReceiveDetails(string picking_position_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                List<ResponseProductReceiveAllocation> list = DocumentPositionDetailMethods.GetAllocatedPickingReceiveDetails(Convert.ToInt32(picking_position_id), header.connectionString);

                // A null list becomes an empty list, so callers can iterate without a null check.
                if (list!=null)
                    return list;
                else
                    return new List<ResponseProductReceiveAllocation>();

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "AndroidReceivePickingApi->GetAllocatedPickingReceiveDetails", header, ShowAllMessages);
                throw ex;
            }
        }
    }
}
