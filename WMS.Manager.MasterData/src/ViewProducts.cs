/*
 * Shows products from the master-data service in a read-only grid and lets the user filter,
 * export, edit and open a product's history. The constructor localises the controls, fills the
 * filter combos, binds an empty list and starts the first search. Loading is split across async
 * void methods that all start from the constructor: FillProductTypes fills productTypesCaptions,
 * and getProductData polls that field for a few seconds so the type column can show localised
 * names. Each search turns the filter panel into a query string, replaces the grid's data, applies
 * column captions and hidden columns from the localisation lists, and restores the saved layout
 * that FormClosing writes.
 */
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Enumerators;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Documents;

namespace WMS.Manager.MasterData
{
    public partial class ViewProducts : XtraForm
    {
        /// <summary>
        /// apiService targets the master-data service (product search and type list);
        /// apiServiceManager targets the manager service and is used here only for the printer
        /// list.
        /// </summary>
        private ApiService apiService = null;
        private ApiService apiServiceManager = null;
        private WmsSettings _settings = null;

        /// <summary>
        /// Replaced, not merged, by each successful search; a null deserialisation result becomes
        /// an empty list, so the grid shows zero rows rather than stale ones.
        /// </summary>
        private List<Product> _productList = null;
        /// <summary>
        /// Both are filled once by LocaliseFormControls and handed to GridLocalisation after every
        /// load; keys are uppercase column names.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Maps product type Short_code to its localised name. Stays null until FillProductTypes
        /// gets a non-null list, which is why getProductData waits on it and
        /// CustomColumnDisplayText checks it for null.
        /// </summary>
        private Dictionary<string, string> productTypesCaptions = null;
        /// <summary>
        /// Filled synchronously in the constructor, so it is already set before any grid row is
        /// drawn.
        /// </summary>
        private Dictionary<int, string> productStatusCaptions = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;

        private LocalisedString ls = null;

        private List<Printer> _printerList = null;

        /// <summary>
        /// Order matters: localisation fills the caption and hidden lists, and FillControls selects
        /// the row-count item, before InitGrid runs the first search. A non-null productCode is
        /// typed into the code filter first, so the first search is already narrowed to it.
        /// </summary>
        public ViewProducts(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl, string productCode = null)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;

            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            if (productCode != null) txtProductCode.Text = productCode;

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            FillControls();
            InitGrid();

            // Fire-and-forget: the constructor returns before the printer list or any other async
            // load has completed.
            getPrintersAsync();
        }

        /// <summary>
        /// FillProductTypes is async void and returns at its first await, so the type combo and
        /// productTypesCaptions are filled later than the other two.
        /// </summary>
        private void FillControls()
        {
            FillNumberOfRows();
            FillProductTypes();
            FillProductStatus();
        }

        /// <summary>
        /// The last item means "show all" and ParseFilterQueryForUrl recognises it by position, not
        /// text, so any new limit must be inserted before it. EndUpdate sits in finally so the list
        /// is not left locked if Add throws.
        /// </summary>
        private void FillNumberOfRows()
        {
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
            // Default limit is the first item, so a freshly opened form asks for at most 1000
            // rows.
            cbShowNumberOfRows.SelectedIndex = 0;
        }


        /// <summary>
        /// Keys come from EnumStatus; any status id not listed here keeps the grid's default text
        /// in CustomColumnDisplayText.
        /// </summary>
        private void FillProductStatus()
        {
            productStatusCaptions = new Dictionary<int, string>();
            productStatusCaptions.Add(EnumStatus.ACTIVE_PRODUCT, ls.GetString("Product_Active"));
            productStatusCaptions.Add(EnumStatus.INACTIVE_PRODUCT, ls.GetString("Product_InActive"));
        }

        /// <summary>
        /// An empty list is bound first so the grid has a data source while the async search is
        /// still running.
        /// </summary>
        private void InitGrid()
        {
            gcViewProducts.DataSource = new List<Product>();
            getProductData(ParseFilterQueryForUrl());
        }

        #region Product api handling


        /// <summary>
        /// Async void: exceptions are caught inside and shown as a message, and every path resets
        /// the cursor and hides the loading panel. On success it binds the new list, updates the
        /// ribbon row count, renames and hides columns, and restores the saved grid layout, in that
        /// order.
        /// </summary>
        private async void getProductData(string parametersUrl)
        {

            try
            {
                this.Cursor = Cursors.AppStarting;

                gvViewProducts.ShowLoadingPanel();

                // Waits at most five rounds of 1000 ms. If product types arrive after about 2.3 s,
                // the loop ends after the third delay; if they never arrive, the search runs
                // anyway and the type column shows raw short codes.
                int sleepCounter = 0;
                while (productTypesCaptions == null && sleepCounter < 5)
                {
                    
                    Debug.WriteLine("Čakam" + sleepCounter);
                    await Task.Delay(1000);
                    sleepCounter++;
                }

                // parametersUrl is appended to the relative path exactly as ParseFilterQueryForUrl
                // returns it.
                HttpResponseMessage response = await apiService.Client.GetAsync("product/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {

                    String responseData = response.Content.ReadAsStringAsync().Result;


                    List<Product> productList = JsonConvert.DeserializeObject<List<Product>>(responseData);

                    if (productList != null) _productList = productList;
                    else _productList = new List<Product>();

                    gcViewProducts.DataSource = _productList;

                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewProducts);

                    // Relative path under a ViewProducts folder, while InitGrid gets FormName and
                    // the file name as separate arguments.
                    string xmlFilePath = @"ViewProducts\" + gvViewProducts.Name + ".xml";

                    // Captions and hidden columns are applied before the saved layout is restored,
                    // after every successful load.
                    new GridLocalisation().RenameAndHideColumns(gvViewProducts, columnCaptions, hiddenColumns, xmlFilePath);
                    new GridLocalisation().InitGrid(gcViewProducts, FormName, gcViewProducts.Name + ".xml");


                    this.Cursor = Cursors.Default;
                    gvViewProducts.HideLoadingPanel();

                }
                else
                {
                    // On an HTTP error only the error code is shown and the grid keeps whatever
                    // data it had before.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewProducts.HideLoadingPanel();
                }


            }
            catch (Exception ex)
            {
                // Catches network and deserialisation failures; without these resets the wait
                // cursor and loading panel would stay on.
                this.Cursor = Cursors.Default;
                gvViewProducts.HideLoadingPanel();

                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getProductData"));
            }
        }
        #endregion

        /// <summary>
        /// Only non-blank, trimmed fields are sent, and each key already carries its trailing "=".
        /// Example: code "  A12 ", blank name, type "All", limit 1000 gives {"productCode=": "A12",
        /// "rowCount=": "1000"}.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> _filterArguments = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(txtProductCode.Text.Trim())) _filterArguments.Add("productCode=", txtProductCode.Text.Trim());
            if (!string.IsNullOrEmpty(txtProductName.Text.Trim())) _filterArguments.Add("productName=", txtProductName.Text.Trim());
            if (!string.IsNullOrEmpty(txtProductSerial.Text.Trim())) _filterArguments.Add("productSerial=", txtProductSerial.Text.Trim());
            if (!string.IsNullOrEmpty(txtBarcode.Text.Trim())) _filterArguments.Add("barcode=", txtBarcode.Text.Trim());
            // Every combo item is a ProductType added by FillProductTypes; Id -1 is the "all
            // types" entry and adds no parameter.
            if (cbeProductType.SelectedItem != null)
            {
                if (!(((ProductType)cbeProductType.SelectedItem).Id == -1))
                {
                    _filterArguments.Add("productType=", ((ProductType)cbeProductType.SelectedItem).Id.ToString());
                }
            }

            // With three items Count - 1 is 2, so index 2 ("show all") omits rowCount, while index
            // 1 sends rowCount=5000.
            if (cbShowNumberOfRows.SelectedIndex != (cbShowNumberOfRows.Properties.Items.Count - 1)) _filterArguments.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            return UriFriendly.getParameterString(_filterArguments);
        }

        #region ProdyctType api calls
        /// <summary>
        /// Also runs on Enter, as the form's AcceptButton. It starts the search and a printer-list
        /// refresh, both async void, so they run concurrently.
        /// </summary>
        private void btnFilterProducts_Click(object sender, EventArgs e)
        {
            getProductData(ParseFilterQueryForUrl());
            getPrintersAsync();
        }

        /// <summary>
        /// GETs printer/list from the manager service and replaces _printerList; on an HTTP error
        /// or exception the previous list is kept and a message is shown.
        /// </summary>
        private async void getPrintersAsync()
        {

            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("printer/list");
                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;

                    // May be null when the response body deserialises to null.
                    _printerList = JsonConvert.DeserializeObject<List<Printer>>(responseData);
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
        /// The "all" entry (Id -1) is added after the await but before the status check, so even on
        /// failure the combo still offers it. Each type's name is looked up under "ProductType_"
        /// plus its Short_code.
        /// </summary>
        private async void FillProductTypes()
        {

            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("product/product_type_list");

                cbeProductType.Properties.Items.Clear();
                cbeProductType.Properties.Items.Add(new ProductType
                {
                    Id = -1,
                    LocalisedName = ls.GetString("ProductType_All"),
                });

                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;

                    List<ProductType> productTypeList = JsonConvert.DeserializeObject<List<ProductType>>(responseData);

                    // If the list is null, productTypesCaptions stays null and each search waits
                    // the full five seconds.
                    if (productTypeList != null)
                    {
                        productTypesCaptions = new Dictionary<string, string>();

                        // A repeated Short_code makes Dictionary.Add throw; the catch then shows
                        // the error and AddRange is skipped, leaving only the "all" entry.
                        for (int i = 0; i < productTypeList.Count; i++)
                        {
                            productTypeList[i].LocalisedName = ls.GetString("ProductType_" + productTypeList[i].Short_code);
                            productTypesCaptions.Add(productTypeList[i].Short_code, productTypeList[i].LocalisedName);
                        }

                        cbeProductType.Properties.Items.AddRange(productTypeList);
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

        #endregion

        #region Localisation


        /// <summary>
        /// Replaces designer texts with localised strings, then builds the column lists. It must
        /// run only once, because Dictionary.Add throws on a repeated key.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewProduct_FormTitle");

            this.btnFilterProducts.Text = ls.GetString("ViewProduct_btnFilter");
            this.btnFilterClear.Text = ls.GetString("ViewProduct_btnClear");
            this.btnExportView.Text = (ls.GetString("ViewProduct_btnExport"));

            this.groupFilterProduct.Caption = ls.GetString("ViewProduct_groupFilterProduct");

            this.lblProductCode.Text = ls.GetString("ViewProduct_lblProductCode");
            this.lblProductName.Text = ls.GetString("ViewProduct_lblProductName");
            this.lblProductSerial.Text = ls.GetString("ViewProduct_lblProductSerial");
            this.lblProductType.Text = ls.GetString("ViewProduct_lblProductType");
            this.lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");
            this.lblBarcode.Text = ls.GetString("ViewProduct_lblBarcode");

            SetColumnCaptions();
            SetHiddenColumns();

        }


        /// <summary>
        /// Keys are grid column names and values are localised captions. CERTIFICAT_IS_REQUIRED is
        /// spelled differently from its resource key; keep each as it stands.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("NAME", ls.GetString("ResponseProduct_PRODUCT_NAME"));
            columnCaptions.Add("CODE", ls.GetString("ResponseProduct_PRODUCT_CODE"));
            columnCaptions.Add("AMOUNT_IN_PACK", ls.GetString("ResponseProduct_PRODUCT_AMOUNT_IN_PACK"));
            columnCaptions.Add("AMOUNT_IN_PACK_2", ls.GetString("ResponseProduct_PRODUCT_AMOUNT_IN_PACK_2"));
            columnCaptions.Add("UNIT_OF_MEASURE_SHORT_CODE", ls.GetString("ResponseProduct_UNIT_OF_MEASURE_SHORT_CODE"));
            columnCaptions.Add("PRODUCT_TYPE_SHORT_CODE", ls.GetString("ResponseProduct_PRODUCT_TYPE_SHORT_CODE"));
            columnCaptions.Add("PRODUCT_BARCODE_BARCODE", ls.GetString("ResponseProduct_PRODUCT_BARCODE_BARCODE"));
            columnCaptions.Add("ID_PRODUCT_CATEGORY_1", ls.GetString("ResponseProduct_ID_PRODUCT_CATEGORY_1"));
            columnCaptions.Add("PRODUCT_CATEGORY_1_NAME", ls.GetString("ResponseProduct_PRODUCT_CATEGORY_1_NAME"));
            columnCaptions.Add("ID_PRODUCT_CATEGORY_2", ls.GetString("ResponseProduct_ID_PRODUCT_CATEGORY_2"));
            columnCaptions.Add("PRODUCT_CATEGORY_2_NAME", ls.GetString("ResponseProduct_PRODUCT_CATEGORY_2_NAME"));
            columnCaptions.Add("DUE_DATE_EXPIRATION_LENGTH", ls.GetString("ResponseProduct_DUE_DATE_EXPIRATION_LENGTH"));
            columnCaptions.Add("ID_STATUS", ls.GetString("ResponseProduct_ID_STATUS"));
            columnCaptions.Add("PRODUCT_DEFAULT_LOCATION_ID", ls.GetString("ResponseProduct_PRODUCT_DEFAULT_LOCATION_ID"));
            columnCaptions.Add("PRODUCT_DEFAULT_LOCATION_NAME", ls.GetString("ResponseProduct_PRODUCT_DEFAULT_LOCATION_NAME"));
            columnCaptions.Add("PRODUCT_DEFAULT_LOCATION_CODE", ls.GetString("ResponseProduct_PRODUCT_DEFAULT_LOCATION_CODE"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("ResponseProduct_DESCRIPTION"));
            columnCaptions.Add("UNIT_OF_MEASURE_ALLOW_DECIMAL", ls.GetString("ResponseProduct_UNIT_OF_MEASURE_ALLOW_DECIMAL"));
            columnCaptions.Add("PRODUCT_TYPE_ID", ls.GetString("ResponseProduct_PRODUCT_TYPE_ID"));
            columnCaptions.Add("PRODUCT_ID", ls.GetString("ResponseProduct_PRODUCT_ID"));
            columnCaptions.Add("COMPARISON_CODE", ls.GetString("ResponseProduct_COMPARISON_CODE"));
            columnCaptions.Add("DUE_DATE_EXPIRATION_LENGTH_ISSUE", ls.GetString("ResponseProduct_DUE_DATE_EXPIRATION_LENGTH_ISSUE"));
            columnCaptions.Add("DUE_DATE_EXPIRATION_LENGTH_RECEIVE", ls.GetString("ResponseProduct_DUE_DATE_EXPIRATION_LENGTH_RECEIVE"));
            columnCaptions.Add("IGNORE_DUE_DATE", ls.GetString("ResponseProduct_IGNORE_DUE_DATE"));
            columnCaptions.Add("NOTE", ls.GetString("ResponseProduct_NOTE"));
            columnCaptions.Add("TECHNICAL_DESCRIPTION", ls.GetString("ResponseProduct_TECHNICAL_DESCRIPTION"));

            columnCaptions.Add("CERTIFICAT_IS_REQUIRED", ls.GetString("ResponseProduct_CERTIFICATE_IS_REQUIRED"));
            columnCaptions.Add("DO_NOT_PRINT_BY_DEFAULT", ls.GetString("ResponseProduct_DO_NOT_PRINT_BY_DEFAULT"));
            columnCaptions.Add("FRAGILE", ls.GetString("ResponseProduct_FRAGILE"));
            columnCaptions.Add("ID_BOOKKEEPING_TYPE", ls.GetString("ResponseProduct_ID_BOOKKEEPING_TYPE"));
            columnCaptions.Add("VISIBLE_ON_TERMINAL", ls.GetString("ResponseProduct_VISIBLE_ON_TERMINAL"));
            columnCaptions.Add("WEIGHT", ls.GetString("Column_WEIGHT"));
            columnCaptions.Add("WIDTH", ls.GetString("Column_WIDTH"));
            columnCaptions.Add("HEIGHT", ls.GetString("Column_HEIGHT"));
            columnCaptions.Add("LENGTH", ls.GetString("Column_LENGTH"));
            columnCaptions.Add("UNIT_OF_MEASUREMENT", ls.GetString("Column_UNIT_OF_MEASUREMENT"));
            columnCaptions.Add("VOLUME", ls.GetString("Column_VOLUME"));
        }

        /// <summary>
        /// Names passed to RenameAndHideColumns on every load: ids, internal flags and the
        /// dimension columns.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("ID_PRODUCT_CATEGORY_1");
            hiddenColumns.Add("ID_PRODUCT_CATEGORY_2");
            hiddenColumns.Add("PRODUCT_DEFAULT_LOCATION_ID");
            hiddenColumns.Add("PRODUCT_DEFAULT_LOCATION_CODE");

            hiddenColumns.Add("DUE_DATE_EXPIRATION_LENGTH_ISSUE");
            hiddenColumns.Add("DUE_DATE_EXPIRATION_LENGTH_RECEIVE");
            hiddenColumns.Add("IGNORE_DUE_DATE");
            hiddenColumns.Add("DO_NOT_PRINT_BY_DEFAULT");
            hiddenColumns.Add("TECHNICAL_DESCRIPTION");
            hiddenColumns.Add("NOTE");
            hiddenColumns.Add("FRAGILE");
            hiddenColumns.Add("VISIBLE_ON_TERMINAL");

            hiddenColumns.Add("WEIGHT");
            hiddenColumns.Add("WIDTH");
            hiddenColumns.Add("HEIGHT");
            hiddenColumns.Add("LENGTH");
            hiddenColumns.Add("UNIT_OF_MEASUREMENT");
            hiddenColumns.Add("VOLUME");
        }

        #endregion

        /// <summary>
        /// Clears only controls inside navBarFilter. The row-count combo sits in panelControl7,
        /// outside it, so it keeps its value, and no new search is started.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // DataRowCount counts rows left after grid filtering. Above 1000 only Yes proceeds; No
            // and Cancel both abort.
            if (gvViewProducts.DataRowCount > 1000)
            {
                DialogResult dr = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dr != DialogResult.Yes) return;
            }

            new GridExporter().ShowPreview(gcViewProducts, gvViewProducts, this.Name);
            return;
        }

        /// <summary>
        /// Runs for each displayed cell. FieldName is compared with exact case, unlike the
        /// uppercase keys used in columnCaptions. A negative ListSourceRowIndex marks a row with no
        /// data-source row behind it, so it is skipped.
        /// </summary>
        private void gvViewProducts_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {

            if (e.ListSourceRowIndex < 0) return;
            if (e.Column.FieldName == "Product_type_short_code" && e.Value != null)
            {
                if (e.Value != null && productTypesCaptions != null && productTypesCaptions.ContainsKey(e.Value.ToString())) e.DisplayText = productTypesCaptions[e.Value.ToString()];
            }
            else if (e.Column.FieldName == "id_status" && e.Value != null)
            {
                // The value is cast straight to int; an id missing from productStatusCaptions
                // keeps the default text.
                if (productStatusCaptions.ContainsKey((int)e.Value)) e.DisplayText = productStatusCaptions[(int)e.Value];
            }
            else if (e.Column.FieldName == "certificat_is_required")
            {
                // Only the value 1 shows "yes"; null and every other value show "no".
                if (e.Value != null && (int)e.Value == 1) e.DisplayText = ls.GetString("ViewProduct_yes"); else e.DisplayText = ls.GetString("ViewProduct_no");
            }
            else if (e.Column.FieldName == "fragile")
            {
                if (e.Value != null && (int)e.Value == 1) e.DisplayText = ls.GetString("ViewProduct_yes"); else e.DisplayText = ls.GetString("ViewProduct_no");
            }
            else if (e.Column.FieldName == "id_bookkeeping_type")
            {
                // Only int values equal to a BOOKKEEPING_TYPE constant get a name; anything else,
                // including null, shows an empty cell.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == BOOKKEEPING_TYPE.PRODUCT) e.DisplayText = ls.GetString("EditProduct_bookkeepingType_product");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == BOOKKEEPING_TYPE.SERVICE) e.DisplayText = ls.GetString("EditProduct_bookkeepingType_service");
                else e.DisplayText = "";
            }
        }

        /// <summary>
        /// Rewrites the row count in the passed-in ribbon whenever this form becomes active, so it
        /// matches this grid.
        /// </summary>
        private void ViewProducts_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewProducts);
        }

        /// <summary>
        /// Column filters are cleared before saving, so the stored layout holds none and the next
        /// opening starts unfiltered.
        /// </summary>
        private void ViewProducts_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvViewProducts.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcViewProducts, FormName, gcViewProducts.Name + ".xml");
        }

        #region Edit Product

        /// <summary>
        /// DoubleClick gives no coordinates, so the hit is computed from the current mouse
        /// position. Only data cells open the editor; headers and empty space do nothing.
        /// </summary>
        private void gcViewProducts_DoubleClick(object sender, EventArgs e)
        {
            Point p = gcViewProducts.PointToClient(Control.MousePosition);
            GridHitInfo hi = gvViewProducts.CalcHitInfo(p);

            if (hi.InRowCell)
            {
                if (hi.RowHandle == GridControl.InvalidRowHandle) return;
                Product selectedRow = (Product)gvViewProducts.GetRow(hi.RowHandle);
                ShowEditProduct(selectedRow, false);
            }
        }

        /// <summary>
        /// Shows the editor modally and disposes it afterwards. Only an OK result changes anything,
        /// and this file calls it only with newProduct false.
        /// </summary>
        private void ShowEditProduct(Product product, bool newProduct)
        {
            using (EditProduct editForm = new EditProduct(_settings, product, newProduct))
            {
                editForm.ShowDialog();

                if (editForm.DialogResult == DialogResult.OK)
                {
                    if (newProduct)
                    {
                        ((BindingList<Product>)gcViewProducts.DataSource).Add(editForm.GetProduct());
                    }

                    else
                    {
                        product = editForm.GetProduct();
                    }

                    gcViewProducts.RefreshDataSource();
                }
            }
        }
        #endregion

        #region Product history
        /// <summary>
        /// Row menus lose all default items. In cell-select mode GetSelectedRows counts rows, so
        /// several cells in one row still give one row and the history item appears.
        /// </summary>
        private void gvViewProducts_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();

                int[] selection = gvViewProducts.GetSelectedRows();
                // With no selection this is null, but the item is added only when exactly one row
                // is selected.
                Product testIfisProduct = selection.Length > 0 ? (Product)gvViewProducts.GetRow(selection[0]) : null;
                if (selection.Length == 1)
                {
                    menu.Items.Add(CreateSubMenuProductHistory(testIfisProduct));
                }
            }
        }

        /// <summary>
        /// The product travels in the item's Tag, so the click handler needs no other state.
        /// </summary>
        private DXMenuItem CreateSubMenuProductHistory(Product selProduct)
        {
            DXMenuItem itemItemHistory = new DXMenuItem(ls.GetString("ViewProducts_createNewProductHistory"), new EventHandler(createNewProductHistory_Click));
            itemItemHistory.Tag = selProduct;

            return itemItemHistory;

        }

        /// <summary>
        /// Opens the history form non-modally as a child of this form's MDI parent, passing null as
        /// the last argument.
        /// </summary>
        private async void createNewProductHistory_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            Product product = (Product)item.Tag;

            ViewProductHistory frm = new ViewProductHistory(_settings, _mainRibbonControl, product, null);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        #endregion
    }
}
