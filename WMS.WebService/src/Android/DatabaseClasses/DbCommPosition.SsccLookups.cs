/*
 * Reads warehouse data through a SqlCommand the caller supplies: SSCC headers and their stock
 * contents, whether an SSCC holds mixed goods, stock sums per product and location, document
 * position details, and the picking line that matches a navigated position. Every method that
 * builds SQL overwrites the shared command's CommandText and clears its parameters before binding
 * its own. Calls must therefore run one after another on that command, and each reader must be
 * closed before the next query starts. When nothing is found the methods return defaults rather
 * than throwing: null, -1, a header with Id 0, or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using WMS.WebService.SupportClasses;
using WMS.Domain.Android;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Android.Internal;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {

        /// <summary>
        /// Picks one picking line for a navigated position by filtering in memory. The values -1
        /// and null both stand for "none" on either side of a comparison. Returns null when no line
        /// matches. The documentPositionId and automaticConfirm arguments are not read here.
        /// </summary>
        private DocumentPositionViewLine getProductDetailsForNavigatedPositionRefactored(int documentPositionId, RequestPickingPositionPlaceholder placeholderInfo, bool automaticConfirm, SqlCommand command)
        {

            // Loads every picking-order line for the placeholder's product and document head, and
            // the matching below is done over this list.
            List<DocumentPositionViewLine> lines = getPickingPositionsIssueRefactored(command, placeholderInfo.id_product, placeholderInfo.id_document_head, EnumDocumentType.PICKING_ORDER);

            // && binds tighter than ||, so a line matches in one of two ways. The first way needs
            // both its location and its order position to match. The location matches if it is
            // equal, or if one side is null and the other -1. The order position matches if it is
            // equal, or if the line's is null while the placeholder's is -1. The second way
            // applies only when the picking position is -1: then the navigated location may equal
            // either the source or the destination. For example, navigated null, source -1, order
            // position null and picking -1 matches through the first way.
            return lines.FirstOrDefault(l => (l.Source_Id_Location_From == placeholderInfo.id_location_navigated || (placeholderInfo.id_location_navigated == null && l.Source_Id_Location_From == -1) || (placeholderInfo.id_location_navigated == -1 && l.Source_Id_Location_From == null)) && (l.Id_Order_Position == placeholderInfo.id_picking_position || (l.Id_Order_Position == null && placeholderInfo.id_picking_position == -1)) ||
            (placeholderInfo.id_picking_position == -1 && (l.Destination_Id_Location_To == placeholderInfo.id_location_navigated || l.Source_Id_Location_From == placeholderInfo.id_location_navigated)));
        }

        /// <summary>
        /// Returns one item per position detail on the document head, ordered by product id. The
        /// inner join on details drops positions that have none. The left join on product_serial
        /// leaves serial null for details without a serial.
        /// </summary>
        public List<CargoDocumentDetails> getCargoDocumentPositionsWithDetails(SqlCommand command, int document_head_id)
        {
            var dt = new DataTable("CargoPositionsWithDetails");
            command.CommandText = @"SELECT dp.id AS id_position, dpd.id AS id_detail, dp.id_product, dpd.id_product_serial, ps.serial, dpd.amount, pt.id id_product_type, dpd.id_stock_from, dpd.id_stock_to,
                                    dpd.lot_note, dpd.lot_date_note, dpd.scanned_product_code, dpd.scanned_barcode_full
                                    FROM document_position dp
                                    JOIN document_position_detail dpd ON dpd.id_document_position = dp.id 
                                    LEFT JOIN product_serial ps on ps.id = dpd.id_product_serial 
                                    JOIN product p on p.id = dp.id_product 
                                    JOIN product_type pt on pt.id = p.id_product_type 
                                    WHERE id_document_head = @id_document_head
                                    ORDER BY dp.id_product";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", document_head_id);
            // If the connection is closed, SqlDataAdapter.Fill opens it and closes it again. If it
            // is already open, the connection is left open.
            using (var sqlDataAdapter = new SqlDataAdapter(command))
            {
                sqlDataAdapter.Fill(dt);
            }

            // Field<int> throws on a DBNull value, so only the columns read as int? or string may
            // be null. A null in id_position, id_detail, id_product, id_product_type or amount
            // makes the conversion fail.
            var results = dt.AsEnumerable().Select(row =>
                        new CargoDocumentDetails
                        {
                            position_id = row.Field<int>("id_position"),
                            detail_id = row.Field<int>("id_detail"),
                            id_product = row.Field<int>("id_product"),
                            id_product_serial = row.Field<int?>("id_product_serial"),
                            id_product_type = row.Field<int>("id_product_type"),
                            amount = row.Field<decimal>("amount"),
                            serial = row.Field<string>("serial"),
                            id_stock_from = row.Field<int?>("id_stock_from"),
                            id_stock_to = row.Field<int?>("id_stock_to"),
                            lot_note = row.Field<string>("lot_note"),
                            lot_date_note = row.Field<string>("lot_date_note"),
                            scanned_product_code = row.Field<string>("scanned_product_code"),
                            scanned_barcode_full = row.Field<string>("scanned_barcode_full"),
                        }).ToList();

            return results;
        }

        /// <summary>
        /// Sums stock for one product at one location across all of its stock rows, whatever their
        /// serial or SSCC.
        /// </summary>
        internal static decimal getStockAmount(SqlCommand command, int productId, int locationId)
        {
            command.CommandText = @"SELECT SUM(amount) amount 
                                    FROM stock 
                                    WHERE id_product = @id_product AND id_location = @id_location";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", productId);
            command.Parameters.AddWithValue("@id_location", locationId);
            // A SUM without GROUP BY returns exactly one row even when no stock rows match, and
            // the value is then NULL. The Read below therefore succeeds in that case too.
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // The sum goes through the helper as a string and is parsed back with
                    // Convert.ToDecimal.
                    return Convert.ToDecimal(DbCommHelper.GetStringFromReader(reader, "amount"));
                }
            }
            // Reached only when the reader yields no row. In that case -1 is returned as the "no
            // result" value.
            return -1;
        }

        /// <summary>
        /// Same sum, restricted to stock rows whose serial equals the given text. The WHERE test on
        /// product_serial.serial drops the rows the left join leaves without a serial, so stock
        /// with no serial never counts here.
        /// </summary>
        internal static decimal getStockAmount(SqlCommand command, int productId, int locationId, string serial)
        {
            command.CommandText = @"SELECT SUM(stock.amount) amount 
                                    FROM stock 
                                    LEFT JOIN product_serial WITH (NOLOCK) ON product_serial.id = stock.id_product_serial
                                    WHERE stock.id_product = @id_product AND stock.id_location = @id_location AND product_serial.serial = @serial";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", productId);
            command.Parameters.AddWithValue("@id_location", locationId);
            command.Parameters.AddWithValue("@serial", serial);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    return Convert.ToDecimal(DbCommHelper.GetStringFromReader(reader, "amount"));
                }
            }
            return -1;
        }

        /// <summary>
        /// Runs two queries in order. The first finds an SSCC header by code among SSCCs whose
        /// status is below Stocked. The second reads that SSCC's positive stock rows into
        /// ResponseStockList, enriched with product, location, warehouse and default-location data.
        /// </summary>
        public ResponseSscc GetSscc(string ssccCode, SqlCommand command)
        {
            var result = new ResponseSscc();

            // The code is matched with LIKE, so % or _ in ssccCode act as wildcards. Results are
            // ordered newest first, and only the first row is read, so the most recently inserted
            // match wins.
            command.CommandText = @"
                    SELECT sscc.id, sscc.code, sscc.insert_date, sscc.id_status 
                    FROM sscc 
	                    WHERE sscc.code LIKE @sscc_code 
	                    AND sscc.id_status < @id_status 
	                        ORDER BY sscc.insert_date DESC 
                ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@sscc_code", ssccCode);
            command.Parameters.AddWithValue("@id_status", (int)EnumSsccStatus.Stocked);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    result.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    result.Code = DbCommHelper.GetStringFromReader(reader, "code");
                    result.Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date");
                    result.Id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                }
            }

            // Id is set only when a header row was read. Left at 0, it means nothing matched, and
            // the method returns before the stock query runs or the list is assigned.
            if(result.Id == 0)
            {
                return result;
            }

            result.ResponseStockList = new List<ResponseStockProduct>();
            // DISTINCT removes duplicate rows that the joins produce. The product_barcode join
            // keeps only barcodes flagged default. The default location is looked up for the
            // product in the stock's own warehouse, which is the root location of the stock
            // location. Stock rows with amount 0 or less are excluded.
            command.CommandText = @"
                    SELECT DISTINCT  stock.id, stock.id_product, stock.id_location, stock.amount, product_serial.serial, 
                                            product_serial.serial_due_date, product.id product_id, product.code productCode, product.name productName, 
                                            product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack2,
                                            product.id_product_type product_type, location.name locationName, location.id location_id, 
                                            location.barcode locationBarcode, productCategory1.Name productCategory1Name, productCategory2.Name productCategory2Name,
                                            product_barcode.barcode product_default_barcode, product.do_not_print_by_default, location.id_location_usage_type,
                                            warehouse.id warehouseId,
                                            warehouse.name warehouseName, warehouse.code warehouseCode, warehouse.id_status warehouseStatus, product.id_status status, unit_of_measure.short_code,
                                            default_location.code AS defaultLocationCode, default_location.id AS defaultLocationId
                                     FROM stock WITH(NOLOCK)
                                     LEFT JOIN product WITH(NOLOCK) on stock.id_product = product.id 
                                     LEFT JOIN product_barcode WITH(NOLOCK) ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default 
                                     LEFT JOIN location WITH(NOLOCK) on location.id = id_location 
                                     LEFT JOIN location warehouse WITH(NOLOCK) ON warehouse.id = location.id_location_root
                                     LEFT JOIN product_serial WITH(NOLOCK) ON product_serial.id = stock.id_product_serial 
                                     LEFT JOIN product_category productCategory1 WITH(NOLOCK) ON productCategory1.id = product.id_product_category_1 
                                     LEFT JOIN product_category productCategory2 WITH(NOLOCK) ON productCategory2.id = product.id_product_category_2  
                                     LEFT JOIN unit_of_measure WITH(NOLOCK) ON unit_of_measure.id = product.id_unit_of_measure
                                     LEFT JOIN product_default_location WITH(NOLOCK) ON product_default_location.id_product = product.id AND product_default_location.id_location_root = warehouse.id
                                     LEFT JOIN location default_location WITH(NOLOCK) ON product_default_location.id_location = default_location.id
					                 WHERE id_sscc = @id_sscc AND stock.amount > @zero_amount
                ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_sscc", result.Id);
            // Binds true for the is_default flag, so only the default barcode is joined.
            command.Parameters.AddWithValue("@is_default", true);
            command.Parameters.AddWithValue("@zero_amount", 0);

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseStockProduct resultProduct = new ResponseStockProduct();
                    resultProduct.Stock_id = DbCommHelper.GetIntFromReader(reader, "id");
                    resultProduct.Product_id = DbCommHelper.GetIntFromReader(reader, "id_product");
                    resultProduct.Location_id = DbCommHelper.GetIntFromReader(reader, "id_location");
                    resultProduct.Amount = DbCommHelper.GetDecimalFromReader(reader, "amount");
                    resultProduct.Serial = DbCommHelper.GetStringFromReader(reader, "serial");
                    // A null due date stays null. Otherwise it is formatted as "yyyy-MM-dd
                    // HH:mm:ss".
                    resultProduct.Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date")?.ToString("yyyy-MM-dd HH:mm:ss") ?? null;
                    // Overwrites the Product_id read from stock.id_product with product.id. The
                    // left join can leave product.id null when the product row is missing.
                    resultProduct.Product_id = DbCommHelper.GetIntFromReader(reader, "product_id");
                    resultProduct.Product_code = DbCommHelper.GetStringFromReader(reader, "productCode");
                    resultProduct.Product_name = DbCommHelper.GetStringFromReader(reader, "productName");
                    resultProduct.Product_amount_in_pack = DbCommHelper.GetDecimalFromReader(reader, "product_amount_in_pack");
                    resultProduct.Product_amount_in_pack2 = DbCommHelper.GetDecimalFromReader(reader, "product_amount_in_pack2");
                    resultProduct.Product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type");
                    resultProduct.Location_name = DbCommHelper.GetStringFromReader(reader, "locationName");
                    // Overwrites Location_id again, this time from location.id of the joined
                    // location row.
                    resultProduct.Location_id = DbCommHelper.GetIntFromReader(reader, "location_id");
                    resultProduct.Location_barcode = DbCommHelper.GetStringFromReader(reader, "locationBarcode");
                    resultProduct.ProductCategory1 = DbCommHelper.GetStringFromReader(reader, "productCategory1Name");
                    resultProduct.ProductCategory2 = DbCommHelper.GetStringFromReader(reader, "productCategory2Name");
                    resultProduct.Product_default_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode");
                    resultProduct.Do_not_print_by_default = DbCommHelper.GetBooleanFromReader(reader, "do_not_print_by_default");
                    resultProduct.Warehouse_id = DbCommHelper.GetIntFromReader(reader, "warehouseId");
                    resultProduct.Warehouse_name = DbCommHelper.GetStringFromReader(reader, "warehouseName");
                    resultProduct.Warehouse_code = DbCommHelper.GetStringFromReader(reader, "warehouseCode");
                    resultProduct.Product_status = DbCommHelper.GetIntFromReader(reader, "status");
                    resultProduct.Default_location_code = DbCommHelper.GetStringFromReader(reader, "defaultLocationCode");
                    result.ResponseStockList.Add(resultProduct);
                }
            }


            return result;
        }
        /// <summary>
        /// Loads only an SSCC header, matching its id as text with LIKE. No status filter applies
        /// and no stock list is loaded. Id stays 0 when nothing matches.
        /// </summary>
        public ResponseSscc GetSsccById(string ssccId, SqlCommand command)
        {
            var result = new ResponseSscc();

            command.CommandText = @"
                    SELECT sscc.id, sscc.code, sscc.insert_date, sscc.id_status 
                    FROM sscc 
	                    WHERE sscc.id LIKE @sscc_id 
                ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@sscc_id", ssccId);
            command.Parameters.AddWithValue("@id_status", (int)EnumSsccStatus.Stocked);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    result.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    result.Code = DbCommHelper.GetStringFromReader(reader, "code");
                    result.Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date");
                    result.Id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                }
            }

            return result;
        }

        /// <summary>
        /// Reports whether an SSCC holds mixed goods. It reads all of the SSCC's stock rows with a
        /// nonzero amount, negative amounts included, then judges the rows in memory.
        /// </summary>
        public bool isSsccMixed(int ssccId, SqlCommand command)
        {
            var result = new List<ResponseStockProduct>();
            command.CommandText = @"
                    SELECT 
                            stock.id
		                    ,stock.id_product
		                    ,stock.id_location
		                    ,stock.amount
		                    ,product_serial.serial
		                    ,product_serial.serial_due_date
		                    ,product.id product_id
		                    ,product.code productCode
		                    ,product.name productName
		                    ,product.amount_in_pack product_amount_in_pack
		                    ,product.amount_in_pack_2 product_amount_in_pack2
		                    ,product.id_product_type product_type
		                    ,stock.id_location location_id
		                    ,product.do_not_print_by_default
		                    ,product.id_status status
                    FROM stock WITH(NOLOCK)
                    LEFT JOIN product WITH(NOLOCK) on stock.id_product = product.id 
                    LEFT JOIN product_serial WITH(NOLOCK) ON product_serial.id = stock.id_product_serial 
                    JOIN sscc WITH(NOLOCK) ON sscc.id = stock.id_sscc
                        WHERE id_sscc = @id_sscc 
                        AND stock.amount != 0
                ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_sscc", ssccId);


            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseStockProduct resultProduct = new ResponseStockProduct();
                    resultProduct.Stock_id = DbCommHelper.GetIntFromReader(reader, "id");
                    resultProduct.Product_id = DbCommHelper.GetIntFromReader(reader, "id_product");
                    resultProduct.Location_id = DbCommHelper.GetIntFromReader(reader, "id_location");
                    resultProduct.Amount = DbCommHelper.GetDecimalFromReader(reader, "amount");
                    resultProduct.Serial = DbCommHelper.GetStringFromReader(reader, "serial");
                    resultProduct.Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date")?.ToString("yyyy-MM-dd HH:mm:ss") ?? null;
                    resultProduct.Product_id = DbCommHelper.GetIntFromReader(reader, "product_id");
                    resultProduct.Product_code = DbCommHelper.GetStringFromReader(reader, "productCode");
                    resultProduct.Product_name = DbCommHelper.GetStringFromReader(reader, "productName");
                    resultProduct.Product_amount_in_pack = DbCommHelper.GetDecimalFromReader(reader, "product_amount_in_pack");
                    resultProduct.Product_amount_in_pack2 = DbCommHelper.GetDecimalFromReader(reader, "product_amount_in_pack2");
                    resultProduct.Product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type");
                    resultProduct.Location_barcode = DbCommHelper.GetStringFromReader(reader, "locationBarcode");
                    resultProduct.ProductCategory1 = DbCommHelper.GetStringFromReader(reader, "productCategory1Name");
                    resultProduct.ProductCategory2 = DbCommHelper.GetStringFromReader(reader, "productCategory2Name");
                    resultProduct.Product_status = DbCommHelper.GetIntFromReader(reader, "status");
                    result.Add(resultProduct);
                }
            }

            // More than one distinct product means the SSCC is mixed.
            var productGroupedBy = result.GroupBy(x => x.Product_id).Count();
            if (productGroupedBy > 1)
            {
                return true;
            }
            else if (result.GroupBy(x => x.Product_type_id).Count() == 1)
            {
                // Serialized goods of a single product count as mixed when they carry more than
                // one serial. Rows with a null serial form one group of their own. For example,
                // rows with serials A and B give 2 groups, so the result is true. Two rows both
                // with serial A give 1 group, so the result is false.
                if (result[0].Product_type_id == (int)EnumProductType.Serialized)
                {
                    var distinctProductBySerial = result.GroupBy(x => x.Serial).Count();
                    if (distinctProductBySerial > 1)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gives the same answer as isSsccMixed for the same SSCC id.
        /// </summary>
        public bool isMixedSsccOnDocument(int ssccId, SqlCommand command)
        {
            if (isSsccMixed(ssccId, command))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns the id of an SSCC with this exact code that still has positive stock, or null if
        /// there is none. When id_warehouse is given, the stock must also sit under that warehouse
        /// root location. Only the extra clause is concatenated into the SQL, and the warehouse id
        /// itself is still passed as a parameter.
        /// </summary>
        public int? getSSCCidOnWarehouse(string SSCCCode, SqlCommand command, int? id_warehouse = null)
        {
            command.CommandText = @"SELECT TOP 1 sscc.id FROM sscc 
                                    JOIN stock ON stock.id_sscc = sscc.id AND stock.amount > 0
                                    JOIN location on stock.id_location = location.id
                                    WHERE 
                                    sscc.code = @ssccCode
                                    " + (id_warehouse == null ? "" : "AND location.id_location_root = @idWarehouse");
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@ssccCode", SSCCCode);
            if (id_warehouse != null)
            {
                command.Parameters.AddWithValue("@idWarehouse", id_warehouse);
            }
            // ExecuteScalar returns null when no row comes back. If several SSCCs share the code,
            // TOP 1 without ORDER BY does not fix which id is returned.
            var result = command.ExecuteScalar();
            return result != null ? Convert.ToInt32(result) : (int?)null;
        }

        /// <summary>
        /// Same lookup with no warehouse restriction.
        /// </summary>
        public int? getSSCCid(string SSCCCode, SqlCommand command)
        {
            return getSSCCidOnWarehouse(SSCCCode, command);
        }

        /// <summary>
        /// Returns one product id per stock row of the SSCC code at the location, ordered by SSCC
        /// insert date, newest first. No amount filter applies, so zero-stock rows are included. A
        /// product appears once for each of its stock rows.
        /// </summary>
        internal List<int> GetProductIdsOnSsccForLocation(string ssccCode, string locationId, SqlCommand command)
        {
            List <int> products = new List<int>();

            command.CommandText = @"
                    SELECT product.id FROM sscc
                    JOIN stock WITH (NOLOCK) ON stock.id_sscc = sscc.id
                    JOIN product WITH (NOLOCK) ON product.id = stock.id_product
	                    WHERE sscc.code = @sscc_code 	
	                    AND stock.id_location = @id_location 
                    ORDER BY sscc.insert_date DESC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@sscc_code", ssccCode);
            // locationId is bound as a string and converted by SQL Server when it is compared with
            // stock.id_location.
            command.Parameters.AddWithValue("@id_location", locationId);

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    products.Add(DbCommHelper.GetIntFromReader(reader, "id"));
                }
            }


            return products;
        }
       

        /// <summary>
        /// Lists the document's position details whose target stock has no SSCC. That covers
        /// details with no id_stock_to, details whose stock row is not found, and stock rows with a
        /// null id_sscc. All of these give a null stock.id_sscc through the left join.
        /// </summary>
        internal List<ResponseDocumentPositionDetail> getSSCCUnassignedDetails(int documentHeadId, SqlCommand command)
        {

            List<ResponseDocumentPositionDetail> details = new List<ResponseDocumentPositionDetail>();
            command.CommandText = @"SELECT 
	                                    document_position_detail.id document_position_detail_id,
	                                    product.id product_id, 
	                                    product.id_product_type,
	                                    document_position_detail.amount
                                    FROM document_position 
                                    JOIN document_position_detail on document_position_detail.id_document_position = document_position.id
                                    LEFT JOIN stock on document_position_detail.id_stock_to = stock.id
                                    LEFT JOIN sscc on sscc.id = stock.id_sscc AND sscc.id_status = @id_status
                                    JOIN product on product.id = document_position.id_product
                                    WHERE 
                                    id_document_head = @id_document_head
                                    AND stock.id_sscc IS NULL";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            command.Parameters.AddWithValue("@id_status", (int)EnumSsccStatus.Cargo);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    details.Add(new ResponseDocumentPositionDetail
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "document_position_detail_id"),
                        id_product = DbCommHelper.GetIntFromReader(reader, "product_id"),
                        id_product_type = DbCommHelper.GetIntFromReader(reader, "id_product_type"),
                        detail_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount")
                    });
                }
            }

            return details;
        }

        /// <summary>
        /// Returns serial and amount for every positive stock row of every SSCC with this exact
        /// code, regardless of status or location. Serial is null for stock rows that have no
        /// serial.
        /// </summary>
        internal List<ResponseSsccData> getSSCCDetails(string ssccCode, SqlCommand command)
        {

            List<ResponseSsccData> details = new List<ResponseSsccData>();
            command.CommandText = @"SELECT product_serial.serial, stock.amount
                                    FROM sscc
                                    JOIN stock ON stock.id_sscc = sscc.id
                                    LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial 
                                    WHERE 
	                                    sscc.code = @ssccCode AND 
                                        amount > @zero_amount
                                   ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@ssccCode", ssccCode);
            command.Parameters.AddWithValue("@zero_amount", 0);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    details.Add(new ResponseSsccData
                    {
                        amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount"),
                        serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                    });
                }
            }

            return details;
        }
    }
}
