/*
 * Drives the Stock screen and the CreateNewDocument wizard the way a user would, by polling. Each
 * test builds an ordered array of (ready, act) steps. On every call the Run callback refreshes the
 * stock form, the topmost form, the wizard and its WizardControl, then posts the next action once
 * its ready check holds. StockMoveWizardWebService is the fixture: it seeds locations, products
 * and settings, and books received stock through the scanner's API. The database queries at the
 * end check where the stock ended up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using WMS.Domain.Android.Request;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Documents;
using WMS.Manager.Warehouse;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The host on a database of its own with stock received on W1 (P-100 x6, P-200 x4), as the
    // scanner books it, a storage location W1-A under W1 and a warehouse move's setting.
    public class StockMoveWizardWebService : ManagerWebService
    {
        /// <summary>
        /// The protected constructor lets a derived fixture run the same seeding on another
        /// database.
        /// </summary>
        public StockMoveWizardWebService() : this("wms_stock_wizard_test") { }

        protected StockMoveWizardWebService(string database) : base(database)
        {
            // Seeds a unit without decimals and two products. Location 2 (W1-A) has hierarchy
            // '/1/2/' and root 1, which places it under location 1 (W1). Settings 1 (type 2,
            // receipts) and 3 (type 3, moves) both start at last_used_wms_num 0.
            Scalar(@"INSERT INTO unit_of_measure (id, allow_decimal, description, short_code) VALUES (1, 0, 'kos', 'KOS');
                INSERT INTO product (id, code, name, id_product_type, id_status, id_unit_of_measure, id_bookkeeping_type) VALUES (1, 'P-100', 'Vijak', 1, 701, 1, 1), (2, 'P-200', 'Matica', 1, 701, 1, 1);
                INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root, idt) VALUES (2, '/1/2/', 'W1-A', 'Polica A', 'W1-A', 1, 801, false, 1, 1);
                INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask, last_used_wms_num) VALUES (1, 'PRE', 2, 601, 'Prevzem', 'PREXXXXXXXX', 0), (3, 'MED', 3, 601, 'Medskladiscnica', 'MEDXXXXXXXX', 0)");
            // RETURNING id gives the new head's id, which the posted positions need.
            int receipt = (int)Scalar("INSERT INTO document_head (id_document_erp_setting, id_status, wms_head_number, id_location_to, insert_date) VALUES (1, 101, 'PRE00000001', 1, now()) RETURNING id");
            var api = new ApiService(Settings, "/AndroidCommonApi.svc/");
            // Posts each product's amount to location 1 through the API, leaving P-100 ×6 and
            // P-200 ×4 on W1. If any post fails, the fixture's construction fails.
            foreach (var (product, amount) in new[] { (1, 6m), (2, 4m) })
                Assert.True(api.Client.PostAsJsonAsync("document_position/position", new RequestDocumentPosition { id_worker = 1, id_status = 101, id_document_head = receipt, id_product = product, new_amount = amount, id_location_to = 1 }).Result.IsSuccessStatusCode);
        }
    }

    [Collection("Manager forms")]
    public class StockMoveWizardTests : IClassFixture<StockMoveWizardWebService>
    {
        private readonly StockMoveWizardWebService service;
        public StockMoveWizardTests(StockMoveWizardWebService service) { this.service = service; }

        /// <summary>
        /// Returns null when the form is not there yet, or when the grid's source is not a
        /// List&lt;T&gt;. This lets ready checks use ?. before a screen exists.
        /// </summary>
        private static List<T> Rows<T>(Form f, string grid) => f == null ? null : Field<GridControl>(f, grid).DataSource as List<T>;

        // After the login, on the Stock screen as MainForm opens it, both rows of W1 selected and the
        // context menu's "Create new document": in the wizard a warehouse move with its setting, W1 and
        // W1-A as the destination, Finish and Yes to closing it. The move's two positions took the
        // stock from W1 to W1-A, the totals unchanged, and the move's screen opens.
        [Fact]
        public void Stock_CreateNewDocumentWarehouseMove_MovesTheSelectedStockToTheStorageLocation()
        {
            // Logs in before any screen is opened.
            service.LogIn();
            // The menu item is found by its caption in the settings' culture.
            string create = new LocalisedString(service.Settings.CInfo).GetString("ViewStock_createNewDocument");
            Form stock = null, top = null;
            CreateNewDocument wizard = null;
            WizardControl pages = null;
            // Single throws unless exactly one wizard button carries the text.
            Action<string> button = text => All(pages).OfType<Button>().Single(b => b.Text == text).PerformClick();
            // Clicks the first button inside the named ButtonEdit, which opens its search dialog.
            Action<string> press = edit => All(Field<ButtonEdit>(wizard, edit)).OfType<Button>().First().PerformClick();
            // True only while the wizard itself is the topmost form, so it stays false while a
            // search dialog is open over it.
            Func<string, bool> on = page => top == wizard && pages.SelectedPage.Name == page;
            Action<string> choose = code =>
            {
                // Focuses the row whose code matches; FindIndex gives -1 when no row has that
                // code.
                Field<GridView>(top, "gvSearchLocation").FocusedRowHandle = Rows<Location>(top, "gcSearchLocation").FindIndex(l => l.code == code);
                Field<SimpleButton>(top, "btnSelect").PerformClick();
            };
            // Each step's action runs once its screen is ready.
            var steps = new (Func<bool> ready, Action act)[]
            {
                (() => Rows<ResponseStock>(stock, "gcViewStock")?.Count == 2, () =>
                {
                    // Selects both stock rows, subscribes to PopupMenuShowing to capture the
                    // "create new document" item, raises a right mouse-up in the first cell so the
                    // menu is built, and clicks the captured item.
                    var view = Field<GridView>(stock, "gvViewStock");
                    view.SelectRow(0);
                    view.SelectRow(1);
                    DXMenuItem item = null;
                    // Single throws unless exactly one menu item has that caption.
                    view.PopupMenuShowing += (s, e) => item = e.Menu.Items.Single(i => i.Caption == create);
                    DataGridView table = All(Field<GridControl>(stock, "gcViewStock")).OfType<DataGridView>().First();
                    var cell = table.GetCellDisplayRectangle(0, 0, false);
                    // OnMouseUp is protected on Control, so it is reached through reflection. The
                    // point lies 2 px inside cell (0, 0), so the click falls on a row.
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                    PerformClick(item);
                }),
                (() => on("wizPageDocumentsInfo"), () => button(pages.NextText)),
                (() => on("wizPageDocumentType"), () =>
                {
                    // Picks the first entry of cbeDocumentOrPickingOrder and the second of
                    // cbeType, then opens the ERP setting search.
                    Field<ComboBoxEdit>(wizard, "cbeDocumentOrPickingOrder").SelectedIndex = 0;
                    Field<ComboBoxEdit>(wizard, "cbeType").SelectedIndex = 1;
                    press("beErpSetting");
                }),
                (() => top is SearchDocumentErpSetting && Rows<Document>(top, "gcSearchDocumentErpSetting")?.Count == 1, () =>
                {
                    Field<GridView>(top, "gvSearchDocumentErpSetting").SelectRow(0);
                    Field<SimpleButton>(top, "btnSelect").PerformClick();
                }),
                (() => on("wizPageDocumentType") && pages.SelectedPage.AllowNext, () => button(pages.NextText)),
                (() => on("wizPageDocumentHead"), () => press("beDestinationWarehouse")),
                (() => top is SearchLocation && Rows<Location>(top, "gcSearchLocation")?.Count > 0, () => choose("W1")),
                (() => on("wizPageDocumentHead") && Field<ButtonEdit>(wizard, "beDestinationWarehouse").Text != "", () => press("beDestinationLocation")),
                (() => top is SearchLocation && Rows<Location>(top, "gcSearchLocation")?.Count > 0, () => choose("W1-A")),
                (() => on("wizPageDocumentHead") && pages.SelectedPage.AllowNext, () => button(pages.NextText)),
                (() => on("wizPageFinish"), () => button(pages.FinishText)),
                (() => top != wizard && wizard != null && All(top).OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes),
                    () => All(top).OfType<Button>().First(b => b.DialogResult == DialogResult.Yes).PerformClick()),
            };
            int step = 0;
            ManagerWebService.Run(() => new ViewStock(service.Settings, new RibbonControl(), null), f =>
            {
                stock = f;
                // The last open form is the one on top, whether that is a dialog, the wizard or
                // the stock screen.
                top = Application.OpenForms.Cast<Form>().Last();
                wizard = Application.OpenForms.OfType<CreateNewDocument>().FirstOrDefault();
                pages = wizard == null ? null : Field<WizardControl>(wizard, "wizardNewDocument");
                // Outside the timer's tick, whose handler a dialog the action opens would otherwise hold.
                if (step < steps.Length && steps[step].ready())
                    top.BeginInvoke(steps[step++].act);
                // Finishes only when every step has run and the move's screen is on top.
                return step == steps.Length && top is WarehouseMove;
            }, f => f.ShowDialog());

            // The run can end in other ways too; this checks it ended after the last step.
            Assert.Equal(steps.Length, step);
            // The move's positions took their stock from W1 to W1-A, P-100 x6 and P-200 x4 as before.
            Assert.Equal(2, service.Scalar(@"SELECT COUNT(*) FROM document_position_detail d JOIN document_position p ON p.id = d.id_document_position
                JOIN document_head h ON h.id = p.id_document_head JOIN stock f ON f.id = d.id_stock_from JOIN stock t ON t.id = d.id_stock_to
                WHERE h.id_document_erp_setting = 3 AND f.id_location = 1 AND t.id_location = 2"));
            // Nothing is left on W1 after the move.
            Assert.Equal(0m, service.Scalar("SELECT SUM(amount) FROM stock WHERE id_location = 1"));
            Assert.Equal(6m, service.Scalar("SELECT SUM(amount) FROM stock WHERE id_location = 2 AND id_product = 1"));
            Assert.Equal(4m, service.Scalar("SELECT SUM(amount) FROM stock WHERE id_location = 2 AND id_product = 2"));
        }

        // The same warehouse move up to the destination W1 and W1-A, then the destination warehouse
        // picked again, now W2: the location field is empty and Next waits for a location of W2,
        // as W1-A is no location of W2.
        [Fact]
        public void Stock_CreateNewDocumentDestinationWarehousePickedAgain_WaitsForItsLocation()
        {
            // The fixture's database is shared by the class's tests, so W2 is inserted only if it
            // is not there yet. Its root is itself (id 3), so it is a warehouse of its own.
            if (service.Scalar("SELECT id FROM location WHERE code = 'W2'") == null)
                service.Scalar("INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root, idt) VALUES (3, '/3/', 'W2', 'Skladisce 2', 'W2', 1, 801, false, 3, 1)");
            service.LogIn();
            string create = new LocalisedString(service.Settings.CInfo).GetString("ViewStock_createNewDocument");
            Form stock = null, top = null;
            CreateNewDocument wizard = null;
            WizardControl pages = null;
            // Both stay null until the last step reads them, and next != null is what ends the
            // run.
            bool? next = null;
            string location = null;
            Action<string> button = text => All(pages).OfType<Button>().Single(b => b.Text == text).PerformClick();
            Action<string> press = edit => All(Field<ButtonEdit>(wizard, edit)).OfType<Button>().First().PerformClick();
            Func<string, bool> on = page => top == wizard && pages.SelectedPage.Name == page;
            // Same search-dialog helper as in the first test.
            Action<string> choose = code =>
            {
                Field<GridView>(top, "gvSearchLocation").FocusedRowHandle = Rows<Location>(top, "gcSearchLocation").FindIndex(l => l.code == code);
                Field<SimpleButton>(top, "btnSelect").PerformClick();
            };
            var steps = new (Func<bool> ready, Action act)[]
            {
                (() => Rows<ResponseStock>(stock, "gcViewStock")?.Count == 2, () =>
                {
                    var view = Field<GridView>(stock, "gvViewStock");
                    view.SelectRow(0);
                    view.SelectRow(1);
                    DXMenuItem item = null;
                    view.PopupMenuShowing += (s, e) => item = e.Menu.Items.Single(i => i.Caption == create);
                    DataGridView table = All(Field<GridControl>(stock, "gcViewStock")).OfType<DataGridView>().First();
                    var cell = table.GetCellDisplayRectangle(0, 0, false);
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                    PerformClick(item);
                }),
                (() => on("wizPageDocumentsInfo"), () => button(pages.NextText)),
                (() => on("wizPageDocumentType"), () =>
                {
                    Field<ComboBoxEdit>(wizard, "cbeDocumentOrPickingOrder").SelectedIndex = 0;
                    Field<ComboBoxEdit>(wizard, "cbeType").SelectedIndex = 1;
                    press("beErpSetting");
                }),
                (() => top is SearchDocumentErpSetting && Rows<Document>(top, "gcSearchDocumentErpSetting")?.Count == 1, () =>
                {
                    Field<GridView>(top, "gvSearchDocumentErpSetting").SelectRow(0);
                    Field<SimpleButton>(top, "btnSelect").PerformClick();
                }),
                (() => on("wizPageDocumentType") && pages.SelectedPage.AllowNext, () => button(pages.NextText)),
                (() => on("wizPageDocumentHead"), () => press("beDestinationWarehouse")),
                (() => top is SearchLocation && Rows<Location>(top, "gcSearchLocation")?.Count > 0, () => choose("W1")),
                (() => on("wizPageDocumentHead") && Field<ButtonEdit>(wizard, "beDestinationWarehouse").Text != "", () => press("beDestinationLocation")),
                (() => top is SearchLocation && Rows<Location>(top, "gcSearchLocation")?.Count > 0, () => choose("W1-A")),
                (() => on("wizPageDocumentHead") && pages.SelectedPage.AllowNext, () => press("beDestinationWarehouse")),
                (() => top is SearchLocation && Rows<Location>(top, "gcSearchLocation")?.Count > 0, () => choose("W2")),
                (() => on("wizPageDocumentHead") && Field<ButtonEdit>(wizard, "beDestinationWarehouse").Text == "Skladisce 2", () =>
                {
                    // Records the page's Next state and the location field right after the
                    // warehouse changed.
                    next = pages.SelectedPage.AllowNext;
                    location = Field<ButtonEdit>(wizard, "beDestinationLocation").Text;
                }),
            };
            int step = 0;
            ManagerWebService.Run(() => new ViewStock(service.Settings, new RibbonControl(), null), f =>
            {
                stock = f;
                top = Application.OpenForms.Cast<Form>().Last();
                wizard = Application.OpenForms.OfType<CreateNewDocument>().FirstOrDefault();
                pages = wizard == null ? null : Field<WizardControl>(wizard, "wizardNewDocument");
                if (step < steps.Length && steps[step].ready())
                    top.BeginInvoke(steps[step++].act);
                return step == steps.Length && next != null;
            }, f => f.ShowDialog());

            Assert.Equal(steps.Length, step);
            // Picking another warehouse has cleared W1-A from the location field.
            Assert.Equal("", location);
            // Next stays disabled until a location of W2 is chosen.
            Assert.False(next);
        }

        // On the Stock screen as MainForm opens it, W1-A chosen in the default location's search
        // dialog and the filter run: the list holds P-100's stock alone, whose default location W1-A is.
        [Fact]
        public void Stock_DefaultLocationChosenFromItsDialog_ListsTheProductsWithThatDefaultLocation()
        {
            // Inserted only while the table is empty. It gives P-100 (product 1) the default
            // location W1-A (2) under root W1 (1).
            service.Scalar("INSERT INTO product_default_location (id_location, id_location_root, id_product) SELECT 2, 1, 1 WHERE NOT EXISTS (SELECT 1 FROM product_default_location)");
            Form stock = null, top = null;
            List<ResponseStock> first = null, listed = null;
            var steps = new (Func<bool> ready, Action act)[]
            {
                (() => (first = Rows<ResponseStock>(stock, "gcViewStock"))?.Count > 0,
                    () => All(Field<ButtonEdit>(stock, "beProductDefaultLocation")).OfType<Button>().First().PerformClick()),
                (() => top is SearchLocation && Rows<Location>(top, "gcSearchLocation")?.Count > 0, () =>
                {
                    Field<GridView>(top, "gvSearchLocation").FocusedRowHandle = Rows<Location>(top, "gcSearchLocation").FindIndex(l => l.code == "W1-A");
                    Field<SimpleButton>(top, "btnSelect").PerformClick();
                }),
                (() => top == stock && Field<ButtonEdit>(stock, "beProductDefaultLocation").Text != "", () => Field<SimpleButton>(stock, "btnFilter").PerformClick()),
            };
            int step = 0;
            ManagerWebService.Run(() => new ViewStock(service.Settings, new RibbonControl(), null), f =>
            {
                stock = f;
                top = Application.OpenForms.Cast<Form>().Last();
                if (step < steps.Length && steps[step].ready())
                    top.BeginInvoke(steps[step++].act);
                var rows = Rows<ResponseStock>(stock, "gcViewStock");
                // The filter replaces the grid's list, so a different reference means the filtered
                // rows have arrived.
                if (step == steps.Length && rows != first)
                    listed = rows;
                return listed != null;
            }, f => f.ShowDialog());

            Assert.NotEmpty(listed);
            // Only P-100 has W1-A as its default location, so every listed row must be P-100.
            Assert.All(listed, r => Assert.Equal("P-100", r.Product_code));
        }
    }
}
