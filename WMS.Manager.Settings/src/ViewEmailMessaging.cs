/*
 * Shows email event settings from the manager web API in a read-only DevExpress grid. Loading and
 * the filter button both run the same async fetch of "emailEventSetting/list", which deserializes
 * the JSON and binds the list to the grid. Column captions and hidden columns are collected once
 * in the constructor and then applied after each bind. Double-clicking a data row opens an edit
 * dialog, copies its Enabled flag back and reloads the list. The grid layout goes through
 * GridLocalisation under the same form and file names at construction and at closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using Newtonsoft.Json;
using DevExpress.XtraBars.Ribbon;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Net.Http;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Base;

namespace WMS.Manager.Settings
{
    public partial class ViewEmailMessaging : XtraForm
    {
        #region Declarations

        private WmsSettings _settings = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private RibbonControl _mainRibbonControl = null;
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Both InitGrid in the constructor and SaveGrid in FormClosing use this key, so the two
        /// calls always refer to the same name.
        /// </summary>
        private const string FormName = "ViewEmailMessagin";
        private LocalisedString ls = null;

        /// <summary>
        /// Holds the list from the last successful response; it is null until the first load
        /// completes and is replaced on each reload.
        /// </summary>
        List<EmailEventSetting> _emailEventSettingList;

        /// <summary>
        /// FillControlsWithEmailEventSettingData looks the column up directly by this field name,
        /// so it must match a bound field exactly as written.
        /// </summary>
        private const string _lastSentDate = "Last_sent_date";

		#endregion

        /// <summary>
        /// ls needs _settings and must exist before LocaliseFormControls, which sets texts and
        /// fills the caption and hidden-column lists. The grid is forced to initialize and given an
        /// empty list before InitGrid runs, so it has a data source before any data arrives.
        /// </summary>
        public ViewEmailMessaging(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            InitializeComponent();
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, @"/ManagerApi.svc/");
            LocaliseFormControls();
            gcEmailMessaging.ForceInitialize();
            gcEmailMessaging.DataSource = new List<EmailEventSetting>();

            new GridLocalisation().InitGrid(gcEmailMessaging, FormName, gcEmailMessaging.Name + ".xml");
        }


        #region Events
        /// <summary>
        /// This button is also the form's AcceptButton, so pressing Enter refetches the whole list
        /// the same way the Load event does.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            ViewEmailMessaging_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private void btnExportView_Click(object sender, EventArgs e)
        {

        }

        #region Functions
        /// <summary>
        /// Because this is async void, callers do not wait for it and cannot see its errors. On
        /// success, on an HTTP error status and on an exception alike, the cursor and the loading
        /// panel are reset and any error is shown in a message box.
        /// </summary>
        async private void getEmailEventSettingAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvEmailMessaging.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("emailEventSetting/list");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _emailEventSettingList = JsonConvert.DeserializeObject<List<EmailEventSetting>>(responseData);

                    FillControlsWithEmailEventSettingData();

                    Cursor = Cursors.Default;
                    gvEmailMessaging.HideLoadingPanel();
                }
                else
                {
                    // A non-success status shows only the eCode from the deserialized error
                    // detail.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvEmailMessaging.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvEmailMessaging.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }
        private void FillControlsWithEmailEventSettingData()
        {
            gcEmailMessaging.DataSource = _emailEventSettingList;
            // The row count is set after binding so that it reflects the newly bound list.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvEmailMessaging);

            gvEmailMessaging.OptionsView.ColumnAutoWidth = false;
            
            gvEmailMessaging.ClearSelection();
            // For example, this produces "ViewEmailMessaging\gvEmailMessaging.xml", a path built
            // from the view name rather than the grid control name used by InitGrid and SaveGrid.
            string xmlFilePath = @"ViewEmailMessaging\" + gvEmailMessaging.Name + ".xml";
            RenameAndHideColumns(gvEmailMessaging, columnCaptions, hiddenColumns, xmlFilePath);

			// The standard "g" format shows the general date with short time, so the date is shown
			// without seconds.
			gvEmailMessaging.Columns[_lastSentDate].DisplayFormat.FormatString = "g";

            gcEmailMessaging.RefreshDataSource();
        }
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewEmailMessaging_FormTitle");
            btnFilter.Text = ls.GetString("ViewEmailMessaging_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewEmailMessaging_btnFilterClear");
            btnExportView.Text = ls.GetString("ViewEmailMessaging_btnExportView");

            SetColumnCaptions();
            SetHiddenColumns();
        }
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)

        {
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once per instance; here
        /// it is reached only from the constructor.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("COLUMN_ViewEmailMessaging_ID"));
            columnCaptions.Add("EMAIL", ls.GetString("COLUMN_ViewEmailMessaging_EMAIL"));
            columnCaptions.Add("EVENT", ls.GetString("COLUMN_ViewEmailMessaging_EVENT"));
            columnCaptions.Add("ENABLED", ls.GetString("COLUMN_ViewEmailMessaging_ENABLED"));
            columnCaptions.Add("DELAY", ls.GetString("COLUMN_ViewEmailMessaging_DELAY"));
            columnCaptions.Add("LAST_SENT_DATE", ls.GetString("COLUMN_ViewEmailMessaging_LAST_SENT_DATE"));
        }
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
        }
        /// <summary>
        /// Only Enabled is copied back onto the bound object, and RefreshDataSource repaints the
        /// grid with it before the caller reloads.
        /// </summary>
        private void ShowEditEmailEventSetting(EmailEventSetting emailEventSetting)
        {
            using (EditEmailEventSetting ees = new EditEmailEventSetting(emailEventSetting, _settings))
            {
                ees.StartPosition = FormStartPosition.CenterParent;
                ees.ShowDialog();
                if (ees.DialogResult == DialogResult.OK)
                {
                    emailEventSetting.Enabled = ees.GetEmailEventSetting().Enabled;
                    gcEmailMessaging.RefreshDataSource();
                }
            }
        }
		#endregion

		private void ViewEmailMessaging_Load(object sender, EventArgs e)
		{
            getEmailEventSettingAsync();
		}

        /// <summary>
        /// Column filters are cleared before SaveGrid, so the filter values typed into the auto
        /// filter row are not part of what gets saved.
        /// </summary>
        private void ViewEmailMessaging_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvEmailMessaging.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcEmailMessaging, FormName, gcEmailMessaging.Name + ".xml");
        }

        /// <summary>
        /// The ribbon row count is refreshed each time the form becomes active, so it shows this
        /// grid's count.
        /// </summary>
        private void ViewEmailMessaging_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvEmailMessaging);
        }

    
        private void gvEmailMessaging_DoubleClick(object sender, EventArgs e)
        {
            // The screen mouse position is converted to grid coordinates for the hit test, and
            // only a data cell outside the auto filter row opens the editor.
            Point pt = gcEmailMessaging.PointToClient(Control.MousePosition);
            GridHitInfo info = gvEmailMessaging.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if(rowHandle !=  DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    ShowEditEmailEventSetting((EmailEventSetting)gvEmailMessaging.GetRow(rowHandle));
                    // The reload starts after the modal dialog closes and is not awaited.
                    getEmailEventSettingAsync();
                }
            }
        }

        private void gvEmailMessaging_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // The field name is compared in upper case. Only the string
            // "NEW_DOCUMENT_IN_WAITING_QUEUE" gets localized text, and any other value, including
            // null or a non-string, is shown as empty.
            if (e.Column.FieldName.ToUpper() == "EVENT")
            {
                if ((e.Value != null) && (e.Value is string) && (e.Value.ToString() == "NEW_DOCUMENT_IN_WAITING_QUEUE"))
                {
                    e.DisplayText = ls.GetString("EmailEventSetting_NEW_DOCUMENT_IN_WAITING_QUEUE");
                }
                else
                {
                    e.DisplayText = "";
                }
            }
        }
    }
}
