/*
 * Scanner-side tests seed rows straight into the host's database through service.Sql, then call
 * its scanner endpoints through service.Scan and check the HTTP status plus either the answer's
 * JSON or rows the call wrote. NewIssue builds the setup most tests start from: a document
 * setting, a product, a location holding 10 of it, and an order for 5 linked to a new issue head.
 * Later lookups find those rows again by the code it was given. Tests that need a filled issue
 * call AutoConfirm first, and the return test then closes the issue before asking for the return
 * order.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WMS.Tests.WebServiceHost
{
    // An issue's carrier label, a lot's due date and a customer return, as the scanner asks for them.
    public partial class ScannerHostTests
    {
        /// <summary>
        /// Runs a statement and converts its scalar to an int, which for an INSERT with OUTPUT
        /// INSERTED.id is the new row's id; a statement that returns no row gives null, which
        /// Convert turns into 0, while a NULL column gives DBNull and makes Convert throw.
        /// </summary>
        private int Id(string sql, params object[] values) => Convert.ToInt32(service.Sql(sql, values));

        // An issue (document type 1) from W1 with its delivery method, for an order of 5 pieces of a
        // product of its own stocked on a location of its own; returns the document's id.
        private int NewIssue(string code, object deliveryMethod, out int setting)
        {
            // The same code fills every text column the helper writes (setting type and title,
            // product code and name, location code, name and barcode, order and document numbers),
            // so each test must pass a code no other test uses, and later lookups by that code
            // then find exactly these rows; the setting's id goes back through the out parameter
            // for AutoConfirm and for extra orders.
            setting = Id("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_wms_num, last_used_erp_num, title, wms_mask) OUTPUT INSERTED.id VALUES (@p0, 1, 601, 0, 0, @p0, 'XXXX')", code);
            int product = Id("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status, amount_in_pack, amount_in_pack_2) OUTPUT INSERTED.id VALUES (@p0, @p0, 1, 1, 701, 1, 1)", code);
            int location = Id("INSERT INTO location (code, name, barcode, id_location_type, id_status, blockade, id_location_root, id_location_usage_type) OUTPUT INSERTED.id VALUES (@p0, @p0, @p0, 1, 801, false, 1, 1)", code);
            // Stock of 10 against an order of 5, so the issue can be filled completely from this
            // one location.
            service.Sql("INSERT INTO stock (id_product, id_location, amount) VALUES (@p0, @p1, 10)", product, location);
            int order = Id("INSERT INTO picking_head (erp_head, id_document_erp_setting, id_status) OUTPUT INSERTED.id VALUES (@p0, @p1, 1)", code, setting);
            int position = Id("INSERT INTO picking_position (id_picking_head, id_product) OUTPUT INSERTED.id VALUES (@p0, @p1)", order, product);
            service.Sql("INSERT INTO picking_position_detail (id_picking_position, expected_amount) VALUES (@p0, 5)", position);
            // deliveryMethod may be DBNull.Value, which stores the head with no delivery method.
            int head = Id("INSERT INTO document_head (wms_head_number, id_document_erp_setting, id_status, id_location_from, id_delivery_method) OUTPUT INSERTED.id VALUES (@p0, @p1, 101, 1, @p2)", code, setting, deliveryMethod);
            // This link is the only tie between the issue and its order; the tests' queries that
            // go from the document head to its picking position or delivery address run through
            // it.
            service.Sql("INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (@p0, @p1)", head, order);
            return head;
        }

        /// <summary>
        /// Asks the scanner endpoint to confirm the whole issue by itself, with the head and its
        /// setting id in the path; only the status is returned, and the body goes back through the
        /// out parameter.
        /// </summary>
        private HttpStatusCode AutoConfirm(int head, int setting, out string body)
            => service.Scan("AndroidCommonApi.svc/document-head/automatically-confirm/" + head + "/" + setting + "/101/false", out body);

        // With setting 1099 on, an issue to a DHL delivery method that the auto-confirm fills to 100 %
        // gets its parcel number in the background (labels on for its type, setting 3061, to the order's address).
        [Fact]
        public void IssueFilledTo100Percent_With1099On_GetsItsCarrierLabel()
        {
            service.Sql("INSERT INTO printer (name, is_default) VALUES ('ZEBRA-1', 1)");
            // The carrier setting row carries the sender fields; the delivery method created on
            // the next line points at it, and the issue is given that method.
            int carrier = Id("INSERT INTO delivery_carrier_setting (id_delivery_carrier, name, username, senderid, sendername, address, city, postal_code, country) OUTPUT INSERTED.id VALUES (17, 'DHL', 'u', '100', 'Warehouse Ltd', 'Road 1', 'Ljubljana', '1000', 'SI')");
            int setting, head = NewIssue("LABEL", Id("INSERT INTO delivery_method (code, name, id_delivery_carrier_setting, id_status) OUTPUT INSERTED.id VALUES ('DHL', 'DHL', @p0, 1201)", carrier), out setting);
            // Both document settings are switched on for the issue's setting in one insert, with
            // its id bound once as @p0 for both rows.
            service.Sql("INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (@p0, 3061, 1), (@p0, 1099, 1)", setting);
            // The delivery address belongs to the order, not the issue, so it is inserted by
            // selecting the order linked to this head.
            service.Sql("INSERT INTO picking_head_delivery (id_picking_head, name, address, city, postal_code, country_code) SELECT id_picking_head, 'Ana Novak', 'Street 2', 'Maribor', '2000', 'SI' FROM picking_head_link WHERE id_document_head = @p0", head);
            string body;
            Assert.Equal(HttpStatusCode.OK, AutoConfirm(head, setting, out body));

            // ExecuteScalar gives DBNull while courier_package_number is still NULL, so starting
            // from DBNull makes the loop read at least once; it reads up to 40 times, 250 ms
            // apart, about 10 seconds, because the number is filled in after the confirm call has
            // already answered.
            object parcels = DBNull.Value;
            for (int i = 0; i < 40 && parcels is DBNull; i++, Thread.Sleep(250))
                parcels = service.Sql("SELECT courier_package_number FROM document_head WHERE id = @p0", head);
            // A string means the column was filled in time; a column still NULL stays DBNull and a
            // missing row gives null, and both fail here.
            Assert.IsType<string>(parcels);
        }

        // With hard reservations on, another open order's reservation of 8, of which 2 are already issued in
        // two bookings, holds back 6 of the 10 in stock: the issue's 5 pieces get the 4 left.
        [Fact]
        public void IssueList_HoldsBackWhatAnotherOrderStillReserves()
        {
            // The issue's own order asks 5 of the product; the rows below add a second, open order
            // for the same product.
            int setting, head = NewIssue("RESERVED", DBNull.Value, out setting);
            int product = Id("SELECT id FROM product WHERE code = 'RESERVED'");
            int order = Id("INSERT INTO picking_head (erp_head, id_document_erp_setting, id_status) OUTPUT INSERTED.id VALUES ('RESERVED-2', @p0, 101)", setting);
            int position = Id("INSERT INTO picking_position (id_picking_head, id_product) OUTPUT INSERTED.id VALUES (@p0, @p1)", order, product);
            int detail = Id("INSERT INTO picking_position_detail (id_picking_position, expected_amount, hard_reservation) OUTPUT INSERTED.id VALUES (@p0, 8, 8)", position);
            int issued = Id("INSERT INTO document_position (id_document_head, id_product) OUTPUT INSERTED.id VALUES (@p0, @p1)", NewIssue("RESERVED-OUT"), product);
            // Two issued rows of 1 each both point at the reserved detail, so 2 of its 8 count as
            // delivered: 8 − 2 = 6 stay reserved, 10 − 6 = 4 remain free, and the issue asking for
            // 5 can take only 4.
            service.Sql("INSERT INTO document_position_detail (id_document_position, amount, id_picking_position_detail) VALUES (@p0, 1, @p1), (@p0, 1, @p1)", issued, detail);
            // The general setting holds for the whole database, so the finally block turns it back
            // off even when an assertion fails, and later tests run with hard reservations off.
            service.Sql("UPDATE general_setting SET issue_picking_use_hard_reservations = true");
            try
            {
                string body;
                Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidIssuePickingApi.svc/picking_document_head/" + head + "/document_positions_refactored?product_id=&package_date=", out body));
                // Matched as raw text including the trailing comma, so an answer of 40 or 4.5 does
                // not pass.
                Assert.Contains("\"Qty_Allocated_Now\":4,", body);
            }
            finally { service.Sql("UPDATE general_setting SET issue_picking_use_hard_reservations = false"); }
        }

        // An issue's position of an order position planned in two details is listed once.
        [Fact]
        public void IssuePositionsByProduct_OfAnOrderPositionWithTwoDetails_ListItOnce()
        {
            int setting, head = NewIssue("TWODETAILS", DBNull.Value, out setting);
            // The variable order receives the picking position's id, reached through the order
            // linked to this head.
            int order = Id("SELECT pp.id FROM picking_position pp JOIN picking_head_link phl ON phl.id_picking_head = pp.id_picking_head WHERE phl.id_document_head = @p0", head);
            // A second detail of 3 beside the 5 NewIssue wrote gives that one picking position two
            // details.
            service.Sql("INSERT INTO picking_position_detail (id_picking_position, expected_amount) VALUES (@p0, 3)", order);
            // One document position tied to that picking position; a listing that produced a row
            // per detail would show it twice, which Assert.Single rejects.
            service.Sql("INSERT INTO document_position (id_document_head, id_product, id_picking_position) SELECT @p0, id_product, id FROM picking_position WHERE id = @p1", head, order);
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidIssueApi.svc/document_head/" + head + "/document_positions_by_product_id?productId=", out body));
            Assert.Single(JObject.Parse(body)["documentPositionList"]);
        }

        // An order of 3 picked one piece from each of three pallets on its location still expects 3.
        [Fact]
        public void IssueList_OfAnOrderPickedFromThreePallets_ExpectsTheOrderedAmount()
        {
            int setting, head = NewIssue("PALLETS", DBNull.Value, out setting);
            // Both ids are found again by the code NewIssue gave them.
            int product = Id("SELECT id FROM product WHERE code = 'PALLETS'"), location = Id("SELECT id FROM location WHERE code = 'PALLETS'");
            // The product's only order detail, which NewIssue created with 5.
            int detail = Id("SELECT d.id FROM picking_position_detail d JOIN picking_position pp ON pp.id = d.id_picking_position WHERE pp.id_product = @p0", product);
            // The order is cut to 3 and its stock of 10 removed, so the only stock left is the
            // three pallets inserted below.
            service.Sql("UPDATE picking_position_detail SET expected_amount = 3 WHERE id = @p0", detail);
            service.Sql("DELETE FROM stock WHERE id_product = @p0", product);
            // The document position takes its picking position from the detail, tying the issue
            // line to the same order line.
            int position = Id("INSERT INTO document_position (id_document_head, id_product, id_picking_position) OUTPUT INSERTED.id SELECT @p0, @p1, id_picking_position FROM picking_position_detail WHERE id = @p2", head, product, detail);
            // Each pass makes a pallet code, a stock row of 5 on that pallet at the product's
            // location, and a picked detail of 1 taken from that stock row, all pointing at the
            // same order detail: three picked rows against one order detail of 3.
            for (int i = 1; i <= 3; i++)
                service.Sql("INSERT INTO document_position_detail (id_document_position, amount, id_picking_position_detail, id_stock_from) VALUES (@p0, 1, @p1, @p2)", position, detail,
                    Id("INSERT INTO stock (id_product, id_location, amount, id_sscc) OUTPUT INSERTED.id VALUES (@p0, @p1, 5, @p2)", product, location, Id("INSERT INTO sscc (code) OUTPUT INSERTED.id VALUES (@p0)", "PALLETS-" + i)));
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidIssuePickingApi.svc/picking_document_head/" + head + "/false/document_positions?product_id=&package_date=", out body));
            // Single requires the three picked rows to come back as one position, whose expected
            // amount must be the order's 3.
            Assert.Equal(3m, (decimal)JObject.Parse(body)["documentPositionList"].Single()["expected_amount"]);
        }

        // An order of a lot, its picking position navigated to the lot's location, is offered that lot.
        [Fact]
        public void IssuePlaceholder_OfALotOnItsLocation_OffersTheLot()
        {
            int setting, head = NewIssue("LOTPICK", DBNull.Value, out setting);
            int product = Id("SELECT id FROM product WHERE code = 'LOTPICK'"), location = Id("SELECT id FROM location WHERE code = 'LOTPICK'");
            // The product is switched to type 2, the same id_product_type the request below sends.
            service.Sql("UPDATE product SET id_product_type = 2 WHERE id = @p0", product);
            // The new serial's id is created inside the call and bound as @p1, so the product's
            // one stock row at its location carries the lot.
            service.Sql("UPDATE stock SET id_product_serial = @p1 WHERE id_product = @p0", product, Id("INSERT INTO product_serial (id_product, serial) OUTPUT INSERTED.id VALUES (@p0, 'LOTPICK-1')", product));
            string body;
            // The body describes the picking position as the scanner sends it: nothing picked yet
            // (sum_amount 0) and the navigated location set to the lot's location, where the
            // answer must offer that serial.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidIssuePickingApi.svc/picking_position/get_placeholder", out body, method: "POST",
                json: "{\"id_document_head\":" + head + ",\"id_product\":" + product + ",\"expected_amount\":5,\"id_picking_position\":" + Id("SELECT id FROM picking_position WHERE id_product = @p0", product) + ",\"sum_amount\":0,\"id_product_type\":2,\"id_location_navigated\":" + location + ",\"id_worker\":1}"));
            Assert.Contains("\"serial\":\"LOTPICK-1\"", body);
        }

        /// <summary>
        /// A product of type 2 with one serial and a due date; searching by product id and serial
        /// text must answer the due date as a bare date string, with no time part after it.
        /// </summary>
        [Fact]
        public void LotDueDate_IsAnsweredAsTheDate()
        {
            int product = Id("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('LOT', 'LOT', 2, 1, 701)");
            service.Sql("INSERT INTO product_serial (id_product, serial, serial_due_date) VALUES (@p0, 'LOT-A', '2027-06-30')", product);
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/product_serial/due_date/search?product_id=" + product + "&serial=LOT-A", out body));
            Assert.Contains("\"serial_due_date\":\"2027-06-30\"", body);
        }

        // An issue filled and closed on the scanner, returned under a refund setting (document type 100):
        // the return order takes the issue's line, negative, and names the refund setting.
        [Fact]
        public void CustomerReturn_OfAClosedIssue_WritesTheReturnOrder()
        {
            int setting, head = NewIssue("RETURN", DBNull.Value, out setting);
            string body;
            Assert.Equal(HttpStatusCode.OK, AutoConfirm(head, setting, out body));
            // Closing goes by PATCH with the head id in the path, after the confirm has filled all
            // 5 pieces.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + head, out body, method: "PATCH"));
            // The refund setting is of document type 100, made after the issue is closed and
            // passed to the return call by its id.
            int refund = Id("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title) OUTPUT INSERTED.id VALUES ('VRA', 100, 601, 'Return')");

            // The anonymous object is serialized twice, so the request body is a JSON string whose
            // text is the object's JSON.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/refund/create-picking-head", out body, method: "POST",
                json: JsonConvert.SerializeObject(JsonConvert.SerializeObject(new { document_head_id = head, worker_id = 1, document_erp_setting_id = refund }))));
            // The return order is found by the issue it returns and the refund setting it names;
            // its detail must hold the issued 5 as −5.
            Assert.Equal(-5m, Convert.ToDecimal(service.Sql("SELECT d.expected_amount FROM picking_head ph JOIN picking_position pp ON pp.id_picking_head = ph.id JOIN picking_position_detail d ON d.id_picking_position = pp.id WHERE ph.id_document_head_for_refund = @p0 AND ph.id_refund_document_erp_setting = @p1", head, refund)));
        }
    }
}
