/*
 * Closes a warehouse document together with the picking heads linked to it, and separately
 * confirms a single picking head, optionally queuing it for export. Both methods share one
 * SqlCommand, so each step overwrites its CommandText and Parameters and the steps must run in
 * order. closeDocument links cargo-list documents to orders, cleans positions, updates weight,
 * volume and status, fixes SSCC statuses, then closes each linked picking head and its route plan
 * records. confirmPickingHead sets the status from the document setting and, when that status is
 * closed and per-creation export is off, serializes the picking to XML for transfer out.
 * closeDocument reports failure by throwing, while confirmPickingHead logs and returns false.
 */
using Serilog;
using System;
using System.Linq;
using System.Threading.Tasks;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.WebService.Komunikator;
using System.Collections.Generic;
using Newtonsoft.Json;


using System.Data;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.Domain.Enumerators;
using WMS.Domain.Response;
//using WMS.Domain.Enumerators.Erp;
//using ErpManager = WMS.WebService.Manager.ManagerMethods;
using System.Web;
using WMS.WebService.Manager;
//using WMS.Domain.Response.Manager.Internal;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {
            /// <summary>
            /// Returns true on success and otherwise throws, so the caller never gets false.
            /// transactionId is stamped as idt on the document head and on every picking head
            /// closed here.
            /// </summary>
            public static async Task<bool> closeDocument(System.Data.SqlClient.SqlCommand command, long transactionId, int worker_id, int document_head_id, int userId)
            {
                bool result = false;
                // Starts as true so documents not created from a cargo list skip the linking step
                // and go straight to closing.
                bool forCreationPossibleToClosePickingHeads = true;
                if (DocumentHeadMethods.DatabaseAccess.isDocumentCreatedFromCargoList(command, document_head_id))
                {
                    // A false result means linking to orders failed and sends control to the else
                    // branch, which throws DOCUMENT_NOT_LINKED_TO_ORDERS_SUCCESSFULLY without
                    // changing the document.
                    forCreationPossibleToClosePickingHeads = DocumentPositionMethods.LinkFinishedCargoDocumentToOrders(command, transactionId, document_head_id, worker_id);
                }

                if (forCreationPossibleToClosePickingHeads)
                {
                    // Runs before service positions are added and weight and volume are
                    // calculated, so both later steps see the position set after orphan rows are
                    // removed.
                    new DbCommPosition().deleteOrphanPositions(command, document_head_id);
                    
                    addServicePositionsFromLinkedPickingDocuments(command, transactionId, worker_id, document_head_id);
                    // Awaited so the weight and volume update finishes on the shared command
                    // before CommandText is replaced for the status update.
                    await calculateWeightAndVolume(command, worker_id, document_head_id);

                    // Marks the document head closed. The document type and SSCC handling below
                    // run only after this update.
                    command.CommandText = "UPDATE document_head SET id_status = @id_status, idt = @idt " +
                                               "WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_status", EnumDocumentStatus.closed);
                    command.Parameters.AddWithValue("@idt", transactionId);
                    command.Parameters.AddWithValue("@id", document_head_id);
                    command.ExecuteNonQuery();

                    // Provjeri tip dokumenta koji se sprema u ERP. 
                    int documentTypeThatWillBeSentToERP = getDocumentType(command, document_head_id);
                    // Za primke se uzimaju sve SSCC koje imamo na "bijelim praznim mjestima"
                    if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(documentTypeThatWillBeSentToERP) || EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(documentTypeThatWillBeSentToERP))
                    {
                        // Receive documents take their SSCC editability from a global setting and
                        // pass -1 as the last argument. Issue documents instead pass false and
                        // WH_TRANSFER_DOCUMENT_POSITION. Types in neither group get no SSCC
                        // update.
                        bool leaveSSCCEditable = DbCommOther.GetLeaveSSCCEditable(command);
                        updateSsccStatusForDocument(document_head_id, leaveSSCCEditable, worker_id, command, -1);
                    }
                    // Za izdatnice se uzimaju te iste sscc koje je system sam poslozio, ali se fiksiraju u odnosu na novi status
                    else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(documentTypeThatWillBeSentToERP))
                    {
                        updateSsccStatusForDocument(document_head_id, false, worker_id, command, (int)EnumWmsStatus.WH_TRANSFER_DOCUMENT_POSITION);
                    }

                    // *_ Ovaj dio koda je zaduzen da poziva closePickingHead metodu (gdje god uklopi redovno je uz dio koda za insert u mobile_transactions)
                    // kome je potrebno prosleduje i Id_route_plan kako bi radio swith radnog mesta pri zatvaranju preuzimanja
                    try
                    {
                        // These five lists are filled in parallel, one entry per reader row, so
                        // index i in each refers to the same picking head.
                        List<int?> pickingHeadIds = new List<int?>();
                        List<int?> routePlanIds = new List<int?>();
                        List<int> percentsComplete = new List<int>();
                        List<string> wmsDocNums = new List<string>();
                        List<string> erpHeads = new List<string>();

                        // Lists every picking head linked to this document. percent_complete is 1
                        // minus incomplete/total positions, times 100. Example: 4 positions with 1
                        // incomplete gives 1 - 0.25 = 0.750, which becomes 75. A missing or zero
                        // position count gives 100, as does a missing incomplete count. The inner
                        // join on document_erp_setting drops picking heads without an ERP setting.
                        command.CommandText = @"SELECT picking_head.id, CONVERT(DECIMAL(4,0), CONVERT(DECIMAL(4,3), 1 - CASE WHEN ISNULL(v_pc.position_count, 0) = 0 THEN 0 
                                                ELSE (CAST(COALESCE(v_nc.incomplete_count, 0) AS Float) / CAST(v_pc.position_count AS Float)) END) * 100) AS percent_complete, 
                                                picking_head.erp_head, document_head.wms_head_number, ds.id_document_type document_type, picking_head_proof_of_delivery.id_route_plan 
                                                FROM picking_head 
                                                LEFT JOIN picking_head_link ON picking_head.id = picking_head_link.id_picking_head 
                                                LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head 
                                                LEFT JOIN v_picking_document_position_count v_pc ON v_pc.id_picking_head = picking_head.id 
                                                LEFT JOIN v_picking_document_not_completed_positions_count v_nc on v_nc.id_picking_head = picking_head.id 
                                                LEFT JOIN picking_head_proof_of_delivery on picking_head_proof_of_delivery.id_picking_head = picking_head.id 
                                                JOIN document_erp_setting ds ON picking_head.id_document_erp_setting = ds.id 
                                                WHERE document_head.id = @id";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", document_head_id);
                        // All rows are read into the lists first so the reader is closed before
                        // the loop below runs more commands on the same command object.
                        using (System.Data.SqlClient.SqlDataReader tmpData = command.ExecuteReader())
                        {
                            while (tmpData.Read())
                            {
                                pickingHeadIds.Add(DbCommHelper.GetIntNullableFromReader(tmpData, "id"));
                                routePlanIds.Add(DbCommHelper.GetIntNullableFromReader(tmpData, "id_route_plan"));

                                int document_type = DbCommHelper.GetIntFromReader(tmpData, "document_type");

                                // For these two issue document types the computed percentage is
                                // ignored and 100 is recorded, so no mismatch is logged for them.
                                if (document_type == (int)EnumDocumentType.IZD_ISSUE_FROM_WAREHOUSE_BY_N2_VALUE ||
                                    document_type == (int)EnumDocumentType.IZD_ISSUE_FROM_WAREHOUSE_BY_NIVELACIJA_VALUE)
                                {
                                    percentsComplete.Add(100);
                                }
                                else percentsComplete.Add(DbCommHelper.GetIntFromReader(tmpData, "percent_complete"));

                                wmsDocNums.Add(DbCommHelper.GetStringFromReader(tmpData, "wms_head_number"));
                                erpHeads.Add(DbCommHelper.GetStringFromReader(tmpData, "erp_head"));
                            }
                        }

                        if (pickingHeadIds != null && pickingHeadIds.Count > 0)
                        {
                            for (int i = 0; i < pickingHeadIds.Count; i++)
                            {
                                // A partly confirmed picking head is only logged with
                                // PICKING_HEAD_NOT_WHOLE_CONFIRMED. Closing continues regardless
                                // of the percentage.
                                if (percentsComplete[i] != 100)
                                {
                                    LogWriter.WriteLog(7, String.Format("Količine se ujemajo {0}% pri ERP dokumentu: {1}, WMS dokumentu: {2} ", percentsComplete[i], erpHeads[i], wmsDocNums[i]), EnumErrorMsg.PICKING_HEAD_NOT_WHOLE_CONFIRMED, command);
                                }
                                // A null id is skipped here, though its percentage was still
                                // checked and logged above.
                                if (pickingHeadIds[i] != null)
                                {
                                    closePickingDocument(command, transactionId, (int)pickingHeadIds[i]);
                                    // The hidden general setting is read again for each picking
                                    // head. Only a value equal to YES triggers
                                    // processPickingStatus, which is called with false as its last
                                    // argument.
                                    if (CommonFunctions.GetGeneralSettingHiddenEntry(command, "PROCESS_PICKING_HEAD_IS_ENABLED").Int_value == (int)EnumCommon.YES)
                                    {
                                        ExportDocument generateOrdersForTransfers = new ExportDocument();
                                        generateOrdersForTransfers.processPickingStatus(command, document_head_id, (int)pickingHeadIds[i], false);
                                    }

                                    // Picking heads without a proof-of-delivery row have a null
                                    // route plan id and skip all route plan handling.
                                    if (routePlanIds[i] != null)
                                    {
                                        // The route plan record supplies the assignee and creator
                                        // workers used when the document head is added to proof of
                                        // delivery.
                                        PickingProofOfDelivery route = new DbCommRoutePlan().getRoutePlanPickingDocument((int)routePlanIds[i], (int)pickingHeadIds[i], command);
                                        // Adds this document head to the route plan's proof of
                                        // delivery with an empty string, two nulls and false for
                                        // the remaining arguments. userId is passed only here.
                                        insertDocumentHeadToProofOfDelivery(command, (int)routePlanIds[i], document_head_id, route.Id_worker_assignee, route.Id_worker_create, "", null, null, false, userId);
                                        // Closing this picking head's proof-of-delivery order has
                                        // to come before the all-closed check below, so that this
                                        // head counts as closed.
                                        closePickingHeadProofOfDeliveryOrder(command, (int)routePlanIds[i], (int)pickingHeadIds[i], worker_id);

                                        // Provjera da li su svi pickingi za računski plan zatvoreni, ako su stavlja se na ZATVOREN
                                        if (new DbCommRoutePlan().checkIfAllPickingHeadsForRoutePlanAreClosed(route.Id_route_plan, command))
                                        {
                                            // Status PLAN_CLOSED is set only when every picking
                                            // head of the route plan is closed. Otherwise the
                                            // route plan status is left unchanged.
                                            Route routePlanUpd = new Route
                                            {
                                                id = route.Id_route_plan,
                                                status = (int)EnumCommon.PLAN_CLOSED
                                            };

                                            new DbCommRoutePlan().updateRoutePlanStatus(routePlanUpd, command, true);
                                        }

                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message of the caught exception is kept, with the method name
                        // as prefix. Exceptions raised before this try block, such as those from
                        // the status update or SSCC handling, propagate unchanged.
                        throw new Exception("closeDocument: " + ex.Message);
                    }
                    result = true;
                }
                else
                {
                    // The document id is carried in the inner exception's message so the failed
                    // document can be identified.
                    throw new BusinessLogicException(EnumErrorMsg.DOCUMENT_NOT_LINKED_TO_ORDERS_SUCCESSFULLY, new Exception("id_document_head: " + document_head_id.ToString()));
                }

                return result;
            }

          
            /// <summary>
            /// Unlike closeDocument, this method never throws: any failure is logged and reported
            /// as false, so callers must check the result.
            /// </summary>
            public static async Task<bool> confirmPickingHead(System.Data.SqlClient.SqlCommand command, long transactionId, int workerId, int pickingHeadId)
            {
                bool result;
                try
                {
                    // The ERP setting id of the picking head is used as the key for both document
                    // settings read below.
                    int documentErpSettingId = DbCommDocumentHead.GetPickingErpSettingId(command, pickingHeadId);

                    // If the setting is missing or has no value, the status defaults to waiting.
                    int? docStatus = CommonFunctions.GetDocumentSetting(command, null, documentErpSettingId, null, false, (int)EnumDocumentSettingsFields.picking_status_after_confirmation)?.Int_value ?? EnumDocumentStatus.waiting;

                    command.CommandText = @"UPDATE picking_head SET id_status = @id_status, idt = @idt WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_status", docStatus);
                    command.Parameters.AddWithValue("@idt", transactionId);
                    command.Parameters.AddWithValue("@id", pickingHeadId);
                    command.ExecuteNonQuery();

                    // The comparison with YES is false when the setting is missing, so a missing
                    // setting allows the export below.
                    bool exportPickingAfterEveryCreation = CommonFunctions.GetDocumentSetting(command, null, documentErpSettingId, null, false, (int)EnumDocumentSettingsFields.export_picking_everytime_after_document_creation)?.Int_value == (int)EnumCommon.YES;

                    // Export happens here only when the status after confirmation is closed and
                    // the picking is not already exported after every creation.
                    if (!exportPickingAfterEveryCreation && docStatus == EnumDocumentStatus.closed)
                    {
                        var pickingHead = new DbCommPickingHead().GetPickingHead(command, pickingHeadId);
                        // Positions are loaded separately and attached to the head before mapping,
                        // because the position list is built from them.
                        pickingHead.documentPositionList = new DbCommDocumentPosition().GetPickingPositionList(command, pickingHead.picking_head_id);
                        // Maps the head and positions to the transfer class. Missing customer,
                        // payer or department gives null codes, and the worker id is sent as text
                        // or null. A position without a unit-of-measure constructor gets a null
                        // selected_unit_of_measure.
                        WMS.WebService.Komunikator.Picking pickingClass = new WMS.WebService.Komunikator.Picking { head = new WMS.WebService.Komunikator.PickingHead
                        {
                            id = pickingHead.picking_head_id,
                            erp_head_number = pickingHead.erp_head,
                            erp_document_type = pickingHead.erp_document_type,
                            warehouse_from_erp_code = pickingHead.location_from_code,
                            warehouse_to_erp_code = pickingHead.location_to_code,
                            customer_erp_code = pickingHead.customer_receiver?.erp_code,
                            payer_erp_code = pickingHead.customer_payer?.erp_code,
                            department_erp_code = pickingHead.customer_department?.erp_code, 
                            closed_datetime = pickingHead.lastChangeDt,
                            created_datetime = pickingHead.insertDt,
                            worker_erp_id = pickingHead.id_worker != null ? pickingHead.id_worker.ToString() : null,
                            erp_order_link = pickingHead.Predetermined_document_erp_head,
                            erp_order_link_date = pickingHead.Expected_delivery_date,
                            custom_field_1 = pickingHead.Custom_field_1,
                            custom_field_1_date = pickingHead.Custom_field_date_1,
                            custom_field_2 = pickingHead.Custom_field_2,
                            custom_field_2_date = pickingHead.Custom_field_date_2,
                            contact_person = pickingHead.contact_person,
                            contact_person_payer = pickingHead.contact_person_payer,
                            document_note = pickingHead.note,
                            document_internal_note = pickingHead.internal_note,
                            delivery_method_code = pickingHead.delivery_method,
                            payment_method_code = pickingHead.payment_method,
                            id_document_type = pickingHead.id_document_type
                        },
                            positionList = pickingHead.documentPositionList.Select(p => new WMS.WebService.Komunikator.PickingPosition
                            {
                                position_num = p.document_position_num,
                                erp_code = p.erp_code,
                                qty_required = p.Document_quantity,
                                qty_confirmed = p.qty_confirmed,
                                lot = p.lot,
                                lot_erp_opis = p.Lot_erp_head,
                                qty_processing = p.Processing_quantity,
                                qty_confirmed_partially = p.qty_confirmed_partially,
                                pallet_type = p.Pallet_type_type,
                                business_partner_product_code = p.Business_partner_product_code,
                                retail_price = p.retail_price,
                                retail_price_without_vat = p.retail_price_without_vat,
                                retail_price_withPDV = p.retail_price_withPDV,
                                selected_unit_of_measure = p.selectedUnitOfMeasureConstructor == null ? null : new WMS.WebService.Komunikator.SelectedUnitOfMeasure
                                {
                                    conversion_factor = p.selectedUnitOfMeasureConstructor.Conversion_factor,
                                    selected_code = p.selectedUnitOfMeasureConstructor.Default_unit_of_measure_code,
                                    bar_code = p.selectedUnitOfMeasureConstructor.Bar_code
                                }
                            }).ToList()
                        };

                        ExportDocument exportDocument = new ExportDocument();
                        // The picking is serialized to XML and written to the transfer-out queue
                        // with null as the third argument.
                        exportDocument.insertToTransferOut(command, LoginMethods.serializeToXml(pickingClass), null);
                    }

                    result = true;
                }
                catch (Exception ex)
                {
                    // All nested exception messages are collected into one string so the fatal log
                    // entry keeps the full chain along with the worker and picking head ids.
                    String exceptions = CommonFunctions.getAllExceptions(ex);
                    Log.Fatal(String.Format("confirmPickingHead -> workerId: {0}, pickingHeadId: {1}, error: {2}", workerId, pickingHeadId, exceptions));
                    result = false;
                }

                return result;
            }
        }
    }
}
