/*
 * Shows a modal search dialog that loads picking import settings for one document type from a web
 * API and lets the user pick one row. The constructor fills the column captions and hidden columns
 * once, binds an empty list and starts the first load. Later loads run from the search box's
 * button or Enter, with the filter query rebuilt from the box text each time. Each load replaces
 * the grid data and applies the same captions and hidden columns again. A choice by button, double
 * click or Enter sets _selectedSetting and closes with OK, and every close saves the grid layout.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System.Collections.Generic;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Modal picker for a picking import setting of one document type. The chosen row is left in
    /// _selectedSetting and the dialog closes with DialogResult.OK.
    /// </summary>
    public class SearchPickingImportSetting : XtraForm
    {
        #region Private variables
        /// <summary>
        /// Used both as the form's Name and as the key given to InitGrid and SaveGrid, so the grid
        /// layout restored on opening and the one saved on closing share the same name.
        /// </summary>
        private const string FormName = "SearchPickingImportSetting";

        /// <summary>
        /// Initial search text from the caller; it is only used to prefill the search box.
        /// </summary>
        private string _itemText;
        private ButtonEdit teSearchPickingImportSetting;
        private GridControl gcSearchPickingImportSetting;
        private GridView gvSearchPickingImportSetting;
        private SimpleButton btnSelect;
        private LabelControl lblItemCount;
        private PanelControl panelControl1;
        /// <summary>
        /// Created in the constructor with the API base path; every search sends one GET through
        /// its Client.
        /// </summary>
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Both collections are filled once, by LocaliseFormControls in the constructor, and passed
        /// again after every load. SetColumnCaptions uses Dictionary.Add, so running it a second
        /// time would throw on the duplicate keys.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        /// <summary>
        /// The last loaded result; each successful search replaces it rather than adding to it.
        /// </summary>
        private List<ResponsePickingImportSettingSearch> _pickingImportSettingList = null;
        /// <summary>
        /// The default is overwritten in the constructor; the value decides the documentTypeId
        /// filter and the SUPPLIERNAME caption.
        /// </summary>
        private EnumDocumentType _listDocType = EnumDocumentType.FRDocument;
        private IContainer components = null;
        /// <summary>
        /// Stays null unless a row was chosen by the button, a double click or Enter.
        /// </summary>
        public ResponsePickingImportSettingSearch _selectedSetting { get; internal set; }
        #endregion Private variables

        /// <summary>
        /// settings must not be null, since its CInfo is read before anything else. The steps run
        /// in a set order: localisation needs _listDocType, and the first load needs apiService and
        /// the prefilled text.
        /// </summary>
        public SearchPickingImportSetting(WmsSettings settings, EnumDocumentType listDocType, string itemText)
        {
            InitializeComponent();

            // Must be set before LocaliseFormControls, because SetColumnCaptions picks the
            // SUPPLIERNAME caption by document type.
            _listDocType = listDocType;
            _settings = settings;
            // The same LocalisedString serves captions, the count label and error messages.
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();

            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            _itemText = itemText;
            teSearchPickingImportSetting.Text = _itemText;
            teSearchPickingImportSetting.SelectAll();

            // Gives the grid an empty list of the row type, so it has something to show until the
            // first response arrives.
            gcSearchPickingImportSetting.DataSource = new List<ResponsePickingImportSettingSearch>();

            // Restores the saved layout for this grid under FormName, matching the SaveGrid call
            // in FormClosing.
            new GridLocalisation().InitGrid(gcSearchPickingImportSetting, FormName, gcSearchPickingImportSetting.Name + ".xml");

            // Starts the first load without waiting for it. The form can open while the request is
            // still running, and errors are handled inside the method.
            getPickingImportSettingList(ParseFilterQueryForUrl());
        }

        #region Form, panel and control events

        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            // Closing on Escape leaves DialogResult unset, so ShowDialog reports Cancel and
            // _selectedSetting stays as it was.
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
                return true;
            }
            // Every key other than Escape, Enter included, goes through normal dialog handling.
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// The editor's button runs the same search as pressing Enter in the box, using the current
        /// text.
        /// </summary>
        private void teSearchPickingImportSettingHead_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            getPickingImportSettingList(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Only Return starts a search; other keys are typed into the box as usual.
        /// </summary>
        private void teSearchPickingImportSettingHead_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                getPickingImportSettingList(ParseFilterQueryForUrl());
            }
        }

        /// <summary>
        /// Being async void, callers cannot await it; a new search can start while an earlier one
        /// is still running. parametersUrl is appended straight after the search path, with no
        /// separator added here.
        /// </summary>
        private async void getPickingImportSettingList(string parametersUrl)
        {
            try
            {
                // All three exit paths, success, HTTP error and exception, reset the cursor and
                // hide the loading panel.
                this.Cursor = Cursors.AppStarting;
                gvSearchPickingImportSetting.ShowLoadingPanel();
                // The await resumes on the UI thread in WinForms, so the grid, label and cursor
                // can be updated directly afterwards.
                var response = await apiService.Client.GetAsync("picking_import_setting/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is parsed as a JSON array of setting rows.
                    var pickingImportSettingList = JsonConvert.DeserializeObject<List<ResponsePickingImportSettingSearch>>(responseData);

                    // A JSON body of "null" deserializes to null. An empty list is used instead,
                    // so the count and the binding always get a list.
                    if (pickingImportSettingList != null)
                        _pickingImportSettingList = pickingImportSettingList;
                    else
                        _pickingImportSettingList = new List<ResponsePickingImportSettingSearch>();

                    gcSearchPickingImportSetting.DataSource = _pickingImportSettingList;
                    // The count is appended straight after the localized prefix. For example, a
                    // prefix ending in ": " and 3 rows gives ": 3".
                    lblItemCount.Text = ls.GetString("SearchPickingImportSetting_lblDocumentCount") + _pickingImportSettingList.Count().ToString();

                    // The layout file sits in a folder named after the form, with the grid view's
                    // name as the file name.
                    String xmlFilePath = "SearchPickingImportSetting\\" + gvSearchPickingImportSetting.Name + ".xml";
                    // Captions and hidden columns are applied after binding, since the grid
                    // columns come from the bound data.
                    new GridLocalisation().RenameAndHideColumns(gvSearchPickingImportSetting, columnCaptions, hiddenColumns, xmlFilePath);
                    this.Cursor = Cursors.Default;
                    gvSearchPickingImportSetting.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status only the error code is shown; the grid and the count
                    // label keep the previous result.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchPickingImportSetting.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // Network, read and JSON errors land here and, as with HTTP errors, leave the
                // previous rows and count in place.
                this.Cursor = Cursors.Default;
                gvSearchPickingImportSetting.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingImportSettingList"));
            }
        }

        /// <summary>
        /// Builds the filter from the limit, the numeric document type and the trimmed box text.
        /// For example, "  abc " gives the pairs limit=100, documentTypeId=&lt;enum value&gt; and
        /// searchText=abc, which UriFriendly joins into the string appended to the search path.
        /// </summary>
        private String ParseFilterQueryForUrl()
        {
            Dictionary<String, String> allParameters = new Dictionary<string, string>();
            // The keys carry their own "=". Results are capped at 100 rows, so a count of 100 can
            // mean more matches exist.
            allParameters.Add("limit=", 100.ToString());
            // The enum is cast to int, so its numeric value is sent, not its name.
            allParameters.Add("documentTypeId=", ((int)_listDocType).ToString()); 

            // Whitespace-only text is treated as empty, so no searchText is sent and all settings
            // of the type are listed.
            if (!String.IsNullOrEmpty(teSearchPickingImportSetting.Text.Trim()))
                allParameters.Add("searchText=", teSearchPickingImportSetting.Text.Trim());
                        
            return UriFriendly.getParameterString(allParameters);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The as cast yields null when no row is focused or the focused row is not a setting
            // row.
            var selectedSetting = gvSearchPickingImportSetting.GetFocusedRow() as ResponsePickingImportSettingSearch;
            // With no focused row, for example an empty grid, the click does nothing and the
            // dialog stays open.
            if (selectedSetting != null)
            {
                _selectedSetting = selectedSetting;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
              
        private void gvSearchPickingImportSetting_DoubleClick(object sender, EventArgs e)
        {            
            System.Drawing.Point pt = gcSearchPickingImportSetting.PointToClient(System.Windows.Forms.Control.MousePosition);
            // The mouse position is in screen coordinates and is converted to grid client
            // coordinates, because CalcHitInfo expects those.
            GridHitInfo info = gvSearchPickingImportSetting.CalcHitInfo(pt);

            // Double clicks on headers, empty space or other parts of the grid are ignored.
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                // The auto filter row is a cell row but holds no data, so a double click there
                // does not select anything.
                if (rowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    _selectedSetting = gvSearchPickingImportSetting.GetRow(rowHandle) as ResponsePickingImportSettingSearch;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Until the first load finishes, the label shows only the localized prefix with no count.
        /// </summary>
        private void LocaliseFormControls()
        {
            lblItemCount.Text = ls.GetString("SearchPickingImportSetting_lblDocumentCount");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Keys are field names of the row type and values are localized captions; these are the
        /// keys passed to RenameAndHideColumns after each load.
        /// </summary>
        private void SetColumnCaptions()
        {
            this.columnCaptions.Add("ID", ls.GetString("COLUMN_ResponsePickingImportSettingSearch_ID"));
            this.columnCaptions.Add("NAME", ls.GetString("COLUMN_ResponsePickingImportSettingSearch_NAME"));
            // For IRDocument the SUPPLIERNAME field holds the customer, so it gets the customer
            // caption.
            if (this._listDocType == EnumDocumentType.IRDocument)
            {
                this.columnCaptions.Add("SUPPLIERNAME", ls.GetString("COLUMN_ResponsePickingImportSettingSearch_CUSTOMERNAME"));                
            }
            else
            {
                this.columnCaptions.Add("SUPPLIERNAME", ls.GetString("COLUMN_ResponsePickingImportSettingSearch_SUPPLIERNAME"));
            }
            this.columnCaptions.Add("DEPARTMENTNAME", ls.GetString("COLUMN_ResponsePickingImportSettingSearch_DEPARTMENTNAME"));
            this.columnCaptions.Add("WAREHOUSENAME", ls.GetString("COLUMN_ResponsePickingImportSettingSearch_WAREHOUSENAME"));
            this.columnCaptions.Add("DOCUMENTNAME", ls.GetString("COLUMN_ResponsePickingImportSettingSearch_DOCUMENTNAME"));
            this.columnCaptions.Add("IMPORTFILETYPE", ls.GetString("COLUMN_ResponsePickingImportSettingSearch_IMPORTFILETYPE"));            
        }

        /// <summary>
        /// IMPORTFILETYPE also has a caption in columnCaptions, but it is listed here so the column
        /// stays hidden.
        /// </summary>
        private void SetHiddenColumns()
        {
            this.hiddenColumns.Add("IMPORTFILETYPE");
        }

        /// <summary>
        /// Builds the same per-form layout path as getPickingImportSettingList and passes the given
        /// captions and hidden columns to GridLocalisation.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            String xmlFilePath = "SearchPickingImportSetting\\" + gridView.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// Runs on every close, whether by Escape, the select button, a double click or Enter, so
        /// the layout is saved each time.
        /// </summary>
        private void SearchPickingImportSetting_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The column filter is cleared before the layout is saved, so the next opening does
            // not start filtered.
            gvSearchPickingImportSetting.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcSearchPickingImportSetting, FormName, gcSearchPickingImportSetting.Name + ".xml");
        }

        /// <summary>
        /// The handler receives the GridControl as sender, and its focused view is cast to a
        /// GridView before the selected rows are read.
        /// </summary>
        private void gcSearchPickingImportSetting_ProcessGridKey(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;

            if (grid == null || grid.FocusedView == null)
                return;

            GridView view = grid.FocusedView as GridView;

            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                // Enter selects only when exactly one row is selected. With none or several
                // selected, the key goes on to the grid.
                if (view.GetSelectedRows().Length == 1)
                {
                    // The handle comes from the focused view but the row is read from
                    // gvSearchPickingImportSetting; this grid has only that one view, so the two
                    // agree.
                    _selectedSetting = (ResponsePickingImportSettingSearch)gvSearchPickingImportSetting.GetRow(view.GetSelectedRows()[0]);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    e.Handled = true;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Load runs after the constructor has set the text, once the form's handle exists.
        /// </summary>
        private void SearchPickingImportSetting_Load(object sender, EventArgs e)
        {
            // The text is selected again once the form is shown, so typing replaces the prefilled
            // search text.
            teSearchPickingImportSetting.SelectAll();
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container when disposing is true and it exists, then
        /// lets the base form release its own resources.
        /// </summary>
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
        /// Builds the layout: a search box docked at the top with one editor button, a read-only
        /// grid filling the middle with copying allowed but no column headers copied, and a bottom
        /// panel holding the count label and the select button. It also wires the key, click,
        /// double-click, closing and load handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchPickingImportSetting));
            this.teSearchPickingImportSetting = new ButtonEdit();
            this.gcSearchPickingImportSetting = new GridControl();
            this.gvSearchPickingImportSetting = new GridView();
            this.btnSelect = new SimpleButton();
            this.lblItemCount = new LabelControl();
            this.panelControl1 = new PanelControl();
            ((ISupportInitialize)(this.teSearchPickingImportSetting.Properties)).BeginInit();
            ((ISupportInitialize)(this.gcSearchPickingImportSetting)).BeginInit();
            ((ISupportInitialize)(this.gvSearchPickingImportSetting)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // teSearchPickingImportSetting
            // 
            this.teSearchPickingImportSetting.Dock = DockStyle.Top;
            this.teSearchPickingImportSetting.Location = new System.Drawing.Point(0, 0);
            this.teSearchPickingImportSetting.Name = "teSearchPickingImportSetting";
            this.teSearchPickingImportSetting.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.teSearchPickingImportSetting.Properties.Appearance.Options.UseFont = true;
            this.teSearchPickingImportSetting.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)9)});
            this.teSearchPickingImportSetting.Size = new System.Drawing.Size(721, 26);
            this.teSearchPickingImportSetting.TabIndex = 1;
            this.teSearchPickingImportSetting.ButtonClick += new ButtonPressedEventHandler(this.teSearchPickingImportSettingHead_ButtonClick);
            this.teSearchPickingImportSetting.KeyPress += new KeyPressEventHandler(this.teSearchPickingImportSettingHead_KeyPress);
            // 
            // gcSearchPickingImportSetting
            // 
            this.gcSearchPickingImportSetting.Dock = DockStyle.Fill;
            this.gcSearchPickingImportSetting.Location = new System.Drawing.Point(0, 26);
            this.gcSearchPickingImportSetting.MainView = this.gvSearchPickingImportSetting;
            this.gcSearchPickingImportSetting.Name = "gcSearchPickingImportSetting";
            this.gcSearchPickingImportSetting.Size = new System.Drawing.Size(721, 257);
            this.gcSearchPickingImportSetting.TabIndex = 2;
            this.gcSearchPickingImportSetting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gvSearchPickingImportSetting});
            this.gcSearchPickingImportSetting.ProcessGridKey += new KeyEventHandler(this.gcSearchPickingImportSetting_ProcessGridKey);
            // 
            // gvSearchPickingImportSetting
            // 
            this.gvSearchPickingImportSetting.GridControl = this.gcSearchPickingImportSetting;
            this.gvSearchPickingImportSetting.Name = "gvSearchPickingImportSetting";
            this.gvSearchPickingImportSetting.OptionsBehavior.Editable = false;
            this.gvSearchPickingImportSetting.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            this.gvSearchPickingImportSetting.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
            this.gvSearchPickingImportSetting.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchPickingImportSetting.OptionsView.ShowGroupPanel = false;
            this.gvSearchPickingImportSetting.DoubleClick += new EventHandler(this.gvSearchPickingImportSetting_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = DockStyle.Right;
            this.btnSelect.Location = new System.Drawing.Point(626, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 29);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Izberi";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSizeMode = (LabelAutoSizeMode)1;
            this.lblItemCount.Dock = DockStyle.Fill;
            this.lblItemCount.Location = new System.Drawing.Point(5, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(621, 29);
            this.lblItemCount.TabIndex = 4;
            this.lblItemCount.Text = "Št. prikazanih nastavitev:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblItemCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 283);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(721, 39);
            this.panelControl1.TabIndex = 5;
            // 
            // SearchPickingImportSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchPickingImportSetting);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.teSearchPickingImportSetting);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = FormName;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Išči nastavitev za uvoz";
            this.FormClosing += new FormClosingEventHandler(this.SearchPickingImportSetting_FormClosing);
            this.Load += new EventHandler(this.SearchPickingImportSetting_Load);
            ((ISupportInitialize)(this.teSearchPickingImportSetting.Properties)).EndInit();
            ((ISupportInitialize)(this.gcSearchPickingImportSetting)).EndInit();
            ((ISupportInitialize)(this.gvSearchPickingImportSetting)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
