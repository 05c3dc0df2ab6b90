using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UserDesigner;
using WMS.Domain.Android.Request;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Documents;
using WMS.Manager.Settings;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The host on a database of its own, so that these forms' data stays apart from ManagerTests'.
    public class ManagerFormsWebService : ManagerWebService
    {
        public ManagerFormsWebService() : base("wms_manager_forms_test") { }

    }

    // Alone, as the forms share one UI thread and each test closes every open form when done.
    [CollectionDefinition("Manager forms", DisableParallelization = true)]
    public class ManagerFormsCollection { }

    [Collection("Manager forms")]
    public class ManagerFormsTests : IClassFixture<ManagerFormsWebService>
    {
        private readonly ManagerFormsWebService service;
        public ManagerFormsTests(ManagerFormsWebService service) { this.service = service; service.Settings.UserIdx = 1; }

        // The new-worker dialog as the Workers screen opens it: a name and a 4-digit PIN, Save; the
        // Workers screen then lists him.
        [Fact]
        public void EditWorker_NewWorkerWithAFourDigitPin_IsSavedAndListed()
        {
            ManagerWebService.Run(() => new EditWorker(null, new List<Worker>(), new List<WorkerGroup>(), service.Settings), f => false, f =>
            {
                f.Shown += (s, e) =>
                {
                    Field<TextEdit>(f, "etWorker").Text = "Janez Novak";
                    Field<TextEdit>(f, "etPin").Text = "5678";
                    Field<SimpleButton>(f, "btnSave").PerformClick();
                };
                f.ShowDialog();
            });

            BindingList<Worker> list = null;
            ManagerWebService.Run(() => new Workers(service.Settings, new RibbonControl()),
                f => (list = Field<GridControl>(f, "gcWorkers").DataSource as BindingList<Worker>) != null,
                f => f.ShowDialog());
            Assert.Equal("5678", list.Single(w => w.full_name == "Janez Novak").pin);
        }

        // The new-worker dialog as the Workers screen opens it: Save clicked twice before the
        // service answers stores the worker once.
        [Fact]
        public void EditWorker_SaveClickedTwice_IsSavedOnce()
        {
            ManagerWebService.Run(() => new EditWorker(null, new List<Worker>(), new List<WorkerGroup>(), service.Settings), f => false, f =>
            {
                f.Shown += (s, e) =>
                {
                    Field<TextEdit>(f, "etWorker").Text = "Marko Kranjc";
                    Field<TextEdit>(f, "etPin").Text = "4321";
                    Field<SimpleButton>(f, "btnSave").PerformClick();
                    Field<SimpleButton>(f, "btnSave").PerformClick();
                };
                f.ShowDialog();
            });

            Assert.Equal(1, service.Scalar("SELECT COUNT(*) FROM worker WHERE full_name = 'Marko Kranjc'"));
        }

        // The report designer as MainForm opens it: a stored template opened from New's menu, then
        // Save, and in the save dialog a new name and Save; the template is stored under that name
        // with its layout.
        [Fact]
        public void ReportEditor_TemplateOpenedThenSaved_IsStoredUnderItsNewName()
        {
            int id = (int)service.Scalar("INSERT INTO print_template (name, report_layout, print_template_type_id, is_default) OUTPUT INSERTED.id VALUES ('Dobavnica A', 'layout-A', 2, 0)");
            OpenTemplateAndSave(id, f => { }, dialog => Field<TextEdit>(dialog, "tePrinterTemplateName").Text = "Dobavnica B");

            Assert.Equal("Dobavnica B layout-A", service.Scalar($"SELECT name || ' ' || report_layout FROM print_template WHERE id = {id}"));
        }

        // The report designer with a stored template open from New's menu: New clicked, then Save, and in
        // the save dialog a name and a type and Save; a new template is stored, the open one keeps its name.
        [Fact]
        public void ReportEditor_NewAfterATemplateWasOpened_SavesANewTemplate()
        {
            int id = (int)service.Scalar("INSERT INTO print_template (name, report_layout, print_template_type_id, is_default) OUTPUT INSERTED.id VALUES ('Dobavnica C', 'layout-C', 2, 0)");
            OpenTemplateAndSave(id, f => PerformClick(Field<BarButtonItem>(f, "btnNewReport")), dialog =>
            {
                Field<TextEdit>(dialog, "tePrinterTemplateName").Text = "Dobavnica nova";
                Field<LookUpEdit>(dialog, "cbPrinterTemplate").EditValue = 2;
            });

            Assert.Equal("Dobavnica C", service.Scalar($"SELECT name FROM print_template WHERE id = {id}"));
            Assert.Equal(1, service.Scalar("SELECT COUNT(*) FROM print_template WHERE name = 'Dobavnica nova'"));
        }

        // The report designer as MainForm opens it, the stored template id opened from New's menu; then
        // beforeSave, Save, and in the save dialog fill and Save.
        private void OpenTemplateAndSave(int id, System.Action<Form> beforeSave, System.Action<SaveReportTemplate> fill)
        {
            int step = 0;
            ManagerWebService.Run(() => new ReportEditor(service.Settings, null), f =>
            {
                var dialog = Application.OpenForms.OfType<SaveReportTemplate>().FirstOrDefault();
                if (step == 0)
                {
                    BarItem template = Items(Field<PopupMenu>(f, "popupMenuNewReport").ItemLinks).FirstOrDefault(i => (i.Tag as PrintTemplate)?.id == id);
                    if (template != null) { step = 1; PerformClick(template); }
                }
                else if (step == 1 && Field<XRDesignMdiController>(f, "reportDesigner1").ActiveDesignPanel != null)
                {
                    step = 2;
                    beforeSave(f);
                    // Outside the timer's tick, whose handler the save dialog would otherwise hold.
                    f.BeginInvoke((System.Action)(() => PerformClick(Field<BarButtonItem>(f, "btnSaveReport"))));
                }
                else if (step == 2 && dialog != null)
                {
                    step = 3;
                    fill(dialog);
                    dialog.BeginInvoke((System.Action)(() => Field<SimpleButton>(dialog, "btnSave").PerformClick()));
                }
                return step == 3 && dialog == null;
            }, f => f.ShowDialog());
        }

        // A menu's items and the items of its drop-downs.
        private static IEnumerable<BarItem> Items(IEnumerable<BarItemLink> links) => links.SelectMany(l => new[] { l.Item }.Concat(l.Item is BarLinkContainerItem c
            ? Items((IEnumerable<BarItemLink>)typeof(BarLinkContainerItem).GetProperty("ItemLinks", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c))
            : Enumerable.Empty<BarItem>()));

        // A receive with two positions booked (as DocumentAddItem books them) is closed on the
        // Receive screen: Status set to closed, the confirmation answered Yes; the document is closed
        // and its stock stays.
        [Fact]
        public void Receive_ClosedAfterItsYesConfirmation_IsClosedWithItsStock()
        {
            service.Scalar(@"INSERT INTO unit_of_measure (id, allow_decimal, description, short_code) VALUES (1, 0, 'kos', 'KOS');
                INSERT INTO product (code, name, id_product_type, id_status, id_unit_of_measure, id_bookkeeping_type) VALUES ('A100', 'Vijak', 1, 701, 1, 1), ('A200', 'Matica', 1, 701, 1, 1);
                INSERT INTO customer (buyer, supplier, department, id_status, erp_code, name) VALUES (0, 1, 0, 501, 'C1', 'Dobavitelj');
                INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_erp_num, last_used_wms_num, title, wms_mask) VALUES ('PRE', 2, 601, 0, 0, 'Prevzem', 'PREXXXXXXXX');
                INSERT INTO document_head (id_document_erp_setting, id_status, wms_head_number, id_customer, id_location_to, insert_date) VALUES (1, 101, 'PRE00000001', 1, 1, now())");
            var api = new ApiService(service.Settings, "/AndroidCommonApi.svc/");
            for (int product = 1; product <= 2; product++)
                Assert.True(api.Client.PostAsJsonAsync("document_position/position", new RequestDocumentPosition { id_worker = 1, id_status = 101, new_amount = 4 * product, id_document_head = 1, id_product = product, id_location_to = 1 }).Result.IsSuccessStatusCode);

            bool asked = false, confirmed = false;
            ManagerWebService.Run(() => { var r = new Receive(service.Settings, new RibbonControl()); r.showSpecificHeadId(1, 1); return r; }, f =>
            {
                DocumentHead head = Field<DocumentHead>(f, "_documentHead");
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => !(o is Receive));
                Button yes = box == null ? null : All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                if (yes != null) { confirmed = true; yes.PerformClick(); }
                else if (head?.document_head_id == 1 && !asked)
                {
                    // Set outside the timer's tick, whose handler the confirmation would otherwise hold.
                    asked = true;
                    f.BeginInvoke((System.Action)(() => Field<LookUpEdit>(f, "lueStatus").EditValue = 109));
                }
                return head?.Status == 109;
            }, f => f.ShowDialog());

            Assert.True(confirmed);
            Assert.Equal(109, service.Scalar("SELECT id_status FROM document_head WHERE id = 1"));
            Assert.Equal(12m, service.Scalar("SELECT SUM(amount) FROM stock WHERE id_location = 1"));
        }

        // On an open receive the positions grid offers its new-item row: a double click on it opens
        // the product dialog for a new position.
        [Fact]
        public void Receive_NewItemRowDoubleClicked_OpensTheProductDialog()
        {
            service.Scalar(@"INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask) VALUES (50, 'PRN', 2, 601, 'Prevzem N', 'PRNXXXXXXXX');
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, custom_field_1, insert_date) VALUES (50, 50, 101, 'PRN00000050', '77', now())");

            bool clicked = false, opened = false;
            ManagerWebService.Run(() => { var r = new Receive(service.Settings, new RibbonControl()); r.showSpecificHeadId(50, 50); return r; }, f =>
            {
                Label row = (Label)typeof(GridControl).GetField("newItemRow", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Field<GridControl>(f, "gcPosition"));
                if (!clicked && row.Visible && Field<DocumentHead>(f, "_documentHead")?.document_head_id == 50)
                {
                    clicked = true;
                    f.BeginInvoke((System.Action)(() =>
                    {
                        Cursor.Position = row.PointToScreen(new System.Drawing.Point(row.Width / 2, row.Height / 2));
                        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, new object[] { System.EventArgs.Empty });
                    }));
                }
                // The dialog is closed first, as the screen under a dialog does not close.
                Form dialog = Application.OpenForms.OfType<DocumentAddItem>().FirstOrDefault();
                if (dialog != null) { opened = true; dialog.Close(); }
                return opened && dialog == null;
            }, f => f.ShowDialog());

            Assert.True(opened);
        }

        // An order of P-300 x3 processed as the Orders screen's row menu opens Process order: as a
        // receive (Prevzem, linked to the order's setting) into W1 onto its floor location W1-T.
        // The receive is made and closed with the 3 pieces on W1-T.
        [Fact]
        public void ProcessOrder_AsAReceiveOntoAFloorLocation_MakesTheClosedReceive()
        {
            service.Scalar(@"INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask, last_used_erp_num, last_used_wms_num) VALUES (61, 'NRP', 31, 601, 'Narocilo', 'NRPXXXXXXXX', 0, 0), (62, 'PRP', 2, 601, 'Prevzem', 'PRPXXXXXXXX', 0, 0);
                INSERT INTO picking_erp_setting_link (id_picking_erp_setting, id_document_erp_setting) VALUES (61, 62);
                INSERT INTO product (id, code, name, id_product_type, id_status, id_bookkeeping_type) VALUES (61, 'P-300', 'Sponka', 1, 701, 1);
                INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) VALUES (61, '/1/61/', 'W1-T', 'Tla', 'W1-T', 2, 801, false, 1)");
            Assert.True(new ApiService(service.Settings, "/ManagerApi.svc/").Client.PostAsJsonAsync("picking/new", new WMS.Domain.Manager.Request.RequestInsertPickingHead { Id_worker = 1, Id_document_erp_setting = 61 }).Result.IsSuccessStatusCode);
            object order = service.Scalar("SELECT id FROM picking_head WHERE id_document_erp_setting = 61");
            service.Scalar($"INSERT INTO picking_position (id, id_picking_head, id_product) VALUES (61, {order}, 61); INSERT INTO picking_position_detail (id_picking_position, expected_amount) VALUES (61, 3)");

            ManagerWebService.Run(() => new ProcessOrder(service.Settings, new List<PickingHead> { new PickingHead { picking_head_id = (int)order } }), f =>
            {
                var type = Field<LookUpEdit>(f, "lueProcessOrderAs");
                var warehouse = Field<GridLookUpEdit>(f, "glueDestinationWh");
                var floor = Field<GridLookUpEdit>(f, "glueFinalLocation");
                if (type.EditValue == null && type.Properties.DataSource != null && warehouse.Properties.DataSource != null) type.EditValue = "PRP";
                else if (warehouse.Enabled && warehouse.EditValue == null) warehouse.EditValue = 1;
                else if (floor.EditValue == null && floor.Properties.GetRowByKeyValue(61) != null)
                {
                    floor.EditValue = 61;
                    f.BeginInvoke((System.Action)(() => Field<SimpleButton>(f, "btnProcess").PerformClick()));
                }
                return (int)service.Scalar($"SELECT COUNT(*) FROM picking_head_link WHERE id_picking_head = {order}") > 0;
            }, f => f.ShowDialog());

            Assert.Equal(109, service.Scalar("SELECT id_status FROM document_head WHERE id_document_erp_setting = 62"));
            Assert.Equal(3m, service.Scalar("SELECT SUM(amount) FROM stock WHERE id_location = 61"));
        }

        // A WMS order in making as the Orders list opens it: the payment method picked in its
        // dialog, then the status set to active (answered Yes), is stored on the order.
        [Fact]
        public void Order_PaymentMethodPickedThenActivated_IsStored()
        {
            service.Scalar(@"INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask, last_used_erp_num, last_used_wms_num) VALUES (63, 'NRW', 31, 601, 'Narocilo WMS', 'NRWXXXXXXXX', 0, 0);
                INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (63, 1049, 1);
                INSERT INTO payment_method (id, code, name) VALUES (61, 'GOT', 'Gotovina'), (62, 'KAR', 'Kartica')");
            Assert.True(new ApiService(service.Settings, "/ManagerApi.svc/").Client.PostAsJsonAsync("picking/new", new WMS.Domain.Manager.Request.RequestInsertPickingHead { Id_worker = 1, Id_document_erp_setting = 63 }).Result.IsSuccessStatusCode);
            int order = (int)service.Scalar("SELECT id FROM picking_head WHERE id_document_erp_setting = 63");

            int step = 0;
            ManagerWebService.Run(() => { var o = new Order(service.Settings, new RibbonControl()); o.showSpecificHeadId(63, order); return o; }, f =>
            {
                var method = Field<ButtonEdit>(f, "bePaymentMethod");
                var dialog = Application.OpenForms.OfType<SearchPaymentMethod>().FirstOrDefault();
                Button yes = All(Application.OpenForms.Cast<Form>().Last()).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                if (step == 0 && Field<PickingHead>(f, "_pickingHead")?.picking_head_id == order && Field<bool>(f, "_wmsOrder"))
                {
                    step = 1;
                    f.BeginInvoke((System.Action)(() => Click(method)));
                }
                else if (step == 1 && dialog != null && (Field<GridControl>(dialog, "gcSearchPaymentMethod").DataSource as List<PaymentMethod>)?.Count == 2)
                {
                    step = 2;
                    Field<GridView>(dialog, "gvSearchPaymentMethod").FocusedRowHandle = 1;
                    dialog.BeginInvoke((System.Action)(() => Field<SimpleButton>(dialog, "btnSelect").PerformClick()));
                }
                else if (step == 2 && method.Text == "Kartica")
                {
                    step = 3;
                    f.BeginInvoke((System.Action)(() => Field<LookUpEdit>(f, "lueStatus").EditValue = 101));
                }
                else if (step == 3 && yes != null) { step = 4; yes.PerformClick(); }
                return step == 4 && Field<PickingHead>(f, "_pickingHead").id_status == 101;
            }, f => f.ShowDialog());

            Assert.Equal(62, service.Scalar($"SELECT id_payment_method FROM picking_head WHERE id = {order}"));
        }

        // A new inventory, made as the Inventory screen's New makes it, opens on the Inventory
        // screen (as MainForm opens it) in its first cycle, with Next cycle enabled.
        [Fact]
        public void Inventory_NewOne_OpensWithNextCycleEnabled()
        {
            service.Scalar("INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask, last_used_erp_num, last_used_wms_num) VALUES (64, 'INV', 4, 601, 'Inventura', 'INVXXXXXXXX', 0, 0)");
            Assert.True(new ApiService(service.Settings, "/ManagerApi.svc/").Client.PostAsJsonAsync("inventory/new", new WMS.Domain.Manager.Request.RequestInsertInventoryHead { Id_worker = 1, Id_document_erp_setting = 64, Is_full_inventory = true, Id_location = 1 }).Result.IsSuccessStatusCode);

            bool enabled = false;
            ManagerWebService.Run(() => new WarehouseInventory(service.Settings, new RibbonControl(), -1),
                f => enabled = Field<SimpleButton>(f, "btnInventoryCycle").Enabled, f => f.ShowDialog());

            Assert.True(enabled);
            Assert.Equal(1, service.Scalar("SELECT id_inventory_phase FROM inventory_head WHERE id_document_erp_setting = 64"));
        }

        // A PPL CZ carrier setting as the carrier settings list opens it, its package types listed
        // with ids 2 and 3 (no type 1) and the first one stored: saved unchanged, the setting keeps
        // the package type it had.
        [Fact]
        public void EditDeliveryCarrierSetting_PplCzSavedUnchanged_KeepsItsPackageType()
        {
            service.Scalar(@"INSERT INTO ppl_cz_package_types (id, code, name) VALUES (2, '20', 'Paket'), (3, '30', 'Paleta');
                INSERT INTO delivery_carrier_setting (id, id_delivery_carrier, name, consignment_payer, upn_default_setting, ppl_cz_package_type) VALUES (65, 15, 'PPL', 0, 0, 20)");
            DeliveryCarrierSetting setting = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DeliveryCarrierSetting>>(
                new ApiService(service.Settings, "/ManagerApi.svc/").Client.GetStringAsync("deliveryCarrierSetting/list").Result).Single(s => s.Id == 65);

            bool saved = false;
            ManagerWebService.Run(() => new EditDeliveryCarrierSetting(setting, service.Settings), f =>
            {
                if (!saved && Field<ComboBoxEdit>(f, "cbePplCzPackageType").Properties.Items.Count == 2 && Field<LookUpEdit>(f, "lueDeliveryCarrier").EditValue != null)
                {
                    saved = true;
                    f.BeginInvoke((System.Action)(() => Field<SimpleButton>(f, "btnSave").PerformClick()));
                }
                return saved && !f.Visible;
            }, f => f.ShowDialog());

            Assert.True(saved);
            Assert.Equal(20, service.Scalar("SELECT ppl_cz_package_type FROM delivery_carrier_setting WHERE id = 65"));
        }
    }
}
