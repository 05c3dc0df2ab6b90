/*
 * Builds the filtered list of picking documents, each with its linked document head, customers,
 * delivery data and per-setting custom-field configuration. Before reading, it gives every picking
 * head whose sort_order is NULL a sort value one above the current maximum, so the list can be
 * ordered by that column. It then assembles a WHERE clause from the filter parameters, runs one
 * wide LEFT JOIN query, and maps each row into a ResponseDocumentFull. Finally it enriches the
 * results through further calls on the same SqlCommand: positions, workers, full customer and
 * location records, document type, and custom-field settings.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;

using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager.Response;
//using WMS.Domain.Manager.UDT;
using WMS.WebService.SupportClasses;
//using WMS.Domain.Manager.Generator;
using WMS.Domain.Enumerators;
//using WMS.WebService.DatabaseClasses;
using WMS.Domain.Response;
//using WMS.WebService.Manager.JsonRpc;
//using WMS.WebService.Manager.DatabaseClasses.basicDatabaseClasses;
using Newtonsoft.Json;
//using WMS.Domain.Response.Document;
using static WMS.Domain.Manager.Request.RequestGetDistinctValues;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommPickingHead
    {

        /// <summary>
        /// Returns null rather than an empty list when no picking head matches. The caller's
        /// command is reused for every statement here, including the sort_order UPDATEs, so it must
        /// already have an open connection and any transaction the caller wants those writes to
        /// join. The command's CommandText and Parameters are overwritten, so nothing set on it
        /// beforehand survives.
        /// </summary>
        public List<ResponseDocumentFull> GetResponsePickingDocumentList(PickingFilterParameters parameters, SqlCommand command)
        {
            // Serves two purposes in turn: first as a temporary holder for the ids of unsorted
            // picking heads, then, after being reset, as the actual result list.
            List<ResponseDocumentFull> retVal = null;
            string filterClausule = "";
            // Each entry is one self-contained SQL predicate; they are later joined with AND, so
            // every entry must be complete on its own.
            List<string> filterClausuleList = new List<string>();


            // Nastavim hodnotu stlpca sort_order na konkretnu hodnotu kedze doteraz sme ho mali nastaveny na NULL ak je VSETKO v poriadku a inak na inu hodnotu (1, 2, 3 ...)
            command.CommandText = $@"SELECT id FROM picking_head WHERE sort_order IS NULL";
            // The using block disposes the reader before the UPDATE loop runs, which matters
            // because the same command and connection are reused for those updates.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (retVal == null)
                        retVal = new List<ResponseDocumentFull>();

                    PickingHead pickingHead = new PickingHead
                    {
                        picking_head_id = DbCommHelper.GetIntFromReader(reader, "id")
                    };

                    ResponseDocumentFull pickingDocumentFull = new ResponseDocumentFull
                    {
                        pickingHead = pickingHead
                    };
                    retVal.Add(pickingDocumentFull);

                }
            }
            // Each UPDATE recomputes MAX(sort_order) at execution time, so successive rows get
            // consecutive values. For example, if the current maximum is 5 and three heads have
            // NULL, they receive 6, 7 and 8 in the order the SELECT returned them. If the table
            // has no non-NULL sort_order yet, COALESCE makes the first value 1.
            if (retVal != null && retVal.Count > 0)
            {
                foreach (var pickingDocument in retVal)
                {
                    // Clearing is needed on every pass because AddWithValue below would otherwise
                    // add a second @id parameter on the next iteration.
                    command.Parameters.Clear();
                    command.CommandText = "UPDATE picking_head SET sort_order = (SELECT COALESCE(MAX(sort_order), 0) + 1 FROM picking_head) WHERE id = @id";
                    command.Parameters.AddWithValue("id", pickingDocument.pickingHead.picking_head_id);
                    command.ExecuteNonQuery();
                }
            }
            // Discards the id-only entries so they cannot leak into the returned list; the real
            // rows are collected from the main query below.
            retVal = null;

            // Removes the leftover @id parameter from the update loop before the filter parameters
            // are added.
            command.Parameters.Clear();
            // With null parameters no filter is added, and the query returns every picking head.
            if (parameters != null)
            {
                if (parameters.documentStatus != null)
                {
                    // A status of -1 means "any status", so no predicate is added for it.
                    if (parameters.documentStatus == -1) { }
                    else
                    {
                        filterClausuleList.Add(" picking_head.id_status = @picking_head_id_status ");
                        command.Parameters.AddWithValue("@picking_head_id_status", (int)parameters.documentStatus);
                    }
                }
                if (parameters.documentType != null)
                {
                    // A type of -1 means "any picking order type": the filter matches heads whose
                    // ERP setting is linked to any issue, receive or warehouse-move document type
                    // from EnumDocumentTypeSelector.
                    if (parameters.documentType == -1)
                    {
                        List<int> destinationDocumentTypes = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_ISSUE;
                        destinationDocumentTypes.AddRange(EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_RECEIVE);
                        destinationDocumentTypes.AddRange(EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_WAREHOUSE_MOVE);
                        string filter = $@" picking_head.id_document_erp_setting IN (" +
                                        $@"  SELECT DISTINCT picking_erp_setting_link.id_picking_erp_setting" +
                                        $@" FROM document_type" +
                                        $@"  JOIN document_erp_setting ON document_erp_setting.id_document_type = document_type.id" +
                                        $@"  JOIN picking_erp_setting_link ON picking_erp_setting_link.id_document_erp_setting = document_erp_setting.id" +
                                        $@"  WHERE ";
                        if (destinationDocumentTypes != null && destinationDocumentTypes.Count > 0)
                        {
                            // Builds one parameter name per type, numbered by position. With three
                            // types this gives @destination_document_type0,
                            // @destination_document_type1 and @destination_document_type2, and the
                            // clause ends as "document_type.id IN (@destination_document_type0,
                            // @destination_document_type1, @destination_document_type2))". The
                            // extra closing parenthesis closes the outer IN subquery.
                            string[] stringArray = destinationDocumentTypes.Select((s, i) => $"@destination_document_type{i}").ToArray();
                            filter += string.Format(@" document_type.id IN ({0})) ", string.Join(", ", stringArray));
                            // Binds each value to the name at the same index, so stringArray and
                            // destinationDocumentTypes must stay in the same order.
                            for (int i = 0; i < destinationDocumentTypes.Count; i++)
                            {
                                command.Parameters.AddWithValue(stringArray[i], destinationDocumentTypes[i]);
                            }
                        }

                        filterClausuleList.Add(filter);

                    }
                    else
                    {
                        // For one specific type, the same subquery is used with a single parameter
                        // instead of a generated list.
                        filterClausuleList.Add($@" picking_head.id_document_erp_setting IN (" +
                                    $@"  SELECT DISTINCT picking_erp_setting_link.id_picking_erp_setting" +
                                    $@" FROM document_type" +
                                    $@"  JOIN document_erp_setting ON document_erp_setting.id_document_type = document_type.id" +
                                    $@"  JOIN picking_erp_setting_link ON picking_erp_setting_link.id_document_erp_setting = document_erp_setting.id" +
                                    $@"  WHERE document_type.id = @destination_document_type )"

                            );
                        command.Parameters.AddWithValue("@destination_document_type", (int)parameters.documentType);
                    }
                }
                if (!string.IsNullOrEmpty(parameters.pickingErpHead))
                {
                    filterClausuleList.Add(" picking_head.erp_head LIKE @picking_head_erp_head ");
                    // The value is wrapped in % on both sides, so this is a contains match. For
                    // example, "123" matches an erp_head of "ORD-1234".
                    command.Parameters.AddWithValue("@picking_head_erp_head", string.Format("%{0}%", parameters.pickingErpHead));
                }
                // DateTime.MinValue means the bound was not set. Both bounds are exclusive, so a
                // head inserted exactly at insertDtFrom or insertDtTo is left out.
                if (parameters.insertDtFrom != DateTime.MinValue)
                {
                    filterClausuleList.Add(" picking_head.insert_date > @picking_head_insert_date_from ");
                    command.Parameters.AddWithValue("@picking_head_insert_date_from", parameters.insertDtFrom);
                }
                if (parameters.insertDtTo != DateTime.MinValue)
                {
                    filterClausuleList.Add(" picking_head.insert_date < @picking_head_insert_date_to ");
                    command.Parameters.AddWithValue("@picking_head_insert_date_to", parameters.insertDtTo);
                }
                if (!string.IsNullOrEmpty(parameters.customerCodeOrName))
                {
                    // One parameter is referenced four times in the SQL. SQL Server accepts
                    // repeated references to a single named parameter, so it is added only once.
                    filterClausuleList.Add(" ((receiver.erp_code LIKE @customer_code_or_name OR receiver.name LIKE @customer_code_or_name) " +
                        "OR (payer.erp_code LIKE @customer_code_or_name OR payer.name LIKE @customer_code_or_name)) ");
                    command.Parameters.AddWithValue("@customer_code_or_name", string.Format("%{0}%", parameters.customerCodeOrName));
                }
                if (!string.IsNullOrEmpty(parameters.warehouseCodeOrName))
                {
                    // Matches either the source or the target location by barcode or name, using a
                    // contains pattern.
                    filterClausuleList.Add(" (locFrom.barcode LIKE @warehouse_code_or_name OR locFrom.name LIKE @warehouse_code_or_name " +
                        " OR locTo.barcode LIKE @warehouse_code_or_name OR locTo.name LIKE @warehouse_code_or_name) ");
                    command.Parameters.AddWithValue("@warehouse_code_or_name", string.Format("%{0}%", parameters.warehouseCodeOrName));
                }
                if (parameters.picking_head_id != null)
                {
                    filterClausuleList.Add(" picking_head.id = @picking_head_id ");
                    command.Parameters.AddWithValue("@picking_head_id", parameters.picking_head_id);
                }
                if (parameters.document_erp_settings_id != null)
                {
                    filterClausuleList.Add(" picking_head.id_document_erp_setting = @id_document_erp_setting ");
                    command.Parameters.AddWithValue("@id_document_erp_setting", parameters.document_erp_settings_id);
                }
                // Whitespace-only text is ignored. The match is a prefix match (text%), unlike the
                // contains matches above, and runs across the ERP head number and the receiver's
                // and payer's codes and names.
                if (parameters.searchText != null && parameters.searchText.Trim().Length > 0)
                {
                    filterClausuleList.Add(" ( picking_head.erp_head LIKE @search_erp_head " +
                          " OR receiver.erp_code LIKE @search_customer_erp_code " +
                          " OR payer.erp_code LIKE @search_customer_erp_code " +
                          " OR receiver.name LIKE @search_customer_name " +
                          " OR payer.name LIKE @search_customer_name )");

                    command.Parameters.AddWithValue("@search_erp_head", $"{parameters.searchText}%");
                    command.Parameters.AddWithValue("@search_customer_erp_code", $"{parameters.searchText}%");
                    command.Parameters.AddWithValue("@search_customer_name", $"{parameters.searchText}%");
                }
            }

            // The WHERE keyword is added only when at least one predicate exists. For example, two
            // predicates give " WHERE  a  AND  b ".
            if (filterClausuleList != null && filterClausuleList.Count > 0)
            {
                filterClausule = " WHERE " + string.Join(" AND ", filterClausuleList);
            }

            // Each picking head is joined through picking_head_link to its document head,
            // customers, locations, delivery data, transactions and workers. If a joined table has
            // several matching rows for one head, each produces its own result row. The
            // picking_head_delivery columns are selected without aliases and are read below by
            // their bare names. The ORDER BY puts heads with a NULL sort_order last and sorts the
            // rest ascending.
            command.CommandText = $@"SELECT picking_head.id picking_head_id, picking_head.erp_head picking_head_erp_head, picking_head.erp_insert_date picking_head_erp_insert_date, 
                                    picking_head.insert_date picking_head_insert_date, picking_head.id_delivery_method picking_head_id_delivery_method, 
                                    picking_head.sort_order picking_head_sort_order, delivery_method.name delivery_method_name, picking_head.id_customer picking_head_id_customer, 
                                    picking_head.note picking_head_note, picking_head.internal_note picking_head_internal_note, picking_head.id_status picking_head_id_status,
                                    document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, 
                                    document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, 
                                    document_head.id_status document_head_id_status, receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, 
                                    receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, 
                                    receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number, payer.id customer_payer_id, payer.name customer_payer_name,  
                                    payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, 
                                    payer.email customer_payer_email, payer.tax_number customer_payer_tax_number, department.name department_name, department.id department_id, 
                                    department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, 
                                    department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number,
                                    locFrom.name picking_head_lFrom_name, locTo.name picking_head_lTo_name, locFrom.code picking_head_locFrom_code, locTo.code picking_head_locTo_code, 
                                    picking_head.id_location_from picking_head_lFrom_id, picking_head.id_location_to picking_head_lTo_id, picking_head_delivery.parcel_locker_code,
                                    document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type, picking_head_delivery.name, picking_head_delivery.address, 
                                    picking_head_delivery.city, picking_head_delivery.postal_code, picking_head_delivery.country, picking_head_delivery.country_code, 
                                    picking_head_delivery.contact, picking_head_delivery.phone, picking_head_delivery.email, delivery_carrier_setting.id_delivery_carrier, 
                                    document_head.canceled_courier_package_number, create_worker_picking.full_name AS insert_worker_name_picking,
                                    picking_head.insert_date AS insert_dt, stInsertPicking.event_time AS last_change_dt_picking, close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt, document_head.number_of_packages, 
                                    document_head.courier_package_number, picking_head.custom_field_1_date, picking_head.custom_field_2, picking_head.custom_field_2_date, 
                                    picking_head.custom_field_1, stMarkedExported.event_time as marked_exported_date, payment_method.name AS payment_name, payment_method.id AS id_payment_method,
                                    picking_head.id_document_erp_setting picking_head_id_document_erp_setting, export_worker.full_name AS marked_exported_by, 
                                    document_export_note.message AS export_message, route_plan.id route_id, route_plan.name route_name, picking_head.blocked_in_erp, picking_head.analytic_id,
                                    picking_head.contact_person, picking_head.contact_person_payer, picking_head.payment_sum_amount, picking_head.allow_partial, picking_head.confirmed,
                                    picking_head.cost_center_id, picking_head.cost_unit_id, document_erp_setting.erp_document_type, document_erp_setting.id_document_type
                                    FROM picking_head 
                                    LEFT JOIN picking_head_link ON picking_head.id = picking_head_link.id_picking_head 
                                    LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head 
                                    LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id 
                                    LEFT JOIN location locFrom ON picking_head.id_location_from = locFrom.id 
                                    LEFT JOIN location locTo ON picking_head.id_location_to = locTo.id 
                                    LEFT JOIN customer receiver ON receiver.id = picking_head.id_customer 
                                    LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer 
                                    LEFT JOIN customer department ON picking_head.id_customer_department = department.id 
                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = picking_head.id_document_erp_setting 
                                    LEFT JOIN picking_head_delivery ON picking_head_delivery.id_picking_head = picking_head.id 
                                    LEFT JOIN delivery_method ON delivery_method.id = picking_head.id_delivery_method
                                    LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                    LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                    LEFT JOIN sys_transaction stInsertPicking ON picking_head.idt = stInsertPicking.id 
                                    LEFT JOIN sys_transaction stMarkedExported ON document_head.marked_exported_idt = stMarkedExported.id 
                                    LEFT JOIN worker create_worker_picking ON create_worker_picking.id = stInsertPicking.id_worker 
                                    LEFT JOIN worker close_worker ON close_worker.id = stIdt.id_worker 
                                    LEFT JOIN worker export_worker on export_worker.id = stMarkedExported.id_worker
                                    LEFT JOIN payment_method ON payment_method.id = picking_head.id_payment_method
                                    LEFT JOIN document_export_note ON document_export_note.id_document_head = document_head.id
                                    LEFT JOIN picking_head_proof_of_delivery ON picking_head_proof_of_delivery.id_picking_head = picking_head.id
                                    LEFT JOIN route_plan ON route_plan.id = picking_head_proof_of_delivery.id_route_plan    {filterClausule} ORDER BY CASE WHEN picking_head.sort_order IS NULL THEN 1 ELSE 0 END, picking_head.sort_order ASC";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Declared outside the loop, but assigned a fresh object on every row, so no entry
                // shares state with another.
                ResponseDocumentFull item;
                while (reader.Read())
                {
                    if (retVal == null)
                        retVal = new List<ResponseDocumentFull>();

                    // Values come from the LEFT JOINed document_head and its ERP setting, so they
                    // depend on how DbCommHelper handles NULL when a picking head has no linked
                    // document.
                    DocumentHead documentHead = new DocumentHead
                    {
                        wms_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_wms_head_number"),
                        erp_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_erp_head_number"),
                        document_head_id = DbCommHelper.GetIntFromReader(reader, "document_head_id"),
                        document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "document_head_id_document_erp_setting"),
                        document_type_id = DbCommHelper.GetIntFromReader(reader, "document_head_erp_settings_id_document_type"),
                        Status = DbCommHelper.GetIntFromReader(reader, "document_head_id_status"),
                    };
                    // The three customer objects are created only when their id column is
                    // non-NULL; otherwise the property stays null. The enrichment loop at the end
                    // relies on this to decide which customers to reload.
                    PickingHead pickingHead = new PickingHead
                    {
                        Id_document_erp_setting = DbCommHelper.GetIntFromReader(reader, "picking_head_id_document_erp_setting"),
                        picking_head_id = DbCommHelper.GetIntFromReader(reader, "picking_head_id"),
                        erp_head = DbCommHelper.GetStringFromReader(reader, "picking_head_erp_head"),
                        erp_insert_date = DbCommHelper.GetDateTimeFromReader(reader, "picking_head_erp_insert_date"),
                        insert_date = DbCommHelper.GetDateTimeFromReader(reader, "picking_head_insert_date"),
                        id_delivery_method = DbCommHelper.GetIntFromReader(reader, "picking_head_id_delivery_method"),
                        delivery_method = DbCommHelper.GetStringFromReader(reader, "delivery_method_name"),
                        location_from_name = DbCommHelper.GetStringFromReader(reader, "picking_head_lFrom_name"),
                        location_to_name = DbCommHelper.GetStringFromReader(reader, "picking_head_lTo_name"),
                        location_from_code = DbCommHelper.GetStringFromReader(reader, "picking_head_locFrom_code"),
                        location_to_code = DbCommHelper.GetStringFromReader(reader, "picking_head_locTo_code"),
                        location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "picking_head_lFrom_id"),
                        location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "picking_head_lTo_id"),
                        id_route_plan = DbCommHelper.GetIntNullableFromReader(reader, "route_id"),
                        route_plan_name = DbCommHelper.GetStringFromReader(reader, "route_name"),
                        blocked_in_erp = DbCommHelper.GetIntNullableFromReader(reader, "blocked_in_erp") == null ? (bool?)null : DbCommHelper.GetBooleanFromReader(reader, "blocked_in_erp"),

                        customer_payer =
                           !DbCommHelper.IsNull(reader, "customer_payer_id") ?
                                 new Customer
                                 {
                                     customer_id = DbCommHelper.GetIntFromReader(reader, "customer_payer_id"),
                                     erp_code = DbCommHelper.GetStringFromReader(reader, "customer_payer_erp_code"),
                                     name = DbCommHelper.GetStringFromReader(reader, "customer_payer_name"),
                                     address = DbCommHelper.GetStringFromReader(reader, "customer_payer_address"),
                                     city = DbCommHelper.GetStringFromReader(reader, "customer_payer_city"),
                                     country = DbCommHelper.GetStringFromReader(reader, "customer_payer_country"),
                                     email = DbCommHelper.GetStringFromReader(reader, "customer_payer_email"),
                                     tax_number = DbCommHelper.GetStringFromReader(reader, "customer_payer_tax_number")
                                 }
                               :
                                 null
                        ,
                        customer_receiver =
                            !DbCommHelper.IsNull(reader, "picking_head_id_customer") ?
                               new Customer
                               {
                                   customer_id = DbCommHelper.GetIntFromReader(reader, "picking_head_id_customer"),
                                   erp_code = DbCommHelper.GetStringFromReader(reader, "customer_receiver_erp_code"),
                                   name = DbCommHelper.GetStringFromReader(reader, "customer_receiver_name"),
                                   address = DbCommHelper.GetStringFromReader(reader, "customer_receiver_address"),
                                   city = DbCommHelper.GetStringFromReader(reader, "customer_receiver_city"),
                                   country = DbCommHelper.GetStringFromReader(reader, "customer_receiver_country"),
                                   email = DbCommHelper.GetStringFromReader(reader, "customer_receiver_email"),
                                   tax_number = DbCommHelper.GetStringFromReader(reader, "customer_receiver_tax_number")
                               }
                            :
                                 null
                        ,
                        customer_department =
                            !DbCommHelper.IsNull(reader, "department_id") ?
                               new Customer
                               {
                                   customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                                   erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                                   name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                                   address = DbCommHelper.GetStringFromReader(reader, "customer_department_address"),
                                   city = DbCommHelper.GetStringFromReader(reader, "customer_department_city"),
                                   country = DbCommHelper.GetStringFromReader(reader, "customer_department_country"),
                                   email = DbCommHelper.GetStringFromReader(reader, "customer_department_email"),
                                   tax_number = DbCommHelper.GetStringFromReader(reader, "customer_department_tax_number")
                               }
                            :
                                 null
                        ,
                        note = DbCommHelper.GetStringFromReader(reader, "picking_head_note"),
                        internal_note = DbCommHelper.GetStringFromReader(reader, "picking_head_internal_note"),
                        sort_order = DbCommHelper.GetIntFromReader(reader, "picking_head_sort_order"),
                        id_status = DbCommHelper.GetIntFromReader(reader, "picking_head_id_status"),
                        document_wms_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_wms_head_number"),
                        allow_partial = DbCommHelper.GetBooleanFromReader(reader, "allow_partial"),
                        confirmed = DbCommHelper.GetBooleanFromReader(reader, "confirmed"),
                        cost_center_id = DbCommHelper.GetStringFromReader(reader, "cost_center_id"),
                        cost_unit_id = DbCommHelper.GetStringFromReader(reader, "cost_unit_id"),
                        erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type"),
                        id_document_type = DbCommHelper.GetIntFromReader(reader, "id_document_type"),
                        lastChangeDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "last_change_dt_picking")
                    };

                    // These assignments are made after the initializer but on the same object, so
                    // the order of the two groups makes no difference to the result.
                    pickingHead.marked_exported_date = DbCommHelper.GetDateTimeFromReader(reader, "marked_exported_date");
                    pickingHead.marked_exported_by = DbCommHelper.GetStringFromReader(reader, "marked_exported_by");
                    pickingHead.export_note = DbCommHelper.GetStringFromReader(reader, "export_message");
                    pickingHead.id_delivery_carrier = DbCommHelper.GetIntNullableFromReader(reader, "id_delivery_carrier");
                    pickingHead.canceled_courier_package_number = DbCommHelper.GetStringFromReader(reader, "canceled_courier_package_number");

                    // Removing first character of "canceled_courier_package_number"  because it will be repeated in "courier_package_number" data 
                    if (!string.IsNullOrEmpty(pickingHead.canceled_courier_package_number))
                    {
                        // Drops exactly one leading character. For example, "XPKG001" becomes
                        // "PKG001"; a one-character value becomes an empty string.
                        pickingHead.canceled_courier_package_number = pickingHead.canceled_courier_package_number.Substring(1);
                    }
                    pickingHead.insertWorkerName = DbCommHelper.GetStringFromReader(reader, "insert_worker_name_picking");
                    pickingHead.insertDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_dt");
                    // If the picking head has no insert_date, the event time of its
                    // sys_transaction (picking_head.idt) is used as the insert time instead.
                    if (!pickingHead.insertDt.HasValue)
                        pickingHead.insertDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "last_change_dt_picking");
                    pickingHead.closeWorkerName = DbCommHelper.GetStringFromReader(reader, "close_worker_name");
                    pickingHead.closeDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "close_dt");
                    pickingHead.number_of_packages = DbCommHelper.GetIntNullableFromReader(reader, "number_of_packages");
                    pickingHead.courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number");
                    pickingHead.Custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
                    pickingHead.Custom_field_date_1 = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date");
                    pickingHead.Custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
                    pickingHead.Custom_field_date_2 = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date");
                    // This nullable read follows the earlier non-nullable read of the same column,
                    // so this value is the one the picking head keeps.
                    pickingHead.marked_exported_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "marked_exported_date");
                    pickingHead.id_payment_method = DbCommHelper.GetIntFromReader(reader, "id_payment_method");
                    pickingHead.payment_method = DbCommHelper.GetStringFromReader(reader, "payment_name");
                    pickingHead.analytic_id = DbCommHelper.GetIntNullableFromReader(reader, "analytic_id");
                    pickingHead.contact_person = DbCommHelper.GetStringFromReader(reader, "contact_person");
                    pickingHead.contact_person_payer = DbCommHelper.GetStringFromReader(reader, "contact_person_payer");
                    pickingHead.payment_sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "payment_sum_amount");
                    // A delivery object is always attached, even when no picking_head_delivery row
                    // was joined; in that case its fields are read from NULL columns.
                    pickingHead.picking_head_delivery = new PickingHeadDelivery
                    {
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Address = DbCommHelper.GetStringFromReader(reader, "address"),
                        City = DbCommHelper.GetStringFromReader(reader, "city"),
                        Postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code"),
                        Country = DbCommHelper.GetStringFromReader(reader, "country"),
                        Country_code = DbCommHelper.GetStringFromReader(reader, "country_code"),
                        Contact = DbCommHelper.GetStringFromReader(reader, "contact"),
                        Phone = DbCommHelper.GetStringFromReader(reader, "phone"),
                        Email = DbCommHelper.GetStringFromReader(reader, "email"),
                        Parcel_locker_code = DbCommHelper.GetStringFromReader(reader, "parcel_locker_code")
                    };

                    item =
                        new ResponseDocumentFull
                        {
                            Head = documentHead,
                            pickingHead = pickingHead
                        };

                    // Replaces the payer built from the joined columns with a full customer record
                    // loaded by the receiver's payer id. This applies only when that id is set on
                    // the receiver object.
                    if (item?.pickingHead?.customer_receiver?.id_customer_payer != null)
                        item.pickingHead.customer_payer = new DbCommCustomer().GetCustomer(command, item.pickingHead.customer_receiver.id_customer_payer.Value);


                    retVal.Add(item);
                }
            }
            // Runs only after both readers are closed, since the helpers issue their own
            // statements on the same command and fill in the documents in retVal.
            if (retVal != null && retVal.Count > 0)
            {
                // Obstaravam polozky dokladu:
                getPickingDocumentPositions(retVal, command);
            }


            // Like the positions step, this is skipped for an empty result.
            if (retVal != null && retVal.Count > 0)
            {
                // Obstaravam operatorov ktory vytvorili alebo uzatvorili dany doklad:
                getWorkersOnPickingDocument(retVal, command);
            }

            // The null-coalescing operator lets this loop run safely when nothing matched. Each
            // object here causes several further database calls, so the cost grows with the number
            // of returned documents.
            foreach (ResponseDocumentFull responseDocumentFull in retVal ?? new List<ResponseDocumentFull>())
            {
                if (responseDocumentFull?.pickingHead?.customer_receiver != null)
                {
                    // Swaps the partial receiver built from the joined columns for a full record
                    // loaded by customer_id. The payer check on the next line then sees the
                    // refreshed receiver's id_customer_payer.
                    responseDocumentFull.pickingHead.customer_receiver = new DbCommCustomer().GetCustomer(command, responseDocumentFull.pickingHead.customer_receiver.customer_id);
                }
                if (responseDocumentFull?.pickingHead?.customer_receiver?.id_customer_payer != null)
                    responseDocumentFull.pickingHead.customer_payer = new DbCommCustomer().GetCustomer(command, responseDocumentFull.pickingHead.customer_receiver.id_customer_payer.Value);
                if (responseDocumentFull?.pickingHead?.customer_department != null)
                {
                    responseDocumentFull.pickingHead.customer_department = new DbCommCustomer().GetCustomer(command, responseDocumentFull.pickingHead.customer_department.customer_id);
                }
                // Locations are reloaded only when an object is already present; the main query
                // fills only the location ids, names and codes.
                if (responseDocumentFull?.pickingHead?.location_from != null)
                    responseDocumentFull.pickingHead.location_from = getLocation(command, responseDocumentFull.pickingHead.location_from.location_id);
                if (responseDocumentFull?.pickingHead?.location_to != null)
                    responseDocumentFull.pickingHead.location_to = getLocation(command, responseDocumentFull.pickingHead.location_to.location_id);
                // Head.document_type_id keeps the value from the joined ERP setting unless this
                // lookup returns a type, in which case the lookup's Id wins.
                var documentType = new DbCommDocumentSetting().GetDocumentType(command, responseDocumentFull.pickingHead.picking_head_id);
                if (documentType != null)
                {
                    responseDocumentFull.Head.document_type_id = documentType.Id;
                }
                // Each custom-field property is read from the document setting tied to this head's
                // Id_document_erp_setting. When a setting is missing, the name becomes null
                // through ?. and each flag becomes false, because a null Int_value is not equal to
                // 1.
                responseDocumentFull.pickingHead.custom_field_1_name = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_1_NAME)?.String_value;
                // A flag is true only when the stored integer is exactly 1; any other value, such
                // as 0 or 2, gives false.
                responseDocumentFull.pickingHead.custom_field_1_editable = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_1_EDITABLE)?.Int_value == 1;
                responseDocumentFull.pickingHead.custom_field_1_obligatory = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_1_OBLIGATORY)?.Int_value == 1;
                responseDocumentFull.pickingHead.custom_field_1_date_selection = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_1_DATE_SELECTION)?.Int_value == 1;
                responseDocumentFull.pickingHead.custom_field_1_obligatory_date_selection = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION)?.Int_value == 1;
                // The second custom field repeats the same five lookups, using the FIELD_2 setting
                // names.
                responseDocumentFull.pickingHead.custom_field_2_name = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_2_NAME)?.String_value;
                responseDocumentFull.pickingHead.custom_field_2_editable = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_2_EDITABLE)?.Int_value == 1;
                responseDocumentFull.pickingHead.custom_field_2_obligatory = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_2_OBLIGATORY)?.Int_value == 1;
                responseDocumentFull.pickingHead.custom_field_2_date_selection = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_2_DATE_SELECTION)?.Int_value == 1;
                responseDocumentFull.pickingHead.custom_field_2_obligatory_date_selection = CommonFunctions.GetDocumentSetting(command, null, responseDocumentFull.pickingHead.Id_document_erp_setting, null, false, (int)EnumSystemNames.WMS_PICKING_CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION)?.Int_value == 1;
            }

            // The list keeps the query's ORDER BY sequence, since the enrichment steps modify
            // entries in place without reordering them.
            return retVal;
        }
    }
}
