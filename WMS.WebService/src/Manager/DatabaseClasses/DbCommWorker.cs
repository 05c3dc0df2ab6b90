/*
 * Reads and writes warehouse workers, worker groups, group permissions and worker-to-document
 * links in SQL Server, and fills the domain objects the service returns. The single-worker lookups
 * and GetWorkers work on a SqlCommand the caller owns: each clears the parameters and replaces the
 * text before running, so the caller's connection must stay open and any earlier reader on it must
 * be closed first. Most group, permission and edit methods instead open their own connection from
 * a connection string. PostWorker and GetDomainWorker chain further queries on the same command
 * after their reader is disposed. Most write methods catch exceptions, log them with Serilog and
 * return false rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls. All state lives in the command
    /// or connection passed to each method.
    /// </summary>
    public class DbCommWorker
    {
        /// <summary>
        /// Looks up a worker by exact full name and pin and returns only the core identity columns.
        /// Returns null when no row matches. When several rows match, only the first row the server
        /// returns is used, since the reader is read once. Permissions and mandatory version are
        /// not loaded here, unlike in PostWorker.
        /// </summary>
        public Worker GetWorker(SqlCommand command, string full_name, string pin)
        {
            // Stays null unless a row is read, so null is the "not found" answer to the caller.
            Worker output = null;

            command.CommandText = "SELECT * FROM worker WHERE full_name = @full_name AND pin = @pin";
            // The command is shared with the caller, so parameters left over from an earlier query
            // must be removed before these are added.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("full_name", full_name);
            command.Parameters.AddWithValue("pin", pin);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // A single Read keeps only the first matching row.
                if (reader.Read())
                {
                    output = new Worker()
                    {
                        worker_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        erp_id = DbCommHelper.GetStringFromReader(reader, "erp_id"),
                        full_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                        pin = DbCommHelper.GetStringFromReader(reader, "pin"),
                        id_worker_group = DbCommHelper.GetIntNullableFromReader(reader, "id_worker_group"),
                        domain_name = DbCommHelper.GetStringFromReader(reader, "domain_name"),
                    };
                }
            }

            return output;
        }

        /// <summary>
        /// Signs a worker in by one of two routes. A non-empty Username selects the name and pin
        /// match; an empty or null Username falls back to matching the domain name. The found
        /// worker is then filled with group permissions and the mandatory manager version. Returns
        /// null when no row matches, and in that case neither follow-up query runs.
        /// </summary>
        public Worker PostWorker(SqlCommand command, User user)
        {
            Worker output = null;
            // The choice rests only on Username; Password is used only in the first branch, and
            // Domain_name only in the second.
            if(!string.IsNullOrEmpty(user.Username))
            {
                command.CommandText = "SELECT * FROM worker WHERE full_name = @full_name AND pin = @pin";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("full_name", user.Username);
                command.Parameters.AddWithValue("pin", user.Password);
            }
            else
            {
                command.CommandText = "SELECT * FROM worker WHERE domain_name = @domain_name";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("domain_name", user.Domain_name);
            }
            
            // The reader must be disposed before the follow-up queries below, because they reuse
            // the same command and connection.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // Unlike GetWorker, this also loads disabled state, address and working hours.
                    output = new Worker()
                    {
                        worker_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        erp_id = DbCommHelper.GetStringFromReader(reader, "erp_id"),
                        full_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                        pin = DbCommHelper.GetStringFromReader(reader, "pin"),
                        id_worker_group = DbCommHelper.GetIntNullableFromReader(reader, "id_worker_group"),
                        domain_name = DbCommHelper.GetStringFromReader(reader, "domain_name"),
                        is_disabled = DbCommHelper.GetIntFromReader(reader, "is_disabled"),
                        address = DbCommHelper.GetStringFromReader(reader, "address"),
                        working_hours_start = DateTime.Today.Add(DbCommHelper.GetTimeSpanFromReader(reader, "working_hours_start", DateTime.Today.TimeOfDay)),
                        working_hours_end = DateTime.Today.Add(DbCommHelper.GetTimeSpanFromReader(reader, "working_hours_end", DateTime.Today.TimeOfDay)),
                    };
                }
            }

            // Permissions are looked up by the group id as a string through the command-based
            // overload. They run only when a worker was found.
            if (output != null)
                output.workerGroupPermissions = GetWorkerGroupPermissions(output.id_worker_group.ToString(), command);

            // Safe to call with a null worker: that method returns at once without a query.
            GetManagerMandatoryVersion(command, output);

            return output;
        }

        /// <summary>
        /// Looks up a worker by domain name alone, with no pin check, and adds the mandatory
        /// manager version when found. It loads no permissions, address or working hours. Returns
        /// null when no row matches.
        /// </summary>
        public Worker GetDomainWorker(SqlCommand command, string user)
        {
            Worker output = null;

            command.CommandText = "SELECT * FROM worker WHERE domain_name = @user";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("user", user);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    output = new Worker()
                    {
                        worker_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        erp_id = DbCommHelper.GetStringFromReader(reader, "erp_id"),
                        full_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                        pin = DbCommHelper.GetStringFromReader(reader, "pin"),
                        id_worker_group = DbCommHelper.GetIntNullableFromReader(reader, "id_worker_group"),
                        domain_name = DbCommHelper.GetStringFromReader(reader, "domain_name"),
                        is_disabled = DbCommHelper.GetIntFromReader(reader, "is_disabled")
                    };
                }
            }

            // Runs after the reader's using block, so the command is free for the version query.
            GetManagerMandatoryVersion(command, output);

            return output;
        }

        /// <summary>
        /// Copies the name and path of the mandatory "WMS Manager" version onto the given worker.
        /// Only rows with mandatory = 1 are considered, and only the first row the server returns
        /// is used; the query has no ORDER BY, so with several such rows the choice is up to the
        /// server. With no row, the worker's two version fields are left as they were. A null
        /// worker means no query is run at all.
        /// </summary>
        public void GetManagerMandatoryVersion(SqlCommand command, Worker worker)
        {
            if(worker != null)
            {
                command.CommandText = "SELECT version_name, version_path FROM mandatory_version WHERE application_name = @application_name AND mandatory = @mandatory";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@application_name", "WMS Manager");
                command.Parameters.AddWithValue("@mandatory", 1);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        worker.mandatory_version = DbCommHelper.GetStringFromReader(reader, "version_name");
                        worker.mandatory_version_path = DbCommHelper.GetStringFromReader(reader, "version_path");
                    }
                }
            }
        }

        /// <summary>
        /// Lists workers for the manager screens, built from a WHERE clause assembled from optional
        /// filters. Group name and printer name come from left joins, so workers without a group or
        /// printer are still listed, with those fields empty. The search text is matched as a
        /// substring of full name, domain name or group name. The permission flag limits the list
        /// to workers whose group has permission type 20 set to 1.
        /// </summary>
        public List<Worker> GetWorkers(string searchText, bool useWorkerGroupPermission20, bool showOnlyActiveWorkers, SqlCommand command)
        {
            // Filled only when at least one WHERE term exists; since the pin term is always added,
            // it is never left empty in practice.
            string whereString = "";
            // Each term becomes one AND-joined condition; its parameter is added to the command at
            // the same time, so text and parameters stay in step.
            List<string> whereStringParameters = new List<string>();
            List<Worker> output = new List<Worker>();

            // Reused for each row; each iteration assigns a fresh object, so no row's data is
            // carried into the next.
            Worker worker = null;

            // Cleared before any filter adds its parameter, so only the parameters of this call
            // reach the query.
            command.Parameters.Clear();

            // Rows whose pin equals "-KOM" are always left out of the list.
            whereStringParameters.Add(" pin <> @komPin ");
            command.Parameters.AddWithValue("@komPin", "-KOM");

            // With the flag off, disabled workers are included as well.
            if (showOnlyActiveWorkers)
            {
                whereStringParameters.Add(" is_disabled != @isDisabled ");
                command.Parameters.AddWithValue("@isDisabled", 1);
            }

            if (!string.IsNullOrEmpty(searchText))
            {
                // The OR terms are in brackets, so the other WHERE terms apply to all three name
                // tests.
                whereStringParameters.Add(" (full_name LIKE @search_text OR domain_name LIKE @search_text OR worker_group.name LIKE @search_text) ");
                // Wraps the text in % on both sides for a substring match. Example: "ana" becomes
                // "%ana%" and matches a full name such as "Hana Novak".
                command.Parameters.AddWithValue("@search_text", string.Format("%{0}%", searchText));
            }

            // Permission type 20 and bit value 1 are fixed here; the join to
            // worker_group_permission is added to the FROM part only under this same flag, so the
            // terms never refer to a table that is not joined.
            if(useWorkerGroupPermission20)
            {
                whereStringParameters.Add(" worker_group_permission.id_permission_type = @id_permission_type AND worker_group_permission.bit_value = @bit_value ");
                command.Parameters.AddWithValue("@id_permission_type", 20);
                command.Parameters.AddWithValue("@bit_value", 1);
            }

            // Example: showOnlyActiveWorkers true and searchText "ana" give " WHERE  pin <>
            // @komPin  AND  is_disabled != @isDisabled  AND  (full_name LIKE ... ) ".
            if (whereStringParameters.Count > 0)
                whereString = " WHERE " + String.Join(" AND ", whereStringParameters);

            // DISTINCT removes duplicate rows the joins can produce, so each worker appears once
            // per distinct column set. Column aliases such as worker_group_name and id_printer are
            // the names the reader below asks for.
            command.CommandText = @"SELECT DISTINCT worker.id, worker.pin, worker.full_name, worker.erp_id, worker.id_worker_group, worker.domain_name, worker.is_disabled, 
                                    worker_group.name worker_group_name, printer.id id_printer, printer.name printer_name, worker.id_scale, worker.address, worker.working_hours_start, worker.working_hours_end
                                    FROM worker 
                                    LEFT JOIN worker_group ON worker.id_worker_group = worker_group.id 
                                    LEFT JOIN printer ON printer.id = worker.id_printer" + 
                                        (useWorkerGroupPermission20 ? " LEFT JOIN worker_group_permission ON worker_group_permission.id_worker_group = worker_group.id " : "") + 
                                        whereString;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Each row yields one worker; an empty result returns an empty list, never null.
                while (reader.Read())
                {
                    worker = new Worker()
                    {
                        worker_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        full_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                        erp_id = DbCommHelper.GetStringFromReader(reader, "erp_id"),
                        id_worker_group = DbCommHelper.GetIntNullableFromReader(reader, "id_worker_group"),
                        worker_group_name = DbCommHelper.GetStringFromReader(reader, "worker_group_name"),
                        domain_name = DbCommHelper.GetStringFromReader(reader, "domain_name"),
                        id_printer = DbCommHelper.GetIntNullableFromReader(reader, "id_printer"),
                        printer_name = DbCommHelper.GetStringFromReader(reader, "printer_name"),
                        is_disabled = DbCommHelper.GetIntFromReader(reader, "is_disabled"),
                        address = DbCommHelper.GetStringFromReader(reader, "address"),
                        working_hours_start = DateTime.Today.Add(DbCommHelper.GetTimeSpanFromReader(reader, "working_hours_start", DateTime.Today.TimeOfDay)),
                        working_hours_end = DateTime.Today.Add(DbCommHelper.GetTimeSpanFromReader(reader, "working_hours_end", DateTime.Today.TimeOfDay))
                    };

                    // The pin is copied only when no search text was given; in a search result
                    // each worker's pin stays unset.
                    if (string.IsNullOrEmpty(searchText))
                    {
                        worker.pin = DbCommHelper.GetStringFromReader(reader, "pin");
                    }

                    // A value of -1 from the helper leaves id_scale at its default instead of
                    // storing -1. The helper is called twice, once for the test and once for the
                    // value.
                    if (DbCommHelper.GetIntNullableFromReader(reader, "id_scale") != -1)
                        worker.id_scale = DbCommHelper.GetIntNullableFromReader(reader, "id_scale");

                    output.Add(worker);
                }
            }

            return output;
        }

        /// <summary>
        /// Returns every worker group with its permissions, then makes sure groups 1, 2 and 3
        /// exist. Each group's permissions are read through the connection-string overload, which
        /// opens a second connection; that is why it can run while this connection's reader is
        /// still open. Missing built-in groups are inserted with fixed names in one transaction.
        /// </summary>
        public List<WorkerGroup> GetWorkerGroups(string connectionString)
        {
            List<WorkerGroup> output = new List<WorkerGroup>();
            WorkerGroup group = null;

            // Each flag records whether the group with that id was found in the list just read.
            bool exists1 = false;
            bool exists2 = false;
            bool exists3 = false;

            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                command.CommandText = @"SELECT id, name FROM worker_group";
                command.Parameters.Clear();

                using (var reader = command.ExecuteReader())
                {
                    // An empty table yields an empty list here, and all three built-in groups are
                    // then inserted below.
                    while (reader.Read())
                    {
                        group = new WorkerGroup();
                        group.group_id = DbCommHelper.GetIntFromReader(reader, "id");
                        group.name = DbCommHelper.GetStringFromReader(reader, "name");
                        group.WorkerGroupPermissions = GetWorkerGroupPermissions(group.group_id.ToString(), connectionString);

                        output.Add(group);
                    }
                }

                // Ids other than 1, 2 and 3 do not change any flag.
                foreach (WorkerGroup wg in output)
                {
                    if (wg.group_id == 1)
                    {
                        exists1 = true;
                    }
                    else if (wg.group_id == 2)
                    {
                        exists2 = true;
                    }
                    else if (wg.group_id == 3)
                    {
                        exists3 = true;
                    }
                }

                // The insert step runs only when at least one of the three groups is missing.
                if (!exists1 || !exists2 || !exists3)
                {
                    // The inserts share one transaction, so either all missing groups are added or
                    // none are.
                    using (var transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            // A command on a connection with an open transaction must be enlisted
                            // in it before it can run.
                            command.Transaction = transaction;
                            command.Parameters.Clear();

                            if (!exists1)
                            {
                                command.CommandText = "INSERT INTO worker_group (id, name) VALUES (1, 'Admin')";
                                command.ExecuteNonQuery();
                            }

                            if (!exists2)
                            {
                                command.CommandText = "INSERT INTO worker_group (id, name) VALUES (2, 'Moderator')";
                                command.ExecuteNonQuery();
                            }

                            if (!exists3)
                            {
                                command.CommandText = "INSERT INTO worker_group (id, name) VALUES (3, 'Other')";
                                command.ExecuteNonQuery();
                            }


                            // The returned list was built before these inserts, so a group added
                            // here appears only on the next call.
                            transaction.Commit();
                        }
                        catch
                        {
                            // Undoes any inserts already made in this call, then rethrows so the
                            // caller sees the failure; this method does not log it.
                            transaction.Rollback();
                            throw;
                        }
                    }
                }                
            }

            return output;
        }

        /// <summary>
        /// Creates a new worker group and gives it one permission row for each of types 1 to 16,
        /// all set to zero, empty string or false. Returns false and logs on any failure. The steps
        /// are separate statements with no transaction, so if the permission insert fails, the
        /// group row from the first insert stays in the table.
        /// </summary>
        public bool InsertWorkerGroup(WorkerGroup workerGroup, string connectionString)
        {
            // Default id used when the table has no rows, so the first group gets id 1.
            int id = 1;

            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    // The next id is the highest existing id plus one. Example: highest id 7 gives
                    // the new group id 8.
                    command.CommandText = @"SELECT TOP 1 id
                                                FROM worker_group
                                                ORDER BY id DESC";
                    command.Parameters.Clear();

                    using (var reader = command.ExecuteReader())
                    {
                        // With no rows, Read returns false and id stays at 1.
                        if(reader.Read())
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id");
                            id += 1;
                        }
                    }

                    // The id is written explicitly, so the table's id column is filled from the
                    // value computed above.
                    command.CommandText = @"INSERT INTO worker_group (id, name) 
                                                VALUES (@id, @name)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@name", workerGroup.name);
                    command.Parameters.AddWithValue("@id", id);

                    command.ExecuteNonQuery();
                    
                    // One statement inserts sixteen rows, all using the same @id parameter, so
                    // every permission type from 1 to 16 starts with default values.
                    command.CommandText = @"INSERT INTO worker_group_permission (id_worker_group, id_permission_type, int_value, string_value, decimal_value, bit_value) 
                                                VALUES  (@id, 1, 0, '', 0, 0),
                                                        (@id, 2, 0, '', 0, 0),
                                                        (@id, 3, 0, '', 0, 0),
                                                        (@id, 4, 0, '', 0, 0),
                                                        (@id, 5, 0, '', 0, 0),
                                                        (@id, 6, 0, '', 0, 0),
                                                        (@id, 7, 0, '', 0, 0),
                                                        (@id, 8, 0, '', 0, 0),
                                                        (@id, 9, 0, '', 0, 0),
                                                        (@id, 10, 0, '', 0, 0),
                                                        (@id, 11, 0, '', 0, 0),
                                                        (@id, 12, 0, '', 0, 0),
                                                        (@id, 13, 0, '', 0, 0),
                                                        (@id, 14, 0, '', 0, 0),
                                                        (@id, 15, 0, '', 0, 0),
                                                        (@id, 16, 0, '', 0, 0)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", id);

                    command.ExecuteNonQuery();

                    return true;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("InsertWorkerGroup - napaka: " + ex.Message);

                    return false;
                }
            }
        }

        /// <summary>
        /// Renames the group with the given group_id. Returns true even when no row has that id,
        /// because the affected-row count is not checked. Returns false and logs when the statement
        /// throws.
        /// </summary>
        public bool UpdateWorkerGroup(WorkerGroup workerGroup, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    command.CommandText = "UPDATE worker_group SET name = @name WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", workerGroup.group_id);
                    command.Parameters.AddWithValue("@name", workerGroup.name);
                    
                    command.ExecuteNonQuery();

                    return true;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("UpdateWorkerGroup - napaka: " + ex.Message);

                    return false;
                }                
            }
        }

        /// <summary>
        /// Returns one object per row of permission_type with only Id_permission_type set; the
        /// other fields keep their defaults. On a failure the error is logged and the rows read so
        /// far are returned, so the caller gets an empty or partial list rather than an exception.
        /// </summary>
        public List<WorkerGroupPermissions> GetPermissionTypes(string connectionString)
        {
            List<WorkerGroupPermissions> output = new List<WorkerGroupPermissions>();

            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    command.CommandText = @"SELECT id id_permission_type
                                                FROM permission_type";
                    command.Parameters.Clear();

                    using (var reader = command.ExecuteReader())
                    {
                        while(reader.Read())
                        {
                            WorkerGroupPermissions groupPermissions = new WorkerGroupPermissions()
                            {
                                Id_permission_type = DbCommHelper.GetIntFromReader(reader, "id_permission_type")
                            };

                            output.Add(groupPermissions);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("GetPermissionTypes - napaka: " + ex.Message);
                }
            }

            return output;
        }

        /// <summary>
        /// Returns all permission rows for one group, ordered by permission type, on a connection
        /// of its own. Used by GetWorkerGroups while that method's reader is still open. On a
        /// failure the error is logged and the rows read before it are returned.
        /// </summary>
        public List<WorkerGroupPermissions> GetWorkerGroupPermissions(string workerGroupId, string connectionString)
        {
            List<WorkerGroupPermissions> output = new List<WorkerGroupPermissions>();

            WorkerGroupPermissions groupPermissions;

            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    command.CommandText = @"SELECT id, id_worker_group, id_permission_type, int_value, string_value, decimal_value, bit_value
                                                FROM worker_group_permission
                                                WHERE id_worker_group = @workerGroupId
                                                ORDER BY id_permission_type";
                    command.Parameters.Clear();
                    // The group id arrives as a string and is sent as a string parameter for
                    // comparison with id_worker_group.
                    command.Parameters.AddWithValue("@workerGroupId", workerGroupId);

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            groupPermissions = new WorkerGroupPermissions()
                            {
                                Id = DbCommHelper.GetIntFromReader(reader, "id"),
                                Id_worker_group = DbCommHelper.GetIntFromReader(reader, "id_worker_group"),
                                Id_permission_type = DbCommHelper.GetIntFromReader(reader, "id_permission_type"),
                                Int_value = DbCommHelper.GetIntFromReader(reader, "int_value"),
                                String_value = DbCommHelper.GetStringFromReader(reader, "string_value"),
                                Decimal_value = DbCommHelper.GetDecimalFromReader(reader, "decimal_value"),
                                Bit_value = DbCommHelper.GetBooleanFromReader(reader, "bit_value")
                            };

                            output.Add(groupPermissions);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("GetWorkerGroupPermissions - napaka: " + ex.Message);
                }                
            }

            // Sorts again by permission type in memory; with the SQL ORDER BY already applied, the
            // order stays the same.
            List<WorkerGroupPermissions> wgp = output.OrderBy(permission => permission.Id_permission_type).ToList();

            return wgp;
        }

        /// <summary>
        /// Same query and mapping as the connection-string overload, but runs on the caller's
        /// command and connection. The caller must have closed any reader on that connection first,
        /// as PostWorker does. The caller's parameters are cleared and its command text replaced.
        /// </summary>
        public List<WorkerGroupPermissions> GetWorkerGroupPermissions(string workerGroupId, SqlCommand command)
        {
            List<WorkerGroupPermissions> output = new List<WorkerGroupPermissions>();

            WorkerGroupPermissions groupPermissions;
            try
            {
                command.CommandText = @"SELECT id, id_worker_group, id_permission_type, int_value, string_value, decimal_value, bit_value
                                                FROM worker_group_permission
                                                WHERE id_worker_group = @workerGroupId
                                                ORDER BY id_permission_type";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@workerGroupId", workerGroupId);

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        groupPermissions = new WorkerGroupPermissions()
                        {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            Id_worker_group = DbCommHelper.GetIntFromReader(reader, "id_worker_group"),
                            Id_permission_type = DbCommHelper.GetIntFromReader(reader, "id_permission_type"),
                            Int_value = DbCommHelper.GetIntFromReader(reader, "int_value"),
                            String_value = DbCommHelper.GetStringFromReader(reader, "string_value"),
                            Decimal_value = DbCommHelper.GetDecimalFromReader(reader, "decimal_value"),
                            Bit_value = DbCommHelper.GetBooleanFromReader(reader, "bit_value")
                        };

                        output.Add(groupPermissions);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed here, so a sign-in in PostWorker still returns
                // the worker, with an empty or partial permission list.
                Serilog.Log.Error("GetWorkerGroupPermissions - napaka: " + ex.Message);
            }                

            List<WorkerGroupPermissions> wgp = output.OrderBy(permission => permission.Id_permission_type).ToList();

            return wgp;
        }

        /// <summary>
        /// Inserts each given permission as a new row, one statement per element. Null String_value
        /// is stored as an empty string and null Bit_value as false. An empty list returns true
        /// with no statements run. There is no transaction, so rows inserted before a failure stay,
        /// and the method then returns false.
        /// </summary>
        public bool InsertPermissionIntoWorkerGroup(List<WorkerGroupPermissions> workerGroupPermissions, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    foreach (WorkerGroupPermissions wgp in workerGroupPermissions)
                    {
                        command.CommandText = @"INSERT INTO worker_group_permission (id_worker_group, id_permission_type, int_value, string_value, decimal_value, bit_value) 
                                                    VALUES (@id_worker_group, @id_permission_type, @int_value, @string_value, @decimal_value, @bit_value)";
                        command.Parameters.Clear();
                        // The group id comes from each element, so one call can add rows to more
                        // than one group.
                        command.Parameters.AddWithValue("@id_worker_group", wgp.Id_worker_group);
                        command.Parameters.AddWithValue("@id_permission_type", wgp.Id_permission_type);
                        command.Parameters.AddWithValue("@int_value", wgp.Int_value);
                        command.Parameters.AddWithValue("@string_value", wgp.String_value ?? "");
                        command.Parameters.AddWithValue("@decimal_value", wgp.Decimal_value);
                        command.Parameters.AddWithValue("@bit_value", wgp.Bit_value ?? false);                        

                        command.ExecuteNonQuery();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("InsertPermissionIntoWorkerGroup - napaka: " + ex.Message);
                }
            }

            return false;
        }

        /// <summary>
        /// Updates the stored values of each permission listed in the group. Rows are matched by
        /// the group's group_id and each element's permission type; an element's own
        /// Id_worker_group is not used. A permission type with no row for the group changes nothing
        /// and is not reported. Returns true after the loop, false after a logged failure; updates
        /// made before the failure stay.
        /// </summary>
        public bool UpdateWorkerGroupPermissions(WorkerGroup workerGroup, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    foreach (WorkerGroupPermissions wgp in workerGroup.WorkerGroupPermissions)
                    {
                        command.CommandText = @"UPDATE worker_group_permission
                                                    SET bit_value = @bit_value, int_value = @int_value, string_value = @string_value, decimal_value = @decimal_value
                                                    WHERE id_worker_group = @id_worker_group AND id_permission_type = @id_permission_type";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_worker_group", workerGroup.group_id);
                        command.Parameters.AddWithValue("@id_permission_type", wgp.Id_permission_type);
                        // A null Bit_value is stored as false, the same rule
                        // InsertPermissionIntoWorkerGroup uses.
                        command.Parameters.AddWithValue("@bit_value", wgp.Bit_value ?? false);
                        command.Parameters.AddWithValue("@int_value", wgp.Int_value);
                        command.Parameters.AddWithValue("@string_value", wgp.String_value);
                        command.Parameters.AddWithValue("@decimal_value", wgp.Decimal_value);

                        command.ExecuteNonQuery();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("UpdateWorkerGroupPermissions - napaka: " + ex.Message);
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes a group and its permission rows only when no worker is assigned to it. Returns
        /// true only when the delete ran. Returns false both when workers still use the group and
        /// when a step throws, so the caller cannot tell the two apart from the result.
        /// </summary>
        public bool DeleteWorkerGroup(WorkerGroup workerGroup, string connectionString)
        {
            bool exists = false;
            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    //Če že obstajajo kakšni delavci z izbrano skupino
                    command.CommandText = @"SELECT * FROM worker WHERE id_worker_group = @id_worker_group";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_worker_group", workerGroup.group_id);

                    // Any single row is enough; the reader is read at most once.
                    using(var reader = command.ExecuteReader())
                    {
                        if(reader.Read())
                        {
                            exists = true;
                        }
                    }

                    if(!exists)
                    {
                        // Permission rows go first so that none are left pointing at a group that
                        // no longer exists.
                        command.CommandText = "DELETE FROM worker_group_permission WHERE id_worker_group = @id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", workerGroup.group_id);

                        command.ExecuteNonQuery();

                        command.CommandText = "DELETE FROM worker_group WHERE id = @id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", workerGroup.group_id);

                        command.ExecuteNonQuery();

                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("DeleteWorkerGroup - napaka: " + ex.Message);
                }
            }

            return false;
        }

        /// <summary>
        /// Inserts a new worker row; the database assigns the id, since none is sent. Null erp_id,
        /// group, domain name, printer, scale and working hours are written as database NULL.
        /// Returns false and logs when the insert throws.
        /// </summary>
        public bool InsertWorker(Worker worker, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    command.CommandText = @"INSERT INTO worker (pin, full_name, erp_id, id_worker_group, domain_name, id_printer, is_disabled, id_scale, address, working_hours_start, working_hours_end) 
                                                VALUES (@pin, @full_name, @erp_id, @id_worker_group, @domain_name, @id_printer, @is_disabled, @id_scale, @address, @working_hours_start, @working_hours_end)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@pin", worker.pin);
                    command.Parameters.AddWithValue("@full_name", worker.full_name);
                    // The cast to object lets the ?? operator mix the value's type with DBNull.
                    command.Parameters.AddWithValue("@erp_id", worker.erp_id ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@id_worker_group", worker.id_worker_group ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@domain_name", worker.domain_name ?? (object)DBNull.Value);                    
                    command.Parameters.AddWithValue("@id_printer", worker.id_printer ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@is_disabled", worker.is_disabled);
                    command.Parameters.AddWithValue("@id_scale", worker.id_scale ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@address", worker.address);
                    command.Parameters.AddWithValue("@working_hours_start", worker.working_hours_start ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@working_hours_end", worker.working_hours_end ?? (object)DBNull.Value);

                    command.ExecuteNonQuery();

                    return true;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("InsertWorker - napaka: " + ex.Message);

                    return false;
                }
            }
        }

        /// <summary>
        /// Overwrites every editable column of the worker with the given worker_id. Optional ids
        /// and text fields that are null are written as NULL. Returns true even when no row has
        /// that id, since the affected-row count is not checked.
        /// </summary>
        public bool UpdateWorker(Worker worker, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    command.CommandText = @"UPDATE worker SET pin = @pin, full_name = @full_name, erp_id = @erp_id, id_worker_group = @id_worker_group,
                                            domain_name = @domain_name, id_printer = @id_printer, is_disabled = @is_disabled, id_scale = @id_scale,
                                            address = @address, working_hours_start = @working_hours_start, working_hours_end = @working_hours_end
                                            WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@pin", worker.pin);
                    command.Parameters.AddWithValue("@full_name", worker.full_name);
                    command.Parameters.AddWithValue("@erp_id", worker.erp_id ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@id_worker_group", worker.id_worker_group ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@domain_name", worker.domain_name ?? (object)DBNull.Value);                    
                    command.Parameters.AddWithValue("@id_printer", worker.id_printer ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@id", worker.worker_id);
                    command.Parameters.AddWithValue("@is_disabled", worker.is_disabled);
                    command.Parameters.AddWithValue("@id_scale", worker.id_scale ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@address", worker.address);
                    // Working hours are passed as they are, without the DBNull fallback that
                    // InsertWorker applies.
                    command.Parameters.AddWithValue("@working_hours_start", worker.working_hours_start);
                    command.Parameters.AddWithValue("@working_hours_end", worker.working_hours_end);

                    command.ExecuteNonQuery();

                    return true;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("UpdateWorker - napaka: " + ex.Message);

                    return false;
                }
            }
        }

        /// <summary>
        /// Lists ERP document settings and marks which ones are assigned to the given worker. Every
        /// setting is returned once its row passes the filter; assigned is true only when a
        /// worker_document row links it to this worker. The list of document types hidden from the
        /// result depends on showOrders. The result is a BindingList, ready for data binding on the
        /// caller's side.
        /// </summary>
        public BindingList<ResponseWorkerDocuments> GetWorkerDocuments(SqlCommand command, int worker, bool showOrders)
        {
            BindingList<ResponseWorkerDocuments> output = new BindingList<ResponseWorkerDocuments>();
            ResponseWorkerDocuments workerDocument = null;

            // The worker condition sits in the LEFT JOIN's ON clause, not in a WHERE, so settings
            // with no link to this worker still come back, with a null worker id.
            command.CommandText = @" SELECT document_erp_setting.id document_erp_setting_id, worker_document.id_worker worker_document_id_worker, 
                                     document_erp_setting.erp_document_type document_erp_setting_erp_document_type, 
                                     document_erp_setting.title document_erp_setting_title, document_type.description document_type_description, document_type.id document_type_id
                                     FROM document_erp_setting 
                                     LEFT JOIN document_type ON document_erp_setting.id_document_type = document_type.id
                                     LEFT JOIN worker_document ON id_document_erp_setting = document_erp_setting.id AND (id_worker = @id_worker OR id_worker is NULL) ";
            command.Parameters.Clear();

            command.Parameters.Clear();
            // The worker id is the only parameter; the clear just above removes the caller's
            // earlier ones.
            command.Parameters.AddWithValue("@id_worker", worker);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    workerDocument = new ResponseWorkerDocuments();
                    workerDocument.id_document_erp = DbCommHelper.GetStringFromReader(reader, "document_erp_setting_id");
                    workerDocument.id_worker = DbCommHelper.GetIntNullableFromReader(reader, "worker_document_id_worker");
                    // Example: a setting linked to worker 5 gives id_worker 5 and assigned true;
                    // an unlinked one gives null and false.
                    workerDocument.assigned = workerDocument.id_worker != null ? true : false;
                    workerDocument.erp_document_type = DbCommHelper.GetStringFromReader(reader, "document_erp_setting_erp_document_type");
                    workerDocument.erp_document_title = DbCommHelper.GetStringFromReader(reader, "document_erp_setting_title");
                    workerDocument.erp_document_type_description = DbCommHelper.GetStringFromReader(reader, "document_type_description");
                    int documentTypeId = DbCommHelper.GetIntFromReader(reader, "document_type_id");

                    // showOrders true selects the type list meant for when orders are allowed;
                    // false selects the other list. Both lists come from EnumDocumentTypeSelector.
                    List<int> documentTypesThatCanNotBeUsedOnAndroid = showOrders
                        ? Domain.Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_THAT_CAN_NOT_BE_USED_ON_ANDROID_IF_ORDERS_ARE_ALLOWED
                        : Domain.Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_THAT_CAN_NOT_BE_USED_ON_ANDROID;
                    // Rows whose document type is in the chosen list are skipped; all others are
                    // added in reader order.
                    if (!documentTypesThatCanNotBeUsedOnAndroid.Contains(documentTypeId))
                    {
                        output.Add(workerDocument);
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Links a document setting to a worker when assigned is true and removes the link when
        /// false. The existence check makes the call idempotent: assigning an existing link adds no
        /// second row, and removing a missing link runs no delete. Both of those no-op cases still
        /// return true. Any exception returns false and, unlike the other methods here, is not
        /// logged.
        /// </summary>
        public bool SetWorkerAssignedDocument(int workerId, int documentId, bool assigned, string connectionString)
        {
            bool exists = false;
            using (var conn = new SqlConnection(connectionString))
            using (var command = new SqlCommand("", conn))
            {
                conn.Open();

                try
                {
                    // The same SELECT serves both branches; it is set up once and run in whichever
                    // branch is taken.
                    command.CommandText = "SELECT * FROM worker_document WHERE id_worker = @id_worker AND id_document_erp_setting = @id_document_erp_setting";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("id_worker", workerId);
                    command.Parameters.AddWithValue("id_document_erp_setting", documentId);

                    if(assigned)
                    {
                        //preverim, če že obstaja x dokument pri delavcu, saj ne smeta biti v tabeli v tabeli worker_document dva identična x dokumenta
                        using (var reader = command.ExecuteReader())
                        {
                            if(reader.Read())
                            {
                                exists = true;
                            }
                        }

                        // The insert runs only when the check found no existing link.
                        if(!exists)
                        {
                            command.CommandText = "INSERT INTO worker_document (id_worker, id_document_erp_setting) VALUES (@id_worker, @id_document_erp_setting)";
                            // Parameters are rebuilt with the same values because the command text
                            // changes.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_worker", workerId);
                            command.Parameters.AddWithValue("id_document_erp_setting", documentId);
                            command.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // On unassign the same check decides whether a delete is needed.
                        using(var reader = command.ExecuteReader())
                        {
                            if(reader.Read())
                            {
                                exists = true;
                            }
                        }

                        if(exists)
                        {
                            // Removes every row for this worker and setting pair, which is
                            // normally the single row the assign branch would have created.
                            command.CommandText = "DELETE FROM worker_document WHERE id_worker = @id_worker AND id_document_erp_setting = @id_document_erp_setting";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("id_worker", workerId);
                            command.Parameters.AddWithValue("id_document_erp_setting", documentId);
                            command.ExecuteNonQuery();
                        }
                    }

                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
