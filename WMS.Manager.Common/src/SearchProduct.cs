/*
 * A modal dialog for finding and picking one active product from the master-data web service. The
 * constructor localises the form and records the grid's column captions and hidden columns. It
 * then loads the saved grid layout, fills the row-limit and product-type combos and starts a first
 * search. Each later search reads the filter panel through ParseFilterQueryForUrl, and
 * getProductData sends the query and rebinds the grid to the result. A product is picked with the
 * select button, a double-click on a cell or Enter in the grid; each of these sets
 * _selectedProduct and DialogResult.OK, then closes the form. Closing saves the grid layout under
 * the same name it was loaded with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraNavBar;

namespace WMS.Manager.Common
{
    /// <summary>
    /// Callers create it with settings, show it as a dialog and read _selectedProduct after an OK
    /// result.
    /// </summary>
    public class SearchProduct : XtraForm
    {
        /// <summary>
        /// Grid layout is loaded and saved under this name, so renaming it orphans any saved
        /// layouts.
        /// </summary>
        private const string FormName = "SearchProduct";

        /// <summary>
        /// Set only on the paths that also set DialogResult.OK, so callers should read it only
        /// after an OK result.
        /// </summary>
        public Product _selectedProduct { get; internal set; }
        /// <summary>
        /// Built once with the master-data service path. Both "product/product_type_list" and
        /// "Product/search" are requested relative to its client.
        /// </summary>
        private ApiService apiService = null;
        private WmsSettings _settings = null;

        /// <summary>
        /// Filled once by SetHiddenColumns and passed to the grid helper after every successful
        /// search.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Keys are upper-case data field names and values are localised captions. It is filled
        /// once by SetColumnCaptions.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        /// <summary>
        /// Holds the last successful search result, which is also the grid's data source. It is
        /// replaced, not appended to, on each search.
        /// </summary>
        private List<Product> _ProductList = null;
        private Dictionary<string, string> productTypesCaptions = null;
        string _itemText;

        /// <summary>
        /// Cleared after the first successful search, so the focus move in getProductData happens
        /// only once.
        /// </summary>
        bool firstLoad = true;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GridControl gcSearchProduct;
        private GridView gvSearchProduct;
        private SimpleButton btnSelect;
        private LabelControl lblItemCount;
        private PanelControl panelControl1;
        private SplitContainerControl splitContainerControl;
        private NavBarControl navBarFilter;
        private NavBarGroup groupFilterProduct;
        private NavBarGroupControlContainer navBarGroupControlContainer1;
        private PanelControl panelControl2;
        private ComboBoxEdit cbeProductType;
        private LabelControl lblProductType;
        private TextEdit txtBarcode;
        private LabelControl lblBarcode;
        private TextEdit txtProductSerial;
        private LabelControl lblProductSerial;
        private TextEdit txtProductName;
        private LabelControl lblProductName;
        private TextEdit txtProductCode;
        private LabelControl lblProductCode;
        private PanelControl panelControl7;
        private ComboBoxEdit cbShowNumberOfRows;
        private LabelControl lblShowNumberOfRows;
        private PanelControl panelControl3;
        private SimpleButton btnFilterClear;
        private SimpleButton btnExportView;
        private SimpleButton btnFilterProducts;

        public SearchProduct(WmsSettings settings)
        {
            InitializeComponent();

            _settings = settings;
            // ls must exist before LocaliseFormControls, FillNumberOfRows and every message box,
            // since all of them read localised strings through it.
            ls = new LocalisedString(_settings.CInfo);

            // This also builds columnCaptions and hiddenColumns. Both must be filled before the
            // first search calls the grid helper with them.
            LocaliseFormControls();

            // The service must exist before FillControls and the first search, because both send
            // requests through its client.
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            //set initial datadource, bcs of the auto col rename and hide on FormLoad
            gcSearchProduct.DataSource = new List<Product>();

            // Uses the same form and file name that SearchProduct_FormClosing saves with, so a
            // layout saved on close is the one loaded here.
            new GridLocalisation().InitGrid(gcSearchProduct, FormName, gcSearchProduct.Name + ".xml");

            // The row-limit items must exist before the first query, because
            // ParseFilterQueryForUrl reads SelectedItem from that combo.
            FillControls();
            // FillProductTypes is async and not awaited, so this first search usually runs before
            // the type list is loaded. SelectedItem is then null and no productType parameter is
            // sent.
            getProductData(ParseFilterQueryForUrl());

            // Selecting the text means the user's first keystrokes replace whatever the code box
            // holds. Focus itself is moved later, once the first search succeeds.
            txtProductCode.SelectAll();

            // This is the default result, so closing the dialog any other way reports Cancel and
            // leaves _selectedProduct unset.
            DialogResult = DialogResult.Cancel;
        }

        private void FillControls()
        {
            // Runs first and synchronously, so the row-limit combo already has a selection when
            // the constructor builds its first query.
            FillNumberOfRows();
            FillProductTypes();
        }

        /// <summary>
        /// The order of these items matters. ParseFilterQueryForUrl treats the last index as "show
        /// all" and sends the other items' text as rowCount.
        /// </summary>
        private void FillNumberOfRows()
        {
            var collection = cbShowNumberOfRows.Properties.Items;
            // BeginUpdate batches the three additions, and the finally block makes sure EndUpdate
            // runs even if a localisation lookup throws.
            collection.BeginUpdate();
            try
            {
                collection.Add("1000");
                collection.Add("5000");
                collection.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                collection.EndUpdate();
            }
            // Starting at index 0 keeps the first search limited to 1000 rows.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        /// <summary>
        /// Fill product types for filter panel
        /// </summary>
        private async void FillProductTypes()
        {
            // Every path resets the cursor to Default, including a failed response and an
            // exception.
            try
            {
                // The busy cursor stays on while the request is awaited. The await resumes on the
                // UI thread, so the combo can be changed afterwards.
                Cursor = Cursors.AppStarting;

                var response = await apiService.Client.GetAsync("product/product_type_list");

                // Clear before adding, so a repeated call does not duplicate entries.
                cbeProductType.Properties.Items.Clear();
                // Id -1 stands for "all types". ParseFilterQueryForUrl leaves out the productType
                // parameter for this entry, and it stays first so index 0 selects it.
                cbeProductType.Properties.Items.Add(new ProductType() { Id = -1, LocalisedName = ls.GetString("ProductType_All") });

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // If the body is the JSON literal null, this gives null and the combo keeps
                    // only the "all" entry.
                    var productTypeList = JsonConvert.DeserializeObject<List<ProductType>>(responseData);

                    if (productTypeList != null)
                    {
                        productTypesCaptions = new Dictionary<string, string>();

                        for (int i = 0; i < productTypeList.Count; i++)
                        {
                            // Captions come from localisation keys built from Short_code, for
                            // example "ProductType_" plus the short code.
                            productTypeList[i].LocalisedName = ls.GetString("ProductType_" + productTypeList[i].Short_code);
                            // Dictionary.Add throws on a repeated Short_code. The exception lands
                            // in the catch below, which shows an error instead of filling the
                            // combo.
                            productTypesCaptions.Add(productTypeList[i].Short_code, productTypeList[i].LocalisedName);
                        }
                        cbeProductType.Properties.Items.AddRange(productTypeList);
                        // This is selected only when the list deserialised. Otherwise the combo
                        // holds only the "all" entry, with nothing selected.
                        cbeProductType.SelectedIndex = 0;
                    }

                    Cursor = Cursors.Default;
                }
                else
                {
                    // On a non-success status only the error code is shown. The combo then holds
                    // the "all" entry with nothing selected, so searches send no type filter.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Any exception, including one from the caption dictionary, reaches this point.
                // The message names the method for context.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "FillProductTypes"));
            }
        }

        /// <summary>
        /// Builds the search query. Each key already carries its "=". Only active products are ever
        /// requested, and blank or whitespace-only text fields add no parameter. For example, code
        /// " AB1 " with the first row option gives id_status, productCode=AB1 and rowCount=1000.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            // The status entry is always present, so even an empty filter panel sends one
            // parameter.
            Dictionary<String, String> parameters = new Dictionary<String, String>
            {
                { "id_status=", ProductStatus.PRODUCT_ACTIVE.ToString()}
            };

            if (!string.IsNullOrEmpty(txtProductCode.Text.Trim()))
               parameters.Add("productCode=", txtProductCode.Text.Trim());

            if (!string.IsNullOrEmpty(txtProductName.Text.Trim()))
                parameters.Add("productName=", txtProductName.Text.Trim());

            if (!string.IsNullOrEmpty(txtProductSerial.Text.Trim()))
                parameters.Add("productSerial=", txtProductSerial.Text.Trim());

            if (!string.IsNullOrEmpty(txtBarcode.Text.Trim()))
                parameters.Add("barcode=", txtBarcode.Text.Trim());

            // SelectedItem is null until the type list has loaded, and then the type filter is
            // skipped.
            if (cbeProductType.SelectedItem != null)
            {
                // The cast holds because only ProductType objects are ever added to this combo.
                if (((ProductType)cbeProductType.SelectedItem).Id != -1)
                {
                    parameters.Add("productType=", ((ProductType)cbeProductType.SelectedItem).Id.ToString());
                }
            }

            // The last item is "show all", so no rowCount is sent and the row limit is left to the
            // service.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count -1)
                parameters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            // getProductData appends the returned string directly after "Product/search".
            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// async void, so callers cannot await it. Several quick triggers can overlap, and the last
        /// response to arrive fills the grid.
        /// </summary>
        private async void getProductData(string parametersUrl)
        {
            try
            {
                // The busy cursor and loading panel stay up until one of the three exit paths
                // below turns them off.
                Cursor = Cursors.AppStarting;
                gvSearchProduct.ShowLoadingPanel();

                // Each call sends its own request with no cancellation, so a slow earlier response
                // can overwrite a newer one.
                var response = await apiService.Client.GetAsync("Product/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    // The body is read here after the awaited response has already arrived.
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var ProductList = JsonConvert.DeserializeObject<List<Product>>(responseData);

                    // A "null" JSON body becomes an empty list, so the grid and the count label
                    // still refresh to zero.
                    if (ProductList != null)
                        _ProductList = ProductList;
                    else
                        _ProductList = new List<Product>();

                    // Setting a new list rebinds the grid, which resets the focused row and any
                    // selection.
                    gcSearchProduct.DataSource = _ProductList;
                    // The localised format string receives the row count as its first argument.
                    // With 1000 rows returned it shows 1000, which may mean the rowCount limit was
                    // hit.
                    lblItemCount.Text = string.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), _ProductList.Count);
                    String xmlFilePath = "SearchProduct\\" + gvSearchProduct.Name + ".xml";
                    // Captions and hidden columns are applied again after each rebind, because a
                    // new data source can recreate columns.
                    new GridLocalisation().RenameAndHideColumns(gvSearchProduct, columnCaptions, hiddenColumns, xmlFilePath);
                    // Reached only when the rebind and column helper did not throw; otherwise the
                    // catch block resets the cursor and panel.
                    Cursor = Cursors.Default;
                    gvSearchProduct.HideLoadingPanel();

                    // Focus moves to the code box only after the first load, so later searches
                    // leave focus where the user put it.
                    if (firstLoad)
                    {
                        txtProductCode.SelectAll();
                        txtProductCode.Focus();
                        firstLoad = false;
                    }
                }
                else
                {
                    // The service's error response is turned into a detail object, and only its
                    // code is shown.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    // On failure the previous results stay in the grid.
                    gvSearchProduct.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // Resets the same UI state as the success path, so a failed request never leaves
                // the loading panel showing.
                Cursor = Cursors.Default;
                gvSearchProduct.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getProductData"));
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The result is null when the grid has no rows or nothing is focused. The dialog then
            // stays open and nothing is returned.
            var focusedRow = (Product)gvSearchProduct.GetFocusedRow();

            if (focusedRow != null)
            {
                // The product is stored before DialogResult is set, so a caller that sees OK
                // always finds it filled.
                _selectedProduct = focusedRow;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void gvSearchProduct_DoubleClick(object sender, EventArgs e)
        {
            // Hit-testing limits selection to double-clicks on data cells. Clicks on headers,
            // empty space or the filter row are ignored.
            Point ptLocation = gcSearchProduct.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchProduct.CalcHitInfo(ptLocation);
            
            if (info.InRowCell)
            {
                // The handle is checked against InvalidRowHandle before it is used with GetRow.
                int rowHandle = info.RowHandle;
                if (rowHandle != GridControl.InvalidRowHandle)
                {
                    // The row is read by the handle under the mouse, not by the focused row, so
                    // the cell that was double-clicked decides the product.
                    _selectedProduct = (Product)gvSearchProduct.GetRow(rowHandle);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void LocaliseFormControls()
        {
            // Only the title, the select button and the count label are set here. The filter
            // labels and buttons keep the texts set in InitializeComponent.
            this.Text = ls.GetString("SearchProduct_FormTitle");

            btnSelect.Text = ls.GetString("SearchDocumentErpSetting_btnSelect");
            lblItemCount.Text = string.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), 0);

            // Both helpers use Add, so this method must run only once. A second call would throw
            // on a duplicate dictionary key.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            // Each key must be unique, because Dictionary.Add throws on a repeated key. Every name
            // in SetHiddenColumns also has a caption here.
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
            // The column key is spelled CERTIFICAT_IS_REQUIRED to match the entry in
            // SetHiddenColumns, even though its resource key is spelled differently.
            columnCaptions.Add("CERTIFICAT_IS_REQUIRED", ls.GetString("ResponseProduct_CERTIFICATE_IS_REQUIRED"));
            columnCaptions.Add("DO_NOT_PRINT_BY_DEFAULT", ls.GetString("ResponseProduct_DO_NOT_PRINT_BY_DEFAULT"));
            columnCaptions.Add("FRAGILE", ls.GetString("ResponseProduct_FRAGILE"));
            columnCaptions.Add("ID_BOOKKEEPING_TYPE", ls.GetString("ResponseProduct_ID_BOOKKEEPING_TYPE"));
            columnCaptions.Add("VISIBLE_ON_TERMINAL", ls.GetString("ResponseProduct_VISIBLE_ON_TERMINAL"));
            // From here on the captions come from the shared "Column_" resource keys instead of
            // the "ResponseProduct_" ones.
            columnCaptions.Add("WEIGHT", ls.GetString("Column_WEIGHT"));
            columnCaptions.Add("WIDTH", ls.GetString("Column_WIDTH"));
            columnCaptions.Add("HEIGHT", ls.GetString("Column_HEIGHT"));
            columnCaptions.Add("LENGTH", ls.GetString("Column_LENGTH"));
            columnCaptions.Add("UNIT_OF_MEASUREMENT", ls.GetString("Column_UNIT_OF_MEASUREMENT"));
            columnCaptions.Add("VOLUME", ls.GetString("Column_VOLUME"));
            columnCaptions.Add("ID_UNIT_OF_MEASUREMENT", ls.GetString("Column_ID_UNIT_OF_MEASUREMENT"));
            columnCaptions.Add("SUPPLIER_ERP_CODE", ls.GetString("Column_SUPPLIER_ERP_CODE"));
        }

        private void SetHiddenColumns()
        {
            // Thirty-one of the 39 captioned fields are hidden. That leaves NAME, CODE,
            // UNIT_OF_MEASURE_SHORT_CODE, PRODUCT_TYPE_SHORT_CODE, PRODUCT_BARCODE_BARCODE,
            // ID_STATUS, PRODUCT_DEFAULT_LOCATION_NAME and DESCRIPTION visible.
            hiddenColumns.Add("AMOUNT_IN_PACK");
            hiddenColumns.Add("AMOUNT_IN_PACK_2");
            hiddenColumns.Add("UNIT_OF_MEASURE_ALLOW_DECIMAL");
            hiddenColumns.Add("PRODUCT_TYPE_ID");
            hiddenColumns.Add("ID_BOOKKEEPING_TYPE");
            hiddenColumns.Add("PRODUCT_CATEGORY_1_NAME");
            hiddenColumns.Add("PRODUCT_CATEGORY_2_NAME");
            hiddenColumns.Add("COMPARISON_CODE");
            hiddenColumns.Add("CERTIFICAT_IS_REQUIRED");
            hiddenColumns.Add("DUE_DATE_EXPIRATION_LENGTH");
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
            hiddenColumns.Add("ID_UNIT_OF_MEASUREMENT");
            hiddenColumns.Add("SUPPLIER_ERP_CODE");
        }

        /// <summary>
        /// Same steps as those inline in getProductData, with the same layout file path.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            // The path is built from the view passed in, so for gvSearchProduct it matches the
            // path built in getProductData.
            String xmlFilePath = "SearchProduct\\" + gridView.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void SearchProduct_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before saving, so the stored layout does not reopen with
            // a filter applied.
            gvSearchProduct.ClearColumnsFilter();
            // Saved under the same form name and file name that the constructor passed to
            // InitGrid.
            new GridLocalisation().SaveGrid(gcSearchProduct, FormName, gcSearchProduct.Name + ".xml");
        }

        /// <summary>
        /// Enter picks the row only when exactly one row is selected. With multi-cell selection
        /// across rows, Enter does nothing here.
        /// </summary>
        private void gcSearchProduct_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Returns early when the sender is not a grid or no view has focus.
            GridControl grid = sender as GridControl;
            if (null == grid || null == grid.FocusedView)
            {
                return;
            }
            else
            {
                // The grid holds only gvSearchProduct, so the row is read from that view using the
                // focused view's handle.
                GridView view = grid.FocusedView as GridView;
                // KeyData is compared, not KeyCode, so Enter with Shift, Ctrl or Alt held does not
                // pick a row.
                if (e.KeyData == Keys.Return)
                {
                    if (view.GetSelectedRows().Length == 1)
                    {
                        // The single selected row handle is read from the focused view and looked
                        // up in gvSearchProduct.
                        _selectedProduct = (Product)gvSearchProduct.GetRow(view.GetSelectedRows()[0]);
                        DialogResult = DialogResult.OK;
                        // Marking the key handled stops the grid from also processing Enter.
                        e.Handled = true;
                        Close();
                    }
                }
            }
        }
        private void teSearchProduct_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Runs a fresh search with the current filter values, the same way the filter button
            // does.
            getProductData(ParseFilterQueryForUrl());
        }

        private void teSearchProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // Both sides of this test check the same key.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Starts a search from the current filter values when Enter is pressed.
                getProductData(ParseFilterQueryForUrl());
            }
        }

        private void teSearchProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character for Enter, so this searches on Enter just like the KeyDown
            // handler.
            if (e.KeyChar == '\r')
            {
                getProductData(ParseFilterQueryForUrl());
            }
        }

        /// <summary>
        /// Only int values matching the active or inactive status get localised text. Any other
        /// value keeps the grid's default text.
        /// </summary>
        private void gvSearchProduct_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // ToUpper makes the field name check case-insensitive, so "Id_Status" and "ID_STATUS"
            // both match.
            if (e.Column.FieldName.ToUpper() == "ID_STATUS")
            {
                // The "is int" test means a status stored as another numeric type or as text keeps
                // its raw display.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == ProductStatus.PRODUCT_ACTIVE)
                    e.DisplayText = ls.GetString("Product_Active");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == ProductStatus.PRODUCT_INACTIVE)
                    e.DisplayText = ls.GetString("Product_InActive");
            }
        }

        private void btnFilterProducts_Click(object sender, EventArgs e)
        {
            // Builds the query from the current panel state, so it picks up the type combo once it
            // has loaded.
            getProductData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Only resets the filter controls. The grid keeps its rows until the next search.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            // The row-limit combo sits in panelControl7, outside navBarFilter, so it is not among
            // the controls passed here.
            SearchFilterControls.Clear(navBarFilter);
        }
        private void btnExportView_Click(object sender, EventArgs e)
        {
            // Above 1000 rows the user must confirm. Both No and Cancel abort the export.
            if (gvSearchProduct.DataRowCount > 1000)
            {
                // The prompt offers Yes, No and Cancel. Only Yes continues to the preview.
                DialogResult result = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (!(result == DialogResult.Yes))
                    return;
            }

            // The form's Name, "SearchProduct", is passed along with the grid and its view.
            new GridExporter().ShowPreview(gcSearchProduct, gvSearchProduct, this.Name);
        }

        protected override void Dispose(bool disposing)
        {
            // components is checked for null because nothing is added to it in the designer code
            // shown.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: filters and buttons on the left of a split, the grid on the right,
        /// and the count label with the select button along the bottom. It wires ProcessGridKey,
        /// DoubleClick, CustomColumnDisplayText, the three filter-panel button clicks, the select
        /// click and FormClosing. The grid is read-only with multi-cell selection. The serial box
        /// and its label are hidden, so productSerial is normally never sent. AcceptButton is the
        /// filter button, so Enter outside the grid runs a search.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchProduct));
            this.gcSearchProduct = new DevExpress.XtraGrid.GridControl();
            this.gvSearchProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterProduct = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.cbeProductType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProductType = new DevExpress.XtraEditors.LabelControl();
            this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarcode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductSerial = new DevExpress.XtraEditors.TextEdit();
            this.lblProductSerial = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterProducts = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeProductType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcSearchProduct
            // 
            this.gcSearchProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchProduct.Location = new System.Drawing.Point(0, 0);
            this.gcSearchProduct.MainView = this.gvSearchProduct;
            this.gcSearchProduct.Name = "gcSearchProduct";
            this.gcSearchProduct.Size = new System.Drawing.Size(885, 649);
            this.gcSearchProduct.TabIndex = 2;
            this.gcSearchProduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchProduct});
            this.gcSearchProduct.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchProduct_ProcessGridKey);
            // 
            // gvSearchProduct
            // 
            this.gvSearchProduct.GridControl = this.gcSearchProduct;
            this.gvSearchProduct.Name = "gvSearchProduct";
            this.gvSearchProduct.OptionsBehavior.Editable = false;
            this.gvSearchProduct.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchProduct.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchProduct.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchProduct.OptionsSelection.MultiSelect = true;
            this.gvSearchProduct.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSearchProduct.OptionsView.ShowGroupPanel = false;
            this.gvSearchProduct.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvSearchProduct_CustomColumnDisplayText);
            this.gvSearchProduct.DoubleClick += new System.EventHandler(this.gvSearchProduct_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.Location = new System.Drawing.Point(1005, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 29);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Izberi";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCount.Location = new System.Drawing.Point(5, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(1000, 29);
            this.lblItemCount.TabIndex = 4;
            this.lblItemCount.Text = "Št. rezultatov:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblItemCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 661);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(1100, 39);
            this.panelControl1.TabIndex = 5;
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl7);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl3);
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.gcSearchProduct);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1100, 661);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 6;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterProduct;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterProduct});
            this.navBarFilter.Location = new System.Drawing.Point(0, 152);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 497);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // groupFilterProduct
            // 
            this.groupFilterProduct.Caption = "Filter artiklov";
            this.groupFilterProduct.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterProduct.Expanded = true;
            this.groupFilterProduct.GroupClientHeight = 246;
            this.groupFilterProduct.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterProduct.Name = "groupFilterProduct";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(193, 246);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.cbeProductType);
            this.panelControl2.Controls.Add(this.lblProductType);
            this.panelControl2.Controls.Add(this.txtBarcode);
            this.panelControl2.Controls.Add(this.lblBarcode);
            this.panelControl2.Controls.Add(this.txtProductSerial);
            this.panelControl2.Controls.Add(this.lblProductSerial);
            this.panelControl2.Controls.Add(this.txtProductName);
            this.panelControl2.Controls.Add(this.lblProductName);
            this.panelControl2.Controls.Add(this.txtProductCode);
            this.panelControl2.Controls.Add(this.lblProductCode);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(193, 246);
            this.panelControl2.TabIndex = 0;
            // 
            // cbeProductType
            // 
            this.cbeProductType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbeProductType.Location = new System.Drawing.Point(2, 197);
            this.cbeProductType.Name = "cbeProductType";
            this.cbeProductType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeProductType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeProductType.Size = new System.Drawing.Size(189, 20);
            this.cbeProductType.TabIndex = 7;
            // 
            // lblProductType
            // 
            this.lblProductType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductType.Location = new System.Drawing.Point(2, 174);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductType.Size = new System.Drawing.Size(70, 23);
            this.lblProductType.TabIndex = 6;
            this.lblProductType.Text = "Tip vodenja:";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBarcode.Location = new System.Drawing.Point(2, 154);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(189, 20);
            this.txtBarcode.TabIndex = 9;
            // 
            // lblBarcode
            // 
            this.lblBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBarcode.Location = new System.Drawing.Point(2, 131);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Padding = new System.Windows.Forms.Padding(5);
            this.lblBarcode.Size = new System.Drawing.Size(67, 23);
            this.lblBarcode.TabIndex = 8;
            this.lblBarcode.Text = "Črtna koda:";
            // 
            // txtProductSerial
            // 
            this.txtProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductSerial.Location = new System.Drawing.Point(2, 111);
            this.txtProductSerial.Name = "txtProductSerial";
            this.txtProductSerial.Size = new System.Drawing.Size(189, 20);
            this.txtProductSerial.TabIndex = 1;
            this.txtProductSerial.Visible = false;
            // 
            // lblProductSerial
            // 
            this.lblProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductSerial.Location = new System.Drawing.Point(2, 88);
            this.lblProductSerial.Name = "lblProductSerial";
            this.lblProductSerial.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductSerial.Size = new System.Drawing.Size(79, 23);
            this.lblProductSerial.TabIndex = 4;
            this.lblProductSerial.Text = "Serijska ali lot:";
            this.lblProductSerial.Visible = false;
            // 
            // txtProductName
            // 
            this.txtProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductName.Location = new System.Drawing.Point(2, 68);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(189, 20);
            this.txtProductName.TabIndex = 2;
            // 
            // lblProductName
            // 
            this.lblProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductName.Location = new System.Drawing.Point(2, 45);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductName.Size = new System.Drawing.Size(72, 23);
            this.lblProductName.TabIndex = 2;
            this.lblProductName.Text = "Naziv artikla:";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductCode.Location = new System.Drawing.Point(2, 25);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(189, 20);
            this.txtProductCode.TabIndex = 0;
            // 
            // lblProductCode
            // 
            this.lblProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductCode.Location = new System.Drawing.Point(2, 2);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblProductCode.Size = new System.Drawing.Size(68, 23);
            this.lblProductCode.TabIndex = 0;
            this.lblProductCode.Text = "Šifra artikla:";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl7.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 102);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(193, 50);
            this.panelControl7.TabIndex = 7;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbShowNumberOfRows.Size = new System.Drawing.Size(189, 20);
            this.cbShowNumberOfRows.TabIndex = 21;
            // 
            // lblShowNumberOfRows
            // 
            this.lblShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblShowNumberOfRows.Location = new System.Drawing.Point(2, 2);
            this.lblShowNumberOfRows.Name = "lblShowNumberOfRows";
            this.lblShowNumberOfRows.Padding = new System.Windows.Forms.Padding(5);
            this.lblShowNumberOfRows.Size = new System.Drawing.Size(108, 23);
            this.lblShowNumberOfRows.TabIndex = 20;
            this.lblShowNumberOfRows.Text = "Št. prikazanih vrstic:";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnFilterClear);
            this.panelControl3.Controls.Add(this.btnExportView);
            this.panelControl3.Controls.Add(this.btnFilterProducts);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(193, 102);
            this.panelControl3.TabIndex = 5;
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFilterClear.Location = new System.Drawing.Point(13, 53);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 3;
            this.btnFilterClear.Text = "Odstrani vse filtre";
            this.btnFilterClear.Click += new System.EventHandler(this.btnFilterClear_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportView.Location = new System.Drawing.Point(100, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 2;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilterProducts
            // 
            this.btnFilterProducts.Location = new System.Drawing.Point(13, 10);
            this.btnFilterProducts.Name = "btnFilterProducts";
            this.btnFilterProducts.Size = new System.Drawing.Size(168, 36);
            this.btnFilterProducts.TabIndex = 1;
            this.btnFilterProducts.Text = "Filtriraj rezultate";
            this.btnFilterProducts.Click += new System.EventHandler(this.btnFilterProducts_Click);
            // 
            // SearchProduct
            // 
            this.AcceptButton = this.btnFilterProducts;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SearchProduct.IconOptions.Icon")));
            this.Name = "SearchProduct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchProduct_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeProductType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
