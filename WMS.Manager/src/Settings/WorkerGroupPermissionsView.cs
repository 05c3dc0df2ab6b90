/*
 * Shows worker groups in a left grid and permission types in a right grid, and lets the user
 * switch each type's Bit_value on or off for the selected groups. When the form opens, it loads
 * the permission types first and then the groups. If a group lacks a row for a known type, those
 * rows are inserted on the server and the groups are reloaded. Selecting a group copies its values
 * onto the shared permission-type rows that the right grid shows. Clicking a Bit_value cell flips
 * the flag in memory and posts each affected group. Grid layouts are restored on open and saved
 * when the form closes.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Internal;

namespace WMS.Manager.Settings
{
    public class WorkerGroupPermissionsView : XtraForm
    {
        /// <summary>
        /// Built in the constructor after the controls exist. Every request in this form goes
        /// through its Client with a relative path.
        /// </summary>
        private ApiService apiService = null;
        private const string FormName = "WorkerGroupPermissionsView";
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Built from the settings' culture info. It supplies every caption, column title,
        /// permission name and menu text, so it must exist before LocaliseFormControls runs.
        /// </summary>
        private LocalisedString ls = null;
        /// <summary>
        /// Null until the first group load succeeds, and replaced on every reload. It is the left
        /// grid's data source, so a data-source row index from gvWorkerGroups indexes this list
        /// directly.
        /// </summary>
        private List<WorkerGroup> _workerGroupList;
        /// <summary>
        /// Holds a copy of the first selected group's permissions while several groups are
        /// selected. Later groups are compared against it position by position. It is cleared at
        /// the start of each multi-row selection and is empty after a single selection.
        /// </summary>
        private List<WorkerGroupPermissions> _workerGroupPermissionsList = new List<WorkerGroupPermissions>();
        /// <summary>
        /// After a successful type load, these objects are the rows of the right grid. Selecting a
        /// group overwrites their value fields in place instead of rebinding, so the grid keeps
        /// showing the same objects.
        /// </summary>
        private List<WorkerGroupPermissions> _permissionTypesList = new List<WorkerGroupPermissions>();
        /// <summary>
        /// Filled once by SetHiddenColumns and shared by both grids. Any name listed here is hidden
        /// in whichever grid has that column.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Upper-case column name mapped to a localised caption. Filled once and shared by both
        /// grids.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        private System.ComponentModel.IContainer components = null;
        private SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gcWorkerGroups;
        private GridView gvWorkerGroups;
        private LabelControl lblSelectedWorkerGroupText;
        private DevExpress.XtraGrid.GridControl gcWorkerGroupPermissions;
        private GridView gvWorkerGroupPermissions;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private LabelControl lblSelectPermissionsForWorkerGroupText;
        private ImageCollection navbarImageCollection;

        /// <summary>
        /// The order matters. ls must exist before LocaliseFormControls, and InitializeComponent
        /// must create the controls before anything touches them. The data load at the end is async
        /// void, so the constructor returns before any data arrives.
        /// </summary>
        public WorkerGroupPermissionsView(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, @"/ManagerApi.svc/");
            LocaliseFormControls();
            InitGrid();
            getPermissionsWorkerGroups();
        }

        /// <summary>
        /// Binds empty lists typed as the later data, so each grid has columns before its saved
        /// layout is applied. The real lists replace these once the loads finish.
        /// </summary>
        private void InitGrid()
        {
            gcWorkerGroups.DataSource = new List<WorkerGroup>();
            new Common.SupportClasses.GridLocalisation().InitGrid(gcWorkerGroups, FormName, $"{gcWorkerGroups.Name}.xml");
            gcWorkerGroupPermissions.DataSource = new System.ComponentModel.BindingList<WorkerGroupPermissions>();
            new Common.SupportClasses.GridLocalisation().InitGrid(gcWorkerGroupPermissions, FormName, $"{gcWorkerGroupPermissions.Name}.xml");
        }

        /// <summary>
        /// The types must be loaded before the groups, because CheckForNewPermissionType compares
        /// each group against _permissionTypesList. The Boolean result is not checked. If the type
        /// request fails, the groups still load, and only the types in _permissionTypesList
        /// (initially an empty list) are checked for missing rows.
        /// </summary>
        private async void getPermissionsWorkerGroups()
        {
            await getPermissionTypesAsync();
            getWorkerGroupsAsync();
        }

        /// <summary>
        /// Returns true only when the service answers with a success status. In that case the
        /// deserialized list is bound straight to the right grid, replacing the empty BindingList
        /// from InitGrid. On an error status it shows the error code, and on an exception it shows
        /// the caught error's detail. The cursor is reset on each path.
        /// </summary>
        private async Task<bool> getPermissionTypesAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync($"permission-type/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _permissionTypesList = JsonConvert.DeserializeObject<List<WorkerGroupPermissions>>(responseData);
                    gcWorkerGroupPermissions.DataSource = _permissionTypesList;
                    this.Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPermissionTypesAsync"));
            }
            return false;
        }

        /// <summary>
        /// Runs at start-up, after a successful insert of missing permissions, and after the
        /// delegation dialog closes. Each run replaces _workerGroupList and rebinds the left grid.
        /// </summary>
        private async void getWorkerGroupsAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync($"workergroup/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _workerGroupList = JsonConvert.DeserializeObject<List<WorkerGroup>>(responseData);
                    // This check runs before the grid is filled. If it posts missing rows, the
                    // fill below still uses the incomplete groups, and the reload triggered by a
                    // successful insert fills everything again.
                    CheckForNewPermissionType();
                    FillControlsWithWorkersData();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWorkersAsync"));
            }
        }

        /// <summary>
        /// Collects, for every group, a new row for each permission type the group has no row for.
        /// For example, with types 1, 2 and 3 and group 5 holding rows for 1 and 3, one row is
        /// added with type 2 and group 5. All missing rows across all groups go out in a single
        /// insert, and no request is sent when nothing is missing.
        /// </summary>
        private void CheckForNewPermissionType()
        {
            bool insertPermissionsIntoWorkerGroup = false;
            List<WorkerGroupPermissions> newWorkerGroupPermissionsList = new List<WorkerGroupPermissions>();
            for (int i = 0; i < _workerGroupList.Count; i++)
            {
                List<int> workerGroupPermissionIdList = new List<int>();
                for (int j = 0; j < _workerGroupList[i].WorkerGroupPermissions.Count; j++)
                {
                    workerGroupPermissionIdList.Add(_workerGroupList[i].WorkerGroupPermissions[j].Id_permission_type);
                }
                for (int j = 0; j < _permissionTypesList.Count; j++)
                {
                    if (!workerGroupPermissionIdList.Contains(_permissionTypesList[j].Id_permission_type))
                    {
                        WorkerGroupPermissions newWorkerGroupPermission = new WorkerGroupPermissions
                        {
                            Id_permission_type = _permissionTypesList[j].Id_permission_type,
                            Id_worker_group = (int)_workerGroupList[i].group_id
                        };
                        newWorkerGroupPermissionsList.Add(newWorkerGroupPermission);
                        insertPermissionsIntoWorkerGroup = true;
                    }

                }
            }
            if (insertPermissionsIntoWorkerGroup)
            {
                this.insertPermissionIntoWorkerGroup(newWorkerGroupPermissionsList);
            }
        }

        /// <summary>
        /// The service answers with a JSON Boolean. Only true triggers a group reload. After that
        /// reload the groups hold every type, so the check finds nothing more to insert and the
        /// insert is not repeated.
        /// </summary>
        private async void insertPermissionIntoWorkerGroup(List<WorkerGroupPermissions> insertPermission)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("worker-group-permission/insert"), insertPermission);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        this.getWorkerGroupsAsync();
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "insertPermissionIntoWorkerGroup"));
            }
        }

        /// <summary>
        /// Copies the group's value fields onto the displayed type rows by position: the i-th group
        /// permission goes onto the i-th type row. Id_permission_type on the type row is left
        /// unchanged, so the two lists must be in the same type order. For example, with 5 types
        /// and a group holding 3 rows, rows 0 to 2 take the group's values and rows 3 and 4 get
        /// Bit_value false.
        /// </summary>
        private void FillControlsWithWorkerGroupPermissionsData(List<WorkerGroupPermissions> workerGroupPermissions)
        {
            for (var i = 0; i < workerGroupPermissions.Count; i++)
            {

                _permissionTypesList[i].Id = workerGroupPermissions[i].Id;
                _permissionTypesList[i].Id_worker_group = workerGroupPermissions[i].Id_worker_group;
                _permissionTypesList[i].Int_value = workerGroupPermissions[i].Int_value;
                _permissionTypesList[i].String_value = workerGroupPermissions[i].String_value;
                _permissionTypesList[i].Decimal_value = workerGroupPermissions[i].Decimal_value;
                _permissionTypesList[i].Bit_value = workerGroupPermissions[i].Bit_value;
            }

            for (var i = workerGroupPermissions.Count; i < _permissionTypesList.Count; i++)
            {
                _permissionTypesList[i].Bit_value = false;
            }

            // The ribbon row count is shown only when the caller passed a ribbon.
            if (_mainRibbonControl != null) MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkerGroupPermissions);
            gvWorkerGroupPermissions.ClearSelection();
            RenameAndHideColumns(gvWorkerGroupPermissions, columnCaptions, hiddenColumns);
            new Common.SupportClasses.GridLocalisation().InitGrid(gcWorkerGroupPermissions, FormName, $"{gcWorkerGroupPermissions.Name}.xml");
            // The data source is a plain List that raises no change notifications, so the in-place
            // edits above appear only after this refresh.
            gcWorkerGroupPermissions.RefreshDataSource();
        }

        /// <summary>
        /// Rebinds the freshly loaded groups, then focuses and selects the first row. It then calls
        /// the row-click handler directly so the right grid shows that group's permissions without
        /// a user click.
        /// </summary>
        private void FillControlsWithWorkersData()
        {
            gcWorkerGroups.DataSource = _workerGroupList;
            gvWorkerGroups.ClearSelection(); ;
            string layoutFilePath = $"{FormName}\\{gvWorkerGroups.Name}.xml";
            new GridLocalisation().RenameAndHideColumns(gvWorkerGroups, columnCaptions, hiddenColumns, layoutFilePath);
            new GridLocalisation().InitGrid(gcWorkerGroups, FormName, $"{gcWorkerGroups.Name}.xml");
            gcWorkerGroups.RefreshDataSource();
            gvWorkerGroups.FocusedRowHandle = 0;
            gvWorkerGroups.SelectRow(0);
            // The mouse arguments only exist to build RowClickEventArgs. The handler reads the
            // grid selection and ignores both arguments.
            DXMouseEventArgs e = new DXMouseEventArgs(MouseButtons.None, 0,0,0, 0);
            gvWorkerGroups_RowClick(null, new RowClickEventArgs(e, gvWorkerGroups.FocusedRowHandle));
        }

        /// <summary>
        /// Must run only once. SetColumnCaptions uses Dictionary.Add, which throws on a repeated
        /// key, and SetHiddenColumns would add duplicate names. The label and form texts set by the
        /// designer are overwritten here.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("WorkerGroupPermissionsView_FormTitle");
            lblSelectedWorkerGroupText.Text = ls.GetString("WorkerGroupPermissionsView_lblSelectedWorkerGroupText");
            lblSelectPermissionsForWorkerGroupText.Text = ls.GetString("WorkerGroupPermissionsView_lblSelectPermissionsForWorkerGroupText");
            SetColumnCaptions();
            SetHiddenColumns();
            string layoutFilePath = $"{FormName}\\{gvWorkerGroups.Name}.xml";
            new GridLocalisation().RenameAndHideColumns(gvWorkerGroups, columnCaptions, hiddenColumns, layoutFilePath);
            new GridLocalisation().InitGrid(gvWorkerGroups, FormName, $"{gvWorkerGroups.Name}.xml");
            layoutFilePath = $"{FormName}\\{gvWorkerGroupPermissions.Name}.xml";
            new GridLocalisation().RenameAndHideColumns(gvWorkerGroupPermissions, columnCaptions, hiddenColumns, layoutFilePath);
            new GridLocalisation().InitGrid(gvWorkerGroupPermissions, FormName, $"{gvWorkerGroupPermissions.Name}.xml");
        }

        /// <summary>
        /// The keys are upper-case column names. GROUP_ID and NAME match the group grid, and the
        /// rest match the permission grid, because the same dictionary is given to both.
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
        /// Left visible are NAME in the group grid, and ID_PERMISSION_TYPE and BIT_VALUE in the
        /// permission grid. The permission grid therefore shows only the type name and its flag.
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
        /// Builds the layout path as the form name, a backslash and the view name plus ".xml". The
        /// same path is also built inline in the other methods.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string layoutFilePath = $"{FormName}\\{gridView.Name}.xml";
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, layoutFilePath);
        }

        /// <summary>
        /// Shows this form's permission row count on the ribbon passed in by the caller whenever
        /// the form becomes active. Nothing happens when no ribbon was given.
        /// </summary>
        private void WorkerGroupPermissionsView_Activated(object sender, EventArgs e)
        {
            if (_mainRibbonControl != null) MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvWorkerGroupPermissions);
        }

        /// <summary>
        /// Filters are cleared before saving so that an auto-filter typed this session is not
        /// stored in the layout restored next time.
        /// </summary>
        private void WorkerGroupPermissionsView_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvWorkerGroups.ClearColumnsFilter();
            new Common.SupportClasses.GridLocalisation().SaveGrid(gcWorkerGroups, FormName, $"{gcWorkerGroups.Name}.xml");
            gvWorkerGroupPermissions.ClearColumnsFilter();
            new Common.SupportClasses.GridLocalisation().SaveGrid(gcWorkerGroupPermissions, FormName, $"{gcWorkerGroupPermissions.Name}.xml");
        }

        /// <summary>
        /// Handles cell clicks in the permission grid; the designer wires it to that grid. It acts
        /// only on the Bit_value column of data rows, which excludes the auto-filter row with its
        /// negative handle. For each selected group it finds the permission with the clicked row's
        /// type, sets its flag to the opposite of the shown value, or to true when the cell shows
        /// null, and posts that group. The same value is then written into the snapshot and into
        /// the displayed row.
        /// </summary>
        private void gvWorkerDocuments_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "Bit_value" && e.RowHandle >= 0)
            {
                bool workerGroupPermissionNull = false;
                int workerPermissionNullWorkerGroupIndex = -1;
                int[] selectedRows = gvWorkerGroups.GetSelectedRows();
                for (var k = 0; k < selectedRows.Length; k++)
                    selectedRows[k] = gvWorkerGroups.GetDataSourceRowIndex(selectedRows[k]);
                WorkerGroupPermissions workerGroupPermission =  (WorkerGroupPermissions)gvWorkerGroupPermissions.GetFocusedRow();
                for (var i = 0; i < selectedRows.Length; i++)
                {
                    for (var j = 0; j < _workerGroupList[selectedRows[i]].WorkerGroupPermissions.Count; j++)
                    {
                        if (_workerGroupList[selectedRows[i]].WorkerGroupPermissions[j].Id_permission_type== workerGroupPermission.Id_permission_type)
                        {
                            workerPermissionNullWorkerGroupIndex = j;
                            // A null cell value is the mixed state set during multi-selection. For
                            // example, with one group true and one false, the cell shows null and
                            // a click makes both true.
                            if (e.CellValue == null)
                            {
                                workerGroupPermissionNull = true;
                                _workerGroupList[selectedRows[i]].WorkerGroupPermissions[j].Bit_value = true;
                            }
                            else
                            {
                                _workerGroupList[selectedRows[i]].WorkerGroupPermissions[j].Bit_value = !(bool)e.CellValue;
                            }
                            // One update request per selected group, each started without waiting,
                            // so the requests may finish in any order.
                            updateWorkerGroupPermissions(_workerGroupList[selectedRows[i]]);
                            break;
                        }
                    }
                }
                
                // The snapshot is only filled during a multi-selection. The outer loop ends after
                // its first pass, so only the first selected group, whose rows the snapshot
                // copied, is used to find the position to update.
                if (_workerGroupPermissionsList != null && _workerGroupPermissionsList.Count > 0)
                {
                    for (int i = 0; i < selectedRows.Length; i++)
                    {
                        for (var j = 0; j < _workerGroupList[selectedRows[i]].WorkerGroupPermissions.Count; j++)
                        {
                            if (_workerGroupList[selectedRows[i]].WorkerGroupPermissions[j].Id_permission_type == workerGroupPermission.Id_permission_type)
                            {
                                if (e.CellValue == null)
                                {
                                    _workerGroupPermissionsList[j].Bit_value = true;
                                }
                                else
                                {
                                    _workerGroupPermissionsList[j].Bit_value = !(bool)e.CellValue;
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
                // The displayed row is picked by the position found in the last matching group,
                // which again relies on groups and the type list sharing the same order.
                if (workerGroupPermissionNull)
                    _permissionTypesList[workerPermissionNullWorkerGroupIndex].Bit_value = true;
                else
                    _permissionTypesList[workerPermissionNullWorkerGroupIndex].Bit_value = !(bool)e.CellValue; ;
                // The bound list raises no change events, so the clicked row is redrawn
                // explicitly.
                gvWorkerGroupPermissions.RefreshRow(e.RowHandle);
            }
        }

        /// <summary>
        /// Posts the whole group object, including its permission list. The Boolean the service
        /// returns is read but changes nothing, and errors and exceptions are shown as in the other
        /// requests.
        /// </summary>
        private async void updateWorkerGroupPermissions(WorkerGroup workerGroup)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("worker-group-permission/update"), workerGroup);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var success = JsonConvert.DeserializeObject<bool>(responseData);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWorkersAsync"));
            }
        }

        /// <summary>
        /// Replaces the numeric permission type id with a localised name. Each id matches at most
        /// one branch, so the order of the checks does not matter. A non-int value or an unlisted
        /// id keeps its default text. The column is also forced to left alignment.
        /// </summary>
        private void gvWorkerGroupPermissions_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "ID_PERMISSION_TYPE")
            {
                e.Column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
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
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 17)
                    e.DisplayText = ls.GetString("PermissionType_CHANGE_SERIAL_LOT");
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
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 18)
                    e.DisplayText = ls.GetString("PermissionType_CHANGE_WAITING_DOCUMENTS");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 19)
                    e.DisplayText = ls.GetString("PermissionType_CHANGE_LOCATION_STATUS");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 20)
                    e.DisplayText = ls.GetString("PermissionType_ALLOW_USERS_TO_BE_ADDED_AS_DELIVERY_MAN_TO_ROUTE");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 21)
                    e.DisplayText = ls.GetString("PermissionType_ALLOW_CHANGE_ORDER_DELIVERY");
            }


        }

        /// <summary>
        /// With one row selected, that group's values are shown. With several selected, the first
        /// group is copied through a JSON round trip so that later edits to the group objects leave
        /// the snapshot unchanged. Each later group is then compared with it by position, and any
        /// difference sets that row's flag to null. For example, groups A (true, false) and B
        /// (true, true) leave row 0 true and row 1 null. With no selection, nothing changes.
        /// </summary>
        private void gvWorkerGroups_RowClick(object sender, RowClickEventArgs e)
        {
            int[] selectedRows = gvWorkerGroups.GetSelectedRows();
            for (var k = 0; k < selectedRows.Length; k++)
                selectedRows[k] = gvWorkerGroups.GetDataSourceRowIndex(selectedRows[k]);

            if (selectedRows.Length == 1)
            {
                // Guards against an empty list and a group without a permission list. In either
                // case the right grid keeps its previous values.
                if (_workerGroupList.Count>0 && _workerGroupList[selectedRows[0]] != null && _workerGroupList[selectedRows[0]].WorkerGroupPermissions != null)
                {
                    FillControlsWithWorkerGroupPermissionsData(_workerGroupList[selectedRows[0]].WorkerGroupPermissions); 
                }
            }
            else if (selectedRows.Length > 1)
            {
                _workerGroupPermissionsList.Clear();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    // True only until the first group has been copied. If that group has no
                    // permissions, the next group becomes the reference instead.
                    if (_workerGroupPermissionsList == null || _workerGroupPermissionsList.Count == 0)
                    {
                        string serializedObject = JsonConvert.SerializeObject(_workerGroupList[selectedRows[i]].WorkerGroupPermissions);
                        _workerGroupPermissionsList.AddRange(JsonConvert.DeserializeObject<List<WorkerGroupPermissions>>(serializedObject));
                        FillControlsWithWorkerGroupPermissionsData(_workerGroupList[selectedRows[i]].WorkerGroupPermissions);
                    }
                    else
                    {
                        for (int j = 0; j < _workerGroupList[selectedRows[i]].WorkerGroupPermissions.Count; j++)
                        {
                            if (_workerGroupList[selectedRows[i]].WorkerGroupPermissions[j].Bit_value != _workerGroupPermissionsList[j].Bit_value)
                            {
                                _permissionTypesList[j].Bit_value = null; ;
                            }
                        }
                    }
                }
                // The values were changed in place, so the bound list has to be refreshed to show
                // them.
                gcWorkerGroupPermissions.RefreshDataSource();
            }
        }

        /// <summary>
        /// Replaces the default row menu items of the group grid: with several groups selected, by
        /// the permission delegation for them.
        /// </summary>
        private void gvWorkerGroups_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only row menus are changed. The default items are removed, so a single selected row
            // gets an empty menu.
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu gridViewMenu = e.Menu;
                gridViewMenu.Items.Clear();
                int[] selectedRows = gvWorkerGroups.GetSelectedRows();
                List<WorkerGroup> workerGroup = new List<WorkerGroup>();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    // GetRow takes a row handle and returns the bound object, so no data-source
                    // index conversion is needed here.
                    workerGroup.Add((WorkerGroup)gvWorkerGroups.GetRow(selectedRows[i]));
                }
                if (workerGroup.Count > 1)
                    gridViewMenu.Items.Add(CreateSubMenuWorkerGroupsPermissionDelegation(workerGroup));
            }
        }

        /// <summary>
        /// The caption reuses the form title. The selected groups travel in Tag, and the click
        /// handler reads them from there.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuWorkerGroupsPermissionDelegation(List<WorkerGroup>  workerGroupList)
        {
            DevExpress.Utils.Menu.DXMenuItem subMenuAllUserWorkers = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("WorkerGroupPermissionsView_FormTitle"), WorkerGroupsPermissionDelegationDialog);
            subMenuAllUserWorkers.Tag = workerGroupList;
            return subMenuAllUserWorkers;
        }

        /// <summary>
        /// Opens the multi-group dialog modally with the groups taken from the menu item's Tag.
        /// When it closes, the groups are reloaded whatever the dialog result, so changes made
        /// there appear in both grids. The busy cursor set here stays until that reload resets it.
        /// </summary>
        private async void WorkerGroupsPermissionDelegationDialog(object sender, EventArgs e)
        {
            var item = sender as DevExpress.Utils.Menu.DXMenuItem;
            this.Cursor = Cursors.AppStarting;
            using (SelectWorkerGroupPermissions selectWorkerGroupPermissions = new SelectWorkerGroupPermissions(_settings, (List<WorkerGroup>)item.Tag))
            {
                selectWorkerGroupPermissions.StartPosition = FormStartPosition.CenterParent;
                selectWorkerGroupPermissions.Location = new Point(Cursor.Position.X,Cursor.Position.Y);
                selectWorkerGroupPermissions.ShowDialog();
                getWorkerGroupsAsync();
            }
        }

        /// <summary>
        /// The components container owns the image collection created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two-pane layout and wires the event handlers. Both grids are read-only and
        /// allow multi-cell selection. Bit_value therefore changes only through the cell-click
        /// handler, and several groups can be selected for the multi-group comparison and the
        /// delegation menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkerGroupPermissionsView));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcWorkerGroups = new DevExpress.XtraGrid.GridControl();
            this.gvWorkerGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblSelectedWorkerGroupText = new DevExpress.XtraEditors.LabelControl();
            this.gcWorkerGroupPermissions = new DevExpress.XtraGrid.GridControl();
            this.gvWorkerGroupPermissions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblSelectPermissionsForWorkerGroupText = new DevExpress.XtraEditors.LabelControl();
            this.navbarImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerGroupPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerGroupPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.gcWorkerGroups);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.gcWorkerGroupPermissions);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(871, 435);
            this.splitContainerControl1.SplitterPosition = 306;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gcWorkerGroups
            // 
            this.gcWorkerGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkerGroups.Location = new System.Drawing.Point(0, 51);
            this.gcWorkerGroups.MainView = this.gvWorkerGroups;
            this.gcWorkerGroups.Name = "gcWorkerGroups";
            this.gcWorkerGroups.Size = new System.Drawing.Size(306, 384);
            this.gcWorkerGroups.TabIndex = 2;
            this.gcWorkerGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWorkerGroups});
            // 
            // gvWorkerGroups
            // 
            this.gvWorkerGroups.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvWorkerGroups.GridControl = this.gcWorkerGroups;
            this.gvWorkerGroups.Name = "gvWorkerGroups";
            this.gvWorkerGroups.OptionsBehavior.Editable = false;
            this.gvWorkerGroups.OptionsBehavior.ReadOnly = true;
            this.gvWorkerGroups.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvWorkerGroups.OptionsDetail.EnableMasterViewMode = false;
            this.gvWorkerGroups.OptionsSelection.MultiSelect = true;
            this.gvWorkerGroups.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvWorkerGroups.OptionsView.ShowAutoFilterRow = true;
            this.gvWorkerGroups.OptionsView.ShowGroupPanel = false;
            this.gvWorkerGroups.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvWorkerGroups_RowClick);
            this.gvWorkerGroups.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvWorkerGroups_PopupMenuShowing);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblSelectedWorkerGroupText);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl1.Size = new System.Drawing.Size(306, 51);
            this.panelControl1.TabIndex = 1;
            // 
            // lblSelectedWorkerGroupText
            // 
            this.lblSelectedWorkerGroupText.Appearance.Options.UseTextOptions = true;
            this.lblSelectedWorkerGroupText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblSelectedWorkerGroupText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSelectedWorkerGroupText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedWorkerGroupText.Location = new System.Drawing.Point(12, 12);
            this.lblSelectedWorkerGroupText.Name = "lblSelectedWorkerGroupText";
            this.lblSelectedWorkerGroupText.Size = new System.Drawing.Size(282, 27);
            this.lblSelectedWorkerGroupText.TabIndex = 0;
            this.lblSelectedWorkerGroupText.Text = "Izberite skupino uporabnikov, ki jo želite urediti";
            // 
            // gcWorkerGroupPermissions
            // 
            this.gcWorkerGroupPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkerGroupPermissions.Location = new System.Drawing.Point(0, 51);
            this.gcWorkerGroupPermissions.MainView = this.gvWorkerGroupPermissions;
            this.gcWorkerGroupPermissions.Name = "gcWorkerGroupPermissions";
            this.gcWorkerGroupPermissions.Size = new System.Drawing.Size(555, 384);
            this.gcWorkerGroupPermissions.TabIndex = 0;
            this.gcWorkerGroupPermissions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWorkerGroupPermissions});
            // 
            // gvWorkerGroupPermissions
            // 
            this.gvWorkerGroupPermissions.GridControl = this.gcWorkerGroupPermissions;
            this.gvWorkerGroupPermissions.Name = "gvWorkerGroupPermissions";
            this.gvWorkerGroupPermissions.OptionsBehavior.Editable = false;
            this.gvWorkerGroupPermissions.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvWorkerGroupPermissions.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvWorkerGroupPermissions.OptionsSelection.MultiSelect = true;
            this.gvWorkerGroupPermissions.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvWorkerGroupPermissions.OptionsView.ShowAutoFilterRow = true;
            this.gvWorkerGroupPermissions.OptionsView.ShowGroupPanel = false;
            this.gvWorkerGroupPermissions.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvWorkerDocuments_RowCellClick);
            this.gvWorkerGroupPermissions.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvWorkerGroupPermissions_CustomColumnDisplayText);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblSelectPermissionsForWorkerGroupText);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl2.Size = new System.Drawing.Size(555, 51);
            this.panelControl2.TabIndex = 2;
            // 
            // lblSelectPermissionsForWorkerGroupText
            // 
            this.lblSelectPermissionsForWorkerGroupText.Appearance.Options.UseTextOptions = true;
            this.lblSelectPermissionsForWorkerGroupText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSelectPermissionsForWorkerGroupText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblSelectPermissionsForWorkerGroupText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSelectPermissionsForWorkerGroupText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectPermissionsForWorkerGroupText.Location = new System.Drawing.Point(12, 12);
            this.lblSelectPermissionsForWorkerGroupText.Name = "lblSelectPermissionsForWorkerGroupText";
            this.lblSelectPermissionsForWorkerGroupText.Size = new System.Drawing.Size(531, 27);
            this.lblSelectPermissionsForWorkerGroupText.TabIndex = 0;
            this.lblSelectPermissionsForWorkerGroupText.Text = "V spodnjem seznamu označite dovoljenja, ki jih želite dodeliti izbrani skupini";
            // 
            // navbarImageCollection
            // 
            this.navbarImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("navbarImageCollection.ImageStream")));
            this.navbarImageCollection.Images.SetKeyName(0, "cancel_16x16.png");
            this.navbarImageCollection.Images.SetKeyName(1, "apply_16x16.png");
            // 
            // WorkerGroupPermissionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 435);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = FormName;
            this.Text = "BindWorkerDocument";
            this.Activated += new System.EventHandler(this.WorkerGroupPermissionsView_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkerGroupPermissionsView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkerGroupPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkerGroupPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navbarImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
