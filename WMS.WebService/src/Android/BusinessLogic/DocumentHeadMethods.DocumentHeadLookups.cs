/*
 * Reads warehouse document headers and related data from SQL Server and maps the result rows into
 * response objects. Every method is static and takes a SqlCommand from the caller, then replaces
 * its CommandText and clears and refills its parameters before running it, so the caller owns the
 * connection and any transaction and can reuse one command for several lookups in a row.
 * getDocumentHeadBySscc searches headers by number or by exact SSCC code.
 * getSsccCodeListByDocumentHeadId and getNumberOfPacakagesOnProofOfDeliveryForDocumentHead fetch
 * details for one document. getDocumentHeadById loads one header in full and then runs a second
 * query for its SSCC list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Exceptions;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {
            /// <summary>
            /// Returns every header whose WMS number, ERP number or courier package number contains
            /// searchString, or that has a position detail touching stock on an SSCC whose code
            /// equals searchString exactly. Rejected and history documents are left out, and rows
            /// are ordered by the header's idt descending. A null searchString throws
            /// NullReferenceException at the Length check.
            /// </summary>
            public static List<ResponseDocumentHead> getDocumentHeadBySscc(string searchString, SqlCommand command)
            {
                List<ResponseDocumentHead> list = new List<ResponseDocumentHead>();
                // An empty string would turn @search_string into "%%", which matches every
                // non-null number, so the method returns an empty list without touching the
                // database.
                if (searchString.Length == 0) return list;

                // Step 1 collects the documents that have the searched SSCC on either the source
                // or the target stock of any position detail. A temp table lives for the whole
                // database session, so it is dropped first; otherwise a second call on the same
                // connection would fail because #DocSscc already exists. Every stored code equals
                // the search value, so DISTINCT leaves at most one row per document and the later
                // LEFT JOIN cannot duplicate headers. The CTE numbers each document's linked
                // picking heads by ascending picking head id, and only rn = 1 supplies the picking
                // ERP numbers.
                command.CommandText = @"-- Step 1: precompute SSCC matches
                                        IF OBJECT_ID('tempdb..#DocSscc') IS NOT NULL DROP TABLE #DocSscc;

                                        SELECT DISTINCT dp.id_document_head, sc.code
                                        INTO #DocSscc
                                        FROM document_position dp
                                        JOIN document_position_detail dpd ON dp.id = dpd.id_document_position
                                        JOIN stock s ON s.id IN (dpd.id_stock_from, dpd.id_stock_to)
                                        JOIN sscc sc ON sc.id = s.id_sscc
                                        WHERE sc.code = @search_string_sscc;

                                        CREATE INDEX IX_DocSscc_id_document_head ON #DocSscc(id_document_head);

                                        -- Step 2: precompute Picking lookup (only TOP 1 per document)
                                        WITH PickingLookup AS (
                                            SELECT 
                                                phl.id_document_head,
                                                ph.erp_head,
                                                ph.predetermined_document_erp_head,
                                                ROW_NUMBER() OVER (PARTITION BY phl.id_document_head ORDER BY ph.id) AS rn
                                            FROM picking_head_link phl
                                            INNER JOIN picking_head ph ON phl.id_picking_head = ph.id
                                        )
                                        SELECT 
                                            dh.id,
                                            dh.id_document_erp_setting,
                                            c.name AS customer_name,
                                            dh.wms_head_number,
                                            dh.erp_head_number,
                                            dh.id_location_from,
                                            dh.id_location_to,
                                            vde.has_positions,
                                            dh.id_status,
                                            vln.location_from_name,
                                            vln.location_to_name,
                                            dh.id_customer,
                                            cw.full_name AS insert_worker_name,
                                            stInsert.event_time AS insert_dt,
                                            clw.full_name AS close_worker_name,
                                            stIdt.event_time AS close_dt,
                                            pl.erp_head AS pickingErpHead,
                                            pl.predetermined_document_erp_head AS pickingPredeterminedErpHead,
                                            dh.number_of_packages,
                                            dh.courier_package_number
                                        FROM document_head dh
                                        LEFT JOIN customer c ON c.id = dh.id_customer
                                        LEFT JOIN document_erp_setting des ON des.id = dh.id_document_erp_setting
                                        LEFT JOIN v_document_head_location_names vln ON vln.id_document_head = dh.id
                                        LEFT JOIN v_document_head_empty vde ON vde.id_document_head = dh.id
                                        LEFT JOIN sys_transaction stIdt ON dh.idt = stIdt.id
                                        LEFT JOIN sys_transaction stInsert ON dh.insert_idt = stInsert.id
                                        LEFT JOIN worker cw ON cw.id = stInsert.id_worker
                                        LEFT JOIN worker clw ON clw.id = stIdt.id_worker
                                        LEFT JOIN PickingLookup pl ON pl.id_document_head = dh.id AND pl.rn = 1
                                        LEFT JOIN #DocSscc ds ON ds.id_document_head = dh.id
                                        WHERE 
                                        (
                                            dh.wms_head_number LIKE @search_string
                                         OR dh.erp_head_number LIKE @search_string
                                         OR dh.courier_package_number LIKE @search_string
                                         OR ds.id_document_head IS NOT NULL
                                        )
                                        AND dh.id_status NOT IN (@status_rejected, @status_history)
                                        ORDER BY dh.idt DESC;";

                // The shared command may still carry parameters from an earlier lookup, and
                // clearing them avoids duplicate-name errors when the same names are added again.
                command.Parameters.Clear();
                // The wildcards turn the number columns into a substring match: "4711" matches
                // "WMS-0047115". The SSCC parameter stays unwrapped and must equal the code
                // exactly.
                command.Parameters.AddWithValue("@search_string", "%" + searchString + "%");
                command.Parameters.AddWithValue("@search_string_sscc", searchString);
                // Both statuses feed the NOT IN filter, so a document in either status never
                // appears, however well it matches.
                command.Parameters.AddWithValue("@status_rejected", WMS.Domain.Enumerators.EnumDocumentStatus.REJECTED);
                command.Parameters.AddWithValue("@status_history", WMS.Domain.Enumerators.EnumDocumentStatus.HISTORY);

                // The reader is disposed at the end of the block, which frees the connection for
                // the caller's next command.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Builds one response per result row. Neither the SSCC join nor the
                        // picking lookup adds extra rows. A null number_of_packages becomes 0
                        // through GetValueOrDefault, while the location ids stay nullable. Insert
                        // and close times and worker names come from the sys_transaction rows
                        // referenced by insert_idt and idt.
                        ResponseDocumentHead item = new ResponseDocumentHead
                        {
                                id = DbCommHelper.GetIntFromReader(reader, "id"),
                                customer_name = DbCommHelper.GetStringFromReader(reader, "customer_name"),
                                customer_id = DbCommHelper.GetIntFromReader(reader, "id_customer"),
                                document_wms_head = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
                                erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
                                document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                                has_positions = DbCommHelper.GetIntFromReader(reader, "has_positions", 0),
                                location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from"),
                                location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to"),
                                location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name"),
                                location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name"),
                                id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                                insertWorkerName = DbCommHelper.GetStringFromReader(reader, "insert_worker_name"),
                                insertDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_dt"),
                                closeWorkerName = DbCommHelper.GetStringFromReader(reader, "close_worker_name"),
                                closeDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "close_dt"),
                                pickingErpHead = DbCommHelper.GetStringFromReader(reader, "pickingErpHead"),
                                pickingPredeterminedErpHead = DbCommHelper.GetStringFromReader(reader, "pickingPredeterminedErpHead"),
                                number_of_packages = DbCommHelper.GetIntNullableFromReader(reader, "number_of_packages").GetValueOrDefault(),
                                courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number")
                        };

                        list.Add(item);
                    }
                }

                // Rows keep the order set by the query's ORDER BY.
                return list;
            }

            /// <summary>
            /// Lists the distinct SSCCs on any stock row used as source or target by the position
            /// details of one document. The LEFT JOIN chain combined with "sscc.id IS NOT NULL"
            /// keeps only rows that reach an SSCC. A document with no positions, or with no stock
            /// bound to an SSCC, therefore yields an empty list rather than a row of nulls.
            /// </summary>
            public static List<RequestSsccData> getSsccCodeListByDocumentHeadId(int documentHeadId, SqlCommand command)
            {
                List<RequestSsccData> ssccList = new List<RequestSsccData>();
                // GROUP BY collapses repeats. A pallet whose SSCC sits on both the from and to
                // stock of one detail, or that appears in several positions, is returned once.
                command.CommandText = @"SELECT sscc.id sscc_id, sscc.code sscc_code, sscc.insert_date, sscc.id_status
                                        FROM document_head 
                                        LEFT JOIN document_position dp On dp.id_document_head = document_head.id
                                        LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                                        LEFT JOIN stock ON stock.id = dpd.id_stock_from OR stock.id = dpd.id_stock_to
                                        LEFT JOIN sscc ON sscc.id = stock.id_sscc
                                        WHERE document_head.id like @id_document_head AND sscc.id IS NOT NULL
                                        GROUP BY sscc.id, sscc.code, sscc.insert_date, sscc.id_status";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        RequestSsccData ssccData = new RequestSsccData
                        {
                            Id = DbCommHelper.GetIntFromReader(reader, "sscc_id"),
                            Code = DbCommHelper.GetStringFromReader(reader, "sscc_code"),
                            Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date"),
                            Id_status = DbCommHelper.GetIntFromReader(reader, "id_status")
                        };

                        ssccList.Add(ssccData);
                    }
                }

                // Returns an empty list, never null, when nothing matches.
                return ssccList;
            }


            /// <summary>
            /// Returns the expected package count stored on the proof of delivery for one document
            /// on one route plan, or 0 when no such record exists. If several rows match, only the
            /// first row the server returns is read, and the query has no ORDER BY to decide which
            /// row that is.
            /// </summary>
            public static int getNumberOfPacakagesOnProofOfDeliveryForDocumentHead(int documentHeadId, int routePlanId, SqlCommand command)
            {
                int numberOfExpectedPackages = 0;

                // The count is looked up per pair of document and route plan, not per document
                // alone.
                command.CommandText = @"SELECT number_of_expected_packages
                                        FROM document_head_proof_of_delivery
                                        WHERE document_head_proof_of_delivery.id_document_head like @id_document_head AND document_head_proof_of_delivery.id_route_plan = @id_route_plan";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                command.Parameters.AddWithValue("@id_route_plan", routePlanId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Example: document 10 on route plan 3 with a stored count of 4 returns 4. The
                    // same document on a route plan with no record keeps the initial 0.
                    if (reader.Read())
                    {
                        numberOfExpectedPackages = DbCommHelper.GetIntFromReader(reader, "number_of_expected_packages");
                    }
                }

                return numberOfExpectedPackages;
            }

            /// <summary>
            /// Loads one header together with its customer, payer, delivery address, locations,
            /// workers, picking data and route plan, then appends its SSCC list. Throws
            /// BusinessLogicException when the id matches no header. The joins through
            /// picking_head_link, picking_head_delivery and document_head_proof_of_delivery can
            /// return several rows for one header when more than one link exists, and only the
            /// first returned row is mapped.
            /// </summary>
            public static ResponseDocumentHead getDocumentHeadById(int id_document_head, SqlCommand command)
            {
                ResponseDocumentHead result = new ResponseDocumentHead();

                // WITH (NOLOCK) reads the hinted tables at read-uncommitted isolation, so changes
                // from transactions that have not committed yet can show up. The OUTER APPLY takes
                // one linked picking head per document, with its payment method name and the
                // document type of its ERP setting. A header with no picking link still returns,
                // with nulls in those columns. Payer, notes and delivery fields come from the
                // directly joined picking head, not from the OUTER APPLY.
                command.CommandText = @"SELECT document_head.idt, document_head.id, document_head.id_document_erp_setting, document_head.print_erp, document_head.print_wms, document_head.erp_color,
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
                                        phd.country_code delivery_customer_country_code, phd.delivery_note, phd.address delivery_customer_address, route_plan.id route_plan_id, route_plan.id_worker route_plan_id_worker, pickingLink.id_document_type AS pickingDocumentType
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
                                        LEFT JOIN customer department ON department.id = document_head.id_customer_department
                                        WHERE document_head.id = @id_document_head";


                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", id_document_head);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is mapped. An empty result goes to the else branch and
                    // throws, so callers never receive an unfilled response object.
                    if (reader.Read())
                    {
                        result.id = DbCommHelper.GetIntFromReader(reader, "id");
                        result.customer_id = DbCommHelper.GetIntFromReader(reader, "id_customer");
                        result.customer_name = DbCommHelper.GetStringFromReader(reader, "name");
                        result.customer_city = DbCommHelper.GetStringFromReader(reader, "city");
                        result.customer_postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code");
                        result.customer_country = DbCommHelper.GetStringFromReader(reader, "country");
                        result.customer_country_code = DbCommHelper.GetStringFromReader(reader, "country_code");

                        // Payer fields come from the customer referenced by the picking head's
                        // id_customer_payer. They are aliased with a payer_ prefix so they do not
                        // clash with the receiving customer's name, city and other columns.
                        result.customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_payer");
                        result.customer_payer_name = DbCommHelper.GetStringFromReader(reader, "payer_name");
                        result.customer_payer_city = DbCommHelper.GetStringFromReader(reader, "payer_city");
                        result.customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "payer_postal_code");
                        result.customer_payer_country = DbCommHelper.GetStringFromReader(reader, "payer_country");
                        result.customer_payer_country_code = DbCommHelper.GetStringFromReader(reader, "payer_country_code");

                        // Delivery address fields come from picking_head_delivery of the directly
                        // joined picking head.
                        result.delivery_customer_name = DbCommHelper.GetStringFromReader(reader, "delivery_customer_name");
                        result.delivery_customer_address = DbCommHelper.GetStringFromReader(reader, "delivery_customer_address");
                        result.delivery_customer_city = DbCommHelper.GetStringFromReader(reader, "delivery_customer_city");
                        result.delivery_customer_postal_code = DbCommHelper.GetStringFromReader(reader, "delivery_customer_postal_code");
                        result.delivery_customer_country = DbCommHelper.GetStringFromReader(reader, "delivery_customer_country");
                        result.delivery_customer_country_code = DbCommHelper.GetStringFromReader(reader, "delivery_customer_country_code");
                        result.delivery_note = DbCommHelper.GetStringFromReader(reader, "delivery_note");

                        result.payment_method_name = DbCommHelper.GetStringFromReader(reader, "payment_method_name");

                        result.document_wms_head = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                        result.erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                        result.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting");
                        result.has_positions = DbCommHelper.GetIntFromReader(reader, "has_positions", 0);
                        result.location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from");
                        result.location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to");
                        result.location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name");
                        result.location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name");
                        result.location_from_barcode = DbCommHelper.GetStringFromReader(reader, "location_from_barcode");
                        result.location_to_barcode = DbCommHelper.GetStringFromReader(reader, "location_to_barcode");
                        // A location counts as having descendants only when its descendants count
                        // is greater than 1. A count of 2 gives true, while 1, 0 or a null count
                        // (defaulted to 0) gives false.
                        result.location_from_has_descendants = DbCommHelper.GetIntNullableFromReader(reader, "from_descendants_count").GetValueOrDefault(0) > 1;
                        result.location_to_has_descendants = DbCommHelper.GetIntNullableFromReader(reader, "to_descendants_count").GetValueOrDefault(0) > 1;
                        result.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                        result.insertWorkerName = DbCommHelper.GetStringFromReader(reader, "insert_worker_name");
                        // Insert and close times here come from document_head's own insert_date
                        // and close_date columns, whereas getDocumentHeadBySscc takes them from
                        // the event times of the linked transactions. Both methods take the worker
                        // names from those transactions.
                        result.insertDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_date");
                        result.closeWorkerName = DbCommHelper.GetStringFromReader(reader, "close_worker_name");
                        result.closeDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "close_date");
                        result.pickingErpHead = DbCommHelper.GetStringFromReader(reader, "pickingErpHead");
                        result.pickingPredeterminedErpHead = DbCommHelper.GetStringFromReader(reader, "pickingPredeterminedErpHead");
                        result.location_from_blockade = DbCommHelper.GetIntFromReader(reader, "location_from_blockade");
                        result.location_to_blockade = DbCommHelper.GetIntFromReader(reader, "location_to_blockade");
                        result.note = DbCommHelper.GetStringFromReader(reader, "note");
                        result.internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note");
                        result.custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
                        result.custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
                        result.custom_field_1_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date");
                        result.custom_field_2_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date");
                        result.id_document_type = DbCommHelper.GetIntFromReader(reader, "id_document_type");
                        result.route_plan_id = DbCommHelper.GetIntFromReader(reader, "route_plan_id");
                        result.route_plan_id_worker = DbCommHelper.GetIntFromReader(reader, "route_plan_id_worker");
                        result.pickingDocumentType = DbCommHelper.GetIntFromReader(reader, "pickingDocumentType");
                        // The receiver customer reuses values already mapped above and reads only
                        // the address fresh. A null customer id becomes -1. customer_payer is set
                        // to an empty Customer, separate from the customer_payer_* fields filled
                        // earlier.
                        result.customer_receiver = new Domain.Manager.Internal.Customer
                        {
                            customer_id = result.customer_id.GetValueOrDefault(-1),
                            name = result.customer_name,
                            address = DbCommHelper.GetStringFromReader(reader, "address"),
                            postal_code = result.customer_postal_code,
                            city = result.customer_city
                        };
                        result.customer_payer = new Domain.Manager.Internal.Customer();

                        // print_erp and print_wms are true only when the stored value is 1. Null,
                        // 0 or any other number gives false.
                        if (DbCommHelper.GetIntNullableFromReader(reader, "print_erp").GetValueOrDefault(0) == 1) result.print_erp = true;
                        else result.print_erp = false;
                        if (DbCommHelper.GetIntNullableFromReader(reader, "print_wms").GetValueOrDefault(0) == 1) result.print_wms = true;
                        else result.print_wms = false;
                        result.erp_color = DbCommHelper.GetIntNullableFromReader(reader, "erp_color");

                        result.courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number");
                        result.id_customer_department = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_department");
                        result.id_delivery_method = DbCommHelper.GetIntNullableFromReader(reader, "id_delivery_method");
                        result.document_sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "document_sum_amount");
                        // A null package count becomes 0.
                        result.number_of_packages = DbCommHelper.GetIntNullableFromReader(reader, "number_of_packages").GetValueOrDefault();
                    }
                    else
                    {
                        // The exception is raised inside the using block, so the reader is still
                        // disposed before it leaves the method.
                        throw new BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.DOCUMENT_SEARCH_BY_ID_RETURNED_NO_RESULT, null);
                    }
                }

                // This runs after the using block has disposed the reader. Unless multiple active
                // result sets are enabled, SQL Server allows only one open reader per connection,
                // so the SSCC query on the same command would fail while the reader was still
                // open. The null check keeps any list the response object already holds and
                // appends to it.
                List<RequestSsccData> ssccList =  getSsccList(command, result.id, WMS.Domain.Enumerators.EnumStock.DOCUMENT_HEAD, true, false);
                if (result.sscc_list == null) result.sscc_list = new List<RequestSsccData>();
                result.sscc_list.AddRange(ssccList);

                return result;
            }
        }
    }
}
