extern alias webservice;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using WMS.Domain.Manager.Internal;
using WMS.Manager;
using WMS.Manager.Common.Settings;
using Xunit;
using SqlCommand = webservice::System.Data.SqlClient.SqlCommand;
using SqlConnection = webservice::System.Data.SqlClient.SqlConnection;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The web service's host program from its build output, on its own database and a free port (as in
    // WebServiceHost/WebServiceHostTests.cs), and the Manager's settings pointing at it.
    public class ManagerWebService : IDisposable
    {
        private readonly Process process;
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        public readonly WmsSettings Settings;
        private readonly string connectionString;
        private readonly TcpListener relay;

        public ManagerWebService() : this("wms_manager_test") { }

        protected ManagerWebService(string database)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!Directory.Exists(Path.Combine(root, "WMS.WebService"))) root = Path.GetDirectoryName(root);
            string host = Path.Combine(root, "WMS.WebService", "Host", "bin", new DirectoryInfo(bin).Parent.Name, "net48");
            Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(root, "WMS.WebService/Database/create.sh") + "\" " + database) { UseShellExecute = false }).WaitForExit();
            string port = WMS.Tests.WebServiceHost.RunningWebService.FreePort().ToString();
            XDocument config = XDocument.Load(Path.Combine(host, "WMS.WebService.Host.exe.config"));
            config.Descendants("add").Single(e => (string)e.Attribute("key") == "Port").SetAttributeValue("value", port);
            connectionString = "Server=127.0.0.1;Database=" + database + ";Uid=postgres;Pwd=postgres";
            config.Descendants("add").Single(e => (string)e.Attribute("name") == "CloudEntryPoint").SetAttributeValue("connectionString", connectionString);
            config.Save(Path.Combine(folder, "WMS.WebService.Host.exe.config"));
            File.Copy(Path.Combine(host, "WMS.WebService.Host.exe"), Path.Combine(folder, "WMS.WebService.Host.exe"));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "WMS.WebService.Host.exe") + "\"") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_PATH"] = host;
            process = Process.Start(start);
            process.BeginOutputReadLine();

            // The settings file the Manager ships beside its exe, with the address of a relay to this host.
            File.Copy(Path.Combine(root, "WMS.Manager", "Settings.config"), Path.Combine(folder, "Settings.config"));
            Settings = new WmsSettings(Path.Combine(folder, "Settings.config"));
            relay = new TcpListener(IPAddress.Loopback, 0);
            relay.Start();
            new Thread(() => Relay(int.Parse(port))) { IsBackground = true }.Start();
            Settings.WebServiceAddress = "http://127.0.0.1:" + ((IPEndPoint)relay.LocalEndpoint).Port;
            for (int i = 0; i < 120 && !process.HasExited; i++, Thread.Sleep(500))
                try { if (new WebClient().DownloadString("http://127.0.0.1:" + port + "/AndroidCommonApi.svc/ping") == "true") return; }
                catch (WebException) { }
            throw new Exception("The web service did not start");
        }

        // Mono's WinForms answers async continuations on its first UI thread only: every form runs on this one.
        private static readonly Control ui = StartUiThread();
        private static Control StartUiThread()
        {
            Control control = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() => { control = new Control(); control.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return control;
        }

        // The Manager reaches the host through this relay, which sees each request and its answer: a
        // connection waits from the Manager's bytes until the host's come back.
        private static readonly object relayed = new object();
        private static int waiting;
        private static long moved;
        private void Relay(int port)
        {
            while (true)
            {
                TcpClient manager, host;
                try { manager = relay.AcceptTcpClient(); }
                catch (Exception) { return; }
                try { host = new TcpClient("127.0.0.1", port); }
                catch (Exception) { manager.Close(); continue; }
                var asking = new bool[1];
                new Thread(() => Pump(manager, host, asking, true)) { IsBackground = true }.Start();
                new Thread(() => Pump(host, manager, asking, false)) { IsBackground = true }.Start();
            }
        }

        private static void Pump(TcpClient from, TcpClient to, bool[] asking, bool request)
        {
            var buffer = new byte[65536];
            try
            {
                for (int n; (n = from.GetStream().Read(buffer, 0, buffer.Length)) > 0; )
                {
                    lock (relayed) { if (asking[0] != request) waiting += request ? 1 : -1; asking[0] = request; moved++; }
                    to.GetStream().Write(buffer, 0, n);
                }
            }
            catch (Exception) { }
            lock (relayed) { if (asking[0]) waiting--; asking[0] = false; moved++; }
            from.Close();
            to.Close();
        }

        // Shows a form modally on the UI thread until done() holds or 30 seconds pass. Then its forms
        // are closed one by one, the topmost first (message boxes too), each once the loads have
        // answered: no request to a host waits and nothing has moved for three ticks of the UI thread.
        // What a late answer opens after that is closed the same way before Run returns.
        public static void Run(Func<Form> make, Func<Form, bool> done, Action<Form> show)
        {
            ui.Invoke((Action)(() =>
            {
                Form form = make();
                var watch = Stopwatch.StartNew();
                bool closing = false;
                int quiet = 0;
                long seen = -1;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    lock (relayed) { quiet = waiting == 0 && moved == seen ? quiet + 1 : 0; seen = moved; }
                    closing = closing || done(form) || watch.Elapsed.TotalSeconds > 30;
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (closing && top != null && (quiet >= 3 || watch.Elapsed.TotalSeconds > 45))
                    {
                        // Outside the tick, whose handler a message box of the closing would otherwise hold.
                        quiet = 0;
                        ui.BeginInvoke((Action)top.Close);
                    }
                };
                timer.Start();
                show(form);
                closing = true;
                while ((quiet < 3 || Application.OpenForms.Count > 0) && watch.Elapsed.TotalSeconds < 60)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                timer.Dispose();
            }));
        }

        // A value read from, or a change made to, this host's database.
        public object Scalar(string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        // The login as MainForm runs it: Login.ShowForm with the seeded worker's name and PIN, through
        // ApiService, which gives the screens the worker's group and permissions.
        public Worker LogIn()
        {
            Worker worker = null;
            Run(() => new Login(null, Settings), f => false, f =>
            {
                f.Shown += (s, e) =>
                {
                    Field<TextEdit>(f, "teName").Text = "Admin";
                    Field<TextEdit>(f, "tePin").Text = "1234";
                    Field<SimpleButton>(f, "btnLogin").PerformClick();
                };
                worker = ((Login)f).ShowForm();
            });
            return worker;
        }

        public static T Field<T>(object o, string name, Type type = null) => (T)(type ?? o.GetType()).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        public static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        // A control's click or mouse click, and a bar or menu item's click, raised as a user's raises them.
        public static void Click(Control c) => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        public static void MouseClick(Control c, MouseButtons button, int x, int y) => typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        public static void PerformClick(object item) => item.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(item, null);

        public void Dispose()
        {
            relay.Stop();
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    [Collection("Manager forms")]
    public class ManagerTests : IClassFixture<ManagerWebService>
    {
        private readonly ManagerWebService service;
        public ManagerTests(ManagerWebService service) { this.service = service; }

        // The login job as MainForm runs it: Login.ShowForm with the worker's name and PIN, through ApiService.
        [Fact]
        public void Login_WithTheSeededWorkersNameAndPin_ReturnsHimWithHisGroupsPermissions()
        {
            Worker worker = service.LogIn();

            Assert.Equal("1234", worker?.pin);
            Assert.Equal(1, service.Settings.WorkerGroupId);
            Assert.Equal(26, service.Settings.WorkerGroupPermissions.Count);
            Assert.Equal(new bool?[] { true, true }, service.Settings.WorkerGroupPermissions.Take(2).Select(p => p.Bit_value));
        }

        // The login as MainForm runs it, for the worker of that name and PIN, until its message box
        // has been answered (closed) and the login closed: the worker ShowForm hands MainForm.
        private Worker LogInAnswered(string name, string pin)
        {
            Worker worker = null;
            bool asked = false;
            ManagerWebService.Run(() => new Login(null, service.Settings), f => asked = asked || Application.OpenForms.Count > 1, f =>
            {
                f.Shown += (s, e) =>
                {
                    Field<TextEdit>(f, "teName").Text = name;
                    Field<TextEdit>(f, "tePin").Text = pin;
                    Field<SimpleButton>(f, "btnLogin").PerformClick();
                };
                worker = ((Login)f).ShowForm();
            });
            Assert.True(asked);
            return worker;
        }

        // A disabled worker's login is refused: once its message is closed and the login with it,
        // MainForm gets no worker (and ends).
        [Fact]
        public void Login_OfADisabledWorker_GivesMainFormNoWorker()
        {
            service.Scalar("INSERT INTO worker (id, full_name, pin, id_worker_group, is_disabled) VALUES (11, 'Bivši Delavec', '4321', 1, 1)");
            try
            {
                Assert.Null(LogInAnswered("Bivši Delavec", "4321"));
            }
            finally
            {
                service.Scalar("DELETE FROM worker WHERE id = 11");
            }
        }

        // A login from a Manager older than the mandatory version, its question to open the new
        // version's page cancelled, gives MainForm no worker (and ends).
        [Fact]
        public void Login_BelowTheMandatoryVersionCancelled_GivesMainFormNoWorker()
        {
            service.Scalar("INSERT INTO mandatory_version (application_name, mandatory, version_name, version_path) VALUES ('WMS Manager', true, '99.0', 'http://127.0.0.1/WMS.Manager.99.0.zip')");
            try
            {
                Assert.Null(LogInAnswered("Admin", "1234"));
            }
            finally
            {
                service.Scalar("DELETE FROM mandatory_version");
            }
        }

        // A list screen loads its list from the web service when it opens.
        [Fact]
        public void WorkersScreen_OnLoad_ListsTheSeededWorker()
        {
            BindingList<Worker> list = null;
            ManagerWebService.Run(() => new WMS.Manager.Settings.Workers(service.Settings, new RibbonControl()),
                f => (list = Field<GridControl>(f, "gcWorkers").DataSource as BindingList<Worker>) != null,
                f => f.ShowDialog());

            Assert.Equal(new[] { "Admin" }, list.Select(w => w.full_name));
        }
    }
}
