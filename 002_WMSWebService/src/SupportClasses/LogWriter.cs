using System.Data.SqlClient;

namespace WMS.WebService.SupportClasses
{
    /// <summary>
    /// Writes an event of the given type (EnumEventType) to the event log (sys_event_log) on the
    /// caller's command, so inside its transaction.
    /// </summary>
    public static class LogWriter
    {
        public static void WriteLog(int eventType, string message, string errorCode, SqlCommand command)
        {
            command.CommandText = "INSERT INTO sys_event_log (id_event_type, source, event_start_datetime, message) " +
                                  "VALUES (@id_event_type, @source, GETDATE(), @message)";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_event_type", eventType);
            command.Parameters.AddWithValue("@source", "LogWriter " + errorCode);
            command.Parameters.AddWithValue("@message", message);
            command.ExecuteNonQuery();
        }
    }
}
