namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One worker with group name.
    /// </summary>
    public class ResponseWorker
    {
        public string full_name;
        public int id_user;
        public int is_disabled;
        public string pin;
        public string worker_group_name;
    }
}
