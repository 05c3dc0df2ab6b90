/*
 * Tries to open a SQL Server connection with the given string and records the outcome on the
 * caller's response object, which is then returned.
 */
using System.Web;
using System.Data.SqlClient;
//using WMS.Domain.Domains;
using System.Windows;
using System.Security.Policy;
//using WMS.Domain.DevExpress;
using DevExpress.Printing.Core;
using DevExpress.XtraReports.UI;
//using WMS.WebService.Manager.ViewClasses;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public class DbCommConnectionTest
    {
        /// <summary>
        /// Mutates and returns the same response object; on success only the success flag is set,
        /// so any text already in the response stays as it was.
        /// </summary>
        public static ConnectionTestResponse SettingsConnectionTest(string connectionString, ConnectionTestResponse connectionResponse)
        {
            // The using block closes and disposes the connection as soon as the test ends, whether
            // or not it opened.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    connectionResponse.Db_conn_response_success = true;
                }
                catch (SqlException ex)
                {
                    // Only SqlException is caught here; any other exception from Open, or from the
                    // SqlConnection constructor above, reaches the caller.
                    connectionResponse.Db_conn_response_success = false;
                    connectionResponse.Db_conn_response_text = ex.Message;
                }
            }
            return connectionResponse;
        }
    }
}
