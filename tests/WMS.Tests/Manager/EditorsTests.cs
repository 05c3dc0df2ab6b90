/*
 * Drives Manager screens end to end against a test database. Most tests first seed rows with SQL.
 * ManagerWebService.Run then gets three things: a factory for the form, a check lambda and an
 * action that shows the form. Each check lambda is written to be called again and again: flags or
 * a step counter let each action happen once, and the lambda returns true when the awaited state
 * shows up. Work on the form is queued with BeginInvoke, and mouse, key and cell events are raised
 * by reflection on the DataGridView or TreeView found inside the DevExpress controls. After Run
 * returns, most tests assert on rows read back with SQL, the rest on lists or text captured while
 * the form was open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Documents;
using WMS.Manager.SystemSettings;
using WMS.Manager.Warehouse;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The host on a database of its own for the screens whose jobs rest on the editors and grids.
    public class EditorsWebService : ManagerWebService
    {
        /// <summary>
        /// Passes the name of the database this fixture's service works on, so these tests get
        /// their data apart from the other Manager form fixtures.
        /// </summary>
        public EditorsWebService() : base("wms_manager_editors_test") { }
    }

    /// <summary>
    /// Sharing the xUnit collection with the other Manager form tests keeps these tests from
    /// running in parallel with them, so only one set of forms and message boxes is open at a time.
    /// </summary>
    [Collection("Manager forms")]
    public class EditorsTests : IClassFixture<EditorsWebService>
    {
        private readonly EditorsWebService service;
        /// <summary>
        /// xUnit builds a new instance for every test, so UserIdx is set to 1 on the shared
        /// fixture's settings before each test runs.
        /// </summary>
        public EditorsTests(EditorsWebService service) { this.service = service; service.Settings.UserIdx = 1; }

        /// <summary>
        /// Finds a non-public instance method by name whose single parameter is exactly the runtime
        /// type of e, then calls it on c. For example, a KeyEventArgs finds
        /// OnKeyDown(KeyEventArgs). If no method matches, GetMethod gives null and the call throws.
        /// </summary>
        private static void Raise(Control c, string method, EventArgs e) => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        // System settings > GS1 parser, as its button opens it: a tick in LOT's Active is stored.
        [Fact]
        public void GS1ParserAi_ActiveTicked_IsStored()
        {
            // Both application identifiers start inactive. The click below goes to grid row 1, so
            // the assert only holds if LOT is listed second.
            service.Scalar("INSERT INTO gs1_parser_ai_setting (active, ai, name) VALUES (false, '01', 'GTIN'), (false, '10', 'LOT')");
            bool clicked = false;
            ManagerWebService.Run(() => new GS1ParserAi(service.Settings), f =>
            {
                var g = Field<GridControl>(f, "gcGS1ParserAi").Controls.OfType<DataGridView>().First();
                // Waits until both seeded rows are in the grid. The flag is set before queuing so
                // later calls queue nothing more.
                if (!clicked && g.Rows.Count == 2)
                {
                    clicked = true;
                    // A click on the check box, as Mono's grid gives it: the cell's edit takes the tick, then the content click.
                    f.BeginInvoke((System.Action)(() =>
                    {
                        // The column is found by its bound property "Active", and the cell is row
                        // 1.
                        g.CurrentCell = g[g.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "Active").Index, 1];
                        // Editing has to begin before the editing value is set. The content click
                        // that follows is what hands the ticked value on to the form.
                        g.BeginEdit(false);
                        ((DataGridViewCheckBoxCell)g.CurrentCell).EditingCellFormattedValue = true;
                        Raise(g, "OnCellContentClick", new DataGridViewCellEventArgs(g.CurrentCell.ColumnIndex, 1));
                    }));
                }
                // Returns true once the database shows LOT active, which means the form has
                // already stored the tick.
                return clicked && (bool)service.Scalar("SELECT active FROM gs1_parser_ai_setting WHERE ai = '10'");
            }, f => f.ShowDialog());

            // initcap on the boolean text gives True or False. With only LOT ticked, the aggregate
            // in ai order is "01:False 10:True".
            Assert.Equal("01:False 10:True", service.Scalar("SELECT string_agg(ai || ':' || initcap(active::text), ' ' ORDER BY ai) FROM gs1_parser_ai_setting"));
        }

        // Documents, as MainForm opens it: the document type filter offers the document settings,
        // and with the issue type ticked the list holds the issue alone.
        [Fact]
        public void ViewDocuments_IssueTypeTicked_ListsTheIssueAlone()
        {
            // Two document settings are seeded: 30 'PRE' of type 2 and 31 'IZD' of type 1. Each
            // gets one document head, both inserted under transaction 30.
            service.Scalar(@"INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, last_used_erp_num, last_used_wms_num, title, wms_mask) VALUES (30, 'PRE', 2, 601, 0, 0, 'Prevzem', 'PREXXXX'), (31, 'IZD', 1, 601, 0, 0, 'Izdaja', 'IZDXXXX');
                INSERT INTO sys_transaction (id, event_time, id_worker) VALUES (30, now(), 1);
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, insert_idt, insert_date) VALUES (30, 30, 101, 'PRE0030', 30, now()), (31, 31, 101, 'IZD0031', 30, now())");
            // The three flags walk through three stages: tick the issue type, press Filter once
            // the edit value shows it, then capture the list that replaces the one shown before
            // filtering.
            bool ticked = false, filtered = false;
            List<DocumentHead> listed = null, shown = null;
            ManagerWebService.Run(() => new ViewDocuments(service.Settings, new RibbonControl()), f =>
            {
                var types = Field<CheckedComboBoxEdit>(f, "cbDocumentType");
                var rows = Field<GridControl>(f, "gcViewDocuments").DataSource as List<DocumentHead>;
                // The filter is only ticked once it offers at least the two seeded settings.
                if (!ticked && types.Properties.Items.Count >= 2)
                {
                    ticked = true;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        types.ShowPopup();
                        // The popup's first item hosts the checked list. The item is found by its
                        // text, made of the ERP type and the title. If no item had that text,
                        // FindIndex would give -1 and SetItemChecked would throw.
                        var list = (CheckedListBox)((ToolStripControlHost)PopUp(types).Items[0]).Control;
                        list.SetItemChecked(list.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "IZD - Izdaja"), true);
                    }));
                }
                else if (ticked && !filtered && (types.EditValue as string) == "31")
                {
                    filtered = true;
                    // Keeps the list shown before filtering, so a new list can be told apart by
                    // reference.
                    shown = rows;
                    f.BeginInvoke((System.Action)(() => { PopUp(types).Close(); Field<SimpleButton>(f, "btnFilter").PerformClick(); }));
                }
                else if (filtered && rows != shown) listed = rows;
                return listed != null;
            }, f => f.ShowDialog());

            Assert.Equal(new[] { "IZD0031" }, listed.Select(d => d.wms_head_number));
        }

        // Locations > New location, as the Locations screen opens it: the parent list shows the
        // locations; Regal 1 picked there is the new location's parent.
        [Fact]
        public void EditLocation_ParentPickedFromTheList_IsTheNewLocationsParent()
        {
            // Regal 1, id 70, sits under root location 1 with hierarchy '/1/70/'.
            service.Scalar("INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) VALUES (70, '/1/70/', 'R1', 'Regal 1', 'R1', 2, 801, false, 1)");
            bool saved = false;
            ManagerWebService.Run(() => new EditLocation(service.Settings, null), f =>
            {
                var parent = Field<TreeListLookUpEdit>(f, "treeListLookUpParentLocation");
                var types = Field<ComboBoxEdit>(f, "cbLocationType");
                // Two nodes in the parent tree means location 1 and Regal 1 are both loaded. The
                // type list must be filled too before the form is filled in.
                if (!saved && parent.Properties.TreeList.AllNodesCount == 2 && types.Properties.Items.Count > 0)
                {
                    saved = true;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        Field<TextEdit>(f, "txtName").Text = "Polica 2";
                        Field<TextEdit>(f, "txtBarcode").Text = "R12";
                        Field<TextEdit>(f, "txtCode").Text = "R1-2";
                        types.SelectedIndex = 0;
                        parent.ShowPopup();
                        var tree = parent.Properties.TreeList.Controls.OfType<TreeView>().First();
                        // The tree is expanded first so the Regal 1 node has on-screen bounds. The
                        // click below is placed 5 pixels in from the node's left edge and halfway
                        // down it.
                        tree.ExpandAll();
                        var node = Nodes(tree.Nodes).First(n => n.Text.Contains("Regal 1"));
                        Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2));
                        // Confirm is pressed in the same queued action, right after the parent was
                        // picked.
                        Field<SimpleButton>(f, "btnConfirm").PerformClick();
                    }));
                }
                // The new location's hierarchy is only read once a row with code 'R1-2' exists.
                return saved && service.Scalar("SELECT hierarchy FROM location WHERE code = 'R1-2'") != null;
            }, f => f.ShowDialog());

            // A child's hierarchy starts with its parent's path, so under Regal 1 it begins with
            // '/1/70/'.
            Assert.StartsWith("/1/70/", (string)service.Scalar("SELECT hierarchy FROM location WHERE code = 'R1-2'"));
        }

        // Locations, as MainForm opens it: a shelf stands under its warehouse in the tree.
        [Fact]
        public void ViewLocations_Tree_ShowsAShelfUnderItsWarehouse()
        {
            service.Scalar("INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) VALUES (71, '/1/71/', 'R2', 'Regal 2', 'R2', 2, 801, false, 1)");
            string warehouse = null;
            ManagerWebService.Run(() => new ViewLocations(service.Settings, new RibbonControl()), f =>
            {
                // Nodes walks every level of the tree, so the shelf is found even while its parent
                // is collapsed.
                var shelf = Nodes(Field<DevExpress.XtraTreeList.TreeList>(f, "treeListLocations").Controls.OfType<TreeView>().First().Nodes).FirstOrDefault(n => n.Text.Contains("Regal 2"));
                // Null-conditional access leaves warehouse null until the shelf node exists and
                // has a parent.
                warehouse = shelf?.Parent?.Text;
                return shelf != null;
            }, f => f.ShowDialog());

            Assert.Contains("Warehouse", warehouse);
        }

        // Locations, as MainForm opens it: a shelf right-clicked and blocked from the tree's menu is
        // blocked.
        [Fact]
        public void ViewLocations_ShelfBlockedFromTheMenu_IsBlocked()
        {
            service.Scalar("INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) VALUES (72, '/1/72/', 'R3', 'Regal 3', 'R3', 2, 801, false, 1)");
            // The block item's caption is read in the settings' culture, the same text the tree's
            // menu shows.
            string block = new WMS.Manager.Common.Settings.LocalisedString(service.Settings.CInfo).GetString("ViewStock_PopUpMenu_Block_Location");
            bool clicked = false;
            ManagerWebService.Run(() => new ViewLocations(service.Settings, new RibbonControl()), f =>
            {
                var tree = Field<DevExpress.XtraTreeList.TreeList>(f, "treeListLocations").Controls.OfType<TreeView>().First();
                // Expanding the tree gives the shelf node the bounds the mouse events below are
                // aimed at.
                tree.ExpandAll();
                var shelf = Nodes(tree.Nodes).FirstOrDefault(n => n.Text.Contains("Regal 3"));
                if (!clicked && shelf != null)
                {
                    clicked = true;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        DevExpress.Utils.Menu.DXMenuItem item = null;
                        // The handler is attached before the mouse events so it sees the menu they
                        // open. It picks the one item with the block caption from among the
                        // submenus' items. Single throws if there is no such item or more than
                        // one.
                        Field<DevExpress.XtraTreeList.TreeList>(f, "treeListLocations").PopupMenuShowing += (s, e) => item = e.Menu.Items.OfType<DevExpress.Utils.Menu.DXSubMenuItem>().SelectMany(m => m.Items.Cast<DevExpress.Utils.Menu.DXMenuItem>()).Single(i => i.Caption == block);
                        var at = new MouseEventArgs(MouseButtons.Right, 1, shelf.Bounds.X + 5, shelf.Bounds.Y + shelf.Bounds.Height / 2, 0);
                        typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { at });
                        // A right press and release at the node's middle open the menu.
                        // PerformClick then gets the item the handler stored, or null if no menu
                        // was shown.
                        typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { at });
                        PerformClick(item);
                    }));
                }
                // Ends once location 72 reads as blocked in the database.
                return clicked && (bool)service.Scalar("SELECT blockade FROM location WHERE id = 72");
            }, f => f.ShowDialog());

            Assert.Equal(true, service.Scalar("SELECT blockade FROM location WHERE id = 72"));
        }

        // Location groups > New group: a name typed, the warehouse added from its dialog, then the
        // name changed before saving; the group is stored under the changed name with the warehouse.
        [Fact]
        public void EditLocationGroups_NameChangedAfterAddingAWarehouse_IsStoredUnderTheNewName()
        {
            // The step counter runs 0 to 3: name and open the warehouse dialog, pick W1 and
            // confirm, rename and save, then wait for the stored group.
            int step = 0;
            ManagerWebService.Run(() => new EditLocationGroups(null, service.Settings, new RibbonControl()), f =>
            {
                // The add dialog is looked up among the open forms on every call. It is null
                // before it opens and again after it closes.
                var dialog = Application.OpenForms.OfType<AddLocationsToGroup>().FirstOrDefault();
                var offered = dialog == null ? null : Field<GridControl>(dialog, "gcLocations").DataSource as List<WMS.Domain.Manager.Response.ResponseLocation>;
                var members = Field<GridControl>(f, "gcLocations").DataSource as List<WMS.Domain.Manager.Response.ResponseLocationGroup>;
                if (step == 0)
                {
                    step++;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        Field<TextEdit>(f, "txtName").Text = "Skupina A";
                        Field<SimpleButton>(f, "btnAddWarehouse").PerformClick();
                    }));
                }
                else if (step == 1 && offered?.Count > 0)
                {
                    step++;
                    var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(dialog, "gvLocations");
                    view.ClearSelection();
                    view.SelectRow(offered.FindIndex(l => l.Code == "W1"));
                    // Confirm is queued on the dialog itself, because the dialog is the form that
                    // is showing.
                    dialog.BeginInvoke((System.Action)(() => Field<SimpleButton>(dialog, "btnConfirm").PerformClick()));
                }
                else if (step == 2 && dialog == null && members?.Count == 1)
                {
                    step++;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        Field<TextEdit>(f, "txtName").Text = "Skupina B";
                        Field<SimpleButton>(f, "btnConfirm").PerformClick();
                    }));
                }
                // COUNT(*) comes back as a long. If it were of another type, the as-cast would
                // give null and the comparison would be false.
                return step == 3 && service.Scalar("SELECT COUNT(*) FROM location_group") as long? > 0;
            }, f => f.ShowDialog());

            // Location 1 is the one offered as W1. Its group's name must be the changed one, not
            // "Skupina A".
            Assert.Equal("Skupina B", service.Scalar("SELECT g.name FROM location_group g JOIN location l ON l.id_location_group = g.id WHERE l.id = 1"));
        }

        // Workers > Edit worker, for a worker whose group may not change worker groups: the group
        // list's button says so and the list stays shut.
        [Fact]
        public void EditWorker_GroupListWithoutThePermission_StaysShut()
        {
            // Turns permission type 3 off for every worker group before logging in.
            service.Scalar("UPDATE worker_group_permission SET bit_value = false WHERE id_permission_type = 3");
            service.LogIn();
            bool pressed = false, refused = false;
            ComboBoxEdit groups = null;
            ManagerWebService.Run(() => new WMS.Manager.Settings.EditWorker(null, new List<Worker>(), new List<WorkerGroup>(), service.Settings), f =>
            {
                groups = Field<ComboBoxEdit>(f, "cbGroup");
                // Any open form other than the edit form counts as the refusal box; it is closed
                // and marks the test done.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != f);
                if (box != null) { refused = true; box.Close(); }
                else if (!pressed) { pressed = true; f.BeginInvoke((System.Action)(() => groups.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().First().PerformClick())); }
                return refused;
            }, f => f.ShowDialog());
            // Turns the permission back on for every group in this fixture's database.
            service.Scalar("UPDATE worker_group_permission SET bit_value = true WHERE id_permission_type = 3");

            Assert.True(refused);
            // PopUp gives null here, so the list's drop-down was never set up.
            Assert.Null(PopUp(groups));
        }

        // Worker groups, as MainForm opens it, after a group was added and the Moderator group
        // renamed (it then comes last in the list): the Moderator group selected and Delete pressed
        // (a question answered Yes) stays stored, as groups 1, 2 and 3 are the service's own.
        [Fact]
        public void WorkerGroups_RenamedModeratorGroupSelectedAndDeletePressed_StaysStored()
        {
            // A fourth group is added and group 2 renamed to 'Moderatorji', so the grid holds four
            // groups.
            service.Scalar("INSERT INTO worker_group (id, name) VALUES (4, 'Skladiscniki'); UPDATE worker_group SET name = 'Moderatorji' WHERE id = 2");
            bool pressed = false;
            int ticks = 0;
            ManagerWebService.Run(() => new WMS.Manager.Settings.WorkerGroups(service.Settings, new RibbonControl()), f =>
            {
                var grid = Field<GridControl>(f, "gcWorkerGroups");
                var list = grid.DataSource as List<WorkerGroup>;
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != f);
                Button yes = box == null ? null : All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                // Whenever a box with a Yes button is open, the check answers Yes.
                if (yes != null) yes.PerformClick();
                else if (!pressed && list?.Count == 4)
                {
                    pressed = true;
                    var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvWorkerGroups");
                    view.ClearSelection();
                    // Row selection goes by list position, so group 2 is found by its id wherever
                    // the rename moved it.
                    view.SelectRow(list.FindIndex(g => g.group_id == 2));
                    var rows = grid.Controls.OfType<DataGridView>().First();
                    f.BeginInvoke((System.Action)(() => Raise(rows, "OnKeyDown", new KeyEventArgs(Keys.Delete))));
                }
                // No stored change is expected, so after Delete the test simply ends after more
                // than ten further calls, leaving time for the question and the delete attempt.
                return pressed && ++ticks > 10;
            }, f => f.ShowDialog());

            Assert.Equal("Moderatorji", service.Scalar("SELECT name FROM worker_group WHERE id = 2"));
        }

        // Worker group permissions, as MainForm opens it: Admin and Moderator selected, their
        // permissions delegated from the row menu and saved with a mixed flag left blank keep each
        // group's own flag and values.
        [Fact]
        public void WorkerGroupPermissions_TwoGroupsDelegatedAndSaved_KeepEachGroupsOwnValues()
        {
            // Group 2's permissions become a copy of group 1's, with two changes: permission type
            // 2 gets int 7, and type 1 gets its flag forced to false. The two groups therefore
            // differ in one flag and one value.
            service.Scalar(@"DELETE FROM worker_group_permission WHERE id_worker_group = 2;
                INSERT INTO worker_group_permission (id_worker_group, id_permission_type, int_value, string_value, decimal_value, bit_value)
                SELECT 2, id_permission_type, CASE WHEN id_permission_type = 2 THEN 7 ELSE int_value END, string_value, decimal_value, bit_value AND id_permission_type <> 1 FROM worker_group_permission WHERE id_worker_group = 1");
            // The row menu's delegate item carries the same caption as the permissions view's
            // title.
            string caption = new WMS.Manager.Common.Settings.LocalisedString(service.Settings.CInfo).GetString("WorkerGroupPermissionsView_FormTitle");
            bool clicked = false, saved = false;
            ManagerWebService.Run(() => new WMS.Manager.Settings.WorkerGroupPermissionsView(service.Settings, new RibbonControl()), f =>
            {
                var grid = Field<GridControl>(f, "gcWorkerGroups");
                var list = grid.DataSource as List<WorkerGroup>;
                // Waits until groups 1 and 2 are both listed with their permissions loaded.
                if (!clicked && list != null && list.Count(g => g.group_id <= 2 && g.WorkerGroupPermissions?.Count > 0) == 2)
                {
                    clicked = true;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvWorkerGroups");
                        view.ClearSelection();
                        view.SelectRow(list.FindIndex(g => g.group_id == 1));
                        view.SelectRow(list.FindIndex(g => g.group_id == 2));
                        DevExpress.Utils.Menu.DXMenuItem item = null;
                        view.PopupMenuShowing += (s, e) => item = e.Menu.Items.Single(i => i.Caption == caption);
                        DataGridView rows = grid.Controls.OfType<DataGridView>().First();
                        // The right click lands 2 pixels inside the first cell of group 2's row,
                        // with both groups selected. Only OnMouseUp is raised there.
                        var cell = rows.GetCellDisplayRectangle(0, list.FindIndex(g => g.group_id == 2), false);
                        typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                        PerformClick(item);
                    }));
                }
                var dialog = Application.OpenForms.OfType<WMS.Manager.Settings.SelectWorkerGroupPermissions>().FirstOrDefault();
                if (!saved && dialog != null)
                {
                    saved = true;
                    // Save is queued on the dialog's own form, and only once.
                    dialog.BeginInvoke((System.Action)(() => Field<SimpleButton>(dialog, "btnSave").PerformClick()));
                }
                // Ends when the dialog has been saved and is no longer open.
                return saved && dialog == null;
            }, f => f.ShowDialog());

            Assert.True(saved);
            // Group 1 keeps its true flag for permission type 1 and group 2 its false: "1:True
            // 2:False".
            Assert.Equal("1:True 2:False", service.Scalar("SELECT string_agg(id_worker_group || ':' || initcap(bit_value::text), ' ' ORDER BY id_worker_group) FROM worker_group_permission WHERE id_permission_type = 1 AND id_worker_group <= 2"));
            // Each group keeps its own int for permission type 2: group 1 its 0, group 2 the 7 set
            // above, giving "1:0 2:7".
            Assert.Equal("1:0 2:7", service.Scalar("SELECT string_agg(id_worker_group || ':' || int_value, ' ' ORDER BY id_worker_group) FROM worker_group_permission WHERE id_permission_type = 2 AND id_worker_group <= 2"));
        }

        // Hidden settings > New, on a workstation in Slovenian: a decimal value typed with a point,
        // 1.5, is stored as 1.5.
        [Fact]
        public void EditHiddenSetting_DecimalWithAPointInSlovenian_IsStoredAsTyped()
        {
            System.Globalization.CultureInfo culture = null;
            ManagerWebService.Run(() =>
            {
                // The culture is swapped inside the factory, on the thread that builds the form.
                // The old culture is kept here so it can be put back after ShowDialog.
                culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("sl-SI");
                return new WMS.Manager.Settings.EditHiddenSetting(new HiddenSetting(), true, service.Settings);
            }, f => false, f =>
            {
                // The check never reports done. All the work happens in the Shown handler: fill
                // the name and value, then press Save.
                f.Shown += (s, e) =>
                {
                    Field<TextEdit>(f, "etName").Text = "TestDecimal";
                    // sl-SI writes decimals with a comma, so "1.5" tests the point form. The
                    // database must then hold 1.5, not 15.
                    Field<TextEdit>(f, "etDecimalValue").Text = "1.5";
                    Field<SimpleButton>(f, "btnSave").PerformClick();
                };
                try { f.ShowDialog(); }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            });

            Assert.Equal(1.5m, service.Scalar("SELECT decimal_value FROM general_setting_hidden WHERE name = 'TestDecimal'"));
        }

        // Products > a serial product, as the product list opens it: its Serial/Lot tab lists all its
        // serials, and with "Only in stock" ticked the one in stock alone.
        [Fact]
        public void EditProduct_OnlyInStockTicked_ListsTheSerialInStockAlone()
        {
            // Serial product 81 gets two serials, SN-A and SN-B. Only SN-A has stock: 5 at
            // location 1.
            service.Scalar(@"INSERT INTO product (id, code, name, id_product_type, id_status, id_bookkeeping_type) VALUES (81, 'S81', 'Serijski izdelek', 3, 701, 1);
                INSERT INTO product_serial (id, id_product, serial) VALUES (81, 81, 'SN-A'), (82, 81, 'SN-B');
                INSERT INTO stock (amount, id_location, id_product, id_product_serial) VALUES (5, 1, 81, 81)");
            service.LogIn();
            // This product object matches the seeded row 81 field for field.
            var product = new Product { product_id = 81, code = "S81", name = "Serijski izdelek", product_type_id = 3, id_status = 701, id_bookkeeping_type = 1 };
            BindingList<ProductSerial> all = null, inStock = null;
            ManagerWebService.Run(() => new WMS.Manager.MasterData.EditProduct(service.Settings, product, false), f =>
            {
                var rows = Field<GridControl>(f, "gcViewSerial").DataSource as BindingList<ProductSerial>;
                // The first list loaded is kept as the full list, and then Only in stock is
                // ticked.
                if (all == null && rows != null)
                {
                    all = rows;
                    f.BeginInvoke((System.Action)(() => Field<CheckEdit>(f, "ceOnlyInStock").Checked = true));
                }
                else if (all != null && rows != all) inStock = rows;
                return inStock != null;
            }, f => f.ShowDialog());

            // The full list is sorted before comparing, since its order is not checked.
            Assert.Equal(new[] { "SN-A", "SN-B" }, all.Select(s => s.Serial).OrderBy(s => s));
            Assert.Equal(new[] { "SN-A" }, inStock.Select(s => s.Serial));
        }

        // A product's default location > New, as the product's form opens it: the warehouse button
        // lists the warehouses for the product; Enter on W1 there makes it the item's warehouse.
        [Fact]
        public void EditDefaultLocationItem_WarehousePickedWithEnter_IsTheItemsWarehouse()
        {
            string warehouse = null;
            bool pressed = false, entered = false;
            // The product is 1 'P-100'. The form is built with no existing item and a last
            // argument of -1.
            ManagerWebService.Run(() => new WMS.Manager.MasterData.EditDefaultLocationItem(service.Settings, new Product { product_id = 1, code = "P-100" }, null, null, -1), f =>
            {
                // The last open form is taken as the one on top, so the search dialog is
                // recognised once it opens.
                Form top = Application.OpenForms.Cast<Form>().Last();
                var edit = Field<ButtonEdit>(f, "txtWarehouse");
                if (!pressed) { pressed = true; f.BeginInvoke((System.Action)(() => All(edit).OfType<Button>().First().PerformClick())); }
                else if (!entered && top is WMS.Manager.Common.SearchLocation && (Field<GridControl>(top, "gcSearchLocation").DataSource as List<WarehouseProductDefaultLocation>)?.Count > 0)
                {
                    entered = true;
                    top.BeginInvoke((System.Action)(() =>
                    {
                        var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(top, "gvSearchLocation");
                        view.ClearSelection();
                        // Row 0 is focused and selected before Enter is raised on the search grid.
                        view.FocusedRowHandle = 0;
                        view.SelectRow(0);
                        Raise(All(Field<GridControl>(top, "gcSearchLocation")).OfType<DataGridView>().First(), "OnKeyDown", new KeyEventArgs(Keys.Return));
                    }));
                }
                // The warehouse edit's text is read on every call. The test ends as soon as it is
                // not empty.
                warehouse = edit.Text;
                return warehouse != "";
            }, f => f.ShowDialog());

            Assert.Equal("W1", warehouse);
        }

        /// <summary>
        /// Flattens a tree depth-first, each node followed by all its descendants. For root A with
        /// child B and grandchild C it yields A, B, C.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        // The drop-down an editor's button opens.
        private static ToolStripDropDown PopUp(PopupBaseEdit edit) => (ToolStripDropDown)typeof(PopupBaseEdit).GetField("dropDown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(edit);
    }
}
