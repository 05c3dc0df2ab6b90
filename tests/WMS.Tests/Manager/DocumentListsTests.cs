using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraMap;
using WMS.Domain.Android.Request;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager;
using WMS.Manager.Common;
using WMS.Manager.Documents;
using WMS.Manager.Warehouse;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The host on a database of its own for the cargo lists, import previews, stock log and warehouse view.
    public class DocumentListsWebService : ManagerWebService
    {
        public DocumentListsWebService() : base("wms_document_lists_test") { }

    }

    [Collection("Manager forms")]
    public class DocumentListsTests : IClassFixture<DocumentListsWebService>
    {
        private readonly DocumentListsWebService service;
        // Logged in as MainForm does (Login.ShowForm), which gives the screens the worker's permissions.
        public DocumentListsTests(DocumentListsWebService service)
        {
            this.service = service;
            if (service.Settings.WorkerGroupPermissions == null)
                service.LogIn();
        }

        private void Settings() => service.Scalar(@"INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask)
            VALUES (60, 'NAK', 18, 601, 'Nakladalni list', 'NAKXXXXXXXX'), (61, 'ODP', 19, 601, 'Odpremni list', 'ODPXXXXXXXX'), (62, 'IZD', 1, 601, 'Izdaja', 'IZDXXXXXXXX')
            ON CONFLICT (id) DO NOTHING");

        // The cargo list and the shipping list, as MainForm opens them: each one's setting lookup
        // offers its own setting alone.
        [Fact]
        public void CargoListAndShippingList_SettingLookup_OffersTheirOwnSetting()
        {
            Settings();
            foreach (var type in new[] { EnumDocumentType.CargoList, EnumDocumentType.ShippingList })
            {
                List<Document> offered = null;
                ManagerWebService.Run(() => new CargoList(service.Settings, new RibbonControl(), type),
                    f => (offered = Field<LookUpEdit>(f, "lueDocumentErpSetting").Properties.DataSource as List<Document>) != null,
                    f => f.ShowDialog());
                Assert.Equal(type == EnumDocumentType.CargoList ? "Nakladalni list" : "Odpremni list", offered.Single().title);
            }
        }

        // A cargo list (a receiving list) in making from W2 to W1, chosen in the cargo list's search
        // as MainForm opens it: the warehouse box shows the receiving warehouse W1, and the list
        // keeps W1 as its destination.
        [Fact]
        public void CargoList_ListFromW2ToW1ChosenInTheSearch_ShowsAndKeepsW1()
        {
            Settings();
            int list = (int)service.Scalar(@"INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) VALUES (63, '/63/', 'W2', 'Skladisce 2', 'W2', 1, 801, false, 63);
                INSERT INTO picking_head (id_document_erp_setting, id_status, erp_head, id_location_from, id_location_to) VALUES (60, 105, 'NAK-W2W1', 63, 1) RETURNING id");

            bool searched = false, chosen = false;
            PickingHead head = null;
            string shown = null;
            ManagerWebService.Run(() => new CargoList(service.Settings, new RibbonControl(), EnumDocumentType.CargoList), f =>
            {
                if (!searched && Field<int>(f, "_currDocumentErpSetting") == 60)
                {
                    searched = true;
                    f.BeginInvoke((System.Action)(() => All(Field<ButtonEdit>(f, "teDocumentHead")).OfType<Button>().First().PerformClick()));
                }
                var search = Application.OpenForms.OfType<SearchPickingDocument>().FirstOrDefault();
                var rows = search == null ? null : Field<DevExpress.XtraGrid.GridControl>(search, "gcPickingDocuments").DataSource as List<PickingHead>;
                if (!chosen && rows?.Any(h => h.picking_head_id == list) == true)
                {
                    chosen = true;
                    Field<DevExpress.XtraGrid.Views.Grid.GridView>(search, "gvPickingDocuments").FocusedRowHandle = rows.FindIndex(h => h.picking_head_id == list);
                    search.BeginInvoke((System.Action)(() => Field<SimpleButton>(search, "btnSelect").PerformClick()));
                }
                head = Field<PickingHead>(f, "_pickingHead");
                shown = Field<ButtonEdit>(f, "lueWarehouseName").Text;
                return head?.picking_head_id == list && Field<bool>(f, "changesSaved") && !string.IsNullOrEmpty(shown);
            }, f => f.ShowDialog());

            Assert.Equal("Warehouse", shown);
            Assert.Equal(1, head.location_to_id);
            Assert.Equal(63, head.location_from_id);
        }

        // The picking import preview, as MainForm opens it: its setting button's search lists the
        // picking list's setting the import writes to.
        [Fact]
        public void ImportPickingPreview_SettingSearch_ListsThePickingListSetting()
        {
            Settings();
            List<Document> listed = null;
            bool pressed = false;
            ManagerWebService.Run(() => new ImportPickingPreview(service.Settings, new RibbonControl(), null, EnumDocumentType.CargoList), f =>
            {
                if (!pressed)
                {
                    pressed = true;
                    f.BeginInvoke((System.Action)(() => All(Field<ButtonEdit>(f, "beDocumentErpSetting")).OfType<Button>().First().PerformClick()));
                }
                Form search = Application.OpenForms.OfType<SearchDocumentErpSetting>().FirstOrDefault();
                var rows = search == null ? null : Field<DevExpress.XtraGrid.GridControl>(search, "gcSearchDocumentErpSetting").DataSource as List<Document>;
                if (rows?.Count > 0) { listed = rows; search.Close(); }
                return listed != null && search == null;
            }, f => f.ShowDialog());
            Assert.Equal("Nakladalni list", listed?.Single().title);
        }

        // P-100 received (6) and issued (1) through the scanner's route: the stock product log, as
        // MainForm opens it, lists both moves.
        [Fact]
        public void StockProductLog_AfterAReceiptAndAnIssue_ListsBoth()
        {
            service.Scalar(@"INSERT INTO unit_of_measure (id, allow_decimal, description, short_code) VALUES (1, 0, 'kos', 'KOS') ON CONFLICT DO NOTHING;
                INSERT INTO product (id, code, name, id_product_type, id_status, id_unit_of_measure, id_bookkeeping_type) VALUES (100, 'P-100', 'Vijak', 1, 701, 1, 1);
                INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) VALUES (70, '/1/70/', 'R1', 'Regal 1', 'R1', 2, 801, false, 1);
                INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask) VALUES (70, 'PRE', 2, 601, 'Prevzem', 'PREXXXXXXXX'), (71, 'IZS', 1, 601, 'Izdaja S', 'IZSXXXXXXXX');
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, id_location_to, insert_date) VALUES (70, 70, 101, 'PRE00000070', 1, now());
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, id_location_from, insert_date) VALUES (71, 71, 101, 'IZS00000071', 1, now())");
            var api = new ApiService(service.Settings, "/AndroidCommonApi.svc/");
            Assert.True(api.Client.PostAsJsonAsync("document_position/position", new RequestDocumentPosition { id_worker = 1, id_status = 101, new_amount = 6, id_document_head = 70, id_product = 100, id_location_to = 70 }).Result.IsSuccessStatusCode);
            Assert.True(api.Client.PostAsJsonAsync("document_position/position", new RequestDocumentPosition { id_worker = 1, id_status = 101, new_amount = 1, id_document_head = 71, id_product = 100, id_location_from = 70 }).Result.IsSuccessStatusCode);

            List<ResponseStockProductLog> log = null;
            ManagerWebService.Run(() => new ViewStockProductLog(service.Settings, new RibbonControl()),
                f => (log = Field<List<ResponseStockProductLog>>(f, "_stockProductLogList")) != null, f => f.ShowDialog());
            Assert.Equal(new decimal?[] { -1, 6 }, log.Where(l => l.Product_code == "P-100").Select(l => l.Source_changed_amount).OrderBy(a => a));
        }

        // A saved SVG layout of W1 with two shelves side by side and a purple shape beside them: the warehouse
        // view, as MainForm opens it, lists it, and loading it shows both locations' labels; in edit mode a right
        // click on the middle shelf (A2) with the upcoming location A3 selected relabels it, and saved (as KML)
        // and loaded, the layout shows A1 and A3, and the purple shape is still purple.
        [Fact]
        public void WarehouseVisualization_SavedLayoutLoaded_ShowsItsLocations()
        {
            service.Scalar(@"INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) VALUES (80, '/1/80/', 'A1', 'A1', 'A1', 2, 801, false, 1), (81, '/1/81/', 'A2', 'A2', 'A2', 2, 801, false, 1), (82, '/1/82/', 'A3', 'A3', 'A3', 2, 801, false, 1);
                INSERT INTO warehouse_layout (id_location, name, layout_svg) VALUES (1, 'Warehouse', convert_to('<svg xmlns=""http://www.w3.org/2000/svg""><rect LocationCode=""A1"" x=""0"" y=""0"" width=""10"" height=""10""/><path LocationCode=""A2"" d=""M 10 0 L 20 0 L 20 10 L 10 10 Z""/><path fill=""purple"" d=""M 20 0 L 30 0 L 25 10 Z""/></svg>', 'UTF8'))");

            int step = 0;
            PopupMenu first = null;
            var shown = new List<List<string>>();
            MapShape purple = null;
            ManagerWebService.Run(() => new ViewWarehouseVisualization(service.Settings, new RibbonControl(), null, null), f =>
            {
                var menu = Field<DropDownButton>(f, "ddbLoadLayout").DropDownControl as PopupMenu;
                var labels = Field<MapItemStorage>(f, "_mapItemStorage").Items.OfType<MapCustomElement>().Select(e => e.Text).ToList();
                var shapes = Field<MapItemStorage>(f, "_mapItemStorage").Items.OfType<MapShape>().ToList();
                // Saved once the layouts are read again into a new menu.
                bool saved = step == 3 && menu != first && service.Scalar("SELECT layout_kml IS NOT NULL FROM warehouse_layout") as bool? == true;
                var upcoming = Field<ViewUpcomingEditModeLocations>(f, "_editLocationListWindow");
                if ((step == 0 || saved) && menu?.ItemLinks.Count > 0)
                {
                    step++;
                    first = first ?? menu;
                    PerformClick(menu.ItemLinks[0].Item);
                }
                else if (step % 3 == 1 && labels.Count > 0 && !shapes.Contains(purple) && Field<WarehouseLayout>(f, "_currentLayout").FileType == (step == 1 ? LayoutFileType.SVG : LayoutFileType.KML))
                {
                    shown.Add(labels);
                    purple = shapes.Single(s => s.Attributes.Any(a => a.Value == "purple"));
                    if (step++ == 1) Field<SimpleButton>(f, "btnEditMode").PerformClick();
                }
                else if (step == 2 && upcoming != null)
                {
                    // A3 selected, then a right click just right of the map's middle, on A2.
                    step++;
                    upcoming.gvUpcomingLocations.FocusedRowHandle = upcoming.UpcomingLocations.IndexOf(upcoming.UpcomingLocations.First(l => l.Code == "A3"));
                    var map = Field<MapControl>(f, "mapControl1");
                    MouseClick(map, MouseButtons.Right, map.Width / 2 + 5, map.Height / 2);
                    Field<SimpleButton>(f, "btnExportLayout").PerformClick();
                }
                return step == 5;
            }, f => f.ShowDialog());
            Assert.Equal(new[] { "A1", "A2" }, shown.ElementAtOrDefault(0));
            Assert.Equal(new[] { "A1", "A3" }, shown.ElementAtOrDefault(1));
            Assert.Equal(System.Drawing.Color.Purple.ToArgb(), purple.Fill.ToArgb());
        }

        // A layout of W1 with one green shape: a right click on it opens the warehouse view's menu, whose
        // colour entry shows the shape's green; a colour picked in its dialog fills the shape.
        [Fact]
        public void WarehouseVisualization_ColourPickedFromShapeMenu_FillsTheShape()
        {
            service.Scalar(@"INSERT INTO warehouse_layout (id_location, name, layout_svg) VALUES (1, 'Colours', convert_to('<svg xmlns=""http://www.w3.org/2000/svg""><rect fill=""green"" x=""0"" y=""0"" width=""10"" height=""10""/></svg>', 'UTF8'))");
            ColorEdit editor = null;
            object shown = null, opened = null;
            Form picker = null;
            ContextMenuStrip menu = null;
            MapItem shape = null;
            ManagerWebService.Run(() => new ViewWarehouseVisualization(service.Settings, new RibbonControl(), null, null), f =>
            {
                var layouts = Field<DropDownButton>(f, "ddbLoadLayout").DropDownControl as PopupMenu;
                var map = Field<MapControl>(f, "mapControl1");
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(o => o != f);
                if (opened == null && layouts?.ItemLinks.Count > 0)
                {
                    // Opened, and taken out of the database, whose first layout the other test opens.
                    PerformClick(opened = layouts.ItemLinks.First(l => l.Item.Caption == "Colours").Item);
                    service.Scalar("DELETE FROM warehouse_layout WHERE name = 'Colours'");
                }
                shape = Field<MapItemStorage>(f, "_mapItemStorage").Items.OfType<MapShape>().FirstOrDefault();
                if (shape != null && editor == null)
                {
                    // The right click opens the menu, which the screen also sets as the form's.
                    MouseClick(map, MouseButtons.Right, map.Width / 2, map.Height / 2);
                    menu = f.ContextMenuStrip;
                    editor = menu.Items.OfType<ToolStripControlHost>().Select(h => h.Control).OfType<ColorEdit>().Single();
                    shown = editor.EditValue;
                    f.BeginInvoke((System.Action)editor.ShowPopup);
                }
                else if (dialog != null)
                {
                    // A base colour clicked, then OK.
                    Click(All(dialog).Last(c => c.GetType().Name == "SmallColorControl"));
                    All(dialog).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    picker = dialog;
                }
                // The dialog's window (which Mono keeps) and the menu disposed once closed: their finalizers fail when the tests end.
                if (picker?.Visible == false) { picker.Dispose(); menu.Dispose(); }
                return picker?.IsDisposed == true;
            }, f => f.ShowDialog());
            Assert.Equal(System.Drawing.Color.Green, shown);
            Assert.NotEqual(System.Drawing.Color.Green, shape.Fill);
            Assert.Equal(editor.Color, shape.Fill);
        }
    }
}
