// Stand-in for System.ServiceModel.Web.WebFaultException<T> (.NET Framework's System.ServiceModel.Web),
// which Mono's System.ServiceModel.Web lacks: an operation's fault with the HTTP status code to answer
// with. Compiled into the web service as source (it wins over the framework's type, CS0436); the
// host (WMS.WebService/Host) answers with StatusCode and Detail as JSON.
using System.Net;
using System.ServiceModel;

namespace System.ServiceModel.Web
{
    public class WebFaultException<T> : FaultException<T>
    {
        public WebFaultException(T detail, HttpStatusCode statusCode)
            : base(detail)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }
}
