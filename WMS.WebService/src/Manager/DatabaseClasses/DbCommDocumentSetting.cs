/*
 * Stores and reads the configuration of each document ERP setting on SQL Server. This covers the
 * setting row itself and its typed options in document_setting, plus warehouse roles, picking
 * links, final-screen and filter links, refund links, preset titles and GS1 parser flags. Options
 * are rows keyed by id_document_erp_setting and id_setting_type, and yes/no options sit in
 * int_value. The listing queries therefore join document_setting once per option to turn those
 * rows back into Document fields. Several reads and every single-setting upsert first call
 * CheckForSettingType, which inserts missing setting_type rows, so those calls can write. Writes
 * are mostly MERGE upserts, and each reader is closed before the same command runs its next
 * statement.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;
using static WMS.Domain.Enumerators.EnumDocumentType;
using static WMS.Domain.Enumerators.EnumDocumentTypeSelector;
using static WMS.Domain.Enumerators.EnumErpStatus;
using static WMS.Domain.Enumerators.EnumErpSettingType;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Data-access methods for document-type settings. Most methods take a caller-owned SqlCommand
    /// and reuse it for several statements in sequence. Each statement clears the parameters and
    /// replaces the command text before it runs. Transactions are opened here only by
    /// UpdateDocumentWarehouses and DeleteDocumentErpSetting, which build their own connection.
    /// </summary>
    public class DbCommDocumentSetting
    {
        /// <summary>
        /// Lists document ERP settings with their per-type flags pivoted into columns. Each flag
        /// comes from its own LEFT JOIN on document_setting, so a document type with no row for a
        /// flag is still returned and the flag reads as false (or null for the report id). A null
        /// or empty type filter and blank search text return every row.
        /// </summary>
        public List<Document> GetDocuments(SqlCommand command, List<int> filterByDocumentTypes, string searchText)
        {
            // The method returns this list, even when it is empty. If the query yields no rows,
            // the caller gets an empty list rather than null.
            List<Document> documentsList = new List<Document>();
            // A new Document is assigned at the top of every row, so this variable never carries
            // field values from one row into the next.
            Document doc = null;

            // Setting types are ensured before the query so that the ids joined below exist in
            // setting_type. This call overwrites CommandText and clears the parameters, so it has
            // to run before any parameter for the main query is added.
            CheckForSettingType(command);

            // strWhere stays empty when neither the type filter nor the search text applies. The
            // SQL then ends after the last join and returns every document_erp_setting row.
            string strWhere = "";
            // Each entry is a complete predicate with its own surrounding spaces, so the entries
            // can be joined with " AND " later without extra formatting.
            List<String> conditions = new List<String>();
            // Clears whatever CheckForSettingType left behind. Without it, the @id parameter from
            // the last existence check would stay on the command.
            command.Parameters.Clear();

            // Each setting-type id goes in as a parameter and is used in the matching LEFT JOIN
            // ... AND id_setting_type = @x condition. The names here must match the @names in the
            // SQL below.
            command.Parameters.AddWithValue("department_required", DEPARTMENT_REQUIRED);
            // This parameter name differs from its join alias: the SQL joins document_setting as
            // pack_amount_on_position, and the reader reads the column
            // pack_amount_on_position_int_value. Renaming any one of the three breaks the link
            // between the join and the Document field.
            command.Parameters.AddWithValue("add_pack_amount_on_position", ADD_PACK_AMOUNT_ON_POSITION);
            // DEFAULT_ORDER_CONFIRM_STATUS is read below as a yes/no flag: a stored 1 gives true
            // and any other value gives false.
            command.Parameters.AddWithValue("default_order_confirm_status", DEFAULT_ORDER_CONFIRM_STATUS);
            // NUMBER_OF_PACKAGES is read as a flag as well, not as a count. A stored 1 reads true,
            // and a stored 3 reads false because the reader compares with 1.
            command.Parameters.AddWithValue("number_of_packages", NUMBER_OF_PACKAGES);
            // The alias for this join is block_export, the same as the column alias in the SELECT
            // list. The reader therefore looks up "block_export" directly, without an _int_value
            // suffix.
            command.Parameters.AddWithValue("block_export", BLOCK_EXPORT);
            command.Parameters.AddWithValue("convert_receive_to_sale_on_export", CONVERT_RECEIVE_TO_SALE_ON_EXPORT);
            command.Parameters.AddWithValue("close_erp_document_on_export", CLOSE_ERP_DOCUMENT_ON_EXPORT);
            command.Parameters.AddWithValue("disable_automatic_posting_in_erp", DISABLE_AUTOMATIC_POSTING_IN_ERP);
            command.Parameters.AddWithValue("fefo_issue_mandatory", FEFO_ISSUE_MANDATORY);
            // SCANNED_CODE_REFLECTION is the one joined value in this query that the reader keeps
            // as a plain int, so values other than 0 and 1 reach Document unchanged.
            command.Parameters.AddWithValue("scanned_code_reflection", SCANNED_CODE_REFLECTION);
            command.Parameters.AddWithValue("add_amount_in_gs1_when_scanned", ADD_AMOUNT_IN_GS1_WHEN_SCANNED);
            command.Parameters.AddWithValue("add_amount_in_packing_when_scanned", ADD_AMOUNT_IN_PACKING_WHEN_SCANNED);
            command.Parameters.AddWithValue("add_one_piece_when_scanned", ADD_ONE_PIECE_WHEN_SCANNED);
            command.Parameters.AddWithValue("fill_amount_to_expected_quantity_when_scanned", FILL_AMOUNT_TO_EXPECTED_QUANTITY_WHEN_SCANNED);
            command.Parameters.AddWithValue("allow_issue_lot_not_on_stock", ALLOW_ISSUE_LOT_NOT_ON_STOCK);
            // The value of this flag is read with the boolean helper further down, not compared
            // with 1.
            command.Parameters.AddWithValue("saop_get_pdf_for_document", SAOP_GET_PDF_FOR_DOCUMENT);
            // This setting is read back as a nullable int. It holds an identifier value rather
            // than a yes/no flag.
            command.Parameters.AddWithValue("saop_report_id_for_document", SAOP_REPORT_ID_FOR_DOCUMENT);

            // One parameter is generated per filter value, so the IN list is never built from the
            // values themselves. For example, the list [3, 7] gives "IN (@document_type0,
            // @document_type1)".
            if (filterByDocumentTypes != null && filterByDocumentTypes.Count > 0)
            {
                // The names depend only on position in the list. The loop below binds value i to
                // name i, so the text and the parameters stay in step as long as both use the same
                // index.
                string[] documentTypeParameterNames = filterByDocumentTypes.Select((s, i) => "@document_type" + i.ToString()).ToArray();
                // The IN list is built from parameter names only. The count of names equals the
                // count of filter values, so a list of five ids yields five placeholders.
                conditions.Add(string.Format(" document_erp_setting.id_document_type IN ({0}) ", string.Join(", ", documentTypeParameterNames)));

                for (int i = 0; i < filterByDocumentTypes.Count; i++)
                {
                    // AddWithValue infers the SQL type from the boxed int, so each placeholder is
                    // sent as an int parameter.
                    command.Parameters.AddWithValue(documentTypeParameterNames[i], filterByDocumentTypes[i]);
                }
            }

            // This is a prefix match: "PR" becomes the pattern "PR%", which matches values that
            // start with PR. Any % or _ inside searchText still acts as a LIKE wildcard.
            if (!String.IsNullOrWhiteSpace(searchText))
            {
                // One @SearchText parameter serves both columns. A row qualifies when either the
                // ERP type or the title starts with the text.
                conditions.Add(" ( document_erp_setting.erp_document_type LIKE @SearchText OR document_erp_setting.title LIKE @SearchText ) ");
                // The text is used exactly as given: it is not trimmed, so leading spaces in
                // searchText become part of the pattern and must match literally.
                command.Parameters.AddWithValue("@SearchText", string.Format("{0}%", searchText));
            }

            // The conditions are joined with AND, so the type filter and the search text must both
            // match.
            if (conditions.Count > 0)
                strWhere = " WHERE " + string.Join(" AND ", conditions);

            // Every joined flag column is aliased, and the reader below looks the values up by
            // these alias names. Renaming an alias breaks the mapping.
            command.CommandText = "SELECT document_erp_setting.id document_erp_setting_id, document_erp_setting.erp_document_type, document_erp_setting.title, document_erp_setting.wms_mask, document_erp_setting.last_used_wms_num, document_erp_setting.last_used_erp_num, \r\n" +
                 "document_erp_setting.id_status, document_type.id document_type_id, document_type.description, document_type.customer_required, \r\n" +
                 "document_type.location_from_required, document_type.location_to_required, document_setting.int_value document_setting_int_value, \r\n" +
                 "pack_amount_on_position.int_value pack_amount_on_position_int_value, default_order_confirm_status.int_value default_order_confirm_status_int_value, \r\n" +
                 "number_of_packages.int_value number_of_packages, block_export.int_value block_export, \r\n" +
                 "convert_receive_to_sale_on_export.int_value convert_receive_to_sale_on_export, close_erp_document_on_export.int_value close_erp_document_on_export,\r\n" +
                 "disable_automatic_posting_in_erp.int_value disable_automatic_posting_in_erp, fefo_issue_mandatory.int_value fefo_issue_mandatory,\r\n" +
                 "scanned_code_reflection.int_value scanned_code_reflection, add_amount_in_gs1_when_scanned.int_value add_amount_in_gs1_when_scanned,\r\n" +
                 "add_amount_in_packing_when_scanned.int_value add_amount_in_packing_when_scanned, add_one_piece_when_scanned.int_value add_one_piece_when_scanned,\r\n" +
                 "fill_amount_to_expected_quantity_when_scanned.int_value fill_amount_to_expected_quantity_when_scanned, allow_issue_lot_not_on_stock.int_value allow_issue_lot_not_on_stock,\r\n" +
                 "saop_get_pdf_for_document.int_value saop_get_pdf_for_document, saop_report_id_for_document.int_value saop_report_id_for_document\r\n" +
                 "FROM document_erp_setting \r\n" +
                 "LEFT JOIN document_type ON document_erp_setting.id_document_type = document_type.id \r\n" +
                 "LEFT JOIN document_setting ON document_erp_setting.id = document_setting.id_document_erp_setting AND document_setting.id_setting_type = @department_required\r\n" +
                 "LEFT JOIN document_setting pack_amount_on_position ON document_erp_setting.id = pack_amount_on_position.id_document_erp_setting AND pack_amount_on_position.id_setting_type = @add_pack_amount_on_position\r\n" +
                 "LEFT JOIN document_setting default_order_confirm_status ON document_erp_setting.id = default_order_confirm_status.id_document_erp_setting AND default_order_confirm_status.id_setting_type = @default_order_confirm_status\r\n" +
                 "LEFT JOIN document_setting number_of_packages ON document_erp_setting.id = number_of_packages.id_document_erp_setting AND number_of_packages.id_setting_type = @number_of_packages\r\n" +
                 "LEFT JOIN document_setting block_export ON document_erp_setting.id = block_export.id_document_erp_setting AND block_export.id_setting_type = @block_export\r\n" +
                 "LEFT JOIN document_setting convert_receive_to_sale_on_export ON document_erp_setting.id = convert_receive_to_sale_on_export.id_document_erp_setting AND convert_receive_to_sale_on_export.id_setting_type = @convert_receive_to_sale_on_export \r\n" +
                 "LEFT JOIN document_setting close_erp_document_on_export ON document_erp_setting.id = close_erp_document_on_export.id_document_erp_setting AND close_erp_document_on_export.id_setting_type = @close_erp_document_on_export\r\n" +
                 "LEFT JOIN document_setting disable_automatic_posting_in_erp ON document_erp_setting.id = disable_automatic_posting_in_erp.id_document_erp_setting AND disable_automatic_posting_in_erp.id_setting_type = @disable_automatic_posting_in_erp \r\n" +
                 "LEFT JOIN document_setting fefo_issue_mandatory ON document_erp_setting.id = fefo_issue_mandatory.id_document_erp_setting AND fefo_issue_mandatory.id_setting_type = @fefo_issue_mandatory  \r\n" +
                 "LEFT JOIN document_setting scanned_code_reflection ON document_erp_setting.id = scanned_code_reflection.id_document_erp_setting AND scanned_code_reflection.id_setting_type = @scanned_code_reflection  \r\n" +
                 "LEFT JOIN document_setting add_amount_in_gs1_when_scanned ON document_erp_setting.id = add_amount_in_gs1_when_scanned.id_document_erp_setting AND add_amount_in_gs1_when_scanned.id_setting_type = @add_amount_in_gs1_when_scanned \r\n" +
                 "LEFT JOIN document_setting add_amount_in_packing_when_scanned ON document_erp_setting.id = add_amount_in_packing_when_scanned.id_document_erp_setting AND add_amount_in_packing_when_scanned.id_setting_type = @add_amount_in_packing_when_scanned \r\n" +
                 "LEFT JOIN document_setting add_one_piece_when_scanned ON document_erp_setting.id = add_one_piece_when_scanned.id_document_erp_setting AND add_one_piece_when_scanned.id_setting_type = @add_one_piece_when_scanned \r\n" +
                 "LEFT JOIN document_setting fill_amount_to_expected_quantity_when_scanned ON document_erp_setting.id = fill_amount_to_expected_quantity_when_scanned.id_document_erp_setting AND fill_amount_to_expected_quantity_when_scanned.id_setting_type = @fill_amount_to_expected_quantity_when_scanned \r\n" +
                 "LEFT JOIN document_setting allow_issue_lot_not_on_stock ON document_erp_setting.id = allow_issue_lot_not_on_stock.id_document_erp_setting AND allow_issue_lot_not_on_stock.id_setting_type = @allow_issue_lot_not_on_stock \r\n" +
                 "LEFT JOIN document_setting saop_get_pdf_for_document ON document_erp_setting.id = saop_get_pdf_for_document.id_document_erp_setting AND saop_get_pdf_for_document.id_setting_type = @saop_get_pdf_for_document \r\n" +
                 "LEFT JOIN document_setting saop_report_id_for_document ON document_erp_setting.id = saop_report_id_for_document.id_document_erp_setting AND saop_report_id_for_document.id_setting_type = @saop_report_id_for_document \r\n" +
                 " " + strWhere;

            // At this point the command holds the setting-type parameters, plus any
            // @document_typeN and @SearchText ones added above. The reader is disposed when the
            // using block ends, including on the return inside it.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Each joined row yields one Document. A document_erp_setting row can repeat only
                // if a join finds several document_setting rows of the same type for it.
                while (reader.Read())
                {
                    doc = new Document();
                    // The column is read under its alias document_erp_setting_id, because both
                    // document_erp_setting and document_type have a column named id.
                    doc.erp_setting_id = DbCommHelper.GetIntFromReader(reader, "document_erp_setting_id");
                    doc.erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type");
                    doc.title = DbCommHelper.GetStringFromReader(reader, "title");
                    doc.wms_mask = DbCommHelper.GetStringFromReader(reader, "wms_mask");
                    doc.last_used_wms_num = DbCommHelper.GetIntFromReader(reader, "last_used_wms_num");
                    doc.last_used_erp_num = DbCommHelper.GetIntFromReader(reader, "last_used_erp_num");
                    doc.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                    // document_type comes through a LEFT JOIN. An ERP setting whose
                    // id_document_type has no matching row still returns a row, and these type
                    // columns are NULL.
                    doc.document_type_id = DbCommHelper.GetIntFromReader(reader, "document_type_id");
                    doc.description = DbCommHelper.GetStringFromReader(reader, "description");
                    // The location flags come straight from document_type columns through the
                    // boolean helper. The document_setting flags below are instead compared with
                    // 1.
                    doc.location_from_required = DbCommHelper.GetBooleanFromReader(reader, "location_from_required");
                    doc.location_to_required = DbCommHelper.GetBooleanFromReader(reader, "location_to_required");
                    // A NULL int_value (no setting row) and any value other than 1 both map to
                    // false. Only 1 means true.
                    doc.department_required = DbCommHelper.GetIntNullableFromReader(reader, "document_setting_int_value") == 1;
                    // Each flag comes from its own alias of document_setting, so a document type
                    // can have some flags stored and others absent. Each one is judged
                    // independently.
                    doc.add_pack_amount_on_position = DbCommHelper.GetIntNullableFromReader(reader, "pack_amount_on_position_int_value") == 1;
                    doc.default_order_confirm_status = DbCommHelper.GetIntNullableFromReader(reader, "default_order_confirm_status_int_value") == 1;
                    // For example, a stored int_value of 1 gives true, while 0, 2 or a missing row
                    // all give false.
                    doc.number_of_packages = DbCommHelper.GetIntNullableFromReader(reader, "number_of_packages") == 1;
                    doc.block_export = DbCommHelper.GetIntNullableFromReader(reader, "block_export") == 1;
                    // The IsNull check gives the same result as the plain comparison above,
                    // because null == 1 is false. Both forms yield false when the setting row is
                    // absent.
                    doc.convert_receive_to_sale_on_export = DbCommHelper.IsNull(reader, "convert_receive_to_sale_on_export") ? false : DbCommHelper.GetIntNullableFromReader(reader, "convert_receive_to_sale_on_export") == 1;
                    doc.close_erp_document_on_export = DbCommHelper.IsNull(reader, "close_erp_document_on_export") ? false : DbCommHelper.GetIntNullableFromReader(reader, "close_erp_document_on_export") == 1;
                    doc.disable_automatic_posting_in_erp = DbCommHelper.IsNull(reader, "disable_automatic_posting_in_erp") ? false : DbCommHelper.GetIntNullableFromReader(reader, "disable_automatic_posting_in_erp") == 1;
                    doc.fefo_issue_mandatory = DbCommHelper.IsNull(reader, "fefo_issue_mandatory") ? false : DbCommHelper.GetIntNullableFromReader(reader, "fefo_issue_mandatory") == 1;
                    // This value is not converted to bool: Document keeps it as an int, and it is
                    // written back the same way through the reflection-based mapping further down.
                    doc.scanned_code_reflection = DbCommHelper.GetIntFromReader(reader, "scanned_code_reflection");
                    // These flags use the boolean helper on int_value rather than a comparison
                    // with 1. How a missing setting row (NULL) reads therefore depends on that
                    // helper, not on the == 1 rule used above.
                    doc.add_amount_in_gs1_when_scanned = DbCommHelper.GetBooleanFromReader(reader, "add_amount_in_gs1_when_scanned");
                    doc.add_amount_in_packing_when_scanned = DbCommHelper.GetBooleanFromReader(reader, "add_amount_in_packing_when_scanned");
                    doc.add_one_piece_when_scanned = DbCommHelper.GetBooleanFromReader(reader, "add_one_piece_when_scanned");
                    // The Document property name differs from the column alias:
                    // fill_to_the_expected_quantity_when_scanned is filled from
                    // fill_amount_to_expected_quantity_when_scanned.
                    doc.fill_to_the_expected_quantity_when_scanned = DbCommHelper.GetBooleanFromReader(reader, "fill_amount_to_expected_quantity_when_scanned");
                    doc.allow_issue_lot_not_on_stock = DbCommHelper.GetBooleanFromReader(reader, "allow_issue_lot_not_on_stock");
                    doc.saop_get_pdf_for_document = DbCommHelper.GetBooleanFromReader(reader, "saop_get_pdf_for_document");
                    // This is kept nullable, so a document type with no report-id row returns null
                    // rather than 0.
                    doc.saop_report_id_for_document = DbCommHelper.GetIntNullableFromReader(reader, "saop_report_id_for_document");
                    // The row is added only after all of its fields are set, so the list never
                    // holds a partly filled Document.
                    documentsList.Add(doc);
                }
                // The method returns from inside the using block. The reader is still disposed
                // before control reaches the caller.
                return documentsList;
            }
        }

        /// <summary>
        /// A lighter listing that omits the flag joins. With showOnlyPickingOrders false, the type
        /// list excludes those types (NOT IN); with it true, the list restricts to them (IN). Each
        /// row also carries the ERP setting id of the most recently created document of the listed
        /// types, plus the names of custom fields 1 and 2.
        /// </summary>
        public List<Document> GetDocuments_v2(SqlCommand command, List<int> filterByDocumentTypes, string searchText, bool showOnlyPickingOrders)
        {
            // As in GetDocuments, the result is an empty list when nothing matches, never null.
            List<Document> documentsList = new List<Document>();
            Document doc = null;

            // Missing setting_type rows are inserted first, so the later GetDocumentSetting
            // lookups for the custom-field names refer to types that exist.
            CheckForSettingType(command);
            // This runs before the parameters are cleared because it replaces CommandText and the
            // parameters itself. Its result is the same for every row, so it is computed once.
            int? doc_erp_set_id = getLastUsedDocumentErpSettingId(filterByDocumentTypes, command);
            // strWhere stays empty when no condition is added. In that case every ERP setting is
            // listed, with or without picking orders.
            string strWhere = "";
            List<String> conditions = new List<String>();
            // This removes the parameters that getLastUsedDocumentErpSettingId bound, so the
            // @document_typeN names can be bound again below without duplicates.
            command.Parameters.Clear();

            // The same @document_typeN parameters are built in both branches, and only the
            // operator differs. The two branches are mutually exclusive, so the names never
            // collide.
            if (!showOnlyPickingOrders)
            {
                // In this branch, a null or empty list adds no condition, so all document types
                // are returned rather than none.
                if (filterByDocumentTypes != null && filterByDocumentTypes.Count > 0)
                {
                    string[] documentTypeParameterNames = filterByDocumentTypes.Select((s, i) => "@document_type" + i.ToString()).ToArray();
                    // NOT IN excludes every listed type. For example, the list [3, 7] gives NOT IN
                    // (@document_type0, @document_type1), which drops types 3 and 7 and keeps all
                    // the others.
                    conditions.Add(string.Format(" document_erp_setting.id_document_type NOT IN ({0}) ", string.Join(", ", documentTypeParameterNames)));

                    for (int i = 0; i < filterByDocumentTypes.Count; i++)
                    {
                        command.Parameters.AddWithValue(documentTypeParameterNames[i], filterByDocumentTypes[i]);
                    }
                }
            }

            // Written as a second if rather than an else. The two conditions are negations of each
            // other, so exactly one of the two bodies is considered on each call.
            if (showOnlyPickingOrders)
            {
                // With showOnlyPickingOrders true and a null or empty list, no type condition is
                // added. Every type is then returned, the same as with the flag false.
                if (filterByDocumentTypes != null && filterByDocumentTypes.Count > 0)
                {
                    string[] documentTypeParameterNames = filterByDocumentTypes.Select((s, i) => "@document_type" + i.ToString()).ToArray();
                    // Here the same names become an IN list, so only the listed types remain.
                    conditions.Add(string.Format(" document_erp_setting.id_document_type IN ({0}) ", string.Join(", ", documentTypeParameterNames)));

                    for (int i = 0; i < filterByDocumentTypes.Count; i++)
                    {
                        command.Parameters.AddWithValue(documentTypeParameterNames[i], filterByDocumentTypes[i]);
                    }
                }
            }

            // The search condition is independent of the type filter and is ANDed with it when
            // both are present.
            if (!String.IsNullOrWhiteSpace(searchText))
            {
                conditions.Add(" ( document_erp_setting.erp_document_type LIKE @SearchText OR document_erp_setting.title LIKE @SearchText ) ");
                command.Parameters.AddWithValue("@SearchText", string.Format("{0}%", searchText));
            }

            if (conditions.Count > 0)
                strWhere = " WHERE " + string.Join(" AND ", conditions);

            // The query has no document_setting joins. Document fields such as department_required
            // or block_export are never set here and keep their initial values.
            command.CommandText = "SELECT document_erp_setting.id document_erp_setting_id, document_erp_setting.erp_document_type, \r\n" +
                "document_erp_setting.title, document_erp_setting.wms_mask,\r\n" +
                "document_erp_setting.last_used_wms_num, document_erp_setting.last_used_erp_num, \r\n" +
                "document_erp_setting.id_status, document_type.id document_type_id, document_type.description,\r\n" +
                "document_type.location_from_required, document_type.location_to_required\r\n" +
                "FROM document_erp_setting \r\n" +
                "LEFT JOIN document_type ON document_erp_setting.id_document_type = document_type.id " + strWhere;

            // The command now holds only the @document_typeN and @SearchText parameters that this
            // text refers to.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    doc = new Document();
                    // Column aliases match those in GetDocuments, so both listings fill Document
                    // identically for these shared fields.
                    doc.erp_setting_id = DbCommHelper.GetIntFromReader(reader, "document_erp_setting_id");
                    doc.erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type");
                    doc.title = DbCommHelper.GetStringFromReader(reader, "title");
                    doc.wms_mask = DbCommHelper.GetStringFromReader(reader, "wms_mask");
                    doc.last_used_wms_num = DbCommHelper.GetIntFromReader(reader, "last_used_wms_num");
                    doc.last_used_erp_num = DbCommHelper.GetIntFromReader(reader, "last_used_erp_num");
                    doc.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                    doc.document_type_id = DbCommHelper.GetIntFromReader(reader, "document_type_id");
                    doc.description = DbCommHelper.GetStringFromReader(reader, "description");
                    doc.location_from_required = DbCommHelper.GetBooleanFromReader(reader, "location_from_required");
                    doc.location_to_required = DbCommHelper.GetBooleanFromReader(reader, "location_to_required");
                    // Every row carries the same value: the ERP setting used by the newest
                    // document_head among the filtered types. It is null when there is no filter,
                    // no such document, or the lookup failed.
                    doc.last_used_document_erp_setting_id = doc_erp_set_id;
                    // Rows are collected first. The custom-field names are looked up in a second
                    // pass, after the reader has been closed.
                    documentsList.Add(doc);
                }
            }


            // The custom-field names are fetched only after the reader is disposed. The same
            // command cannot run a second query while a reader is still open on it.
            foreach (Document document in documentsList)
            {
                // The ?. operator leaves the name null when no CUSTOM_FIELD_n_NAME setting exists
                // for the document type.
                document.custom_field_1_name = CommonFunctions.GetDocumentSetting(command, null, document.erp_setting_id, null, false, EnumErpSettingType.CUSTOM_FIELD_1_NAME)?.String_value;
                // Both lookups receive the shared command and the row's erp_setting_id. They run
                // one after the other for each document, which adds two calls per listed row.
                document.custom_field_2_name = CommonFunctions.GetDocumentSetting(command, null, document.erp_setting_id, null, false, EnumErpSettingType.CUSTOM_FIELD_2_NAME)?.String_value;
            }

            // The documents come back in the order the query produced them, with the custom-field
            // names filled in.
            return documentsList;
        }

        /// <summary>
        /// Returns the document_erp_setting id of the newest document_head (by highest id) whose
        /// type is in documentTypeList. It returns null for a null or empty list, when nothing
        /// matches, or on any error. Errors are logged and never rethrown.
        /// </summary>
        public int? getLastUsedDocumentErpSettingId(List<int> documentTypeList, SqlCommand command)
        {
            // The value stays null unless the query below runs and returns a row.
            int? last_used_document_erp_setting_id = null;
            List<string> conditions = new List<string>();

            // Anything thrown inside, from building the text to reading, is caught below, so this
            // method never throws to its caller.
            try
            {
                // With no types the query would have an empty IN (), so the lookup is skipped and
                // null is returned.
                if (documentTypeList != null && documentTypeList.Count > 0)
                {
                    // The names use the same @document_typeN pattern as the listing queries. The
                    // caller clears the parameters afterwards, so the names do not collide there.
                    string[] documentTypeParameterNames = documentTypeList.Select((s, i) => "@document_type" + i.ToString()).ToArray();
                    // The WHERE clause tests a column of the LEFT JOINed table, so a document_head
                    // with no matching document_erp_setting is excluded, just as with an inner
                    // join.
                    command.CommandText = "SELECT TOP 1 document_erp_setting.id\r\n" +
                                        "FROM document_head \r\n" +
                                        "LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting\r\n" +
                                        "WHERE document_erp_setting.id_document_type IN (" + string.Join(", ", documentTypeParameterNames) + ")\r\n" +
                                        "ORDER BY document_head.id desc";

                    // Parameters left over from the caller (for example @id from
                    // CheckForSettingType) are cleared before the filter values are bound.
                    command.Parameters.Clear();
                    for (int i = 0; i < documentTypeList.Count; i++)
                    {
                        command.Parameters.AddWithValue(documentTypeParameterNames[i], documentTypeList[i]);
                    }

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Only the first row is read. With ORDER BY document_head.id desc, that is
                        // the head with the highest id. For example, heads 10 (setting 4) and 12
                        // (setting 9) give 9.
                        if (reader.Read())
                        {
                            // The id comes through the nullable helper, so a NULL in the column
                            // keeps the result null.
                            last_used_document_erp_setting_id = DbCommHelper.GetIntNullableFromReader(reader, "id");
                        }
                    }
                }
            }

            catch (Exception e)
            {
                // The full exception chain is turned into one message string before logging.
                string errorMessage = CommonFunctions.getAllExceptions(e);
                // The error is logged at Fatal level and not rethrown. The caller cannot tell a
                // failed lookup from a lookup that found nothing, because both return null.
                Serilog.Log.Fatal("getLastUsedDocumentErpSettingId -> error: " + errorMessage);
            }
            // Returns the id found, or null in every other case.
            return last_used_document_erp_setting_id;
        }

        public List<Document> GetDocumentsForOrderDocument(string pickingErpSettingId, SqlCommand command)
        {
            List<Document> documentsList = new List<Document>();
            Document doc = null;

            // Ensures the setting types exist first. The call leaves its own command text and @id
            // parameter behind, and both are replaced below.
            CheckForSettingType(command);

            // The WHERE clause tests columns from pe and ph, so despite the LEFT JOINs a row
            // survives only if a link exists from this setting to the picking head's ERP setting.
            // The ph join has no column tied to des and only brings in the one head row.
            command.CommandText = "SELECT des.id des_id, des.erp_document_type, des.title, des.wms_mask, des.last_used_wms_num, des.last_used_erp_num, " +
                " des.id_status, dt.id document_type_id, dt.description, dt.customer_required, dt.location_from_required, dt.location_to_required, ds.int_value " +
                " FROM document_erp_setting des " +
                " LEFT JOIN picking_erp_setting_link pe ON des.id = pe.id_document_erp_setting " +
                " LEFT JOIN document_type dt ON des.id_document_type = dt.id " +
                " LEFT JOIN document_setting ds ON des.id = ds.id_document_erp_setting AND ds.id_setting_type = @id_setting_type " +
                " LEFT JOIN picking_head ph ON ph.id = @picking_head_id " +
                " WHERE pe.id_picking_erp_setting = ph.id_document_erp_setting AND des.id_status = @erp_id_status ";

            // Clearing here drops the @id parameter that CheckForSettingType left on the command.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("id_setting_type", DEPARTMENT_REQUIRED);
            // Only settings whose id_status equals ID_STATUS_ERP_DOCUMENTS are returned. Rows with
            // any other status are filtered out even when linked.
            command.Parameters.AddWithValue("erp_id_status", ID_STATUS_ERP_DOCUMENTS);
            // The string is bound as-is, so AddWithValue sends it as an nvarchar parameter, and
            // SQL Server compares it with ph.id.
            command.Parameters.AddWithValue("picking_head_id", pickingErpSettingId);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    doc = new Document();

                    // The id is read under the alias des_id, because dt also has an id column.
                    doc.erp_setting_id = DbCommHelper.GetIntFromReader(reader, "des_id");
                    doc.erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type");
                    doc.title = DbCommHelper.GetStringFromReader(reader, "title");
                    doc.wms_mask = DbCommHelper.GetStringFromReader(reader, "wms_mask");
                    doc.last_used_wms_num = DbCommHelper.GetIntFromReader(reader, "last_used_wms_num");
                    doc.last_used_erp_num = DbCommHelper.GetIntFromReader(reader, "last_used_erp_num");
                    doc.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                    doc.document_type_id = DbCommHelper.GetIntFromReader(reader, "document_type_id");
                    doc.description = DbCommHelper.GetStringFromReader(reader, "description");
                    doc.location_from_required = DbCommHelper.GetBooleanFromReader(reader, "location_from_required");
                    doc.location_to_required = DbCommHelper.GetBooleanFromReader(reader, "location_to_required");
                    // The department flag is true only when int_value is 1. A missing setting row
                    // gives false.
                    doc.department_required = DbCommHelper.GetIntNullableFromReader(reader, "int_value") == 1;

                    documentsList.Add(doc);
                }

                // Returns from inside the using block, and the reader is disposed first.
                return documentsList;
            }
        }

        /// <summary>
        /// Returns every active top-level location (hierarchy level 1) for one document ERP
        /// setting. Each location is marked with whether it is that document's default or optional
        /// source or destination warehouse, and with its linked picking route if it has one.
        /// </summary>
        public List<DocumentWarehouses> GetWarehousesForDocument(int documentId, SqlCommand command)
        {
            // One DocumentWarehouses entry is produced per qualifying location, whether or not the
            // location has any role for this document.
            List<DocumentWarehouses> documentList = new List<DocumentWarehouses>();
            // Each dsN join matches a setting row only when its int_value equals this location's
            // id. The flags below compare back to l.id, so a location without a matching row gets
            // false.
            command.CommandText = "SELECT  l.id l_id, l.name name, l.code code, ds1.int_value ds1_int_value, ds2.int_value ds2_int_value, ds3.int_value ds3_int_value, ds4.int_value ds4_int_value,\r\n" +
                                "lg.id group_id, lg.name group_name, document_setting_warehouse_picking_route_link.id_warehouse_picking_route\r\n" +
                                "FROM location l \r\n" +
                                "LEFT JOIN document_setting ds1 ON ds1.int_value = l.id AND ds1.id_setting_type = @id_setting_type_1 AND ds1.id_document_erp_setting = @id_document_erp_setting \r\n" +
                                "LEFT JOIN document_setting ds2 ON ds2.int_value = l.id AND ds2.id_setting_type = @id_setting_type_2 AND ds2.id_document_erp_setting = @id_document_erp_setting \r\n" +
                                "LEFT JOIN document_setting ds3 ON ds3.int_value = l.id AND ds3.id_setting_type = @id_setting_type_3 AND ds3.id_document_erp_setting = @id_document_erp_setting \r\n" +
                                "LEFT JOIN document_setting ds4 ON ds4.int_value = l.id AND ds4.id_setting_type = @id_setting_type_4 AND ds4.id_document_erp_setting = @id_document_erp_setting \r\n" +
                                "LEFT JOIN document_setting ds5 ON ds5.int_value = l.id AND ds5.id_setting_type = @id_setting_type_5 AND ds5.id_document_erp_setting = @id_document_erp_setting \r\n" +
                                "LEFT JOIN document_setting_warehouse_picking_route_link ON document_setting_warehouse_picking_route_link.id_document_setting = ds5.id\r\n" +
                                "LEFT JOIN location_group lg ON lg.id = l.id_location_group\r\n" +
                                "WHERE l.id_status = @id_status AND hierarchy.GetLevel() = @level ORDER BY ds1_int_value DESC, ds2_int_value DESC, ds3_int_value DESC, ds4_int_value DESC, name ASC";

            // No earlier parameters are needed; everything the query refers to is bound below.
            command.Parameters.Clear();
            // Only locations with the active warehouse status are listed.
            command.Parameters.AddWithValue("id_status", ID_STATUS_WAREHOUSE_ACTIVE);
            // Level 1 is the first level below the hierarchyid root, as reported by GetLevel().
            command.Parameters.AddWithValue("level", 1);
            // documentId is the document_erp_setting id. It is shared by all five joins, so each
            // join sees only this document's settings.
            command.Parameters.AddWithValue("id_document_erp_setting", documentId);
            // The numbered parameters pair with the ds1 to ds5 aliases in order: 1 and 2 are
            // default source and destination, 3 and 4 optional source and destination, and 5 the
            // route-compatibility row.
            command.Parameters.AddWithValue("id_setting_type_1", EnumErpSettingType.DEFAULT_SOURCE_WH);
            command.Parameters.AddWithValue("id_setting_type_2", EnumErpSettingType.DEFAULT_DESTINATION_WH);
            command.Parameters.AddWithValue("id_setting_type_3", EnumErpSettingType.OPTIONAL_SOURCE_WH);
            command.Parameters.AddWithValue("id_setting_type_4", EnumErpSettingType.OPTIONAL_DESTINATION_WH);
            command.Parameters.AddWithValue("id_setting_type_5", EnumErpSettingType.WAREHOUSE_PICKING_ROUTE_COMPATIBILITY);


            // ORDER BY dsN_int_value DESC moves locations with a role to the top. SQL Server sorts
            // NULLs lowest, so in descending order locations without that role come after those
            // with it, and the name decides ties.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    DocumentWarehouses document = new DocumentWarehouses();
                    // The document id is copied from the argument, because the SELECT does not
                    // return it.
                    document.id_document_erp_setting = documentId;
                    document.location = new Location();
                    document.location.name = DbCommHelper.GetStringFromReader(reader, "name");
                    document.location.location_id = DbCommHelper.GetIntFromReader(reader, "l_id");
                    document.location_code = DbCommHelper.GetStringFromReader(reader, "code");
                    // For example, if the default-source row holds int_value 5, only location 5
                    // gets default_source_wh true. Every other location has a NULL ds1 value, and
                    // NULL == 5 is false.
                    document.default_source_wh = DbCommHelper.GetIntNullableFromReader(reader, "ds1_int_value") == document.location.location_id;
                    document.default_destination_wh = DbCommHelper.GetIntNullableFromReader(reader, "ds2_int_value") == document.location.location_id;
                    // Optional warehouses may hold several rows per type, but the join matches on
                    // this location's id, so at most one of them lines up with each location.
                    document.optional_source_wh = DbCommHelper.GetIntNullableFromReader(reader, "ds3_int_value") == document.location.location_id;
                    document.optional_destination_wh = DbCommHelper.GetIntNullableFromReader(reader, "ds4_int_value") == document.location.location_id;
                    // The group id is read as a string, although it comes from location_group.id.
                    document.location_group_id = DbCommHelper.GetStringFromReader(reader, "group_id");
                    document.location_group_name = DbCommHelper.GetStringFromReader(reader, "group_name");
                    // The route id comes through the ds5 join, so it is null unless a
                    // WAREHOUSE_PICKING_ROUTE_COMPATIBILITY row exists for this location and
                    // document type.
                    document.warehouse_route_type = DbCommHelper.GetIntNullableFromReader(reader, "id_warehouse_picking_route");
                    // Every row becomes an entry, including locations with no role and no route.
                    documentList.Add(document);
                }
            }

            // The list is in the order set by the ORDER BY: locations with roles first, then by
            // name.
            return documentList;
        }

        // ERP SETTINGS SETTING TYPE

        private void CheckForSettingType(SqlCommand command)
        {
            // A null list means "check the full built-in list of setting types".
            CheckForSettingType(command, null);
        }

        /// <summary>
        /// Ensures that every id in settingList has a row in setting_type, inserting a predefined
        /// row for each one that is missing. This issues one COUNT query per id on every call, so
        /// it runs a query for every id in the list. Ids that are present in the list but absent
        /// from the branch chain get no INSERT text of their own.
        /// </summary>
        private void CheckForSettingType(SqlCommand command, List<int> settingList)
        {
            // count holds the result of the latest existence check. It is reassigned on every
            // iteration before it is read.
            int count = 0;

            // Only null switches to the built-in list. A non-null empty list runs no query at all,
            // and a one-item list checks just that id, which is how the merge methods use it.
            if (settingList == null)
            {
                // This list holds the setting-type ids that GetDocuments, GetDocuments_v2,
                // GetDocumentsForOrderDocument and GetDocumentTypes make sure of before they read.
                settingList = new List<int>() { DEFAULT_SOURCE_WH, DEFAULT_DESTINATION_WH, OPTIONAL_SOURCE_WH, OPTIONAL_DESTINATION_WH, DEPARTMENT_REQUIRED, NUMBER_OF_PACKAGES, BLOCK_EXPORT, CLOSE_ERP_DOCUMENT_ON_EXPORT, DISABLE_AUTOMATIC_POSTING_IN_ERP, DOCUMENT_ADD_INFO_AUTOMATIC_CONFIRM, CUSTOM_FIELD_1_NAME, CUSTOM_FIELD_1_VISIBLE, CUSTOM_FIELD_1_EDITABLE, CUSTOM_FIELD_1_OBLIGATORY, CUSTOM_FIELD_1_DATE_SELECTION, CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION, CUSTOM_FIELD_2_NAME, CUSTOM_FIELD_2_VISIBLE, CUSTOM_FIELD_2_EDITABLE, CUSTOM_FIELD_2_OBLIGATORY, CUSTOM_FIELD_2_DATE_SELECTION, CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION, PRODUCT_DISPLAY_CUSTOM_FIELD_1, PRODUCT_DISPLAY_CUSTOM_FIELD_2, PRODUCT_DISPLAY_CUSTOM_FIELD_3, NAVIGATED_ROUTE_TYPE, FEFO_ISSUE_MANDATORY, SCANNED_CODE_REFLECTION, ADD_AMOUNT_IN_GS1_WHEN_SCANNED, ADD_AMOUNT_IN_PACKING_WHEN_SCANNED, ADD_ONE_PIECE_WHEN_SCANNED, FILL_AMOUNT_TO_EXPECTED_QUANTITY_WHEN_SCANNED, ALLOW_ISSUE_LOT_NOT_ON_STOCK, SAOP_GET_PDF_FOR_DOCUMENT, SAOP_REPORT_ID_FOR_DOCUMENT, SAOP_REPORT_NUMBER_OF_COPIES, PERSON_REQUIRED, PUT_POSITION_INTO_ISSUE_POSITIONS, LIMIT_AMOUNT_ON_POSITION_ENABLED, GENERATE_LABEL, LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES, HIDE_DOCUMENT_NOTE, HIDE_DOCUMENT_INTERNAL_NOTE, HIDE_POSITION_NOTE, HIDE_POSITION_INTERNAL_NOTE, AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT, ALLOW_CONNECTING_MULTIPLE_DOCUMENTS, EXPORT_POSITION_ORDER, AUTOMATIC_PRODUCT_CONFIRM, BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED, ALLOW_NEGATIVE_AMOUNT_ON_POSITION, SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED, SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER, SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS, DEFAULT_PRINTER_ON_DOCUMENT, PANTHEON_SHOW_CERTIFICATE_WARNING, PANTHEON_SHOW_NOTE_WARNING, PANTHEON_SHOW_DESCRIPTION_WARNING, PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING, SERIAL_NUMBER_IS_OPTIONAL, PRICER_ENABLED, JUNGHEINRICH_ENABLED, EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER, WMS_ORDER, PICKTOLIGHT_ENABLED, EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER, WMS_ORDER, 1053, 1054, 1055, 1056, 1057, 1058, 1059, 1060, 1080 };
                // These ids are appended after the main list and go through the same existence
                // check.
                settingList.AddRange(new List<int>() { ENABLE_ADD_POSITION, ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT, CARGO_LIST_CHECK_PRODUCT_OVERSHIP, ADD_PACK_AMOUNT_ON_POSITION, DEFAULT_ORDER_CONFIRM_STATUS, CHECK_IF_SERIAL_DUE_DATE_EXPIRED, USE_CONFIRMED_COLUMN, CONVERT_RECEIVE_TO_SALE_ON_EXPORT });
            }
            
            //Add new setting types in arr and run procedure once 
            foreach (int settingId in settingList)
            {
                // One COUNT query runs per id. An id that appears twice in the list is checked
                // twice, and the second check finds the row the first one may have inserted.
                command.CommandText = "SELECT COUNT(*) \r\n" +
                                        "FROM setting_type \r\n" +
                                        "WHERE id = @id ";

                // Clearing before each check keeps the previous iteration's @id, @int_value or
                // @string_value parameters off this query.
                command.Parameters.Clear();
                // The same name @id is bound again below for the INSERT, after a second clear.
                command.Parameters.AddWithValue("id", settingId);

                // COUNT(*) comes back from SQL Server as int, so the cast is exact.
                count = (int)command.ExecuteScalar();

                // Only a count of zero leads to an insert. Existing setting_type rows are never
                // updated here, so a changed description or permission column in code has no
                // effect on an existing row.
                if (count < 1)
                {
                    // The parameters are cleared before the branch adds its own value parameters.
                    // @id is added after the branch, so every INSERT gets it.
                    command.Parameters.Clear();

                    // Each branch sets the INSERT text and its permission parameters for one id.
                    // The setting_type id is written explicitly from the constant rather than
                    // generated by the database.
                    if (settingId == EnumErpSettingType.DEFAULT_SOURCE_WH)
                    {
                        // allow_int = 1 marks this type as holding an int value, which here is a
                        // location id.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'Privzeto izvorno skladišče dokumenta')";
                        // The parameter is named int_value but fills the allow_int column. The 1
                        // marks the type as one that stores int values.
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.DEFAULT_DESTINATION_WH)
                    {
                        // Same shape as the default source warehouse: an int-valued type with a
                        // single value per document type.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'Privzeto ciljno skladišče dokumenta')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.OPTIONAL_SOURCE_WH)
                    {
                        // allow_multiple = 1 lets one document type hold several optional source
                        // warehouses, unlike the single default warehouse.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, allow_multiple, description) VALUES (@id, @int_value, @allow_multiple, 'Opcijsko izvorno skladišče dokumenta')";
                        // Both flags are written as 1: allow_int for the location id and
                        // allow_multiple for several rows.
                        command.Parameters.AddWithValue("int_value", 1);
                        command.Parameters.AddWithValue("allow_multiple", 1);
                    }

                    else if (settingId == EnumErpSettingType.OPTIONAL_DESTINATION_WH)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, allow_multiple, description) VALUES (@id, @int_value, @allow_multiple, 'Opcijsko ciljno skladišče dokumenta')";
                        command.Parameters.AddWithValue("int_value", 1);
                        command.Parameters.AddWithValue("allow_multiple", 1);
                    }

                    else if (settingId == DEPARTMENT_REQUIRED)
                    {
                        // From here on, most descriptions are simply the setting's constant name
                        // written as text.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'DEPARTMENT_REQUIRED')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == NUMBER_OF_PACKAGES)
                    {
                        // The stored description here is SET_NUMBER_OF_PACKAGES, which differs
                        // from the constant's name NUMBER_OF_PACKAGES.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'SET_NUMBER_OF_PACKAGES')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == BLOCK_EXPORT)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'BLOCK_EXPORT')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == DOCUMENT_ADD_INFO_AUTOMATIC_CONFIRM)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'DOCUMENT_ADD_INFO_AUTOMATIC_CONFIRM')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CLOSE_ERP_DOCUMENT_ON_EXPORT)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CLOSE_ERP_DOCUMENT_ON_EXPORT')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.DISABLE_AUTOMATIC_POSTING_IN_ERP)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'DISABLE_AUTOMATIC_POSTING_IN_ERP')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == ENABLE_ADD_POSITION)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'ENABLE_ADD_POSITION')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CARGO_LIST_CHECK_PRODUCT_OVERSHIP)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CARGO_LIST_CHECK_PRODUCT_OVERSHIP')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.ADD_PACK_AMOUNT_ON_POSITION)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'ADD_PACK_AMOUNT_ON_POSITION')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.DEFAULT_ORDER_CONFIRM_STATUS)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'DEFAULT_ORDER_CONFIRM_STATUS')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CHECK_IF_SERIAL_DUE_DATE_EXPIRED)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CHECK_IF_SERIAL_DUE_DATE_EXPIRED')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == USE_CONFIRMED_COLUMN)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'USE_CONFIRMED_COLUMN')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CONVERT_RECEIVE_TO_SALE_ON_EXPORT)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CONVERT_RECEIVE_TO_SALE_ON_EXPORT')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_1_NAME)
                    {
                        // The name settings set allow_string instead of allow_int, because the
                        // value stored is text.
                        command.CommandText = "INSERT INTO setting_type (id, allow_string, description) VALUES (@id, @string_value, 'CUSTOM_FIELD_1_NAME')";
                        // The parameter named string_value holds the number 1 and fills the
                        // allow_string column. It marks the type as text-valued; it is not an
                        // actual string.
                        command.Parameters.AddWithValue("string_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_1_VISIBLE)
                    {
                        // The custom-field flags that follow are int-valued. They are read as true
                        // only when their int_value is 1.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_1_VISIBLE')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_1_EDITABLE)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_1_EDITABLE')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_1_OBLIGATORY)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_1_OBLIGATORY')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_1_DATE_SELECTION)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_1_DATE_SELECTION')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_2_NAME)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_string, description) VALUES (@id, @string_value, 'CUSTOM_FIELD_2_NAME')";
                        command.Parameters.AddWithValue("string_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_2_VISIBLE)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_2_VISIBLE')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_2_EDITABLE)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_2_EDITABLE')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_2_OBLIGATORY)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_2_OBLIGATORY')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_2_DATE_SELECTION)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_2_DATE_SELECTION')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == PRODUCT_DISPLAY_CUSTOM_FIELD_1)
                    {
                        // The product display fields allow both an int and a string value.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, allow_string, description) VALUES (@id, @int_value, @string_value, 'PRODUCT_DISPLAY_CUSTOM_FIELD_1')";
                        // Both permission columns are set to 1, so these types may carry an int
                        // value, a string value, or both.
                        command.Parameters.AddWithValue("int_value", 1);
                        command.Parameters.AddWithValue("string_value", 1);

                    }

                    else if (settingId == PRODUCT_DISPLAY_CUSTOM_FIELD_2)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, allow_string, description) VALUES (@id, @int_value, @string_value, 'PRODUCT_DISPLAY_CUSTOM_FIELD_2')";
                        command.Parameters.AddWithValue("int_value", 1);
                        command.Parameters.AddWithValue("string_value", 1);

                    }

                    else if (settingId == PRODUCT_DISPLAY_CUSTOM_FIELD_3)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, allow_string, description) VALUES (@id, @int_value, @string_value, 'PRODUCT_DISPLAY_CUSTOM_FIELD_3')";
                        command.Parameters.AddWithValue("int_value", 1);
                        command.Parameters.AddWithValue("string_value", 1);

                    }

                    else if (settingId == NAVIGATED_ROUTE_TYPE)
                    {
                        // NAVIGATED_ROUTE_TYPE is created as an int-valued type like the flags,
                        // although its value is not limited to 0 and 1 by anything here.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'NAVIGATED_ROUTE_TYPE')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == FEFO_ISSUE_MANDATORY)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'FEFO_ISSUE_MANDATORY')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == SCANNED_CODE_REFLECTION)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'SCANNED_CODE_REFLECTION')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == ADD_AMOUNT_IN_GS1_WHEN_SCANNED)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'ADD_AMOUNT_IN_GS1_WHEN_SCANNED')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == ADD_AMOUNT_IN_PACKING_WHEN_SCANNED)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'ADD_AMOUNT_IN_PACKING_WHEN_SCANNED')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == ADD_ONE_PIECE_WHEN_SCANNED)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'ADD_ONE_PIECE_WHEN_SCANNED')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == FILL_AMOUNT_TO_EXPECTED_QUANTITY_WHEN_SCANNED)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'FILL_AMOUNT_TO_EXPECTED_QUANTITY_WHEN_SCANNED')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == ALLOW_ISSUE_LOT_NOT_ON_STOCK)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'ALLOW_ISSUE_LOT_NOT_ON_STOCK')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == SAOP_GET_PDF_FOR_DOCUMENT)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'SAOP_GET_PDF_FOR_DOCUMENT')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == SAOP_REPORT_ID_FOR_DOCUMENT)
                    {
                        // The report id is stored as an int value, which GetDocuments reads back
                        // as a nullable int.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'SAOP_REPORT_ID_FOR_DOCUMENT')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == SAOP_REPORT_NUMBER_OF_COPIES)
                    {
                        // SAOP_REPORT_NUMBER_OF_COPIES is created int-valued, so it can hold a
                        // count rather than only 0 or 1.
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'SAOP_REPORT_NUMBER_OF_COPIES')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.PRICER_ENABLED)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'PRICER_ENABLED')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.JUNGHEINRICH_ENABLED)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'JUNGHEINRICH_ENABLED')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.WMS_ORDER)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'WMS_ORDER')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    else if (settingId == EnumErpSettingType.PICKTOLIGHT_ENABLED)
                    {
                        command.CommandText = "INSERT INTO setting_type (id, allow_int, description) VALUES (@id, @int_value, 'PICKTOLIGHT_ENABLED')";
                        command.Parameters.AddWithValue("int_value", 1);
                    }

                    // This is added after the branch so that it is always present, whichever
                    // INSERT text was chosen.
                    command.Parameters.AddWithValue("id", settingId);

                    // This runs whichever INSERT text the chain selected, with @id and that
                    // branch's permission parameters bound.
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Applies one location's warehouse roles for a document type in a single transaction. It
        /// handles default source, default destination, optional source and optional destination,
        /// then the location's picking-route link. Any failure rolls everything back, logs the
        /// error and returns false. It returns true only after commit.
        /// </summary>
        public bool UpdateDocumentWarehouses(DocumentWarehouses document, string connectionString, int userId)
        {
            // This method reads only its arguments; the local list is not passed on or returned.
            List<DocumentWarehouses> filteredDocumentsList = new List<DocumentWarehouses>();
            // The method opens its own connection from the string, so it does not share a
            // transaction with any caller-held command.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // All five steps run inside this transaction, so a failure at any step leaves no
                // partial change.
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            // Both Connection and Transaction must be set. SqlClient rejects a
                            // command that runs on a connection with a pending local transaction
                            // unless the command is enlisted in it.
                            command.Connection = connection;
                            command.Transaction = transaction;

                            // This lookup matches on document and type only, so it finds the
                            // single default-source row whatever location it currently points to.
                            command.CommandText = "SELECT * FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type ";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                            command.Parameters.AddWithValue("id_setting_type", DEFAULT_SOURCE_WH);

                            // The log line records the requested flags before anything changes,
                            // for audit.
                            Serilog.Log.Information(string.Format("UpdateDocumentWarehouses -> Document Setting Id: {0}, Document ERP Type: {1}, Warehouse: {2}, Default Source Wh: {3}, Default Destination Wh: {4}, Optional Source Wh: {5}, Optional Destination Wh: {6}, User: {7}", document.id_document_erp_setting, document.erp_document_type, document.location, document.default_source_wh, document.default_destination_wh, document.optional_source_wh, document.optional_destination_wh, userId));

                            // Default warehouses are single-valued per document type, so this
                            // looks up the existing row by type only, not by location.
                            using (SqlDataReader reader2 = command.ExecuteReader())
                            {
                                // The command text is decided inside the reader, but the statement
                                // runs only after the reader is disposed. A second command cannot
                                // run while a reader is open on the same connection.
                                if (reader2.Read())
                                {
                                    // Existing row and flag set: the row is repointed to this
                                    // location. For example, if location 4 is the default source
                                    // and location 7 is saved with the flag on, the row now holds
                                    // 7.
                                    if (document.default_source_wh)
                                    {
                                        command.CommandText = "UPDATE document_setting SET int_value = @int_value WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type";
                                    }
                                    else
                                    {
                                        // Existing row and flag cleared: the row is deleted only
                                        // if it holds this location's value. Clearing the flag on
                                        // location 7 while location 4 is the default leaves
                                        // location 4 in place.
                                        command.CommandText = "DELETE FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type AND int_value = @int_value";
                                    }
                                }
                                else
                                {
                                    // No row yet and flag set: a new default-source row is
                                    // inserted for this location.
                                    if (document.default_source_wh)
                                    {
                                        command.CommandText = "INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (@id_document_erp_setting, @id_setting_type, @int_value) ";
                                    }
                                }
                            }

                            // The parameters are rebuilt so that every branch's statement has
                            // @int_value, @id_document_erp_setting and @id_setting_type.
                            command.Parameters.Clear();
                            // For the four warehouse roles the stored value is document.int_value.
                            // The route step further down keys on document.location.location_id
                            // instead.
                            command.Parameters.AddWithValue("int_value", document.int_value);
                            command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                            command.Parameters.AddWithValue("id_setting_type", DEFAULT_SOURCE_WH);

                            // Runs the UPDATE, DELETE or INSERT chosen inside the reader block,
                            // with the parameters just bound.
                            command.ExecuteNonQuery();

                            // The destination step repeats the source logic with
                            // DEFAULT_DESTINATION_WH, so a document type has at most one
                            // destination default that this method maintains.
                            command.CommandText = "SELECT * FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                            command.Parameters.AddWithValue("id_setting_type", DEFAULT_DESTINATION_WH);

                            using (SqlDataReader reader2 = command.ExecuteReader())
                            {
                                if (reader2.Read())
                                {
                                    // As with the source: an existing row and the flag set means
                                    // the existing destination default now points to this
                                    // location.
                                    if (document.default_destination_wh)
                                    {
                                        command.CommandText = "UPDATE document_setting SET int_value = @int_value WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type";
                                    }
                                    else
                                    {
                                        // The delete also requires int_value to match, so only
                                        // this location's destination default is removed.
                                        command.CommandText = "DELETE FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type AND int_value = @int_value";
                                    }
                                }
                                else
                                {
                                    if (document.default_destination_wh)
                                    {
                                        command.CommandText = "INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (@id_document_erp_setting, @id_setting_type, @int_value) ";
                                    }
                                }
                            }

                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("int_value", document.int_value);
                            command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                            command.Parameters.AddWithValue("id_setting_type", DEFAULT_DESTINATION_WH);

                            // The destination statement runs after the reader above has been
                            // disposed.
                            command.ExecuteNonQuery();

                            // Optional warehouses may have several rows per type, so existence is
                            // checked for this exact location value.
                            command.CommandText = "SELECT * FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type AND int_value = @int_value";
                            // Three keys are bound here, because optional rows are looked up by
                            // document, type and location value together.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                            command.Parameters.AddWithValue("id_setting_type", OPTIONAL_SOURCE_WH);
                            command.Parameters.AddWithValue("int_value", document.int_value);

                            using (SqlDataReader reader2 = command.ExecuteReader())
                            {
                                if (reader2.Read())
                                {
                                    // Existing optional row and flag cleared: that one row is
                                    // deleted, and other optional source warehouses of the
                                    // document stay.
                                    if (!document.optional_source_wh)
                                    {
                                        command.CommandText = "DELETE FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type AND int_value = @int_value";
                                    }
                                }
                                else
                                {
                                    // No row for this location and flag set: one more optional
                                    // source row is added beside any others.
                                    if (document.optional_source_wh)
                                    {
                                        command.CommandText = "INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (@id_document_erp_setting, @id_setting_type, @int_value) ";
                                    }
                                }
                            }

                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("int_value", document.int_value);
                            command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                            command.Parameters.AddWithValue("id_setting_type", OPTIONAL_SOURCE_WH);

                            // Runs the optional-source statement chosen above, with @int_value,
                            // @id_document_erp_setting and @id_setting_type bound again.
                            command.ExecuteNonQuery();

                            command.CommandText = "SELECT * FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type AND int_value = @int_value";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                            // The optional destination step mirrors the optional source step with
                            // OPTIONAL_DESTINATION_WH.
                            command.Parameters.AddWithValue("id_setting_type", OPTIONAL_DESTINATION_WH);
                            command.Parameters.AddWithValue("int_value", document.int_value);

                            using (SqlDataReader reader2 = command.ExecuteReader())
                            {
                                if (reader2.Read())
                                {
                                    if (!document.optional_destination_wh)
                                    {
                                        command.CommandText = "DELETE FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type AND int_value = @int_value";
                                    }
                                }
                                else
                                {
                                    if (document.optional_destination_wh)
                                    {
                                        command.CommandText = "INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (@id_document_erp_setting, @id_setting_type, @int_value) ";
                                    }
                                }
                            }

                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("int_value", document.int_value);
                            command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                            command.Parameters.AddWithValue("id_setting_type", OPTIONAL_DESTINATION_WH);

                            // After this statement, all four warehouse roles for this location
                            // have been applied within the transaction.
                            command.ExecuteNonQuery();


                            // One WAREHOUSE_PICKING_ROUTE_COMPATIBILITY setting row is kept per
                            // location. Its id is the key for the route link table.
                            command.CommandText = "SELECT id FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type AND int_value = @int_value";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                            command.Parameters.AddWithValue("id_setting_type", EnumErpSettingType.WAREHOUSE_PICKING_ROUTE_COMPATIBILITY);
                            // The route-compatibility row is keyed by the location's own id, not
                            // by document.int_value.
                            command.Parameters.AddWithValue("int_value", document.location.location_id);

                            // 0 is the "not found" marker for the check that follows.
                            int documentSettingId = 0;
                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    // Reads the id of the existing route-compatibility row for
                                    // this document and location.
                                    documentSettingId = DbCommHelper.GetIntFromReader(reader, "id");
                                }
                            }

                            // An id of 0 means no row was found. The new row's id is taken from
                            // OUTPUT INSERTED.id so the link below can point to it.
                            if (documentSettingId == 0)
                            {
                                command.CommandText = "INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) OUTPUT INSERTED.id VALUES (@id_document_erp_setting, @id_setting_type, @int_value)";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("int_value", document.location.location_id);
                                command.Parameters.AddWithValue("id_document_erp_setting", document.id_document_erp_setting);
                                command.Parameters.AddWithValue("id_setting_type", EnumErpSettingType.WAREHOUSE_PICKING_ROUTE_COMPATIBILITY);
                                // ExecuteScalar returns the OUTPUT INSERTED.id value. It is
                                // converted to int so the link below can refer to the new row.
                                documentSettingId = Convert.ToInt32(command.ExecuteScalar());
                            }

                            // Upsert keyed on the setting row. A null route is stored as NULL
                            // rather than removing the link row.
                            command.CommandText = "MERGE INTO document_setting_warehouse_picking_route_link AS target\r\n" +
                                                    "USING (SELECT @id_document_setting AS id_document_setting, @id_warehouse_picking_route AS id_warehouse_picking_route) AS source\r\n" +
                                                    "ON target.id_document_setting = source.id_document_setting\r\n" +
                                                    "WHEN MATCHED THEN\r\n" +
                                                    "    UPDATE SET id_warehouse_picking_route = source.id_warehouse_picking_route\r\n" +
                                                    "WHEN NOT MATCHED THEN\r\n" +
                                                    "    INSERT (id_document_setting, id_warehouse_picking_route)\r\n" +
                                                    "    VALUES (source.id_document_setting, source.id_warehouse_picking_route);";

                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_document_setting", documentSettingId);
                            // A null route is bound as DBNull, so the link row is kept and its
                            // id_warehouse_picking_route becomes NULL.
                            command.Parameters.AddWithValue("id_warehouse_picking_route", document.warehouse_route_type != null ? (object)document.warehouse_route_type : DBNull.Value);


                            // The MERGE matches on id_document_setting only, so there is at most
                            // one route link per route-compatibility row that this method writes.
                            command.ExecuteNonQuery();

                            // Commit happens only after all five steps have run without an
                            // exception.
                            transaction.Commit();
                        }
                    }

                    catch (Exception ex)
                    {
                        // Rollback is attempted only while the transaction is still attached to a
                        // connection. A transaction that has already completed or been zombied has
                        // a null Connection.
                        if (transaction.Connection != null)
                            transaction.Rollback();
                        // Only the message is logged, not the stack or inner exceptions.
                        Serilog.Log.Error("UpdateDocumentWarehouses -> exception: " + ex.Message);
                        // false tells the caller that nothing from this call was kept.
                        return false;
                    }
                }
            }

            // Reached only after the commit inside the try has succeeded.
            return true;
        }

        /// <summary>
        /// Inserts or updates the bookmark of one document position, then returns the id reported
        /// by OUTPUT. A null note is stored as an empty string.
        /// </summary>
        public int? UpdateDocumentPositionBookmarkAsync(PositionDocumentLink document, SqlCommand command)
        {
            // The EXISTS/INTERSECT form compares the two ids with equality that treats NULL as
            // equal to NULL. In a MERGE, OUTPUT INSERTED.id returns the row id for both the UPDATE
            // and the INSERT action, because INSERTED holds the new image of an updated row.
            command.CommandText = "MERGE document_position_bookmark AS target \r\n" +
            "USING (VALUES (@id_document_position, @bookmark, @bookmark_note)) \r\n" +
            "AS source (id_document_position, bookmark, bookmark_note) \r\n" +
            "ON EXISTS (SELECT target.id_document_position INTERSECT SELECT source.id_document_position) \r\n" +
            "WHEN MATCHED THEN \r\n" +
            "UPDATE SET target.bookmark_note = source.bookmark_note, target.bookmark = source.bookmark \r\n" +
            "WHEN NOT MATCHED THEN \r\n" +
            "INSERT (id_document_position, bookmark, bookmark_note) \r\n" +
            "VALUES (source.id_document_position, source.bookmark, source.bookmark_note) OUTPUT INSERTED.id; ";

            // Clears whatever the previous statement left, so only the three MERGE parameters are
            // sent.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_position", document.document_position_id);
            // bookmark is bound without a null check. A null value here would leave AddWithValue
            // with no SQL type to infer.
            command.Parameters.AddWithValue("@bookmark", document.bookmark);
            // Replacing null with "" means an existing note is overwritten with an empty string
            // rather than left unchanged.
            command.Parameters.AddWithValue("@bookmark_note", document.bookmark_note ?? "");

            // ExecuteScalar returns the first column of the first OUTPUT row, which is the
            // affected row's id.
            object lastInsertedId = command.ExecuteScalar();
            // null is returned only when the statement produced no OUTPUT row.
            if (lastInsertedId == null)
                return null;
            else
                return Convert.ToInt32(lastInsertedId);
        }

        //If doesnt exist -> insert into
        public bool insertAllOptionalDocumentWarehouses(SqlCommand command, SqlConnection connection, List<DocumentWarehouses> filteredList)
        {
            // A null or empty list makes no database call and still returns true.
            if (filteredList != null && filteredList.Count > 0)
            {
                try
                {
                    // The parameters are cleared so the DDL that follows runs without values left
                    // by an earlier statement.
                    command.Parameters.Clear();

                    // A local temp table (#) is used. SqlBulkCopy runs on the same connection, so
                    // it sees the table, while other sessions do not. Any earlier copy in this
                    // session is dropped first, so each call starts from an empty table.
                    command.CommandText = "IF OBJECT_ID('tempdb..#DocumentSettingInsert') IS NOT NULL DROP TABLE #DocumentSettingInsert; CREATE TABLE #DocumentSettingInsert (id_document_erp_setting int, id_setting_type int, int_value int)";
                    // After this statement, an empty #DocumentSettingInsert exists in this
                    // session.
                    command.ExecuteNonQuery();

                    // The DataTable's column order matches the temp table. With no column
                    // mappings, SqlBulkCopy maps columns by position.
                    DataTable dataTable = new DataTable();
                    dataTable.Columns.Add("id_document_erp_setting", typeof(int));
                    dataTable.Columns.Add("id_setting_type", typeof(int));
                    // int_value is the location id of the optional warehouse for each staged row.
                    dataTable.Columns.Add("int_value", typeof(int));

                    foreach (DocumentWarehouses document in filteredList)
                    {
                        // Each item's type is normalised to one of the two optional-warehouse
                        // types before it is staged.
                        if (document.id_setting_type == EnumErpSettingType.OPTIONAL_SOURCE_WH)
                        {
                            // Any id_setting_type other than OPTIONAL_SOURCE_WH is written as
                            // OPTIONAL_DESTINATION_WH.
                            dataTable.Rows.Add(document.id_document_erp_setting, EnumErpSettingType.OPTIONAL_SOURCE_WH, document.int_value);
                        }

                        else
                        {
                            // For example, an item with DEFAULT_SOURCE_WH as its type is staged
                            // here as OPTIONAL_DESTINATION_WH.
                            dataTable.Rows.Add(document.id_document_erp_setting, EnumErpSettingType.OPTIONAL_DESTINATION_WH, document.int_value);
                        }
                    }

                    // The bulk copy receives no transaction argument, so it writes outside any
                    // transaction that is set on the command.
                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                    {
                        // The temp table name is given with its # prefix. Because the bulk copy
                        // runs on this same connection, it writes to this session's table.
                        bulkCopy.DestinationTableName = "#DocumentSettingInsert";
                        // All staged rows are sent in one bulk operation, instead of one INSERT
                        // per item.
                        bulkCopy.WriteToServer(dataTable);
                    }

                    // The anti-join (LEFT JOIN ... WHERE doc_setting.id IS NULL) skips rows whose
                    // document, type and value already exist. Duplicates within the batch itself
                    // are not removed.
                    command.CommandText = "INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) \r\n" +
                                            "SELECT #DocumentSettingInsert.id_document_erp_setting, #DocumentSettingInsert.id_setting_type, #DocumentSettingInsert.int_value\r\n" +
                                            "FROM #DocumentSettingInsert\r\n" +
                                            "LEFT JOIN document_setting doc_setting ON doc_setting.id_document_erp_setting = #DocumentSettingInsert.id_document_erp_setting \r\n" +
                                            "AND doc_setting.id_setting_type = #DocumentSettingInsert.id_setting_type \r\n" +
                                            "AND doc_setting.int_value = #DocumentSettingInsert.int_value\r\n" +
                                            "WHERE doc_setting.id IS NULL";

                    // One set-based INSERT adds every staged row that has no matching
                    // document_setting row yet.
                    command.ExecuteNonQuery();

                    // The staging table is dropped so that a later call starts from an empty table.
                    command.CommandText = "IF OBJECT_ID('tempdb..#DocumentSettingInsert') IS NOT NULL DROP TABLE #DocumentSettingInsert";
                    command.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    // The exception is caught and logged, and false is returned. The caller
                    // decides whether to roll back any transaction it holds.
                    Serilog.Log.Error("insertAllOptionalDocumentWarehouses -> exception: " + ex.Message);
                    return false;
                }
            }

            // Also returned for a null or empty list, where nothing was done.
            return true;
        }
        /// <summary>
        /// The mirror of the insert method. It deletes the optional-warehouse rows that match
        /// document, type and value exactly, using a local # staging table. It logs on error and
        /// returns false; otherwise it returns true.
        /// </summary>
        public bool deleteAllOptionalDocumentWarehouses(SqlCommand command, SqlConnection connection, List<DocumentWarehouses> filteredList)
        {
            // A null or empty list makes no database call and returns true.
            if (filteredList != null && filteredList.Count > 0)
            {
                try
                {
                    // Unlike the insert method, the parameters are not cleared first. The DDL
                    // names none, so leftover values do not affect it.
                    command.CommandText = "IF OBJECT_ID('tempdb..#DocumentSettingDelete') IS NOT NULL DROP TABLE #DocumentSettingDelete; CREATE TABLE #DocumentSettingDelete (id_document_erp_setting int, id_setting_type int, int_value int)";
                    command.ExecuteNonQuery();

                    DataTable dataTable = new DataTable();
                    dataTable.Columns.Add("id_document_erp_setting", typeof(int));
                    dataTable.Columns.Add("id_setting_type", typeof(int));
                    dataTable.Columns.Add("int_value", typeof(int));

                    foreach (DocumentWarehouses document in filteredList)
                    {
                        // Types are normalised the same way as in the insert method. Any type
                        // other than OPTIONAL_SOURCE_WH is staged as OPTIONAL_DESTINATION_WH.
                        if (document.id_setting_type == EnumErpSettingType.OPTIONAL_SOURCE_WH)
                        {
                            dataTable.Rows.Add(document.id_document_erp_setting, EnumErpSettingType.OPTIONAL_SOURCE_WH, document.int_value);
                        }

                        else
                        {
                            dataTable.Rows.Add(document.id_document_erp_setting, EnumErpSettingType.OPTIONAL_DESTINATION_WH, document.int_value);
                        }
                    }

                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                    {
                        // As in the insert method, the bulk copy writes to this session's # table
                        // on the shared connection.
                        bulkCopy.DestinationTableName = "#DocumentSettingDelete";
                        bulkCopy.WriteToServer(dataTable);
                    }

                    // The joined DELETE removes every document_setting row that matches a staged
                    // triple. A triple staged twice still removes its rows only once.
                    command.CommandText = "DELETE document_setting \r\n" +
                                            "FROM document_setting\r\n" +
                                            "JOIN #DocumentSettingDelete ON document_setting.id_document_erp_setting = #DocumentSettingDelete.id_document_erp_setting \r\n" +
                                            "AND document_setting.id_setting_type = #DocumentSettingDelete.id_setting_type AND document_setting.int_value = #DocumentSettingDelete.int_value";

                    // Rows that match no staged triple are left as they are.
                    command.ExecuteNonQuery();

                    // The staging table is dropped so the next call can create it again.
                    command.CommandText = "IF OBJECT_ID('tempdb..#DocumentSettingDelete') IS NOT NULL DROP TABLE #DocumentSettingDelete";
                    command.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    // Only the message is logged, and false is returned. Rows already deleted are
                    // not restored by this method.
                    Serilog.Log.Error("deleteAllOptionalDocumentWarehouses -> exception: " + ex.Message);
                    return false;
                }
            }

            // Also returned for a null or empty list.
            return true;
        }

        /// <summary>
        /// Returns every document_setting row for one document type, with all three value columns
        /// read as nullable.
        /// </summary>
        public List<DocumentSetting> getDocumentSettings(SqlCommand command, int document_erp_setting_id)
        {
            // An id with no settings gives an empty list.
            List<DocumentSetting> documentSettingsList = new List<DocumentSetting>();
            command.CommandText = " SELECT id, id_setting_type, int_value, string_value, decimal_value FROM document_setting " +
                                    " WHERE id_document_erp_setting = @id_document_erp_setting ";

            command.Parameters.Clear();
            // Only this one parameter is bound, after the command's earlier parameters have been
            // cleared.
            command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // id_document_erp_setting is taken from the argument rather than read back,
                    // since every row shares it.
                    documentSettingsList.Add(new DocumentSetting
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        id_document_erp_setting = document_erp_setting_id,
                        id_setting_type = DbCommHelper.GetIntFromReader(reader, "id_setting_type"),
                        int_value = DbCommHelper.GetIntNullableFromReader(reader, "int_value"),
                        string_value = DbCommHelper.GetStringFromReader(reader, "string_value"),
                        decimal_value = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value")
                    });
                }
            }

            // Rows come back in whatever order the server returns them; no ORDER BY is applied.
            return documentSettingsList;
        }

        /// <summary>
        /// Same query as getDocumentSettings, but the rows are filtered in memory to the hard-coded
        /// setting-type ids in selectedIds.
        /// </summary>
        public List<DocumentSetting> getDocumentCustomFieldSettings(SqlCommand command, int document_erp_setting_id)
        {
            List<DocumentSetting> documentSettingsList = new List<DocumentSetting>();
            // Only rows whose setting-type id appears in this list are kept. The ids are fixed in
            // code and are not read from EnumErpSettingType.
            List<int> selectedIds = new List<int> { 1501, 1502, 1503, 1504, 1505, 1506, 1511, 1512, 1513, 1514, 1515, 1516 };

            // The query reads every setting of the document type. The narrowing to selectedIds
            // happens in memory, row by row.
            command.CommandText = " SELECT id, id_setting_type, int_value, string_value, decimal_value FROM document_setting " +
                                    " WHERE id_document_erp_setting = @id_document_erp_setting ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Rows with other setting types are read and discarded without creating an
                    // object.
                    if (selectedIds.Contains(DbCommHelper.GetIntFromReader(reader, "id_setting_type")))
                    {
                        documentSettingsList.Add(new DocumentSetting
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            id_document_erp_setting = document_erp_setting_id,
                            id_setting_type = DbCommHelper.GetIntFromReader(reader, "id_setting_type"),
                            int_value = DbCommHelper.GetIntNullableFromReader(reader, "int_value"),
                            string_value = DbCommHelper.GetStringFromReader(reader, "string_value"),
                            decimal_value = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value")
                        });
                    }
                }
            }

            return documentSettingsList;
        }

        /// <summary>
        /// Folds the flat setting rows into two CustomField objects, which are always returned in
        /// the order field 1, field 2. Each flag is true only when int_value is 1. The *_type
        /// members keep the setting-type id so that updateWmsDocumentSetting can write the value
        /// back to the same type. Types that are absent from the list leave their defaults.
        /// </summary>
        public List<CustomField> getDocumentCustomFieldSettings(List<DocumentSetting> settingsList)
        {
            // The result always holds exactly two entries, even for an empty input list.
            List<CustomField> cutsomFieldsList = new List<CustomField>();
            // CF1 and CF2 start with their initial values. A setting type that is missing from
            // settingsList leaves the matching member at that value.
            CustomField CF1 = new CustomField();
            CustomField CF2 = new CustomField();

            foreach (DocumentSetting item in settingsList)
            {
                // If the same setting type appears more than once in the list, the later item
                // overwrites the earlier one.
                if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_1_NAME)
                {
                    // The name is taken from string_value, not int_value.
                    CF1.name = item.string_value;
                    CF1.name_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_1_VISIBLE)
                {
                    // For example, int_value 1 gives true, while 0, 2 or null give false.
                    CF1.visible = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF1.visible_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_1_EDITABLE)
                {
                    CF1.editable = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF1.editable_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_1_OBLIGATORY)
                {
                    CF1.obligatory = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF1.obligatory_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_1_DATE_SELECTION)
                {
                    CF1.date_selection = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF1.date_selection_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION)
                {
                    CF1.obligatory_date_selection = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF1.obligatory_date_selection_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_2_NAME)
                {
                    // Field 2 mirrors field 1 with its own setting-type ids.
                    CF2.name = item.string_value;
                    CF2.name_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_2_VISIBLE)
                {
                    CF2.visible = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF2.visible_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_2_EDITABLE)
                {
                    CF2.editable = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF2.editable_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_2_OBLIGATORY)
                {
                    CF2.obligatory = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF2.obligatory_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_2_DATE_SELECTION)
                {
                    CF2.date_selection = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF2.date_selection_type = item.id_setting_type;
                }

                else if (item.id_setting_type == EnumErpSettingType.CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION)
                {
                    CF2.obligatory_date_selection = (item.int_value.HasValue && item.int_value.Value == 1) ? true : false;
                    CF2.obligatory_date_selection_type = item.id_setting_type;
                }
            }

            // CF1 is added before CF2, which fixes each field's position in the list.
            cutsomFieldsList.Add(CF1);
            cutsomFieldsList.Add(CF2);

            return cutsomFieldsList;
        }

        /// <summary>
        /// Upserts one setting row keyed on the row's own id. A null id never matches, so a new row
        /// is inserted. It returns the id reported by OUTPUT and logs only when a value comes back.
        /// </summary>
        public int? mergeDocumentSetting(SqlCommand command, DocumentSetting documentSetting, int userId, string erpDocumentSettingType)
        {
            // Makes sure the setting type exists before a row references it.
            CheckForSettingType(command, new List<int>() { documentSetting.id_setting_type });

            // The MERGE matches on the row id. A match updates only the three value columns, so
            // the document and setting type of an existing row never change.
            command.CommandText = "MERGE document_setting AS target \r\n" +
            "USING (VALUES (@id, @id_document_erp_setting, @id_setting_type, @int_value, @string_value, @decimal_value)) \r\n" +
            "AS source (id, id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value) \r\n" +
            "ON EXISTS (SELECT target.id INTERSECT SELECT source.id) \r\n" +
            "WHEN MATCHED THEN \r\n" +
            "UPDATE SET target.int_value = source.int_value, target.string_value = source.string_value, target.decimal_value = source.decimal_value \r\n" +
            "WHEN NOT MATCHED THEN \r\n" +
            "INSERT (id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value) \r\n" +
            "VALUES (source.id_document_erp_setting, source.id_setting_type, source.int_value, source.string_value, source.decimal_value) OUTPUT INSERTED.id; ";

            command.Parameters.Clear();
            // A null id is bound as DBNull, so the row is treated as new and inserted.
            command.Parameters.AddWithValue("@id", documentSetting.id != null ? (object)documentSetting.id : DBNull.Value);
            command.Parameters.AddWithValue("@id_document_erp_setting", documentSetting.id_document_erp_setting);
            command.Parameters.AddWithValue("@id_setting_type", documentSetting.id_setting_type);
            // Each value column is bound as DBNull when null, so a null input clears that column
            // on an existing row.
            command.Parameters.AddWithValue("@int_value", documentSetting.int_value != null ? (object)documentSetting.int_value : DBNull.Value);
            command.Parameters.AddWithValue("@string_value", documentSetting.string_value != null ? (object)documentSetting.string_value : DBNull.Value);
            command.Parameters.AddWithValue("@decimal_value", documentSetting.decimal_value != null ? (object)documentSetting.decimal_value : DBNull.Value);

            // OUTPUT INSERTED.id returns the row id for both the update and the insert path.
            object lastInsertedId = command.ExecuteScalar();
            if (lastInsertedId == null)
            { 
                return null;
            }
            else
            {
                // The log line is written only when an id comes back, and it records the requested
                // values and the user.
                Serilog.Log.Information(string.Format("mergeDocumentSetting -> Document Id: {0}, Erp Document Type: {1}, Document Setting Id: {2}, Int Value: {3}, String Value: {4}, Decimal Value: {5}, User: {6}", documentSetting.id_document_erp_setting, erpDocumentSettingType, documentSetting.id_setting_type, documentSetting.int_value, documentSetting.string_value, documentSetting.decimal_value, userId));
                // The boxed id is converted to int.
                return Convert.ToInt32(lastInsertedId);
            }
        }

        /// <summary>
        /// Upsert keyed on (document type, setting type) that stores a bool as 1 or 0. Unlike
        /// mergeDocumentSetting, at most one row per pair is expected, and that row is updated.
        /// </summary>
        private bool mergeBoolDocumentSetting(SqlCommand command, int documentErpSettingId, int settingTypeId, bool intValue)
        {
            // The setting type is ensured first, so the MERGE can insert a row that refers to it.
            CheckForSettingType(command, new List<int>() { settingTypeId });

            // Matching on document and setting type means one source row updates every existing
            // row for that pair. If none exists, one row is inserted.
            command.CommandText = " MERGE document_setting AS target " +
                " USING (VALUES (@id_document_erp_setting, @id_setting_type, @int_value)) " +
                "   AS source (id_document_erp_setting, id_setting_type, int_value) " +
                " ON target.id_document_erp_setting = source.id_document_erp_setting AND target.id_setting_type = source.id_setting_type " +
                " WHEN MATCHED THEN " +
                "   UPDATE SET target.int_value = source.int_value " +
                " WHEN NOT MATCHED THEN " +
                "   INSERT (id_document_erp_setting, id_setting_type, int_value) " +
                "   VALUES (source.id_document_erp_setting, source.id_setting_type, source.int_value); ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_erp_setting", documentErpSettingId);
            command.Parameters.AddWithValue("@id_setting_type", settingTypeId);
            // The bool is stored as 1 or 0, which the readers turn back into true only for 1.
            command.Parameters.AddWithValue("@int_value", intValue ? 1 : 0);

            command.ExecuteNonQuery();

            // Always true. A failure reaches the caller as an exception from ExecuteNonQuery.
            return true;
        }

        /// <summary>
        /// Upsert of one setting keyed on (document type, setting type) rather than row id. It
        /// returns the id from OUTPUT.
        /// </summary>
        public int? mergeDocumentSettingEspressoTest(SqlCommand command, DocumentSetting documentSetting)
        {
            // The setting type is ensured before the upsert, as in mergeDocumentSetting.
            CheckForSettingType(command, new List<int>() { documentSetting.id_setting_type });

            // The key is (document type, setting type), so documentSetting.id is not used. A
            // second save of the same pair updates the row instead of adding one.
            command.CommandText = "MERGE document_setting AS target \r\n" +
                                    "USING (VALUES (@id_document_erp_setting, @id_setting_type, @int_value, @string_value, @decimal_value)) \r\n" +
                                    "AS source (id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value) \r\n" +
                                    "ON target.id_document_erp_setting = source.id_document_erp_setting AND target.id_setting_type = source.id_setting_type\r\n" +
                                    "WHEN MATCHED THEN \r\n" +
                                    "UPDATE SET target.int_value = source.int_value, target.string_value = source.string_value, target.decimal_value = source.decimal_value \r\n" +
                                    "WHEN NOT MATCHED THEN \r\n" +
                                    "INSERT (id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value) \r\n" +
                                    "VALUES (source.id_document_erp_setting, source.id_setting_type, source.int_value, source.string_value, source.decimal_value) OUTPUT INSERTED.id; ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_erp_setting", documentSetting.id_document_erp_setting);
            command.Parameters.AddWithValue("@id_setting_type", documentSetting.id_setting_type);
            // Null values are bound as DBNull and overwrite existing values on update.
            command.Parameters.AddWithValue("@int_value", documentSetting.int_value != null ? (object)documentSetting.int_value : DBNull.Value);
            command.Parameters.AddWithValue("@string_value", documentSetting.string_value != null ? (object)documentSetting.string_value : DBNull.Value);
            command.Parameters.AddWithValue("@decimal_value", documentSetting.decimal_value != null ? (object)documentSetting.decimal_value : DBNull.Value);

            // OUTPUT returns the id of the updated or inserted row.
            object lastInsertedId = command.ExecuteScalar();
            if (lastInsertedId == null)
            {
                return null;
            }
            else
            {
                return Convert.ToInt32(lastInsertedId);
            }
        }

        /// <summary>
        /// Runs the same keyed upsert once per list item with one command text. It always returns
        /// 1. Unlike the single-item version, it does not ensure setting types first.
        /// </summary>
        public int? mergeDocumentSettingListEspressoTest(SqlCommand command, List<DocumentSetting> documentSettingList)
        {
            // The command text is set once and reused. Only the parameters change on each
            // iteration.
            command.CommandText = "MERGE document_setting AS target \r\n" +
                                    "USING (VALUES (@id_document_erp_setting, @id_setting_type, @int_value, @string_value, @decimal_value)) \r\n" +
                                    "AS source (id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value) \r\n" +
                                    "ON target.id_document_erp_setting = source.id_document_erp_setting AND target.id_setting_type = source.id_setting_type\r\n" +
                                    "WHEN MATCHED THEN \r\n" +
                                    "UPDATE SET target.int_value = source.int_value, target.string_value = source.string_value, target.decimal_value = source.decimal_value \r\n" +
                                    "WHEN NOT MATCHED THEN \r\n" +
                                    "INSERT (id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value) \r\n" +
                                    "VALUES (source.id_document_erp_setting, source.id_setting_type, source.int_value, source.string_value, source.decimal_value) OUTPUT INSERTED.id; ";

            // An empty list runs no statement and still returns 1.
            foreach (DocumentSetting documentSetting in documentSettingList)
            {
                // The previous item's parameters are cleared before the next item is bound.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", documentSetting.id_document_erp_setting);
                command.Parameters.AddWithValue("@id_setting_type", documentSetting.id_setting_type);
                command.Parameters.AddWithValue("@int_value", documentSetting.int_value != null ? (object)documentSetting.int_value : DBNull.Value);
                command.Parameters.AddWithValue("@string_value", documentSetting.string_value != null ? (object)documentSetting.string_value : DBNull.Value);
                command.Parameters.AddWithValue("@decimal_value", documentSetting.decimal_value != null ? (object)documentSetting.decimal_value : DBNull.Value);

                // The returned id is not used; the statement runs for its upsert effect.
                object lastInsertedId = command.ExecuteScalar();
            }

            // Always 1. A failing item throws out of the loop, and earlier items stay as written.
            return 1;
        }

        /// <summary>
        /// Maps each public property of Document to a setting through
        /// getDocumentSettingsEspressoTest and upserts it for document.erp_setting_id. It always
        /// returns 1.
        /// </summary>
        public int? mergeWholeDocumentSettingEspressoTest(SqlCommand command, Document document)
        {
            // The same keyed MERGE as the list version, run once for each mapped property.
            command.CommandText = "MERGE document_setting AS target \r\n" +
                                    "USING (VALUES (@id_document_erp_setting, @id_setting_type, @int_value, @string_value, @decimal_value)) \r\n" +
                                    "AS source (id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value) \r\n" +
                                    "ON target.id_document_erp_setting = source.id_document_erp_setting AND target.id_setting_type = source.id_setting_type\r\n" +
                                    "WHEN MATCHED THEN \r\n" +
                                    "UPDATE SET target.int_value = source.int_value, target.string_value = source.string_value, target.decimal_value = source.decimal_value \r\n" +
                                    "WHEN NOT MATCHED THEN \r\n" +
                                    "INSERT (id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value) \r\n" +
                                    "VALUES (source.id_document_erp_setting, source.id_setting_type, source.int_value, source.string_value, source.decimal_value) OUTPUT INSERTED.id; ";

            // The clear before the loop is repeated inside the loop for every property.
            command.Parameters.Clear();

            DocumentSetting documentSetting = new DocumentSetting();
            // GetProperties returns the public properties. Each one is passed to the mapper below,
            // in whatever order reflection supplies them.
            foreach (PropertyInfo item in typeof(Document).GetProperties())
            {
                documentSetting = getDocumentSettingsEspressoTest(item, document);
                // An id_setting_type of 0 means the mapper had no branch for this property. It is
                // skipped, so no row is written for it.
                if (documentSetting.id_setting_type == 0)
                    continue;
                command.Parameters.Clear();
                // Every row is written under document.erp_setting_id, whatever the mapper returns.
                command.Parameters.AddWithValue("@id_document_erp_setting", document.erp_setting_id);
                command.Parameters.AddWithValue("@id_setting_type", documentSetting.id_setting_type);
                command.Parameters.AddWithValue("@int_value", documentSetting.int_value != null ? (object)documentSetting.int_value : DBNull.Value);
                command.Parameters.AddWithValue("@string_value", documentSetting.string_value != null ? (object)documentSetting.string_value : DBNull.Value);
                command.Parameters.AddWithValue("@decimal_value", documentSetting.decimal_value != null ? (object)documentSetting.decimal_value : DBNull.Value);

                // The returned id is not used.
                object lastInsertedId = command.ExecuteScalar();
            }

            // Always 1 when no exception is thrown.
            return 1;
        }

        /// <summary>
        /// Maps a Document property, matched case-insensitively by name, to a setting type and,
        /// for flags, an int 0 or 1 taken from EnumBoolean. Properties with no branch return a DocumentSetting
        /// whose id_setting_type is left at its default.
        /// </summary>
        private DocumentSetting getDocumentSettingsEspressoTest(PropertyInfo property, Document document)
        {
            // A fresh object is returned for each property, so no value carries over from the
            // previous property.
            DocumentSetting documentSetting = new DocumentSetting();

            // Both sides are lowercased, so a property named Add_Amount_In_GS1_When_Scanned
            // matches as well.
            if (property.Name.ToLower() == "add_amount_in_gs1_when_scanned".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.ADD_AMOUNT_IN_GS1_WHEN_SCANNED;
                var value = property.GetValue(document, null);
                // The value is cast to bool, so a property of another type throws
                // InvalidCastException here. True and false map to EnumBoolean.TRUE and
                // EnumBoolean.FALSE.
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "add_amount_in_packing_when_scanned".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.ADD_AMOUNT_IN_PACKING_WHEN_SCANNED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "add_one_piece_when_scanned".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.ADD_ONE_PIECE_WHEN_SCANNED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "add_pack_amount_on_position".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.ADD_PACK_AMOUNT_ON_POSITION;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "allow_connecting_multiple_documents".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.ALLOW_CONNECTING_MULTIPLE_DOCUMENTS;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "allow_issue_lot_not_on_stock".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.ALLOW_ISSUE_LOT_NOT_ON_STOCK;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "allow_negative_amount_on_position".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.ALLOW_NEGATIVE_AMOUNT_ON_POSITION;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "automatically_confirm_all_locations_on_document".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "automatic_product_confirm".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.AUTOMATIC_PRODUCT_CONFIRM;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "block_document_close_if_not_100_completed".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "block_export".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.BLOCK_EXPORT;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CARGO_LIST_CHECK_PRODUCT_OVERSHIP;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CHECK_IF_SERIAL_DUE_DATE_EXPIRED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "close_erp_document_on_export".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CLOSE_ERP_DOCUMENT_ON_EXPORT;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CONVERT_RECEIVE_TO_SALE_ON_EXPORT;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "custom_field_1_name".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_1_NAME;
                var value = property.GetValue(document, null);
                // Name settings are written as string_value, and int_value is left unset.
                documentSetting.string_value = (string)value;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_1_EDITABLE;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_1_OBLIGATORY;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_1_DATE_SELECTION;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_1_VISIBLE;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "custom_field_2_name".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_2_NAME;
                var value = property.GetValue(document, null);
                // The field-2 name is stored the same way as the field-1 name.
                documentSetting.string_value = (string)value;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_2_VISIBLE;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_2_EDITABLE;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_2_OBLIGATORY;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_2_DATE_SELECTION;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.DEFAULT_DESTINATION_WH;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "default_order_confirm_status".ToLower())
            {
                // The default confirm status is written as a yes/no value, which matches how
                // GetDocuments reads it.
                documentSetting.id_setting_type = EnumErpSettingType.DEFAULT_ORDER_CONFIRM_STATUS;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "default_printer_on_document".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.DEFAULT_PRINTER_ON_DOCUMENT;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.DEFAULT_SOURCE_WH;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "department_required".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.DEPARTMENT_REQUIRED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.DOCUMENT_ADD_INFO_AUTOMATIC_CONFIRM;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.ENABLE_ADD_POSITION;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "fefo_issue_mandatory".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.FEFO_ISSUE_MANDATORY;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "export_document_note_to_saop_work_order".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "export_position_note_to_saop_work_order".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "export_position_order".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.EXPORT_POSITION_ORDER;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "fill_to_the_expected_quantity_when_scanned".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.FILL_AMOUNT_TO_EXPECTED_QUANTITY_WHEN_SCANNED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "generate_label".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.GENERATE_LABEL;
                var value = property.GetValue(document, null);
                // GENERATE_LABEL is cast straight to int and stored as-is, not as a yes/no value.
                documentSetting.int_value = (int)value;
            }
            else if (property.Name.ToLower() == "hide_document_internal_note".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.HIDE_DOCUMENT_INTERNAL_NOTE;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "hide_document_note".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.HIDE_DOCUMENT_NOTE;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "hide_position_internal_note".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.HIDE_POSITION_INTERNAL_NOTE;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "hide_position_note".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.HIDE_POSITION_NOTE;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.LIMIT_AMOUNT_ON_POSITION_ENABLED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "jungheinrich_enabled".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.JUNGHEINRICH_ENABLED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "limit_amount_on_position_by_packages".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.NAVIGATED_ROUTE_TYPE;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.OPTIONAL_DESTINATION_WH;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.OPTIONAL_SOURCE_WH;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "pantheon_show_certificate_warning".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PANTHEON_SHOW_CERTIFICATE_WARNING;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "pantheon_show_description_warning".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PANTHEON_SHOW_DESCRIPTION_WARNING;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "pantheon_show_note_warning".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PANTHEON_SHOW_NOTE_WARNING;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "pantheon_show_technical_description_warning".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PERSON_REQUIRED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "pricer_enabled".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PRICER_ENABLED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PRODUCT_DISPLAY_CUSTOM_FIELD_1;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PRODUCT_DISPLAY_CUSTOM_FIELD_2;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PRODUCT_DISPLAY_CUSTOM_FIELD_3;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.PUT_POSITION_INTO_ISSUE_POSITIONS;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "saop_get_pdf_for_document".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.SAOP_GET_PDF_FOR_DOCUMENT;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "saop_report_id_for_document".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.SAOP_REPORT_ID_FOR_DOCUMENT;
                var value = property.GetValue(document, null);
                // The report id is cast to int?, so a null property stores a NULL int_value.
                documentSetting.int_value = (int?)value;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.SAOP_REPORT_NUMBER_OF_COPIES;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "scanned_code_reflection".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.SCANNED_CODE_REFLECTION;
                var value = property.GetValue(document, null);
                // The scanned-code value is stored as the int it holds, matching the int read in
                // GetDocuments.
                documentSetting.int_value = (int)value;
            }
            else if (property.Name.ToLower() == "serial_number_is_optional".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.SERIAL_NUMBER_IS_OPTIONAL;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "set_document_note_if_position_note_for_serial_or_date_exists".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS;
                var value = property.GetValue(document, null);
                // This property is cast to int rather than converted from bool.
                documentSetting.int_value = (int)value;
            }
            else if (property.Name.ToLower() == "number_of_packages".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.NUMBER_OF_PACKAGES;
                var value = property.GetValue(document, null);
                // number_of_packages is written from a bool as a yes/no value, matching the == 1
                // read in GetDocuments.
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "set_position_note_if_serial_date_shorter_than_the_minimum_for_customer".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "set_position_note_if_serial_or_date_not_as_expected".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.SHOW_WAREHOUSE_MODIFY;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.USE_CONFIRMED_COLUMN;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }
            else if (property.Name.ToLower() == "wms_order".ToLower())
            {
                documentSetting.id_setting_type = EnumErpSettingType.WMS_ORDER;
                var value = property.GetValue(document, null);
                documentSetting.int_value = ((bool)value) ? (int)EnumBoolean.TRUE : (int)EnumBoolean.FALSE;
            }

            // Returned as-is when no branch matched, with id_setting_type still 0.
            return documentSetting;
        }

        /// <summary>
        /// Lists the picking-order ERP settings that can be linked to a document type, each flagged
        /// with whether it is linked already. Which picking types are candidates depends on the
        /// document type's selector group. Receive documents pair with issue picking orders and
        /// issue documents with receive picking orders, as written below.
        /// </summary>
        public List<PickingErpSettingLink> getDocumentPickingLink(SqlCommand command, int document_erp_setting_id)
        {
            // The first query only fetches the document type id that decides which picking types
            // are candidates.
            command.CommandText = "SELECT id_document_type FROM document_erp_setting WHERE id = @id_document_erp_setting ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
            // Convert.ToInt32 of a null scalar gives 0 when the id does not exist, so the selector
            // sees type 0.
            int id_document_type = Convert.ToInt32(command.ExecuteScalar());
            List<int> pickingDocTypeList = null;

            // The selector groups document types. A type outside the listed groups falls to the
            // default case and ends with an empty result.
            switch (EnumDocumentTypeSelector.getSelector(id_document_type))
            {
                case EnumDocumentTypeSelector.DocTypeSelectorValue.DOCUMENTS_RECEIVE:
                    // As written, a receive document is offered issue picking orders.
                    pickingDocTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_ISSUE;
                    break;
                case EnumDocumentTypeSelector.DocTypeSelectorValue.DOCUMENTS_ISSUE:
                    pickingDocTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_RECEIVE;
                    break;
                case EnumDocumentTypeSelector.DocTypeSelectorValue.DOCUMENTS_WAREHOUSE_MOVE:
                    // Warehouse moves and both work-order groups each pair with their own
                    // picking-order type list.
                    pickingDocTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_WAREHOUSE_MOVE;
                    break;
                case EnumDocumentTypeSelector.DocTypeSelectorValue.DOCUMENTS_WORK_ORDER_ISSUE:
                    pickingDocTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_WORK_ORDER_ISSUE;
                    break;
                case EnumDocumentTypeSelector.DocTypeSelectorValue.DOCUMENTS_WORK_ORDER_RECEIVE:
                    pickingDocTypeList = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_WORK_ORDER_RECEIVE;
                    break;
                default:
                    // With a null list, the check further down returns an empty list before any
                    // query runs.
                    pickingDocTypeList = null;
                    break;
            }

            // Filled only when the second query runs.
            List<PickingErpSettingLink> pickingErpSettingLinks = new List<PickingErpSettingLink>();

            // The subquery keeps only this document's links, and the LEFT JOIN keeps every
            // candidate. Linked candidates get isLinked 1 and their output setting, unlinked ones
            // 0 and NULL.
            command.CommandText = "SELECT des.id, des.erp_document_type, des.title, des.id_document_type, \r\n" +
                                    "CASE WHEN linked.id_picking_erp_setting IS NOT NULL THEN 1 ELSE 0 END isLinked, \r\n" +
                                    "linked.output_id_document_erp_setting \r\n" +
                                    "FROM document_erp_setting des \r\n" +
                                    "LEFT JOIN (SELECT id_picking_erp_setting, output_id_document_erp_setting FROM picking_erp_setting_link WHERE id_document_erp_setting = @id_document_erp_setting) \r\n" +
                                    "AS linked ON des.id = linked.id_picking_erp_setting \r\n" +
                                    "WHERE ";

            // The command text ends in "WHERE ", so either the IN clause is appended or the method
            // returns early. The query must not run as is.
            command.Parameters.Clear();
            // This parameter serves the subquery that picks out this document's existing links.
            command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);

            if (pickingDocTypeList != null && pickingDocTypeList.Count > 0)
            {
                // The @picking_document_type prefix keeps these names apart from
                // @id_document_erp_setting on the same command.
                string[] documentTypeParameterNames = pickingDocTypeList.Select((s, i) => "@picking_document_type" + i.ToString()).ToArray();
                // Appending completes the WHERE clause that the text above ends with.
                command.CommandText += String.Format(" des.id_document_type IN ({0}) ", String.Join(", ", documentTypeParameterNames));

                for (int i = 0; i < pickingDocTypeList.Count; i++)
                {
                    command.Parameters.AddWithValue(documentTypeParameterNames[i], pickingDocTypeList[i]);
                }
            }
            else
                return new List<PickingErpSettingLink>();

            // The candidate list now holds one entry per ERP setting of the matching picking
            // types.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The entry's document id comes from the argument, and the picking setting id
                    // from des.id.
                    pickingErpSettingLinks.Add(new PickingErpSettingLink
                    {
                        id_document_erp_setting = document_erp_setting_id,
                        id_picking_erp_setting = DbCommHelper.GetIntFromReader(reader, "id"),
                        id_document_type = DbCommHelper.GetIntFromReader(reader, "id_document_type"),
                        erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type"),
                        title = DbCommHelper.GetStringFromReader(reader, "title"),
                        output_id_document_erp_setting = DbCommHelper.GetIntNullableFromReader(reader, "output_id_document_erp_setting"),
                        linked = DbCommHelper.GetBooleanFromReader(reader, "isLinked")
                    });
                }
            }

            // May be empty when no ERP settings of the candidate types exist.
            return pickingErpSettingLinks;
        }

        /// <summary>
        /// With linked true, this upserts the (document, picking) link and its optional output
        /// setting. With linked false, it deletes that link. A null input returns false and does
        /// nothing.
        /// </summary>
        public bool mergeDocumentPickingLink(SqlCommand command, PickingErpSettingLink pickingErpSettingLink)
        {
            // A null link makes no database call.
            if (pickingErpSettingLink == null)
                return false;


            if (pickingErpSettingLink.linked)
            {
                // The ON clause already matches both key columns, so setting them again changes
                // nothing. In practice, only output_id_document_erp_setting changes on update.
                command.CommandText = " MERGE picking_erp_setting_link AS target " +
                " USING (VALUES (@id_document_erp_setting, @id_picking_erp_setting, @output_id_document_erp_setting)) " +
                "   AS source (id_document_erp_setting, id_picking_erp_setting, output_id_document_erp_setting) " +
                " ON target.id_document_erp_setting = source.id_document_erp_setting AND target.id_picking_erp_setting = source.id_picking_erp_setting " +
                " WHEN MATCHED THEN " +
                "   UPDATE SET target.id_document_erp_setting = source.id_document_erp_setting, target.id_picking_erp_setting = source.id_picking_erp_setting, " +
                "       target.output_id_document_erp_setting = source.output_id_document_erp_setting " +
                " WHEN NOT MATCHED THEN " +
                "   INSERT (id_document_erp_setting, id_picking_erp_setting, output_id_document_erp_setting) " +
                "   VALUES (source.id_document_erp_setting, source.id_picking_erp_setting, source.output_id_document_erp_setting); ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", pickingErpSettingLink.id_document_erp_setting);
                command.Parameters.AddWithValue("@id_picking_erp_setting", pickingErpSettingLink.id_picking_erp_setting);
                // A null output setting is stored as NULL.
                command.Parameters.AddWithValue("@output_id_document_erp_setting", pickingErpSettingLink.output_id_document_erp_setting != null ? (object)pickingErpSettingLink.output_id_document_erp_setting : DBNull.Value);

                command.ExecuteNonQuery();
            }
            else
            {
                // Deleting a link that does not exist affects no rows and still returns true.
                command.CommandText = "DELETE FROM picking_erp_setting_link WHERE id_document_erp_setting = @id_document_erp_setting AND id_picking_erp_setting = @id_picking_erp_setting ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", pickingErpSettingLink.id_document_erp_setting);
                command.Parameters.AddWithValue("@id_picking_erp_setting", pickingErpSettingLink.id_picking_erp_setting);

                command.ExecuteNonQuery();
            }

            // true means the statement ran, not that a row changed.
            return true;
        }

        /// <summary>
        /// Saves the title and ERP type, then each setting in document_setting_list, then each
        /// custom field's name and flags. Null title and type are stored as empty strings.
        /// </summary>
        public bool updateWmsDocumentSetting(SqlCommand command, Document document, int userId, string erpType)
        {
            // The title and type are updated first, by id. An id that does not exist updates
            // nothing, and the steps below still run.
            command.CommandText = " UPDATE document_erp_setting SET title = @title, erp_document_type = @erp_document_type WHERE id = @id_document_erp_setting ";

            command.Parameters.Clear();
            // Null title and type become empty strings, so these columns are never written as NULL
            // here.
            command.Parameters.AddWithValue("@title", document.title ?? "");
            command.Parameters.AddWithValue("@erp_document_type", document.erp_document_type ?? "");
            command.Parameters.AddWithValue("@id_document_erp_setting", document.erp_setting_id);

            // The number of affected rows is not checked.
            command.ExecuteNonQuery();

            // A null or empty settings list skips this part.
            if (document.document_setting_list != null && document.document_setting_list.Count > 0)
            {
                foreach (DocumentSetting item in document.document_setting_list)
                {
                    // -1 marks a setting created before the document type had an id. It is bound
                    // to the current id here, which CreateNewWmsDocument relies on.
                    if (item.id_document_erp_setting == -1)
                        item.id_document_erp_setting = document.erp_setting_id;

                    // Each item goes through mergeDocumentSetting. That method ensures the item's
                    // setting type, upserts by row id and logs with userId and erpType.
                    mergeDocumentSetting(command, item, userId, erpType);
                }
            }

            // A null or empty custom-field list skips this part.
            if (document.custom_field_list != null && document.custom_field_list.Count > 0)
            {
                foreach (CustomField item in document.custom_field_list)
                {
                    // The custom-field name is stored as string_value under the field's name_type,
                    // and the five flags go under their own type ids.
                    command.CommandText = " MERGE document_setting AS target " +
                    " USING (VALUES (@id_document_erp_setting, @id_setting_type, @string_value)) " +
                    "   AS source (id_document_erp_setting, id_setting_type, string_value) " +
                    " ON target.id_document_erp_setting = source.id_document_erp_setting AND target.id_setting_type = source.id_setting_type " +
                    " WHEN MATCHED THEN " +
                    "   UPDATE SET target.string_value = source.string_value " +
                    " WHEN NOT MATCHED THEN " +
                    "   INSERT (id_document_erp_setting, id_setting_type, string_value) " +
                    "   VALUES (source.id_document_erp_setting, source.id_setting_type, source.string_value);";

                    // The parameters are rebuilt for each field, since mergeBoolDocumentSetting
                    // from the previous iteration changed them.
                    command.Parameters.Clear();
                    // A null name is stored as an empty string under the field's name type.
                    command.Parameters.AddWithValue("@string_value", item.name ?? "");
                    command.Parameters.AddWithValue("@id_document_erp_setting", document.erp_setting_id);
                    // name_type is the setting-type id kept when the field was read. If it was
                    // never set, the MERGE uses whatever value the field carries.
                    command.Parameters.AddWithValue("@id_setting_type", item.name_type);

                    command.ExecuteNonQuery();

                    // Each of the five calls ensures its setting type and then upserts one 1-or-0
                    // value under that type.
                    mergeBoolDocumentSetting(command, document.erp_setting_id, item.visible_type, item.visible);
                    mergeBoolDocumentSetting(command, document.erp_setting_id, item.editable_type, item.editable);
                    mergeBoolDocumentSetting(command, document.erp_setting_id, item.obligatory_type, item.obligatory);
                    mergeBoolDocumentSetting(command, document.erp_setting_id, item.date_selection_type, item.date_selection);
                    mergeBoolDocumentSetting(command, document.erp_setting_id, item.obligatory_date_selection_type, item.obligatory_date_selection);

                    // One log line per custom field, after all of its values have been written.
                    Serilog.Log.Information(string.Format("updateWmsDocumentSetting -> Document Setting Id: {0}, Document ERP Type: {1},  Field Name: {2}, Visible: {3}, Editable: {4}, Obligatory: {5}, Date Selection: {6}, Obligatory Date: {7}, User: {8}", document.erp_setting_id, erpType, item.name, item.visible, item.editable, item.obligatory, item.date_selection, item.obligatory_date_selection, userId));
                }
            }

            // Always true. Failures come out as exceptions from the statements above.
            return true;
        }

        /// <summary>
        /// Returns all document types. Each required flag is true only when its column is 1.
        /// </summary>
        public List<DocumentType> GetDocumentTypes(SqlCommand command)
        {
            List<DocumentType> documentTypesList = new List<DocumentType>();
            // Setting types are ensured here even though the query below reads only document_type.
            CheckForSettingType(command);
            command.CommandText = "SELECT id, description, customer_required, location_from_required, location_to_required, truck_required, delivery_worker_required \r\n" +
                                    "FROM document_type ";

            // Clears the @id left by CheckForSettingType; the SELECT needs no parameters.
            command.Parameters.Clear();

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    DocumentType documentType = new DocumentType();
                    documentType.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    documentType.Description = DbCommHelper.GetStringFromReader(reader, "description");
                    // Each required flag is NULL-safe: a NULL column compares unequal to 1 and
                    // reads false.
                    documentType.Customer_required = DbCommHelper.GetIntNullableFromReader(reader, "customer_required") == 1;
                    documentType.Location_from_required = DbCommHelper.GetIntNullableFromReader(reader, "location_from_required") == 1;
                    documentType.Location_to_required = DbCommHelper.GetIntNullableFromReader(reader, "location_to_required") == 1;
                    documentType.Truck_required = DbCommHelper.GetIntNullableFromReader(reader, "truck_required") == 1;
                    documentType.Delivery_worker_required = DbCommHelper.GetIntNullableFromReader(reader, "delivery_worker_required") == 1;
                    documentTypesList.Add(documentType);
                }
                // Returns from inside the using block, after all types have been read.
                return documentTypesList;
            }
        }

        /// <summary>
        /// Lists final-screen settings that this document type does not link to yet. GROUP_NAME and
        /// SIGNATURE are left out of the "already linked" subquery, so they stay offered even when
        /// linked, which allows several of them. Errors are logged and give a partial or empty
        /// list.
        /// </summary>
        public List<FinalScreenSetting> GetUnlinkedFinalScreenSettings(string documentErpSettingId, SqlCommand command)
        {
            // On error, whatever was read before the failure is returned.
            List<FinalScreenSetting> finalScreenSettingList = new List<FinalScreenSetting>();

            try
            {
                // The outer LEFT JOIN can repeat a setting once per link, and DISTINCT folds those
                // repeats back into one row each.
                command.CommandText = "SELECT DISTINCT final_screen_setting.id, final_screen_setting.title, final_screen_setting.allow_mandatory\r\n" +
                                        "FROM final_screen_setting\r\n" +
                                        "LEFT JOIN document_erp_setting_final_screen_setting_link ON document_erp_setting_final_screen_setting_link.id_final_screen_setting = final_screen_setting.id\r\n" +
                                        "WHERE final_screen_setting.id NOT IN (\r\n" +
                                            "SELECT DISTINCT final_screen_setting.id FROM final_screen_setting\r\n" +
                                            "LEFT JOIN document_erp_setting_final_screen_setting_link ON document_erp_setting_final_screen_setting_link.id_final_screen_setting = final_screen_setting.id\r\n" +
                                            "WHERE document_erp_setting_final_screen_setting_link.id_document_erp_setting = @id_document_erp_setting \r\n" +
                                            "AND final_screen_setting.id != @id_final_screen_setting_group_name AND final_screen_setting.id != @id_final_screen_setting_signature\r\n" +
                                        ")";

                command.Parameters.Clear();
                // The id arrives as a string and is bound as text, and SQL Server compares it with
                // the int column.
                command.Parameters.AddWithValue("@id_document_erp_setting", documentErpSettingId);
                // The enum values are cast to int so they are bound as int parameters.
                command.Parameters.AddWithValue("@id_final_screen_setting_group_name", (int)EnumFinalScreenSetting.GROUP_NAME);
                command.Parameters.AddWithValue("@id_final_screen_setting_signature", (int)EnumFinalScreenSetting.SIGNATURE);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        FinalScreenSetting finalScreenSetting = new FinalScreenSetting();
                        finalScreenSetting.id_final_screen_setting = DbCommHelper.GetIntFromReader(reader, "id");
                        finalScreenSetting.title = DbCommHelper.GetStringFromReader(reader, "title");
                        // allow_mandatory is true only when the column is 1.
                        finalScreenSetting.allow_mandatory = DbCommHelper.GetIntNullableFromReader(reader, "allow_mandatory") == 1;
                        finalScreenSettingList.Add(finalScreenSetting);
                    }
                }
            }

            catch (Exception ex)
            {
                // The error is logged and not rethrown; the caller gets the list as it stood.
                Serilog.Log.Error("GetUnlinkedFinalScreenSettings - error: " + ex.Message);
            }

            return finalScreenSettingList;
        }
        /// <summary>
        /// Adds one final-screen link and returns its new id, or -1 on error. Null mandatory and
        /// edit flags are stored as false, and insert_date uses the server's local time.
        /// </summary>
        public int InsertIntoDocumentErpSettingFinalScreenSettingLink(FinalScreenSetting finalScreenSetting, SqlCommand command)
        {
            try
            {
                // OUTPUT INSERTED.id returns the new link id as the scalar result.
                command.CommandText = "INSERT INTO document_erp_setting_final_screen_setting_link (id_document_erp_setting, id_final_screen_setting, is_mandatory, allow_edit, display_order, insert_date)\r\n" +
                                        "OUTPUT INSERTED.id\r\n" +
                                        "VALUES (@id_document_erp_setting, @id_final_screen_setting, @is_mandatory, @allow_edit, @display_order, @insert_date)";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", finalScreenSetting.id_document_erp_setting);
                command.Parameters.AddWithValue("@id_final_screen_setting", finalScreenSetting.id_final_screen_setting);
                // A null is_mandatory is bound as false, so the column is never NULL from this
                // insert.
                command.Parameters.AddWithValue("@is_mandatory", finalScreenSetting.is_mandatory.HasValue ? finalScreenSetting.is_mandatory : false);
                command.Parameters.AddWithValue("@allow_edit", finalScreenSetting.allow_edit.HasValue ? finalScreenSetting.allow_edit : false);
                // display_order is bound unchanged; no ordering is worked out here.
                command.Parameters.AddWithValue("@display_order", finalScreenSetting.display_order);
                command.Parameters.AddWithValue("@insert_date", DateTime.Now);
                // Convert.ToInt32 turns the OUTPUT value into the int id that is returned.
                return Convert.ToInt32(command.ExecuteScalar());
            }

            catch (Exception ex)
            {
                Serilog.Log.Error("InsertIntoDocumentErpSettingFinalScreenSettingLink - error: " + ex.Message);
            }

            // -1 is reached only through the catch block, so it signals a failure.
            return -1;
        }

        /// <summary>
        /// Deletes one link. All three keys must match, so a link id that belongs to another
        /// document type deletes nothing and still returns true.
        /// </summary>
        public bool DeleteFromDocumentErpSettingFinalScreenSettingLink(FinalScreenSetting finalScreenSetting, SqlCommand command)
        {
            try
            {
                // All three keys are in the WHERE clause, so the link id alone is not enough to
                // delete a row.
                command.CommandText = "DELETE FROM document_erp_setting_final_screen_setting_link \r\n" +
                                        "WHERE id_document_erp_setting = @id_document_erp_setting AND id_final_screen_setting = @id_final_screen_setting\r\n" +
                                        "AND id = @id_document_erp_setting_final_screen_setting_link";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", finalScreenSetting.id_document_erp_setting);
                command.Parameters.AddWithValue("@id_final_screen_setting", finalScreenSetting.id_final_screen_setting);
                command.Parameters.AddWithValue("@id_document_erp_setting_final_screen_setting_link", finalScreenSetting.id_document_erp_setting_final_screen_setting_link);

                // The number of affected rows is not checked.
                command.ExecuteNonQuery();
                return true;

            }

            catch (Exception ex)
            {
                Serilog.Log.Error("DeleteFromDocumentErpSettingFinalScreenSettingLink - error: " + ex.Message);
            }

            // Reached only after an exception.
            return false;
        }

        /// <summary>
        /// Updates the flags, order, group name and signature type of each link. The first failure
        /// stops the loop and returns false, and earlier updates are not undone here.
        /// </summary>
        public bool UpdateDocumentErpSettingFinalScreenSettingLink(List<FinalScreenSetting> finalScreenSettingList, SqlCommand command)
        {
            try
            {
                // An empty list runs nothing and returns true.
                foreach (FinalScreenSetting finalScreenSetting in finalScreenSettingList)
                {
                    // Each update also needs all three keys to match, as the delete does.
                    command.CommandText = "UPDATE document_erp_setting_final_screen_setting_link \r\n" +
                                            "SET is_mandatory = @is_mandatory, allow_edit = @allow_edit, display_order = @display_order, group_name = @group_name, id_signature_type = @id_signature_type\r\n" +
                                            "WHERE id_document_erp_setting = @id_document_erp_setting AND id_final_screen_setting = @id_final_screen_setting \r\n" +
                                            "AND id = @id_document_erp_setting_final_screen_setting_link";


                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_erp_setting", finalScreenSetting.id_document_erp_setting);
                    command.Parameters.AddWithValue("@id_final_screen_setting", finalScreenSetting.id_final_screen_setting);
                    command.Parameters.AddWithValue("@id_document_erp_setting_final_screen_setting_link", finalScreenSetting.id_document_erp_setting_final_screen_setting_link);
                    // Null flags are written as false, as in the insert.
                    command.Parameters.AddWithValue("@is_mandatory", finalScreenSetting.is_mandatory.HasValue ? finalScreenSetting.is_mandatory : false);
                    command.Parameters.AddWithValue("@allow_edit", finalScreenSetting.allow_edit.HasValue ? finalScreenSetting.allow_edit : false);
                    command.Parameters.AddWithValue("@display_order", finalScreenSetting.display_order);
                    // A null group name or signature type clears that column to NULL.
                    command.Parameters.AddWithValue("@group_name", finalScreenSetting.group_name != null ? (object)finalScreenSetting.group_name : DBNull.Value);
                    command.Parameters.AddWithValue("@id_signature_type", finalScreenSetting.id_signature_type != null ? (object)finalScreenSetting.id_signature_type : DBNull.Value);
                    command.ExecuteNonQuery();
                }
                // Reached only when every link has been updated without an exception.
                return true;
            }

            catch (Exception ex)
            {
                Serilog.Log.Error("UpdateDocumentErpSettingFinalScreenSettingLink - error: " + ex.Message);
            }

            // Reached only through the catch block.
            return false;
        }


        /// <summary>
        /// Returns this document type's final-screen links in display order. allow_edit is null for
        /// GROUP_NAME and is_mandatory is null where the setting does not allow mandatory, so
        /// callers can tell "not applicable" from false.
        /// </summary>
        public List<FinalScreenSetting> GetLinkedFinalScreenSettings(string documentErpSettingId, SqlCommand command)
        {
            List<FinalScreenSetting> finalScreenSettingList = new List<FinalScreenSetting>();

            try
            {
                // Rows are sorted by display_order, so the list comes back in the order the final
                // screen shows them.
                command.CommandText = "SELECT id_document_erp_setting, id_final_screen_setting, is_mandatory, allow_edit, display_order, insert_date, \r\n" +
                                        "final_screen_setting.title, final_screen_setting.allow_mandatory, document_erp_setting_final_screen_setting_link.id, group_name, id_signature_type\r\n" +
                                        "FROM document_erp_setting_final_screen_setting_link\r\n" +
                                        "LEFT JOIN final_screen_setting ON document_erp_setting_final_screen_setting_link.id_final_screen_setting = final_screen_setting.id\r\n" +
                                        "WHERE document_erp_setting_final_screen_setting_link.id_document_erp_setting = @id_document_erp_setting\r\n" +
                                        "ORDER BY document_erp_setting_final_screen_setting_link.display_order ASC";

                command.Parameters.Clear();
                // The id is bound as a string, as in the other final-screen queries.
                command.Parameters.AddWithValue("@id_document_erp_setting", documentErpSettingId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        FinalScreenSetting finalScreenSetting = new FinalScreenSetting();
                        finalScreenSetting.id_final_screen_setting = DbCommHelper.GetIntFromReader(reader, "id_final_screen_setting");
                        finalScreenSetting.id_document_erp_setting_final_screen_setting_link = DbCommHelper.GetIntFromReader(reader, "id");
                        finalScreenSetting.title = DbCommHelper.GetStringFromReader(reader, "title");
                        // allow_mandatory is read with the int helper and compared with 1.
                        finalScreenSetting.allow_mandatory = DbCommHelper.GetIntFromReader(reader, "allow_mandatory") == 1 ? true : false;
                        finalScreenSetting.id_document_erp_setting = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting");
                        // For GROUP_NAME allow_edit is null. For every other setting it is true
                        // only when the column is 1.
                        finalScreenSetting.allow_edit = finalScreenSetting.id_final_screen_setting == (int)EnumFinalScreenSetting.GROUP_NAME ? (bool?)null : DbCommHelper.GetIntFromReader(reader, "allow_edit") == 1 ? true : false;
                        finalScreenSetting.display_order = DbCommHelper.GetIntFromReader(reader, "display_order");
                        finalScreenSetting.insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date");
                        finalScreenSetting.group_name = DbCommHelper.GetStringFromReader(reader, "group_name");
                        // is_mandatory is filled only when the setting allows mandatory. For
                        // example, allow_mandatory 0 gives null, and allow_mandatory 1 with
                        // is_mandatory 1 gives true.
                        finalScreenSetting.is_mandatory = finalScreenSetting.allow_mandatory == true ? (bool?)(DbCommHelper.GetIntFromReader(reader, "is_mandatory") == 1 ? true : false) : (bool?)null;
                        // The signature type stays nullable, so "none" is kept apart from 0.
                        finalScreenSetting.id_signature_type = DbCommHelper.GetIntNullableFromReader(reader, "id_signature_type");
                        finalScreenSettingList.Add(finalScreenSetting);
                    }
                }

                // Custom-field entries show the user-defined field name as their title, so the
                // name settings are read only when such an entry is linked.
                if (finalScreenSettingList.Find(item => item.id_final_screen_setting == (int)EnumFinalScreenSetting.CUSTOM_FIELD_1 || item.id_final_screen_setting == (int)EnumFinalScreenSetting.CUSTOM_FIELD_2) != null)
                {
                    // Only the two name types are fetched, for this document only.
                    command.CommandText = "SELECT id_setting_type, string_value FROM document_setting \r\n" +
                                            "WHERE id_document_erp_setting = @id_document_erp_setting\r\n" +
                                            "AND id_setting_type IN (@custom_field_1_name, @custom_field_2_name)";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_erp_setting", documentErpSettingId);
                    // The name types are bound as parameters, not written into the SQL text.
                    command.Parameters.AddWithValue("@custom_field_1_name", EnumErpSettingType.CUSTOM_FIELD_1_NAME);
                    command.Parameters.AddWithValue("@custom_field_2_name", EnumErpSettingType.CUSTOM_FIELD_2_NAME);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int id_setting_type = DbCommHelper.GetIntFromReader(reader, "id_setting_type");
                            // string_value holds the user-defined field name.
                            string string_value = DbCommHelper.GetStringFromReader(reader, "string_value");

                            // A -1 here is the value the reader helper gives for a column it could
                            // not read, which is taken to mean no usable setting type.
                            if (id_setting_type != -1)
                            {
                                if (id_setting_type == EnumErpSettingType.CUSTOM_FIELD_1_NAME)
                                {
                                    // Find returns null when that entry is not linked, and the
                                    // null checks below then skip it.
                                    FinalScreenSetting customFieldItem1 = finalScreenSettingList.Find(item => item.id_final_screen_setting == (int)EnumFinalScreenSetting.CUSTOM_FIELD_1);
                                    // The obligatory-date entry of a custom field takes the same
                                    // title as the field itself.
                                    FinalScreenSetting customFieldItem2 = finalScreenSettingList.Find(item => item.id_final_screen_setting == (int)EnumFinalScreenSetting.CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION);

                                    // The title from final_screen_setting is replaced by the
                                    // custom name.
                                    if (customFieldItem1 != null)
                                        customFieldItem1.title = string_value;
                                    if (customFieldItem2 != null)
                                        customFieldItem2.title = string_value;
                                }

                                else if (id_setting_type == EnumErpSettingType.CUSTOM_FIELD_2_NAME)
                                {
                                    // Field 2 follows the same pattern as field 1 with its own
                                    // entries.
                                    FinalScreenSetting customFieldItem1 = finalScreenSettingList.Find(item => item.id_final_screen_setting == (int)EnumFinalScreenSetting.CUSTOM_FIELD_2);
                                    FinalScreenSetting customFieldItem2 = finalScreenSettingList.Find(item => item.id_final_screen_setting == (int)EnumFinalScreenSetting.CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION);

                                    if (customFieldItem1 != null)
                                        customFieldItem1.title = string_value;
                                    if (customFieldItem2 != null)
                                        customFieldItem2.title = string_value;
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // On error the list may hold rows without custom-field titles.
                Serilog.Log.Error("GetLinkedFinalScreenSettings - error: " + ex.Message);
            }

            // The list is returned even after an error, with whatever it held at that point.
            return finalScreenSettingList;
        }

        /// <summary>
        /// Upserts one filter setting per (document type, filter). Null values are stored as NULL.
        /// It returns false on error after logging.
        /// </summary>
        public bool updateFilterSetting(FilterSetting filterSetting, SqlCommand command)
        {
            try
            {
                // The MERGE is keyed on document and filter. OUTPUT INSERTED.id is produced but
                // discarded by ExecuteNonQuery below.
                command.CommandText = "MERGE document_erp_setting_filter_setting_link AS target \r\n" +
                                        "USING (VALUES (@id_document_erp_setting, @id_filter_setting, @is_enabled, @int_value, @string_value, @decimal_value, @boolean_value, @json_value)) \r\n" +
                                        "AS source (id_document_erp_setting, id_filter_setting, is_enabled, int_value, string_value, decimal_value, boolean_value, json_value) \r\n" +
                                        "ON target.id_document_erp_setting = source.id_document_erp_setting AND target.id_filter_setting = source.id_filter_setting\r\n" +
                                        "WHEN MATCHED THEN \r\n" +
                                            "UPDATE SET target.is_enabled = source.is_enabled, target.int_value = source.int_value, target.string_value = source.string_value, target.decimal_value = source.decimal_value, \r\n" +
                                            "target.boolean_value = source.boolean_value, target.json_value = source.json_value \r\n" +
                                        "WHEN NOT MATCHED THEN \r\n" +
                                            "INSERT (id_document_erp_setting, id_filter_setting, is_enabled, int_value, string_value, decimal_value, boolean_value, json_value) \r\n" +
                                            "VALUES (source.id_document_erp_setting, source.id_filter_setting, source.is_enabled, source.int_value, source.string_value, source.decimal_value, \r\n" +
                                                    "source.boolean_value, source.json_value) \r\n" +
                                        "OUTPUT INSERTED.id; ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", filterSetting.id_document_erp_setting);
                command.Parameters.AddWithValue("@id_filter_setting", filterSetting.id_filter_setting);
                // is_enabled is bound directly. The value columns that follow are bound as DBNull
                // when null.
                command.Parameters.AddWithValue("@is_enabled", filterSetting.is_enabled);
                command.Parameters.AddWithValue("@int_value", filterSetting.int_value != null ? (object)filterSetting.int_value : DBNull.Value);
                command.Parameters.AddWithValue("@string_value", filterSetting.string_value != null ? (object)filterSetting.string_value : DBNull.Value);
                command.Parameters.AddWithValue("@decimal_value", filterSetting.decimal_value != null ? (object)filterSetting.decimal_value : DBNull.Value);
                command.Parameters.AddWithValue("@boolean_value", filterSetting.boolean_value != null ? (object)filterSetting.boolean_value : DBNull.Value);
                command.Parameters.AddWithValue("@json_value", filterSetting.json_value != null ? (object)filterSetting.json_value : DBNull.Value);

                // The number of affected rows and the OUTPUT id are not read.
                command.ExecuteNonQuery();
                return true;
            }

            catch (Exception ex)
            {
                // The error is logged and false is returned.
                Serilog.Log.Error("updateFilterSetting - error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns every preset delivery title. workerId is used only in the error log.
        /// </summary>
        public List<ResponsePresetTitle> getPresetTitleData(int workerId, SqlCommand command)
        {
            // Empty on error or when the table has no rows.
            List<ResponsePresetTitle> responsePresetTitleDataList = new List<ResponsePresetTitle>();

            try
            {
                // No WHERE clause is used, so every title is returned, whoever added it.
                command.CommandText = "SELECT id, title, insert_datetime\r\n" +
                                        "FROM proof_of_delivery_preset_title";

                // Clears parameters left from an earlier statement; this query takes none.
                command.Parameters.Clear();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ResponsePresetTitle responsePresetTitle = new ResponsePresetTitle();
                        responsePresetTitle.Id = DbCommHelper.GetIntFromReader(reader, "id");
                        responsePresetTitle.Title = DbCommHelper.GetStringFromReader(reader, "title");
                        // insert_datetime also changes on update, because updatePresetTitle sets
                        // it to GETDATE().
                        responsePresetTitle.Insert_datetime = DbCommHelper.GetDateTimeFromReader(reader, "insert_datetime");
                        responsePresetTitleDataList.Add(responsePresetTitle);
                    }
                }
            }

            catch (Exception ex)
            {
                // workerId appears only in this log line.
                Serilog.Log.Error(String.Format("getPresetTitleData - User ID: {0}, error: ", workerId) + ex.Message);
            }

            return responsePresetTitleDataList;
        }

        /// <summary>
        /// Stores a new title with the server's current time. The log text names updatePresetTitle.
        /// </summary>
        public bool insertPresetTitle(ResponsePresetTitle responsePresetTitle, int workerId, SqlCommand command)
        {
            try
            {
                // The log entry is written before the insert, so it is recorded even if the insert
                // fails.
                Serilog.Log.Information(String.Format("updatePresetTitle -> User ID: {0}, dodal naziv: {1}", workerId, responsePresetTitle.Title));

                // GETDATE() uses the database server's clock rather than the web server's.
                command.CommandText = "INSERT INTO proof_of_delivery_preset_title (title, insert_datetime) VALUES (@title, GETDATE())";

                command.Parameters.Clear();
                // The title is bound without a null check.
                command.Parameters.AddWithValue("@title", responsePresetTitle.Title);

                // ExecuteNonQuery runs the INSERT and leaves no reader open on the connection.
                command.ExecuteNonQuery();

                // true means the INSERT ran without an exception.
                return true;
            }

            catch (Exception ex)
            {
                // The error is logged with the user id, and false is returned.
                Serilog.Log.Error(String.Format("insertPresetTitle - User ID: {0}, error: ", workerId) + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Renames one preset title by id and resets its timestamp to the server's current time. It
        /// logs before writing and returns false after logging on any error.
        /// </summary>
        public bool updatePresetTitle(ResponsePresetTitle responsePresetTitle, int workerId, SqlCommand command)
        {
            try
            {
                // The log line records the id and the new title before the UPDATE runs.
                Serilog.Log.Information(String.Format("updatePresetTitle -> User ID: {0}, PresetTitle ID: {1}, posodobil naziv na: {2}", workerId, responsePresetTitle.Id, responsePresetTitle.Title));

                // insert_datetime is overwritten, so after an update it holds the time of the last
                // change.
                command.CommandText = "UPDATE proof_of_delivery_preset_title SET title = @title, insert_datetime = GETDATE() WHERE id = @id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@title", responsePresetTitle.Title);
                // An id that matches no row updates nothing and still returns true.
                command.Parameters.AddWithValue("@id", responsePresetTitle.Id);

                // Same as the insert: no reader is left open on the connection.
                command.ExecuteNonQuery();

                return true;
            }

            catch (Exception ex)
            {
                Serilog.Log.Error(String.Format("updatePresetTitle - User ID: {0}, error: ", workerId) + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Deletes each listed title by id, logging each one first. It stops at the first error and
        /// returns false.
        /// </summary>
        public bool deletePresetTitle(List<ResponsePresetTitle> responsePresetTitleList, int workerId, SqlCommand command)
        {
            try
            {
                // Each title is logged and deleted in turn, so an error partway leaves the earlier
                // titles deleted.
                foreach (ResponsePresetTitle responsePresetTitle in responsePresetTitleList)
                {
                    Serilog.Log.Information(String.Format("updatePresetTitle -> User ID: {0}, PresetTitle ID: {1}, izbrisal naziv: {2}", workerId, responsePresetTitle.Id, responsePresetTitle.Title));

                    // Deletes by id only; the title in the item is used just for logging.
                    command.CommandText = "DELETE FROM proof_of_delivery_preset_title WHERE id = @id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", responsePresetTitle.Id);

                    command.ExecuteNonQuery();
                }

                // Also returned for an empty list, where no statement runs.
                return true;
            }

            catch (Exception ex)
            {
                // Logged with the user id, and false is returned.
                Serilog.Log.Error(String.Format("deletePresetTitle - User ID: {0}, error: ", workerId) + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns every filter setting linked to one document ERP setting, with its value columns.
        /// Errors are logged, and a partial or empty list is returned.
        /// </summary>
        public List<FilterSetting> getFilterSettings(string documentErpSettingId, SqlCommand command)
        {
            List<FilterSetting> filterSettingList = new List<FilterSetting>();

            try
            {
                // Only this document's links are read, in no particular order.
                command.CommandText = "SELECT id, id_document_erp_setting, id_filter_setting, is_enabled, int_value, string_value, decimal_value, boolean_value, json_value\r\n" +
                                        "FROM document_erp_setting_filter_setting_link\r\n" +
                                        "WHERE id_document_erp_setting = @id_document_erp_setting";

                command.Parameters.Clear();
                // The id arrives as a string and is bound as text.
                command.Parameters.AddWithValue("@id_document_erp_setting", documentErpSettingId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        FilterSetting filterSetting = new FilterSetting();
                        filterSetting.id = DbCommHelper.GetIntFromReader(reader, "id");
                        filterSetting.id_document_erp_setting = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting");
                        filterSetting.id_filter_setting = DbCommHelper.GetIntFromReader(reader, "id_filter_setting");
                        // is_enabled and boolean_value are read with the boolean helper, while the
                        // other value columns stay nullable.
                        filterSetting.is_enabled = DbCommHelper.GetBooleanFromReader(reader, "is_enabled");
                        filterSetting.int_value = DbCommHelper.GetIntNullableFromReader(reader, "int_value");
                        filterSetting.string_value = DbCommHelper.GetStringFromReader(reader, "string_value");
                        filterSetting.decimal_value = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value");
                        filterSetting.boolean_value = DbCommHelper.GetBooleanFromReader(reader, "boolean_value");
                        filterSetting.json_value = DbCommHelper.GetStringFromReader(reader, "json_value");
                        filterSettingList.Add(filterSetting);
                    }
                }
            }

            catch (Exception ex)
            {
                // Logged without rethrowing; the list read so far is returned.
                Serilog.Log.Error("getFilterSettings - error: " + ex.Message);
            }

            return filterSettingList;
        }

        /// <summary>
        /// Looks up the document type of a document head through its ERP setting. Returns null if
        /// the head or any joined row is missing, because the joins are inner joins.
        /// </summary>
        public DocumentType GetDocumentType(SqlCommand command, int document_head_id)
        {
            // The inner joins drop the row when either the ERP setting or the document type is
            // missing, and the method then returns null.
            command.CommandText = "SELECT dt.id, dt.description, dt.customer_required, dt.location_from_required, dt.location_to_required " +
                                    " FROM document_head dh " +
                                    " JOIN document_erp_setting des ON dh.id_document_erp_setting = des.id " +
                                    " JOIN document_type dt ON des.id_document_type = dt.id " +
                                    " WHERE dh.id = @document_head_id ";

            command.Parameters.Clear();
            // The head id is bound as an int parameter.
            command.Parameters.AddWithValue("@document_head_id", document_head_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // At most one row is read; a head id identifies a single document head.
                if (reader.Read())
                {
                    DocumentType documentType = new DocumentType();
                    documentType.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    documentType.Description = DbCommHelper.GetStringFromReader(reader, "description");
                    // Each required flag is true only when its column is 1.
                    documentType.Customer_required = DbCommHelper.GetIntNullableFromReader(reader, "customer_required") == 1;
                    documentType.Location_from_required = DbCommHelper.GetIntNullableFromReader(reader, "location_from_required") == 1;
                    documentType.Location_to_required = DbCommHelper.GetIntNullableFromReader(reader, "location_to_required") == 1;
                    return documentType;
                }
            }
            // Also the result when the head id does not exist.
            return null;
        }

        /// <summary>
        /// Same as GetDocumentType, starting from a picking head.
        /// </summary>
        public DocumentType GetPickingDocumentType(SqlCommand command, int picking_head_id)
        {
            // The same query as GetDocumentType, reached through picking_head instead of
            // document_head.
            command.CommandText = "SELECT dt.id, dt.description, dt.customer_required, dt.location_from_required, dt.location_to_required " +
                                    " FROM picking_head ph " +
                                    " JOIN document_erp_setting des ON ph.id_document_erp_setting = des.id " +
                                    " JOIN document_type dt ON des.id_document_type = dt.id " +
                                    " WHERE ph.id = @picking_head_id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_head_id", picking_head_id);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    DocumentType documentType = new DocumentType();
                    documentType.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    documentType.Description = DbCommHelper.GetStringFromReader(reader, "description");
                    documentType.Customer_required = DbCommHelper.GetIntNullableFromReader(reader, "customer_required") == 1;
                    documentType.Location_from_required = DbCommHelper.GetIntNullableFromReader(reader, "location_from_required") == 1;
                    documentType.Location_to_required = DbCommHelper.GetIntNullableFromReader(reader, "location_to_required") == 1;
                    return documentType;
                }
            }
            // Null when the picking head or its joined rows are missing.
            return null;
        }

        /// <summary>
        /// Creates a new document ERP setting, generating a WMS mask when none is given. The next
        /// id is taken as MAX(id) + 1, so two concurrent creations outside a serialising
        /// transaction can pick the same id. The settings are saved through
        /// updateWmsDocumentSetting afterwards.
        /// </summary>
        public Document CreateNewWmsDocument(SqlCommand command, Document document, int userId, string erpType)
        {
            // wms_mask must not be null here, or Trim throws.
            if (document.wms_mask.Trim() == "")
            {
                // A blank mask is replaced by a generated one, which is unique by its first three
                // characters among stored masks.
                document.wms_mask = getNewDocumentMask(command, document);
            }

            // The transaction id is fetched before the insert and stored in the new row's idt
            // column.
            long idt = CommonFunctions.GetTransactionId(document.worker_id, command);

            // COALESCE makes the first id 1 on an empty table. For example, with a highest id of
            // 41 the next id is 42.
            command.CommandText = "SELECT COALESCE(MAX(id), 0) + 1 FROM document_erp_setting";

            // The reader is closed before the INSERT below runs on the same command.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // Convert.ToInt16 limits the id to 32767 and throws OverflowException above
                    // that.
                    document.erp_setting_id = (int)Convert.ToInt16(reader[0]);
                }
            }

            // The id is written explicitly from the value computed above, not generated by the
            // database.
            command.CommandText = "INSERT INTO document_erp_setting " +
                                    "(id, erp_document_type, id_document_type, title, wms_mask, last_used_wms_num, last_used_erp_num, id_status, idt) " +
                                    "VALUES (@id, @erp_document_type, @id_document_type, @title, @wms_mask, @last_used_wms_num, @last_used_erp_num, @id_status, @idt)";

            // The parameters are not cleared first, so any left over from getNewDocumentMask or
            // GetTransactionId stay on the command beside these ones.
            command.Parameters.AddWithValue("id", document.erp_setting_id);
            // erp_document_type and title are bound without null checks, unlike in
            // updateWmsDocumentSetting.
            command.Parameters.AddWithValue("erp_document_type", document.erp_document_type);
            command.Parameters.AddWithValue("id_document_type", document.document_type_id);
            command.Parameters.AddWithValue("title", document.title);
            command.Parameters.AddWithValue("wms_mask", document.wms_mask);
            command.Parameters.AddWithValue("last_used_wms_num", document.last_used_wms_num);
            command.Parameters.AddWithValue("last_used_erp_num", document.last_used_erp_num);
            command.Parameters.AddWithValue("id_status", document.id_status);
            command.Parameters.AddWithValue("idt", idt);

            // After this insert the new row exists, and updateWmsDocumentSetting then updates its
            // title and type again and saves the settings.
            command.ExecuteNonQuery();

            // Settings that still carry id_document_erp_setting = -1 are bound to the new id
            // inside this call.
            updateWmsDocumentSetting(command, document, userId, erpType);

            // The same Document object is returned, now with erp_setting_id and wms_mask filled
            // in.
            return document;
        }

        /// <summary>
        /// Builds an 11-character mask that is unique by its first three characters. It starts from
        /// the ERP type's first three characters. While a stored mask starts with the candidate, it
        /// moves on to the type's first one or two characters plus the next entry of maskCharArray.
        /// Once a third character of 'Z' has been reached, it switches to random three-character
        /// codes. The result is padded to 11 characters: with '0' up to three, then with 'X'. For
        /// example, "PR" plus 'A' gives "PRAXXXXXXXX", and a one-letter type "P" with no clash
        /// gives "P0XXXXXXXXX".
        /// </summary>
        private string getNewDocumentMask(SqlCommand command, Document document)
        {
            // wmsMask holds the current candidate prefix, and later the padded result.
            string wmsMask = "";
            // Once set, every later clash produces a random three-character code instead of the
            // next character from the array.
            bool changeTwoLetter = false;
            // The final mask is always padded up to this length.
            int docMaskLength = 11;
            // Starts true so the loop body runs at least once.
            bool isMaskShorter = true;
            // These are the characters used both for sequential third characters and for random
            // codes. 'Z' is the last entry, and it is what switches to random codes.
            char[] maskCharArray = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'R', 'S', 'T', 'U', 'V', 'Z' };
            // index is the position in maskCharArray used for the next sequential candidate. It
            // only grows, so a prefix is never tried twice.
            int index = 0;

            try
            {
                // Worked example: "PRODAJA" gives the starting candidate "PRO"; a type of three
                // characters or fewer is used whole.
                wmsMask = document.erp_document_type.Length > 3 ? document.erp_document_type.Substring(0, 3) : document.erp_document_type;
                while (isMaskShorter)
                {
                    // The loop runs again only if this round's query still found a mask with the
                    // candidate prefix.
                    isMaskShorter = false;
                    command.Parameters.Clear();
                    // SUBSTRING(x, 0, 4) in SQL Server returns the first three characters.
                    command.CommandText = " SELECT SUBSTRING(wms_mask, 0, 4) AS wms_mask FROM document_erp_setting WHERE wms_mask LIKE @wms_mask_pattern ";
                    // The pattern matches every stored mask that starts with the candidate.
                    command.Parameters.AddWithValue("@wms_mask_pattern", wmsMask + "%");
                    // The stored prefix is read for every row, but the next candidate is built
                    // from the document's ERP type.
                    string maskFromDb = null;
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Any matching row means the candidate clashes, so another round will
                            // query the new candidate.
                            isMaskShorter = true;
                            // A NULL stored mask becomes null.
                            maskFromDb = reader["wms_mask"] != DBNull.Value ? Convert.ToString(reader["wms_mask"]) : null;
                            // Substring(2) is the tail from the third character on, which equals
                            // "Z" only for a three-character candidate ending in Z.
                            if ((wmsMask.Length >= 3 && wmsMask.Substring(2) == "Z") || changeTwoLetter)
                            {
                                changeTwoLetter = true;
                                // A new Random is created for each row. Instances created in quick
                                // succession on .NET Framework share a time-based seed and can
                                // produce the same code.
                                Random random = new Random();
                                int randomValue = 0;
                                wmsMask = "";
                                for (int d = 0; d < 3; d++)
                                {
                                    randomValue = random.Next(maskCharArray.Length);
                                    wmsMask += maskCharArray[randomValue].ToString();
                                }
                            }

                            else
                            {
                                // For a one-character type, the candidate is that character plus
                                // the next array entry, such as "P0", then "P1".
                                if (document.erp_document_type.Length == 1)
                                {
                                    wmsMask = document.erp_document_type + maskCharArray[index];
                                }
                                else if (document.erp_document_type.Length >= 2)
                                {
                                    // For longer types, the first two characters are combined with
                                    // the array entry. The candidate moves one step per matching
                                    // row, so three rows matching "PRO" leave "PR2" for the next
                                    // round.
                                    wmsMask = document.erp_document_type.Substring(0, 2) + maskCharArray[index];
                                }
                                // Because index is never reset, a later round continues from where
                                // the previous one stopped.
                                index++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Padding continues until the mask is 11 characters long.
            while (wmsMask.Length < docMaskLength)
            {
                // Short candidates are first filled with '0' to three characters, and only then
                // with 'X'. For example, "P" becomes "P00XXXXXXXX".
                if (wmsMask.Length < 3)
                {
                    wmsMask = wmsMask + "0";
                }
                else
                {
                    wmsMask = wmsMask + "X";
                }
            }

            // The result is "PR2XXXXXXXX" in the worked example above.
            return wmsMask;
        }

        /// <summary>
        /// Deletes a document ERP setting and its dependent rows in one transaction. It returns
        /// false without deleting when the id is unknown or the type is still in use: for
        /// picking-order types, by a picking head or a picking link; otherwise by a document or
        /// inventory head. Errors roll back and are rethrown.
        /// </summary>
        public bool DeleteDocumentErpSetting(string connectionString, int erp_setting_id, int user_id)
        {
            // The method opens its own connection, so the checks and deletes share this
            // transaction alone.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            // The title is read only for ordinary document types. For
                            // picking-order types the log line shows an empty title.
                            string doc_title = "";
                            command.Connection = connection;
                            command.Transaction = transaction;

                            // The document type decides which set of usage checks applies.
                            command.CommandText = "select id_document_type From document_erp_setting where id = @id_document_erp_setting ";

                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_document_erp_setting", erp_setting_id);

                            // ExecuteScalar returns null when no row has this id.
                            object id_doc_type = command.ExecuteScalar();

                            // Commit here ends a transaction that has only run reads.
                            if (id_doc_type == null || id_doc_type == DBNull.Value)
                            {
                                transaction.Commit();
                                return false;
                            }

                            // Types in this set are treated as picking-order settings. They are
                            // blocked if any picking head uses them or if any document type links
                            // to them as its picking order.
                            if (EnumDocumentTypeSelector.DOCUMENT_TYPES_THAT_CAN_NOT_BE_USED_ON_ANDROID.Contains(Convert.ToInt32(id_doc_type)))
                            {
                                // Any picking head that uses this setting blocks the delete.
                                command.CommandText = "SELECT TOP 1 id FROM picking_head WHERE id_document_erp_setting = @id_document_erp_setting ";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("id_document_erp_setting", erp_setting_id);
                                // The TOP 1 query only needs to know whether a row exists, so the
                                // first Read is enough.
                                using (SqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        transaction.Commit();
                                        return false;
                                    }
                                }
                                // Any document type that names this setting as its picking order
                                // also blocks the delete.
                                command.CommandText = "SELECT TOP 1 id_picking_erp_setting FROM picking_erp_setting_link WHERE id_picking_erp_setting = @id_picking_erp_setting ";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("id_picking_erp_setting", erp_setting_id);
                                using (SqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        transaction.Commit();
                                        return false;
                                    }
                                }
                            }

                            else
                            {
                                // The title is fetched only so it can appear in the log line
                                // below.
                                command.CommandText = "SELECT title FROM document_erp_setting WHERE id = @id ";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("id", erp_setting_id);
                                using (SqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        doc_title = DbCommHelper.GetStringFromReader(reader, "title");
                                    }
                                }
                                // Any document head that uses this setting blocks the delete.
                                command.CommandText = "SELECT TOP 1 id FROM document_head WHERE id_document_erp_setting = @id_document_erp_setting ";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("id_document_erp_setting", erp_setting_id);
                                using (SqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        transaction.Commit();
                                        return false;
                                    }
                                }
                                // Any inventory head that uses this setting blocks the delete too.
                                command.CommandText = "SELECT TOP 1 id FROM inventory_head WHERE id_document_erp_setting = @id_document_erp_setting ";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("id_document_erp_setting", erp_setting_id);
                                using (SqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        transaction.Commit();
                                        return false;
                                    }
                                }
                                // Rows in worker_document and the outgoing picking links are
                                // removed before the parent row, for ordinary document types only.
                                command.CommandText = "DELETE FROM worker_document WHERE id_document_erp_setting = @id_document_erp_setting ";
                                // The worker assignments for this document type are removed.
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("id_document_erp_setting", erp_setting_id);
                                command.ExecuteNonQuery();
                                // Links from this document type to picking orders are removed.
                                // Links from other types to it are not touched here.
                                command.CommandText = "DELETE FROM picking_erp_setting_link WHERE id_document_erp_setting = @id_document_erp_setting ";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("id_document_erp_setting", erp_setting_id);
                                command.ExecuteNonQuery();
                            }

                            // The settings go before document_erp_setting, since they reference
                            // it.
                            command.CommandText = "DELETE FROM document_setting WHERE id_document_erp_setting = @id_document_erp_setting ";
                            // All option rows of the setting are removed in one statement.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_document_erp_setting", erp_setting_id);
                            command.ExecuteNonQuery();

                            // The parent row goes last, after the rows that refer to it.
                            command.CommandText = "DELETE FROM document_erp_setting WHERE id = @id ";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id", erp_setting_id);
                            command.ExecuteNonQuery();

                            // The log line records the title, the id and the user after both
                            // deletes have run.
                            Serilog.Log.Information(string.Format("DeleteDocumentErpSetting -> Brisanje dokumenta naziv: {0}, id: {1}, uporabnik: {2}", doc_title, erp_setting_id, user_id));
                            // Commit is followed by a return of true only when everything above
                            // succeeded.
                            transaction.Commit();
                            return true;
                        }
                    }

                    catch (Exception ex)
                    {
                        if (transaction.Connection != null)
                            transaction.Rollback();
                        // After the rollback the exception is rethrown, so callers see the failure
                        // rather than a false result.
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// True when no picking head uses this setting and no document type links to it as a
        /// picking order. These are the same checks DeleteDocumentErpSetting makes for
        /// picking-order types.
        /// </summary>
        public bool IsAllowedToDeleteOrderDocumentErpSetting(SqlCommand command, int erp_setting_id)
        {
            try
            {
                // The same picking_head check as in DeleteDocumentErpSetting, run on the caller's
                // command.
                command.CommandText = "SELECT TOP 1 id FROM picking_head WHERE id_document_erp_setting = @id_document_erp_setting ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("id_document_erp_setting", erp_setting_id);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The reader is disposed by the using block, even on this early return.
                        return false;
                    }
                }
                // The same picking-link check as in the delete method.
                command.CommandText = "SELECT TOP 1 id_picking_erp_setting FROM picking_erp_setting_link WHERE id_picking_erp_setting = @id_picking_erp_setting ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("id_picking_erp_setting", erp_setting_id);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return false;
                    }
                }
                // true means neither check found a row; nothing is deleted here.
                return true;
            }
            catch (Exception exception)
            {
                // The exception is rethrown to the caller.
                throw exception;
            }
        }

        /// <summary>
        /// Returns all GS1 application-identifier parser settings as a BindingList for UI binding.
        /// </summary>
        public BindingList<GS1ParserAiSetting> getGS1ParserAi(SqlCommand command)
        {
            // A BindingList is returned so that UI bindings are notified when items change.
            BindingList<GS1ParserAiSetting> ss = new BindingList<GS1ParserAiSetting>();
            command.Parameters.Clear();
            // SELECT * is used, and the reader picks the ai, name and active columns by name.
            command.CommandText = "SELECT * FROM gs1_parser_ai_setting";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Each row becomes one setting with its AI code, name and active flag.
                    GS1ParserAiSetting gs1ParserAi = new GS1ParserAiSetting
                    {
                        Ai = DbCommHelper.GetStringFromReader(reader, "ai"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Active = DbCommHelper.GetBooleanFromReader(reader, "active")
                    };
                    ss.Add(gs1ParserAi);
                }
            }
            // Empty when the table has no rows.
            return ss;
        }

        /// <summary>
        /// Sets the active flag of one AI by its code. It returns true even when no row matched.
        /// </summary>
        public bool updateGS1ParserAi(GS1ParserAiSetting gs1ParserAi, SqlCommand command)
        {
            // The AI code is the key, so every row with that code is updated.
            command.CommandText = "UPDATE gs1_parser_ai_setting SET active=@active WHERE ai=@ai";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@active", gs1ParserAi.Active);
            command.Parameters.AddWithValue("@ai", gs1ParserAi.Ai);

            command.ExecuteNonQuery();

            // The number of affected rows is not checked.
            return true;
        }

        /// <summary>
        /// Returns the refund links of one document type, each joined to the description of its
        /// target document setting. Errors are logged as fatal and give a partial or empty list.
        /// </summary>
        public BindingList<DocumentForRefund> getDocumentsForRefund(int idDocumentErpSetting, SqlCommand command)
        {
            // A BindingList, as in getGS1ParserAi.
            BindingList<DocumentForRefund> documentsForRefundList = new BindingList<DocumentForRefund>();

            try
            {
                // LEFT JOINs keep a refund row whose target setting or type is missing; those
                // columns then come back NULL.
                command.CommandText = "SELECT refund.id, refund.is_selected, refund.id_document_erp_setting, refund.id_document_erp_setting_order, document_erp_setting.erp_document_type, document_erp_setting.title,\r\n" +
                                        "document_erp_setting.id_document_type, document_type.description, document_erp_setting.id_status, refund.id_document_erp_setting_document\r\n" +
                                        "FROM refund\r\n" +
                                        "LEFT JOIN document_erp_setting ON document_erp_setting.id = refund.id_document_erp_setting_document\r\n" +
                                        "LEFT JOIN document_type on document_type.id = document_erp_setting.id_document_type\r\n" +
                                        "WHERE refund.id_document_erp_setting = @id_document_erp_setting";
                command.Parameters.Clear();
                // Filters by the owning document setting, bound as an int.
                command.Parameters.AddWithValue("@id_document_erp_setting", idDocumentErpSetting);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // id_document_erp_setting_order is read with the int helper, although
                        // saveDocumentsForRefund treats it as nullable.
                        DocumentForRefund doc = new DocumentForRefund
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            is_selected = DbCommHelper.GetBooleanFromReader(reader, "is_selected"),
                            id_document_erp_setting = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                            id_document_erp_setting_document = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting_document"),
                            id_document_erp_setting_order = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting_order"),
                            erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type"),
                            title = DbCommHelper.GetStringFromReader(reader, "title"),
                            document_type_id = DbCommHelper.GetIntFromReader(reader, "id_document_type"),
                            description = DbCommHelper.GetStringFromReader(reader, "description"),
                            id_status = DbCommHelper.GetIntFromReader(reader, "id_status")
                        };
                        documentsForRefundList.Add(doc);
                    }
                }
            }

            catch (Exception ex)
            {
                // Logged at Fatal level and not rethrown; the list read so far is returned.
                Serilog.Log.Fatal("getDocumentsForRefund -> error: " + ex.Message);
            }

            return documentsForRefundList;
        }

        /// <summary>
        /// Upserts refund links by id. Items with no order setting are skipped. An id that matches
        /// no row inserts a new one, and an existing row only updates its selection and order.
        /// </summary>
        public bool saveDocumentsForRefund(List<DocumentForRefund> documentsForRefundList, SqlCommand command)
        {
            try
            {
                foreach (DocumentForRefund item in documentsForRefundList)
                {
                    // Items without an order setting are neither saved nor removed.
                    if (item.id_document_erp_setting_order == null)
                        continue;

                    // WHEN MATCHED updates is_selected and the order only. The document and target
                    // settings of an existing refund row never change here.
                    command.CommandText = "MERGE refund AS target\r\n" +
                                            "USING (VALUES (@id, @is_selected, @id_document_erp_setting, @id_document_erp_setting_order, @id_document_erp_setting_document)) \r\n" +
                                                "AS source (id, is_selected, id_document_erp_setting, id_document_erp_setting_order, id_document_erp_setting_document)\r\n" +
                                            "ON (target.id = source.id)\r\n" +

                                            "WHEN MATCHED THEN\r\n" +
                                                "UPDATE SET target.is_selected = source.is_selected,\r\n" +
                                                           "target.id_document_erp_setting_order = source.id_document_erp_setting_order\r\n" +

                                            "WHEN NOT MATCHED BY TARGET THEN\r\n" +
                                                "INSERT (id_document_erp_setting, id_document_erp_setting_order, is_selected, id_document_erp_setting_document)\r\n" +
                                                "VALUES (source.id_document_erp_setting, source.id_document_erp_setting_order, source.is_selected, source.id_document_erp_setting_document)\r\n" +

                                            "OUTPUT INSERTED.id;";


                    command.Parameters.Clear();
                    // item.id decides between update and insert. An id that matches no refund row
                    // inserts a new row with a server-assigned id.
                    command.Parameters.AddWithValue("@id", item.id);
                    command.Parameters.AddWithValue("@is_selected", item.is_selected);
                    command.Parameters.AddWithValue("@id_document_erp_setting_order", item.id_document_erp_setting_order);
                    command.Parameters.AddWithValue("@id_document_erp_setting", item.id_document_erp_setting);
                    command.Parameters.AddWithValue("@id_document_erp_setting_document", item.id_document_erp_setting_document);
                    // The OUTPUT id is produced but discarded, so new ids are not written back to
                    // the items.
                    command.ExecuteNonQuery();
                }

                // Reached when every item has been skipped or saved.
                return true;
            }

            catch (Exception ex)
            {
                // Logged at Fatal level. Items saved before the failure stay saved.
                Serilog.Log.Fatal("saveDocumentsForRefund -> error: " + ex.Message);
            }

            return false;
        }
    }
}
