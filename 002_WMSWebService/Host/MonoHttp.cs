using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using Serilog;

namespace WMS.WebService.Host
{
    /// <summary>
    /// The webHttp behaviour, plus what Mono's lacks: a WebFaultException&lt;T&gt; thrown by an
    /// operation answers with its status code and its detail as JSON (the {eCode, eDetail} of
    /// CommonFunctions.LogException), as under IIS, not as a generic fault.
    /// </summary>
    internal class WebFaultBehavior : WebHttpBehavior, IErrorHandler
    {
        protected override void AddServerErrorHandlers(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            base.AddServerErrorHandlers(endpoint, endpointDispatcher);
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add(this);
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            Type type = error.GetType();
            // By name: under Mono the web service brings its own WebFaultException<T> (stubs/).
            if (!type.IsGenericType || type.GetGenericTypeDefinition().FullName != "System.ServiceModel.Web.WebFaultException`1")
                return;
            object detail = type.GetProperty("Detail").GetValue(error, null);
            fault = Message.CreateMessage(version, null, detail, new DataContractJsonSerializer(type.GetGenericArguments()[0]));
            fault.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
            var response = new HttpResponseMessageProperty { StatusCode = (HttpStatusCode)type.GetProperty("StatusCode").GetValue(error, null) };
            response.Headers[HttpResponseHeader.ContentType] = "application/json; charset=utf-8";
            fault.Properties.Add(HttpResponseMessageProperty.Name, response);
        }

        public bool HandleError(Exception error)
        {
            return false;
        }
    }

    /// <summary>
    /// Mono's WCF HTTP transport reads only GET and POST requests (PATCH, PUT and DELETE are left
    /// unanswered, and a POST without a body ends the process), while its webHttp dispatch picks
    /// the operation by the URI alone. So the public port is served here: each request goes on to
    /// the services as POST when it has a body and as GET when it has none, with its headers, and
    /// the answer comes back with its status, content type and body.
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
                request.UserAgent = context.Request.UserAgent;
                request.Accept = context.Request.Headers["Accept"];
                if (context.Request.HasEntityBody)
                {
                    request.ContentType = context.Request.ContentType;
                    using (Stream body = request.GetRequestStream())
                        context.Request.InputStream.CopyTo(body);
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
            catch (Exception ex)
            {
                Log.Error(ex, "MethodGateway: {Method} {Url}", context.Request.HttpMethod, context.Request.RawUrl);
                context.Response.Abort();
            }
        }
    }
}
