using System;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using WMS.Domain.Android.Response;
using Xunit;

namespace WMS.Tests.WebServiceHost
{
    // The host program on a database of its own (wms_scanner_test) and a free port, as in
    // WebServiceHostTests.cs, asked as the scanner and the Manager ask it.
    public class ScannerWebService : RunningWebService
    {
        public ScannerWebService() : base("wms_scanner_test") { }
        protected ScannerWebService(string database) : base(database) { }

        // With a device id the scanner's headers, without one the Manager's.
        public HttpStatusCode Send(string path, out string body, string deviceId = null, string method = "GET", string json = null)
            => Send(path, true, out body, method: method, json: json, deviceId: deviceId, deviceType: "android");
    }

    // A database of its own (wms_licence_test), whose devices and licence count no other test touches.
    public sealed class TerminalLicenceWebService : ScannerWebService
    {
        public TerminalLicenceWebService() : base("wms_licence_test") { }
    }

    public partial class ScannerHostTests : IClassFixture<ScannerWebService>
    {
        private readonly ScannerWebService service;
        public ScannerHostTests(ScannerWebService service) { this.service = service; }

        // A receive (document type 2) on a location of its own for one product; returns the document's id.
        private int NewReceive(string code, out int product, out int location)
        {
            int setting = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_wms_num, title, wms_mask) OUTPUT INSERTED.id VALUES (@p0, 2, 601, 0, @p0, 'XXXX')", code));
            product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES (@p0, @p0, 1, 1, 701)", code));
            location = Convert.ToInt32(service.Sql("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES (@p0, @p0, @p0, 1, 801, false, 1)", code));
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/request", out body, method: "POST",
                json: "{\"worker_id\":1,\"document_type_id\":2,\"document_erp_setting_id\":" + setting + ",\"id_location_to\":" + location + "}"));
            return Convert.ToInt32(service.Sql("SELECT id FROM document_head WHERE id_document_erp_setting = @p0", setting));
        }

        private HttpStatusCode Book(int head, int product, int location, int amount, out string body)
        {
            return service.Scan("AndroidCommonApi.svc/document_position/position", out body, method: "POST",
                json: "{\"id_document_head\":" + head + ",\"id_product\":" + product + ",\"id_product_type\":1,\"new_amount\":" + amount + ",\"id_location_to\":" + location + ",\"id_worker\":1,\"id_status\":201,\"barcode\":\"x\"}");
        }

        [Fact]
        public void Bookings_AnswerTheIdsOfTheDetailsWritten()
        {
            int product, location, head = NewReceive("BOOK", out product, out location);
            string[] answers = new string[3];
            for (int i = 0; i < 3; i++)
                Assert.Equal(HttpStatusCode.OK, Book(head, product, location, i + 1, out answers[i]));

            for (int i = 0; i < 3; i++)
            {
                object written = service.Sql("SELECT d.id FROM document_position_detail d JOIN document_position p ON p.id = d.id_document_position WHERE p.id_document_head = @p0 AND d.amount = @p1", head, i + 1);
                Assert.Contains("\"id\":" + written + ",", answers[i]);
            }
        }

        [Fact]
        public void PalletFromReceive_HoldsTheReceivedPieces()
        {
            int product, location, head = NewReceive("PALLET", out product, out location);
            string body;
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 4, out body));
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 3, out body));
            string positions = service.Sql("SELECT MIN(id) FROM document_position WHERE id_document_head = @p0", head) + "," + service.Sql("SELECT MAX(id) FROM document_position WHERE id_document_head = @p0", head);

            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/sscc/create/receive", out body, method: "POST",
                json: "{\"sscc\":\"003870000000000017\",\"id_document_head\":" + head + ",\"id_document_position_list\":[" + positions + "],\"id_location\":" + location + "}"));

            Assert.Contains("\"Amount\":4,", body);
            Assert.Equal(7m, Convert.ToDecimal(service.Sql("SELECT SUM(stock.amount) FROM stock JOIN sscc ON sscc.id = stock.id_sscc WHERE sscc.code = @p0 AND stock.id_product = @p1", "003870000000000017", product)));
        }

        // The scanner's positions of a product on a receive each carry the transaction of their last booking.
        [Fact]
        public void ReceivePositionsOfAProduct_CarryTheirLastBooking()
        {
            int product, location, head = NewReceive("LAST", out product, out location);
            string body;
            for (int amount = 1; amount <= 3; amount++)
                Assert.Equal(HttpStatusCode.OK, Book(head, product, location, amount, out body));

            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidReceiveApi.svc/document_head/" + head + "/document_positions_by_product_id?productId=" + product, out body));
            var positions = JsonConvert.DeserializeObject<ResponseDocumentPositionList>(body).documentPositionList;
            Assert.NotEmpty(positions);
            foreach (var position in positions)
                Assert.Equal(Convert.ToInt32(service.Sql("SELECT MAX(idt) FROM document_position_detail WHERE id_document_position = @p0", position.id)), position.document_position_detail_idt);
        }

        // The scanner's note on a document is written once and then changed in the same row.
        [Fact]
        public void DocumentNote_FromTheScanner_IsWrittenOnceAndThenChanged()
        {
            int product, location, head = NewReceive("NOTE", out product, out location);
            string first, second;
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/merge_document_note/" + head + "/1/content?message=late", out first, method: "PATCH"));
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/merge_document_note/" + head + "/1/content?message=box%20damaged", out second, method: "PATCH"));

            Assert.Equal(JsonConvert.DeserializeObject<ResponseNote>(first).id, JsonConvert.DeserializeObject<ResponseNote>(second).id);
            Assert.Equal("box damaged", service.Sql("SELECT message FROM document_note WHERE id_document_head = @p0", head));
        }

        // With the hidden settings off (as seeded), the Manager's export is refused with a note; with
        // RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE on, the closed document is queued for the ERP.
        [Fact]
        public void Export_OfAClosedDocument_IsRefusedWithItsNoteOrQueuedInTransferOut()
        {
            int product, location, head = NewReceive("EXPORT", out product, out location);
            string body;
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 2, out body));
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + head, out body, method: "PATCH"));

            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/exportDocument?documentId=" + head, out body));
            Assert.Equal("Naročilo ni izvoženo zaradi vezave na WMS Naročilo", service.Sql("SELECT message FROM document_export_note WHERE id_document_head = @p0", head));

            service.Sql("UPDATE general_setting_hidden SET int_value = 1 WHERE name = 'RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE'");
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/exportDocument?documentId=" + head, out body));
            object queued = null;
            for (int i = 0; i < 40 && queued == null; i++, Thread.Sleep(250))
                queued = service.Sql("SELECT id_document_head FROM transfer_out WHERE id_document_head = @p0", head);
            Assert.Equal(head, Convert.ToInt32(queued));
        }
    }

    public class TerminalLicenceTests : IClassFixture<TerminalLicenceWebService>
    {
        private readonly TerminalLicenceWebService service;
        public TerminalLicenceTests(TerminalLicenceWebService service) { this.service = service; }

        // Each scanner is registered on its first request and takes one terminal licence
        // (general_setting.licence_count) while the Manager has it switched on.
        [Fact]
        public void ScannerDevices_AreRegisteredAndHeldToTheTerminalLicenceCount()
        {
            const string request = "AndroidCommonApi.svc/get_stock_data_all_serials/1/1/search";
            string body;
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send(request, out body, "device-1"));
            Assert.Contains("\"eCode\":\"BLX_75\"", body);
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send(request, out body, "device-1"));
            Assert.Contains("\"eCode\":\"BLX_74\"", body);
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/deviceLicence/list", out body));
            Assert.Contains("\"Device_id\":\"device-1\",\"Device_type\":\"android\",\"Id\":", body);
            int id = Convert.ToInt32(service.Sql("SELECT id FROM device_licence WHERE device_id = @p0", "device-1"));

            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/settings/generalSettings/updateLicenceCount", out body, method: "POST", json: "{\"Licence_count\":1}"));
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/deviceLicence/update", out body, method: "POST", json: "{\"Id\":" + id + ",\"Name\":\"first\",\"Is_active\":true}"));
            Assert.Equal(HttpStatusCode.OK, service.Send(request, out body, "device-1"));
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send(request, out body, "device-2"));
            Assert.Contains("\"eCode\":\"BLX_75\"", body);

            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/deviceLicence/update", out body, method: "POST", json: "{\"Id\":" + id + ",\"Name\":\"first\",\"Is_active\":false}"));
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send(request, out body, "device-1"));
            Assert.Contains("\"eCode\":\"BLX_74\"", body);
        }
    }
}
