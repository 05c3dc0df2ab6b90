/*
 * Round-trips WmsSettings through a Settings.config file in a fresh temporary folder. A new file
 * is written as each property is set, and a second instance reads those values back, including the
 * protected UID and the default PrinterDPI. An instance loaded from an existing file keeps changes
 * in memory until ShouldSave is set.
 */
using System;
using System.IO;
using WMS.Manager.Common.Settings;
using Xunit;

namespace WMS.Tests.ManagerCommon
{
    public class WmsSettingsTests
    {
        private static string NewSettingsFile()
        {
            // A fresh folder means no earlier file is ever loaded; the settings file itself is not
            // created here.
            return Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName, "Settings.config");
        }

        [Fact]
        public void SavedSettingsLoadAgainAtNextStart()
        {
            string file = NewSettingsFile();
            // A new file is saved with every change, as at the program's first start.
            var first = new WmsSettings(file);
            first.WebServiceAddress = "http://127.0.0.1:8080";
            first.WebServicePath = "/WMS";
            first.WebserviceUID = "manager";
            first.Localisation = "en-GB";
            first.RS232ScaleEnabled = true;

            var next = new WmsSettings(file);

            Assert.Equal("http://127.0.0.1:8080", next.WebServiceAddress);
            Assert.Equal("/WMS", next.WebServicePath);
            // The UID is read through GetProtectedSetting rather than its property.
            Assert.Equal("manager", next.GetProtectedSetting("WebserviceUID"));
            Assert.Equal("en-GB", next.CInfo.Name);
            Assert.True(next.RS232ScaleEnabled);
            // PrinterDPI was never set, so this is the default the new file was written with.
            Assert.Equal("203", next.PrinterDPI);
        }

        [Fact]
        public void ChangesToALoadedFileAreWrittenOnlyOnceShouldSaveIsSet()
        {
            string file = NewSettingsFile();
            // Creates the file, so the instances after it load an existing one.
            new WmsSettings(file);

            var loaded = new WmsSettings(file);
            loaded.LastLoggedInUser = "kept in memory";
            Assert.Null(new WmsSettings(file).LastLoggedInUser);

            loaded.ShouldSave = true;
            loaded.LastLoggedInUser = "saved";
            Assert.Equal("saved", new WmsSettings(file).LastLoggedInUser);
        }
    }
}
