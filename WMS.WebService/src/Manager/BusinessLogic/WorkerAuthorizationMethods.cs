/*
 * Exposes worker and worker-group operations as static pass-throughs to DbCommWorker. Five methods
 * (GetWorker, PostWorker, GetDomainWorker, GetWorkers, GetWorkerDocuments) open their own
 * connection, bind an empty-text SqlCommand to it, pass that command down and dispose both when
 * the call ends. The rest hand DbCommWorker the connection string, so no connection is opened in
 * this class for them. No state is kept between calls, and each method returns exactly what
 * DbCommWorker returns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    public class WorkerAuthorizationMethods
    {
        /// <summary>
        /// Looks up a worker by name and PIN through DbCommWorker.GetWorker. The resulting Worker,
        /// or null if that call gives null, is returned after the connection closes.
        /// </summary>
        public static Worker GetWorker(string name, string pin, string connectionString)
        {
            Worker returnObject = null;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(string.Empty, conn))
            {
                conn.Open();
                DbCommWorker dbWorker = new DbCommWorker();
                returnObject = dbWorker.GetWorker(command, name, pin);
            }
            return returnObject;
        }

        /// <summary>
        /// Passes a User to DbCommWorker.PostWorker on a freshly opened connection and returns the
        /// Worker it produces.
        /// </summary>
        public static Worker PostWorker(User user, string connectionString)
        {
            Worker returnObject = null;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(string.Empty, conn))
            {
                conn.Open();
                DbCommWorker dbWorker = new DbCommWorker();
                returnObject = dbWorker.PostWorker(command, user);
            }
            return returnObject;
        }

        /// <summary>
        /// Looks up a worker from a single user string via DbCommWorker.GetDomainWorker.
        /// </summary>
        public static Worker GetDomainWorker(string user, string connectionString)
        {
            Worker returnObject = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(string.Empty, conn))
            {
                conn.Open();
                DbCommWorker dbWorker = new DbCommWorker();
                returnObject = dbWorker.GetDomainWorker(command, user);
            }
            return returnObject;
        }

        /// <summary>
        /// The empty list assigned first is replaced by the DbCommWorker result, so the caller
        /// receives exactly what GetWorkers returns, including null if it gives null.
        /// useWorkerGroupPermission20 and showOnlyActiveWorkers pass through unchanged as query
        /// flags.
        /// </summary>
        public static List<Worker> GetWorkers(string searchText, bool useWorkerGroupPermission20, bool showOnlyActiveWorkers, string connectionString)
        {
            List<Worker> returnObject = new List<Worker>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(string.Empty, conn))
            {
                conn.Open();
                DbCommWorker dbWorker = new DbCommWorker();
                returnObject = dbWorker.GetWorkers(searchText, useWorkerGroupPermission20, showOnlyActiveWorkers, command);
            }
            return returnObject;
        }

        /// <summary>
        /// From here on, the group and permission methods pass DbCommWorker the connection string,
        /// not an open command. The list created first is replaced by the returned one.
        /// </summary>
        public static List<WorkerGroup> GetWorkerGroups(string connectionString)
        {
            List<WorkerGroup> returnObject = new List<WorkerGroup>();
            DbCommWorker dbWorker = new DbCommWorker();
            returnObject = dbWorker.GetWorkerGroups(connectionString);
            return returnObject;
        }

        public static bool UpdateWorkerGroup(WorkerGroup workerGroup, string connectionString)
        {
            DbCommWorker dbWorker = new DbCommWorker();
            return dbWorker.UpdateWorkerGroup(workerGroup, connectionString);
        }

        public static List<WorkerGroupPermissions> GetPermissionTypes(string connectionString)
        {
            List<WorkerGroupPermissions> returnObject = new List<WorkerGroupPermissions>();
            DbCommWorker dbWorker = new DbCommWorker();
            returnObject = dbWorker.GetPermissionTypes(connectionString);
            return returnObject;
        }

        public static List<WorkerGroupPermissions> GetWorkerGroupPermissions(string workerGroupId, string connectionString)
        {
            List<WorkerGroupPermissions> returnObject = new List<WorkerGroupPermissions>();
            DbCommWorker dbWorker = new DbCommWorker();
            returnObject = dbWorker.GetWorkerGroupPermissions(workerGroupId, connectionString);
            return returnObject;
        }

        /// <summary>
        /// The whole permission list is handed over in one call, and a single bool reports the
        /// outcome for all of it.
        /// </summary>
        public static bool InsertPermissionIntoWorkerGroup(List<WorkerGroupPermissions> workerGroupPermissions, string connectionString)
        {
            DbCommWorker dbWorker = new DbCommWorker();
            return dbWorker.InsertPermissionIntoWorkerGroup(workerGroupPermissions, connectionString);
        }

        public static bool UpdateWorkerGroupPermissions(WorkerGroup workerGroup, string connectionString)
        {
            DbCommWorker dbWorker = new DbCommWorker();
            return dbWorker.UpdateWorkerGroupPermissions(workerGroup, connectionString);
        }

        public static bool InsertWorkerGroup(WorkerGroup workerGroup, string connectionString)
        {
            DbCommWorker dbWorker = new DbCommWorker();
            return dbWorker.InsertWorkerGroup(workerGroup, connectionString);
        }

        public static bool DeleteWorkerGroup(WorkerGroup workerGroup, string connectionString)
        {
            DbCommWorker dbWorker = new DbCommWorker();
            return dbWorker.DeleteWorkerGroup(workerGroup, connectionString);
        }

        /// <summary>
        /// Insert and update of a worker take the whole Worker object and report the outcome as a
        /// bool from DbCommWorker.
        /// </summary>
        public static bool InsertWorker(Worker worker, string connectionString)
        {
            DbCommWorker dbWorker = new DbCommWorker();
            return dbWorker.InsertWorker(worker, connectionString);
        }

        public static bool UpdateWorker(Worker worker, string connectionString)
        {
            DbCommWorker dbWorker = new DbCommWorker();
            return dbWorker.UpdateWorker(worker, connectionString);
        }

        /// <summary>
        /// Returns documents for the given worker id, with showOrders passed through as a flag. The
        /// BindingList created first is replaced by the result from DbCommWorker.
        /// </summary>
        public static BindingList<ResponseWorkerDocuments> GetWorkerDocuments(string connectionString, int worker, bool showOrders)
        {
            BindingList<ResponseWorkerDocuments> returnValue = new BindingList<ResponseWorkerDocuments>();

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(string.Empty, conn))
            {
                conn.Open();
                DbCommWorker dbWorker = new DbCommWorker();
                returnValue = dbWorker.GetWorkerDocuments(command, worker, showOrders);
            }
            return returnValue;
        }

        /// <summary>
        /// Passes the worker id, document id and assigned flag, with the connection string, to
        /// DbCommWorker.SetWorkerAssignedDocument and returns its bool.
        /// </summary>
        public static bool SetWorkerAssignedDocument(int workerId, int documentId, bool assigned, string connectionString)
        {
            return new DbCommWorker().SetWorkerAssignedDocument(workerId, documentId, assigned, connectionString);
        }
    }
}
