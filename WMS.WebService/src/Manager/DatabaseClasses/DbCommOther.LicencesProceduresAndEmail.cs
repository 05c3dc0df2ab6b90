/*
 * Runs administrative database work through one caller-supplied SqlCommand whose text and
 * parameters are replaced for every statement. This covers database file space, mandatory versions
 * and the komunikator log, device licences, discovery and execution of custom stored procedures,
 * and scheduled procedure e-mail settings. Because the command is shared, each reader is closed
 * before the next statement is set up. Helpers such as CheckIfDeviceLicenceInUse and
 * LogEmailProcedureSettings overwrite the command, so any statement that must run has to execute
 * before them. The licence methods catch errors and log them or return false, while most others
 * let exceptions propagate.
 */
namespace WMS.WebService.Manager.DatabaseClasses
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using WMS.Domain.Manager.Internal;
    using WMS.WebService.External;
    using WMS.WebService.SupportClasses;

    public partial class DbCommOther
    {
        /// <summary>
        /// The server version string is read first, and file sizes are only listed when it contains
        /// "express" in any letter case; on any other edition the returned list is empty and no
        /// space message is logged.
        /// </summary>
        public List<DatabaseSpaceData> GetDatabaseSpaceUsed(SqlCommand command)
        {
            List<DatabaseSpaceData> spaceList = new List<DatabaseSpaceData>();
            string version = "";

            command.CommandText = "SELECT @@version version";
            using (SqlDataReader rdr = command.ExecuteReader())
            {
                if (rdr.Read())
                {
                    version = DbCommHelper.GetStringFromReader(rdr, "version");
                }
            }

            if (version.ToLower().Contains("express"))
            {
                // sys.database_files and FILEPROPERTY SpaceUsed both count 8 KB pages, so dividing
                // by 128.0 gives megabytes: 1280 pages is 10 MB. Available space is total size
                // minus used space.
                command.CommandText = @"SELECT
                                          [name] AS [Filename],
                                          [size]/128.0 AS [Filesize],
                                          CAST(FILEPROPERTY([name],'SpaceUsed') AS int)/128.0 AS [UsedSpaceInMB],
                                          [size]/128.0 - CAST(FILEPROPERTY([name],'SpaceUsed') AS int)/128.0 AS [AvailableSpaceInMB]
                                        FROM sys.database_files";
                command.Parameters.Clear();

                using (SqlDataReader rdr = command.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        DatabaseSpaceData space = new DatabaseSpaceData
                        {
                            _fileName = DbCommHelper.GetStringFromReader(rdr, "FileName"),
                            _fileSize = DbCommHelper.GetStringFromReader(rdr, "Filesize"),
                            _usedSpace = DbCommHelper.GetDecimalFromReader(rdr, "UsedSpaceInMB"),
                            _availableSpace = DbCommHelper.GetDecimalFromReader(rdr, "AvailableSpaceInMB")
                        };
                        spaceList.Add(space);
                    }
                }


                // Used space of all files is summed and compared with the fixed total of 10000.
                // The space left is 100 - used/total*100: 9600 gives 4 (under-5 message), 9200
                // gives 8 (under-10), 8500 gives 15 (under-20), and 8000 gives 20, which logs
                // nothing.
                decimal usedSpace = 0;
                decimal totalSpace = 10000;

                foreach (DatabaseSpaceData data in spaceList)
                {
                    usedSpace += data._usedSpace;
                }

                // The thresholds are tested from the tightest upward in an else-if chain, so at
                // most one message is logged per call, the most severe that applies.
                if (100 - (usedSpace / totalSpace) * 100 < 5)
                {
                    Serilog.Log.Information($"GetDatabaseSpaceUsed -> na voljo manj kot 5% prostora. Zasedeno: {usedSpace}MB" );
                }
                else if (100 - (usedSpace / totalSpace) * 100 < 10)
                {
                    Serilog.Log.Information($"GetDatabaseSpaceUsed -> na voljo manj kot 10% prostora. Zasedeno: {usedSpace}MB");

                }
                else if (100 - (usedSpace / totalSpace) * 100 < 20)
                {
                    Serilog.Log.Information($"GetDatabaseSpaceUsed -> na voljo manj kot 20% prostora. Zasedeno: {usedSpace}MB");
                }


            }
            return spaceList;
        }

        /// <summary>
        /// Returns every mandatory_version row, unfiltered and in no set order; an empty table
        /// gives an empty list, not null.
        /// </summary>
        public List<MandatoryVersion> GetMandatoryVersion(SqlCommand command)
        {
            List<MandatoryVersion> mandatoryVersionList = new List<MandatoryVersion>();

            command.CommandText = @"SELECT mandatory_version.id, mandatory_version.application_name, mandatory_version.version_name, mandatory_version.version_path, mandatory_version.mandatory FROM mandatory_version";
            command.Parameters.Clear();

            using (SqlDataReader rdr = command.ExecuteReader())
            {
                while (rdr.Read())
                {
                    MandatoryVersion mandatoryVersion = new MandatoryVersion
                    {
                        Id = DbCommHelper.GetIntFromReader(rdr, "id"),
                        Application_name = DbCommHelper.GetStringFromReader(rdr, "application_name"),
                        Version_name = DbCommHelper.GetStringFromReader(rdr, "version_name"),
                        Version_path = DbCommHelper.GetStringFromReader(rdr, "version_path"),
                        Mandatory = DbCommHelper.GetBooleanFromReader(rdr, "mandatory"),
                    };
                      mandatoryVersionList.Add(mandatoryVersion);
                }
            }
            return mandatoryVersionList;
        }

        /// <summary>
        /// Returns every komunikator_log row, unfiltered and unordered, and is visible only within
        /// this assembly.
        /// </summary>
        internal List<KomunikatorLog> GetKomunikatorVersion(SqlCommand command)
        {
            List<KomunikatorLog> komunikatorList = new List<KomunikatorLog>();

            command.CommandText = @"SELECT komunikator_log.id, komunikator_log.version_value, komunikator_log.insert_date FROM komunikator_log";
            command.Parameters.Clear();

            using (SqlDataReader rdr = command.ExecuteReader())
            {
                while (rdr.Read())
                {
                    KomunikatorLog komunikatorLog = new KomunikatorLog
                    {
                        Id = DbCommHelper.GetIntFromReader(rdr, "id"),
                        Version_value = DbCommHelper.GetStringFromReader(rdr, "version_value"),
                        Insert_date = DbCommHelper.GetDateTimeFromReader(rdr, "insert_date"),
                    };
                    komunikatorList.Add(komunikatorLog);
                }
            }
            return komunikatorList;
        }

        /// <summary>
        /// A null or empty licenseStatus lists all licences. Any other value is sent as a text
        /// parameter and compared with is_active, so it must be text SQL Server can convert to that
        /// column's type.
        /// </summary>
        public List<DeviceLicence> GetDeviceLicences(string licenseStatus, SqlCommand command)
        {
            List<DeviceLicence> deviceLicenceList = new List<DeviceLicence>();

            // If the query fails, the error is logged at Fatal level and the rows read so far are
            // still returned, with In_use then filled in for them.
            try
            {
                command.CommandText = @"SELECT device_licence.id, device_licence.name, device_licence.device_id, device_licence.device_type, device_licence.licence_type, device_licence.is_active, device_licence.ver 
                                    FROM device_licence " + (!string.IsNullOrEmpty(licenseStatus) ? "WHERE is_active = @licenseStatus" : "");
                command.Parameters.Clear();
                if (!string.IsNullOrEmpty(licenseStatus))
                    command.Parameters.AddWithValue("@licenseStatus", licenseStatus);

                using (SqlDataReader rdr = command.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        DeviceLicence deviceLicence = new DeviceLicence
                        {
                            Id = DbCommHelper.GetIntFromReader(rdr, "id"),
                            Name = DbCommHelper.GetStringFromReader(rdr, "name"),
                            Device_id = DbCommHelper.GetStringFromReader(rdr, "device_id"),
                            Device_type = DbCommHelper.GetStringFromReader(rdr, "device_type"),
                            Licence_type = DbCommHelper.GetIntFromReader(rdr, "licence_type"),
                            Is_active = DbCommHelper.GetBooleanFromReader(rdr, "is_active"),
                            Ver = DbCommHelper.GetStringFromReader(rdr, "ver"),
                        };
                        deviceLicenceList.Add(deviceLicence);
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal("GetDeviceLicences -> error: " + ex.Message);
            }

            // In_use is filled only after the reader is disposed, because
            // CheckIfDeviceLicenceInUse reuses the same command. This costs one extra query per
            // licence, so ten licences make eleven round trips.
            foreach (DeviceLicence deviceLicence in deviceLicenceList)
            {
                deviceLicence.In_use = CheckIfDeviceLicenceInUse(deviceLicence.Id, command);
            }

            return deviceLicenceList;
        }

        /// <summary>
        /// A licence counts as in use when at least one document_head row references it, so reading
        /// stops after the first row. Errors are logged at Fatal level and reported as not in use.
        /// </summary>
        public bool CheckIfDeviceLicenceInUse(int deviceLicenceId, SqlCommand command) {

            try
            {
                command.CommandText = @"SELECT id_device_licence 
                                        FROM document_head 
                                        WHERE id_device_licence = @id_device_licence";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_device_licence", deviceLicenceId);

                using (SqlDataReader rdr = command.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal("CheckIfDeviceLicenceInUse -> error: " + ex.Message);
            }

            return false;

        }

        /// <summary>
        /// Changes only name and is_active; device_id, device_type, licence_type and ver keep their
        /// stored values. A null Name is written as DBNull, which stores NULL. Any exception yields
        /// false, and an Id that matches no row still returns true because affected rows are not
        /// counted.
        /// </summary>
        public bool UpdateDeviceLicence(DeviceLicence deviceLicence, SqlCommand command)
        {

            try
            {
                command.CommandText = @"UPDATE device_licence SET name = @name, is_active = @is_active 
                                          WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", deviceLicence.Id);
                command.Parameters.AddWithValue("@name", deviceLicence.Name ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@is_active", deviceLicence.Is_active);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes by Id alone and logs the acting user id with the licence's device id and name.
        /// Failures return false without logging, and an Id with no matching row still returns
        /// true.
        /// </summary>
        public bool DeleteDeviceLicence(DeviceLicence deviceLicence, SqlCommand command, int userId)
        {

            try
            {
                command.CommandText = "DELETE device_licence WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", deviceLicence.Id);
                command.ExecuteNonQuery();
                Serilog.Log.Information($"DeleteDeviceLicence -> Uporabnik {userId} je izbrisal licenco: naprava - '{deviceLicence.Device_id}', ime - '{deviceLicence.Name}'");

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one ProcedureData per matching stored procedure, with its parameters in ordinal
        /// order. It then reads each procedure's source text to fill in author, creation date,
        /// description and version.
        /// </summary>
        public List<ProcedureData> GetProceduresList(SqlCommand command)
        {
            List<ProcedureData> procedureList = new List<ProcedureData>();
            ProcedureData procedure = null;

            // The LEFT JOIN gives one row per parameter, or a single row with null parameter
            // columns for a procedure with none. Sorting by SPECIFIC_NAME keeps each procedure's
            // rows together, which the grouping loop depends on.
            command.CommandText = $" SELECT INFORMATION_SCHEMA.ROUTINES.SPECIFIC_NAME, INFORMATION_SCHEMA.parameters.ORDINAL_POSITION, INFORMATION_SCHEMA.parameters.PARAMETER_NAME, INFORMATION_SCHEMA.parameters.DATA_TYPE, INFORMATION_SCHEMA.parameters.CHARACTER_MAXIMUM_LENGTH " +
                                  $" FROM INFORMATION_SCHEMA.ROUTINES " +
                                  $" LEFT JOIN INFORMATION_SCHEMA.parameters ON INFORMATION_SCHEMA.parameters.SPECIFIC_NAME = INFORMATION_SCHEMA.ROUTINES.SPECIFIC_NAME " +
                                  $" WHERE routine_type = 'PROCEDURE' " +
                                  $" AND LEFT(ROUTINE_NAME, 22) IN('quanevel_custom_procedure') " +
                                  $" ORDER BY INFORMATION_SCHEMA.ROUTINES.SPECIFIC_NAME, INFORMATION_SCHEMA.parameters.ORDINAL_POSITION ASC ";

            using (SqlDataReader rdr = command.ExecuteReader())
            {
                while (rdr.Read())
                {
                    // A change of SPECIFIC_NAME means the previous procedure is complete, so it is
                    // stored and a new one is started; this groups correctly only because rows
                    // arrive sorted by name.
                    if (procedure != null && procedure.SpecificName != rdr["SPECIFIC_NAME"].ToString())
                    {
                        procedureList.Add(procedure);
                        procedure = null;
                    }

                    if (procedure == null)
                    {
                        // The display name drops the prefix and turns underscores into spaces: the
                        // prefix followed by stock_report becomes "stock report". SpecificName
                        // keeps the full name for sp_helptext and for execution.
                        procedure = new ProcedureData()
                        {
                            Name = rdr["SPECIFIC_NAME"].ToString().Replace("quanevel_custom_procedure_", "").Replace("_", " "),
                            SpecificName = rdr["SPECIFIC_NAME"].ToString(),
                            ParameterList = new List<ProcedureParameter>()
                        };
                    }
                    

                    // A null ORDINAL_POSITION means the LEFT JOIN found no parameters, so the
                    // procedure keeps an empty ParameterList.
                    if (rdr["ORDINAL_POSITION"] != DBNull.Value)
                    {
                        // The display Name of "@id_firm" is "id firm", while ParamName keeps
                        // "@id_firm" for building calls. MaxLength is 0 when the type has no
                        // character length, such as int.
                        procedure.ParameterList.Add(new ProcedureParameter()
                        {
                            Position = Convert.ToInt32(rdr["ORDINAL_POSITION"]),
                            Name = rdr["PARAMETER_NAME"].ToString().Replace("_", " ").Replace("@", ""),
                            ParamName = rdr["PARAMETER_NAME"].ToString(),
                            MaxLength = rdr["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value ? Convert.ToInt32(rdr["CHARACTER_MAXIMUM_LENGTH"]) : 0
                        });

                            var dataType = rdr["DATA_TYPE"].ToString();

                            // Only int and datetime get their own type; every other SQL type, such
                            // as decimal, bit or nvarchar, is treated as VARCHAR.
                            switch (dataType)
                            {
                                case "int":
                                  procedure.ParameterList[procedure.ParameterList.Count - 1].DataType = ParameterDataType.INT;
                                    break;
                                case "datetime":
                                        procedure.ParameterList[procedure.ParameterList.Count - 1].DataType = ParameterDataType.DATETIME;
                                            break;
                                default:
                                    procedure.ParameterList[procedure.ParameterList.Count - 1].DataType = ParameterDataType.VARCHAR;
                                    break;
                            }



                    }
                }

                // The last procedure is never followed by a name change inside the loop, so it is
                // added here once the rows run out.
                if (procedure != null)
                {
                    procedureList.Add(procedure);
                }
            }
            
            //GET PROCEDURE DESCRIPTION
           for (int i = 0; i < procedureList.Count; i++) 
           {

                // sp_helptext returns the source one line per row. Lines are scanned until two
                // lines containing "-- ==" have been counted. Lines holding Author:, Create date:,
                // Description: or Version: set the matching field, with the label and comment
                // dashes removed.
                int countComments = 0;
                command.CommandText = $"EXEC sp_helptext @ProcedureName";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@ProcedureName", procedureList[i].SpecificName);
                using (SqlDataReader rdrText = command.ExecuteReader())
                {
                    // The count is tested after Read, so the line holding the second marker is
                    // still parsed and reading stops on the row after it. With fewer than two
                    // markers the whole source is scanned, and a later matching line overwrites an
                    // earlier value.
                    while (rdrText.Read() && countComments < 2)
                    {
                        if (rdrText[0].ToString().Contains("-- =="))
                        {
                            countComments++;
                        }

                            if (rdrText[0].ToString().Contains("Author:"))
                                procedureList[i].Author = rdrText[0].ToString().Replace("--", "").Replace("Author:", "").Trim();
                            else if (rdrText[0].ToString().Contains("Create date:"))
                                procedureList[i].DateCreated = rdrText[0].ToString().Replace("--", "").Replace("Create date:", "").Trim();
                            else if (rdrText[0].ToString().Contains("Description:"))
                                procedureList[i].Description = rdrText[0].ToString().Replace("--", "").Replace("Description:", "").Trim();
                            else if (rdrText[0].ToString().Contains("Version:"))
                                procedureList[i].Version = rdrText[0].ToString().Replace("--", "").Replace("Version:", "").Trim();
                    }


                }
            }
            return procedureList;
        }

        /// <summary>
        /// Runs a stored procedure named by the caller and returns its first result set as a
        /// DataTable. EXEC with a variable that holds a name runs the procedure of that name, so
        /// the name is never written into the SQL text.
        /// </summary>
        public DataTable ExecuteProcedure(List<string> paramsList, string procedureName, SqlCommand command)
        {

            DataTable dt = new DataTable();

            // Each entry is "Name = value" (e.g. "@FIRM = 12"): the name must be a parameter name
            // and the value is passed as a parameter, not as SQL text.
            List<string> procedureArguments = new List<string>();
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@SqlProcedure", procedureName);
            if (paramsList != null)
            {
                for (int i = 0; i < paramsList.Count; i++)
                {
                    // An entry without '=' gets an empty name, which fails the check below and
                    // throws, so every entry must contain one.
                    int separator = paramsList[i].IndexOf('=');
                    string parameterName = separator < 0 ? "" : paramsList[i].Substring(0, separator).Trim();
                    // Only @ followed by word characters is accepted, because the name is written
                    // into the command text. The text after the first '=' is trimmed and sent as a
                    // string parameter: "@FIRM = 12" becomes "@FIRM = @p0" with @p0 = "12", which
                    // SQL Server converts to the parameter's declared type.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(parameterName, @"^@\w+$"))
                        throw new ArgumentException("Invalid procedure parameter: " + paramsList[i]);
                    procedureArguments.Add(parameterName + " = @p" + i);
                    command.Parameters.AddWithValue("@p" + i, paramsList[i].Substring(separator + 1).Trim());
                }
            }
            command.CommandText = $" EXEC @SqlProcedure " + string.Join(", ", procedureArguments);

            // SqlDataAdapter.Fill opens a closed connection and closes it again afterwards. It
            // loads the first result set into the table, which stays empty if the procedure
            // returns none.
            using (SqlDataAdapter da = new SqlDataAdapter(command))
            {
                da.Fill(dt);
            }
            return dt;

        }

        #region Email Event Setting
        /// <summary>
        /// Returns every email_event_setting row, unfiltered; an empty table gives an empty list.
        /// </summary>
        public List<EmailEventSetting> GetEmailEventSetting(SqlCommand command)
        {
            List<EmailEventSetting> emailEventSettingList = new List<EmailEventSetting>();

            command.CommandText = @"SELECT email_event_setting.id, email_event_setting.event, email_event_setting.enabled, email_event_setting.email,
                                        email_event_setting.delay, email_event_setting.last_sent_date, email_event_setting.subject, email_event_setting.subject_number_type
                                     FROM email_event_setting";
            command.Parameters.Clear();

            using (SqlDataReader rdr = command.ExecuteReader())
            {
                while (rdr.Read())
                {
                    EmailEventSetting emailEventSetting = new EmailEventSetting
                    {
                        Id = DbCommHelper.GetIntFromReader(rdr, "id"),
                        Event = DbCommHelper.GetStringFromReader(rdr, "event"),
                        Email = DbCommHelper.GetStringFromReader(rdr, "email"),
                        Enabled = DbCommHelper.GetBooleanFromReader(rdr, "enabled"),
                        Delay = DbCommHelper.GetIntFromReader(rdr, "delay"),
                        Last_sent_date = DbCommHelper.GetDateTimeFromReader(rdr, "last_sent_date"),
                        Subject = DbCommHelper.GetStringFromReader(rdr, "subject"),
                        Subject_number_type = DbCommHelper.GetIntFromReader(rdr, "subject_number_type"),
                    };
                    emailEventSettingList.Add(emailEventSetting);
                }
            }
            return emailEventSettingList;
        }
        #endregion Email Event Setting

        #region Email Procedure Setting
        /// <summary>
        /// Time and Interval are both read as DateTime values. ExecuteEmailProcedureSettings maps
        /// the same columns the same way for a single row.
        /// </summary>
        public List<EmailProcedureSetting> GetEmailProcedureSetting(SqlCommand command)
        {
            List<EmailProcedureSetting> emailProcedureSettingList = new List<EmailProcedureSetting>();

            command.CommandText = @"SELECT email_procedure_setting.id, email_procedure_setting.event, email_procedure_setting.enabled, email_procedure_setting.procedure_name,  
                                        email_procedure_setting.time, email_procedure_setting.interval, email_procedure_setting.email, email_procedure_setting.send_email,
                                        email_procedure_setting.dont_send_empty_result_email
                                    FROM email_procedure_setting ";
            command.Parameters.Clear();

            using (SqlDataReader rdr = command.ExecuteReader())
            {
                while (rdr.Read())
                {
                    EmailProcedureSetting emailProcedureSetting = new EmailProcedureSetting
                    {
                        Id = DbCommHelper.GetIntFromReader(rdr, "id"),
                        Event = DbCommHelper.GetStringFromReader(rdr, "event"),

                        Enabled = DbCommHelper.GetBooleanFromReader(rdr, "enabled"),
                        ProcedureName = DbCommHelper.GetStringFromReader(rdr, "procedure_name"),
                        Time = DbCommHelper.GetDateTimeFromReader(rdr, "time"),
                        Interval = DbCommHelper.GetDateTimeFromReader(rdr, "interval"),
                        Email = DbCommHelper.GetStringFromReader(rdr, "email"),
                        SendEmail = DbCommHelper.GetBooleanFromReader(rdr, "send_email"),
                        DontSendEmptyResultEmail = DbCommHelper.GetBooleanFromReader(rdr, "dont_send_empty_result_email")
                    };
                    emailProcedureSettingList.Add(emailProcedureSetting);
                }
            }
            return emailProcedureSettingList;
        }

        /// <summary>
        /// An Id of -1 marks a new setting and inserts it; any other Id updates that row. Both
        /// paths write all eight editable columns. The result is always true, even when an update
        /// matches no row, and database errors throw instead.
        /// </summary>
        public bool UpdateEmailProcedureSetting(SqlCommand command, EmailProcedureSetting emailProcedureSetting)
        {
            if (emailProcedureSetting.Id == -1)
            {
                command.CommandText = @"
                                    INSERT INTO email_procedure_setting 
                                        (event, enabled, procedure_name, time, interval, email, send_email, dont_send_empty_result_email) 
                                    VALUES 
                                        (@event, @enabled, @procedureName, @time, @interval, @email, @sendEmail, @sendEmptyResultEmail)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@event", emailProcedureSetting.Event);
                command.Parameters.AddWithValue("@enabled", emailProcedureSetting.Enabled);
                command.Parameters.AddWithValue("@procedureName", emailProcedureSetting.ProcedureName);
                command.Parameters.AddWithValue("@time", emailProcedureSetting.Time);
                command.Parameters.AddWithValue("@interval", emailProcedureSetting.Interval);
                command.Parameters.AddWithValue("@email", emailProcedureSetting.Email);
                command.Parameters.AddWithValue("@sendEmail", emailProcedureSetting.SendEmail);
                // The insert binds DontSendEmptyResultEmail under the name @sendEmptyResultEmail.
                // It still lands in dont_send_empty_result_email, so the stored column means the
                // same as after an update.
                command.Parameters.AddWithValue("@sendEmptyResultEmail", emailProcedureSetting.DontSendEmptyResultEmail);
                command.ExecuteNonQuery();

            }
            else
            {
                //UPDATE
                command.CommandText = @"
                                    UPDATE email_procedure_setting SET 
	                                    event = @event 
	                                    ,enabled = @enabled 
	                                    ,procedure_name = @procedureName 
	                                    ,time = @time 
	                                    ,interval = @interval 
	                                    ,email = @email 
	                                    ,send_email = @sendEmail 
                                        ,dont_send_empty_result_email = @dontSendEmptyResultEmail
                                    WHERE id = @id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", emailProcedureSetting.Id);
                command.Parameters.AddWithValue("@event", emailProcedureSetting.Event);
                command.Parameters.AddWithValue("@enabled", emailProcedureSetting.Enabled);
                command.Parameters.AddWithValue("@procedureName", emailProcedureSetting.ProcedureName);
                command.Parameters.AddWithValue("@time", emailProcedureSetting.Time);
                command.Parameters.AddWithValue("@interval", emailProcedureSetting.Interval);
                command.Parameters.AddWithValue("@email", emailProcedureSetting.Email);
                command.Parameters.AddWithValue("@sendEmail", emailProcedureSetting.SendEmail);
                command.Parameters.AddWithValue("@dontSendEmptyResultEmail", emailProcedureSetting.DontSendEmptyResultEmail);
                command.ExecuteNonQuery();
            }
            return true;

        }
        /// <summary>
        /// The id arrives as a string and is sent as a text parameter that SQL Server converts to
        /// compare with id. Exceptions propagate, and an id with no row is still logged as deleted
        /// and returns true.
        /// </summary>
        public bool DeleteEmailProcedureSetting(SqlCommand command, string id)
        {
            //DELETE
            command.CommandText = @"DELETE email_procedure_setting 
                                    WHERE id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id);
            command.ExecuteNonQuery();
            Serilog.Log.Information($"DbCommOther - DeleteEmailProcedureSetting Deleted email_procedure_setting ID: " + id);

            return true;

        }

        /// <summary>
        /// Loads one setting by id and runs its procedure. When send_email is set, it exports the
        /// result to an .xlsx file in the application base directory and mails it. Each outcome is
        /// written both to Serilog and to email_procedure_log. False is returned only when the id
        /// is not found; exceptions thrown along the way propagate.
        /// </summary>
        public bool ExecuteEmailProcedureSettings(SqlCommand command, int emailProcedureSettingId, string connectionString)
        {

            EmailProcedureSetting procedureSetting = null;

            command.CommandText = $"SELECT email_procedure_setting.id, email_procedure_setting.event, email_procedure_setting.enabled, email_procedure_setting.procedure_name,  " +
                                 $"email_procedure_setting.time, email_procedure_setting.interval, email_procedure_setting.email, email_procedure_setting.send_email, email_procedure_setting.dont_send_empty_result_email " +
                                 $"FROM email_procedure_setting " +
                                 $"WHERE email_procedure_setting.id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", emailProcedureSettingId);

            using (SqlDataReader rdr = command.ExecuteReader())
            {
                while (rdr.Read())
                {
                    procedureSetting = new EmailProcedureSetting
                    {
                        Id = DbCommHelper.GetIntFromReader(rdr, "id"),
                        Event = DbCommHelper.GetStringFromReader(rdr, "event"),
                        Enabled = DbCommHelper.GetBooleanFromReader(rdr, "enabled"),
                        ProcedureName = DbCommHelper.GetStringFromReader(rdr, "procedure_name"),
                        Time = DbCommHelper.GetDateTimeFromReader(rdr, "time"),
                        Interval = DbCommHelper.GetDateTimeFromReader(rdr, "interval"),
                        Email = DbCommHelper.GetStringFromReader(rdr, "email"),
                        SendEmail = DbCommHelper.GetBooleanFromReader(rdr, "send_email"),
                        DontSendEmptyResultEmail = DbCommHelper.GetBooleanFromReader(rdr, "dont_send_empty_result_email")
                    };
                }
            }

            if (procedureSetting == null)
            {
                Serilog.Log.Error($"DbCommOther - ExcecuteEmailProcedureSettings EmailProcedureSetting with ID: {emailProcedureSettingId} not found");
                LogEmailProcedureSettings(command, emailProcedureSettingId, $"Procedure not found ID: {emailProcedureSettingId} ");
                return false;
            }

            Interval interval = new Interval(procedureSetting.Interval);

            // The procedure name travels as a parameter, and EXEC runs the procedure it names.
            // This command must execute before any LogEmailProcedureSettings call, because logging
            // replaces the command's text and parameters.
            command.CommandText = "EXEC @procedure_name";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@procedure_name", procedureSetting.ProcedureName);


            if (procedureSetting.SendEmail)
            {
                //CREATE AND SEND MAIL 
                string procedureExelFilePath = AppDomain.CurrentDomain.BaseDirectory + $"{emailProcedureSettingId}.xlsx";

                DataTable dt = new DataTable();

                // Filling the table runs the procedure before the first log call rewrites the
                // command; if that order were swapped, the log insert would run here instead of
                // the procedure.
                using (SqlDataAdapter da = new SqlDataAdapter(command))
                {
                    da.Fill(dt);
                }

                Serilog.Log.Information($"DbCommOther - ExcecuteEmailProcedureSettings Exceuted procedure {procedureSetting.ProcedureName}, ID: {procedureSetting.Id} EVENT: {procedureSetting.Event}  time updated to {procedureSetting.Time}");
                LogEmailProcedureSettings(command, emailProcedureSettingId, $"Procedure {procedureSetting.Event} ({procedureSetting.ProcedureName}) excecuted ID: {emailProcedureSettingId}, next excecution at {procedureSetting.Time}");
                

                // With DontSendEmptyResultEmail off, the mail goes out even for zero rows. With it
                // on, a zero-row result only logs that no mail was sent, and no file is written.
                if (!procedureSetting.DontSendEmptyResultEmail || dt.Rows.Count > 0)
                {   
                    // The export file is named after the setting id, so setting 7 writes 7.xlsx in
                    // the application base directory.
                    ExportXlsxFromDataTable(procedureExelFilePath, dt);

                    Email emailConfig = new Email();
                    // The mail task is awaited synchronously through Result, so this method blocks
                    // until sending finishes, and the returned flag decides which outcome is
                    // logged.
                    bool emailSent = emailConfig.sendEmailForProcedure(procedureSetting, connectionString, procedureExelFilePath).Result;

                    if (!emailSent)
                    {
                        Serilog.Log.Error($"DbCommOther - ExcecuteEmailProcedureSettings EmailProcedureSetting with ID: {emailProcedureSettingId} email not sent");
                        LogEmailProcedureSettings(command, emailProcedureSettingId, $"Procedure {procedureSetting.Event} ({procedureSetting.ProcedureName}) email not sent");
                    }
                    else
                    {
                        Serilog.Log.Information($"DbCommOther - ExcecuteEmailProcedureSettings EmailProcedureSetting with ID: {emailProcedureSettingId} email sent");
                        LogEmailProcedureSettings(command, emailProcedureSettingId, $"Procedure {procedureSetting.Event} ({procedureSetting.ProcedureName}) email sent to {procedureSetting.Email}");
                    }

                    // The file is deleted after the mail attempt whether or not sending succeeded,
                    // so the base directory does not collect exports.
                    System.IO.File.Delete(procedureExelFilePath);
                }
                else
                {
                    Serilog.Log.Information($"DbCommOther - ExcecuteEmailProcedureSettings EmailProcedureSetting with ID: {emailProcedureSettingId} email not sent -> empty result");
                    LogEmailProcedureSettings(command, emailProcedureSettingId, $"Procedure {procedureSetting.Event} ({procedureSetting.ProcedureName}) email not sent -> empty result");
                }
            }
            else
            {
                // Without send_email the procedure runs only for its effects, and any result set
                // is discarded. It has to run before the log calls below, which reuse the command.
                command.ExecuteNonQuery();

                Serilog.Log.Information($"DbCommOther - ExcecuteEmailProcedureSettings Exceuted procedure {procedureSetting.ProcedureName}, ID: {procedureSetting.Id} EVENT: {procedureSetting.Event}  time updated to {procedureSetting.Time}");
                LogEmailProcedureSettings(command, emailProcedureSettingId, $"Procedure {procedureSetting.Event} ({procedureSetting.ProcedureName}) excecuted ID: {emailProcedureSettingId}, next excecution at {procedureSetting.Time}");

                Serilog.Log.Information($"DbCommOther - ExcecuteEmailProcedureSettings EmailProcedureSetting with ID: {emailProcedureSettingId} email not sent -> send_email == false");
                LogEmailProcedureSettings(command, emailProcedureSettingId, $"Procedure {procedureSetting.Event} ({procedureSetting.ProcedureName}) email not sent -> send_email == false");

            }


            return true;
        }

        /// <summary>
        /// Appends one email_procedure_log row stamped with the web server's local DateTime.Now. It
        /// clears and replaces the command's text and parameters, so callers must finish with their
        /// previous statement first. It returns true whenever the insert runs; a failed insert
        /// throws.
        /// </summary>
        private static bool LogEmailProcedureSettings(SqlCommand command, int emailProcedureSettingId, string message)
        {
            //LOG 
            command.CommandText = @"INSERT INTO email_procedure_log (id_email_procedure_settings, message, insert_date) VALUES ( 
	                @idEmailProcedureSetting
                    ,@message
                    ,@insertDate 
                ) ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idEmailProcedureSetting", emailProcedureSettingId);
            command.Parameters.AddWithValue("@message", message);
            command.Parameters.AddWithValue("@insertDate", DateTime.Now);
            command.ExecuteNonQuery();

            return true;
        }

        #endregion Email Procedure Setting
    }
}
