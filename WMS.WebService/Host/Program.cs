using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading;
using System.Xml;
using Serilog;

namespace WMS.WebService.Host
{
    /// <summary>
    /// Does IIS's part for the web service: one WebServiceHost (webHttp) per service class, reached
    /// at http://127.0.0.1:&lt;Port&gt;/&lt;Class&gt;.svc/; Serilog to the console, to system_log and to logs/ beside
    /// the program; up until Ctrl+C or the process is ended. What Web.config held is in this
    /// program's App.config. Under Mono the services listen on a free loopback port behind
    /// MethodGateway (see MonoHttp.cs).
    /// </summary>
    internal static class Program
    {
        private static readonly Type[] Services =
        {
            typeof(ManagerApi), typeof(ManagerMasterDataApi), typeof(ManagerWarehouseApi), typeof(ManagerDocumentSettingApi),
            typeof(AndroidCommonApi), typeof(AndroidDocumentOverviewApi), typeof(AndroidInventoryApi), typeof(AndroidIssueApi),
            typeof(AndroidIssuePickingApi), typeof(AndroidIssuePickingBatchApi), typeof(AndroidReceiveApi), typeof(AndroidReceivePickingApi),
            typeof(AndroidReceivePickingBatchApi), typeof(AndroidStockTransferApi), typeof(AndroidWarehouseMoveApi), typeof(ExternalApi)
        };

        private static void Main()
        {
            Log.Logger = new LoggerConfiguration()
                .WriteTo.Console()
                .WriteTo.File(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "WMS.WebService-.log"), rollingInterval: RollingInterval.Day)
                .WriteTo.Sink(new SystemLogSink(ConfigurationManager.ConnectionStrings["CloudEntryPoint"].ConnectionString))
                .CreateLogger();

            // Each service's listener holds thread-pool threads in blocking waits, and Mono adds threads
            // slowly: without spare threads the first database calls wait many seconds for one.
            ThreadPool.SetMinThreads(64, 64);
            string port = ConfigurationManager.AppSettings["Port"] ?? "8080";
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string servicePort = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();

            var hosts = new List<WebServiceHost>();
            foreach (Type service in Services)
            {
                var host = new WebServiceHost(service, new Uri("http://127.0.0.1:" + servicePort + "/" + service.Name + ".svc/"));
                // Large uploads (files, images, imports) pass in one buffered message.
                var binding = new WebHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue, MaxBufferPoolSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
                host.AddServiceEndpoint(service.GetInterfaces().Single(i => i.IsDefined(typeof(ServiceContractAttribute), false)), binding, "")
                    .Behaviors.Add(new WebFaultBehavior());
                host.Open();
                hosts.Add(host);
            }
            var gateway = MethodGateway.Start("http://127.0.0.1:" + port + "/", "http://127.0.0.1:" + servicePort + "/");
            Log.Information("WMS web service: {Count} services at http://127.0.0.1:{Port}/<Class>.svc/", hosts.Count, port);

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            gateway.Stop();
            hosts.ForEach(h => h.Close());
            Log.Information("WMS web service stopped");
            Log.CloseAndFlush();
        }
    }
}
