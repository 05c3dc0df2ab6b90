/*
 * Keeps application settings as name/value string rows in a DataTable that is loaded from and
 * saved to an XML file, and exposes each setting as a typed property. Each property goes through
 * GetSettings to read and WriteSetting to write. WriteSetting saves the file at once only while
 * _shouldSave is true. The constructor fills in missing defaults and passes any unprefixed web
 * service credentials through their setters so they are stored encrypted. Per-login values such as
 * user, firm and permissions are held in plain fields and never reach the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using WMS.Domain.Manager.Internal;

namespace WMS.Manager.Common.Settings
{
    public class WmsSettings
    {
        #region [PRIVATE VARIABLES]
        /// <summary>
        /// Table name used as the element name in the XML that Save writes, so a file written here
        /// reads back with the same table.
        /// </summary>
        private DataTable _settingsTable = new DataTable("settings");
        private SettingsProtector _settProtector = new SettingsProtector();
        private string _configFileName;
        /// <summary>
        /// While true, every WriteSetting rewrites the whole file. Once set, it is never cleared
        /// except through ShouldSave.
        /// </summary>
        private bool _shouldSave = false;
        private int _userIdx;
        private string _userName;
        private int _version;
        private int _worker_group_id;
        private CultureInfo cInfo = null;
        private List<WorkerGroupPermissions> _workerGroupPermissions;
        private bool _superAdminActivated = false;

        #endregion

        #region [CONSTRUCTORS]

        /// <summary>
        /// A null path means the entry assembly's path plus ".config", so app.exe gives
        /// app.exe.config. A missing file starts an empty two-column table and turns saving on, so
        /// each default written below is persisted immediately.
        /// </summary>
        public WmsSettings(string strConfFile)
        {
            if (strConfFile == null)
                _configFileName = Assembly.GetEntryAssembly().Location + ".config";
            else
                _configFileName = strConfFile;

            if (File.Exists(_configFileName))
            {
                // The schema is read first so the columns exist before the rows are loaded. Save
                // writes that schema into the file.
                _settingsTable.ReadXmlSchema(_configFileName);
                _settingsTable.ReadXml(_configFileName);
            }
            else
            {
                _settingsTable.Columns.Add("name", typeof(string));
                _settingsTable.Columns.Add("value", typeof(string));
                _shouldSave = true;
            }


            if (PrinterDPI == null)
                PrinterDPI = "203";

            if (WebServiceAddress == null)
            {
                WebServiceAddress = "";
            }

            if (WebServicePath == null)
            {
                WebServicePath = "";
            }

            if (WebserviceUID == null)
            {
                WebserviceUID = "";
            }
            else
            {
                // A non-empty stored value without the "[cryptData]" prefix is read raw and
                // written back through the setter, which encrypts it. Turning on saving makes that
                // write and all later writes reach the file.
                if (!GetSettings("WebserviceUID").StartsWith("[cryptData]") && WebserviceUID != "")
                {
                    WebserviceUID = GetSettings("WebserviceUID");
                    _shouldSave = true;
                }
            }

            if (WebservicePWD == null)
            {
                WebservicePWD = "";
            }
            else
            {
                if (!GetSettings("WebservicePWD").StartsWith("[cryptData]") && WebservicePWD != "")
                {
                    WebservicePWD = GetSettings("WebservicePWD");
                    _shouldSave = true;
                }
            }

            if (WebservicePWDMD5 == null)
            {
                WebservicePWDMD5 = "";
            }
            else
            {
                if (!GetSettings("WebservicePWDMD5").StartsWith("[cryptData]") && WebservicePWDMD5 != "")
                {
                    WebservicePWDMD5 = GetSettings("WebservicePWDMD5");
                    _shouldSave = true;
                }
            }

            if (Localisation == null)
            {
                Localisation = "sl-SI";
            }

            // Covers both cases: a new file, or an existing one where credentials were just
            // encrypted. If the file existed and nothing changed, nothing is written.
            if (_shouldSave)
            {
                Save();
            }
        }
        #endregion

        #region [SETTINGS]
        public string RS232PrinterCOM
        {
            get { return GetSettings("RS232PrinterCOM"); }
            set { WriteSetting("RS232PrinterCOM", value); }
        }

        public string RS232PrinterBaudRate
        {
            get { return GetSettings("RS232PrinterBaudRate"); }
            set { WriteSetting("RS232PrinterBaudRate", value); }
        }

        public bool RS232PrinterEnabled
        {
            // A missing setting reads as false. Any other text must be something Convert.ToBoolean
            // parses, such as "True" or "false".
            get { return GetSettings("RS232PrinterEnabled") != null ? Convert.ToBoolean(GetSettings("RS232PrinterEnabled")) : false; }
            set { WriteSetting("RS232PrinterEnabled", value.ToString()); }
        }

        public string RS232ScaleCOM
        {
            get { return GetSettings("RS232ScaleCOM"); }
            set { WriteSetting("RS232ScaleCOM", value); }
        }

        public string RS232ScaleBaudRate
        {
            get { return GetSettings("RS232ScaleBaudRate"); }
            set { WriteSetting("RS232ScaleBaudRate", value); }
        }

        public string PrinterName
        {
            get { return GetSettings("PrinterName"); }
            set { WriteSetting("PrinterName", value); }
        }

        public bool RS232ScaleEnabled
        {
            get { return GetSettings("RS232ScaleEnabled") != null ? Convert.ToBoolean(GetSettings("RS232ScaleEnabled")) : false; }
            set { WriteSetting("RS232ScaleEnabled", value.ToString()); }
        }

        public string RS232ScaleProductionLine
        {
            get { return GetSettings("RS232ScaleProductionLine"); }
            set { WriteSetting("RS232ScaleProductionLine", value); }
        }

        public string PrinterDPI
        {
            get { return GetSettings("PrinterDPI"); }
            set { WriteSetting("PrinterDPI", value); }
        }

        public bool PrinterBarcodeOverride
        {
            // Missing text reads as false. The comparison ignores case, so "true" and "True" both
            // give true.
            get { return GetSettings("PrinterBarcodeOverride") != null && GetSettings("PrinterBarcodeOverride").ToUpper() == "TRUE"; }
            set { WriteSetting("PrinterBarcodeOverride", (value) ? "TRUE" : "FALSE"); }
        }

        public int PrinterBarcodePadding
        {
            get
            {
                try
                {
                    // A missing setting gives 0, and text that does not convert also gives 0
                    // through the catch. For example "12" gives 12 and "abc" gives 0.
                    return GetSettings("PrinterBarcodePadding") != null ? Convert.ToInt32(GetSettings("PrinterBarcodePadding")) : 0;
                }
                catch
                {
                    return 0;
                }
            }
            set { WriteSetting("PrinterBarcodePadding", value.ToString()); }
        }

        public int PrinterBarcodeScale
        {
            get
            {
                try
                {
                    // Same pattern as PrinterBarcodePadding but with 5 as the fallback, both when
                    // the setting is missing and when it does not convert.
                    return GetSettings("PrinterBarcodeScale") != null ? Convert.ToInt32(GetSettings("PrinterBarcodeScale")) : 5;
                }
                catch
                {
                    return 5;
                }
            }
            set { WriteSetting("PrinterBarcodeScale", value.ToString()); }
        }

        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        //SQL  
        public string SqlConn
        {
            get
            {
                // The getters return the stored encrypted text. Both values are decrypted only
                // here, when the connection fragment is built, and an empty user id or password
                // gives an empty string.
                if (WebserviceUID == "" || WebservicePWD == "")
                    return "";
                else
                    return string.Format("{0}User Id={1};Password={2};",
                          null,
                          _settProtector.DecryptString(WebserviceUID),
                          _settProtector.DecryptString(WebservicePWD));
            }
        }

        public string LastLoggedInUser
        {
            get { return GetSettings("LastLoggedInUser"); }
            set { WriteSetting("LastLoggedInUser", value); }
        }

        public string LastLoggedInUserPin
        {
            // Stored encrypted and decrypted on every read, so the file never holds the PIN as
            // written.
            get { return _settProtector.DecryptString(GetSettings("LastLoggedInUserPin")); }
            set { WriteSetting("LastLoggedInUserPin", _settProtector.EncrpytString(value)); }
        }

        public string ShowOnlyEmptyLocation
        {
            get { return GetSettings("ShowOnlyEmptyLocation"); }
            set { WriteSetting("ShowOnlyEmptyLocation", value); }
        }

        public string ShowLocationWithStock
        {
            get { return GetSettings("ShowLocationWithStock"); }
            set { WriteSetting("ShowLocationWithStock", value); }
        }

        public string ShowOnlyFloorLocation
        {
            get { return GetSettings("ShowOnlyFloorLocation"); }
            set { WriteSetting("ShowOnlyFloorLocation", value); }
        }

        public string HideWarehouse
        {
            get { return GetSettings("HideWarehouse"); }
            set { WriteSetting("HideWarehouse", value); }
        }

        public string RoutePlanStatus
        {
            get { return GetSettings("RoutePlanStatus"); }
            set { WriteSetting("RoutePlanStatus", value); }
        }

        public string WebServicePath
        {
            get { return GetSettings("WebServicePath"); }
            set { WriteSetting("WebServicePath", value); }
        }

        public string WebServiceAddress
        {
            get { return GetSettings("WebServiceAddress"); }
            set { WriteSetting("WebServiceAddress", value); }
        }

        public string WebserviceUID
        {
            get { return GetSettings("WebserviceUID"); }
            // Unlike the other string settings, the value is encrypted before storing. Reading
            // WebserviceUID therefore returns ciphertext, and callers need GetProtectedSetting or
            // SqlConn for the real value.
            set { WriteSetting("WebserviceUID", _settProtector.EncrpytString(value)); }
        }

        public string WebservicePWD
        {
            get { return GetSettings("WebservicePWD"); }
            set { WriteSetting("WebservicePWD", _settProtector.EncrpytString(value)); }
        }

        public string WebservicePWDMD5
        {
            get { return GetSettings("WebservicePWDMD5"); }
            set { WriteSetting("WebservicePWDMD5", _settProtector.EncrpytString(value)); }
        }

        public string Localisation
        {
            get { return GetSettings("Localisation"); }
            set { WriteSetting("Localisation", value); }
        }

        public CultureInfo CInfo
        {
            get
            {
                // Built once and cached. Changing Localisation later does not replace an already
                // created culture.
                if (cInfo == null)
                {
                    try
                    {
                        cInfo = new CultureInfo(Localisation);
                    }
                    catch (CultureNotFoundException)
                    {
                        // An unknown culture name falls back to sl-SI and writes that name back,
                        // so the next load starts with a valid value.
                        cInfo = new CultureInfo("sl-SI");
                        Localisation = "sl-SI";
                    }
                }
                return cInfo;
            }
        }
        #endregion

        #region [USER RECORDS (acquired from webServe at login time) and not syncronized in SQL]
        /// <summary>
        /// Filled at login and kept only in memory. None of the fields in this region go through
        /// WriteSetting.
        /// </summary>
        public int UserIdx
        {
            get { return _userIdx; }
            set { _userIdx = value; }
        }

        public int WorkerGroupId
        {
            get { return _worker_group_id; }
            set { _worker_group_id = value; }
        }

        public bool SuperAdminActivated
        {
            get { return _superAdminActivated; }
            set { _superAdminActivated = value; }
        }

        #endregion

        #region [PUBLIC METHODSs]       
        public string GetSettings(string name)
        {
            DataRow[] foundRows = null;
            // Single quotes are doubled so a name containing a quote stays inside the filter
            // literal. LIKE treats * and % in the name as wildcards, and only the first matching
            // row is used. An absent name gives null, which the constructor and the typed getters
            // rely on to detect unset values.
            foundRows = _settingsTable.Select("name LIKE '" + (name ?? "").Replace("'", "''") + "'");
            if (foundRows != null && foundRows.Length != 0)
                return foundRows[0]["value"].ToString();
            else
                return null;
        }

        public string GetProtectedSetting(string name)
        {
            // Reads the stored ciphertext, for example the WebservicePWD value, and returns it
            // decrypted.
            return _settProtector.DecryptString(GetSettings(name));
        }

        /// <summary>
        /// Decrypts text the caller already holds rather than looking up a setting.
        /// </summary>
        public string GetProtectedString(string value)
        {
            return _settProtector.DecryptString(value);
        }

        /// <summary>
        /// Lets derived classes turn on immediate saving, so later WriteSetting calls write the
        /// file.
        /// </summary>
        protected void TriggerSettingsChanged()
        {
            _shouldSave = true;
        }

        public virtual void Save()
        {
            // Writes the schema together with the rows so the constructor's ReadXmlSchema can
            // rebuild the columns on the next load.
            _settingsTable.WriteXml(_configFileName, XmlWriteMode.WriteSchema);
        }

        public bool WriteSetting(string name, string value)
        {
            // Uses the same escaped LIKE lookup as GetSettings, so an existing row is updated in
            // place and no duplicate is added.
            DataRow[] foundRows = _settingsTable.Select("name LIKE '" + (name ?? "").Replace("'", "''") + "'");
            if (foundRows != null && foundRows.Length != 0)
            {
                foundRows[0]["value"] = value;
            }
            else
            {
                // New names are appended as new rows. The column names match those created by the
                // constructor or loaded from the schema.
                DataRow r = _settingsTable.NewRow();
                r["name"] = name;
                r["value"] = value;
                _settingsTable.Rows.Add(r);
            }
            if (_shouldSave)
            {
                Save();
            }
            // Always returns true. A failed Save surfaces as an exception, not as false.
            return true;
        }

        #endregion

        /// <summary>
        /// Firm, FirmName and UserName are in-memory values like the login region above and are not
        /// written to the file.
        /// </summary>
        public int Firm
        {
            get { return _firm; }
            set { _firm = value; }
        }

        private int _firm;

        public string FirmName
        {
            get { return _firmName; }
            set { _firmName = value; }
        }

        private string _firmName;

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// Setting this to false lets callers batch several WriteSetting calls and then call Save
        /// once. Setting it to true makes each write persist.
        /// </summary>
        public bool ShouldSave
        {
            get { return _shouldSave; }
            set { _shouldSave = value; }
        }

        /// <summary>
        /// Positions in WorkerGroupPermissions: a permission with id n (IFC.PERMISSION_TYPE) sits at n - 1.
        /// </summary>
        public enum WorkerGroupPermissionsLocal
        {
            /// <summary>
            /// Permission id 8 sits at list index 7, and
            /// CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN = 8 indexes permission
            /// id 9.
            /// </summary>
            ASSIGN_USERS_TO_ORDER = 7,
            CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN = 8
        }

        public List<WorkerGroupPermissions> WorkerGroupPermissions
        {
            // May be null until assigned. Nothing in this class fills it.
            get { return _workerGroupPermissions; }
            set { _workerGroupPermissions = value; }
        }

        public static string getAppDataDir(string projectName)
        {
            // Joins the local application data folder with a fixed vendor folder, the WMS.Manager
            // folder and projectName, using backslash separators. The directory is not created
            // here.
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\QUANEVEL d.o.o.\\WMS.Manager\\" + projectName;
        }
    }
}
