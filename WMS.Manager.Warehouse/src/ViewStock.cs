/*
 * Shows warehouse stock in a grid, filtered by product, location, category and warehouse fields,
 * and lets the user edit or act on the listed rows. The constructor fills the combo boxes, then
 * InitGrid restores the saved grid layout and runs the first search. Every search goes through
 * ParseFilterQueryForUrl, whose query string getStockData sends to the warehouse service; the
 * result replaces _stockList, the grid's data source. The row context menu routes edits of due
 * date, serial or lot, and amount to the matching update method, which posts to a service and, on
 * success, patches the matching rows in _stockList instead of reloading. Other menu items create a
 * document, open product history or print labels through the printer list that getPrintersAsync
 * loads.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Net.Http;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Enumerators;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using WMS.Domain;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.LookAndFeel;
using WMS.Manager.Documents;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;

namespace WMS.Manager.Warehouse
{
    public partial class ViewStock : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key under which GridLocalisation stores and restores this form's grid layout, used both
        /// at load in InitGrid and at close in ViewStock_FormClosing.
        /// </summary>
        private const string FormName = "ViewStock";
        /// <summary>
        /// Three clients for separate service roots: warehouse (stock search, serial updates),
        /// master data (product types, amount updates) and manager (printers, label printing).
        /// </summary>
        private ApiService apiService = null;
        private ApiService apiServiceMasterData = null;
        private ApiService apiServiceManager = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Rows currently bound to the grid. It stays null until the first successful search. The
        /// update methods mutate its elements in place, so edits show without another round trip.
        /// </summary>
        private List<ResponseStock> _stockList = null;
        private RibbonControl _mainRibbonControl = null;
        private ImageCollection navbarImageCollection;
        private ImageCollection navbarImageCollectionLarge;
        /// <summary>
        /// Localised text source used for every caption, menu label and message on this form. It
        /// must exist before LocaliseFormControls runs.
        /// </summary>
        private LocalisedString ls = null;
        /// <summary>
        /// Field names that RenameAndHideColumns hides after each load. Filled once by
        /// SetHiddenColumns.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Upper-case field name to localised caption, passed to RenameAndHideColumns after each
        /// load. Filled once by SetColumnCaptions with Dictionary.Add, so filling it a second time
        /// would throw on the duplicate keys.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Maps each product type short code to its localised name. It is rebuilt on each
        /// successful product type load.
        /// </summary>
        private Dictionary<string, string> productTypesCaptions = null;
        /// <summary>
        /// Printers from the manager service, reloaded with every search. The print submenu numbers
        /// its items from this list's order, and GetPrinterFromPrinterName indexes back into it, so
        /// both must see the same list.
        /// </summary>
        private List<Printer> printerList = null;
        
        /// <summary>
        /// The order matters. The controls must exist before they are localised or filled. The API
        /// clients must exist before FillControls and InitGrid call them. LocaliseFormControls
        /// fills the caption and hidden-column tables that the first search uses.
        /// </summary>
        public ViewStock(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            // FillNumberOfRows selects index 0 here, so the first search issued from InitGrid is
            // limited to 1000 rows.
            FillControls();
            InitGrid();
        }

        private void FillControls()
        {
            FillProductTypes();
            FillNumberOfRows();
        }

        /// <summary>
        /// The last item must stay the show-all entry, because ParseFilterQueryForUrl treats the
        /// last index as "send no row limit". New limits belong before it.
        /// </summary>
        private void FillNumberOfRows()
        {
            // BeginUpdate and EndUpdate batch the three insertions. The finally block ensures
            // EndUpdate runs even if getting the localised string throws.
            cbShowNumberOfRows.Properties.Items.BeginUpdate();
            try
            {
                cbShowNumberOfRows.Properties.Items.Add("1000");
                cbShowNumberOfRows.Properties.Items.Add("5000");
                cbShowNumberOfRows.Properties.Items.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                cbShowNumberOfRows.Properties.Items.EndUpdate();
            }
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the product type combo. Because the method is async void, the constructor
        /// continues before the response arrives, so the first search may run while the combo has
        /// no selection and sends no product type filter.
        /// </summary>
        private async void FillProductTypes()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceMasterData.Client.GetAsync("product/product_type_list");

                // The "all" entry with Id -1 is added before the status check, so it is present
                // even when the request fails. ParseFilterQueryForUrl skips Id -1 instead of
                // sending it.
                cbProductType.Properties.Items.Clear();
                cbProductType.Properties.Items.Add(new ProductType() { Id = -1, LocalisedName = ls.GetString("ProductType_All")});

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ProductType> productTypeList = JsonConvert.DeserializeObject<List<ProductType>>(responseData);
                    if (productTypeList != null)
                    {
                        // Each type's display name comes from the localisation key "ProductType_"
                        // plus its short code. A duplicate short code makes Dictionary.Add throw
                        // before AddRange runs. The catch block then reports it, and only the
                        // "all" entry remains in the combo.
                        productTypesCaptions = new Dictionary<string, string>();
                        for (int i =0;i< productTypeList.Count;i++)
                        {
                            productTypeList[i].LocalisedName = ls.GetString("ProductType_" + productTypeList[i].Short_code);
                            productTypesCaptions.Add(productTypeList[i].Short_code, productTypeList[i].LocalisedName);
                        }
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

        /// <summary>
        /// Binds an empty list first, so the view has a data source while the saved layout is
        /// applied. It then adds the icon rule, starts the first search and loads printers. The
        /// last two are async void calls that run concurrently.
        /// </summary>
        private void InitGrid()
        {
            gcViewStock.DataSource = new List<ResponseStock>();
            new GridLocalisation().InitGrid(gcViewStock, FormName, gcViewStock.Name + ".xml");
            SetGridFormatRulles();
            getStockData(ParseFilterQueryForUrl());
            getPrintersAsync();
        }

        /// <summary>
        /// Adds a three-icon rule on the Due_date_percentage column. All thresholds use
        /// greater-or-equal, and the Int32.MinValue entry catches any value below 1. Read as plain
        /// numbers, 45 gets the first icon, 10 the second, and 0 or -5 the third.
        /// </summary>
        private void SetGridFormatRulles()
        {
            GridFormatRule gridFormatRule = new GridFormatRule();
            gridFormatRule.Column = gvViewStock.Columns["Due_date_percentage"];
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet1 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            formatConditionRuleIconSet1.IconSet = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon iconSetIcon1 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon iconSetIcon2 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon iconSetIcon3 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();

            formatConditionRuleIconSet1.IconSet.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Automatic;

            iconSetIcon1.PredefinedName = "Symbols3_1.png";
            iconSetIcon1.Value = 30;
            iconSetIcon1.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionRuleIconSet1.IconSet.Icons.Add(iconSetIcon1);

            iconSetIcon2.PredefinedName = "Symbols3_2.png";
            iconSetIcon2.Value = 1;
            iconSetIcon2.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionRuleIconSet1.IconSet.Icons.Add(iconSetIcon2);

            iconSetIcon3.PredefinedName = "Symbols3_3.png";
            iconSetIcon3.Value = Int32.MinValue;
            iconSetIcon3.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionRuleIconSet1.IconSet.Icons.Add(iconSetIcon3);

            gridFormatRule.Rule = formatConditionRuleIconSet1;
            gvViewStock.FormatRules.Add(gridFormatRule);
        }

        /// <summary>
        /// Reloads printers with every search, so the print submenu reflects the printer list
        /// current at the time of the last filter.
        /// </summary>
        private void confirmSQLFilterBtn_Click(object sender, EventArgs e)
        {
            getStockData(ParseFilterQueryForUrl());
            getPrintersAsync();
        }

        /// <summary>
        /// Adds a pair only for a filled field, trimming the text first. Keys already end in "=",
        /// and UriFriendly.getParameterString builds the final string, which getStockData appends
        /// directly after "stock/search".
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> paramteters = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(txtProductCode.Text.Trim()))
                paramteters.Add("productCode=", txtProductCode.Text.Trim());
            if (!String.IsNullOrEmpty(txtProductName.Text.Trim()))
                paramteters.Add("productName=", txtProductName.Text.Trim());
            if (!String.IsNullOrEmpty(txtProductSerial.Text.Trim()))
                paramteters.Add("productSerial=", txtProductSerial.Text.Trim());
            if (!String.IsNullOrEmpty(txtBarcode.Text.Trim()))
                paramteters.Add("barcode=", txtBarcode.Text.Trim());
            // SelectedItem is null until the asynchronous product type load fills the combo, and
            // Id -1 is the "all" entry. In either case no productType parameter is sent.
            if (cbProductType.SelectedItem != null)
            {
                if (!(((ProductType)cbProductType.SelectedItem).Id == -1))
                {
                    paramteters.Add("productType=", ((ProductType)cbProductType.SelectedItem).Id.ToString());
                }
            }
            if (!String.IsNullOrEmpty(txtLocationCodeFrom.Text.Trim()))
                paramteters.Add("locationCodeFrom=", txtLocationCodeFrom.Text.Trim());
            if (!String.IsNullOrEmpty(txtLocationCodeTo.Text.Trim()))
                paramteters.Add("locationCodeTo=", txtLocationCodeTo.Text.Trim());
            if (!String.IsNullOrEmpty(txtLocationName.Text.Trim()))
                paramteters.Add("locationName=", txtLocationName.Text.Trim());
            // Categories are sent by the Id of the ProductCategory stored in Tag by
            // txtCategory_ButtonClick. Text typed without choosing from the search dialog leaves
            // Tag null and is ignored.
            if (!String.IsNullOrEmpty(txtCategory1.Text.Trim()) && txtCategory1.Tag != null)
                paramteters.Add("productCategory1=", ((ProductCategory)txtCategory1.Tag).Id.ToString());
            if (!String.IsNullOrEmpty(txtCategory2.Text.Trim()) && txtCategory2.Tag != null)
                paramteters.Add("productCategory2=", ((ProductCategory)txtCategory2.Tag).Id.ToString());
            // Sends rowCount unless the last ("show all") item is selected. For example, index 1
            // sends rowCount=5000, and index 2 of three items sends nothing.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1)
                paramteters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());
            // The warehouse filter depends only on the Location that
            // txtWarehouseSearch_ButtonClick put in Tag. The displayed text is not checked.
            if (txtWarehouseCode.Tag != null)
                paramteters.Add("warehouseId=", ((Location)txtWarehouseCode.Tag).location_id.ToString());

            // Both flags are always sent, as "true" or "false", so the server never relies on its
            // own default for them.
            paramteters.Add("includeAmountZero=", ceShowWithZeroAmount.Checked ? "true" : "false");
            paramteters.Add("includeInactiveArticles=", showInactiveArticles.Checked ? "true" : "false");

            return UriFriendly.getParameterString(paramteters);
        }

        /// <summary>
        /// Runs one search. On success it replaces _stockList and the grid source (an empty list if
        /// the body deserialises to null), updates the ribbon row count, then applies captions and
        /// hidden columns. Every path resets the cursor and hides the loading panel.
        /// </summary>
        private async void getStockData(String parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvViewStock.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("stock/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseStockList responseStockList = JsonConvert.DeserializeObject<ResponseStockList>(responseData);

                    if(responseStockList != null)
                        _stockList = responseStockList.StockList;
                    else
                        _stockList = new List<ResponseStock>();
                    gcViewStock.DataSource = _stockList;

                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewStock);

                    // RenameAndHideColumns receives a layout path under a "Receive" folder,
                    // separate from the file InitGrid and FormClosing use, which is built from
                    // FormName.
                    String xmlFilePath = "Receive\\" + gvViewStock.Name + ".xml";
                    new GridLocalisation().RenameAndHideColumns(gvViewStock, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;
                    gvViewStock.HideLoadingPanel();
                }
                else
                {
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

        /// <summary>
        /// Replaces printerList only on success. A failed call keeps the previous list, and if none
        /// was ever loaded, printerList stays null and the print submenu is empty.
        /// </summary>
        private async void getPrintersAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("printer/list");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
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

        /// <summary>
        /// Connected to KeyUp of the text filters in the designer, so pressing Enter in one of them
        /// runs the same search as the filter button.
        /// </summary>
        private void SearchOnEnterKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                confirmSQLFilterBtn_Click(null, null);
            }
        }

        /// <summary>
        /// Overrides the designer captions with localised strings, then builds the column caption
        /// and hidden-column tables. It must run only once, because those tables are filled with
        /// Dictionary.Add and List.Add.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewStock_FormTitle");

            btnFilter.Text = ls.GetString("ViewStock_btnFilter");
            btnClear.Text = ls.GetString("ViewStock_btnClear");
            btnExport.Text = ls.GetString("ViewStock_btnExport");

            groupFilterLocation.Caption = ls.GetString("ViewStock_groupFilterLocation");
            groupFilterProduct.Caption = ls.GetString("ViewStock_groupFilterProduct");
            lblProductCode.Text = ls.GetString("ViewStock_lblProductCode");
            lblProductName.Text = ls.GetString("ViewStock_lblProductName");
            lblProductSerial.Text = ls.GetString("ViewStock_lblProductSerial");
            lblProductType.Text = ls.GetString("ViewStock_lblProductType");
            lblBarcode.Text = ls.GetString("ViewStock_lblBarcode");
            lblLocationCodeFrom.Text = ls.GetString("ViewStock_lblLocationCodeFrom");
            lblLocationCodeTo.Text = ls.GetString("ViewStock_lblLocationCodeTo");
            lblLocationName.Text = ls.GetString("ViewStock_lblLocationName");
            lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");
            ceShowWithZeroAmount.Text = ls.GetString("ViewStock_ceShowWithZeroAmount");
            showInactiveArticles.Text = ls.GetString("ViewStock_showInactiveArticles");
            lblCategory1.Text = ls.GetString("ViewStock_lblCategory1");
            lblCategory2.Text = ls.GetString("ViewStock_lblCategory2");
            lblWarehouseCode.Text = ls.GetString("ViewStock_lblWarehouseCode");
            groupFilterCategory.Caption = ls.GetString("ViewStock_groupFilterCategory");
                        
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Keys are upper-case field names of ResponseStock, and each caption is read from
        /// "ResponseStock_" plus that key.
        /// </summary>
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
        }

        /// <summary>
        /// These columns are bound but kept out of view. The context menu and label printing still
        /// read their values from the row objects.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("STOCK_ID");
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("LOCATION_ID");
            hiddenColumns.Add("PRODUCT_TYPE_ID");
            hiddenColumns.Add("DO_NOT_PRINT_BY_DEFAULT");
        }

        /// <summary>
        /// Resets the two check boxes here and leaves the other filter editors under navBarFilter
        /// to SearchFilterControls.Clear. It does not run a new search.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ceShowWithZeroAmount.Checked = false;
            showInactiveArticles.Checked = false;
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Above 1000 rows the user is asked first. Only Yes continues to the preview; No and
            // Cancel both return.
            if (gvViewStock.DataRowCount > 1000)
            {
                var ask = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (ask != DialogResult.Yes)
                    return;
            }
            // Name is the form's Name property, "ViewStock", set in the designer.
            new GridExporter().ShowPreview(gcViewStock, gvViewStock, Name);
        }

        /// <summary>
        /// Refreshes the shared ribbon row count when this form becomes active again, because other
        /// forms write their own counts to the same ribbon.
        /// </summary>
        private void ViewStock_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewStock);
        }

        /// <summary>
        /// Column filters are cleared before the layout is saved, so they are not stored in the
        /// layout file that InitGrid restores next time.
        /// </summary>
        private void ViewStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.gvViewStock.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcViewStock, FormName, gcViewStock.Name + ".xml");
        }

        /// <summary>
        /// Replaces the grid's default row menu with actions chosen from the right-clicked row. A
        /// click on a non-data row yields a null row and leaves the menu empty.
        /// </summary>
        private void gvViewStock_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();

                // Single-row items act on the row under the cursor and carry it in Tag. Multi-row
                // items act on the view's selected rows, which can be a different set of rows.
                ResponseStock selRow = (ResponseStock)gvViewStock.GetRow(e.HitInfo.RowHandle);
                if (selRow == null)
                    return;
                // Product types 2 and 4 get "change date". Types 1 and 3 get "delete date" only
                // when a date is set, so a row never shows both date actions.
                if (selRow.Product_type_id == 2 || selRow.Product_type_id == 4)
                {
                    //Change due date
                    DXMenuItem ChangeDueDateMenu = new DXMenuItem(ls.GetString("ViewStock_PopUpMenu_ChangeDate"), new EventHandler(ChangeDate_Click));
                    ChangeDueDateMenu.Tag = selRow;
                    ChangeDueDateMenu.BeginGroup = true;
                    if (navbarImageCollection.Images.Keys.Contains("Calendar_16x16.png"))
                        ChangeDueDateMenu.Image = navbarImageCollection.Images["Calendar_16x16.png"];
                    menu.Items.Add(ChangeDueDateMenu);

                }
                else if ((selRow.Product_type_id == 3 || selRow.Product_type_id == 1) && selRow.Serial_due_date != null)
                {
                    //Delete due date
                    DXMenuItem RemoveDate = new DXMenuItem(ls.GetString("ViewStock_PopUpMenu_DeleteDate"), new EventHandler(DeleteDate_Click));
                    RemoveDate.Tag = selRow;
                    RemoveDate.BeginGroup = true;
                    if (navbarImageCollection.Images.Keys.Contains("Calendar_16x16.png"))
                        RemoveDate.Image = navbarImageCollection.Images["Calendar_16x16.png"];
                    menu.Items.Add(RemoveDate);
                }

                if (selRow.Product_type_id == 2 || selRow.Product_type_id == 4)
                {
                    //Change serial or lot number
                    DXMenuItem ChangeSerialLot = new DXMenuItem(ls.GetString("ViewStock_PopUpMenu_ChangeSerial"), new EventHandler(ChangeSerialLot_Click));
                    ChangeSerialLot.Tag = selRow;
                    ChangeSerialLot.BeginGroup = true;
                    if (navbarImageCollection.Images.Keys.Contains("Drafts_16x16.png"))
                        ChangeSerialLot.Image = navbarImageCollection.Images["Drafts_16x16.png"];
                    menu.Items.Add(ChangeSerialLot);
                }

                // The amount edit is offered only when SuperAdminActivated is set.
                // ChangeAmount_Click itself checks no permission, so this is the only gate.
                if (_settings.SuperAdminActivated)
                {
                    //Change amount
                    DXMenuItem ChangeAmount = new DXMenuItem(ls.GetString("Receive_PopUpMenu_ChangeAmount"), new EventHandler(ChangeAmount_Click));
                    ChangeAmount.Tag = selRow;
                    ChangeAmount.BeginGroup = true;
                    if (navbarImageCollection.Images.Keys.Contains("edittask_16x16.png"))
                        ChangeAmount.Image = navbarImageCollection.Images["edittask_16x16.png"];
                    menu.Items.Add(ChangeAmount);
                }

                // With cell multi-selection, a selected cell counts its row, and the rows are
                // collected in the order the view returns them.
                int[] selRows = gvViewStock.GetSelectedRows();
                List<ResponseStock> selDocumentList = new List<ResponseStock>();
                for (int i = 0; i < selRows.Length; i++)
                    selDocumentList.Add((ResponseStock)gvViewStock.GetRow(selRows[i]));

                menu.Items.Add(CreateSubMenuCreateNewDocument(selDocumentList));                
                menu.Items.Add(CreateSubMenuPrintProducts(selDocumentList));

                // Product history opens for a single row, so it is offered only when exactly one
                // row is selected.
                if (selRows.Length == 1)
                {
                    menu.Items.Add(CreateSubMenuProductHistory(selDocumentList[0]));
                }
            }
        }

        private DXMenuItem CreateSubMenuCreateNewDocument(List<ResponseStock> selDocumentList)
        {
            DXMenuItem createNewDoc = new DXMenuItem(ls.GetString("ViewStock_createNewDocument"), new EventHandler(createNewDocument_Click));
            createNewDoc.Tag = selDocumentList;
            createNewDoc.Enabled = true;
            return createNewDoc;
        }

        /// <summary>
        /// Captions are numbered from 1 in printerList order, as in "1. name".
        /// GetPrinterFromPrinterName parses that number back into a list index. The same selection
        /// list is attached to every printer item.
        /// </summary>
        private DXSubMenuItem CreateSubMenuPrintProducts(List<ResponseStock> selHeadList)
        {
            DXSubMenuItem printProducts = new DXSubMenuItem(ls.GetString("Picking_PrintProducts"));

            int count = 1;
            if (printerList != null)
            {
                foreach (var printer in printerList)
                {
                    DXMenuItem menuItem = new DXMenuItem(string.Format("{0}. {1}", count++, printer.Printer_name), new EventHandler(PrintProducts_Click));
                    menuItem.Tag = selHeadList;
                    printProducts.Items.Add(menuItem);
                }
            }

            printProducts.Tag = selHeadList;
            printProducts.BeginGroup = true;
            return printProducts;
        }

        private DXMenuItem CreateSubMenuProductHistory(ResponseStock selHeadList)
        {
            DXMenuItem createNewProductHistory = new DXMenuItem(ls.GetString("ViewStock_createNewProductHistory"), new EventHandler(createNewProductHistory_Click));
            createNewProductHistory.Tag = selHeadList;
            return createNewProductHistory;
        }

        /// <summary>
        /// Requires the permission flag at index 12 of WorkerGroupPermissions. The rows must share
        /// one warehouse: code and name are each compared with the first row's, comparisons with
        /// null values are skipped, and the first mismatch shows a message and stops.
        /// </summary>
        private async void createNewDocument_Click(object sender, EventArgs e)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[12].Bit_value.Value)
            {
                DXMenuItem item = sender as DXMenuItem;
                bool sameWarehouse = true;
                List<ResponseStock> stockList = (List<ResponseStock>)item.Tag;

                this.Cursor = Cursors.AppStarting;
                foreach (ResponseStock stock in stockList)
                {
                    if (stock.Warehouse_code != null && stockList[0].Warehouse_code != null && !stock.Warehouse_code.Equals(stockList[0].Warehouse_code))
                    {
                        DialogResult result = XtraMessageBox.Show(String.Format(ls.GetString("ViewStock_PopUpMenu_CreateNewDocument_Message"), stock.Serial_due_date.ToString()), "", MessageBoxButtons.OK);
                        sameWarehouse = false;
                        break;
                    }
                    if (stock.Warehouse_name != null && stockList[0].Warehouse_name != null && !stock.Warehouse_name.Equals(stockList[0].Warehouse_name))
                    {
                        DialogResult result = XtraMessageBox.Show(String.Format(ls.GetString("ViewStock_PopUpMenu_CreateNewDocument_Message"), stock.Serial_due_date.ToString()), "", MessageBoxButtons.OK);
                        sameWarehouse = false;
                        break;
                    }
                }
                // The document form receives all selected rows. If it closes with OK, the head it
                // created is opened in the form that matches its document type.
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

        /// <summary>
        /// Opens product history for the single row stored in the item's Tag, as a child of the
        /// same MDI parent and not as a dialog.
        /// </summary>
        private async void createNewProductHistory_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            ResponseStock responseStock = (ResponseStock) item.Tag;

            ViewProductHistory viewProductHistory = new ViewProductHistory(_settings, _mainRibbonControl, null, responseStock);
            viewProductHistory.MdiParent = this.MdiParent;
            viewProductHistory.Show();           
        }

        /// <summary>
        /// Requires the permission flag at index 6. The date picker starts at the row's current due
        /// date, and only OK sends the update.
        /// </summary>
        private void ChangeDate_Click(object sender, EventArgs e)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[6].Bit_value.Value)
            {
                DXMenuItem item = sender as DXMenuItem;
                ResponseStock selectedStock = (ResponseStock)item.Tag;

                if (selectedStock != null)
                {
                    using (CustomDatePicker form = new CustomDatePicker(_settings, selectedStock.Serial_due_date))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            updateSerialDueDate(selectedStock, form.SelectedDateTime);
                        }
                    }
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_DUE_DATE_FOR_LOT"));
            }
        }

        /// <summary>
        /// Deleting a date is an update with a null date. The row's current date is shown as the
        /// dialog caption, and only Yes sends it.
        /// </summary>
        private void DeleteDate_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            ResponseStock selectedStock = (ResponseStock)item.Tag;

            if (selectedStock != null)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = selectedStock.Serial_due_date.ToString();
                args.Text = ls.GetString("ViewStock_PopUpMenu_DeleteDate_Message");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                DialogResult dialogResult = XtraMessageBox.Show(args);

                if (dialogResult == DialogResult.Yes)
                    updateSerialDueDate(selectedStock, null);
            }
        }

        /// <summary>
        /// Serves both changing and deleting a due date. A null serialDueDate clears it on the
        /// server and in the grid.
        /// </summary>
        private async void updateSerialDueDate(ResponseStock selectedStock, DateTime? serialDueDate)
        {
            if (selectedStock == null)
                return;
            try
            {
                ProductSerial productSerial = new ProductSerial()
                {
                    Id_product = selectedStock.Product_id,
                    Serial = selectedStock.Serial,
                    SerialDueDate = serialDueDate
                };

                this.Cursor = Cursors.AppStarting;

                // The object is serialised to a JSON string first, and that string is then posted
                // as JSON, so the body is a JSON string literal containing the object's JSON.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<string>("product_serial/serial_due_date/update", JsonConvert.SerializeObject(productSerial));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // Every loaded row with the same product id and serial gets the new date,
                        // not only the clicked row. A false result changes nothing locally.
                        List<ResponseStock> filteredStock = _stockList.Where(stock => stock.Product_id == selectedStock.Product_id && stock.Serial == selectedStock.Serial).ToList();
                        for (int i = 0; i < filteredStock.Count; i++)
                        {
                            filteredStock[i].Serial_due_date = serialDueDate;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateSerialDueDate"));
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Requires the permission flag at index 16. The text input starts with the row's current
        /// serial, and only OK sends the change.
        /// </summary>
        private void ChangeSerialLot_Click(object sender, EventArgs e)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[16].Bit_value.Value)
            {
                DXMenuItem item = sender as DXMenuItem;
                ResponseStock selectedStock = (ResponseStock)item.Tag;

                if (selectedStock != null)
                {
                    using (CustomTextInput form = new CustomTextInput(_settings, selectedStock.Serial))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            updateSerialLot(selectedStock, form.InputText);
                        }
                    }
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_SERIAL_LOT"));
            }
        }

        private async void updateSerialLot(ResponseStock selectedStock, String serialNum)
        {
            if (selectedStock == null)
                return;
            try
            {
                ProductChangedSerial productSerial = new ProductChangedSerial()
                {
                    Id_Product = selectedStock.Product_id,
                    Old_serial = selectedStock.Serial,
                    New_serial = serialNum
                };

                this.Cursor = Cursors.AppStarting;

                // Posts a JSON string wrapping the serialised object, in the same way as
                // updateSerialDueDate.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<string>("product_serial/serial_number/update", JsonConvert.SerializeObject(productSerial));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // ToList is required here. The filter reads selectedStock.Serial, which
                        // the loop changes when it reaches selectedStock itself; with a lazy
                        // query, rows after that point would no longer match the old serial.
                        List<ResponseStock> filteredStock = _stockList.Where(stock => stock.Product_id == selectedStock.Product_id && stock.Serial == selectedStock.Serial).ToList();
                        for (int i = 0; i < filteredStock.Count; i++)
                        {
                            // Because DEBUG is defined at the top of this file, this
                            // Debug.WriteLine call is compiled in and prints the old serial once
                            // for each updated row.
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

        /// <summary>
        /// The input starts with the current amount. decimal.TryParse uses the current culture, so
        /// the decimal separator follows the user's locale, and text that does not parse shows a
        /// message without any request.
        /// </summary>
        private void ChangeAmount_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            ResponseStock selectedStock = (ResponseStock)item.Tag;

            if (selectedStock != null)
            {
                using (CustomTextInput form = new CustomTextInput(_settings, selectedStock.Amount.ToString()))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (decimal.TryParse(form.InputText, out var newAmount))
                            updateAmount(selectedStock, newAmount);
                        else
                            XtraMessageBox.Show(ls.GetString("Receive_ChangeAmount_Not_Decimal"));
                    }
                }
            }
        }

        /// <summary>
        /// Sends product, location and stock ids with old and new amounts to the master data
        /// service. Unlike the serial updates, it posts the object directly and patches only the
        /// selected row.
        /// </summary>
        private async void updateAmount(ResponseStock selectedStock, decimal newAmount)
        {
            if (selectedStock == null)
                return;
            try
            {
                StockChangedAmount stockChangedAmount = new StockChangedAmount()
                {
                    Product_id = selectedStock.Product_id,
                    Location_id = selectedStock.Location_id,
                    Id_stock = selectedStock.Stock_id,
                    New_Amount = newAmount,
                    Old_Amount = selectedStock.Amount,
                };

                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceMasterData.Client.PostAsJsonAsync<StockChangedAmount>("product_amount/update_amount_stock", stockChangedAmount);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // Multiplying by 1.0000m gives the decimal at least four decimal places,
                        // so an entered 5 is stored as 5.0000 and 2.5 as 2.50000.
                        selectedStock.Amount = newAmount * 1.0000m;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateAmount"));
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the numeric product status with text: 701 shows the active caption, 702 the
        /// inactive caption, and any other value, null or non-int value shows an empty cell. The
        /// field name is matched without regard to case.
        /// </summary>
        private void gvViewDocuments_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "PRODUCT_STATUS")
            {
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 701)
                    e.DisplayText = ls.GetString("Product_Active");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 702)
                    e.DisplayText = ls.GetString("Product_InActive");
                else
                    e.DisplayText = "";
            }
        }

        /// <summary>
        /// The current text seeds the location search, and only the chosen location's barcode is
        /// written back. The from and to fields are sent as plain text, with nothing kept in Tag.
        /// </summary>
        private void txtLocationCodeFrom_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (var form = new SearchLocation(_settings, txtLocationCodeFrom.Text, false))
            {
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtLocationCodeFrom.Text = form._selectedLocation.barcode;
                }
            }
        }

        private void txtLocationCodeTo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (var form = new SearchLocation(_settings, txtLocationCodeTo.Text, false))
            {
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtLocationCodeTo.Text = form._selectedLocation.barcode;
                }
            }
        }

        /// <summary>
        /// Shared by both category fields, with the sender deciding which one changes. The ellipsis
        /// button stores the chosen category's name in Text and the object in Tag, and the delete
        /// button clears both, removing the filter.
        /// </summary>
        private void txtCategory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit editButton = (DevExpress.XtraEditors.ButtonEdit)sender;
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                using (var form = new SearchProductCategory(_settings, editButton.Text))
                {
                    if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        editButton.Text = form._selectedProductCategory.Name;
                        editButton.Tag = form._selectedProductCategory;
                    }
                }
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                editButton.Text = "";
                editButton.Tag = null;
            }
        }

        /// <summary>
        /// Opens the search with an empty text and the flag set to true. It keeps the chosen
        /// Location in Tag for the warehouseId parameter and shows its name.
        /// </summary>
        private void txtWarehouseSearch_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (var form = new SearchLocation(_settings, "", true))
            {
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtWarehouseCode.Tag = form._selectedLocation;
                    this.txtWarehouseCode.Text = form._selectedLocation.name;
                }
            }
        }

        /// <summary>
        /// Opens the created document in the form for its type. The sets are checked in order
        /// (issue, receive, warehouse move, receive from production), so the first set containing
        /// the type wins. A type in none of them, or a null document, opens nothing.
        /// </summary>
        private void showDocumentDetails(DocumentHead document)
        {
            if (document != null)
            {
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id))
                {
                    Sale saleForm = new Sale(_settings, _mainRibbonControl);
                    saleForm.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    saleForm.MdiParent = this.MdiParent;
                    saleForm.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id) || EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id))
                {
                    Receive receiveForm = new Receive(_settings, _mainRibbonControl);
                    receiveForm.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    receiveForm.MdiParent = this.MdiParent;
                    receiveForm.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.document_type_id))
                {
                    WarehouseMove moveForm = new WarehouseMove(_settings, _mainRibbonControl);
                    moveForm.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    moveForm.MdiParent = this.MdiParent;
                    moveForm.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(document.document_type_id))
                {
                    ReceiveFromProduction receiveFromProductionForm = new ReceiveFromProduction(_settings, _mainRibbonControl);
                    receiveFromProductionForm.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    receiveFromProductionForm.MdiParent = this.MdiParent;
                    receiveFromProductionForm.Show();
                }
            }
        }

        /// <summary>
        /// Builds one label per selected row, each with a label count of 1 and the row's amount as
        /// ordered amount. The printer comes from the clicked caption, and the labels that the
        /// PrintLabels dialog returns on OK are posted for printing.
        /// </summary>
        private async void PrintProducts_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            List<ResponseStock> docList = (List<ResponseStock>)item.Tag;
            List<PrintLabel> labelList = new List<PrintLabel>();

            this.Cursor = Cursors.AppStarting;

            int id_printer = GetPrinterFromPrinterName(item.Caption);

            foreach (ResponseStock stock in docList)
            {
                Product product = new Product()
                {
                    amount_in_pack = stock.Amount_in_pack,
                    amount_in_pack_2 = stock.Amount_in_pack2
                };

                // Rows flagged Do_not_print_by_default start unchecked in the dialog. A null due
                // date becomes an empty string, because ToString on an empty nullable returns "".
                labelList.Add(new PrintLabel()
                {
                    Print = stock.Do_not_print_by_default ? false : true,
                    Label_amount = 1,
                    Amount_in_pack = 0,
                    Id_printer = id_printer,
                    Id_product = (int)stock.Product_id,
                    Ordered_amount = stock.Amount,
                    Code = stock.Product_code,
                    Name = stock.Product_name,
                    Barcode = stock.Product_default_barcode,
                    Serial = stock.Serial,
                    Serial_due_date = stock.Serial_due_date.ToString(),
                    Product = product
            });
            }

            try
            {
            using (PrintLabels form = new PrintLabels(_settings, _mainRibbonControl, labelList, id_printer))
            {
                if (form.ShowDialog() == DialogResult.OK && form._printLabelList != null)
                {
                    HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync(String.Format("printer/print_label"), form._printLabelList);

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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "PrintProducts_Click"));
            }
            // Resets the cursor on every path, including cancel and a caught exception, because
            // the branches above reset it only after a response.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Turns a caption such as "2. Printer" into printerList[1].Printer_id. Only the part
        /// before the first dot is parsed, so dots in the printer name do not matter, and a caption
        /// with no dot or no valid number gives -1.
        /// </summary>
        private int GetPrinterFromPrinterName(string printerName)
        {
            int id_printer = -1;

            if (printerName.Contains("."))
            {
                string[] split = printerName.Split(new Char[] { '.' });

                if (split.Length >= 2)
                {
                    int orderNum = -1;
                    // When parsing fails, TryParse sets orderNum to 0, so the greater-than-zero
                    // check is what rejects a bad prefix.
                    int.TryParse(split[0], out orderNum);
                    if (orderNum != -1 && orderNum > 0)
                        id_printer = printerList[orderNum-1].Printer_id;
                }
            }
            return id_printer;
        }
    }
}
