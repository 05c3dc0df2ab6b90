/*
 * Permission setting for a worker group and a permission type, holding bit, int, string and
 * decimal values.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseWorkerGroupPermissions
    {
        public bool bit_value;
        public int id;
        public int id_worker_group;
        public int id_permission_type;
        public int int_value;
        public string string_value;
        public decimal decimal_value;
    }
}
