using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Dapper;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Runs a dashboard's stored procedure through Dapper. The web service calls it under this
    /// namespace; it lives here because it needs the web service's database connection.
    /// </summary>
    public static class DapperProcedureHelper
    {
        /// <summary>
        /// Each entry of parameters is passed as a text parameter of the same name. The result set
        /// comes back as a table, empty when the procedure returns no rows.
        /// </summary>
        public static DataTable ExecuteProcedure(string connectionString, Dictionary<string, string> parameters, string procName)
        {
            DynamicParameters procedureParameters = new DynamicParameters();
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                procedureParameters.Add(parameter.Key, parameter.Value);
            }

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (IDataReader reader = connection.ExecuteReader(procName, procedureParameters, commandType: CommandType.StoredProcedure))
                {
                    DataTable result = new DataTable();
                    result.Load(reader);
                    return result;
                }
            }
        }
    }
}
