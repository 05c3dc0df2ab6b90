using System;
using System.Data.SqlClient;
using System.Net;
using System.ServiceModel.Web;
using WMS.Domain;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.SupportClasses
{
    /// <summary>
    /// Authenticates the current request and fills the header it is given. Built at the start of
    /// every operation: reads the request headers the clients send (Username, PasswordMD5,
    /// User-Agent, Ver, User-Id, Device-Id, Device-Type) and finds the tenant's connection string
    /// in MasterRoutingDB.dbo.RoutingTable by user name and password hash. A scanner's request
    /// (one with a Device-Id) must also come from a licensed device (CheckDeviceLicence).
    /// </summary>
    public class AuthHeader
    {
        public AuthHeader(AuthHeaderDomain header)
        {
            header.start_time = DateTime.Now;

            // Without a request (or without the user name and password hash) there is nothing to
            // look the tenant up by.
            WebHeaderCollection headers = WebOperationContext.Current != null ? WebOperationContext.Current.IncomingRequest.Headers : null;
            if (headers == null || String.IsNullOrEmpty(headers["Username"]) || String.IsNullOrEmpty(headers["PasswordMD5"]))
                throw new BusinessLogicException(EnumErrorMsg.REQUEST_HEADER_MALFORMED);

            header.username = headers["Username"];
            header.md5 = headers["PasswordMD5"];
            header.user_agent = headers["User-Agent"];
            header.version = headers["Ver"];
            header.device_id = headers["Device-Id"];
            header.device_type = headers["Device-Type"];
            // User-Id is the signed-in worker; it is absent (0) before the login.
            if (!String.IsNullOrEmpty(headers["User-Id"]) && !Int32.TryParse(headers["User-Id"], out header.user_id))
                throw new BusinessLogicException(EnumErrorMsg.REQUEST_HEADER_MALFORMED);

            // The password hash is compared as sent, as in GetMultipleDbConnectionData.
            using (SqlConnection conn = new SqlConnection(CommonFunctions.GetMasterRoutingDBConnectionString()))
            using (SqlCommand command = new SqlCommand("SELECT ConnectionString FROM MasterRoutingDB.dbo.RoutingTable WHERE Username = @username AND PasswordHash = @passwordHash", conn))
            {
                command.Parameters.AddWithValue("@username", header.username);
                command.Parameters.AddWithValue("@passwordHash", header.md5);
                conn.Open();
                object result = command.ExecuteScalar();
                if (result == null || result == DBNull.Value || Convert.ToString(result) == "")
                    throw new BusinessLogicException(EnumErrorMsg.NO_CONNECTION_STRING_FOUND);

                header.connectionString = Convert.ToString(result);
            }

            if (!String.IsNullOrEmpty(header.device_id))
                CheckDeviceLicence(header);
        }

        /// <summary>
        /// Each scanner takes one terminal licence (GetTerminalLicenseCount) while it is active in
        /// device_licence, in the order the devices were registered. An unknown device is registered
        /// there with its id and type, active when a licence is free. A device that is not active is
        /// refused with BLX_74, one beyond the licence count with BLX_75.
        /// </summary>
        private static void CheckDeviceLicence(AuthHeaderDomain header)
        {
            using (SqlConnection conn = new SqlConnection(header.connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                int licenceCount = new DbCommSettings().GetTerminalLicenseCount(command);

                int? id = null;
                bool isActive = false;
                command.CommandText = "SELECT id, is_active FROM device_licence WHERE device_id = @device_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@device_id", header.device_id);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id");
                        isActive = DbCommHelper.GetBooleanFromReader(reader, "is_active");
                    }
                }

                // The active devices registered before this one (all of them for a new device).
                command.CommandText = "SELECT COUNT(id) FROM device_licence WHERE is_active = @is_active" + (id != null ? " AND id < @id" : "");
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@is_active", true);
                if (id != null)
                    command.Parameters.AddWithValue("@id", id.Value);
                bool licenceFree = Convert.ToInt32(command.ExecuteScalar()) < licenceCount;

                if (id == null)
                {
                    command.CommandText = "INSERT INTO device_licence (device_id, device_type, licence_type, is_active, ver) VALUES (@device_id, @device_type, @licence_type, @is_active, @ver)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@device_id", header.device_id);
                    command.Parameters.AddWithValue("@device_type", header.device_type ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@licence_type", (int)IFC.EnumLicenseType.TERMINAL);
                    command.Parameters.AddWithValue("@is_active", licenceFree);
                    command.Parameters.AddWithValue("@ver", header.version ?? (object)DBNull.Value);
                    command.ExecuteNonQuery();
                }
                else if (!isActive)
                    throw new BusinessLogicException(EnumErrorMsg.TERMINAL_LICENCE_NOT_ACTIVE);

                if (!licenceFree)
                    throw new BusinessLogicException(EnumErrorMsg.TERMINAL_LICENCE_COUNT_OVER_LIMIT);
            }
        }
    }
}
