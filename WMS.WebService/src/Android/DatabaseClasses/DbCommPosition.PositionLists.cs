/*
 * Loads lists of document and picking positions from SQL Server and maps each result row into a
 * response or view object. Every method takes a caller's SqlCommand, replaces its CommandText and
 * clears its Parameters before binding its own values, so one command can serve many calls in
 * turn. The command must not have an open reader when a method starts, which is why nested lookups
 * (barcode resolution, scan loading) run either before the query text is set or after the reader
 * is disposed. An optional product filter is added as SQL text paired with a bound @id_product
 * parameter. The private builder merges the rows that its detail join fans out into one line per
 * position.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Response;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses;

public partial class DbCommPosition
{
	/// <summary>
	/// Builds one DocumentPositionViewLine per position of the head. The join to
	/// document_position_detail yields one row per detail, so rows are grouped by position id. The
	/// first row for a position builds the line, and later rows can only fill a source location
	/// that is still missing. For example, position 7 with details at locations null, 12 and 15
	/// arrives as three rows: the first builds the line with no location, the second sets 12, and
	/// the third is ignored. The ORDER BY sorts only on dp.id, so with several non-null locations
	/// the one kept depends on the order the server returns the detail rows.
	/// </summary>
	private List<DocumentPositionViewLine> getDocumentPositionsExpandedWithLocationsRefactored(SqlCommand command, int id_document_head)
	{
		// Keyed by document_position.id so that repeated rows for the same position update a
		// single line instead of adding duplicates.
		Dictionary<int, DocumentPositionViewLine> dictionary = new Dictionary<int, DocumentPositionViewLine>();
		// Every join is LEFT, so a position is kept even without details, product, category or a
		// default barcode, and missing values come back as NULL. COALESCE makes a missing allowed
		// deviation read as 0.
		command.CommandText = @"
                    SELECT
                        dp.id,
                        dp.id_document_head,
                        dp.id_product,
                        v_dp.sum_amount,

                        dp.id_status,

                        prod.code                                    AS product_code,
                        prod.name                                    AS product_name,
                        prod.id_product_type                         AS product_type_id,
                        prod.id_bookkeeping_type                     AS id_bookkeeping_type,
                        prod.visible_on_terminal                     AS product_visible_on_terminal,
                        COALESCE(prod.allowed_qty_deviation,0)       AS product_allowed_quantity_deviation,
                        prod.amount_in_pack                          AS amount_in_pack_1,
                        prod.amount_in_pack_2                        AS amount_in_pack_2,

                        pt.short_code                                AS product_type_short_code,
                        prod.id_status                               AS product_id_status,

                        product_default_barcode.barcode              AS product_default_barcode,
                        prod.comparison_code                         AS product_comparison_code,

                        product_category.name                        AS product_category_1_name,
                        product_category_2.name                      AS product_category_2_name,

                        stock_from.id_location                       AS source_location_id,
                        stock_to.id_location                         AS destination_location_id
                    FROM document_position dp
                    LEFT JOIN document_position_detail dpd
                           ON dpd.id_document_position = dp.id
                    LEFT JOIN product prod
                           ON dp.id_product = prod.id
                    LEFT JOIN product_type pt
                           ON prod.id_product_type = pt.id
                    LEFT JOIN v_document_position_sum_amount v_dp
                           ON v_dp.id_document_position = dp.id
                    LEFT JOIN product_barcode product_default_barcode
                           ON product_default_barcode.id_product = prod.id
                          AND product_default_barcode.is_default = @is_default
                    LEFT JOIN product_category
                           ON product_category.id = prod.id_product_category_1
                    LEFT JOIN product_category product_category_2
                           ON product_category_2.id = prod.id_product_category_2
                    LEFT JOIN stock stock_from
                           ON dpd.id_stock_from = stock_from.id
                    LEFT JOIN stock stock_to
                           ON dpd.id_stock_to = stock_to.id
                    WHERE dp.id_document_head = @id_document_head
                    ORDER BY dp.id ASC;
                ";
		// The command is shared between calls, so parameters left over from an earlier query must
		// be removed before these are bound.
		command.Parameters.Clear();
		command.Parameters.AddWithValue("@id_document_head", id_document_head);
		// Restricts the barcode join to rows flagged as default, so products without such a row
		// get a NULL product_default_barcode.
		command.Parameters.AddWithValue("@is_default", 1);
		using (SqlDataReader sqlDataReader = command.ExecuteReader())
		{
			while (sqlDataReader.Read())
			{
				int intFromReader = DbCommHelper.GetIntFromReader(sqlDataReader, "id");
				// On a hit, value is the line built for an earlier row of the same position, and
				// only the location step below applies to it.
				if (!dictionary.TryGetValue(intFromReader, out var value))
				{
					int intFromReader2 = DbCommHelper.GetIntFromReader(sqlDataReader, "product_type_id");
					// A product without a bookkeeping type becomes 0, and a position with no row
					// in the sum view counts as zero quantity on the document.
					int productBookkeepingType = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "id_bookkeeping_type") ?? 0;
					decimal productQtyAlreadyOnDoc = DbCommHelper.GetDecimalNullableFromReader(sqlDataReader, "sum_amount") ?? decimal.Zero;
					// No picking or order context exists here, so every order, picking and
					// original-product field is null, expected and allocated quantities are zero,
					// and the per-position expected sum reuses the quantity already on the
					// document. The allocation result is all zeros and the remaining arguments are
					// null.
					value = DocumentViewBuilder.BuildLine(new AllocationRequest
					{
						Picking_Head = null,
						Id_Order_Position = null,
						Picking_Position_Detail_Id = null,
						Id_Document_Position = intFromReader,
						Id_Product = DbCommHelper.GetIntFromReader(sqlDataReader, "id_product"),
						Product_Code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_code"),
						Product_Name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_name"),
						Product_Type = intFromReader2,
						Id_Bookkeeping_Type = productBookkeepingType,
						Visible_On_Terminal = DbCommHelper.GetBooleanFromReader(sqlDataReader, "product_visible_on_terminal"),
						Id_Product_Original = null,
						Product_Code_Original = null,
						Product_Name_Original = null,
						Product_Type_Original = null,
						Product_Component_Amount = decimal.Zero,
						Qty_Expected_Per_Line = decimal.Zero,
						Qty_Already_On_Doc = productQtyAlreadyOnDoc,
						Qty_To_Allocate = decimal.Zero,
						Qty_Expected_Per_Position_Sum = productQtyAlreadyOnDoc,
						Is_Delegated = false,
						Hard_Reservation = decimal.Zero,
						Is_Receive = false,
						Amount_In_Pack_1 = DbCommHelper.GetDecimalNullableFromReader(sqlDataReader, "amount_in_pack_1"),
						Amount_In_Pack_2 = DbCommHelper.GetDecimalNullableFromReader(sqlDataReader, "amount_in_pack_2"),
						Product_Allowed_Quantity_Deviation = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "product_allowed_quantity_deviation")
					}, new StockToOrderAlocator.AllocationResult
					{
						QtyNeed = decimal.Zero,
						QtyAllocated = decimal.Zero,
						QtyMissing = decimal.Zero
					}, null, null, null, null);
					// After BuildLine, the allocation fields are overwritten so that nothing
					// counts as allocated now or missing. The after-quantity is copied from the
					// line BuildLine produced, so it equals whatever that method stored as already
					// on the document.
					value.Qty_Allocated_Now = decimal.Zero;
					value.Qty_OnDoc_After = value.Qty_Already_OnDoc;
					value.Qty_Missing = decimal.Zero;
					// The short code comes from mapping the type id, not from the
					// product_type_short_code column selected by the query.
					value.Product_Type_Short_Code = IFC.MapProductTypeShortCode(intFromReader2);
					dictionary[intFromReader] = value;
				}
				// Only the first non-null source location for a position is kept. Later detail
				// rows leave it unchanged once it is set.
				if (!value.Source_Id_Location_From.HasValue)
				{
					int? intNullableFromReader = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "source_location_id");
					if (intNullableFromReader.HasValue)
					{
						// Sets the source location from the detail's stock_from row. The query
						// also selects a destination location, but this step does not read it.
						value.Source_Id_Location_From = intNullableFromReader.Value;
					}
				}
			}
		}
		// Dictionary enumeration order is not part of its contract, so the values are sorted by
		// position id to match the query's ascending order.
		return dictionary.OrderBy((KeyValuePair<int, DocumentPositionViewLine> kv) => kv.Key).Select((KeyValuePair<int, DocumentPositionViewLine> kv) => kv.Value).ToList();
	}

	/// <summary>
	/// Lists the positions of one document, optionally narrowed by a barcode. An empty or null
	/// query returns every position. A barcode that resolves to a product keeps only positions of
	/// that product. A barcode that resolves to nothing leaves productId null, so the unfiltered
	/// list is returned.
	/// </summary>
	public List<ResponseDocumentPosition> getPositionList(SqlCommand command, int id_document_head, string query)
	{
		List<ResponseDocumentPosition> list = new List<ResponseDocumentPosition>();
		int? productId = null;
		if (!string.IsNullOrEmpty(query))
		{
			// This lookup runs on the same command, so it has to happen before this method sets
			// its own CommandText and parameters below.
			productId = MasterData.getProductIdForBarcode(command, query);
		}
		// The product clause is added only when a product was found, and @id_product is bound
		// under the same condition. The two must stay in step, or the query would reference an
		// unbound parameter. No detail join is used, so each position gives one row unless its
		// product has more than one default barcode.
		command.CommandText = "SELECT dp.id, dp.id_document_head, dp.id_product, v_dp.sum_amount, dp.id_status,\r\n                                    prod.code product_code, prod.name product_name, pt.id product_type_id, pt.short_code product_type_short_code, prod.id_status product_id_status,\r\n                                    product_default_barcode.barcode as product_default_barcode, prod.comparison_code product_comparison_code,\r\n                                    product_category.name product_category_1_name, product_category_2.name product_category_2_name\r\n                                    FROM document_position dp\r\n                                    LEFT JOIN product prod ON dp.id_product = prod.id\r\n                                    LEFT JOIN product_type pt ON prod.id_product_type = pt.id\r\n                                    LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id\r\n                                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id AND product_default_barcode.is_default = @is_default\r\n                                    LEFT JOIN product_category ON product_category.id = prod.id_product_category_1\r\n                                    LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2\r\n                                    WHERE id_document_head = @id_document_head " + (productId.HasValue ? "AND dp.id_product = @id_product " : "") + "ORDER BY dp.id ASC";
		command.Parameters.Clear();
		command.Parameters.AddWithValue("@id_document_head", id_document_head);
		if (productId.HasValue)
		{
			command.Parameters.AddWithValue("@id_product", productId.Value);
		}
		command.Parameters.AddWithValue("@is_default", 1);
		using (SqlDataReader sqlDataReader = command.ExecuteReader())
		{
			while (sqlDataReader.Read())
			{
				// One response per row. Unlike the by-product variant, this does not read pack
				// amounts, detail idt or scans.
				ResponseDocumentPosition item = new ResponseDocumentPosition
				{
					id = DbCommHelper.GetIntFromReader(sqlDataReader, "id"),
					document_head_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_document_head"),
					product_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_product"),
					sum_amount = DbCommHelper.GetDecimalNullableFromReader(sqlDataReader, "sum_amount"),
					id_status = DbCommHelper.GetIntFromReader(sqlDataReader, "id_status"),
					product_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_code"),
					product_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_name"),
					product_default_barcode = DbCommHelper.GetStringFromReader(sqlDataReader, "product_default_barcode"),
					product_category_1_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_category_1_name"),
					product_category_2_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_category_2_name"),
					product_comparison_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_comparison_code"),
					product_type_id = DbCommHelper.GetIntFromReader(sqlDataReader, "product_type_id"),
					product_type_short_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_type_short_code"),
					product_id_status = DbCommHelper.GetIntFromReader(sqlDataReader, "product_id_status")
				};
				list.Add(item);
			}
		}
		// Empty when the head has no positions or none match the product.
		return list;
	}

	/// <summary>
	/// Lists positions of a document, all of them when productId is null, with pack amounts and the
	/// highest detail idt per position. Each position then gets its scan list. The scans are loaded
	/// after the main reader has been closed.
	/// </summary>
	public List<ResponseDocumentPosition> getPositionListByProductId(SqlCommand command, int id_document_head, int? productId)
	{
		List<ResponseDocumentPosition> list = new List<ResponseDocumentPosition>();
		// OUTER APPLY with an aggregate and no GROUP BY returns exactly one row per position. It
		// therefore adds the latest detail idt without multiplying rows, and gives NULL for a
		// position with no details.
		command.CommandText = "SELECT dp.id, dp.id_document_head, dp.id_product, v_dp.sum_amount, dp.id_status, \r\n                                    prod.code product_code, prod.name product_name, pt.id product_type_id, pt.short_code product_type_short_code, prod.id_status product_id_status, \r\n                                    product_default_barcode.barcode as product_default_barcode, prod.comparison_code product_comparison_code, \r\n                                    product_category.name product_category_1_name, product_category_2.name product_category_2_name, dpd.max_idt document_position_detail_idt,\r\n                                    prod.amount_in_pack product_amount_in_pack_1, prod.amount_in_pack_2 product_amount_in_pack_2\r\n                                    FROM document_position dp \r\n                                    OUTER APPLY (\r\n                                       SELECT MAX(idt) as max_idt\r\n                                       FROM document_position_detail WHERE document_position_detail.id_document_position = dp.id\r\n                                    ) dpd                                    \r\n                                    LEFT JOIN product prod ON dp.id_product = prod.id \r\n                                    LEFT JOIN product_type pt ON prod.id_product_type = pt.id \r\n                                    LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id \r\n                                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id AND product_default_barcode.is_default = @is_default \r\n                                    LEFT JOIN product_category ON product_category.id = prod.id_product_category_1 \r\n                                    LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2 \r\n                                    WHERE id_document_head = @id_document_head " + (productId.HasValue ? " AND dp.id_product = @id_product " : "") + " ORDER BY dp.id ASC";
		command.Parameters.Clear();
		command.Parameters.AddWithValue("@id_document_head", id_document_head);
		if (productId.HasValue)
		{
			// Passes the nullable itself. Inside this branch it always has a value, so the bound
			// parameter is the product id.
			command.Parameters.AddWithValue("@id_product", productId);
		}
		command.Parameters.AddWithValue("@is_default", 1);
		// The reader must be disposed before the scan loop, because getScansForProduct reuses this
		// command and a new query cannot run on it while this reader is open.
		using (SqlDataReader sqlDataReader = command.ExecuteReader())
		{
			while (sqlDataReader.Read())
			{
				ResponseDocumentPosition item = new ResponseDocumentPosition
				{
					id = DbCommHelper.GetIntFromReader(sqlDataReader, "id"),
					document_head_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_document_head"),
					product_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_product"),
					sum_amount = DbCommHelper.GetDecimalNullableFromReader(sqlDataReader, "sum_amount"),
					id_status = DbCommHelper.GetIntFromReader(sqlDataReader, "id_status"),
					product_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_code"),
					product_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_name"),
					product_default_barcode = DbCommHelper.GetStringFromReader(sqlDataReader, "product_default_barcode"),
					product_category_1_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_category_1_name"),
					product_category_2_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_category_2_name"),
					product_comparison_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_comparison_code"),
					product_amount_in_pack_1 = DbCommHelper.GetDecimalFromReader(sqlDataReader, "product_amount_in_pack_1"),
					product_amount_in_pack_2 = DbCommHelper.GetDecimalFromReader(sqlDataReader, "product_amount_in_pack_2"),
					product_type_id = DbCommHelper.GetIntFromReader(sqlDataReader, "product_type_id"),
					product_type_short_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_type_short_code"),
					product_id_status = DbCommHelper.GetIntFromReader(sqlDataReader, "product_id_status"),
					document_position_detail_idt = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "document_position_detail_idt")
				};
				list.Add(item);
			}
		}
		// Adds one query per position after the main one, so a document with 10 positions makes 11
		// round trips. Scans are looked up by product and head, so two positions of the same
		// product receive the same scan set, fetched twice.
		foreach (ResponseDocumentPosition item2 in list)
		{
			item2.scanList = getScansForProduct(item2.product_id, id_document_head, command);
		}
		return list;
	}

	/// <summary>
	/// Lists picking positions of a picking head, optionally for one product, together with source
	/// and target locations from their picking details. The join to picking_position_detail is not
	/// collapsed here. A picking position with two detail rows therefore appears twice with the
	/// same id, each entry carrying that detail's locations, expected amount and idt.
	/// </summary>
	public List<ResponsePickingPosition> getOrderPositionListByProductId(SqlCommand command, int idPickingHead, int? productId)
	{
		List<ResponsePickingPosition> list = new List<ResponsePickingPosition>();
		// The OUTER APPLY finds the latest document_position_detail idt across every document
		// position linked to this picking position through id_picking_position, and yields NULL
		// when none exist.
		command.CommandText = "SELECT pp.id, pp.id_picking_head, pp.id_product,\r\n                                    prod.code product_code, prod.name product_name, pt.id product_type_id, pt.short_code product_type_short_code, prod.id_status product_id_status, \r\n                                    product_default_barcode.barcode as product_default_barcode, prod.comparison_code product_comparison_code, location_from.id location_from_id, location_from.name location_from_name,\r\n                                    location_from.code location_from_code, location_to.id location_to_id, location_to.name location_to_name, location_to.code location_to_code,\r\n                                    product_category.name product_category_1_name, product_category_2.name product_category_2_name, dpd.max_idt document_position_detail_idt,\r\n                                    prod.amount_in_pack product_amount_in_pack_1, prod.amount_in_pack_2 product_amount_in_pack_2, picking_position_detail.expected_amount, picking_position_detail.idt picking_position_detail_idt\r\n                                    FROM picking_position pp \r\n                                    OUTER APPLY (\r\n                                        SELECT MAX(idt) as max_idt\r\n                                        FROM document_position_detail WHERE document_position_detail.id_document_position IN (SELECT document_position.id FROM document_position WHERE document_position.id_picking_position = pp.id)\r\n                                    ) dpd                                    \r\n                                    LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = pp.id\r\n                                    LEFT JOIN location location_from ON location_from.id = picking_position_detail.id_location_from\r\n                                    LEFT JOIN location location_to ON location_to.id = picking_position_detail.id_location_to\r\n                                    LEFT JOIN product prod ON pp.id_product = prod.id \r\n                                    LEFT JOIN product_type pt ON prod.id_product_type = pt.id \r\n                                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id AND product_default_barcode.is_default = @is_default \r\n                                    LEFT JOIN product_category ON product_category.id = prod.id_product_category_1 \r\n                                    LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2 \r\n                                    WHERE pp.id_picking_head = @id_picking_head " + (productId.HasValue ? " AND pp.id_product = @id_product " : "") + " ORDER BY pp.id ASC";
		command.Parameters.Clear();
		command.Parameters.AddWithValue("@id_picking_head", idPickingHead);
		if (productId.HasValue)
		{
			// Bound only together with the product clause added to the query text above.
			command.Parameters.AddWithValue("@id_product", productId);
		}
		command.Parameters.AddWithValue("@is_default", 1);
		using (SqlDataReader sqlDataReader = command.ExecuteReader())
		{
			while (sqlDataReader.Read())
			{
				// The quantity here is the detail's expected amount, not a document sum. The from
				// and to location ids each fill two fields, the navigated id and the source or
				// destination id, so those pairs always hold the same value.
				ResponsePickingPosition item = new ResponsePickingPosition
				{
					id = DbCommHelper.GetIntFromReader(sqlDataReader, "id"),
					// The order is the head its positions are booked on (CreateNewOrderPosition).
					document_head_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_picking_head"),
					product_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_product"),
					sum_amount = DbCommHelper.GetDecimalFromReader(sqlDataReader, "expected_amount"),
					product_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_code"),
					product_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_name"),
					product_default_barcode = DbCommHelper.GetStringFromReader(sqlDataReader, "product_default_barcode"),
					product_category_1_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_category_1_name"),
					product_category_2_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_category_2_name"),
					product_comparison_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_comparison_code"),
					product_amount_in_pack_1 = DbCommHelper.GetDecimalFromReader(sqlDataReader, "product_amount_in_pack_1"),
					product_amount_in_pack_2 = DbCommHelper.GetDecimalFromReader(sqlDataReader, "product_amount_in_pack_2"),
					product_type_id = DbCommHelper.GetIntFromReader(sqlDataReader, "product_type_id"),
					product_type_short_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_type_short_code"),
					product_id_status = DbCommHelper.GetIntFromReader(sqlDataReader, "product_id_status"),
					document_position_detail_idt = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "document_position_detail_idt"),
					id_location_navigated = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "location_from_id"),
					id_location_navigated_to = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "location_to_id"),
					picking_position_detail_idt = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "picking_position_detail_idt"),
					source_location_id = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "location_from_id"),
					source_location_code = DbCommHelper.GetStringFromReader(sqlDataReader, "location_from_code"),
					source_location_name = DbCommHelper.GetStringFromReader(sqlDataReader, "location_from_name"),
					destination_location_id = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "location_to_id"),
					destination_location_code = DbCommHelper.GetStringFromReader(sqlDataReader, "location_to_code"),
					destination_location_name = DbCommHelper.GetStringFromReader(sqlDataReader, "location_to_name")
				};
				list.Add(item);
			}
		}
		// No scans are attached to picking positions, unlike getPositionListByProductId.
		return list;
	}

	/// <summary>
	/// Returns at most the 50 positions of the document whose details were touched most recently,
	/// ordered by their highest detail idt, newest first, and optionally only for one product. With
	/// 60 positions, the 10 oldest by detail idt are left out.
	/// </summary>
	public List<ResponseDocumentPosition> getPositionListActivityHistoryByProductId(SqlCommand command, int id_document_head, int? productId)
	{
		// This limit is formatted into the SQL text as the TOP value, not bound as a parameter.
		// Changing it changes the size of the history.
		int num = 50;
		List<ResponseDocumentPosition> list = new List<ResponseDocumentPosition>();
		// {0} is the TOP limit and {1} the optional product clause. The CROSS APPLY aggregate
		// still returns one row for positions without details, with a NULL idt, and SQL Server
		// sorts NULL lowest, so those positions come last under DESC.
		command.CommandText = string.Format(" SELECT TOP {0} dp.id, dp.id_document_head, dp.id_product, v_dp.sum_amount, dp.id_status \r\n                                   , prod.code product_code, prod.name product_name, pt.id product_type_id, pt.short_code product_type_short_code, prod.id_status product_id_status, \r\n                                   product_default_barcode.barcode as product_default_barcode, \r\n                                   product_category.name product_category_1_name, product_category_2.name product_category_2_name \r\n                                   FROM document_position dp \r\n                                   LEFT JOIN product prod ON dp.id_product = prod.id \r\n                                   LEFT JOIN product_type pt ON prod.id_product_type = pt.id \r\n                                   LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id \r\n                                   LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id AND product_default_barcode.is_default = @is_default \r\n                                   LEFT JOIN product_category ON product_category.id = prod.id_product_category_1 \r\n                                   LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2 \r\n                                   CROSS APPLY (\r\n\t                                   SELECT MAX(idt) AS idt\r\n\t                                   FROM document_position_detail dpd\r\n\t                                   WHERE dpd.id_document_position = dp.id\r\n\t                               ) AS maxIdt                                   \r\n                                   WHERE id_document_head = @id_document_head \r\n                                  {1}\r\n                                   ORDER BY maxIdt.idt desc", num, productId.HasValue ? " AND dp.id_product = @id_product " : "");
		command.Parameters.Clear();
		command.Parameters.AddWithValue("@id_document_head", id_document_head);
		if (productId.HasValue)
		{
			command.Parameters.AddWithValue("@id_product", productId);
		}
		// Bound for the default-barcode join, as in the other queries, so products without a
		// default barcode yield a NULL barcode.
		command.Parameters.AddWithValue("@is_default", 1);
		using (SqlDataReader sqlDataReader = command.ExecuteReader())
		{
			while (sqlDataReader.Read())
			{
				// This response omits comparison code, pack amounts and detail idt, so those
				// fields keep their defaults.
				ResponseDocumentPosition item = new ResponseDocumentPosition
				{
					id = DbCommHelper.GetIntFromReader(sqlDataReader, "id"),
					document_head_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_document_head"),
					product_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_product"),
					sum_amount = DbCommHelper.GetDecimalNullableFromReader(sqlDataReader, "sum_amount"),
					id_status = DbCommHelper.GetIntFromReader(sqlDataReader, "id_status"),
					product_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_code"),
					product_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_name"),
					product_default_barcode = DbCommHelper.GetStringFromReader(sqlDataReader, "product_default_barcode"),
					product_category_1_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_category_1_name"),
					product_category_2_name = DbCommHelper.GetStringFromReader(sqlDataReader, "product_category_2_name"),
					product_type_id = DbCommHelper.GetIntFromReader(sqlDataReader, "product_type_id"),
					product_type_short_code = DbCommHelper.GetStringFromReader(sqlDataReader, "product_type_short_code"),
					product_id_status = DbCommHelper.GetIntFromReader(sqlDataReader, "product_id_status")
				};
				list.Add(item);
			}
		}
		// The list keeps the reader's order, newest activity first.
		return list;
	}
}
