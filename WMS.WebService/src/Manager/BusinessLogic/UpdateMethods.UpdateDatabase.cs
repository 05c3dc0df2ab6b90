using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using Serilog;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;

namespace WMS.WebService.Manager.BusinessLogic
{
    public partial class UpdateMethods
    {
        /// <summary>
        /// Brings the database up to this version in one transaction. The tables come whole from
        /// Database/create.sh, so the step left is the data of this version: every permission type
        /// that IFC.PERMISSION_TYPE names and permission_type lacks is registered (bit permission,
        /// the constant's name as description, no worker group granted; the Manager's worker group
        /// screen adds the groups' rows). No mandatory client versions are set. On an error the
        /// transaction is rolled back and success stays false.
        /// </summary>
        public ResponseUpdateDbVersion UpdateDatabase(string connectionString)
        {
            ResponseUpdateDbVersion response = new ResponseUpdateDbVersion();

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlTransaction transaction = connection.BeginTransaction())
                using (SqlCommand command = new SqlCommand("", connection, transaction))
                {
                    try
                    {
                        foreach (FieldInfo field in typeof(IFC.PERMISSION_TYPE).GetFields(BindingFlags.Public | BindingFlags.Static))
                        {
                            WmsPermissionType permission = new WmsPermissionType { Id = (int)field.GetValue(null), Allow_bit = true, Description = field.Name };
                            if (!newPermissionType(command, permission, new WorkerGroupPermissions { Id_permission_type = permission.Id }, null))
                                throw new Exception("newPermissionType -> " + field.Name);
                        }

                        transaction.Commit();
                        response.success = true;
                    }
                    catch (Exception e)
                    {
                        transaction.Rollback();
                        response.errorMessage = e.Message;
                        Log.Error(String.Format("UpdateMethods - UpdateDatabase. Napaka: {0}", e.Message));
                    }
                }
            }
            return response;
        }
    }
}
