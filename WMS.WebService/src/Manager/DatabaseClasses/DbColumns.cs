/*
 * Name constants that keep SQL text and data-reader lookups spelled alike. They are grouped per
 * table, so one name, such as id_picking_head, can sit under several tables without clashing.
 */
namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Table names as the SQL text names them.
    /// </summary>
    public static class DbTables
    {
        /// <summary>
        /// Each string must match the database table name exactly, since it is pasted into SQL text
        /// as it stands.
        /// </summary>
        public const string PickingPosition = "picking_position";
        public const string PrintLabel = "print_label";
    }

    /// <summary>
    /// Column names (and column aliases) as the SQL text and the readers name them, one class per
    /// table.
    /// </summary>
    public static class DbColumns
    {
        /// <summary>
        /// Changing a value here changes the column that every user of the constant reads. The SQL
        /// that produces the column and the reader that reads it must therefore change together.
        /// </summary>
        public static class DocumentPosition
        {
            public const string id = "id";
            public const string id_document_head = "id_document_head";
            public const string id_picking_position = "id_picking_position";
            public const string id_product = "id_product";
            public const string id_status = "id_status";
            public const string sum_amount = "sum_amount";
            public const string product_code = "product_code";
            public const string product_name = "product_name";
            public const string product_default_barcode = "product_default_barcode";
            public const string product_category_1_name = "product_category_1_name";
            public const string product_category_2_name = "product_category_2_name";
            public const string product_comparison_code = "product_comparison_code";
            public const string product_type_id = "product_type_id";
            public const string product_type_short_code = "product_type_short_code";
            public const string product_id_status = "product_id_status";
        }

        public static class PickingHead
        {
            /// <summary>
            /// id_picking_head is the name under which a head's id is read. The hard-reservation
            /// query, for example, selects picking_head.id AS id_picking_head.
            /// </summary>
            public const string id_picking_head = "id_picking_head";
            public const string erp_head = "erp_head";
        }

        public static class PickingPosition
        {
            public const string id_picking_head = "id_picking_head";
            public const string prepare_package_date_position = "prepare_package_date_position";
            public const string confirmed = "confirmed";
        }

        /// <summary>
        /// DbColumns.PrintLabel and DbTables.PrintLabel share a name, so qualify with the outer
        /// class to pick the one meant.
        /// </summary>
        public static class PrintLabel
        {
            public const string id_picking_head = "id_picking_head";
        }
    }
}
