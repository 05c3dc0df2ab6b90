/*
 * Serves the Android app's server calls: PIN login, downloads of workers, trucks and one worker's
 * routes, and uploads of signed proofs of delivery and delivery photos. Methods that take a
 * connection string open their own short-lived SqlConnection. Overloads that take a SqlCommand
 * reuse the caller's open connection and overwrite its text and parameters. The route download
 * fans out from GetDatabaseDataForWorker to GetDocumentHeadsForRoute and GetPickingHeadsForRoute,
 * which in turn load positions and contacts on a new connection for each head. A proof upload
 * updates its row and re-reads it through CheckIfUploadIsSuccessful, and only then starts
 * background tasks that pass ERP export payloads to insertToTransferOut. Most readers log errors
 * and return empty or default values, while CheckPin and getCompanyId let errors reach the caller.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
//using WMS.WebService.Helper;
using WMS.WebService.Manager.DatabaseClasses;
//using WMS.WebService.Manager.ServiceDataContracts;
using WMS.WebService.SupportClasses;
//using WMS.WebService.Connectors.DataContracts.ERP;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using WMS.WebService.External;
//using WMS.WebService.Excel;
using System.Globalization;
using WMS.Domain.Manager.Internal;
using System.Xml;
using System.Xml.Serialization;
using WMS.WebService.Komunikator;
using WMS.Domain.Enumerators;
using WMS.Domain.Android;
//using WMS.Domain.Android.RequestEntities;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Exceptions;
//using WMS.Domain.Android.Enumerators;
using Worker = WMS.Domain.Android.Worker;

namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// The class has no fields and every member is static, so all state travels through parameters.
    /// That is either a connection string, from which a method opens its own connection, or a
    /// SqlCommand whose connection the caller has already opened.
    /// </summary>
    public class LoginMethods
    {
        /// <summary>
        /// Opens a connection only for the PIN lookup. Errors, including a wrong PIN, reach the
        /// caller unchanged.
        /// </summary>
        public static Worker CheckPin(string pin, string connectionString)
        {
            // The using blocks dispose the command and close the connection on every path. That
            // includes the BusinessLogicException that GetWorkerForPin throws for an unknown PIN,
            // so a failed login never leaves this connection open.
            using (SqlConnection sqlCon = new SqlConnection(connectionString))
            {
                using (var command = new SqlCommand("", sqlCon))
                {
                    // The connection has to be open before GetWorkerForPin runs, because that
                    // method runs two readers on the command at once and never opens anything
                    // itself. The empty command text is replaced there by each of its queries in
                    // turn.
                    sqlCon.Open();
                    return GetWorkerForPin(command, pin);
                }
            }
        }
        public static string getCompanyId(string connectionString)
        {
            // company_id keeps "" until a row is read, so an empty general_setting table falls
            // through to the final return with that value.
            string company_id = "";
            try
            {
                // The using blocks dispose the command and connection before the catch below runs.
                // A failed read therefore releases its connection before the message is rethrown.
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        // The query has no WHERE or ORDER BY, so general_setting is read as a
                        // one-row table. If it held several rows, only the first one the server
                        // returned would be used.
                        command.CommandText = "SELECT company_id FROM general_setting";
                        command.Parameters.Clear();
                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            if (sqlReader.Read())
                            {
                                // ToString on a DBNull value gives an empty string, so a NULL
                                // company_id also comes back as "", the same as a missing row.
                                company_id = sqlReader["company_id"].ToString();
                                return company_id;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept, and the original exception type and stack are lost. A
                // table with no row returns "".
                throw new Exception(ex.Message);
            }

            return company_id;
        }
        public static string getGeneralSetting(string setting, string connectionString, SqlCommand command = null)
        {
            // value stays "" on every path that does not read a row: no row, a rejected name or
            // any caught error.
            string value = "";
            try
            {
                // The setting name is concatenated into the SQL as a column name, since a column
                // name cannot be a parameter. Only ASCII letters, digits and '_' are allowed, so
                // nothing else can reach the query text.
                if (!IsValidColumnName(setting))
                {
                    // Example: "pod_export_signature_to_saop" passes the check and is selected as
                    // a column. "export-flag" fails on the '-' and never reaches the query.
                    throw new ArgumentException("Invalid setting name");
                }
                // With a command given, the caller's open connection is reused and its text and
                // parameters are overwritten. With null, a short-lived connection is opened from
                // connectionString.
                if (command == null)
                {
                    // command2 has its own name because the command parameter is in scope and null
                    // in this branch. Both the command and its connection are disposed before the
                    // method returns.
                    using (SqlConnection sqlCon = new SqlConnection(connectionString))
                    {
                        using (var command2 = new SqlCommand("", sqlCon))
                        {
                            sqlCon.Open();
                            // The name is used twice, once as the selected column and again below
                            // as the reader key, so the reader looks the column up under exactly
                            // the name that was checked. Only the first row is read.
                            command2.CommandText = "SELECT " + setting + " FROM general_setting";
                            command2.Parameters.Clear();
                            using (SqlDataReader sqlReader = command2.ExecuteReader())
                            {
                                if (sqlReader.Read())
                                {
                                    value = sqlReader[setting].ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This branch changes the caller's command in place. After the call its
                    // CommandText is this SELECT and its parameter list is empty, so a caller must
                    // set both again before reusing it. The connection must be open and must have
                    // no other reader still open on it.
                    command.CommandText = "SELECT " + setting + " FROM general_setting";
                    command.Parameters.Clear();
                    using (SqlDataReader sqlReader = command.ExecuteReader())
                    {
                        if (sqlReader.Read())
                        {
                            // As in the other branch, ToString turns a NULL column into "", so a
                            // NULL setting and an empty string read the same.
                            value = sqlReader[setting].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every error, the rejected name included, is logged and turned into "". Callers
                // cannot tell an unknown or unreadable setting from an empty one.
                Log.Fatal("getGeneralSetting - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }

            return value;
        }

        /// <summary>
        /// Accepts only non-empty names made of ASCII letters, digits and '_'. The ranges are
        /// spelled out instead of using char.IsLetterOrDigit, so a letter outside ASCII, such as
        /// 'č' or 'ž', makes the name invalid.
        /// </summary>
        private static bool IsValidColumnName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            // The scan stops at the first character outside the allowed set. Example: "company_id"
            // passes all ten characters, while "company id" stops at the space and returns false.
            foreach (char ch in name)
            {
                bool allowed = (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z') || (ch >= '0' && ch <= '9') || ch == '_';
                if (!allowed)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The command must already be on an open connection. An unknown PIN throws
        /// BusinessLogicException with the wrong-PIN code. A disabled worker is still returned,
        /// with is_disabled set, and it is up to the caller to reject them.
        /// </summary>
        public static Worker GetWorkerForPin(SqlCommand command, string pin)
        {
            // worker starts null, but the else branch below throws, so a worker object always
            // exists by the time the permission query runs.
            Worker worker = null;
            // The pin goes in as a parameter, not into the query text. If more than one worker row
            // has the same pin, only the first row the server returns is used, because the reader
            // is read once.
            command.CommandText = "SELECT id, pin, full_name, is_disabled FROM worker WHERE pin = @pin";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@pin", pin);
            // This reader is disposed at the end of its using block, before the command runs the
            // permission query. SqlClient allows no second reader on the same connection while the
            // first is open, unless the connection string enables multiple active result sets.
            using (SqlDataReader sqlReader = command.ExecuteReader())
            {
                if (sqlReader.Read())
                {
                    // Convert.ToInt32 does not accept DBNull, so id and is_disabled must be
                    // non-NULL. A NULL there throws to the caller instead of giving a worker. pin
                    // and full_name go through ToString, which turns NULL into "".
                    worker = new Worker
                    {
                        id_user = Convert.ToInt32(sqlReader["id"]),
                        pin = sqlReader["pin"].ToString(),
                        full_name = sqlReader["full_name"].ToString(),
                        is_disabled = Convert.ToInt32(sqlReader["is_disabled"])
                    };
                }
                else
                {
                    // Throwing inside the using block still disposes the reader, and CheckPin's
                    // using blocks then close the connection.
                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_WRONG_PIN, null);
                }
            }
            // SELECT * returns every column of worker_group_permission, and the loop below reads
            // seven of them by name. Renaming one of those seven breaks the read, while added
            // columns are ignored.
            command.CommandText = @"
                SELECT worker_group_permission.* 
                FROM worker_group_permission
                JOIN worker_group ON worker_group.id = worker_group_permission.id_worker_group
                JOIN worker ON worker.id_worker_group = worker_group.id
                WHERE worker.id = @worker_id
            ";
            command.Parameters.Clear();
            // The id comes from the worker row just read, not from the PIN, so the permission
            // lookup matches that exact worker.
            command.Parameters.AddWithValue("@worker_id", worker.id_user);
            // Permissions come from the worker's group, through the worker's group id. A worker
            // without a group gets an empty list.
            using (SqlDataReader sqlReader = command.ExecuteReader())
            {
                // The list is created before the first Read, so a worker with no permission rows
                // gets an empty list rather than null.
                worker.permissions = new List<ResponseWorkerGroupPermissions>();
                while (sqlReader.Read())
                {
                    // Each Convert call here also rejects DBNull. A permission row with, for
                    // example, a NULL decimal_value throws out of the loop, and the caller gets
                    // that exception instead of a worker. All six converted columns therefore need
                    // a value, while string_value goes through ToString and may be NULL.
                    worker.permissions.Add(new ResponseWorkerGroupPermissions
                    {
                        bit_value = Convert.ToBoolean(sqlReader["bit_value"]),
                        id = Convert.ToInt32(sqlReader["id"]),
                        id_worker_group = Convert.ToInt32(sqlReader["id_worker_group"]),
                        id_permission_type = Convert.ToInt32(sqlReader["id_permission_type"]),
                        int_value = Convert.ToInt32(sqlReader["int_value"]),
                        string_value = sqlReader["string_value"].ToString(),
                        decimal_value = Convert.ToDecimal(sqlReader["decimal_value"])
                    });
                }
            }
            return worker;
        }
        /// <summary>
        /// Returns every row of worker, including disabled workers and their pins. workerId and
        /// deviceName are used only in the log lines and do not filter the result.
        /// </summary>
        public static List<RequestWorkerEntity> GetWorkerTable(int eventType, string deviceName, int workerId, string connectionString)
        {
            // The numeric event type is only turned into a log label here. Values outside 1 to 4
            // are logged as UNKNOWN and do not change the result.
            var eventTypeStr = eventType == 1 ? "LOGIN"
                     : eventType == 2 ? "AUTOMATIC_SYNC"
                     : eventType == 3 ? "MANUAL_SYNC"
                     : eventType == 4 ? "AUTOMATIC_TIMER_SYNC"
                     : "UNKNOWN";
            // The list is created outside the try so it can be returned after a failure. Rows
            // added before an exception thrown part-way through the reader stay in the returned
            // list.
            List<RequestWorkerEntity> workerList = new List<RequestWorkerEntity>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        // There is no WHERE clause, so the result is the same whichever worker or
                        // device asks.
                        command.CommandText = @"SELECT id, full_name, pin, is_disabled
                                                FROM worker";
                        command.Parameters.Clear();
                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                RequestWorkerEntity worker = new RequestWorkerEntity
                                {
                                    workerId = DbCommHelper.GetIntFromReader(sqlReader, "id"),
                                    fullName = DbCommHelper.GetStringFromReader(sqlReader, "full_name"),
                                    pin = DbCommHelper.GetStringFromReader(sqlReader, "pin"),
                                    isDisabled = DbCommHelper.GetIntFromReader(sqlReader, "is_disabled")
                                };
                                workerList.Add(worker);
                            }
                        }
                    }
                }
                // On error an empty list is returned and the client cannot tell it from an empty
                // table.
                Log.Information($"GetWorkerTable -> User ID: {workerId}, Event - {eventTypeStr}, Device - {deviceName}, uspešno");
            }
            catch (Exception ex)
            {
                // Unlike the login and check methods, which log only Message and StackTrace, these
                // table methods pass the whole exception to getAllExceptions and log its result.
                string exceptionString = CommonFunctions.getAllExceptions(ex);
                Log.Fatal($"GetWorkerTable -> User ID: {workerId}, Event - {eventTypeStr}, Device - {deviceName}, error: {exceptionString}");
            }
            // After an error this holds whatever was added before it, and the caller is not told
            // that an error happened.
            return workerList;
        }
        /// <summary>
        /// Works like GetWorkerTable: every truck row is returned, the worker and device arguments
        /// only label the log, and errors are logged and swallowed.
        /// </summary>
        public static List<RequestTruckEntity> GetTruckTable(int eventType, string deviceName, int workerId, string connectionString)
        {
            // The same four-way mapping is repeated in GetWorkerTable, GetDatabaseDataForWorker
            // and UploadProofOfDelivery, so a new event code has to be added to each copy to be
            // logged by name. Example: eventType 3 logs MANUAL_SYNC and eventType 7 logs UNKNOWN.
            var eventTypeStr = eventType == 1 ? "LOGIN"
                     : eventType == 2 ? "AUTOMATIC_SYNC"
                     : eventType == 3 ? "MANUAL_SYNC"
                     : eventType == 4 ? "AUTOMATIC_TIMER_SYNC"
                     : "UNKNOWN";
            List<RequestTruckEntity> truckList = new List<RequestTruckEntity>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        command.CommandText = @"SELECT id, name, registry_number, description, maximal_weight, maximal_volume
                                                FROM truck";
                        command.Parameters.Clear();
                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                RequestTruckEntity truck = new RequestTruckEntity
                                {
                                    truckId = DbCommHelper.GetIntFromReader(sqlReader, "id"),
                                    name = DbCommHelper.GetStringFromReader(sqlReader, "name"),
                                    registryNumber = DbCommHelper.GetStringFromReader(sqlReader, "registry_number"),
                                    description = DbCommHelper.GetStringFromReader(sqlReader, "description"),
                                    maximalVolume = DbCommHelper.GetDecimalNullableFromReader(sqlReader, "maximal_volume"),
                                    maximalWeight = DbCommHelper.GetDecimalNullableFromReader(sqlReader, "maximal_weight")
                                };
                                truckList.Add(truck);
                            }
                        }
                    }
                }
                Log.Information($"GetTruckTable -> User ID: {workerId}, Event - {eventTypeStr}, Device - {deviceName}, uspešno");
            }
            catch (Exception ex)
            {
                string exceptionString = CommonFunctions.getAllExceptions(ex);
                Log.Fatal($"GetTruckTable -> User ID: {workerId}, Event - {eventTypeStr}, Device - {deviceName}, error: {exceptionString}");
            }
            return truckList;
        }
        /// <summary>
        /// Builds the route download for one worker and returns it already serialized as JSON, so
        /// the caller gets a string, never the entity list. What goes into it is decided only by
        /// the two try blocks below.
        /// </summary>
        public static string GetDatabaseDataForWorker(string workerId, int eventType, string deviceName, string connectionString)
        {
            // The label decorates the log lines of both try blocks below and has no other effect.
            var eventTypeStr = eventType == 1 ? "LOGIN"
                     : eventType == 2 ? "AUTOMATIC_SYNC"
                     : eventType == 3 ? "MANUAL_SYNC"
                     : eventType == 4 ? "AUTOMATIC_TIMER_SYNC"
                     : "UNKNOWN";
            // routePlanList is filled by the first try and extended by the second. Both catch
            // their own errors, so this list is what gets serialized at the end whatever happens.
            List<RequestRoutePlanEntity> routePlanList = new List<RequestRoutePlanEntity>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        // signature_status is tested in the WHERE clause, so a route with no proof
                        // row, or with a NULL status, drops out even though the join is LEFT. Only
                        // routes that have at least one proof row not in RoutePrepared are
                        // returned.
                        command.CommandText = @"SELECT route_plan.id, route_plan.id_worker, route_plan.id_truck, route_plan.name, route_plan.route_date
                                                FROM route_plan
                                                LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_route_plan = route_plan.id
                                                WHERE route_plan.id_worker = @id_worker --AND document_head_proof_of_delivery.signature_status != @signature_status_signed_and_fully_delivered 
                                                AND document_head_proof_of_delivery.signature_status != @signature_status_route_prepared
                                                AND route_plan.route_date >= datediff(d, 0, getdate())
                                                AND (route_plan.id_status = @route_plan_prepared OR route_plan.id_status = @route_plan_closed)
                                                GROUP BY route_plan.id, route_plan.id_worker, route_plan.id_truck, route_plan.name, route_plan.route_date";
                        // The GROUP BY above lists all five selected columns, which folds the rows
                        // the join multiplies. A route with four proof rows that pass the filter
                        // comes back once, not four times.
                        command.Parameters.Clear();
                        // workerId arrives as a string and is passed on unchanged, so AddWithValue
                        // sends a string parameter, which the database compares with
                        // route_plan.id_worker.
                        command.Parameters.AddWithValue("@id_worker", workerId);
                        command.Parameters.AddWithValue("@signature_status_route_prepared", (int)Enums.EnumSignatureStatus.RoutePrepared);
                        // Only PREPARED or CLOSED routes are sent. A route in any other status is
                        // left out even when it has proof rows that pass the filter.
                        command.Parameters.AddWithValue("@route_plan_prepared", (int)EnumRoutePlanStatus.PREPARED);
                        command.Parameters.AddWithValue("@route_plan_closed", (int)EnumRoutePlanStatus.CLOSED);
                        // The date test above compares route_date with datediff(d, 0, getdate()),
                        // the number of days from day zero to today, which SQL Server turns back
                        // into today at midnight. A route dated today, at any time of day, passes,
                        // and a route dated yesterday does not.
                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                // documentHeadList and pickingHeadList are not set here. The
                                // second try fills them after this reader and its connection are
                                // closed.
                                RequestRoutePlanEntity routePlan = new RequestRoutePlanEntity
                                {
                                    routePlanId = DbCommHelper.GetIntFromReader(sqlReader, "id"),
                                    workerId = DbCommHelper.GetIntFromReader(sqlReader, "id_worker"),
                                    truckId = DbCommHelper.GetIntFromReader(sqlReader, "id_truck"),
                                    name = DbCommHelper.GetStringFromReader(sqlReader, "name"),
                                    routeDate = DbCommHelper.GetDateTimeFromReader(sqlReader, "route_date"),
                                };
                                routePlanList.Add(routePlan);
                            }
                        }
                    }
                }
                // This line is written only when the routes were read without an error. Otherwise
                // the catch writes the failure line.
                Log.Information($"GetDatabaseDataForWorker -> User ID: {workerId}, Event - {eventTypeStr}, Device - {deviceName}, uspešno pridobivanje rut");
            }
            catch (Exception ex)
            {
                string exceptionString = CommonFunctions.getAllExceptions(ex);
                Log.Fatal($"GetDatabaseDataForWorker -> User ID: {workerId}, Event - {eventTypeStr}, Device - {deviceName}, error (rute): {exceptionString}");
            }

            // Routes are loaded first and their documents second, each in its own try. A failure
            // while loading documents still returns the routes, with whatever lists were filled by
            // then. A failure while loading routes returns "[]".
            try
            {
                // Each route costs several new connections, opened one after another. Example: a
                // route with three document heads and two picking heads needs one connection for
                // the heads plus two per document head for positions and contacts (7), and one for
                // the picking heads plus one per picking head for positions (3). That makes 10 in
                // total.
                foreach (RequestRoutePlanEntity routePlan in routePlanList)
                {
                    // Each list is created here only while it is still null and is then appended
                    // to with AddRange, so a list that already holds items keeps them.
                    if (routePlan.documentHeadList == null)
                    {
                        routePlan.documentHeadList = new List<RequestDocumentHeadEntity>();
                    }
                    // A database error inside GetDocumentHeadsForRoute is logged there and comes
                    // back as a short or empty list, and this loop moves on to the next route.
                    routePlan.documentHeadList.AddRange(GetDocumentHeadsForRoute(routePlan.routePlanId, connectionString));

                    if (routePlan.pickingHeadList == null)
                    {
                        routePlan.pickingHeadList = new List<RequestPickingHeadEntity>();
                    }
                    // Picking orders are linked to the route through a different table than
                    // documents, so the two lists are filled independently and may overlap in
                    // customers.
                    routePlan.pickingHeadList.AddRange(GetPickingHeadsForRoute(routePlan.routePlanId, connectionString));
                }
                Log.Information($"GetDatabaseDataForWorker -> User ID: {workerId}, Event - {eventTypeStr}, Device - {deviceName}, uspešno pridobivanje dokumentov");
            }
            catch (Exception ex)
            {
                string exceptionString = CommonFunctions.getAllExceptions(ex);
                Log.Fatal($"GetDatabaseDataForWorker -> User ID: {workerId}, Event - {eventTypeStr}, Device - {deviceName}, error (dokumenti): {exceptionString}");
            }

            // The nested documents, positions, contacts and picking orders all travel inside each
            // route object in this one string, and nothing is sent separately.
            return JsonConvert.SerializeObject(routePlanList);
        }
        /// <summary>
        /// Stores one signed proof for a document on a route, and returns true only when a re-read
        /// confirms the stored signed row. Follow-up email and ERP export work is queued in the
        /// background after that.
        /// </summary>
        public static bool UploadProofOfDelivery(RequestProofOfDelivery requestProofOfDelivery, int workerId, string connectionString)
        {
            // The null-conditional reads let a null request reach this point. eventType is then
            // compared as null, which matches none of 1 to 4, so the label is UNKNOWN.
            var eventTypeStr = requestProofOfDelivery?.eventType == 1 ? "LOGIN"
                     : requestProofOfDelivery?.eventType == 2 ? "AUTOMATIC_SYNC"
                     : requestProofOfDelivery?.eventType == 3 ? "MANUAL_SYNC"
                     : requestProofOfDelivery?.eventType == 4 ? "AUTOMATIC_TIMER_SYNC"
                     : "UNKNOWN";
            try
            {
                // A null request or a null proofOfDelivery skips the whole try. The reset after
                // the catch also tests proofOfDelivery, so such a call returns false without
                // touching the database.
                RequestDocumentHeadProofOfDeliveryEntity documentHeadProofOfDelivery = requestProofOfDelivery?.proofOfDelivery;
                if (documentHeadProofOfDelivery != null)
                {
                    // The whole entity goes to the log, signature bytes included, which Json.NET
                    // writes as Base64 text, so this line grows with the size of the signature.
                    Log.Information($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHeadID - {documentHeadProofOfDelivery.documentHeadId}, RoutePlanId - {documentHeadProofOfDelivery.routePlanId}, Event - {eventTypeStr}, Device - {requestProofOfDelivery.deviceName}, začetek uploada, podatki: {JsonConvert.SerializeObject(documentHeadProofOfDelivery)}");

                    using (SqlConnection sqlCon = new SqlConnection(connectionString))
                    {
                        using (var command = new SqlCommand("", sqlCon))
                        {
                            command.Parameters.Clear();

                            // The byte array is round-tripped through Base64. The string form,
                            // byteString, is reused later as the signature payload sent to the ERP
                            // queue.
                            string byteString = Convert.ToBase64String(documentHeadProofOfDelivery.receiverSignature);
                            // Decoding the string just produced always succeeds and gives back the
                            // encoded bytes. receiverSignatureBytes therefore has the same content
                            // as receiverSignature and is never null from here on.
                            byte[] receiverSignatureBytes = Convert.FromBase64String(byteString);

                            string workerCloseString = "";
                            // Only a positive id is written. Example: workercloseId 0 or -1 leaves
                            // id_worker_close as stored, while 17 adds the fragment and, in the
                            // loop, the @id_worker_close parameter.
                            if (documentHeadProofOfDelivery.workercloseId > 0)
                            {
                                workerCloseString = ", id_worker_close = @id_worker_close";
                            }

                            string closeDateTimeString = "";
                            // IsNullOrEmpty is the only test, so a string of spaces counts as a
                            // value. It adds the fragment and then fails the exact-format parse
                            // below.
                            if (!string.IsNullOrEmpty(documentHeadProofOfDelivery.closedDateTime))
                            {
                                Log.Information($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHeadID - {documentHeadProofOfDelivery.documentHeadId}, RoutePlanId - {documentHeadProofOfDelivery.routePlanId}, Event - {eventTypeStr}, Device - {requestProofOfDelivery.deviceName}, closed_date_time vrednost: {documentHeadProofOfDelivery.closedDateTime}");
                                // This parse uses the same exact format as the parameter set
                                // later. A bad value therefore throws here already, before any
                                // database write.
                                Log.Information($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHeadID - {documentHeadProofOfDelivery.documentHeadId}, RoutePlanId - {documentHeadProofOfDelivery.routePlanId}, Event - {eventTypeStr}, Device - {requestProofOfDelivery.deviceName}, @closed_date_time se je nastavil na: {DateTime.ParseExact(documentHeadProofOfDelivery.closedDateTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)}");
                                closeDateTimeString = ", closed_date_time = @closed_date_time";
                            }

                            string deliveredDateTimeString = "";
                            // The delivered time is parsed only when its parameter is added inside
                            // the loop. That still happens before ExecuteNonQuery, so a value not
                            // in the exact format also stops the call before any row changes.
                            if (!string.IsNullOrEmpty(documentHeadProofOfDelivery.deliveredDateTime))
                            {
                                deliveredDateTimeString = ", delivered_date_time = @delivered_date_time";
                            }

                            string contactNameString = "";
                            // Contact name and email follow the same rule as the dates: an empty
                            // string from the device counts as no value and keeps what the row
                            // already holds.
                            if (!string.IsNullOrEmpty(documentHeadProofOfDelivery.contactName))
                            {
                                contactNameString = ", contact_name = @contact_name";
                            }

                            string contactEmailString = "";
                            if (!string.IsNullOrEmpty(documentHeadProofOfDelivery.contactEmail))
                            {
                                contactEmailString = ", contact_email = @contact_email";
                            }

                            // The proof counts as signed only when the decoded signature has at
                            // least one byte. An empty array is still written to
                            // receiver_signature, and an empty varbinary is not NULL, so the
                            // success check can still pass without a signature.
                            bool podpisano = false;
                            // After the Base64 round trip the array is never null, so only its
                            // length decides. A zero-length signature leaves podpisano false,
                            // which later keeps the signature payload from being queued.
                            if (receiverSignatureBytes != null && receiverSignatureBytes.Length > 0)
                            {
                                podpisano = true;
                            }
                            Log.Information($"UploadProofOfDelivery - User ID: {workerId}, DocumentHeadID - {documentHeadProofOfDelivery.documentHeadId}, RoutePlanId - {documentHeadProofOfDelivery.routePlanId}, Event - {eventTypeStr}, Device - {requestProofOfDelivery.deviceName}: podpisano = {JsonConvert.SerializeObject(podpisano)}, status = {JsonConvert.SerializeObject(documentHeadProofOfDelivery.signatureStatus)}");

                            Log.Information($"UploadProofOfDelivery - User ID: {workerId}, DocumentHeadID - {documentHeadProofOfDelivery.documentHeadId}, RoutePlanId - {documentHeadProofOfDelivery.routePlanId}, Event - {eventTypeStr}, Device - {requestProofOfDelivery.deviceName}: pošiljanje pošiljke");
                            // The connection is opened only after all SQL fragments are built and
                            // the closed time has been parsed. A bad closed time therefore fails
                            // before a connection is taken.
                            sqlCon.Open();
                            // response is true when another pass has to be tried: the success
                            // branch sets it to false and the failure branch to true. upload keeps
                            // the last check result and is what the method returns.
                            var response = false;
                            var counter = 0;
                            bool stop = false;
                            bool upload = false;
                            // The update and its check run at most twice. The first failed check
                            // sets counter to 1 and loops again. A second failure makes counter 2,
                            // which is greater than 1 and stops the loop. A successful check stops
                            // it at once, whatever the counter is.
                            do
                            {
                                // Optional columns are added to the SET list only when the device
                                // sent a value for them. A missing contact name, email or date
                                // therefore leaves the stored value untouched instead of clearing
                                // it. Each optional parameter below is added under the same
                                // condition as its SQL fragment, so the placeholders and the
                                // parameters always match.
                                command.CommandText = @"UPDATE document_head_proof_of_delivery SET receiver_name = @receiver_name, 
                                                        receiver_signature = @receiver_signature, gps_latitude = @gps_latitude, gps_longitude = @gps_longitude, delivery_note = @delivery_note, 
                                                        signature_status = @signature_status, upload_status = @upload_status, number_of_confirmed_packages = @number_of_confirmed_packages 
                                                        " + closeDateTimeString + " " + deliveredDateTimeString + " " + workerCloseString + " " + contactNameString + " " + contactEmailString + @"
                                                        WHERE id_route_plan = @id_route_plan AND id_document_head = @id_document_head";
                                // The parameters are cleared on every pass because without it the
                                // second pass would add each parameter name a second time.
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@id_route_plan", documentHeadProofOfDelivery.routePlanId);
                                command.Parameters.AddWithValue("@id_document_head", documentHeadProofOfDelivery.documentHeadId);
                                command.Parameters.AddWithValue("@receiver_name", documentHeadProofOfDelivery.receiverName);
                                command.Parameters.AddWithValue("@receiver_signature", receiverSignatureBytes);
                                command.Parameters.AddWithValue("@gps_latitude", documentHeadProofOfDelivery.gpsLatitude);
                                command.Parameters.AddWithValue("@gps_longitude", documentHeadProofOfDelivery.gpsLongitude);
                                command.Parameters.AddWithValue("@delivery_note", documentHeadProofOfDelivery.deliveryNote);
                                // signatureStatus is stored exactly as the device sent it. Below,
                                // it alone decides whether ERP follow-up work starts, separately
                                // from podpisano, which looks only at the signature bytes.
                                command.Parameters.AddWithValue("@signature_status", documentHeadProofOfDelivery.signatureStatus);
                                // upload_status is set to the very value CheckIfUploadIsSuccessful
                                // looks for, so a matched UPDATE always meets the status part of
                                // that check.
                                command.Parameters.AddWithValue("@upload_status", (int)Enums.EnumUploadStatus.WaitingForUploadToErp);
                                command.Parameters.AddWithValue("@number_of_confirmed_packages", documentHeadProofOfDelivery.packagesConfirmed);
                                if (!string.IsNullOrEmpty(workerCloseString))
                                    command.Parameters.AddWithValue("@id_worker_close", documentHeadProofOfDelivery.workercloseId);
                                if (!string.IsNullOrEmpty(closeDateTimeString))
                                    command.Parameters.AddWithValue("@closed_date_time", DateTime.ParseExact(documentHeadProofOfDelivery.closedDateTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                                if (!string.IsNullOrEmpty(deliveredDateTimeString))
                                    command.Parameters.AddWithValue("@delivered_date_time", DateTime.ParseExact(documentHeadProofOfDelivery.deliveredDateTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                                if (!string.IsNullOrEmpty(contactNameString))
                                    command.Parameters.AddWithValue("@contact_name", documentHeadProofOfDelivery.contactName);
                                if (!string.IsNullOrEmpty(contactEmailString))
                                    command.Parameters.AddWithValue("@contact_email", documentHeadProofOfDelivery.contactEmail);
                                // The row count from ExecuteNonQuery is not used. The re-read
                                // below decides success, and it also tests the signature column.
                                command.ExecuteNonQuery();

                                // Success means a row for this document and route now exists with
                                // upload_status WaitingForUploadToErp and a non-null signature. An
                                // UPDATE that matched no row (wrong route or document id)
                                // therefore reads as failure, and so triggers the second attempt.
                                upload = CheckIfUploadIsSuccessful(documentHeadProofOfDelivery.documentHeadId,
                                documentHeadProofOfDelivery.routePlanId, command);
                                if (upload)
                                {
                                    response = false;
                                    Log.Information($"UploadProofOfDelivery - User ID: {workerId}, DocumentHeadID - {documentHeadProofOfDelivery.documentHeadId}, RoutePlanId - {documentHeadProofOfDelivery.routePlanId}, Event - {eventTypeStr}, Device - {requestProofOfDelivery.deviceName}: pošiljka je bila uspešno shranjena");
                                }
                                else
                                {
                                    response = true;
                                    counter++;
                                    Log.Information($"UploadProofOfDelivery - User ID: {workerId}, DocumentHeadID - {documentHeadProofOfDelivery.documentHeadId}, RoutePlanId - {documentHeadProofOfDelivery.routePlanId}, Event - {eventTypeStr}, Device - {requestProofOfDelivery.deviceName}: pošiljka ni bila uspešno shranjena");
                                }
                                if (!response || counter > 1)
                                {
                                    stop = true;
                                }
                            } while (!stop);

                            // ERP follow-up work is queued only for a stored proof whose status is
                            // one of the two signed states. Other statuses end with the update
                            // alone.
                            if (upload
                                && (documentHeadProofOfDelivery.signatureStatus == (int)Enums.EnumSignatureStatus.SignedAndFullyDelivered ||
                                documentHeadProofOfDelivery.signatureStatus == (int)Enums.EnumSignatureStatus.SignedButUndelivered)
                            )
                            {
                                // This task and the ERP tasks below are started and not awaited.
                                // The method returns as soon as the update is confirmed. Failures
                                // in these tasks are only logged, and the client never sees them.
                                var emailTask = Task.Run(() =>
                                {
                                    // This lambda can run after the request has returned. It
                                    // captures documentHeadProofOfDelivery and connectionString,
                                    // not the outer command, so it does not rely on the disposed
                                    // connection.
                                    Log.Information($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje Email-a");
                                    var email = new Email();
                                    // HeadId is a string, so the id is turned into text by
                                    // concatenation. Example: documentHeadId 42 gives "42".
                                    var sendEmailData = new SendEmailData()
                                    {
                                        EventType = Enums.EnumWmsAndroidBackgroundTask.POD_NOTIFY_CONTACT,
                                        HeadId = "" + documentHeadProofOfDelivery.documentHeadId
                                    };
                                    // Unlike the two ERP lambdas, this one has no try/catch of its
                                    // own. An exception from SendEmail leaves the task faulted,
                                    // and emailTask is never awaited or inspected here.
                                    email.SendEmail(sendEmailData, connectionString);
                                });

                                // This one instance is captured by both ERP lambdas, which may run
                                // at the same time. Each passes its own taskCommand when it calls
                                // GetGeneratedReportPDF.
                                DbCommOther dbCommOther = new DbCommOther();
                                // From the checks below, 0 queues both the SAOP and the Vasco
                                // export, 2 queues only SAOP, and 3 queues only Vasco. Any other
                                // value queues neither.
                                var sendPODToErp = dbCommOther.getGeneralSettingErp(command);

                                // sendPODToErp is read on the outer command while the outer
                                // connection is still open, before either task starts.
                                if (sendPODToErp == 0 || sendPODToErp == 2)
                                {
                                    // The outer command and connection are disposed once the
                                    // method returns. This task may run after that, so it opens
                                    // its own connection and uses only taskCommand.
                                    var saopPdfTask = Task.Run(() =>
                                    {
                                        // Everything this task does goes through taskCommand on
                                        // taskSqlCon, and the outer command is not touched inside
                                        // it.
                                        Log.Debug($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje PDF-ja v SAOP");
                                        try
                                        {
                                            using (SqlConnection taskSqlCon = new SqlConnection(connectionString))
                                            {
                                                using (var taskCommand = new SqlCommand("", taskSqlCon))
                                                {
                                                    taskSqlCon.Open();
                                                    DbCommSettings dbCommSettings = new DbCommSettings();
                                                    // The general settings are loaded first because
                                                    // SaopPdfReportApiClientId is needed later for both
                                                    // the PDF payload and the signature payload.
                                                    GeneralSettings generalSettings = dbCommSettings.GetGeneralSettings(taskCommand);

                                                    // The same default-template query is repeated in
                                                    // vascoPdfTask, so a change in how the template is
                                                    // chosen has to be made in both places.
                                                    taskCommand.CommandText = @"SELECT id
                                                                    FROM print_template
                                                                    WHERE is_default = @is_default AND print_template_type_id = @print_template_type_id";
                                                    taskCommand.Parameters.Clear();
                                                    taskCommand.Parameters.AddWithValue("@is_default", (int)Enums.EnumYesNo.Yes);
                                                    taskCommand.Parameters.AddWithValue("@print_template_type_id", 1); // @print_template_type_id = 1 -> (PoD) dobavnica
                                                    // This stays -1 when no default template of type 1
                                                    // exists, and -1 is then passed on to the report
                                                    // generator as it stands.
                                                    int printTemplateId = -1;
                                                    // Only the first row is used. If several templates
                                                    // of type 1 are marked default, the one used depends
                                                    // on the order the server returns them in.
                                                    using (SqlDataReader sqlReader = taskCommand.ExecuteReader())
                                                    {
                                                        if (sqlReader.Read())
                                                        {
                                                            printTemplateId = DbCommHelper.GetIntFromReader(sqlReader, "id");
                                                        }
                                                    }

                                                    // .Result blocks this pool thread until the PDF is
                                                    // built. This is the only way to use an async result
                                                    // inside the synchronous lambda.
                                                    string base64PDF = dbCommOther.GetGeneratedReportPDF(documentHeadProofOfDelivery.documentHeadId, printTemplateId, (int)Enums.EnumPrintTemplateType.PODOneDocument, workerId, taskCommand).Result;

                                                    // The LEFT JOINs keep the document row even when it
                                                    // has no customer or no ERP setting, and those
                                                    // columns then come back NULL to the reader helpers
                                                    // below.
                                                    taskCommand.CommandText = @"SELECT document_head.wms_head_number, document_head.erp_head_number, customer.erp_code, document_head.id_document_erp_setting, 
                                                                    document_erp_setting.id_document_type
                                                                    FROM document_head
                                                                    LEFT JOIN customer ON customer.id = document_head.id_customer
                                                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting
                                                                    WHERE document_head.id = @id_document_head";
                                                    taskCommand.Parameters.Clear();
                                                    taskCommand.Parameters.AddWithValue("@id_document_head", documentHeadProofOfDelivery.documentHeadId);
                                                    string wmsHeadNumber = "";
                                                    string erpHeadNumber = "";
                                                    string erpCode = "";
                                                    // Both ids stay -1 when the document head row is not
                                                    // found. The SAOP PDF and signature are then
                                                    // skipped, but the received status below can still
                                                    // be queued with document type -1.
                                                    int erpSettingId = -1;
                                                    int documentTypeId = -1;
                                                    using (SqlDataReader sqlReader = taskCommand.ExecuteReader())
                                                    {
                                                        if (sqlReader.Read())
                                                        {
                                                            wmsHeadNumber = DbCommHelper.GetStringFromReader(sqlReader, "wms_head_number");
                                                            erpHeadNumber = DbCommHelper.GetStringFromReader(sqlReader, "erp_head_number");
                                                            erpCode = DbCommHelper.GetStringFromReader(sqlReader, "erp_code");
                                                            erpSettingId = DbCommHelper.GetIntFromReader(sqlReader, "id_document_erp_setting");
                                                            documentTypeId = DbCommHelper.GetIntFromReader(sqlReader, "id_document_type");
                                                        }
                                                    }

                                                    // pdf
                                                    // signature
                                                    if (erpSettingId > -1)
                                                    {
                                                        // The document type code comes from the document ERP
                                                        // setting. When it is empty, the PDF is not queued,
                                                        // and the signature below is sent with an empty type
                                                        // code.
                                                        string documentTypeCode = CommonFunctions.GetDocumentSetting(taskCommand, null, erpSettingId, null, true, WMS.Domain.IFC.DOCUMENT_SETTING.SAOP_DOCUMENT_TYPE_FOR_ADD_DOCUMENT)?.String_value;
                                                        if (!string.IsNullOrEmpty(documentTypeCode))
                                                        {
                                                            // SavePDFToSAOP carries the Base64 PDF text from
                                                            // GetGeneratedReportPDF together with the numbers
                                                            // read above. serializeToXml turns it into UTF-8 XML
                                                            // bytes for insertToTransferOut.
                                                            SavePDFToSAOP savePDFToSAOP = new SavePDFToSAOP()
                                                            {
                                                                apiClientId = generalSettings.SaopPdfReportApiClientId,
                                                                documentHeadId = documentHeadProofOfDelivery.documentHeadId,
                                                                idRoutePlan = documentHeadProofOfDelivery.routePlanId,
                                                                documentTypeCode = documentTypeCode,
                                                                entityCode = erpCode,
                                                                wmsHead = wmsHeadNumber,
                                                                erpHead = erpHeadNumber,
                                                                pdf = base64PDF
                                                            };
                                                            // The payload is logged in full at Debug level,
                                                            // including the whole PDF text.
                                                            Log.Debug($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje PDF-ja v SAOP - poslani podatki: {JsonConvert.SerializeObject(savePDFToSAOP)}");
                                                            ExportDocument exportDocument = new ExportDocument();
                                                            // insertToTransferOut gets taskCommand, so it works
                                                            // on this task's own open connection.
                                                            exportDocument.insertToTransferOut(taskCommand, serializeToXml<SavePDFToSAOP>(savePDFToSAOP), null);
                                                        }
                                                        else
                                                        {
                                                            Log.Debug($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje PDF-ja v SAOP - nastavitev 'SAOP: tip dokumenta za dodajanje podpisanih POD dobavnic' je prazna");
                                                        }

                                                        bool pod_export_signature_to_saop_enabled = false;
                                                        // getGeneralSetting is given the task command, so it
                                                        // reuses this open connection instead of opening
                                                        // another. The setting is on only when it reads "1"
                                                        // or "true" in any letter case. Any other value,
                                                        // blank included, leaves it off.
                                                        var pod_export_signature_to_saop = getGeneralSetting("pod_export_signature_to_saop", null, taskCommand);
                                                        if (!string.IsNullOrWhiteSpace(pod_export_signature_to_saop))
                                                        {
                                                            // The comparison is exact. "1" switches the export
                                                            // on, but " 1" with a space or "01" does not, while
                                                            // "TRUE" and "True" do through the case-insensitive
                                                            // test below.
                                                            if (pod_export_signature_to_saop == "1")
                                                                pod_export_signature_to_saop_enabled = true;
                                                            else if (pod_export_signature_to_saop.Equals("true", StringComparison.OrdinalIgnoreCase))
                                                                pod_export_signature_to_saop_enabled = true;
                                                        }
                                                        // podpisano is the flag computed before the update
                                                        // and captured by the lambda. An empty signature
                                                        // therefore never reaches this payload, even with
                                                        // the setting on.
                                                        if (podpisano && pod_export_signature_to_saop_enabled)
                                                        {
                                                            SendSignature sendSignature = new SendSignature()
                                                            {
                                                                documentHeadId = documentHeadProofOfDelivery.documentHeadId,
                                                                wmsHead = wmsHeadNumber,
                                                                erpHead = erpHeadNumber,
                                                                signature = byteString,
                                                                apiClientId = generalSettings.SaopPdfReportApiClientId,
                                                                documentTypeCode = documentTypeCode,
                                                                entityCode = erpCode
                                                            };
                                                            // Logged at Debug with the whole Base64 signature
                                                            // inside the payload.
                                                            Log.Debug($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje podpisa v SAOP - poslani podatki: {JsonConvert.SerializeObject(sendSignature)}");
                                                            ExportDocument exportDocument = new ExportDocument();
                                                            exportDocument.insertToTransferOut(taskCommand, serializeToXml<SendSignature>(sendSignature), null);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Log.Debug($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje PDF-ja v SAOP - documentErpSettingId je null");
                                                    }

                                                    // sending 'PREVZETO' status
                                                    var generalSettingHidden_Entry_SAOP_UNLOADING_DISPATCH_ADVICE_SEND_STATUS_RECEIVED = CommonFunctions.GetGeneralSettingHiddenEntry(taskCommand, "SAOP_UNLOADING_DISPATCH_ADVICE_SEND_STATUS_RECEIVED");
                                                    // The received status has its own hidden setting and
                                                    // does not depend on the PDF or signature branches.
                                                    // Only an Int_value equal to Yes queues it.
                                                    if (generalSettingHidden_Entry_SAOP_UNLOADING_DISPATCH_ADVICE_SEND_STATUS_RECEIVED.Int_value == (int)EnumYesNo.Yes)
                                                    {
                                                        // wmsDocumentType carries documentTypeId from the
                                                        // ERP setting join, unlike the PDF and signature
                                                        // payloads, which carry a type code from the
                                                        // document setting.
                                                        SendStatusReceived sendStatusReceived = new SendStatusReceived()
                                                        {
                                                            documentHeadId = documentHeadProofOfDelivery.documentHeadId,
                                                            wmsHead = wmsHeadNumber,
                                                            erpHead = erpHeadNumber,
                                                            wmsDocumentType = documentTypeId
                                                        };
                                                        Log.Debug($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje status 'PREVZETO' v SAOP - poslani podatki: {JsonConvert.SerializeObject(sendStatusReceived)}");

                                                        ExportDocument exportDocument = new ExportDocument();
                                                        // Each payload goes to insertToTransferOut as its
                                                        // own XML document, so one proof can add up to three
                                                        // records from this task: PDF, signature and
                                                        // received status.
                                                        exportDocument.insertToTransferOut(taskCommand, serializeToXml<SendStatusReceived>(sendStatusReceived), null);
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Only ex.Message is logged, so the stack trace and
                                            // inner exceptions are lost. A failure anywhere ends
                                            // the task, and later steps of the same task, such as
                                            // the received status after a PDF error, are skipped.
                                            Log.Error($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje PDF-ja v SAOP - napaka: {ex.Message}");
                                        }
                                    });
                                }
                                if (sendPODToErp == 0 || sendPODToErp == 3)
                                {
                                    // This task follows the same pattern with its own connection,
                                    // but it is gated by a per-document setting and queues only
                                    // the PDF.
                                    var vascoPdfTask = Task.Run(() =>
                                    {
                                        Log.Debug($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje PDF-ja v Vasco");
                                        try
                                        {
                                            using (SqlConnection taskSqlCon = new SqlConnection(connectionString))
                                            {
                                                using (var taskCommand = new SqlCommand("", taskSqlCon))
                                                {
                                                    taskSqlCon.Open();
                                                    // For Vasco the switch is a per-document setting
                                                    // rather than a general one. A missing setting, or a
                                                    // null intValue, counts as off.
                                                    ResponseDocumentSetting packageWeightExport = MenuMethods.getDocumentSpecificSettingForDocument(taskCommand,
                                                        documentHeadProofOfDelivery.documentHeadId, (int)EnumDocumentSetting.POD_EXPORT_PDF_TO_VASCO_ENTRY);
                                                    // Example: an intValue equal to Yes runs the export.
                                                    // Any other value, a null intValue or no setting at
                                                    // all goes to the else branch and logs that the
                                                    // setting is off.
                                                    if (packageWeightExport != null && packageWeightExport.intValue != null && packageWeightExport.intValue == (int)Enums.EnumYesNo.Yes)
                                                    {
                                                        DbCommSettings dbCommSettings = new DbCommSettings();
                                                        GeneralSettings generalSettings = dbCommSettings.GetGeneralSettings(taskCommand);

                                                        taskCommand.CommandText = @"SELECT id
                                                                    FROM print_template
                                                                    WHERE is_default = @is_default AND print_template_type_id = @print_template_type_id";
                                                        taskCommand.Parameters.Clear();
                                                        taskCommand.Parameters.AddWithValue("@is_default", (int)Enums.EnumYesNo.Yes);
                                                        taskCommand.Parameters.AddWithValue("@print_template_type_id", 1); // @print_template_type_id = 1 -> (PoD) dobavnica
                                                        int printTemplateId = -1;
                                                        using (SqlDataReader sqlReader = taskCommand.ExecuteReader())
                                                        {
                                                            if (sqlReader.Read())
                                                            {
                                                                printTemplateId = DbCommHelper.GetIntFromReader(sqlReader, "id");
                                                            }
                                                        }

                                                        // As in saopPdfTask, .Result blocks this pool thread
                                                        // until the PDF is built. An exception there arrives
                                                        // wrapped in an AggregateException and is logged
                                                        // below by its Message only.
                                                        string base64PDF = dbCommOther.GetGeneratedReportPDF(documentHeadProofOfDelivery.documentHeadId, printTemplateId, (int)Enums.EnumPrintTemplateType.PODOneDocument, workerId, taskCommand).Result;

                                                        // This query selects no customer column, so unlike
                                                        // SavePDFToSAOP the payload below carries no
                                                        // customer code.
                                                        taskCommand.CommandText = @"SELECT document_head.wms_head_number, document_head.erp_head_number, document_erp_setting.id_document_type
                                                                    FROM document_head
                                                                    LEFT JOIN customer ON customer.id = document_head.id_customer
                                                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting
                                                                    WHERE document_head.id = @id_document_head";
                                                        taskCommand.Parameters.Clear();
                                                        taskCommand.Parameters.AddWithValue("@id_document_head", documentHeadProofOfDelivery.documentHeadId);
                                                        string wmsHeadNumber = "";
                                                        string erpHeadNumber = "";
                                                        int documentTypeId = -1;
                                                        using (SqlDataReader sqlReader = taskCommand.ExecuteReader())
                                                        {
                                                            if (sqlReader.Read())
                                                            {
                                                                wmsHeadNumber = DbCommHelper.GetStringFromReader(sqlReader, "wms_head_number");
                                                                erpHeadNumber = DbCommHelper.GetStringFromReader(sqlReader, "erp_head_number");
                                                                documentTypeId = DbCommHelper.GetIntFromReader(sqlReader, "id_document_type");
                                                            }
                                                        }

                                                        // The payload is built even when the document row
                                                        // was not found. wmsHead and erpHead then stay ""
                                                        // and wmsDocumentType stays -1.
                                                        SavePDFToVasco savePDFToVasco = new SavePDFToVasco()
                                                        {
                                                            documentHeadId = documentHeadProofOfDelivery.documentHeadId,
                                                            wmsDocumentType = documentTypeId,
                                                            wmsHead = wmsHeadNumber,
                                                            erpHead = erpHeadNumber,
                                                            pdf = base64PDF
                                                        };
                                                        Log.Debug($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje PDF-ja v Vasco - poslani podatki: {JsonConvert.SerializeObject(savePDFToVasco)}");
                                                        ExportDocument exportDocument = new ExportDocument();
                                                        exportDocument.insertToTransferOut(taskCommand, serializeToXml<SavePDFToVasco>(savePDFToVasco), null);
                                                    }
                                                    else
                                                    {
                                                        Log.Debug($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje PDF-ja v Vasco - nastavitev je izklopljena");
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Error($"UploadProofOfDelivery -> User ID: {workerId}, DocumentHead ID: {documentHeadProofOfDelivery.documentHeadId}, pošiljanje PDF-ja v Vasco - napaka: {ex.Message}");
                                        }
                                    });
                                }
                            }
                            // A failed check with no exception returns false from here. In that
                            // case the route status reset below does not run.
                            return upload;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in this block lands here. That includes a null receiverSignature,
                // because Convert.ToBase64String throws ArgumentNullException, and a closed or
                // delivered time not in the exact "yyyy-MM-dd HH:mm:ss" form. Control then falls
                // through to the route reset below.
                Log.Fatal($"UploadProofOfDelivery - User ID: {workerId}, Event - {eventTypeStr}, Device - {requestProofOfDelivery.deviceName}, exception: {ex.Message}, stackTrace: {ex.StackTrace}");
            }
            // This part is reached only after an exception above. The route of the proof is set
            // back to PREPARED, and false is returned.
            if (requestProofOfDelivery?.proofOfDelivery != null)
            {
                // The reset opens a fresh connection, because the one from the failed try has been
                // disposed by now. An exception here is not caught and leaves the method to the
                // caller.
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        command.Parameters.Clear();
                        // Only the route status changes. A proof row that the UPDATE had already
                        // changed before the exception keeps those values.
                        Route route = new Route { id = requestProofOfDelivery.proofOfDelivery.routePlanId, status = (int)EnumRoutePlanStatus.PREPARED };
                        DbCommRoutePlan dbCommRoutePlan = new DbCommRoutePlan();
                        // The third argument is true here and false in CloseRouteProofOfDelivery,
                        // and its effect is decided inside updateRoutePlanStatus.
                        dbCommRoutePlan.updateRoutePlanStatus(route, command, true);
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// A route is closed only when this document's proof is stored and signed. true is returned
        /// even when nothing qualified; false is returned only after an exception, and any routes
        /// closed before it stay closed.
        /// </summary>
        public static bool CloseRouteProofOfDelivery(List<RequestDocumentHeadProofOfDeliveryEntity> documentHeadProofOfDeliveryList, string connectionString)
        {
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();

                        List<int> inLoop = new List<int>();
                        // A null list throws here, and the catch logs it so that false is
                        // returned.
                        foreach (RequestDocumentHeadProofOfDeliveryEntity documentHeadProofOfDelivery in documentHeadProofOfDeliveryList)
                        {
                            // Each document opens two short connections of its own for these
                            // checks, apart from the command used for the update.
                            bool upload = CheckIfUploadIsSuccessful(documentHeadProofOfDelivery.documentHeadId, documentHeadProofOfDelivery.routePlanId, connectionString);
                            // The status is read fresh for every document, so it reflects any
                            // update already made for an earlier document in this list.
                            var routePlanStatus = GetRoutePlanStatus(documentHeadProofOfDelivery.routePlanId, connectionString);

                            // Example: a stored, signed proof on a PREPARED route passes both
                            // tests, so that route is set to CLOSED. The same proof on a route
                            // already CLOSED is skipped.
                            if (upload && routePlanStatus != (int)EnumRoutePlanStatus.CLOSED)
                            {
                                Route route = new Route { id = documentHeadProofOfDelivery.routePlanId, status = (int)EnumRoutePlanStatus.CLOSED };
                                DbCommRoutePlan dbCommRoutePlan = new DbCommRoutePlan();
                                // The update uses the command and connection opened above, while
                                // the two checks before it each used a connection of their own.
                                dbCommRoutePlan.updateRoutePlanStatus(route, command, false);

                                if (!inLoop.Contains(route.id))
                                {
                                    inLoop.Add(route.id);
                                    Log.Information($"CloseRouteProofOfDelivery -> Spreminjanje statusa rute ID: {route.id} na status: {route.status}");
                                }
                            }
                        }

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("CloseRouteProofOfDelivery - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }
            // The inLoop list only stops the same route from being logged twice. The status update
            // itself still runs once for every qualifying document, so a route with five signed
            // documents is written CLOSED up to five times.
            return false;
        }
        /// <summary>
        /// Stores one delivery photo marked to wait for the ERP upload. Returns false after logging
        /// any error, including a null image, which Convert.ToBase64String rejects.
        /// </summary>
        public static bool UploadImageProofOfDelivery(RequestImageProofOfDeliveryEntity imageProofOfDelivery, int workerId, string connectionString)
        {
            try
            {
                // The image bytes are logged in full as Base64 text inside the serialized entity.
                Log.Information($"UploadImageProofOfDelivery -> User ID: {workerId}, DocumentHeadID - {imageProofOfDelivery.documentHeadId}, RoutePlanId - {imageProofOfDelivery.routePlanId}, začetek uploada, podatki: {JsonConvert.SerializeObject(imageProofOfDelivery)}");

                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        command.Parameters.Clear();

                        // The double cast goes through System.Array, so it compiles whatever array
                        // type image is declared as. At run time it works only when the array can
                        // really be used as byte[]. Otherwise it throws InvalidCastException,
                        // which is logged below and gives false.
                        string byteString = Convert.ToBase64String((byte[])(Array)imageProofOfDelivery.image);
                        byte[] imageBytes = Convert.FromBase64String(byteString);

                        // The connection is opened only after the image has been converted, so a
                        // null or unconvertible image fails without taking a connection.
                        sqlCon.Open();

                        // Every call inserts a new row, so sending the same image again stores a
                        // duplicate. The insert time comes from the database clock, not from the
                        // device.
                        command.CommandText = @"INSERT INTO proof_of_delivery_image (id_route_plan, id_document_head, image, upload_status, courier_package_numbers, insert_date) 
                                                    VALUES (@id_route_plan, @id_document_head, @image, @upload_status, @courier_package_numbers, GETDATE())";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_route_plan", imageProofOfDelivery.routePlanId);
                        // A documentHeadId of -1 from the device means the image belongs to the
                        // route as a whole, and is stored with a NULL document head.
                        command.Parameters.AddWithValue("@id_document_head", imageProofOfDelivery.documentHeadId != -1 ? imageProofOfDelivery.documentHeadId : (object)DBNull.Value);
                        command.Parameters.AddWithValue("@image", imageBytes);
                        command.Parameters.AddWithValue("@upload_status", (int)Enums.EnumUploadStatus.WaitingForUploadToErp);
                        // A null package number is stored as NULL, while an empty string is stored
                        // as an empty string.
                        command.Parameters.AddWithValue("@courier_package_numbers", imageProofOfDelivery.courierPackageNumber ?? (object)DBNull.Value);
                        command.ExecuteNonQuery();

                        // This success line carries the UploadProofOfDelivery label, so a log
                        // search for UploadImageProofOfDelivery finds only the start and error
                        // lines.
                        Log.Information($"UploadProofOfDelivery - User ID: {workerId}, DocumentHeadID - {imageProofOfDelivery.documentHeadId}, RoutePlanId - {imageProofOfDelivery.routePlanId}: slika pošiljke je bila shranjena");

                        // true means the insert ran without an exception. No re-read follows,
                        // unlike in UploadProofOfDelivery.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal($"UploadImageProofOfDelivery - User ID: {workerId}, exception: {ex.Message}, stackTrace: {ex.StackTrace}");
            }

            return false;
        }

        /// <summary>
        /// UTF-8 without a byte-order mark, with an XML declaration. The writer is closed before
        /// ToArray so that every buffered byte is in the stream.
        /// </summary>
        public static byte[] serializeToXml<T>(T source)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // UTF8Encoding(false) leaves out the byte-order mark, so the array starts directly
            // with the XML declaration.
            settings.Encoding = new UTF8Encoding(false);
            settings.OmitXmlDeclaration = false;

            using (MemoryStream memoryStream = new MemoryStream())
            using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings))
            {
                // The XmlSerializer(Type) constructor reuses its generated serializer for the same
                // type across calls, so creating one on every call does not grow memory each time.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(xmlWriter, source);
                xmlWriter.Flush();
                // Closing the writer does not close memoryStream, because CloseOutput is false by
                // default in XmlWriterSettings. ToArray copies the whole buffer whatever the
                // stream position.
                xmlWriter.Close();
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// This opens its own connection. Any error gives false, which callers take as "not
        /// uploaded".
        /// </summary>
        public static bool CheckIfUploadIsSuccessful(int documentHeadId, int idRoutePlan, string connectionString)
        {
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        command.Parameters.Clear();
                        // The overload catches its own errors and returns false, so the catch here
                        // only sees failures to create or open the connection.
                        return CheckIfUploadIsSuccessful(documentHeadId, idRoutePlan, command);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("CheckIfUploadIsSuccessful - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }
            return false;
        }
        /// <summary>
        /// The caller's command must be on an open connection. Its text and parameters are
        /// replaced, so it cannot be reused without setting them again.
        /// </summary>
        public static bool CheckIfUploadIsSuccessful(int documentHeadId, int idRoutePlan, SqlCommand command)
        {
            try
            {
                // All four conditions must hold on the same row. A row with the right ids and a
                // signature but any other upload_status fails the check, so a proof that has moved
                // past WaitingForUploadToErp no longer counts as uploaded here.
                command.CommandText = @"SELECT upload_status
                                        FROM document_head_proof_of_delivery
                                        WHERE document_head_proof_of_delivery.id_document_head = @documentHeadId AND document_head_proof_of_delivery.id_route_plan = @idRoutePlan AND upload_status = @upload_status_true 
                                        AND receiver_signature IS NOT NULL";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
                command.Parameters.AddWithValue("@upload_status_true", (int)Enums.EnumUploadStatus.WaitingForUploadToErp);
                using (SqlDataReader sqlReader = command.ExecuteReader())
                {
                    // One row is enough. If this pair of ids has several proof rows, any single
                    // matching row gives true.
                    if (sqlReader.Read())
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("CheckIfUploadIsSuccessful - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }
            return false;
        }
        /// <summary>
        /// Returns -1 when the route does not exist or the query fails. The close logic treats -1
        /// as "not closed".
        /// </summary>
        public static int GetRoutePlanStatus(int idRoutePlan, string connectionString)
        {
            int routePlanStatus = -1;
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        command.Parameters.Clear();
                        // The overload below catches its own errors, so this catch only covers
                        // creating and opening the connection.
                        routePlanStatus = GetRoutePlanStatus(idRoutePlan, command);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetRoutePlanStatus - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }
            return routePlanStatus;
        }
        /// <summary>
        /// Uses the caller's open command and replaces its text and parameters. The result stays -1
        /// when no row is read or the query fails.
        /// </summary>
        public static int GetRoutePlanStatus(int idRoutePlan, SqlCommand command)
        {
            int routePlanStatus = -1;
            try
            {
                command.CommandText = @"SELECT id_status
                                        FROM route_plan
                                        WHERE id = @idRoutePlan";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
                using (SqlDataReader sqlReader = command.ExecuteReader())
                {
                    if (sqlReader.Read())
                    {
                        // Only the first row is read, and since the route is looked up by its id,
                        // one row at most is read.
                        routePlanStatus = DbCommHelper.GetIntFromReader(sqlReader, "id_status");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetRoutePlanStatus - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }
            return routePlanStatus;
        }
        public static List<RequestDocumentHeadEntity> GetDocumentHeadsForRoute(int routePlanId, string connectionString)
        {
            List<RequestDocumentHeadEntity> list = new List<RequestDocumentHeadEntity>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        // The filters on route_plan.id and signature_status test joined columns,
                        // so a document without a proof row on this route drops out although the
                        // joins are LEFT. A document linked to two picking heads through
                        // picking_head_link comes back as two rows, and so as two entries in the
                        // list.
                        command.CommandText = @"SELECT document_head.id document_head_id, document_head.wms_head_number, document_head.erp_head_number, document_head.number_of_packages,
                                                customer.id AS customer_id, customer.erp_code, customer.name, customer.address, customer.city, customer.postal_code, customer.country, customer.country_code,
                                                customer.contact, customer.phone, customer.email, pickingPayer.name AS pickingPayer_name, pickingPayer.address AS pickingPayer_address, pickingPayer.city AS pickingPayer_city, 
                                                pickingPayer.postal_code AS pickingPayer_postal_code, pickingPayer.country AS pickingPayer_country, pickingPayer.country_code AS pickingPayer_country_code, 
                                                pickingPayer.contact AS pickingPayer_contact, pickingPayer.phone AS pickingPayer_phone, pickingPayer.email AS pickingPayer_email, document_head.id_status, document_head.note, 
                                                document_head.internal_note, document_head_proof_of_delivery.number_of_confirmed_packages, document_head_proof_of_delivery.upload_status, 
                                                document_head_proof_of_delivery.signature_status, document_head_proof_of_delivery.created_date_time, document_head.courier_package_number,
                                                document_head_proof_of_delivery.id_worker_create, document_head_proof_of_delivery.delivery_order document_delivery_order,
                                                picking_head_proof_of_delivery.delivery_order picking_delivery_order, picking_head_proof_of_delivery.expected_delivery_time delivery_date_time,
                                                picking_head_delivery.id_picking_head delivery_id_picking_head, picking_head_delivery.name delivery_name, picking_head_delivery.address delivery_address, 
                                                picking_head_delivery.city delivery_city, picking_head_delivery.postal_code delivery_postal_code, picking_head_delivery.country delivery_country,
                                                picking_head_delivery.country_code delivery_country_code, picking_head_delivery.contact delivery_contact, picking_head_delivery.phone delivery_phone,
                                                picking_head_delivery.email delivery_email, picking_head_delivery.delivery_note, location_to.id location_to_id, location_to.name location_to_name, location_to.code location_to_code, 
                                                location_from.id location_from_id, location_from.name location_from_name, location_from.code location_from_code, document_head.erp_color,
                                                document_head_proof_of_delivery.courier_package_number document_head_proof_of_delivery_courier_package_number, picking_head.contact_person, picking_head.contact_person_payer
                                                FROM document_head
                                                LEFT JOIN customer ON customer.id = document_head.id_customer
                                                LEFT JOIN customer pickingPayer WITH (nolock) ON document_head.id_customer_payer = pickingPayer.id 
                                                LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_document_head = document_head.id
                                                LEFT JOIN route_plan ON route_plan.id = document_head_proof_of_delivery.id_route_plan
                                                LEFT JOIN picking_head_link ON picking_head_link.id_document_head = document_head.id
                                                LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                                                LEFT JOIN picking_head_proof_of_delivery ON picking_head_proof_of_delivery.id_picking_head = picking_head_link.id_picking_head
                                                LEFT JOIN picking_head_delivery ON picking_head_delivery.id_picking_head = picking_head_link.id_picking_head
                                                LEFT JOIN location location_to ON location_to.id = document_head.id_location_to
                                                LEFT JOIN location location_from ON location_from.id = document_head.id_location_from
                                                WHERE route_plan.id = @id_route_plan --AND document_head_proof_of_delivery.signature_status != @signature_status_signed_and_fully_delivered
                                                AND document_head_proof_of_delivery.signature_status != @signature_status_route_prepared";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_route_plan", routePlanId);
                        // Documents whose proof is still RoutePrepared are left out. A NULL
                        // signature_status also fails the != test and drops out.
                        command.Parameters.AddWithValue("@signature_status_route_prepared", (int)Enums.EnumSignatureStatus.RoutePrepared);
                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                string courierPackageNumber = DbCommHelper.GetStringFromReader(sqlReader, "courier_package_number");
                                // Two package numbers are read: the one stored on the document
                                // head and the one stored on its proof of delivery. The proof
                                // value wins, when present, both for the count below and for
                                // courierPackageNumber.
                                string courierPackageNumberFromPod = DbCommHelper.GetStringFromReader(sqlReader, "document_head_proof_of_delivery_courier_package_number");
                                // A NULL number_of_packages becomes 0 through ?? before it is
                                // compared with the scanned count.
                                int numberOfPackages = DbCommHelper.GetIntNullableFromReader(sqlReader, "number_of_packages") ?? 0;
                                // Package numbers scanned on the device are kept as one
                                // ';'-separated string, and their count replaces
                                // number_of_packages. For example, "A1;B2;;C3" gives 3, because
                                // empty entries are dropped. With nothing scanned, the count stays
                                // as stored, with 0 for NULL.
                                int numberOfScannedPackages = !string.IsNullOrEmpty(courierPackageNumberFromPod) ? courierPackageNumberFromPod.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Length : numberOfPackages;
                                // Example: number_of_packages 5 with a proof value of "P1;P2"
                                // gives a count of 2, which replaces 5 in the entity sent to the
                                // device.
                                if (numberOfScannedPackages != numberOfPackages)
                                {
                                    numberOfPackages = numberOfScannedPackages;
                                }
                                RequestDocumentHeadEntity documentHead = new RequestDocumentHeadEntity
                                {
                                    documentHeadId = DbCommHelper.GetIntFromReader(sqlReader, "document_head_id"),
                                    wmsHeadNumber = DbCommHelper.GetStringFromReader(sqlReader, "wms_head_number"),
                                    erpHeadNumber = DbCommHelper.GetStringFromReader(sqlReader, "erp_head_number"),
                                    numberOfPackages = numberOfPackages,
                                    customerErpCode = DbCommHelper.GetStringFromReader(sqlReader, "erp_code"),
                                    note = DbCommHelper.GetStringFromReader(sqlReader, "note"),
                                    internal_note = DbCommHelper.GetStringFromReader(sqlReader, "internal_note"),
                                    delivery_note = DbCommHelper.GetStringFromReader(sqlReader, "delivery_note"),
                                    status = DbCommHelper.GetIntFromReader(sqlReader, "id_status"),
                                    numberOfConfirmedPackages = DbCommHelper.GetIntFromReader(sqlReader, "number_of_confirmed_packages"),
                                    uploadStatus = DbCommHelper.GetIntFromReader(sqlReader, "upload_status"),
                                    signatureStatus = DbCommHelper.GetIntFromReader(sqlReader, "signature_status"),
                                    createDateTime = DbCommHelper.GetStringFromReader(sqlReader, "created_date_time"),
                                    workerCreateId = DbCommHelper.GetIntFromReader(sqlReader, "id_worker_create"),
                                    locationToId = DbCommHelper.GetIntNullableFromReader(sqlReader, "location_to_id"),
                                    locationToName = DbCommHelper.GetStringFromReader(sqlReader, "location_to_name"),
                                    locationToCode = DbCommHelper.GetStringFromReader(sqlReader, "location_to_code"),
                                    locationFromId = DbCommHelper.GetIntNullableFromReader(sqlReader, "location_from_id"),
                                    locationFromName = DbCommHelper.GetStringFromReader(sqlReader, "location_from_name"),
                                    locationFromCode = DbCommHelper.GetStringFromReader(sqlReader, "location_from_code"),
                                    erpColor = DbCommHelper.GetIntNullableFromReader(sqlReader, "erp_color"),
                                    courierPackageNumber = !string.IsNullOrEmpty(courierPackageNumberFromPod) ? courierPackageNumberFromPod : courierPackageNumber
                                };
                                // Each address field is tried in the listed order: the picking
                                // delivery address first, then the document customer, then the
                                // payer. Changing the order changes what the driver sees.
                                documentHead.customerName = CommonFunctions.getValueByPriority(new string[] {
                                    DbCommHelper.GetStringFromReader(sqlReader, "delivery_name"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "name"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_name")
                                });
                                documentHead.customerAddress = CommonFunctions.getValueByPriority(new string[] {
                                    DbCommHelper.GetStringFromReader(sqlReader, "delivery_address"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "address"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_address")
                                });
                                documentHead.customerCity = CommonFunctions.getValueByPriority(new string[] {
                                    DbCommHelper.GetStringFromReader(sqlReader, "delivery_city"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "city"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_city")
                                });
                                // Postal code, country and country code get "" as a fourth
                                // candidate, which the name, address, city, phone and email lists
                                // do not have.
                                documentHead.customerPostalCode = CommonFunctions.getValueByPriority(new string[] {
                                    DbCommHelper.GetStringFromReader(sqlReader, "delivery_postal_code"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "postal_code"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_postal_code"),
                                    ""
                                });
                                documentHead.customerCountry = CommonFunctions.getValueByPriority(new string[] {
                                    DbCommHelper.GetStringFromReader(sqlReader, "delivery_country"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "country"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_country"),
                                    ""
                                });
                                documentHead.customerCountryCode = CommonFunctions.getValueByPriority(new string[] {
                                    DbCommHelper.GetStringFromReader(sqlReader, "delivery_country_code"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "country_code"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_country_code"),
                                    ""
                                });
                                // The contact also falls back to the contact persons of the
                                // picking head, and in the end to the customer or payer name.
                                documentHead.customerContact = CommonFunctions.getValueByPriority(new string[] {
                                    DbCommHelper.GetStringFromReader(sqlReader, "delivery_contact"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "contact"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_contact"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "contact_person"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "contact_person_payer"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "name"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_name")
                                });
                                documentHead.customerPhone = CommonFunctions.getValueByPriority(new string[] {
                                    DbCommHelper.GetStringFromReader(sqlReader, "delivery_phone"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "phone"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_phone")
                                });
                                documentHead.customerEmail = CommonFunctions.getValueByPriority(new string[] {
                                    DbCommHelper.GetStringFromReader(sqlReader, "delivery_email"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "email"),
                                    DbCommHelper.GetStringFromReader(sqlReader, "pickingPayer_email")
                                });
                                // Only the time of day is sent, in 24-hour form, so an expected
                                // delivery at a quarter past two in the afternoon becomes "14:15"
                                // and the date is dropped. With NULL, deliveryDateTime is not set
                                // at all.
                                DateTime? deliveryDateTime = DbCommHelper.GetDateTimeNullableFromReader(sqlReader, "delivery_date_time");
                                if (deliveryDateTime.HasValue)
                                {
                                    documentHead.deliveryDateTime = deliveryDateTime.Value.ToString("HH:mm");
                                }
                                // The picking order's delivery order wins over the document's own
                                // order whenever it is not NULL.
                                if (DbCommHelper.GetIntNullableFromReader(sqlReader, "picking_delivery_order").HasValue)
                                {
                                    // picking_delivery_order is read twice: as a nullable for the
                                    // test above and as an int for the value.
                                    documentHead.deliveryOrder = DbCommHelper.GetIntFromReader(sqlReader, "picking_delivery_order");
                                }
                                else
                                {
                                    documentHead.deliveryOrder = DbCommHelper.GetIntFromReader(sqlReader, "document_delivery_order");
                                }
                                list.Add(documentHead);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error the loop below still runs over the heads read before it.
                Log.Fatal("GetDocumentHeadsForRoute - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }

            // Positions and contacts are loaded after the reader is closed, with one new
            // connection for each document head. Each lookup catches its own errors and returns an
            // empty list.
            foreach (RequestDocumentHeadEntity documentHead in list)
            {
                if (documentHead.documentPositionList == null)
                {
                    documentHead.documentPositionList = new List<RequestDocumentPositionEntity>();
                }
                // GetDocumentPositions opens its own connection and returns an empty list on
                // error, so a head whose positions cannot be read is still sent, just without
                // positions.
                documentHead.documentPositionList.AddRange(GetDocumentPositions(documentHead.documentHeadId, connectionString));

                if (documentHead.contactList == null)
                {
                    documentHead.contactList = new List<RequestCustomerContactEntity>();
                }
                // Contacts are found by the customer ERP code. Customers who share a code share
                // their contacts as well.
                documentHead.contactList.AddRange(GetCustomerContacts(documentHead.customerErpCode, connectionString));
            }
            return list;
        }
        public static List<RequestDocumentPositionEntity> GetDocumentPositions(int documentHeadId, string connectionString)
        {
            List<RequestDocumentPositionEntity> list = new List<RequestDocumentPositionEntity>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        // There is one row for each position detail, so a position with several
                        // serials or detail lines appears several times, once per amount.
                        command.CommandText = @"SELECT document_position.id, document_position.id_document_head, product.code, product.name, product_serial.serial, 
                                                document_position_detail.amount
                                                FROM document_position
                                                LEFT JOIN product ON product.id = document_position.id_product
                                                LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id
                                                LEFT JOIN product_serial ON product_serial.id = document_position_detail.id_product_serial
                                                WHERE id_document_head = @id_document_head";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                // A position without any detail row still gives one entry, since
                                // the joins are LEFT, and its serial and amount columns are then
                                // NULL.
                                RequestDocumentPositionEntity documentPosition = new RequestDocumentPositionEntity
                                {
                                    documentPositionId = DbCommHelper.GetIntFromReader(sqlReader, "id"),
                                    documentHeadId = DbCommHelper.GetIntFromReader(sqlReader, "id_document_head"),
                                    productCode = DbCommHelper.GetStringFromReader(sqlReader, "code"),
                                    productName = DbCommHelper.GetStringFromReader(sqlReader, "name"),
                                    productSerial = DbCommHelper.GetStringFromReader(sqlReader, "serial"),
                                    amount = DbCommHelper.GetDecimalFromReader(sqlReader, "amount")
                                };
                                list.Add(documentPosition);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetDocumentPositions - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }
            return list;
        }
        public static List<RequestCustomerContactEntity> GetCustomerContacts(string customerErpCode, string connectionString)
        {
            List<RequestCustomerContactEntity> list = new List<RequestCustomerContactEntity>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        // Only contacts whose customer has exactly this erp_code come back. The
                        // LEFT JOIN acts like an inner join because the WHERE tests a customer
                        // column.
                        command.CommandText = @"SELECT customer_contact.id, customer_contact.name, customer_contact.last_name, customer_contact.phone, customer_contact.fax, 
                                                customer_contact.email, customer_contact.title, customer_contact.contact_function, customer_contact.note
                                                FROM customer_contact
                                                LEFT JOIN customer ON customer.id = customer_contact.id_customer
                                                WHERE customer.erp_code = @customerErpCode";
                        command.Parameters.Clear();
                        // A null customerErpCode leaves the parameter Value null, which SqlClient
                        // treats as not supplied. The query then fails, the error is logged, and
                        // the head gets no contacts.
                        command.Parameters.AddWithValue("@customerErpCode", customerErpCode);
                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                RequestCustomerContactEntity customerContact = new RequestCustomerContactEntity
                                {
                                    customerContactId = DbCommHelper.GetIntFromReader(sqlReader, "id"),
                                    customerErpCode = customerErpCode,
                                    contactName = DbCommHelper.GetStringFromReader(sqlReader, "name"),
                                    contactLastName = DbCommHelper.GetStringFromReader(sqlReader, "last_name"),
                                    contactPhone = DbCommHelper.GetStringFromReader(sqlReader, "phone"),
                                    contactFax = DbCommHelper.GetStringFromReader(sqlReader, "fax"),
                                    contactEmail = DbCommHelper.GetStringFromReader(sqlReader, "email"),
                                    contactTitle = DbCommHelper.GetStringFromReader(sqlReader, "title"),
                                    contactFunction = DbCommHelper.GetStringFromReader(sqlReader, "contact_function"),
                                    contactNote = DbCommHelper.GetStringFromReader(sqlReader, "note"),
                                };
                                list.Add(customerContact);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetCustomerContacts - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }
            return list;
        }

        /// <summary>
        /// Picking orders are reached through route_plan_picking_document. A picking head linked to
        /// the route more than once appears once per link.
        /// </summary>
        public static List<RequestPickingHeadEntity> GetPickingHeadsForRoute(int routePlanId, string connectionString)
        {
            List<RequestPickingHeadEntity> list = new List<RequestPickingHeadEntity>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        // As in the document query, the WHERE on route_plan.id keeps only picking
                        // heads linked to this route despite the LEFT JOINs. Each
                        // picking_head_delivery row of a head adds one more row for that head.
                        command.CommandText = @"SELECT picking_head.id picking_head_id, picking_head.erp_head, picking_head.payment_sum_amount, payment_method.name payment_method_name, 
                                                payment_method.cash_on_delivery, customer.erp_code, customer.name, customer.address, customer.city, customer.postal_code, customer.country, 
                                                customer.country_code, customer.contact, customer.phone, customer.email, picking_head.note, picking_head.id_status, picking_head_delivery.id_picking_head delivery_id_picking_head, 
                                                picking_head_delivery.name delivery_name, picking_head_delivery.address delivery_address, picking_head_delivery.city delivery_city, 
                                                picking_head_delivery.postal_code delivery_postal_code, picking_head_delivery.country delivery_country, picking_head_delivery.country_code delivery_country_code, 
                                                picking_head_delivery.contact delivery_contact, picking_head_delivery.phone delivery_phone, picking_head_delivery.email delivery_email, picking_head_delivery.delivery_note
                                                FROM picking_head
                                                LEFT JOIN payment_method ON payment_method.id = picking_head.id_payment_method
                                                LEFT JOIN customer ON customer.id = picking_head.id_customer
                                                LEFT JOIN route_plan_picking_document ON route_plan_picking_document.id_picking_head = picking_head.id
                                                LEFT JOIN route_plan ON route_plan.id = route_plan_picking_document.id_route_plan
                                                LEFT JOIN picking_head_delivery ON picking_head_delivery.id_picking_head = picking_head.id
                                                WHERE route_plan.id = @id_route_plan";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_route_plan", routePlanId);
                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                // paymentSumAmount is read as a nullable value and
                                // paymentCashOnDelivery as a boolean from the payment method join.
                                // With no payment method, those columns are NULL.
                                RequestPickingHeadEntity pickingHead = new RequestPickingHeadEntity
                                {
                                    pickingHeadId = DbCommHelper.GetIntFromReader(sqlReader, "picking_head_id"),
                                    erpHeadNumber = DbCommHelper.GetStringFromReader(sqlReader, "erp_head"),
                                    paymentSumAmount = DbCommHelper.GetDecimalNullableFromReader(sqlReader, "payment_sum_amount"),
                                    paymentMethodName = DbCommHelper.GetStringFromReader(sqlReader, "payment_method_name"),
                                    paymentCashOnDelivery = DbCommHelper.GetBooleanFromReader(sqlReader, "cash_on_delivery"),
                                    customerErpCode = DbCommHelper.GetStringFromReader(sqlReader, "erp_code"),
                                    note = DbCommHelper.GetStringFromReader(sqlReader, "note"),
                                    status = DbCommHelper.GetIntFromReader(sqlReader, "id_status")
                                };
                                string pickingHeadDeliveryNote = DbCommHelper.GetStringFromReader(sqlReader, "delivery_note");
                                // The delivery note is joined to the picking note with ';'. An
                                // empty picking note gives a leading ';', as in ";leave at door".
                                if (!string.IsNullOrEmpty(pickingHeadDeliveryNote))
                                    pickingHead.note = pickingHead.note + ";" + pickingHeadDeliveryNote;
                                // The delivery address is used only when a delivery row exists and
                                // its address is not empty. All nine fields then come from that
                                // one source, so a delivery name is never paired with a customer
                                // street.
                                if (DbCommHelper.GetIntNullableFromReader(sqlReader, "delivery_id_picking_head") != null
                                    && !string.IsNullOrEmpty(DbCommHelper.GetStringFromReader(sqlReader, "delivery_address")))
                                {
                                    pickingHead.customerName = DbCommHelper.GetStringFromReader(sqlReader, "delivery_name");
                                    pickingHead.customerAddress = DbCommHelper.GetStringFromReader(sqlReader, "delivery_address");
                                    pickingHead.customerCity = DbCommHelper.GetStringFromReader(sqlReader, "delivery_city");
                                    pickingHead.customerPostalCode = DbCommHelper.GetStringFromReader(sqlReader, "delivery_postal_code");
                                    pickingHead.customerCountry = DbCommHelper.GetStringFromReader(sqlReader, "delivery_country");
                                    pickingHead.customerCountryCode = DbCommHelper.GetStringFromReader(sqlReader, "delivery_country_code");
                                    pickingHead.customerContact = DbCommHelper.GetStringFromReader(sqlReader, "delivery_contact");
                                    pickingHead.customerPhone = DbCommHelper.GetStringFromReader(sqlReader, "delivery_phone");
                                    pickingHead.customerEmail = DbCommHelper.GetStringFromReader(sqlReader, "delivery_email");
                                } 
                                else
                                {
                                    // With no delivery row, or one whose address is empty, all
                                    // nine fields come from the customer joined through
                                    // picking_head.id_customer.
                                    pickingHead.customerName = DbCommHelper.GetStringFromReader(sqlReader, "name");
                                    pickingHead.customerAddress = DbCommHelper.GetStringFromReader(sqlReader, "address");
                                    pickingHead.customerCity = DbCommHelper.GetStringFromReader(sqlReader, "city");
                                    pickingHead.customerPostalCode = DbCommHelper.GetStringFromReader(sqlReader, "postal_code");
                                    pickingHead.customerCountry = DbCommHelper.GetStringFromReader(sqlReader, "country");
                                    pickingHead.customerCountryCode = DbCommHelper.GetStringFromReader(sqlReader, "country_code");
                                    pickingHead.customerContact = DbCommHelper.GetStringFromReader(sqlReader, "contact");
                                    pickingHead.customerPhone = DbCommHelper.GetStringFromReader(sqlReader, "phone");
                                    pickingHead.customerEmail = DbCommHelper.GetStringFromReader(sqlReader, "email");
                                }
                                list.Add(pickingHead);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetPickingHeadsForRoute - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }

            // Positions are loaded after the reader closes, on one new connection per picking
            // head. After a failure in the main query, only the heads read before it get
            // positions.
            foreach (RequestPickingHeadEntity pickingHead in list)
            {
                if (pickingHead.pickingPositionList == null)
                {
                    pickingHead.pickingPositionList = new List<RequestPickingPositionEntity>();
                }
                pickingHead.pickingPositionList.AddRange(GetPickingPositions(pickingHead.pickingHeadId, connectionString));
            }
            return list;
        }
        public static List<RequestPickingPositionEntity> GetPickingPositions(int pickingHeadId, string connectionString)
        {
            List<RequestPickingPositionEntity> list = new List<RequestPickingPositionEntity>();
            try
            {
                using (SqlConnection sqlCon = new SqlConnection(connectionString))
                {
                    using (var command = new SqlCommand("", sqlCon))
                    {
                        sqlCon.Open();
                        // The parameter is named @id_document_head, but it holds the picking head
                        // id.
                        command.CommandText = @"SELECT picking_position.id, picking_position.id_picking_head, product.code, product.name, product_serial.serial, 
                                                picking_position_detail.ordered_amount
                                                FROM picking_position
                                                LEFT JOIN product ON product.id = picking_position.id_product
                                                LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id
                                                LEFT JOIN product_serial ON product_serial.id = picking_position_detail.id_product_serial
                                                WHERE picking_position.id_picking_head = @id_document_head";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", pickingHeadId);
                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                // amount comes from ordered_amount on the detail row. A position
                                // with no detail rows still gives one entry through the LEFT JOIN.
                                RequestPickingPositionEntity pickingPosition = new RequestPickingPositionEntity
                                {
                                    pickingPositionId = DbCommHelper.GetIntFromReader(sqlReader, "id"),
                                    pickingHeadId = DbCommHelper.GetIntFromReader(sqlReader, "id_picking_head"),
                                    productCode = DbCommHelper.GetStringFromReader(sqlReader, "code"),
                                    productName = DbCommHelper.GetStringFromReader(sqlReader, "name"),
                                    productSerial = DbCommHelper.GetStringFromReader(sqlReader, "serial"),
                                    amount = DbCommHelper.GetDecimalFromReader(sqlReader, "ordered_amount")
                                };
                                list.Add(pickingPosition);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetPickingPositions - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }
            return list;
        }
    }
}
