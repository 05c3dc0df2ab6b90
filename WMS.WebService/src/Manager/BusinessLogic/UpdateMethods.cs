/*
 * Writes version and permission data to the WMS database through a caller-supplied SqlCommand,
 * which the methods reuse by replacing its CommandText before each statement. setMandatory records
 * a mandatory version for up to three client applications, each handled only when its version name
 * is non-empty. newPermissionType drives the permission path: it inserts the permission type when
 * no row with that id exists, expands the -1 marker into every worker group id, and then links the
 * permission to each group unless a link already exists. No method opens a connection or
 * transaction, so the command must arrive with an open connection and with any transaction the
 * caller wants these steps to share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Request;
using WMS.WebService.Manager.DatabaseClasses;
//using WMS.WebService.Manager.Models;
using Serilog;
using WMS.Domain;
using System.Data.SqlClient;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    public partial class UpdateMethods
    {
        /// <summary>
        /// Each pair carries the version name as Key and the version path as Value, and an empty or
        /// null Key skips that application. The three applications replace their rows in different
        /// ways, as the branches below show. The result is true whenever no statement throws, and a
        /// database error propagates to the caller.
        /// </summary>
        private bool setMandatory(SqlCommand command, KeyValuePair<string, string> lansarenVersion, KeyValuePair<string, string> managerVersion, KeyValuePair<string, string> komunikatorVersion)
        {

            if (!string.IsNullOrEmpty(lansarenVersion.Key))
            {
                // For LansarenWMS, a version name already on record leaves the table unchanged. A
                // new name first clears the mandatory flag on the application's older rows and
                // then inserts itself, so older rows are kept.
                command.CommandText = " IF NOT EXISTS (SELECT * FROM [mandatory_version] WHERE [application_name] = @application_name AND [version_name] = @version_name) " +
                   " BEGIN " +
                   "  UPDATE [mandatory_version] SET [mandatory] = 0 WHERE [application_name] = @application_name; " +
                   "  INSERT INTO [mandatory_version] ([application_name], [version_name], [version_path], [mandatory]) " +
                   "   VALUES (@application_name, @version_name, @version_path, @mandatory); " +
                   " END ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@application_name", "LansarenWMS");
                command.Parameters.AddWithValue("@version_name", lansarenVersion.Key);
                command.Parameters.AddWithValue("@version_path", lansarenVersion.Value);
                command.Parameters.AddWithValue("@mandatory", 1);
                command.ExecuteNonQuery();
            }

            if (!string.IsNullOrEmpty(managerVersion.Key))
            {
                // For WMS Manager every existing row of the application is deleted before the
                // insert, so only the new version remains, whether or not its name was already on
                // record.
                command.CommandText = " DELETE FROM [mandatory_version] WHERE [application_name] = @application_name " +
                 " INSERT INTO [mandatory_version] ([application_name], [version_name], [version_path], [mandatory])" +
                 "  VALUES(@application_name, @version_name, @version_path, @mandatory); ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@application_name", "WMS Manager");
                command.Parameters.AddWithValue("@version_name", managerVersion.Key);
                command.Parameters.AddWithValue("@version_path", managerVersion.Value);
                command.Parameters.AddWithValue("@mandatory", 1);
                command.ExecuteNonQuery();
            }

            if (!string.IsNullOrEmpty(komunikatorVersion.Key))
            {
                // For WMS Komunikator the delete also runs first and leaves the application with
                // no rows, so the existence check that follows finds nothing and the new row is
                // inserted. The end state matches the Manager branch.
                command.CommandText = " DELETE FROM [mandatory_version] WHERE [application_name] = @application_name " +
                " IF NOT EXISTS (SELECT * FROM [mandatory_version] WHERE [application_name] = @application_name AND [version_name] = @version_name)" +
                 "  INSERT INTO [mandatory_version] ([application_name], [version_name], [version_path], [mandatory])" +
                 "  VALUES(@application_name, @version_name, @version_path, @mandatory); ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@application_name", "WMS Komunikator");
                command.Parameters.AddWithValue("@version_name", komunikatorVersion.Key);
                command.Parameters.AddWithValue("@version_path", komunikatorVersion.Value);
                command.Parameters.AddWithValue("@mandatory", 1);
                command.ExecuteNonQuery();
            }

            return true;
        }

        public bool checkIfPermissionTypeExists(SqlCommand command, WmsPermissionType newPermission)
        {

            command.CommandText = "SELECT COUNT(id) FROM permission_type WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", newPermission.Id);
            // ExecuteScalar returns the COUNT as an object, and Convert.ToInt32 turns it into an
            // int for the comparison below.
            int permissionCount = Convert.ToInt32(command.ExecuteScalar());

            // Only a count of exactly one means the type exists; zero gives false, and so does a
            // count above one.
            return permissionCount == 1;

        }

        /// <summary>
        /// newPermission decides whether a permission type row is inserted, and
        /// newWorkerGroupPermission supplies the values written for each group link. A null
        /// newPermission skips all work and returns true. A null or empty workerGroups list leaves
        /// the type unlinked.
        /// </summary>
        public bool newPermissionType(SqlCommand command, WmsPermissionType newPermission, WorkerGroupPermissions newWorkerGroupPermission, List<int> workerGroups)
        {
            try
            {
                if (newPermission != null)
                {
                    // When the type already exists the method still goes on to link it with
                    // groups, so rerunning with the same input adds only the links that are
                    // missing.
                    if (!checkIfPermissionTypeExists(command, newPermission))
                    {
                        insertPermissionType(command, newPermission);
                    }

                    if (workerGroups != null && workerGroups.Count > 0)
                    {
                        // A -1 anywhere in the list stands for all worker groups. The whole list,
                        // for example {3, -1}, is replaced by every id read from worker_group, so
                        // group 3 is covered as well.
                        if (workerGroups.Contains(-1))
                        {
                            workerGroups = getAllWorkerGroups(command);
                        }
                        linkPermissionWithWorkerGroup(command, newWorkerGroupPermission, workerGroups);
                    }
                }

            }
            catch (Exception e)
            {
                // Errors are logged and the caller receives false when the insert or linking
                // failed. Work done before the failure stays in effect unless the caller's
                // transaction undoes it.
                Log.Error(String.Format("UpdateMethods - newPermissionType - newParmission = {0}. Napaka: {1}", newPermission.Id, e.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads every worker_group id into a list. The reader is disposed before returning, so the
        /// same command and connection can run the next statement.
        /// </summary>
        private List<int> getAllWorkerGroups(SqlCommand command)
        {
            List<int> workerGroups = new List<int>();
            command.CommandText = "SELECT id FROM worker_group";
            using (SqlDataReader rd = command.ExecuteReader())
            {
                while (rd.Read())
                {
                    workerGroups.Add(WMS.WebService.SupportClasses.DbCommHelper.GetIntFromReader(rd, "id"));
                    
                }
            }
            return workerGroups;
        }

        /// <summary>
        /// Runs one conditional insert per group id. A group that already holds this permission
        /// type keeps its existing values, and an id listed twice is inserted only once.
        /// </summary>
        public void linkPermissionWithWorkerGroup(SqlCommand command, WorkerGroupPermissions newWorkerGroupPermission, List<int> workerGroups)
        {
            foreach (int id_worker_group in workerGroups)
            {
                command.CommandText = @"IF NOT EXISTS (SELECT * FROM worker_group_permission WHERE id_worker_group = @id_worker_group AND id_permission_type = @id_permission_type)
                                        BEGIN
                                            INSERT INTO worker_group_permission (id_worker_group, id_permission_type, int_value, string_value, decimal_value, bit_value) 
                                                    VALUES 
                                                        (@id_worker_group, @id_permission_type, @int_value, @string_value, @decimal_value, @bit_value)
                                        END";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_worker_group", id_worker_group);
                command.Parameters.AddWithValue("@id_permission_type", newWorkerGroupPermission.Id_permission_type);
                command.Parameters.AddWithValue("@int_value", newWorkerGroupPermission.Int_value);
                // A null string or bit value is sent as DBNull.Value, so the column receives SQL
                // NULL.
                command.Parameters.AddWithValue("@string_value", (object)newWorkerGroupPermission.String_value ?? DBNull.Value);
                command.Parameters.AddWithValue("@decimal_value", newWorkerGroupPermission.Decimal_value);
                command.Parameters.AddWithValue("@bit_value", (object)newWorkerGroupPermission.Bit_value ?? DBNull.Value);

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The same rule applies as in the type check: the result is true only for exactly one
        /// matching link row.
        /// </summary>
        public bool checkIfPermissionWithWorkerGroupExists(SqlCommand command, int permissionTypeId, int workerGroupId)
        {

            command.CommandText = "SELECT count(id) FROM worker_group_permission WHERE id_worker_group = @id_worker_group AND id_permission_type = @id_permission_type";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_worker_group", workerGroupId);
            command.Parameters.AddWithValue("@id_permission_type", permissionTypeId);
            int permissionForWorkerGroupCount = Convert.ToInt32(command.ExecuteScalar());

            return (permissionForWorkerGroupCount == 1);

        }

        /// <summary>
        /// Writes the caller's own id into the id column rather than relying on a generated value.
        /// The method returns the affected row count, which is 1 when the insert succeeds.
        /// </summary>
        public int insertPermissionType(SqlCommand command, WmsPermissionType newPermission)
        {

            command.CommandText = "INSERT INTO permission_type (id, allow_int, allow_string, allow_decimal, description, allow_bit) VALUES (@id, @allow_int, @allow_string, @allow_decimal, @description, @allow_bit)";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", newPermission.Id);
            command.Parameters.AddWithValue("@allow_int", newPermission.Allow_int);
            command.Parameters.AddWithValue("@allow_string", newPermission.Allow_string);
            command.Parameters.AddWithValue("@allow_decimal", newPermission.Allow_decimal);
            command.Parameters.AddWithValue("@description", newPermission.Description);
            command.Parameters.AddWithValue("@allow_bit", newPermission.Allow_bit);


            return command.ExecuteNonQuery();

        }
    }
}
