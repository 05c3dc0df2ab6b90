extern alias webservice;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;

namespace WMS.Tests.Database
{
    // The web service's host program on a database of its own made by create.sh (as in
    // WebServiceHost/WebServiceHostTests.cs); the tests call it as the Manager and the scanner do.
    public sealed class SeededWebService : IDisposable
    {
        public const string ConnectionString = "Server=127.0.0.1;Database=wms_database_test;Uid=postgres;Pwd=postgres";
        private readonly Process process;
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        private readonly string url;

        public SeededWebService()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!Directory.Exists(Path.Combine(root, "002_WMSWebService"))) root = Path.GetDirectoryName(root);
            string host = Path.Combine(root, "002_WMSWebService", "Host", "bin", new DirectoryInfo(bin).Parent.Name, "net48");
            var create = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(root, "002_WMSWebService/Database/create.sh") + "\" wms_database_test") { UseShellExecute = false });
            create.WaitForExit();
            Assert.Equal(0, create.ExitCode);
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            url = "http://127.0.0.1:" + port + "/";
            XDocument config = XDocument.Load(Path.Combine(host, "WMS.WebService.Host.exe.config"));
            config.Descendants("add").Single(e => (string)e.Attribute("key") == "Port").SetAttributeValue("value", port);
            config.Descendants("add").Single(e => (string)e.Attribute("name") == "CloudEntryPoint").SetAttributeValue("connectionString", ConnectionString);
            config.Save(Path.Combine(folder, "WMS.WebService.Host.exe.config"));
            File.Copy(Path.Combine(host, "WMS.WebService.Host.exe"), Path.Combine(folder, "WMS.WebService.Host.exe"));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "WMS.WebService.Host.exe") + "\"") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_PATH"] = host;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(start);
            process.BeginOutputReadLine();
            for (int i = 0; i < 120 && !process.HasExited; i++, System.Threading.Thread.Sleep(500))
                try { if (new WebClient().DownloadString(url + "AndroidCommonApi.svc/ping") == "true") return; }
                catch (WebException) { }
            throw new Exception("The web service did not start");
        }

        // The routing row's headers; the scanner sends its device, the Manager its user agent.
        public HttpStatusCode Send(string path, out string body, string json = null, bool scanner = false)
        {
            var request = (HttpWebRequest)WebRequest.Create(url + path);
            request.Headers.Add("Username", "admin");
            request.Headers.Add("PasswordMD5", "21232f297a57a5a743894a0e4a801fc3");
            request.Headers.Add("Ver", "1.0");
            request.Headers.Add("User-Id", "1");
            request.UserAgent = scanner ? "ANDROID" : "MANAGER";
            if (scanner)
            {
                request.Headers.Add("Device-Id", "test-device");
                request.Headers.Add("Device-Type", "1");
            }
            if (json != null)
            {
                request.Method = "POST";
                request.ContentType = "application/json";
                using (var writer = new StreamWriter(request.GetRequestStream()))
                    writer.Write(json);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                body = reader.ReadToEnd();
                return response.StatusCode;
            }
        }

        public static object Scalar(string sql, params object[] values)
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

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    public class DatabaseTests : IClassFixture<SeededWebService>
    {
        private readonly SeededWebService service;
        public DatabaseTests(SeededWebService service) { this.service = service; }

        [Fact]
        public void ScannerPinLogin_SeededWorker_GetsTheAdminPermissions()
        {
            SeededWebService.Scalar("UPDATE general_setting SET licence_count = 1"); // the scanner's licence, in this test's own database
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("AndroidCommonApi.svc/worker/1234", out body, scanner: true));
            Assert.Contains("\"full_name\":\"Admin\"", body);
            Assert.Contains("{\"bit_value\":true,\"decimal_value\":0,\"id\":26,\"id_permission_type\":31,\"id_worker_group\":1,\"int_value\":0,\"string_value\":\"\"}", body);
        }

        // An issue of 3 pieces booked off a shelf of 10, closed from the Manager and then reversed.
        [Fact]
        public void Storno_OfAClosedIssue_PutsTheStockBack()
        {
            int product = Convert.ToInt32(SeededWebService.Scalar("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('ST-1', 'Storno product', 3, 1, 701)"));
            int shelf = Convert.ToInt32(SeededWebService.Scalar("INSERT INTO location (hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES ('/1/9/', 'ST-L', 'ST-L', 'ST-L', 1, 801, false, 1)"));
            int stock = Convert.ToInt32(SeededWebService.Scalar("INSERT INTO stock (id_product, id_location, amount) OUTPUT INSERTED.id VALUES (@p0, @p1, 7)", product, shelf));
            int setting = Convert.ToInt32(SeededWebService.Scalar("INSERT INTO document_erp_setting (id_document_type, id_status, title, wms_mask, last_used_wms_num) OUTPUT INSERTED.id VALUES (1, 601, 'Issue', 'ST-XXXX', 0)"));
            int head = Convert.ToInt32(SeededWebService.Scalar("INSERT INTO document_head (id_document_erp_setting, wms_head_number, id_status, id_location_from) OUTPUT INSERTED.id VALUES (@p0, 'ST-0000', 101, 1)", setting));
            int position = Convert.ToInt32(SeededWebService.Scalar("INSERT INTO document_position (id_document_head, id_product, id_status) OUTPUT INSERTED.id VALUES (@p0, @p1, 201)", head, product));
            SeededWebService.Scalar("INSERT INTO document_position_detail (id_document_position, amount, id_stock_from, id_worker) VALUES (@p0, 3, @p1, 1)", position, stock);

            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/document_head/1/" + head, out body));
            Assert.Equal("true", body);
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/create_document_reversal/1/" + head + "/", out body));
            Assert.True(int.Parse(body) > head);
            Assert.Equal(10m, Convert.ToDecimal(SeededWebService.Scalar("SELECT SUM(amount) FROM stock WHERE id_product = @p0", product)));
        }

        // The ERP side's queue: imports answer their ids; an exported document is counted, handed
        // out once and then found in the Manager's transfer log.
        [Fact]
        public void TransferQueue_ImportsAnswerTheirIds_AndAnExportIsHandedOutToTheLog()
        {
            string first, second, count, xml, log;
            service.Send("ExternalApi.svc/ImportStrXmlDocumentToKomunikatorV2", out first, "\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes("<in>1</in>")) + "\"");
            service.Send("ExternalApi.svc/ImportStrXmlDocumentToKomunikatorV2", out second, "\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes("<in>2</in>")) + "\"");
            Assert.Equal(int.Parse(first.Trim('"')) + 1, int.Parse(second.Trim('"')));

            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/transfer/edit", out xml, "{\"TransferType\":\"OUT\",\"Xml\":\"<out>queued</out>\"}"));
            service.Send("ExternalApi.svc/CountXmlDocumentInTransferOut", out count);
            var handedOut = Enumerable.Range(0, int.Parse(count.Trim('"'))).Select(i =>
            {
                Assert.Equal(HttpStatusCode.OK, service.Send("ExternalApi.svc/ExportStrXmlDocumentToErp", out xml));
                return Encoding.UTF8.GetString(Convert.FromBase64String(xml.Trim('"')));
            }).ToList();
            Assert.Contains("<out>queued</out>", handedOut);
            service.Send("ExternalApi.svc/CountXmlDocumentInTransferOut", out count);
            Assert.Equal("\"0\"", count);
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/transfer/search?transferType=OUT&fromDt=2000-01-01&toDt=&transferId=&srch=", out log));
            Assert.Contains("\"Xml\":\"<out>queued<\\/out>\"", log);
        }
    }
}
