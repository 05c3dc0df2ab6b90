/*
 * Runs integration tests against a started web service host, the way the Manager calls it. A class
 * fixture gives the host its own database and points its label folder and print server url into a
 * fresh temp folder. It also starts two helper processes on free ports. Each test seeds a sale
 * document through Sql, drives the host over HTTP with Call or Send, then checks database columns
 * and label files. The fixture is shared by every test in the class, so tests create their own
 * rows and never rely on an empty database.
 */
extern alias webservice;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using WMS.Tests.WebServiceHost;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;

namespace WMS.Tests.Carriers
{
    // The host on a database of its own, its label folder in a temp folder, with the GLS Slovenija
    // and print server stand-ins started as the README says.
    public sealed class CarrierWebService : RunningWebService
    {
        public const string Name = "wms_carriers_test";
        /// <summary>
        /// C# runs field initializers before the base constructor, so Folder and both ports already
        /// hold values if the base constructor calls Configure. Folder is a new directory per
        /// fixture, named by a hyphen-free guid, and Dispose deletes it recursively.
        /// </summary>
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        public readonly int GlsPort = FreePort(), PrintServerPort = FreePort();
        private readonly Process gls, printServer;

        public CarrierWebService() : base(Name)
        {
            // The second argument is a command-line string. The second process also gets a jobs
            // path under Folder, in quotes so a temp path with spaces stays one argument.
            gls = StandIn("GlsSlovenija", GlsPort + "");
            printServer = StandIn("PrintServer", PrintServerPort + " \"" + Path.Combine(Folder, "jobs") + "\"");
        }

        protected override void Configure(XDocument config)
        {
            // Single throws if the config has no setting of that name or more than one, so a
            // changed config fails the fixture instead of being skipped. Tests read labels back as
            // labels, carrier folder, printer name, then the parcel number plus .pdf.
            config.Descendants("setting").Single(e => (string)e.Attribute("name") == "LabelToFilePath").Element("value").Value = Path.Combine(Folder, "labels");
            config.Descendants("setting").Single(e => (string)e.Attribute("name") == "PrintServerUrl").Element("value").Value = "http://127.0.0.1:" + PrintServerPort + "/printers";
        }

        /// <summary>
        /// Each process is killed and awaited before Folder is deleted, because one of them was
        /// given the jobs folder inside it; the host is disposed before the delete for the same
        /// reason.
        /// </summary>
        public override void Dispose()
        {
            foreach (Process process in new[] { gls, printServer })
            {
                process.Kill();
                process.WaitForExit();
            }
            base.Dispose();
            Directory.Delete(Folder, true);
        }

        // A sale document of 2 packages to an order's delivery address; its delivery method's carrier
        // setting has the carrier and url given; labels are on for its document type.
        public int SaleDocument(int carrier, string url)
        {
            Sql("INSERT INTO printer (name, is_default) VALUES ('ZEBRA-1', 1)");
            // The parameters are positional: @p0 is the carrier, @p1 the url, @p2 the name. The
            // name gets a guid so settings made by different tests never clash in the shared
            // database. OUTPUT INSERTED.id makes the scalar the new row id.
            int setting = Convert.ToInt32(Sql("INSERT INTO delivery_carrier_setting (id_delivery_carrier, name, username, password, senderid, sendername, address, city, postal_code, country, url) OUTPUT INSERTED.id VALUES (@p0, @p2, 'user', 'secret', '100', 'Warehouse Ltd', 'Road 1', 'Ljubljana', '1000', 'SI', @p1)", carrier, url, "Carrier " + Guid.NewGuid().ToString("N")));
            int method = Convert.ToInt32(Sql("INSERT INTO delivery_method (code, name, id_delivery_carrier_setting, id_status) OUTPUT INSERTED.id VALUES ('C', 'Courier', @p0, 1201)", setting));
            int type = Convert.ToInt32(Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title) OUTPUT INSERTED.id VALUES ('DOB', 1, 601, 'Sale')"));
            Sql("INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (@p0, 3061, 1)", type); // GENERATE_LABEL_CHECK
            // The order carries the delivery address; the link row below ties it to the document
            // head, whose two packages make the tests expect two parcel numbers.
            int order = Convert.ToInt32(Sql("INSERT INTO picking_head (erp_head) OUTPUT INSERTED.id VALUES ('ORDER')"));
            Sql("INSERT INTO picking_head_delivery (id_picking_head, name, address, city, postal_code, country_code) VALUES (@p0, 'Ana Novak', 'Street 2', 'Maribor', '2000', 'SI')", order);
            int head = Convert.ToInt32(Sql("INSERT INTO document_head (wms_head_number, id_document_erp_setting, id_status, id_delivery_method, number_of_packages) OUTPUT INSERTED.id VALUES ('SALE', @p0, 101, @p1, 2)", type, method));
            Sql("INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (@p0, @p1)", head, order);
            return head;
        }

        // A call as the Manager makes it; a body goes as the JSON string the Manager sends.
        public string Call(string path, object body = null)
        {
            string answer;
            // A null body means GET with no JSON. Any other body is POSTed as a JSON string
            // literal: an object is serialized, then that text is serialized again. A string is
            // serialized once, so "42" is sent as "\"42\"".
            Send(path, true, out answer, method: body == null ? "GET" : "POST", json: body == null ? null : JsonConvert.SerializeObject(body is string ? body : JsonConvert.SerializeObject(body)));
            return answer;
        }
    }

    // Through the host, as the Manager closes a sale document and recreates, cancels or closes the day of its parcels.
    public class CarrierTests : IClassFixture<CarrierWebService>
    {
        private readonly CarrierWebService service;
        public CarrierTests(CarrierWebService service) { this.service = service; }

        /// <summary>
        /// Returns the raw scalar: semicolon-separated parcel numbers, or DBNull when the document
        /// has none.
        /// </summary>
        private object Parcels(int head) => service.Sql("SELECT courier_package_number FROM document_head WHERE id = @p0", head);

        [Fact]
        public void ClosingASaleDocumentWithGlsSlovenija_LeavesTwoParcelNumbersAndTheirLabelPdfs()
        {
            int head = service.SaleDocument(1, "http://127.0.0.1:" + service.GlsPort + "/gls");
            service.Call("ManagerApi.svc/document_head/1/" + head);

            string[] parcels = ((string)Parcels(head)).Split(';');
            Assert.Equal(2, parcels.Length);
            Assert.All(parcels, p => Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(service.Folder, "labels", "GLS", "ZEBRA-1", p + ".pdf"))));
        }

        [Fact]
        public void WithTheCarrierUnreachable_TheLabelAnswersFalseAndTheErrorIsLogged()
        {
            // The test expects nothing to answer at this url. Closing still succeeds, but no
            // parcel numbers are stored.
            int head = service.SaleDocument(1, "http://127.0.0.1:9/gls");
            service.Call("ManagerApi.svc/document_head/1/" + head);

            Assert.IsType<DBNull>(Parcels(head));
            Assert.Equal("false", service.Call("ManagerApi.svc/package-delivery-methods/check-and-send-package-labels", head.ToString()));
            // The count is taken after both the close and the label call, so rows from both
            // attempts are counted together.
            Assert.Equal(2L, Convert.ToInt64(service.Sql("SELECT COUNT(*) FROM delivery_carrier_errors_log WHERE id_document_head = @p0", head)));
        }

        [Fact]
        public void RecreatingCancelsTheParcelsAtGls_TheLocalCancelQueuesTheErpMessage()
        {
            int head = service.SaleDocument(1, "http://127.0.0.1:" + service.GlsPort + "/gls");
            service.Call("ManagerApi.svc/document_head/1/" + head);
            string first = (string)Parcels(head);

            // The label call answers the JSON text true and replaces the parcel numbers. Only the
            // first old number is checked for absence.
            Assert.Equal("true", service.Call("ManagerApi.svc/package-delivery-methods/check-and-send-package-labels", head.ToString()));
            string second = (string)Parcels(head);
            Assert.DoesNotContain(first.Split(';')[0], second);

            Assert.Equal("true", service.Call("ManagerApi.svc/package-delivery-methods/cancel-parcels", new { document_head_id = head, parcelNumbers = second.Replace(";", ",") }));
            // The canceled column is expected to gain the first set on recreating and the second
            // on cancelling, each comma-led; first 11;12 and second 13;14 give ",11,12,13,14".
            Assert.Equal("," + first.Replace(";", ",") + "," + second.Replace(";", ","), service.Sql("SELECT canceled_courier_package_number FROM document_head WHERE id = @p0", head));
            // Four rows are counted after both sets of two parcels have been cancelled.
            Assert.Equal(4L, Convert.ToInt64(service.Sql("SELECT COUNT(*) FROM transfer_out WHERE id_document_head = @p0", head)));
        }

        [Fact]
        public void ClosingWithPplCz_NumbersItsPackagesFromTheSettingsRangeForReprintAndTheCloseOfDay()
        {
            // A null url is passed because this carrier's numbers come from the setting's range,
            // set below as text, not from a remote call.
            int head = service.SaleDocument(15, null);
            object setting = service.Sql("SELECT id_delivery_carrier_setting FROM delivery_method WHERE id = (SELECT id_delivery_method FROM document_head WHERE id = @p0)", head);
            service.Sql("UPDATE delivery_carrier_setting SET min_package_number = '500', max_package_number = '599' WHERE id = @p0", setting);
            service.Call("ManagerApi.svc/document_head/1/" + head);

            // Two packages take 500 and 501 from the range; current_package_number then holds the
            // last number used, 501, and the custom delivery data keeps the same list.
            Assert.Equal("500;501", Parcels(head));
            Assert.Equal("501", service.Sql("SELECT current_package_number FROM delivery_carrier_setting WHERE id = @p0", setting));
            Assert.Equal("500;501", service.Sql("SELECT pack_number FROM delivery_custom_delivery_data WHERE id_document_head = @p0", head));
            Assert.True(File.Exists(Path.Combine(service.Folder, "labels", "PPLCZ", "ZEBRA-1", "501.pdf")));
        }

        [Fact]
        public void TheCloseOfDay_ListsTheDaysDpdParcelsInAPdfThatThePrintHistoryShows()
        {
            int head = service.SaleDocument(2, null);
            object setting = service.Sql("SELECT id_delivery_carrier_setting FROM delivery_method WHERE id = (SELECT id_delivery_method FROM document_head WHERE id = @p0)", head);
            service.Call("ManagerApi.svc/document_head/1/" + head);
            Assert.Equal(2, ((string)Parcels(head)).Split(';').Length);

            // The answer is a JSON string, hence the leading quote; its text carries 2, matching
            // the two parcels closed above.
            Assert.StartsWith("\"Zaključenih paketov: 2.", service.Call("ManagerApi.svc/package-delivery-methods/close-work-day", new { Id = setting }));
            // The print history is searched by name prefix and setting id, and must list a file
            // whose name starts with Popis_.
            Assert.Contains("\"file_name\":\"Popis_", service.Call("ManagerMasterDataApi.svc/print-history/files/get?searchText=Popis&deliveryCarrierSettingId=" + setting));
        }

        // A carrier setting added in the Manager with its API token and the token's expiry keeps both.
        [Fact]
        public void ANewCarrierSetting_KeepsItsTokenAndItsExpiry()
        {
            string body, name = "Token " + Guid.NewGuid().ToString("N");
            // Send is used directly because Call would wrap the body in a JSON string literal.
            // Here the object goes as raw JSON and only the status code is checked.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/deliveryCarrierSetting/insert", true, out body, method: "POST",
                json: JsonConvert.SerializeObject(new { Id_delivery_carrier = 1, Name = name, Token = "abc123", Token_expiration_time = "2031-01-31 12:00" })));
            Assert.Equal("abc123", service.Sql("SELECT token FROM delivery_carrier_setting WHERE name = @p0", name));
            // The expiry is expected back as the same text that was sent.
            Assert.Equal("2031-01-31 12:00", service.Sql("SELECT token_expiration_time FROM delivery_carrier_setting WHERE name = @p0", name));
        }
    }
}
