/*
 * Searches warehouse stock through a web API by product, serial number and warehouse, shows the
 * matches in a read-only grid, and returns the row the user picks through _selectedStock before
 * closing. The constructor fills the localised caption and hidden-column lists, builds the API
 * client, pre-fills the serial box and runs the first search. Pressing Enter or the search button
 * reruns getStockData with the current text, which binds the deserialised list to the grid and
 * then renames and hides columns. The select button or a double-click on a cell stores the row and
 * closes the form.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Response;
using System.Net.Http;
using DevExpress.XtraGrid.Localization;

namespace WMS.Manager.Documents
{
    public partial class SearchStock : XtraForm
    {
        #region declarations

        /// <summary>
        /// Serves as the form key for grid setup and as the folder part of the layout path built in
        /// RenameAndHideColumns.
        /// </summary>
        private const string FormName = "SearchStock";
        /// <summary>
        /// Re-read from the text box at the start of every search and sent as the productSerial
        /// query value.
        /// </summary>
        private string _serialNumber;
        /// <summary>
        /// Fixed at construction and sent unchanged with every search, as is the warehouse id
        /// below.
        /// </summary>
        private int _product_id;
        private int _warehouse_id;

        #endregion

        /// <summary>
        /// Set only by the select button or a cell double-click, just before Close. It stays null
        /// if the form is closed any other way, so callers should check it after the dialog
        /// returns.
        /// </summary>
        public ResponseStock _selectedStock { get; internal set; }

        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps data field names to localised captions. Dictionary.Add throws on a repeated key, so
        /// SetColumnCaptions must run only once, which the constructor ensures.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        /// <summary>
        /// Replaced on each successful search and bound directly as the grid's data source.
        /// </summary>
        private List<ResponseStock> _stockList = null;

        #region Form initialisation

        /// <summary>
        /// Order matters here: ls must exist before LocaliseFormControls, and the caption and
        /// hidden lists must be filled before getStockData applies them once data arrives.
        /// </summary>
        public SearchStock(WmsSettings settings, string serialNumber, int productId, int warehouseId)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();

            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");

            teSearchSerialNumber.Text = serialNumber;
            // The pre-filled serial number becomes the query for the first search.
            _serialNumber = teSearchSerialNumber.Text;

            teSearchSerialNumber.SelectAll();

            // Load data
            _product_id = productId;
            _warehouse_id = warehouseId;
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcSearchStock, FormName, gcSearchStock.Name + ".xml");
            // getStockData is async void, so the constructor does not wait for it. The grid fills
            // once the response arrives, which may be after the form is shown.
            getStockData();
        }

        #endregion

        #region Events

        /// <summary>
        /// The search button reruns the query with whatever is currently in the text box.
        /// </summary>
        private void teSearchDocumentHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            getStockData();
        }

        private void teSearchDocumentHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)(e.KeyChar) == 13)
            {
                this.getStockData();
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Every path, whether success, HTTP error or exception, restores the default cursor and
        /// hides the loading panel. Exceptions are caught here because an async void method cannot
        /// pass them to its caller.
        /// </summary>
        private async void getStockData()
        {
            try
            {
                _serialNumber = teSearchSerialNumber.Text;

                this.Cursor = Cursors.AppStarting;
                gvSearchStock.ShowLoadingPanel();
                // For example, productId 5, serial ABC and warehouse 2 give
                // "stock/search?productId=5&productSerial=ABC&warehouseId=2", relative to the base
                // address the ApiService was built with.
                HttpResponseMessage response = await apiService.Client.GetAsync("stock/search?"
                                                                                                + "productId=" + _product_id.ToString()
                                                                                                + "&productSerial=" + _serialNumber
                                                                                                + $"&warehouseId={_warehouse_id}");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseStockList responseStockList = JsonConvert.DeserializeObject<ResponseStockList>(responseData);

                    // A body that deserialises to null becomes an empty list, so the Count below
                    // and the grid binding still work and the label shows zero.
                    if (responseStockList != null)
                        _stockList = responseStockList.StockList;
                    else
                        _stockList = new List<ResponseStock>();

                    gcSearchStock.DataSource = _stockList;
                    // The localised text is used as a format string with the row count as argument
                    // 0, so three matches put "3" into its placeholder.
                    lblSerialNumberCount.Text = ls.GetString("SearchSerialNumber_lblSerialCount");
                    lblSerialNumberCount.Text = string.Format(lblSerialNumberCount.Text, _stockList.Count.ToString());


                    // Runs after binding so it acts on the columns produced by the bound list.
                    RenameAndHideColumns(gvSearchStock, columnCaptions, hiddenColumns);

                    this.Cursor = Cursors.Default;
                    gvSearchStock.HideLoadingPanel();
                }
                else
                {
                    // For a non-success status the error detail is extracted from the response,
                    // and only its eCode is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchStock.HideLoadingPanel();
                }
            }
            catch (Exception e)
            {
                // Also covers failures in reading or deserialising the body; "getDocumentData" is
                // passed as the context label for the error text.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getDocumentData"));
                this.Cursor = Cursors.Default;
                gvSearchStock.HideLoadingPanel();
            }
        }


        #endregion

        #region layoutLocalisation

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchSerialNumber_FormTitle");
            btnSelect.Text = ls.GetString("SearchSerialNumber_btnSelect");
            // Shows the raw template before any search completes; getStockData later replaces it
            // with the formatted count.
            lblSerialNumberCount.Text = ls.GetString("SearchSerialNumber_lblSerialCount");      
            this.SetColumnCaptions();
            this.SetHiddenColumns();
        }      

        private void SetColumnCaptions()
        {
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("ResponseStock_PRODUCT_NAME"));
            columnCaptions.Add("PRODUCT_CODE", ls.GetString("ResponseStock_PRODUCT_CODE"));
            columnCaptions.Add("LOCATION_NAME", ls.GetString("ResponseStock_LOCATION_NAME"));
            columnCaptions.Add("LOCATION_BARCODE", ls.GetString("ResponseStock_LOCATION_BARCODE"));
            columnCaptions.Add("AMOUNT", ls.GetString("ResponseStock_AMOUNT"));
            columnCaptions.Add("SERIAL", ls.GetString("ResponseStock_SERIAL"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("ResponseStock_SERIAL_DUE_DATE"));
            columnCaptions.Add("PRODUCT_TYPE_ID", ls.GetString("ResponseStock_PRODUCT_TYPE_ID"));
            columnCaptions.Add("PRODUCT_STATUS", ls.GetString("ResponseStock_PRODUCT_STATUS"));
            columnCaptions.Add("PRODUCTCATEGORY1", ls.GetString("ResponseStock_PRODUCTCATEGORY1"));
            columnCaptions.Add("PRODUCTCATEGORY2", ls.GetString("ResponseStock_PRODUCTCATEGORY2"));
            columnCaptions.Add("DUE_DATE_PERCENTAGE", ls.GetString("ResponseStock_DUE_DATE_PERCENTAGE"));
            columnCaptions.Add("LOCATION_ID", ls.GetString("ResponseStock_LOCATION_ID"));
            columnCaptions.Add("PRODUCT_ID", ls.GetString("ResponseStock_PRODUCT_ID"));
            columnCaptions.Add("STOCK_ID", ls.GetString("ResponseStock_STOCK_ID"));
            columnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("ResponseStock_PRODUCT_DEFAULT_BARCODE"));
            columnCaptions.Add("WAREHOUSE_CODE", ls.GetString("ResponseStock_WAREHOUSE_CODE"));
            columnCaptions.Add("WAREHOUSE_NAME", ls.GetString("ResponseStock_WAREHOUSE_NAME"));
            columnCaptions.Add("MEASUREMENT_UNIT", ls.GetString("ResponseStock_MEASUREMENT_UNIT"));
            columnCaptions.Add("PRODUCT_AMOUNT_IN_PACK", ls.GetString("ResponseStock_PRODUCT_AMOUNT_IN_PACK"));
            columnCaptions.Add("PRODUCT_AMOUNT_IN_PACK2", ls.GetString("ResponseStock_PRODUCT_AMOUNT_IN_PACK2"));
            columnCaptions.Add("AMOUNT_IN_PACK", ls.GetString("ResponseStock_AMOUNT_IN_PACK"));
            columnCaptions.Add("AMOUNT_IN_PACK2", ls.GetString("ResponseStock_AMOUNT_IN_PACK2"));
            columnCaptions.Add("DO_NOT_PRINT_BY_DEFAULT", ls.GetString("ResponseStock_DO_NOT_PRINT_BY_DEFAULT"));
            columnCaptions.Add("USAGE_TYPE", ls.GetString("Column_USAGE_TYPE"));

        }

        private void SetHiddenColumns()
        {
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("PRODUCT_NAME");
            hiddenColumns.Add("PRODUCT_CODE");
            hiddenColumns.Add("ID");
            hiddenColumns.Add("STOCK_ID");
            hiddenColumns.Add("LOCATION_ID");
            hiddenColumns.Add("PRODUCT_TYPE_ID");
            hiddenColumns.Add("PRODUCTCATEGORY1");
            hiddenColumns.Add("PRODUCTCATEGORY2");
            hiddenColumns.Add("PRODUCT_DEFAULT_BARCODE");
            hiddenColumns.Add("WAREHOUSE_CODE");
            hiddenColumns.Add("WAREHOUSE_NAME");
            hiddenColumns.Add("PRODUCT_STATUS");
            hiddenColumns.Add("PRODUCT_DEFAULT_BARCODE");
            hiddenColumns.Add("AMOUNT_IN_PACK");
            hiddenColumns.Add("AMOUNT_IN_PACK2");
            hiddenColumns.Add("DO_NOT_PRINT_BY_DEFAULT");
            hiddenColumns.Add("USAGE_TYPE");
            hiddenColumns.Add("DUE_DATE_PERCENTAGE");
        }

        /// <summary>
        /// The layout path is the form name and the view name joined, for example
        /// "SearchStock\gvSearchStock.xml".
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string path = FormName + "\\" + gridView.Name + ".xml";

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, path);           
        }


        #endregion

        private void SearchSerialNumber_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including right after a selection, so _selectedStock is already
            // set by the time this fires.
            gvSearchStock.ClearColumnsFilter();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Cell multi-select still leaves a single focused row, so only that row is
                // returned. When nothing is focused, for example after an empty search, the form
                // stays open.
                ResponseStock newSelRow = (ResponseStock)gvSearchStock.GetFocusedRow();
                if (newSelRow != null)
                {
                    _selectedStock = newSelRow;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnSelect_Click"));
                this.Cursor = Cursors.Default;

            }
        }   

        private void SearchSerialNumber_Load(object sender, EventArgs e)
        {
            // Selects the pre-filled serial number on load so that typing replaces it instead of
            // appending to it.
            teSearchSerialNumber.SelectAll();
        }

        private void gvSearchSerialNumber_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick carries no position, so the current mouse position is converted to grid
            // coordinates and hit-tested. Only double-clicks on a data cell select a row; headers
            // and empty space are ignored.
            Point pt = gcSearchStock.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchStock.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int iRowHandle = info.RowHandle;

                if (iRowHandle != GridControl.InvalidRowHandle)
                {
                    // Reads the row object behind the clicked handle, the same ResponseStock type
                    // the select button takes from the focused row.
                    _selectedStock = (ResponseStock)gvSearchStock.GetRow(iRowHandle);
                    this.Close();
                }
            }
        }

        private void teSearchSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character code 13 is Enter, which starts the same search as the search button.
            if ((int)(e.KeyChar) == 13)
            {
                this.getStockData();
            }
        }
    }
}
