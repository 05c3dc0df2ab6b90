/*
 * Loads one document head, its positions, each position's product and each position's detail rows
 * with their from and to stock, locations and product serial, using a single flattened LEFT JOIN
 * query. Load reads the rows one by one, merges rows that belong to the same position through a
 * dictionary keyed by position id, and adds one detail per row that has a detail id. The other
 * classes only hold values; Load creates and fills them and attaches them to the document. The
 * caller supplies the SqlCommand with its connection and any transaction; Load clears its
 * parameters, replaces its text and disposes the reader before returning.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses {

    /// <summary>
    /// The result of Load: the head id, the head's source location and the positions read for it.
    /// Positions has a private setter, so outside code can only add to or change the list that is
    /// already there.
    /// </summary>
    public sealed class DbDocument {
        public         int                        Id             { get; set; }
        /// <summary>
        /// Zero means the value has not been read yet; Load fills it from the first row that has a
        /// non-zero value.
        /// </summary>
        public         int                        Id_Location_From { get; set; }
        public         List<DbDocument_Position>  Positions      { get; private set; } = new List<DbDocument_Position>();

        /// <summary>
        /// Returns a document even when no head row matches: Id is still documentHeadId,
        /// Id_Location_From stays 0 and Positions is empty. The command must already have a usable
        /// connection because ExecuteReader is called on it directly.
        /// </summary>
        public static  DbDocument                 Load           (SqlCommand command, int documentHeadId) {
            // Parameters left over from an earlier use of the same command are removed so that
            // only @id_document_head is sent with this query.
            command.Parameters.Clear();
            // The query returns one row per detail. A position without details gives one row with
            // null detail, stock, location and serial columns, and a head without positions gives
            // one row with only the head columns. For example, two positions, one with three
            // details and one with none, give four rows. Each column is aliased with its table
            // prefix because stock and location are each joined twice and their plain column names
            // would clash in the reader. There is no ORDER BY, so the row order, and with it the
            // order of positions and details, is not fixed.
            command.CommandText = @"
                SELECT
                    document_head.id                                   AS document_head_id,
                    document_head.id_location_from                     AS document_head_id_location_from,

                    document_position.id                               AS document_position_id,
                    document_position.id_document_head                 AS document_position_id_document_head,
                    document_position.id_product                       AS document_position_id_product,

                    product.id                                         AS product_id,
                    product.code                                       AS product_code,
                    product.name                                       AS product_name,
                    product.id_product_type                            AS product_id_product_type,
                    product.id_bookkeeping_type                        AS product_id_bookkeeping_type,

                    document_position_detail.id                        AS document_position_detail_id,
                    document_position_detail.id_document_position      AS document_position_detail_id_document_position,
                    document_position_detail.amount                    AS document_position_detail_amount,
                    document_position_detail.id_product_serial         AS document_position_detail_id_product_serial,
                    document_position_detail.id_stock_from             AS document_position_detail_id_stock_from,
                    document_position_detail.id_stock_to               AS document_position_detail_id_stock_to,

                    stock_from.id                                      AS stock_from_id,
                    stock_from.id_product                              AS stock_from_id_product,
                    stock_from.id_location                             AS stock_from_id_location,
                    stock_from.id_product_serial                       AS stock_from_id_product_serial,
                    stock_from.amount                                  AS stock_from_amount,
                    stock_from.insert_datetime                         AS stock_from_insert_datetime,
                    stock_from.idt                                     AS stock_from_idt,
                    stock_from.id_sscc                                 AS stock_from_id_sscc,

                    stock_to.id                                        AS stock_to_id,
                    stock_to.id_product                                AS stock_to_id_product,
                    stock_to.id_location                               AS stock_to_id_location,
                    stock_to.id_product_serial                         AS stock_to_id_product_serial,
                    stock_to.amount                                    AS stock_to_amount,
                    stock_to.insert_datetime                           AS stock_to_insert_datetime,
                    stock_to.idt                                       AS stock_to_idt,
                    stock_to.id_sscc                                   AS stock_to_id_sscc,

                    location_from.id                                   AS location_from_id,
                    location_from.code                                 AS location_from_code,
                    location_from.name                                 AS location_from_name,
                    location_from.weight                               AS location_from_weight,

                    location_to.id                                     AS location_to_id,
                    location_to.code                                   AS location_to_code,
                    location_to.name                                   AS location_to_name,
                    location_to.weight                                 AS location_to_weight,

                    product_serial.id                                  AS product_serial_id,
                    product_serial.id_product                          AS product_serial_id_product,
                    product_serial.serial                              AS product_serial_serial,
                    product_serial.serial_due_date                     AS product_serial_serial_due_date,
                    product_serial.serial_lot                          AS product_serial_serial_lot,
                    product_serial.idt                                 AS product_serial_idt,
                    product_serial.is_sample                           AS product_serial_is_sample,
                    product_serial.production_line                     AS product_serial_production_line,
                    product_serial.insert_dt                           AS product_serial_insert_dt,
                    product_serial.description                         AS product_serial_description,
                    product_serial.note                                AS product_serial_note,
                    product_serial.quarantine                          AS product_serial_quarantine,
                    product_serial.cleanliness                         AS product_serial_cleanliness,
                    product_serial.manufacture_date                    AS product_serial_manufacture_date
                    
                FROM document_head
                LEFT JOIN document_position
                    ON document_position.id_document_head = document_head.id
                LEFT JOIN product
                    ON product.id = document_position.id_product
                LEFT JOIN document_position_detail
                    ON document_position_detail.id_document_position = document_position.id
                LEFT JOIN stock AS stock_from
                    ON stock_from.id = document_position_detail.id_stock_from
                LEFT JOIN stock AS stock_to
                    ON stock_to.id = document_position_detail.id_stock_to
                LEFT JOIN location AS location_from
                    ON location_from.id = stock_from.id_location
                LEFT JOIN location AS location_to
                    ON location_to.id = stock_to.id_location
                LEFT JOIN product_serial
                    ON product_serial.id = document_position_detail.id_product_serial
                WHERE document_head.id = @id_document_head;
                ";
            command.CommandType = System.Data.CommandType.Text;
            // AddWithValue takes the SQL type from the int argument, so the parameter is sent as
            // an integer.
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);

            // The document id comes from the argument, not from a row, so it is set even when the
            // query returns nothing.
            DbDocument document = new DbDocument { Id = documentHeadId };
            // Rows for the same position arrive several times, once per detail; this map makes
            // sure each position object is created only once.
            Dictionary<int, DbDocument_Position> positions = new Dictionary<int, DbDocument_Position>();
            using (SqlDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    // Every row carries the same head columns, so the value is read from the first
                    // row; while it is still 0 the read repeats on later rows and gives the same
                    // value.
                    if (document.Id_Location_From == 0) document.Id_Location_From = DbCommHelper.GetIntFromReader(reader, "document_head_id_location_from");
                    // A row without a position id comes only from a head that has no positions, so
                    // there is nothing more to read from it.
                    if (DbCommHelper.IsNull(reader, "document_position_id")) continue;
                    int positionId = DbCommHelper.GetIntFromReader(reader, "document_position_id");
                    // The first row of a position creates it, and its product is taken from that
                    // row. Later rows reuse the cached position, because the product columns
                    // repeat on every row of that position.
                    if (!positions.TryGetValue(positionId, out DbDocument_Position position)) {
                        position = new DbDocument_Position {
                            Id                 = positionId,
                            Id_Document_Head   = DbCommHelper.GetIntFromReader(reader, "document_position_id_document_head"),
                            Id_Product         = DbCommHelper.GetIntFromReader(reader, "document_position_id_product"),
                            Product            = new DbProduct {
                                Id                   = DbCommHelper.GetIntFromReader(reader, "product_id"),
                                Code                 = DbCommHelper.GetStringFromReader(reader, "product_code"),
                                Name                 = DbCommHelper.GetStringFromReader(reader, "product_name"),
                                Id_Product_Type      = DbCommHelper.GetIntFromReader(reader, "product_id_product_type"),
                                Id_Bookkeeping_Type  = DbCommHelper.GetIntFromReader(reader, "product_id_bookkeeping_type")
                            }
                        };
                        positions.Add(positionId, position);
                    }
                    // A null detail id marks a position without details; the position has already
                    // been stored above, so it still appears in the result with an empty Details
                    // list.
                    int? detailId = DbCommHelper.GetIntNullableFromReader(reader, "document_position_detail_id");
                    if (!detailId.HasValue) continue;
                    // Stock and location objects are built for every detail, even when
                    // Id_Stock_From or Id_Stock_To is null and the joined columns are all null.
                    // Check the nullable ids, not these objects, to tell whether a side exists.
                    DbDocument_Position_Detail detail = new DbDocument_Position_Detail {
                        Id                      = detailId.Value,
                        Id_Document_Position    = DbCommHelper.GetIntFromReader(reader, "document_position_detail_id_document_position"),
                        Amount                  = DbCommHelper.GetDecimalFromReader(reader, "document_position_detail_amount"),
                        Id_Product_Serial       = DbCommHelper.GetIntNullableFromReader(reader, "document_position_detail_id_product_serial"),
                        Id_Stock_From           = DbCommHelper.GetIntNullableFromReader(reader, "document_position_detail_id_stock_from"),
                        Id_Stock_To             = DbCommHelper.GetIntNullableFromReader(reader, "document_position_detail_id_stock_to"),
                        Stock_From              = new DbStock {
                            Id                      = DbCommHelper.GetIntFromReader(reader, "stock_from_id"),
                            Id_Product              = DbCommHelper.GetIntFromReader(reader, "stock_from_id_product"),
                            Id_Location             = DbCommHelper.GetIntFromReader(reader, "stock_from_id_location"),
                            Id_Product_Serial       = DbCommHelper.GetIntNullableFromReader(reader, "stock_from_id_product_serial"),
                            Amount                  = DbCommHelper.GetDecimalFromReader(reader, "stock_from_amount"),
                            Insert_Datetime         = DbCommHelper.GetDateTimeNullableFromReader(reader, "stock_from_insert_datetime"),
                            Idt                     = DbCommHelper.GetIntFromReader(reader, "stock_from_idt"),
                            Id_Sscc                 = DbCommHelper.GetIntNullableFromReader(reader, "stock_from_id_sscc")
                        },
                        Stock_To                = new DbStock {
                            Id                      = DbCommHelper.GetIntFromReader(reader, "stock_to_id"),
                            Id_Product              = DbCommHelper.GetIntFromReader(reader, "stock_to_id_product"),
                            Id_Location             = DbCommHelper.GetIntFromReader(reader, "stock_to_id_location"),
                            Id_Product_Serial       = DbCommHelper.GetIntNullableFromReader(reader, "stock_to_id_product_serial"),
                            Amount                  = DbCommHelper.GetDecimalFromReader(reader, "stock_to_amount"),
                            Insert_Datetime         = DbCommHelper.GetDateTimeNullableFromReader(reader, "stock_to_insert_datetime"),
                            Idt                     = DbCommHelper.GetIntFromReader(reader, "stock_to_idt"),
                            Id_Sscc                 = DbCommHelper.GetIntNullableFromReader(reader, "stock_to_id_sscc")
                        },
                        Location_From           = new DbLocation {
                            Id                      = DbCommHelper.GetIntFromReader(reader, "location_from_id"),
                            Code                    = DbCommHelper.GetStringFromReader(reader, "location_from_code"),
                            Name                    = DbCommHelper.GetStringFromReader(reader, "location_from_name"),
                            Weight                  = DbCommHelper.GetDecimalFromReader(reader, "location_from_weight")
                        },
                        Location_To             = new DbLocation {
                            Id                      = DbCommHelper.GetIntFromReader(reader, "location_to_id"),
                            Code                    = DbCommHelper.GetStringFromReader(reader, "location_to_code"),
                            Name                    = DbCommHelper.GetStringFromReader(reader, "location_to_name"),
                            Weight                  = DbCommHelper.GetDecimalFromReader(reader, "location_to_weight")
                        }
                    };
                    // Unlike the stock and location objects, Product_Serial is created only when
                    // the detail references a serial, so it stays null otherwise.
                    if (detail.Id_Product_Serial.HasValue) {
                        detail.Product_Serial   = new DbProduct_Serial {
                            Id                      = DbCommHelper.GetIntFromReader(reader, "product_serial_id"),
                            Id_Product              = DbCommHelper.GetIntFromReader(reader, "product_serial_id_product"),
                            Serial                  = DbCommHelper.GetStringFromReader(reader, "product_serial_serial"),
                            Serial_Due_Date         = DbCommHelper.GetDateTimeNullableFromReader(reader, "product_serial_serial_due_date"),
                            Serial_Lot              = DbCommHelper.GetStringFromReader(reader, "product_serial_serial_lot"),
                            Idt                     = DbCommHelper.GetIntFromReader(reader, "product_serial_idt"),
                            Is_Sample               = DbCommHelper.GetBooleanFromReader(reader, "product_serial_is_sample"),
                            Production_Line         = DbCommHelper.GetStringFromReader(reader, "product_serial_production_line"),
                            Insert_Dt               = DbCommHelper.GetDateTimeNullableFromReader(reader, "product_serial_insert_dt"),
                            Description             = DbCommHelper.GetStringFromReader(reader, "product_serial_description"),
                            Note                    = DbCommHelper.GetStringFromReader(reader, "product_serial_note"),
                            Quarantine              = DbCommHelper.GetBooleanFromReader(reader, "product_serial_quarantine"),
                            Cleanliness             = DbCommHelper.GetDecimalFromReader(reader, "product_serial_cleanliness"),
                            Manufacture_Date        = DbCommHelper.GetDateTimeNullableFromReader(reader, "product_serial_manufacture_date")
                        };
                    }
                    // Details are added in the order their rows arrive, so with no ORDER BY that
                    // order is not fixed either.
                    positions[positionId].Details.Add(detail);
                }
            }
            // The positions are moved into the document only after the reader has been disposed. A
            // document with no positions gets an empty list.
            document.Positions.AddRange(positions.Values);
            return document;
        }
    }

    /// <summary>
    /// One document position with its product and the detail rows that Load collected for it.
    /// </summary>
    public sealed class DbDocument_Position {
        public         int                        Id                   { get; set; }
        public         int                        Id_Document_Head     { get; set; }
        public         int                        Id_Product           { get; set; }
        /// <summary>
        /// The default instance keeps Product non-null even for a position built outside Load.
        /// </summary>
        public         DbProduct                  Product              { get; set; } = new DbProduct();
        /// <summary>
        /// A private setter means callers add to this list rather than replace it; Load adds one
        /// entry for each joined detail row.
        /// </summary>
        public         List<DbDocument_Position_Detail> Details       { get; private set; } = new List<DbDocument_Position_Detail>();
    }

    /// <summary>
    /// One detail row of a position: an amount with optional serial, source stock and target stock
    /// references, plus the objects Load read through those references.
    /// </summary>
    public sealed class DbDocument_Position_Detail {
        public         int                        Id                          { get; set; }
        public         int                        Id_Document_Position        { get; set; }
        public         decimal                    Amount                      { get; set; }
        /// <summary>
        /// Null when the detail has no serial; Load uses this to decide whether to build
        /// Product_Serial.
        /// </summary>
        public         int?                       Id_Product_Serial           { get; set; }
        public         int?                       Id_Stock_From              { get; set; }
        public         int?                       Id_Stock_To                { get; set; }
        /// <summary>
        /// No default, unlike the stock and location properties, so code reading it must handle
        /// null.
        /// </summary>
        public         DbProduct_Serial           Product_Serial              { get; set; }
        /// <summary>
        /// Stock_From, Stock_To, Location_From and Location_To start as empty instances and Load
        /// replaces them for every detail, so they are never null after Load.
        /// </summary>
        public         DbStock                    Stock_From                  { get; set; } = new DbStock();
        public         DbStock                    Stock_To                    { get; set; } = new DbStock();
        public         DbLocation                 Location_From               { get; set; } = new DbLocation();
        public         DbLocation                 Location_To                 { get; set; } = new DbLocation();
    }

    /// <summary>
    /// Load fills only Id, Code, Name, Id_Product_Type and Id_Bookkeeping_Type; the remaining
    /// properties keep their defaults (0, false or null) on products that come from a document.
    /// </summary>
    public sealed class DbProduct {
        /// <summary>
        /// Nullable here, while the id properties of the other classes are plain ints.
        /// </summary>
        public         int?                       Id                         { get; set; }
        public         string                     Code                       { get; set; }
        public         string                     Name                       { get; set; }
        public         int                        Id_Product_Type            { get; set; }
        /// <summary>
        /// The internal setter limits writes to code in the same assembly, while reads are public.
        /// </summary>
        public         decimal                    Product_Component_Amount   { get; internal set; }
        public         decimal?                   Amount_In_Pack_1          { get; set; }
        public         decimal?                   Amount_In_Pack_2          { get; set; }
        public         int                        Id_Bookkeeping_Type        { get; set; }
        public         bool                       Visible_On_Terminal        { get; set; }
        public         int?                       Allowed_Quantity_Deviation  { get; set; }
        public         int?                       Due_Date_Expiration_Length_Issue { get; set; }
    }

    /// <summary>
    /// One stock row; Load reads it twice per detail, once through the from reference and once
    /// through the to reference.
    /// </summary>
    public sealed class DbStock {
        public         int                        Id                      { get; set; }
        public         int                        Id_Product              { get; set; }
        public         int                        Id_Location             { get; set; }
        /// <summary>
        /// Null when the stock row has no serial.
        /// </summary>
        public         int?                       Id_Product_Serial       { get; set; }
        public         decimal                    Amount                 { get; set; }
        public         DateTime?                  Insert_Datetime        { get; set; }
        public         int                        Idt                     { get; set; }
        public         int?                       Id_Sscc                { get; set; }
    }

    /// <summary>
    /// A location as read for a detail's from or to stock, with code, name and weight.
    /// </summary>
    public sealed class DbLocation {
        public         int                        Id                { get; set; }
        public         string                     Code              { get; set; }
        public         string                     Name              { get; set; }
        public         decimal                    Weight            { get; set; }
    }

    /// <summary>
    /// A product serial; Load fills every property from the product_serial columns, but only for
    /// details whose Id_Product_Serial is set.
    /// </summary>
    public sealed class DbProduct_Serial {
        public         int                        Id                    { get; set; }
        public         int                        Id_Product            { get; set; }
        public         string                     Serial                { get; set; }
        /// <summary>
        /// Serial_Due_Date, Insert_Dt and Manufacture_Date are nullable because Load reads them
        /// with the nullable date reader.
        /// </summary>
        public         DateTime?                  Serial_Due_Date       { get; set; }
        public         string                     Serial_Lot            { get; set; }
        public         int                        Idt                   { get; set; }
        public         bool                       Is_Sample             { get; set; }
        public         string                     Production_Line       { get; set; }
        public         DateTime?                  Insert_Dt             { get; set; }
        public         string                     Description           { get; set; }
        public         string                     Note                  { get; set; }
        public         bool                       Quarantine            { get; set; }
        public         decimal                    Cleanliness           { get; set; }
        public         DateTime?                  Manufacture_Date      { get; set; }
    }

}
