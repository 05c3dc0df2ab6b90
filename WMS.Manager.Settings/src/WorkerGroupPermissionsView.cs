/*
 * Shows worker groups on the left and the permissions of the selected groups on the right, and
 * lets a click on a bit-value cell switch that permission for every selected group, posting each
 * changed group to the Manager API. The constructor localises captions, binds empty grids and
 * starts a fire-and-forget load of the group list. Clicking a single row binds that group's own
 * permission list; clicking with several rows selected builds a merged copy in which disagreeing
 * values become null. Grid layouts are loaded from per-grid XML files under a folder named after
 * FormName and saved back on close, and a row menu for several groups opens a separate dialog and
 * then reloads the list.
 */
using WMS.Manager.Common.SupportClasses;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using DevExpress.XtraBars.Ribbon;

namespace WMS.Manager.Settings
{
    public partial class WorkerGroupPermissionsView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Serves as the folder name for saved grid layouts and as the form's Name set in the
        /// designer, so changing it orphans previously saved layouts.
        /// </summary>
        private const string FormName = "WorkerGroupPermissionsView";

        /// <summary>
        /// Rows of gvWorkerGroups are read back through the view by row handle, so lookups stay
        /// correct when the grid is sorted or filtered.
        /// </summary>
        private List<WorkerGroup> _workerGroupList;        

        /// <summary>
        /// Built with the "/ManagerApi.svc/" base path, so requests use relative routes such as
        /// "workergroup/list".
        /// </summary>
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// May be null; every ribbon row-count update is skipped in that case.
        /// </summary>
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;

        /// <summary>
        /// Merged permission rows shown while several groups are selected. Rebuilt on each
        /// multi-row click from a JSON copy, so setting an entry to null here never touches a
        /// group's own permission objects.
        /// </summary>
        private List<WorkerGroupPermissions> _workerGroupPermissionsList = new List<WorkerGroupPermissions>();

        /// <summary>
        /// Both lists are shared by the two grids, so they mix keys from worker groups and from
        /// permission rows; a key that matches no column in a grid has no effect there.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// The order matters: ls must exist before LocaliseFormControls reads strings, and
        /// InitializeComponent must run before the labels and grids are touched. The group load is
        /// started without waiting, so the constructor returns before any data arrives.
        /// </summary>
        public WorkerGroupPermissionsView(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();

            apiService = new WMS.Manager.Common.ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();

            InitGrid();
            getWorkerGroupsAsync();
        }

        private void InitGrid()
        {
            // Empty sources give both grids a bound shape before the saved layout is applied and
            // before the server answers.
            gcWorkerGroups.DataSource = new List<WorkerGroup>();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcWorkerGroups, FormName, gcWorkerGroups.Name + ".xml");

            gcWorkerGroupPermissions.DataSource = new BindingList<WorkerGroupPermissions>();
            gridLocalisation.InitGrid(gcWorkerGroupPermissions, FormName, gcWorkerGroupPermissions.Name + ".xml");
        }

        /// <summary>
        /// async void, so callers cannot await it and any exception is handled here. On success the
        /// list replaces _workerGroupList and is rebound; on an HTTP error only the error code is
        /// shown; the cursor is reset on every path.
        /// </summary>
        private async void getWorkerGroupsAsync()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                System.Net.Http.HttpResponseMessage response = await apiService.Client.GetAsync("workergroup/list");
                if (response.IsSuccessStatusCode)
                {
                    // Reads the body synchronously through Result after the awaited request.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _workerGroupList = JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.WorkerGroup>>(responseData);
                    FillControlsWithWorkersData();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    ExceptionDeserializer ed = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail eDetail = ed.getErrorDetail(response);
                    // Only the eCode of the parsed error detail is shown to the user.
                    DevExpress.XtraEditors.XtraMessageBox.Show(eDetail.eCode);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                ExceptionDeserializer ed = new ExceptionDeserializer(ls);
                // The label passed here names the operation in the error text.
                XtraMessageBox.Show(ed.getCatchErrorDetail(ex, null, "getWorkersAsync"));
            }
        }

        /// <summary>
        /// Binds the given list itself, not a copy, so Bit_value changes made through the owning
        /// WorkerGroup show up in this grid after a refresh.
        /// </summary>
        private void FillControlsWithWorkerGroupPermissionsData(List<WorkerGroupPermissions> workerGroupPermissions)
        {
            gcWorkerGroupPermissions.DataSource = workerGroupPermissions;
            if (_mainRibbonControl != null)
                MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkerGroupPermissions);

            // Selection is cleared so a cell selected in the previously bound list does not carry
            // over to the new one.
            gvWorkerGroupPermissions.ClearSelection();
            RenameAndHideColumns(gvWorkerGroupPermissions, columnCaptions, hiddenColumns);

            GridLocalisation gridLocalisation = new GridLocalisation();
            // The saved layout is applied again after rebinding, because a new data source can
            // rebuild the columns.
            gridLocalisation.InitGrid(gcWorkerGroupPermissions, FormName, gcWorkerGroupPermissions.Name + ".xml");

            gcWorkerGroupPermissions.RefreshDataSource();
        }

        /// <summary>
        /// Binds the server list directly, so the group rows read back later through gvWorkerGroups
        /// are the same objects that get edited and posted.
        /// </summary>
        private void FillControlsWithWorkersData()
        {
            gcWorkerGroups.DataSource = _workerGroupList;

            gvWorkerGroups.ClearSelection();
            // With a backslash separator this yields
            // "WorkerGroupPermissionsView\gvWorkerGroups.xml".
            string reportLayoutPath = FormName + System.IO.Path.DirectorySeparatorChar + gvWorkerGroups.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gvWorkerGroups, columnCaptions, hiddenColumns, reportLayoutPath);

            gridLocalisation.InitGrid(gcWorkerGroups, FormName, gcWorkerGroups.Name + ".xml");

            gcWorkerGroups.RefreshDataSource();
        }

        /// <summary>
        /// Runs once from the constructor. Calling it a second time would add duplicate keys to
        /// columnCaptions, and Dictionary.Add throws on duplicates.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("WorkerGroupPermissionsView_FormTitle");
            lblSelectedWorkerGroupText.Text = ls.GetString("WorkerGroupPermissionsView_lblSelectedWorkerGroupText");
            lblSelectPermissionsForWorkerGroupText.Text = ls.GetString("WorkerGroupPermissionsView_lblSelectPermissionsForWorkerGroupText");
            SetColumnCaptions();
            SetHiddenColumns();

            string reportLayoutPath = FormName + System.IO.Path.DirectorySeparatorChar + gvWorkerGroups.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gvWorkerGroups, columnCaptions, hiddenColumns, reportLayoutPath);
            gridLocalisation.InitGrid(gvWorkerGroups, FormName, gvWorkerGroups.Name + ".xml");

            // Same path pattern as above, built for the permissions view.
            string workerOrdersReportLayoutPath = FormName + System.IO.Path.DirectorySeparatorChar + gvWorkerGroupPermissions.Name + ".xml";
            gridLocalisation.RenameAndHideColumns(gvWorkerGroupPermissions, columnCaptions, hiddenColumns, workerOrdersReportLayoutPath);
            gridLocalisation.InitGrid(gvWorkerGroupPermissions, FormName, gvWorkerGroupPermissions.Name + ".xml");
        }

        /// <summary>
        /// Keys are upper-case field names; GROUP_ID and NAME belong to worker groups, the rest to
        /// permission rows.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("GROUP_ID", ls.GetString("WorkerGroupPermissionsView_GROUP_ID"));
            columnCaptions.Add("NAME", ls.GetString("WorkerGroupPermissionsView_NAME"));

            columnCaptions.Add("ID", ls.GetString("Column_ID"));
            columnCaptions.Add("ID_WORKER_GROUP", ls.GetString("Column_ID_WORKER_GROUP"));


            columnCaptions.Add("ID_PERMISSION_TYPE", ls.GetString("WorkerGroupPermissionsView_ID_PERMISSION_TYPE"));
            columnCaptions.Add("INT_VALUE", ls.GetString("WorkerGroupPermissionsView_INT_VALUE"));
            columnCaptions.Add("STRING_VALUE", ls.GetString("WorkerGroupPermissionsView_STRING_VALUE"));
            columnCaptions.Add("DECIMAL_VALUE", ls.GetString("WorkerGroupPermissionsView_DECIMAL_VALUE"));
            columnCaptions.Add("BIT_VALUE", ls.GetString("WorkerGroupPermissionsView_BIT_VALUE"));
        }

        /// <summary>
        /// Leaves NAME, ID_PERMISSION_TYPE and BIT_VALUE as the only captioned columns that are not
        /// hidden.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("GROUP_ID");
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_WORKER_GROUP");
            hiddenColumns.Add("INT_VALUE");
            hiddenColumns.Add("STRING_VALUE");
            hiddenColumns.Add("DECIMAL_VALUE");
        }

        /// <summary>
        /// Builds the layout path as FormName, a directory separator, the view name and ".xml",
        /// then hands the captions and hidden list to GridLocalisation.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string reportLayoutPath = FormName + System.IO.Path.DirectorySeparatorChar + gridView.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, reportLayoutPath);
        }

        /// <summary>
        /// Refreshes the ribbon row count each time the form is activated, so the count follows the
        /// permissions grid of the active form.
        /// </summary>
        private void WorkerGroupPermissionsView_Activated(object sender, EventArgs e)
        {
            if (_mainRibbonControl != null)
                MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkerGroupPermissions);
        }

        /// <summary>
        /// Column filters are cleared before each save so a filter typed by the user is not stored
        /// in the layout and restored on the next open. Both files are written under the same names
        /// that InitGrid loads.
        /// </summary>
        private void WorkerGroupPermissionsView_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvWorkerGroups.ClearColumnsFilter();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(gcWorkerGroups, FormName, gcWorkerGroups.Name + ".xml");

            gvWorkerGroupPermissions.ClearColumnsFilter();
            gridLocalisation.SaveGrid(gcWorkerGroupPermissions, FormName, gcWorkerGroupPermissions.Name + ".xml");
        }

        /// <summary>
        /// Acts only on the Bit_value column and on real data rows; a negative row handle, such as
        /// the auto-filter row, is ignored.
        /// </summary>
        private void gvWorkerDocuments_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "Bit_value" && !(e.RowHandle < 0))
            {
                // Every selected group receives the new value, not just the one whose list is on
                // screen.
                int[] intArr = gvWorkerGroups.GetSelectedRows();

                // Used only for its Id_permission_type, so the match to each group's entry is by
                // permission type.
                WorkerGroupPermissions workerGroupPermissions = (WorkerGroupPermissions)gvWorkerGroupPermissions.GetFocusedRow();

                // One POST per changed group; the requests are started without waiting, so they
                // may complete in any order.
                for (int i = 0; i < intArr.Length; i++)
                {
                    WorkerGroup workerGroup = (WorkerGroup)gvWorkerGroups.GetRow(intArr[i]);
                    if (workerGroup == null || workerGroup.WorkerGroupPermissions == null)
                        continue;
                    foreach (WorkerGroupPermissions workerGroupPermission in workerGroup.WorkerGroupPermissions)
                    {
                        if (workerGroupPermission.Id_permission_type == workerGroupPermissions.Id_permission_type)
                        {
                            // A null cell is the mixed state from a multi-selection and becomes
                            // true; otherwise the shown value is inverted. Example: a cell showing
                            // true makes every selected group false.
                            if (e.CellValue == null)
                                workerGroupPermission.Bit_value = true;
                            else
                                workerGroupPermission.Bit_value = !(bool)e.CellValue;
                            // The whole group with all its permissions is sent, not just the
                            // changed entry.
                            updateWorkerGroupPermissions(workerGroup);
                            break;
                        }
                    }
                }

                // Keeps the merged list on screen in step with the groups just changed. The list
                // holds entries from the most recent multi-row click.
                if (_workerGroupPermissionsList != null && _workerGroupPermissionsList.Count > 0)
                {
                    for (int i = 0; i < intArr.Length; i++)
                    {
                        WorkerGroup workerGroup = (WorkerGroup)gvWorkerGroups.GetRow(intArr[i]);
                        if (workerGroup == null || workerGroup.WorkerGroupPermissions == null)
                            continue;
                        for (int j = 0; j < workerGroup.WorkerGroupPermissions.Count; j++)
                        {
                            if (workerGroup.WorkerGroupPermissions[j].Id_permission_type == workerGroupPermissions.Id_permission_type)
                            {
                                // j is a position in the first group's list. The merged list was
                                // copied from that list, so the same position points to the same
                                // permission.
                                if (e.CellValue == null)
                                    _workerGroupPermissionsList[j].Bit_value = true;
                                else
                                    _workerGroupPermissionsList[j].Bit_value = !(bool)e.CellValue;
                                break;
                            }
                        }
                        // The loop ends after the first selected group that has a permission
                        // list. That group's position j
                        // alone is used to index the merged list.
                        break;
                    }
                }

                // Repaints only the clicked row; the bound objects have already been changed in
                // place.
                gvWorkerGroupPermissions.RefreshRow(e.RowHandle);
            }
        }

        /// <summary>
        /// async void and fire-and-forget. A true result has no follow-up and a false result raises
        /// no message; only an HTTP error or an exception is shown.
        /// </summary>
        private async void updateWorkerGroupPermissions(WorkerGroup workerGroup)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                // The format call has no placeholders, so the route stays
                // "worker-group-permission/update"; the group goes out as the JSON body.
                System.Net.Http.HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<WorkerGroup>(string.Format("worker-group-permission/update"), workerGroup);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    Boolean success = JsonConvert.DeserializeObject<Boolean>(responseData);
                    if (success)
                    {
                    }
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    ExceptionDeserializer ed = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail eDetail = ed.getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(eDetail.eCode);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                ExceptionDeserializer ed = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(ed.getCatchErrorDetail(ex, null, "getWorkersAsync"));
            }
        }

        /// <summary>
        /// Turns the numeric permission type into a localised name, matching the field name
        /// case-insensitively. Only boxed int values from 1 to 16 are mapped; anything else keeps
        /// the grid's default text. Example: 7 shows the PermissionType_CHANGE_DUE_DATE_FOR_LOT
        /// string.
        /// </summary>
        private void gvWorkerGroupPermissions_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "ID_PERMISSION_TYPE")
            {
                // Changes the column's shared cell appearance, so every cell of the column is
                // left-aligned, not just the current one.
                DevExpress.Utils.AppearanceObject appObj = e.Column.AppearanceCell;
                appObj.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1)
                    e.DisplayText = ls.GetString("PermissionType_DISPLAY_SETTINGS_TAB");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 2)
                    e.DisplayText = ls.GetString("PermissionType_DISPLAY_SYSTEM_SETTINGS_TAB");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 3)
                    e.DisplayText = ls.GetString("PermissionType_CHANGE_WORKER_GROUP");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 4)
                    e.DisplayText = ls.GetString("PermissionType_MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 5)
                    e.DisplayText = ls.GetString("PermissionType_MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 6)
                    e.DisplayText = ls.GetString("PermissionType_UNLOCK_ORDER_IN_ERP");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 7)
                    e.DisplayText = ls.GetString("PermissionType_CHANGE_DUE_DATE_FOR_LOT");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 8)
                    e.DisplayText = ls.GetString("PermissionType_ASSIGN_USERS_TO_ORDER");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 9)
                    e.DisplayText = ls.GetString("PermissionType_CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 10)
                    e.DisplayText = ls.GetString("PermissionType_MAKE_CHANGES_ON_INVENTORY_SCREEN");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 11)
                    e.DisplayText = ls.GetString("PermissionType_MAKE_CHANGES_ON_CARGO_LIST_SCREEN");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 12)
                    e.DisplayText = ls.GetString("PermissionType_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 13)
                    e.DisplayText = ls.GetString("PermissionType_CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 14)
                    e.DisplayText = ls.GetString("PermissionType_PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 15)
                    e.DisplayText = ls.GetString("PermissionType_PICKING_HEAD_CHANGE_CONFIRMED_STATUS");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 16)
                    e.DisplayText = ls.GetString("PermissionType_PICKING_POSITION_CHANGE_CONFIRMED_STATUS");
            }
        }

        /// <summary>
        /// The branch depends on how many rows are selected when the click arrives. With none
        /// selected nothing changes, and a selected group with no permission list is skipped.
        /// </summary>
        private void gvWorkerGroups_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            int[] intArr = gvWorkerGroups.GetSelectedRows();
            if(intArr.Length == 1)
            {
                WorkerGroup selectedGroup = (WorkerGroup)gvWorkerGroups.GetRow(intArr[0]);
                if(selectedGroup != null && selectedGroup.WorkerGroupPermissions != null)
                {
                    // A single selection shows that group's live list, so bit clicks edit it
                    // directly.
                    FillControlsWithWorkerGroupPermissionsData(selectedGroup.WorkerGroupPermissions);
                }
            }
            else if(intArr.Length > 1)
            {
                // Emptied first so that the first usable group seeds the merge through the Count
                // == 0 test below.
                _workerGroupPermissionsList.Clear();
                for (int i = 0; i < intArr.Length; i++)
                {
                    WorkerGroup workerGroup = (WorkerGroup)gvWorkerGroups.GetRow(intArr[i]);
                    if (workerGroup == null || workerGroup.WorkerGroupPermissions == null)
                        continue;
                    if (_workerGroupPermissionsList == null || _workerGroupPermissionsList.Count == 0)
                    {
                        // A JSON round trip gives a deep copy, so nulling merged entries leaves
                        // the group's objects untouched.
                        string srlz = JsonConvert.SerializeObject(workerGroup.WorkerGroupPermissions);
                        _workerGroupPermissionsList.AddRange(JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.WorkerGroupPermissions>>(srlz));
                    }
                    else
                    {
                        // Entries are matched by index j, not by permission type, so this relies
                        // on every group listing its permissions in the same order as the first.
                        // Example: A [true,false] and B [true,true] merge to [true,null].
                        for (int j = 0; j < workerGroup.WorkerGroupPermissions.Count; j++)
                        {
                            if (workerGroup.WorkerGroupPermissions[j].Bit_value
                                != _workerGroupPermissionsList[j].Bit_value)
                            {
                                // Null marks a permission on which the selected groups disagree; a
                                // later bit click turns it into true for all of them.
                                _workerGroupPermissionsList[j].Bit_value = null;
                            }
                        }
                    }
                }
                // The source is set to the same list instance each time. The merged list is
                // emptied at the start of each multi-selection, so it reflects only the current
                // selection.
                gcWorkerGroupPermissions.DataSource = _workerGroupPermissionsList;
                gcWorkerGroupPermissions.RefreshDataSource();
            }
        }

        /// <summary>
        /// Only the row menu is changed: its default items are removed, and the one custom item is
        /// added only when more than one group is selected, so with a single row the menu is empty.
        /// </summary>
        private void gvWorkerGroups_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu as GridViewMenu;
                menu.Items.Clear();
                int[] intArr = gvWorkerGroups.GetSelectedRows();

                List<WorkerGroup> workerGroupList = new List<WorkerGroup>();
                for (int i = 0; i < intArr.Length; i++)
                {
                    workerGroupList.Add((WorkerGroup)gvWorkerGroups.GetRow(intArr[i]));
                }

                if (workerGroupList.Count > 1) 
                {
                    menu.Items.Add(CreateSubMenuWorkerGroupsPermissionDelegation(workerGroupList));
                }
            }
        }


        private DXMenuItem CreateSubMenuWorkerGroupsPermissionDelegation(List<WorkerGroup> workerGroupList)
        {
            // The form title is reused as the caption. The selected groups travel in Tag, so the
            // handler gets the list that was selected when the menu opened.
            DXMenuItem dXMenuItem = new DXMenuItem(ls.GetString("WorkerGroupPermissionsView_FormTitle"), new EventHandler(WorkerGroupsPermissionDelegationDialog));
            dXMenuItem.Tag = workerGroupList;
            return dXMenuItem;
        }

        /// <summary>
        /// Shows the dialog modally and then reloads every group from the server so changes saved
        /// there appear in both grids. The reload also resets the cursor set to AppStarting here
        /// once it finishes.
        /// </summary>
        private async void WorkerGroupsPermissionDelegationDialog(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            using (SelectWorkerGroupPermissions selectWorkerGroupPermissions = new SelectWorkerGroupPermissions(_settings, (List<WorkerGroup>)item.Tag))
            {
                selectWorkerGroupPermissions.StartPosition = FormStartPosition.CenterParent;
                // Places the dialog at the current mouse position on screen.
                selectWorkerGroupPermissions.Location = new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);

                selectWorkerGroupPermissions.ShowDialog();

                // The reload is started before the using block disposes the dialog and is not
                // awaited.
                getWorkerGroupsAsync();
            }
        }

    }
}
