/*
 * Records log rows in SQL Server: WriteToLog stores an exception in sys_event_log over its own
 * connection built from the caller's auth data, choosing an event type from the exception's class
 * and dropping any error raised while logging, while WriteToTransferLog inserts a transfer_log row
 * through a command the caller supplies, with codes such as those in Level.
 */
using System;
using System.Data.SqlClient;
using WMS.Domain;
using WMS.Domain.Exceptions;


namespace WMS.WebService.Android.DatabaseClasses
{
    public class DbCommEventLog
    {
        /// <summary>
        /// Transfer log codes for a plain message and for an error, numbered like the export's
        /// codes (Constants.EventCode: EXPORT_OUT_INFO_1, EXPORT_OUT_ERROR_8).
        /// </summary>
        public static class Level
        {
            public const int Info = 1;
            public const int Error = 8;
        }

        public static void WriteToLog(string source, Exception exception, AuthHeaderDomain authData)
        {
            try
            {
                // Default type 1 covers any other exception; the three checks are separate ifs, so
                // when an exception matches more than one, the last matching check sets the type.
                int eventType = 1;

                if (exception is BusinessLogicException)
                    eventType = 2;

                if (exception is AuditException)
                    eventType = 3;

                if (exception is SqlException)
                    eventType = 4;

                // A new connection is opened and disposed on every call, independent of any
                // connection or transaction the caller holds.
                using (var connection = new SqlConnection(authData.connectionString))
                using (var command = new SqlCommand("", connection))
                {
                    connection.Open();

                    command.CommandText = "INSERT INTO sys_event_log(id_event_type, source, event_start_datetime, id_worker, version_name, message, stack_trace) " +
                            "VALUES(@id_event_type, @source, @event_start_datetime, @id_worker, @version_name, @message, @stack_trace)";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_event_type", eventType);
                    command.Parameters.AddWithValue("@source", source);
                    command.Parameters.AddWithValue("@id_worker", authData == null ? -1 : (int?)authData.user_id);
                    command.Parameters.AddWithValue("@event_start_datetime", authData.start_time);
                    command.Parameters.AddWithValue("@version_name", authData.version);
                    command.Parameters.AddWithValue("@message", exception.Message);
                    command.Parameters.AddWithValue("@stack_trace", exception.StackTrace);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The caller owns the command and its open connection or transaction; its text and
        /// parameters are overwritten, and unlike WriteToLog, failures reach the caller.
        /// </summary>
        public static void WriteToTransferLog(SqlCommand command, string message, string source, int eventType)
        {
            // GETDATE() stamps the row with the database server's clock, not the application's.
            command.CommandText = "INSERT INTO transfer_log (id_event_type, source, event_datetime, message) VALUES (@id_event_type, @source, GETDATE(), @message);";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_event_type", eventType);
            command.Parameters.AddWithValue("@source", source);
            command.Parameters.AddWithValue("@message", message);
            command.ExecuteNonQuery();
        }
    }
}
