/*
 * Runs a filtered, paged search over picking order heads for one worker and attaches each result's
 * linked document settings. getFilteredDocumentHeads first gathers inputs from the database: the
 * worker's document setting links, whether the head came from a cargo list, the confirmation
 * setting, the product id and the general settings. It then appends WHERE clauses to one
 * StringBuilder while adding their parameters to a shared SqlCommand. After its reader closes, it
 * calls getPickingErpSettingLinks for each document, which passes its rows through
 * removeErpDocumentSettingsForOrders. All three methods reuse the one SqlCommand, clearing
 * parameters and replacing its text before each query. Errors are logged and swallowed, so callers
 * get whatever was built before a failure.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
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
            /// Returns picking heads matching filterData, paged by offset and limit. The worker's
            /// document setting links gate the whole search: the SQL only runs when that list has
            /// entries, and otherwise an empty document list is returned.
            /// </summary>
            public static ResponsePickingDocumentList getFilteredDocumentHeads(RequestPickingSearchFilter filterData, int workerId, SqlCommand command)
            {
                List<ResponsePickingDocument> documentList = new List<ResponsePickingDocument>();
                // Collects the SQL in pieces: the fixed SELECT first, then each optional filter,
                // and ORDER BY with paging last.
                StringBuilder commandText = new StringBuilder();

                try
                {
                    // These ids become an IN list near the end of the query; a null or empty list
                    // skips execution entirely.
                    List<string> documentErpSettingWorkerLinkList = getDocumentsForWorker(command, workerId);
                    bool related_document_required = false;
                    if (filterData.id_document_head != null)
                    {
                        // When the requested head came from a cargo list, only rows with a
                        // picking_head_link are kept; this is applied while reading rows, not in
                        // SQL.
                        if (isDocumentCreatedFromCargoList(command, Convert.ToInt32(filterData.id_document_head)))
                        {
                            related_document_required = true;
                        }
                    }

                    // Stays false unless the setting exists and its intValue is exactly 1; a null
                    // value, another number or a missing setting leaves confirmation unfiltered.
                    bool isConfirmed = false;
                    if (filterData.id_document_erp_setting != null)
                    {
                        ResponseDocumentSetting documentSetting = MenuMethods.getDocumentSpecificSetting(command, (int)filterData.id_document_erp_setting, (int)EnumSetting.PICKING_ORDER_ALWAYS_CONFIRMED); //pogleda settinge iz rpm glede potrjeno pakiranje

                        if (documentSetting != null)
                        {
                            if (documentSetting.intValue != null)
                            {
                                isConfirmed = documentSetting.intValue == 1 ? true : false;
                            }
                        }
                    }

                    // preveri ali se filtrira po ID artikla (product_code)
                    int filtered_product_id = -1;
                    // filtered_product_id stays -1 when no code is given; the product EXISTS
                    // clause below is only appended for a non-empty product_code, so -1 is never
                    // bound then.
                    if (!string.IsNullOrEmpty(filterData.product_code))
                    {
                        DbCommProduct dbCommProduct = new DbCommProduct();
                        // The barcode lookup runs on the same command before the main query clears
                        // and rebinds its parameters.
                        filtered_product_id = dbCommProduct.GetProductIdByBarcode(command, filterData.product_code);
                    }

                    DbCommSettings dbCommSettings = new DbCommSettings();
                    // Read before the SQL is built because ShowOnlyWokerAssignedDocuments decides
                    // which worker clause is appended.
                    GeneralSettings generalSettings = dbCommSettings.GetGeneralSettings(command);

                    // The two optional joins add the phpod and des aliases that the route plan and
                    // document book filters use further down, so each join's condition must match
                    // its filter's condition or the query names an unknown alias. EXISTS with
                    // INTERSECT compares ph.id_document_erp_setting to the link table treating
                    // NULL as equal to NULL. In shared mode COALESCE keeps heads with no worker
                    // link or linked to this worker: for @id_worker 5, a NULL link passes, 5
                    // passes, 7 fails. The prepare date test drops heads dated after midnight
                    // today.
                    commandText.Append($@"SELECT ph.id, ph.erp_head, ph.predetermined_document_erp_head, ph.insert_date, c.id as customer_id, c.name, c.erp_code, c.address, c.postal_code, c.city, 
                                department.id AS department_id, department.name AS department_name, department.erp_code AS department_erp_code, department.address AS department_address, 
                                pickingPayer.id AS pickingPayer_id, pickingPayer.name AS pickingPayer_name, pickingPayer.erp_code AS pickingPayer_erp_code, pickingPayer.address AS pickingPayer_address, pickingPayer.postal_code pickingPayer_postal_code, pickingPayer.city pickingPayer_city,
                                wFrom.id AS wFrom_id, wFrom.code AS wFrom_code, wFrom.name AS wFrom_name, ph.id_status,
                                wTo.id AS wTo_id, wTo.code AS wTo_code, wTo.name AS wTo_name, 
                                dm.name AS delivery_method_code, ph.note, ph.internal_note, 
                                (CASE WHEN phl.id IS NULL THEN 0 ELSE 1 END) AS linked, 
                                dh.id AS id_document_head, dh.wms_head_number,
                                ph.expected_delivery_date,
                                ph.custom_field_1, ph.custom_field_2, 
                                payment_method.name AS payment_method_name, document_erp_setting.id document_erp_setting_id, document_erp_setting.id_document_type
                                FROM picking_head ph 
                                LEFT JOIN customer c WITH (nolock) on c.id = ph.id_customer --pri delovnih nalogih ni nujno, da vnesemo stranko, zato je LEFT JOIN (prej je bil JOIN)
                                LEFT JOIN customer department WITH (nolock) ON ph.id_customer_department = department.id 
                                LEFT JOIN customer pickingPayer WITH (nolock) ON ph.id_customer_payer = pickingPayer.id 
                                LEFT JOIN location wFrom WITH (nolock) ON ph.id_location_from = wFrom.id 
                                LEFT JOIN location wTo WITH (nolock) ON ph.id_location_to = wTo.id 
                                LEFT JOIN picking_head_link phl on phl.id_picking_head = ph.id 
                                LEFT JOIN document_head dh WITH (nolock) on phl.id_document_head = dh.id 
                                LEFT JOIN delivery_method dm ON ph.id_delivery_method = dm.id 
                                LEFT JOIN picking_worker_link pwl ON pwl.id_picking_head = ph.id 
                                LEFT JOIN payment_method on ph.id_payment_method = payment_method.id 
                                LEFT JOIN document_erp_setting WITH (nolock) on document_erp_setting.id = ph.id_document_erp_setting " +
                        (filterData.route_plan_id != null && filterData.route_plan_id > 0 ? " LEFT JOIN picking_head_proof_of_delivery phpod on ph.id = phpod.id_picking_head " : "") +
                        (filterData.document_book_id != null && filterData.document_book_id > 0 ? " LEFT JOIN document_erp_setting des WITH (nolock) on des.id = dh.id_document_erp_setting " : "") +
                        @" WHERE EXISTS
                                   (SELECT ph.id_document_erp_setting 
                                   INTERSECT 
                                   SELECT id_picking_erp_setting FROM picking_erp_setting_link" +
                        (filterData.id_document_erp_setting != null && filterData.id_document_erp_setting != -1 ? " WHERE id_document_erp_setting = @id_document_erp_setting) " : ")") +
                        (generalSettings.ShowOnlyWokerAssignedDocuments ? " AND pwl.id_worker = @id_worker" : " AND (COALESCE(pwl.id_worker, @id_worker) = @id_worker)") + 
                        (isConfirmed ? " AND confirmed = @is_confirmed " : "") +
                        " AND (ph.prepare_package_date IS NULL OR ph.prepare_package_date <= @prepare_package_date_from) " +
                        (filterData.id_document_head != null && filterData.id_document_head != -1  ? " AND (ph.id_customer IS NULL OR EXISTS (SELECT ph.id_customer INTERSECT SELECT id_customer FROM document_head WHERE id = @id_document_head)) " : ""));

                    // Cleared because the lookups above reused this command; from here every
                    // appended clause adds its own parameter, keeping text and parameters in step.
                    command.Parameters.Clear();
                    if (filterData.id_document_head != null && filterData.id_document_head > 0)
                        command.Parameters.AddWithValue("@id_document_head", filterData.id_document_head ?? (object)DBNull.Value);

                    if (filterData.id_document_erp_setting != null && filterData.id_document_erp_setting > 0)
                        command.Parameters.AddWithValue("@id_document_erp_setting", filterData.id_document_erp_setting);

                    command.Parameters.AddWithValue("@id_worker", filterData.worker_id);
                    if (isConfirmed)
                    {
                        command.Parameters.AddWithValue("@is_confirmed", 1);
                    }

                    // DateTime.Now.Date is midnight of the server's current day, shared by the
                    // head-level and the position-level prepare date tests.
                    command.Parameters.AddWithValue("@prepare_package_date_from", DateTime.Now.Date);

                    // Free text is matched as a substring against the head numbers, their
                    // formatted forms via the database function, customer name, custom fields and
                    // both notes; any single match keeps the row.
                    if (!string.IsNullOrEmpty(filterData.content))
                    {
                        commandText.Append(@" AND (
		                                ph.erp_head LIKE @content
		                                OR c.name LIKE @content
		                                OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.erp_head) LIKE @content
		                                OR ph.predetermined_document_erp_head LIKE @content
		                                OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.predetermined_document_erp_head) LIKE @content
		                                OR ph.custom_field_1 LIKE @content
		                                OR ph.custom_field_2 LIKE @content
                                        OR ph.note LIKE @content
                                        OR ph.internal_note LIKE @content
		                              )");
                        // Wrapping in % makes LIKE match anywhere: content "123" becomes "%123%"
                        // and matches "A-1234". A % or _ typed by the user also acts as a
                        // wildcard.
                        command.Parameters.AddWithValue("@content", "%" + filterData.content + "%");
                    }

                    // This and the status-like id filters below apply only for a positive value,
                    // so null, 0 or a negative number means no filter.
                    if (filterData.status != null && filterData.status > 0)
                    {
                        commandText.Append(" AND (ph.id_status = @status) ");
                        command.Parameters.AddWithValue("@status", filterData.status);
                    } 

                    if (filterData.customer_id != null && filterData.customer_id > 0)
                    {
                        commandText.Append(" AND ph.id_customer = @id_customer ");
                        command.Parameters.AddWithValue("@id_customer", filterData.customer_id);
                    }

                    if (!string.IsNullOrEmpty(filterData.erp_number))
                    {
                        commandText.Append(" AND ph.erp_head LIKE @erp_head ");
                        command.Parameters.AddWithValue("@erp_head", "%" + filterData.erp_number + "%");
                    }

                    if (!string.IsNullOrEmpty(filterData.wms_number))
                    {
                        // dh comes from a LEFT JOIN, so heads without a linked document head have
                        // a NULL wms_head_number and drop out once this filter is set.
                        commandText.Append(" AND dh.wms_head_number LIKE @wms_number ");
                        command.Parameters.AddWithValue("@wms_number", "%" + filterData.wms_number + "%");
                    }
                    if (!string.IsNullOrEmpty(filterData.product_code))
                    {
                        // Keeps a head only if at least one of its positions holds the product and
                        // that position's prepare date is null or not after midnight today.
                        commandText.Append(@" AND EXISTS(SELECT 1
                                            FROM picking_position pp
                                            WHERE pp.id_picking_head = ph.id
                                            AND (
                                                pp.id_product = @productId) AND (pp.prepare_package_date_position IS NULL OR pp.prepare_package_date_position <= @prepare_package_date_from)
                                            ) ");
                        command.Parameters.AddWithValue("@productId", filtered_product_id);
                    }

                    if (!string.IsNullOrEmpty(filterData.custom_field_1))
                    {
                        commandText.Append(" AND ph.custom_field_1 LIKE @custom_field_1 ");
                        command.Parameters.AddWithValue("@custom_field_1", "%" + filterData.custom_field_1 + "%");
                    }

                    if (!string.IsNullOrEmpty(filterData.custom_field_2))
                    {
                        commandText.Append(" AND ph.custom_field_2 LIKE @custom_field_2 ");
                        command.Parameters.AddWithValue("@custom_field_2", "%" + filterData.custom_field_2 + "%");
                    }

                    if (filterData.delivery_method_id != null && filterData.delivery_method_id > 0)
                    {
                        commandText.Append(" AND ph.id_delivery_method = @delivery_method_id ");
                        command.Parameters.AddWithValue("@delivery_method_id", filterData.delivery_method_id);
                    }

                    if (filterData.payment_method_id != null && filterData.payment_method_id > 0)
                    {
                        commandText.Append(" AND ph.id_payment_method = @payment_method_id ");
                        command.Parameters.AddWithValue("@payment_method_id", filterData.payment_method_id);
                    }

                    if (filterData.route_plan_id != null && filterData.route_plan_id > 0)
                    {
                        // phpod exists only because the join above was added under the same
                        // route_plan_id condition.
                        commandText.Append(" AND phpod.id_route_plan = @route_plan_id ");
                        command.Parameters.AddWithValue("@route_plan_id", filterData.route_plan_id);
                    }

                    if (filterData.document_type_id != null && filterData.document_type_id > 0)
                    {
                        commandText.Append(" AND document_erp_setting.id_document_Type = @document_type_id ");
                        command.Parameters.AddWithValue("@document_type_id", filterData.document_type_id);
                    }

                    if (filterData.document_book_id != null && filterData.document_book_id > 0)
                    {
                        // des is the document setting of the linked document head, joined above
                        // under the same document_book_id condition, unlike document_erp_setting,
                        // which belongs to the picking head itself.
                        commandText.Append(" AND des.id = @document_book_id ");
                        command.Parameters.AddWithValue("@document_book_id", filterData.document_book_id);
                    }

                    if (filterData.picking_type != null && filterData.picking_type > 0)
                    {
                        // picking_type is compared with the picking head's own document setting
                        // id, not with a document type id.
                        commandText.Append(" AND document_erp_setting.id = @picking_type ");
                        command.Parameters.AddWithValue("@picking_type", filterData.picking_type);
                    }

                    // The raw string is bound as the parameter value, so converting it to a date
                    // is left to SQL Server.
                    if (!string.IsNullOrEmpty(filterData.order_date_from)){
                        commandText.Append(" AND ph.insert_date >= @order_date_from ");
                        command.Parameters.AddWithValue("@order_date_from", filterData.order_date_from);
                    }

                    if (documentErpSettingWorkerLinkList?.Count > 0)
                    {

                        string idDocumentErpSettingParameters = "";
                        // Builds one named parameter per entry; for three entries the list text is
                        // "@documentErpSettingId0,@documentErpSettingId1,@documentErpSettingId2".
                        for (int i = 0; i < documentErpSettingWorkerLinkList.Count; i++)
                        {
                            string parameterName = "@documentErpSettingId" + i.ToString();
                            idDocumentErpSettingParameters += parameterName;
                            if (i < documentErpSettingWorkerLinkList.Count - 1)
                                idDocumentErpSettingParameters += ",";
                            command.Parameters.AddWithValue(parameterName, documentErpSettingWorkerLinkList[i]);
                        }
                        // Heads without a linked document head have NULL here and are kept by the
                        // IS NULL branch.
                        commandText.Append(" AND (dh.id_document_erp_setting IN (" + idDocumentErpSettingParameters + ") OR dh.id_document_erp_setting IS NULL) ");
                        // Heads with a sort_order come first in ascending order and those without
                        // one last, with ph.id breaking ties so paging stays stable. SQL Server
                        // requires ORDER BY for OFFSET and OFFSET before FETCH, which is why
                        // OFFSET is always emitted.
                        commandText.Append(" ORDER BY CASE WHEN ph.sort_order IS NULL THEN 1 ELSE 0 END, ph.sort_order, ph.id ASC OFFSET @offset ROWS ");

                        // A null offset is sent as 0, starting from the first ordered row.
                        command.Parameters.AddWithValue("@offset", filterData.offset ?? 0);

                        if (filterData.limit != null)
                        {
                            // Without a limit every row after the offset is returned; with offset
                            // 20 and limit 10, rows 21 to 30 of the ordered set come back.
                            commandText.Append(" FETCH NEXT @limit ROWS ONLY ");
                            command.Parameters.AddWithValue("@limit", filterData.limit);
                        }

                        command.CommandText = commandText.ToString();

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // linked is 1 when a picking_head_link row exists for the head.
                                bool isLinked = DbCommHelper.GetBooleanFromReader(reader, "linked");
                                // This skip happens after OFFSET and FETCH, so a page can hold
                                // fewer than limit rows even when more matching heads exist.
                                if (related_document_required && !isLinked)
                                    continue;
                                ResponsePickingDocument responseData = new ResponsePickingDocument();

                                responseData.id = DbCommHelper.GetIntFromReader(reader, "id");
                                responseData.erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head");
                                responseData.predetermined_document_erp_head = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head");
                                responseData.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                                
                                // Location objects are built only when the joined id is present,
                                // leaving location_from or location_to null otherwise.
                                if (DbCommHelper.GetIntNullableFromReader(reader, "wFrom_id") != null)
                                {
                                    responseData.location_from = new ResponseLocation
                                    {
                                        id = DbCommHelper.GetIntFromReader(reader, "wFrom_id"),
                                        code = DbCommHelper.GetStringFromReader(reader, "wFrom_code"),
                                        name = DbCommHelper.GetStringFromReader(reader, "wFrom_name"),
                                    };
                                }

                                if (DbCommHelper.GetIntNullableFromReader(reader, "wTo_id") != null)
                                {
                                    responseData.location_to = new ResponseLocation
                                    {
                                        id = DbCommHelper.GetIntFromReader(reader, "wTo_id"),
                                        code = DbCommHelper.GetStringFromReader(reader, "wTo_code"),
                                        name = DbCommHelper.GetStringFromReader(reader, "wTo_name"),
                                    };
                                }
                                responseData.customer_id = DbCommHelper.GetIntFromReader(reader, "customer_id");
                                responseData.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                                responseData.customer_code = DbCommHelper.GetStringFromReader(reader, "erp_code");
                                responseData.customer_address = DbCommHelper.GetStringFromReader(reader, "address");
                                responseData.customer_postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code");
                                responseData.customer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "city");

                                // Department follows the same rule; the payer fields below are
                                // instead flattened onto the response.
                                if (DbCommHelper.GetIntNullableFromReader(reader, "department_id") != null)
                                {
                                    responseData.department = new ResponseCustomer
                                    {
                                        customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                                        customer_name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                                        customer_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                                        customer_address = DbCommHelper.GetStringFromReader(reader, "department_address")
                                    };
                                }

                                // Payer id is read as nullable because the payer comes from a LEFT
                                // JOIN.
                                responseData.customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "pickingPayer_id");
                                responseData.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "pickingPayer_name");
                                responseData.customer_payer_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_erp_code");
                                responseData.customer_payer_address = DbCommHelper.GetStringFromReader(reader, "pickingPayer_address");
                                responseData.customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_postal_code");
                                responseData.customer_payer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "pickingPayer_city");

                                responseData.insert_date = DbCommHelper.GetStringFromReader(reader, "insert_date");
                                responseData.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code");
                                responseData.expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date");
                                responseData.note = DbCommHelper.GetStringFromReader(reader, "note");
                                responseData.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                                responseData.linked = DbCommHelper.GetBooleanFromReader(reader, "linked");
                                responseData.id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head");
                                responseData.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
                                responseData.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
                                responseData.payment_method_name = DbCommHelper.GetStringFromReader(reader, "payment_method_name");
                                // Kept on each document because the loop after reading uses it to
                                // load that document's setting links.
                                responseData.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "document_erp_setting_id");
                                responseData.document_type_id = DbCommHelper.GetIntFromReader(reader, "id_document_type");
                                responseData.wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                                documentList.Add(responseData);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown, so documents read before the
                    // failure still go through the loop below and are returned.
                    Log.Fatal($"getPickingErpSettingLinks -> User ID: {workerId},error: " + e.Message);
                }

                // Runs only after the reader is disposed, since each call executes a new query on
                // the same command and replaces its text and parameters.
                foreach (var document in documentList)
                {
                    document.pickingErpSettingList = getPickingErpSettingLinks(document.document_erp_setting_id, command);
                }


                // filteredByDocument reports whether free-text content took part in the search.
                return new ResponsePickingDocumentList { responsePickingDocumentList = documentList, filteredByDocument = !string.IsNullOrEmpty(filterData.content) };
            }

            /// <summary>
            /// Loads the link rows for one picking setting whose linked document setting has ACTIVE
            /// status, then filters them through removeErpDocumentSettingsForOrders. Because the
            /// status test sits in WHERE, a link with no matching document_erp_setting row is
            /// dropped despite the LEFT JOIN.
            /// </summary>
            public static List<ResponsePickingErpSettingLink> getPickingErpSettingLinks(int pickingErpSettingId, SqlCommand command)
            {
                List<ResponsePickingErpSettingLink> responseDocumentErpSettingList = new List<ResponsePickingErpSettingLink>();
                try
                {
                    command.CommandText = @"SELECT picking_erp_setting_link.id_picking_erp_setting, picking_erp_setting_link.output_id_document_erp_setting, document_erp_setting.title, document_erp_setting.erp_document_type, 
                                            document_erp_setting.id_document_type, picking_erp_setting_link.id_document_erp_setting
                                            FROM picking_erp_setting_link
                                            LEFT JOIN document_erp_setting ON document_erp_setting.id = picking_erp_setting_link.id_document_erp_setting
                                            WHERE picking_erp_setting_link.id_picking_erp_setting = @pickingErpSettingId AND document_erp_setting.id_status = @status";

                    // The command arrives carrying the caller's parameters, so they are cleared
                    // before binding this query's two.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@pickingErpSettingId", pickingErpSettingId);
                    command.Parameters.AddWithValue("@status", EnumDocumentStatus.ACTIVE);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // output_id_document_erp_setting is read as nullable; the other ids
                            // are read as plain integers.
                            ResponsePickingErpSettingLink responsePickingErpSettingLink = new ResponsePickingErpSettingLink
                            {
                                id_document_erp_setting = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                                id_picking_erp_setting = DbCommHelper.GetIntFromReader(reader, "id_picking_erp_setting"),
                                id_document_type = DbCommHelper.GetIntFromReader(reader, "id_document_type"),
                                output_id_document_erp_setting = DbCommHelper.GetIntNullableFromReader(reader, "output_id_document_erp_setting"),
                                title = DbCommHelper.GetStringFromReader(reader, "title"),
                                erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type")
                            };
                            responseDocumentErpSettingList.Add(responsePickingErpSettingLink);
                        }
                    }
                }
                catch (Exception e)
                {
                    // On failure the list built so far, possibly empty, still goes through the
                    // removal step below.
                    Log.Fatal("getPickingErpSettingLinks -> error: " + e.Message);
                }
                responseDocumentErpSettingList = removeErpDocumentSettingsForOrders(responseDocumentErpSettingList, command);
                return responseDocumentErpSettingList;
            }

            /// <summary>
            /// Drops links whose document type has a document setting among the picking order types
            /// of a link's type selector. It walks a JSON round-trip copy but removes from the
            /// passed list, because removing from a List while enumerating it throws. The passed
            /// list is changed in place and also returned.
            /// </summary>
            public static List<ResponsePickingErpSettingLink> removeErpDocumentSettingsForOrders(List<ResponsePickingErpSettingLink> pickingErpSettingList, SqlCommand command)
            {
                string serializedList = JsonConvert.SerializeObject(pickingErpSettingList);
                List<ResponsePickingErpSettingLink> responseDocumentErpSettingList = JsonConvert.DeserializeObject<List<ResponsePickingErpSettingLink>>(serializedList);

                // Set anew for every link; stays null for selectors that have no picking order
                // type list.
                List<int> documentTypeList = null;

                try
                {
                    foreach (ResponsePickingErpSettingLink responseDocumentErpSetting in responseDocumentErpSettingList)
                    {
                        // The selector groups a document type id into a category, and each
                        // category maps to its fixed list of picking order document types.
                        switch (EnumDocumentTypeSelector.getSelector(responseDocumentErpSetting.id_document_type))
                        {
                            case EnumDocumentTypeSelector.ISSUE:
                                documentTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_ISSUE;
                                break;
                            case EnumDocumentTypeSelector.RECEIVE:
                                documentTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_RECEIVE;
                                break;
                            case EnumDocumentTypeSelector.WAREHOUSE_MOVE:
                                documentTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_WAREHOUSE_MOVE;
                                break;
                            case EnumDocumentTypeSelector.WORK_ORDER_ISSUE:
                                documentTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_WORK_ORDER_ISSUE;
                                break;
                            case EnumDocumentTypeSelector.WORK_ORDER_RECEIVE:
                                documentTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_WORK_ORDER_RECEIVE;
                                break;
                            default:
                                documentTypeList = null;
                                break;

                        }

                        // Returns every document setting of the selected types; isLinked and
                        // output_id_document_erp_setting are selected, but only id_document_type
                        // is read below.
                        command.CommandText = @"SELECT des.id, des.erp_document_type, des.title, des.id_document_type, 
                                                CASE WHEN linked.id_picking_erp_setting IS NOT NULL THEN 1 ELSE 0 END isLinked, 
                                                linked.output_id_document_erp_setting 
                                                FROM document_erp_setting des 
                                                LEFT JOIN (SELECT id_picking_erp_setting, output_id_document_erp_setting FROM picking_erp_setting_link WHERE id_document_erp_setting = @id_document_erp_setting) 
                                                AS linked ON des.id = linked.id_picking_erp_setting 
                                                WHERE ";

                        // Cleared because the previous iteration or the calling method left its
                        // own parameters on the command.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_erp_setting", responseDocumentErpSetting.id_document_erp_setting);

                        if (documentTypeList?.Count > 0)
                        {
                            // One parameter per type: a two-item list yields
                            // "@picking_document_type0, @picking_document_type1".
                            string[] parameterNames = documentTypeList.Select((s, i) => "@picking_document_type" + i.ToString()).ToArray();

                            command.CommandText += string.Format(" des.id_document_type IN ({0}) ", string.Join(", ", parameterNames));
                            for (int i = 0; i < documentTypeList.Count; i++)
                            {
                                command.Parameters.AddWithValue(parameterNames[i], documentTypeList[i]);
                            }
                        }
                        else
                        {
                            // Returns at once on the first link whose selector has no type list,
                            // so the passed list keeps only removals made for earlier links and
                            // later links are not examined.
                            return pickingErpSettingList;
                        }

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Each returned row removes every link whose id_document_type
                                // equals that row's type: if a row has type 4, all links of type 4
                                // leave the list, and later rows of type 4 remove nothing more.
                                pickingErpSettingList.RemoveAll(item => item.id_document_type == DbCommHelper.GetIntFromReader(reader, "id_document_type"));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged and the list is returned with whatever removals were
                    // made before it.
                    Log.Fatal("removeErpDocumentSettingsForOrders -> error: " + e.Message);
                }
                return pickingErpSettingList;
            }
        }
    }
}
