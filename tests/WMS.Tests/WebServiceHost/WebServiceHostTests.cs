/*
 * Runs the web service's host as a separate process for HTTP-level tests and shares it among the
 * tests of a class through xUnit's class fixture. RunningWebService builds a fresh database with a
 * script, writes a copy of the host's config with a free port and that database, starts the host
 * under Mono and waits until its ping answers. Send, Scan and Sql then reach it over HTTP or
 * straight through the database, and Dispose stops the process and removes the copy. The SqlClient
 * types come through the webservice alias, the assembly one test also uses to call the service's
 * database classes in-process.
 */
extern alias webservice;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;

namespace WMS.Tests.WebServiceHost
{
    // Starts the web service's host program (WMS.WebService/Host, built in the same configuration
    // as the tests) under Mono from a copy with its own App.config: its own database made by
    // create.sh, a free port. The tests ask it over HTTP as the Manager's ApiService does.
    public class RunningWebService : IDisposable
    {
        /// <summary>
        /// Default database name; a subclass may pass another through the protected constructor.
        /// </summary>
        public const string Database = "wms_host_test";
        public readonly string Url, ConnectionString;
        private readonly Process process;
        /// <summary>
        /// A new empty folder under the temp path, made when the field initializer runs; Dispose
        /// deletes it with everything in it.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        public RunningWebService() : this(Database) { }

        // A fixture of its own database; Configure changes the host's configuration before it starts.
        protected RunningWebService(string database)
        {
            // Walks up from the test binaries to the first folder that holds WMS.WebService; if
            // none does, GetDirectoryName reaches null at the root and Path.Combine throws.
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!Directory.Exists(Path.Combine(root, "WMS.WebService"))) root = Path.GetDirectoryName(root);
            // The parent of the test's base folder names the build configuration: tests running
            // from …/bin/Release/net48/ take the host from WMS.WebService/Host/bin/Release/net48.
            string host = Path.Combine(root, "WMS.WebService", "Host", "bin", new DirectoryInfo(bin).Parent.Name, "net48");
            // The script gets the database name as its argument; a non-zero exit fails the fixture
            // before any host is started.
            var create = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(root, "WMS.WebService/Database/create.sh") + "\" " + database) { UseShellExecute = false });
            create.WaitForExit();
            Assert.Equal(0, create.ExitCode);

            string port = FreePort().ToString();
            Url = "http://127.0.0.1:" + port + "/";
            ConnectionString = "Server=127.0.0.1;Database=" + database + ";Uid=postgres;Pwd=postgres";
            XDocument config = XDocument.Load(Path.Combine(host, "WMS.WebService.Host.exe.config"));
            // Single throws unless the config holds exactly one add element keyed Port and one
            // named CloudEntryPoint, so a change in the config's shape stops the fixture here.
            config.Descendants("add").Single(e => (string)e.Attribute("key") == "Port").SetAttributeValue("value", port);
            config.Descendants("add").Single(e => (string)e.Attribute("name") == "CloudEntryPoint")
                .SetAttributeValue("connectionString", ConnectionString);
            // Configure runs after the port and connection string are written, so a subclass sees
            // them and can change them before the file is saved.
            Configure(config);
            config.Save(Path.Combine(folder, "WMS.WebService.Host.exe.config"));
            // Only the executable is copied beside the edited config; MONO_PATH, set below, lets
            // Mono load the host's other assemblies from its build folder.
            File.Copy(Path.Combine(host, "WMS.WebService.Host.exe"), Path.Combine(folder, "WMS.WebService.Host.exe"));

            // Standard output is redirected and read asynchronously with no handler, so its lines
            // are dropped but the pipe cannot fill up and block the host.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "WMS.WebService.Host.exe") + "\"") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_PATH"] = host;
            // MONO_IOMAP=all makes Mono tolerate differences in path case and separators when the
            // host opens files.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(start);
            process.BeginOutputReadLine();
            // Polls the ping up to 120 times, 500 ms apart (about a minute), and stops early if
            // the host process has exited; only an OK answer whose body is exactly true counts.
            for (int i = 0; i < 120 && !process.HasExited; i++)
            {
                try
                {
                    string body;
                    if (Send("AndroidCommonApi.svc/ping", false, out body) == HttpStatusCode.OK && body == "true")
                        return;
                }
                catch (WebException) { }
                System.Threading.Thread.Sleep(500);
            }
            throw new Exception("The web service did not answer /AndroidCommonApi.svc/ping");
        }

        // The headers of 007's ApiService for the seeded routing row (admin, MD5 of "admin"); with a
        // device id, the scanner's.
        public HttpStatusCode Send(string path, bool loginHeaders, out string body, string passwordMD5 = "21116c86a1014b6bfdd29734201ca434", string method = "GET", string json = null, string deviceId = null, string deviceType = "1")
        {
            // Builds one request per call; with loginHeaders false no login headers go out, which
            // is how the tests get the service's error for a missing login.
            var request = (HttpWebRequest)WebRequest.Create(Url + path);
            request.Method = method;
            request.Accept = "application/json";
            if (loginHeaders)
            {
                request.Headers.Add("Username", "admin");
                request.Headers.Add("PasswordMD5", passwordMD5);
                // The user agent marks manager calls and scanner calls apart: MANAGER without a
                // device id, ANDROID with one.
                request.UserAgent = deviceId == null ? "MANAGER" : "ANDROID";
                request.Headers.Add("Ver", "1.0");
                request.Headers.Add("User-Id", "1");
            }
            // Device headers go out whenever a device id is given, even without the login headers.
            if (deviceId != null)
            {
                request.Headers.Add("Device-Id", deviceId);
                request.Headers.Add("Device-Type", deviceType);
            }
            if (json != null)
            {
                request.ContentType = "application/json";
                // Writing the body before GetResponse sends it with the request; disposing the
                // writer closes the request stream.
                using (var writer = new StreamWriter(request.GetRequestStream()))
                    writer.Write(json);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                // The body is read in full before the response is disposed.
                body = reader.ReadToEnd();
                return response.StatusCode;
            }
        }

        // As the scanner asks: its headers with a Device-Id, once the admin has given this database a
        // licence count in the licence dialog (ViewDeviceLicences), so that it passes the terminal-licence check.
        public HttpStatusCode Scan(string path, out string body, string method = "GET", string json = null)
        {
            // The licence count is set once per fixture instance: the first Scan posts it through
            // the manager API and must get OK.
            if (!licensed)
                Assert.Equal(HttpStatusCode.OK, Send("ManagerApi.svc/settings/generalSettings/updateLicenceCount", true, out body, method: "POST", json: "{\"Licence_count\":1}"));
            licensed = true;
            // Passes deviceType android, in place of Send's default of 1.
            return Send(path, true, out body, method: method, json: json, deviceId: "scanner-1", deviceType: "android");
        }
        private bool licensed;

        public object Sql(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        // A free port below the ephemeral range (32768 on), from which the tests' many short connections
        // take their local ports: one of those could take a port between its choice and the host's start.
        // Each port is given out once.
        private static readonly HashSet<int> given = new HashSet<int>();
        /// <summary>
        /// Random is not safe across threads; it is used only inside the lock on given.
        /// </summary>
        private static readonly Random random = new Random();
        public static int FreePort()
        {
            // The lock covers both the drawing and the set, so two fixtures starting at once in
            // this test process cannot be handed the same port.
            lock (given)
                while (true)
                {
                    // Next's upper bound is exclusive, so ports run from 20000 to 32767.
                    int port = random.Next(20000, 32768);
                    var free = new TcpListener(IPAddress.Loopback, port);
                    // Binding and releasing a loopback listener checks that the port is free right
                    // now; a SocketException means it is taken, and another is drawn.
                    try { free.Start(); free.Stop(); }
                    catch (SocketException) { continue; }
                    // A port handed out before is skipped even when it binds, and drawing goes on
                    // until a new one is found.
                    if (given.Add(port))
                        return port;
                }
        }

        // A stand-in of stubs/ (built in the same configuration), once it says it is listening.
        protected static Process StandIn(string name, string arguments)
        {
            // Found by the same upward walk as the host, from the test binaries to a folder that
            // holds stubs.
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
            string exe = Path.Combine(root, "stubs", name, "bin", new DirectoryInfo(bin).Parent.Name, "net48", name + ".exe");
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the program writes its first line or closes its output, which is taken
            // as the sign it is listening; the caller owns the returned process and must stop it.
            process.StandardOutput.ReadLine();
            return process;
        }

        /// <summary>
        /// Called by the protected constructor with the loaded config before it is saved; does
        /// nothing by default.
        /// </summary>
        protected virtual void Configure(XDocument config) { }

        /// <summary>
        /// Kills the host only if it is still running, waits for it to end so its files are
        /// released, then removes the copied folder.
        /// </summary>
        public virtual void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    public partial class WebServiceHostTests : IClassFixture<RunningWebService>
    {
        /// <summary>
        /// One RunningWebService, made by xUnit, serves every test in this class, so rows one test
        /// inserts stay in the database the others use.
        /// </summary>
        private readonly RunningWebService service;
        public WebServiceHostTests(RunningWebService service) { this.service = service; }

        [Fact]
        public void ManagerLogin_WithWrongPin_ReturnsNoWorker()
        {
            string body;
            // A wrong PIN is not an error: the call answers OK with a JSON null.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/worker/Admin/9999", true, out body));
            Assert.Equal("null", body);
        }

        [Fact]
        public void Request_WithoutHeadersOrWithUnknownLogin_FailsWithTheCodeOfEach()
        {
            string body;
            // Without login headers the host answers 500 with code BLX_19; with the headers but a
            // password hash that does not match, 500 with BLX_20.
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send("ManagerApi.svc/worker/Admin/1234", false, out body));
            Assert.Contains("\"eCode\":\"BLX_19\"", body);
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send("ManagerApi.svc/worker/Admin/1234", true, out body, passwordMD5: "00000000000000000000000000000000"));
            Assert.Contains("\"eCode\":\"BLX_20\"", body);
        }

        // The host's log reaches system_log, which the Manager's system log lists.
        [Fact]
        public void SystemLog_ListsTheHostsLog()
        {
            string body = "";
            // The list is read again up to 60 times, 500 ms apart, until it holds the host's
            // startup entry; each read must answer OK.
            for (int i = 0; i < 60 && !body.Contains("WMS web service"); i++, System.Threading.Thread.Sleep(500))
                Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/system-logs/search?rowCount=10", true, out body));
            // The match covers the level and the start of the message, including the count of 16
            // services.
            Assert.Contains("\"Level\":\"Information\",\"Message\":\"WMS web service: 16 services", body);
        }

        // The picking documents' order as the Manager's picking screen sets it.
        [Fact]
        public void PickingDocumentsOrder_SetInTheManager_IsWrittenToEachDocument()
        {
            // Two orders start with sort orders 1 and 2; the request gives them 20 and 10,
            // reversing their order.
            int a = Convert.ToInt32(service.Sql("INSERT INTO picking_head (erp_head, sort_order) OUTPUT INSERTED.id VALUES ('A', 1)"));
            int b = Convert.ToInt32(service.Sql("INSERT INTO picking_head (erp_head, sort_order) OUTPUT INSERTED.id VALUES ('B', 2)"));
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/setpickingdocumentsorder", true, out body, method: "POST",
                json: "{\"objectList\":[{\"objectId\":" + a + ",\"sortOrder\":20},{\"objectId\":" + b + ",\"sortOrder\":10}]}"));
            Assert.Equal("true", body);
            // Each id is read back on its own, a then b, and compared with the values sent.
            Assert.Equal(new[] { 20, 10 }, new[] { a, b }.Select(id => Convert.ToInt32(service.Sql("SELECT sort_order FROM picking_head WHERE id = @p0", id))));
        }

        // A route with two documents of 3 and 2 packages, as the scanner's route list shows it: 5 packages.
        [Fact]
        public void ScannerRouteList_RouteWithTwoDocuments_ShowsTheSumOfTheirPackages()
        {
            // The route's name appears in no other test, since the search below expects exactly
            // one match.
            int route = Convert.ToInt32(service.Sql("INSERT INTO route_plan (name, id_status) OUTPUT INSERTED.id VALUES ('Ruta paketi', 1105)"));
            // Each package count gets its own document head, tied to the route through a
            // proof-of-delivery row.
            foreach (int packages in new[] { 3, 2 })
                service.Sql("INSERT INTO document_head_proof_of_delivery (id_document_head, id_route_plan) VALUES (@p0, @p1)",
                    Convert.ToInt32(service.Sql("INSERT INTO document_head (id_status, number_of_packages) OUTPUT INSERTED.id VALUES (101, @p0)", packages)), route);
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/route-plan/search/0/10?content=Ruta%20paketi", out body));
            // The single route's number_of_packages is the sum over its documents: 3 + 2 = 5.
            Assert.Equal(5, (int)Newtonsoft.Json.Linq.JArray.Parse(body).Single()["number_of_packages"]);
        }

        // A document with two positions, listed with its positions with a limit of one document: both positions come.
        [Fact]
        public void DocumentListWithPositions_LimitOfOneDocument_GivesAllItsPositions()
        {
            int head = Convert.ToInt32(service.Sql("INSERT INTO document_head (id_status, courier_package_number) OUTPUT INSERTED.id VALUES (101, 'LIMIT-40')"));
            service.Sql("INSERT INTO document_position (id_document_head) VALUES (@p0), (@p0)", head);
            // This test calls the service's class in-process rather than over HTTP, handing it an
            // open connection and a command with empty text.
            using (var connection = new SqlConnection(service.ConnectionString))
            using (var command = new SqlCommand("", connection))
            {
                connection.Open();
                // numberOfRows 1 limits the documents, not their positions; the courier package
                // number filter selects only this head.
                var heads = new webservice::WMS.WebService.Manager.DatabaseClasses.DbCommDocumentHead().GetResponseViewDocumentListWithPositions(
                    new webservice::WMS.WebService.Manager.DatabaseClasses.DbCommDocumentHead.DocumentFilterParameters { courierPackageNumber = "LIMIT-40", numberOfRows = 1 }, command, connection);
                // Single shows one document came back, and both of its positions must come with
                // it.
                Assert.Equal(2, heads.Single().documentPositionList.Count);
            }
        }
    }
}
