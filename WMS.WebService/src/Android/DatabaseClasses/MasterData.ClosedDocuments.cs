/*
 * Builds and runs the SQL queries behind two Android document lists: closed or rejected document
 * heads, and the picking heads linked to one document head. Both methods reuse the caller's
 * SqlCommand. Each clears its parameters, assembles SQL text from fixed text and conditional
 * fragments, binds the matching parameters, then maps every reader row into a
 * ResponsePickingDocument collected in a ResponsePickingDocumentList.
 * getClosedAndRejectedDocuments first runs helper lookups through the same command: the cargo-list
 * check, the document type and the general settings. Those lookups must run before its
 * Parameters.Clear, and the command's connection must already be open for ExecuteReader.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using WMS.Domain.Android.Response;
using static WMS.WebService.Android.BusinessLogic.DocumentHeadMethods;
using WMS.Domain.Enumerators;
using WMS.WebService.SupportClasses;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class MasterData
    {
        /// <summary>
        /// Lists closed or rejected document heads, or, for a refund document type, closed
        /// documents still open for a refund. Each result row is one document head joined to one
        /// linked picking head, so a document with several picking links appears once per link.
        /// Paging is done in SQL, but the cargo-list filter runs afterwards in the reader loop, so
        /// a page can hold fewer than limit items.
        /// </summary>
        public static ResponsePickingDocumentList getClosedAndRejectedDocuments(SqlCommand command, int id_document_head, int id_document_erp_setting, int id_user, string content, int? offset, int? limit)
        {
            bool IsCargoListDocument = false;
            // The cargo-list check uses the document head passed in, not the rows being listed, so
            // its single result applies the same linked-only filter to every row of the result.
            if (DatabaseAccess.isDocumentCreatedFromCargoList(command, id_document_head))
            {
                IsCargoListDocument = true;
            }
            // The document type decides both the WHERE branch of the query and which extra
            // parameters are added below. These two places must test the same value.
            int id_document_type = DatabaseAccess.getDocumentTypeFromErpSetting(command, id_document_erp_setting);
            // General settings are read through the shared command before Parameters.Clear below.
            // Their ShowOnlyWokerAssignedDocuments flag picks the worker filter: when it is set, a
            // row needs a worker link to the user; otherwise COALESCE keeps rows with no worker
            // link or with a link to the user. For example, with user 5, rows whose pwl.id_worker
            // is null or 5 pass and a row for worker 8 is dropped, while in the strict mode the
            // null row is dropped as well.
            Domain.Manager.Internal.GeneralSettings generalSettings = new DbCommSettings().GetGeneralSettings(command);
            // The list is filled only in the reader loop, and it is still returned empty when no
            // row passes the filters.
            List<ResponsePickingDocument> responsePickingDocumentList = new List<ResponsePickingDocument>();
            StringBuilder sqlText = new StringBuilder();
            // The query ends with three fragments concatenated in order: the status condition, the
            // customer restriction and the worker filter. The first begins with WHERE and the
            // others with AND, so plain string joining yields valid SQL. In the branch for type
            // 100, only closed documents qualify, their ERP setting must be listed in refund as
            // selected for the given setting, and ph.id_document_head_for_refund must be null;
            // because ph comes from a LEFT JOIN, that null test also keeps document heads with no
            // picking head.
            sqlText.Append(@"SELECT dh.id id_document_head, dh.erp_head_number, dh.wms_head_number, ph.id id_picking_head, ph.erp_head, ph.predetermined_document_erp_head, dh.insert_date, c.id as customer_id, c.name, c.erp_code, c.address, c.postal_code, c.city, 
                            department.id AS department_id, department.name AS department_name, department.erp_code AS department_erp_code, department.address AS department_address, 
                            pickingPayer.id AS pickingPayer_id, pickingPayer.name AS pickingPayer_name, pickingPayer.erp_code AS pickingPayer_erp_code, pickingPayer.address AS pickingPayer_address, pickingPayer.postal_code pickingPayer_postal_code, pickingPayer.city pickingPayer_city,
                            wFrom.id AS wFrom_id, wFrom.code AS wFrom_code, wFrom.name AS wFrom_name, 
                            wTo.id AS wTo_id, wTo.code AS wTo_code, wTo.name AS wTo_name, 
                            dm.name AS delivery_method_code, ph.note, ph.internal_note, 
                            (CASE WHEN phl.id IS NULL THEN 0 ELSE 1 END) AS linked, 
                            dh.id AS id_document_head, dh.id_document_erp_setting,
                            ph.expected_delivery_date,
                            dh.custom_field_1, dh.custom_field_2, 
                            payment_method.name AS payment_method_name, document_erp_setting.id document_erp_setting_id, document_erp_setting.id_document_type
                            FROM document_head dh 
                            JOIN customer c WITH (nolock) on c.id = dh.id_customer 
                            LEFT JOIN customer department WITH (nolock) ON dh.id_customer_department = department.id 
                            LEFT JOIN customer pickingPayer WITH (nolock) ON dh.id_customer_payer = pickingPayer.id 
                            LEFT JOIN location wFrom WITH (nolock) ON dh.id_location_from = wFrom.id 
                            LEFT JOIN location wTo WITH (nolock) ON dh.id_location_to = wTo.id 
                            LEFT JOIN picking_head_link phl on phl.id_document_head = dh.id 
                            LEFT JOIN picking_head ph WITH (nolock) on phl.id_picking_head = ph.id 
                            LEFT JOIN delivery_method dm ON dh.id_delivery_method = dm.id 
                            LEFT JOIN picking_worker_link pwl ON pwl.id_picking_head = ph.id 
                            LEFT JOIN payment_method on ph.id_payment_method = payment_method.id 
                            LEFT JOIN document_erp_setting WITH (nolock) ON dh.id_document_erp_setting = document_erp_setting.id 
                            LEFT JOIN document_head_proof_of_delivery dhpod on dhpod.id_document_head = dh.id " +
                            (id_document_type == 100 ? "WHERE dh.id_status = @document_status_closed AND dh.id_document_erp_setting IN (SELECT id_document_erp_setting_document FROM refund WHERE id_document_erp_setting = @id_document_erp_setting  AND is_selected = @is_selected) \r\n                                AND ph.id_document_head_for_refund IS NULL " : @"WHERE (dh.id_status = @document_status_closed OR dh.id_status = @document_status_rejected) ") + 
                            (id_document_head == -1 ? "" : " AND (dh.id_customer IS NULL OR EXISTS (SELECT dh.id_customer INTERSECT SELECT id_customer FROM document_head WHERE id = @id_document_head)) ") +
                            (generalSettings.ShowOnlyWokerAssignedDocuments ? " AND pwl.id_worker = @id_worker" : " AND (COALESCE(pwl.id_worker, @id_worker) = @id_worker)"));
            // The command is shared with the earlier calls above, so their parameters are removed
            // before this query's parameters are bound.
            command.Parameters.Clear();
            // The customer restriction uses EXISTS (SELECT a INTERSECT SELECT b), which is true
            // when both values are equal and counts two NULLs as equal. For example, if document
            // head 42 has customer 7, only documents of customer 7 or with no customer are listed.
            // With id_document_head -1 the fragment is left out, and this parameter is bound but
            // never referenced.
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            // These values are bound to the parameters named for the closed and rejected statuses
            // used in the WHERE clause.
            command.Parameters.AddWithValue("@document_status_closed", EnumStatus.CLOSED_DOCUMENT);
            // Both status parameters are bound in every case, although the refund branch refers
            // only to @document_status_closed.
            command.Parameters.AddWithValue("@document_status_rejected", EnumStatus.REJECTED_DOCUMENT);
            // These parameters are added only when the refund branch of the WHERE clause was
            // chosen, which keeps the parameter list matched to the SQL text.
            if (id_document_type == 100)
            {
                // @is_selected is fixed at 1, so only refund rows marked as selected for this ERP
                // setting qualify.
                command.Parameters.AddWithValue("@id_document_erp_setting", id_document_erp_setting);
                command.Parameters.AddWithValue("@is_selected", 1);
            }
            // The user id fills @id_worker, which both forms of the worker filter compare against
            // pwl.id_worker.
            command.Parameters.AddWithValue("@id_worker", id_user);
            command.Parameters.AddWithValue("@prepare_package_date_from", DateTime.Now.Date);
            // The search filter is appended after all WHERE fragments and before ORDER BY, so it
            // is ANDed with them. Any % or _ in the user's text still acts as a LIKE wildcard,
            // because the text is only wrapped in % on each side.
            if (!string.IsNullOrEmpty(content))
            {
                // The OR group is wrapped in parentheses so the whole search acts as one AND
                // condition; without them, a single matching OR column would bypass the status,
                // customer and worker filters. ph.erp_head is matched only through the dbo scalar
                // function, while predetermined_document_erp_head is matched both raw and through
                // that same function.
                sqlText.Append(@" AND (
		                                dh.erp_head_number LIKE @content
                                        OR dh.wms_head_number LIKE @content
		                                OR c.name LIKE @content
		                                OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.erp_head) LIKE @content
		                                OR ph.predetermined_document_erp_head LIKE @content
		                                OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.predetermined_document_erp_head) LIKE @content
		                                OR dh.custom_field_1 LIKE @content
		                                OR dh.custom_field_2 LIKE @content
                                        OR ph.note LIKE @content
                                        OR ph.internal_note LIKE @content
                                        OR dh.courier_package_number LIKE @content
		                              )");
                // Substring match on any listed column. For example, content "123" becomes
                // "%123%".
                command.Parameters.AddWithValue("@content", "%" + content + "%");
            }
            // OFFSET requires an ORDER BY. The newest closed documents come first. A null offset
            // is sent as 0.
            sqlText.Append(" ORDER BY dh.close_date DESC OFFSET @offset ROWS ");
            command.Parameters.AddWithValue("@offset", (offset == null ? 0 : offset));
            // Without a limit, there is no FETCH clause, so every row after the offset is
            // returned.
            if (limit != null)
            {
                // With offset 20 and limit 10, SQL returns the 21st to 30th rows in close_date
                // order, before the cargo-list filter below can drop any of them.
                sqlText.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }


            // CommandText is assigned only after every optional fragment and its parameter have
            // been added, so text and parameter list match when ExecuteReader runs.
            command.CommandText = sqlText.ToString();
            // All mapping happens while the reader is open, and the using block closes it before
            // the method returns, so the shared command can run another query afterwards.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // For documents created from a cargo list, rows with no picking link are
                    // dropped here, after OFFSET/FETCH has run. For example, with limit 10 and 3
                    // unlinked rows on that page, only 7 items come back and the next offset still
                    // has to move by 10.
                    if ((!IsCargoListDocument) || (IsCargoListDocument && DbCommHelper.GetBooleanFromReader(reader, "linked")))
                    {
                        // Each passing row becomes a new item with no deduplication, so repeats
                        // caused by several picking or worker links stay in the list.
                        ResponsePickingDocument responsePickingDocument = new ResponsePickingDocument();
                        // id holds the picking head id, while the document head id goes to
                        // id_document_head. For a row without a picking link, id_picking_head
                        // comes from a null column.
                        responsePickingDocument.id = DbCommHelper.GetIntFromReader(reader, "id_picking_head");
                        responsePickingDocument.wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                        responsePickingDocument.id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head");
                        // The document head's own ERP number takes precedence. The picking head's
                        // erp_head is used only when the document has none.
                        if (DbCommHelper.GetStringFromReader(reader, "erp_head_number") != null)
                        {
                            responsePickingDocument.erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                        }
                        else
                        {
                            responsePickingDocument.erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head");
                        }

                        responsePickingDocument.predetermined_document_erp_head = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head");

                        // Nested location and department objects are created only when the joined
                        // id is present. Otherwise they stay null instead of holding empty values.
                        if (DbCommHelper.GetIntNullableFromReader(reader, "wFrom_id") != null)
                        {
                            responsePickingDocument.location_from = new ResponseLocation
                            {
                                id = DbCommHelper.GetIntFromReader(reader, "wFrom_id"),
                                code = DbCommHelper.GetStringFromReader(reader, "wFrom_code"),
                                name = DbCommHelper.GetStringFromReader(reader, "wFrom_name"),
                            };
                        }
                        if (DbCommHelper.GetIntNullableFromReader(reader, "wTo_id") != null)
                        {
                            responsePickingDocument.location_to = new ResponseLocation
                            {
                                id = DbCommHelper.GetIntFromReader(reader, "wTo_id"),
                                code = DbCommHelper.GetStringFromReader(reader, "wTo_code"),
                                name = DbCommHelper.GetStringFromReader(reader, "wTo_name"),
                            };
                        }
                        // The customer fields come from the inner JOIN on customer, so every
                        // returned row has a customer row behind them.
                        responsePickingDocument.customer_id = DbCommHelper.GetIntFromReader(reader, "customer_id");
                        responsePickingDocument.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                        responsePickingDocument.customer_code = DbCommHelper.GetStringFromReader(reader, "erp_code");
                        responsePickingDocument.customer_address = DbCommHelper.GetStringFromReader(reader, "address");
                        responsePickingDocument.customer_postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code");
                        responsePickingDocument.customer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "city");

                        if (DbCommHelper.GetIntNullableFromReader(reader, "department_id") != null)
                        {
                            responsePickingDocument.department = new ResponseCustomer
                            {
                                customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                                customer_name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                                customer_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                                customer_address = DbCommHelper.GetStringFromReader(reader, "department_address")
                            };
                        }
                        // Payer fields are copied even when no payer is joined, and then they
                        // simply stay null.
                        responsePickingDocument.customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "pickingPayer_id");
                        responsePickingDocument.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "pickingPayer_name");
                        responsePickingDocument.customer_payer_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_erp_code");
                        responsePickingDocument.customer_payer_address = DbCommHelper.GetStringFromReader(reader, "pickingPayer_address");
                        responsePickingDocument.customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_postal_code");
                        responsePickingDocument.customer_payer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "pickingPayer_city");
                        // insert_date comes from the document head here and is read as a string,
                        // unlike expected_delivery_date below.
                        responsePickingDocument.insert_date = DbCommHelper.GetStringFromReader(reader, "insert_date");
                        responsePickingDocument.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code");
                        // expected_delivery_date, note and internal_note come from the picking
                        // head, so they come from null columns when the row has no picking link.
                        responsePickingDocument.expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date");
                        responsePickingDocument.note = DbCommHelper.GetStringFromReader(reader, "note");
                        responsePickingDocument.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                        // linked is 1 exactly when a picking_head_link row was joined. After the
                        // cargo-list filter, items for a cargo-list document therefore always
                        // carry true.
                        responsePickingDocument.linked = DbCommHelper.GetBooleanFromReader(reader, "linked");
                        responsePickingDocument.id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head");
                        responsePickingDocument.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
                        responsePickingDocument.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
                        responsePickingDocument.payment_method_name = DbCommHelper.GetStringFromReader(reader, "payment_method_name");
                        // The document head's own ERP setting is preferred when it is present and
                        // positive, and the joined document_erp_setting.id is used otherwise. For
                        // example, dh.id_document_erp_setting 12 gives 12, while null or 0 falls
                        // back to the joined id.
                        if(DbCommHelper.GetIntNullableFromReader(reader, "id_document_erp_setting") != null && DbCommHelper.GetIntNullableFromReader(reader, "id_document_erp_setting") > 0)
                            responsePickingDocument.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting");
                        else
                            responsePickingDocument.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "document_erp_setting_id");
                        // This type comes from the listed document's own ERP setting row. It can
                        // differ from the id_document_type computed at the top from the requested
                        // setting, as in the refund branch, where the listed documents belong to
                        // other settings.
                        responsePickingDocument.document_type_id = DbCommHelper.GetIntFromReader(reader, "id_document_type");
                        responsePickingDocumentList.Add(responsePickingDocument);
                    }
                }
            }

            // filteredByDocument tells the caller whether a search text narrowed the list.
            return new ResponsePickingDocumentList { responsePickingDocumentList = responsePickingDocumentList, filteredByDocument = !string.IsNullOrEmpty(content) };
        }

        /// <summary>
        /// Lists the picking heads linked to one document head, with customer, payer, location,
        /// delivery and payment details taken from the picking head. Because of the WHERE clause on
        /// phl, only linked picking heads are returned, so linked is always 1 here.
        /// </summary>
        internal static ResponsePickingDocumentList getPickingDocumentListInformation(SqlCommand command, int id_document_head)
        {

            Domain.Manager.Internal.GeneralSettings generalSettings = new DbCommSettings().GetGeneralSettings(command);

            List<ResponsePickingDocument> responsePickingDocumentList = new List<ResponsePickingDocument>();
            StringBuilder sqlText = new StringBuilder();
            // Rows start from picking_head and take the customer, department, payer, locations and
            // delivery method from the picking head's own foreign keys, unlike the document-head
            // based query above. The optional fragment keeps only picking heads whose customer
            // equals the given document head's customer or is null, using the same INTERSECT
            // equality.
            sqlText.Append(
                @" SELECT ph.id, ph.erp_head, ph.predetermined_document_erp_head, ph.insert_date, c.id as customer_id, c.name, c.erp_code, c.address, 
                            department.id AS department_id, department.name AS department_name, department.erp_code AS department_erp_code, department.address AS department_address, 
                            pickingPayer.id AS pickingPayer_id, pickingPayer.name AS pickingPayer_name, pickingPayer.erp_code AS pickingPayer_erp_code, pickingPayer.address AS pickingPayer_address, pickingPayer.postal_code pickingPayer_postal_code, pickingPayer.city pickingPayer_city,
                            wFrom.id AS wFrom_id, wFrom.code AS wFrom_code, wFrom.name AS wFrom_name, 
                            wTo.id AS wTo_id, wTo.code AS wTo_code, wTo.name AS wTo_name, 
                            dm.name AS delivery_method_code, ph.note, ph.internal_note, 
                            (CASE WHEN phl.id IS NULL THEN 0 ELSE 1 END) AS linked, 
                            dh.id AS id_document_head,
                            ph.expected_delivery_date,
                            ph.custom_field_1, ph.custom_field_2, 
                            payment_method.name AS payment_method_name
                            FROM picking_head ph 
                            JOIN customer c WITH (nolock) ON c.id = ph.id_customer 
                            LEFT JOIN customer department WITH (nolock) ON ph.id_customer_department = department.id 
                            LEFT JOIN customer pickingPayer WITH(nolock) ON ph.id_customer_payer = pickingPayer.id 
                            LEFT JOIN location wFrom WITH (nolock) ON ph.id_location_from = wFrom.id 
                            LEFT JOIN location wTo WITH (nolock) ON ph.id_location_to = wTo.id 
                            LEFT JOIN picking_head_link phl on phl.id_picking_head = ph.id 
                            LEFT JOIN document_head dh WITH (nolock) on phl.id_document_head = dh.id 
                            LEFT JOIN delivery_method dm ON ph.id_delivery_method = dm.id 
                            LEFT JOIN picking_worker_link pwl ON pwl.id_picking_head = ph.id 
                            LEFT JOIN payment_method on ph.id_payment_method = payment_method.id 
                            WHERE phl.id_document_head = @id_document_head " +
                            (id_document_head == -1 ? "" : " AND (ph.id_customer IS NULL OR EXISTS (SELECT ph.id_customer INTERSECT SELECT id_customer FROM document_head WHERE id = @id_document_head)) "));
            // Parameters left over from earlier use of the shared command are cleared before this
            // query is bound.
            command.Parameters.Clear();
            // @id_document_head is referenced in the link test and, unless it is -1, again in the
            // customer restriction.
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            command.Parameters.AddWithValue("@prepare_package_date_from", DateTime.Now.Date);
            command.CommandText = sqlText.ToString();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // A picking head with several worker links joined through pwl produces one row per
                // link, so it can appear more than once in the list.
                while (reader.Read())
                {
                    ResponsePickingDocument responsePickingDocument = new ResponsePickingDocument();
                    // id is the picking head id taken from ph.id.
                    responsePickingDocument.id = DbCommHelper.GetIntFromReader(reader, "id");
                    responsePickingDocument.erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head");
                    responsePickingDocument.predetermined_document_erp_head = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head");

                    if (DbCommHelper.GetIntNullableFromReader(reader, "wFrom_id") != null)
                    {
                        responsePickingDocument.location_from = new ResponseLocation
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "wFrom_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "wFrom_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "wFrom_name"),
                        };
                    }
                    if (DbCommHelper.GetIntNullableFromReader(reader, "wTo_id") != null)
                    {
                        responsePickingDocument.location_to = new ResponseLocation
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "wTo_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "wTo_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "wTo_name"),
                        };
                    }
                    // Only id, name, erp_code and address are selected for the customer here, so
                    // the customer postal code and city fields are not set by this method.
                    responsePickingDocument.customer_id = DbCommHelper.GetIntFromReader(reader, "customer_id");
                    responsePickingDocument.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                    responsePickingDocument.customer_code = DbCommHelper.GetStringFromReader(reader, "erp_code");
                    responsePickingDocument.customer_address = DbCommHelper.GetStringFromReader(reader, "address");
                    if (DbCommHelper.GetIntNullableFromReader(reader, "department_id") != null)
                    {
                        responsePickingDocument.department = new ResponseCustomer
                        {
                            customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                            customer_name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                            customer_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                            customer_address = DbCommHelper.GetStringFromReader(reader, "department_address")
                        };
                    }
                    responsePickingDocument.customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "pickingPayer_id");
                    responsePickingDocument.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "pickingPayer_name");
                    responsePickingDocument.customer_payer_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_erp_code");
                    responsePickingDocument.customer_payer_address = DbCommHelper.GetStringFromReader(reader, "pickingPayer_address");
                    responsePickingDocument.customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_postal_code");
                    responsePickingDocument.customer_payer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "pickingPayer_city");
                    // insert_date is read as a string here, while expected_delivery_date is read
                    // as a nullable DateTime.
                    responsePickingDocument.insert_date = DbCommHelper.GetStringFromReader(reader, "insert_date");
                    responsePickingDocument.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code");
                    responsePickingDocument.expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date");
                    responsePickingDocument.note = DbCommHelper.GetStringFromReader(reader, "note");
                    responsePickingDocument.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                    responsePickingDocument.linked = DbCommHelper.GetBooleanFromReader(reader, "linked");
                    // dh is joined through the same link row that the WHERE clause tests, so
                    // id_document_head matches the requested id whenever that document head row
                    // exists.
                    responsePickingDocument.id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head");
                    // The custom fields come from the picking head here, whereas the
                    // closed-documents query takes them from the document head.
                    responsePickingDocument.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
                    responsePickingDocument.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
                    responsePickingDocument.payment_method_name = DbCommHelper.GetStringFromReader(reader, "payment_method_name");
                    responsePickingDocumentList.Add(responsePickingDocument);
                }
            }
            // filteredByDocument is not set here, so it keeps its default value.
            return new ResponsePickingDocumentList { responsePickingDocumentList = responsePickingDocumentList };
        }
    }
}
