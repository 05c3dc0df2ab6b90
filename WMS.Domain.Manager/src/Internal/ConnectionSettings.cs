/*
 * Groups the four strings used to reach a web service: an address, a path, a user name and a
 * password. Each is kept in a private field and returned exactly as set. The properties do no
 * trimming, joining or null checks, so a caller that needs a full address from WebServiceAddress
 * and WebServicePath must combine them itself.
 */
namespace WMS.Domain.Manager.Internal
{
    public class ConnectionSettings
    {
        #region Stored fields
        string webServiceAddress;
        string webServicePath;
        string userName;
        string password;
        #endregion

        #region Getters/Setters
        /// <summary>
        /// Webservise url
        /// </summary>
        public string WebServiceAddress
        {
            get { return webServiceAddress; }
            set { webServiceAddress = value; }
        }
        /// <summary>
        /// Webservise path
        /// </summary>
        public string WebServicePath
        {
            get { return webServicePath; }
            set { webServicePath = value; }
        }
        /// <summary>
        /// Webservice username
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        /// <summary>
        /// Webservice password
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        #endregion
    }
}
