/*
 * Searches documents through the manager API and lets the user pick one from a grid. The
 * constructor localises the captions and creates the API client. It puts the passed text in the
 * search box, restores the saved grid layout and starts a first search. Each search (search button
 * or Enter) builds a query from the document type and the trimmed search text, then calls GET
 * document/search. It binds the result, updates the count label and reapplies the column captions
 * and hidden columns. Picking a row by button or double-click stores it in _selectedDocument and
 * closes the form; closing saves the grid layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using WMS.Manager.Common;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System.Net.Http;
using DevExpress.XtraGrid.Views.Grid;

namespace WMS.Manager.Documents
{
    public partial class SearchDocument : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key under which InitGrid loads and SaveGrid stores this form's grid layout, together
        /// with the grid's name plus ".xml".
        /// </summary>
        const string FormName = "SearchDocument";
        /// <summary>
        /// Initial search text, copied into the search box by the constructor.
        /// </summary>
        private String _documentText;
        /// <summary>
        /// Sent with every search as the documentType parameter.
        /// </summary>
        private int _document_type;

                        
        #region Private Fields
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Filled once from the constructor through LocaliseFormControls, then applied after every
        /// successful search.
        /// </summary>
        private List<String> hiddenColumns = new List<string>();
        private Dictionary<String, String> columnCaptions = new Dictionary<string, string>();
        #endregion
        #region Public Fields
        /// <summary>
        /// Stays null unless a row is chosen with the Select button or a double-click before the
        /// form closes.
        /// </summary>
        public ResponseDocument _selectedDocument { get; internal set; }

        LocalisedString ls = null;

        /// <summary>
        /// Holds the result of the latest successful search; each new success replaces it.
        /// </summary>
        List<ResponseDocument> _documentList = null;


        #endregion


        public SearchDocument(WmsSettings settings, String documentText, int document_type)
        {
            // Must run first, because the localisation and setup below write to controls it
            // creates.
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();

            apiService = new ApiService(_settings, @"/ManagerApi.svc/");
            _documentText = documentText;
            teSearchDocumentHead.Text = _documentText;
            teSearchDocumentHead.SelectAll();
            _document_type = document_type;

            // Gives the grid a data source of the document type before the saved layout is
            // applied.
            gcSearchDocument.DataSource = new List<ResponseDocument>();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcSearchDocument, FormName, gcSearchDocument.Name + ".xml");

            // getDocumentData is async void, so the constructor returns before the first results
            // arrive.
            getDocumentData(ParseFilterQueryForUrl());


        }

        private void teSearchDocumentHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            getDocumentData(ParseFilterQueryForUrl());

        }

        private void teSearchDocumentHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                getDocumentData(ParseFilterQueryForUrl());
            }
        }

        /// <summary>
        /// Shows the loading panel, awaits the search and binds the results. Every path, whether
        /// success, HTTP error or exception, resets the cursor and hides the panel, and errors are
        /// shown rather than thrown.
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
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseDocumentList responseProductList = JsonConvert.DeserializeObject<ResponseDocumentList>(responseData);

                    // A body that deserializes to null becomes an empty list, so the grid clears
                    // and the count shows 0.
                    if (responseProductList != null)
                    {
                        _documentList = responseProductList.DocumentList;
                    }
                    else
                    {
                        _documentList = new List<ResponseDocument>();
                    }


                    gcSearchDocument.DataSource = _documentList;

                    // Reloads the localised template, because the previous search overwrote the
                    // label with formatted text. The count goes into its {0} slot; for example, 12
                    // results put "12" there.
                    lblDocumentCount.Text = ls.GetString("SearchDocument_lblDocumentCount");
                    lblDocumentCount.Text = String.Format(lblDocumentCount.Text, _documentList.Count.ToString());


                    // Reapplied after each binding so captions and hidden columns hold for the
                    // newly bound data.
                    RenameAndHideColumns(gvSearchDocument, columnCaptions, hiddenColumns);



                    Cursor = Cursors.Default;
                    gvSearchDocument.HideLoadingPanel();

                }
                else
                {
                    // A non-success status shows only the error code taken from the response.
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
        /// An int's ToString is never empty, so documentType is always added. searchText is added
        /// only when the box holds something other than whitespace. The dictionary keys carry their
        /// trailing "=".
        /// </summary>
        private String ParseFilterQueryForUrl()
        {
            Dictionary<String, String> parameterDictionary = new Dictionary<string, string>();

            if (!String.IsNullOrEmpty(_document_type.ToString())) parameterDictionary.Add("documentType=", _document_type.ToString());
            if (!String.IsNullOrEmpty(teSearchDocumentHead.Text.Trim())) parameterDictionary.Add("searchText=", teSearchDocumentHead.Text.Trim());



            return UriFriendly.getParameterString(parameterDictionary);


        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // With no focused row this returns null, and the click then does nothing.
            ResponseDocument tempRow = (ResponseDocument)gvSearchDocument.GetFocusedRow();

            if (tempRow != null)
            {
                _selectedDocument = tempRow;
                this.Close();
            }
        }

        private void gvSearchDocument_DoubleClick(object sender, EventArgs e)
        {
            // Converts the screen mouse position to grid coordinates so the hit test can tell
            // whether a data cell was double-clicked.
            Point pt = gcSearchDocument.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchDocument.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                // Double-clicks on the auto-filter row are ignored so they cannot select a
                // non-document row.
                if (rowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    _selectedDocument = (ResponseDocument)gvSearchDocument.GetRow(rowHandle);
                    this.Close();
                }

            }

        }

        /// <summary>
        /// Also fills the caption and hidden-column collections. Dictionary.Add throws on a
        /// repeated key, so this must run only once per form.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchDocument_FormTitle");
            btnSelect.Text = ls.GetString("SearchDocument_btnSelect");
            lblDocumentCount.Text = ls.GetString("SearchDocument_lblDocumentCount");

            SetColumnCaptions();
            SetHiddenColumns();

        }

        private void SetColumnCaptions()
        {
            // Keys are grid column names; values are the localised captions shown for them.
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
            // The head id gets a caption but is hidden by default.
            hiddenColumns.Add("DOCUMENT_HEAD_ID");
            
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            // Override file name, placed in a folder named after this form.
            string overrideFilename = @"SearchDocument\" + gridView.Name + ".xml";

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, overrideFilename);
        }

        private void SearchDocument_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears column filters first so the saved layout does not carry a filter into the
            // next opening.
            gvSearchDocument.ClearColumnsFilter();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(gcSearchDocument, FormName, gcSearchDocument.Name + ".xml");
        }

        private void SearchDocument_Load(object sender, EventArgs e)
        {
            // Selects the prefilled text again once the form is shown, so typing replaces it.
            teSearchDocumentHead.SelectAll();
        }
    }
}
