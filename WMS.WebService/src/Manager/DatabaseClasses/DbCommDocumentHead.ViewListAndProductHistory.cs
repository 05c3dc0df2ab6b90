/*
 * Reads document data for viewing screens from SQL Server through a SqlCommand supplied by the
 * caller, which each method reuses by clearing its parameters and replacing its CommandText before
 * each statement. The document list turns a filter object into AND-joined WHERE conditions. When
 * any product-level filter is set, it first stores the ids of matching document heads in a session
 * temp table and then joins that table in the main header query. Positions for one document are
 * read in position-id order and grouped so that each position carries its own detail rows. Product
 * history combines document rows that match a product code or barcode with rows from inventory
 * and, optionally, from location moves. Each method catches exceptions, logs the message and
 * returns whatever it has built so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using WMS.WebService.SupportClasses;
using WMS.Domain.Manager;
using Serilog;
//using WMS.Domain.Manager.Enums;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Request;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommDocumentHead
    {

        /// <summary>
        /// Method returns document head list by parameters with fields needed for viewing.
        /// </summary> 
        public List<DocumentHead> GetResponseViewDocumentList(DocumentFilterParameters parameters, SqlCommand command, SqlConnection connection)
        {
            // The list is created only when the first row is read, so the caller gets null rather
            // than an empty list when nothing matches or when an exception is thrown before any
            // row is read.
            List<DocumentHead> documentList = null;
            // whClause is used twice. It first holds the product-level WHERE for the temp-table
            // insert, and is later replaced by the header-level WHERE for the main query.
            string whClause = "";
            // Conditions for the main header query, joined with AND further down; each one may
            // refer to aliases defined only in that query, such as receiver, locFrom or stInsert.
            List<string> whClauses = new List<string>();

            // Product-level conditions; they are used only in the INSERT that fills the temp
            // table, never in the main query.
            List<string> filterWhereList = new List<string>();

            DocumentHead documentHead = null;
            // A value of -1 means no TOP clause. Only a positive value taken from
            // parameters.numberOfRows limits the result.
            int? numberOfRows = -1;
            documentList = null;

            // Becomes true as soon as any product-level filter is given. It switches on three
            // things together: the temp-table step, the join to that table, and the IS NOT NULL
            // condition that restricts the header query to the staged ids.
            bool findProductDocuments = false;

            List<int> productFilterDocs = new List<int>();

            string numRowsQueryParam = "";
            try
            {
                // The command is shared with the caller, so parameters left over from an earlier
                // statement are removed before this method adds its own.
                command.Parameters.Clear();

                if (parameters != null)
                {
                    // Every text filter is wrapped in % wildcards, so "abc" becomes "%abc%" and
                    // matches any code or name containing it. A % or _ typed by the user also acts
                    // as a wildcard in LIKE.
                    if (!string.IsNullOrEmpty(parameters.productCategory1))
                    {
                        findProductDocuments = true;
                        filterWhereList.Add(" (product_category_1.code LIKE @product_category_1 OR product_category_1.name LIKE @product_category_1) ");
                        command.Parameters.AddWithValue("@product_category_1", string.Format("%{0}%", parameters.productCategory1));
                    }

                    if (!string.IsNullOrEmpty(parameters.productCategory2))
                    {
                        findProductDocuments = true;
                        filterWhereList.Add(" (product_category_2.code LIKE @product_category_2 OR product_category_2.name LIKE @product_category_2) ");
                        command.Parameters.AddWithValue("@product_category_2", string.Format("%{0}%", parameters.productCategory2));
                    }

                    if (!string.IsNullOrEmpty(parameters.productCode))
                    {
                        findProductDocuments = true;
                        filterWhereList.Add(" (product.code LIKE @product_code) ");
                        command.Parameters.AddWithValue("@product_code", string.Format("%{0}%", parameters.productCode));
                    }

                    if (!string.IsNullOrEmpty(parameters.productName))
                    {
                        findProductDocuments = true;
                        filterWhereList.Add(" (product.name LIKE @product_name) ");
                        command.Parameters.AddWithValue("@product_name", string.Format("%{0}%", parameters.productName));
                    }

                    if (!string.IsNullOrEmpty(parameters.productSerialOrLot))
                    {
                        findProductDocuments = true;
                        filterWhereList.Add(" (product_serial.serial LIKE @product_serial) ");
                        command.Parameters.AddWithValue("@product_serial", string.Format("%{0}%", parameters.productSerialOrLot));
                    }

                    if (!string.IsNullOrEmpty(parameters.ProductBarcode))
                    {
                        findProductDocuments = true;
                        filterWhereList.Add(" (product_barcode.barcode LIKE @product_barcode) ");
                        command.Parameters.AddWithValue("@product_barcode", string.Format("%{0}%", parameters.ProductBarcode));
                    }

                    // Product type is compared for equality, not with LIKE, and it is enough on
                    // its own to switch on the temp-table step.
                    if (parameters.productType != null)
                    {
                        findProductDocuments = true;
                        filterWhereList.Add(" product.id_product_type = @id_product_type ");
                        command.Parameters.AddWithValue("@id_product_type", parameters.productType);
                    }

                    // Status is matched with LIKE against the head's id_status, so a status of 1
                    // also matches any status whose text contains 1, such as 10. It counts as a
                    // product filter, so the condition runs in the staging query.
                    if (!string.IsNullOrEmpty(parameters.productStatus))
                    {
                        findProductDocuments = true;
                        filterWhereList.Add(" (document_head.id_status LIKE @productStatus) ");
                        command.Parameters.AddWithValue("@productStatus", string.Format("%{0}%", parameters.productStatus));
                    }

                    // The date range is added here only to narrow the staging query. The same
                    // range is applied again to the header query through stInsert, which joins the
                    // same insert_idt transaction that sys_transaction joins here.
                    if (findProductDocuments)
                    {
                        // DateTime.MinValue means no lower bound. The comparison is strict, so a
                        // document inserted exactly at dateCreated is left out.
                        if (parameters.dateCreated != DateTime.MinValue)
                        {
                            filterWhereList.Add(" sys_transaction.event_time > @document_head_insert_date_from ");
                            command.Parameters.AddWithValue("@document_head_insert_date_from", parameters.dateCreated);
                        }
                        if (parameters.dateTo != DateTime.MaxValue)
                        {
                            filterWhereList.Add(" sys_transaction.event_time < @document_head_insert_date_to ");
                            // Adding 23:59:59 makes a date-only upper bound cover the whole day. A
                            // dateTo at midnight becomes 23:59:59 of that same day, so documents
                            // inserted during that day still pass the strict less-than.
                            command.Parameters.AddWithValue("@document_head_insert_date_to", parameters.dateTo.Add(new TimeSpan(23, 59, 59)));
                        }


                        // Inside this branch at least one product condition was added, so the list
                        // is never empty here and the WHERE is always built.
                        if (filterWhereList != null && filterWhereList.Count > 0)
                        {
                            whClause = " WHERE " + string.Join(" AND ", filterWhereList);
                        }

                        // The id filter goes through a local temp table (#), visible only to this
                        // connection. It is recreated empty here in a plain batch, so it outlives
                        // the parameterized statements below, and it is dropped after the main query.
                        using (SqlCommand createCommand = new SqlCommand("IF OBJECT_ID('tempdb..#DocumentHeadId') IS NOT NULL DROP TABLE #DocumentHeadId; CREATE TABLE #DocumentHeadId (id int)", command.Connection, command.Transaction))
                        {
                            // The create command uses the same connection and transaction as the
                            // main command. This keeps the temp table in the same session, and
                            // SqlCommand requires the transaction to be set when the connection
                            // has a local transaction open. The IF OBJECT_ID check clears a table
                            // left by an earlier call whose drop step never ran.
                            createCommand.ExecuteNonQuery();
                        }

                        // The LEFT JOINs produce one row per head, position, detail, serial and
                        // barcode combination, and DISTINCT reduces them to one id per head.
                        // Because the filters test joined columns and NULL never satisfies LIKE or
                        // =, a head without positions can never match a product filter.
                        command.CommandText = @"INSERT INTO #DocumentHeadId SELECT DISTINCT document_head.id
						FROM document_head 
						LEFT JOIN document_position ON document_position.id_document_head = document_head.id
                        LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id
                        LEFT JOIN product ON product.id = document_position.id_product
                        LEFT JOIN product_serial ON document_position_detail.id_product_serial = product_serial.id
                        LEFT JOIN product_category product_category_1 ON product_category_1.id = product.id_product_category_1
                        LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2
                        LEFT JOIN product_barcode product_barcode ON product_barcode.id_product = product.id
                        LEFT JOIN sys_transaction ON sys_transaction.id = document_head.insert_idt
                        " + whClause;

                        // After this statement the temp table holds exactly the ids of heads that
                        // meet every product condition and the insert-date range.
                        command.ExecuteNonQuery();

                        // The header query re-adds @document_head_insert_date_from and
                        // @document_head_insert_date_to under the same names, so the collection is
                        // cleared first to start fresh.
                        command.Parameters.Clear();
                    }

                    // Header-level filters follow. Each one is added independently, and all of
                    // them end up joined with AND.
                    if (!string.IsNullOrEmpty(parameters.wmsNumber))
                    {
                        whClauses.Add(" (document_head.wms_head_number LIKE @wms_number) ");
                        command.Parameters.AddWithValue("@wms_number", string.Format("%{0}%", parameters.wmsNumber));
                    }

                    if (!string.IsNullOrEmpty(parameters.erpNumber))
                    {
                        whClauses.Add(" (document_head.erp_head_number LIKE @erp_number) ");
                        command.Parameters.AddWithValue("@erp_number", string.Format("%{0}%", parameters.erpNumber));
                    }

                    if (!string.IsNullOrEmpty(parameters.documentType))
                    {
                        // documentType is a comma list of ids placed directly in the SQL text
                        // after int.Parse. For example, "3, 7" becomes IN (3,7). An entry that is
                        // not an integer makes int.Parse throw, and the catch below then returns
                        // null.
                        whClauses.Add(" document_erp_setting.id IN (" + string.Join(",", parameters.documentType.Split(',').Select(id => int.Parse(id.Trim()))) + ") ");
                    }

                    if (!string.IsNullOrEmpty(parameters.customerCode))
                    {
                        // Customer code and name filters look only at the receiver customer joined
                        // on document_head.id_customer, not at the payer or the department.
                        whClauses.Add(" receiver.erp_code LIKE @customer_code ");
                        command.Parameters.AddWithValue("@customer_code", string.Format("%{0}%", parameters.customerCode));
                    }

                    if (!string.IsNullOrEmpty(parameters.customerName))
                    {
                        whClauses.Add(" receiver.name LIKE @customer_name ");
                        command.Parameters.AddWithValue("@customer_name", string.Format("%{0}%", parameters.customerName));
                    }

                    // In the header query the insert-date range is tested against stInsert, the
                    // transaction that inserted the head, with the same strict bounds as the
                    // staging query.
                    if (parameters.dateCreated != DateTime.MinValue)
                    {
                        whClauses.Add(" stInsert.event_time > @document_head_insert_date_from ");
                        command.Parameters.AddWithValue("@document_head_insert_date_from", parameters.dateCreated);
                    }

                    if (parameters.dateTo != DateTime.MaxValue)
                    {
                        whClauses.Add(" stInsert.event_time < @document_head_insert_date_to ");
                        command.Parameters.AddWithValue("@document_head_insert_date_to", parameters.dateTo.Add(new TimeSpan(23, 59, 59)));
                    }

                    if (!string.IsNullOrEmpty(parameters.warehouseCode))
                    {
                        // A single parameter is matched against both the source and the
                        // destination location, so a document passes if either side contains the
                        // text.
                        whClauses.Add(" ((locFrom.code LIKE @location_code) OR (locTo.code LIKE @location_code)) ");
                        command.Parameters.AddWithValue("@location_code", string.Format("%{0}%", parameters.warehouseCode));
                    }

                    if (!string.IsNullOrEmpty(parameters.warehouseName))
                    {
                        whClauses.Add(" ((locFrom.name LIKE @warehouse_name) OR (locTo.name LIKE @warehouse_name)) ");
                        command.Parameters.AddWithValue("@warehouse_name", string.Format("%{0}%", parameters.warehouseName));
                    }

                    // A package number matches the current courier number or a canceled one, so
                    // documents can still be found by a package number that was later canceled.
                    if (!string.IsNullOrEmpty(parameters.courierPackageNumber))
                    {
                        whClauses.Add(" (document_head.courier_package_number LIKE @courier_package_number OR document_head.canceled_courier_package_number LIKE @courier_package_number) ");
                        command.Parameters.AddWithValue("@courier_package_number", string.Format("%{0}%", parameters.courierPackageNumber));
                    }

                    if (!string.IsNullOrEmpty(parameters.createdBy))
                    {
                        whClauses.Add(" (create_worker.full_name LIKE @created_by) ");
                        command.Parameters.AddWithValue("@created_by", string.Format("%{0}%", parameters.createdBy));
                    }

                    if (!string.IsNullOrEmpty(parameters.closedBy))
                    {
                        whClauses.Add(" (close_worker.full_name LIKE @closed_by) ");
                        command.Parameters.AddWithValue("@closed_by", string.Format("%{0}%", parameters.closedBy));
                    }

                    // A nullable flag: null leaves the column unfiltered, while true or false
                    // demands that exact value.
                    if (parameters.documentMarkedAsExported != null)
                    {
                        whClauses.Add(" document_head.marked_exported = @marked_exported ");
                        command.Parameters.AddWithValue("@marked_exported", parameters.documentMarkedAsExported);
                    }

                    // Keeps only heads that have at least one row in delivery_carrier_errors_log,
                    // using the LEFT JOIN that the main query already makes for the
                    // delivery_carrier_error column.
                    if (parameters.DeliveryErrorOnly)
                    {
                        whClauses.Add(" delivery_carrier_errors_log.id_document_head IS NOT NULL ");
                    }

                    if (!string.IsNullOrEmpty(parameters.customField1))
                    {
                        whClauses.Add(" document_head.custom_field_1 LIKE @custom_field_1 ");
                        command.Parameters.AddWithValue("@custom_field_1", string.Format("%{0}%", parameters.customField1));
                    }

                    if (!string.IsNullOrEmpty(parameters.customField2))
                    {
                        whClauses.Add(" document_head.custom_field_2 LIKE @custom_field_2 ");
                        command.Parameters.AddWithValue("@custom_field_2", string.Format("%{0}%", parameters.customField2));
                    }

                    if (!string.IsNullOrEmpty(parameters.deliveryMethod))
                    {
                        // The same comma-list parsing as documentType: ids are parsed to int and
                        // written into the IN list, and a non-integer entry throws.
                        whClauses.Add(" document_head.id_delivery_method IN (" + string.Join(",", parameters.deliveryMethod.Split(',').Select(id => int.Parse(id.Trim()))) + ") ");
                    }

                    if (findProductDocuments)
                    {
                        // The temp table is LEFT JOINed in the main query, so heads that were not
                        // staged get a NULL id. This condition removes them, which turns the join
                        // into an inner filter on the staged ids.
                        whClauses.Add(" #DocumentHeadId.id IS NOT NULL ");
                    }

                }

                // With no filters at all, whClause is still the empty string set at the start,
                // because the staging step did not run, and the query returns all heads, subject
                // only to TOP.
                if (whClauses != null && whClauses.Count > 0)
                {
                    whClause = " WHERE " + string.Join(" AND ", whClauses);
                }
        
                if (parameters.numberOfRows != null)
                {
                    // numberOfRows is nullable. When it is null, the -1 default stays and no row
                    // limit is applied.
                    numberOfRows = parameters.numberOfRows;
                }

                // For example, 100 gives " TOP 100", while 0 or any negative value gives an empty
                // string and an unlimited query.
                numRowsQueryParam = numberOfRows > 0 ? " TOP " + numberOfRows.ToString() : "";

                // ORDER BY close_dt DESC makes TOP keep the most recently closed heads, and in SQL
                // Server heads with no closing transaction sort last. DISTINCT removes only rows
                // that are identical in every selected column. A head with several
                // proof-of-delivery rows that differ in route plan can still appear more than
                // once, while several delivery error logs collapse because they only feed a 0/1
                // CASE. NOLOCK reads without shared locks, so rows from uncommitted transactions
                // may show up.
                command.CommandText = @"SELECT DISTINCT " + numRowsQueryParam + @" document_head.id document_head_id, document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number erp_head_number, 
                                                document_head.id_document_erp_setting id_document_erp_setting, document_head.id_delivery_method document_head_id_delivery_method,  
                                                delivery_method.name delivery_method_name, document_head.id_customer document_head_id_customer,  
                                                document_head.id_status document_head_id_status, document_head.courier_package_number, document_head.number_of_packages,
                                                document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, document_head.id_status document_head_id_status,  
                                                receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number,  
                                                payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, payer.email customer_payer_email, payer.tax_number customer_payer_tax_number,  
                                                department.name department_name, department.id department_id, department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number, 
                                                locFrom.name document_head_lFrom_name, locTo.name document_head_lTo_name, locFrom.code document_head_locFrom_code, locTo.code document_head_locTo_code, document_head.id_location_from document_head_lFrom_id, document_head.id_location_to document_head_lTo_id,  
                                                document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type, create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt,
                                                close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt, document_head.canceled_courier_package_number,
                                                document_type.id document_type_id, document_head.marked_exported, stMarkedExported.event_time AS marked_exported_dt,
                                                CASE WHEN delivery_carrier_errors_log.id_document_head IS NULL THEN 0 ELSE 1 END AS delivery_carrier_error,
                                                document_head.custom_field_1, document_head.custom_field_1_date, document_head.custom_field_2, document_head.custom_field_2_date, document_head.note, 
                                                document_head.internal_note, document_head.delivery_weight, document_head_proof_of_delivery.id_route_plan,
                                                int_value_custom, int_value_custom_2, int_value_custom_3, decimal_value_custom, decimal_value_custom_2, decimal_value_custom_3, string_value_custom, string_value_custom_2, string_value_custom_3, datetime_value_custom, datetime_value_custom_2, datetime_value_custom_3,
                                                document_head.weight total_weight, document_head.volume total_volume
                                    FROM document_head WITH (NOLOCK) 
                                    LEFT JOIN document_erp_setting document_head_erp_settings WITH (NOLOCK) ON document_head.id_document_erp_setting = document_head_erp_settings.id  
                                    LEFT JOIN document_type WITH (NOLOCK) ON document_head_erp_settings.id_document_type = document_type.id
                                    LEFT JOIN location locFrom WITH (NOLOCK) ON document_head.id_location_from = locFrom.id  
                                    LEFT JOIN location locTo WITH (NOLOCK) ON document_head.id_location_to = locTo.id  
                                    LEFT JOIN customer receiver WITH (NOLOCK) ON receiver.id = document_head.id_customer  
                                    LEFT JOIN customer payer WITH (NOLOCK) ON payer.id = receiver.id_customer_payer  
                                    LEFT JOIN customer department WITH (NOLOCK) ON document_head.id_customer_department = department.id  
                                    LEFT JOIN document_erp_setting WITH (NOLOCK) ON document_erp_setting.id = document_head.id_document_erp_setting  
                                    LEFT JOIN delivery_method WITH (NOLOCK) ON delivery_method.id = document_head.id_delivery_method 
                                    LEFT JOIN sys_transaction stIdt WITH (NOLOCK) ON document_head.idt = stIdt.id 
                                    LEFT JOIN sys_transaction stInsert WITH (NOLOCK) ON document_head.insert_idt = stInsert.id 
                                    LEFT JOIN sys_transaction stMarkedExported WITH (NOLOCK) ON document_head.marked_exported_idt = stMarkedExported.id 
                                    LEFT JOIN worker create_worker WITH (NOLOCK) ON create_worker.id = stInsert.id_worker 
                                    LEFT JOIN worker close_worker WITH (NOLOCK) ON close_worker.id = stIdt.id_worker 
                                    LEFT JOIN delivery_carrier_errors_log WITH (NOLOCK) ON delivery_carrier_errors_log.id_document_head = document_head.id
                                    LEFT JOIN document_head_proof_of_delivery WITH (NOLOCK) ON document_head_proof_of_delivery.id_document_head = document_head.id
                                    " + (findProductDocuments ? "LEFT JOIN #DocumentHeadId ON #DocumentHeadId.id = document_head.id" : "") + @"                                       
                                    " + whClause + @"
                                    ORDER BY close_dt DESC";

                // Each row becomes one DocumentHead through GetDocumentHeadFromReader, in the
                // order set by the query.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (documentList == null)
                            documentList = new List<DocumentHead>();

                        documentHead = GetDocumentHeadFromReader(reader);
                        documentList.Add(documentHead);
                    }
                }

                // The drop runs on the same command only after the reader's using block has closed
                // it, since a connection without MARS allows one open reader at a time. If an
                // exception skips this step, the next call's create batch drops the leftover
                // table.
                command.CommandText = "IF OBJECT_ID('tempdb..#DocumentHeadId') IS NOT NULL DROP TABLE #DocumentHeadId";
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Only the message is logged. The returned list is null if the failure came before
                // the first row was read, or it holds the rows added before the failure.
                Log.Error("GetResponseViewDocumentListWithPositions_v3 -> exception: " + ex.Message);
            }

            return documentList;
        }


        /// <summary>
        /// Method returns all data needed (FOR VIEW) which are realted to passed document id
        /// </summary>
        public List<DocumentPosition> GetResponseDocumentPosition(string documentHeadId, SqlCommand command, SqlConnection connection)
        {
            // Stays null until the first row arrives, so the caller gets null both for a document
            // with no positions and for a failure before any row is read.
            List<DocumentPosition> positions = null;
            // The barcode join in the query takes only barcodes flagged is_default = 1, so a
            // product's non-default barcodes do not add extra detail rows to the grouping below.
            try
            {
                // Rows come one per position detail, and the grouping below relies on all details
                // of a position arriving next to each other, which the ORDER BY on the position
                // id ensures.
                command.CommandText = @"SELECT document_position.id document_position_id,  
                                            document_position_detail.id document_position_detail_id, document_position_detail.expected_amount detail_expected_amount, 
                                            product.id product_id, product.code product_code, product.name product_name, product.description product_description, product.comparison_code product_comparison_code, 
                                            unit_of_measure.short_code unit_of_measure_short_code, unit_of_measure.allow_decimal unit_of_measure_allow_decimal, 
                                            pt.id product_type_id, pt.short_code product_type_short_code, product.amount_in_pack, product.amount_in_pack_2, product.do_not_print_by_default,
                                            document_position_detail.amount detail_amount, document_position_detail.lot_note, document_position_detail.lot_date_note,
                                            product_serial.serial, product_serial.serial_due_date, document_position_detail.scanned_product_code, document_position_detail.scanned_barcode_full,
                                            product_barcode.barcode product_default_barcode, document_position_note.note document_position_note,
									        locStockFrom.id locStockFrom_id, locStockFrom.code locStockFrom_code, locStockFrom.name locStockFrom_name,
									        locWarehouseStockFrom.id locWarehouseStockFrom_id, locWarehouseStockFrom.code locWarehouseStockFrom_code, 
                                            locWarehouseStockFrom.name locWarehouseStockFrom_name, sys_transaction.event_time,
                                            document_position.int_value_custom document_position_int_value_custom, document_position.int_value_custom_2 document_position_int_value_custom_2, document_position.int_value_custom_3 document_position_int_value_custom_3,
                                            document_position.decimal_value_custom document_position_decimal_value_custom, document_position.decimal_value_custom_2 document_position_decimal_value_custom_2, document_position.decimal_value_custom_3 document_position_decimal_value_custom_3,
                                            document_position.string_value_custom document_position_string_value_custom, document_position.string_value_custom_2 document_position_string_value_custom_2, document_position.string_value_custom_3 document_position_string_value_custom_3,
                                            document_position.datetime_value_custom document_position_datetime_value_custom, document_position.datetime_value_custom_2 document_position_datetime_value_custom_2, document_position.datetime_value_custom_3 document_position_datetime_value_custom_3
                                    FROM document_position  
                                    LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id 
                                    LEFT JOIN product_serial ON document_position_detail.id_product_serial = product_serial.id 
									LEFT JOIN product ON document_position.id_product = product.id 
									LEFT JOIN product_category product_category_1 ON product_category_1.id = product.id_product_category_1 
									LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2
									LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = 1
                                    LEFT JOIN product_type pt ON product.id_product_type = pt.id 
                                    LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id
                                    LEFT JOIN document_position_note ON document_position_note.id_document_position = document_position.id
									LEFT JOIN stock ON document_position_detail.id_stock_from = stock.id
									LEFT JOIN location locStockFrom ON stock.id_location = locStockFrom.id
									LEFT JOIN location locWarehouseStockFrom ON locStockFrom.id_location_root = locWarehouseStockFrom.id
                                    LEFT JOIN sys_transaction ON sys_transaction.id = document_position_detail.idt
                                       WHERE document_position.id_document_head = @id_document_head
                                       ORDER BY document_position.id";

                // The collection is cleared because the command is shared. Only the document head
                // id is needed for this statement.
                command.Parameters.Clear();
                // The head id arrives as a string and is sent as it is, and the database compares
                // it with document_position.id_document_head.
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (positions == null)
                            positions = new List<DocumentPosition>();

                        // A new position starts when the list is empty or the row's position id
                        // differs from the last one added. For example, rows with position ids 5,
                        // 5, 8 give two positions: 5 with two details and 8 with one.
                        if (positions.Count == 0 || positions[positions.Count - 1].position_id != DbCommHelper.GetIntFromReader(reader, "document_position_id"))
                        {
                            DocumentPosition documentPosition;
                            documentPosition = GetDocumentPositionFromReader(reader);

                            if (documentPosition != null)
                            {
                                // Only positions that GetDocumentPositionFromReader returns as
                                // non-null are added to the list.
                                positions.Add(documentPosition);
                            }
                        }

                        // Every row, including the first row of a new position, also supplies a
                        // detail that is added to the last position. A position without details
                        // still comes back as one row from the LEFT JOIN, with null detail
                        // columns, and that row is passed to GetDocumentPositionDetail like any
                        // other.
                        if (positions.Count > 0)
                        {
                            // The detail list is created lazily as a BindingList the first time a
                            // position receives a detail.
                            if (positions[positions.Count - 1].positionDetailsDataList == null)
                                positions[positions.Count - 1].positionDetailsDataList = new System.ComponentModel.BindingList<DocumentPositionDetail>();

                            positions[positions.Count - 1].positionDetailsDataList.Add(GetDocumentPositionDetail(reader));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. Positions built before the failure are still
                // returned.
                Log.Error("GetResponseDocumentPosition -> exception: " + ex.Message);
            }
            return positions;
        }

        /// <summary>
        /// Method which returns information used for product history for viewing
        /// </summary>
        public List<ResponseProductHistory> GetResponseViewProductHistory(string productCode, string warehouseId, string serial, string dateFrom, string dateTo, string numberOfRows, bool includeTransferStockRows, SqlCommand command, SqlConnection connection)
        {
            // Created up front, so the caller always gets a list and never null, including when
            // the product code is missing or a query fails.
            List<ResponseProductHistory> history = new List<ResponseProductHistory>();
            string whClause = "";

            List<string> whClauses = new List<string>();
            try
            {
                command.Parameters.Clear();

                // @is_default feeds the product_barcode_default join, so the default_barcode
                // column shows only the barcode flagged as default.
                command.Parameters.AddWithValue("@is_default", 1);

                if (string.IsNullOrEmpty(productCode))
                {
                    // The throw is caught by this method's own catch block, which logs "Missing
                    // product" and returns the empty list.
                    throw new Exception("Missing product");
                }

                // Matches exactly, without wildcards, on the product code or on any of the
                // product's barcodes. The plain product_barcode join has no is_default condition,
                // so a secondary barcode finds the same history as the code.
                whClauses.Add(" (product.code = @product_code OR product_barcode.barcode = @product_code) ");
                command.Parameters.AddWithValue("@product_code", productCode);

                if (!string.IsNullOrEmpty(warehouseId))
                {
                    // The warehouse id is matched against the head's source and destination
                    // locations and against the root warehouse of the detail's source stock
                    // location.
                    whClauses.Add(" (locFrom.id = @warehouseId OR locTo.id = @warehouseId OR locWarehouseStockFrom.id = @warehouseId) ");
                    command.Parameters.AddWithValue("@warehouseId", warehouseId);
                }

                if (!string.IsNullOrEmpty(serial))
                {
                    // An exact serial match on the detail's product serial. When serial is empty,
                    // documents for every serial of the product are included.
                    whClauses.Add(" product_serial.serial = @serial ");
                    command.Parameters.AddWithValue("@serial", serial);
                }

                if (!string.IsNullOrEmpty(dateTo))
                {
                    DateTime dt;
                    // The dates are parsed with DateTime.TryParse. Text that fails to parse is
                    // silently ignored, and no bound is applied for it.
                    if (DateTime.TryParse(dateTo, out dt))
                    {
                        // Both bounds test stIdt, the closing transaction, so once a date is
                        // given, documents with no closing transaction have a NULL time and drop
                        // out. No end-of-day time is added here, so a date-only dateTo leaves out
                        // that day itself.
                        whClauses.Add(" stIdt.event_time < @dateTo ");
                        command.Parameters.AddWithValue("@dateTo", dt);
                    }
                }

                if (!string.IsNullOrEmpty(dateFrom))
                {
                    DateTime dt;
                    if (DateTime.TryParse(dateFrom, out dt))
                    {
                        whClauses.Add(" stIdt.event_time > @dateFrom ");
                        command.Parameters.AddWithValue("@dateFrom", dt);
                    }
                }

                // The product condition is always present, so a WHERE is always built here.
                if (whClauses != null && whClauses.Count > 0)
                {
                    whClause = " WHERE " + string.Join(" AND ", whClauses);
                }

                // topRows is filled by int.TryParse on the next line. An empty or non-numeric
                // numberOfRows gives no TOP clause.
                int topRows;
                // There is one row per position detail. The plain product_barcode join is used
                // only for filtering and none of its columns are selected, so a product with
                // several barcodes yields identical rows, which DISTINCT folds into one. The
                // expected amount comes from the linked picking_position_detail rather than from
                // document_position_detail.
                command.CommandText = @"SELECT DISTINCT " + (int.TryParse(numberOfRows, out topRows) ? " TOP " + topRows + " " : "") + @" document_head.id document_head_id, document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number erp_head_number, document_head.id_status document_head_id_status, 
                                        document_erp_setting.title document_erp_title, document_erp_setting.id Document_erp_setting_id, document_erp_setting.id_document_type Document_type_id,
                                        document_head.id_customer document_head_id_customer, receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, 
                                        payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, locFrom.name document_head_lFrom_name, locTo.name document_head_lTo_name, 
                                        locFrom.code document_head_locFrom_code, locTo.code document_head_locTo_code, document_head.id_location_from document_head_lFrom_id, document_head.id_location_to document_head_lTo_id,  
                                        create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt, close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt,
                                        document_position.id document_position_id, document_head.marked_exported, stMarkedExported.event_time AS marked_exported_dt,
                                        document_position_detail.id document_position_detail_id, picking_position_detail.expected_amount detail_expected_amount, 
                                        product.id product_id, product.code product_code, product.name product_name, product_barcode_default.barcode default_barcode, product.comparison_code,
                                        document_position_detail.amount detail_amount, product_serial.serial, product_serial.serial_due_date, document_position_note.note document_position_note,
									    locStockFrom.id locStockFrom_id, locStockFrom.code locStockFrom_code, locStockFrom.name locStockFrom_name,
									    locWarehouseStockFrom.id locWarehouseStockFrom_id, locWarehouseStockFrom.code locWarehouseStockFrom_code, locWarehouseStockFrom.name locWarehouseStockFrom_name,
                                        locStockTo.id locStockTo_id, locStockTo.code locStockTo_code, locStockTo.name locStockTo_name,
									    locWarehouseStockTo.id locWarehouseStockTo_id, locWarehouseStockTo.code locWarehouseStockTo_code, locWarehouseStockTo.name locWarehouseStockTo_name
                                        FROM document_head  
                                        LEFT JOIN location locFrom ON document_head.id_location_from = locFrom.id  
                                        LEFT JOIN location locTo ON document_head.id_location_to = locTo.id  
                                        LEFT JOIN customer receiver ON receiver.id = document_head.id_customer  
                                        LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer  
                                        LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                        LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                        LEFT JOIN sys_transaction stMarkedExported ON document_head.marked_exported_idt = stMarkedExported.id 
                                        LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                        LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker 
                                        LEFT JOIN document_position ON document_position.id_document_head = document_head.id 
                                        LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id 
                                        LEFT JOIN product_serial ON document_position_detail.id_product_serial = product_serial.id 
                                        LEFT JOIN product ON document_position.id_product = product.id 
                                        LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id
                                        LEFT JOIN document_position_note ON document_position_note.id_document_position = document_position.id
                                        LEFT JOIN stock stockFrom ON document_position_detail.id_stock_from = stockFrom.id
                                        LEFT JOIN location locStockFrom ON stockFrom.id_location = locStockFrom.id
                                        LEFT JOIN location locWarehouseStockFrom ON locStockFrom.id_location_root = locWarehouseStockFrom.id 
                                        LEFT JOIN stock stockTo ON document_position_detail.id_stock_to = stockTo.id
                                        LEFT JOIN location locStockTo ON stockTo.id_location = locStockTo.id
                                        LEFT JOIN location locWarehouseStockTo ON locStockTo.id_location_root = locWarehouseStockTo.id 
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting
                                        LEFT JOIN picking_position_detail ON picking_position_detail.id = document_position_detail.id_picking_position_detail
                                        LEFT JOIN product_barcode ON product_barcode.id_product = document_position.id_product
										LEFT JOIN product_barcode product_barcode_default ON product_barcode_default.id_product = document_position.id_product AND product_barcode_default.is_default = @is_default
                                        " + whClause;

                // The reader is disposed before the helper calls below run on the same command,
                // which they need since a connection without MARS allows one open reader at a
                // time.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        history.Add(GetProductHistoryFromReader(reader));
                    }
                }

                // Inventory rows are appended after the document rows, using the same raw filter
                // strings and the same command. The combined list is not sorted or re-limited
                // here.
                history.AddRange(GetProductHistoryFromInventory(productCode, warehouseId, serial, dateFrom, dateTo, numberOfRows, command));
                if (includeTransferStockRows)
                    history.AddRange(GetProductHistoryFromLocationMove(productCode, warehouseId, serial, dateFrom, dateTo, numberOfRows, command));
            }
            catch (Exception ex)
            {
                // The message is logged, and rows gathered before the failure, from any of the
                // three sources, stay in the returned list.
                Log.Error("GetResponseViewProductHistory -> exception: " + ex.Message);
            }

            return history;
        }

    }
}
