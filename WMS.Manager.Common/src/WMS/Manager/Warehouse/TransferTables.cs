/*
 * Shows two tree lists of transfer records fetched from a web API and filters them by the date
 * range, transfer type and transfer id entered in the left panel. The constructor localises
 * captions, fills the filter controls and default dates, and starts InitGrid, which restores each
 * tree's saved layout and then fetches its data. Each fetch stores its result in a list field and
 * calls fillTree, which rebinds both trees from whatever both fields hold at that moment. The
 * filter button refetches both lists and the in/out counts, and both tree layouts are saved when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Warehouse
{
    public partial class TransferTables : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Folder name under which GridLocalisation loads and saves both trees' layout files; it is
        /// also the prefix of the XML path passed to RenameAndHideColumns.
        /// </summary>
        private const string FormName = "TransferTables";

        /// <summary>
        /// Created in the constructor with the service path "/ManagerMasterDataApi.svc/"; every
        /// request below passes a relative path string to its Client.
        /// </summary>
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Result of transfer/search, sorted newest InsertDt first; it stays null until the first
        /// successful fetch.
        /// </summary>
        private List<TransferTablesData> _transferList = null;
        /// <summary>
        /// Result of transfer/saop/search, kept in the order the server returned it.
        /// </summary>
        private List<TransferTablesDataSaop> _transferSaopList = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Stays empty because SetHiddenColumns adds nothing; it is passed to RenameAndHideColumns
        /// for both trees.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Upper-case column keys mapped to localised captions, filled by SetColumnCaptions and
        /// shared by both trees.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// The order matters: ls must exist before LocaliseFormControls, InitializeComponent must
        /// create the controls before anything touches them, and apiService must exist before
        /// FillControls and InitGrid send requests.
        /// </summary>
        public TransferTables(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");

            // Attached in code in addition to the designer's Selected handler; the handler
            // detaches itself, so it runs only on the first tab change.
            tcViews.SelectedPageChanged += tcViews_SelectedPageChanged;

            LocaliseFormControls();
            FillControls();
            InitGrid();
        }

        /// <summary>
        /// Prepares the filters before InitGrid reads them; the default dates must be set first
        /// because ParseFilterQueryForUrl parses dateFromPicker.Text. getAmountInTables is async
        /// void, so it runs on without being awaited.
        /// </summary>
        private void FillControls()
        {
            pcDocumentHead.Visible = false;
            SetDefaultFilterDates();
            FillNumberOfRows();
            getAmountInTables();
        }

        /// <summary>
        /// Fills the transfer-type combo: index 0 holds the localised show-all text, followed by IN
        /// and OUT. The selected text is sent verbatim as transferType, so show-all sends the
        /// localised text itself.
        /// </summary>
        private void FillNumberOfRows()
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection cboItems = cbTransferInOrOut.Properties.Items;

            // BeginUpdate and EndUpdate sit in try/finally so the batched update is always closed,
            // even if the localised lookup throws.
            cboItems.BeginUpdate();

            try
            {
                cboItems.Add(ls.GetString("FilterData_ShowAll"));
                cboItems.Add("IN");
                cboItems.Add("OUT");
            }
            finally
            {
                cboItems.EndUpdate();
            }
            cbTransferInOrOut.SelectedIndex = 0;
        }

        /// <summary>
        /// Being async void and called from the constructor, this runs only up to the first await
        /// and then returns, so the form finishes constructing while transfer/search is still
        /// pending. Each tree is first bound to an empty typed list so its columns exist before the
        /// saved layout is applied. The second tree is set up only after the first fetch completes.
        /// </summary>
        private async void InitGrid()
        {
            treeListTransferTables.DataSource = new List<TransferTablesData>();
            new GridLocalisation().InitGrid(treeListTransferTables, FormName, treeListTransferTables.Name + ".xml");
            // The column can be absent, hence the null check. "g" shows a short date with a short
            // time, and the descending sort puts the newest rows on top.
            if (treeListTransferTables.Columns["InsertDt"] != null)
            {
                treeListTransferTables.Columns["InsertDt"].Format.FormatString = "g";
                treeListTransferTables.Columns["InsertDt"].SortOrder = SortOrder.Descending;
            }


            await getTransferData(ParseFilterQueryForUrl());
            treeListTransferTables.TopVisibleNodeIndex = 0;


            treeListTransferTablesSaop.DataSource = new List<TransferTablesDataSaop>();
            new GridLocalisation().InitGrid(treeListTransferTablesSaop, FormName, treeListTransferTablesSaop.Name + ".xml");
            if (treeListTransferTablesSaop.Columns["InsertDatetime"] != null)
            {
                treeListTransferTablesSaop.Columns["InsertDatetime"].Format.FormatString = "g";
                treeListTransferTablesSaop.Columns["InsertDatetime"].SortOrder = SortOrder.Descending;
            }

            await getTransferSaopData(ParseFilterQueryForUrlSaop());
            treeListTransferTablesSaop.TopVisibleNodeIndex = 0;
        }

        /// <summary>
        /// Runs after either fetch succeeds and rebinds both trees each time, so a call made from
        /// one fetch also reassigns the other tree's data. ParentId and ChildId build the
        /// hierarchy, and ExpandAll shows every level. The ribbon count is then taken from the
        /// visible nodes of the tree on the selected tab only.
        /// </summary>
        private void fillTree()
        {
            treeListTransferTables.DataSource = _transferList;
            treeListTransferTables.ParentFieldName = "ParentId";
            treeListTransferTables.KeyFieldName = "ChildId";

            treeListTransferTables.ExpandAll();
            treeListTransferTables.TopVisibleNodeIndex = 0;

            treeListTransferTablesSaop.DataSource = _transferSaopList;
            treeListTransferTablesSaop.ParentFieldName = "ParentId";
            treeListTransferTablesSaop.KeyFieldName = "ChildId";

            treeListTransferTablesSaop.ExpandAll();
            treeListTransferTablesSaop.TopVisibleNodeIndex = 0;

            if (tcViews.SelectedTabPage == tabTransferTables)
                MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, treeListTransferTables.VisibleNodesCount);
            else if (tcViews.SelectedTabPage == tabTransferOutSaop)
                MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, treeListTransferTablesSaop.VisibleNodesCount);
        }

        /// <summary>
        /// Starts both fetches and the count request without awaiting them, so they run
        /// concurrently and each updates the trees as its response arrives.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            getTransferData(ParseFilterQueryForUrl());
            getTransferSaopData(ParseFilterQueryForUrlSaop());
            getAmountInTables();
        }

        /// <summary>
        /// Builds the query for the first tree. The keys carry their own '=' sign, and the string
        /// returned by UriFriendly.getParameterString is appended directly after "transfer/search".
        /// For example, a from-date at midnight is sent as yyyy-MM-dd 00:00:00.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> queryParameterList = new Dictionary<string, string>();

            queryParameterList.Add("transferType=", cbTransferInOrOut.Text.Trim());

            // DateTime.Parse reads the displayed text using the current culture and throws if it
            // is empty. btnClear sets the from-date to the current time rather than clearing it.
            DateTime dtFrom = DateTime.Parse(dateFromPicker.Text);
            queryParameterList.Add("fromDt=", dtFrom.ToString("yyyy-MM-dd HH:mm:ss"));
            // The to-date is optional: when its text is empty, toDt is left out and the query has
            // no upper bound.
            if (!string.IsNullOrEmpty(dateToPicker.Text))
            {
                DateTime dtTo = DateTime.Parse(dateToPicker.Text);
                queryParameterList.Add("toDt=", dtTo.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // transferId is sent only when the box is not blank after trimming.
            if (!string.IsNullOrEmpty(txtTransferId.Text.Trim()))
                queryParameterList.Add("transferId=", txtTransferId.Text.Trim());

            return UriFriendly.getParameterString(queryParameterList);

        }

        /// <summary>
        /// Same as ParseFilterQueryForUrl but with no transferType, and the transfer id box is sent
        /// under the key head.
        /// </summary>
        private string ParseFilterQueryForUrlSaop()
        {
            Dictionary<string, string> queryParameterList = new Dictionary<string, string>();

            DateTime dtFrom = DateTime.Parse(dateFromPicker.Text);
            queryParameterList.Add("fromDt=", dtFrom.ToString("yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(dateToPicker.Text))
            {
                DateTime dtTo = DateTime.Parse(dateToPicker.Text);
                queryParameterList.Add("toDt=", dtTo.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (!string.IsNullOrEmpty(txtTransferId.Text.Trim()))
                queryParameterList.Add("head=", txtTransferId.Text.Trim());

            return UriFriendly.getParameterString(queryParameterList);

        }

        /// <summary>
        /// The cursor shows AppStarting during the request. On success the JSON is deserialised, a
        /// null result becomes an empty list, and the trees are rebound and recaptioned. On a
        /// failure status only the error code from ExceptionDeserializer is shown, and any
        /// exception shows a detail message instead. Every branch resets the cursor.
        /// </summary>
        private async System.Threading.Tasks.Task getTransferData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("transfer/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    // Blocking on .Result here is brief because GetAsync has by default already
                    // buffered the response body.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<TransferTablesData> responseLocationList = JsonConvert.DeserializeObject<List<TransferTablesData>>(responseData);
                    if (responseLocationList != null)
                        _transferList = responseLocationList;
                    else
                        _transferList = new List<TransferTablesData>();

                    // Sorting the list itself, and not only the column, keeps the bound data
                    // newest first.
                    _transferList = _transferList.OrderByDescending(transfer => transfer.InsertDt).ToList();

                    fillTree();

                    // A backslash joins the form folder and the tree name, matching the file name
                    // that InitGrid and SaveGrid use.
                    string xmlFilePath = FormName + @"\" + treeListTransferTables.Name + ".xml";
                    new WMS.Manager.Common.SupportClasses.GridLocalisation().RenameAndHideColumns(treeListTransferTables, columnCaptions, hiddenColumns, xmlFilePath);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail eDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(eDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getTransferData"));
            }
        }

        /// <summary>
        /// Same flow as getTransferData for the transfer/saop/search endpoint, except that no
        /// client-side sort is applied.
        /// </summary>
        private async System.Threading.Tasks.Task getTransferSaopData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("transfer/saop/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<TransferTablesDataSaop> responseLocationList = JsonConvert.DeserializeObject<List<TransferTablesDataSaop>>(responseData);
                    if (responseLocationList != null)
                        _transferSaopList = responseLocationList;
                    else
                        _transferSaopList = new List<TransferTablesDataSaop>();

                    fillTree();

                    string xmlFilePath = FormName + @"\" + treeListTransferTablesSaop.Name + ".xml";
                    new WMS.Manager.Common.SupportClasses.GridLocalisation().RenameAndHideColumns(treeListTransferTablesSaop, columnCaptions, hiddenColumns, xmlFilePath);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail eDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(eDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getTransferSaopData"));
            }
        }

        /// <summary>
        /// Each label becomes its localised prefix followed by the count from transfer/amount. If
        /// the body deserialises to null, reading Transfer_in throws, and the catch block shows the
        /// error.
        /// </summary>
        private async void getAmountInTables()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("transfer/amount");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    TransferTablesAmountData responseAmount = JsonConvert.DeserializeObject<TransferTablesAmountData>(responseData);
                    lblTransferInAmount.Text = ls.GetString("TransferTables_lblTransferInAmount") + responseAmount.Transfer_in;
                    lblTransferOutAmount.Text = ls.GetString("TransferTables_lblTransferOutAmount") + responseAmount.Transfer_out;
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail eDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(eDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getAmountInTables"));
            }
        }

        /// <summary>
        /// Replaces the designer's texts and fills the caption and hidden-column collections, so it
        /// can run only once: a second call to Dictionary.Add with the same keys throws.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("TransferTables_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");
            lblTransferInOrOut.Text = ls.GetString("TransferTables_lblTransferInOrOut");
            lblDateFrom.Text = ls.GetString("TransferTables_lblDateFrom");
            lblDateTo.Text = ls.GetString("TransferTables_lblDateTo");
            lblTransferId.Text = ls.GetString("TransferTables_lblTransferId");
            // Until getAmountInTables appends the counts, these labels show only their prefixes.
            lblTransferInAmount.Text= ls.GetString("TransferTables_lblTransferInAmount");
            lblTransferOutAmount.Text= ls.GetString("TransferTables_lblTransferOutAmount");
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// One dictionary covers the columns of both record types, since RenameAndHideColumns
        /// receives it for each tree.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("TransferTables_ID"));
            columnCaptions.Add("INSERTDT", ls.GetString("TransferTables_INSERTDT"));
            columnCaptions.Add("XML", ls.GetString("TransferTables_XML"));
            columnCaptions.Add("TRANSFERTYPE", ls.GetString("TransferTables_TRANSFERTYPE"));
            columnCaptions.Add("INSERTDATETIME", ls.GetString("TransferTables_INSERTDATETIME"));
            columnCaptions.Add("DOCUMENTHEAD", ls.GetString("TransferTables_DOCUMENTHEAD"));
            columnCaptions.Add("OPERATIONNAME", ls.GetString("TransferTables_OPERATIONNAME"));
            columnCaptions.Add("SENTDATA", ls.GetString("TransferTables_SENTDATA"));
        }

        /// <summary>
        /// Left empty, so no column is hidden.
        /// </summary>
        private void SetHiddenColumns()
        {
        }

        /// <summary>
        /// Resets the filters without fetching. The from-date becomes the current time, not
        /// midnight as in SetDefaultFilterDates, and the empty to-date means the next filter has no
        /// upper bound.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            dateFromPicker.DateTime = DateTime.Now;
            dateToPicker.Text = "";
            txtTransferId.Text = "";
            cbTransferInOrOut.SelectedIndex = 0;
            txtDocumentHead.Text = "";
        }

        /// <summary>
        /// Exports treeListTransferTables whichever tab is selected. Above 1000 nodes the user is
        /// asked first, and any answer other than Yes cancels.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (treeListTransferTables.AllNodesCount > 1000)
            {
                DialogResult r = DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (r != DialogResult.Yes) return;
            }
            new GridExporter().ShowPreviewTree(treeListTransferTables, this.Name);
        }

        /// <summary>
        /// Both calls write the row count, and the second one, with the second tree's total node
        /// count, runs last.
        /// </summary>
        private void ViewLocations_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, treeListTransferTables.AllNodesCount);
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, treeListTransferTablesSaop.AllNodesCount);
        }
        
        /// <summary>
        /// Column filters are cleared first so the saved layouts do not keep the user's auto-filter
        /// entries.
        /// </summary>
        private void ViewLocations_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            treeListTransferTables.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(treeListTransferTables, FormName, treeListTransferTables.Name + ".xml");

            treeListTransferTablesSaop.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(treeListTransferTablesSaop, FormName, treeListTransferTablesSaop.Name + ".xml");
        }
        

        /// <summary>
        /// The default range runs from today at 00:00:00 to today at 23:59:59.
        /// </summary>
        private void SetDefaultFilterDates()
        {
            try
            {
                dateFromPicker.DateTime = DateTime.Today;
                dateToPicker.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            }
            catch (Exception e)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Hit-tests at the current mouse position, so a double-click on a header or an empty area
        /// finds no node and does nothing. The dialog's result is ignored and the tree is not
        /// refreshed.
        /// </summary>
        private void treeListTransferTables_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                TreeList tree = sender as TreeList;
                TreeListHitInfo info = tree.CalcHitInfo(tree.PointToClient(Control.MousePosition));
                if (info.Node != null)
                {
                    TransferTablesData selectedData = (TransferTablesData)tree.GetDataRecordByNode(info.Node);
                    EditTransferTable fDialog = new EditTransferTable(this._settings, selectedData);
                    if (fDialog.ShowDialog() == DialogResult.OK)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Page 0 is the first transfer tab and shows the type and id filters. Any other page hides
        /// them and leaves pcDocumentHead as it is.
        /// </summary>
        private void tcViews_Selected(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            if (e.PageIndex == 0)
            {
                pcTransferInOrOut.Visible = true;
                pcTransferId.Visible = true;
                pcDocumentHead.Visible = false;
            }
            else
            {
                pcTransferInOrOut.Visible = false;
                pcTransferId.Visible = false;
            }
        }

        /// <summary>
        /// Same as the handler for the first tree but with the second tree's record type and
        /// dialog; errors go to the standard MessageBox.
        /// </summary>
        private void treeListTransferTablesSaop_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                TreeList tree = sender as TreeList;
                TreeListHitInfo info = tree.CalcHitInfo(tree.PointToClient(Control.MousePosition));
                if (info.Node != null)
                {
                    TransferTablesDataSaop selectedData = (TransferTablesDataSaop)tree.GetDataRecordByNode(info.Node);
                    EditTransferTableSaop fDialog = new EditTransferTableSaop(this._settings, selectedData);
                    if (fDialog.ShowDialog() == DialogResult.OK)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Scrolls the second tree to its top on the first tab change, then detaches, so later tab
        /// changes keep the scroll position.
        /// </summary>
        private void tcViews_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            treeListTransferTablesSaop.TopVisibleNodeIndex = 0;
            tcViews.SelectedPageChanged -= tcViews_SelectedPageChanged;
        }
    }
}
