using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using WMS.Manager;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    public class MainFormWebService : ManagerWebService
    {
        public MainFormWebService() : base("wms_main_form_test") { }
    }

    [Collection("Manager forms")]
    public class MainFormTests : IClassFixture<MainFormWebService>
    {
        private readonly MainFormWebService service;
        public MainFormTests(MainFormWebService service) { this.service = service; }

        // MainForm as the program starts it, with its settings where it reads them (the local application
        // data folder): after the login, Log out on the quick access toolbar returns to the login, and
        // logging in again returns to the main window.
        [Fact]
        public void MainForm_LogOutFromTheQuickAccessToolbar_ReturnsToTheLogin()
        {
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), folder = Path.Combine(data, "QUANEVEL d.o.o.", "WMS.Manager");
            Directory.CreateDirectory(folder);
            service.Settings.Save();
            File.Copy(Field<string>(service.Settings, "_configFileName"), Path.Combine(folder, "Settings.config"));
            string xdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            Form main = null, top = null;
            Action logIn = () =>
            {
                Field<TextEdit>(top, "teName").Text = "Admin";
                Field<TextEdit>(top, "tePin").Text = "1234";
                Field<SimpleButton>(top, "btnLogin").PerformClick();
            };
            var steps = new (Func<bool> ready, Action act)[]
            {
                (() => top is Login, logIn),
                (() => top == main && Field<object>(main, "worker") != null, () =>
                    All(main).OfType<Button>().First(b => b.Text == Field<BarButtonItem>(main, "btnLogOut").Caption).PerformClick()),
                (() => top is Login, logIn),
            };
            int step = 0;
            try
            {
                ManagerWebService.Run(() => new MainForm(), f =>
                {
                    main = f;
                    top = Application.OpenForms.Cast<Form>().Last();
                    if (step < steps.Length && steps[step].ready())
                        top.BeginInvoke(steps[step++].act);
                    return step == steps.Length && top == main;
                }, f =>
                {
                    f.ShowDialog();
                    // Mono's NotifyIcon is not disposed with its container: here, not by its finalizer once the display is gone.
                    Field<NotifyIcon>(f, "niNotifications").Dispose();
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
                // MainForm's poll restarts itself after each round, also once the window is closed.
                if (main != null) Field<System.Timers.Timer>(main, "_timer")?.Stop();
                Directory.Delete(data, true);
            }

            Assert.Equal(steps.Length, step);
            Assert.Equal("1234", Field<WMS.Domain.Manager.Internal.Worker>(main, "worker")?.pin);
        }

        // MainForm as the program starts it, for a worker whose group has a single permission (the
        // settings panel's): after the login the main window opens for him.
        [Fact]
        public void MainForm_LoginOfAWorkerWhoseGroupHasOnePermission_OpensTheMainWindow()
        {
            service.Scalar(@"INSERT INTO worker_group (id, name) VALUES (4, 'Skladišče');
                INSERT INTO worker_group_permission (id_worker_group, id_permission_type, int_value, string_value, decimal_value, bit_value) VALUES (4, 1, 0, '', 0, true);
                INSERT INTO worker (id, full_name, pin, id_worker_group, is_disabled) VALUES (12, 'Skladiščnik', '1111', 4, 0)");
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), folder = Path.Combine(data, "QUANEVEL d.o.o.", "WMS.Manager");
            Directory.CreateDirectory(folder);
            service.Settings.Save();
            File.Copy(Field<string>(service.Settings, "_configFileName"), Path.Combine(folder, "Settings.config"));
            string xdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            Form main = null, top = null;
            bool loggingIn = false;
            try
            {
                ManagerWebService.Run(() => new MainForm(), f =>
                {
                    main = f;
                    top = Application.OpenForms.Cast<Form>().Last();
                    if (!loggingIn && top is Login)
                    {
                        loggingIn = true;
                        var login = top;
                        login.BeginInvoke((Action)(() =>
                        {
                            Field<TextEdit>(login, "teName").Text = "Skladiščnik";
                            Field<TextEdit>(login, "tePin").Text = "1111";
                            Field<SimpleButton>(login, "btnLogin").PerformClick();
                        }));
                    }
                    return loggingIn && top == main && Field<object>(main, "worker") != null;
                }, f =>
                {
                    f.ShowDialog();
                    // Mono's NotifyIcon is not disposed with its container: here, not by its finalizer once the display is gone.
                    Field<NotifyIcon>(f, "niNotifications").Dispose();
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
                // MainForm's poll restarts itself after each round, also once the window is closed.
                if (main != null) Field<System.Timers.Timer>(main, "_timer")?.Stop();
                Directory.Delete(data, true);
            }

            Assert.Equal("1111", Field<WMS.Domain.Manager.Internal.Worker>(main, "worker")?.pin);
        }
    }
}
