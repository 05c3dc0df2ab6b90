/*
 * A search dialog that loads product serial or lot records from a web API into a grid and lets the
 * user pick one. The constructor localises the controls, creates the API client, restores the grid
 * layout and starts the first search. Every later search (the combo button, Enter in the text box,
 * toggling the checkbox) rebuilds the query from the current control values and calls
 * getProductSerialsData again. A successful response replaces the grid's data source. Picking a
 * row with the button, a double-click or Enter stores it in _selectedProductSerials, sets
 * DialogResult to OK and closes the form; any other close leaves DialogResult as Cancel.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Common
{
    /// <summary>
    /// Iskanje serijskih številk
    /// </summary>
    public partial class SearchProductSerials : DevExpress.XtraEditors.XtraForm
    {
        private const string FormName = "SearchProductSerials";
        string _itemText;
        int _productId = 0;
        /// <summary>
        /// Null means no warehouse restriction; a null nullable int turns into an empty string in
        /// the query.
        /// </summary>
        int? _warehouseId;   

        /// <summary>
        /// Stays null unless one of the three selection handlers runs; callers should read it only
        /// after an OK result.
        /// </summary>
        public ProductSerial _selectedProductSerials { get; internal set; } = null;

        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Filled once in the constructor and passed to GridLocalisation after every successful
        /// load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        /// <summary>
        /// Stays null until the first successful response.
        /// </summary>
        private List<ProductSerial> _productSerialsList = null;

        /// <summary>
        /// Iskanje serijskih številk
        /// </summary>
        /// <param name="settings">WmsSettings</param>
        /// <param name="productId">Primer uporabe seznam vseh serijskih številk pri katerih je vpisan izbrani izdelek</param>
        /// <param name="warehouseId">Primer uporabe ali serijske uporabiti samo za izbrano skladišče</param>
        public SearchProductSerials(WmsSettings settings, int productId, int? warehouseId = null)
        {
            // Controls must exist before LocaliseFormControls writes their captions, and ls must
            // be created before that call.
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            _productId = productId;
            _warehouseId = warehouseId;

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            // Gives the grid an empty ProductSerial list before the layout is restored and before
            // the first search finishes.
            gcSearchProductSerials.DataSource = new List<ProductSerial>();

            new GridLocalisation().InitGrid(gcSearchProductSerials, FormName, gcSearchProductSerials.Name + ".xml");
            
            // The async load runs synchronously only up to its first await, so the constructor
            // returns and the form can show before results arrive.
            getProductSerialsData(ParseFilterQueryForUrl());

            // The default result; only the selection handlers change it to OK.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Sestavi parametre iskanja za URL
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            // Each key carries its own trailing "=".
            Dictionary<string, string> filterQueryParts = new Dictionary<string, string>();

            filterQueryParts.Add("productId=", _productId.ToString());
            // The logic is inverted: a checked box sends onlyInStock=false and the default
            // unchecked box sends true.
            filterQueryParts.Add("onlyInStock=", ceSerialsOnStock.Checked ? "false" : "true");
            filterQueryParts.Add("searchText=", teSearchProductSerial.Text);
            filterQueryParts.Add("idLocationRoot=",_warehouseId.ToString());

            return UriFriendly.getParameterString(filterQueryParts);
        }

        /// <summary>
        /// Poišči serijske številke preko API-ja
        /// </summary>
        private async void getProductSerialsData(string parametersUrl)
        {
            // Because the method is async void, no caller can observe its exceptions, so the catch
            // must restore the cursor and hide the loading panel itself.
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchProductSerials.ShowLoadingPanel();

                // In WinForms the code after the await resumes on the UI thread, so the controls
                // below can be updated directly.
                var response = await apiService.Client.GetAsync("productSerialOrLot/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ProductSerial> ProductSerialsList = JsonConvert.DeserializeObject<List<ProductSerial>>(responseData);
                    // A body of JSON null deserialises to null; an empty list is used instead so
                    // the grid and the count still work.
                    if (ProductSerialsList != null)
                        _productSerialsList = ProductSerialsList;
                    else
                        _productSerialsList = new List<ProductSerial>();

                    gcSearchProductSerials.DataSource = _productSerialsList;
                    // With 12 serials returned, the label shows the localised count text formatted
                    // with 12.
                    lblItemCount.Text = string.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), _productSerialsList.Count);

                    string xmlFilePath = "SearchProductSerials\\" + gvSearchProductSerials.Name + ".xml";
                    // Captions and hidden columns are reapplied after each new data source.
                    new GridLocalisation().RenameAndHideColumns(gvSearchProductSerials, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;
                    gvSearchProductSerials.HideLoadingPanel();
                }
                else
                {
                    // On an HTTP error the grid keeps whatever rows it already showed, and only
                    // the error code is displayed.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchProductSerials.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchProductSerials.HideLoadingPanel();
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getProductSerialsData)));
            }
        }

        /// <summary>
        /// Izberi serijsko številko
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // With no focused row this is null, and the dialog stays open.
            ProductSerial item = (ProductSerial)gvSearchProductSerials.GetFocusedRow();
            if (item != null)
            {
                _selectedProductSerials = item;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Klik na izbrano vrstico serijske sštevilke
        /// </summary>
        private void gvSearchProductSerials_DoubleClick(object sender, EventArgs e)
        {
            // The mouse position is converted to grid coordinates so CalcHitInfo can tell a
            // double-click on a data cell from one on a header or empty space.
            Point pt = gcSearchProductSerials.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchProductSerials.CalcHitInfo(pt);

            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if (rowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                {
                    _selectedProductSerials = gvSearchProductSerials.GetRow(rowHandle) as ProductSerial;

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Lokalizacija vseh vrednosti na kontrolah na Formi
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchProductSerials_FormTitle");
            btnSelect.Text = ls.GetString("SearchDocumentErpSetting_btnSelect");
            // Shows a count of 0 until the first load completes.
            lblItemCount.Text = string.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), 0);
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Dodaj imena kolon zvezanih z Db tabelo v slovar stolpcev
        /// </summary>
        private void SetColumnCaptions()
        {
            // Keys are the grid's column field names. Dictionary.Add throws on a duplicate key, so
            // this must run only once; it is reached only from the constructor.
            columnCaptions.Add("ID", ls.GetString("Column_ID"));
            columnCaptions.Add("ID_PRODUCT", ls.GetString("Column_ID_PRODUCT"));
            columnCaptions.Add("SERIAL", ls.GetString("Column_SERIAL"));
            columnCaptions.Add("SERIALDUEDATE", ls.GetString("Column_SERIAL_DUE_DATE"));
            columnCaptions.Add("SERIALLOT", ls.GetString("Column_SERIAL_LOT"));
        }

        /// <summary>
        /// Skrij stolpce ki se v Gridu ne smejo prikazati 
        /// </summary>
        private void SetHiddenColumns()
        {
            // These columns keep their captions but are hidden in the grid.
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_PRODUCT");
        }

        /// <summary>
        /// Preimenuj kolone v Gridu glede na Xml datoteko in skrij želene kolone
        /// </summary>
        /// <param name="gridView">Grid view kateremu želimo preimenovati kolone</param>
        /// <param name="columnCaptionsDict">Slovar parov kolone-ime</param>
        /// <param name="hiddenColumnsList">Seznam kolon, ki jih želimo skriti v Gridu</param>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            // Builds the same layout file path that getProductSerialsData uses.
            string xmlFilePath = "SearchProductSerials\\" + gridView.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void SearchProductSerials_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared first so the layout written by SaveGrid holds no active
            // filter.
            gvSearchProductSerials.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcSearchProductSerials, FormName, gcSearchProductSerials.Name + ".xml");
        }

        /// <summary>
        /// Omogočeno je funkcijo Enter v Gridu da se lahko uporablja kot alternativa klikanju vrstice v gridu
        /// </summary>
        private void gcSearchProductSerials_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl control = sender as GridControl;

            // Leaves the key to the grid when there is no grid control or no focused view.
            if (control == null || control.FocusedView == null)
                return;

            GridView view = control.FocusedView as GridView;
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                // Acts only when exactly one row is selected. With zero or several selected rows
                // the key is not handled, so the grid processes it normally.
                if (view.GetSelectedRows().Length == 1)
                {
                    // The row handle comes from the focused view, but the row is read from
                    // gvSearchProductSerials.
                    _selectedProductSerials = gvSearchProductSerials.GetRow(view.GetSelectedRows()[0]) as ProductSerial;

                    this.DialogResult = DialogResult.OK;
                    // Marking the key handled stops the grid's own Enter processing before the
                    // form closes.
                    e.Handled = true;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Klik na gumb v ButtonEdit
        /// </summary>
        private void teSearchProductSerial_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Runs a new search with the current text and checkbox state.
            getProductSerialsData(ParseFilterQueryForUrl());
        }

        private void teSearchProductSerial_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character that the Enter key produces.
            if (e.KeyChar == '\r')
            {
                getProductSerialsData(ParseFilterQueryForUrl());
            }
        }

        private void checkEditSearchProductSerial_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox starts a new search at once, with the flipped onlyInStock
            // value.
            getProductSerialsData(ParseFilterQueryForUrl());
        }
    }
}
