/*
 * Gives administrators four tools: a database shrink, an index rebuild, a super-admin toggle and a
 * window for hidden settings. The shrink and rebuild buttons ask for confirmation, then await a
 * GET to the server through the ApiService built in the constructor, and report the returned
 * boolean. The super-admin button flips the flag on the shared WmsSettings and recolours both
 * itself and the MDI parent window. The constructor must run InitializeComponent before
 * LocaliseFormControls, and create ls before any handler runs, because the handlers' error paths
 * use it.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraBars.Ribbon;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
namespace WMS.Manager.Settings
{
    public partial class AdministrationTools : DevExpress.XtraEditors.XtraForm
    {
        private const string FormName = "AdministrationTools";
        private WmsSettings _settings = null;
        /// <summary>
        /// Handed to every ViewHiddenSettings window opened from here; _mainRibbonControl holds the
        /// same instance.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl _ribbonControl = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();

        System.Collections.Generic.List<string> hiddenColumns = new System.Collections.Generic.List<string>();
        System.Collections.Generic.Dictionary<string, string> columnCaptions = new System.Collections.Generic.Dictionary<string, string>();

        private LocalisedString ls = null;

        public AdministrationTools(WmsSettings settings, RibbonControl ribbonControl)
        {
            this._settings = settings;
            this._ribbonControl = ribbonControl;
            this._mainRibbonControl = ribbonControl;
            // Controls are null until this runs, so localisation and the colour setup below must
            // follow it.
            InitializeComponent();
            // The culture comes from the settings; ls also feeds the ExceptionDeserializer used in
            // both request methods.
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            // Sets the starting colour from the current flag, using the same mapping as
            // btnSuperAdmin_Click: green means on, orange-red means off.
            if (_settings.SuperAdminActivated) btnSuperAdmin.ForeColor = System.Drawing.Color.Green;
            else btnSuperAdmin.ForeColor = System.Drawing.Color.OrangeRed;
        }

        /// <summary>
        /// Lokalizacija besedil na formi.
        /// </summary>
        private void LocaliseFormControls()
        {
            // Replaces the designer's fixed texts with localised strings.
            this.Text = ls.GetString("AdministrationTools_FormTitle");
            btnRebuildIndexes.Text = ls.GetString("AdministrationTools_btnRebuildIndexes");
            btnShrinkDb.Text = ls.GetString("AdministrationTools_btnShrinkDb");
            lblRebuildIndexes.Text = ls.GetString("AdministrationTools_lblRebuildIndexes");
            lblShrinkDb.Text = ls.GetString("AdministrationTools_lblShrinkDb");
            lblSuperAdmin.Text = ls.GetString("AdministrationTools_lblSuperAdmin");
            btnSuperAdmin.Text = ls.GetString("AdministrationTools_btnSuperAdmin");

            // The hidden-settings label and button share one key, the title of the window the
            // button opens.
            lblHiddenSettings.Text = ls.GetString("ViewHiddenSettings_FormTitle");
            btnHiddenSettings.Text = ls.GetString("ViewHiddenSettings_FormTitle");
        }

        /// <summary>
        /// Shrinkanje baze
        /// </summary>
        private async void btnShrinkDb_Click(object sender, EventArgs e)
        {
            // Only Yes starts the shrink; Cancel or closing the box does nothing.
            var args = new XtraMessageBoxArgs
            {
                Caption = "Pozor!",
                Text = "Nadaljujem s procesom \"Shrink DB\"?",
                Buttons = (new[] { DialogResult.Yes, DialogResult.Cancel })
            };

            DialogResult result = XtraMessageBox.Show(args);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // Awaiting keeps the form responsive. A false result covers both a server reply of
                // false and the failure paths, which have already shown their own message, so the
                // user may see two boxes.
                bool response = await shrinkDatabase();
                if (response)
                    XtraMessageBox.Show("\"Shrink\" zaključen.");
                else
                    XtraMessageBox.Show("Med \"Shrinkom\" je prišlo do napake. Preveri system_log za napako.");
            }
        }

        /// <summary>
        /// Rebuildanje indeksov v bazi
        /// </summary>
        private async void btnRebuildIndexes_Click(object sender, EventArgs e)
        {
            var args = new XtraMessageBoxArgs
            {
                Caption = "Pozor!",
                Text = "Nadaljujem s procesom \"Rebuildanja indeksov\"?",
                Buttons = (new[] { DialogResult.Yes, DialogResult.Cancel })
            };
            DialogResult result = XtraMessageBox.Show(args);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                bool response = await rebuildIndexesInDatabase();
                if (response)
                    XtraMessageBox.Show("\"Rebuild indekov\" zaključen.");
                else
                    XtraMessageBox.Show("Med \"Rebuildanjem indekov\" je prišlo do napake. Preveri system_log za napako.");
            }
        }

        #region Funkcije za administratorske funkcije

        /// <summary>
        /// Shrink DB service na streznik.
        /// </summary>
        /// <returns>
        /// TRUE - OK.
        /// FALSE - Error
        /// </returns>
        private async Task<bool> shrinkDatabase()
        {
            // Stays false on a non-success status or an exception; only a success reply returns
            // the parsed value.
            bool output = false;
            // Each exit path below resets the cursor before it returns or shows a message.
            this.Cursor = Cursors.AppStarting;
            try
            {
                // The endpoint name is a relative path sent through the shared client.
                HttpResponseMessage response = await apiService.Client.GetAsync("shrinkDatabase");
                if (response.IsSuccessStatusCode)
                {
                    // Reads the body synchronously and parses it as a JSON boolean; for example,
                    // the body "true" gives true.
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    this.Cursor = Cursors.Default;
                    return JsonConvert.DeserializeObject<bool>(responseData);
                }
                else
                { // Error occured                    
                    // On an error status the user sees only the eCode of the parsed error detail.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                // Catches failures of both the request and the JSON parse, and passes the
                // operation name to the error builder.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "shrinkDatabase"));
            }

            return output;
        }
        /// <summary>
        /// Rebuild indeksov service na streznik.
        /// </summary>
        /// <returns>
        /// TRUE - OK.
        /// FALSE - Error
        /// </returns>
        private async Task<bool> rebuildIndexesInDatabase()
        {
            // Follows the same flow as shrinkDatabase but calls the index-rebuild endpoint.
            bool output = false;
            this.Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("rebuildIndexesInDatabase");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    this.Cursor = Cursors.Default;
                    return JsonConvert.DeserializeObject<bool>(responseData);
                }
                else
                { // Error occured                    
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "rebuildIndexesInDatabase"));
            }

            return output;
        }
        #endregion

        private void btnSuperAdmin_Click(object sender, EventArgs e)
        {
            // Flips the flag on the settings object passed to the constructor, so the new value
            // stays in that object after this form closes.
            _settings.SuperAdminActivated = !_settings.SuperAdminActivated;
            if (_settings.SuperAdminActivated)
            {
                btnSuperAdmin.ForeColor = System.Drawing.Color.Green;
                // Requires that this form is shown as an MDI child, because MdiParent is
                // dereferenced without a check.
                MdiParent.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");
                MdiParent.Refresh();
            }
            else
            {
                btnSuperAdmin.ForeColor = System.Drawing.Color.OrangeRed;
                // Restores the parent's normal background, the opaque ARGB colour (255, 235, 236,
                // 239).
                MdiParent.BackColor = System.Drawing.Color.FromArgb(255, 235, 236, 239);
                MdiParent.Refresh();
            }
        }

        private void btnHiddenSettings_Click(object sender, EventArgs e)
        {
            // Each click opens a new window with the same settings and ribbon.
            ViewHiddenSettings form = new ViewHiddenSettings(_settings, _ribbonControl);
            // Gives the new window the same MDI parent, so it opens beside this form rather than
            // inside it.
            form.MdiParent = this.MdiParent;
            form.Show();
        }
    }
}
