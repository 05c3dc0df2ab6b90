using System;
using System.Data.SqlClient;
using System.Net;
using System.ServiceModel.Web;
using WMS.Domain;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;

namespace WMS.WebService.SupportClasses
{
    /// <summary>
    /// Authenticates the current request and fills the header it is given. Built at the start of
    /// every operation: reads the request headers the clients send (Username, PasswordMD5,
    /// User-Agent, Ver, User-Id, Device-Id, Device-Type) and finds the tenant's connection string
    /// in MasterRoutingDB.dbo.RoutingTable by user name and password hash.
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
        }
    }
}
