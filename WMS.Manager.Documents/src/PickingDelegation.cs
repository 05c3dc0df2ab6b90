/*
 * Lets the user assign or unassign workers on a set of picking documents at once, through a grid
 * of all workers with one tri-state tick per worker. The constructor starts an asynchronous load
 * of the worker list from the manager API. PrepareWorkerList then compares each worker with the
 * selected documents' delegations and binds the rows to the grid. Clicking a tick cycles its value
 * through the CellValueChanging handler, and the row's setter records that it changed. Save posts
 * the document ids plus add and remove worker id lists, and on a true reply applies the same
 * changes to the documents in memory and closes the form.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Formatting;

namespace WMS.Manager.Documents {
    public partial class PickingDelegation : XtraForm {
        private const string FormName = "PickingDelegation";

        #region variables

        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Created from the settings' culture info before InitializeComponent, and used for the
        /// form title, the column captions and the error messages.
        /// </summary>
        private LocalisedString ls = null;

        /// <summary>
        /// The documents handed in by the caller; read to work out each worker's link state and,
        /// after a successful save, updated in place.
        /// </summary>
        private List<PickingHead> _selectedDocumentList = null;
        /// <summary>
        /// Stays null until the worker list has loaded, which makes Save do nothing before then or
        /// after a failed load.
        /// </summary>
        private List<WorkerDelegation> _workerDelegationList = null;

        /// <summary>
        /// Column names passed to RenameAndHideColumns together with the captions; the list has no
        /// entries.
        /// </summary>
        private List<string> hiddenColumns = new List<string>{
        };

        /// <summary>
        /// Filled by SetColumnCaptions with upper-case column keys mapped to localised captions.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// One grid row: a worker plus its link state across the selected documents, where true
        /// means linked to all of them, false to none and null to only some. Worker and IsChanged
        /// can only be set, so code reads them back through GetWorker and GetIsChanged.
        /// </summary>
        private class WorkerDelegation {
            private bool? isLinked;
            public bool? IsLinked {
                get { return isLinked; }
                set {
                    isLinked = value;
                    // Any assignment, even of the same value, marks the row changed, so
                    // PrepareWorkerList's initial assignment has to be followed by resetting
                    // IsChanged.
                    isChanged = true;
                }
            }
            private Worker worker;
            public Worker Worker {
                set { worker = value; }
            }
            /// <summary>
            /// Name_Full, Id and Erp_Id read straight from the wrapped worker, so Worker must be
            /// set before the row is bound or read.
            /// </summary>
            public string Name_Full {
                get { return worker.full_name; }
            }
            public int? Id {
                get { return worker.worker_id; }
            }
            public string Erp_Id {
                get { return worker.erp_id; }
            }
            private bool isChanged;

            public bool IsChanged { set { isChanged = value; } }

            public bool GetIsChanged() {
                return isChanged;
            }

            public Worker GetWorker() {
                return worker;
            }
        }

        #endregion

        #region init

        /// <summary>
        /// InitializeComponent must run before LocaliseFormControls, which sets the form title. The
        /// document list must be stored before getWorkersAsync, because its continuation reads that
        /// list.
        /// </summary>
        public	PickingDelegation(WmsSettings settings, List<PickingHead> selectedDocumentList) {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            _selectedDocumentList = selectedDocumentList;
            // getWorkersAsync is async void, so the constructor returns while the worker list is
            // still loading and the grid starts empty.
            getWorkersAsync();
            }

        private void LocaliseFormControls() {
            this.Text = ls.GetString("PickingDelegation_FormTitle");
            SetHiddenColumns();
            SetColumnCaptions();
        }

        private void SetHiddenColumns() {
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once per form;
        /// LocaliseFormControls, called from the constructor, is its only caller.
        /// </summary>
        private void SetColumnCaptions() {
            columnCaptions.Add("ISLINKED", ls.GetString("WorkerDelegation_ISLINKED"));
            columnCaptions.Add("NAME_FULL", ls.GetString("WorkerDelegation_FULL_NAME"));
            columnCaptions.Add("ID", ls.GetString("WorkerDelegation_ID"));
            columnCaptions.Add("ERP_ID", ls.GetString("WorkerDelegation_ERP_ID"));
        }

        #endregion //init

        #region events

        #endregion

        #region functions

        /// <summary>
        /// Metoda Async za pridobi classe Delavcev in poklče metodo za nastavljanje podatkov
        /// </summary>
        private async void getWorkersAsync() {
            // Shows the loading panel, fetches worker/list and, on success, hands the deserialised
            // workers to PrepareWorkerList. Every path, including a thrown exception, restores the
            // cursor and hides the panel.
            try {
                Cursor = Cursors.AppStarting;
                gvPickingDelegation.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.GetAsync("worker/list");
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Worker> workerList = JsonConvert.DeserializeObject<List<Worker>>(responseData);
                    PrepareWorkerList(workerList);
                    Cursor = Cursors.Default;
                    gvPickingDelegation.HideLoadingPanel();
                } else {
                    // On a non-success status only the error code is shown and the grid stays
                    // unbound, leaving _workerDelegationList null.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvPickingDelegation.HideLoadingPanel();
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                gvPickingDelegation.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWorkersAsync"));
            }
        }

        /// <summary>
        /// Builds one WorkerDelegation per worker and binds the list to the grid. It then hands the
        /// captions, the hidden columns and a config path to GridLocalisation, and leaves only the
        /// IsLinked column editable.
        /// </summary>
        private void PrepareWorkerList(List<Worker> workerList) {
            //Prazna lista delavcev s njihovo povezavo
            _workerDelegationList = new List<WorkerDelegation>();

            for (int i = 0; i < workerList.Count; i++) {
                //naštevanje koliko dokumentov oseba opravlja
                int linkCount = 0;
                //Delavec
                WorkerDelegation workerDelegation = new WorkerDelegation();
                //pridobitev delavca
                workerDelegation.Worker = workerList[i];
                //prehod skozi izbrane dokumente zaradi vprašanja če je dotičen delavec povezan z vsemi dokumenti
                for (int j = 0; j < _selectedDocumentList.Count; j++) {
                    //če ima dokument listo delavcev in dokument vsebuje delavca
                    if (_selectedDocumentList[j].GetWorkerDelegationList() != null && _selectedDocumentList[j].GetWorkerDelegationList().Any(worker => worker.worker_id == workerDelegation.Id)) {
                        // A worker counts once per document whose delegation list holds the same
                        // worker_id. With three selected documents and the worker on two,
                        // linkCount is 2, which is neither 0 nor 3, so IsLinked becomes null. With
                        // no documents selected linkCount is 0, and the first test gives false.
                        linkCount++;
                    }
                }
                //če je 0 delavec ni povezan z dokumenti, če je v številke dokumentov pomeni da je delavec povezan z vsemi dokumenti, sicer je delavec povezan le z nekaterimi
                if (linkCount == 0) workerDelegation.IsLinked = false;
                else if (linkCount == _selectedDocumentList.Count) workerDelegation.IsLinked = true;
                else workerDelegation.IsLinked = null;
                // Resets the flag that the IsLinked setter just raised, so only later edits from
                // the grid count as changes.
                workerDelegation.IsChanged = false;
                //v tab Delegacija bo prikazan vsak uporabnik z prižgano kljukico, če je ta povezan z vsemi izbranimi dokumenti
                _workerDelegationList.Add(workerDelegation);
            }
            
            gcPickingDelegation.DataSource = _workerDelegationList;
            gvPickingDelegation.OptionsView.ColumnAutoWidth = true;
            
            gvPickingDelegation.ClearSelection();
            string configFilePath = "PickingDelegation\\" + gvPickingDelegation.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gvPickingDelegation, columnCaptions, hiddenColumns, configFilePath);

            // Runs after binding and localisation, over whatever columns the view then holds;
            // every column except IsLinked becomes read-only.
            for (int i = 0; i < gvPickingDelegation.Columns.Count; i++) {
                if (gvPickingDelegation.Columns[i].FieldName != "IsLinked")
                    gvPickingDelegation.Columns[i].OptionsColumn.AllowEdit = false;
            }
            gcPickingDelegation.RefreshDataSource();
        }

        /// <summary>
        /// Metoda, ki se zgodi, ko se spremeni vrednost v tabeli.
        /// Pri spremembi kljukice se prazna (null) vrednost nastavi na true, sicer se vrednost obrne.
        /// </summary>
        /// <param name="sender">pošiljatelj</param>
        /// <param name="e">stolpec, vrstica in vrednost</param>
        private void gvPickingDelegation_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
            // Če je angažma na celici in to ni nova vrstica
            if (e.Column.FieldName == "IsLinked" && e.RowHandle >= 0) {
                DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // Ignores the value the editor proposes and flips the row's stored value instead:
                // null becomes true, true becomes false and false becomes true, so a mixed state
                // can be ticked but not restored. Negative row handles are skipped because they
                // are not data rows.
                bool? _value = (bool?)View.GetRowCellValue(e.RowHandle, gvPickingDelegation.Columns["IsLinked"]);
                if (_value == null) _value = true;
                else _value = !_value;
                // Writing through SetRowCellValue reaches the IsLinked setter of the bound row,
                // which marks it changed for Save.
                View.SetRowCellValue(e.RowHandle, gvPickingDelegation.Columns["IsLinked"], _value);
            }
        }

        /// <summary>
        /// Klik na shranjevanje, ki zbere vse delavce glede ne to ali se čekbox po novem obkljuka ali spet ugasne in pokliče klic na strežnik
        /// </summary>
        /// <param name="sender">pošiljatelj</param>
        /// <param name="e">stolpec vrstica in vrednost</param>
        private async void btnSave_Click(object sender, EventArgs e) {
            // Returns when the workers have not loaded, so nothing is posted.
            if (_workerDelegationList == null) return;

            // The add list holds changed rows that are now ticked, while the remove list is built
            // with false, which returns every changed row whatever its tick.
            PickingDocumentsWorkerDelegation workerDelegation = new PickingDocumentsWorkerDelegation {
                DocumentIdList = GetSelectedDocumentsIdList(),
                AddLinkWorkerList = GetWorkerFromWorkerDelegationList(true),
                RemoveLinkWorkerList = GetWorkerFromWorkerDelegationList(false)
            };

            Cursor = Cursors.AppStarting;
            try {
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(String.Format("pickingdocumentsworkerdelegation/update"), workerDelegation);
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The server replies with a JSON boolean. Only true updates the in-memory
                    // documents and closes the form; false leaves the form open without a message.
                    if (JsonConvert.DeserializeObject<bool>(responseData)) {
                        ProcessChangesOnSelectedDocumentList();
                        Close();
                    }
                    Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "SaveDocumentSortOrder"));
            }
        }

        /// <summary>
        /// Metoda v dokumentih še reševalje povezav/zbrisov na ustrezne delavce.
        /// </summary>
        private void ProcessChangesOnSelectedDocumentList() {
            // Applies each changed row to every selected document. A row ticked true adds its
            // worker, creating the document's list when it is null and skipping a worker_id
            // already present. Any other changed row removes the first entry with that worker_id.
            // Example: two documents, worker 7 ticked and worker 9 unticked gives both documents 7
            // and neither of them 9.
            List<WorkerDelegation> changedWorkerDelegationList = new List<WorkerDelegation>(_workerDelegationList.Where(worker => worker.GetIsChanged()));

            for (int i = 0; i < _selectedDocumentList.Count; i++) {
                for (int j = 0; j < changedWorkerDelegationList.Count; j++) {
                    if (changedWorkerDelegationList[j].IsLinked == true) {
                        Worker changedWorker = changedWorkerDelegationList[j].GetWorker();
                        if (_selectedDocumentList[i].WorkerDelegationList == null)
                            _selectedDocumentList[i].WorkerDelegationList = new List<Worker>();
                        if (!_selectedDocumentList[i].WorkerDelegationList.Any(worker => worker.worker_id == changedWorker.worker_id)) {
                            _selectedDocumentList[i].WorkerDelegationList.Add(changedWorker);
                        }
                    } else {
                        if (_selectedDocumentList[i].WorkerDelegationList != null) {
                            Worker changedWorker = changedWorkerDelegationList[j].GetWorker();
                            int removeIndex = _selectedDocumentList[i].WorkerDelegationList.FindIndex(worker => worker.worker_id == changedWorker.worker_id);
                            if (removeIndex != -1)
                                _selectedDocumentList[i].WorkerDelegationList.RemoveAt(removeIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With isLinked true it keeps changed rows whose tick is true; with false it keeps every
        /// changed row. Ids come from Id.Value, in grid list order.
        /// </summary>
        private List<int> GetWorkerFromWorkerDelegationList(bool isLinked) {
            List<WorkerDelegation> workerDelegationList;
            if (isLinked) workerDelegationList = new List<WorkerDelegation>(_workerDelegationList.Where(worker => worker.GetIsChanged() && worker.IsLinked == true));
            else workerDelegationList = new List<WorkerDelegation>(_workerDelegationList.Where(worker => worker.GetIsChanged()));

            List<int> workerIdsList = new List<int>();
            for (int i = 0; i < workerDelegationList.Count; i++) {
                workerIdsList.Add(workerDelegationList[i].Id.Value);
            }
            return workerIdsList;
        }

        /// <summary>
        /// Ids are returned in the order in which the documents were passed to the constructor.
        /// </summary>
        private List<int> GetSelectedDocumentsIdList() {
            List<int> selectedDocumentIdsList = new List<int>();
            for (int i = 0; i < _selectedDocumentList.Count; i++) {
                selectedDocumentIdsList.Add(_selectedDocumentList[i].picking_head_id);
            }
            return selectedDocumentIdsList;
        }

        /// <summary>
        /// Closes without saving: no request is made and the documents are left unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion
    }
}
