/*
 * Exercises the Orders screen against its own database, with orders created through the
 * picking/new endpoint as the Order screen creates them. Each test seeds rows with SQL and logs
 * in. It then passes ManagerWebService.Run a callback that waits for the grid's bound list to
 * load, posts the UI actions once through flags, and reports when the wanted state is seen. All
 * tests share one fixture database. The last two tests delete their orders in finally and filter
 * on their own settings, so row counts in the other tests stay right.
 */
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
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Documents;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The host on a database of its own for the Orders screen.
    public class PickingFormWebService : ManagerWebService
    {
        public PickingFormWebService() : base("wms_picking_form_test") { }

    }

    [Collection("Manager forms")]
    public class PickingFormTests : IClassFixture<PickingFormWebService>
    {
        private readonly PickingFormWebService service;
        /// <summary>
        /// Every test instance works as worker 1, matching Id_worker in the created orders.
        /// </summary>
        public PickingFormTests(PickingFormWebService service) { this.service = service; service.Settings.UserIdx = 1; }

        // Two orders made as the Order screen makes them; after the login, on the Orders screen (as MainForm opens it) the
        // first order's context menu changes its delivery: the method chosen in the dialog is stored on
        // that order only.
        [Fact]
        public void Orders_ChangeDeliveryFromTheContextMenu_StoresTheChosenMethodOnTheOrder()
        {
            // With last_used_wms_num 0 and the NARXXXXXXXX mask, the test expects the two orders
            // to be numbered NAR00000001 and NAR00000002.
            service.Scalar(@"INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask, last_used_wms_num) VALUES (10, 'NAR', 31, 601, 'Narocilo', 'NARXXXXXXXX', 0);
                INSERT INTO delivery_method (id, code, id_status, name) VALUES (1, 'OSE', 1201, 'Osebni prevzem'), (2, 'DOS', 1201, 'Dostava')");
            var api = new ApiService(service.Settings, "/ManagerApi.svc/");
            for (int i = 0; i < 2; i++)
                Assert.True(api.Client.PostAsJsonAsync("picking/new", new RequestInsertPickingHead { Id_worker = 1, Id_document_erp_setting = 10 }).Result.IsSuccessStatusCode);
            // The statement updates every picking head. This is why the other tests remove their
            // orders, or the count of 2 below would not be met.
            service.Scalar("UPDATE picking_head SET id_status = 101, id_delivery_method = 1");
            // Logged in as the Manager starts, so that the worker's permissions are set.
            service.LogIn();
            // Menu items are matched by their localized caption, so the caption comes from the
            // same resource the screen uses.
            string caption = new LocalisedString(service.Settings.CInfo).GetString("Picking_changeDocumentDelivery");

            // The flags make the right click and the choice in the dialog each happen once,
            // however often Run calls back.
            bool clicked = false, chosen = false;
            ManagerWebService.Run(() => new Picking(service.Settings, new RibbonControl()), f =>
            {
                var grid = Field<GridControl>(f, "gcViewPickingDocuments");
                var rows = grid.DataSource as BindingList<PickingHead>;
                if (!clicked && rows?.Count == 2)
                {
                    clicked = true;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        DXMenuItem change = null;
                        // The handler is attached before the right click, so the item is captured
                        // while the popup menu is being built.
                        Field<GridView>(f, "gvPickingDocuments").PopupMenuShowing += (s, e) => change = e.Menu.Items.Single(i => i.Caption == caption);
                        DataGridView table = All(grid).OfType<DataGridView>().First();
                        // The row is looked up by number, not assumed to be first, since the list
                        // order is the screen's own.
                        var cell = table.GetCellDisplayRectangle(0, rows.IndexOf(rows.Single(h => h.erp_head == "NAR00000001")), false);
                        // Calling the protected OnMouseUp with the right button, 2 pixels inside
                        // the cell, stands in for a real right click on that row.
                        typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                        PerformClick(change);
                    }));
                }
                // The dialog is searched for on every call, because it only appears after the menu
                // item is clicked.
                var dialog = Application.OpenForms.OfType<SearchDeliveryMethod>().FirstOrDefault();
                var methods = dialog == null ? null : Field<GridControl>(dialog, "gcSearchDeliveryMethod").DataSource as List<DeliveryMethod>;
                if (!chosen && methods?.Count == 2)
                {
                    chosen = true;
                    // Focusing the Dostava row picks delivery method 2.
                    Field<GridView>(dialog, "gvSearchDeliveryMethod").FocusedRowHandle = methods.FindIndex(m => m.Name == "Dostava");
                    dialog.BeginInvoke((System.Action)(() => Field<SimpleButton>(dialog, "btnSelect").PerformClick()));
                }
                // The bound row is checked rather than the database, so the loop ends once the
                // screen has applied the change.
                return chosen && rows.Single(h => h.erp_head == "NAR00000001").id_delivery_method == 2;
            }, f => f.ShowDialog());

            Assert.Equal(2, service.Scalar("SELECT id_delivery_method FROM picking_head WHERE erp_head = 'NAR00000001'"));
            // The second order keeping method 1 shows that only the clicked order was changed.
            Assert.Equal(1, service.Scalar("SELECT id_delivery_method FROM picking_head WHERE erp_head = 'NAR00000002'"));
        }

        // Three orders made as the Order screen makes them; on the Orders screen Up on the last
        // order moves it one place up and keeps it selected. The orders are deleted afterwards.
        [Fact]
        public void Orders_UpOnTheLastOrder_MovesItOnePlaceUpAndKeepsItSelected()
        {
            service.Scalar("INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask, last_used_wms_num) VALUES (12, 'NAU', 31, 601, 'Narocilo', 'NAUXXXXXXXX', 0)");
            var api = new ApiService(service.Settings, "/ManagerApi.svc/");
            for (int i = 0; i < 3; i++)
                Assert.True(api.Client.PostAsJsonAsync("picking/new", new RequestInsertPickingHead { Id_worker = 1, Id_document_erp_setting = 12 }).Result.IsSuccessStatusCode);
            // Only this test's orders are updated, leaving the other tests' rows alone.
            service.Scalar("UPDATE picking_head SET id_status = 101 WHERE id_document_erp_setting = 12");
            service.LogIn();

            List<string> before = null, after = null;
            int[] selected = null;
            try
            {
                ManagerWebService.Run(() => new Picking(service.Settings, new RibbonControl()), f =>
                {
                    var rows = Field<GridControl>(f, "gcViewPickingDocuments").DataSource as BindingList<PickingHead>;
                    // Only NAU rows are counted, since other tests' orders may still be in the
                    // list. The before snapshot is taken once.
                    if (before == null && rows?.Count(h => h.erp_head.StartsWith("NAU")) == 3)
                    {
                        before = rows.Select(h => h.erp_head).ToList();
                        f.BeginInvoke((System.Action)(() =>
                        {
                            var view = Field<GridView>(f, "gvPickingDocuments");
                            view.ClearSelection();
                            // The focused row and the selection are both set to the last row, so
                            // Up acts on it alone.
                            view.FocusedRowHandle = rows.Count - 1;
                            view.SelectRow(rows.Count - 1);
                            Field<SimpleButton>(f, "btnDocumentUp").PerformClick();
                            // The after list and the selection are read in the same posted action,
                            // right after the click.
                            after = rows.Select(h => h.erp_head).ToList();
                            selected = view.GetSelectedRows();
                        }));
                    }
                    return selected != null;
                }, f => f.ShowDialog());
            }
            finally
            {
                // The orders are deleted even on failure. Left behind, they would break the first
                // test's count of 2.
                service.Scalar("DELETE FROM picking_head WHERE id_document_erp_setting = 12");
            }

            int last = before.Count - 1;
            // With before = [A, B, C], last is 2, so the expected list is [A] followed by [C, B],
            // giving [A, C, B].
            Assert.Equal(before.Take(last - 1).Concat(new[] { before[last], before[last - 1] }), after);
            // The moved order now sits at index last - 1, and it must be the only selected row.
            Assert.Equal(new[] { last - 1 }, selected);
        }

        // An order of two lines with a receive made from it; on the Orders screen its row is
        // expanded and its linked documents' tab opened straight away: the lines tab lists each line
        // once, and the linked documents' tab lists the receive. The order is deleted afterwards.
        [Fact]
        public void Orders_RowExpandedAndLinkedDocumentsTabOpened_ListsEachLineOnceAndTheReceive()
        {
            // Setting 15, with document type 2, is the receive's. The products supply the codes
            // the lines tab shows.
            service.Scalar(@"INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask, last_used_wms_num) VALUES (14, 'NAE', 31, 601, 'Narocilo', 'NAEXXXXXXXX', 0), (15, 'PRE', 2, 601, 'Prevzem', 'PREXXXXXXXX', 0);
                INSERT INTO product (id, code, name, id_product_type, id_status, id_bookkeeping_type) VALUES (14, 'P-14', 'Matica', 1, 701, 1), (15, 'P-15', 'Podlozka', 1, 701, 1)");
            Assert.True(new ApiService(service.Settings, "/ManagerApi.svc/").Client.PostAsJsonAsync("picking/new", new RequestInsertPickingHead { Id_worker = 1, Id_document_erp_setting = 14 }).Result.IsSuccessStatusCode);
            int order = (int)service.Scalar("SELECT id FROM picking_head WHERE id_document_erp_setting = 14");
            // Two lines with expected amounts 2 and 5 are added, and receive 14 is linked to the
            // order.
            service.Scalar($@"UPDATE picking_head SET id_status = 101 WHERE id = {order};
                INSERT INTO picking_position (id, id_picking_head, id_product, erp_position_number) VALUES (14, {order}, 14, 1), (15, {order}, 15, 2);
                INSERT INTO picking_position_detail (id_picking_position, expected_amount) VALUES (14, 2), (15, 5);
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, insert_date) VALUES (14, 15, 101, 'PRE00000014', now());
                INSERT INTO picking_head_link (id_picking_head, id_document_head) VALUES ({order}, 14)");
            service.LogIn();

            PickingHead head = null;
            object linkedRows = null;
            try
            {
                ManagerWebService.Run(() => new Picking(service.Settings, new RibbonControl()), f =>
                {
                    var grid = Field<GridControl>(f, "gcViewPickingDocuments");
                    var rows = grid.DataSource as BindingList<PickingHead>;
                    if (head == null && rows?.Any(h => h.picking_head_id == order) == true)
                    {
                        head = rows.Single(h => h.picking_head_id == order);
                        f.BeginInvoke((System.Action)(() =>
                        {
                            // A click on the row's mark expands it; its second tab is the linked documents'.
                            DataGridView table = All(grid).OfType<DataGridView>().First();
                            // Column index -1 gives the row header rectangle, the row's mark.
                            var mark = table.GetCellDisplayRectangle(-1, rows.IndexOf(head), false);
                            // The click lands 5 pixels in from the mark's left edge, at its
                            // vertical middle.
                            MouseClick(table, MouseButtons.Left, mark.X + 5, mark.Y + mark.Height / 2);
                            TabControl tabs = All(grid).OfType<TabControl>().Single();
                            tabs.SelectedIndex = 1;
                            // The tab's data source is captured right after the tab opens, to
                            // compare it with the head's list.
                            linkedRows = All(tabs.TabPages[1]).OfType<GridControl>().Single().DataSource;
                        }));
                    }
                    // The test is done once the head has loaded both its lines and its links.
                    return head?.documentPositionList?.Count > 0 && head.documentPickingLink?.Count > 0;
                }, f => f.ShowDialog());
            }
            finally
            {
                // The link row is removed before the order it points to.
                service.Scalar($"DELETE FROM picking_head_link WHERE id_picking_head = {order}; DELETE FROM picking_head WHERE id = {order}");
            }

            // Sorting the codes and comparing exactly makes a line listed twice fail.
            Assert.Equal(new[] { "P-14", "P-15" }, head.documentPositionList.Select(p => p.Product.code).OrderBy(c => c));
            // The linked documents' grid must be bound to the head's own list instance, not to a
            // copy.
            Assert.Same(head.documentPickingLink, linkedRows);
            Assert.Equal("PRE00000014", head.documentPickingLink.Single().Wms_document_number);
        }
    }
}
