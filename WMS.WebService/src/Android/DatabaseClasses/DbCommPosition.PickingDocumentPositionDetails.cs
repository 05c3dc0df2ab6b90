/*
 * Builds the detail list that a client sees for one document position during picking. It reads the
 * position's head, customer and document type. It then runs one detail query twice: once for
 * details whose stock location matches the requested location, and once for details elsewhere.
 * Planned picking details are loaded separately: their expectations are copied onto matching done
 * rows, and unmatched plans are merged in as zero-amount rows. Amounts done elsewhere are
 * subtracted, and the rows become response items, filtered per location mode. One SqlCommand is
 * reused for every query, so each step resets its text and parameters before executing.
 */
using System;
using Newtonsoft.Json;
using System.Data;
using System.Data.SqlClient;
using WMS.Domain.Android;
using System.Collections.Generic;
using System.Linq;
using WMS.Domain.Android.Response;
using static WMS.WebService.Android.DatabaseClasses.DbCommPosition;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;
using WMS.Domain;
using System.Numerics;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Returns the visible details of one document position. When location_from_id is given it
        /// decides which rows count as "here"; location_to_id is used for that only when
        /// location_from_id is null. Both are compared again later when both are given.
        /// </summary>
        public ResponseDocumentPositionDetailList getPickingDocumentPositionDetails(SqlCommand command, int document_position_id, int? location_from_id, int? location_to_id)
        {
            // Holds every converted row before location filtering; the second list receives only
            // the items that survive the filter, plus the cross-location total.
            ResponseDocumentPositionDetailList DocumentPositionDetailListFirstPart = new ResponseDocumentPositionDetailList();
            ResponseDocumentPositionDetailList DocumentPositionDetailListFull = new ResponseDocumentPositionDetailList();

            int documentHeadId = DocumentHeadMethods.GetDocumentHeadIdFromPosition(command, document_position_id);
            // A null customer switches off the customer due-date check: the query then emits a
            // constant 1 instead of the CASE expression.
            int? id_customer = DocumentHeadMethods.GetDocumentCustomerIdFromHeadId(command, documentHeadId);
            int documentType = DocumentHeadMethods.GetDocumentType(command, documentHeadId);
            // When this helper returns no column name, the product due-date check is replaced by a
            // constant 1; otherwise the name is spliced into both queries as a product column.
            string observedExpirationColumn = CommonFunctions.getObservedProductExpirationColumn(documentType);

            bool isRefundComplect = checkIfRefund(documentHeadId, command).Result; //ak je doklad komplet vratka, rozdiel medzi expected a detail sa neodratava

            // Stays 0 without a customer, and COALESCE also gives 0 for a customer with no
            // percentage. The threshold is then 0 days, so any serial not yet expired passes.
            int minSerialDueDatePercentOfCustomer = 0;
            if (id_customer != null)
            {
                // Reuses the shared command; its parameters are cleared first so nothing from the
                // helper calls above leaks into this query.
                command.CommandText = @" SELECT COALESCE(customer.min_serial_due_date_percent, 0)
                                         FROM customer
                                         WHERE customer.id = @customer_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@customer_id", id_customer);

                minSerialDueDatePercentOfCustomer = Convert.ToInt32(command.ExecuteScalar());
            }

            // INTERSECT and EXCEPT treat NULLs as equal, so EXISTS here is a null-safe equality
            // test. With both location ids null, it selects rows whose destination stock has no
            // location, or that have no destination stock at all.
            string andClause1 = 
                (location_from_id == null ? 
                    " AND EXISTS (SELECT stock_to.id_location INTERSECT SELECT @location_to_id) " 
                : " AND EXISTS (SELECT stock_from.id_location INTERSECT SELECT @location_from_id) ") ;

            // Null-safe inequality, the complement of andClause1. Its rows are the details done at
            // other locations, which are used only to lower the remaining expected amounts.
            string andClause2 = 
                (location_from_id == null ? 
                    " AND EXISTS (SELECT stock_to.id_location EXCEPT SELECT @location_to_id) " 
                : " AND EXISTS (SELECT stock_from.id_location EXCEPT SELECT @location_from_id) ");

            // Reads the done details of the position, newest first by idt. The columns
            // position_expected_amount, detail_expected_amount and detail_expected_serial are
            // typed NULL placeholders, filled later from the planned details. The SSCC code is
            // taken only from SSCCs in active status, joined on the source stock or else the
            // destination stock. Customer check example: expiration length 200 and percent 25 give
            // a 50-day minimum, so a serial due in 40 days yields 0.
            string commandTex =
                @"SELECT v_dp.sum_amount, PD.id, PD.id_document_position, PD.amount, CAST(NULL AS decimal(38,4)) AS position_expected_amount, CAST(NULL AS decimal(38,4)) AS detail_expected_amount, 
                            CAST(NULL AS nvarchar(100)) AS detail_expected_serial, PS.serial, PS.serial_due_date, PS.serial_lot, PD.id_stock_from, location_from.barcode AS location_from_barcode, 
                            location_from.id AS location_from_id, PD.id_stock_to, location_to.barcode AS location_to_barcode, location_to.id AS location_to_id, PD.id_worker, DP.id_product, Product.id_product_type, 
                            PD.id_picking_position_detail, 0 as unchangeable, sscc.code AS sscc_code, PS.description serial_description, PS.note serial_note, PD.bad_serial_due_date, PS.Quarantine, PS.cleanliness, PS.manufacture_date " +
                            ((id_customer == null) ? ", 1 AS customerDueDateAcceptable " : 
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
                                END AS customerDueDateAcceptable ") +
                            (("".Equals(observedExpirationColumn)) ? " , 1 AS productDueDateAcceptable " :
                             @",CASE  
                                WHEN ( 
                                        ( 
                           	                serial_due_date IS NOT NULL 
                           	                AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product." + observedExpirationColumn + ", 0)) " +
                                        "OR serial_due_date = @ignore_date " +
                                        @") 
                                    OR serial_due_date IS NULL 
                                    THEN 1 
                                ELSE 0 
                                END AS productDueDateAcceptable ") +
                           @"FROM document_position_detail PD WITH (NOLOCK)
                            JOIN document_position DP WITH (NOLOCK) on PD.id_document_position = DP.id 
                            LEFT JOIN product_serial PS WITH (NOLOCK) on PS.id = PD.id_product_serial 
                            JOIN Product WITH (NOLOCK) ON Product.id = DP.id_product 
                            LEFT JOIN stock stock_from WITH (NOLOCK) ON PD.id_stock_from = stock_from.id 
                            LEFT JOIN stock stock_to WITH (NOLOCK) ON PD.id_stock_to = stock_to.id 
                            LEFT JOIN location location_from WITH (NOLOCK) ON stock_from.id_location = location_from.id 
                            LEFT JOIN location location_to WITH (NOLOCK) ON stock_to.id_location = location_to.id 
                            LEFT JOIN v_document_position_sum_amount v_dp WITH (NOLOCK) on v_dp.id_document_position = dp.id 
                            LEFT JOIN( 
                                    SELECT sscc.code, stock.id as stock_id
		                            FROM stock WITH (NOLOCK)
		                            JOIN sscc WITH (NOLOCK) on sscc.id = stock.id_sscc AND sscc.id_status = @sscc_id_status
                                     ) sscc ON COALESCE(PD.id_stock_from, PD.id_stock_to) = sscc.stock_id  
                            WHERE PD.id_document_position = @document_position_id 
                            {0}
                            ORDER BY PD.idt DESC"
                    ;

            command.Parameters.Clear();
            // Both location parameters are always supplied even though the chosen clause
            // references only one; a null id is sent as DBNull so the INTERSECT/EXCEPT comparison
            // sees SQL NULL.
            command.Parameters.AddWithValue("@sscc_id_status", EnumStatus.SSCC_ACTIVE);
            command.Parameters.AddWithValue("@document_position_id", document_position_id);
            command.Parameters.AddWithValue("@location_from_id", (object)location_from_id ?? DBNull.Value);
            command.Parameters.AddWithValue("@location_to_id", (object)location_to_id ?? DBNull.Value);
            command.Parameters.AddWithValue("@ignore_date", new DateTime(1900, 1, 1));
            // Added only for a customer because only then does the CASE text reference
            // @min_serial_due_date_percent.
            if (id_customer != null)
            {
                command.Parameters.AddWithValue("@min_serial_due_date_percent", minSerialDueDatePercentOfCustomer);
            }
            // {0} receives the location clause; the parameter set is shared by both runs, so only
            // the command text changes between them.
            command.CommandText = String.Format(commandTex, andClause1);
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(command))
            {
                da.Fill(dt);
            }
            // Same query with the inverted clause, yielding the same position's details done at
            // any other location.
            command.CommandText = String.Format(commandTex, andClause2);
            DataTable dt2 = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(command))
            {
                da.Fill(dt2);
            }

            // Stays empty when the position has no picking position, so the later merge and
            // subtraction steps have nothing to add.
            DataTable dt3 = new DataTable();
            // Parameters are cleared because this lookup needs only the position id; the filled
            // tables are already detached from the command.
            command.CommandText = @"SELECT id_picking_position FROM document_position WHERE id = @document_position_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_id", document_position_id);
            object id_picking_position = command.ExecuteScalar();
            int? picking_position_id = null;
            // ExecuteScalar gives null when no row exists and DBNull when the column is NULL; both
            // mean there is no plan to load.
            if (id_picking_position != null && id_picking_position != DBNull.Value)
            {
                picking_position_id = Convert.ToInt32(id_picking_position);
                // Loads the planned details of the picking position with amount 0 and no ids,
                // stocks or locations. Unchangeable is 1 when the plan fixes a serial, and that
                // serial is also returned as detail_expected_serial. The due-date checks repeat
                // the ones in the first query so merged plan rows carry the same flags.
                command.CommandText = @"SELECT ppd.id as id_picking_position_detail, 0 as amount, pea.expected_amount AS position_expected_amount, ppd.expected_amount AS detail_expected_amount, 
                                        ps.serial AS detail_expected_serial, ps.serial, ps.serial_due_date, pp.id_product, product.id_product_type, ps.description serial_description, ps.note serial_note,
                                        ps.Quarantine, ps.cleanliness, ps.manufacture_date
                                      ,(
                                            CASE WHEN ppd.id_product_serial IS NULL
                                                THEN 0

                                                ELSE 1

                                            END
		                                    ) AS unchangeable "
                                       + (id_customer == null ? ", 1 AS customerDueDateAcceptable " :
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
                                            END AS customerDueDateAcceptable ") +
                            (("".Equals(observedExpirationColumn)) ? " , 1 AS productDueDateAcceptable " :
                               "	,CASE  " +
                                    @"WHEN ( 
                                            ( 
                           	                    serial_due_date IS NOT NULL 
                           	                    AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product." + observedExpirationColumn + @", 0)) 
                                            OR serial_due_date = @ignore_date 
                                            ) 
                                        OR serial_due_date IS NULL 
                                        THEN 1 
                                    ELSE 0 
                                    END AS productDueDateAcceptable ") +
                    @" FROM picking_position_detail ppd 
                                        LEFT JOIN product_serial ps on ps.id = ppd.id_product_serial 
                                        JOIN picking_position pp ON pp.id = ppd.id_picking_position 
                                        LEFT JOIN product ON pp.id_product = product.id 
                                        JOIN v_picking_position_expected_amount pea ON pea.id_picking_position = pp.id 
                                        WHERE ppd.id_picking_position = @picking_position_id ";
                // The first query's parameters were cleared above, so the date and percent needed
                // by this query's CASE expressions are added again.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@picking_position_id", picking_position_id);
                command.Parameters.AddWithValue("@ignore_date", new DateTime(1900, 1, 1));
                if (id_customer != null)
                {
                    command.Parameters.AddWithValue("@min_serial_due_date_percent", minSerialDueDatePercentOfCustomer);
                }
                using (SqlDataAdapter da = new SqlDataAdapter(command))
                {
                    da.Fill(dt3);
                }
            }

            // Done rows linked to a plan take over its expected values. The matched plan rows are
            // collected here and removed before the merge, so a plan that already has a done
            // detail does not show up a second time as an empty row.
            var dtDeleteRows = new List<DataRow>();
            foreach (DataRow myRow in dt.Rows)
            {
                // Plan detail ids are unique, so at most one plan row matches; done rows without a
                // plan link never match.
                DataRow[] dataRow = dt3.Rows.Cast<DataRow>()
                   .Where(row => myRow["id_picking_position_detail"] != DBNull.Value && (int)row["id_picking_position_detail"] == (int)myRow["id_picking_position_detail"])
                   .ToArray();

                if (dataRow.Count() == 1)
                {
                    myRow["unchangeable"] = dataRow[0]["unchangeable"];
                    myRow["position_expected_amount"] = dataRow[0]["position_expected_amount"];
                    myRow["detail_expected_amount"] = dataRow[0]["detail_expected_amount"];
                    myRow["detail_expected_serial"] = dataRow[0]["detail_expected_serial"];
                    // Merged plan rows lack this column, and the response sets it from the method
                    // argument anyway; here it is rewritten for the matched done row.
                    myRow["id_document_position"] = document_position_id;
                    // Several done rows can point at the same plan detail; the Contains check
                    // keeps the plan row from being queued for removal twice.
                    if (!dtDeleteRows.Contains(dataRow[0])) dtDeleteRows.Add(dataRow[0]);
                }
            }

            foreach (DataRow row in dtDeleteRows) dt3.Rows.Remove(row);

            // Neither table has a primary key, so Merge appends the leftover plan rows.
            // MissingSchemaAction.Ignore drops no dt columns; the columns dt3 lacks (id, stocks,
            // locations, sum_amount, worker, sscc_code) stay DBNull in those rows.
            dt.Merge(dt3, true, MissingSchemaAction.Ignore);

            // Lowers each plan expectation by what was already done for it elsewhere. Example: a
            // plan expects 10 and dt2 holds 4 for the same plan detail at another location, so 6
            // remains here. Matching compares the two ids as strings.
            foreach (DataRow myRow in dt.Rows)
            {
                foreach (DataRow myRow2 in dt2.Rows)
                {
                    if (myRow2["id_picking_position_detail"] != DBNull.Value && myRow["id_picking_position_detail"] != DBNull.Value)
                    {
                        if (string.Equals(
                            Convert.ToString(myRow2["id_picking_position_detail"].ToString()),
                            Convert.ToString(myRow["id_picking_position_detail"])))
                        {
                            myRow["detail_expected_amount"] = Convert.ToDecimal(myRow["detail_expected_amount"]) - Convert.ToDecimal(myRow2["amount"]);
                        }
                    }
                }
            }

            // Converts each row into a response item, mapping DBNull to null or to the default
            // false.
            foreach (DataRow row in dt.Rows)
            {
                ResponseDocumentPositionDetail rDPDItem = new ResponseDocumentPositionDetail();
                rDPDItem.id = null;
                if (row["id"] != DBNull.Value) rDPDItem.id = Convert.ToInt32(row["id"]);
                rDPDItem.id_document_position = document_position_id;
                rDPDItem.detail_amount = null;
                if (row["amount"] != DBNull.Value)
                {
                    rDPDItem.detail_amount = Convert.ToDecimal(row["amount"]);
                }
                rDPDItem.position_sum_amount = null;
                if (row["sum_amount"] != DBNull.Value)
                {
                    rDPDItem.position_sum_amount = Convert.ToDecimal(row["sum_amount"]);
                }
                rDPDItem.position_expected_amount = null;
                if (row["position_expected_amount"] != DBNull.Value)
                {
                    rDPDItem.position_expected_amount = Convert.ToDecimal(row["position_expected_amount"]);
                }
                // The detail expectation is exposed only when the plan named a serial equal to the
                // row's serial. A plan without a serial, or a done row with a different or missing
                // serial, leaves detail_expected_amount null. Example: expected "A" against done
                // "B" gives a nonzero CompareTo result, so no expectation is set.
                if (row["detail_expected_amount"] != DBNull.Value && row["detail_expected_serial"] != DBNull.Value && row["detail_expected_serial"].ToString().CompareTo(row["serial"] as string) == 0)
                {
                    rDPDItem.detail_expected_amount = Convert.ToDecimal(row["detail_expected_amount"]);
                }
                rDPDItem.serial = row["serial"] != DBNull.Value ? row["serial"].ToString() : null;
                rDPDItem.serial_due_date_dt = null;
                if (row["serial_due_date"] != DBNull.Value)
                {
                    rDPDItem.serial_due_date_dt = Convert.ToDateTime(row["serial_due_date"]);
                }
                rDPDItem.serial_lot = row["serial_lot"] != DBNull.Value ? row["serial_lot"].ToString() : null;
                // Done rows keep the 0 selected in the first query unless a plan copied its value;
                // merged plan rows carry 1 when the plan fixed a serial.
                rDPDItem.unchangeable_serial_or_lot = Convert.ToBoolean(row["unchangeable"]);
                rDPDItem.id_stock_from = null;
                if (row["id_stock_from"] != DBNull.Value)
                {
                    rDPDItem.id_stock_from = Convert.ToInt32(row["id_stock_from"]);
                }
                rDPDItem.location_from_barcode = row["location_from_barcode"] != DBNull.Value ? row["location_from_barcode"].ToString() : null;
                if (row["location_from_id"] != DBNull.Value)
                {
                    rDPDItem.location_from_id = Convert.ToInt32(row["location_from_id"]);
                }
                rDPDItem.id_stock_to = null;
                if (row["id_stock_to"] != DBNull.Value)
                {
                    rDPDItem.id_stock_to = Convert.ToInt32(row["id_stock_to"]);
                }
                rDPDItem.location_to_barcode = row["location_to_barcode"] != DBNull.Value ? row["location_to_barcode"].ToString() : null;
                if (row["location_to_id"] != DBNull.Value)
                {
                    rDPDItem.location_to_id = Convert.ToInt32(row["location_to_id"]);
                }
                if (row["id_worker"] != DBNull.Value) rDPDItem.id_worker = Convert.ToInt32(row["id_worker"]);
                // Both product columns are non-null for every row: done rows get them through the
                // join on document_position, and plan rows through picking_position.
                rDPDItem.id_product = Convert.ToInt32(row["id_product"]);
                rDPDItem.id_product_type = Convert.ToInt32(row["id_product_type"]);
                // The item is acceptable only if both the customer and the product checks pass; a
                // missing flag counts as passing.
                rDPDItem.dueDateAcceptable = Convert.ToBoolean(row["customerDueDateAcceptable"] == DBNull.Value ? 1 : row["customerDueDateAcceptable"]) && Convert.ToBoolean(row["productDueDateAcceptable"] == DBNull.Value ? 1 : row["productDueDateAcceptable"]);
                rDPDItem.sscc = row["sscc_code"] != DBNull.Value ? row["sscc_code"].ToString() : null;
                rDPDItem.serial_description = row["serial_description"] != DBNull.Value ? row["serial_description"].ToString() : null;
                rDPDItem.serial_note = row["serial_note"] != DBNull.Value ? row["serial_note"].ToString() : null;
                // Merged plan rows have no bad_serial_due_date column value, so they default to
                // false; quarantine gets the same default when the serial has none.
                rDPDItem.bad_serial_due_date = Convert.ToBoolean(row["bad_serial_due_date"] == DBNull.Value ? 0 : row["bad_serial_due_date"]);
                rDPDItem.serial_quarantine = Convert.ToBoolean(row["quarantine"] == DBNull.Value ? 0 : row["quarantine"]);
                if (row["cleanliness"] != DBNull.Value)
                {
                    rDPDItem.serial_cleanliness = Convert.ToDecimal(row["cleanliness"]);
                }
                if (row["manufacture_date"] != DBNull.Value)
                {
                    rDPDItem.serial_manufacture_date_dt = Convert.ToDateTime(row["manufacture_date"]);
                }

                DocumentPositionDetailListFirstPart.documentPositionDetailList.Add(rDPDItem);
            }

            // Comparisons on nullable decimals are false when either side is null, so an item
            // without an expectation is never turned into a remaining row; it is kept only by the
            // location test.
            foreach (var item in DocumentPositionDetailListFirstPart.documentPositionDetailList)
            {
                if (isRefundComplect)
                {
                    DocumentPositionDetailListFull.documentPositionDetailList.Add(item);
                    continue;
                }

                // With both locations given, items at exactly these locations and unlocated plan
                // rows pass the first test. An item at another place passes only if its amount
                // fits within its expectation.
                if (location_from_id != null && location_to_id != null)
                {
                    bool sameLocations = item.location_from_id == location_from_id && item.location_to_id == location_to_id;
                    if (sameLocations || item.detail_amount <= item.detail_expected_amount || (item.location_from_id == null && item.location_to_id == null))
                    {
                        // An item done elsewhere becomes a "still to do here" row. Example:
                        // expected 10, done 3 gives expected 7, amount 0. Id, stocks and both sum
                        // fields are cleared, so the row no longer points at the existing detail.
                        // Done 10 of 10 leaves 0 and the row is dropped below.
                        if (!sameLocations && item.detail_amount <= item.detail_expected_amount)
                        {
                            item.detail_expected_amount = item.detail_expected_amount - item.detail_amount;
                            item.detail_amount = 0;
                            item.id = null;
                            item.id_stock_from = null;
                            item.id_stock_to = null;
                            item.positionSumAmount = 0;
                            item.position_sum_amount = 0;
                        }
                        if ((item.detail_expected_amount > 0 || item.detail_expected_amount == null) || item.detail_amount > 0)//expected null must be there for unexpected because can be & is 0 that position is fully done
                        {
                            DocumentPositionDetailListFull.documentPositionDetailList.Add(item);
                        }
                    }
                }
                else if (location_from_id != null)
                {
                    // Only the source location counts: items from the requested source, items
                    // without one and items within their expectation pass.
                    if (item.location_from_id == location_from_id || item.detail_amount <= item.detail_expected_amount || item.location_from_id == null)
                    {
                        // Same conversion as above, but only the source stock is cleared; the
                        // destination stock is kept.
                        if (item.location_from_id != location_from_id && item.detail_amount <= item.detail_expected_amount)
                        {
                            item.detail_expected_amount = item.detail_expected_amount - item.detail_amount;
                            item.detail_amount = 0;
                            item.id = null;
                            item.id_stock_from = null;
                            item.positionSumAmount = 0;
                            item.position_sum_amount = 0;
                        }
                        if ((item.detail_expected_amount > 0 || item.detail_expected_amount == null) || item.detail_amount > 0)
                        {
                            DocumentPositionDetailListFull.documentPositionDetailList.Add(item);
                        }
                    }
                }
                else if (location_to_id != null)
                {
                    // Mirror of the source-only case for a requested destination: matching,
                    // unlocated or within-expectation items pass.
                    if (item.location_to_id == location_to_id || item.detail_amount <= item.detail_expected_amount || item.location_to_id == null)
                    {
                        // Only the destination stock is cleared, leaving the source stock of the
                        // original detail on the remaining row.
                        if (item.location_to_id != location_to_id && item.detail_amount <= item.detail_expected_amount)
                        {
                            item.detail_expected_amount = item.detail_expected_amount - item.detail_amount;
                            item.detail_amount = 0;
                            item.id = null;
                            item.id_stock_to = null;
                            item.positionSumAmount = 0;
                            item.position_sum_amount = 0;
                        }
                        if ((item.detail_expected_amount > 0 || item.detail_expected_amount == null) || item.detail_amount > 0)
                        {
                            DocumentPositionDetailListFull.documentPositionDetailList.Add(item);
                        }
                    }
                }
                else
                {
                    // Without requested locations, every item whose amount fits within its
                    // expectation becomes a remaining row; all others pass to the keep test
                    // unchanged.
                    if (item.detail_amount <= item.detail_expected_amount)
                    {
                        item.detail_expected_amount = item.detail_expected_amount - item.detail_amount;
                        item.detail_amount = 0;
                        item.id = null;
                        item.id_stock_from = null;
                        item.id_stock_to = null;
                        item.positionSumAmount = 0;
                        item.position_sum_amount = 0;
                    }
                    if ((item.detail_expected_amount > 0 || item.detail_expected_amount == null) || item.detail_amount > 0)
                    {
                        DocumentPositionDetailListFull.documentPositionDetailList.Add(item);
                    }
                }
            }

            //serialy navrch
            DocumentPositionDetailListFull.documentPositionDetailList = DocumentPositionDetailListFull.documentPositionDetailList.OrderByDescending(detail => detail.serial != null).ToList();

            // This total comes from a separate lookup, so it still reflects the position's amounts
            // in all locations after the per-item sums above were zeroed.
            DocumentPositionDetailListFull.document_position_sum_all_locations = getPositionSumAmount(command, document_position_id);

            // The list was reordered just above with LINQ's stable sort, so items with a serial
            // come first while each group keeps its earlier relative order.
            return DocumentPositionDetailListFull;
        }
    }
}
