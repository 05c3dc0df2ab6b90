using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace WMS.Manager.Settings
{
    public class ViewDeviceLicences : DevExpress.XtraEditors.XtraForm
    {
        private SplitContainerControl sccContainer;
        private PanelControl pc1;
        private SimpleButton btnFilterClear;
        private SimpleButton btnExportView;
        private SimpleButton btnFilter;
        private GridControl gcDeviceLicences;
        private GridView gvDeviceLicences;
        private LabelControl lblLicenceTitle;
        private LabelControl lblLicenceCounter;
        private PanelControl pnlToolbar;
        private LabelControl lblLicenceAlert;

        #region Variables and Properties
        private WMS.Manager.Common.Settings.WmsSettings _settings = null;
        const string FormName = "ViewDeviceLicences";
        private WMS.Manager.Common.ApiService apiService = null;
        private WMS.Manager.Common.Settings.SettingsProtector _settProtect = new WMS.Manager.Common.Settings.SettingsProtector();

        private List<WMS.Domain.Manager.Internal.DeviceLicence> _deviceLicenceList;
        private WMS.Domain.Manager.Internal.GeneralSettings _generalSettings = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private SimpleButton btnEditLicenceCount;

        private WMS.Manager.Common.Settings.LocalisedString ls = null;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Events
        public ViewDeviceLicences(WMS.Manager.Common.Settings.WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            InitializeComponent();

            ls = new Common.Settings.LocalisedString(_settings.CInfo);
            apiService = new Common.ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();

            gcDeviceLicences.ForceInitialize();
            gcDeviceLicences.DataSource = new List<WMS.Domain.Manager.Internal.DeviceLicence>();

            var gridLoc = new Common.SupportClasses.GridLocalisation();
            gridLoc.InitGrid(this.gcDeviceLicences, FormName, this.gcDeviceLicences.Name + ".xml");

            GetGeneralSettingsAsync();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            ViewDeviceLicences_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {

        }

        private void ViewDeviceLicences_Load(object sender, EventArgs e)
        {
            getDeviceLicencesAsync();
        }

        /// <summary>
        ///     Fetches the general settings from the server.
        /// </summary>
        private async void GetGeneralSettingsAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                // HTTP GET
                HttpResponseMessage response = await apiService.Client.GetAsync($"settings/generalSettings");
                if (response.IsSuccessStatusCode)
                {
                    // Parse the response body.
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        _generalSettings = Newtonsoft.Json.JsonConvert.DeserializeObject<WMS.Domain.Manager.Internal.GeneralSettings>(responseData);

                        ReloadLicenceStatusCounter();                        
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    WMS.Manager.Common.SupportClasses.CustomHTTPErrorDetail eDetail = new Common.SupportClasses.ExceptionDeserializer(ls)
                        .getErrorDetail(response);

                    XtraMessageBox.Show(eDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch(Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new Common.SupportClasses.ExceptionDeserializer(ls)
                        .getCatchErrorDetail(ex, null, "GetGeneralSettingsAsync"));
            }
        }

        private void ReloadLicenceStatusCounter()
        {
            int licenceCount = _generalSettings?.Licence_count??0;
            int activeLicencesCount = _deviceLicenceList==null ? 0 : _deviceLicenceList.Count(x => x.Is_active);
            lblLicenceCounter.Text = String.Format(ls.GetString("ViewDeviceLicences_lblLicenceCounter"), activeLicencesCount, licenceCount);
            lblLicenceAlert.Visible = licenceCount != 0 && licenceCount < activeLicencesCount;
        }

        /// <summary>
        ///     Fetches the device licences from the server.
        /// </summary>
        private async void getDeviceLicencesAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvDeviceLicences.ShowLoadingPanel();

                // HTTP GET

                HttpResponseMessage response = await apiService.Client.GetAsync($"deviceLicence/list");
                if (response.IsSuccessStatusCode)
                {
                    // Parse the response body.

                    var responseData = response.Content.ReadAsStringAsync().Result;
                    _deviceLicenceList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.DeviceLicence>>(responseData);

                    FillControlsWithDeviceLicenceData();

                    this.Cursor = Cursors.Default;
                    gvDeviceLicences.HideLoadingPanel();
                }
                else
                {
                    WMS.Manager.Common.SupportClasses.CustomHTTPErrorDetail eDetail = new Common.SupportClasses.ExceptionDeserializer(ls)
                        .getErrorDetail(response);

                    XtraMessageBox.Show(eDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvDeviceLicences.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvDeviceLicences.HideLoadingPanel();
                XtraMessageBox.Show(new Common.SupportClasses.ExceptionDeserializer(ls)
                        .getCatchErrorDetail(ex, null, "getDeviceLicenceAsync"));
            }
        }

        /// <summary>
        ///     Sends the new licence count to the server.
        /// </summary>
        private async void UpdateLicenceCounterAsync(decimal newCounter)
        {
            int? oldCounter = _generalSettings.Licence_count;
            try
            {

                this.Cursor = Cursors.AppStarting;

                _generalSettings.Licence_count = Convert.ToInt32(newCounter);
                ReloadLicenceStatusCounter();

                bool success = false;
                var wsRequest = _generalSettings;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync($"settings/generalSettings/updateLicenceCount", _generalSettings);
                if (response.IsSuccessStatusCode)
                {
                    // Parse the response body.
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        success = Newtonsoft.Json.JsonConvert.DeserializeObject<Boolean>(responseData);
                        this.Cursor = Cursors.Default;

                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditGeneralSettings_MergeGeneralSettingsAsync_unsuccessful"));
                        }
                        else
                        {
                            ReloadLicenceStatusCounter();
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    WMS.Manager.Common.SupportClasses.CustomHTTPErrorDetail eDetail = new Common.SupportClasses.ExceptionDeserializer(ls)
                        .getErrorDetail(response);

                    XtraMessageBox.Show(eDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new Common.SupportClasses.ExceptionDeserializer(ls)
                        .getCatchErrorDetail(ex, null, "UpdateLicenceCounterAsync"));
            }
            _generalSettings.Licence_count = oldCounter;
        }

        private void FillControlsWithDeviceLicenceData()
        {
            gcDeviceLicences.DataSource = _deviceLicenceList;
            Common.SupportClasses.MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeviceLicences);
            gvDeviceLicences.OptionsView.ColumnAutoWidth = false;
            gvDeviceLicences.ClearSelection();

            string layoutFilePath = "ViewDeviceLicence\\" + this.gvDeviceLicences.Name + ".xml";
            RenameAndHideColumns(gvDeviceLicences, columnCaptions, hiddenColumns, layoutFilePath);

            gcDeviceLicences.RefreshDataSource();

            ReloadLicenceStatusCounter();
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewDeviceLicences_FormTitle");

            btnFilter.Text = ls.GetString("ViewDeviceLicences_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewDeviceLicences_btnFilterClear");
            btnExportView.Text = ls.GetString("ViewDeviceLicences_btnExportView");
            lblLicenceTitle.Text = ls.GetString("ViewDeviceLicences_lblLicenceTitle");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            var gridLoc = new Common.SupportClasses.GridLocalisation();
            gridLoc.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("COLUMN_DeviceLicence_ID"));
            columnCaptions.Add("NAME", ls.GetString("COLUMN_DeviceLicence_NAME"));
            columnCaptions.Add("DEVICE_ID", ls.GetString("COLUMN_DeviceLicence_DEVICE_ID"));
            columnCaptions.Add("LICENCE_TYPE", ls.GetString("COLUMN_DeviceLicence_LICENCE_TYPE"));
            columnCaptions.Add("IS_ACTIVE", ls.GetString("COLUMN_DeviceLicence_IS_ACTIVE"));
        }

        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
        }

        private void ViewDeviceLicences_Activated(object sender, EventArgs e)
        {
            Common.SupportClasses.MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeviceLicences);
        }

        private void ViewDeviceLicences_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            gvDeviceLicences.ClearColumnsFilter();

            var gridLoc = new Common.SupportClasses.GridLocalisation();
            gridLoc.SaveGrid(this.gcDeviceLicences, FormName, this.gcDeviceLicences.Name + ".xml");
        }

        private void gvDeviceLicences_DoubleClick(object sender, EventArgs e)
        {
            var point = gcDeviceLicences.PointToClient(Control.MousePosition);
            var info = gvDeviceLicences.CalcHitInfo(point);
            if (info.InRowCell)
            {
                var row = info.RowHandle;
                if (row != GridControl.AutoFilterRowHandle)
                {
                    ShowEditDeviceLicence((WMS.Domain.Manager.Internal.DeviceLicence)gvDeviceLicences.GetRow(row));
                }
            }
        }

        private void ShowEditDeviceLicence(WMS.Domain.Manager.Internal.DeviceLicence deviceLicence)
        {
            using (EditDeviceLicence edit = new EditDeviceLicence(deviceLicence, _settings))
            {
                edit.StartPosition = FormStartPosition.CenterParent;
                edit.ShowDialog();

                if (edit.DialogResult == DialogResult.OK)
                {
                    if (edit._isDeleted)
                    {
                        _deviceLicenceList.Remove(deviceLicence);
                    }
                    else
                    {
                        deviceLicence.Is_active = edit.GetDeviceLicence().Is_active;
                        deviceLicence.Name = edit.GetDeviceLicence().Name;
                    }
                    ReloadLicenceStatusCounter();
                    gcDeviceLicences.RefreshDataSource();
                }
            }
        }

        private void btnEditLicenceCount_Click(object sender, EventArgs e)
        {
            using (var d = new Common.SimpleInputDialog(ls.GetString("MainForm_SimpleInputDialog_AdminSignInTitle"), ls.GetString("MainForm_SimpleInputDialog_AdminSignIn"), true))
            {
                d.StartPosition = FormStartPosition.Manual;
                d.Location = new Point(Width - d.Width - 50, 50);

                if (d.ShowDialog() == DialogResult.OK)
                {
                    if (d.EditValue != null && (d.EditValue.ToString() == "<ADMIN_CODE_1>" || d.EditValue.ToString() == "<ADMIN_CODE_2>"))
                    {
                        using(var f = new Common.CustomDecimalInput(_settings, _generalSettings?.Licence_count, null))
                        {
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                UpdateLicenceCounterAsync(f.SelectedDecimal);
                            }
                        }
                    }
                }
            }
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewDeviceLicences));
            this.sccContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.pc1 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.gcDeviceLicences = new DevExpress.XtraGrid.GridControl();
            this.gvDeviceLicences = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlToolbar = new DevExpress.XtraEditors.PanelControl();
            this.lblLicenceAlert = new DevExpress.XtraEditors.LabelControl();
            this.lblLicenceCounter = new DevExpress.XtraEditors.LabelControl();
            this.lblLicenceTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnEditLicenceCount = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).BeginInit();
            this.sccContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).BeginInit();
            this.pc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDeviceLicences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceLicences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlToolbar)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // sccContainer
            // 
            this.sccContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccContainer.IsSplitterFixed = true;
            this.sccContainer.Location = new System.Drawing.Point(0, 0);
            this.sccContainer.Name = "sccContainer";
            this.sccContainer.Panel1.Controls.Add(this.pc1);
            this.sccContainer.Panel1.Text = "Panel1";
            this.sccContainer.Panel2.Controls.Add(this.gcDeviceLicences);
            this.sccContainer.Panel2.Controls.Add(this.pnlToolbar);
            this.sccContainer.Panel2.Text = "Panel2";
            this.sccContainer.Size = new System.Drawing.Size(921, 395);
            this.sccContainer.SplitterPosition = 200;
            this.sccContainer.TabIndex = 8;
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
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            // gcDeviceLicences
            // 
            this.gcDeviceLicences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDeviceLicences.Location = new System.Drawing.Point(0, 46);
            this.gcDeviceLicences.MainView = this.gvDeviceLicences;
            this.gcDeviceLicences.Name = "gcDeviceLicences";
            this.gcDeviceLicences.Size = new System.Drawing.Size(716, 349);
            this.gcDeviceLicences.TabIndex = 0;
            this.gcDeviceLicences.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDeviceLicences});
            // 
            // gvDeviceLicences
            // 
            this.gvDeviceLicences.GridControl = this.gcDeviceLicences;
            this.gvDeviceLicences.Name = "gvDeviceLicences";
            this.gvDeviceLicences.OptionsBehavior.Editable = false;
            this.gvDeviceLicences.OptionsBehavior.ReadOnly = true;
            this.gvDeviceLicences.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvDeviceLicences.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvDeviceLicences.OptionsSelection.MultiSelect = true;
            this.gvDeviceLicences.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvDeviceLicences.OptionsView.ShowAutoFilterRow = true;
            this.gvDeviceLicences.DoubleClick += new System.EventHandler(this.gvDeviceLicences_DoubleClick);
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.lblLicenceAlert);
            this.pnlToolbar.Controls.Add(this.btnEditLicenceCount);
            this.pnlToolbar.Controls.Add(this.lblLicenceCounter);
            this.pnlToolbar.Controls.Add(this.lblLicenceTitle);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 0);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(716, 46);
            this.pnlToolbar.TabIndex = 5;
            // 
            // lblLicenceAlert
            // 
            this.lblLicenceAlert.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblLicenceAlert.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblLicenceAlert.Appearance.Options.UseFont = true;
            this.lblLicenceAlert.Appearance.Options.UseForeColor = true;
            this.lblLicenceAlert.Appearance.Options.UseTextOptions = true;
            this.lblLicenceAlert.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblLicenceAlert.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLicenceAlert.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLicenceAlert.Location = new System.Drawing.Point(360, 2);
            this.lblLicenceAlert.Name = "lblLicenceAlert";
            this.lblLicenceAlert.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblLicenceAlert.Size = new System.Drawing.Size(343, 42);
            this.lblLicenceAlert.TabIndex = 5;
            this.lblLicenceAlert.Text = "Vsi terminali bodo blokirani! Sprostite zadostno število licenc! ";
            this.lblLicenceAlert.Visible = false;
            // 
            // lblLicenceCounter
            // 
            this.lblLicenceCounter.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLicenceCounter.Appearance.Options.UseFont = true;
            this.lblLicenceCounter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLicenceCounter.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLicenceCounter.Location = new System.Drawing.Point(181, 2);
            this.lblLicenceCounter.Name = "lblLicenceCounter";
            this.lblLicenceCounter.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblLicenceCounter.Size = new System.Drawing.Size(137, 42);
            this.lblLicenceCounter.TabIndex = 4;
            // 
            // lblLicenceTitle
            // 
            this.lblLicenceTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLicenceTitle.Appearance.Options.UseFont = true;
            this.lblLicenceTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLicenceTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLicenceTitle.Location = new System.Drawing.Point(2, 2);
            this.lblLicenceTitle.Name = "lblLicenceTitle";
            this.lblLicenceTitle.Size = new System.Drawing.Size(179, 42);
            this.lblLicenceTitle.TabIndex = 4;
            this.lblLicenceTitle.Text = "Zasedenost licenc: ";
            // 
            // btnEditLicenceCount
            // 
            this.btnEditLicenceCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEditLicenceCount.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.btnEditLicenceCount.Location = new System.Drawing.Point(318, 2);
            this.btnEditLicenceCount.Name = "btnEditLicenceCount";
            this.btnEditLicenceCount.Size = new System.Drawing.Size(42, 42);
            this.btnEditLicenceCount.TabIndex = 6;
            this.btnEditLicenceCount.Click += new System.EventHandler(this.btnEditLicenceCount_Click);
            // 
            // ViewDeviceLicences
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 395);
            this.Controls.Add(this.sccContainer);
            this.Name = "ViewDeviceLicences";
            this.Text = "Načini plačila";
            this.Activated += new System.EventHandler(this.ViewDeviceLicences_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewDeviceLicences_FormClosing);
            this.Load += new System.EventHandler(this.ViewDeviceLicences_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).EndInit();
            this.sccContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).EndInit();
            this.pc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDeviceLicences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceLicences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlToolbar)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
