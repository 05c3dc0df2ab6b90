/*
 * Reads and writes the detail rows under document positions and picking positions, all through one
 * SqlCommand the caller supplies, probably bound to the caller's connection and transaction. Every
 * method replaces that command's CommandText and clears its Parameters before use, so nothing set
 * on the command earlier survives a call. The insert methods return the new row id taken from
 * OUTPUT INSERTED.id. The update methods treat the amount as the new absolute value: a non-zero
 * amount rewrites the row, while zero deletes it and returns -1 or -2 to tell whether the parent
 * still has details. A full scanned barcode is also copied to a scan table, but only when the
 * hidden general setting SEND_TO_ERP_SCANNED_BARCODE_FULL has Int_value 1.
 */
using System.Data.SqlClient;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Exceptions;
using Serilog;
using System;
using WMS.Domain.Enumerators;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Returns every detail of one picking position, newest transaction (highest idt) first; an
        /// unknown id gives an empty list. position_sum_amount comes from a view joined per picking
        /// position, so every row in the list carries the same position total.
        /// </summary>
        public ResponsePickingPositionDetailList getPickingPositionDetails(SqlCommand command, int pickingPositionId, int? locationId)
        {
            ResponsePickingPositionDetailList responseData = new ResponsePickingPositionDetailList();

            // The product join is inner, so a detail whose position has no product row is left
            // out; the location, view and sys_transaction joins are outer and yield NULL columns
            // when nothing matches.
            command.CommandText = @"SELECT v_dp.expected_amount position_sum_amount, PD.id, PD.id_picking_position,  PD.expected_amount, location_from.barcode AS location_from_barcode, 
                                    location_from.id AS location_from_id, location_to.barcode AS location_to_barcode, location_to.id AS location_to_id, sys_transaction.id_worker, PP.id_product, product.amount_in_pack,
                                    product.id_product_type
                                    FROM picking_position_detail PD WITH (NOLOCK)
                                    JOIN picking_position PP WITH (NOLOCK) on PD.id_picking_position = PP.id 
                                    JOIN product WITH (NOLOCK) ON pp.id_product = product.id
                                    LEFT JOIN location location_from WITH (NOLOCK) ON pd.id_location_from = location_from.id 
                                    LEFT JOIN location location_to WITH (NOLOCK) ON PD.id_location_to = location_to.id 
                                    LEFT JOIN v_picking_position_expected_amount v_dp WITH (NOLOCK) on v_dp.id_picking_position = pp.id 
									LEFT JOIN sys_transaction ON sys_transaction.id = pd.idt
                                    WHERE PD.id_picking_position = @picking_position_id 
                                    ORDER BY PD.idt DESC";

            // The command is shared with other calls, so parameters left over from an earlier
            // statement must be cleared before this one is added.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_position_id", pickingPositionId);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponsePickingPositionDetail detail = new ResponsePickingPositionDetail();
                    detail.id = Convert.ToInt32(reader["id"]);
                    detail.id_picking_position = Convert.ToInt32(reader["id_picking_position"]);
                    detail.detail_amount = null;
                    // The amounts stay null in the response when the column is NULL instead of
                    // being turned into 0.
                    if (reader["expected_amount"] != DBNull.Value) detail.detail_amount = Convert.ToDecimal(reader["expected_amount"]);
                    detail.position_sum_amount = null;
                    if (reader["position_sum_amount"] != DBNull.Value) detail.position_sum_amount = Convert.ToDecimal(reader["position_sum_amount"]);
                    detail.location_from_barcode = reader["location_from_barcode"] != DBNull.Value ? reader["location_from_barcode"].ToString() : null;
                    // The location ids are assigned only when the column is not NULL; otherwise
                    // the field keeps whatever value the response type starts with.
                    if ((reader["location_from_id"] != DBNull.Value)) detail.location_from_id = Convert.ToInt32(reader["location_from_id"]);
                    detail.location_to_barcode = reader["location_to_barcode"] != DBNull.Value ? reader["location_to_barcode"].ToString() : null;
                    if ((reader["location_to_id"] != DBNull.Value)) detail.location_to_id = Convert.ToInt32(reader["location_to_id"]);
                    // These four columns are converted with no DBNull check, so a NULL (for
                    // id_worker, when no sys_transaction row matches pd.idt) makes Convert.ToInt32
                    // throw InvalidCastException.
                    detail.id_worker = Convert.ToInt32(reader["id_worker"]);
                    detail.id_product = Convert.ToInt32(reader["id_product"]);
                    detail.id_product_type = Convert.ToInt32(reader["id_product_type"]);
                    detail.amount_in_pack = Convert.ToInt32(reader["amount_in_pack"]);

                    responseData.pickingPositionDetailList.Add(detail);
                }
            }
            return responseData;
        }

        /// <summary>
        /// Adds one document_position_detail row for a scanned amount and returns its id. If the
        /// request carries a serial, the serial is resolved or created first, and its due date is
        /// checked, because both the serial id and the flag go into the inserted row. After the
        /// insert, the full barcode may be written to the scan table, which needs the new detail
        /// id.
        /// </summary>
        public int insertPositionDetail(SqlCommand command, long idt, RequestDocumentPosition position, int? id_stock_from, int? id_stock_to)
        {
            int? id_product_serial = null;
            bool is_product_serial_bad = false;
            if (!(position.serial is null))
            {
                DbCommStock dbCommStock = new DbCommStock();
                // The DbCommStock calls run on the same command, so they overwrite its text and
                // parameters; the insert below sets its own afterwards.
                id_product_serial = dbCommStock.getOrInsertSerial(command, position.id_product, position.serial, position.serial_due_date_dt, position.serial_lot, idt, position.is_sample, position.production_line, position.product_serial_manufacture_date);

                is_product_serial_bad = dbCommStock.checkIfBadSerialDueDate(position.id_product, position.serial_due_date_dt, position.id_document_head, command);
            }

            // A picking detail id sent by the client is used as given; only when it is null is one
            // looked up from the picking position and the serial id resolved above.
            int? id_picking_position_detail = position.id_picking_position_detail != null ? position.id_picking_position_detail : getPickingPositionDetailId(command, position.id_picking_position, id_product_serial);

            // -1 is only a starting value: on success it is replaced by the inserted id, and on
            // any SqlException the method leaves through a throw before reaching the return.
            int detail_id = -1;
            try
            {
                command.CommandText = @"INSERT INTO document_position_detail (id_document_position, amount, id_product_serial, id_stock_from, id_stock_to, id_worker, idt, 
                                        id_picking_position_detail, scanned_product_code, scanned_barcode_full, bad_serial_due_date) 
                                        OUTPUT INSERTED.id 
                                        VALUES (@id_document_position, @amount, @id_product_serial, @id_stock_from, @id_stock_to, @id_worker, @idt, @id_picking_position_detail, @scanned_product_code, @scanned_barcode_full, @bad_serial_due_date) ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_position", position.id);
                command.Parameters.AddWithValue("@amount", position.new_amount);
                // Missing nullable ids are sent as DBNull.Value because AddWithValue with a plain
                // null would not pass a SQL NULL.
                command.Parameters.AddWithValue("@id_product_serial", (id_product_serial.HasValue) ? id_product_serial.GetValueOrDefault() : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_stock_from", (id_stock_from.HasValue) ? id_stock_from.GetValueOrDefault() : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_stock_to", (id_stock_to.HasValue) ? id_stock_to.GetValueOrDefault() : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_worker", position.id_worker);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@id_picking_position_detail", (id_picking_position_detail.HasValue) ? id_picking_position_detail.GetValueOrDefault() : (object)DBNull.Value);
                command.Parameters.AddWithValue("@scanned_product_code", position.product_code ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@scanned_barcode_full", position.barcode_full ?? (object)DBNull.Value);
                // The bad due date flag is stored as 1 or 0.
                command.Parameters.AddWithValue("@bad_serial_due_date", is_product_serial_bad ? 1 : 0);

                // The INSERT writes one row, and OUTPUT INSERTED.id returns its identity as the
                // scalar result.
                detail_id = Convert.ToInt32(command.ExecuteScalar());
            }
            catch(SqlException ex)
            {
                // A violation of the check constraint named here is recognised by its name in the
                // message text and becomes a BusinessLogicException with a fixed error code; any
                // other SQL error is thrown again unchanged.
                if (ex.Message.Contains("CK_document_position_detail_check_status"))
                {
                    throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_DETAIL_STATUS_REJECT_CHANGES, ex);
                }
                else
                {
                    throw ex;
                }
            }
            //Pošiljanje v erp
            var obj_send_scanned_code = CommonFunctions.GetGeneralSettingHiddenEntry(command, "SEND_TO_ERP_SCANNED_BARCODE_FULL");
            // If the setting is missing, the ?. makes the test false, so no scan is recorded; an
            // empty or null barcode is skipped too.
            if (obj_send_scanned_code?.Int_value == 1 && !string.IsNullOrEmpty(position.barcode_full)) insertPositionDetailScan(command, position, detail_id);

            Serilog.Log.Information($"insertPositionDetail -> Dodan detalj na pozicijo - Document head ID: {position.id_document_head}, Position ID: {position.id}, Detail ID: {detail_id}, Product ID: {position.id_product}, Amount: {position.new_amount}, User ID: {position.id_worker}, idt: {idt}");
            return detail_id;
        }

        /// <summary>
        /// Adds one picking_position_detail row and returns its id. Here position.id is used as the
        /// picking position id, and the expected amount and the two optional locations come from
        /// the request. SQL errors are mapped the same way as in insertPositionDetail.
        /// </summary>
        public int insertOrderPositionDetail(SqlCommand command, long idt, RequestDocumentPosition position, int? id_stock_from, int? id_stock_to)
        {
            int detail_id = -1;
            try
            {
                command.CommandText = @"INSERT INTO picking_position_detail (id_picking_position, expected_amount, id_location_from, id_location_to, idt) 
                                        OUTPUT INSERTED.id 
                                        VALUES (@id_picking_position, @expected_amount, @id_location_from, @id_location_to, @idt) ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_position", position.id);
                command.Parameters.AddWithValue("@expected_amount", position.new_amount);
                command.Parameters.AddWithValue("@id_location_from", (position.id_location_from.HasValue) ? position.id_location_from.GetValueOrDefault() : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_location_to", (position.id_location_to.HasValue) ? position.id_location_to.GetValueOrDefault() : (object)DBNull.Value);
                command.Parameters.AddWithValue("@idt", idt);

                detail_id = Convert.ToInt32(command.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                if (ex.Message.Contains("CK_document_position_detail_check_status"))
                {
                    throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_DETAIL_STATUS_REJECT_CHANGES, ex);
                }
                else
                {
                    throw ex;
                }
            }

            Serilog.Log.Information($"insertOrderPositionDetail -> Dodan detalj na pozicijo - Document head ID: {position.id_document_head}, Position ID: {position.id}, Detail ID: {detail_id}, Product ID: {position.id_product}, Amount: {position.new_amount}, User ID: {position.id_worker}, idt: {idt}");
            return detail_id;
        }

        /// <summary>
        /// Records a full scanned barcode against a document head at most once. The MERGE inserts
        /// only when no row for the same barcode and head exists, so a repeated scan on the same
        /// document changes nothing and keeps its first detail id.
        /// </summary>
        public void insertPositionDetailScan(SqlCommand command, RequestDocumentPosition position, int documentPositionDetailId)
        {
            try
            {
                command.CommandText = @"MERGE document_position_detail_scan AS target
                                        USING(VALUES(@scanned_barcode_full, @id_document_head))
                                        AS SOURCE(scanned_barcode_full, id_document_head)
                                        ON target.scanned_barcode_full = source.scanned_barcode_full AND target.id_document_head = source.id_document_head
                                        WHEN NOT MATCHED THEN
                                            INSERT (id_document_head, id_document_position_detail, scanned_barcode_full) 
                                            VALUES (@id_document_head, @id_document_position_detail, @scanned_barcode_full);";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", position.id_document_head);
                command.Parameters.AddWithValue("@id_document_position_detail", documentPositionDetailId);
                command.Parameters.AddWithValue("@scanned_barcode_full", position.barcode_full);

                // The MERGE returns no result set; the scalar result is ignored.
                command.ExecuteScalar();
            }
            catch (SqlException sqlEx)
            {
                // SQL errors reach the caller, but any other exception is only logged at Fatal
                // level and swallowed, so the caller carries on as if the scan was stored.
                throw sqlEx;
            }
            catch (Exception ex)
            {
                Log.Fatal("insertPositionDetailScan -> error: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets a document detail to a new absolute amount, or deletes it when the amount is 0. On
        /// a non-zero amount it may also update the serial's due date and manufacture date, then
        /// stores the amount, the idt and the scanned codes, and returns the detail id. On zero it
        /// returns -1 when the detail does not exist or was the position's last detail, and -2 when
        /// other details remain.
        /// </summary>
        private int updatePositionDetail(SqlCommand command, long idt, int id, decimal changeAmount, DateTime? serialDueDate, int productType, string scannedProductCode, string scannedBarcodeFull, int documentHeadId, string product_serial_manufacture_date)
        {
            // changeAmount is written straight into amount, so it is the new total for the detail
            // rather than a difference, and 0 means remove.
            if (changeAmount != 0)
            {
                if (serialDueDate != null)
                {
                    //Preverimo, če dokument predstavlja komisioniranje, v tem primeru dokumenti ne posodabljajo datumov na serijskih številkah
                    command.CommandText = @"SELECT document_position_detail.id_picking_position_detail
                                            FROM document_position_detail
                                            WHERE document_position_detail.id = @id AND document_position_detail.id_picking_position_detail IS NOT NULL";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", id);

                    // Any row returned means the detail is tied to a picking detail, and in that
                    // case the due date is left alone.
                    bool is_picking = false;

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            is_picking = true;
                        }
                    }
                    
                    //Nadaljujemo postopek zamenjave datuma če ne gre za dokument komisioniranja
                    if (!(is_picking))
                    {
                        //Preverimo zalogo in inventurne, ali obstaja samo ena serijska številka na izbranem detalju
                        command.CommandText = @"SELECT SUM(countRows) AS total_rows FROM ( 
                                            SELECT COUNT(id) AS countRows 
                                            FROM stock WHERE id_product_serial IN (SELECT id_product_serial FROM document_position_detail 
                                            WHERE id = @id) 
                                            UNION ALL 
                                            SELECT COUNT(id) AS countRows 
                                            FROM inventory_position_detail WHERE id_product_serial IN (SELECT id_product_serial FROM document_position_detail 
                                            WHERE id = @id) AND id_product_serial IS NOT NULL 
                                            ) AS countFromTwoTables ";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", id);
                        // Counts stock rows plus inventory rows that point at this detail's
                        // serial. Example: one stock row and no inventory rows give 1, and the
                        // date is updated; the serial also appearing in an inventory row gives 2,
                        // and the shared serial keeps its date. A detail with no serial matches
                        // nothing, gives 0, and is skipped.
                        int count_total_rows_same_serial = Convert.ToInt32(command.ExecuteScalar());

                        if (count_total_rows_same_serial == 1)
                        {
                            command.CommandText = @"UPDATE product_serial SET serial_due_date = @serial_due_date
                                                WHERE id = (SELECT id_product_serial FROM document_position_detail WHERE id = @id)";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@serial_due_date", serialDueDate);
                            command.Parameters.AddWithValue("@id", id);

                            int result = command.ExecuteNonQuery();
                            // Exactly one product_serial row must change; any other count raises a
                            // BusinessLogicException that carries the number of rows updated.
                            if (result != 1) throw new BusinessLogicException(EnumErrorMsg.DBCOMMPOSITION_LESS_OR_MORE_THAN_ONE_SERIAL_UPDATED, new Exception("Updated rows:" + result));

                            Log.Verbose("updatePositionDetail - Spremenjen datum na product_serial: IDT " + idt);
                        }
                    }
                }

                if (!(product_serial_manufacture_date is null))
                {
                    // This runs whether or not the detail belongs to picking. The date is passed
                    // as a string, so SQL Server has to convert it to the column's type.
                    command.CommandText = @"UPDATE product_serial SET manufacture_date = @manufacture_date WHERE id = (SELECT id_product_serial FROM document_position_detail WHERE id = @id)";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@manufacture_date", product_serial_manufacture_date);
                    command.Parameters.AddWithValue("@id", id);

                    command.ExecuteNonQuery();

                    Log.Verbose("updatePositionDetail - Spremenjen datum proizvodnje na product_serial: IDT " + idt);
                }

                // COALESCE keeps the stored scanned codes when null is passed, so this update can
                // replace them but never clears them; idt is overwritten with the current
                // transaction.
                command.CommandText = @"UPDATE document_position_detail SET amount = @amount, idt = @idt, scanned_product_code = COALESCE(@scanned_product_code, scanned_product_code),
                                        scanned_barcode_full = COALESCE(@scanned_barcode_full, scanned_barcode_full)
                                        WHERE id = @id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@amount", changeAmount);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@scanned_product_code", scannedProductCode ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@scanned_barcode_full", scannedBarcodeFull ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id", id);

                command.ExecuteNonQuery();

                var obj_send_scanned_code = CommonFunctions.GetGeneralSettingHiddenEntry(command, "SEND_TO_ERP_SCANNED_BARCODE_FULL");
                if (obj_send_scanned_code?.Int_value == 1 && !string.IsNullOrEmpty(scannedBarcodeFull)) 
                {
                    // Only the head id and barcode are filled in, because those are the only
                    // fields insertPositionDetailScan reads from the request.
                    RequestDocumentPosition r = new RequestDocumentPosition
                    {
                        id_document_head = documentHeadId,
                        barcode_full = scannedBarcodeFull
                    };
                    insertPositionDetailScan(command, r, id);
                }

                Serilog.Log.Information($"updatePositionDetail -> Spremenjena količina na detalju - Detail ID: {id}, Amount: {changeAmount}, idt: {idt}");

                return id;
            }
            else
            {
                // The parent position is read before the delete, because afterwards the detail row
                // is gone; -1 here means the detail does not exist, and nothing is deleted.
                int documentPositionId = getParentPositionForDetail(command, id);
                if (documentPositionId != -1)
                {
                    // Scan rows that refer to this detail are removed first, so none is left
                    // pointing at a deleted detail id.
                    command.CommandText = $"DELETE document_position_detail_scan WHERE id_document_position_detail = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", id);
                    command.ExecuteNonQuery();

                    command.CommandText = $"DELETE document_position_detail WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", id);
                    command.ExecuteNonQuery();

                    command.CommandText = "SELECT COUNT(*) as cnt FROM document_position_detail WHERE id_document_position = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", documentPositionId);

                    int cnt = 0;
                    object obj = command.ExecuteScalar();
                    if (obj == null) { cnt = 0; } else { cnt = Convert.ToInt32(obj); }


                    // Example: a position with three details loses one, cnt is 2, and -2 is
                    // returned; deleting the only detail gives cnt 0 and -1.
                    if (cnt == 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return -2;
                    }
                }
                else return -1;
            }
        }


        /// <summary>
        /// Same contract as updatePositionDetail, for picking_position_detail rows: a non-zero
        /// amount replaces expected_amount and idt and returns the id; zero deletes the row and
        /// returns -1 (no such detail, or no details left) or -2 (others remain). No serial or scan
        /// handling happens here.
        /// </summary>
        private int updateOrderPositionDetail(SqlCommand command, long idt, int id, decimal changeAmount, DateTime? serialDueDate, int productType, string scannedProductCode, string scannedBarcodeFull, int documentHeadId)
        {
            if (changeAmount != 0)
            {
                command.CommandText = @"UPDATE picking_position_detail SET expected_amount = @amount, idt = @idt
                                        WHERE id = @id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@amount", changeAmount);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@id", id);

                command.ExecuteNonQuery();

                Log.Information($"updateOrderPositionDetail -> Spremenjena količina na detalju - Detail ID: {id}, Amount: {changeAmount}, idt: {idt}");

                return id;
            }
            else
            {
                int pickingPositionId = getParentPickingPositionForDetail(command, id);
                if(pickingPositionId != -1)
                {
                    // Picking details have no scan rows, so only the detail itself is deleted.
                    command.CommandText = $"DELETE picking_position_detail WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", id);
                    command.ExecuteNonQuery();

                    command.CommandText = "SELECT COUNT(*) as cnt FROM picking_position_detail WHERE id_picking_position = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", pickingPositionId);

                    int cnt = 0;
                    object obj = command.ExecuteScalar();
                    if (obj == null) { cnt = 0; } else { cnt = Convert.ToInt32(obj); }

                    if (cnt == 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return -2;
                    }
                }
                else return -1;
            }
        }

        /// <summary>
        /// Reads a detail's amount under UPDLOCK, so the row stays locked against other updates
        /// until the surrounding transaction ends. A missing row, a NULL amount and any exception
        /// (logged at Fatal) all return 0, so a caller cannot tell them apart.
        /// </summary>
        private decimal getPositionDetailAmount(SqlCommand command, int? id)
        {
            try
            {
                command.CommandText = @"SELECT COALESCE(amount,0) FROM document_position_detail WITH(UPDLOCK) WHERE id = @id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", id);
                object obj = command.ExecuteScalar();
                if (obj != null) return Convert.ToDecimal(obj);
            }
            catch (Exception ex)
            {
                Log.Fatal("getPositionDetailAmount -> error: " + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Returns the position's total from the sum view; a position with no view row gives 0
        /// through COALESCE, and an unknown position id returns no row, so ExecuteScalar gives null
        /// and the method also returns 0.
        /// </summary>
        public decimal getPositionSumAmount(SqlCommand command, int id)
        {
            command.CommandText = @"SELECT COALESCE(v_dp.sum_amount, 0) 
                                    FROM document_position dp WITH (NOLOCK)
                                    LEFT JOIN v_document_position_sum_amount v_dp WITH (NOLOCK) on v_dp.id_document_position = dp.id
                                    WHERE dp.id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id);
            object obj = command.ExecuteScalar();
            if (obj != null) return Convert.ToDecimal(obj);
            else return 0;
        }

        /*
            Vrne id lokacije na kateri je shranjena zaloga
        */
        private int getLocationOfDocumentPositionDetail(SqlCommand command, int id_document_position_detail)
        {
            // The stock row is taken from id_stock_from when set, otherwise from id_stock_to; with
            // neither set, or no such detail, the inner join returns no row and the method gives
            // -1.
            command.CommandText = @"SELECT s.id_location FROM document_position_detail dpd JOIN Stock s ON s.id = COALESCE(dpd.id_stock_from, dpd.id_stock_to) WHERE dpd.id =  @id_document_position_detail ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_position_detail", id_document_position_detail);
            object obj = command.ExecuteScalar();
            if (obj != null) return Convert.ToInt32(obj);
            else return -1;
        }

        /// <summary>
        /// Returns the position's summed amount at one location from the by-location view; no row
        /// for that pair gives 0.
        /// </summary>
        private decimal getPositionSumAmountForLocation(SqlCommand command, int id_position, int id_location)
        {
            command.CommandText = @"SELECT dpl.sum_amount FROM v_document_position_sum_amount_by_location dpl WHERE dpl.id_document_position = @id_position AND dpl.id_location = @id_location ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_position", id_position);
            command.Parameters.AddWithValue("@id_location", id_location);
            object obj = command.ExecuteScalar();
            if (obj != null) return Convert.ToDecimal(obj);
            else return 0;
        }

        /// <summary>
        /// Returns the document position that owns a detail, or -1 when the detail id does not
        /// exist.
        /// </summary>
        private int getParentPositionForDetail(SqlCommand command, int detailId)
        {
            command.CommandText = @"SELECT id_document_position FROM document_position_detail dpd WHERE dpd.id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", detailId);

            object obj = command.ExecuteScalar();
            if (obj != null) return Convert.ToInt32(obj);
            else return -1;
        }

        /// <summary>
        /// Returns the picking position that owns a picking detail, or -1 when the detail id does
        /// not exist.
        /// </summary>
        private int getParentPickingPositionForDetail(SqlCommand command, int detailId)
        {
            command.CommandText = @"SELECT id_picking_position FROM picking_position_detail ppd WHERE ppd.id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", detailId);

            object obj = command.ExecuteScalar();
            if (obj != null) return Convert.ToInt32(obj);
            else return -1;
        }

        /// <summary>
        /// Counts the details of a document position; an aggregate COUNT always returns one row, so
        /// a position with no details gives 0.
        /// </summary>
        private int countPositionDetails(SqlCommand command, int positionId)
        {
            command.CommandText = @"SELECT COUNT(id) FROM document_position_detail  WHERE id_document_position = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", positionId);
            object obj = command.ExecuteScalar();
            if (obj != null) return Convert.ToInt32(obj);
            else return -1;
        }

        /// <summary>
        /// Deletes one document position and returns true only when exactly one row was removed;
        /// any other count throws, so the method never returns false.
        /// </summary>
        private bool deletePosition(SqlCommand command, int positionId)
        {
            command.CommandText = @"DELETE FROM document_position WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", positionId);
            int deleted = command.ExecuteNonQuery();
            if (deleted == 1) return true;
            else throw new Exception(EnumErrorMsg.DBCOMMPOSITION_POSITION_DELETE_FAILED); 
        }

    }
}
