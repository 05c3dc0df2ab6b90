/*
 * Hosts the main ribbon window of the manager application: the constructor finds and loads the
 * settings file, sets the UI culture, then builds and localises the controls and shows a tray icon
 * with a start balloon. Once started, a System.Timers poll runs on the UI thread and asks the API
 * for database space, the rejected document count, and the unprocessed and unread event log
 * counts. It shows the results in two status bar items and the tray icon. Each tick stops the
 * timer first and starts it again in a finally block, so polls never overlap and a failed poll
 * does not end polling. The other helpers make the same kind of API calls on demand, showing a
 * busy cursor and reporting failures in message boxes. The database space warning flag is shared:
 * once any of its three levels has been shown, the timer stops checking space.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Internal;

using DevExpress.XtraBars.Ribbon;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;


using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraEditors.DXErrorProvider;

using DevExpress.XtraEditors.Repository;
using System.Net.Http;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Documents;
using Newtonsoft.Json;
using WMS.Domain.Manager;
using DevExpress.XtraCharts;

namespace WMS.Manager
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// Recreated by every startTimer call; OnTimedEvent stops it on entry and starts a new one
        /// in its finally block.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// Loaded by the constructor from one of the two Settings.config paths it resolves; later
        /// passed to the forms this window opens.
        /// </summary>
        private WmsSettings _settings = null;
        /// <summary>
        /// Localised text source built from the configured culture; every message, caption and
        /// status text in this window is looked up through it by key.
        /// </summary>
        private LocalisedString ls = null;
        private Worker worker = null;
        /// <summary>
        /// HTTP access to the back end; every request here uses a relative path on its Client, for
        /// example "databasespaceused".
        /// </summary>
        private ApiService apiService = null;
        private EventLogValues _elv = new EventLogValues();
        /// <summary>
        /// Sent as lastReadEventId in the unread event log query, so the server counts only events
        /// after this id.
        /// </summary>
        private int _lastShownEventLogId = 0;
        /// <summary>
        /// Poll period in milliseconds, so 60000 gives one tick per minute; each tick counts from
        /// when the previous poll finished, because the timer is restarted only after all requests
        /// return.
        /// </summary>
        private int _refreshTimerInterval = 60000;
        /// <summary>
        /// Balloon tip timeout in milliseconds, passed to ShowBalloonTip for both the start balloon
        /// and the unread events balloon.
        /// </summary>
        private int _showBalloonTipDuration = 1001;
        /// <summary>
        /// Divisor for the free space percentage: free% = 100 - used / this * 100. Used space must
        /// be in the same unit as the values the API returns in _usedSpace.
        /// </summary>
        private decimal _databaseExpressTotalSpace = 10000;
        /// <summary>
        /// Set once a low space warning of any level is shown, in either the timer poll or
        /// getDatabaseSpaceUsed. While it is true, the timer skips the databasespaceused request,
        /// so the user is not warned again every minute.
        /// </summary>
        private bool _databaseWarningDisplayed = false;
        string companyName;
        private bool specialSkinDay = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created ribbon pages, groups, buttons, status bar items and the tabbed document
        /// manager; InitializeComponent creates and wires them.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageDocuments;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpDocuments;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.XtraBars.BarButtonItem btnStock;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMasterData;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageWarehouse;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpStock;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPagePreferences;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonProgramSettings;
        private DevExpress.XtraBars.SkinRibbonGalleryBarItem skinGallery;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpSettingsSkins;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        private DevExpress.XtraBars.BarButtonItem btnLogOut;
        private DevExpress.XtraBars.BarStaticItem textVersion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpLocation;
        private DevExpress.XtraBars.BarButtonItem btnLocation;
        private DevExpress.XtraBars.PopupMenu menuMain;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonAdminPanel;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpSystemSettings;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgProgramGeneralSettings;
        private DevExpress.XtraBars.BarButtonItem btnUnlockAdminPanel;
        private DevExpress.XtraBars.BarButtonItem btnDocumentsReceive;
        private DevExpress.XtraBars.BarButtonItem btnDocumentsSale;
        private DevExpress.XtraBars.BarButtonItem btnDocumentsInventory;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonSettingsPanel;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageGeneralSettings;
        private DevExpress.XtraBars.BarButtonItem btnWorkers1;
        private DevExpress.XtraBars.BarStaticItem textUser;
        private DevExpress.XtraBars.BarButtonItem btnProducts;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpProducts;
        private DevExpress.XtraBars.BarButtonItem btnCustomers;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpCustomers;
        private DevExpress.XtraBars.BarButtonItem btnStockProductLog;
        private DevExpress.XtraBars.BarButtonItem btnPickingDocuments;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpPickingDocuments;
        private DevExpress.XtraBars.BarButtonItem btnDocumentExportError;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpDocumentExportError;
        private DevExpress.XtraBars.BarButtonItem btnWorkersDocuments;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpDocumentSettings;
        private DevExpress.XtraBars.BarButtonItem btnDocumentSettings;
        private DevExpress.XtraBars.BarStaticItem textRowCount;
        private DevExpress.XtraBars.BarButtonItem btnDocumentsWarehouseMove;
        private DevExpress.XtraBars.BarButtonItem btnEvents;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem1;
        /// <summary>
        /// Status bar text for documents rejected on export; hidden at start and shown by the timer
        /// only while the API reports a count above zero.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem bartxtDocumentExportError;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpEvents;
        /// <summary>
        /// Status bar text for unprocessed event log entries; it follows the same hide and show
        /// rule as the export error item.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem bartxtLogEvents;
        /// <summary>
        /// Tray icon that receives both the start balloon and the unread event balloons, and whose
        /// hover text shows the latest unread count.
        /// </summary>
        private System.Windows.Forms.NotifyIcon niNotifications;
        private DevExpress.XtraBars.BarButtonItem btnTransferLog;
        private DevExpress.XtraBars.BarButtonItem btnStockCompare;
        private DevExpress.XtraBars.BarButtonItem btnProgramGeneralSettings;
        private DevExpress.XtraBars.BarButtonItem btnPrinters;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpPrinting;
        private DevExpress.XtraBars.BarButtonItem btnTerminalConnection;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpTerminalConnection;
        private DevExpress.XtraBars.BarButtonItem btnCargoList;
        private DevExpress.XtraBars.BarButtonItem btnImportPickingPreview;
        private DevExpress.XtraBars.BarButtonItem btnShippingList;
        private DevExpress.XtraBars.BarButtonItem btnShippingImportPreview;
        private DevExpress.XtraBars.BarButtonItem btnUnlockAdmin;
        private DevExpress.XtraBars.BarButtonItem btnLockAdmin;
        private DevExpress.XtraBars.BarButtonItem btnDatabaseList;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPGLockAdmin;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPGTools;
        private DevExpress.XtraBars.BarButtonItem btnDeliverCarrierSetting;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpDeliveryCarrier;
        private DevExpress.XtraBars.BarButtonItem btnDeliveryMethods;
        private DevExpress.XtraBars.BarStaticItem lblDomainUser;
        private DevExpress.XtraBars.BarButtonItem btnDocumentsReceiveFromProduction;
        private DevExpress.XtraBars.BarButtonItem btnApiImportSyncTimer;
        private DevExpress.XtraBars.BarButtonItem btnPaymentMethods;
        private DevExpress.XtraBars.BarButtonItem btnDocuments;
        private DevExpress.XtraBars.BarButtonItem btnDeviceLicence;
        private DevExpress.XtraBars.RibbonGalleryBarItem ribbonGalleryBarItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpCloseWorkDay;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraBars.BarButtonItem btnCloseWorkDay;
        private DevExpress.XtraBars.BarButtonItem btnViewProductHistory;
        private DevExpress.XtraBars.BarButtonItem btnMandatoryVersion;
        private DevExpress.XtraBars.BarButtonItem btnAdministration;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAdministration;
        private DevExpress.XtraBars.BarButtonItem btnTransferTable;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSynchronisation;
        private DevExpress.XtraBars.BarButtonItem btnScaleSerialPortSettings;
        private DevExpress.XtraBars.BarButtonItem btnPrinterSerialPortSettings;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgVata;
        private DevExpress.XtraBars.BarButtonItem btnCustomProcedureView;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpTools;
        private DevExpress.XtraBars.BarButtonItem btnSimpleProduction;
        private DevExpress.XtraBars.BarButtonItem btnEmail;
        private DevExpress.XtraBars.BarButtonItem btnScales;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpScales;
        private DevExpress.XtraBars.BarButtonItem btnConversionFromWeightToProduct;
        private DevExpress.XtraBars.BarButtonItem btnEmailMessaging;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMessaging;
        private DevExpress.XtraBars.BarButtonItem btnLocationGroup;
        private DevExpress.XtraBars.BarButtonItem btnAnalytics;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpAnalytics;
        private DevExpress.XtraBars.BarButtonItem btnPrintingHistory;
        private DevExpress.XtraBars.BarButtonItem btnDatabaseBackup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDatabaseBackup;
        private DevExpress.XtraBars.BarButtonItem btnOrder;
        private DevExpress.XtraBars.BarButtonItem btnWorkerGroups;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSecuritySystem;
        private DevExpress.XtraBars.BarButtonItem btnHelpBrowser;
        private DevExpress.XtraBars.BarButtonItem btnWorkerGroupPermissions;
        private DevExpress.XtraBars.BarButtonItem btnTrucks;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpTrucks;
        private DevExpress.XtraBars.BarButtonItem btnProofOfDelivery;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpProofOfDelivery;
        private DevExpress.XtraBars.BarButtonItem btnEditRoutes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barWorkers;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpWorkers;
        private DevExpress.XtraBars.BarButtonItem btnWorkers;
        private DevExpress.XtraBars.BarButtonItem btnSystemEventLog;
        private DevExpress.XtraBars.BarButtonItem btnPantheonSettings;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpTransferLog;
        private DevExpress.XtraBars.BarButtonItem btnDatabaseSynchronisation;
        private DevExpress.XtraBars.BarButtonItem btnLocationWeight;
        private DevExpress.XtraBars.BarButtonItem btnDashboard;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDashboard;
        private DevExpress.XtraBars.BarButtonItem btnDashboardSettings;
        private DevExpress.XtraBars.BarButtonItem btnReportDesigner;
        private DevExpress.XtraBars.BarButtonItem btnHardReservations;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.BarButtonItem btnWifiIndicator;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup grpWifiIndicator;
        private DevExpress.XtraBars.BarButtonItem btnRoutePlanCalendar;
        private DevExpress.XtraBars.BarButtonItem btnWifiIndicatorLocationPicker;
        private DevExpress.XtraBars.BarButtonItem btnWarehouseVizualization;
        private DevExpress.XtraBars.BarButtonItem btnInventoryHeadLog;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgLog;
        private DevExpress.XtraBars.BarButtonItem btnPresetTitle;

        public MainForm()
        {
            // Any failure during startup is caught and shown in a message box, so the form is
            // still created even if some steps did not finish.
            try
            {
                string settingsFilePath;
                // Per-user settings folder under local application data; the file name
                // Settings.config is added in both branches below.
                string settingsFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\QUANEVEL d.o.o.\\WMS.Manager";

                if (Directory.Exists(settingsFolderPath))
                    settingsFilePath = settingsFolderPath + "\\Settings.config";
                else
                {
                    // Creating the folder first means a settings file can later be written at this
                    // path even on a machine where the folder did not yet exist.
                    Directory.CreateDirectory(settingsFolderPath);
                    settingsFilePath = settingsFolderPath + "\\Settings.config";
                }

                // Lookup order: the per-user file wins; otherwise a Settings.config next to the
                // executable is used; if neither exists, WmsSettings is still built with the
                // per-user path.
                if (File.Exists(settingsFilePath))
                {
                    _settings = new WmsSettings(settingsFilePath);
                }
                else if (File.Exists(Application.StartupPath + "\\Settings.config"))
                {
                    _settings = new WmsSettings(Application.StartupPath + "\\Settings.config");
                }
                else
                {
                    _settings = new WmsSettings(settingsFilePath);
                }
                // The culture is set on this thread before InitializeComponent and
                // LocaliseControls, so resources looked up there use the configured culture rather
                // than the system one.
                ls = new LocalisedString(_settings.CInfo);
                Thread.CurrentThread.CurrentUICulture = _settings.CInfo;

                // The order matters: controls must exist before the version, domain user,
                // localisation, filter and status bar calls that follow touch them.
                InitializeComponent();
                LoadVersionNumber();
                LoadDomainUser();
                LocaliseControls();
                FillFilterValues();
                hideBartxtControls();


                ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
                // The tray icon image is taken from this form's resources under its own key, not
                // from the window icon.
                niNotifications.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon_wms_logo_black")));
                niNotifications.Text = "WMS Manager";
                niNotifications.Visible = true;
                niNotifications.BalloonTipIcon = ToolTipIcon.None;
                niNotifications.BalloonTipTitle = "WMS Manager";
                // Start balloon text is a localised prefix followed by the product name; it shows
                // for _showBalloonTipDuration milliseconds.
                niNotifications.BalloonTipText = ls.GetString("MainForm_niNotifications_BalloonTipText_start") + "WMS Manager";
                niNotifications.ShowBalloonTip(_showBalloonTipDuration);
            }
            catch (Exception ex)
            {
                // The localised string is the message text and the exception message is passed as
                // the caption.
                XtraMessageBox.Show(ls.GetString("MainForm_RibbonBtnCateg"), ex.Message);
            }
        }

        /// <summary>
        /// Both status items start hidden; only a timer tick that sees a positive count makes them
        /// visible.
        /// </summary>
        private void hideBartxtControls()
        {
            this.bartxtDocumentExportError.Visibility = BarItemVisibility.Never;
            this.bartxtLogEvents.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Builds a fresh timer on each call. SynchronizingObject set to this form makes Elapsed
        /// run on the UI thread, so OnTimedEvent can update bar items and the tray icon directly.
        /// </summary>
        private void startTimer()
        {
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            _timer.SynchronizingObject = this;
            _timer.Interval = _refreshTimerInterval;
            _timer.Enabled = true;
        }

        /// <summary>
        /// The null check allows a stop before any timer has been started; only Stop is called, and
        /// the instance is left in place.
        /// </summary>
        private void stopTimer()
        {
            if (_timer != null)
            {
                _timer.Stop();
            }
        }

        /// <summary>
        /// One poll cycle: optional database space check, then rejected documents, unprocessed
        /// events and unread events, each awaited in turn. Each count starts at -1, so a request
        /// that fails keeps -1 and never triggers the positive count display.
        /// </summary>
        private async void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {

            // Stopping first keeps the next Elapsed from firing while this async handler is still
            // waiting on the API.
            stopTimer();

            int unprocessedEventLogCount = -1;
            int rejectedDocumentsCount = -1;
            int unreadEventLogCount = -1;
            HttpResponseMessage response;
            try
            {
                // Skipped once a warning has been shown; when free space is 20% or more no warning
                // is shown, the flag stays false, and space is checked again on the next tick.
                if (!_databaseWarningDisplayed)
                {
                    response = await apiService.Client.GetAsync("databasespaceused");
                    if (response.IsSuccessStatusCode)
                    {
                        // The body is read with .Result after the response has already been
                        // awaited, and the text is parsed as a JSON array of space records.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        decimal totalSpaceUsed = 0;
                        List<DatabaseSpaceData> databaseSpaceDataList = JsonConvert.DeserializeObject<List<DatabaseSpaceData>>(responseData);
                        // An empty list adds nothing and shows no warning.
                        if (databaseSpaceDataList.Count > 0)
                        {
                            foreach (DatabaseSpaceData databaseSpaceData in databaseSpaceDataList)
                            {
                                totalSpaceUsed += databaseSpaceData._usedSpace;
                            }

                            // Levels are tested from the most severe, so only one box is shown per
                            // check. Example: used 9600 gives 100 - 96 = 4, which is under 5, so
                            // the critical box is shown; used 8500 gives 15, which skips the 5 and
                            // 10 tests and shows the under 20 warning.
                            if ((100 - totalSpaceUsed / _databaseExpressTotalSpace * 100) < 5)
                            {
                                XtraMessageBox.Show(ls.GetString("MainForm_databasespaceused_less_than_5_text"), ls.GetString("MainForm_databasespaceused_free_space_critical_caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning); _databaseWarningDisplayed = true;
                            }
                            else if ((100 - totalSpaceUsed / _databaseExpressTotalSpace * 100) < 10)
                            {
                                XtraMessageBox.Show(ls.GetString("MainForm_databasespaceused_less_than_10_text"), ls.GetString("MainForm_databasespaceused_free_space_warning_caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning); _databaseWarningDisplayed = true;
                            }
                            else if ((100 - totalSpaceUsed / _databaseExpressTotalSpace * 100) < 20)
                            {
                                XtraMessageBox.Show(ls.GetString("MainForm_databasespaceused_less_than_20_text"), ls.GetString("MainForm_databasespaceused_free_space_warning_caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning); _databaseWarningDisplayed = true;
                            }
                        }
                    }
                }
                
                // The body is a single JSON integer; a positive value shows the status item with
                // the count formatted into the localised template, and zero or a failed request
                // hides it again.
                response = await apiService.Client.GetAsync("rejecteddocumentscount");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    rejectedDocumentsCount = JsonConvert.DeserializeObject<int>(responseData);
                    if (rejectedDocumentsCount > 0)
                    {
                        this.bartxtDocumentExportError.Visibility = BarItemVisibility.Always;
                        this.bartxtDocumentExportError.Caption = string.Format(ls.GetString("MainForm_bartxtDocumentExportError"), rejectedDocumentsCount);
                    }
                    else
                    {
                        this.bartxtDocumentExportError.Visibility = BarItemVisibility.Never;
                    }
                }
                else
                {
                    this.bartxtDocumentExportError.Visibility = BarItemVisibility.Never;
                }

                // Same display rule as the rejected documents count, applied to the event log
                // status item.
                response = await apiService.Client.GetAsync("unprocessedeventlogcount");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    unprocessedEventLogCount = JsonConvert.DeserializeObject<int>(responseData);
                    if (unprocessedEventLogCount > 0)
                    {
                        this.bartxtLogEvents.Visibility = BarItemVisibility.Always;
                        this.bartxtLogEvents.Caption = string.Format(ls.GetString("MainForm_bartxtLogEvents"), unprocessedEventLogCount);
                    }
                    else
                    {
                        this.bartxtLogEvents.Visibility = BarItemVisibility.Never;
                    }
                }
                else
                {
                    this.bartxtLogEvents.Visibility = BarItemVisibility.Never;
                }

                // Counts events newer than _lastShownEventLogId; with the default 0 every event
                // counts.
                response = await apiService.Client.GetAsync("unreadeventlogcount?lastReadEventId=" + _lastShownEventLogId);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    unreadEventLogCount = JsonConvert.DeserializeObject<int>(responseData);
                    // A positive count raises an info balloon and writes the same text with the
                    // count into the tray tooltip. Zero only resets both texts to show 0 and
                    // raises no balloon.
                    if (unreadEventLogCount > 0)
                    {
                        niNotifications.BalloonTipIcon = ToolTipIcon.Info;
                        niNotifications.BalloonTipTitle = ls.GetString("MainForm_niNotifications_BalloonTipTitle");
                        niNotifications.Text = ls.GetString("MainForm_niNotifications_BalloonTipText") + unreadEventLogCount;
                        niNotifications.BalloonTipText = ls.GetString("MainForm_niNotifications_BalloonTipText") + unreadEventLogCount;
                        niNotifications.ShowBalloonTip(_showBalloonTipDuration);
                        
                    }
                    else
                    {
                        niNotifications.Text = ls.GetString("MainForm_niNotifications_BalloonTipText") + 0;
                        niNotifications.BalloonTipText = ls.GetString("MainForm_niNotifications_BalloonTipText") + 0;
                    }
                }
                else
                {
                    // The error detail is only built here; nothing is shown to the user, and the
                    // tray text keeps its previous value.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                }
            }
            catch (Exception exc)
            {
                // Exceptions from any request or parse go only to debug output, so a background
                // poll never opens a dialog; the remaining requests in this cycle are skipped.
                String err = new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "OnTimedEvent");
                Debug.Print(err);
            }
            finally
            {
                // Runs whether the poll succeeded or threw, so polling continues after network or
                // parsing failures.
                startTimer();
            }

            // Runs after every tick, including ones where an exception was caught, because it sits
            // outside the try block.
            FillFilterValues();
        }

        /// <summary>
        /// On-demand version of the timer's space check using the same thresholds and the same
        /// shared flag. Unlike the timer, it shows the HTTP error code or exception text in a
        /// message box.
        /// </summary>
        private async void getDatabaseSpaceUsed()
        {
            try
            {
                // The busy cursor is reset on every exit path below. On success it is reset only
                // after any warning box has been closed, since the message box waits for the user.
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("databasespaceused");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    decimal totalSpaceUsed = 0;
                    List<DatabaseSpaceData> databaseSpaceDataList = JsonConvert.DeserializeObject<List<DatabaseSpaceData>>(responseData);
                    if (databaseSpaceDataList.Count > 0)
                    {
                        foreach (DatabaseSpaceData databaseSpaceData in databaseSpaceDataList)
                        {
                            totalSpaceUsed += databaseSpaceData._usedSpace;
                        }

                        // Same ladder as the timer: 4% free shows the critical box, 8% shows the
                        // under 10 warning, 15% shows the under 20 warning, and 20% or more shows
                        // nothing. Any box shown also sets _databaseWarningDisplayed.
                        if ((100 - totalSpaceUsed / _databaseExpressTotalSpace * 100) < 5)
                        {
                            XtraMessageBox.Show(ls.GetString("MainForm_databasespaceused_less_than_5_text"), ls.GetString("MainForm_databasespaceused_free_space_critical_caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning); _databaseWarningDisplayed = true;
                        }
                        else if ((100 - totalSpaceUsed / _databaseExpressTotalSpace * 100) < 10)
                        {
                            XtraMessageBox.Show(ls.GetString("MainForm_databasespaceused_less_than_10_text"), ls.GetString("MainForm_databasespaceused_free_space_warning_caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning); _databaseWarningDisplayed = true;
                        }
                        else if ((100 - totalSpaceUsed / _databaseExpressTotalSpace * 100) < 20)
                        {
                            XtraMessageBox.Show(ls.GetString("MainForm_databasespaceused_less_than_20_text"), ls.GetString("MainForm_databasespaceused_free_space_warning_caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning); _databaseWarningDisplayed = true;
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "getDatabaseSpaceUsed"));
            }
        }

        /// <summary>
        /// Asks for the rejected document count; when it is positive it tells the user, updates the
        /// status item, and opens the export error list as an MDI child of this window.
        /// </summary>
        private async void getRejectedDocuments()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("rejecteddocumentcount");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // A count of zero leaves the status item as it was and opens nothing.
                    int rejectedCocumentCount = JsonConvert.DeserializeObject<int>(responseData);
                    if (rejectedCocumentCount > 0)
                    {
                        // The cursor is reset before the modal message, so the user does not see a
                        // busy cursor while reading it.
                        this.Cursor = Cursors.Default;
                        XtraMessageBox.Show(string.Format(ls.GetString("MainForm_documentsWithExportErrorExists"), rejectedCocumentCount));
                        this.bartxtDocumentExportError.Visibility = BarItemVisibility.Always;
                        this.bartxtDocumentExportError.Caption = string.Format(ls.GetString("MainForm_bartxtDocumentExportError"), rejectedCocumentCount);

                        // The form receives the shared settings and this window's ribbon; setting
                        // MdiParent before Show places it inside the main window.
                        DocumentExportError form = new DocumentExportError(_settings, ribbon);
                        form.MdiParent = this;
                        form.Show();
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "getRejectedDocuments"));
            }
        }

        /// <summary>
        /// Returns the company name from the general settings endpoint, or an empty string when the
        /// name is null or empty, the request fails (after showing the error code), or an exception
        /// is caught. The busy cursor is reset on every path.
        /// </summary>
        private async Task<string> getCompanyName()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("settings/generalSettings/companyName");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The endpoint returns a JSON string literal, so it is parsed as a string
                    // rather than used as raw text.
                    string name = JsonConvert.DeserializeObject<string>(responseData);
                    if(!string.IsNullOrEmpty(name))
                    {
                        this.Cursor = Cursors.Default;
                        return name;
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "getCompanyName"));
            }
            // Reached on every path except a non-empty name, so callers must treat an empty result
            // as the name being unavailable.
            return "";
        }
    }

}
