/*
 * Reads goods-receipt picking data and shapes it for the Android client, using one SqlCommand that
 * each query reuses by replacing its text and parameters. The navigation method loads a document
 * head's picking positions, works out which ones still lack quantity, and steps from the current
 * position to the next unfinished one in route order, wrapping at either end. If that position has
 * no document position yet, it creates a placeholder. The details method merges recorded document
 * position details at a location with the expected lines of the linked picking position, then
 * filters and orders them for display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
//using WMS.WebService.Android.Classes;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Returns null when no position still lacks quantity, and otherwise returns the basic info
        /// of the unfinished position reached by moving move_by steps from document_position_id.
        /// Throws when document_position_id is not among the loaded positions.
        /// </summary>
        internal NavigatedPositionBasicInfo getNavigatedReceivePickingPositionBasicInfo(SqlCommand command, int head_id, int document_position_id, int move_by, int worker_id, int docType)
        {
            List<ResponseDocumentPosition> documentPositions = new List<ResponseDocumentPosition>();

            DataTable navigatedPositions = new DataTable();
            // Rows flagged as orphans are skipped below, so they never take part in navigation or
            // in the completeness check.
            navigatedPositions = getPickingPositionsReceive(command, null, head_id);
            foreach (DataRow row in navigatedPositions.Rows)
            {
                // Only rows whose Orphan value converts to 0 become positions.
                if (Convert.ToInt32(row["Orphan"]) == 0)
                {
                    ResponseDocumentPosition navigatedPos = new ResponseDocumentPosition();
                    navigatedPos.product_code = row["product_code"].ToString();
                    navigatedPos.product_name = row["product_name"].ToString();
                    navigatedPos.product_default_barcode = row["product_default_barcode"] != DBNull.Value ? row["product_default_barcode"].ToString() : null;
                    navigatedPos.product_category_1_name = row["product_category_1_name"] != DBNull.Value ? row["product_category_1_name"].ToString() : null;
                    navigatedPos.product_category_2_name = row["product_category_2_name"] != DBNull.Value ? row["product_category_2_name"].ToString() : null;
                    navigatedPos.product_comparison_code = row["product_comparison_code"] != DBNull.Value ? row["product_comparison_code"].ToString() : null;
                    navigatedPos.document_head_id = Convert.ToInt32(row["id_document_head"]);
                    navigatedPos.product_type_id = Convert.ToInt32(row["product_type_id"]);
                    navigatedPos.product_type_short_code = row["product_type_short_code"].ToString();
                    navigatedPos.product_id_status = Convert.ToInt32(row["product_id_status"]);
                    // Sum and expected amounts stay null when the column is DBNull, which later
                    // counts a position as neither complete nor incomplete.
                    navigatedPos.sum_amount = null; if (row["sum_amount"] != DBNull.Value) navigatedPos.sum_amount = Convert.ToDecimal(row["sum_amount"]);
                    navigatedPos.expected_amount = null; if (row["expected_amount"] != DBNull.Value) navigatedPos.expected_amount = Convert.ToDecimal(row["expected_amount"]);
                    navigatedPos.product_bookkeeping_type_id = Convert.ToInt32(row["product_id_bookkeeping_type"]);
                    navigatedPos.id = null; if (row["id"] != DBNull.Value) navigatedPos.id = Convert.ToInt32(row["id"]);
                    // picking_head is only read when a picking position is linked; otherwise it
                    // keeps whatever the new object holds.
                    navigatedPos.id_picking_position = null;
                    if (row["id_picking_position"] != DBNull.Value)
                    {
                        navigatedPos.id_picking_position = Convert.ToInt32(row["id_picking_position"]);
                        navigatedPos.picking_head = Convert.ToString(row["picking_head"]);
                    }

                    // A missing weight becomes int.MaxValue before GetBestNavigationLocation runs.
                    if (navigatedPos.navigated_location_weight == null)
                        navigatedPos.navigated_location_weight = int.MaxValue;

                    // GetBestNavigationLocation fills the navigated location fields from the row,
                    // based on docType.
                    GetBestNavigationLocation(row, navigatedPos, docType);

                    // For docType 13, a default target location on the row overrides the
                    // navigated-to location chosen above, but only when that column exists and is
                    // not null.
                    if (row.Table.Columns.Contains("id_location_to_default")
                      && row["id_location_to_default"] != DBNull.Value
                      && docType == 13)
                    {
                        navigatedPos.id_location_navigated_to = Convert.ToInt32(row["id_location_to_default"]);
                    }

                    if (row.Table.Columns.Contains("orders_product_sum_expected_amount")
                      && row["orders_product_sum_expected_amount"] != DBNull.Value)
                    {
                        navigatedPos.orders_product_sum_expected_amount = Convert.ToDecimal(row["orders_product_sum_expected_amount"]);
                    }

                    documentPositions.Add(navigatedPos);
                }
            }

            // A position is incomplete only when both amounts are present and sum_amount <
            // expected_amount, for example 3 of 5. A null on either side never makes it
            // incomplete.
            bool areAllConfirmed = true;
            foreach (ResponseDocumentPosition pos in documentPositions)
            {
                if (pos.sum_amount < pos.expected_amount && pos.sum_amount != null && pos.expected_amount != null)
                {
                    areAllConfirmed = false;
                    break;
                }
            }

            // When nothing is incomplete there is nothing to navigate to, and callers get null
            // rather than an exception.
            if (areAllConfirmed)
            {
                return null;
            }
            else
            {

                // Orders positions by route weight and then by picking position id. Null ids sort
                // before any value, so positions without a picking position come first among equal
                // weights.
                List<ResponseDocumentPosition> sortedDocumentPositions = documentPositions
                    .OrderBy(o => o.navigated_location_weight)
                    .ThenBy(o => o.id_picking_position)
                    .ToList();

                // The current position is matched by document position id. If several share that
                // id, including null, the first one in sorted order is used.
                int currPosIndex = sortedDocumentPositions.FindIndex(a => a.id == document_position_id);

                // Only the upper bound is clamped. A large negative move_by is handled by the
                // wrap-around in the loop below.
                if (move_by >= documentPositions.Count)
                    move_by = documentPositions.Count - 1;

                if (currPosIndex != -1)
                {
                    int newPosIndex = 0;
                    int directionPlus = 0;
                    // Tries candidate indexes in the direction of move_by until it lands on a
                    // position that is not complete. Complete means both amounts are present and
                    // sum_amount >= expected_amount. At least one position was found incomplete
                    // above, so the scan can stop on it. Example with 5 positions: current index 3
                    // and move_by 1 tries index 4. If 4 is complete, it tries 5, which wraps to 0.
                    // If 0 is also complete, it moves on to 1.
                    do
                    {
                        // Stepping below index 0 restarts at the last position and keeps walking
                        // backwards from there.
                        if ((currPosIndex + move_by + directionPlus) < 0)
                        {
                            newPosIndex = documentPositions.Count - 1;
                            currPosIndex = newPosIndex;
                            directionPlus = 0;
                            move_by = -1;
                        }
                        else if ((currPosIndex + move_by + directionPlus) >= documentPositions.Count)
                        {
                            // Stepping past the end restarts at index 0 and keeps walking forwards
                            // from there.
                            newPosIndex = 0;
                            currPosIndex = newPosIndex;
                            directionPlus = 0;
                            move_by = 1;
                        }
                        else
                        {
                            // directionPlus grows by one step each pass, so consecutive passes try
                            // the indexes after the first candidate. A move_by of 0 first tries
                            // the current position itself and then moves forward.
                            newPosIndex = (currPosIndex + move_by + directionPlus);

                            directionPlus += (move_by < 0 ? -1 : 1);
                        }
                    }
                    while ((newPosIndex >= 0 && newPosIndex < sortedDocumentPositions.Count && sortedDocumentPositions[newPosIndex].sum_amount >= sortedDocumentPositions[newPosIndex].expected_amount) && (sortedDocumentPositions[newPosIndex].sum_amount != null && sortedDocumentPositions[newPosIndex].expected_amount != null));

                    // A position that exists only as a picking position has no document position
                    // id yet. A placeholder document position is created for its product so the
                    // client receives a usable id.
                    if (sortedDocumentPositions[newPosIndex].id == null)
                    {
                        RequestDocumentPosition reqDocPos = new RequestDocumentPosition();
                        reqDocPos.id_document_head = head_id;
                        reqDocPos.id_product = getProductIdForPickingPosition(command, Convert.ToInt32(sortedDocumentPositions[newPosIndex].id_picking_position));
                        reqDocPos.id_picking_position = Convert.ToInt32(sortedDocumentPositions[newPosIndex].id_picking_position);
                        sortedDocumentPositions[newPosIndex].id = getPlaceholderDocumentPositionId(command, reqDocPos, worker_id).intVal;
                    }

                    return new NavigatedPositionBasicInfo
                    {
                        id = sortedDocumentPositions[newPosIndex].id,
                        id_location_navigated = sortedDocumentPositions[newPosIndex].id_location_navigated,
                        navigated_location_weight = sortedDocumentPositions[newPosIndex].navigated_location_weight,
                        id_location_navigated_to = sortedDocumentPositions[newPosIndex].id_location_navigated_to,
                        orders_product_sum_expected_amount = sortedDocumentPositions[newPosIndex].orders_product_sum_expected_amount,
                    };
                }
                else
                {
                    // The current position is missing from the loaded list, so the direction of
                    // travel cannot be resolved.
                    throw new BusinessLogicException(EnumErrorMsg.NAVIGATION_CURRENT_POSITION_NOT_FOUND, null);
                }
            }
        }

        /// <summary>
        /// Builds the detail lines a worker sees for one document position at one location.
        /// Recorded details whose target stock is at location_id are combined with the expected
        /// lines of the linked picking position, and quantities already placed at other locations
        /// are subtracted.
        /// </summary>
        public ResponseDocumentPositionDetailList getPickingReceiveDocumentPositionDetails (SqlCommand command, int document_position_id, int location_id)
        {
            ResponseDocumentPositionDetailList documentPositionDetails = new ResponseDocumentPositionDetailList();
            ResponseDocumentPositionDetailList documentPositionDetailsTemp = new ResponseDocumentPositionDetailList();
            // The two conditions split recorded details by target location. Details with no target
            // stock match neither, because a SQL comparison with NULL is not true.
            string conditionLocalTo = " AND stock_to.id_location = @location_id ";
            string conditionUnfinishedTo = " AND stock_to.id_location != @location_id ";
            // The expected-amount and expected-serial columns are typed NULL placeholders, so the
            // DataTable has those columns ready to be filled from picking data later. Rows come
            // newest first by idt.
            string queryDetails = @" SELECT v_dp.sum_amount, PD.id, PD.id_document_position, PD.amount, CAST(NULL AS decimal(38,4)) AS position_expected_amount, CAST(NULL AS decimal(38,4)) AS detail_expected_amount, CAST(NULL AS nvarchar(100)) AS detail_expected_serial, PS.serial, PS.serial_due_date, PS.serial_lot 
                  , PD.id_stock_from, location_from.barcode AS location_from_barcode, location_from.id AS location_from_id
                  , PD.id_stock_to, location_to.barcode AS location_to_barcode, location_to.id AS location_to_id 
                  , PD.id_worker 
                  , DP.id_product 
                  , PD.id_picking_position_detail 
              FROM document_position_detail PD WITH (NOLOCK)
              JOIN document_position DP WITH (NOLOCK) on PD.id_document_position = DP.id
              LEFT JOIN product_serial PS WITH (NOLOCK) on PS.id = PD.id_product_serial
              LEFT JOIN stock stock_from WITH (NOLOCK) ON PD.id_stock_from = stock_from.id
              LEFT JOIN stock stock_to WITH (NOLOCK) ON PD.id_stock_to = stock_to.id
              LEFT JOIN location location_from WITH (NOLOCK) ON stock_from.id_location = location_from.id
              LEFT JOIN location location_to WITH (NOLOCK) ON stock_to.id_location = location_to.id
              LEFT JOIN v_document_position_sum_amount v_dp WITH (NOLOCK) on v_dp.id_document_position = dp.id
              WHERE PD.id_document_position = @document_position_id 
              {0}
              ORDER BY PD.idt DESC";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_id", document_position_id);
            command.Parameters.AddWithValue("@location_id", location_id);

            // The first fill uses the template with the at-location condition; the second reuses
            // the same parameters with the other-location condition.
            command.CommandText = string.Format(queryDetails, conditionLocalTo);

            DataTable positionDetailsOnLocation = new DataTable();
            using (SqlDataAdapter daDocumentPositionDetails = new SqlDataAdapter(command))
            {
                daDocumentPositionDetails.Fill(positionDetailsOnLocation);
            }

            command.CommandText = string.Format(queryDetails, conditionUnfinishedTo);

            DataTable positionDetailsUnfinished = new DataTable();
            using (SqlDataAdapter daDocumentPositionDetails = new SqlDataAdapter(command))
            {
                daDocumentPositionDetails.Fill(positionDetailsUnfinished);
            }

            DataTable otherDetailsFromPickingPosition = new DataTable();

            // Parameters are cleared before each new query because the command is shared between
            // queries.
            command.CommandText = @"SELECT id_picking_position FROM document_position WHERE id = @document_position_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_id", document_position_id);
            object object_picking_position_id = command.ExecuteScalar();
            int? picking_position_id = null;
            if (object_picking_position_id != null && object_picking_position_id != DBNull.Value)
            {
                picking_position_id = Convert.ToInt32(object_picking_position_id);

                // Each picking position detail row comes back with amount 0, which stands for
                // nothing recorded yet, along with its position and detail expected amounts and
                // its expected serial.
                command.CommandText = @" SELECT ppd.id as id_picking_position_detail, 0 as amount, pea.expected_amount AS position_expected_amount, ppd.expected_amount AS detail_expected_amount, ps.serial AS detail_expected_serial, ps.serial, ps.serial_due_date, pp.id_product 
                FROM picking_position_detail ppd
                LEFT JOIN product_serial ps on ps.id = ppd.id_product_serial
                JOIN picking_position pp ON pp.id = ppd.id_picking_position
                JOIN v_picking_position_expected_amount pea ON pea.id_picking_position = pp.id
                WHERE ppd.id_picking_position = @picking_position_id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@picking_position_id", picking_position_id);

                using (SqlDataAdapter daDocumentPositionDetails = new SqlDataAdapter(command))
                {
                    daDocumentPositionDetails.Fill(otherDetailsFromPickingPosition);
                }
            }

            List<DataRow> detailsToBeRemoved = new List<DataRow>();

            foreach (DataRow row in positionDetailsOnLocation.Rows)
            {
                // Matches an at-location detail to its picking detail by id. Rows without a
                // picking detail id match nothing. Expected values are copied only when exactly
                // one picking detail matches.
                DataRow[] dataRows = otherDetailsFromPickingPosition.Rows.Cast<DataRow>().Where(myRow =>
                    row["id_picking_position_detail"] != DBNull.Value && (int)myRow["id_picking_position_detail"] == (int)row["id_picking_position_detail"]).ToArray();
                if (dataRows.Count() == 1)
                {
                    row["position_expected_amount"] = dataRows[0]["position_expected_amount"];
                    row["detail_expected_amount"] = dataRows[0]["detail_expected_amount"];
                    row["detail_expected_serial"] = dataRows[0]["detail_expected_serial"];
                    row["id_document_position"] = document_position_id;
                    // Matched picking details are removed before the merge, so a line already
                    // recorded at this location does not appear a second time as an empty expected
                    // line.
                    if (!detailsToBeRemoved.Contains(dataRows[0]))
                        detailsToBeRemoved.Add(dataRows[0]);
                }
            }

            foreach (var row in detailsToBeRemoved)
                otherDetailsFromPickingPosition.Rows.Remove(row);

            // The picking detail rows that are left are added as extra lines. They carry no id, no
            // stock and an amount of 0. Columns missing from the target table would be ignored.
            positionDetailsOnLocation.Merge(otherDetailsFromPickingPosition, true, MissingSchemaAction.Ignore);
            
            // Subtracts the quantity already placed at other locations from each line's expected
            // amount, matching on picking detail id. Example: expected 10, with other-location
            // details of 3 and 2, leaves 5.
            foreach (DataRow dr1 in positionDetailsOnLocation.Rows)
            {
                foreach (DataRow dr2 in positionDetailsUnfinished.Rows)
                {
                    if (dr2["id_picking_position_detail"] != DBNull.Value && dr1["id_picking_position_detail"] != DBNull.Value)
                    {
                        if (Convert.ToString(dr2["id_picking_position_detail"].ToString()).CompareTo(Convert.ToString(dr1["id_picking_position_detail"])) == 0)
                        {
                            dr1["detail_expected_amount"] = Convert.ToDecimal(dr1["detail_expected_amount"]) - Convert.ToDecimal(dr2["amount"]);
                        }
                    }
                }
            }

            // Turns every merged row into a response detail. id_product must be present on each
            // row, because it is converted without a null check.
            foreach (DataRow row in positionDetailsOnLocation.Rows)
            {
                ResponseDocumentPositionDetail detail = new ResponseDocumentPositionDetail();
                detail.id = null; if (row["id"] != DBNull.Value) detail.id = Convert.ToInt32(row["id"]);
                detail.id_document_position = document_position_id;
                detail.detail_amount = null; if (row["amount"] != DBNull.Value) { detail.detail_amount = Convert.ToDecimal(row["amount"]); }
                detail.position_sum_amount = null; if (row["sum_amount"] != DBNull.Value) { detail.position_sum_amount = Convert.ToDecimal(row["sum_amount"]); }
                detail.position_expected_amount = null; if (row["position_expected_amount"] != DBNull.Value) { detail.position_expected_amount = Convert.ToDecimal(row["position_expected_amount"]); }
                // An expected amount is passed on only when the expected serial and the recorded
                // serial are both present and equal. Otherwise detail_expected_amount keeps
                // whatever the new object holds.
                if (row["detail_expected_amount"] != DBNull.Value && row["detail_expected_serial"] != DBNull.Value && row["serial"] != DBNull.Value && row["detail_expected_serial"].ToString().CompareTo(row["serial"].ToString()) == 0) { detail.detail_expected_amount = Convert.ToDecimal(row["detail_expected_amount"]); }
                detail.serial = row["serial"] != DBNull.Value ? row["serial"].ToString() : null;
                detail.serial_due_date_dt = null; if (row["serial_due_date"] != DBNull.Value) { detail.serial_due_date_dt = Convert.ToDateTime(row["serial_due_date"]); }
                detail.serial_lot = row["serial_lot"] != DBNull.Value ? row["serial_lot"].ToString() : null;
                detail.id_stock_from = null; if (row["id_stock_from"] != DBNull.Value) { detail.id_stock_from = Convert.ToInt32(row["id_stock_from"]); }
                detail.location_from_barcode = row["location_from_barcode"] != DBNull.Value ? row["location_from_barcode"].ToString() : null;
                if (row["location_from_id"] != DBNull.Value)
                {
                    detail.location_from_id = Convert.ToInt32(row["location_from_id"]);
                }
                detail.id_stock_to = null; if (row["id_stock_to"] != DBNull.Value) { detail.id_stock_to = Convert.ToInt32(row["id_stock_to"]); }
                detail.location_to_barcode = row["location_to_barcode"] != DBNull.Value ? row["location_to_barcode"].ToString() : null;
                if (row["location_to_id"] != DBNull.Value)
                {
                    detail.location_to_id = Convert.ToInt32(row["location_to_id"]);
                }
                if (row["id_worker"] != DBNull.Value) detail.id_worker = Convert.ToInt32(row["id_worker"]);
                detail.id_product = Convert.ToInt32(row["id_product"]);

                documentPositionDetails.documentPositionDetailList.Add(detail);
            }

            // Keeps lines at this location, lines without a target location, and lines elsewhere
            // whose amount does not exceed what is expected.
            foreach (ResponseDocumentPositionDetail detail in documentPositionDetails.documentPositionDetailList)
            {
                if (detail.location_to_id == location_id
                    || (detail.location_to_id != location_id && (detail.detail_amount <= detail.detail_expected_amount))
                    || detail.location_to_id == null)

                {
                    // A line recorded elsewhere that is still within its expectation becomes a
                    // fresh entry to fill at this location. The remaining expected amount shrinks
                    // by the recorded amount, and the id, target stock and sums are cleared.
                    // Example: expected 5 and amount 2 give an entry expecting 3 with amount 0.
                    if ((detail.location_to_id != location_id && detail.detail_amount <= detail.detail_expected_amount))
                    {
                        detail.detail_expected_amount = detail.detail_expected_amount - detail.detail_amount;
                        detail.detail_amount = 0;
                        detail.id = null;
                        detail.id_stock_to = null;
                        detail.positionSumAmount = 0;
                        detail.position_sum_amount = 0;
                    }

                    // The condition reduces to: the expected amount is null or greater than 0, or
                    // the amount is greater than 0. Example: expected 0 with amount 0 is dropped,
                    // while expected 0 with amount 2 is kept.
                    if (!(!(detail.detail_expected_amount > 0 && detail.detail_expected_amount != null) && detail.detail_expected_amount != null)
                        || (detail.detail_amount != null && detail.detail_amount.Value > 0))
                    {
                        documentPositionDetailsTemp.documentPositionDetailList.Add(detail);
                    }
                }

            }


            // Lines with a serial come first. OrderByDescending is stable, so each group keeps its
            // newest-first order from the queries.
            documentPositionDetailsTemp.documentPositionDetailList = documentPositionDetailsTemp.documentPositionDetailList.OrderByDescending(detail => (detail.serial != null)).ToList<ResponseDocumentPositionDetail>();

            return documentPositionDetailsTemp;
        }
    }
}
