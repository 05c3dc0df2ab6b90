/*
 * Runs two database maintenance stored procedures on a command from the caller and logs the user
 * id through Serilog at start, on completion and on failure. Each method returns true on success
 * and false when any exception is thrown, so errors do not reach the caller.
 */
using Serilog;
using System;
using System.Data.SqlClient;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public class DbCommDatabaseAdministration
    {
        public bool ShrinkDatabase(SqlCommand command, int userId)
        {
            try
            {
                Log.Information(string.Format("ShrinkDatabase -> Uporabnik {0} je pognal shrink podatkovne baze.", userId));

                command.CommandText = "EXEC quanevel_shrink_database";
                // A timeout of 0 lets the procedure run with no time limit. The setting stays on
                // the shared command after this method returns.
                command.CommandTimeout = 0;
                command.Parameters.Clear();

                command.ExecuteNonQuery();

                Log.Information(string.Format("ShrinkDatabase -> Uporabnik {0}. Shrink podatkovne baze zaključen.", userId));
                return true;
            }
            catch (Exception e)
            {
                // Failures are logged at Information level, with only the exception message.
                Log.Information(string.Format("ShrinkDatabase -> Uporabnik {0}. Napaka pri shrinku podatkovne baze. Sporočilo: {1}", userId, e.Message));
                return false;
            }
        }
       
        /// <summary>
        /// Follows the same flow as ShrinkDatabase but runs the index rebuild procedure. The
        /// command timeout is also left at 0.
        /// </summary>
        public bool RebuildIndexesInDatabase(SqlCommand command, int userId)
        {
            try
            {
                Log.Information(string.Format("RebuildIndexesInDatabase -> Uporabnik {0} je pognal rebuild indeksov na podatkovni bazi.", userId));

                command.CommandText = "EXEC quanevel_rebuild_indexes_in_database";
                command.CommandTimeout = 0;
                command.Parameters.Clear();

                command.ExecuteNonQuery();

                Log.Information(string.Format("RebuildIndexesInDatabase -> Uporabnik {0}. Rebuild indeksov zaključen.", userId));
                return true;
            }
            catch (Exception e)
            {
                Log.Information(string.Format("RebuildIndexesInDatabase -> Uporabnik {0}. Napaka pri rebuildu indeksov na podatkovni bazi. Sporočilo: {1}", userId, e.Message));
                return false;
            }
        }
    }
}
