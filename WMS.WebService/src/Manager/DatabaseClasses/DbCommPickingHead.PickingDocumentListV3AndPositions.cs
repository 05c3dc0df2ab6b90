/*
 * Reads picking documents and their positions through a SqlCommand supplied by the caller; every
 * statement, the bulk copy and both session temp tables share that command's connection and
 * transaction. The document-list method first gives a sort_order to active heads that have none.
 * It then, when product filters are given, gathers matching head ids into #PickingHeadId, builds a
 * parameterized WHERE clause from the filter object and runs one wide select. Joined rows are
 * folded into one result per head, and workers are then loaded for the list. The two position
 * methods read one head's positions joined with their details and group the detail rows under
 * their position. Each method resets the command's parameters and text, so one command cannot
 * serve two of these calls at the same time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
//using WMS.Domain.Response.ERP_Response;
using WMS.WebService.SupportClasses;
//using WMS.Domain.Manager.BarcodeCarrier;
//using WMS.WebService.Manager.WMSClasses;
using Transaction = System.Transactions.Transaction;
using System.Data;
using WMS.Domain;
using WMS.Domain.Android.Response;
using System.Transactions;
//using WMS.WebService.Classes;
//using WMS.Domain.Response.WMS_ResponeNormal;
//using WMS.Domain.Response.Machine;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.Domain.Enumerators;
//using WMS.Domain.Manager.Helper;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommPickingHead
    {
        /// <summary>
        /// Runs in three phases on the one command: fill missing sort orders, optionally build the
        /// #PickingHeadId id set, then run the filtered main select. Returns null rather than an
        /// empty list when no head matches. A null parameters object skips every filter, and the
        /// select then returns all heads with no TOP limit.
        /// </summary>
        public List<ResponseDocumentFull> GetResponsePickingDocumentList_v3(PickingFilterParameters parameters, SqlCommand command)
        {
            // Holds the id-only list during the sort phase. It is reset to null before the main
            // query, which builds a fresh list.
            List<ResponseDocumentFull> head = null;
            // Stays empty until the final assembly, so the WHERE clause is built only from
            // wherecondition.
            var where = "";
            // Main-query predicates, joined with AND. Each one that uses a parameter adds it to
            // the command alongside.
            var wherecondition = new List<string>();
            // Predicates for the #PickingHeadId insert, applied to the product, serial, barcode
            // and transaction joins.
            List<string> wherePickingHeadId = new List<string>();
            string joinPickingHeadId = "";
            // Set by any product-level filter. It adds the LEFT JOIN to #PickingHeadId in the main
            // select and adds its IS NOT NULL predicate.
            bool wasJoin = false;


            

            // START nastaví sort_order pro doklady která neměli zadáno sort_order


            // Update sortu na None Null
            command.CommandText = "SELECT id FROM picking_head WHERE sort_order IS NULL AND id_status = @id_status";
            // The clear removes whatever parameters the caller left on the shared command before
            // it is reused.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_DOCUMENT);

            // Only the id column is read here. Each id is wrapped in a ResponseDocumentFull so the
            // list can feed the bulk insert below.
            using (SqlDataReader reader = command.ExecuteReader())
            {

                while (reader.Read())
                {
                    // The list is created lazily, so it stays null when no active head lacks a
                    // sort order, and the whole sort block is then skipped.
                    if (head == null)
                        head = new List<ResponseDocumentFull>();

                    PickingHead pickingHead = new PickingHead();

                    pickingHead.picking_head_id = DbCommHelper.GetIntFromReader(reader, "id");

                    ResponseDocumentFull res = new ResponseDocumentFull()
                    {
                        pickingHead = pickingHead,

                    };
                    head.Add(res);

  

                }
            }

            // Reached only when at least one active head has a NULL sort_order. Otherwise no temp
            // table is created and nothing is updated.
            if (head != null && head.Count > 0)
            {
                // Temporary table pro bulk insert
                command.Parameters.Clear();
                // #TempSortUpdate is a session temp table. The IF guard reuses it if it already
                // exists on this connection rather than failing on CREATE.
                command.CommandText = "IF OBJECT_ID('tempdb..#TempSortUpdate') IS NULL CREATE TABLE #TempSortUpdate (id INT, sort_order INT)";
                command.ExecuteNonQuery();
                command.Parameters.Clear();

                // Zjištění kolik 
                command.CommandText = "SELECT COALESCE(MAX(sort_order), 0) + 1 FROM picking_head";
                // The next number is taken from the maximum over all picking_head rows, whatever
                // their status, so new numbers come after every existing one. Example: the highest
                // sort_order is 7 and three active heads have none; they get 8, 9 and 10.
                int currentSortOrder = Convert.ToInt32(command.ExecuteScalar());

                // Temporary tabulka
                DataTable tempTable = new DataTable();
                // The column names and order must match #TempSortUpdate, because SqlBulkCopy maps
                // by ordinal when no mappings are set.
                tempTable.Columns.Add("id", typeof(int));
                tempTable.Columns.Add("sort_order", typeof(int));

                // Naplnění temporary tabulky daty
                foreach (var document in head)
                {
                    // The postfix increment gives each head the current value and then advances
                    // it. Heads are numbered in the order the earlier reader returned them.
                    tempTable.Rows.Add(document.pickingHead.picking_head_id, currentSortOrder++);
                }

                // Bulk insert Temporary table data do SQL 
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(command.Connection, SqlBulkCopyOptions.Default, command.Transaction))
                {
                    // The bulk copy is passed command.Transaction, so its rows are written in the
                    // same transaction as the surrounding statements and are visible to the UPDATE
                    // that follows.
                    bulkCopy.DestinationTableName = "#TempSortUpdate";
                    bulkCopy.WriteToServer(tempTable);
                }

                // přiřazení sortu na picking_head
                command.CommandText = @"UPDATE ph
                                        SET ph.sort_order = t.sort_order
                                        FROM picking_head ph
                                        INNER JOIN #TempSortUpdate t ON ph.id = t.id";
                // The UPDATE joins on id, so any rows a previous run left in the table also
                // get applied. That is why the table is dropped right after.
                command.Parameters.Clear();
                // Only heads listed in the temp table are changed. Heads that already had a
                // sort_order keep it.
                command.ExecuteNonQuery();

                // Vyčištění , smazání temporary tabulky
                command.CommandText = "IF OBJECT_ID('tempdb..#TempSortUpdate') IS NOT NULL DROP TABLE #TempSortUpdate";
                command.ExecuteNonQuery();
            }
            // Clearing the list keeps the id-only entries from the sort phase out of the returned
            // result.
            head = null;
            // The clear leaves the command empty before the filter parameters are added.
            command.Parameters.Clear();




            // update nesortovaných dokladů konec 
            /////////////////// ABY DOKLADY SE NEPŘEPISOVALY MEZI SEBOU TAK SE ZADÁVÁ SORTUPDATE ZÁPIS KDYŽ DOKLAD NEMÁ SORT, JINAK JE UŽ DOKLAD PŘIŘAZEN 




            command.Parameters.AddWithValue("@is_default", 1);
            // Stays empty unless numberOfRows is set, so by default the select has no row limit.
            string top = "";
            // With null parameters, no filter predicate is added and the main select runs
            // unfiltered.
            if (parameters != null)
            {

                
                #region par.productCode
                // Product-level filters need the position, detail, product, serial and barcode
                // joins. Those multiply rows, so matching heads are gathered into a distinct id
                // set in #PickingHeadId instead of being joined into the main query.
                bool joinPickingHead = false;
                if (!string.IsNullOrEmpty(parameters.productCode))
                {
                    joinPickingHead = true;
                    wasJoin = true;
                    // Product filters match anywhere in the value. Example: productCode "AB" is
                    // sent as "%AB%" and matches a code such as "XAB1".
                    wherePickingHeadId.Add(" (product.code LIKE @product_code) ");
                    command.Parameters.AddWithValue("@product_code", String.Format("%{0}%", parameters.productCode));
                }
                #endregion

                #region productName
                if (!string.IsNullOrEmpty(parameters.productName))
                {
                    joinPickingHead = true;
                    wasJoin = true;
                    wherePickingHeadId.Add(" (product.name LIKE @product_name) ");
                    command.Parameters.AddWithValue("@product_name", String.Format("%{0}%", parameters.productName));
                }
                #endregion
                #region productSerialOrLot
                if (!string.IsNullOrEmpty(parameters.productSerialOrLot))
                {
                    joinPickingHead = true;
                    wasJoin = true;
                    // The serial filter matches product_serial through the position detail, so a
                    // head matches when any of its details carries a matching serial.
                    wherePickingHeadId.Add(" (product_serial.serial LIKE @product_serial) ");
                    command.Parameters.AddWithValue("@product_serial", String.Format("%{0}%", parameters.productSerialOrLot));
                }
                #endregion
                #region productBarcode
                if (!string.IsNullOrEmpty(parameters.productBarcode))
                {
                    joinPickingHead = true;
                    wasJoin = true;
                    wherePickingHeadId.Add(" (product_barcode.barcode LIKE @product_barcode) ");
                    command.Parameters.AddWithValue("@product_barcode", String.Format("%{0}%", parameters.productBarcode));
                }
                #endregion
                #region productType
                if (parameters.productType.HasValue)
                {
                    joinPickingHead = true;
                    wasJoin = true;
                    // The product type is an exact match on product.id_product_type, not a LIKE.
                    wherePickingHeadId.Add(" product.id_product_type = @id_product_type ");
                    command.Parameters.AddWithValue("@id_product_type", parameters.productType);
                }
                #endregion

                #region OnlyJoin
                // The date bounds are added to the id-set query only when a product filter is
                // present. Then both this query and the main query apply them.
                if (joinPickingHead)
                {
                    #region par.insertDtFrom
                    // In the id set, the lower bound is a strict comparison on the event_time of
                    // the head's sys_transaction row (joined via picking_head.idt), not on
                    // picking_head.insert_date.
                    if (parameters.insertDtFrom != DateTime.MinValue)
                    {
                        wherePickingHeadId.Add(" sys_transaction.event_time > @document_head_insert_date_from ");
                        command.Parameters.AddWithValue("@document_head_insert_date_from", parameters.insertDtFrom);
                    }
                    #endregion

                    #region par.insertDtTo
                    // Here insertDtTo is used as given, with no end-of-day time added. Only
                    // DateTime.MinValue counts as unset in this block.
                    if (parameters.insertDtTo != DateTime.MinValue)
                    {
                        wherePickingHeadId.Add(" sys_transaction.event_time < @document_head_insert_date_to ");
                        command.Parameters.AddWithValue("@document_head_insert_date_to", parameters.insertDtTo);
                    }
                    #endregion
                    // At least one product predicate is always present whenever this block runs,
                    // so the insert always has a WHERE clause.
                    if (wherePickingHeadId != null && wherePickingHeadId.Count > 0)
                    {
                        joinPickingHeadId = " WHERE " + String.Join(" AND ", wherePickingHeadId);
                    }

                    // This is also a session temp table. It is created by a command without
                    // parameters so that it outlives the parameterized batch. It is dropped only
                    // after the main query.
                    using (SqlCommand createCommand = new SqlCommand("IF OBJECT_ID('tempdb..#PickingHeadId') IS NULL CREATE TABLE #PickingHeadId (id int)", command.Connection, command.Transaction))
                    {
                        createCommand.ExecuteNonQuery();
                    }
                    // SELECT DISTINCT folds the many rows that the position, detail, serial and
                    // barcode joins produce per head into one id each.
                    command.CommandText = @"
                        INSERT INTO #PickingHeadId SELECT DISTINCT picking_head.id
						FROM picking_head 
						LEFT JOIN picking_position ON picking_position.id_picking_head = picking_head.id
                        LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id
                        LEFT JOIN product ON product.id = picking_position.id_product
                        LEFT JOIN product_serial ON picking_position_detail.id_product_serial = product_serial.id
                        LEFT JOIN product_barcode product_barcode ON product_barcode.id_product = product.id
                        LEFT JOIN sys_transaction ON sys_transaction.id = picking_head.idt
                        " + joinPickingHeadId;
                    // The product and date parameters must still be on the command at this point,
                    // because the insert references them.
                    command.ExecuteNonQuery();
                    // The clear drops the id-set parameters and @is_default. The main query's
                    // parameters are then added from scratch below.
                    command.Parameters.Clear();
                }

                #endregion
                #region par.documentStatus
                if (parameters.documentStatus.HasValue)
                {
                    // A status of -1 means no status filter. Any other value is an exact match on
                    // picking_head.id_status.
                    if (parameters.documentStatus.Value == -1)
                    {
                        //do nothing v pozadavku ZAD-1365
                    }
                    else
                    {
                        wherecondition.Add(" picking_head.id_status = @picking_head_id_status ");
                        command.Parameters.AddWithValue("@picking_head_id_status", parameters.documentStatus.Value);
                    }
                }
                #endregion
                #region par.documentType
                if (parameters.documentType.HasValue)
                {
                    // As with status, -1 leaves the document type unfiltered.
                    if (parameters.documentType.Value == -1)
                    {
                        
                    }
                    else
                    {
                        // The document type is reached through picking_head_erp_settings, so a
                        // head whose ERP setting has no matching document type row never matches
                        // this predicate.
                        wherecondition.Add(" picking_head_document_type.id = @picking_head_document_type_id ");
                        command.Parameters.AddWithValue("@picking_head_document_type_id", parameters.documentType.Value);
                        
                    }
                }
                #endregion
                #region par.pickingErpHead
                if (!string.IsNullOrEmpty(parameters.pickingErpHead))
                {
                    // The ERP head number matches anywhere in the value, like the product filters.
                    wherecondition.Add(" picking_head.erp_head LIKE @picking_head_erp_head ");
                    command.Parameters.AddWithValue("@picking_head_erp_head", String.Format("%{0}%", parameters.pickingErpHead));
                }
                #endregion

                #region par.insertDtFrom
                if (parameters.insertDtFrom != DateTime.MinValue)
                {
                        // A strict lower bound on picking_head.insert_date; a head inserted
                        // exactly at insertDtFrom is excluded.
                        wherecondition.Add(" picking_head.insert_date > @picking_head_insert_date_from ");
                        command.Parameters.AddWithValue("@picking_head_insert_date_from", parameters.insertDtFrom);
                }
                #endregion

                #region par.insertDtTo
                // Here "not set" is DateTime.MaxValue or default(DateTime); the latter would
                // give 0001-01-01 23:59:59, which is below the SQL Server datetime range.
                if (parameters.insertDtTo != DateTime.MaxValue && parameters.insertDtTo != DateTime.MinValue)
                {
                    wherecondition.Add(" picking_head.insert_date < @picking_head_insert_date_to ");
                    // 23:59:59 is added to the upper bound so a date given at midnight covers that
                    // whole day. Example: a To date of midnight on some day becomes 23:59:59 of
                    // the same day, and the comparison stays strict.
                    command.Parameters.AddWithValue("@picking_head_insert_date_to", (parameters.insertDtTo.Add(new TimeSpan(23, 59, 59))));
                }
                #endregion

                #region par.customerCodeOrName
                if (!string.IsNullOrEmpty(parameters.customerCodeOrName))
                {
                    // One text is matched against the code and name of both the receiver and its
                    // payer customer. Payer is joined through receiver.id_customer_payer, so it is
                    // NULL when the receiver has no payer.
                    wherecondition.Add(" ((receiver.erp_code LIKE @customer_code_or_name OR receiver.name LIKE @customer_code_or_name) OR (payer.erp_code LIKE @customer_code_or_name OR payer.name LIKE @customer_code_or_name)) ");
                    command.Parameters.AddWithValue("@customer_code_or_name", String.Format("%{0}%", parameters.customerCodeOrName));
                }
                #endregion

                #region par.warehouseCodeOrName
                if (!string.IsNullOrEmpty(parameters.warehouseCodeOrName))
                {
                    // Checks the barcode and name of both the source and target locations. This
                    // predicate reads locFrom.barcode, while the select lists locFrom.code.
                    wherecondition.Add(" (locFrom.barcode LIKE @warehouse_code_or_name OR locFrom.name LIKE @warehouse_code_or_name " +
                        " OR locTo.barcode LIKE @warehouse_code_or_name OR locTo.name LIKE @warehouse_code_or_name) ");
                    command.Parameters.AddWithValue("@warehouse_code_or_name", String.Format("%{0}%", parameters.warehouseCodeOrName));
                }
                #endregion

                #region parAnalytics

                if (!string.IsNullOrEmpty(parameters.analyticsCodeOrName))
                {

                    // The analytic row is joined on analytic.code = picking_head.analytic_id, so
                    // this filters through that code match.
                    wherecondition.Add(" (analytic.name LIKE @analytic_code_or_name OR analytic.code LIKE @analytic_code_or_name) ");
                    command.Parameters.AddWithValue("@analytic_code_or_name", String.Format("%{0}%", parameters.analyticsCodeOrName));

                }

                #endregion
                #region par.picking_head_id
                if (parameters.picking_head_id.HasValue)
                {
                    wherecondition.Add(" picking_head.id = @picking_head_id ");
                    // An exact head id. Combined with the other predicates, it returns that head
                    // only if it also passes them.
                    command.Parameters.AddWithValue("@picking_head_id", parameters.picking_head_id);
                }
                #endregion
                
                #region par.document_erp_settings_id
                if (parameters.document_erp_settings_id.HasValue)
                {
                    wherecondition.Add(" picking_head.id_document_erp_setting = @id_document_erp_setting ");
                    command.Parameters.AddWithValue("@id_document_erp_setting", parameters.document_erp_settings_id);
                }
                #endregion

                #region par.warehouse_id
                if (parameters.warehouse_id.HasValue)
                {
                    // A single warehouse id matches a head whether it is the source or the target
                    // location.
                    wherecondition.Add(" (picking_head.id_location_from = @warehouse_id  OR picking_head.id_location_to = @warehouse_id) ");
                    command.Parameters.AddWithValue("@warehouse_id", parameters.warehouse_id);
                }
                #endregion

                #region parameters.searchText
                if (parameters.searchText != null && parameters.searchText.Trim().Length > 0)
                {
                    // searchText is a prefix match, unlike the %value% filters above.
                    // picking_head.id is compared with LIKE as text, so "12" matches ids 12, 120
                    // and 1234.
                    wherecondition.Add(@"( picking_head.erp_head LIKE @search_erp_head 
                                        OR picking_head.id LIKE @search_picking_id 
                                        OR receiver.erp_code LIKE @search_customer_erp_code 
                                        OR payer.erp_code LIKE @search_customer_erp_code 
                                        OR receiver.name LIKE @search_customer_name 
                                        OR payer.name LIKE @search_customer_name
                                        )");
                    // Four parameters carry the same prefix value, one per group of columns in the
                    // OR block above.
                    command.Parameters.AddWithValue("@search_erp_head", String.Format("{0}%", parameters.searchText));
                    command.Parameters.AddWithValue("@search_picking_id", String.Format("{0}%", parameters.searchText));
                    command.Parameters.AddWithValue("@search_customer_erp_code", String.Format("{0}%", parameters.searchText));
                    command.Parameters.AddWithValue("@search_customer_name", String.Format("{0}%", parameters.searchText));
                }
                #endregion

                #region parameters.onlyBookkeepingTypeProduct
                if (parameters.onlyBookkeepingTypeProduct)
                {
                    // The main query does not join product, so it is reached through the
                    // document's positions.
                    wherecondition.Add(" EXISTS (SELECT 1 FROM picking_position INNER JOIN product ON product.id = picking_position.id_product WHERE picking_position.id_picking_head = picking_head.id AND product.id_bookkeeping_type = @bookkeeping_type_product) ");
                    // The value 1 is bound as a parameter instead of being written into the SQL
                    // text.
                    command.Parameters.AddWithValue("@bookkeeping_type_product", 1);
                }
                #endregion

                #region parametrs.numberOfRows
                if (parameters.numberOfRows.HasValue)
                {
                    // The value is formatted straight into the SQL, e.g. 50 gives " TOP 50 ". It
                    // limits joined rows returned by the select, before they are folded per head.
                    top = string.Format(" TOP {0} ", parameters.numberOfRows);
                }
                #endregion

                #region forRoutePlan
                if (parameters.forRoutePlan)
                {
                    // With the LEFT JOIN, a head matches when it has no proof-of-delivery row or
                    // that row has no route plan.
                    wherecondition.Add(" picking_head_proof_of_delivery.id_route_plan IS NULL ");
                }
                #endregion

                // The two custom fields are prefix matches and are skipped when the value is only
                // whitespace.
                if (parameters.customField1 != null && parameters.customField1.Trim().Length > 0)
                {
                    wherecondition.Add(" picking_head.custom_field_1 LIKE @customField1 ");
                    command.Parameters.AddWithValue("@customField1", String.Format("{0}%", parameters.customField1));
                }

                if (parameters.customField2 != null && parameters.customField2.Trim().Length > 0)
                {
                    wherecondition.Add(" picking_head.custom_field_2 LIKE @customField2 ");
                    command.Parameters.AddWithValue("@customField2", String.Format("{0}%", parameters.customField2));
                }

                // orderType is a comma-separated list of ERP setting ids, compared against
                // picking_head_erp_settings.id.
                if (parameters.orderType != null && parameters.orderType.Trim().Length > 0)
                {
                    List<string> orderTypeParams = new List<string>();
                    // Each piece is trimmed and parsed, and pieces that are not integers are
                    // ignored. Example: "3, x,5" binds @order_type_0 = 3 and @order_type_1 = 5.
                    foreach (string orderTypeValue in parameters.orderType.Split(','))
                    {
                        int orderTypeId;
                        if (int.TryParse(orderTypeValue.Trim(), out orderTypeId))
                        {
                            // Parameter names are numbered by the count of values accepted so far,
                            // so skipped pieces leave no gaps.
                            string orderTypeParam = "@order_type_" + orderTypeParams.Count;
                            orderTypeParams.Add(orderTypeParam);
                            command.Parameters.AddWithValue(orderTypeParam, orderTypeId);
                        }
                    }
                    // If orderType is non-empty but no piece parses, "1 = 0" is added and the
                    // query returns no rows instead of ignoring the filter.
                    wherecondition.Add(orderTypeParams.Count > 0
                        ? " picking_head_erp_settings.id IN (" + String.Join(", ", orderTypeParams) + ") "
                        : " 1 = 0 ");
                }

                if (wasJoin)
                {
                    // The #PickingHeadId join is a LEFT JOIN, so this IS NOT NULL test is what
                    // turns it into a filter on the product-matched ids.
                    wherecondition.Add(" #PickingHeadId.id IS NOT NULL ");
                }


            }
            // `where` is still empty here, so the first branch always builds the clause and the
            // else branch is never reached.
            if (wherecondition != null && wherecondition.Count > 0)
            {
                if (string.IsNullOrEmpty(where))
                {
                    where = " WHERE " + String.Join(" AND ", wherecondition);
                }
                else
                {
                    where = where + " AND " + String.Join(" AND ", wherecondition);
                }
            }

            // Every join is a LEFT JOIN, so a head appears even without a link, customer, location
            // or route. The ORDER BY puts heads that have a picking_head_link row first, then
            // heads with a sort_order in ascending order, then heads without one, with ties broken
            // by ERP insert date or, when that is NULL, insert date.
            command.CommandText = "SELECT " + top + @" picking_head.id picking_head_id, picking_head.erp_head picking_head_erp_head, picking_head.erp_insert_date picking_head_erp_insert_date, picking_head.insert_date picking_head_insert_date, picking_head.id_delivery_method picking_head_id_delivery_method, 
                                    picking_head.sort_order picking_head_sort_order, delivery_method.name delivery_method_name, picking_head.id_customer picking_head_id_customer, picking_head.note picking_head_note, picking_head.internal_note picking_head_internal_note, 
                                    picking_head.id_status picking_head_id_status, picking_head.allow_partial picking_head_allow_partial, picking_head.confirmed picking_head_confirmed, picking_head.expected_delivery_date, picking_head.prepare_package_date, picking_head.cargo_erp_order_link_type,
                                    document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, document_head.id_status document_head_id_status, 
                                    receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number, 
                                    payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, payer.email customer_payer_email, payer.tax_number customer_payer_tax_number, 
                                    department.name department_name, department.id department_id, department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number,
                                    locFrom.name picking_head_lFrom_name, locTo.name picking_head_lTo_name, locFrom.code picking_head_locFrom_code, locTo.code picking_head_locTo_code, picking_head.id_location_from picking_head_lFrom_id, picking_head.id_location_to picking_head_lTo_id, 
                                    document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type, analytic.name analytic_name, analytic.code analytic_code, picking_head_link.id_document_head,
                                    locWarehouseStockFrom.id locWarehouseStockFrom_id, locWarehouseStockFrom.code locWarehouseStockFrom_code, locWarehouseStockFrom.name locWarehouseStockFrom_name, 
                                    payment_method.name payment_method_name, picking_head.custom_field_1, picking_head.custom_field_1_date, picking_head.custom_field_2, picking_head.custom_field_2_date, picking_head.id_document_erp_setting picking_id_document_erp_setting,
                                    picking_head.blocked_in_erp, picking_head_erp_settings.erp_document_type, picking_head_erp_settings.title document_erp_setting_title, picking_head.return_by_date, picking_head.contractor_name, picking_head.contractor_address,
                                    route_plan.id route_id, route_plan.name route_name, route_plan.id_truck, truck.name truck_name, route_plan.id_worker route_plan_worker_id, worker.full_name route_plan_worker_name,
                                    route_plan.route_date, route_plan.preparation_date, truck.registry_number, route_plan.id_status route_plan_status, receiver.region customer_receiver_region,
                                    payer.region customer_payer_region, department.region customer_department_region, picking_head.cost_center_id, picking_head.cost_unit_id, picking_head.confirmed_date
                                    FROM picking_head 
                                    LEFT JOIN picking_head_link ON picking_head.id = picking_head_link.id_picking_head 
                                    LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head 
                                    LEFT JOIN document_erp_setting picking_head_erp_settings ON picking_head_erp_settings.id = picking_head.id_document_erp_setting 
                                    LEFT JOIN document_type picking_head_document_type ON picking_head_document_type.id = picking_head_erp_settings.id_document_type 
                                    LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id 
                                    LEFT JOIN location locFrom ON picking_head.id_location_from = locFrom.id 
                                    LEFT JOIN location locTo ON picking_head.id_location_to = locTo.id 
                                    LEFT JOIN customer receiver ON receiver.id = picking_head.id_customer 
                                    LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer 
                                    LEFT JOIN customer department ON picking_head.id_customer_department = department.id 
                                    LEFT JOIN delivery_method ON delivery_method.id = picking_head.id_delivery_method 
                                    LEFT JOIN location locWarehouseStockFrom ON locFrom.id_location_root = locWarehouseStockFrom.id   
                                    LEFT JOIN payment_method on picking_head.id_payment_method = payment_method.id 
                                    LEFT JOIN analytic on analytic.code = picking_head.analytic_id
                                    LEFT JOIN picking_head_proof_of_delivery ON picking_head_proof_of_delivery.id_picking_head = picking_head.id
                                    LEFT JOIN route_plan ON route_plan.id = picking_head_proof_of_delivery.id_route_plan
                                    LEFT JOIN worker ON worker.id = route_plan.id_worker
                                    LEFT JOIN truck ON truck.id = route_plan.id_truck
                                    "+(wasJoin ? "LEFT JOIN #PickingHeadId ON #PickingHeadId.id = picking_head.id" : "")+@"
                                    " + where + @" 
                                    ORDER BY CASE WHEN picking_head_link.id IS NOT NULL THEN 0 ELSE 1 END, CASE WHEN picking_head.sort_order IS NULL THEN 1 ELSE 0 END, picking_head.sort_order, COALESCE(picking_head.erp_insert_date, picking_head.insert_date) ASC ";

            // One head can return several rows, for example through picking_head_link or
            // picking_head_proof_of_delivery. Each row is read here and folded below.
            using (SqlDataReader reader = command.ExecuteReader())
            {

                while (reader.Read())
                {
                    if (head == null)
                        head = new List<ResponseDocumentFull>();

                    // A row starts a new result only when its picking_head_id differs from the
                    // last head added. Rows for the same head that arrive consecutively are
                    // skipped after the first one.
                    if (head.Count == 0 || head[head.Count - 1].pickingHead.picking_head_id != DbCommHelper.GetIntFromReader(reader, "picking_head_id"))
                    {
                        // Both the document head and the picking head are built from the first row
                        // of each head's group.
                        DocumentHead dochead = GetDocumentHeadFromReader(reader);
                        PickingHead pickingHead = GetPickingHeadFromReader(reader);

                        head.Add(new ResponseDocumentFull()
                        {
                            Head = dochead,
                            pickingHead = pickingHead
                        });
                    }
                }
            }

            // The drop runs after the reader is disposed, because the connection must be free
            // before another command runs on it. The IF guard makes it a no-op when no product
            // filter created the table.
            command.CommandText = "IF OBJECT_ID('tempdb..#PickingHeadId') IS NOT NULL DROP TABLE #PickingHeadId";
            command.ExecuteNonQuery();

            if (head != null && head.Count > 0)
            {
                // Workers are loaded for the whole list in one call on the same command. It is
                // skipped when nothing was found.
                getWorkersOnPickingDocument(head, command);
            }

            // This returns null, not an empty list, when no head passes the filters.
            return head;
        }




        /// <summary>
        /// Returns the positions of one head, each with its detail rows. It returns null when the
        /// head has no positions.
        /// </summary>
        public BindingList<PickingPosition> GetResponsePickingPositionsForDocument(string pickingHeadId, SqlCommand command)
        {
            BindingList<PickingPosition> poslist = null;

            command.Parameters.Clear();
            // A null id is sent as DBNull. Under default ANSI null handling, "= NULL" matches
            // nothing, so the method then returns null.
            command.Parameters.AddWithValue("@id_picking_head", pickingHeadId ?? (object)DBNull.Value);

            // The barcode join is limited to barcodes whose is_default equals this parameter,
            // giving the position its default barcode.
            command.Parameters.AddWithValue("@product_barcode_default", 1);
            // There is one row per position detail, and a position with no details still gives one
            // row from the LEFT JOIN. Lookup tables are read WITH(NOLOCK). Ordering by
            // picking_position.id keeps each position's rows together, which the grouping loop
            // relies on.
            command.CommandText = @"SELECT picking_position.id picking_position_id,  
                                    picking_position_detail.id picking_position_detail_id, picking_position_detail.expected_amount detail_expected_amount, 
                                    product.id product_id, product.code product_code, product.name product_name, product.description product_description, product.amount_in_pack, product.comparison_code product_comparison_code,  
                                    product.amount_in_pack_2, picking_position.erp_position_number erp_position_number, picking_position.erp_document_number erp_document_number, 
                                    v_picking_position_expected_amount.expected_amount position_expected_amount, unit_of_measure.short_code unit_of_measure_short_code, 
                                    unit_of_measure.allow_decimal unit_of_measure_allow_decimal, pt.id product_type_id, pt.short_code product_type_short_code, 
                                    picking_position.import_code position_import_code, picking_position.allow_partial picking_position_allow_partial, 
                                    picking_position.confirmed picking_position_confirmed, picking_position_detail.available_amount detail_available_amount, 
                                    picking_position_detail.processed_amount detail_processed_amount, picking_position_detail.ordered_amount detail_ordered_amount, 
                                    product_serial.serial, product_serial.serial_due_date, location_to_position.name location_to_name, location_from_position.name location_from_name,
                                    product_barcode.barcode product_default_barcode, product.do_not_print_by_default, product.weight, product.volume,
                                    picking_position.Note picking_position_note, picking_position.internal_note picking_position_internal_note, picking_position_detail.hard_reservation,
                                    location_from_position.id location_from_position_id, location_to_position.id location_to_position_id, locWarehouseStockFrom.id locWarehouseStockFrom_id, 
                                    locWarehouseStockFrom.code locWarehouseStockFrom_code, locWarehouseStockFrom.name locWarehouseStockFrom_name, location_to.id location_to_id,
                                    location_to.code location_to_code, location_to.name location_to_name, picking_position_detail.id_sscc id_sscc, sscc.code sscc, picking_position.prepare_package_date_position
                                    FROM picking_position 
                                    LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id and picking_position.id_picking_head = id_picking_head
                                    LEFT JOIN product_serial WITH(NOLOCK) ON picking_position_detail.id_product_serial = product_serial.id 
                                    LEFT JOIN product WITH(NOLOCK) ON picking_position.id_product = product.id 
                                    LEFT JOIN product_barcode WITH(NOLOCK) ON product_barcode.id_product = product.id AND product_barcode.is_default = @product_barcode_default
                                    LEFT JOIN product_type pt WITH(NOLOCK) ON product.id_product_type = pt.id 
                                    LEFT JOIN unit_of_measure WITH(NOLOCK) ON product.id_unit_of_measure = unit_of_measure.id 
                                    LEFT JOIN v_picking_position_expected_amount ON v_picking_position_expected_amount.id_picking_position = picking_position.id     
                                    LEFT JOIN location location_from_position WITH(NOLOCK) ON location_from_position.id = picking_position.id_location_from
                                    LEFT JOIN location location_to_position WITH(NOLOCK) ON location_to_position.id = picking_position.id_location_to     
                                    LEFT JOIN location locWarehouseStockFrom WITH(NOLOCK) ON locWarehouseStockFrom.id = picking_position_detail.id_location_from
                                    LEFT JOIN location location_to WITH(NOLOCK) ON location_to.id = picking_position_detail.id_location_to  
                                    LEFT JOIN sscc ON sscc.id = picking_position_detail.id_sscc
                                    WHERE picking_position.id_picking_head = @id_picking_head ORDER BY picking_position.id ASC ";

            using (SqlDataReader reader = command.ExecuteReader())
            {

                while (reader.Read())
                {
                    // The list is created lazily, so null is returned when the reader yields no
                    // rows.
                    if (poslist == null)
                        poslist = new BindingList<PickingPosition>();

                    // Because rows are sorted by position id, comparing with the last added
                    // position is enough to detect the start of a new one.
                    if (poslist.Count == 0 || (poslist[poslist.Count - 1].Id_picking_position != DbCommHelper.GetIntFromReader(reader, "picking_position_id")))
                    {
                        PickingPosition item = GetPickingPositionFromReader(reader);
                        if (!String.IsNullOrEmpty(pickingHeadId))
                        {
                            // A non-empty pickingHeadId must be an integer string here;
                            // Int32.Parse throws a FormatException otherwise.
                            item.Id_picking_head = Int32.Parse(pickingHeadId);
                        }
                        if (item != null)
                        {
                            poslist.Add(item);
                        }
                    }

                    // Every row, including the first row of a new position, adds one detail to the
                    // position most recently added. A position whose detail LEFT JOIN found
                    // nothing still passes its row to GetPickingPositionDetail.
                    if (poslist.Count > 0)
                    {
                        // The detail list is created on first use for each position.
                        if (poslist[poslist.Count - 1].PositionDetailsDataList == null)
                            poslist[poslist.Count - 1].PositionDetailsDataList = new BindingList<PickingPositionDetail>();

                        PickingPosition pos = poslist[poslist.Count - 1];

                        // GetPickingPositionDetail reads this query's detail-level columns, such
                        // as locWarehouseStockFrom, location_to and sscc.
                        PickingPositionDetail detailItem = GetPickingPositionDetail(reader);

                        pos.PositionDetailsDataList.Add(detailItem);
                    }
                }
            }

            // Positions are returned in ascending id order, each holding its details in reader
            // order.
            return poslist;
        }

        /// <summary>
        /// Works like GetResponsePickingPositionsForDocument, with the same grouping and null
        /// rules. Its select has no NOLOCK hints and fewer columns, and its detail rows are built
        /// by GetOrderPositionDetail.
        /// </summary>
        public BindingList<PickingPosition> GetResponsePickingPositionsForOrder(string pickingHeadId, SqlCommand command)
        {
            BindingList<PickingPosition> poslist = null;

            command.Parameters.Clear();
            // As in the document variant, a null id matches no rows and the method returns null.
            command.Parameters.AddWithValue("@id_picking_head", pickingHeadId ?? (object)DBNull.Value);

            command.Parameters.AddWithValue("@product_barcode_default", 1);
            // The detail-level source and target locations come back as location_from_* and
            // location_to_* columns, which GetOrderPositionDetail reads. Ordering by
            // picking_position.id again keeps each position's rows contiguous.
            command.CommandText = @"SELECT picking_position.id picking_position_id,  
                                    picking_position_detail.id picking_position_detail_id, picking_position_detail.expected_amount detail_expected_amount, 
                                    product.id product_id, product.code product_code, product.name product_name, product.description product_description, product.amount_in_pack, product.comparison_code product_comparison_code,  
                                    product.amount_in_pack_2, picking_position.erp_position_number erp_position_number, picking_position.erp_document_number erp_document_number, 
                                    v_picking_position_expected_amount.expected_amount position_expected_amount, unit_of_measure.short_code unit_of_measure_short_code, 
                                    unit_of_measure.allow_decimal unit_of_measure_allow_decimal, pt.id product_type_id, pt.short_code product_type_short_code, 
                                    picking_position.import_code position_import_code, picking_position.allow_partial picking_position_allow_partial, 
                                    picking_position.confirmed picking_position_confirmed, picking_position_detail.available_amount detail_available_amount, 
                                    picking_position_detail.processed_amount detail_processed_amount, picking_position_detail.ordered_amount detail_ordered_amount, 
                                    product_serial.serial, product_serial.serial_due_date,
                                    product_barcode.barcode product_default_barcode, product.do_not_print_by_default,
                                    picking_position.Note picking_position_note, picking_position.internal_note picking_position_internal_note, picking_position_detail.hard_reservation,
                                    location_from.id location_from_id, location_from.name location_from_name, location_from.code location_from_code, location_to.id location_to_id,
                                    location_to.name location_to_name, location_to.code location_to_code
                                    FROM picking_position 
                                    LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id and picking_position.id_picking_head = id_picking_head
                                    LEFT JOIN location location_from ON location_from.id = picking_position_detail.id_location_from
                                    LEFT JOIN location location_to ON location_to.id = picking_position_detail.id_location_to
                                    LEFT JOIN product_serial ON picking_position_detail.id_product_serial = product_serial.id 
                                    LEFT JOIN product ON picking_position.id_product = product.id 
                                    LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @product_barcode_default
                                    LEFT JOIN product_type pt ON product.id_product_type = pt.id 
                                    LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id 
                                    LEFT JOIN v_picking_position_expected_amount ON v_picking_position_expected_amount.id_picking_position = picking_position.id     
                                    WHERE picking_position.id_picking_head = @id_picking_head ORDER BY picking_position.id ASC ";

            using (SqlDataReader reader = command.ExecuteReader())
            {

                while (reader.Read())
                {
                    if (poslist == null)
                        poslist = new BindingList<PickingPosition>();

                    // A new position starts when the position id changes from that of the last one
                    // added.
                    if (poslist.Count == 0 || (poslist[poslist.Count - 1].Id_picking_position != DbCommHelper.GetIntFromReader(reader, "picking_position_id")))
                    {
                        PickingPosition item = GetPickingPositionFromReader(reader);
                        // A non-empty id must parse as an integer, or Int32.Parse throws.
                        if (!String.IsNullOrEmpty(pickingHeadId))
                        {
                            item.Id_picking_head = Int32.Parse(pickingHeadId);
                        }
                        if (item != null)
                        {
                            poslist.Add(item);
                        }
                    }

                    // Each row adds one detail to the current position, including the row that
                    // started it.
                    if (poslist.Count > 0)
                    {
                        if (poslist[poslist.Count - 1].PositionDetailsDataList == null)
                            poslist[poslist.Count - 1].PositionDetailsDataList = new BindingList<PickingPositionDetail>();

                        PickingPosition pos = poslist[poslist.Count - 1];

                        // GetOrderPositionDetail is the only reader of this query's location
                        // columns in this file.
                        PickingPositionDetail detailItem = GetOrderPositionDetail(reader);

                        pos.PositionDetailsDataList.Add(detailItem);
                    }
                }
            }

            // This returns null when the head has no positions.
            return poslist;
        }
    }
}
