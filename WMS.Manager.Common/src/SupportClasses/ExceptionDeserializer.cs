/*
 * Turns failed HTTP responses and caught exceptions into user-facing text, using the localisation
 * lookup passed to the constructor. getErrorDetail chooses a code by status, then replaces it with
 * its localised text when such text exists. getCatchErrorDetail joins localised prefixes with the
 * exception message.
 */
using System;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common.SupportClasses
{
    public class ExceptionDeserializer
    {
        private LocalisedString ls = null;
        public ExceptionDeserializer(LocalisedString _ls)
        {
            ls = _ls;
        }

        /// <summary>
        /// Reads the body synchronously through .Result, which blocks the calling thread. A 500
        /// body is expected to be JSON matching CustomHTTPErrorDetail. A 404 gets a fixed resource
        /// key, and any other status uses the raw body text as the code.
        /// </summary>
        public CustomHTTPErrorDetail getErrorDetail(HttpResponseMessage response)
        {
            CustomHTTPErrorDetail errorDetail;
            switch (response.StatusCode)
            {
                case HttpStatusCode.InternalServerError:
                    errorDetail = JsonConvert.DeserializeObject<CustomHTTPErrorDetail>(response.Content.ReadAsStringAsync().Result);
                    break;
                case HttpStatusCode.NotFound:
                    errorDetail = new CustomHTTPErrorDetail("Web_error_404",""); // web exception 'not found'
                    break;
                default:
                    errorDetail = new CustomHTTPErrorDetail(response.Content.ReadAsStringAsync().Result, "");
                    break;
            }
            // An empty lookup result keeps the original code, so an untranslated server code or
            // body text is shown as it came.
            string temp = ls.GetString(errorDetail.eCode);
            if (!string.IsNullOrEmpty(temp))
                errorDetail.eCode = temp;
            return errorDetail;
        }

        /// <summary>
        /// sourceFunction, methodName and timeOutInfo do not affect the message.
        /// </summary>
        public string getCatchErrorDetail(Exception exception, string localisedStringKey = null, string sourceFunction = null, string methodName = null, string timeOutInfo = null)
        {
            return getCatchErrorDetail(exception, localisedStringKey, sourceFunction, new object[0]);
        }

        /// <summary>
        /// Without a key, the result is the localised "error" text followed by the exception
        /// message. With a key, that key's localised text comes first, on its own line.
        /// </summary>
        public string getCatchErrorDetail(Exception exception, string localisedStringKey, string sourceFunction, params object[] parameters)
        {
            string output = "";
            if (localisedStringKey == null)
            {
                output = ls.GetString("error") + exception.Message;
            }
            else
            {
                output = ls.GetString(localisedStringKey) + "\n" + ls.GetString("error") + exception.Message;
            }
            return output;
        }
    }

    public class CustomHTTPErrorDetail
    {
        public CustomHTTPErrorDetail(string errorCodeStr, string errorDetailStr)
        {
            eCode = errorCodeStr;
            eDetail = errorDetailStr;
        }
        public string eCode { get; set; }
        public string eDetail { get; set; }
    }
}
