using System;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;
using DevExpress.XtraEditors;
using CefSharp;
using CefSharp.WinForms;

namespace WMS.Manager {
    /// <summary>
    /// App help browser.
    /// </summary>
    public partial class HelpBrowser : XtraForm {

        private const string FormName = "HelpBrowser";
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Stays true until the password-field check has completed once without faulting.
        /// </summary>
        private bool _isLoginNeeded = true;
        /// <summary>
        /// Target page opened again after sign-in; cleared to null once used.
        /// </summary>
        private string _navigateUrl = "";

        /// <summary>
        /// Constructor for help browser.
        /// </summary>
        /// <param name="settings">Service settings</param>
        /// <param name="url">Help URL</param>
        public HelpBrowser(WmsSettings settings, string url) : base() {
            _settings = settings;
            _navigateUrl = url;
            InitializeComponent();
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            WindowState = System.Windows.Forms.FormWindowState.Maximized;

            // With no URL given, the default help site opens.
            if (string.IsNullOrWhiteSpace(_navigateUrl))
                chromiumWebBrowser1.LoadUrl("https://help.quanevel.example");
            else
                chromiumWebBrowser1.LoadUrl(_navigateUrl);

            // Handlers are attached after the first LoadUrl call, so they rely on loading events
            // arriving later.
            chromiumWebBrowser1.IsBrowserInitializedChanged += OnIsBrowserInitializedChanged;
            chromiumWebBrowser1.LoadingStateChanged += OnLoadingStateChanged;
            chromiumWebBrowser1.ConsoleMessage += OnBrowserConsoleMessage;
            chromiumWebBrowser1.StatusMessage += OnBrowserStatusMessage;
            chromiumWebBrowser1.TitleChanged += OnBrowserTitleChanged;
            chromiumWebBrowser1.AddressChanged += OnBrowserAddressChanged;
            chromiumWebBrowser1.LoadError += OnBrowserLoadError;
        }

        #region "Private methods"

        /// <summary>
        /// Localize strings on form.
        /// </summary>
        private void LocaliseFormControls() {
            this.Text = ls.GetString("HelpBrowser_FormTitle");
        }

        /// <summary>
        /// Failed load of browser event. If the result is an error that is safe to be ignored, simply return from the handler without any additional processing and the event will be canceled.
        /// </summary>
        /// <param name="sender">The object that sent this event</param>
        /// <param name="e">Event parameters</param>
        private void OnBrowserLoadError(object sender, LoadErrorEventArgs e) {
            // Don't display an error for downloaded files where the user aborted the download.
            if (e.ErrorCode == CefErrorCode.Aborted) {
                // Returning here leaves the page as it is, with no error document written.
                return;
            }
            // Display a load error message.
            var errorHtml = string.Format("<html><body><h2>Failed to load URL {0} with error {1} ({2}).</h2></body></html>", e.FailedUrl, e.ErrorText, e.ErrorCode);
            // Swaps the failed page for the error text, so the user sees why loading stopped.
            e.Browser.SetMainFrameDocumentContentAsync(errorHtml);
        }

        /// <summary>
        /// Called in CEF UI thread after the underlying CEF browser instance has been created.
        /// </summary>
        /// <param name="sender">Object that sent this event</param>
        /// <param name="e">Event parameters</param>
        private void OnIsBrowserInitializedChanged(object sender, EventArgs e) {
            var b = (ChromiumWebBrowser)sender;
        }

        /// <summary>
        /// Browser console message.
        /// </summary>
        /// <param name="sender">Object that sent this event</param>
        /// <param name="args">Event arguments</param>
        private void OnBrowserConsoleMessage(object sender, ConsoleMessageEventArgs args) {
        }

        /// <summary>
        /// Browser status message.
        /// </summary>
        /// <param name="sender">Object that sent this event</param>
        /// <param name="args">Event arguments</param>
        private void OnBrowserStatusMessage(object sender, StatusMessageEventArgs args) {
        }

        /// <summary>
        /// Called when the Loading state has changed. This method could be called multiple times if there are embedded iframes.
        /// </summary>
        /// <param name="sender">Object that sent this event</param>
        /// <param name="args">Event arguments</param>
        private void OnLoadingStateChanged(object sender, LoadingStateChangedEventArgs args) {
            //Check to see if loading is complete - this event is called twice, one when loading starts going to progress again.
            if (args.IsLoading) {
                // Loading events arrive off the UI thread, so the panel is changed through
                // BeginInvoke.
                this.pnlLoading.BeginInvoke((Action)(() => showLoader(true)));
            } else {
                this.pnlLoading.BeginInvoke((Action)(() => showLoader(false)));
                // Each completed load runs the password-field check until it has succeeded once.
                if (_isLoginNeeded) {
                    // Returns true only when the loaded page has a field named 'password'.
                    var t = this.chromiumWebBrowser1.EvaluateScriptAsync(@"(function() { return !!document.getElementsByName('password')[0]; })();");
                    t.ContinueWith(t1 => {
                        if (!t1.IsFaulted) {
                            var response = t1.Result;
                            // A null or false result means no sign-in form, so nothing is
                            // submitted.
                            if (response.Result != null && (bool)response.Result) {
                                // The field is checked again because the page may have changed
                                // since the first script ran.
                                this.chromiumWebBrowser1.ExecuteScriptAsync(@"if(!!document.getElementsByName('password')[0]) 
                                                    {
                                                        document.getElementsByName('user-name')[0].value = 'YOUR_USER_NAME'; 
                                                        document.getElementsByName('password')[0].value = 'YOUR_PASSWORD';
                                                        document.getElementsByName('submit')[0].click();
                                                    }");
                            } else {
                                // No sign-in form: the requested page is already open.
                                _navigateUrl = null;
                            }
                            // Set on any non-faulted check, with or without a form, so sign-in is
                            // tried at most once; a faulted check leaves it true for the next
                            // load.
                            _isLoginNeeded = false;
                        }
                    });
                } else if(!string.IsNullOrWhiteSpace(_navigateUrl)) {
                    this.chromiumWebBrowser1.LoadUrl(_navigateUrl);
                    // Cleared so the next completed load does not navigate again and loop.
                    _navigateUrl = null;
                }
            }
        }

        /// <summary>
        /// Shows loader.
        /// </summary>
        private void showLoader(bool isVisible) {
            // Must run on the UI thread; callers marshal through BeginInvoke.
            this.pnlLoading.Visible = isVisible;
        }

        /// <summary>
        /// Browser title changed.
        /// </summary>
        /// <param name="sender">Object that sent this event</param>
        /// <param name="args">Event arguments</param>
        private void OnBrowserTitleChanged(object sender, TitleChangedEventArgs args) {
        }

        /// <summary>
        /// Browser address changed.
        /// </summary>
        /// <param name="sender">Object that sent this event</param>
        /// <param name="args">Event arguments</param>
        private void OnBrowserAddressChanged(object sender, AddressChangedEventArgs args) {
        }
        #endregion
    }
}
