/*
 * Builds the receive list that the Android terminal shows for one document, and loads the data
 * each entry needs. getPickingPositionListReceive is the entry point. It loads position rows,
 * turns each non-orphan row into a ResponseDocumentPosition, and calls getScansForProduct,
 * getParentsForComponent and getProduct per row. It then merges the entries and appends synthetic
 * parents for component positions. Every method shares the caller's SqlCommand, overwriting its
 * CommandText and clearing its parameters, so calls must run one after another, each with its
 * reader closed first. The helper methods log errors and return empty results instead of throwing.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.BusinessLogic;
//using WMS.WebService.ChangeLogManagement;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Returns at most 50 positions of the document, newest scanned first. Any parameters
        /// already on the shared command are cleared before use.
        /// </summary>
        public DataTable getPickingPositionsReceiveActivityHistory(SqlCommand command, int? product_id, int id_document_head)
        {
            // Row cap for the history query. Changing it changes how many of the most recently
            // scanned positions the terminal can see.
            var limit = 50;
            // Sentinel for "no product filter". Both the SQL text and the parameter block below
            // test for -1, so a caller passing product id -1 gets the same unfiltered result as
            // passing null.
            int id_product = -1;

            if (product_id.HasValue)
            {
                id_product = product_id.Value;
            }

            // Root of the head's target location, or of its source location when the target is
            // NULL. It stays -1 when the head is missing or the function yields NULL.
            int rootLocation = -1;
            command.Parameters.Clear();
            // ExecuteScalar returns null when no document_head row matches, so rootLocation then
            // keeps -1.
            command.CommandText = "SELECT dbo.quanevel_f_get_location_root(COALESCE(id_location_to, id_location_from)) as root_location from document_head where id = @id";
            command.Parameters.AddWithValue("@id", id_document_head);

            // ExecuteScalar reads the first column of the first row. DBNull comes back when the
            // head exists but the location function returns NULL, and the check below covers that
            // case as well as a missing row.
            object tmpResult = command.ExecuteScalar();
            if (tmpResult != null && tmpResult != DBNull.Value)
                rootLocation = Convert.ToInt32(tmpResult);
            // TOP takes the int limit through string.Format, because TOP cannot read it from a
            // parameter here. The product filter is added only when a product was given, so
            // @id_product is then added to match it.
            command.CommandText = string.Format(
                @"SELECT TOP {0} dp.id
	                                ,dp.id_document_head
	                                ,prod.code product_code
	                                ,prod.name product_name
	                                ,pt.id product_type_id
	                                ,pt.short_code product_type_short_code
	                                ,prod.id_status product_id_status
	                                ,dp.id_product
	                                ,v_dp.sum_amount
	                                ,dp.id_picking_position
	                                ,dp.id_status
	                                ,COALESCE(v_ld.id_location_details_from, v_ld.id_location_details_to) AS id_location_default
	                                ,(
		                                CASE 
			                                WHEN v_dp.sum_amount IS NULL
				                                THEN 0
			                                ELSE 1
			                                END
		                                ) AS Fixed
	                                ,CAST(NULL AS nvarchar(MAX)) AS note
	                                ,CAST(NULL AS nvarchar(50)) AS picking_head
	                                ,CAST(NULL AS decimal(38,4)) AS orders_product_sum_expected_amount
	                                ,product_default_barcode.barcode AS product_default_barcode
	                                ,product_category.name product_category_1_name
	                                ,product_category_2.name product_category_2_name
	                                ,pp.note
                                    ,pp.internal_note
	                                ,ph.erp_head AS picking_head
	                                ,v_pp.expected_amount
	                                ,maxIdt.idt
                                    ,pp.id_original_product, pp.original_amount, pp.original_erp_position_number
                                FROM document_position dp
                                LEFT JOIN product prod ON dp.id_product = prod.id
                                LEFT JOIN product_type pt ON prod.id_product_type = pt.id
                                LEFT JOIN v_document_position_location_details v_ld ON v_ld.id_document_position = dp.id
                                LEFT JOIN v_document_position_sum_amount v_dp ON v_dp.id_document_position = dp.id
                                LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id
	                                AND product_default_barcode.is_default = @is_default
                                LEFT JOIN product_category ON product_category.id = prod.id_product_category_1
                                LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2
                                LEFT JOIN picking_position pp ON pp.id = dp.id_picking_position
                                LEFT JOIN picking_head ph ON ph.id = pp.id_picking_head
                                LEFT JOIN v_picking_position_expected_amount v_pp ON v_pp.id_picking_position = pp.id
                                OUTER APPLY (
	                                SELECT TOP 1 ppd.id
	                                FROM picking_position_detail ppd
	                                WHERE ppd.id_picking_position = pp.id
	                                ) AS dpd
                                CROSS APPLY (
	                                SELECT MAX(idt) AS idt
	                                FROM document_position_detail dpd
	                                WHERE dpd.id_document_position = dp.id
	                                ) AS maxIdt
                                WHERE dp.id_document_head = @id_document_head
	                            {1}
                                ORDER BY maxIdt.idt DESC
	                                     ,dp.id_picking_position ASC", limit, id_product != -1 ? " AND dp.id_product = @id_product " : "");

            // The @id parameter from the root-location query is still on the command and must be
            // removed before the main query runs.
            command.Parameters.Clear();
            // Added after the clear, so the main query sees only @id_document_head, the optional
            // @id_product and @is_default.
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            // Uses the same test as the {1} filter in the SQL text, so @id_product is declared
            // exactly when the text refers to it. If the two conditions drifted apart, the query
            // would refer to an undeclared variable and fail.
            if (id_product != -1)
            {
                command.Parameters.AddWithValue("@id_product", id_product);
            }
            // Limits the barcode join to rows flagged default. If a product has more than one
            // default barcode, its position appears more than once.
            command.Parameters.AddWithValue("@is_default", 1);

            // An empty table, with the selected columns and no rows, is returned when the head has
            // no positions or none match the product.
            DataTable data = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                // Fill runs the query through the shared command and copies every row into memory.
                // After it returns, the command is free for other queries.
                adapter.Fill(data);
            }
            return data;
        }

        /// <summary>
        /// Builds the terminal's receive list: one entry per non-orphan row, merged by picking
        /// document, then one synthetic parent entry per original ERP position that has components.
        /// </summary>
        public List<ResponseDocumentPosition> getPickingPositionListReceive(SqlCommand command, int? product_id, bool merge_by_product, int id_document_head, bool historyOnly = false)
        {
            //pick type hs
            var id_documentHeadType = DocumentHeadMethods.GetDocumentType(command, id_document_head);

            // Normal and component entries built from the rows, in row order, before merging by
            // picking document.
            var positions = new List<ResponseDocumentPosition>();
            // Synthetic parent entries, one per original ERP position number. They are appended
            // only after the merge, so the merge never sees or combines them.
            var positionsWithComponents = new List<ResponseDocumentPosition>();
            // Replaced below by the result of MergePositionsByPickingDocument. The empty list is
            // never returned.
            var positionsMerged = new List<ResponseDocumentPosition>();
            // ERP position numbers that already have a parent in positionsWithComponents. It is
            // checked before each parent is created.
            var containsComponentIds = new List<int>();

            DataTable data = null;

            // The history loader, limited to 20 rows, is used only when no product is given and
            // historyOnly is true. In every other case the full receive list is loaded.
            if (product_id != null || historyOnly == false)
                data = getPickingPositionsReceive(command, product_id, id_document_head);
            else
                data = getPickingPositionsReceiveHistoryOnly(command, product_id, id_document_head, 20);

            // Blocks on the async check, so this call waits for the refund lookup to finish.
            bool refund = checkIfRefund(id_document_head, command).Result;

            // Each non-orphan row yields exactly one entry in positions. Orphan rows are skipped
            // entirely and add nothing to the response.
            foreach (DataRow row in data.Rows)
            {
                //ORPHANY moze vzniknut ak zoradujem expected podla skutocnosti tak mi moze zostat prazdna expecetd ktora nenajde na lokacii zdroja zodpovedajuci produkt
                if (Convert.ToInt32(row["Orphan"]) == 0)
                {
                    // The whole DataTable is already in memory. Per-row queries below can
                    // therefore reuse the shared command without disturbing the loop.
                    ResponseDocumentPosition position = new ResponseDocumentPosition();

                    position.id = null;
                    // A DBNull id leaves position.id null rather than failing in Convert, so rows
                    // without a stored id still become entries.
                    if (!(row["id"] == DBNull.Value)) position.id = Convert.ToInt32(row["id"]);

                    // id_document_head, id_product, product_type_id, product_id_status and
                    // id_status are converted without a DBNull check, so both loaders must always
                    // return values for them. Convert.ToInt32 throws InvalidCastException on
                    // DBNull.
                    position.document_head_id = Convert.ToInt32(row["id_document_head"]);
                    // The two loaders return different column sets, so optional columns are
                    // checked with Contains before they are read.
                    if (row.Table.Columns.Contains("document_position_detail_id") && !(row["document_position_detail_id"] == DBNull.Value)) position.document_position_detail_id = Convert.ToInt32(row["document_position_detail_id"]);
                    if (row.Table.Columns.Contains("document_position_detail_idt") && !(row["document_position_detail_idt"] == DBNull.Value)) position.document_position_detail_idt = Convert.ToInt32(row["document_position_detail_idt"]);

                    position.product_id = Convert.ToInt32(row["id_product"]);
                    position.product_code = Convert.ToString(row["product_code"]);
                    // product_name, the barcode, both category names and the comparison code stay
                    // null on DBNull. product_code and product_type_short_code use
                    // Convert.ToString instead and become empty strings.
                    position.product_name = row["product_name"] != DBNull.Value ? Convert.ToString(row["product_name"]) : null;
                    position.product_type_id = Convert.ToInt32(row["product_type_id"]);
                    position.product_default_barcode = row["product_default_barcode"] != DBNull.Value ? Convert.ToString(row["product_default_barcode"]) : null;
                    position.product_category_1_name = row["product_category_1_name"] != DBNull.Value ? Convert.ToString(row["product_category_1_name"]) : null;
                    position.product_category_2_name = row["product_category_2_name"] != DBNull.Value ? Convert.ToString(row["product_category_2_name"]) : null;
                    position.product_comparison_code = row["product_comparison_code"] != DBNull.Value ? Convert.ToString(row["product_comparison_code"]) : null;
                    position.product_type_short_code = Convert.ToString(row["product_type_short_code"]);
                    // A NULL deviation becomes 0, so downstream code always sees a number.
                    position.product_allowed_quantity_deviation = row["allowed_qty_deviation"] != DBNull.Value ? Convert.ToInt32(row["allowed_qty_deviation"]) : 0;

                    // Bookkeeping type and the two pack amounts below are left at the object's
                    // default when the column is NULL.
                    if (!(row["product_id_bookkeeping_type"] == DBNull.Value))
                    {
                        position.product_bookkeeping_type_id = Convert.ToInt32(row["product_id_bookkeeping_type"]);
                    }

                    position.product_id_status = Convert.ToInt32(row["product_id_status"]);
                    if (!(row["product_amount_in_pack_1"] == DBNull.Value)) position.product_amount_in_pack_1 = Convert.ToDecimal(row["product_amount_in_pack_1"]);
                    if (!(row["product_amount_in_pack_2"] == DBNull.Value)) position.product_amount_in_pack_2 = Convert.ToDecimal(row["product_amount_in_pack_2"]);

                    // The warehouse name is read only when its id is present, so a name without an
                    // id is dropped. The source location below follows the same rule.
                    if (!(row["source_warehouse_id"] == DBNull.Value))
                    {
                        position.source_warehouse_id = Convert.ToInt32(row["source_warehouse_id"]);
                        position.source_warehouse_name = row["source_warehouse_name"] != DBNull.Value ? Convert.ToString(row["source_warehouse_name"]) : null;
                    }

                    if (!(row["source_location_id"] == DBNull.Value))
                    {
                        position.source_location_id = Convert.ToInt32(row["source_location_id"]);
                        position.source_location_name = row["source_location_name"] != DBNull.Value ? Convert.ToString(row["source_location_name"]) : null;
                    }

                    position.sum_amount = null;
                    // Stays null, not 0, when the column is DBNull. The same holds for
                    // expected_amount below.
                    if (row["sum_amount"] != DBNull.Value) position.sum_amount = Convert.ToDecimal(row["sum_amount"]);

                    position.expected_amount = null;
                    if (row["expected_amount"] != DBNull.Value) position.expected_amount = Convert.ToDecimal(row["expected_amount"]);

                    position.id_picking_position = null;
                    // picking_head is read only with a picking position. Convert.ToString turns a
                    // NULL picking_head into an empty string.
                    if (row["id_picking_position"] != DBNull.Value)
                    {
                        position.id_picking_position = Convert.ToInt32(row["id_picking_position"]);
                        position.picking_head = Convert.ToString(row["picking_head"]);
                    }

                    //Specify weight by location type for correct navigation
                    if (position.navigated_location_weight == null) position.navigated_location_weight = Int32.MaxValue;

                    //Get best location to navigate for for specified doc.type
                    GetBestNavigationLocation(row, position, id_documentHeadType);

                    //RECEIVE PRODUCT TO COMISIONAL SCHEMA -> id_location_navigated must have a value
                    if (position.id_location_navigated == null && id_documentHeadType != 13) position.id_location_navigated = -1;

                    //Navigovat na lokaciu kam sa v pripade expedicie naskladnuje tovar
                    if (row.Table.Columns.Contains("id_location_to_default") && row["id_location_to_default"] != DBNull.Value)
                    {
                        // The default target location is offered only for document type 13.
                        if (id_documentHeadType == 13)
                        {
                            // Example: with head type 13 and id_location_to_default 42,
                            // id_location_navigated_to becomes 42, unless detail_id_location_to
                            // below supplies another value.
                            position.id_location_navigated_to = Convert.ToInt32(row["id_location_to_default"]);
                        }
                    }

                    // Both orders_product_* columns are optional. When a column is absent or NULL,
                    // the property is not assigned.
                    if (row.Table.Columns.Contains("orders_product_sum_expected_amount") && !(row["orders_product_sum_expected_amount"] == DBNull.Value))
                    {
                        position.orders_product_sum_expected_amount = Convert.ToDecimal(row["orders_product_sum_expected_amount"]);
                    }

                    if (row.Table.Columns.Contains("orders_product_sum_realised_amount") && !(row["orders_product_sum_realised_amount"] == DBNull.Value))
                    {
                        position.orders_product_sum_realised_amount = Convert.ToDecimal(row["orders_product_sum_realised_amount"]);
                    }

                    if (row["serial"] != DBNull.Value)
                    {
                        position.current_position_detail_serial = Convert.ToString(row["serial"]);
                    }
                    else
                    {
                        position.current_position_detail_serial = null;
                    }

                    position.id_status = Convert.ToInt32(row["id_status"]);
                    // Convert.ToString turns NULL into an empty string, so note and internal_note
                    // are never null, unlike product_name.
                    position.note = Convert.ToString(row["note"]);
                    position.internal_note = Convert.ToString(row["internal_note"]);

                    // This runs after the type 13 default, so a location stored on the detail
                    // replaces it.
                    var colDetailLocationTo = row["detail_id_location_to"];
                    if (colDetailLocationTo != DBNull.Value)
                        //Offer the location from document_position_detail
                        position.id_location_navigated_to = Convert.ToInt32(colDetailLocationTo);

                    // A NULL flag counts as false.
                    position.contains_delegated_details = row["contains_delegated_details"] != null && row["contains_delegated_details"] != DBNull.Value ? Convert.ToBoolean(row["contains_delegated_details"]) : false; //Color
                    // One query per position. It reuses the shared command and overwrites its
                    // CommandText and parameters. That is harmless here because the row is already
                    // in memory.
                    position.scanList = getScansForProduct(position.product_id, id_document_head, command);

                    //get components
                    if (!(row["id_original_product"] == DBNull.Value))
                    {
                        //has to be searched on all components
                        position.original_product_id = Convert.ToInt32(row["id_original_product"]);
                    }

                    // A null original_product_id makes the comparison false, so only positive ids
                    // are treated as components.
                    if ((position.original_product_id > 0) && (position.original_product_id != null))
                    {
                        if (!(row["original_amount"] == DBNull.Value))
                        {
                            // Convert.ToInt32 rounds a decimal to the nearest integer with ties to
                            // even, so 2.5 becomes 2 and 3.5 becomes 4.
                            position.original_sum_amount = Convert.ToInt32(row["original_amount"]);
                        }

                        if (!(row["original_erp_position_number"] == DBNull.Value))
                        {
                            position.original_erp_position_number = Convert.ToInt32(row["original_erp_position_number"]);
                        }

                        // Components without an ERP position number are still marked here, but
                        // they never create a parent entry, because the HasValue check below
                        // fails.
                        position.is_component = true;
                        // Returns the chains from this component up to the original product, with
                        // amounts scaled along the way.
                        position.product_component = getParentsForComponent(position.product_id, position.original_product_id.Value, null, command);

                        // Runs after the component lookup because it reuses the shared command. If
                        // the product is not found, an empty Product comes back.
                        Product orgProduct = getProduct(position.original_product_id.Value, command);

                        // Only one synthetic parent is created per original ERP position number.
                        // Later components of the same position attach to that parent instead of
                        // adding another.
                        if (position.original_erp_position_number.HasValue && !containsComponentIds.Contains(position.original_erp_position_number.Value))
                        {
                            // Product fields come from the original product. If getProduct
                            // returned an empty Product, they hold that object's defaults. For a
                            // refund, expected_amount copies this component's expected amount;
                            // otherwise it uses the original amount. Example: original_amount 10
                            // and expected 4 give 4 for a refund and 10 otherwise. Only the first
                            // component met for an ERP number supplies these values.
                            var innerPosition = new ResponseDocumentPosition
                            {
                                product_id = orgProduct.product_id,
                                product_name = orgProduct.name,
                                product_code = orgProduct.code,
                                product_default_barcode = orgProduct.product_barcode_barcode,
                                product_category_1_name = orgProduct.product_category_1_name,
                                product_category_2_name = orgProduct.product_category_2_name,
                                product_comparison_code = orgProduct.comparison_code,
                                product_type_id = orgProduct.product_type_id,
                                product_type_short_code = orgProduct.product_type_short_code,
                                product_id_status = orgProduct.id_status,
                                product_allowed_quantity_deviation = orgProduct.allowed_qty_deviation ?? 0,
                                original_product_id = position.original_product_id,
                                original_erp_position_number = position.original_erp_position_number,
                                original_sum_amount = position.original_sum_amount,                                
                                expected_amount = refund ? position.expected_amount : position.original_sum_amount,
                                is_original_product_with_components = true
                            };                            

                            // Recorded here so that the HasValue and Contains test above skips
                            // every later component with the same number.
                            containsComponentIds.Add(position.original_erp_position_number.Value);
                            // Parents keep the order in which their first component was met in the
                            // rows.
                            positionsWithComponents.Add(innerPosition);
                        }
                    }

                    //set component or not
                    if (position.is_component == false)
                        position.is_normal_product = true;

                    // Component entries are also added here, so they go through the merge
                    // alongside normal entries, while their parents do not.
                    positions.Add(position);
                }
            }

            //merge solo generic positions if not set otherwise
            positionsMerged = this.MergePositionsByPickingDocument(positions);
            // Parents always follow the merged entries in the returned list.
            positionsMerged.AddRange(positionsWithComponents);

            return positionsMerged;
        }

        /// <summary>
        /// Loads one product's master data. If no row matches, or any error occurs, it returns an
        /// empty Product. The error is logged and not thrown.
        /// </summary>
        public Product getProduct(int productId, SqlCommand command)
        {
            // Returned unchanged when no row matches or when the query throws, so callers always
            // get a Product object, never null.
            Product product_to_merge = new Product();

            try
            {
                // Overwrites the shared command's text. A caller cannot rely on the command's
                // previous query after this call.
                command.CommandText = @"SELECT DISTINCT product.id product_id, product.code product_code, product.name product_name, 
                                        product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack_2, product_type.id product_type_id, 
                                        product_type.short_code product_type_short_code, unit_of_measure.short_code unit_of_measure_short_code, 
                                        unit_of_measure.allow_decimal unit_of_measure_allow_decimal, product_barcode.barcode product_barcode, product.due_date_expiration_length_receive, 
                                        product.due_date_expiration_length_issue, category1.id category1_id, category1.name category1_name, category2.id category2_id, 
                                        category2.name category2_name, product.id_status product_id_status, product.due_date_expiration_length product_due_date_expiration_length, 
                                        product.description product_description, product.comparison_code, product.ignore_due_date, product.technical_description, product.note, 
                                        product.certificate_is_required, product.do_not_print_by_default, product.fragile, product.id_bookkeeping_type, product.visible_on_terminal,
                                        product.weight, product.length, product.height, product.width, product.unit_of_measurement, product.volume, product.supplier_erp_code, product.search_name,
                                        product.allowed_qty_deviation
                                        FROM product 
                                        LEFT JOIN product_type on product_type.id = product.id_product_type
                                        LEFT JOIN unit_of_measure on unit_of_measure.id = product.id_unit_of_measure 
                                        LEFT JOIN product_barcode on product_barcode.id_product = product.id AND product_barcode.is_default = @is_default_barcode
                                        LEFT JOIN product_category category1 on category1.id = product.id_product_category_1 
                                        LEFT JOIN product_category category2 on category2.id = product.id_product_category_2 
                                        WHERE product.id = @id_product";

                // Parameters from the previous query are removed before execution. Without this,
                // they would stay on the command beside @id_product and @is_default_barcode.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_product", productId);
                command.Parameters.AddWithValue("@is_default_barcode", 1);


                // The reader is disposed before the method returns, so the next query on the same
                // connection can open its own reader.
                using (SqlDataReader readerProd = command.ExecuteReader())
                {

                    // Only the first row is read, so a second default barcode row is ignored.
                    if (readerProd.Read())
                    {
                        // Each helper call names a SELECT alias such as category1_name or
                        // product_amount_in_pack. Renaming a column or alias in the query needs
                        // the matching change here.
                        product_to_merge = new Product()
                        {
                            product_id = DbCommHelper.GetIntFromReader(readerProd, "product_id"),
                            code = DbCommHelper.GetStringFromReader(readerProd, "product_code"),
                            name = DbCommHelper.GetStringFromReader(readerProd, "product_name"),
                            amount_in_pack = DbCommHelper.GetDecimalFromReader(readerProd,"product_amount_in_pack"),
                            amount_in_pack_2 = DbCommHelper.GetDecimalFromReader(readerProd,"product_amount_in_pack_2"),
                            unit_of_measure_short_code = DbCommHelper.GetStringFromReader(readerProd,"unit_of_measure_short_code"),
                            unit_of_measure_allow_decimal = DbCommHelper.GetBooleanFromReader(readerProd,"unit_of_measure_allow_decimal"),
                            product_type_id = DbCommHelper.GetIntFromReader(readerProd,"product_type_id"),
                            product_type_short_code = DbCommHelper.GetStringFromReader(readerProd,"product_type_short_code"),
                            product_barcode_barcode = DbCommHelper.GetStringFromReader(readerProd,"product_barcode"),
                            id_product_category_1 = DbCommHelper.GetIntNullableFromReader(readerProd, "category1_id"),
                            product_category_1_name = DbCommHelper.GetStringFromReader(readerProd, "category1_name"),
                            id_product_category_2 = DbCommHelper.GetIntNullableFromReader(readerProd, "category2_id"),
                            product_category_2_name = DbCommHelper.GetStringFromReader(readerProd, "category2_name"),
                            comparison_code = DbCommHelper.GetStringFromReader(readerProd, "comparison_code"),
                            due_date_expiration_length = DbCommHelper.GetIntNullableFromReader(readerProd, "product_due_date_expiration_length"),
                            id_status = DbCommHelper.GetIntFromReader(readerProd, "product_id_status"),
                            description = DbCommHelper.GetStringFromReader(readerProd, "product_description"),
                            ignore_due_date = DbCommHelper.GetBooleanFromReader(readerProd, "ignore_due_date"),
                            due_date_expiration_length_issue = DbCommHelper.GetIntFromReader(readerProd, "due_date_expiration_length_issue"),
                            due_date_expiration_length_receive = DbCommHelper.GetIntFromReader(readerProd, "due_date_expiration_length_receive"),
                            technical_description = DbCommHelper.GetStringFromReader(readerProd, "technical_description"),
                            note = DbCommHelper.GetStringFromReader(readerProd, "note"),
                            certificat_is_required = DbCommHelper.GetIntNullableFromReader(readerProd, "certificate_is_required"),
                            do_not_print_by_default = DbCommHelper.GetBooleanFromReader(readerProd, "do_not_print_by_default"),
                            fragile = DbCommHelper.GetIntNullableFromReader(readerProd, "fragile"),
                            id_bookkeeping_type = DbCommHelper.GetIntFromReader(readerProd,"id_bookkeeping_type"),
                            visible_on_terminal = DbCommHelper.GetBooleanFromReader(readerProd,"visible_on_terminal"),
                            length = DbCommHelper.GetDecimalNullableFromReader(readerProd, "length"),
                            height = DbCommHelper.GetDecimalNullableFromReader(readerProd, "height"),
                            width = DbCommHelper.GetDecimalNullableFromReader(readerProd, "width"),
                            unit_of_measurement = DbCommHelper.GetStringFromReader(readerProd, "unit_of_measurement"),
                            volume = DbCommHelper.GetDecimalNullableFromReader(readerProd, "volume"),
                            weight = DbCommHelper.GetDecimalNullableFromReader(readerProd, "weight"),
                            supplier_erp_code = DbCommHelper.GetStringFromReader(readerProd, "supplier_erp_code"),
                            search_name = DbCommHelper.GetStringFromReader(readerProd, "search_name"),
                            allowed_qty_deviation = DbCommHelper.GetIntNullableFromReader(readerProd, "allowed_qty_deviation")
                        };
                    }
                }                    
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The stack trace is not kept.
                Log.Fatal("getProduct -> error: " + ex.Message);
            }

            // On error this is the empty Product, or the filled one if the failure came after
            // mapping.
            return product_to_merge;
        }

        /// <summary>
        /// Walks up product_component from a component until a parent equals originalProductId.
        /// Each returned link keeps the lower link in child_product_component. Branches that never
        /// reach the original product return an empty list and are dropped.
        /// </summary>
        private List<ProductComponent> getParentsForComponent(int componentId, int originalProductId, ProductComponent childProductComponent, SqlCommand command)
        {
            // Example: component C sits in B with amount 2, and B sits in original A with amount
            // 3. The call for C finds link B-C and recurses for B, which finds link A-B. There the
            // parent is A, so the chain stops. Back in the first call, A-B's amount is multiplied
            // by 2, and the caller gets link A-B with amount 6, whose child_product_component is
            // link B-C with amount 2. The links above the component must not form a cycle, because
            // the recursion has no depth limit.
            List<ProductComponent> results = new List<ProductComponent>();
            // Direct parents of componentId, collected in one pass over the reader before any
            // recursion.
            List<ProductComponent> foundProductComponents = new List<ProductComponent>();

            ProductComponent productComponentToMerge;

            try
            {
                // A separate command shares the connection and transaction but leaves the caller's
                // parameters untouched.
                using (var innerCommand = new SqlCommand(command.CommandText,command.Connection,command.Transaction))
                {
                    // One row for each product that lists componentId as a component. Several rows
                    // mean several parents, and each is followed separately.
                    innerCommand.CommandText = @"SELECT product_component.id, product_component.id_product, product_component.id_component, product_component.amount, product.code product_code, product.name product_name,
                                                component.code component_code, component.name component_name
                                                FROM product_component
                                                LEFT JOIN product ON product.id = product_component.id_product
                                                LEFT JOIN product component ON component.id = product_component.id_component
                                                WHERE product_component.id_component = @id_component";

                    innerCommand.Parameters.Clear();
                    innerCommand.Parameters.AddWithValue("@id_component", componentId);

                    using (SqlDataReader reader = innerCommand.ExecuteReader())
                    {
                        // The reader is closed before any recursion, so only one reader is open on
                        // the connection at a time.
                        while (reader.Read())
                        {
                            productComponentToMerge = new ProductComponent() { id_product_component = DbCommHelper.GetIntFromReader(reader, "id"), id_product = DbCommHelper.GetIntFromReader(reader, "id_product"), product_code = DbCommHelper.GetStringFromReader(reader, "product_code"), product_name = DbCommHelper.GetStringFromReader(reader, "product_name"), id_component = DbCommHelper.GetIntFromReader(reader, "id_component"), component_code = DbCommHelper.GetStringFromReader(reader, "component_code"), component_name = DbCommHelper.GetStringFromReader(reader, "component_name"), amount = DbCommHelper.GetDecimalFromReader(reader, "amount") };

                            // Hangs the lower link under this parent. On the first call there is
                            // no lower link, so the bottom link's child_product_component stays
                            // unset.
                            if (childProductComponent != null)
                                productComponentToMerge.child_product_component = childProductComponent;

                            // Buffered rather than processed inline, because recursing while this
                            // reader is still open would need a second open reader on the same
                            // connection.
                            foundProductComponents.Add(productComponentToMerge);
                        }
                    }
                    
                    //itertae through found product components
                    foreach (ProductComponent parentComponent in foundProductComponents)
                    {
                        //if we reach our root then return
                        if (parentComponent.id_product == originalProductId)
                        {
                            // When the parent is the original product, the link ends the chain.
                            // Its amount is kept and is multiplied only by callers further down
                            // the recursion.
                            results.Add(parentComponent);
                            continue;
                        }

                        //get parents for parent component
                        List<ProductComponent> innerResults = getParentsForComponent(parentComponent.id_product, originalProductId, parentComponent, command);

                        if (parentComponent.id_product == originalProductId && (innerResults == null || innerResults.Count == 0))
                        {
                            results.Add(parentComponent);
                            continue;
                        }

                        //calculate amount for all children components
                        results.AddRange(innerResults.Select(p => { p.amount *= parentComponent.amount; return p; }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and an empty or partial list is returned.
                Log.Fatal("getParentsForComponent -> error: ", ex.Message);
            }

            // Each entry is a top link, whose product is the original product, with the chain
            // below it. A component reachable through two routes yields two entries.
            return results;
        }

        /// <summary>
        /// Returns every scan in the document whose detail belongs to a position with this product.
        /// It returns an empty list when there are none or on error.
        /// </summary>
        public List<ResponsePositionDetailScan> getScansForProduct(int productId, int documentHeadId, SqlCommand command)
        {
            // Returned empty, never null, when the document has no scans for the product or the
            // query fails.
            List<ResponsePositionDetailScan> allScans = new List<ResponsePositionDetailScan>();

            try
            {
                // The LEFT JOINs combined with the WHERE on document_position.id_product drop
                // scans with no matching detail or position.
                command.CommandText = @"SELECT document_position_detail_scan.id_document_head, document_position_detail_scan.id_document_position_detail, document_position_detail_scan.scanned_barcode_full 
                                        FROM document_position_detail_scan
                                        LEFT JOIN document_position_detail ON document_position_detail.id = document_position_detail_scan.id_document_position_detail
                                        LEFT JOIN document_position ON document_position.id = document_position_detail.id_document_position
                                        WHERE document_position_detail_scan.id_document_head = @id_document_head AND document_position.id_product = @id_product";

                // Parameters from the caller's previous query are removed, so only this query's
                // two values are sent.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                command.Parameters.AddWithValue("@id_product", productId);


                // The reader is disposed before returning. getPickingPositionListReceive calls
                // this once per row on the same command, and each call needs the previous reader
                // closed.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Maps only the head id, detail id and full scanned barcode. The other
                        // scan columns are not read.
                        ResponsePositionDetailScan scan = new ResponsePositionDetailScan()
                        {
                            id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
                            id_document_position_detail = DbCommHelper.GetIntFromReader(reader, "id_document_position_detail"),
                            scanned_barcode_full = DbCommHelper.GetStringFromReader(reader, "scanned_barcode_full")
                        };

                        allScans.Add(scan);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. The caller receives whatever scans were read before
                // the failure.
                Log.Fatal("getScansForProduct -> error: " + ex.Message);
            }

            return allScans;
        }
    }
}
