/*
 * Shows a dialog for finding workers through the manager HTTP API and hands the chosen rows back
 * to the caller. The constructor builds the caption and hidden-column lists, restores the grid
 * layout and runs a first search with the text it was given. Pressing the edit box button or Enter
 * builds a new query string and reloads the grid. The Select button, Enter in the grid and
 * double-clicking a cell each fill the Worker list, set DialogResult to OK and close the form. On
 * closing, the grid layout is saved under the same name it was restored from.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public class SearchWorker : XtraForm
    {
        /// <summary>
        /// Rooted at "/ManagerApi.svc/"; getWorkerData appends "worker/list" and the query string
        /// to this base.
        /// </summary>
        ApiService apiService = null;
        private WmsSettings _settings = null;
        private const string FormName = "SearchWorker";
        /// <summary>
        /// Filled once during construction and applied again after every reload, because each
        /// rebind of the grid can bring back default columns.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        private string _workerText;
        /// <summary>
        /// Holds the most recently fetched list that is bound to the grid. Each fetch replaces it
        /// and never mutates it.
        /// </summary>
        List<Worker> _workerList = new List<Worker>();
        /// <summary>
        /// Stays null until a selection path runs. Callers should read Worker only after
        /// DialogResult is OK.
        /// </summary>
        private List<Worker> _worker;
        public List<Worker> Worker { get { return this._worker; } }
        bool _useWorkerGroupPermission20 = false;

        private IContainer components = null;
        private DevExpress.XtraEditors.ButtonEdit teSearchWorker;
        private DevExpress.XtraGrid.GridControl gcSearchWorker;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchWorker;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        /// <summary>
        /// Order matters here. Controls must exist before anything else touches them, and ls must
        /// be set before LocaliseFormControls reads captions from it.
        /// </summary>
        public SearchWorker(WmsSettings settings, string workerText, ROW_SELECTION_MODE rowSelection, bool useWorkerGroupPermission20)
        {
            InitializeComponent();
            this._settings = settings;
            this.ls = new LocalisedString(this._settings.CInfo);
            this.LocaliseFormControls();
            this._useWorkerGroupPermission20 = useWorkerGroupPermission20;
            apiService = new ApiService(this._settings, "/ManagerApi.svc/");
            _workerText = workerText;
            teSearchWorker.Text = _workerText;
            teSearchWorker.SelectAll();

            // An empty list is bound until the first fetch finishes. The layout is then restored
            // from the file named after the grid, which is the same name SaveGrid writes on
            // closing.
            gcSearchWorker.DataSource = new List<Worker>();
            GridLocalisation objGridLocalisation = new GridLocalisation();
            objGridLocalisation.InitGrid(this.gcSearchWorker, FormName, this.gcSearchWorker.Name + ".xml");

            // Any other rowSelection value leaves MultiSelect at its designer default.
            if (rowSelection == ROW_SELECTION_MODE.MULTIPLE)
                gvSearchWorker.OptionsSelection.MultiSelect = true;
            else if (rowSelection == ROW_SELECTION_MODE.SINGLE)
                gvSearchWorker.OptionsSelection.MultiSelect = false;

            // getWorkerData is async void, so the constructor returns before the response arrives
            // and the grid is filled later.
            getWorkerData(this.ParseFilterQueryForUrl());
        }

        #region Events

        /// <summary>
        /// Escape closes the form from any focused control, and this method does not set
        /// DialogResult.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        private void teSearchWorkerHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            getWorkerData(this.ParseFilterQueryForUrl());
        }

        private void teSearchWorkerHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                getWorkerData(this.ParseFilterQueryForUrl());
            }
        }

        /// <summary>
        /// Every branch, including the catch, restores the cursor and hides the loading panel, so a
        /// failed call never leaves the grid stuck in loading. Exceptions are shown in a message
        /// box and never propagate, because nothing awaits this method.
        /// </summary>
        private async void getWorkerData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchWorker.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("worker/list" + parametersUrl);
                
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Worker> workerList = JsonConvert.DeserializeObject<List<Worker>>(responseData);
                    // A body that deserializes to null becomes an empty list, so the Count used
                    // below is safe. For example, three returned workers set the label to the
                    // localised prefix followed by "3".
                    if (workerList != null)
                        _workerList = workerList;
                    else
                        _workerList = new List<Worker>();

                    gcSearchWorker.DataSource = _workerList;

                    string xmlFilePath = "SearchWorker\\" + gvSearchWorker.Name + ".xml";
                    GridLocalisation objGridLocalisation = new GridLocalisation();
                    // Captions and hidden columns are reapplied after each rebind, using the path
                    // "SearchWorker\\" plus the view name.
                    objGridLocalisation.RenameAndHideColumns(gvSearchWorker, columnCaptions, hiddenColumns, xmlFilePath);
                    lblItemCount.Text = ls.GetString("SearchWorker_lblDocumentCount") + _workerList.Count.ToString();
                    this.Cursor = Cursors.Default;
                    gvSearchWorker.HideLoadingPanel();
                }
                else
                {
                    // Only the error code from the response is shown to the user.
                    ExceptionDeserializer objExceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = objExceptionDeserializer.getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchWorker.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchWorker.HideLoadingPanel();

                ExceptionDeserializer objExceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(objExceptionDeserializer.getCatchErrorDetail(ex, null, "getWorkerData"));
            }
        }

        /// <summary>
        /// The search text is trimmed and sent only when it is not blank, while the permission flag
        /// is always sent. For example, " Ana " with the flag false gives searchText "Ana" and
        /// useWorkerGroupPermission20 "False".
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> reqParameters = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(teSearchWorker.Text.Trim()))
            {
                reqParameters.Add("searchText=", teSearchWorker.Text.Trim());
            }

            reqParameters.Add("useWorkerGroupPermission20=", _useWorkerGroupPermission20.ToString());

            return UriFriendly.getParameterString(reqParameters);
        }
        #endregion

        private void btnSelect_Click(object sender, EventArgs e)
        {
            GetAllSelectedRows();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// GetSelectedRows returns row handles, and each handle is turned back into its bound
        /// Worker. If nothing is selected, _worker becomes an empty list, yet the callers still set
        /// OK.
        /// </summary>
        private void GetAllSelectedRows()
        {
            int[] selectedIds = gvSearchWorker.GetSelectedRows();
            _worker = new List<Worker>();
            foreach (int selectedId in selectedIds)
            {
                _worker.Add((Worker)gvSearchWorker.GetRow(selectedId));
            }
        }

        /// <summary>
        /// The mouse position is converted from screen to grid coordinates to find what was
        /// clicked. Only a data cell counts, and the auto-filter row is excluded. The result holds
        /// just the clicked row, even when several rows are selected.
        /// </summary>
        private void gvSearchWorker_DoubleClick(object sender, EventArgs e)
        {
            Point pt = gcSearchWorker.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = gvSearchWorker.CalcHitInfo(pt);
            if (gridHitInfo.InRowCell)
            {
                int rowIndex = gridHitInfo.RowHandle;

                if (rowIndex != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    _worker = new List<Worker>();
                    _worker.Add((Worker)gvSearchWorker.GetRow(rowIndex));
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        #region INIT

        /// <summary>
        /// Must run only once, after ls is set. It also fills the caption and hidden-column
        /// collections that every reload uses.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchWorker_FormTitle");
            btnSelect.Text = ls.GetString("Button_SELECT");
            lblItemCount.Text = ls.GetString("SearchWorker_lblDocumentCount") + "0";
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so a second call on the same form would fail.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("WORKER_ID", ls.GetString("Column_ID"));
            columnCaptions.Add("FULL_NAME", ls.GetString("Column_FULL_NAME"));
            columnCaptions.Add("PIN", ls.GetString("Column_PIN"));
            columnCaptions.Add("ERP_ID", ls.GetString("Column_ERP_ID"));
            columnCaptions.Add("ID_WORKER_GROUP", ls.GetString("Column_GROUP_ID"));
            columnCaptions.Add("WORKER_GROUP_NAME", ls.GetString("Column_GROUP_NAME"));
            columnCaptions.Add("ID_PRINTER", ls.GetString("Column_ID_PRINTER"));
            columnCaptions.Add("PRINTER_NAME", ls.GetString("Column_PRINTER_NAME"));
            columnCaptions.Add("DOMAIN_NAME", ls.GetString("Column_DOMAIN_NAME"));
            columnCaptions.Add("IS_DISABLED", ls.GetString("Column_IS_DISABLED"));
            columnCaptions.Add("ID_SCALE", ls.GetString("Column_ID_SCALE"));
            columnCaptions.Add("MANDATORY_VERSION_PATH", ls.GetString("Column_MANDATORY_VERSION_PATH"));
            columnCaptions.Add("MANDATORY_VERSION", ls.GetString("Column_MANDATORY_VERSION"));
        }

        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID_WORKER_GROUP");
            hiddenColumns.Add("ID_PRINTER");
            hiddenColumns.Add("ID_SCALE");
            hiddenColumns.Add("MANDATORY_VERSION_PATH");
            hiddenColumns.Add("MANDATORY_VERSION");
            hiddenColumns.Add("PIN");
            hiddenColumns.Add("ERP_ID");
            hiddenColumns.Add("WORKER_ID");
            hiddenColumns.Add("PRINTER_NAME");
        }

        /// <summary>
        /// Performs the same rename-and-hide step as getWorkerData, but with the collections passed
        /// in.
        /// </summary>
        private void RenameAndHideColumns(DevExpress.XtraGrid.Views.Grid.GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string xmlFilePath = "SearchWorker\\" + gridView.Name + ".xml";
            GridLocalisation objGridLocalisation = new GridLocalisation();
            objGridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }
        #endregion

        /// <summary>
        /// Column filters are cleared before saving, so the stored layout never reopens with a
        /// leftover filter.
        /// </summary>
        private void SearchWorker_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvSearchWorker.ClearColumnsFilter();
            GridLocalisation objGridLocalisation = new GridLocalisation();
            objGridLocalisation.SaveGrid(this.gcSearchWorker, FormName, this.gcSearchWorker.Name + ".xml");
        }

        /// <summary>
        /// Enter in the grid confirms the current selection in the same way as the Select button.
        /// Setting e.Handled stops the grid from processing the key any further.
        /// </summary>
        private void gcSearchWorker_ProcessGridKey(object sender, KeyEventArgs e)
        {
            DevExpress.XtraGrid.GridControl grid = sender as DevExpress.XtraGrid.GridControl;
            if (grid == null || grid.FocusedView == null) return;
            DevExpress.XtraGrid.Views.Grid.GridView view = grid.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.KeyData == Keys.Return)
            {
                this.GetAllSelectedRows();
                this.DialogResult = DialogResult.OK;
                e.Handled = true;
                this.Close();
            }
        }

        /// <summary>
        /// The prefilled text is selected again once the form shows, so typing replaces it.
        /// </summary>
        private void SearchWorker_Load(object sender, EventArgs e)
        {
            teSearchWorker.SelectAll();
        }
        #region Dispose

        /// <summary>
        /// Disposes the designer component container only when called from Dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchWorker));
            this.teSearchWorker = new DevExpress.XtraEditors.ButtonEdit();
            this.gcSearchWorker = new DevExpress.XtraGrid.GridControl();
            this.gvSearchWorker = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((ISupportInitialize)(this.teSearchWorker.Properties)).BeginInit();
            ((ISupportInitialize)(this.gcSearchWorker)).BeginInit();
            ((ISupportInitialize)(this.gvSearchWorker)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // teSearchWorker
            // 
            this.teSearchWorker.Dock = DockStyle.Top;
            this.teSearchWorker.Location = new Point(0, 0);
            this.teSearchWorker.Name = "teSearchWorker";
            this.teSearchWorker.Properties.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.teSearchWorker.Properties.Appearance.Options.UseFont = true;
            this.teSearchWorker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)9)});
            this.teSearchWorker.Size = new Size(721, 26);
            this.teSearchWorker.TabIndex = 1;
            this.teSearchWorker.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teSearchWorkerHead_ButtonClick);
            this.teSearchWorker.KeyPress += new KeyPressEventHandler(this.teSearchWorkerHead_KeyPress);
            // 
            // gcSearchWorker
            // 
            this.gcSearchWorker.Dock = DockStyle.Fill;
            this.gcSearchWorker.Location = new Point(0, 26);
            this.gcSearchWorker.MainView = this.gvSearchWorker;
            this.gcSearchWorker.Name = "gcSearchWorker";
            this.gcSearchWorker.Size = new Size(721, 257);
            this.gcSearchWorker.TabIndex = 2;
            this.gcSearchWorker.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchWorker});
            this.gcSearchWorker.ProcessGridKey += new KeyEventHandler(this.gcSearchWorker_ProcessGridKey);
            // 
            // gvSearchWorker
            // 
            this.gvSearchWorker.GridControl = this.gcSearchWorker;
            this.gvSearchWorker.Name = "gvSearchWorker";
            this.gvSearchWorker.OptionsBehavior.Editable = false;
            this.gvSearchWorker.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchWorker.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchWorker.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchWorker.OptionsView.ShowGroupPanel = false;
            this.gvSearchWorker.DoubleClick += new EventHandler(this.gvSearchWorker_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = DockStyle.Right;
            this.btnSelect.Location = new Point(626, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(90, 29);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Izberi";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemCount.Dock = DockStyle.Fill;
            this.lblItemCount.Location = new Point(5, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new Size(621, 29);
            this.lblItemCount.TabIndex = 4;
            this.lblItemCount.Text = "Št. uporabnikov:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblItemCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 283);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(3);
            this.panelControl1.Size = new Size(721, 39);
            this.panelControl1.TabIndex = 5;
            // 
            // SearchWorker
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(721, 322);
            this.Controls.Add(this.gcSearchWorker);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.teSearchWorker);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = FormName;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Išči artikel";
            this.FormClosing += new FormClosingEventHandler(this.SearchWorker_FormClosing);
            this.Load += new EventHandler(this.SearchWorker_Load);
            ((ISupportInitialize)(this.teSearchWorker.Properties)).EndInit();
            ((ISupportInitialize)(this.gcSearchWorker)).EndInit();
            ((ISupportInitialize)(this.gvSearchWorker)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
