/*
 * Reads and writes inventory count data. A position is one product within an inventory head, and
 * its details hold amounts per location, serial and SSCC. The file also covers statistics,
 * history, navigation between positions and seeding positions from stock. Every method takes a
 * SqlCommand from its caller, overwrites its CommandText and clears its Parameters before each
 * statement, and closes each reader in a using block before the next call, so statements run
 * strictly one after another on one command. Counting goes through
 * insertOrUpdateInventoryPosition, which finds or creates the position and detail, writes the
 * amount, then reads the detail back. Expected amounts are shown only when
 * isAllowedToViewExpectedAmounts allows it. Counted details carry changed = 1, and the statistics,
 * recent lists and SSCC checks filter on that flag.
 */
using Serilog;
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
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    /// <summary>
    /// Holds no fields; all state lives in the database and in the command each method receives, so
    /// one instance can be reused for any head.
    /// </summary>
    public class DbCommInventory
    {
        /// <summary>
        /// Returns the id of the position that lies move_by steps from inventory_position_id,
        /// counted among the positions of the same head in ascending id order. This matches the
        /// ascending id order of getInventoryPositionListByProductId. A positive move_by steps
        /// forward and a negative one steps back.
        /// </summary>
        internal int? getNavigatedInventoryPositionId(SqlCommand command, int head_id, int inventory_position_id, int move_by)
        {
            // A zero move_by returns the current id without touching the database. Math.Abs throws
            // OverflowException for int.MinValue, so the smallest int cannot be used as a step.
            if (move_by > 0)
            {
                // The inner query takes the next |move_by| ids above the current one, and the
                // outer query picks the last of them. Example: ids 10, 12, 15, 20, 25 with current
                // 12 and move_by 3 give the inner set 15, 20, 25, so 25 is returned. With current
                // 20 only 25 remains, so 25 is still returned: a step past the end stops at the
                // last position.
                command.CommandText = "SELECT TOP 1 id FROM " +
                                      " (" +
                                      "     SELECT TOP " + Math.Abs(move_by) + " id FROM inventory_position " +
                                      "     WHERE " +
                                      "      id_inventory_head = @id_inventory_head " +
                                      "      AND id > @id_position " +
                                      "     ORDER BY id ASC" +
                                      "    ) AS nav" +
                                      " ORDER BY id DESC ";
            }
            else if (move_by < 0)
            {
                // Mirror of the forward case: the inner query takes the |move_by| nearest lower
                // ids in descending order, and the outer query picks the lowest of them. Example:
                // ids 10, 12, 15, 20 with current 20 and move_by -2 give the inner set 15, 12, so
                // 12 is returned.
                command.CommandText = "SELECT TOP 1 id FROM " +
                                      " (" +
                                      "     SELECT TOP " + Math.Abs(move_by) + " id FROM inventory_position " +
                                      "     WHERE " +
                                      "      id_inventory_head = @id_inventory_head " +
                                      "      AND id < @id_position " +
                                      "     ORDER BY id DESC" +
                                      "    ) AS nav" +
                                      " ORDER BY id ASC ";
            }
            else return inventory_position_id;

            // Parameters are cleared because the shared command may still hold parameters from the
            // previous call.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_inventory_head", head_id);
            command.Parameters.AddWithValue("@id_position", inventory_position_id);

            var result = command.ExecuteScalar();

            // ExecuteScalar yields null when no position exists beyond the current one in the
            // requested direction, for instance when stepping forward from the highest id. The
            // caller then gets null rather than the current id.
            if (result != null) return Convert.ToInt32(result);
            else return null;
        }

        /// <summary>
        /// Returns the id_status of the head, or -1 when no head row has that id.
        /// </summary>
        internal int getInventoryHeadStatus(int id_inventory_head, SqlCommand command)
        {
            command.CommandText = "SELECT id_status FROM inventory_head " +
                                  " WHERE id = @id_inventory_head";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);

            var response = command.ExecuteScalar();

            if (response != null) return Convert.ToInt32(response);
            else return -1;
        }

        /// <summary>
        /// Loads one position with its product code, product status and product type, its counted
        /// sum and, when the worker may see them, its expected sum. A null id returns null before
        /// any query runs.
        /// </summary>
        public ResponseInventoryPosition getInventoryPosition(SqlCommand command, int? id, int inventory_head_id, int worker_id)
        {
            if (!id.HasValue)
            {
                return null;
            }

            // The permission check runs before the query text is built, because it reuses this
            // command and would overwrite any text set earlier. Its result shapes both the select
            // list and the later mapping.
            bool showExpectedAmounts = isAllowedToViewExpectedAmounts(command, inventory_head_id, worker_id);

            // The inner joins to product and product_type mean a position whose product or type
            // row is missing returns no row, and the method then returns null. The sum views are
            // left-joined, so a position without counted or expected rows still loads, with null
            // sums.
            command.CommandText =
                " SELECT ip.id, " +
                "	ip.id_inventory_head, " +
                "	ip.id_product, " +
                "	P.code, " +
                "	P.id_status product_id_status, " +
                "	v_ip.sum_amount, " +
                (showExpectedAmounts ? " 	v_ip_exp.expected_sum_amount, " : "") +
                " 	ip.id_status, " +
                "	PT.id AS id_product_type " +
                " FROM inventory_position ip " +
                " JOIN product P ON P.id = ip.id_product " +
                " JOIN product_type PT ON PT.id = P.id_product_type " +
                " LEFT JOIN v_inventory_position_sum_amount v_ip ON v_ip.id_inventory_position = ip.id " +
                (showExpectedAmounts ? " LEFT JOIN v_inventory_position_expected_sum_amount v_ip_exp ON v_ip_exp.id_inventory_position = ip.id " : "") +
                " WHERE ip.id = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Only the first row is mapped; the filter is on the position id, so at most one
                // row is expected.
                if (reader.Read())
                {
                    return new ResponseInventoryPosition()
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        inventory_head_id = DbCommHelper.GetIntFromReader(reader, "id_inventory_head"),
                        product_id = DbCommHelper.GetIntFromReader(reader, "id_product"),
                        product_code = DbCommHelper.GetStringFromReader(reader, "code"),
                        product_id_status = DbCommHelper.GetIntFromReader(reader, "product_id_status"),
                        product_type_id = DbCommHelper.GetIntFromReader(reader, "id_product_type"),
                        sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "sum_amount"),
                        expected_amount = showExpectedAmounts ? DbCommHelper.GetDecimalNullableFromReader(reader, "expected_sum_amount") : null,
                        id_status = DbCommHelper.GetIntFromReader(reader, "id_status")
                    };
                }
            }
            // Reached when no row matches the id.
            return null;
        }

        /// <summary>
        /// Lists the details of a position, newest idt first, optionally limited to one location.
        /// The head is looked up from the position so that the expected-amount permission can be
        /// checked for that head.
        /// </summary>
        public ResponseInventoryPositionDetailList getInventoryPositionDetails(SqlCommand command, int inventory_position_id, int? location_id, int worker_id)
        {
            var details = new ResponseInventoryPositionDetailList();

            int head_id = InventoryHeadMethods.GetDocumentHeadFromInventoryPosition(command, inventory_position_id);
            // The permission check must run before the command text below is set, because it
            // reuses the same command.
            bool showExpectedAmounts = isAllowedToViewExpectedAmounts(command, head_id, worker_id);

            // When the worker may not see expected amounts, the expected column is masked to 0
            // where a value exists and NULL otherwise. The client can tell that an expectation
            // exists but not its value. Details without a positive counted amount are then left
            // out, so rows created only from stock with an expected amount stay hidden.
            command.CommandText =
                " SELECT v_ip.sum_amount, ipd.id, ipd.id_inventory_position, " +
                " ipd.amount, " +
                (showExpectedAmounts ? " ipd.expected_amount" : " (CASE WHEN ipd.expected_amount IS NOT NULL THEN 0 ELSE NULL END) as expected_amount ") +
                " , PS.serial, PS.serial_due_date, PS.serial_lot, PS.description serial_description, PS.note serial_note " +
                " , location.barcode AS location_barcode " +
                " , ipd.id_worker " +
                " , ip.id_product " +
                " , sscc.code sscc_code " +
                " FROM inventory_position_detail ipd " +
                " JOIN inventory_position ip on ipd.id_inventory_position = ip.id " +
                " LEFT JOIN product_serial PS on PS.id = ipd.id_product_serial " +
                " LEFT JOIN location location ON ipd.id_location = location.id " +
                " LEFT JOIN v_inventory_position_sum_amount v_ip on v_ip.id_inventory_position = ip.id " +
                " LEFT JOIN sscc on sscc.id = ipd.id_sscc " +
                " WHERE ipd.id_inventory_position = @inventory_position_id " +
                (location_id.HasValue ? " AND ipd.id_location = @location_id " : "") +
                (!showExpectedAmounts ? " AND ipd.amount IS NOT NULL AND amount > 0" : "") +
                " ORDER BY ipd.idt DESC";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@inventory_position_id", inventory_position_id);
            // @location_id is added only when the matching filter is in the SQL, which keeps the
            // parameter list in step with the text.
            if (location_id.HasValue) command.Parameters.AddWithValue("@location_id", location_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Every row becomes one detail in the response. Nullable columns are checked
                // against DBNull before conversion, so uncounted amounts and missing serial data
                // stay null.
                while (reader.Read())
                {
                    var position = new ResponseInventoryPositionDetail();

                    position.id = DbCommHelper.GetIntFromReader(reader, "id");
                    position.id_inventory_position = DbCommHelper.GetIntFromReader(reader, "id_inventory_position");
                    position.detail_amount = null;

                    if (reader["amount"] != DBNull.Value)
                    {
                        position.detail_amount = Convert.ToDecimal(reader["amount"]);
                    }

                    position.position_sum_amount = null;

                    if (reader["sum_amount"] != DBNull.Value)
                    {
                        position.position_sum_amount = Convert.ToDecimal(reader["sum_amount"]);
                    }

                    // detail_expected_amount is left at its default when the column is NULL. When
                    // masked, it holds 0 for details that have an expectation.
                    if (reader["expected_amount"] != DBNull.Value)
                    {
                        position.detail_expected_amount = Convert.ToDecimal(reader["expected_amount"]);
                    }

                    position.serial = reader["serial"] != DBNull.Value ? reader["serial"].ToString() : null;
                    position.serial_due_date_dt = null;

                    if (reader["serial_due_date"] != DBNull.Value)
                    {
                        position.serial_due_date_dt = Convert.ToDateTime(reader["serial_due_date"]);
                    }

                    position.serial_lot = reader["serial_lot"] != DBNull.Value ? reader["serial_lot"].ToString() : null;
                    position.location_barcode = reader["location_barcode"] != DBNull.Value ? reader["location_barcode"].ToString() : null;
                    position.id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker");
                    position.id_product = DbCommHelper.GetIntFromReader(reader, "id_product");
                    position.sscc_code = DbCommHelper.GetStringFromReader(reader, "sscc_code");
                    position.serial_description = DbCommHelper.GetStringFromReader(reader, "serial_description");
                    position.serial_note = DbCommHelper.GetStringFromReader(reader, "serial_note");

                    // position_sum_amount repeats the same position-wide sum on every detail of
                    // the list.
                    details.inventoryPositionDetailList.Add(position);
                }
            }

            // An empty list is returned when the position has no matching details.
            return details;
        }

        /// <summary>
        /// Builds three counts for a head with three separate scalar queries, each replacing the
        /// command text and parameters of the one before.
        /// </summary>
        internal ResponseInventoryStatistics getInventoryStatistics(SqlCommand command, int inventory_head_id)
        {
            var statistics = new ResponseInventoryStatistics();

            // items_count counts all positions of the head. COUNT always returns a row, so the -1
            // fallback is reached only if ExecuteScalar returns null.
            command.CommandText =
                " SELECT COUNT(id) FROM inventory_position " +
                " WHERE id_inventory_head = @inventory_head_id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);

            object count = command.ExecuteScalar();

            if (count != null) statistics.items_count = Convert.ToInt32(count);
            else statistics.items_count = -1;

            // items_affected counts distinct positions that have at least one detail with a
            // counted amount and changed = 1. Example: a position with two counted details counts
            // once.
            command.CommandText =
                 " SELECT COUNT(DISTINCT (id_inventory_position)) " +
                 " FROM inventory_position_detail " +
                 " JOIN inventory_position ON inventory_position.id = inventory_position_detail.id_inventory_position " +
                 " WHERE id_inventory_head = @inventory_head_id " +
                 "	AND inventory_position_detail.amount IS NOT NULL " +
                 "	AND inventory_position_detail.changed = @changed ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);
            command.Parameters.AddWithValue("@changed", 1);

            object affected = command.ExecuteScalar();

            if (affected != null) statistics.items_affected = Convert.ToInt32(affected);
            else statistics.items_affected = -1;

            // items_matched counts positions where every counted detail has amount equal to
            // expected_amount. Details without a counted amount are ignored. Example: details (5,
            // 5) and (3, 4) give num_of_details 2 and num_of_matched 1, so the position is not
            // counted. A counted detail with a NULL expected amount falls into ELSE 0 and also
            // prevents a match.
            command.CommandText =
                " SELECT COUNT(*) " +
                " FROM ( " +
                "	SELECT COUNT(id_inventory_position) num_of_details " +
                "		,SUM(equal) num_of_matched " +
                "	FROM ( " +
                "		SELECT id_inventory_position " +
                "			,amount " +
                "			,expected_amount " +
                "			,( " +
                "				CASE  " +
                "					WHEN inventory_position_detail.amount = inventory_position_detail.expected_amount " +
                "						THEN 1 " +
                "					ELSE 0 " +
                "					END " +
                "				) equal " +
                "		FROM inventory_position_detail " +
                "		JOIN inventory_position ON inventory_position.id = inventory_position_detail.id_inventory_position " +
                "		WHERE id_inventory_head = @inventory_head_id " +
                "			AND inventory_position_detail.amount IS NOT NULL " +
                "		) AS data " +
                "	GROUP BY data.id_inventory_position " +
                "	) AS number_of_matching " +
                " WHERE num_of_details = num_of_matched ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);

            object matched = command.ExecuteScalar();

            if (matched != null) statistics.items_matched = Convert.ToInt32(matched);
            else statistics.items_affected = -1;

            return statistics;
        }

        /// <summary>
        /// Sets is_amount_accepted on every detail of every position for the product within the
        /// head, so all locations and serials of that product change together. Returns true when at
        /// least one row changed. When none changed, it logs the parameters and returns false
        /// instead of throwing.
        /// </summary>
        internal bool updateAmountAcceptedFlagStatus(SqlCommand command, int inventory_head_id, int product_id, bool is_amount_accepted)
        {
            command.CommandText = @"UPDATE inventory_position_detail
                                    SET is_amount_accepted = @is_amount_accepted
                                    WHERE inventory_position_detail.id IN (
		                                    SELECT inventory_position_detail.id
		                                    FROM inventory_position_detail
		                                    JOIN inventory_position ON inventory_position.id = inventory_position_detail.id_inventory_position
		                                    WHERE inventory_position.id_inventory_head = @inventory_head_id
			                                    AND inventory_position.id_product = @product_id
		                                    )
                                    ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@is_amount_accepted", is_amount_accepted);
            command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);
            command.Parameters.AddWithValue("@product_id", product_id);

           var rowsAffected = command.ExecuteNonQuery();

            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                Log.Error(string.Format("updateAmountAcceptedFlagStatus - napaka v UPDATE stavku - query ni vplival na nobeno vrstico! Parametri: inventory_head_id:{0}, product_id: {1} is_amount_accepted:{2}", inventory_head_id, product_id, is_amount_accepted));
                return false;
            }
        }

        /// <summary>
        /// Returns up to number_of_records of the most recently written counted details of a head,
        /// flattened with product, category, barcode, location, serial and SSCC data. The list can
        /// be limited to one worker.
        /// </summary>
        internal List<ResponseInventoryRecentDetail> getInventoryRecentDetailsPosition(SqlCommand command, int inventory_head_id, 
                                                                                       int number_of_records, int worker_id, bool myHistoryOnly)
        {
            // The permission check runs first because it reuses the command whose text is set
            // next.
            bool showExpectedAmounts = isAllowedToViewExpectedAmounts(command, inventory_head_id, worker_id);

            // number_of_records is an int placed directly into TOP, so only a number can enter the
            // text. Zero returns no rows, and a negative value is rejected by SQL Server. The
            // inner join to location drops details without a location. COALESCE turns uncounted
            // amounts into 0. The default-barcode join can return more than one row for a detail
            // if a product has several barcodes marked as default.
            command.CommandText = $@"SELECT TOP {number_of_records} product.code
                                    , inventory_position.id
                                   	,product.name
                                   	,product_type.id AS product_type_id 
                                   	,product_type.short_code
                                   	,COALESCE(inventory_position_detail.amount, 0) AS amount
                                   	,COALESCE(inventory_position_detail.expected_amount, 0) AS expected_amount
                                   	,product_serial.serial, product_serial.description serial_description, product_serial.note serial_note
                                   	,location.barcode
	                                ,product_default_barcode.barcode as product_default_barcode
	                                ,product_category.name product_category_1_name, product_category_2.name product_category_2_name
                                    ,product.comparison_code product_comparison_code
                                    ,sscc.code sscc_code
                                   FROM inventory_position
                                   JOIN inventory_position_detail ON inventory_position_detail.id_inventory_position = inventory_position.id
                                   LEFT JOIN product_serial ON inventory_position_detail.id_product_serial = product_serial.id
                                   JOIN product ON inventory_position.id_product = product.id
                                   JOIN product_type ON product.id_product_type = product_type.id
                                   JOIN location ON inventory_position_detail.id_location = location.id
                                   LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = product.id AND product_default_barcode.is_default = 1
                                   LEFT JOIN product_category ON product_category.id = product.id_product_category_1 
                                   LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2 
                                   LEFT JOIN sscc on sscc.id = inventory_position_detail.id_sscc
                                   WHERE 
                                   inventory_position.id_inventory_head = @inventory_head_id
                                   AND inventory_position_detail.changed = @changed  " +
                                   (myHistoryOnly ? " AND inventory_position_detail.id_worker = @id_worker " : "") +
                                   "ORDER BY inventory_position_detail.idt DESC";

            command.Parameters.Clear();
            // @id_worker is added every time; the SQL refers to it only when myHistoryOnly is
            // true.
            command.Parameters.AddWithValue("@id_worker", worker_id);
            command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);
            command.Parameters.AddWithValue("@changed", 1);

            var records = new List<ResponseInventoryRecentDetail>();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // The reader is consumed fully inside the using block before the command can be
                // reused.
                while (reader.Read())
                {
                    var record = new ResponseInventoryRecentDetail
                    {
                        position_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        product_code = DbCommHelper.GetStringFromReader(reader, "code"),
                        product_name = DbCommHelper.GetStringFromReader(reader, "name"),
                        product_default_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                        product_category_1_name = DbCommHelper.GetStringFromReader(reader, "product_category_1_name"),
                        product_category_2_name = DbCommHelper.GetStringFromReader(reader, "product_category_2_name"),
                        product_comparison_code = DbCommHelper.GetStringFromReader(reader, "product_comparison_code"),
                        product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type_id"),
                        product_type_short_code = DbCommHelper.GetStringFromReader(reader, "short_code"),
                        amount = Convert.ToDecimal(reader["amount"]),
                        expected_amount = showExpectedAmounts ? Convert.ToDecimal(reader["expected_amount"]) : (decimal?)null,
                        product_serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        product_serial_description = DbCommHelper.GetStringFromReader(reader, "serial_description"),
                        product_serial_note = DbCommHelper.GetStringFromReader(reader, "serial_note"),
                        location_barcode = DbCommHelper.GetStringFromReader(reader, "barcode"),
                        sscc_code = DbCommHelper.GetStringFromReader(reader, "sscc_code")
                    };

                    records.Add(record);
                }
            }

            return records;
        }

        /// <summary>
        /// Finds the position of a product in a head that has a detail at the given location. When
        /// several details match, ExecuteScalar returns the id from the first row, and the query
        /// sets no order. Returns -1 when nothing matches.
        /// </summary>
        internal int getInventoryPosition(SqlCommand command, int inventory_head_id, int product_id, int location_id)
        {
            command.CommandText =
                " SELECT inventory_position.id" +
                " FROM inventory_position_detail " +
                " JOIN inventory_position ON inventory_position.id = inventory_position_detail.id_inventory_position" +
                " WHERE inventory_position.id_inventory_head = @inventory_head_id " +
                "	AND inventory_position.id_product = @product_id" +
                "	AND inventory_position_detail.id_location = @location_id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);
            command.Parameters.AddWithValue("@product_id", product_id);
            command.Parameters.AddWithValue("@location_id", location_id);

            object result = command.ExecuteScalar();

            if (result != null) return Convert.ToInt32(result);
            else return -1;
        }

        /// <summary>
        /// Deletes every position of the head that has no row, or a NULL sum, in
        /// v_inventory_position_sum_amount, which removes positions left without counted amounts.
        /// Returns true on success. Any failure is wrapped in a BusinessLogicException with the
        /// orphan-position error code.
        /// </summary>
        internal bool deleteOrphanPositions(SqlCommand command, int document_head_id)
        {
            try
            {
                command.CommandText =
                    @" DELETE dp
                    FROM inventory_position dp
                    LEFT JOIN v_inventory_position_sum_amount v_dp ON dp.id = v_dp.id_inventory_position
                    WHERE dp.id_inventory_head = @id
                    AND v_dp.sum_amount IS NULL";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", document_head_id);

                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                throw new BusinessLogicException(EnumErrorMsg.DBCOMMPOSITION_CANNOT_DELETE_ORPHAN_DOCUMENT_POSITION, ex);
            }
        }

        /// <summary>
        /// Loads one detail by id together with its position's counted and expected sums, serial
        /// data, location, worker and product. Expected values are filled only when
        /// showExpectedAmount is true. Returns null when the id does not exist;
        /// insertOrUpdateInventoryPosition relies on this when it passes -1 after a deletion.
        /// </summary>
        internal ResponseInventoryPositionDetail getInventoryPositionDetail(SqlCommand command, int inventory_position_detail_id, bool showExpectedAmount)
        {
            var @return = new ResponseInventoryPositionDetail();

            // The inner join to Product means a detail whose product row is missing is not found.
            // Serial, location and the sum views are left-joined, so details without them still
            // load.
            command.CommandText =
                " SELECT v_ip.sum_amount, v_ip_expected.expected_sum_amount, ipd.id, ipd.id_inventory_position, " +
                " ipd.amount, ipd.expected_amount, PS.serial, PS.serial_due_date, PS.serial_lot, " +
                " location.barcode AS location_barcode, PS.description serial_description, PS.note serial_note, ipd.id_worker, ip.id_product, PS.id id_product_serial, ipd.id_location " +
                " FROM inventory_position_detail ipd " +
                " JOIN inventory_position ip on ipd.id_inventory_position = ip.id " +
                " LEFT JOIN product_serial PS ON PS.id = ipd.id_product_serial " +
                " JOIN Product P ON P.id = ip.id_product " +
                " LEFT JOIN location location ON ipd.id_location = location.id " +
                " LEFT JOIN v_inventory_position_sum_amount v_ip on v_ip.id_inventory_position = ip.id " +
                " LEFT JOIN v_inventory_position_expected_sum_amount v_ip_expected on v_ip_expected.id_inventory_position = ip.id " +
                " WHERE ipd.id = @inventory_position_detail_id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@inventory_position_detail_id", inventory_position_detail_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Returns on the first row; the loop never runs a second time.
                while (reader.Read())
                {
                    var position = new ResponseInventoryPositionDetail();
                    position.id = Convert.ToInt32(reader["id"]);
                    position.id_inventory_position = Convert.ToInt32(reader["id_inventory_position"]);
                    position.detail_amount = null;

                    if (reader["amount"] != DBNull.Value)
                    {
                        position.detail_amount = Convert.ToDecimal(reader["amount"]);
                    }

                    position.position_sum_amount = null;

                    if (reader["sum_amount"] != DBNull.Value)
                    {
                        position.position_sum_amount = Convert.ToDecimal(reader["sum_amount"]);
                    }

                    position.position_expected_amount = showExpectedAmount ? DbCommHelper.GetDecimalNullableFromReader(reader, "expected_sum_amount") : null;
                    position.detail_expected_amount = showExpectedAmount ? DbCommHelper.GetDecimalNullableFromReader(reader, "expected_amount") : null;
                    position.serial = reader["serial"] != DBNull.Value ? reader["serial"].ToString() : null;
                    position.serial_due_date_dt = null;

                    if (reader["serial_due_date"] != DBNull.Value)
                    {
                        position.serial_due_date_dt = Convert.ToDateTime(reader["serial_due_date"]);
                    }

                    position.serial_lot = reader["serial_lot"] != DBNull.Value ? reader["serial_lot"].ToString() : null;
                    position.location_barcode = reader["location_barcode"] != DBNull.Value ? reader["location_barcode"].ToString() : null;
                    position.id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker");
                    position.id_product = Convert.ToInt32(reader["id_product"]);
                    // Convert.ToString turns a DBNull into an empty string, so here a missing
                    // serial description or note comes back as "" and not as null as in
                    // getInventoryPositionDetails.
                    position.serial_description = Convert.ToString(reader["serial_description"]);
                    position.serial_note = Convert.ToString(reader["serial_note"]);
                    // id_product_serial and id_location are returned so callers can see exactly
                    // what the detail points to.
                    position.id_product_serial = DbCommHelper.GetIntNullableFromReader(reader, "id_product_serial");
                    position.id_location = DbCommHelper.GetIntNullableFromReader(reader, "id_location");
                    return position;
                }
            }

            return null;
        }

        /// <summary>
        /// Writes a counted quantity to one detail. A nonzero amount, or product type 2 or 3,
        /// stores the amount and returns the detail id. A zero amount for any other type keeps the
        /// row with amount 0 when it has an expected amount and returns its id. Without an expected
        /// amount it deletes the detail, then its parent position when no details remain, and returns -1.
        /// </summary>
        private int updateInventoryPositionDetail(SqlCommand command, long idt, int id, decimal changeAmount, DateTime? serialDueDate, int productType, int idInventoryHead, int workerId)
        {
            int positionDetailId;

            // Types 2 and 3 take this branch even for a zero amount, so their details are never
            // removed here and their amount is written as given, including zero.
            if (changeAmount != 0 || productType == 2 || productType == 3)
            {
                // The serial due date is rewritten only when one was supplied and the product type
                // is not 1.
                if (serialDueDate != null && productType != 1)
                {
                    // Adds three counts: stock rows with this detail's serial, other details with
                    // the same serial, and 1 if this detail has no serial. The total is 0 only
                    // when the detail has a serial that nothing else uses. Example: a serial found
                    // in one stock row gives 1 and the date is left alone. A detail without a
                    // serial also gives 1, so the UPDATE below never runs with an empty subquery.
                    command.CommandText =
                        " SELECT SUM(countRows) AS total_rows FROM (" +
                        " SELECT COUNT(id) AS countRows " +
                        " FROM stock WHERE id_product_serial IN (SELECT id_product_serial FROM inventory_position_detail WHERE id = @id)" +
                        " UNION ALL" +
                        " SELECT COUNT(id) AS countRows " +
                        " FROM inventory_position_detail WHERE id <> @id AND id_product_serial IN (SELECT id_product_serial FROM inventory_position_detail WHERE id = @id)" +
                        " UNION ALL" +
                        " SELECT COUNT(id) AS countRows " +
                        " FROM inventory_position_detail WHERE id = @id AND id_product_serial IS NULL" +
                        " ) AS countFromTwoTables ";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", id);
                    int rows = Convert.ToInt32(command.ExecuteScalar());

                    if (rows == 0)
                    {
                        command.CommandText =
                                " UPDATE product_serial SET serial_due_date = @serial_due_date WHERE id = " +
                                "  (SELECT id_product_serial FROM inventory_position_detail WHERE id = @id)";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@serial_due_date", serialDueDate);
                        command.Parameters.AddWithValue("@id", id);
                        int rowsChanged = command.ExecuteNonQuery();

                        // Exactly one product_serial row must change; any other count aborts with
                        // a BusinessLogicException that carries the count.
                        if (rowsChanged != 1) throw new BusinessLogicException(EnumErrorMsg.DBCOMMPOSITION_LESS_OR_MORE_THAN_ONE_SERIAL_UPDATED, new Exception("Updated rows:" + rowsChanged));

                        Log.Verbose("updateInventoryPositionDetail - Spremenjen datum na product_serial: IDT " + idt);
                    }
                }


                // Writes the new amount, stamps the detail with this idt and worker, and sets
                // changed = 1 so statistics and recent lists pick it up.
                command.CommandText = "UPDATE inventory_position_detail " +
                                      " SET amount = @amount, " +
                                      " idt = @idt, " +
                                      " changed = @changed," +
                                      " id_worker = @id_worker" +
                                      " WHERE id = @id ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@amount", changeAmount);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@changed", 1);
                command.Parameters.AddWithValue("@id_worker", workerId);
                command.Parameters.AddWithValue("@id", id);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // A serial uniqueness violation is recognised by the constraint name in the
                    // exception message and turned into the SQL_INVENTORY_SERIAL_UNIQUE business
                    // error. Any other error is rethrown.
                    if (ex.Message.Contains("CK_inventory_position_detail_check_inventory_position_detail_serial_unique"))
                        throw new BusinessLogicException(EnumErrorMsg.SQL_INVENTORY_SERIAL_UNIQUE, null);

                    throw ex;
                }

                positionDetailId = id;


            }
            else
            {
                // Zero amount for the remaining product types. A -1 parent means the detail id
                // does not exist; nothing is changed and -1 is returned.
                int parentPositionForDetail = getParentPositionForInventoryDetail(command, id);

                if (parentPositionForDetail != -1)
                {
                    var expectedAmount = this.getInventoryPositionDetailExpectedAmount(command, id);

                    // A detail that carries an expected amount, even 0, is kept with amount 0 so
                    // the difference against the expectation still shows. Unlike the branch above,
                    // idt is not updated here.
                    if (expectedAmount != null)
                    {
                        command.CommandText = "UPDATE inventory_position_detail SET amount = @amount, changed = @changed, id_worker = @id_worker WHERE id = @id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@amount", 0);
                        command.Parameters.AddWithValue("@changed", 1);
                        command.Parameters.AddWithValue("@id_worker", workerId);
                        command.Parameters.AddWithValue("@id", id);
                        command.ExecuteNonQuery();

                        return id;
                    }

                    command.CommandText = "DELETE inventory_position_detail WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", id);
                    command.ExecuteNonQuery();

                    // The parent position is removed only when the detail just deleted was its
                    // last one.
                    if (countInventoryPositionDetails(command, parentPositionForDetail) == 0)
                    {
                        command.CommandText = "DELETE inventory_position WHERE id = @id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", parentPositionForDetail);
                        command.ExecuteNonQuery();
                    }

                    return -1;
                }

                return -1;
            }

            return positionDetailId;
        }

        /// <summary>
        /// Returns the head's id_inventory_phase, with NULL treated as 1 through COALESCE. Returns
        /// -1 when the head does not exist.
        /// </summary>
        private int getInventoryPhaseOfParentDocument(SqlCommand command, int idInventoryHead)
        {
            command.CommandText = "SELECT COALESCE(id_inventory_phase, 1) FROM inventory_head WHERE id = @id_inventory_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_inventory_head", idInventoryHead);

            object result = command.ExecuteScalar();

            if (result != null) return Convert.ToInt32(result);
            else return -1;
        }

        /// <summary>
        /// Answers whether the given serial already appears on a detail of the given position for
        /// the given product. A null or empty serial returns true without a query, which sends
        /// insertOrUpdateInventoryPosition down its existing-serial path.
        /// </summary>
        private bool checkIfProductSerialExistsOnInventoryPositionDetails(SqlCommand command, RequestInventoryPosition position, int productType)
        {
            if (position.serial != null && !"".Equals(position.serial))
            {
                command.CommandText = @"SELECT ipd.id FROM inventory_position_detail ipd
                                        JOIN inventory_position ip on ip.id = ipd.id_inventory_position 
                                        LEFT JOIN product_serial ps ON ps.id = ipd.id_product_serial 
                                        WHERE ip.id = @id_position AND ps.serial = @serial AND ip.id_product = @id_product ";

                // For types 3 and 4, only details with a positive amount count as occupying the
                // serial, so a serial whose amount was reset to 0 can be used again.
                if (productType == 3 || productType == 4)
                {
                    command.CommandText += " AND ipd.amount > @zero_amount ";
                }

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_position", position.id);
                command.Parameters.AddWithValue("@serial", position.serial);
                command.Parameters.AddWithValue("@id_product", position.id_product);
                // @zero_amount is added every time; the SQL refers to it only for types 3 and 4.
                command.Parameters.AddWithValue("@zero_amount", 0);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return true;
                    }
                }
            }
            else
            {
                // Reached only when the serial is null or empty.
                return true;
            }

            // Reached when a serial was given and no matching detail was found.
            return false;
        }

        /// <summary>
        /// Inserts a counted detail with amount new_amount and changed = 1 and returns its new id.
        /// When a serial is given, its id is first resolved or created through
        /// DbCommStock.getOrInsertSerial. The matching stock row, if any, is found from product,
        /// serial, location and SSCC.
        /// </summary>
        public int insertInventoryPositionDetail(SqlCommand command, long idt, RequestInventoryPosition position, int workerId)
        {
            int? productSerialId = null;
            if (position.serial != null)
            {
                DbCommStock dbCommStock = new DbCommStock();
                productSerialId = dbCommStock.getOrInsertSerial(command, position.id_product, position.serial, position.serial_due_date_dt, position.serial_lot, idt, false);
            }

            // The cast of id_location requires the request to carry a location; a null there
            // throws InvalidOperationException before any insert.
            var stockId = DbCommStock.getStockIdIfExists(position.id_product, productSerialId, (int)position.id_location, position.id_sscc, command);

            command.CommandText =
                " INSERT INTO inventory_position_detail " +
                " (id_inventory_position, amount, id_product_serial, id_worker, id_location, id_stock, id_sscc, changed, idt) " +
                " OUTPUT INSERTED.id " +
                " VALUES (@id_inventory_position, @amount, @id_product_serial, @id_worker, @id_location, @id_stock, @id_sscc, @changed, @idt)";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_inventory_position", position.id);
            command.Parameters.AddWithValue("@amount", position.new_amount);
            // Null optional values are sent as DBNull.Value, because a parameter whose value is
            // null is treated as not supplied and the INSERT would fail.
            command.Parameters.AddWithValue("@id_product_serial", productSerialId != null ? (object)productSerialId : DBNull.Value);
            command.Parameters.AddWithValue("@id_worker", workerId);
            command.Parameters.AddWithValue("@id_location", position.id_location);
            command.Parameters.AddWithValue("@id_stock", stockId != null ? (object)stockId : DBNull.Value);
            command.Parameters.AddWithValue("@id_sscc", position.id_sscc != null ? (object)position.id_sscc : DBNull.Value);
            command.Parameters.AddWithValue("@changed", 1);
            command.Parameters.AddWithValue("@idt", idt);

            try
            {
                // OUTPUT INSERTED.id makes ExecuteScalar return the new detail's id.
                int ret = Convert.ToInt32(command.ExecuteScalar());

                return ret;
            }
            catch (Exception ex)
            {
                // Same mapping of the serial uniqueness constraint as in
                // updateInventoryPositionDetail.
                if (ex.Message.Contains("CK_inventory_position_detail_check_inventory_position_detail_serial_unique"))
                    throw new BusinessLogicException(EnumErrorMsg.SQL_INVENTORY_SERIAL_UNIQUE, null);

                throw ex;
            }
        }

        /// <summary>
        /// Creates an active position for the request's head and product, stamps it with
        /// transactionId as idt, and returns the new id through OUTPUT INSERTED.id.
        /// </summary>
        public int insertInventoryPosition(SqlCommand command, long transactionId, RequestInventoryPosition position)
        {
            command.CommandText =
                " INSERT INTO inventory_position " +
                " (id_inventory_head, id_product,  id_status, idt) " +
                " OUTPUT INSERTED.id " +
                " VALUES (@id_inventory_head, @id_product, @id_status, @idt) ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_inventory_head", position.id_inventory_head);
            command.Parameters.AddWithValue("@id_product", position.id_product);
            command.Parameters.AddWithValue("@id_status", EnumStatus.INVENTORY_POSITION_STATUS_ACTIVE);
            command.Parameters.AddWithValue("@idt", transactionId);

            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Returns the detail's counted amount, with 0 both for a NULL amount and for a missing
        /// detail.
        /// </summary>
        private decimal getInventoryPositionDetailAmount(SqlCommand command, int? id)
        {
            command.CommandText = "SELECT COALESCE(amount,0) FROM inventory_position_detail WHERE id = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id);

            object result = command.ExecuteScalar();

            if (result != null) return Convert.ToDecimal(result);
            else return 0;
        }

        /// <summary>
        /// Returns the detail's expected amount, or null when the detail is missing or has no
        /// expectation. Both null and DBNull are checked because ExecuteScalar returns null when
        /// there is no row and DBNull when the column is NULL.
        /// </summary>
        private decimal? getInventoryPositionDetailExpectedAmount(SqlCommand command, int? id)
        {
            command.CommandText = "SELECT expected_amount FROM inventory_position_detail WHERE id = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id);

            object result = command.ExecuteScalar();

            if (result != null && result != DBNull.Value) return Convert.ToDecimal(result);
            else return null;
        }

        /// <summary>
        /// Returns the position id that owns the detail, or -1 when the detail does not exist.
        /// </summary>
        private int getParentInventoryPositionForDetail(SqlCommand command, int detailId)
        {
            command.CommandText = "SELECT id_inventory_position FROM inventory_position_detail ipd WHERE ipd.id = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", detailId);

            object result = command.ExecuteScalar();

            if (result != null) return Convert.ToInt32(result);
            else return -1;
        }

        /// <summary>
        /// Deletes one position. Returns true only when exactly one row was removed; otherwise it
        /// throws with the position-delete-failed message, so callers must check beforehand that
        /// the position exists.
        /// </summary>
        private bool deleteInventoryPosition(SqlCommand command, int positionId)
        {
            command.CommandText = "DELETE FROM inventory_position WHERE id = @id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", positionId);

            if (command.ExecuteNonQuery() == 1) return true;
            else throw new Exception(EnumErrorMsg.DBCOMMPOSITION_POSITION_DELETE_FAILED);
        }

        /// <summary>
        /// Returns the position's counted sum from v_inventory_position_sum_amount. Both a missing
        /// position and a position without a sum row give 0.
        /// </summary>
        private decimal getInventoryPositionSumAmount(SqlCommand command, int id)
        {
            command.CommandText = "SELECT COALESCE(v_ip.sum_amount, 0) FROM inventory_position ip LEFT JOIN v_inventory_position_sum_amount v_ip on v_ip.id_inventory_position = ip.id " +
                                    " WHERE ip.id = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id);

            object result = command.ExecuteScalar();

            if (result != null) return Convert.ToDecimal(result);
            else return 0;
        }

        /// <summary>
        /// Returns the product id of a position. Both a missing row and a failed query give 0; a
        /// failure is logged as fatal and not rethrown.
        /// </summary>
        private int getInventoryPositionProductId(SqlCommand command, int inventoryPositionId)
        {
            int productId = 0;
            try
            {
                command.CommandText = @"SELECT id_product
                                    FROM inventory_position
                                    WHERE inventory_position.id = @inventory_position_id ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@inventory_position_id", inventoryPositionId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        productId = DbCommHelper.GetIntFromReader(reader, "id_product");
                    }
                }
            }
            catch (Exception e)
            {
                var message = CommonFunctions.getAllExceptions(e);
                Log.Fatal("getInventoryPositionProductId -> error: " + message);
            }

            return productId;
        }

        /// <summary>
        /// Lists the positions of a head in ascending id order, the same order used by
        /// getNavigatedInventoryPositionId, optionally for one product only. Each position carries
        /// its sums and product details.
        /// </summary>
        public List<ResponseInventoryPosition> getInventoryPositionListByProductId(SqlCommand command, int id_inventory_head, int worker_id, int? productId)
        {
            List<ResponseInventoryPosition> responseInventoryPositions = new List<ResponseInventoryPosition>();

            // The permission check runs first because it reuses the command.
            bool showExpectedAmounts = isAllowedToViewExpectedAmounts(command, id_inventory_head, worker_id);

            // When expected amounts are hidden, expected_sum_amount is masked to 0 or NULL, and
            // only positions with a positive counted sum are listed. Product and product type are
            // left-joined here, so a position whose product is missing still appears with empty
            // product fields.
            command.CommandText =
                                " SELECT ip.id, ip.id_inventory_head, ip.id_product, v_ip.sum_amount, " +
                                (showExpectedAmounts ? " v_ip_expected.expected_sum_amount" : " (CASE WHEN v_ip_expected.expected_sum_amount IS NOT NULL THEN 0 ELSE NULL END) as expected_sum_amount") +
                                " , ip.id_status " +
                                " , prod.code product_code, prod.name product_name, pt.id product_type_id, pt.short_code product_type_short_code, prod.id_status product_id_status " +
                                " FROM inventory_position ip " +
                                " LEFT JOIN product prod ON ip.id_product = prod.id " +
                                " LEFT JOIN product_type pt ON prod.id_product_type = pt.id " +
                                " LEFT JOIN v_inventory_position_sum_amount v_ip on v_ip.id_inventory_position = ip.id " +
                                " LEFT JOIN v_inventory_position_expected_sum_amount v_ip_expected on v_ip_expected.id_inventory_position = ip.id " +
                                " WHERE id_inventory_head = @id_inventory_head " +
                                (productId != null ? " AND ip.id_product = @id_product " : "") +
                                (!showExpectedAmounts ? " AND sum_amount IS NOT NULL AND sum_amount > 0" : " ") +
                                " ORDER BY ip.id ASC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
            // @id_product is added only when the product filter is in the SQL.
            if (productId != null) command.Parameters.AddWithValue("@id_product", productId);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var responsePackage = new ResponseInventoryPosition();
                    responsePackage.id = DbCommHelper.GetIntFromReader(reader, "id");
                    responsePackage.inventory_head_id = DbCommHelper.GetIntFromReader(reader, "id_inventory_head");
                    responsePackage.product_id = DbCommHelper.GetIntFromReader(reader, "id_product");
                    responsePackage.sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "sum_amount");
                    responsePackage.expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "expected_sum_amount");
                    responsePackage.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                    responsePackage.product_code = DbCommHelper.GetStringFromReader(reader, "product_code");
                    responsePackage.product_name = DbCommHelper.GetStringFromReader(reader, "product_name");
                    responsePackage.product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type_id");
                    responsePackage.product_type_short_code = DbCommHelper.GetStringFromReader(reader, "product_type_short_code");
                    responsePackage.product_id_status = DbCommHelper.GetIntFromReader(reader, "product_id_status");
                    responseInventoryPositions.Add(responsePackage);
                }
            }

            return responseInventoryPositions;
        }

        /// <summary>
        /// Returns the log entries of a position, newest date_time first, with product, serial,
        /// location and worker names joined in. On a failure the error is logged as fatal and the
        /// entries read so far are returned, which may be an empty list.
        /// </summary>
        public List<ResponseInventoryPositionHistory> getInventoryPositionHistory(int inventoryPositionId, SqlCommand command)
        {
            List<ResponseInventoryPositionHistory> responseList = new List<ResponseInventoryPositionHistory>();

            try
            {
                command.CommandText = @"SELECT inventory_position_log.id, inventory_position_log.id_inventory_position, inventory_position_log.id_product, product.name product_name, product.code product_code, inventory_position_log.id_product_serial, 
                                        product_serial.serial, inventory_position_log.id_location, location.name location_name, location.code location_code, inventory_position_log.amount_change, inventory_position_log.sum_amount, 
                                        inventory_position_log.id_worker, worker.full_name, inventory_position_log.date_time
                                        FROM inventory_position_log
                                        LEFT JOIN location ON location.id = inventory_position_log.id_location
                                        LEFT JOIN product ON product.id = inventory_position_log.id_product
                                        LEFT JOIN product_serial on product_serial.id = inventory_position_log.id_product_serial
                                        LEFT JOIN worker ON worker.id = inventory_position_log.id_worker
                                        WHERE inventory_position_log.id_inventory_position = @id_inventory_position
                                        ORDER BY inventory_position_log.date_time DESC";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_inventory_position", inventoryPositionId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ResponseInventoryPositionHistory responseObject
                            = new ResponseInventoryPositionHistory
                            {
                                id = DbCommHelper.GetIntFromReader(reader, "id"),
                                id_inventory_position = DbCommHelper.GetIntFromReader(reader, "id_inventory_position"),
                                id_product = DbCommHelper.GetIntFromReader(reader, "id_product"),
                                product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                                product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                                id_product_serial = DbCommHelper.GetIntNullableFromReader(reader, "id_product_serial"),
                                product_serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                                id_location = DbCommHelper.GetIntFromReader(reader, "id_location"),
                                location_name = DbCommHelper.GetStringFromReader(reader, "location_name"),
                                location_code = DbCommHelper.GetStringFromReader(reader, "location_code"),
                                amount_change = DbCommHelper.GetDecimalFromReader(reader, "amount_change"),
                                sum_amount = DbCommHelper.GetDecimalFromReader(reader, "sum_amount"),
                                id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                                worker_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                                date_time = DbCommHelper.GetDateTimeFromReader(reader, "date_time")
                            };
                        responseList.Add(responseObject);
                    }
                }
            }
            catch (Exception e)
            {
                string message = CommonFunctions.getAllExceptions(e);
                Log.Fatal("getInventoryPositionHistory - error: " + message);
            }

            return responseList;
        }

        /// <summary>
        /// Decides whether expected amounts may be shown for a head to a worker. A missing head or
        /// a NULL phase counts as INVENTARISATION_PHASE_1. Phase 2 always allows it. Phase 1 allows
        /// it only when the worker's setting for the head's document setting is true. Any other
        /// phase refuses.
        /// </summary>
        private static bool isAllowedToViewExpectedAmounts(SqlCommand command, int id_inventory_head, int worker_id)
        {
            bool allowedToView = false;

            bool showExpectedAmounts = false;
            int phase = EnumStatus.INVENTARISATION_PHASE_1;

            // The phase is read first, because the worker setting is consulted only in phase 1.
            command.CommandText = "SELECT id_inventory_phase FROM inventory_head WHERE id = @id_inventory_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
            object result = command.ExecuteScalar();

            if (result != null && result != DBNull.Value)
            {
                phase = Convert.ToInt32(result);
            }

            if (phase == EnumStatus.INVENTARISATION_PHASE_1)
            {
                // The filter on worker_setting.id_worker turns the LEFT JOIN into a match that
                // needs a setting row. When the worker has no setting for the head's document
                // setting, ExecuteScalar returns null and showExpectedAmounts stays false.
                command.CommandText = " SELECT inventory_show_expected_amounts FROM inventory_head " +
                                      "LEFT JOIN worker_setting ON inventory_head.id_document_erp_setting = worker_setting.id_document_erp_setting " +
                                      "WHERE inventory_head.id = @id_inventory_head " +
                                      "	AND worker_setting.id_worker = @id_worker ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_inventory_head", id_inventory_head);
                command.Parameters.AddWithValue("@id_worker", worker_id);
                result = command.ExecuteScalar();

                if (result != null)
                {
                    showExpectedAmounts = Convert.ToBoolean(result);
                }
            }

            //nasteti parametri, ki nam dejo dovolj, da se izpisejo pricakovane vrednosti v vseh fazah
            if (phase == EnumStatus.INVENTARISATION_PHASE_2
                || (phase == EnumStatus.INVENTARISATION_PHASE_1 && showExpectedAmounts))
            {
                allowedToView = true;
            }

            return allowedToView;
        }

        /// <summary>
        /// Removes the counts of the listed details and reports how many ids were handled, the
        /// remaining sum of the parent position and whether that position was deleted. Details with
        /// a positive expected amount are kept with amount 0. All other listed details are deleted
        /// and logged.
        /// </summary>
        internal ResponseInventoryPositionDetail deleteInventoryPositionDetails(SqlCommand command, Domain.Android.Request.RequestInventoryPositionDetailIds requestPositionDetails, long transactionId)
        {
            try
            {
                var status = new ResponseInventoryPositionDetail();
                int affectedRows = 0;
                int lastDeletedPositionDetailParentId = -1;
                bool isExpectedAmountNull = true;


                foreach (int currentId in requestPositionDetails.inventoryPositionDetailIds)
                {
                    // The parent is looked up once, from the first id of the list. All later ids
                    // are assumed to belong to that same position, because only that position's
                    // sum and remaining details are checked afterwards. An empty list leaves it at
                    // -1 and skips the final checks.
                    if (lastDeletedPositionDetailParentId == -1) lastDeletedPositionDetailParentId = getParentPositionForInventoryDetail(command, requestPositionDetails.inventoryPositionDetailIds[0]);

                    // COALESCE plus the > 0 test treat a NULL expectation and an expectation of
                    // exactly 0 the same way, so both lead to deletion.
                    command.CommandText = "SELECT COALESCE(expected_amount, 0) expected_amount from inventory_position_detail WHERE id = @currentId";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@currentId", currentId);

                    object result = command.ExecuteScalar();

                    if (result != null && Convert.ToDecimal(result) > 0)
                    {
                        isExpectedAmountNull = false;
                    }
                    else
                    {
                        isExpectedAmountNull = true;
                    }

                    if (isExpectedAmountNull)
                    {
                        // The detail is read before deletion so the log entry can record its
                        // previous amount and serial; expected values are not needed, so false is
                        // passed.
                        var prevPosition = getInventoryPositionDetail(command, currentId, false);
                        if (prevPosition == null) prevPosition = new ResponseInventoryPositionDetail(); //position new

                        var product_id = getInventoryPositionProductId(command, lastDeletedPositionDetailParentId);
                        // The change is the negative of the previous amount. Example: a detail
                        // with amount 4 logs change -4, and detail_amount becomes 0. A null
                        // previous amount logs change 0, and detail_amount stays null because null
                        // plus a number is null.
                        Domain.Android.Request.RequestInventoryPosition pos = new Domain.Android.Request.RequestInventoryPosition() { id_product = product_id, change_amount = (prevPosition?.detail_amount ?? 0) * -1 };

                        prevPosition.detail_amount += pos.change_amount;
                        // The logged position sum is reduced only when the detail has a serial.
                        if (!string.IsNullOrEmpty(prevPosition.serial)) prevPosition.position_sum_amount += pos.change_amount; // sum amount se spremeni
                        command.CommandText = "DELETE FROM inventory_position_detail WHERE id = @currentId";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@currentId", currentId);
                        command.ExecuteNonQuery();
                        // The log is written after the DELETE, using the values captured before
                        // it.
                        CommonFunctions.inventoryPositionLog(prevPosition, pos, requestPositionDetails.id_worker, command);
                    }
                    else
                    {
                        // Details with a positive expected amount keep their row so the
                        // expectation survives; only the counted amount is set to 0. No log entry
                        // is written here, and changed and idt are left as they were.
                        command.CommandText = "UPDATE inventory_position_detail SET amount = 0 WHERE id = @currentId";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@currentId", currentId);
                        command.ExecuteNonQuery();
                    }

                    // Every id in the list is counted, whether it was deleted or zeroed.
                    affectedRows++;
                }

                status.affectedRows = affectedRows;

                if (lastDeletedPositionDetailParentId != -1)
                {
                    // The sum is read after all deletions, so it reflects what remains on the
                    // parent.
                    status.positionSumAmount = getInventoryPositionSumAmount(command, lastDeletedPositionDetailParentId);

                    if (countInventoryPositionDetails(command, lastDeletedPositionDetailParentId) == 0)
                        status.parentPositionDeleted = deleteInventoryPosition(command, lastDeletedPositionDetailParentId);
                    else
                        status.parentPositionDeleted = false;
                }

                return status;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Handles one scan or count. It finds the existing position and detail for the request or
        /// creates them, writes the new amount, and returns the detail as stored. A null request
        /// returns null. The returned detail has id -2 when a zero amount removed it.
        /// </summary>
        public ResponseInventoryPositionDetail insertOrUpdateInventoryPosition(SqlCommand command, long transactionId, int workerId, Domain.Android.Request.RequestInventoryPosition position)
        {
            if (position == null)
            {
                return null;
            }

            // The product type chooses the branches below: types 3 and 4 restrict duplicate
            // serials, and types 1, 2 and 3 change how amounts and due dates are written.
            int productType = CommonFunctions.GetProductType(position.id_product, command);

            decimal currentAmount;

            // When the request lacks a position id or a detail id, the method looks for an
            // existing detail with the same head, product, location, serial text and SSCC. A
            // missing SSCC matches only details without one. A known position id narrows the
            // search further.
            if (!position.id.HasValue || !position.document_position_detail_id.HasValue)
            {
                command.CommandText =
                    @"
                                        SELECT 
                                            inventory_position_detail.id_inventory_position as id_position, 
                                            inventory_position_detail.id as id_detail,
                                            inventory_position_detail.amount
                                        FROM 
                                            inventory_position 
                                        JOIN 
                                            inventory_position_detail ON inventory_position.id = inventory_position_detail.id_inventory_position 
                                        LEFT JOIN 
                                            product_serial ON id_product_serial = inventory_position_detail.id_product_serial 
                                        WHERE 
                                            inventory_position.id_inventory_head = @id_inventory_head 
                                            AND inventory_position.id_product = @id_product 
                                            AND inventory_position_detail.id_location = @id_location" +
                                    (position.serial != null ? " AND product_serial.serial = @product_serial \r\n" +
                                    @"                                               AND inventory_position_detail.id_product_serial = product_serial.id" : " AND product_serial.serial IS NULL") +
                                    (position.id_sscc != null ? " AND inventory_position_detail.id_sscc = @id_sscc " : " AND inventory_position_detail.id_sscc IS NULL") +
                                    (position.id != null ? " AND inventory_position.id = @id_inventory_position " : "");

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_inventory_head", position.id_inventory_head);
                command.Parameters.AddWithValue("@id_product", position.id_product);
                command.Parameters.AddWithValue("@id_location", position.id_location);
                if (position.id_sscc != null)
                    command.Parameters.AddWithValue("@id_sscc", position.id_sscc);
                if (position.serial != null)
                {
                    command.Parameters.AddWithValue("@product_serial", position.serial);
                }
                if (position.id.HasValue)
                {
                    command.Parameters.AddWithValue("@id_inventory_position", position.id);
                }
                // Only the first matching row is used.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        position.id = DbCommHelper.GetIntFromReader(reader, "id_position");
                        position.document_position_detail_id = DbCommHelper.GetIntFromReader(reader, "id_detail");
                        decimal? amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount");
                        // The found detail's amount is added to new_amount, so the later write
                        // stores the running total. Example: 5 already counted and 3 scanned now
                        // gives new_amount 8, and 8 is written to the detail.
                        if (amount != null)
                            position.new_amount += (decimal)amount;

                    }
                }
            }

            currentAmount = 0;
            if (position.document_position_detail_id.HasValue)
            {
                // Ni nova pozicija
                currentAmount = getInventoryPositionDetailAmount(command, position.document_position_detail_id);
            }

            int inventoryPositionDetailId = -1;

            // No position was given or found, so a position and its first detail are created with
            // new_amount.
            if (!position.id.HasValue)
            {

                position.id = insertInventoryPosition(command, transactionId, position);
                inventoryPositionDetailId = insertInventoryPositionDetail(command, transactionId, position, workerId);
            }
            else
            {
                // True when the request has no serial or its serial is already on this position.
                // For types 3 and 4 that always throws, including when no serial was given.
                if (checkIfProductSerialExistsOnInventoryPositionDetails(command, position, productType))
                {
                    if (productType == 3 || productType == 4)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT, null);
                    }

                    // A detail is inserted first when none was identified, then updated with the
                    // same amount so the due date and zero-amount rules of
                    // updateInventoryPositionDetail still apply.
                    if (position.document_position_detail_id == null) position.document_position_detail_id = insertInventoryPositionDetail(command, transactionId, position, workerId);
                    inventoryPositionDetailId = updateInventoryPositionDetail(command, transactionId, (int)position.document_position_detail_id, position.new_amount, position.serial_due_date_dt, productType, position.id_inventory_head, workerId);
                    // -1 means the detail, and its position when left empty, were deleted because
                    // the amount became zero. The client receives id -2 as the marker for that case.
                    if (inventoryPositionDetailId == -1)
                    {
                        //avtomatsko se je zbrisala pozicija
                        ResponseInventoryPositionDetail deletedResponse = new ResponseInventoryPositionDetail();
                        deletedResponse.id = -2;
                        return deletedResponse;
                    }
                }
                else
                {
                    // The request's serial is not yet on the position. A known detail is updated;
                    // otherwise a new detail is inserted. If the update removes a zeroed detail it
                    // returns -1, the read-back below finds no row, and null is returned.
                    if (position.document_position_detail_id != null)
                    {
                        inventoryPositionDetailId = updateInventoryPositionDetail(command, transactionId, (int)position.document_position_detail_id, position.new_amount, position.serial_due_date_dt, productType, position.id_inventory_head, workerId);
                    }
                    else
                    {
                        inventoryPositionDetailId = insertInventoryPositionDetail(command, transactionId, position, workerId);
                    }
                }
            }

            // The permission is checked after all writes, and the detail is read back so the
            // response reflects stored values and view-computed sums.
            bool showExpectedAmount = isAllowedToViewExpectedAmounts(command, position.id_inventory_head, workerId);

            var responseDetail = getInventoryPositionDetail(command, inventoryPositionDetailId, showExpectedAmount);

            return responseDetail;
        }

        /// <summary>
        /// Returns the owning position id of a detail, or -1 when the detail does not exist.
        /// updateInventoryPositionDetail uses that -1 to leave a missing detail untouched.
        /// </summary>
        private int getParentPositionForInventoryDetail(SqlCommand command, int detailId)
        {
            command.CommandText = "SELECT id_inventory_position FROM inventory_position_detail ipd WHERE ipd.id = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", detailId);

            object result = command.ExecuteScalar();

            if (result != null) return Convert.ToInt32(result);
            else return -1;
        }

        /// <summary>
        /// Counts the details still attached to a position. Callers use a result of 0 to decide
        /// whether to delete the position.
        /// </summary>
        private int countInventoryPositionDetails(SqlCommand command, int positionId)
        {
            command.CommandText = "SELECT COUNT(id) FROM inventory_position_detail " +
                                  " WHERE id_inventory_position = @id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", positionId);

            object result = command.ExecuteScalar();

            if (result != null) return Convert.ToInt32(result);
            else return -1;
        }

        //----------------------------------------------
        // POZICIJE/ARTIKLI ZA DOKUMENT
        //--------------

        public bool checkIfProductOnInventoryDocument(int inventory_head_id, int product_id, SqlCommand command)
        {
            // Returns true when at least one position of the head holds the product. Any failure
            // is rethrown with the head id and the original message.
            try
            {
                command.CommandText = @" SELECT COUNT(id_product) 
                                FROM inventory_position 
                                WHERE id_product = @product_id 
                                AND id_inventory_head = @inventory_head_id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@product_id", product_id);
                command.Parameters.AddWithValue("@inventory_head_id", inventory_head_id);
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
            catch (Exception ex)
            {
                throw new Exception("Error while getting the number of positions for product on inventory head" + inventory_head_id.ToString() + " Message:" + ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Seeds a head with one product from current stock. It creates one position for each
        /// distinct location and SSCC combination of that product under the head's root location.
        /// Each stock row becomes a detail with expected_amount set to the stock amount and no
        /// counted amount. Example: stock of 2 and 3 at location A with two serials and 5 at
        /// location B gives two positions, the first with two details. No active stock inserts
        /// nothing and still returns true.
        /// </summary>
        public bool insertInventoryDocumentPositionsForProduct(int inventoryHeadId, int productId, long transactionId, SqlCommand command)
        {
            try
            {
                // The head's root location limits which stock rows are read.
                int rootLocationId = getRootLocationForInventoryHeadId(inventoryHeadId, command);
                List<InventoryActiveStock> activeStocksForProduct = getActiveStockForProduct(rootLocationId, productId, command);

                foreach (InventoryActiveStock activeStock in activeStocksForProduct)
                {
                    command.CommandText =
                        " INSERT INTO inventory_position" +
                        "(id_inventory_head, id_product, id_status, idt) " +
                        " OUTPUT INSERTED.id " +
                        " VALUES (@id_inventory_head, @id_product, @id_status, @idt)";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_inventory_head", inventoryHeadId);
                    command.Parameters.AddWithValue("@id_product", activeStock.id_product);
                    command.Parameters.AddWithValue("@id_status", EnumStatus.INVENTORY_POSITION_STATUS_ACTIVE);
                    command.Parameters.AddWithValue("@idt", transactionId);

                    int positionId = Convert.ToInt32(command.ExecuteScalar());

                    foreach (InventoryActiveStockDetail stockDetail in activeStock.details)
                    {
                        // changed and amount are not set here, so seeded details count as
                        // uncounted and stay out of items_affected and the recent lists until a
                        // worker counts them.
                        command.CommandText =
                            " INSERT INTO inventory_position_detail" +
                            "(id_inventory_position, expected_amount, id_product_serial, id_location, id_stock, id_sscc, idt) " +
                            " VALUES (@id_inventory_position, @expected_amount, @id_product_serial, @id_location, @id_stock, @id_sscc, @idt)";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_inventory_position", positionId);
                        command.Parameters.AddWithValue("@expected_amount", stockDetail.amount);
                        command.Parameters.AddWithValue("@id_product_serial", stockDetail.id_product_serial == null ? DBNull.Value : (object)(stockDetail.id_product_serial));
                        command.Parameters.AddWithValue("@id_location", activeStock.id_location);
                        command.Parameters.AddWithValue("@id_stock", stockDetail.id_stock);
                        command.Parameters.AddWithValue("@id_sscc", stockDetail.id_sscc ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@idt", transactionId);

                        command.ExecuteNonQuery();
                    }
                }

                return true;
            }
            catch(Exception ex)
            {
                throw new Exception("Error in insertInventoryDocumentPositionsForProduct: " + ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Loads stock with a positive amount for one active product at locations under the given
        /// root. It groups the rows by product, location and SSCC in two passes: the first pass
        /// creates one empty group per combination, the second adds each stock row as a detail of
        /// its group.
        /// </summary>
        public List<InventoryActiveStock> getActiveStockForProduct(int rootlocationId, int productId, SqlCommand command)
        {
            command.CommandText = "SELECT s.amount, s.id_product, s.id_location, s.id, ps.id id_product_serial, s.id_sscc \r\n" +
                                    "FROM stock s \r\n" +
                                    "JOIN location l ON l.id = s.id_location \r\n" +
                                    "JOIN product p on s.id_product = p.id \r\n" +
                                    "LEFT JOIN product_serial ps ON s.id_product_serial = ps.id\r\n" +
                                    "WHERE l.id_location_root = @id_warehouse \r\n" +
                                    "AND s.amount > 0 \r\n" +
                                    "AND p.id_status = @product_active \r\n" +
                                    "AND p.id = @id_product";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_warehouse", rootlocationId);
            command.Parameters.AddWithValue("@product_active", EnumStatus.PRODUCT_ACTIVE);
            command.Parameters.AddWithValue("@id_product", productId);

            DataTable dt = new DataTable("StockTable");
            // SqlDataAdapter fills the table from the command and closes its own reader, so the
            // command is free again when the loops run.
            using (var da = new SqlDataAdapter(command)) { da.Fill(dt); }

            var activeStocksWithPartialInfo = new List<InventoryActiveStock>();

            foreach (DataRow currStock in dt.Rows)
            {
                // id_sscc is compared as int?, so two rows without an SSCC fall into the same
                // group. The id_product and id_location casts expect non-null values.
                var stockAlreadyInList = activeStocksWithPartialInfo.FirstOrDefault(element =>
                    element.id_product == (int)currStock["id_product"] &&
                    element.id_location == (int)currStock["id_location"] &&
                    element.id_sscc == currStock.Field<int?>("id_sscc"));

                if (stockAlreadyInList == null)
                {
                    activeStocksWithPartialInfo.Add(new InventoryActiveStock()
                    {
                        id_location = (int)currStock["id_location"],
                        id_product = (int)currStock["id_product"],
                        id_sscc = (currStock["id_sscc"] != DBNull.Value) ? (int?)(currStock["id_sscc"]) : null,
                        details = new List<InventoryActiveStockDetail>()
                    });
                }
            }

            foreach (DataRow currStock in dt.Rows)
            {
                // First cannot fail here, because the first pass created a group for every row.
                var stockAlreadyInList = activeStocksWithPartialInfo.First(element =>
                    element.id_product == (int)currStock["id_product"] &&
                    element.id_location == (int)currStock["id_location"] &&
                    element.id_sscc == currStock.Field<int?>("id_sscc"));

                stockAlreadyInList.details.Add(new InventoryActiveStockDetail()
                {
                    amount = Convert.ToDecimal(currStock["amount"]),
                    id_product_serial = (currStock["id_product_serial"] != DBNull.Value) ? (int?)(currStock["id_product_serial"]) : null,
                    id_stock = (currStock["id"] != DBNull.Value) ? (int?)(currStock["id"]) : null,
                    id_sscc = (currStock["id_sscc"] != DBNull.Value) ? (int?)(currStock["id_sscc"]) : null
                });
            }


            return activeStocksWithPartialInfo;
        }

        /// <summary>
        /// Returns the id_location of the head. A missing head throws, and every error is rethrown
        /// with the head id and the original message.
        /// </summary>
        private static int getRootLocationForInventoryHeadId(int inventory_head_id, SqlCommand command)
        {
            int rootLocationId = -1;

            try
            {
                command.CommandText = @" SELECT id_location 
                            FROM inventory_head 
                            WHERE id = @inventory_document_id ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@inventory_document_id", inventory_head_id);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        rootLocationId = DbCommHelper.GetIntFromReader(reader, "id_location");
                    }
                    else
                    {
                        throw new Exception("No data on root location for document");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error while getting root location of inventory document with id:" + inventory_head_id.ToString() + " Message:" + ex.Message, ex.InnerException);
            }

            return rootLocationId;
        }

        /// <summary>
        /// Clears the count of every detail in the head whose SSCC has the given code: amount
        /// becomes NULL and changed becomes 0. Returns the number of rows changed. Afterwards
        /// isSSCCAlreadyInventoried returns false for that code, and the statistics no longer
        /// include those details.
        /// </summary>
        internal int RemoveSSCCFromInventory(int inventory_head_id, string sscc, SqlCommand command)
        {
            int rowsAffected = -1;
            try
            {
                command.CommandText = @" UPDATE ipd
                                        SET ipd.amount = NULL,
                                        changed = 0
                                        FROM inventory_position_detail ipd WITH (NOLOCK)
                                        INNER JOIN inventory_position ip WITH (NOLOCK)
                                            ON ipd.id_inventory_position = ip.id
                                        INNER JOIN sscc s WITH (NOLOCK)
                                            ON s.id = ipd.id_sscc
                                        WHERE ip.id_inventory_head = @inventory_document_id
                                          AND s.code = @sscc_code;
                                        ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@inventory_document_id", inventory_head_id);
                command.Parameters.AddWithValue("@sscc_code", sscc);

                rowsAffected = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception("Error in RemoveSSCCFromInventory:" + inventory_head_id.ToString() + " Message:" + ex.Message, ex.InnerException);
            }

            return rowsAffected;
        }

        /// <summary>
        /// Returns true when any detail of the head with the given SSCC code is marked changed = 1.
        /// ExecuteScalar returns null when no row matches, and the method then returns false.
        /// </summary>
        internal bool isSSCCAlreadyInventoried(Domain.Android.Request.RequestInventorySscc requestInventorySscc, SqlCommand command)
        {
            try
            {
                command.CommandText = @"
                    SELECT 1
                    FROM inventory_position_detail ipd
                    JOIN inventory_position ip ON ipd.id_inventory_position = ip.id
                    JOIN sscc s ON s.id = ipd.id_sscc
                    WHERE ip.id_inventory_head = @inventory_document_id
                        AND ipd.changed = @changed
                        AND s.code = @sscc_code
                        AND ipd.id_sscc IS NOT NULL";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@inventory_document_id", requestInventorySscc.id_document_head);
                command.Parameters.AddWithValue("@changed", 1);
                command.Parameters.AddWithValue("@sscc_code", requestInventorySscc.sscc);

                object result = command.ExecuteScalar();

                return (result != null);
            }
            catch (Exception e)
            {
                throw new Exception($"Error in isSSCCAlreadyInventoried: {requestInventorySscc.id_document_head} Message: {e.Message}", e);
            }
        }
    }
}
