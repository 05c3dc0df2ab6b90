/*
 * Loads the document heads a mobile worker may see for one ERP document setting and returns them
 * with their active SSCC data. getAllDocumentHead first reads the general settings and the
 * document type through the shared SqlCommand. It can also build a department filter, driven by a
 * hidden setting. It then composes one SELECT whose filters depend on the document type, the
 * refund flag, an optional head id and the worker-assignment setting. Each result row is mapped
 * field by field to a ResponseDocumentHead, and after the reader closes, one more query per head
 * fills its SSCC list.
 */
namespace WMS.WebService.Android.BusinessLogic
{
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using WMS.Domain.Android.Request;
    using WMS.Domain.Android.Response;    
    using WMS.Domain.Enumerators;
    using WMS.Domain.Manager.Internal;
    using WMS.Domain.Manager.Response;
    using WMS.WebService.Manager;
    using WMS.WebService.Manager.DatabaseClasses;
    using WMS.WebService.SupportClasses;
    using ResponseDocumentHead = WMS.Domain.Android.Response.ResponseDocumentHead;
    using ResponseGeneralSettingHidden = WMS.Domain.Manager.Response.ResponseGeneralSettingHidden;

    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {
            /// <summary>
            /// Vrne seznam dokumentnih glav za podano nastavitev ERP dokumenta.
            /// Dokument mora biti v statusu 101(Aktivno), pri vračilu 109, ali nedavno zaključen, da ga program prikaže.
            /// </summary>        
            /// <param name="document_head_id">Dokumentna glava, ki jo želimo prebrati. Če pošljemo ničlo, preberemo vse.</param>
            /// <returns>Seznam dokumentnih glav</returns>      
            public static ResponseDocumentHeadList getAllDocumentHead(int worker_id, int document_erp_setting_id, int? document_head_id, SqlCommand command,
                                                                        bool refund = false)
            {
                // The general settings supply two values used further down: the closed-document
                // visibility window and the switch that limits picking documents to the current
                // worker.
                var generalSettings = new DbCommSettings().GetGeneralSettings(command); //dobim nastavitve potrebne za nabiranje

                ResponseDocumentHeadList responseObject = new ResponseDocumentHeadList();

                //Calculate document type
                int document_type = getDocumentTypeFromErpSetting(command, document_erp_setting_id);

                // With the department restriction switched off, both defaults stay empty, so no
                // department condition is appended to the query.
                List<string> departments_for_worker = new List<string>();
                string departmentsWhereClause = "";
                //Get General Setting -> only departments that are connected to worker can be read
                ResponseGeneralSettingHidden responseDbGeneralSettingHidden = CommonFunctions.GetGeneralSettingHiddenEntry(command, "PRONET_ALLOW_ONLY_CONNECTED_DEPARTMENTS");
                // Only an Int_value of exactly 1 turns on the department restriction; any other
                // value reads heads regardless of their customer department.
                if(responseDbGeneralSettingHidden.Int_value == 1)
                {
                    // The worker's departments are erp_code values, matched against the customer
                    // row joined as department to the head's id_customer_department.
                    departments_for_worker = CommonFunctions.getDepartmentsForWorker(worker_id, command);
                    if (departments_for_worker != null && departments_for_worker.Count > 0)
                    {
                        // For two linked departments the loop builds " AND ( department.erp_code =
                        // @departments_for_worker0  OR  department.erp_code =
                        // @departments_for_worker1  OR department.erp_code IS NULL) ". Heads
                        // without a department therefore stay visible.
                        departmentsWhereClause += " AND (";
                        for (int i = 0; i < departments_for_worker.Count; i++)
                        {
                            // Each code gets its own numbered placeholder rather than being pasted
                            // into the SQL text, so the values travel as parameters.
                            departmentsWhereClause += $" department.erp_code = @departments_for_worker{i} "; 
                            // The OR separator is written only between terms, never after the last
                            // one, because the closing text supplies its own leading OR.
                            if(i < departments_for_worker.Count - 1) departmentsWhereClause += " OR ";
                            command.Parameters.AddWithValue($"@departments_for_worker{i}", departments_for_worker[i]);
                        }
                        departmentsWhereClause += " OR department.erp_code IS NULL) ";
                    }
                    else
                    {
                        // A worker with no linked departments sees only heads whose department is
                        // linked to no worker at all, or heads with no department.
                        departmentsWhereClause += " AND (department.erp_code NOT IN (SELECT DISTINCT department FROM _worker_department_link) OR department.erp_code IS NULL) ";
                    }

                }

                // The query joins each head to its customer, its payer and delivery data, its
                // location names and blockades, the insert and close workers from sys_transaction,
                // and its route plan. OUTER APPLY takes one linked picking head as pickingLink,
                // with its payment method and document type. The status window keeps active heads
                // plus those closed within @timeInMinutes. With 30, a head closed 20 minutes ago
                // is listed and one closed 40 minutes ago is not. The newest transaction comes
                // first.
                command.CommandText = $@"SELECT document_head.idt, document_head.id, document_head.id_document_erp_setting, document_head.print_erp, document_head.print_wms, document_head.erp_color,
                                        document_head.id_customer, customer.name, customer.address, customer.city, customer.postal_code, customer.country, customer.country_code, 
                                        ph.id_customer_payer, customer_payer.name payer_name, customer_payer.address payer_address, customer_payer.city payer_city, customer_payer.postal_code payer_postal_code, customer_payer.country payer_country, customer_payer.country_code payer_country_code, 
                                        wms_head_number, erp_head_number, document_head.id_location_from, document_head.id_location_to, v_de.has_positions, document_head.number_of_packages,
                                        document_head.id_status, v_ln.location_from_name, v_ln.location_to_name, v_ln.location_from_barcode, v_ln.location_to_barcode, 
                                        v_ln.from_descendants_count, v_ln.to_descendants_count, document_head.courier_package_number, document_head.id_delivery_method,
                                        create_worker.full_name AS insert_worker_name, close_worker.full_name AS close_worker_name, document_head.id_customer_department,
                                        pickingLink.erp_head AS pickingErpHead, pickingLink.predetermined_document_erp_head AS pickingPredeterminedErpHead, pickingLink.payment_method_name, 
                                        document_head.insert_date, document_head.close_date, location_to.blockade location_to_blockade, location_from.blockade location_from_blockade,
                                        ph.note, ph.internal_note, document_head.custom_field_1, document_head.custom_field_2, document_erp_setting.id_document_type, document_head.custom_field_1_date, document_head.custom_field_2_date, 
                                        phd.name delivery_customer_name, phd.city delivery_customer_city, phd.postal_code delivery_customer_postal_code, phd.country delivery_customer_country, 
                                        phd.country_code delivery_customer_country_code, phd.delivery_note, phd.address delivery_customer_address, route_plan.id route_plan_id, route_plan.id_worker route_plan_id_worker, pickingLink.id_document_type AS pickingDocumentType,
                                        (SELECT SUM(document_position_detail.amount) FROM document_position JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id WHERE document_position.id_document_head = document_head.id) AS document_sum_amount
                                        FROM document_head WITH (NOLOCK)
                                        LEFT JOIN customer WITH (NOLOCK) ON customer.id = document_head.id_customer 
                                        LEFT JOIN document_erp_setting  WITH (NOLOCK) ON document_erp_setting.id = document_head.id_document_erp_setting 
                                        LEFT JOIN v_document_head_location_names v_ln  WITH (NOLOCK) ON v_ln.id_document_head = document_head.id 
                                        LEFT JOIN v_document_head_empty v_de  WITH (NOLOCK) ON v_de.id_document_head = document_head.id 
                                        LEFT JOIN sys_transaction stIdt  WITH (NOLOCK) ON document_head.idt = stIdt.id 
                                        LEFT JOIN sys_transaction stInsert  WITH (NOLOCK) ON document_head.insert_idt = stInsert.id 
                                        LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                        LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker
                                        LEFT JOIN location location_to on location_to.id = document_head.id_location_to 
                                        LEFT JOIN location location_from on location_from.id = document_head.id_location_from 
                                        LEFT JOIN picking_head_link phl  WITH (NOLOCK) ON phl.id_document_head = document_head.id 
                                        LEFT JOIN picking_head ph  WITH (NOLOCK) ON phl.id_picking_head = ph.id 
                                        LEFT JOIN picking_head_delivery phd ON phd.id_picking_head = ph.id
                                        LEFT JOIN customer customer_payer WITH (NOLOCK) ON customer_payer.id = ph.id_customer_payer                                        
                                        LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_document_head = document_head.id
                                        LEFT JOIN route_plan ON route_plan.id = document_head_proof_of_delivery.id_route_plan
                                        OUTER APPLY 
                                        (SELECT TOP 1 ph.erp_head, ph.predetermined_document_erp_head, ph.id, payment_method.name payment_method_name, document_erp_setting.id_document_type
                                        FROM picking_head_link phl 
                                        LEFT JOIN picking_head ph  WITH (NOLOCK) ON phl.id_picking_head = ph.id 
                                        LEFT JOIN payment_method on ph.id_payment_method = payment_method.id
                                        LEFT JOIN document_erp_setting on ph.id_document_erp_setting = document_erp_setting.id
                                        WHERE phl.id_document_head = document_head.id) AS pickingLink 
                                        LEFT JOIN picking_worker_link pwl  WITH (NOLOCK) ON pwl.id_picking_head = pickingLink.id 
                                        LEFT JOIN customer department ON department.id = document_head.id_customer_department { (document_type == 100 ? "WHERE ph.id_refund_document_erp_setting = @document_erp_setting_id AND " : "WHERE document_erp_setting.id = @document_erp_setting_id AND ") }
                                        (document_head.id_status = @status_active
                                        OR document_head.close_date > DATEADD(MINUTE, -@timeInMinutes, GETDATE())
                                        ) { (document_head_id != null && document_head_id != 0 ? " AND document_head.id = @inventory_head_id" : "") } { (generalSettings.ShowOnlyWokerAssignedDocuments ? " AND (pickingLink.id IS NULL OR pwl.id_worker = @id_worker)" : " AND (pickingLink.id IS NULL OR COALESCE(pwl.id_worker, @id_worker) = @id_worker)") } AND (pickingLink.erp_head = ph.erp_head OR pickingLink.erp_head IS NULL) {departmentsWhereClause} ORDER BY document_head.idt DESC ";

                // Clearing removes every parameter added to the shared command so far. All
                // placeholders the query text uses, department ones included, are therefore bound
                // again below.
                command.Parameters.Clear();
                // With refund set, the status placeholder gets the closed-document status instead
                // of the active one, while the close-date window still applies as the alternative
                // condition.
                if (refund) command.Parameters.AddWithValue("@status_active", EnumStatus.CLOSED_DOCUMENT);
                else command.Parameters.AddWithValue("@status_active", EnumStatus.ACTIVE_DOCUMENT);
                // The minutes value is negated inside DATEADD, so a positive setting reaches back
                // from the current time.
                command.Parameters.AddWithValue("@timeInMinutes", generalSettings.ClosedDocumentsStilLvisibleMinutes);
                // When ShowOnlyWokerAssignedDocuments is on, a head with a picking link is kept
                // only on a picking_worker_link row naming this worker. Otherwise COALESCE also
                // admits picking heads with no worker link. Heads linked only to other workers are
                // dropped either way, and heads without a picking link always pass.
                command.Parameters.AddWithValue("@id_worker", worker_id);
                // When the derived document type is 100, this value is matched against the picking
                // head's refund ERP setting instead of the head's own ERP setting.
                command.Parameters.AddWithValue("@document_erp_setting_id", document_erp_setting_id);
                // The guard mirrors the one that built departmentsWhereClause, so a placeholder is
                // bound for each @departments_for_worker{i} in the text. An empty list binds
                // nothing and matches the NOT IN branch, which needs no parameters.
                if (responseDbGeneralSettingHidden.Int_value == 1 && departments_for_worker != null)
                {
                    for (int i = 0; i < departments_for_worker.Count; i++)
                    {
                        command.Parameters.AddWithValue($"@departments_for_worker{i}", departments_for_worker[i]);
                    }
                }

                // Both the id filter and its parameter are skipped for null and for 0, so either
                // value returns every head that passes the other filters.
                if (document_head_id != null && document_head_id != 0) command.Parameters.AddWithValue("@inventory_head_id", document_head_id);

                // The using block disposes the reader before the SSCC loop reuses the same
                // command, because a connection normally allows only one open reader at a time.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // One object is built per result row, so a head that appears on several
                        // joined rows is listed once for each row that passes the filters.
                        ResponseDocumentHead documentHead = new ResponseDocumentHead();
                        documentHead.id = DbCommHelper.GetIntFromReader(reader, "id");
                        documentHead.customer_id = DbCommHelper.GetIntFromReader(reader, "id_customer");
                        documentHead.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                        documentHead.customer_city = DbCommHelper.GetStringFromReader(reader, "city");
                        documentHead.customer_postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code");
                        documentHead.customer_country = DbCommHelper.GetStringFromReader(reader, "country");
                        documentHead.customer_country_code = DbCommHelper.GetStringFromReader(reader, "country_code");
                        // The payer columns come from the picking head joined as ph, so they stay
                        // empty for heads with no picking link.
                        documentHead.customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_payer");
                        documentHead.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "payer_name");
                        documentHead.customer_payer_city = DbCommHelper.GetStringFromReader(reader, "payer_city");
                        documentHead.customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "payer_postal_code");
                        documentHead.customer_payer_country = DbCommHelper.GetStringFromReader(reader, "payer_country");
                        documentHead.customer_payer_country_code = DbCommHelper.GetStringFromReader(reader, "payer_country_code");

                        documentHead.delivery_customer_name = DbCommHelper.GetStringFromReader(reader, "delivery_customer_name");
                        documentHead.delivery_customer_address = DbCommHelper.GetStringFromReader(reader, "delivery_customer_address");
                        documentHead.delivery_customer_city = DbCommHelper.GetStringFromReader(reader, "delivery_customer_city");
                        documentHead.delivery_customer_postal_code = DbCommHelper.GetStringFromReader(reader, "delivery_customer_postal_code");
                        documentHead.delivery_customer_country = DbCommHelper.GetStringFromReader(reader, "delivery_customer_country");
                        documentHead.delivery_customer_country_code = DbCommHelper.GetStringFromReader(reader, "delivery_customer_country_code");
                        documentHead.delivery_note = DbCommHelper.GetStringFromReader(reader, "delivery_note");

                        // The payment method is taken from the picking head chosen by OUTER APPLY,
                        // not from the ph join.
                        documentHead.payment_method_name = DbCommHelper.GetStringFromReader(reader, "payment_method_name");

                        documentHead.document_wms_head = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                        documentHead.erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number");

                        documentHead.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting");

                        // A fallback of 0 is passed for has_positions, which comes from a LEFT
                        // JOIN to v_document_head_empty and can be missing.
                        documentHead.has_positions = DbCommHelper.GetIntFromReader(reader, "has_positions", 0);

                        documentHead.location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from");
                        documentHead.location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to");
                        documentHead.location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name");
                        documentHead.location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name");
                        documentHead.location_from_barcode = DbCommHelper.GetStringFromReader(reader, "location_from_barcode");
                        documentHead.location_to_barcode = DbCommHelper.GetStringFromReader(reader, "location_to_barcode");
                        // The descendant count is compared to 1 because the first counted entry is
                        // the location itself. A count of 3 gives true and a count of 1 gives
                        // false. A null count also gives false, because a lifted comparison with
                        // null is false.
                        documentHead.location_from_has_descendants = DbCommHelper.GetIntNullableFromReader(reader, "from_descendants_count") > 1 ? true : false; //if has more than 1 descendants(first is information about location)
                        documentHead.location_to_has_descendants = DbCommHelper.GetIntNullableFromReader(reader, "to_descendants_count") > 1 ? true : false; //if has more than 1 descendants(first is information about location)

                        // Insert and close worker names come from two separate sys_transaction
                        // joins, one on insert_idt and one on idt, so the two can differ.
                        documentHead.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                        documentHead.insertWorkerName = DbCommHelper.GetStringFromReader(reader, "insert_worker_name");
                        documentHead.insertDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_date");
                        documentHead.closeWorkerName = DbCommHelper.GetStringFromReader(reader, "close_worker_name");
                        documentHead.closeDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "close_date");
                        documentHead.pickingErpHead = DbCommHelper.GetStringFromReader(reader, "pickingErpHead");
                        documentHead.pickingPredeterminedErpHead = DbCommHelper.GetStringFromReader(reader, "pickingPredeterminedErpHead");
                        documentHead.location_from_blockade = DbCommHelper.GetIntFromReader(reader, "location_from_blockade");
                        documentHead.location_to_blockade = DbCommHelper.GetIntFromReader(reader, "location_to_blockade");
                        documentHead.note = DbCommHelper.GetStringFromReader(reader, "note");
                        documentHead.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                        documentHead.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
                        documentHead.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
                        documentHead.custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date");
                        documentHead.custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date");
                        // id_document_type comes from the head's own ERP setting, while
                        // pickingDocumentType below comes from the ERP setting of the picking head
                        // that OUTER APPLY picked.
                        documentHead.id_document_type = DbCommHelper.GetIntFromReader(reader, "id_document_type");

                        // The route plan is reached through document_head_proof_of_delivery, so
                        // both route plan values come from LEFT JOINs and are empty for heads
                        // without proof of delivery.
                        documentHead.route_plan_id = DbCommHelper.GetIntFromReader(reader, "route_plan_id");
                        documentHead.route_plan_id_worker = DbCommHelper.GetIntFromReader(reader, "route_plan_id_worker");

                        documentHead.pickingDocumentType = DbCommHelper.GetIntFromReader(reader, "pickingDocumentType");

                        // The receiver reuses the customer fields already read, and only the
                        // address is read again from the row. It is the only place the customer
                        // address appears.
                        documentHead.customer_receiver = new Customer()
                        {
                            customer_id = documentHead.customer_id.GetValueOrDefault(-1),
                            name = documentHead.customer_name,
                            address = DbCommHelper.GetStringFromReader(reader, "address"),
                            postal_code = documentHead.customer_postal_code,
                            city = documentHead.customer_city,
                        };

                        // The payer object is created empty; payer details are carried only by the
                        // customer_payer_* fields filled above.
                        documentHead.customer_payer = new Customer();

                        // A print flag is true only when the column holds exactly 1. A null
                        // becomes 0, and 0 or 2 both give false.
                        documentHead.print_erp = DbCommHelper.GetIntNullableFromReader(reader, "print_erp").GetValueOrDefault(0) == 1;
                        documentHead.print_wms = DbCommHelper.GetIntNullableFromReader(reader, "print_wms").GetValueOrDefault(0) == 1;
                        documentHead.erp_color = DbCommHelper.GetIntNullableFromReader(reader, "erp_color");

                        documentHead.courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number");
                        documentHead.id_customer_department = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_department");

                        documentHead.id_delivery_method = DbCommHelper.GetIntNullableFromReader(reader, "id_delivery_method");
                        // The sum covers every position detail of the head. It is null when the
                        // head has no details, because SQL SUM over no rows yields NULL.
                        documentHead.document_sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "document_sum_amount");
                        documentHead.number_of_packages = DbCommHelper.GetIntFromReader(reader, "number_of_packages");

                        //Dodamo zapis v response object
                        responseObject.documentHeadList.Add(documentHead);
                    }
                }

                //ko pridobimo glave pridobimo še sscc-je
                foreach (var item in responseObject.documentHeadList)
                {
                    // Each head issues its own SSCC query on the same command, so ten heads mean
                    // ten extra round trips. Only SSCCs with the active SSCC status are requested.
                    List<RequestSsccData> sscc_list = getSsccList(command, item.id, new int?(EnumStatus.SSCC_ACTIVE), new bool?(true), new bool?(false));
                    // The list is created only when missing, and AddRange then appends, so any
                    // SSCC entries already present are kept.
                    if (item.sscc_list == null) item.sscc_list = new List<RequestSsccData>();
                    item.sscc_list.AddRange(sscc_list);
                }



                // When no head passes the filters, the response carries whatever documentHeadList
                // held before any rows were added.
                return responseObject;
            }
        }
    }
}
