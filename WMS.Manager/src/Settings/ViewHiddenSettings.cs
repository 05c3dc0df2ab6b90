/*
 * Shows the hidden settings fetched from the master-data web API in a read-only grid and opens an
 * editor dialog to add or change one. The constructor sets things up in order: localised strings,
 * then the designer controls, then the API client, then the column captions, then the first load.
 * Every load goes through getHiddenSettings, which rebinds the grid, updates the ribbon's row
 * count and applies the captions. Loads happen at startup, on the refresh button and after each
 * editor dialog closes. The grid layout is restored at startup and saved on close, keyed by the
 * form and grid names.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class ViewHiddenSettings : XtraForm
    {
        private const string FormName = "ViewHiddenSettings";
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Replaced with a new list on every successful load, and bound as the grid's data source.
        /// </summary>
        private System.ComponentModel.BindingList<HiddenSetting> _hiddenSettingsList = null;
        private RibbonControl _mainRibbonControl = null;
        LocalisedString ls = null;
        /// <summary>
        /// Passed to RenameAndHideColumns as the columns to hide; nothing in this form adds to it.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Filled once by SetColumnCaptions, mapping field names to localised captions.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        

        public ViewHiddenSettings(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            // ls must exist before LocaliseFormControls runs, because that method and
            // getHiddenSettings both look up their strings through it.
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(this._settings, "/ManagerMasterDataApi.svc/");
            // Fills columnCaptions, so it must run before InitGrid starts the first load.
            LocaliseFormControls();

            InitGrid();
        }

        private void InitGrid()
        {
            // Binds an empty list first, so the grid has a source while the request is pending.
            gcViewHiddenSettings.DataSource = new System.ComponentModel.BindingList<HiddenSetting>();

          // getHiddenSettings is async void and is not awaited. It runs only until its first
          // await, so the saved layout below is restored before the data arrives.
          getHiddenSettings();

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcViewHiddenSettings, FormName, $"{gcViewHiddenSettings.Name}" + ".xml");

        }
        private void btnFilterHiddenSettings_Click(object sender, EventArgs e)
        {
            getHiddenSettings();
           
        }
        /// <summary>
        /// Each branch resets the cursor and hides the loading panel, so the grid is never left
        /// showing its loading state.
        /// </summary>
        private async void getHiddenSettings()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvViewHiddenSettings.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.GetAsync("hidden-settings/get");
                
                if (response.IsSuccessStatusCode)
                {
                    // Blocks on the body read, although the headers have already arrived through
                    // the awaited call.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    System.ComponentModel.BindingList<HiddenSetting> hiddenSettingsList = JsonConvert.DeserializeObject<System.ComponentModel.BindingList<HiddenSetting>>(responseData);
                    // A body that deserializes to null, such as the JSON literal null, becomes an
                    // empty list so that the binding and the row count still work.
                    if (hiddenSettingsList != null) _hiddenSettingsList = hiddenSettingsList;
                    else _hiddenSettingsList = new System.ComponentModel.BindingList<HiddenSetting>();
                    gcViewHiddenSettings.DataSource = _hiddenSettingsList;
                    // Row count is refreshed after each rebind, because the ribbon is passed in
                    // from outside this form.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewHiddenSettings);

                    if (gvViewHiddenSettings.Columns.ColumnByFieldName(ls.GetString("ViewHiddenSettings_ID")) != null)
                        gvViewHiddenSettings.Columns.ColumnByFieldName(ls.GetString("ViewHiddenSettings_ID")).VisibleIndex = 0;
                    gvViewHiddenSettings.OptionsView.ColumnAutoWidth = false;
                    gvViewHiddenSettings.ClearSelection();

                    string xmlFilePath = "ViewSystemEventLog" + "\\" + gvViewHiddenSettings.Name + ".xml";
                    GridLocalisation gridLocalisation = new GridLocalisation();
                    // Applies the localised captions built in SetColumnCaptions to the freshly
                    // generated columns.
                    gridLocalisation.RenameAndHideColumns(gvViewHiddenSettings, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;
                    gvViewHiddenSettings.HideLoadingPanel();
                    return;
                }
                else
                {
                    // A non-success status only shows the error code; the grid keeps its previous
                    // data.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewHiddenSettings.HideLoadingPanel();
                    return;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvViewHiddenSettings.HideLoadingPanel();
                // Also catches failed requests and malformed JSON. The grid keeps its previous
                // contents.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getHiddenSettings"));
            }
        }

        private void btnNewHiddenSetting_Click(object sender, EventArgs e)
        {
            // The flag true goes with a blank HiddenSetting here, and false goes with an existing
            // row on double-click.
            using (EditHiddenSetting frm = new EditHiddenSetting(new HiddenSetting(), true, _settings))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // Reloads after the dialog closes, whatever its result, so the grid reflects any
                // save.
                getHiddenSettings();
            }
        }

        private void gvViewHiddenSettings_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates; converting it gives the point CalcHitInfo
            // expects.
            System.Drawing.Point pt = gcViewHiddenSettings.PointToClient(MousePosition);
            GridHitInfo info = gvViewHiddenSettings.CalcHitInfo(pt);

            // Only clicks on a data cell open the editor; clicks on headers or empty space are
            // ignored.
            if (info.InRowCell)
            {
                int selectedRow = info.RowHandle;
                if (selectedRow != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                {
                    HiddenSetting selectedHiddenSetting = new HiddenSetting();
                    selectedHiddenSetting = (HiddenSetting)gvViewHiddenSettings.GetRow(selectedRow);

                    using (EditHiddenSetting frm = new EditHiddenSetting(selectedHiddenSetting, false, _settings))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        getHiddenSettings();

                    }
                }
            }
        }

        private void LocaliseFormControls()
        {
            // Set Text for the form
            this.Text = ls.GetString("ViewHiddenSettings_FormTitle");
            btnFilterHiddenSettings.Text = ls.GetString("DocumentExportError_btnFilterExportErrorDocuments");
            btnNewHiddenSetting.Text = ls.GetString("ViewHiddenSettings_btnNewHiddenSetting");
            SetColumnCaptions();

        }
        private void SetColumnCaptions()
        {
            // Dictionary.Add throws on a duplicate key, so this method must run only once per form
            // instance.
            columnCaptions.Add("ID", ls.GetString("ViewHiddenSettings_ID"));
            columnCaptions.Add("NAME", ls.GetString("ViewHiddenSettings_NAME"));
            columnCaptions.Add("INT_VALUE", ls.GetString("ViewHiddenSettings_INT_VALUE"));
            columnCaptions.Add("STRING_VALUE", ls.GetString("ViewHiddenSettings_STRING_VALUE"));
            columnCaptions.Add("DECIMAL_VALUE", ls.GetString("ViewHiddenSettings_DECIMAL_VALUE"));
            
        }

        private void ViewHiddenSettings_Activated(object sender, EventArgs e)
        {
            // Runs each time the form is activated, so the shared ribbon shows this grid's count
            // rather than the count of another open form.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewHiddenSettings);
        }

        private void ViewHiddenSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared first, so whatever SaveGrid stores reflects an unfiltered grid.
            gvViewHiddenSettings.ClearColumnsFilter();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(gcViewHiddenSettings, FormName, $"{gcViewHiddenSettings.Name}" + ".xml");
        }
    }
}
