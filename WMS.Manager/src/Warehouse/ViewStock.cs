/*
 * Shows warehouse stock in a grid, filtered by the product, location, category and status fields
 * in the left panel, and offers per-row actions through the grid's context menu. The constructor
 * sets up three API clients, localises the controls and fills the combos. It then applies an
 * optional starting location before InitGrid runs the first search. Every search turns the filter
 * controls into a query string in ParseFilterQueryForUrl, fetches stock/search, stores the reply
 * in _stockList and binds it to the grid. The date, serial and amount actions post to the server
 * and, on a true reply, change the matching rows of _stockList in place and refresh the grid
 * without a new query. The printer list is fetched alongside each search and feeds the print
 * submenu, whose numbered captions are parsed back into printer ids.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Warehouse
{
    public partial class ViewStock : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key under which GridLocalisation restores the grid layout in InitGrid and saves it on
        /// closing, together with the grid name.
        /// </summary>
        private const string FormName = "ViewStock";

        /// <summary>
        /// Client for the warehouse service: stock search, serial and due date updates, warehouse
        /// layouts and location lookups.
        /// </summary>
        private ApiService apiService = null;
        /// <summary>
        /// Client for the master data service: the product type list and stock amount changes.
        /// </summary>
        private ApiService apiServiceMasterData = null;
        /// <summary>
        /// Client for the general manager service: the printer list and label printing.
        /// </summary>
        private ApiService apiServiceManager = null;

        /// <summary>
        /// Declared here next to the form's own fields; the context menu looks up its icons in this
        /// collection by key.
        /// </summary>
        private DevExpress.Utils.ImageCollection navbarImageCollection;
        private DevExpress.Utils.ImageCollection navbarImageCollectionLarge;
        private WmsSettings _settings = null;
        /// <summary>
        /// Rows currently bound to the grid. Each search replaces the list, and the date, serial
        /// and amount updates change its items in place so the grid only needs a refresh.
        /// </summary>
        private List<ResponseStock> _stockList = null;
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Built in the constructor before anything else, because localising controls, filling the
        /// combos and every error message read it.
        /// </summary>
        private LocalisedString ls = null;
        /// <summary>
        /// Field names hidden in the grid, and below them field names mapped to localised captions.
        /// Both are filled once in LocaliseFormControls and handed to GridLocalisation after each
        /// load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private Dictionary<string, string> productTypesCaptions = null;
        /// <summary>
        /// Printers from the latest printer/list reply. It is null until the first reply arrives,
        /// and while it is null the print submenu has no entries.
        /// </summary>
        private List<Printer> printerList = null;

        public ViewStock(WmsSettings settings, RibbonControl ribbonControl, Location filterLocation)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;

            // Created before InitializeComponent's followers run, since LocaliseFormControls and
            // FillControls both read ls.
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            // The clients must exist before FillControls, because FillProductTypes calls the
            // master data service right away.
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            FillControls();
            // A starting location pre-fills the filters before InitGrid runs the first search, so
            // that search is already narrowed. A code goes into the from-location field, and only
            // when there is no code is the alternate code used as the product default location.
            if (filterLocation != null)
            {
                if (!string.IsNullOrWhiteSpace(filterLocation.code))
                {
                    txtLocationCodeFrom.Text = filterLocation.code;
                }
                else if (!string.IsNullOrWhiteSpace(filterLocation.alternate_code))
                {
                    beProductDefaultLocation.Text = filterLocation.alternate_code;
                }

                if (!string.IsNullOrWhiteSpace(filterLocation.name))
                {
                    // Only location_id is set on the Tag, because ParseFilterQueryForUrl reads
                    // nothing else from it when sending warehouseId; the name is just the visible
                    // text.
                    txtWarehouseCode.Tag = new Location() { location_id = filterLocation.location_id };
                    txtWarehouseCode.Text = filterLocation.name;
                }
            }
            InitGrid();
        }

        private void FillControls()
        {
            // FillProductTypes is async void, so it returns at its first await and the combo is
            // filled later, while FillNumberOfRows completes before the constructor goes on.
            FillProductTypes();
            FillNumberOfRows();
        }

        private void FillNumberOfRows()
        {
            // BeginUpdate and EndUpdate batch the three additions, and the finally ends the update
            // even if an add throws.
            cbShowNumberOfRows.Properties.Items.BeginUpdate();
            try
            {
                cbShowNumberOfRows.Properties.Items.Add("1000");
                cbShowNumberOfRows.Properties.Items.Add("5000");
                // The show-all entry must stay last, because ParseFilterQueryForUrl treats the
                // last index as meaning no row limit.
                cbShowNumberOfRows.Properties.Items.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                cbShowNumberOfRows.Properties.Items.EndUpdate();
            }
            // With index 0 selected by default, the first search from InitGrid already sends
            // rowCount=1000.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        private async void FillProductTypes()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                // Get response
                HttpResponseMessage response = await apiServiceMasterData.Client.GetAsync("product/product_type_list");

                // The items are cleared and the All entry is added only after the reply arrives,
                // also for an error reply. The All entry's Id of -1 is what ParseFilterQueryForUrl
                // skips.
                cbProductType.Properties.Items.Clear();
                cbProductType.Properties.Items.Add(new ProductType { Id = -1, LocalisedName = ls.GetString("ProductType_All") });

                if (response.IsSuccessStatusCode)
                {
                    // Get content
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ProductType> productTypeList = JsonConvert.DeserializeObject<List<ProductType>>(responseData);
                    if (productTypeList != null)
                    {
                        productTypesCaptions = new Dictionary<string, string>();

                        //Translate product types
                        for (int i = 0; i < productTypeList.Count; i++)
                        {
                            // The display name comes from a resource key built from the short
                            // code; a short code X looks up ProductType_X.
                            productTypeList[i].LocalisedName = ls.GetString("ProductType_" + productTypeList[i].Short_code);
                            // Dictionary.Add throws on a repeated short code. That exception lands
                            // in the catch below, and then none of the fetched types are added to
                            // the combo, leaving only All.
                            productTypesCaptions.Add(productTypeList[i].Short_code, productTypeList[i].LocalisedName);
                        }

                        // The combo holds ProductType objects, which ParseFilterQueryForUrl casts
                        // back to read their Id.
                        cbProductType.Properties.Items.AddRange(productTypeList);
                    }
                    this.Cursor = Cursors.Default;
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
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "FillProductTypes"));
            }
        }

        private void InitGrid()
        {
            // An empty list is bound first so the grid has columns from ResponseStock before the
            // saved layout is restored and before SetGridFormatRulles looks up its column.
            gcViewStock.DataSource = new List<ResponseStock>();
            GridLocalisation gl = new GridLocalisation();
            gl.InitGrid(gcViewStock, FormName, gcViewStock.Name + ".xml");

            SetGridFormatRulles();

            // getStockData and getPrintersAsync are async void and are not awaited, so both
            // requests run at the same time and either may finish first; both set and reset the
            // cursor.
            getStockData(ParseFilterQueryForUrl());
            getPrintersAsync();
        }

        private void SetGridFormatRulles()
        {
            // Adds an icon set to the Due_date_percentage column. With the thresholds below, a
            // value of 45 gets the first icon and 10 gets the second, since it is at least 1 but
            // under 30. A value of 0 or any negative value gets the third, whose int.MinValue
            // bound catches everything that is left.
            GridFormatRule gridFormatRule = new GridFormatRule();
            gridFormatRule.Column = gvViewStock.Columns["Due_date_percentage"];

            FormatConditionRuleIconSet iconSetRule = new FormatConditionRuleIconSet();
            iconSetRule.IconSet = new FormatConditionIconSet();
            iconSetRule.IconSet.ValueType = FormatConditionValueType.Automatic;

            FormatConditionIconSetIcon icon1 = new FormatConditionIconSetIcon();
            icon1.PredefinedName = "Symbols3_1.png";
            icon1.Value = 30;
            icon1.ValueComparison = FormatConditionComparisonType.GreaterOrEqual;

            iconSetRule.IconSet.Icons.Add(icon1);

            FormatConditionIconSetIcon icon2 = new FormatConditionIconSetIcon();
            icon2.PredefinedName = "Symbols3_2.png";
            icon2.Value = 1;
            icon2.ValueComparison = FormatConditionComparisonType.GreaterOrEqual;

            iconSetRule.IconSet.Icons.Add(icon2);

            FormatConditionIconSetIcon icon3 = new FormatConditionIconSetIcon();
            icon3.PredefinedName = "Symbols3_3.png";
            icon3.Value = int.MinValue;
            icon3.ValueComparison = FormatConditionComparisonType.GreaterOrEqual;

            iconSetRule.IconSet.Icons.Add(icon3);

            // Add rule
            gridFormatRule.Rule = iconSetRule;

            // Add the rules to the ColumnView's FormatRules collection.
            this.gvViewStock.FormatRules.Add(gridFormatRule);
        }

        /// <summary>
        /// Runs the same search as InitGrid and also refreshes the printer list, so the print
        /// submenu shows the current printers. SearchOnEnterKey calls it too, with null arguments.
        /// </summary>
        private void confirmSQLFilterBtn_Click(object sender, EventArgs e)
        {
            getStockData(ParseFilterQueryForUrl());
            getPrintersAsync();
        }

        private string ParseFilterQueryForUrl()
        {
            // The keys already end in '=' and are turned into query text by
            // UriFriendly.getParameterString. Each text filter is trimmed and left out when it is
            // empty, so input made only of spaces adds no parameter.
            Dictionary<string, string> para = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(txtProductCode.Text.Trim()))
                para.Add("productCode=", txtProductCode.Text.Trim());

            if (!string.IsNullOrEmpty(txtProductName.Text.Trim()))
                para.Add("productName=", txtProductName.Text.Trim());

            if (!string.IsNullOrEmpty(txtProductSerial.Text.Trim()))
                para.Add("productSerial=", txtProductSerial.Text.Trim());

            if (!string.IsNullOrEmpty(txtBarcode.Text.Trim()))
                para.Add("barcode=", txtBarcode.Text.Trim());

            // Nothing is selected until the user picks an item, and the All entry has Id -1; in
            // both cases no productType is sent.
            if (cbProductType.SelectedItem != null)
            {
                if (((ProductType)cbProductType.SelectedItem).Id != -1)
                {
                    para.Add("productType=", ((ProductType)cbProductType.SelectedItem).Id.ToString());
                }
            }

            if (!string.IsNullOrEmpty(txtLocationCodeFrom.Text.Trim()))
                para.Add("locationCodeFrom=", txtLocationCodeFrom.Text.Trim());

            if (!string.IsNullOrEmpty(txtLocationCodeTo.Text.Trim()))
                para.Add("locationCodeTo=", txtLocationCodeTo.Text.Trim());

            if (!string.IsNullOrEmpty(txtLocationName.Text.Trim()))
                para.Add("locationName=", txtLocationName.Text.Trim());

            // A category counts only when it has both text and a Tag set by the search dialog, so
            // typed text alone is ignored.
            if (!string.IsNullOrEmpty(txtCategory1.Text.Trim()) && txtCategory1.Tag != null)
                para.Add("productCategory1=", ((ProductCategory)txtCategory1.Tag).Id.ToString());

            if (!string.IsNullOrEmpty(txtCategory2.Text.Trim()) && txtCategory2.Tag != null)
                para.Add("productCategory2=", ((ProductCategory)txtCategory2.Tag).Id.ToString());

            // With the items 1000, 5000 and show all, index 0 sends rowCount=1000 and index 1
            // sends 5000. Index 2, the last one, sends no rowCount at all.
            if (cbShowNumberOfRows.SelectedIndex != (cbShowNumberOfRows.Properties.Items.Count - 1))
                para.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            // The Tag is set either by the constructor from a starting location or by the
            // warehouse search dialog, and it is sent as warehouseId.
            if (txtWarehouseCode.Tag != null)
                para.Add("warehouseId=", ((Location)txtWarehouseCode.Tag).location_id.ToString());

            if (!string.IsNullOrWhiteSpace(beProductDefaultLocation.Text))
                para.Add("productDefaultLocationCode=", beProductDefaultLocation.Text.Trim());

            // The three flags are sent on every search as true or false, whether or not the user
            // changed them.
            para.Add("includeAmountZero=", ceShowWithZeroAmount.Checked ? "true" : "false");
            para.Add("includeInactiveArticles=", showInactiveArticles.Checked ? "true" : "false");
            para.Add("includeInactiveWarehouses=", showInactiveWarehouses.Checked ? "true" : "false");

            // getStockData appends this text right after stock/search and adds nothing in between.
            return UriFriendly.getParameterString(para);
        }

        /// <summary>
        /// Get stock data for the given filter
        /// </summary>
        /// <param name="parametersUrl">Filter query string</param>
        private async void getStockData(string parametersUrl)
        {
            try
            {
                // The cursor and the loading panel are reset on every exit path: success, error
                // reply and exception.
                this.Cursor = Cursors.AppStarting;
                gvViewStock.ShowLoadingPanel();

                // Get response
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("stock/search{0}", parametersUrl));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseStockList responseStockList = JsonConvert.DeserializeObject<ResponseStockList>(responseData);

                    // A body that deserializes to null gives an empty list, so the grid is cleared
                    // rather than keeping the old rows.
                    if (responseStockList != null) _stockList = responseStockList.StockList;
                    else _stockList = new List<ResponseStock>();

                    // Binding the new list replaces the grid's rows, and the later update methods
                    // change items of this same list object.
                    gcViewStock.DataSource = _stockList;

                    // Set row count in ribbon bar
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewStock);

                    // Rename and hide columns by localizations
                    string xmlFilePath = @"Receive\" + gvViewStock.Name + ".xml";
                    // Captions and hidden columns come from the dictionaries filled once in
                    // LocaliseFormControls and are applied again after every load.
                    GridLocalisation gl = new GridLocalisation();
                    gl.RenameAndHideColumns(gvViewStock, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;
                    gvViewStock.HideLoadingPanel();
                }
                else
                {
                    // On an error reply only the decoded error code is shown, and _stockList and
                    // the grid keep their previous rows.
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getStockData"));
            }
        }

        private async void getPrintersAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // Get response
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("printer/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // Replaces printerList as a whole, while a failed reply leaves the previous
                    // list in place.
                    printerList = JsonConvert.DeserializeObject<List<Printer>>(responseData);
                    this.Cursor = Cursors.Default;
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
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPrintersAsync"));
            }
        }

        #region Localisation

        /// <summary>
        /// Wired to KeyUp on most text filters, so pressing Enter in one of them runs a search
        /// directly.
        /// </summary>
        private void SearchOnEnterKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                confirmSQLFilterBtn_Click(null, null);
            }
        }

        /// <summary>
        /// Runs once from the constructor after InitializeComponent. It replaces the designer's
        /// fixed captions with resource strings and then fills the column dictionaries.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewStock_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");
            groupFilterLocation.Caption = ls.GetString("ViewStock_groupFilterLocation");
            groupFilterProduct.Caption = ls.GetString("ViewStock_groupFilterProduct");
            lblProductCode.Text = ls.GetString("ViewStock_lblProductCode");
            lblProductName.Text = ls.GetString("ViewStock_lblProductName");
            lblProductSerial.Text = ls.GetString("ViewStock_lblProductSerial");
            lblProductType.Text = ls.GetString("ViewStock_lblProductType");
            lblBarcode.Text = ls.GetString("ViewStock_lblBarcode");
            lblProductDefaultLocation.Text = ls.GetString("ViewStock_lblProductDefaultLocation");
            lblLocationCodeFrom.Text = ls.GetString("ViewStock_lblLocationCodeFrom");
            lblLocationCodeTo.Text = ls.GetString("ViewStock_lblLocationCodeTo");
            lblLocationName.Text = ls.GetString("ViewStock_lblLocationName");
            lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");
            ceShowWithZeroAmount.Text = ls.GetString("ViewStock_ceShowWithZeroAmount");
            showInactiveArticles.Text = ls.GetString("ViewStock_showInactiveArticles");
            showInactiveWarehouses.Text = ls.GetString("Form_showInactiveWarehouses");
            lblCategory1.Text = ls.GetString("ViewStock_lblCategory1");
            lblCategory2.Text = ls.GetString("ViewStock_lblCategory2");
            lblWarehouseCode.Text = ls.GetString("ViewStock_lblWarehouseCode");
            groupFilterCategory.Caption = ls.GetString("ViewStock_groupFilterCategory");

            // SetColumnCaptions uses Dictionary.Add, so running it a second time on the same form
            // would throw on the first repeated key.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            // The keys are upper-case ResponseStock field names matched by
            // GridLocalisation.RenameAndHideColumns. Most resource keys follow ResponseStock_ plus
            // the field name, and the last three use Column_ plus the field name.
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
            columnCaptions.Add("DEFAULT_LOCATION_CODE", ls.GetString("ResponseStock_DEFAULT_LOCATION_CODE"));
            columnCaptions.Add("DEFAULT_LOCATION_ID", ls.GetString("ResponseStock_DEFAULT_LOCATION_ID"));
            columnCaptions.Add("PRODUCT_AMOUNT_IN_PACK", ls.GetString("ResponseStock_PRODUCT_AMOUNT_IN_PACK"));
            columnCaptions.Add("PRODUCT_AMOUNT_IN_PACK2", ls.GetString("ResponseStock_PRODUCT_AMOUNT_IN_PACK2"));
            columnCaptions.Add("AMOUNT_IN_PACK", ls.GetString("ResponseStock_AMOUNT_IN_PACK"));
            columnCaptions.Add("AMOUNT_IN_PACK2", ls.GetString("ResponseStock_AMOUNT_IN_PACK2"));
            columnCaptions.Add("DO_NOT_PRINT_BY_DEFAULT", ls.GetString("ResponseStock_DO_NOT_PRINT_BY_DEFAULT"));
            columnCaptions.Add("USAGE_TYPE", ls.GetString("Column_USAGE_TYPE"));
            columnCaptions.Add("SEARCH_NAME", ls.GetString("Column_SEARCH_NAME"));
            columnCaptions.Add("WAREHOUSE_STATUS", ls.GetString("Column_WAREHOUSE_STATUS"));
        }

        private void SetHiddenColumns()
        {
            // Identifier and flag fields hidden in the grid. Their values stay in the row objects,
            // where the context menu, the updates and the label printing read them.
            hiddenColumns.Add("STOCK_ID");
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("LOCATION_ID");
            hiddenColumns.Add("PRODUCT_TYPE_ID");
            hiddenColumns.Add("DO_NOT_PRINT_BY_DEFAULT");
            hiddenColumns.Add("SEARCH_NAME");
            hiddenColumns.Add("DEFAULT_LOCATION_ID");
        }

        #endregion Localisation

        #region Event handlers

        /// <summary>
        /// Resets the three check boxes here and the navbar filter fields through
        /// SearchFilterControls. The grid keeps its rows until the next search.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ceShowWithZeroAmount.Checked = false;
            showInactiveArticles.Checked = false;
            showInactiveWarehouses.Checked = false;
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Above 1000 rows the user must confirm, and only Yes goes on; No, Cancel or closing
            // the box stop the export.
            if (gvViewStock.DataRowCount > 1000)
            {
                DialogResult res = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (res != DialogResult.Yes) return;
            }

            GridExporter ge = new GridExporter();
            ge.ShowPreview(gcViewStock, gvViewStock, this.Name);
        }

        /// <summary>
        /// Writes this grid's row count into the shared ribbon whenever the form is activated.
        /// </summary>
        private void ViewStock_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewStock);
        }

        /// <summary>
        /// Column filters are cleared before saving, so the stored layout does not reopen with the
        /// user's temporary grid filters. The file is the same one InitGrid restores.
        /// </summary>
        private void ViewStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Clear column filters on gridView
            gvViewStock.ClearColumnsFilter();

            //save localisation grid
            GridLocalisation gl = new GridLocalisation();
            gl.SaveGrid(gcViewStock, FormName, gcViewStock.Name + ".xml");
        }

        private void gvViewStock_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the row menu is replaced; column header and other menus keep the grid's default
            // items.
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                // The default row items are removed first, so a row that turns out to be null
                // leaves an empty menu.
                menu.Items.Clear();

                // The right-clicked row is used for the single-row actions, and each item carries
                // it in Tag for its click handler.
                ResponseStock row = (ResponseStock)gvViewStock.GetRow(e.HitInfo.RowHandle);
                if (row == null)
                    return;

                // Which items appear depends on the product type id. Types 2 and 4 get the change
                // date item, and types 1 and 3 get the delete date item only when a due date
                // exists. Types 2, 3 and 4 get the change serial item. For example, a type 3 row
                // with a due date shows delete date and change serial, while a type 1 row without
                // one shows neither.
                if (row.Product_type_id == 2 || row.Product_type_id == 4) //Only LOT or FIFO_DATE produts
                {
                    //Add change date
                    DXMenuItem itemChangeDate = new DXMenuItem(ls.GetString("ViewStock_PopUpMenu_ChangeDate"), ChangeDate_Click);
                    itemChangeDate.Tag = row;
                    itemChangeDate.BeginGroup = true;

                    // The icon is set only when its key is in the collection; otherwise the item
                    // has no image.
                    if (navbarImageCollection.Images.Keys.Contains("Calendar_16x16.png"))
                        itemChangeDate.Image = navbarImageCollection.Images["Calendar_16x16.png"];

                    menu.Items.Add(itemChangeDate);
                }
                else if (row.Product_type_id == 3 || row.Product_type_id == 1) // REMOVE remove due date to SERIAL and NOSERIAL
                {
                    if (row.Serial_due_date != null)
                    {
                        //Add delete date
                        DXMenuItem itemDeleteDate = new DXMenuItem(ls.GetString("ViewStock_PopUpMenu_DeleteDate"), DeleteDate_Click);
                        itemDeleteDate.Tag = row;
                        itemDeleteDate.BeginGroup = true;

                        if (navbarImageCollection.Images.Keys.Contains("Calendar_16x16.png"))
                            itemDeleteDate.Image = navbarImageCollection.Images["Calendar_16x16.png"];

                        menu.Items.Add(itemDeleteDate);
                    }
                }

                // change serial/lot on LOT and SERIAL items
                if (row.Product_type_id == 2 || row.Product_type_id == 4 || row.Product_type_id == 3)
                {
                    DXMenuItem itemChangeSerial = new DXMenuItem(ls.GetString("ViewStock_PopUpMenu_ChangeSerial"), ChangeSerialLot_Click);
                    itemChangeSerial.Tag = row;
                    itemChangeSerial.BeginGroup = true;

                    if (navbarImageCollection.Images.Keys.Contains("Drafts_16x16.png"))
                        itemChangeSerial.Image = navbarImageCollection.Images["Drafts_16x16.png"];

                    menu.Items.Add(itemChangeSerial);
                }

                // The amount change item appears only with super admin mode on, and
                // ChangeAmount_Click itself does no permission check.
                if (_settings.SuperAdminActivated)
                {
                    DXMenuItem itemChangeAmount = new DXMenuItem(ls.GetString("Receive_PopUpMenu_ChangeAmount"), ChangeAmount_Click);
                    itemChangeAmount.Tag = row;
                    itemChangeAmount.BeginGroup = true;

                    if (navbarImageCollection.Images.Keys.Contains("edittask_16x16.png"))
                        itemChangeAmount.Image = navbarImageCollection.Images["edittask_16x16.png"];

                    menu.Items.Add(itemChangeAmount);
                }

                DXMenuItem itemViewVisualization = new DXMenuItem(ls.GetString("Receive_PopUpMenu_ViewVisualization"), ViewVisualization_Click);
                itemViewVisualization.Tag = row;
                itemViewVisualization.BeginGroup = true;

                if (navbarImageCollection.Images.Keys.Contains("pagecolor_16x16.png"))
                    itemViewVisualization.Image = navbarImageCollection.Images["pagecolor_16x16.png"];

                menu.Items.Add(itemViewVisualization);

                // The create, print and history items work on the selected rows, which are not
                // necessarily the right-clicked one.
                int[] selectedRows = gvViewStock.GetSelectedRows();
                List<ResponseStock> selHeadList = new List<ResponseStock>();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    selHeadList.Add((ResponseStock)gvViewStock.GetRow(selectedRows[i]));
                }

                menu.Items.Add(CreateSubMenuCreateNewDocument(selHeadList));
                menu.Items.Add(CreateSubMenuPrintProducts(selHeadList));

                // History is offered only when exactly one row is selected, and it opens for that
                // selected row rather than for the clicked one.
                if (selectedRows.Length == 1)
                {
                    menu.Items.Add(CreateSubMenuProductHistory(selHeadList[0]));
                }
            }
        }

        private DXMenuItem CreateSubMenuCreateNewDocument(List<ResponseStock> selDocumentList)
        {
            // The whole selected list goes into Tag for createNewDocument_Click. The item is
            // always enabled, and the permission and warehouse checks happen on click.
            DXMenuItem itemCreateNewDocument = new DXMenuItem(ls.GetString("ViewStock_createNewDocument"), createNewDocument_Click);
            itemCreateNewDocument.Tag = selDocumentList;
            itemCreateNewDocument.Enabled = true;
            return itemCreateNewDocument;
        }

        private DXSubMenuItem CreateSubMenuPrintProducts(List<ResponseStock> selHeadList)
        {
            DXSubMenuItem subMenuPrintProducts = new DXSubMenuItem(ls.GetString("Picking_PrintProducts"));
            // Numbering starts at 1 and follows printerList order, which GetPrinterFromPrinterName
            // relies on to map a caption back to a list position. Two printers give captions of
            // the form 1. name and 2. name.
            int printerCount = 1;
            if (printerList != null)
            {
                foreach (Printer printer in printerList)
                {
                    DXMenuItem printPrintLabelDocument = new DXMenuItem(string.Format("{0}. {1}", printerCount++, printer.Printer_name),
                        PrintProducts_Click);
                    // Every printer item shares the same selected list, and the printer is
                    // recovered from the clicked caption, not from Tag.
                    printPrintLabelDocument.Tag = selHeadList;

                    subMenuPrintProducts.Items.Add(printPrintLabelDocument);
                }
            }
            subMenuPrintProducts.Tag = selHeadList;
            subMenuPrintProducts.BeginGroup = true;

            return subMenuPrintProducts;
        }

        private DXMenuItem CreateSubMenuProductHistory(ResponseStock selHeadList)
        {
            DXMenuItem itemCreateNewProductHistory = new DXMenuItem(ls.GetString("ViewStock_createNewProductHistory"), createNewProductHistory_Click);
            itemCreateNewProductHistory.Tag = selHeadList;
            return itemCreateNewProductHistory;
        }

        private async void createNewDocument_Click(object sender, EventArgs e)
        {
            // Requires a non-empty permission list whose entry at index 12 is set; otherwise only
            // a message is shown.
            if (_settings != null
                && _settings.WorkerGroupPermissions != null
                && _settings.WorkerGroupPermissions.Count > 0
                && _settings.WorkerGroupPermissions[12].Bit_value.Value)
            {
                // Get selected row
                DXMenuItem item = sender as DXMenuItem;
                DialogResult res1;
                bool sameWarehouse = true;

                // Get selected row
                List<ResponseStock> stockList = (List<ResponseStock>)item.Tag;

                this.Cursor = Cursors.AppStarting;
                // Each row is compared with the first one, first by warehouse code and then by
                // warehouse name, and a comparison is skipped when either value is null. The first
                // mismatch shows a message and stops the loop, and no document is created.
                foreach (ResponseStock stock in stockList)
                {
                    // Check if stock is in the same warehouse
                    if (stock.Warehouse_code != null && stockList[0].Warehouse_code != null
                        && !stock.Warehouse_code.Equals(stockList[0].Warehouse_code))
                    {
                        res1 = XtraMessageBox.Show(string.Format(ls.GetString("ViewStock_PopUpMenu_CreateNewDocument_Message"), stock.Serial_due_date.ToString()),
                        "", MessageBoxButtons.OK);
                        sameWarehouse = false;
                        break;
                    }
                    else if (stock.Warehouse_name != null && stockList[0].Warehouse_name != null
                        && !stock.Warehouse_name.Equals(stockList[0].Warehouse_name))
                    {
                        res1 = XtraMessageBox.Show(string.Format(ls.GetString("ViewStock_PopUpMenu_CreateNewDocument_Message"), stock.Serial_due_date.ToString()),
                            "", MessageBoxButtons.OK);
                        sameWarehouse = false;
                        break;
                    }
                }

                // The document dialog is shown only when all rows share a warehouse. On OK, the
                // head it created opens in the matching document form.
                if (sameWarehouse)
                {
                    CreateNewDocument form = new CreateNewDocument(_settings, stockList, _mainRibbonControl);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        showDocumentDetails(form._documentHead);
                    }
                }

                this.Cursor = Cursors.Default;
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK"));
            }
        }

        private async void createNewProductHistory_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            ResponseStock responseStock = (ResponseStock)item.Tag;
            // Opens the history for the selected stock row as a separate MDI child, so this form
            // stays usable.
            WMS.Manager.Documents.ViewProductHistory viewProductHistory = new WMS.Manager.Documents.ViewProductHistory(_settings, _mainRibbonControl, null, responseStock);
            viewProductHistory.MdiParent = this.MdiParent;
            viewProductHistory.Show();
        }

        private void ChangeDate_Click(object sender, EventArgs e)
        {
            // Gated by the permission entry at index 6; without it only a message is shown.
            if (_settings != null
                && _settings.WorkerGroupPermissions != null
                && _settings.WorkerGroupPermissions.Count > 0
                && _settings.WorkerGroupPermissions[6].Bit_value.Value)
            {
                // Get selected row
                DXMenuItem item = sender as DXMenuItem;
                ResponseStock stock = (ResponseStock)item.Tag;

                if (stock != null)
                {
                    // The picker starts at the row's current due date, and only OK sends the
                    // chosen value on to the update.
                    using (CustomDatePicker picker = new CustomDatePicker(_settings, stock.Serial_due_date))
                    {
                        if (picker.ShowDialog() == DialogResult.OK)
                        {
                            updateSerialDueDate(stock, picker.SelectedDateTime);
                        }
                    }
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_DUE_DATE_FOR_LOT"));
            }
        }

        private void DeleteDate_Click(object sender, EventArgs e)
        {
            // No permission check happens here; the menu offers this item only for type 1 and 3
            // rows that have a due date.
            DXMenuItem item = sender as DXMenuItem;
            ResponseStock stock = (ResponseStock)item.Tag;
            if (stock != null)
            {
                DialogResult dia;
                // The confirmation uses the current due date as its caption, and only Yes clears
                // the date by sending null as the new value.
                dia = XtraMessageBox.Show(
                            new XtraMessageBoxArgs
                            {
                                Caption = stock.Serial_due_date.ToString(),
                                Text = ls.GetString("ViewStock_PopUpMenu_DeleteDate_Message"),
                                Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }
                            });

                if (dia == DialogResult.Yes)
                {
                    updateSerialDueDate(stock, null);
                }
            }
        }

        // Update due date
        private async void updateSerialDueDate(ResponseStock selectedStock, DateTime? serialDueDate)
        {
            if (selectedStock == null) return;
            try
            {
                // Set destination location
                ProductSerial productSerial = new ProductSerial()
                {
                    Id_product = selectedStock.Product_id,
                    Serial = selectedStock.Serial,
                    SerialDueDate = serialDueDate
                };

                // The object is first serialized to JSON text, and that text is then posted
                // through PostAsJsonAsync<string>, so the body is a JSON string holding the
                // serialized object. updateAmount instead posts its object directly.
                this.Cursor = Cursors.AppStarting;
                // Get response
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<string>("product_serial/serial_due_date/update",
                    JsonConvert.SerializeObject(productSerial));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);

                    // A false reply changes nothing locally and shows no message.
                    if (success)
                    {
                        // The due date is sent for a product and serial, not for one stock row, so
                        // every loaded row with the same product id and serial is updated. A lot
                        // held at three locations shows the new date on all three rows.
                        List<ResponseStock> filteredStock = _stockList.Where(stock => stock.Product_id == selectedStock.Product_id &&
                                    stock.Serial == selectedStock.Serial).ToList();

                        for (int i = 0; i < filteredStock.Count; i++)
                        {
                            filteredStock[i].Serial_due_date = serialDueDate;
                        }

                        // RefreshDataSource redraws from the changed list without a new search.
                        gcViewStock.RefreshDataSource();
                    }
                    this.Cursor = Cursors.Default;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateSerialDueDate"));
                this.Cursor = Cursors.Default;
            }
        }

        private void ChangeSerialLot_Click(object sender, EventArgs e)
        {
            // Requires at least 18 permission entries with the entry at index 16 set; otherwise
            // only a message is shown.
            if (_settings != null && _settings.WorkerGroupPermissions != null
                && _settings.WorkerGroupPermissions.Count >= 18
                && _settings.WorkerGroupPermissions[16].Bit_value.Value)
            {
                // Get selected row
                DXMenuItem item = sender as DXMenuItem;
                ResponseStock stock = (ResponseStock)item.Tag;
                if (stock != null)
                {
                    // The text input starts with the current serial, and only OK passes the
                    // entered text to updateSerialLot.
                    using (CustomTextInput textInput = new CustomTextInput(_settings, stock.Serial))
                    {
                        if (textInput.ShowDialog() == DialogResult.OK)
                        {
                            updateSerialLot(stock, textInput.InputText);
                        }
                    }
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_SERIAL_LOT"));
            }
        }

        // Update serial or lot
        private async void updateSerialLot(ResponseStock selectedStock, string serialNum)
        {
            if (selectedStock == null) return;

            try
            {
                ProductChangedSerial productSerial = new ProductChangedSerial()
                {
                    Id_Product = selectedStock.Product_id,
                    Old_serial = selectedStock.Serial,
                    New_serial = serialNum,
                };

                // Posted the same way as the due date update: serialized to text first, then sent
                // through PostAsJsonAsync<string>.
                this.Cursor = Cursors.AppStarting;
                //Get response
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<string>("product_serial/serial_number/update", JsonConvert.SerializeObject(productSerial));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);

                    if (success)
                    {
                        // The matching rows are collected with ToList before any of them changes.
                        // The clicked row is itself in _stockList, but because the filter has
                        // already run, renaming it inside the loop cannot drop later matches.
                        List<ResponseStock> filteredStock = _stockList.Where(stock => stock.Product_id == selectedStock.Product_id &&
                                    stock.Serial == selectedStock.Serial).ToList();

                        for (int i = 0; i < filteredStock.Count; i++)
                        {
                            System.Diagnostics.Debug.WriteLine(productSerial.Old_serial);
                            filteredStock[i].Serial = serialNum;
                        }

                        gcViewStock.RefreshDataSource();
                    }
                    this.Cursor = Cursors.Default;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateSerialLot"));
                this.Cursor = Cursors.Default;
            }
        }

        // Change stock amount
        private void ChangeAmount_Click(object sender, EventArgs e)
        {
            // Get selected row
            DXMenuItem item = sender as DXMenuItem;
            ResponseStock stock = (ResponseStock)item.Tag;
            if (stock != null)
            {
                // The dialog starts at the current amount, and only OK posts the new one.
                using (CustomDecimalInput unitInput = new CustomDecimalInput(_settings, stock.Amount))
                {
                    if (unitInput.ShowDialog() == DialogResult.OK)
                    {
                        updateAmount(stock, unitInput.SelectedDecimal);
                    }
                }
            }
        }

        // Update amount
        private async void updateAmount(ResponseStock selectedStock, decimal newAmount)
        {
            if (selectedStock == null) return;

            try
            {
                // Identifies the stock record by product, location and stock id, and sends both
                // the old and the new amount.
                StockChangedAmount stockChangedAmount = new StockChangedAmount()
                {
                    Product_id = selectedStock.Product_id,
                    Location_id = selectedStock.Location_id,
                    Id_stock = selectedStock.Stock_id,
                    New_Amount = newAmount,
                    Old_Amount = (decimal)selectedStock.Amount
                };

                // Unlike the serial updates, the object is posted directly as JSON, and to the
                // master data service.
                this.Cursor = Cursors.AppStarting;
                //Get response
                HttpResponseMessage response = await apiServiceMasterData.Client.PostAsJsonAsync<StockChangedAmount>("product_amount/update_amount_stock", stockChangedAmount);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);

                    if (success)
                    {
                        // Only the clicked row changes. The amount is rounded to four decimals
                        // through a string round trip: 12.34567 formats as 12.3457 and converts
                        // back to 12.3457, with both steps using the current culture.
                        selectedStock.Amount = Convert.ToDecimal(newAmount.ToString("0.0000"));
                        gcViewStock.RefreshDataSource();
                    }
                    this.Cursor = Cursors.Default;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateSerialLot"));
                this.Cursor = Cursors.Default;
            }
        }

        private void ViewVisualization_Click(object sender, EventArgs e)
        {
            // Get selected row
            DXMenuItem item = sender as DXMenuItem;
            ResponseStock stock = (ResponseStock)item.Tag;
            if (stock != null)
            {
                // getWarehouseLayouts is async void, so this handler returns before any request
                // finishes.
                getWarehouseLayouts(stock);
            }
        }
        #endregion Event handlers

        #region Http calls

        /// <summary>
        /// Get actual location and show visualisation form
        /// </summary>
        /// <param name="stock"></param>
        private async void getWarehouseLayouts(ResponseStock stock)
        {
            try
            {
                // Three requests run in sequence. The first fetches all layouts, the second looks
                // up a location with the stock's location id as childId, and the third uses that
                // result's ParentId as childId.
                this.Cursor = Cursors.AppStarting;
                // Get response
                HttpResponseMessage response = await apiService.Client.GetAsync("warehouselayouts/get");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<WarehouseLayout> layouts = JsonConvert.DeserializeObject<List<WarehouseLayout>>(responseData);
                    if (layouts != null)
                    {
                        try
                        {
                            // Get response
                            this.Cursor = Cursors.AppStarting;
                            // The first entry of this reply supplies the ParentId for the next
                            // lookup.
                            HttpResponseMessage response2 = await apiService.Client.GetAsync("location/search?childId=" + stock.Location_id);
                            if (response2.IsSuccessStatusCode)
                            {
                                string responseData2 = response2.Content.ReadAsStringAsync().Result;
                                ResponseLocationList responseLocationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData2);
                                if (responseLocationList != null)
                                {
                                    try
                                    {
                                        // Get response
                                        this.Cursor = Cursors.AppStarting;
                                        HttpResponseMessage response3 = await apiService.Client.GetAsync("location/search?childId=" + responseLocationList.LocationsList[0].ParentId);
                                        if (response3.IsSuccessStatusCode)
                                        {
                                            string responseData3 = response3.Content.ReadAsStringAsync().Result;
                                            ResponseLocationList responseLocationList2 = JsonConvert.DeserializeObject<ResponseLocationList>(responseData3);
                                            if (responseLocationList2 != null)
                                            {
                                                // A layout matches when its LocationId equals the
                                                // ParentId from the last lookup or its
                                                // WarehouseGroupId equals that location's group id,
                                                // and the first match in list order wins.
                                                WarehouseLayout foundLayout = layouts.FirstOrDefault(layout => layout.LocationId == responseLocationList2.LocationsList[0].ParentId ||
                                                    layout.WarehouseGroupId == responseLocationList2.LocationsList[0].Id_location_group);
                                                // When no layout matches, nothing opens and no
                                                // message is shown.
                                                if (foundLayout != null)
                                                {
                                                    ViewWarehouseVisualization WarehouseVizualization = new ViewWarehouseVisualization(_settings, _mainRibbonControl, foundLayout, stock.Product_code);
                                                    WarehouseVizualization.MdiParent = this.MdiParent;
                                                    WarehouseVizualization.Show();

                                                    this.Cursor = Cursors.Default;
                                                }
                                            }
                                            // Each nested level resets the cursor on its own
                                            // paths, so it goes back to default however the chain
                                            // ends.
                                            this.Cursor = Cursors.Default;
                                        }
                                        else
                                        {
                                            CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response3);
                                            XtraMessageBox.Show(errorDetail.eCode);
                                            this.Cursor = Cursors.Default;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.Cursor = Cursors.Default;
                                        XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationData"));
                                    }
                                }
                                this.Cursor = Cursors.Default;
                            }
                            else
                            {
                                CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response2);
                                XtraMessageBox.Show(errorDetail.eCode);
                                this.Cursor = Cursors.Default;
                            }
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationData"));
                        }
                    }
                    this.Cursor = Cursors.Default;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWarehouseLayout"));
                this.Cursor = Cursors.Default;
            }
        }

        #endregion Http calls

        #region Grid custom functions

        private void gvViewDocuments_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the display text changes, and the values in the row objects stay as they are.
            // Any value other than the listed ones in these three columns shows as empty.
            if (e.Column.FieldName.ToUpper() == "PRODUCT_STATUS")
            {
                if (e.Value != null && e.Value is int
                    && Convert.ToInt32(e.Value) == EnumStatus.ACTIVE_PRODUCT)
                    e.DisplayText = ls.GetString("Product_Active");
                else if (e.Value != null && e.Value is int
                    && Convert.ToInt32(e.Value) == EnumStatus.INACTIVE_PRODUCT)
                    e.DisplayText = ls.GetString("Product_InActive");
                else e.DisplayText = "";
            }
            else if (e.Column.FieldName.ToUpper() == "USAGE_TYPE")
            {
                // Usage types 1 and 2 map to the commission and silos captions, and the same value
                // 2 colours the cell in gvViewStock_RowCellStyle.
                if (e.Value != null && e.Value is int
                    && Convert.ToInt32(e.Value) == 1)
                    e.DisplayText = ls.GetString("UsageType_COMMISSION");
                else if (e.Value != null && e.Value is int
                    && Convert.ToInt32(e.Value) == 2)
                    e.DisplayText = ls.GetString("UsageType_SILOS");
                else e.DisplayText = "";
            }
            else if (e.Column.FieldName.ToUpper() == "WAREHOUSE_STATUS")
            {
                // The warehouse status arrives as a string, so the check is for string and the
                // text is converted to an int before it is compared with the location status
                // constants.
                if (e.Value != null && e.Value is string
                    && Convert.ToInt32(e.Value) == EnumStatus.ACTIVE_LOCATION)
                    e.DisplayText = ls.GetString("Location_Active");
                else if (e.Value != null && e.Value is string
                    && Convert.ToInt32(e.Value) == EnumStatus.INACTIVE_LOCATION)
                    e.DisplayText = ls.GetString("Location_InActive");
                else e.DisplayText = "";
            }
        }

        #endregion Grid custom functions

        #region Search location & product group

        private void txtLocationCodeFrom_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The search dialog opens with the current text, and on OK the field receives the
            // chosen location's barcode, which is sent as locationCodeFrom.
            using (SearchLocation searchForm = new SearchLocation(_settings, txtLocationCodeFrom.Text))
            {
                if (searchForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    txtLocationCodeFrom.Text = searchForm._selectedLocation.barcode;
                }
            }
        }

        private void txtLocationCodeTo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Works like the from field, writing the chosen location's barcode into the to field,
            // which is sent as locationCodeTo.
            using (SearchLocation searchForm = new SearchLocation(_settings, txtLocationCodeTo.Text))
            {
                if (searchForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    txtLocationCodeTo.Text = searchForm._selectedLocation.barcode;
                }
            }
        }

        private void beProductDefaultLocation_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The search dialog opens prefilled with the "location from" text. The chosen
            // location's code goes into the field that ParseFilterQueryForUrl sends
            // as productDefaultLocationCode.
            using (SearchLocation searchForm = new SearchLocation(_settings, txtLocationCodeFrom.Text))
            {
                if (searchForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    beProductDefaultLocation.Tag = searchForm._selectedLocation;
                    beProductDefaultLocation.Text = searchForm._selectedLocation.code;
                }
            }
        }

        private void txtCategory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Shared by both category editors, with sender telling which one. Plus opens the
            // search and stores the category object in Tag so its Id can be sent. Delete clears
            // the text and the Tag together.
            ButtonEdit txtCategory = (ButtonEdit)sender;
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                using (SearchProductCategory searchForm = new SearchProductCategory(_settings, txtCategory.Text))
                {
                    if (searchForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        txtCategory.Text = searchForm._selectedProductCategory.Name;
                        txtCategory.Tag = searchForm._selectedProductCategory;
                    }
                }
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                txtCategory.Text = "";
                txtCategory.Tag = null;
            }
        }

        private void txtWarehouseSearch_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog opens with empty search text. The whole selected location is kept in Tag,
            // and ParseFilterQueryForUrl sends its location_id as warehouseId.
            using (SearchLocation searchForm = new SearchLocation(_settings, "", true))
            {
                if (searchForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    txtWarehouseCode.Tag = searchForm._selectedLocation;
                    txtWarehouseCode.Text = searchForm._selectedLocation.name;
                }
            }
        }

        #endregion Search location group

        private void showDocumentDetails(DocumentHead document)
        {
            // Picks the document form by testing the type id against each type set in turn, and
            // the first set that contains it wins. A null document, or an id in none of the sets,
            // opens nothing.
            if (document != null)
            {
                // Choose correct form
                if (WMS.Domain.Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id))
                {
                    // Each form is moved to the new head through showSpecificHeadId before Show,
                    // then opened as a sibling MDI child.
                    WMS.Manager.Documents.Sale formSale = new WMS.Manager.Documents.Sale(_settings, _mainRibbonControl);
                    //Get cell navigation
                    formSale.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);

                    //Navigate
                    formSale.MdiParent = this.MdiParent;
                    formSale.Show();
                }
                else if (WMS.Domain.Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id)
                    || WMS.Domain.Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id))
                {
                    WMS.Manager.Documents.Receive formReceive = new WMS.Manager.Documents.Receive(_settings, _mainRibbonControl);
                    //Get cell navigation
                    formReceive.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);

                    //Navigate
                    formReceive.MdiParent = this.MdiParent;
                    formReceive.Show();
                }
                else if (WMS.Domain.Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.document_type_id))
                {
                    WMS.Manager.Documents.WarehouseMove formWarehouseMove = new WMS.Manager.Documents.WarehouseMove(_settings, _mainRibbonControl);
                    //Get cell navigation
                    formWarehouseMove.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);

                    //Navigate
                    formWarehouseMove.MdiParent = this.MdiParent;
                    formWarehouseMove.Show();
                }
                else if (WMS.Domain.Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(document.document_type_id))
                {
                    WMS.Manager.Documents.ReceiveFromProduction formReceiveFromProduction = new WMS.Manager.Documents.ReceiveFromProduction(_settings, _mainRibbonControl);
                    //Get cell navigation
                    formReceiveFromProduction.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);

                    //Navigate
                    formReceiveFromProduction.MdiParent = this.MdiParent;
                    formReceiveFromProduction.Show();
                }
            }
        }

        #region PrintProducts

        private async void PrintProducts_Click(object sender, EventArgs e)
        {
            // The clicked item is one printer entry; its Tag holds the selected rows and its
            // caption identifies the printer.
            DXMenuItem item = sender as DXMenuItem;
            List<ResponseStock> docList = (List<ResponseStock>)item.Tag;

            List<PrintLabel> labelList = new List<PrintLabel>();

            // The caption is turned back into a printer id below, and a caption that cannot be
            // parsed gives -1.
            this.Cursor = Cursors.AppStarting;

            //Get selected printer
            int id_printer = GetPrinterFromPrinterName(item.Caption);

            // Iterate trough every row
            foreach (ResponseStock stock in docList)
            {
                // One label is built per selected row, with a label amount of 1, and the product
                // object carries only the pack amounts.
                Product product = new Product
                {
                    amount_in_pack = stock.Amount_in_pack,
                    amount_in_pack_2 = stock.Amount_in_pack2
                };

                // Rows flagged as not printed by default start unchecked, while a null flag counts
                // as printable. The barcode falls back to the product code when a row has no
                // default barcode.
                labelList.Add(new PrintLabel()
                {
                    Print = stock.Do_not_print_by_default == true ? false : true,
                    Label_amount = 1,
                    Amount_in_pack = 0,
                    Id_printer = id_printer,
                    Id_product = stock.Product_id,
                    Ordered_amount = stock.Amount,
                    Code = stock.Product_code,
                    Name = stock.Product_name,
                    Barcode = stock.Product_default_barcode ?? stock.Product_code,
                    Serial = stock.Serial,
                    Serial_due_date = stock.Serial_due_date.ToString(),
                    Product = product
                });
            }

            try
            {
            // PrintLabels lets the user edit the list. Only OK with a non-null result posts the
            // edited list, not the one built here.
            using (WMS.Manager.Documents.PrintLabels printLabels = new WMS.Manager.Documents.PrintLabels(_settings, _mainRibbonControl, labelList, id_printer))
            {
                // Check dialog result
                if (printLabels.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    && printLabels._printLabelList != null)
                {
                    // Get response
                    HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync(string.Format("printer/print_label"),
                        printLabels._printLabelList);
                    if (response.IsSuccessStatusCode)
                    {
                        XtraMessageBox.Show(ls.GetString("Picking_PrintSuccessful"));
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "PrintProducts_Click"));
            }
            // Resets the cursor on every path, including Cancel, where neither branch above runs.
            this.Cursor = Cursors.Default;
        }

        //Get printer from printerName string; example: "3.Printer5" -> 3
        private int GetPrinterFromPrinterName(string printerName)
        {
            // The text before the first dot must parse to a positive number, which is read as a
            // 1-based position in printerList. For the caption 2. Label, parts[0] is 2, so the id
            // of printerList[1] is returned. A caption without a dot returns -1, and so does a
            // number that is zero, negative or fails TryParse, since a failed TryParse leaves 0.
            int id_printer = -1;
            if (printerName.Contains("."))
            {
                string[] parts = printerName.Split('.');
                if (parts.Length >= 2)
                {
                    int number = -1;
                    int.TryParse(parts[0], out number);
                    if (number != -1 && number > 0)
                        id_printer = printerList[number - 1].Printer_id;
                }
            }

            return id_printer;
        }

        #endregion PrintProducts

        private void gvViewStock_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        private void gvViewStock_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Colours only USAGE_TYPE cells that have a non-blank value. The row object is
                // read to test for Usage_type 2, the value shown with the silos caption, and such
                // a cell gets the background #FFCC66.
                if (e.Column.FieldName.ToUpper() == "USAGE_TYPE" && e.CellValue != null
                    && !string.IsNullOrWhiteSpace(e.CellValue.ToString()))
                {
                    GridView View = sender as GridView;
                    ResponseStock stock = (ResponseStock)View.GetRow(e.RowHandle);

                    if (stock.Usage_type == 2)
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCC66");
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while styling a cell is shown in a message box.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
