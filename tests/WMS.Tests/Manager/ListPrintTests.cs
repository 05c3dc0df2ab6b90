/*
 * Drives the Stock screen through Print, the print preview's Export to XLSX and the save dialog,
 * then unzips the written workbook and checks its rows. The steps array is a small state machine:
 * each time the Run callback is called it advances at most one step, and only once that step's
 * ready check holds. The file's existence is the callback's result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using WMS.Domain.Manager.Response;
using WMS.Manager.Warehouse;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The stock of StockMoveWizardWebService (P-100 x6 and P-200 x4 on W1) on a database of its own.
    public class ListPrintWebService : StockMoveWizardWebService
    {
        public ListPrintWebService() : base("wms_list_print_test") { }
    }

    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so the form tests do not fight
    /// over the UI thread or Application.OpenForms.
    /// </summary>
    [Collection("Manager forms")]
    public class ListPrintTests : IClassFixture<ListPrintWebService>
    {
        private readonly ListPrintWebService service;
        public ListPrintTests(ListPrintWebService service) { this.service = service; }

        // On the Stock screen as MainForm opens it, Print opens the preview of the list; its Export to
        // XLSX, in the save dialog given a file name, writes the captions and both rows of W1.
        [Fact]
        public void Stock_PrintExportToXlsx_WritesTheListsRows()
        {
            service.LogIn();
            // A GUID in "N" format gives a fresh file name each run.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            Form stock = null, top = null;
            // Each act is posted with BeginInvoke so the callback returns before a modal preview
            // or save dialog starts blocking.
            var steps = new (Func<bool> ready, Action act)[]
            {
                (() => (Field<GridControl>(stock, "gcViewStock").DataSource as List<ResponseStock>)?.Count == 2, () => Field<SimpleButton>(stock, "btnExport").PerformClick()),
                (() => top.Text == "Print Preview", () => All(top).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Export to XLSX").PerformClick()),
                (() => All(top).OfType<ComboBox>().Any(), () =>
                {
                    // The editable (DropDown) combo box is the one taking the file name.
                    All(top).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    // The ampersand is stripped because the button caption carries a mnemonic, as
                    // in "&Save".
                    All(top).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                }),
            };
            int step = 0;
            ManagerWebService.Run(() => new ViewStock(service.Settings, new RibbonControl(), null), f =>
            {
                stock = f;
                // The last open form is the topmost one: the Stock form first, then the preview
                // once it opens.
                top = Application.OpenForms.Cast<Form>().Last();
                if (step < steps.Length && steps[step].ready())
                    top.BeginInvoke(steps[step++].act);
                return File.Exists(file);
            }, f => f.ShowDialog());

            XNamespace x = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            List<List<string>> rows;
            using (var zip = ZipFile.OpenRead(file))
                rows = XDocument.Load(zip.GetEntry("xl/worksheets/sheet1.xml").Open()).Descendants(x + "row").Select(r => r.Descendants(x + "t").Select(t => t.Value).ToList()).ToList();
            // The file is deleted before the asserts, so a failing assert does not leave it
            // behind.
            File.Delete(file);
            // Three rows are the captions plus one row for each product on W1.
            Assert.Equal(3, rows.Count);
            Assert.Contains(rows, r => r.Contains("P-100") && r.Contains("W1"));
            Assert.Contains(rows, r => r.Contains("P-200") && r.Contains("W1"));
        }
    }
}
