/*
 * Shows a filterable grid of event-log entries fetched from a web API, lets the user mark selected
 * entries as processed, and remembers the filter choices between sessions. The constructor
 * localises the controls, restores the saved checkbox state and row-limit choice, prepares the
 * grid, then loads data using a query string built from those controls, so the filters must be set
 * before the first load. The filter button repeats that load. The row context menu passes the
 * selected entries to a POST call that updates their status locally. Closing the form writes the
 * checkboxes to an XML file and saves the grid layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using WMS.Domain.Manager.Response;
using WMS.Domain.Enumerators;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System.Drawing;

namespace WMS.Manager.Documents
{
    public partial class EventLog : XtraForm
    {
        /// <summary>
        /// Used both as the form's Name and as the key under which the grid layout is loaded and
        /// saved.
        /// </summary>
        private const string FormName = "EventLog";
        private readonly ApiService apiService = null;
        /// <summary>
        /// Field names to hide, filled once by SetHiddenColumns and applied again after every data
        /// load.
        /// </summary>
        private readonly List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps field names to localised captions; filled once, because Dictionary.Add throws if
        /// the same key is added twice.
        /// </summary>
        private readonly Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// The date column that each load sorts descending and formats with the general date/time
        /// pattern.
        /// </summary>
        private const string OrderFieldName = "Event_datetime";

        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Holds the last loaded entries; it is also the grid's data source, so status changes to
        /// these objects are what the grid shows.
        /// </summary>
        private List<ResponseEventLog> _responseEventLogList = null;
        /// <summary>
        /// Holds the checkbox state read from or written to the filter file; it starts as a new
        /// instance, so a missing file leaves its default values.
        /// </summary>
        private EventLogFilterValues _elfv = new EventLogFilterValues();

        public EventLog(WmsSettings settings, RibbonControl ribbonControl)
        {
            this._settings = settings;
            this._mainRibbonControl = ribbonControl;
            // Created before InitializeComponent because every localising and filling step below
            // reads strings through it.
            this.ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();

            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            this.LocaliseFormControls();
            // Must run before the first load: it sets the row-count selection and restores the
            // checkboxes that ParseFilterQueryForUrl reads.
            this.FillControls();
            this.InitGrid();
            // getEventLog is async void, so the constructor returns before the data arrives and
            // the grid fills in later.
            this.getEventLog(ParseFilterQueryForUrl());

        }

        private void FillControls()
        {
            
            this.FillNumberOfRows();
            this.FillFilterValues();
        }

        private void FillNumberOfRows()
        {
            var items = cbShowNumberOfRows.Properties.Items;
            items.BeginUpdate();
            // BeginUpdate/EndUpdate in try/finally keeps the list from redrawing per item and
            // always ends the update, even if a lookup throws.
            try
            {
                items.Add("1000");
                items.Add("5000");
                // The show-all entry must stay last: ParseFilterQueryForUrl omits the row limit
                // only when the last index is selected.
                items.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                items.EndUpdate();
            }
            // Index 0 makes the first load request 1000 rows and gives SelectedItem a value before
            // it is read.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        private void InitGrid()
        {
            // An empty typed list is bound so the grid has columns before the saved layout is
            // applied and before data arrives.
            this.gcLogEvents.DataSource = new List<ResponseEventLog>();

            GridLocalisation gl = new GridLocalisation();
            gl.InitGrid(this.gcLogEvents, EventLog.FormName, this.gcLogEvents.Name + ".xml");
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EventLog_FormTitle");
            this.btnFilterEvents.Text = ls.GetString("EventLog_btnFilterEvents");
            this.btnFilterClear.Text = ls.GetString("EventLog_btnClear");
            this.btnExportView.Text = ls.GetString("EventLog_btnExport");
            this.lblStatus.Text = ls.GetString("EventLog_lblStatus");
            this.lblType.Text = ls.GetString("EventLog_lblType");
            this.lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");
            this.ceEventTypeIncompleteDocument.Text = ls.GetString("EventLog_ceEventTypeIncompleteDocument");
            this.ceEventStatusUnprocessed.Text = ls.GetString("EventLog_ceEventStatusUnprocessed");
            this.ceEventStatusProcessed.Text = ls.GetString("EventLog_ceEventStatusProcessed");
            this.groupFilterEvents.Caption = ls.GetString("EventLog_groupFilterEventLogs");
            SetColumnCaptions();
            SetHiddenColumns();

            // Same relative path as the one used after each load, so both calls read the same
            // column settings file.
            string xmlFilePath = "EventLog\\" + gvLogEvents.Name + ".xml";
            GridLocalisation gl = new GridLocalisation();
            gl.RenameAndHideColumns(this.gvLogEvents, this.columnCaptions, this.hiddenColumns, xmlFilePath);

        }

        private void SetColumnCaptions()
        {
            this.columnCaptions.Add("ID", ls.GetString("Column_ID"));
            this.columnCaptions.Add("ID_TYPE", ls.GetString("EventLog_ID_TYPE"));
            this.columnCaptions.Add("EVENT_DATETIME", ls.GetString("EventLog_EVENT_DATETIME"));
            this.columnCaptions.Add("MESSAGE", ls.GetString("EventLog_MESSAGE"));
            this.columnCaptions.Add("ID_STATUS", ls.GetString("EventLog_ID_STATUS"));
            this.columnCaptions.Add("TYPE", ls.GetString("EventLog_TYPE"));
        }

        private void SetHiddenColumns()
        {
            this.hiddenColumns.Add("ID");
            this.hiddenColumns.Add("ID_STATUS");
            this.hiddenColumns.Add("ID_TYPE");
        }

        private void btnFilterEvents_Click(object sender, EventArgs e)
        {
            this.getEventLog(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Shows a busy cursor and loading panel, GETs the list with the given query, binds it, and
        /// restores the cursor and panel on success, on an HTTP error and on an exception alike.
        /// </summary>
        private async void getEventLog(string parametersUrl)
        {
            this.Cursor = Cursors.AppStarting;
            this.gvLogEvents.ShowLoadingPanel();
            try
            {
                HttpResponseMessage response = await this.apiService.Client.GetAsync(
                    "getEventLogList" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    // Blocks on .Result, but the response has already been awaited, so the body is
                    // read on the UI thread.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponseEventLog> responseEventLogList =
                        JsonConvert.DeserializeObject<List<ResponseEventLog>>(responseData);
                    // A JSON body of null deserialises to null; it is replaced with an empty list
                    // so the grid is cleared instead of keeping old rows.
                    if (responseEventLogList != null)
                    {
                        this._responseEventLogList = responseEventLogList;
                        // Runs only on a non-null list, filling in the localised Type text before
                        // binding.
                        this.loadTypeValues();
                    }
                    else
                    {
                        this._responseEventLogList = new List<ResponseEventLog>();
                    }
                    this.gcLogEvents.DataSource = this._responseEventLogList;
                    // Sorting is cleared so that only the descending date sort set below applies
                    // to fresh data.
                    this.gvLogEvents.ClearSorting();
                    MainRibbonFunctions.SetRowCount(this._mainRibbonControl, this.ls, this.gvLogEvents);
                    string xmlFilePath = "EventLog\\" + gvLogEvents.Name + ".xml";
                    GridLocalisation gl = new GridLocalisation();
                    // Captions and hidden columns are applied again after each new data source is
                    // bound.
                    gl.RenameAndHideColumns(this.gvLogEvents, this.columnCaptions, this.hiddenColumns, xmlFilePath);
                    this.gvLogEvents.Columns[OrderFieldName].SortOrder = ColumnSortOrder.Descending;
                    this.gvLogEvents.Columns[OrderFieldName].DisplayFormat.FormatString = "g";
                    // Scrolls back to the top so the newest entry is visible after a reload.
                    this.gvLogEvents.TopRowIndex = 0;
                    this.Cursor = Cursors.Default;
                    this.gvLogEvents.HideLoadingPanel();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    this.gvLogEvents.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.gvLogEvents.HideLoadingPanel();
                XtraMessageBox.Show((new ExceptionDeserializer(this.ls)).getCatchErrorDetail(ex, null, "getEventLog"));
            }
        }

        /// <summary>
        /// Sets the display Type only for incomplete-picking entries; all others keep whatever Type
        /// the server sent.
        /// </summary>
        private void loadTypeValues()
        {
                foreach(ResponseEventLog eventLog in this._responseEventLogList)
                {
                    if(eventLog.Id_type == EnumEventType.INCOMPLETE_PICKING_DOCUMENT) // Incomplete picking document
                    {
                        eventLog.Type = ls.GetString("EventLog_incomplete_picking_document");
                    }
                }
        }

        /// <summary>
        /// Posts the IDs of the chosen entries; only when the server answers true does it mark
        /// those same objects processed, which changes their colour through gvLogEvents_RowStyle.
        /// </summary>
        private async void processEventLogs(List<ResponseEventLog> selEventLogsList)
        {
            this.Cursor = Cursors.AppStarting;

            try
            {
                // For example three selected rows with IDs 4, 9 and 12 produce the JSON body
                // [4,9,12].
                List<int> idsEventLog = new List<int>();

                foreach(ResponseEventLog eventLog in selEventLogsList)
                {
                    idsEventLog.Add(eventLog.Id);
                }

                HttpResponseMessage response = await this.apiService.Client.PostAsJsonAsync(
                    "processEventLog", idsEventLog);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body must be a JSON boolean; anything else throws and is reported by the
                    // catch below.
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        for(int i=0; i<selEventLogsList.Count; i++)
                        {
                            selEventLogsList[i].Id_status = EnumStatus.PROCESSED_LOG_EVENT;
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("EventLog_process_not_success_message"));
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show((new ExceptionDeserializer(this.ls)).getCatchErrorDetail(ex, null, "processEventLogs"));
            }
        }

        /// <summary>
        /// Builds the query from the checkboxes and the row limit; with only Unprocessed checked
        /// and the first row option selected it returns "?statusUnprocessed=" plus the status
        /// value's ToString text, then "&amp;rowCount=1000".
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            List<string> queryParameters = new List<string>();

            if (this.ceEventStatusUnprocessed.Checked)
                queryParameters.Add("statusUnprocessed=" + EnumStatus.UNPROCESSED_LOG_EVENT.ToString());

            if (this.ceEventStatusProcessed.Checked)
                queryParameters.Add("statusProcessed=" + EnumStatus.PROCESSED_LOG_EVENT.ToString());

            if (this.ceEventTypeIncompleteDocument.Checked)
                queryParameters.Add("typeIncomplete=" + EnumEventType.INCOMPLETE_PICKING_DOCUMENT.ToString());

            // With three items, index 2 (show all) is Count - 1, so no rowCount parameter is sent.
            if (this.cbShowNumberOfRows.SelectedIndex != this.cbShowNumberOfRows.Properties.Items.Count - 1)
                queryParameters.Add("rowCount=" + this.cbShowNumberOfRows.SelectedItem.ToString());

            if (queryParameters.Count > 0)
                return "?"+string.Join("&", queryParameters);

            // With nothing checked and show all selected the request goes out with no query
            // string.
            return "";
        }

        private void gvLogEvents_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only row menus are replaced; column and other menus keep their default items.
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();
                // Selected rows are captured when the menu opens, so the action works on that
                // selection even if it changes before the click.
                int[] rowHndls = this.gvLogEvents.GetSelectedRows();

                List<ResponseEventLog> selEventLogsList = new List<ResponseEventLog>();
                for (int i = 0;i<rowHndls.Length;i++)
                {
                    selEventLogsList.Add((ResponseEventLog)this.gvLogEvents.GetRow(rowHndls[i]));
                }

                    menu.Items.Add(CreateSubMenuProcessEvent(selEventLogsList));
               
            }
        }

        private DXMenuItem CreateSubMenuProcessEvent(List<ResponseEventLog> selEventLogsList)
        {
            DXMenuItem item = new DXMenuItem(ls.GetString("EventLog_processEventLog"), ProcessEventLogItem_Click);

            // The Tag carries the list to ProcessEventLogItem_Click, which casts it back.
            item.Tag = selEventLogsList;

            return item;
        }

        void ProcessEventLogItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            List<ResponseEventLog> selEventLogsList = (List<ResponseEventLog>)item.Tag;
            this.processEventLogs(selEventLogsList);

        }

        private void gvLogEvents_RowStyle(object sender, RowStyleEventArgs e)
        {
            //Check status and mark it with green or red color in grid
            try
            {
                GridView view = sender as GridView;
                
                // Negative handles are non-data rows in the grid, and selected rows are skipped so
                // the selection highlight stays visible.
                if (e.RowHandle > -1 && !view.IsRowSelected(e.RowHandle))
                {
                    ResponseEventLog eventLog = (ResponseEventLog)view.GetRow(e.RowHandle);
                    
                        if (eventLog.Id_status == EnumStatus.PROCESSED_LOG_EVENT)
                        {
                            e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                        }
           
                        if (eventLog.Id_status == EnumStatus.UNPROCESSED_LOG_EVENT)
                        {
                            e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
                        }
                    // HighPriority lets this row colour take precedence over other appearance
                    // settings for the row's cells.
                    e.HighPriority = true;
                }
            }
            catch (Exception ex)
            { 
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the checkboxes into _elfv and serialises it to the filter file under the local
        /// application data folder joined with the Firm setting, creating the folder first if
        /// needed.
        /// </summary>
        private void saveEventLogFilter()
        {
            this.loadValuesToELFV();

            string firmPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                "\\QUANEVEL d.o.o.\\WMS.Manager" + this._settings.Firm;

            if (!Directory.Exists(firmPath))
            {
                Directory.CreateDirectory(firmPath);
            }
            // File.OpenWrite does not truncate, so the file is emptied first; otherwise a shorter
            // XML payload would leave old trailing bytes.
            File.WriteAllText(firmPath + "\\EventLogFilter.xml", string.Empty);
            using (FileStream fsWrite = File.OpenWrite(firmPath + "\\EventLogFilter.xml"))
            {
                XmlSerializer x = new XmlSerializer(typeof(EventLogFilterValues));
                x.Serialize(fsWrite, this._elfv);
            }
        }

        private void loadValuesToELFV()
        {
            this._elfv.CeEventStatusUnprocessed = this.ceEventStatusUnprocessed.Checked;
            this._elfv.CeEventStatusProcessed = this.ceEventStatusProcessed.Checked;
            this._elfv.CeEventTypeIncompleteDocument = this.ceEventTypeIncompleteDocument.Checked;
        }

        /// <summary>
        /// Reads the filter file if it exists; a successful read is copied to a backup file, and a
        /// failed read falls back to that backup.
        /// </summary>
        private void FillFilterValues()
        {
            string firmPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                "\\QUANEVEL d.o.o.\\WMS.Manager" + this._settings.Firm;

            if (File.Exists(firmPath+"\\EventLogFilter.xml"))
            {
                using (FileStream fsRead = File.OpenRead(firmPath + "\\EventLogFilter.xml"))
                {
                    try
                    {
                        XmlSerializer x2 = new XmlSerializer(typeof(EventLogFilterValues));
                        this._elfv = (EventLogFilterValues)x2.Deserialize(fsRead);
                        File.Copy(firmPath + "\\EventLogFilter.xml", firmPath + "\\EventLogFilterBackup.xml", true);
                    }
                    catch
                    {
                        XtraMessageBox.Show(ls.GetString("EvemtLog_FillFilterValues"));
                        if (File.Exists(firmPath + "\\EventLogFilterBackup.xml"))
                        {
                            using (FileStream fsReadBackup = File.OpenRead(firmPath + "\\EventLogFilterBackup.xml"))
                            {
                                try
                                {
                                    XmlSerializer x2 = new XmlSerializer(typeof(EventLogFilterValues));
                                    this._elfv = (EventLogFilterValues)x2.Deserialize(fsReadBackup);
                                }
                                catch (Exception ex)
                                {
                                    XtraMessageBox.Show(ls.GetString("EvemtLog_FillFilterValues"), ex.Message);
                                }
                                fsReadBackup.Close();
                            }
                        }
                    }
                    // Runs after either branch, so the checkboxes get whatever _elfv holds at this
                    // point, including the defaults if both reads failed.
                    this.ceEventStatusUnprocessed.Checked = this._elfv.CeEventStatusUnprocessed;
                    this.ceEventStatusProcessed.Checked = this._elfv.CeEventStatusProcessed;
                    this.ceEventTypeIncompleteDocument.Checked = this._elfv.CeEventTypeIncompleteDocument;
                    fsRead.Close();
                }
            }
        }

        /// <summary>
        /// Saving here means filter choices and grid layout persist only when the form closes
        /// normally through FormClosing.
        /// </summary>
        private void EventLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.saveEventLogFilter();
            GridLocalisation gl = new GridLocalisation();
            gl.SaveGrid(this.gcLogEvents, EventLog.FormName, this.gcLogEvents.Name + ".xml");
        }

        /// <summary>
        /// Clears only the checkboxes; the row limit stays as selected and no reload happens until
        /// the filter button is pressed.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            this.ceEventStatusProcessed.Checked = false;
            this.ceEventStatusUnprocessed.Checked = false;
            this.ceEventTypeIncompleteDocument.Checked = false;
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // Above 1000 data rows the user is asked first; both No and Cancel stop the export.
            if (this.gvLogEvents.DataRowCount > 1000)
            {
                DialogResult dr = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"),
                    MessageBoxButtons.YesNoCancel);
                if (dr != DialogResult.Yes)
                    return;
            }
            GridExporter ge = new GridExporter();
            // Passes the form's Name as the identifier for the exported view.
            ge.ShowPreview(this.gcLogEvents, this.gvLogEvents, this.Name);
        }
    }
}
