/*
 * Loads and saves the picking search filter settings configured for a document ERP setting, and
 * runs several small lookups: proof-of-delivery preset titles, production-linked document heads,
 * the head-lock setting of a document or inventory head, and a text search over document heads.
 * Every method works on a SqlCommand supplied by the caller. Each one overwrites CommandText,
 * clears Parameters and disposes its reader before returning, so the same command can be handed
 * from one method to the next. getFilterData calls getDefaultFilterSettingListData first and then
 * overlays the worker's own values on that result. saveFilterDataForWorker writes those values
 * back per worker.
 */
using log = Serilog.Log;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;
using Worker = WMS.Domain.Android.Worker;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {
            /// <summary>
            /// Builds the search filter for one worker and document ERP setting in two passes over
            /// the same command. The default pass fills the filter's fields and settings list from
            /// the ERP setting's link rows, keeping only enabled settings. The second pass reads
            /// each enabled setting with the worker's stored value in place of the default where
            /// one exists, and overwrites both the matching field and the matching list entry.
            /// Errors are logged and whatever was built so far is returned. The status is always
            /// forced to at least created.
            /// </summary>
            public static RequestPickingSearchFilter getFilterData(string workerId, string documentErpSettingId, SqlCommand command)
            {
                // Starts from an empty filter, so every field the queries below do not set keeps
                // its default value.
                RequestPickingSearchFilter filterData = new RequestPickingSearchFilter();
                try
                {
                    // The default pass appends into this list and returns it, so it must start
                    // empty to avoid mixing with earlier entries.
                    if (filterData.filterSettingList == null) filterData.filterSettingList = new List<FilterSetting>();

                    // Because the default pass receives filterData, it also writes customer_id,
                    // erp_number, status and the other fields straight into it. Only the list is
                    // filtered here. For example, default rows for settings 1 (enabled) and 2
                    // (disabled) leave a list holding setting 1 only.
                    List<FilterSetting> filterSettingList = getDefaultFilterSettingListData(workerId, documentErpSettingId, filterData, command).Where(fs => fs.is_enabled).ToList();
                    filterData.filterSettingList = filterSettingList;

                    // COALESCE picks the worker_filter_setting_link value column by column and
                    // falls back to the ERP setting's default when the worker's column is NULL.
                    // The WHERE keeps rows whose joined worker row belongs to @workerId or where
                    // no worker row was joined. Only enabled settings are read, ordered by filter
                    // setting id.
                    command.CommandText = @"SELECT document_erp_setting_filter_setting_link.id_document_erp_setting, document_erp_setting_filter_setting_link.id_filter_setting, is_enabled,
                                            COALESCE(worker_filter_setting_link.int_value, document_erp_setting_filter_setting_link.int_value) int_value, 
                                            COALESCE(worker_filter_setting_link.string_value, document_erp_setting_filter_setting_link.string_value) string_value,
                                            COALESCE(worker_filter_setting_link.decimal_value, document_erp_setting_filter_setting_link.decimal_value) decimal_value, 
                                            COALESCE(worker_filter_setting_link.boolean_value, document_erp_setting_filter_setting_link.boolean_value) boolean_value,
                                            COALESCE(worker_filter_setting_link.json_value, document_erp_setting_filter_setting_link.json_value) json_value
                                            FROM document_erp_setting_filter_setting_link
                                            LEFT JOIN worker_filter_setting_link ON worker_filter_setting_link.id_document_erp_setting = document_erp_setting_filter_setting_link.id_document_erp_setting 
                                            AND worker_filter_setting_link.id_filter_setting = document_erp_setting_filter_setting_link.id_filter_setting
                                            WHERE document_erp_setting_filter_setting_link.id_document_erp_setting = @documentErpSettingId 
                                            AND (worker_filter_setting_link.id_worker = @workerId OR worker_filter_setting_link.id_worker IS NULL) AND is_enabled = @isEnabled
                                            ORDER BY document_erp_setting_filter_setting_link.id_filter_setting ASC";
                    // The command still holds the default query's @documentErpSettingId parameter,
                    // so it is cleared before all three parameters are added again.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@workerId", workerId);
                    command.Parameters.AddWithValue("@documentErpSettingId", documentErpSettingId);
                    // is_enabled is compared as the integer 1, the same encoding the readers below
                    // turn into a bool with == 1.
                    command.Parameters.AddWithValue("@isEnabled", 1);

                    // The reader must be disposed before the caller reuses the command on the same
                    // connection, which the using block guarantees even when reading throws.
                    using (SqlDataReader sqlDataReader = command.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            // Value columns are read through the nullable helpers, so a setting
                            // with no value keeps null in the list. The switch below reads the
                            // same columns into the filter's typed fields.
                            FilterSetting filterSetting = new FilterSetting()
                            {
                                id_document_erp_setting = DbCommHelper.GetIntFromReader(sqlDataReader, "id_document_erp_setting"),
                                is_enabled = DbCommHelper.GetIntFromReader(sqlDataReader, "is_enabled") == 1,
                                id_filter_setting = DbCommHelper.GetIntFromReader(sqlDataReader, "id_filter_setting"),
                                int_value = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "int_value"),
                                string_value = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value"),
                                decimal_value = DbCommHelper.GetDecimalNullableFromReader(sqlDataReader, "decimal_value"),
                                boolean_value = DbCommHelper.GetBooleanFromReader(sqlDataReader, "boolean_value"),
                                json_value = DbCommHelper.GetStringFromReader(sqlDataReader, "json_value")
                            };

                            // worker_id is set only when at least one enabled row comes back; with
                            // no rows it stays as created. A non-numeric workerId makes int.Parse
                            // throw, which lands in the catch below and stops the loop at the
                            // first row.
                            if (filterData.worker_id == null) filterData.worker_id = int.Parse(workerId);

                            // Maps the setting id to the filter field it drives. Integer settings
                            // read int_value and text settings read string_value, so a worker
                            // value overwrites the default written by the first pass. Ids not
                            // listed here only update the settings list.
                            switch (DbCommHelper.GetIntFromReader(sqlDataReader, "id_filter_setting"))
                            {
                                case (int)EnumFilterSettingId.customer_id:

                                    filterData.customer_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.erp_document_head_number:

                                    filterData.erp_number = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.wms_document_head_number:

                                    filterData.wms_number = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.document_custom_field_1:

                                    filterData.custom_field_1 = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.document_custom_field_2:

                                    filterData.custom_field_2 = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.delivery_method_id:

                                    filterData.delivery_method_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.payment_method_id:

                                    filterData.payment_method_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.route_plan_id:

                                    filterData.route_plan_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.document_type_id:

                                    filterData.document_type_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.document_book_id:

                                    filterData.document_book_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.picking_type:

                                    filterData.picking_type = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.document_status:

                                    filterData.status = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.date_from:

                                    filterData.order_date_from = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.product_code:

                                    filterData.product_code = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                            }

                            // Each id appears once per ERP setting in the default list, so a match
                            // replaces the default entry with the worker-resolved one. For
                            // example, default customer_id=5 followed by a worker row with
                            // int_value 9 leaves one customer entry holding 9. An id missing from
                            // the default list is appended.
                            int index = filterData.filterSettingList.FindIndex(fs => fs.id_filter_setting == filterSetting.id_filter_setting);

                            if (index >= 0)
                            {
                                filterData.filterSettingList[index] = filterSetting;
                            }
                            else
                            {
                                filterData.filterSettingList.Add(filterSetting);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any failure, including a database error or a bad workerId, is only logged.
                    // The method then continues with the partially filled filter rather than
                    // throwing.
                    log.Fatal("getFilterData -> error: " + ex.Message);
                }

                // filterData is never null at this point, so this reduces to status being null or
                // below 1. For example, status 0 or an unset status becomes
                // EnumDocumentStatus.created, while status 3 is kept.
                if ((filterData != null ? filterData.status == null : true) || (filterData != null ? filterData.status < 1 : false))
                {
                    filterData.status = EnumDocumentStatus.created;
                }

                return filterData;
            }

            /// <summary>
            /// Reads every filter setting linked to the document ERP setting, enabled or not, with
            /// its default values. Each row's value is written into the matching field of the given
            /// filter, and each row is appended to filter.filterSettingList. That list is what the
            /// method returns, so the caller's filter and the returned list are the same object. On
            /// error it logs and returns whatever rows were appended.
            /// </summary>
            public static List<FilterSetting> getDefaultFilterSettingListData(string workerId, string documentErpSettingId, RequestPickingSearchFilter filter, SqlCommand command)
            {
                try
                {
                    // Only the ERP setting's own link table is read here. Worker overrides are
                    // applied afterwards by getFilterData.
                    command.CommandText = @"SELECT document_erp_setting_filter_setting_link.id_document_erp_setting, document_erp_setting_filter_setting_link.id_filter_setting, is_enabled,
                                            document_erp_setting_filter_setting_link.int_value, 
                                            document_erp_setting_filter_setting_link.string_value,
                                            document_erp_setting_filter_setting_link.decimal_value, 
                                            document_erp_setting_filter_setting_link.boolean_value,
                                            document_erp_setting_filter_setting_link.json_value
                                            FROM document_erp_setting_filter_setting_link
                                            WHERE document_erp_setting_filter_setting_link.id_document_erp_setting = @documentErpSettingId 
                                            ORDER BY document_erp_setting_filter_setting_link.id_filter_setting ASC";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@documentErpSettingId", documentErpSettingId);

                    // Rows arrive ordered by id_filter_setting, so the list is built in ascending
                    // setting id order.
                    using (SqlDataReader sqlDataReader = command.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            FilterSetting filterSetting = new FilterSetting()
                            {
                                id_document_erp_setting = DbCommHelper.GetIntFromReader(sqlDataReader, "id_document_erp_setting"),
                                is_enabled = DbCommHelper.GetIntFromReader(sqlDataReader, "is_enabled") == 1,
                                id_filter_setting = DbCommHelper.GetIntFromReader(sqlDataReader, "id_filter_setting"),
                                int_value = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "int_value"),
                                string_value = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value"),
                                decimal_value = DbCommHelper.GetDecimalNullableFromReader(sqlDataReader, "decimal_value"),
                                boolean_value = DbCommHelper.GetBooleanFromReader(sqlDataReader, "boolean_value"),
                                json_value = DbCommHelper.GetStringFromReader(sqlDataReader, "json_value")
                            };

                            // Same mapping as in getFilterData. Because every row is visited, a
                            // disabled setting's default value is also written to its field here.
                            switch (DbCommHelper.GetIntFromReader(sqlDataReader, "id_filter_setting"))
                            {
                                case (int)EnumFilterSettingId.customer_id:

                                    filter.customer_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.erp_document_head_number:

                                    filter.erp_number = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.wms_document_head_number:

                                    filter.wms_number = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.document_custom_field_1:

                                    filter.custom_field_1 = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.document_custom_field_2:

                                    filter.custom_field_2 = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.delivery_method_id:

                                    filter.delivery_method_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.payment_method_id:

                                    filter.payment_method_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.route_plan_id:

                                    filter.route_plan_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.document_type_id:

                                    filter.document_type_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.document_book_id:

                                    filter.document_book_id = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.picking_type:

                                    filter.picking_type = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.document_status:

                                    filter.status = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");

                                    break;
                                case (int)EnumFilterSettingId.date_from:

                                    filter.order_date_from = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                                case (int)EnumFilterSettingId.product_code:

                                    filter.product_code = DbCommHelper.GetStringFromReader(sqlDataReader, "string_value");

                                    break;
                            }

                            // Creates the list on first use when the caller did not supply one. If
                            // no rows are read and the list was null, null is returned.
                            if (filter.filterSettingList == null) filter.filterSettingList = new List<FilterSetting>();

                            filter.filterSettingList.Add(filterSetting);
                        }
                    }

                }
                catch (Exception ex)
                {
                    log.Fatal("getDefaultFilterSettingListData -> error: " + ex.Message);
                }

                // Returns the filter's own list rather than a copy. A caller that filters it, as
                // getFilterData does, must assign the result back.
                return filter.filterSettingList;
            }
            /// <summary>
            /// Stores every entry in filterData.filterSettingList as the worker's own value for
            /// that ERP setting and filter setting. Existing rows are updated and missing ones
            /// inserted. Each entry runs as its own statement, so a failing entry is logged and
            /// skipped while the rest are still saved. The result is true once the loop finishes,
            /// even if some entries failed; false only when the loop itself cannot run.
            /// </summary>
            public static bool saveFilterDataForWorker(RequestPickingSearchFilter filterData, SqlCommand command)
            {
                try
                {
                    // A null filterSettingList throws here; the outer catch handles it and the
                    // method returns false.
                    foreach (var filterSetting in filterData.filterSettingList)
                    {
                        try
                        {
                            // MERGE matches on the triple of ERP setting, filter setting and
                            // worker. A second save for the same triple overwrites all five value
                            // columns, including setting them to NULL, instead of adding a row.
                            command.CommandText = @"MERGE worker_filter_setting_link AS target
                                                    USING (VALUES (@id_document_erp_setting, @id_filter_setting, @id_worker, @int_value, @string_value, @decimal_value, @boolean_value, @json_value)) 
                                                      AS source (id_document_erp_setting, id_filter_setting, id_worker, int_value, string_value, decimal_value, boolean_value, json_value) 
                                                    ON target.id_document_erp_setting = source.id_document_erp_setting AND target.id_filter_setting = source.id_filter_setting AND target.id_worker = source.id_worker 
                                                    WHEN MATCHED THEN 
                                                      UPDATE SET int_value = source.int_value, string_value = source.string_value, decimal_value = source.decimal_value, boolean_value = source.boolean_value, 
                                                            json_value = source.json_value
                                                    WHEN NOT MATCHED THEN 
                                                      INSERT (id_document_erp_setting, id_filter_setting, id_worker, int_value, string_value, decimal_value, boolean_value, json_value) 
                                                      VALUES (source.id_document_erp_setting, source.id_filter_setting, source.id_worker, source.int_value, source.string_value, source.decimal_value, 
                                                            source.boolean_value, source.json_value) 
                                                    OUTPUT INSERTED.id;";
                            // Parameters from the previous iteration must be removed, otherwise
                            // adding the same names again would leave duplicate parameters on the
                            // command.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_document_erp_setting", filterSetting.id_document_erp_setting);
                            command.Parameters.AddWithValue("@id_filter_setting", filterSetting.id_filter_setting);
                            // worker_id is passed without the DBNull mapping used for the value
                            // columns, so it has to be set before saving, for example by
                            // getFilterData.
                            command.Parameters.AddWithValue("@id_worker", filterData.worker_id);
                            // A null value must be sent as DBNull.Value; a parameter holding plain
                            // null is treated by SqlClient as not supplied, and the statement
                            // fails.
                            command.Parameters.AddWithValue("@int_value", filterSetting.int_value != null ? filterSetting.int_value : (object)DBNull.Value);
                            command.Parameters.AddWithValue("@string_value", filterSetting.string_value ?? (object)DBNull.Value);
                            command.Parameters.AddWithValue("@decimal_value", filterSetting.decimal_value != null ? filterSetting.decimal_value : (object)DBNull.Value);
                            command.Parameters.AddWithValue("@boolean_value", filterSetting.boolean_value != null ? filterSetting.boolean_value : (object)DBNull.Value);
                            command.Parameters.AddWithValue("@json_value", filterSetting.json_value ?? (object)DBNull.Value);

                            // The MERGE's OUTPUT row is not read; ExecuteNonQuery runs the
                            // statement and discards the returned id.
                            command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // The failing setting is serialized into the log so the exact values
                            // that were rejected can be seen.
                            log.Fatal("saveFilterDataForWorker -> update error: " + ex.Message + ", filter_setting: " + JsonConvert.SerializeObject(filterSetting));
                        }
                    }

                    // Reached after all entries were attempted, regardless of how many per-entry
                    // errors were logged.
                    return true;
                }
                catch (Exception ex)
                {
                    log.Fatal("saveFilterDataForWorker -> error: " + ex.Message);
                }

                return false;
            }
            /// <summary>
            /// Lists proof-of-delivery preset titles ordered by title, optionally limited to titles
            /// containing content. workerId is used only in the error log. On failure the list
            /// built so far is returned, so the caller may get an empty or partial list instead of
            /// an exception.
            /// </summary>
            public static List<ResponsePODPresetTitle> getPresetTitleData(string content, int workerId, SqlCommand command)
            {
                //Response
                List<ResponsePODPresetTitle> responsePODPresetTitles = new List<ResponsePODPresetTitle>();
                try
                {
                    // The WHERE clause is appended only for non-empty content, so null or ""
                    // returns every title.
                    command.CommandText = @"SELECT id, title, insert_datetime
                                            FROM proof_of_delivery_preset_title" +
                                            (!string.IsNullOrEmpty(content)
                                            ? " WHERE title LIKE @content "
                                            : "") +
                                            " ORDER BY title ASC";
                    command.Parameters.Clear();
                    // The parameter is added only when the WHERE clause uses it. Content is
                    // wrapped in %, so "box" matches "Small box". Any % or _ inside content also
                    // acts as a LIKE wildcard.
                    if (!string.IsNullOrEmpty(content))
                        command.Parameters.AddWithValue("@content", string.Format("%{0}%", content));

                    using (SqlDataReader sqlDataReader = command.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            //Temp object
                            ResponsePODPresetTitle presetTitle = new ResponsePODPresetTitle()
                            {
                                id = DbCommHelper.GetIntFromReader(sqlDataReader, "id"),
                                title = DbCommHelper.GetStringFromReader(sqlDataReader, "title"),
                                insert_datetime = DbCommHelper.GetDateTimeFromReader(sqlDataReader, "insert_datetime")
                            };

                            responsePODPresetTitles.Add(presetTitle);
                        }
                    }

                    // Returned from inside the try once the reader has been disposed by its using
                    // block.
                    return responsePODPresetTitles;
                }
                catch (Exception ex)
                {
                    // workerId appears only here, to tie the logged error to the requesting user.
                    log.Fatal($"getPresetTitleData - User ID: {workerId}, error: " + ex.Message);
                    return responsePODPresetTitles;
                }
            }
            /// <summary>
            /// Returns the given document head id followed by the ids linked to it in
            /// document_head_production_link. Only one level of links is read, and no duplicates
            /// are removed. When a connection string is given it opens its own connection and
            /// command; otherwise it uses the caller's command. With neither, the list holds only
            /// documentHeadId. Database errors are not caught and reach the caller.
            /// </summary>
            public static List<int> getAllDocumentsConnectedToSimpleProductionDocument(int documentHeadId, string connectionString, SqlCommand command)
            {
                // The starting document is always first, so for head 10 linked to 11 and 12 the
                // result is [10, 11, 12].
                List<int> document_head_ids = new List<int>() { documentHeadId };
                if (!string.IsNullOrEmpty(connectionString))
                {
                    // The connection string takes precedence over the command argument, and the
                    // query then runs outside whatever connection or transaction the caller's
                    // command belongs to.
                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        connection.Open();
                        // Reassigning the parameter only replaces the local reference. The
                        // caller's command is left untouched, and the new command is disposed with
                        // this block.
                        using (command = new SqlCommand("", connection))
                        {
                            command.CommandText =
                                @"SELECT id_document_head_production_link from document_head_production_link where id_document_head = @id_document_head";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                            using (SqlDataReader sqlDataReader = command.ExecuteReader())
                            {
                                while (sqlDataReader.Read())
                                {
                                    document_head_ids.Add(DbCommHelper.GetIntFromReader(sqlDataReader, "id_document_head_production_link"));
                                }
                            }
                        }
                    }
                } else if (command != null)
                {
                    // Same query as above, but on the caller's command and connection. The
                    // caller's previous CommandText and parameters are overwritten.
                    command.CommandText = "SELECT id_document_head_production_link from document_head_production_link where id_document_head = @id_document_head";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                    using (SqlDataReader sqlDataReader = command.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            document_head_ids.Add(DbCommHelper.GetIntFromReader(sqlDataReader, "id_document_head_production_link"));
                        }
                    }
                }
                // A non-empty connection string always yields at least the starting id. Exceptions
                // from opening the connection or reading propagate.
                return document_head_ids;
            }
            /// <summary>
            /// Returns the head-lock setting of a document head together with the worker who
            /// created it. The worker is resolved via the insert transaction. A missing head throws
            /// BusinessLogicException with DOCUMENT_DOES_NOT_EXIST to the caller. When the head has
            /// no worker_lock_head_when_in_use document setting, the query yields no row and an
            /// empty Worker is returned.
            /// </summary>
            public static Worker GetUserLockSetting(int document_head_id, SqlCommand command)
            {

                // Existence is checked separately so that a missing head can be told apart from a
                // head that merely lacks the lock setting, which returns an empty Worker instead.
                command.CommandText = "SELECT COUNT(id) FROM document_head WHERE id = @id_document_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("id_document_head", document_head_id);
                if (Convert.ToInt32(command.ExecuteScalar()) == 0)
                    throw new BusinessLogicException(EnumErrorMsg.DOCUMENT_DOES_NOT_EXIST);

                Worker worker = new Worker();
                // The condition on id_setting_type sits in the WHERE clause, so the chain of LEFT
                // JOINs behaves like an inner join on document_setting: heads without that setting
                // row produce no result.
                command.CommandText = @"SELECT worker.id, worker.full_name, document_setting.int_value FROM document_head 
                                        LEFT JOIN sys_transaction ON sys_transaction.id = document_head.insert_idt 
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting 
                                        LEFT JOIN document_setting ON document_setting.id_document_erp_setting = document_erp_setting.id 
                                        LEFT JOIN worker ON worker.id = sys_transaction.id_worker 
                                        where id_setting_type = @id_setting_type and document_head.id = @inventory_head_id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_setting_type", (int)EnumSettingType.DocumentSetting.worker_lock_head_when_in_use);
                command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                using (SqlDataReader sqlDataReader = command.ExecuteReader())
                {
                    // Only the first row is read. Should the ERP setting hold several rows of that
                    // setting type, the rest are ignored.
                    if (sqlDataReader.Read())
                    {
                        worker.id_user = DbCommHelper.GetIntFromReader(sqlDataReader, "id");
                        worker.full_name = DbCommHelper.GetStringFromReader(sqlDataReader, "full_name");
                        worker.user_lock_setting = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");
                    }
                }

                // Fields not set by a row keep the defaults of a new Worker.
                return worker;
            }

            /// <summary>
            /// Same lookup as GetUserLockSetting, but for inventory_head rows. It uses the same
            /// worker_lock_head_when_in_use setting through the inventory head's ERP setting.
            /// </summary>
            public static Worker GetUserLockSettingForInventory(int inventoryHeadId, SqlCommand command)
            {
                Worker worker = new Worker();
                // Unlike GetUserLockSetting, everything here is inside a try, so the not-found
                // exception below is caught and logged. Callers then receive an empty Worker
                // rather than the exception.
                try
                {
                    command.CommandText = "SELECT COUNT(id) FROM inventory_head WHERE id = @inventoryHeadId";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("inventoryHeadId", inventoryHeadId);
                    // A zero count throws, the catch logs it, and the empty Worker created above
                    // is returned.
                    if (Convert.ToInt32(command.ExecuteScalar()) == 0)
                        throw new BusinessLogicException(EnumErrorMsg.DOCUMENT_DOES_NOT_EXIST);

                    // Mirrors the document head query, with the same WHERE on id_setting_type that
                    // drops heads lacking the setting.
                    command.CommandText = @"SELECT worker.id, worker.full_name, document_setting.int_value FROM inventory_head 
                                            LEFT JOIN sys_transaction ON sys_transaction.id = inventory_head.insert_idt 
                                            LEFT JOIN document_erp_setting ON document_erp_setting.id = inventory_head.id_document_erp_setting 
                                            LEFT JOIN document_setting ON document_setting.id_document_erp_setting = document_erp_setting.id 
                                            LEFT JOIN worker ON worker.id = sys_transaction.id_worker 
                                            where id_setting_type = @id_setting_type and inventory_head.id = @inventoryHeadId";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_setting_type", (int)EnumSettingType.DocumentSetting.worker_lock_head_when_in_use);
                    command.Parameters.AddWithValue("@inventoryHeadId", inventoryHeadId);
                    using (var sqlDataReader = command.ExecuteReader())
                    {
                        // Only the first matching row is used, as in the document head version.
                        if (sqlDataReader.Read())
                        {
                            worker.id_user = DbCommHelper.GetIntFromReader(sqlDataReader, "id");
                            worker.full_name = DbCommHelper.GetStringFromReader(sqlDataReader, "full_name");
                            worker.user_lock_setting = DbCommHelper.GetIntFromReader(sqlDataReader, "int_value");
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Fatal("GetUserLockSettingForInventory -> error: " + ex.Message);
                }

                return worker;
            }
            /// <summary>
            /// Searches document heads whose WMS number, ERP number or courier package number
            /// contains search_string, newest idt first. History records are always left out, and
            /// rejected documents are left out unless includeRejectedDocuments is true. Errors are
            /// not caught. An empty string returns the empty response without querying; a null
            /// string throws on Length.
            /// </summary>
            public static ResponseDocumentHeadList getDocumentHeadsByFilter(string search_string, bool includeRejectedDocuments, SqlCommand command)
            {

                ResponseDocumentHeadList temp = new ResponseDocumentHeadList();

                // Without this check an empty string would become "%%" and match every head with a
                // non-NULL number in any of the three columns.
                if (search_string.Length == 0)
                    return temp;

                // The query joins location names, the has_positions view, the creating and closing
                // workers through their transactions, and one linked picking head. OUTER APPLY
                // with TOP 1 and no ORDER BY keeps heads without a picking link. When several
                // links exist, which one supplies pickingErpHead is not fixed.
                command.CommandText = @"SELECT document_head.id, document_head.id_document_erp_setting, customer.name, wms_head_number, erp_head_number, document_head.id_location_from, 
                                        document_head.id_location_to, v_de.has_positions, 
                                        document_head.id_status, v_ln.location_from_name, v_ln.location_to_name, document_head.id_customer, 
                                        create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt, close_worker.full_name AS close_worker_name, 
                                        stIdt.event_time AS close_dt, pickingLink.erp_head AS pickingErpHead, pickingLink.predetermined_document_erp_head AS pickingPredeterminedErpHead,
                                        document_head.number_of_packages, document_head.courier_package_number
                                        FROM document_head 
                                        LEFT JOIN customer ON customer.id = document_head.id_customer 
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting 
                                        LEFT JOIN v_document_head_location_names v_ln ON v_ln.id_document_head = document_head.id 
                                        LEFT JOIN v_document_head_empty v_de ON v_de.id_document_head = document_head.id 
                                        LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                        LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                        LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                        LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker 
                                        OUTER APPLY 
                                            (SELECT TOP 1 ph.erp_head, ph.predetermined_document_erp_head 
                                            FROM picking_head_link phl 
                                            LEFT JOIN picking_head ph ON phl.id_picking_head = ph.id 
                                            WHERE phl.id_document_head = document_head.id) AS pickingLink 
                                        WHERE 
                                        (document_head.wms_head_number like @search_string OR 
                                        document_head.erp_head_number like @search_string OR 
                                        document_head.courier_package_number like @search_string) 
                                        AND NOT EXISTS  --izluščimo dokumente katerih status ni rejected in niso so starejši od podanega časa
                                            (SELECT document_head.id 
                                            INTERSECT 
                                            SELECT document_head.id " + (includeRejectedDocuments 
                                                ? "WHERE document_head.id_status IN (@status_history))"
                                                : "WHERE document_head.id_status IN (@status_rejected, @status_history))") +
                                        " ORDER BY document_head.idt DESC ";
                // The NOT EXISTS clause is true only when the head's status is outside the listed
                // statuses. With includeRejectedDocuments false, both rejected and history heads
                // are excluded; with true, only history heads are excluded.
                command.Parameters.Clear();

                // For example, "123" becomes "%123%" and matches "WMS-1234" in any of the three
                // number columns.
                command.Parameters.AddWithValue("@search_string", "%" + search_string + "%");
                // @status_rejected is added only when the SQL text above references it, keeping
                // the parameter list in step with the chosen WHERE variant.
                if (!includeRejectedDocuments)
                    command.Parameters.AddWithValue("@status_rejected", EnumDocumentStatus.documentRejectedFromERP);
                command.Parameters.AddWithValue("@status_history", EnumDocumentStatus.historyRecord);

                using (SqlDataReader sqlDataReader = command.ExecuteReader())
                {
                    while (sqlDataReader.Read())
                    {
                        ResponseDocumentHead dh = new ResponseDocumentHead();
                        dh.id = DbCommHelper.GetIntFromReader(sqlDataReader, "id");
                        dh.customer_name = DbCommHelper.GetStringFromReader(sqlDataReader, "name");
                        dh.customer_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_customer");
                        dh.document_wms_head = DbCommHelper.GetStringFromReader(sqlDataReader, "wms_head_number");
                        dh.erp_head_number = DbCommHelper.GetStringFromReader(sqlDataReader, "erp_head_number");
                        dh.document_erp_setting_id = DbCommHelper.GetIntFromReader(sqlDataReader, "id_document_erp_setting");
                        // The helper is given 0 as its fallback, so a head missing from
                        // v_document_head_empty reports has_positions 0.
                        dh.has_positions = DbCommHelper.GetIntFromReader(sqlDataReader, "has_positions", 0);
                        dh.location_from_id = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "id_location_from");
                        dh.location_to_id = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "id_location_to");
                        dh.location_from_name = DbCommHelper.GetStringFromReader(sqlDataReader, "location_from_name");
                        dh.location_to_name = DbCommHelper.GetStringFromReader(sqlDataReader, "location_to_name");
                        dh.id_status = DbCommHelper.GetIntFromReader(sqlDataReader, "id_status");
                        dh.insertWorkerName = DbCommHelper.GetStringFromReader(sqlDataReader, "insert_worker_name");
                        dh.insertDt = DbCommHelper.GetDateTimeNullableFromReader(sqlDataReader,"insert_dt");
                        dh.closeWorkerName = DbCommHelper.GetStringFromReader(sqlDataReader, "close_worker_name");
                        dh.closeDt = DbCommHelper.GetDateTimeNullableFromReader(sqlDataReader, "close_dt");
                        dh.pickingErpHead = DbCommHelper.GetStringFromReader(sqlDataReader, "pickingErpHead");
                        dh.pickingPredeterminedErpHead = DbCommHelper.GetStringFromReader(sqlDataReader, "pickingPredeterminedErpHead");
                        // A head with no stored package count reports 0 instead of null.
                        dh.number_of_packages = DbCommHelper.GetIntNullableFromReader(sqlDataReader, "number_of_packages") ?? 0;
                        dh.courier_package_number = DbCommHelper.GetStringFromReader(sqlDataReader, "courier_package_number");

                        // Rows are appended in query order, so the list stays sorted by idt
                        // descending.
                        temp.documentHeadList.Add(dh);
                    }
                }

                return temp;
            }
        }
    }
}
