/*
 * Runs the web service host against a database of its own and checks two flows end to end. In the
 * first, closing a partly picked issue writes an event that the Manager's event list shows and can
 * mark processed. In the second, the product merge route stores serials but refuses a duplicate
 * and an empty one. Each test seeds rows with service.Sql, calls scanner routes through Scan and
 * Manager routes through Send, and then checks the answers and the tables. xUnit builds one
 * fixture per test class, so both tests share one running host and one database.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WMS.Domain.Manager.Internal;
using Xunit;

namespace WMS.Tests.WebServiceHost
{
    // The host program on a database of its own (wms_events_serials_test), asked as the scanner and
    // the Manager ask it.
    public sealed class EventsAndSerialsWebService : RunningWebService
    {
        public EventsAndSerialsWebService() : base("wms_events_serials_test") { }
    }

    public class EventsAndSerialsTests : IClassFixture<EventsAndSerialsWebService>
    {
        private readonly EventsAndSerialsWebService service;
        public EventsAndSerialsTests(EventsAndSerialsWebService service) { this.service = service; }

        // An issue for an order of two lines, one of them picked: the scanner's close logs the order
        // confirmed short (event type 7), which the Manager's Events screen lists as new and marks processed.
        [Fact]
        public void OrderConfirmedShort_IsListedAsNewEventAndMarkedProcessed()
        {
            string body;
            // The issue's ERP setting ties the order and the document together, and the event
            // message names both of their numbers.
            int setting = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title) OUTPUT INSERTED.id VALUES ('IZD', 1, 601, 'Issue')"));
            int order = Convert.ToInt32(service.Sql("INSERT INTO picking_head (erp_head, id_document_erp_setting, id_status) OUTPUT INSERTED.id VALUES ('NAR-7', @p0, 1)", setting));
            int head = Convert.ToInt32(service.Sql("INSERT INTO document_head (wms_head_number, id_document_erp_setting, id_status) OUTPUT INSERTED.id VALUES ('IZD-7', @p0, 101)", setting));
            // Links the document to the order, so the close can compare what the order expected
            // with what this document holds.
            service.Sql("INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (@p0, @p1)", head, order);
            // Creates two order lines of 5 each and picks only the first in full, which gives 5 of
            // 10 expected pieces; the message reports this as 50%.
            for (int line = 0; line < 2; line++)
            {
                int product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES (@p0, @p0, 1, 1, 701)", "EV-" + line));
                int position = Convert.ToInt32(service.Sql("INSERT INTO picking_position (id_picking_head, id_product) OUTPUT INSERTED.id VALUES (@p0, @p1)", order, product));
                service.Sql("INSERT INTO picking_position_detail (id_picking_position, expected_amount) VALUES (@p0, 5)", position);
                if (line == 0)
                {
                    int picked = Convert.ToInt32(service.Sql("INSERT INTO document_position (id_document_head, id_product, id_picking_position) OUTPUT INSERTED.id VALUES (@p0, @p1, @p2)", head, product, position));
                    service.Sql("INSERT INTO document_position_detail (id_document_position, amount) VALUES (@p0, 5)", picked);
                }
            }

            // The event list is read only after the scanner's close route has run on the document.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + head, out body, method: "PATCH"));

            // Filters the unprocessed events (901) of type 7. Assert.Single then requires exactly
            // one such event, so another unprocessed event of that type in the shared database
            // would fail the test.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/getEventLogList?statusUnprocessed=901&typeIncomplete=7&rowCount=1000", true, out body));
            JObject shortOrder = Assert.Single(JArray.Parse(body).Children<JObject>());
            Assert.Contains("50% pri ERP dokumentu: NAR-7, WMS dokumentu: IZD-7", (string)shortOrder["Message"]);
            // The processing route takes a JSON array of event ids and answers true; after it, the
            // unprocessed count must be 0.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/processEventLog", true, out body, method: "POST", json: "[" + shortOrder["Id"] + "]"));
            Assert.Equal("true", body);
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/unprocessedeventlogcount", true, out body));
            Assert.Equal("0", body);
        }

        // The Manager's product screen saves serials: two different ones are stored, the same serial
        // again for the product is refused (BLX_5), and so is a serial row with no serial (BLX_95).
        [Fact]
        public void ProductSerials_TakeEachSerialOncePerProduct()
        {
            int id = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('SN-PRODUCT', 'SN-PRODUCT', 3, 1, 701)"));
            // Mirrors the row just inserted, so the merged product carries the same id and fields.
            var product = new Product { product_id = id, code = "SN-PRODUCT", name = "SN-PRODUCT", product_type_id = 3, id_bookkeeping_type = 1, id_status = 701 };
            // Builds one merge request with the given serials, each due a year ahead, and no
            // deletions, posts it, and returns the raw answer.
            Func<string[], string> save = serials =>
            {
                var combined = new ProductSerialCombined { product = product, productSerialList = new List<ProductSerial>(), deletedProductSerialIdList = new List<int>() };
                foreach (string serial in serials)
                    combined.productSerialList.Add(new ProductSerial { Id_product = id, Serial = serial, SerialDueDate = DateTime.Today.AddYears(1) });
                string body;
                // The payload is serialized twice, so the body is a JSON string whose text is the
                // object's JSON.
                service.Send("ManagerMasterDataApi.svc/product/merge", true, out body, method: "POST", json: JsonConvert.SerializeObject(JsonConvert.SerializeObject(combined)));
                return body;
            };

            // SN-1 and SN-2 are new, so the answer holds the product; SN-1 again is refused with
            // BLX_5, and a null serial with BLX_95.
            Assert.Contains("\"product_id\":" + id, save(new[] { "SN-1", "SN-2" }));
            Assert.Contains("\"eCode\":\"BLX_5\"", save(new[] { "SN-1" }));
            Assert.Contains("\"eCode\":\"BLX_95\"", save(new string[] { null }));
            // Only the two serials of the first call are stored, which means the refused calls
            // added no row.
            Assert.Equal(2L, Convert.ToInt64(service.Sql("SELECT COUNT(*) FROM product_serial WHERE id_product = @p0", id)));
        }
    }
}
