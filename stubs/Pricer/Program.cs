// Stand-in for the Pricer server of the electronic shelf labels (its public REST API), for the
// web service's ExternalSystemsRequestsHandler and the Manager's Pricer screen. It takes the flash
// requests they send (POST <prefix>core/v1/flash/items, JSON, Basic authentication), keeps each one
// as a line in <file> and answers {"requestId": n}, the request's number.
// Usage: Pricer.exe <prefix, e.g. http://127.0.0.1:8090/api/public/> <username> <password> <file>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace PricerStandIn
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            string prefix = args[0], file = args[3];
            string authorization = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(args[1] + ":" + args[2]));
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Pricer stand-in at " + prefix + ", keeping flash requests in " + file);
            int requestId = File.Exists(file) ? File.ReadAllLines(file).Length : 0;
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string answer = "";
                if (context.Request.Headers["Authorization"] != authorization)
                    context.Response.StatusCode = 401;
                else if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != new Uri(prefix).AbsolutePath + "core/v1/flash/items")
                    context.Response.StatusCode = 404;
                else
                {
                    try
                    {
                        new JavaScriptSerializer().DeserializeObject(body);
                        File.AppendAllText(file, body.Replace("\r", "").Replace("\n", "") + Environment.NewLine);
                        answer = "{\"requestId\":" + ++requestId + "}";
                        context.Response.ContentType = "application/json";
                    }
                    catch (ArgumentException)
                    {
                        context.Response.StatusCode = 400;
                    }
                }
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + context.Response.StatusCode + " " + body);
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
