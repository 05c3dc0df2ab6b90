#pragma warning disable 1591
#pragma warning disable 1587

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Xml.Serialization;
using WMS.Domain.Enumerators;
//using WMS.WebService.Android.AndroidHub;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.WebService.ExceptionClasses;
using WMS.WebService.SupportClasses;
using WMS.WebService.Android.DatabaseClasses;
//using WMS.WebService.Android.SupportClasses;
using Serilog;
using WMS.WebService.Android.BusinessLogic;
using System.Linq;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {
            /// <summary>
            /// Loads one document head with its customer, locations, creator and closer for the
            /// picking search. When no row is found, a BusinessLogicException is thrown, but the
            /// catch below logs it and an empty ResponseDocumentHead is still returned. Callers
            /// must check id to tell a miss from a hit.
            /// </summary>
            public static ResponseDocumentHead getPickingSearchDocumentHeadById(int id_document_head, SqlCommand command)
            {
                ResponseDocumentHead document = new ResponseDocumentHead();

                try
                {
                    command.CommandText = @"SELECT document_head.id, document_head.id_document_erp_setting, customer.name, wms_head_number, erp_head_number, document_head.id_location_from, document_head.id_location_to, 
                                        v_de.has_positions, document_head.id_status, v_ln.location_from_name, v_ln.location_to_name, document_head.id_customer, customer.city, customer.country, customer.country_code,
                                        create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt, close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt, customer.postal_code,
                                        document_erp_setting.id_document_type, picking_Head.erp_head, picking_Head.predetermined_document_erp_head, picking_erp_setting.id_document_type picking_document_type, 
                                        location_to.blockade location_to_blockade, location_to.barcode location_to_barcode, location_from.blockade location_from_blockade, location_from.barcode location_from_barcode
                                        FROM document_head 
                                        LEFT JOIN location location_to ON location_to.id = document_head.id_location_to
                                        LEFT JOIN location location_from ON location_from.id = document_head.id_location_from
                                        LEFT JOIN picking_head_link ON picking_head_link.id_document_head = document_head.id
                                        LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                                        LEFT JOIN document_erp_setting picking_erp_setting ON picking_erp_setting.id = picking_Head.id_document_erp_setting 
                                        LEFT JOIN customer ON customer.id = document_head.id_customer 
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting 
                                        LEFT JOIN v_document_head_location_names v_ln ON v_ln.id_document_head = document_head.id 
                                        LEFT JOIN v_document_head_empty v_de ON v_de.id_document_head = document_head.id 
                                        LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                        LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                        LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                        LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker 
                                        WHERE document_head.id = @id_document_head";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", id_document_head);

                    // The reader must be disposed before the descendant lookups below run. They
                    // reuse the same command, and one connection cannot keep an open reader while
                    // another command executes on it.
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            document.id = DbCommHelper.GetIntFromReader(reader, "id");
                            document.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                            document.customer_id = DbCommHelper.GetIntFromReader(reader, "id_customer");
                            document.customer_city = DbCommHelper.GetStringFromReader(reader, "city");
                            document.customer_country = DbCommHelper.GetStringFromReader(reader, "country");
                            document.customer_country_code = DbCommHelper.GetStringFromReader(reader, "country_code");
                            document.customer_postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code");
                            document.document_wms_head = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                            document.erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                            document.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting");
                            // has_positions comes from a LEFT JOIN view, so a document missing
                            // from the view reads as 0.
                            document.has_positions = DbCommHelper.GetIntFromReader(reader, "has_positions", 0);
                            document.location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from");
                            document.location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to");
                            document.location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name");
                            document.location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name");
                            document.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                            document.insertWorkerName = DbCommHelper.GetStringFromReader(reader, "insert_worker_name");
                            document.insertDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_dt");
                            document.closeWorkerName = DbCommHelper.GetStringFromReader(reader, "close_worker_name");
                            document.closeDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "close_dt");
                            document.id_document_type = DbCommHelper.GetIntFromReader(reader, "id_document_type");
                            document.pickingErpHead = DbCommHelper.GetStringFromReader(reader, "erp_head");
                            document.pickingPredeterminedErpHead = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head");
                            document.pickingDocumentType = DbCommHelper.GetIntFromReader(reader, "picking_document_type");
                            document.location_to_has_descendants = DbCommHelper.GetBooleanFromReader(reader, "id_document_type");
                            document.location_from_has_descendants = DbCommHelper.GetBooleanFromReader(reader, "id_document_type");
                            document.location_to_blockade = DbCommHelper.GetIntFromReader(reader, "location_to_blockade");
                            document.location_to_barcode = DbCommHelper.GetStringFromReader(reader, "location_to_barcode");
                            document.location_from_blockade = DbCommHelper.GetIntFromReader(reader, "location_from_blockade");
                            document.location_from_barcode = DbCommHelper.GetStringFromReader(reader, "location_from_barcode");
                        }
                        else
                        {
                            Log.Error("getPickingSearchDocumentHeadById -> BusinessLogicException: " + EnumErrorMsg.DOCUMENT_SEARCH_BY_ID_RETURNED_NO_RESULT);
                            throw new Domain.Exceptions.BusinessLogicException(EnumErrorMsg.DOCUMENT_SEARCH_BY_ID_RETURNED_NO_RESULT, null);
                        }
                    }

                    // The descendant flags are only recomputed for locations that are set. For a
                    // null location, the value read from the row above is kept.
                    if (document.location_from_id.HasValue)
                    {
                        document.location_from_has_descendants = MasterData.isWarehouseHasDescendants(command, document.location_from_id.Value);
                    }

                    if (document.location_to_id.HasValue)
                    {
                        document.location_to_has_descendants = MasterData.isWarehouseHasDescendants(command, document.location_to_id.Value);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("getPickingSearchDocumentHeadById -> error: " + ex.Message);
                }

                return document;
            }

            /// <summary>
            /// Returns true when the document is linked to a picking head whose type is a cargo
            /// list or a shipping list type. It returns false when there is no link. Only the first
            /// row is used when several links exist.
            /// </summary>
            public static bool isDocumentCreatedFromCargoList(SqlCommand command, int cargo_document_head_id)
            {
                command.CommandText = @"SELECT ds.id_document_type FROM picking_head_link phl
                                        JOIN picking_head ph on ph.id = phl.id_picking_head
                                        JOIN document_erp_setting ds on ds.id = ph.id_document_erp_setting 
                                        WHERE id_document_head = @inventory_head_id";

                command.Parameters.Clear();

                command.Parameters.AddWithValue("@inventory_head_id", cargo_document_head_id);

                object result = command.ExecuteScalar();

                if (result == null) return false;
                else
                {
                    if (EnumDocumentTypeSelector.DOCUMENT_TYPES_CARGO_LIST.Contains(Convert.ToInt32(result))) return true;
                    else
                    {
                        if (EnumDocumentTypeSelector.DOCUMENT_TYPES_SHIPPING_LIST.Contains(Convert.ToInt32(result))) return true;
                    }
                    return false;
                }

            }

            /// <summary>
            /// Returns the ERP setting ids the worker may use, as strings, leaving out goods
            /// takeover documents. Because of the WHERE on document_erp_setting, worker rows
            /// without a matching setting are dropped too. Errors are logged and give an empty or
            /// partial list.
            /// </summary>
            public static List<string> getDocumentsForWorker(SqlCommand command, int workerId)
            {
                List<string> list = new List<string>();
                try
                {
                    command.CommandText = @"SELECT id_document_erp_setting 
                                            FROM worker_document
                                            LEFT JOIN document_erp_setting ON document_erp_setting.id = worker_document.id_document_erp_setting
                                            WHERE id_worker = @workerId AND document_erp_setting.id_document_type != @idDocumentType";

                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@workerId", workerId);
                    command.Parameters.AddWithValue("@idDocumentType", EnumDocumentType.GOODS_TAKEOVER_DOCUMENT);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting").ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("getDocumentsForWorker -> error: " + ex.Message);
                }

                return list;
            }

            /// <summary>
            /// Returns the distinct picking ERP setting ids reachable from the worker's documents,
            /// as strings. Worker documents without a picking link are filtered out by the IS NOT
            /// NULL condition.
            /// </summary>
            public static List<string> getPickingDocumentsForWorker(SqlCommand command, int workerId)
            {
                List<string> list = new List<string>();
                try
                {
                    command.CommandText = @"SELECT DISTINCT picking_erp_setting_link.id_picking_erp_setting
                                            FROM worker_document
                                            LEFT JOIN picking_erp_setting_link ON picking_erp_setting_link.id_document_erp_setting = worker_document.id_document_erp_setting
                                            WHERE id_worker = @workerId AND picking_erp_setting_link.id_picking_erp_setting IS NOT NULL";

                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@workerId", workerId);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(DbCommHelper.GetIntFromReader(reader, "id_picking_erp_setting").ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("getPickingDocumentsForWorker -> error: " + ex.Message);
                }

                return list;
            }

            /// <summary>
            /// When the document does not exist, ExecuteScalar returns null, Convert.ToInt32 turns
            /// it into 0, and 0 is returned without an error.
            /// </summary>
            public static int getDocumentType(SqlCommand command, int id_document_head)
            {
                command.CommandText = @"SELECT ds.id_document_type FROM document_head dh JOIN document_erp_setting ds ON ds.id = dh.id_document_erp_setting WHERE dh.id = @id_document_head";

                command.Parameters.Clear();

                command.Parameters.AddWithValue("@id_document_head", id_document_head);

                return Convert.ToInt32(command.ExecuteScalar());
            }

            /// <summary>
            /// Returns 0 for an unknown setting id because Convert.ToInt32 turns the null scalar
            /// into 0. It returns -1 only when the query throws.
            /// </summary>
            public static int getDocumentTypeFromErpSetting(SqlCommand command, int idDocumentErpSetting)
            {
                try
                {
                    command.CommandText = @"SELECT id_document_type 
                                            FROM document_erp_setting
                                            WHERE id = @idDocumentErpSetting";

                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@idDocumentErpSetting", idDocumentErpSetting);

                    return Convert.ToInt32(command.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Log.Fatal("getDocumentTypeFromErpSetting -> error: " + ex.Message);
                }

                return -1;
            }

#if false // closeDocument and confirmPickingHead are built from DocumentHeadMethods.CloseDocument.cs
            /// <summary>
            /// Closes the document by setting its status to closed, stamped with the transaction.
            /// The scheduled wave is updated before the type check. For picking list types, the
            /// picking order data is reloaded so the hub can be notified and empty transfer orders
            /// can be completed. The SQL steps share the caller's command and so its transaction,
            /// while the hub message is sent before that transaction commits.
            /// </summary>
            public async static Task<bool> closeDocument(SqlCommand command, long transactionId, int worker_id, int document_head_id, int userId)
            {
                command.CommandText = "UPDATE document_head SET id_status = @id_status, idt = @transaction_id WHERE id = @document_head_id";

                command.Parameters.Clear();

                command.Parameters.AddWithValue("@id_status", EnumDocumentStatus.closed);
                command.Parameters.AddWithValue("@transaction_id", transactionId);
                command.Parameters.AddWithValue("@document_head_id", document_head_id);

                command.ExecuteNonQuery();

                OrderFromAndroidMethods.DatabaseAccess.updateScheduledWaveFromWorkerDocument(command, transactionId, document_head_id, false);

                if (Domain.Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_LIST_ID.Contains(OrderFromAndroidMethods.DatabaseAccess.getDocumentType(command, document_head_id)))
                {
                    // sestava se je zaprla brez količine na lokaciji
                    var documentInfo = CommonFunctions.deserializeJSONToObject<List<ResponsePickingOrderDetailsHU>>(ManagerMethods.DatabaseAccess.fillPickingOrderData(null, document_head_id, false, command));

                    if (documentInfo != null && documentInfo.Count > 0)
                    {
                        // Only the picking head of the first warehouse order group is posted, even
                        // when the data holds several orders.
                        ResponsePickingOrderDetails item = documentInfo.GroupBy(p => p.id_warehouse_order_head).Select(g => g.First<ResponsePickingOrderDetailsHU>().pickingHead).FirstOrDefault();
                        await AndroidHubService.postMessagerAsync(item, true, true, true, false, false, userId);

                        // obdelaj premike kjer se je sestava zaključila in ni količine za premik
                        new TransferOrderMethods().CheckAndCompleteTransferOrdersForEmptyHUItems(documentInfo);
                    }
                }

                return true;
            }

            /// <summary>
            /// Marks the first scan of the picking head as done under the given transaction, then
            /// notifies the hub with the picking head id.
            /// </summary>
            public async static Task<bool> confirmPickingHead(SqlCommand command, long transactionId, int workerId, int pickingHeadId)
            {
                command.CommandText = "UPDATE picking_head SET first_scan_done = 1, idt = @transaction_id WHERE id = @pickingHeadId";

                command.Parameters.Clear();

                command.Parameters.AddWithValue("@transaction_id", transactionId);
                command.Parameters.AddWithValue("@pickingHeadId", pickingHeadId);

                command.ExecuteNonQuery();

                await AndroidHubService.postMessagerAsync(pickingHeadId);

                return true;
            }
#endif


            /// <summary>
            /// Adds one document to a route plan's proof of delivery and returns a response whose
            /// errorCode says what happened. No error code means it was added or updated. 1 means
            /// the scanned code matched neither the courier number nor an SSCC of the document. 2
            /// means no document id could be resolved. 4 means the document is already on another
            /// route, whose name goes in errorMessage. 3 is set for any other path, including
            /// caught exceptions. When a scan matches several documents, the response returns at
            /// once with all their ids and no error code, so the caller must choose one.
            /// </summary>
            public static ResponseLinkDocumentHeadToRoutePlan insertDocumentHeadToProofOfDelivery(SqlCommand command, int routePlanId, int documentHeadId, int deliveryWorkerId, int createWorkerId, string scannedContent, int? pickingHeadId, string routePlanDate, bool addToPickingTable, int userId)
            {
                ResponseLinkDocumentHeadToRoutePlan responseObj = new ResponseLinkDocumentHeadToRoutePlan();

                try
                {

                    // scannedContent either stores
                    // tip posiljke (r.pod_mandatory_scan_of_courier_package_number = 1 and r.pod_allow_adding_sscc_as_package_number = 0)
                    // sscc (r.pod_allow_adding_sscc_as_package_number = 1)
                    // dokument_head.id (r.pod_mandatory_scan_of_courier_package_number = 0 and r.pod_allow_adding_sscc_as_package_number = 0)
                    // where r = route_plan

                    string packageCourierNumber = null;
                    int numberOfPackages = 0;

                    bool pod_mandatory_scan_of_courier_package_number = false;
                    // The setting turns on when it is "1" or "true" in any letter case. A missing,
                    // blank or any other value leaves it off.
                    string val1 = LoginMethods.getGeneralSetting("pod_mandatory_scan_of_courier_package_number", null, command);
                    if (!string.IsNullOrWhiteSpace(val1))
                    {
                        if (val1 == "1")
                            pod_mandatory_scan_of_courier_package_number = true;
                        else if (val1.Equals("true", StringComparison.OrdinalIgnoreCase))
                            pod_mandatory_scan_of_courier_package_number = true;
                    }

                    bool pod_allow_adding_sscc_as_package_number = false;
                    // This setting is parsed the same way. When it is on, SSCC codes count as
                    // packages, and a scan is looked up by SSCC instead of by the document filter.
                    string val2 = LoginMethods.getGeneralSetting("pod_allow_adding_sscc_as_package_number", null, command);
                    if (!string.IsNullOrWhiteSpace(val2))
                    {
                        if (val2 == "1")
                            pod_allow_adding_sscc_as_package_number = true;
                        else if (val2.Equals("true", StringComparison.OrdinalIgnoreCase))
                            pod_allow_adding_sscc_as_package_number = true;
                    }

                    ResponseDocumentHead head = null;
                    bool isSSCC = false;

                    // get number_of_packages
                    if (documentHeadId > 0)
                    {
                        head = getDocumentHeadById(documentHeadId, command);

                        numberOfPackages = head.number_of_packages;   // number from document_head (move from inbound)
                        packageCourierNumber = head.courier_package_number;

                        // increase from sscc in sscc_list
                        if (pod_allow_adding_sscc_as_package_number)
                        {
                            if (head.sscc_list == null)
                                head.sscc_list = new List<RequestSsccData>();

                            List<RequestSsccData> ssccs = getSsccCodeListByDocumentHeadId(documentHeadId, command);

                            head.sscc_list.AddRange(ssccs);
                            // The count grows by the full sscc_list, not only the codes just
                            // loaded, so SSCCs already in the head are counted too. For example, 2
                            // packages on the head and 3 SSCCs give 5.
                            numberOfPackages += head.sscc_list.Count;

                            var list = new List<string>();
                            if (!string.IsNullOrEmpty(packageCourierNumber))
                                list.Add(packageCourierNumber);
                            list.AddRange(ssccs.Select(s => s.Code));
                            // Courier number and SSCC codes are stored as one ';'-separated
                            // string, with the courier number first when there is one.
                            packageCourierNumber = string.Join(";", list);
                        }
                    }

                    if (responseObj.documentHeadIdList == null)
                        responseObj.documentHeadIdList = new List<int>();

                    // A non-blank scan replaces the documentHeadId passed in. The package count
                    // and courier numbers worked out above are recomputed from the scanned
                    // document, so the earlier values only survive when nothing was scanned.
                    if (!string.IsNullOrWhiteSpace(scannedContent))
                    {
                        // from here for courier_number scan and SSCC scan
                        var responseDocumentHead = new ResponseDocumentHead();
                        var responseDocumentHeadList = new ResponseDocumentHeadList();

                        if (pod_allow_adding_sscc_as_package_number)
                        {
                            if (responseDocumentHeadList.documentHeadList == null)
                                responseDocumentHeadList.documentHeadList = new List<ResponseDocumentHead>();

                            var ssccList = getDocumentHeadBySscc(scannedContent, command);

                            if (ssccList != null)
                                responseDocumentHeadList.documentHeadList.AddRange(ssccList);

                            responseDocumentHead = responseDocumentHeadList.documentHeadList.FirstOrDefault() ?? new ResponseDocumentHead();
                        }
                        else
                        {
                            responseDocumentHeadList = getDocumentHeadsByFilter(scannedContent, false, command);

                            responseDocumentHead = responseDocumentHeadList?.documentHeadList?.FirstOrDefault() ?? new ResponseDocumentHead();
                        }

                        // Several matches are returned before anything is written, so an ambiguous
                        // scan never lands on a route.
                        if (responseDocumentHeadList?.documentHeadList?.Count > 1)
                        {
                            responseObj.documentHeadIdList.AddRange(responseDocumentHeadList.documentHeadList.Select(x => x.id).ToList());

                            return responseObj;
                        }

                        // get number_of_packages
                        // ignoring the courier_package_number
                        numberOfPackages = responseDocumentHead.number_of_packages;

                        documentHeadId = responseDocumentHead.id;

                        // increase from DB sscc list
                        if (responseDocumentHead.sscc_list == null)
                            responseDocumentHead.sscc_list = new List<RequestSsccData>();

                        if (pod_allow_adding_sscc_as_package_number)
                            responseDocumentHead.sscc_list.AddRange(getSsccCodeListByDocumentHeadId(documentHeadId, command));

                        // validate scanned code
                        var scannedUpper = scannedContent.Trim().ToUpper();

                        // get number_of_packages - either from document_head (move from inbound) or first scanned
                        int expectedPackages = getNumberOfPacakagesOnProofOfDeliveryForDocumentHead(documentHeadId, routePlanId, command);
                        // The larger of the document's own count and the count already expected on
                        // proof of delivery wins. For example, 2 on the document and 3 already
                        // recorded gives 3, so a rescan never lowers the expected number.
                        numberOfPackages = Math.Max(numberOfPackages, expectedPackages);

                        // The scan is only checked when the setting is on and the document has
                        // something to compare against. A document with no courier number and no
                        // SSCCs takes the else branch and is accepted for any scanned text.
                        if (pod_mandatory_scan_of_courier_package_number &&
                            (!string.IsNullOrEmpty(responseDocumentHead.courier_package_number) || responseDocumentHead.sscc_list.Count > 0))
                        {
                            // check courier_package_number
                            bool isCourierNumber = (responseDocumentHead.courier_package_number ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                                .Any(p => string.Equals(p.Trim().ToUpper(), scannedUpper, StringComparison.OrdinalIgnoreCase));
                            isSSCC = responseDocumentHead.sscc_list.Any(p => string.Equals(p.Code.Trim().ToUpper(), scannedUpper, StringComparison.OrdinalIgnoreCase));

                            if (!isCourierNumber && !isSSCC)
                            {
                                responseObj.errorCode = 1;
                                return responseObj;
                            }

                            packageCourierNumber = scannedContent;

                            if (isSSCC)
                            {
                                // A matching SSCC resets the count to the document count plus all
                                // of its SSCCs. This drops the maximum taken above, so an SSCC
                                // scan can lower the expected number of packages.
                                numberOfPackages = responseDocumentHead.number_of_packages + responseDocumentHead.sscc_list.Count;
                            }
                        }
                        else
                        {
                            // Without the mandatory check, every SSCC adds one package on top of
                            // the maximum. The stored courier number then becomes the document's
                            // courier number followed by every SSCC code, joined by ';'. For
                            // example, courier "C1" with SSCCs "S1" and "S2" is stored as
                            // "C1;S1;S2" with 3 added to the count.
                            numberOfPackages += responseDocumentHead.sscc_list.Count;

                            var list = new List<string>();
                            if (!string.IsNullOrEmpty(responseDocumentHead.courier_package_number))
                                list.Add(responseDocumentHead.courier_package_number);
                            list.AddRange(responseDocumentHead.sscc_list.Select(s => s.Code));
                            packageCourierNumber = string.Join(";", list);
                        }
                    }

                    // ensures we got doc_id
                    if (documentHeadId <= 0)
                    {
                        responseObj.errorCode = 2;
                        return responseObj;
                    }

                    responseObj.documentHeadIdList.Add(documentHeadId);

                    // The route the document is already on decides the outcome. No route means
                    // insert, this route means update, and any other route means refuse.
                    int? documentIdOnRoute = checkIfDocumentAlreadyOnRoute(command, documentHeadId);
                    if (!documentIdOnRoute.HasValue)
                    {
                        // delivery_order is computed inside the INSERT as the route's highest
                        // order plus 1, starting at 1 on an empty route. Two inserts running at
                        // the same time on the same route could read the same maximum unless the
                        // surrounding transaction prevents it.
                        command.CommandText = @"INSERT INTO document_head_proof_of_delivery (id_route_plan, id_document_head, id_worker_assignee, id_worker_create, created_date_time, courier_package_number, number_of_expected_packages, delivery_order)
                                                    VALUES (@routePlanId, @documentHeadId, @deliveryWorkerId, @createWorkerId, @createDate, @courierPackageNumber, @numberOfExpectedPackages, (SELECT COALESCE(MAX(delivery_order), 0) + 1 as deliveryOrder
                                                    FROM document_head_proof_of_delivery WHERE id_route_plan = @routePlanId))";
                        command.Parameters.Clear();

                        command.Parameters.AddWithValue("@routePlanId", routePlanId);
                        command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                        command.Parameters.AddWithValue("@deliveryWorkerId", deliveryWorkerId);
                        command.Parameters.AddWithValue("@createWorkerId", createWorkerId);
                        command.Parameters.AddWithValue("@createDate", DateTime.Now);

                        command.Parameters.AddWithValue("@courierPackageNumber", packageCourierNumber ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@numberOfExpectedPackages", numberOfPackages);

                        command.ExecuteNonQuery();

                        // A picking head row is only written together with a new document row.
                        // When the document was already on the route, the picking head is not
                        // added again.
                        if (addToPickingTable && pickingHeadId > 0)
                        {
                            command.CommandText = @"INSERT INTO picking_head_proof_of_delivery (id_route_plan, id_picking_head, id_worker_assignee, id_worker_create, created_date_time,
                                                        expected_delivery_time) VALUES (@Id_route_plan, @Id_picking_head, @Id_worker_assignee, @Id_worker_create, @Created_date_time, 
                                                        @Expected_delivery_time)";

                            command.Parameters.Clear();

                            command.Parameters.AddWithValue("@Id_route_plan", routePlanId);
                            command.Parameters.AddWithValue("@Id_picking_head", pickingHeadId);
                            command.Parameters.AddWithValue("@Id_worker_assignee", deliveryWorkerId);
                            command.Parameters.AddWithValue("@Id_worker_create", createWorkerId);
                            command.Parameters.AddWithValue("@Created_date_time", DateTime.Now);
                            command.Parameters.AddWithValue("@Expected_delivery_time", routePlanDate);

                            command.ExecuteNonQuery();
                        }

                        Log.Information($"insertDocumentHeadToProofOfDelivery -> Dokument je bil uspešno dodan na ruto - Document head ID: {documentHeadId}, Route plan ID: {routePlanId}, User ID: {userId}");

                        return responseObj;
                    }

                    if (documentIdOnRoute == routePlanId)
                    {
                        var rpDocs = getProofOfDeliveryDocumentHeads(routePlanId, documentHeadId, command);
                        string currentCourierNumber = rpDocs?.documentHeadList?.FirstOrDefault()?.courier_package_number ?? string.Empty;

                        // A rescan on the same route appends the scanned text to the stored
                        // courier numbers with ';'. Scanning the same code twice therefore stores
                        // it twice. If scannedContent is empty, the value ends with a trailing
                        // ';'.
                        packageCourierNumber = (string.IsNullOrWhiteSpace(currentCourierNumber)) ? scannedContent : currentCourierNumber + ";" + scannedContent;

                        command.CommandText = @"UPDATE document_head_proof_of_delivery SET courier_package_number = @courierPackageNumber, number_of_expected_packages = @numberOfExpectedPackages WHERE id_route_plan = @routePlanId AND id_document_head = @documentHeadId";

                        command.Parameters.Clear();

                        command.Parameters.AddWithValue("@routePlanId", routePlanId);
                        command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                        command.Parameters.AddWithValue("@courierPackageNumber", packageCourierNumber ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@numberOfExpectedPackages", numberOfPackages);

                        command.ExecuteNonQuery();
                        return responseObj;
                    }

                    // The document is on a route other than the requested one. The route name is
                    // returned so the device can show where it already is.
                    ResponseRoutePlan findRoutePlan = DbCommRoutePlan.GetRoutePlanFromDocumentHeadId(documentHeadId, command);

                    if (findRoutePlan != null && findRoutePlan.id_route_plan > 0)
                    {
                        responseObj.errorCode = 4;
                        responseObj.errorMessage = findRoutePlan?.route_name;
                        return responseObj;
                    }

                }
                catch (Exception ex)
                {
                    string exceptions = CommonFunctions.getAllExceptions(ex);

                    responseObj.errorMessage = exceptions;

                    Log.Fatal("insertDocumentHeadToProofOfDelivery -> error: " + exceptions);
                }

                // Every path that does not return earlier ends here as error 3, including a
                // document on another route whose plan cannot be loaded.
                responseObj.errorCode = 3;

                return responseObj;
            }

            /// <summary>
            /// Stamps the closing worker and time on the picking head's proof of delivery row for
            /// this route. If no row matches, it still returns true, because the affected row count
            /// is not checked. It returns false only when the update throws.
            /// </summary>
            public static bool closePickingHeadProofOfDeliveryOrder(SqlCommand command, int routePlanId, int pickingHeadId, int worker_id)
            {

                try
                {
                    command.CommandText = @"UPDATE picking_head_proof_of_delivery SET id_worker_close = @id_worker_close, closed_date_time = @closed_date_time
                                            WHERE id_route_plan = @id_route_plan AND id_picking_head = @id_picking_head";

                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@id_worker_close", worker_id);
                    command.Parameters.AddWithValue("@closed_date_time", DateTime.Now);
                    command.Parameters.AddWithValue("@id_route_plan", routePlanId);
                    command.Parameters.AddWithValue("@id_picking_head", pickingHeadId);

                    command.ExecuteNonQuery();

                    return true;
                }
                catch (Exception ex)
                {
                    Log.Fatal("closePickingHeadProofOfDeliveryOrder -> error: " + ex.Message);
                }

                return false;
            }

            /// <summary>
            /// Returns the first picking head linked to the document, or null when there is no link
            /// or the query fails. worker_id is only used in the log message.
            /// </summary>
            public static int? getPickingHeadFromDocumentHeadId(SqlCommand command, int documentHeadId, int worker_id)
            {
                int? pickingHeadId = null;
                try
                {
                    command.CommandText = @"SELECT id_picking_head FROM picking_head_link WHERE id_document_head = @documentHeadId";

                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            pickingHeadId = DbCommHelper.GetIntFromReader(reader, "id_picking_head");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Fatal($"getPickingHeadFromDocumentHeadId -> User: {worker_id}, error: {ex.Message}");
                }

                return pickingHeadId;
            }
        }
    }
}
