/*
 * Shows the inventory event log in a grid and lets the user narrow it with a filter panel. The
 * constructor localises the controls, fills the filter combos with defaults (today's date range,
 * 1000 rows, all event types), sets up the grid and then runs a first search.
 * ParseFilterQueryForUrl turns the panel's current values into a query string, and getInventoryLog
 * sends it to the "inventory-log/search" endpoint and binds the returned list to the grid. The
 * filter button repeats that search. gvInventoryLog_CustomColumnDisplayText turns event type
 * numbers back into the same localised names the event type combo uses. Closing the form saves the
 * grid layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using System.Net.Http;
using Newtonsoft.Json;
using DevExpress.XtraBars.Ribbon;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class InventoryLog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key under which GridLocalisation loads and saves this form's grid layout, in InitGrid
        /// and on closing.
        /// </summary>
        private const string FormName = "InventoryLog";
        /// <summary>
        /// Field name of the grid column that gets the "g" date/time display format after each
        /// load.
        /// </summary>
        private const string _orderFieldName = "Event_datetime";
        ApiService apiService = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Localised text source built from the settings' culture; every caption, combo entry and
        /// event type name on the form comes from it.
        /// </summary>
        LocalisedString ls = null;

        /// <summary>
        /// Field names hidden in the grid, filled once by SetHiddenColumns and reapplied after
        /// every load.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps grid field names to localised captions; filled once by SetColumnCaptions, since a
        /// second Add of the same key would throw.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Most recent search result. It stays null until the first successful response and then
        /// becomes the grid's data source.
        /// </summary>
        List<ResponseInventoryLog> _responseInventoryLogList = null;

        /// <summary>
        /// The steps run in a fixed order. ls must exist before LocaliseFormControls and the combo
        /// fillers read it, and InitializeComponent must create the controls before anything
        /// touches them. FillControls has to set the dates and combo defaults before
        /// ParseFilterQueryForUrl builds the first query.
        /// </summary>
        public InventoryLog(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            // Client for the manager service; getInventoryLog appends "inventory-log/search" plus
            // the query string to this base path.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            FillControls();
            InitGrid();
            getInventoryLog(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Sets dateCreatedPicker to today at 00:00:00 and dateToPicker to today at 23:59:59, so
        /// the default range covers the whole current day. The local names are swapped relative to
        /// those values, but the assignments go by the values.
        /// </summary>
        private void SetTime()
        {
            DateTime now = DateTime.Now;

            DateTime startOfDay = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            DateTime endOfDay = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);

            dateToPicker.DateTime = startOfDay;
            dateCreatedPicker.DateTime = endOfDay;
        }

        private void FillControls()
        {
            SetTime();
            FillEventTypes();
            FillNumberOfRows();
        }

        /// <summary>
        /// Row limit choices. The "show all" entry is kept last, because ParseFilterQueryForUrl
        /// treats the last index as "no limit".
        /// </summary>
        private void FillNumberOfRows()
        {
            ComboBoxItemCollection items = cbShowNumberOfRows.Properties.Items;
            items.BeginUpdate();
            try
            {
                items.Add("1000");
                items.Add("5000");
                items.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                items.EndUpdate();
            }
            // Defaults to the first entry, so the first search asks for 1000 rows.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        /// <summary>
        /// Index 0 is "show all" and is skipped by the SelectedIndex &gt; 0 check in
        /// ParseFilterQueryForUrl. The other entries are matched back to enum values by their
        /// localised text, so these keys must stay the same as the ones used there and in the
        /// display text handler.
        /// </summary>
        private void FillEventTypes()
        {
            ComboBoxItemCollection items = cbEventType.Properties.Items;
            items.BeginUpdate();
            try
            {
                items.Add(ls.GetString("FilterData_ShowAll"));
                items.Add(ls.GetString("EventType_INVENTORY_CREATE_DOCUMENT"));
                items.Add(ls.GetString("EventType_INVENTORY_LOCK_DOCUMENT"));
                items.Add(ls.GetString("EventType_INVENTORY_UNLOCK_DOCUMENT"));
                items.Add(ls.GetString("EventType_INVENTORY_SEND_TO_ERP"));
                items.Add(ls.GetString("EventType_INVENTORY_TRANSFER_INVENTORY_TO_STOCK"));
                items.Add(ls.GetString("EventType_INVENTORY_START_NEXT_CYCLE"));
                items.Add(ls.GetString("EventType_INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT"));
                items.Add(ls.GetString("EventType_INVENTORY_MERGE_INVENTORIES"));
                items.Add(ls.GetString("EventType_INVENTORY_UNMERGE_INVENTORIES"));
                items.Add(ls.GetString("EventType_INVENTORY_SET_DEFAULT_LOCATION"));
                items.Add(ls.GetString("EventType_INVENTORY_ERP_ERROR"));
                items.Add(ls.GetString("EventType_INVENTORY_UPDATE_INVENTORY_HEAD"));
            }
            finally
            {
                items.EndUpdate();
            }
            cbEventType.SelectedIndex = 0;
        }

        /// <summary>
        /// Binds an empty list first, so the grid has a data source before GridLocalisation
        /// restores the saved layout and before the first search returns.
        /// </summary>
        private void InitGrid()
        {
            gcInventoryLog.DataSource = new List<ResponseInventoryLog>();
            GridLocalisation gridStyle = new GridLocalisation();
            gridStyle.InitGrid(gcInventoryLog, FormName, gcInventoryLog.Name + ".xml" );
        }

        /// <summary>
        /// Sets every visible caption from localised resources, overwriting the fixed texts set in
        /// the designer.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("InventoryLog_FormTitle");

            btnFilterInventoryLog.Text = ls.GetString("Button_btnFilter");
            btnFilterClear.Text = ls.GetString("Button_btnClear");
            btnExportView.Text = ls.GetString("Button_btnExport");

            lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");
            lblDateCreated.Text = ls.GetString("ViewSystemEventLog_lblDateCreated");
            lblDateTo.Text = ls.GetString("ViewSystemEventLog_lblDateTo");
            lblSearch.Text = ls.GetString("ViewSystemEventLog_lblSearch");
            lblWmsNumber.Text = ls.GetString("ViewSystemEventLog_lblWmsNumber");
            lblEventType.Text = ls.GetString("ViewSystemEventLog_lblEventType");

            groupFilterTransferLogs.Caption = ls.GetString("TransferLog_groupFilterTransferLogs");

            SetColumnCaptions();
            SetHiddenColumns();
            // Layout path passed for column renaming here uses the "TransferLog" folder. The call
            // made after each load in getInventoryLog uses "InventoryLog".
            string xmlFilePath = "TransferLog\\" + gvInventoryLog.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gvInventoryLog, columnCaptions, hiddenColumns, xmlFilePath);
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("Column_ID"));
            columnCaptions.Add("ID_INVENTORY_HEAD", ls.GetString("Column_ID_INVENTORY_HEAD"));
            columnCaptions.Add("WMS_HEAD_NUMBER", ls.GetString("Column_WMS_HEAD_NUMBER"));
            columnCaptions.Add("EVENT_DATETIME", ls.GetString("Column_EVENT_DATETIME"));
            columnCaptions.Add("ID_WORKER", ls.GetString("Column_ID_WORKER"));
            columnCaptions.Add("WORKER_NAME", ls.GetString("Column_WORKER_NAME"));
            columnCaptions.Add("MESSAGE", ls.GetString("Column_MESSAGE"));
            columnCaptions.Add("ID_EVENT_TYPE", ls.GetString("Column_ID_EVENT_TYPE"));
        }

        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_WORKER");
            hiddenColumns.Add("ID_INVENTORY_HEAD");
        }


        /// <summary>
        /// The method is async void, so callers do not wait for it. The cursor and loading panel
        /// show that a request is running, and every branch below, the exception branch included,
        /// resets both.
        /// </summary>
        private async void getInventoryLog(string parametersUrl)
        {
            Cursor = Cursors.AppStarting;
            gvInventoryLog.ShowLoadingPanel();

            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("inventory-log/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    // Reads the body synchronously with .Result, and deserializes it as a JSON
                    // array of ResponseInventoryLog.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponseInventoryLog> responseEventLogList = JsonConvert.DeserializeObject<List<ResponseInventoryLog>>(responseData);

                    // A null deserialization result, such as a "null" body, is replaced by an
                    // empty list so the grid always gets a list.
                    if (responseEventLogList != null)
                    {
                        _responseInventoryLogList = responseEventLogList;
                    }
                    else
                    {
                        _responseInventoryLogList = new List<ResponseInventoryLog>();
                    }

                    gcInventoryLog.DataSource = _responseInventoryLogList;

                    // Clears any sort the user applied, then updates the ribbon's row count from
                    // the new rows.
                    gvInventoryLog.ClearSorting();
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvInventoryLog);
                    string xmlFilePath = "InventoryLog\\" + gvInventoryLog.Name + ".xml";
                    // Captions and hidden columns are reapplied after every load, once the new
                    // data source is bound.
                    new GridLocalisation().RenameAndHideColumns(gvInventoryLog, columnCaptions, hiddenColumns, xmlFilePath);
                    // "g" is the general short date plus short time pattern of the current
                    // culture, for example 05.03.2024 14:07 in a Slovenian locale.
                    gvInventoryLog.Columns[_orderFieldName].DisplayFormat.FormatString = "g";

                    // Scrolls back to the first row, so a new result is not shown from the old
                    // scroll position.
                    gvInventoryLog.TopRowIndex = 0;
                    Cursor = Cursors.Default;
                    gvInventoryLog.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status the error detail is parsed from the response, and
                    // only its eCode is shown; the grid keeps its previous rows.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvInventoryLog.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvInventoryLog.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getInventoryLog"));
            }
        }

        /// <summary>
        /// Builds the query from the filter panel. Each key already ends in "=", and
        /// UriFriendly.getParameterString turns the dictionary into the string that is appended to
        /// the endpoint path. Unset filters are left out, and the service receives no value for
        /// them.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {

            // Both dates are sent in a fixed, culture-independent format. For example, 5 March
            // 2024 at midnight becomes "2024-03-05 00:00:00".
            string dateFormat = "yyyy-MM-dd HH:mm:ss";
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            if (dateCreatedPicker.EditValue != null)
                parameters.Add("fromDt=", ((DateTime)dateCreatedPicker.EditValue).ToString(dateFormat));
            if (dateToPicker.EditValue != null)
                parameters.Add("toDt=", ((DateTime)dateToPicker.EditValue).ToString(dateFormat));

            if (searchTextEdit.Text != null && searchTextEdit.Text != "")
                parameters.Add("search=", searchTextEdit.Text.ToString());

            // A row limit is sent only when neither the last entry nor the "show all" text is
            // selected. For example, index 1 sends rowCount=5000, while index 2 ("show all") sends
            // nothing.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1
                && !cbShowNumberOfRows.SelectedItem.ToString().Equals(ls.GetString("FilterData_ShowAll")))
                parameters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            // Index 0 ("show all") adds no event type. For other entries, the selected text is
            // compared with each localised name in turn, and the first match supplies the enum's
            // integer value. A name that matches none of them adds nothing.
            if (cbEventType.SelectedIndex > 0)
            {
                if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_CREATE_DOCUMENT")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.CREATE_DOCUMENT).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_LOCK_DOCUMENT")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.LOCK_DOCUMENT).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_UNLOCK_DOCUMENT")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.UNLOCK_DOCUMENT).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_SEND_TO_ERP")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.SEND_TO_ERP).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_TRANSFER_INVENTORY_TO_STOCK")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.TRANSFER_INVENTORY_TO_STOCK).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_START_NEXT_CYCLE")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.START_NEXT_CYCLE).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.START_NEXT_TIME_SEND_AS_NEW_DOCUMENT).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_MERGE_INVENTORIES")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.MERGE_INVENTORIES).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_UNMERGE_INVENTORIES")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.UNMERGE_INVENTORIES).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_SET_DEFAULT_LOCATION")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.SET_DEFAULT_LOCATION).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_ERP_ERROR")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.ERP_ERROR).ToString());
                else if (cbEventType.SelectedItem.ToString().Equals(ls.GetString("EventType_INVENTORY_UPDATE_INVENTORY_HEAD")))
                    parameters.Add("evenType=", ((int)EInventoryLogEventType.UPDATE_INVENTORY_HEAD).ToString());
            }

            // Uses the WMS number text exactly as typed, with no trimming.
            if (!string.IsNullOrEmpty(teWmsNumber.Text))
                parameters.Add("wmsNumber=", teWmsNumber.Text);

            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// The form's AcceptButton, so pressing Enter also runs the search with the current filter
        /// values.
        /// </summary>
        private void btnFilterInventoryLog_Click(object sender, EventArgs e)
        {
            getInventoryLog(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Only the search text and the date range are reset, back to today. The grid does not
        /// reload until the filter button is pressed.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(searchTextEdit);
            SetTime();
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // More than 1000 rows in the view triggers a question first. Only Yes goes on to the
            // preview; No and Cancel both return.
            if (gvInventoryLog.DataRowCount > 1000)
            {
                DialogResult result = XtraMessageBox.Show(
                    ls.GetString("TooManyRowsToPrint"),
                    ls.GetString("Question"),
                    MessageBoxButtons.YesNoCancel
                    );
                if (result != DialogResult.Yes)
                    return;
            }

            // Previews the current view, so it uses the grid's present sort, filter and hidden
            // columns rather than the raw result list.
            new GridExporter().ShowPreview(gcInventoryLog, gvInventoryLog, Name);
        }

        /// <summary>
        /// Column filters are cleared before SaveGrid stores the layout under FormName, so the
        /// saved layout is taken without them.
        /// </summary>
        private void InventoryLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvInventoryLog.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcInventoryLog, FormName, gcInventoryLog.Name + ".xml");
        }

        /// <summary>
        /// Only acts on the event type column, whose field name is compared case-insensitively
        /// through ToUpper. A value that is not a boxed int, or that matches no enum member in the
        /// chain, keeps the grid's default text. The numbers therefore show as the same localised
        /// names listed in the event type combo.
        /// </summary>
        private void gvInventoryLog_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "ID_EVENT_TYPE")
            {
                if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.CREATE_DOCUMENT)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_CREATE_DOCUMENT");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.LOCK_DOCUMENT)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_LOCK_DOCUMENT");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.UNLOCK_DOCUMENT)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_UNLOCK_DOCUMENT");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.SEND_TO_ERP)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_SEND_TO_ERP");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.TRANSFER_INVENTORY_TO_STOCK)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_TRANSFER_INVENTORY_TO_STOCK");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.START_NEXT_CYCLE)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_START_NEXT_CYCLE");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.START_NEXT_TIME_SEND_AS_NEW_DOCUMENT)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.MERGE_INVENTORIES)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_MERGE_INVENTORIES");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.UNMERGE_INVENTORIES)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_UNMERGE_INVENTORIES");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.SET_DEFAULT_LOCATION)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_SET_DEFAULT_LOCATION");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.ERP_ERROR)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_ERP_ERROR");
                else if (e.Value != null && (e.Value is int) && Convert.ToInt32(e.Value) == (int)EInventoryLogEventType.UPDATE_INVENTORY_HEAD)
                    e.DisplayText = ls.GetString("EventType_INVENTORY_UPDATE_INVENTORY_HEAD");
            }
        }
    }
}
