/*
 * Creates a new document for the Android client on a caller-supplied SqlCommand, so every
 * statement runs on that command's connection and on any transaction attached to it. Document type
 * 60 becomes a route_plan row through insertIntoRoutePlan, and the response then carries only the
 * plan id and its worker. Every other type inserts a document_head row: it can inherit notes and
 * custom fields from a picking head, takes its print flags from document settings and its device
 * licence from getdeviceLicenceId, runs a post-create procedure, then reloads the head and
 * overwrites parts of it with request values. Each query replaces CommandText and clears the
 * parameters before running, and each reader is disposed before the next statement, because all of
 * them share the one command.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {
            /// <summary>
            /// insert new document
            /// </summary>
            public static ResponseDocumentHead insertDocument(RequestDocumentHead newDocument, String wms_head_number, long transactionId, String deviceId, SqlCommand command)
            {
                // For type 60 this object stays mostly empty and only route_plan_id and
                // route_plan_id_worker are set; in the other branch it is replaced by the reloaded
                // head after the insert.
                ResponseDocumentHead ret = new ResponseDocumentHead();

                // Type 60 creates a route plan instead of a document_head row, so none of the
                // header, settings or production logic below runs for it.
                if (newDocument.document_type_id == 60)
                {
                    // insertIntoRoutePlan returns -1 when its insert fails, since it logs the
                    // error rather than throwing.
                    ret.route_plan_id = DocumentHeadMethods.DatabaseAccess.insertIntoRoutePlan(newDocument, transactionId, command);
                    
                    // Reads the worker back from the stored row. If the plan id is -1, no row
                    // matches and route_plan_id_worker keeps its default value.
                    command.CommandText = "SELECT id_worker FROM route_plan WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", ret.route_plan_id);
                    
                    using (SqlDataReader dr = command.ExecuteReader())
                        if (dr.Read())
                            ret.route_plan_id_worker = DbCommHelper.GetIntFromReader(dr, "id_worker");
                }
                else
                { 
                    // These defaults are used when there is no picking head or its row is missing.
                    // Without a picking head, an empty request custom field is therefore stored as
                    // an empty string, not NULL.
                    string picking_note = "";
                    string picking_internal_note = "";
                    string picking_custom_field_1 = "";
                    DateTime? picking_custom_field_1_date = null;
                    string picking_custom_field_2 = "";
                    DateTime? picking_custom_field_2_date = null;
                    int picking_vasco_internal_document = 0;

                    if (newDocument.picking_head_id != null)
                    {
                        // A picking head may back only one document, so any existing
                        // picking_head_link row for it aborts the whole insert with
                        // LINK_TO_ORDER_ALREADY_EXISTS before anything is written.
                        command.CommandText = "SELECT COUNT(id) FROM picking_head_link WHERE id_picking_head = @id_picking_head";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("id_picking_head", newDocument.picking_head_id);

                        if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                            throw new BusinessLogicException(EnumErrorMsg.LINK_TO_ORDER_ALREADY_EXISTS);

                        command.CommandText = @"SELECT note, internal_note, custom_field_1, custom_field_1_date, custom_field_2, custom_field_2_date, vasco_internal_document
                                                FROM picking_head 
                                                WHERE id = @id_picking_head";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("id_picking_head", newDocument.picking_head_id);
                        // If the picking head id has no row, Read returns false and the defaults
                        // above stay in place.
                        using (SqlDataReader dr = command.ExecuteReader())
                            if (dr.Read())
                            {
                                picking_note = DbCommHelper.GetStringFromReader(dr, "note");
                                picking_internal_note = DbCommHelper.GetStringFromReader(dr, "internal_note");
                                picking_custom_field_1 = DbCommHelper.GetStringFromReader(dr, "custom_field_1");
                                picking_custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(dr, "custom_field_1_date");
                                picking_custom_field_2 = DbCommHelper.GetStringFromReader(dr, "custom_field_2");
                                picking_custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(dr, "custom_field_2_date");
                                picking_vasco_internal_document = DbCommHelper.GetIntFromReader(dr, "vasco_internal_document");
                            }
                    }

                    // Returns null when the device has no licence row or the lookup fails; the
                    // header then stores NULL in id_device_licence.
                    Int32? deivceLicenceId = DocumentHeadMethods.DatabaseAccess.getdeviceLicenceId(deviceId, command);

                    // Find returns null when a setting type is not configured for this ERP
                    // setting, and the print flags below then fall back to 0.
                    List<DocumentSetting> documentSetting = new DbCommDocumentSetting().getDocumentSettings(command, newDocument.document_erp_setting_id);
                    DocumentSetting documentSettingPrintWms = documentSetting.Find(s => s.id_setting_type == WMS.Domain.IFC.DOCUMENT_SETTING.WMS_GET_PDF_FOR_DOCUMENT);
                    DocumentSetting documentSettingPrintErp = documentSetting.Find(s => s.id_setting_type == WMS.Domain.IFC.DOCUMENT_SETTING.SAOP_GET_PDF_FOR_DOCUMENT);

                    //insert header
                    command.CommandText = @"INSERT INTO document_head (wms_head_number, id_document_erp_setting,  id_location_from, id_location_to, id_customer_department, id_customer, id_customer_payer,  
                                                                    id_status, insert_idt, idt, custom_field_1, custom_field_1_date, custom_field_2, custom_field_2_date, note, internal_note, id_device_licence,
                                                                    metakocka_document_id, print_wms, print_erp, erp_color, vasco_internal_document) 
                                        VALUES (@wms_head_number, @id_document_erp_setting, @id_location_from, @id_location_to, @id_customer_department, @id_customer, @id_customer_payer, @id_status, @idt, @idt, 
                                                                    @custom_field_1, @custom_field_1_date, @custom_field_2, @custom_field_2_date, @note, @internal_note, @id_device_licence, @metakocka_document_id,
                                                                    @print_wms, @print_erp, @erp_color, @vasco_internal_document); 
                                        SELECT SCOPE_IDENTITY(); "; //vracamo id od nove recenice

                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@wms_head_number", wms_head_number);
                    command.Parameters.AddWithValue("@id_document_erp_setting", newDocument.document_erp_setting_id);
                    // DBNull is passed because a parameter whose Value is null is not sent to SQL
                    // Server, and the statement would then fail on a missing parameter.
                    command.Parameters.AddWithValue("@id_location_from", newDocument.id_location_from == null ? DBNull.Value : (object)newDocument.id_location_from);
                    command.Parameters.AddWithValue("@id_location_to", newDocument.id_location_to == null ? DBNull.Value : (object)newDocument.id_location_to);
                    command.Parameters.AddWithValue("@id_customer_department", newDocument.customer_department_id == null ? DBNull.Value : (object)newDocument.customer_department_id);
                    // For every document type the result is the same: a customer id that is null
                    // or -1 is stored as NULL, and any other id is stored as given. For example,
                    // type 21 with customer_id -1 gives NULL, and type 5 with customer_id 12 gives
                    // 12.
                    command.Parameters.AddWithValue("@id_customer", (newDocument.document_type_id != 21 || (newDocument.customer_id != null && newDocument.customer_id != -1)) ? ((newDocument.customer_id == null || newDocument.customer_id == -1) ? DBNull.Value : (object)newDocument.customer_id) : DBNull.Value);
                    command.Parameters.AddWithValue("@id_customer_payer", (newDocument.document_type_id != 21 || (newDocument.customer_payer_id != null && newDocument.customer_payer_id != -1)) ? ((newDocument.customer_payer_id == null || newDocument.customer_payer_id == -1) ? DBNull.Value : (object)newDocument.customer_payer_id) : DBNull.Value);
                    command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_DOCUMENT);
                    command.Parameters.AddWithValue("@idt", transactionId);
                    // The request value wins, then the picking head value, then NULL. For example,
                    // if the request has null and the picking head has "A", "A" is stored.
                    command.Parameters.AddWithValue("@custom_field_1", newDocument.custom_field_1 != null ? newDocument.custom_field_1 : (picking_custom_field_1 != null ? picking_custom_field_1 : (object)DBNull.Value));
                    command.Parameters.AddWithValue("@custom_field_1_date", newDocument.custom_field_1_date != null ? newDocument.custom_field_1_date : (picking_custom_field_1_date == null ? (object)DBNull.Value : (object)picking_custom_field_1_date));
                    command.Parameters.AddWithValue("@custom_field_2", newDocument.custom_field_2 != null ? newDocument.custom_field_2 : (picking_custom_field_2 != null ? picking_custom_field_2 : (object)DBNull.Value));
                    command.Parameters.AddWithValue("@custom_field_2_date", newDocument.custom_field_2_date != null ? newDocument.custom_field_2_date : (picking_custom_field_2_date == null ? (object)DBNull.Value : (object)picking_custom_field_2_date));
                    // Notes come only from the picking head. The request has no note of its own
                    // here.
                    command.Parameters.AddWithValue("@note", picking_note == null ? (object)DBNull.Value : (object)picking_note);
                    command.Parameters.AddWithValue("@internal_note", picking_internal_note == null ? (object)DBNull.Value : (object)picking_internal_note);
                    command.Parameters.AddWithValue("@id_device_licence", deivceLicenceId == null ? (object)DBNull.Value : (object)deivceLicenceId);
                    command.Parameters.AddWithValue("@metakocka_document_id", newDocument.metakocka_document_id != null ? newDocument.metakocka_document_id : (object)DBNull.Value);//metakocka
                    // The setting's int_value is used when the setting exists and has a value;
                    // otherwise 0 is stored.
                    command.Parameters.AddWithValue("@print_wms", (documentSettingPrintWms != null && documentSettingPrintWms.int_value != null ? documentSettingPrintWms.int_value : 0));
                    command.Parameters.AddWithValue("@print_erp", (documentSettingPrintErp != null && documentSettingPrintErp.int_value != null ? documentSettingPrintErp.int_value : 0));
                    command.Parameters.AddWithValue("@erp_color", newDocument.erp_color != null ? newDocument.erp_color : (object)DBNull.Value);
                    // Stays 0 unless a picking head row supplied a value.
                    command.Parameters.AddWithValue("@vasco_internal_document", picking_vasco_internal_document); //if head is based on special picking, let's keep the original attribute value

                    // The batch ends with SELECT SCOPE_IDENTITY(), so ExecuteScalar returns the
                    // new identity. It arrives as a decimal, so it is converted to int.
                    ret.id = Convert.ToInt32(command.ExecuteScalar());

                    //document head insert trigger
                    CommonFunctions.callCustomProcedureAfterCreateDocument(command, ret.id);

                    //call business logic for get of document head 
                    ret = getDocumentHeadById(ret.id, command);

                    //bussiness logic for override of left side of principle - we returns all data that we have from request, because application logic on android 
                    // bases it's logic on wms_head_number, and that number is lieing
                    ret.document_wms_head = wms_head_number;

                    // Everything from here on overwrites fields of the head that
                    // getDocumentHeadById loaded, so the response reflects the request rather than
                    // the stored row.
                    ret.document_erp_setting_id = newDocument.document_erp_setting_id;

                    //local setup for receiver 
                    ret.customer_receiver = new DbCommCustomer().GetCustomer(command, Convert.ToInt32(newDocument.customer_id));

                    // The raw request value is echoed back, so -1 stays -1 here even though NULL
                    // was stored. When customer_id is null, the lookup above receives 0, because
                    // Convert.ToInt32 turns a null object into 0.
                    ret.customer_id = newDocument.customer_id;

                    //local setup for payer
                    if (newDocument.customer_payer_id != null)
                    {
                        // When the request has no payer, the reloaded payer fields are left as
                        // getDocumentHeadById set them.
                        ret.customer_payer = new DbCommCustomer().GetCustomer(command, Convert.ToInt32(newDocument.customer_payer_id));
                        ret.customer_payer_id = newDocument.customer_payer_id;
                    }

                    // Blockades reset to 0 and are set again only for locations given in the
                    // request.
                    ret.location_from_blockade = 0;
                    ret.location_to_blockade = 0;
                    
                    if (newDocument.id_location_from != null)
                    {
                        ret.location_from_id = newDocument.id_location_from;
                        ret.location_from_barcode = MasterData.getLocationById(command, ret.location_from_id)?.barcode;
                        ret.location_from_has_descendants = MasterData.isWarehouseHasDescendants(command, (int)ret.location_from_id);
                        ret.location_from_blockade = MasterData.getLocationBlockadeById(command, ret.location_from_id);
                    }
                    
                    // location_to_id is cleared so it mirrors the request. location_from_id is not
                    // cleared, so it keeps the reloaded value when the request has no source
                    // location.
                    ret.location_to_id = null;
                    if (newDocument.id_location_to != null)                    
                    {
                        ret.location_to_id = newDocument.id_location_to;
                        ret.location_to_barcode = MasterData.getLocationById(command, ret.location_to_id)?.barcode;
                        ret.location_to_has_descendants = MasterData.isWarehouseHasDescendants(command, (int)ret.location_to_id);
                        ret.location_to_blockade = MasterData.getLocationBlockadeById(command, ret.location_to_id);
                    }

                    // Matches the status written in the insert, without reading it back.
                    ret.id_status = EnumStatus.ACTIVE_DOCUMENT;

                    // The link row is written only when the request marks a production document
                    // and neither the production type nor the related head id is -1.
                    if (newDocument.is_production_document == 1 &&
                        newDocument.production_type != -1 &&
                        newDocument.production_document_head_id != -1)
                    {
                        command.CommandText = @"INSERT INTO document_head_production_link (id_document_head, id_document_head_production_link, id_production_document_type) 
                                                VALUES (@id_document_head, @id_document_head_production_link, @id_production_document_type);";
                        command.Parameters.Clear();
                        // The related production head goes into id_document_head, and the newly
                        // inserted document's id goes into id_document_head_production_link.
                        command.Parameters.AddWithValue("@id_document_head", newDocument.production_document_head_id);
                        command.Parameters.AddWithValue("@id_document_head_production_link", ret.id);
                        command.Parameters.AddWithValue("@id_production_document_type", newDocument.production_type);
                        command.ExecuteScalar();
                    }
                }

                // The response is returned without committing anything; committing or rolling back
                // is left to whoever owns the command's transaction.
                return ret;
            }

            /// <summary>
            /// Looks up the licence id for a device id. It returns null when no row matches or when
            /// any exception occurs; the exception is logged as fatal and not rethrown.
            /// </summary>
            public static Int32? getdeviceLicenceId(String deviceId, SqlCommand command)
            {
                Int32? deviceLicenceId = null;

                try
                {
                    command.CommandText = "SELECT id FROM device_licence WHERE device_id = @device_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@device_id", deviceId);

                    command.ExecuteNonQuery();

                    using (SqlDataReader dr = command.ExecuteReader())
                        if (dr.Read())
                            deviceLicenceId = DbCommHelper.GetIntFromReader(dr, "id");
                }
                catch (Exception ex)
                {
                    Log.Fatal("insertDocument -> getdeviceLicenceId - error: " + ex.Message);
                }

                return deviceLicenceId;
            }

            /// <summary>
            /// Inserts a route plan with status IN_MAKING_ROUTE_PLAN and returns its identity. Any
            /// exception, including a bad date or a null route_name, is logged and produces -1
            /// instead of a throw.
            /// </summary>
            public static Int32 insertIntoRoutePlan(RequestDocumentHead newDocument, long idt, SqlCommand command)
            {
                String routePlanName = newDocument.route_name;
                DateTime route_date = DateTime.Now;
                Int32 routePlanId = -1;

                try
                {
                    // A name containing "###" gets an auto-number: the first three characters are
                    // dropped and the highest existing route_plan id plus one is appended,
                    // followed by a space. For example, "###Route" with a top id of 41 becomes
                    // "Route 42 ". On an empty table no row is read and the name stays unchanged.
                    if (newDocument.route_name.Contains("###"))
                    {
                        command.CommandText = "SELECT TOP 1 id FROM route_plan ORDER BY id DESC";
                        command.Parameters.Clear();

                        using (SqlDataReader dr = command.ExecuteReader())
                            if (dr.Read())
                                routePlanName = String.Format("{0} {1} ", newDocument.route_name.Substring(3), (DbCommHelper.GetIntFromReader(dr, "id") + 1));
                    }

                    // Without a date in the request, the route date is the server's current local
                    // time. A given date is parsed with the current culture, and a parse failure
                    // falls into the catch block.
                    if (!string.IsNullOrEmpty(newDocument.route_date))
                    {
                        route_date = DateTime.Parse(newDocument.route_date);
                    }

                    command.CommandText = @"INSERT INTO route_plan (id_truck, id_worker, name, route_date, idt, id_status) 
                                            VALUES (@id_truck, @id_worker, @name, @route_date, @idt, @id_status);
                                            SELECT SCOPE_IDENTITY();";
                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@id_truck", newDocument.truck_id);
                    command.Parameters.AddWithValue("@id_worker", newDocument.delivery_worker_id);
                    command.Parameters.AddWithValue("@name", routePlanName);
                    command.Parameters.AddWithValue("@route_date", route_date);
                    command.Parameters.AddWithValue("@idt", idt);
                    command.Parameters.AddWithValue("@id_status", EnumStatus.IN_MAKING_ROUTE_PLAN);

                    // The new id is taken from the insert itself through SCOPE_IDENTITY in the
                    // same batch.
                    routePlanId = Convert.ToInt32(command.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    // The -1 that was set at the start is returned, so callers must treat -1 as
                    // "no route plan created".
                    Log.Fatal("insertIntoRoutePlan -> error: " + ex.Message);
                }

                // On success this is the SCOPE_IDENTITY value of this insert, so identities
                // produced by other sessions at the same time cannot be returned here.
                return routePlanId;
            }
        }
    }
}
