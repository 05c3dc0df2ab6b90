using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace WMS.Tests.Updater
{
    // Runs the updater's Main as `mono WMS.Komunikator.Updater.exe <folder>` from its own copy in a fresh
    // folder, so that the updaterLog.txt written beside the exe belongs to that run alone. It runs in the
    // install folder: Mono looks for the bare "wyUpdate.exe" in the current folder, not in WorkingDirectory.
    public class UpdaterTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        private static string NewFolder(string parent = null)
        {
            return Directory.CreateDirectory(Path.Combine(parent ?? Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        private static string RunUpdater(string stateFolder, string currentFolder, string arguments)
        {
            string updater = NewFolder();
            File.Copy(Path.Combine(Bin, "WMS.Komunikator.Updater.exe"), Path.Combine(updater, "WMS.Komunikator.Updater.exe"));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(updater, "WMS.Komunikator.Updater.exe") + "\" " + arguments) { WorkingDirectory = currentFolder, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["WMS_SERVICE_STATE"] = stateFolder;
            using (var process = Process.Start(start))
                process.WaitForExit();
            string log = File.ReadAllText(Path.Combine(updater, "updaterLog.txt"));
            Directory.Delete(updater, true);
            return log;
        }

        [Fact]
        public void Update_StopsServicesRunsWyUpdateFromServiceAndStartsServicesAgain()
        {
            string root = NewFolder(), app = NewFolder(root), state = NewFolder(root);
            File.Copy(Path.Combine(Bin, "wyUpdate.exe"), Path.Combine(app, "wyUpdate.exe"));
            File.WriteAllLines(Path.Combine(app, "services.txt"), new[] { "wmskomunikator", "wmsprinter" });
            foreach (var service in new[] { "wmskomunikator", "wmsprinter" })
            {
                File.WriteAllText(Path.Combine(state, service + ".status"), "Running");
                File.SetLastWriteTime(Path.Combine(state, service + ".status"), DateTime.Now.AddHours(-1));
            }

            string log = RunUpdater(state, app, "\"" + app + "\"");

            Assert.Contains("****** Uspešno posodobljeno ********", log);
            Assert.Equal(new[] { "args: /fromservice", "folder: " + app }, File.ReadAllLines(Path.Combine(app, "wyUpdate.log")));
            foreach (var service in new[] { "wmskomunikator", "wmsprinter" })
            {
                Assert.Equal("Running", File.ReadAllText(Path.Combine(state, service + ".status")));
                // Rewritten during the run: stopped before wyUpdate and started again after it.
                Assert.True(File.GetLastWriteTime(Path.Combine(state, service + ".status")) > DateTime.Now.AddMinutes(-5));
            }
            Directory.Delete(root, true);
        }

        // Run from a folder without wyUpdate.exe, wyUpdate can't be started: the error is logged and
        // the service stopped for it is started again.
        [Fact]
        public void Update_WyUpdateThatCannotStart_StartsTheServicesAgain()
        {
            string root = NewFolder(), app = NewFolder(root), state = NewFolder(root);
            File.Copy(Path.Combine(Bin, "wyUpdate.exe"), Path.Combine(app, "wyUpdate.exe"));
            File.WriteAllText(Path.Combine(state, "wmskomunikator.status"), "Running");

            string log = RunUpdater(state, root, "\"" + app + "\"");

            Assert.Contains("Napaka: ", log);
            Assert.Equal("Running", File.ReadAllText(Path.Combine(state, "wmskomunikator.status")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void Update_WithoutFolderOrWyUpdate_OnlyLogsWhy()
        {
            string app = NewFolder();

            Assert.Contains("Podana mora biti pot do komunikatorja!", RunUpdater(app, app, ""));
            Assert.Contains("Pot do komunikatorja ne obstaja!", RunUpdater(app, app, "\"" + Path.Combine(app, "missing") + "\""));
            Assert.Contains("wyUpdate datoteka ne obstaja v mapi!", RunUpdater(app, app, "\"" + app + "\""));
            Directory.Delete(app, true);
        }
    }
}
