/*
 * Runs a modal sign-in dialog that hands a worker back to its caller, and also edits the
 * web-service connection settings kept in the shared WmsSettings object. The constructor fills
 * both tabs from those settings. ShowForm then blocks in ShowDialog until a handler closes the
 * form, and returns whatever _worker holds at that moment. Both login buttons build an ApiService
 * for "/ManagerApi.svc/" and post a User to "worker/user". On success the worker's details are
 * copied into the settings between ShouldSave toggles. The settings tab validates the fields,
 * copies them into the same settings object, can test the connection, and may restart the
 * application when the language changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using WMS.Domain.Android;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Worker = WMS.Domain.Manager.Internal.Worker;

namespace WMS.Manager
{
    public partial class Login : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Settings object passed in by the caller. The login handlers, the connection test and
        /// SaveSettingsToFile all write into it, so the caller sees those values after ShowForm
        /// returns.
        /// </summary>
        private WmsSettings _settings = null;
        /// <summary>
        /// Decrypts the stored web-service user and password before FillSettingsData puts them in
        /// the text boxes.
        /// </summary>
        private SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Value that ShowForm returns. It starts as the worker given to the constructor, is
        /// replaced by the server's answer on each login reply, and is set to null when the worker
        /// is disabled or a mandatory version differs.
        /// </summary>
        private Worker _worker;
        /// <summary>
        /// Stays null until CreateApiService succeeds. Every login attempt and every save builds a
        /// new instance from the current settings.
        /// </summary>
        private ApiService _apiService = null;
        /// <summary>
        /// Supplies the localised texts for labels and messages. It is built from the CInfo of the
        /// settings.
        /// </summary>
        LocalisedString ls = null;
        /// <summary>
        /// Maps a culture code to its display name. fillLocalisationBox refills it every time it
        /// runs.
        /// </summary>
        private Dictionary<String, String> localisations = new Dictionary<string, string>();
        /// <summary>
        /// Becomes true when the server password box changes after construction, because
        /// TEServerPassword_EditValueChanged ignores changes made while loginLoad is true.
        /// </summary>
        private Boolean isWsPWDEdited = false;
        /// <summary>
        /// Stays true for the whole constructor, so the text that FillSettingsData puts into
        /// TEServerPassword does not count as a user edit.
        /// </summary>
        private Boolean loginLoad = true;
        /// <summary>
        /// The order matters: InitializeComponent must create the controls, and ls must exist
        /// before LocaliseFormControls. loginLoad is cleared last, so only later password edits set
        /// isWsPWDEdited.
        /// </summary>
        public Login(Worker worker, WmsSettings settings)
        {
            InitializeComponent();
            _worker = worker;
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            FillLoginFormData();
            FillSettingsData();
            fillSavedSettings();
            loginLoad = false;
        }
        /// <summary>
        /// Blocks until the form closes. A login that fails or is declined leaves _worker null or
        /// unchanged, so the caller must check the result.
        /// </summary>
        public Worker ShowForm()
        {
            this.ShowDialog();
            return _worker;
        }
        #region loginTab
        /// <summary>
        /// Requires a non-blank name and pin after trimming, and shows a localised message for
        /// whichever is missing. TEPassword_KeyDown also calls it, with null arguments.
        /// </summary>
        private void SBLogin_Click(object sender, EventArgs e)
        {
            if (tePin != null && teName != null)
            {
                if (teName.Text.ToString().Trim() != "")
                {
                    if (tePin.Text.ToString().Trim() != "")
                    {
                        // The success path in postLoginWorkerAsync sets ShouldSave to true around
                        // its writes and back to false afterwards.
                        _settings.ShouldSave = false;
                        if (CreateApiService())
                        {
                            // The name and pin travel in Username and Password with an empty
                            // Domain_name. The domain button fills only Domain_name, and both
                            // kinds go to the same endpoint.
                            User user = new User
                            {
                                Username = teName.Text.Trim(),
                                Password = tePin.Text.Trim(),
                                Domain_name = ""
                            };
                            // This is async void and is not awaited, so the click returns before
                            // the server answers. The form stays open until the response handler
                            // calls Close.
                            postLoginWorkerAsync(user);
                        }      
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("Login_PASSWORD_MISSING"));                        
                    }
                }
                else
                {
                        XtraMessageBox.Show(ls.GetString("Login_USERNAME_MISSING"));
                }
            }
        }
        /// <summary>
        /// Returns false after showing a message built from a fixed text plus the exception
        /// message, not a text from ls. Callers then skip the request.
        /// </summary>
        private Boolean CreateApiService()
        {
            try
            {
                _apiService = new ApiService(_settings, "/ManagerApi.svc/");
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Povezava s strežnikom ni uspela " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Sends the text of teDomainUser, which FillLoginFormData fills from the current Windows
        /// identity. The designer makes that box read-only.
        /// </summary>
        private void btnDomainUserLogin_Click(object sender, EventArgs e)
        {
            if (CreateApiService())
            {
                User user = new User
                {
                    Username = "",
                    Password = "",
                    Domain_name = teDomainUser.Text.Trim()
                };
                postLoginWorkerAsync(user);
            }
        }
        /// <summary>
        /// Requests worker/{name}/{pin}, with both values placed in the path as they are. Its
        /// success path matches postLoginWorkerAsync, except that it does not check is_disabled,
        /// does not copy the permissions and does not check the mandatory version.
        /// </summary>
        private async void getLoginWorkerAsync(String name, String pin)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await _apiService.Client.GetAsync(String.Format("worker/{0}/{1}", name, pin));
                if (response.IsSuccessStatusCode)
                {
                    // The response has already been awaited, so reading the body with Result only
                    // blocks while the content is read.
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    _worker = JsonConvert.DeserializeObject<Worker>(responseData);
                    Cursor = Cursors.Default;
                    if (_worker != null)
                    {
                        _settings.ShouldSave = true;
                        _settings.LastLoggedInUser = _worker.full_name;
                        _settings.UserIdx = (int)_worker.worker_id;
                        _settings.UserName = _worker.full_name;
                        // Uses 3 when id_worker_group is null.
                        _settings.WorkerGroupId = _worker.id_worker_group.GetValueOrDefault(3);
                        // A pin is stored only when the box is ticked. Otherwise it is cleared, so
                        // FillLoginFormData leaves tePin empty next time.
                        if (ceSavePinLogin.Checked)
                        {
                            _settings.LastLoggedInUserPin = _worker.pin;
                        }
                        else
                        {
                            _settings.LastLoggedInUserPin = null;
                        }
                        _settings.ShouldSave = false;
                        Close();
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("Login_LoginFailed_CheckNameOrPassword"));
                        tePin.Text = "";
                        tePin.Focus();
                    }
                }
                else
                {
                    // On a non-success status, ExceptionDeserializer turns the response into a
                    // detail whose eCode is shown as is.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex,
            "Login_LoginFailed_CheckConnection", "getLoginWorkerAsync"));
                tePin.Text = "";
                tePin.Focus();
            }
        }
        /// <summary>
        /// Main login path for both buttons. A worker that is deserialized, enabled, and whose
        /// mandatory version matches is copied into the settings and ends the dialog. Every other
        /// outcome shows a message and keeps the form open.
        /// </summary>
        private async void postLoginWorkerAsync(Domain.Manager.Internal.User user)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                Domain.Manager.Internal.User wsRequest = user;
                // string.Format has no arguments here, so the relative path is just "worker/user",
                // joined onto the client of the ApiService.
                HttpResponseMessage response = await _apiService.Client.PostAsJsonAsync(string.Format("worker/user"), wsRequest);
                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    _worker = JsonConvert.DeserializeObject<Worker>(responseData);
                    Cursor = Cursors.Default;
                    if (_worker != null)
                    {
                        // A worker with is_disabled equal to 1 is rejected, and _worker is reset
                        // to null so ShowForm cannot return it.
                        if (_worker.is_disabled == 1)
                        {
                            XtraMessageBox.Show(ls.GetString("Login_LoginFailed_WorkerIsDisabled"));
                            tePin.Text = "";
                            tePin.Focus();
                            _worker = null;
                        }
                        else
                        {
                            // The worker fields are written while ShouldSave is true, and the flag
                            // is turned off again before the form closes.
                            _settings.ShouldSave = true;
                            _settings.LastLoggedInUser = _worker.full_name;
                            _settings.UserIdx = (int)_worker.worker_id;
                            _settings.UserName = _worker.full_name;
                            _settings.WorkerGroupId = _worker.id_worker_group.GetValueOrDefault(3);
                            // Only this login path copies the permissions of the worker group into
                            // the settings.
                            _settings.WorkerGroupPermissions = _worker.workerGroupPermissions;
                            if (ceSavePinLogin.Checked)
                            {
                                _settings.LastLoggedInUserPin = _worker.pin;
                            }
                            else
                            {
                                _settings.LastLoggedInUserPin = null;
                            }
                            _settings.ShouldSave = false;

                            // showMandatoryVersion contains no await, so it runs to the end,
                            // including its prompt, before the Close below. When the versions
                            // differ it sets _worker to null, and ShowForm then returns null.
                            showMandatoryVersion();

                            Close();
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("Login_LoginFailed_CheckNameOrPassword"));
                        tePin.Text = "";
                        tePin.Focus();
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex,
            "Login_LoginFailed_CheckConnection", "getLoginWorkerAsync"));
                tePin.Text = "";
                tePin.Focus();
            }
        }
        /// <summary>
        /// Looks up a worker by domain account at "worker/domain/search". The name is appended to
        /// the query string unchanged. An unknown account gives a null worker and its own localised
        /// message.
        /// </summary>
        private async void getLoginWorkerForDomainUserAsync(String domainName)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await _apiService.Client.GetAsync("worker/domain/search?user=" + domainName);
                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    _worker = JsonConvert.DeserializeObject<Worker>(responseData);
                    Cursor = Cursors.Default;
                    if (_worker != null)
                    {
                        if (_worker.is_disabled == 1)
                        {
                            XtraMessageBox.Show(ls.GetString("Login_LoginFailed_WorkerIsDisabled"));
                            tePin.Text = "";
                            tePin.Focus();
                        }
                        else
                        {
                            _settings.ShouldSave = true;
                            _settings.LastLoggedInUser = _worker.full_name;
                            _settings.UserIdx = (int)_worker.worker_id;
                            _settings.UserName = _worker.full_name;
                            // Uses 3 when id_worker_group is null, as the other login paths do.
                            _settings.WorkerGroupId = _worker.id_worker_group.GetValueOrDefault(3);
                            if (ceSavePinLogin.Checked)
                            {
                                _settings.LastLoggedInUserPin = _worker.pin;
                            }
                            else
                            {
                                _settings.LastLoggedInUserPin = null;
                            }
                            _settings.ShouldSave = false;

                            showMandatoryVersion();

                            Close();
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("Login_LoginFailed_DomainUserDoesNotExist"));
                        tePin.Text = "";
                        tePin.Focus();
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex,
            "Login_LoginFailed_CheckConnection", "getLoginWorkerAsync"));
                tePin.Text = "";
                tePin.Focus();
            }
        }
        /// <summary>
        /// The list is created before the try, so any HTTP failure or exception gives an empty list
        /// instead of null. Newtonsoft can still return null if the body is JSON null.
        /// </summary>
        async Task<List<MandatoryVersion>> getMandatoryVersion()
        {
            List<MandatoryVersion> mandatoryVersion = new List<MandatoryVersion>();
            Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await _apiService.Client.GetAsync("mandatoryVersion/list");
                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    mandatoryVersion = JsonConvert.DeserializeObject<List<MandatoryVersion>>(responseData);
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex,
            "Login_LoginFailed_CheckConnection", "getMandatoryVersion"));
            }

            return mandatoryVersion;
        }
        async void showMandatoryVersion()
        {
            string _manager_version = "";
            try
            {
                _manager_version = String.Format("{0}.{1}", Assembly.GetExecutingAssembly().GetName().Version.Major, Assembly.GetExecutingAssembly().GetName().Version.Minor);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(String.Format(ls.GetString("Login_error_downloading_opening_mandatoryVersion"), ex.Message + " - " + ex.InnerException?.ToString()));
            }
            // An empty or null mandatory version skips the check. If reading the assembly version
            // failed, _manager_version stays "", so any non-empty mandatory value counts as
            // different.
            if (!String.IsNullOrEmpty(_worker.mandatory_version) && !_worker.mandatory_version.Equals(_manager_version))
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = ls.GetString("Question");
                args.Text = String.Format(ls.GetString("Login_mandatoryExists_question_open_web_page"), _worker.mandatory_version);
                args.Buttons = new DialogResult[] {
          DialogResult.Yes,
          DialogResult.Cancel };
                if (XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    try
                    {
                        String remoteUri = "";
                        String fileName = "";
                        // new Uri throws on a null or relative string, and the catch below reports
                        // that. For a path ending in "setup.exe", the last segment is cut from
                        // AbsoluteUri and the file name taken from LocalPath is appended again.
                        Uri myUri = new Uri(_worker.mandatory_version_path);

                        if (myUri.IsAbsoluteUri)
                        {
                            fileName = Path.GetFileName(myUri.LocalPath);
                            remoteUri = myUri.AbsoluteUri.Remove(myUri.AbsoluteUri.Length - myUri.Segments.Last().Length);
                        }
                        // The combined string goes to Process.Start. Any exception is shown
                        // through the same localised download message.
                        Process.Start(remoteUri + fileName);
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        XtraMessageBox.Show(String.Format(ls.GetString("Login_error_downloading_opening_mandatoryVersion"), ex.Message + " - " + ex.InnerException?.ToString()));
                    }
                }
                else
                    Close();
                // This runs for both answers, so a version mismatch always leaves ShowForm without
                // a worker.
                _worker = null;
            }
        }
        /// <summary>
        /// Pressing Enter in the pin box starts the same validation and login as the login button.
        /// </summary>
        private void TEPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SBLogin_Click(null, null);
            }
        }
        #endregion
        #region serverTab
        /// <summary>
        /// Order: validate, copy the form into the settings, build a new ApiService, then offer a
        /// restart if the language changed. The restart prompt appears even when CreateApiService
        /// fails.
        /// </summary>
        private void BTNSettingsSave_Click(object sender, EventArgs e)
        {
            if (checkAllServerValues())
            {
                // SaveSettingsToFile returns the localisation that was set before the copy, so
                // checkIfNewLocalisation can compare it later.
                String oldLocalisation = SaveSettingsToFile();
                _settings.WebserviceUID = _settProtect.DecryptString(_settings.WebserviceUID);
                if (CreateApiService())
                {
                    XtraMessageBox.Show(ls.GetString("Login_BTNSettingsSave_Click_Success"));
                }
                checkIfNewLocalisation(oldLocalisation);
            }
        }
        /// <summary>
        /// The try only catches errors thrown before the first await. settingsConnectionTestAsync
        /// reports its own failures.
        /// </summary>
        private void BTNSettingsConnTest_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkAllServerValues())
                {
                    String webServiceAddress = TEWebServiceAddress.Text;
                    String webServicePath = TEWebServicePath.Text;
                    settingsConnectionTestAsync(webServiceAddress, webServicePath);
                }
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(String.Format(ls.GetString("Login_BTNSettingsConnTest_Click_Failed"), ex.Message));
            }
        }
        /// <summary>
        /// Copies the address, path, user and password into the settings with ShouldSave false,
        /// then calls "settingsconnectiontest" through a separate ApiService. The settings are
        /// saved and the boxes refilled only when the reported database connection succeeded.
        /// </summary>
        private async void settingsConnectionTestAsync(String webServiceAddress, String webServicePath)
        {
            try
            {
                String loginPasswordMD5 = isWsPWDEdited ? textToMD5Hash(TEServerPassword.Text) : TEServerPassword.Text;
                Cursor = Cursors.AppStarting;
                _settings.ShouldSave = false;
                _settings.WebServiceAddress = webServiceAddress;
                _settings.WebServicePath = webServicePath;
                _settings.WebserviceUID = TEServerUser.Text;
                _settings.WebservicePWD = TEServerPassword.Text;
                // The MD5 is always computed from the current password text, whatever the value of
                // isWsPWDEdited.
                _settings.WebservicePWDMD5 = textToMD5Hash(TEServerPassword.Text);

                ApiService apiService = new ApiService(_settings, "/ManagerApi.svc/");
                HttpResponseMessage response = await apiService.Client.GetAsync("settingsconnectiontest");

                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    ConnectionTestResponse connectionResponse = JsonConvert.DeserializeObject<ConnectionTestResponse>(responseData);
                    Cursor = Cursors.Default;
                    // Three outcomes: database success saves; a failed web-service connection
                    // shows the eCode of the response; otherwise the database error text from the
                    // server is shown.
                    if (connectionResponse.Db_conn_response_success)
                    {
                        SaveSettingsToFile();
                        // Refilling after construction sets TEServerPassword while loginLoad is
                        // false, which marks the password as edited.
                        FillSettingsData();
                        XtraMessageBox.Show(String.Format(ls.GetString("Login_BTNSettingsConnTest_Click_Success")));
                    }
                    else
                    {
                        if (!connectionResponse.Ws_conn_success)
                        {
                            XtraMessageBox.Show(String.Format(ls.GetString("Login_BTNSettingsConnTest_Click_Failed"),
                                new ExceptionDeserializer(ls).getErrorDetail(response).eCode));
                        }
                        else
                        {
                            if (!connectionResponse.Db_conn_response_success)
                            {
                                XtraMessageBox.Show(String.Format(ls.GetString("Login_BTNSettingsConnTest_Click_Failed"),
                                    connectionResponse.Db_conn_response_text));
                            }
                        }
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    new ExceptionDeserializer(ls).getCatchErrorDetail(ex, "Login_BTNSettingsConnTest_Click_Failed",
                        "settingsConnectionTestAsync"));
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Hashes the ASCII bytes of the text. ASCIIEncoding turns each non-ASCII character into
        /// '?', so "é" hashes like "?". Each of the 16 hash bytes becomes two lowercase hex digits
        /// (0x0A gives "0a"), so the result is always 32 characters.
        /// </summary>
        public String textToMD5Hash(String text)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(text));
            byte[] result = md5.Hash;
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                strBuilder.Append(result[i].ToString("x2"));
            }
            return strBuilder.ToString();
        }
        #endregion
        #region forms stuff
        /// <summary>
        /// Replaces the designer's fixed texts with localised strings from ls. Every key starts
        /// with "Login_".
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("Login_FormTitle");
            //login
            xtpLogin.Text = ls.GetString("Login_xtpLogin");
            lblUser.Text = ls.GetString("Login_LblUser");
            lblPass.Text = ls.GetString("Login_LblPass");
            btnLogin.Text = ls.GetString("Login_BTNLogin");
            lblDomainUser.Text = ls.GetString("Login_lblDomainUser");
            btnDomainUserLogin.Text = ls.GetString("Login_btnDomainUserLogin");
            //settings
            xtpSettings.Text = ls.GetString("Login_xtpSettings");
            LblServerUser.Text = ls.GetString("Login_LblServerUser");
            LblServerPassword.Text = ls.GetString("Login_LblServerPassword");
            ceSavePinLogin.Text = ls.GetString("Login_ceSavePinLogin");
            LblLocalisation.Text = ls.GetString("Login_LblLocalisation");
            lblWebServiceAddress.Text = ls.GetString("Login_LblWebServiceAddress");
            lblWebServicePath.Text = ls.GetString("Login_lblWebServicePath");
            BTNSettingsConnTest.Text = ls.GetString("Login_BTNSettingsConnTest");
            BTNSettingsSave.Text = ls.GetString("Login_BTNSettingsSave");
            //others
            LblSavedSettings.Text = ls.GetString("Login_LblSavedSettings");
            btnOpenSource.Text = ls.GetString("Login_btnOpenSource");
        }
        /// <summary>
        /// The domain box always shows the current Windows account name. With a worker passed in,
        /// the worker's pin is cleared and its full_name shown. Without one, the last user and any
        /// saved pin come from the settings.
        /// </summary>
        private void FillLoginFormData()
        {
            teDomainUser.Text = new WindowsPrincipal(WindowsIdentity.GetCurrent()).Identity.Name;
            if (_worker != null)//user is logged in
            {
                _worker.pin = null;
            }
            else//user has logged out
            {
                if (_settings.LastLoggedInUser != null && _settings.LastLoggedInUser != "")
                {
                    teName.Text = _settings.LastLoggedInUser;
                }
                else
                {
                    teName.Text = "";
                }
                if (_settings.LastLoggedInUserPin != null && _settings.LastLoggedInUserPin != "")
                {
                    tePin.Text = _settings.LastLoggedInUserPin;
                }
                else
                {
                    tePin.Text = "";
                }
                // The box starts ticked only when a pin was saved, so a saved pin keeps being
                // saved until the user unticks it.
                ceSavePinLogin.Checked = _settings.LastLoggedInUserPin != null && _settings.LastLoggedInUserPin != "";
            }
            if (_worker != null && _worker.full_name != null)//user is logged in
            {
                teName.Text = _worker.full_name;
                // The pin comes from the settings and never from the worker, whose pin was cleared
                // above.
                tePin.Text = _settings.LastLoggedInUserPin != null && _settings.LastLoggedInUserPin != "" ? _settings.LastLoggedInUserPin : "";
                ceSavePinLogin.Checked = _settings.LastLoggedInUserPin != null && _settings.LastLoggedInUserPin != "";
            }
            if (teName.Text.Trim() != "")
            {
                // With a name already filled in, focus goes straight to the pin so Enter can log
                // in.
                this.ActiveControl = tePin;
            }
            else
            {
                this.ActiveControl = teName;
            }
        }
        /// <summary>
        /// The user and password are stored encrypted and decrypted for display. The address and
        /// path are shown as stored. A null field leaves its box unchanged.
        /// </summary>
        private void FillSettingsData()
        {
            if (_settings != null)
            {
                if (_settings.WebserviceUID != null)
                {
                    TEServerUser.Text = _settProtect.DecryptString(_settings.WebserviceUID);
                }
                if (_settings.WebservicePWD != null)
                {
                    TEServerPassword.Text = _settProtect.DecryptString(_settings.WebservicePWD);
                }
                if (_settings.WebServiceAddress != null)
                {
                    TEWebServiceAddress.Text = _settings.WebServiceAddress;
                }
                if (_settings.WebServicePath != null)
                {
                    TEWebServicePath.Text = _settings.WebServicePath;
                }
                fillLocalisationBox();
            }
        }
        /// <summary>
        /// Sets ShouldSave to true before copying the form into the settings and returns the
        /// previous Localisation. The address loses trailing slashes and gets exactly one, so
        /// "abc//" becomes "abc/". The path is trimmed at both ends and gets one trailing slash, so
        /// "/a/b/" becomes "a/b/".
        /// </summary>
        private String SaveSettingsToFile()
        {
            String loginPasswordMD5 = isWsPWDEdited ? textToMD5Hash(TEServerPassword.Text) : TEServerPassword.Text;
            _settings.ShouldSave = true;
            _settings.WebserviceUID = TEServerUser.Text;
            _settings.WebservicePWD = TEServerPassword.Text;
            _settings.WebservicePWDMD5 = textToMD5Hash(TEServerPassword.Text);
            String oldLocalisation = _settings.Localisation;
            // The cast needs a selected item. fillLocalisationBox always selects one.
            _settings.Localisation = ((KeyValuePair<string, string>)CBELocalisation.SelectedItem).Key;
            _settings.WebServiceAddress = TEWebServiceAddress.Text.TrimEnd('/') + @"/";
            _settings.WebServicePath = TEWebServicePath.Text.TrimStart('/').TrimEnd('/') + @"/";
            return oldLocalisation;
        }
        private void checkIfNewLocalisation(String oldLocalisation)
        {
            // A null previous value counts as a change, so the first save with no stored language
            // always offers a restart.
            if (oldLocalisation == null || oldLocalisation != _settings.Localisation)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = ls.GetString("Question");
                args.Text = ls.GetString("Login_BTNSettingsSave_Click_AskForRestart");
                args.Buttons = new DialogResult[] {
        DialogResult.Yes,
        DialogResult.Cancel };
                DialogResult dr = XtraMessageBox.Show(args);
                if (dr == DialogResult.Yes)
                    applicationRestart();
            }
        }
        /// <summary>
        /// Starts a new instance, then kills the current process, so no closing events run. Any
        /// exception is swallowed and the current instance keeps running.
        /// </summary>
        private void applicationRestart()
        {
            try
            {
                Process.Start(Application.ExecutablePath);
                Process.GetCurrentProcess().Kill();
            }
            catch { }
        }
        /// <summary>
        /// Requires the user, address and path. The password is not checked. IsNullOrEmpty means
        /// text made only of spaces passes.
        /// </summary>
        private Boolean checkAllServerValues()
        {
            if (String.IsNullOrEmpty(TEServerUser.Text))
            {
                XtraMessageBox.Show(String.Format(ls.GetString("Login_CheckServerData_MandatoryDataMissing"), ls.GetString("Login_LblServerUser")));
                return false;
            }
            if (String.IsNullOrEmpty(TEWebServiceAddress.Text) || String.IsNullOrEmpty(TEWebServicePath.Text))
            {
                XtraMessageBox.Show(String.Format(ls.GetString("Login_CheckServerData_MandatoryDataMissing"), ls.GetString("Login_LblWebService")));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Offers three fixed cultures as KeyValuePair items. A stored culture that is missing or
        /// unknown falls back to index 0, the first pair the dictionary yields.
        /// </summary>
        private void fillLocalisationBox()
        {
            localisations.Clear();
            localisations.Add("sl-SI", "Slovenski");
            localisations.Add("en-GB", "English");
            localisations.Add("hr-HR", "Hrvatski");
            CBELocalisation.Properties.Items.Clear();
            CBELocalisation.Properties.Items.AddRange(localisations);
            if (_settings.Localisation != null)
            {
                if (localisations.ContainsKey(_settings.Localisation))
                {
                    foreach (KeyValuePair<string, string> keyValue in localisations)
                    {
                        if (_settings.Localisation.Equals(keyValue.Key))
                        {
                            CBELocalisation.SelectedItem = keyValue;
                        }
                    }
                }
                else
                {
                    CBELocalisation.SelectedIndex = 0;
                }
            }
            else
            {
                CBELocalisation.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Only edits after the constructor count, whether typed by the user, applied from a saved
        /// connection or refilled after a test.
        /// </summary>
        private void TEServerPassword_EditValueChanged(object sender, EventArgs e)
        {
            if (!loginLoad)
            {
                isWsPWDEdited = true;
            }
        }
        /// <summary>
        /// Loads the saved connections with DatabaseList.GetListFromFile. A null or empty list
        /// leaves the combo box empty.
        /// </summary>
        private void fillSavedSettings()
        {
            DatabaseList dbList = new DatabaseList();
            List<DatabaseConnection> list = dbList.GetListFromFile();
            if (list != null && list.Count > 0)
            {
                cbSavedSettings.Properties.Items.Clear();
                cbSavedSettings.Properties.Items.AddRange(list.ToArray());
                cbSavedSettings.SelectedIndexChanged += cbSavedSettings_SelectedIndexChanged;
            }
        }
        private void cbSavedSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are DatabaseConnection objects added by fillSavedSettings, so the cast gives
            // the chosen connection.
            var dbconn = cbSavedSettings.SelectedItem as DatabaseConnection;
            // Copies the saved values into the boxes only. Nothing reaches the settings until a
            // save or a successful connection test.
            TEServerPassword.Text = dbconn.WebservisePwd;
            TEServerUser.Text = dbconn.WebserviseUid;
            TEWebServiceAddress.Text = dbconn.WebserviseAddress;
            TEWebServicePath.Text = dbconn.WebservisePath;
        }
        private void btnOpenSource_Click(object sender, EventArgs e)
        {
            // Creates the directory returned by WmsSettings.getAppDataDir if it is missing, so
            // Process.Start always gets an existing folder to open.
            var ProgramAppDir = WmsSettings.getAppDataDir("");
            if (!Directory.Exists(ProgramAppDir)) Directory.CreateDirectory(ProgramAppDir);
            Process.Start(ProgramAppDir);
        }
        #endregion
    }
}
