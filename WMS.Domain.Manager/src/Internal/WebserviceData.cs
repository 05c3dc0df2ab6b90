namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Address and credentials of the web service.
    /// </summary>
    public class WebserviceData
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Address { get; set; }
        public string Path { get; set; }
    }
}
