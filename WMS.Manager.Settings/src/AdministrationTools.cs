/*
 * Gives an administrator two database maintenance actions, shrinking the database and rebuilding
 * its indexes, each started from its own button. Each click handler asks for Yes/Cancel
 * confirmation, then awaits a helper that sends a GET through apiService and returns the boolean
 * the server sends back. On a failed status or an exception, the helper shows its own error box
 * and returns false, so the handler then shows its failure message as well. The constructor
 * creates ls and apiService, which both helpers depend on.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class AdministrationTools : XtraForm
    {
        /// <summary>
        /// Used both as the form's Name in the designer and as the prefix of every localisation
        /// key, for example "AdministrationTools_btnShrinkDb".
        /// </summary>
        private const string FormName = nameof(AdministrationTools);

        #region Private Fields

        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent runs first so the designer's default texts exist before
        /// LocaliseFormControls replaces them. ls must be built before that call, since every
        /// lookup goes through it.
        /// </summary>
        public AdministrationTools(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            InitializeComponent();

            ls = new LocalisedString(_settings.CInfo);
            // Both helpers pass only a relative path to this service's Client, so they depend on
            // the "/ManagerApi.svc/" path given here.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString($"{FormName}_FormTitle");

            btnRebuildIndexes.Text = ls.GetString($"{FormName}_btnRebuildIndexes");
            btnShrinkDb.Text = ls.GetString($"{FormName}_btnShrinkDb");

            lblRebuildIndexes.Text = ls.GetString($"{FormName}_lblRebuildIndexes");
            lblShrinkDb.Text = ls.GetString($"{FormName}_lblShrinkDb");
        }

        #endregion

        /// <summary>
        /// Declared async void so it can await while serving as a Click handler. Any result other
        /// than Yes skips the request entirely.
        /// </summary>
        private async void btnShrinkDb_Click(object sender, EventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();

            args.Caption = "Pozor!";
            args.Text = $"Nadaljujem s procesom \"Shrink DB\"?";
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            DialogResult result = XtraMessageBox.Show(args);

            if (result == DialogResult.Yes)
            {
                bool response = await shrinkDatabase();
                // False here covers both a server reply of false and a failed call. After a failed
                // call the helper has already shown its own error box, so the user sees two
                // messages.
                if (response)
                {
                    XtraMessageBox.Show("\"Shrink\" zaključen.");
                }
                else
                {
                    XtraMessageBox.Show("Med \"Shrinkom\" je prišlo do napake. Preveri system_log za napako.");
                }
            }
        }

        private async void btnRebuildIndexes_Click(object sender, EventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();

            args.Caption = "Pozor!";
            args.Text = $"Nadaljujem s procesom \"Rebuildanja indeksov\"?";
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            DialogResult result = XtraMessageBox.Show(args);

            if (result == DialogResult.Yes)
            {
                bool response = await rebuildIndexesInDatabase();
                if (response)
                {
                    XtraMessageBox.Show("\"Rebuild indekov\" zaključen.");
                }
                else
                {
                    XtraMessageBox.Show("Med \"Rebuildanjem indekov\" je prišlo do napake. Preveri system_log za napako.");
                }
            }
        }

        private async Task<bool> shrinkDatabase()
        {
            // The cursor is reset by hand on each exit path because there is no finally block. Any
            // new return or throw path must reset it too.
            this.Cursor = Cursors.AppStarting;
            try
            {
                var response = await apiService.Client.GetAsync($"shrinkDatabase");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    this.Cursor = Cursors.Default;
                    // The body must be a JSON boolean, such as true, and that value becomes the
                    // result.
                    return JsonConvert.DeserializeObject<Boolean>(responseData);
                }
                else
                {
                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    var errorMsg = exceptionDeserializer.getErrorDetail(response);
                    // Only the eCode of the deserialised error is shown. Control then falls
                    // through to return false.
                    XtraMessageBox.Show(errorMsg.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "shrinkDatabase"));
            }
            // Reached only after a non-success status or a caught exception.
            return false;
        }

        /// <summary>
        /// Follows the same flow as shrinkDatabase and differs only in the endpoint path and the
        /// operation name passed to getCatchErrorDetail.
        /// </summary>
        private async Task<bool> rebuildIndexesInDatabase()
        {
            this.Cursor = Cursors.AppStarting;
            try
            {
                var response = await apiService.Client.GetAsync($"rebuildIndexesInDatabase");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    this.Cursor = Cursors.Default;
                    return JsonConvert.DeserializeObject<Boolean>(responseData);
                }
                else
                {
                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    var errorMsg = exceptionDeserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorMsg.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "rebuildIndexesInDatabase"));
            }
            return false;
        }
    }
}
