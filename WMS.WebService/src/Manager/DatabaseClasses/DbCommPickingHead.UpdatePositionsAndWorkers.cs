//using ModBusCore;
using Newtonsoft.Json;
using Serilog;
//using Serilog.Sinks.MSSqlServer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using WMS.Domain;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Android.DatabaseClasses;
//using WMS.WebService.Desktop.BusinessLogic;
using WMS.WebService.Manager.BusinessLogic;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;
using ResponseProductList = WMS.Domain.Android.Response.ResponseProductList;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommPickingHead
    {

        #region Mass Insert if

        /// <summary>
        /// Upserts each incoming position of updatePickingHead into picking_position and stamps
        /// every row it writes with idt. Then it deletes rows of this head whose idt is lower, so
        /// rows not written in this call are removed. A product without an id is looked up by its
        /// code. If no product matches, it is created when the CARGO_LIST_ADD_ITEM hidden setting
        /// is 1; otherwise it is reported in excData and skipped. Returns true on success. On any
        /// exception it sets excData.Success to false, adds an error and returns false.
        /// </summary>
        private Boolean UpdatePickingDocumentPosition_v2(SqlCommand command, long idt, PickingHead updatePickingHead, ImpExchangeProduct excData, Int32 user_id)
        {
            // cdx is the upper bound on the expected amount of a single detail of product type 3;
            // such a detail with an amount above 1 is rejected below.
            int cdx = 1;
            // Maps an SSCC code to the id that checkSscc returned for it during this call, so a
            // code repeated across details is checked or created only once. A null result is
            // cached as well, so a rejected code is not checked again and its error is added to
            // excData only once.
            Dictionary<String, int?> ssccCache = new Dictionary<String, int?>();

            try
            {
                Log.Information($"UpdatePickingDocumentPosition_v2 -> ID naročila: {updatePickingHead?.picking_head_id}");
                Log.Verbose($"Insert pozicij - {{@updatePickingHead}}: ", updatePickingHead);

                Log.Verbose($"Število pozicij: {updatePickingHead.documentPositionList.Count}");

                if (updatePickingHead.documentPositionList != null)
                {
                    for (int i = 0; i < updatePickingHead.documentPositionList.Count; i++)
                    {
                        Log.Verbose($"Insert pozicije id: {i}");
                        PickingPosition updatePickingPosition = updatePickingHead.documentPositionList[i];
                        Log.Verbose($"Insert pozicije: {updatePickingPosition}");

                        // An id of 0 or below means only the product code was sent. The id must be
                        // resolved first, because @id_product is written as is.
                        if (updatePickingPosition.Product.product_id <= 0)
                        {
                            // Looks up the products matching the incoming code; the result decides
                            // between taking an existing id, creating a product, or rejecting the
                            // position.
                            ResponseProductList prodList = MasterData.getProductIdsForQuery(command, updatePickingPosition.Product.code, null);

                            if (prodList != null && prodList.productList != null && prodList.productList.Count > 0)
                            {
                                // When several products share the code, the code is kept in
                                // Import_code and the list is sorted by id_product_type
                                // descending. This makes the match with the highest type id win.
                                // With a single match, Import_code is left as it came in.
                                if (prodList.productList.Count > 1)
                                {
                                    updatePickingPosition.Import_code = updatePickingPosition.Product.code;

                                    prodList.productList = prodList.productList.OrderByDescending(product => product.id_product_type).ToList();
                                }

                                updatePickingPosition.Product.product_id = prodList.productList[0].id;
                            }
                            else if (CommonFunctions.GetGeneralSettingHiddenEntry(command, "CARGO_LIST_ADD_ITEM").Int_value == 1)
                            {
                                updatePickingPosition.Product.name = updatePickingPosition.Product.code;
                                updatePickingPosition.Product.product_type_id = 3;
                                updatePickingPosition.Product.id_bookkeeping_type = 1;
                                updatePickingPosition.Product.id_unit_of_measurement = 1;
                                updatePickingPosition.Product.id_status = EnumStatus.ACTIVE_PRODUCT;

                                Product p = new DbCommProduct().MergeProduct(command, updatePickingPosition.Product, user_id);

                                updatePickingPosition.Product.product_id = p.product_id;
                            }
                            else
                            {
                                // The product goes to FailedValues with the key
                                // "...ItemDoesNotExists;" plus its code. The continue skips the
                                // MERGE, so no position is written for it, and any older row for
                                // it is removed by the cleanup deletes.
                                excData.FailedValues.Add(updatePickingPosition.Product);
                                excData.ErrorList.Add("DbCommPickingHead_UpdatePickingDocumentPosition_ItemDoesNotExists;" + updatePickingPosition.Product.code);

                                continue;
                            }
                        }

                        Log.Verbose($"Insert pozicije: {updatePickingPosition}");

                        // Matching on both id and id_picking_head means a new position (id 0) or
                        // an id that belongs to another head takes the insert branch, where the
                        // database assigns the id. OUTPUT INSERTED.id returns the row id from
                        // either branch. idt is rewritten on update too; this is what keeps the
                        // row out of the cleanup deletes at the end.
                        command.CommandText = @"MERGE picking_position AS target 
                                                USING (VALUES (@id, @erp_document_number, @erp_position_number, @id_picking_head, @id_product, @note, @import_code, @idt)) 
                                                  AS source (id, erp_document_number, erp_position_number, id_picking_head, id_product, note, import_code, idt) 
                                                ON target.id = source.id AND target.id_picking_head = source.id_picking_head 
                                                WHEN MATCHED THEN 
                                                  UPDATE SET erp_document_number = source.erp_document_number, erp_position_number = source.erp_position_number, id_product = source.id_product, note = source.note, 
                                                  import_code = source.import_code, idt = source.idt 
                                                WHEN NOT MATCHED THEN 
                                                  INSERT (erp_document_number, erp_position_number, id_picking_head, id_product, note, import_code, idt) 
                                                  VALUES (source.erp_document_number, source.erp_position_number, source.id_picking_head, source.id_product, source.note, source.import_code, source.idt) 
                                                OUTPUT INSERTED.id; ";

                        // The command is shared with every other statement in this call, so
                        // parameters left by earlier statements are removed before these are
                        // added.
                        command.Parameters.Clear();

                        command.Parameters.AddWithValue("@id", updatePickingPosition.Id_picking_position);
                        command.Parameters.AddWithValue("@erp_document_number", updatePickingPosition.Erp_document_number ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@erp_position_number", (object)updatePickingPosition.Erp_position_number ?? DBNull.Value);
                        command.Parameters.AddWithValue("@id_picking_head", updatePickingHead.picking_head_id);
                        command.Parameters.AddWithValue("@id_product", updatePickingPosition.Product.product_id);
                        command.Parameters.AddWithValue("@note", DBNull.Value);
                        command.Parameters.AddWithValue("@import_code", updatePickingPosition.Import_code ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@idt", idt);

                        // ExecuteScalar reads the single OUTPUT column, which is the id of the
                        // inserted or updated row.
                        object newIdPosition = command.ExecuteScalar();

                        // Storing the id back on the position lets the details below reference it.
                        // The caller also sees the new id of an inserted position.
                        if (newIdPosition != null && newIdPosition != DBNull.Value)
                            updatePickingPosition.Id_picking_position = Convert.ToInt32(newIdPosition);

                        Log.Verbose($"Rezultat inserta: {newIdPosition}");

                        if (updatePickingPosition.PositionDetailsDataList != null)
                        {
                            // The product type read from the database decides below whether
                            // details are summed into one, written one by one, or limited to an
                            // amount of 1.
                            int product_type = CommonFunctions.GetProductType(updatePickingPosition.Product.product_id, command);

                            // For product type 1 the positive amounts of all details are added up
                            // and written as one detail. For example, amounts 2, 3 and null give
                            // 5. That total is written on the first detail with its serial
                            // cleared, keeping the first detail's id and SSCC. The other details
                            // are not written, so any of them stored earlier are removed by the
                            // cleanup.
                            if (product_type == 1 && updatePickingPosition.PositionDetailsDataList.Count > 0)
                            {
                                decimal sum = 0;

                                for (int detailsIndex = 0; detailsIndex < updatePickingPosition.PositionDetailsDataList.Count; detailsIndex++)
                                {
                                    PickingPositionDetail position = updatePickingPosition.PositionDetailsDataList[detailsIndex];

                                    if (position.Expected_amount != null && position.Expected_amount > 0)
                                        sum += (decimal)position.Expected_amount;
                                }

                                // A sum of 0 means every amount was null or not positive. The
                                // product is then reported with NoAmount and no detail is written,
                                // although the position row itself has already been merged.
                                if (sum > 0)
                                {
                                    PickingPositionDetail positionDetail = updatePickingPosition.PositionDetailsDataList[0];
                                    positionDetail.Serial = null;
                                    positionDetail.Expected_amount = sum;

                                    UpdatePickingDocumentPositionDetail_v2(command, idt, positionDetail, updatePickingPosition.Product.product_id, updatePickingPosition.Id_picking_position, updatePickingPosition.Product, updatePickingHead.picking_head_id, ssccCache, user_id, excData);
                                }
                                else
                                {
                                    excData.FailedValues.Add(updatePickingPosition.Product);

                                    excData.ErrorList.Add("DbCommPickingHead_UpdatePickingDocumentPosition_NoAmount;" + updatePickingPosition.Product.code);
                                }
                            }
                            else
                            {
                                // Every other product type writes each detail separately, and only
                                // details with a positive expected amount are written.
                                for (int detailsIndex = 0; detailsIndex < updatePickingPosition.PositionDetailsDataList.Count; detailsIndex++)
                                {
                                    PickingPositionDetail positionDetail = updatePickingPosition.PositionDetailsDataList[detailsIndex];

                                    if (positionDetail.Expected_amount != null && positionDetail.Expected_amount > 0)
                                    {
                                        // Clearing the due date for type 3 makes
                                        // GetOrInsertProductSerial reuse an existing serial
                                        // unchanged, or insert a new one with the 1900-01-01
                                        // placeholder date.
                                        if (product_type == 3) positionDetail.Serial_due_date = null;

                                        // With cdx at 1, a type 3 amount of 2 is rejected with
                                        // SerialAmountMoreThanOne plus the product code and
                                        // serial. Amounts of 1 or below still pass.
                                        if (product_type == 3 && positionDetail.Expected_amount > cdx)
                                        {
                                            excData.FailedValues.Add(updatePickingPosition.Product);

                                            excData.ErrorList.Add("DbCommPickingHead_UpdatePickingDocumentPosition_SerialAmountMoreThanOne;" + updatePickingPosition.Product.code + ";" + positionDetail.Serial);
                                        }
                                        else
                                        {
                                            UpdatePickingDocumentPositionDetail_v2(command, idt, positionDetail, updatePickingPosition.Product.product_id, updatePickingPosition.Id_picking_position, updatePickingPosition.Product, updatePickingHead.picking_head_id, ssccCache, user_id, excData);
                                        }
                                    }
                                    else
                                    {
                                        // A detail with a null, zero or negative amount is
                                        // reported with SerialNoAmount and skipped. The remaining
                                        // details of the position are still processed.
                                        excData.FailedValues.Add(updatePickingPosition.Product);

                                        excData.ErrorList.Add("DbCommPickingHead_UpdatePickingDocumentPosition_SerialNoAmount;" + updatePickingPosition.Product.code + ";" + positionDetail.Serial);
                                    }
                                }
                            }
                        }
                    }
                }

                command.Parameters.Clear();
                // Deletes details under this head's positions whose idt is older than this call,
                // which means every detail not rewritten above. This includes details of positions
                // that were skipped or rejected. Because of the LEFT JOIN, a position without
                // details yields a NULL id, which IN never matches. Details go first, so none is
                // left pointing at a position that the next statement deletes.
                command.CommandText = "DELETE FROM picking_position_detail WHERE id IN (" +
                      "  SELECT picking_position_detail.id FROM picking_position " +
                      "  LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id " +
                      "  WHERE id_picking_head = @id_picking_head) AND idt < @idt";
                command.Parameters.AddWithValue("@id_picking_head", updatePickingHead.picking_head_id);
                command.Parameters.AddWithValue("@idt", idt);
                command.ExecuteNonQuery();

                command.Parameters.Clear();
                // Positions of this head that were not merged in this call still carry an older
                // idt and are deleted here, for example positions no longer in the incoming list.
                // Both deletes rely on idt being greater than the idt of rows written by earlier
                // calls.
                command.CommandText = "DELETE FROM picking_position WHERE id_picking_head = @id_picking_head AND idt < @idt";
                command.Parameters.AddWithValue("@id_picking_head", updatePickingHead.picking_head_id);
                command.Parameters.AddWithValue("@idt", idt);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the detail, serial or SSCC steps, ends the
                // whole method here. The cleanup deletes are then not run.
                excData.Success = false;

                // A foreign key conflict in a MERGE is reported under a fixed error key; every
                // other exception message is added verbatim.
                if (ex.Message.Contains("The MERGE statement conflicted with the FOREIGN KEY constraint")) excData.ErrorList.Add("Error_THE_MERGE_STATEMENT_CONFLICTED_WITH_THE_FOREIGN_KEY_CONSTRAINT");
                else excData.ErrorList.Add(ex.Message);

                Log.Fatal("UpdatePickingDocumentPosition_v2 -> error: " + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Writes one detail with its serial and its from and to locations but without an SSCC.
        /// Unlike the _v2 variant, it catches its own errors: it logs them and returns false
        /// instead of letting them reach the caller.
        /// </summary>
        private Boolean UpdatePickingDocumentPositionDetail(SqlCommand command, long idt, PickingPositionDetail positionDetail, Int32 id_product, Int32 id_picking_position)
        {
            try
            {
                // The serial lookup runs its own statements on the shared command, so the MERGE
                // text and parameters have to be set after it.
                int? id = GetOrInsertProductSerial(command, id_product, positionDetail, idt);

                // Matches on id and id_picking_position. A detail id of 0, or one belonging to
                // another position, is inserted, and OUTPUT returns the row id in both cases.
                command.CommandText = "MERGE picking_position_detail AS target " +
                                        "USING (VALUES (@id, @id_picking_position, @expected_amount, @id_product_serial, @id_location_from, @id_location_to, @idt)) " +
                                          "AS source (id, id_picking_position, expected_amount, id_product_serial, id_location_from, id_location_to, idt) " +
                                        "ON target.id = source.id AND target.id_picking_position = source.id_picking_position " +
                                        "WHEN MATCHED THEN " +
                                          "UPDATE SET expected_amount = source.expected_amount, id_product_serial = source.id_product_serial, id_location_from = source.id_location_from," +
                                          "id_location_to = source.id_location_to, idt = source.idt " +
                                        "WHEN NOT MATCHED THEN " +
                                          "INSERT (id_picking_position, expected_amount, id_product_serial, id_location_from, id_location_to, idt) " +
                                          "VALUES (source.id_picking_position, source.expected_amount, source.id_product_serial, source.id_location_from, source.id_location_to, source.idt) " +
                                        "OUTPUT INSERTED.id; ";

                command.Parameters.Clear();

                command.Parameters.AddWithValue("@id", positionDetail.Id_picking_position_detail);
                command.Parameters.AddWithValue("@id_picking_position", id_picking_position);
                command.Parameters.AddWithValue("@expected_amount", (object)positionDetail.Expected_amount ?? DBNull.Value);
                command.Parameters.AddWithValue("@id_product_serial", (object)id ?? DBNull.Value);
                // The warehouse ids of the detail are stored in the id_location_from and
                // id_location_to columns.
                command.Parameters.AddWithValue("@id_location_from", (object)positionDetail.id_warehouse_from ?? DBNull.Value);
                command.Parameters.AddWithValue("@id_location_to", (object)positionDetail.id_warehouse_to ?? DBNull.Value);
                command.Parameters.AddWithValue("@idt", idt);

                object newIdPositionDetail = command.ExecuteScalar();

                // Writing the returned id back lets a later call on the same detail object update
                // this row instead of inserting a new one.
                if (newIdPositionDetail != null && newIdPositionDetail != DBNull.Value)
                    positionDetail.Id_picking_position_detail = Convert.ToInt32(newIdPositionDetail);

                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"UpdatePickingDocumentPositionDetail -> pickingPositionId: {id_picking_position}; napaka: {ex.Message}");

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Writes one detail with its product serial and SSCC, adds the product to
        /// excData.ChangedValues and writes an SSCC log entry. It has no try block, so an exception
        /// from the serial, SSCC or MERGE step propagates to the caller's catch. When it returns,
        /// it returns true.
        /// </summary>
        private Boolean UpdatePickingDocumentPositionDetail_v2(SqlCommand command, long idt, PickingPositionDetail positionDetail, Int32 id_product, Int32 id_picking_position, Product product, int pickingHeadId, Dictionary<String, int?> ssccCache, int userId, ImpExchangeProduct excData)
        {
            // The serial is resolved before the SSCC check and before the MERGE, because each of
            // these sets its own text on the shared command.
            int? id = GetOrInsertProductSerial(command, id_product, positionDetail, idt);
            int? sscc = null;

            // The first use of a code in this call goes through checkSscc and later uses read the
            // cache. A rejected code gives null, and the detail is still written with id_sscc set
            // to NULL.
            if (positionDetail.Sscc != null)
            {
                if (ssccCache.TryGetValue(positionDetail.Sscc, out int? cachedId))
                {
                    sscc = cachedId;
                }
                else
                {
                    sscc = checkSscc(command, positionDetail.Sscc, pickingHeadId, userId, excData);

                    ssccCache[positionDetail.Sscc] = sscc;
                }
            }

            // Same id plus parent match as the position MERGE. id_sscc is written alongside the
            // amount, the serial and idt.
            command.CommandText = "MERGE picking_position_detail AS target " +
                                    "USING (VALUES (@id, @id_picking_position, @expected_amount, @id_product_serial, @id_sscc, @idt)) " +
                                      "AS source (id, id_picking_position, expected_amount, id_product_serial, id_sscc, idt) " +
                                    "ON target.id = source.id AND target.id_picking_position = source.id_picking_position " +
                                    "WHEN MATCHED THEN " +
                                      "UPDATE SET expected_amount = source.expected_amount, id_product_serial = source.id_product_serial, id_sscc = source.id_sscc, idt = source.idt " +
                                    "WHEN NOT MATCHED THEN " +
                                      "INSERT (id_picking_position, expected_amount, id_product_serial, id_sscc, idt) " +
                                      "VALUES (source.id_picking_position, source.expected_amount, source.id_product_serial, source.id_sscc, source.idt) " +
                                    "OUTPUT INSERTED.id; ";

            command.Parameters.Clear();

            command.Parameters.AddWithValue("@id", positionDetail.Id_picking_position_detail);
            command.Parameters.AddWithValue("@id_picking_position", id_picking_position);
            command.Parameters.AddWithValue("@expected_amount", (object)positionDetail.Expected_amount ?? DBNull.Value);
            command.Parameters.AddWithValue("@id_product_serial", (object)id ?? DBNull.Value);
            command.Parameters.AddWithValue("@id_sscc", (object)sscc ?? DBNull.Value);
            command.Parameters.AddWithValue("@idt", idt);

            object newIdPositionDetail = command.ExecuteScalar();

            if (newIdPositionDetail != null && newIdPositionDetail != DBNull.Value)
                positionDetail.Id_picking_position_detail = Convert.ToInt32(newIdPositionDetail);

            // The product is added once per written detail, so a product with three details
            // appears three times in ChangedValues.
            excData.ChangedValues.Add(product);

            DbCommPosition dbSscc = new DbCommPosition();
            // The log entry is written for every detail, with a null sscc when the detail has none
            // or its code was rejected.
            dbSscc.insertSsccLog(sscc, userId, 4, null, null, pickingHeadId, command);

            return true;
        }

        /// <summary>
        /// Resolves an SSCC code to an id for use on this picking head. An active SSCC is accepted
        /// only if no stock row references it and no other active or in-making head uses it. An
        /// inactive one is accepted only once its insert_date plus the reuse period in days has
        /// passed. An SSCC with any other status is returned without checks. An unknown code is
        /// created. On rejection it adds an error key with the code and returns null.
        /// </summary>
        private int? checkSscc(SqlCommand command, String ssccCode, int pickingHeadId, int userId, ImpExchangeProduct excData)
        {
            int? ssccId = null;

            if( ssccCode != null )
            {
                // -1 marks that no status was read; it only matters when a row is found, since the
                // status checks run only then.
                int ssccStatusId = -1;
                DateTime? ssccInsertDate = null;

                command.CommandText = "SELECT id, id_status, insert_date FROM sscc WHERE code = @code";
                command.Parameters.AddWithValue("@code", ssccCode);

                using (SqlDataReader ssccReader = command.ExecuteReader())
                {
                    if (ssccReader.Read())
                    {
                        ssccId = DbCommHelper.GetIntFromReader(ssccReader, "id");
                        ssccStatusId = DbCommHelper.GetIntFromReader(ssccReader, "id_status");
                        ssccInsertDate = DbCommHelper.GetDateTimeNullableFromReader(ssccReader, "insert_date");
                    }
                }

                if( ssccId.HasValue)
                {
                    // An active SSCC is checked against stock and against other picking heads
                    // before this head may use it.
                    if (ssccStatusId == EnumStatus.SSCC_ACTIVE)
                    {
                        command.CommandText = "SELECT COUNT(id) as stock_count FROM stock WHERE id_sscc = @id_sscc";
                        command.Parameters.AddWithValue("@id_sscc", ssccId);

                        int stockCount = 0;

                        using (SqlDataReader stockReader = command.ExecuteReader())
                        {
                            if (stockReader.Read())
                            {
                                stockCount = DbCommHelper.GetIntFromReader(stockReader, "stock_count");
                            }
                        }

                        // Any stock row referencing the SSCC rejects it, whatever the amount of
                        // that row.
                        if( stockCount > 0 )
                        {
                            excData.ErrorList.Add("DbCommPickingHead_UpdatePickingDocumentPositionDetail_SsccInStock;" + ssccCode);

                            return null;
                        }

                        bool sscc_on_other_active_head = false;

                        // Yields 1 when a head other than the current one, with active or
                        // in-making status, already has a detail with this SSCC. Excluding the
                        // current head lets a repeated import of the same order keep its own
                        // SSCCs.
                        command.CommandText = @"SELECT
                                                    CASE
                                                        WHEN EXISTS (
                                                            SELECT 1
                                                            FROM picking_position_detail ppd
			                                                JOIN picking_position pp ON pp.id = ppd.id_picking_position
			                                                JOIN picking_head ph ON ph.id = pp.id_picking_head
                                                            WHERE
                                                                ppd.id_sscc = @ssccId
                                                                AND ph.id <> @pickingHeadId
                                                                AND ph.id_status IN (@id_status_active, @id_status_in_making)
                                                        )
                                                        THEN CAST(1 AS BIT)
                                                        ELSE CAST(0 AS BIT)
                                                    END AS is_on_other_head_with_status";

                        command.Parameters.AddWithValue("@ssccId", ssccId);
                        command.Parameters.AddWithValue("@pickingHeadId", pickingHeadId);
                        command.Parameters.AddWithValue("@id_status_active", EnumStatus.ACTIVE_DOCUMENT);
                        command.Parameters.AddWithValue("@id_status_in_making", EnumStatus.IN_MAKING_DOCUMENT);

                        using (SqlDataReader ssccHeadReader = command.ExecuteReader())
                        {
                            if (ssccHeadReader.Read())
                            {
                                sscc_on_other_active_head = DbCommHelper.GetBooleanFromReader(ssccHeadReader, "is_on_other_head_with_status");
                            }
                        }

                        if ( sscc_on_other_active_head )
                        {
                            excData.ErrorList.Add("DbCommPickingHead_UpdatePickingDocumentPositionDetail_SsccNotUniqueInOrder;" + ssccCode);

                            return null;
                        }
                    }
                    else if (ssccStatusId == EnumStatus.SSCC_INACTIVE)
                    {
                        // The period is a whole number of days from the sscc_reuse_time_period
                        // general setting. int.Parse throws on a non-numeric value, which ends the
                        // whole import through the caller's catch. For example, with a period of
                        // 30, an SSCC inserted 10 days ago is rejected and one inserted 40 days
                        // ago is accepted. A null insert_date is always accepted.
                        int sscc_active_period = int.Parse(LoginMethods.getGeneralSetting("sscc_reuse_time_period", null, command));

                        if (ssccInsertDate.HasValue && ssccInsertDate.Value.AddDays(sscc_active_period) > DateTime.Now)
                        {
                            excData.ErrorList.Add("DbCommPickingHead_UpdatePickingDocumentPositionDetail_SsccExpirationDateNotOver;" + ssccCode);
                            return null;
                        }
                    }
                }
                else
                {
                    // A code not found in sscc is created for this head and user. Item1 of the
                    // returned tuple is used as its id.
                    DbCommPosition dbSscc = new DbCommPosition();

                    RequestCreateSscc request = new RequestCreateSscc { sscc = ssccCode };

                    ssccId = dbSscc.insertSscc(request, userId, pickingHeadId, command).Item1;
                }

                return ssccId;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the product_serial id for the product and serial of the detail, inserting the
        /// serial or updating its due date when needed. It returns null when the detail is null or
        /// its serial is blank, and the detail is then stored without a serial.
        /// </summary>
        private int? GetOrInsertProductSerial(SqlCommand command, Int32 productId, PickingPositionDetail detail, long idt)
        {
            if (detail == null || string.IsNullOrWhiteSpace(detail.Serial))
                return null;

            int? productSerialId = null;
            DateTime? dbSerialDate = null;

            command.CommandText = " SELECT id, serial_due_date FROM product_serial WHERE id_product = @id_product AND serial = @serial";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", productId);
            command.Parameters.AddWithValue("@serial", detail.Serial);

            using (SqlDataReader r = command.ExecuteReader())
            {
                if (r.Read())
                {
                    productSerialId = DbCommHelper.GetIntFromReader(r, "id");
                    dbSerialDate = DbCommHelper.GetDateTimeNullableFromReader(r, "serial_due_date");
                }
            }
            
            if (productSerialId.HasValue)
            {
                // When no due date comes in, an existing serial is reused without any update.
                if (!detail.Serial_due_date.HasValue)
                    return productSerialId.Value;

                int cnt = 0;

                // 1900-01-01 is the placeholder date inserted below when no due date was given.
                // For such serials, only stock rows with a non-zero amount count. For a serial
                // with a real date, any stock row counts. For example, a placeholder serial whose
                // stock rows all have amount 0 gives a cnt of 0, so its date is replaced.
                if ( dbSerialDate.HasValue && dbSerialDate.Value.Equals(new DateTime(1900,1,1)))
                {
                    command.CommandText = " SELECT COUNT(*) FROM stock " +
                                        " JOIN product_serial on stock.id_product_serial = product_serial.id " +
                                        " WHERE stock.id_product = @id_product AND stock.id_product_serial = @id_product_serial AND stock.amount <> @amount";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_product", productId);
                    command.Parameters.AddWithValue("@id_product_serial", productSerialId.Value);
                    command.Parameters.AddWithValue("@amount", 0);

                    cnt = Convert.ToInt32(command.ExecuteScalar());
                }
                else
                {
                    command.CommandText = " SELECT COUNT(*) FROM stock WHERE id_product = @id_product AND id_product_serial = @id_product_serial";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_product", productId);
                    command.Parameters.AddWithValue("@id_product_serial", productSerialId.Value);

                    cnt = Convert.ToInt32(command.ExecuteScalar());
                }

                // The due date and idt are changed only when no counted stock references the
                // serial, so stocked serials keep their stored date.
                if (cnt <= 0)
                {
                    command.CommandText = " UPDATE product_serial SET serial_due_date = @serial_due_date, idt = @idt WHERE id = @id_product_serial";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@serial_due_date", detail.Serial_due_date.Value);
                    command.Parameters.AddWithValue("@idt", idt);
                    command.Parameters.AddWithValue("@id_product_serial", productSerialId.Value);
                    command.ExecuteNonQuery();

                    Log.Verbose("GetOrInsertProductSerial - Spremenjen datum na product_serial: IDT " + idt.ToString());
                }

                return productSerialId.Value;
            }
            else
            {
                // A new serial stores the incoming due date, or 1900-01-01 when none was given,
                // with serial_lot left NULL. OUTPUT returns its new id.
                command.CommandText = "   INSERT INTO product_serial (id_product, serial, serial_due_date, serial_lot, idt)    OUTPUT INSERTED.id    VALUES (@id_product, @serial, @serial_due_date, @serial_lot, @idt) ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_product", productId);
                command.Parameters.AddWithValue("@serial", detail.Serial);
                command.Parameters.AddWithValue("@serial_due_date", (DateTime)(detail.Serial_due_date != null ? detail.Serial_due_date : new DateTime(1900, 1, 1)));
                command.Parameters.AddWithValue("@serial_lot", DBNull.Value);
                command.Parameters.AddWithValue("@idt", idt);

                return Convert.ToInt32( command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Replaces each document's position list with the positions loaded for its
        /// picking_head_id. Every document must have a non-null pickingHead, since it is
        /// dereferenced here without a check.
        /// </summary>
        private void getPickingDocumentPositions(List<ResponseDocumentFull> documentList, SqlCommand command)
        {
            foreach (ResponseDocumentFull doc in documentList)
            {
                if (doc.pickingHead.documentPositionList == null)
                {
                    doc.pickingHead.documentPositionList = new BindingList<PickingPosition>();
                }

                doc.pickingHead.documentPositionList = new DbCommDocumentPosition().GetPickingPositionList(command, doc.pickingHead.picking_head_id);
            }
        }

        /// <summary>
        /// Appends the worker names for each document to pickingHead.positionsWorkerName, separated
        /// by semicolons. The names come from workers on the details of its document positions,
        /// when the head has a picking_head_link row, plus the worker of the transaction that
        /// inserted the document head. UNION drops duplicate names, so workers A and B give "A;B".
        /// </summary>
        private void getWorkersOnPickingDocument(List<ResponseDocumentFull> documentList, SqlCommand command)
        {
            foreach (ResponseDocumentFull doc in documentList)
            {
                command.Parameters.Clear();
                command.CommandText = " SELECT worker.full_name " +
                                      " FROM document_position " +
                                      "   LEFT JOIN picking_head_link ON document_position.id_document_head = picking_head_link.id_document_head " +
                                      "   LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id " +
                                      "   LEFT JOIN worker ON worker.id = document_position_detail.id_worker " +
                                      "   WHERE picking_head_link.Id IS NOT NULL AND document_position.id_document_head = @id_document_head AND document_position_detail.id_worker IS NOT NULL " +
                                      "UNION " +
                                      "   SELECT worker.full_name FROM document_head " +
                                      "   LEFT JOIN sys_transaction ON sys_transaction.id = document_head.insert_idt " +
                                      "   LEFT JOIN worker ON worker.id = sys_transaction.id_worker " +
                                      "   WHERE document_head.id = @id_document_head";
                // The query is keyed by the document head id from doc.Head, not by the picking
                // head id.
                command.Parameters.AddWithValue("@id_document_head", doc.Head.document_head_id);

                using (SqlDataReader r = command.ExecuteReader())
                {
                    // The query runs even when pickingHead is null, but its rows are then not
                    // read.
                    if (doc.pickingHead != null)
                    {
                        while (r.Read())
                        {
                            // A separator is added before every name except the first, when the
                            // field started out null. Names are appended to any value already
                            // present.
                            if (doc.pickingHead.positionsWorkerName != null)
                            {
                                doc.pickingHead.positionsWorkerName = doc.pickingHead.positionsWorkerName + ";";
                            }

                            doc.pickingHead.positionsWorkerName = doc.pickingHead.positionsWorkerName + DbCommHelper.GetStringFromReader(r, "full_name");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each document that has a pickingHead, loads the workers linked to it through
        /// picking_worker_link and passes them to SetWorkerDelegationList. An empty list is passed
        /// when no worker is linked. Documents without a pickingHead are skipped.
        /// </summary>
        private void getWorkersDelegationForPickingDocument(List<ResponseDocumentFull> documentList, SqlCommand command)
        {
            foreach (ResponseDocumentFull doc in documentList)
            {
                if (doc.pickingHead != null)
                {
                    command.Parameters.Clear();
                    command.CommandText =
                            " SELECT worker.* FROM picking_head " +
                            " JOIN picking_worker_link ON picking_worker_link.id_picking_head = picking_head.id " +
                            " JOIN worker ON worker.id = picking_worker_link.id_worker " +
                            " WHERE picking_head.id = @id_picking_head ";
                    command.Parameters.AddWithValue("@id_picking_head", doc.pickingHead.picking_head_id);

                    using (SqlDataReader r = command.ExecuteReader())
                    {
                        List<Worker> workerList = new List<Worker>();
                        while (r.Read())
                        {
                            // Only id, erp_id, full_name and id_worker_group are copied from the
                            // worker.* columns.
                            Worker worker = new Worker
                            {
                                worker_id = DbCommHelper.GetIntFromReader(r, "id"),
                                erp_id = DbCommHelper.GetStringFromReader(r, "erp_id"),
                                full_name = DbCommHelper.GetStringFromReader(r, "full_name"),
                                id_worker_group = DbCommHelper.GetIntNullableFromReader(r, "id_worker_group")
                            };

                            workerList.Add(worker);
                        }

                        doc.pickingHead.SetWorkerDelegationList(workerList);
                    }
                }
            }
        }
    }
}
