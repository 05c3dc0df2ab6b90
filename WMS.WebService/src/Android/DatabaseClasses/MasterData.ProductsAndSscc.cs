/*
 * Reads product, barcode and SSCC master data through a SqlCommand supplied by the caller and maps
 * each result row into response objects for the Android client; one method writes a barcode's pack
 * amount back. Each method overwrites CommandText and clears Parameters on that shared command
 * before binding its own values, so calls must run one after another and no reader may still be
 * open when the next query starts. The two single-product lookups read their row inside a using
 * block and only then reuse the same command for getProductDefaultZoneList. Search methods build
 * their SQL text step by step, adding a clause and binding its parameters together, and page
 * results with OFFSET/FETCH.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class MasterData
    {
        /// <summary>
        /// Counts the positions of one document head and, when that count comes back, counts the
        /// distinct products picked on picking heads linked to the document. Because COUNT without
        /// GROUP BY always yields one non-null row, the second query also runs for a document with
        /// no positions, which then reports 0 for the first count.
        /// </summary>
        internal static ResponseDocumentStatistic GetDocumentStatistic(SqlCommand command, int document_head_id)
        {
            // Both counts stay at their default values if a query returns null or DBNull.
            ResponseDocumentStatistic documentStats = new ResponseDocumentStatistic();

            command.CommandText = @"SELECT COUNT(id) FROM document_position 
                                    WHERE id_document_head = @id_document_head";
            // The command may still hold parameters from an earlier call, so it is cleared before
            // binding the head id.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);

            object documentPositionsSum = command.ExecuteScalar();
            if (documentPositionsSum != null && !documentPositionsSum.Equals(DBNull.Value))
            {
                documentStats.document_positions_count = Convert.ToInt32(documentPositionsSum);


                // Counts products, not picking rows. Example: two picking heads linked to the
                // document, one picking product 7 and product 9, the other picking product 7
                // again, gives 2.
                command.CommandText = @"SELECT COUNT(DISTINCT(id_product))
                                        FROM picking_position
                                        WHERE id_picking_head IN (
		                                        SELECT id_picking_head
		                                        FROM picking_head_link
		                                        WHERE id_document_head = @id_document_head
		                                        )";
                // Cleared and bound again for the new query text; adding the parameter a second
                // time without Clear would declare @id_document_head twice.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", document_head_id);

                object pickingPositionsCount = command.ExecuteScalar();
                if (pickingPositionsCount != null && !pickingPositionsCount.Equals(DBNull.Value))
                {
                    documentStats.linked_document_positions_count = Convert.ToInt32(pickingPositionsCount);
                }
            }

            return documentStats;
        }

        /// <summary>
        /// Loads one active product by its id, joined with up to three units of measure, the
        /// default barcode, the default location in the given warehouse and two categories. Returns
        /// null when no active product has that id; otherwise the product's default zone list is
        /// attached by a second query on the same command.
        /// </summary>
        public static ResponseProduct getProductByProductId(SqlCommand command, int id, int? warehouse_id = null)
        {
            //Collect all data
            command.CommandText =
                @" SELECT	product.id, product.code, product.name, product.amount_in_pack as amount_in_pack_for_product, 
                                           product.amount_in_pack_2 as amount_in_pack_for_product_2, product_barcode.amount_in_pack as amount_in_pack_for_barcode, product.id_product_type, 
                                           product.is_lot_equal_to_due_date, product.id_status, product.comparison_code,
                                           unit_of_measure.short_code, unit_of_measure_2.short_code short_code_2, unit_of_measure_3.short_code short_code_3, unit_of_measure.allow_decimal, 
		                                   product_barcode.barcode as default_barcode,
                                           location.name default_location_name, location.barcode default_location_barcode, 
                                           product_category.code product_category_1_code, product_category_2.code product_category_2_code, 
                                           product_category.name product_category_1_name, product_category_2.name product_category_2_name,
                                           product.ignore_due_date, product.id_bookkeeping_type, product.description, product.technical_description,
                                           product.note, product.certificate_is_required, product.fragile, product.weight, 
                                           product.weight_net, product.adr_un_number, product.adr_packing_group, 
                                           product.length, product.height, product.width, product.allowed_qty_deviation, product.unit_of_measurement
                                   FROM product  
                                   LEFT JOIN unit_of_measure ON unit_of_measure.id = product.id_unit_of_measure
                                   LEFT JOIN unit_of_measure unit_of_measure_2 ON unit_of_measure_2.id = product.id_unit_of_measure_2
                                   LEFT JOIN unit_of_measure unit_of_measure_3 ON unit_of_measure_3.id = product.id_unit_of_measure_3
                                   LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default 
                                   LEFT JOIN product_default_location ON product_default_location.id_product = product.id AND product_default_location.id_location_root = @warehouse_id
                                   LEFT JOIN location ON location.id = product_default_location.id_location 
                                   LEFT JOIN product_category ON product_category.id = product.id_product_category_1 
                                   LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2 
                                   WHERE product.id = @id AND product.id_status = @active_product";

            command.Parameters.Clear();
            // @is_default = 1 limits the barcode join to the barcode flagged as default, so
            // amount_in_pack_for_barcode and default_barcode come from that row or are null.
            command.Parameters.AddWithValue("@is_default", 1);
            command.Parameters.AddWithValue("@id", id);
            command.Parameters.AddWithValue("@active_product", EnumStatus.ACTIVE_PRODUCT);
            // With no warehouse, -1 is bound in its place, so the default location columns are
            // filled only if a product_default_location row has id_location_root -1 and are null
            // otherwise.
            command.Parameters.AddWithValue("@warehouse_id", warehouse_id.GetValueOrDefault(-1));

            // The product starts with id 0; if no row is read the id stays 0, and the check after
            // the reader turns that into a null result.
            ResponseProduct product = new ResponseProduct();

            //tu sa nahodi product
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Only the first row is read. If the joins produce several rows, for example two
                // default barcodes or two default locations in one warehouse, the rest are
                // ignored.
                if (reader.Read())
                {
                    product.id = DbCommHelper.GetIntFromReader(reader, "id");
                    product.code = DbCommHelper.GetStringFromReader(reader, "code");
                    product.name = DbCommHelper.GetStringFromReader(reader, "name");

                    // Pack amounts are read with 1 as the third argument, while weights and
                    // dimensions below use 0.
                    product.amount_in_pack_for_product = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_for_product", 1);
                    product.amount_in_pack_for_product_2 = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_for_product_2", 1);
                    product.amount_in_pack_for_barcode = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_for_barcode", 1);

                    product.id_product_type = DbCommHelper.GetIntFromReader(reader, "id_product_type");
                    product.id_bookkeeping_type = DbCommHelper.GetIntFromReader(reader, "id_bookkeeping_type");
                    product.is_lot_equal_to_due_date = DbCommHelper.GetBooleanFromReader(reader, "is_lot_equal_to_due_date");
                    product.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");

                    product.unit_of_measure = DbCommHelper.GetStringFromReader(reader, "short_code");
                    product.unit_of_measure_2 = DbCommHelper.GetStringFromReader(reader, "short_code_2");
                    product.unit_of_measure_3 = DbCommHelper.GetStringFromReader(reader, "short_code_3");
                    // A NULL allow_decimal, as when no unit of measure is joined, becomes 0;
                    // otherwise the value is converted to short, so a bit value of true becomes 1.
                    product.allow_decimal = reader["allow_decimal"] == DBNull.Value ? (short)0 : Convert.ToInt16(reader["allow_decimal"]);

                    product.default_barcode = DbCommHelper.GetStringFromReader(reader, "default_barcode");

                    product.default_location_name = DbCommHelper.GetStringFromReader(reader, "default_location_name");
                    product.default_location_barcode = DbCommHelper.GetStringFromReader(reader, "default_location_barcode");

                    product.category_1_code = DbCommHelper.GetStringFromReader(reader, "product_category_1_code");
                    product.category_1_name = DbCommHelper.GetStringFromReader(reader, "product_category_1_name");
                    product.category_2_code = DbCommHelper.GetStringFromReader(reader, "product_category_2_code");
                    product.category_2_name = DbCommHelper.GetStringFromReader(reader, "product_category_2_name");

                    product.comparison_code = DbCommHelper.GetStringFromReader(reader, "comparison_code");
                    product.ignore_due_date = DbCommHelper.GetBooleanFromReader(reader, "ignore_due_date");
                    product.description = DbCommHelper.GetStringFromReader(reader, "description");
                    product.technical_description = DbCommHelper.GetStringFromReader(reader, "technical_description");
                    product.note = DbCommHelper.GetStringFromReader(reader, "note");
                    // The flag is true whenever the string read from certificate_is_required is
                    // neither null nor empty.
                    product.certificate_is_required = !string.IsNullOrEmpty(DbCommHelper.GetStringFromReader(reader, "certificate_is_required"));
                    product.fragile = DbCommHelper.GetBooleanFromReader(reader, "fragile");

                    product.weight = DbCommHelper.GetDecimalFromReader(reader, "weight", 0);
                    product.adr_un_number = DbCommHelper.GetStringFromReader(reader, "adr_un_number");
                    product.adr_packing_group = DbCommHelper.GetStringFromReader(reader, "adr_packing_group");
                    product.weight_net = DbCommHelper.GetDecimalFromReader(reader, "weight_net", 0);

                    product.length = DbCommHelper.GetDecimalFromReader(reader, "length", 0);
                    product.height = DbCommHelper.GetDecimalFromReader(reader, "height", 0);
                    product.width = DbCommHelper.GetDecimalFromReader(reader, "width", 0);
                    product.allowed_quantity_deviation = DbCommHelper.GetIntFromReader(reader, "allowed_qty_deviation");
                    product.unit_of_measurement = DbCommHelper.GetStringFromReader(reader, "unit_of_measurement");
                }
                reader.Close();
            }

            // An id above 0 means a row was read, since the id is only set inside the Read branch.
            if (product != null && product.id > 0)
            {
                // Runs after the reader is disposed so the connection has no open reader;
                // afterward the command holds the zone query, not the product query.
                product.productDefaultZoneList = getProductDefaultZoneList(command, product.id);
                return product;
            }
            else
                return null;
        }


        /// <summary>
        /// Finds the active product owning the product_barcode row with this id. The inner join to
        /// product_barcode selects the scanned barcode, whose own amount_in_pack is returned, while
        /// a second alias of the same table supplies the product's default barcode. Second and
        /// third units and categories are not selected, so those fields stay unset.
        /// </summary>
        public static ResponseProduct getProductByBarcodeId(SqlCommand command, int id, int? warehouse_id)
        {
            //Collect all data
            command.CommandText = "SELECT	product.id, product.code, product.name, product.amount_in_pack as amount_in_pack_for_product, \r\n" +
                                    "                                    product.amount_in_pack_2 as amount_in_pack_for_product_2, product_barcode.amount_in_pack as amount_in_pack_for_barcode, product.id_product_type, \r\n" +
                                    "                                    product.is_lot_equal_to_due_date, product.id_status, unit_of_measure.short_code, unit_of_measure.allow_decimal, \r\n" +
                                    "                                    product_default_barcode.barcode as default_barcode, location.name default_location_name, location.barcode default_location_barcode, \r\n" +
                                    "                                    product.ignore_due_date, product.id_bookkeeping_type, product.description, product.technical_description, product.note, product.certificate_is_required,\r\n" +
                                    "                                    product.fragile, product.weight, product.weight_net, product.adr_packing_group, product.adr_un_number, product.comparison_code, \r\n" +
                                    "                                    product.length, product.height, product.width, product.allowed_qty_deviation, product.unit_of_measurement\r\n" +
                                    "                                    FROM product JOIN product_barcode ON product_barcode.id_product = product.id \r\n" +
                                    "                                    LEFT JOIN unit_of_measure ON unit_of_measure.id = product.id_unit_of_measure \r\n" +
                                    "                                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = product.id AND product_default_barcode.is_default = @is_default \r\n" +
                                    "                                    LEFT JOIN product_default_location ON product_default_location.id_product = product.id AND product_default_location.id_location_root = @warehouse_id \r\n" +
                                    "                                    LEFT JOIN location ON location.id = product_default_location.id_location \r\n" +
                                    "                                    WHERE product_barcode.id = @id AND product.id_status = @active_product";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@is_default", 1);
            command.Parameters.AddWithValue("@id", id);
            command.Parameters.AddWithValue("@active_product", EnumStatus.ACTIVE_PRODUCT);
            // As in the lookup by product id, a missing warehouse becomes -1, which leaves the
            // default location fields null unless a location root -1 exists.
            command.Parameters.AddWithValue("@warehouse_id", warehouse_id.GetValueOrDefault( - 1) );

            ResponseProduct product = new ResponseProduct();

            //tu sa nahodi product
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Only the first row is mapped; extra rows from multiple default barcodes or
                // default locations are dropped.
                if (reader.Read())
                {
                    product.id = DbCommHelper.GetIntFromReader(reader, "id");
                    product.code = DbCommHelper.GetStringFromReader(reader, "code");
                    product.name = DbCommHelper.GetStringFromReader(reader, "name");

                    product.amount_in_pack_for_product = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_for_product", 1);
                    product.amount_in_pack_for_product_2 = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_for_product_2", 1);
                    product.amount_in_pack_for_barcode = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_for_barcode", 1);

                    product.id_product_type = DbCommHelper.GetIntFromReader(reader, "id_product_type");
                    product.id_bookkeeping_type = DbCommHelper.GetIntFromReader(reader, "id_bookkeeping_type");
                    product.is_lot_equal_to_due_date = DbCommHelper.GetBooleanFromReader(reader, "is_lot_equal_to_due_date");
                    product.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");

                    product.unit_of_measure = DbCommHelper.GetStringFromReader(reader, "short_code");
                    product.allow_decimal = reader["allow_decimal"] == DBNull.Value ? (short)0 : Convert.ToInt16(reader["allow_decimal"]);

                    product.default_barcode = DbCommHelper.GetStringFromReader(reader, "default_barcode");

                    product.default_location_name = DbCommHelper.GetStringFromReader(reader, "default_location_name");
                    product.default_location_barcode = DbCommHelper.GetStringFromReader(reader, "default_location_barcode");

                    product.ignore_due_date = DbCommHelper.GetBooleanFromReader(reader, "ignore_due_date");
                    product.description = DbCommHelper.GetStringFromReader(reader, "description");
                    product.technical_description = DbCommHelper.GetStringFromReader(reader, "technical_description");
                    product.note = DbCommHelper.GetStringFromReader(reader, "note");
                    product.certificate_is_required = !string.IsNullOrEmpty(DbCommHelper.GetStringFromReader(reader, "certificate_is_required"));
                    product.weight = DbCommHelper.GetDecimalFromReader(reader, "weight", 0);
                    product.fragile = DbCommHelper.GetBooleanFromReader(reader, "fragile");
                    product.weight_net = DbCommHelper.GetDecimalFromReader(reader, "weight_net", 0);
                    product.adr_packing_group = DbCommHelper.GetStringFromReader(reader, "adr_packing_group");
                    product.adr_un_number = DbCommHelper.GetStringFromReader(reader, "adr_un_number");
                    product.comparison_code = DbCommHelper.GetStringFromReader(reader, "comparison_code");

                    product.length = DbCommHelper.GetDecimalFromReader(reader, "length", 0);
                    product.height = DbCommHelper.GetDecimalFromReader(reader, "height", 0);
                    product.width = DbCommHelper.GetDecimalFromReader(reader, "width", 0);
                    product.allowed_quantity_deviation = DbCommHelper.GetIntFromReader(reader, "allowed_qty_deviation");
                    product.unit_of_measurement = DbCommHelper.GetStringFromReader(reader, "unit_of_measurement");
                }
            }
            // An id still at 0 means no active product matched, and null is returned.
            if (product != null && product.id > 0)
            {
                product.productDefaultZoneList = getProductDefaultZoneList(command, product.id);
                return product;
            }
            else
                return null;
        }

        /// <summary>
        /// Reads one SSCC by id without filtering on status. When no row matches, a ResponseSscc
        /// with default field values is returned rather than null, so callers must check Id.
        /// </summary>
        public static ResponseSscc getSsccBySsccId(SqlCommand command, int ssccId)
        {
            ResponseSscc response = new ResponseSscc();

            command.CommandText =
                @"
                    SELECT sscc.id, sscc.code, sscc.insert_date, sscc.id_status 
                    FROM sscc 
	                    WHERE sscc.id LIKE @sscc_id 
                ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@sscc_id", ssccId);
            command.Parameters.AddWithValue("@id_status", EnumStatus.SSCC_INACTIVE);

            // At most one row is read; its four columns are copied into the response.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    response.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    response.Code = DbCommHelper.GetStringFromReader(reader, "code");
                    response.Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date");
                    response.Id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                }
            }

            return response;
        }



        /// <summary>
        /// Finds an SSCC whose code matches the barcode with LIKE and whose status is below
        /// SSCC_INACTIVE. The barcode is bound unchanged, so any % or _ it contains act as
        /// wildcards. Rows are sorted newest first and only the first is read, so when several
        /// SSCCs share a code the most recently inserted one is returned; with no match, a default
        /// ResponseSscc is returned.
        /// </summary>
        public static ResponseSscc getSscccByBarcode(SqlCommand command, String barcode)
        {
            ResponseSscc response = new ResponseSscc();

            command.CommandText =
                @"
                    SELECT sscc.id, sscc.code, sscc.insert_date, sscc.id_status 
                    FROM sscc 
	                    WHERE sscc.code LIKE @sscc_code 
	                    AND sscc.id_status < @id_status 
	                        ORDER BY sscc.insert_date DESC 
                ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@sscc_code", barcode);
            // Status values below SSCC_INACTIVE count as usable; rows at or above it are excluded.
            command.Parameters.AddWithValue("@id_status", EnumStatus.SSCC_INACTIVE);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    response.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    response.Code = DbCommHelper.GetStringFromReader(reader, "code");
                    response.Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date");
                    response.Id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                }
            }

            return response;
        }

        /// <summary>
        /// Returns one page of SSCCs whose code matches the barcode pattern and whose status is
        /// below SSCC_INACTIVE. The barcode is passed unchanged into LIKE, so partial matching
        /// depends on wildcards supplied by the caller. An empty list is returned when nothing
        /// matches.
        /// </summary>
        public static List<ResponseSscc> getSsccSearchList(SqlCommand command, Int32? offset, Int32? limit, String barcode)
        {
            List<ResponseSscc> response = new List<ResponseSscc>();

            System.Text.StringBuilder query = new System.Text.StringBuilder();
            query.Append(@"
                    SELECT sscc.id, sscc.code, sscc.insert_date, sscc.id_status 
                    FROM sscc 
	                    WHERE sscc.code LIKE @sscc_code 
	                    AND sscc.id_status < @id_status 
                ");
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@sscc_code", barcode);
            command.Parameters.AddWithValue("@id_status", EnumStatus.SSCC_INACTIVE);

            // OFFSET needs an ORDER BY, so paging follows code order, with the newest SSCC first
            // among equal codes.
            query.Append(" ORDER BY sscc.code ASC, sscc.insert_date DESC OFFSET @offset ROWS ");
            // A null offset becomes 0, so the page starts at the first row.
            command.Parameters.AddWithValue("@offset", !offset.HasValue ? 0 : offset);

            // Without a limit, no FETCH clause is added and all rows after the offset are
            // returned; with offset 20 and limit 10 the result holds rows 21 to 30.
            if (limit.HasValue)
            {
                query.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }
            command.CommandText = query.ToString();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Each row becomes a new ResponseSscc in query order.
                while (reader.Read())
                {
                    ResponseSscc ssccItem = new ResponseSscc();
                    ssccItem.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    ssccItem.Code = DbCommHelper.GetStringFromReader(reader, "code");
                    ssccItem.Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date");
                    ssccItem.Id_status = DbCommHelper.GetIntFromReader(reader, "id_status");

                    response.Add(ssccItem);
                }
            }

            return response;
        }

        /// <summary>
        /// Searches active products with optional stock, text and service filters. WHERE conditions
        /// are collected in a list with their parameters bound at the same time, then joined with
        /// AND. Results are ranked so products whose code starts with the search text come first,
        /// then those whose name does, then all others, and are paged with OFFSET/FETCH.
        /// </summary>
        public static ResponseProductList getProductList(SqlCommand command, Int32? offset, Int32? limit, String content, String locationBarCode, int? warehouseId, bool servicesOnly)
        {
            List<ResponseProduct> products = new List<ResponseProduct>();

            System.Text.StringBuilder query = new System.Text.StringBuilder();
            List<string> whereConditions = new List<string>(2);

            // The join to every product_barcode lets the text filter match any barcode; DISTINCT
            // folds the resulting repeated product rows into one, since no column of that join is
            // selected. Example for TempOrder with content "AB": code "AB12" gives 1, code "X9"
            // named "ABC tape" gives 2, code "ZAB" gives 3.
            query.Append(@"SELECT	DISTINCT product.id, product.code, product.name, product.amount_in_pack as amount_in_pack_for_product, product.amount_in_pack_2 as amount_in_pack_for_product_2, product.id_product_type, 
                            product.is_lot_equal_to_due_date, product.id_status, product.id_bookkeeping_type, unit_of_measure.short_code, unit_of_measure.allow_decimal, 
                            defBarcode.barcode as default_barcode, CASE WHEN product.code LIKE @startMatch THEN 1 WHEN product.name LIKE @startMatch THEN 2 ELSE 3 END AS TempOrder 
                            FROM product 
                            LEFT JOIN unit_of_measure ON unit_of_measure.id = product.id_unit_of_measure 
                            LEFT JOIN product_barcode ON product_barcode.id_product = product.id 
                            LEFT JOIN product_barcode defBarcode ON product_barcode.id_product = defBarcode.id_product AND defBarcode.is_default = @is_default ");

            // The first parameters are bound only after Clear, because the command may still carry
            // parameters from an earlier call.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@is_default", 1);
            // Both the visibility value and the value compared against are this same parameter.
            command.Parameters.AddWithValue("@visible_on_terminal", 1);
            
            // A location barcode restricts to products with positive stock in locations having
            // that barcode, further limited to the warehouse when one is given; with only a
            // warehouse, positive stock anywhere in that warehouse is required. With neither,
            // stock is not checked.
            if (locationBarCode != null)
            {

                if (!warehouseId.HasValue)
                {
                    whereConditions.Add(" EXISTS (SELECT TOP 1 id FROM stock WHERE product.id = stock.id_product AND stock.id_location IN " +
                        "(SELECT id FROM location WHERE location.barcode = @location_barcode) AND stock.amount > @amount) ");
                    command.Parameters.AddWithValue("@location_barcode", locationBarCode);
                    command.Parameters.AddWithValue("@amount", 0);
                }
                else
                {
                    whereConditions.Add(" EXISTS (SELECT TOP 1 id FROM stock WHERE product.id = stock.id_product AND stock.id_location IN " +
                        "(SELECT id FROM location WHERE location.barcode = @location_barcode AND location.id_location_root = @warehouse_id) AND stock.amount > @amount) ");
                    command.Parameters.AddWithValue("@location_barcode", locationBarCode);
                    command.Parameters.AddWithValue("@warehouse_id", warehouseId);
                    command.Parameters.AddWithValue("@amount", 0);
                }
            }
            else
            {
                if (warehouseId.HasValue)
                {
                    whereConditions.Add(" EXISTS (SELECT TOP 1 id FROM stock WHERE product.id = stock.id_product AND stock.id_location IN " +
                        "(SELECT id FROM location WHERE  location.id_location_root = @warehouse_id) AND stock.amount > @amount) ");
                    command.Parameters.AddWithValue("@warehouse_id", warehouseId);
                    command.Parameters.AddWithValue("@amount", 0);
                }
            }

            // The text is wrapped for a contains match, so "12" becomes "%12%" and matches code,
            // name, any barcode or comparison code containing 12.
            if (!String.IsNullOrEmpty(content))
            {
                whereConditions.Add(" (product.code LIKE @content OR product.name LIKE @content OR product_barcode.barcode LIKE @content OR product.comparison_code LIKE @content) ");
                command.Parameters.AddWithValue("@content", string.Format("%{0}%", content));
            }

            // @id_bookkeeping_type is bound further down in every case, so this restricts results
            // to bookkeeping type 2.
            if (servicesOnly)
            {
                whereConditions.Add(" (product.id_bookkeeping_type = @id_bookkeeping_type) ");
            }

            whereConditions.Add(" product.id_status = @product_active_status");
            command.Parameters.AddWithValue("@product_active_status", EnumStatus.ACTIVE_PRODUCT);
            // The start pattern is the text plus %, or just % when there is no text; in that case
            // every non-null code matches, TempOrder is 1 for those products, and ordering falls
            // to code and name.
            command.Parameters.AddWithValue("@startMatch", string.Format("{0}%", string.IsNullOrEmpty(content) ? "" : content));

            // Products whose bookkeeping type differs from 2 always pass. Type 2 products pass
            // only when visible_on_terminal is 1 or NULL, since NULL is replaced by 1. A NULL
            // bookkeeping type makes the comparison unknown and so also takes the ELSE branch.
            whereConditions.Add("CASE WHEN product.id_bookkeeping_type <> @id_bookkeeping_type THEN 1 ELSE COALESCE(visible_on_terminal, @visible_on_terminal) END = @visible_on_terminal");
            command.Parameters.AddWithValue("@id_bookkeeping_type", 2);

            // The status and visibility conditions are always added, so a WHERE clause is always
            // emitted.
            if (whereConditions.Count > 0)
            {
                query.Append(" WHERE").Append(String.Join(" AND ", whereConditions));
            }

            // With SELECT DISTINCT, ORDER BY may only use selected columns, which is why the rank
            // is selected as TempOrder rather than written directly in ORDER BY. A null offset
            // starts at row 0.
            query.Append(" ORDER BY TempOrder, product.code, product.name OFFSET @offset ROWS ");
            command.Parameters.AddWithValue("@offset", !offset.HasValue ? 0 : offset);

            if (limit.HasValue)
            {
                query.Append(" FETCH NEXT @limit ROWS ONLY ");
                command.Parameters.AddWithValue("@limit", limit);
            }
            command.CommandText = query.ToString();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseProduct product = new ResponseProduct();

                    product.id = DbCommHelper.GetIntFromReader(reader, "id");
                    product.code = DbCommHelper.GetStringFromReader(reader, "code");
                    product.name = DbCommHelper.GetStringFromReader(reader, "name");

                    product.amount_in_pack_for_product = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_for_product", 1);
                    product.amount_in_pack_for_product_2 = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_for_product_2", 1);
                    product.id_product_type = DbCommHelper.GetIntFromReader(reader, "id_product_type");
                    product.id_bookkeeping_type = DbCommHelper.GetIntFromReader(reader, "id_bookkeeping_type");
                    product.is_lot_equal_to_due_date = DbCommHelper.GetBooleanFromReader(reader, "is_lot_equal_to_due_date");
                    product.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");

                    product.unit_of_measure = DbCommHelper.GetStringFromReader(reader, "short_code");
                    product.allow_decimal = reader["allow_decimal"] == DBNull.Value ? (short)0 : Convert.ToInt16(reader["allow_decimal"]);
                    // Set to the search text, not to a stored barcode; it is null or empty when
                    // the search had no text.
                    product.barcode = content;
                    product.default_barcode = DbCommHelper.GetStringFromReader(reader, "default_barcode");

                    products.Add(product);
                }
            }

            // The list is returned wrapped, and is empty when no product matches.
            ResponseProductList response = new ResponseProductList();
            response.productList = products;
            return response;
        }

        /// <summary>
        /// Returns every barcode row of one product, the default and the alternatives, with its
        /// pack amount. No ORDER BY is given, so the order is whatever the database returns; a
        /// product with no barcodes yields an empty list.
        /// </summary>
        public static List<ResponseProductAlternativeBarcode> getBarcodesForProduct(SqlCommand command, int product_id)
        {
            List<ResponseProductAlternativeBarcode> productBarcodes = new List<ResponseProductAlternativeBarcode>();


            command.CommandText = @"SELECT id, barcode, id_product, is_default, amount_in_pack
                                    FROM product_barcode 
                                    WHERE id_product = @product_id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@product_id", product_id);

            //tu sa nahodia product barcodes
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Each row becomes one entry, with is_default mapped to a boolean.
                while (reader.Read())
                {
                    ResponseProductAlternativeBarcode barcode = new ResponseProductAlternativeBarcode
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        id_product = DbCommHelper.GetIntFromReader(reader, "id_product"),
                        isDefault = DbCommHelper.GetBooleanFromReader(reader, "is_default"),
                        amountInPack = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack")
                    };

                    productBarcodes.Add(barcode);
                }
            }

            return productBarcodes;
        }

        /// <summary>
        /// Sets the pack amount on one product_barcode row. The result is true as soon as the
        /// update runs, whether or not a row with that id exists, because the affected row count is
        /// not read.
        /// </summary>
        public static ResponseBoolean productBarcodeSetAmountInPack(SqlCommand command, int productBarcodeId, decimal amountInPack)
        {
            bool ret;

            try
            {
                command.CommandText = @"
                    UPDATE product_barcode 
                    SET amount_in_pack = @amount_in_pack 
                        WHERE id = @id_product_barcode
                ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@amount_in_pack", amountInPack);
                command.Parameters.AddWithValue("@id_product_barcode", productBarcodeId);

                command.ExecuteNonQuery();
                ret = true;
            }
            catch (Exception e)
            {
                // A failure is rethrown as a plain Exception carrying only the original message,
                // so callers cannot catch it by its original type.
                throw new Exception(e.Message);
            }

            return new ResponseBoolean { boolVal = ret };
        }
    }
}
