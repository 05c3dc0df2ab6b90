/*
 * Lets the user link or unlink workers to a set of selected picking documents in one step. On
 * construction it fetches every worker from the API and wraps each in a WorkerDelegation row whose
 * tri-state IsLinked says whether the worker is linked to all, none or only some of the selected
 * documents. The rows are bound to a grid where only IsLinked is editable, and a cell edit toggles
 * the value and marks the row changed. Saving posts the document ids with add and remove worker id
 * lists. When the server answers true, the same changes are applied to the PickingHead objects
 * passed in, and the form closes.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public class PickingDelegation : XtraForm
    {

        #region FormName / ModuleName, Init Functions

        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private List<PickingHead> _selectedDocumentList = null;
        private List<WorkerDelegation> _workerDelegationList = null;
        private List<String> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        private const string FormName = "PickingDelegation";

        private DevExpress.XtraGrid.GridControl gcPickingDelegation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickingDelegation;
        private System.Windows.Forms.Panel pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Grid row wrapping one Worker: Name_Full, Id and Erp_Id read straight through to it, so
        /// Worker must be assigned before any of them is read.
        /// </summary>
        private class WorkerDelegation
        {
            // Properties
            private bool? isLinked;
            /// <summary>
            /// Null means the worker is linked to some but not all selected documents; any
            /// assignment, even of the same value, sets the changed flag.
            /// </summary>
            public bool? IsLinked
            {
                get { return this.isLinked; }
                set
                {
                    this.isLinked = value;
                    this.isChanged = true;
                }
            }
            private Worker worker;
            public Worker Worker
            {
                set { this.worker = value; }
            }

            public string Name_Full
            {
                get { return this.worker.full_name; }
            }
            public int? Id
            {
                get { return this.worker.worker_id; }
            }
            public int? Erp_Id
            {
                get { return this.worker.erp_id; }
            }
            /// <summary>
            /// Changed flag read by the save path; only rows with it set are sent to the server or
            /// applied locally.
            /// </summary>
            private bool isChanged;
            public bool IsChanged
            {
                set
                {
                    this.isChanged = value;
                }
            }

            public bool GetIsChanged()
            {
                return this.isChanged;
            }

            public Worker GetWorker()
            {
                return this.worker;
            }
        }

        /// <summary>
        /// ls must exist before LocaliseFormControls runs. getWorkersAsync is async void and not
        /// awaited, so the constructor returns before the rows are loaded and _workerDelegationList
        /// stays null until then.
        /// </summary>
        public PickingDelegation(WmsSettings settings, List<PickingHead> selectedDocumentList)
        {
            this._settings = settings;
            ls = new LocalisedString(this._settings.CInfo);

            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();

            this._selectedDocumentList = selectedDocumentList;

            getWorkersAsync();

        }
        #endregion

        #region LocaliseFormControls
        private void LocaliseFormControls()
        {

            this.Text = ls.GetString("PickingDelegation_FormTitle");

            SetHiddenColumns();

            SetColumnCaptions();
        }

        private void SetHiddenColumns()
        {
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so this runs once per instance, from the
        /// constructor.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ISLINKED", ls.GetString("WorkerDelegation_ISLINKED"));
            columnCaptions.Add("NAME_FULL", ls.GetString("WorkerDelegation_FULL_NAME"));
            columnCaptions.Add("ID", ls.GetString("WorkerDelegation_ID"));
            columnCaptions.Add("ERP_ID", ls.GetString("WorkerDelegation_ERP_ID"));
        }
        #endregion

        /// <summary>
        /// Every exit path, success, HTTP error or exception, resets the cursor and hides the
        /// loading panel that was shown at the start.
        /// </summary>
        private async void getWorkersAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;

                this.gvPickingDelegation.ShowLoadingPanel();
                HttpResponseMessage response = await this.apiService.Client.GetAsync("worker/list");
                if (response.IsSuccessStatusCode)
                {

                    string responseData = response.Content.ReadAsStringAsync().Result;

                    List<Worker> workerList = (List<Worker>)JsonConvert.DeserializeObject<List<Worker>>(responseData);

                    //Put List<Worker> in List<WorkerDelegation>.
                    //Create one worker object if it not exists in _selectedDocumentList[i].GetWorkerDelegationList()
                    this.PrepareWorkerList(workerList);

                    Cursor = Cursors.Default;
                    this.gvPickingDelegation.HideLoadingPanel();
                }
                else
                {

                    CustomHTTPErrorDetail customHTTPErrorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
                    // Only the error code from the deserialized detail is shown to the user.
                    XtraMessageBox.Show(customHTTPErrorDetail.eCode);
                    Cursor = Cursors.Default;

                    gvPickingDelegation.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvPickingDelegation.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, timeOutInfo: "getWorkersAsync"));
            }
        }

        //Put List<Worker> in List<WorkerDelegation>.
        //Create one worker object if it not exists in _selectedDocumentList[i].GetWorkerDelegationList()
        private void PrepareWorkerList(List<Worker> workerList)
        {
            this._workerDelegationList = new List<WorkerDelegation>();
            // Counts how many selected documents already list this worker. For example, with 3
            // documents a worker found in 0 gets false, in 3 gets true, and in 2 gets null. With
            // no selected documents the count is 0, so every worker gets false.
            for (int w = 0; w < workerList.Count; w++)
            {
                int workerExistsInDocuments = 0;

                WorkerDelegation workerDelegation = new WorkerDelegation { Worker = workerList[w] };

                for (int i = 0; i < _selectedDocumentList.Count; i++)
                {
                    if ((_selectedDocumentList[i].GetWorkerDelegationList() != null)
                        && (_selectedDocumentList[i].GetWorkerDelegationList().Any(worker => worker.worker_id == workerDelegation.Id)))
                        workerExistsInDocuments++;
                }

                //Add new object worker in workerList.

                if (workerExistsInDocuments == 0)
                    workerDelegation.IsLinked = false;
                else if (workerExistsInDocuments == _selectedDocumentList.Count)
                    workerDelegation.IsLinked = true;
                else
                    workerDelegation.IsLinked = null;

                // Assigning IsLinked above set the changed flag, so it is cleared here and the
                // initial state is not treated as a user edit.
                workerDelegation.IsChanged = false;
                this._workerDelegationList.Add(workerDelegation);
            }

            this.gcPickingDelegation.DataSource = _workerDelegationList;
            gvPickingDelegation.OptionsView.ColumnAutoWidth = true;
            gvPickingDelegation.ClearSelection();
            // Resolves to PickingDelegation\gvPickingDelegation.xml, the layout file handed to
            // RenameAndHideColumns with the captions and hidden columns.
            string locFilePath = "PickingDelegation" + @"\" + gvPickingDelegation.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gvPickingDelegation, columnCaptions, hiddenColumns, locFilePath);

            // Locks every column except IsLinked, so the check state is the only editable value.
            for (int i = 0; i < gvPickingDelegation.Columns.Count; i++)
            {
                if (gvPickingDelegation.Columns[i].FieldName != "IsLinked")
                    gvPickingDelegation.Columns[i].OptionsColumn.AllowEdit = false;
            }

            gcPickingDelegation.RefreshDataSource();
        }

        /// <summary>
        /// Replaces the edit with a computed toggle: null (partly linked) becomes true, true
        /// becomes false and false becomes true. Negative row handles, which belong to special grid
        /// rows rather than data rows, are ignored.
        /// </summary>
        private void gvPickingDelegation_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "IsLinked" && (e.RowHandle >= 0))
            {
                GridView gridViewPlanningLines = (sender as GridView);
                bool? isLinked = (bool?)gridViewPlanningLines.GetRowCellValue(e.RowHandle, gvPickingDelegation.Columns["IsLinked"]);
                if (!isLinked.HasValue)
                    isLinked = true;
                else
                    isLinked = (isLinked == null) ? (bool?)null : !(bool)isLinked;
                // Writing through the grid goes through the IsLinked setter, which marks the row
                // changed for saving.
                gridViewPlanningLines.SetRowCellValue(e.RowHandle, gvPickingDelegation.Columns["IsLinked"], isLinked);
            }
        }

        /// <summary>
        /// Does nothing until the worker list has loaded.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (this._workerDelegationList == null)
                return;

            //Create Server object DTO and Save:
            PickingDocumentsWorkerDelegation pickingDocumentsWorkerDelegation = new PickingDocumentsWorkerDelegation
            {
                DocumentIdList = this.GetSelectedDocumentsIdList(),
                AddLinkWorkerList = this.GetWorkerFromWorkerDelegationList(true),
                RemoveLinkWorkerList = this.GetWorkerFromWorkerDelegationList(false)
            };

            Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await this.apiService.Client.PostAsJsonAsync(string.Format("pickingdocumentsworkerdelegation/update"), pickingDocumentsWorkerDelegation);

                if (response.IsSuccessStatusCode)
                {

                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The server answers with a bool. On false the form stays open with no message
                    // and only the cursor is reset.
                    bool responseBool = (bool)JsonConvert.DeserializeObject<bool>(responseData);

                    if (responseBool)
                    {
                        // Updates the caller's PickingHead objects before closing, so the caller
                        // sees the new links without reloading.
                        ProcessChangesOnSelectedDocumentList();
                        this.Close();
                    }

                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail customHTTPErrorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
                    XtraMessageBox.Show(customHTTPErrorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, timeOutInfo: "SaveDocumentSortOrder"));
            }
        }

        //Update list _selectedDocumentList.
        private void ProcessChangesOnSelectedDocumentList()
        {
            // Snapshot of the rows the user changed. Unchanged rows leave each document's list
            // untouched.
            List<WorkerDelegation> workerDelegationListChanged = new List<WorkerDelegation>(this._workerDelegationList
                .Where(worker => worker.GetIsChanged()).ToList<WorkerDelegation>());
            for (int i = 0; i < this._selectedDocumentList.Count; i++)
            {
                for (int w = 0; w < workerDelegationListChanged.Count; w++)
                {
                    // True adds the worker to every selected document; the else branch, covering
                    // false and null, removes it.
                    if (workerDelegationListChanged[w].IsLinked == true)
                    {
                        Worker changedWorker = workerDelegationListChanged[w].GetWorker();
                        if (_selectedDocumentList[i].WorkerDelegationList == null)
                            _selectedDocumentList[i].WorkerDelegationList = new List<Worker>();

                        // Matches on worker_id so a worker already linked is not added twice.
                        if (!_selectedDocumentList[i].WorkerDelegationList.Any(worker => worker.worker_id == changedWorker.worker_id))
                        {
                            _selectedDocumentList[i].WorkerDelegationList.Add(changedWorker);
                        }
                    }
                    else
                    {
                        if (_selectedDocumentList[i].WorkerDelegationList != null)
                        {
                            Worker changedWorker = workerDelegationListChanged[w].GetWorker();
                            // FindIndex removes only the first entry with this worker_id; -1 means
                            // the document did not have it.
                            int removedWorkerIndex = _selectedDocumentList[i].WorkerDelegationList.FindIndex(worker => worker.worker_id == changedWorker.worker_id);
                            if (removedWorkerIndex != -1)
                                _selectedDocumentList[i].WorkerDelegationList.RemoveAt(removedWorkerIndex);
                        }
                    }
                }
            }
        }

        //Get workerDelegationList with IsLinked = true;
        //OR
        //Get workerDelegationList whit changed made.
        private List<int> GetWorkerFromWorkerDelegationList(bool isLinked)
        {
            List<WorkerDelegation> workerDelegationListChanged;
            // True returns ids of changed rows now linked; false returns ids of all changed rows.
            if (isLinked)
                workerDelegationListChanged = new List<WorkerDelegation>(this._workerDelegationList
                    .Where(worker => worker.GetIsChanged() && worker.IsLinked == true).ToList<WorkerDelegation>());
            else
                workerDelegationListChanged = new List<WorkerDelegation>(this._workerDelegationList
                    .Where(worker => worker.GetIsChanged()).ToList<WorkerDelegation>());

            List<int> workerIdList = new List<int>();
            for (int i = 0; i < workerDelegationListChanged.Count; i++)
            {
                // Id is nullable, so a worker without worker_id makes this cast throw.
                workerIdList.Add((int)workerDelegationListChanged[i].Id);
            }
            return workerIdList;
        }

        /// <summary>
        /// Returns picking_head_id of each selected document, in selection order.
        /// </summary>
        private List<int> GetSelectedDocumentsIdList()
        {
            List<int> pickingHeadIdList = new List<int>();
            for (int i = 0; i < this._selectedDocumentList.Count; i++)
            {
                pickingHeadIdList.Add(this._selectedDocumentList[i].picking_head_id);
            }
            return pickingHeadIdList;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the form above a bottom panel holding the buttons. Save is the
        /// AcceptButton, so Enter triggers it, and Cancel is the CancelButton, so Escape closes the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickingDelegation));
            this.gcPickingDelegation = new DevExpress.XtraGrid.GridControl();
            this.gvPickingDelegation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcPickingDelegation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingDelegation)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcPickingDelegation
            // 
            this.gcPickingDelegation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPickingDelegation.Location = new System.Drawing.Point(0, 0);
            this.gcPickingDelegation.MainView = this.gvPickingDelegation;
            this.gcPickingDelegation.Name = "gcPickingDelegation";
            this.gcPickingDelegation.Size = new System.Drawing.Size(459, 307);
            this.gcPickingDelegation.TabIndex = 0;
            this.gcPickingDelegation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickingDelegation});
            // 
            // gvPickingDelegation
            // 
            this.gvPickingDelegation.GridControl = this.gcPickingDelegation;
            this.gvPickingDelegation.Name = "gvPickingDelegation";
            this.gvPickingDelegation.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingDelegation.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingDelegation.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvPickingDelegation.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPickingDelegation.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingDelegation.OptionsSelection.MultiSelect = true;
            this.gvPickingDelegation.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPickingDelegation.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPickingDelegation_CellValueChanging);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 307);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.pnlBottom.Size = new System.Drawing.Size(459, 38);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnCancel.Location = new System.Drawing.Point(10, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(374, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PickingDelegation
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(459, 345);
            this.Controls.Add(this.gcPickingDelegation);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PickingDelegation";
            this.Text = "PickingDelegation";
            ((System.ComponentModel.ISupportInitialize)(this.gcPickingDelegation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickingDelegation)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
