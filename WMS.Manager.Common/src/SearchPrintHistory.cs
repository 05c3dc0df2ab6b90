/*
 * Shows a dialog listing the print-history files of one delivery carrier setting, fetched from a
 * web API, and lets the user pick one whose PDF data is then downloaded. The constructor localises
 * captions, creates the API client, restores the grid layout and starts the first fetch. The
 * search box's button or the Enter key fetches again, using the typed text as a filter. Choosing a
 * row by the button, a double-click or Enter in the grid calls getPdfData, which stores the result
 * in _pdfData, sets DialogResult to OK and closes. Both fetches are async void, so they catch
 * their own errors and callers do not wait for them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace WMS.Manager.Common
{
    public partial class SearchPrintHistory : DevExpress.XtraEditors.XtraForm
    {
        //Constants
        const string FormName = "SearchPrintHistory";
        //variables
        private ApiService apiService = null;
        WmsSettings _settings = null;

        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps uppercase column keys to localised captions. It is filled once, from the
        /// constructor; a second call to SetColumnCaptions would throw, because Dictionary.Add
        /// rejects duplicate keys.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        LocalisedString ls = null;
        /// <summary>
        /// Set only by a successful getPdfData, just before DialogResult becomes OK, so a caller
        /// should read it only after ShowDialog returns OK.
        /// </summary>
        public string _pdfData { get; internal set; }
        /// <summary>
        /// Replaced by each successful list fetch and bound as the grid's data source.
        /// </summary>
        List<FileData> _fileList = new List<FileData>();
        DeliveryCarrierSetting _deliveryCarrierSetting = null;

        /// <summary>
        /// The order matters: ls must exist before LocaliseFormControls runs, and settings must not
        /// be null because its CInfo is read. The fetch is not awaited, so the constructor returns
        /// while the request is still pending.
        /// </summary>
        public SearchPrintHistory(WmsSettings settings, DeliveryCarrierSetting deliveryCarrierSetting)
        {
            InitializeComponent();

            _settings = settings;
            _deliveryCarrierSetting = deliveryCarrierSetting;

            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");

            // Binds an empty list so the grid shows no rows until the first fetch finishes.
            gcSearchPrintingHistory.DataSource = new List<FileData>();

            GridLocalisation gl = new GridLocalisation();
            gl.InitGrid(gcSearchPrintingHistory, FormName, gcSearchPrintingHistory.Name + ".xml");

            getPrintHistoryFiles(ParseFilterQueryForUrl());

            // Defaults to Cancel, so closing without picking a file reports Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape closes the dialog; returning true marks the key as handled so it goes no
            // further.
            if (keyData == (Keys.Escape))
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void teSearchCustomerHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            getPrintHistoryFiles(ParseFilterQueryForUrl());
        }

        private void teSearchCustomerHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A carriage return is what KeyPress reports for the Enter key.
            if (e.KeyChar == '\r')
            {
                getPrintHistoryFiles(ParseFilterQueryForUrl());
            }
        }

        /// <summary>
        /// The code after the await runs on the UI thread, so it can update the grid and label
        /// directly. Each branch resets the cursor and hides the loading panel itself.
        /// </summary>
        private async void getPrintHistoryFiles(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchPrintingHistory.ShowLoadingPanel();

                //Make an HTTP GET request
                HttpResponseMessage response = await apiService.Client.GetAsync("print-history/files/get" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    //Get the response
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // Replaces the previous list entirely; the grid is then rebound to the new
                    // one.
                    _fileList = JsonConvert.DeserializeObject<List<FileData>>(responseData);
                    gcSearchPrintingHistory.DataSource = _fileList;
                    // The file count fills the placeholder in the localised count template.
                    lblItemCount.Text = string.Format(ls.GetString("SearchCustomer_lblDocumentCount"), _fileList.Count);

                    //Hide and rename columns if they have custom func
                    string xmlFilePath = nameof(SearchPrintHistory) + "\\" + gvSearchPrintingHistory.Name + ".xml";
                    GridLocalisation gl = new GridLocalisation();
                    gl.RenameAndHideColumns(gvSearchPrintingHistory, columnCaptions, hiddenColumns, xmlFilePath);

                    // The standard "g" format shows the date and time in short form. The column
                    // name must match a FileData member.
                    gvSearchPrintingHistory.Columns["last_access"].DisplayFormat.FormatString = "g";

                    this.Cursor = Cursors.Default;
                    gvSearchPrintingHistory.HideLoadingPanel();
                }
                else
                {
                    CustomHTTPErrorDetail err = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(err.eCode);

                    this.Cursor = Cursors.Default;
                    gvSearchPrintingHistory.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchPrintingHistory.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getPrintHistoryFiles)));
            }
        }

        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> filterQuery = new Dictionary<string, string>();
            // Keys carry their own trailing "=". The carrier setting id is always sent, so
            // _deliveryCarrierSetting must not be null.
            filterQuery.Add("deliveryCarrierSettingId=", _deliveryCarrierSetting.Id.ToString());

            // Whitespace-only input adds no filter. For example, id 5 with the text " abc " gives
            // the pairs (deliveryCarrierSettingId=, 5) and (searchText=, abc).
            if (!string.IsNullOrEmpty(teSearchPrintingHistory.Text.Trim())) filterQuery.Add("searchText=", teSearchPrintingHistory.Text.Trim());


            return UriFriendly.getParameterString(filterQuery);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // This is null when no row has focus, and the check below then skips the download.
            FileData file = (FileData)gvSearchPrintingHistory.GetFocusedRow();

            if (file != null)
            {
                getPdfData(file);
            }
        }

        private void gvSearchCustomer_DoubleClick(object sender, EventArgs e)
        {
            // Converts the screen mouse position to grid coordinates so the hit test can tell
            // whether a data cell was clicked.
            Point pt = gcSearchPrintingHistory.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchPrintingHistory.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;

                // Excludes the auto-filter row, which holds no FileData.
                if (rowHandle != GridControl.AutoFilterRowHandle)
                {
                    getPdfData((FileData)gvSearchPrintingHistory.GetRow(rowHandle));
                }
            }
        }

        private void LocaliseFormControls()
        {
            btnSelect.Text = ls.GetString("SearchCustomer_btnSelect");
            lblItemCount.Text = ls.GetString("SearchCustomer_lblDocumentCount");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("LAST_ACCESS", ls.GetString("Column_LAST_ACCESS"));
            columnCaptions.Add("FILE_NAME", ls.GetString("Column_FILE_NAME"));
        }

        private void SetHiddenColumns()
        {
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string xmlFilePath = MethodBase.GetCurrentMethod().DeclaringType.Name + "\\" + gridView.Name + ".xml";
            GridLocalisation gl = new GridLocalisation();
            gl.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// Clears the column filters before saving, so the saved layout is written without any
        /// filter.
        /// </summary>
        private void SearchCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvSearchPrintingHistory.ClearColumnsFilter();

            GridLocalisation gl = new GridLocalisation();
            gl.SaveGrid(gcSearchPrintingHistory, FormName, gcSearchPrintingHistory.Name + ".xml");
        }

        private void gcSearchCustomer_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl g = sender as GridControl;
            if (g == null || g.FocusedView == null) return;
            GridView view = g.FocusedView as GridView;
            // Enter downloads a file only when exactly one row is selected.
            if (e.KeyData == Keys.Return)
            {
                if (view.GetSelectedRows().Length == 1)
                {
                    getPdfData((FileData)gvSearchPrintingHistory.GetRow(view.GetSelectedRows()[0]));
                }
            }
        }

        private void SearchCustomer_Load(object sender, EventArgs e)
        {
            // Selects the existing text so typing replaces it.
            this.teSearchPrintingHistory.SelectAll();
        }

        /// <summary>
        /// On success the dialog closes with OK. On an HTTP error or an exception, a message is
        /// shown and the form stays open so the user can try again.
        /// </summary>
        private async void getPdfData(FileData file)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchPrintingHistory.ShowLoadingPanel();

                //Make an HTTP GET request
                HttpResponseMessage response = await apiService.Client.GetAsync($"print-history/pdf-data/get?fileName={file.file_name}&deliveryCarrierSettingId={_deliveryCarrierSetting.Id}");

                if (response.IsSuccessStatusCode)
                {
                    //Get the response
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    // The response body is a JSON string literal, so it is deserialised to a plain
                    // string.
                    _pdfData = JsonConvert.DeserializeObject<string>(responseData);

                    this.Cursor = Cursors.Default;
                    gvSearchPrintingHistory.HideLoadingPanel();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    CustomHTTPErrorDetail err = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(err.eCode);

                    this.Cursor = Cursors.Default;
                    gvSearchPrintingHistory.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchPrintingHistory.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getPdfData)));
            }
        }
    }
}
