/*
 * Carries an error code and detail text as a serializable data contract for HTTP error responses.
 */
using System.Runtime.Serialization;

namespace WMS.WebService.Contracts
{
    [DataContract]
    public class CustomHTTPErrorDetail
    {

        /// <summary>
        /// Both properties are assigned only here, because their setters are private.
        /// </summary>
        public CustomHTTPErrorDetail(string errorCodeStr, string errorDetailStr)
        {
            eCode = errorCodeStr;
            eDetail = errorDetailStr;
        }

        [DataMember]
        public string eCode { get; private set; }

        [DataMember]
        public string eDetail { get; private set; }
    }
}
