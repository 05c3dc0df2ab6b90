/*
 * A modal lookup dialog that loads location route paths from the master-data API into a read-only
 * grid and returns the row the user picks. The constructor builds the localised strings and the
 * API clients, fills the column captions, then starts the first fetch. The Filter button repeats
 * the fetch with the warehouse text, and the fetch replaces the grid's data source, column
 * captions, count label and ribbon row count each time. Selecting a row with the button or by
 * double-clicking a data cell stores it in _selectedPath, sets DialogResult to OK and closes the
 * form.
 */
using System;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Views.Base;
using static DevExpress.XtraEditors.Mask.MaskSettings;
using DevExpress.XtraBars.Ribbon;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common
{
    public partial class SearchLocationRoutePath : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used as the form's Name and as the layout key passed to InitGrid, so changing it changes
        /// where the grid layout is stored.
        /// </summary>
        private const string FormName = "SearchLocationRoutePath";
        /// <summary>
        /// Stays null unless a selection is made; otherwise holds the focused grid row at the
        /// moment of selection.
        /// </summary>
        public LocationRoutePathSelector _selectedPath { get; internal set; } = null;

        /// <summary>
        /// Replaced on every successful fetch and bound directly as the grid's data source.
        /// </summary>
        private List<LocationRoutePathSelector> _locationRoutePathSelector = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private ApiService apiServiceManager = null;

        /// <summary>
        /// Field names passed to RenameAndHideColumns as columns to hide.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps upper-case grid field names to localised captions; Dictionary.Add throws on a
        /// duplicate key, so SetColumnCaptions must run only once per form instance.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        public SearchLocationRoutePath(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;

            // Must run before localisation and the first fetch, because both write to the
            // designer-created controls.
            InitializeComponent();
            ls = new LocalisedString(_settings.CInfo);

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();

            // The warehouse box is still empty here, so no warehouse parameter is added and the
            // first load is unfiltered; since the fetch is async void, the constructor returns
            // before any data arrives.
            getLocationRouteData(ParseFilterQueryForUrl());

            // Starting as Cancel means that closing the window any way other than selecting
            // reports no choice to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// This function translates all texts on the form to appropriate language.
        /// Every form control caption and field has to be present in resource manager.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchLocationRoutePath_FormTitle");
            btnFilterSearchLocationRoutePath.Text = ls.GetString("SearchLocationRoutePath_btnFilter");
            btnClearSearchLocationRoutePath.Text = ls.GetString("SearchLocationRoutePath_btnClear");
            btnExportSearchLocationRoutePath.Text = ls.GetString("SearchLocationRoutePath_btnExport");
            btnSelectSearchLocationRoutePath.Text = ls.GetString("SearchLocationRoutePath_btnSelect");
            groupFilterSearchLocationRoutePath.Caption = ls.GetString("SearchLocationRoutePath_groupFilter");
            lblWarehouseSearchLocationRoutePath.Text = ls.GetString("SearchLocationRoutePath_lblWarehouse");
            lblItemCountSearchLocationRoutePath.Text = ls.GetString("SearchLocationRoutePath_lblItemCount");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("LOCATIONROUTETITLEID", ls.GetString("SearchLocationRoutePath_LOCATION_ROUTE_TITLE_ID"));
            columnCaptions.Add("WAREHOUSENAME", ls.GetString("SearchLocationRoutePath_LOCATION_ROUTE_WAREHOUSE_NAME"));
            columnCaptions.Add("TITLE", ls.GetString("SearchLocationRoutePath_TITLE"));
            columnCaptions.Add("STATUS", ls.GetString("SearchLocationRoutePath_STATUS"));
            columnCaptions.Add("WEIGHTSTEP", ls.GetString("ResponseLocationRoute_LOCATION_ROUTE_WEIGHT_STEP"));
            columnCaptions.Add("WAREHOUSEID", ls.GetString("ResponseLocationRoute_LOCATION_ID"));
        }

        private void SetHiddenColumns()
        {
        }

        private void btnSelectSearchLocationRoutePath_Click(object sender, EventArgs e)
        {
            // The focused row is the LocationRoutePathSelector object from the bound list, so the
            // caller receives that same instance.
            var selectedPath = (LocationRoutePathSelector)gvSearchLocationRoutePath.GetFocusedRow();
            _selectedPath = selectedPath;
            this.DialogResult = DialogResult.OK;
            Close();
        }
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> queryParameters = new Dictionary<string, string>();

            // Whitespace-only text adds nothing; text such as "  W1 " is sent trimmed as "W1"
            // under the key "warehouse=".
            if (!string.IsNullOrEmpty(txtWarehouseSearchLocationRoutePath.Text.Trim())) queryParameters.Add("warehouse=", txtWarehouseSearchLocationRoutePath.Text.Trim());

            return UriFriendly.getParameterString(queryParameters);
        }

        /// <summary>
        /// This function gets location route path data from server for grid.
        /// </summary>
        private async void getLocationRouteData(string parametersUrl)
        {
            try
            {
                // The parameter string is appended straight to the relative endpoint, so its
                // leading separator must come from UriFriendly.getParameterString.
                HttpResponseMessage response = await apiService.Client.GetAsync("searchLocationRoutePath/search" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    List<LocationRoutePathSelector> locationList = JsonConvert.DeserializeObject<List<LocationRoutePathSelector>>(responseData);

                    // A body of JSON null deserializes to null; an empty list is used instead, so
                    // the grid binding and the Count below still work.
                    if (locationList != null) _locationRoutePathSelector = locationList;
                    else _locationRoutePathSelector = new List<LocationRoutePathSelector>();

                    gcSearchLocationRoutePath.DataSource = _locationRoutePathSelector;

                    // The localised label text is used as a format string with the row count as
                    // argument {0}.
                    lblItemCountSearchLocationRoutePath.Text = string.Format(ls.GetString("SearchLocationRoutePath_lblItemCount"), _locationRoutePathSelector.Count);

                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvSearchLocationRoutePath);

                    var xmlFilePath = $"SearchLocationRoutePath\\{gvSearchLocationRoutePath.Name}.xml";

                    // Captions and hiding are applied after binding, because the grid's columns
                    // exist only once the data source is set.
                    new GridLocalisation().RenameAndHideColumns(gvSearchLocationRoutePath, columnCaptions, hiddenColumns, xmlFilePath);

                    new GridLocalisation().InitGrid(gcSearchLocationRoutePath, FormName, $"{gcSearchLocationRoutePath.Name}.xml");

                    // The cursor and loading panel are reset in the success, error-status and
                    // exception paths alike.
                    Cursor = Cursors.Default;
                    gvSearchLocationRoutePath.HideLoadingPanel();
                }
                else
                {
                    // A non-success status is turned into an error detail, and only its eCode is
                    // shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                    gvSearchLocationRoutePath.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvSearchLocationRoutePath.HideLoadingPanel();

                // Exceptions from the request or the deserialization are caught here and shown in
                // a message box.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getProductData"));
            }
        }


        private void btnFilterSearchLocationRoutePath_Click(object sender, EventArgs e)
        {
            getLocationRouteData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Only the filter inputs are emptied; the grid keeps its rows until Filter is clicked
        /// again.
        /// </summary>
        private void btnClearSearchLocationRoutePath_Click(object sender, EventArgs e)
        {
            //clear filter
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExportSearchLocationRoutePath_Click(object sender, EventArgs e)
        {
            // Above 1000 data rows the user must confirm; only Yes continues, while No and Cancel
            // both skip the preview.
            if (gvSearchLocationRoutePath.DataRowCount > 1000)
            {
                DialogResult r = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (r != DialogResult.Yes)
                {
                    return;
                }
            }

            new GridExporter().ShowPreview(gcSearchLocationRoutePath, gvSearchLocationRoutePath, this.Name);
        }

        private void gvSearchLocationRoutePath_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick carries no location, so the screen mouse position is converted to grid
            // coordinates to hit-test the cell under the cursor.
            var gridPoint = gcSearchLocationRoutePath.PointToClient(MousePosition);

            GridHitInfo info = gvSearchLocationRoutePath.CalcHitInfo(gridPoint);
            if (info.InRowCell)
            {
                int rowClicked = info.RowHandle;

                // Double-clicking the auto-filter row must not count as choosing a path.
                if (rowClicked != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    var selectedPath = (LocationRoutePathSelector)gvSearchLocationRoutePath.GetFocusedRow();
                    _selectedPath = selectedPath;
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void gvSearchLocationRoutePath_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The field name is upper-cased so the check matches "Status" as well as "STATUS".
            if (e.Column.FieldName.ToUpper() == "STATUS")
            {
                // Only a boxed int is mapped: 0 shows as active and 1 as inactive, while null, any
                // other number or a different numeric type such as a long shows as blank.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 0)
                    e.DisplayText = ls.GetString("ViewLocationRoute_route_active");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1)
                    e.DisplayText = ls.GetString("ViewLocationRoute_route_inactive");
                else
                    e.DisplayText = "";
            }
        }
    }
}
