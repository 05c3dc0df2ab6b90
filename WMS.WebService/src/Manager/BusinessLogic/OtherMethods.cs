/*
 * Exposes static entry points for the manager side of the web service covering event logs,
 * printers and label printing, delivery carriers and parcel cancellation, scales, device licences,
 * procedures, email and backup settings, print and dashboard templates, and external API timing.
 * Most methods open a SQL Server connection from the given connection string, bind a command with
 * empty text to it, pass that command to one DbCommOther call, and let the using blocks dispose
 * both when the call returns or throws. A few pass the connection string straight to DbCommOther
 * or PackageDeliveryMethods instead. Most parcel cancellation methods first replace a split
 * document id with its original id, then call a carrier through PackageDeliveryMethods, and
 * several mark labels canceled locally only after that call succeeds. Asynchronous work is mostly
 * waited on through Result while the connection is still open, but the two backup methods start
 * work in the background and return at once.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Domain.Internal;
using WMS.WebService.SupportClasses;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.External;
using WMS.WebService.Android.DatabaseClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    /// <summary>
    /// Holds no state: every member is static and creates its own DbCommOther,
    /// PackageDeliveryMethods, connection and command per call, so no connection or command is
    /// shared between calls.
    /// </summary>
    public class OtherMethods
    {
        /// <summary>
        /// Opens no connection here; the connection string goes straight to DbCommOther, so any
        /// connection used for the count is made inside that call.
        /// </summary>
        public static int GetRejectedDocumentsCount(string connectionString)
        {
            return new DbCommOther().GetRejectedDocumentsCount(connectionString);
        }

        /// <summary>
        /// Like the rejected-documents count, the connection string is passed through unchanged and
        /// no connection is opened in this class.
        /// </summary>
        public static int GetUnprocessedEventLogCount(string connectionString)
        {

            return new DbCommOther().GetUnprocessedEventLogCount(connectionString);
        }

        /// <summary>
        /// The last-read event id is forwarded as given with the connection string; the count
        /// itself is computed entirely in DbCommOther.
        /// </summary>
        public static int GetUnreadEventLogCount(int lastReadEventId, string connectionString)
        {
            return new DbCommOther().GetUnreadEventLogCount(lastReadEventId, connectionString);
        }

        /// <summary>
        /// Two status codes, a type code and rowCount are passed through; rowCount stays a string
        /// and is not parsed here, so its accepted format is whatever DbCommOther handles.
        /// </summary>
        public static List<ResponseEventLog> GetEventLogList(int statusUnprocessed, int statusProcessed, int typeIncomplete, string rowCount, string connectionString)
        {
            return new DbCommOther().GetEventLogList(statusUnprocessed, statusProcessed, typeIncomplete, rowCount, connectionString);
        }

        /// <summary>
        /// The list of ints named statusUnprocessed is handed over untouched, and the boolean
        /// returned is DbCommOther's own success flag.
        /// </summary>
        public static bool ProcessEventLogs(List<int> statusUnprocessed, string connectionString)
        {
            return new DbCommOther().ProcessEventLogs(statusUnprocessed, connectionString);
        }

        /// <summary>
        /// Forwards the id of the last event log entry the caller showed, with the connection
        /// string, and returns DbCommOther's list unchanged.
        /// </summary>
        public static List<ResponseEventLog> GetEventLogListFromId(int lastShownEventLogId, string connectionString)
        {
            return new DbCommOther().GetEventLogListFromId(lastShownEventLogId, connectionString);
        }

        /// <summary>
        /// Direction flags, date bounds, a search term and a row count are forwarded as given; the
        /// dates and rowCount stay strings, so parsing and any handling of empty values happen in
        /// DbCommOther.
        /// </summary>
        public static List<ResponseTransferLog> GetTransferLogList(int transferIn, int transferOut, string fromDt, string toDt, string srch, string rowCount, string connectionString)
        {
            return new DbCommOther().GetTransferLogList(transferIn, transferOut, fromDt, toDt, srch, rowCount, connectionString);
        }

        /// <summary>
        /// Shows the pattern most methods below repeat: open a connection, bind a command with
        /// empty text to it, hand the command to DbCommOther, and let the using blocks dispose
        /// both.
        /// </summary>
        public static List<Printer> GetPrinters(string connectionString)
        {
            // This empty list is always replaced by DbCommOther's result, so if that call throws
            // the exception propagates and this initial list is never returned.
            List<Printer> printers = new List<Printer>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                // The connection must be open before the command is handed over, because
                // DbCommOther receives only the command, which carries its connection with it.
                conn.Open();

                printers = new DbCommOther().GetPrinters(cmd);
            }
            return printers;
        }

        /// <summary>
        /// All six filters arrive as strings and are passed through unchanged, with the date range
        /// given by dateCreated and dateTo; the method adds no validation of its own.
        /// </summary>
        public static List<PrintingHistory> GetPrintingHistory(
            string dateCreated,
            string dateTo,
            string erpNumber,
            string productCode,
            string productName,
            string productSerial,
            string connectionString)
        {
            List<PrintingHistory> printingHistoryList = new List<PrintingHistory>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                printingHistoryList = new DbCommOther().GetPrintingHistory(dateCreated, dateTo, erpNumber,
                    productCode, productName, productSerial, cmd);
            }
            return printingHistoryList;
        }

        /// <summary>
        /// Insert and update of printers take the connection string rather than an open command, so
        /// they run on whatever connection DbCommOther sets up.
        /// </summary>
        public static bool InsertPrinter(Printer printer, string connectionString)
        {
            return new DbCommOther().InsertPrinter(printer, connectionString);
        }

        public static bool UpdatePrinter(Printer printer, string connectionString)
        {
            return new DbCommOther().UpdatePrinter(printer, connectionString);
        }

        /// <summary>
        /// Prints labels in two ordered steps on one command and one open connection: obtain a
        /// transaction id for the worker, then merge all labels under that id.
        /// </summary>
        public static bool PrintLabels(List<PrintLabel> printLabelList, int workerId, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                // The transaction id has to be fetched first because MergePrintLabels takes it as
                // an argument; both calls reuse this same command.
                long printTransactionId = CommonFunctions.GetTransactionId(workerId, cmd);
                success = new DbCommOther().MergePrintLabels(printLabelList, workerId, cmd, printTransactionId);
            }
            return success;
        }

        /// <summary>
        /// No connection is opened here; the connection string, carrier setting id, selected custom
        /// delivery data ids and user id all go to PackageDeliveryMethods.
        /// </summary>
        public static string ExecuteCloseWorkDay(string connectionString, int deliveryCarrierSettingId, List<int> deliveryCustomDeliveryDataIdList, int userID)
        {
            PackageDeliveryMethods method = new PackageDeliveryMethods();
            var taskExecuteCloseWorkDay = method.CloseWorkDayByShipmentNumber(connectionString, deliveryCarrierSettingId, deliveryCustomDeliveryDataIdList, userID);
            // Reading Result blocks until the asynchronous close finishes; if the task faults, the
            // caller sees an AggregateException wrapping the original exception.
            return taskExecuteCloseWorkDay.Result;
        }

        /// <summary>
        /// The carrier setting id arrives as text and is parsed before any connection is opened, so
        /// for example "7" becomes 7, while null or non-numeric text throws before the database is
        /// touched.
        /// </summary>
        public static bool NoPackagesWereSentSinceLastCloseWorkForSelectedDeliveryCarrier(string connectionString, string delivery_carrier_setting_id_string)
        {
            //check if there where any shipment created since last closing of work day
            int deliveryCarrierSettingId = int.Parse(delivery_carrier_setting_id_string);
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                // Returning from inside the using blocks still disposes the command and connection
                // once the result has been computed.
                return new DbCommOther().NoPackagesWereSentSinceLastCloseWorkForSelectedDeliveryCarrier(deliveryCarrierSettingId, cmd);
            }
        }

        /// <summary>
        /// Parameter order here puts the connection string first, while the DbCommOther call takes
        /// the document id, then the user id, then the command.
        /// </summary>
        public static bool ReprintLabels(string connectionString, int currentUserId, int document_head_id)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                success = new DbCommOther().ReprintLabels(document_head_id, currentUserId, cmd);
            }
            return success;
        }

        /// <summary>
        /// Cancels parcels in the database only: no carrier is contacted, and the labels are marked
        /// canceled for the resolved document and user.
        /// </summary>
        public static bool CancelParcels(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                // The request may carry a split document id; it is overwritten on the request with
                // the original document id, so the label update below uses the original document.
                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                return new DbCommOther().UpdateCanceledLabels(cancelParcels.parcelNumbers, cancelParcels.document_head_id, userId, cmd);
            }
        }

        /// <summary>
        /// The carrier is asked to cancel first, and the local labels are updated only if it
        /// reports success, so a refusal leaves the database unchanged and returns false.
        /// </summary>
        public static bool CancelParcelsDPD(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                PackageDeliveryMethods method = new PackageDeliveryMethods();

                // The id replacement must come before the carrier call so that both the carrier
                // request and the local update refer to the original document.
                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                var task = method.cancelParcelsDPD(cancelParcels.parcelNumbers, cancelParcels.document_head_id, cmd, userId);
                // Result blocks until the carrier call completes; the command handed to it is
                // still open here because the wait happens inside the using blocks.
                if (task.Result)
                    return new DbCommOther().UpdateCanceledLabels(cancelParcels.parcelNumbers, cancelParcels.document_head_id, userId, cmd);

                // Reached only when the carrier call returns false; no local update is made in
                // that case.
                return false;
            }
        }

		/// <summary>
		/// Returns the carrier's response list itself instead of a flag, so the caller can inspect
		/// every entry the carrier sent back.
		/// </summary>
		public static List<GLSAvstrijaCancelParcelResponse> cancelParcelsGLSAustria(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                PackageDeliveryMethods method = new PackageDeliveryMethods();

                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                // Only the document id, command and user id are sent to the carrier in this call;
                // the request's parcel numbers are not part of it.
                var task = method.cancelParcelsGLSAustria(cancelParcels.document_head_id, cmd, userId);
                List<string> parcelNumbers = cancelParcels.parcelNumbers.Split(',').ToList();
                // Only the first response entry decides the local update: a result of CANCELLED or
                // CANCELLATION_PENDING triggers it, while a null or empty list skips it.
                if (task.Result != null && task.Result.Count > 0 && (task.Result[0].result.Equals("CANCELLED") || task.Result[0].result.Equals("CANCELLATION_PENDING")))
                    new DbCommOther().UpdateCanceledLabels(cancelParcels.parcelNumbers, cancelParcels.document_head_id, userId, cmd);

                // The carrier response is returned whether or not the local update ran; a null
                // response is passed back as null.
                return task.Result;
            }
        }

        /// <summary>
        /// Passes both the document id and parcel numbers to PackageDeliveryMethods and returns its
        /// flag directly; this method makes no UpdateCanceledLabels call of its own.
        /// </summary>
        public static bool cancelParcelsFanCourier(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                PackageDeliveryMethods method = new PackageDeliveryMethods();

                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                var task = method.cancelParcelsFanCourier(cancelParcels.document_head_id, cancelParcels.parcelNumbers, cmd, userId);
                return task.Result;
            }
        }

        /// <summary>
        /// Same shape as cancelParcelsFanCourier: the returned flag is the carrier call's result
        /// and no local label update is made in this method.
        /// </summary>
        public static bool cancelParcelsPplCz(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                PackageDeliveryMethods method = new PackageDeliveryMethods();

                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                var task = method.cancelParcelsPplCz(cancelParcels.document_head_id, cancelParcels.parcelNumbers, cmd, userId);
                return task.Result;
            }
        }

        /// <summary>
        /// Follows the same sequence as CancelParcelsDPD: carrier call first, local label update
        /// only on success, false otherwise.
        /// </summary>
        public static bool cancelParcelsDHL(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                PackageDeliveryMethods method = new PackageDeliveryMethods();

                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                var task = method.cancelParcelsDHL(cancelParcels.parcelNumbers, cancelParcels.document_head_id, cmd, userId);
                if (task.Result)
                    return new DbCommOther().UpdateCanceledLabels(cancelParcels.parcelNumbers, cancelParcels.document_head_id, userId, cmd);

                return false;
            }
        }

        /// <summary>
        /// Same carrier-then-local sequence, but this carrier call also needs the delivery method
        /// id taken from the request.
        /// </summary>
        public static bool cancelParcelsAsendia(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                PackageDeliveryMethods method = new PackageDeliveryMethods();

                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                var task = method.cancelParcelsAsendia(cancelParcels.parcelNumbers, cancelParcels.deliveryMethodId, cancelParcels.document_head_id, cmd, userId);
                if (task.Result)
                    return new DbCommOther().UpdateCanceledLabels(cancelParcels.parcelNumbers, cancelParcels.document_head_id, userId, cmd);

                return false;
            }
        }

        /// <summary>
        /// Same carrier-then-local sequence: the labels are marked canceled only after the carrier
        /// call returns true.
        /// </summary>
        public static bool cancelParcelsPostaSlovenija(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                PackageDeliveryMethods method = new PackageDeliveryMethods();

                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                var task = method.cancelParcelsPostaSlovenija(cancelParcels.parcelNumbers, cancelParcels.document_head_id, cmd, userId);
                if (task.Result)
                    return new DbCommOther().UpdateCanceledLabels(cancelParcels.parcelNumbers, cancelParcels.document_head_id, userId, cmd);

                return false;
            }
        }

        /// <summary>
        /// Same carrier-then-local sequence as cancelParcelsPostaSlovenija, using the
        /// cancelParcelsMelnenia carrier call.
        /// </summary>
        public static bool cancelParcelsMelnenia(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                PackageDeliveryMethods method = new PackageDeliveryMethods();

                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                var task = method.cancelParcelsMelnenia(cancelParcels.parcelNumbers, cancelParcels.document_head_id, cmd, userId);
                if (task.Result)
                    return new DbCommOther().UpdateCanceledLabels(cancelParcels.parcelNumbers, cancelParcels.document_head_id, userId, cmd);

                return false;
            }
        }
        /// <summary>
        /// Same carrier-then-local sequence, except the whole request object is passed to the
        /// carrier call instead of separate fields.
        /// </summary>
        public static bool cancelParcelsInpost(string connectionString, RequestCloseParcel cancelParcels, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                PackageDeliveryMethods method = new PackageDeliveryMethods();

                // Because the request is passed whole, this replacement must happen first,
                // otherwise the carrier call would receive the split document id.
                cancelParcels.document_head_id = MasterData.getOriginalDocumentIdFromSplitDocumentId(cancelParcels.document_head_id, cmd);

                var task = method.cancelParcelsInPost(cancelParcels, cmd, userId);
                if (task.Result)
                    return new DbCommOther().UpdateCanceledLabels(cancelParcels.parcelNumbers, cancelParcels.document_head_id, userId, cmd);

                return false;
            }
        }

        /// <summary>
        /// Returns carriers as integer-key and string pairs exactly as DbCommOther builds them; an
        /// empty list comes back if it finds none.
        /// </summary>
        public static List<KeyValuePair<int, string>> GetDeliveryCarriers(string connectionString)
        {
            List<KeyValuePair<int, string>> retVal = new List<KeyValuePair<int, string>>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                retVal = new DbCommOther().GetDeliveryCarriers(cmd);
            }
            return retVal;
        }

        /// <summary>
        /// Full list of carrier settings; the close-work-day variant below is a separate
        /// DbCommOther query whose selection is decided there.
        /// </summary>
        public static List<DeliveryCarrierSetting> GetDeliveryCarriersSettings(string connectionString)
        {
            List<DeliveryCarrierSetting> retVal = new List<DeliveryCarrierSetting>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                retVal = new DbCommOther().GetDeliveryCarriersSettings(cmd);
            }
            return retVal;
        }

        /// <summary>
        /// Lists the carrier settings offered for closing the work day, using its own DbCommOther
        /// query rather than filtering the full settings list here.
        /// </summary>
        public static List<DeliveryCarrierSetting> GetDeliveryCarriersSettingsForCloseWorkDay(string connectionString)
        {
            List<DeliveryCarrierSetting> retVal = new List<DeliveryCarrierSetting>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                retVal = new DbCommOther().GetDeliveryCarriersSettingsForCloseWorkDay(cmd);
            }
            return retVal;
        }

        /// <summary>
        /// The carrier id arrives as a string and is passed on unparsed to DbCommOther together
        /// with the command.
        /// </summary>
        public static List<AdditionalServices> GetAdditionalServices(string id_delivery_carrier, string connectionString)
        {
            List<AdditionalServices> servicesList = new List<AdditionalServices>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                servicesList = new DbCommOther().GetAdditionalServices(id_delivery_carrier, cmd);
            }
            return servicesList;
        }

        /// <summary>
        /// The useOnlyEnabledPackageTypes flag is passed through;
        /// GetActivePackageTypesPostaSlovenije below calls a separate DbCommOther query that takes
        /// no such flag.
        /// </summary>
        public static List<PackageTypes> GetPackageTypesPostaSlovenije(string idDeliveryCarrierSetting, bool useOnlyEnabledPackageTypes, string connectionString)
        {
            List<PackageTypes> servicesList = new List<PackageTypes>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                servicesList = new DbCommOther().GetPackageTypesPostaSlovenije(idDeliveryCarrierSetting, useOnlyEnabledPackageTypes, cmd);
            }
            return servicesList;
        }

        public static List<PackageTypes> GetActivePackageTypesPostaSlovenije(string idDeliveryCarrierSetting, string connectionString)
        {
            List<PackageTypes> servicesList = new List<PackageTypes>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                servicesList = new DbCommOther().GetActivePackageTypesPostaSlovenije(idDeliveryCarrierSetting, cmd);
            }
            return servicesList;
        }


        /// <summary>
        /// Unlike the DPD and Melnenia package type lookups, this one takes no carrier setting id
        /// and only the command is passed.
        /// </summary>
        public static List<PackageTypes> GetPackageTypesPPLCZ(string connectionString)
        {
            List<PackageTypes> servicesList = new List<PackageTypes>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                servicesList = new DbCommOther().GetPackageTypesPPLCZ(cmd);
            }
            return servicesList;
        }

        /// <summary>
        /// The carrier setting id stays a string and is forwarded unparsed, as in
        /// GetPackageTypesMelnenia below.
        /// </summary>
        public static List<PackageTypes> GetPackageTypesDPD(string id_delivery_carrier_setting, string connectionString)
        {
            List<PackageTypes> servicesList = new List<PackageTypes>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                servicesList = new DbCommOther().GetPackageTypesDPD(id_delivery_carrier_setting, cmd);
            }
            return servicesList;
        }

        public static List<PackageTypes> GetPackageTypesMelnenia(string id_delivery_carrier_setting, string connectionString)
        {
            List<PackageTypes> servicesList = new List<PackageTypes>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                servicesList = new DbCommOther().GetPackageTypesMelnenia(id_delivery_carrier_setting, cmd);
            }
            return servicesList;
        }

        /// <summary>
        /// Insert and the matching update below each run on a freshly opened connection and return
        /// DbCommOther's success flag unchanged.
        /// </summary>
        public static bool InsertDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                success = new DbCommOther().InsertDeliveryCarrierSetting(deliveryCarrierSetting, cmd);
            }
            return success;
        }

        /// <summary>
        /// Saving a service and saving a package type follow the same shape: one DbCommOther call
        /// on a new connection, returning its flag.
        /// </summary>
        public static bool SaveService(AdditionalServices serviceData, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                success = new DbCommOther().SaveService(serviceData, cmd);
            }
            return success;
        }
        public static bool SavePackageType(PackageTypes typeData, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                success = new DbCommOther().SavePackageType(typeData, cmd);
            }
            return success;
        }
        public static bool UpdateDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                success = new DbCommOther().UpdateDeliveryCarrierSetting(deliveryCarrierSetting, cmd);
            }
            return success;
        }

        /// <summary>
        /// Delivery methods are read and updated through separate calls, each with its own
        /// connection, so no state carries over between a read and a later update.
        /// </summary>
        public static List<DeliveryMethod> GetDeliveryMethods(string connectionString)
        {
            List<DeliveryMethod> deliveryMethodList = new List<DeliveryMethod>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                deliveryMethodList = new DbCommOther().GetDeliveryMethods(cmd);
            }
            return deliveryMethodList;
        }

        public static bool UpdateDeliveryMethod(DeliveryMethod deliveryMethod, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                success = new DbCommOther().UpdateDeliveryMethod(deliveryMethod, cmd);
            }
            return success;
        }

        /// <summary>
        /// Returns carrier settings as integer-key and string pairs, unlike
        /// GetDeliveryCarriersSettings, which returns full DeliveryCarrierSetting objects.
        /// </summary>
        public static List<KeyValuePair<int, string>> GetDeliveryCarrierSettings(string connectionString)
        {
            List<KeyValuePair<int, string>> deliveryCarrierSettingsList = new List<KeyValuePair<int, string>>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                deliveryCarrierSettingsList = new DbCommOther().GetDeliveryCarrierSettings(cmd);
            }
            return deliveryCarrierSettingsList;
        }

        /// <summary>
        /// Payment methods use the same read and update pair as delivery methods, each call opening
        /// its own connection.
        /// </summary>
        public static List<PaymentMethod> GetPaymentMethods(string connectionString)
        {
            List<PaymentMethod> paymentMethodsList = new List<PaymentMethod>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                paymentMethodsList = new DbCommOther().GetPaymentMethods(cmd);
            }
            return paymentMethodsList;
        }

        public static bool UpdatePaymentMethod(PaymentMethod paymentMethod, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                success = new DbCommOther().UpdatePaymentMethod(paymentMethod, cmd);
            }
            return success;
        }

        /// <summary>
        /// Scales and scale types are read by separate calls, each opening its own connection and
        /// returning DbCommOther's list.
        /// </summary>
        public static List<Scale> GetScales(string connectionString)
        {
            List<Scale> scaleList = new List<Scale>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                scaleList = new DbCommOther().GetScales(cmd);
            }
            return scaleList;
        }

        public static List<ScaleType> GetScaleTypes(string connectionString)
        {
            List<ScaleType> scaleTypeList = new List<ScaleType>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                scaleTypeList = new DbCommOther().GetScaleTypes(cmd);
            }
            return scaleTypeList;
        }

        /// <summary>
        /// Returns from inside the using blocks; disposal of the command and connection still
        /// happens after the flag is computed.
        /// </summary>
        public static bool UpdateScales(Scale scale, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().UpdateScales(scale, cmd);
            }
        }

        /// <summary>
        /// The scale id stays a string and is passed through unparsed to DbCommOther.
        /// </summary>
        public static List<ConversionWeightToProduct> GetConvertWeightToProduct(string scaleId, string connectionString)
        {
            List<ConversionWeightToProduct> convertionList = new List<ConversionWeightToProduct>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                convertionList = new DbCommOther().GetConvertWeightToProduct(scaleId, cmd);
            }
            return convertionList;
        }

        /// <summary>
        /// The update result is returned from inside the using blocks, so the connection closes
        /// only after DbCommOther has finished.
        /// </summary>
        public static bool UpdateConvertWeightToProduct(ConversionWeightToProduct conversionWeightToProduct, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().UpdateConvertWeightToProduct(conversionWeightToProduct, cmd);
            }
        }

        /// <summary>
        /// Returns the list DbCommOther builds for database space use; the initial empty list is
        /// always replaced.
        /// </summary>
        public static List<DatabaseSpaceData> GetDatabaseSpaceUsed(string connectionString)
        {
            List<DatabaseSpaceData> databaseSpaceDataList = new List<DatabaseSpaceData>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                databaseSpaceDataList = new DbCommOther().GetDatabaseSpaceUsed(cmd);
            }
            return databaseSpaceDataList;
        }

        /// <summary>
        /// Mandatory versions and Komunikator versions are read by separate calls, each on its own
        /// connection.
        /// </summary>
        public static List<MandatoryVersion> GetMandatoryVersion(string connectionString)
        {
            List<MandatoryVersion> versionList = new List<MandatoryVersion>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                versionList = new DbCommOther().GetMandatoryVersion(cmd);
            }
            return versionList;
        }

        public static List<KomunikatorLog> GetKomunikatorVersion(string connectionString)
        {
            List<KomunikatorLog> versionList = new List<KomunikatorLog>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                versionList = new DbCommOther().GetKomunikatorVersion(cmd);
            }
            return versionList;
        }

        /// <summary>
        /// The licence status filter is a string passed through unchanged; any mapping of it to
        /// stored values happens in DbCommOther.
        /// </summary>
        public static List<DeviceLicence> GetDeviceLicences(string licenseStatus, string connectionString)
        {
            List<DeviceLicence> deviceList = new List<DeviceLicence>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                deviceList = new DbCommOther().GetDeviceLicences(licenseStatus, cmd);
            }
            return deviceList;
        }

        public static bool UpdateDeviceLicence(DeviceLicence deviceLicence, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                success = new DbCommOther().UpdateDeviceLicence(deviceLicence, cmd);
            }
            return success;
        }

        /// <summary>
        /// Unlike the update above, deletion also forwards the user id to DbCommOther along with
        /// the licence and command.
        /// </summary>
        public static bool DeleteDeviceLicence(DeviceLicence deviceLicence, string connectionString, int userId)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                success = new DbCommOther().DeleteDeviceLicence(deviceLicence, cmd, userId);
            }
            return success;
        }

        /// <summary>
        /// The procedure list is read with only the command; user_id is accepted by this method but
        /// not passed on.
        /// </summary>
        public static List<ProcedureData> GetProceduresList(string connectionString, int user_id)
        {
            List<ProcedureData> procedureList = new List<ProcedureData>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                procedureList = new DbCommOther().GetProceduresList(cmd);
            }
            return procedureList;
        }

        /// <summary>
        /// Runs the named procedure with a list of string parameters and returns the rows as a
        /// DataTable; the parameters keep the order the caller gives.
        /// </summary>
        public static DataTable ExecuteProcedure(string connectionString, List<string> paramsList, string procedureName)
        {
            DataTable procedureData = new DataTable();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                procedureData = new DbCommOther().ExecuteProcedure(paramsList, procedureName, cmd);
            }
            return procedureData;
        }

        public static List<EmailEventSetting> GetEmailEventSetting(string connectionString)
        {
            List<EmailEventSetting> emailEventSettingList = new List<EmailEventSetting>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                emailEventSettingList = new DbCommOther().GetEmailEventSetting(cmd);
            }
            return emailEventSettingList;
        }

        public static List<EmailProcedureSetting> GetEmailProcedureSetting(string connectionString)
        {
            List<EmailProcedureSetting> emailProcedureSettingList = new List<EmailProcedureSetting>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                emailProcedureSettingList = new DbCommOther().GetEmailProcedureSetting(cmd);
            }
            return emailProcedureSettingList;
        }

        /// <summary>
        /// Hands DbCommOther both the open command and the connection string, so that call has the
        /// current connection and the means to open others.
        /// </summary>
        public static bool ExecuteEmailProcedureSettings(string connectionString, int emailProcedureSettingId)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                success = new DbCommOther().ExecuteEmailProcedureSettings(cmd, emailProcedureSettingId, connectionString);
            }
            return success;
        }

        /// <summary>
        /// The setting id arrives as a string and is passed through unparsed with the command.
        /// </summary>
        public static bool DeleteEmailProcedureSetting(string connectionString, string id)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                success = new DbCommOther().DeleteEmailProcedureSetting(cmd, id);
            }
            return success;
        }

        public static bool UpdateEmailProcedureSetting(string connectionString, EmailProcedureSetting emailProcedureSetting)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                success = new DbCommOther().UpdateEmailProcedureSetting(cmd, emailProcedureSetting);
            }
            return success;
        }

        public static bool UpdateEmailEventSetting(EmailEventSetting emailEventSetting, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();

                success = new DbCommOther().UpdateEmailEventSetting(emailEventSetting, cmd);
            }
            return success;
        }

        /// <summary>
        /// Returns the backup settings list directly from inside the using blocks, so the
        /// connection closes after the list is built.
        /// </summary>
        public static List<ResponseDatabaseBackup> GetDatabaseBackupList(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetDatabaseBackupList(cmd);
            }
        }

        public static bool UpdateDatabaseBackupSetting(ResponseDatabaseBackup databaseBackup, string connectionString)
        {
            bool success = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                success = new DbCommOther().UpdateDatabaseBackupSetting(databaseBackup, cmd);
            }
            return success;
        }

        /// <summary>
        /// The backup setting id is passed as a string, and the log for that setting is returned as
        /// DbCommOther builds it.
        /// </summary>
        public static List<ResponseDatabaseBackupLog> GetDatabaseBackupLog(string id_database_backup_setting, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetDatabaseBackupLog(id_database_backup_setting, cmd);
            }
        }

        /// <summary>
        /// Starts the backup on a thread-pool task and returns true at once, so the return value
        /// never reflects whether the backup succeeded or failed.
        /// </summary>
        public static bool CreateDatabaseBackup(ResponseDatabaseBackup databaseBackup, string connectionString)
        {
            // The task is neither awaited nor stored beyond this local; it gets the connection
            // string rather than an open connection, so its lifetime is independent of this
            // method.
            Task task = Task.Run(async () => await new DbCommOther().CreateDatabaseBackup(databaseBackup, connectionString));
            return true;
        }

        public static bool CreateDatabaseBackupKomunikator(string database_backup_id, string connectionString)
        {
            // The backup setting is loaded synchronously first, so an error while loading it
            // reaches the caller, while errors during the backup itself do not.
            ResponseDatabaseBackup databaseBackup = new DbCommOther().GetDatabaseBackup(database_backup_id, connectionString);
            Task task = Task.Run(async () => await new DbCommOther().CreateDatabaseBackup(databaseBackup, connectionString));
            return true;

        }

        /// <summary>
        /// All nine filters, including the date ranges and signature status, are strings passed
        /// through unchanged to DbCommOther with the command.
        /// </summary>
        public static List<ResponseProofOfDelivery> GetProofOfDeliveryData(string routePlan, string wmsNumber, string erpNumber, string workerAssignee, string routeDateFrom, string routeDateTo, string deliveryDateFrom, string deliveryDateTo, string signatureStatus,
            string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetProofOfDeliveryData(routePlan, wmsNumber, erpNumber, workerAssignee, routeDateFrom, routeDateTo, deliveryDateFrom, deliveryDateTo, signatureStatus, cmd);
            }
        }

        /// <summary>
        /// The document head id stays a string here and is forwarded unparsed.
        /// </summary>
        public static List<ResponseProofOfDelivery> GetProofOfDeliveryDataListForDocumentHead(string idDocumentHead, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetProofOfDeliveryDataListForDocumentHead(idDocumentHead, cmd);
            }
        }



        /// ------------------------------------------ print templates ------------------------------------------

        public static List<PrintTemplateTypes> GetPrintTemplateTypes(string connectionString)
        {
            // Print template methods below each open their own connection and return DbCommOther's
            // result from inside the using blocks.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetPrintTemplateTypes(cmd);
            }
        }

        public static PrintTemplateTypes GetPrintTemplateType(int printTemplateTypeId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetPrintTemplateType(printTemplateTypeId, cmd);
            }
        }

        /// <summary>
        /// Looks up the default template for a template type id; a missing default is whatever
        /// DbCommOther returns for that case.
        /// </summary>
        public static PrintTemplate GetDefaultPrintTemplate(int printTemplateTypeId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetDefaultPrintTemplate(printTemplateTypeId, cmd);
            }
        }

        public static PrintTemplate GetPrintTemplate(int printTemplateId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetPrintTemplate(printTemplateId, cmd);
            }
        }

        /// <summary>
        /// Report generation is asynchronous but waited on with Result inside the using blocks, so
        /// the connection stays open for the whole generation; waiting outside them would dispose
        /// the connection first.
        /// </summary>
        public static string GetGeneratedReport(int documentHeadId, int printTemplateId, int printTemplateTypeId, bool linkedInventory, int workerId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetGeneratedReport(documentHeadId, printTemplateId, printTemplateTypeId, linkedInventory, workerId, cmd).Result;
            }
        }

        /// <summary>
        /// Saving is asynchronous and waited on inside the using blocks; the method returns the
        /// template object produced by DbCommOther's save.
        /// </summary>
        public static PrintTemplate SavePrintTemplate(PrintTemplate printTemplate, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().SavePrintTemplate(printTemplate, cmd).Result;
            }
        }

        public static List<DocumentPrintTemplates> GetPrintTemplateForDocument(string documentErpSettingId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                // int.Parse runs after the connection is opened; invalid text throws here, and the
                // using blocks still close the connection.
                return new DbCommOther().GetPrintTemplateForDocument(int.Parse(documentErpSettingId), cmd);
            }
        }

        public static bool UpdateDocumentPrintTemplates(DocumentPrintTemplates documentPrintTemplate, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().UpdateDocumentPrintTemplates(documentPrintTemplate, cmd);
            }
        }

        public static bool InsertDocumentPrintTemplates(List<DocumentPrintTemplates> documentPrintTemplateList, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().InsertDocumentPrintTemplates(documentPrintTemplateList, cmd);
            }
        }

        /// <summary>
        /// The only DbCommOther call in this class that receives the connection object as well as
        /// the command.
        /// </summary>
        public static bool DeleteDocumentPrintTemplates(List<DocumentPrintTemplates> documentPrintTemplateList, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().DeleteDocumentPrintTemplates(documentPrintTemplateList, cmd, conn);
            }
        }

        /// <summary>
        /// Like SavePrintTemplate, the asynchronous save is waited on while the connection is still
        /// open.
        /// </summary>
        public static DashboardTemplate SaveDashboardTemplate(DashboardTemplate dashboardTemplate, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().SaveDashboardTemplate(dashboardTemplate, cmd).Result;
            }
        }

        public static DashboardTemplate GetDashboardTemplate(int dashboardTemplateId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetDashboardTemplate(dashboardTemplateId, cmd);
            }
        }

        public static List<DashboardTemplate> GetDashboardList(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetDashboardList(cmd);
            }
        }

        /// <summary>
        /// Reads the links with an inline query instead of going through DbCommOther; each row
        /// becomes one link, and an empty table yields an empty list.
        /// </summary>
        public static List<DashboardTemplateLink> GetDashboardTemplateLinks(string connectionString)
        {
            List<DashboardTemplateLink> links = new List<DashboardTemplateLink>();

            // CreateCommand binds the command to this connection, so no separate connection
            // assignment is needed.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                // Reads every link row with no filter; the three selected column names must match
                // the names read from the reader below.
                cmd.CommandText = @"SELECT id_dashboard_template, id_worker_group, default_dashboard_template
                                FROM dashboard_template_link";
                // The reader is disposed before the command and connection, since its using block
                // sits inside theirs.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Each field is read by column name through DbCommHelper, which converts
                        // the value to int or bool.
                        DashboardTemplateLink link = new DashboardTemplateLink
                        {
                            id_dashboard_template = DbCommHelper.GetIntFromReader(dr, "id_dashboard_template"),
                            id_worker_group = DbCommHelper.GetIntFromReader(dr, "id_worker_group"),
                            default_dashboard_template = DbCommHelper.GetBooleanFromReader(dr, "default_dashboard_template")
                        };
                        links.Add(link);
                    }
                }
            }
            return links;
        }

        public static bool SaveDashboardTemplateLinks(List<DashboardTemplateLink> links, string connectionString)
        {

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                // The asynchronous save is waited on with Result inside the using blocks so the
                // connection stays open until all links are written.
                return new DbCommOther().SaveDashboardTemplateLinks(links, cmd).Result;
            }
        }

        /// <summary>
        /// The parser id stays a string and is forwarded unparsed to DbCommOther.
        /// </summary>
        public static BarcodeParser GetBarcodeParser(string barcodeParserId, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetBarcodeParser(barcodeParserId, cmd);
            }
        }

        /// ------------------------------------------ External API methods ------------------------------------------

        public static ApiLastModifyAndTimerDelay GetApiLastModifyAndTimerDelay(string connectionString)
        {
            // Combines two reads on one command: the import last-modify record first, then the
            // transfer-in timer delay added onto that same object.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                
                ApiLastModifyAndTimerDelay lastModifyAndDelay = new DbCommOther().GetApiImportLastModify(cmd);
                // When no last-modify record exists, null is returned and the timer delay query is
                // skipped entirely, so callers must handle null.
                if(lastModifyAndDelay is null) return null;
                
                // The delay is only stored when the record exists; it is written onto the object
                // just read before returning it.
                lastModifyAndDelay.TransferInTimerDelay = new DbCommOther().GetTransferInTimerDelay(cmd);

                return lastModifyAndDelay;
            }
        }

        public static bool MergeApiLastModifyAndTimerDelay(string connectionString, ApiLastModifyAndTimerDelay lastModify, int userId)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = conn.CreateCommand())
            {
                // Both merges below share this one command and open connection and run one after
                // the other.
                conn.Open();
                
                // The timer delay merge runs first and its result is discarded, so the method's
                // return value reflects only the last-modify merge.
                new DbCommOther().MergeTransferInTimerDelay(cmd, lastModify.TransferInTimerDelay, userId);
                return new DbCommOther().MergeApiImportLastModify(cmd, lastModify, userId);
            }
        }

        public static List<DocumentSignature> GetDocumentSignatureForDocumentHead(int idDocumentHead, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetDocumentSignatureForDocumentHead(idDocumentHead, cmd);
            }
        }

        public static List<PackageImage> GetPackageImage(int idDocumentHead, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetPackageImage(idDocumentHead, cmd);
            }
        }

        /// <summary>
        /// Collects custom delivery data for one carrier setting, either per configured department
        /// group or in a single lookup, appending all results into one list.
        /// </summary>
        public static List<DeliveryCustomDeliveryData> GetDeliveryCustomDeliveryDataForDeliveryCarrierSetting(int deliveryCarrierSettingId,bool useDepartments, string connectionString)
        {
            List<DeliveryCustomDeliveryData> percelNumbersWithDepartment = new List<DeliveryCustomDeliveryData>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                // With departments on, one lookup runs per group from a hidden general setting;
                // otherwise a single lookup runs with no department value.
                if (useDepartments)
                {
                    // Reads the hidden general setting by key on the same open command before any
                    // lookups are made.
                    ResponseGeneralSettingHidden melneniaMultipleDepartments = CommonFunctions.GetGeneralSettingHiddenEntry(cmd, "VELMERIA_MELNENIA_MULTIPLE_DEPARTMENTS");

                    List<string> melneniaMultipleDepartmentsList = new List<string>();
                    // The setting is used only when Int_value is 1 and String_value is non-empty;
                    // in every other case the single fallback entry below is used.
                    if(melneniaMultipleDepartments.Int_value == 1 && !string.IsNullOrEmpty(melneniaMultipleDepartments.String_value))
                    {
                        // string example: "8|180|181;18|371;38|481|482|483|484"
                        melneniaMultipleDepartmentsList = melneniaMultipleDepartments.String_value.Split(';').ToList();
                    }
                    else
                    {
                        // Fallback gives exactly one group, so one lookup still runs; splitting it
                        // on '|' gives three empty fields, and the first one is passed on.
                        melneniaMultipleDepartmentsList.Add("||");
                    }
                    foreach (string deliveryMethodFromGeneralSetting in melneniaMultipleDepartmentsList)
                    {
                        // Each group is split on '|' and only its first field is passed; for
                        // "8|180|181;18|371" the groups are "8|180|181" and "18|371", so the
                        // lookups use "8" then "18".
                        List<string> deliveryMethodParam = deliveryMethodFromGeneralSetting.Split('|').ToList();
                        percelNumbersWithDepartment.AddRange(new PackageDeliveryMethods().getDeliveryCustomDeliveryData(cmd, deliveryMethodParam?[0], deliveryCarrierSettingId));
                    }
                    
                }
                else
                {
                    // Without departments, null is passed as the department value and all results
                    // come from this one call.
                    percelNumbersWithDepartment.AddRange(new PackageDeliveryMethods().getDeliveryCustomDeliveryData(cmd, null, deliveryCarrierSettingId));
                }
                // Results from every lookup are returned in the order the groups were processed,
                // with nothing removed.
                return percelNumbersWithDepartment;
            }
        }

        /// <summary>
        /// Returns the event type list from inside the using blocks, so the connection closes after
        /// the list is built.
        /// </summary>
        public static List<EventType> GetEventTypesList(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommOther().GetEventTypesList(cmd);
            }
        }

    }
}
