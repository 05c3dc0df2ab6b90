/*
 * Shows analytics records from the master-data web service in a read-only grid, filtered by code,
 * name and a row limit. The constructor fills the caption and hidden-column lists and the
 * row-limit combo before InitGrid runs the first search. Each search builds a query string from
 * the filter inputs, GETs analytics/search, binds the returned list and reapplies captions, hidden
 * columns and layout. The Activated handler and each search push the grid's row count to the
 * ribbon passed in, and closing saves the grid layout.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using System.Net.Http;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraEditors.Controls;

namespace WMS.Manager.MasterData
{
    public partial class ViewAnalytics : XtraForm
    {
        /// <summary>
        /// Created once in the constructor with the service base path; each search appends its
        /// relative "analytics/search" route to this client.
        /// </summary>
        private ApiService apiService = null;
        private const string FormName = "ViewAnalytics";

        private WmsSettings _settings = null;

        /// <summary>
        /// Replaced by every successful search and bound directly as the grid's data source.
        /// </summary>
        private List<Analytics> _analyticsList = null;

        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;

        /// <summary>
        /// Order matters: LocaliseFormControls fills columnCaptions and hiddenColumns, and
        /// FillControls selects the default row limit, and InitGrid's first search reads both, so
        /// they must run before it, as must the creation of apiService.
        /// </summary>
        public ViewAnalytics(WmsSettings settings, RibbonControl ribbonControl)
        {
            this._settings = settings;
            this.ls = new LocalisedString(_settings.CInfo);
            this._mainRibbonControl = ribbonControl;

            InitializeComponent();

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");

            LocaliseFormControls();

            FillControls();

            InitGrid();
        }

        private void InitGrid()
        {
            // Binds an empty list first so the grid has a data source while the stored layout is
            // applied and before the first search returns.
            gcViewAnalytics.DataSource = new List<Analytics>();

            GridLocalisation gLoc = new GridLocalisation();
            gLoc.InitGrid(gcViewAnalytics, FormName, gcViewAnalytics.Name + ".xml");

            getAnalyticsData(ParseFilterQueryForUrl());
        }

        private void btnFilterAnalytics_Click(object sender, EventArgs e)
        {
            getAnalyticsData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Builds the query string from the filter inputs. Keys already carry the "=", and values
        /// are trimmed, so a box holding only spaces adds nothing. rowCount is omitted when the
        /// last combo item is selected: index 0 sends rowCount=1000, while index 2 sends no limit.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> GetParams = new Dictionary<string, string>();

            // code
            if (!string.IsNullOrEmpty(txtAnalyticCode.Text.Trim()))
                GetParams.Add("code=", txtAnalyticCode.Text.Trim());

            // name
            if (!string.IsNullOrEmpty(txtAnalyticName.Text.Trim()))
                GetParams.Add("name=", txtAnalyticName.Text.Trim());

            // rowCount
            if (cbShowNumberOfRows.SelectedIndex != (cbShowNumberOfRows.Properties.Items.Count - 1))
                GetParams.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            return UriFriendly.getParameterString(GetParams);
        }

        /// <summary>
        /// Declared async void, so every failure is caught here. The cursor and the loading panel
        /// are reset on the success, HTTP-error and exception paths alike.
        /// </summary>
        private async void getAnalyticsData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvViewAnalytics.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("analytics/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Analytics> responseCustomerList = JsonConvert.DeserializeObject<List<Analytics>>(responseData);

                    // A body that deserializes to null still binds an empty list, so old rows are
                    // not left on screen.
                    if (responseCustomerList != null)
                        _analyticsList = responseCustomerList;
                    else
                        _analyticsList = new List<Analytics>();

                    gcViewAnalytics.DataSource = _analyticsList;

                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewAnalytics);

                    string xmlFilePath = "ViewAnalytics\\" + gvViewAnalytics.Name + ".xml";
                    GridLocalisation gLoc = new GridLocalisation();
                    // Captions and hidden columns are reapplied after each bind, using the lists
                    // filled in LocaliseFormControls, before the stored layout is loaded again.
                    gLoc.RenameAndHideColumns(gvViewAnalytics, columnCaptions, hiddenColumns, xmlFilePath);
                    gLoc.InitGrid(gcViewAnalytics, FormName, gcViewAnalytics.Name + ".xml");

                    this.Cursor = Cursors.Default;
                    gvViewAnalytics.HideLoadingPanel();
                }
                else
                {
                    // For a non-success status, only the eCode of the parsed error detail is shown
                    // to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewAnalytics.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvViewAnalytics.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getAnalyticsData"));
            }
        }

        private void FillControls()
        {
            FillNumberOfRows();
        }

        /// <summary>
        /// Item order is relied on: ParseFilterQueryForUrl treats the last item as no row limit, so
        /// new limits must be inserted before it. Index 0 makes 1000 rows the default.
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
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewAnalytics_FormTitle");

            btnFilterAnalytics.Text = ls.GetString("ViewAnalytics_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewAnalytics_btnClear");
            btnExportView.Text = ls.GetString("ViewAnalytics_btnExport");

            this.groupFilterAnalytics.Caption = ls.GetString("ViewAnalytics_groupFilterAnalytics");
            this.lblAnalyticCode.Text = ls.GetString("ViewAnalytics_lblAnalyticCode");
            this.lblAnalyticName.Text = ls.GetString("ViewAnalytics_lblAnalyticName");
            this.lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Keys are upper-case field names. Entries are added with Dictionary.Add, so
        /// LocaliseFormControls must run only once per form, or it throws on the duplicate keys.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("ResponseAnalytics_ANALYTIC_ID"));
            columnCaptions.Add("CODE", ls.GetString("ResponseAnalytics_ANALYTIC_CODE"));
            columnCaptions.Add("NAME", ls.GetString("ResponseAnalytics_ANALYTIC_NAME"));
            columnCaptions.Add("ACTIVE", ls.GetString("ResponseAnalytics_ANALYTIC_ACTIVE"));
        }

        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
        }

        /// <summary>
        /// Only resets the filter inputs; the grid keeps its rows until the filter button runs a
        /// new search.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // Asks for confirmation above 1000 rows, so a 5000-row search prompts first. Only Yes
            // continues; No or Cancel abort the preview.
            if (gvViewAnalytics.DataRowCount > 1000)
            {
                System.Windows.Forms.DialogResult dResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dResult != System.Windows.Forms.DialogResult.Yes)
                    return;
            }
            GridExporter gridExporter = new GridExporter();
            gridExporter.ShowPreview(gcViewAnalytics, gvViewAnalytics, this.Name);
        }

        /// <summary>
        /// Runs each time the form is activated, so the ribbon passed in shows this grid's row
        /// count again.
        /// </summary>
        private void ViewCustomers_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewAnalytics);
        }

        /// <summary>
        /// Column filters are cleared before saving, so the saved layout holds no grid-level
        /// filter.
        /// </summary>
        private void ViewCustomers_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvViewAnalytics.ClearColumnsFilter();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(gcViewAnalytics, FormName, gcViewAnalytics.Name + ".xml");
        }

        /// <summary>
        /// A negative ListSourceRowIndex means a non-data row, so those are skipped. For ACTIVE,
        /// matched case-insensitively, only an int 1 shows the active text; 0 or a non-int value
        /// shows inactive, and null keeps the default text.
        /// </summary>
        private void gvViewAnalytics_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex >= 0)
            {
                if (e.Column.FieldName.ToUpper() == "ACTIVE" && e.Value != null)
                {
                    if (e.Value != null && e.Value is int && (int)e.Value == 1)
                        e.DisplayText = ls.GetString("ResponseAnalytics_active");
                    else
                        e.DisplayText = ls.GetString("ResponseAnalytics_inactive");
                }
            }
        }
    }
}
