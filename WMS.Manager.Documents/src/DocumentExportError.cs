/*
 * Lists the documents the server reports as rejected on export, shows the notes of the selected
 * one, and lets the user retry the export, mark documents as exported, return them to active, or
 * change their receiving customer. Every server call goes through apiService with relative paths.
 * Each action reports failures in a message box, resets the cursor, and then calls
 * getRejectedDocuments, which rebinds the document grid and clears the notes grid. The notes grid
 * is filled only from gvExportErrorDocuments_SelectionChanged, which first rewrites each note's
 * resolve_hint_message through getErrorHint. Captions, hidden columns and saved layouts are
 * applied at construction and again once after the first successful load.
 */
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents {
    public partial class DocumentExportError : XtraForm {

        /// <summary>
        /// Used as the layout key for GridLocalisation.InitGrid and SaveGrid, so the grid layouts
        /// saved on closing are restored for the same form on the next open.
        /// </summary>
        private const string FormName = "DocumentExportError";

        /// <summary>
        /// Built in the constructor with the "/ManagerApi.svc/" base path. Each request below
        /// passes only a relative resource name, such as "rejecteddocuments" or
        /// "closeDocument?documentId=...".
        /// </summary>
        private ApiService apiService = null;

        private WmsSettings _settings = null;
        /// <summary>
        /// Holds the result of the last successful load. A null deserialized body is replaced by an
        /// empty ResponseDocumentList, so the grid is bound to that empty list's DocumentFullList
        /// instead of the null result.
        /// </summary>
        private ResponseDocumentList _responseDocumentList = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Upper-case names of columns that RenameAndHideColumns hides. The list is filled once by
        /// SetHiddenColumns.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps upper-cased column field names (for example "Head.closeDt" becomes "HEAD.CLOSEDT")
        /// to localised captions. It is filled once by SetColumnCaptions; Dictionary.Add throws on
        /// a repeated key, so calling that method a second time would fail.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// Written by exportDocument and read by btnDocExport_Click right after it awaits that
        /// call. It is false after any HTTP or exception failure, and otherwise holds the boolean
        /// the server returned.
        /// </summary>
        bool _exportDocumentSuccess = false;

        /// <summary>
        /// Set by the row context menu to the row handle under the pointer. The menu actions
        /// themselves work on the grid's selected rows.
        /// </summary>
        private int _selectedRow = -1;
        /// <summary>
        /// True until the first successful load of rejected documents, which then reapplies
        /// captions, hidden columns and saved layouts and clears this flag.
        /// </summary>
        private bool firstLoad = true;

        /// <summary>
        /// The order matters. ls must exist before LocaliseFormControls, InitializeComponent must
        /// create the grids before InitGrid, and columnCaptions must be filled before
        /// getRejectedDocuments uses it on first load. getRejectedDocuments is async void, so the
        /// constructor returns before the data arrives.
        /// </summary>
        public DocumentExportError(WmsSettings settings, RibbonControl ribbonControl) {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            InitGrid();
            LocaliseFormControls();

            getRejectedDocuments();
        }

        /// <summary>
        /// Binds both grids to empty lists of their row types so their columns exist before any
        /// data is loaded, then lets GridLocalisation restore each grid from its "&lt;grid
        /// name&gt;.xml" layout under FormName.
        /// </summary>
        private void InitGrid() {
            gcExportErrorDocuments.DataSource = new List<ResponseDocumentFull>();
            new GridLocalisation().InitGrid(gcExportErrorDocuments, FormName, gcExportErrorDocuments.Name + ".xml");

            gcExportErrorMessages.DataSource = new List<DocumentNote>();
            new GridLocalisation().InitGrid(gcExportErrorMessages, FormName, gcExportErrorMessages.Name + ".xml");
        }

        /// <summary>
        /// Replaces the designer texts with strings from the LocalisedString built from the
        /// settings' culture. It then builds the caption and hidden-column tables and applies them
        /// to both views, passing both views the same document-grid xml path.
        /// </summary>
        private void LocaliseFormControls() {
            this.Text = ls.GetString("DocumentExportError_FormTitle");

            btnFilterExportErrorDocuments.Text = ls.GetString("DocumentExportError_btnFilterExportErrorDocuments");
            lblErrorText.Text = ls.GetString("DocumentExportError_lblErrorText");
            btnDocExport.Text = ls.GetString("DocumentExportError_btnDocExport");
            btnDocFinish.Text = ls.GetString("DocumentExportError_btnDocFinish");

            SetColumnCaptions();
            SetHiddenColumns();
            string xmlFilePath = "DocumentExportError\\" + gvExportErrorDocuments.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gvExportErrorDocuments, columnCaptions, hiddenColumns, xmlFilePath);
            new GridLocalisation().RenameAndHideColumns(gvExportErrorMessages, columnCaptions, hiddenColumns, xmlFilePath);
        }

        /// <summary>
        /// The key "HEAD.WMS_HEAD_NUMBER" gets the caption key "DocumentExportError_HEAD".
        /// "HEAD.DOCUMENT_HEAD_ID" and "ID_DOCUMENT_HEAD" share one caption key. The keys without a
        /// "HEAD." or "PICKINGHEAD." prefix (MESSAGE, MODIFY_DATETIME, ID_WORKER, WORKER_FULL_NAME,
        /// RESOLVE_HINT_MESSAGE) name DocumentNote columns in the notes grid.
        /// </summary>
        private void SetColumnCaptions() {

            columnCaptions.Add("HEAD.WMS_HEAD_NUMBER", ls.GetString("DocumentExportError_HEAD"));
            columnCaptions.Add("HEAD.DOCUMENT_DESCRIPTION", ls.GetString("DocumentExportError_HEAD_DOCUMENT_DESCRIPTION"));
            columnCaptions.Add("HEAD.CUSTOMER_RECEIVER.NAME", ls.GetString("DocumentExportError_HEAD_CUSTOMER_RECEIVER_NAME"));
            columnCaptions.Add("HEAD.CUSTOMER_RECEIVER.ERP_CODE", ls.GetString("DocumentExportError_HEAD_CUSTOMER_RECEIVER_ERPCODE"));
            columnCaptions.Add("HEAD.LOCATION_FROM.NAME", ls.GetString("DocumentExportError_HEAD_LOCATION_FROM_NAME"));
            columnCaptions.Add("HEAD.LOCATION_TO.NAME", ls.GetString("DocumentExportError_HEAD_LOCATION_TO_NAME"));
            columnCaptions.Add("HEAD.ERP_HEAD_NUMBER", ls.GetString("DocumentExportError_HEAD_ERP_HEAD_NUMBER"));
            columnCaptions.Add("HEAD.CLOSEDT", ls.GetString("DocumentExportError_HEAD_CLOSE_DT"));
            columnCaptions.Add("HEAD.CLOSEWORKERNAME", ls.GetString("DocumentExportError_HEAD_CLOSE_WORKER_NAME"));
            columnCaptions.Add("PICKINGHEAD.ERP_HEAD", ls.GetString("DocumentExportError_PICKINGHEAD_ERP_HEAD"));
            columnCaptions.Add("PICKINGHEAD.NOTE", ls.GetString("DocumentExportError_PICKINGHEAD_NOTE"));
            columnCaptions.Add("PICKINGHEAD.INTERNAL_NOTE", ls.GetString("DocumentExportError_PICKINGHEAD_INTERNAL_NOTE"));
            columnCaptions.Add("MESSAGE", ls.GetString("DocumentExportError_MESSAGE"));
            columnCaptions.Add("MODIFY_DATETIME", ls.GetString("DocumentExportError_MODIFY_DATETIME"));
            columnCaptions.Add("ID_WORKER", ls.GetString("DocumentExportError_ID_WORKER"));
            columnCaptions.Add("WORKER_FULL_NAME", ls.GetString("DocumentExportError_WORKER_FULL_NAME"));
            columnCaptions.Add("HEAD.DOCUMENT_HEAD_ID", ls.GetString("DocumentExportError_ID_DOCUMENT_HEAD"));
            columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentExportError_ID_DOCUMENT_HEAD"));
            columnCaptions.Add("RESOLVE_HINT_MESSAGE", ls.GetString("DocumentExportError_RESOLVE_HINT_MESSAGE"));

        }

        /// <summary>
        /// Both spellings of the document head id are listed, covering the "Head.document_head_id"
        /// column of the document grid and the ID_DOCUMENT_HEAD column of the note rows.
        /// </summary>
        private void SetHiddenColumns() {
            hiddenColumns.Add("CUSTOMER_ID");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("DOCUMENT_HEAD_ID");
        }

        /// <summary>
        /// Same action as pressing Enter, because the designer makes this button the form's
        /// AcceptButton.
        /// </summary>
        private void btnFilterExportErrorDocuments_Click(object sender, EventArgs e) {
            getRejectedDocuments();
        }

        /// <summary>
        /// Loads the rejected documents with GET "rejecteddocuments" and binds them to the document
        /// grid. The notes grid is emptied before the rebind, because its rows belong to the
        /// previously selected document. The ribbon row count is then refreshed. On a non-success
        /// status or an exception, the message is shown and the grids keep their old data. Each of
        /// the three paths separately restores the cursor and hides the loading panel that was
        /// shown on entry.
        /// </summary>
        private async void getRejectedDocuments() {
            this.Cursor = Cursors.AppStarting;
            gvExportErrorMessages.ShowLoadingPanel();
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync("rejecteddocuments");
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseDocumentList responseDocumentList = JsonConvert.DeserializeObject<ResponseDocumentList>(responseData);
                    if (responseDocumentList != null)
                        _responseDocumentList = responseDocumentList;
                    else
                        _responseDocumentList = new ResponseDocumentList();
                    gcExportErrorMessages.DataSource = null;
                    gcExportErrorDocuments.DataSource = _responseDocumentList.DocumentFullList;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvExportErrorDocuments);
                    // Runs only on the first successful load. Captions and hidden columns are
                    // reapplied to both views, each with its own xml path, and the saved layouts
                    // are then restored over the grids bound to real data.
                    if (firstLoad) {
                        string xmlFilePath = "DocumentExportError\\" + gvExportErrorDocuments.Name + ".xml";
                        new GridLocalisation().RenameAndHideColumns(gvExportErrorDocuments, columnCaptions, hiddenColumns, xmlFilePath);
                        xmlFilePath = "DocumentExportError\\" + gvExportErrorMessages.Name + ".xml";
                        new GridLocalisation().RenameAndHideColumns(gvExportErrorMessages, columnCaptions, hiddenColumns, xmlFilePath);
                        new GridLocalisation().InitGrid(gcExportErrorDocuments, FormName, gcExportErrorDocuments.Name + ".xml");
                        new GridLocalisation().InitGrid(gcExportErrorMessages, FormName, gcExportErrorMessages.Name + ".xml");
                        firstLoad = false;
                    }
                    this.Cursor = Cursors.Default;
                    gvExportErrorMessages.HideLoadingPanel();
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvExportErrorMessages.HideLoadingPanel();
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                gvExportErrorMessages.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getRejectedDocuments"));
            }

        }

        /// <summary>
        /// Asks the server with GET "isExportDocumentAllowed?documentId=N" and returns the
        /// deserialized boolean. Any non-success status or exception shows a message and yields
        /// false, so callers cannot tell a refusal from a failure.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> isExportDocumentAllowed(int documentId) {

            this.Cursor = Cursors.AppStarting;
            try {
                HttpResponseMessage response;
                response = await apiService.Client.GetAsync("isExportDocumentAllowed" + ParseFilterQueryForUrl(documentId, null, null));

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    this.Cursor = Cursors.Default;
                    return JsonConvert.DeserializeObject<Boolean>(responseData);
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "isExportDocumentAllowed"));
            }
            return false;
        }

        /// <summary>
        /// Triggers the export with GET "exportDocument?documentId=N". The result is not returned;
        /// it is stored in _exportDocumentSuccess. That field is set to false on the error paths,
        /// so a stale true from an earlier document cannot survive a failed call.
        /// </summary>
        private async System.Threading.Tasks.Task exportDocument(int documentId) {

            this.Cursor = Cursors.AppStarting;
            try {
                HttpResponseMessage response;
                response = await apiService.Client.GetAsync("exportDocument" + ParseFilterQueryForUrl(documentId, null, null));

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _exportDocumentSuccess = JsonConvert.DeserializeObject<Boolean>(responseData);
                    
                    this.Cursor = Cursors.Default;
                }
                else {
                    _exportDocumentSuccess = false;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) {
                _exportDocumentSuccess = false;
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "exportDocument"));
            }
        }

        /// <summary>
        /// Closes a document through GET "closeDocument" and sends the Windows user name as well.
        /// markExported is 0 when closing before a retried export and 1 when the user marks the
        /// document as exported. For example, id 42 and marked 1 give
        /// "closeDocument?documentId=42&amp;windowsUser=&lt;user&gt;&amp;markExported=1". The
        /// method returns the server's boolean, or false after showing an error.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> closeDocument(int documentId, int markExported) {

            this.Cursor = Cursors.AppStarting;
            try {
                HttpResponseMessage response;

                string windowsUser = CommonFunctions.getWindowsUser();

                response = await apiService.Client.GetAsync("closeDocument" + ParseFilterQueryForUrl(documentId, windowsUser, markExported));

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    this.Cursor = Cursors.Default;

                    return JsonConvert.DeserializeObject<Boolean>(responseData);
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "closeDocument"));
            }
            return false;
        }

        /// <summary>
        /// Sends GET "openDocument?documentId=N". Only the status code is used: the body is read
        /// but discarded, and the method returns nothing, so callers learn of a failure only
        /// through the message box shown here.
        /// </summary>
        private async System.Threading.Tasks.Task openDocument(int documentId) {

            this.Cursor = Cursors.AppStarting;
            try {
                HttpResponseMessage response;
                response = await apiService.Client.GetAsync("openDocument" + ParseFilterQueryForUrl(documentId, null, null));

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    this.Cursor = Cursors.Default;
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "closeDocument"));
            }
        }

        /// <summary>
        /// For each selected row, the export is retried in three steps, each gated on the previous:
        /// the server must allow it, the document must close with markExported 0, and then
        /// exportDocument runs. A refused document is collected into notExportedDocumentList. A
        /// document that fails to close is neither exported nor collected. An exception for one row
        /// is reported with that row's number, and the loop goes on with the next row.
        /// </summary>
        private async void btnDocExport_Click(object sender, EventArgs e) {
            try {

                List<string> notExportedDocumentList = new List<string>();

                if (gvExportErrorDocuments.SelectedRowsCount <= 0) {
                    XtraMessageBox.Show(ls.GetString("DocumentExportError_noDocumentSelected"));
                    return;
                }

                foreach (int selRowIdx in gvExportErrorDocuments.GetSelectedRows()) {
                    try {
                        ResponseDocumentFull document = (ResponseDocumentFull)gvExportErrorDocuments.GetRow(selRowIdx);
                        if (await isExportDocumentAllowed(document.Head.document_head_id)) {
                            if (await closeDocument(document.Head.document_head_id, 0)) {
                                await exportDocument(document.Head.document_head_id);
                                // exportDocument has just written _exportDocumentSuccess for this
                                // document, so the flag read here belongs to the current row.
                                if (!_exportDocumentSuccess) {
                                    XtraMessageBox.Show(String.Format(ls.GetString("DocumentExportError_exportErrorMsg1"), document.Head.wms_head_number));
                                }
                            }
                        }
                        else {
                            notExportedDocumentList.Add(document.Head.wms_head_number);
                        }
                    }
                    catch (Exception exDoc) {
                        XtraMessageBox.Show(String.Format(ls.GetString("DocumentExportError_exportErrorMsg2"), (gvExportErrorDocuments.GetRow(selRowIdx) as ResponseDocumentFull)?.Head?.wms_head_number) + Environment.NewLine + exDoc.Message);
                    }
                }
                // getRejectedDocuments is async void, so the summary messages below run without
                // waiting for the reload to finish.
                getRejectedDocuments();

                this.Cursor = Cursors.Default;
                // With exactly one selected row, the user sees either the list of refused
                // documents or the single-document message. With several rows, a general message
                // is shown first, followed by the list if any document was refused.
                if (gvExportErrorDocuments.SelectedRowsCount == 1) {

                    if (notExportedDocumentList.Count > 0) {
                        XtraMessageBox.Show(String.Format(ls.GetString("DocumentExportError_notExportedDocuments"), Environment.NewLine, String.Join(Environment.NewLine, notExportedDocumentList)));
                    }
                    else {
                        XtraMessageBox.Show(ls.GetString("DocumentExportError_exportErrorMsg3"));
                    }
                }
                else {
                    XtraMessageBox.Show(ls.GetString("DocumentExportError_exportErrorMsg4"));
                    if (notExportedDocumentList.Count > 0) {
                        XtraMessageBox.Show(String.Format(ls.GetString("DocumentExportError_notExportedDocuments"), Environment.NewLine, String.Join(Environment.NewLine, notExportedDocumentList)));
                    }
                }
            }
            catch (Exception ex) {
                XtraMessageBox.Show(ls.GetString("DocExportErrLogForm->OnBtnDocExport_Click():") + Environment.NewLine + ex.Message);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks the selected documents as exported by closing each with markExported 1, after one
        /// confirmation. The prompt text differs for one row and for several rows, and answering No
        /// stops before any request is sent. The boolean returned by closeDocument is not checked
        /// here, so only its own message boxes report failures.
        /// </summary>
        private async void btnDocFinish_Click(object sender, EventArgs e) {
            try {

                if (gvExportErrorDocuments.SelectedRowsCount <= 0) {
                    XtraMessageBox.Show(ls.GetString("DocumentExportError_noDocumentSelected"));
                    return;
                }

                if (gvExportErrorDocuments.SelectedRowsCount == 1 && XtraMessageBox.Show(ls.GetString("DocumentExportError_closeErrorMsg1"), ls.GetString("DocumentExportError_closeErrorMsg3"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) return;
                if (gvExportErrorDocuments.SelectedRowsCount > 1 && XtraMessageBox.Show(ls.GetString("DocumentExportError_closeErrorMsg2"), ls.GetString("DocumentExportError_closeErrorMsg3"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) return;

                foreach (int selRowIdx in gvExportErrorDocuments.GetSelectedRows()) {
                    try { 
                        ResponseDocumentFull document = (ResponseDocumentFull)gvExportErrorDocuments.GetRow(selRowIdx);
                        await closeDocument(document.Head.document_head_id, 1);
                    }
                    catch (Exception exDoc)
                    {
                        XtraMessageBox.Show(String.Format(ls.GetString("DocumentExportError_exportErrorMsg2"), (gvExportErrorDocuments.GetRow(selRowIdx) as ResponseDocumentFull)?.Head?.wms_head_number) + Environment.NewLine + exDoc.Message);
                    }
                }
                getRejectedDocuments();
                this.Cursor = Cursors.Default;
                
            }
            catch (Exception ex) {
                XtraMessageBox.Show(ls.GetString("DocExportErrLogForm->OnBtnDocExport_Click():") + Environment.NewLine + ex.Message);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the query string from whichever arguments are present. A documentId of -1 or
        /// less, a null or empty windowsUser, and a null markExported are each left out. For
        /// example, (42, null, null) gives "?documentId=42", (7, "user1", 0) gives
        /// "?documentId=7&amp;windowsUser=user1&amp;markExported=0", and (-1, null, null) gives "".
        /// The values are appended as they are, without URL encoding.
        /// </summary>
        private String ParseFilterQueryForUrl(int documentId, String windowsUser, int? markExported) {
            List<String> queryFilters = new List<string>();

            if (documentId > -1)
                queryFilters.Add("documentId=" + documentId.ToString());
            if (!String.IsNullOrEmpty(windowsUser))
                queryFilters.Add("windowsUser=" + windowsUser);
            if (markExported != null)
                queryFilters.Add("markExported=" + markExported);

            if (queryFilters.Count > 0)
                return "?" + String.Join("&", queryFilters);
            else
                return "";
        }

        /// <summary>
        /// Shows the notes of the first selected row. Their hint texts are computed first so the
        /// RESOLVE_HINT_MESSAGE column has content when the grid binds. A word-wrapping memo editor
        /// is attached to the message column, and together with RowAutoHeight from the designer
        /// this lets long messages span several lines. Worker columns are hidden. Any exception,
        /// such as a missing column name, is swallowed, and with no selection the notes grid is
        /// emptied.
        /// </summary>
        private void gvExportErrorDocuments_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            try {
                if (gvExportErrorDocuments.SelectedRowsCount > 0 && gvExportErrorDocuments.GetRow(gvExportErrorDocuments.GetSelectedRows()[0]) != null) {
                    ResponseDocumentFull selectedDocumentFull = ((ResponseDocumentFull)gvExportErrorDocuments.GetRow(gvExportErrorDocuments.GetSelectedRows()[0]));

                    getErrorHint(selectedDocumentFull.Head.documentNoteList);
                    gcExportErrorMessages.DataSource = selectedDocumentFull.Head.documentNoteList;

                    // A new memo repository item is created and added to the grid's
                    // RepositoryItems on every selection change.
                    RepositoryItemMemoEdit repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
                    repositoryItemMemoEdit1.WordWrap = true;
                    gcExportErrorMessages.RepositoryItems.Add(repositoryItemMemoEdit1);

                    gvExportErrorMessages.Columns["message"].ColumnEdit = repositoryItemMemoEdit1;
                    gvExportErrorMessages.Columns["id_worker"].Visible = false;
                    gvExportErrorMessages.Columns["worker_full_name"].Visible = false;

                }
                else {
                    gcExportErrorMessages.DataSource = null;
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Fills resolve_hint_message on each note by testing its message against known server
        /// error fragments, checked in a fixed order so that the first match wins. Some branches
        /// replace the whole text with a localised hint. Others keep the server text, swap the
        /// matched fragment for localised wording and append a suffix. A note that matches nothing
        /// keeps its message. A null list is skipped, and any exception for one note, such as a
        /// null message, leaves that note's hint equal to its message.
        /// </summary>
        private void getErrorHint(List<DocumentNote> documentNoteList) {
            if (documentNoteList != null) {
                foreach (DocumentNote documentNote in documentNoteList) {
                    try {
                        if (documentNote.message.Contains("Neustrezen status dokumenta")) {
                            documentNote.resolve_hint_message = ls.GetString("DocumentExportError_resolve_hint_1");
                        }
                        else if (documentNote.message.Contains("Naročilo ni aktivno in ne bo uvoženo")) {
                            documentNote.resolve_hint_message = ls.GetString("DocumentExportError_resolve_hint_2");
                        }
                        else if (documentNote.message.Contains("NEUSPEŠEN ZAKLJUČEK KNJIŽENJA V MSP")) {
                            documentNote.resolve_hint_message = ls.GetString("DocumentExportError_resolve_hint_3");
                        }
                        else if (documentNote.message.Contains("Referent ni najden oz. ni aktiven")) {
                            documentNote.resolve_hint_message = ls.GetString("DocumentExportError_resolve_hint_4");
                        }
                        else if (documentNote.message.Contains("A transport-level error has occurred when receiving results from the server. (provider: TCP Provider, error: 0 - The semaphore timeout period has expired.")) {
                            documentNote.resolve_hint_message = ls.GetString("DocumentExportError_resolve_hint_5");
                        }
                        else if (documentNote.message.Contains("Zaloga je padla pod nič")) {
                            // Text from "Violation" onward is cut off before the fragment is
                            // replaced. For a message "P Violation Q", Substring(0,
                            // IndexOf("Violation")) keeps "P ", so only the part before the
                            // constraint text is shown.
                            if (documentNote.message.Contains("Violation")) {
                                documentNote.resolve_hint_message = documentNote.message.Substring(0, documentNote.message.IndexOf("Violation")).Replace("Zaloga je padla pod nič", ls.GetString("DocumentExportError_resolve_hint_6"));
                            }
                            else {
                                documentNote.resolve_hint_message = documentNote.message.Replace("Zaloga je padla pod nič", ls.GetString("DocumentExportError_resolve_hint_6"));
                            }
                            // A message can carry both stock fragments. The serial-number fragment
                            // and the word "artikel" are then also replaced, but only when this
                            // branch was taken first; the branch below handles messages with only
                            // the serial-number fragment.
                            if (documentNote.resolve_hint_message.Contains("Ni dovolj zaloge serijske številke")) {
                                documentNote.resolve_hint_message = documentNote.resolve_hint_message.Replace("Ni dovolj zaloge serijske številke", ls.GetString("DocumentExportError_resolve_hint_7_part_1"));
                                documentNote.resolve_hint_message = documentNote.resolve_hint_message.Replace("artikel", ls.GetString("DocumentExportError_resolve_hint_7_part_2"));
                            }
                            documentNote.resolve_hint_message += ls.GetString("DocumentExportError_resolve_hint_6_or_7");
                        }
                        else if (documentNote.message.Contains("Ni dovolj zaloge serijske številke")) {
                            if (documentNote.message.Contains("Violation")) {
                                documentNote.resolve_hint_message = documentNote.message.Substring(0, documentNote.message.IndexOf("Violation")).Replace("Ni dovolj zaloge serijske številke", ls.GetString("DocumentExportError_resolve_hint_7_part_1"));
                            }
                            else {
                                documentNote.resolve_hint_message = documentNote.message.Replace("Ni dovolj zaloge serijske številke", ls.GetString("DocumentExportError_resolve_hint_7_part_1"));
                            }
                            documentNote.resolve_hint_message = documentNote.resolve_hint_message.Replace("artikel", ls.GetString("DocumentExportError_resolve_hint_7_part_2"));
                            
                            documentNote.resolve_hint_message += ls.GetString("DocumentExportError_resolve_hint_6_or_7");
                           }
                        else if (documentNote.message.Contains("Dokument že obstaja v Pantheon-u")) {
                            documentNote.resolve_hint_message = documentNote.message.Replace("Dokument že obstaja v Pantheon-u", ls.GetString("DocumentExportError_resolve_hint_8_part_1"));
                            documentNote.resolve_hint_message += ls.GetString("DocumentExportError_resolve_hint_8_part_2");
                        }
                        else if (documentNote.message.Contains("Ne obstaja prejemnik")) {
                            documentNote.resolve_hint_message = documentNote.message.Replace("Ne obstaja prejemnik", ls.GetString("DocumentExportError_resolve_hint_9_part_1"));
                            documentNote.resolve_hint_message += ls.GetString("DocumentExportError_resolve_hint_9_part_2");
                        }
                        else if (documentNote.message.Contains("Napaka: Execution Timeout Expired.") || documentNote.message.Contains("The timeout period elapsed prior to completion of the operation or the server is not responding.")
                            || documentNote.message.Contains("was deadlocked on lock resources with another process and has been chosen as the deadlock victim.")
                            || documentNote.message.Contains("The current transaction cannot be committed and cannot support operations that write to the log file.")) {
                            documentNote.resolve_hint_message = ls.GetString("DocumentExportError_resolve_hint_server_is_busy");
                        }
                        else if (documentNote.message.Contains("Invalid column name")) {
                            documentNote.resolve_hint_message = ls.GetString("DocumentExportError_resolve_hint_15");
                        }
                        else {
                            documentNote.resolve_hint_message = documentNote.message;
                        }
                    }
                    catch (Exception) {
                        documentNote.resolve_hint_message = documentNote.message;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the shared ribbon's row count from this form's grid whenever the form becomes
        /// active, since other forms write to the same ribbon.
        /// </summary>
        private void DocumentExportError_Activated(object sender, EventArgs e) {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvExportErrorDocuments);
        }

        /// <summary>
        /// Converts the mouse position to grid coordinates and acts only when the double-click
        /// lands on a data cell. The auto-filter row is excluded, so editing the filter does not
        /// open a document.
        /// </summary>
        private void gvExportErrorDocuments_DoubleClick(object sender, EventArgs e) {
            Point pt = gcExportErrorDocuments.PointToClient(Control.MousePosition);
            GridHitInfo info = gvExportErrorDocuments.CalcHitInfo(pt);

            if (info.InRowCell) {
                int rowHandle = info.RowHandle;

                if (rowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle) {
                    showDocumentDetails((ResponseDocumentFull)gvExportErrorDocuments.GetRow(rowHandle));
                }
            }
        }

        /// <summary>
        /// Opens the matching document form, chosen by which EnumDocumentTypeSelector set contains
        /// the document type id, and asks it to show this head for its ERP setting. The new form
        /// gets this form's MdiParent so it opens in the same container. A type found in none of
        /// the four sets, or a null document or head, opens nothing.
        /// </summary>
        private void showDocumentDetails(ResponseDocumentFull document) {
            if(document != null && document.Head != null) {
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.Head.document_type_id)) {
                    Sale sale = new Sale(_settings, _mainRibbonControl);
                    sale.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    sale.MdiParent = this.MdiParent;
                    sale.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.Head.document_type_id)) {
                    Receive receive = new Receive(_settings, _mainRibbonControl);
                    receive.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    receive.MdiParent = this.MdiParent;
                    receive.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.Head.document_type_id)) {
                    WarehouseMove warehouseMove = new WarehouseMove(_settings, _mainRibbonControl);
                    warehouseMove.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    warehouseMove.MdiParent = this.MdiParent;
                    warehouseMove.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(document.Head.document_type_id)) {
                    ReceiveFromProduction receiveFromProduction = new ReceiveFromProduction(_settings, _mainRibbonControl);
                    receiveFromProduction.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    receiveFromProduction.MdiParent = this.MdiParent;
                    receiveFromProduction.Show();
                }
            }
        }

        /// <summary>
        /// Column filters are cleared before each save, so the stored layout reopens unfiltered
        /// while column order and sizes are kept.
        /// </summary>
        private void DocumentExportError_FormClosing(object sender, FormClosingEventArgs e) {
            gvExportErrorDocuments.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcExportErrorDocuments, FormName, gcExportErrorDocuments.Name + ".xml");
            gvExportErrorMessages.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcExportErrorMessages, FormName, gcExportErrorMessages.Name + ".xml");
        }

        /// <summary>
        /// Only the row context menu is customised. Its default items are removed and replaced by
        /// two actions, each with an icon from navbarImageCollection when that key exists. Both
        /// actions work on all selected rows, not only the row that was clicked.
        /// </summary>
        private void gvExportErrorDocuments_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {

            if (e.MenuType == GridMenuType.Row) {
                GridViewMenu menu = e.Menu;

                menu.Items.Clear();

                _selectedRow = e.HitInfo.RowHandle;
                
                DXMenuItem itemReturnToActive = new DXMenuItem(ls.GetString("DocumentExportError_PopUpMenu_ReturnToActive"), new EventHandler(ReturnToActive_Click));
                itemReturnToActive.BeginGroup = true;
                if (navbarImageCollection.Images.Keys.Contains("reset_16x16.png"))
                    itemReturnToActive.Image = navbarImageCollection.Images["reset_16x16.png"];
                menu.Items.Add(itemReturnToActive);

                DXMenuItem itemChangeCustomer = new DXMenuItem(ls.GetString("DocumentExportError_PopUpMenu_ChangeCustomer"), new EventHandler(ChangeCustomer_Click));
                itemChangeCustomer.BeginGroup = true;
                if (navbarImageCollection.Images.Keys.Contains("customer_16x16.png"))
                    itemChangeCustomer.Image = navbarImageCollection.Images["customer_16x16.png"];
                menu.Items.Add(itemChangeCustomer);
                
            }
        }

        /// <summary>
        /// Runs only when the settings hold worker group permissions and the entry at index 3 has a
        /// true Bit_value; otherwise the permission message is shown. Each selected document is
        /// reopened through openDocument, with failures reported per row. The list is then
        /// reloaded, and the success message appears whatever openDocument reported.
        /// </summary>
        private async void ReturnToActive_Click(object sender, EventArgs e) {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[3].Bit_value.Value) {
                try {

                    if (gvExportErrorDocuments.SelectedRowsCount <= 0) {
                        XtraMessageBox.Show(ls.GetString("DocumentExportError_noDocumentSelected"));
                        return;
                    }

                    foreach (int selRowIdx in gvExportErrorDocuments.GetSelectedRows()) {
                        try {
                            ResponseDocumentFull document = (ResponseDocumentFull)gvExportErrorDocuments.GetRow(selRowIdx);
                            await openDocument(document.Head.document_head_id);
                        }
                        catch (Exception exDoc) {
                            XtraMessageBox.Show(String.Format(ls.GetString("DocumentExportError_returnToActiveError"), (gvExportErrorDocuments.GetRow(selRowIdx) as ResponseDocumentFull)?.Head?.wms_head_number) + Environment.NewLine + exDoc.Message);
                        }
                    }
                    getRejectedDocuments();
                    this.Cursor = Cursors.Default;
                    XtraMessageBox.Show(ls.GetString("DocumentExportError_returnToActive_success"));
                }
                catch (Exception ex) {
                    XtraMessageBox.Show(ls.GetString("DocExportErrLogForm->ReturnToActive_Click():") + Environment.NewLine + ex.Message);
                }
                finally {
                    this.Cursor = Cursors.Default;
                }
            }
            else {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL"));
            }
        }

        /// <summary>
        /// Only one document is changed. The loop leaves document set to the last selected row,
        /// while currentCustomerName takes the name from the last selected row that has one. For
        /// example, with rows A (customer "N1") and B (no customer) selected, B's id is sent and
        /// the dialog starts with "N1". The list is reloaded only when the dialog returns OK with a
        /// customer, and the server call is awaited before the reload.
        /// </summary>
        private async void ChangeCustomer_Click(object sender, EventArgs e) {

            ResponseDocumentFull document = new ResponseDocumentFull();
            String currentCustomerName = "";
            try {

                if (gvExportErrorDocuments.SelectedRowsCount <= 0) {
                    XtraMessageBox.Show(ls.GetString("DocumentExportError_noDocumentSelected"));
                    return;
                }

                foreach (int selRowIdx in gvExportErrorDocuments.GetSelectedRows()) {
                    document = (ResponseDocumentFull)gvExportErrorDocuments.GetRow(selRowIdx);
                    if (document != null && document.Head != null && document.Head.customer_receiver != null && document.Head.customer_receiver.name != null)
                        currentCustomerName = document.Head.customer_receiver.name;
                }

                if (currentCustomerName == null) {
                    return;
                }

                using (ChangeCustomer changeCustomer = new ChangeCustomer(_settings, _mainRibbonControl, currentCustomerName)) {
                    if (changeCustomer.ShowDialog() == DialogResult.OK && changeCustomer._selectedCustomer != null) {
                        await changeDocumentHeadCustomer(changeCustomer._selectedCustomer, document.Head.document_head_id);

                        getRejectedDocuments();
                    }
                }

            }
            catch (Exception ex) {
                XtraMessageBox.Show(ls.GetString("DocExportErrLogForm->ChangeCustomer_Click():") + Environment.NewLine + ex.Message);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Posts a DocumentHead carrying only the id and the new customer to
        /// "document/changeCustomer" and returns true only when the server answers true. Every
        /// false path restores the cursor, hides the loading panel and shows the error detail. On
        /// success both are left as they are; the caller's finally resets the cursor, and the
        /// following getRejectedDocuments hides the panel.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> changeDocumentHeadCustomer(Customer customer, int documentId) {

            this.Cursor = Cursors.AppStarting;
            gvExportErrorMessages.ShowLoadingPanel();
            try {
                DocumentHead documentHead = new DocumentHead() { document_head_id = documentId, customer_receiver = customer };

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document/changeCustomer", documentHead);
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    Boolean responseBool = JsonConvert.DeserializeObject<Boolean>(responseData);
                    // The request succeeded but the server refused the change. The error detail is
                    // still read from the same response.
                    if (!responseBool) {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                        gvExportErrorMessages.HideLoadingPanel();
                        return false;
                    }
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvExportErrorMessages.HideLoadingPanel();
                    return false;
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                gvExportErrorMessages.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "changeDocumentHeadCustomer"));
                return false;
            }
            return true;
        }
    }
}
