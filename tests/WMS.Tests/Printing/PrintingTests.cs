/*
 * Runs the host's printing paths end to end against two helper processes. PrintingWebService
 * starts a print-server process and a label-printer process on free ports, and each one writes the
 * jobs it receives under its own subfolder of a temp folder. It then points the host's label
 * folder and print-server URL at them. The tests seed rows with Insert and call the manager or
 * scanner API. Then they inspect the files: either the saved PDF and its print jobs, or the label
 * jobs, which arrive after the answer and so are polled for.
 */
extern alias webservice;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using WMS.Tests.WebServiceHost;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;

namespace WMS.Tests.Printing
{
    // The host on a database of its own, with its label folder in a temp folder and its print
    // server the print server stand-in; the label printer stand-in runs beside it.
    public sealed class PrintingWebService : RunningWebService
    {
        public const string Name = "wms_printing_test";
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// These are two separate free ports, one per helper process. The print server's port is
        /// also written into the PrintServerUrl setting.
        /// </summary>
        public readonly int PrintServerPort = FreePort(), LabelPrinterPort = FreePort();
        private readonly Process printServer, labelPrinter;

        public PrintingWebService() : base(Name)
        {
            // Each helper gets its port and the folder it writes received jobs to. The folder is
            // quoted in case the temp path holds spaces.
            printServer = StandIn("PrintServer", PrintServerPort + " \"" + Path.Combine(Folder, "jobs") + "\"");
            labelPrinter = StandIn("LabelPrinter", LabelPrinterPort + " \"" + Path.Combine(Folder, "labeljobs") + "\"");
        }

        protected override void Configure(XDocument config)
        {
            config.Descendants("setting").Single(e => (string)e.Attribute("name") == "LabelToFilePath").Element("value").Value = Path.Combine(Folder, "labels");
            config.Descendants("setting").Single(e => (string)e.Attribute("name") == "PrintServerUrl").Element("value").Value = "http://127.0.0.1:" + PrintServerPort + "/printers";
        }

        public override void Dispose()
        {
            // The helpers are stopped and awaited before the folder is deleted, since they write
            // into it.
            foreach (Process process in new[] { printServer, labelPrinter })
            {
                process.Kill();
                process.WaitForExit();
            }
            base.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    public class PrintingTests : IClassFixture<PrintingWebService>
    {
        private readonly PrintingWebService service;
        public PrintingTests(PrintingWebService service) { this.service = service; }

        private static int Insert(string sql, params object[] values)
        {
            using (var connection = new SqlConnection("Server=127.0.0.1;Database=" + PrintingWebService.Name + ";Uid=postgres;Pwd=postgres"))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return Convert.ToInt32(command.ExecuteScalar() ?? 0);
            }
        }

        [Fact]
        public void AutomaticPrinting_SavesTheDocumentPdfInItsHotFolderAndPrintsEachCopy()
        {
            int type = Insert("INSERT INTO document_erp_setting (erp_document_type, title) OUTPUT INSERTED.id VALUES ('DN', 'Dobavnice')");
            int template = Insert("INSERT INTO print_template (name, print_template_type_id) OUTPUT INSERTED.id VALUES ('Dobavnica', 2)");
            // WMS_GET_PDF_FOR_DOCUMENT_TEMPLATE and WMS_REPORT_NUMBER_OF_COPIES
            Insert("INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (@p0, 1058, @p1), (@p0, 1103, 2)", type, template);
            Insert("INSERT INTO printer (name, is_default) VALUES ('ZEBRA-1', 1)");
            // print_wms is set to 1 on the head, and its ERP number gives the PDF's file name.
            int head = Insert("INSERT INTO document_head (id_document_erp_setting, wms_head_number, erp_head_number, print_wms) OUTPUT INSERTED.id VALUES (@p0, 'W-1', 'DN 12/3', 1)", type);

            string body;
            Assert.Equal(HttpStatusCode.OK, service.Send("ManagerApi.svc/automatic-printing", true, out body, method: "POST", json: "\"" + head + "\""));
            Assert.Equal("true", body);
            // The folder layout is labels, then the type's title, then the printer name. The file
            // name is 'DN 12/3' with its space and slash as underscores.
            byte[] pdf = File.ReadAllBytes(Path.Combine(service.Folder, "labels", "Dobavnice", "ZEBRA-1", "DN_12_3.pdf"));
            Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            // Setting 1103 asks for 2 copies, so two jobs reach the printer's folder, and each
            // must be byte for byte the saved PDF.
            string[] jobs = Directory.GetFiles(Path.Combine(service.Folder, "jobs", "ZEBRA-1"));
            Assert.Equal(2, jobs.Length);
            Assert.All(jobs, job => Assert.Equal(pdf, File.ReadAllBytes(job)));
        }

        [Fact]
        public void ScannerClose_SendsALabelPerPackageToTheSocketLabelPrinter()
        {
            // Socket labels go to the label-printer helper's port on the local host. The setting
            // is global, so it stays in force for later tests in the class.
            Insert("UPDATE general_setting SET defaultsocket = @p0", "127.0.0.1:" + service.LabelPrinterPort);
            int type = Insert("INSERT INTO document_erp_setting (erp_document_type, id_document_type, title) OUTPUT INSERTED.id VALUES ('IZ', 2, 'Izdaje')");
            int label = Insert("INSERT INTO print_template (name, print_template_type_id) OUTPUT INSERTED.id VALUES ('Nalepka', 4)");
            // The label template is linked as the document type's default template, so the close
            // has a label to print.
            Insert("INSERT INTO print_template_link (id_document_erp_setting, id_print_template, default_print_template, optional_print_template) VALUES (@p0, @p1, 1, 0)", type, label);
            int head = Insert("INSERT INTO document_head (id_document_erp_setting, wms_head_number, id_status) OUTPUT INSERTED.id VALUES (@p0, 'W-2', 101)", type);

            string body;
            // Closing with defaultNumberOfPackages=3 should give one label per package, three in
            // all.
            Assert.Equal(HttpStatusCode.OK, service.Scan("AndroidCommonApi.svc/document_head/close/1/" + head + "?defaultNumberOfPackages=3", out body, method: "PATCH"));
            Assert.Contains("\"boolVal\":true", body);
            // The labels are printed in a background task after the answer.
            string folder = Path.Combine(service.Folder, "labeljobs");
            // Polls at most 60 times at 250 ms, about 15 seconds, and stops as soon as three files
            // exist.
            for (int i = 0; i < 60 && Directory.GetFiles(folder).Length < 3; i++)
                Thread.Sleep(250);
            string[] labels = Directory.GetFiles(folder);
            Assert.Equal(3, labels.Length);
            Assert.All(labels, file => Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 4)));
        }
    }
}
