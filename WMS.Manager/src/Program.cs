/*
 * Starts the desktop program: it sets the Windows Forms rendering defaults, turns on DevExpress
 * form skins with a named skin, and runs MainForm as the main window.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using WMS.Manager.Common.Settings;
using Newtonsoft.Json;
using System.Net.Http;

namespace WMS.Manager
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These two calls must come before any window exists, and the skin setup must come
            // before MainForm is built so it opens styled; Run returns only when MainForm closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SkinManager.EnableFormSkins();
            BonusSkins.Register();
            UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");
            Application.Run(new MainForm());
        }
    }
}
