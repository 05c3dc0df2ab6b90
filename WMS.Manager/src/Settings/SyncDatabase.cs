/*
 * A dialog that queues a database synchronisation request on the server. The user picks one of
 * four categories and either enters a code (first button) or a date range (second button). The
 * click handler validates the input, builds a DatabaseSync object and hands it to
 * insertToTransfer. That method first fetches a connection string from the server, keeps it in a
 * field and attaches it as a Conn-String request header. Only then does it post the object to
 * sync-database/insert.
 */
using DevExpress.XtraEditors;
using WMS.Manager.Common;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common.Settings;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;

namespace WMS.Manager.Settings
{
    public partial class SyncDatabase : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set once in the constructor; it provides the culture for localisation and the
        /// configuration used to build apiService.
        /// </summary>
        private WMS.Manager.Common.Settings.WmsSettings _settings = null;
        private WMS.Manager.Common.Settings.SettingsProtector _settProtect = new WMS.Manager.Common.Settings.SettingsProtector();

        /// <summary>
        /// Its shared Client carries the Conn-String header from the fetch step into the later
        /// insert request.
        /// </summary>
        private WMS.Manager.Common.ApiService apiService = null;
        private WMS.Manager.Common.Settings.LocalisedString ls = null;
        private DevExpress.XtraEditors.LabelControl lblInputCode;
        private DevExpress.XtraEditors.TextEdit teInputCode;
        private DevExpress.XtraEditors.ComboBoxEdit cbType1;
        private DevExpress.XtraEditors.LabelControl lblType1;
        private DevExpress.XtraEditors.SimpleButton btnSubmit1;
        private DevExpress.XtraEditors.LabelControl lblDateFrom;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.SeparatorControl separator;
        private DevExpress.XtraEditors.LabelControl lblType2;
        private DevExpress.XtraEditors.ComboBoxEdit cbType2;
        private DevExpress.XtraEditors.SimpleButton btnSubmit2;
        private DevExpress.XtraEditors.DateEdit deDateFrom;
        private DevExpress.XtraEditors.DateEdit deDateTo;
        /// <summary>
        /// Stays empty until a fetch succeeds, and insertToTransfer posts only when it is
        /// non-empty.
        /// </summary>
        private string _pantheonDatabaseConnectionString = "";

        /// <summary>
        /// InitializeComponent must run first because LocaliseFormControls fills the controls it
        /// creates. ls must also exist before that call.
        /// </summary>
        public SyncDatabase(WMS.Manager.Common.Settings.WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            apiService = new WMS.Manager.Common.ApiService(_settings, "/ManagerMasterDataApi.svc/");
        }

        /// <summary>
        /// Runs before every insert, so each submit fetches the connection string again.
        /// </summary>
        private async Task getPantheonDatabaseConnectionString()
        {
            try
            {
                //zatrazenje pantheon setting koji se nalazi na serveru
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("pantheon-settings/getDatabaseConnectionString");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is a JSON-encoded string, so deserialising it yields the plain
                    // connection string.
                    var connectionString = JsonConvert.DeserializeObject<string>(responseData);

                    // A reply equal to this literal counts as an error: a message is shown, the
                    // form closes and the field is left unchanged.
                    if (connectionString == ";Uid=;Pwd=")
                    {
                        XtraMessageBox.Show(ls.GetString("EditPantheonSettings_pantheon_connection_error"));
                        Close();
                    }
                    else
                    {
                        // The header is removed before being added again because each submit
                        // reaches this point. DefaultRequestHeaders.Add would otherwise append a
                        // second value.
                        _pantheonDatabaseConnectionString = connectionString;
                        // It holds the Pantheon login, so this form's requests carry it in a header, not in their URL.
                        apiService.Client.DefaultRequestHeaders.Remove("Conn-String");
                        apiService.Client.DefaultRequestHeaders.Add("Conn-String", Uri.EscapeDataString(connectionString));
                    }

                    Cursor = Cursors.Default;
                }
                else
                {
                    // On an HTTP error the error code is shown and the field stays as it was.
                    ExceptionDeserializer edeser = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail ers = edeser.getErrorDetail(response);
                    XtraMessageBox.Show(ers.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex1)
            {
                // Any exception also leaves the field unset, so insertToTransfer skips the post.
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex1, null, "getPantheonSetting"));
            }
        }

        /// <summary>
        /// This is async void because the click handlers start it without awaiting. A caller cannot
        /// observe its exceptions, so its own catch reports them.
        /// </summary>
        private async void insertToTransfer(DatabaseSync dbSyncObject)
        {
            try
            {
                Cursor = Cursors.AppStarting;

                await getPantheonDatabaseConnectionString();

                // If the fetch failed or returned the error literal, the field is still empty and
                // no request is posted.
                if (!string.IsNullOrEmpty(_pantheonDatabaseConnectionString))
                {
                    // The object is serialised as the JSON body and sent with the Conn-String
                    // header set during the fetch.
                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("sync-database/insert", dbSyncObject);
                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        ExceptionDeserializer edeser = new ExceptionDeserializer(ls);
                        CustomHTTPErrorDetail ers = edeser.getErrorDetail(response);
                        XtraMessageBox.Show(ers.eCode);

                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex1)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex1, null, "insertToTransfer"));
            }
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SyncDatabase_FormTitle");
            // Gives the date range a default upper bound one year from the moment the form opens.
            deDateTo.EditValue = DateTime.Now.AddYears(1);

            // Both combos must keep this order. The click handlers map index 0 to IsItem, 1 to
            // IsClient, 2 to IsDocument and 3 to IsStock.
            cbType1.Properties.Items.Add(ls.GetString("SyncDatabase_cb_item"));
            cbType1.Properties.Items.Add(ls.GetString("SyncDatabase_cb_subject"));
            cbType1.Properties.Items.Add(ls.GetString("SyncDatabase_cb_document"));
            cbType1.Properties.Items.Add(ls.GetString("SyncDatabase_cb_stock"));

            cbType2.Properties.Items.Add(ls.GetString("SyncDatabase_cb_item"));
            cbType2.Properties.Items.Add(ls.GetString("SyncDatabase_cb_subject"));
            cbType2.Properties.Items.Add(ls.GetString("SyncDatabase_cb_document"));
            cbType2.Properties.Items.Add(ls.GetString("SyncDatabase_cb_stock"));

            lblInputCode.Text = ls.GetString("SyncDatabase_lbl_code") + ":";
            lblType1.Text = ls.GetString("SyncDatabase_lbl_type") + ":";
            lblType2.Text = ls.GetString("SyncDatabase_lbl_type") + ":";
            lblDateFrom.Text = ls.GetString("SyncDatabase_lbl_dateFrom") + ":";
            lblDateTo.Text = ls.GetString("SyncDatabase_lbl_dateTo") + ":";
        }

        private void btnSubmit1_Click(object sender, EventArgs e)
        {
            DatabaseSync dbSyncObject = new DatabaseSync();
            // InsertType 1 sends a category plus a code; btnSubmit2_Click sends InsertType 2 with
            // a date range instead.
            dbSyncObject.InsertType = 1;

            // The text editor is disabled, so SelectedIndex is -1 only when nothing has been
            // picked.
            if (cbType1.SelectedIndex > -1)
            {
                // Exactly one flag becomes true; for example, SelectedIndex 2 sets IsDocument and
                // leaves the other three false.
                dbSyncObject.IsItem = cbType1.SelectedIndex == 0;
                dbSyncObject.IsClient = cbType1.SelectedIndex == 1;
                dbSyncObject.IsDocument = cbType1.SelectedIndex == 2;
                dbSyncObject.IsStock = cbType1.SelectedIndex == 3;
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("SyncDatabase_type_empty"));
                return;
            }

            // The code must be non-null and non-empty; a code of spaces only still passes this
            // check.
            if (teInputCode.EditValue != null && teInputCode.EditValue.ToString() != "")
            {
                dbSyncObject.Code = teInputCode.EditValue.ToString();
            }
            else
            {
                // The message is the concatenation of three localised pieces that name the missing
                // field.
                XtraMessageBox.Show(ls.GetString("SyncDatabase_field") + ls.GetString("SyncDatabase_lbl_code") + ls.GetString("SyncDatabase_empty"));
                return;
            }

            this.insertToTransfer(dbSyncObject);
        }

        private void btnSubmit2_Click(object sender, EventArgs e)
        {
            DatabaseSync dbSyncObject = new DatabaseSync();
            dbSyncObject.InsertType = 2;

            if (cbType2.SelectedIndex > -1)
            {
                dbSyncObject.IsItem = cbType2.SelectedIndex == 0;
                dbSyncObject.IsClient = cbType2.SelectedIndex == 1;
                dbSyncObject.IsDocument = cbType2.SelectedIndex == 2;
                dbSyncObject.IsStock = cbType2.SelectedIndex == 3;
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("SyncDatabase_type_empty"));
                return;
            }

            // HH is the 24-hour clock, so 2:07 PM is written as 14:07:00.
            string dateFormat = "yyyy-MM-dd HH:mm:ss";
            // The start date is required and has no fallback.
            if (deDateFrom.EditValue != null && deDateFrom.EditValue.ToString() != "")
            {
                dbSyncObject.DateFrom = ((DateTime)deDateFrom.EditValue).ToString(dateFormat);
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("SyncDatabase_field") + ls.GetString("SyncDatabase_lbl_dateFrom") + ls.GetString("SyncDatabase_empty"));
                return;
            }

            if (deDateTo.EditValue != null && deDateTo.EditValue.ToString() != "")
            {
                dbSyncObject.DateTo = ((DateTime)deDateTo.EditValue).ToString(dateFormat);
            }
            else
            {
                // An empty end date falls back to one year from now. The value is written back to
                // the editor so the user sees the bound that was sent.
                deDateTo.EditValue = DateTime.Now.AddYears(1);
                dbSyncObject.DateTo = ((DateTime)deDateTo.EditValue).ToString(dateFormat);
            }

            this.insertToTransfer(dbSyncObject);
        }
    }
}
