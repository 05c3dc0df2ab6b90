/*
 * Database access for email event settings, database backup settings, backup logs and backup runs,
 * and proof-of-delivery records, plus a private helper that writes a DataTable to an XLSX file.
 * Most methods take a caller-owned SqlCommand, clear its parameters, set a new CommandText and map
 * reader rows through DbCommHelper. Because each call overwrites the command's text and
 * parameters, a shared command must not still have an open reader when the next method is called.
 * GetDatabaseBackup and CreateDatabaseBackup instead open and dispose their own connection from a
 * connection string. Failures are handled differently per method: some rethrow to the caller, some
 * log and return false or the list built so far.
 */
using DevExpress.Export.Xl;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommOther
    {
        #region private - logika bazne komunikacije

        /// <summary>
        /// Writes resultTable to an XLSX file at filePath with a single sheet. The sheet has a bold
        /// header row of column names, then one row per DataRow, with an auto filter over
        /// everything written. Returns true when the whole export completes; any exception is
        /// logged and turned into false rather than thrown.
        /// </summary>
        private static bool ExportXlsxFromDataTable(string filePath, DataTable resultTable)
        {
            try
            {
                // The DevExpress streaming exporter writes straight to the stream, so the columns,
                // rows and cells below are produced strictly in order.
                IXlExporter exporter = XlExport.CreateExporter(XlDocumentFormat.Xlsx);

                // FileMode.Create truncates a file that already exists at filePath instead of
                // failing.
                using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite))
                {
                    using (IXlDocument document = exporter.CreateDocument(stream))
                    {
                        using (IXlSheet sheet = document.CreateSheet())
                        {
                            // Sheet name is the fixed text "1", whatever the table is called.
                            sheet.Name = $"1";

                            // Base style for data cells: Century Gothic, with SchemeStyle None so
                            // the explicit font name is used instead of a theme font.
                            XlCellFormatting style = new XlCellFormatting();
                            style.Font = new XlFont();
                            style.Font.Name = "Century Gothic";
                            style.Font.SchemeStyle = XlFontSchemeStyles.None;

                            // The header style starts from the data style and adds bold, so header
                            // and data cells share the same font face.
                            XlCellFormatting headerStyle = new XlCellFormatting();
                            headerStyle.CopyFrom(style);
                            headerStyle.Font.Bold = true;

                            // Columns are defined before any row is created, as the streaming
                            // exporter requires. The loop variable is unused; only the column
                            // count matters, and each column gets a fixed 100-pixel width.
                            foreach (DataColumn item in resultTable.Columns)
                            {
                                using (IXlColumn column = sheet.CreateColumn())
                                {
                                    column.WidthInPixels = 100;
                                }
                            }

                            // Header row: one cell per column holding its ColumnName, in the
                            // table's column order.
                            using (IXlRow row = sheet.CreateRow())
                            {
                                for (int i = 0; i < resultTable.Columns.Count; i++)
                                {
                                    using (IXlCell cell = row.CreateCell())
                                    {
                                        cell.Value = resultTable.Columns[i].ColumnName;
                                        cell.ApplyFormatting(headerStyle);
                                    }
                                }
                            }
                            // One sheet row per DataRow. Each cell is written as the value's
                            // ToString() text, so numbers and dates arrive as text in the sheet. A
                            // DBNull becomes an empty string.
                            foreach (DataRow sortRow in resultTable.Rows)
                            {
                                using (IXlRow row = sheet.CreateRow())
                                {
                                    for (int i = 0; i < resultTable.Columns.Count; i++)
                                    {
                                        using (IXlCell cell = row.CreateCell())
                                        {
                                            cell.Value = sortRow[i].ToString();
                                            cell.ApplyFormatting(style);
                                        }
                                    }
                                }
                            }

                            // Set after all rows are written, so the filter covers the header and
                            // every data row. With an empty table it covers only the header row.
                            sheet.AutoFilterRange = sheet.DataRange;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here; the caller sees only false, and a file may
                // already exist at filePath.
                Log.Error($"DbCommOther - ExportXlsxFromDataTable Error: " + ex.Message);
                return false;
            }
            return true;
        }

        #endregion

        #region EMAIL EVENT SETTING

        /// <summary>
        /// Looks up one email_event_setting row by a fixed id derived from the event name, using
        /// the caller's command. The match is case-sensitive. For example, "POD_NOTIFY_CONTACT"
        /// gives id 2; any other unlisted text gives id 0. If no row has that id, an
        /// EmailEventSetting with default property values is returned, never null.
        /// </summary>
        public EmailEventSetting GetEmailEventSetting(SqlCommand command, string emailEvent)
        {
            int id = 0;
            switch (emailEvent)
            {
                case "NEW_DOCUMENT_IN_WAITING_QUEUE":
                    id = 1;
                    break;
                case "POD_NOTIFY_CONTACT":
                    id = 2;
                    break;
                case "DOCUMENT_SIGNATURE_NOTIFY":
                    id = 3;
                    break;
                default:
                    id = 0;
                    break;
            }

            // Created before the query so that a missing row still yields an object the caller can
            // read.
            EmailEventSetting emailEventSetting = new EmailEventSetting();
            command.CommandText = @"SELECT email_event_setting.id, email_event_setting.event, email_event_setting.enabled, email_event_setting.email,
                                        email_event_setting.delay, email_event_setting.last_sent_date, email_event_setting.subject, email_event_setting.subject_number_type
                                    FROM email_event_setting
                                    WHERE email_event_setting.id = @id";

            // Clears parameters left by earlier use of the shared command so @id is not added
            // twice.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Only the first returned row is mapped; any further rows are ignored.
                if (reader.Read())
                {
                    emailEventSetting.Id = DbCommHelper.GetIntFromReader(reader, "id");
                    emailEventSetting.Event = DbCommHelper.GetStringFromReader(reader, "event");
                    emailEventSetting.Email = DbCommHelper.GetStringFromReader(reader, "email");
                    emailEventSetting.Enabled = DbCommHelper.GetBooleanFromReader(reader, "enabled");
                    emailEventSetting.Delay = DbCommHelper.GetIntFromReader(reader, "delay");
                    emailEventSetting.Last_sent_date = DbCommHelper.GetDateTimeFromReader(reader, "last_sent_date");
                    emailEventSetting.Subject = DbCommHelper.GetStringFromReader(reader, "subject");
                    emailEventSetting.Subject_number_type = DbCommHelper.GetIntFromReader(reader, "subject_number_type");
                }
            }
            return emailEventSetting;
        }

        /// <summary>
        /// Updates the editable fields of one email_event_setting row, matched by Id, through the
        /// caller's command. The event name and last_sent_date columns are not touched. Returns
        /// true whenever the statement runs, even if no row had that Id.
        /// </summary>
        public bool UpdateEmailEventSetting(EmailEventSetting emailEventSetting, SqlCommand command)
        {
            try
            {
                command.CommandText = @"UPDATE email_event_setting SET enabled = @enabled, email = @email, delay = @delay, subject = @subject, subject_number_type = @subject_number_type
                                        WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", emailEventSetting.Id);
                command.Parameters.AddWithValue("@enabled", emailEventSetting.Enabled);
                // An Email that is empty or only whitespace is stored as NULL; otherwise the
                // original untrimmed text is stored. A null Email throws on Trim before the query
                // runs.
                command.Parameters.AddWithValue("@email", !string.IsNullOrEmpty(emailEventSetting.Email.Trim()) ? emailEventSetting.Email : (object)DBNull.Value);
                command.Parameters.AddWithValue("@delay", emailEventSetting.Delay);
                // Same rule as Email for Subject: blank or whitespace-only becomes NULL, and a
                // null Subject throws before execution.
                command.Parameters.AddWithValue("@subject", !string.IsNullOrEmpty(emailEventSetting.Subject.Trim()) ? emailEventSetting.Subject : (object)DBNull.Value);
                command.Parameters.AddWithValue("@subject_number_type", emailEventSetting.Subject_number_type);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions reach the caller; nothing is logged here.
                throw ex;
            }
        }

        #endregion

        #region DATABASE BACKUP

        /// <summary>
        /// Returns every row of database_backup_setting as ResponseDatabaseBackup objects, using
        /// the caller's command. No ORDER BY is given, so list order is whatever SQL Server
        /// returns, and an empty table gives an empty list.
        /// </summary>
        public List<ResponseDatabaseBackup> GetDatabaseBackupList(SqlCommand command)
        {
            List<ResponseDatabaseBackup> databaseBackupList = new List<ResponseDatabaseBackup>();
            try
            {
                command.CommandText = @"SELECT id, name, active, directory, time_of_last_backup, time_of_next_backup, delete_backup_older_than_n_days, backup_every_n_days, hour_of_backup
                                        FROM database_backup_setting";

                command.Parameters.Clear();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The last and next backup times use the nullable getter because a setting
                        // that has never run may have NULLs there. hour_of_backup is a DateTime
                        // whose time of day is what the scheduling code uses.
                        ResponseDatabaseBackup databaseBackup = new ResponseDatabaseBackup()
                        {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            Name = DbCommHelper.GetStringFromReader(reader, "name"),
                            Active = DbCommHelper.GetBooleanFromReader(reader, "active"),
                            Directory = DbCommHelper.GetStringFromReader(reader, "directory"),
                            Time_of_last_backup = DbCommHelper.GetDateTimeNullableFromReader(reader, "time_of_last_backup"),
                            Time_of_next_backup = DbCommHelper.GetDateTimeNullableFromReader(reader, "time_of_next_backup"),
                            Delete_backup_older_than_n_days = DbCommHelper.GetIntFromReader(reader, "delete_backup_older_than_n_days"),
                            Backup_every_n_days = DbCommHelper.GetIntFromReader(reader, "backup_every_n_days"),
                            Hour_of_backup = DbCommHelper.GetDateTimeFromReader(reader, "hour_of_backup")
                        };

                        databaseBackupList.Add(databaseBackup);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return databaseBackupList;
        }

        /// <summary>
        /// Reads a single backup setting by id on its own connection, which is opened here and
        /// disposed when the using blocks end. The id is passed as a string parameter. When no row
        /// matches, a default ResponseDatabaseBackup is returned instead of null.
        /// </summary>
        public ResponseDatabaseBackup GetDatabaseBackup(string database_backup_id, string connectionString)
        {
            ResponseDatabaseBackup databaseBackup = new ResponseDatabaseBackup();

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    // The connection must be open before ExecuteReader; it is opened inside the
                    // using blocks so it is closed even when the query throws.
                    connection.Open();

                    try
                    {
                        command.CommandText = @"SELECT id, name, active, directory, time_of_last_backup, time_of_next_backup, delete_backup_older_than_n_days, backup_every_n_days, hour_of_backup
                                        FROM database_backup_setting
                                        WHERE id = @database_backup_id";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@database_backup_id", database_backup_id);
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                databaseBackup = new ResponseDatabaseBackup()
                                {
                                    Id = DbCommHelper.GetIntFromReader(reader, "id"),
                                    Name = DbCommHelper.GetStringFromReader(reader, "name"),
                                    Active = DbCommHelper.GetBooleanFromReader(reader, "active"),
                                    Directory = DbCommHelper.GetStringFromReader(reader, "directory"),
                                    Time_of_last_backup = DbCommHelper.GetDateTimeNullableFromReader(reader, "time_of_last_backup"),
                                    Time_of_next_backup = DbCommHelper.GetDateTimeNullableFromReader(reader, "time_of_next_backup"),
                                    Delete_backup_older_than_n_days = DbCommHelper.GetIntFromReader(reader, "delete_backup_older_than_n_days"),
                                    Backup_every_n_days = DbCommHelper.GetIntFromReader(reader, "backup_every_n_days"),
                                    Hour_of_backup = DbCommHelper.GetDateTimeFromReader(reader, "hour_of_backup")
                                };
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Query errors are rethrown after the using blocks dispose the command and
                        // connection.
                        throw ex;
                    }
                }
            }

            return databaseBackup;
        }

        /// <summary>
        /// Returns the log entries of one backup setting, newest first by start time, using the
        /// caller's command. A setting with no log entries gives an empty list.
        /// </summary>
        public List<ResponseDatabaseBackupLog> GetDatabaseBackupLog(string id_database_backup_setting, SqlCommand command)
        {
            List<ResponseDatabaseBackupLog> databaseBackupLogList = new List<ResponseDatabaseBackupLog>();
            try
            {
                command.CommandText = @"SELECT id, id_database_backup_setting, start, finish, message, status
                                        FROM database_backup_log
                                        WHERE id_database_backup_setting = @id_database_backup_setting
                                        ORDER BY start DESC";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_database_backup_setting", id_database_backup_setting);
                command.ExecuteNonQuery();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // start and finish are read with the non-nullable date getter, so a log
                        // row without a finish time is mapped through that helper's handling of
                        // NULL.
                        ResponseDatabaseBackupLog databaseBackupLog = new ResponseDatabaseBackupLog()
                        {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            Id_database_backup_setting = DbCommHelper.GetIntFromReader(reader, "id_database_backup_setting"),
                            Start = DbCommHelper.GetDateTimeFromReader(reader, "start"),
                            Finish = DbCommHelper.GetDateTimeFromReader(reader, "finish"),
                            Message = DbCommHelper.GetStringFromReader(reader, "message"),
                            Status = DbCommHelper.GetStringFromReader(reader, "status")
                        };

                        databaseBackupLogList.Add(databaseBackupLog);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return databaseBackupLogList;
        }

        /// <summary>
        /// Saves a backup setting with a MERGE keyed on id. A matching id updates the row; an id
        /// with no match inserts a new row without an explicit id, leaving its value to the table.
        /// Returns true when exactly one row was affected, which is the normal outcome of a
        /// single-row MERGE.
        /// </summary>
        public bool UpdateDatabaseBackupSetting(ResponseDatabaseBackup databaseBackup, SqlCommand command)
        {
            try
            {
                command.CommandText = @"MERGE database_backup_setting AS target 
                                        USING (VALUES (@id, @name, @directory, @delete_backup_older_than_n_days, @backup_every_n_days, @active, @hour_of_backup, @time_of_next_backup))  
                                        AS source (id, name, directory, delete_backup_older_than_n_days, backup_every_n_days, active, hour_of_backup, time_of_next_backup)  
                                        ON target.id = source.id  
                                        WHEN MATCHED THEN  
                                            UPDATE SET name = source.name, directory = source.directory, delete_backup_older_than_n_days = source.delete_backup_older_than_n_days, 
                                                backup_every_n_days = source.backup_every_n_days, active = source.active, hour_of_backup = source.hour_of_backup, 
                                                time_of_next_backup = source.time_of_next_backup
                                        WHEN NOT MATCHED THEN  
                                            INSERT (name, directory, delete_backup_older_than_n_days, backup_every_n_days, active, hour_of_backup, time_of_next_backup)  
                                            VALUES (source.name, source.directory, source.delete_backup_older_than_n_days, source.backup_every_n_days, source.active, source.hour_of_backup,
                                                source.time_of_next_backup); ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", databaseBackup.Id);
                command.Parameters.AddWithValue("@name", databaseBackup.Name);
                command.Parameters.AddWithValue("@directory", databaseBackup.Directory);
                command.Parameters.AddWithValue("@delete_backup_older_than_n_days", databaseBackup.Delete_backup_older_than_n_days);
                command.Parameters.AddWithValue("@backup_every_n_days", databaseBackup.Backup_every_n_days);
                // The bool is sent as 1 or 0 for the active column.
                command.Parameters.AddWithValue("@active", databaseBackup.Active ? 1 : 0);
                command.Parameters.AddWithValue("@hour_of_backup", databaseBackup.Hour_of_backup);
                // The first scheduled run after saving is today at the time of day of
                // Hour_of_backup, moved to tomorrow if that moment has already passed. For
                // example, a 02:00 hour saved at 10:30 is scheduled for tomorrow at 02:00. The
                // same hour saved at 01:00 is scheduled for today at 02:00. Backup_every_n_days
                // plays no part here, so this first run is never more than a day away.
                DateTime time_of_next_backup = DateTime.Today + databaseBackup.Hour_of_backup.TimeOfDay;
                if (time_of_next_backup < DateTime.Now)
                {
                    command.Parameters.AddWithValue("@time_of_next_backup", time_of_next_backup.AddDays(1));
                }
                else
                {
                    command.Parameters.AddWithValue("@time_of_next_backup", time_of_next_backup);
                }

                // The UPDATE and INSERT branches are mutually exclusive for one source row, so the
                // count is 1 on success.
                return command.ExecuteNonQuery() == 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a backup for one setting through a stored procedure on a new connection, passing
        /// the target file, the current database name, the start time, the next scheduled time and
        /// the retention days. The method has no await, so all work runs synchronously before the
        /// returned task completes. Returns false if opening the command or executing the procedure
        /// throws inside the try; the error is logged, not thrown.
        /// </summary>
        public async Task<bool> CreateDatabaseBackup(ResponseDatabaseBackup databaseBackup, string connectionString)
        {
            // Captured once so the file name and the @start parameter carry the same timestamp.
            DateTime start = DateTime.Now;
            bool error = false;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    // Opened outside the try, so a failure to connect escapes this method as an
                    // exception instead of returning false.
                    connection.Open();

                    try
                    {
                        Log.Information($"CreateDatabaseBackup - pričetek kreiranja varnostne kopije podatkovne baze");
                        command.CommandText = @"EXEC quanevel_custom_CreateDatabaseBackup @Id_database_backup_setting = @id_database_backup_setting, @Backup_name = @backup_name, 
                                                @Database = @database, @Directory = @directory, @Start = @start, @Time_of_next_backup = @time_of_next_backup, 
                                                @Delete_backup_older_than_n_days = @delete_backup_older_than_n_days";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_database_backup_setting", databaseBackup.Id);
                        // Full backup path is Directory, a backslash, then WMSBackup_, Name, an
                        // underscore and start formatted as yyyyMMdd_HHmmss, ending in .bak. For
                        // example, a run started at 14:05:09 gets a file name ending in
                        // "_140509.bak". Directory is expected without a trailing backslash, since
                        // one is always added.
                        command.Parameters.AddWithValue("@backup_name", databaseBackup.Directory + @"\WMSBackup_" + databaseBackup.Name + @"_" + start.ToString("yyyyMMdd_HHmmss") + ".bak");
                        // The database to back up is whichever database the connection string
                        // opens, not a value from the setting.
                        command.Parameters.AddWithValue("@database", command.Connection.Database);
                        command.Parameters.AddWithValue("@directory", databaseBackup.Directory + @"\");
                        command.Parameters.AddWithValue("@start", start);
                        // The next run is Backup_every_n_days days after today, at the time of day
                        // of Hour_of_backup. It counts from the current date, not from the
                        // previous scheduled time. For example, every 3 days at 02:00 gives today
                        // plus 3 days at 02:00. With 0 days it is today at that hour, even if that
                        // hour has passed.
                        command.Parameters.AddWithValue("@time_of_next_backup", DateTime.Today.AddDays(databaseBackup.Backup_every_n_days) + databaseBackup.Hour_of_backup.TimeOfDay);
                        command.Parameters.AddWithValue("@delete_backup_older_than_n_days", databaseBackup.Delete_backup_older_than_n_days);
                        // EndExecuteNonQuery blocks until the procedure finishes, so this pair
                        // behaves like a synchronous ExecuteNonQuery call.
                        command.EndExecuteNonQuery(command.BeginExecuteNonQuery());
                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged; the exception is not rethrown and the caller
                        // receives false.
                        Log.Error($"CreateDatabaseBackup - napaka pri kreiranju varnostne kopije podatkovne baze: " + ex.Message);
                        error = true;
                    }
                }
            }
            if (error) return false;
            return true;
        }

        #endregion

        #region PROOF OF DELIVERY

        /// <summary>
        /// Queries proof-of-delivery records with optional filters, using the caller's command.
        /// Each non-empty text filter adds a condition, all conditions are joined with AND, and
        /// text filters match substrings through LIKE '%value%'. Date filters are passed as strings
        /// for SQL Server to compare. A signatureStatus of "-1" means no status filter. Any
        /// failure, including a signatureStatus that is null or not an integer, is logged and
        /// yields the list built so far, which is empty if the query never ran.
        /// </summary>
        public List<ResponseProofOfDelivery> GetProofOfDeliveryData(string routePlan, string wmsNumber, string erpNumber, string workerAssignee, string routeDateFrom, string routeDateTo,
            string deliveryDateFrom, string deliveryDateTo, string signatureStatus, SqlCommand command)
        {
            List<ResponseProofOfDelivery> proofOfDeliveryList = new List<ResponseProofOfDelivery>();
            string whereClause = "";
            List<string> whereClauseList = new List<string>();

            try
            {
                // Parameters are cleared before filters are added, since each filter adds its own
                // parameter while the CommandText is only assigned after the WHERE clause is
                // built.
                command.Parameters.Clear();
                if (!string.IsNullOrEmpty(routePlan))
                {
                    whereClauseList.Add(" (route_plan.name LIKE @routePlan) ");
                    // The value is wrapped in % on both sides, so "A1" matches any route plan name
                    // containing A1. Any % or _ typed by the user also act as LIKE wildcards.
                    command.Parameters.AddWithValue("@routePlan", string.Format("%{0}%", routePlan));
                }

                if (!string.IsNullOrEmpty(wmsNumber))
                {
                    whereClauseList.Add(" (document_head.wms_head_number LIKE @wmsNumber) ");
                    command.Parameters.AddWithValue("@wmsNumber", string.Format("%{0}%", wmsNumber));
                }

                if (!string.IsNullOrEmpty(erpNumber))
                {
                    whereClauseList.Add(" (document_head.erp_head_number LIKE @erpNumber) ");
                    command.Parameters.AddWithValue("@erpNumber", string.Format("%{0}%", erpNumber));
                }

                if (!string.IsNullOrEmpty(workerAssignee))
                {
                    whereClauseList.Add(" (worker_assignee.full_name LIKE @workerAssignee) ");
                    command.Parameters.AddWithValue("@workerAssignee", string.Format("%{0}%", workerAssignee));
                }

                if (!string.IsNullOrEmpty(routeDateFrom))
                {
                    // Both bounds are inclusive. Because the joins are LEFT JOINs, a record
                    // without a route plan has a NULL route_date and is excluded once any
                    // route-date filter is set.
                    whereClauseList.Add(" (route_plan.route_date >= @routeDateFrom) ");
                    command.Parameters.AddWithValue("@routeDateFrom", routeDateFrom);
                }

                if (!string.IsNullOrEmpty(routeDateTo))
                {
                    whereClauseList.Add(" (route_plan.route_date <= @routeDateTo) ");
                    command.Parameters.AddWithValue("@routeDateTo", routeDateTo);
                }

                if (!string.IsNullOrEmpty(deliveryDateFrom))
                {
                    whereClauseList.Add(" (dhpod.delivered_date_time >= @deliveryDateFrom) ");
                    command.Parameters.AddWithValue("@deliveryDateFrom", deliveryDateFrom);
                }

                if (!string.IsNullOrEmpty(deliveryDateTo))
                {
                    whereClauseList.Add(" (dhpod.delivered_date_time <= @deliveryDateTo) ");
                    command.Parameters.AddWithValue("@deliveryDateTo", deliveryDateTo);
                }

                // int.Parse throws for null or non-numeric input; that exception is caught below,
                // so the method returns an empty list instead of failing.
                if (!(int.Parse(signatureStatus) == -1))
                {
                    whereClauseList.Add(" (dhpod.signature_status = @signatureStatus) ");
                    command.Parameters.AddWithValue("@signatureStatus", signatureStatus);
                }

                if (whereClauseList != null && whereClauseList.Count > 0)
                {
                    // For example, only routePlan "A1" with signatureStatus "-1" gives " WHERE
                    // (route_plan.name LIKE @routePlan) " with @routePlan set to "%A1%".
                    whereClause = " WHERE " + string.Join(" AND ", whereClauseList);
                }

                // All joins are LEFT JOINs, so a proof-of-delivery row still appears when its
                // document, customer, route plan or workers are missing; those columns then come
                // back as NULL. The worker table is joined three times under different aliases for
                // the assignee, the creator and the closer. The WHERE clause is appended last, so
                // its aliases must match the ones in this query.
                command.CommandText = @"SELECT dhpod.id_route_plan, route_plan.name route_plan_name, route_plan.route_date, dhpod.id_document_head, document_head.wms_head_number, document_head.erp_head_number, 
                                        dhpod.id_worker_assignee, worker_assignee.full_name worker_assignee_name, dhpod.id_worker_create, worker_create.full_name worker_create_name, dhpod.courier_package_number,
                                        dhpod.created_date_time, dhpod.id_worker_close, worker_close.full_name worker_close_name, dhpod.closed_date_time, dhpod.receiver_name, 
                                        dhpod.receiver_signature, dhpod.delivered_date_time, dhpod.gps_latitude, dhpod.gps_longitude, dhpod.delivery_note, dhpod.signature_status, 
                                        document_head.number_of_packages, dhpod.number_of_confirmed_packages, customer.id customer_id, customer.name customer_name, dhpod.contact_name, dhpod.contact_email
                                        FROM document_head_proof_of_delivery dhpod
                                        LEFT JOIN document_head ON document_head.id = dhpod.id_document_head
                                        LEFT JOIN customer ON customer.id = document_head.id_customer
                                        LEFT JOIN route_plan ON route_plan.id = dhpod.id_route_plan
                                        LEFT JOIN worker worker_assignee ON worker_assignee.id = dhpod.id_worker_assignee
                                        LEFT JOIN worker worker_create ON worker_create.id = dhpod.id_worker_create
                                        LEFT JOIN worker worker_close ON worker_close.id = dhpod.id_worker_close" + whereClause;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The closing worker and closed and delivered times use nullable getters
                        // because a record that is still open has no values there. Package counts
                        // are read as strings.
                        ResponseProofOfDelivery proofOfDelivery = new ResponseProofOfDelivery()
                        {
                            Id_route_plan = DbCommHelper.GetIntFromReader(reader, "id_route_plan"),
                            Route_plan_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                            Route_plan_date_time = DbCommHelper.GetDateTimeFromReader(reader, "route_date"),
                            Id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
                            Wms_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
                            Erp_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
                            Id_worker_assignee = DbCommHelper.GetIntFromReader(reader, "id_worker_assignee"),
                            Worker_assignee_name = DbCommHelper.GetStringFromReader(reader, "worker_assignee_name"),
                            Id_worker_create = DbCommHelper.GetIntFromReader(reader, "id_worker_create"),
                            Worker_create_name = DbCommHelper.GetStringFromReader(reader, "worker_create_name"),
                            Created_date_time = DbCommHelper.GetDateTimeFromReader(reader, "created_date_time"),
                            Id_worker_close = DbCommHelper.GetIntNullableFromReader(reader, "id_worker_close"),
                            Worker_close_name = DbCommHelper.GetStringFromReader(reader, "worker_close_name"),
                            Closed_date_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "closed_date_time"),
                            Receiver_name = DbCommHelper.GetStringFromReader(reader, "receiver_name"),
                            Receiver_signature = reader["receiver_signature"] == DBNull.Value ? "" : Convert.ToBase64String((byte[])reader["receiver_signature"]),
                            Delivered_date_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "delivered_date_time"),
                            Gps_latitude = DbCommHelper.GetStringFromReader(reader, "gps_latitude"),
                            Gps_longitude = DbCommHelper.GetStringFromReader(reader, "gps_longitude"),
                            Delivery_note = DbCommHelper.GetStringFromReader(reader, "delivery_note"),
                            Signature_status = DbCommHelper.GetIntFromReader(reader, "signature_status"),
                            Number_of_packages = DbCommHelper.GetStringFromReader(reader, "number_of_packages"),
                            Number_of_confirmed_packages = DbCommHelper.GetStringFromReader(reader, "number_of_confirmed_packages"),
                            Id_customer = DbCommHelper.GetIntFromReader(reader, "customer_id"),
                            Customer_name = DbCommHelper.GetStringFromReader(reader, "customer_name"),
                            Contact_name = DbCommHelper.GetStringFromReader(reader, "contact_name"),
                            Contact_email = DbCommHelper.GetStringFromReader(reader, "contact_email"),
                            Courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number")
                        };
                        proofOfDeliveryList.Add(proofOfDelivery);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at Fatal level and swallowed; rows already added before the failure
                // remain in the returned list.
                Log.Fatal("GetProofOfDeliveryData - exception: " + ex.Message);
            }
            return proofOfDeliveryList;
        }

        #endregion
    }
}
