extern alias webservice;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Documents;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;

namespace WMS.Tests.Manager
{
    public class ScaleWebService : ManagerWebService
    {
        public ScaleWebService() : base("wms_manager_scale_test") { }

        public static string Rows(string sql)
        {
            using (var connection = new SqlConnection("Server=127.0.0.1;Database=wms_manager_scale_test;Uid=postgres;Pwd=postgres"))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                    return string.Join(";", Enumerable.Range(0, 10).TakeWhile(i => reader.Read()).Select(i => reader.GetValue(0) + " " + reader.GetValue(1)));
            }
        }
    }

    // The RS-232 scale and label printer on pseudo-terminal pairs (socat), which Mono opens as serial ports
    // only with Manager/ptyshim.c preloaded (.ci/run preloads it).
    [Collection("Manager forms")]
    public class ScaleTests : IClassFixture<ScaleWebService>
    {
        private readonly ScaleWebService service;
        public ScaleTests(ScaleWebService service) { this.service = service; service.Settings.UserIdx = 1; }

        // A lot product's item dialog on a receive with the scale and printer set in Settings > RS-232: each
        // weighing the scale sends is stored as a detail with its serial and its label goes to the printer.
        [Fact]
        public void DocumentAddItem_WeighingsFromTheSerialScale_AreStoredAndLabelled()
        {
            // Without the shim the ports don't open and the dialog's error box would wait for an answer.
            Assert.Contains("ptyshim", System.Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
            ScaleWebService.Rows(@"INSERT INTO unit_of_measure (id, allow_decimal, description, short_code) VALUES (1, 1, 'kilogram', 'KG');
                INSERT INTO product (code, name, id_product_type, id_status, id_unit_of_measure, id_bookkeeping_type) VALUES ('M100', 'Meso', 2, 701, 1, 1);
                INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, title, wms_mask) VALUES ('PRE', 2, 601, 'Prevzem', 'PREXXXXXXXX');
                INSERT INTO document_head (id_document_erp_setting, id_status, wms_head_number, custom_field_1, id_location_to, insert_date) VALUES (1, 101, 'PRE00000001', '77', 1, now())");
            string label = "";
            FileStream scale = Cables("a", s => label += s);

            var position = new DocumentPosition { id_document_head = 1, positionDetailsDataList = new BindingList<DocumentPositionDetail>(), product = new Product { product_id = 1, product_type_id = 2, code = "M100", name = "Meso" } };
            var head = new DocumentHead { document_head_id = 1, document_erp_setting_id = 1, Status = 101, custom_field_1 = "77", location_to = new Location { location_id = 1 }, documentPositionList = new BindingList<DocumentPosition>() };
            int fed = 0;
            ManagerWebService.Run(() => new DocumentAddItem(service.Settings, new RibbonControl(), position, head), f =>
            {
                int stored = position.positionDetailsDataList.Count(d => d.document_position_detail_id != null);
                if (fed == stored && fed < 2)
                {
                    byte[] weighing = System.Text.Encoding.ASCII.GetBytes(new[] { "  12.34 kg\r\n", "8.5 kg\r\n" }[fed++]);
                    scale.Write(weighing, 0, weighing.Length);
                    scale.Flush();
                }
                return stored == 2;
            }, f => f.ShowDialog());
            Thread.Sleep(500);

            Assert.Equal("12.34 000177;8.5 000277", ScaleWebService.Rows("SELECT d.amount, s.serial FROM document_position_detail d JOIN product_serial s ON s.id = d.id_product_serial ORDER BY d.id"));
            Assert.Contains("12,34 kg", label);
            Assert.Contains("(3102)001234", label);
        }

        // The scale's and the printer's cables as pseudo-terminal pairs, set in Settings > RS-232: the scale's
        // end, to write weighings to, is returned, and what the printer receives goes to printed.
        private FileStream Cables(string name, System.Action<string> printed)
        {
            string folder = Path.Combine(Path.GetTempPath(), "scale" + Process.GetCurrentProcess().Id + name);
            Directory.CreateDirectory(folder);
            foreach (string cable in new[] { "scale", "printer" })
                Process.Start("timeout", $"60 socat pty,raw,echo=0,link={folder}/{cable}A pty,raw,echo=0,link={folder}/{cable}B");
            for (int i = 0; i < 50 && !(File.Exists(folder + "/scaleB") && File.Exists(folder + "/printerB")); i++) Thread.Sleep(100);
            FileStream scale = new FileStream(folder + "/scaleB", FileMode.Open), printer = new FileStream(folder + "/printerB", FileMode.Open);
            new Thread(() => { var b = new byte[4096]; int n; while ((n = printer.Read(b, 0, b.Length)) > 0) printed(System.Text.Encoding.ASCII.GetString(b, 0, n)); }) { IsBackground = true }.Start();
            service.Settings.RS232ScaleCOM = folder + "/scaleA";
            service.Settings.RS232PrinterCOM = folder + "/printerA";
            service.Settings.RS232ScaleBaudRate = service.Settings.RS232PrinterBaudRate = "9600";
            service.Settings.RS232ScaleEnabled = service.Settings.RS232PrinterEnabled = true;
            return scale;
        }

        // A weighing on a receive whose work order was typed with a space before and after it: its label is
        // printed, its serial with the work order trimmed.
        [Fact]
        public void DocumentAddItem_WeighingOnAWorkOrderWithSpaces_IsLabelled()
        {
            Assert.Contains("(21)000178", WeighOnce(20, " 78 ", "3.5 kg", f => { }));
        }

        // A weighing of 0.3 kg from the scale on a lot product's item dialog: its confirmation comes up on the
        // dialog's own (UI) thread and, answered Yes, the weighing is stored and labelled.
        [Fact]
        public void DocumentAddItem_LightWeighingConfirmed_IsStoredAndLabelled()
        {
            bool confirmed = false, onUiThread = false;
            string label = WeighOnce(30, "79", "0.3 kg", f =>
            {
                Button yes = All(Application.OpenForms.Cast<Form>().Last()).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                if (yes != null && !confirmed) { confirmed = true; onUiThread = !yes.InvokeRequired; yes.PerformClick(); }
            });

            Assert.True(onUiThread);
            Assert.Contains("(3101)000003", label);
        }

        // A lot product of its own (its rows take the id given) on a receive with the given work order, its item
        // dialog open and one reading sent by the scale; tick runs at each look at the dialog until the weighing
        // is stored. The weighing is deleted again (the first test reads every stored weighing), and what the
        // printer received is returned.
        private string WeighOnce(int id, string workOrder, string reading, System.Action<Form> tick)
        {
            Assert.Contains("ptyshim", System.Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
            ScaleWebService.Rows($@"INSERT INTO unit_of_measure (id, allow_decimal, description, short_code) VALUES ({id}, 1, 'kilogram', 'KG{id}');
                INSERT INTO product (id, code, name, id_product_type, id_status, id_unit_of_measure, id_bookkeeping_type) VALUES ({id}, 'M{id}', 'Meso {id}', 2, 701, {id}, 1);
                INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, title, wms_mask) VALUES ({id}, 'PR{id}', 2, 601, 'Prevzem {id}', 'PR{id}XXXXXXXX');
                INSERT INTO document_head (id, id_document_erp_setting, id_status, wms_head_number, custom_field_1, id_location_to, insert_date) VALUES ({id}, {id}, 101, 'PR{id}00000001', '{workOrder}', 1, now())");
            string label = "";
            FileStream scale = Cables(id.ToString(), s => label += s);

            var position = new DocumentPosition { id_document_head = id, positionDetailsDataList = new BindingList<DocumentPositionDetail>(), product = new Product { product_id = id, product_type_id = 2, code = "M" + id, name = "Meso " + id } };
            var head = new DocumentHead { document_head_id = id, document_erp_setting_id = id, Status = 101, custom_field_1 = workOrder, location_to = new Location { location_id = 1 }, documentPositionList = new BindingList<DocumentPosition>() };
            bool fed = false;
            ManagerWebService.Run(() => new DocumentAddItem(service.Settings, new RibbonControl(), position, head), f =>
            {
                tick(f);
                if (!fed)
                {
                    fed = true;
                    byte[] weighing = System.Text.Encoding.ASCII.GetBytes(reading + "\r\n");
                    scale.Write(weighing, 0, weighing.Length);
                    scale.Flush();
                }
                return position.positionDetailsDataList.Count(d => d.document_position_detail_id != null) == 1;
            }, f => f.ShowDialog());
            Thread.Sleep(500);
            ScaleWebService.Rows($"DELETE FROM document_position_detail WHERE id_document_position IN (SELECT id FROM document_position WHERE id_document_head = {id})");
            return label;
        }
    }
}
