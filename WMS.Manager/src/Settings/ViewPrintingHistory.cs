/*
 * Shows printing-history records from the manager API in a read-only grid, filtered by a date
 * range, an ERP number and product fields from the side panel, and lets the user reprint labels
 * for selected rows. The constructor localises captions and builds the column caption and
 * hidden-column tables before the saved grid layout is restored. Load and the filter button both
 * turn the editors into a query string and call getPrintingHistoryAsync, which binds the result
 * through FillControlsWithPrintingHistoryData. Grid handlers colour unprinted rows, and the
 * context menu posts the selected rows back as PrintLabel objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System.Net.Http;
using System.Drawing;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Internal;


namespace WMS.Manager.Settings
{
    public partial class ViewPrintingHistory : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Layout key passed to GridLocalisation when the grid is restored in the constructor and
        /// saved on closing.
        /// </summary>
        private const string FormName = "ViewPrintingHistory";
        private WmsSettings _settings = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Replaced on each successful fetch and bound directly as the grid's DataSource.
        /// </summary>
        private List<PrintingHistory> _printingHistoryList;
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Filled once by SetColumnCaptions from LocaliseFormControls; Dictionary.Add throws on
        /// duplicate keys, so filling it a second time would fail.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        LocalisedString ls = null;
        /// <summary>
        /// The constructor overwrites this, and the caller may pass null, which skips the ERP
        /// prefill.
        /// </summary>
        private PickingHead _pickingHead = new PickingHead();

        /// <summary>
        /// Field name of the print timestamp column, looked up after binding to give it a date-time
        /// display format.
        /// </summary>
        private const string _printed_date_time = "printed_date_time";

        #region Initialise form

        /// <summary>
        /// Order matters: the designer controls must exist before they are localised, and ls must
        /// be created before LocaliseFormControls reads strings from it.
        /// </summary>
        public ViewPrintingHistory(WmsSettings settings, RibbonControl ribbonControl, PickingHead pickingHead)
        {
            this._settings = settings;
            this._mainRibbonControl = ribbonControl;
            this._pickingHead = pickingHead;

            InitializeComponent();

            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            SetDefaultFilterDates();

            // Binding an empty PrintingHistory list gives the grid its columns before InitGrid
            // restores the saved layout for them.
            gcPrintingHistory.ForceInitialize();
            gcPrintingHistory.DataSource = new List<PrintingHistory>();
            new GridLocalisation().InitGrid(gcPrintingHistory, FormName, gcPrintingHistory.Name + ".xml");

            // When opened for a picking head, the ERP number is prefilled and both dates are
            // cleared, so the first fetch is not limited to the current month.
            if (_pickingHead != null)
            {
                if (!string.IsNullOrEmpty(_pickingHead.erp_head))
                {
                    txtErpNumber.Text = _pickingHead.erp_head;
                }

                dateCreatedPicker.EditValue = null;
                dateToPicker.EditValue = null;
            }
        }

        #endregion

        #region Form events

        /// <summary>
        /// Runs the first fetch with whatever filters the constructor left; getPrintingHistoryAsync
        /// is async void, so this returns before the data arrives.
        /// </summary>
        private void Printers_Load(object sender, EventArgs e)
        {
            getPrintingHistoryAsync(ParseFilterQueryForUrl());
        }
        /// <summary>
        /// Default range is open-ended from midnight on the first day of the current month.
        /// </summary>
        private void SetDefaultFilterDates()
        {
            try
            {
                dateCreatedPicker.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                dateToPicker.EditValue = null;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Collects only the filters that have a value, each key already ending in '='. Dates are
        /// written as yyyy-MM-dd, so the time part of either picker is dropped. For example, with
        /// only the start date and ERP number set, the dictionary holds two entries, and the
        /// product fields add nothing. Joining the entries into one string is left to
        /// UriFriendly.getParameterString.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            string dateParseFormat = "yyyy-MM-dd";

            Dictionary<string, string> retVal = new Dictionary<string, string>();

            if (dateCreatedPicker.EditValue != null)
            {
                // The cast assumes the picker holds a DateTime whenever EditValue is not null.
                retVal.Add("dateCreated=", ((DateTime)dateCreatedPicker.EditValue).ToString(dateParseFormat));
            }

            if (dateToPicker.EditValue != null)
            {
                retVal.Add("dateTo=", ((DateTime)dateToPicker.EditValue).ToString(dateParseFormat));
            }
            if (!string.IsNullOrEmpty(txtErpNumber.Text))
            {
                retVal.Add("erpNumber=", txtErpNumber.Text);
            }
            if (!string.IsNullOrEmpty(txtProductCode.Text))
            {
                retVal.Add("productCode=", txtProductCode.Text);
            }
            if (!string.IsNullOrEmpty(txtProductName.Text))
            {
                retVal.Add("productName=", txtProductName.Text);
            }
            if (!string.IsNullOrEmpty(txtProductSerial.Text))
            {
                retVal.Add("productSerial=", txtProductSerial.Text);
            }


            return UriFriendly.getParameterString(retVal);
        }
        /// <summary>
        /// Refreshes the main ribbon's row count from this form's grid each time the form is
        /// activated.
        /// </summary>
        private void Printers_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPrintingHistory);
        }
        /// <summary>
        /// Column filters are cleared before saving, so values typed into the auto-filter row are
        /// not kept in the stored layout.
        /// </summary>
        private void Printers_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvPrintingHistory.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcPrintingHistory, FormName, gcPrintingHistory.Name + ".xml");
        }

        #endregion

        #region Api connections
        /// <summary>
        /// Every path resets the cursor and hides the loading panel. A non-success status shows the
        /// error code from ExceptionDeserializer, and thrown exceptions are caught here because an
        /// async void method gives callers nothing to await.
        /// </summary>
        private async void getPrintingHistoryAsync(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvPrintingHistory.ShowLoadingPanel();
                // The parameter string is appended directly to the route, so it must carry its own
                // separator before the first key.
                HttpResponseMessage response = await apiService.Client.GetAsync("printingHistory/list" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    _printingHistoryList = JsonConvert.DeserializeObject<List<PrintingHistory>>(responseData);

                    // The grid is bound and formatted before the loading panel is hidden.
                    FillControlsWithPrintingHistoryData();
                    this.Cursor = Cursors.Default;
                    gvPrintingHistory.HideLoadingPanel();

                }
                else
                {
                    CustomHTTPErrorDetail customError = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(customError.eCode);

                    this.Cursor = Cursors.Default;
                    gvPrintingHistory.HideLoadingPanel();
                }


            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvPrintingHistory.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Replaces the designer's fixed captions with localised ones; the product labels reuse
        /// strings from the product view. It also builds the column tables that each later fetch
        /// applies.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("PrintingHistory_FormTitle");

            btnFilter.Text = ls.GetString("PrintingHistory_btnFilter");
            btnFilterClear.Text = ls.GetString("PrintingHistory_btnFilterClear");
            btnExportView.Text = ls.GetString("PrintingHistory_btnExportView");

            groupFilterPrintingHistory.Caption = ls.GetString("PrintingHistory_groupFilterPrintingHistory");
            lblDateCreated.Text = ls.GetString("PrintingHistory_lblDateCreated");
            lblDateTo.Text = ls.GetString("PrintingHistory_lblDateTo");
            lblProductCode.Text = ls.GetString("ViewProduct_lblProductCode");
            lblErpNumber.Text = ls.GetString("PrintingHistory_lblHeadNumber");
            lblProductName.Text = ls.GetString("ViewProduct_lblProductName");
            lblProductSerial.Text = ls.GetString("ViewProduct_lblProductSerial");


            SetColumnCaptions();
            SetHiddenColumns();

        }
        /// <summary>
        /// Thin wrapper that passes the tables and layout path to GridLocalisation.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// Keys are upper-case column names mapped to localised captions; each fetch applies them
        /// through RenameAndHideColumns.
        /// </summary>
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
            columnCaptions.Add("PRINTED_DATE_TIME", ls.GetString("Column_PRINTED_DATE_TIME"));
            columnCaptions.Add("ID_WORKER", ls.GetString("Column_ID_WORKER"));
            columnCaptions.Add("WORKER_NAME", ls.GetString("Column_WORKER_NAME"));
            columnCaptions.Add("PRODUCT_CODE", ls.GetString("Column_PRODUCT_CODE"));

        }

        /// <summary>
        /// Internal ID columns are hidden, while their readable name columns in the caption table
        /// stay visible.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_PRINTER");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("ID_PICKING_HEAD");
            hiddenColumns.Add("ID_PRODUCT");
            hiddenColumns.Add("ID_WORKER");
        }

        /// <summary>
        /// Runs after every successful fetch: rebinds the list, updates the ribbon count, disables
        /// auto column width and clears any selection, then reapplies captions and hidden columns.
        /// It uses a layout path in a PrintingHistory subfolder, which is different from the file
        /// used by InitGrid and SaveGrid. Format "g" shows the print time as a culture-specific
        /// short date and time.
        /// </summary>
        private void FillControlsWithPrintingHistoryData()
        {
            gcPrintingHistory.DataSource = _printingHistoryList;
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPrintingHistory);
            gvPrintingHistory.OptionsView.ColumnAutoWidth = false;
            gvPrintingHistory.ClearSelection();
            string xmlDocumentTypesPath = @"PrintingHistory\" + (gvPrintingHistory).Name + ".xml";
            RenameAndHideColumns(gvPrintingHistory, columnCaptions, hiddenColumns, xmlDocumentTypesPath);

            gvPrintingHistory.Columns[_printed_date_time].DisplayFormat.FormatString = "g";

            gcPrintingHistory.RefreshDataSource();
        }

        #endregion

        /// <summary>
        /// Filtering reuses the load path, so the query is rebuilt from the current editor values.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            Printers_Load(sender, e);
        }

        /// <summary>
        /// Resets only the date range to its default. The ERP and product text boxes keep their
        /// values, and nothing is fetched until Filter is pressed.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            dateCreatedPicker.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dateToPicker.EditValue = null;
        }

        /// <summary>
        /// Up to 1000 rows the preview opens directly; from 1001 the user is asked, and answering
        /// No or Cancel aborts.
        /// </summary>
        private void btnExportView_Click(object sender, EventArgs e)
        {
            if (gvPrintingHistory.DataRowCount > 1000)
            {
                DialogResult dialogResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dialogResult != System.Windows.Forms.DialogResult.Yes)
                    return;
            }

            new GridExporter().ShowPreview(gcPrintingHistory, gvPrintingHistory, this.Name);
        }

        /// <summary>
        /// Applies only to rows backed by the data source, which is what the non-negative
        /// ListSourceRowIndex checks. A non-null IS_PRINTED value of int 1 shows the localised yes,
        /// any other non-null value shows no, and null keeps its default text.
        /// </summary>
        private void gvPrintingHistory_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex >= 0)
            {
                if (e.Column.FieldName.ToUpper() == "IS_PRINTED" && e.Value != null)
                {
                    if (e.Value != null && e.Value is int && (int)e.Value == 1)
                        e.DisplayText = ls.GetString("ViewPrintingHistory_yes");
                    else
                        e.DisplayText = ls.GetString("ViewPrintingHistory_no");
                }
            }
        }

        /// <summary>
        /// Unselected data rows whose is_printed is 0 get a light red background. HighPriority lets
        /// this appearance take precedence for the row, and selected rows are skipped so they keep
        /// the selection colour.
        /// </summary>
        private void gvPrintingHistory_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView View = sender as GridView;
                if (e.RowHandle > -1 && !View.IsRowSelected(e.RowHandle))
                {
                    PrintingHistory printingHistory = (PrintingHistory)View.GetRow(e.RowHandle);

                    if (printingHistory.is_printed == 0)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");

                    e.HighPriority = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Applies only to the row menu type. The default items are removed and replaced by a
        /// single reprint item.
        /// </summary>
        private void gvPrintingHistory_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.User)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();

                // With cell selection, any row that has a selected cell is counted. The list is
                // captured when the menu opens, so later selection changes do not affect the
                // reprint.
                int[] selectedRows = gvPrintingHistory.GetSelectedRows();

                List<PrintingHistory> selDocumentList = new List<PrintingHistory>();

                for (int i = 0; i < selectedRows.Length; i++)
                {
                    PrintingHistory selRow = gvPrintingHistory.GetRow(selectedRows[i]) as PrintingHistory;
                    // Handles for which GetRow returns no PrintingHistory are skipped.
                    if (selRow != null)
                        selDocumentList.Add(selRow);
                }

                menu.Items.Add(CreateSubMenuReprint(selDocumentList));
            }
        }

        #region Reprint document label
        /// <summary>
        /// The selected records ride in the item's Tag, and ReprintItem_Click casts it back to a
        /// List&lt;PrintingHistory&gt;.
        /// </summary>
        private DXMenuItem CreateSubMenuReprint(List<PrintingHistory> selDocumentList)
        {
            DXMenuItem item = new DXMenuItem(ls.GetString("ViewPrintingHistory_ReprintItem_Click"), ReprintItem_Click);
            item.Tag = selDocumentList;
            return item;
        }

        /// <summary>
        /// Turns each history record into a new PrintLabel job with Is_printed 0 and posts the
        /// whole list in one request. The barcode is the product barcode when the record has a
        /// product and the ERP head number otherwise. The due date is sent as the value's
        /// ToString() text, or null. An empty selection still sends an empty list.
        /// </summary>
        private async void ReprintItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            List<PrintLabel> labelList = new List<PrintLabel>();

            foreach (PrintingHistory printingHistory in (List<PrintingHistory>)item.Tag)
            {
                labelList.Add(new PrintLabel()
                {
                    Id = printingHistory.id
                                                        ,
                    Id_document_head = printingHistory.id_document_head
                                                        ,
                    Id_picking_head = printingHistory.id_picking_head
                                                        ,
                    Id_printer = printingHistory.id_printer
                                                        ,
                    Id_product = printingHistory.id_product
                                                        ,
                    Amount_in_pack = printingHistory.amount_in_pack
                                                        ,
                    Label_amount = printingHistory.label_amount
                                                        ,
                    Barcode = printingHistory.id_product != null
                        ? printingHistory.product_barcode
                        : printingHistory.erp_head
                                                        ,
                    Is_printed = 0
                                                        ,
                    Name = printingHistory.product_name
                                                        ,
                    Serial = printingHistory.product_serial
                                                        ,
                    Serial_due_date = printingHistory.serial_due_date != null
                        ? printingHistory.serial_due_date.ToString()
                        : null
                });
            }

            try
            {
                this.Cursor = Cursors.AppStarting;
                gvPrintingHistory.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(
                string.Format("printer/print_label", new object[0]), labelList);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    XtraMessageBox.Show(ls.GetString("Picking_PrintSuccessful"));
                }
                else
                {
                    CustomHTTPErrorDetail customError = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(customError.eCode);
                }

                // The cursor and loading panel are reset whether the server accepts or rejects the
                // request.
                this.Cursor = Cursors.Default;
                gvPrintingHistory.HideLoadingPanel();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvPrintingHistory.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }
        #endregion
    }
}
