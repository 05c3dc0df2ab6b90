using System.Configuration;

namespace WMS.Manager.Common.RS232Devices
{
    /// <summary>
    /// Settings of the RS-232 label: the name of the form stored in the printer (FORMN) and the
    /// longest text each of its eleven fields takes (FORMN_P1_LEN .. FORMN_P11_LEN). The values
    /// come from the applicationSettings section of the program's .config, else these defaults;
    /// callers also read them by name through the indexer.
    /// </summary>
    public sealed class Welrirel : ApplicationSettingsBase
    {
        [ApplicationScopedSetting]
        [DefaultSettingValue("WMS")]
        public string FORMN
        {
            get { return ((string)(this["FORMN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P1_LEN
        {
            get { return ((int)(this["FORMN_P1_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P2_LEN
        {
            get { return ((int)(this["FORMN_P2_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P3_LEN
        {
            get { return ((int)(this["FORMN_P3_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P4_LEN
        {
            get { return ((int)(this["FORMN_P4_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P5_LEN
        {
            get { return ((int)(this["FORMN_P5_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P6_LEN
        {
            get { return ((int)(this["FORMN_P6_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P7_LEN
        {
            get { return ((int)(this["FORMN_P7_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P8_LEN
        {
            get { return ((int)(this["FORMN_P8_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P9_LEN
        {
            get { return ((int)(this["FORMN_P9_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("40")]
        public int FORMN_P10_LEN
        {
            get { return ((int)(this["FORMN_P10_LEN"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("80")]
        public int FORMN_P11_LEN
        {
            get { return ((int)(this["FORMN_P11_LEN"])); }
        }
    }
}
