/*
 * Shows a window listing proof-of-delivery records loaded from a web API, where the user can
 * narrow the list with a filter panel, export the grid, and open map or signature views for
 * selected rows. The constructor localises the controls, builds the caption and hidden-column
 * tables, fills the status combo, and then starts a first load with the default filter. Each load
 * turns the filter controls into a parameter string and sends a GET request relative to the API
 * base. It then deserialises the JSON list into the grid and reapplies the column captions and
 * visibility. Grid event handlers colour rows and turn the numeric signature status into localised
 * text, using the same five codes the status combo sends. The row context menu passes the selected
 * records to other forms through menu item tags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Documents;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Text;

namespace WMS.Manager.Warehouse
{
    public partial class ViewProofOfDelivery : XtraForm
    {
        #region Initialisation

        /// <summary>
        /// Passed to GridLocalisation.InitGrid as the form key for the grid's layout file, both at
        /// start-up and after every load.
        /// </summary>
        private const string FormName = "ViewProofOfDelivery";

        /// <summary>
        /// Created in the constructor with the "/ManagerApi.svc/" base path, so request paths in
        /// this form are relative to that service.
        /// </summary>
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Holds the most recently loaded records and is also the grid's data source. It is never
        /// null after a successful response, because a null deserialisation result is replaced by
        /// an empty list.
        /// </summary>
        private List<ResponseProofOfDelivery> _proofOfDeliveryList = null;
        private RibbonControl _mainRibbonControl = null;

        /// <summary>
        /// Created before InitializeComponent, because every localised caption, combo item and
        /// status text in this form is read through it.
        /// </summary>
        LocalisedString ls = null;
        /// <summary>
        /// Filled only once, by LocaliseFormControls. Calling that method a second time would
        /// throw, because Dictionary.Add and the caption keys would hit existing entries.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// Order matters here: localisation must fill columnCaptions and hiddenColumns before the
        /// first load reads them, and FillControls must set the combo to index 0 so the first query
        /// sends the "all" status.
        /// </summary>
        public ViewProofOfDelivery(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            InitGrid();
            FillControls();
            // The load is async void, so the constructor returns before the data arrives and the
            // grid shows its loading panel in the meantime.
            getProofOfDeliveryData(ParseFilterQueryForUrl());
        }

        private void InitGrid()
        {
            // Forces the main view to exist before the data source and saved layout are applied.
            gcProofOfDelivery.ForceInitialize();
            // An empty typed list lets the grid build its columns from ResponseProofOfDelivery
            // before any records arrive, so the layout can be applied at construction.
            gcProofOfDelivery.DataSource = new List<ResponseProofOfDelivery>();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcProofOfDelivery, FormName, gcProofOfDelivery.Name + ".xml");
        }

        private void FillControls()
        {
            FillSignatureStatus();
        }

        private void FillSignatureStatus()
        {
            try
            {
                // The item order here is the index order that ParseFilterQueryForUrl maps to
                // status codes, so inserting or reordering an entry changes which code is sent.
                ComboBoxItemCollection items = cbSignatureStatus.Properties.Items;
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
                    // Kept in finally so the collection leaves update mode even if a localised
                    // lookup throws halfway through.
                    items.EndUpdate();
                }

                // Index 0 is the all-documents entry, which ParseFilterQueryForUrl sends as -1.
                cbSignatureStatus.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "FillSignatureStatus"));
            }
        }
        #endregion

        #region Event Handling
        private void btnFilter_Click(object sender, EventArgs e)
        {
            getProofOfDeliveryData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Builds the query only from filled controls. Text boxes count only if non-blank after
        /// trimming, and a date picker counts only if its EditValue is set. The signature status is
        /// always added.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            string dateFormat = "yyyy-MM-dd";
            // The keys include their trailing "=" sign and are passed in that form to
            // UriFriendly.getParameterString.
            Dictionary<string, string> query = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(txtRoutePlan.Text.Trim()))
                query.Add("routePlan=", txtRoutePlan.Text.Trim());
            if (!string.IsNullOrEmpty(txtWmsNumber.Text.Trim()))
                query.Add("wmsNumber=", txtWmsNumber.Text.Trim());
            if (!string.IsNullOrEmpty(txtErpNumber.Text.Trim()))
                query.Add("erpNumber=", txtErpNumber.Text.Trim());
            if (!string.IsNullOrEmpty(txtWorkerAssignee.Text.Trim()))
                query.Add("workerAssignee=", txtWorkerAssignee.Text.Trim());
            if (routeDateFromPicker.EditValue != null)
            {
                // The cast assumes EditValue holds a DateTime. Only the date part is sent, as a
                // four-digit year, month and day joined by dashes.
                query.Add("routeDateFrom=", ((DateTime)routeDateFromPicker.EditValue).ToString(dateFormat));
            }
            if (routeDateToPicker.EditValue != null)
            {
                query.Add("routeDateTo=", ((DateTime)routeDateToPicker.EditValue).ToString(dateFormat));
            }
            if (deliveryDateFromPicker.EditValue != null)
            {
                query.Add("deliveryDateFrom=", ((DateTime)deliveryDateFromPicker.EditValue).ToString(dateFormat));
            }
            if (deliveryDateToPicker.EditValue != null)
            {
                query.Add("deliveryDateTo=", ((DateTime)deliveryDateToPicker.EditValue).ToString(dateFormat));
            }

            // Worked example: combo index 3 sends 1009, the code that the display handler shows
            // with the Status_POD_SINGED_AND_FULLY_DELIVERED text. Index 0, or any index outside
            // 1–5, keeps -1.
            int sigStatus = -1;
            switch (cbSignatureStatus.SelectedIndex)
            {
                case 1:
                    sigStatus = 1001;
                    break;
                case 2:
                    sigStatus = 1008;
                    break;
                case 3:
                    sigStatus = 1009;
                    break;
                case 4:
                    sigStatus = 1010;
                    break;
                case 5:
                    sigStatus = 1011;
                    break;
            }

            query.Add("signatureStatus=", sigStatus.ToString());

            return UriFriendly.getParameterString(query);
        }

        /// <summary>
        /// Shared by the constructor and the Filter button. Every path, whether success, error
        /// status or exception, restores the cursor and hides the loading panel.
        /// </summary>
        private async void getProofOfDeliveryData(string parametersUrl)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvProofOfDelivery.ShowLoadingPanel();

                // The parameter string is appended directly after "proof-of-delivery/get/" under
                // the service base set in the constructor.
                HttpResponseMessage response = await apiService.Client.GetAsync("proof-of-delivery/get/" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponseProofOfDelivery> responseProofOfDeliveryList = JsonConvert.DeserializeObject<List<ResponseProofOfDelivery>>(responseData);
                    // JSON "null" deserialises to null, so an empty list is used instead and the
                    // grid always gets a list.
                    if (responseProofOfDeliveryList != null)
                        _proofOfDeliveryList = responseProofOfDeliveryList;
                    else
                        _proofOfDeliveryList = new List<ResponseProofOfDelivery>();

                    gcProofOfDelivery.DataSource = _proofOfDeliveryList;

                    // Updates the row count in the main ribbon from the view, after the new data
                    // source has been assigned.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvProofOfDelivery);
                    gvProofOfDelivery.OptionsView.ColumnAutoWidth = false;
                    gvProofOfDelivery.ClearSelection();

                    string xmlFilePath = "ViewProofOfDelivery\\" + gvProofOfDelivery.Name + ".xml";
                    GridLocalisation gridLocalisation = new GridLocalisation();
                    // Captions and hidden columns are reapplied after each load, using the tables
                    // built once in LocaliseFormControls.
                    gridLocalisation.RenameAndHideColumns(gvProofOfDelivery, columnCaptions, hiddenColumns, xmlFilePath);

                    GridLocalisation gridLocalisation2 = new GridLocalisation();
                    // The saved grid layout is loaded again after renaming, then RefreshDataSource
                    // redraws the rows with the result.
                    gridLocalisation2.InitGrid(gcProofOfDelivery, FormName, gcProofOfDelivery.Name + ".xml");
                    gcProofOfDelivery.RefreshDataSource();

                    Cursor = Cursors.Default;
                    gvProofOfDelivery.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status code, only the eCode of the parsed error detail is
                    // shown to the user.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    gvProofOfDelivery.HideLoadingPanel();
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvProofOfDelivery.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getProofOfDeliveryData"));
            }
        }
        #endregion

        #region Localisation and Formatting

        /// <summary>
        /// Besides setting control texts, this method fills the column tables that every load
        /// depends on, so it must run before the first call to getProofOfDeliveryData.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("ViewProofOfDelivery_FormTitle");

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
            // Rename captions for ResponseProofOfDelivery model properties
            columnCaptions.Add("ID_ROUTE_PLAN", ls.GetString("Column_ID_ROUTE_PLAN"));
            // Keys are upper-case field names, while the model's properties use other casing, such
            // as Signature_status. This is why the display handler compares FieldName.ToUpper().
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
        }

        private void SetHiddenColumns()
        {
            // These columns stay in the data source and keep their captions. Hiding them only
            // removes them from view, so code can still read values such as Receiver_signature
            // from the row objects.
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
        #endregion

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only resets the controls inside the filter nav bar. The grid keeps its current rows
            // until Filter is clicked again.
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Above 1000 rows the user must confirm first. Only Yes opens the preview; No and
            // Cancel both skip the export.
            if (gvProofOfDelivery.DataRowCount > 1000)
            {
                var dialogResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Yes)
                {
                    var exporter = new GridExporter();
                    // Name is the form's designer name, "ViewProofOfDelivery", and is passed to
                    // the exporter along with the grid and view.
                    exporter.ShowPreview(gcProofOfDelivery, gvProofOfDelivery, Name);
                }
            }
            else
            {
                var exporter = new GridExporter();
                exporter.ShowPreview(gcProofOfDelivery, gvProofOfDelivery, Name);
            }
        }

        private void gvProofOfDelivery_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView View = sender as GridView;
                // Negative handles, such as the auto-filter row enabled in the designer, are
                // skipped. Selected rows also keep their selection colour instead of the status
                // colour.
                if (e.RowHandle > -1 && !View.IsRowSelected(e.RowHandle))
                {
                    ResponseProofOfDelivery responseDocumentHead = (ResponseProofOfDelivery)View.GetRow(e.RowHandle);

                    // Each status code gets its own background: 1009 one colour, 1010 and 1011 a
                    // shared one, 1008 another. Any other code, including 1001, keeps the default.
                    if (responseDocumentHead.Signature_status == 1009)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                    if (responseDocumentHead.Signature_status == 1010
                        || responseDocumentHead.Signature_status == 1011)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFF676");
                    if (responseDocumentHead.Signature_status == 1008)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");

                    // Set for every unselected data row, so the colour assigned above takes
                    // priority over other appearance settings for that row.
                    e.HighPriority = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void gvProofOfDelivery_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "SIGNATURE_STATUS")
            {
                // Only a boxed int equal to one of the five status codes gets text, using the same
                // keys as the filter combo. Any other value, or null, is shown as an empty cell.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1001)
                    e.DisplayText = ls.GetString("Status_POD_PACKAGES_ON_TRUCK");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1008)
                    e.DisplayText = ls.GetString("Status_POD_UNSIGNED_AND_UNDELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1009)
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_FULLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1010)
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_PARTIALLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1011)
                    e.DisplayText = ls.GetString("Status_POD_SIGNED_AND_UNDELIVERED");
                else
                    e.DisplayText = "";
            }
        }

        private void gvProofOfDelivery_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {

            // Only the row menu is replaced. Its default items are cleared, so the menu can end up
            // empty when neither condition below holds.
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();

                // Builds row objects for every selected row, which is what both menu entries pass
                // on.
                int[] indexes = gvProofOfDelivery.GetSelectedRows();
                List<ResponseProofOfDelivery> selectedProofOfDelivery = new List<ResponseProofOfDelivery>();
                for (int i = 0; i < indexes.Length; i++)
                {
                    selectedProofOfDelivery.Add((ResponseProofOfDelivery)gvProofOfDelivery.GetRow(indexes[i]));
                }

                // Only the first selected record is checked for coordinates, but the whole
                // selection is handed to the map view.
                if (selectedProofOfDelivery != null && selectedProofOfDelivery.Count > 0 &&
                    !string.IsNullOrEmpty(selectedProofOfDelivery[0].Gps_latitude) &&
                    !string.IsNullOrEmpty(selectedProofOfDelivery[0].Gps_longitude))
                {
                    menu.Items.Add(CreateSubMenuGPSCoordinates(selectedProofOfDelivery));
                }

                // The signature entry needs exactly one selected row with a non-empty signature
                // array, because only that single record is passed on.
                if (selectedProofOfDelivery != null && selectedProofOfDelivery.Count == 1 && selectedProofOfDelivery[0].Receiver_signature != null && selectedProofOfDelivery[0].Receiver_signature.Length > 0)
                {
                    menu.Items.Add(CreateSubMenuSignature(selectedProofOfDelivery[0]));
                }
            }
        }

        private DXMenuItem CreateSubMenuGPSCoordinates(List<ResponseProofOfDelivery> selProofOfDelivery)
        {
            DXMenuItem item = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuGPSCoordinates"), new EventHandler(createNewGPSCoordinates_Click));

            // The Tag carries the selection to the click handler, which casts it back to the same
            // list type.
            item.Tag = selProofOfDelivery;
            return item;
        }

        private DXMenuItem CreateSubMenuSignature(ResponseProofOfDelivery selProofOfDelivery)
        {
            DXMenuItem item = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuSignature"), new EventHandler(createNewSignature_Click));

            // The click handler expects a single ResponseProofOfDelivery in the Tag, not a list.
            item.Tag = selProofOfDelivery;
            return item;
        }

        private async void createNewGPSCoordinates_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            List<ResponseProofOfDelivery> proofOfDeliveryList = (List<ResponseProofOfDelivery>)item.Tag;

            // The map form is attached to this form's MDI parent, so it opens inside the same
            // container window.
            ViewOnMap viewOnMap = new ViewOnMap(_settings, _mainRibbonControl, proofOfDeliveryList);
            viewOnMap.MdiParent = this.MdiParent;
            viewOnMap.Show();
        }

        private async void createNewSignature_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            ResponseProofOfDelivery proofOfDelivery = (ResponseProofOfDelivery)item.Tag;

            // The signature form gets no MdiParent, so unlike the map form it opens as a separate
            // top-level window.
            ViewSignature viewOnMap = new ViewSignature(_settings, _mainRibbonControl, proofOfDelivery);
            viewOnMap.Show();
        }

    }
}
