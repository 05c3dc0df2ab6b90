/*
 * Loads the positions of one document and turns string query values into typed filter settings.
 * getPositionList reuses the caller's SqlCommand. It replaces the command's text and parameters,
 * runs one joined query and maps each row into a ResponseDocumentPosition. PickingFilterParameters
 * is a plain holder of filter fields. Its static helpers parse raw strings and fall back to a
 * caller-supplied default instead of throwing, so missing or malformed input never aborts filter
 * building.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Response;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommPickingHead
    {
        /// <summary>
        /// Returns one entry per document_position row of the given head, in ascending position id
        /// order, or an empty list when the head has none. The caller's command text and parameters
        /// are overwritten, so anything set on the command before the call is lost.
        /// </summary>
        public List<ResponseDocumentPosition> getPositionList(SqlCommand command, int id_document_head)
        {
            List<ResponseDocumentPosition> positionList = new List<ResponseDocumentPosition>();

            // Every join is LEFT, so a position still comes back when its product, type, category
            // or summed amount row is absent. A product with more than one barcode flagged default
            // yields one row per such barcode for the same position.
            command.CommandText = "SELECT dp.id, dp.id_document_head, dp.id_product, v_dp.sum_amount, dp.id_status, dp.id_picking_position,\r\n" +
                                    "                                    prod.code product_code, prod.name product_name, pt.id product_type_id, pt.short_code product_type_short_code, prod.id_status product_id_status,\r\n" +
                                    "                                    product_default_barcode.barcode as product_default_barcode, prod.comparison_code product_comparison_code,\r\n" +
                                    "                                    product_category.name product_category_1_name, product_category_2.name product_category_2_name\r\n" +
                                    "                                    FROM document_position dp\r\n" +
                                    "                                    LEFT JOIN product prod ON dp.id_product = prod.id\r\n" +
                                    "                                    LEFT JOIN product_type pt ON prod.id_product_type = pt.id\r\n" +
                                    "                                    LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id\r\n" +
                                    "                                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id AND product_default_barcode.is_default = @is_default\r\n" +
                                    "                                    LEFT JOIN product_category ON product_category.id = prod.id_product_category_1\r\n" +
                                    "                                    LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2\r\n" +
                                    "                                    WHERE id_document_head = @id_document_head\r\n" +
                                    "                                    ORDER BY dp.id ASC";
            // Clearing is required because the command is shared. Parameters from an earlier query
            // would otherwise stay attached and clash with the two added here.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            command.Parameters.AddWithValue("@is_default", 1);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseDocumentPosition documentPosition = new ResponseDocumentPosition();

                    documentPosition.id = DbCommHelper.GetIntFromReader(reader, DbColumns.DocumentPosition.id);
                    documentPosition.document_head_id = DbCommHelper.GetIntFromReader(reader, DbColumns.DocumentPosition.id_document_head);
                    documentPosition.id_picking_position = DbCommHelper.GetIntNullableFromReader(reader, DbColumns.DocumentPosition.id_picking_position);
                    documentPosition.product_id = DbCommHelper.GetIntFromReader(reader, DbColumns.DocumentPosition.id_product);
                    // The amount comes from the summing view rather than the position row itself,
                    // and is read as nullable because the LEFT JOIN finds no view row when nothing
                    // has been summed.
                    documentPosition.sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, DbColumns.DocumentPosition.sum_amount);
                    documentPosition.id_status = DbCommHelper.GetIntFromReader(reader, DbColumns.DocumentPosition.id_status);
                    documentPosition.product_code = DbCommHelper.GetStringFromReader(reader, DbColumns.DocumentPosition.product_code);
                    documentPosition.product_name = DbCommHelper.GetStringFromReader(reader, DbColumns.DocumentPosition.product_name);
                    documentPosition.product_default_barcode = DbCommHelper.GetStringFromReader(reader, DbColumns.DocumentPosition.product_default_barcode);
                    documentPosition.product_category_1_name = DbCommHelper.GetStringFromReader(reader, DbColumns.DocumentPosition.product_category_1_name);
                    documentPosition.product_category_2_name = DbCommHelper.GetStringFromReader(reader, DbColumns.DocumentPosition.product_category_2_name);
                    documentPosition.product_comparison_code = DbCommHelper.GetStringFromReader(reader, DbColumns.DocumentPosition.product_comparison_code);

                    // These product-type and product-status columns are read through LEFT-joined
                    // tables, so they can arrive as database NULL when the product or type row is
                    // absent.
                    documentPosition.product_type_id = DbCommHelper.GetIntFromReader(reader, DbColumns.DocumentPosition.product_type_id);
                    documentPosition.product_type_short_code = DbCommHelper.GetStringFromReader(reader, DbColumns.DocumentPosition.product_type_short_code);
                    documentPosition.product_id_status = DbCommHelper.GetIntFromReader(reader, DbColumns.DocumentPosition.product_id_status);

                    positionList.Add(documentPosition);
                }
            }

            return positionList;
        }

        /// <summary>
        /// Nullable fields let callers tell "not given" apart from a real value. The two
        /// insert-date bounds are non-nullable and hold DateTime.MinValue unless assigned.
        /// </summary>
        public class PickingFilterParameters
        {
            public int? picking_head_id;
            public int? documentStatus;
            public int? documentType;
            public int? document_erp_settings_id;
            public List<int> document_erp_settings_list;
            public string customerCodeOrName;
            public string warehouseCodeOrName;
            public string analyticsCodeOrName;
            public string pickingErpHead;
            public DateTime insertDtFrom;
            public DateTime insertDtTo;
            public string searchText;
            public int? warehouse_id;
            public int? numberOfRows;

            public bool forRoutePlan;

            public string customField1;
            public string customField2;
            public string productCode;
            public string productName;
            public string productSerialOrLot;
            public string productBarcode;
            public int? productType;
            public string orderType;
            public bool onlyBookkeepingTypeProduct = false;


            /// <summary>
            /// Returns defaultValue for null, empty, non-numeric or out-of-range text. For example
            /// "42" gives 42, while "4.2" or "99999999999" fail TryParse and give the default.
            /// Parsing uses the current culture's integer rules.
            /// </summary>
            public static int getIntValue(string value, int defaultValue)
            {
                if (string.IsNullOrEmpty(value)) return defaultValue;
                int intValue = -1;
                if (int.TryParse(value, out intValue))
                {
                    return intValue;
                }
                return defaultValue;
            }

            /// <summary>
            /// Behaves like getIntValue but can return null, which is also the default when none is
            /// passed. This lets an absent filter stay null rather than becoming a number.
            /// </summary>
            public static int? getIntNullableValue(string value, int? defaultValue = null)
            {
                if (string.IsNullOrEmpty(value)) return defaultValue;
                int intValue;
                if (int.TryParse(value, out intValue))
                {
                    return intValue;
                }
                return defaultValue;
            }

            /// <summary>
            /// bool.TryParse accepts only "true" or "false", in any letter case and with
            /// surrounding whitespace. So "1", "yes" or "on" fall back to defaultValue.
            /// </summary>
            public static bool getBoolValue(string value, bool defaultValue)
            {
                if (string.IsNullOrEmpty(value)) return defaultValue;
                bool boolValue;
                if (bool.TryParse(value, out boolValue))
                {
                    return boolValue;
                }
                return defaultValue;
            }

            /// <summary>
            /// Only an exact four-digit-year, two-digit-month, two-digit-day text joined by hyphens
            /// is accepted, read with the invariant culture. Any text with a time part or other
            /// separators fails and yields defaultValue. A successful parse gives midnight of that
            /// day with an unspecified DateTimeKind.
            /// </summary>
            public static DateTime getDateTimeValue(string value, DateTime defaultValue)
            {
                string format = "yyyy-MM-dd";
                if (string.IsNullOrEmpty(value)) return defaultValue;
                DateTime dateValue;

                if (DateTime.TryParseExact(value, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateValue))
                {
                    return dateValue;
                }
                return defaultValue;
            }
        }
    }
}
