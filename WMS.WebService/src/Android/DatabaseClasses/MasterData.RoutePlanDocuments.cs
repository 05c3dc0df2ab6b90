/*
 * Builds and runs SQL Server queries on a caller-supplied SqlCommand to produce the
 * picking-document and ERP-setting lists that the Android client shows for route plans and proof
 * of delivery. The two document queries are assembled in stages with a StringBuilder. Optional
 * search, department, customer, worker and id conditions are appended only when their inputs or
 * settings call for them, and each placeholder gets a parameter bound under the same name. The
 * command is shared state: settings lookups receive it first, then the query methods clear its
 * parameters, rebind their own, set CommandText and read rows through DbCommHelper into response
 * objects. Both document lists page with OFFSET and an optional FETCH NEXT after an ORDER BY.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Android.ResponseTO;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.BusinessLogic;
using static WMS.WebService.Android.BusinessLogic.DocumentHeadMethods;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
//using WMS.WebService.WMSConstants;
//using WMS.WebService.WMSConstants.Android;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class MasterData
    {
        /// <summary>
        /// Returns Picking Documents that are linked to a specific route plan which need to be executed in android app.
        /// This method is similar to getPickingDocumentListForRoutePlan
        /// The difference is that here we search for the Picking document part of the route plan
        /// and we don't need to grab the Document Head too, since a document in this phase is only a Picking Document
        /// <para>Returns ResponsePickingDocumentList containing list of picking documents ready for execution in android app.</para>
        /// </summary>
        internal static ResponsePickingDocumentList getPickingDocumentListForRoutePlan(SqlCommand command,
                                                                                       int? offset,
                                                                                       int? limit,
                                                                                       int idRoutePlan,
                                                                                       string content, int idUser)
        {
            // Collects one entry per row returned by the query; it stays empty when nothing
            // matches.
            List<ResponsePickingDocument> returnList = new List<ResponsePickingDocument>();
            System.Text.StringBuilder myQuery = new System.Text.StringBuilder();

            // Starts empty so that, when the department setting is off, no department condition is
            // appended; it is only filled when the setting's Int_value is 1.
            var departmentsFilter = new List<string>();

            // The hidden general setting is read through the same command before its parameters
            // are cleared below. Int_value 1 enables the department restriction both here and when
            // the WHERE clause is extended further down; any other value leaves documents
            // unrestricted by department.
            var selectedDepartmentFilter = CommonFunctions.GetGeneralSettingHiddenEntry(command, "DRARODEX_ALLOW_ONLY_CONNECTED_DEPARTMENTS");
            if (selectedDepartmentFilter.Int_value == 1)
            {
                // Department codes linked to the user; these are later compared with
                // department.erp_code of each picking head.
                departmentsFilter = CommonFunctions.getDepartmentsForWorker(idUser, command);
            }

            // Starts from picking_head. The WHERE on picking_head_proof_of_delivery.id_route_plan
            // keeps only heads attached to the requested route plan, so that left join acts as a
            // filter. Only active heads are kept, and phl.Id IS NULL keeps only heads not yet
            // linked to a document head, so linked is 0 and dh.id is null in every returned row.
            // The inner JOIN on customer drops heads without a customer. The other LEFT JOINs
            // yield null columns when the related row is missing, which the reader below checks
            // before building nested objects.
            myQuery.Append(@"SELECT ph.id, ph.erp_head, ph.predetermined_document_erp_head, ph.insert_date, c.id as customer_id, c.name, c.erp_code, c.address, c.postal_code, c.city, 
                            department.id AS department_id, department.name AS department_name, department.erp_code AS department_erp_code, department.address AS department_address, 
                            pickingPayer.id AS pickingPayer_id, pickingPayer.name AS pickingPayer_name, pickingPayer.erp_code AS pickingPayer_erp_code, pickingPayer.address AS pickingPayer_address, pickingPayer.postal_code pickingPayer_postal_code, pickingPayer.city pickingPayer_city,
                            wFrom.id AS wFrom_id, wFrom.code AS wFrom_code, wFrom.name AS wFrom_name, 
                            wTo.id AS wTo_id, wTo.code AS wTo_code, wTo.name AS wTo_name, 
                            dm.name AS delivery_method_code, ph.note, ph.internal_note, 
                            (CASE WHEN phl.id IS NULL THEN 0 ELSE 1 END) AS linked, 
                            dh.id AS id_document_head,
                            ph.expected_delivery_date,
                            ph.custom_field_1, ph.custom_field_2, 
                            payment_method.name AS payment_method_name, document_erp_setting.id document_erp_setting_id, document_erp_setting.id_document_type
                            FROM picking_head ph 
                            JOIN customer c WITH (nolock) on c.id = ph.id_customer 
                            LEFT JOIN customer department WITH (nolock) ON ph.id_customer_department = department.id 
                            LEFT JOIN customer pickingPayer WITH (nolock) ON ph.id_customer_payer = pickingPayer.id 
                            LEFT JOIN location wFrom WITH (nolock) ON ph.id_location_from = wFrom.id 
                            LEFT JOIN location wTo WITH (nolock) ON ph.id_location_to = wTo.id 
                            LEFT JOIN picking_head_link phl on phl.id_picking_head = ph.id 
                            LEFT JOIN document_head dh on phl.id_document_head = dh.id 
                            LEFT JOIN delivery_method dm ON ph.id_delivery_method = dm.id 
                            LEFT JOIN picking_worker_link pwl ON pwl.id_picking_head = ph.id 
                            LEFT JOIN payment_method on ph.id_payment_method = payment_method.id 
                            LEFT JOIN picking_head_proof_of_delivery on picking_head_proof_of_delivery.id_picking_head = ph.id 
                            LEFT JOIN document_erp_setting on document_erp_setting.id = ph.id_document_erp_setting
                            WHERE picking_head_proof_of_delivery.id_route_plan = @idRoutePlan AND (ph.id_status = @picking_document_active) AND phl.Id IS NULL");

            //Add filtering for all database variables
            command.Parameters.Clear();
            // Bound after Clear so no parameter left on the shared command by an earlier query is
            // sent with this one.
            command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
            command.Parameters.AddWithValue("@picking_document_active", EnumPickingDocumentStatus.PICKING_DOCUMENT_ACTIVE);
            command.Parameters.AddWithValue("@id_worker", idUser);

            // Search runs only for non-empty content; both null and "" return the unsearched list.
            if (!string.IsNullOrEmpty(content))
            {
                // A row matches if any one of these columns contains the text: picking number,
                // customer name, the database function's formatted form of either number, the
                // predetermined number, both custom fields or either note. The group is ANDed onto
                // the existing WHERE.
                myQuery.Append(@" AND (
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

                // Wraps the text in % so LIKE does a contains match: "123" becomes "%123%", which
                // matches an erp_head such as "PH-0123-A".
                command.Parameters.AddWithValue("@content", "%" + content + "%");
            }

            // Re-checks the same setting so the department condition is only added when the worker
            // list was actually looked up.
            if (selectedDepartmentFilter.Int_value == 1)
            {
                // Worker has departments: keep picking heads whose department code is one of the
                // worker's codes, or that have no department at all.
                if (departmentsFilter != null && departmentsFilter.Count > 0)
                {
                    myQuery.Append(" AND (");
                    // Each code gets its own numbered parameter. For codes "A" and "B" the text
                    // becomes " AND ( department.erp_code = @departments_for_worker0  OR
                    // department.erp_code = @departments_for_worker1  OR department.erp_code IS
                    // NULL) ".
                    for (int i = 0; i < departmentsFilter.Count; i++)
                    {
                        myQuery.Append(string.Format(" department.erp_code = @departments_for_worker{0} ", i));
                        // OR is written only between entries; the last entry is followed directly
                        // by the IS NULL alternative appended after the loop, which also closes
                        // the parenthesis.
                        if (i < departmentsFilter.Count - 1)
                            myQuery.Append(" OR ");

                        // The parameter index matches the placeholder written in the same
                        // iteration, so text and parameters stay aligned.
                        command.Parameters.AddWithValue(string.Format("@departments_for_worker{0}", i), departmentsFilter[i]);

                    }
                    myQuery.Append(" OR department.erp_code IS NULL) ");
                }
                else
                {
                    // Worker has no departments, or the lookup gave null: keep only heads whose
                    // department is not assigned to any worker in _worker_department_link, or that
                    // have no department.
                    myQuery.Append(" AND (department.erp_code NOT IN (SELECT DISTINCT department FROM _worker_department_link) OR department.erp_code IS NULL) ");
                }
            }

            // Sorts by route-plan delivery order, highest first. SQL Server requires ORDER BY
            // before OFFSET, and paging is applied after all filters.
            myQuery.Append(" ORDER BY picking_head_proof_of_delivery.delivery_order DESC OFFSET @offset ROWS ");
            // A missing offset starts at row 0.
            command.Parameters.AddWithValue("@offset", !offset.HasValue ? 0 : offset);

            // Without a limit, every row from the offset to the end is returned.
            if (limit.HasValue)
            {
                myQuery.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }

            // The text is assigned only now because conditions were appended in stages above.
            command.CommandText = myQuery.ToString();
            // The reader is disposed at the end of the block, freeing the connection for the next
            // command run on it.
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The head's own id and both ERP numbers come straight from picking_head.
                    ResponsePickingDocument pickingDocument = new ResponsePickingDocument
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                        predetermined_document_erp_head = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head")
                    };

                    // A location object is created only when the left join found a location;
                    // otherwise location_from stays unset.
                    if (DbCommHelper.GetIntNullableFromReader(reader, "wFrom_id") != null)
                    {
                        pickingDocument.location_from = new ResponseLocation
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "wFrom_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "wFrom_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "wFrom_name"),
                        };
                    }
                    // Same rule for the destination location.
                    if (DbCommHelper.GetIntNullableFromReader(reader, "wTo_id") != null)
                    {
                        pickingDocument.location_to = new ResponseLocation
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "wTo_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "wTo_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "wTo_name"),
                        };
                    }

                    // Customer columns come from the inner join, so they exist for every row.
                    pickingDocument.customer_id = DbCommHelper.GetIntFromReader(reader, "customer_id");
                    pickingDocument.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                    pickingDocument.customer_code = DbCommHelper.GetStringFromReader(reader, "erp_code");
                    pickingDocument.customer_address = DbCommHelper.GetStringFromReader(reader, "address");
                    pickingDocument.customer_postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code");
                    pickingDocument.customer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "city");

                    // Department is optional; the object is only built when the left join matched
                    // a customer row.
                    if (DbCommHelper.GetIntNullableFromReader(reader, "department_id").HasValue)
                        pickingDocument.department = new ResponseCustomer
                        {
                            customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                            customer_name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                            customer_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                            customer_address = DbCommHelper.GetStringFromReader(reader, "department_address")
                        };
                    // Payer id is read as nullable because the payer join is a LEFT JOIN.
                    pickingDocument.customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "pickingPayer_id");
                    pickingDocument.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "pickingPayer_name");
                    pickingDocument.customer_payer_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_erp_code");
                    pickingDocument.customer_payer_address = DbCommHelper.GetStringFromReader(reader, "pickingPayer_address");
                    pickingDocument.customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_postal_code");
                    pickingDocument.customer_payer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "pickingPayer_city");
                    pickingDocument.insert_date = DbCommHelper.GetStringFromReader(reader, "insert_date");
                    pickingDocument.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code");
                    pickingDocument.expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date");
                    pickingDocument.note = DbCommHelper.GetStringFromReader(reader, "note");
                    pickingDocument.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                    // Comes from the CASE column, 1 when a picking_head_link row exists and 0
                    // otherwise.
                    pickingDocument.linked = DbCommHelper.GetBooleanFromReader(reader, "linked");
                    pickingDocument.id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head");
                    pickingDocument.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
                    pickingDocument.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
                    pickingDocument.payment_method_name = DbCommHelper.GetStringFromReader(reader, "payment_method_name");
                    pickingDocument.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "document_erp_setting_id");
                    pickingDocument.document_type_id = DbCommHelper.GetIntFromReader(reader, "id_document_type");

                    returnList.Add(pickingDocument);
                }
            }

            // This list is never marked as filtered by document, even when search content was
            // applied.
            return new ResponsePickingDocumentList
            {
                responsePickingDocumentList = returnList,
                filteredByDocument = false
            };
        }

        /// <summary>
        /// Returns Picking Document ERP Settings for current execution document erp setting
        /// <para>Returns List of ResponseDocumentErpSetting</para>
        /// </summary>
        internal static List<ResponseDocumentErpSetting> getPickingDocumentErpSettingList(SqlCommand command, int documentErpSettingId, int idUser)
        {
            // Filled with one entry per link row; empty when the setting has no links.
            List<ResponseDocumentErpSetting> pickingDocumentErpSettingList = new List<ResponseDocumentErpSetting>();

            // Returns the document_erp_setting rows linked to the given execution setting through
            // picking_erp_setting_link. Because it is a LEFT JOIN, a link whose target setting is
            // missing still produces a row, with null setting columns.
            command.CommandText = @"SELECT id, erp_document_type, id_document_type, title, wms_mask, last_used_wms_num, id_status
                                    FROM picking_erp_setting_link 
                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = picking_erp_setting_link.id_picking_erp_setting
                                    WHERE picking_erp_setting_link.id_document_erp_setting = @documentErpSettingId ";

            // Clears parameters from whatever query last ran on the shared command before binding
            // this one.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@documentErpSettingId", documentErpSettingId);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Maps setting columns, including the WMS number mask and last used WMS
                    // number, into the response shape.
                    ResponseDocumentErpSetting documentErpSetting = new ResponseDocumentErpSetting
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        erpDocumentType = DbCommHelper.GetStringFromReader(reader, "erp_document_type"),
                        idDocumentType = DbCommHelper.GetIntFromReader(reader, "id_document_type"),
                        title = DbCommHelper.GetStringFromReader(reader, "title"),
                        wmsMask = DbCommHelper.GetStringFromReader(reader, "wms_mask"),
                        lastUsedWmsNum = DbCommHelper.GetIntFromReader(reader, "last_used_wms_num"),
                        status = DbCommHelper.GetIntFromReader(reader, "id_status")
                    };
                    pickingDocumentErpSettingList.Add(documentErpSetting);
                }
            }

            // Returned in database order; the query has no ORDER BY.
            return pickingDocumentErpSettingList;
        }

        /// <summary>
        /// Returns Picking Documents that need to be executed in android app. Android apps user can be logged in from different warehouses but will
        /// only receive documents from warehouse to which the idUser is asigned to with a picking_worker_link.<br />
        /// It takes into consideration the Erp setting on which the menu number was filtered on the link between menu and execution erp setting
        /// <para>Returns ResponsePickingDocumentList containing list of picking documents ready for execution in android app.</para>
        /// </summary>
        public static ResponsePickingDocumentList getDocumentListForProofOfDelivery(SqlCommand command, 
            int id_document_head,
            List<int> documentHeadIds,
            int id_document_erp_setting,
            int id_user,
            string content,
            int? offset,
            int? limit)
        {
            // Decides in the read loop whether document heads without a linked picking head are
            // dropped.
            bool checkDocumentCreatedFromCargoList = false;
            //check if document was created from cargo list
            if (DocumentHeadMethods.DatabaseAccess.isDocumentCreatedFromCargoList(command, id_document_head))
            {
                checkDocumentCreatedFromCargoList = true;
            }

            // Stays false unless the document-specific setting exists and its int value is exactly
            // 1; a missing setting or a null value leaves it false.
            bool filterConfirmed = false;
            ResponseDocumentSetting documentSetting = MenuMethods.getDocumentSpecificSetting(command, id_document_erp_setting, WMS.Domain.IFC.DOCUMENT_SETTING.USE_CONFIRMED_COLUMN);
            if (documentSetting != null && documentSetting.intValue != null)
            {
                filterConfirmed = documentSetting.intValue == 1;
            }

            //additional settings mask for menu filters
            DbCommSettings dbCommSettings = new DbCommSettings();
            // General settings are read once per call; ShowOnlyWokerAssignedDocuments chooses
            // which worker condition goes into the query.
            GeneralSettings generalSettings = dbCommSettings.GetGeneralSettings(command);

            List<ResponsePickingDocument> returnList = new List<ResponsePickingDocument>();
            System.Text.StringBuilder myQuery = new System.Text.StringBuilder();

            // Starts from document_head, so each row is a closed document. dhpod.id_document_head
            // IS NULL keeps only heads with no proof-of-delivery row yet. When id_document_head is
            // -1 there is no customer condition. Otherwise EXISTS(SELECT x INTERSECT SELECT y)
            // compares customers, treating nulls as equal; with reference customer 7, heads for 7
            // pass and heads for 9 do not. The worker branch with the setting on requires an
            // assignment to the user. With it off, COALESCE lets unassigned heads through: for
            // user 5, worker null becomes 5 and passes, while worker 8 fails. Ids [10, 20] add "
            // AND dh.id IN (@document_head_id_0,@document_head_id_1) ".
            myQuery.Append(@"SELECT dh.id id_document_head, dh.erp_head_number, dh.wms_head_number, ph.id id_picking_head, ph.erp_head, ph.predetermined_document_erp_head, dh.insert_date, c.id as customer_id, c.name, c.erp_code, c.address, c.postal_code, c.city, 
                            department.id AS department_id, department.name AS department_name, department.erp_code AS department_erp_code, department.address AS department_address, 
                            pickingPayer.id AS pickingPayer_id, pickingPayer.name AS pickingPayer_name, pickingPayer.erp_code AS pickingPayer_erp_code, pickingPayer.address AS pickingPayer_address, pickingPayer.postal_code pickingPayer_postal_code, pickingPayer.city pickingPayer_city,
                            wFrom.id AS wFrom_id, wFrom.code AS wFrom_code, wFrom.name AS wFrom_name, wTo.id AS wTo_id, wTo.code AS wTo_code, wTo.name AS wTo_name, 
                            dm.name AS delivery_method_code, ph.note, ph.internal_note, (CASE WHEN phl.id IS NULL THEN 0 ELSE 1 END) AS linked, dh.id AS id_document_head, ph.expected_delivery_date,
                            dh.custom_field_1, dh.custom_field_2, payment_method.name AS payment_method_name, document_erp_setting.id document_erp_setting_id, document_erp_setting.id_document_type,
                            phd.id_picking_head delivery_id_picking_head, phd.name delivery_name, phd.address delivery_address, 
                            phd.city delivery_city, phd.postal_code delivery_postal_code
                            FROM document_head dh 
                            JOIN customer c WITH (nolock) on c.id = dh.id_customer 
                            LEFT JOIN customer department WITH (nolock) ON dh.id_customer_department = department.id 
                            LEFT JOIN customer pickingPayer WITH (nolock) ON dh.id_customer_payer = pickingPayer.id 
                            LEFT JOIN location wFrom WITH (nolock) ON dh.id_location_from = wFrom.id 
                            LEFT JOIN location wTo WITH (nolock) ON dh.id_location_to = wTo.id 
                            LEFT JOIN picking_head_link phl on phl.id_document_head = dh.id 
                            LEFT JOIN picking_head ph WITH (nolock) on phl.id_picking_head = ph.id 
                            LEFT JOIN picking_head_delivery phd WITH (nolock) on phd.id_picking_head = ph.id 
                            LEFT JOIN delivery_method dm ON dh.id_delivery_method = dm.id 
                            LEFT JOIN picking_worker_link pwl ON pwl.id_picking_head = ph.id 
                            LEFT JOIN payment_method on ph.id_payment_method = payment_method.id 
                            LEFT JOIN document_head_proof_of_delivery dhpod on dhpod.id_document_head = dh.id 
                            LEFT JOIN document_erp_setting on document_erp_setting.id = ph.id_document_erp_setting
                            WHERE dhpod.id_document_head IS NULL " 
                            + (id_document_head == -1 ? "" : " AND (dh.id_customer IS NULL OR EXISTS (SELECT dh.id_customer INTERSECT SELECT id_customer FROM document_head WHERE id = @id_document_head)) ")
                            + @"AND (dh.id_status = @picking_document_closed)   "
                            + (generalSettings.ShowOnlyWokerAssignedDocuments? " AND pwl.id_worker = @id_worker " : " AND (COALESCE(pwl.id_worker, @id_worker) = @id_worker) ")
                            + (documentHeadIds == null || documentHeadIds.Count <= 0 ? "" : (" AND dh.id IN (" + string.Join(",", documentHeadIds.Select((_, i) => $"@document_head_id_{i}")) + ") "))
                            );

            //Add filtering for all database variables
            command.Parameters.Clear();
            // Bound even when it is -1; in that case the query text has no placeholder that uses
            // it.
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            // Only closed document heads are listed.
            command.Parameters.AddWithValue("@picking_document_closed", EnumStatus.CLOSED_DOCUMENT);
            command.Parameters.AddWithValue("@id_document_erp_setting", id_document_erp_setting);
            command.Parameters.AddWithValue("@id_worker", id_user);
            if (filterConfirmed)
            {
                command.Parameters.AddWithValue("@is_confirmed", 1);
            }
            command.Parameters.AddWithValue("@prepare_package_date_from", System.DateTime.Now.Date);
            // Indexes here match the placeholder names generated with Select((_, i) ...) in the
            // query text, so each id lands on its own placeholder in the same order.
            if (documentHeadIds != null && documentHeadIds.Count > 0)
            {
                for (int i = 0; i < documentHeadIds.Count; i++)
                {
                    command.Parameters.AddWithValue(string.Format("@document_head_id_{0}", i), documentHeadIds[i]);
                }
            }

            //searching content
            if (!string.IsNullOrEmpty(content))
            {
                // Same contains search as the route-plan query, but numbers and custom fields come
                // from document_head, and the courier package number is also searched.
                myQuery.Append(@" AND (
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

                // Content becomes "%content%", a substring match in every listed column.
                command.Parameters.AddWithValue("@content", "%" + content + "%");
            }

            // Newest document heads first; ORDER BY is required before OFFSET.
            myQuery.Append(" ORDER BY dh.insert_date DESC OFFSET @offset ROWS ");
            // A null offset starts at the first row.
            command.Parameters.AddWithValue("@offset", !offset.HasValue ? 0 : offset);

            // With no limit, all remaining rows after the offset are returned.
            if (limit.HasValue)
            {
                myQuery.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }

            command.CommandText = myQuery.ToString();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    //only checking picking_head linked to document head
                    if (!checkDocumentCreatedFromCargoList || (checkDocumentCreatedFromCargoList && DbCommHelper.GetBooleanFromReader(reader, "linked")))
                    {
                        // id is the picking head id from the link; wms_head_number and
                        // id_document_head come from the document head itself.
                        ResponsePickingDocument pickingDocument = new ResponsePickingDocument
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id_picking_head"),
                            wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
                            id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head")
                        };
                        // Prefers the document head's ERP number; when the helper returns null for
                        // it, the linked picking head's erp_head is used instead.
                        if (DbCommHelper.GetStringFromReader(reader, "erp_head_number") != null)
                        {
                            pickingDocument.erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                        }
                        else
                        {
                            pickingDocument.erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head");
                        }
                        pickingDocument.predetermined_document_erp_head = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head");
                        // Locations come from the document head's own location columns and are
                        // created only when the join found them.
                        if (DbCommHelper.GetIntNullableFromReader(reader, "wFrom_id") != null)
                        {
                            pickingDocument.location_from = new ResponseLocation
                            {
                                id = DbCommHelper.GetIntFromReader(reader, "wFrom_id"),
                                code = DbCommHelper.GetStringFromReader(reader, "wFrom_code"),
                                name = DbCommHelper.GetStringFromReader(reader, "wFrom_name"),
                            };
                        }
                        if (DbCommHelper.GetIntNullableFromReader(reader, "wTo_id") != null)
                        {
                            pickingDocument.location_to = new ResponseLocation
                            {
                                id = DbCommHelper.GetIntFromReader(reader, "wTo_id"),
                                code = DbCommHelper.GetStringFromReader(reader, "wTo_code"),
                                name = DbCommHelper.GetStringFromReader(reader, "wTo_name"),
                            };
                        }

                        //if document head has delivery address, use it instead of customer address
                        if (DbCommHelper.GetIntNullableFromReader(reader, "delivery_id_picking_head") != null && !string.IsNullOrEmpty(DbCommHelper.GetStringFromReader(reader, "delivery_address")))
                        {
                            // In this branch customer_id holds the picking head id taken from the
                            // delivery record, not a customer id, and customer_code is left unset.
                            pickingDocument.customer_id = DbCommHelper.GetIntFromReader(reader, "delivery_id_picking_head");
                            pickingDocument.customer_name = DbCommHelper.GetStringFromReader(reader, "delivery_name");
                            pickingDocument.customer_address = DbCommHelper.GetStringFromReader(reader, "delivery_address");
                            pickingDocument.customer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "delivery_city");
                            pickingDocument.customer_postal_code = DbCommHelper.GetStringFromReader(reader, "delivery_postal_code");
                        }
                        //if document head has customer address, use it instead of customer address
                        else if (DbCommHelper.GetIntNullableFromReader(reader, "customer_id") != null && !string.IsNullOrEmpty(DbCommHelper.GetStringFromReader(reader, "address")))
                        {
                            pickingDocument.customer_id = DbCommHelper.GetIntFromReader(reader, "customer_id");
                            pickingDocument.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                            pickingDocument.customer_code = DbCommHelper.GetStringFromReader(reader, "erp_code");
                            pickingDocument.customer_address = DbCommHelper.GetStringFromReader(reader, "address");
                            pickingDocument.customer_postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code");
                            pickingDocument.customer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "city");
                        }
                        else
                        {
                            // Fallback fills customer fields from the payer columns, which can be
                            // null when the head has no payer.
                            pickingDocument.customer_id = DbCommHelper.GetIntFromReader(reader, "pickingPayer_id");
                            pickingDocument.customer_name = DbCommHelper.GetStringFromReader(reader, "pickingPayer_name");
                            pickingDocument.customer_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_erp_code");
                            pickingDocument.customer_address = DbCommHelper.GetStringFromReader(reader, "pickingPayer_address");
                            pickingDocument.customer_postal_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_postal_code");
                            pickingDocument.customer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "pickingPayer_city");
                        }
                        // Department is attached only when the head has one.
                        if (DbCommHelper.GetIntNullableFromReader(reader, "department_id").HasValue)
                            pickingDocument.department = new ResponseCustomer
                            {
                                customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                                customer_name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                                customer_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                                customer_address = DbCommHelper.GetStringFromReader(reader, "department_address")
                            };
                        // Payer fields are filled separately from the address choice above, so
                        // they are set in all three branches.
                        pickingDocument.customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "pickingPayer_id");
                        pickingDocument.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "pickingPayer_name");
                        pickingDocument.customer_payer_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_erp_code");
                        pickingDocument.customer_payer_address = DbCommHelper.GetStringFromReader(reader, "pickingPayer_address");
                        pickingDocument.customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_postal_code");
                        pickingDocument.customer_payer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "pickingPayer_city");
                        pickingDocument.insert_date = DbCommHelper.GetStringFromReader(reader, "insert_date");
                        pickingDocument.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code");
                        // The expected delivery date comes from the picking head, not the document
                        // head.
                        pickingDocument.expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date");
                        pickingDocument.note = DbCommHelper.GetStringFromReader(reader, "note");
                        pickingDocument.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                        // True when a picking_head_link row was found for the document head.
                        pickingDocument.linked = DbCommHelper.GetBooleanFromReader(reader, "linked");
                        pickingDocument.id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head");
                        pickingDocument.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
                        pickingDocument.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
                        pickingDocument.payment_method_name = DbCommHelper.GetStringFromReader(reader, "payment_method_name");
                        // Setting and document type come from the picking head's ERP setting.
                        pickingDocument.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "document_erp_setting_id");
                        pickingDocument.document_type_id = DbCommHelper.GetIntFromReader(reader, "id_document_type");

                        returnList.Add(pickingDocument);
                    }  
                }
            }
            // Marked as filtered whenever search content was given, whether or not it matched any
            // rows.
            var resultSet = new ResponsePickingDocumentList
            {
                responsePickingDocumentList = returnList,
                filteredByDocument = !string.IsNullOrEmpty(content)
            };

            return resultSet;
        }

    }
}
