/*
 * A class fixture creates a dedicated database with create.sh and starts two HTTP server
 * executables under Mono on free ports. It gives the tests a positional-parameter scalar query
 * helper. The tests call code from the webservice alias (document export to Opal, route
 * optimisation, e-mail sending) against that database and those servers, then read back the rows
 * it wrote. xUnit builds the fixture once for the class and disposes it afterwards, which kills
 * both processes. The tests share one database, so each clears or overwrites the settings rows it
 * relies on before running.
 */
extern alias webservice;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Tests.WebServiceHost;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;
using Email = webservice::WMS.WebService.External.Email;
using ExportDocument = webservice::WMS.WebService.Komunikator.ExportDocument;
using MasterDataMethods = webservice::WMS.WebService.Manager.BusinessLogic.MasterDataMethods;

namespace WMS.Tests.Outside
{
    // Its own database made by create.sh, and the Opal and route-optimisation stand-ins (stubs/Opal,
    // stubs/Routes, built in the tests' configuration) started under Mono on free ports.
    public sealed class OutsideServers : IDisposable
    {
        /// <summary>
        /// The same name is passed to create.sh and used in the connection string, so the tests
        /// query the database the script made.
        /// </summary>
        public const string Database = "wms_outside_test";
        public readonly string ConnectionString = "Server=127.0.0.1;Database=" + Database + ";Uid=postgres;Pwd=postgres";
        public readonly string OpalUrl, RoutesUrl;
        private readonly Process opal, routes;
        /// <summary>
        /// This temp path is only passed to the Opal server as an argument. Dispose removes it if
        /// it exists.
        /// </summary>
        private readonly string orders = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public OutsideServers()
        {
            // The configuration is the name of the output folder's parent (for a bin/Debug/net48
            // layout, "Debug"). The loop walks up from the output folder until it reaches the
            // folder that contains WMS.WebService.
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin, config = new DirectoryInfo(bin).Parent.Name;
            while (!Directory.Exists(Path.Combine(root, "WMS.WebService"))) root = Path.GetDirectoryName(root);
            // The script path is quoted so a root containing spaces still runs.
            var create = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(root, "WMS.WebService/Database/create.sh") + "\" " + Database) { UseShellExecute = false });
            create.WaitForExit();
            // A non-zero exit fails the fixture, so no test runs against a half-made database.
            Assert.Equal(0, create.ExitCode);

            int opalPort = RunningWebService.FreePort(), routesPort = RunningWebService.FreePort();
            // The arguments are the port, the user name and password, the orders folder, and a
            // list of product codes. The credentials and codes match what the export test stores
            // in connector_setting and in its documents.
            opal = Start(Path.Combine(root, "stubs/Opal/bin", config, "net48/OpalStandIn.exe"), opalPort + " opal secret \"" + orders + "\" OPAL-1,OPAL-2", opalPort);
            routes = Start(Path.Combine(root, "stubs/Routes/bin", config, "net48/RoutesStandIn.exe"), routesPort.ToString(), routesPort);
            OpalUrl = "http://127.0.0.1:" + opalPort + "/";
            // The URL includes the API path, because the route test stores this full value as
            // GOOGLE_ROUTES_API_URL.
            RoutesUrl = "http://127.0.0.1:" + routesPort + "/directions/v2:computeRoutes";
        }

        static Process Start(string exe, string args, int port)
        {
            // Standard output is redirected and read asynchronously with no handler attached, so
            // the child's output is drained and discarded.
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            process.BeginOutputReadLine();
            // The port is polled up to 100 times, 200 ms apart (about 20 s). The first successful
            // connection means the server is listening; that client is disposed immediately.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return process; }
                catch (SocketException) { System.Threading.Thread.Sleep(200); }
            }
            // If the server never accepts a connection, the constructor fails here.
            throw new Exception(exe + " did not start");
        }

        public object Scalar(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            foreach (var process in new[] { opal, routes })
            {
                // Waiting after Kill lets each process exit before the orders folder is removed.
                process.Kill();
                process.WaitForExit();
            }
            if (Directory.Exists(orders))
                Directory.Delete(orders, true);
        }
    }

    public class OutsideServersTests : IClassFixture<OutsideServers>
    {
        private readonly OutsideServers db;
        public OutsideServersTests(OutsideServers db) { this.db = db; }

        // A closed ISSUE_PICKING document (type 11) with one position for each product code.
        int NewIssuePickingDocument(string number, params string[] codes)
        {
            // Each document gets its own ERP setting of type 11, titled with the document number.
            int setting = Convert.ToInt32(db.Scalar("INSERT INTO document_erp_setting (id_document_type, title) OUTPUT INSERTED.id VALUES (11, @p0)", number));
            int head = Convert.ToInt32(db.Scalar("INSERT INTO document_head (id_document_erp_setting, wms_head_number, id_status, insert_date) OUTPUT INSERTED.id VALUES (@p0, @p1, 5, GETDATE())", setting, number));
            foreach (string code in codes)
            {
                // An existing product with the code is reused, and one is inserted only when the
                // SELECT returns null. Both Opal documents use OPAL-1, so the product is not
                // duplicated.
                object product = db.Scalar("SELECT id FROM product WHERE code = @p0", code) ?? db.Scalar("INSERT INTO product (code, name, id_product_type, id_bookkeeping_type, id_status) OUTPUT INSERTED.id VALUES (@p0, @p0, 1, 1, 701)", code);
                int position = Convert.ToInt32(db.Scalar("INSERT INTO document_position (id_document_head, id_product) OUTPUT INSERTED.id VALUES (@p0, @p1)", head, product));
                // Every position gets one detail with amount 3.
                db.Scalar("INSERT INTO document_position_detail (id_document_position, amount) VALUES (@p0, 3)", position);
            }
            return head;
        }

        [Fact]
        public void OpalExport_SendsTheDocumentAndLogsIt_AWrongPasswordLeavesTheErrorNote()
        {
            // Clearing these rows first leaves the inserts below as the only connector and RENTATO
            // settings.
            db.Scalar("DELETE FROM connector_setting; DELETE FROM general_setting_hidden WHERE name LIKE 'RENTATO_%'");
            db.Scalar("INSERT INTO connector_setting (api_url, api_username, api_password, api_organisation_id) VALUES (@p0, 'opal', 'secret', '1')", db.OpalUrl);
            // Sending to Opal is switched on, and replacing product codes with comparison codes is
            // switched off, so the documents go out with the codes given to the server at start.
            db.Scalar("INSERT INTO general_setting_hidden (name, int_value) VALUES ('RENTATO_SEND_DOCUMENT_TO_OPAL', 1), ('RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE', 0)");
            int sent = NewIssuePickingDocument("IZ-OPAL-1", "OPAL-1", "OPAL-2");

            // The success log message is matched exactly and must appear once for this head.
            Assert.True(new ExportDocument().exportDocument(db.ConnectionString, sent, 1));
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM transfer_log WHERE message = @p0", "Document head with id " + sent + " successfully sent to OPAL.")));

            // The Opal server was started with a different password, so the next export is
            // refused.
            db.Scalar("UPDATE connector_setting SET api_password = 'wrong'");
            int refused = NewIssuePickingDocument("IZ-OPAL-2", "OPAL-1");
            new ExportDocument().exportDocument(db.ConnectionString, refused, 1);

            // After the refused export the head's status is 108, and its export note carries the
            // server's Unauthorized reply.
            Assert.Equal(108, Convert.ToInt32(db.Scalar("SELECT id_status FROM document_head WHERE id = @p0", refused)));
            Assert.Contains("Unauthorized", (string)db.Scalar("SELECT message FROM document_export_note WHERE id_document_head = @p0", refused));
        }

        [Fact]
        public void RoutePlanOptimisation_StoresEachDocumentsArrivalAndTheWorkersReturn()
        {
            // The route is planned for tomorrow, starting at the worker's 06:00.
            DateTime day = DateTime.Today.AddDays(1);
            // The delivery delay of 10 is compared below as minutes added after each arrival.
            db.Scalar("UPDATE general_setting SET google_api_key = 'key', proof_of_delivery_delivery_delay = 10");
            db.Scalar("UPDATE general_setting_hidden SET string_value = @p0 WHERE name = 'GOOGLE_ROUTES_API_URL'", db.RoutesUrl);
            // Worker 1's address and start time are where and when the optimised route begins.
            db.Scalar("UPDATE worker SET address = 'Dunajska cesta 1, Ljubljana', working_hours_start = '06:00' WHERE id = 1");
            int route = Convert.ToInt32(db.Scalar("INSERT INTO route_plan (id_worker, name, route_date) OUTPUT INSERTED.id VALUES (1, 'Route', @p0)", day));
            var picking = new int[2];
            string[,] customers = { { "Glavni trg 1", "Maribor" }, { "Titov trg 3", "Koper" } };
            // Each customer gets a picking head and a proof-of-delivery row that ties it to the
            // route and to worker 1.
            for (int i = 0; i < 2; i++)
            {
                int customer = Convert.ToInt32(db.Scalar("INSERT INTO customer (name, address, city) OUTPUT INSERTED.id VALUES (@p0, @p0, @p1)", customers[i, 0], customers[i, 1]));
                picking[i] = Convert.ToInt32(db.Scalar("INSERT INTO picking_head (erp_head, id_customer, id_status) OUTPUT INSERTED.id VALUES (@p0, @p1, 1)", "NAR-" + i, customer));
                db.Scalar("INSERT INTO picking_head_proof_of_delivery (id_route_plan, id_picking_head, id_worker_assignee) VALUES (@p0, @p1, 1)", route, picking[i]);
            }

            // Result blocks until the optimisation task completes.
            Assert.True(MasterDataMethods.OptimizeRoutePlan(new RequestRoutePlan { workerId = 1, idRoutePlan = route }, db.ConnectionString).Result);

            DateTime first = Convert.ToDateTime(db.Scalar("SELECT expected_delivery_time_optimized FROM picking_head_proof_of_delivery WHERE id_picking_head = @p0", picking[0]));
            DateTime second = Convert.ToDateTime(db.Scalar("SELECT expected_delivery_time_optimized FROM picking_head_proof_of_delivery WHERE id_picking_head = @p0", picking[1]));
            DateTime back = Convert.ToDateTime(db.Scalar("SELECT expected_worker_return_time FROM route_plan WHERE id = @p0", route));
            // Both arrivals must fall after 06:00 on the route day and must differ.
            Assert.True(first > day.AddHours(6) && second > day.AddHours(6) && first != second);
            // The return time must come after each arrival plus the 10-minute delivery delay.
            Assert.True(back > first.AddMinutes(10) && back > second.AddMinutes(10));
            // The stored route JSON must hold the second customer's address, built as address plus
            // ", " plus city.
            Assert.Contains("\"address\":\"Titov trg 3, Koper\"", (string)db.Scalar("SELECT encoded_polyline_object FROM route_plan WHERE id = @p0", route));
        }

        // The general settings' receiver and the e-mail rule's address each get the new-document mail,
        // from an SMTP server on a free port that answers 250 to each command and keeps each RCPT TO.
        [Fact]
        public void NewDocumentInQueueMail_GoesToTheGeneralReceiverAndTheRulesAddress()
        {
            // Port 0 lets the system choose a free port. The chosen port is read back from
            // LocalEndpoint when the settings are written.
            var smtp = new TcpListener(IPAddress.Loopback, 0);
            smtp.Start();
            var recipients = new List<string>();
            // Clients are served one after another. Each gets 220 on connect and 250 after every
            // command. DATA gets 354 first, then the body is read up to a lone "." before the 250.
            // QUIT ends the session with 221. Each RCPT TO address is recorded in order, with its
            // angle brackets removed.
            Task.Run(() =>
            {
                try
                {
                    while (true)
                        using (var client = smtp.AcceptTcpClient())
                        using (var reader = new StreamReader(client.GetStream()))
                        using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                        {
                            writer.WriteLine("220 test");
                            for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                            {
                                if (line.StartsWith("RCPT TO:"))
                                    recipients.Add(line.Substring(8).Trim('<', '>'));
                                if (line == "DATA")
                                {
                                    writer.WriteLine("354 go on");
                                    while (reader.ReadLine() is string data && data != ".") { }
                                }
                                writer.WriteLine("250 ok");
                            }
                            writer.WriteLine("221 bye");
                        }
                }
                catch (Exception) { }
            });
            // Authentication is turned off, because the server above never answers AUTH.
            db.Scalar("UPDATE general_setting SET email_stmp_server = '127.0.0.1', email_stmp_server_port = @p0, email_sender_address = 'wms@example.test', email_receiver_address = 'office@example.test', email_smtp_authenticate_user = false", ((IPEndPoint)smtp.LocalEndpoint).Port);
            db.Scalar("UPDATE email_event_setting SET enabled = true, email = 'stock@example.test', subject = 'Queue' WHERE event = 'NEW_DOCUMENT_IN_WAITING_QUEUE'");
            // No codes are given, so the head has no positions.
            int head = NewIssuePickingDocument("IZ-MAIL-1");

            bool sent = new Email().SendEmail(new SendEmailData { EventType = "NEW_DOCUMENT_IN_WAITING_QUEUE", HeadId = head.ToString() }, db.ConnectionString);
            // The mail has been sent by now; stopping the listener ends the server task.
            smtp.Stop();

            Assert.True(sent);
            // The general receiver comes first and the event rule's address second.
            Assert.Equal(new[] { "office@example.test", "stock@example.test" }, recipients);
        }

        // A procedure's result mail to an SMTP port where nothing listens is not sent, and its result file is closed.
        [Fact]
        public void ProcedureMailThatFailsToSend_ClosesItsResultFile()
        {
            // FreePort returns a port that nothing listens on, so the connection fails.
            db.Scalar("UPDATE general_setting SET email_stmp_server = '127.0.0.1', email_stmp_server_port = @p0, email_sender_address = 'wms@example.test', email_smtp_authenticate_user = false", RunningWebService.FreePort());
            // GetTempFileName creates an empty file to serve as the result file.
            string file = Path.GetTempFileName();

            // A failed send makes the result false.
            Assert.False(new Email().sendEmailForProcedure(new EmailProcedureSetting { Event = "Report", Email = "report@example.test" }, db.ConnectionString, file).Result);

            // Opening the file for writing and then deleting it are the actual check: either
            // throws if the mail code still holds the file open in a conflicting way.
            using (File.OpenWrite(file)) { }
            File.Delete(file);
        }
    }
}
