/*
 * Shows printers fetched from a web API in a read-only grid and opens an edit dialog to add a
 * printer or change a double-clicked one. The constructor localises the controls, fills the
 * caption and hidden-column lists, binds an empty list and restores the saved grid layout. Load
 * and the filter button call getPrintersAsync, which requests "printer/list", stores the result in
 * _printerList and hands it to FillControlsWithPrintersData for binding and column setup. Every
 * edit dialog is followed by a full reload, and on closing the grid layout is saved under the same
 * form name.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Windows.Forms;

using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;


namespace WMS.Manager.Settings
{
    public partial class Printers : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key under which the grid layout is restored in the constructor and saved in
        /// Printers_FormClosing.
        /// </summary>
        private const string FormName = "Printers";

        private WmsSettings _settings = null;
        /// <summary>
        /// Null until the first successful fetch, so an edit dialog opened before that receives
        /// null as the printer list.
        /// </summary>
        private List<Domain.Manager.Internal.Printer> _printerList;
        ApiService apiService = null;
        SettingsProtector _settProtect = new SettingsProtector();
        RibbonControl _mainRibbonControl = null;

        /// <summary>
        /// Both collections are filled once from LocaliseFormControls; Dictionary.Add throws on a
        /// repeated key, so SetColumnCaptions must not run twice on one instance.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        LocalisedString ls = null;

        public Printers(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            InitializeComponent();
            // Must be created before LocaliseFormControls, which reads every caption through it.
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();

            //set grid control data source
            gcPrinters.ForceInitialize();
            // An empty typed list gives the grid a source before the saved layout is applied;
            // FillControlsWithPrintersData later replaces it with fetched data.
            gcPrinters.DataSource = new List<Domain.Manager.Internal.Printer>();

            GridLocalisation gridL = new GridLocalisation();
            gridL.InitGrid(gcPrinters, FormName, $"{gcPrinters.Name}.xml");


        }
        #region Events

        private void btnNewPrinter_Click(object sender, EventArgs e)
        {
            // A null printer opens the dialog for a new entry; using disposes the dialog after it
            // closes.
            using (var editPrinter = new EditPrinter(null, _printerList, _settings))
            {
                editPrinter.StartPosition = FormStartPosition.CenterParent;
                editPrinter.ShowDialog();
                // Reloads after the modal dialog closes, whatever its result.
                Printers_Load(sender, e);
            }
        }



        #endregion
        #region Form Events

        private void Printers_Load(object sender, EventArgs e)
        {
            getPrintersAsync();
        }

        private void Printers_Activated(object sender, EventArgs e)
        {
            // Refreshes the ribbon row count whenever this form becomes active again.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPrinters);
        }

        private void Printers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing filters first keeps any auto-filter value out of the state handed to
            // SaveGrid.
            gvPrinters.ClearColumnsFilter();

            GridLocalisation gridL = new GridLocalisation();
            gridL.SaveGrid(gcPrinters, FormName, $"{gcPrinters.Name}.xml");
        }
        #endregion
        #region Validation

        #endregion
        #region Webb API Calls
        /// <summary>
        /// async void with no awaiting caller, so each click or load starts a separate fetch; each
        /// branch, including the catch, resets the cursor and hides the loading panel.
        /// </summary>
        private async void getPrintersAsync()
        {
            //Fetch Printers from Webb API

            try
            {
                this.Cursor = Cursors.AppStarting;
                this.gvPrinters.ShowLoadingPanel();


                HttpResponseMessage response =
                    await apiService.Client.GetAsync("printer/list");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // The JSON array is deserialised into Printer objects; this list is both the
                    // grid source and the list passed to EditPrinter.
                    _printerList = JsonConvert.DeserializeObject<List<Domain.Manager.Internal.Printer>>(responseData);

                    FillControlsWithPrintersData();
                    this.Cursor = Cursors.Default;
                    this.gvPrinters.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status the error detail is built from the response and only
                    // its eCode is shown.
                    ExceptionDeserializer errDetail = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail ED = errDetail.getErrorDetail(response);

                    XtraMessageBox.Show(ED.eCode);
                    this.Cursor = Cursors.Default;
                    this.gvPrinters.HideLoadingPanel();
                }


            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.gvPrinters.HideLoadingPanel();
                ExceptionDeserializer exHandler = new ExceptionDeserializer(ls);
                // The method name is passed so the message can identify where the failure
                // happened.
                string exMessage = exHandler.getCatchErrorDetail(ex, null, "getPrintersAsync");
                XtraMessageBox.Show(exMessage);
                return;
            }
        }



        #endregion

        #region UI

        private void LocaliseFormControls()
        {
            // Resource keys are prefixed with the form name; column captions use the PrinterTable_
            // prefix.
            this.Text = ls.GetString("Printers_FormTitle");

            this.btnNewPrinter.Text = ls.GetString("Printers_btnNewPrinter");
            this.btnFilter.Text = ls.GetString("Printers_btnFilter");
            this.btnFilterClear.Text = ls.GetString("Printers_btnFilterClear");
            this.btnExportView.Text = ls.GetString("Printers_btnExportView");


            SetColumnCaptions();
            SetHiddenColumns();
        }
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            GridLocalisation gridLocalisation = new GridLocalisation();

            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }
        private void SetColumnCaptions()
        {
            // Keys are the grid column field names that RenameAndHideColumns matches against.
            columnCaptions.Add("PRINTER_NAME", ls.GetString("PrinterTable_NAME"));
            columnCaptions.Add("PRINTER_ID", ls.GetString("PrinterTable_PRINTER_ID"));
            columnCaptions.Add("IS_DEFAULT", ls.GetString("PrinterTable_IS_DEFAULT"));
        }
        private void SetHiddenColumns()
        {
            // PRINTER_ID also has a caption but is hidden by default.
            hiddenColumns.Add("PRINTER_ID"); 
        }
        private void FillControlsWithPrintersData()
        {
            gcPrinters.DataSource = _printerList;

            // Set the row count to display in the info panel
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPrinters);

            // Columns keep their own widths instead of being squeezed into the grid width, and no
            // rows stay selected after a reload.
            gvPrinters.OptionsView.ColumnAutoWidth = false;
            gvPrinters.ClearSelection();

            // Relative path Printers\gvPrinters.xml, which differs from the gcPrinters.xml name
            // used by InitGrid and SaveGrid.
            String xmlFilePath = @"Printers\" + gvPrinters.Name + ".xml";


            RenameAndHideColumns(gvPrinters, columnCaptions, hiddenColumns, xmlFilePath);

            // Redraws the grid after captions and visibility have changed.
            gcPrinters.RefreshDataSource();

        }
        #endregion
       
        private void btnFilter_Click(object sender, EventArgs e)
        {
            Printers_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {

        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // Above 1000 rows the user is asked first; only Yes continues, while No, Cancel or
            // closing the box returns without exporting.
            if (gvPrinters.DataRowCount > 1000)
            {
                DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Yes)
                { }
                else return;
            }
            GridExporter gridExporter = new WMS.Manager.Common.SupportClasses.GridExporter();
            // Opens a preview of the current view, with its filters and column order, named after
            // this form.
            gridExporter.ShowPreview(gcPrinters, gvPrinters, this.Name);
        }

        private void EditPrinter_Click(object sender, EventArgs e)
        {
            var menuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            // The Tag holds a list of Printer objects and only its first entry is edited; when
            // called from the double-click handler, e is null.
            var selectedRows = (List<Domain.Manager.Internal.Printer>)menuItem.Tag;

            using (var editPrinter = new EditPrinter(selectedRows[0], _printerList, _settings))
            {
                editPrinter.StartPosition = FormStartPosition.CenterParent;
                editPrinter.ShowDialog();
                // Reloads from the API after the dialog closes, so edits made there show up in the
                // grid.
                Printers_Load(sender, e);
            }
        }

        private void gwPrinters_DoubleClick(object sender, EventArgs e)
        {
            // The screen mouse position is converted to grid coordinates to find which cell was
            // double-clicked.
            System.Drawing.Point pt = gcPrinters.PointToClient(Control.MousePosition);
            GridHitInfo info = gvPrinters.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int fi = info.RowHandle;
                // The auto-filter row holds no Printer, so double-clicks on it are ignored.
                if (fi != GridControl.AutoFilterRowHandle)
                {
                    var selectedRows = new List<Domain.Manager.Internal.Printer>();
                    selectedRows.Add((Domain.Manager.Internal.Printer)gvPrinters.GetRow(fi));
                    // A menu item is built only to carry the selected row in its Tag, the shape
                    // EditPrinter_Click expects.
                    var itemMenu = new DevExpress.Utils.Menu.DXMenuItem
                    {
                        Tag = selectedRows,
                    };
                    EditPrinter_Click(itemMenu, null);
                }
            }

        }
    }
}
