namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One scale.
    /// </summary>
    public class ResponseScaleDevice
    {
        public int id;
        public string name;
    }
}
