namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One package created for a document.
    /// </summary>
    public class ResponsePackage
    {
        public string id;
    }
}
