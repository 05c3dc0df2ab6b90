namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Settings of the mobile device that sent the request.
    /// </summary>
    public class ResponseMobileDeviceSetting
    {
        public string OutputSocketIp;
    }
}
