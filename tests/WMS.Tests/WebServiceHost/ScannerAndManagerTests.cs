/*
 * Drives a host with its own database through scanner and Manager routes that each touch several
 * tables. The routes cover pallets on issues, closed issues in sales statistics, system log and
 * transfer searches, proof of delivery, route plans, location delete, order processing and
 * location search by lot. Tests seed rows with service.Sql, act through Scan for the scanner or
 * Send for the Manager, and check the answer and, where needed, the tables. All tests share one
 * fixture and database, so each uses codes, locations and pallet numbers of its own.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WMS.Tests.WebServiceHost
{
    // The host program on a database of its own (wms_scanner_manager_test), asked as the scanner and
    // the Manager ask it.
    public sealed class ScannerAndManagerWebService : RunningWebService
    {
        public ScannerAndManagerWebService() : base("wms_scanner_manager_test") { }
    }

    public class ScannerAndManagerTests : IClassFixture<ScannerAndManagerWebService>
    {
        private readonly ScannerAndManagerWebService service;
        public ScannerAndManagerTests(ScannerAndManagerWebService service) { this.service = service; }

        // An issue (document type 1) from the location with 3 pieces of the product booked; returns the document's id.
        private int IssueOfThree(string code, int product, int location)
        {
            // Each call creates a new setting named by the code, so exactly one document head
            // carries it and the lookup after the request finds that document.
            int setting = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_wms_num, title, wms_mask) OUTPUT INSERTED.id VALUES (@p0, 1, 601, 0, @p0, 'XXXX')", code));
            string body;
            // The head is created by the scanner's request route rather than by SQL, so it gets
            // whatever that route sets on it.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/request", out body, method: "POST",
                json: "{\"worker_id\":1,\"document_type_id\":1,\"document_erp_setting_id\":" + setting + ",\"id_location_from\":" + location + "}"));
            int head = Convert.ToInt32(service.Sql("SELECT id FROM document_head WHERE id_document_erp_setting = @p0", setting));
            // Books 3 pieces out of the location onto the new head; the caller must seed the stock
            // they come from.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_position/position", out body, method: "POST",
                json: "{\"id_document_head\":" + head + ",\"id_product\":" + product + ",\"id_product_type\":1,\"new_amount\":3,\"id_location_from\":" + location + ",\"id_worker\":1,\"id_status\":201,\"barcode\":\"x\"}"));
            return head;
        }

        [Fact]
        public void PalletOnIssue_HoldsTheIssuedStock_AndIsRefusedOnAnotherIssue()
        {
            int product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('ISSUE', 'ISSUE', 1, 1, 701)"));
            int location = Convert.ToInt32(service.Sql("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES ('ISSUE', 'ISSUE', 'ISSUE', 1, 801, false, 1)"));
            // Puts 10 pieces on the location, enough for both issues of 3 below.
            service.Sql("INSERT INTO stock (id_product, id_location, amount) VALUES (@p0, @p1, 10)", product, location);
            int first = IssueOfThree("FIRST", product, location), second = IssueOfThree("SECOND", product, location);
            // Both pallet calls post this same pallet code; only the document id appended after it
            // differs.
            string body, pallet = "{\"sscc\":\"003870000000000024\",\"id_document_head\":";

            // The first issue takes the pallet, and its booked pieces must then come from stock
            // rows on that pallet, summing to the 3 booked.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/sscc/create/on-issue", out body, method: "POST", json: pallet + first + "}"));
            Assert.Contains("\"boolVal\":true", body);
            Assert.Equal(3m, Convert.ToDecimal(service.Sql("SELECT SUM(d.amount) FROM document_position_detail d JOIN stock ON stock.id = d.id_stock_from JOIN sscc ON sscc.id = stock.id_sscc WHERE sscc.code = @p0", "003870000000000024")));

            // The same pallet on the second issue must be refused with a server error that carries
            // BLX_120.
            Assert.Equal(HttpStatusCode.InternalServerError, service.Scan("AndroidCommonApi.svc/sscc/create/on-issue", out body, method: "POST", json: pallet + second + "}"));
            Assert.Contains("\"eCode\":\"BLX_120\"", body);
        }

        // Of two issues of 3 pieces, the one closed through the scanner's close route gets its close date, so the
        // dashboard's most sold products count its 3; the one still open has none.
        [Fact]
        public void IssueClosedOnTheScanner_IsCountedAmongTheMostSold()
        {
            int product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('SOLD', 'SOLD', 1, 1, 701)"));
            int location = Convert.ToInt32(service.Sql("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES ('SOLD', 'SOLD', 'SOLD', 1, 801, false, 1)"));
            service.Sql("INSERT INTO stock (id_product, id_location, amount) VALUES (@p0, @p1, 10)", product, location);
            // Both issues take 3 of the 10 pieces, but only the first is closed, so the statistics
            // must show 3 for SOLD, not 6.
            int closed = IssueOfThree("SOLD", product, location), open = IssueOfThree("OPEN", product, location);
            string body;

            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + closed, out body, method: "PATCH"));

            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/dashboard/salesStatistics", true, out body));
            // Single throws unless SOLD appears exactly once among the top sales.
            Assert.Equal(3m, (decimal)JObject.Parse(body)["TopSales"].Single(s => (string)s["ProductCode"] == "SOLD")["SalesAmount"]);
            // The open issue keeps a null close date, and that is why its 3 pieces stay out of the
            // count.
            Assert.Equal(DBNull.Value, service.Sql("SELECT close_date FROM document_head WHERE id = @p0", open));
        }

        // The Manager's system log filtered by a carrier (2, DPD, as seeded) keeps that carrier's messages.
        [Fact]
        public void SystemLog_FilteredByACarrier_KeepsItsMessages()
        {
            // Adds two rows with different carrier prefixes; the filter by courier 2 must keep the
            // first row and drop the second.
            service.Sql("INSERT INTO system_log (level, message, timestamp) VALUES ('Information', 'DPD: parcel 1', GETDATE()), ('Information', 'GLS_SLOVENIJA: parcel 2', GETDATE())");
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/system-logs/search?rowCount=100&courier=2", true, out body));
            Assert.Contains("DPD: parcel 1", body);
            Assert.DoesNotContain("GLS_SLOVENIJA", body);
        }

        /// <summary>
        /// The inbound transfer search matches text inside the stored XML: of the two rows, only
        /// the one whose XML holds T-100 may be found.
        /// </summary>
        [Fact]
        public void TransferSearch_FindsTheTextOfTheExchangedXml()
        {
            // The XML is stored as UTF-8 bytes, so the search has to look inside the decoded
            // content.
            service.Sql("INSERT INTO transfer_in_history (xmldata) VALUES (@p0), (@p1)", Encoding.UTF8.GetBytes("<Document>T-100</Document>"), Encoding.UTF8.GetBytes("<Document>T-200</Document>"));
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/transfer/search?transferType=IN&fromDt=2000-01-01%2000:00:00&srch=T-100", true, out body));
            Assert.Contains("T-100", body);
            Assert.DoesNotContain("T-200", body);
        }

        // A delivery signed on the scanner (its upload with the signature's bytes, status 1009) is
        // listed by the Manager's proof-of-delivery search with its signature, as its document's
        // entry gives it.
        [Fact]
        public void ProofOfDelivery_SignedOnTheScanner_IsListedWithItsSignature()
        {
            // Seeds an existing entry for document 71 on route 71 with signature status 1008. The
            // upload must bring it to 1009, or the search by 1009 below finds nothing.
            service.Sql("INSERT INTO document_head_proof_of_delivery (id_document_head, id_route_plan, signature_status) VALUES (71, 71, 1008)");
            // The body holds the delivery proof with a receiver name and signature text, plus the
            // worker and the event type; it is serialized once more into a JSON string.
            string body, pod = "{\"proofOfDelivery\":{\"documentHeadId\":71,\"routePlanId\":71,\"receiverName\":\"Janez\",\"receiverSignature\":\"AQID\",\"signatureStatus\":1009},\"workerId\":1,\"eventType\":3}";
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/proof-of-delivery/upload", out body, method: "POST", json: JsonConvert.SerializeObject(pod)));

            // Both the search by status and the lookup by document must give back the same
            // signature text that was uploaded.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/proof-of-delivery/get/?signatureStatus=1009", true, out body));
            Assert.Contains("\"Receiver_signature\":\"AQID\"", body);
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/proof-of-delivery/get/document-head/71", true, out body));
            Assert.Contains("\"Receiver_signature\":\"AQID\"", body);
        }

        // A document of the given orders (each a picking order of its own) with 3 pieces booked, on a
        // route plan of its own with them; returns the document's id.
        private int DocumentOnARoute(string code, int orders, out int route, out int[] orderIds)
        {
            // Creates one head with one position and a single detail of 3 pieces, so any sum over
            // this document is 3.
            int head = Convert.ToInt32(service.Sql("INSERT INTO document_head (wms_head_number, id_status) OUTPUT INSERTED.id VALUES (@p0, 101)", code));
            int position = Convert.ToInt32(service.Sql("INSERT INTO document_position (id_document_head) OUTPUT INSERTED.id VALUES (@p0)", head));
            service.Sql("INSERT INTO document_position_detail (id_document_position, amount) VALUES (@p0, 3)", position);
            // Creates a route plan named by the code, plus the document's proof-of-delivery entry
            // that puts the document on that route.
            route = Convert.ToInt32(service.Sql("INSERT INTO route_plan (name, id_status) OUTPUT INSERTED.id VALUES (@p0, 1105)", code));
            service.Sql("INSERT INTO document_head_proof_of_delivery (id_document_head, id_route_plan) VALUES (@p0, @p1)", head, route);
            orderIds = new int[orders];
            for (int i = 0; i < orders; i++)
            {
                // Each order is linked to the document and put on the same route, so the route
                // holds the document and all of its orders.
                orderIds[i] = Convert.ToInt32(service.Sql("INSERT INTO picking_head (erp_head, id_status) OUTPUT INSERTED.id VALUES (@p0, 1)", code + i));
                service.Sql("INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (@p0, @p1)", head, orderIds[i]);
                service.Sql("INSERT INTO picking_head_proof_of_delivery (id_picking_head, id_route_plan) VALUES (@p0, @p1)", orderIds[i], route);
            }
            return head;
        }

        // The driver's scanner lists a route's document, of an order that two workers pick, with its 3 pieces.
        [Fact]
        public void RouteDocument_OfAnOrderOfTwoWorkers_IsListedWithItsAmount()
        {
            int route;
            int[] orders;
            DocumentOnARoute("ROUTE-SUM", 1, out route, out orders);
            // Puts two workers on the same order; the listed sum must still be 3, counting the
            // detail once rather than once per worker row.
            service.Sql("INSERT INTO picking_worker_link (id_picking_head, id_worker) VALUES (@p0, 1), (@p0, 2)", orders[0]);
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/proof-of-delivery/document-heads/" + route, out body));
            Assert.Contains("\"document_sum_amount\":3,", body);
        }

        // A document of two orders taken off its route plan on the scanner takes both orders off with it.
        [Fact]
        public void DocumentOfTwoOrders_TakenOffTheRoute_TakesBothOrdersOff()
        {
            int route;
            int[] orders;
            int head = DocumentOnARoute("ROUTE-OFF", 2, out route, out orders);
            string body;
            // Takes the document off its route; both of the order entries on that route must be
            // gone too, not only the document's.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/proof-of-delivery/delete/document/" + route + "/" + head, out body, method: "PATCH"));
            Assert.Contains("\"boolVal\":true", body);
            Assert.Equal(0, Convert.ToInt32(service.Sql("SELECT COUNT(*) FROM picking_head_proof_of_delivery WHERE id_route_plan = @p0", route)));
        }

        // Locations > delete, as the Locations screen sends it: the warehouse W1 (which holds
        // locations) and a location holding stock are refused and stay; an empty location is deleted.
        [Fact]
        public void LocationDelete_RefusedForALocationInUse_DoneForAnEmptyOne()
        {
            // Creates two child locations of warehouse 1; only the first of them gets stock.
            object used = service.Sql("INSERT INTO location (hierarchy, code, id_location_type, id_status, id_location_root) OUTPUT INSERTED.id VALUES ('/1/72/', 'USED', 1, 801, 1)");
            object empty = service.Sql("INSERT INTO location (hierarchy, code, id_location_type, id_status, id_location_root) OUTPUT INSERTED.id VALUES ('/1/73/', 'EMPTY', 1, 801, 1)");
            service.Sql("INSERT INTO stock (id_location, amount) VALUES (@p0, 1)", used);

            string body;
            // Pairs each id with its expected answer: 1, the seeded warehouse holding locations,
            // and the stocked location are refused with false; the empty one is deleted with true.
            foreach (var (id, deleted) in new[] { (1, "false"), (used, "false"), (empty, "true") })
            {
                // The body is a JSON string holding the ChildId object, which is why it is
                // serialized a second time.
                Assert.Equal(HttpStatusCode.OK, service.Send("ManagerWarehouseApi.svc/location/location/delete", true, out body, method: "POST", json: JsonConvert.SerializeObject("{\"ChildId\":" + id + "}")));
                Assert.Equal(deleted, body);
            }
            // Of the three ids only 1 and the stocked location may remain, so the count is 2.
            Assert.Equal(2, Convert.ToInt32(service.Sql("SELECT COUNT(*) FROM location WHERE id IN (1, @p0, @p1)", used, empty)));
        }

        // Process order, as the Process order dialog sends it, for an order that has no positions:
        // it answers the processing error (BLX_46) and leaves no document behind.
        [Fact]
        public void ProcessOrder_OfAnOrderWithoutPositions_AnswersAnErrorAndMakesNoDocument()
        {
            // Uses a setting of its own, so counting heads with this setting after the call shows
            // whether processing made a document.
            object receive = service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title, wms_mask, last_used_erp_num, last_used_wms_num) OUTPUT INSERTED.id VALUES ('PRE', 2, 601, 'Prevzem', 'PREXXXXXXXX', 0, 0)");
            // An order with no positions at all.
            object order = service.Sql("INSERT INTO picking_head (erp_head) OUTPUT INSERTED.id VALUES ('EMPTY ORDER')");
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/processorderautomatically", true, out body, method: "POST",
                json: "{\"picking_head_id\":" + order + ",\"document_erp_setting_id\":" + receive + ",\"worker_id\":1,\"id_final_location\":1}"));
            // The route answers 200 and carries the error in the body's Code field.
            Assert.Equal("BLX_46", (string)JObject.Parse(body)["Code"]);
            Assert.Equal(0, Convert.ToInt32(service.Sql("SELECT COUNT(*) FROM document_head WHERE id_document_erp_setting = @p0", receive)));
        }

        // The Manager's location search by product code and lot lists the location that holds the
        // lot, with that lot's stock only.
        [Fact]
        public void LocationSearch_ByProductAndLot_ListsTheLocationWithTheLotsStock()
        {
            object product = service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('LOTTED', 'LOTTED', 1, 1, 701)");
            object location = service.Sql("INSERT INTO location (code, name, barcode, id_location_type, id_status, id_location_root) OUTPUT INSERTED.id VALUES ('LOTTED', 'LOTTED', 'LOTTED', 1, 801, 1)");
            object serial = service.Sql("INSERT INTO product_serial (id_product, serial) OUTPUT INSERTED.id VALUES (@p0, 'L-2031')", product);
            // Puts 4 pieces with the lot L-2031 and 3 pieces without a lot, both on the same
            // location.
            service.Sql("INSERT INTO stock (id_product, id_location, id_product_serial, amount) VALUES (@p0, @p1, @p2, 4), (@p0, @p1, NULL, 3)", product, location, serial);

            string body;
            // serialOrLot is L-20, only the start of the lot, so the test expects a match on part
            // of the lot; productCode narrows the search to this product.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerWarehouseApi.svc/location/warehouse/search?searchText=&warehouseOnly=false&floorLocationOnly=false&hideWarehouses=false&productCode=LOTTED&serialOrLot=L-20&emptyStockOnly=false&locationWithStock=false&rowCount=10", true, out body));
            // Single fails if the location is listed more than once, for example once per stock
            // row.
            JToken found = JArray.Parse(body).Single();
            Assert.Equal(Convert.ToInt32(location), (int)found["location_id"]);
            // Only the lot's 4 pieces may count, not the 3 without a lot.
            Assert.Equal(4m, (decimal)found["stock_amount"]);
        }
    }
}
