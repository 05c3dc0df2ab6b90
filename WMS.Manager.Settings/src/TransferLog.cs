/*
 * Shows a read-only grid of transfer log entries fetched from a web API, filtered by direction
 * check boxes and a row limit. The constructor localises the controls, fills the row-limit combo,
 * prepares the grid and starts the first load. Each load goes from ParseFilterQueryForUrl to
 * getTransferLog, which deserialises the JSON list, localises its Type texts through
 * loadTypeValues and binds the list to the grid. columnCaptions and hiddenColumns are built once
 * and reapplied after every load. On closing, the grid layout is saved to the same file that
 * InitGrid loads it from.
 */
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using WMS.Manager.Common.Settings;
using Newtonsoft.Json;
using System.Net.Http;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraBars.Ribbon;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// A DevExpress form whose event handlers are wired in InitializeComponent at the end of the
    /// class.
    /// </summary>
    public class TransferLog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Together with the grid control's name, this locates the saved layout file for InitGrid
        /// and SaveGrid. The xml paths in LocaliseFormControls and getTransferLog spell their
        /// folder as a literal, so they do not follow this constant.
        /// </summary>
        private const string FormName = "TransferLog";
        /// <summary>
        /// Used as a key into gvTransferLog.Columns after each load, so it must name a column that
        /// exists once the list is bound.
        /// </summary>
        private const string _orderFieldName = "Event_datetime";

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterTransferLogs;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ceOut;
        private DevExpress.XtraEditors.CheckEdit ceIn;
        private DevExpress.XtraEditors.LabelControl lblInOut;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilterTransferLog;
        private DevExpress.XtraGrid.GridControl gcTransferLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTransferLog;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;

        /// <summary>
        /// Null until the constructor creates it after InitializeComponent; every request goes
        /// through its Client.
        /// </summary>
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Used by nearly every method for captions and messages, so the constructor creates it
        /// before anything else.
        /// </summary>
        private LocalisedString ls = null;

        /// <summary>
        /// Filled once in LocaliseFormControls and passed again to RenameAndHideColumns after each
        /// successful load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// Null until the first successful response, then replaced by a new list on each load; the
        /// same instance is bound as the grid's DataSource.
        /// </summary>
        List<ResponseTransferLog> _responseTransferLogList = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ls is created before the controls are localised and apiService before the first fetch;
        /// the first load runs with both boxes unchecked and a 1000 row limit.
        /// </summary>
        public TransferLog(WmsSettings settings, RibbonControl ribbonControl)
        {
            this._settings = settings;
            this._mainRibbonControl = ribbonControl;
            this.ls = new LocalisedString(_settings.CInfo);
            // Must run before LocaliseFormControls and FillControls, because those write to the
            // controls created here.
            InitializeComponent();
            this.apiService = new ApiService(this._settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            // Runs before the first query, since ParseFilterQueryForUrl reads the combo's
            // SelectedIndex and SelectedItem.
            FillControls();
            InitGrid();
            // The call is async void, so the constructor returns before the data arrives; after
            // the await the rest runs on the UI thread and fills the grid.
            getTransferLog(ParseFilterQueryForUrl());
        }

        private void FillControls()
        {
            FillNumberOfRows();
        }
        /// <summary>
        /// The order of the items matters: ParseFilterQueryForUrl treats the last one as "show all"
        /// and sends the text of the others as the row limit.
        /// </summary>
        private void FillNumberOfRows()
        {
            cbShowNumberOfRows.Properties.Items.BeginUpdate();
            try
            {
                cbShowNumberOfRows.Properties.Items.Add("1000");
                cbShowNumberOfRows.Properties.Items.Add("5000");
                cbShowNumberOfRows.Properties.Items.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                // In the finally block, so the items' update lock is released even if GetString
                // throws.
                cbShowNumberOfRows.Properties.Items.EndUpdate();
            }
            // Default selection, so the first query is limited to 1000 rows.
            cbShowNumberOfRows.SelectedIndex = 0;
        }
        /// <summary>
        /// Runs after LocaliseFormControls in the constructor.
        /// </summary>
        private void InitGrid()
        {
            // An empty typed list gives the grid its columns before the saved layout is loaded
            // onto it.
            gcTransferLog.DataSource = new List<ResponseTransferLog>();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcTransferLog, FormName, gcTransferLog.Name + ".xml");
        }
        /// <summary>
        /// Must run only once per form, because SetColumnCaptions adds to a dictionary that is
        /// never cleared.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("TransferLog_FormTitle");

            btnFilterTransferLog.Text = ls.GetString("TransferLog_btnFilterTransferLog");
            btnFilterClear.Text = ls.GetString("TransferLog_btnFilterClear");
            btnExportView.Text = ls.GetString("TransferLog_btnExportView");

            lblInOut.Text = ls.GetString("TransferLog_lblInOut");

            lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");

            ceIn.Text = ls.GetString("TransferLog_ceIn");
            ceOut.Text = ls.GetString("TransferLog_ceOut");

            groupFilterTransferLogs.Caption = ls.GetString("TransferLog_groupFilterTransferLogs");

            SetColumnCaptions();
            SetHiddenColumns();
            // The literal folder combined with the view's name; getTransferLog builds the same
            // path.
            string xmlFilePath = $@"TransferLog\{gvTransferLog.Name}.xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gvTransferLog, columnCaptions, hiddenColumns, xmlFilePath);
        }
        private void SetColumnCaptions()
        {
            // Dictionary.Add throws on a repeated key, so this may run only once per form
            // instance.
            columnCaptions.Add("EVENT_DATETIME", ls.GetString("TransferLog_EVENT_DATETIME"));
            columnCaptions.Add("MESSAGE", ls.GetString("TransferLog_MESSAGE"));
            columnCaptions.Add("TYPE", ls.GetString("TransferLog_TYPE"));
            columnCaptions.Add("ID_EVENT_TYPE", ls.GetString("TransferLog_ID_EVENT_TYPE"));
        }
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID_EVENT_TYPE");
        }

        /// <summary>
        /// async void, so every failure has to be handled here; each path resets the cursor and
        /// hides the loading panel.
        /// </summary>
        private async void getTransferLog(string parametersUrl)
        {
            this.Cursor = Cursors.AppStarting;
            gvTransferLog.ShowLoadingPanel();

            try
            {
                // parametersUrl is appended as-is to the operation name, so it must carry whatever
                // separator the API expects.
                HttpResponseMessage response = await this.apiService.Client.GetAsync("getTransferLogList" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponseTransferLog> responseEventLogList = JsonConvert.DeserializeObject<List<ResponseTransferLog>>(responseData);
                    // Deserialisation yields null for a "null" or empty body; an empty list is
                    // bound instead so the grid still clears and the row count shows zero.
                    if (responseEventLogList != null)
                    {
                        _responseTransferLogList = responseEventLogList;
                        // Runs before the list is bound, so the grid's first draw already shows
                        // the localised Type texts.
                        loadTypeValues();
                    }
                    else
                    {
                        _responseTransferLogList = new List<ResponseTransferLog>();
                    }

                    gcTransferLog.DataSource = _responseTransferLogList;
                    // Drops any sort left from the previous result so rows appear in server order.
                    gvTransferLog.ClearSorting();

                    // Called after binding, so the ribbon count reflects the new rows.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvTransferLog);

                    // Rebinding the data source can rebuild the columns, so captions and hidden
                    // columns are applied again after each load.
                    string xmlFilePath = $@"TransferLog\{gvTransferLog.Name}.xml";
                    GridLocalisation gridLocalisation = new GridLocalisation();
                    gridLocalisation.RenameAndHideColumns(gvTransferLog, columnCaptions, hiddenColumns, xmlFilePath);

                    // The column is looked up by field name, so this must match the
                    // ResponseTransferLog property; "g" shows short date plus short time in the
                    // current culture.
                    gvTransferLog.Columns[_orderFieldName].DisplayFormat.FormatString = "g";

                    // Scrolls back to the first row, because the previous result may have left the
                    // view scrolled down.
                    this.gvTransferLog.TopRowIndex = 0;
                    this.Cursor = Cursors.Default;
                    this.gvTransferLog.HideLoadingPanel();
                }
                else
                {
                    // Only the error code is shown. The grid keeps whatever list was bound before
                    // the failed request.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                    this.gvTransferLog.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // The cursor and panel are reset before the modal message, so the busy state does
                // not stay visible while the dialog is open.
                this.Cursor = Cursors.Default;
                this.gvTransferLog.HideLoadingPanel();
                // Covers failures from the request, from JSON parsing and from the grid updates
                // that follow a successful response.
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Overwrites Type in place on the list items, so it must run before the list is bound to
        /// the grid.
        /// </summary>
        void loadTypeValues()
        {
            // Callers assign a non-null list first; getTransferLog calls this only after its null
            // check.
            foreach (ResponseTransferLog item in _responseTransferLogList)
            {
                // Only ids 5 and 6 get a Type text; rows with any other id keep whatever Type the
                // server sent.
                if (item.Id_event_type == EnumEventType.TRANSFER_IN)
                {
                    item.Type = ls.GetString("TransferLog_IN");
                }
                if (item.Id_event_type == EnumEventType.TRANSFER_OUT)
                {
                    item.Type = ls.GetString("TransferLog_OUT");
                }
            }
        }

        /// <summary>
        /// Example: with ceIn checked, ceOut unchecked and "5000" selected (index 1 of 3), the
        /// dictionary is {"transferIn=": "5", "rowCount=": "5000"}. The keys carry their own "=",
        /// and both directions are sent when both boxes are checked.
        /// </summary>
        string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            // With neither box checked no direction parameter is sent at all. The codes 5 and 6
            // are the same event type ids that loadTypeValues maps to inbound and outbound.
            if (ceIn.Checked)
                parameters.Add("transferIn=", 5.ToString());
            if (ceOut.Checked)
                parameters.Add("transferOut=", 6.ToString());
            // The last item is always the "show all" entry, so leaving rowCount out of the query
            // means no row limit; index 0 sends rowCount=1000.
            if (cbShowNumberOfRows.SelectedIndex != (cbShowNumberOfRows.Properties.Items.Count - 1))
                parameters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            return UriFriendly.getParameterString(parameters);
        }

        #region Event Listeners
        /// <summary>
        /// btnFilterTransferLog is also the form's AcceptButton, so pressing Enter reaches this
        /// handler too. Each call starts a new request with the current filter values.
        /// </summary>
        private void btnFilterTransferLog_Click(object sender, EventArgs e)
        {
            getTransferLog(ParseFilterQueryForUrl());
        }
        /// <summary>
        /// Only unchecks the direction boxes; the row limit is kept and nothing is reloaded until
        /// the filter button is pressed.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            ceIn.Checked = false;
            ceOut.Checked = false;
        }

        /// <summary>
        /// The check uses DataRowCount, the number of data rows in the view, not the length of
        /// _responseTransferLogList.
        /// </summary>
        private void btnExportView_Click(object sender, EventArgs e)
        {
            // Above 1000 rows the user must confirm; No, Cancel or closing the dialog all stop the
            // export.
            if (gvTransferLog.DataRowCount > 1000)
            {
                DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"),
                                                                             ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dr != DialogResult.Yes) return;
            }

            GridExporter export = new GridExporter();
            // this.Name is "TransferLog", set in InitializeComponent, and is passed as the
            // preview's name.
            export.ShowPreview(gcTransferLog, gvTransferLog, this.Name);
        }

        /// <summary>
        /// Wired to FormClosing in InitializeComponent. Saving here means the next instance's
        /// InitGrid restores the column layout the user left.
        /// </summary>
        private void TransferLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The column filter is cleared first so it is not stored in the saved layout and
            // reapplied on the next open.
            gvTransferLog.ClearColumnsFilter();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(gcTransferLog, FormName, gcTransferLog.Name + ".xml");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout: the split container's left panel stacks the button panel and the
        /// row-limit panel (both docked to the top) above the filter nav bar, which fills the rest,
        /// and the grid fills the right panel. The captions set here are replaced by
        /// LocaliseFormControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterTransferLogs = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ceOut = new DevExpress.XtraEditors.CheckEdit();
            this.ceIn = new DevExpress.XtraEditors.CheckEdit();
            this.lblInOut = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterTransferLog = new DevExpress.XtraEditors.SimpleButton();
            this.gcTransferLog = new DevExpress.XtraGrid.GridControl();
            this.gvTransferLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTransferLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransferLog)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "navBarGroup1";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl7);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl2);
            this.splitContainerControl.Panel2.Controls.Add(this.gcTransferLog);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1151, 700);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 5;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterTransferLogs;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterTransferLogs});
            this.navBarFilter.Location = new System.Drawing.Point(0, 152);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 536);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl2";
            // 
            // groupFilterTransferLogs
            // 
            this.groupFilterTransferLogs.Caption = "Filter prenosov";
            this.groupFilterTransferLogs.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilterTransferLogs.Expanded = true;
            this.groupFilterTransferLogs.GroupClientHeight = 148;
            this.groupFilterTransferLogs.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterTransferLogs.Name = "groupFilterTransferLogs";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(185, 144);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ceOut);
            this.panelControl1.Controls.Add(this.ceIn);
            this.panelControl1.Controls.Add(this.lblInOut);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(185, 144);
            this.panelControl1.TabIndex = 0;
            // 
            // ceOut
            // 
            this.ceOut.Location = new System.Drawing.Point(9, 52);
            this.ceOut.Name = "ceOut";
            this.ceOut.Properties.Caption = "Iz";
            this.ceOut.Size = new System.Drawing.Size(168, 19);
            this.ceOut.TabIndex = 4;
            // 
            // ceIn
            // 
            this.ceIn.Location = new System.Drawing.Point(9, 26);
            this.ceIn.Name = "ceIn";
            this.ceIn.Properties.Caption = "V";
            this.ceIn.Size = new System.Drawing.Size(168, 19);
            this.ceIn.TabIndex = 3;
            // 
            // lblInOut
            // 
            this.lblInOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInOut.Location = new System.Drawing.Point(2, 2);
            this.lblInOut.Name = "lblInOut";
            this.lblInOut.Padding = new System.Windows.Forms.Padding(5);
            this.lblInOut.Size = new System.Drawing.Size(80, 23);
            this.lblInOut.TabIndex = 0;
            this.lblInOut.Text = "Smer prenosa:";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl7.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(0, 102);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(193, 50);
            this.panelControl7.TabIndex = 10;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbShowNumberOfRows.Size = new System.Drawing.Size(189, 20);
            this.cbShowNumberOfRows.TabIndex = 21;
            // 
            // lblShowNumberOfRows
            // 
            this.lblShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblShowNumberOfRows.Location = new System.Drawing.Point(2, 2);
            this.lblShowNumberOfRows.Name = "lblShowNumberOfRows";
            this.lblShowNumberOfRows.Padding = new System.Windows.Forms.Padding(5);
            this.lblShowNumberOfRows.Size = new System.Drawing.Size(108, 23);
            this.lblShowNumberOfRows.TabIndex = 20;
            this.lblShowNumberOfRows.Text = "Št. prikazanih vrstic:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnFilterClear);
            this.panelControl2.Controls.Add(this.btnExportView);
            this.panelControl2.Controls.Add(this.btnFilterTransferLog);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(193, 102);
            this.panelControl2.TabIndex = 6;
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFilterClear.Location = new System.Drawing.Point(13, 53);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 3;
            this.btnFilterClear.Text = "Odstrani vse filtre";
            this.btnFilterClear.Click += new System.EventHandler(this.btnFilterClear_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportView.Location = new System.Drawing.Point(100, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 2;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilterTransferLog
            // 
            this.btnFilterTransferLog.Location = new System.Drawing.Point(13, 10);
            this.btnFilterTransferLog.Name = "btnFilterTransferLog";
            this.btnFilterTransferLog.Size = new System.Drawing.Size(168, 36);
            this.btnFilterTransferLog.TabIndex = 1;
            this.btnFilterTransferLog.Text = "Filtriraj rezultate";
            this.btnFilterTransferLog.Click += new System.EventHandler(this.btnFilterTransferLog_Click);
            // 
            // gcTransferLog
            // 
            this.gcTransferLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTransferLog.Location = new System.Drawing.Point(0, 0);
            this.gcTransferLog.MainView = this.gvTransferLog;
            this.gcTransferLog.Name = "gcTransferLog";
            this.gcTransferLog.Size = new System.Drawing.Size(941, 688);
            this.gcTransferLog.TabIndex = 0;
            this.gcTransferLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTransferLog});
            // 
            // gvTransferLog
            // 
            this.gvTransferLog.GridControl = this.gcTransferLog;
            this.gvTransferLog.Name = "gvTransferLog";
            this.gvTransferLog.OptionsBehavior.Editable = false;
            this.gvTransferLog.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvTransferLog.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvTransferLog.OptionsSelection.MultiSelect = true;
            this.gvTransferLog.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvTransferLog.OptionsView.ShowGroupPanel = false;
            // 
            // TransferLog
            // 
            this.AcceptButton = this.btnFilterTransferLog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 700);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "TransferLog";
            this.Text = "Dnevnik prenosov";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransferLog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTransferLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransferLog)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
