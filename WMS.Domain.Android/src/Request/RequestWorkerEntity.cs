namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// Worker data sent from the device; isDisabled is an int flag, not a bool.
    /// </summary>
    public class RequestWorkerEntity
    {
        public string fullName;
        public int isDisabled;
        public string pin;
        public int workerId;
    }
}
