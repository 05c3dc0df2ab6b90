/*
 * Provides database helpers for document, inventory and picking positions. They look up root
 * warehouses, save and read position notes, check position amounts, and step between positions.
 * Other helpers relink cargo positions to prepared picking orders and split cargo details into new
 * order-linked positions. Every method works on the caller's SqlCommand and overwrites its
 * CommandText and Parameters, so the command is shared state and its calls must run one after
 * another, each reader closed before the next statement. getDocumentRootLocationId feeds
 * getOrdersForProduct, whose items give the picking position and detail ids that the
 * position-creation and detail-creation helpers take.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Data.DatabaseClasses.Base;
using WMS.Domain.Exceptions;
using static WMS.WebService.Android.BusinessLogic.DocumentHeadMethods;
//using WMS.WebService.Android.BusinessLogic.LabelMethods;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;
using static WMS.WebService.Android.BusinessLogic.DocumentPositionMethods;
using System.Linq;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Reads the root location of the document head's source and destination locations. The
        /// LEFT JOINs keep the head row even when a location is unset, so that side comes back
        /// null. An unknown head id gives no row, and a CargoRootLocations with untouched fields is
        /// returned, which getOrdersForProduct then rejects when neither field has a value.
        /// </summary>
        internal CargoRootLocations getDocumentRootLocationId(SqlCommand command, int cargo_document_head_id)
        {
            command.CommandText = @"SELECT l_from.id_location_root root_from, l_to.id_location_root root_to FROM document_head dh
                                    LEFT JOIN Location l_from on l_from.id = dh.id_location_from 
                                    LEFT JOIN Location l_to on l_to.id = dh.id_location_to 
                                    WHERE dh.id = @cargo_document_head_id";
            // The command is reused across calls, so parameters left from the previous statement
            // must be removed before adding new ones with possibly the same names.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@cargo_document_head_id", cargo_document_head_id);

            var wh = new CargoRootLocations();
            // The using block closes the reader before returning, so the caller can run the next
            // statement on the same command and connection.
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    wh.id_root_location_from = DbCommHelper.GetIntNullableFromReader(reader, "root_from");
                    wh.id_root_location_to = DbCommHelper.GetIntNullableFromReader(reader, "root_to");
                }
            }
            return wh;
        }

        /// <summary>
        /// Same lookup as getDocumentRootLocationId, but for a picking_head row. A missing head
        /// likewise yields an unfilled CargoRootLocations.
        /// </summary>
        internal CargoRootLocations getPickingDocumentRootLocationId(SqlCommand command, int picking_document_head_id)
        {
            command.CommandText = 
                $" SELECT l_from.id_location_root root_from, l_to.id_location_root root_to "+
                $" FROM picking_head ph "+
                $" LEFT JOIN Location l_from on l_from.id = ph.id_location_from "+
                $" LEFT JOIN Location l_to on l_to.id = ph.id_location_to "+
                $" WHERE ph.id = @picking_document_head_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_document_head_id", picking_document_head_id);

            var wh = new CargoRootLocations();
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    wh.id_root_location_from = DbCommHelper.GetIntNullableFromReader(reader, "root_from");
                    wh.id_root_location_to = DbCommHelper.GetIntNullableFromReader(reader, "root_to");
                }
            }
            return wh;
        }

        /// <summary>
        /// Upserts the single note row of a document position with MERGE: it updates the note when
        /// a row for the position exists and inserts one otherwise. Either branch affects one row,
        /// so true means the note was written.
        /// </summary>
        internal static bool InsertDocumentPositionNote(SqlCommand command, int document_position_id, string document_position_note)
        {
            command.CommandText = @"MERGE document_position_note AS target
                                    USING(VALUES(@id_document_position))
                                    AS SOURCE(id_document_position)
                                    ON target.id_document_position = source.id_document_position
                                    WHEN MATCHED THEN
                                    UPDATE SET note = @note
                                    WHEN NOT MATCHED THEN
                                    INSERT (id_document_position, note) VALUES (@id_document_position, @note);";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_position", document_position_id);
            command.Parameters.AddWithValue("@note", document_position_note);

            return (command.ExecuteNonQuery() == 1);
        }


        /// <summary>
        /// Saves the position note and, when the document's setting
        /// SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS is 1, also appends that note to
        /// the document head note. Only the first row of the joined lookup is read.
        /// </summary>
        internal static bool InsertDocumentPositionNote(SqlCommand command, int document_position_id, string document_position_note, int worker_id)
        {
            // These defaults mean that when the lookup finds no row, the head-note branch is
            // skipped and only the position note is saved.
            int enabled_int = 0;
            string document_note = "";
            int document_head_id = 0;
            try
            {
                // Every join is a LEFT JOIN and the setting type sits in the join condition, so a
                // row comes back for any existing position even when the head has no such setting
                // or no note. Several note rows for one head would give several rows, and only the
                // first one is read.
                command.CommandText = @"SELECT document_setting.int_value, document_note.message, document_head.id FROM document_position
                                        LEFT JOIN document_head ON document_head.id = document_position.id_document_head
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting  
                                        LEFT JOIN document_setting ON document_setting.id_document_erp_setting = document_erp_setting.id AND document_setting.id_setting_type = @id_setting_type
                                        LEFT JOIN document_note on document_note.id_document_head = document_head.id
                                        WHERE document_position.id = @id_document_position";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_position", document_position_id);
                command.Parameters.AddWithValue("@id_setting_type", WMS.Domain.IFC.DOCUMENT_SETTING.SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS);
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        var checker = DbCommHelper.GetIntFromReader(reader, "int_value");
                        enabled_int = DbCommHelper.GetIntFromReader(reader, "int_value");
                        document_note = DbCommHelper.GetStringFromReader(reader, "message");
                        // With no document_note row the message column is null. It is turned into
                        // an empty string so the Contains and IsNullOrEmpty tests below work.
                        if (document_note == null)
                        {
                            document_note = "";
                        }
                        var h = DbCommHelper.GetIntFromReader(reader, "id");
                        document_head_id = DbCommHelper.GetIntFromReader(reader, "id");
                    }
                }
                // The head note is extended only when the setting value is 1, the head was found,
                // and the head note does not already contain the position note. Example: head note
                // "A" and position note "B" give "A; B". Saving "B" again finds it already present
                // and leaves the head note alone. An empty position note is always "contained", so
                // it is never appended.
                if( enabled_int == 1 && !document_note.Contains(document_position_note) && document_head_id > 0)
                {
                    if (string.IsNullOrEmpty(document_note))
                    {
                        document_note = document_position_note;
                    }
                    else
                    {
                        document_note = document_note + "; " + document_position_note;
                    }
                    // mergeDocumentNote receives the same command and overwrites its text and
                    // parameters. That is why the MERGE below sets both again instead of relying
                    // on the earlier state.
                    ResponseNote response = BusinessLogic.DocumentHeadMethods.DatabaseAccess.mergeDocumentNote(command, document_head_id, worker_id, document_note);
                }



                // Same upsert as the three-argument overload. It runs whether or not the head note
                // was changed.
                command.CommandText = @"MERGE document_position_note AS target
                                    USING(VALUES(@id_document_position))
                                    AS SOURCE(id_document_position)
                                    ON target.id_document_position = source.id_document_position
                                    WHEN MATCHED THEN
                                    UPDATE SET note = @note
                                    WHEN NOT MATCHED THEN
                                    INSERT (id_document_position, note) VALUES (@id_document_position, @note);";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_position", document_position_id);
                command.Parameters.AddWithValue("@note", document_position_note);
                return (command.ExecuteNonQuery() == 1);
            }
            catch(Exception e)
            {
                throw e;
            }
            
        }

        /// <summary>
        /// Returns the note of a document position, or an empty string when the position has no
        /// note row.
        /// </summary>
        internal static string GetDocumentPositionNote(SqlCommand command, int document_position_id)
        {
            command.CommandText = @"SELECT Note FROM document_position_note WHERE id_document_position = @id_document_position";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_position", document_position_id);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    return DbCommHelper.GetStringFromReader(reader, "Note");
                }
            }
            return "";
        }

        /// <summary>
        /// Function that checks if all positions on document body have amount.
        /// --> bool val = true (all have amount)
        /// --> bool val = false (1 or more positions without amount)
        /// </summary>
        /// <param name="command"></param>
        /// <param name="documentHeadId"></param>
        /// <returns></returns>
        internal static ResponseBoolean CheckIfAllPositionsHaveAmount(SqlCommand command, int documentHeadId)
        {
            // The default false is what the caller gets if the query throws, because the exception
            // is only logged. A failure therefore looks the same as "some position lacks an
            // amount".
            var response = new ResponseBoolean()
            {
                boolVal = false
            };

            try
            {
                // Selects detail rows of the head whose amount is null or zero. A position with no
                // detail row yields a null amount through the LEFT JOIN, and a head with no
                // positions yields one all-null row, so both count as missing an amount. A head id
                // that does not exist yields no rows and so returns true.
                command.CommandText = @"SELECT dpd.amount 
                                        FROM document_head dh
                                        LEFT JOIN document_position dp ON dp.id_document_head = dh.id
                                        LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                                        WHERE dh.id = @documentHeadId AND (dpd.amount IS NULL OR dpd.amount = 0)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                using (var reader = command.ExecuteReader())
                {
                    // if reader has rows that means that 1 or more position has no amount
                    if (reader.Read())
                    {
                        response.boolVal = false;
                    }
                    // if reader has no rows that means all positions have amount
                    else
                    {
                        response.boolVal = true;
                    }
                }
            }
            catch (Exception e)
            {
                Serilog.Log.Fatal("CheckIfAllPositionsHaveAmount -> error: " + e.Message);
            }

            return response;

        }

        /// <summary>
        ///     Method returns true if there is at least one document position that has the amount
        /// associated to it.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="documentHeadId"></param>
        ///          
        /// <returns></returns>
        internal static ResponseBoolean checkIfAnyPositionHasAmount(SqlCommand command, int documentHeadId)
        {
            // As with CheckIfAllPositionsHaveAmount, the false default is returned both when
            // nothing qualifies and when the query throws and is logged.
            var response = new ResponseBoolean()
            {
                boolVal = false
            };

            try
            {
                // Only strictly positive amounts count. Null, zero and negative amounts, and
                // positions without detail rows, all fail the filter.
                command.CommandText = @"SELECT dpd.amount 
                                        FROM document_head dh
                                        LEFT JOIN document_position dp ON dp.id_document_head = dh.id
                                        LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                                        WHERE dh.id = @documentHeadId AND dpd.amount > 0";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                using (var reader = command.ExecuteReader())
                {
                    // If there are more positions that have amount
                    if (reader.Read())
                    {
                        response.boolVal = true;
                    }
                    // If there are no positions that have amount
                    else
                    {
                        response.boolVal = false;
                    }
                }
            }
            catch (Exception e)
            {
                Serilog.Log.Fatal("checkIfAnyPositionHasAmount -> error: " + e.Message);
            }

            return response;

        }


        /// <summary>
        /// Inventory counterpart of InsertDocumentPositionNote. It upserts one note row per
        /// inventory position, and true means exactly one row was inserted or updated.
        /// </summary>
        internal static bool InsertInventoryPositionNote(SqlCommand command, int inventory_position_id, string inventory_position_note)
        {
            command.CommandText = @"MERGE inventory_position_note AS target
                                    USING(VALUES(@id_inventory_position))
                                    AS SOURCE(id_inventory_position)
                                    ON target.id_inventory_position = source.id_inventory_position
                                    WHEN MATCHED THEN
                                    UPDATE SET note = @note
                                    WHEN NOT MATCHED THEN
                                    INSERT (id_inventory_position, note) VALUES (@id_inventory_position, @note);";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_inventory_position", inventory_position_id);
            command.Parameters.AddWithValue("@note", inventory_position_note);

            return (command.ExecuteNonQuery() == 1);
        }

        /// <summary>
        /// Returns the inventory position's note, or an empty string when no note row exists.
        /// </summary>
        internal static string GetInventoryPositionNote(SqlCommand command, int inventory_position_id)
        {
            command.CommandText = @"SELECT Note FROM inventory_position_note WHERE id_inventory_position = @id_inventory_position";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_inventory_position", inventory_position_id);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    return DbCommHelper.GetStringFromReader(reader, "Note");
                }
            }
            return "";
        }

        /// <summary>
        /// Finds the position that lies move_by steps from the given one within the same head,
        /// ordered by id. Example: with ids 10, 12, 15, 20, current 12 and move_by 2, the inner
        /// query takes 15 and 20 and the outer query picks 20. With move_by 5 it still returns 20,
        /// the farthest available. When nothing lies in that direction, null is returned. The
        /// current id need not belong to the head, since only the id comparison is used.
        /// </summary>
        internal int? getNavigatedPositionId(SqlCommand command, int head_id, int document_position_id, int move_by)
        {
            if (move_by > 0)
            {
                // The TOP count is built into the SQL text from Math.Abs of an int, so only digits
                // are inserted. A move_by of int.MinValue makes Math.Abs throw OverflowException.
                command.CommandText = "SELECT TOP 1 id FROM " +
                    " (" +
                    "      SELECT TOP " + Math.Abs(move_by) + " id FROM document_position " +
                    "      WHERE " +
                    "       id_document_head = @id_document_head " +
                    "       AND id > @id_position "+
                    "      ORDER BY id ASC" +
                    " ) AS nav " +
                    " ORDER BY id DESC ";
            }
            else if (move_by < 0)
            {
                // Backward mirror of the query above: it takes the nearest |move_by| smaller ids
                // in descending order, then picks the smallest of them.
                command.CommandText = "SELECT TOP 1 id FROM " +
                    " (" +
                    "      SELECT TOP " + Math.Abs(move_by) + " id FROM document_position " +
                    "      WHERE " +
                    "       id_document_head = @id_document_head " +
                    "       AND id < @id_position "+
                    "      ORDER BY id DESC" +
                    " ) AS nav " +
                    " ORDER BY id ASC ";
            }
            else return document_position_id;

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", head_id);
            command.Parameters.AddWithValue("@id_position", document_position_id);
            var result = command.ExecuteScalar();

            // ExecuteScalar yields null when the query returns no rows, which becomes a null
            // result here.
            if (result != null) return Convert.ToInt32(result);
            else return null;
        }

        /// <summary>
        /// Reports whether the position already has a detail whose product serial matches the
        /// request's serial and whose position holds the requested product. A request without a
        /// serial counts as found.
        /// </summary>
        private bool checkIfProductSerialExistsOnDocumentPositionDetails(SqlCommand command, RequestDocumentPosition position, bool checkExistingDetailWithIncludedSSCC = true)
        {
            if (position.serial != null && !"".Equals(position.serial))
            {
                // This part of the query will give us the list of SSCC codes available in stock that are active.
                command.CommandText = @"SELECT 
	                                        dpd.id
                                        FROM document_position_detail dpd
                                        JOIN document_position dp ON dp.id = dpd.id_document_position
                                        LEFT JOIN product_serial ps ON ps.id = dpd.id_product_serial
                                        LEFT JOIN( 
                                            SELECT sscc.id, sscc.code, stock.id as stock_id
	                                        FROM stock WITH (NOLOCK)
	                                        JOIN sscc WITH (NOLOCK) on sscc.id = stock.id_sscc AND sscc.id_status = @sscc_status
                                                ) sscc ON COALESCE(dpd.id_stock_from, dpd.id_stock_to) = sscc.stock_id
                                        WHERE dp.id = @id_position
	                                        AND ps.serial = @serial
	                                        AND dp.id_product = @id_product";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@sscc_status", (int)EnumStockHeadStatus.Status.STOCK_PRODUCT_SCANNED);
                command.Parameters.AddWithValue("@id_position", position.id);
                command.Parameters.AddWithValue("@serial", position.serial);
                command.Parameters.AddWithValue("@id_product", position.id_product);

                using (var reader = command.ExecuteReader())
                {
                    // Any matching row is enough. The detail id itself is not read.
                    if (reader.Read())
                    {
                        return true;
                    }
                }
            }
            else
            {
                // A null or empty serial skips the query entirely and is treated as a match.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Relinks a cargo document position to the matching order. It follows the position's
        /// current picking position to a prepared picking head with the same ERP document number,
        /// then to the order position with the same ERP position number. The order head id is
        /// collected into allLinkedOrderIds, and the HashSet keeps each order once across repeated
        /// calls.
        /// </summary>
        internal void linkCargoWithOrderPosition(SqlCommand command, CargoDocumentDetails positionDetail, HashSet<int> allLinkedOrderIds)
        {
            int? orderId = null, orderPositionId = null, orderPositionDetailId = null;
            // TOP 1 has no ORDER BY, so when several order details match, the query does not
            // define which one is returned. A position with no match still gives one row through
            // the LEFT JOINs, with null order ids.
            command.CommandText = @"SELECT top 1 orderPosition.id_picking_head order_id, orderPosition.id order_position_id, orderPositionDetail.id order_position_detail_id FROM document_position
                                    LEFT JOIN document_position_detail ON document_position.id = document_position_detail.id_document_position
                                    LEFT JOIN picking_position cargoPosition ON cargoPosition.id = document_position.id_picking_position
                                    LEFT JOIN picking_head ON picking_head.erp_head = cargoPosition.erp_document_number AND picking_head.id_status = @document_status
                                    LEFT JOIN picking_position orderPosition ON orderPosition.erp_position_number = cargoPosition.erp_position_number AND orderPosition.id_picking_head = picking_head.id
                                    LEFT JOIN picking_position_detail orderPositionDetail ON orderPositionDetail.id_picking_position = orderPosition.id
                                    WHERE document_position.id = @position_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_status", (int)EnumDocumentStates.States.DOCUMENT_PREPARED);
            command.Parameters.AddWithValue("@position_id", positionDetail.position_id);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    orderPositionId = DbCommHelper.GetIntNullableFromReader(reader, "order_position_id");
                    orderPositionDetailId = DbCommHelper.GetIntNullableFromReader(reader, "order_position_detail_id");
                    orderId = DbCommHelper.GetIntNullableFromReader(reader, "order_id");
                }
            }

            // This update runs even when no order position was found. In that case DBNull replaces
            // the position's current picking position link.
            command.CommandText = @"UPDATE document_position SET id_picking_position = @order_position_id WHERE id = @position_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@order_position_id", orderPositionId.HasValue ? (object)orderPositionId.Value : DBNull.Value);
            command.Parameters.AddWithValue("@position_id", positionDetail.position_id);
            command.ExecuteNonQuery();

            // Every detail of the position is pointed at the same single order detail, or cleared
            // to NULL when none was found.
            command.CommandText = @"UPDATE document_position_detail SET id_picking_position_detail = @order_position_detail_id WHERE id_document_position = @position_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@order_position_detail_id", orderPositionDetailId.HasValue ? (object)orderPositionDetailId.Value : DBNull.Value);
            command.Parameters.AddWithValue("@position_id", positionDetail.position_id);
            command.ExecuteNonQuery();

            // Only a found order head is recorded. Unmatched positions leave the set unchanged.
            if (orderId.HasValue)
                allLinkedOrderIds.Add(orderId.Value);
        }

        /// <summary>
        /// Reads the ALLOW_OVERSHIPPING setting from the picking heads linked to the cargo
        /// document. ExecuteScalar uses only the first row, so with several linked heads only one
        /// setting value decides. No linked head, no setting, or a NULL value all allow
        /// overshipping. Only the explicit NO value forbids it.
        /// </summary>
        internal bool isOvershipForLinkedCargoListAllowed(SqlCommand command, int cargo_document_head_id)
        {
            command.CommandText = 
                $" SELECT int_value FROM picking_head_link phl "+
                $" JOIN picking_head ph ON ph.id = phl.id_picking_head "+
                $" JOIN document_setting ds on ds.id_document_erp_setting = ph.id_document_erp_setting "+
                $" WHERE " +
                $" phl.id_document_head = @id_document_head " + 
                $" AND ds.id_setting_type = @id_setting_type";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", cargo_document_head_id);
            command.Parameters.AddWithValue("@id_setting_type", (int)EnumDocumentSettingTypes.Type.ALLOW_OVERSHIPPING);

            var obj = command.ExecuteScalar();
            if (obj == null || obj == DBNull.Value)
                return true;

            int result = Convert.ToInt32(obj);

            if (result == (int)EnumDocumentServiceSettingValues.value.NO)
                return false;

            return true;
        }

        /// <summary>
        /// Lists order lines that can take the product, oldest ERP insert date first. They must
        /// come from prepared picking heads of the cargo document's customer, with the given
        /// document type, and must not yet be linked to any document. At least one root location is
        /// required, otherwise a BusinessLogicException is thrown.
        /// </summary>
        public List<ProductOnOrderItem> getOrdersForProduct(SqlCommand command, int cargo_document_head_id, int id_product, CargoRootLocations cargoRootLocations, int id_document_type)
        {
            if (!cargoRootLocations.id_root_location_from.HasValue && !cargoRootLocations.id_root_location_to.HasValue)
            {
                throw new BusinessLogicException(EnumErrorMsg.PICKING_DOCUMENT_MISSING_SOURCE_OR_DESTINATION_WAREHOUSE, new Exception("cargo document id:" + cargo_document_head_id + ")"));  
            }

            DataTable dt = new DataTable("ProductOrdersSortedByDate");
            // The LEFT JOIN to picking_head_link combined with the IS NULL test keeps only heads
            // that have no link row at all.
            command.CommandText =
                                $" SELECT picking_head.id head_id, picking_position.id position_id, picking_position_detail.id position_detail_id, picking_position_detail.expected_amount  " +
                                $" FROM picking_head " +
                                $" LEFT JOIN picking_position ON picking_position.id_picking_head = picking_head.id " +
                                $" LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id " +
                                $" LEFT JOIN product_serial on product_serial.id = picking_position_detail.id_product_serial " +
                                $" LEFT JOIN document_erp_setting ON document_erp_setting.id = picking_head.id_document_erp_setting " +
                                $" LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = picking_head.id " +
                                $" WHERE id_customer = ( " +
                                $"\t\t    SELECT id_customer " +
                                $"\t\t    FROM document_head " +
                                $"\t\t    WHERE id = @cargo_document_head_id " +
                                $"\t\t    ) " +
                                $"   AND picking_head_link.id is NULL " +
                                $"   AND document_erp_setting.id_document_type = @id_document_type " +
                                $"\t    AND picking_head.id_status = @id_status " +
                                $"\t    AND picking_position.id_product = @id_product " +
                                (cargoRootLocations.id_root_location_from.HasValue ? (" AND picking_head.id_location_from = @id_location_root ") : (" AND picking_head.id_location_to = @id_location_root")) +
                                $" ORDER BY picking_head.erp_insert_date ASC ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@cargo_document_head_id", cargo_document_head_id);
            command.Parameters.AddWithValue("@id_document_type", id_document_type);
            command.Parameters.AddWithValue("@id_status", (int)EnumDocumentStates.States.DOCUMENT_PREPARED);
            command.Parameters.AddWithValue("@id_product", id_product);
            command.Parameters.AddWithValue("@id_location_root", cargoRootLocations.id_root_location_from.HasValue? 
                cargoRootLocations.id_root_location_from : cargoRootLocations.id_root_location_to);
            // SqlDataAdapter opens and closes its own reader while filling the table, so the
            // command is free again afterwards.
            using (var dataAdapter = new SqlDataAdapter(command))
            {
                dataAdapter.Fill(dt);
            }

            // Field<int> and Field<decimal> require non-null values. A matching position without a
            // detail row would give null detail columns and throw InvalidCastException here.
            var list = dt.AsEnumerable().Select(row => new ProductOnOrderItem()
            {
                picking_head_id = row.Field<int>("head_id"),
                picking_position_id = row.Field<int>("position_id"),
                picking_position_detail_id = row.Field<int>("position_detail_id"),
                expected_amount = row.Field<decimal>("expected_amount")
            }).ToList();
            return list;
        }

        /// <summary>
        /// Inserts a new cargo position for the product, linked to the chosen order's picking
        /// position, with CREATED status and the transaction id. OUTPUT INSERTED.id makes
        /// ExecuteScalar return the new key. The new id and picking position id are then handed to
        /// AddPickingPositionNote on the same command.
        /// </summary>
        internal int generateNewPositionForProductOfTypeN(SqlCommand command, int cargo_document_head_id, CargoDocumentDetails currCargoDetail, ProductOnOrderItem linkToOrder, long transactionId)
        {
            int newPositionId = -1;
            try
            {
                command.CommandText = "INSERT INTO document_position (id_document_head, id_product, id_picking_position, id_status, idt) " +
                                        "OUTPUT INSERTED.id " +
                                        "VALUES (@id_document_head, @id_product, @id_picking_position, @id_status, @idt) ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", cargo_document_head_id);
                command.Parameters.AddWithValue("@id_product", currCargoDetail.id_product);
                command.Parameters.AddWithValue("@id_picking_position", linkToOrder.picking_position_id);
                command.Parameters.AddWithValue("@id_status", (int)EnumDocumentStates.States.CREATED);
                command.Parameters.AddWithValue("@idt", transactionId);

                newPositionId = Convert.ToInt32(command.ExecuteScalar());
                // Add picking position note to the new position
                AddPickingPositionNote(command, newPositionId, linkToOrder.picking_position_id);
            }
            catch (SqlException ex)
            {
                // A violation of the position status check constraint is recognised by its name in
                // the message and rethrown as a BusinessLogicException. Any other SqlException
                // propagates as is.
                if (ex.Message.Contains("CK_document_position_check_status"))
                {
                    throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_STATUS_REJECT_CHANGES, ex);
                }
                else
                {
                    throw ex;
                }
            }

            return newPositionId;
        }

        /// <summary>
        /// Inserts one detail under the new position created by
        /// generateNewPositionForProductOfTypeN, with the given amount, and links it to the order's
        /// picking position detail. The product serial is always stored as NULL. Stock locations,
        /// lot notes and scanned codes are copied from the original cargo detail.
        /// </summary>
        internal int generateNewPositionDetailForProductOfTypeN(SqlCommand command, CargoDocumentDetails currCargoDetail,
            int orderPositionDetailId, int newPositionId, decimal newPositionAmount, int workerId, long transactionId)
        {
            int newPositionDetailId = -1;
            try
            {
                command.CommandText = "INSERT INTO document_position_detail (id_document_position, amount, id_product_serial, id_stock_from, id_stock_to, id_worker, idt, " +
                                        "id_picking_position_detail, lot_note, lot_date_note, scanned_product_code, scanned_barcode_full) " +
                                        "OUTPUT INSERTED.id " +
                                        "VALUES (@id_document_position, @amount, @id_product_serial, @id_stock_from, @id_stock_to, @id_worker, @idt, @id_picking_position_detail" +
                                                ", @lot_note, @lot_date_note, @scanned_product_code, @scanned_barcode_full) ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_position", newPositionId);
                command.Parameters.AddWithValue("@amount", newPositionAmount);
                command.Parameters.AddWithValue("@id_product_serial", DBNull.Value);
                // Missing values are sent as DBNull.Value, because a parameter whose value is a C#
                // null is treated by SqlClient as not supplied rather than as SQL NULL.
                command.Parameters.AddWithValue("@id_stock_from", (currCargoDetail.id_stock_from.HasValue ? currCargoDetail.id_stock_from : (object)DBNull.Value));
                command.Parameters.AddWithValue("@id_stock_to", (currCargoDetail.id_stock_to.HasValue ? currCargoDetail.id_stock_to : (object)DBNull.Value));
                command.Parameters.AddWithValue("@id_worker", workerId);
                command.Parameters.AddWithValue("@idt", transactionId);
                command.Parameters.AddWithValue("@id_picking_position_detail", orderPositionDetailId);
                command.Parameters.AddWithValue("@lot_note", currCargoDetail.lot_note ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@lot_date_note", currCargoDetail.lot_date_note ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@scanned_product_code", currCargoDetail.scanned_product_code ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@scanned_barcode_full", currCargoDetail.scanned_barcode_full ?? (object)DBNull.Value);

                newPositionDetailId = Convert.ToInt32(command.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                // Same error mapping as position creation, but for the detail status check
                // constraint.
                if (ex.Message.Contains("CK_document_position_detail_check_status"))
                {
                    throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_DETAIL_STATUS_REJECT_CHANGES, ex);
                }
                else
                {
                    throw ex;
                }
            }

            return newPositionDetailId;
        }

        /// <summary>
        /// Removes one detail of the original cargo position and drops the position itself once it
        /// has no details left. Example: from a position with two details, deleting one leaves a
        /// count of 1, so the position stays and true is returned. From a position with one detail,
        /// the count drops to 0 and the position is deleted too.
        /// </summary>
        internal bool deleteOriginalCargoPositionDetailForTypeN(SqlCommand command, int position_id, int detail_id)
        {
            int affectedRows = 0;

            command.CommandText = "DELETE FROM document_position_detail WHERE id = @document_position_detail_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_detail_id", detail_id);

            affectedRows = command.ExecuteNonQuery();
            // If the detail was not deleted as exactly one row, the method stops before touching
            // the position.
            if (affectedRows != 1)
                return false;

            command.CommandText = "SELECT COUNT(id) FROM document_position_detail WHERE id_document_position = @document_position_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_id", position_id);

            int result = Convert.ToInt32(command.ExecuteScalar()) ;
            if (result == 0)
            {
                command.CommandText = "DELETE FROM document_position WHERE id = @document_position_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@document_position_id", position_id);

                affectedRows = command.ExecuteNonQuery();
                // false here means the detail is already gone but the now-empty position could not
                // be removed as exactly one row.
                if (affectedRows != 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sets a new amount on the original cargo detail. It returns true only when exactly one
        /// row was updated, so an unknown detail id gives false.
        /// </summary>
        internal bool updateOriginalCargoPositionDetailForTypeN(SqlCommand command, int detail_id, decimal amount)
        {
            int affectedRows = 0;

            command.CommandText = "UPDATE document_position_detail SET amount = @amount WHERE id = @detail_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@amount", amount);
            command.Parameters.AddWithValue("@detail_id", detail_id);

            affectedRows = command.ExecuteNonQuery();
            if (affectedRows != 1)
                return false;

            return true;
        }

        /// <summary>
        /// Creates the new position for type K with the same insert, note copy and constraint-error
        /// mapping as generateNewPositionForProductOfTypeN.
        /// </summary>
        internal int generateNewPositionForProductOfTypeK(SqlCommand command, int cargo_document_head_id, CargoDocumentDetails currCargoDetail, ProductOnOrderItem linkToOrder, long transactionId)
        {
            int newPositionId = -1;
            try
            {
                command.CommandText = "INSERT INTO document_position (id_document_head, id_product, id_picking_position, id_status, idt) " +
                                        "OUTPUT INSERTED.id " +
                                        "VALUES (@id_document_head, @id_product, @id_picking_position, @id_status, @idt) ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", cargo_document_head_id);
                command.Parameters.AddWithValue("@id_product", currCargoDetail.id_product);
                command.Parameters.AddWithValue("@id_picking_position", linkToOrder.picking_position_id);
                command.Parameters.AddWithValue("@id_status", (int)EnumDocumentStates.States.CREATED);
                command.Parameters.AddWithValue("@idt", transactionId);

                newPositionId = Convert.ToInt32(command.ExecuteScalar());
                // Add picking position note to the new position
                AddPickingPositionNote(command, newPositionId, linkToOrder.picking_position_id);
            }
            catch(SqlException ex)
            {
                if (ex.Message.Contains("CK_document_position_check_status"))
                {
                    throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_STATUS_REJECT_CHANGES, ex);
                }
                else
                {
                    throw ex;
                }
            }

            return newPositionId;
        }
    }
}
