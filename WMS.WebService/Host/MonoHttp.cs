using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Xml;
using Serilog;
using WMS.WebService.Contracts;

namespace WMS.WebService.Host
{
    /// <summary>
    /// The webHttp behaviour, plus what Mono's lacks: a WebFaultException&lt;T&gt; thrown by an
    /// operation answers with its status code and its detail as JSON (the {eCode, eDetail} of
    /// CommonFunctions.LogException), as under IIS, not as a generic fault; any other error answers
    /// the same way, with 400 where the request can't be read (RequestFormatter) and 500 otherwise.
    /// Each request reaches the operation IIS would choose (OperationSelector).
    /// </summary>
    internal class WebFaultBehavior : WebHttpBehavior, IErrorHandler
    {
        protected override void AddServerErrorHandlers(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            base.AddServerErrorHandlers(endpoint, endpointDispatcher);
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add(this);
        }

        protected override WebHttpDispatchOperationSelector GetOperationSelector(ServiceEndpoint endpoint)
        {
            return new OperationSelector(endpoint);
        }

        protected override IDispatchMessageFormatter GetRequestDispatchFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            return new RequestFormatter(base.GetRequestDispatchFormatter(operationDescription, endpoint));
        }

        protected override QueryStringConverter GetQueryStringConverter(OperationDescription operationDescription)
        {
            return new RequestFormatter(null);
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (error is EndpointNotFoundException)
                return; // WebHttpBehavior's 404
            Type type = error.GetType();
            // By name: under Mono the web service brings its own WebFaultException<T> (stubs/).
            bool webFault = type.IsGenericType && type.GetGenericTypeDefinition().FullName == "System.ServiceModel.Web.WebFaultException`1";
            object detail = webFault ? type.GetProperty("Detail").GetValue(error, null) : new CustomHTTPErrorDetail(error.Message, error.InnerException?.Message);
            fault = Message.CreateMessage(version, null, detail, new DataContractJsonSerializer(detail.GetType()));
            fault.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
            var response = new HttpResponseMessageProperty { StatusCode = webFault ? (HttpStatusCode)type.GetProperty("StatusCode").GetValue(error, null) : error is ProtocolException ? HttpStatusCode.BadRequest : HttpStatusCode.InternalServerError };
            response.Headers[HttpResponseHeader.ContentType] = "application/json; charset=utf-8";
            fault.Properties.Add(HttpResponseMessageProperty.Name, response);
        }

        public bool HandleError(Exception error)
        {
            return false;
        }
    }

    /// <summary>
    /// Each operation's request formatter (around Mono's) and query string converter: a request whose
    /// address or body can't be read fails as a ProtocolException (400), and the values in the address,
    /// which come with each % twice (OperationSelector), are decoded once more.
    /// </summary>
    internal class RequestFormatter : QueryStringConverter, IDispatchMessageFormatter
    {
        private readonly IDispatchMessageFormatter formatter;

        public RequestFormatter(IDispatchMessageFormatter formatter)
        {
            this.formatter = formatter;
        }

        public void DeserializeRequest(Message message, object[] parameters)
        {
            try { formatter.DeserializeRequest(message, parameters); }
            catch (Exception ex) { throw new ProtocolException(ex.Message, ex.InnerException); }
        }

        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
        {
            return formatter.SerializeReply(messageVersion, parameters, result);
        }

        public override object ConvertStringToValue(string parameter, Type parameterType)
        {
            return base.ConvertStringToValue(Uri.UnescapeDataString(parameter), parameterType);
        }
    }

    /// <summary>
    /// Chooses the operation as IIS does, where Mono's takes the first whose URI template matches:
    /// the one of the request's own method (MethodGateway's X-HTTP-Method) and, among templates that
    /// match, literal segments before variables, literal segments in any case. A path and a template
    /// that differ only by a closing slash match, after the exact ones (WCF redirects such a request to
    /// the template's address). The request's address then takes the template's literals (and closing
    /// slash), and each % twice: Mono's UriTemplate decodes the whole query before it cuts it at &amp; and =.
    /// </summary>
    internal class OperationSelector : WebHttpDispatchOperationSelector
    {
        private readonly ServiceEndpoint endpoint;

        public OperationSelector(ServiceEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        protected override string SelectOperation(ref Message message, out bool uriMatched)
        {
            Uri to = message.Headers.To;
            string method = ((HttpRequestMessageProperty)message.Properties[HttpRequestMessageProperty.Name]).Headers["X-HTTP-Method"];
            string[] path = to.AbsolutePath.Substring(endpoint.Address.Uri.AbsolutePath.Length).Split('/');
            var match = endpoint.Contract.Operations
                .Select(o => new { Operation = o, Get = o.Behaviors.Find<WebGetAttribute>(), Invoke = o.Behaviors.Find<WebInvokeAttribute>() })
                .Select(o => new { o.Operation, Method = o.Get != null ? "GET" : o.Invoke.Method, Template = (o.Get != null ? o.Get.UriTemplate : o.Invoke.UriTemplate).Split('?')[0].Split('/') })
                .Where(o => o.Method == method && (o.Template.Length == path.Length || Math.Abs(o.Template.Length - path.Length) == 1 && (o.Template.Length > path.Length ? o.Template : path).Last() == "")
                    && o.Template.Select((s, i) => s.StartsWith("{") ? path[i] != "" : string.Equals(s, i < path.Length ? path[i] : "", StringComparison.OrdinalIgnoreCase)).All(m => m))
                .OrderBy(o => o.Template.Length != path.Length)
                .ThenBy(o => string.Concat(o.Template.Select(s => s.StartsWith("{") ? 1 : 0)), StringComparer.Ordinal)
                .FirstOrDefault();
            uriMatched = match != null;
            if (match == null)
                return "";
            message.Headers.To = new Uri(endpoint.Address.Uri, (string.Join("/", match.Template.Select((s, i) => s.StartsWith("{") ? path[i] : s)) + to.Query).Replace("%", "%25"));
            return match.Operation.Name;
        }
    }

    /// <summary>
    /// Mono's WCF HTTP transport reads only GET and POST requests (PATCH, PUT and DELETE are left
    /// unanswered, and a POST without a body ends the process). So the public port is served here:
    /// each request goes on to the services as POST when it has a body and as GET when it has none,
    /// with its headers and its own method in X-HTTP-Method (for OperationSelector), and the answer
    /// comes back with its status, content type and body.
    /// </summary>
    internal static class MethodGateway
    {
        public static HttpListener Start(string prefix, string services)
        {
            ServicePointManager.DefaultConnectionLimit = 1000;
            ServicePointManager.Expect100Continue = false;
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            AsyncCallback accept = null;
            accept = result =>
            {
                HttpListenerContext context;
                try { context = listener.EndGetContext(result); } catch (Exception) { return; }
                listener.BeginGetContext(accept, null);
                Forward(context, services);
            };
            listener.BeginGetContext(accept, null);
            return listener;
        }

        private static void Forward(HttpListenerContext context, string services)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(services + context.Request.RawUrl.TrimStart('/'));
                request.Method = context.Request.HasEntityBody ? "POST" : "GET";
                request.Timeout = request.ReadWriteTimeout = System.Threading.Timeout.Infinite;
                foreach (string name in context.Request.Headers)
                    if (!WebHeaderCollection.IsRestricted(name))
                        request.Headers[name] = context.Request.Headers[name];
                request.Headers["X-HTTP-Method"] = context.Request.HttpMethod;
                request.UserAgent = context.Request.UserAgent;
                request.Accept = context.Request.Headers["Accept"];
                if (context.Request.HasEntityBody)
                {
                    var body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    // Mono's transport leaves a request unanswered whose JSON it can't read: read here first.
                    if ((context.Request.ContentType ?? "").Contains("json"))
                        using (XmlDictionaryReader json = JsonReaderWriterFactory.CreateJsonReader(body.ToArray(), XmlDictionaryReaderQuotas.Max))
                            while (json.Read()) { }
                    request.ContentType = context.Request.ContentType;
                    using (Stream stream = request.GetRequestStream())
                        body.WriteTo(stream);
                }
                HttpWebResponse response;
                try { response = (HttpWebResponse)request.GetResponse(); }
                catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
                using (response)
                using (Stream body = response.GetResponseStream())
                {
                    context.Response.StatusCode = (int)response.StatusCode;
                    context.Response.ContentType = response.ContentType;
                    body.CopyTo(context.Response.OutputStream);
                }
                context.Response.Close();
            }
            catch (XmlException ex)
            {
                context.Response.StatusCode = (int)HttpStatusCode.BadRequest;
                context.Response.ContentType = "application/json; charset=utf-8";
                new DataContractJsonSerializer(typeof(CustomHTTPErrorDetail)).WriteObject(context.Response.OutputStream, new CustomHTTPErrorDetail(ex.Message, null));
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "MethodGateway: {Method} {Url}", context.Request.HttpMethod, context.Request.RawUrl);
                context.Response.Abort();
            }
        }
    }
}
