/*
 * Shows the workers loaded from the manager web API in a read-only grid, and lets the user add or
 * edit a worker and move selected workers to another group. On load, two separate async requests
 * fill the worker list and the worker group list; they can finish in either order. The worker list
 * becomes the grid's data source, and then captions and hidden columns are applied. The grid also
 * focuses the row whose pin was remembered from the last add or edit. The add and edit dialogs and
 * the filter button all refresh by calling the load handler again. The grid layout is restored in
 * the constructor and saved on closing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Internal;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using WMS.Manager.Common;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Menu;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;

namespace WMS.Manager.Settings
{
    public class Workers : DevExpress.XtraEditors.XtraForm
    {
        #region initialization

        private WmsSettings _settings = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Stays null until the first successful worker request. After that, each reload replaces
        /// it with a new list, and that list becomes the grid's data source.
        /// </summary>
        private BindingList<Worker> _workerList = null;
        /// <summary>
        /// Stays null if the group request has not succeeded yet. The group submenu then has no
        /// entries, and the null is passed on to the edit dialog as it is.
        /// </summary>
        private List<WorkerGroup> _workerGroupList = null;
        /// <summary>
        /// Pin of the worker returned by the last add or edit dialog. It is read and cleared by
        /// scrollToSelectedNewWorkerPin after the next successful worker reload.
        /// </summary>
        private String _selectedNewWorkerPin = null;
        private RibbonControl _mainRibbonControl = null;
        private const string FormName = "Workers";

        /// <summary>
        /// These two collections are filled once, from the constructor. Calling SetColumnCaptions a
        /// second time would throw, because Dictionary.Add rejects duplicate keys.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;

        #endregion

        /// <summary>
        /// The order of steps matters. InitializeComponent must create the buttons before
        /// LocaliseFormControls sets their texts, and ls must exist before either localisation step
        /// or the API error handling uses it.
        /// </summary>
        public Workers(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            InitializeComponent();

            ls = new LocalisedString(_settings.CInfo);

            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            // The grid gets an empty list as its data source before the saved layout is applied.
            // It keeps that empty list until getWorkersAsync binds the real worker list.
            gcWorkers.ForceInitialize();
            gcWorkers.DataSource = new List<Worker>();
                        
            // The form name and file name passed here are the same pair that Workers_FormClosing
            // passes to SaveGrid.
            new GridLocalisation().InitGrid(gcWorkers, FormName, gcWorkers.Name + ".xml");
        }

        /// <summary>
        /// Both calls are async void and are not awaited, so the two requests run at the same time.
        /// A slow group request can leave _workerGroupList at its previous value while the workers
        /// are already shown.
        /// </summary>
        private void Workers_Load(object sender, EventArgs e)
        {
            getWorkersAsync();
            getWorkerGroupsAsync();
        }

        private void Workers_Activated(object sender, EventArgs e)
        {
            // Updates the row count on the main ribbon each time this form becomes the active one.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkers);
        }

        private void Workers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before the layout is written, so no column filter is in
            // place when SaveGrid runs.
            gvWorkers.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcWorkers, FormName, gcWorkers.Name + ".xml");
        }

        /// <summary>
        /// Every path, including an exception, restores the default cursor and hides the loading
        /// panel. On failure _workerList is not touched, so the grid keeps showing the rows it had
        /// before.
        /// </summary>
        private async void getWorkersAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                gvWorkers.ShowLoadingPanel();
                var response = await apiService.Client.GetAsync("worker/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The response body is read as a BindingList, which
                    // FillControlsWithWorkersData then binds to the grid directly.
                    _workerList = JsonConvert.DeserializeObject<BindingList<Worker>>(responseData);

                    FillControlsWithWorkersData();

                    this.Cursor = Cursors.Default;
                    gvWorkers.HideLoadingPanel();
                }
                else
                {
                    // For a non-success status, only the error code extracted from the response is
                    // shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvWorkers.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvWorkers.HideLoadingPanel();
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWorkersAsync"));
            }
        }

        /// <summary>
        /// Works like getWorkersAsync but shows no loading panel and binds nothing. The result is
        /// only stored, for later use by the group submenu and the edit dialog.
        /// </summary>
        private async void getWorkerGroupsAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                var response = await apiService.Client.GetAsync("workergroup/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _workerGroupList = JsonConvert.DeserializeObject<List<WorkerGroup>>(responseData);

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWorkerGroupsAsync"));
            }
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("Workers_FormTitle");
            btnNewUser.Text = ls.GetString("Workers_btnNewUser");
            btnFilter.Text = ls.GetString("Workers_btnFilter");
            btnFilterClear.Text = ls.GetString("Workers_btnFilterClear");
            btnExportView.Text = ls.GetString("Workers_btnExportView");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// Maps column keys to localised captions. RenameAndHideColumns applies the captions
        /// together with the hidden-column list.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("WORKER_ID", ls.GetString("WorkerTable_ID"));
            columnCaptions.Add("FULL_NAME", ls.GetString("WorkerTable_FULL_NAME"));
            columnCaptions.Add("PIN", ls.GetString("WorkerTable_PIN"));
            columnCaptions.Add("ERP_ID", ls.GetString("WorkerTable_ERP_ID"));
            columnCaptions.Add("ID_WORKER_GROUP", ls.GetString("WorkerTable_GROUP_ID"));
            columnCaptions.Add("WORKER_GROUP_NAME", ls.GetString("WorkerTable_GROUP_NAME"));
            columnCaptions.Add("ID_PRINTER", ls.GetString("WorkerTable_ID_PRINTER"));
            columnCaptions.Add("PRINTER_NAME", ls.GetString("WorkerTable_PRINTER_NAME"));
            columnCaptions.Add("DOMAIN_NAME", ls.GetString("WorkerTable_DOMAIN_NAME"));
            columnCaptions.Add("IS_DISABLED", ls.GetString("WorkerTable_IS_DISABLED"));
            columnCaptions.Add("ID_SCALE", ls.GetString("WorkerTable_ID_SCALE"));
            columnCaptions.Add("MANDATORY_VERSION_PATH", ls.GetString("WorkerTable_MANDATORY_VERSION_PATH"));
            columnCaptions.Add("MANDATORY_VERSION", ls.GetString("WorkerTable_MANDATORY_VERSION"));
        }

        /// <summary>
        /// The group, printer and scale id columns are hidden, while the group and printer name
        /// columns stay visible. Both version columns are also hidden.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID_WORKER_GROUP");
            hiddenColumns.Add("ID_PRINTER");
            hiddenColumns.Add("ID_SCALE");
            hiddenColumns.Add("MANDATORY_VERSION_PATH");
            hiddenColumns.Add("MANDATORY_VERSION");
        }

        /// <summary>
        /// The data source is bound first, so that the row count read from the view and the column
        /// renaming both see the new rows. The focus jump runs last, after the refresh.
        /// </summary>
        private void FillControlsWithWorkersData()
        {
            gcWorkers.DataSource = _workerList;
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkers);

            gvWorkers.OptionsView.ColumnAutoWidth = false;
            gvWorkers.ClearSelection();

            // This layout path is built from the view's name under a folder. It is not the file
            // name the constructor and closing handler use.
            string xmlPath = "Workers\\" + gvWorkers.Name + ".xml";
            RenameAndHideColumns(gvWorkers, columnCaptions, hiddenColumns, xmlPath);
            this.gcWorkers.RefreshDataSource();

            scrollToSelectedNewWorkerPin();
        }

        /// <summary>
        /// Walks the visible row handles from 0 to RowCount - 1 and skips non-data rows. It focuses
        /// the first worker whose pin matches, for example handle 3 when that is the match among
        /// handles 0 to 4. The pin is cleared even when no row matches, so a later reload does not
        /// jump.
        /// </summary>
        private void scrollToSelectedNewWorkerPin()
        {
            if (_selectedNewWorkerPin != null)
            {
                for (int i = 0; i < gvWorkers.RowCount; i++)
                {
                    if (gvWorkers.IsDataRow(i))
                    {
                        Worker w = (Worker)gvWorkers.GetRow(i);
                        if (w != null)
                        {
                            if (w.pin.Equals(_selectedNewWorkerPin))
                            {
                                gvWorkers.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                _selectedNewWorkerPin = null;
            }
        }

        private void gwWorkers_DoubleClick(object sender, EventArgs e)
        {
            // workaround to get double click on a row instead of a cell
            Point pt = this.gcWorkers.PointToClient(Control.MousePosition);
            // The mouse position is converted from screen to grid coordinates, so the hit test can
            // tell which row was clicked.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = this.gvWorkers.CalcHitInfo(pt);
            if (hi.InRowCell == true)
            {
                int rowID = hi.RowHandle;
                // The auto-filter row has its own special handle and holds no worker, so a double
                // click on it does nothing.
                if (rowID != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    List<Worker> workerList = new List<Worker>();
                    // We only need the selected worker
                    workerList.Add((Worker)gvWorkers.GetRow(rowID));
                    // Create temp menu item to send parameters with the function call
                    DXMenuItem rightClickItem = new DXMenuItem();
                    // The worker is wrapped in the same Tag shape that EditWorker_Click expects
                    // from a menu item, so both callers share one code path.
                    rightClickItem.Tag = workerList;

                    EditWorker_Click(rightClickItem, null);
                }
            }
        }

        /// <summary>
        /// Edits the first worker in the sender's Tag list. The dialog gets a copy of the current
        /// list, made by ToList, together with the group list. After the dialog closes, both lists
        /// are reloaded whether or not anything was saved. The using block disposes the dialog once
        /// the new worker has been read from it.
        /// </summary>
        private void EditWorker_Click(object sender, EventArgs e)
        {
            DXMenuItem i = sender as DXMenuItem;
            using (var editWorkerForm = new EditWorker(((List<Worker>)i.Tag)[0], _workerList.ToList(), _workerGroupList, _settings))
            {
                editWorkerForm.StartPosition = FormStartPosition.CenterParent;
                editWorkerForm.ShowDialog();
                Worker newWorker = editWorkerForm.getNewWorker();
                if (newWorker != null)
                {
                    _selectedNewWorkerPin = newWorker.pin;
                }
                Workers_Load(sender, e);
            }
        }

        private void btnNewUser_Click(object sender, EventArgs e)
        {
            // A null first argument opens the dialog for a new worker. Until the first list has
            // arrived there is nothing to copy, so the button does nothing.
            if (_workerList == null)
                return;
            using (var editWorkerForm = new EditWorker(null, _workerList.ToList(), _workerGroupList, _settings))
            {
                editWorkerForm.StartPosition = FormStartPosition.CenterParent;
                editWorkerForm.ShowDialog();
                Worker newWorker = editWorkerForm.getNewWorker();
                if (newWorker != null)
                {
                    _selectedNewWorkerPin = newWorker.pin;
                }
                Workers_Load(sender, e);
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Reloads both lists from the server. The button is also the form's AcceptButton, so
            // the Enter key triggers it.
            Workers_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // Asks first when more than 1000 data rows would be exported; for example 1001 rows
            // prompts and 1000 do not. Any answer other than Yes cancels the export, including
            // closing the box.
            if (gvWorkers.DataRowCount > 1000)
            { 
                if (DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                    return;
            }
            new GridExporter().ShowPreview(gcWorkers, gvWorkers, Name);
        }

        // Popup menu
        private void gvWorkers_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Only the row menu is changed. Its default items are removed and replaced by the
            // group submenu, built for the rows selected when the menu opened.
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu as GridViewMenu;
                menu.Items.Clear();
                // In cell-select mode this returns the handle of each row that has a selected
                // cell.
                int[] selectedRows = gvWorkers.GetSelectedRows();
                List<Worker> selWorkerList = new List<Worker>();
                for (var i = 0; i < selectedRows.Length; i++)
                    selWorkerList.Add((Worker)gvWorkers.GetRow(selectedRows[i]));
                menu.Items.Add(CreateSubMenuExport(selWorkerList));
            }
        }

        private DXMenuItem CreateSubMenuExport(List<Worker> selWorkerList)
        {
            // Create and return a menu item for a group.
            DXSubMenuItem item = new DXSubMenuItem(ls.GetString("WorkerTable_GROUP_NAME"));
            // Populate the item's sub-items.
            if (_workerGroupList?.Count > 0)
            {
                // A foreach loop variable is new for each pass, so each menu item's handler
                // captures its own group rather than the last one.
                foreach (WorkerGroup workerGroup in _workerGroupList)
                    item.Items.Add(new DXMenuItem(workerGroup.name,
                        (s, args) =>
                        {
                            BulkChangeWorkerGroup(workerGroup, selWorkerList);
                        }));
            }
            return item;
        }

        private async void BulkChangeWorkerGroup(WorkerGroup workerGroup, List<Worker> selWorkerList)
        {
            // Requires a non-empty permission list whose third entry's Bit_value is true.
            // Otherwise the permission message is shown and nothing changes.
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[2].Bit_value.Value)
            {
                // The selected Worker objects are the grid's own row objects. The new group id and
                // name therefore show in the grid before any request is sent.
                selWorkerList.ToList().ForEach(w => { w.id_worker_group = workerGroup.group_id; w.worker_group_name = workerGroup.name; });

                bool breakLoopOnError = false;
                // Workers are posted one at a time, each awaited before the next. A failure shows
                // a message for that worker and the loop continues with the rest.
                for (int i = 0; i < selWorkerList.Count; i++)
                {
                    try
                    {
                        this.Cursor = Cursors.AppStarting;
                        bool success = false;

                        Worker wsRequest = selWorkerList[i];

                        // The worker is first serialised to a JSON string, and PostAsJsonAsync
                        // then encodes that string again as the request body.
                        var response = await apiService.Client.PostAsJsonAsync(string.Format("worker/update"), JsonConvert.SerializeObject(wsRequest));
                        if (response.IsSuccessStatusCode)
                        {
                            try
                            {
                                string responseData = response.Content.ReadAsStringAsync().Result;
                                // The response body is read as a JSON boolean, and false is
                                // reported as an unsuccessful update.
                                success = JsonConvert.DeserializeObject<bool>(responseData);
                                this.Cursor = Cursors.Default;
                                if (success == false)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditWorker_update_unsuccessful"));
                                }
                            }
                            catch (Exception e)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
                            }
                        }
                        else
                        {
                            CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                            DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                            this.Cursor = Cursors.Default;
                        }
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                        DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "updateWorkerAsync"));
                    }

                    if (breakLoopOnError)
                    {
                        Workers_Load(null, null);
                        break;
                    }
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_WORKER_GROUP"));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Control init

        /// <summary>
        /// Builds the controls and wires every event handler this form uses. The button texts and
        /// form title set here are replaced in the constructor by LocaliseFormControls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Workers));
            this.gcWorkers = new DevExpress.XtraGrid.GridControl();
            this.gvWorkers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnNewUser = new DevExpress.XtraEditors.SimpleButton();
            this.lcgSettingsToolbar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.sccContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.pc1 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).BeginInit();
            this.sccContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).BeginInit();
            this.pc1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcWorkers
            // 
            this.gcWorkers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkers.Location = new System.Drawing.Point(0, 46);
            this.gcWorkers.MainView = this.gvWorkers;
            this.gcWorkers.Name = "gcWorkers";
            this.gcWorkers.Size = new System.Drawing.Size(717, 349);
            this.gcWorkers.TabIndex = 0;
            this.gcWorkers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWorkers});
            // 
            // gvWorkers
            // 
            this.gvWorkers.GridControl = this.gcWorkers;
            this.gvWorkers.Name = "gvWorkers";
            this.gvWorkers.OptionsBehavior.Editable = false;
            this.gvWorkers.OptionsBehavior.ReadOnly = true;
            this.gvWorkers.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvWorkers.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvWorkers.OptionsSelection.MultiSelect = true;
            this.gvWorkers.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvWorkers.OptionsView.ShowAutoFilterRow = true;
            this.gvWorkers.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(gvWorkers_PopupMenuShowing);
            this.gvWorkers.DoubleClick += new System.EventHandler(this.gwWorkers_DoubleClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnNewUser);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgSettingsToolbar;
            this.layoutControl1.Size = new System.Drawing.Size(717, 46);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnNewUser
            // 
            this.btnNewUser.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewUser.ImageOptions.Image")));
            this.btnNewUser.Location = new System.Drawing.Point(12, 12);
            this.btnNewUser.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnNewUser.Name = "btnNewUser";
            this.btnNewUser.Size = new System.Drawing.Size(109, 22);
            this.btnNewUser.StyleController = this.layoutControl1;
            this.btnNewUser.TabIndex = 1;
            this.btnNewUser.Text = "Nov uporabnik";
            this.btnNewUser.Click += new System.EventHandler(this.btnNewUser_Click);
            // 
            // lcgSettingsToolbar
            // 
            this.lcgSettingsToolbar.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgSettingsToolbar.GroupBordersVisible = false;
            this.lcgSettingsToolbar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.lcgSettingsToolbar.Name = "lcgSettingsToolbar";
            this.lcgSettingsToolbar.Size = new System.Drawing.Size(717, 46);
            this.lcgSettingsToolbar.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnNewUser;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(113, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(113, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(584, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // sccContainer
            // 
            this.sccContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccContainer.IsSplitterFixed = true;
            this.sccContainer.Location = new System.Drawing.Point(0, 0);
            this.sccContainer.Name = "sccContainer";
            this.sccContainer.Panel1.Controls.Add(this.pc1);
            this.sccContainer.Panel1.Text = "Panel1";
            this.sccContainer.Panel2.Controls.Add(this.gcWorkers);
            this.sccContainer.Panel2.Controls.Add(this.layoutControl1);
            this.sccContainer.Panel2.Text = "Panel2";
            this.sccContainer.Size = new System.Drawing.Size(922, 395);
            this.sccContainer.SplitterPosition = 200;
            this.sccContainer.TabIndex = 5;
            this.sccContainer.Text = "splitContainerControl1";
            // 
            // pc1
            // 
            this.pc1.Controls.Add(this.btnFilterClear);
            this.pc1.Controls.Add(this.btnExportView);
            this.pc1.Controls.Add(this.btnFilter);
            this.pc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pc1.Location = new System.Drawing.Point(0, 0);
            this.pc1.Name = "pc1";
            this.pc1.Size = new System.Drawing.Size(200, 102);
            this.pc1.TabIndex = 8;
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFilterClear.Location = new System.Drawing.Point(13, 53);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 2;
            this.btnFilterClear.Text = "Odstrani vse filtre";
            this.btnFilterClear.Click += new System.EventHandler(this.btnFilterClear_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportView.Location = new System.Drawing.Point(107, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 3;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.Location = new System.Drawing.Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(175, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // Workers
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 395);
            this.Controls.Add(this.sccContainer);
            this.Name = "Workers";
            this.Text = "Skupine delavcev";
            this.Activated += new System.EventHandler(this.Workers_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Workers_FormClosing);
            this.Load += new System.EventHandler(this.Workers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).EndInit();
            this.sccContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).EndInit();
            this.pc1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcWorkers;
        /// <summary>
        /// The view is read-only, shows an auto-filter row, and allows multi-selection by cells,
        /// which is why the popup menu collects selected rows by handle.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkers;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnNewUser;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettingsToolbar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SplitContainerControl sccContainer;
        private DevExpress.XtraEditors.PanelControl pc1;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilter;

        #endregion
    }
}
