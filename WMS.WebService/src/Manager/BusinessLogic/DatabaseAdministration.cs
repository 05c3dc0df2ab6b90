/*
 * Runs two database maintenance jobs: shrinking the database and rebuilding table indexes. Each
 * method opens its own SqlConnection, binds a command with empty text to it, and hands that
 * command and the user id to a new DbCommDatabaseAdministration, returning its bool result.
 */
using System.Data.SqlClient;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    public class DatabaseAdministration
    {
        /// <summary>
        ///     Metoda služi za shrk baze.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static bool ShrinkDatabase(string connectionString, int userId)
        {
            // status is always overwritten by the data class result before the return. If Open or
            // that call throws, the exception propagates, and the using blocks still dispose the
            // command and the connection.
            var status = false;

            using (var connection = new SqlConnection(connectionString))
            {
                using (var command = new SqlCommand("", connection))
                {
                    connection.Open();
                    status = new DbCommDatabaseAdministration().ShrinkDatabase(command, userId);
                }
            }

            return status;
        }

        /// <summary>
        ///     Metoda služi za ponovno kreiranje indeksov tabel v bazi.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static bool RebuildIndexesInDatabase(string connectionString, int userId)
        {
            var status = false;

            using (var connection = new SqlConnection(connectionString))
            {
                using (var command = new SqlCommand("", connection))
                {
                    connection.Open();
                    status = new DbCommDatabaseAdministration().RebuildIndexesInDatabase(command, userId);
                }
            }

            return status;
        }
    }
}
