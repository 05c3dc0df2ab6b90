/*
 * Builds an HttpClient for one web-service interface, sending JSON accept headers, credentials
 * passed through SettingsProtector.DecryptString, a client version and a user id on every request.
 * The constructor also configures the process-wide ServicePointManager protocols and adds a
 * certificate callback. That callback tolerates only a host-name mismatch, and then accepts the
 * certificate when its CN matches the host of this client's BaseAddress under Match's wildcard
 * rules.
 */
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common
{
    public class ApiService
    {        
        HttpClient client;
        SettingsProtector _settProtect = new SettingsProtector();
        public ApiService(WmsSettings _settings, string interfaceName)
        {
            client = new HttpClient();
            // Plain string concatenation adds no separators, so address, path and interface name
            // must already carry their own slashes.
            client.BaseAddress = new Uri(_settings.WebServiceAddress + _settings.WebServicePath + interfaceName);
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.Add("Username", _settProtect.DecryptString(_settings.WebserviceUID));
            client.DefaultRequestHeaders.Add("PasswordMD5", _settProtect.DecryptString(_settings.WebservicePWDMD5));
            client.DefaultRequestHeaders.Add("User-Agent", "MANAGER");
            // Sends only Major.Minor of the executing assembly, e.g. version 2.5.x.y gives "2.5".
            client.DefaultRequestHeaders.Add("Ver", string.Format("{0}.{1}", Assembly.GetExecutingAssembly().GetName().Version.Major, Assembly.GetExecutingAssembly().GetName().Version.Minor));
            client.DefaultRequestHeaders.Add("User-Id", _settings.UserIdx.ToString());
            // ServicePointManager is process-wide, so these protocols apply to every connection in
            // the process, not just this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Ssl3 | System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            // Each constructed instance adds one more handler to the shared callback.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(ValidateRemoteCertificate);
        }

        private bool ValidateRemoteCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors policyErrors)
        {
            // accetta certificato se non ci sono errori di certificato
            if (policyErrors == System.Net.Security.SslPolicyErrors.None)
                return true;

            // Clears the name-mismatch bit; any remaining error such as a chain or
            // missing-certificate error rejects outright.
            if ((policyErrors & ~System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch) != System.Net.Security.SslPolicyErrors.None)
                return false;

            string pattern = "";

            //recupero dati su certificato ricevuto
            if (cert != null)
            {
                // Falls back to the whole subject string when no component contains "CN=".
                pattern = cert.Subject;
                foreach (string s in cert.Subject.Split(','))
                {
                    if(s.Contains("CN="))
                    {
                        pattern = s.Trim().Replace("CN=","");
                        break;
                    }
                }                
            }
            // Checks the CN against this instance's BaseAddress host, not the host of the
            // connection being validated.
            if (Match(client.BaseAddress.Host,pattern))
                return true;
            return false;
        }
        private bool Match(string hostname, string pattern)
        { 
            // Do any special handling for wildcards. 
            int wildcardPos = pattern.IndexOf('*'); 
            if (wildcardPos == -1) 
            {
                // Without a wildcard the names must be equal, ignoring case.
                return (string.Compare(hostname, pattern, true, System.Globalization.CultureInfo.InvariantCulture) == 0);
            } 
            
            if (wildcardPos != pattern.Length - 1) 
            { 
                // Wildcard is an actual wildcard, so there shouldn't be a dot after it. 
                if (pattern[wildcardPos + 1] != '.') 
                    return false; 
            } 
            
            // Check for multiple wildcards 
            if (pattern.IndexOf('*', wildcardPos + 1) != -1) 
                return false; 
            
            // A wildcard must cover at least one hostname portion. 
            // Implementations differ here, e.g. Windows would match 
            // 'a.b.c.com' against '*.c.com', while Mozilla/NSS wouldn't. 
            // Do it the Mozilla/NSS way. 
            string hostProper = pattern.Substring(wildcardPos + 1); 
            // Hostname characters left over in front of the suffix; zero or fewer means the
            // wildcard would cover nothing.
            int dotLocation = hostname.Length - hostProper.Length; 
            if (dotLocation <= 0) 
                return false;
            if (string.Compare(hostname, dotLocation, hostProper, 0, hostProper.Length, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return false; 
            
            // If there's anything against the special portion, check that 
            // it's just a single portion. 
            if (wildcardPos == 0) 
            { 
                int portionBreak = hostname.IndexOf('.'); 
                // Pattern "*.example.com" gives hostProper ".example.com" (12 chars). For
                // "a.example.com" the first dot is at 1, which is >= 13-12, so it matches. For
                // "a.b.example.com" the first dot at 1 is below 15-12=3, so it is rejected.
                return (portionBreak == -1 || portionBreak >= (hostname.Length - hostProper.Length)); 
            } 
            
            // There's a non-empty portion prefix, so check if the 
            // passed-in hostname matches this. 
            string hostnamePrefix = pattern.Substring(0, wildcardPos); 
            // A prefix before the wildcard must start the hostname, ignoring case; the
            // single-portion check is not applied in this branch.
            return (string.Compare(hostname, 0, hostnamePrefix, 0, hostnamePrefix.Length, true, System.Globalization.CultureInfo.InvariantCulture) == 0);
        }

        /// <summary>
        /// Replacing the client also changes the host that the certificate callback compares
        /// against.
        /// </summary>
        public HttpClient Client { get => client; set => client = value; }
    }
}
