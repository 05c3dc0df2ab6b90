/*
 * Shows proof-of-delivery records in a read-only grid, loaded from the manager API and filtered by
 * the fields in the left panel. The constructor localises the labels, fills the caption and
 * hidden-column tables and prepares an empty grid, then starts an asynchronous load. That load
 * fills the status combo, reads the default-start setting, seeds the route-date-from picker and
 * runs the first query. Each filter click turns the panel's values into a parameter string through
 * ParseFilterQueryForUrl and reloads both the rows and the print template list. A right-click
 * builds a row menu whose items carry the chosen records in their Tag and open a map, a signature
 * view, a report preview or an email dialog.
 */
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraMap;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Documents;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Warehouse
{
    public partial class ViewProofOfDelivery : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used as the form key when the saved grid layout is loaded or stored through
        /// GridLocalisation.
        /// </summary>
        private const string FormName = "ViewProofOfDelivery";
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Holds the rows last returned by the server and is the grid's data source. It is replaced
        /// on each successful load and is never null after one.
        /// </summary>
        private List<ResponseProofOfDelivery> _proofOfDeliveryList = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Filled once from the constructor by SetHiddenColumns and applied to the grid after each
        /// load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps upper-case field names to localised captions. It is filled once, because Add would
        /// throw on a second call with the same keys.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Stays -1 until getGeneralSetting reads a value. -1 and any value other than 0, 1 or 2
        /// make SetDefaultFilterDates fall back to today.
        /// </summary>
        private int defaultDateStart = -1;
        /// <summary>
        /// Stays null until the first successful template load. CreateSubMenuReportTemplate checks
        /// for null, so the menu can still be built before that load.
        /// </summary>
        private List<PrintTemplateTypes> _templateTypes;

        /// <summary>
        /// These field names must match grid columns after binding, because getProofOfDeliveryData
        /// sets their display format through the Columns indexer.
        /// </summary>
        private const string DeliveredDateTimeFieldName = "Delivered_date_time";
        private const string CreatedDateTimeFieldName = "Created_date_time";

        /// <summary>
        /// ribbonControl is the main window's ribbon, used to show the row count after each load.
        /// </summary>
        public ViewProofOfDelivery(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            // ls must exist before LocaliseFormControls and FillSignatureStatus run, because both
            // read strings from it.
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            // The API client is created after the controls and before FillControls, because the
            // first HTTP request is made from there.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            // LocaliseFormControls also fills columnCaptions and hiddenColumns, which the first
            // data load reads. FillControls is async void, so the constructor returns before that
            // load finishes.
            LocaliseFormControls();
            InitGrid();
            FillControls();
        }

        private void InitGrid()
        {
            // Forces the grid to create its view and columns now, so the empty data source and the
            // saved layout below have a view to apply to.
            gcProofOfDelivery.ForceInitialize();
            gcProofOfDelivery.DataSource = new List<ResponseProofOfDelivery>();
            new GridLocalisation().InitGrid(gcProofOfDelivery, FormName, gcProofOfDelivery.Name + ".xml");
            // The returned task is not awaited, so the template list may still be loading while
            // the form is already shown.
            getPrintTemplateTypes();
        }

        /// <summary>
        /// The order matters. The combo must hold its items and index 0 before the query is parsed,
        /// and the setting must be awaited before SetDefaultFilterDates reads defaultDateStart.
        /// </summary>
        private async void FillControls()
        {
            FillSignatureStatus();
            await getGeneralSetting();
            SetDefaultFilterDates();
            getProofOfDeliveryData(ParseFilterQueryForUrl());
        }

        private void FillSignatureStatus()
        {
            try
            {
                // The combo's item positions 0 to 5 are the indexes that the switch in
                // ParseFilterQueryForUrl maps to status values, so this order must stay in step
                // with that switch.
                var items = cbSignatureStatus.Properties.Items;
                items.BeginUpdate();
                try
                {
                    items.Add(ls.GetString("Status_ALL_DOCUMENTS"));
                    items.Add(ls.GetString("Status_POD_PACKAGES_ON_TRUCK"));
                    items.Add(ls.GetString("Status_POD_UNSIGNED_AND_UNDELIVERED"));
                    items.Add(ls.GetString("Status_POD_SINGED_AND_FULLY_DELIVERED"));
                    items.Add(ls.GetString("Status_POD_SINGED_AND_PARTIALLY_DELIVERED"));
                    items.Add(ls.GetString("Status_POD_SIGNED_AND_UNDELIVERED"));
                }
                finally
                {
                    // EndUpdate sits in finally so the combo leaves update mode even if a resource
                    // lookup throws.
                    items.EndUpdate();
                }

                // Index 0, all documents, becomes signatureStatus=-1 in the query.
                cbSignatureStatus.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Reads the default_date_start setting into defaultDateStart. It returns true only on an
        /// HTTP success.
        /// </summary>
        private async Task<bool> getGeneralSetting()
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("general-setting/get/default_date_start"));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var tmpDefaultDateStart = JsonConvert.DeserializeObject<string>(responseData);
                    // A null setting leaves defaultDateStart at -1. A value that is not a number
                    // makes int.Parse throw, which the catch reports, and the method then returns
                    // false.
                    if (tmpDefaultDateStart!=null)
                        defaultDateStart = int.Parse(tmpDefaultDateStart);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            return false;
        }

        /// <summary>
        /// Only the route-date-from picker is seeded. The other three date pickers keep whatever
        /// value they already hold.
        /// </summary>
        private void SetDefaultFilterDates()
        {
            try
            {
                // The picker is cleared first, so a value left from an earlier call does not
                // remain if the switch throws.
                routeDateFromPicker.EditValue = null;
                switch (defaultDateStart)
                {
                    case 0:
                        routeDateFromPicker.DateTime = DateTime.Now;
                        break;
                    case 1:
                        // Setting 1 starts the filter on day 1 of the current month. Setting 2
                        // starts it on the first day of the current year.
                        routeDateFromPicker.DateTime =  new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        break;
                    case 2:
                        routeDateFromPicker.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
                        break;
                    default:
                        routeDateFromPicker.DateTime = DateTime.Now;
                        break;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Also fires on Enter, because the designer sets this button as the form's AcceptButton.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            getProofOfDeliveryData(ParseFilterQueryForUrl());
            getPrintTemplateTypes();
        }

        /// <summary>
        /// Builds the query from the filter panel. Blank or whitespace-only text boxes and empty
        /// date pickers are left out, while the signature status is always sent.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            // Only the date part is sent, so the time of day chosen in a picker has no effect on
            // the query.
            string dateTimeFormat = "yyyy-MM-dd";

            Dictionary<string, string> parameters = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(txtRoutePlan.Text.Trim()))
                parameters.Add("routePlan=", txtRoutePlan.Text.Trim());

            if (!string.IsNullOrEmpty(txtWmsNumber.Text.Trim()))
                parameters.Add("wmsNumber=", txtWmsNumber.Text.Trim());

            if (!string.IsNullOrEmpty(txtErpNumber.Text.Trim()))
                parameters.Add("erpNumber=", txtErpNumber.Text.Trim());

            if (!string.IsNullOrEmpty(txtWorkerAssignee.Text.Trim()))
                parameters.Add("workerAssignee=", txtWorkerAssignee.Text.Trim());

            if (routeDateFromPicker.EditValue != null)
            {
                parameters.Add("routeDateFrom=", (routeDateFromPicker.EditValue as DateTime?).Value.ToString(dateTimeFormat));
            }

            if (routeDateToPicker.EditValue != null)
            {
                parameters.Add("routeDateTo=", (routeDateToPicker.EditValue as DateTime?).Value.ToString(dateTimeFormat));
            }

            if (deliveryDateFromPicker.EditValue != null)
            {
                parameters.Add("deliveryDateFrom=", (deliveryDateFromPicker.EditValue as DateTime?).Value.ToString(dateTimeFormat));
            }

            if (deliveryDateToPicker.EditValue != null)
            {
                parameters.Add("deliveryDateTo=", (deliveryDateToPicker.EditValue as DateTime?).Value.ToString(dateTimeFormat));
            }

            // -1 stays for index 0 and for any index outside 1 to 5, for example -1 when nothing
            // is selected. Indexes 1 to 5 follow the item order in FillSignatureStatus.
            int status = -1;
            switch (cbSignatureStatus.SelectedIndex)
            {
                case 1:
                    status = EnumStatus.POD_PACKAGES_ON_TRUCK;
                    break;
                case 2:
                    status = EnumStatus.POD_UNSIGNED_AND_UNDELIVERED;
                    break;
                case 3:
                    status = EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED;
                    break;
                case 4:
                    status = EnumStatus.POD_SIGNED_AND_PARTIALLY_DELIVERED;
                    break;
                case 5:
                    status = EnumStatus.POD_SIGNED_AND_UNDELIVERED;
                    break;
            }
            parameters.Add("signatureStatus=", status.ToString());

            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// Loads rows for the given parameter string, rebinds the grid and reapplies captions,
        /// hidden columns and the saved layout. Every path, failure included, hides the loading
        /// panel and resets the cursor.
        /// </summary>
        private async void getProofOfDeliveryData(string parametersUrl)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvProofOfDelivery.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("proof-of-delivery/get/{0}", parametersUrl));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var responseProofOfDeliveryList = JsonConvert.DeserializeObject<List<ResponseProofOfDelivery>>(responseData);

                    // A null body becomes an empty list, so the grid is cleared rather than
                    // keeping the previous rows.
                    if (responseProofOfDeliveryList != null)
                        _proofOfDeliveryList = responseProofOfDeliveryList;
                    else
                        _proofOfDeliveryList = new List<ResponseProofOfDelivery>();

                    gcProofOfDelivery.DataSource = _proofOfDeliveryList;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvProofOfDelivery);
                    // Automatic column width is turned off before the saved layout is applied, so
                    // stored column widths are kept.
                    gvProofOfDelivery.OptionsView.ColumnAutoWidth = false;
                    gvProofOfDelivery.ClearSelection();
                    string xmlFilePath = "ViewProofOfDelivery\\" + gvProofOfDelivery.Name + ".xml";
                    // Captions and hidden columns are applied on each load, because rebinding can
                    // recreate columns. The saved layout is then loaded again on top of them.
                    new GridLocalisation().RenameAndHideColumns(gvProofOfDelivery, columnCaptions, hiddenColumns, xmlFilePath);
                    new GridLocalisation().InitGrid(gcProofOfDelivery, FormName, gcProofOfDelivery.Name + ".xml");

                    // "g" is the general short date and short time pattern of the current culture.
                    gvProofOfDelivery.Columns[DeliveredDateTimeFieldName].DisplayFormat.FormatString = "g";
                    gvProofOfDelivery.Columns[CreatedDateTimeFieldName].DisplayFormat.FormatString = "g";

                    gcProofOfDelivery.RefreshDataSource();

                    Cursor = Cursors.Default;
                    gvProofOfDelivery.HideLoadingPanel();
                }
                else
                {
                    // A non-success response shows only the error code from the parsed error
                    // detail.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvProofOfDelivery.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvProofOfDelivery.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Reloads the print template types used by the row menu and sorts them by description. It
        /// returns true on success and false after any shown error.
        /// </summary>
        public async Task<bool> getPrintTemplateTypes()
        {
            Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("report-editor/print-template-types/get"));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The list is replaced by the deserialised one in either case. On failure the
                    // previous list stays as it was.
                    if (_templateTypes == null)
                        _templateTypes = new List<PrintTemplateTypes>();
                    _templateTypes = JsonConvert.DeserializeObject<List<PrintTemplateTypes>>(responseData);

                    // CompareTo is culture-sensitive, so the menu order follows the current
                    // culture's collation.
                    _templateTypes.Sort((x, y) => x.description.CompareTo(y.description));

                    Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            return false;
        }

        /// <summary>
        /// Also builds the caption and hidden-column tables, so it must run only once per form,
        /// before the first data load.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewProofOfDelivery_FormTitle");

            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");
            groupFilterProofOfDelivery.Caption = ls.GetString("ViewProofOfDelivery_groupFilterProofOfDelivery");
            lblRoutePlan.Text = ls.GetString("ViewProofOfDelivery_lblRoutePlan");
            lblWmsNumber.Text = ls.GetString("ViewProofOfDelivery_lblWmsNumber");
            lblErpNumber.Text = ls.GetString("ViewProofOfDelivery_lblErpNumber");
            lblWorkerAssignee.Text = ls.GetString("ViewProofOfDelivery_lblWorkerAssignee");
            lblSignatureStatus.Text = ls.GetString("ViewProofOfDelivery_lblSignatureStatus");
            lblRouteDateFrom.Text = ls.GetString("ViewProofOfDelivery_lblRouteDateFrom");
            lblRouteDateTo.Text = ls.GetString("ViewProofOfDelivery_lblRouteDateTo");
            lblDeliveryDateFrom.Text = ls.GetString("ViewProofOfDelivery_lblDeliveryDateFrom");
            lblDeliveryDateTo.Text = ls.GetString("ViewProofOfDelivery_lblDeliveryDateTo");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            // Keys are upper-case field names. RenameAndHideColumns in GridLocalisation matches
            // them against the grid columns.
            columnCaptions.Add("ID_ROUTE_PLAN", ls.GetString("Column_ID_ROUTE_PLAN"));
            columnCaptions.Add("ROUTE_PLAN_NAME", ls.GetString("Column_ROUTE_PLAN_NAME"));
            columnCaptions.Add("ROUTE_PLAN_DATE_TIME", ls.GetString("Column_ROUTE_PLAN_DATE_TIME"));
            columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("Column_ID_DOCUMENT_HEAD"));
            columnCaptions.Add("WMS_NUMBER", ls.GetString("Column_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_NUMBER", ls.GetString("Column_ERP_HEAD_NUMBER"));
            columnCaptions.Add("ID_WORKER_ASSIGNEE", ls.GetString("Column_ID_WORKER_ASSIGNEE"));
            columnCaptions.Add("WORKER_ASSIGNEE_NAME", ls.GetString("Column_WORKER_ASSIGNEE_NAME"));
            columnCaptions.Add("ID_WORKER_CREATE", ls.GetString("Column_ID_WORKER_CREATE"));
            columnCaptions.Add("WORKER_CREATE_NAME", ls.GetString("Column_WORKER_CREATE_NAME"));
            columnCaptions.Add("CREATED_DATE_TIME", ls.GetString("Column_CREATED_DATE_TIME"));
            columnCaptions.Add("ID_WORKER_CLOSE", ls.GetString("Column_ID_WORKER_CLOSE"));
            columnCaptions.Add("WORKER_CLOSE_NAME", ls.GetString("Column_WORKER_CLOSE_NAME"));
            columnCaptions.Add("CLOSED_DATE_TIME", ls.GetString("Column_CLOSED_DATE_TIME"));
            columnCaptions.Add("RECEIVER_NAME", ls.GetString("Column_RECEIVER_NAME"));
            columnCaptions.Add("RECEIVER_SIGNATURE", ls.GetString("Column_RECEIVER_SIGNATURE"));
            columnCaptions.Add("DELIVERED_DATE_TIME", ls.GetString("Column_DELIVERED_DATE_TIME"));
            columnCaptions.Add("GPS_LATITUDE", ls.GetString("Column_GPS_LATITUDE"));
            columnCaptions.Add("GPS_LONGITUDE", ls.GetString("Column_GPS_LONGITUDE"));
            columnCaptions.Add("DELIVERY_NOTE", ls.GetString("Column_DELIVERY_NOTE"));
            columnCaptions.Add("SIGNATURE_STATUS", ls.GetString("Column_SIGNATURE_STATUS"));
            columnCaptions.Add("NUMBER_OF_PACKAGES", ls.GetString("Column_NUMBER_OF_PACKAGES"));
            columnCaptions.Add("NUMBER_OF_CONFIRMED_PACKAGES", ls.GetString("Column_NUMBER_OF_CONFIRMED_PACKAGES"));
            columnCaptions.Add("ID_CUSTOMER", ls.GetString("Column_ID_CUSTOMER"));
            columnCaptions.Add("CUSTOMER_NAME", ls.GetString("Column_CUSTOMER_NAME"));
            columnCaptions.Add("CONTACT_NAME", ls.GetString("Column_CONTACT_NAME"));
            columnCaptions.Add("CONTACT_EMAIL", ls.GetString("Column_CONTACT_EMAIL"));
        }

        private void SetHiddenColumns()
        {
            // These columns are bound but not shown. ID_DOCUMENT_HEAD, for example, stays in each
            // row for the report and email actions.
            hiddenColumns.Add("ID_ROUTE_PLAN");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("ID_WORKER_ASSIGNEE");
            hiddenColumns.Add("ID_WORKER_CREATE");
            hiddenColumns.Add("ID_WORKER_CLOSE");
            hiddenColumns.Add("CLOSED_DATE_TIME");
            hiddenColumns.Add("WORKER_ASSIGNEE_NAME");
            hiddenColumns.Add("RECEIVER_SIGNATURE");
            hiddenColumns.Add("ID_CUSTOMER");
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only resets the filter editors inside navBarFilter. The grid keeps its rows until
            // Filter is pressed again.
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports above 1000 rows ask first, so 1001 rows prompt and 1000 do not. Both No and
            // Cancel stop the export.
            if (gvProofOfDelivery.DataRowCount > 1000)
            {
                DialogResult dr = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dr != DialogResult.Yes)
                    return;
            }

            new GridExporter().ShowPreview(gcProofOfDelivery, gvProofOfDelivery, this.Name);
        }

        /// <summary>
        /// Colours unselected data rows by signature status. Selected rows and rows with negative
        /// handles, which are not data rows, keep the default look.
        /// </summary>
        private void gvProofOfDelivery_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView View = sender as GridView;
                
                if (e.RowHandle > -1 && !View.IsRowSelected(e.RowHandle))
                {
                    // Signed and fully delivered rows are green, signed and partially delivered or
                    // undelivered rows are yellow, and unsigned undelivered rows are red. Packages
                    // on the truck and any other status keep the default background.
                    ResponseProofOfDelivery row = (ResponseProofOfDelivery)View.GetRow(e.RowHandle);
                    //1009 = POD_SIGNED_AND_FULLY_DELIVERED
                    //1010 = POD_SIGNED_AND_PARTIALLY_DELIVERED
                    //1011 = POD_SIGNED_AND_UNDELIVERED
                    //1008 = POD_UNSIGNED_AND_UNDELIVERED
                    //1001 = POD_PACKAGES_ON_TRUCK
                    if (row.Signature_status == EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                    if (row.Signature_status == EnumStatus.POD_SIGNED_AND_PARTIALLY_DELIVERED || row.Signature_status == EnumStatus.POD_SIGNED_AND_UNDELIVERED)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#F3F68A");
                    if (row.Signature_status == EnumStatus.POD_UNSIGNED_AND_UNDELIVERED)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");

                    // HighPriority lets this background win over the view's other row appearances,
                    // such as even and odd row colours.
                    e.HighPriority = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the numeric SIGNATURE_STATUS value with its localised name. The field name is
        /// compared in upper case, so the property's casing does not matter.
        /// </summary>
        private void gvProofOfDelivery_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "SIGNATURE_STATUS")
            {
                // A null value, a value that is not an int, or an unknown code is shown as an
                // empty cell.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_PACKAGES_ON_TRUCK)
                    e.DisplayText = ls.GetString("Status_POD_PACKAGES_ON_TRUCK");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_UNSIGNED_AND_UNDELIVERED)
                    e.DisplayText = ls.GetString("Status_POD_UNSIGNED_AND_UNDELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED)
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_FULLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_PARTIALLY_DELIVERED)
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_PARTIALLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_UNDELIVERED)
                    e.DisplayText = ls.GetString("Status_POD_SIGNED_AND_UNDELIVERED");
                else
                    e.DisplayText = "";
            }
        }

        /// <summary>
        /// Replaces the row context menu with custom actions chosen from the selected rows. Other
        /// menu types, such as column headers, keep their default items.
        /// </summary>
        private void gvProofOfDelivery_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;

                menu.Items.Clear();
                // Multi-select works by cell, so a row counts as selected when any of its cells is
                // selected.
                int[] rows = gvProofOfDelivery.GetSelectedRows();
                List<ResponseProofOfDelivery> proofOfDeliveryList = new List<ResponseProofOfDelivery>();
                // The row under the cursor can differ from the selected rows. The email item is
                // enabled and filled from this row, not from the selection.
                ResponseProofOfDelivery selSinlgeHead = (ResponseProofOfDelivery)gvProofOfDelivery.GetRow(e.HitInfo.RowHandle);

                for (int i = 0; i < rows.Length; i++)
                {
                    proofOfDeliveryList.Add((ResponseProofOfDelivery)gvProofOfDelivery.GetRow(rows[i]));
                }
                // The GPS item depends only on the first selected row having both coordinates, but
                // the whole selection is handed to the map.
                if (proofOfDeliveryList.Count > 0)
                {
                    //Create GPS coordinates
                    if (proofOfDeliveryList != null && !string.IsNullOrEmpty(proofOfDeliveryList[0].Gps_latitude) && !string.IsNullOrEmpty(proofOfDeliveryList[0].Gps_longitude))
                        menu.Items.Add(CreateSubMenuGPSCoordinates(proofOfDeliveryList));

                    //Create Image
                    if (proofOfDeliveryList != null && proofOfDeliveryList.Count == 1 && proofOfDeliveryList[0].Receiver_signature.Length > 0)
                    {
                        // The signature item needs exactly one selected row with a non-empty
                        // signature.
                        menu.Items.Add(CreateSubMenuSignature(proofOfDeliveryList[0]));
                    }

                    // The report and email items need exactly one selected row. Going by the
                    // status values listed in gvProofOfDelivery_RowStyle, statuses 1008 to 1011
                    // allow email and 1001 does not.
                    if (proofOfDeliveryList.Count == 1)
                    {
                        menu.Items.Add(CreateSubMenuReportTemplate(proofOfDeliveryList));
                        if (selSinlgeHead.Signature_status>=EnumStatus.POD_UNSIGNED_AND_UNDELIVERED)
                        {
                            menu.Items.Add(CreateSubMenuSendEmail(selSinlgeHead));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The record travels in the item's Tag, and sendEmail_Click reads it back from there.
        /// </summary>
        private DXMenuItem CreateSubMenuSendEmail(ResponseProofOfDelivery proofOfDelivery)
        {
            DXMenuItem createSubMenuSendEmail = new DXMenuItem(ls.GetString("ViewProofOfDelivery_sendEmail"), sendEmail_Click);
            createSubMenuSendEmail.Tag = proofOfDelivery;
            return createSubMenuSendEmail;
        }

        /// <summary>
        /// Lists the templates of the type whose id is 1, numbered from 1. Each item's Tag holds a
        /// PdfData built from the first row's document head and that template.
        /// </summary>
        private DXSubMenuItem CreateSubMenuReportTemplate(List<ResponseProofOfDelivery> selHeadList)
        {
            DXSubMenuItem createReportTemplate = new DXSubMenuItem(ls.GetString("Picking_ReportTemplate"));

            int i = 1;
            if (_templateTypes != null)
            {
                foreach (PrintTemplateTypes printTemplateType in _templateTypes)
                {
                    if (printTemplateType.id == 1)
                    {
                        foreach (PrintTemplate printTemplate in printTemplateType.template_list)
                        {
                            DocumentHead documentHead = new DocumentHead();
                            documentHead.document_head_id = selHeadList[0].Id_document_head;

                            PdfData pdfData = new PdfData();
                            pdfData.Document_head = documentHead;
                            pdfData.Print_template = printTemplate;

                            // The template with id -10 always shows the localised
                            // proof-of-delivery name instead of its stored name.
                            if (printTemplate.id == -10)
                            {
                                printTemplate.name = ls.GetString("TemplateType_PROOF_OF_DELIVERY");
                            }
                            bool isBold = false;
                            if (printTemplate.is_default)
                            {
                                // The PrintTemplate objects live in _templateTypes and are reused
                                // each time the menu opens. The Contains check keeps the default
                                // suffix from being appended again on every right-click.
                                if (!printTemplate.name.Contains(ls.GetString("ReportEditor_DEFAULT")))
                                    printTemplate.name = printTemplate.name + " " + ls.GetString("ReportEditor_DEFAULT");
                                isBold = true;
                            }

                            DXMenuItem item = new DXMenuItem(string.Format("{0}. {1}", i++, printTemplate.name), ReportTemplate_Click);
                            item.Tag = pdfData;
                            if (isBold)
                            {
                                // A fresh LabelControl is used only to get the default control
                                // font, which is then made bold for the default template.
                                LabelControl l = new LabelControl();
                                item.Appearance.Font = new Font(l.Font, FontStyle.Bold);
                            }
                            createReportTemplate.Items.Add(item);
                        }
                    }
                }
            }
            // BeginGroup draws a separator above the report submenu.
            createReportTemplate.Tag = selHeadList;
            createReportTemplate.BeginGroup = true;
            return createReportTemplate;
        }

        /// <summary>
        /// The whole selection goes into the item's Tag for the map view.
        /// </summary>
        private DXMenuItem CreateSubMenuGPSCoordinates(List<ResponseProofOfDelivery> selProofOfDelivery)
        {
            DXMenuItem createNewMapItem = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuGPSCoordinates"), createNewGPSCoordinates_Click);
            createNewMapItem.Tag = selProofOfDelivery;
            return createNewMapItem;
        }

        private DXMenuItem CreateSubMenuSignature(ResponseProofOfDelivery selProofOfDelivery)
        {
            DXMenuItem createNewSignatureItem = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuSignature"), createNewSignature_Click);
            createNewSignatureItem.Tag = selProofOfDelivery;
            return createNewSignatureItem;
        }

        /// <summary>
        /// Fetches the rendered report for the template in the clicked item and shows it in a modal
        /// print preview. An empty result, which is how fetch errors are returned, shows nothing.
        /// </summary>
        private async void ReportTemplate_Click(object sender, EventArgs e)
        {
            var item = sender as DXMenuItem;

            var pdfData = (PdfData)item.Tag;
            Cursor = Cursors.AppStarting;
            byte[] result = await getGeneratedReport(pdfData.Document_head.document_head_id, pdfData.Print_template.id, pdfData.Print_template.print_template_type_id);
            Cursor = Cursors.Default;
            if (result != null && result.Length > 0)
            {
                System.IO.MemoryStream stream = new MemoryStream(result);
                PrintingSystemBase ps = new PrintingSystemBase();

                // The returned bytes are loaded into the printing system as a saved document.
                ps.LoadDocument(stream);

                PrintPreviewFormEx preview = new PrintPreviewFormEx();
                preview.PrintingSystem = ps;

                preview.ShowDialog();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns the decoded report bytes, or an empty array after any error has been shown.
        /// Callers tell the two apart by Length.
        /// </summary>
        public async Task<byte[]> getGeneratedReport(int documentHeadId, int printTemplateId, int printTemplateTypeId)
        {
            Cursor = Cursors.AppStarting;

            byte[] pdf = new byte[0];

            try
            {
                // The fourth path segment is always sent as 0.
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("report-editor/print-template/get/pdf/{0}/{1}/{2}/{3}", documentHeadId, printTemplateId, printTemplateTypeId, 0));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var base64 = JsonConvert.DeserializeObject<string>(responseData);
                    // The response is a JSON string holding base64 text, which is decoded to raw
                    // bytes.
                    pdf = Convert.FromBase64String(base64);

                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            return pdf;
        }

        /// <summary>
        /// Opens the map view as a child of the same MDI parent as this form.
        /// </summary>
        private async void createNewGPSCoordinates_Click(object sender, EventArgs e)
        {
            var item = sender as DXMenuItem;
            var proofOfDeliveryList = (List<ResponseProofOfDelivery>)item.Tag;

            ViewOnMap viewOnMap = new ViewOnMap(_settings, _mainRibbonControl, proofOfDeliveryList);
            viewOnMap.MdiParent = this.MdiParent;
            viewOnMap.Show();
        }

        private async void createNewSignature_Click(object sender, EventArgs e)
        {
            var item = sender as DXMenuItem;
            var proofOfDelivery = (ResponseProofOfDelivery)item.Tag;

            // The signature view gets no MDI parent, so it opens as a separate top-level window.
            ViewSignature viewOnMap = new ViewSignature(_settings, _mainRibbonControl, proofOfDelivery);
            viewOnMap.Show();
        }

        /// <summary>
        /// Looks up the document's stored email address, then opens the send-email dialog filled
        /// with it. The dialog is disposed when the using block ends.
        /// </summary>
        private async void sendEmail_Click(object sender, EventArgs e)
        {
            var item = sender as DXMenuItem;
            var proofOfDelivery = (ResponseProofOfDelivery)item.Tag;

            if (proofOfDelivery != null)
            {
                string email = await getEmailForDocument(proofOfDelivery.Id_document_head);

                // "POD_NOTIFY_CONTACT" is passed through to SendEmailInput unchanged.
                using (SendEmailInput form = new SendEmailInput(_settings, email, proofOfDelivery.Id_document_head, "POD_NOTIFY_CONTACT"))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    DialogResult result = form.ShowDialog(this);

                    if (result == DialogResult.Yes)
                    {
                        string emailList = form._emailList;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the address stored for the document, or an empty string after any shown error.
        /// This means an empty address and a failed request look the same to the caller.
        /// </summary>
        public async Task<string> getEmailForDocument(int documentId)
        {
            Cursor = Cursors.AppStarting;

            string email = "";

            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("email/get-email-for-document/{0}", documentId));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    email = JsonConvert.DeserializeObject<string>(responseData);
                    Cursor = Cursors.Default;
                    return email;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            return "";
        }
    }
}
