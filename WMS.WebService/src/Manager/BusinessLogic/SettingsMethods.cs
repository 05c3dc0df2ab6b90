/*
 * Passes settings, licence, connector, environment and hash requests from callers to
 * DbCommSettings. Every method follows one pattern: build a connection from the supplied string,
 * bind a command with empty text to it, open the connection, hand the command to the one
 * DbCommSettings method of the same name, and return its result unchanged. No method here
 * validates arguments, caches results or logs, and no method depends on another having been called
 * first.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Serilog;
//using WMS.Domain.Interface.Manager.Response;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    /// <summary>
    /// Thin wrappers that each open their own connection for a single settings call. Nothing here
    /// runs in a transaction, so separate calls do not commit together.
    /// </summary>
    public class SettingsMethods
    {
        /// <summary>
        /// The connection string is used as given. A malformed one fails when the connection is
        /// constructed, an unreachable server fails at Open, and either exception goes to the
        /// caller.
        /// </summary>
        public static GeneralSettings GetGeneralSettings(string connectionString)
        {
            // The null default is replaced by the database call's result, so a null from this
            // method means GetGeneralSettings in the database layer returned null.
            GeneralSettings response = null;

            // Each method opens and disposes its own connection, so two calls in a row use two
            // separate connections and see no shared state.
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                // With empty command text, the SQL that runs comes entirely from the
                // DbCommSettings method that receives this command.
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    // Open must come before the database call, because that call runs its SQL on
                    // this command and a closed connection would make it fail.
                    pdaConnection.Open();
                    response = new DbCommSettings().GetGeneralSettings(command);
                }
            }

            return response;
        }

        public static string GetCompanyName(string connectionString)
        {
            string companyName = null;

            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // companyName keeps its null default only when the database call itself
                    // returns null.
                    companyName = new DbCommSettings().GetCompanyName(command);
                }
            }

            return companyName;
        }

        /// <summary>
        /// Internal, unlike most members here, so it is reachable only within this assembly.
        /// </summary>
        internal static bool MergeGeneralSettings(GeneralSettings generalSettings, string connectionString)
        {
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // Returning from inside the using blocks still disposes both the command and
                    // the connection.
                    return new DbCommSettings().MergeGeneralSettings(generalSettings, command);
                }
            }
        }

        /// <summary>
        /// Like MergeGeneralSettings, this is internal, and its bool result comes straight from the
        /// database call.
        /// </summary>
        internal static bool UpdateGeneralSettingsLicenceCount(GeneralSettings generalSettings, string connectionString)
        {
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // generalSettings is not checked here, so a null argument is passed on to the
                    // database layer as is.
                    return new DbCommSettings().UpdateGeneralSettingsLicenceCount(generalSettings, command);
                }
            }
        } 

        public static ConnectorSetting GetConnectorSetting(string connectionString)
        {
            ConnectorSetting connector = null;

            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // The assignment to connector has no further effect, because the value is
                    // returned directly.
                    return connector = new DbCommSettings().GetConnectorSetting(command);
                }
            }
        }

        /// <summary>
        /// Also internal. The setting object goes to the database layer without any check in this
        /// method.
        /// </summary>
        internal static bool MergeConnectorSetting(ConnectorSetting setting, string connectionString)
        {
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    return new DbCommSettings().MergeConnectorSetting(setting, command);
                }
            }
        }

        public static bool SaveWebserviceData(WebserviceData data, string connectionString)
        {
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // The bool returned is exactly what SaveWebserviceData in the database layer
                    // reports.
                    return new DbCommSettings().SaveWebserviceData(data, command);
                }
            }
        }

        public static bool UpdateGeneralSetting(GeneralSettingUpdate generalSetting, string connectionString)
        {
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // generalSetting is forwarded unchecked, and the bool result is returned
                    // unchanged.
                    return new DbCommSettings().UpdateGeneralSetting(generalSetting, command);
                }
            }
        }

        public static CompanyGuid GetGuidAndHash(string connectionString)
        {
            CompanyGuid companyGuid = null;

            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // companyGuid keeps its null default only when the database call itself
                    // returns null.
                    companyGuid = new DbCommSettings().GetGuidAndHash(command);
                }
            }

            return companyGuid;
        }

        public static int GetEnvironment(string connectionString)
        {
            // -1 is returned only if the database call returns it. An exception from the database
            // call propagates instead.
            int hash = -1;

            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    hash = new DbCommSettings().GetEnvironment(command);
                }
            }

            return hash;
        }


        public static int GetTerminalLicenseCount(string connectionString)
        {
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // The count is returned directly, and no limit is compared with it in this
                    // method.
                    return new DbCommSettings().GetTerminalLicenseCount(command);
                }
            }
        }

        public static List<ResponseLicense> GetAllLicenses(string connectionString)
        {
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // The list reference from the database layer is returned as is, so it is null
                    // or empty exactly when that call returns it so.
                    return new DbCommSettings().GetAllLicenses(command);
                }
            }
        }

        /// <summary>
        /// No try/catch is used anywhere in this class. Database errors reach the caller as
        /// exceptions rather than as a false result.
        /// </summary>
        public static bool InsertHash(string hash, string connectionString)
        {
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // The hash string is passed through with no trimming or null check.
                    return new DbCommSettings().InsertHash(hash, command);
                }
            }
        }

        public static bool DeleteHash(string hash, string connectionString)
        {
            using (SqlConnection pdaConnection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    pdaConnection.Open();

                    // Takes the same kind of hash argument as InsertHash and likewise returns the
                    // database layer's bool directly.
                    return new DbCommSettings().DeleteHash(hash, command);
                }
            }
        }
    }
}
