extern alias webservice;
using System;
using Serilog.Core;
using Serilog.Events;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;

namespace WMS.WebService.Host
{
    /// <summary>
    /// Writes each log event to the table system_log (Level, Message, TimeStamp), which the Manager's
    /// system log screen lists and its administration tools send the user to, in the database that
    /// the connection string names.
    /// </summary>
    internal class SystemLogSink : ILogEventSink
    {
        private readonly string connectionString;

        public SystemLogSink(string connectionString) { this.connectionString = connectionString; }

        public void Emit(LogEvent logEvent)
        {
            try
            {
                using (var connection = new SqlConnection(connectionString))
                using (var command = new SqlCommand("INSERT INTO system_log (level, message, timestamp) VALUES (@level, @message, @timestamp)", connection))
                {
                    connection.Open();
                    command.Parameters.AddWithValue("@level", logEvent.Level.ToString());
                    command.Parameters.AddWithValue("@message", logEvent.RenderMessage() + (logEvent.Exception != null ? Environment.NewLine + logEvent.Exception : ""));
                    command.Parameters.AddWithValue("@timestamp", logEvent.Timestamp.LocalDateTime);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Serilog.Debugging.SelfLog.WriteLine("system_log: {0}", ex.Message);
            }
        }
    }
}
