/*
 * Builds the main window's ribbon text, header captions, sign-in and sign-out flow, and new-event
 * notifications, and opens the ribbon's child windows. On Shown, the bar texts are hidden, a modal
 * login runs, and the settings and admin panels are set from the signed-in worker's group
 * permissions. A successful login creates the ApiService used by the event-log request, starts
 * loading the header data and starts the timer; a failed one closes the application. Clicking the
 * notification icon fetches events newer than _lastShownEventLogId, shows them, advances that id
 * and saves it to a per-firm XML file, which FillFilterValues reads back, falling back to a backup
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Security.Policy;
using DevExpress.XtraEditors;
using WMS.Manager.Settings;
using System.Net.Http.Formatting;
using System.Net.Http;
using WMS.Domain.Manager;
using System.IO;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using Newtonsoft.Json;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using WMS.Manager.MasterData;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Each ribbon page, group and button caption is looked up in the ls resource set by key,
        /// so changing the language means calling this again rather than editing captions in the
        /// designer.
        /// </summary>
        private void LocaliseControls()
        {
            btnAbout.Caption = ls.GetString("MainForm_iAbout");
            btnHelp.Caption = ls.GetString("MainForm_iHelp");
            btnLogOut.Caption = ls.GetString("MainForm_iLogOut");
            ribbonSettingsPanel.Text = ls.GetString("MainForm_RibbonSettingsPanel");
            ribbonAdminPanel.Text = ls.GetString("MainForm_RibbonAdminPanel");
            ribbonPageDocuments.Text = ls.GetString("MainForm_ribbonPageDocuments");
            ribbonPageGeneralSettings.Text = ls.GetString("MainForm_ribbonPageManagerSettings");
            rpSystemSettings.Text = ls.GetString("MainForm_rpSystemSettings");
            ribbonPageMasterData.Text = ls.GetString("MainForm_ribbonPageMasterData");
            ribbonPagePreferences.Text = ls.GetString("MainForm_ribbonPagePrefferences");
            ribbonPageWarehouse.Text = ls.GetString("MainForm_ribbonPageWarehouse");
            ribbonProgramSettings.Text = ls.GetString("MainForm_ribbonProgramSettings");
            // btnLogOut.Caption is also assigned above with a different key; this later assignment
            // is the one that stays.
            btnLogOut.Caption = ls.GetString("MainForm_btnLogOut");
            grpDocuments.Text = ls.GetString("MainForm_grpDocuments");
            btnDocumentsReceive.Caption = ls.GetString("MainForm_btnDocumentsReceive");
            btnDocumentsReceiveFromProduction.Caption = ls.GetString("MainForm_btnDocumentsReceiveFromProduction");
            btnDocumentsSale.Caption = ls.GetString("MainForm_btnDocumentsSale");
            btnDocumentsWarehouseMove.Caption = ls.GetString("MainForm_btnDocumentsWarehouseMove");
            btnDocumentsInventory.Caption = ls.GetString("MainForm_btnDocumentsInventory");
            btnPickingDocuments.Caption = ls.GetString("MainForm_btnPickingDocuments");
            btnOrder.Caption = ls.GetString("MainForm_btnOrder");
            btnDocumentExportError.Caption = ls.GetString("MainForm_btnDocumentExportError");
            grpPickingDocuments.Text = ls.GetString("MainForm_grpPickingDocuments");
            // The group takes the same resource key as btnDocumentExportError, so the group and
            // its button always show identical text.
            grpDocumentExportError.Text = ls.GetString("MainForm_btnDocumentExportError");
            grpEvents.Text = ls.GetString("MainForm_grpEvents");
            btnEvents.Caption = ls.GetString("MainForm_btnEvents");
            btnCargoList.Caption = ls.GetString("MainForm_btnCargoList");
            btnShippingList.Caption = ls.GetString("MainForm_btnShippingList");
            btnImportPickingPreview.Caption = ls.GetString("MainForm_btnImportPickingPreview");
            btnShippingImportPreview.Caption = ls.GetString("MainForm_btnShippingImportPreview");
            btnDeliverCarrierSetting.Caption = ls.GetString("MainForm_btnDeliverCarrierSetting");
            btnPaymentMethods.Caption = ls.GetString("MainForm_btnPaymentMethods");
            btnDeliveryMethods.Caption = ls.GetString("MainForm_btnDeliveryMethods");
            grpDeliveryCarrier.Text = ls.GetString("MainForm_grpDeliveryCarrier");
            btnDocuments.Caption = ls.GetString("MainForm_btnDocuments");
            btnViewProductHistory.Caption = ls.GetString("MainForm_btnViewProductHistory");
            btnScaleSerialPortSettings.Caption = ls.GetString("MainForm_btnScaleSerialPortSettings");
            btnPrinterSerialPortSettings.Caption = ls.GetString("MainForm_btnPrinterSerialPortSettings");
            rpgVata.Text = ls.GetString("MainForm_rpgVata");
            grpDocumentSettings.Text = ls.GetString("MainForm_grpDocumentSettings");
            btnDocumentSettings.Caption = ls.GetString("MainForm_btnDocumentSettings");
            btnWorkersDocuments.Caption = ls.GetString("MainForm_btnWorkersDocuments");
            grpProducts.Text = ls.GetString("MainForm_grpProducts");
            btnProducts.Caption = ls.GetString("MainForm_btnProducts");
            grpCustomers.Text = ls.GetString("MainForm_grpCustomers");
            btnCustomers.Caption = ls.GetString("MainForm_btnCustomers");
            grpAnalytics.Text = ls.GetString("MainForm_grpAnalytics");
            btnAnalytics.Caption = ls.GetString("MainForm_btnAnalytics");
            grpTrucks.Text = ls.GetString("MainForm_grpTrucks");
            btnTrucks.Caption = ls.GetString("MainForm_btnTrucks");
            grpStock.Text = ls.GetString("MainForm_grpStock");
            btnStock.Caption = ls.GetString("MainForm_btnStock");
            btnStockProductLog.Caption = ls.GetString("MainForm_btnStockProductLog");
            btnStockCompare.Caption = ls.GetString("MainForm_btnStockCompare");
            grpLocation.Text = ls.GetString("MainForm_grpLocation");
            btnLocation.Caption = ls.GetString("MainForm_btnLocation");
            btnLocationGroup.Caption = ls.GetString("MainForm_btnLocationGroup");
            btnWarehouseVizualization.Caption = ls.GetString("MainForm_btnWarehouseVizualization");
            btnLocationWeight.Caption = ls.GetString("MainForm_btnLocationWeight");
            grpSettingsSkins.Text = ls.GetString("MainForm_grpSettingsSkins");
            skinGallery.Caption = ls.GetString("MainForm_skinGallery");
            btnUnlockAdminPanel.Caption = ls.GetString("MainForm_btnUnlockAdminPanel");
            grpWorkers.Text = ls.GetString("MainForm_grpWorkers");
            btnWorkers.Caption = ls.GetString("MainForm_btnWorkers");
            grpPrinting.Text = ls.GetString("MainForm_grpPrinting");
            btnPrinters.Caption = ls.GetString("MainForm_btnPrinters");
            btnPrintingHistory.Caption = ls.GetString("MainForm_btnPrintingHistory");
            btnReportDesigner.Caption = ls.GetString("MainForm_btnReportDesigner");
            grpTerminalConnection.Text = ls.GetString("MainForm_grpTerminalConnection");
            btnTerminalConnection.Caption = ls.GetString("MainForm_btnTerminalConnection");
            btnDeviceLicence.Caption = ls.GetString("MainForm_btnDeviceLicence");
            btnMandatoryVersion.Caption = ls.GetString("MainForm_btnMandatoryVersion");
            bartxtDocumentExportError.Caption = ls.GetString("MainForm_bartxtDocumentExportError");
            bartxtLogEvents.Caption = ls.GetString("MainForm_bartxtLogEvents");
            // Group and button share one key here too, as do rpgDashboard and btnDashboard further
            // down.
            grpCloseWorkDay.Text = ls.GetString("MainForm_btnCloseWorkDay");
            btnCloseWorkDay.Caption = ls.GetString("MainForm_btnCloseWorkDay");
            grpProofOfDelivery.Text = ls.GetString("MainForm_grpProofOfDelivery");
            btnProofOfDelivery.Caption = ls.GetString("MainForm_btnProofOfDelivery");
            btnEditRoutes.Caption = ls.GetString("MainForm_btnEditRoutes");
            btnRoutePlanCalendar.Caption = ls.GetString("MainForm_btnRoutePlanCalendar");
            btnPresetTitle.Caption = ls.GetString("MainForm_btnPresetTitle");
            textUser.Caption = ls.GetString("MainForm_textUser");
            rpgProgramGeneralSettings.Text = ls.GetString("MainForm_rpgProgramGeneralSettings");
            btnProgramGeneralSettings.Caption = ls.GetString("MainForm_btnProgramGeneralSettings");
            btnPantheonSettings.Caption = ls.GetString("MainForm_btnPantheonSettings");
            btnDatabaseList.Caption = ls.GetString("MainForm_btnDatabaseList");
            rpgAdministration.Text = ls.GetString("MainForm_rpgAdministration");
            btnAdministration.Caption = ls.GetString("MainForm_btnAdministration");
            rpgSynchronisation.Text = ls.GetString("MainForm_rpgSynchronisation");
            btnApiImportSyncTimer.Caption = ls.GetString("MainForm_btnApiImportSyncTimer");
            btnDatabaseSynchronisation.Caption = ls.GetString("MainForm_btnDatabaseSynchronisation");
            rpgLog.Text = ls.GetString("MainForm_rpgLog");
            btnTransferTable.Caption = ls.GetString("MainForm_btnTransferTable");
            btnSystemEventLog.Caption = ls.GetString("MainForm_btnSystemEventLog");
            btnTransferLog.Caption = ls.GetString("MainForm_btnTransferLog");
            btnInventoryHeadLog.Caption = ls.GetString("MainForm_btnInventoryHeadLog");
            rpgDashboard.Text = ls.GetString("Dashboard_Dashboard");
            btnDashboard.Caption = ls.GetString("Dashboard_Dashboard");
            grpTools.Text = ls.GetString("MainForm_grpTools");
            btnCustomProcedureView.Caption = ls.GetString("MainForm_btnCustomProcedureView");
            btnHelpBrowser.Caption = ls.GetString("MainForm_btnHelpBrowser");
            btnSimpleProduction.Caption = ls.GetString("MainForm_btnSimpleProduction");
            btnScales.Caption = ls.GetString("MainForm_btnScales");
            grpScales.Text = ls.GetString("MainForm_grpScales");
            btnConversionFromWeightToProduct.Caption = ls.GetString("MainForm_btnConversionFromWeightToProduct");
            rpgMessaging.Text = ls.GetString("MainForm_rpgMessaging");
            btnEmailMessaging.Caption = ls.GetString("MainForm_btnEmailMessaging");
            rpgDatabaseBackup.Text = ls.GetString("MainForm_rpgDatabaseBackup");
            btnDatabaseBackup.Caption = ls.GetString("MainForm_btnDatabaseBackup");
            rpgSecuritySystem.Text = ls.GetString("MainForm_rpgSecuritySystem");
            btnWorkerGroups.Caption = ls.GetString("MainForm_btnWorkerGroups");
            btnWorkerGroupPermissions.Caption = ls.GetString("MainForm_btnWorkerGroupPermissions");
            grpWifiIndicator.Text = ls.GetString("MainForm_grpWifiIndicator");
            btnWifiIndicator.Caption = ls.GetString("MainForm_btnWifiIndicator");
            MainRibbonFunctions.SetRowCount(ribbon, ls, null);
        }

        private void LoadVersionNumber()
        {
            // Only the major and minor parts of the executing assembly's version are shown after
            // the localised label; build and revision are left out.
            textVersion.Caption = string.Format("{0} {1}.{2}", ls.GetString("MainForm_textVersion"), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor);
        }

        private void LoadDomainUser()
        {
            // This is the Windows account the process runs under, not the warehouse worker who
            // signs in through Login, so the two captions can name different people.
            var winIdentity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(winIdentity);
            lblDomainUser.Caption = "(" + principal.Identity.Name + ")";
        }

        private void LoadLoggedUser()
        {
            // With no worker signed in, the null-conditional yields null and the caption becomes
            // the label followed by a trailing space.
            textUser.Caption = ls.GetString("MainForm_textUser") + " " + worker?.full_name;
        }

        /// <summary>
        /// Because this is async void and not awaited by showLoginForm, the window title changes
        /// only after getCompanyName completes, while the rest of the sign-in steps carry on.
        /// </summary>
        private async void LoadCompanyName()
        {
            companyName = await getCompanyName();
            Text = CommonFunctions.SetFormName(ls.GetString("MainForm_FormTitle"), companyName);
        }

        private void btnUnlockAdminPanel_ItemClick(object sender, ItemClickEventArgs e)
        {

            // AdminLogin is modal, so frm.success is read only after the dialog has closed.
            using (AdminLogin frm = new AdminLogin(_settings))
            {
                frm.Owner = (Form)this;
                frm.ShowDialog();
                bool success = frm.success;
                if (success == true)
                {
                    // Unlocking shows both panels and sets WorkerGroupId to 1 on the shared
                    // settings object, which every child form opened afterwards receives. The next
                    // sign-in recomputes the panels in showHideTabsForWorkerGroup, but only when
                    // the permission list has entries.
                    ribbonAdminPanel.Visible = true;
                    ribbonSettingsPanel.Visible = true;
                    _settings.WorkerGroupId = 1;
                }
            }
        }

        private void btnDocumentsReceive_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each click creates a new instance, so repeated clicks open several windows of the
            // same kind inside this MDI parent, all sharing _settings and the ribbon.
            Documents.Receive frm = new Documents.Receive(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnWorkers_ItemClick(object sender, ItemClickEventArgs e)
        {
            Settings.Workers frm = new Settings.Workers(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }
        /// <summary>
        /// Order matters: the bar texts are hidden first, the login dialog may end the application,
        /// and panel visibility can only be set once a worker is known.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            hideBartxtControls();
            showLoginForm();
            showHideTabsForWorkerGroup();
        }

        private void btnLogOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            hideBartxtControls();
            // Each link is checked because there may be no view or controller to close documents
            // through.
            if (documentManager1 != null && documentManager1.View != null && documentManager1.View.Controller != null)
            {
                // All open child documents are closed before the login dialog appears, so nothing
                // from the previous worker stays open.
                documentManager1.View.Controller.CloseAll();
            }
            // Stops the timer that showLoginForm started; it is started again only after the next
            // successful sign-in.
            stopTimer();
            showLoginForm();
            showHideTabsForWorkerGroup();
        }

        private void showLoginForm()
        {
            // The current worker is passed in (null at start-up, the previous worker after a
            // logout), and ShowForm returns the signed-in worker or null.
            Login frm = new Login(worker, _settings);
            frm.StartPosition = FormStartPosition.CenterParent;
            this.worker = frm.ShowForm();
            // A worker counts as signed in only with a non-null pin; a returned worker without a
            // pin takes the exit path.
            if (worker != null && worker.pin != null)
            {
                // A new ApiService is made on every sign-in with the "/ManagerApi.svc/" base path;
                // getLogEventMessages sends its relative request through this client.
                this.apiService = new ApiService(_settings, "/ManagerApi.svc/");
                frm.Dispose();
                LoadLoggedUser();
                LoadCompanyName();
                getRejectedDocuments();
                getDatabaseSpaceUsed();
                startTimer();
            }
            else
            {
                // Cancelling or failing the login closes the whole application, not just the
                // dialog.
                Application.Exit();
            }
        }

        /// <summary>
        /// Permission entry 0 controls the settings panel and entry 1 controls the admin panel.
        /// When no worker is signed in, both panels are hidden. When the permission list is null or
        /// empty, the panels keep their current visibility; with one entry, the admin panel keeps it.
        /// </summary>
        private void showHideTabsForWorkerGroup()
        {
            // An admin unlock from btnUnlockAdminPanel survives a later sign-in whenever the
            // permission list is null or empty, since the panels are then left as they were.
            if (worker != null)
            {
                if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0)
                {
                    ribbonSettingsPanel.Visible = _settings.WorkerGroupPermissions[0].Bit_value.Value;
                    if (_settings.WorkerGroupPermissions.Count > 1)
                        ribbonAdminPanel.Visible = _settings.WorkerGroupPermissions[1].Bit_value.Value;
                }
            }
            else
            {
                ribbonAdminPanel.Visible = false;
                ribbonSettingsPanel.Visible = false;
            }
        }

        private void btnStock_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The third constructor argument is passed as null; the stock view opens without it.
            Warehouse.ViewStock frm = new Warehouse.ViewStock(_settings, ribbon, null);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnProducts_ItemClick(object sender, ItemClickEventArgs e)
        {
            MasterData.ViewProducts frm = new MasterData.ViewProducts(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnLocation_ItemClick(object sender, ItemClickEventArgs e)
        {
            Warehouse.ViewLocations frm = new Warehouse.ViewLocations(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnCustomers_ItemClick(object sender, ItemClickEventArgs e)
        {
            MasterData.ViewCustomers frm = new MasterData.ViewCustomers(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnStockProductLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            Warehouse.ViewStockProductLog frm = new Warehouse.ViewStockProductLog(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnPickingDocuments_ItemClick(object sender, ItemClickEventArgs e)
        {
            Documents.Picking frm = new Documents.Picking(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnDocumentExportError_ItemClick(object sender, ItemClickEventArgs e)
        {
            Documents.DocumentExportError frm = new Documents.DocumentExportError(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Picks the skin and restores the saved window bounds before the form is first shown.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            DateTime today = DateTime.Now.ToLocalTime();

            // On the few calendar days tested below, a built-in seasonal skin replaces the user's
            // saved skin, and specialSkinDay is set to true so other code can tell that a seasonal
            // skin is in use.
            if (today.Month == 2 && today.Day == 14)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Valentine");
                specialSkinDay = true;
            }
            else if (today.Month == 3 && today.Day == 20)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Springtime");
                specialSkinDay = true;
            }
            else if (today.Month == 6 && today.Day == 21)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Summer 2008");
                specialSkinDay = true;
            }
            else if (today.Month == 10 && today.Day == 31)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Pumpkin");
                specialSkinDay = true;
            }
            else if (today.Month == 12 && today.Day >= 24)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Xmas 2008 Blue");
                specialSkinDay = true;
            }
            else
            {
                // The saved skin file sits in a folder under LocalApplicationData that has no firm
                // suffix, so all firms on this machine share one skin, unlike the event-log file.
                string skin_path = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\QUANEVEL d.o.o.\\" + "WMS.Manager";

                // If no skin file exists, the current default look and feel is kept.
                if (System.IO.File.Exists(skin_path + "\\WMSManagerSkin.xml"))
                {
                    Common.Settings.LookAndFeelSettings.Load(skin_path + "\\WMSManagerSkin.xml");
                }
                specialSkinDay = false;
            }


            // Maximized is tested before Minimized, so if both saved flags are true the window
            // opens maximized.
            if (WMS.Manager.Properties.Settings.Default.Maximized)
            {
                // Location and Size are restored before WindowState so that leaving the maximized
                // or minimized state returns the window to its saved bounds.
                Location = Properties.Settings.Default.Location;
                Size = Properties.Settings.Default.Size;
                WindowState = FormWindowState.Maximized;
            }
            else if (Properties.Settings.Default.Minimized)
            {
                Location = Properties.Settings.Default.Location;
                Size = Properties.Settings.Default.Size;
                WindowState = FormWindowState.Minimized;
            }
            else
            {
                Location = Properties.Settings.Default.Location;
                Size = Properties.Settings.Default.Size;
            }

        }

        private void btnWorkersDocuments_ItemClick(object sender, ItemClickEventArgs e)
        {
            Settings.BindWorkerDocument frm = new Settings.BindWorkerDocument(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnDocumentSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            Settings.DocumentSettings frm = new Settings.DocumentSettings(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnDocumentsSale_ItemClick(object sender, ItemClickEventArgs e)
        {
            Documents.Sale frm = new Documents.Sale(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();

        }

        private void btnDocumentsWarehouseMove_ItemClick(object sender, ItemClickEventArgs e)
        {
            Documents.WarehouseMove frm = new Documents.WarehouseMove(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnEvents_ItemClick(object sender, ItemClickEventArgs e)
        {
            Documents.EventLog frm = new Documents.EventLog(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnTransferLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            Settings.TransferLog frm = new Settings.TransferLog(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnApiImportSyncTimer_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This dialog is shown modeless and owned by the main form, not as an MDI child like
            // the other windows.
            SyncApiTimerDelay frm = new SyncApiTimerDelay(_settings);
            frm.Show(this);
        }

        private void niNotifications_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks count, and only once the window handle exists, since the fetch may
            // show a dialog owned by this form.
            if (e.Button == MouseButtons.Left && IsHandleCreated)
            {
                // getLogEventMessages returns at its first await, so saveEventLogFilter on the
                // next line first saves the id as it was before the fetch; the fetch saves again
                // after its dialog closes.
                getLogEventMessages(ParseFilterQueryForUrl());
                saveEventLogFilter();
            }
        }
        /// <summary>
        /// Requests events after _lastShownEventLogId, shows them in a modal dialog and moves the
        /// id forward. Being async void, it handles its own errors in the catch below.
        /// </summary>
        private async void getLogEventMessages(string parametersUrl)
        {
            try
            {
                // The relative path is joined to the ApiService base address, with the query
                // string from ParseFilterQueryForUrl appended.
                HttpResponseMessage response = await apiService.Client.GetAsync("getEventLogListFromId" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponseEventLog> eventLogList = JsonConvert.DeserializeObject<List<ResponseEventLog>>(responseData);
                    // An empty or null list shows nothing and leaves the id unchanged, so the same
                    // position is asked for next time.
                    if (eventLogList != null && eventLogList.Count > 0)
                    {
                        using (ShowNewEventLogs newEvents = new ShowNewEventLogs(_settings, eventLogList))
                        {
                            newEvents.StartPosition = FormStartPosition.CenterParent;
                            newEvents.FormBorderStyle = FormBorderStyle.FixedDialog;
                            DialogResult result = newEvents.ShowDialog(this);
                            // The id is taken from the last list element whatever the dialog
                            // result. For example, if events 41, 42 and 43 arrive in that order,
                            // the next request asks for events after 43.
                            _lastShownEventLogId = eventLogList[eventLogList.Count - 1].Id;
                            saveEventLogFilter();

                        }
                    }
                }
                else
                {
                    // A non-success status is turned into a CustomHTTPErrorDetail and only its
                    // eCode is shown to the user.
                    ExceptionDeserializer deserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = deserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a JSON deserialisation failure, resets the cursor and
                // shows the error text built by ExceptionDeserializer, tagged with this method's
                // name.
                this.Cursor = Cursors.Default;
                ExceptionDeserializer er = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(er.getCatchErrorDetail(ex, null, "getLogEventMessages"));
            }
        }

        /// <summary>
        /// The single key already ends in "=", and the current last-shown id is its value;
        /// UriFriendly builds the query string from this dictionary.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> query = new Dictionary<string, string>();
            query.Add("lastShownEventLogId=", _lastShownEventLogId.ToString());
            return UriFriendly.getParameterString(query);
        }

        /// <summary>
        /// Writes the last-shown event id to EventLogValues.xml in a folder specific to the current
        /// firm.
        /// </summary>
        private void saveEventLogFilter()
        {
            loadValuesToELFV();
            // The firm number is appended directly to the folder name with no separator, so firm 2
            // uses a folder ending in "WMS.Manager2".
            string application_data_path = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\QUANEVEL d.o.o.\\" + "WMS.Manager" + _settings.Firm.ToString();
            if (!System.IO.Directory.Exists(application_data_path))
            {
                System.IO.Directory.CreateDirectory(application_data_path);
            }

            // The file is emptied first because File.OpenWrite does not truncate; without this, a
            // shorter XML document would leave trailing bytes from the previous, longer one.
            System.IO.File.WriteAllText(application_data_path + "\\" + "EventLogValues.xml", string.Empty);
            using (FileStream fs = System.IO.File.OpenWrite(application_data_path + "\\" + "EventLogValues.xml"))
            {
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(EventLogValues));
                ser.Serialize(fs, _elv);
            }
        }

        /// <summary>
        /// Copies the in-memory id into _elv, the object that saveEventLogFilter serialises.
        /// </summary>
        private void loadValuesToELFV()
        {
            _elv.LastShownId = _lastShownEventLogId;
        }

        /// <summary>
        /// Restores _lastShownEventLogId from the per-firm EventLogValues.xml. A missing file
        /// leaves everything unchanged.
        /// </summary>
        private void FillFilterValues()
        {

            String file_path = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\QUANEVEL d.o.o.\\" + "WMS.Manager" + _settings.Firm.ToString() + "\\" + "EventLogValues.xml";

            if (System.IO.File.Exists(file_path))
            {
                using (FileStream fs = System.IO.File.OpenRead(file_path))
                {

                    try
                    {
                        System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(EventLogValues));
                        _elv = (EventLogValues)ser.Deserialize(fs);
                        // After a successful read the file is copied over the backup (overwrite
                        // true), so the backup always holds the last file that deserialised.
                        System.IO.File.Copy(file_path, file_path.Replace("EventLogValues.xml", "EventLogValuesBackup.xml"), true);
                    }
                    catch
                    {
                        // If the main file cannot be read, the user is told and the backup is
                        // tried instead.
                        XtraMessageBox.Show(ls.GetString("EvemtLog_FillFilterValues"));
                        if (System.IO.File.Exists(file_path.Replace("EventLogValues.xml", "EventLogValuesBackup.xml")))
                        {
                            using (FileStream fss = System.IO.File.OpenRead(file_path.Replace("EventLogValues.xml", "EventLogValuesBackup.xml")))
                            {
                                try
                                {
                                    System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(EventLogValues));
                                    _elv = (EventLogValues)ser.Deserialize(fss);
                                }
                                catch (Exception ex)
                                {
                                    // The exception message is passed as the second argument,
                                    // which becomes the message box caption.
                                    XtraMessageBox.Show(ls.GetString("EvemtLog_FillFilterValues"), ex.Message);
                                }
                                fss.Close();
                            }
                        }
                    }
                    // Runs after both the success and the fallback paths; if the backup also
                    // failed, _elv keeps whatever value it had before this call.
                    _lastShownEventLogId = _elv.LastShownId;
                    fs.Close();
                }
            }

        }

        private void btnStockCompare_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the stock comparison view as another MDI child with the shared settings and
            // ribbon.
            Warehouse.ViewStockCompare frm = new Warehouse.ViewStockCompare(_settings, ribbon);
            frm.MdiParent = this;
            frm.Show();
        }
    }
}
