/*
 * Handles the main window's ribbon clicks. Most handlers build a new screen from the shared
 * settings object and the ribbon, make it an MDI child of this form and show it, so repeated
 * clicks open extra instances. Settings editors open instead as owned modal dialogs that are
 * disposed on return. Two handlers gate access on text typed into an input dialog, and one of them
 * also reveals ribbon panels and changes the worker group id. On closing, the form saves its skin
 * to a per-user folder and its bounds and window state to application settings, while two async
 * helpers call web APIs and report results in message boxes.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Documents;
using WMS.Manager.MasterData;
using WMS.Manager.Properties;
using WMS.Manager.Settings;
using WMS.Manager.Warehouse;
using System.IO;
using Newtonsoft.Json;
using System.Diagnostics;
using WMS.Domain.Manager.Request;
using DevExpress.XtraBars.MdiTabbedForm;
using WMS.Domain.Enumerators;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// Opens the export error screen as a non-modal MDI child; a fresh instance is created on
        /// every click, the same pattern most view handlers below follow.
        /// </summary>
        private void bartxtDocumentExportError_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new DocumentExportError(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void bartxtLogEvents_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new Documents.EventLog(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        /// <summary>
        /// Asks the manager API's updateDatabase endpoint to update the database and shows one
        /// message for success and another for failure. Being async void, it cannot pass exceptions
        /// to a caller, so every path, the catch included, resets the cursor itself and reports
        /// through a message box.
        /// </summary>
        private async void checkUpgradeDatabase()
        {
            try
            {
                // ApiService builds the client from the settings and the given service path, and
                // the relative "updateDatabase" request is sent through that client.
                var httpClient = new ApiService(_settings, "/ManagerApi.svc/").Client;
                HttpResponseMessage response = await httpClient.GetAsync("updateDatabase");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseUpdateDbVersion result = JsonConvert.DeserializeObject<ResponseUpdateDbVersion>(responseData);
                    Cursor = Cursors.Default;
                    // A null result, as JsonConvert returns for an empty body, is handled the same
                    // way as success being false.
                    if (result != null && result.success)
                    {
                        XtraMessageBox.Show("Je posodobilo");
                    }
                    else
                    {
                        XtraMessageBox.Show("Ni posodobilo");
                    }
                }
                else
                {
                    Cursor = Cursors.Default;
                    // On a non-success status the response is turned into error details, and only
                    // the error code is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // The method name is passed along with the exception, and the returned text is
                // shown as is.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "checkUpgradeDatabase"));
            }
        }

        /// <summary>
        /// Modal editor pattern: Owner is set before ShowDialog so CenterParent can center it over
        /// this window, and the using block disposes it once ShowDialog returns.
        /// </summary>
        private void btnProgramGeneralSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (Settings.EditGeneralSettings f = new Settings.EditGeneralSettings(_settings))
            {
                f.Owner = this;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
            }
        }

        private void btnPrinters_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new Settings.Printers(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnTerminalConnection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unlike most views here, this screen receives only the settings and not the ribbon.
            var f = new Settings.TerminalConnection(_settings);
            f.MdiParent = this;
            f.Show();
        }

        private void btnDocumentsInventory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new WarehouseInventory(_settings, ribbon, -1);
            f.MdiParent = this;
            f.Show();
        }

        private void btnCargoList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The same CargoList form serves both cargo lists and shipping lists; the document
            // type argument picks which, as in btnShippingList_ItemClick.
            var f = new CargoList(_settings, ribbon, Domain.Enumerators.EnumDocumentType.CargoList);
            f.MdiParent = this;
            f.Show();
        }

        private void btnShippingList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new CargoList(_settings, ribbon, Domain.Enumerators.EnumDocumentType.ShippingList);
            f.MdiParent = this;
            f.Show();
        }

        private void btnImportPickingPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The cargo-list import preview; the shipping-list preview below differs only in the
            // document type, and both pass null as the third argument.
            var f = new ImportPickingPreview(_settings, ribbon, null, Domain.Enumerators.EnumDocumentType.CargoList);
            f.MdiParent = this;
            f.Show();
        }

        private void btnShippingImportPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new ImportPickingPreview(_settings, ribbon, null, Domain.Enumerators.EnumDocumentType.ShippingList);
            f.MdiParent = this;
            f.Show();
        }

        /// <summary>
        /// Stores appearance and window placement for the next start. The skin file is written only
        /// when specialSkinDay is false, while the window settings are saved in every case.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!specialSkinDay)
            {
                // The skin file sits under the user's local application data folder, in a
                // subfolder that is created first when it is missing.
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                folder = folder + "\\QUANEVEL d.o.o.\\WMS.Manager";
                if (Directory.Exists(folder))
                    LookAndFeelSettings.Save(folder + "\\WMSManagerSkin.xml");
                else
                {
                    Directory.CreateDirectory(folder);
                    LookAndFeelSettings.Save(folder + "\\WMSManagerSkin.xml");
                }
            }

            // Exactly one branch fills Location and Size. The normal branch uses the form's own
            // bounds, and the other two use RestoreBounds.
            if (this.WindowState == FormWindowState.Maximized)
            {

                // Save RestoreBounds, if maximized, since they reflect the form's
                // dimensions before it was maximized.
                Properties.Settings.Default.Location = this.RestoreBounds.Location;
                Properties.Settings.Default.Size = this.RestoreBounds.Size;

                // Maximized and Minimized are never both true; both false stands for the normal
                // state.
                Properties.Settings.Default.Maximized = true;
                Properties.Settings.Default.Minimized = false;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {

                // Save form's location and size, if it is normal state.
                Properties.Settings.Default.Location = this.Location;
                Properties.Settings.Default.Size = this.Size;

                Properties.Settings.Default.Maximized = false;
                Properties.Settings.Default.Minimized = false;
            }
            else
            {
                // Minimized also takes RestoreBounds, because a minimized window's Location is
                // off-screen rather than its normal position.
                Properties.Settings.Default.Location = this.RestoreBounds.Location;
                Properties.Settings.Default.Size = this.RestoreBounds.Size;

                Properties.Settings.Default.Maximized = false;
                Properties.Settings.Default.Minimized = true;
            }
            // Save writes the values set by whichever branch ran to the user settings store;
            // without it they would last only for this process.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Toggles admin mode. While the admin panel is hidden, the button prompts for text and
        /// unlocks only if it equals the protected AdminUser or AdminPassword setting. While the
        /// panel is shown, the same button hides it and returns to the documents page. Cancelling,
        /// or text that matches neither setting, changes nothing.
        /// </summary>
        private void btnUnlockAdmin_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ribbonAdminPanel.Visible)
            {
                SimpleInputDialog siDialog = new SimpleInputDialog(ls.GetString("MainForm_SimpleInputDialog_AdminSignInTitle"), ls.GetString("MainForm_SimpleInputDialog_AdminSignIn"), true); // Current Password:
                siDialog.StartPosition = FormStartPosition.Manual;
                // The dialog position comes from this form's width alone: a form 1200 wide with a
                // dialog 300 wide gives X = 1200 - 300 - 50 = 850, and Y is 50.
                siDialog.Location = new Point(this.Width - siDialog.Width - 50, 50);
                if (siDialog.ShowDialog() == DialogResult.OK)
                {
                    // EditValue is checked for null before ToString, so an empty entry falls
                    // through without throwing.
                    if (siDialog.EditValue != null && (siDialog.EditValue.ToString() == _settings.GetProtectedSetting("AdminUser") || siDialog.EditValue.ToString() == _settings.GetProtectedSetting("AdminPassword")))
                    {
                        ribbonSettingsPanel.Visible = true;
                        ribbonAdminPanel.Visible = true;
                        this.ribbon.SelectedPage = this.rpSystemSettings;
                        // Besides revealing both panels, unlocking sets WorkerGroupId on the
                        // settings object to 1; neither locking path here sets it back.
                        _settings.WorkerGroupId = 1;
                    }
                }
            }
            else
            {
                // Only the admin panel is hidden; the settings panel shown on unlock stays
                // visible.
                ribbonAdminPanel.Visible = false;
                this.ribbon.SelectedPage = this.ribbonPageDocuments;
            }
        }

        /// <summary>
        /// Does the same as the else branch of btnUnlockAdmin_ItemClick, but without checking the
        /// current state first.
        /// </summary>
        private void btnLockAdmin_ItemClick(object sender, ItemClickEventArgs e)
        {
            ribbonAdminPanel.Visible = false;
            this.ribbon.SelectedPage = this.ribbonPageDocuments;
        }

        private void btnDatabaseList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shown modally, with no owner or start position set.
            DatabaseList dbList = new DatabaseList(_settings);
            dbList.ShowDialog();
        }

        private void btnDeliverCarrierSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new Settings.ViewDeliveryCarrierSetting(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnDeliveryMethods_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new Settings.ViewDeliveryMethods(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnPaymentMethods_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new Settings.ViewPaymentMethods(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnDocumentsReceiveFromProduction_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new ReceiveFromProduction(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnDocuments_ItemClick(object sender, ItemClickEventArgs e)
        {
            ViewDocuments f = new ViewDocuments(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnDeviceLicence_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new Settings.ViewDeviceLicences(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void barMandatoryVersion_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Like most views here, it is a new MDI child on each click and receives the settings
            // and the ribbon.
            ViewMandatoryVersion f = new ViewMandatoryVersion(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnCloseWorkDay_ItemClick(object sender, ItemClickEventArgs e)
        {
            CloseWorkDay f = new CloseWorkDay(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnViewProductHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both trailing constructor arguments are null when the screen is opened from the
            // ribbon.
            ViewProductHistory f = new ViewProductHistory(_settings, ribbon, null, null);
            f.MdiParent = this;
            f.Show();
        }

        private void btnAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Creates a shipment on an external courier web API from a fixed test packet, then fetches
        /// that shipment's PDF label and writes it to disk. A non-success status on the create
        /// request shows the error code and stops. The label request is repeated until it returns a
        /// success status. Exceptions are written to the console, not shown to the user.
        /// </summary>
        private async void testOverseasExpress()
        {
            Cursor = Cursors.AppStarting;
            string apiBaseAddress = "http://webapitest.overseas.hr/api/data/";
            CreateShipmentPlainResponse _shipmentResponse = new CreateShipmentPlainResponse();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(apiBaseAddress);
            client.DefaultRequestHeaders.Accept.Clear();
            // Accept is cleared and then set to JSON only, so the service is asked for JSON
            // responses.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            try
           {
                string methodCreateShipment = "CreateShipmentPlain";
                string getLabelsUri = "GetShippingLabelsForSingleShipment";//pdf


                string createShipmentJson = JsonConvert.SerializeObject(getTestOverseasExpressPacket());
                // The using block disposes the first client once the shipment is created, which is
                // why the label requests get a client of their own.
                using (client)
                {
                    HttpResponseMessage response = await client.PostAsync(apiBaseAddress + methodCreateShipment,
                            new StringContent(createShipmentJson, Encoding.UTF8, "application/json"));
                    if (response.IsSuccessStatusCode)
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // CreatedShipmentId from this response is what the label loop sends back
                        // as ShipmentId.
                        _shipmentResponse = JsonConvert.DeserializeObject<CreateShipmentPlainResponse>(responseData);
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                #region get label
                HttpClient client2 = new HttpClient();
                client2.BaseAddress = new Uri(apiBaseAddress);
                client2.DefaultRequestHeaders.Accept.Clear();
                client2.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var stopwatch = new Stopwatch();
                stopwatch.Start();

                bool done = false;
                using (client2)
                {
                    // Each pass posts a fresh label request; after any non-success status it waits
                    // one second and tries again, and the loop has no attempt limit.
                    while (!done)
                    {
                        // The request object is rebuilt on every pass, reading the API key from
                        // protected settings each time.
                        GetShippingLabelsForSingleShipment getLabels = new GetShippingLabelsForSingleShipment()
                        {
                            ShipmentId = _shipmentResponse.CreatedShipmentId,
                            ApiKey = _settings.GetProtectedSetting("OverseasExpressApiKey")
                        };
                        HttpResponseMessage response = await client2.PostAsync(apiBaseAddress + getLabelsUri,
                            new StringContent(JsonConvert.SerializeObject(getLabels), Encoding.UTF8, "application/json"));
                        if (response.IsSuccessStatusCode)
                        {
                            var responseData = response.Content.ReadAsStringAsync().Result;
                            GetShippingLabelsForSingleShipmentResponse getLabelsResponse =
                                    JsonConvert.DeserializeObject<GetShippingLabelsForSingleShipmentResponse>(responseData);
                            // CreateDirectory does nothing when the folder already exists, so no
                            // existence check is needed before the write.
                            Directory.CreateDirectory("C:\\Labels\\OverseasExpress");
                            // The file is named after the shipment id, so id 12345 gives
                            // 12345.pdf; PdfDocument's bytes are written unchanged, replacing any
                            // earlier file of that name.
                            File.WriteAllBytes(string.Format("C:\\Labels\\OverseasExpress\\{0}.pdf", getLabels.ShipmentId), getLabelsResponse.PdfDocument);

                            var contents = await response.Content.ReadAsStringAsync();
                            done = true;
                        }
                        else
                            await Task.Delay(1000);
                    }
                }
                // The stopwatch covers the whole label loop, waits included, and the elapsed time
                // is only kept in a local.
                stopwatch.Stop();
                TimeSpan elapsed = stopwatch.Elapsed;
                #endregion

            }
            catch (Exception ex)
            {
                // The cursor is reset here and again after the try block, so every path, including
                // the early return above, ends on the default cursor.
                Cursor = Cursors.Default;
                Console.WriteLine(ex.Message);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds the fixed test shipment: one collie, test references, remarks, consignee and
        /// sender addresses, numeric express and notification types, and the API key.
        /// </summary>
        private CreateShipmentPlain getTestOverseasExpressPacket()
        {

            CreateShipmentPlain res = new CreateShipmentPlain();
            res.NumberOfCollies = 1;
            res.ShipperPrintsLabels = true;
            res.Ref1 = "test ref1 0027";
            res.Ref2 = "test ref2";
            res.Ref3 = "test ref3";
            res.ConsigneeName = "Ime Priimek";
            res.ConsigneePostalCode = "10010";
            res.ConsigneeStreet = "TESTNA ULICA 1";
            res.ConsigneeCity = "ZAGREB";
            res.ConsigneeCountryPrefix = "HR";
            res.SenderName = "Renlevel d.o.o.";
            res.SenderPostalCode = "10251";
            res.SenderStreet = "Testna ulica 2";
            res.SenderCity = "Hrvatski Leskovac";
            res.SenderCountryPrefix = "HR";
            res.ExpressType = 100;
            res.NotificationType = 3;
            res.AllowSaturdayDelivery = true;
            res.RemarkDelivery = "test opomba na delivery";
            res.RemarkPickup = "test opomba na pickup";
            res.IsCargo = false;
            res.ReturnDocument = false;
            // The key comes from protected settings, the same source the label request in
            // testOverseasExpress uses.
            res.ApiKey = _settings.GetProtectedSetting("OverseasExpressApiKey");
            return res;
        }
      

        /// <summary>
        /// Uses the same prompt, placement and match rule as btnUnlockAdmin_ItemClick. On a match
        /// it only opens the administration tools as an MDI child and leaves the ribbon panels and
        /// WorkerGroupId untouched. Every successful entry opens another instance.
        /// </summary>
        private void btnAdministration_ItemClick(object sender, ItemClickEventArgs e)
        {
            SimpleInputDialog siDialog = new SimpleInputDialog(ls.GetString("MainForm_SimpleInputDialog_AdminSignInTitle"), ls.GetString("MainForm_SimpleInputDialog_AdminSignIn"), true); // Current Password:
            siDialog.StartPosition = FormStartPosition.Manual;
            siDialog.Location = new Point(this.Width - siDialog.Width - 50, 50);
            if (siDialog.ShowDialog() == DialogResult.OK)
            {
                if (siDialog.EditValue != null && (siDialog.EditValue.ToString() == _settings.GetProtectedSetting("AdminUser") || siDialog.EditValue.ToString() == _settings.GetProtectedSetting("AdminPassword")))
                {
                    var f = new AdministrationTools(_settings, ribbon);
                    f.MdiParent = this;
                    f.Show();
                }
            }
        }

        private void btnTransferTable_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new TransferTables(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnScaleSerialPortSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // One RS232Settings dialog edits either device; the TargetDevice value chooses the
            // scale port here and the printer port in the next handler.
            RS232Settings rs232Dialog = new RS232Settings(_settings, RS232Settings.TargetDevice.Scale);
            rs232Dialog.ShowDialog();
        }

        private void btnPrinterSerialPortSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            RS232Settings rs232Dialog = new RS232Settings(_settings, RS232Settings.TargetDevice.Printer);
            rs232Dialog.ShowDialog();
        }

        private void btnPricer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new Pricer(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnCustomProcedureView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new ViewCustomProcedure(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnSimpleProduction_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new SimpleProduction(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnScales_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new Settings.Scales(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnConversionFromWeightToProduct_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new Settings.ConvertWeightToProduct(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnEmailMessaging_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new ViewEmailMessaging(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnLocationGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new ViewLocationGroups(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnAnalytics_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new ViewAnalytics(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnPrintingHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new ViewPrintingHistory(_settings, ribbon, null);
            f.MdiParent = this;
            f.Show();
        }

        private void btnDatabaseBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new DatabaseBackup(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new Order(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnWorkerGroups_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new Settings.WorkerGroups(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
             // Opens the help browser at a fixed help address, while btnHelpBrowser_ItemClick
             // passes null instead.
             var f = new HelpBrowser(_settings, "https://help.quanevel.example/wms/wms-v6-5/");
            f.MdiParent = this;
            f.Show();
        }
        private void btnHelpBrowser_ItemClick(object sender, ItemClickEventArgs e)
        {
            var f = new HelpBrowser(_settings, null);
            f.MdiParent = this;
            f.Show();
        }

        private void btnWorkerGroupPermissions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new Settings.WorkerGroupPermissionsView(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnTrucks_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new Warehouse.ViewTrucks(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnProofOfDelivery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new Warehouse.ViewProofOfDelivery(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnEditRoutes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The trailing argument is null when routes are opened from the ribbon.
            var f = new Warehouse.ViewRoutes(_settings, ribbon, null);
            f.MdiParent = this;
            f.Show();
        }

        private void btnSystemEventLog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new Settings.ViewSystemEventLog(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        private void btnPantheonSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Follows the same modal, owner-centered, disposed-on-return pattern as the general
            // settings editor.
            using (Settings.EditPantheonSettings f = new Settings.EditPantheonSettings(_settings))
            {
                f.Owner = this;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
            }
        }

        private void btnDatabaseSynchronisation_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ShowDialog(this) blocks until the sync dialog closes, with this form as its owner.
            var f = new Settings.SyncDatabase(_settings);
            f.Owner = this;
            f.ShowDialog(this);
        }

        private void btnLocationWeight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var f = new ViewLocationRoute(_settings, ribbon);
            f.MdiParent = this;
            f.Show();
        }

        /// <summary>
        /// Takes the same steps as btnDashboard_ItemClick without needing a click event; the
        /// dashboard receives this form as well as the ribbon.
        /// </summary>
        private  void openDashboard()
        {
            Dashboard f = new Dashboard(_settings, ribbon, this);
            f.MdiParent = this;
            f.Show();

        }

        private void btnDashboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            Dashboard f = new Dashboard(_settings, ribbon, this);
            f.MdiParent = this;
            f.Show();
        }

        private void btnDashboardSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Modal dashboard settings editor, centered over this window and disposed by the using
            // block once it closes.
            using (Settings.EditDashboardSettings f = new Settings.EditDashboardSettings(_settings))
            {
                f.Owner = this;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
            }
        }
    }
}
