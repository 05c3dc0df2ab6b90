/*
 * Exposes the Android client's service operations as thin wrappers. Each method passes the shared
 * request header to AuthHeader and converts the client's string arguments into ints, nullable
 * ints, booleans or dates. It then calls the static business-logic classes with
 * header.connectionString, and failures are logged through CommonFunctions.LogException under an
 * operation label and rethrown, so the client still receives the error. Closing a document has its
 * own flow: the three-argument CloseDocumentHead uses document setting 2017 to decide whether to
 * split the document into linked documents, and then the six-argument overload closes it and
 * starts label printing in the background. CloseCompletedPickingDocuments likewise starts export
 * in the background unless setting 1007 or 1049 blocks it.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using WMS.Domain.Android;
using WMS.Domain.Android.Response;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.Interfaces;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.WebService.Komunikator;

namespace WMS.WebService
{
    public partial class AndroidCommonApi : IAndroidCommonApi
    {
        /// <summary>
        /// Returns without touching header or the database, so a true result shows only that the
        /// service answers, not that the header or database connection is valid.
        /// </summary>
        public bool Ping()
        {
            return true;
        }

        public Worker CheckPin(string pin)
        {
            try
            {
                // An AuthHeader is built over header and thrown away at once, so its only effect
                // is whatever its constructor does, and that runs before any database work. Every
                // method below except the six-argument CloseDocumentHead and Ping starts the same
                // way.
                new AuthHeader(header);
                return LoginMethods.CheckPin(pin, header.connectionString);
            }
            catch (Exception e)
            {
                // The label passed to LogException is what identifies the failing operation in the
                // log. After logging, the exception is thrown again so the client's call still
                // fails.
                CommonFunctions.LogException(e, "CheckPin", header, ShowAllMessages);
                throw e;
            }
        }

        public string getCompanyId()
        {
            try
            {
                new AuthHeader(header);
                return LoginMethods.getCompanyId(header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getCompanyId", header, ShowAllMessages);
                throw e;
            }
        }

        public string getGeneralSetting(string setting)
        {
            try
            {
                new AuthHeader(header);
                return LoginMethods.getGeneralSetting(setting, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "getGeneralSetting", header, ShowAllMessages);
                throw e;
            }
        }

        public List<WorkerMenu> GetMenuForWorker(string workerId)
        {
            try
            {
                new AuthHeader(header);
                // Convert.ToInt32 turns a null workerId into 0, while text that is not a number,
                // such as "abc", throws FormatException, which is logged and rethrown.
                return MenuMethods.GetMenuForWorker(Convert.ToInt32(workerId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetMenuForWorker", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseDocumentSettingList GetDocumentSettings(string document_erp_setting_id)
        {
            try
            {
                new AuthHeader(header);
                return MenuMethods.GetDocumentSettings(Convert.ToInt32(document_erp_setting_id), header.connectionString);
            }
            catch (Exception e)
            {
                // Failures here are logged under the label "GetSettingsForDocument", not under the
                // method's own name.
                CommonFunctions.LogException(e, "GetSettingsForDocument", header, ShowAllMessages);
                throw e;
            }
        }

        public List<ResponseBarcodeParserSetting> GetBarcodeParserSettings(string document_erp_setting_id)
        {
            try
            {
                new AuthHeader(header);
                return MenuMethods.GetBarcodeParserSettings(Convert.ToInt32(document_erp_setting_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetBarcodeParserSettings", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Entry point for closing a document from the device. It checks document setting 2017 and,
        /// when the setting asks for it, splits the document into linked documents by position
        /// detail before every resulting document is closed and printed together.
        /// </summary>
        public ResponseBoolean CloseDocumentHead(string worker_id, string document_head_id, string defaultNumberOfPackages)
        {
            try
            {
                new AuthHeader(header);
                // Parsing both ids with int.Parse here means a missing or non-numeric id throws
                // before any connection is opened.
                int document_head_id_num = int.Parse(document_head_id);
                int worker_id_num = int.Parse(worker_id);
                using (SqlConnection conn = new SqlConnection(header.connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand("", conn))
                    {
                        // The connection stays open for the setting lookup, the slicing queries
                        // and the creation of linked documents. All of them share this one
                        // SqlCommand.
                        conn.Open();

                        //Check if we are supposed to create linked tasks
                        Domain.Response.ResponseDocumentSetting divideIntoTasksByLocation = CommonFunctions.GetDocumentSetting(cmd, null, null, Convert.ToInt32(document_head_id), false, 2017);
                        // Setting 2017 switches on the split path only when it exists and its
                        // Int_value is exactly 1. A missing setting or any other value, such as 0
                        // or 2, closes the document normally with labels printed and no extra
                        // document list.
                        if (divideIntoTasksByLocation == null || divideIntoTasksByLocation.Int_value != 1)
                        {
                            return CloseDocumentHead(worker_id, document_head_id, defaultNumberOfPackages, true, null, header.connectionString);
                        }

                        DbCommOrder dbCommOrder = new DbCommOrder();
                        DbCommPosition dbCommPosition = new DbCommPosition();

                        List<string> documentHeadIdList = new List<string>();

                        //Get document head
                        DbCommDocumentHead dbCommDocumentHead = new DbCommDocumentHead();
                        // The head is loaded with its positions before slicing because
                        // createLinkedDocuments receives it as the source for any linked documents
                        // it builds.
                        Domain.Manager.Internal.DocumentHead documentHead = dbCommDocumentHead.GetDocumentHeadWithPositions(cmd, int.Parse(document_head_id));

                        //Slice positions by Document Position Detail sliceable fields (locations, serial numbers etc.)
                        List<int> documentHeadIdSliceList = DocumentHeadMethods.DatabaseAccess.getPickingHeadIdsFromDocumentHeadIdForDocumentSplit(cmd, int.Parse(document_head_id), int.Parse(worker_id));

                        //If there are more document heads after slicing the document head
                        if (documentHeadIdSliceList.Count > 1)
                        {
                            //We determine if this is the first time - if the document has never been created before
                            if (!CommonFunctions.checkIfLinkedDocumentsAlreadyCreated(Convert.ToInt32(document_head_id), cmd))
                            {
                                //We apply the changes into the tasks
                                documentHeadIdList = CommonFunctions.createLinkedDocuments(int.Parse(document_head_id), cmd, documentHeadIdSliceList, int.Parse(worker_id), documentHead, defaultNumberOfPackages);
                            }
                            else//This operation has been already completed at least once on this document
                            {
                                //We retrieve all relevant document head id's but no creations are done
                                documentHeadIdList = DocumentHeadMethods.DatabaseAccess.getAllDocumentsFromDocumentSplit(cmd, int.Parse(document_head_id), int.Parse(worker_id));
                            }
                            //close/print on this batch of documents
                            var printLabels = true;
                            // printLabels is always true here, so both branches print. The split
                            // branch differs only in passing documentHeadIdList, which lets label
                            // printing cover every linked document. For example, if slicing
                            // returned ids 101 and 102, the list holds the linked documents
                            // created or found for them.
                            return CloseDocumentHead(worker_id, document_head_id, defaultNumberOfPackages, printLabels, documentHeadIdList, header.connectionString);
                        }
                        else
                        {
                            // Reached when slicing yields zero or one head id, for example only
                            // 101, so there is nothing to split and the document is closed on its
                            // own.
                            return CloseDocumentHead(worker_id, document_head_id, defaultNumberOfPackages, true, null, header.connectionString);
                        }

                    }
                }

            }
            catch (Exception e)
            {
                // getAllExceptions gathers the exception chain into one string so the fatal log
                // line also records inner errors. The bare throw rethrows the same exception
                // object after logging.
                string exceptions = CommonFunctions.getAllExceptions(e);
                Log.Fatal("CloseDocumentHead -> Document ID: " + document_head_id + ", error: " + exceptions);
                throw;
            }
        }

        /// <summary>
        /// Performs the actual close and returns DocumentHeadMethods' result straight away. It
        /// builds no AuthHeader itself and takes header.user_id as the closing user, so it relies
        /// on header already being set by the calling request.
        /// </summary>
        public ResponseBoolean CloseDocumentHead(string worker_id, string document_head_id, string defaultNumberOfPackages, bool printLabels, List<string> documentHeadIdList, string connectionString)
        {
            try
            {
                // The document is closed synchronously before any printing starts. If this call
                // throws, no print task is started and the error goes to the catch below.
                ResponseBoolean result = DocumentHeadMethods.CloseDocumentHead(Convert.ToInt32(worker_id), Convert.ToInt32(document_head_id), header.user_id, connectionString);
                // Printing runs on a pool thread and is not awaited, so the client gets the close
                // result without waiting for labels. Exceptions thrown inside this task never
                // reach the catch of this method.
                Task t = Task.Run(() =>
                {
                    if (printLabels && result != null)
                    {
                        string socket = "";
                        // The printer socket comes from the device's mobile_device_setting when
                        // the close result carries one. Otherwise it falls back to the general
                        // DefaultSocket setting.
                        if (result.mobile_device_setting != null)
                            socket = result.mobile_device_setting.OutputSocketIp;
                        else
                            socket = LoginMethods.getGeneralSetting(Domain.Manager.Manager.GeneralSettings.DefaultSocket.ToString(), connectionString);

                        // With no socket configured, printing is skipped silently and the close
                        // result is unaffected.
                        if (string.IsNullOrEmpty(socket))
                            return;

                        List<string> packageidList = null;
                        if (result.createdPackages != null && result.createdPackages.Count > 0)
                        {
                            // Only packages created by this close are listed. When none were
                            // created, the list stays null and printDocumentLabels receives null
                            // rather than an empty list.
                            packageidList = result.createdPackages.Select(p => p.id).ToList();
                        }
                        CommonFunctions.printDocumentLabels(Convert.ToInt32(document_head_id), socket, packageidList, worker_id, defaultNumberOfPackages, documentHeadIdList, connectionString);

                    }
                });
                return result;
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CloseDocumentHead", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// package_date is optional. An empty or null value sends a null date, and any other value
        /// must match yyyy-MM-dd exactly, with a four-digit year and two-digit month and day, or
        /// ParseExact throws FormatException, which is logged and rethrown.
        /// </summary>
        public ResponseBoolean CheckIfDocumentOneHundredPercentFilled(string document_head_id, string package_date)
        {
            try
            {
                new AuthHeader(header);
                DateTime? ts = !string.IsNullOrEmpty(package_date) ? DateTime.ParseExact(package_date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : (DateTime?)null;
                return DocumentHeadMethods.CheckIfDocumentOneHundredPercentFilled(Convert.ToInt32(document_head_id), ts, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CheckIfDocumentOneHundredPercentFilled", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseBoolean CheckIfWorkerHasDocumentErpSetting(string workerId, string idDocumentType)
        {
            try
            {
                new AuthHeader(header);
                // int.Parse throws on a null, empty or non-numeric id, unlike the Convert.ToInt32
                // calls elsewhere, which turn null into 0.
                return DocumentHeadMethods.CheckIfWorkerHasDocumentErpSetting(int.Parse(workerId), int.Parse(idDocumentType), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CheckIfWorkerHasDocumentErpSetting", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Closes every completed picking document for the worker and ERP setting, then starts
        /// background export for the documents that closed successfully, unless the settings block
        /// export.
        /// </summary>
        public ResponseCloseCompletedPickingDocuments CloseCompletedPickingDocuments(string worker_id, string document_erp_setting_id)
        {
            try
            {
                new AuthHeader(header);
                ResponseCloseCompletedPickingDocuments resultCloseCompletedDocuments = DocumentHeadMethods.CloseCompletedPickingDocuments(Convert.ToInt32(worker_id), Convert.ToInt32(document_erp_setting_id), header.user_id, header.connectionString);
                // When document setting 1007 has Int_value 1, no export is started and only an
                // information line is logged. A missing setting makes the ?. expression null,
                // which is not equal to 1, so export goes ahead.
                if (CommonFunctions.GetDocumentSetting(null, connectionString: header.connectionString, id_document_erp_setting: Convert.ToInt32(document_erp_setting_id), id_setting_type: 1007)?.Int_value != 1)
                {
                    // Setting 1049 with Int_value 1 likewise suppresses export. It is checked only
                    // when 1007 has not already blocked it.
                    if (CommonFunctions.GetDocumentSetting(null, connectionString: header.connectionString, id_document_erp_setting: Convert.ToInt32(document_erp_setting_id), id_setting_type: 1049)?.Int_value != 1)
                    {
                        Log.Verbose("CloseCompletedPickingDocuments -> tik pred klicem za exportDocument");

                        // Export starts only when the close reported at least one successful
                        // document id. An empty or missing list starts no task.
                        if (resultCloseCompletedDocuments != null && resultCloseCompletedDocuments.successDocumentHeadIdList != null && resultCloseCompletedDocuments.successDocumentHeadIdList.Count > 0)
                        {
                            // Export is not awaited, so the response returns before documents are
                            // exported. Each document is exported in turn on one ExportDocument
                            // instance, and an exception stops the remaining ones without reaching
                            // the caller.
                            Task t = Task.Run(() =>
                            {
                                ExportDocument exportDocument = new ExportDocument();
                                foreach (int documentHeadId in resultCloseCompletedDocuments.successDocumentHeadIdList)
                                {
                                    exportDocument.exportDocument(header.connectionString, documentHeadId, Convert.ToInt32(worker_id));
                                }
                            });
                        }

                    }
                    else
                    {
                        Log.Information("CloseCompletedPickingDocuments -> Vklopljeno je WMS naročilo. Dokument z document_erp_setting_id " + document_erp_setting_id + " ne bo izvožen v ERP");
                    }
                }
                else
                {
                    Log.Information("CloseCompletedPickingDocuments -> dokumenti z document_erp_setting_id " + document_erp_setting_id + " ne bodo izvoženi v ERP. Vklopljena je blokada izvoza");
                }
                // The close result is returned whether or not export was started or blocked.
                return resultCloseCompletedDocuments;
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "CloseCompletedPickingDocuments", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseBoolean DeleteDocumentHead(string document_head_id, string id_document_erp_setting)
        {
            try
            {
                new AuthHeader(header);
                // Passes header.user_id as the acting user, so deletion is attributed to the
                // authenticated caller rather than to a worker id from the client.
                return DocumentHeadMethods.DeleteDocumentHead(header.user_id, Convert.ToInt32(document_head_id), Convert.ToInt32(id_document_erp_setting), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "DeleteDocumentHead", header, ShowAllMessages);
                throw e;
            }
        }

        // DocumentPositionDetail
        public ResponseLocation GetLocation(string warehouse_id, string barcode, string location_id, string rssi)
        {
            try
            {
                new AuthHeader(header);
                int data;
                // TryParse leaves an id null when it is missing or not a number, such as "" or
                // "abc", instead of failing. The same data variable is reused for all three
                // parses, which works because each result is copied out in its own expression.
                int? warehouse_id_num = int.TryParse(warehouse_id, out data) ? new Nullable<int>(data) : null;
                int? location_id_num = int.TryParse(location_id, out data) ? new Nullable<int>(data) : null;
                int? rssiNum = int.TryParse(rssi, out data) ? new Nullable<int>(data) : null;
                // The device id from the header is passed along with the optional rssi, so the
                // lookup can also use device and signal information, not only the barcode.
                String deviceId = header.device_id;
                return DocumentPositionDetailMethods.GetLocation(barcode, warehouse_id_num, location_id_num, header.connectionString, rssiNum, deviceId);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetLocation", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Turns the string arguments into typed options and triggers the devices tied to a
        /// location. Without a numeric location_id it returns false and triggers nothing.
        /// </summary>
        public bool TriggerExternalDevices(string location_id, string document_erpsetting_id, string pricer_search_tag, string pricer_flash_led, string product_id, string pickToLight_amount)
        {
            try
            {
                new AuthHeader(header);
                int data;
                int? locationId = int.TryParse(location_id, out data) ? data : (int?)null;
                // A missing or non-numeric ERP setting id becomes -1 rather than null, so the
                // business method always receives an int.
                int documentErpSettingId = int.TryParse(document_erpsetting_id, out data) ? data : -1;
                int? pricerFlashLedInt = int.TryParse(pricer_flash_led, out data) ? data : (int?)null;
                bool? pricerFlashLedBool = null;
                int? pickToLightAmount = int.TryParse(pickToLight_amount, out data) ? data : (int?)null;
                int? product_ID = int.TryParse(product_id, out data) ? data : (int?)null;

                // Only "1" and "0" set the flash option, to true and false respectively. Any other
                // value, such as "2" or "", leaves it null.
                if (pricerFlashLedInt == 1) pricerFlashLedBool = true;
                else if (pricerFlashLedInt == 0) pricerFlashLedBool = false;

                if (locationId.HasValue)
                    return DocumentPositionDetailMethods.TriggerExternalDevices(locationId.Value, pricer_search_tag, pricerFlashLedBool, documentErpSettingId, product_ID, pickToLightAmount, header.connectionString);

                else return false;
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "TriggerExternalDevices", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseLocationList GetLocationList(string offset, string limit, string warehouse_id, string content, string leaves, string empty, string ignore_blockade, string document_head_id, string hide_scan_only_locations)
        {
            try
            {
                new AuthHeader(header);
                int data;
                int? warehouse_id_num = int.TryParse(warehouse_id, out data) ? new Nullable<int>(data) : null;
                int? document_head_id_num = int.TryParse(document_head_id, out data) ? new Nullable<int>(data) : null;
                // Convert.ToBoolean reads "true" or "false" in any letter case and turns null into
                // false. Convert.ToInt32 turns null into 0, so a missing offset or limit becomes
                // 0, while non-numeric text throws.
                return DocumentPositionDetailMethods.GetLocationList(Convert.ToInt32(offset), Convert.ToInt32(limit), warehouse_id_num, content, Convert.ToBoolean(leaves), Convert.ToBoolean(empty), Convert.ToBoolean(ignore_blockade), document_head_id_num, Convert.ToBoolean(hide_scan_only_locations), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetLocationList", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseLocationList GetWarehousesOfLocation(string barcode)
        {
            try
            {
                new AuthHeader(header);
                return LocationMethods.GetWarehousesOfLocation(barcode, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetWarehousesOfLocation", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseProductList GetProducts(string id, string warehouse_id, string barcode, string idDocumentHeadString)
        {
            try
            {
                new AuthHeader(header);
                int data;
                int? id_num = int.TryParse(id, out data) ? new Nullable<int>(data) : null;
                int? warehouse_id_num = int.TryParse(warehouse_id, out data) ? new Nullable<int>(data) : null;
                int? idDocumentHead = int.TryParse(idDocumentHeadString, out data) ? new Nullable<int>(data) : null;
                // Passes true as the fourth argument together with the optional document head,
                // whereas GetProductsAllowEmptyResult passes false and no document head. Any
                // difference in behaviour comes from that flag.
                return DocumentPositionDetailMethods.GetProducts(id_num, barcode, warehouse_id_num, true, idDocumentHead, header.connectionString);
            }
            catch (Exception e)
            {
                // Failures are logged under "GetProduct", the same label used by
                // GetProductsAllowEmptyResult and the SSCC searches, so the label alone does not
                // identify which method failed.
                CommonFunctions.LogException(e, "GetProduct", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseProductList GetProductsAllowEmptyResult(string id, string warehouse_id, string barcode)
        {
            try
            {
                new AuthHeader(header);
                int data;
                int? id_num = int.TryParse(id, out data) ? new Nullable<int>(data) : null;
                int? warehouse_id_num = int.TryParse(warehouse_id, out data) ? new Nullable<int>(data) : null;

                // Calls the same business method as GetProducts, but with false for the fourth
                // argument and null for the document head.
                return DocumentPositionDetailMethods.GetProducts(id_num, barcode, warehouse_id_num, false, null, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProduct", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseProductList GetProductList(string offset, string limit, string content, string location_barcode, string warehouse_id, string services_only)
        {
            try
            {
                new AuthHeader(header);
                // An empty warehouse_id becomes null, but a non-empty value must be numeric or
                // Convert.ToInt32 throws. This differs from the TryParse style above, which would
                // map bad text to null.
                int? warehouse_id_num = !string.IsNullOrEmpty(warehouse_id) ? new Nullable<int>(Convert.ToInt32(warehouse_id)) : null;
                string location_barcode1 = !string.IsNullOrEmpty(location_barcode) ? location_barcode : null;
                // An empty or null services_only defaults to false, and an empty location barcode
                // is sent as null, so the business method never sees an empty string for either.
                bool services_only1 = !string.IsNullOrEmpty(services_only) ? Convert.ToBoolean(services_only) : false;
                return DocumentPositionDetailMethods.GetProductList(Convert.ToInt32(offset), Convert.ToInt32(limit), content, location_barcode1, warehouse_id_num, services_only1, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProductList", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseSscc GetSsccSearch(string id, string barcode)
        {
            try
            {
                new AuthHeader(header);
                int data;
                int? id_num = int.TryParse(id, out data) ? new Nullable<int>(data) : null;
                // Always passes true for the third argument. Both SSCC lookups log their failures
                // under "GetProduct".
                return DocumentPositionDetailMethods.GetSsccSearch(id_num, barcode, true, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProduct", header, ShowAllMessages);
                throw e;
            }
        }

        public List<ResponseSscc> GetSsccSearchList(string offset, string limit, string barcode)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetSsccSearchList(Convert.ToInt32(offset), Convert.ToInt32(limit), barcode, true, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProduct", header, ShowAllMessages);
                throw e;
            }
        }

        public List<ResponseProductAlternativeBarcode> GetBarcodesForProduct(string product_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetBarcodesForProduct(Convert.ToInt32(product_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetBarcodesForProduct", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseBoolean ProductBarcodeSetAmountInPack(string product_barcode_id, string amount_in_pack)
        {
            try
            {
                new AuthHeader(header);
                // Both ids go through Convert.ToInt32, so a null argument reaches the business
                // method as 0 instead of failing here.
                return DocumentPositionDetailMethods.ProductBarcodeSetAmountInPack(Convert.ToInt32(product_barcode_id), Convert.ToInt32(amount_in_pack), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ProductBarcodeSetAmountInPack", header, ShowAllMessages);
                throw e;
            }
        }


        public ResponseBoolean ProductAddBarcode(string product_id, string barcode, string code, string worker_id)
        {
            try
            {
                new AuthHeader(header);
                // The worker id is sent with the new barcode, so the addition is recorded against
                // that worker, while code is passed through unchanged.
                return DocumentPositionDetailMethods.ProductAddBarcode(Convert.ToInt32(product_id), barcode, code, Convert.ToInt32(worker_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ProductAddBarcode", header, ShowAllMessages);
                throw e;
            }
        }

        public List<ResponseSerial> GetSerialList(string offset, string limit, string content, string product_id, string sort_by_id_desc, string only_in_stock)
        {
            try
            {
                new AuthHeader(header);
                // An empty product_id means no product filter, sent as null. Both flags use
                // Convert.ToBoolean, so a missing flag counts as false.
                int? product_id_num = !string.IsNullOrEmpty(product_id) ? new Nullable<int>(Convert.ToInt32(product_id)) : null;
                return DocumentPositionDetailMethods.GetSerialList(Convert.ToInt32(offset), Convert.ToInt32(limit), content, product_id_num, Convert.ToBoolean(sort_by_id_desc), Convert.ToBoolean(only_in_stock), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetSerialList", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseProductInfo GetProductInfo(string product_id)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetProductInfo(Convert.ToInt32(product_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProductInfo", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseProductSerial GetProductSerialDueDate(string product_id, string serial)
        {
            try
            {
                new AuthHeader(header);
                return DocumentPositionDetailMethods.GetProductSerialDueDate(Convert.ToInt32(product_id), serial, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProductSerialDueDate", header, ShowAllMessages);
                throw e;
            }
        }

        public ResponseProductList GetProductsByFilterQuery(string query)
        {
            try
            {
                new AuthHeader(header);
                // The query text is passed on unchanged with null as the second argument. Any
                // filtering is done entirely by GetProductForQuery.
                return DocumentPositionDetailMethods.GetProductForQuery(query, null, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetProductsByFilterQuery", header, ShowAllMessages);
                throw e;
            }
        }

        //Customer
        public ResponseCustomerList GetCustomerList(string offset, string limit, string department, string content)
        {
            try
            {
                new AuthHeader(header);
                // header.user_id is passed alongside the search text, so the customer list is
                // produced for the authenticated user. The department flag follows
                // Convert.ToBoolean rules, so null means false.
                return DocumentHeadMethods.GetCustomerList(content, Convert.ToInt32(offset), Convert.ToInt32(limit), Convert.ToBoolean(department), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetCustomerList", header, ShowAllMessages);
                throw e;
            }
        }

        //Store
        public ResponseLocationList GetWarehouseList(string offset, string limit, string warehouse_type, string id_document_erp_setting, string content)
        {
            try
            {
                new AuthHeader(header);
                // warehouse_type and id_document_erp_setting are both required as ints. A null
                // value becomes 0 and is still sent, rather than being treated as no filter.
                return DocumentHeadMethods.GetWarehouseList(content, Convert.ToInt32(offset), Convert.ToInt32(limit), Convert.ToInt32(warehouse_type), Convert.ToInt32(id_document_erp_setting), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetWarehouseList", header, ShowAllMessages);
                throw e;
            }
        }

        //Truck
        public ResponseTruckList GetTruckList(string offset, string limit, string id_document_erp_setting, string content)
        {
            try
            {
                new AuthHeader(header);
                // Paging follows the same pattern as the other list calls: offset and limit come
                // from the client as strings and are converted here.
                return DocumentHeadMethods.GetTruckList(content, Convert.ToInt32(offset), Convert.ToInt32(limit), Convert.ToInt32(id_document_erp_setting), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetTruckList", header, ShowAllMessages);
                throw e;
            }
        }

        //Worker
        public ResponseWorkerList GetWorkerList(string offset, string limit, string id_document_erp_setting, string content, string useWorkerGroupPermission20String)
        {
            try
            {
                new AuthHeader(header);
                // bool.Parse, unlike Convert.ToBoolean, throws when the flag is null, so the
                // client must always send "true" or "false", in any letter case.
                var useWorkerGroupPermission20 = bool.Parse(useWorkerGroupPermission20String);
                return DocumentHeadMethods.GetWorkerList(content, Convert.ToInt32(offset), Convert.ToInt32(limit), Convert.ToInt32(id_document_erp_setting), useWorkerGroupPermission20, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetWorkerList", header, ShowAllMessages);
                throw e;
            }
        }

        //Document type
        public ResponseDocumentTypeList GetDocumentTypeList(string offset, string limit, string idDocumentType, string content)
        {
            try
            {
                new AuthHeader(header);
                // idDocumentType becomes 0 when null. Non-numeric text throws FormatException,
                // which is logged under GetDocumentTypeList and rethrown.
                return DocumentHeadMethods.GetDocumentTypeList(content, Convert.ToInt32(offset), Convert.ToInt32(limit), Convert.ToInt32(idDocumentType), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "GetDocumentTypeList", header, ShowAllMessages);
                throw e;
            }
        }
    }
}
