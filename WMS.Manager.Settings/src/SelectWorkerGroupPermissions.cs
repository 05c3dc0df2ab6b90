/*
 * Lets a user set boolean permission flags for several worker groups at once, then sends each
 * group's permissions to the manager API. The constructor merges the groups' permission lists by
 * position into one grid list, and any Bit_value that differs between groups becomes null there. A
 * row click cycles the merged flag of that row. Save copies every non-null merged flag into each
 * group and posts the groups one by one. Captions and hidden columns are filled during
 * construction before FillGridView hands them to the grid localisation helpers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class SelectWorkerGroupPermissions : XtraForm
    {
        #region Private Variables
        /// <summary>
        /// Forms the folder part of the layout file names, giving
        /// SelectWorkerGroupPermissions\gvPermissionDelegation.xml for column setup and, through
        /// InitGrid, the gcPermissionDelegation.xml layout.
        /// </summary>
        private const string FormName = "SelectWorkerGroupPermissions";
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Holds the caller's own list, so Save writes the merged flags straight into the caller's
        /// WorkerGroup objects.
        /// </summary>
        private List<WorkerGroup> _selectedWorkerGroupList = new List<WorkerGroup>();
        /// <summary>
        /// One row per permission, index-aligned with each group's permission list; a null
        /// Bit_value marks a flag that differs between the selected groups.
        /// </summary>
        private List<WorkerGroupPermissions> _workerGroupPermissionsList = new List<WorkerGroupPermissions>();
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Filled once from the constructor; Dictionary.Add throws on a repeated key, so running
        /// SetColumnCaptions a second time would fail.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        #endregion
        #region Public Functions
        /// <summary>
        /// The order matters: ls must exist before LocaliseFormControls, and captions and hidden
        /// columns must be filled before FillGridView applies them.
        /// </summary>
        public SelectWorkerGroupPermissions(WmsSettings settings, List<WorkerGroup> selectedWorkerGroupList)
        {
            InitializeComponent();
            _settings = settings;
            _selectedWorkerGroupList = selectedWorkerGroupList;
            ls = new LocalisedString(_settings.CInfo);

            // Shared by every UpdateWorkerGroupsPermissions call.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            FillGridView();
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SelectWorkerGroupPermissions_FormTitle");

            SetHiddenColumns();
            SetColumnCaptions();
        }
        #endregion
        #region Grid
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("Column_ID"));
            columnCaptions.Add("ID_WORKER_GROUP", ls.GetString("Column_ID_WORKER_GROUP"));
            columnCaptions.Add("ID_PERMISSION_TYPE", ls.GetString("WorkerGroupPermissionsView_ID_PERMISSION_TYPE"));
            columnCaptions.Add("INT_VALUE", ls.GetString("WorkerGroupPermissionsView_INT_VALUE"));
            columnCaptions.Add("STRING_VALUE", ls.GetString("WorkerGroupPermissionsView_STRING_VALUE"));
            columnCaptions.Add("DECIMAL_VALUE", ls.GetString("WorkerGroupPermissionsView_DECIMAL_VALUE"));
            columnCaptions.Add("BIT_VALUE", ls.GetString("WorkerGroupPermissionsView_BIT_VALUE"));
        }

        /// <summary>
        /// With these hidden, permission type and bit value are the only captioned columns left
        /// visible.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_WORKER_GROUP");
            hiddenColumns.Add("INT_VALUE");
            hiddenColumns.Add("STRING_VALUE");
            hiddenColumns.Add("DECIMAL_VALUE");
        }

        private void FillGridView()
        {
            // Example: group A has flags [true, false] and group B has [true, true]; A is copied,
            // then B's second flag differs, so the merged list ends as [true, null].
            for (int j = 0; j < _selectedWorkerGroupList.Count; j++)
            {
                if (_workerGroupPermissionsList == null || _workerGroupPermissionsList.Count == 0)
                {
                    // The merged rows start as copies of the first group's permissions, so
                    // blanking a mixed flag below leaves the group's own permissions as they are.
                    _workerGroupPermissionsList.AddRange(JsonConvert.DeserializeObject<List<WorkerGroupPermissions>>(JsonConvert.SerializeObject(_selectedWorkerGroupList[j].WorkerGroupPermissions)));
                }
                else
                {
                    // Positions are compared, not permission types, so this relies on each group
                    // listing its permissions in the same order as the first group copied.
                    for (int i = 0; i < _selectedWorkerGroupList[j].WorkerGroupPermissions.Count; i++)
                    {
                        if (_selectedWorkerGroupList[j].WorkerGroupPermissions[i].Bit_value != _workerGroupPermissionsList[i].Bit_value)
                            _workerGroupPermissionsList[i].Bit_value = null;
                    }
                }
            }
            // The grid is bound to the merged list itself, so later changes to its objects appear
            // after RefreshDataSource.
            gcPermissionDelegation.DataSource = _workerGroupPermissionsList;
            gvPermissionDelegation.ClearSelection();

            string fileName = FormName + "\\" + gvPermissionDelegation.Name + ".xml";
            GridLocalisation gLocal = new GridLocalisation();
            // Applies the localised captions and hides the listed columns, keyed by this form and
            // view name.
            gLocal.RenameAndHideColumns(gvPermissionDelegation, columnCaptions, hiddenColumns, fileName);


            //GridLocalisation
            GridLocalisation gl = new GridLocalisation();
            // Runs after the captions are set, using the grid control's own layout file name.
            gl.InitGrid(gcPermissionDelegation, FormName, gcPermissionDelegation.Name + ".xml");
            gcPermissionDelegation.RefreshDataSource();
        }
        #endregion

        /// <summary>
        /// The grid is not editable, so flags change only through row clicks; a row still null here
        /// was never clicked and keeps each group's value.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < _selectedWorkerGroupList.Count; j++)
            {
                for (int i = 0; i < _selectedWorkerGroupList[j].WorkerGroupPermissions.Count; i++)
                {
                    // Only flags that are no longer mixed are copied back, into each group's own
                    // permission. A row left blank keeps each group's own value.
                    if (_workerGroupPermissionsList[i].Bit_value != null)
                        _selectedWorkerGroupList[j].WorkerGroupPermissions[i].Bit_value = _workerGroupPermissionsList[i].Bit_value;
                }
            }
            // UpdateWorkerGroupsPermissions is async void, so each call returns at its first await
            // and Close runs before any response arrives.
            foreach(var workerGroup in _selectedWorkerGroupList)
            {
                UpdateWorkerGroupsPermissions(workerGroup);
            }

            this.Close();
        }

        private async void UpdateWorkerGroupsPermissions(WorkerGroup workerGroup)
        {

            try
            {
                this.Cursor = Cursors.AppStarting;
                // Posts the whole WorkerGroup, including the permissions just updated, as JSON.
                var response = await apiService.Client.PostAsJsonAsync(string.Format("worker-group-permission/update"), workerGroup);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = await response.Content.ReadAsStringAsync();
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);

                    if (success)
                    {
                    }
                    // Each path, success, HTTP failure or exception, puts the cursor back to
                    // Default.
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // On a non-success status only the error code from the deserialised detail is
                    // shown, and the group is left as sent.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Any exception from the post or from reading the body is reported here instead of
                // escaping the async void method.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getWorkersAsync"));
            }
        }

        /// <summary>
        /// Closing without Save leaves every group untouched, because the merged rows are copies
        /// and flags are only written back in btnSave_Click.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces the numeric permission type with a localised name whose resource key is
        /// PermissionType_ followed by the matching constant name.
        /// </summary>
        private void gvPermissionDelegation_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // ToUpper makes the field name match regardless of case.
            if (e.Column.FieldName.ToUpper() == "ID_PERMISSION_TYPE")
            {
                e.Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                // Values that are null, not Int32, or match none of the listed constants keep the
                // grid's default text.
                if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.DISPLAY_SETTINGS_TAB)
                    e.DisplayText = ls.GetString("PermissionType_DISPLAY_SETTINGS_TAB");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.DISPLAY_SYSTEM_SETTINGS_TAB)
                    e.DisplayText = ls.GetString("PermissionType_DISPLAY_SYSTEM_SETTINGS_TAB");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.CHANGE_WORKER_GROUP)
                    e.DisplayText = ls.GetString("PermissionType_CHANGE_WORKER_GROUP");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL)
                    e.DisplayText = ls.GetString("PermissionType_MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM)
                    e.DisplayText = ls.GetString("PermissionType_MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.UNLOCK_ORDER_IN_ERP)
                    e.DisplayText = ls.GetString("PermissionType_UNLOCK_ORDER_IN_ERP");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.CHANGE_DUE_DATE_FOR_LOT)
                    e.DisplayText = ls.GetString("PermissionType_CHANGE_DUE_DATE_FOR_LOT");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.ASSIGN_USERS_TO_ORDER)
                    e.DisplayText = ls.GetString("PermissionType_ASSIGN_USERS_TO_ORDER");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN)
                    e.DisplayText = ls.GetString("PermissionType_CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.MAKE_CHANGES_ON_INVENTORY_SCREEN)
                    e.DisplayText = ls.GetString("PermissionType_MAKE_CHANGES_ON_INVENTORY_SCREEN");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.MAKE_CHANGES_ON_CARGO_LIST_SCREEN)
                    e.DisplayText = ls.GetString("PermissionType_MAKE_CHANGES_ON_CARGO_LIST_SCREEN");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES)
                    e.DisplayText = ls.GetString("PermissionType_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK)
                    e.DisplayText = ls.GetString("PermissionType_CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT)
                    e.DisplayText = ls.GetString("PermissionType_PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.PICKING_HEAD_CHANGE_CONFIRMED_STATUS)
                    e.DisplayText = ls.GetString("PermissionType_PICKING_HEAD_CHANGE_CONFIRMED_STATUS");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == IFC.PERMISSION_TYPE.PICKING_POSITION_CHANGE_CONFIRMED_STATUS)
                    e.DisplayText = ls.GetString("PermissionType_PICKING_POSITION_CHANGE_CONFIRMED_STATUS");
            }
        }

        /// <summary>
        /// Cycles the clicked row's merged flag: null becomes true, true becomes false, false
        /// becomes true, so a mixed flag can be settled but never made mixed again.
        /// </summary>
        private void gvPermissionDelegation_RowClick(object sender, RowClickEventArgs e)
        {
            WorkerGroupPermissions row = ((WorkerGroupPermissions)gvPermissionDelegation.GetRow(e.RowHandle));
            // The outer loop body ends with break, so only the first selected group's permission
            // count bounds the search; with no groups selected nothing changes.
            for (int i = 0; i < _selectedWorkerGroupList.Count; i++)
            {
                for (int j = 0; j < _selectedWorkerGroupList[i].WorkerGroupPermissions.Count; j++)
                {
                    // Matching on permission type finds the merged row the user clicked.
                    if (_workerGroupPermissionsList[j].Id_permission_type == row.Id_permission_type)
                    {
                        // A mixed flag is first set to true rather than toggled.
                        if (_workerGroupPermissionsList[j].Bit_value == null)
                        {
                            _workerGroupPermissionsList[j].Bit_value = true;
                            break;
                        }
                        _workerGroupPermissionsList[j].Bit_value = (_workerGroupPermissionsList[j].Bit_value == null)
                            ? null
                            : (bool?)!(bool)_workerGroupPermissionsList[j].Bit_value;
                        break;
                    }
                }
                break;
            }
            // Needed so the grid redraws the changed flag.
            gcPermissionDelegation.RefreshDataSource();
        }
    }
}
