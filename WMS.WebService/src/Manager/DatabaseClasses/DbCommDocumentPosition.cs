/*
 * Loads document positions, picking positions and the links between documents and picking heads
 * from SQL Server, and turns the rows into domain objects. Each public method uses a SqlCommand
 * supplied by the caller: it overwrites the command text, clears and rebinds the parameters, runs
 * one query and reads it to the end inside a using block. The command can then run the next query.
 * GetDocumentPositionList and GetPickingPositionList rely on their ORDER BY. The first row of each
 * parent id creates the parent object, and each later row with the same id only adds a detail
 * built by a private helper. Every column is read by its alias through DbCommHelper.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Holds no fields. All state lives in the caller's command and in each method's locals, so one
    /// instance can serve any number of calls in sequence.
    /// </summary>
    public class DbCommDocumentPosition
    {
        #region DocumentPosition

        /// <summary>
        /// Returns the positions of one document head, each with its detail rows, product data,
        /// amounts and custom values. The command must already have an open connection, because
        /// ExecuteReader runs on it directly. The caller keeps ownership of the command. This
        /// method only replaces its text and parameters.
        /// </summary>
        public BindingList<DocumentPosition> GetDocumentPositionList(SqlCommand command, int document_head_id)
        {
            // Stays null until the first row is read, so a head with no matching rows gives null
            // rather than an empty list.
            BindingList<DocumentPosition> positionList = null;

            // The inner join to document_position_detail yields one row per detail, so a position
            // without details is left out. The LEFT JOINs keep a detail row even when its stock,
            // serial, product, picking or note data is missing. location_from and locStockFrom are
            // both joined on stock_from.id_location, and the warehouse is the location named by
            // that location's id_location_root. Tables marked WITH(NOLOCK) are read without shared
            // locks, so their values can include uncommitted changes. ORDER BY dp.id puts all rows
            // of one position next to each other, which the grouping loop below needs.
            command.CommandText = @"
                SELECT dp.id document_position_id, v_dp.sum_amount, 
                    document_position_detail.id document_position_detail_id, document_position_detail.amount detail_amount, sys_transaction_doc_pos_detail.event_time sys_transaction_doc_pos_detail_event_time,
                    product_serial.serial, product_serial.serial_lot, product_serial.serial_due_date, product_serial.is_sample, product_serial.production_line, 
                    stock_from.id stock_from_id, location_from.id location_from_id, location_from.name location_from_name, 
                    stock_to.id stock_to_id, location_to.id location_to_id, location_to.name location_to_name, document_position_detail.scanned_product_code, document_position_detail.scanned_barcode_full, 
                    product.id product_id, product.code product_code, product.name product_name, product.description product_description,
                    product.id_product_type, document_position_detail.lot_note, document_position_detail.lot_date_note,
                    dp.id_picking_position id_picking_position, v_pp.expected_amount position_expected_amount, pp.id_picking_head,
                    detail_worker.full_name detail_worker_full_name, uom.short_code unit_of_measure_short_code, uom.allow_decimal unit_of_measure_allow_decimal,
                    product_barcode.barcode product_default_barcode, document_position_note.note document_position_note,
					locStockFrom.id locStockFrom_id, locStockFrom.code locStockFrom_code, locStockFrom.name locStockFrom_name,
					locWarehouseStockFrom.id locWarehouseStockFrom_id, locWarehouseStockFrom.code locWarehouseStockFrom_code, locWarehouseStockFrom.name locWarehouseStockFrom_name,
                    dp.int_value_custom, dp.int_value_custom_2, dp.int_value_custom_3, dp.decimal_value_custom, dp.decimal_value_custom_2, dp.decimal_value_custom_3, dp.string_value_custom, dp.string_value_custom_2, dp.string_value_custom_3, dp.datetime_value_custom, dp.datetime_value_custom_2, dp.datetime_value_custom_3,
                    product.amount_in_pack, product.amount_in_pack_2, product.comparison_code, sscc_from.id sscc_from_id, sscc_from.code sscc_from_code, sscc_to.id sscc_to_id, sscc_to.code sscc_to_code,
                    product.weight, product.weight_net, product.length, product.height, product.width, product.volume, product.search_name, product.supplier_erp_code, product.unit_of_measurement
                FROM document_position dp
                JOIN document_position_detail ON dp.id = document_position_detail.id_document_position 
                LEFT JOIN worker detail_worker WITH(NOLOCK) ON document_position_detail.id_worker = detail_worker.id
                LEFT JOIN product_serial ON product_serial.id = document_position_detail.id_product_serial 
                LEFT JOIN stock stock_from ON stock_from.id = document_position_detail.id_stock_from 
                LEFT JOIN location location_from WITH(NOLOCK) ON location_from.id = stock_from.id_location
                LEFT JOIN stock stock_to ON stock_to.id = document_position_detail.id_stock_to 
                LEFT JOIN location location_to ON location_to.id = stock_to.id_location 
                LEFT JOIN product WITH(NOLOCK) ON product.id = dp.id_product 
                LEFT JOIN product_barcode WITH(NOLOCK) ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default
                LEFT JOIN unit_of_measure uom WITH(NOLOCK) ON product.id_unit_of_measure = uom.id
                LEFT JOIN picking_position pp ON dp.id_picking_position = pp.id 
                LEFT JOIN v_picking_position_expected_amount v_pp on v_pp.id_picking_position = pp.id 
                LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id 
                LEFT JOIN document_position_note WITH(NOLOCK) ON document_position_note.id_document_position = dp.id
				LEFT JOIN location locStockFrom WITH(NOLOCK) ON stock_from.id_location = locStockFrom.id
				LEFT JOIN location locWarehouseStockFrom WITH(NOLOCK) ON locStockFrom.id_location_root = locWarehouseStockFrom.id
                LEFT JOIN sys_transaction sys_transaction_doc_pos_detail ON sys_transaction_doc_pos_detail.id = document_position_detail.idt
				LEFT JOIN sscc sscc_from ON sscc_from.id = stock_from.id_sscc
				LEFT JOIN sscc sscc_to ON sscc_to.id = stock_to.id_sscc
                WHERE dp.id_document_head = @id_document_head 
                ORDER BY dp.id
            ";

            // The command may carry parameters from an earlier query, so they are cleared before
            // this query's two are bound.
            command.Parameters.Clear();
            // The default-barcode join compares product_barcode.is_default with this value.
            // Binding 1 limits that join to barcodes flagged as default.
            command.Parameters.AddWithValue("@is_default", 1);
            command.Parameters.AddWithValue("id_document_head", document_head_id);

            // Disposing the reader at the end of the block closes it, so the same command and
            // connection can run another query afterwards.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The list is created on the first row only, which keeps the null result for
                    // an empty read.
                    if (positionList == null)
                        positionList = new BindingList<DocumentPosition>();

                    // If this is the 1st match => add this position to the list
                    if (positionList.Count == 0 || positionList[positionList.Count - 1].position_id != DbCommHelper.GetIntFromReader(reader, "document_position_id"))
                    {
                        // A row whose position id differs from the last entry starts a new
                        // position. For rows ordered with position ids 5, 5, 7, this branch runs
                        // for the first 5 and for 7. The second 5 goes to the else branch, which
                        // gives two positions holding two details and one detail.
                        DocumentPosition position = new DocumentPosition
                        {
                            id_document_head = document_head_id,
                            id_picking_head = DbCommHelper.GetIntNullableFromReader(reader, "id_picking_head"),
                            id_picking_position = DbCommHelper.GetIntNullableFromReader(reader, "id_picking_position"),
                            position_id = DbCommHelper.GetIntFromReader(reader, "document_position_id"),
                            positionDetailsDataList = new BindingList<DocumentPositionDetail>()
                        };

                        // position_id is set in the initializer above before this call, because
                        // the helper copies it into the detail's id_document_position.
                        DocumentPositionDetail detail = GetDocumentPositionDetail(reader, position);
                        position.positionDetailsDataList.Add(detail);

                        // Product values are taken only from the first row of a position. Later
                        // rows of the same position join the same dp.id_product, so their product
                        // columns are not read again.
                        position.product = new Product
                        {
                            product_id = DbCommHelper.GetIntFromReader(reader, "product_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                            description = DbCommHelper.GetStringFromReader(reader, "product_description"),
                            amount_in_pack = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack"),
                            amount_in_pack_2 = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_2"),
                            unit_of_measure_short_code = DbCommHelper.GetStringFromReader(reader, "unit_of_measure_short_code"),
                            unit_of_measure_allow_decimal = DbCommHelper.GetBooleanFromReader(reader, "unit_of_measure_allow_decimal"),
                            product_barcode_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                            product_type_id = DbCommHelper.GetIntFromReader(reader, "id_product_type"),
                            comparison_code = DbCommHelper.GetStringFromReader(reader, "comparison_code"),
                            weight = DbCommHelper.GetDecimalFromReader(reader, "weight"),
                            weight_net = DbCommHelper.GetDecimalFromReader(reader, "weight_net"),
                            length = DbCommHelper.GetDecimalFromReader(reader, "length"),
                            height = DbCommHelper.GetDecimalFromReader(reader, "height"),
                            width = DbCommHelper.GetDecimalFromReader(reader, "width"),
                            volume = DbCommHelper.GetDecimalFromReader(reader, "volume"),
                            search_name = DbCommHelper.GetStringFromReader(reader, "search_name"),
                            unit_of_measurement = DbCommHelper.GetStringFromReader(reader, "unit_of_measurement")
                        };

                        // sum_amount comes from v_document_position_sum_amount, and
                        // expected_amount comes from v_picking_position_expected_amount through
                        // the position's picking position. Both are LEFT JOINs and can be null,
                        // for example when the position has no picking position, hence the
                        // nullable reads.
                        position.sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "sum_amount");
                        position.expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "position_expected_amount");

                        // The note comes from document_position_note through a LEFT JOIN. The
                        // custom int, decimal, string and datetime values are copied as stored on
                        // the document_position row.
                        position.note = DbCommHelper.GetStringFromReader(reader, "document_position_note");
                        position.Int_value_custom = DbCommHelper.GetIntNullableFromReader(reader, "int_value_custom");
                        position.Int_value_custom_2 = DbCommHelper.GetIntNullableFromReader(reader, "int_value_custom_2");
                        position.Int_value_custom_3 = DbCommHelper.GetIntNullableFromReader(reader, "int_value_custom_3");
                        position.Decimal_value_custom = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value_custom");
                        position.Decimal_value_custom_2 = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value_custom_2");
                        position.Decimal_value_custom_3 = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value_custom_3");
                        position.String_value_custom = DbCommHelper.GetStringFromReader(reader, "string_value_custom");
                        position.String_value_custom_2 = DbCommHelper.GetStringFromReader(reader, "string_value_custom_2");
                        position.String_value_custom_3 = DbCommHelper.GetStringFromReader(reader, "string_value_custom_3");
                        position.Datetime_value_custom = DbCommHelper.GetDateTimeNullableFromReader(reader, "datetime_value_custom");
                        position.Datetime_value_custom_2 = DbCommHelper.GetDateTimeNullableFromReader(reader, "datetime_value_custom_2");
                        position.Datetime_value_custom_3 = DbCommHelper.GetDateTimeNullableFromReader(reader, "datetime_value_custom_3");
                        
                        // The position is added only after it is fully filled. The next row's
                        // grouping test compares its position id with this entry's position_id.
                        positionList.Add(position);
                    }
                    else // If this is the 2nd or other match => add this position detail to existing position
                    {
                        // Later rows of the same position only add a detail to the last entry.
                        // This depends on ORDER BY dp.id: if rows of one position were not
                        // adjacent, each run of them would start a separate entry.
                        DocumentPosition lastPosition = positionList[positionList.Count - 1];
                        DocumentPositionDetail detail = GetDocumentPositionDetail(reader, lastPosition);
                        lastPosition.positionDetailsDataList.Add(detail);
                    }
                }
            }

            // Null when the head has no position with at least one detail row. Otherwise,
            // positions appear in ascending position id order.
            return positionList;
        }

        /// <summary>
        /// Builds one detail from the reader's current row without moving the reader. It reads only
        /// the detail-level columns, and takes the owning position to fill id_document_position, so
        /// it must receive the position this row belongs to. stock_from and stock_to are created
        /// only when their stock id column is not null and are otherwise null. The worker object is
        /// always created, even when no worker row was joined. The from-location and from-warehouse
        /// ids, codes and names come from locStockFrom and its root location.
        /// idt_document_position_detail holds the event_time of the sys_transaction row that the
        /// detail's idt points to.
        /// </summary>
        private static DocumentPositionDetail GetDocumentPositionDetail(SqlDataReader reader, DocumentPosition documentPosition)
        {
            DocumentPositionDetail positionDetail = new DocumentPositionDetail
            {
                amount = DbCommHelper.GetDecimalFromReader(reader, "detail_amount"),
                document_position_detail_id = DbCommHelper.GetIntFromReader(reader, "document_position_detail_id"),
                id_document_position = documentPosition.position_id,
                serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot"),
                serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                stock_from = !DbCommHelper.IsNull(reader, "stock_from_id") ? new Stock
                {
                    Stock_id = DbCommHelper.GetIntFromReader(reader, "stock_from_id"),
                    Location = new Location
                    {
                        location_id = DbCommHelper.GetIntFromReader(reader, "location_from_id"),
                        name = DbCommHelper.GetStringFromReader(reader, "location_from_name")
                    }
                } : null,
                stock_to = !DbCommHelper.IsNull(reader, "stock_to_id") ? new Stock
                {
                    Stock_id = DbCommHelper.GetIntFromReader(reader, "stock_to_id"),
                    Location = new Location
                    {
                        location_id = DbCommHelper.GetIntFromReader(reader, "location_to_id"),
                        name = DbCommHelper.GetStringFromReader(reader, "location_to_name")
                    }
                } : null,
                worker = new Worker
                {
                    full_name = DbCommHelper.GetStringFromReader(reader, "detail_worker_full_name")
                },
                id_location_from = DbCommHelper.GetIntNullableFromReader(reader, "locStockFrom_id"),
                code_location_from = DbCommHelper.GetStringFromReader(reader, "locStockFrom_code"),
                name_location_from = DbCommHelper.GetStringFromReader(reader, "locStockFrom_name"),
                id_warehouse_from = DbCommHelper.GetIntNullableFromReader(reader, "locWarehouseStockFrom_id"),
                code_warehouse_from = DbCommHelper.GetStringFromReader(reader, "locWarehouseStockFrom_code"),
                name_warehouse_from = DbCommHelper.GetStringFromReader(reader, "locWarehouseStockFrom_name"),
                is_sample = DbCommHelper.GetBooleanFromReader(reader, "is_sample"),
                production_line = DbCommHelper.GetStringFromReader(reader, "production_line"),
                idt_document_position_detail = DbCommHelper.GetDateTimeNullableFromReader(reader, "sys_transaction_doc_pos_detail_event_time"),
                lot_note = DbCommHelper.GetStringFromReader(reader, "lot_note"),
                lot_date_note = DbCommHelper.GetStringFromReader(reader, "lot_date_note"),
                scanned_product_code = DbCommHelper.GetStringFromReader(reader, "scanned_product_code"),
                scanned_barcode_full = DbCommHelper.GetStringFromReader(reader, "scanned_barcode_full"),
                id_sscc_from = DbCommHelper.GetIntNullableFromReader(reader, "sscc_from_id"),
                sscc_code_from = DbCommHelper.GetStringFromReader(reader, "sscc_from_code"),
                id_sscc_to = DbCommHelper.GetIntNullableFromReader(reader, "sscc_to_id"),
                sscc_code_to = DbCommHelper.GetStringFromReader(reader, "sscc_to_code")
            };
            return positionDetail;
        }

        #endregion DocumentPosition

        #region PickingPosition

        /// <summary>
        /// Returns the picking positions whose id_picking_head equals erp_head_id, each with its
        /// detail rows, product data, expected amount, notes and locations. It groups rows by
        /// picking position id the same way the document position reader does. Its result is null
        /// when nothing matches.
        /// </summary>
        public BindingList<PickingPosition> GetPickingPositionList(SqlCommand command, int erp_head_id)
        {
            // Null until the first row is read, so an empty read returns null rather than an empty
            // list.
            BindingList<PickingPosition> positionList = null;

            // picking_position_detail is LEFT JOINed, so a picking position without details still
            // produces one row with null detail columns. The default barcode comes from a scalar
            // subquery with a literal 1. SQL Server raises an error when that subquery finds more
            // than one default barcode for a product. ORDER BY picking_position.id keeps each
            // position's rows together for grouping.
            command.CommandText = "SELECT picking_position.id picking_position_id, picking_position.id_picking_head,\r\n" +
                                    "picking_position_detail.id picking_position_detail_id, picking_position_detail.expected_amount detail_expected_amount, product_serial.serial, \r\n" +
                                    "product_serial.serial_due_date, product.id product_id, product.code product_code, product.name product_name, product.description product_description, product.comparison_code product_comparison_code,\r\n" +
                                    "picking_position.erp_position_number erp_position_number, picking_position.erp_document_number picking_position_erp_document_number, \r\n" +
                                    "v_picking_position_expected_amount.expected_amount position_expected_amount, \r\n" +
                                    "unit_of_measure.short_code unit_of_measure_short_code, unit_of_measure.allow_decimal unit_of_measure_allow_decimal, \r\n" +
                                    "pt.id product_type_id, pt.short_code product_type_short_code, picking_position.import_code position_import_code, \r\n" +
                                    "picking_position.Note picking_position_note, picking_position.internal_note picking_position_internal_note, \r\n" +
                                    "(SELECT barcode FROM product_barcode WHERE id_product = product.id AND is_default = 1) AS product_default_barcode,  \r\n" +
                                    "location_from.id location_from_id, location_from.name location_from_name, location_from.code location_from_code, location_to.id location_to_id,\r\n" +
                                    "location_to.name location_to_name, location_to.code location_to_code \r\n" +
                                    "FROM picking_position \r\n" +
                                    "LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id \r\n" +
                                    "LEFT JOIN location location_from ON location_from.id = picking_position_detail.id_location_from\r\n" +
                                    "LEFT JOIN location location_to ON location_to.id = picking_position_detail.id_location_to\r\n" +
                                    "LEFT JOIN product ON picking_position.id_product = product.id \r\n" +
                                    "LEFT JOIN product_serial ON product_serial.id = picking_position_detail.id_product_serial \r\n" +
                                    "LEFT JOIN product_type pt ON product.id_product_type = pt.id \r\n" +
                                    "LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id \r\n" +
                                    "LEFT JOIN v_picking_position_expected_amount on v_picking_position_expected_amount.id_picking_position = picking_position.id \r\n" +
                                    "WHERE picking_position.id_picking_head = @id \r\n" +
                                    "ORDER BY picking_position.id ";

            // Clears any parameters left on the shared command, then binds the picking head id to
            // @id.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("id", erp_head_id);

            // The using block closes the reader before the method returns, so the command is free
            // for its next query.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (positionList == null)
                        positionList = new BindingList<PickingPosition>();

                    // If this is the 1st match => add this position to the list
                    if (positionList.Count == 0 || positionList[positionList.Count - 1].Id_picking_position != DbCommHelper.GetIntFromReader(reader, "picking_position_id"))
                    {
                        // A new picking position id starts a new entry. The head id, ERP position
                        // number and ERP document number are taken from this first row.
                        PickingPosition position = new PickingPosition
                        {
                            Id_picking_head = DbCommHelper.GetIntFromReader(reader, "id_picking_head"),
                            Erp_position_number = DbCommHelper.GetIntNullableFromReader(reader, "erp_position_number"),
                            Erp_document_number = DbCommHelper.GetStringFromReader(reader, "picking_position_erp_document_number"),
                            PositionDetailsDataList = new BindingList<PickingPositionDetail>()
                        };
                        // The detail is built before Id_picking_position is assigned. That
                        // assignment must still happen before the Add below, because the grouping
                        // test on the next row reads Id_picking_position from the last entry.
                        PickingPositionDetail detail = GetPickingPositionDetail(reader, position);
                        position.PositionDetailsDataList.Add(detail);

                        position.Id_picking_position = DbCommHelper.GetIntFromReader(reader, "picking_position_id");

                        // Product and product type values come from the first row of the position.
                        // Later rows share the same picking_position.id_product, so their product
                        // columns are not read again.
                        position.Product = new Product {
                            product_id = DbCommHelper.GetIntFromReader(reader, "product_id"),
                            code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                            name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                            description = DbCommHelper.GetStringFromReader(reader, "product_description"),
                            amount_in_pack = DbCommHelper.GetDecimalFromReader(reader, ""),
                            unit_of_measure_short_code = DbCommHelper.GetStringFromReader(reader, "unit_of_measure_short_code"),
                            unit_of_measure_allow_decimal = DbCommHelper.GetBooleanFromReader(reader, "unit_of_measure_allow_decimal"),
                            product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type_id"),
                            product_type_short_code = DbCommHelper.GetStringFromReader(reader, "product_type_short_code"),
                            product_barcode_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                            comparison_code = DbCommHelper.GetStringFromReader(reader, "product_comparison_code")
                        };
                        
                        // Expected_amount comes from the position-level view, so every detail row
                        // of the position carries the same value.
                        position.Expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "position_expected_amount");
                        position.Import_code = DbCommHelper.GetStringFromReader(reader, "position_import_code");

                        position.Note = DbCommHelper.GetStringFromReader(reader, "picking_position_note");
                        position.Internal_note = DbCommHelper.GetStringFromReader(reader, "picking_position_internal_note");
                                                
                        // The position's from and to locations are copied from its first detail
                        // row only. For example, details with location_to ids 10 and 12 give
                        // Location_to_id 10. The second detail keeps its own 12 in its detail
                        // object.
                        position.Location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "location_to_id");
                        position.Location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name");
                        position.Location_to_code = DbCommHelper.GetStringFromReader(reader, "location_to_code");

                        position.Location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "location_from_id");
                        position.Location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name");
                        position.Location_from_code = DbCommHelper.GetStringFromReader(reader, "location_from_code");

                        // The entry is added fully filled, so the next row's grouping test can
                        // compare against its Id_picking_position.
                        positionList.Add(position);
                    }
                    else // If this is the 2nd or other match => add this position detail to existing position
                    {
                        // Further rows of the same picking position only add a detail to the last
                        // entry, which depends on ORDER BY picking_position.id keeping those rows
                        // adjacent.
                        PickingPosition lastPosition = positionList[positionList.Count - 1];
                        PickingPositionDetail detail = GetPickingPositionDetail(reader, lastPosition);
                        lastPosition.PositionDetailsDataList.Add(detail);
                    }
                }
            }

            // Null when the head has no picking positions. Otherwise, entries appear in ascending
            // picking position id order.
            return positionList;
        }

        /// <summary>
        /// Builds one picking detail from the current row without moving the reader. The detail's
        /// *_warehouse_from and *_warehouse_to fields are filled from the location rows that the
        /// detail's own id_location_from and id_location_to point to. These are the same columns
        /// the position copies from its first row.
        /// </summary>
        private static PickingPositionDetail GetPickingPositionDetail(SqlDataReader reader, PickingPosition pickingPosition)
        {
            PickingPositionDetail positionDetail = new PickingPositionDetail
            {
                Expected_amount = DbCommHelper.GetDecimalFromReader(reader, "detail_expected_amount"),
                Id_picking_position_detail = DbCommHelper.GetIntFromReader(reader, "picking_position_detail_id"),
                Serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                id_warehouse_from = DbCommHelper.GetIntNullableFromReader(reader, "location_from_id"),
                code_warehouse_from = DbCommHelper.GetStringFromReader(reader, "location_from_code"),
                name_warehouse_from = DbCommHelper.GetStringFromReader(reader, "location_from_name"),
                id_warehouse_to = DbCommHelper.GetIntNullableFromReader(reader, "location_to_id"),
                code_warehouse_to = DbCommHelper.GetStringFromReader(reader, "location_to_code"),
                name_warehouse_to = DbCommHelper.GetStringFromReader(reader, "location_to_name")
            };

            return positionDetail;
        }

        #endregion PickingPosition

        #region OrderPickingPosition

        /// <summary>
        /// Returns a flat list with one OrderPickingPosition per result row, without grouping. A
        /// picking position with three details therefore appears three times, with the same Id,
        /// product and expected amount but different detail values. The query has no ORDER BY, so
        /// entries follow the order the server returns.
        /// </summary>
        public BindingList<OrderPickingPosition> GetOrderPositionList(SqlCommand command, int erp_head_id)
        {
            // Created before the read, unlike the other methods, so a head with no picking
            // positions returns an empty list rather than null.
            BindingList<OrderPickingPosition> positionList = new BindingList<OrderPickingPosition>();

            // Uses the same joins as the picking position query, plus the sscc join. It adds each
            // detail's hard reservation, available, ordered and processed amounts, and its sscc,
            // together with the position's allow_partial and confirmed flags.
            command.CommandText = "SELECT picking_position.id picking_position_id, picking_position.id_picking_head,\r\n" +
                                    "picking_position_detail.id picking_position_detail_id, picking_position_detail.expected_amount detail_expected_amount, product_serial.serial, \r\n" +
                                    "product_serial.serial_due_date, product.id product_id, product.code product_code, product.name product_name, product.description product_description, product.comparison_code product_comparison_code, \r\n" +
                                    "picking_position.erp_position_number erp_position_number, picking_position.erp_document_number picking_position_erp_document_number, \r\n" +
                                    "v_picking_position_expected_amount.expected_amount position_expected_amount, \r\n" +
                                    "unit_of_measure.short_code unit_of_measure_short_code, unit_of_measure.allow_decimal unit_of_measure_allow_decimal, \r\n" +
                                    "pt.id product_type_id, pt.short_code product_type_short_code, picking_position.import_code position_import_code, \r\n" +
                                    "picking_position.Note picking_position_note, picking_position.internal_note picking_position_internal_note, \r\n" +
                                    "(SELECT barcode FROM product_barcode WHERE id_product = product.id AND is_default = 1) AS product_default_barcode, \r\n" +
                                    "location_from.id location_from_id, location_from.name location_from_name, location_from.code location_from_code, location_to.id location_to_id,\r\n" +
                                    "location_to.name location_to_name, location_to.code location_to_code, picking_position_detail.hard_reservation, picking_position_detail.available_amount detail_available_amount,\r\n" +
                                    "picking_position_detail.ordered_amount detail_ordered_amount, picking_position_detail.processed_amount detail_processed_amount, \r\n" +
                                    "picking_position.allow_partial picking_position_allow_partial, picking_position.confirmed picking_position_confirmed, picking_position_detail.id_sscc, sscc.code sscc_code\r\n" +
                                    "FROM picking_position \r\n" +
                                    "LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id \r\n" +
                                    "LEFT JOIN location location_from ON location_from.id = picking_position_detail.id_location_from\r\n" +
                                    "LEFT JOIN location location_to ON location_to.id = picking_position_detail.id_location_to\r\n" +
                                    "LEFT JOIN product ON picking_position.id_product = product.id \r\n" +
                                    "LEFT JOIN product_serial ON product_serial.id = picking_position_detail.id_product_serial \r\n" +
                                    "LEFT JOIN product_type pt ON product.id_product_type = pt.id \r\n" +
                                    "LEFT JOIN unit_of_measure ON product.id_unit_of_measure = unit_of_measure.id \r\n" +
                                    "LEFT JOIN v_picking_position_expected_amount ON v_picking_position_expected_amount.id_picking_position = picking_position.id\r\n" +
                                    "LEFT JOIN sscc ON sscc.id = picking_position_detail.id_sscc\r\n" +
                                    "WHERE picking_position.id_picking_head = @id ";

            // Clears parameters left from earlier use of the command, then binds the picking head
            // id to @id.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("id", erp_head_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Each row becomes its own entry. The picking position id is stored in Id, so
                    // entries from the same picking position share that value.
                    OrderPickingPosition position = new OrderPickingPosition
                    {
                        Id_picking_head = DbCommHelper.GetIntFromReader(reader, "id_picking_head"),
                        Erp_position_number = DbCommHelper.GetIntNullableFromReader(reader, "erp_position_number"),
                        Erp_document_number = DbCommHelper.GetStringFromReader(reader, "picking_position_erp_document_number"),
                        Id = DbCommHelper.GetIntFromReader(reader, "picking_position_id")
                    };

                    position.Product = new Product
                    {
                        product_id = DbCommHelper.GetIntFromReader(reader, "product_id"),
                        code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                        description = DbCommHelper.GetStringFromReader(reader, "product_description"),
                        amount_in_pack = DbCommHelper.GetDecimalFromReader(reader, ""),
                        unit_of_measure_short_code = DbCommHelper.GetStringFromReader(reader, "unit_of_measure_short_code"),
                        unit_of_measure_allow_decimal = DbCommHelper.GetBooleanFromReader(reader, "unit_of_measure_allow_decimal"),
                        product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type_id"),
                        product_type_short_code = DbCommHelper.GetStringFromReader(reader, "product_type_short_code"),
                        product_barcode_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                        comparison_code = DbCommHelper.GetStringFromReader(reader, "product_comparison_code")
                    };

                    // Available, ordered and processed amounts come from the detail row, while
                    // Expected_amount comes from the position-level view. For example, a position
                    // with two details and a view value of 10 gives two entries, each with
                    // Expected_amount 10 and its own ordered amount.
                    position.Available_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "detail_available_amount");
                    position.Ordered_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "detail_ordered_amount");
                    position.Processed_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "detail_processed_amount");
                    position.Expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "position_expected_amount");
                    position.Import_code = DbCommHelper.GetStringFromReader(reader, "position_import_code");

                    position.Note = DbCommHelper.GetStringFromReader(reader, "picking_position_note");
                    position.Internal_note = DbCommHelper.GetStringFromReader(reader, "picking_position_internal_note");
                    // The detail id, serial and due date describe the single detail this entry
                    // stands for. With the LEFT JOIN, they come from a null detail row when the
                    // position has no details.
                    position.Id_picking_position_detail = DbCommHelper.GetIntFromReader(reader, "picking_position_detail_id");
                    position.Serial = DbCommHelper.GetStringFromReader(reader, "serial");
                    position.Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date");

                    // The from and to locations are the ones the detail row points to, with their
                    // id, code and name read from the two location joins.
                    position.id_location_from = DbCommHelper.GetIntNullableFromReader(reader, "location_from_id");
                    position.code_location_from = DbCommHelper.GetStringFromReader(reader, "location_from_code");
                    position.name_location_from = DbCommHelper.GetStringFromReader(reader, "location_from_name");

                    position.id_location_to = DbCommHelper.GetIntNullableFromReader(reader, "location_to_id");
                    position.code_location_to = DbCommHelper.GetStringFromReader(reader, "location_to_code");
                    position.name_location_to = DbCommHelper.GetStringFromReader(reader, "location_to_name");

                    // hard_reservation is read as a nullable int. Allow_partial and Confirmed come
                    // from the picking position, so every entry of one position carries the same
                    // values.
                    position.hard_reservation = DbCommHelper.GetIntNullableFromReader(reader, "hard_reservation");
                    position.Allow_partial = DbCommHelper.GetBooleanFromReader(reader, "picking_position_allow_partial");
                    position.Confirmed = DbCommHelper.GetBooleanFromReader(reader, "picking_position_confirmed");
                    // The sscc id comes from the detail, and its code comes from the LEFT JOINed
                    // sscc row, which is null when the detail has no sscc.
                    position.id_sscc = DbCommHelper.GetIntNullableFromReader(reader, "id_sscc");
                    position.sscc_code = DbCommHelper.GetStringFromReader(reader, "sscc_code");
                    positionList.Add(position);
                }
            }

            return positionList;
        }

        #endregion OrderPickingPosition

        /// <summary>
        /// For one document head, lists each document position detail together with the picking
        /// head and ERP head it is linked to, product data, serial data and bookmark. Returns null
        /// when the head has no detail rows.
        /// </summary>
        public List<PositionDocumentLink> GetPositionDocumentLinkList(SqlCommand command, int document_head_id)
        {
            // Null until the first row is read, which makes an empty result null.
            List<PositionDocumentLink> positionList = null;

            // The inner joins keep only positions that have details. The LEFT JOIN chain from dp
            // through picking_position to picking_head leaves the picking columns null for a
            // position without a picking position. document_position_bookmark is LEFT JOINed per
            // position, so every detail row of a position repeats that position's bookmark data.
            // This query has no ORDER BY.
            command.CommandText = "SELECT document_position_detail.id document_position_detail_id, document_position_detail.amount detail_amount, \r\n" +
                                    "product_serial.serial, product_serial.serial_lot, product_serial.serial_due_date, product.code product_code, product.name product_name, \r\n" +
                                    "v_pp.expected_amount position_expected_amount, picking_head.erp_head, document_head.wms_head_number, picking_head.id picking_head_id,\r\n" +
                                    "picking_head.id_document_erp_setting, document_position_bookmark.bookmark, document_position_bookmark.bookmark_note, dp.id document_position_id\r\n" +
                                    "FROM document_head \r\n" +
                                    "JOIN document_position dp ON document_head.id = dp.id_document_head \r\n" +
                                    "JOIN document_position_detail ON dp.id = document_position_detail.id_document_position \r\n" +
                                    "LEFT JOIN product_serial ON product_serial.id = document_position_detail.id_product_serial \r\n" +
                                    "LEFT JOIN product ON product.id = dp.id_product \r\n" +
                                    "LEFT JOIN picking_position pp ON dp.id_picking_position = pp.id \r\n" +
                                    "LEFT JOIN v_picking_position_expected_amount v_pp on v_pp.id_picking_position = pp.id\r\n" +
                                    "LEFT JOIN picking_head ON picking_head.id = pp.id_picking_head \r\n" +
                                    "LEFT JOIN document_position_bookmark ON document_position_bookmark.id_document_position = dp.id \r\n" +
                                    "WHERE dp.id_document_head = @id_document_head ";

            // Clears parameters left from earlier use of the shared command, then binds the
            // document head id.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("id_document_head", document_head_id);

            // The reader is closed at the end of the block, leaving the command ready for reuse.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (positionList == null)
                        positionList = new List<PositionDocumentLink>();

                    // If this is the 1st match => add this position to the list
                    if (positionList.Count == 0 || positionList[positionList.Count - 1].document_position_detail_id != DbCommHelper.GetIntFromReader(reader, "document_position_detail_id"))
                    {
                        // A row is dropped only when its detail id equals the detail id of the
                        // entry added just before it. For example, detail ids 20, 20, 21 give two
                        // links. Because the query has no ORDER BY, rows are compared only with
                        // their immediate predecessor.
                        PositionDocumentLink position = new PositionDocumentLink
                        {
                            document_position_detail_id = DbCommHelper.GetIntFromReader(reader, "document_position_detail_id"),
                            document_position_id = DbCommHelper.GetIntFromReader(reader, "document_position_id"),
                            picking_head_id = DbCommHelper.GetIntFromReader(reader, "picking_head_id"),
                            id_document_erp_setting = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                            product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                            product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                            expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "position_expected_amount"),
                            amount = DbCommHelper.GetDecimalNullableFromReader(reader, "detail_amount"),
                            wms_head_link = DbCommHelper.GetStringFromReader(reader, "wms_head_number"), 
                            erp_head_link = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                            serial = DbCommHelper.GetStringFromReader(reader, "serial"), 
                            serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot"), 
                            serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                            bookmark = DbCommHelper.GetBooleanFromReader(reader, "bookmark"),
                            bookmark_note = DbCommHelper.GetStringFromReader(reader, "bookmark_note")
                        };
                        // Each kept row adds exactly one link. No later row changes an entry
                        // already in the list.
                        positionList.Add(position);
                    }
                }
            }

            // Null when the document head has no position details.
            return positionList;
        }

        /// <summary>
        /// Works in the opposite direction from GetPositionDocumentLinkList, starting from one
        /// picking head. It gives one entry per result row without any duplicate check, and returns
        /// null when the head has no picking positions.
        /// </summary>
        public List<PositionDocumentLink> GetPositionPickingLinkList(SqlCommand command, int picking_head_id)
        {
            List<PositionDocumentLink> positionList = null;

            // The inner join to picking_position gives at least one row per picking position.
            // Document positions, their details and document heads are LEFT JOINed, so a picking
            // position with no document position yields one row with null document columns. The
            // product comes from the picking position rather than the document position. The OUTER
            // APPLY with TOP 1 returns at most one row per head, so it does not multiply rows.
            command.CommandText = "SELECT dpd.id document_position_detail_id, dpd.amount detail_amount, \r\n" +
                                    "product_serial.serial, product_serial.serial_lot, product_serial.serial_due_date, product.code product_code, product.name product_name, \r\n" +
                                    "v_pp.expected_amount position_expected_amount, ph.erp_head, dh.wms_head_number, ph.id picking_head_id, ph.id_document_erp_setting,\r\n" +
                                    "document_position_bookmark.bookmark, document_position_bookmark.bookmark_note, dp.id document_position_id\r\n" +
                                    "FROM picking_head ph\r\n" +
                                    "JOIN picking_position pp on pp.id_picking_head = ph.id\r\n" +
                                    "LEFT JOIN v_picking_position_expected_amount v_pp on v_pp.id_picking_position = pp.id \r\n" +
                                    "LEFT JOIN document_position dp ON dp.id_picking_position = pp.id\r\n" +
                                    "LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id\r\n" +
                                    "LEFT JOIN document_head dh ON dp.id_document_head = dh.id\r\n" +
                                    "LEFT JOIN product_serial ON product_serial.id = dpd.id_product_serial \r\n" +
                                    "LEFT JOIN product ON product.id = pp.id_product \r\n" +
                                    "OUTER APPLY (SELECT TOP 1 id_picking_head FROM picking_head_link WHERE picking_head_link.id_picking_head = ph.id) phl\r\n" +
                                    "LEFT JOIN document_position_bookmark ON document_position_bookmark.id_document_position = dp.id \r\n" +
                                    "WHERE ph.id = @id_picking_head ";

            // Clears any earlier parameters on the shared command, then binds the picking head id.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("id_picking_head", picking_head_id);

            // The using block closes the reader before returning, so the caller can run another
            // command on the connection.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The list is created on the first row only, which keeps the null result for a
                    // head with no picking positions.
                    if (positionList == null)
                        positionList = new List<PositionDocumentLink>();
                    
                    // Every row is added as its own link. A document position with several details
                    // gives several entries, and the bookmark and picking head values are repeated
                    // on each of them.
                    PositionDocumentLink position = new PositionDocumentLink
                    {
                        document_position_detail_id = DbCommHelper.GetIntFromReader(reader, "document_position_detail_id"),
                        document_position_id = DbCommHelper.GetIntFromReader(reader, "document_position_id"),
                        picking_head_id = DbCommHelper.GetIntFromReader(reader, "picking_head_id"),
                        id_document_erp_setting = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                        product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                        product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                        expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "position_expected_amount"),
                        amount = DbCommHelper.GetDecimalNullableFromReader(reader, "detail_amount"),
                        wms_head_link = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
                        erp_head_link = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                        serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot"),
                        serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                        bookmark = DbCommHelper.GetBooleanFromReader(reader, "bookmark"),
                        bookmark_note = DbCommHelper.GetStringFromReader(reader, "bookmark_note")
                    };
                    positionList.Add(position);
                }
            }

            // Null when nothing matched. Otherwise, entries follow the order the server returns,
            // since the query has no ORDER BY.
            return positionList;
        }
    }
}
