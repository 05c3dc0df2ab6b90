/*
 * Reads and writes document position details for warehouse receiving, always through a SqlCommand
 * that the caller passes in. Each method replaces the command's text and clears its parameters, so
 * nothing set on the command before a call survives it. Two readers collect the details allocated
 * to a picking position or to a document position, and merge rows that share source and target
 * locations into one entry with a summed amount. A third reader returns every detail row unmerged,
 * with product, serial and SSCC ids. Other methods find an existing detail by locations, serial
 * and SSCC, copy picking details into new position requests, stamp lot and lot-date notes on a
 * detail, and book service products by moving stock and then inserting or updating the position
 * and its detail.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.WebService.Android.DatabaseClasses;
//using WMS.WebService.Resources.Resources;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Looks for a detail of the given position that already matches the requested source
        /// location, target location, serial and SSCC, and returns its id and amount. It returns
        /// null when no position id is given or no row matches. Each optional filter is added to
        /// the SQL only when its value is given. The product_serial joins are added only with a
        /// serial, so the serial filter has tables to read.
        /// </summary>
        private ResponseDocumentPositionDetail getPotentialExistingPositionDetail(SqlCommand command, int? id_document_position, int? id_location_from, int? id_location_to, string serial, string sscc_code)
        {
            if (id_document_position.HasValue)
            {
                // The derived sscc table maps each stock row to its SSCC code. It is joined
                // through COALESCE, so the source stock is used when the detail has one and the
                // target stock otherwise. When sscc_code is empty the query requires sscc.code IS
                // NULL, so a request without an SSCC never matches a detail whose stock sits on an
                // SSCC.
                command.CommandText = @"SELECT dpd.id
	                                        ,dpd.amount
                                        FROM document_position_detail dpd WITH (NOLOCK)
                                        LEFT JOIN stock s_from WITH (NOLOCK) ON s_from.id = dpd.id_stock_from
                                        " + (!string.IsNullOrEmpty(serial) ? " LEFT JOIN product_serial ps_from ON ps_from.id = s_from.id_product_serial" : "") + @"
                                        LEFT JOIN stock  s_to WITH (NOLOCK) ON s_to.id = dpd.id_stock_to
                                        " + (!string.IsNullOrEmpty(serial) ? " LEFT JOIN product_serial ps_to ON ps_to.id = s_to.id_product_serial" : "") + @"                                        
                                        LEFT JOIN( 
                                            SELECT sscc.code, stock.id as stock_id
	                                        FROM stock WITH (NOLOCK)
	                                        JOIN sscc WITH (NOLOCK) on sscc.id = stock.id_sscc --AND sscc.id_status = @sscc_status
                                                ) sscc ON COALESCE(dpd.id_stock_from, dpd.id_stock_to) = sscc.stock_id 
                                        JOIN document_position on dpd.id_document_position = document_position.id
                                        JOIN product on document_position.id_product = product.id                                        
                                        WHERE id_document_position = @id_document_position
	                                        " + (id_location_from.HasValue ? " AND s_from.id_location = @id_location_from" : "") + @"
                                            " + (id_location_to.HasValue ? " AND s_to.id_location = @id_location_to" : "") + @"
                                            " + (!string.IsNullOrEmpty(serial) ? " AND COALESCE(ps_from.serial, ps_to.serial) = @serial" : "") + @"
                                            " + (!string.IsNullOrEmpty(sscc_code) ? " AND sscc.code = @sscc_code" : " AND sscc.code IS NULL") + @"
                                        ";

                // Parameters are cleared because the command may still hold those of an earlier
                // query. Each optional parameter is added under the same condition that put its
                // placeholder into the SQL, so the text and the parameters stay in step.
                command.Parameters.Clear();

                command.Parameters.AddWithValue("@id_document_position", id_document_position);
                if (id_location_from.HasValue) command.Parameters.AddWithValue("@id_location_from", id_location_from);
                if (id_location_to.HasValue) command.Parameters.AddWithValue("@id_location_to", id_location_to);
                if (!string.IsNullOrEmpty(serial)) command.Parameters.AddWithValue("@serial", serial ?? "");
                if (!string.IsNullOrEmpty(sscc_code)) command.Parameters.AddWithValue("@sscc_code", sscc_code);
                command.Parameters.AddWithValue("id_product_typeN", (int)WMS.Domain.Android.Request.ProductTypeRequest.Normal);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Only the first row the reader returns is used, even if several details match
                    // the filters.
                    if (reader.Read())
                    {
                        ResponseDocumentPositionDetail fullFilledPosition = new ResponseDocumentPositionDetail();
                        fullFilledPosition.id = DbCommHelper.GetIntFromReader(reader, "id");
                        fullFilledPosition.detail_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount");
                        return fullFilledPosition;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the receive details booked against a picking position, merged by location. A row
        /// whose locations match an entry already collected adds its amount to that entry instead
        /// of creating a new one. A merged entry keeps the ids, location names and worker name of
        /// the row that created it. For example, rows 3→7 amount 2, 3→7 amount 5 and 4→7 amount 1
        /// give two entries: 3→7 with 7 and 4→7 with 1. A picking position without details gives an
        /// empty list.
        /// </summary>
        internal List<ResponseProductReceiveAllocation> getAllocatedPickingReceiveDetails(SqlCommand command, int picking_position_id)
        {
            List<ResponseProductReceiveAllocation> result = new List<ResponseProductReceiveAllocation>();

            // Locations are reached through the stock rows the detail points to. A detail with no
            // source or no target stock row therefore gets NULL for that side's location id, name
            // and barcode.
            command.CommandText = @" SELECT dpd.id_document_position 
	,dpd.id 
	,dpd.id_picking_position_detail 
	,s_from.id_location location_from_id 
	,l_from.name location_from_name 
	,l_from.barcode location_from_barcode 
	,s_to.id_location location_to_id 
	,l_to.name location_to_name 
	,l_to.barcode location_to_barcode 
	,w.full_name 
	,dpd.amount 
FROM document_position dp WITH (NOLOCK)
JOIN document_position_detail dpd WITH (NOLOCK) ON dpd.id_document_position = dp.id 
LEFT JOIN stock s_from WITH (NOLOCK) ON s_from.id = dpd.id_stock_from 
LEFT JOIN stock s_to WITH (NOLOCK) ON s_to.id = dpd.id_stock_to 
LEFT JOIN location l_from WITH (NOLOCK) ON l_from.id = s_from.id_location 
LEFT JOIN location l_to WITH (NOLOCK) ON l_to.id = s_to.id_location 
LEFT JOIN worker w WITH (NOLOCK) ON w.id = dpd.id_worker 
WHERE dp.id_picking_position = @picking_position_id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("picking_position_id", picking_position_id);

            // The reader is disposed before the method returns, so the same command and connection
            // can run the next query.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    bool add_new = true;

                    // The matching rule depends on which sides the current row has. With both
                    // locations, an entry must share both ids. With only a source, an entry must
                    // share the source id, whatever its target. With only a target, it must share
                    // the target id. A row with neither location matches nothing and always
                    // becomes its own entry.
                    for (int i = 0; i < result.Count; i++)
                    {
                        if(DbCommHelper.GetIntNullableFromReader(reader, "location_from_id") != null && DbCommHelper.GetIntNullableFromReader(reader, "location_to_id") != null)
                        {
                            if (result[i].location_from_id != null && result[i].location_to_id != null 
                                && result[i].location_from_id.Value == DbCommHelper.GetIntNullableFromReader(reader, "location_from_id") 
                                && result[i].location_to_id.Value == DbCommHelper.GetIntNullableFromReader(reader, "location_to_id"))
                            {
                                result[i].detail_amount += DbCommHelper.GetDecimalFromReader(reader, "amount");
                                add_new = false;
                                break;
                            }
                        }
                        else if(DbCommHelper.GetIntNullableFromReader(reader, "location_from_id") != null)
                        {
                            if (result[i].location_from_id != null 
                                && result[i].location_from_id.Value == DbCommHelper.GetIntNullableFromReader(reader, "location_from_id"))
                            {
                                result[i].detail_amount += DbCommHelper.GetDecimalFromReader(reader, "amount");
                                add_new = false;
                                break;
                            }

                        }
                        else if(DbCommHelper.GetIntNullableFromReader(reader, "location_to_id") != null)
                        {
                            if (result[i].location_to_id != null
                                && result[i].location_to_id.Value == DbCommHelper.GetIntNullableFromReader(reader, "location_to_id"))
                            {
                                result[i].detail_amount += DbCommHelper.GetDecimalFromReader(reader, "amount");
                                add_new = false;
                                break;
                            }
                        }
                    }

                    // No existing entry matched, so this row starts a new entry that later rows
                    // may add their amounts to.
                    if (add_new)
                    {
                        ResponseProductReceiveAllocation receiveDetail = new ResponseProductReceiveAllocation();
                        receiveDetail.id_document_position = DbCommHelper.GetIntFromReader(reader, "id_document_position");
                        receiveDetail.id_document_position_detail = DbCommHelper.GetIntFromReader(reader, "id");
                        receiveDetail.id_picking_position_detail = DbCommHelper.GetIntFromReader(reader, "id_picking_position_detail");
                        receiveDetail.location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "location_from_id");
                        receiveDetail.location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name");
                        receiveDetail.location_from_barcode = DbCommHelper.GetStringFromReader(reader, "location_from_barcode");
                        receiveDetail.location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "location_to_id");
                        receiveDetail.location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name");
                        receiveDetail.location_to_barcode = DbCommHelper.GetStringFromReader(reader, "location_to_barcode");

                        receiveDetail.worker_name = DbCommHelper.GetStringFromReader(reader, "full_name");

                        receiveDetail.detail_amount = DbCommHelper.GetDecimalFromReader(reader, "amount");

                        result.Add(receiveDetail);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Writes a lot note onto one document position detail and reports whether exactly one row
        /// was updated. When no message is passed, the note is read from the document settings of
        /// the given ERP setting id, using the LotNote setting type. If that lookup yields nothing,
        /// no update runs and false is returned.
        /// </summary>
        internal static ResponseBoolean SetLotNoteOnPositionDetail(SqlCommand command, int id_document_erp_settings, int id_document_position_detail, string message = "")
        {
            ResponseBoolean responseBoolean = new ResponseBoolean();
            responseBoolean.boolVal = false;

            if (String.IsNullOrEmpty(message))
            {
                command.CommandText = @"SELECT string_value 
                                        FROM document_setting WITH (NOLOCK)
                                        WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", id_document_erp_settings);
                command.Parameters.AddWithValue("@id_setting_type", (int)DocumentSettingType.LotNote);

                // ExecuteScalar gives null when no setting row exists. A row with a NULL value
                // gives DBNull, whose ToString is an empty string. Both cases leave the message
                // empty, so the update is skipped.
                object lot_note = command.ExecuteScalar();
                if (lot_note != null)
                {
                    message = lot_note.ToString();
                }
            }

            if (!String.IsNullOrEmpty(message))
            {
                command.CommandText = @"UPDATE document_position_detail SET lot_note = @message WHERE id = @id_document_position_detail";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@message", message);
                command.Parameters.AddWithValue("@id_document_position_detail", id_document_position_detail);

                int result = command.ExecuteNonQuery();
                // Success means exactly one detail row changed. Zero rows, for example for an
                // unknown detail id, gives false.
                if (result == 1)
                {
                    responseBoolean.boolVal = true;
                }
                else
                {
                    responseBoolean.boolVal = false;
                }
            }

            return responseBoolean;
        }

        /// <summary>
        /// Works the same way as SetLotNoteOnPositionDetail, but the default text comes from the
        /// LotDateNote setting type and is written to the lot_date_note column.
        /// </summary>
        internal static ResponseBoolean SetLotDateNoteOnPositionDetail(SqlCommand command, int id_document_erp_settings, int id_document_position_detail, string message = "")
        {
            ResponseBoolean responseBoolean = new ResponseBoolean();
            responseBoolean.boolVal = false;

            if (String.IsNullOrEmpty(message))
            {
                command.CommandText = @"SELECT string_value 
                                        FROM document_setting WITH (NOLOCK)
                                        WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", id_document_erp_settings);
                command.Parameters.AddWithValue("@id_setting_type", (int)DocumentSettingType.LotDateNote);

                // A missing setting row or a NULL value leaves the message empty here as well, so
                // nothing is written and false is returned.
                object lot_note = command.ExecuteScalar();
                if (lot_note != null)
                {
                    message = lot_note.ToString();
                }
            }

            if (!String.IsNullOrEmpty(message))
            {
                command.CommandText = @"UPDATE document_position_detail SET lot_date_note = @message WHERE id = @id_document_position_detail";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@message", message);
                command.Parameters.AddWithValue("@id_document_position_detail", id_document_position_detail);

                int result = command.ExecuteNonQuery();
                if (result == 1)
                {
                    responseBoolean.boolVal = true;
                }
                else
                {
                    responseBoolean.boolVal = false;
                }
            }

            return responseBoolean;
        }

        /// <summary>
        /// Lists the receive details of one document position, merged by source and target
        /// location. It uses the same matching rules as getAllocatedPickingReceiveDetails, and a
        /// merged entry keeps the fields of the row that created it. Only the filter differs: the
        /// position is selected by its own id instead of by its picking position.
        /// </summary>
        internal List<ResponseProductReceiveAllocation> GetAllocatedReceiveDetailsWithoutOrder(SqlCommand command, int position_id)
        {
            List<ResponseProductReceiveAllocation> result = new List<ResponseProductReceiveAllocation>();

            command.CommandText = @"SELECT dpd.id_document_position, dpd.id, dpd.id_picking_position_detail, s_from.id_location location_from_id, 
                                    l_from.name location_from_name, l_from.barcode location_from_barcode, s_to.id_location location_to_id,
                                  	l_to.name location_to_name, l_to.barcode location_to_barcode, w.full_name, dpd.amount 
                                    FROM document_position dp WITH (NOLOCK)
                                    JOIN document_position_detail dpd WITH (NOLOCK) ON dpd.id_document_position = dp.id 
                                    LEFT JOIN stock s_from WITH (NOLOCK) ON s_from.id = dpd.id_stock_from 
                                    LEFT JOIN stock s_to WITH (NOLOCK) ON s_to.id = dpd.id_stock_to 
                                    LEFT JOIN location l_from WITH (NOLOCK) ON l_from.id = s_from.id_location 
                                    LEFT JOIN location l_to WITH (NOLOCK) ON l_to.id = s_to.id_location 
                                    LEFT JOIN worker w WITH (NOLOCK) ON w.id = dpd.id_worker 
                                    WHERE dp.id = @position_id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("position_id", position_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    bool add_new = true;

                    // A row with both locations must match an entry on both. A row with one
                    // location must match on that side alone. A row with no location always starts
                    // a new entry.
                    for (int i = 0; i < result.Count; i++)
                    {
                        if (DbCommHelper.GetIntNullableFromReader(reader, "location_from_id") != null && DbCommHelper.GetIntNullableFromReader(reader, "location_to_id") != null)
                        {
                            if (result[i].location_from_id != null && result[i].location_to_id != null
                                && result[i].location_from_id.Value == DbCommHelper.GetIntNullableFromReader(reader, "location_from_id")
                                && result[i].location_to_id.Value == DbCommHelper.GetIntNullableFromReader(reader, "location_to_id"))
                            {
                                result[i].detail_amount += DbCommHelper.GetDecimalFromReader(reader, "amount");
                                add_new = false;
                                break;
                            }
                        }
                        else if (DbCommHelper.GetIntNullableFromReader(reader, "location_from_id") != null)
                        {
                            if (result[i].location_from_id != null
                                && result[i].location_from_id.Value == DbCommHelper.GetIntNullableFromReader(reader, "location_from_id"))
                            {
                                result[i].detail_amount += DbCommHelper.GetDecimalFromReader(reader, "amount");
                                add_new = false;
                                break;
                            }

                        }
                        else if (DbCommHelper.GetIntNullableFromReader(reader, "location_to_id") != null)
                        {
                            if (result[i].location_to_id != null
                                && result[i].location_to_id.Value == DbCommHelper.GetIntNullableFromReader(reader, "location_to_id"))
                            {
                                result[i].detail_amount += DbCommHelper.GetDecimalFromReader(reader, "amount");
                                add_new = false;
                                break;
                            }
                        }
                    }

                    if (add_new)
                    {
                        ResponseProductReceiveAllocation receiveDetail = new ResponseProductReceiveAllocation();
                        receiveDetail.id_document_position = DbCommHelper.GetIntFromReader(reader, "id_document_position");
                        receiveDetail.id_document_position_detail = DbCommHelper.GetIntFromReader(reader, "id");
                        receiveDetail.id_picking_position_detail = DbCommHelper.GetIntFromReader(reader, "id_picking_position_detail");
                        receiveDetail.location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "location_from_id");
                        receiveDetail.location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name");
                        receiveDetail.location_from_barcode = DbCommHelper.GetStringFromReader(reader, "location_from_barcode");
                        receiveDetail.location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "location_to_id");
                        receiveDetail.location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name");
                        receiveDetail.location_to_barcode = DbCommHelper.GetStringFromReader(reader, "location_to_barcode");

                        receiveDetail.worker_name = DbCommHelper.GetStringFromReader(reader, "full_name");
                        receiveDetail.detail_amount = DbCommHelper.GetDecimalFromReader(reader, "amount");

                        result.Add(receiveDetail);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns one entry per detail row of the position, without merging. Each entry also
        /// carries the product id, the product type, and the serial and SSCC ids of the target
        /// stock. Details that share locations but differ in target serial or SSCC therefore stay
        /// separate.
        /// </summary>
        internal List<ResponseProductReceiveAllocation> GetAllocatedReceiveDetailsWithoutOrderForSscc(SqlCommand command, int position_id)
        {
            List<ResponseProductReceiveAllocation> result = new List<ResponseProductReceiveAllocation>();

            // The serial and SSCC ids come only from the target stock row, so a detail without
            // target stock has NULL in those columns. The product is left-joined, so a position
            // whose product row is missing has a NULL product type.
            command.CommandText = @"
                    SELECT 
                            dpd.id_document_position
                            ,dpd.id
                            ,dpd.id_picking_position_detail
                            ,s_from.id_location location_from_id
                            ,l_from.name location_from_name
                            ,l_from.barcode location_from_barcode
                            ,s_to.id_location location_to_id
                            ,l_to.name location_to_name
                            ,l_to.barcode location_to_barcode
                            ,w.full_name
                            ,dpd.amount 
                            ,dp.id_product
	                        ,s_to.id_product_serial
	                        ,p.id_product_type
	                        ,s_to.id_sscc
                    FROM document_position dp WITH (NOLOCK)
                    JOIN document_position_detail dpd WITH (NOLOCK) ON dpd.id_document_position = dp.id 
                    LEFT JOIN stock s_from WITH (NOLOCK) ON s_from.id = dpd.id_stock_from 
                    LEFT JOIN stock s_to WITH (NOLOCK) ON s_to.id = dpd.id_stock_to 
                    LEFT JOIN location l_from WITH (NOLOCK) ON l_from.id = s_from.id_location 
                    LEFT JOIN location l_to WITH (NOLOCK) ON l_to.id = s_to.id_location 
                    LEFT JOIN worker w WITH (NOLOCK) ON w.id = dpd.id_worker 
                    LEFT JOIN product p WITH (NOLOCK) ON p.id = dp.id_product
                    WHERE dp.id = @position_id
            ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("position_id", position_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseProductReceiveAllocation receiveDetail = new ResponseProductReceiveAllocation();
                    receiveDetail.id_document_position = DbCommHelper.GetIntFromReader(reader, "id_document_position");
                    receiveDetail.id_document_position_detail = DbCommHelper.GetIntFromReader(reader, "id");
                    receiveDetail.id_picking_position_detail = DbCommHelper.GetIntFromReader(reader, "id_picking_position_detail");
                    receiveDetail.location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "location_from_id");
                    receiveDetail.location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name");
                    receiveDetail.location_from_barcode = DbCommHelper.GetStringFromReader(reader, "location_from_barcode");
                    receiveDetail.location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "location_to_id");
                    receiveDetail.location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name");
                    receiveDetail.location_to_barcode = DbCommHelper.GetStringFromReader(reader, "location_to_barcode");

                    receiveDetail.worker_name = DbCommHelper.GetStringFromReader(reader, "full_name");
                    receiveDetail.detail_amount = DbCommHelper.GetDecimalFromReader(reader, "amount");
                    receiveDetail.id_product = DbCommHelper.GetIntFromReader(reader, "id_product");
                    receiveDetail.id_product_serial = DbCommHelper.GetIntFromReader(reader, "id_product_serial");
                    receiveDetail.id_product_type = DbCommHelper.GetIntFromReader(reader, "id_product_type");
                    receiveDetail.id_sscc = DbCommHelper.GetIntNullableFromReader(reader, "id_sscc");

                    result.Add(receiveDetail);
                }

            }

            return result;
        }

        /// <summary>
        /// Turns every detail of a picking document into a position request for another document.
        /// Each request carries the picking position, product, serial data, SSCC and product type,
        /// and uses the expected amount as both its new and expected amount. It is set to Normal
        /// status and targets final_location, with the given worker and document head. No source
        /// location is set on these requests.
        /// </summary>
        internal List<RequestDocumentPosition> getPickingPositionsWithDetails(SqlCommand command, int picking_document_head_id, int final_location, int worker_id, int document_head_id)
        {
            List<RequestDocumentPosition> data = new List<RequestDocumentPosition>();

            command.CommandText = @"SELECT ppd.expected_amount, pp.id, pp.id_product, ps.serial, ps.serial_due_date, ps.serial_lot, ppd.id_sscc, product.id_product_type
                                    FROM picking_position pp 
                                    JOIN picking_position_detail ppd ON ppd.id_picking_position = pp.id 
                                    LEFT JOIN product_serial ps on ppd.id_product_serial = ps.id
                                    LEFT JOIN product ON product.id = pp.id_product
                                    WHERE id_picking_head = @id_document_head ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", picking_document_head_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    RequestDocumentPosition request = new RequestDocumentPosition();

                    // These direct casts need expected_amount, id and id_product to be non-NULL,
                    // because unboxing DBNull throws an InvalidCastException.
                    request.new_amount = (decimal)reader["expected_amount"];
                    request.expected_amount = request.new_amount;
                    request.id_location_to = final_location;
                    request.id_picking_position = (int)reader["id"];
                    request.id_worker = worker_id;
                    request.id_status = (int)DocumentPositionStatusRequest.Normal;
                    request.id_product = (int)reader["id_product"];
                    // A missing serial becomes null rather than an empty string.
                    request.serial = reader["serial"] != DBNull.Value ? (string)reader["serial"] : null;
                    request.serial_due_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date");
                    request.serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot");
                    request.id_document_head = document_head_id;
                    request.id_sscc = DbCommHelper.GetIntNullableFromReader(reader, "id_sscc");
                    request.id_product_type = DbCommHelper.GetIntFromReader(reader, "id_product_type");

                    data.Add(request);
                }
            }

            return data;
        }
        
        /// <summary>
        /// Books a position for a product whose bookkeeping type is Service and returns the detail
        /// as read back from the database. It returns null for a null position or for any other
        /// bookkeeping type. It returns an object with id -1 when a stock update fails, and one
        /// with id -2 when updating an existing detail fails. Stock moves only for non-normal
        /// product types that have a serial and a positive new amount. Normal products go straight
        /// to writing the position and detail.
        /// </summary>
        public ResponseDocumentPositionDetail insertBookkeepingTypeServicePosition(SqlCommand command, long transactionId, RequestDocumentPosition position)
        {
            if (position == null)
            {
                return null;
            }
            // The bookkeeping type is checked before anything is written, so a non-service product
            // leaves the database untouched.
            int bookkeeping_type = CommonFunctions.GetBookkeepingType(command, position.id_product);
            if (bookkeeping_type != (int)BookkkeepingType.Service)
            {
                return null;
            }
            int id_product_type = CommonFunctions.GetProductType(position.id_product, command);

            decimal documentDetailAmount = 0;

            // The amount already on the detail is the baseline, and stock moves only by the
            // difference from it. With an old amount of 2 and a new amount of 6, the source gets
            // -4 and the target gets +4. For a request without a detail id, the baseline stays 0.
            if (position.document_position_detail_id.HasValue) documentDetailAmount = getPositionDetailAmount(command, position.document_position_detail_id);
            DbCommStock commStock = new DbCommStock();

            int? stockFromId = null;
            int? stockToId = null;
            int? toLocationID = position.id_location_to ?? null;
            int? fromLocationID = position.id_location_from ?? null;

            // A non-normal product without a serial gets its amount set to zero. The stock block
            // below is then skipped, and the later detail write receives zero as the new amount.
            if(id_product_type != (int)ProductTypeRequest.Normal && position.serial == null)
            {
                position.new_amount = 0;
            }

            if (id_product_type != (int)ProductTypeRequest.Normal && position.serial != null && position.new_amount > 0)
            {

                if (position.id_location_from.HasValue)
                {
                    StockData stockFromData = commStock.getStockData(command, position.id_product, position.id_location_from.Value, position.serial);
                    // The source stock is only updated when a stock row exists and would not go
                    // negative. For example, with stock 5, old detail amount 2 and new amount 6,
                    // the check is 5 + (2 - 6) = 1, which passes. If the check fails, stockFromId
                    // stays null, the target is not credited either and the detail is written
                    // without stock.
                    if (stockFromData.Id != null && (stockFromData.Amount + (documentDetailAmount - position.new_amount)) >= 0)
                    {
                        stockFromId = commStock.updateOrInsertStock(command, stockFromData.Id, position.id_product, position.id_location_from.Value, documentDetailAmount - position.new_amount, position.serial, position.serial_due_date_dt, position.serial_lot, id_product_type, transactionId, fromLocationID, toLocationID, position.is_sample, position.production_line, position.id_sscc);
                        // A -1 from the stock update is returned at once as a response with id -1,
                        // before the target stock or any detail is touched.
                        if (stockFromId == -1)
                        {
                            ResponseDocumentPositionDetail response = new ResponseDocumentPositionDetail();
                            response.id = -1;
                            return response;
                        }
                    }
                }
                // The target is credited only when no source location is named or the source was
                // actually debited. Stock is therefore never added at the target without being
                // taken from a named source.
                if (position.id_location_to.HasValue && (!position.id_location_from.HasValue || stockFromId != null))
                {
                    StockData stockToData = commStock.getStockData(command, position.id_product, position.id_location_to.Value, position.serial);
                    // The target receives the positive difference, new amount minus baseline,
                    // through the same stock helper that changed the source.
                    stockToId = commStock.updateOrInsertStock(command, stockToData.Id, position.id_product, position.id_location_to.Value, (position.new_amount - documentDetailAmount), position.serial, position.serial_due_date_dt, position.serial_lot, id_product_type, transactionId, fromLocationID, toLocationID, position.is_sample, position.production_line, position.id_sscc);
                    if (stockToId == -1)
                    {
                        ResponseDocumentPositionDetail response = new ResponseDocumentPositionDetail();
                        response.id = -1;
                        return response;
                    }
                }
            }

            // -1 is only a starting value; every branch below assigns the detail id before it is
            // read back.
            int id_document_position_detail = -1;
            if (!position.id.HasValue)
            {   
                // A position without an id is new. It is inserted first, so the detail has a
                // position to belong to, and position.id takes the new id.
                position.id = insertPosition(command, transactionId, position);
                id_document_position_detail = insertPositionDetail(command, transactionId, position, stockFromId, stockToId);
            }
            else
            {
                // For an existing position, this check decides between updating a detail and
                // inserting a new one. When the check passes but the request has no detail id, a
                // detail is inserted first. That new detail is then updated with the new amount,
                // due date, codes and manufacture date.
                if (checkIfProductSerialExistsOnDocumentPositionDetails(command, position, true))
                {
                    if (!position.document_position_detail_id.HasValue) position.document_position_detail_id = insertPositionDetail(command, transactionId, position, stockFromId, stockToId);

                    id_document_position_detail = updatePositionDetail(command, transactionId, position.document_position_detail_id.Value, position.new_amount, position.serial_due_date_dt, id_product_type, position.product_code, position.barcode_full, position.id_document_head, position.product_serial_manufacture_date);
                    // A -1 from the detail update is returned as id -2, which keeps it distinct
                    // from the -1 used for stock failures.
                    if(id_document_position_detail == -1)
                    {
                        ResponseDocumentPositionDetail response = new ResponseDocumentPositionDetail();
                        response.id = -2;
                        return response;
                    }
                }
                else
                {
                    id_document_position_detail = insertPositionDetail(command, transactionId, position, stockFromId, stockToId);
                }
            }

            // The result is reloaded by detail id, so it reflects the stored row after all the
            // writes above.
            return getDocumentPositionDetail(command, id_document_position_detail);
        }

    }
}
