/*
 * Windows form that queries a web API for a product stock-movement log and shows the result in a
 * read-only grid, filtered by the values typed into the side panel. The constructor sets up the
 * localiser, the API client, the localised labels, the default filter values and the grid, then
 * loads data once. LocaliseFormControls must run before the first load because it fills the
 * caption and hidden-column collections that getStockData applies after every rebind. Each search
 * follows the same path: ParseFilterQueryForUrl turns the non-empty filters into a query string,
 * and getStockData fetches, deserializes and binds the rows. On close, the grid layout is saved
 * under FormName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraBars.Ribbon;
using Newtonsoft.Json;

namespace WMS.Manager.Warehouse
{
    public partial class ViewStockProductLog : XtraForm
    {
        /// <summary>
        /// Key under which the grid layout is loaded in InitGrid and saved in FormClosing;
        /// getStockData builds its own layout path from the same literal text.
        /// </summary>
        private const string FormName = "ViewStockProductLog";
        /// <summary>
        /// Field name of the column that gets a general date/time format after each successful
        /// load.
        /// </summary>
        private const string _eventTimeColumn = "Event_time";

        /// <summary>
        /// API client rooted at the warehouse service path; every search request is relative to it.
        /// </summary>
        ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Holds the last successfully loaded rows. Each successful response replaces it, and it is
        /// never null after a load.
        /// </summary>
        private List<ResponseStockProductLog> _stockProductLogList = null;

        /// <summary>
        /// Created in InitializeComponent and added to the components container, so Dispose
        /// releases them together with it.
        /// </summary>
        private DevExpress.Utils.ImageCollection navbarImageCollection;
        private DevExpress.Utils.ImageCollection navbarImageCollectionLarge;

        /// <summary>
        /// Ribbon passed in from outside; only its row-count display is updated from this form.
        /// </summary>
        private RibbonControl _mainRibbonControl = null;

        private LocalisedString ls = null;
        /// <summary>
        /// Hidden-column names and column captions are filled once in LocaliseFormControls and
        /// passed to RenameAndHideColumns after every load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// Order matters: ls must exist before LocaliseFormControls. Localisation must run before
        /// FillControls so the warehouse labels set there are not overwritten. apiService must
        /// exist before InitGrid, which sends the first request.
        /// </summary>
        public ViewStockProductLog(WmsSettings settings, RibbonControl ribbonControl)
        {
            this._settings = settings;
            _mainRibbonControl = ribbonControl;
            this.ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            apiService = new ApiService(this._settings,"/ManagerWarehouseApi.svc/");

            LocaliseFormControls();
            FillControls();
            InitGrid();
        }

        private void FillControls()
        {
            // The move-type radio group has no initial EditValue, so this call sees null and hides
            // the destination-warehouse panel at startup.
            SetDefaultFilterDates();
            showHideFilterDestinationWarehouse();
            FillNumberOfRows();
        }

        private void FillNumberOfRows()
        {
            // BeginUpdate/EndUpdate batch the additions; the finally block ensures EndUpdate runs
            // even if a localised lookup throws.
            var items = cbShowNumberOfRows.Properties.Items;
            items.BeginUpdate();
            try
            {
                items.Add("1000");
                items.Add("5000");
                // This entry must stay last: ParseFilterQueryForUrl treats the last index as "no
                // row limit" and sends no rowCount for it.
                items.Add(this.ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                items.EndUpdate();
            }
            // Index 0 makes a 1000-row limit the default for the first load.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        private void SetDefaultFilterDates()
        {
            // Gives the first day of the current month at the current time of day. For example, on
            // the 17th this is AddDays(-17 + 1), which is AddDays(-16). Only the date part is
            // sent, so the time does not matter.
            deDateFrom.EditValue = DateTime.Now.AddDays(DateTime.Now.Day * -1 + 1);
            deDateTo.EditValue = DateTime.Now;
        }

        private void InitGrid()
        {
            // Binds an empty list of the response type so the grid has a typed source before the
            // saved layout is applied.
            gcViewStock.DataSource = new List<ResponseStockProductLog>();

            new GridLocalisation().InitGrid(gcViewStock, FormName, gcViewStock.Name + ".xml");

            // The first load uses the defaults: current-month dates, no move type, and a 1000-row
            // limit.
            getStockData(ParseFilterQueryForUrl());
        }

        private void confirmSQLFilterBtn_Click(object sender, EventArgs e)
        {
            getStockData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Builds parameters only from non-blank, trimmed fields, so empty boxes put no condition
        /// on the search. Each key already ends with '='. The plain warehouse boxes map to the
        /// sourceWarehouse* keys. The destination-warehouse boxes are sent whenever they contain
        /// text, even while their panel is hidden.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
          
            if (!string.IsNullOrEmpty(txtProductCode.Text.Trim())) parameters.Add("productCode=", txtProductCode.Text.Trim());
            if (!string.IsNullOrEmpty(txtProductName.Text.Trim())) parameters.Add("productName=", txtProductName.Text.Trim());
            if (!string.IsNullOrEmpty(txtProductSerial.Text.Trim())) parameters.Add("productSerial=", txtProductSerial.Text.Trim());
            if (!string.IsNullOrEmpty(txtBarcode.Text.Trim())) parameters.Add("barcode=", txtBarcode.Text.Trim());
            if (!string.IsNullOrEmpty(txtSourceLocationCodeFrom.Text.Trim())) parameters.Add("sourceLocationCodeFrom=", txtSourceLocationCodeFrom.Text.Trim());
            if (!string.IsNullOrEmpty(txtSourceLocationCodeTo.Text.Trim())) parameters.Add("sourceLocationCodeTo=", txtSourceLocationCodeTo.Text.Trim());
            if (!string.IsNullOrEmpty(txtSourceLocationName.Text.Trim())) parameters.Add("sourceLocationName=", txtSourceLocationName.Text.Trim());
            if (!string.IsNullOrEmpty(txtDestinationLocationCodeFrom.Text.Trim())) parameters.Add("destinationLocationCodeFrom=", txtDestinationLocationCodeFrom.Text.Trim());
            if (!string.IsNullOrEmpty(txtDestinationLocationCodeTo.Text.Trim())) parameters.Add("destinationLocationCodeTo=", txtDestinationLocationCodeTo.Text.Trim());
            if (!string.IsNullOrEmpty(txtDestinationLocationName.Text.Trim())) parameters.Add("destinationLocationName=", txtDestinationLocationName.Text.Trim());
            if (!string.IsNullOrEmpty(txtWarehouseCodeFrom.Text.Trim())) parameters.Add("sourceWarehouseCodeFrom=", txtWarehouseCodeFrom.Text.Trim());
            if (!string.IsNullOrEmpty(txtWarehouseCodeTo.Text.Trim())) parameters.Add("sourceWarehouseCodeTo=", txtWarehouseCodeTo.Text.Trim());
            if (!string.IsNullOrEmpty(txtWarehouseName.Text.Trim())) parameters.Add("sourceWarehouseName=", txtWarehouseName.Text.Trim());
            if (!string.IsNullOrEmpty(txtDestinationWarehouseCodeFrom.Text.Trim())) parameters.Add("destinationWarehouseCodeFrom=", txtDestinationWarehouseCodeFrom.Text.Trim());
            if (!string.IsNullOrEmpty(txtDestinationWarehouseCodeTo.Text.Trim())) parameters.Add("destinationWarehouseCodeTo=", txtDestinationWarehouseCodeTo.Text.Trim());
            if (!string.IsNullOrEmpty(txtDestinationWarehouseName.Text.Trim())) parameters.Add("destinationWarehouseName=", txtDestinationWarehouseName.Text.Trim());
            // Dates are formatted as yyyy-MM-dd, so any time part chosen in the editor is dropped.
            if (deDateFrom.EditValue != null) parameters.Add("dateFrom=", Convert.ToDateTime(deDateFrom.EditValue).ToString("yyyy-MM-dd"));
            if (deDateTo.EditValue != null) parameters.Add("dateTo=", Convert.ToDateTime(deDateTo.EditValue).ToString("yyyy-MM-dd"));
            // The "All" item carries a null value and is omitted. The other items carry short
            // values 1 to 4, sent as "1" to "4".
            if (rgMoveType.EditValue != null) parameters.Add("moveType=", rgMoveType.EditValue.ToString());
            // Selecting the last item omits rowCount. Otherwise the selected text is sent, for
            // example "5000".
            if (!(cbShowNumberOfRows.SelectedIndex == cbShowNumberOfRows.Properties.Items.Count - 1)) parameters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            // The returned string is appended directly to the search path in getStockData.
            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// async void: callers do not wait for it, so every failure must be handled inside. Each of
        /// the three exits (success, HTTP error, exception) resets the cursor and hides the loading
        /// panel.
        /// </summary>
        private async void getStockData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvViewStock.ShowLoadingPanel();

                // Relative to the base address configured in apiService; parametersUrl is
                // concatenated without further encoding here.
                HttpResponseMessage response = await apiService.Client.GetAsync("stock/product_log/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {

                    // Reads the body by blocking on .Result, so the UI thread waits for the
                    // content after the awaited headers arrive.
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponseStockProductLog> stockProductLogList = JsonConvert.DeserializeObject<List<ResponseStockProductLog>>(responseData);

                    // A body that deserializes to null, such as the JSON literal null, clears the
                    // grid with an empty list instead of binding null.
                    if (stockProductLogList != null) _stockProductLogList = stockProductLogList;
                    else _stockProductLogList = new List<ResponseStockProductLog>();

                    gcViewStock.DataSource = _stockProductLogList;

                    // Runs after binding so the ribbon shows the count of the rows just loaded.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, this.ls, gvViewStock);

                    string xmlFilePath = $"ViewStockProductLog\\{gvViewStock.Name}.xml";
                    // Runs after every rebind so the captions and hidden columns apply to the
                    // grid's current columns.
                    new GridLocalisation().RenameAndHideColumns(gvViewStock, columnCaptions, hiddenColumns, xmlFilePath);

                    // "g" is the general short date plus short time pattern of the current
                    // culture.
                    gvViewStock.Columns[_eventTimeColumn].DisplayFormat.FormatString = "g";

                    this.Cursor = Cursors.Default;
                    gvViewStock.HideLoadingPanel();
                }
                else
                {
                    // Only the error code from the parsed error detail is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewStock.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvViewStock.HideLoadingPanel();
                // The method name passed here labels where the error came from in the shown text.
                XtraMessageBox.Show((new ExceptionDeserializer(ls)).getCatchErrorDetail(ex, null, "getStockData"));
            }
        }

        /// <summary>
        /// Wired in the designer only to the three source-location boxes; pressing Enter there runs
        /// the same search as the filter button.
        /// </summary>
        private void SearchOnEnterKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Null arguments are fine because the click handler ignores both of them.
                confirmSQLFilterBtn_Click(null, null);
            }
        }

        /// <summary>
        /// Replaces designer captions with localised text and fills the column collections. It must
        /// run only once per form, since SetColumnCaptions uses Dictionary.Add and a second call
        /// would throw on a duplicate key.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewStockProductLog_FormTitle");

            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");

            groupFilterLocation.Caption = ls.GetString("ViewStockProductLog_groupFilterLocation");
            groupFilterProduct.Caption = ls.GetString("ViewStockProductLog_groupFilterProduct");

            lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");

            lblProductCode.Text = ls.GetString("ViewStockProductLog_lblProductCode");
            lblProductName.Text = ls.GetString("ViewStockProductLog_lblProductName");
            lblProductSerial.Text = ls.GetString("ViewStockProductLog_lblProductSerial");
            lblBarcode.Text = ls.GetString("ViewStockProductLog_lblBarcode");

            lblSourceLocationCodeFrom.Text = ls.GetString("ViewStockProductLog_lblSourceLocationCodeFrom");
            lblSourceLocationCodeTo.Text = ls.GetString("ViewStockProductLog_lblSourceLocationCodeTo");
            lblSourceLocationName.Text = ls.GetString("ViewStockProductLog_lblSourceLocationName");

            lblDestinationLocationCodeFrom.Text = ls.GetString("ViewStockProductLog_lblDestinationLocationCodeFrom");
            lblDestinationLocationCodeTo.Text = ls.GetString("ViewStockProductLog_lblDestinationLocationCodeTo");
            lblDestinationLocationName.Text = ls.GetString("ViewStockProductLog_lblDestinationLocationName");

            lblWarehouseCodeFrom.Text = ls.GetString("ViewStockProductLog_lblWarehouseCodeFrom");
            lblWarehouseCodeTo.Text = ls.GetString("ViewStockProductLog_lblWarehouseCodeTo");
            lblWarehouseName.Text = ls.GetString("ViewStockProductLog_lblWarehouseName");

            lblDestinationWarehouseCodeFrom.Text = ls.GetString("ViewStockProductLog_lblDestinationWarehouseCodeFrom");
            lblDestinationWarehouseCodeTo.Text = ls.GetString("ViewStockProductLog_lblDestinationWarehouseCodeTo");
            lblDestinationWarehouseName.Text = ls.GetString("ViewStockProductLog_lblDestinationWarehouseName");

            groupFilterGeneral.Caption = ls.GetString("ViewStockProductLog_groupFilterGeneral");
            groupFilterWarehouse.Caption = ls.GetString("ViewStockProductLog_groupFilterWarehouse");

            lblDateFrom.Text = ls.GetString("ViewStockProductLog_lblDateFrom");
            lblDateTo.Text = ls.GetString("ViewStockProductLog_lblDateTo");
            lblMoveType.Text = ls.GetString("ViewStockProductLog_lblMoveType");

            // Indices 0 to 4 follow the item order set in the designer: All, then values 1 to 4.
            rgMoveType.Properties.Items[0].Description = ls.GetString("ViewStockProductLog_rgMoveType_All");
            rgMoveType.Properties.Items[1].Description = ls.GetString("ViewStockProductLog_rgMoveType_Receive");
            rgMoveType.Properties.Items[2].Description = ls.GetString("ViewStockProductLog_rgMoveType_Issue");
            rgMoveType.Properties.Items[3].Description = ls.GetString("ViewStockProductLog_rgMoveType_LocationMove");
            rgMoveType.Properties.Items[4].Description = ls.GetString("ViewStockProductLog_rgMoveType_WarehouseMove");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Keys are upper-case field names of the response type, matched against grid columns by
        /// RenameAndHideColumns.
        /// </summary>
        void SetColumnCaptions()
        {
            this.columnCaptions.Add("PRODUCT_NAME", this.ls.GetString("ResponseStockProductLog_PRODUCT_NAME"));
            this.columnCaptions.Add("PRODUCT_CODE", this.ls.GetString("ResponseStockProductLog_PRODUCT_CODE"));
            this.columnCaptions.Add("UNIT_OF_MEASURE_SHORT_CODE", this.ls.GetString("ResponseStockProductLog_UNIT_OF_MEASURE_SHORT_CODE"));
            this.columnCaptions.Add("SOURCE_OLDAMOUNT", this.ls.GetString("ResponseStockProductLog_SOURCE_OLDAMOUNT"));
            this.columnCaptions.Add("SOURCE_NEWAMOUNT", this.ls.GetString("ResponseStockProductLog_SOURCE_NEWAMOUNT"));
            this.columnCaptions.Add("SOURCE_CHANGED_AMOUNT", this.ls.GetString("ResponseStockProductLog_SOURCE_CHANGED_AMOUNT"));
            this.columnCaptions.Add("SOURCE_LOCATION_BARCODE", this.ls.GetString("ResponseStockProductLog_SOURCE_LOCATION_BARCODE"));
            this.columnCaptions.Add("SOURCE_LOCATION_NAME", this.ls.GetString("ResponseStockProductLog_SOURCE_LOCATION_NAME"));
            this.columnCaptions.Add("DESTINATION_OLDAMOUNT", this.ls.GetString("ResponseStockProductLog_DESTINATION_OLDAMOUNT"));
            this.columnCaptions.Add("DESTINATION_NEWAMOUNT", this.ls.GetString("ResponseStockProductLog_DESTINATION_NEWAMOUNT"));
            this.columnCaptions.Add("DESTINATION_CHANGED_AMOUNT", this.ls.GetString("ResponseStockProductLog_DESTINATION_CHANGED_AMOUNT"));
            this.columnCaptions.Add("DESTINATION_LOCATION_BARCODE", this.ls.GetString("ResponseStockProductLog_DESTINATION_LOCATION_BARCODE"));
            this.columnCaptions.Add("SOURCE_LOCATION_ID", this.ls.GetString("ResponseStockProductLog_SOURCE_LOCATION_ID"));
            this.columnCaptions.Add("DESTINATION_LOCATION_ID", this.ls.GetString("ResponseStockProductLog_DESTINATION_LOCATION_ID"));
            this.columnCaptions.Add("SOURCE_WAREHOUSE_ID", this.ls.GetString("ResponseStockProductLog_SOURCE_WAREHOUSE_ID"));
            this.columnCaptions.Add("SOURCE_WAREHOUSE_NAME", this.ls.GetString("ResponseStockProductLog_SOURCE_WAREHOUSE_NAME"));
            this.columnCaptions.Add("SOURCE_WAREHOUSE_BARCODE", this.ls.GetString("ResponseStockProductLog_SOURCE_WAREHOUSE_BARCODE"));
            this.columnCaptions.Add("DESTINATION_WAREHOUSE_ID", this.ls.GetString("ResponseStockProductLog_DESTINATION_WAREHOUSE_ID"));
            this.columnCaptions.Add("DESTINATION_WAREHOUSE_NAME", this.ls.GetString("ResponseStockProductLog_DESTINATION_WAREHOUSE_NAME"));
            this.columnCaptions.Add("DESTINATION_WAREHOUSE_BARCODE", this.ls.GetString("ResponseStockProductLog_DESTINATION_WAREHOUSE_BARCODE"));
            this.columnCaptions.Add("DESTINATION_LOCATION_NAME", this.ls.GetString("ResponseStockProductLog_DESTINATION_LOCATION_NAME"));
            this.columnCaptions.Add("WORKER_NAME", this.ls.GetString("ResponseStockProductLog_WORKER_NAME"));
            this.columnCaptions.Add("WORKER_ID", this.ls.GetString("ResponseStockProductLog_WORKER_ID"));
            this.columnCaptions.Add("EVENT_TIME", this.ls.GetString("ResponseStockProductLog_EVENT_TIME"));
            this.columnCaptions.Add("SERIAL", this.ls.GetString("ResponseStockProductLog_SERIAL"));
            this.columnCaptions.Add("SERIAL_DUE_DATE", this.ls.GetString("ResponseStockProductLog_SERIAL_DUE_DATE"));
            this.columnCaptions.Add("PRODUCT_ID", this.ls.GetString("ResponseStockProductLog_PRODUCT_ID"));
            this.columnCaptions.Add("PRODUCT_DEFAULT_BARCODE", this.ls.GetString("ResponseStockProductLog_PRODUCT_DEFAULT_BARCODE"));
        }

        /// <summary>
        /// The ID columns also have captions, so they stay available in the layout while hidden.
        /// STOCK_ID is hidden without a caption.
        /// </summary>
        void SetHiddenColumns()
        {
            this.hiddenColumns.Add("STOCK_ID");
            this.hiddenColumns.Add("PRODUCT_ID");
            this.hiddenColumns.Add("DESTINATION_LOCATION_ID");
            this.hiddenColumns.Add("SOURCE_LOCATION_ID");
            this.hiddenColumns.Add("WORKER_ID");
            this.hiddenColumns.Add("DESTINATION_WAREHOUSE_ID");
            this.hiddenColumns.Add("SOURCE_WAREHOUSE_ID");
        }

        /// <summary>
        /// Resets the filters only and does not reload the grid; the dates are restored to the
        /// current-month default so the next search stays date-bounded.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(navBarFilter);
            SetDefaultFilterDates();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Above 1000 rows, only Yes continues; No and Cancel both abort the export.
            if (gvViewStock.DataRowCount > 1000)
            {
                DialogResult result = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (result != DialogResult.Yes) return;
            }
            // Name is the form's designer name, ViewStockProductLog.
            new GridExporter().ShowPreview(gcViewStock, gvViewStock, Name);
        }

        /// <summary>
        /// The ribbon comes from outside this form, so its count is set back to this grid's
        /// whenever this form becomes active.
        /// </summary>
        private void ViewStockProductLog_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, this.ls, gvViewStock);
        }

        private void rgMoveType_EditValueChanged(object sender, EventArgs e)
        {
            showHideFilterDestinationWarehouse();
        }

        /// <summary>
        /// Convert.ToInt16 turns the null "All" value into 0. So "All" and values 1 to 3 hide the
        /// destination panel and show the plain warehouse labels. Value 4 shows the panel and
        /// relabels the first panel as the source warehouse.
        /// </summary>
        private void showHideFilterDestinationWarehouse()
        {
            if (Convert.ToInt16(rgMoveType.EditValue) < 4)
            {
                panelControl6.Visible = false;
                lblWarehouseCodeFrom.Text = ls.GetString("ViewStockProductLog_lblWarehouseCodeFrom");
                lblWarehouseCodeTo.Text = ls.GetString("ViewStockProductLog_lblWarehouseCodeTo");
                lblWarehouseName.Text = ls.GetString("ViewStockProductLog_lblWarehouseName");
            }
            else
            {
                panelControl6.Visible = true;
                lblWarehouseCodeFrom.Text = ls.GetString("ViewStockProductLog_lblSourceWarehouseCodeFrom");
                lblWarehouseCodeTo.Text = ls.GetString("ViewStockProductLog_lblSourceWarehouseCodeTo");
                lblWarehouseName.Text = ls.GetString("ViewStockProductLog_lblSourceWarehouseName");
            }
        }

        /// <summary>
        /// Column filters are cleared before saving so values typed in the auto-filter row are not
        /// stored in the layout.
        /// </summary>
        private void ViewStockProductLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvViewStock.ClearColumnsFilter();
            new WMS.Manager.Common.SupportClasses.GridLocalisation().SaveGrid(gcViewStock, FormName, gcViewStock.Name + ".xml");
        }
    }
}
