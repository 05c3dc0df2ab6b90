/*
 * Shows a dialog that searches product serials or lots through a web API and lets the user pick
 * one row. The constructor localises the controls, builds the caption and hidden-column lists,
 * restores the saved grid layout and starts the first search. Later searches run from the editor's
 * search button or the Enter key, and each one rebuilds the query from the product id and the
 * trimmed text. Choosing a row with the button or a double-click stores it in
 * _selectedProductSerial and closes the form. Closing clears the column filters and saves the grid
 * layout.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class SearchSerialNumber : DevExpress.XtraEditors.XtraForm
    {
        private const string FormName = "SearchSerialNumber";

        /// <summary>
        /// Holds the serial passed in, and is used only to fill the search editor at startup.
        /// </summary>
        private string _serialNumber;
        private int _product_id;
        /// <summary>
        /// The dialog's result, which the caller reads after the form closes. It stays null unless
        /// a row was chosen.
        /// </summary>
        public ProductSerial _selectedProductSerial{ get; internal set; }

        #region APISeriveZERO
        /// <summary>
        /// Points at the master-data service path, and every search request is relative to it.
        /// </summary>
        ApiService apiService = null;
        WmsSettings _settings = null;
        #endregion

        #region GridColumnZERO
        /// <summary>
        /// These two lists are filled once by LocaliseFormControls and reused on every search.
        /// Adding to the dictionary a second time would throw on the duplicate keys.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        #endregion

        LocalisedString ls = null;
        /// <summary>
        /// Replaced as a whole on each successful search and bound straight to the grid.
        /// </summary>
        List<ProductSerial> _productSerialList = null; 

        public SearchSerialNumber(WmsSettings settings, string serialNumber, int productId)
        {
            InitializeComponent();

            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);

            // This must run before the first search, because getSerialData renames and hides
            // columns using the lists it fills.
            LocaliseFormControls();

            apiService = new ApiService(_settings,"/ManagerMasterDataApi.svc/");

            _serialNumber = serialNumber;
            teSearchSerialNumber.Text = _serialNumber;

            teSearchSerialNumber.SelectAll();

            _product_id = productId;
            // Binds an empty typed list first, so the grid has ProductSerial columns for InitGrid
            // to apply the saved layout to.
            gcSearchSerialNumber.DataSource = new List<ProductSerial>();

            new GridLocalisation().InitGrid(gcSearchSerialNumber, FormName, gcSearchSerialNumber.Name + ".xml");

            // Fires the first search without awaiting it. The constructor returns while the
            // request is still pending.
            getSerialData(ParseFilterQueryForUrl());
        }

        //EVENTS WITH INPUT LOGIC
        //-------------------------------------------------------

        private void teSearchDocumentHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            getSerialData(ParseFilterQueryForUrl());
        }

        private void teSearchDocumentHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                getSerialData(ParseFilterQueryForUrl());
            }
        }

        //FILL DATA GRIDS, DYNAMIC COLUMN LOCATION SET AND CAPTION RENAME
        //-------------------------------------------------------

        private async void getSerialData(string parametersUrl)
        {
            try
            {
                // Every branch below resets the cursor and hides the loading panel, so the form
                // never stays in its busy state.
                this.Cursor = Cursors.AppStarting;
                gvSearchSerialNumber.ShowLoadingPanel();

                // The query string from ParseFilterQueryForUrl is appended directly to the
                // relative path.
                System.Net.Http.HttpResponseMessage response = await apiService.Client.GetAsync("productSerialOrLot/search" + parametersUrl);
                
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ProductSerial> responseProductSerialList = JsonConvert.DeserializeObject<List<ProductSerial>>(responseData);

                    // A null result from the deserializer, for example when the body is "null",
                    // becomes an empty list so the count below still works.
                    if (responseProductSerialList != null)
                        _productSerialList = responseProductSerialList;
                    else
                        _productSerialList = new List<ProductSerial>();

                    gcSearchSerialNumber.DataSource = _productSerialList;
                    // The localised text is used as a format template, and String.Format puts the
                    // row count in place of its placeholder.
                    lblSerialNumberCount.Text = ls.GetString("SearchDocument_lblDocumentCount");
                    lblSerialNumberCount.Text = String.Format(lblSerialNumberCount.Text,_productSerialList.Count.ToString());
                    
                    // Runs after rebinding, because the grid recreates its columns from the new
                    // data source.
                    RenameAndHideColumns(gvSearchSerialNumber, columnCaptions, hiddenColumns);
                    this.Cursor = Cursors.Default;
                    gvSearchSerialNumber.HideLoadingPanel();
                }
                else
                {
                    // For a non-success status, only the error code from the parsed response is
                    // shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                    gvSearchSerialNumber.HideLoadingPanel();
                }
            }

            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, methodName: "getDocumentData"));
                this.Cursor = Cursors.Default;
                gvSearchSerialNumber.HideLoadingPanel();
            }

        }


        // FILTER DATA AND SORT DIRECTION QUERY BUILD METHOD
        //---------------------------------------------------

        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> filters = new Dictionary<string, string>();

            // An int always has a non-empty string form, so productId is sent on every search,
            // including 0.
            if (!string.IsNullOrEmpty(_product_id.ToString()))
                filters.Add("productId=", _product_id.ToString());
            // Search text is added only when it is non-blank after trimming. For example, product
            // 42 with " ABC " gives the keys productId= with value 42 and searchText= with value
            // ABC.
            if (!string.IsNullOrEmpty(teSearchSerialNumber.Text.Trim()))
                filters.Add("searchText=", teSearchSerialNumber.Text.Trim());


            return UriFriendly.getParameterString(filters);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            
            // With no focused row, nothing is stored and the form stays open.
            ProductSerial _selectedProductSerialObject = (ProductSerial)gvSearchSerialNumber.GetFocusedRow();
            if(_selectedProductSerialObject!= null)
            {
                _selectedProductSerial = _selectedProductSerialObject;
                this.Close();
            }
        }

        private void gvSearchSerialNumber_DoubleClick(object sender, EventArgs e)
        {
            // The hit test is run against the mouse position, so double-clicks on headers or empty
            // grid space are ignored.
            System.Drawing.Point pt = gcSearchSerialNumber.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchSerialNumber.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if (rowHandle != GridControl.InvalidRowHandle)
                {
                    // Here the row comes from the hit row handle, not from the focused row.
                    _selectedProductSerial = (ProductSerial)gvSearchSerialNumber.GetRow(rowHandle);
                    this.Close();
                }
            }
        }


        //LocalisedForm
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchSerialNumber_FormTitle");
            btnSelect.Text = ls.GetString("SearchSerialNumber_btnSelect");
            lblSerialNumberCount.Text= ls.GetString("SearchSerialNumber_lblSerialCount");
            SetColumnCaptions();
            SetHiddenColumns();
        }
        

        //SetColumnCaption
        private void SetColumnCaptions()
        {
            // Keys are data field names. A column whose name is not listed keeps its default
            // caption.
            columnCaptions.Add("PRODUCT_ID", ls.GetString("SearchSerialNumber_PRODUCT_ID"));
            columnCaptions.Add("SERIAL", ls.GetString("SearchSerialNumber_PRODUCT_SERIAL"));
            columnCaptions.Add("SERIALDUEDATE", ls.GetString("SearchSerialNumber_SERIALDUEDATE"));
            columnCaptions.Add("SERIALLOT", ls.GetString("SearchSerialNumber_SERIALLOT"));
        }

        private void SetHiddenColumns()
        {
            // These id columns are hidden after each data load.
            hiddenColumns.Add("ID_PRODUCT");
            hiddenColumns.Add("ID");
        }

        //RenameAndHideColumns
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            // This file name is built from the view's name, while InitGrid and SaveGrid use the
            // grid control's name.
            string fileName = "SearchSerialNumber\\" + gridView.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, fileName);
        }

        private void SearchSerialNumber_FormClosing(object sender, FormClosingEventArgs e)
        {
            //clear grid filter
            gvSearchSerialNumber.ClearColumnsFilter();

            //save grid layout
            new GridLocalisation().SaveGrid(gcSearchSerialNumber, FormName, gcSearchSerialNumber.Name + ".xml");
        }

        private void SearchSerialNumber_Load(object sender, EventArgs e)
        {
            // Selects the text again on load, so typing at once replaces the serial passed in.
            teSearchSerialNumber.SelectAll();
        }

        private void teSearchSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts a new search, which replaces the current results when the request
            // succeeds.
            if (e.KeyChar == (char)Keys.Return)
            {
                getSerialData(ParseFilterQueryForUrl());
            }
        }
    }
}
