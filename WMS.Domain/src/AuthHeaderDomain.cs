/*
 * A plain, mutable set of authentication header values held in public fields, with no methods or
 * validation.
 */
using System;

namespace WMS.Domain
{
    public class AuthHeaderDomain
    {
        public string username;
        public string md5;
        public int user_id;
        public string user_agent;
        public string connectionString;
        public string version;
        public string  device_id;
        public string device_type;
        /// <summary>
        /// Holds DateTime.MinValue until something assigns it.
        /// </summary>
        public DateTime start_time;
        public string download_file_name;
    }
}
