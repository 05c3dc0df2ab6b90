/*
 * Lists picking heads for a batch picking screen and manages the links between document heads and
 * picking heads. getBatchPickingDocumentList first turns a minute window into a transaction-id
 * cutoff, then builds one SQL query piece by piece: fixed joins and status rules first, then
 * optional confirmation, package-date, product and text filters. It then maps each row into a
 * response object. The updateDocumentHeadLink overloads look up the link for a pair and then
 * either insert a new link once the picking head is known to be free, or unwind positions, detail
 * references and the link row in a fixed order, and then start a background export. Every method
 * runs on the caller's SqlCommand and clears its parameters before each statement, so CommandText
 * and Parameters are overwritten on each call.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Exceptions;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.Domain.Manager;
//using WMS.Domain.Pantheon;
using WMS.WebService.Android.BusinessLogic;
//using WMS.WebService.Android.Enums;
using WMS.WebService.Komunikator;
using ResponseLocation = WMS.Domain.Android.Response.ResponseLocation;
#endregion

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class MasterData
    {
        /// <summary>
        /// Builds the list for one document ERP setting and one package day. A non-null product_id
        /// switches to product filtering and ignores picking_head entirely. With no product id,
        /// picking_head becomes a substring filter, and a null or empty picking_head adds no text
        /// filter at all.
        /// </summary>
        internal static ResponsePickingDocumentList getBatchPickingDocumentList(SqlCommand command, int id_document_erp_setting,
            string picking_head, int? product_id, DateTime package_date)
        {
            // Holds one response per row, in the order the final ORDER BY returns them.
            var responsePickingDocumentList = new List<ResponsePickingDocument>();
            var selectQuery = new StringBuilder();

            // These three values drive the extra WHERE clauses and the flags returned at the end.
            // At most one of the product filter and the document-code filter is ever set.
            int? filterByProduct = null;
            string filteredCodeByProduct = null;
            string filteredByDocumentPickingCode = null;

            // The settings are read on the same command before its text is replaced below, so this
            // call must come before the cutoff query.
            GeneralSettings generalSettings = new DbCommSettings().GetGeneralSettings(command);

            if (product_id != null)
            {
                filterByProduct = product_id;
                // The lookup only supplies the product code echoed back in the response. The SQL
                // filter uses the id, so an id with no matching product still filters, and the
                // returned code is then null.
                var product = MasterData.getProductByProductId(command, filterByProduct.Value, null);
                if (product != null)
                    filteredCodeByProduct = product.code;
            }
            else
            {
                // picking_head may be null or empty here, and that case is treated the same as no
                // text filter.
                filteredByDocumentPickingCode = picking_head;
            }

            // Closed documents stay listed only while their last transaction id is newer than the
            // oldest transaction logged within the configured window. The minute count is negated
            // inside DATEADD, so a setting of 30 looks back 30 minutes from the current server
            // time.
            command.CommandText = @"SELECT MIN(Id) FROM sys_transaction WHERE event_time > DATEADD(MINUTE, -@timeInMinutes, GETDATE())";
            // Parameters left by the settings or product lookup would otherwise stay on the
            // command.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@timeInMinutes", generalSettings.ClosedDocumentsStilLvisibleMinutes);

            // ExecuteScalar yields DBNull when MIN has nothing to aggregate, and null when no row
            // comes back. Both cases are handled below.
            var minId = command.ExecuteScalar();
            // If no transaction falls inside the window, MIN returns NULL and the cutoff stays at
            // Int32.MaxValue. Then no idt can exceed it, and closed or rejected documents drop out
            // of the list.
            int oldestAcceptibleTId = Int32.MaxValue;
            if (minId != null && minId != DBNull.Value)
            {
                oldestAcceptibleTId = Convert.ToInt32(minId);
            }

            // The builder is still empty at this point, so the Append chain below starts the query
            // from nothing.
            selectQuery.Clear();
            // The percent is computed as 1 - incomplete/total, cast to DECIMAL(4,3) and then
            // scaled to a whole number. For example, 3 open lines out of 8 gives 1 - 0.375 =
            // 0.625, which becomes 63 after rounding. A head with no lines counts as 100.
            selectQuery.Append(@"SELECT ph.id
	                        ,ph.erp_head
	                        ,dh.wms_head_number
	                        ,ph.predetermined_document_erp_head
	                        ,ph.insert_date
	                        ,c.id AS customer_id
	                        ,c.name
	                        ,c.erp_code
	                        ,c.address
	                        ,department.id AS department_id
	                        ,department.name AS department_name
	                        ,department.erp_code AS department_erp_code
	                        ,department.address AS department_address
                            ,pickingPayer.id AS pickingPayer_id, pickingPayer.name AS pickingPayer_name, pickingPayer.erp_code AS pickingPayer_erp_code, pickingPayer.address AS pickingPayer_address, pickingPayer.postal_code pickingPayer_postal_code, pickingPayer.city pickingPayer_city
	                        ,wFrom.id AS wFrom_id
	                        ,wFrom.code AS wFrom_code
	                        ,wFrom.name AS wFrom_name
	                        ,wTo.id AS wTo_id
	                        ,wTo.code AS wTo_code
	                        ,wTo.name AS wTo_name
	                        ,dm.name AS delivery_method_code
	                        ,ph.note
	                        ,ph.internal_note
	                        ,(
		                        CASE 
			                        WHEN phl.id IS NULL
				                        THEN 0
			                        ELSE 1
			                        END
		                        ) AS linked
	                        ,COALESCE(v_nc.incomplete_count, 0) AS incomplete_positions_count
	                        ,CONVERT(DECIMAL(4, 0), CONVERT(DECIMAL(4, 3), 1 - CASE 
				                        WHEN ISNULL(v_pc.position_count, 0) = 0
					                        THEN 0
				                        ELSE (CAST(COALESCE(v_nc.incomplete_count, 0) AS FLOAT) / CAST(v_pc.position_count AS FLOAT))
				                        END) * 100) AS percent_complete
	                        ,ph.id_status
	                        ,dh.id_status AS linked_document_id_status
	                        ,dh.id AS id_document_head
	                        ,COALESCE(v_max.document_details_max_idt, 0) AS document_details_max_idt
                        FROM picking_head ph WITH (NOLOCK)
                        JOIN customer c WITH (nolock) ON c.id = ph.id_customer
                        LEFT JOIN customer department WITH (nolock) ON ph.id_customer_department = department.id
                        LEFT JOIN customer pickingPayer WITH(nolock) ON ph.id_customer_payer = pickingPayer.id
                        LEFT JOIN location wFrom WITH (nolock) ON ph.id_location_from = wFrom.id
                        LEFT JOIN location wTo WITH (nolock) ON ph.id_location_to = wTo.id
                        LEFT JOIN picking_head_link phl ON phl.id_picking_head = ph.id
                        LEFT JOIN document_head dh WITH (nolock) ON phl.id_document_head = dh.id
                        LEFT JOIN delivery_method dm ON ph.id_delivery_method = dm.id
                        LEFT JOIN v_picking_document_position_count v_pc ON v_pc.id_picking_head = ph.id
                        LEFT JOIN v_picking_document_not_completed_positions_count v_nc ON v_nc.id_picking_head = ph.id
                        LEFT JOIN v_document_head_max_position_detail_idt v_max ON v_max.id_document_head = dh.id
                        WHERE ph.id_document_erp_setting IN (
		                        SELECT id_picking_erp_setting
		                        FROM picking_erp_setting_link
		                        WHERE id_document_erp_setting = @id_document_erp_setting
		                        )
	                        AND (
		                        ph.id_status = @picking_document_active
		                        OR (
			                        ph.idt > @oldestAcceptibleTId
			                        AND ph.id_status = @picking_document_closed
			                        )
		                        )
	                        AND (
		                        dh.id_status IS NULL
		                        OR dh.id_status = @document_active
		                        OR (
			                        dh.idt > @oldestAcceptibleTId
			                        AND (dh.id_status = @document_rejected
			                        OR dh.id_status = @document_closed)
			                        )
		                        ) ");

            // Document setting 2007 switches on confirmation filtering. Any value other than 1, or
            // a missing setting, leaves it off.
            ResponseDocumentSetting localSetting = MenuMethods.getDocumentSpecificSetting(command, id_document_erp_setting, WMS.Domain.IFC.DOCUMENT_SETTING.USE_CONFIRMED_COLUMN);
            // The default is off, so a missing or non-integer setting adds neither the
            // confirmation clauses nor the confirmation parameter.
            bool isConfirmable = false;
            if (localSetting != null && localSetting.intValue.HasValue)
            {
                isConfirmable = localSetting.intValue == 1;
            }

            // Appends two conditions: the head's confirmed flag must equal 1, and an EXISTS over
            // the head's positions. The fragment at the end of this block closes that EXISTS.
            if (isConfirmable)
            {
                selectQuery.Append(@" AND ph.confirmed = @is_head_confirmed");

                // When confirmation is on, the head must have at least one confirmed line that is
                // already due by the end of the selected day, or that has no line date.
                selectQuery.Append(@" AND EXISTS (
                                              SELECT 1
                                              FROM picking_position pp
                                              WHERE pp.id_picking_head = ph.id
                                                AND (
                                                        pp.prepare_package_date_position IS NULL
                                                        OR pp.prepare_package_date_position < @prepare_package_date_from
                                                    )
                                                ");

                // This condition sits inside the EXISTS, so it applies to the same position that
                // passed the date test, not to just any position of the head.
                selectQuery.Append(@" AND pp.confirmed = @is_head_confirmed ");

                selectQuery.Append(@"  ) ");
            }

            // Filter prepare_package_date
            selectQuery.Append(@"  AND (
		                        (ph.prepare_package_date IS NULL AND EXISTS (
                                    SELECT 1
                                    FROM picking_position pp
                                    WHERE pp.id_picking_head = ph.id
                                      AND (
                                          pp.prepare_package_date_position IS NULL
                                          OR pp.prepare_package_date_position < @prepare_package_date_from
                                      )
                                ))
                                OR (ph.prepare_package_date IS NOT NULL AND ph.prepare_package_date <= @prepare_package_date_from)
		                    )");
            // All previous parameters are cleared here. Everything the assembled query references
            // must be added after this point, including the optional ones added further down.
            command.Parameters.Clear();
            // Every placeholder in the fixed part of the query is bound here. The package date
            // bound below is the selected day at 23:59:59. For example, a position dated at noon
            // of that day passes the strict < test, and a head dated exactly 23:59:59 still passes
            // the <= test.
            command.Parameters.AddWithValue("@id_document_erp_setting", id_document_erp_setting);
            command.Parameters.AddWithValue("@picking_document_active", EnumPickingDocumentStatus.PICKING_DOCUMENT_ACTIVE);
            command.Parameters.AddWithValue("@oldestAcceptibleTId", oldestAcceptibleTId);
            command.Parameters.AddWithValue("@picking_document_closed", EnumPickingDocumentStatus.PICKING_DOCUMENT_CLOSED);
            command.Parameters.AddWithValue("@document_active", (int)EnumDocumentState.DOCUMENT_ACTIVE);
            command.Parameters.AddWithValue("@document_rejected", (int)EnumDocumentState.DOCUMENT_REJECTED);
            command.Parameters.AddWithValue("@document_closed", (int)EnumDocumentState.DOCUMENT_CLOSED);
            command.Parameters.AddWithValue("@timeInMinutes", generalSettings.ClosedDocumentsStilLvisibleMinutes);

            // Is head confirmed.
            if (isConfirmable)
            {
                // Bound only when the confirmation clauses were appended, which keeps the
                // parameter set in step with the query text.
                command.Parameters.AddWithValue("@is_head_confirmed", 1);
            }

            // End of the selected package day
            command.Parameters.AddWithValue("@prepare_package_date_from", package_date.Date.AddHours(23).AddMinutes(59).AddSeconds(59));

            // With the threshold at 100, rounding also hides heads that are nearly done. For
            // example, 1 open line out of 250 gives 1 - 0.004 = 0.996, which becomes 99.6 and then
            // rounds to 100, so that head is dropped. A head with no lines also evaluates to 100
            // and is dropped.
            if (filterByProduct != null)
            {
                // When filtering by product, fully completed heads are hidden. This expression
                // must stay identical to the percent_complete column above.
                selectQuery.Append(@" AND CONVERT(DECIMAL(4,0), CONVERT(DECIMAL(4,3), 1 - CASE WHEN ISNULL(v_pc.position_count, 0) = 0 THEN 0 ELSE (CAST(COALESCE(v_nc.incomplete_count, 0) AS Float) / CAST(v_pc.position_count AS Float)) END) * 100) < @percent_complete ");
                command.Parameters.AddWithValue("@percent_complete", 100);
            }

            // The product must still have an open quantity on this head, meaning the summed
            // document amount differs from the expected amount. Lines with no document position
            // count as a summed amount of 0.
            if (filterByProduct != null)
            {
                // Document positions are left-joined per picking position. A position with several
                // document positions yields one row each, and the EXISTS passes if any one of them
                // still shows a difference.
                selectQuery.Append(@" AND EXISTS ( SELECT pp.id FROM picking_position pp ");
                selectQuery.Append(@"              JOIN v_picking_position_expected_amount v_ex ");
                selectQuery.Append(@"                   ON v_ex.id_picking_position  = pp.id ");
                selectQuery.Append(@"              LEFT JOIN document_position dp ");
                selectQuery.Append(@"                   ON dp.id_picking_position = pp.id ");
                selectQuery.Append(@"              LEFT JOIN v_document_position_sum_amount v_dp ");
                selectQuery.Append(@"                   ON v_dp.id_document_position = dp.id ");
                selectQuery.Append(@"              WHERE ");
                selectQuery.Append(@"                    pp.id_picking_head = ph.id ");
                selectQuery.Append(@"                AND pp.id_product = @id_product ");
                // For example, with an expected amount of 10, a summed amount of 10 gives 0 and
                // excludes the line, 4 gives -6 and keeps it, and 12 gives 2 and also keeps it. So
                // over-picked lines count as open too.
                selectQuery.Append(@"                AND (COALESCE(v_dp.sum_amount, 0) - COALESCE(v_ex.expected_amount, 0)) != 0 ");

                if (isConfirmable)
                {
                    // A position with a NULL confirmed flag is treated as confirmed here.
                    selectQuery.Append(@" AND COALESCE(pp.confirmed, 1) = @is_position_confirmed ");
                }

                selectQuery.Append(@") ");

                // Bound only in this branch, matching the clause text appended just above it.
                command.Parameters.AddWithValue("@id_product", filterByProduct.Value);

                if (isConfirmable)
                {
                    command.Parameters.AddWithValue("@is_position_confirmed", 1);
                }
            }

            // The text filter applies only when no product id was passed. It matches either the
            // raw or the formatted code of the ERP number or the predetermined number, as a
            // substring.
            if (!string.IsNullOrEmpty(filteredByDocumentPickingCode))
            {
                // The text is wrapped in % on both sides without escaping, so any % or _ the user
                // types also act as LIKE wildcards.
                selectQuery.Append(@" AND (ph.erp_head LIKE @content OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.erp_head) LIKE @content " +
                    @" OR ph.predetermined_document_erp_head LIKE @content OR dbo.quanevel_f_picking_head_pantheon_formated_erp_head(ph.predetermined_document_erp_head) LIKE @content) ");
                command.Parameters.AddWithValue("@content", $"%{filteredByDocumentPickingCode}%");
            }

            // The order comes from the stored sort_order field, not from any date.
            selectQuery.Append(" ORDER BY ph.sort_order ASC ");

            // Only now is the command text replaced. Every placeholder in the final string must
            // have been added above, or execution fails.
            command.CommandText = selectQuery.ToString();

            // Disposing the reader before returning frees the command's connection for the next
            // statement the caller runs on it.
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var data = new ResponsePickingDocument
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                        wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
                        predetermined_document_erp_head = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head")
                    };

                    // A location is built only when the left join found a row. Otherwise
                    // location_from stays unset, and the id is read again as non-nullable only
                    // after this check.
                    int? intNullable = DbCommHelper.GetIntNullableFromReader(reader, "wFrom_id");
                    if (intNullable.HasValue)
                    {
                        data.location_from = new ResponseLocation()
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "wFrom_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "wFrom_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "wFrom_name")
                        };
                    }

                    // Handled the same way as the source location: no row in the join leaves
                    // location_to unset.
                    intNullable = DbCommHelper.GetIntNullableFromReader(reader, "wTo_id");
                    if (intNullable.HasValue)
                    {
                        data.location_to = new ResponseLocation()
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "wTo_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "wTo_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "wTo_name")
                        };
                    }

                    // The customer comes from an inner join, so every returned row carries these
                    // columns.
                    data.customer_id = DbCommHelper.GetIntFromReader(reader, "customer_id");
                    data.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                    data.customer_code = DbCommHelper.GetStringFromReader(reader, "erp_code");
                    data.customer_address = DbCommHelper.GetStringFromReader(reader, "address");

                    // A department object is created only when the optional join matched.
                    // Otherwise the field stays unset.
                    intNullable = DbCommHelper.GetIntNullableFromReader(reader, "department_id");
                    if (intNullable.HasValue)
                    {
                        data.department = new ResponseCustomer()
                        {
                            customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                            customer_name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                            customer_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                            customer_address = DbCommHelper.GetStringFromReader(reader, "department_address")
                        };
                    }

                    // The payer fields are copied flat, unlike the department. For a head with no
                    // payer, the id is null and the strings get whatever the helper returns for
                    // NULL.
                    data.customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "pickingPayer_id");
                    data.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "pickingPayer_name");
                    data.customer_payer_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_erp_code");
                    data.customer_payer_address = DbCommHelper.GetStringFromReader(reader, "pickingPayer_address");
                    data.customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "pickingPayer_postal_code");
                    data.customer_payer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "pickingPayer_city");

                    // insert_date is read as a string, so its text form depends on the helper's
                    // conversion.
                    data.insert_date = DbCommHelper.GetStringFromReader(reader, "insert_date");
                    data.delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code");
                    // expected_delivery_date is not among the selected columns. The helper's
                    // behaviour on a missing column decides what ends up in this field.
                    data.expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date");
                    data.note = DbCommHelper.GetStringFromReader(reader, "note");
                    data.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                    // Both fields come from the optional document join. For unlinked heads, their
                    // values depend on how the helper handles NULL.
                    data.id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head");
                    // The SQL CASE yields 1 when a link row was joined and 0 otherwise, which is
                    // mapped to a bool here.
                    data.linked = DbCommHelper.GetBooleanFromReader(reader, "linked");
                    // The count is coalesced to 0 in SQL, so a head with no row in the view reads
                    // as having no open lines.
                    data.incomplete_positions_count = DbCommHelper.GetIntFromReader(reader, "incomplete_positions_count");
                    data.percent_complete = DbCommHelper.GetIntFromReader(reader, "percent_complete");
                    data.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                    data.linked_document_id_status = DbCommHelper.GetIntFromReader(reader, "linked_document_id_status");
                    // This value is coalesced to 0 in SQL, so unlinked heads always get 0 here.
                    data.document_details_max_idt = DbCommHelper.GetIntFromReader(reader, "document_details_max_idt");

                    // An unlinked head whose lines all report as complete, including one with no
                    // lines at all, is shown as 0% rather than 100%.
                    if (!data.linked && data.percent_complete == 100)
                        data.percent_complete = 0;

                    responsePickingDocumentList.Add(data);
                }
            }

            // The flags tell the caller which filter shaped the list. filteredByDocument is false
            // when picking_head was null or empty, even if no product was given.
            return new ResponsePickingDocumentList
            {
                responsePickingDocumentList = responsePickingDocumentList,
                filteredByProduct = filterByProduct != null,
                filteredByDocument = !string.IsNullOrEmpty(filteredByDocumentPickingCode),
                filteredProductCode = filteredCodeByProduct,
            };
        }

        /// <summary>
        /// Returns each linked picking head id once. Duplicates in picking_head_link are collapsed
        /// in the order they are read.
        /// </summary>
        internal static List<int> getPickingHeadLinks(SqlCommand command, int documentHeadId)
        {
            List<int> ret = new List<int>();

            // There is no ORDER BY, so the first-seen order that the deduplication keeps is
            // whatever order SQL Server returns.
            command.CommandText =
                " SELECT id_picking_head FROM picking_head_link WHERE id_document_head = @id_document_head ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    int id_picking_head = DbCommHelper.GetIntFromReader(reader, "id_picking_head");
                    // Contains scans the list on every row, so the list keeps the first occurrence
                    // of each id and drops later repeats.
                    if (!ret.Contains(id_picking_head))
                    {
                        ret.Add(id_picking_head);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Links or unlinks a document head and a picking head on the caller's command. Calling
        /// this with link=true when the link already exists does nothing, as does calling it with
        /// link=false when no link exists. Both of those cases still return true.
        /// </summary>
        internal static async Task<ResponseBoolean> updateDocumentHeadLink(SqlCommand command, int document_head_id, int picking_document_id, bool link)
        {
            // If no row matches, ExecuteScalar returns null rather than 0, and the null check
            // below relies on that. If several rows match, only the first id is used.
            command.CommandText =
                    " SELECT COALESCE(id,0) FROM picking_head_link "
                +   " WHERE  id_document_head = @id_document_head AND id_picking_head = @id_picking_head ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);
            command.Parameters.AddWithValue("@id_picking_head", picking_document_id);

            var result = command.ExecuteScalar();
            // There are four cases. An existing link with link=false is unwound. An existing link
            // with link=true does nothing. No link with link=true is inserted or rejected. No link
            // with link=false does nothing.
            if (result != null && result != DBNull.Value)
            {
                // Unlinking order matters. First, positions with no amounts are deleted. Next,
                // detail references are cleared. Then the remaining positions are detached, notes
                // are removed, and finally the link row itself is deleted. Running these steps in
                // any other order would leave references pointing to rows that no longer exist.
                if (!link)
                {
                    // Removes positions that have no row in the summed-amount view. Positions with
                    // any recorded amount survive and are detached by the third statement instead.
                    command.CommandText =
                            " DELETE dp FROM document_position dp "
                            + " LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id "
                            + " WHERE id_document_head = @id_document_head "
                            + " AND id_picking_position IN (SELECT id FROM picking_position WHERE id_picking_head = @id_picking_head) "
                            + " AND v_dp.sum_amount IS NULL";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", document_head_id);
                    command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                    command.ExecuteNonQuery();

                    // The subquery finds the positions through id_picking_position, which the next
                    // statement sets to NULL. That is why the detail references must be cleared
                    // first.
                    command.CommandText =
                            " UPDATE document_position_detail SET id_picking_position_detail = NULL WHERE id_document_position IN "
                        + " ( SELECT id FROM document_position   "
                        + "WHERE id_document_head = @id_document_head "
                        + "AND id_picking_position IN (SELECT id FROM picking_position WHERE id_picking_head = @id_picking_head) )";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", document_head_id);
                    command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                    command.ExecuteNonQuery();

                    // After this, the surviving positions stay on the document head but no longer
                    // point to any picking position of this picking head.
                    command.CommandText =
                            " UPDATE document_position SET id_picking_position = NULL "
                        + " WHERE id_document_head = @id_document_head "
                        + " AND id_picking_position IN (SELECT id FROM picking_position WHERE id_picking_head = @id_picking_head) ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", document_head_id);
                    command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                    command.ExecuteNonQuery();

                    // The notes helper is awaited on the same command, so it replaces the text and
                    // parameters. The link delete below sets its own.
                    await deleteDocumentHeadNotes(document_head_id, picking_document_id, command);

                    // The link is deleted by the id found earlier, so exactly one row is expected.
                    // Any other count throws.
                    command.CommandText = "DELETE FROM picking_head_link WHERE id = @id";
                    command.Parameters.Clear();
                    // result still holds the link id from the first lookup. It has not been
                    // overwritten on this path.
                    command.Parameters.AddWithValue("@id", Convert.ToInt32(result));
                    var affected = command.ExecuteNonQuery();
                    if (affected != 1)
                        throw new Exception("Link removal from picking_head_link should affect exactly one row. Affected:" + affected);

                    // The header is passed to the AuthHeader constructor before the background
                    // task reads its connectionString.
                    var header = new AuthHeaderDomain();
                    var authHeader = new SupportClasses.AuthHeader(header);

                    // fire & forget
                    var newtask = Task.Run(() =>
                        {
                            // Runs on a thread-pool thread. The task is not awaited, so its
                            // outcome never reaches the caller, and it receives a connection
                            // string rather than the caller's command.
                            ExportDocument _expDoc = new ExportDocument();
                            _expDoc.processPickingStatus(header.connectionString, document_head_id, picking_document_id, link);
                        });
                }
            }
            else
            {
                // With no link for this pair, unlinking does nothing. Linking first checks whether
                // any document already holds this picking head.
                if (link)
                {

                    // check, if there exist some link to this picking doc.
                    command.CommandText = "SELECT id FROM picking_head_link WHERE id_picking_head = @id_picking_head ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                    command.ExecuteNonQuery();
                    result = command.ExecuteScalar();
                    // No row means no document holds this picking head yet, so the link can be
                    // created.
                    if (result == null || result == DBNull.Value)
                    {
                        // check if document has already saved some regarding picking document.
                        command.CommandText = "SELECT id_document_head FROM picking_head_link WHERE id_document_head = @id_document_head";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", document_head_id);
                        // An empty result converts to 0, so no notes update happens. A nonzero
                        // value means this document is already linked to some other picking head.
                        int documentHeadAlreadyExists = Convert.ToInt32(command.ExecuteScalar());

                        // The link row is inserted before the delivery-method update and the
                        // custom procedure, so both run with the new link already in place.
                        command.CommandText = "INSERT INTO picking_head_link(id_document_head, id_picking_head) VALUES ( @id_document_head, @id_picking_head) ";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", document_head_id);
                        command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                        command.ExecuteNonQuery();

                        // Runs on the same command, right after the insert.
                        updateDocumentHeadDeliveryMethod(document_head_id, command);

                        // udpdate document
                        if (documentHeadAlreadyExists > 0)
                            updateDocumentHeadNotes(document_head_id, picking_document_id, command);

                        // Runs last in the insert path, after the link, the delivery method and
                        // any notes update are in place.
                        CommonFunctions.callCustomProcedureAfterCreatePickingHeadLink(command, document_head_id);
                    }
                    else
                    {
                        // pokus sa linknut dokument k inemu pripravovaciemu dokumentu
                        // Kontrola, ci existuju polo≈æky vazobnho dokumentu alebo vystavenia
                        command.CommandText = "SELECT COUNT(id) FROM document_position WHERE id_document_head = @id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", document_head_id);
                        // The number of positions on this document head decides which error is
                        // raised below.
                        var count = Convert.ToInt32(command.ExecuteScalar());

                        // A document without positions is treated as a disposable shell. It is
                        // deleted, and the caller is told the picking document is already open.
                        // Because the throw follows, any surrounding transaction decides whether
                        // that delete persists.
                        if (count == 0)
                        {
                            command.CommandText = "DELETE FROM document_head WHERE id = @id";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id", document_head_id);
                            var affected = command.ExecuteNonQuery();
                            if (affected != 1)
                            {
                                throw new Exception("Link removal from document_head should affect exactly one row. Affected:" + affected);
                            }
                            else
                            {
                                // Reached only after the empty document head was deleted, so the
                                // caller gets this error while that delete is still pending in any
                                // open transaction.
                                throw new BusinessLogicException(EnumErrorMsg.PICKING_DOCUMENT_IS_ALREADY_OPENED, null);
                            }
                        }
                        else
                        {
                            // The id of the conflicting link row is passed along in the inner
                            // exception for diagnosis.
                            throw new BusinessLogicException(EnumErrorMsg.PICKING_DOCUMENT_LINK_FAILED_BECAUSE_LINK_EXISTS_FOR_OTHER_DOCUMENT,
                                new Exception(String.Format("Info: inspect: picking_head_link with id: {0}", result)));
                        }
                    }

                    // Reached only when the insert path completes, because both other branches
                    // throw before this point.
                    var header = new AuthHeaderDomain();
                    var authHeader = new SupportClasses.AuthHeader(header);

                    // fire & forget
                    var newtask = Task.Run(() =>
                      {
                          ExportDocument _expDoc = new ExportDocument();
                          _expDoc.processPickingStatus(header.connectionString, document_head_id, picking_document_id, link);
                      });
                }
            }

            // Every path that does not throw returns true, including the two no-op cases.
            return new ResponseBoolean() { boolVal = true};
        }

        /// <summary>
        /// Variant that uses the caller's header for the export connection and performs no notes
        /// handling. Every failure, including business errors, is logged and swallowed, and true is
        /// always returned.
        /// </summary>
        internal static ResponseBoolean updateDocumentHeadLink(AuthHeaderDomain header, SqlCommand command, int document_head_id, int picking_document_id, bool link)
        {
            // The try covers the whole method, so even the BusinessLogicException branches end in
            // the catch below rather than reaching the caller.
            try
            {
                // This is the same pair lookup as in the other overload. A null or DBNull result
                // means no link exists for this pair.
                command.CommandText =
                    " SELECT COALESCE(id,0) FROM picking_head_link "
                + " WHERE  id_document_head = @id_document_head AND id_picking_head = @id_picking_head ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", document_head_id);
                command.Parameters.AddWithValue("@id_picking_head", picking_document_id);

                var result = command.ExecuteScalar();
                if (result != null && result != DBNull.Value)
                {
                    // Unlinking keeps the same four-step order as the other overload, minus the
                    // notes step.
                    if (!link)
                    {
                        command.CommandText =
                                " DELETE dp FROM document_position dp "
                                + " LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id "
                                + " WHERE id_document_head = @id_document_head "
                                + " AND id_picking_position IN (SELECT id FROM picking_position WHERE id_picking_head = @id_picking_head) "
                                + " AND v_dp.sum_amount IS NULL";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", document_head_id);
                        command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                        command.ExecuteNonQuery();

                        command.CommandText =
                             " UPDATE document_position_detail SET id_picking_position_detail = NULL WHERE id_document_position IN "
                           + " ( SELECT id FROM document_position   "
                           + "WHERE id_document_head = @id_document_head "
                           + "AND id_picking_position IN (SELECT id FROM picking_position WHERE id_picking_head = @id_picking_head) )";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", document_head_id);
                        command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                        command.ExecuteNonQuery();


                        command.CommandText =
                            " UPDATE document_position SET id_picking_position = NULL "
                        + " WHERE id_document_head = @id_document_head "
                        + " AND id_picking_position IN (SELECT id FROM picking_position WHERE id_picking_head = @id_picking_head) ";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", document_head_id);
                        command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                        command.ExecuteNonQuery();

                        command.CommandText = "DELETE FROM picking_head_link WHERE id = @id";
                        command.Parameters.Clear();
                        // result still holds the link id from the pair lookup at the top.
                        command.Parameters.AddWithValue("@id", Convert.ToInt32(result));
                        var affected = command.ExecuteNonQuery();
                        if (affected != 1)
                            throw new Exception("Link removal from picking_head_link should affect exactly one row. Affected:" + affected);


                        // fire & forget
                        var newtask = Task.Run(() =>
                        {
                            // The export uses the connection string from the header the caller
                            // passed in.
                            ExportDocument _expDoc = new ExportDocument();
                            _expDoc.processPickingStatus(header.connectionString, document_head_id, picking_document_id, link);
                        });
                    }
                }
                else
                {
                    // With no link for this pair, link=false falls through and returns true
                    // without touching the database.
                    if (link)
                    {
                        // check, if there exist some link to this picking doc.
                        command.CommandText = "SELECT id FROM picking_head_link WHERE id_picking_head = @id_picking_head ";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                        command.ExecuteNonQuery();
                        result = command.ExecuteScalar();
                        if (result == null || result == DBNull.Value)
                        {
                            // Unlike the async overload, this path does not check for an existing
                            // link held by this document and updates no notes.
                            command.CommandText = "INSERT INTO picking_head_link(id_document_head, id_picking_head) VALUES ( @id_document_head, @id_picking_head) ";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_document_head", document_head_id);
                            command.Parameters.AddWithValue("@id_picking_head", picking_document_id);
                            command.ExecuteNonQuery();

                            updateDocumentHeadDeliveryMethod(document_head_id, command);
                            CommonFunctions.callCustomProcedureAfterCreatePickingHeadLink(command, document_head_id);
                        }
                        else
                        {
                            // pokus sa linknut dokument k inemu pripravovaciemu dokumentu
                            // Kontrola, ci existuju polo≈æky vazobnho dokumentu alebo vystavenia
                            command.CommandText = "SELECT COUNT(id) FROM document_position WHERE id_document_head = @id";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id", document_head_id);
                            var count = Convert.ToInt32(command.ExecuteScalar());

                            // A document head with no positions is deleted before the error is
                            // thrown, just as in the async overload.
                            if (count == 0)
                            {
                                command.CommandText = "DELETE FROM document_head WHERE id = @id";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@id", document_head_id);
                                var affected = command.ExecuteNonQuery();
                                if (affected != 1)
                                {
                                    throw new Exception("Link removal from document_head should affect exactly one row. Affected:" + affected);
                                }
                                else
                                {
                                    // This exception is thrown inside the try, so the catch logs
                                    // it and the method still returns true. The document head
                                    // delete stands unless a surrounding transaction is rolled
                                    // back.
                                    throw new BusinessLogicException(EnumErrorMsg.PICKING_DOCUMENT_IS_ALREADY_OPENED, null);
                                }
                            }
                            else
                            {
                                throw new BusinessLogicException(EnumErrorMsg.PICKING_DOCUMENT_LINK_FAILED_BECAUSE_LINK_EXISTS_FOR_OTHER_DOCUMENT,
                                    new Exception(String.Format("Info: inspect: picking_head_link with id: {0}", result)));
                            }
                        }

                        // fire & forget
                        var newtask = Task.Run(() =>
                        {
                            // Reached only after a successful insert, because the other branches
                            // throw into the catch first.
                            ExportDocument _expDoc = new ExportDocument();
                            _expDoc.processPickingStatus(header.connectionString, document_head_id, picking_document_id, link);
                        });
                    }
                }
                
            }
            catch (Exception e)
            {
                // The exception chain is flattened into one message and logged at Fatal level.
                // Nothing is rethrown.
                var message = CommonFunctions.getAllExceptions(e);
                Serilog.Log.Fatal("updateDocumentHeadLink -> error: " + message);
            }

            // The caller gets true on every path, whether or not a statement failed.
            ResponseBoolean responseBoolean = new ResponseBoolean();
            responseBoolean.boolVal = true;
            return responseBoolean;
        }
        
       

        /// <summary>
        /// Deletes every link row for the pair. Errors are logged and reported as false instead of
        /// being thrown.
        /// </summary>
        public static bool deletePickingHeadLink(int documentHeadId, int pickingHeadId, SqlCommand command)
        {
            {
                try
                {
                    // Deletes by pair rather than by link id, so all duplicate rows for the pair
                    // are removed. Zero affected rows still count as success.
                    command.CommandText = "DELETE FROM picking_head_link WHERE id_document_head = @id_document_head AND id_picking_head = @id_picking_head";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                    command.Parameters.AddWithValue("@id_picking_head", pickingHeadId);
                    command.ExecuteNonQuery();

                    // true only means the statement ran without an exception, not that any row was
                    // removed.
                    return true;
                }
                catch (Exception e)
                {
                    // The failure is logged at Fatal level, and the caller only sees false.
                    var message = CommonFunctions.getAllExceptions(e);
                    Serilog.Log.Fatal("deletePickingHeadLink -> error: " + message);
                }

                return false;
            }
        }
    }
        // END MasterData
}
//END NameSpace
