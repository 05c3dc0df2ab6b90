extern alias webservice;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using WMS.Tests.WebServiceHost;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;

namespace WMS.Tests.Carriers
{
    // The GLS Slovenija stand-in (stubs/GlsSlovenija, built with WMS.sln) started as the README says, on a free port.
    public sealed class GlsStandIn : IDisposable
    {
        public readonly string Url;
        private readonly Process process;

        public GlsStandIn()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Url = "http://127.0.0.1:" + port + "/gls";
            string exe = Path.Combine(root, "stubs", "GlsSlovenija", "bin", new DirectoryInfo(bin).Parent.Name, "net48", "GlsSlovenija.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine(); // written once it listens
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }

    // The carrier tests run alone: they share the host fixture's fixed database with other classes.
    [CollectionDefinition("Carriers", DisableParallelization = true)]
    public class CarriersCollection { }

    // Through the host, as the Manager closes a sale document and recreates or cancels its parcels.
    [Collection("Carriers")]
    public class CarrierTests : IClassFixture<RunningWebService>, IClassFixture<GlsStandIn>
    {
        private readonly RunningWebService service;
        private readonly GlsStandIn gls;
        public CarrierTests(RunningWebService service, GlsStandIn gls) { this.service = service; this.gls = gls; }

        // A call as the Manager's ApiService makes it, as worker 1; a body is sent as JSON.
        internal static string Call(RunningWebService service, string path, string json = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(service.Url + path);
            request.Method = json == null ? "GET" : "POST";
            foreach (var header in new[] { "Username: admin", "PasswordMD5: 21232f297a57a5a743894a0e4a801fc3", "Ver: 1.0", "User-Id: 1" })
                request.Headers.Add(header);
            request.UserAgent = "MANAGER";
            if (json != null)
            {
                request.ContentType = "application/json";
                using (var writer = new StreamWriter(request.GetRequestStream()))
                    writer.Write(json);
            }
            try
            {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
        }

        internal static object Scalar(string sql, params object[] values)
        {
            using (var connection = new SqlConnection("Server=127.0.0.1;Database=" + RunningWebService.Database + ";Uid=postgres;Pwd=postgres"))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        // A sale document of 2 packages to a delivery address, its delivery method on a carrier setting at url, labels on.
        internal static int SaleDocument(int carrier, string url)
        {
            Scalar("UPDATE worker SET id_printer = @p0 WHERE id = 1", Convert.ToInt32(Scalar("INSERT INTO printer (name, is_default) OUTPUT INSERTED.id VALUES ('ZEBRA-1', false)")));
            int setting = Convert.ToInt32(Scalar("INSERT INTO delivery_carrier_setting (id_delivery_carrier, name, username, password, senderid, sendername, address, city, postal_code, country, url) OUTPUT INSERTED.id VALUES (@p0, @p2, 'user', 'secret', '100', 'Warehouse Ltd', 'Road 1', 'Ljubljana', '1000', 'SI', @p1)", carrier, url, "Carrier " + Guid.NewGuid().ToString("N")));
            int method = Convert.ToInt32(Scalar("INSERT INTO delivery_method (code, name, id_delivery_carrier_setting, id_status) OUTPUT INSERTED.id VALUES ('C', 'Courier', @p0, 1201)", setting));
            int erpSetting = Convert.ToInt32(Scalar("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title) OUTPUT INSERTED.id VALUES ('DOB', 1, 601, 'Sale')"));
            Scalar("INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (@p0, 3061, 1)", erpSetting);
            int order = Convert.ToInt32(Scalar("INSERT INTO picking_head (erp_head) OUTPUT INSERTED.id VALUES ('ORDER')"));
            Scalar("INSERT INTO picking_head_delivery (id_picking_head, name, address, city, postal_code, country_code) VALUES (@p0, 'Ana Novak', 'Street 2', 'Maribor', '2000', 'SI')", order);
            int head = Convert.ToInt32(Scalar("INSERT INTO document_head (wms_head_number, id_document_erp_setting, id_status, id_delivery_method, number_of_packages) OUTPUT INSERTED.id VALUES ('SALE', @p0, 101, @p1, 2)", erpSetting, method));
            Scalar("INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (@p0, @p1)", head, order);
            return head;
        }

        [Fact]
        public void ClosingASaleDocument_LeavesTwoParcelNumbersAndTheirLabelPdfs()
        {
            int head = SaleDocument(1, gls.Url);
            Call(service, "ManagerApi.svc/document_head/1/" + head);

            Assert.Equal(2, ((string)Scalar("SELECT courier_package_number FROM document_head WHERE id = @p0", head)).Split(';').Length);
            string pdfs = Call(service, "ManagerMasterDataApi.svc/print-history/pdf-data/document_head/get/" + head);
            Assert.Equal(2, pdfs.Split(new[] { "\"JVBERi" }, StringSplitOptions.None).Length - 1); // base64 of "%PDF"
        }

        [Fact]
        public void WithTheCarrierUnreachable_TheLabelAnswersFalseAndTheErrorIsLogged()
        {
            int head = SaleDocument(1, "http://127.0.0.1:9/gls");
            Call(service, "ManagerApi.svc/document_head/1/" + head);

            Assert.IsType<DBNull>(Scalar("SELECT courier_package_number FROM document_head WHERE id = @p0", head));
            Assert.Equal("false", Call(service, "ManagerApi.svc/package-delivery-methods/check-and-send-package-labels", "\"" + head + "\""));
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM delivery_carrier_errors_log WHERE id_document_head = @p0", head)));
        }

        [Fact]
        public void RecreatingCancelsTheParcelsAtTheCarrier_TheLocalCancelQueuesTheErpMessage()
        {
            int head = SaleDocument(1, gls.Url);
            Call(service, "ManagerApi.svc/document_head/1/" + head);
            string first = (string)Scalar("SELECT courier_package_number FROM document_head WHERE id = @p0", head);

            Assert.Equal("true", Call(service, "ManagerApi.svc/package-delivery-methods/check-and-send-package-labels", "\"" + head + "\""));
            string second = (string)Scalar("SELECT courier_package_number FROM document_head WHERE id = @p0", head);
            Assert.DoesNotContain(first.Split(';')[0], second);

            string cancel = "{\"document_head_id\":" + head + ",\"parcelNumbers\":\"" + second.Replace(";", ",") + "\"}";
            Assert.Equal("true", Call(service, "ManagerApi.svc/package-delivery-methods/cancel-parcels", Newtonsoft.Json.JsonConvert.SerializeObject(cancel)));
            Assert.IsType<DBNull>(Scalar("SELECT courier_package_number FROM document_head WHERE id = @p0", head));
            Assert.Equal(4L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM transfer_out WHERE id_document_head = @p0", head)));
        }

        [Fact]
        public void ClosingWithPplCz_NumbersItsPackagesFromTheSettingsRangeForReprintAndTheCloseOfDay()
        {
            int head = SaleDocument(15, null);
            object setting = Scalar("SELECT id_delivery_carrier_setting FROM delivery_method WHERE id = (SELECT id_delivery_method FROM document_head WHERE id = @p0)", head);
            Scalar("UPDATE delivery_carrier_setting SET min_package_number = '500', max_package_number = '599' WHERE id = @p0", setting);
            Call(service, "ManagerApi.svc/document_head/1/" + head);

            Assert.Equal("500;501", Scalar("SELECT courier_package_number FROM document_head WHERE id = @p0", head));
            Assert.Equal("501", Scalar("SELECT current_package_number FROM delivery_carrier_setting WHERE id = @p0", setting));
            Assert.Equal("500;501", Scalar("SELECT pack_number FROM delivery_custom_delivery_data WHERE id_document_head = @p0", head));
        }

        [Fact]
        public void TheCloseOfDay_ListsTheDaysDpdParcelsInAPdfThatThePrintHistoryShows()
        {
            int head = SaleDocument(2, null);
            object setting = Scalar("SELECT id_delivery_carrier_setting FROM delivery_method WHERE id = (SELECT id_delivery_method FROM document_head WHERE id = @p0)", head);
            Call(service, "ManagerApi.svc/document_head/1/" + head);
            Assert.Equal(2, Call(service, "ManagerMasterDataApi.svc/print-history/pdf-data/document_head/get/" + head).Split(new[] { "\"JVBERi" }, StringSplitOptions.None).Length - 1);

            string closeWorkDay = Newtonsoft.Json.JsonConvert.SerializeObject("{\"Id\":" + setting + "}");
            Assert.StartsWith("\"Zaključenih paketov: 2.", Call(service, "ManagerApi.svc/package-delivery-methods/close-work-day", closeWorkDay));
            Assert.Contains("\"file_name\":\"Popis_", Call(service, "ManagerMasterDataApi.svc/print-history/files/get?searchText=Popis&deliveryCarrierSettingId=" + setting));
        }
    }
}
