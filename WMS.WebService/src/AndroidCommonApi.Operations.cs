/*
 * Serves the Android client's common operations: each public method runs the AuthHeader
 * constructor on the shared header, converts its text parameters to typed values, and passes them
 * with header.connectionString to a business-logic or database-access method, returning that
 * result unchanged. Many operations also pass header.user_id as the acting worker, and a few pass
 * header.device_id, header.username or header.md5. Some operations open their own SqlConnection
 * and hand an empty SqlCommand to the callee, which runs its queries on it. SignDocumentHead
 * builds its INSERT inline. Every failure is logged through CommonFunctions.LogException with the
 * operation name, header and ShowAllMessages, then thrown again to the caller.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using Request = WMS.Domain.Android.Request;
using Response = WMS.Domain.Android.Response;

namespace WMS.WebService
{
    /// <summary>
    /// Second part of AndroidCommonApi: the header and message flag that every operation reads,
    /// and the operations of IAndroidCommonApi that wrap a business-logic method each.
    /// </summary>
    public partial class AndroidCommonApi
    {
        /// <summary>
        /// Every operation of the instance shares this field. Each one first passes it to the
        /// AuthHeader constructor, then reads connectionString and, where needed, user_id,
        /// device_id, username or md5 from it. It is also handed to LogException on failure. It
        /// starts as an empty AuthHeaderDomain, so what an operation reads is whatever the field
        /// holds once the AuthHeader constructor has run.
        /// </summary>
        public AuthHeaderDomain header = new AuthHeaderDomain();
        /// <summary>
        /// Every LogException call receives this flag unchanged as its last argument. It starts as
        /// true, and no operation here assigns it.
        /// </summary>
        public bool ShowAllMessages = true;

        /// <summary>
        /// Inserts or updates a document position by passing the request object as received to
        /// InsertOrUpdatePosition. No field is converted or checked here, and no user id is passed.
        /// </summary>
        public Response.ResponseDocumentPositionDetail CreateNewDocumentPosition(Request.RequestDocumentPosition position)
        {
            try
            {
                // The new object is not kept, so only what its constructor does with header, or an
                // exception it throws, has any effect. It runs before header.connectionString is
                // read. An exception it throws lands in the catch below like any other failure of
                // the call.
                new AuthHeader(header);
                return DocumentPositionDetailMethods.InsertOrUpdatePosition(position, header.connectionString);
            }
            catch (Exception e)
            {
                // The operation name is written as a literal, so renaming the method does not
                // change what the log shows. Keep the two in step by hand.
                CommonFunctions.LogException(e, "CreateNewDocumentPosition", header, ShowAllMessages);
                // After logging, the same exception object goes back to the caller, so the client
                // sees the original exception type and message, not a wrapper.
                throw e;
            }
        }

        /// <summary>
        /// Reads stock for one product, location and serial. product_id and location_id go through
        /// Convert.ToInt32: null becomes 0, non-numeric text throws FormatException, and a value
        /// outside the int range throws OverflowException. The catch logs each of these and throws
        /// it again.
        /// </summary>
        public Response.ResponseStock GetStockData(string product_id, string location_id, string serial, string optional_document_head_id)
        {
            try
            {
                new AuthHeader(header);
                // The document head id is optional: null or empty text gives a null int?, while
                // "42" gives 42. serial is passed as text, unconverted.
                return StockMethods.getStockData(Convert.ToInt32(product_id), Convert.ToInt32(location_id), serial, !string.IsNullOrEmpty(optional_document_head_id) ? Convert.ToInt32(optional_document_head_id) : (int?)null, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetStockData", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Uses the same conversion rules as GetStockData but takes no serial. The list comes from
        /// getStockDataAllSerials, and an omitted document head id becomes null.
        /// </summary>
        public List<Response.ResponseStockAllSerials> GetStockDataAllSerials(string product_id, string location_id, string optional_document_head_id)
        {
            try
            {
                new AuthHeader(header);
                return StockMethods.getStockDataAllSerials(Convert.ToInt32(product_id), Convert.ToInt32(location_id), !string.IsNullOrEmpty(optional_document_head_id) ? Convert.ToInt32(optional_document_head_id) : (int?)null, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetStockDataAllSerials", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the request unchanged to CreateSsccFromReceive, with header.user_id as the worker
        /// rather than any field of the request. The return type is Request.RequestSsccResult,
        /// taken from the request namespace, while CreateSsccOnIssue returns a
        /// Response.ResponseBoolean.
        /// </summary>
        public Request.RequestSsccResult CreateSsccFromReceive(Request.RequestCreateSscc requestCreateSscc)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.CreateSsccFromReceive(requestCreateSscc, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CreateSsccFromReceive", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Counterpart on the issue side of CreateSsccFromReceive. It takes the same request type
        /// and the same worker source, header.user_id, but calls a different business method and
        /// returns a ResponseBoolean.
        /// </summary>
        public Response.ResponseBoolean CreateSsccOnIssue(Request.RequestCreateSscc requestCreateSscc)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.CreateSsccOnIssue(requestCreateSscc, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CreateSsccOnIssue", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// All six text parameters are required. The ids go through Convert.ToInt32, and editable
        /// and breakdown go through Convert.ToBoolean. Convert.ToBoolean accepts "true" or "false"
        /// in any letter case, maps null to false, and throws FormatException for anything else,
        /// such as "1".
        /// </summary>
        public Response.ResponseBoolean UpdateSsccStatus(string ssccId, string idStatus, string editable, string breakdown, string idDocumentHead, string documentTypeId)
        {
            try
            {
                new AuthHeader(header);
                // In the argument list, header.user_id sits between breakdown and idDocumentHead,
                // not at the end. Keep this order if either signature changes.
                return DocumentPositionDetailMethods.UpdateSsccStatus(Convert.ToInt32(ssccId), Convert.ToInt32(idStatus), Convert.ToBoolean(editable), Convert.ToBoolean(breakdown), header.user_id, Convert.ToInt32(idDocumentHead), Convert.ToInt32(documentTypeId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "UpdateSsccStatus", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Lists SSCCs of one document head. Only documentHeadId is required. The status, editable
        /// and breakdown filters each become null when left out, so the database method gets null
        /// for every filter the client omits.
        /// </summary>
        public List<Request.RequestSsccData> GetSsccList(string documentHeadId, string ssccStatusId ,string editable, string breakdown)
        {
            try
            {
                new AuthHeader(header);
                // The connection and command exist only for this call. The using blocks close and
                // dispose them as soon as getSsccList returns or throws, so the callee has to
                // finish all reading before it returns.
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    // The empty command text is never run here. The command only gives the called
                    // method a connection to work on.
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        // The connection must be open before the call, because the callee receives
                        // the command, not a connection string, and cannot open anything itself
                        // from that.
                        conn.Open();
                        // Each optional value is mapped on its own. For example, ssccStatusId "4",
                        // editable null and breakdown "False" pass 4, null and false.
                        return DocumentHeadMethods.DatabaseAccess.getSsccList(command, Convert.ToInt32(documentHeadId), !string.IsNullOrEmpty(ssccStatusId) ? Convert.ToInt32(ssccStatusId) : (int?)null, !string.IsNullOrEmpty(editable) ? Convert.ToBoolean(editable) : (bool?)null, !string.IsNullOrEmpty(breakdown) ? Convert.ToBoolean(breakdown) : (bool?)null);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetSsccList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Works like GetSsccList but is keyed by an inventory head id and has no optional filters.
        /// A null id reaches getSsccInventoryList as 0.
        /// </summary>
        public List<Request.RequestSsccData> GetSsccInventoryList(string inventoryHeadId)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getSsccInventoryList(command, Convert.ToInt32(inventoryHeadId));
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetSsccInventoryList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Looks up SSCCs by code. Unlike GetSsccList, the three filters are not optional here:
        /// null gives 0, false and false, and non-numeric or non-boolean text throws
        /// FormatException. ssccCode itself is passed as text without checks.
        /// </summary>
        public List<Request.RequestSsccData> GetSsccData(string ssccCode, string ssccStatusId, string editable, string breakdown)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getSsccData(command, ssccCode, Convert.ToInt32(ssccStatusId), Convert.ToBoolean(editable), Convert.ToBoolean(breakdown));
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetSsccData", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Issues an SSCC through IssueSscc, with header.user_id as the acting worker. The request
        /// is passed on untouched.
        /// </summary>
        public Response.ResponseIssueSscc IssueSscc(Request.RequestIssueSscc requestIssueSscc)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.IssueSscc(requestIssueSscc, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "IssueSscc", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Takes the same inputs as IssueSscc but goes to IssueSsccRefactored. Both operations stay
        /// callable, so which business path runs depends only on which operation the client calls.
        /// </summary>
        public Response.ResponseIssueSscc IssueSsccRefactored(Request.RequestIssueSscc requestIssueSscc)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.IssueSsccRefactored(requestIssueSscc, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "IssueSsccRefactored", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// The called method returns a ResponseIssueSsccJob directly, not a task, so this operation
        /// waits for it and returns its result as is. GetIssueSsccJobStatus below takes a job id as
        /// text together with the same user id.
        /// </summary>
        public Response.ResponseIssueSsccJob IssueSsccRefactoredAsync(Request.RequestIssueSscc requestIssueSscc)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.IssueSsccRefactoredAsync(requestIssueSscc, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "IssueSsccRefactoredAsync", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// jobId is passed as text, unconverted, along with header.user_id and the connection
        /// string.
        /// </summary>
        public ResponseIssueSsccJobStatus GetIssueSsccJobStatus(string jobId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetIssueSsccJobStatus(jobId, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetIssueSsccJobStatus", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the inventory request to InventorySscc unchanged, with header.user_id as the
        /// worker.
        /// </summary>
        public Response.ResponseInventorySscc InventorySscc(Request.RequestInventorySscc requestInventorySscc)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.InventorySscc(requestInventorySscc, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "InventorySscc", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the move request to MoveSscc unchanged, with header.user_id as the worker and a
        /// ResponseBoolean as the answer.
        /// </summary>
        public Response.ResponseBoolean MoveSscc(Request.RequestMoveSscc requestMoveSscc)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.MoveSscc(requestMoveSscc, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "MoveSscc", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Reads one SSCC by its code through a new DbCommPosition that runs on this call's
        /// command. The code is not checked here.
        /// </summary>
        public Response.ResponseSscc GetSscc(string ssccCode)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return new DbCommPosition().GetSscc(ssccCode, command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetSscc", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// ssccId stays text, and any conversion is left to GetSsccById. The connection is opened
        /// and closed around the call, as in GetSscc.
        /// </summary>
        public Response.ResponseSscc GetSsccById(string ssccId)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return new DbCommPosition().GetSsccById(ssccId, command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetSsccById", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the distinct product ids held on an SSCC at one location. The SSCC is read by
        /// code, its stock list is filtered to that location, reduced to product ids and
        /// deduplicated. For example, entries (location 5, product 1), (5, 1), (7, 2) and (5, 3)
        /// with locationId "5" give [1, 3].
        /// </summary>
        public List<int> GetProductIdsOnSscc(string ssccCode, string locationId)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        Response.ResponseSscc sscc = new DbCommPosition().GetSscc(ssccCode, command);
                        // This conversion runs after the SSCC read, so a bad locationId still
                        // costs one database query before FormatException is thrown. A null
                        // locationId becomes location 0.
                        int location_id = Convert.ToInt32(locationId);
                        // A null stock list returns an empty list instead of reaching Where, which
                        // would throw ArgumentNullException on a null source.
                        if (sscc.ResponseStockList == null) return new List<int>();
                        // Distinct drops repeats when the same product appears in several stock
                        // rows at the chosen location.
                        return sscc.ResponseStockList.Where(s => s.Location_id == location_id).Select(s => s.Product_id).Distinct().ToList();
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProductIdsOnSscc", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns what getSSCCUnassignedDetails gives for one document head. documentHeadId is
        /// required and converted to int before the query.
        /// </summary>
        public List<Response.ResponseDocumentPositionDetail> getSSCCUnassignedDetails(string documentHeadId)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return new DbCommPosition().getSSCCUnassignedDetails(Convert.ToInt32(documentHeadId), command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getSSCCUnassignedDetails", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns ResponseSsccData rows for one SSCC code. The code is passed as text and goes to
        /// getSSCCDetails unconverted.
        /// </summary>
        public List<Response.ResponseSsccData> GetSSCCDetails(string ssccCode)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return new DbCommPosition().getSSCCDetails(ssccCode, command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetSSCCDetails", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// The argument order changes between layers. The operation takes head, code, position,
        /// while getDocumentSSCCUnboundDetails takes head, position, code. documentHeadId stays
        /// text; documentPositionId is optional and becomes null when missing.
        /// </summary>
        public Response.ResponseDocumentSSCCUnboundDetailsInfo GetDocumentSSCCUnboundDetails(string documentHeadId, string ssccCode, string documentPositionId)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return new DbCommPosition().getDocumentSSCCUnboundDetails(documentHeadId, !string.IsNullOrEmpty(documentPositionId) ? Convert.ToInt32(documentPositionId) : (int?)null, ssccCode, command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentSSCCUnboundDetails", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// All three identifiers stay text and go to getPositionSSCCUnboundDetails in the order
        /// they were received. Any parsing happens in the database method.
        /// </summary>
        public Response.ResponseDocumentSSCCUnboundDetailsInfo GetPositionSSCCUnboundDetails(string documentPositionId, string locationId, string ssccCode)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return new DbCommPosition().getPositionSSCCUnboundDetails(documentPositionId, locationId, ssccCode, command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPositionSSCCUnboundDetails", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns a plain bool, not a ResponseBoolean, straight from
        /// getIsAllAmountOnSsccForDocuments. The head id stays text.
        /// </summary>
        public bool GetIsAllAmountOnSsccForDocuments(string documentHeadId)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return new DbCommPosition().getIsAllAmountOnSsccForDocuments(documentHeadId, command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetIsAllAmountOnSsccForDocuments", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Reads document heads for a worker and ERP setting, optionally narrowed to one head.
        /// document_head_id becomes null when left out. worker_id and document_erp_setting_id are
        /// required, and a null value for either becomes 0.
        /// </summary>
        public Response.ResponseDocumentHeadList GetDocumentHeads(string worker_id, string document_erp_setting_id, string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetDocumentHeads(Convert.ToInt32(worker_id), Convert.ToInt32(document_erp_setting_id), !string.IsNullOrEmpty(document_head_id) ? Convert.ToInt32(document_head_id) : (int?)null, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentHeads", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the Worker lock setting that GetUserLockSetting gives for a document head. The
        /// id is required.
        /// </summary>
        public WMS.Domain.Android.Worker GetUserLockSetting(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetUserLockSetting(Convert.ToInt32(document_head_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetUserLockSetting", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Inventory counterpart of GetUserLockSetting, keyed by an inventory head id converted to
        /// int.
        /// </summary>
        public WMS.Domain.Android.Worker GetUserLockSettingForInventory(string inventoryHeadId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetUserLockSettingForInventory(Convert.ToInt32(inventoryHeadId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetUserLockSettingForInventory", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Searches document heads by text. includeRejectedDocuments must be "true" or "false" in
        /// any letter case; null counts as false, and other text throws FormatException.
        /// </summary>
        public Response.ResponseDocumentHeadList GetDocumentHeadsByFilter(string search_string, string includeRejectedDocuments)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetDocumentHeadsByFilter(search_string, Convert.ToBoolean(includeRejectedDocuments), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentHeadsByFilter", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Loads one document head by an id that must parse as int.
        /// </summary>
        public Response.ResponseDocumentHead GetDocumentHeadById(string id_document_head)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetDocumentHeadById(Convert.ToInt32(id_document_head), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentHeadById", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Takes the same id input as GetDocumentHeadById but reads through
        /// GetPickingSearchDocumentHeadById.
        /// </summary>
        public Response.ResponseDocumentHead GetPickingSearchDocumentHeadById(string id_document_head)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetPickingSearchDocumentHeadById(Convert.ToInt32(id_document_head), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPickingSearchDocumentHeadById", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Reads additional document information for a worker and an ERP setting. Both ids are
        /// required ints.
        /// </summary>
        public Response.ResponseDocumentAddInfo GetDocumentAddInfo(string worker_id, string document_erp_setting_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetDocumentAddInfo(Convert.ToInt32(worker_id), Convert.ToInt32(document_erp_setting_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentAddInfo", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Inserts a document head from the request. Unlike most operations here, it passes
        /// header.device_id instead of header.user_id, so the call depends on the device id held in
        /// header.
        /// </summary>
        public Response.ResponseDocumentHead InsertDocumentHead(Request.RequestDocumentHead request)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.InsertDocumentHead(request, header.device_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "InsertDocumentHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Creates a picking head through the manager-side PickingHeadMethods, not the Android
        /// business logic used by most operations here. No user id is passed.
        /// </summary>
        public Response.ResponsePickingDocument InsertPickingHead(Request.RequestPickingHead request)
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.PickingHeadMethods.InsertPickingHead(request, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "InsertPickingHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Deletes a picking head for a given ERP setting, passing header.user_id as the acting
        /// user. Both ids are required ints.
        /// </summary>
        public Response.ResponseBoolean DeletePickingHead(string pickingHeadId, string idDocumentErpSetting)
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.PickingHeadMethods.DeletePickingHead(Convert.ToInt32(pickingHeadId), Convert.ToInt32(idDocumentErpSetting), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "DeletePickingHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Confirms a document head. The three ids are required ints, and manuallyConfirmed is a
        /// required boolean text. header.user_id is passed just before the connection string.
        /// </summary>
        public Response.ResponseAutomaticallyConfirmDocument AutomaticallyConfirmDocumentHead(string documentHeadId, string documentErpSettingsId, string documentHeadIdStatus, string manuallyConfirmed)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.AutomaticallyConfirmDocumentHead(Convert.ToInt32(documentHeadId), Convert.ToInt32(documentErpSettingsId), Convert.ToInt32(documentHeadIdStatus), Convert.ToBoolean(manuallyConfirmed), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "AutomaticallyConfirmDocumentHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Uses the same arguments and conversions as AutomaticallyConfirmDocumentHead, but the
        /// refactored business method returns ResponseAutomaticallyConfirmDocumentRefactored.
        /// </summary>
        public Response.ResponseAutomaticallyConfirmDocumentRefactored AutomaticallyConfirmDocumentHeadRefactored(string documentHeadId, string documentErpSettingsId, string documentHeadIdStatus, string manuallyConfirmed)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.AutomaticallyConfirmDocumentHeadRefactored(Convert.ToInt32(documentHeadId), Convert.ToInt32(documentErpSettingsId), Convert.ToInt32(documentHeadIdStatus), Convert.ToBoolean(manuallyConfirmed), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "AutomaticallyConfirmDocumentHeadRefactored", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Confirms at position level. pickingPositionId and idLocationNavigated are optional and
        /// become null when missing; the three leading ids are required. For example, ("10", "2",
        /// "3", null, "77") passes 10, 2, 3, null, 77.
        /// </summary>
        public Response.ResponseAutomaticallyConfirmDocument AutomaticallyConfirmDocumentPosition(string documentHeadId, string documentErpSettingsId, string documentHeadIdStatus, string pickingPositionId, string idLocationNavigated)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.AutomaticallyConfirmDocumentPosition(Convert.ToInt32(documentHeadId), Convert.ToInt32(documentErpSettingsId), Convert.ToInt32(documentHeadIdStatus), !string.IsNullOrEmpty(pickingPositionId) ? Convert.ToInt32(pickingPositionId) : (int?)null, !string.IsNullOrEmpty(idLocationNavigated) ? Convert.ToInt32(idLocationNavigated) : (int?)null, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "AutomaticallyConfirmDocumentPosition", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Refactored variant of AutomaticallyConfirmDocumentPosition. Parameter handling is the
        /// same; only the business method and response type differ.
        /// </summary>
        public Response.ResponseAutomaticallyConfirmDocumentRefactored AutomaticallyConfirmDocumentPositionRefactored(string documentHeadId, string documentErpSettingsId, string documentHeadIdStatus, string pickingPositionId, string idLocationNavigated)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.AutomaticallyConfirmDocumentPositionRefactored(Convert.ToInt32(documentHeadId), Convert.ToInt32(documentErpSettingsId), Convert.ToInt32(documentHeadIdStatus), !string.IsNullOrEmpty(pickingPositionId) ? Convert.ToInt32(pickingPositionId) : (int?)null, !string.IsNullOrEmpty(idLocationNavigated) ? Convert.ToInt32(idLocationNavigated) : (int?)null, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "AutomaticallyConfirmDocumentPositionRefactored", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the picking head id, converted to int, to DeleteFromPickingHeadNextOrder. No user
        /// id is passed.
        /// </summary>
        public Response.ResponseBoolean DeleteFromPickingHeadNextOrder(string idPickingHead)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.DeleteFromPickingHeadNextOrder(Convert.ToInt32(idPickingHead), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "DeleteFromPickingHeadNextOrder", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Takes a warehouse code as text and returns the text that GetWarehouseFromId produces.
        /// The parameter is not converted.
        /// </summary>
        public string GetWarehouseFromId(string warehouse_from_code)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetWarehouseFromId(warehouse_from_code, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetWarehouseFromId", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Both ids are required ints. link goes through Convert.ToBoolean, so null is passed as
        /// false and text other than "true" or "false" throws.
        /// </summary>
        public Response.ResponseBoolean UpdateDocumentHeadLink(string document_head_id, string picking_document_id, string link)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.UpdateDocumentHeadLink(Convert.ToInt32(document_head_id), Convert.ToInt32(picking_document_id), Convert.ToBoolean(link), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "UpdateDocumentHeadLink", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Takes a head id and a picking document id, both required ints, and returns the
        /// ResponseBoolean from IsUnlinkAllowed.
        /// </summary>
        public Response.ResponseBoolean IsUnlinkAllowed(string document_head_id, string pickingDocumentId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.IsUnlinkAllowed(Convert.ToInt32(document_head_id), Convert.ToInt32(pickingDocumentId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "IsUnlinkAllowed", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns a paged picking document list. The call reorders the parameters: head id and ERP
        /// setting come first, then content, offset, limit, both location ids, the user id and the
        /// two flags. offset, limit and the location ids are optional and become null when missing.
        /// The two flags are required boolean texts, with null read as false.
        /// </summary>
        public Response.ResponsePickingDocumentList GetPickingDocumentList(string offset, string limit, string content, string id_document_head, string id_document_erp_setting, string id_location_from, string id_location_to, string search_also_by_item, string next_order_button_pressed)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetPickingDocumentList(Convert.ToInt32(id_document_head), Convert.ToInt32(id_document_erp_setting), content, !string.IsNullOrEmpty(offset) ? Convert.ToInt32(offset) : (int?)null, !string.IsNullOrEmpty(limit) ? Convert.ToInt32(limit) : (int?)null, !string.IsNullOrEmpty(id_location_from) ? Convert.ToInt32(id_location_from) : (int?)null, !string.IsNullOrEmpty(id_location_to) ? Convert.ToInt32(id_location_to) : (int?)null, header.user_id, Convert.ToBoolean(search_also_by_item), Convert.ToBoolean(next_order_button_pressed), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPickingDocumentList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns a paged list for one route plan. offset and limit are optional, idRoutePlan is
        /// required, and header.user_id follows content in the call.
        /// </summary>
        public Response.ResponsePickingDocumentList GetPickingDocumentListForRoutePlan(string offset, string limit, string idRoutePlan, string content)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetPickingDocumentListForRoutePlan(!string.IsNullOrEmpty(offset) ? Convert.ToInt32(offset) : (int?)null, !string.IsNullOrEmpty(limit) ? Convert.ToInt32(limit) : (int?)null, Convert.ToInt32(idRoutePlan), content, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPickingDocumentListForRoutePlan", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Lists picking ERP settings from one setting id and the calling user from header.user_id.
        /// </summary>
        public List<Response.ResponseDocumentErpSetting> GetPickingDocumentErpSettingList(string documentErpSettingId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetPickingDocumentErpSettingList(Convert.ToInt32(documentErpSettingId), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPickingDocumentErpSettingList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns picking list information for one document head. Only the id and the connection
        /// string are passed.
        /// </summary>
        public Response.ResponsePickingDocumentList getPickingDocumentListInformation(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.getPickingDocumentListInformation(Convert.ToInt32(document_head_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getPickingDocumentListInformation", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Reads the note for a pair of document head id and worker id. Both must parse as int, and
        /// they reach getDocumentNote after the command.
        /// </summary>
        public Response.ResponseHeadNote GetDocumentNote(string head_id, string worker_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getDocumentNote(command, Convert.ToInt32(head_id), Convert.ToInt32(worker_id));
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentNote", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// The id stays text and goes to getDocumentNotePopup as received.
        /// </summary>
        public Response.ResponseNote GetDocumentNotePopup(string id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getDocumentNotePopup(command, id);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentNotePopup", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Built the same way as GetDocumentNotePopup but calls getDocumentInternalNotePopup. The
        /// id stays text.
        /// </summary>
        public Response.ResponseNote GetDocumentInternalNotePopup(string id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getDocumentInternalNotePopup(command, id);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentInternalNotePopup", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Merges message into the note for a head and worker. The message is passed on exactly as
        /// received, including null.
        /// </summary>
        public Response.ResponseNote MergeDocumentNote(string head_id, string worker_id, string message)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.mergeDocumentNote(command, Convert.ToInt32(head_id), Convert.ToInt32(worker_id), message);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "MergeDocumentNote", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Answers true whenever deleteDocumentNote returns without throwing. A failed delete
        /// reaches the client as an exception, never as false.
        /// </summary>
        public Response.ResponseBoolean DeleteDocumentNote(string head_id, string worker_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        DocumentHeadMethods.DatabaseAccess.deleteDocumentNote(command, Convert.ToInt32(head_id), Convert.ToInt32(worker_id));
                        return new ResponseBoolean() { boolVal = true };
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "DeleteDocumentNote", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns order documents for a worker and ERP setting, optionally limited to one picking
        /// head, which becomes null when missing.
        /// </summary>
        public Response.ResponsePickingDocumentList getOrderDocumentList(string workerId, string idDocumentErpSetting, string pickingHeadId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.getOrderDocumentList(Convert.ToInt32(workerId), Convert.ToInt32(idDocumentErpSetting), !string.IsNullOrEmpty(pickingHeadId) ? Convert.ToInt32(pickingHeadId) : (int?)null, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getOrderDocumentList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns order positions of a picking head, optionally filtered to one product. An
        /// omitted productId becomes null.
        /// </summary>
        public Response.ResponsePickingPositionList GetOrderPositionListByProductId(string pickingHeadId, string productId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionMethods.GetOrderPositionListByProductId(Convert.ToInt32(pickingHeadId), !string.IsNullOrEmpty(productId) ? Convert.ToInt32(productId) : (int?)null, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetOrderPositionListByProductId", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Inserts or updates an order position. The second argument is always false for calls from
        /// this operation.
        /// </summary>
        public Response.ResponsePickingPositionDetail CreateNewOrderPosition(Request.RequestDocumentPosition position)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.InsertOrUpdateOrderPosition(position, false, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CreateNewOrderPosition", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Confirms a picking head. The worker comes from the workerId parameter, not
        /// header.user_id, and both ids are required.
        /// </summary>
        public Response.ResponseBoolean ConfirmPickingHead(string workerId, string pickingHeadId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.ConfirmPickingHead(Convert.ToInt32(workerId), Convert.ToInt32(pickingHeadId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ConfirmPickingHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the detail list for a picking position. locationId is optional and becomes null
        /// when missing.
        /// </summary>
        public Response.ResponsePickingPositionDetailList GetPickingPositionDetailList(string pickingPositionId, string locationId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetPickingPositionDetailList(Convert.ToInt32(pickingPositionId), !string.IsNullOrEmpty(locationId) ? Convert.ToInt32(locationId) : (int?)null, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPickingPositionDetailList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Processes an order quick scan. The argument order here is connection string, user id,
        /// then request, unlike most calls, which end with the connection string.
        /// </summary>
        public Response.ResponseQuickScan ProcessOrderQuickScan(Request.RequestQuickScan request)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.ProcessOrderQuickScan(header.connectionString, header.user_id, request);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ProcessOrderQuickScan", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns production document heads for a worker and ERP setting. Both ids are required
        /// ints.
        /// </summary>
        public Response.ResponseDocumentHeadList getAllOuterProductionDocumentHeads(string worker_id, string document_erp_setting_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.getAllOuterProductionDocumentHeads(Convert.ToInt32(worker_id), Convert.ToInt32(document_erp_setting_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getAllOuterProductionDocumentHeads", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns production document heads for one document id, converted to int.
        /// </summary>
        public Response.ResponseDocumentHeadList GetProductionDocumentHeads(string document_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetProductionDocumentHeads(Convert.ToInt32(document_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProductionDocumentHeads", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Closes a simple production head. Both worker_id and header.user_id are passed, so the
        /// business method receives the parameter worker and the header user separately.
        /// </summary>
        public Response.ResponseBoolean CloseSimpleProductionDocumentHead(string worker_id, string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.CloseSimpleProductionDocumentHead(Convert.ToInt32(worker_id), Convert.ToInt32(document_head_id), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CloseSimpleProductionDocumentHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// All five parameters stay text, show_error included. StockMethods receives them
        /// unconverted, so their parsing and empty-value rules live there.
        /// </summary>
        public Response.ResponseStockForProductList GetStockForProduct(string warehouse_id, string location_id, string product_id, string content, string show_error)
        {
            try
            {
                new AuthHeader(header);
                return StockMethods.GetStockForProduct(warehouse_id, location_id, product_id, content, show_error, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetStockForProduct", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Scan-helper variant of GetStockForProduct. It takes the same five unconverted text
        /// parameters.
        /// </summary>
        public Response.ResponseStockForProductList GetStockForProductScanHelper(string warehouse_id, string location_id, string product_id, string content, string show_error)
        {
            try
            {
                new AuthHeader(header);
                return StockMethods.GetStockForProductScanHelper(warehouse_id, location_id, product_id, content, show_error, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetStockForProductScanHelper", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns a paged stock overview. offset and limit are required; null becomes 0, so a
        /// missing limit passes 0. The warehouse, product, customer, document type, SSCC and serial
        /// ids are optional ints. location_barcode is passed as text.
        /// </summary>
        public Response.ResponseStockOverviewList GetStockOverview(string offset, string limit, string warehouse_id, string location_barcode, string product_id, string customer_id, string document_type_id, string sscc_id, string product_serial_id)
        {
            try
            {
                new AuthHeader(header);
                return StockMethods.GetStockOverview(Convert.ToInt32(offset), Convert.ToInt32(limit), !string.IsNullOrEmpty(warehouse_id) ? Convert.ToInt32(warehouse_id) : (int?)null, location_barcode, !string.IsNullOrEmpty(product_id) ? Convert.ToInt32(product_id) : (int?)null, !string.IsNullOrEmpty(customer_id) ? Convert.ToInt32(customer_id) : (int?)null, !string.IsNullOrEmpty(document_type_id) ? Convert.ToInt32(document_type_id) : (int?)null, !string.IsNullOrEmpty(sscc_id) ? Convert.ToInt32(sscc_id) : (int?)null, !string.IsNullOrEmpty(product_serial_id) ? Convert.ToInt32(product_serial_id) : (int?)null, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetStockOverview", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the scanned content, as text, to CheckIfProductOrLocation and returns its
        /// ResponseProductOrLocation.
        /// </summary>
        public Response.ResponseProductOrLocation CheckIfProductOrLocation(string content)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.CheckIfProductOrLocation(content, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CheckIfProductOrLocation", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Reads the worker table for an event type, device name and worker. eventType and workerId
        /// are required ints; deviceName is text.
        /// </summary>
        public List<RequestWorkerEntity> GetWorkerTable(string eventType, string deviceName, string workerId)
        {
            try
            {
                new AuthHeader(header);
                return LoginMethods.GetWorkerTable(Convert.ToInt32(eventType), deviceName, Convert.ToInt32(workerId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetWorkerTable", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Truck counterpart of GetWorkerTable, with the same parameter handling.
        /// </summary>
        public List<RequestTruckEntity> GetTruckTable(string eventType, string deviceName, string workerId)
        {
            try
            {
                new AuthHeader(header);
                return LoginMethods.GetTruckTable(Convert.ToInt32(eventType), deviceName, Convert.ToInt32(workerId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetTruckTable", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Unlike the two table reads above, workerId stays text and comes first. Only eventType is
        /// converted.
        /// </summary>
        public string GetDatabaseDataForWorker(string workerId, string eventType, string deviceName)
        {
            try
            {
                new AuthHeader(header);
                return LoginMethods.GetDatabaseDataForWorker(workerId, Convert.ToInt32(eventType), deviceName, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDatabaseDataForWorker", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns all route plans from DbCommRoutePlan. It takes no input apart from the header.
        /// </summary>
        public Response.ResponseRoutePlanList GetRoutePlans()
        {
            try
            {
                new AuthHeader(header);
                return DbCommRoutePlan.GetRoutePlans(header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetRoutePlans", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Both ids stay text and are passed to CloseRoutePlan unchanged.
        /// </summary>
        public Response.ResponseBoolean CloseRoutePlan(string workerId, string routePlanId)
        {
            try
            {
                new AuthHeader(header);
                return DbCommRoutePlan.CloseRoutePlan(workerId, routePlanId, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CloseRoutePlan", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// The parameter is JSON text, deserialized into RequestProofOfDelivery before the call.
        /// Malformed JSON throws a JsonReaderException or JsonSerializationException, which is
        /// logged and thrown again. The JSON literal null deserializes to a null object, which is
        /// passed on.
        /// </summary>
        public bool UploadProofOfDelivery(string documentHeadProofOfDelivery)
        {
            try
            {
                new AuthHeader(header);
                return LoginMethods.UploadProofOfDelivery(JsonConvert.DeserializeObject<RequestProofOfDelivery>(documentHeadProofOfDelivery), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "UploadProofOfDelivery", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Both ids are required ints. The bool from CheckIfUploadIsSuccessful is returned
        /// directly.
        /// </summary>
        public bool CheckIfUploadIsSuccessful(string idDocumentHead, string idRoutePlan)
        {
            try
            {
                new AuthHeader(header);
                return LoginMethods.CheckIfUploadIsSuccessful(Convert.ToInt32(idDocumentHead), Convert.ToInt32(idRoutePlan), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CheckIfUploadIsSuccessful", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Expects a JSON array, each element becoming a RequestDocumentHeadProofOfDeliveryEntity.
        /// No user id is passed, unlike UploadProofOfDelivery.
        /// </summary>
        public bool CloseRouteProofOfDelivery(string documentHeadProofOfDelivery)
        {
            try
            {
                new AuthHeader(header);
                return LoginMethods.CloseRouteProofOfDelivery(JsonConvert.DeserializeObject<List<RequestDocumentHeadProofOfDeliveryEntity>>(documentHeadProofOfDelivery), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CloseRouteProofOfDelivery", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Deserializes one RequestImageProofOfDeliveryEntity from JSON and passes it with
        /// header.user_id to UploadImageProofOfDelivery.
        /// </summary>
        public bool UploadImageProofOfDelivery(string imageProofOfDelivery)
        {
            try
            {
                new AuthHeader(header);
                return LoginMethods.UploadImageProofOfDelivery(JsonConvert.DeserializeObject<RequestImageProofOfDeliveryEntity>(imageProofOfDelivery), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "UploadImageProofOfDelivery", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// id_document_head_list is a comma-separated list of ints: "3,8,12" gives [3, 8, 12].
        /// int.Parse accepts spaces around each number, but an empty item, as in "3,,8", throws
        /// FormatException. Null or empty text gives a null list. offset and limit are optional.
        /// </summary>
        public Response.ResponsePickingDocumentList GetDocumentListForProofOfDelivery(string offset, string limit, string content, string id_document_head, string id_document_erp_setting, string id_document_head_list)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetDocumentListForProofOfDelivery(Convert.ToInt32(id_document_head), !string.IsNullOrEmpty(id_document_head_list) ? id_document_head_list.Split(',').Select(int.Parse).ToList() : null, Convert.ToInt32(id_document_erp_setting), content, !string.IsNullOrEmpty(offset) ? Convert.ToInt32(offset) : (int?)null, !string.IsNullOrEmpty(limit) ? Convert.ToInt32(limit) : (int?)null, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentListForProofOfDelivery", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Unpacks the request's fields into positional arguments. The constant true before
        /// header.user_id is the same on every call from here. A null link object throws
        /// NullReferenceException at the first field access, which is logged and thrown again.
        /// </summary>
        public Response.ResponseLinkDocumentHeadToRoutePlan LinkDocumentHeadToRoutePlan(Request.RequestLinkDocumentHeadToRoutePlan link)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.LinkDocumentHeadToRoutePlan(link.routePlanId, link.documentHeadId, link.deliveryWorkerId, link.createWorkerId, link.scannedContent, link.pickingHeadId, link.routePlanDate, true, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "LinkDocumentHeadToRoutePlan", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the proof-of-delivery document heads for one route plan id, converted to int.
        /// </summary>
        public Response.ResponseDocumentHeadList GetProofOfDeliveryDocumentHeads(string routePlanId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetProofOfDeliveryDocumentHeads(Convert.ToInt32(routePlanId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProofOfDeliveryDocumentHeads", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the route plan id, head id and header.user_id to
        /// DeleteDocumentHeadProofOfDelivery. Both ids are required.
        /// </summary>
        public Response.ResponseBoolean DeleteDocumentHeadProofOfDelivery(string routePlanId, string documentHeadId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.DeleteDocumentHeadProofOfDelivery(Convert.ToInt32(routePlanId), Convert.ToInt32(documentHeadId), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "DeleteDocumentHeadProofOfDelivery", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Deletes a route plan by id. No user id is passed.
        /// </summary>
        public Response.ResponseBoolean DeleteRoutePlan(string routePlanId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.DeleteRoutePlan(Convert.ToInt32(routePlanId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "DeleteRoutePlan", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the scale device list. It takes no input apart from the header.
        /// </summary>
        public List<Response.ResponseScaleDevice> GetScales()
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetScales(header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetScales", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// offset, limit, content and routeStatus all stay text and reach GetAllRoutePlans as
        /// received.
        /// </summary>
        public List<Response.ResponseRoutePlan> GetAllRoutePlans(string offset, string limit, string content, string routeStatus)
        {
            try
            {
                new AuthHeader(header);
                return DbCommRoutePlan.GetAllRoutePlans(offset, limit, content, routeStatus, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetAllRoutePlans", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// The route plan id stays text and goes to GetRoutePlan unconverted.
        /// </summary>
        public Response.ResponseRoutePlan GetRoutePlan(string routePlanId)
        {
            try
            {
                new AuthHeader(header);
                return DbCommRoutePlan.GetRoutePlan(routePlanId, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetRoutePlan", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns print labels for a head and a product. Both are required ints.
        /// </summary>
        public List<Response.ResponsePrintLabel> GetPrintLabelList(string head_id, string product_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionMethods.GetPrintLabelList(Convert.ToInt32(head_id), Convert.ToInt32(product_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPrintLabelList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the printer list. It takes no input apart from the header.
        /// </summary>
        public List<Response.ResponsePrinter> GetPrinterList()
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionMethods.GetPrinterList(header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPrinterList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the posted label list unchanged to MergePrintLabelList.
        /// </summary>
        public Response.ResponseBoolean MergePrintLabelList(Request.RequestPrintLabelList labels)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionMethods.MergePrintLabelList(labels, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "MergePrintLabelList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Reads connection data with header.username and header.md5 rather than any parameter, so
        /// the result depends on the credentials held in the header.
        /// </summary>
        public List<Response.ResponseMultiDbConn> GetMultipleDbConnectionData()
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.GetMultipleDbConnectionData(command, header.username, header.md5);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetMultipleDbConnectionData", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Builds one ResponseMultiDbConn from two queries on the same command: the count of open
        /// documents, then the last change time for pin.
        /// </summary>
        public Response.ResponseMultiDbConn GetEachDatabaseData(string pin)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        // Object-initializer assignments run in the order written, so the count
                        // query runs before the change-time query. Both finish before the using
                        // blocks close the connection.
                        return new Response.ResponseMultiDbConn()
                        {
                            NumOfOpenDocuments = DocumentHeadMethods.DatabaseAccess.GetEachDatabaseDataNumOfOpenDocuments(command),
                            LastChangeTime = DocumentHeadMethods.DatabaseAccess.GetEachDatabaseDataLastChangeTime(pin, command)
                        };
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetEachDatabaseData", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Sets the package count on a document head. The transaction id is fetched for worker_id,
        /// not header.user_id.
        /// </summary>
        public Response.ResponseBoolean SetNumberOfPackagesOnDocumentHead(string document_head_id, string number_of_packages, string worker_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        // This runs before the update so its id can be passed in. Both calls share
                        // the one open connection and command.
                        long transactionId = CommonFunctions.GetTransactionId(Convert.ToInt32(worker_id), command);
                        return new ResponseBoolean() { boolVal = DocumentHeadMethods.DatabaseAccess.setNumberOfPackagesOnDocumentHead(command, transactionId, Convert.ToInt32(document_head_id), Convert.ToInt32(number_of_packages)) };
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "SetNumberOfPackagesOnDocumentHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the delivery services for a head. The id stays text.
        /// </summary>
        public List<WMS.Domain.Manager.Internal.AdditionalServices> getDeliveryServices(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getDeliveryServices(command, document_head_id);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getDeliveryServices", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns default package types for a head and a carrier. Both ids stay text.
        /// </summary>
        public Response.ResponseDefaultPackageTypes getDefaultPackageTypes(string documentHeadId, string idDeliveryCarrier)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getDefaultPackageTypes(command, documentHeadId, idDeliveryCarrier);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getDefaultPackageTypes", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the Android-domain DocumentDeliveryServices. updateDocumentDeliveryServices and
        /// setPackageType take the manager-domain type of the same name instead.
        /// </summary>
        public WMS.Domain.Android.Internal.DocumentDeliveryServices getCheckedDeliveryServices(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getCheckedDeliveryServices(command, document_head_id);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getCheckedDeliveryServices", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// The carrier id is converted to int; package_type stays text. The call goes to the
        /// manager-side DocumentHeadMethods, not the Android one.
        /// </summary>
        public List<string> getSupportedServices(string package_type, string delivery_carrier_id)
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.DocumentHeadMethods.getSupportedServices(package_type, Convert.ToInt32(delivery_carrier_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getSupportedServices", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the carrier id as an int, straight from getDeliveryCarrierId. The head id stays
        /// text.
        /// </summary>
        public int getDeliveryCarrierId(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getDeliveryCarrierId(command, document_head_id);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getDeliveryCarrierId", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns delivery methods from the manager-side OtherMethods.
        /// </summary>
        public List<DeliveryMethod> getDeliveryMethods()
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.OtherMethods.GetDeliveryMethods(header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getDeliveryMethods", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns payment methods from the same manager-side OtherMethods as getDeliveryMethods.
        /// </summary>
        public List<PaymentMethod> GetPaymentMethods()
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.OtherMethods.GetPaymentMethods(header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPaymentMethods", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Calls DocumentSettingMethods with the same fixed arguments every time: null, null and
        /// the text "False".
        /// </summary>
        public List<Document> GetDocuments()
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.DocumentSettingMethods.GetDocuments(header.connectionString, null, null, "False");
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocuments", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns picking order types for header.user_id. Here the connection string comes before
        /// the user id.
        /// </summary>
        public List<WMS.Domain.Manager.Response.ResponsePickingOrderType> GetPickingOrderType()
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.PickingHeadMethods.GetPickingOrderType(header.connectionString, header.user_id);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPickingOrderType", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the carrier record for a head. The id is passed as text.
        /// </summary>
        public Response.ResponseDeliveryCarrier getDeliveryCarrier(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getDeliveryCarrier(command, document_head_id);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getDeliveryCarrier", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Unlike its neighbours, this operation converts the head id to int and passes it before
        /// the command. It returns text.
        /// </summary>
        public string getDocumentCourierPackageNumber(string documentHeadId)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getDocumentCourierPackageNumber(Convert.ToInt32(documentHeadId), command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getDocumentCourierPackageNumber", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns an int setting for a head. The id stays text.
        /// </summary>
        public int getUpnDefaultSetting(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getUpnDefaultSetting(command, document_head_id);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getUpnDefaultSetting", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// The head id is converted to int and passed before the command. The bool result is
        /// returned directly.
        /// </summary>
        public bool getCashOnDelivery(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getCashOnDelivery(Convert.ToInt32(document_head_id), command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getCashOnDelivery", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the consignment payer setting as an int. The head id stays text.
        /// </summary>
        public int getConsignmentPayerSetting(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getConsignmentPayerSetting(command, document_head_id);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getConsignmentPayerSetting", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Writes the consignment payer from the posted object exactly as received.
        /// </summary>
        public Response.ResponseBoolean updateConsignmentPayer(WMS.Domain.Manager.Internal.ConsignmentPayer consignment_payer)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.updateConsignmentPayer(command, consignment_payer);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "updateConsignmentPayer", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Writes delivery services from the posted manager-domain object through
        /// updateDocumentDeliveryServices.
        /// </summary>
        public Response.ResponseBoolean updateDocumentDeliveryServices(WMS.Domain.Manager.Internal.DocumentDeliveryServices document_delivery_services)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.updateDocumentDeliveryServices(command, document_delivery_services);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "updateDocumentDeliveryServices", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns package types for a head. The id stays text.
        /// </summary>
        public List<Response.ResponsePackageType> getPackageTypes(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.getPackageTypes(command, document_head_id);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getPackageTypes", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Sets the package type from the same manager-domain object type that
        /// updateDocumentDeliveryServices takes.
        /// </summary>
        public Response.ResponseBoolean setPackageType(WMS.Domain.Manager.Internal.DocumentDeliveryServices document_delivery_services)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.setPackageType(command, document_delivery_services);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "setPackageType", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the picking document type as an int for one picking head id.
        /// </summary>
        public int GetPickingDocumentType(string picking_head_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetPickingDocumentType(Convert.ToInt32(picking_head_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPickingDocumentType", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns receive allocations without order for one position id, converted to int.
        /// </summary>
        public List<Response.ResponseProductReceiveAllocation> GetAllocatedReceiveDetailsWithoutOrder(string position_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetAllocatedReceiveDetailsWithoutOrder(Convert.ToInt32(position_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetAllocatedReceiveDetailsWithoutOrder", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// SSCC variant of GetAllocatedReceiveDetailsWithoutOrder. It takes the same position id.
        /// </summary>
        public List<Response.ResponseProductReceiveAllocation> GetAllocatedReceiveDetailsWithoutOrderForSscc(string position_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetAllocatedReceiveDetailsWithoutOrderForSscc(Convert.ToInt32(position_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetAllocatedReceiveDetailsWithoutOrderForSscc", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the note text of one document position.
        /// </summary>
        public string GetDocumentPositionNote(string document_position_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetDocumentPositionNote(Convert.ToInt32(document_position_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentPositionNote", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the head id to CheckIfAllPositionsHaveAmount and returns its ResponseBoolean.
        /// </summary>
        public Response.ResponseBoolean CheckIfAllPositionsHaveAmount(string documentHeadId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.CheckIfAllPositionsHaveAmount(Convert.ToInt32(documentHeadId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CheckIfAllPositionsHaveAmount", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the same head id as CheckIfAllPositionsHaveAmount, but to
        /// checkIfAnyPositionHasAmount.
        /// </summary>
        public Response.ResponseBoolean checkIfAnyPositionHasAmount(string documentHeadId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.checkIfAnyPositionHasAmount(Convert.ToInt32(documentHeadId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "checkIfAnyPositionHasAmount", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Stores a position note. request.WorkerId is used when set, and header.user_id fills in
        /// only when it is null. For example, WorkerId 12 with header user 5 gives 12; WorkerId
        /// null gives 5.
        /// </summary>
        public bool InsertDocumentPositionNote(Request.RequestPositionNote request)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.InsertDocumentPositionNote(request.PositionID, request.PositionNote, request.WorkerId ?? header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "InsertDocumentPositionNote", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the note text of one inventory position.
        /// </summary>
        public string GetInventoryPositionNote(string inventory_position_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetInventoryPositionNote(Convert.ToInt32(inventory_position_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetInventoryPositionNote", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Stores an inventory position note. Unlike InsertDocumentPositionNote, no worker id is
        /// passed.
        /// </summary>
        public bool InsertInventoryPositionNote(Request.RequestPositionNote request)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.InsertInventoryPositionNote(request.PositionID, request.PositionNote, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "InsertInventoryPositionNote", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Sets a product's default location through the manager-side WarehouseLocationMethods,
        /// passing header.user_id. Both ids are required.
        /// </summary>
        public bool SetDefaultLocationForProduct(string id_product, string id_location)
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.WarehouseLocationMethods.SetDefaultLocationForProduct(Convert.ToInt32(id_product), Convert.ToInt32(id_location), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "SetDefaultLocationForProduct", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// General quick scan. It uses the same argument order as ProcessOrderQuickScan: connection
        /// string, user id, request.
        /// </summary>
        public Response.ResponseQuickScan ProcessQuickScan(Request.RequestQuickScan request)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.ProcessQuickScan(header.connectionString, header.user_id, request);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ProcessQuickScan", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Inventory quick scan, with the same argument order as ProcessQuickScan.
        /// </summary>
        public Response.ResponseQuickScan ProcessInventoryQuickScan(Request.RequestQuickScan request)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.ProcessInventoryQuickScan(header.connectionString, header.user_id, request);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ProcessInventoryQuickScan", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns statistics for one document head id.
        /// </summary>
        public Response.ResponseDocumentStatistic GetDocumentStatistic(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetDocumentStatistic(Convert.ToInt32(document_head_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentStatistic", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the ResponseBoolean from isDocumentExactlyProcessed for a head id converted to
        /// int.
        /// </summary>
        public Response.ResponseBoolean IsDocumentExactlyProcessed(string document_head_id)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DocumentHeadMethods.DatabaseAccess.isDocumentExactlyProcessed(command, Convert.ToInt32(document_head_id));
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "IsDocumentExactlyProcessed", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Reads the whole posted stream as text and stores it as logs for header.user_id through
        /// uploadLogs. Disposing the StreamReader at the end of the using block also disposes the
        /// stream it wraps.
        /// </summary>
        public Response.ResponseBoolean UploadFile(Stream stream)
        {
            try
            {
                new AuthHeader(header);
                using (StreamReader reader = new StreamReader(stream))
                {
                    // ReadToEnd loads the entire body into memory before the call. StreamReader
                    // decodes it as UTF-8 unless a byte-order mark says otherwise.
                    return MasterData.uploadLogs(new RequestLogUpload() { workerId = header.user_id, logs = reader.ReadToEnd() }, header.connectionString);
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "UploadFile", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// JSON variant of UploadFile. The deserialized body carries its own workerId, and
        /// header.user_id is not applied.
        /// </summary>
        public Response.ResponseBoolean UploadLogs(string requestLogUpload)
        {
            try
            {
                new AuthHeader(header);
                return MasterData.uploadLogs(JsonConvert.DeserializeObject<RequestLogUpload>(requestLogUpload), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "UploadLogs", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns one document position by an id that must parse as int.
        /// </summary>
        public Response.ResponseDocumentPosition GetDocumentPosition(string document_position_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionMethods.GetDocumentPosition(Convert.ToInt32(document_position_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentPosition", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Here the connection string is the first argument, and the ERP setting id comes before
        /// the position detail id.
        /// </summary>
        public Response.ResponseBoolean SetLotNoteOnPositionDetail(string id_document_erp_settings, string document_position_detail_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.SetLotNoteOnPositionDetail(header.connectionString, Convert.ToInt32(id_document_erp_settings), Convert.ToInt32(document_position_detail_id));
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "SetLotNoteOnPositionDetail", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Date counterpart of SetLotNoteOnPositionDetail, with the same argument order.
        /// </summary>
        public Response.ResponseBoolean SetLotDateNoteOnPositionDetail(string id_document_erp_settings, string document_position_detail_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.SetLotDateNoteOnPositionDetail(header.connectionString, Convert.ToInt32(id_document_erp_settings), Convert.ToInt32(document_position_detail_id));
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "SetLotDateNoteOnPositionDetail", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Answers true whenever StoreLocationInventory returns without throwing. Any failure
        /// reaches the client as an exception.
        /// </summary>
        public Response.ResponseBoolean StoreLocationInventory(Request.RequestLocationInventory location_inventory)
        {
            try
            {
                new AuthHeader(header);
                LocationMethods.StoreLocationInventory(header.connectionString, location_inventory);
                return new ResponseBoolean() { boolVal = true };
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "StoreLocationInventory", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Takes ints directly, so the service layer converts them before this method runs. No
        /// Convert calls happen here.
        /// </summary>
        public List<Response.ResponseLastScannedLocation> GetLocationInventory(int offset , int limit, int pickingRouteId)
        {
            try
            {
                new AuthHeader(header);
                return LocationMethods.GetLocationInventory(header.connectionString, offset, limit, pickingRouteId);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetLocationInventory", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// offset, limit and the search text all stay strings.
        /// </summary>
        public List<Response.ResponseLocationSearchRoute> GetLocationSearchRouteList(string offset, string limit, string search_string)
        {
            try
            {
                new AuthHeader(header);
                return LocationMethods.GetLocationSearchRouteList(header.connectionString, offset, limit, search_string);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetLocationSearchRouteList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// locationId, pickingRouteTitle and weightStep all stay text and go to CreateNewRoute
        /// unconverted.
        /// </summary>
        public bool CreateNewRoute(string locationId, string pickingRouteTitle, string weightStep)
        {
            try
            {
                new AuthHeader(header);
                return LocationMethods.CreateNewRoute(header.connectionString, locationId, pickingRouteTitle, weightStep);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CreateNewRoute", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Takes the route id as an int and the status as text.
        /// </summary>
        public bool UpdateRouteStatus(int pickingRouteId, string status)
        {
            try
            {
                new AuthHeader(header);
                return LocationMethods.UpdateRouteStatus(header.connectionString, pickingRouteId, status);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "UpdateRouteStatus", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Deletes a location by int id and returns the bool from DeleteLocation.
        /// </summary>
        public bool DeleteLocation(int locationId)
        {
            try
            {
                new AuthHeader(header);
                return LocationMethods.DeleteLocation(header.connectionString, locationId);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "DeleteLocation", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns a Decimal stock amount for a product and a location, both given as ints.
        /// </summary>
        public Decimal GetStockAmount(int productId, int locationId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetStockAmount(header.connectionString, productId, locationId);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetStockAmount", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the documents matching the posted filter for header.user_id.
        /// </summary>
        public Response.ResponsePickingDocumentList GetFilteredDocuments(Request.RequestPickingSearchFilter filterData)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetFilteredDocuments(filterData, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetFilteredDocuments", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Reads saved filter data. Both ids stay text.
        /// </summary>
        public Request.RequestPickingSearchFilter GetFilterData(string workerId, string documentErpSettingId)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetFilterData(workerId, documentErpSettingId, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetFilterData", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Saves the posted filter data as received. header.user_id is not passed.
        /// </summary>
        public bool SaveFilterDataForWorker(Request.RequestPickingSearchFilter filterData)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.SaveFilterDataForWorker(filterData, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "SaveFilterDataForWorker", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes documentId, converted to int, and jsonString to
        /// InsertOrUpdateFinalEditScreenData. The JSON is not parsed here.
        /// </summary>
        public bool SendFinalEditData(string documentId, string workerId, string carrierid, string jsonString)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DbCommDocumentHead.InsertOrUpdateFinalEditScreenData(command, Convert.ToInt32(documentId), jsonString);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "SendFinalEditData", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Deserializes ProductSerialCombined from jsonString and merges it with workerId as the
        /// acting worker. The answer is true when MergeProduct returns any non-null result and
        /// false when it returns null.
        /// </summary>
        public bool SendProductEditData(string productId, string workerId, string jsonString)
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.MasterDataMethods.MergeProduct(JsonConvert.DeserializeObject<ProductSerialCombined>(jsonString), Convert.ToInt32(workerId), header.connectionString) != null;
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "SendProductEditData", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns the stored final-edit text for documentId, the same key that SendFinalEditData
        /// writes under.
        /// </summary>
        public string GetFinalEditData(string documentId, string documentErpSettingId)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return DbCommDocumentHead.GetFinalEditScreenData(command, Convert.ToInt32(documentId));
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetFinalEditData", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Loads a picking document by id and returns it serialized to JSON text, so the client
        /// gets a string rather than a typed object. A null result serializes to the text null.
        /// </summary>
        public string AutocompletePickingIssueDocument(string pickingDocumentId)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return JsonConvert.SerializeObject(MasterData.getPickingDocumentById(command, Convert.ToInt32(pickingDocumentId)));
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "AutocompletePickingIssueDocument", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns preset titles for content and header.user_id.
        /// </summary>
        public List<Response.ResponsePODPresetTitle> GetPresetTitleData(string content)
        {
            try
            {
                new AuthHeader(header);
                return DocumentHeadMethods.GetPresetTitleData(content, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetPresetTitleData", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Inserts one row into document_signature from the posted JSON. Missing or JSON-null
        /// fields become DBNull, signature_data is base64 text decoded to bytes, and insert_date is
        /// the server's local time. The answer is true only when exactly one row was inserted.
        /// </summary>
        public Response.ResponseBoolean SignDocumentHead(string documentId, string workerId, string jsonString)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        // Malformed JSON throws JsonReaderException before any SQL runs. A valid
                        // JSON value that is not an object also throws.
                        JObject signature = JObject.Parse(jsonString);
                        command.CommandText = @"INSERT INTO document_signature (id_document_head, id_signature_type, signature_text, signature_data, insert_date)
                                                VALUES (@id_document_head, @id_signature_type, @signature_text, @signature_data, @insert_date)";
                        // Clears the parameters so the command carries only the five set below.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", Convert.ToInt32(documentId));
                        // The int? cast yields null both when the property is absent and when it
                        // is JSON null; a value that cannot become an int throws. Null is replaced
                        // by DBNull so the column gets SQL NULL.
                        command.Parameters.AddWithValue("@id_signature_type", (int?)signature["id_signature_type"] ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@signature_text", (string)signature["signature_text"] ?? (object)DBNull.Value);
                        // The base64 text is decoded into a byte array. Invalid base64 throws
                        // FormatException, and then nothing is inserted.
                        command.Parameters.AddWithValue("@signature_data", (string)signature["signature_data"] != null ? Convert.FromBase64String((string)signature["signature_data"]) : (object)DBNull.Value);
                        // DateTime.Now is the web server's local clock, not the database's.
                        command.Parameters.AddWithValue("@insert_date", DateTime.Now);
                        // ExecuteNonQuery returns the affected row count, which is 1 when this
                        // single-row INSERT succeeds.
                        return new ResponseBoolean() { boolVal = command.ExecuteNonQuery() == 1 };
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "SignDocumentHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Returns closed and rejected documents, paged. The head and setting ids are required,
        /// offset and limit are optional, and header.user_id is passed.
        /// </summary>
        public Response.ResponsePickingDocumentList GetClosedAndRejectedDocuments(string offset, string limit, string content, string id_document_head, string id_document_erp_setting)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetClosedAndRejectedDocuments(Convert.ToInt32(id_document_head), Convert.ToInt32(id_document_erp_setting), content, !string.IsNullOrEmpty(offset) ? Convert.ToInt32(offset) : (int?)null, !string.IsNullOrEmpty(limit) ? Convert.ToInt32(limit) : (int?)null, header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetClosedAndRejectedDocuments", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Creates a picking head for a refund from posted document-head JSON. It loads the head
        /// list first, then passes that list, the refund setting from the request, the user id and
        /// the open connection and command to createPickingHeadForRefund.
        /// </summary>
        public Response.ResponsePickingDocument CreatePickingHeadForRefund(string documentHead)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        // The request's worker_id, document_head_id and document_erp_setting_id
                        // are used below. A null request throws at the first field access.
                        Request.RequestDocumentHead request = JsonConvert.DeserializeObject<Request.RequestDocumentHead>(documentHead);
                        // The issued document is found under its own setting; the request's is the refund setting.
                        ResponseDocumentHeadList documentHeadList = DocumentHeadMethods.GetDocumentHeads(request.worker_id, DbCommDocumentHead.GetDocumentErpSettingId(command, request.document_head_id), request.document_head_id, header.connectionString, true);
                        // conn and command are both passed, so the callee runs on the connection
                        // opened above.
                        return new DbCommPickingHead().createPickingHeadForRefund(documentHeadList, request.document_head_id, header.user_id, request.document_erp_setting_id, conn, command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CreatePickingHeadForRefund", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Tells whether a document head is treated as a refund, as reported by
        /// DbCommPosition.checkIfRefund.
        /// </summary>
        public Response.ResponseBoolean checkIfRefund(string idDocumentHead)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        // checkIfRefund returns a task. Reading Result blocks until it completes
                        // and wraps any failure in AggregateException, which is then what
                        // LogException receives.
                        return new ResponseBoolean() { boolVal = DbCommPosition.checkIfRefund(Convert.ToInt32(idDocumentHead), command).Result };
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "checkIfRefund", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Wraps the bool from UpdateProductSerialInformation in a ResponseBoolean.
        /// </summary>
        public Response.ResponseBoolean updateProductSerialInformation(Request.RequestDocumentPosition documentPosition)
        {
            try
            {
                new AuthHeader(header);
                return new ResponseBoolean() { boolVal = Manager.BusinessLogic.MasterDataMethods.UpdateProductSerialInformation(documentPosition, header.connectionString) };
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "updateProductSerialInformation", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Both ids are required ints. The ResponseSerial comes from
        /// CheckIfOnlyOneLotOrSerialOnLocation.
        /// </summary>
        public Response.ResponseSerial checkIfOnlyOneLotOrSerialOnLocation(string idLocation, string idProduct)
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.MasterDataMethods.CheckIfOnlyOneLotOrSerialOnLocation(Convert.ToInt32(idLocation), Convert.ToInt32(idProduct), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "checkIfOnlyOneLotOrSerialOnLocation", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Reads the SSCC by code, then passes its Id to isMixedSsccOnDocument. The two calls use
        /// separate DbCommPosition objects on the same command.
        /// </summary>
        public bool isMixedSsccOnDocumentHead(string sscc_code, string id_document_head)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        // The lookup must come first because the check takes the numeric Id, not
                        // the code.
                        Response.ResponseSscc sscc = new DbCommPosition().GetSscc(sscc_code, command);
                        return new DbCommPosition().isMixedSsccOnDocument(sscc.Id, command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "isMixedSsccOnDocumentHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Runs executeCustomScriptForSSCC for a head, with an optional position id that becomes
        /// null when missing.
        /// </summary>
        public bool executeCustomScriptForSSCC(string id_document_head, string id_document_position)
        {
            try
            {
                new AuthHeader(header);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand command = new SqlCommand("", conn))
                    {
                        conn.Open();
                        return new DbCommPosition().executeCustomScriptForSSCC(Convert.ToInt32(id_document_head), !string.IsNullOrEmpty(id_document_position) ? Convert.ToInt32(id_document_position) : (int?)null, command);
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "executeCustomScriptForSSCC", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Stores the JSON through the same uploadLogs call as UploadFile, with header.user_id as
        /// the worker, and returns the bool inside the response.
        /// </summary>
        public bool ExportDbProofOfDelivery(string jsonString)
        {
            try
            {
                new AuthHeader(header);
                return MasterData.uploadLogs(new RequestLogUpload() { workerId = header.user_id, logs = jsonString }, header.connectionString).boolVal;
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ExportDbProofOfDelivery", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Passes the SSCC id as text to PrintSsccLabel and returns its bool.
        /// </summary>
        public bool PrintSsccLabel(string id_sscc)
        {
            try
            {
                new AuthHeader(header);
                return Manager.BusinessLogic.MasterDataMethods.PrintSsccLabel(id_sscc, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "PrintSsccLabel", header, ShowAllMessages);
                throw e;
            }
        }
    }
}
