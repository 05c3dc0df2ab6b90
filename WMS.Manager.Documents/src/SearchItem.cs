/*
 * Searches products through a master-data web API using the trimmed text from the top editor,
 * shows the matches in a grid, and lets the user pick one or more of them. The constructor
 * localises captions, builds the API client and starts the first search with the text it was
 * given. Pressing Enter or the editor's button in the search box runs the search again. The Select
 * button, Enter in the grid, or a double-click on a data cell each rebuild SelectedProductList and
 * close the form with DialogResult.OK. Escape closes without touching the list, and every close
 * clears the grid's column filters before saving its layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;

namespace WMS.Manager.Documents
{
    public partial class SearchItem : XtraForm
    {
        #region Properties and globals

        /// <summary>
        /// Client bound to the "/ManagerMasterDataApi.svc/" service; getProductData appends the
        /// relative "product/search" path plus the query string to it.
        /// </summary>
        private ApiService apiService = null;

        private WmsSettings _settings = null;
        private const string FormName = "SearchItem";
        /// <summary>
        /// Initial search text; it only seeds the editor in the constructor.
        /// </summary>
        private string _itemText;
        private List<Product> _selectedProductList;

        /// <summary>
        /// Null until a selection path runs; each path replaces it with a new list and never
        /// appends to an earlier one.
        /// </summary>
        public List<Product> SelectedProductList
        {
            get { return _selectedProductList; }
        }

        #endregion
        /// <summary>
        /// Passed to GridLocalisation on every load; SetHiddenColumns adds no entries to it.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Filled once from LocaliseFormControls; Dictionary.Add throws on a duplicate key, so
        /// SetColumnCaptions must not run a second time.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        private List<Product> _productList = null;


        /// <summary>
        /// The order matters: controls must exist before LocaliseFormControls sets their text, and
        /// ls must be built from the settings' CInfo before any GetString call.
        /// </summary>
        public SearchItem(WmsSettings settings, string itemText, ROW_SELECTION_MODE rowSelection)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");

            _itemText = itemText;

            teSearchItem.Text = _itemText;
            teSearchItem.SelectAll();

            // Binds an empty Product list so the grid already has a data source when InitGrid runs
            // with the form name and "gcSearchItem.xml".
            gcSearchItem.DataSource = new List<Product>();
            new GridLocalisation().InitGrid(gcSearchItem, FormName, gcSearchItem.Name + ".xml");
            
            // Any other mode leaves MultiSelect at the designer's default.
            if (rowSelection == ROW_SELECTION_MODE.MULTIPLE_ROWS)
                gvSearchItem.OptionsSelection.MultiSelect = true;
            else if (rowSelection == ROW_SELECTION_MODE.SINGLE_ROW)
                gvSearchItem.OptionsSelection.MultiSelect = false;
            // getProductData is async void, so the constructor returns before the response arrives
            // and the grid fills in later.
            getProductData(ParseFilterQueryForUrl());
        }


        /// <summary>
        /// Escape closes the form without setting DialogResult to OK, so callers see no new
        /// selection.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
                return true;
            }
            else
                return base.ProcessDialogKey(keyData);
        }


        private void teSearchItemHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            getProductData(ParseFilterQueryForUrl());

        }

        private void teSearchItemHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                getProductData(ParseFilterQueryForUrl());
            }
        }



        /// <summary>
        /// Shows the loading panel, sends a GET, and on success deserialises the JSON body into
        /// Products and rebinds the grid. Every path resets the cursor and hides the panel. A
        /// non-success status shows the error code from ExceptionDeserializer, and exceptions are
        /// caught here because nothing can await an async void call.
        /// </summary>
        private async void getProductData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchItem.ShowLoadingPanel();
                var response = await apiService.Client.GetAsync("product/search" + parametersUrl);
                
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    List < Product > productList = JsonConvert.DeserializeObject<List<Product>>(responseData);

                    // A body of JSON null deserialises to null; substituting an empty list keeps
                    // the Count in the label below valid.
                    if (productList != null) _productList = productList;
                    else _productList = new List<Product>();

                    gcSearchItem.DataSource = _productList;
                    // Captions and hidden columns are applied again after each rebind, using the
                    // same "SearchItem\\gvSearchItem.xml" path as the helper further down.
                    string xmlFilePath = "SearchItem\\" + gvSearchItem.Name + ".xml";
                    GridLocalisation gridLocalisation = new GridLocalisation();
                    gridLocalisation.RenameAndHideColumns(gvSearchItem, columnCaptions, hiddenColumns, xmlFilePath);
                    // For example, with 12 matches the label reads the localised prefix followed
                    // by "12".
                    lblItemCount.Text = ls.GetString("SearchItem_lblDocumentCount")+ _productList.Count.ToString();
                    this.Cursor = Cursors.Default;
                    gvSearchItem.HideLoadingPanel();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchItem.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchItem.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getProductData"));
            }

        }


        /// <summary>
        /// Blank or whitespace-only text adds no parameter, so the request goes out with whatever
        /// UriFriendly builds from an empty dictionary. For "  bolt ", the key "searchText=" gets
        /// "bolt". The "=" is already part of the key.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(teSearchItem.Text.Trim()))
            {
                parameters.Add("searchText=", teSearchItem.Text.Trim());
            }
         
            return UriFriendly.getParameterString(parameters);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            GetAllSelectedRows();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds a fresh list from the grid's selected row handles. With nothing selected the list
        /// is empty rather than null, and callers still close with OK.
        /// </summary>
        private void GetAllSelectedRows()
        {
            int[] selectedRows = gvSearchItem.GetSelectedRows();

            _selectedProductList = new List<Product>();

            foreach (var rowHandle in selectedRows)
            {
                _selectedProductList.Add((Product)gvSearchItem.GetRow(rowHandle));
            }
        }

        /// <summary>
        /// The hit test needs grid-client coordinates, so the screen mouse position is converted
        /// first. Only a real data cell counts: headers, empty space and the auto-filter row are
        /// ignored. Only the clicked row is taken, even when other rows are multi-selected.
        /// </summary>
        private void gvSearchItem_DoubleClick(object sender, EventArgs e)
        {

            System.Drawing.Point pt = gcSearchItem.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchItem.CalcHitInfo(pt);

            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if (rowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    _selectedProductList = new List<Product>();
                    _selectedProductList.Add((Product)gvSearchItem.GetRow(rowHandle));
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }


        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchItem_FormTitle");
            btnSelect.Text = ls.GetString("SearchItem_btnSelect");
            // The count starts at "0" until the first search completes.
            lblItemCount.Text = ls.GetString("SearchItem_lblDocumentCount") + "0";
            SetColumnCaptions();
            SetHiddenColumns();
        }
        /// <summary>
        /// Keys are Product property names, which become grid column field names; values are the
        /// localised captions.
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
        }
        private void SetHiddenColumns()
        {
        }
        private void RenameAndHideColumns(DevExpress.XtraGrid.Views.Grid.GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string xmlFilePath = "SearchItem\\" + gridView.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }


        /// <summary>
        /// Runs on every close path, including Escape. Column filters are cleared first so they are
        /// not part of what SaveGrid stores for this form.
        /// </summary>
        private void SearchItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvSearchItem.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcSearchItem, FormName, gcSearchItem.Name + ".xml");
        }

        private void gcSearchItem_ProcessGridKey(object sender, KeyEventArgs e)
        {
            var grid = sender as DevExpress.XtraGrid.GridControl;
            if (grid == null || grid.FocusedView == null)
            {
                return;
            }

            var view = grid.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            // Setting Handled stops the grid from also processing the Enter key after the
            // selection has been taken.
            if (e.KeyData == Keys.Return)
            {
                GetAllSelectedRows();
                this.DialogResult = DialogResult.OK;
                e.Handled = true;
                this.Close();
            }
        }

        /// <summary>
        /// Selects the text again once the form is shown, so typing replaces the initial search
        /// text.
        /// </summary>
        private void SearchItem_Load(object sender, EventArgs e)
        {
            teSearchItem.SelectAll();
        }
    }
}
