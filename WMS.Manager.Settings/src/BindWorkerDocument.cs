/*
 * Lets a user pick a worker in the left grid and assign or unassign documents for that worker in
 * the right grid, using a manager HTTP API. The constructor localises captions, prepares both
 * grids and starts loading workers. Focusing a worker row stores it in _worker and loads that
 * worker's documents. Clicks, Space/Return and the context menu on the assigned column each send
 * one request per document to worker/assignedDocument, and every request takes its worker id from
 * _worker. Grids are passed to GridLocalisation.InitGrid at start and to SaveGrid at closing,
 * under the same FormName and file names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;


using Newtonsoft.Json;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils;

namespace WMS.Manager.Settings
{
    public partial class BindWorkerDocument : XtraForm
    {
        /// <summary>
        /// Created with the service path; its Client sends every request with a relative path such
        /// as worker/list or worker/documents.
        /// </summary>
        ApiService apiService = null;
        WmsSettings _settings = null;

        /// <summary>
        /// Document rows for the current worker. Each successful load replaces the list and binds
        /// it to gcWorkerDocuments, and RowCellClick edits its items in place.
        /// </summary>
        BindingList<ResponseWorkerDocuments> _documentList;
        List<Worker> _workerList;

        const string FormName = "BindWorkerDocument";

        DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        LocalisedString ls = null;
        /// <summary>
        /// Worker whose documents are shown. It is set on focus change and compared after each
        /// document load, so a response for an earlier worker is thrown away.
        /// </summary>
        Worker _worker = null;

        /// <summary>
        /// Both grids share these two collections: one set of captions and hidden field names
        /// covers both worker and document columns, and LocaliseFormControls fills them once.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// ls must exist before LocaliseFormControls, and apiService before getWorkersAsync.
        /// getWorkersAsync is started without awaiting, so the constructor returns before any
        /// workers arrive.
        /// </summary>
        public BindWorkerDocument(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            InitGrid();

            getWorkersAsync();
        }

        /// <summary>
        /// Binds empty lists first so each grid has a data source before InitGrid runs. InitGrid
        /// gets FormName and the grid name plus .xml, the same arguments SaveGrid gets in
        /// FormClosing.
        /// </summary>
        private void InitGrid()
        {
            gcWorkers.DataSource = new List<Worker>();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcWorkers, FormName, gcWorkers.Name + ".xml");

            gcWorkerDocuments.DataSource = new BindingList<ResponseWorkerDocuments>();
            gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcWorkerDocuments, FormName, gcWorkerDocuments.Name + ".xml");
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or observe its failures. Every outcome
        /// is reported here with a message box, and each path sets the cursor back to Default.
        /// </summary>
        private async void getWorkersAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("worker/list");

                if (response.IsSuccessStatusCode)
                {
                    // The body is read synchronously through Result and parsed as a JSON list of
                    // Worker before being bound.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _workerList = JsonConvert.DeserializeObject<List<Worker>>(responseData);

                    FillControlsWithWorkersData();

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // Non-success status: only the error code from the parsed error detail is
                    // shown.
                    ExceptionDeserializer desererializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = desererializer.getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                ExceptionDeserializer desererializer = new ExceptionDeserializer(ls);
                var errorDetail = desererializer.getCatchErrorDetail(ex);
                XtraMessageBox.Show(errorDetail);
            }
        }

        /// <summary>
        /// Returns true only when the list for the current worker was loaded and bound. Returns
        /// false when no worker is set, when the response belongs to a worker that is no longer
        /// current, on an HTTP error status or on an exception.
        /// </summary>
        private async Task<bool> getDocumentsForWorkerAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                if (_worker != null)
                {
                    // Captured before the await because focus can change _worker while the request
                    // is in flight. Example: focus worker A, then quickly worker B; A's response
                    // arrives, A != _worker, so it returns false and B's later response fills the
                    // grid.
                    Worker requestedWorker = _worker;
                    HttpResponseMessage response = await apiService.Client.GetAsync("worker/documents" + ParseFilterQueryForUrl(requestedWorker.worker_id));

                    if (requestedWorker != _worker)
                        return false;

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        _documentList = JsonConvert.DeserializeObject<BindingList<ResponseWorkerDocuments>>(responseData);

                        FillControlsWithDocumentsData();

                        this.Cursor = Cursors.Default;

                        return true;
                    }
                    else
                    {
                        ExceptionDeserializer desererializer = new ExceptionDeserializer(ls);
                        CustomHTTPErrorDetail errorDetail = desererializer.getErrorDetail(response);

                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                ExceptionDeserializer desererializer = new ExceptionDeserializer(ls);
                var errorDetail = desererializer.getCatchErrorDetail(ex);
                XtraMessageBox.Show(errorDetail);
            }

            return false;
        }

        /// <summary>
        /// Sends one assignment change for a document and returns true on a success status code.
        /// When _worker is null it returns false without sending anything. workerId comes from the
        /// parameter, and _worker acts only as the guard.
        /// </summary>
        private async Task<bool> getWorkerAssignedDocumentAsync(int? workerId, int documentId, bool assigned)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                if (_worker != null)
                {
                    HttpResponseMessage response = await apiService.Client.GetAsync("worker/assignedDocument" + ParseFilterQueryForUrl(workerId, documentId, assigned));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);

                        this.Cursor = Cursors.Default;

                        return true;
                    }
                    else
                    {
                        ExceptionDeserializer desererializer = new ExceptionDeserializer(ls);
                        CustomHTTPErrorDetail errorDetail = desererializer.getErrorDetail(response);

                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                ExceptionDeserializer desererializer = new ExceptionDeserializer(ls);
                var errorDetail = desererializer.getCatchErrorDetail(ex);
                XtraMessageBox.Show(errorDetail);
            }

            return false;
        }

        /// <summary>
        /// Adds the worker filter only for a non-null, non-negative id. Example: 5 gives the entry
        /// "worker=" -&gt; "5", while null or -1 leaves the dictionary empty. Each key carries its
        /// own equals sign.
        /// </summary>
        private string ParseFilterQueryForUrl(int? worker)
        {
            Dictionary<string, string> queryData = new Dictionary<string, string>();

            if (worker != null && worker.Value > -1)
                queryData.Add("worker=", worker.Value.ToString());

            return UriFriendly.getParameterString(queryData);
        }

        /// <summary>
        /// workerId and documentId are left out when negative, but assigned is always added, and
        /// bool.ToString yields True or False. Example: (7, 120, true) gives workerId=7,
        /// documentId=120, assigned=True.
        /// </summary>
        private string ParseFilterQueryForUrl(int? workerId, int documentId, bool assigned)
        {
            Dictionary<string, string> queryData = new Dictionary<string, string>();

            if (workerId != null && workerId.Value > -1)
                queryData.Add("workerId=", workerId.Value.ToString());

            if (documentId > -1)
                queryData.Add("documentId=", documentId.ToString());

            queryData.Add("assigned=", assigned.ToString());


            return UriFriendly.getParameterString(queryData);
        }

        /// <summary>
        /// Rebinds the document grid, updates the ribbon row count and clears any selection left
        /// from the previous worker.
        /// </summary>
        private void FillControlsWithDocumentsData()
        {
            gcWorkerDocuments.DataSource = _documentList;
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkerDocuments);
            gvWorkerDocuments.ClearSelection();

            foreach (GridColumn col in gvWorkerDocuments.Columns)
            {
                // The comparison is ordinal and case-sensitive, so only a column whose field name
                // is exactly assigned stays writable; all other columns become read-only.
                if (col.FieldName != "assigned")
                {
                    col.OptionsColumn.ReadOnly = true;
                }
            }

            // Captions and hiding are applied again after rebinding, because the new list can
            // create the columns afresh. The layout file lives under the BindWorkerDocument
            // folder.
            string layoutFile = "BindWorkerDocument\\" + gvWorkerDocuments.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gvWorkerDocuments, columnCaptions, hiddenColumns, layoutFile);
        }

        /// <summary>
        /// Same steps as for documents, applied to the worker grid, followed by RefreshDataSource
        /// so the new list is redrawn.
        /// </summary>
        private void FillControlsWithWorkersData()
        {
            gcWorkers.DataSource = _workerList;
            gvWorkers.ClearSelection();

            string layoutFile = "BindWorkerDocument\\" + gvWorkers.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gvWorkers, columnCaptions, hiddenColumns, layoutFile);

            gcWorkers.RefreshDataSource();
        }

        #region Localisation Function

        /// <summary>
        /// Must run after InitializeComponent because it writes to the designer's labels. It fills
        /// the caption and hidden-column collections before applying them to either grid.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("BindWorkerDocument_FormTitle");

            lblSelectedWorkerText.Text = ls.GetString("BindWorkerDocument_lblSelectedWorkerText");
            lblSelectDocumentsForWorkerText.Text = ls.GetString("BindWorkerDocument_lblSelectDocumentsForWorkerText");

            SetColumnCaptions();
            SetHiddenColumns();

            string layoutFile = "BindWorkerDocument\\" + gvWorkers.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gvWorkers, columnCaptions, hiddenColumns, layoutFile);

            layoutFile = "BindWorkerDocument\\" + gvWorkerDocuments.Name + ".xml";
            gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gvWorkerDocuments, columnCaptions, hiddenColumns, layoutFile);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so this can run only once
        /// per form instance. The constructor is its only caller.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("WORKER_ID", ls.GetString("BindWorkerDocument_WORKER_ID"));
            columnCaptions.Add("FULL_NAME", ls.GetString("BindWorkerDocument_WORKER_FULL_NAME"));
            columnCaptions.Add("PIN", ls.GetString("BindWorkerDocument_WORKER_PIN"));
            columnCaptions.Add("ERP_ID", ls.GetString("BindWorkerDocument_WORKER_ERP_ID"));
            columnCaptions.Add("ID_WORKER_GROUP", ls.GetString("BindWorkerDocument_WORKER_GROUP_ID"));
            columnCaptions.Add("WORKER_GROUP_NAME", ls.GetString("BindWorkerDocument_WORKER_GROUP_NAME"));
            columnCaptions.Add("ID_WORKER", ls.GetString("BindWorkerDocument_WORKER_DOCUMENTS_ID_WORKER"));
            columnCaptions.Add("ASSIGNED", ls.GetString("BindWorkerDocument_WORKER_DOCUMENTS_ASSIGNED"));
            columnCaptions.Add("ID_DOCUMENT_ERP", ls.GetString("BindWorkerDocument_WORKER_DOCUMENTS_ID_DOCUMENT_ERP"));
            columnCaptions.Add("ERP_DOCUMENT_TYPE", ls.GetString("BindWorkerDocument_WORKER_DOCUMENTS_ERP_DOCUMENT_TYPE"));
            columnCaptions.Add("ERP_DOCUMENT_TITLE", ls.GetString("BindWorkerDocument_WORKER_DOCUMENTS_ERP_DOCUMENT_TITLE"));
            columnCaptions.Add("DOCUMENT_POSITION", ls.GetString("BindWorkerDocument_WORKER_DOCUMENTS_DOUMENT_POSITION"));
            columnCaptions.Add("ERP_DOCUMENT_TYPE_DESCRIPTION", ls.GetString("BindWorkerDocument_WORKER_DOCUMENTS_ERP_DOCUMENT_TYPE_DESCRIPTION"));
            columnCaptions.Add("DOMAIN_NAME", ls.GetString("BindWorkerDocument_DOMAIN_NAME"));
            columnCaptions.Add("ID_PRINTER", ls.GetString("BindWorkerDocument_ID_PRINTER"));
            columnCaptions.Add("PRINTER_NAME", ls.GetString("BindWorkerDocument_PRINTER_NAME"));
            columnCaptions.Add("ID_SCALE", ls.GetString("Column_ID_SCALE"));
            columnCaptions.Add("IS_DISABLED", ls.GetString("Column_IS_DISABLED"));
            columnCaptions.Add("MANDATORY_VERSION", ls.GetString("Column_MANDATORY_VERSION"));
            columnCaptions.Add("MANDATORY_VERSION_PATH", ls.GetString("Column_MANDATORY_VERSION_PATH"));
        }

        /// <summary>
        /// Each listed name is hidden in whichever grid has it. List.Add accepts duplicates, so a
        /// repeated call would only grow the list.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("PIN");
            hiddenColumns.Add("WORKER_ID");
            hiddenColumns.Add("ID_WORKER_GROUP");
            hiddenColumns.Add("WORKER_GROUP_NAME");
            hiddenColumns.Add("ID_WORKER");
            hiddenColumns.Add("ID_DOCUMENT_ERP");
            hiddenColumns.Add("ID_PRINTER");
            hiddenColumns.Add("PRINTER_NAME");
            hiddenColumns.Add("IS_DISABLED");
            hiddenColumns.Add("MANDATORY_VERSION");
            hiddenColumns.Add("MANDATORY_VERSION_PATH");
            hiddenColumns.Add("ID_SCALE");
        }

        #endregion

        /// <summary>
        /// Uses the first selected row instead of the focused handle in e. When nothing is
        /// selected, the document grid is unbound. Any exception is swallowed without a message.
        /// </summary>
        private void gvWorkers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                //Izbran je uporabnik
                if (gvWorkers.SelectedRowsCount > 0 && gvWorkers.GetRow(gvWorkers.GetSelectedRows()[0]) != null)
                {
                    object row = gvWorkers.GetRow(gvWorkers.GetSelectedRows()[0]);

                    Worker worker = row as Worker;

                    if (worker != null)
                    {
                        _worker = worker;
                        // The load is not awaited; if focus moves quickly, only the response
                        // for the worker still selected fills the grid.
                        getDocumentsForWorkerAsync();
                    }
                }
                else
                    gcWorkerDocuments.DataSource = null;
            }
            catch
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Reacts only to the assigned column and to data rows; handles below zero, such as the
        /// auto filter row and group rows, are skipped. The event's value is sent, without
        /// awaiting, as the assignment for that row's id_document_erp.
        /// </summary>
        private void gvWorkerDocuments_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "assigned" && e.RowHandle >= 0)
            {
                bool oldValue = (bool)e.Value;

                GridView view = sender as GridView;

                object value = view.GetRowCellValue(e.RowHandle, gvWorkerDocuments.Columns["id_document_erp"]);
                getWorkerAssignedDocumentAsync(_worker.worker_id, Convert.ToInt32(value), oldValue);
            }
        }

        /// <summary>
        /// Refreshes the ribbon's row count each time this form becomes active, so the count
        /// reflects this form's document grid.
        /// </summary>
        private void BindWorkerDocument_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkerDocuments);
        }

        private void BindWorkerDocument_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before each save, so any filters present at closing are
            // not in the grid state that SaveGrid receives.
            GridLocalisation gridLocalisation = new GridLocalisation();
            gvWorkers.ClearColumnsFilter();
            gridLocalisation.SaveGrid(gcWorkers, FormName, gcWorkers.Name + ".xml");

            gridLocalisation = new GridLocalisation();
            gvWorkerDocuments.ClearColumnsFilter();
            gridLocalisation.SaveGrid(gcWorkerDocuments, FormName, gcWorkerDocuments.Name + ".xml");

        }

        /// <summary>
        /// Toggles the clicked flag. Example: a cell showing false gives newValue true and a
        /// request with assigned=True. The request is not awaited, and the local row changes at
        /// once regardless of its outcome.
        /// </summary>
        private void gvWorkerDocuments_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "assigned" && e.RowHandle >= 0)
            {
                bool newValue = !(bool)e.CellValue;

                GridView view = sender as GridView;

                // id_document_erp is converted with Convert.ToInt32 for the request but matched as
                // a string in _documentList. A non-numeric id throws FormatException here.
                object documentId = view.GetRowCellValue(e.RowHandle, gvWorkerDocuments.Columns["id_document_erp"]);
                getWorkerAssignedDocumentAsync(_worker.worker_id, Convert.ToInt32(documentId), newValue);

                // Matches by document id instead of row handle, because handles follow the grid's
                // current sort and filter.
                ResponseWorkerDocuments row = _documentList.FirstOrDefault(x => x.id_document_erp == documentId.ToString());

                if (row != null)
                    row.assigned = newValue;

                gvWorkerDocuments.RefreshRow(e.RowHandle);
            }
        }

        /// <summary>
        /// Space or Return toggles every selected row. GetSelectedRows returns row handles, and the
        /// loop checks handles 0 to RowCount-1. Example: selected {0, 2} with RowCount 4 toggles
        /// rows 0 and 2. Requests are not awaited, so they can overlap, and the grid refreshes once
        /// at the end.
        /// </summary>
        private void gvWorkerDocuments_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
            {
                int[] selRows = gvWorkerDocuments.GetSelectedRows();

                for (int i = 0; i < gvWorkerDocuments.RowCount; i++)
                {
                    if (selRows.Contains(i))
                    {
                        ResponseWorkerDocuments rwd = gvWorkerDocuments.GetRow(i) as ResponseWorkerDocuments;

                        rwd.assigned = !rwd.assigned;

                        getWorkerAssignedDocumentAsync(_worker.worker_id, Convert.ToInt32(rwd.id_document_erp), rwd.assigned);
                    }
                }

                gvWorkerDocuments.RefreshData();
            }
        }

        /// <summary>
        /// Handles only a menu opened over a column with a standard grid menu. The default items
        /// are all removed and replaced with select-all and unselect-all entries.
        /// </summary>
        private void gvWorkerDocuments_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.HitInfo.Column == null || !(e.Menu is GridViewMenu))
                return;

            string fieldName = e.HitInfo.Column.FieldName;
            GridViewMenu menu = e.Menu as GridViewMenu;
            menu.Items.Clear();
            menu.Items.Add(CreateSubMenuSelectAll(fieldName));
            menu.Items.Add(CreateSubMenuUnselectAll(fieldName));
        }

        /// <summary>
        /// The field name is kept in Tag. The icon is set only when the designer's image collection
        /// holds that key; otherwise the item shows text only.
        /// </summary>
        DXMenuItem CreateSubMenuSelectAll(string fieldName)
        {
            DXMenuItem item = new DXMenuItem(
                ls.GetString("EditDocument_selectAll"),
                new EventHandler(SelectAllItem_Click));

            item.Tag = fieldName;

            if (navbarImageCollection.Images.Keys.Contains("apply_16x16.png"))
                item.Image = navbarImageCollection.Images["apply_16x16.png"];

            return item;
        }

        DXMenuItem CreateSubMenuUnselectAll(string fieldName)
        {
            DXMenuItem item = new DXMenuItem(
                ls.GetString("EditDocument_unselectAll"),
                new EventHandler(UnselectAllItem_Click));

            item.Tag = fieldName;

            if (navbarImageCollection.Images.Keys.Contains("cancel_16x16.png"))
                item.Image = navbarImageCollection.Images["cancel_16x16.png"];

            return item;
        }

        /// <summary>
        /// Assigns every row that passes the current filter, in sorted order. Each request is
        /// awaited, so only one is in flight at a time, and a failed request shows a message while
        /// the loop goes on.
        /// </summary>
        private async void SelectAllItem_Click(object sender, EventArgs e)
        {
            List<object> filteredList = gvWorkerDocuments.DataController.GetAllFilteredAndSortedRows() as List<object>;

            foreach (ResponseWorkerDocuments documentData in filteredList)
            {
                await getWorkerAssignedDocumentAsync(_worker.worker_id, Convert.ToInt32(documentData.id_document_erp), true);
            }

            // Reloads the list from the server so the grid shows the stored assignments instead of
            // local guesses.
            await getDocumentsForWorkerAsync();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Mirrors SelectAllItem_Click but sends assigned=False for each filtered row, then reloads
        /// the list.
        /// </summary>
        private async void UnselectAllItem_Click(object sender, EventArgs e)
        {
            List<object> filteredList = gvWorkerDocuments.DataController.GetAllFilteredAndSortedRows() as List<object>;

            foreach (ResponseWorkerDocuments documentData in filteredList)
            {
                await getWorkerAssignedDocumentAsync(_worker.worker_id, Convert.ToInt32(documentData.id_document_erp), false);
            }

            await getDocumentsForWorkerAsync();

            this.Cursor = Cursors.Default;
        }
    }
}
