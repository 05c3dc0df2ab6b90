using System.Data.SqlClient;
using WMS.Domain.Enumerators;

namespace WMS.WebService.SupportClasses
{
    /// <summary>
    /// Writes an event of the given type (EnumEventType) to the event log the Manager's Events screen
    /// reads (log_event), as unprocessed, on the caller's command, so inside its transaction.
    /// log_event has no column for the error code.
    /// </summary>
    public static class LogWriter
    {
        public static void WriteLog(int eventType, string message, string errorCode, SqlCommand command)
        {
            command.CommandText = "INSERT INTO log_event (id_type, event_datetime, message, id_status) " +
                                  "VALUES (@id_type, GETDATE(), @message, @id_status)";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_type", eventType);
            command.Parameters.AddWithValue("@message", message);
            command.Parameters.AddWithValue("@id_status", EnumStatus.UNPROCESSED_LOG_EVENT);
            command.ExecuteNonQuery();
        }
    }
}
