/*
 * Groups a user name, a password and a domain name as plain settable strings.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Domain user credentials.
    /// </summary>
    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain_name { get; set; }
    }
}
