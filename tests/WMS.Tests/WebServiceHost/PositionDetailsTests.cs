/*
 * Checks, on a host with its own database, that the details of a position whose product has no
 * pack amount can be read back. The test seeds a product, a receive setting and a document head
 * with SQL, then books 3 pieces through the scanner's position route. It finds the position row
 * that booking created and reads that position's details through the issue API's details route.
 */
using System;
using System.Net;
using Xunit;

namespace WMS.Tests.WebServiceHost
{
    // The host program on a database of its own (wms_position_details_test), as in WebServiceHostTests.cs.
    public sealed class PositionDetailsWebService : RunningWebService
    {
        public PositionDetailsWebService() : base("wms_position_details_test") { }
    }

    public class PositionDetailsTests : IClassFixture<PositionDetailsWebService>
    {
        private readonly PositionDetailsWebService service;
        public PositionDetailsTests(PositionDetailsWebService service) { this.service = service; }

        // A receipt's booking of a product with no pack amount, its details read back as the Manager's
        // position editor reads them.
        [Fact]
        public void DocumentPositionDetails_OfAProductWithoutPackAmount_AreAnswered()
        {
            // The insert sets no pack amount column, which is the case under test.
            int product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('DET', 'DET', 1, 1, 701)"));
            object setting = service.Sql("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title, wms_mask) OUTPUT INSERTED.id VALUES ('DET', 2, 601, 'DET', 'XXXX')");
            int head = Convert.ToInt32(service.Sql("INSERT INTO document_head (id_document_erp_setting, id_status, wms_head_number, id_location_to, insert_date) OUTPUT INSERTED.id VALUES (@p0, 101, 'DET1', 1, now())", setting));
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("AndroidCommonApi.svc/document_position/position", true, out body, method: "POST",
                json: "{\"id_document_head\":" + head + ",\"id_product\":" + product + ",\"new_amount\":3,\"id_location_to\":1,\"id_worker\":1,\"id_status\":201}"));
            // The document has only the one booked position, so the query finds a single id.
            object position = service.Sql("SELECT id FROM document_position WHERE id_document_head = @p0", head);

            Assert.Equal(HttpStatusCode.OK, service.Send("AndroidIssueApi.svc/document_position/" + position + "/document_position_details", true, out body));
            // The trailing comma keeps 3 from also matching a value such as 30.
            Assert.Contains("\"detail_amount\":3,", body);
        }
    }
}
