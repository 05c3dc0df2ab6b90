/*
 * Builds the detail lines shown for one picking position after the picker has navigated to a
 * location. These lines combine rows already written to document_position_detail with suggested
 * amounts taken from stock. It first loads the picking positions for the same product and document
 * head, then reads the document type, a refund flag and a due-date setting; these shape the SQL
 * text built later. Type 1 products are answered directly from existing detail rows. For other
 * types it clears zero-amount rows at the location, reads reserved or else free serial stock, and
 * spreads that stock over the positions at the location in list order. It then merges in the rows
 * already assigned. Every query runs on the caller's command, whose CommandText and parameters are
 * replaced each time, so the caller's earlier command state does not survive the call.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses {
    public partial class DbCommPosition {
        /// <summary>
        /// placeholderInfo supplies the product, document head, picking position, navigated
        /// location, customer, worker and the expected and already picked amounts.
        /// id_document_position and document_position_sum_all_locations are set on every path. The
        /// detail list can come back empty, for example when a non-type-1 product has no navigated
        /// location or when no stock or detail row qualifies.
        /// </summary>
        private ResponseNavigationPositionDetailList getProductDetailsForNavigatedPosition(int documentPositionId, RequestPickingPositionPlaceholder placeholderInfo, bool automaticConfirm, SqlCommand command)
        {
            // The factor -1 turns a negative expected amount positive for the allocation
            // arithmetic. It also turns each amount placed for that position back negative, so
            // such a position receives negative suggestions.
            int productNotYetNavigatedSign = -1;
            // The list starts empty, and exactly one of the branches below fills it. Every return
            // hands back this same object.
            ResponseNavigationPositionDetailList responseNavigationPositionDetailList = new ResponseNavigationPositionDetailList { responseNavigationPositionDetailList = new List<ResponseNavigationPositionDetail>() };
            responseNavigationPositionDetailList.id_document_position = documentPositionId;

            //load all document positions for same workorder & product OUT
            var WorkOrderDocumentPositions = getPickingPositionsIssue(command, placeholderInfo.id_product, placeholderInfo.id_document_head, false, null);

            // If no loaded position has the placeholder's id_picking_position, FirstOrDefault
            // yields null and ?? makes the sum 0, the same result as an empty list.
            if (WorkOrderDocumentPositions.Count > 0)
            {
                responseNavigationPositionDetailList.document_position_sum_all_locations = WorkOrderDocumentPositions.FirstOrDefault(x => x.id_picking_position == placeholderInfo.id_picking_position)?.complete_position_sum_amount ?? 0;
            }
            else
            {
                responseNavigationPositionDetailList.document_position_sum_all_locations = 0;
            }
            // The document type selects which product column, if any, holds a minimum remaining
            // shelf life in days. An empty string means no product-based due-date check is added
            // to the queries below.
            int documentTypeId = DocumentHeadMethods.GetDocumentType(command, placeholderInfo.id_document_head);
            // The returned text is concatenated into the SQL as a column of product, so it must
            // name an existing column or be empty.
            string observedProductExpirationColumn = CommonFunctions.getObservedProductExpirationColumn(documentTypeId);
            int? customerId = placeholderInfo.customerId;
            int minDueDatePercent = 0;
            // .Result blocks until the refund check completes. A refund changes the logic below:
            // reserved serial stock is read from any location, allocation runs even for a negative
            // expected amount, and each stock row is paired only with the position holding the
            // same serial.
            bool isRefund = checkIfRefund(placeholderInfo.id_document_head, command).Result;
            // The setting turns the due-date filter on only when it exists and its intValue is
            // exactly 1. In every other case the flag stays false.
            bool customerZoneDueDate = false;
            var customerZoneDueDateSetting = MenuMethods.getDocumentSpecificSettingForDocument(command, placeholderInfo.id_document_head, WMS.Domain.IFC.DOCUMENT_SETTING.CHECK_IF_SERIAL_DUE_DATE_EXPIRED);
            if (customerZoneDueDateSetting != null && customerZoneDueDateSetting.intValue != null)
            {
                // When true, the reserved and free stock queries keep a type-2 serial that has a
                // due date only if it meets the customer threshold, and the product threshold too
                // when a product column applies.
                customerZoneDueDate = customerZoneDueDateSetting.intValue == 1;
            }
            // Both paths of this branch return, so type 1 products never reach the serial
            // allocation further down.
            if (placeholderInfo.id_product_type == 1) //WH
            {
                // EXISTS with INTERSECT compares the two location ids as null-aware equality. A
                // null navigated location therefore matches stock rows whose id_location is also
                // null, which a plain = comparison would not. ExecuteScalar returns the first
                // row's amount, or null when no row exists.
                command.CommandText = @"SELECT amount 
                                        FROM Stock 
                                        WHERE EXISTS (SELECT id_location INTERSECT SELECT @id_location) 
                                        AND id_product = @id_product";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_location", placeholderInfo.id_location_navigated ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_product", placeholderInfo.id_product);
                object stockAmount = command.ExecuteScalar();
                decimal stockAmountDecimal = 0;
                // When no stock row is found, the amount stays 0.
                if (stockAmount != null)
                {
                    stockAmountDecimal = Convert.ToDecimal(stockAmount);                    
                }
                // COALESCE turns a customer without a percentage into 0. Without a customer, the
                // value stays at 0.
                if (customerId != null)
                {
                    command.CommandText = @"SELECT COALESCE(customer.min_serial_due_date_percent, 0)
                                            FROM customer WITH (NOLOCK)
                                            WHERE customer.id = @customer_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@customer_id", customerId);
                    minDueDatePercent = Convert.ToInt32(command.ExecuteScalar());
                }
                // The bookkeeping type of the position's product decides the path. Type 2 gives
                // one summary line, and anything else gives one line per detail row at the
                // location.
                command.CommandText = " SELECT product.id_bookkeeping_type " +
                                      " FROM document_position " +
                                      " JOIN product ON product.id = document_position.id_product " +
                                      " WHERE document_position.id = @id_document_position ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_position", documentPositionId);
                object idBookkeepingType = command.ExecuteScalar();
                // If the position id has no row, ExecuteScalar returns null, which is not DBNull.
                // Convert.ToInt32(null) gives 0, so that case falls to the per-row branch, and a
                // null bookkeeping type does the same through the DBNull check.
                if (idBookkeepingType != DBNull.Value && Convert.ToInt32(idBookkeepingType) == 2)
                {
                    ResponseNavigationPositionDetail responseNavigationPositionDetail = new ResponseNavigationPositionDetail();
                    responseNavigationPositionDetail.detail_expected_amount =  stockAmountDecimal >= placeholderInfo.expected_amount - placeholderInfo.sum_amount ? placeholderInfo.expected_amount : placeholderInfo.sum_amount + stockAmountDecimal;
                    // detail_amount carries sum_amount, the quantity already picked on the
                    // placeholder's position.
                    responseNavigationPositionDetail.detail_amount = placeholderInfo.sum_amount;
                    responseNavigationPositionDetail.detail_expected_amount = placeholderInfo.expected_amount;
                    command.CommandText = @"SELECT document_position_detail.id
                                            FROM document_position_detail
                                            WHERE document_position_detail.id_document_position = @id_document_position";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_position", documentPositionId);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Each row read overwrites id. With several detail rows, the line keeps
                        // the id of the last one read; with none, id keeps its default.
                        while (reader.Read())
                        {
                            int? id = reader["id"] == DBNull.Value ? null : (int?)reader["id"];
                            responseNavigationPositionDetail.id = id == null ? null : (int?)Convert.ToInt32(id);
                        }
                    }                
                    responseNavigationPositionDetailList.responseNavigationPositionDetailList.Add(responseNavigationPositionDetail);
                    return responseNavigationPositionDetailList;
                }
                else
                {                    
                    // This reads detail rows of the position whose stock sits on the navigated
                    // location, using the source stock or the target stock when there is no
                    // source. The SSCC code is joined when that stock has one and is null
                    // otherwise. Because s.id_location = @id_location is a plain comparison, a
                    // null navigated location matches nothing and yields an empty list.
                    command.CommandText = @"SELECT dpd.id, dpd.amount, sscc.code sscc
                                            FROM document_position_detail dpd 
                                            JOIN stock s ON s.id = COALESCE(id_stock_from, id_stock_to) 
                                            LEFT JOIN( 
                                                    SELECT sscc.code, stock.id stock_id
	                                                FROM stock WITH (NOLOCK)
	                                                JOIN sscc WITH (NOLOCK) on sscc.id = stock.id_sscc
                                                    ) sscc ON COALESCE(dpd.id_stock_from, dpd.id_stock_to) = sscc.stock_id
                                            WHERE dpd.id_document_position = @id_document_position
                                            AND s.id_location = @id_location";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_position", documentPositionId);
                    command.Parameters.AddWithValue("@id_location", placeholderInfo.id_location_navigated ?? (object)DBNull.Value);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ResponseNavigationPositionDetail responseNavigationPositionDetail = new ResponseNavigationPositionDetail();
                            // Every line gets the placeholder's whole expected amount as its
                            // expected amount and the row's own amount as its amount.
                            responseNavigationPositionDetail.detail_expected_amount = placeholderInfo.expected_amount;
                            responseNavigationPositionDetail.detail_amount = 0;
                            responseNavigationPositionDetail.id = DbCommHelper.GetIntNullableFromReader(reader, "id");
                            responseNavigationPositionDetail.detail_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount");

                            // The capped flag is true if any loaded position is capped. The
                            // overshoot is the sum over capped positions that have a navigated
                            // location; for example, two such positions allowing 2 and 3 give 5.
                            responseNavigationPositionDetail.stock_is_reservation_capped = WorkOrderDocumentPositions.FindAll(x => x.stock_is_reservation_capped == true).Any();
                            responseNavigationPositionDetail.stock_reservation_allowed_overshoot_amount = WorkOrderDocumentPositions.Where(x => x.stock_is_reservation_capped && x.id_location_navigated != null).Sum(x => x.stock_reservation_allowed_overshoot_amount);

                            responseNavigationPositionDetail.sscc = DbCommHelper.GetStringFromReader(reader, "sscc");
                            responseNavigationPositionDetailList.responseNavigationPositionDetailList.Add(responseNavigationPositionDetail);
                        }
                    }
                    return responseNavigationPositionDetailList;
                }
            }
            else
            {
                // For non-type-1 products nothing is computed without a navigated location. The
                // list comes back empty, with only the sum and position id set.
                if (placeholderInfo.id_location_navigated != null)
                {
                    // dtAlreadyAssigned holds rows already written for this position at the
                    // location. dtAvailableAmounts holds stock that can still be suggested, and
                    // its available_amount column is reduced in place during allocation.
                    DataTable dtAlreadyAssigned = new DataTable();
                    DataTable dtAvailableAmounts = new DataTable();
                    //clean after previous negative navigation
                    command.CommandText = @"DELETE FROM document_position_detail WHERE Id IN (SELECT dpd.id FROM document_position_detail dpd JOIN stock s ON dpd.id_product_serial = s.id_product_serial JOIN location l ON l.id = s.id_location JOIN product_serial ps ON ps.id = s.id_product_serial WHERE  dpd.id_document_position = @id_document_position AND s.id_location = @id_location  AND dpd.amount = @amount)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_position", documentPositionId);
                    command.Parameters.AddWithValue("@id_location", placeholderInfo.id_location_navigated);
                    command.Parameters.AddWithValue("@amount", 0);
                    command.ExecuteNonQuery();

                    // Each row gets two flags. customerDueDateAcceptable is 1 when the due date is
                    // null, equals 1900-01-01, or leaves at least due_date_expiration_length *
                    // percent / 100 days; with 100 and 30, a serial needs 30 days left. Without a
                    // customer it is the constant 1. productDueDateAcceptable compares the
                    // remaining days with the selected product column and is the constant 1 when
                    // no column applies. unchangeable is 1 when the linked picking_position_detail
                    // names a serial.
                    command.CommandText = @"SELECT dpd.id
	                                        ,dpd.amount
	                                        ,id_stock_from
	                                        ,s.id_product_serial
                                            ,s.id_product
	                                        ,ps.serial
	                                        ,ps.serial_due_date
	                                        ,ps.serial_lot, ps.description serial_description, ps.note serial_note, ps.quarantine, ps.cleanliness, ps.manufacture_date
	                                        ,id_picking_position_detail
	                                        ,picking_position_detail.id_product_serial
                                            ,s.id_sscc
                                            ,sscc.code AS sscc_code
	                                        ,(
		                                        CASE WHEN picking_position_detail.id_product_serial IS NULL
			                                        THEN 0
			                                        ELSE 1
		                                        END
		                                        ) AS unchangeable" +

        (customerId != null ?
        @",CASE  
                           		                WHEN (
                           			                (serial_due_date IS NOT NULL
                           			                AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100)
                           			                OR 
                           				            serial_due_date = @ignore_date)
                           			                OR 
                           				            serial_due_date IS NULL
                           		                THEN 1
                           		                ELSE 0
                           		                END AS customerDueDateAcceptable "
        : ", 1 AS customerDueDateAcceptable ") +

        (!"".Equals(observedProductExpirationColumn) ?
        @"	,CASE  
                           		                WHEN ( 
                           			                ( 
                           				                serial_due_date IS NOT NULL 
                           				                AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product." + observedProductExpirationColumn + @", 0)) 
                           			                OR serial_due_date = @ignore_date 
                           			                ) 
                             		                OR serial_due_date IS NULL 
                           			                THEN 1 
                           		                ELSE 0 
                           		                END AS productDueDateAcceptable "
        : " , 1 AS productDueDateAcceptable ") +

        @" FROM document_position_detail dpd
                                        JOIN stock s ON dpd.id_product_serial = s.id_product_serial
	                                        AND dpd.id_stock_from = s.id
                                        JOIN location l ON l.id = s.id_location
                                        JOIN product ON product.id = s.id_product                                        
                                        JOIN product_serial ps ON ps.id = s.id_product_serial
                                        LEFT JOIN picking_position_detail ON dpd.id_picking_position_detail = picking_position_detail.id
                                        LEFT JOIN sscc on sscc.id = s.id_sscc                      
                                        WHERE dpd.id_document_position = @id_document_position
	                                        AND s.id_location = @id_location";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@sscc_id_status", EnumStatus.SSCC_ACTIVE);
                    command.Parameters.AddWithValue("@id_document_position", documentPositionId);
                    command.Parameters.AddWithValue("@id_location", placeholderInfo.id_location_navigated);
                    // The percentage is bound only when a customer exists, because only then does
                    // the text refer to it.
                    if (customerId != null)
                    {
                        command.Parameters.AddWithValue("@min_serial_due_date_percent", minDueDatePercent);
                    }
                    // A due date of 1900-01-01 counts as acceptable in every CASE and filter that
                    // uses this parameter.
                    command.Parameters.AddWithValue("@ignore_date", new DateTime(1900, 1, 1));
                    // The rows are joined through the exact source stock row (id_stock_from) of
                    // the serial at this location, so rows without that link are not returned.
                    // Filling a DataTable keeps the rows usable after the command text changes for
                    // the next queries.
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        adapter.Fill(dtAlreadyAssigned);
                    }
                    // This reads the serials reserved in picking_position_detail for the picking
                    // position, with the serial's stock amount as available_amount and
                    // unchangeable fixed at 1. Each stock row of such a serial gives its own row.
                    // Outside refunds only stock on the navigated location counts; in a refund the
                    // location filter is left out, so the serial's stock anywhere is returned. The
                    // due-date filter is appended only when customerZoneDueDate is on.
                    command.CommandText = @"SELECT  ppd.id_product_serial 
                                            ,ps.serial 
	                                        ,s.amount as available_amount
	                                        ,ps.serial_due_date 
	                                        ,ps.description serial_description, ps.note serial_note, ps.quarantine, ps.cleanliness, ps.manufacture_date
	                                        ,ps.serial_lot 
	                                        ,1 as unchangeable" +

         (customerId != null ?

        @",CASE  
                           		                WHEN (
                           			                (serial_due_date IS NOT NULL
                           			                AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100)
                           			                OR 
                           				            serial_due_date = @ignore_date)
                           			                OR 
                           				            serial_due_date IS NULL
                           		                THEN 1
                           		                ELSE 0
                           		                END AS customerDueDateAcceptable "
        : ", 1 AS customerDueDateAcceptable ") +

        (!"".Equals(observedProductExpirationColumn) ?
        @"	,CASE  
                           		                WHEN ( 
                           			                ( 
                           				                serial_due_date IS NOT NULL 
                           				                AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product." + observedProductExpirationColumn + @", 0)) 
                           			                OR serial_due_date = @ignore_date 
                           			                ) 
                             		                OR serial_due_date IS NULL 
                           			                THEN 1 
                           		                ELSE 0 
                           		                END AS productDueDateAcceptable "
        : " , 1 AS productDueDateAcceptable ") +

        @"FROM picking_position_detail ppd
                                        JOIN stock s ON ppd.id_product_serial = s.id_product_serial
                                        JOIN location l ON l.id = s.id_location
                                        JOIN product ON product.id = s.id_product
                                        JOIN product_serial ps ON ps.id = s.id_product_serial
                                        WHERE 
	                                        id_picking_position = @id_picking_position " +
                    (isRefund ? "" : " AND l.id = @id_location ") +
                    @"	AND ppd.id_product_serial IS NOT NULL" +
        (customerZoneDueDate ? @" AND (serial_due_date IS NULL OR 
                                       id_product_type != @product_type OR 
                                        ((serial_due_date IS NOT NULL AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100)" + ("".Equals(observedProductExpirationColumn) ? "" : " AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product." + observedProductExpirationColumn + ", 0)") + @") 
                                        OR serial_due_date = @ignore_date) " : "");
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_picking_position", placeholderInfo.id_picking_position);
                    command.Parameters.AddWithValue("@id_location", placeholderInfo.id_location_navigated);
                    // Bound here in every case, so without a customer the filter's threshold is 0
                    // days, and any due date from today onward passes.
                    command.Parameters.AddWithValue("@min_serial_due_date_percent", minDueDatePercent);
                    command.Parameters.AddWithValue("@ignore_date", new DateTime(1900, 1, 1));                    
                    // Product type 2 is the only type the due-date filter restricts; rows of other
                    // types pass through id_product_type != @product_type.
                    command.Parameters.AddWithValue("@product_type", 2);
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        adapter.Fill(dtAvailableAmounts);
                    }
                    // The number of reserved rows found is logged only for type 2 products.
                    if (placeholderInfo.id_product_type == 2)
                    {
                        Log.Information($"getProductDetailsForNavigatedPosition -> A Stock on navigated location  : {dtAvailableAmounts.Rows.Count} (DocumentId: {placeholderInfo.id_document_head} navigated location: {placeholderInfo.id_location_navigated})");
                    }
                    // When nothing is reserved, free stock is read into the same, still empty
                    // table. The allocation below therefore works over reserved stock or free
                    // stock, never a mix.
                    if (dtAvailableAmounts.Rows.Count == 0)
                    {
                        // A setting value of 1 orders free stock by the serial's insert time,
                        // oldest first. Any other value, including a missing setting, orders by
                        // earliest due date, and SQL Server puts null due dates first in ascending
                        // order.
                        int? temp_settings_serials = CommonFunctions.GetDocumentSetting(command, null, null, placeholderInfo.id_document_head, false, WMS.Domain.IFC.DOCUMENT_SETTING.ORDER_STOCK_OF_SERIALS_BY_FIFO_ON_PICKING_DOCUMENTS)?.Int_value;
                        // This reads free stock rows of the product on the navigated location with
                        // unchangeable 0. The same customer and product flags apply, and so does
                        // the optional due-date filter.
                        command.CommandText = @"SELECT s.id_product_serial
                                                        ,ps.serial 
	                                                    ,s.amount as available_amount
	                                                    ,ps.serial_due_date 	                                                    
	                                                    ,ps.serial_lot, PS.description serial_description, PS.note serial_note, ps.quarantine, ps.cleanliness, ps.manufacture_date
	                                                    ,0 as unchangeable" +
        @" , fragile" +
         (customerId != null ?
        @",CASE  
                           		                WHEN (
                           			                (serial_due_date IS NOT NULL
                           			                AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100)
                           			                OR 
                           				            serial_due_date = @ignore_date)
                           			                OR 
                           				            serial_due_date IS NULL
                           		                THEN 1
                           		                ELSE 0
                           		                END AS customerDueDateAcceptable "
        : ", 1 AS customerDueDateAcceptable ") +

        (!"".Equals(observedProductExpirationColumn) ?
        @"	,CASE  
                           		                WHEN ( 
                           			                ( 
                           				                serial_due_date IS NOT NULL 
                           				                AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product." + observedProductExpirationColumn + @", 0)) 
                           			                OR serial_due_date = @ignore_date 
                           			                ) 
                             		                OR serial_due_date IS NULL 
                           			                THEN 1 
                           		                ELSE 0 
                           		                END AS productDueDateAcceptable "
        : " , 1 AS productDueDateAcceptable ") +

        @"FROM stock s
                                        JOIN location l ON l.id = s.id_location
                                        JOIN product ON product.id = s.id_product
                                        JOIN product_serial ps ON ps.id = s.id_product_serial
                                        WHERE 
	                                        s.id_product = @id_product
	                                        AND id_location = @id_location
	                                        AND amount > @amount " +
        (customerZoneDueDate ? @"AND (serial_due_date IS NULL OR 
                                       id_product_type != @product_type OR 
                                        ((serial_due_date IS NOT NULL AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100)" + ("".Equals(observedProductExpirationColumn) ? "" : " AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product." + observedProductExpirationColumn + ", 0)") + @") 
                                        OR serial_due_date = @ignore_date) " : "") +

        
        (temp_settings_serials == 1 ? "ORDER BY ps.insert_dt ASC" : "ORDER BY ps.serial_due_date ASC");
                        
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_product", placeholderInfo.id_product);
                        command.Parameters.AddWithValue("@id_location", placeholderInfo.id_location_navigated);
                        command.Parameters.AddWithValue("@product_type", 2);
                        // @amount 0 makes the condition amount > 0, so empty or negative stock
                        // rows are never offered.
                        command.Parameters.AddWithValue("@amount", 0);
                        command.Parameters.AddWithValue("@min_serial_due_date_percent", minDueDatePercent);
                        command.Parameters.AddWithValue("@ignore_date", new DateTime(1900, 1, 1));
                        using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                        {
                            adapter.Fill(dtAvailableAmounts);
                        }
                        if (placeholderInfo.id_product_type == 2)
                        {                            
                            Log.Information($"getProductDetailsForNavigatedPosition -> B:  Stock on navigated location  : {dtAvailableAmounts.Rows.Count} (DocumentId: {placeholderInfo.id_document_head} navigated location: {placeholderInfo.id_location_navigated})");
                        }
                    }


                    // Only positions navigated to the same location share the stock read above.
                    // Each one takes its share in list order, so the placeholder's position
                    // receives whatever the earlier positions leave.
                    List<ResponseDocumentPosition> workorderPositions = WorkOrderDocumentPositions.FindAll(x => x.id_location_navigated == placeholderInfo.id_location_navigated);
                    // Outside a refund, a negative expected amount on the placeholder skips
                    // allocation entirely. Only the already assigned rows are then returned.
                    if (placeholderInfo.expected_amount >= 0 | isRefund)
                    {
                        foreach (ResponseDocumentPosition workorderPosition in workorderPositions)
                        {
                            bool reverseAmount = false;
                            // The sign is flipped on the list entry itself, so that entry keeps
                            // the positive value for the rest of the method.
                            if (workorderPosition.expected_amount < 0 && !isRefund)
                            {
                                reverseAmount = true;
                                workorderPosition.expected_amount *= productNotYetNavigatedSign;
                            }
                            // The remaining need is expected minus already picked; for example,
                            // expected 10 with 4 picked leaves 6 to place.
                            decimal pickingAmount = Convert.ToDecimal(workorderPosition.expected_amount) - Convert.ToDecimal(workorderPosition.sum_amount);

                            foreach (DataRow drStock in dtAvailableAmounts.Rows)
                            {
                                // In a refund, a stock row is skipped when its serial already has
                                // a line or differs from the position's serial. Each position is
                                // then matched only with stock of its own serial.
                                if (isRefund && (drStock["id_product_serial"] != null && responseNavigationPositionDetailList.responseNavigationPositionDetailList.Exists(item => item.id_serial == Convert.ToInt32(drStock["id_product_serial"])) || Convert.ToInt32(drStock["id_product_serial"]) != workorderPosition.id_product_serial))
                                {
                                    continue;
                                }
                                // Outside refunds the walk stops at the first row reached after
                                // the need has fallen to zero or below. Rows already drained to 0
                                // are passed over by the inner check.
                                if ((pickingAmount > 0 || isRefund))
                                {
                                    if ((Convert.ToDecimal(drStock["available_amount"]) > 0 || isRefund))
                                    {
                                        // The amount placed is the smaller of the availability and
                                        // the remaining need. Trace: with a need of 6 and rows of
                                        // 4 and 10, the first row places 4 and leaves a need of 2.
                                        // The second row places 2, and the need becomes 2 - 10 =
                                        // -8, which stops the walk at the next row.
                                        decimal placeAmount = Convert.ToDecimal(drStock["available_amount"]) >= pickingAmount ? pickingAmount : Convert.ToDecimal(drStock["available_amount"]);
                                        if (reverseAmount)
                                        {
                                            placeAmount = placeAmount * productNotYetNavigatedSign;
                                        }
                                        // Only the placeholder's own position gets a line. Other
                                        // positions still consume stock so that their share is not
                                        // offered twice.
                                        if (workorderPosition.id_picking_position == placeholderInfo.id_picking_position)
                                        {
                                            ResponseNavigationPositionDetail responseNavigationPositionDetail = new ResponseNavigationPositionDetail();
                                            responseNavigationPositionDetail.detail_expected_amount = placeAmount;
                                            // The line starts with amount 0 and a suggested
                                            // expected amount, and it carries the serial data of
                                            // the stock row.
                                            responseNavigationPositionDetail.detail_amount = 0;
                                            responseNavigationPositionDetail.serial = Convert.ToString(drStock["serial"]);
                                            responseNavigationPositionDetail.id_serial = Convert.ToInt32(drStock["id_product_serial"]);
                                            responseNavigationPositionDetail.unchangeable_serial_or_lot = Convert.ToBoolean(drStock["unchangeable"]);
                                            // Both due-date flags must be true; a DBNull flag
                                            // counts as acceptable.
                                            responseNavigationPositionDetail.dueDateAcceptable = Convert.ToBoolean(drStock["customerDueDateAcceptable"] == DBNull.Value ? 1 : drStock["customerDueDateAcceptable"]) && Convert.ToBoolean(drStock["productDueDateAcceptable"] == DBNull.Value ? 1 : drStock["productDueDateAcceptable"]);
                                            if (drStock["serial_due_date"] != DBNull.Value)
                                                responseNavigationPositionDetail.serial_due_date_dt = (Convert.ToDateTime(drStock["serial_due_date"]));
                                            responseNavigationPositionDetail.serial_lot = Convert.ToString(drStock["serial_lot"]);
                                            // Description and note become empty strings on DBNull
                                            // and quarantine becomes false. Cleanliness and
                                            // manufacture date are only set when present.
                                            responseNavigationPositionDetail.serial_description = Convert.ToString(drStock["serial_description"] == DBNull.Value ? "" : drStock["serial_description"]);
                                            responseNavigationPositionDetail.serial_note = Convert.ToString(drStock["serial_note"] == DBNull.Value ? "" : drStock["serial_note"]);
                                            responseNavigationPositionDetail.serial_quarantine = Convert.ToBoolean(drStock["quarantine"] == DBNull.Value ? 0 : drStock["quarantine"]);
                                            if (drStock["cleanliness"] != DBNull.Value)
                                            {
                                                responseNavigationPositionDetail.serial_cleanliness = (Convert.ToDecimal(drStock["cleanliness"]));
                                            }
                                            if (drStock["manufacture_date"] != DBNull.Value)
                                            {
                                                responseNavigationPositionDetail.serial_manufacture_date_dt = (Convert.ToDateTime(drStock["manufacture_date"]));
                                            }

                                            // The capped flag comes from this position alone,
                                            // while the overshoot is summed over every capped
                                            // position with a location.
                                            responseNavigationPositionDetail.stock_is_reservation_capped = workorderPosition.stock_is_reservation_capped;
                                            responseNavigationPositionDetail.stock_reservation_allowed_overshoot_amount = WorkOrderDocumentPositions.Where(x => x.stock_is_reservation_capped && x.id_location_navigated != null).Sum(x => x.stock_reservation_allowed_overshoot_amount);
                                            responseNavigationPositionDetailList.responseNavigationPositionDetailList.Add(responseNavigationPositionDetail);
                                        }

                                        // The need drops by the row's whole availability, not by
                                        // the amount placed. It therefore goes negative exactly
                                        // when this row covers the rest.
                                        pickingAmount -= Convert.ToDecimal(drStock["available_amount"]);
                                        // placeAmount is subtracted from the row's availability so
                                        // that the following positions see what is left. An exact
                                        // match sets it to 0.
                                        if (placeAmount == Convert.ToDecimal(drStock["available_amount"]))
                                        {
                                            drStock["available_amount"] = 0;
                                        }
                                        else
                                        {
                                            drStock["available_amount"] = Convert.ToDecimal(drStock["available_amount"]) - placeAmount;
                                        }
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }


                    // Each already assigned row is merged into the suggestion for the same serial,
                    // so a serial shows one line with both its picked and its suggested amount.
                    foreach (DataRow dr in dtAlreadyAssigned.Rows)
                    {
                        if (placeholderInfo.id_product_type == 1)
                        {
                            responseNavigationPositionDetailList.responseNavigationPositionDetailList[0].detail_amount = Convert.ToDecimal(dr["amount"]);
                        }
                        else
                        {
                            // FirstOrDefault takes the first line with the serial. If a serial
                            // received several suggestion lines, only the first is merged.
                            ResponseNavigationPositionDetail responseNavigationPositionDetail = responseNavigationPositionDetailList.responseNavigationPositionDetailList.FirstOrDefault(item => item.id_serial == Convert.ToInt32(dr["id_product_serial"]));
                            if (responseNavigationPositionDetail != null)
                            {
                                responseNavigationPositionDetail.id = Convert.ToInt32(dr["id"]);
                                responseNavigationPositionDetail.detail_amount = Convert.ToDecimal(dr["amount"]);

                                // The expected amount becomes the suggestion plus the amount
                                // already picked; for example, suggested 4 and picked 3 give
                                // expected 7 and amount 3.
                                responseNavigationPositionDetail.detail_expected_amount = responseNavigationPositionDetail.detail_expected_amount + responseNavigationPositionDetail.detail_amount;
                                responseNavigationPositionDetail.id_worker = placeholderInfo.id_worker;
                                // Here the capped flag is true when any capped position has the
                                // same product as the row's stock, unlike the allocation path,
                                // which copies one position's flag.
                                responseNavigationPositionDetail.stock_is_reservation_capped = WorkOrderDocumentPositions.Where(x => x.stock_is_reservation_capped && x.product_id == Convert.ToInt32(dr["id_product"])).Any();
                                responseNavigationPositionDetail.stock_reservation_allowed_overshoot_amount = WorkOrderDocumentPositions.Where(x => x.stock_is_reservation_capped && x.id_location_navigated != null).Sum(x => x.stock_reservation_allowed_overshoot_amount);
                                // On DBNull, the SSCC code, description and note become null here
                                // rather than empty strings.
                                responseNavigationPositionDetail.sscc = dr["sscc_code"] != DBNull.Value ? dr["sscc_code"].ToString() : null;
                                responseNavigationPositionDetail.serial_description = dr["serial_description"] != DBNull.Value ? dr["serial_description"].ToString() : null;
                                responseNavigationPositionDetail.serial_note= dr["serial_note"] != DBNull.Value ? dr["serial_note"].ToString() : null;
                                responseNavigationPositionDetail.serial_quarantine = Convert.ToBoolean(dr["quarantine"] == DBNull.Value ? 0 : dr["quarantine"]);
                                if (dr["cleanliness"] != DBNull.Value)
                                {
                                    responseNavigationPositionDetail.serial_cleanliness = (Convert.ToDecimal(dr["cleanliness"]));
                                }
                                if (dr["manufacture_date"] != DBNull.Value)
                                {
                                    responseNavigationPositionDetail.serial_manufacture_date_dt = (Convert.ToDateTime(dr["manufacture_date"]));
                                }
                            }
                            else
                            {
                                //try to select positon detail that is not already in the collection (could be over-amount)
                                responseNavigationPositionDetail = new ResponseNavigationPositionDetail();
                                // This assigned row has no suggestion line, so it becomes its own
                                // line. Its expected amount equals the row's amount when the row
                                // is tied to a picking_position_detail and is 0 otherwise.
                                responseNavigationPositionDetail.id = Convert.ToInt32(dr["id"]);
                                responseNavigationPositionDetail.detail_expected_amount = dr["id_picking_position_detail"] != DBNull.Value ? Convert.ToDecimal(dr["amount"]) : 0;
                                responseNavigationPositionDetail.detail_amount = Convert.ToDecimal(dr["amount"]);
                                responseNavigationPositionDetail.serial = Convert.ToString(dr["serial"]);
                                responseNavigationPositionDetail.id_serial = Convert.ToInt32(dr["id_product_serial"]);
                                responseNavigationPositionDetail.unchangeable_serial_or_lot = Convert.ToBoolean(dr["unchangeable"]);
                                responseNavigationPositionDetail.id_worker = placeholderInfo.id_worker;
                                if (dr["serial_due_date"] != DBNull.Value)
                                    responseNavigationPositionDetail.serial_due_date_dt = (Convert.ToDateTime(dr["serial_due_date"]));
                                responseNavigationPositionDetail.serial_lot = Convert.ToString(dr["serial_lot"]);
                                // The due-date result is combined the same way as for suggestions,
                                // with DBNull treated as acceptable.
                                responseNavigationPositionDetail.dueDateAcceptable = Convert.ToBoolean(dr["customerDueDateAcceptable"] == DBNull.Value ? 1 : dr["customerDueDateAcceptable"]) && Convert.ToBoolean(dr["productDueDateAcceptable"] == DBNull.Value ? 1 : dr["productDueDateAcceptable"]);
                                // The capped flag is matched by the row's product, and the
                                // overshoot is summed over capped positions that have a location.
                                responseNavigationPositionDetail.stock_is_reservation_capped = WorkOrderDocumentPositions.Where(x => x.stock_is_reservation_capped && x.product_id == Convert.ToInt32(dr["id_product"])).Any();
                                responseNavigationPositionDetail.stock_reservation_allowed_overshoot_amount = WorkOrderDocumentPositions.Where(x => x.stock_is_reservation_capped && x.id_location_navigated != null).Sum(x => x.stock_reservation_allowed_overshoot_amount);
                                responseNavigationPositionDetail.sscc = dr["sscc_code"] != DBNull.Value ? dr["sscc_code"].ToString() : null;
                                responseNavigationPositionDetail.serial_description = dr["serial_description"] != DBNull.Value ? dr["serial_description"].ToString() : null;
                                responseNavigationPositionDetail.serial_note = dr["serial_note"] != DBNull.Value ? dr["serial_note"].ToString() : null;
                                responseNavigationPositionDetail.serial_quarantine = Convert.ToBoolean(dr["quarantine"] == DBNull.Value ? 0 : dr["quarantine"]);
                                if (dr["cleanliness"] != DBNull.Value)
                                {
                                    responseNavigationPositionDetail.serial_cleanliness = (Convert.ToDecimal(dr["cleanliness"]));
                                }
                                if (dr["manufacture_date"] != DBNull.Value)
                                {
                                    responseNavigationPositionDetail.serial_manufacture_date_dt = (Convert.ToDateTime(dr["manufacture_date"]));
                                }
                                // The new line is appended after the suggestions, so already
                                // assigned rows without a suggestion appear last.
                                responseNavigationPositionDetailList.responseNavigationPositionDetailList.Add(responseNavigationPositionDetail);
                            }
                        }
                    }
                }
            }
            // The non-type-1 path ends here, with or without a navigated location, returning the
            // suggestions plus the merged and extra assigned rows.
            return responseNavigationPositionDetailList;
        }
    }
}
