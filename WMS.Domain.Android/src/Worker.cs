using System.Collections.Generic;
using WMS.Domain.Android.Response;

namespace WMS.Domain.Android
{
    /// <summary>
    /// Worker signed in on a device by PIN, with the permissions of the worker's group. is_disabled
    /// is an int flag; a disabled worker is still returned.
    /// </summary>
    public class Worker
    {
        public string full_name;
        public int id_user;
        public int is_disabled;
        public List<ResponseWorkerGroupPermissions> permissions;
        public string pin;
        public int user_lock_setting;
    }
}
