/*
 * End-to-end tests that drive the running web host over HTTP, as the scanner (Scan, or Send with a
 * device id) and as the Manager (Send without one), and check the effect directly in the database
 * through Sql. Each test class gets one shared xUnit class fixture, so all its tests run against
 * the same host and database; tests therefore seed their own products, locations and ERP settings
 * under distinct codes and find their rows through freshly inserted ids. The helpers build on each
 * other: NewReceive opens a receive, Book posts a booking on it, ReceivedPallet combines them with
 * a pallet and a close, and NewIssue with IssuePallet takes such a pallet back out. The licence
 * tests use a separate fixture and database, so that device registrations and the licence count
 * they change stay out of the scanner tests' data.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WMS.Domain.Android.Response;
using Xunit;

namespace WMS.Tests.WebServiceHost
{
    // The host program on a database of its own (wms_scanner_test) and a free port, as in
    // WebServiceHostTests.cs, asked as the scanner and the Manager ask it.
    public class ScannerWebService : RunningWebService
    {
        /// <summary>
        /// Used by xUnit as the fixture of ScannerHostTests; every test in that class shares this
        /// one host and its database.
        /// </summary>
        public ScannerWebService() : base("wms_scanner_test") { }
        /// <summary>
        /// Lets a derived fixture run the same host on another database, as
        /// TerminalLicenceWebService does.
        /// </summary>
        protected ScannerWebService(string database) : base(database) { }

        // With a device id the scanner's headers, without one the Manager's.
        public HttpStatusCode Send(string path, out string body, string deviceId = null, string method = "GET", string json = null)
            => Send(path, true, out body, method: method, json: json, deviceId: deviceId, deviceType: "android");
    }

    // A database of its own (wms_licence_test), whose devices and licence count no other test touches.
    public sealed class TerminalLicenceWebService : ScannerWebService
    {
        /// <summary>
        /// Changes only the database name; the HTTP helpers are inherited unchanged.
        /// </summary>
        public TerminalLicenceWebService() : base("wms_licence_test") { }
    }

    public partial class ScannerHostTests : IClassFixture<ScannerWebService>
    {
        /// <summary>
        /// The one fixture instance xUnit hands to every test of this class, so rows written by one
        /// test stay visible to the others.
        /// </summary>
        private readonly ScannerWebService service;
        public ScannerHostTests(ScannerWebService service) { this.service = service; }

        // A receive (document type 2) on a location of its own for one product; returns the document's id.
        private int NewReceive(string code, out int product, out int location)
        {
            // Each call inserts a new ERP setting, so the head looked up by this setting at the
            // end can only be the one the request below creates. The code serves as both ERP
            // document type and title.
            int setting = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_wms_num, title, wms_mask) OUTPUT INSERTED.id VALUES (@p0, 2, 601, 0, @p0, 'XXXX')", code));
            // The product and the location share the caller's code, which keeps them apart from
            // every other test's rows in the shared database.
            product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES (@p0, @p0, 1, 1, 701)", code));
            // id_location_root 1 places the new location under location 1, the warehouse NewIssue
            // calls W1.
            location = Convert.ToInt32(service.Sql("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES (@p0, @p0, @p0, 1, 801, false, 1)", code));
            string body;
            // The scanner opens the receive itself instead of the test inserting it, so the host's
            // own head creation runs; the new location is the receive's target.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/request", out body, method: "POST",
                json: "{\"worker_id\":1,\"document_type_id\":2,\"document_erp_setting_id\":" + setting + ",\"id_location_to\":" + location + "}"));
            // The head's id comes from the database, not from the response body, and is matched by
            // the setting that was created fresh above.
            return Convert.ToInt32(service.Sql("SELECT id FROM document_head WHERE id_document_erp_setting = @p0", setting));
        }

        /// <summary>
        /// Posts one scanner booking of the given amount onto the receive, always as worker 1 with
        /// status 201 and barcode "x". The status code is returned so each caller can assert it.
        /// </summary>
        private HttpStatusCode Book(int head, int product, int location, int amount, out string body)
        {
            // The JSON is built by concatenation, so head, product, location and amount go in as
            // bare numbers.
            return service.Scan("AndroidCommonApi.svc/document_position/position", out body, method: "POST",
                json: "{\"id_document_head\":" + head + ",\"id_product\":" + product + ",\"id_product_type\":1,\"new_amount\":" + amount + ",\"id_location_to\":" + location + ",\"id_worker\":1,\"id_status\":201,\"barcode\":\"x\"}");
        }

        // A pallet received with the amount of a product of its own, on a receive that is then closed; returns the product.
        private int ReceivedPallet(string code, string sscc, int amount)
        {
            // A new receive per pallet, so the position read below belongs only to this single
            // booking.
            int product, location, head = NewReceive(code, out product, out location);
            string body;
            // A single booking, so the SELECT of position ids below finds exactly one row and the
            // list holds one id.
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, amount, out body));
            // Creates the pallet from that position on the receive's location, so the booked
            // pieces become the pallet's stock.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/sscc/create/receive", out body, method: "POST",
                json: "{\"sscc\":\"" + sscc + "\",\"id_document_head\":" + head + ",\"id_document_position_list\":[" + service.Sql("SELECT id FROM document_position WHERE id_document_head = @p0", head) + "],\"id_location\":" + location + "}"));
            // The receive is closed after the pallet exists, which leaves the pallet on stock for
            // an issue to take out.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + head, out body, method: "PATCH"));
            return product;
        }

        // An issue (document type 1) from the warehouse W1; returns the document's id.
        private int NewIssue(string code)
        {
            // Document type 1 with the same fresh-setting pattern as NewReceive, so the head
            // lookup below matches only this issue.
            int setting = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_wms_num, title, wms_mask) OUTPUT INSERTED.id VALUES (@p0, 1, 601, 0, @p0, 'XXXX')", code));
            string body;
            // The issue takes stock from location 1 (W1), the root under which NewReceive puts its
            // locations.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/request", out body, method: "POST",
                json: "{\"worker_id\":1,\"document_type_id\":1,\"document_erp_setting_id\":" + setting + ",\"id_location_from\":1}"));
            return Convert.ToInt32(service.Sql("SELECT id FROM document_head WHERE id_document_erp_setting = @p0", setting));
        }

        /// <summary>
        /// The route picks the endpoint (issue, issue-refactored or issue-refactored-async) and
        /// reverse sets reverse_action. Every call permits amounts beyond the ordered ones and
        /// adding positions.
        /// </summary>
        private HttpStatusCode IssuePallet(string route, int issue, string sscc, bool reverse, out string body)
        {
            // The pallet goes in by its code, not by id, the way a scanner sends it.
            return service.Scan("AndroidCommonApi.svc/sscc/" + route, out body, method: "POST",
                json: "{\"reverse_action\":" + (reverse ? "true" : "false") + ",\"sscc\":\"" + sscc + "\",\"id_document_head\":" + issue + ",\"id_doc_type\":1,\"allow_more_than_ordered\":true,\"enable_add_position\":true}");
        }

        [Fact]
        public void Bookings_AnswerTheIdsOfTheDetailsWritten()
        {
            // Only the receive and the product are needed here; the bookings go to the receive's
            // own location.
            int product, location, head = NewReceive("BOOK", out product, out location);
            string[] answers = new string[3];
            // Amounts 1, 2 and 3 differ from one another, so the amount identifies which booking
            // each detail row came from.
            for (int i = 0; i < 3; i++)
                Assert.Equal(HttpStatusCode.OK, Book(head, product, location, i + 1, out answers[i]));

            for (int i = 0; i < 3; i++)
            {
                // The detail is matched by its head and its distinct amount; for i = 1 that is the
                // detail whose amount is 2.
                object written = service.Sql("SELECT d.id FROM document_position_detail d JOIN document_position p ON p.id = d.id_document_position WHERE p.id_document_head = @p0 AND d.amount = @p1", head, i + 1);
                // The trailing comma keeps a detail id of 12 from matching an answer that carries
                // 123.
                Assert.Contains("\"id\":" + written + ",", answers[i]);
            }
        }

        [Fact]
        public void PalletFromReceive_HoldsTheReceivedPieces()
        {
            // Bookings of 4 and 3 on the same product and location.
            int product, location, head = NewReceive("PALLET", out product, out location);
            string body;
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 4, out body));
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 3, out body));
            // The smallest and the largest position id are both passed, so the pallet is built
            // from every position of the two bookings.
            string positions = service.Sql("SELECT MIN(id) FROM document_position WHERE id_document_head = @p0", head) + "," + service.Sql("SELECT MAX(id) FROM document_position WHERE id_document_head = @p0", head);

            // The list is passed as "min,max" inside the JSON array.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/sscc/create/receive", out body, method: "POST",
                json: "{\"sscc\":\"003870000000000017\",\"id_document_head\":" + head + ",\"id_document_position_list\":[" + positions + "],\"id_location\":" + location + "}"));

            // The response lists the pieces by booking, so one entry shows the first booking's 4.
            Assert.Contains("\"Amount\":4,", body);
            // The pallet's stock must add up to 4 + 3 = 7, the two bookings together, for this
            // product on this SSCC.
            Assert.Equal(7m, Convert.ToDecimal(service.Sql("SELECT SUM(stock.amount) FROM stock JOIN sscc ON sscc.id = stock.id_sscc WHERE sscc.code = @p0 AND stock.id_product = @p1", "003870000000000017", product)));
        }

        // The scanner's positions of a product on a receive each carry the transaction of their last booking.
        [Fact]
        public void ReceivePositionsOfAProduct_CarryTheirLastBooking()
        {
            // Three bookings of the same product, so a position may hold several details and only
            // the latest should count.
            int product, location, head = NewReceive("LAST", out product, out location);
            string body;
            for (int amount = 1; amount <= 3; amount++)
                Assert.Equal(HttpStatusCode.OK, Book(head, product, location, amount, out body));

            // The product filter goes in the query string while the receive's id is a path
            // segment.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidReceiveApi.svc/document_head/" + head + "/document_positions_by_product_id?productId=" + product, out body));
            var positions = JsonConvert.DeserializeObject<ResponseDocumentPositionList>(body).documentPositionList;
            // NotEmpty comes first, because an empty list would pass the loop below without
            // checking anything.
            Assert.NotEmpty(positions);
            // A position's last booking is taken to be the greatest idt among its details.
            foreach (var position in positions)
                Assert.Equal(Convert.ToInt32(service.Sql("SELECT MAX(idt) FROM document_position_detail WHERE id_document_position = @p0", position.id)), position.document_position_detail_idt);
        }

        // An order of 10 received on two receipts, 4 and 2: the second receipt's list expects the 10 once.
        [Fact]
        public void ReceiveList_OfAnOrderOnTwoReceipts_ExpectsItsAmountOnce()
        {
            // The ERP setting, product, order and receipts are inserted directly, bypassing the
            // host, so the test controls exactly how the order is linked to the receipts.
            int setting = Id("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title, wms_mask) OUTPUT INSERTED.id VALUES ('TWORECEIPTS', 2, 601, 'TWORECEIPTS', 'XXXX')");
            int product = Id("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('TWORECEIPTS', 'TWORECEIPTS', 1, 1, 701)");
            // The order's status is 1; its one position expects 10 pieces (the detail below).
            int order = Id("INSERT INTO picking_head (erp_head, id_document_erp_setting, id_status) OUTPUT INSERTED.id VALUES ('TWORECEIPTS', @p0, 1)", setting);
            int position = Id("INSERT INTO picking_position (id_picking_head, id_product) OUTPUT INSERTED.id VALUES (@p0, @p1)", order, product);
            service.Sql("INSERT INTO picking_position_detail (id_picking_position, expected_amount) VALUES (@p0, 10)", position);
            // After the loop, head holds the second receipt, the one whose list is asked for.
            int head = 0;
            foreach (int amount in new[] { 4, 2 })
            {
                // Each pass writes a receipt head, links it to the same order through
                // picking_head_link, and puts a position tied to the order's picking position on
                // it carrying that pass's amount.
                head = Id("INSERT INTO document_head (wms_head_number, id_document_erp_setting, id_status, id_location_to) OUTPUT INSERTED.id VALUES ('TWORECEIPTS', @p0, 101, 1)", setting);
                service.Sql("INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (@p0, @p1)", head, order);
                // The inner Id creates the document position and returns its id, which the outer
                // insert uses for the detail of 4, then 2.
                service.Sql("INSERT INTO document_position_detail (id_document_position, amount) VALUES (@p0, @p1)", Id("INSERT INTO document_position (id_document_head, id_product, id_picking_position) OUTPUT INSERTED.id VALUES (@p0, @p1, @p2)", head, product, position), amount);
            }
            string body;
            // The product_id query value is left empty on purpose, so all positions come back
            // unfiltered.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidReceivePickingApi.svc/picking_document_head/" + head + "/false/false/document_positions?product_id=", out body));
            // Assert.Single fails if the order's position shows up once per linked receipt; the
            // value must be the ordered 10, not 20.
            Assert.Equal(10m, (decimal)Assert.Single(JObject.Parse(body)["documentPositionList"])["expected_amount"]);
        }

        // The scanner's note on a document is written once and then changed in the same row.
        [Fact]
        public void DocumentNote_FromTheScanner_IsWrittenOnceAndThenChanged()
        {
            // Only the head is needed; the receive provides a real document for the note to attach
            // to.
            int product, location, head = NewReceive("NOTE", out product, out location);
            string first, second;
            // The message travels in the query string; box%20damaged in the second call is decoded
            // by the host into "box damaged".
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/merge_document_note/" + head + "/1/content?message=late", out first, method: "PATCH"));
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/merge_document_note/" + head + "/1/content?message=box%20damaged", out second, method: "PATCH"));

            // Equal note ids in the two answers show that the second PATCH updated the first note
            // instead of adding another.
            Assert.Equal(JsonConvert.DeserializeObject<ResponseNote>(first).id, JsonConvert.DeserializeObject<ResponseNote>(second).id);
            // The stored text must be the second message.
            Assert.Equal("box damaged", service.Sql("SELECT message FROM document_note WHERE id_document_head = @p0", head));
        }

        // With the hidden settings off (as seeded), the Manager's export is refused with a note; with
        // RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE on, the closed document is queued for the ERP.
        [Fact]
        public void Export_OfAClosedDocument_IsRefusedWithItsNoteOrQueuedInTransferOut()
        {
            // The document is booked and closed first, so the export below has a closed document
            // with one position.
            int product, location, head = NewReceive("EXPORT", out product, out location);
            string body;
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 2, out body));
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + head, out body, method: "PATCH"));

            // With the settings as seeded, the export answers OK but writes its refusal note to
            // document_export_note instead of queuing the document.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/exportDocument?documentId=" + head, out body));
            // The expected note is the exact text the host stores for this refusal.
            Assert.Equal("Naročilo ni izvoženo zaradi vezave na WMS Naročilo", service.Sql("SELECT message FROM document_export_note WHERE id_document_head = @p0", head));

            // The hidden setting is updated directly in the shared database and stays on for every
            // test that runs after this one.
            service.Sql("UPDATE general_setting_hidden SET int_value = 1 WHERE name = 'RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE'");
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/exportDocument?documentId=" + head, out body));
            // The transfer_out row may appear only after the export has answered, so it is polled.
            object queued = null;
            // Up to 40 attempts with 250 ms between them, about 10 s in all; Sql's null for "no
            // row" keeps the loop going.
            for (int i = 0; i < 40 && queued == null; i++, Thread.Sleep(250))
                queued = service.Sql("SELECT id_document_head FROM transfer_out WHERE id_document_head = @p0", head);
            // A null here, meaning the row never showed up, fails the conversion or the
            // comparison.
            Assert.Equal(head, Convert.ToInt32(queued));
        }

        // Full inventories of a warehouse of its own, made as the Manager makes them, list its stock, and the
        // multi-warehouse one both warehouses'; two of them counted on the scanner and confirmed each set the
        // stock to the count and log the amount before it.
        [Fact]
        public void FullInventories_ListTheStock_AndEachConfirmLogsThePriorAmount()
        {
            // Document type 4 is used for the inventory setting here and in the zero-count test.
            int product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('INV', 'INV', 1, 1, 701)"));
            int setting = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_wms_num, last_used_erp_num, title, wms_mask) OUTPUT INSERTED.id VALUES ('INV', 4, 601, 0, 0, 'INV', 'XXXX')"));
            int[] warehouses = new int[2], bins = new int[2];
            // Two warehouses, each with one bin under it, so per-warehouse and multi-warehouse
            // inventories can be told apart.
            for (int i = 0; i < 2; i++)
            {
                warehouses[i] = Convert.ToInt32(service.Sql("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade) OUTPUT INSERTED.id VALUES (@p0, @p0, @p0, 1, 801, false)", "INV-W" + i));
                bins[i] = Convert.ToInt32(service.Sql("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES (@p0, @p0, @p0, 1, 801, false, @p1)", "INV-B" + i, warehouses[i]));
                // 6 - 4 * i places 6 pieces in bin 0 and 2 pieces in bin 1.
                service.Sql("INSERT INTO stock (id_product, id_location, amount) VALUES (@p0, @p1, @p2)", product, bins[i], 6 - 4 * i);
            }
            // head is an unfinished JSON object, without its closing brace, that each request
            // below completes with its own fields; it always names warehouse 0.
            string body, head = "{\"Id_worker\":1,\"Id_document_erp_setting\":" + setting + ",\"Id_location\":" + warehouses[0];
            // The multi-warehouse inventory lists both warehouses as parents; it is only created
            // and checked, never counted or confirmed.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/inventory/new", out body, method: "POST", json: head + ",\"Is_multiple_warehouse_inventory\":true,\"LocationsList\":[{\"ParentId\":" + warehouses[0] + "},{\"ParentId\":" + warehouses[1] + "}]}"));
            // A history note per bin, code and amount: bin 0 with 6, bin 1 with 2.
            Assert.Contains("\"History_note\":\"INV-B0:6;\"", body);
            Assert.Contains("\"History_note\":\"INV-B1:2;\"", body);

            // Two rounds, each one a new full inventory of warehouse 0 that is counted and
            // confirmed.
            foreach (int count in new[] { 5, 3 })
            {
                Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/inventory/new", out body, method: "POST", json: head + ",\"Is_full_inventory\":true}"));
                // The expected amount is the current stock: 6 in the first round, then 5, which is
                // what the first round's count set.
                Assert.Contains("\"Expected_amount\":" + (count == 5 ? 6 : 5) + ",", body);
                // The new inventory's id is read from the Manager's response.
                string inventory = JObject.Parse(body)["Id"].ToString();
                // The count is booked on bin 0 alone, with the round's amount of 5 or 3.
                Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidInventoryApi.svc/inventory_position/position", out body, method: "POST",
                    json: "{\"id_inventory_head\":" + inventory + ",\"id_product\":" + product + ",\"new_amount\":" + count + ",\"id_location\":" + bins[0] + ",\"id_worker\":1,\"id_status\":201,\"barcode\":\"x\"}"));
                // Confirming the inventory writes the counted amount to stock; the host answers
                // with the literal true.
                Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/inventory_head/" + inventory + "/transfer_inventory_to_stock", out body));
                Assert.Equal("true", body);
            }
            // After both rounds, bin 0 holds the last count.
            Assert.Equal(3m, Convert.ToDecimal(service.Sql("SELECT amount FROM stock WHERE id_location = @p0", bins[0])));
            // The log stores the amount each confirm replaced, 6 then 5, so its sum for bin 0 is
            // 11.
            Assert.Equal(11m, Convert.ToDecimal(service.Sql("SELECT SUM(amount) FROM stock_log WHERE id_location = @p0", bins[0])));
        }

        // Two linked inventories confirmed together, each with a pallet counted where no stock row was: each
        // pallet gets a stock row of its own with its count.
        [Fact]
        public void LinkedInventories_PutEachFoundPalletOnItsOwnStockRow()
        {
            // The product and location are new, so no stock row exists for either before the
            // confirm.
            int product = Id("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('INV-PAL', 'INV-PAL', 1, 1, 701)");
            int location = Id("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES ('INV-PAL', 'INV-PAL', 'INV-PAL', 1, 801, false, 1)");
            int[] heads = new int[2], pallets = new int[2];
            for (int i = 0; i < 2; i++)
            {
                // Both inventory heads are inserted directly with status 101 on location 1.
                heads[i] = Id("INSERT INTO inventory_head (id_status, id_location) OUTPUT INSERTED.id VALUES (101, 1)");
                // Codes end in 0 and 1, giving two distinct pallets with status 1301.
                pallets[i] = Id("INSERT INTO sscc (code, id_status) OUTPUT INSERTED.id VALUES (@p0, 1301)", "00387000000000006" + i);
                int position = Id("INSERT INTO inventory_position (id_inventory_head, id_product) OUTPUT INSERTED.id VALUES (@p0, @p1)", heads[i], product);
                // 2 + 3 * i counts 2 pieces on the first pallet and 5 on the second, both on the
                // same location.
                service.Sql("INSERT INTO inventory_position_detail (id_inventory_position, id_location, id_sscc, amount) VALUES (@p0, @p1, @p2, @p3)", position, location, pallets[i], 2 + 3 * i);
            }
            // Links the second inventory to the first, so confirming the first confirms both.
            service.Sql("INSERT INTO inventory_head_link (id_inventory_head, id_inventory_head_link) VALUES (@p0, @p1)", heads[0], heads[1]);
            string body;
            // Only heads[0] is confirmed; the second pallet's stock can only come from the link.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/inventory_head/" + heads[0] + "/transfer_inventory_to_stock", out body));
            Assert.Equal("true", body);

            // Each pallet's stock row is looked up by product and SSCC and must carry that
            // pallet's count, 2 and 5, not a shared total.
            for (int i = 0; i < 2; i++)
                Assert.Equal(2m + 3 * i, Convert.ToDecimal(service.Sql("SELECT amount FROM stock WHERE id_product = @p0 AND id_sscc = @p1", product, pallets[i])));
        }

        // A received pallet is issued whole, the issue reversed (the pallet active with its pieces again), issued
        // again in the background (its job reported done), and the issue's close leaves it issued (1309) and no
        // longer editable.
        [Fact]
        public void PalletIssue_IsReversedAndClosedAsIssued()
        {
            const string sscc = "003870000000000031";
            // The pallet enters stock with 6 pieces from its own closed receive; the issue is a
            // separate document.
            int product = ReceivedPallet("PAL-ISSUE", sscc, 6), issue = NewIssue("PAL-ISSUE-OUT");
            // Two reusable queries: the pallet's status by its code and the product's total stock.
            string body, pallet = "SELECT id_status FROM sscc WHERE code = @p0", stock = "SELECT SUM(amount) FROM stock WHERE id_product = @p0";
            // Issuing the whole pallet leaves none of the product on stock.
            Assert.Equal(HttpStatusCode.OK, IssuePallet("issue", issue, sscc, false, out body));
            Assert.Equal(0m, Convert.ToDecimal(service.Sql(stock, product)));
            // The reverse goes through the issue-refactored route and must put all 6 pieces back.
            Assert.Equal(HttpStatusCode.OK, IssuePallet("issue-refactored", issue, sscc, true, out body));
            Assert.Equal(6m, Convert.ToDecimal(service.Sql(stock, product)));
            // 1301 is the status the pallet had before it was issued.
            Assert.Equal(1301, Convert.ToInt32(service.Sql(pallet, sscc)));

            // The asynchronous route answers with a job id, not with the finished issue.
            Assert.Equal(HttpStatusCode.OK, IssuePallet("issue-refactored-async", issue, sscc, false, out body));
            string job = "AndroidCommonApi.svc/sscc/issue-job-status/" + JObject.Parse(body)["jobId"];
            // Polls the job's status up to 40 times, 250 ms apart, until the answer contains
            // statusCode 2; the loop also ends after the last try, and the assert below then
            // fails.
            for (int i = 0; i < 40 && !body.Contains("\"statusCode\":2"); i++, Thread.Sleep(250))
                Assert.Equal(HttpStatusCode.OK, service.Scan(job, out body));
            Assert.Contains("\"progressPercent\":100", body);
            // Closing the issue is what moves the pallet into its final status.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + issue, out body, method: "PATCH"));
            Assert.Equal(0m, Convert.ToDecimal(service.Sql(stock, product)));
            // 1309 is the issued status named in the comment above.
            Assert.Equal(1309, Convert.ToInt32(service.Sql(pallet, sscc)));
            // The issued pallet's row stays with editable false.
            Assert.False(Convert.ToBoolean(service.Sql("SELECT editable FROM sscc WHERE code = @p0", sscc)));
        }

        // An issued pallet's label (reuse period 0, as seeded) is used for a new pallet on a new receive.
        [Fact]
        public void PalletLabel_OfAnIssuedPallet_IsUsedForANewPallet()
        {
            const string sscc = "003870000000000048";
            // The label's first pallet: 4 pieces, received and then issued and closed by the steps
            // below.
            ReceivedPallet("LABEL-FIRST", sscc, 4);
            int issue = NewIssue("LABEL-OUT");
            string body;
            Assert.Equal(HttpStatusCode.OK, IssuePallet("issue", issue, sscc, false, out body));
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + issue, out body, method: "PATCH"));

            // The same SSCC code is received again for a new product, which only works if the
            // issued label can be reused.
            int product = ReceivedPallet("LABEL-AGAIN", sscc, 3);
            // Only the new product's stock on a pallet with this code in status 1301 is counted,
            // so the first, issued pallet is left out.
            Assert.Equal(3m, Convert.ToDecimal(service.Sql("SELECT SUM(stock.amount) FROM stock JOIN sscc ON sscc.id = stock.id_sscc WHERE sscc.code = @p0 AND sscc.id_status = 1301 AND stock.id_product = @p1", sscc, product)));
        }

        // The scanner's "what is this code" lookup answers a location's barcode, a product's barcode, and neither.
        [Fact]
        public void ProductOrLocationLookup_AnswersTheLocationOrTheProduct()
        {
            // The product can be found only through its barcode row; its code differs from the
            // scanned value.
            int product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('LOOKUP', 'LOOKUP', 1, 1, 701)"));
            service.Sql("INSERT INTO product_barcode (id_product, barcode) VALUES (@p0, '3830000000507')", product);
            // The location's code, name and barcode are all the same value, and that value is what
            // gets scanned.
            service.Sql("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) VALUES ('LOOKUP-LB1', 'LOOKUP-LB1', 'LOOKUP-LB1', 1, 801, false, 1)");
            // The scanned value goes in the content query parameter.
            string body, search = "AndroidCommonApi.svc/scann/product_or_location/search?content=";
            Assert.Equal(HttpStatusCode.OK, service.Scan(search + "LOOKUP-LB1", out body));
            Assert.Contains("\"location_barcode\":\"LOOKUP-LB1\"", body);
            Assert.Equal(HttpStatusCode.OK, service.Scan(search + "3830000000507", out body));
            // The trailing comma keeps this match to exactly this product id.
            Assert.Contains("\"id_product\":" + product + ",", body);
            Assert.Equal(HttpStatusCode.OK, service.Scan(search + "LOOKUP-NONE", out body));
            // A value that is neither a location nor a product barcode still answers OK, with
            // scanned_object 0.
            Assert.Contains("\"scanned_object\":0", body);
        }

        // A pallet of two products (mixed pallets allowed by the receive's setting) is mixed, a pallet of one is not.
        [Fact]
        public void MixedPallet_IsToldFromAPalletOfOneProduct()
        {
            int product, location, head = NewReceive("MIXED", out product, out location);
            // Setting type 1084 with value 1 is written for this receive's own ERP setting, chosen
            // through its head, so only this receive allows mixed pallets.
            service.Sql("INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) SELECT id_document_erp_setting, 1084, 1 FROM document_head WHERE id = @p0", head);
            // A second product on the same receive, so the pallet can hold two products.
            int other = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('MIXED-2', 'MIXED-2', 1, 1, 701)"));
            string body;
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 4, out body));
            Assert.Equal(HttpStatusCode.OK, Book(head, other, location, 3, out body));
            // As in PalletFromReceive, the smallest and the largest position id, here one per
            // product, make up the pallet.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/sscc/create/receive", out body, method: "POST",
                json: "{\"sscc\":\"003870000000000055\",\"id_document_head\":" + head + ",\"id_document_position_list\":[" + service.Sql("SELECT MIN(id) FROM document_position WHERE id_document_head = @p0", head) + "," + service.Sql("SELECT MAX(id) FROM document_position WHERE id_document_head = @p0", head) + "],\"id_location\":" + location + "}"));
            // A single-product pallet on a receive of its own, used as the non-mixed case.
            ReceivedPallet("MIXED-ONE", "003870000000000062", 5);

            // Both checks pass the first receive's head, even for the pallet that was received on
            // the other receive.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/sscc/is-mixed?sscc_code=003870000000000055&id_document_head=" + head, out body));
            Assert.Equal("true", body);
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/sscc/is-mixed?sscc_code=003870000000000062&id_document_head=" + head, out body));
            Assert.Equal("false", body);
        }

        // The scanner's next order reserves the first order listed; one reserved by another worker between the list
        // and the reservation is refused by the reservation's key, and the scanner is given the order after it.
        [Fact]
        public void NextOrder_ReservedMeanwhile_GivesTheOrderAfterIt()
        {
            // Document type 31 is the order setting that the issue setting is linked to below.
            int orders = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title) OUTPUT INSERTED.id VALUES ('NEXT-ORDER', 31, 601, 'NEXT-ORDER')"));
            int issues = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title) OUTPUT INSERTED.id VALUES ('NEXT-ISSUE', 1, 601, 'NEXT-ISSUE')"));
            service.Sql("INSERT INTO picking_erp_setting_link (id_document_erp_setting, id_picking_erp_setting) VALUES (@p0, @p1)", issues, orders);
            // One statement inserts three orders in the order NEXT-1, NEXT-2, NEXT-3; first gets
            // the id returned first, and the test treats it as NEXT-1's.
            int first = Convert.ToInt32(service.Sql("INSERT INTO picking_head (erp_head, id_document_erp_setting, id_status) OUTPUT INSERTED.id VALUES ('NEXT-1', @p0, 101), ('NEXT-2', @p0, 101), ('NEXT-3', @p0, 101)", orders));
            // A separate connection plays the other worker; its transaction holds the reservation
            // table until it commits.
            using (var connection = new Npgsql.NpgsqlConnection(service.ConnectionString))
            {
                connection.Open();
                var otherWorker = connection.BeginTransaction();
                // In EXCLUSIVE mode the table can still be read but not written, so the scanner's
                // reservation insert waits for this transaction.
                new Npgsql.NpgsqlCommand("LOCK TABLE picking_head_next_order IN EXCLUSIVE MODE", connection, otherWorker).ExecuteNonQuery();
                string body = null;
                // The request runs on another thread because it blocks on the lock held here.
                var next = Task.Run(() => service.Scan("AndroidCommonApi.svc/pickingdocument/0/10/search?content=&id_document_head=-1&id_document_erp_setting=" + issues
                    + "&id_location_from=&id_location_to=&search_also_by_item=false&next_order_button_pressed=true", out body));
                // Waits, up to 100 times 100 ms, until PostgreSQL shows a session of this database
                // waiting on a lock with a query on picking_head_next_order, meaning the scanner
                // has already listed and is waiting to reserve.
                for (int i = 0; i < 100 && service.Sql("SELECT pid FROM pg_stat_activity WHERE datname = current_database() AND wait_event_type = 'Lock' AND query LIKE '%picking_head_next_order%'") == null; i++)
                    Thread.Sleep(100);
                // The other worker reserves NEXT-1 inside the transaction that still holds the
                // lock.
                new Npgsql.NpgsqlCommand("INSERT INTO picking_head_next_order (id_picking_head) VALUES (" + first + ")", connection, otherWorker).ExecuteNonQuery();
                // The commit releases the lock, so the scanner's waiting insert for NEXT-1 now
                // hits the reservation key.
                otherWorker.Commit();

                // Result waits for the request to finish.
                Assert.Equal(HttpStatusCode.OK, next.Result);
                // After the refusal the scanner receives the next order, and the answer must name
                // neither the reserved order nor the one after it.
                Assert.Contains("\"erp_head\":\"NEXT-2\"", body);
                Assert.DoesNotContain("NEXT-1", body);
                Assert.DoesNotContain("NEXT-3", body);
            }
        }

        // A pallet received from two bookings and moved whole on a warehouse move holds its pieces once at the new location.
        [Fact]
        public void PalletOfTwoBookings_MovedWhole_HoldsItsPiecesOnceAtTheTarget()
        {
            const string sscc = "003870000000000079";
            int product, location, head = NewReceive("PAL-MOVE", out product, out location);
            string body;
            // Two bookings, 4 and 3, build the pallet; the receive is closed before the move.
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 4, out body));
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 3, out body));
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/sscc/create/receive", out body, method: "POST",
                json: "{\"sscc\":\"" + sscc + "\",\"id_document_head\":" + head + ",\"id_document_position_list\":[" + service.Sql("SELECT MIN(id) FROM document_position WHERE id_document_head = @p0", head) + "," + service.Sql("SELECT MAX(id) FROM document_position WHERE id_document_head = @p0", head) + "],\"id_location\":" + location + "}"));
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + head, out body, method: "PATCH"));

            // Document type 3 is the warehouse move, within location 1 (both source and
            // destination).
            int setting = Id("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_wms_num, title, wms_mask) OUTPUT INSERTED.id VALUES ('PAL-MOVE-M', 3, 601, 0, 'PAL-MOVE-M', 'XXXX')");
            // The target is a new location, so any stock found there came from the move.
            int target = Id("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES ('PAL-MOVE-T', 'PAL-MOVE-T', 'PAL-MOVE-T', 1, 801, false, 1)");
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/request", out body, method: "POST",
                json: "{\"worker_id\":1,\"document_type_id\":3,\"document_erp_setting_id\":" + setting + ",\"id_location_from\":1,\"id_location_to\":1}"));
            int move = Id("SELECT id FROM document_head WHERE id_document_erp_setting = @p0", setting);
            // The pallet is moved whole by its code to the target.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/sscc/move", out body, method: "POST",
                json: "{\"sscc\":\"" + sscc + "\",\"id_document_head\":" + move + ",\"id_location_to\":" + target + ",\"id_doc_type\":3,\"reverse_action\":false,\"id_source_warehouse\":1,\"id_destination_warehouse\":1}"));

            // The target must hold 4 + 3 = 7; counting the pallet's pieces once per booking would
            // give more.
            Assert.Equal(7m, Convert.ToDecimal(service.Sql("SELECT SUM(amount) FROM stock WHERE id_location = @p0", target)));
        }

        // Of an inventory position counted on two locations, a count set to 0 on one removes that count alone.
        [Fact]
        public void InventoryCountSetToZero_OnOneOfTwoLocations_KeepsThePositionWithTheOther()
        {
            // The warehouse and both bins are new, so the inventory starts with no counts.
            int product = Id("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('INV-ZERO', 'INV-ZERO', 1, 1, 701)");
            int setting = Id("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_wms_num, last_used_erp_num, title, wms_mask) OUTPUT INSERTED.id VALUES ('INV-ZERO', 4, 601, 0, 0, 'INV-ZERO', 'XXXX')");
            int warehouse = Id("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade) OUTPUT INSERTED.id VALUES ('INV-ZERO-W', 'INV-ZERO-W', 'INV-ZERO-W', 1, 801, false)");
            int[] bins = new int[2];
            for (int i = 0; i < 2; i++)
                bins[i] = Id("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES (@p0, @p0, @p0, 1, 801, false, @p1)", "INV-ZERO-B" + i, warehouse);
            string body, scan = "AndroidInventoryApi.svc/inventory_position/position";
            // The inventory is created by the Manager for the whole warehouse, without the
            // full-inventory flag.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/inventory/new", out body, method: "POST", json: "{\"Id_worker\":1,\"Id_document_erp_setting\":" + setting + ",\"Id_location\":" + warehouse + "}"));
            // Fields shared by every count, beginning with a comma; each request puts its own
            // amount, location and ids in front.
            string count = ",\"id_inventory_head\":" + JObject.Parse(body)["Id"] + ",\"id_product\":" + product + ",\"id_worker\":1,\"id_status\":201,\"barcode\":\"x\"";
            // The first count, 3 on bin 0, creates the position; its answer gives the position id
            // and the id of this detail.
            Assert.Equal(HttpStatusCode.OK, service.Scan(scan, out body, method: "POST", json: "{\"new_amount\":3,\"id_location\":" + bins[0] + count + "}"));
            string position = JObject.Parse(body)["id_inventory_position"].ToString(), detail = JObject.Parse(body)["id"].ToString();
            // Passing the position id adds a count of 2 on bin 1 to the same position.
            Assert.Equal(HttpStatusCode.OK, service.Scan(scan, out body, method: "POST", json: "{\"id\":" + position + ",\"new_amount\":2,\"id_location\":" + bins[1] + count + "}"));

            // A count of 0 on bin 0 that names the first detail removes that detail alone.
            Assert.Equal(HttpStatusCode.OK, service.Scan(scan, out body, method: "POST", json: "{\"id\":" + position + ",\"document_position_detail_id\":" + detail + ",\"new_amount\":0,\"id_location\":" + bins[0] + count + "}"));
            // The answer to the zero count carries id -2.
            Assert.Contains("\"id\":-2,", body);
            // Only bin 1's 2 pieces are left on the position; COALESCE turns an empty sum into 0,
            // so a deleted position gives 0 instead of null.
            Assert.Equal(2m, Convert.ToDecimal(service.Sql("SELECT COALESCE(SUM(d.amount), 0) FROM inventory_position p JOIN inventory_position_detail d ON d.id_inventory_position = p.id WHERE p.id = @p0", Convert.ToInt32(position))));
        }

        // The lists of a receive against orders (its positions, and its booking history) answer for a receive on a
        // location with no warehouse root above it.
        [Fact]
        public void ReceivePickingLists_OfAReceiveOnALocationWithoutRoot_AreAnswered()
        {
            // The receive, its product and its location come from NewReceive; the location's
            // id_location_root is 1.
            int product, location, head = NewReceive("NO-ROOT", out product, out location);
            string body;
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 2, out body));
            // The positions list filters by the product, while the booking history is asked for
            // with an empty product_id.
            foreach (string list in new[] { "false/document_positions?product_id=" + product, "document_positions_action_history?product_id=" })
            {
                // Both lists share the path up to the head's id and a false segment; each entry
                // adds the rest of its own path.
                Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidReceivePickingApi.svc/picking_document_head/" + head + "/false/" + list, out body));
                // Each list must contain the booked product.
                Assert.Contains("\"product_id\":" + product + ",", body);
            }
        }

        // A batch of stock taken into the scanner's transfer buffer is answered as done once it is saved.
        [Fact]
        public void BatchStockTransfer_OfStockOnHand_IsAnsweredAsDone()
        {
            int product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('BATCH-MOVE', 'BATCH-MOVE', 1, 1, 701)"));
            int location = Convert.ToInt32(service.Sql("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES ('BATCH-MOVE', 'BATCH-MOVE', 'BATCH-MOVE', 1, 801, false, 1)"));
            // Five pieces on hand at the new location, so a transfer of 2 is covered.
            service.Sql("INSERT INTO stock (id_product, id_location, amount) VALUES (@p0, @p1, 5)", product, location);
            string body;
            // One item in the batch, taking 2 of the 5 pieces.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidStockTransferApi.svc/CreateNewBatchStockTransfer", out body, method: "POST",
                json: "{\"requestStockTransferList\":[{\"id_product\":" + product + ",\"id_location\":" + location + ",\"new_amount\":2,\"id_worker\":1}]}"));

            // A single stock_transfer row for the product shows the batch was saved once.
            Assert.Equal(1, Convert.ToInt32(service.Sql("SELECT COUNT(*) FROM stock_transfer WHERE id_product = @p0", product)));
            // Then the answer must be true.
            Assert.True(JsonConvert.DeserializeObject<ResponseBoolean>(body).boolVal);
        }

        // The scanner's list of a document type's documents gives each document the amount booked on it.
        [Fact]
        public void DocumentList_GivesTheAmountBookedOnEachDocument()
        {
            // The new receive is the only document of its ERP setting, so the list holds exactly
            // one entry.
            int product, location, head = NewReceive("LIST-SUM", out product, out location);
            string body;
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 2, out body));
            Assert.Equal(HttpStatusCode.OK, Book(head, product, location, 3, out body));
            // The list is chosen by the ERP setting of this receive, read back from its head;
            // document_head_id is left empty.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_heads/1/" + service.Sql("SELECT id_document_erp_setting FROM document_head WHERE id = @p0", head) + "?document_head_id=", out body));

            var documents = JsonConvert.DeserializeObject<ResponseDocumentHeadList>(body).documentHeadList;
            Assert.Single(documents);
            // The booked amount is 2 + 3 = 5.
            Assert.Equal(5m, documents[0].document_sum_amount);
        }

        // The scanner's positions of an order each carry the order as their head and the last booking of the
        // document positions picked from them (the second position's picked first).
        [Fact]
        public void OrderPositions_CarryTheirOrderAndTheLastBookingPickedFromThem()
        {
            // Order, positions and document are inserted directly, with product 1 and no ERP
            // setting on the document.
            int order = Convert.ToInt32(service.Sql("INSERT INTO picking_head (erp_head, id_status) OUTPUT INSERTED.id VALUES ('ORDER-LAST', 1)"));
            int first = Convert.ToInt32(service.Sql("INSERT INTO picking_position (id_picking_head, id_product) OUTPUT INSERTED.id VALUES (@p0, 1)", order));
            int second = Convert.ToInt32(service.Sql("INSERT INTO picking_position (id_picking_head, id_product) OUTPUT INSERTED.id VALUES (@p0, 1)", order));
            int head = Convert.ToInt32(service.Sql("INSERT INTO document_head (wms_head_number, id_status) OUTPUT INSERTED.id VALUES ('ORDER-LAST', 101)"));
            // The second order position is picked first, so an answer in insertion order would
            // pair the positions wrongly.
            foreach (int position in new[] { second, first })
            {
                int picked = Convert.ToInt32(service.Sql("INSERT INTO document_position (id_document_head, id_product, id_picking_position) OUTPUT INSERTED.id VALUES (@p0, 1, @p1)", head, position));
                // Each detail's idt is 90000 plus the id of the order position it was picked from,
                // so every expected value follows from that position's own id.
                service.Sql("INSERT INTO document_position_detail (id_document_position, amount, idt) VALUES (@p0, 2, @p1)", picked, 90000 + position);
            }
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/order/" + order + "/document-positions-by-product-id?productId=", out body));

            var positions = JsonConvert.DeserializeObject<ResponsePickingPositionList>(body).pickingPositionList;
            // Exactly the two order positions must come back, whatever their order.
            Assert.Equal(2, positions.Count);
            foreach (var position in positions)
            {
                Assert.Equal(order, position.document_head_id);
                // Each position must carry the idt built from its own id; for an order position
                // with id 41 that is 90041.
                Assert.Equal(90000 + position.id, position.document_position_detail_idt);
            }
        }
    }

    /// <summary>
    /// Runs on its own database, so the devices and the licence count changed here are not seen by
    /// the scanner tests.
    /// </summary>
    public class TerminalLicenceTests : IClassFixture<TerminalLicenceWebService>
    {
        /// <summary>
        /// One fixture for this class; the steps of the single test depend on one another in order.
        /// </summary>
        private readonly TerminalLicenceWebService service;
        public TerminalLicenceTests(TerminalLicenceWebService service) { this.service = service; }

        // Each scanner is registered on its first request and takes one terminal licence
        // (general_setting.licence_count) while the Manager has it switched on.
        [Fact]
        public void ScannerDevices_AreRegisteredAndHeldToTheTerminalLicenceCount()
        {
            // Any scanner request works here; this is the one sent by every device below.
            const string request = "AndroidCommonApi.svc/get_stock_data_all_serials/1/1/search";
            string body;
            // A new device's first request answers 500 with BLX_75, and the same device's second
            // one with BLX_74.
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send(request, out body, "device-1"));
            Assert.Contains("\"eCode\":\"BLX_75\"", body);
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send(request, out body, "device-1"));
            Assert.Contains("\"eCode\":\"BLX_74\"", body);
            // By now the device is in the Manager's list, registered under its id with type
            // android.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/deviceLicence/list", out body));
            Assert.Contains("\"Device_id\":\"device-1\",\"Device_type\":\"android\",\"Id\":", body);
            // The device's row id, needed to switch its licence on and off below.
            int id = Convert.ToInt32(service.Sql("SELECT id FROM device_licence WHERE device_id = @p0", "device-1"));

            // Sets the licence count to 1 before the device is activated.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/settings/generalSettings/updateLicenceCount", out body, method: "POST", json: "{\"Licence_count\":1}"));
            // Activates device-1 so that it uses the one licence.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/deviceLicence/update", out body, method: "POST", json: "{\"Id\":" + id + ",\"Name\":\"first\",\"Is_active\":true}"));
            Assert.Equal(HttpStatusCode.OK, service.Send(request, out body, "device-1"));
            // Once device-1 holds the only licence, a second device is refused with BLX_75.
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send(request, out body, "device-2"));
            Assert.Contains("\"eCode\":\"BLX_75\"", body);

            // Deactivates device-1 in the same way it was activated.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/deviceLicence/update", out body, method: "POST", json: "{\"Id\":" + id + ",\"Name\":\"first\",\"Is_active\":false}"));
            // A deactivated device answers BLX_74 again.
            Assert.Equal(HttpStatusCode.InternalServerError, service.Send(request, out body, "device-1"));
            Assert.Contains("\"eCode\":\"BLX_74\"", body);
        }
    }
}
