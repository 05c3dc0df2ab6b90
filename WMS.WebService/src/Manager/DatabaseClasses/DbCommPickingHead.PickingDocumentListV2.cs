/*
 * Reads and updates picking documents through a SqlCommand that the caller supplies and that every
 * method here reuses, so each method overwrites its text and, except for the id selector, clears
 * or adds to its parameters. The selector returns one neighbouring picking head id for a document
 * setting. The note updater appends text to a head's note. The location loader maps one row. The
 * list method first gives every head that has no sort_order a new value at the end of the
 * sequence. It then builds a filtered query and folds the flat joined rows into heads, positions
 * and details before loading workers onto the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
//using WMS.WebService.Manager.Base;
//using WMS.WebService.Manager.Base.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommPickingHead
    {
        internal int GetPickingHeadIdSelectorByType(SqlCommand command, int picking_head_id, int document_erp_setting_id, int move_id)
        {
            // Cases 1 and 2 ignore picking_head_id and take the highest or lowest id for the
            // setting. Cases 3 and 4 step from picking_head_id to the nearest larger or smaller
            // id. For example, with ids 4, 7 and 9, case 3 from 7 gives 9 and case 4 from 7 gives
            // 4, while case 3 from 9 finds no row and yields -1.
            switch (move_id)
            {
                case 1:
                    command.CommandText = @"SELECT TOP 1 Id FROM picking_head WHERE id_document_erp_setting = @id_document_erp_setting ORDER BY id DESC";
                    command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
                    break;

                case 2:
                    command.CommandText = @"SELECT TOP 1 Id FROM picking_head WHERE id_document_erp_setting = @id_document_erp_setting ORDER BY id ASC";
                    command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
                    break;

                case 3:
                    command.CommandText = @"SELECT TOP 1 Id FROM picking_head WHERE id > @id AND id_document_erp_setting = @id_document_erp_setting ORDER BY id ASC";
                    command.Parameters.AddWithValue("@id", picking_head_id);
                    command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
                    break;

                case 4:
                    command.CommandText = @"SELECT TOP 1 Id FROM picking_head WHERE id < @id AND id_document_erp_setting = @id_document_erp_setting ORDER BY id DESC";
                    command.Parameters.AddWithValue("@id", picking_head_id);
                    command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
                    break;

                // Returns before ExecuteReader runs, so an unknown move_id leaves the command's
                // text and parameters unchanged.
                default:
                    return -1;
            }

            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // TOP 1 means only the first row matters. A null Id is mapped to the same -1
                    // sentinel that is used for "no row".
                    if (DbCommHelper.IsNull(reader, "Id")) return -1;
                    else return DbCommHelper.GetIntFromReader(reader, "Id");
                }
            }

            // Reached when the reader has no rows, for example at either end of the id range in
            // cases 3 and 4.
            return -1;
        }

        /// <summary>
        /// Appends the message to the head's note instead of replacing it. The method always
        /// returns true, because a failing statement throws rather than returning false, and an id
        /// that matches no row just updates nothing.
        /// </summary>
        internal bool updatePickingNote(SqlCommand command, DocumentNote documentNote)
        {
            // COALESCE picks the first non-null value. With note 'A' and message 'B' the result is
            // 'A; B'. With a null note, the concatenation is null, so the result is 'B'. With a
            // null message, the first two values are null, so the note stays as it is.
            command.CommandText = @"UPDATE picking_head 
                                    SET note = COALESCE(note + '; ' + @note, @note, note)
                                    WHERE id = @id; ";
            // Clearing comes after setting the text but before adding values, so parameters left
            // on the shared command by an earlier call cannot clash with @id or @note.
            command.Parameters.Clear();

            command.Parameters.AddWithValue("@id", documentNote.id_document_head);
            // A null message is sent as DBNull, because AddWithValue cannot infer a type from a C#
            // null. The COALESCE above then keeps the existing note.
            command.Parameters.AddWithValue("@note", documentNote.message ?? (object)DBNull.Value);

            command.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Loads a single location by id into a Location object, or returns null when no row has
        /// that id. It clears the shared command's parameters first, so it can be called between
        /// other queries on the same command.
        /// </summary>
        static Location getLocation(SqlCommand command, int location_id)
        {

            command.CommandText = @" SELECT id, code, name, barcode, id_location_type FROM location WHERE id = @id; ";
            command.Parameters.Clear();

            command.Parameters.AddWithValue("@id", location_id);

            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    Location location = new Location();
                    location.location_id = DbCommHelper.GetIntFromReader(reader, "id");
                    location.code = DbCommHelper.GetStringFromReader(reader, "code");
                    location.name = DbCommHelper.GetStringFromReader(reader, "name");
                    location.barcode = DbCommHelper.GetStringFromReader(reader, "barcode");
                    location.Id_location_type = DbCommHelper.GetIntFromReader(reader, "id_location_type");
                    return location;
                }
            }
            return null;
        }

        //početna metoda za picking
        public List<ResponseDocumentFull> GetResponsePickingDocumentList_v2(PickingFilterParameters parameters,
                                                                          SqlCommand command)
        {
            // The variable is used twice: first for heads that have no sort order, then, after
            // being reset to null, for the real result. A null result therefore means the final
            // query returned no rows.
            List<ResponseDocumentFull> response = null;
            string filterQuery = "";
            List<string> queryFilter = new List<string>();

            // This first pass runs before any filter and touches every head whose sort_order is
            // null, whatever the parameters say.
            command.CommandText = "SELECT id FROM picking_head WHERE sort_order IS NULL";
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The list is created only when a row exists, so the count check below also
                    // covers the case where nothing was found.
                    if(response == null)
                        response = new List<ResponseDocumentFull>();

                    PickingHead ph = new PickingHead() { picking_head_id = DbCommHelper.GetIntFromReader(reader, "id") };

                    ResponseDocumentFull r = new ResponseDocumentFull() { pickingHead = ph };

                    response.Add(r);
                }
            }

            if (response != null && response.Count > 0)
            {
                foreach (var item in response)
                {
                    command.Parameters.Clear();

                    // The subquery is evaluated for each UPDATE, so heads get consecutive values.
                    // If the current maximum is 5 and two heads have null, they receive 6 and 7.
                    // With an empty or all-null table, COALESCE makes the first value 1.
                    command.CommandText = "UPDATE picking_head SET sort_order = (SELECT COALESCE(MAX(sort_order), 0) + 1 FROM picking_head) WHERE id = @id";
                    command.Parameters.AddWithValue("id", item.pickingHead.picking_head_id);
                    command.ExecuteNonQuery();
                }
            }

            // The ids from the first pass are discarded here. The parameters are then cleared so
            // the @id from the last UPDATE cannot leak into the list query.
            response = null;
            command.Parameters.Clear();
            // @is_default is added before any filter parameter. It is always present because the
            // final query's product_barcode join uses it on every call.
            command.Parameters.AddWithValue("@is_default", 1);

            // With null parameters, no filter is added and the query returns every head with all
            // its rows.
            if (parameters != null)
            {
                if (parameters.documentStatus != null)
                {
                    // The value -1 turns off the status filter, as it does for the type filter
                    // below. Null also turns it off.
                    if (parameters.documentStatus != -1)
                    {
                        queryFilter.Add(" picking_head.id_status = @picking_head_id_status ");
                        command.Parameters.AddWithValue("@picking_head_id_status", parameters.documentStatus.Value);
                    }
                }

                if (parameters.documentType != null)
                {
                    if (parameters.documentType.Value != -1)
                    {
                        queryFilter.Add(" picking_head_document_type.id = @picking_head_document_type_id ");
                        command.Parameters.AddWithValue("@picking_head_document_type_id", parameters.documentType.Value);
                    }
                }

                // Text filters are skipped when they are null or empty. The values are wrapped as
                // %value%, so LIKE matches the text anywhere in the column.
                if (!string.IsNullOrEmpty(parameters.pickingErpHead))
                {
                    queryFilter.Add(" picking_head.erp_head LIKE @picking_head_erp_head ");
                    command.Parameters.AddWithValue("@picking_head_erp_head", string.Format("%{0}%", parameters.pickingErpHead));
                }

                // DateTime.MinValue means no bound was given. Both bounds are strict, so a row
                // whose insert_date equals insertDtFrom or insertDtTo is excluded.
                if (parameters.insertDtFrom != DateTime.MinValue)
                {
                    queryFilter.Add(" picking_head.insert_date > @picking_head_insert_date_from ");
                    command.Parameters.AddWithValue("@picking_head_insert_date_from", parameters.insertDtFrom);
                }

                if (parameters.insertDtTo != DateTime.MinValue)
                {
                    queryFilter.Add(" picking_head.insert_date < @picking_head_insert_date_to ");
                    command.Parameters.AddWithValue("@picking_head_insert_date_to", parameters.insertDtTo);
                }

                // The customer filter matches either the receiver directly on the head or that
                // receiver's payer, by code or by name.
                if (!string.IsNullOrEmpty(parameters.customerCodeOrName))
                {
                    queryFilter.Add(" ((receiver.erp_code LIKE @customer_code_or_name OR receiver.name LIKE @customer_code_or_name) OR (payer.erp_code LIKE @customer_code_or_name OR payer.name LIKE @customer_code_or_name)) ");
                    command.Parameters.AddWithValue("@customer_code_or_name", string.Format("%{0}%", parameters.customerCodeOrName));
                }

                if (!string.IsNullOrEmpty(parameters.warehouseCodeOrName))
                {
                    queryFilter.Add(" (locFrom.barcode LIKE @warehouse_code_or_name OR locFrom.name LIKE @warehouse_code_or_name" +
                        "  OR locTo.barcode LIKE @warehouse_code_or_name OR locTo.name LIKE @warehouse_code_or_name) ");
                    command.Parameters.AddWithValue("@warehouse_code_or_name", string.Format("%{0}%", parameters.warehouseCodeOrName));
                }

                if (parameters.picking_head_id != null)
                {
                    queryFilter.Add(" picking_head.id = @picking_head_id ");
                    command.Parameters.AddWithValue("@picking_head_id", parameters.picking_head_id);
                }

                if (parameters.document_erp_settings_id != null)
                {
                    queryFilter.Add(" picking_head.id_document_erp_setting = @id_document_erp_setting ");
                    command.Parameters.AddWithValue("@id_document_erp_setting", parameters.document_erp_settings_id);
                }

                // The values are joined with commas directly into the SQL text instead of being
                // sent as parameters, so this filter has no entry in the parameter collection.
                if (parameters.document_erp_settings_list != null)
                {
                    queryFilter.Add(" picking_head.id_document_erp_setting IN ( " + string.Join(",", parameters.document_erp_settings_list) + " ) ");
                }

                if (parameters.warehouse_id != null)
                {
                    queryFilter.Add(" (picking_head.id_location_from = @warehouse_id  OR picking_head.id_location_to = @warehouse_id) ");
                    command.Parameters.AddWithValue("@warehouse_id", parameters.warehouse_id);
                }

                // The emptiness check trims the text, but the pattern below uses the untrimmed
                // text. The pattern is value%, so unlike the filters above it matches only at the
                // start of a column.
                if (parameters.searchText != null && parameters.searchText.Trim().Length > 0)
                {
                    queryFilter.Add(" ( picking_head.erp_head LIKE @search_erp_head " +
                                        " OR receiver.erp_code LIKE @search_customer_erp_code " +
                                        " OR payer.erp_code LIKE @search_customer_erp_code " +
                                        " OR receiver.name LIKE @search_customer_name " +
                                        " OR payer.name LIKE @search_customer_name )");

                    command.Parameters.AddWithValue("@search_erp_head", string.Format("{0}%", parameters.searchText));
                    command.Parameters.AddWithValue("@search_customer_erp_code", string.Format("{0}%", parameters.searchText));
                    command.Parameters.AddWithValue("@search_customer_name", string.Format("{0}%", parameters.searchText));
                }
                // The literal 1 is compared with product.id_bookkeeping_type. The filter refers to
                // the product table, which is why the limit subquery adds the position and product
                // joins when this flag is set.
                if (parameters.onlyBookkeepingTypeProduct)
                {
                    queryFilter.Add(" product.id_bookkeeping_type = @bookkeeping_type_product ");
                    command.Parameters.AddWithValue("@bookkeeping_type_product", 1);
                }

                // When a row count is given, the TOP limit is applied in a subquery that selects
                // head ids. The outer query joins positions, details and barcodes, so one head
                // spans many rows, and putting TOP on the outer query would count rows instead of
                // heads.
                if (parameters.numberOfRows != null)
                {
                    string filterQueryLimit = "";
                    if (queryFilter != null && queryFilter.Count > 0)
                    {
                        filterQueryLimit = " WHERE " + string.Join(" AND ", queryFilter);
                    }

                    // The subquery repeats the outer joins that the filters refer to, and the
                    // outer query's ordering without the position id, so TOP picks the same heads
                    // the final list would show first. With numberOfRows 10 the text starts "WHERE
                    // picking_head.id in (SELECT TOP 10 picking_head.id ...". The filters use the
                    // same parameter names inside and outside the subquery, so one set of values
                    // serves both.
                    filterQuery = string.Concat(
                    " WHERE picking_head.id in (SELECT TOP ",
                    parameters.numberOfRows.ToString(),
                    " picking_head.id FROM picking_head " +
                    " LEFT JOIN picking_head_link ON picking_head.id = picking_head_link.id_picking_head " +
                    " LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head " +
                    " LEFT JOIN document_erp_setting picking_head_erp_settings ON picking_head_erp_settings.id = picking_head.id_document_erp_setting " +
                    " LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id " +
                    " LEFT JOIN document_type picking_head_document_type ON picking_head_document_type.id = picking_head_erp_settings.id_document_type " +
                    " LEFT JOIN customer receiver ON receiver.id = picking_head.id_customer" +
                    " LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer" +
                    " LEFT JOIN location locFrom ON picking_head.id_location_from = locFrom.id " +
                    " LEFT JOIN location locTo ON picking_head.id_location_to = locTo.id" +
                    (parameters.onlyBookkeepingTypeProduct ? " LEFT JOIN picking_position ON picking_position.id_picking_head = picking_head.id " +
                    " LEFT JOIN product ON picking_position.id_product = product.id " : ""),
                    filterQueryLimit,
                    " ORDER BY CASE WHEN picking_head_link.id IS NOT NULL THEN 0 ELSE 1 END, CASE WHEN picking_head.sort_order IS NULL THEN 1 ELSE 0 END, picking_head.sort_order, COALESCE(picking_head.erp_insert_date, picking_head.insert_date) ) ");
                }
            }

            // The same filters are applied again to the outer query. They are joined with AND
            // after the IN clause when a limit subquery exists, and otherwise they form the WHERE
            // clause on their own.
            if (queryFilter != null && queryFilter.Count > 0)
            {
                if (string.IsNullOrEmpty(filterQuery))
                {
                    filterQuery = " WHERE " + string.Join(" AND ", queryFilter);
                }
                else
                {
                    filterQuery += " AND " + string.Join(" AND ", queryFilter);
                }
            }

            // Returns one row per combination of head, link, position and detail, with left joins
            // so that heads without positions still appear. Columns are aliased with table
            // prefixes because the reader helpers look them up by name.
            command.CommandText = @" SELECT picking_head.id picking_head_id, picking_head.erp_head picking_head_erp_head, picking_head.erp_insert_date picking_head_erp_insert_date, picking_head.insert_date picking_head_insert_date, picking_head.id_delivery_method picking_head_id_delivery_method, 
                                    picking_head.sort_order picking_head_sort_order, delivery_method.name delivery_method_name, picking_head.id_customer picking_head_id_customer, picking_head.note picking_head_note, picking_head.internal_note picking_head_internal_note, 
                                    picking_head.id_status picking_head_id_status, picking_head.allow_partial picking_head_allow_partial, picking_head.confirmed picking_head_confirmed, picking_head.expected_delivery_date, picking_head.prepare_package_date, picking_head.cargo_erp_order_link_type,
                                    document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, document_head.id_status document_head_id_status, 
                                    receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number, 
                                    payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, payer.email customer_payer_email, payer.tax_number customer_payer_tax_number, 
                                    department.name department_name, department.id department_id, department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number,
                                    locFrom.name picking_head_lFrom_name, locTo.name picking_head_lTo_name, locFrom.code picking_head_locFrom_code, locTo.code picking_head_locTo_code, picking_head.id_location_from picking_head_lFrom_id, picking_head.id_location_to picking_head_lTo_id, 
                                    document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type, 

                                       picking_position.id picking_position_id,  
                                       picking_position_detail.id picking_position_detail_id, picking_position_detail.expected_amount detail_expected_amount, 
                                       product.id product_id, product.code product_code, product.name product_name, product.description product_description, product.id_bookkeeping_type product_id_bookkeeping_type, product.comparison_code product_comparison_code, 
                                       picking_position.erp_position_number erp_position_number, picking_position.erp_document_number erp_document_number, v_picking_position_expected_amount.expected_amount position_expected_amount, 
                                       unit_of_measure.short_code unit_of_measure_short_code, unit_of_measure.allow_decimal unit_of_measure_allow_decimal, 
                                       pt.id product_type_id, pt.short_code product_type_short_code, picking_position.import_code position_import_code, 
                                       picking_position.allow_partial picking_position_allow_partial, picking_position.confirmed picking_position_confirmed, 
                                       picking_position_detail.available_amount detail_available_amount, picking_position_detail.processed_amount detail_processed_amount, 
                                       picking_position_detail.ordered_amount detail_ordered_amount, picking_position.prepare_package_date_position,
                                       product_serial.serial, product_serial.serial_due_date,
                                       product_barcode.barcode product_default_barcode,
									   locWarehouseStockFrom.id locWarehouseStockFrom_id, locWarehouseStockFrom.code locWarehouseStockFrom_code, locWarehouseStockFrom.name locWarehouseStockFrom_name

                                    FROM picking_head 
                                    LEFT JOIN picking_head_link ON picking_head.id = picking_head_link.id_picking_head 
                                    LEFT JOIN picking_position ON picking_position.id_picking_head = picking_head.id 
                                    LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id 
                                    LEFT JOIN product_serial ON picking_position_detail.id_product_serial = product_serial.id 
                                    LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head 
                                    LEFT JOIN document_erp_setting picking_head_erp_settings ON picking_head_erp_settings.id = picking_head.id_document_erp_setting 
                                    LEFT JOIN document_type picking_head_document_type ON picking_head_document_type.id = picking_head_erp_settings.id_document_type 
                                    LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id 
                                    LEFT JOIN location locFrom ON picking_head.id_location_from = locFrom.id 
                                    LEFT JOIN location locTo ON picking_head.id_location_to = locTo.id 
                                    LEFT JOIN customer receiver ON receiver.id = picking_head.id_customer 
                                    LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer 
                                    LEFT JOIN customer department ON picking_head.id_customer_department = department.id 
                                   
                                    LEFT JOIN delivery_method ON delivery_method.id = picking_head.id_delivery_method 

                                    LEFT JOIN product ON picking_position.id_product = product.id 
                                    LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default
                                    LEFT JOIN product_type pt ON product.id_product_type = pt.id 
                                    LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id 
                                    LEFT JOIN v_picking_position_expected_amount ON v_picking_position_expected_amount.id_picking_position = picking_position.id     
                                    LEFT JOIN location locWarehouseStockFrom ON locFrom.id_location_root = locWarehouseStockFrom.id    
                                   " + filterQuery + @" 
                                    ORDER BY CASE WHEN picking_head_link.id IS NOT NULL THEN 0 ELSE 1 END, CASE WHEN picking_head.sort_order IS NULL THEN 1 ELSE 0 END, picking_head.sort_order, COALESCE(picking_head.erp_insert_date, picking_head.insert_date), picking_position.id ASC ";

            // Folds the flat rows into a tree in a single pass. Each level compares the current
            // row only with the last entry added, so this works only while all rows of one head,
            // and within it all rows of one position, arrive one after another.
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (response == null)
                        response = new List<ResponseDocumentFull>();

                    // A new ResponseDocumentFull is started only when the head id differs from the
                    // last one. For example, rows with head ids 3, 3, 8 produce two entries, and
                    // the second row adds only position or detail data to head 3.
                    if (response.Count == 0 || response[response.Count - 1].pickingHead.picking_head_id != DbCommHelper.GetIntFromReader(reader, "picking_head_id"))
                    {
                        DocumentHead head = GetDocumentHeadFromReader(reader);
                        PickingHead pickingHead = GetPickingHeadFromReader(reader);
                        response.Add(new ResponseDocumentFull() { Head = head, pickingHead = pickingHead });
                    }

                    // Created lazily so that every head in the result has a non-null position
                    // list, even when it has no positions.
                    if (response[response.Count - 1].pickingHead.documentPositionList == null)
                        response[response.Count - 1].pickingHead.documentPositionList = new BindingList<PickingPosition>();

                    var pList = response[response.Count - 1].pickingHead.documentPositionList;
                    // A new position is added only when picking_position_id changes. Rows that
                    // repeat a position id carry further details of that same position.
                    if (pList.Count == 0 || pList[pList.Count - 1].Id_picking_position != DbCommHelper.GetIntFromReader(reader, "picking_position_id"))
                    {
                        PickingPosition pp = GetPickingPositionFromReader(reader);
                        // The position reader may return null, for example for a head with no
                        // positions, where the left join yields nulls. In that case nothing is
                        // added.
                        if (pp != null)
                        {
                            pList.Add(pp);
                        }
                    }
                    // The detail step is skipped when the current head has no position yet.
                    // Otherwise every row adds exactly one detail to the most recently added
                    // position, including a detail built from null columns when the position has
                    // none.
                    if (pList.Count != 0)
                    {
                        if (pList[pList.Count - 1].PositionDetailsDataList == null)
                            pList[pList.Count - 1].PositionDetailsDataList = new BindingList<PickingPositionDetail>();

                        PickingPosition pos = pList[pList.Count - 1];
                        PickingPositionDetail ppDetail = GetPickingPositionDetail(reader);
                        pos.PositionDetailsDataList.Add(ppDetail);
                    }
                }
            }

            // Worker data is loaded only for a non-empty result, using the same command. That call
            // overwrites the command's text and may change its parameters.
            if (response != null && response.Count > 0)
            {
                getWorkersOnPickingDocument(response, command);
            }

            // Returns null rather than an empty list when no rows matched, so callers must check
            // for null.
            return response;
        }

    }
}
