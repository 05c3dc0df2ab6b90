/*
 * Shows database backup entries from the manager API in a read-only grid and opens an edit dialog
 * for a new or double-clicked entry. When that dialog returns OK, the list is reloaded. The
 * constructor fills the caption and hidden-column collections, binds an empty list, then starts
 * the first load. getLocationGroupData is the one reload path, shared by the filter button and
 * both dialogs. Each load replaces the list, rebinds the grid, updates the ribbon row count and
 * reapplies captions and hidden columns from the two collections.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Settings;

namespace WMS.Manager.Warehouse
{
    public partial class DatabaseBackup : DevExpress.XtraEditors.XtraForm
    {
        private const string FormName = "DatabaseBackup";

        ApiService apiService = null;

        WmsSettings _settings = null;
        private List<ResponseDatabaseBackup> _databaseBackupList = null;
        private RibbonControl _mainRibbonControl = null;
        LocalisedString ls = null;

        /// <summary>
        /// Filled once by LocaliseFormControls and reused on every reload; since Dictionary.Add
        /// throws on a repeated key, SetColumnCaptions must run only once per form instance.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        public DatabaseBackup(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            // Order matters: ls must exist before LocaliseFormControls, controls must exist before
            // they are touched, and apiService plus both column collections must be ready before
            // the first load reads them.
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            FillControls();
            InitGrid();
            // This is async void, so the constructor returns while the request is still running
            // and the grid shows its loading panel meanwhile.
            getLocationGroupData();
        }

        private void FillControls()
        {
        }

        private void InitGrid()
        {
            // Binding an empty list lets the grid build its columns from ResponseDatabaseBackup
            // before GridLocalisation applies the saved layout, even though no data has arrived
            // yet.
            gcDatabaseBackup.ForceInitialize();
            gcDatabaseBackup.DataSource = new List<ResponseDatabaseBackup>();

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcDatabaseBackup, FormName, gcDatabaseBackup.Name + ".xml");
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            getLocationGroupData();
        }

        /// <summary>
        /// Every branch, including the catch, resets the cursor and hides the loading panel;
        /// exceptions are caught here because an async void method has no caller to receive them.
        /// </summary>
        private async void getLocationGroupData()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvDatabaseBackup.ShowLoadingPanel();

                var response = await apiService.Client.GetAsync("database_backup/search");

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponseDatabaseBackup> responseDatabaseBackupList = JsonConvert.DeserializeObject<List<ResponseDatabaseBackup>>(responseData);

                    // A body that deserializes to null becomes an empty list, so the grid and the
                    // row count always get a list.
                    if (responseDatabaseBackupList != null)
                        _databaseBackupList = responseDatabaseBackupList;
                    else
                        _databaseBackupList = new List<ResponseDatabaseBackup>();

                    gcDatabaseBackup.DataSource = _databaseBackupList; ;
                    // Gets the total amount of rows in the query and shows it in the ribbon form
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDatabaseBackup);

                    // Turned off so columns keep their own widths instead of being squeezed to fit
                    // the grid.
                    gvDatabaseBackup.OptionsView.ColumnAutoWidth = false;

                    // Clears the selected values in the grid
                    gvDatabaseBackup.ClearSelection();

                    //Change the default column settings
                    string xmlFilePath = "DatabaseBackup\\" + gvDatabaseBackup.Name + ".xml";
                    // Reapplied on every load with the same caption and hidden-column collections
                    // built in the constructor.
                    GridLocalisation gridLocalisation = new GridLocalisation();
                    gridLocalisation.RenameAndHideColumns(gvDatabaseBackup, columnCaptions, hiddenColumns, xmlFilePath);

                    gcDatabaseBackup.RefreshDataSource();
                    this.Cursor = Cursors.Default;
                    gvDatabaseBackup.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status only the error code is shown; the grid keeps the
                    // data it had before.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvDatabaseBackup.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // Any thrown error, including a failed deserialization, ends here, and the grid
                // keeps its previous data source.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationData"));
                this.Cursor = Cursors.Default;
                gvDatabaseBackup.HideLoadingPanel();
            }
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString($"{FormName}_FormTitle");

            btnFilter.Text = ls.GetString($"{FormName}_btnFilter");
            btnClear.Text = ls.GetString($"{FormName}_btnClear");
            btnExport.Text = ls.GetString($"{FormName}_btnExport");
            btnNewDatabaseBackup.Text = ls.GetString($"{FormName}_btnNewDatabaseBackup");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString($"{FormName}_ID"));
            columnCaptions.Add("NAME", ls.GetString($"{FormName}_NAME"));
            columnCaptions.Add("ACTIVE", ls.GetString($"{FormName}_ACTIVE"));
            columnCaptions.Add("DIRECTORY", ls.GetString($"{FormName}_DIRECTORY"));
            columnCaptions.Add("TIME_OF_LAST_BACKUP", ls.GetString($"{FormName}_TIME_OF_LAST_BACKUP"));
            columnCaptions.Add("TIME_OF_NEXT_BACKUP", ls.GetString($"{FormName}_TIME_OF_NEXT_BACKUP"));
            columnCaptions.Add("DELETE_BACKUP_OLDER_THAN_N_DAYS", ls.GetString($"{FormName}_DELETE_BACKUP_OLDER_THAN_N_DAYS"));
            columnCaptions.Add("BACKUP_EVERY_N_DAYS", ls.GetString($"{FormName}_BACKUP_EVERY_N_DAYS"));
            columnCaptions.Add("HOUR_OF_BACKUP", ls.GetString($"{FormName}_HOUR_OF_BACKUP"));
        }

        private void SetHiddenColumns()
        {
            // These names are passed with the captions to RenameAndHideColumns on every load.
            hiddenColumns.Add("ID");
            hiddenColumns.Add("NUMBER_OF_ALLOWED_BACKUPS");
            hiddenColumns.Add("BACKUP_EVERY_N_DAYS");
            hiddenColumns.Add("HOUR_OF_BACKUP");
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Only Yes continues past the prompt; No and Cancel both abort. For example, 1001 rows
            // triggers the question while exactly 1000 goes straight to the preview.
            if (gvDatabaseBackup.DataRowCount > 1000)
            {
                DialogResult d = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (d != DialogResult.Yes)
                    return;
            }

            new GridExporter().ShowPreview(gcDatabaseBackup, gvDatabaseBackup, this.Name);
        }

        private void gvDatabaseBackup_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates before the hit test.
            Point pt = gcDatabaseBackup.PointToClient(Control.MousePosition);
            GridHitInfo hi = gvDatabaseBackup.CalcHitInfo(pt);

            // Only a double-click on a row cell opens the editor; clicks on headers or empty space
            // do nothing.
            if (hi.InRowCell)
            {
                int RowHandle = hi.RowHandle;
                if (RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                {
                    ShowEditDatabaseBackup((ResponseDatabaseBackup)gvDatabaseBackup.GetRow(RowHandle));
                }
            }
        }

        private void ShowEditDatabaseBackup(ResponseDatabaseBackup databaseBackup)
        {
            // The dialog is modal; the grid is reloaded only on OK, so closing it any other way
            // leaves the current rows unchanged.
            EditDatabaseBackup editForm = new EditDatabaseBackup(databaseBackup, _settings);
            editForm.ShowDialog();
            if (editForm.DialogResult == DialogResult.OK)
            {
                getLocationGroupData();
            }
        }

        private void btnNewDatabaseBackup_Click(object sender, EventArgs e)
        {
            // Passing null instead of a row opens the same dialog without an existing entry.
            EditDatabaseBackup editForm = new EditDatabaseBackup(null, _settings);
            editForm.ShowDialog();
            if (editForm.DialogResult == DialogResult.OK)
            {
                getLocationGroupData();
            }
        }

        private void gvDatabaseBackup_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // ToUpper makes the match case-insensitive. For HOUR_OF_BACKUP only the time part is
            // shown, so a value at 02:30 displays as 02:30:00; values that are not DateTime keep
            // the grid's default text.
            if (e.Column.FieldName.ToUpper().Equals("HOUR_OF_BACKUP"))
            {
                if (e.Value != null && e.Value is DateTime)
                {
                    e.DisplayText = ((DateTime)e.Value).TimeOfDay.ToString();
                }
            }

            if (e.Column.FieldName.ToUpper().Equals("TIME_OF_LAST_BACKUP") || e.Column.FieldName.ToUpper().Equals("TIME_OF_NEXT_BACKUP"))
            {
                if (e.Value != null && e.Value is DateTime)
                {
                    // Formatted with the current culture's default date and time pattern.
                    e.DisplayText = ((DateTime)e.Value).ToString();
                }
            }
        }
    }
}
