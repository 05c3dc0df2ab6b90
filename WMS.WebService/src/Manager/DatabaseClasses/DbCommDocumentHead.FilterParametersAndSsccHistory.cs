/*
 * Holds a filter-value carrier with string-to-value parsing helpers, plus two readers that load
 * document detail rows linked to an SSCC. Each reader takes a SqlCommand owned by the caller,
 * clears its parameters, sets its text to a fixed two-part query, binds the ids and maps every row
 * through DbCommHelper into a list of domain objects. The caller supplies the command's connection
 * and any transaction, and the connection must be open because ExecuteReader needs it.
 * GetSsccHistoryDetails logs any exception and returns null, while
 * GetDataToCheckForMixedSsccOnDocument lets exceptions reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.UI;
using WMS.Domain;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
//using WMS.WebService.Manager.Services;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommDocumentHead
    {
        #region class DocumentFilterParameters

        /// <summary>
        /// Carries filter values as mostly public fields with no validation. The static helpers
        /// below turn raw strings into typed values with a fallback, but nothing in this class
        /// calls them or writes their results into the fields.
        /// </summary>
        public class DocumentFilterParameters
        {
            public String customerCode;
            public String customerName;
            public String documentType;
            /// <summary>
            /// dateCreated and dateTo are non-nullable, so an instance that never assigns them
            /// holds DateTime.MinValue rather than "no date".
            /// </summary>
            public DateTime dateCreated;
            public DateTime dateTo;

            public String productCode;
            public String productName;
            public String productSerialOrLot;
            private String productBarcode;
            /// <summary>
            /// Nullable, so null can mean no product type was set, unlike 0.
            /// </summary>
            public int? productType;

            public String productCategory1;
            public String productCategory2;

            public String warehouseCode;
            public String warehouseName;

            public String courierPackageNumber;

            public String createdBy;
            public String closedBy;
            /// <summary>
            /// Nullable, so leaving it unset gives null rather than 0.
            /// </summary>
            public int? numberOfRows;

            public String wmsNumber;
            public String erpNumber;
            public String productStatus;

            /// <summary>
            /// Wraps the private productBarcode field and adds no logic, so it reads and writes
            /// exactly like a public field.
            /// </summary>
            public string ProductBarcode
            {
                get { return productBarcode; }
                set { productBarcode = value; }
            }

            /// <summary>
            /// Kept as a nullable int, not a bool, so null stays distinct from both 0 and 1.
            /// </summary>
            public int? documentMarkedAsExported;

            private bool deliveryErrorOnly;

            /// <summary>
            /// Plain wrapper over deliveryErrorOnly, which defaults to false until it is set.
            /// </summary>
            public bool DeliveryErrorOnly
            {
                get { return deliveryErrorOnly; }
                set { deliveryErrorOnly = value; }
            }

            // Custom field
            public string customField1;
            public string customField2;
            public string deliveryMethod;

            /// <summary>
            /// Returns defaultValue for null or empty input and for anything int.TryParse rejects.
            /// For example, "42" gives 42, " 7 " gives 7 because surrounding whitespace is allowed,
            /// and "abc" or "3000000000" (beyond Int32 range) give defaultValue.
            /// </summary>
            public static int getIntValue(string value, int defaultValue)
            {
                if (String.IsNullOrEmpty(value))
                {
                    return defaultValue;
                }
                else
                {
                    // The -1 is never returned: TryParse always assigns its out argument and sets
                    // it to 0 when parsing fails, and that branch returns defaultValue instead.
                    int returnValue = -1;
                    if (int.TryParse(value, out returnValue))
                    {
                        return returnValue;
                    }
                    else
                    {
                        return defaultValue;
                    }
                }
            }

            /// <summary>
            /// Same rules as getIntValue, but the fallback may itself be null. So "" with a null
            /// default gives null, "12" gives 12, and "x" with a default of 5 gives 5.
            /// </summary>
            public static int? getIntNullableValue(string value, int? defaultValue)
            {
                if (String.IsNullOrEmpty(value))
                {
                    return defaultValue;
                }
                else
                {
                    int returnValue;
                    if (int.TryParse(value, out returnValue))
                    {
                        return returnValue;
                    }
                    else
                    {
                        return defaultValue;
                    }
                }
            }

            /// <summary>
            /// Boolean.TryParse accepts only "true" or "false", in any letter case and with
            /// surrounding whitespace. Input such as "1", "yes" or "on" fails and falls back to
            /// defaultValue.
            /// </summary>
            public static bool getBoolValue(string value, bool defaultValue)
            {
                if (String.IsNullOrEmpty(value))
                {
                    return defaultValue;
                }
                else
                {
                    bool returnValue;
                    if (Boolean.TryParse(value, out returnValue))
                    {
                        return returnValue;
                    }
                    else
                    {
                        return defaultValue;
                    }
                }
            }

            /// <summary>
            /// Accepts only a dash-separated four-digit year, two-digit month and two-digit day,
            /// parsed with the invariant culture. DateTimeStyles.None allows no surrounding
            /// whitespace, so a value with a time part, slashes or one-digit month or day returns
            /// defaultValue. A successful parse gives midnight of that day with Kind Unspecified.
            /// </summary>
            public static DateTime getDateTimeValue(String value, DateTime defaultValue)
            {
                String dateFormat = "yyyy-MM-dd";
                if (String.IsNullOrEmpty(value))
                {
                    return defaultValue;
                }
                else
                {
                    DateTime returnValue;
                    if (DateTime.TryParseExact(value, dateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out returnValue))
                    {
                        return returnValue;
                    }
                    else
                    {
                        return defaultValue;
                    }
                }
            }
        }

        #endregion

        #region public List<SsccHistoryDetail> GetSsccHistoryDetails (...)

        /// <summary>
        /// Returns every detail row of the given document head whose destination stock or source
        /// stock sits on the given SSCC. The list is empty when nothing matches. On any failure,
        /// including a SQL error, the method logs and returns null, so callers must tell null apart
        /// from an empty list.
        /// </summary>
        public List<SsccHistoryDetail> GetSsccHistoryDetails(SqlCommand command, int id_sscc, int id_document_head)
        {
            try
            {
                List<SsccHistoryDetail> retVal = new List<SsccHistoryDetail>();

                // The command is reused by the caller. Without clearing, parameters from an
                // earlier use would stay attached and the two names added below would be declared
                // twice.
                command.Parameters.Clear();
                // The first half joins the SSCC through the destination stock and the second
                // through the source stock. The WHERE on sscc.id drops rows whose join found no
                // SSCC, so each half acts like an inner match. UNION, not UNION ALL, removes
                // identical rows, so a detail whose source and destination stock are both on this
                // SSCC appears once. NOLOCK lets both halves read uncommitted data.
                command.CommandText = @"
                    SELECT 
                        dp.id_document_head,
                        dp.id AS id_document_position,
                        dpd.id AS id_document_position_detail,
                        dpd.expected_amount,
                        dpd.amount,
                        p.id AS id_product,
                        p.code AS product_code,
                        p.name AS product_name,
                        p.id_product_type,
                        ps.id AS id_product_serial,
                        ps.serial,
                        ps.serial_due_date,
                        ps.serial_lot,
                        l_to.id AS id_location_to,
                        l_to.code AS location_to_code,
                        l_to.name AS location_to_name,
                        l_from.id AS id_location_from,
                        l_from.code AS location_from_code,
                        l_from.name AS location_from_name,
                        w.id AS id_worker,
                        w.full_name,
                        sscc.id AS id_sscc,
                        sscc.code AS sscc_code
                    FROM document_position_detail dpd WITH (NOLOCK)
                    LEFT JOIN document_position dp WITH (NOLOCK) ON dp.id = dpd.id_document_position
                    LEFT JOIN stock s_to WITH (NOLOCK) ON s_to.id = dpd.id_stock_to
                    LEFT JOIN stock s_from WITH (NOLOCK) ON s_from.id = dpd.id_stock_from
                    LEFT JOIN sscc WITH (NOLOCK) ON s_to.id_sscc = sscc.id
                    LEFT JOIN product p WITH (NOLOCK) ON p.id = dp.id_product
                    LEFT JOIN product_serial ps WITH (NOLOCK) ON ps.id = dpd.id_product_serial
                    LEFT JOIN location l_to WITH (NOLOCK) ON l_to.id = s_to.id_location
                    LEFT JOIN location l_from WITH (NOLOCK) ON l_from.id = s_from.id_location
                    LEFT JOIN worker w WITH(NOLOCK) ON w.id = dpd.id_worker
                    WHERE sscc.id = @id_sscc
                    AND dp.id_document_head = @id_document_head

                    UNION

                    SELECT 
                        dp.id_document_head,
                        dp.id AS id_document_position,
                        dpd.id AS id_document_position_detail,
                        dpd.expected_amount,
                        dpd.amount,
                        p.id AS id_product,
                        p.code AS product_code,
                        p.name AS product_name,
                        p.id_product_type,
                        ps.id AS id_product_serial,
                        ps.serial,
                        ps.serial_due_date,
                        ps.serial_lot,
                        l_to.id AS id_location_to,
                        l_to.code AS location_to_code,
                        l_to.name AS location_to_name,
                        l_from.id AS id_location_from,
                        l_from.code AS location_from_code,
                        l_from.name AS location_from_name,
                        w.id AS id_worker,
                        w.full_name,
                        sscc.id AS id_sscc,
                        sscc.code AS sscc_code
                    FROM document_position_detail dpd WITH (NOLOCK)
                    LEFT JOIN document_position dp WITH (NOLOCK) ON dp.id = dpd.id_document_position
                    LEFT JOIN stock s_to WITH (NOLOCK) ON s_to.id = dpd.id_stock_to
                    LEFT JOIN stock s_from WITH (NOLOCK) ON s_from.id = dpd.id_stock_from
                    LEFT JOIN sscc WITH (NOLOCK) ON s_from.id_sscc = sscc.id
                    LEFT JOIN product p WITH (NOLOCK) ON p.id = dp.id_product
                    LEFT JOIN product_serial ps WITH (NOLOCK) ON ps.id = dpd.id_product_serial
                    LEFT JOIN location l_to WITH (NOLOCK) ON l_to.id = s_to.id_location
                    LEFT JOIN location l_from WITH (NOLOCK) ON l_from.id = s_from.id_location
                    LEFT JOIN worker w WITH(NOLOCK) ON w.id = dpd.id_worker
                    WHERE sscc.id = @id_sscc
                    AND dp.id_document_head = @id_document_head    
                ";

                // AddWithValue infers the SQL type from the CLR int, so both parameters are sent
                // as int and never as NULL here.
                command.Parameters.AddWithValue("@id_sscc", id_sscc);
                command.Parameters.AddWithValue("@id_document_head", id_document_head);

                // The using block closes the reader before the method returns. Until it is closed,
                // the connection cannot run another command unless multiple active result sets are
                // enabled.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Create new SsccHistoryDetail object
                        SsccHistoryDetail ssccHistoryDetail = new SsccHistoryDetail()
                        {
                            // Get document head
                            id_document_head = DbCommHelper.GetIntNullableFromReader(reader, "id_document_head"),
                            
                            // Document position id
                            id_document_position = DbCommHelper.GetIntNullableFromReader(reader, "id_document_position"),
                            
                            // Document position id detail
                            id_document_position_detail = DbCommHelper.GetIntNullableFromReader(reader, "id_document_position_detail"),
                            
                            // Expected amount
                            expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "expected_amount"),

                            // Amount
                            amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount"),

                            // Id of product
                            id_product = DbCommHelper.GetIntNullableFromReader(reader, "id_product"),

                            // Code of product
                            product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),

                            // Name of product
                            product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),

                            // Id of product serial
                            id_product_serial = DbCommHelper.GetIntFromReader(reader, "id_product_serial"),

                            // Serial of product serial
                            serial = DbCommHelper.GetStringFromReader(reader, "serial"),

                            // Date of serial
                            serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),

                            // Lot of serial
                            serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot"),
                                                        
                            // Id of location
                            id_location_from = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from"),

                            // Code of location
                            code_location_from = DbCommHelper.GetStringFromReader(reader, "location_from_code"),

                            // Name of location
                            name_location_from = DbCommHelper.GetStringFromReader(reader, "location_from_name"),

                            // Id of location
                            id_location_to = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to"),

                            // Code of location
                            code_location_to = DbCommHelper.GetStringFromReader(reader, "location_to_code"),

                            // Name of location
                            name_location_to = DbCommHelper.GetStringFromReader(reader, "location_to_name"),
                                                        
                            // Id of worker
                            id_worker = DbCommHelper.GetIntNullableFromReader(reader, "id_worker"),

                            // Name of worker
                            full_name = DbCommHelper.GetStringFromReader(reader, "full_name"),

                            // Id of sscc
                            id_sscc = DbCommHelper.GetIntFromReader(reader, "id_sscc"),

                            // Code of sscc
                            sscc_code = DbCommHelper.GetStringFromReader(reader, "sscc_code")
                        };
                        // Rows are added in the order the reader returns them. The query has no
                        // ORDER BY, so that order is not fixed.
                        retVal.Add(ssccHistoryDetail);
                    }
                }
                return retVal;
            }
            catch (Exception exc)
            {
                // Flattens the exception chain into one string so that inner exceptions also reach
                // the Serilog log entry.
                String allExceptions = CommonFunctions.getAllExceptions(exc);
                Serilog.Log.Error("GetSsccHistoryDetails -> exception: " + allExceptions);
            }
            // Reached only when the try block threw, because the success path returns inside the
            // try.
            return null;
        }

        #endregion

        #region internal List<CheckForMixedSsccOnDocumentData> GetDataToCheckForMixedSsccOnDocument(...)

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="id_sscc">The id_sscc.</param>
        /// <param name="id_document_head">The id_document_head.</param>
        /// <returns></returns>
        internal List<CheckForMixedSsccOnDocumentData> GetDataToCheckForMixedSsccOnDocument(SqlCommand command, int? id_sscc, int id_document_head)
        {
            // Builds rows for checking an SSCC against a document, from two halves joined with
            // UNION ALL. The first half takes details on this document with positive amount whose
            // stock is on the given SSCC or on no SSCC. The second takes details with positive
            // amount on any other document that touch the SSCC. Unlike GetSsccHistoryDetails,
            // there is no try/catch, so SQL and mapping errors reach the caller.
            List<CheckForMixedSsccOnDocumentData> retVal = new List<CheckForMixedSsccOnDocumentData>();
            // Joining the SSCC with IN over both stocks can give one row per distinct SSCC on a
            // detail. For example, a detail moving from SSCC A to SSCC B yields an A row and a B
            // row. The sscc.id filter keeps only the row for the requested SSCC, and a detail with
            // no SSCC on either stock yields a single row with NULL sscc columns. UNION ALL keeps
            // duplicates across the halves.
            command.CommandText = @"
                -- get details on @id_document_head for @id_sscc and details not on sscc
                SELECT 
		                dp.id_document_head
		                ,dp.id id_document_position
		                ,dpd.id id_document_position_detail
		                ,dpd.expected_amount
		                ,dpd.amount
		                ,p.id id_product
		                ,p.code product_code
		                ,p.name product_name
		                ,p.id_product_type
		                ,ps.id id_product_serial
		                ,ps.serial
		                ,ps.serial_due_date
		                ,ps.serial_lot
		                ,l_to.id id_location_to
		                ,l_to.code location_to_code
		                ,l_to.name location_to_name
		                ,l_from.id id_location_from
		                ,l_from.code location_from_code
		                ,l_from.name location_from_name
		                ,sscc.id id_sscc
		                ,sscc.code sscc_code
                FROM document_position_detail dpd WITH (NOLOCK)
                LEFT JOIN  document_position dp WITH (NOLOCK) ON dp.id = dpd.id_document_position
                LEFT JOIN stock s_to WITH (NOLOCK) ON s_to.id = dpd.id_stock_to
                LEFT JOIN stock s_from WITH (NOLOCK) ON s_from.id = dpd.id_stock_from
                LEFT JOIN sscc WITH (NOLOCK) ON sscc.id IN (s_to.id_sscc, s_from.id_sscc)
                LEFT JOIN product p WITH (NOLOCK) ON p.id = dp.id_product
                LEFT JOIN product_serial ps WITH (NOLOCK) ON ps.id = dpd.id_product_serial
                LEFT JOIN location l_to WITH (NOLOCK) ON  l_to.id = s_to.id_location
                LEFT JOIN location l_from WITH (NOLOCK) ON  l_from.id = s_from.id_location
                WHERE (sscc.id = @id_sscc OR sscc.id IS NULL)
                AND dp.id_document_head = @id_document_head
                AND dpd.amount > 0

                UNION ALL

                -- 
                SELECT 
		                dp.id_document_head
		                ,dp.id id_document_position
		                ,dpd.id id_document_position_detail
		                ,dpd.expected_amount
		                ,dpd.amount
		                ,p.id id_product
		                ,p.code product_code
		                ,p.name product_name
		                ,p.id_product_type
		                ,ps.id id_product_serial
		                ,ps.serial
		                ,ps.serial_due_date
		                ,ps.serial_lot
		                ,l_to.id id_location_to
		                ,l_to.code location_to_code
		                ,l_to.name location_to_name
		                ,l_from.id id_location_from
		                ,l_from.code location_from_code
		                ,l_from.name location_from_name
		                ,sscc.id id_sscc
		                ,sscc.code sscc_code
                FROM document_position_detail dpd WITH (NOLOCK)
                LEFT JOIN  document_position dp WITH (NOLOCK) ON dp.id = dpd.id_document_position
                LEFT JOIN stock s_to WITH (NOLOCK) ON s_to.id = dpd.id_stock_to
                LEFT JOIN stock s_from WITH (NOLOCK) ON s_from.id = dpd.id_stock_from
                LEFT JOIN sscc WITH (NOLOCK) ON sscc.id IN (s_to.id_sscc, s_from.id_sscc)
                LEFT JOIN product p WITH (NOLOCK) ON p.id = dp.id_product
                LEFT JOIN product_serial ps WITH (NOLOCK) ON ps.id = dpd.id_product_serial
                LEFT JOIN location l_to WITH (NOLOCK) ON  l_to.id = s_to.id_location
                LEFT JOIN location l_from WITH (NOLOCK) ON  l_from.id = s_from.id_location
                WHERE sscc.id = @id_sscc
                AND dp.id_document_head != @id_document_head
                AND dpd.amount > 0
            ";

            // Clearing after setting CommandText is harmless because nothing runs until
            // ExecuteReader. It still has to happen before the adds, or stale or duplicate
            // parameters would remain.
            command.Parameters.Clear();
            // A null id_sscc must be sent as DBNull.Value, because a parameter whose Value is null
            // counts as not supplied and the query would fail. The cast to object lets ?? mix int?
            // and DBNull. When id_sscc is null, "sscc.id = @id_sscc" is never true, so the first
            // half returns only details on no SSCC and the second half returns nothing.
            command.Parameters.AddWithValue("@id_sscc", (object)id_sscc ?? DBNull.Value);
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    CheckForMixedSsccOnDocumentData checkForMixedSsccOnDocumentData = new CheckForMixedSsccOnDocumentData();
                    // Head, position and detail ids use the non-nullable reader. Every returned
                    // row comes from a matched document_position, because both halves filter on
                    // dp.id_document_head.
                    checkForMixedSsccOnDocumentData.Id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head");
                    checkForMixedSsccOnDocumentData.Id_document_position = DbCommHelper.GetIntFromReader(reader, "id_document_position");
                    checkForMixedSsccOnDocumentData.Id_document_position_detail = DbCommHelper.GetIntFromReader(reader, "id_document_position_detail");

                    checkForMixedSsccOnDocumentData.Expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "expected_amount");
                    checkForMixedSsccOnDocumentData.Amount = DbCommHelper.GetDecimalNullableFromReader(reader, "amount");

                    checkForMixedSsccOnDocumentData.Id_product = DbCommHelper.GetIntFromReader(reader, "id_product");
                    checkForMixedSsccOnDocumentData.Product_code = DbCommHelper.GetStringFromReader(reader, "product_code");
                    checkForMixedSsccOnDocumentData.Product_name = DbCommHelper.GetStringFromReader(reader, "product_name");
                    checkForMixedSsccOnDocumentData.Id_product_type = DbCommHelper.GetIntFromReader(reader, "id_product_type");

                    // Serial, location and SSCC columns use nullable readers because their LEFT
                    // JOINs may find no row. For example, first-half rows for details on no SSCC
                    // always leave Id_sscc and Sscc_code without a value.
                    checkForMixedSsccOnDocumentData.Id_product_serial = DbCommHelper.GetIntNullableFromReader(reader, "id_product_serial");
                    checkForMixedSsccOnDocumentData.Serial = DbCommHelper.GetStringFromReader(reader, "serial");
                    checkForMixedSsccOnDocumentData.Serial_due_date = DbCommHelper.GetDateTimeFromReader(reader, "serial_due_date");
                    checkForMixedSsccOnDocumentData.Serial_lot = DbCommHelper.GetStringFromReader(reader, "serial_lot");

                    checkForMixedSsccOnDocumentData.Id_location_to = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to");
                    checkForMixedSsccOnDocumentData.Location_to_code = DbCommHelper.GetStringFromReader(reader, "location_to_code");
                    checkForMixedSsccOnDocumentData.Location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name");

                    checkForMixedSsccOnDocumentData.Id_location_from = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from");
                    checkForMixedSsccOnDocumentData.Location_from_code = DbCommHelper.GetStringFromReader(reader, "location_from_code");
                    checkForMixedSsccOnDocumentData.Location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name");

                    checkForMixedSsccOnDocumentData.Id_sscc = DbCommHelper.GetIntNullableFromReader(reader, "id_sscc");
                    checkForMixedSsccOnDocumentData.Sscc_code = DbCommHelper.GetStringFromReader(reader, "sscc_code");

                    retVal.Add(checkForMixedSsccOnDocumentData);
                }
            }
            // When no row matches, this is an empty list, not null.
            return retVal;
        }

        #endregion
    }
}
