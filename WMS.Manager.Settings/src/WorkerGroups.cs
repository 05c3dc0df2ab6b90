/*
 * Lists worker groups from the manager API in a read-only grid, with ways to create, edit and
 * delete them. The constructor sets up localisation, the ApiService client and the grid layout.
 * Load calls getWorkerGroupsAsync, which fetches "workergroup/list", stores the result in
 * _workerGroupList and binds it through FillControlsWithWorkerGroupsData. After the edit dialog,
 * new-group dialog, filter button or a delete batch, WorkerGroups_Load runs again to refetch the
 * whole list. Closing the form clears column filters and saves the grid layout. Groups with ids 1
 * to 3 are kept out of deletion by ContainsProtectedGroup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class WorkerGroups : XtraForm
    {
        /// <summary>
        /// Layout key shared by InitGrid in the constructor and SaveGrid in FormClosing, so the
        /// saved layout is restored on the next open.
        /// </summary>
        private const string FormName = "WorkerGroups";
        private WmsSettings _settings = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Replaced as a whole on every successful fetch, and null until the first one succeeds.
        /// </summary>
        private List<WorkerGroup> _workerGroupList;
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;

        /// <summary>
        /// Filled once by LocaliseFormControls and read on every rebind. SetHiddenColumns adds
        /// nothing, so hiddenColumns stays empty.
        /// </summary>
        private List<String> hiddenColumns = new List<string>();
        private Dictionary<String, String> columnCaptions = new Dictionary<string, string>();


        private LocalisedString ls = null;

        /// <summary>
        /// InitializeComponent must run before LocaliseFormControls, because that method overwrites
        /// the designer's button texts. ls must exist before it too, since it supplies every
        /// localised string.
        /// </summary>
        public WorkerGroups(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            InitializeComponent();

            ls = new LocalisedString(_settings.CInfo);
            // The requests below use paths relative to this service base, such as
            // "workergroup/list".
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            
            LocaliseFormControls();
            gcWorkerGroups.ForceInitialize();
            // Binding an empty typed list gives the view its columns before InitGrid applies the
            // saved layout.
            gcWorkerGroups.DataSource = new List<WorkerGroup>();
            GridLocalisation gridLoc = new GridLocalisation();
            gridLoc.InitGrid(gcWorkerGroups, FormName, gcWorkerGroups.Name + ".xml");


        }

        /// <summary>
        /// Also the refresh entry point for the other handlers. It does not wait for the fetch,
        /// because getWorkerGroupsAsync is async void.
        /// </summary>
        private void WorkerGroups_Load(object sender, EventArgs e)
        {
            getWorkerGroupsAsync();
        }

        /// <summary>
        /// Puts this form's row count back on the ribbon passed to the constructor whenever the
        /// form is activated.
        /// </summary>
        private void WorkerGroups_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkerGroups);
        }

        private void WorkerGroups_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared before SaveGrid runs, so any filter state is gone when the
            // layout is written.
            gvWorkerGroups.ClearColumnsFilter();
            GridLocalisation gridLoc = new GridLocalisation();
            gridLoc.SaveGrid(gcWorkerGroups, FormName, gcWorkerGroups.Name + ".xml");
        }

        #region Webservice calls
        /// <summary>
        /// There are three outcomes. Success binds the new list. A failing status shows the eCode
        /// from ExceptionDeserializer. A thrown exception shows getCatchErrorDetail text. Each
        /// branch resets the cursor itself.
        /// </summary>
        private async void getWorkerGroupsAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync(
                    $"workergroup/list");
                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    _workerGroupList = JsonConvert.DeserializeObject<List<WorkerGroup>>(responseData);
                    FillControlsWithWorkerGroupsData();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null));
            }
        }

        /// <summary>
        /// Posts the whole group as JSON. Returns true only when the status is successful and the
        /// body parses to true. A false body, a failing status or an exception shows a message and
        /// returns false. Both callers discard the result and rely on the reload.
        /// </summary>
        private async Task<bool> deleteWorkerGroupAsync(WorkerGroup workerGroup)
        {

            try
            {
                this.Cursor = Cursors.AppStarting;
                Boolean success = false;

                WorkerGroup wsRequest = workerGroup;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync($"workergroup/delete", wsRequest);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        String responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<Boolean>(responseData);


                        this.Cursor = Cursors.Default;
                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("WorkerGroup_delete_unsuccessful"));
                        }
                        else
                        {
                            return (true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Covers failures while reading or parsing the body. It shows the raw
                        // exception message rather than the deserialised error detail.
                        XtraMessageBox.Show(ex.Message);
                    }

                }
                else
                {
                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;

                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null));
            }

            return (false);


        }
        #endregion

        /// <summary>
        /// Runs once, from the constructor. SetColumnCaptions uses Dictionary.Add, so a second call
        /// would throw ArgumentException on the duplicate keys.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("WorkerGroups_FormTitle");

            this.btnNewUserGroup.Text = ls.GetString("WorkerGroups_btnNewUserGroup");
            this.btnFilter.Text = ls.GetString("WorkerGroups_btnFilter");
            this.btnFilterClear.Text = ls.GetString("WorkerGroups_btnFilterClear");
            this.btnExportView.Text = ls.GetString("WorkerGroups_btnExportView");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        #region Renaming and hiding columns
        /// <summary>
        /// Delegates to GridLocalisation, which applies the captions and hidden columns to the
        /// view.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict,
            List<string> hiddenColumnsList, string xmlFilePath)
        {
            var gridLoc = new GridLocalisation();
            gridLoc.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// Keys are the column identifiers that RenameAndHideColumns matches against the view's
        /// columns.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("GROUP_ID", ls.GetString("WorkerTable_GROUP_ID"));
            columnCaptions.Add("NAME", ls.GetString("WorkerTable_NAME"));
        }

        private void SetHiddenColumns()
        {
        }
        #endregion

        /// <summary>
        /// Runs after every successful fetch. It rebinds, updates the ribbon count for the new
        /// rows, turns off auto width and clears the old selection. Then it reapplies captions,
        /// because the view is rebound.
        /// </summary>
        private void FillControlsWithWorkerGroupsData()
        {
            gcWorkerGroups.DataSource = _workerGroupList;
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkerGroups);

            gvWorkerGroups.OptionsView.ColumnAutoWidth = false;

            gvWorkerGroups.ClearSelection();

            string xmlFilePath = @"WorkerGroups\" + gvWorkerGroups.Name + ".xml";
            RenameAndHideColumns(gvWorkerGroups, columnCaptions, hiddenColumns, xmlFilePath);
            gcWorkerGroups.RefreshDataSource();
        }

        private void gwWorkers_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid coordinates
            // before the hit test.
            Point pt = gcWorkerGroups.PointToClient(Control.MousePosition);
            GridHitInfo info = gvWorkerGroups.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int ID = info.RowHandle;
                // The auto-filter row also counts as a row cell, so double-clicking it opens no
                // dialog.
                if (ID == GridControl.AutoFilterRowHandle) return;
                List<WorkerGroup> select = new List<WorkerGroup>();
                select.Add((WorkerGroup)gvWorkerGroups.GetRow(ID));
                // Wraps the single row the way the context menu items do, so EditWorker_Click can
                // take it as its sender.
                DXMenuItem item = new DXMenuItem();
                item.Tag = select;
                EditWorker_Click(item, null);
            }
        }


        /// <summary>
        /// Expects a DXMenuItem sender whose Tag is a List&lt;WorkerGroup&gt;, and edits only the
        /// first entry. The list is reloaded after the dialog closes, whatever its result.
        /// </summary>
        private void EditWorker_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            using (EditWorkerGroup f = new EditWorkerGroup((item.Tag as List<WorkerGroup>)[0], _settings))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
                WorkerGroups_Load(sender, e);
            }
        }


        private void btnNewUser_Click(object sender, EventArgs e)
        {
            // Passing null instead of an existing group is how this form opens the dialog for a
            // new group.
            using (EditWorkerGroup f = new EditWorkerGroup(null, _settings))
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
                WorkerGroups_Load(sender, e);
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Sends no filter parameters; it refetches the full list. As the form's AcceptButton,
            // it also runs on Enter.
            WorkerGroups_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // The check uses the rows currently in the view. For example, 1001 rows prompt for
            // confirmation and 1000 do not. Any answer but Yes cancels the export.
            if (gvWorkerGroups.DataRowCount > 1000)
            {
                DialogResult result = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                if (result != DialogResult.Yes) return;
            }
            var ge = new GridExporter();
            ge.ShowPreview(this.gcWorkerGroups, this.gvWorkerGroups, this.Name);
        }

        private void gvWorkerGroups_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the row menu is replaced. Column header and other menus keep their default
            // items.
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                // Removes the built-in row items, so the delete item is the only one shown.
                menu.Items.Clear();

                int[] selectedRows = gvWorkerGroups.GetSelectedRows();
                // A selection that includes one of the groups 1, 2 and 3, which the service keeps,
                // leaves the row menu empty, so no delete item is offered for it.
                if (ContainsProtectedGroup(selectedRows)) return;

                List<WorkerGroup> selectedWorkerList = new List<WorkerGroup>();
                for (var i = 0; i < selectedRows.Length; i++)
                {
                    selectedWorkerList.Add((WorkerGroup)gvWorkerGroups.GetRow(selectedRows[i]));
                }
                // One item carries every selected group in its Tag, so a single confirmation
                // covers the whole batch.
                menu.Items.Add(CreateSubMenuDeleteWorkerGroup(selectedWorkerList));
            }

        }

        private DXMenuItem CreateSubMenuDeleteWorkerGroup(List<WorkerGroup> selWorkerGroupList)
        {
            var item = new DXMenuItem(ls.GetString("WorkerGroups_deleteWorkerGroup"), DeleteWorkerGroupItem_Click);
            item.Tag = selWorkerGroupList;
            return item;
        }

        private bool ContainsProtectedGroup(int[] rowHandles)
        {
            // GetRow yields no WorkerGroup for handles such as the filter row, and the null check
            // skips those. For example, selected ids {4, 2} return true and {4, 5} return false.
            return rowHandles.Select(h => gvWorkerGroups.GetRow(h) as WorkerGroup).Any(g => g != null && g.group_id >= 1 && g.group_id <= 3);
        }

        /// <summary>
        /// Asks once for the whole batch. The deletes run one at a time, each awaited. A failure is
        /// reported by deleteWorkerGroupAsync and the loop moves on, then the list is reloaded.
        /// </summary>
        private async void DeleteWorkerGroupItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("WorkerGroups_deleteWorkerGroupQuestion");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(args);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                List<WorkerGroup> workerGroupList = item.Tag as List<WorkerGroup>;
                this.Cursor = Cursors.AppStarting;
                foreach (WorkerGroup workerGroup in workerGroupList)
                {
                    await deleteWorkerGroupAsync(workerGroup);
                }
                WorkerGroups_Load(sender, e);
                this.Cursor = Cursors.Default;
            }
        }

        private async void gcWorkerGroups_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;

            if (grid == null || grid.FocusedView == null) return;
            // gcWorkerGroups has gvWorkerGroups as its only view, so the focused view and
            // gvWorkerGroups are the same view here.
            GridView view = grid.FocusedView as GridView;


            // KeyData includes modifiers, so only a plain Delete matches; Shift+Delete, for
            // example, does not.
            if (e.KeyData == System.Windows.Forms.Keys.Delete && view.GetSelectedRows().Length != 0)
            {
                int[] selectedRows = gvWorkerGroups.GetSelectedRows();
                // Same check as the context menu. Returning here leaves e.Handled
                // unset, so the grid still processes the Delete key itself.
                if (ContainsProtectedGroup(selectedRows)) return;
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = ls.GetString("Question");
                args.Text = ls.GetString("WorkerGroups_deleteWorkerGroupQuestion");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(args);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    List<WorkerGroup> selWorkerGroupList = new List<WorkerGroup>();
                    for (var i = 0; i < selectedRows.Length; i++)
                    {
                        selWorkerGroupList.Add((WorkerGroup)gvWorkerGroups.GetRow(selectedRows[i]));
                    }
                    foreach (WorkerGroup workerGroup in selWorkerGroupList)
                    {
                        await deleteWorkerGroupAsync(workerGroup);
                    }
                    WorkerGroups_Load(sender, e);
                }
                e.Handled = true;


            }
        }
    }
}
