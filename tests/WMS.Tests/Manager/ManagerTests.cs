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

namespace WMS.Tests.Manager
{
    // The web service's host program from its build output, on its own database and a free port (as in
    // WebServiceHost/WebServiceHostTests.cs), and the Manager's settings pointing at it.
    public class ManagerWebService : IDisposable
    {
        private readonly Process process;
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        public readonly WmsSettings Settings;

        public ManagerWebService() : this("wms_manager_test") { }

        protected ManagerWebService(string database)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!Directory.Exists(Path.Combine(root, "002_WMSWebService"))) root = Path.GetDirectoryName(root);
            string host = Path.Combine(root, "002_WMSWebService", "Host", "bin", new DirectoryInfo(bin).Parent.Name, "net48");
            Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(root, "002_WMSWebService/Database/create.sh") + "\" " + database) { UseShellExecute = false }).WaitForExit();
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            XDocument config = XDocument.Load(Path.Combine(host, "WMS.WebService.Host.exe.config"));
            config.Descendants("add").Single(e => (string)e.Attribute("key") == "Port").SetAttributeValue("value", port);
            config.Descendants("add").Single(e => (string)e.Attribute("name") == "CloudEntryPoint").SetAttributeValue("connectionString", "Server=127.0.0.1;Database=" + database + ";Uid=postgres;Pwd=postgres");
            config.Save(Path.Combine(folder, "WMS.WebService.Host.exe.config"));
            File.Copy(Path.Combine(host, "WMS.WebService.Host.exe"), Path.Combine(folder, "WMS.WebService.Host.exe"));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "WMS.WebService.Host.exe") + "\"") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_PATH"] = host;
            process = Process.Start(start);
            process.BeginOutputReadLine();

            // The settings file the Manager ships beside its exe, with this host's address.
            File.Copy(Path.Combine(root, "006_WMSManager", "Settings.config"), Path.Combine(folder, "Settings.config"));
            Settings = new WmsSettings(Path.Combine(folder, "Settings.config"));
            Settings.WebServiceAddress = "http://127.0.0.1:" + port;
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

        // Shows a form modally on the UI thread until done() holds or 30 seconds pass.
        public static void Run(Func<Form> make, Func<Form, bool> done, Action<Form> show)
        {
            ui.Invoke((Action)(() =>
            {
                Form form = make();
                var watch = Stopwatch.StartNew();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => { if (done(form) || watch.Elapsed.TotalSeconds > 30) { timer.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); } };
                timer.Start();
                show(form);
                timer.Dispose();
            }));
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    public class ManagerTests : IClassFixture<ManagerWebService>
    {
        private readonly ManagerWebService service;
        public ManagerTests(ManagerWebService service) { this.service = service; }

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        // The login job as MainForm runs it: Login.ShowForm with the worker's name and PIN, through ApiService.
        [Fact]
        public void Login_WithTheSeededWorkersNameAndPin_ReturnsHimWithHisGroupsPermissions()
        {
            Worker worker = null;
            ManagerWebService.Run(() => new Login(null, service.Settings), f => false, f =>
            {
                f.Shown += (s, e) =>
                {
                    Field<TextEdit>(f, "teName").Text = "Admin";
                    Field<TextEdit>(f, "tePin").Text = "1234";
                    Field<SimpleButton>(f, "btnLogin").PerformClick();
                };
                worker = ((Login)f).ShowForm();
            });

            Assert.Equal("1234", worker?.pin);
            Assert.Equal(1, service.Settings.WorkerGroupId);
            Assert.Equal(26, service.Settings.WorkerGroupPermissions.Count);
            Assert.Equal(new bool?[] { true, true }, service.Settings.WorkerGroupPermissions.Take(2).Select(p => p.Bit_value));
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
