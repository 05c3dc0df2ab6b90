// Stand-in for a warehouse device that the web service triggers when a scanner finds a location:
// the pick-to-light controller or the Jungheinrich truck controller. It keeps each trigger it is
// given (the JSON body of a POST to <prefix>: location, product, amount or location root) as a
// line in <file> and answers true.
// Usage: DeviceTrigger.exe <prefix, e.g. http://127.0.0.1:8091/> <file>
using System;
using System.IO;
using System.Net;
using System.Text;

namespace DeviceTriggerStandIn
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("Device stand-in at " + args[0] + ", keeping triggers in " + args[1]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                if (context.Request.HttpMethod == "POST")
                    File.AppendAllText(args[1], body.Replace("\r", "").Replace("\n", "") + Environment.NewLine);
                else
                    context.Response.StatusCode = 405;
                Console.WriteLine(context.Request.HttpMethod + " " + context.Response.StatusCode + " " + body);
                byte[] bytes = Encoding.UTF8.GetBytes(context.Response.StatusCode == 200 ? "true" : "");
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
