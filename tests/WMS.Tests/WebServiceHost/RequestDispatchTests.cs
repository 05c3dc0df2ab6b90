using System;
using System.Net;
using Xunit;

namespace WMS.Tests.WebServiceHost
{
    // What the host bridges of Mono's WCF (WMS.WebService/Host/MonoHttp.cs), on the same running host.
    public partial class WebServiceHostTests
    {
        [Fact]
        public void Request_ReachesTheOperationOfItsMethodWithLiteralSegmentsFirstInAnyCase()
        {
            string body;
            // GetUserLockSetting, not GetDocumentHeads (document_heads/{worker_id}/{document_erp_setting_id})
            Assert.Equal(HttpStatusCode.InternalServerError, service.Scan("AndroidCommonApi.svc/document_heads/user_lock_setting/999", out body));
            Assert.Contains("\"eCode\":\"BLX_88\"", body);
            // ConfirmPickingHead (PATCH), not getOrderDocumentList (GET) of the same template
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/order/1/999", out body, method: "PATCH"));
            Assert.Contains("\"boolVal\":true", body);
            // product/search as the Manager's product search spells it
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/Product/search?id_status=1", true, out body));
        }

        // ImportPicking loads its import setting as picking_import_setting/{id}; the template ends in a slash.
        [Fact]
        public void Request_WithoutTheTemplatesClosingSlash_ReachesItsOperation()
        {
            int setting = Convert.ToInt32(service.Sql("INSERT INTO picking_import_setting (name, delimiter, start_with_row) OUTPUT INSERTED.id VALUES ('CSV cargo', ';', 2)"));
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/picking_import_setting/" + setting, true, out body));
            Assert.Contains("\"name\":\"CSV cargo\"", body);
        }

        [Fact]
        public void UnreadableRequest_Answers400WithItsError_AndTheHostStaysUp()
        {
            string body;
            Assert.Equal(HttpStatusCode.BadRequest, service.Send("ManagerApi.svc/exportDocument?documentId=", true, out body));
            Assert.Contains("\"eCode\":\"Input string was not in a correct format.\"", body);
            foreach (string json in new[] { "{\"full_name\":\"Admin\"}", "{full_name" })
                Assert.Equal(HttpStatusCode.BadRequest, service.Send("ManagerApi.svc/worker/insert", true, out body, method: "POST", json: json));
            Assert.Equal(HttpStatusCode.OK, service.Send("AndroidCommonApi.svc/ping", false, out body));
            Assert.Equal("true", body);
        }

        // MergeCustomer reads its customer as JSON from the query, escaped (a value cut at = or & would not parse).
        [Fact]
        public void QueryValue_WithEncodedEquals_ArrivesWhole()
        {
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/customer/merge?customer=" + Uri.EscapeDataString("{\"name\":\"A=B&C\"}"), true, out body));
            Assert.Equal("A=B&C", service.Sql("SELECT name FROM customer WHERE name LIKE 'A=%'"));
        }
    }
}
