/*
 * Reads document heads for the Android client from SQL Server through a caller-supplied
 * SqlCommand, turns each result row into a ResponseDocumentHead and collects them in a
 * ResponseDocumentHeadList. The three queries make three selections: open and recently closed
 * heads of one ERP setting, narrowed by worker assignment; heads linked under a given production
 * document; and heads on a route plan for proof of delivery. Each method overwrites the command
 * text, clears and rebinds the parameters, and reads and disposes its reader before returning, so
 * the caller can pass the same command through calls one after another. All three map columns to
 * fields through DbCommHelper in the same way and add extra fields for their own selection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {
            /// <summary>
            /// Gets a list of active and recently closed outer production document heads.
            /// </summary>
            /// <param name="worker_id">Worker ID.</param>
            /// <param name="document_erp_setting_id">Document type prefix ID.</param>
            /// <param name="command">SQL command instance.</param>
            /// <returns>List of document heads with all data for Android devices.</returns>
            public static ResponseDocumentHeadList getAllOuterProductionDocumentHeads(int worker_id, int document_erp_setting_id, SqlCommand command)
            {
                // The general settings are read first because they shape this query in two places.
                // One flag picks which worker filter is spliced into the SQL text, and a minute
                // count becomes the @timeInMinutes parameter. They are fetched through the same
                // command, before its CommandText is replaced with the main query.
                var generalSettings = new DbCommSettings().GetGeneralSettings(command);
                // Rows are appended to result.documentHeadList as they are read. When nothing
                // matches, result is returned with no entries added.
                ResponseDocumentHeadList result = new ResponseDocumentHeadList();
                // A head qualifies when its ERP setting matches and either its status equals
                // @status_active or its close_date lies within the last @timeInMinutes minutes.
                // For example, with 30 minutes, a head closed at 10:00 is still listed at 10:20
                // but not at 10:31. Here has_positions is the count of joined production link rows
                // whose id_document_head is this head. The OUTER APPLY keeps at most one picking
                // head per document. GROUP BY folds the rows multiplied by the link joins back to
                // one per head, newest idt first.
                command.CommandText = @"SELECT document_head.id, document_head.id_document_erp_setting, customer.name, customer.city, customer.postal_code, wms_head_number, erp_head_number, 
                                        document_head.id_location_from, document_head.id_location_to, count(document_head_production_link.id_document_head) as has_positions, 
                                        document_head.id_status, v_ln.location_from_name, v_ln.location_to_name, v_ln.location_from_barcode, v_ln.location_to_barcode, 
                                        v_ln.from_descendants_count, v_ln.to_descendants_count, document_head.id_customer, document_erp_setting.id_document_type,
                                        create_worker.full_name AS insert_worker_name, close_worker.full_name AS close_worker_name, 
                                        pickingLink.erp_head AS pickingErpHead, pickingLink.predetermined_document_erp_head AS pickingPredeterminedErpHead, pickingLink.payment_method_name, 
                                        document_head.insert_date, document_head.close_date, location_to.blockade location_to_blockade, location_from.blockade location_from_blockade, 
                                        customer.address
                                        FROM document_head 
                                        LEFT JOIN customer ON customer.id = document_head.id_customer 
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting 
                                        LEFT JOIN v_document_head_location_names v_ln ON v_ln.id_document_head = document_head.id 
                                        LEFT JOIN v_document_head_empty v_de ON v_de.id_document_head = document_head.id 
                                        LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                        LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                        LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                        LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker
                                        LEFT JOIN location location_to on location_to.id = document_head.id_location_to 
                                        LEFT JOIN location location_from on location_from.id = document_head.id_location_from 
                                        LEFT JOIN document_head_production_link  on document_head_production_link.id_document_head = document_head.id  
                                        OUTER APPLY 
                                            (SELECT TOP 1 ph.erp_head, ph.predetermined_document_erp_head, ph.id, payment_method.name payment_method_name
                                            FROM picking_head_link phl 
                                            LEFT JOIN picking_head ph ON phl.id_picking_head = ph.id 
                                            LEFT JOIN payment_method on ph.id_payment_method = payment_method.id
                                            WHERE phl.id_document_head = document_head.id) AS pickingLink 
                                        LEFT JOIN picking_worker_link pwl ON pwl.id_picking_head = pickingLink.id 
                                        WHERE document_erp_setting.id = @document_erp_setting_id AND 
                                        (document_head.id_status = @status_active
                                        OR document_head.close_date > DATEADD(MINUTE, -@timeInMinutes, GETDATE())
                                        ) " + (generalSettings.ShowOnlyWokerAssignedDocuments ? "AND (pickingLink.id IS NULL OR pwl.id_worker = @id_worker)" : "AND (pickingLink.id IS NULL OR COALESCE(pwl.id_worker, @id_worker) = @id_worker)") + @"group by document_head.id, document_head.id_document_erp_setting, customer.name, wms_head_number, erp_head_number, document_head.id_location_from, document_head.id_location_to, v_de.has_positions, 
                                        document_head.id_status, v_ln.location_from_name, v_ln.location_to_name, v_ln.location_from_barcode, v_ln.location_to_barcode,  v_ln.from_descendants_count, v_ln.to_descendants_count, 
                                        document_head.id_customer,  create_worker.full_name, close_worker.full_name,  pickingLink.erp_head, document_head.idt,
                                        pickingLink.predetermined_document_erp_head, pickingLink.payment_method_name,  document_head.insert_date, document_head.close_date, location_to.blockade,
                                        location_from.blockade, customer.city, customer.postal_code, customer.address, document_erp_setting.id_document_type
                                        ORDER BY document_head.idt DESC ";
                // Parameters left on the shared command from earlier statements are removed, so
                // the names bound below are not duplicated.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@document_erp_setting_id", document_erp_setting_id);
                // The status compared with id_status is passed as the literal 101 under the name
                // @status_active. A head with any other status appears only through the close-date
                // branch of the filter.
                command.Parameters.AddWithValue("@status_active", 101);
                // The SQL negates this value before DATEADD, so it counts minutes back from the
                // server's current time. With 0, only heads whose close_date is later than the
                // present moment pass that branch.
                command.Parameters.AddWithValue("@timeInMinutes", generalSettings.ClosedDocumentsStilLvisibleMinutes);
                // @id_worker feeds the spliced worker filter. With ShowOnlyWokerAssignedDocuments
                // set, a head with a picking link is kept only if a picking_worker_link row names
                // this worker. Otherwise a head is also kept when its picking has no worker link
                // at all, because COALESCE turns the missing worker into @id_worker itself. For
                // example, worker 7 sees a picking assigned to nobody or to 7, but not one
                // assigned only to 9. Heads without a picking link pass under both settings.
                command.Parameters.AddWithValue("@id_worker", worker_id);
                // The using block disposes the reader before the method returns, so the caller can
                // run another statement on the same connection afterwards.
                using (SqlDataReader sqlDr = command.ExecuteReader())
                {
                    // Each row is one grouped document head, and Read returns false after the last
                    // one.
                    while (sqlDr.Read())
                    {
                        // A fresh object is built per row. Fields not assigned below, such as
                        // production_type or document_sum_amount, keep whatever
                        // ResponseDocumentHead starts them with.
                        ResponseDocumentHead documentHead = new ResponseDocumentHead();
                        documentHead.id = DbCommHelper.GetIntFromReader(sqlDr, "id");
                        documentHead.customer_name = DbCommHelper.GetStringFromReader(sqlDr, "name");
                        documentHead.customer_address = DbCommHelper.GetStringFromReader(sqlDr, "address");
                        documentHead.customer_city = DbCommHelper.GetStringFromReader(sqlDr, "city");
                        documentHead.customer_postal_code = DbCommHelper.GetStringFromReader(sqlDr, "postal_code");
                        documentHead.payment_method_name = DbCommHelper.GetStringFromReader(sqlDr, "payment_method_name");
                        // The customer is left-joined, so id_customer can be null in the row for a
                        // head without a customer.
                        documentHead.customer_id = DbCommHelper.GetIntFromReader(sqlDr, "id_customer");
                        documentHead.document_wms_head = DbCommHelper.GetStringFromReader(sqlDr, "wms_head_number");
                        documentHead.erp_head_number = DbCommHelper.GetStringFromReader(sqlDr, "erp_head_number");
                        documentHead.document_erp_setting_id = DbCommHelper.GetIntFromReader(sqlDr, "id_document_erp_setting");
                        // In this method the value comes from the counted production link rows,
                        // not from the v_document_head_empty view used by the other queries.
                        documentHead.has_positions = DbCommHelper.GetIntFromReader(sqlDr, "has_positions", 0);
                        // Location ids are read as nullable so that a head without a source or
                        // target location keeps null instead of a number.
                        documentHead.location_from_id = DbCommHelper.GetIntNullableFromReader(sqlDr, "id_location_from");
                        documentHead.location_to_id = DbCommHelper.GetIntNullableFromReader(sqlDr, "id_location_to");
                        documentHead.location_from_name = DbCommHelper.GetStringFromReader(sqlDr, "location_from_name");
                        documentHead.location_to_name = DbCommHelper.GetStringFromReader(sqlDr, "location_to_name");
                        documentHead.location_from_barcode = DbCommHelper.GetStringFromReader(sqlDr, "location_from_barcode");
                        documentHead.location_to_barcode = DbCommHelper.GetStringFromReader(sqlDr, "location_to_barcode");
                        // A location counts as having descendants only when the view reports more
                        // than one. A null count becomes 0, so 2 gives true, while 1 or null give
                        // false.
                        documentHead.location_from_has_descendants = DbCommHelper.GetIntNullableFromReader(sqlDr, "from_descendants_count").GetValueOrDefault(0) > 1;
                        // The same more-than-one rule is applied to the target location's
                        // descendant count.
                        documentHead.location_to_has_descendants = DbCommHelper.GetIntNullableFromReader(sqlDr, "to_descendants_count").GetValueOrDefault(0) > 1;
                        documentHead.id_status = DbCommHelper.GetIntFromReader(sqlDr, "id_status");
                        // Worker names come from the worker linked to the insert transaction and
                        // from the worker linked to the idt transaction.
                        documentHead.insertWorkerName = DbCommHelper.GetStringFromReader(sqlDr, "insert_worker_name");
                        // Dates use nullable readers, so a missing insert or close date stays null
                        // rather than turning into a default date.
                        documentHead.insertDt = DbCommHelper.GetDateTimeNullableFromReader(sqlDr, "insert_date");
                        documentHead.closeWorkerName = DbCommHelper.GetStringFromReader(sqlDr, "close_worker_name");
                        documentHead.closeDt = DbCommHelper.GetDateTimeNullableFromReader(sqlDr, "close_date");
                        // The picking values come from the single picking head chosen by the OUTER
                        // APPLY. For a head without a picking link these columns are null in the
                        // row.
                        documentHead.pickingErpHead = DbCommHelper.GetStringFromReader(sqlDr, "pickingErpHead");
                        documentHead.pickingPredeterminedErpHead = DbCommHelper.GetStringFromReader(sqlDr, "pickingPredeterminedErpHead");
                        // Blockade values are taken from the location rows joined on the head's
                        // source and target ids.
                        documentHead.location_from_blockade = DbCommHelper.GetIntFromReader(sqlDr, "location_from_blockade");
                        documentHead.location_to_blockade = DbCommHelper.GetIntFromReader(sqlDr, "location_to_blockade");
                        // The document type comes from document_erp_setting, which the WHERE
                        // clause has already tied to the requested setting id.
                        documentHead.id_document_type = DbCommHelper.GetIntFromReader(sqlDr, "id_document_type");
                        result.documentHeadList.Add(documentHead);
                    }
                }
                return result;
            }
            /// <summary>
            /// Gets a list of production document heads linked to a document head.
            /// </summary>
            /// <param name="document_id">Document head ID.</param>
            /// <param name="command">SQL command instance.</param>
            /// <returns>List of document heads with all data for Android devices.</returns>
            public static ResponseDocumentHeadList getProductionDocumentHeads(int document_id, SqlCommand command)
            {
                // The returned list is built the same way as in the other methods, one entry per
                // grouped row.
                ResponseDocumentHeadList result = new ResponseDocumentHeadList();
                // Selects heads linked as production documents of @document_id: a link row's
                // id_document_head is the given document and its id_document_head_production_link
                // is the returned head. The WHERE tests a column of the left-joined link table, so
                // heads with no such link row drop out. Position details are joined so that
                // SUM(amount) totals each head's detail amounts. The GROUP BY, which includes
                // id_production_document_type, keeps one row per head and link type, and there is
                // no ORDER BY.
                command.CommandText = @"SELECT document_head.id, document_head.id_document_erp_setting, customer.name, wms_head_number, erp_head_number, document_head.id_location_from, document_head.id_location_to, v_de.has_positions, 
                                        document_head.id_status, v_ln.location_from_name, v_ln.location_to_name, v_ln.location_from_barcode, v_ln.location_to_barcode, 
                                        v_ln.from_descendants_count, v_ln.to_descendants_count, document_head.id_customer, 
                                        create_worker.full_name AS insert_worker_name, close_worker.full_name AS close_worker_name, 
                                        pickingLink.erp_head AS pickingErpHead, pickingLink.predetermined_document_erp_head AS pickingPredeterminedErpHead, pickingLink.payment_method_name, 
                                        document_head.insert_date, document_head.close_date, location_to.blockade location_to_blockade, location_from.blockade location_from_blockade, 
                                        document_head_production_link.id_production_document_type, SUM(document_position_detail.amount) as amount
                                        FROM document_head
                                        LEFT JOIN customer ON customer.id = document_head.id_customer 
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting 
                                        LEFT JOIN v_document_head_location_names v_ln ON v_ln.id_document_head = document_head.id 
                                        LEFT JOIN v_document_head_empty v_de ON v_de.id_document_head = document_head.id 
                                        LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                        LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                        LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                        LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker
                                        LEFT JOIN location location_to on location_to.id = document_head.id_location_to 
                                        LEFT JOIN location location_from on location_from.id = document_head.id_location_from
                                        LEFT JOIN document_head_production_link on document_head_production_link.id_document_head_production_link = document_head.id
                                        LEFT JOIN document_position on document_position.id_document_head = document_head.id
                                        LEFT JOIN document_position_detail on document_position_detail.id_document_position = document_position.id
                                        OUTER APPLY 
                                            (SELECT TOP 1 ph.erp_head, ph.predetermined_document_erp_head, ph.id, payment_method.name payment_method_name
                                            FROM picking_head_link phl 
                                            LEFT JOIN picking_head ph ON phl.id_picking_head = ph.id 
                                            LEFT JOIN payment_method on ph.id_payment_method = payment_method.id
                                            WHERE phl.id_document_head = document_head.id) AS pickingLink 
                                        WHERE document_head_production_link.id_document_head = @document_id
										group by document_head.id, document_head.id_document_erp_setting, customer.name, wms_head_number, erp_head_number, document_head.id_location_from, document_head.id_location_to, v_de.has_positions, 
                                        document_head.id_status, v_ln.location_from_name, v_ln.location_to_name, v_ln.location_from_barcode, v_ln.location_to_barcode, 
                                        v_ln.from_descendants_count, v_ln.to_descendants_count, document_head.id_customer, 
                                        create_worker.full_name, close_worker.full_name, 
                                        pickingLink.erp_head , pickingLink.predetermined_document_erp_head , pickingLink.payment_method_name, 
                                        document_head.insert_date, document_head.close_date, location_to.blockade, location_from.blockade, 
                                        document_head_production_link.id_production_document_type";
                // Earlier parameters are cleared so that only @document_id is bound for this text.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@document_id", document_id);
                // The reader is disposed by the using block before the list is returned.
                using (SqlDataReader sqlDr = command.ExecuteReader())
                {
                    while (sqlDr.Read())
                    {
                        // This query does not select customer address, city or postal code, so
                        // those fields are not set here.
                        ResponseDocumentHead documentHead = new ResponseDocumentHead();
                        documentHead.id = DbCommHelper.GetIntFromReader(sqlDr, "id");
                        documentHead.customer_name = DbCommHelper.GetStringFromReader(sqlDr, "name");
                        documentHead.payment_method_name = DbCommHelper.GetStringFromReader(sqlDr, "payment_method_name");
                        documentHead.customer_id = DbCommHelper.GetIntFromReader(sqlDr, "id_customer");
                        documentHead.document_wms_head = DbCommHelper.GetStringFromReader(sqlDr, "wms_head_number");
                        documentHead.erp_head_number = DbCommHelper.GetStringFromReader(sqlDr, "erp_head_number");
                        documentHead.document_erp_setting_id = DbCommHelper.GetIntFromReader(sqlDr, "id_document_erp_setting");
                        // In this query has_positions comes from the v_document_head_empty view.
                        documentHead.has_positions = DbCommHelper.GetIntFromReader(sqlDr, "has_positions", 0);
                        documentHead.location_from_id = DbCommHelper.GetIntNullableFromReader(sqlDr, "id_location_from");
                        documentHead.location_to_id = DbCommHelper.GetIntNullableFromReader(sqlDr, "id_location_to");
                        documentHead.location_from_name = DbCommHelper.GetStringFromReader(sqlDr, "location_from_name");
                        documentHead.location_to_name = DbCommHelper.GetStringFromReader(sqlDr, "location_to_name");
                        documentHead.location_from_barcode = DbCommHelper.GetStringFromReader(sqlDr, "location_from_barcode");
                        documentHead.location_to_barcode = DbCommHelper.GetStringFromReader(sqlDr, "location_to_barcode");
                        // Same rule as elsewhere: true only when more than one descendant is
                        // reported, and a null count becomes 0.
                        documentHead.location_from_has_descendants = DbCommHelper.GetIntNullableFromReader(sqlDr, "from_descendants_count").GetValueOrDefault(0) > 1;
                        // The target location uses the same more-than-one test, so a count of
                        // exactly 1 gives false.
                        documentHead.location_to_has_descendants = DbCommHelper.GetIntNullableFromReader(sqlDr, "to_descendants_count").GetValueOrDefault(0) > 1;
                        documentHead.id_status = DbCommHelper.GetIntFromReader(sqlDr, "id_status");
                        documentHead.insertWorkerName = DbCommHelper.GetStringFromReader(sqlDr, "insert_worker_name");
                        documentHead.insertDt = DbCommHelper.GetDateTimeNullableFromReader(sqlDr, "insert_date");
                        documentHead.closeWorkerName = DbCommHelper.GetStringFromReader(sqlDr, "close_worker_name");
                        documentHead.closeDt = DbCommHelper.GetDateTimeNullableFromReader(sqlDr, "close_date");
                        documentHead.pickingErpHead = DbCommHelper.GetStringFromReader(sqlDr, "pickingErpHead");
                        documentHead.pickingPredeterminedErpHead = DbCommHelper.GetStringFromReader(sqlDr, "pickingPredeterminedErpHead");
                        documentHead.location_from_blockade = DbCommHelper.GetIntFromReader(sqlDr, "location_from_blockade");
                        documentHead.location_to_blockade = DbCommHelper.GetIntFromReader(sqlDr, "location_to_blockade");
                        // The link row is always present here because of the WHERE, and its type
                        // id becomes production_type.
                        documentHead.production_type = DbCommHelper.GetIntFromReader(sqlDr, "id_production_document_type");
                        // A null sum, as for a head with no position details, becomes 0. Otherwise
                        // the total is rounded to three decimals with Math.Round's default to-even
                        // mode, so 12.34567 gives 12.346. The column is read twice, once for the
                        // null check and once for the value.
                        documentHead.document_sum_amount = DbCommHelper.GetDecimalNullableFromReader(sqlDr, "amount").HasValue ? Math.Round(Convert.ToDecimal(DbCommHelper.GetDecimalNullableFromReader(sqlDr, "amount")), 3) : 0;
                        result.documentHeadList.Add(documentHead);
                    }
                }
                // Heads are returned in the order the server produced them, since the query has no
                // ORDER BY.
                return result;
            }

            /// <summary>
            /// Gets a list of proof of delivery document heads of a route plan.
            /// </summary>
            /// <param name="routePlanId">Route plan ID.</param>
            /// <param name="documentHeadId">Optional document head ID.</param>
            /// <param name="command">SQL command instance.</param>
            /// <returns>List of document heads with all data for Android devices.</returns>
            public static ResponseDocumentHeadList getProofOfDeliveryDocumentHeads(int routePlanId, int? documentHeadId, SqlCommand command)
            {
                // One list entry is produced per grouped row of the route plan query below.
                ResponseDocumentHeadList result = new ResponseDocumentHeadList();
                // Selects heads whose proof-of-delivery row belongs to @routePlanId, optionally
                // narrowed to one head. Three address sources are joined: the head's customer, the
                // payer customer through id_customer_payer, and picking_head_delivery through
                // picking_head_link. The reader chooses among them per row. WITH (nolock) reads
                // the payer, picking_head and delivery tables without shared locks. The delivery
                // columns are in the GROUP BY, so a head linked to picking heads with differing
                // delivery rows yields one row per distinct delivery. Results come highest
                // delivery_order first.
                command.CommandText = @"SELECT delivery_order AS delivery_stack, document_head.id, document_head.id_document_erp_setting, customer.id AS customer_id, customer.name, customer.city, customer.postal_code, customer.address,
                                        wms_head_number, erp_head_number, document_head.id_location_from, document_head.id_location_to, v_de.has_positions, 
                                        pickingPayer.id AS pickingPayer_id, pickingPayer.name AS pickingPayer_name, pickingPayer.address AS pickingPayer_address, pickingPayer.postal_code pickingPayer_postal_code, 
                                        pickingPayer.city pickingPayer_city, document_head.id_status, v_ln.location_from_name, v_ln.location_to_name, v_ln.location_from_barcode, v_ln.location_to_barcode, 
                                        v_ln.from_descendants_count, v_ln.to_descendants_count, document_head.id_customer, document_head_proof_of_delivery.courier_package_number,
                                        create_worker.full_name AS insert_worker_name, close_worker.full_name AS close_worker_name, document_head_proof_of_delivery.number_of_expected_packages,
                                        pickingLink.erp_head AS pickingErpHead, pickingLink.predetermined_document_erp_head AS pickingPredeterminedErpHead, pickingLink.payment_method_name, 
                                        document_head.insert_date, document_head.close_date, location_to.blockade location_to_blockade, location_from.blockade location_from_blockade, 
                                        document_head_production_link.id_production_document_type, SUM(document_position_detail.amount) as amount, document_head.number_of_packages,
                                        document_head_proof_of_delivery.delivery_order, picking_head_delivery.id_picking_head delivery_id_picking_head, picking_head_delivery.name delivery_name, 
                                        picking_head_delivery.address delivery_address, picking_head_delivery.city delivery_city, picking_head_delivery.postal_code delivery_postal_code
                                        FROM document_head
                                        LEFT JOIN customer ON customer.id = document_head.id_customer 
                                        LEFT JOIN customer pickingPayer WITH (nolock) ON document_head.id_customer_payer = pickingPayer.id 
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting 
                                        LEFT JOIN v_document_head_location_names v_ln ON v_ln.id_document_head = document_head.id 
                                        LEFT JOIN v_document_head_empty v_de ON v_de.id_document_head = document_head.id 
                                        LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                        LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                        LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                        LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker
                                        LEFT JOIN location location_to on location_to.id = document_head.id_location_to 
                                        LEFT JOIN location location_from on location_from.id = document_head.id_location_from
                                        LEFT JOIN picking_head_link on picking_head_link.id_document_head = document_head.id 
                                        LEFT JOIN picking_head WITH (nolock) on picking_head_link.id_picking_head = picking_head.id 
                                        LEFT JOIN picking_head_delivery WITH (nolock) on picking_head_delivery.id_picking_head = picking_head.id 
                                        LEFT JOIN document_head_production_link on document_head_production_link.id_document_head_production_link = document_head.id
                                        LEFT JOIN document_position on document_position.id_document_head = document_head.id
                                        LEFT JOIN document_position_detail on document_position_detail.id_document_position = document_position.id
                                        LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_document_head = document_head.id
                                        OUTER APPLY 
                                            (SELECT TOP 1 ph.erp_head, ph.predetermined_document_erp_head, ph.id, payment_method.name payment_method_name
                                            FROM picking_head_link phl 
                                            LEFT JOIN picking_head ph ON phl.id_picking_head = ph.id 
                                            LEFT JOIN payment_method on ph.id_payment_method = payment_method.id
                                            WHERE phl.id_document_head = document_head.id) AS pickingLink 
										WHERE document_head_proof_of_delivery.id_route_plan = @routePlanId " +
                                        (documentHeadId.HasValue ? " AND document_head_proof_of_delivery.id_document_head = @documentHeadId " : "") + @"
										group by document_head.id, document_head.id_document_erp_setting, customer.id, customer.name, wms_head_number, erp_head_number, document_head.id_location_from, document_head.id_location_to, v_de.has_positions, 
                                        document_head.id_status, v_ln.location_from_name, v_ln.location_to_name, v_ln.location_from_barcode, v_ln.location_to_barcode, 
                                        v_ln.from_descendants_count, v_ln.to_descendants_count, document_head.id_customer, create_worker.full_name, close_worker.full_name, 
                                        pickingLink.erp_head , pickingLink.predetermined_document_erp_head , pickingLink.payment_method_name, 
                                        document_head.insert_date, document_head.close_date, location_to.blockade, location_from.blockade, document_head_proof_of_delivery.number_of_expected_packages,
                                        document_head_production_link.id_production_document_type, document_head.number_of_packages, customer.city, customer.postal_code, customer.address, delivery_order,
                                        picking_head_delivery.id_picking_head, picking_head_delivery.name, picking_head_delivery.address, picking_head_delivery.city, picking_head_delivery.postal_code, pickingPayer.id, 
                                        pickingPayer.name, pickingPayer.address, pickingPayer.postal_code, pickingPayer.city, document_head_proof_of_delivery.courier_package_number
                                        ORDER BY delivery_order DESC";
                // The command's earlier parameters are cleared before this query's names are
                // bound.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@routePlanId", routePlanId);
                // @documentHeadId is bound only when the SQL fragment that uses it was appended.
                // Both depend on documentHeadId.HasValue, so the text never names an unbound
                // parameter.
                if (documentHeadId.HasValue)
                    command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                // Disposing the reader in the using block ends the statement before the method
                // returns.
                using (SqlDataReader sqlDr = command.ExecuteReader())
                {
                    while (sqlDr.Read())
                    {
                        // Each row becomes one entry, with its customer fields filled from
                        // whichever address source the checks below select.
                        ResponseDocumentHead documentHead = new ResponseDocumentHead();
                        documentHead.id = DbCommHelper.GetIntFromReader(sqlDr, "id");
                        // The delivery address wins when the row has a picking-head delivery
                        // record with a non-empty address. Next comes the head's own customer when
                        // it has an id and a non-empty address, and otherwise the payer. For
                        // example, an empty delivery address but a customer with an address gives
                        // the customer branch.
                        if (DbCommHelper.GetIntNullableFromReader(sqlDr, "delivery_id_picking_head").HasValue && !String.IsNullOrEmpty(DbCommHelper.GetStringFromReader(sqlDr, "delivery_address")))
                        {
                            // In this branch customer_id receives the picking head id from
                            // picking_head_delivery, and the name and address come from that
                            // delivery record.
                            documentHead.customer_id = DbCommHelper.GetIntFromReader(sqlDr, "delivery_id_picking_head");
                            documentHead.customer_name = DbCommHelper.GetStringFromReader(sqlDr, "delivery_name");
                            documentHead.customer_address = DbCommHelper.GetStringFromReader(sqlDr, "delivery_address");
                            documentHead.customer_city = DbCommHelper.GetStringFromReader(sqlDr, "delivery_city");
                            documentHead.customer_postal_code = DbCommHelper.GetStringFromReader(sqlDr, "delivery_postal_code");
                        }
                        else if (DbCommHelper.GetIntNullableFromReader(sqlDr, "customer_id").HasValue && !String.IsNullOrEmpty(DbCommHelper.GetStringFromReader(sqlDr, "address")))
                        {
                            // The customer id is read through the customer_id alias of
                            // customer.id, not through document_head.id_customer.
                            documentHead.customer_id = DbCommHelper.GetIntFromReader(sqlDr, "customer_id");
                            documentHead.customer_name = DbCommHelper.GetStringFromReader(sqlDr, "name");
                            documentHead.customer_address = DbCommHelper.GetStringFromReader(sqlDr, "address");
                            documentHead.customer_city = DbCommHelper.GetStringFromReader(sqlDr, "city");
                            documentHead.customer_postal_code = DbCommHelper.GetStringFromReader(sqlDr, "postal_code");
                        }
                        else
                        {
                            // This fallback is taken even when the payer columns are null, for
                            // example for a head without a payer or when both earlier addresses
                            // were empty.
                            documentHead.customer_id = DbCommHelper.GetIntFromReader(sqlDr, "pickingPayer_id");
                            documentHead.customer_name = DbCommHelper.GetStringFromReader(sqlDr, "pickingPayer_name");
                            documentHead.customer_address = DbCommHelper.GetStringFromReader(sqlDr, "pickingPayer_address");
                            documentHead.customer_city = DbCommHelper.GetStringFromReader(sqlDr, "pickingPayer_city");
                            documentHead.customer_postal_code = DbCommHelper.GetStringFromReader(sqlDr, "pickingPayer_postal_code");
                        }

                        // The payment method comes from the single picking head chosen by the
                        // OUTER APPLY, not from the picking_head_link join used for delivery data.
                        documentHead.payment_method_name = DbCommHelper.GetStringFromReader(sqlDr, "payment_method_name");
                        documentHead.document_wms_head = DbCommHelper.GetStringFromReader(sqlDr, "wms_head_number");
                        documentHead.erp_head_number = DbCommHelper.GetStringFromReader(sqlDr, "erp_head_number");
                        documentHead.document_erp_setting_id = DbCommHelper.GetIntFromReader(sqlDr, "id_document_erp_setting");
                        // has_positions comes from the v_document_head_empty view, as in the
                        // production query.
                        documentHead.has_positions = DbCommHelper.GetIntFromReader(sqlDr, "has_positions", 0);
                        documentHead.location_from_id = DbCommHelper.GetIntNullableFromReader(sqlDr, "id_location_from");
                        documentHead.location_to_id = DbCommHelper.GetIntNullableFromReader(sqlDr, "id_location_to");
                        documentHead.location_from_name = DbCommHelper.GetStringFromReader(sqlDr, "location_from_name");
                        documentHead.location_to_name = DbCommHelper.GetStringFromReader(sqlDr, "location_to_name");
                        documentHead.location_from_barcode = DbCommHelper.GetStringFromReader(sqlDr, "location_from_barcode");
                        documentHead.location_to_barcode = DbCommHelper.GetStringFromReader(sqlDr, "location_to_barcode");
                        // The more-than-one rule applies again: a null or single descendant gives
                        // false.
                        documentHead.location_from_has_descendants = DbCommHelper.GetIntNullableFromReader(sqlDr, "from_descendants_count").GetValueOrDefault(0) > 1;
                        // The target location follows the same rule, so only a count of 2 or more
                        // gives true.
                        documentHead.location_to_has_descendants = DbCommHelper.GetIntNullableFromReader(sqlDr, "to_descendants_count").GetValueOrDefault(0) > 1;
                        documentHead.id_status = DbCommHelper.GetIntFromReader(sqlDr, "id_status");
                        documentHead.insertWorkerName = DbCommHelper.GetStringFromReader(sqlDr, "insert_worker_name");
                        documentHead.insertDt = DbCommHelper.GetDateTimeNullableFromReader(sqlDr, "insert_date");
                        documentHead.closeWorkerName = DbCommHelper.GetStringFromReader(sqlDr, "close_worker_name");
                        documentHead.closeDt = DbCommHelper.GetDateTimeNullableFromReader(sqlDr, "close_date");
                        documentHead.pickingErpHead = DbCommHelper.GetStringFromReader(sqlDr, "pickingErpHead");
                        documentHead.pickingPredeterminedErpHead = DbCommHelper.GetStringFromReader(sqlDr, "pickingPredeterminedErpHead");
                        documentHead.location_from_blockade = DbCommHelper.GetIntFromReader(sqlDr, "location_from_blockade");
                        documentHead.location_to_blockade = DbCommHelper.GetIntFromReader(sqlDr, "location_to_blockade");
                        // The production link is left-joined here, so a head without one has a
                        // null type in the row.
                        documentHead.production_type = DbCommHelper.GetIntFromReader(sqlDr, "id_production_document_type");
                        // The sum is rounded to three decimals as in the production query, and a
                        // null sum gives 0.
                        documentHead.document_sum_amount = DbCommHelper.GetDecimalNullableFromReader(sqlDr, "amount").HasValue ? Math.Round(Convert.ToDecimal(DbCommHelper.GetDecimalNullableFromReader(sqlDr, "amount")), 3) : 0;
                        // The head's stored package count is the starting value and may be
                        // replaced below by the courier package count.
                        documentHead.number_of_packages = DbCommHelper.GetIntFromReader(sqlDr, "number_of_packages");
                        // The expected package count comes from the head's proof-of-delivery row.
                        documentHead.number_of_expected_packages = DbCommHelper.GetIntFromReader(sqlDr, "number_of_expected_packages");
                        // The delivery_stack alias and the delivery_order column hold the same
                        // value, and the alias is what is read.
                        documentHead.delivery_order = DbCommHelper.GetIntFromReader(sqlDr, "delivery_stack");
                        // The courier package numbers arrive as one string, and the check below
                        // reads it as a semicolon-separated list.
                        documentHead.courier_package_number = DbCommHelper.GetStringFromReader(sqlDr, "courier_package_number");
                        if (!string.IsNullOrEmpty(documentHead.courier_package_number))
                        {
                            // When courier package numbers exist, the package count becomes the
                            // number of non-empty semicolon-separated entries, so "A;B;;C" gives 3
                            // and overrides number_of_packages.
                            documentHead.number_of_packages = documentHead.courier_package_number.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Length;
                        }
                        // The entry is appended in the query's descending delivery_order.
                        result.documentHeadList.Add(documentHead);
                    }
                }
                // The list keeps the query's row order, highest delivery_order first.
                return result;
            }
        }

    }
}
