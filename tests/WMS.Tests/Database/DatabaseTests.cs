/*
 * Runs the web service's host end to end against a seeded database. Each test inserts its own rows
 * with direct SQL through Sql, passing values in order as @p0, @p1 and reading new ids back from
 * OUTPUT INSERTED.id. It then calls the endpoints as the scanner (Scan) or the Manager (Send)
 * would, and checks both the answers and the rows the service left behind. One SeededWebService
 * serves every test in the class, so rows from one test stay visible to the others. For that
 * reason each test uses its own codes and reads back only by the ids it inserted.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using WMS.Tests.WebServiceHost;
using Xunit;

namespace WMS.Tests.Database
{
    // The web service's host program on a database of its own made by create.sh (as in
    // WebServiceHost/WebServiceHostTests.cs); the tests call it as the Manager and the scanner do.
    public sealed class SeededWebService : RunningWebService
    {
        public SeededWebService() : base("wms_database_test") { }

        // The routing row's headers, the Manager's user agent.
        public HttpStatusCode Send(string path, out string body, string json = null)
            => Send(path, true, out body, method: json != null ? "POST" : "GET", json: json);
    }

    /// <summary>
    /// xUnit builds one SeededWebService for the class and hands the same instance to each test's
    /// constructor, so the host and its database start once for all these tests.
    /// </summary>
    public class DatabaseTests : IClassFixture<SeededWebService>
    {
        private readonly SeededWebService service;
        public DatabaseTests(SeededWebService service) { this.service = service; }

        [Fact]
        public void ScannerPinLogin_SeededWorker_GetsTheAdminPermissions()
        {
            string body;
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/worker/1234", out body));
            Assert.Contains("\"full_name\":\"Admin\"", body);
            // Contains matches the serialized row character for character, so every value,
            // including the empty string_value, must match, and the properties must come in this
            // order, which is alphabetical.
            Assert.Contains("{\"bit_value\":true,\"decimal_value\":0,\"id\":26,\"id_permission_type\":31,\"id_worker_group\":1,\"int_value\":0,\"string_value\":\"\"}", body);
        }

        // An issue of 3 pieces booked off a shelf of 10, closed from the Manager and then reversed.
        [Fact]
        public void Storno_OfAClosedIssue_PutsTheStockBack()
        {
            int product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('ST-1', 'Storno product', 3, 1, 701)"));
            int shelf = Convert.ToInt32(service.Sql("INSERT INTO location (hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES ('/1/9/', 'ST-L', 'ST-L', 'ST-L', 1, 801, false, 1)"));
            // The stock row holds 7, which is the 10 less the 3 the issue's detail takes from it,
            // so booking those 3 back must give 10.
            int stock = Convert.ToInt32(service.Sql("INSERT INTO stock (id_product, id_location, amount) OUTPUT INSERTED.id VALUES (@p0, @p1, 7)", product, shelf));
            int setting = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (id_document_type, id_status, title, wms_mask, last_used_wms_num) OUTPUT INSERTED.id VALUES (1, 601, 'Issue', 'ST-XXXX', 0)"));
            int head = Convert.ToInt32(service.Sql("INSERT INTO document_head (id_document_erp_setting, wms_head_number, id_status, id_location_from) OUTPUT INSERTED.id VALUES (@p0, 'ST-0000', 101, 1)", setting));
            int position = Convert.ToInt32(service.Sql("INSERT INTO document_position (id_document_head, id_product, id_status) OUTPUT INSERTED.id VALUES (@p0, @p1, 201)", head, product));
            service.Sql("INSERT INTO document_position_detail (id_document_position, amount, id_stock_from, id_worker) VALUES (@p0, 3, @p1, 1)", position, stock);

            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/document_head/1/" + head, out body));
            Assert.Equal("true", body);
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/create_document_reversal/1/" + head + "/", out body));
            // The reversal answers the id of a new document, which must be newer than the reversed
            // one.
            Assert.True(int.Parse(body) > head);
            // The SUM runs over all of the product's stock rows, so the check holds whether the 3
            // go back onto the old row or onto a new one: 7 + 3 = 10.
            Assert.Equal(10m, Convert.ToDecimal(service.Sql("SELECT SUM(amount) FROM stock WHERE id_product = @p0", product)));
        }

        // The ERP side's queue: imports answer their ids; an exported document is counted, handed
        // out once (the empty queue then hands out nothing) and then found in the Manager's transfer log.
        [Fact]
        public void TransferQueue_ImportsAnswerTheirIds_AndAnExportIsHandedOutToTheLog()
        {
            string first, second, count, xml, log;
            // The body is a JSON string holding the Base64 of the UTF-8 XML, and the answer is the
            // new entry's id, also quoted.
            service.Send("ExternalApi.svc/ImportStrXmlDocumentToKomunikatorV2", out first, "\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes("<in>1</in>")) + "\"");
            service.Send("ExternalApi.svc/ImportStrXmlDocumentToKomunikatorV2", out second, "\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes("<in>2</in>")) + "\"");
            // Two imports in a row must get consecutive ids, such as 41 then 42; the quotes are
            // trimmed before parsing.
            Assert.Equal(int.Parse(first.Trim('"')) + 1, int.Parse(second.Trim('"')));

            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/transfer/edit", out xml, "{\"TransferType\":\"OUT\",\"Xml\":\"<out>queued</out>\"}"));
            service.Send("ExternalApi.svc/CountXmlDocumentInTransferOut", out count);
            // The queue may still hold documents from other tests, so the count decides how many
            // exports to take. Each export is decoded back from Base64, and the queued XML must be
            // among them.
            var handedOut = Enumerable.Range(0, int.Parse(count.Trim('"'))).Select(i =>
            {
                Assert.Equal(HttpStatusCode.OK, service.Send("ExternalApi.svc/ExportStrXmlDocumentToErp", out xml));
                return Encoding.UTF8.GetString(Convert.FromBase64String(xml.Trim('"')));
            }).ToList();
            Assert.Contains("<out>queued</out>", handedOut);
            service.Send("ExternalApi.svc/CountXmlDocumentInTransferOut", out count);
            // After exactly count exports the queue is empty, and the count comes back as a quoted
            // 0.
            Assert.Equal("\"0\"", count);
            Assert.Equal(HttpStatusCode.OK, service.Send("ExternalApi.svc/ExportStrXmlDocumentToErp", out xml));
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerMasterDataApi.svc/transfer/search?transferType=OUT&fromDt=2000-01-01&toDt=&transferId=&srch=", out log));
            // The log's JSON escapes the slash of </out> as \/, which is what the doubled
            // backslash in the literal spells out.
            Assert.Contains("\"Xml\":\"<out>queued<\\/out>\"", log);
        }

        // Picking delegation: two orders of 4 and 8 share a stock of 10; saving the list bulk-copies
        // the heads' flags (bool) into picking_head_confirmed's integer columns.
        [Fact]
        public void PickingDelegation_ListsTheAvailableStock_AndSavesIt()
        {
            int product = Convert.ToInt32(service.Sql("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES ('PD-1', 'Delegated product', 3, 1, 701)"));
            int shelf = Convert.ToInt32(service.Sql("INSERT INTO location (hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) OUTPUT INSERTED.id VALUES ('/1/8/', 'PD-L', 'PD-L', 'PD-L', 1, 801, false, 1)"));
            service.Sql("INSERT INTO stock (id_product, id_location, amount) VALUES (@p0, @p1, 10)", product, shelf);
            int setting = Convert.ToInt32(service.Sql("INSERT INTO document_erp_setting (id_document_type, id_status, title, wms_mask, last_used_wms_num) OUTPUT INSERTED.id VALUES (30, 601, 'Order', 'PD-XXXX', 0)"));
            var heads = new[] { 4, 8 }.Select((amount, i) =>
            {
                // Each order is dated i - 2 days from now. The 4-piece order is two days back and
                // the 8-piece order one day back, so the 4-piece order is the older.
                int head = Convert.ToInt32(service.Sql("INSERT INTO picking_head (id_status, id_document_erp_setting, id_location_from, confirmed, allow_partial, erp_head, erp_insert_date) OUTPUT INSERTED.id VALUES (101, @p0, 1, 0, 0, 'PD', @p1)", setting, DateTime.Now.AddDays(i - 2)));
                int position = Convert.ToInt32(service.Sql("INSERT INTO picking_position (id_picking_head, id_product, confirmed, allow_partial) OUTPUT INSERTED.id VALUES (@p0, @p1, 0, 0)", head, product));
                service.Sql("INSERT INTO picking_position_detail (id_picking_position, expected_amount, ordered_amount, available_amount) VALUES (@p0, @p1, @p1, 0)", position, amount);
                return head;
            }).ToList();

            string list, saved;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/pickingdocuments/foravailablestock?id_warehouse=1&documentErpSettingsId=[" + setting + "]&id_department=&returnUnconfirmed=true", out list));
            var orders = Newtonsoft.Json.Linq.JArray.Parse(list).Select(o => o["pickingHead"]).ToList();
            // The stock of 10 is shared out in order. The older order is covered in full with 4,
            // and the newer one gets the 6 that are left instead of its 8.
            Assert.Equal(new[] { 4m, 6m }, orders.Select(h => (decimal)h["documentPositionList"][0]["PositionDetailsDataList"][0]["Available_amount"]));
            // The orders array is turned into text and that text is serialized again, so the body
            // is a JSON string holding the JSON array.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/pickingdocuments/updateavailablestock", out saved, Newtonsoft.Json.JsonConvert.SerializeObject(new Newtonsoft.Json.Linq.JArray(orders).ToString())));
            Assert.Equal("true", saved);
            // The fully covered order is saved as confirmed (1), while the part-covered one, with
            // allow_partial 0, stays 0.
            Assert.Equal(1, Convert.ToInt32(service.Sql("SELECT confirmed FROM picking_head WHERE id = @p0", heads[0])));
            Assert.Equal(0, Convert.ToInt32(service.Sql("SELECT confirmed FROM picking_head WHERE id = @p0", heads[1])));
        }

        // The Database backup screen saves a setting and starts a backup: the file is written, a
        // backup older than the setting's days is dropped, and the log and the times are set.
        [Fact]
        public void DatabaseBackup_WritesTheFile_DropsOldOnes_AndLogsIt()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName, old = Path.Combine(folder, "WMSBackup_Test_20000101_000000.bak"), body;
            // This opens the folder to every account, since the backup file is written by a
            // process other than the test's.
            Process.Start("chmod", "777 " + folder).WaitForExit();
            File.WriteAllText(old, "");
            // The file is dated 10 days back, which is older than the 7 days set below, so the
            // backup run must delete it.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-10));
            var setting = new Newtonsoft.Json.Linq.JObject { ["Id"] = 0, ["Name"] = "Test", ["Active"] = true, ["Directory"] = folder, ["Delete_backup_older_than_n_days"] = 7, ["Backup_every_n_days"] = 1, ["Hour_of_backup"] = DateTime.Today.AddHours(2) };
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/database_backup/update", out body, Newtonsoft.Json.JsonConvert.SerializeObject(setting.ToString())));
            // The update's answer is not used. Instead, the new setting's id is looked up by its
            // unique folder, and create_backup and the log both need it.
            setting["Id"] = Convert.ToInt32(service.Sql("SELECT id FROM database_backup_setting WHERE directory = @p0", folder));

            // The call returns true without waiting for the file, so the log is polled next until
            // it has an entry.
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/database_backup/create_backup", out body, Newtonsoft.Json.JsonConvert.SerializeObject(setting.ToString())));
            Assert.Equal("true", body);
            // The log is requested every 500 ms, up to 60 times (about 30 s), until it is no
            // longer the empty array or a request fails.
            for (int i = 0; i < 60 && service.Send("ManagerApi.svc/database_backup/log/" + setting["Id"], out body) == HttpStatusCode.OK && body == "[]"; i++)
                System.Threading.Thread.Sleep(500);
            var log = Newtonsoft.Json.Linq.JArray.Parse(body).Single();
            Assert.Equal("success", (string)log["Status"]);
            // The folder must hold the new backup alone, at the path the log's Message gives,
            // which proves the old file was removed.
            Assert.Equal(new[] { (string)log["Message"] }, Directory.GetFiles(folder));
            Assert.True(new FileInfo((string)log["Message"]).Length > 0);
            Assert.NotEqual(DBNull.Value, service.Sql("SELECT time_of_last_backup FROM database_backup_setting WHERE id = @p0", (int)setting["Id"]));
            Directory.Delete(folder, true);
        }
    }
}
