namespace WMS.Manager.Properties
{
    /// <summary>
    /// User settings of the Manager: the main window's last state and bounds, saved when MainForm
    /// closes and read back when it loads.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Maximized
        {
            get { return ((bool)(this["Maximized"])); }
            set { this["Maximized"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Minimized
        {
            get { return ((bool)(this["Minimized"])); }
            set { this["Minimized"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point Location
        {
            get { return ((global::System.Drawing.Point)(this["Location"])); }
            set { this["Location"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024, 768")]
        public global::System.Drawing.Size Size
        {
            get { return ((global::System.Drawing.Size)(this["Size"])); }
            set { this["Size"] = value; }
        }
    }
}
