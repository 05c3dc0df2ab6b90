/*
 * Loads system log entries from a web service and shows them in a read-only grid, filtered by row
 * limit, date range, delivery carrier and search text. The constructor localises the captions,
 * fills the row-count combo and the carrier lookup, then InitGrid runs the first search. The
 * filter button, which is also the form's accept button, rebuilds the query string from the filter
 * controls in ParseFilterQueryForUrl and passes it to getLogsData. getLogsData swaps the grid's
 * data source and reapplies column captions from columnCaptions, which must already be filled.
 * Closing the form saves the grid layout that InitGrid loaded.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars.Ribbon;

using Newtonsoft.Json;

namespace WMS.Manager.Settings
{
    public partial class ViewSystemEventLog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// There are two clients with different base paths: this one serves the log search, and
        /// apiServiceManager serves the carrier list.
        /// </summary>
        ApiService apiService = null;
        ApiService apiServiceManager = null;
		WmsSettings _settings = null;

        private const string FormName = "ViewSystemEventLog";

        /// <summary>
        /// Replaced after each successful search, and set to an empty list rather than null when
        /// the body deserializes to null.
        /// </summary>
        List<SystemLog> _systemLogsList = null;
        RibbonControl _mainRibbonControl = null;

        /// <summary>
        /// Maps carrier id to carrier name for the lookup. It is created in the constructor before
        /// FillControls runs, because fillDeliveryCarrierSettings adds to it.
        /// </summary>
        Dictionary<int, string> _carrierList;
        List<DeliveryCarrierSetting> _DeliveryCarrierSettingList = null;

        LocalisedString ls = null;
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps raw field names to localised captions. SetColumnCaptions fills it once, and a
        /// second call would throw on the duplicate keys.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

		public ViewSystemEventLog(WmsSettings settings, RibbonControl ribbonControl)
        {
			_settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
			// ls is created before InitializeComponent, but LocaliseFormControls must come after
			// it because it writes to the designer's controls. Both ApiService instances must
			// exist before FillControls and InitGrid start their requests.
			InitializeComponent();

			apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
			apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");

            _carrierList = new Dictionary<int, string>();

            LocaliseFormControls();
            // FillCouriers is async void, so the constructor goes on before the carriers arrive.
            // The first search therefore runs with the courier lookup still unset.
            FillControls();
			
			InitGrid();
        }

        private void FillControls()
        {
            FillNumberOfRows();
            FillCouriers();
        }

        /// <summary>
        /// The last item is the "show all" entry. ParseFilterQueryForUrl recognises it only by its
        /// position at index Count - 1, so it must stay last. Index 0 makes 100 rows the default.
        /// </summary>
        private void FillNumberOfRows()
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = cbShowNumberOfRows.Properties.Items;
            coll.BeginUpdate();
            try
            {
                coll.Add("100");
                coll.Add("1000");
                coll.Add("5000");
                coll.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                coll.EndUpdate();
            }
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        /// <summary>
        /// The lookup is bound only after the await. A dictionary source yields Key and Value
        /// columns, which become the value and display members. A null EditValue means no courier
        /// filter.
        /// </summary>
        private async void FillCouriers()
        {
            await fillDeliveryCarrierSettings();
            lueCouriers.Properties.DataSource = _carrierList;

            lueCouriers.Properties.PopulateColumns();
            lueCouriers.Properties.ForceInitialize();
            lueCouriers.Properties.ValueMember = "Key";
            lueCouriers.Properties.DisplayMember = "Value";
            lueCouriers.EditValue = null;
        }

        /// <summary>
        /// Always returns true. If the fetch failed, the settings list keeps its old value (null on
        /// first load), and the dictionary is left empty. When ids repeat, the first name seen is
        /// kept.
        /// </summary>
        private async Task<bool> fillDeliveryCarrierSettings()
        {
            await getDeliveryCarrierSettingAsync();
            if (_DeliveryCarrierSettingList == null)
                return true;
            foreach (DeliveryCarrierSetting deliveryCarrierSetting in _DeliveryCarrierSettingList)
            {
                if (!_carrierList.ContainsKey(deliveryCarrierSetting.Id_delivery_carrier))
                   _carrierList.Add(deliveryCarrierSetting.Id_delivery_carrier, deliveryCarrierSetting.Delivery_carrier);
            }
            return true;
        }

        /// <summary>
        /// An empty list gives the grid a source right away. getLogsData is async void, so the
        /// saved layout is applied before any data arrives.
        /// </summary>
        private void InitGrid()
        {
            gcViewLogs.DataSource = new List<SystemLog>();
            getLogsData(ParseFilterQueryForUrl());
            
			GridLocalisation localisation = new GridLocalisation();
			localisation.InitGrid(gcViewLogs, FormName, gcViewLogs.Name + ".xml");
        }

		private void btnFilterProducts_Click(object sender, EventArgs e)
        {
            getLogsData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Builds one dictionary entry per set filter, with keys that already end in "=". For
        /// example, rows "1000", no dates, courier 3 and empty search give {"rowCount=": "1000",
        /// "courier=": "3"}. Dates keep only the yyyy-MM-dd part.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            string dateFormat = "yyyy-MM-dd";
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            // With the "show all" entry selected, no rowCount parameter is sent.
            if (!(cbShowNumberOfRows.SelectedIndex == cbShowNumberOfRows.Properties.Items.Count - 1))
                parameters.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            if (dateCreatedPicker.EditValue != null)
                parameters.Add("fromDt=", ((DateTime)dateCreatedPicker.EditValue).ToString(dateFormat));

            if (dateToPicker.EditValue != null)
                parameters.Add("toDt=", ((DateTime)dateToPicker.EditValue).ToString(dateFormat));

            // EditValue holds the dictionary key, so the courier is sent as its id rather than its
            // name.
            if (lueCouriers.EditValue != null && !string.IsNullOrEmpty(lueCouriers.EditValue.ToString()))
                parameters.Add("courier=", lueCouriers.EditValue.ToString());
                
            if (searchTextEdit.Text != null && searchTextEdit.Text!="")
                parameters.Add("srch=", searchTextEdit.Text.ToString());
            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// On success, the grid gets the new list, the ribbon row count is updated, columns are
        /// ordered and sorted by timestamp descending, and captions and hiding are applied. On an
        /// HTTP error status, the error code is shown. Each path, including exceptions, restores
        /// the cursor and hides the loading panel.
        /// </summary>
        private async void getLogsData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvViewLogs.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.GetAsync("system-logs/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;

					List<SystemLog> logsList = JsonConvert.DeserializeObject<List<SystemLog>>(responseData);

					// A body of JSON null deserializes to null. Replacing it with an empty list
					// keeps the grid and row count working.
					if (logsList != null)
                        _systemLogsList = logsList;
                    else
                        _systemLogsList = new List<SystemLog>();

                    gcViewLogs.DataSource = _systemLogsList;
					MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewLogs);

                    gvViewLogs.OptionsView.ColumnAutoWidth = false;
					if (gvViewLogs.Columns.ColumnByFieldName(ls.GetString("SystemEventLog_TIMESTAMP")) != null) gvViewLogs.Columns.ColumnByFieldName(ls.GetString("SystemEventLog_TIMESTAMP")).VisibleIndex = 0;
					if (gvViewLogs.Columns.ColumnByFieldName(ls.GetString("SystemEventLog_TIMESTAMP")) != null) gvViewLogs.Columns.ColumnByFieldName(ls.GetString("SystemEventLog_TIMESTAMP")).VisibleIndex = 1;
					if (gvViewLogs.Columns.ColumnByFieldName(ls.GetString("SystemEventLog_MESSAGE")) != null) gvViewLogs.Columns.ColumnByFieldName(ls.GetString("SystemEventLog_MESSAGE")).VisibleIndex = 2;
					if (gvViewLogs.Columns.ColumnByFieldName(ls.GetString("SystemEventLog_TIMESTAMP")) != null) gvViewLogs.Columns.ColumnByFieldName(ls.GetString("SystemEventLog_TIMESTAMP")).SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                    gvViewLogs.ClearSelection();
                    
                    // The path is relative and uses a folder named after the form, with the grid
                    // view's name as the file name.
                    string xmlFilePath = "ViewSystemEventLog\\" + gvViewLogs.Name + ".xml";
                    GridLocalisation grdLocalisation = new GridLocalisation();
                    grdLocalisation.RenameAndHideColumns(gvViewLogs, columnCaptions, hiddenColumns, xmlFilePath);
					
                    gcViewLogs.RefreshDataSource();
                    this.Cursor = Cursors.Default;
                    gvViewLogs.HideLoadingPanel();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewLogs.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvViewLogs.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getSystemLogs"));
            }
        }

        /// <summary>
        /// Fills _DeliveryCarrierSettingList and returns true only on a success status. Failures
        /// show a message to the user and return false, leaving the list unchanged.
        /// </summary>
        private async Task<bool> getDeliveryCarrierSettingAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("deliveryCarrierSetting/list");

                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    _DeliveryCarrierSettingList = JsonConvert.DeserializeObject<List<DeliveryCarrierSetting>>(responseData);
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDeliveryCarrierSettingAsync"));
            }
            return false;
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewSystemLogs_FormTitle");
            btnFilterProducts.Text = ls.GetString("Button_btnFilter");
            btnFilterClear.Text = ls.GetString("Button_btnClear");
            btnExportView.Text = ls.GetString("Button_btnExport");
            groupFilterLogs.Caption = ls.GetString("ViewSystemEventLog_groupFilterLogs");
            lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");
            lblDateCreated.Text = ls.GetString("ViewSystemEventLog_lblDateCreated");
            lblDateTo.Text = ls.GetString("ViewSystemEventLog_lblDateTo");
            lblCouriers.Text = ls.GetString("ViewSystemEventLog_lblCouriers");
            lblSearch.Text = ls.GetString("ViewSystemEventLog_lblSearch");
            SetColumnCaptions();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("SystemEventLog_ID"));
            columnCaptions.Add("TIMESTAMP", ls.GetString("SystemEventLog_TIMESTAMP"));
            columnCaptions.Add("MESSAGE", ls.GetString("SystemEventLog_MESSAGE"));
            columnCaptions.Add("LEVEL", ls.GetString("SystemEventLog_LEVEL"));
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            // Resets the filter controls inside the nav bar. It does not run a new search.
            SearchFilterControls.Clear(navBarFilter);
        }

        /// <summary>
        /// With more than 1000 data rows the user is asked to confirm. No, Cancel or closing the
        /// dialog all stop the export.
        /// </summary>
        private void btnExportView_Click(object sender, EventArgs e)
        {
            if (gvViewLogs.DataRowCount > 1000)
            {
                DialogResult dialogResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                if (dialogResult != DialogResult.Yes)
                    return;
            }

            GridExporter gridExport = new GridExporter();
            gridExport.ShowPreview(gcViewLogs, gvViewLogs, this.Name);
        }

		/// <summary>
		/// Keeps the ribbon's row count in step with this form's grid whenever the form becomes
		/// active.
		/// </summary>
		void ViewSystemEventLog_Activated(object sender, EventArgs e)
        {
			MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewLogs);
        }

        /// <summary>
        /// Column filters are cleared before the layout is saved under the same form name and file
        /// name that InitGrid loads.
        /// </summary>
        private void ViewSystemEventLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvViewLogs.ClearColumnsFilter();
            GridLocalisation localisation = new GridLocalisation();
            localisation.SaveGrid(gcViewLogs, FormName, gcViewLogs.Name + ".xml");
        }
    }
}
