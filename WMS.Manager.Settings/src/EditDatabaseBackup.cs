/*
 * Edits one database backup setting in a dialog. The constructor builds the localiser and API
 * client, and localises the controls. For an existing setting it fills the editors and starts
 * loading its log into the grid; for a new one it disables the immediate-backup button. Save
 * checks the editors, builds a fresh ResponseDatabaseBackup and posts it to
 * database_backup/update, closing with OK only when the server answers true. The immediate-backup
 * button posts the current _databaseBackup to database_backup/create_backup. Each request method
 * is async void: it catches its own exceptions, shows them in a message box, and resets the cursor
 * on every exit path.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;

namespace WMS.Manager.Settings
{
    public partial class EditDatabaseBackup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Setting being edited, or null for a new one; btnSave_Click replaces it with the object
        /// it builds before the save request is sent, whatever that request's outcome.
        /// </summary>
        ResponseDatabaseBackup _databaseBackup = null;
        /// <summary>
        /// Bound as the log grid's data source; once a load succeeds it is a list, possibly empty,
        /// never null.
        /// </summary>
        List<ResponseDatabaseBackupLog> _databaseBackupLog = null;
        WmsSettings _settings = null;
        ApiService apiService = null;
        /// <summary>
        /// Built from the settings' culture; used for every caption and message, including the
        /// ExceptionDeserializer error texts, so it must exist before any of those run.
        /// </summary>
        LocalisedString ls = null;

        /// <summary>
        /// Both maps are filled once by LocaliseFormControls and passed with the log view to
        /// RenameAndHideColumns. Dictionary.Add throws on a duplicate key, so SetColumnCaptions
        /// must run only once per form instance.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();


        public EditDatabaseBackup(ResponseDatabaseBackup databaseBackup, WmsSettings settings)
        {
            InitializeComponent();

            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            _databaseBackup = databaseBackup;
            _settings = settings;
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            // Must run before the log load below, because it fills columnCaptions and
            // hiddenColumns, which that load hands to RenameAndHideColumns.
            LocaliseFormControls();

            if (_databaseBackup != null)
            {
                // An existing setting keeps its name; only a new one can be named.
                this.teName.ReadOnly = true;

                fillControls(_databaseBackup);
                // Not awaited: the constructor returns at once, and the grid fills later when the
                // response has been handled.
                getDatabaseBackupLog(_databaseBackup.Id.ToString());
            }
            else
            {
                // A new setting has no stored record yet, so there is nothing to back up until it
                // has been saved.
                this.btnCreateCopy.Enabled = false;
            }

            // Default result; only a successful save in saveDatabaseBackupSetting sets OK, so
            // Cancel, the close box or a failed save all report Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Copies each field of the setting into its editor; both dates are shown as text through
        /// ToString, and the backup hour goes to the TimeEdit as a DateTime.
        /// </summary>
        public void fillControls(ResponseDatabaseBackup databaseBackup)
        {
            this.teId.Text = databaseBackup.Id.ToString();
            this.teName.Text = databaseBackup.Name;
            this.ceActive.Checked = databaseBackup.Active;
            this.beDirectory.Text = databaseBackup.Directory;
            this.deLastBackup.Text = databaseBackup.Time_of_last_backup.ToString();
            this.deNextBackup.Text = databaseBackup.Time_of_next_backup.ToString();
            this.teDeleteBackupOlderThanNDays.Text = databaseBackup.Delete_backup_older_than_n_days.ToString();
            this.teBackupEveryNDays.Text = databaseBackup.Backup_every_n_days.ToString();
            this.teHourOfBackup.Time = databaseBackup.Hour_of_backup;
        }

        /// <summary>
        /// Called without await from btnSave_Click, so the caller cannot see the outcome except
        /// through DialogResult. The cursor shows AppStarting while the request runs.
        /// </summary>
        private async void saveDatabaseBackupSetting(ResponseDatabaseBackup responseDatabaseBackup)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                bool success = false;

                // The object is serialized to a JSON string, and PostAsJsonAsync serializes that
                // string once more. The body is therefore a JSON string literal whose content is
                // the setting's JSON, and the server side has to read it that way.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("database_backup/update", JsonConvert.SerializeObject(responseDatabaseBackup));
                if (response.IsSuccessStatusCode)
                {

                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // A body of false means the server rejected the save; the dialog stays
                        // open and its result stays Cancel.
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (!success)
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // Re-enables the immediate-backup button that the constructor disabled for
                        // a new setting.
                        if (!this.btnCreateCopy.Enabled)
                        {
                            this.btnCreateCopy.Enabled = true;
                        }

                        this.Cursor = Cursors.Default;
                        this.DialogResult = DialogResult.OK;
                        // Close after setting OK, so a modal caller receives OK as the ShowDialog
                        // result.
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {

                    // A non-success status is turned into an error detail, and only its eCode is
                    // shown; the dialog stays open.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }

                
            }
            catch (Exception ex)
            {
                // Catches failures of the request itself, such as connection errors; the method
                // name is passed so the message can say where it came from.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "saveDatabaseBackupSetting"));
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the run history of one setting with GET database_backup/log/{id}; the constructor
        /// passes the id as text.
        /// </summary>
        private async void getDatabaseBackupLog(string idDatabaseBackupSetting)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("database_backup/log/" + idDatabaseBackupSetting);
                if (response.IsSuccessStatusCode)
                {

                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        List<ResponseDatabaseBackupLog> databaseBackupLog = JsonConvert.DeserializeObject<List<ResponseDatabaseBackupLog>>(responseData);

                        // A body of null deserializes to null; an empty list is bound instead, so
                        // the grid always gets a list.
                        if (databaseBackupLog != null)
                        {
                            _databaseBackupLog = databaseBackupLog;
                        }
                        else
                        {
                            _databaseBackupLog = new List<ResponseDatabaseBackupLog>();
                        }

                        gcDatabaseBackupLog.DataSource = _databaseBackupLog;
                        // Drops any sorting left on the view before columns are renamed and hidden
                        // for the new data.
                        gvDatabaseBackupLog.ClearSorting();

                        // Relative path built from the form and view names, here
                        // EditDatabaseBackup\gvDatabaseBackupLog.xml.
                        string xmlFilePath = "EditDatabaseBackup" + @"\" + gvDatabaseBackupLog.Name + ".xml";
                        new GridLocalisation().RenameAndHideColumns(gvDatabaseBackupLog,
                            columnCaptions, hiddenColumns, xmlFilePath);

                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDatabaseBackupLog"));
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks the server to run a backup of the given setting now, with the same doubly
        /// serialized body as the save. A true answer shows the started message and false the error
        /// message; in both cases the form stays open.
        /// </summary>
        private async void CreateDatabaseBackup(ResponseDatabaseBackup responseDatabaseBackup)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("database_backup/create_backup", JsonConvert.SerializeObject(responseDatabaseBackup));
                if (response.IsSuccessStatusCode)
                {

                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);

                        if (success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditDatabaseBackup_CreateDatabaseBackup_started"));
                        }
                        else
                        {
                            XtraMessageBox.Show(ls.GetString("EditDatabaseBackup_CreateDatabaseBackup_error"));
                        }

                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {

                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }


            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "CreateDatabaseBackup"));
                this.Cursor = Cursors.Default;
            }
        }

        #region Localisation

        /// <summary>
        /// Replaces the captions set in the designer with localised strings, then fills the column
        /// maps used by the log grid.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditDatabaseBackup_FormTitle");

            this.tabDocumentBackupSettings.Text = ls.GetString("EditDatabaseBackup_tabDocumentBackupSettings");
            this.tabLog.Text = ls.GetString("EditDatabaseBackup_tabLog");                               

            this.lcId.Text = ls.GetString("EditDatabaseBackup_lcId");
            this.lcName.Text = ls.GetString("EditDatabaseBackup_lcName");
            this.lcActive.Text = ls.GetString("EditDatabaseBackup_lcActive");
            this.lcDirectory.Text = ls.GetString("EditDatabaseBackup_lcDirectory");
            this.lcLastBackup.Text = ls.GetString("EditDatabaseBackup_lcLastBackup");
            this.lcNextBackup.Text = ls.GetString("EditDatabaseBackup_lcNextBackup");
            this.lcDeleteBackupOlderThanNDays.Text = ls.GetString("EditDatabaseBackup_lcDeleteBackupOlderThanNDays");
            this.lcBackupEveryNDays.Text = ls.GetString("EditDatabaseBackup_lcBackupEveryNDays");
            this.lciHourOfBackup.Text = ls.GetString("EditDatabaseBackup_lciHourOfBackup");

            this.btnCancel.Text = ls.GetString("EditDatabaseBackup_btnCancel");
            this.btnCreateCopy.Text = ls.GetString("EditDatabaseBackup_btnCreateCopy");
            this.btnSave.Text = ls.GetString("EditDatabaseBackup_btnSave");

            SetColumnCaptions();
            SetHiddenColumns();

        }

        /// <summary>
        /// Keys are the log field names as the grid sees them; each value is the localised header
        /// for that column.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("EditDatabaseBackup_ID"));
            columnCaptions.Add("ID_DATABASE_BACKUP_SETTING", ls.GetString("EditDatabaseBackup_ID_DATABASE_BACKUP_SETTING"));
            columnCaptions.Add("START", ls.GetString("EditDatabaseBackup_START"));
            columnCaptions.Add("FINISH", ls.GetString("EditDatabaseBackup_FINISH"));
            columnCaptions.Add("MESSAGE", ls.GetString("EditDatabaseBackup_MESSAGE"));
            columnCaptions.Add("STATUS", ls.GetString("EditDatabaseBackup_STATUS"));

        }

        /// <summary>
        /// The two id columns are hidden from the log grid but remain in the data.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DATABASE_BACKUP_SETTING");
        }


        #endregion

        /// <summary>
        /// DialogResult is already Cancel from the constructor, so closing here reports Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sends _databaseBackup. For an existing setting this is the loaded object, unless Save
        /// has since replaced it with the values built from the editors.
        /// </summary>
        private void btnCreateCopy_Click(object sender, EventArgs e)
        {
            CreateDatabaseBackup(_databaseBackup);
        }

        /// <summary>
        /// Only a confirmed folder choice replaces the path; cancelling the folder browser leaves
        /// the text unchanged.
        /// </summary>
        private void beDirectory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.beDirectory.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// All five inputs must be non-empty, otherwise a localised message is shown and nothing is
        /// sent. Id and the Active checkbox are not checked.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (!string.IsNullOrEmpty(this.teName.Text) && !string.IsNullOrEmpty(this.beDirectory.Text)
             && !string.IsNullOrEmpty(this.teDeleteBackupOlderThanNDays.Text)
             && !string.IsNullOrEmpty(this.teBackupEveryNDays.Text)
             && !string.IsNullOrEmpty(this.teHourOfBackup.Text)
             )
            {
                ResponseDatabaseBackup responseDatabaseBackup = new ResponseDatabaseBackup();

                // An empty Id means a new setting and is sent as -1. For an existing setting the
                // read-only Id holds the integer that fillControls wrote.
                responseDatabaseBackup.Id = string.IsNullOrEmpty(this.teId.Text) ? -1 : int.Parse(this.teId.Text);
                responseDatabaseBackup.Name = this.teName.Text;
                responseDatabaseBackup.Active = this.ceActive.Checked;
                responseDatabaseBackup.Directory = this.beDirectory.Text;
                // The \d+ mask limits both day counts to digits, so int.Parse sees only digit
                // strings; a value above int.MaxValue, such as 3000000000, throws
                // OverflowException.
                responseDatabaseBackup.Delete_backup_older_than_n_days = int.Parse(this.teDeleteBackupOlderThanNDays.Text);
                responseDatabaseBackup.Backup_every_n_days = int.Parse(this.teBackupEveryNDays.Text);
                // Parses the TimeEdit's display text with the current culture instead of reading
                // its Time property.
                responseDatabaseBackup.Hour_of_backup = DateTime.Parse(this.teHourOfBackup.Text);

                // Stored before the request, so btnCreateCopy uses these values even if the save
                // is rejected.
                _databaseBackup = responseDatabaseBackup;

                saveDatabaseBackupSetting(responseDatabaseBackup);
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("EditDatabaseBackup_missing_data_save"));
            }
        }

        /// <summary>
        /// Field names are compared in upper case, so "Status" or "status" also match.
        /// </summary>
        private void gvDatabaseBackupLog_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper().Equals("STATUS"))
            {
                if (e.Value != null && e.Value is string)
                {
                    switch (e.Value.ToString())
                    {
                        // Matching is case-sensitive; any status other than these three lowercase
                        // values keeps the grid's default text.
                        case "success":
                            e.DisplayText = ls.GetString("EditDatabaseBackup_SUCCESS");
                            break;
                        case "warning":
                            e.DisplayText = ls.GetString("EditDatabaseBackup_WARNING");
                            break;
                        case "error":
                            e.DisplayText = ls.GetString("EditDatabaseBackup_ERROR");
                            break;
                    }
                }
            }

            // START and FINISH values are shown through DateTime.ToString, which uses the current
            // culture's short date and long time, so the time of day is visible.
            if (e.Column.FieldName.ToUpper().Equals("START") || e.Column.FieldName.ToUpper().Equals("FINISH"))
            {
                if (e.Value != null && e.Value is DateTime)
                {
                    e.DisplayText = ((DateTime)e.Value).ToString();
                }
            }
        }
    }
}
