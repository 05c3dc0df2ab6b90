/*
 * Exposes inventory operations to an Android client as thin wrappers over business-logic classes.
 * Each method builds an AuthHeader from the shared header field and converts its string arguments
 * to typed values. It then forwards them, with header.connectionString and sometimes
 * header.user_id, to InventoryHeadMethods, InventoryPositionMethods,
 * InventoryPositionDetailMethods or DocumentPositionMethods. Any exception goes to
 * CommonFunctions.LogException with the method name, the header and ShowAllMessages, and is then
 * rethrown to the caller. CloseInventoryHead also starts an ERP export in the background once the
 * close succeeds, unless a per-document setting blocks it. Every method reads the connection
 * string from header, so header has to hold the right values when a method runs.
 */
using System;
using WMS.Domain;
using WMS.Domain.Manager;
using WMS.WebService.SupportClasses;
using WMS.WebService.Interfaces;
using WMS.WebService.Komunikator;
using WMS.WebService.Android.BusinessLogic;
using WMS.Domain.Android.Response;
using System.Collections.Generic;
using WMS.Domain.Android.Request;
using System.Threading.Tasks;
using Serilog;

namespace WMS.WebService
{
    public class AndroidInventoryApi : IAndroidInventoryApi
    {
        /// <summary>
        /// Shared per-instance state: its user_id and connectionString are read by the methods
        /// below, and it is handed to LogException so failures are logged with the caller's
        /// context.
        /// </summary>
        public AuthHeaderDomain header = new AuthHeaderDomain();
        /// <summary>
        /// Forwarded unchanged to every LogException call; the shown code never changes it from
        /// true.
        /// </summary>
        public bool ShowAllMessages = true;

        public ResponseInventoryHeadList GetInventoryHeads(string worker_id)
        {
            try
            {
                // Created first in each method, before any argument conversion or data access.
                AuthHeader auth = new AuthHeader(header);
                // Convert.ToInt32 turns a null worker_id into 0 and throws FormatException for
                // non-numeric text, which lands in the catch below.
                return InventoryHeadMethods.GetInventoryHeads(Convert.ToInt32(worker_id), header.connectionString);
            }
            catch (Exception ex)
            {
                // The method name string identifies the failing operation in the log; the
                // exception is then rethrown so the client still sees the failure.
                CommonFunctions.LogException(ex, "GetInventoryHeads", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseInventoryPositionList GetInventoryPositionListByProductId(string inventory_head_id, string product_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
                int idInventoryHead = Convert.ToInt32(inventory_head_id);
                // A null or empty product_id becomes null rather than 0, e.g. "" gives null and
                // "17" gives 17; other non-numeric text throws.
                int? productId = !String.IsNullOrEmpty(product_id) ? (int?)Convert.ToInt32(product_id) : null;
                // Unlike GetInventoryHeads, this lookup also receives header.user_id.
                return InventoryPositionMethods.GetInventoryPositionListByProductId(idInventoryHead, productId, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetInventoryPositionListByProductId", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseInventoryPositionDetail DeleteInventoryPositionDetail(RequestInventoryPositionDetailIds detail_id_list)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
                // The whole id list object goes straight to the business layer without any checks
                // here.
                return InventoryPositionDetailMethods.DeleteInventoryDetails(detail_id_list, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "DeleteInventoryPositionDetail", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseInventoryPositionDetail CreateNewInventoryPosition(RequestInventoryPosition position)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                // One business method handles both insert and update, and it receives
                // header.user_id alongside the request.
                return InventoryPositionDetailMethods.InsertOrUpdateInventoryPosition(position, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "CreateNewInventoryPosition", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseInventoryPositionHistory> GetInventoryPositionHistory(string inventoryPositionId)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
                // The id is passed on as a string, with no numeric conversion here.
                return InventoryPositionMethods.GetInventoryPositionHistory(inventoryPositionId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetInventoryPositionHistory", header, ShowAllMessages);
                throw ex;
            }
        }

        public int GetInventoryPositionId(string inventory_head_id, string product_id, string location_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                // All three ids go through Convert.ToInt32, so a null becomes 0 instead of
                // failing, while non-numeric text throws.
                return InventoryPositionDetailMethods.GetInventoryPositionId(Convert.ToInt32(inventory_head_id),
                                                                             Convert.ToInt32(product_id),
                                                                             Convert.ToInt32(location_id),
                                                                             header.user_id,
                                                                             header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetInventoryPositionId", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseInventoryPositionDetailList GetInventoryPositionDetailList(string inventory_position_id, string location_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                int? location =null;
                // An empty string or "-1" leaves location null, while for example "12" sets it to
                // 12. A null location_id makes Equals throw, and that is logged and rethrown like
                // any other error.
                if (!location_id.Equals("") && location_id != "-1")
                {
                    location = Convert.ToInt32(location_id);
                }

                return InventoryPositionDetailMethods.GetInventoryPositionDetailList(Convert.ToInt32(inventory_position_id), location, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetInventoryPositionDetailList", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseInventoryPosition GetNavigatedInventoryPosition(string head_id, string inventory_position_id, string move_by)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                // move_by is converted like the ids, so it must be numeric text; how it moves the
                // position is decided in the business layer.
                return InventoryPositionDetailMethods.GetNavigatedInventoryPosition(Convert.ToInt32(head_id),
                                                                                   Convert.ToInt32(inventory_position_id),
                                                                                   Convert.ToInt32(move_by),
                                                                                   header.user_id,
                                                                                   header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetNavigatedInventoryPosition", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseInventoryRecentDetail> GetInventoryRecentDetails(string head_id, string number_of_records, string my_history_only)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
                // Only "true" or "false" (any case) parse; anything else, including null, falls
                // back to false, so an unusable value turns the flag off rather than failing.
                bool historyOnly = bool.TryParse(my_history_only, out bool myHistoryOnly) ? myHistoryOnly : false;
                // number_of_records is converted strictly, so it must be numeric text, and null
                // becomes 0.
                return InventoryPositionDetailMethods.GetInventoryRecentDetails(Convert.ToInt32(head_id), Convert.ToInt32(number_of_records), header.user_id, historyOnly, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetInventoryRecentDetails", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseInventoryStatistics GetInventoryStatistics(string head_id)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                return InventoryPositionDetailMethods.GetInventoryStatistics(
                    Convert.ToInt32(head_id), 
                    header.connectionString
                    );
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetInventoryStatistics", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseBoolean CloseInventoryHead(string worker_id, string inventory_head_id)
        {
            try
            {

                AuthHeader auth = new AuthHeader(header);
           
                // Closing happens first and synchronously; its result decides whether an export is
                // attempted, and it is returned to the caller whatever the export does.
                ResponseBoolean returnValue = InventoryHeadMethods.CloseInventoryDocumentHead(Convert.ToInt32(worker_id), Convert.ToInt32(inventory_head_id),header.connectionString);
                // vključen async export, da se vrne odvoz v sam container, izvoz bi sicer trajal cca 3 do 5s in bi locial request v containerju
                if (returnValue!=null && returnValue.boolVal)
                {
                    // če je ?vključena oz. mora biti izključena zastavica ERP_BLOCK_EXPORT, ne bo zagnalo izvoza
                    var pdx = CommonFunctions.GetDocumentSetting(null, header.connectionString, null, Convert.ToInt32(inventory_head_id), true, DocumentSettingKeys.ERP_BLOCK_EXPORT);
                    // No setting found, or an Int_value other than 1, lets the export run; only
                    // Int_value 1 blocks it. For example, Int_value 0 exports, while 1 logs the
                    // block message instead.
                    if(pdx==null || pdx.Int_value != 1)
                    {
                        Log.Verbose("CloseInventoryHead -> tik pred klicem za exportDocument");
                        // The task is started and not awaited; the ids are converted again inside
                        // the lambda, and the connection string is read from the header field when
                        // the task runs.
                        Task t = Task.Run(() => { ExportDocument exp = new ExportDocument(); exp.exportInventory(header.connectionString, Convert.ToInt32(worker_id), Convert.ToInt32(inventory_head_id)); });
                    }
                    else
                    {
                        Log.Information("CloseInventoryHead -> Vklopljena je blokada izvoza za ta tip dokumenta. Dokument " + inventory_head_id + " ne bo izvožen v ERP.");
                    }

                }

                return returnValue;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "CloseInventoryHead", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseInventoryHeadList GetInventoryHeadsByFilter(string search_string)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
                // search_string passes through unconverted, so null or empty text reaches the
                // business layer as it is.
                return InventoryHeadMethods.GetInventoryHeadsByFilter(search_string,header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetInventoryHeadsByFilter", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseBoolean DeleteInventoryHead(string inventory_head_id, string id_document_erp_setting)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);
                // Both ids are converted strictly; header.user_id is passed as the first argument.
                return InventoryHeadMethods.DeleteInventoryHead(header.user_id, Convert.ToInt32(inventory_head_id), Convert.ToInt32(id_document_erp_setting), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "DeleteInventoryHead", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseInventoryComparisonPosition> GetInventoryComparisonPositions(string id_inventory_head, string offset, string limit, string id_product, string id_serial, string id_location, string id_filter, string changed_only, string group_by_product, string group_by_location)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                // One shared out variable serves all four parses; each result is copied into its
                // own nullable before the next TryParse overwrites it.
                int tryParseResult;
                // Optional filters use TryParse, so null, empty or non-numeric text becomes null
                // instead of throwing: "42" gives 42, "abc" gives null.
                int? idProduct = (int.TryParse(id_product, out tryParseResult)) ? (int?)tryParseResult : null;
                int? idSerial = (int.TryParse(id_serial, out tryParseResult)) ? (int?)tryParseResult : null;
                int? idLocation = (int.TryParse(id_location, out tryParseResult)) ? (int?)tryParseResult : null;
                int? idFilter = (int.TryParse(id_filter, out tryParseResult)) ? (int?)tryParseResult : null;
                // Flags default to false when missing or unparsable, the same fallback used in
                // GetInventoryRecentDetails.
                bool changedOnly = bool.TryParse(changed_only, out bool boolResult) ? boolResult : false;
                bool groupByProduct = bool.TryParse(group_by_product, out boolResult) ? boolResult : false;
                bool groupByLocation = bool.TryParse(group_by_location, out boolResult) ? boolResult : false;

                // The argument order puts location before product and serial, unlike this method's
                // parameter list. offset and limit use Convert.ToInt32, so unlike the filters they
                // throw on non-numeric text.
                return DocumentPositionMethods.GetInventoryComparisonPositions(
                    Convert.ToInt32(id_inventory_head),
                    Convert.ToInt32(offset),
                    Convert.ToInt32(limit),
                    idLocation, idProduct, idSerial, idFilter,
                    changedOnly, groupByProduct, groupByLocation,
                    header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetInventoryComparisonPositions", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool SetAcceptAmountFlag(string inventory_head_id, string product_id, string is_amount_accepted)
        {
            try
            {
                AuthHeader auth = new AuthHeader(header);

                // Convert.ToBoolean accepts only "true" or "false" text in any case; a value such
                // as "1" throws FormatException, while null gives false.
                return InventoryPositionDetailMethods.UpdateAmountAcceptedFlagStatus(
                    Convert.ToInt32(inventory_head_id), 
                    Convert.ToInt32(product_id),
                    Convert.ToBoolean(is_amount_accepted),
                    header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "SetAcceptAmountFlag", header, ShowAllMessages);
                throw ex;
            }
        }
    }
}
