using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using WMS.Domain.Android.Request;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Documents;
using WMS.Manager.Settings;
using Xunit;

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

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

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
    }
}
