/*
 * A modal DevExpress dialog that searches warehouses or locations through an HTTP API and lets the
 * user pick one grid row. The constructor arguments fix the mode. A non-null _productId queries
 * the product default location endpoint and returns WarehouseProductDefaultLocation rows.
 * Otherwise a _rootId queries location/search_v2 under that parent, and with neither set the
 * warehouse search endpoint is used. The Shown event and the Filter button both turn the filter
 * controls into a query string, fetch asynchronously and rebind the grid. Select, double-click or
 * Enter stores the chosen row and closes with OK, and the filter checkboxes write their state back
 * into the shared WmsSettings object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Navigation;

namespace WMS.Manager.Common
{
    public partial class SearchLocation : XtraForm
    {
        #region Declarations

        /// <summary>
        /// Used as the folder part of the grid layout file path (FormName\gvSearchLocation.xml) and
        /// passed to InitGrid and SaveGrid, so renaming it changes which stored layout is read and
        /// written.
        /// </summary>
        private const string FormName = "SearchLocation";
        private ApiService apiService = null;
        private string _itemText;
        /// <summary>
        /// When this has a value and _productId is null, the dialog queries location/search_v2 and
        /// sends this value as parentId.
        /// </summary>
        private int? _rootId;
        /// <summary>
        /// A non-null value switches every query, every bound list type, the column captions and
        /// the row cast on selection to WarehouseProductDefaultLocation; it is also sent as
        /// productId.
        /// </summary>
        private int? _productId;
        private string _productCode;
        private string _productSerialOrLot;
        /// <summary>
        /// Set just before the dialog closes with DialogResult.OK in location mode; the caller
        /// reads it after ShowDialog returns OK.
        /// </summary>
        public Location _selectedLocation { get; internal set; }
        /// <summary>
        /// The product mode counterpart of _selectedLocation, set just before closing with OK when
        /// _productId is non-null.
        /// </summary>
        public WarehouseProductDefaultLocation _selectedWarehouseProductDefaultLocation { get; internal set; }
        /// <summary>
        /// The caller's settings object; the checkbox handlers overwrite its string flags, so the
        /// chosen filters stay on this object after the dialog closes.
        /// </summary>
        private WmsSettings _settings = null;

        /// <summary>
        /// Filled once by SetHiddenColumns during construction and handed to GridLocalisation after
        /// every successful load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps data field names to localised captions; filled once during construction, which
        /// matters because Dictionary.Add throws on a repeated key.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        /// <summary>
        /// Holds the last Location result; it is replaced with an empty list when the response body
        /// deserialises to null.
        /// </summary>
        private List<Location> _warehouseList = null;
        private List<WarehouseProductDefaultLocation> _warehouseProductDefaultLocationList = null;
        /// <summary>
        /// Ensures the search box is focused and selected only after the first successful load, so
        /// later refreshes do not pull focus away from the grid.
        /// </summary>
        private bool firstLoad = true;
        private bool _warehouseOnly = false;
        #endregion

        #region Methods

        /// <summary>
        /// InitializeComponent must run first so the controls exist, and ls must be built before
        /// LocaliseFormControls and FillNumberOfRows, which both read localised strings.
        /// </summary>
        public SearchLocation(WmsSettings settings, string itemText = "", bool warehouseOnly = false, int? rootId = null, int? productId = null, string productCode = null, string productSerialOrLot = null)
        {
            InitializeComponent();
            this._settings = settings;
            ls = new LocalisedString(_settings.CInfo);

            _warehouseOnly = warehouseOnly;
            // Chooses between two localised title keys based on the warehouseOnly argument.
            if (_warehouseOnly)
            {
                this.Text = ls.GetString("SearchLocation_FormTitle_location");
            }
            else
            {
                this.Text = ls.GetString("SearchLocation_FormTitle_warehouse");
            }

            _productId = productId;
            // Requests are made relative to this service path, e.g. "location/warehouse/search"
            // plus the query string.
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");

            this._itemText = itemText;
            this._rootId = rootId;
            this._productCode = productCode;
            this._productSerialOrLot = productSerialOrLot;

            // The initial search text is selected so the user's first keystroke replaces it.
            teSearchLocation.Text = this._itemText;
            teSearchLocation.SelectAll();

            // Must run exactly once, because it fills columnCaptions and hiddenColumns with
            // Dictionary/List Add calls; it also runs before Shown, which needs the captions when
            // data arrives.
            LocaliseFormControls();

            if (!string.IsNullOrEmpty(_productCode))
            {
                beProductCode.Text = _productCode;
            }

            if (!string.IsNullOrEmpty(_productSerialOrLot))
            {
                txtProductSerialLot.Text = _productSerialOrLot;
            }

            // Must run before any query builder, because they all read
            // cbShowNumberOfRows.SelectedItem.
            FillNumberOfRows();
            ceEmptyLocationOnly.Checked = (!(this._settings.ShowOnlyEmptyLocation == null || this._settings.ShowOnlyEmptyLocation == "") ) ? true : false;
            ceLocationsWithStock.Checked = (!(this._settings.ShowLocationWithStock == null || this._settings.ShowLocationWithStock == "") ) ? true : false;
            ceFloorLocationOnly.Checked = (!(this._settings.ShowOnlyFloorLocation == null || this._settings.ShowOnlyFloorLocation == "")) ? true : false;
            ceHideWarehouses.Checked = (!(this._settings.HideWarehouse == null || this._settings.HideWarehouse == "")) ? true : false;

            // Default result, so Escape, the close box or any path that closes without a chosen
            // row reports Cancel to the caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Escape closes the dialog with the Cancel result set in the constructor; returning true
        /// stops further handling of the key.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Offers 1000, 5000 and a localised "show all" entry. The query builders compare the
        /// selected text with that same localised string to send rowCount -1, so the two must come
        /// from the same resource key.
        /// </summary>
        private void FillNumberOfRows()
        {
            var ct = cbShowNumberOfRows.Properties.Items;

            ct.BeginUpdate();

            try
            {
                ct.Add("1000");
                ct.Add("5000");
                ct.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                // EndUpdate in finally keeps the item list usable even if a GetString call throws
                // midway.
                ct.EndUpdate();
            }
            // Index 0 makes 1000 the default row limit for the first query run from Shown.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        private void teSearchLocationHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (_productId != null)
            {
                getWarehouseWithProductDefaultLocationData(ParseWarehouseDefaultLocationFilterQueryForUrl());
            }
            else if (_rootId.HasValue)
            {
                getLocationData(ParseLocationFilterQueryForUrl());
            }
            else
            {
                getWarehouseData(ParseFilterQueryForUrl());
            }
        }

        private async System.Threading.Tasks.Task teSearchLocationHead_KeyPressAsync(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (_productId != null)
                {
                    getWarehouseWithProductDefaultLocationData(ParseWarehouseDefaultLocationFilterQueryForUrl());
                }
                else if (_rootId.HasValue)
                {
                    getLocationData(ParseLocationFilterQueryForUrl());
                }
                else
                {
                    getWarehouseData(ParseFilterQueryForUrl());
                }
            }
        }

        /// <summary>
        /// Async void, so callers continue immediately and every failure must be handled here.
        /// Non-success responses show the server error code, and exceptions show a message,
        /// restoring the cursor and hiding the loading panel in both cases. On success the list
        /// replaces the grid source and the count label is updated. Captions and hidden columns are
        /// applied after binding, when the columns exist.
        /// </summary>
        private async void getWarehouseData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchLocation.ShowLoadingPanel();

                var response = await apiService.Client.GetAsync("location/warehouse/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    List<Location> warehouseList = JsonConvert.DeserializeObject<List<Location>>(responseData);
                    // A body of "null" yields a null list; an empty list is used instead so Count
                    // is 0 and the grid is cleared rather than left with old rows.
                    if (warehouseList != null)
                        _warehouseList = warehouseList;
                    else
                        _warehouseList = new List<Location>();

                    gcSearchLocation.DataSource = _warehouseList;

                    lblItemCount.Text = string.Format(ls.GetString("SearchLocation_lblDocumentCount"), _warehouseList.Count);

                    var xmlFilePath = FormName + "\\" + gvSearchLocation.Name + ".xml";

                    new GridLocalisation().RenameAndHideColumns(gvSearchLocation, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;
                    gvSearchLocation.HideLoadingPanel();

                    // Runs only once per dialog; see firstLoad.
                    if (firstLoad)
                    {
                        teSearchLocation.SelectAll();
                        teSearchLocation.Focus();
                        firstLoad = false;
                    }
                }
                else
                {
                    // The dialog shows only the eCode extracted from the response, not the
                    // response body.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchLocation.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchLocation.HideLoadingPanel();
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Same flow as getWarehouseData, but against the product default location endpoint and
        /// binding WarehouseProductDefaultLocation rows into _warehouseProductDefaultLocationList.
        /// </summary>
        private async void getWarehouseWithProductDefaultLocationData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchLocation.ShowLoadingPanel();

                var response = await apiService.Client.GetAsync("location/warehouse/product/default_location/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    List<WarehouseProductDefaultLocation> warehouseProductDefaultLocationList = JsonConvert.DeserializeObject<List<WarehouseProductDefaultLocation>>(responseData);
                    if (warehouseProductDefaultLocationList != null)
                        _warehouseProductDefaultLocationList = warehouseProductDefaultLocationList;
                    else
                        _warehouseProductDefaultLocationList = new List<WarehouseProductDefaultLocation>();

                    gcSearchLocation.DataSource = _warehouseProductDefaultLocationList;

                    lblItemCount.Text = string.Format(ls.GetString("SearchLocation_lblDocumentCount"), _warehouseProductDefaultLocationList.Count);

                    var xmlFilePath = FormName + "\\" + gvSearchLocation.Name + ".xml";

                    new GridLocalisation().RenameAndHideColumns(gvSearchLocation, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;
                    gvSearchLocation.HideLoadingPanel();

                    if (firstLoad)
                    {
                        teSearchLocation.SelectAll();
                        teSearchLocation.Focus();
                        firstLoad = false;
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchLocation.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchLocation.HideLoadingPanel();
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Same flow as getWarehouseData against location/search_v2, storing results in
        /// _warehouseList; unlike the other two loaders it changes only the cursor and never shows
        /// or hides the grid loading panel.
        /// </summary>
        private async void getLocationData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                var response = await apiService.Client.GetAsync("location/search_v2" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    List<Location> warehouseList = JsonConvert.DeserializeObject<List<Location>>(responseData);
                    if (warehouseList != null)
                        _warehouseList = warehouseList;
                    else
                        _warehouseList = new List<Location>();

                    gcSearchLocation.DataSource = _warehouseList;

                    lblItemCount.Text = string.Format(ls.GetString("SearchLocation_lblDocumentCount"), _warehouseList.Count);

                    var xmlFilePath = FormName + "\\" + gvSearchLocation.Name + ".xml";

                    new GridLocalisation().RenameAndHideColumns(gvSearchLocation, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;

                    if (firstLoad)
                    {
                        teSearchLocation.SelectAll();
                        teSearchLocation.Focus();
                        firstLoad = false;
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Builds the warehouse search query. Keys carry their own "=" and are joined by
        /// UriFriendly.getParameterString. Example: search text " A1 " with floor and
        /// hide-warehouses checked and 1000 selected gives searchText= A1, floorLocationOnly= 1,
        /// hideWarehouses= 1, rowCount= 1000. Only the search text is trimmed; product code and
        /// serial/lot go as typed.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(teSearchLocation.Text.Trim())) parameters.Add("searchText=", teSearchLocation.Text.Trim());

            // In warehouse-only mode the floor and hide-warehouses flags are never sent;
            // warehouseOnly=1 is sent instead.
            if (!_warehouseOnly)
            {
                if (ceFloorLocationOnly.Checked) parameters.Add("floorLocationOnly=", 1.ToString());

                if (ceHideWarehouses.Checked) parameters.Add("hideWarehouses=", 1.ToString());
                
            }
            else
            {
                parameters.Add("warehouseOnly=", 1.ToString());
            }

            if (!string.IsNullOrEmpty(beProductCode.Text)) parameters.Add("productCode=", beProductCode.Text);
            if (!string.IsNullOrEmpty(txtProductSerialLot.Text)) parameters.Add("serialOrLot=", txtProductSerialLot.Text);

            if (ceEmptyLocationOnly.Checked) parameters.Add("emptyStockOnly=", 1.ToString());

            if (ceLocationsWithStock.Checked) parameters.Add("locationWithStock=", 1.ToString());

            // The localised "show all" entry maps to -1; any other entry is sent as its text, e.g.
            // "5000".
            parameters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString().Equals(ls.GetString("FilterData_ShowAll")) ? "-1" : cbShowNumberOfRows.SelectedItem.ToString());

            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// Product mode query: productId is always sent. Product code, floor and hide-warehouses
        /// filters are not sent even when the controls hold values.
        /// </summary>
        private string ParseWarehouseDefaultLocationFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(teSearchLocation.Text.Trim())) parameters.Add("searchText=", teSearchLocation.Text.Trim());
            parameters.Add("productId=", _productId.ToString());
            if (!string.IsNullOrEmpty(txtProductSerialLot.Text)) parameters.Add("serialOrLot=", txtProductSerialLot.Text);
            if (ceEmptyLocationOnly.Checked) parameters.Add("emptyStockOnly=", 1.ToString());
            if (ceLocationsWithStock.Checked) parameters.Add("locationWithStock=", 1.ToString());

            parameters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString().Equals(ls.GetString("FilterData_ShowAll")) ? "-1" : cbShowNumberOfRows.SelectedItem.ToString());

            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// Produces parameters only when _rootId has a value; otherwise the dictionary stays empty.
        /// Callers use it only in that case, sending parentId plus every filter control, including
        /// hide-warehouses.
        /// </summary>
        private string ParseLocationFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            if (_rootId.HasValue)
            {
                if (_rootId != null) parameters.Add("parentId=", _rootId.ToString());
                if (!string.IsNullOrEmpty(teSearchLocation.Text.Trim())) parameters.Add("searchText=", teSearchLocation.Text.Trim());
                if (ceFloorLocationOnly.Checked) parameters.Add("floorLocationOnly=", 1.ToString());

                if (!string.IsNullOrEmpty(beProductCode.Text)) parameters.Add("productCode=", beProductCode.Text);
                if (!string.IsNullOrEmpty(txtProductSerialLot.Text)) parameters.Add("serialOrLot=", txtProductSerialLot.Text);

                if (ceEmptyLocationOnly.Checked) parameters.Add("emptyStockOnly=", 1.ToString());

                if (ceLocationsWithStock.Checked) parameters.Add("locationWithStock=", 1.ToString());

                if (ceHideWarehouses.Checked) parameters.Add("hideWarehouses=", 1.ToString());


                parameters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString().Equals(ls.GetString("FilterData_ShowAll")) ? "-1" : cbShowNumberOfRows.SelectedItem.ToString());

            }

            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// Reads the focused row, cast to the current mode's type. With an empty grid there is no
        /// focused row, both locals stay null, and the form stays open with no result set.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            WarehouseProductDefaultLocation warehouseProductDefaultLocationDataRow = null;
            Location searchLocationDataRow = null;

            if (_productId != null)
            {
                warehouseProductDefaultLocationDataRow = (WarehouseProductDefaultLocation)gvSearchLocation.GetFocusedRow();
            }
            else
            {
                searchLocationDataRow = (Location)gvSearchLocation.GetFocusedRow();
            }

            if (warehouseProductDefaultLocationDataRow != null)
            {
                _selectedWarehouseProductDefaultLocation = warehouseProductDefaultLocationDataRow;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else if (searchLocationDataRow != null)
            {
                _selectedLocation = searchLocationDataRow;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// Converts the screen mouse position into grid coordinates for a hit test, so
        /// double-clicks on headers, the empty area or the indicator are ignored; only a
        /// double-click on a data cell picks that row and closes with OK.
        /// </summary>
        private void gvSearchLocation_DoubleClick(object sender, EventArgs e)
        {
            Point pt = gcSearchLocation.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchLocation.CalcHitInfo(pt);

            if (info.InRowCell)
            {

                int rowHandle = info.RowHandle;
                // Also guards against a cell hit that has no valid row handle.
                if (rowHandle != GridControl.InvalidRowHandle) // Row
                {
                    if (_productId != null)
                    {
                        _selectedWarehouseProductDefaultLocation = (WarehouseProductDefaultLocation)gvSearchLocation.GetRow(rowHandle);
                    }
                    else
                    {
                        _selectedLocation = (Location)gvSearchLocation.GetRow(rowHandle);
                    }
                   
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Replaces the design-time captions with resource strings and shows the count label with 0
        /// until the first load formats the real count.
        /// </summary>
        private void LocaliseFormControls()
        {
            btnSelect.Text = ls.GetString("SearchLocation_btnSelect");
            lblItemCount.Text = String.Format(ls.GetString("SearchLocation_lblDocumentCount"), 0);
            ceFloorLocationOnly.Text = ls.GetString("SearchLocation_ceGroundLocationOnly");

            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");

            groupFilterLocation.Caption = ls.GetString("SearchLocation_groupFilterLocation");
            groupFilterProduct.Caption = ls.GetString("SearchLocation_groupFilterProduct");

            lblProductCode.Text = ls.GetString("SearchLocation_lblProductCode");
            lblProductSerialLot.Text = ls.GetString("SearchLocation_lblProductSerialLot");
            ceEmptyLocationOnly.Text = ls.GetString("SearchLocation_ceEmptyStockOnly");
            ceLocationsWithStock.Text = ls.GetString("SearchLocation_ceLocationsWithStock");

            lblLocation.Text = ls.GetString("SearchLocation_lblLocation");
            ceHideWarehouses.Text = ls.GetString("SearchLocation_ceHideWarehouses");

            // Fills the shared caption and hidden-column collections; see the note on the
            // constructor call about running once.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// The mode decides which ID-type columns get captions, and the same field, e.g.
        /// LOCATION_ID, gets a different resource key per mode. Only one branch runs, so
        /// LOCATION_ID is added once. The common keys below must not repeat anything added in
        /// either branch, or Dictionary.Add throws during construction.
        /// </summary>
        private void SetColumnCaptions()
        {
            if (_productId != null)
            {
                columnCaptions.Add("WAREHOUSE_ID", ls.GetString("COLUMN_Warehouse_ID"));
                columnCaptions.Add("ID_WAREHOUSE_TYPE", ls.GetString("COLUMN_Warehouse_TYPE"));
                columnCaptions.Add("ID_WAREHOUSE_STATUS", ls.GetString("Column_WAREHOUSE_STATUS"));

                columnCaptions.Add("LOCATION_ID", ls.GetString("COLUMN_Default_Location_ID"));
                columnCaptions.Add("ID_LOCATION_TYPE", ls.GetString("COLUMN_Default_Location_TYPE"));
                columnCaptions.Add("ID_LOCATION_STATUS", ls.GetString("COLUMN_Default_Location_STATUS"));
            }
            else
            {
                columnCaptions.Add("LOCATION_ID", ls.GetString("COLUMN_Default_Location_LOCATION_ID"));
                columnCaptions.Add("ID_LOCATION_TYPE", ls.GetString("COLUMN_Location_ID_LOACTION_TYPE"));
                columnCaptions.Add("ID_STATUS", ls.GetString("COLUMN_Location_ID_STATUS"));
            }

            // These captions are registered in both modes; fields missing from the bound row type
            // simply have no matching column.
            columnCaptions.Add("CODE", ls.GetString("COLUMN_Location_CODE"));
            columnCaptions.Add("NAME", ls.GetString("COLUMN_Location_NAME"));
            columnCaptions.Add("BARCODE", ls.GetString("COLUMN_Location_BARCODE"));
            columnCaptions.Add("ALTERNATE_CODE", ls.GetString("COLUMN_Location_ALTERNATE_CODE"));
            columnCaptions.Add("HIERARCHYID", ls.GetString("COLUMN_Location_HIERARCHYID"));
            columnCaptions.Add("PARENT_LOCATION_ID", ls.GetString("COLUMN_Location_PARENT_LOCATION_ID"));
            columnCaptions.Add("SYNC_WITH_ERP", ls.GetString("COLUMN_Location_SYNC_WITH_ERP"));
            columnCaptions.Add("WEIGHT", ls.GetString("COLUMN_Location_WEIGHT"));

            columnCaptions.Add("WAREHOUSE_CODE", ls.GetString("Column_WAREHOUSE_CODE"));
            columnCaptions.Add("WAREHOUSE_NAME", ls.GetString("Column_WAREHOUSE_NAME"));
            columnCaptions.Add("WAREHOUSE_BARCODE", ls.GetString("COLUMN_Warehouse_BARCODE"));
            columnCaptions.Add("WAREHOUSE_ALTERNATE_CODE", ls.GetString("COLUMN_Warehouse_ALTERNATE_CODE"));
            columnCaptions.Add("WAREHOUSE_WEIGHT", ls.GetString("COLUMN_Warehouse_WEIGHT"));
            columnCaptions.Add("WAREHOUSE_SYNC_WITH_ERP", ls.GetString("COLUMN_Warehouse_SYNC_WITH_ERP"));

            columnCaptions.Add("LOCATION_CODE", ls.GetString("COLUMN_Default_Location_CODE"));
            columnCaptions.Add("LOCATION_NAME", ls.GetString("COLUMN_Default_Location_NAME"));
            columnCaptions.Add("LOCATION_BARCODE", ls.GetString("COLUMN_Default_Location_BARCODE"));
            columnCaptions.Add("LOCATION_ALTERNATE_CODE", ls.GetString("COLUMN_Default_Location_ALTERNATE_CODE"));
           
            columnCaptions.Add("LOCATION_WEIGHT", ls.GetString("COLUMN_Default_Location_WEIGHT"));
          
            columnCaptions.Add("LOCATION_SYNC_WITH_ERP", ls.GetString("COLUMN_Default_Location_SYNC_WITH_ERP"));
            columnCaptions.Add("BLOCKADE", ls.GetString("COLUMN_Default_Location_BLOCKADE"));
            columnCaptions.Add("ID_LOCATION_SOURCE_WAREHOUSE", ls.GetString("COLUMN_Default_Location_ID_LOCATION_SOURCE_WAREHOUSE"));
            columnCaptions.Add("ID_LOCATION_ROOT_SOURCE_WAREHOUSE", ls.GetString("COLUMN_Default_Location_ID_LOCATION_ROOT_SOURCE_WAREHOUSE"));
           
            columnCaptions.Add("GROUP_ID", ls.GetString("COLUMN_Default_Location_GROUP_ID"));
            columnCaptions.Add("GROUP_NAME", ls.GetString("COLUMN_Default_Location_GROUP_NAME"));

            columnCaptions.Add("PRODUCT_CODE", ls.GetString("Column_PRODUCT_CODE"));
            columnCaptions.Add("STOCK_AMOUNT", ls.GetString("column_STOCK_AMOUNT"));
            columnCaptions.Add("USAGE_TYPE", ls.GetString("Column_USAGE_TYPE"));
            
        }

        /// <summary>
        /// Field names listed here are hidden by GridLocalisation after each load; visible columns
        /// are whatever remains, such as CODE, NAME and BARCODE.
        /// </summary>
        private void SetHiddenColumns()
        {

            hiddenColumns.Add("HIERARCHYID");
            hiddenColumns.Add("WEIGHT");
            hiddenColumns.Add("ID_LOCATION_TYPE");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("PARENT_LOCATION_ID");
            hiddenColumns.Add("ALTERNATE_CODE");
            hiddenColumns.Add("SYNC_WITH_ERP");

            hiddenColumns.Add("WAREHOUSE_ID");
            hiddenColumns.Add("WAREHOUSE_BARCODE");
            hiddenColumns.Add("WAREHOUSE_ALTERNATE_CODE");
            hiddenColumns.Add("WAREHOUSE_WEIGHT");
            hiddenColumns.Add("ID_WAREHOUSE_TYPE");
            hiddenColumns.Add("ID_WAREHOUSE_STATUS");
            hiddenColumns.Add("WAREHOUSE_SYNC_WITH_ERP");

            hiddenColumns.Add("LOCATION_ID");
            hiddenColumns.Add("LOCATION_BARCODE");
            hiddenColumns.Add("LOCATION_ALTERNATE_CODE");
            hiddenColumns.Add("LOCATION_WEIGHT");
            hiddenColumns.Add("ID_LOCATION_TYPE");
            hiddenColumns.Add("ID_LOCATION_STATUS");
            hiddenColumns.Add("LOCATION_SYNC_WITH_ERP");

            hiddenColumns.Add("BLOCKADE");
            hiddenColumns.Add("ID_LOCATION_SOURCE_WAREHOUSE");
            hiddenColumns.Add("ID_LOCATION_ROOT_SOURCE_WAREHOUSE");
            hiddenColumns.Add("GROUP_ID");


            hiddenColumns.Add("PRODUCT_CODE");
            hiddenColumns.Add("STOCK_AMOUNT");
            hiddenColumns.Add("USAGE_TYPE");
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
                var xmlFilePath = FormName + "\\" + gridView.Name + ".xml";

                new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);

        }

        /// <summary>
        /// Runs on every close path, including after a selection. Column filters are cleared first,
        /// so whatever SaveGrid records is taken from an unfiltered view, and the layout is written
        /// to the same file that Shown loads.
        /// </summary>
        private void SearchLocation_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvSearchLocation.ClearColumnsFilter();

            new GridLocalisation().SaveGrid(gcSearchLocation, FormName, gcSearchLocation.Name + ".xml");
        }

        /// <summary>
        /// Enter in the grid selects a row only when exactly one row is selected; with no rows the
        /// array is empty and the key goes to the grid as usual. Marking the key handled keeps the
        /// grid from acting on it after the form starts closing.
        /// </summary>
        private void gcSearchLocation_ProcessGridKey(object sender, KeyEventArgs e)
        {
            var grid = sender as DevExpress.XtraGrid.GridControl;

            if (grid == null || grid.FocusedView == null)
                return;

            var view = grid.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;

            if (e.KeyData == Keys.Return)
            {
                if (view.GetSelectedRows().Length == 1)
                {
                    if (_productId != null)
                    {
                        _selectedWarehouseProductDefaultLocation = (WarehouseProductDefaultLocation)gvSearchLocation.GetRow(view.GetSelectedRows()[0]);
                    }
                    else
                    {
                        _selectedLocation = (Location)gvSearchLocation.GetRow(view.GetSelectedRows()[0]);
                    }
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    e.Handled = true;
                    this.Close();
                }
            }

        }

        #endregion

        private void SearchLocation_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the filter panel and each filter control explicitly. Unchecking fires the
        /// CheckedChanged handlers, which null the matching settings flags, so the cleared state
        /// carries over. The grid keeps its current rows until Filter is pressed.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(navBarFilter);
            teSearchLocation.Text = "";
            beProductCode.Text = "";
            txtProductSerialLot.Text = "";
            ceEmptyLocationOnly.Checked = false;
            ceFloorLocationOnly.Checked = false;
            ceHideWarehouses.Checked = false;
            ceLocationsWithStock.Checked= false;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Views with more than 1000 data rows ask for confirmation first; only Yes continues,
            // while No and Cancel both abort the export.
            if (gvSearchLocation.DataRowCount > 1000)
            {
                DialogResult tooManyRowsResult = DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);

                if (tooManyRowsResult != DialogResult.Yes)
                    return;
            }

            new GridExporter().ShowPreview(gcSearchLocation, gvSearchLocation, this.Name);
        }

        /// <summary>
        /// Uses the same mode dispatch as Shown. As the form's AcceptButton, it also runs when
        /// Enter is pressed outside the grid.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (_productId != null)
            {
                getWarehouseWithProductDefaultLocationData(ParseWarehouseDefaultLocationFilterQueryForUrl());
            }
            else if (_rootId.HasValue)
            {
                getLocationData(ParseLocationFilterQueryForUrl());
            }
            else
            {
                getWarehouseData(ParseFilterQueryForUrl());
            }
        }

        /// <summary>
        /// Keeps "with stock" and "empty only" mutually exclusive. Unchecking the other box fires
        /// its handler, which nulls its settings flag, so the settings never hold both.
        /// </summary>
        private void ceLocationsWithStock_CheckedChanged(object sender, EventArgs e)
        {
            if (ceLocationsWithStock.Checked)
            {
                _settings.ShowLocationWithStock = "true";
                ceEmptyLocationOnly.Checked = false;
            }
            else
            {
                _settings.ShowLocationWithStock = null;
            }
        }

        /// <summary>
        /// The mirror of ceLocationsWithStock_CheckedChanged: checking this box clears the
        /// with-stock box and flag.
        /// </summary>
        private void ceEmptyLocationOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (ceEmptyLocationOnly.Checked)
            {
                _settings.ShowOnlyEmptyLocation = "true";
                ceLocationsWithStock.Checked = false;
            }
            else
            {
                _settings.ShowOnlyEmptyLocation = null;
            }
        }

        /// <summary>
        /// Opens the product search modally and, on OK, copies the chosen product's code. The
        /// serial/lot box is read-only and set only from the constructor, so it is cleared to avoid
        /// sending an earlier product's value with the new code. The using block disposes the child
        /// form after it closes.
        /// </summary>
        private void beProductCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (var searchProduct = new SearchProduct(this._settings))
            {

                if (searchProduct.ShowDialog(this) == DialogResult.OK)
                {
                    var product = searchProduct._selectedProduct;
                    beProductCode.Text = product.code;
                    txtProductSerialLot.Text = "";
                }
            }

        }

        /// <summary>
        /// Persists the floor-only choice as "true" or null on the shared settings, the form the
        /// constructor reads back.
        /// </summary>
        private void ceFloorLocationOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (ceFloorLocationOnly.Checked)
            {
                _settings.ShowOnlyFloorLocation = "true";
               
            }
            else
            {
                _settings.ShowOnlyFloorLocation = null;
            }
        }

        /// <summary>
        /// Persists the hide-warehouses choice the same way, as "true" or null.
        /// </summary>
        private void ceHideWarehouses_CheckedChanged(object sender, EventArgs e)
        {
            if (ceHideWarehouses.Checked)
            {
                _settings.HideWarehouse = "true";

            }
            else
            {
                _settings.HideWarehouse = null;
            }
        }

        /// <summary>
        /// Runs once the form is visible, so the loading panel appears over a shown grid. In each
        /// mode an empty list of that mode's row type is bound first, so the grid has that type's
        /// columns when InitGrid loads the saved layout. Only then does the first query start,
        /// using the filters the constructor restored.
        /// </summary>
        private void SearchLocation_Shown(object sender, EventArgs e)
        {

            if (_productId != null)
            {
                gcSearchLocation.DataSource = new List<WarehouseProductDefaultLocation>();

                new GridLocalisation().InitGrid(gcSearchLocation, FormName, gcSearchLocation.Name + ".xml");

                getWarehouseWithProductDefaultLocationData(ParseWarehouseDefaultLocationFilterQueryForUrl());
            }
            else if (_rootId.HasValue)
            {
                gcSearchLocation.DataSource = new List<Location>();

                new GridLocalisation().InitGrid(gcSearchLocation, FormName, gcSearchLocation.Name + ".xml");

                getLocationData(ParseLocationFilterQueryForUrl());
            }
            else
            {
                gcSearchLocation.DataSource = new List<Location>();

                new GridLocalisation().InitGrid(gcSearchLocation, FormName, gcSearchLocation.Name + ".xml");

                getWarehouseData(ParseFilterQueryForUrl());
            }

        }
    }
}
