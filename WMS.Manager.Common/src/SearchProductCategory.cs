/*
 * Shows a modal lookup dialog that searches product categories through the master-data web API and
 * hands back the row the user picks. The constructor localises the captions, builds the API
 * client, pre-fills the search box with the caller's text and starts the first search at once.
 * Later searches run from the search button or the Enter key. Each search sends the trimmed box
 * text, binds the deserialised JSON list to the grid, updates the count label and reapplies the
 * captions and hidden columns. Picking a row with the button, a double-click or Enter in the grid
 * stores it in _selectedProductCategory and closes with OK. The grid layout is loaded at
 * construction and saved on closing.
 */
using System;
using System.Windows.Forms;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;

using Newtonsoft.Json;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Linq;

namespace WMS.Manager.Common
{
    public partial class SearchProductCategory : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Serves both as the designer's form Name and as the layout key passed to
        /// GridLocalisation.InitGrid and SaveGrid, so those two calls share one stored layout.
        /// </summary>
        private const string FormName = "SearchProductCategory";
        #region PARAMETERS

        private string _itemText;
        /// <summary>
        /// Only the three selection handlers assign this, so callers should read it only when the
        /// dialog returns OK.
        /// </summary>
        public Domain.Manager.Internal.ProductCategory _selectedProductCategory { get; internal set; }

        private ApiService apiService = null;
        private WmsSettings _settings = null;

        /// <summary>
        /// Both collections are filled once by LocaliseFormControls and passed to
        /// RenameAndHideColumns after every load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;

        /// <summary>
        /// Replaced on every successful response and never left null afterwards; a failed request
        /// keeps the previous list.
        /// </summary>
        private List<Domain.Manager.Internal.ProductCategory> _productCategoryList = null;
        #endregion

        #region CONSTRUCTOR, SAVE
        /// <summary>
        /// Order matters here: the controls must exist before LocaliseFormControls sets their text,
        /// and ls must exist before either runs.
        /// </summary>
        public SearchProductCategory(WmsSettings settings, string itemText)
        {
            InitializeComponent();

            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");

            _itemText = itemText;
            te_SearchProductCategory.Text = _itemText;
            te_SearchProductCategory.SelectAll();

            // Binds an empty list so the grid has a source while the first asynchronous request is
            // still pending.
            gcSearchProductCategory.DataSource = new List<Domain.Manager.Internal.ProductCategory>();

            new GridLocalisation().InitGrid(gcSearchProductCategory, FormName, gcSearchProductCategory.Name + ".xml");

            // The method is async void, so the constructor does not wait for it and the results
            // fill the grid later.
            getProductCategoryData(ParseFilterQueryForUrl());

            // Defaults the result to Cancel, so closing with Escape or the title bar reports no
            // selection.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Returning true after Close stops Escape from being processed any further.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region SEARCH, FILTER
        private void te_SearchProductCategory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            getProductCategoryData(ParseFilterQueryForUrl());
        }

        private void te_SearchProductCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress delivers Enter as '\r', which equals (char)Keys.Return (13).
            if (e.KeyChar == (char)Keys.Return)
            {
                getProductCategoryData(ParseFilterQueryForUrl());
            }
        }

        private async void getProductCategoryData(string parametersUrl)
        {
            try
            {
                // Every path below restores the cursor and hides the loading panel, including the
                // exception path.
                this.Cursor = Cursors.AppStarting;
                gvSearchProductCategory.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("product/category/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;

                    List<Domain.Manager.Internal.ProductCategory> productCategory
                        = JsonConvert.DeserializeObject<List<Domain.Manager.Internal.ProductCategory>>(responseData);

                    // A JSON body of "null" deserialises to null, so it is swapped for an empty
                    // list to keep Count and the grid binding valid.
                    if (productCategory != null)
                        _productCategoryList = productCategory;
                    else
                        _productCategoryList = new List<Domain.Manager.Internal.ProductCategory>();

                    gcSearchProductCategory.DataSource = _productCategoryList;
                    lblItemCount.Text = string.Format(ls.GetString("SearchProductCategory_lblDocumentCount"), _productCategoryList.Count);

                    // rename columns and hide columns
                    string xmlFilePath = "SearchProductCategory\\" + gvSearchProductCategory.Name + ".xml";
                    // Captions and hidden columns are reapplied after each DataSource change so
                    // that they hold for the newly bound list.
                    new GridLocalisation().RenameAndHideColumns(gvSearchProductCategory, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;
                    gvSearchProductCategory.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status, only the error code taken from the response body is
                    // shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchProductCategory.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchProductCategory.HideLoadingPanel();
                // This catch covers network failures, deserialisation errors and anything else
                // thrown during the request.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getProductCategoryData"));
            }
        }

        /// <summary>
        /// For example, the text "  shelf " adds the key "searchText=" with the value "shelf", and
        /// blank text adds nothing. The key already carries the equals sign.
        /// </summary>
        string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parametersDict = new Dictionary<string, string>();

            if (!String.IsNullOrEmpty(te_SearchProductCategory.Text.Trim())) parametersDict.Add("searchText=", te_SearchProductCategory.Text.Trim());

            return UriFriendly.getParameterString(parametersDict);
        }

        /// <summary>
        /// GetFocusedRow can be null when the grid is empty, in which case nothing happens and the
        /// dialog stays open.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            Domain.Manager.Internal.ProductCategory selectedRow
                = (Domain.Manager.Internal.ProductCategory)gvSearchProductCategory.GetFocusedRow();

            if (selectedRow != null)
            {
                _selectedProductCategory = selectedRow;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void gvSearchProductCategory_DoubleClick(object sender, EventArgs e)
        {
            // Hit-tests the mouse position so that only a double-click on a data cell selects a
            // row, and not one on a header or an empty area. The auto-filter row is also excluded.
            System.Drawing.Point pt = gcSearchProductCategory.PointToClient(MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvSearchProductCategory.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if (rowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    _selectedProductCategory = (Domain.Manager.Internal.ProductCategory)gvSearchProductCategory.GetRow(rowHandle);
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
        }
        #endregion

        #region COLUMNS CONFIGURATION
        #region columns configuration - required
        /// <summary>
        /// Called once from the constructor. The caption and column setup below uses
        /// Dictionary.Add, so a second call would throw on duplicate keys.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchProductCategory_FormTitle");
            
            btnSelect.Text = ls.GetString("SearchProductCategory_btnSelect");
            lblItemCount.Text = string.Format(ls.GetString("SearchProductCategory_lblDocumentCount"), 0);

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("COLUMN_ProductCategory_ID"));
            columnCaptions.Add("CODE", ls.GetString("COLUMN_ProductCategory_CODE"));
            columnCaptions.Add("NAME", ls.GetString("COLUMN_ProductCategory_NAME"));
        }

        private void SetHiddenColumns()
        {
            // ID stays on each row object and is only hidden from view.
            hiddenColumns.Add("ID");
        }

        /// <summary>
        /// Builds the same "SearchProductCategory\\&lt;view name&gt;.xml" path that
        /// getProductCategoryData uses inline.
        /// </summary>
        void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string xmlFilePath = "SearchProductCategory\\" + gridView.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }
        #endregion

        #region SaveLayout, GirdKey
        private void SearchProductCategory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the column filters first so that the saved layout stores no filter.
            gvSearchProductCategory.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcSearchProductCategory, FormName, gcSearchProductCategory.Name + ".xml");
        }

        private void gcSearchProductCategory_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;
            if (grid == null || grid.FocusedView == null)
            {
                return;
            }
            GridView view = grid.FocusedView as GridView;

            if (e.KeyData == Keys.Return)
            {
                // Enter selects only when exactly one row is selected. Setting Handled keeps the
                // grid from processing the key itself.
                if (view.GetSelectedRows().Length == 1)
                {
                    _selectedProductCategory = (Domain.Manager.Internal.ProductCategory)gvSearchProductCategory.GetRow(view.GetSelectedRows()[0]);
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    e.Handled = true;
                    Close();
                }
            }
        }
        #endregion

        #region HELPER METHODS
        /// <summary>
        /// Selects the pre-filled text again once the form loads, so that typing replaces it.
        /// </summary>
        private void SearchProductCategory_Load(object sender, EventArgs e)
        {
            te_SearchProductCategory.SelectAll();
        }
        #endregion
        #endregion
    }
}
