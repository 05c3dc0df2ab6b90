namespace WMS.WebService.Properties {
    
    
    /// <summary>
    /// The application settings of the web service, read from the applicationSettings section
    /// WMS.WebService.Properties.Settings of the host's configuration file.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The folder that label and document PDFs are written to, one sub-folder per carrier or
        /// document title.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string LabelToFilePath {
            get {
                return ((string)(this["LabelToFilePath"]));
            }
        }
        
        /// <summary>
        /// The print server's printer queues (IPP): a printer is PrintServerUrl/printer name.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string PrintServerUrl {
            get {
                return ((string)(this["PrintServerUrl"]));
            }
        }
    }
}
