/*
 * Saves an edited picking document, meaning its head row, its positions and their detail rows, all
 * through one SqlCommand supplied by the caller. Each method overwrites that command's CommandText
 * and clears its Parameters before use, so the calls must run one after another on it.
 * UpdatePickingDocumentHead updates the head and hands the positions to
 * UpdatePickingDocumentPosition. That method resolves product ids, merges each position stamped
 * with the caller's idt, writes details and deletes rows carrying an older idt. The head method
 * then compares the stored position count with the list it was sent. UpdatePickingDocumentHead_v2
 * follows a similar path but reports through an ImpExchangeProduct instead of a bool.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;
using ResponseProductList = WMS.Domain.Android.Response.ResponseProductList;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommPickingHead
    {
        /// <summary>
        /// Returns true only when the head update, the position save and the count check all
        /// succeed. Any exception, including ones this method throws itself, is logged and turned
        /// into false.
        /// </summary>
        public bool UpdatePickingDocumentHead(SqlCommand command, long idt, PickingHead updatePickingHead)
        {
            try
            {
                command.CommandText = @"UPDATE picking_head SET id_location_from = @id_location_from, id_location_to = @id_location_to, id_customer = @id_customer, 
                                        id_customer_department = @id_customer_department, note = @note, internal_note = @internal_note, cargo_erp_order_link_type = @cargo_erp_order_link_type,
                                        confirmed = @confirmed, allow_partial = @allow_partial, custom_field_1 = @custom_field_1, custom_field_1_date = @custom_field_1_date, 
                                        custom_field_2 = @custom_field_2, custom_field_2_date = @custom_field_2_date, id_status = @id_status, id_payment_method = @id_payment_method, 
                                        id_delivery_method = @id_delivery_method WHERE id = @id ";
                command.Parameters.Clear();
                // Null location ids are stored as SQL NULL. The cast to object is needed so both
                // branches of the conditional share a type that AddWithValue accepts.
                command.Parameters.AddWithValue("@id_location_from", updatePickingHead.location_from_id != null ? updatePickingHead.location_from_id : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_location_to", updatePickingHead.location_to_id != null ? updatePickingHead.location_to_id : (object)DBNull.Value);
                // Only a positive customer id is written. A receiver with customer_id 0 is stored
                // as NULL, just like a missing receiver.
                command.Parameters.AddWithValue("@id_customer", (updatePickingHead.customer_receiver != null && updatePickingHead.customer_receiver.customer_id > 0) ? updatePickingHead.customer_receiver.customer_id : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_customer_department", updatePickingHead.customer_department != null ? updatePickingHead.customer_department.customer_id : (object)DBNull.Value);
                command.Parameters.AddWithValue("@note", updatePickingHead.note ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@internal_note", updatePickingHead.internal_note ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@cargo_erp_order_link_type", updatePickingHead.cargo_erp_order_link_type != null ? updatePickingHead.cargo_erp_order_link_type.GetValueOrDefault() : (object)DBNull.Value);
                // This save always marks the head as confirmed and allowing partial picking,
                // whatever the incoming object says.
                command.Parameters.AddWithValue("@confirmed", 1);
                command.Parameters.AddWithValue("@allow_partial", 1);
                command.Parameters.AddWithValue("@custom_field_1", updatePickingHead.Custom_field_1 == null ? (object)DBNull.Value : updatePickingHead.Custom_field_1);
                // Dates on or before 1900-01-01 count as empty. For example, DateTime.MinValue or
                // 1900-01-01 itself becomes NULL, while 1900-01-02 is stored.
                command.Parameters.AddWithValue("@custom_field_1_date", updatePickingHead.Custom_field_date_1 != null && updatePickingHead.Custom_field_date_1 > new DateTime(1900, 1, 1) ? updatePickingHead.Custom_field_date_1 : (object)DBNull.Value);
                command.Parameters.AddWithValue("@custom_field_2", updatePickingHead.Custom_field_2 == null ? (object)DBNull.Value : updatePickingHead.Custom_field_2);
                command.Parameters.AddWithValue("@custom_field_2_date", updatePickingHead.Custom_field_date_2 != null && updatePickingHead.Custom_field_date_2 > new DateTime(1900, 1, 1) ? updatePickingHead.Custom_field_date_2 : (object)DBNull.Value);
                // A status of 0 or below falls back to EnumStatus.IN_MAKING_DOCUMENT, so the head
                // never gets a non-positive status from here.
                command.Parameters.AddWithValue("@id_status", updatePickingHead.id_status > 0 ? updatePickingHead.id_status : EnumStatus.IN_MAKING_DOCUMENT);
                command.Parameters.AddWithValue("@id", updatePickingHead.picking_head_id);
                // Payment and delivery method ids of 0 or below are stored as NULL rather than as
                // the number.
                command.Parameters.AddWithValue("@id_payment_method", updatePickingHead.id_payment_method > 0 ? updatePickingHead.id_payment_method : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_delivery_method", updatePickingHead.id_delivery_method > 0 ? updatePickingHead.id_delivery_method : (object)DBNull.Value);
                command.ExecuteNonQuery();

                // A false result from the position save is turned into an exception so that it
                // reaches the same catch and log path as SQL errors.
                if (!UpdatePickingDocumentPosition(command, idt, updatePickingHead))
                    throw new Exception("UpdatePickingDocumentPosition failed.");

                // Counts the positions now stored for this head after the merge and the delete of
                // stale rows, to confirm that every sent position was saved.
                command.CommandText = " SELECT COUNT(*) FROM picking_position WHERE id_picking_head = @id_picking_head ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_head", updatePickingHead.picking_head_id);
                object result = command.ExecuteScalar();
                int count = 0;
                // A null head or null position list gives an expected count of 0.
                int rowCount = updatePickingHead?.documentPositionList?.Count ?? 0;
                if (result != null && result != DBNull.Value)
                {
                    // If the scalar cannot be parsed, count stays 0.
                    Int32.TryParse(result.ToString(), out count);
                }
                // Positions whose product code could not be resolved are skipped and not stored.
                // For example, sending 3 positions with one unknown code leaves 2 rows, so 2 != 3
                // and the method fails.
                if (count != rowCount)
                    throw new Exception("Nobena vrstica uvožena. Preverite datoteko in nastavitve uvoza.");

                // The custom import procedure runs only when both flags are true. Its own errors
                // are swallowed, so they cannot turn this method's result to false.
                if (updatePickingHead.is_wms_order == true && updatePickingHead.status_change == true)
                {
                    callCustomProcedureImportPickingDocument(updatePickingHead.picking_head_id, command);
                }

                return true;
            }
            catch (Exception e)
            {
                // This method does not undo statements already run on the command before the
                // failure. Any rollback depends on how the caller manages the connection and
                // transaction.
                Serilog.Log.Error(String.Format("UpdatePickingDocumentHead; pickingHeadId: {0}, napaka: {1}", updatePickingHead.picking_head_id, e.Message));
            }
            return false;
        }

        /// <summary>
        /// Runs a custom stored procedure for one picking head on the shared command, replacing its
        /// text and parameters.
        /// </summary>
        public void callCustomProcedureImportPickingDocument(int idPickingHead, SqlCommand command)
        {
            try
            {
                command.CommandText = "EXEC quanevel_custom_ImportPickingDocument @id_picking_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_head", idPickingHead);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Failures are logged at Fatal level with the text built by
                // CommonFunctions.getAllExceptions and then swallowed, so the caller continues
                // normally.
                string exceptionData = CommonFunctions.getAllExceptions(e);
                Serilog.Log.Fatal("callCustomProcedureImportPickingDocument - error: " + exceptionData);
            }
        }
        /// <summary>
        /// Reports whether at least one picking_head_link row exists for the head.
        /// </summary>
        public bool CheckPickingDocumentLinked(SqlCommand command, long idt, int idPickingHead)
        {
            try
            {
                // The CASE turns any count of 1 or more into 1. For example, 3 link rows give
                // isLinked = 1, and 0 rows give 0.
                command.CommandText = "SELECT (CASE WHEN COUNT(id) >= 1 THEN 1 ELSE 0 END) AS isLinked FROM picking_head_link WHERE id_picking_head = @pickingHeadId";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@pickingHeadId", idPickingHead);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return DbCommHelper.GetBooleanFromReader(reader, "isLinked");
                    }
                }
            }
            catch (Exception e)
            {
                Serilog.Log.Error(String.Format("CheckPickingDocumentLinked; pickingHeadId: {0}, napaka: {1}", idPickingHead, e.Message));
            }
            // False is returned for "not linked", for a missing result row and for any exception
            // alike. The caller cannot tell these cases apart.
            return false;
        }
        /// <summary>
        /// Changes only the delivery method of one head and logs who made the change.
        /// </summary>
        public bool UpdatePickingHeadDeliveryMethod(SqlCommand command, long idt, int userId, PickingHead updatePickingHead)
        {
            try
            {
                command.CommandText = "UPDATE picking_head SET id_delivery_method = @id_delivery_method WHERE id = @id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", updatePickingHead.picking_head_id);
                // Only -1 is stored as NULL here. A value of 0 is written as 0, unlike
                // UpdatePickingDocumentHead, which sends any value of 0 or below as NULL.
                command.Parameters.AddWithValue("@id_delivery_method", updatePickingHead.id_delivery_method != -1 ? updatePickingHead.id_delivery_method : (object)DBNull.Value);
                command.ExecuteNonQuery();

                Serilog.Log.Information(String.Format("UpdatePickingHeadDeliveryMethod -> Uspešno spremenjen način dostave naročila - Picking head ID: {0}, Delivery method ID: {1}, User ID: {2}", updatePickingHead.picking_head_id, updatePickingHead.id_delivery_method, userId));

                return true;
            }
            catch (Exception e)
            {
                Serilog.Log.Error(String.Format("UpdatePickingHeadDeliveryMethod; Picking head ID: {0}, Delivery method ID: {1}, User ID: {2}; napaka: {3}", updatePickingHead.picking_head_id, updatePickingHead.id_delivery_method, userId, e.Message));
            }
            return false;
        }

        /// <summary>
        /// Returns the same excData it received, with Success set and any messages appended to
        /// ErrorList. It does not throw.
        /// </summary>
        public ImpExchangeProduct UpdatePickingDocumentHead_v2(SqlCommand command, long idt, PickingHead updatePickingHead, ImpExchangeProduct excData, int user_id)
        {
            try
            {
                // Unlike UpdatePickingDocumentHead, this update leaves confirmed, allow_partial,
                // status, the custom fields and the payment and delivery methods unchanged.
                command.CommandText = @" UPDATE picking_head SET id_location_from = @id_location_from, id_location_to = @id_location_to, id_customer = @id_customer, id_customer_department = @id_customer_department, note = @note, internal_note = @internal_note, cargo_erp_order_link_type = @cargo_erp_order_link_type WHERE id = @id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_location_from", updatePickingHead.location_from_id != null ? updatePickingHead.location_from_id : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_location_to", updatePickingHead.location_to_id != null ? updatePickingHead.location_to_id : (object)DBNull.Value);
                // Here any non-null receiver's customer_id is written, including 0. There is no
                // positive-id check as in the first head update.
                command.Parameters.AddWithValue("@id_customer", updatePickingHead.customer_receiver != null ? updatePickingHead.customer_receiver.customer_id : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_customer_department", updatePickingHead.customer_department != null ? updatePickingHead.customer_department.customer_id : (object)DBNull.Value);
                command.Parameters.AddWithValue("@note", updatePickingHead.note == null ? (object)DBNull.Value : updatePickingHead.note);
                command.Parameters.AddWithValue("@internal_note", updatePickingHead.internal_note == null ? (object)DBNull.Value : updatePickingHead.internal_note);
                command.Parameters.AddWithValue("@cargo_erp_order_link_type", updatePickingHead.cargo_erp_order_link_type != null ? updatePickingHead.cargo_erp_order_link_type.GetValueOrDefault() : (object)DBNull.Value);
                command.Parameters.AddWithValue("@id", updatePickingHead.picking_head_id);
                command.ExecuteNonQuery();
                // Writes the import file name into the custom fields when the import setting asks
                // for it. Its errors are logged inside it and do not stop this save.
                UpdatePickingDocumentCustomFieldWithFileName(command, updatePickingHead);
                // When the position save reports false, excData is returned as is, without this
                // method setting Success.
                if (!UpdatePickingDocumentPosition_v2(command, idt, updatePickingHead, excData, user_id))
                    return excData;
                command.CommandText = " SELECT COUNT(*) FROM picking_position WHERE id_picking_head = @id_picking_head ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_head", updatePickingHead.picking_head_id);
                object result = command.ExecuteScalar();
                int count = 0;
                int rowCount = updatePickingHead?.documentPositionList?.Count ?? 0;

                if (result != null && result != DBNull.Value)
                {
                    Int32.TryParse(result.ToString(), out count);
                }

                // A count mismatch only adds a message. Success is still set to true on the next
                // line, so callers must check ErrorList as well.
                if (count != rowCount)
                {
                    excData.ErrorList.Add("Nobena vrstica uvožena. Preverite datoteko in nastavitve uvoza.");
                }
                excData.Success = true;
            }
            catch (Exception e)
            {
                excData.Success = false;
                // This specific foreign-key failure from the MERGE is reported as a fixed key
                // string. All other errors pass their raw message through.
                if (e.Message.Contains("The MERGE statement conflicted with the FOREIGN KEY constraint")) { 
                    excData.ErrorList.Add("Error_THE_MERGE_STATEMENT_CONFLICTED_WITH_THE_FOREIGN_KEY_CONSTRAINT");
                }
                else excData.ErrorList.Add(e.Message);
                Serilog.Log.Fatal("UpdatePickingDocumentHead_v2 -> error: " + e.Message);
            }
            return excData;
        }

        /// <summary>
        /// Copies the head's import file name into custom_field_1 and/or custom_field_2, as set by
        /// the picking_import_setting row named on the head.
        /// </summary>
        public void UpdatePickingDocumentCustomFieldWithFileName(SqlCommand command, PickingHead updatePickingHead)
        {
            try
            {
                bool save_file_name_in_custom_field_1 = false;
                bool save_file_name_in_custom_field_2 = false;

                command.CommandText = " SELECT save_file_name_in_custom_field_1, save_file_name_in_custom_field_2 FROM picking_import_setting WHERE id = @id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", updatePickingHead.picking_import_setting_id);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // If several rows match, the last one read wins. If none match, both flags
                    // stay false and nothing is updated.
                    while (reader.Read())
                    {
                        save_file_name_in_custom_field_1 = DbCommHelper.GetBooleanFromReader(reader, "save_file_name_in_custom_field_1");
                        save_file_name_in_custom_field_2 = DbCommHelper.GetBooleanFromReader(reader, "save_file_name_in_custom_field_2");
                    }
                }

                if (save_file_name_in_custom_field_1 || save_file_name_in_custom_field_2)
                {
                    // Names longer than 50 characters are cut to their first 50. The head object
                    // itself is changed, so the caller sees the shortened name afterwards. A null
                    // name throws here and ends in the catch without any update.
                    if (updatePickingHead.importFileName.Length > 50)
                    {
                        updatePickingHead.importFileName = updatePickingHead.importFileName.Substring(0, 50);
                    }

                    command.CommandText = " UPDATE picking_head SET custom_field_1 = @custom_field_1, custom_field_2 = @custom_field_2 WHERE id = @id ";
                    command.Parameters.Clear();
                    // A field whose flag is off is set to NULL, which clears any value it held
                    // before.
                    command.Parameters.AddWithValue("@custom_field_1", !save_file_name_in_custom_field_1 ? DBNull.Value : (object)updatePickingHead.importFileName);
                    command.Parameters.AddWithValue("@custom_field_2", !save_file_name_in_custom_field_2 ? DBNull.Value : (object)updatePickingHead.importFileName);
                    command.Parameters.AddWithValue("@id", updatePickingHead.picking_head_id);

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Serilog.Log.Error(String.Format("UpdatePickingDocumentCustomFieldWithFileName -> pickingDocumentId: {0}, fileName: {1}; exception: {2}", updatePickingHead.picking_head_id, updatePickingHead.importFileName, e.Message));
            }
        }

        /// <summary>
        /// Saves every position of the head, then deletes positions and details that were not
        /// rewritten with this call's idt. The idt must be greater than the idt of rows from
        /// earlier saves, or those rows are kept.
        /// </summary>
        public bool UpdatePickingDocumentPosition(SqlCommand command, long idt, PickingHead updatePickingHead)
        {
            try
            {
                if (updatePickingHead.documentPositionList != null)
                {
                    for (int i = 0; i < updatePickingHead.documentPositionList.Count; i++)
                    {
                        PickingPosition position = updatePickingHead.documentPositionList[i];
                        // A position without a product id is resolved by its product code before
                        // it is saved. The resolved id is written back into the position object.
                        if (position.Product.product_id <= 0)
                        {
                            ResponseProductList productList = MasterData.getProductIdsForQuery(command, position.Product.code);
                            if (productList != null && productList.productList != null && productList.productList.Count > 0)
                            {
                                // When a code matches several products, the original code is kept
                                // in Import_code. The match with the highest id_product_type is
                                // chosen. For example, matches with types 1 and 3 resolve to the
                                // type 3 product.
                                if (productList.productList.Count > 1)
                                {
                                    position.Import_code = position.Product.code;
                                    productList.productList = productList.productList.OrderByDescending(product => product.id_product_type).ToList();
                                }
                                position.Product.product_id = productList.productList[0].id;
                            }
                            else
                            {
                                // Unresolved positions are not merged. Any earlier row for them
                                // keeps its old idt and is removed by the delete at the end.
                                continue;
                            }
                        }

                        // Updates the row with the same id and head, or inserts a new one. Either
                        // way, the row gets this call's idt, and OUTPUT returns the id of the
                        // affected row.
                        command.CommandText = @" MERGE picking_position AS target 
                                            USING (VALUES (@id, @erp_document_number, @erp_position_number, @id_picking_head, @id_product, @note, @internal_note, @import_code, @confirmed, 
                                                @allow_partial, @id_location_from, @id_location_to, @idt))
                                                AS source (id, erp_document_number, erp_position_number, id_picking_head, id_product, note, internal_note, import_code, confirmed, 
                                                allow_partial, id_location_from, id_location_to, idt) 
                                            ON target.id = source.id AND target.id_picking_head = source.id_picking_head 
                                            WHEN MATCHED THEN 
                                                UPDATE SET erp_document_number = source.erp_document_number, erp_position_number = source.erp_position_number, id_product = source.id_product, 
                                                note = source.note, internal_note = source.internal_note, import_code = source.import_code, confirmed = source.confirmed, 
                                                allow_partial = source.allow_partial, id_location_from = source.id_location_from, id_location_to = source.id_location_to, idt = source.idt 
                                            WHEN NOT MATCHED THEN 
                                                INSERT (erp_document_number, erp_position_number, id_picking_head, id_product, note, internal_note, import_code, confirmed, allow_partial, 
                                                id_location_from, id_location_to, idt) 
                                                VALUES (source.erp_document_number, source.erp_position_number, source.id_picking_head, source.id_product, source.note, source.internal_note, 
                                                source.import_code, source.confirmed, source.allow_partial, source.id_location_from, source.id_location_to, source.idt) 
                                            OUTPUT INSERTED.id; ";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", position.Id_picking_position);
                        command.Parameters.AddWithValue("@erp_document_number", position.Erp_document_number ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@erp_position_number", position.Erp_position_number != null ? position.Erp_position_number.GetValueOrDefault() : (object)DBNull.Value);
                        command.Parameters.AddWithValue("@id_picking_head", updatePickingHead.picking_head_id);
                        command.Parameters.AddWithValue("@id_product", position.Product.product_id);
                        command.Parameters.AddWithValue("@note", position.Note ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@internal_note", position.Internal_note ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@import_code", position.Import_code ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@confirmed", 1);
                        command.Parameters.AddWithValue("@allow_partial", 1);
                        command.Parameters.AddWithValue("@id_location_from", position.Location_from_id != null ? position.Location_from_id : (object)DBNull.Value);
                        command.Parameters.AddWithValue("@id_location_to", position.Location_to_id != null ? position.Location_to_id : (object)DBNull.Value);
                        command.Parameters.AddWithValue("@idt", idt);

                        // The returned id is stored on the position, so newly inserted positions
                        // get their database id before their details are saved.
                        var result = command.ExecuteScalar();
                        if (result != null && result != DBNull.Value)
                            position.Id_picking_position = Convert.ToInt32(result);

                        if (position.PositionDetailsDataList != null)
                        {
                            // The product type decides how details are saved. Type 1 collapses all
                            // details into one, and other types save each detail separately.
                            int type = CommonFunctions.GetProductType(position.Product.product_id, command);
                            // For example, expected amounts 2, 3 and null give a total of 5.
                            // Negative amounts are added only if the head allows them.
                            if (type == 1 && position.PositionDetailsDataList.Count > 0)
                            {
                                decimal totalExpectedAmount = 0;
                                for (int j = 0; j < position.PositionDetailsDataList.Count; j++)
                                {
                                    PickingPositionDetail positionDetail = position.PositionDetailsDataList[j];
                                    // Positive amounts always count. Non-zero negative amounts
                                    // count only when the head allows negative amounts. A null
                                    // amount fails both tests, because both tests require a
                                    // value, so the cast below never sees null.
                                    if ((positionDetail.Expected_amount != null && positionDetail.Expected_amount > 0) || (positionDetail.Expected_amount != null && positionDetail.Expected_amount != 0 && CommonFunctions.CheckIfNegativeAmountAllowedOnPosition(command,position.Id_picking_head.ToString())))
                                        totalExpectedAmount += (decimal)positionDetail.Expected_amount;
                                }

                                // A zero total writes no detail at all. A negative total is
                                // written only when negative amounts are allowed.
                                if (totalExpectedAmount > 0 || (totalExpectedAmount != 0 && CommonFunctions.CheckIfNegativeAmountAllowedOnPosition(command, position.Id_picking_head.ToString())))
                                {
                                    // The first detail carries the combined amount with its serial
                                    // cleared. The remaining details are not saved, so the delete
                                    // below removes their old rows.
                                    PickingPositionDetail positionDetail1 = position.PositionDetailsDataList[0];
                                    positionDetail1.Serial = null;
                                    positionDetail1.Expected_amount = totalExpectedAmount;
                                    UpdatePickingDocumentPositionDetail(command, idt, positionDetail1, position.Product.product_id, position.Id_picking_position);
                                }
                            }
                            else
                            {
                                // For other product types, each detail that has a qualifying
                                // amount is saved on its own. Zero and null amounts are skipped.
                                for (int j = 0; j < position.PositionDetailsDataList.Count; j++)
                                {
                                    PickingPositionDetail positionDetail = position.PositionDetailsDataList[j];
                                    if ((positionDetail.Expected_amount != null && positionDetail.Expected_amount > 0) || (positionDetail.Expected_amount != null && positionDetail.Expected_amount != 0 && CommonFunctions.CheckIfNegativeAmountAllowedOnPosition(command, position.Id_picking_head.ToString())))
                                    {
                                        // For product type 3, any serial due date is dropped
                                        // before the detail is saved.
                                        if (type == 3 && positionDetail.Serial_due_date != null)
                                            positionDetail.Serial_due_date = null;

                                        UpdatePickingDocumentPositionDetail(command, idt, positionDetail, position.Product.product_id, position.Id_picking_position);
                                    }
                                }
                            }
                        }
                    }
                }

                command.Parameters.Clear();
                // Removes details of this head's positions whose idt is older than this call's. It
                // runs before the position delete, so no detail is left pointing at a position
                // removed below.
                command.CommandText = @"DELETE FROM picking_position_detail WHERE id IN 
                                    ( 
                                        SELECT picking_position_detail.id 
                                        FROM picking_position 
                                        LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id 
                                        WHERE id_picking_head = @id_picking_head
                                    ) AND idt < @idt";
                command.Parameters.AddWithValue("@id_picking_head", updatePickingHead.picking_head_id);
                command.Parameters.AddWithValue("@idt", idt);
                command.ExecuteNonQuery();

                command.Parameters.Clear();
                // Positions merged in this call carry the current idt and stay. Skipped or
                // no-longer-sent positions are removed.
                command.CommandText = "DELETE FROM picking_position WHERE id_picking_head = @id_picking_head AND idt < @idt";
                command.Parameters.AddWithValue("@id_picking_head", updatePickingHead.picking_head_id);
                command.Parameters.AddWithValue("@idt", idt);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                // Any failure is logged and reported as false. The caller decides whether to throw
                // or to record an error.
                Serilog.Log.Error(String.Format("UpdatePickingDocumentPosition -> pickingHeadId: {0}; napaka: {1}", updatePickingHead.picking_head_id, e.Message));
            }
            return false;
        }
    }
}
