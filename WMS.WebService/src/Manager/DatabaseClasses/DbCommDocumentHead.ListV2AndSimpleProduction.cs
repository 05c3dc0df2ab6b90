/*
 * Reads document heads from SQL Server into domain lists for three listings: a filtered document
 * list with positions and details, a simple-production list, and the documents linked to one
 * production document. Each method clears the shared command's parameters and builds a WHERE
 * clause from the filters it receives. Every condition is bound as a parameter, and text filters
 * are wrapped in % for substring LIKE matching; the method then sets the SQL and streams rows into
 * objects. The v2 list rebuilds a head, position and detail tree from flat joined rows by
 * comparing each row's ids with the last object added. That only works when rows are sorted by
 * head and then by position. With product filters it takes two passes: it first reads distinct
 * head ids, then bulk-copies them into a temp table that drives the full read on the same
 * connection. No method throws: each logs its exception and returns null when no row was read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;
//using WMS.WebService.Configuration;
using Serilog;
using WMS.Domain.Android.Internal;
using System.Drawing.Printing;
using DevExpress.XtraReports.Parameters;
using static WMS.WebService.Manager.DatabaseClasses.DbCommDocumentHead;
using System.Data.OleDb;
using DevExpress.XtraReports.UI;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommDocumentHead

    {
        /// <summary>
        /// Returns the heads that match the filters, newest close time first, each with its
        /// positions and each position with its detail rows. The caller supplies a command bound to
        /// an open connection, and this method overwrites that command's parameters and text.
        /// Without product filters a single query does all the work. With any product filter a
        /// second query over a temp table of ids is needed, so that each returned head carries all
        /// of its positions and not only the ones that matched the product filter.
        /// </summary>
        public List<WMS.Domain.Manager.Internal.DocumentHead> GetResponseViewDocumentListWithPositions_v2(DocumentFilterParameters parameters, SqlCommand command, SqlConnection connection)
        {
            // Stays null until the first row is read, so an empty result returns null rather than
            // an empty list.
            List<WMS.Domain.Manager.Internal.DocumentHead> responses = null;
            // Stays empty when no filter applies, so the query then has no WHERE clause at all.
            var whereStatement = "";
            List<string> whereFilterConditions = new List<string>();
            WMS.Domain.Manager.Internal.DocumentHead documentHead;
            // -1 means no row limit. Only a value above zero adds TOP to the query.
            int? numberOfRows = -1;
            responses = null;
            // Set only by the product-level filters: categories, code, name, serial, barcode and
            // type. The customer, date, warehouse and courier filters leave it false because they
            // use only the head's own joins.
            bool isDistinct = false; // esta variavel serve para validar se é necessário fazermos distinct de linhas do document head, caso a filtragem seja providenciada através dos dados dos produtos
            // Collects each head id once, in the order the first query returns them. The Contains
            // check below skips repeats.
            List <int> documentIdList = new List<int>();

            try
            {
                // The command is shared with other calls, so leftover parameters are cleared
                // before new ones are added.
                command.Parameters.Clear();
                // Bound on every path because the product_barcode join in both queries refers to
                // @is_default, keeping only barcode rows whose is_default equals 1. Without it,
                // SQL Server rejects the text for an undeclared variable.
                command.Parameters.AddWithValue("@is_default", 1);
                // A null parameters object gives no WHERE clause and no limit, so every head is
                // read.
                if (parameters != null)
                {
                    if (!String.IsNullOrEmpty(parameters.documentType))
                    {
                        // Compared by equality against the setting id, not with LIKE, so
                        // documentType must hold the id itself.
                        whereFilterConditions.Add(" document_erp_setting.id = @document_erp_setting_id ");
                        command.Parameters.AddWithValue("@document_erp_setting_id", parameters.documentType);
                    }

                    if(!String.IsNullOrEmpty(parameters.customerCode))
                    {
                        whereFilterConditions.Add(" receiver.erp_code LIKE @customer_code ");
                        // Text filters are wrapped as %value%, so a value of AB matches any
                        // customer code containing AB. Any % or _ inside the value keeps its LIKE
                        // meaning.
                        command.Parameters.AddWithValue("@customer_code", string.Format("%{0}%", parameters.customerCode ));
                    }

                    if(!String.IsNullOrEmpty(parameters.customerName))
                    {
                        whereFilterConditions.Add(" receiver.name LIKE @customer_name ");
                        command.Parameters.AddWithValue("@customer_name", string.Format("%{0}%", parameters.customerName ));
                    }

                    // DateTime.MinValue stands for no date. The comparison is strictly greater, so
                    // a head inserted exactly at dateCreated is left out.
                    if( parameters.dateCreated != DateTime.MinValue )
                    {
                        whereFilterConditions.Add(" stInsert.event_time > @document_head_insert_date_from ");
                        command.Parameters.AddWithValue("@document_head_insert_date_from", parameters.dateCreated);
                    }

                    if (!String.IsNullOrEmpty(parameters.productCategory1))
                    {
                        isDistinct = true;
                        // The single parameter appears twice, so the text can match either the
                        // category code or its name.
                        whereFilterConditions.Add(" (product_category_1.code LIKE @product_category_1 OR product_category_1.name LIKE @product_category_1) ");
                        command.Parameters.AddWithValue("@product_category_1", string.Format("%{0}%", parameters.productCategory1));
                    }

                    if(!String.IsNullOrEmpty(parameters.productCategory2))
                    {
                        isDistinct = true;
                        whereFilterConditions.Add(" (product_category_2.code LIKE @product_category_2 OR product_category_2.name LIKE @product_category_2) ");
                        command.Parameters.AddWithValue("@product_category_2", string.Format("%{0}%", parameters.productCategory2));
                    }

                    // Like the other product filters, this matches on position rows, so at this
                    // stage only heads with a matching product pass.
                    if(!String.IsNullOrEmpty(parameters.productCode))
                    {
                        isDistinct = true;
                        whereFilterConditions.Add(" (product.code LIKE @product_code) ");
                        command.Parameters.AddWithValue("@product_code", string.Format("%{0}%", parameters.productCode));
                    }

                    if(!String.IsNullOrEmpty(parameters.productName))
                    {
                        isDistinct = true;
                        whereFilterConditions.Add(" (product.name LIKE @product_name) ");
                        command.Parameters.AddWithValue("@product_name", string.Format("%{0}%", parameters.productName ));
                    }

                    if(!String.IsNullOrEmpty(parameters.productSerialOrLot))
                    {
                        isDistinct = true;
                        whereFilterConditions.Add(" (product_serial.serial LIKE @product_serial) ");
                        command.Parameters.AddWithValue("@product_serial", string.Format("%{0}%", parameters.productSerialOrLot));
                    }

                    if(!String.IsNullOrEmpty(parameters.ProductBarcode))
                    {
                        isDistinct = true;
                        whereFilterConditions.Add(" (product_barcode.barcode LIKE @product_barcode) ");
                        command.Parameters.AddWithValue("@product_barcode", string.Format("%{0}%", parameters.ProductBarcode));
                    }

                    // productType is nullable. When set, the product type id is compared exactly
                    // rather than with LIKE.
                    if(parameters.productType.HasValue)
                    {
                        isDistinct = true;
                        whereFilterConditions.Add(" product.id_product_type = @id_product_type ");
                        command.Parameters.AddWithValue("@id_product_type", parameters.productType);
                    }

                    // One value is checked against both the source and target location, so a head
                    // qualifies when either side matches.
                    if(!String.IsNullOrEmpty(parameters.warehouseCode))
                    {
                        whereFilterConditions.Add(" ((locFrom.code LIKE @location_code) OR (locTo.code LIKE @location_code)) ");
                        command.Parameters.AddWithValue("@location_code", string.Format("%{0}%", parameters.warehouseCode));
                    }

                    if(!String.IsNullOrEmpty(parameters.warehouseName))
                    {
                        whereFilterConditions.Add(" ((locFrom.name LIKE @location_name) OR (locTo.name LIKE @location_name)) ");
                        command.Parameters.AddWithValue("@location_name", string.Format("%{0}%", parameters.warehouseName));
                    }

                    // Matched on the head itself, so this filter does not need the second pass.
                    if(!String.IsNullOrEmpty( parameters.courierPackageNumber))
                    {
                        whereFilterConditions.Add(" (document_head.courier_package_number LIKE @courier_package_number) ");
                        command.Parameters.AddWithValue("@courier_package_number", string.Format("%{0}%", parameters.courierPackageNumber));
                    }

                    if (parameters.numberOfRows.HasValue)
                    {
                        numberOfRows = parameters.numberOfRows;
                    }
                }

                // Conditions are joined with AND, so every filter that was given must hold at
                // once.
                if (whereFilterConditions != null && whereFilterConditions.Count > 0)
                {
                    whereStatement = " WHERE " + String.Join(" AND ", whereFilterConditions);
                }

                // Head columns shared by the single query and the second pass, so a head row has
                // the same shape on either path.
                String selectColumns = @"document_head.id document_head_id, document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number erp_head_number, 
                                    document_head.id_document_erp_setting id_document_erp_setting, document_head.id_delivery_method document_head_id_delivery_method,  
                                    delivery_method.name delivery_method_name, document_head.id_customer document_head_id_customer,  
                                    document_head.id_status document_head_id_status, document_head.courier_package_number,  document_head.number_of_packages,
                                    document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, document_head.id_status document_head_id_status,  
                                    receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number,  
                                    payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, payer.email customer_payer_email, payer.tax_number customer_payer_tax_number,  
                                    department.name department_name, department.id department_id, department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number, 
                                    locFrom.name document_head_lFrom_name, locTo.name document_head_lTo_name, locFrom.code document_head_locFrom_code, locTo.code document_head_locTo_code, document_head.id_location_from document_head_lFrom_id, document_head.id_location_to document_head_lTo_id,  
                                    document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type,
                                    create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt,
                                    close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt,
                                    document_type.id document_type_id ";
                // Position, detail and product columns. document_position_id is what the grouping
                // loop compares to decide when a new position starts, and each row carries one
                // detail.
                var selectColumnsPosition = @"document_position.id document_position_id,  
                                       document_position_detail.id document_position_detail_id, document_position_detail.expected_amount detail_expected_amount, 
                                       product.id product_id, product.code product_code, product.name product_name, product.description product_description, product.comparison_code product_comparison_code,  
                                       unit_of_measure.short_code unit_of_measure_short_code, unit_of_measure.allow_decimal unit_of_measure_allow_decimal, 
                                       pt.id product_type_id, pt.short_code product_type_short_code,
                                       document_position_detail.amount detail_amount,
                                       product_serial.serial, product_serial.serial_due_date,
                                       product_barcode.barcode product_default_barcode, document_position_note.note document_position_note ";
                // The head's own joins, which both queries below use.
                var headJoins = @"
                                    LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id  
                                    LEFT JOIN document_type ON document_head_erp_settings.id_document_type = document_type.id
                                    LEFT JOIN location locFrom ON document_head.id_location_from = locFrom.id  
                                    LEFT JOIN location locTo ON document_head.id_location_to = locTo.id  
                                    LEFT JOIN customer receiver ON receiver.id = document_head.id_customer  
                                    LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer  
                                    LEFT JOIN customer department ON document_head.id_customer_department = department.id  
                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting  
                                    LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                    LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                    LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                    LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                    LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker ";

                // With any product filter, the query returns only distinct head ids and their
                // close time. Without one, it returns the head and position columns row by row. TOP is
                // added only when numberOfRows is above zero, so the default of -1 means no limit.
                command.CommandText = string.Concat(@"SELECT ", numberOfRows > 0 ? " TOP " + numberOfRows : "", 
                                    @" ", isDistinct ? 
                                    " DISTINCT(document_head.id ) AS document_head_id, stIdt.event_time AS close_dt "
                                    : selectColumns + ", " + selectColumnsPosition,
                                    @" 
                                    
                                    FROM document_head                                     
                                    LEFT JOIN document_position ON document_position.id_document_head = document_head.id 
                                    LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id 
                                    LEFT JOIN product_serial ON document_position_detail.id_product_serial = product_serial.id 
									LEFT JOIN product ON document_position.id_product = product.id 
									LEFT JOIN product_category product_category_1 ON product_category_1.id = product.id_product_category_1 
									LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2
									LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default
                                    LEFT JOIN product_type pt ON product.id_product_type = pt.id 
                                    LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id
                                    LEFT JOIN document_position_note ON document_position_note.id_document_position = document_position.id ",
                                    headJoins,
                                    whereStatement,
                                    @" ORDER BY close_dt DESC", isDistinct ? "" : ", document_head.id, document_position.id");

                // Rows are read in ORDER BY order, and the grouping below depends on that order.
                using (SqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // The list is created on the first row, so it stays null when the query
                        // returns nothing.
                        if (responses == null)
                            responses = new List<WMS.Domain.Manager.Internal.DocumentHead>();

                        // In the distinct pass, rows only provide ids; the heads themselves are
                        // built later from the second query.
                        if (isDistinct)
                        {
                            // Example: ids 7, 7, 3 arrive and the list becomes [7, 3], keeping
                            // first-seen order.
                            if (!documentIdList.Contains(DbCommHelper.GetIntFromReader(dataReader, "document_head_id")))
                            {
                                documentIdList.Add(DbCommHelper.GetIntFromReader(dataReader, "document_head_id"));
                            }
                        }
                        else
                        {
                            // A new head is started only when this row's id differs from the last
                            // head added. The ORDER BY on close_dt and then the head id keeps
                            // rows of one document next to each other.
                            if ((responses.Count == 0 || responses[responses.Count - 1].document_head_id != DbCommHelper.GetIntFromReader(dataReader, "document_head_id")))
                            {
                                // Example: rows with head ids 5, 5, 9 produce two heads; the
                                // second row of head 5 only adds to that head's positions.
                                documentHead = GetDocumentHeadFromReader(dataReader);
                                responses.Add(documentHead);
                            }

                            // Created lazily so that the current head has a list before any
                            // position is added to it.
                            if (responses[responses.Count - 1].documentPositionList == null)
                                responses[responses.Count - 1].documentPositionList = new BindingList<WMS.Domain.Manager.Internal.DocumentPosition>();

                            BindingList<WMS.Domain.Manager.Internal.DocumentPosition> PositionList = responses[responses.Count - 1].documentPositionList;

                            // The same pattern one level down. A new position starts when this
                            // row's position id differs from the last position added to the
                            // current head. Rows of one position stay adjacent because the sort
                            // ends with document_position.id.
                            if (PositionList.Count == 0 || PositionList[PositionList.Count - 1].position_id != DbCommHelper.GetIntFromReader(dataReader, "document_position_id"))
                            {
                                var documentPosition = GetDocumentPositionFromReader(dataReader);
                                // A null result adds no position. The row's detail then goes to
                                // the head's previous position if there is one, and otherwise is
                                // not stored.
                                if (documentPosition != null)
                                {
                                    PositionList.Add(documentPosition);
                                }
                            }

                            // Each row that reaches a position adds one detail to the last
                            // position of the current head.
                            if (PositionList.Count > 0)
                            {
                                if (PositionList[PositionList.Count - 1].positionDetailsDataList == null)
                                    PositionList[PositionList.Count - 1].positionDetailsDataList = new BindingList<WMS.Domain.Manager.Internal.DocumentPositionDetail>();
                                
                                WMS.Domain.Manager.Internal.DocumentPosition positionDetailData = PositionList[PositionList.Count - 1];
                                // A detail is appended for every row that gets here, including
                                // rows whose detail join found nothing and whose detail columns
                                // are therefore null.
                                Domain.Manager.Internal.DocumentPositionDetail detailData = GetDocumentPositionDetail(dataReader);
                                positionDetailData.positionDetailsDataList.Add(detailData);
                            }
                        }
                    }
                }

                // Runs only on the distinct path and only when the first query found at least one
                // head. Otherwise responses stays null.
                if (documentIdList != null && documentIdList.Count > 0 && isDistinct)
                {
                    // The # prefix makes this a session temp table, so it is visible to the bulk
                    // copy below. The bulk copy opens its own operation on the same connection.
                    // It is created without parameters so it outlives this batch. A table left
                    // behind by an earlier call is dropped before CREATE.
                    command.Parameters.Clear();
                    command.CommandText = @"IF OBJECT_ID('tempdb..#DocumentHeadId') IS NOT NULL DROP TABLE #DocumentHeadId; CREATE TABLE #DocumentHeadId (id int)";
                    command.ExecuteNonQuery();

                    // In-memory source for the bulk copy. Its single int column has the same name
                    // and type as the temp table's column.
                    var tbl = new DataTable();
                    tbl.Columns.Add("id", typeof(int));

                    // Example: documentIdList [7, 3] becomes two rows, 7 and 3.
                    foreach (var id in documentIdList)
                    {
                        tbl.Rows.Add(id);
                    }
                    // Sends every id in one bulk operation, however many there are, instead of one
                    // INSERT per id.
                    using (var bulkCopy = new SqlBulkCopy(connection))
                    {
                        bulkCopy.DestinationTableName = "#DocumentHeadId";
                        bulkCopy.WriteToServer(tbl);
                    }

                    // The LEFT JOIN to #DocumentHeadId together with IS NOT NULL keeps only the
                    // collected heads. The ORDER BY keeps rows of one head next to each other,
                    // which the grouping below relies on.
                    command.Parameters.AddWithValue("@is_default", 1);
                    // No category joins appear and there is no product condition, because those
                    // filters already ran in the first query. Every position of each chosen head
                    // is therefore returned. The head joins come right after FROM and the position
                    // joins follow them.
                    command.CommandText = @"SELECT " + selectColumns + ", " + selectColumnsPosition + @" 
                                    FROM document_head  " + headJoins + @"
                                    LEFT JOIN document_position ON document_position.id_document_head = document_head.id 
                                    LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id 
                                    LEFT JOIN product_serial ON document_position_detail.id_product_serial = product_serial.id 
									LEFT JOIN product ON document_position.id_product = product.id 
									LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default
                                    LEFT JOIN product_type pt ON product.id_product_type = pt.id 
                                    LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id 
                                    LEFT JOIN document_position_note ON document_position_note.id_document_position = document_position.id 
                                    LEFT JOIN #DocumentHeadId ON #DocumentHeadId.id = document_head.id 
                                    WHERE #DocumentHeadId.id IS NOT NULL
                                    ORDER BY stIdt.event_time DESC, document_head.id, document_position.id";

                    // Grouping works as in the single-query branch: a new head on a changed head
                    // id, a new position on a changed position id, and one detail per row.
                    using (SqlDataReader dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            if (responses == null)
                                responses = new List<WMS.Domain.Manager.Internal.DocumentHead>();

                            // Heads come back in this query's close-time order, not in
                            // documentIdList order.
                            if ((responses.Count == 0 || responses[responses.Count - 1].document_head_id != DbCommHelper.GetIntFromReader(dataReader, "document_head_id")))
                            {
                                documentHead = GetDocumentHeadFromReader(dataReader);
                                responses.Add(documentHead);
                            }

                            if (responses[responses.Count - 1].documentPositionList == null)
                                responses[responses.Count - 1].documentPositionList = new BindingList<WMS.Domain.Manager.Internal.DocumentPosition>();

                            BindingList<WMS.Domain.Manager.Internal.DocumentPosition> PositionList = responses[responses.Count - 1].documentPositionList;
                            // Rows of one position are adjacent here too, because this query's
                            // sort also ends with document_position.id.
                            if (PositionList.Count == 0 || PositionList[PositionList.Count - 1].position_id != DbCommHelper.GetIntFromReader(dataReader, "document_position_id"))
                            {
                                var documentPosition = GetDocumentPositionFromReader(dataReader);
                                if (documentPosition != null)
                                {
                                    PositionList.Add(documentPosition);
                                }
                            }

                            if (PositionList.Count > 0)
                            {
                                if (PositionList[PositionList.Count - 1].positionDetailsDataList == null)
                                    PositionList[PositionList.Count - 1].positionDetailsDataList = new BindingList<WMS.Domain.Manager.Internal.DocumentPositionDetail>();
                                
                                WMS.Domain.Manager.Internal.DocumentPosition positionDetailData = PositionList[PositionList.Count - 1];
                                Domain.Manager.Internal.DocumentPositionDetail detailData = GetDocumentPositionDetail(dataReader);
                                positionDetailData.positionDetailsDataList.Add(detailData);
                            }
                        }
                    }

                    // The temp table is dropped here so the next call starts empty. If an
                    // exception is thrown before this point, the drop is skipped. The guard above
                    // then drops the leftover table before creating it again.
                    command.CommandText = @"IF OBJECT_ID('tempdb..#DocumentHeadId') IS NOT NULL DROP TABLE #DocumentHeadId";
                    command.ExecuteNonQuery();
                }
            }
            catch(Exception ex)
            {
                // Only the message is logged. The caller gets null, or the heads filled in before
                // the failure, and cannot tell that result from a shorter one.
                Serilog.Log.Error("GetResponseViewDocumentListWithPositions -> exception: " + ex.Message);
            }
            
            return responses;
        }


        /// <summary>
        /// Lists simple-production heads, newest close time first, with optional filters on insert
        /// date and WMS number and a row limit given as text. No positions are read, and each row
        /// read becomes one head.
        /// </summary>
        public List<WMS.Domain.Manager.Internal.SimpleProductionDocumentHead> GetResponseSimpleProductionList(String dateCreated, String wmsNumber, String numberOfRows, SqlCommand command, SqlConnection connection)
        {
            // Null until the first row, so an empty result or an early failure returns null.
            List<WMS.Domain.Manager.Internal.SimpleProductionDocumentHead> responses = null;
            var whereStatement = "";
            var whereFilterConditions = new List<string>();

            try
            {
                // Clears parameters left on the shared command by earlier calls.
                command.Parameters.Clear();

                // The type condition is always present, so the WHERE clause is never empty in this
                // method; the other filters only narrow it.
                whereFilterConditions.Add(" document_head_erp_settings.id_document_type = @document_head_erp_settings_id_document_type ");
                command.Parameters.AddWithValue("@document_head_erp_settings_id_document_type", EnumDocumentType.SimpleProduction);

                // getDateTimeValue is called twice with DateTime.MinValue as its fallback. The
                // date filter is added only when the result differs from that fallback.
                if (DbCommDocumentHead.DocumentFilterParameters.getDateTimeValue(dateCreated, DateTime.MinValue) != DateTime.MinValue)
                {
                    // Strictly after the given time, so a head inserted exactly then is excluded.
                    whereFilterConditions.Add(" stInsert.event_time > @document_head_insert_date_from ");
                    command.Parameters.AddWithValue("@document_head_insert_date_from", DbCommDocumentHead.DocumentFilterParameters.getDateTimeValue(dateCreated, DateTime.MinValue));
                }

                if (!String.IsNullOrEmpty(wmsNumber))
                {
                    // Substring match: 12 matches any WMS number that contains 12.
                    whereFilterConditions.Add(" (document_head.wms_head_number LIKE @wms_number) ");
                    command.Parameters.AddWithValue("@wms_number", string.Format("%{0}%", wmsNumber));
                }

                if (whereFilterConditions != null && whereFilterConditions.Count > 0)
                {
                    whereStatement = " WHERE " + String.Join(" AND ", whereFilterConditions);
                }

                // numberOfRows must be an integer string. For example, 25 gives TOP 25, while 0 or
                // a negative value gives no limit. A null or non-numeric value makes int.Parse
                // throw before the query runs, and the catch logs it so the method returns null.
                string sNumberOfRows = int.Parse(numberOfRows) > 0 ? " TOP " + numberOfRows : "";
                // The column list matches the v2 head list plus marked_exported and its
                // transaction time, which is why the extra stMarkedExported join is needed. Heads
                // with no closing transaction have a null close_dt, and SQL Server sorts nulls
                // last under DESC.
                command.CommandText = @"SELECT " + sNumberOfRows + @" document_head.id document_head_id, document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number erp_head_number, 
                                                document_head.id_document_erp_setting id_document_erp_setting, document_head.id_delivery_method document_head_id_delivery_method,  
                                                delivery_method.name delivery_method_name, document_head.id_customer document_head_id_customer,  
                                                document_head.id_status document_head_id_status, document_head.courier_package_number,  document_head.number_of_packages,
                                                document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, document_head.id_status document_head_id_status,  
                                                receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number,  
                                                payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, payer.email customer_payer_email, payer.tax_number customer_payer_tax_number,  
                                                department.name department_name, department.id department_id, department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number, 
                                                locFrom.name document_head_lFrom_name, locTo.name document_head_lTo_name, locFrom.code document_head_locFrom_code, locTo.code document_head_locTo_code, document_head.id_location_from document_head_lFrom_id, document_head.id_location_to document_head_lTo_id,  
                                                document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type,
                                                create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt,
                                                close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt,
                                                document_type.id document_type_id, document_head.marked_exported, stMarkedExported.event_time AS marked_exported_dt
                                    FROM document_head  
                                    LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id  
                                    LEFT JOIN document_type ON document_head_erp_settings.id_document_type = document_type.id
                                    LEFT JOIN location locFrom ON document_head.id_location_from = locFrom.id  
                                    LEFT JOIN location locTo ON document_head.id_location_to = locTo.id  
                                    LEFT JOIN customer receiver ON receiver.id = document_head.id_customer  
                                    LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer  
                                    LEFT JOIN customer department ON document_head.id_customer_department = department.id  
                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting  
                                    LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                    LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                    LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                    LEFT JOIN sys_transaction stMarkedExported ON document_head.marked_exported_idt = stMarkedExported.id 
                                    LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                    LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker                                     
                                    " + whereStatement + @"
                                    ORDER BY close_dt DESC";

                // Rows are mapped one by one with no grouping, since this query joins no
                // positions.
                using (SqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        if (responses == null)
                            responses = new List<WMS.Domain.Manager.Internal.SimpleProductionDocumentHead>();

                        var documentHead = GetSimpleProductionDocumentHeadFromReader(dataReader);
                        responses.Add(documentHead);
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("GetResponseSimpleProductionList -> exception: " + ex.Message);
            }

            return responses;
        }

        /// <summary>
        /// Returns the heads that the link rows of the given head point to, optionally narrowed by
        /// production type, newest close time first.
        /// </summary>
        public List<WMS.Domain.Manager.Internal.SimpleProductionDocumentHead> GetLinkedDocumentsForSimpleProductionDocument(String documentHeadId, String productionType, SqlCommand command, SqlConnection connection)
        {
            List<WMS.Domain.Manager.Internal.SimpleProductionDocumentHead> responses = null;
            var whereStatement = "";
            var whereFilterConditions = new List<string>();

            try
            {
                // Clears parameters left on the shared command by earlier calls.
                command.Parameters.Clear();

                // The id is matched exactly. The condition is always added, even when
                // documentHeadId is empty.
                whereFilterConditions.Add(" (document_head_production_link.id_document_head = @documentHeadId) ");
                // Sent as text, so SQL Server converts the value when comparing it with the id
                // column. A value that cannot be converted fails at execution, which the catch
                // logs, and the method returns null.
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                if (!String.IsNullOrEmpty(productionType))
                {
                    // The production type is matched as a substring.
                    whereFilterConditions.Add(" (document_head_production_link.id_production_document_type LIKE @productionType) ");
                    // Wrapped as %value% like the other text filters, even though it is compared
                    // against an id column.
                    command.Parameters.AddWithValue("@productionType", string.Format("%{0}%", productionType));
                }

                // Always true here because the id condition was added above.
                if (whereFilterConditions != null && whereFilterConditions.Count > 0)
                {
                    whereStatement = " WHERE " + String.Join(" AND ", whereFilterConditions);
                }

            
                // The link table is LEFT JOINed, but the WHERE tests its id_document_head column,
                // so heads without a matching link row drop out as with an inner join. A head that
                // several link rows of the given head point to appears once per link row.
                command.CommandText = @"SELECT document_head.id document_head_id, document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number erp_head_number, 
                                                document_head.id_document_erp_setting id_document_erp_setting, document_head.id_delivery_method document_head_id_delivery_method,  
                                                delivery_method.name delivery_method_name, document_head.id_customer document_head_id_customer,  
                                                document_head.id_status document_head_id_status, document_head.courier_package_number,  document_head.number_of_packages,
                                                document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, document_head.id_status document_head_id_status,  
                                                receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number,  
                                                payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, payer.email customer_payer_email, payer.tax_number customer_payer_tax_number,  
                                                department.name department_name, department.id department_id, department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number, 
                                                locFrom.name document_head_lFrom_name, locTo.name document_head_lTo_name, locFrom.code document_head_locFrom_code, locTo.code document_head_locTo_code, document_head.id_location_from document_head_lFrom_id, document_head.id_location_to document_head_lTo_id,  
                                                document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type,
                                                create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt,
                                                close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt,
                                                document_type.id document_type_id, document_head.marked_exported, stMarkedExported.event_time AS marked_exported_dt
                                    FROM document_head  
                                    LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id  
                                    LEFT JOIN document_type ON document_head_erp_settings.id_document_type = document_type.id
                                    LEFT JOIN location locFrom ON document_head.id_location_from = locFrom.id  
                                    LEFT JOIN location locTo ON document_head.id_location_to = locTo.id  
                                    LEFT JOIN customer receiver ON receiver.id = document_head.id_customer  
                                    LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer  
                                    LEFT JOIN customer department ON document_head.id_customer_department = department.id  
                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting  
                                    LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                    LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                    LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                    LEFT JOIN sys_transaction stMarkedExported ON document_head.marked_exported_idt = stMarkedExported.id 
                                    LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                    LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker       
                                    LEFT JOIN document_head_production_link on document_head_production_link.id_document_head_production_link = document_head.id
                                    " + whereStatement + @"
                                    ORDER BY close_dt DESC";

                // Same flat mapping as the simple-production list: the list is created on the
                // first row and each row becomes one head.
                using (SqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        if (responses == null)
                            responses = new List<WMS.Domain.Manager.Internal.SimpleProductionDocumentHead>();

                        var documentHead = GetSimpleProductionDocumentHeadFromReader(dataReader);
                        responses.Add(documentHead);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures end here, including SQL conversion errors for the id. The method then
                // returns null or the heads read so far.
                Serilog.Log.Error("GetLinkedDocumentsForSimpleProductionDocument -> exception: " + ex.Message);
            }

            return responses;
        }
    }

}
