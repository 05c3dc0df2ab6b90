namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// One database a login may connect to.
    /// </summary>
    public class ResponseMultiDbConn
    {
        public string Id;
        public string Name;
        public string RouteId;
        public string NumOfOpenDocuments;
        public string LastChangeTime;
    }
}
