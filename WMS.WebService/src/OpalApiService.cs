/*
 * Wraps an HTTP client for a remote JSON API that uses bearer tokens. The constructor configures
 * the client and at once fetches a token by posting the form-encoded username and password, so
 * creating an instance needs the server to be reachable. RequestActionAsync posts JSON bodies and
 * refreshes the token when it is missing, past its Expiration, or rejected with 403 or 500. It
 * makes up to five attempts. Certificate checks are set on the process-wide ServicePointManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

public class OpalApiService
{
    private readonly string _serverUrl;
    private readonly string _serverUID;
    private readonly string _serverPWD;
    private readonly string _organisationId;
    private readonly bool _trustAllCertificates;

    private HttpClient _client;
    /// <summary>
    /// Null until RefreshToken succeeds; its Token becomes the Authorization header, and its
    /// Expiration string is parsed with DateTime.Parse before each request.
    /// </summary>
    private OpalToken _opalToken;

    public OpalApiService(string serverUrl, string serverUID, string serverPWD, string organisationId, bool trustAllCertificates)
    {
        _serverUrl = serverUrl;
        _serverUID = serverUID;
        _serverPWD = serverPWD;
        _organisationId = organisationId;
        _trustAllCertificates = trustAllCertificates;

        // Order matters: RefreshToken posts through _client, so the client must exist first, and
        // any token failure propagates out of the constructor.
        InitializeHttpClient();
        RefreshToken();
    }

    private void InitializeHttpClient()
    {
        _client = new HttpClient
        {
            BaseAddress = new Uri(_serverUrl),
            Timeout = TimeSpan.FromMinutes(15)
        };

        _client.DefaultRequestHeaders.Accept.Clear();
        _client.DefaultRequestHeaders.ConnectionClose = false;

        // Set default headers
        _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        _client.DefaultRequestHeaders.Add("Accept-Encoding", "gzip,deflate");
        _client.DefaultRequestHeaders.Add("company", _organisationId);
        _client.DefaultRequestHeaders.UserAgent.ParseAdd("Apache-HttpClient/4.5.5 (Java/12.0.1)");
        // ServicePointManager is static, so the lease timeout, certificate callback and protocol
        // flags set here affect every connection in the process, not just this client.
        var servicePoint = ServicePointManager.FindServicePoint(new Uri(_serverUrl));
        servicePoint.ConnectionLeaseTimeout = 300000; //  5m


        // Set up certificate validation
        if (_trustAllCertificates)
        {
            // Certificates of the API host are checked by the platform's default validation
            ServicePointManager.ServerCertificateValidationCallback = null;
        }
        else
        {
            // Custom host verification
            ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;
        }

        // Set security protocols
        ServicePointManager.SecurityProtocol =
            SecurityProtocolType.Tls |
            SecurityProtocolType.Tls11 |
            SecurityProtocolType.Tls12;
    }
    private void RefreshToken()
    {
        var data = new Dictionary<string, string>
        {
            { "username", _serverUID },
            { "password", _serverPWD }
        };

        try
        {
            // Blocks on .Result, so the calling thread waits for the token post; the relative
            // "token" path resolves against BaseAddress.
            var response = _client.PostAsync("token", new FormUrlEncodedContent(data)).Result;
            if (response.IsSuccessStatusCode)
            {
                var responseBody = response.Content.ReadAsStringAsync().Result;
                _opalToken = JsonConvert.DeserializeObject<OpalToken>(responseBody);
                // Replacing the default Authorization header means every later request, retries
                // included, carries the newest token.
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _opalToken.Token);
            }
            else
            {
                throw new Exception($"Failed to refresh token: {response.StatusCode} - {response.ReasonPhrase}");
            }

        }
        catch (Exception ex)
        {
            // The non-success exception thrown above is also caught here, so callers always
            // receive "Error refreshing token" with the status detail in InnerException.
            throw new Exception("Error refreshing token", ex);
        }
    }
    /// <summary>
    /// Accepts a certificate with no errors. It also accepts one whose only error is a name
    /// mismatch, provided its CN matches the base URL host through Match. Any chain or availability
    /// error is rejected, whether alone or combined with a mismatch, because the combined flags
    /// never equal the single mismatch value.
    /// </summary>
    private bool ValidateRemoteCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors policyErrors)
    {
        // Accept certificate with no errors
        if (policyErrors == SslPolicyErrors.None)
            return true;

        // Check if the issue is only about hostname mismatch
        if (policyErrors == SslPolicyErrors.RemoteCertificateNameMismatch)
        {
            // Extract CN from certificate
            string certFqdn = ExtractCommonName(cert.Subject);

            // Compare certificate host with the hostname of the base API URL
            return Match(_client.BaseAddress.Host, certFqdn);
        }

        return false;
    }

    /// <summary>
    /// Splits the subject on commas and returns the first CN= part without its prefix; for example
    /// "CN=*.a.b, O=X" gives "*.a.b". When no CN part exists it returns an empty string.
    /// </summary>
    private static string ExtractCommonName(string subject)
    {
        foreach (var part in subject.Split(','))
        {
            if (part.Trim().StartsWith("CN="))
            {
                return part.Trim().Replace("CN=", "");
            }
        }
        return string.Empty;
    }

    private static bool Match(string hostname, string pattern)
    {
        if (!pattern.Contains('*'))
        {
            // Exact domain match
            return string.Equals(hostname, pattern, StringComparison.InvariantCultureIgnoreCase);
        }

        // Wildcard match
        if (pattern.IndexOf('*') == 0 && pattern.Contains('.'))
        {
            // For "*.a.b" this keeps ".a.b", so host "x.a.b" matches but bare "a.b" does not; a
            // '*' anywhere but the first position falls through to false.
            var patternDomain = pattern.Substring(1);
            return hostname.EndsWith(patternDomain, StringComparison.InvariantCultureIgnoreCase);
        }

        return false;
    }

    public async Task<ApiResponse> RequestActionAsync(string url, string filter)
    {
        int retryCount = 0;
        ApiResponse apiResponse = new ApiResponse();

        while (retryCount < 5)
        {
            try
            {
                // Refresh token if expired
                if (_opalToken == null || DateTime.Parse(_opalToken.Expiration) < DateTime.Now)
                {
                    // Runs when no token exists or its Expiration is earlier than local time; a
                    // parse failure lands in the general catch and counts as one attempt.
                    RefreshToken();
                }

                // Prepare content
                var content = new StringContent(filter, Encoding.UTF8, "application/json");

                using (HttpResponseMessage response = await _client.PostAsync(url, content))
                {
                    // Response and Success are overwritten on every attempt, so after the loop
                    // they reflect the last response received.
                    apiResponse.Response = await response.Content.ReadAsStringAsync();
                    apiResponse.Success = response.IsSuccessStatusCode;

                    if (response.IsSuccessStatusCode)
                    {
                        return apiResponse;
                    }

                    // Only 403 and 500 are retried, after a fresh token; any other failing status
                    // returns at once with its code and reason in Error.
                    if (response.StatusCode == HttpStatusCode.Forbidden || response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        // Try refreshing token and retry
                        RefreshToken();
                    }
                    else
                    {
                        apiResponse.Error = $"HTTP {(int)response.StatusCode} - {response.ReasonPhrase}";
                        return apiResponse;
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                // Transport errors and other exceptions record their message and fall through to
                // the next attempt instead of returning.
                apiResponse.Error = "Request failed: " + ex.Message;
            }
            catch (Exception ex)
            {
                apiResponse.Error = "Unexpected error: " + ex.Message;
            }

            retryCount++;
        }

        // After five failed attempts, this generic message replaces the last specific error.
        apiResponse.Error = "Request failed after multiple retries.";
        return apiResponse;
    }

}

public class OpalToken
{
    public string Token { get; set; }
    public bool IsVerified { get; set; }
    public string UserName { get; set; }
    public string Roles { get; set; }
    public string Expiration { get; set; }
    public string IssuedAt { get; set; }
    public Claim Claims { get; set; }
}

public class Claim
{
    private string _roles;
    private int _iat;
    private int exp;
    private decimal _duration;
    private string _userName;
    private string _iss;

    public string Roles
    {
        get { return _roles; }
        set { _roles = value; }
    }

    public int Iat
    {
        get { return _iat; }
        set { _iat = value; }
    }

    public int Exp
    {
        get { return exp; }
        set { exp = value; }
    }

    public decimal Duration
    {
        get { return _duration; }
        set { _duration = value; }
    }

    public string UserName
    {
        get { return _userName; }
        set { _userName = value; }
    }

    public string Iss
    {
        get { return _iss; }
        set { _iss = value; }
    }
}
