/*
 * Loads the picking orders linked to one document head and shapes them into a tree of order heads,
 * positions and details for the Android terminal. Load runs one SQL query that returns one row per
 * picking position detail, or one row for a position without details, together with the quantities
 * and issue sources already booked on the document. The rows are folded into objects through two
 * id-keyed dictionaries. The tree is then pruned in a fixed order: unconfirmed positions when the
 * document setting asks for it, positions whose prepare date is still in the future, zero-quantity
 * or detail-less lines on documents that are not refunds, and products hidden from the terminal.
 * Each pruning step is followed by dropping order heads left without positions, so a returned
 * document holds no empty order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Response;
using WMS.WebService.SupportClasses;
//using WMS.WebService.Android.DatabaseClasses.WMS.WebService.Android.DatabaseClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    /// <summary>
    /// Result of Load: the document head id plus its orders, which Load fills in picking head id
    /// order with positions and details nested beneath them.
    /// </summary>
    public sealed class DbOrdersForDocument
    {
        // Glava izbranega dokumenta
        public int Id_Document_Head { get; set; }

        // Sezam nalogov (iz povezav na dokument); vsak nalog ima svoje pozicije
        public List<OrderHead> Orders { get; } = new List<OrderHead>();


        /// <summary>
        /// Works through the caller's command, which must already have an open connection: its
        /// text, type and parameters are overwritten here and again by the settings and refund
        /// lookups further down. documentHeadId selects the orders through picking_head_link.
        /// package_date, when given, keeps only positions prepared before the end of that day or
        /// having no prepare date. productId, when given, keeps only positions for that product.
        /// </summary>
        public static DbOrdersForDocument Load(SqlCommand command, int documentHeadId, DateTime? package_date, int? productId, int receiveMode = 1)
        {

            int? locationId = null;
            int? targetWarehouseId = null;
            string globalReceiveWarehouseCode = null;
            string globalReceiveWarehouseName = null;

            if (receiveMode == 2)
            {
                if (locationId.HasValue)
                {
                    // Dobi skladišče za TARGET lokacijo
                    command.Parameters.Clear();
                    command.CommandText =
                        "SELECT wh.id, wh.code, wh.name\r\n" +
                        "FROM location loc\r\n" +
                        "JOIN location wh ON wh.id = loc.id_location_root\r\n" +
                        "WHERE loc.id = @locId";
                    command.CommandType = System.Data.CommandType.Text;
                    command.Parameters.AddWithValue("@locId", locationId.Value);

                    using (var r = command.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            targetWarehouseId = DbCommHelper.GetIntFromReader(r, "id");
                            globalReceiveWarehouseCode = DbCommHelper.GetStringFromReader(r, "code");
                            globalReceiveWarehouseName = DbCommHelper.GetStringFromReader(r, "name");
                        }
                    }
                }
            }


            // Parameters are cleared because the command may still carry parameters from earlier
            // use; a parameter name that is already present would clash with the names added
            // below.
            command.Parameters.Clear();
            // doc_sum_per_pos and doc_sum_per_detail total the amounts already booked on this
            // document, per picking position and per picking detail. detail_src and pos_src rank
            // the stock source locations by booked amount, so the join on rn = 1 picks the
            // location with the largest amount and the lowest location id on ties (7 units from
            // location 40 and 7 from location 12 pick 12). The main query yields one row per
            // detail, or one row with null detail columns for a position without details, ordered
            // by head, ERP position number, position id and detail id.
            command.CommandText = @"
                WITH doc AS (
                    SELECT @id_document_head AS id_document_head
                ),
                doc_sum_per_pos AS (
                    SELECT 
                        pd.id_picking_position,
                        MIN(dp.id)       AS document_position_id,
                        SUM(dpd.amount)  AS qty_on_doc
                    FROM document_position dp
                    JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                    JOIN picking_position_detail pd   ON pd.id = dpd.id_picking_position_detail
                    WHERE dp.id_document_head = @id_document_head
                    GROUP BY pd.id_picking_position
                ),
                doc_sum_per_detail AS (
                    SELECT dpd.id_picking_position_detail AS picking_position_detail_id,
                           SUM(dpd.amount)                AS qty_on_doc_serial
                    FROM document_position dp
                    JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                    WHERE dp.id_document_head = @id_document_head
                      AND dpd.id_picking_position_detail IS NOT NULL
                    GROUP BY dpd.id_picking_position_detail
                ),
                detail_src AS (
                    SELECT
                        dpd.id_picking_position_detail AS picking_position_detail_id,
                        sf.id_location                 AS issued_source_id_location_from_detail,
                        loc.id_location_usage_type     AS issued_source_location_usage_type,                        
                        ROW_NUMBER() OVER(
                            PARTITION BY dpd.id_picking_position_detail
                            ORDER BY SUM(dpd.amount) DESC, sf.id_location ASC) AS rn
                    FROM document_position dp
                    JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                    JOIN stock sf ON sf.id = dpd.id_stock_from
                    JOIN location loc ON loc.id = sf.id_location
                    WHERE dp.id_document_head = @id_document_head
                      AND dpd.id_picking_position_detail IS NOT NULL
                    GROUP BY dpd.id_picking_position_detail, sf.id_location, id_location_usage_type
                ),
                pos_src AS (
                    SELECT
                        dp.id_picking_position         AS picking_position_id,
                        sf.id_location                 AS issued_source_id_location_from_position,
                        loc.id_location_root           AS issued_source_id_warehouse_from_position,
                        wh.code                        AS issued_source_warehouse_code_position,
                        wh.name                        AS issued_source_warehouse_name_position,
                        ROW_NUMBER() OVER(
                            PARTITION BY dp.id_picking_position
                            ORDER BY SUM(dpd.amount) DESC, sf.id_location ASC) AS rn
                    FROM document_position dp
                    JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                    JOIN stock sf ON sf.id = dpd.id_stock_from
                    JOIN location loc ON loc.id = sf.id_location
                    LEFT JOIN location wh ON wh.id = loc.id_location_root
                    WHERE dp.id_document_head = @id_document_head
                      AND dp.id_picking_position IS NOT NULL
                    GROUP BY dp.id_picking_position,
                             sf.id_location,
                             loc.id_location_root,
                             wh.code,
                             wh.name
                )
                SELECT
                    ph.erp_head                             AS picking_head_erp_head,
                    ph.id                                   AS picking_head_id,
                    ph.id_location_from                     AS picking_head_id_location_from,
                    ph.id_location_to                       AS picking_head_id_location_to,

                    pp.id                                   AS picking_position_id,
                    pp.erp_position_number                  AS picking_position_erp_position_number,
                    pp.allow_partial                        AS picking_position_allow_partial,
                    pp.confirmed                            AS picking_position_confirmed,
                    pp.prepare_package_date_position        AS picking_position_prepare_package_date_position,
                    pp.note                                 AS picking_position_note,
                    pp.internal_note                        AS picking_position_internal_note,

                    p.id                                    AS product_id,
                    p.code                                  AS product_code,
                    p.name                                  AS product_name,
                    p.id_product_type                       AS product_id_product_type,
                    p.amount_in_pack                        AS product_amount_in_pack_1,
                    p.amount_in_pack_2                      AS product_amount_in_pack_2,
                    p.id_bookkeeping_type                   AS product_id_bookkeeping_type,
                    p.visible_on_terminal                   AS product_visible_on_terminal,
                    COALESCE(p.allowed_qty_deviation,0)     AS product_allowed_quantity_deviation,
                    p.due_date_expiration_length_issue AS product_due_date_expiration_length_issue,

                    p_original.id                           AS product_id_original,
                    p_original.code                         AS product_code_original,
                    p_original.name                         AS product_name_original,
                    p_original.id_product_type              AS product_id_product_type_original,
                    p_original.id_bookkeeping_type          AS product_id_bookkeeping_type_original,
                    
                    pc.amount                               AS product_component_amount,

                    ppd.id                                  AS picking_position_detail_id,
                    ppd.ordered_amount                      AS picking_position_detail_ordered_amount,                    
                    COALESCE(ppd.available_amount, ppd.expected_amount) AS picking_position_detail_expected_amount,
                    ppd.id_product_serial                   AS delegated_id_product_serial,
                    ppd.id_location_from                    AS delegated_id_location_from,
                    ppd.id_location_to                      AS delegated_id_location_to,
                    
                    dsp.document_position_id                AS document_position_id,
                    
                    ISNULL(dsp.qty_on_doc, 0)               AS qty_already_on_doc_position,
                    ISNULL(dsd.qty_on_doc_serial, 0)        AS qty_already_on_doc_detail,
                    dsrc.issued_source_id_location_from_detail   AS issued_source_id_location_from_detail,
                    psrc.issued_source_id_location_from_position AS issued_source_id_location_from_position,
                    psrc.issued_source_id_warehouse_from_position AS issued_source_id_warehouse_from_position,
                    psrc.issued_source_warehouse_code_position AS issued_source_warehouse_code_position,
                    psrc.issued_source_warehouse_name_position AS issued_source_warehouse_name_position,
                    dsrc.issued_source_location_usage_type      AS issued_source_location_usage_type, --Silosna ali komisionirna lokacija
                    
                    pdl.id_location                        AS default_receive_location_id, --default lokacija za prevzem negativnih količin na poziciji
                    wh_default_receive.id                  AS default_receive_warehouse_id,
                    wh_default_receive.code                AS default_receive_warehouse_code,
                    wh_default_receive.name                AS default_receive_warehouse_name,

                    ppd.hard_reservation                   AS picking_position_detail_hard_reservation,

                    pp.id_location_from              AS requested_issue_id_warehouse_override, --Izdaja iz več skladišč (override skladišča iz glave dokumenta)
                    wh_pp_override.code              AS requested_issue_warehouse_code_override,
                    wh_pp_override.name              AS requested_issue_warehouse_name_override

                FROM picking_head_link l
                JOIN picking_head ph                    ON ph.id = l.id_picking_head
                JOIN picking_position pp                ON pp.id_picking_head = ph.id
                JOIN product p                          ON p.id = pp.id_product
                LEFT JOIN product p_original            ON p_original.id = pp.id_original_product
                LEFT JOIN product_component pc          ON pc.id_component = p.id AND pc.id_product = p_original.id                
                LEFT JOIN picking_position_detail ppd   ON ppd.id_picking_position = pp.id
                LEFT JOIN doc_sum_per_pos dsp           ON dsp.id_picking_position = pp.id
                LEFT JOIN doc_sum_per_detail dsd        ON dsd.picking_position_detail_id = ppd.id
                LEFT JOIN detail_src dsrc               ON dsrc.picking_position_detail_id = ppd.id AND dsrc.rn = 1
                LEFT JOIN pos_src psrc                  ON psrc.picking_position_id = pp.id AND psrc.rn = 1
                LEFT JOIN product_default_location pdl  ON pdl.id_product = p.id AND pdl.id_location_root = ph.id_location_from
                LEFT JOIN location wh_default_receive   ON wh_default_receive.id = pdl.id_location_root
                LEFT JOIN location wh_pp_override ON wh_pp_override.id = pp.id_location_from
                WHERE l.id_document_head = @id_document_head
                  AND (
                        @prepare_package_date_from IS NULL
                        OR pp.prepare_package_date_position IS NULL
                        OR pp.prepare_package_date_position < @prepare_package_date_from
                      )
                  AND (@product_id IS NULL OR p.id = @product_id)
                ORDER BY ph.id, pp.erp_position_number, pp.id, ppd.id;
            ";

            command.CommandType = System.Data.CommandType.Text;
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            // A null productId becomes DBNull, so the SQL test @product_id IS NULL switches the
            // product filter off.
            command.Parameters.AddWithValue("@product_id", productId ?? (object)DBNull.Value);
            // The bound is the last second of the given day, and the SQL keeps positions dated
            // strictly before it: for day D, a position dated D 18:00 stays, while one dated D+1
            // 00:00 is filtered out.
            if (package_date.HasValue)
                command.Parameters.AddWithValue("@prepare_package_date_from", package_date.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
            else
                command.Parameters.AddWithValue("@prepare_package_date_from", DBNull.Value);

            var doc = new DbOrdersForDocument { Id_Document_Head = documentHeadId };

            // quick lookups
            var orderById = new Dictionary<int, OrderHead>();
            // Keyed by id so that every row of an order or position reuses the same object; a
            // position id belongs to only one picking head, so a single dictionary serves all
            // orders.
            var posById = new Dictionary<int, OrderPos>();

            using (var r = command.ExecuteReader())
            {
                while (r.Read())
                {
                    // ORDER
                    var orderId = DbCommHelper.GetIntFromReader(r, "picking_head_id");
                    // Only the first row of an order creates it, so head columns are read once,
                    // and Orders follows the query's head id order.
                    if (!orderById.TryGetValue(orderId, out var order))
                    {
                        order = new OrderHead
                        {
                            Id = orderId,
                            Id_Location_From = DbCommHelper.GetIntNullableFromReader(r, "picking_head_id_location_from"),
                            Id_Location_To = DbCommHelper.GetIntNullableFromReader(r, "picking_head_id_location_to"),
                            Picking_Head = DbCommHelper.GetStringFromReader(r, "picking_head_erp_head"),

                        };
                        orderById.Add(orderId, order);
                        doc.Orders.Add(order);
                    }

                    // POSITION
                    var posId = DbCommHelper.GetIntFromReader(r, "picking_position_id");
                    // Position, product and original-product values are taken from the first row
                    // of a position; later rows for the same position only add details.
                    if (!posById.TryGetValue(posId, out var pos))
                    {
                        // Product_Original is built even when the position has no original
                        // product, in which case its Id is null; QtyExpectedSum_Position starts at
                        // zero and grows as details arrive.
                        pos = new OrderPos
                        {
                            Id = posId,
                            Erp_Position_Number = DbCommHelper.GetIntFromReader(r, "picking_position_erp_position_number"),
                            Allow_Partial = DbCommHelper.GetBooleanFromReader(r, "picking_position_allow_partial"),
                            Confirmed = DbCommHelper.GetBooleanFromReader(r, "picking_position_confirmed"),
                            Prepare_Package_Date_Position = DbCommHelper.GetDateTimeNullableFromReader(r, "picking_position_prepare_package_date_position"),
                            Note = DbCommHelper.GetStringFromReader(r, "picking_position_note"),
                            Internal_Note = DbCommHelper.GetStringFromReader(r, "picking_position_internal_note"),

                            Product = new DbProduct
                            {
                                Id = DbCommHelper.GetIntFromReader(r, "product_id"),
                                Code = DbCommHelper.GetStringFromReader(r, "product_code"),
                                Name = DbCommHelper.GetStringFromReader(r, "product_name"),
                                Id_Product_Type = DbCommHelper.GetIntFromReader(r, "product_id_product_type"),
                                Product_Component_Amount = DbCommHelper.GetDecimalFromReader(r, "product_component_amount"),
                                Amount_In_Pack_1 = DbCommHelper.GetDecimalNullableFromReader(r, "product_amount_in_pack_1"),
                                Amount_In_Pack_2 = DbCommHelper.GetDecimalNullableFromReader(r, "product_amount_in_pack_2"),
                                Id_Bookkeeping_Type = DbCommHelper.GetIntFromReader(r, "product_id_bookkeeping_type"),
                                Visible_On_Terminal = DbCommHelper.GetBooleanFromReader(r, "product_visible_on_terminal"),
                                Allowed_Quantity_Deviation = DbCommHelper.GetIntNullableFromReader(r, "product_allowed_quantity_deviation"),
                                Due_Date_Expiration_Length_Issue = DbCommHelper.GetIntNullableFromReader(r, "product_due_date_expiration_length_issue"),

                            },
                            Product_Original = new DbProduct
                            {
                                Id = DbCommHelper.GetIntNullableFromReader(r, "product_id_original"),
                                Code = DbCommHelper.GetStringFromReader(r, "product_code_original"),
                                Name = DbCommHelper.GetStringFromReader(r, "product_name_original"),
                                Id_Product_Type = DbCommHelper.GetIntFromReader(r, "product_id_product_type_original"),
                                Id_Bookkeeping_Type = DbCommHelper.GetIntFromReader(r, "product_id_bookkeeping_type_original"),
                            },

                            QtyAlreadyOnDoc_Position = DbCommHelper.GetDecimalFromReader(r, "qty_already_on_doc_position"),
                            QtyExpectedSum_Position = 0m,

                            Issued_Source_Id_Location_From_Position = DbCommHelper.GetIntNullableFromReader(r, "issued_source_id_location_from_position"),
                            Issued_Source_Id_Warehouse_From_Position = DbCommHelper.GetIntNullableFromReader(r, "issued_source_id_warehouse_from_position"),
                            Issued_Source_Warehouse_Code_Position = DbCommHelper.GetStringFromReader(r, "issued_source_warehouse_code_position"),
                            Issued_Source_Warehouse_Name_Position = DbCommHelper.GetStringFromReader(r, "issued_source_warehouse_name_position"),

                            Default_Receive_Location_Id = DbCommHelper.GetIntNullableFromReader(r, "default_receive_location_id"),
                            Default_Receive_Warehouse_Id = DbCommHelper.GetIntNullableFromReader(r, "default_receive_warehouse_id"),
                            Default_Receive_Warehouse_Code = DbCommHelper.GetStringFromReader(r, "default_receive_warehouse_code"),
                            Default_Receive_Warehouse_Name = DbCommHelper.GetStringFromReader(r, "default_receive_warehouse_name"),

                            Document_Position_Id = DbCommHelper.GetIntNullableFromReader(r, "document_position_id"),

                            Requested_Issue_Id_Warehouse_Override = DbCommHelper.GetIntNullableFromReader(r, "requested_issue_id_warehouse_override"),
                            Requested_Issue_Warehouse_Code_Override = DbCommHelper.GetStringFromReader(r, "requested_issue_warehouse_code_override"),
                            Requested_Issue_Warehouse_Name_Override = DbCommHelper.GetStringFromReader(r, "requested_issue_warehouse_name_override"),
                        };

                        posById.Add(posId, pos);
                        order.Positions.Add(pos);
                    }

                    // DETAIL
                    if (DbCommHelper.IsNull(r, "picking_position_detail_id")) // LEFT JOIN brez detajla
                        continue;

                    // A row without a detail (skipped just above) leaves the position with an
                    // empty Details list; on non-refund documents such positions are removed
                    // later, while refunds keep them.
                    var detail = new OrderPosDetail
                    {
                        Id = DbCommHelper.GetIntFromReader(r, "picking_position_detail_id"),
                        Expected = DbCommHelper.GetDecimalFromReader(r, "picking_position_detail_expected_amount"),
                        Ordered_Amount = DbCommHelper.GetDecimalFromReader(r, "picking_position_detail_ordered_amount"),
                        Delegated_Id_Product_Serial = DbCommHelper.GetIntNullableFromReader(r, "delegated_id_product_serial"),
                        Delegated_Id_Location_From = DbCommHelper.GetIntNullableFromReader(r, "delegated_id_location_from"),
                        Delegated_Id_Location_To = DbCommHelper.GetIntNullableFromReader(r, "delegated_id_location_to"),

                        QtyAlreadyOnDoc_Detail = DbCommHelper.GetDecimalFromReader(r, "qty_already_on_doc_detail"),

                        Issued_Source_Id_Location_From_Detail = DbCommHelper.GetIntNullableFromReader(r, "issued_source_id_location_from_detail"),
                        Issued_Source_Location_Usage_Type = DbCommHelper.GetIntNullableFromReader(r, "issued_source_location_usage_type"),
                        Hard_Reservation = DbCommHelper.GetDecimalFromReader(r, "picking_position_detail_hard_reservation"),
                    };

                    // Running totals over all loaded details: details expecting 5 and -2 and
                    // ordering 5 and 0 leave QtyExpectedSum_Position at 3 and
                    // QtyOrderedSum_Position at 5.
                    pos.Details.Add(detail);
                    pos.QtyExpectedSum_Position += detail.Expected;
                    pos.QtyOrderedSum_Position += detail.Ordered_Amount;
                }
            }

            // nastavitev za filtracijo potrjenih pozicij
            bool onlyConfirmPositionsInColl = false;
            // Confirmed-only mode is on only when the USE_CONFIRMED_COLUMN setting for this
            // document has integer value exactly 1; a missing setting or a null value leaves it
            // off.
            ResponseDocumentSetting response = Android.BusinessLogic.MenuMethods.getDocumentSpecificSettingForDocument(command, documentHeadId, WMS.Domain.IFC.DOCUMENT_SETTING.USE_CONFIRMED_COLUMN);
            if (response != null && response.intValue.HasValue)
            {
                onlyConfirmPositionsInColl = (response.intValue.GetValueOrDefault() == 1 ? true : false);
            }

            // On refund documents the receive-target seeding and the removal of zero and
            // detail-less lines below are both skipped.
            bool if_pu = DbCommPosition.checkIfRefund(documentHeadId, command).Result;

            // Unconfirmed positions are removed from every order, and then orders left with no
            // positions go.
            if (onlyConfirmPositionsInColl)
            {
                foreach (var h in doc.Orders)
                    h.Positions.RemoveAll(p => p.Confirmed == false);

                // počisti orderhead brez pozicij
                doc.Orders.RemoveAll(h => h.Positions.Count == 0);
            }

            // Runs on every call, whether or not package_date is given: at 10:00, a position
            // prepared for 14:00 the same day is removed, while one dated 09:00 or with no date
            // stays.
            var now = DateTime.Now;
            foreach (var h in doc.Orders)
            {
                h.Positions.RemoveAll(p => p.Prepare_Package_Date_Position.HasValue && p.Prepare_Package_Date_Position.Value > now);
            }
            doc.Orders.RemoveAll(h => h.Positions.Count == 0);

            // Non-refund branch: seeds receive targets for negative quantities, then drops zero
            // lines, then positions with no details left, then orders with no positions left.
            if (!if_pu)
            {
                foreach (var h in doc.Orders)
                {
                    foreach (var pos in h.Positions)
                    {
                        // The seed location for negative amounts; on the default path this is the
                        // position's default receive location, which the query takes from
                        // product_default_location for the order's source warehouse.
                        var locTarget = (receiveMode == 2 && locationId.HasValue) ? locationId : pos.Default_Receive_Location_Id;
                        int? warehouseIdDefaultTarget;
                        string warehouseCodeDefaultTarget;
                        string warehouseNameDefaultTarget;

                        // The warehouse seed follows the same choice as locTarget, so the location
                        // seed and the warehouse seed stay consistent with each other.
                        if (receiveMode == 2 && locationId.HasValue && targetWarehouseId.HasValue)
                        {
                            warehouseIdDefaultTarget = targetWarehouseId;
                            warehouseCodeDefaultTarget = globalReceiveWarehouseCode;
                            warehouseNameDefaultTarget = globalReceiveWarehouseName;
                        }
                        else
                        {
                            warehouseIdDefaultTarget = pos.Default_Receive_Warehouse_Id;
                            warehouseCodeDefaultTarget = pos.Default_Receive_Warehouse_Code;
                            warehouseNameDefaultTarget = pos.Default_Receive_Warehouse_Name;
                        }

                        // najprej detajle
                        foreach (var d in pos.Details)
                        {
                            // A negative expected amount is a quantity to be received rather than
                            // issued, so each negative detail is given the receive location as its
                            // own seed.
                            if (d.Expected < 0m)
                                d.Receive_Target_Id_Location_Seed_Detail = locTarget;
                        }

                        // Serial-bound details are left out of this sum: with a serial detail at
                        // -10 and plain details at -5 and +2, the sum is -3, so the position is
                        // seeded; without the -5 line it would be +2 and the position would get no
                        // seed.
                        var posSumAllDetails = pos.Details.Where(d => !d.Delegated_Id_Product_Serial.HasValue).Sum(d => d.Expected);

                        // če je vsota negativna, jo nastavi na POS
                        if (posSumAllDetails < 0m)
                        {
                            // The zero-line removal that follows runs for every position, seeded
                            // or not. QtyExpectedSum_Position is then recomputed from the
                            // remaining details, while QtyOrderedSum_Position keeps its total over
                            // all loaded details.
                            pos.Receive_Target_Id_Location_Seed_Position = locTarget;
                            pos.Receive_Target_Id_Warehouse_Seed_Position = warehouseIdDefaultTarget;
                        }

                        // PO vsem: izloči samo 0 vrstice
                        pos.Details.RemoveAll(d => d.Expected == 0m);

                        // nastavi sum po filtru
                        pos.QtyExpectedSum_Position = pos.Details.Sum(d => d.Expected);
                    }

                    // če je POS izgubil vse DET → pobri
                    h.Positions.RemoveAll(p => p.Details.Count == 0);
                }

                // če je HEAD izgubil vse POS → pobri
                doc.Orders.RemoveAll(h => h.Positions.Count == 0);
            }

            // Applies to refund documents as well: positions whose product is hidden from the
            // terminal are removed, then any order left empty.
            foreach (var h in doc.Orders)
            {
                h.Positions.RemoveAll(p => SkipByVisibility(p.Product));
            }
            doc.Orders.RemoveAll(h => h.Positions.Count == 0);

            return doc;
        }

        /// <summary>
        /// True only for a non-null product with bookkeeping type 2 and Visible_On_Terminal false;
        /// products with any other bookkeeping type are kept whatever their visibility.
        /// </summary>
        private static bool SkipByVisibility(DbProduct p)
            => p != null && p.Id_Bookkeeping_Type == 2 && p.Visible_On_Terminal == false;

        // Modeli za stranko (Android terminal)
        public sealed class OrderHead
        {
            /// <summary>
            /// ERP identifier of the picking head, read from its erp_head column.
            /// </summary>
            public string Picking_Head { get; set; }
            public int Id { get; set; }
            /// <summary>
            /// Source location of the picking head; the query also uses it as the warehouse in
            /// which each position's default receive location is looked up.
            /// </summary>
            public int? Id_Location_From { get; set; }
            public int? Id_Location_To { get; set; }

            /// <summary>
            /// Positions ordered by ERP position number and then by id; a document returned by Load
            /// never holds an order whose list is empty.
            /// </summary>
            public List<OrderPos> Positions { get; } = new List<OrderPos>();
        }

        public sealed class OrderPos
        {
            public int Id { get; set; }
            /// <summary>
            /// Lowest document position id on this document that books against this picking
            /// position through its details; null when nothing is booked for it yet.
            /// </summary>
            public int? Document_Position_Id { get; set; }
            public int Erp_Position_Number { get; set; }

            public DbProduct Product { get; set; }
            /// <summary>
            /// Original product of the position; Product.Product_Component_Amount holds the amount
            /// of Product as a component of this original product, taken from product_component.
            /// </summary>
            public DbProduct Product_Original { get; set; }

            public bool Allow_Partial { get; set; }
            /// <summary>
            /// Read by Load's confirmed-only mode, which removes positions where this is false.
            /// </summary>
            public bool Confirmed { get; set; }
            /// <summary>
            /// Used twice: by the SQL package-date filter, and afterwards to drop positions dated
            /// later than the current time; positions with no date pass both filters.
            /// </summary>
            public DateTime? Prepare_Package_Date_Position { get; set; }
            public string Note { get; set; }
            public string Internal_Note { get; set; }

            // skupna količina tega artikla na dokumentu, torej na tej poziciji 
            public decimal QtyAlreadyOnDoc_Position { get; set; }

            // pričakovana količina za tega artikla na dokumentu
            public decimal QtyExpectedSum_Position { get; set; }

            // Poreklo ob upoštevanju silos / komisionirnih lokacij - iz katerih se izdaja

            public int? Issued_Source_Id_Location_From_Position { get; set; }
            /// <summary>
            /// Warehouse is the root location of the issue source location, shown with its code and
            /// name; all these values are null when nothing on this document has been issued from
            /// stock for the position.
            /// </summary>
            public int? Issued_Source_Id_Warehouse_From_Position { get; set; }
            public string Issued_Source_Warehouse_Code_Position { get; set; }

            public string Issued_Source_Warehouse_Name_Position { get; set; }

            /// <summary>
            /// Taken from product_default_location for this product within the order's source
            /// warehouse; null when the product has no default location there.
            /// </summary>
            public int? Default_Receive_Location_Id { get; set; }
            /// <summary>
            /// Set only on non-refund documents whose non-serial details sum to a negative amount;
            /// otherwise it stays null.
            /// </summary>
            public int? Receive_Target_Id_Location_Seed_Position { get; set; }
            public int? Default_Receive_Warehouse_Id { get; set; }
            public string Default_Receive_Warehouse_Code { get; set; }
            public string Default_Receive_Warehouse_Name { get; set; }
            /// <summary>
            /// Set together with Receive_Target_Id_Location_Seed_Position and under the same
            /// condition.
            /// </summary>
            public int? Receive_Target_Id_Warehouse_Seed_Position { get; set; }
            /// <summary>
            /// Sum of Ordered_Amount over every loaded detail; unlike the expected sum, it is not
            /// recomputed after zero lines are removed.
            /// </summary>
            public decimal QtyOrderedSum_Position { get; set; }

            // override od katerega skladišča izdelek izdati
            public int? Requested_Issue_Id_Warehouse_Override { get; set; }
            /// <summary>
            /// Code and name of the location stored in the position's own id_location_from; null
            /// when the position has no override.
            /// </summary>
            public string Requested_Issue_Warehouse_Code_Override { get; set; }
            public string Requested_Issue_Warehouse_Name_Override { get; set; }

            /// <summary>
            /// Details ordered by detail id; empty only for positions without details on refund
            /// documents.
            /// </summary>
            public List<OrderPosDetail> Details { get; } = new List<OrderPosDetail>();
        }

        public sealed class OrderPosDetail
        {
            public int Id { get; set; }
            /// <summary>
            /// available_amount when it is set, otherwise expected_amount; it can be negative, and
            /// zero values are removed on non-refund documents.
            /// </summary>
            public decimal Expected { get; set; }
            public decimal Ordered_Amount { get; set; }
            /// <summary>
            /// When set, the detail still counts toward QtyExpectedSum_Position but is left out of
            /// the sum that decides the position seed.
            /// </summary>
            public int? Delegated_Id_Product_Serial { get; set; }
            public int? Delegated_Id_Location_From { get; set; }
            public int? Delegated_Id_Location_To { get; set; }

            // Koliko je že na dokumentu za točno ta detajl
            public decimal QtyAlreadyOnDoc_Detail { get; set; }

            // Poreklo ob upoštevanju silos / komisionirnih lokacij - iz katerih se je dejansko izdajalo
            public int? Issued_Source_Id_Location_From_Detail { get; set; }
            /// <summary>
            /// Usage type of the detail's chosen issue source location; null when nothing has been
            /// issued for this detail on the document.
            /// </summary>
            public int? Issued_Source_Location_Usage_Type { get; set; }

            /// <summary>
            /// Hard reservation amount of the picking detail, read as a plain decimal.
            /// </summary>
            public decimal Hard_Reservation { get; set; }

            /// <summary>
            /// Set only on non-refund documents for details with a negative Expected amount;
            /// otherwise it stays null.
            /// </summary>
            public int? Receive_Target_Id_Location_Seed_Detail { get; set; }

        }
    }
}
