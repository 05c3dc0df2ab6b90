/*
 * Handles automatic order processing and picking import settings. ProcessOrderAutomatically passes
 * the connection string and auth header straight to DbCommOrder. The other methods open a
 * connection, create a command on it and delegate to a new DbCommOrder.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    /// <summary>
    ///     Metode za delo z dokumenti
    /// </summary>
    public class OrderMethods
    {
        public static CustomError ProcessOrderAutomatically(RequestDocumentHead request, string connectionString, AuthHeaderDomain header)
        {
            // Opens no connection here; the data class gets the connection string and the header
            // directly.
            return new DbCommOrder().ProcessOrderAutomatically(request, connectionString, header);
        }

        internal static PickingImportSetting GetPickingImportSetting(int picking_import_setting_id, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand myCommand = conn.CreateCommand())
                {
                    return new DbCommOrder().getPickingImportSetting(myCommand, picking_import_setting_id);
                }
            }
        }

        internal static int MergePickingImportSetting(int workerId, PickingImportSetting pis, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand myCommand = conn.CreateCommand())
                {
                    // The transaction id is a long value fetched on the same command before the
                    // merge and then passed into it. It is not a SqlTransaction, so the two calls
                    // do not share a database transaction.
                    long transaction = CommonFunctions.GetTransactionId(workerId, myCommand);
                    return new DbCommOrder().mergePickingImportSetting(myCommand, pis, transaction);
                }
            }
        }

        internal static List<ResponsePickingImportSettingSearch> SearchPickingImportSetting(string offset, string limit, string documentTypeId, string searchText, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlCommand myCommand = conn.CreateCommand())
                {
                    int intResult;

                    // Each TryParse result is read right after its own call, so reusing intResult
                    // is fine. For example, "20" becomes 20, while null or "abc" becomes null and
                    // reaches the data class as an absent value. searchText is passed on
                    // untouched.
                    int? intOffset = int.TryParse(offset, out intResult) ? intResult : (int?)null;
                    int? intLimit = int.TryParse(limit, out intResult) ? intResult : (int?)null;
                    int? intDocumentTypeId = int.TryParse(documentTypeId, out intResult) ? intResult : (int?)null;
                    return new DbCommOrder().getSearchPickingImportSetting(myCommand, intOffset, intLimit, intDocumentTypeId, searchText);
                }
            }
        }

    }
}
