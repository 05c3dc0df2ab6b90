using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Domain.Android.Request;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Documents;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The host on a database of its own with stock received on W1 (P-100 x6, P-200 x4), an issue
    // (head 10) and a warehouse move (head 20) from W1 to W1-A, as the scanner books them; an issue
    // setting (4) and a receive-from-production setting (5) have no document yet.
    public class DocumentScreensWebService : ManagerWebService
    {
        public DocumentScreensWebService() : base("wms_document_screens_test")
        {
            Scalar(@"INSERT INTO unit_of_measure (id, allow_decimal, description, short_code) VALUES (1, 0, 'kos', 'KOS');
                INSERT INTO product (id, code, name, id_product_type, id_status, id_unit_of_measure, id_bookkeeping_type) VALUES (1, 'P-100', 'Vijak', 1, 701, 1, 1), (2, 'P-200', 'Matica', 1, 701, 1, 1);
                INSERT INTO customer (buyer, supplier, department, id_status, erp_code, name) VALUES (1, 1, 0, 501, 'C1', 'Kupec');
                INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root, idt) VALUES (2, '/1/2/', 'W1-A', 'Polica A', 'W1-A', 1, 801, false, 1, 1);
                INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask) VALUES (1, 'PRE', 2, 601, 'Prevzem', 'PREXXXXXXXX'), (2, 'IZD', 1, 601, 'Izdaja', 'IZDXXXXXXXX'), (3, 'MED', 3, 601, 'Medskladiscnica', 'MEDXXXXXXXX'),
                    (4, 'IZN', 1, 601, 'Izdaja brez dokumenta', 'IZNXXXXXXXX'), (5, 'PPR', 6, 601, 'Prevzem iz proizvodnje', 'PPRXXXXXXXX');
                UPDATE document_erp_setting SET last_used_erp_num = 0, last_used_wms_num = 0;
                SELECT setval(pg_get_serial_sequence('document_head', 'id'), 100);
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, id_customer, id_location_from, id_location_to, insert_date) VALUES
                    (1, 1, 101, 'PRE00000001', 1, NULL, 1, now()), (10, 2, 101, 'IZD00000001', 1, 1, NULL, now()), (20, 3, 101, 'MED00000001', 1, 1, 2, now())");
            var api = new ApiService(Settings, "/AndroidCommonApi.svc/");
            foreach (var position in new[] {
                new RequestDocumentPosition { id_document_head = 1, id_product = 1, new_amount = 6, id_location_to = 1 },
                new RequestDocumentPosition { id_document_head = 1, id_product = 2, new_amount = 4, id_location_to = 1 },
                new RequestDocumentPosition { id_document_head = 10, id_product = 1, new_amount = 1, id_location_from = 1 },
                new RequestDocumentPosition { id_document_head = 10, id_product = 2, new_amount = 1, id_location_from = 1 },
                new RequestDocumentPosition { id_document_head = 20, id_product = 1, new_amount = 2, id_location_from = 1, id_location_to = 2 } })
            {
                position.id_worker = 1;
                position.id_status = 101;
                Assert.True(api.Client.PostAsJsonAsync("document_position/position", position).Result.IsSuccessStatusCode);
            }
        }

    }

    [Collection("Manager forms")]
    public class DocumentScreensTests : IClassFixture<DocumentScreensWebService>
    {
        private readonly DocumentScreensWebService service;
        public DocumentScreensTests(DocumentScreensWebService service) { this.service = service; service.Settings.UserIdx = 1; }

        // A document screen opened on an active head as the document list opens it: once Save is
        // enabled, Status closed (109) and Save, the closing question answered Yes. Returns whether
        // it was asked.
        private static bool CloseOnItsScreen(Form screen, int head)
        {
            bool asked = false;
            DocumentHead saved = null;
            ManagerWebService.Run(() => screen, f =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != f);
                Button yes = box == null ? null : All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                if (yes != null) { asked = true; yes.PerformClick(); }
                else if (saved == null && Field<DocumentHead>(f, "_documentHead")?.document_head_id == head && Field<SimpleButton>(f, "btnSave").Enabled)
                {
                    // Outside the timer's tick, whose handler the question would otherwise hold.
                    saved = Field<DocumentHead>(f, "_documentHead");
                    f.BeginInvoke((System.Action)(() => { Field<LookUpEdit>(f, "lueStatus").EditValue = 109; Field<SimpleButton>(f, "btnSave").PerformClick(); }));
                }
                // Done once the head is reloaded after the save.
                return saved != null && Field<DocumentHead>(f, "_documentHead") != saved;
            }, f => f.ShowDialog());
            return asked;
        }

        // The issue that took P-100 x1 and P-200 x1 from W1 is closed on the Issue screen.
        [Fact]
        public void Sale_ClosedAfterItsYesConfirmation_IsClosed()
        {
            var sale = new Sale(service.Settings, new RibbonControl());
            sale.showSpecificHeadId(2, 10);

            Assert.True(CloseOnItsScreen(sale, 10));
            Assert.Equal(109, service.Scalar("SELECT id_status FROM document_head WHERE id = 10"));
        }

        // An issue of P-200 x1 from W1 on the Issue screen: Status closed and Save, the closing
        // question answered Cancel; Save again asks again, and answered Yes the issue is closed.
        [Fact]
        public void Sale_ClosingCancelledThenSavedAgain_AsksAgainAndIsClosed()
        {
            service.Scalar("INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, id_customer, id_location_from, insert_date) VALUES (11, 2, 101, 'IZD00000011', 1, 1, now())");
            Assert.True(new ApiService(service.Settings, "/AndroidCommonApi.svc/").Client.PostAsJsonAsync("document_position/position", new RequestDocumentPosition { id_worker = 1, id_status = 101, id_document_head = 11, id_product = 2, new_amount = 1, id_location_from = 1 }).Result.IsSuccessStatusCode);
            var sale = new Sale(service.Settings, new RibbonControl());
            sale.showSpecificHeadId(2, 11);

            int asked = 0, step = 0;
            ManagerWebService.Run(() => sale, f =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != f);
                Button cancel = box == null ? null : All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Cancel);
                if (cancel != null)
                {
                    asked++;
                    // The first question is cancelled, the second answered Yes.
                    (asked == 1 ? cancel : All(box).OfType<Button>().First(b => b.DialogResult == DialogResult.Yes)).PerformClick();
                }
                else if (box == null && step == 0 && Field<DocumentHead>(f, "_documentHead")?.document_head_id == 11 && Field<SimpleButton>(f, "btnSave").Enabled)
                {
                    // Outside the timer's tick, whose handler the question would otherwise hold.
                    step = 1;
                    f.BeginInvoke((System.Action)(() => { Field<LookUpEdit>(f, "lueStatus").EditValue = 109; Field<SimpleButton>(f, "btnSave").PerformClick(); }));
                }
                else if (box == null && step == 1 && asked == 1)
                {
                    step = 2;
                    f.BeginInvoke((System.Action)(() => Field<SimpleButton>(f, "btnSave").PerformClick()));
                }
                // Done once the second question is answered, or a box other than the question came up.
                return (asked == 2 && box == null) || (box != null && cancel == null);
            }, f => f.ShowDialog());

            Assert.Equal(2, asked);
            Assert.Equal(109, service.Scalar("SELECT id_status FROM document_head WHERE id = 11"));
        }

        // An issue for a cash-on-delivery order sent by GLS Austria, its package count left empty: the
        // delivery address changed on its Delivery tab and Save is stored.
        [Fact]
        public void Sale_DeliveryDataOfACodGlsAustriaIssueWithNoPackageCountSaved_IsStored()
        {
            service.Scalar(@"INSERT INTO payment_method (id, code, name, cash_on_delivery) VALUES (71, 'POV', 'Povzetje', true);
                INSERT INTO delivery_carrier_setting (id, id_delivery_carrier, name) VALUES (71, 14, 'GLS Avstrija');
                INSERT INTO delivery_method (id, code, name, id_delivery_carrier_setting, id_status) VALUES (71, 'GLSAT', 'GLS Avstrija', 71, 1);
                INSERT INTO picking_head (id, id_document_erp_setting, id_status, id_payment_method, id_delivery_method, id_customer) VALUES (71, 2, 101, 71, 71, 1);
                INSERT INTO picking_head_delivery (id_picking_head, name) VALUES (71, 'Stari naslov');
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, id_customer, id_location_from, id_delivery_method, insert_date) VALUES (13, 2, 101, 'IZD00000013', 1, 1, 71, now());
                INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (13, 71)");
            var sale = new Sale(service.Settings, new RibbonControl());
            sale.showSpecificHeadId(2, 13);

            bool saved = false;
            ManagerWebService.Run(() => sale, f =>
            {
                if (!saved && Field<DocumentHead>(f, "_documentHead")?.document_head_id == 13 && Field<TextEdit>(f, "teDeliveryName").Text == "Stari naslov")
                {
                    saved = true;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        Field<DevExpress.XtraTab.XtraTabControl>(f, "xtcPayerAndReceiver").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(f, "xtpDelivery");
                        Field<TextEdit>(f, "teDeliveryName").Text = "Novi naslov";
                        Field<SimpleButton>(f, "btnSaveDeliveryData").PerformClick();
                    }));
                }
                return saved && (string)service.Scalar("SELECT name FROM picking_head_delivery WHERE id_picking_head = 71") == "Novi naslov";
            }, f => f.ShowDialog());

            Assert.Equal("", Field<TextEdit>(sale, "teNumberOfPackages").Text);
            Assert.Equal("Novi naslov", service.Scalar("SELECT name FROM picking_head_delivery WHERE id_picking_head = 71"));
        }

        // A document screen on its head: "Not" typed into its first linked position's bookmark note,
        // key by key, and the cell left. Returns the notes then written to that head's bookmarks.
        private string TypeBookmarkNote(Form screen, int head)
        {
            // Each write of a bookmark is kept in bookmark_write (straight through Npgsql: the SqlClient stand-in reads T-SQL).
            using (var connection = new Npgsql.NpgsqlConnection("Host=127.0.0.1;Database=wms_document_screens_test;Username=postgres;Password=postgres"))
            {
                connection.Open();
                new Npgsql.NpgsqlCommand(@"CREATE TABLE IF NOT EXISTS bookmark_write (id_document_position int, note text);
                    CREATE OR REPLACE FUNCTION bookmark_written() RETURNS trigger AS $$ BEGIN INSERT INTO bookmark_write VALUES (NEW.id_document_position, NEW.bookmark_note); RETURN NEW; END $$ LANGUAGE plpgsql;
                    CREATE OR REPLACE TRIGGER bookmark_written AFTER INSERT OR UPDATE ON document_position_bookmark FOR EACH ROW EXECUTE FUNCTION bookmark_written()", connection).ExecuteNonQuery();
            }
            string written = $"SELECT string_agg(note, ',') FROM bookmark_write WHERE id_document_position IN (SELECT id FROM document_position WHERE id_document_head = {head})";
            bool typed = false;
            ManagerWebService.Run(() => screen, f =>
            {
                if (!typed && (Field<GridControl>(f, "gcPositionDocumentLink").DataSource as List<PositionDocumentLink>)?.Count > 0)
                {
                    typed = true;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        Field<DevExpress.XtraTab.XtraTabControl>(f, "tcDocument").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(f, "tpPositionDocumentLink");
                        DataGridView table = Field<GridControl>(f, "gcPositionDocumentLink").Controls.OfType<DataGridView>().First();
                        table.CurrentCell = table[table.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "bookmark_note").Index, 0];
                        table.BeginEdit(true);
                        foreach (string text in new[] { "N", "No", "Not" }) table.EditingControl.Text = text;
                        table.EndEdit();
                    }));
                }
                return typed && (service.Scalar(written) as string)?.EndsWith("Not") == true;
            }, f => f.ShowDialog());
            return service.Scalar(written) as string;
        }

        // The receipt (head 1) on the Receive screen: a bookmark note typed is written once, as typed.
        [Fact]
        public void Receive_BookmarkNoteTyped_IsWrittenOnceWhenTheCellIsLeft()
        {
            var receive = new Receive(service.Settings, new RibbonControl());
            receive.showSpecificHeadId(1, 1);

            Assert.Equal("Not", TypeBookmarkNote(receive, 1));
        }

        // The move (head 20) on the Warehouse move screen: a bookmark note typed is written once, as typed.
        [Fact]
        public void WarehouseMove_BookmarkNoteTyped_IsWrittenOnceWhenTheCellIsLeft()
        {
            var move = new WarehouseMove(service.Settings, new RibbonControl());
            move.showSpecificHeadId(3, 20);

            Assert.Equal("Not", TypeBookmarkNote(move, 20));
        }

        // The new count dialog, as the inventory screen opens it: category K1 picked as its first
        // category, the category picker opened again and cancelled, then W1 and a count setting and
        // Full count, confirmed: the count takes no category, and the editor shows none.
        [Fact]
        public void WarehouseInventoryNew_CategoryPickerReopenedAndCancelled_ClearsTheCategoryItShows()
        {
            service.Scalar("INSERT INTO product_category (id, code, name) VALUES (81, 'K1', 'Kategorija 1')");
            var dialog = new WarehouseInventoryNew(service.Settings);
            int step = 0;
            string shown = null;
            ManagerWebService.Run(() => dialog, f =>
            {
                Form top = Application.OpenForms.Cast<Form>().Last();
                var rows = top is SearchProductCategory ? Field<GridControl>(top, "gcSearchProductCategory").DataSource as List<ProductCategory> : null;
                if (top == f && (step == 0 || step == 2))
                {
                    step++;
                    f.BeginInvoke((System.Action)(() => All(Field<ButtonEdit>(f, "txtCategory1")).OfType<Button>().First().PerformClick()));
                }
                else if ((step == 1 || step == 3) && rows?.Count > 0)
                {
                    // Picked the first time, cancelled the second.
                    top.BeginInvoke(step++ == 1 ? (System.Action)(() => Field<SimpleButton>(top, "btnSelect").PerformClick()) : top.Close);
                }
                else if (top == f && step == 4)
                {
                    step = 5;
                    typeof(WarehouseInventoryNew).GetField("warehouse", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, new Location { location_id = 1 });
                    typeof(WarehouseInventoryNew).GetField("document", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, new Document { erp_setting_id = 1 });
                    f.BeginInvoke((System.Action)(() => Field<SimpleButton>(f, "btnNewInventoryFull").PerformClick()));
                }
                else if (step == 5 && top != f && All(top).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes) is Button yes)
                {
                    step = 6;
                    shown = Field<ButtonEdit>(f, "txtCategory1").Text;
                    yes.PerformClick();
                }
                return step == 6;
            }, f => f.ShowDialog());

            Assert.Equal("", shown);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Null(dialog.ProductCategory1);
        }

        // The picking import preview, as MainForm opens it, on a file of two columns split by ';':
        // its first column bound to the product code, then the encoding changed to UTF-8: the
        // rebuilt binding row still binds the first column to the product code.
        [Fact]
        public void ImportPickingPreview_ColumnBoundThenEncodingChanged_KeepsTheBinding()
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "P-100;5\r\nP-200;3\r\n");
            int step = 0;
            object bound = null, kept = null;
            ManagerWebService.Run(() => new ImportPickingPreview(service.Settings, new RibbonControl(), null, EnumDocumentType.CargoList), f =>
            {
                var view = Field<GridView>(f, "gvImportBindColumn");
                if (step == 0)
                {
                    // The file as Load file takes it, read with the separator ';'.
                    step = 1;
                    typeof(ImportPickingPreview).GetField("_currFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, file);
                    f.BeginInvoke((System.Action)(() => Field<RadioGroup>(f, "rgCsvSeparator").EditValue = "char"));
                }
                else if (step == 1 && view.Columns.Count == 2)
                {
                    step = 2;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        DataGridView table = Field<GridControl>(f, "gcImportBindColumn").Controls.OfType<DataGridView>().First();
                        table.CurrentCell = table[0, 0];
                        table.BeginEdit(false);
                        view.ActiveEditor.EditValue = "PRODUCT_CODE";
                    }));
                }
                else if (step == 2 && view.ActiveEditor == null && (bound = Field<GridControl>(f, "gcImportBindColumn").DataSource) != null && Equals(view.GetRowCellValue(0, view.Columns[0]), "PRODUCT_CODE"))
                {
                    step = 3;
                    f.BeginInvoke((System.Action)(() => Field<ComboBoxEdit>(f, "cbEncoding").SelectedItem = WMS.Domain.Manager.Internal.PickingImportSetting.IMPORT_FILE_ENCODING.UTF8));
                }
                else if (step == 3 && Field<GridControl>(f, "gcImportBindColumn").DataSource != bound && view.Columns.Count == 2)
                {
                    step = 4;
                    kept = view.GetRowCellValue(0, view.Columns[0]);
                }
                return step == 4;
            }, f => f.ShowDialog());
            System.IO.File.Delete(file);

            Assert.Equal("PRODUCT_CODE", kept);
        }

        // The move of P-100 x2 from W1 to W1-A is closed on the Warehouse move screen.
        [Fact]
        public void WarehouseMove_ClosedAfterItsYesConfirmation_IsClosed()
        {
            var move = new WarehouseMove(service.Settings, new RibbonControl());
            move.showSpecificHeadId(3, 20);

            Assert.True(CloseOnItsScreen(move, 20));
            Assert.Equal(109, service.Scalar("SELECT id_status FROM document_head WHERE id = 20"));
        }

        // The issue (head 10), made from order NAR00000001, expanded from its row header in the document
        // list as MainForm opens it: its first tab shows its two positions, its second that order; the tabs bear their captions.
        [Fact]
        public void ViewDocuments_IssueExpanded_ShowsItsPositionsAndItsOrderLink()
        {
            service.Scalar(@"INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask, last_used_erp_num, last_used_wms_num) VALUES (6, 'NAR', 31, 601, 'Narocilo', 'NARXXXXXXXX', 0, 0);
                INSERT INTO picking_head (id, id_document_erp_setting, erp_head, id_status, insert_date) VALUES (5, 6, 'NAR00000001', 101, now());
                INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (10, 5);
                UPDATE document_head SET insert_idt = (SELECT max(id) FROM sys_transaction) WHERE id = 10");
            bool clicked = false;
            GridView positions = null, links = null;
            string[] captions = null;
            ManagerWebService.Run(() => new ViewDocuments(service.Settings, new RibbonControl()), f =>
            {
                var grid = Field<GridControl>(f, "gcViewDocuments");
                var view = Field<GridView>(f, "gvViewDocuments");
                int row = (grid.DataSource as List<DocumentHead>)?.FindIndex(h => h.document_head_id == 10) ?? -1;
                if (!clicked && row >= 0)
                {
                    clicked = true;
                    DataGridView table = grid.Controls.OfType<DataGridView>().First();
                    var header = table.GetRowDisplayRectangle(row, false);
                    f.BeginInvoke((System.Action)(() => MouseClick(table, MouseButtons.Left, header.X + 5, header.Y + 5)));
                }
                positions = positions ?? (view.GetDetailView(row, 0) as GridView);
                // The order links' tab is chosen once the positions are there.
                if (positions?.DataRowCount == 2 && links == null) All(grid).OfType<TabControl>().First().SelectedIndex = 1;
                links = view.GetDetailView(row, 1) as GridView;
                captions = All(grid).OfType<TabControl>().FirstOrDefault()?.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
                return links?.DataRowCount > 0;
            }, f => f.ShowDialog());
            Assert.Equal(new[] { "Document position list", "Document picking link", "Document services" }, captions);
            Assert.Equal(new[] { "P-100", "P-200" }, Enumerable.Range(0, positions.DataRowCount).Select(i => ((DocumentPosition)positions.GetRow(i)).product.code).OrderBy(c => c));
            Assert.Equal("NAR00000001", (links.GetRow(0) as DocumentPickingLink)?.Erp_document_number);
        }

        // The receipt (head 1), made from order NAR00000007, expanded from its row header in the
        // document list, its order links' tab chosen at once, before its positions have come: that
        // tab shows the order.
        [Fact]
        public void ViewDocuments_ReceiptExpandedAndItsOrderTabChosenAtOnce_ShowsItsOrderLink()
        {
            service.Scalar(@"INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask, last_used_erp_num, last_used_wms_num) VALUES (7, 'NAP', 31, 601, 'Narocilo P', 'NAPXXXXXXXX', 0, 0);
                INSERT INTO picking_head (id, id_document_erp_setting, erp_head, id_status, insert_date) VALUES (7, 7, 'NAR00000007', 101, now());
                INSERT INTO picking_head_link (id_document_head, id_picking_head) VALUES (1, 7);
                UPDATE document_head SET insert_idt = (SELECT max(id) FROM sys_transaction) WHERE id = 1");
            bool clicked = false;
            GridView links = null;
            ManagerWebService.Run(() => new ViewDocuments(service.Settings, new RibbonControl()), f =>
            {
                var grid = Field<GridControl>(f, "gcViewDocuments");
                var view = Field<GridView>(f, "gvViewDocuments");
                int row = (grid.DataSource as List<DocumentHead>)?.FindIndex(h => h.document_head_id == 1) ?? -1;
                if (!clicked && row >= 0)
                {
                    clicked = true;
                    DataGridView table = grid.Controls.OfType<DataGridView>().First();
                    var header = table.GetRowDisplayRectangle(row, false);
                    f.BeginInvoke((System.Action)(() =>
                    {
                        MouseClick(table, MouseButtons.Left, header.X + 5, header.Y + 5);
                        All(grid).OfType<TabControl>().First().SelectedIndex = 1;
                    }));
                }
                links = row < 0 ? null : view.GetDetailView(row, 1) as GridView;
                return links?.DataRowCount > 0;
            }, f => f.ShowDialog());
            Assert.Equal("NAR00000007", (links?.GetRow(0) as DocumentPickingLink)?.Erp_document_number);
        }

        // A receipt (head 12) of P-300, a serial product, as SN-1 and SN-2: in the document list as
        // MainForm opens it, its row menu's Print products on the printer lists one label for
        // each serial.
        [Fact]
        public void ViewDocuments_PrintProductsOfASerialPosition_ListsALabelForEachSerial()
        {
            service.Scalar(@"INSERT INTO product (id, code, name, id_product_type, id_status, id_unit_of_measure, id_bookkeeping_type) VALUES (3, 'P-300', 'Senzor', 3, 701, 1, 1);
                INSERT INTO printer (name) VALUES ('Etikete');
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, id_customer, id_location_to, insert_date) VALUES (12, 1, 101, 'PRE00000012', 1, 1, now())");
            var api = new ApiService(service.Settings, "/AndroidCommonApi.svc/");
            // The second serial is scanned onto the position the first one made.
            foreach (string serial in new[] { "SN-1", "SN-2" })
                Assert.True(api.Client.PostAsJsonAsync("document_position/position", new RequestDocumentPosition { id = service.Scalar("SELECT id FROM document_position WHERE id_document_head = 12") as int?, id_worker = 1, id_status = 101, id_document_head = 12, id_product = 3, id_product_type = 3, serial = serial, new_amount = 1, id_location_to = 1 }).Result.IsSuccessStatusCode);
            service.Scalar("UPDATE document_head SET insert_idt = (SELECT max(id) FROM sys_transaction) WHERE id = 12");
            string caption = new LocalisedString(service.Settings.CInfo).GetString("Picking_PrintProducts");

            bool clicked = false;
            List<string> serials = null;
            ManagerWebService.Run(() => new ViewDocuments(service.Settings, new RibbonControl()), f =>
            {
                var grid = Field<GridControl>(f, "gcViewDocuments");
                int row = (grid.DataSource as List<DocumentHead>)?.FindIndex(h => h.document_head_id == 12) ?? -1;
                // The row menu is built from the printers and the print templates, both loaded after the screen opens.
                if (!clicked && row >= 0 && Field<List<Printer>>(f, "printerList")?.Count == 1 && Field<List<PrintTemplateTypes>>(f, "_templateTypes") != null)
                {
                    clicked = true;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        DXSubMenuItem print = null;
                        Field<GridView>(f, "gvViewDocuments").PopupMenuShowing += (s, e) => print = e.Menu.Items.OfType<DXSubMenuItem>().Single(i => i.Caption == caption);
                        DataGridView table = grid.Controls.OfType<DataGridView>().First();
                        var cell = table.GetCellDisplayRectangle(0, row, false);
                        typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                        PerformClick(print.Items[0]);
                    }));
                }
                var labels = Application.OpenForms.OfType<PrintLabels>().FirstOrDefault();
                if (labels != null && serials == null)
                {
                    serials = labels._printLabelList.Select(l => l.Serial).OrderBy(x => x).ToList();
                    labels.BeginInvoke((System.Action)labels.Close);
                }
                return serials != null && labels == null;
            }, f => f.ShowDialog());

            Assert.Equal(new[] { "SN-1", "SN-2" }, serials);
        }

        // The issue (head 10) on the Issue screen: its P-100 position, expanded from its row header,
        // shows its detail (1 taken from W1).
        [Fact]
        public void Sale_PositionExpanded_ShowsItsDetail()
        {
            var sale = new Sale(service.Settings, new RibbonControl());
            sale.showSpecificHeadId(2, 10);
            bool clicked = false;
            GridView details = null;
            ManagerWebService.Run(() => sale, f =>
            {
                var rows = Field<GridControl>(f, "gcPosition").DataSource as BindingList<DocumentPosition>;
                int row = rows?.IndexOf(rows.FirstOrDefault(p => p.product?.code == "P-100")) ?? -1;
                if (!clicked && row >= 0)
                {
                    clicked = true;
                    DataGridView table = Field<GridControl>(f, "gcPosition").Controls.OfType<DataGridView>().First();
                    var header = table.GetRowDisplayRectangle(row, false);
                    f.BeginInvoke((System.Action)(() => MouseClick(table, MouseButtons.Left, header.X + 5, header.Y + 5)));
                }
                details = Field<GridView>(f, "gvPosition").GetDetailView(row, 0) as GridView;
                return details?.DataRowCount > 0;
            }, f => f.ShowDialog());
            Assert.Equal(1, (details.GetRow(0) as DocumentPositionDetail)?.amount);
            Assert.Equal("W1", (details.GetRow(0) as DocumentPositionDetail)?.code_location_from);
        }

        // Issue on a setting with no document: it opens with no error box and shows the issue that
        // New document makes there.
        [Fact]
        public void Sale_OnASettingWithNoDocument_ShowsTheNewIssueMadeThere()
        {
            var (head, box) = NewDocumentOnASettingWithNone(new Sale(service.Settings, new RibbonControl()), typeof(Sale), 4, 1);

            Assert.Null(box);
            Assert.Equal(4, service.Scalar($"SELECT id_document_erp_setting FROM document_head WHERE id = {head.document_head_id}"));
        }

        // Receive from production on its setting with no document shows the receipt that New
        // document makes there, so its positions can be added without reopening the screen.
        [Fact]
        public void ReceiveFromProduction_OnASettingWithNoDocument_ShowsTheNewReceiptMadeThere()
        {
            var (head, box) = NewDocumentOnASettingWithNone(new ReceiveFromProduction(service.Settings, new RibbonControl()), typeof(Receive), 5, 6);

            Assert.Null(box);
            Assert.Equal(5, service.Scalar($"SELECT id_document_erp_setting FROM document_head WHERE id = {head.document_head_id}"));
        }

        // A document screen (its class given) on a setting with no document yet, chosen in its
        // setting box: New document, with the customer, W1, the setting's document type and custom
        // field 1 as its dialog's searches give them. Returns the head the screen then shows, and
        // the text of any message box shown on the way.
        private static (DocumentHead, string) NewDocumentOnASettingWithNone(Form screen, System.Type type, int setting, int documentType)
        {
            int step = 0;
            DocumentHead shown = null;
            string box = null;
            ManagerWebService.Run(() => screen, f =>
            {
                Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != f && !(o is NewDocument));
                box = box ?? other?.Text;
                var head = Field<DocumentHead>(f, "_documentHead", type);
                var settings = Field<LookUpEdit>(f, "lueDocumentErpSetting", type);
                NewDocument dialog = Application.OpenForms.OfType<NewDocument>().FirstOrDefault();
                if (step == 0 && settings.Properties.DataSource != null && head != null)
                {
                    step = 1;
                    f.BeginInvoke((System.Action)(() => settings.EditValue = setting));
                }
                else if (step == 1 && head?.document_head_id == 0 && Field<int>(f, "_currDocumentErpSetting", type) == setting)
                {
                    step = 2;
                    f.BeginInvoke((System.Action)(() => Field<SimpleButton>(f, "btnNewDocument", type).PerformClick()));
                }
                else if (step == 2 && dialog != null)
                {
                    step = 3;
                    foreach (var field in new (string, object)[] { ("_customer", new Customer { customer_id = 1 }), ("_receiveLocationId", 1), ("_erpSettingId", setting), ("_documentTypeId", documentType) })
                        typeof(NewDocument).GetField(field.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, field.Item2);
                    Field<TextEdit>(dialog, "txtCustomField1").Text = "1";
                    dialog.BeginInvoke((System.Action)(() => Field<SimpleButton>(dialog, "btnCreate").PerformClick()));
                }
                if (step == 3 && head?.document_head_id > 0 && Field<TextEdit>(f, "teDocumentHead", type).Text == head.wms_head_number)
                    shown = head;
                return shown != null || box != null;
            }, f => f.ShowDialog());
            return (shown, box);
        }
    }
}
