/*
 * Checks whether the stock on a scanned SSCC may be issued onto a document, and reads the stock
 * and document rows tied to an SSCC. checkIfIssueExecutionIsAllowedRefactored compares scanned
 * amounts per product with each product's remaining ordered quantity and with the document's
 * product list, and throws BusinessLogicException when a rule is broken. GetStockForSSCCContent
 * reads the SSCC's positive stock rows. For a FREE SSCC it also totals stock per product under the
 * document's root location and nets off hard reservations held by other picking orders.
 * getDocumentPositionsBoundToSSCC lists the document's position details whose stock sits on the
 * SSCC. The two data-access methods work on the caller's SqlCommand and replace its text and
 * parameters each time, so calls on it run one after another.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using WMS.WebService.SupportClasses;
using WMS.Domain.Android.Response;
using System.Linq;
using WMS.Domain.Enumerators;
using WMS.Domain;
using WMS.Domain.Android.Internal;
using WMS.Domain.Exceptions;
using WMS.Domain.Android.Request;


namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        #region WIP - Refactored methods

        /// <summary>
        /// Returns true or throws; it never returns false. The quantity check skips any product on
        /// the SSCC that has no document position. Such products are caught only by the
        /// product-list check further down, and only when enable_add_position is false.
        /// </summary>
        private bool checkIfIssueExecutionIsAllowedRefactored(List<StockContentForSSCC> stockConntentForSSCC, List<DocumentPositionViewLine> positionList, bool allow_more_than_ordered, bool enable_add_position, bool allowProductQuantityDeviation)
        {
            if (!allow_more_than_ordered)
            {
                // Sums amount_on_sscc per product, so several stock rows of one product, such as
                // different serials, count as one total.
                var scannedSumPerProduct = stockConntentForSSCC
                                 .GroupBy(s => s.id_product) //grouped by id_product
                                 .Select(g => new { ProductId = g.Key, AmountOnSscc = g.Sum(x => x.amount_on_sscc) }) //select id_product and summed amount_on_sscc
                                 .ToList();

                // Remaining per product is the sum over its positions of the absolute ordered
                // quantity minus the absolute quantity already on the document. Example: ordered
                // 10 with 4 already on the document gives 6. A further row ordered 5 with 7 on it
                // adds -2, so the product total becomes 4.
                var remainingByProduct = positionList
                                 .GroupBy(p => p.Id_Product) //grouped by id_product
                                 .Select(g => new { ProductId = g.Key, Remaining = g.Sum(x => Math.Abs(x.Qty_Ordered_Normalized) - Math.Abs(x.Qty_Already_OnDoc)) }) //Select Remaining (ordered - currentOnDoc)
                                 .ToList();

                // A scanned product counts as over-ordered only when it has a remaining entry and
                // its scanned total is above that entry. With remaining 6, a scan of 8 qualifies
                // and a scan of 6 does not.
                List<int> productIdsWithMoreThanOrdered = scannedSumPerProduct //from sscc content
                                                         .Where(sscc => remainingByProduct //check if you can find the matching row in already ordered to check remaining
                                                             .FirstOrDefault(r => r.ProductId == sscc.ProductId) is var remaining //assign it to remaining
                                                                 && remaining != null //check the item is not null
                                                                 && sscc.AmountOnSscc > remaining.Remaining) //there is something wrong if we scan a quantity larger than the remaining
                                                         .Select(x => x.ProductId) //select the product ids
                                                         .Distinct() //only one
                                                         .ToList();

                if (productIdsWithMoreThanOrdered.Count > 0)
                {
                    // With deviation allowed, each over-ordered product is tested against
                    // Product_Allowed_Quantity_Deviation from its first position row, taken as 0
                    // when that row or value is missing. The first product outside tolerance ends
                    // the loop with an exception.
                    if (allowProductQuantityDeviation)
                    {
                        foreach (int id in productIdsWithMoreThanOrdered)
                        {
                            decimal remaining = remainingByProduct.First(r => r.ProductId == id).Remaining;
                            decimal ssccAmount = scannedSumPerProduct.First(x => x.ProductId == id).AmountOnSscc;

                            var productRow = positionList.FirstOrDefault(x => x.Id_Product == id);

                            int? allowed_deviation = productRow?.Product_Allowed_Quantity_Deviation;

                            // Throws only when CommonFunctions.isQuantityWithinAllowedDeviation
                            // rejects the scanned total against the remaining amount. The product
                            // code is carried as the message of an inner exception so the error
                            // can name the product. When the code is empty, no inner exception is
                            // attached.
                            if(!CommonFunctions.isQuantityWithinAllowedDeviation(remaining, ssccAmount, allowed_deviation.GetValueOrDefault()) && ssccAmount > remaining)
                            {
                                //check if remaining is within allowed product deviation
                                throw new BusinessLogicException(EnumErrorMsg.SSCC_CONTAINS_AMOUNTS_GREATER_THAN_ORDERED, 
                                    string.IsNullOrEmpty(productRow?.Product_Code) ? null : new Exception(productRow?.Product_Code)
                                );
                            }
                        }
                    }

                    // Without deviation allowed, any over-ordered product throws, and no product
                    // code is attached.
                    if(!allowProductQuantityDeviation) throw new BusinessLogicException(EnumErrorMsg.SSCC_CONTAINS_AMOUNTS_GREATER_THAN_ORDERED);
                }
            }

            if (!enable_add_position)
            {
                // Lists SSCC products that match no Id_Product on any position; positions with a
                // null Id_Product take no part in the comparison. Except also removes duplicates,
                // so each missing product is listed once.
                List<int> productIdsNotOnDocument = stockConntentForSSCC //from sscc content
                                     .Select(s => s.id_product)
                                     .Except(positionList.Where(p => p.Id_Product.HasValue).Select(p => p.Id_Product.Value)) //select what is not on document position list
                                     .ToList();
                if (productIdsNotOnDocument.Count > 0)
                    throw new BusinessLogicException(EnumErrorMsg.SSCC_CONTAINS_PRODUCTS_NOT_ON_ORDERED); //throw
            }

            return true;
        }

        /// <summary>
        /// Returns the stock rows of the SSCC with this code whose amount is above zero and whose
        /// SSCC has the given status. An unknown code or a different status gives an empty list.
        /// For a FREE SSCC it then also runs the root-location, stock-total and reservation queries
        /// below. isInventoryDocument selects whether id_document_head refers to inventory_head or
        /// document_head. Any exception is logged with the SSCC code and rethrown.
        /// </summary>
        private List<StockContentForSSCC> GetStockForSSCCContent(string sscc, int ssccStatusId, int id_document_head, SqlCommand command, bool isInventoryDocument = false)
        {
            try
            {

                // The condition on stock.amount drops rows where the LEFT JOIN found no stock,
                // because NULL > 0 is not true. So id_stock, id_product and id_location hold
                // values on every row the direct casts below read.
                command.CommandText = @"SELECT 
                                            COALESCE(stock.amount, 0) amount_sscc, 
                                            sscc.id id_sscc, 
                                            stock.id id_stock, 
                                            stock.id_product, 
                                            stock.id_product_serial, 
                                            stock.id_location, 
                                            product_serial.serial,                                            
                                            product_serial.serial_lot, 
                                            product_serial.serial_due_date
                                        FROM sscc
                                        LEFT JOIN stock ON stock.id_sscc = sscc.id
                                        LEFT JOIN product_serial ON stock.id_product_serial = product_serial.id
                                            WHERE sscc.code = @sscc 
                                            AND stock.amount > @zero_amount
	                                        AND sscc.id_status = @status";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@sscc", sscc);
                command.Parameters.AddWithValue("@zero_amount", 0);
                command.Parameters.AddWithValue("@status", ssccStatusId);

                SqlDataReader dr = command.ExecuteReader();

                List<StockContentForSSCC> stockList = new List<StockContentForSSCC>();
                // The reader is disposed before the command is reused, because a connection
                // without MARS cannot run another command while a reader is open.
                using (dr)
                {
                    while (dr.Read())
                    {
                        StockContentForSSCC stockForSSCC = new StockContentForSSCC();
                        stockForSSCC.amount_on_sscc = (decimal)dr["amount_sscc"];
                        stockForSSCC.id_sscc = (int)dr["id_sscc"];
                        stockForSSCC.id_stock = (int)dr["id_stock"];
                        stockForSSCC.id_product = (int)dr["id_product"];
                        // The serial fields use nullable helpers because product_serial is LEFT
                        // JOINed, so a stock row need not have a serial.
                        stockForSSCC.id_product_serial = DbCommHelper.GetIntNullableFromReader(dr, "id_product_serial");
                        stockForSSCC.id_location = (int)dr["id_location"];
                        stockForSSCC.serial = DbCommHelper.GetStringFromReader(dr, "serial");
                        stockForSSCC.serial_lot = DbCommHelper.GetStringFromReader(dr, "serial_lot");
                        stockForSSCC.serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(dr, "serial_due_date");

                        stockList.Add(stockForSSCC);
                    }
                }

                if (stockList.Count > 0)
                {
                    //If SSCC status is free we check available stock
                    if (ssccStatusId == EnumStatus.FREE)
                    {
                        // Inventory documents keep their location in inventory_head.id_location,
                        // other documents in document_head.id_location_from. Either one becomes
                        // the root location for the stock totals.
                        if (isInventoryDocument)
                        {
                            command.CommandText = @"SELECT id_location FROM inventory_head
                                            WHERE id = @id_document_head";
                        }
                        else
                        {
                            command.CommandText = @"SELECT id_location_from FROM document_head
                                            WHERE id = @id_document_head";
                        }

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", id_document_head);

                        object idLocationFromDS = command.ExecuteScalar();

                        int rootLocation = -1;

                        // ExecuteScalar returns null when no head row has this id. That case
                        // throws an exception naming the head id instead of carrying on with -1.
                        if (idLocationFromDS != null)
                        {
                            rootLocation = Convert.ToInt32(idLocationFromDS);
                        }
                        else
                            throw new Exception(String.Format("No root location for document head with id {0}", id_document_head));
   

                        // Get distinct product ids from stockList
                        var productIds = stockList.Select(sc => sc.id_product).Distinct().ToList();

                        // Prepare dynamic SQL query with parameters
                        StringBuilder queryString = new StringBuilder("SELECT SUM(amount) amount, id_product FROM stock ");
                        queryString.Append("JOIN location on stock.id_location = location.id WHERE ");
                        queryString.Append("id_product IN (");
                        // Builds one named parameter per distinct product, so three products give
                        // IN (@idProduct0, @idProduct1, @idProduct2) and keep the values out of
                        // the SQL text.
                        for (int i = 0; i < productIds.Count; i++)
                        {
                            queryString.Append($"@idProduct{i}");
                            if (i < productIds.Count - 1) queryString.Append(", ");
                        }
                        // Totals stock over every location whose id_location_root is the
                        // document's root location, one row per product.
                        queryString.Append(") AND id_location_root = @id_location_root GROUP BY id_product");

                        command.CommandText = queryString.ToString();

                        // Add parameters to the command
                        for (int i = 0; i < productIds.Count; i++)
                        {
                            command.Parameters.AddWithValue($"@idProduct{i}", productIds[i]);
                        }
                        command.Parameters.AddWithValue("@id_location_root", rootLocation);

                        // Create a list of all available stock
                        Dictionary<int, decimal> stockForProducts = new Dictionary<int, decimal>();

                        // Execute the command
                        dr = command.ExecuteReader();
                        using (dr)
                        {
                            while (dr.Read())
                            {
                                // Dictionary.Add throws on a repeated key, but GROUP BY id_product
                                // returns each product only once.
                                stockForProducts.Add(DbCommHelper.GetIntFromReader(dr, "id_product"), DbCommHelper.GetDecimalFromReader(dr, "amount"));
                            }
                        }

                        /// Get reserved stock
                        DataTable dtReservedStock = new DataTable();

                        // The reservation step runs only when issue_picking_use_hard_reservations
                        // converts to true. No row or a NULL value skips it.
                        command.CommandText = "SELECT issue_picking_use_hard_reservations FROM general_setting";
                        object objAllowHardReservations = command.ExecuteScalar();
                        if (objAllowHardReservations != null && objAllowHardReservations != DBNull.Value && Convert.ToBoolean(objAllowHardReservations))
                        {
                            command.CommandText = @"SELECT picking_head.id_location_from
                            FROM picking_head_link
                            LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                            WHERE picking_head_link.id_document_head = @id_document_head";

                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_document_head", id_document_head);

                            // Location of the picking order linked to this document. When no link
                            // row exists, ExecuteScalar gives null and the reservation query is
                            // not filtered by location.
                            object objLocationFrom = command.ExecuteScalar();

                            // For each picking detail, the reserved amount is hard_reservation
                            // minus what document details already took, floored at zero. A
                            // reservation of 10 with 4 issued gives 6, with 12 issued gives 0, and
                            // with none issued gives 10. Only picking orders in status 101 are
                            // counted, and only those not linked to this document. Their products
                            // must also appear on the document's linked orders, and their location
                            // must match when one was found.
                            command.CommandText = @"SELECT picking_position.id_product, 
                                                SUM(hard_reservation - (CASE WHEN hard_reservation - document_position_detail.amount < 0 THEN hard_reservation ELSE COALESCE(document_position_detail.amount, 0) END)) reserved_amount --Rezervacije ne zmanjšujemo v nedogled ampak samo dokler je količina na poziciji manjša od rezervacije
                                                FROM picking_position_detail WITH(NOLOCK)
                                                JOIN picking_position WITH(NOLOCK) ON picking_position_detail.id_picking_position = picking_position.id
                                                JOIN picking_head WITH(NOLOCK) ON picking_position.id_picking_head = picking_head.id
                                                LEFT JOIN (SELECT id_picking_position_detail, SUM(amount) AS amount FROM document_position_detail GROUP BY id_picking_position_detail) document_position_detail on document_position_detail.id_picking_position_detail = picking_position_detail.id                                        
                                                WHERE picking_head.id_status = 101 
                                                AND picking_position_detail.hard_reservation IS NOT NULL
                                                AND picking_head.id NOT IN --Zanimajo nas naročila, ki niso vezana na trenutni dokument
                                                    (SELECT id_picking_head FROM picking_head_link WITH(NOLOCK)
                                                    WHERE id_document_head = @id_document_head) --Gledamo naročila, ki niso povezana na trenutni dokument
                                                AND picking_position.id_product IN --gledamo samo produkte, ki so na naročilih za trenutni dokument
                                                    (SELECT picking_position.id_product FROM picking_head_link WITH(NOLOCK)
                                                    JOIN picking_position WITH(NOLOCK) ON picking_position.id_picking_head = picking_head_link.id_picking_head
                                                    WHERE id_document_head = @id_document_head) 
                                                AND hard_reservation > 0 " + (objLocationFrom != null ? "AND picking_head.id_location_from = @id_location_from " : "") + "GROUP BY picking_position.id_product";

                            // Parameters are reset because the earlier queries left their own in
                            // the collection.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_document_head", id_document_head);
                            if (objLocationFrom != null)
                                command.Parameters.AddWithValue("@id_location_from", objLocationFrom);

                            // The result is loaded into a DataTable so reserved_amount can be
                            // rewritten in place while it is netted against available stock.
                            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                            {
                                adapter.Fill(dtReservedStock);
                            }

                            foreach (DataRow drReservedStock in dtReservedStock.Rows)
                            {
                                // ToList copies the matching entries, so the dictionary can be
                                // changed inside ForEach without breaking the enumeration.
                                stockForProducts
                                    .AsEnumerable()
                                    .Where(availableStockRow => drReservedStock["id_product"].Equals(availableStockRow.Key))
                                    .ToList()
                                    .ForEach(foundAvailableStockRow =>
                                    {
                                        if (Convert.ToDecimal(drReservedStock["reserved_amount"]) > 0)
                                        {
                                            // When available stock does not cover the reservation,
                                            // it drops to 0 and the row keeps the rest: available
                                            // 5 with reserved 8 gives 0 and 3. Otherwise the
                                            // reservation is subtracted in full: available 10 with
                                            // reserved 4 gives 6 and 0.
                                            if (Convert.ToDecimal(foundAvailableStockRow.Value) <= Convert.ToDecimal(drReservedStock["reserved_amount"]))
                                            {
                                                drReservedStock["reserved_amount"] = Convert.ToDecimal(drReservedStock["reserved_amount"]) - Convert.ToDecimal(foundAvailableStockRow.Value);
                                                stockForProducts[foundAvailableStockRow.Key] = 0;
                                            }
                                            else
                                            {
                                                stockForProducts[foundAvailableStockRow.Key] = Convert.ToDecimal(foundAvailableStockRow.Value) - Convert.ToDecimal(drReservedStock["reserved_amount"]);
                                                drReservedStock["reserved_amount"] = 0;
                                            }
                                        }
                                    });
                            }
                        }
                    }
                }

                return stockList;

            }
            catch (Exception ex)
            {
                // Logs at Fatal level with the SSCC code. The bare throw then rethrows the same
                // exception with its stack trace, so the caller still sees the failure.
                Serilog.Log.Fatal("GetStockForSSCCContent -> error: " + ex.Message + ", SSCC ID: " + sscc);
                throw;
            }
        }

        /// <summary>
        /// Lists every position detail on the document whose target stock lies on the SSCC, using
        /// the source stock when there is no target. It gives one RequestDocumentPosition per
        /// detail, and an empty list when there are none.
        /// </summary>
        private List<RequestDocumentPosition> getDocumentPositionsBoundToSSCC(string ssccCode, int documentHeadId, int? id_location_to, int workerId, SqlCommand command)
        {
            List<RequestDocumentPosition> response = new List<RequestDocumentPosition>();
            // Serial data comes from the source stock row, so details without id_stock_from get no
            // serial, lot or due date.
            command.CommandText = @"SELECT 
	                                    stock.amount as sscc_amount,
                                        document_position.id document_position_id,
                                        document_position.id_product,
	                                    document_position_detail.id document_position_detail_id,
                                        document_position_detail.amount as detail_amount,
                                        stock_from.id_location as id_location_from,
                                        stock_to.id_location as id_location_to,
                                        product_serial.serial,
                                        product_serial.serial_lot,
                                        product_serial.serial_due_date
                                    FROM document_position
                                    JOIN document_position_detail WITH(NOLOCK) ON document_position_detail.id_document_position = document_position.id
                                    JOIN stock ON COALESCE(id_stock_to, id_stock_from) = stock.id
                                    JOIN sscc ON sscc.id = stock.id_sscc
                                    LEFT JOIN stock stock_from WITH(NOLOCK) on stock_from.id = document_position_detail.id_stock_from
                                    LEFT JOIN stock stock_to WITH(NOLOCK) on stock_to.id = document_position_detail.id_stock_to
                                    LEFT JOIN product_serial WITH(NOLOCK) on product_serial.id = stock_from.id_product_serial
                                    WHERE 
                                    sscc.code = @ssccCode AND
                                    document_position.id_document_head = @documentHeadId
                                    ";
                                   
            // Clearing drops any parameters left on the shared command by an earlier query.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@ssccCode", ssccCode);
            command.Parameters.AddWithValue("@documentHeadId", documentHeadId);




            using (SqlDataReader dr = command.ExecuteReader())
            {
                while (dr.Read())
                {
                    // new_amount is the detail amount minus the amount of that stock row on the
                    // SSCC. For example, a detail of 10 whose stock holds 4 on the SSCC gives 6.
                    // id_document_head, id_worker and sscc_code come from the arguments, not from
                    // the query.
                    RequestDocumentPosition position = new RequestDocumentPosition()
                    {
                        id = DbCommHelper.GetIntFromReader(dr, "document_position_id"),
                        id_document_head = documentHeadId,
                        document_position_detail_id = DbCommHelper.GetIntNullableFromReader(dr, "document_position_detail_id"),
                        id_product = DbCommHelper.GetIntFromReader(dr, "id_product"),
                        new_amount = DbCommHelper.GetDecimalFromReader(dr, "detail_amount") - DbCommHelper.GetDecimalFromReader(dr, "sscc_amount"),
                        serial = DbCommHelper.GetStringFromReader(dr, "serial"),
                        serial_lot = DbCommHelper.GetStringFromReader(dr, "serial_lot"),
                        serial_due_date_dt = DbCommHelper.GetDateTimeNullableFromReader(dr, "serial_due_date"),
                        id_location_from = DbCommHelper.GetIntNullableFromReader(dr, "id_location_from"),
                        id_location_to = DbCommHelper.GetIntNullableFromReader(dr, "id_location_to"),
                        id_worker = workerId,
                        sscc_code = ssccCode
                    };

                    response.Add(position);
                }
            }
            return response;
        }

        #endregion

    }
}
