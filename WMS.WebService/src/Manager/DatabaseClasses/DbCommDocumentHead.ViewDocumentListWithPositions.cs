/*
 * Loads document heads that match optional filters, together with their positions and position
 * details, and builds them into a nested tree of DocumentHead, DocumentPosition and
 * DocumentPositionDetail objects. Each filter becomes a parameterized WHERE term on one shared
 * SqlCommand. A flag then picks one of two paths: a single query that returns full rows, or a
 * two-pass flow. In the two-pass flow, the first query collects distinct head ids, those ids are
 * bulk-copied into a session temp table on the same connection, and a second query returns full
 * rows only for those heads. Both paths rely on rows arriving sorted, so that the rows of one
 * head, and of one position, are adjacent.
 */
using WMS.Domain;
using WMS.Domain.Manager.Internal;
//using WMS.WebService.DataSets;
//using WMS.WebService.WMSWebService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.WebService.SupportClasses;
using Serilog;
using Newtonsoft.Json;
//using WMS.WebService.Manager.Workerclasses;
//using WMS.WebService.Manager.Exceptions.AndroidApplication;
//using WMS.WebService.Manager.Exceptions.AndroidApplication.User;

namespace WMS.WebService.Manager.DatabaseClasses {
    public partial class DbCommDocumentHead {
        /// <summary>
        /// Returns null when no row is read, including when a failure happens before the first row.
        /// Otherwise it returns the heads newest close time first. The caller passes a command
        /// bound to connection, which must be open. The command's parameters and text are
        /// overwritten on each step. The temp table exists only in the connection's session, so the
        /// bulk copy below is built on this same connection argument.
        /// </summary>
        public List<DocumentHead> GetResponseViewDocumentListWithPositions(DocumentFilterParameters parameters, SqlCommand command, SqlConnection connection) {
            // Stays null until the first reader row. In the two-pass flow the first pass creates
            // it empty and the second pass fills it.
            List<DocumentHead> generalList = null;
            string whereString = "";
            // Each entry is one complete SQL predicate with its own placeholder. They are later
            // joined with AND, so a document must satisfy every filter given.
            List<string> filterValues = new List<string>();
            DocumentHead generalItem;

            // -1 stands for no limit. Only a positive value later produces a TOP clause.
            int? numberOfRows = -1;

            generalList = null;
            bool productFilters = false;
            // Head ids from the first pass, kept in the order the query returned them, which is
            // newest close time first.
            List<int> documentHeadIds = new List<int>();

            // Both queries and the temp table steps sit in this one try, so any failure along the
            // way ends the method through the catch below.
            try {
                // Cleared first, so the command sends only the parameters added in this call,
                // whatever it carried before.
                command.Parameters.Clear();
                // Added unconditionally because the product_barcode join in both queries reads
                // @is_default even when no filter is set. It keeps that join to default barcodes
                // only.
                command.Parameters.AddWithValue("@is_default", 1);

                // With null parameters no WHERE and no TOP are built, so the single-pass query
                // returns every document with all its rows.
                if (parameters != null) {
                    if (!string.IsNullOrEmpty(parameters.documentType)) {
                        // The documentType string is sent as the parameter value and compared with
                        // the document_erp_setting id column.
                        filterValues.Add(" document_erp_setting.id = @document_erp_setting_id ");
                        command.Parameters.AddWithValue("@document_erp_setting_id", parameters.documentType);
                    }

                    if (!string.IsNullOrEmpty(parameters.customerCode)) {
                        filterValues.Add(" receiver.erp_code LIKE @customer_code ");
                        // Customer code matches as a substring. For customerCode "AB" the
                        // parameter becomes "%AB%", which matches erp codes such as "XAB1". Name
                        // filtering below works the same way.
                        command.Parameters.AddWithValue("@customer_code", String.Format("%{0}%", parameters.customerCode));
                    }
                    if (!string.IsNullOrEmpty(parameters.customerName)) {
                        filterValues.Add(" receiver.name LIKE @customer_name ");
                        command.Parameters.AddWithValue("@customer_name", String.Format("%{0}%", parameters.customerName));
                    }

                    // DateTime.MinValue marks an unset date. The comparison is strictly greater,
                    // so a document inserted exactly at dateCreated is left out. A head without an
                    // insert transaction has a null event_time and fails the test.
                    if (parameters.dateCreated != DateTime.MinValue) {
                        filterValues.Add(" stInsert.event_time > @document_head_insert_date_from ");
                        command.Parameters.AddWithValue("@document_head_insert_date_from", parameters.dateCreated);
                    }

                    // Each product condition sets productFilters, which switches the query to the
                    // two-pass id lookup below; so does a row limit, further down.
                    if (!string.IsNullOrEmpty(parameters.productCategory1)) {
                        productFilters = true;
                        // The category filter matches either the code or the name with the same
                        // pattern, so one parameter serves both sides of the OR. Category 2 below
                        // follows the same rule.
                        filterValues.Add(" (product_category_1.code LIKE @product_category_1 OR product_category_1.name LIKE @product_category_1) ");
                        command.Parameters.AddWithValue("@product_category_1", String.Format("%{0}%", parameters.productCategory1));
                    }
                    if (!string.IsNullOrEmpty(parameters.productCategory2)) {
                        productFilters = true;
                        filterValues.Add(" (product_category_2.code LIKE @product_category_2 OR product_category_2.name LIKE @product_category_2) ");
                        command.Parameters.AddWithValue("@product_category_2", String.Format("%{0}%", parameters.productCategory2));
                    }
                    if (!string.IsNullOrEmpty(parameters.productCode)) {
                        productFilters = true;
                        // Product code and name are matched through the joined position rows, so a
                        // head qualifies if any of its positions has a matching product.
                        filterValues.Add(" (product.code LIKE @product_code) ");
                        command.Parameters.AddWithValue("@product_code", String.Format("%{0}%", parameters.productCode));
                    }
                    if (!string.IsNullOrEmpty(parameters.productName)) {
                        productFilters = true;
                        filterValues.Add(" (product.name LIKE @product_name) ");
                        command.Parameters.AddWithValue("@product_name", String.Format("%{0}%", parameters.productName));
                    }
                    // Serials come through position details, so a head qualifies when any detail
                    // carries a matching serial.
                    if (!string.IsNullOrEmpty(parameters.productSerialOrLot)) {
                        productFilters = true;
                        filterValues.Add(" (product_serial.serial LIKE @product_serial) ");
                        command.Parameters.AddWithValue("@product_serial", String.Format("%{0}%", parameters.productSerialOrLot));
                    }
                    // The barcode join already limits product_barcode to rows with is_default = 1.
                    // This filter therefore searches only default barcodes.
                    if (!string.IsNullOrEmpty(parameters.ProductBarcode)) {
                        productFilters = true;
                        filterValues.Add(" (product_barcode.barcode LIKE @product_barcode) ");
                        command.Parameters.AddWithValue("@product_barcode", String.Format("%{0}%", parameters.ProductBarcode));
                    }
                    // Checked against null rather than empty, so any non-null value adds the
                    // condition.
                    if (parameters.productType != null) {
                        productFilters = true;
                        filterValues.Add(" product.id_product_type = @id_product_type ");
                        command.Parameters.AddWithValue("@id_product_type", parameters.productType);
                    }
                    // Matches a document whose source or destination location fits the pattern.
                    // Like the customer and courier filters, this works on head-level joins and
                    // does not set productFilters.
                    if (!string.IsNullOrEmpty(parameters.warehouseCode)) {
                        filterValues.Add(" ((locFrom.code LIKE @location_code) OR (locTo.code LIKE @location_code)) ");
                        command.Parameters.AddWithValue("@location_code", String.Format("%{0}%", parameters.warehouseCode));
                    }
                    if (!string.IsNullOrEmpty(parameters.warehouseName)) {
                        filterValues.Add(" ((locFrom.name LIKE @location_name) OR (locTo.name LIKE @location_name)) ");
                        command.Parameters.AddWithValue("@location_name", String.Format("%{0}%", parameters.warehouseName));
                    }
                    if (!string.IsNullOrEmpty(parameters.courierPackageNumber)) {
                        filterValues.Add(" (document_head.courier_package_number LIKE @courier_package_number) ");
                        command.Parameters.AddWithValue("@courier_package_number", String.Format("%{0}%", parameters.courierPackageNumber));
                    }
                    // Copied only when set, so a null limit keeps the -1 default.
                    if (parameters.numberOfRows != null) {
                        numberOfRows = parameters.numberOfRows;
                    }
                }

                // With two filters the result is " WHERE  receiver.erp_code LIKE @customer_code
                // AND  receiver.name LIKE @customer_name ". The spaces padding each term keep the
                // keywords apart. With no filters whereString stays empty.
                if (filterValues != null && filterValues.Count > 0) {
                    whereString = " WHERE " + String.Join(" AND ", filterValues);
                }

                // For example numberOfRows 50 gives " TOP 50"; null, 0 and negative values give an
                // empty string. A limit counts documents, so it takes the two-pass id lookup as well.
                if (numberOfRows > 0) productFilters = true;
                string topString = (numberOfRows > 0 ? " TOP " + numberOfRows : "");
                // Shared by the single-pass query and the second pass, so both return the same
                // columns. The loops read the aliases by name: document_head_id and
                // document_position_id here, and the rest in the reader helper methods. Renaming
                // an alias therefore needs the same change wherever it is read.
                string listString = "document_head.id document_head_id, document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number erp_head_number, " +
                                    "document_head.id_document_erp_setting id_document_erp_setting, document_head.id_delivery_method document_head_id_delivery_method, " +
                                    "delivery_method.name delivery_method_name, document_head.id_customer document_head_id_customer, " +
                                    "document_head.id_status document_head_id_status, document_head.courier_package_number,  document_head.number_of_packages," +
                                    "document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, document_head.id_status document_head_id_status, " +
                                    "receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number, " +
                                    "payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, payer.email customer_payer_email, payer.tax_number customer_payer_tax_number, " +
                                    "department.name department_name, department.id department_id, department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number, " +
                                    "locFrom.name document_head_lFrom_name, locTo.name document_head_lTo_name, locFrom.code document_head_locFrom_code, locTo.code document_head_locTo_code, document_head.id_location_from document_head_lFrom_id, document_head.id_location_to document_head_lTo_id, " +
                                    "document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type," +
                                    "create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt," +
                                    "close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt," +
                                    "document_type.id document_type_id,\r\n" +
                                    "\r\n   document_position.id document_position_id, \r\n" +
                                    "   document_position_detail.id document_position_detail_id, document_position_detail.expected_amount detail_expected_amount, \r\n" +
                                    "   product.id product_id, product.code product_code, product.name product_name, product.description product_description, \r\n" +
                                    "   unit_of_measure.short_code unit_of_measure_short_code, unit_of_measure.allow_decimal unit_of_measure_allow_decimal, \r\n" +
                                    "   pt.id product_type_id, pt.short_code product_type_short_code,\r\n" +
                                    "   document_position_detail.amount detail_amount,\r\n" +
                                    "   product_serial.serial, product_serial.serial_due_date, product.comparison_code product_comparison_code, \r\n" +
                                    "   product_barcode.barcode product_default_barcode, document_position_note.note document_position_note," +
                                    "locStockFrom.id locStockFrom_id, locStockFrom.code locStockFrom_code, locStockFrom.name locStockFrom_name," +
                                    "locWarehouseStockFrom.id locWarehouseStockFrom_id, locWarehouseStockFrom.code locWarehouseStockFrom_code, locWarehouseStockFrom.name locWarehouseStockFrom_name," +
                                    "document_position.int_value_custom document_position_int_value_custom, document_position.int_value_custom_2 document_position_int_value_custom_2, document_position.int_value_custom_3 document_position_int_value_custom_3," +
                                    "document_position.decimal_value_custom document_position_decimal_value_custom, document_position.decimal_value_custom_2 document_position_decimal_value_custom_2, document_position.decimal_value_custom_3 document_position_decimal_value_custom_3," +
                                    "document_position.string_value_custom document_position_string_value_custom, document_position.string_value_custom_2 document_position_string_value_custom_2, document_position.string_value_custom_3 document_position_string_value_custom_3," +
                                    "document_position.datetime_value_custom document_position_datetime_value_custom, document_position.datetime_value_custom_2 document_position_datetime_value_custom_2, document_position.datetime_value_custom_3 document_position_datetime_value_custom_3\r\n";
                // With product filters or a row limit only distinct head ids (plus close_dt, which ORDER BY needs
                // under DISTINCT) are selected, because joins to details, serials and barcodes
                // repeat a head once per matching row. TOP then limits the number of documents.
                command.CommandText = "SELECT " + (productFilters ? " DISTINCT " + topString + " document_head.id AS document_head_id, stIdt.event_time AS close_dt  " : topString + " " + listString) + " \r\n" +
                                    "                                    FROM document_head  \r\n" +
                                    "                                    LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id  \r\n" +
                                    "                                    LEFT JOIN document_type ON document_head_erp_settings.id_document_type = document_type.id\r\n" +
                                    "                                    LEFT JOIN location locFrom ON document_head.id_location_from = locFrom.id  \r\n" +
                                    "                                    LEFT JOIN location locTo ON document_head.id_location_to = locTo.id  \r\n" +
                                    "                                    LEFT JOIN customer receiver ON receiver.id = document_head.id_customer  \r\n" +
                                    "                                    LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer  \r\n" +
                                    "                                    LEFT JOIN customer department ON document_head.id_customer_department = department.id  \r\n" +
                                    "                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting  \r\n" +
                                    "                                    LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method \r\n" +
                                    "                                    LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id \r\n" +
                                    "                                    LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id \r\n" +
                                    "                                    LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker \r\n" +
                                    "                                    LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker \r\n" +
                                    "                                    LEFT JOIN document_position ON document_position.id_document_head = document_head.id \r\n" +
                                    "                                    LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id \r\n" +
                                    "                                    LEFT JOIN product_serial ON document_position_detail.id_product_serial = product_serial.id \r\n" +
                                    "									LEFT JOIN product ON document_position.id_product = product.id \r\n" +
                                    "									LEFT JOIN product_category product_category_1 ON product_category_1.id = product.id_product_category_1 \r\n" +
                                    "									LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2\r\n" +
                                    "									LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default\r\n" +
                                    "                                    LEFT JOIN product_type pt ON product.id_product_type = pt.id \r\n" +
                                    "                                    LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id\r\n" +
                                    "                                    LEFT JOIN document_position_note ON document_position_note.id_document_position = document_position.id\r\n" +
                                    "									LEFT JOIN stock ON document_position_detail.id_stock_from = stock.id\r\n" +
                                    "									LEFT JOIN location locStockFrom ON stock.id_location = locStockFrom.id\r\n" +
                                    "									LEFT JOIN location locWarehouseStockFrom ON locStockFrom.id_location_root = locWarehouseStockFrom.id " + whereString + " ORDER BY close_dt DESC" + (productFilters ? "" : ", document_head.id, document_position.id");

                // In the single-pass flow, the ORDER BY on close_dt, head id and position id keeps
                // a head's rows together and, inside it, a position's rows together. Each row is
                // therefore compared only with the last head and last position built. For example,
                // rows (head 7, position 10), (7, 10), (7, 11), (5, 3) give head 7 with position
                // 10 holding two details and position 11 holding one, then head 5.
                using (SqlDataReader reader = command.ExecuteReader()) {
                    while (reader.Read()) {
                        // Created on the first row, so an empty result leaves null for the caller.
                        if (generalList == null) generalList = new List<DocumentHead>();

                        if (productFilters)
                        {
                            // DISTINCT returns id and close_dt pairs. The Contains check keeps a
                            // single entry per id and preserves the first-seen order for the
                            // second pass.
                            if (!documentHeadIds.Contains(DbCommHelper.GetIntFromReader(reader, "document_head_id"))) {
                                documentHeadIds.Add(DbCommHelper.GetIntFromReader(reader, "document_head_id"));
                            }
                        }
                        else {
                            // A new head starts whenever the id differs from the last head added.
                            // This groups correctly only because the ORDER BY keeps a head's rows
                            // adjacent.
                            if (generalList.Count == 0 || generalList[generalList.Count - 1].document_head_id != DbCommHelper.GetIntFromReader(reader, "document_head_id")) {
                                generalItem = GetDocumentHeadFromReader(reader);
                                generalList.Add(generalItem);
                            }

                            // The position list is created on first use, on the head that the
                            // current row belongs to.
                            if (generalList[generalList.Count - 1].documentPositionList == null) generalList[generalList.Count - 1].documentPositionList = new BindingList<DocumentPosition>();

                            BindingList<DocumentPosition> positions = generalList[generalList.Count - 1].documentPositionList;

                            // The same adjacency rule applies to positions: a row with a new
                            // document_position_id starts a new position. A head without positions
                            // still yields one row through the LEFT JOINs. A null result from
                            // GetDocumentPositionFromReader adds nothing.
                            if (positions.Count == 0 || positions[positions.Count - 1].position_id != DbCommHelper.GetIntFromReader(reader, "document_position_id")) {
                                DocumentPosition p = GetDocumentPositionFromReader(reader);
                                if (p != null) {
                                    positions.Add(p);
                                }
                            }

                            // Guards the index below. While a head has no position, the row's
                            // detail is not stored.
                            if (positions.Count != 0) {
                                if (positions[positions.Count - 1].positionDetailsDataList == null) positions[positions.Count - 1].positionDetailsDataList = new BindingList<DocumentPositionDetail>();
                                // Each row that passes the guard adds one detail, read by
                                // GetDocumentPositionDetail from the same row as its position.
                                positions[positions.Count - 1].positionDetailsDataList.Add(GetDocumentPositionDetail(reader));
                            }
                        }
                    }
                }

                // Runs only in the two-pass flow, and only when the first pass found at least one
                // head. Otherwise the list from the first pass is returned as it is, which is null
                // when no row was read.
                if (documentHeadIds != null && documentHeadIds.Count > 0 && productFilters) {
                    // The id table is local to this connection's session; any existing
                    // #DocumentHeadId is dropped first so the bulk copy below starts from an empty table.
                    command.Parameters.Clear();
                    command.CommandText = "IF OBJECT_ID('tempdb..#DocumentHeadId') IS NOT NULL DROP TABLE #DocumentHeadId; CREATE TABLE #DocumentHeadId (id int)";
                    // The table statements need no parameters, so they run on the cleared command.
                    command.ExecuteNonQuery();
                    // Re-added because Clear removed it and the barcode join in the second query
                    // reads it.
                    command.Parameters.AddWithValue("@is_default", 1);

                    // One int column matching the temp table's only column. With no column
                    // mappings set, SqlBulkCopy maps columns by ordinal.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("id", typeof(int));
                    foreach (int id in documentHeadIds) {
                        dt.Rows.Add(id);
                    }
                    // Built on the connection passed in, because #DocumentHeadId is visible only
                    // within that connection's session.
                    using (SqlBulkCopy sbc = new SqlBulkCopy(connection)) {
                        sbc.DestinationTableName = "#DocumentHeadId";
                        // Sends every collected id in one bulk operation, so 500 heads become 500
                        // rows in the temp table without any IN list in the query text.
                        sbc.WriteToServer(dt);
                    }

                    // The join keeps only heads whose id is in #DocumentHeadId; the category
                    // joins used for filtering are left out because this query has no product
                    // WHERE terms.
                    command.CommandText = "SELECT " + listString + " \r\n" +
                                    "                                    FROM document_head  \r\n" +
                                    "                                    LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id  \r\n" +
                                    "                                    LEFT JOIN document_type ON document_head_erp_settings.id_document_type = document_type.id\r\n" +
                                    "                                    LEFT JOIN location locFrom ON document_head.id_location_from = locFrom.id  \r\n" +
                                    "                                    LEFT JOIN location locTo ON document_head.id_location_to = locTo.id  \r\n" +
                                    "                                    LEFT JOIN customer receiver ON receiver.id = document_head.id_customer  \r\n" +
                                    "                                    LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer  \r\n" +
                                    "                                    LEFT JOIN customer department ON document_head.id_customer_department = department.id  \r\n" +
                                    "                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting  \r\n" +
                                    "                                    LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method \r\n" +
                                    "                                    LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id \r\n" +
                                    "                                    LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id \r\n" +
                                    "                                    LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker \r\n" +
                                    "                                    LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker \r\n" +
                                    "                                    LEFT JOIN document_position ON document_position.id_document_head = document_head.id \r\n" +
                                    "                                    LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id \r\n" +
                                    "                                    LEFT JOIN product_serial ON document_position_detail.id_product_serial = product_serial.id \r\n" +
                                    "									LEFT JOIN product ON document_position.id_product = product.id \r\n" +
                                    "									LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default\r\n" +
                                    "                                    LEFT JOIN product_type pt ON product.id_product_type = pt.id \r\n" +
                                    "                                    LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id \r\n" +
                                    "                                    LEFT JOIN document_position_note ON document_position_note.id_document_position = document_position.id \r\n" +
                                    "                                    LEFT JOIN #DocumentHeadId ON #DocumentHeadId.id = document_head.id \r\n" +
                                    "                                    LEFT JOIN stock ON document_position_detail.id_stock_from = stock.id\r\n" +
                                    "                                    LEFT JOIN location locStockFrom ON stock.id_location = locStockFrom.id\r\n" +
                                    "									LEFT JOIN location locWarehouseStockFrom ON locStockFrom.id_location_root = locWarehouseStockFrom.id\r\n" +
                                    "                                    WHERE #DocumentHeadId.id IS NOT NULL ORDER BY close_dt DESC, document_head.id, document_position.id";

                    // Groups rows exactly as the single-pass loop does, relying on the same full
                    // ORDER BY. Every row of a selected head is returned, not just those matching
                    // the product terms, so a document found through one product comes back with
                    // all of its positions. The row limit already took effect when the first pass
                    // chose the ids.
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            // The first pass already created the list, because ids were found. The
                            // check keeps this loop identical to the single-pass one.
                            if (generalList == null) generalList = new List<DocumentHead>();

                            if (generalList.Count == 0 || generalList[generalList.Count - 1].document_head_id != DbCommHelper.GetIntFromReader(reader, "document_head_id")) {
                                generalItem = GetDocumentHeadFromReader(reader);
                                generalList.Add(generalItem);
                            }

                            if (generalList[generalList.Count - 1].documentPositionList == null) generalList[generalList.Count - 1].documentPositionList = new BindingList<DocumentPosition>();

                            BindingList<DocumentPosition> positions = generalList[generalList.Count - 1].documentPositionList;

                            if (positions.Count == 0 || positions[positions.Count - 1].position_id != DbCommHelper.GetIntFromReader(reader, "document_position_id")) {
                                DocumentPosition p = GetDocumentPositionFromReader(reader);
                                if (p != null) {
                                    positions.Add(p);
                                }
                            }

                            if (positions.Count != 0) {
                                if (positions[positions.Count - 1].positionDetailsDataList == null) positions[positions.Count - 1].positionDetailsDataList = new BindingList<DocumentPositionDetail>();
                                // Each row again adds one detail to the position it belongs to,
                                // built from the same row.
                                positions[positions.Count - 1].positionDetailsDataList.Add(GetDocumentPositionDetail(reader));
                            }
                        }
                    }

                    // Drops the temp table once reading ends. If an exception skips this line, the
                    // drop at the start of the next two-pass call on the same session removes the
                    // leftover table.
                    command.CommandText = "IF OBJECT_ID('tempdb..#DocumentHeadId') IS NOT NULL DROP TABLE #DocumentHeadId";
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex) {
                // Only the message is logged and nothing is rethrown. The caller gets the list as
                // far as it was built: null, empty, or holding heads that are partly filled.
                Log.Error("GetResponseViewDocumentListWithPositions -> exception: " + ex.Message);
            }

            // Null when no row was read. Otherwise the heads appear in the order of the last query
            // run.
            return generalList;
        }
    }
}
