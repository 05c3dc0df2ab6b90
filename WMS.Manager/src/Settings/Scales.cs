/*
 * Shows scales in a read-only grid, filled from the manager API's "scales/list" endpoint. The grid
 * layout is restored from an XML file when the form is built and saved again when it closes.
 * Loading the form and pressing the filter button both reload the whole list. Double-clicking a
 * data row opens EditScales for that scale, and the add button opens it with no scale; after
 * either, the list reloads only if the dialog returns OK. Each time data is bound, column captions
 * are localised and the ID columns are hidden.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using System.Net.Http;
using WMS.Domain.Manager.Internal;
using Newtonsoft.Json;
using static WMS.Manager.Common.Settings.SettingsProtector;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Export;
using DevExpress.Data;
using WMS.Domain.Manager.Response;

namespace WMS.Manager.Settings
{
    public partial class Scales : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used as the key for the grid layout, together with the grid's name plus ".xml", both
        /// when it is restored in the constructor and when it is saved on close.
        /// </summary>
        private const string FormName = "Scales";
        private WmsSettings _settings = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Both collections are filled once by LocaliseFormControls and read again on every data
        /// bind.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        /// <summary>
        /// Replaced by each successful load and bound directly as the grid's data source.
        /// </summary>
        List<Domain.Manager.Internal.Scale> _scalesList;

        public Scales(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;

            // Must run before the localisation below, which writes text into the controls it
            // creates.
            InitializeComponent();

            ls = new LocalisedString(_settings.CInfo);
            apiService = new Common.ApiService(this._settings, "/ManagerApi.svc/");

            LocaliseFormControls();

            //Privzeto init grida sigurno pred odpiranjem menija
            gcScales.ForceInitialize();
            // An empty list of Scale is bound first, so the grid has a typed data source when
            // InitGrid applies the stored layout file.
            gcScales.DataSource = new List<Domain.Manager.Internal.Scale>();
            new GridLocalisation().InitGrid(gcScales, FormName, gcScales.Name + ".xml");
        }

        #region Event Handlers

        private void btnFilter_Click(object sender, EventArgs e)
        {
            ViewScales_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {

        }

        private void btnExportView_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Methods

        private void ViewScales_Load(object sender, EventArgs e)
        {
            getScalesAsync();
        }
        /// <summary>
        /// Exceptions are caught inside, because callers neither wait for nor observe this method.
        /// Every path (success, error status, or exception) resets the cursor and hides the loading
        /// panel.
        /// </summary>
        private async void getScalesAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvScales.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("scales/list");

                if (response.IsSuccessStatusCode)
                {
                    // Reads the body only after a success status, blocking on Result until the
                    // whole body has arrived.
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    _scalesList = JsonConvert.DeserializeObject<List<Domain.Manager.Internal.Scale>>(responseData);
                    FillControlsWithScalesData();
                    this.Cursor = Cursors.Default;
                    gvScales.HideLoadingPanel();
                }
                else
                {
                    // For an error status, the detail is decoded from the response, but only its
                    // eCode is shown to the user.
                    ExceptionDeserializer errorDeserializer = new ExceptionDeserializer(ls);
                    var errorDetail = errorDeserializer.getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                    gvScales.HideLoadingPanel();
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvScales.HideLoadingPanel();
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                // The method name is passed so the error text shows where the failure happened.
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getScalesAsync"));
            }
        }

        private void FillControlsWithScalesData()
        {
            // Binding, updating the ribbon row count and clearing the selection come before the
            // captions and hidden columns from the "Scales\gvScales.xml" path are applied,
            // followed by a refresh of the data source.
            gcScales.DataSource = _scalesList;
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvScales);
            gvScales.OptionsView.ColumnAutoWidth = false;
            gvScales.ClearSelection();

            string xmlFilePath = "Scales\\" + gvScales.Name + ".xml";
            RenameAndHideColumns(gvScales, columnCaptions, hiddenColumns, xmlFilePath);
            gcScales.RefreshDataSource();
        }
       
        /// <summary>
        /// Called once, from the constructor; a second call would throw, because Dictionary.Add
        /// rejects the duplicate caption keys.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("Scales_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnFilterClear.Text = ls.GetString("Button_btnClear");
            btnExportView.Text = ls.GetString("Button_btnExport");
            btnAddScale.Text = ls.GetString("Scales_btnAddScale");
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("COLUMN_Scales_ID"));
            columnCaptions.Add("NAME", ls.GetString("COLUMN_Scales_NAME"));
            columnCaptions.Add("IP", ls.GetString("COLUMN_Scales_IP"));
            columnCaptions.Add("PORT", ls.GetString("COLUMN_Scales_PORT"));
            columnCaptions.Add("ID_TYPE", ls.GetString("Column_ID_TYPE"));
            columnCaptions.Add("TYPE", ls.GetString("Column_TYPE"));
        }

        private void SetHiddenColumns()
        {
            // These columns are hidden even though they also have captions.
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_TYPE");
        }
        #endregion

        private void ViewScales_Activated(object sender, EventArgs e)
        {
            // Updates the ribbon's row count whenever this form becomes active again, so it
            // matches this grid.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvScales);
        }

        private void ViewScales_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared before saving, so the stored layout does not bring them back
            // next time.
            gvScales.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcScales, FormName, gcScales.Name + ".xml");
        }

        private void gvScales_DoubleClick(object sender, EventArgs e)
        {
            // The mouse position is converted to grid coordinates, so that the hit test only
            // reacts to double-clicks on a row cell.
            var pt = gcScales.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvScales.CalcHitInfo(pt);
            if (info.InRowCell)
            {   // clicked on a row, get the row handle
                int rowHandle = info.RowHandle;
                // do something with the row handle, e.g. get the row
                if (rowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    var obj = (Domain.Manager.Internal.Scale)gvScales.GetRow(rowHandle);
                    ShowEditScales(obj);
                }
            }
        }
        private void ShowEditScales(Domain.Manager.Internal.Scale scales)
        {
            using (var editScalesForm = new EditScales(scales, _settings))
            {
                editScalesForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                editScalesForm.ShowDialog();
                // Reloads the list only when the edit dialog returns OK; a cancelled edit leaves
                // the grid as it was.
                if (editScalesForm.DialogResult == DialogResult.OK) this.getScalesAsync();
            }
        }

        private void btnAddScale_Click(object sender, EventArgs e)
        {
                // Passing null instead of an existing scale opens the same dialog used for
                // editing.
                using (var editScalesForm = new EditScales(null, _settings))
                {
                    editScalesForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    editScalesForm.ShowDialog();
                    if (editScalesForm.DialogResult == DialogResult.OK) this.getScalesAsync();
                }
        }

        private void gvScales_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The field name is compared in upper case, so "Type" also matches. Only the exact
            // value "Other" gets localised text; any other value keeps its default display.
            if (e.Column.FieldName.ToUpper() == "TYPE")
            {
                if (e.Value != null && e.Value is string && e.Value.ToString() == "Other")
                    e.DisplayText = ls.GetString("ScaleType_OTHER");
            }
        }

    }
}
