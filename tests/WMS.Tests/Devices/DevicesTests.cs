extern alias webservice;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using WMS.Domain.Enumerators;
using WMS.Tests.WebServiceHost;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;
using DocumentPositionDetailMethods = webservice::WMS.WebService.Android.BusinessLogic.DocumentPositionDetailMethods;
using ResponseConversionWeightToProduct = WMS.Domain.Android.Response.ResponseConversionWeightToProduct;

namespace WMS.Tests.Devices
{
    // The host on a database of its own (wms_devices_test) and the devices' stand-ins from stubs/,
    // each on a free port: the Pricer server, a text scale weighing 12.34 kg and Modbus TCP scales weighing 7.5 and 4000.
    public sealed class DevicesDatabase : RunningWebService
    {
        public readonly string Flashes = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly int PricerPort = FreePort(), TextScalePort = FreePort(), ModbusScalePort = FreePort(), HeavyModbusScalePort = FreePort(), SilentPort = FreePort();
        private readonly Process[] standIns;

        public DevicesDatabase() : base("wms_devices_test")
        {
            // Walks up from the test's output folder until a folder holding WMS.WebService is
            // found; that folder is taken as the root that holds stubs/.
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!Directory.Exists(Path.Combine(root, "WMS.WebService"))) root = Path.GetDirectoryName(root);
            Func<string, string, int, Process> start = (name, args, port) =>
            {
                string exe = Path.Combine(root, "stubs", name, "bin", new DirectoryInfo(bin).Parent.Name, "net48", name + ".exe");
                var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false });
                // Tries a TCP connection up to 100 times with 100 ms between tries, about 10
                // seconds in all; the first connection that succeeds returns the process.
                for (int i = 0; i < 100; i++, System.Threading.Thread.Sleep(100))
                    try { new TcpClient("127.0.0.1", port).Close(); return process; } catch (SocketException) { }
                throw new Exception(name + " did not start");
            };
            standIns = new[]
            {
                start("Pricer", "http://127.0.0.1:" + PricerPort + "/api/public/ pricer secret " + Flashes, PricerPort),
                start("Scale", "text " + TextScalePort + " 12.34", TextScalePort),
                start("Scale", "modbus " + ModbusScalePort + " 7.5", ModbusScalePort),
                start("Scale", "modbus " + HeavyModbusScalePort + " 4000", HeavyModbusScalePort)
            };
        }

        public override void Dispose()
        {
            foreach (var process in standIns)
            {
                process.Kill();
                process.WaitForExit();
            }
            base.Dispose();
            File.Delete(Flashes);
        }
    }

    public class DevicesTests : IClassFixture<DevicesDatabase>
    {
        readonly DevicesDatabase db;
        public DevicesTests(DevicesDatabase db) { this.db = db; }

        static object Scalar(SqlCommand command, string sql, params object[] values)
        {
            command.Parameters.Clear();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command.ExecuteScalar();
        }

        /// <summary>
        /// Deletes any row with that name before inserting, so each hidden setting ends up as
        /// exactly one row.
        /// </summary>
        static void Hidden(SqlCommand command, string name, int intValue, string stringValue)
        {
            Scalar(command, "DELETE FROM general_setting_hidden WHERE name = @p0", name);
            Scalar(command, "INSERT INTO general_setting_hidden (name, int_value, string_value) VALUES (@p0, @p1, @p2)", name, intValue, stringValue);
        }

        // The scanner's trigger for a location of a Pricer-enabled document type flashes the label
        // it names once, with the configured flash type and duration; without the flash asked for,
        // nothing is sent.
        [Fact]
        public void PricerTrigger_FlashesTheLabelOnceWithTheConfiguredFlash()
        {
            int location, documentType;
            using (var connection = new SqlConnection(db.ConnectionString))
            using (var command = new SqlCommand("", connection))
            {
                connection.Open();
                documentType = Convert.ToInt32(Scalar(command, "INSERT INTO document_erp_setting (id_document_type, id_status) OUTPUT INSERTED.id VALUES (11, 601)"));
                Scalar(command, "INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (@p0, 1047, 1)", documentType);
                location = Convert.ToInt32(Scalar(command, "INSERT INTO location (code, name, barcode, id_location_type, id_status, id_location_root) OUTPUT INSERTED.id VALUES ('A-01', 'A-01', 'A01', 1, 801, 1)"));
                Hidden(command, "PRICER_FLASH_LED", 1, null);
                Hidden(command, "PRICER_FLASH_TYPE_VALUE", 3, null);
                Hidden(command, "PRICER_FLASHING_DURATION", 0, "30");
                Hidden(command, "PRICER_URL", 0, "http://127.0.0.1:" + db.PricerPort + "/api/public/");
                Hidden(command, "PRICER_USERNAME", 0, "pricer");
                Hidden(command, "PRICER_PASSWORD", 0, "secret");
            }

            Assert.True(DocumentPositionDetailMethods.TriggerExternalDevices(location, "A-01", true, documentType, null, null, db.ConnectionString));
            Assert.True(DocumentPositionDetailMethods.TriggerExternalDevices(location, "A-01", false, documentType, null, null, db.ConnectionString));

            // Traced from the settings above: duration 30 comes from PRICER_FLASHING_DURATION's
            // string "30", flashType 3 from PRICER_FLASH_TYPE_VALUE's int value, and itemIds from
            // the code "A-01" passed to both calls.
            Assert.Equal(new[] { "{\"configuration\":{\"duration\":30,\"flashType\":3,\"realTime\":true},\"itemIds\":[\"A-01\"]}" }, File.ReadAllLines(db.Flashes));
        }

        // The scanner's weighing on a scale: its weight as the product of that weight band.
        HttpStatusCode Weigh(int scale, out string body)
            => db.Scan("ExternalApi.svc/GetConversionProductToWeight?scale_id=" + scale + "&warehouse_id=1", out body);

        // A weight read from the text scale and from the Modbus ones (4000 takes both registers)
        // becomes the product of its weight band; a scale that does not answer is a scale malfunction.
        [Fact]
        public void WeightConversion_GivesTheProductOfTheWeightBand_OrTheScalesMalfunction()
        {
            int text, modbus, heavy, silent;
            using (var connection = new SqlConnection(db.ConnectionString))
            using (var command = new SqlCommand("", connection))
            {
                connection.Open();
                int unit = Convert.ToInt32(Scalar(command, "INSERT INTO unit_of_measure (short_code, allow_decimal) OUTPUT INSERTED.id VALUES ('KOS', false)"));
                Func<string, int> product = code => Convert.ToInt32(Scalar(command, "INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status, id_unit_of_measure) OUTPUT INSERTED.id VALUES (@p0, @p0, 3, 1, 701, @p1)", code, unit));
                // Binds port as @p0 and type as @p1, the reverse of the lambda's parameter order.
                Func<int, int, int> scale = (type, port) => Convert.ToInt32(Scalar(command, "INSERT INTO scale (name, ip, port, id_scale_type) OUTPUT INSERTED.id VALUES ('scale', '127.0.0.1', @p0, @p1)", port, type));
                text = scale(1, db.TextScalePort);
                modbus = scale(2, db.ModbusScalePort);
                heavy = scale(2, db.HeavyModbusScalePort);
                silent = scale(1, db.SilentPort);
                // Each tuple is (scale id, product code, weight_to). Read with the asserts below:
                // 12.34 is above SMALL's 10 and within LARGE's 20, so LARGE is expected; 7.5 is
                // above LIGHT's 5, giving HEAVY; 4000 is within PALLET's 5000.
                foreach (var band in new[] { (text, "SMALL", 10m), (text, "LARGE", 20m), (modbus, "LIGHT", 5m), (modbus, "HEAVY", 10m), (heavy, "PALLET", 5000m), (silent, "ANY", 100m) })
                    Scalar(command, "INSERT INTO conversion_weight_to_product (id_scale, id_product, weight_to, amount) VALUES (@p0, @p1, @p2, 1)", band.Item1, product(band.Item2), band.Item3);
            }

            string body;
            // Each status is checked before the body is deserialized, so a failed call fails here
            // and not in the JSON parsing.
            Assert.Equal(HttpStatusCode.OK, Weigh(text, out body));
            var fromText = JsonConvert.DeserializeObject<ResponseConversionWeightToProduct>(body);
            Assert.Equal(HttpStatusCode.OK, Weigh(modbus, out body));
            var fromModbus = JsonConvert.DeserializeObject<ResponseConversionWeightToProduct>(body);
            Assert.Equal(HttpStatusCode.OK, Weigh(heavy, out body));
            var fromHeavy = JsonConvert.DeserializeObject<ResponseConversionWeightToProduct>(body);

            Assert.Equal((12.34m, "kg", "LARGE"), (fromText.weight.weight, fromText.weight.unitOfWeight, fromText.product.code));
            Assert.Equal((7.5m, "HEAVY"), (fromModbus.weight.weight, fromModbus.product.code));
            Assert.Equal((4000m, "PALLET"), (fromHeavy.weight.weight, fromHeavy.product.code));
            // Nothing listens on the silent scale's port, so the service answers 500 with the
            // malfunction code in its JSON error body.
            Assert.Equal(HttpStatusCode.InternalServerError, Weigh(silent, out body));
            Assert.Contains("\"eCode\":\"" + EnumErrorMsg.EXTERNAL_SCALE_MALFUNCTION + "\"", body);
        }

        // The RS-232 scale's readings on a workstation whose culture has a decimal point:
        // 1.2 kg is 1200 g and 1500.0 g is 1.5 kg, not ten times as much.
        [Fact]
        public void ScaleReadingsWithADecimalPoint_ConvertInADecimalPointCulture()
        {
            var utils = new WMS.Manager.Common.RS232Devices.Utils();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Only the current thread's culture is switched to en-US; the finally block restores
            // the earlier culture, so later tests on this thread keep theirs.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                // "1.2kg" is expected to give 1200, compared to 2 decimal places.
                Assert.Equal(1200f, utils.ConvertKgToG("1.2kg"), 2);
                // Here the en-GB culture is passed explicitly; "1500.0G" is expected to give 1.5,
                // compared to 4 decimal places.
                Assert.Equal(1.5f, utils.ConvertGToKg("1500.0G", System.Globalization.CultureInfo.GetCultureInfo("en-GB")), 4);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }
    }
}
