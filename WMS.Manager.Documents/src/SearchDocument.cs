/*
 * Searches documents over an HTTP API, lists the results in a grid and lets the user pick one,
 * which callers read from _selectedDocument once the form has closed. The constructor localises
 * the form, then creates the API client and seeds the search box, and then starts the first
 * search. The combo button or Enter in the search box re-runs the search, building the query from
 * the current text. Each completed search rebinds the grid, updates the count label and reapplies
 * the captions and hidden columns that LocaliseFormControls filled once in the constructor.
 * Closing the form saves the grid layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Entity;
using System.Net.Http;
using System.Net.Http.Headers;

using WMS.Manager.Common;
using WMS.Manager.Documents.Properties;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

using WMS.Domain;
using WMS.Domain.Manager.Response;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;

using Newtonsoft.Json;
using DevExpress.XtraEditors.Controls;

namespace WMS.Manager.Documents
{
    public partial class SearchDocument : DevExpress.XtraEditors.XtraForm
    {
        private const string FormName = "SearchDocument";

        private string _documentText;
        private int _document_type;
        private List<ResponseDocument> _documentList = null;

        /// <summary>
        /// Stays null unless the select button or a double-click on a row cell assigns it just
        /// before Close.
        /// </summary>
        public ResponseDocument _selectedDocument { get; internal set; }
        private ApiService apiService = null;
        private WmsSettings _settings = null;

        /// <summary>
        /// Filled once by SetHiddenColumns and SetColumnCaptions, then reapplied after every search
        /// result is bound.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;

        /// <summary>
        /// Order matters: ls must exist before LocaliseFormControls, and the caption and
        /// hidden-column collections must be filled before the first search applies them.
        /// </summary>
        public SearchDocument(WmsSettings settings, string documentText, int document_type)
        {
            InitializeComponent();

            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            _documentText = documentText;
            teSearchDocumentHead.Text = _documentText;
            teSearchDocumentHead.SelectAll();

            _document_type = document_type;

            // Binds an empty typed list so the grid has a ResponseDocument source before InitGrid
            // runs and before any data arrives.
            gcSearchDocument.DataSource = new List<ResponseDocument>();
            new GridLocalisation().InitGrid(gcSearchDocument, FormName, gcSearchDocument.Name + ".xml");

            // getDocumentData is async void, so the constructor returns while the request is still
            // pending.
            getDocumentData(ParseFilterQueryForUrl());
        }

        private void teSearchDocumentHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            getDocumentData(ParseFilterQueryForUrl());
        }

        private void teSearchDocumentHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character the Enter key produces.
            if (e.KeyChar == '\r')
            {
                getDocumentData(ParseFilterQueryForUrl());
            }
        }

        /// <summary>
        /// Every path, including exceptions, resets the cursor and hides the loading panel. If
        /// searches overlap, each one rebinds the grid when its own response completes.
        /// </summary>
        private async void getDocumentData(String parametersUrl)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvSearchDocument.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("document/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    ResponseDocumentList responseProductList = JsonConvert.DeserializeObject<ResponseDocumentList>(responseData);
                    // A null deserialization result, for example a JSON body of null, becomes an
                    // empty list, so the label then shows a count of 0.
                    if (responseProductList != null) _documentList = responseProductList.DocumentList;
                    else _documentList = new List<ResponseDocument>();

                    gcSearchDocument.DataSource = _documentList;

                    // The template is re-read each time because the previous search overwrote the
                    // label with formatted text.
                    lblDocumentCount.Text = ls.GetString("SearchDocument_lblDocumentCount");
                    // With a template such as "Count: {0}" and 12 results, this gives "Count: 12".
                    lblDocumentCount.Text = string.Format(lblDocumentCount.Text, _documentList.Count.ToString());

                    // Runs after each rebind, so captions and hidden columns apply to the newly
                    // bound data.
                    RenameAndHideColumns(gvSearchDocument, columnCaptions, hiddenColumns);

                    Cursor = Cursors.Default;
                    gvSearchDocument.HideLoadingPanel();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvSearchDocument.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocumentData"));
                Cursor = Cursors.Default;
                gvSearchDocument.HideLoadingPanel();
            }
        }

        /// <summary>
        /// The document type is an int, so its string is never empty and documentType is always
        /// added. searchText is added only when the trimmed box text is non-blank. For example,
        /// type 3 with text " 123 " yields the entries 3 and "123".
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(_document_type.ToString()))
                parameters.Add("documentType=", _document_type.ToString());

            if (!string.IsNullOrEmpty(teSearchDocumentHead.Text.Trim()))
                parameters.Add("searchText=", teSearchDocumentHead.Text.Trim());

            return UriFriendly.getParameterString(parameters);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The focused row decides the choice, not the selected cells. With an empty grid this
            // is null, nothing is assigned and the form stays open.
            ResponseDocument rdoc = (ResponseDocument)gvSearchDocument.GetFocusedRow();

            if (rdoc != null)
            {
                _selectedDocument = rdoc;
                Close();
            }
        }

        private void gvSearchDocument_DoubleClick(object sender, EventArgs e)
        {
            // A hit test at the mouse position ignores double-clicks on headers, empty space or
            // group rows.
            Point pt = gcSearchDocument.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchDocument.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int row = info.RowHandle;

                if (row != GridControl.InvalidRowHandle)
                {
                    _selectedDocument = (ResponseDocument)gvSearchDocument.GetRow(row);
                    Close();
                }
            }

        }

        #region "Localise / Column Captions / Hide Columns"
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchDocument_FormTitle");

            btnSelect.Text = ls.GetString("SearchDocument_btnSelect");
            lblDocumentCount.Text = ls.GetString("SearchDocument_lblDocumentCount");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once per form instance,
        /// which is from the constructor.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("DOCUMENT_HEAD_ID", ls.GetString("SearchDocument_DOCUMENT_HEAD_ID"));
            columnCaptions.Add("DOCUMENT_WMS_HEAD_NUMBER", ls.GetString("SearchDocument_DOCUMENT_WMS_HEAD_NUMBER"));
            columnCaptions.Add("CUSTOMER_ERP_CODE", ls.GetString("SearchDocument_CUSTOMER_ERP_CODE"));
            columnCaptions.Add("CUSTOMER_NAME", ls.GetString("SearchDocument_CUSTOMER_NAME"));
            columnCaptions.Add("CUSTOMER_ADDRESS", ls.GetString("SearchDocument_CUSTOMER_ADDRESS"));
            columnCaptions.Add("CUSTOMER_CITY", ls.GetString("SearchDocument_CUSTOMER_CITY"));
            columnCaptions.Add("LOCATION_FROM_CODE", ls.GetString("SearchDocument_LOCATION_FROM_CODE"));
            columnCaptions.Add("LOCATION_FROM_NAME", ls.GetString("SearchDocument_LOCATION_FROM_NAME"));
            columnCaptions.Add("LOCATION_TO_CODE", ls.GetString("SearchDocument_LOCATION_TO_CODE"));
            columnCaptions.Add("LOCATION_TO_NAME", ls.GetString("SearchDocument_LOCATION_TO_NAME"));
        }

        private void SetHiddenColumns()
        {
            // DOCUMENT_HEAD_ID is hidden from view but stays on each ResponseDocument handed back
            // as the selection.
            hiddenColumns.Add("DOCUMENT_HEAD_ID");
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            // For this form this gives SearchDocument\gvSearchDocument.xml, built from the view's
            // name rather than the grid control's.
            string fileName = @"SearchDocument\" + gridView.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, fileName);
        }
        #endregion

        #region "Form Events"
        private void SearchDocument_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the user's column filters first, so they are not part of the grid state
            // passed to SaveGrid.
            gvSearchDocument.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcSearchDocument, FormName, gcSearchDocument.Name + ".xml");
        }

        private void SearchDocument_Load(object sender, EventArgs e)
        {
            // Selecting again on Load means typing replaces the passed-in search text once the
            // form is shown.
            teSearchDocumentHead.SelectAll();
        }
        #endregion
    }
}
