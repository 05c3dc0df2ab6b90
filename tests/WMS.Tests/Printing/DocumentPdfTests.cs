/*
 * Checks that the document PDFs the host writes to its hot folder each carry that document's own
 * data. DocumentPdfWebService runs the host on its own database and points the LabelToFilePath
 * setting at a fresh temp folder, which the test later reads back. DocumentPdfTests shares one
 * such host across its tests through the class fixture. The test seeds master data and two
 * document heads by SQL, books positions through the scanner API, asks the manager API to print
 * each head, then compares the text of the two PDFs.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using WMS.Tests.WebServiceHost;
using Xunit;

namespace WMS.Tests.Printing
{
    // The host on a database of its own, with its label folder (the hot folders) in a temp folder.
    public sealed class DocumentPdfWebService : RunningWebService
    {
        /// <summary>
        /// Each fixture gets its own GUID-named folder, so runs never read each other's files.
        /// Dispose deletes the folder and everything in it after the host has stopped.
        /// </summary>
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        public DocumentPdfWebService() : base("wms_document_pdf_test") { }

        protected override void Configure(XDocument config)
        {
            // Exactly one setting named LabelToFilePath must exist in the config, or Single
            // throws. Its value becomes the root under which the hot folders are made.
            config.Descendants("setting").Single(e => (string)e.Attribute("name") == "LabelToFilePath").Element("value").Value = Folder;
        }

        public override void Dispose()
        {
            base.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    public class DocumentPdfTests : IClassFixture<DocumentPdfWebService>
    {
        private readonly DocumentPdfWebService service;
        public DocumentPdfTests(DocumentPdfWebService service) { this.service = service; }

        // Two documents, each with its customer and products booked from the scanner, are printed
        // automatically to their hot folder: each PDF holds its own number, customer and product codes.
        [Fact]
        public void AutomaticPrinting_DocumentPdf_HoldsItsNumberCustomerAndProductCodes()
        {
            service.Sql(@"INSERT INTO unit_of_measure (id, allow_decimal, description, short_code) VALUES (1, 0, 'kos', 'KOS');
                INSERT INTO product (code, name, id_product_type, id_status, id_unit_of_measure, id_bookkeeping_type) VALUES ('A100', 'Vijak', 1, 701, 1, 1), ('A200', 'Matica', 1, 701, 1, 1), ('B300', 'Podloga', 1, 701, 1, 1);
                INSERT INTO customer (buyer, supplier, department, id_status, erp_code, name) VALUES (1, 0, 0, 501, 'K1', 'Kupec Ena'), (1, 0, 0, 501, 'K2', 'Kupec Dva');
                INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask) VALUES (1, 'DN', 2, 601, 'Dobavnice', 'DNXXXXXXXX');
                INSERT INTO print_template (id, name, print_template_type_id) VALUES (1, 'Dobavnica', 2);
                INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (1, 1058, 1), (1, 1103, 0);
                INSERT INTO printer (name, is_default) VALUES ('ZEBRA-1', 1);
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, erp_head_number, id_customer, id_location_to, print_wms, insert_date)
                    VALUES (1, 1, 101, 'DN00000001', 'DN 1/26', 1, 1, 1, now()), (2, 1, 101, 'DN00000002', 'DN 2/26', 2, 1, 1, now())");
            // Each pair is a head id and a product id. The pairs rely on the products getting ids
            // 1, 2 and 3 in insert order, so head 1 holds A100 and A200 and head 2 holds B300.
            foreach (var position in new[] { new[] { 1, 1 }, new[] { 1, 2 }, new[] { 2, 3 } })
            {
                string body;
                // Each booking puts an amount of 2 on location 1 for worker 1, and every call must
                // answer OK.
                Assert.Equal(HttpStatusCode.OK, service.Send("AndroidCommonApi.svc/document_position/position", true, out body, method: "POST",
                    json: "{\"id_worker\":1,\"id_status\":101,\"new_amount\":2,\"id_document_head\":" + position[0] + ",\"id_product\":" + position[1] + ",\"id_location_to\":1}"));
            }

            foreach (int head in new[] { 1, 2 })
            {
                string body;
                // The head id is sent as a quoted JSON string, and a body of true means the print
                // ran.
                Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/automatic-printing", true, out body, method: "POST", json: "\"" + head + "\""));
                Assert.Equal("true", body);
            }
            // The path is the folder, then the type's title, then the printer name, then the ERP
            // number 'DN 1/26' with its space and slash turned into underscores. The bytes are
            // read as single-byte text so that plain strings inside the PDF can be searched.
            string first = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(Path.Combine(service.Folder, "Dobavnice", "ZEBRA-1", "DN_1_26.pdf")));
            string second = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(Path.Combine(service.Folder, "Dobavnice", "ZEBRA-1", "DN_2_26.pdf")));
            // Each of the first document's texts must also be absent from the second PDF, which
            // shows that one document's data doesn't leak into another's.
            foreach (string text in new[] { "DN00000001", "Kupec Ena", "A100", "A200" })
            {
                Assert.Contains(text, first);
                Assert.DoesNotContain(text, second);
            }
            foreach (string text in new[] { "DN00000002", "Kupec Dva", "B300" })
                Assert.Contains(text, second);
        }
    }
}
