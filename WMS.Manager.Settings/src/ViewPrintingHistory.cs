/*
 * Shows printing history records fetched from a web API in a read-only grid, in a form opened from
 * the main manager. The constructor localises captions and builds the caption and hidden-column
 * lists, binds an empty list so the grid has columns, and restores the saved grid layout. Load
 * starts an async fetch that deserialises the JSON list and hands it to
 * FillControlsWithPrintingHistoryData, which binds it and renames and hides columns. Closing
 * clears column filters and saves the layout under the same form name and file name used on
 * restore.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using System.Net.Http;
using DevExpress.XtraGrid.Views.Layout;

namespace WMS.Manager.Settings
{
    public partial class ViewPrintingHistory : DevExpress.XtraEditors.XtraForm
    {
        // default settings - from wms.manager
        private WmsSettings _settings = null;

        private ApiService apiService = null;

        /// <summary>
        /// Key passed to both InitGrid and SaveGrid, so a changed value stops the saved layout from
        /// being found on the next open.
        /// </summary>
        private const string FormName = "ViewPrintingHistory";

        // mainRibbonControl is a main ribbon on Manager - for localisation
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private SettingsProtector _settProtect = new SettingsProtector();

        /// <summary>
        /// Both collections are filled once by LocaliseFormControls and reused after every load to
        /// rename and hide columns.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// Stays null until the first successful fetch and is replaced on each later fetch.
        /// </summary>
        private List<PrintingHistory> _printingHistoryList = null;
        private LocalisedString ls = null;

        public ViewPrintingHistory(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            // Must run before LocaliseFormControls, which writes to the buttons it creates.
            InitializeComponent();

            // Created before LocaliseFormControls and before any error handling, since both read
            // strings through it.
            ls = new LocalisedString(_settings.CInfo);

            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();

            gcPrintingHistory.ForceInitialize();
            // Binding an empty PrintingHistory list gives the grid its columns before InitGrid
            // applies the saved layout to them.
            gcPrintingHistory.DataSource = new List<PrintingHistory>();

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcPrintingHistory, FormName, gcPrintingHistory.Name + ".xml");
        }

        private void Printers_Load(object sender, EventArgs e)
        {
            // The async void call is not awaited, so Load returns before the data arrives and the
            // grid stays empty until the request finishes.
            getPrintingHistoryAsync();
        }

        private void Printers_Activated(object sender, EventArgs e)
        {
            // Updates the row count in the main ribbon from this grid each time the form becomes
            // active.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPrintingHistory);
        }

        private void Printers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared first so the saved layout holds no column filters.
            gvPrintingHistory.ClearColumnsFilter();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(gcPrintingHistory, FormName, gcPrintingHistory.Name + ".xml");
        }

        private async void getPrintingHistoryAsync()
        {
            try
            {
                // The cursor and loading panel set here are reset on the success, HTTP-error and
                // exception paths alike.
                this.Cursor = Cursors.AppStarting;
                gvPrintingHistory.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("printingHistory/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _printingHistoryList = JsonConvert.DeserializeObject<List<PrintingHistory>>(responseData);

                    FillControlsWithPrintingHistoryData();

                    this.Cursor = Cursors.Default;
                    gvPrintingHistory.HideLoadingPanel();
                }
                else
                {
                    ExceptionDeserializer exDes = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exDes.getErrorDetail(response);

                    // Only the error code from the deserialised detail is shown to the user.
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvPrintingHistory.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvPrintingHistory.HideLoadingPanel();

                ExceptionDeserializer exDes = new ExceptionDeserializer(ls);
                // Network failures, JSON errors and exceptions thrown while filling the grid all
                // end here, with the method name passed for the message.
                XtraMessageBox.Show(exDes.getCatchErrorDetail(ex, null, "getPrintingHistoryAsync"));
            }
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("PrintingHistory_FormTitle");
            btnFilter.Text              = ls.GetString("PrintingHistory_btnFilter");
            btnFilterClear.Text         = ls.GetString("PrintingHistory_btnFilterClear");
            btnExportView.Text          = ls.GetString("PrintingHistory_btnExportView");

            // SetColumnCaptions uses Dictionary.Add, so calling this method a second time would
            // throw on duplicate keys.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            GridLocalisation localisation = new GridLocalisation();
            localisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("ViewPrintingHistory_ID"));
            columnCaptions.Add("ID_PRINTER", ls.GetString("ViewPrintingHistory_ID_PRINTER"));
            columnCaptions.Add("PRINTER_NAME", ls.GetString("ViewPrintingHistory_PRINTER_NAME"));
            columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("ViewPrintingHistory_ID_DOCUMENT_HEAD"));
            columnCaptions.Add("ID_PICKING_HEAD", ls.GetString("ViewPrintingHistory_ID_PICKING_HEAD"));
            columnCaptions.Add("ERP_HEAD", ls.GetString("ViewPrintingHistory_ERP_HEAD"));
            columnCaptions.Add("ID_PRODUCT", ls.GetString("ViewPrintingHistory_ID_PRODUCT"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("ViewPrintingHistory_PRODUCT_NAME"));
            columnCaptions.Add("PRODUCT_BARCODE", ls.GetString("ViewPrintingHistory_PRODUCT_BARCODE"));
            columnCaptions.Add("PRODUCT_SERIAL", ls.GetString("ViewPrintingHistory_PRODUCT_SERIAL"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("ViewPrintingHistory_SERIAL_DUE_DATE"));
            columnCaptions.Add("AMOUNT_IN_PACK", ls.GetString("ViewPrintingHistory_AMOUNT_IN_PACK"));
            columnCaptions.Add("LABEL_AMOUNT", ls.GetString("ViewPrintingHistory_LABEL_AMOUNT"));
            columnCaptions.Add("IS_PRINTED", ls.GetString("ViewPrintingHistory_IS_PRINTED"));
        }

        /// <summary>
        /// Names are field names of PrintingHistory; each listed column is hidden, though all of
        /// them still have captions.
        /// </summary>
        private void SetHiddenColumns()     // columns to hide in the grid
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_PRINTER");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("ID_PICKING_HEAD");
            hiddenColumns.Add("ID_PRODUCT");
        }

        private void FillControlsWithPrintingHistoryData()
        {
            gcPrintingHistory.DataSource = _printingHistoryList;

            // Set right after binding so the ribbon count matches the newly loaded list.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPrintingHistory);

            gvPrintingHistory.OptionsView.ColumnAutoWidth = false;
            gvPrintingHistory.ClearSelection();

            // change names of columns & hide some of them:
            string xmlFilePath = @"PrintingHistory\" + gvPrintingHistory.Name + @".xml";
            // Captions and hidden columns are applied after every load because the grid is rebound
            // to a new list each time.
            RenameAndHideColumns(gvPrintingHistory, columnCaptions, hiddenColumns, xmlFilePath);

            gcPrintingHistory.RefreshDataSource();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Reloads the whole list from the API; no filter values are sent with the request.
            Printers_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // A grid of 1001 data rows asks for confirmation, while 1000 rows exports at once.
            if (gvPrintingHistory.DataRowCount > 1000)
            {
                DialogResult result = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Yes)
                { }
                else
                {
                    // No and Cancel both stop the export; only Yes goes on to the preview.
                    return;
                }
            }

            GridExporter gridExporter = new GridExporter();
            gridExporter.ShowPreview(gcPrintingHistory, gvPrintingHistory, this.Name);
        }

        private void gvPrintingHistory_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Negative indices do not point at a record in the data source, so those rows keep
            // their default text.
            if ((e.ListSourceRowIndex < 0) == false)
            {
                
                // ToUpper lets the field name match in any letter case; null values keep the
                // grid's default text.
                if (e.Column.FieldName.ToUpper() == "IS_PRINTED" && e.Value != null)
                {
                    // Only a boxed int equal to 1 shows yes, so a value of 0 or 2, or one of
                    // another type such as bool, shows no.
                    if (e.Value != null && e.Value is int && (int)e.Value == 1)
                        e.DisplayText = ls.GetString("ViewPrintingHistory_yes");
                    else
                        e.DisplayText = ls.GetString("ViewPrintingHistory_no");
                }
            }
        }
    }
}
